/*
 * Applies category codes to records of the receipts file according to a date range, an election
 * period, an include list and amount thresholds, or only counts and lists the records that would
 * change. XPreShow opens the receipts, disbursements and master files and fills the controls with
 * defaults, and XWindowAxit closes them. PBStart confirms the parameters, builds the include
 * string and the sorted threshold array, and hands them to DefaultCat1. DefaultCat1 walks the
 * receipts file one file number at a time, filters each record with DSelect, and changes it
 * inline, through FixEarmark or through LevelCat, collecting a row per change in aReport. The run
 * ends with a CSV file in the temp folder, a summary message and optional printing through
 * PrintDisplay, with EnableDisableControls switching the window between input and progress display
 * on either side.
 */
using System;
using System.Collections.Generic;
using VO;
using XSharp;
using XSharp.Internal;

public partial class DefaultCatWindow : XDataWindow
{
	// Fields
	protected XDateSLE oDCDate1SLE;

	protected XDateSLE oDCDate2SLE;

	protected XGroupBox oDCPeriodGB;

	protected XPGYRSLE oDCPGYRSLE;

	protected XDescControl oDCPGYRDSLE;

	protected XGroupBox oDCElectionGB;

	protected XRadioButtonGroup oDCCalculationRBG;

	protected XRadioButton oCCRadioButton1;

	protected XRadioButton oCCRadioButton2;

	protected XTextSLE oDCIncl1SLE;

	protected XTextSLE oDCIncl2SLE;

	protected XTextSLE oDCIncl3SLE;

	protected XTextSLE oDCIncl4SLE;

	protected XCheckBox10Bold oDCBlankCBX;

	protected XGroupBox oDCIncludeGB;

	protected XCategorySLE oDCCat1SLE;

	protected XDescControl oDCCat1DSLE;

	protected XNumberSLE oDCFrom1SLE;

	protected XCategorySLE oDCCat2SLE;

	protected XDescControl oDCCat2DSLE;

	protected XNumberSLE oDCFrom2SLE;

	protected XCategorySLE oDCCat3SLE;

	protected XDescControl oDCCat3DSLE;

	protected XNumberSLE oDCFrom3SLE;

	protected XCategorySLE oDCCat4SLE;

	protected XDescControl oDCCat4DSLE;

	protected XNumberSLE oDCFrom4SLE;

	protected XGroupBox oDCAggregateGB;

	protected XCheckBox10Bold oDCFlagCBX;

	protected XPushButton oCCPBInfo;

	protected XPushButton oCCPBStart;

	protected XPushButton oCCPBCancel;

	protected XFixedText10 oDCFixedText5;

	protected XFixedText10 oDCFixedText4;

	protected XHelpText oDCFxHelp;

	protected XProgressBar oDCPrintBar;

	protected XFixedText10 oDCFxInclude;

	protected XFixedText oDCFxLineNo;

	protected XFixedText oDCThresholdFx;

	protected XFixedText oDCCheckedFx;

	protected XFixedText oDCFxChecked;

	protected XFixedText oDCFixedFx;

	protected XFixedText oDCFxFixed;

	/// <summary>
	/// Master file opened in XPreShow; DefaultCat1 sets it to the "FILE" order and seeks it by file
	/// number to decide lIndividual and to fetch client names for report rows.
	/// </summary>
	private XUseFile oIvMaster;

	/// <summary>
	/// Receipts file; PBStart passes it to DefaultCat1 as oServer, so every record read or written
	/// by the run comes from here.
	/// </summary>
	private XUseFile oIvRopnKsh;

	/// <summary>
	/// Disbursements file; it is only opened, handed to the print window in PrintDisplay, and
	/// closed again.
	/// </summary>
	private XUseFile oIvEopnKsh;

	/// <summary>
	/// Copied from the flag checkbox at the start of each DefaultCat1 run; while true, no record is
	/// written and matches are counted in nReadOnly and reported with the note "flagged".
	/// </summary>
	private bool lFlag;

	/// <summary>
	/// One row per matched record: file number, client name, date, amount, old category, new
	/// category, type text and a note of "fixed", "closed" or "flagged". DefaultCat1 rebuilds it
	/// each run, and the CSV writer and PrintDisplay both read it.
	/// </summary>
	private __Array aReport;

	// Methods
	[ClipperCallingConvention(new string[] { "cType", "oServer", "dDate1", "dDate2", "cPGYR", "cMethod", "cInclude", "lBlank", "aLevels" })]
	public virtual unsafe __Usual DefaultCat1(params __Usual[] x)
	{
		// Arguments come by position under the Clipper calling convention; any the caller leaves
		// out become NIL.
		int i = (x == null) ? 0 : x.Length;
		__Usual cType = (i < 1) ? __Usual._NIL : x[0];
		__Usual oServer = (i < 2) ? __Usual._NIL : x[1];
		__Usual dDate1 = (i < 3) ? __Usual._NIL : x[2];
		__Usual dDate2 = (i < 4) ? __Usual._NIL : x[3];
		__Usual cPGYR = (i < 5) ? __Usual._NIL : x[4];
		__Usual cMethod = (i < 6) ? __Usual._NIL : x[5];
		__Usual cInclude = (i < 7) ? __Usual._NIL : x[6];
		__Usual lBlank = (i < 8) ? __Usual._NIL : x[7];
		__Usual aLevels = (i < 9) ? __Usual._NIL : x[8];
		// Collects the native string buffers made for ShellExecute so the finally block can free
		// them whether or not the run throws.
		List<IntPtr> list = new List<IntPtr>();
		bool lIndividual = false;
		__Usual result;
		try
		{
			string cItem = "";
			string cReport = "";
			string cCat = "";
			string cNewCat = "";
			// Taken once so that a click on the checkbox during the run, which DoEvents would let
			// through, cannot change the mode halfway.
			this.lFlag = this.oDCFlagCBX.Checked;
			// A fresh array each run keeps rows from an earlier run out of the CSV file and the
			// printout.
			this.aReport = new __Array();
			if ((bool)lBlank)
			{
				// Five spaces let a blank, space-padded category be found by the substring test in
				// DSelect. PBStart has already added five spaces for the same checkbox, so a run
				// started there carries ten. If no include codes were entered, the string is all
				// spaces, Empty treats it as empty, and DSelect then applies no category filter at
				// all.
				cInclude = cInclude + (__Usual)XSharp.Core.Functions.Space(5);
			}
			// Fixed name in the temp folder; FCreate truncates it, so each run replaces the
			// previous report.
			cReport = ZipCodes.Functions.GLOcTEMPPATH + "default_cat.csv";
			// The record count sets the progress range to 1..reccount.
			uint reccount = (uint)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Reccount");
			uint n = 0U;
			uint nRollAmt = 0U;
			uint nReadOnly = 0U;
			uint nClosed = 0U;
			// Number of threshold rows; zero means LevelCat never matches and changes nothing.
			uint nPositions = XSharp.RT.Functions.ALen((__Array)aLevels);
			// Passing 0 disables every input and shows the progress bar and counters for the
			// length of the run.
			this.EnableDisableControls(new __Usual[] { 0 });
			this.oDCPrintBar.UnitSize = 1;
			XProgressBar proBar = this.oDCPrintBar;
			Range range32 = new Range(new __Usual[]
			{
				1,
				reccount
			});
			proBar.Range32 = range32;
			this.oDCPrintBar.Position = 1;
			((Control)this.oDCPrintBar).Show();
			ZipCodes.Functions.GLOoIVBRANCH.GoTo(new __Usual[] { ZipCodes.Functions.GLOnBRNRECNO });
			// The "FILE" order keeps all records of one file number together, which both the group
			// loop and the method A rewind depend on.
			this.oIvMaster.SetOrder("FILE");
			XSharp.RT.Functions.__InternalSend(oServer, "SetOrder", new __Usual[] { "FILE" });
			XSharp.RT.Functions.__InternalSend(oServer, "GoTop", new __Usual[0]);
			// Each pass of this outer loop handles one file number group; the inner loop leaves
			// the file on the first record of the next group.
			while (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Eof"))
			{
				// nCurrNo identifies the group, nTotal sums the amounts of its selected records,
				// and recno remembers its first record so method A can return to it.
				uint nCurrNo = (uint)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._oano });
				__Float nTotal = (__Float)0;
				uint recno = (uint)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Recno");
				// lIndividual changes only when the master record is found; otherwise the value
				// from the previous group, or false for the first group, carries over.
				if ((bool)this.oIvMaster.Seek(nCurrNo, false, false))
				{
					lIndividual = ZipCodes.Functions.IsIndividual(this.oIvMaster);
				}
				// The inner loop stops at the first record with another file number or at end of
				// file.
				while (__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._oano }), nCurrNo) && !(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Eof"))
				{
					// Lets the window repaint the counters and the progress bar during a long
					// pass.
					XSharp.RT.Functions.DoEvents();
					// n counts every record visited, selected or not, and is shown in the checked
					// counter.
					this.oDCFxChecked.Buffer = XSharp.RT.Functions.Str2((__Float)(++n), 7);
					// Records that fail DSelect add nothing to nTotal and are never changed,
					// though the loop still skips past them.
					if ((bool)this.DSelect(new __Usual[] { oServer, dDate1, dDate2, cInclude, cPGYR }))
					{
						// Under method B, LevelCat is called straight away, so it sees only the
						// running total up to this record. For example, with amounts of 100 and
						// 150 in one group, the first record is judged on 100 and the second on
						// 250.
						nTotal = (__Float)((__Usual)nTotal + XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._oamt }));
						// Only method B changes records during this first pass; method A waits for
						// the second pass below, when the group total is complete.
						if (__Usual.__InexactEquals(cMethod, "B"))
						{
							// "flagged" remains the note whenever lFlag keeps the record from
							// being written.
							cItem = "flagged";
							// The RA case applies only when GLOcCMTETYPE occurs within "FUMG", the
							// master record was judged individual, and either the type or the ch
							// type is "RA".
							if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && lIndividual && (__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), "RA") || __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ochtype }), "RA")))
							{
								// A record qualifies when its category matches "17A " or "11A "
								// (the code is chosen by GLOlPRESCAND), or when it is blank and
								// lBlank is set.
								if (__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }), ZipCodes.Functions.GLOlPRESCAND ? "17A " : "11A ") || ((bool)lBlank && XSharp.RT.Functions.Empty(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }))))
								{
									cCat = (string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat });
									// The new code is the old one with "I" in place of the
									// trailing space, for example "11A " becomes "11AI".
									cNewCat = ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI";
									if (!this.lFlag)
									{
										// XCheckClosing decides whether the record's date may
										// still be changed; if it returns false, the record is
										// only counted in nClosed and noted "closed".
										if (ZipCodes.Functions.XCheckClosing((__Date)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }), 0))
										{
											// The lock is taken before FIELDPUT and XReplDT and
											// released after them, so the category and the stamp
											// from XReplDT are written under one lock.
											XSharp.RT.Functions.__InternalSend(oServer, "Reclock", new __Usual[0]);
											XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", new __Usual[] { FieldSymbols._ocat, cNewCat });
											XSharp.RT.Functions.__InternalSend(oServer, "XReplDT", new __Usual[0]);
											XSharp.RT.Functions.__InternalSend(oServer, "Recunlock", new __Usual[0]);
											// nRollAmt counts records actually written and drives
											// the counter label.
											this.oDCFxFixed.Buffer = XSharp.RT.Functions.Str2((__Float)(++nRollAmt), 7);
											cItem = "fixed";
										}
										else
										{
											nClosed = checked(nClosed + 1U);
											cItem = "closed";
										}
									}
									else
									{
										// Flag mode: the record only adds to nReadOnly, which the
										// same counter label shows.
										this.oDCFxFixed.Buffer = XSharp.RT.Functions.Str2((__Float)(++nReadOnly), 7);
									}
									// A row is added for every qualifying RA record, whether it
									// was fixed, closed or only flagged.
									XSharp.RT.Functions.AAdd(this.aReport, (__Usual)new __Array(new __Usual[]
									{
										nCurrNo,
										ZipCodes.Functions.XClientName(nCurrNo, this.oIvMaster, 5),
										XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }),
										XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._oamt }),
										cCat,
										cNewCat,
										ZipCodes.Functions.XSayTransType((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), true, 20),
										cItem
									}));
								}
							}
							else if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), "EA"))
							{
								// FixEarmark runs only outside flag mode and when the date is
								// open; otherwise nPlaced is 0, so EA records are then neither
								// counted nor added to aReport.
								uint nPlaced = (!this.lFlag && ZipCodes.Functions.XCheckClosing((__Date)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }), 0)) ? (uint)this.FixEarmark(new __Usual[] { oServer, aLevels }) : 0U;
								if (nPlaced != 0U)
								{
									// FixEarmark may change several records of one transaction, so
									// its whole count is added, not 1.
									nRollAmt = checked(nRollAmt + nPlaced);
									this.oDCFxFixed.Buffer = XSharp.RT.Functions.Str2((__Float)nRollAmt, 7);
								}
							}
							else if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), "LO"))
							{
								// An LO record qualifies when its category differs from "19" or
								// "13" under the runtime's inexact string comparison, or when it
								// is blank and lBlank is set.
								if (__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }), ZipCodes.Functions.GLOlPRESCAND ? "19" : "13") || ((bool)lBlank && XSharp.RT.Functions.Empty(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }))))
								{
									cCat = (string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat });
									// The target code for LO records is "19B" or "13B", again
									// chosen by GLOlPRESCAND.
									cNewCat = ZipCodes.Functions.GLOlPRESCAND ? "19B" : "13B";
									if (!this.lFlag)
									{
										if (ZipCodes.Functions.XCheckClosing((__Date)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }), 0))
										{
											XSharp.RT.Functions.__InternalSend(oServer, "Reclock", new __Usual[0]);
											XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", new __Usual[] { FieldSymbols._ocat, cNewCat });
											XSharp.RT.Functions.__InternalSend(oServer, "XReplDT", new __Usual[0]);
											XSharp.RT.Functions.__InternalSend(oServer, "Recunlock", new __Usual[0]);
											this.oDCFxFixed.Buffer = XSharp.RT.Functions.Str2((__Float)(++nRollAmt), 7);
											cItem = "fixed";
										}
										else
										{
											nClosed = checked(nClosed + 1U);
											cItem = "closed";
										}
									}
									else
									{
										// In flag mode the LO record is only counted; the report
										// row below is still added.
										nReadOnly = checked(nReadOnly + 1U);
									}
									XSharp.RT.Functions.AAdd(this.aReport, (__Usual)new __Array(new __Usual[]
									{
										nCurrNo,
										ZipCodes.Functions.XClientName(nCurrNo, this.oIvMaster, 5),
										XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }),
										XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._oamt }),
										cCat,
										cNewCat,
										ZipCodes.Functions.XSayTransType((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), true, 20),
										cItem
									}));
								}
							}
							else
							{
								// Every other type goes to LevelCat with the running total, which
								// picks the threshold category for this record.
								this.LevelCat(oServer, aLevels, nPositions, nTotal, nCurrNo, ref nRollAmt, ref nReadOnly, ref nClosed);
							}
						}
					}
					// Advance and Skip run for every record, selected or not; without the Skip the
					// inner loop would never end.
					this.oDCPrintBar.Advance(new __Usual[] { 1 });
					XSharp.RT.Functions.__InternalSend(oServer, "Skip", new __Usual[] { 1 });
				}
				// Method A makes a second pass over a group only when its selected total is
				// positive, so groups with no selected amount are left as they are.
				if (nTotal > (__Float)0 && __Usual.__InexactEquals(cMethod, "A"))
				{
					// Returns to the group's first record; the progress bar advances again on this
					// pass.
					XSharp.RT.Functions.__InternalSend(oServer, "GoTo", new __Usual[] { recno });
					while (__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._oano }), nCurrNo) && !(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Eof"))
					{
						XSharp.RT.Functions.DoEvents();
						// The RA, EA and LO records that method B handles apart take no threshold here either.
						if ((bool)this.DSelect(new __Usual[] { oServer, dDate1, dDate2, cInclude, cPGYR }) && !(XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && ((lIndividual && (__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), "RA") || __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ochtype }), "RA"))) || __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), "EA") || __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), "LO"))))
						{
							// The full group total is used here. For example, with levels sorted
							// as ["11AI", 200.01] and ["11A ", 0.01], a group total of 250 sends
							// every selected record to "11AI" and a total of 150 sends them to
							// "11A ".
							this.LevelCat(oServer, aLevels, nPositions, nTotal, nCurrNo, ref nRollAmt, ref nReadOnly, ref nClosed);
						}
						this.oDCPrintBar.Advance(new __Usual[] { 1 });
						XSharp.RT.Functions.__InternalSend(oServer, "Skip", new __Usual[] { 1 });
					}
				}
			}
			// The CSV file is written only when something was fixed, flagged or closed. EA changes
			// add to nRollAmt without adding rows, so the file can hold fewer rows than the counts
			// show.
			if (checked(nRollAmt + nReadOnly + nClosed) != 0U)
			{
				IntPtr hFile = XSharp.Core.Functions.FCreate(cReport, 0U);
				// Two header lines, where the first supplies "File" and "Correct" above the number
				// column and the new category column; the second names the columns, with
				// GLOcSCHFORM heading both the old and the new category.
				XSharp.Core.Functions.FWrite(hFile, "File,,,,,Correct\r\n");
				XSharp.Core.Functions.FWrite(hFile, "Number,Name,Date,Amount," + ZipCodes.Functions.GLOcSCHFORM + "," + ZipCodes.Functions.GLOcSCHFORM + ",Type,Note\r\n");
				for (uint n3 = 1U; n3 <= XSharp.RT.Functions.ALen(this.aReport); n3++)
				{
					// aReport indexes from 0 while n3 counts from 1, hence n3 - 1. The number is
					// formatted to width 7, the amount to 10 places with 2 decimals, both
					// left-trimmed, the name goes through CommaStr, and the two category codes are
					// right-trimmed.
					XSharp.Core.Functions.FWrite(hFile, (string)((__Usual)(XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)this.aReport[(int)n3 - 1, 0], 7)) + "," + ZipCodes.Functions.CommaStr((string)this.aReport[(int)n3 - 1, 1]) + "," + XSharp.RT.Functions.DToC((__Date)this.aReport[(int)n3 - 1, 2]) + "," + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3((__Float)this.aReport[(int)n3 - 1, 3], 10, 2)) + "," + XSharp.Core.Functions.RTrim((string)this.aReport[(int)n3 - 1, 4]) + "," + XSharp.Core.Functions.RTrim((string)this.aReport[(int)n3 - 1, 5]) + ",") + this.aReport[(int)n3 - 1, 6] + "," + this.aReport[(int)n3 - 1, 7] + "\r\n"));
				}
				XSharp.Core.Functions.FClose(hFile);
			}
			// cItem is reused from here on as the summary message.
			cItem = XSharp.Core.Functions.Space(0);
			if (nRollAmt != 0U)
			{
				// Each count adds a sentence, and its wording depends on whether an earlier
				// sentence already began the message.
				cItem = "The program has updated " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nRollAmt, 7)) + " records.";
			}
			if (nReadOnly != 0U)
			{
				if (XSharp.RT.Functions.Empty(cItem))
				{
					cItem = "The program has flagged " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nReadOnly, 7)) + " records to be fixed.";
				}
				else
				{
					cItem = cItem + "  " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nReadOnly, 7)) + " records to be fixed were flagged.";
				}
			}
			if (nClosed != 0U)
			{
				if (XSharp.RT.Functions.Empty(cItem))
				{
					cItem = "The program has found " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nClosed, 7)) + " records to be fixed but could not because of an intervening closing date.";
				}
				else
				{
					cItem = cItem + "  " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nClosed, 7)) + " records to be fixed were skipped because of an intervening closing date.";
				}
			}
			// The totals are the same three counters tested before the CSV file was written, so
			// the file exists whenever the else branch offers to open it.
			if (checked(nClosed + nRollAmt + nReadOnly) == 0U)
			{
				ZipCodes.Functions.MsgBox(new __Usual[]
				{
					"No discrepancies found.",
					"Everything looks OK"
				});
			}
			else
			{
				if (ZipCodes.Functions.YesNoBox(new __Usual[]
				{
					cReport + ", which shows the results of this report, has been created.  Would you like to open it?",
					"Open Excel File"
				}))
				{
					// The report file is handed to the shell to open with its associated program;
					// the native string built here is freed in the finally block.
					VOWin32APILibrary.Functions.ShellExecute(null, OpenKeywords.OpenKeyword5, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cReport, list)), default(__Psz), default(__Psz), 1);
				}
				if (ZipCodes.Functions.YesNoBox(new __Usual[]
				{
					XSharp.Core.Functions.LTrim(cItem + " Would you like to print the results?"),
					"Print Yes/No"
				}))
				{
					// Runs only after the user agrees to print the results shown in the summary.
					this.PBDisplay(new __Usual[] { false });
				}
			}
			// Passing 1 re-enables the inputs and hides the progress controls.
			this.EnableDisableControls(new __Usual[] { 1 });
			result = true;
		}
		finally
		{
			// Writing cInclude back to x[6] lets a caller that passed the array see the padded
			// include string.
			XSharp.Internal.CompilerServices.String2PszRelease(list);
			if (i >= 7)
			{
				x[6] = cInclude;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns true only when the current record passes every filter; the checks run in order and
	/// the first failure decides.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oServer", "dDate1", "dDate2", "cInclude", "cPGYR" })]
	public virtual __Usual DSelect(params __Usual[] x)
	{
		int i = (x == null) ? 0 : x.Length;
		__Usual oServer = (i < 1) ? __Usual._NIL : x[0];
		__Usual dDate1 = (i < 2) ? __Usual._NIL : x[1];
		__Usual dDate2 = (i < 3) ? __Usual._NIL : x[2];
		__Usual cInclude = (i < 4) ? __Usual._NIL : x[3];
		__Usual cPGYR = (i < 5) ? __Usual._NIL : x[4];
		bool lSelect = true;
		// Records of another branch are always rejected.
		if (__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._fbranch }), ZipCodes.Functions.GLOnBRANCHNO))
		{
			lSelect = false;
		}
		else if (!XSharp.RT.Functions.Empty(dDate2) && (XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }) < dDate1 || XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }) > dDate2))
		{
			lSelect = false;
		}
		else if (ZipCodes.Functions.XCashTot((XUseFile)__Usual.ToObject(oServer), true) == (__Float)0 && !XSharp.Core.Functions.Instr((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), "IK/EA/RA/PS"))
		{
			lSelect = false;
		}
		else if (!XSharp.RT.Functions.Empty(cInclude) && !XSharp.Core.Functions.Instr((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }), (string)cInclude))
		{
			lSelect = false;
		}
		else if (!XSharp.RT.Functions.Empty(cPGYR) && __Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._opgyr }), cPGYR))
		{
			lSelect = false;
		}
		return lSelect;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		// 1 means the run is over, so inputs are enabled and progress controls hidden; any other
		// value, 0 in this window, does the reverse.
		int i = (x == null) ? 0 : x.Length;
		__Usual nParAct = (i < 1) ? __Usual._NIL : x[0];
		// The counter caption follows the current mode, "Flagged" while the checkbox is checked
		// and "Fixed" otherwise.
		if (__Usual.__InexactEquals(this.oDCFlagCBX.Checked, true))
		{
			this.oDCFixedFx.CurrentText = "Flagged";
		}
		else
		{
			this.oDCFixedFx.CurrentText = "Fixed";
		}
		if (__Usual.__InexactEquals(nParAct, 1))
		{
			((Control)this.oDCDate1SLE).Enable();
			((Control)this.oDCDate2SLE).Enable();
			((Control)this.oDCPeriodGB).Enable();
			((Control)this.oDCPGYRSLE).Enable();
			((Control)this.oDCElectionGB).Enable();
			((Control)this.oDCCalculationRBG).Enable();
			((Control)this.oDCIncl1SLE).Enable();
			((Control)this.oDCIncl2SLE).Enable();
			((Control)this.oDCIncl3SLE).Enable();
			((Control)this.oDCIncl4SLE).Enable();
			((Control)this.oDCBlankCBX).Enable();
			((Control)this.oDCIncludeGB).Enable();
			((Control)this.oDCCat1SLE).Enable();
			((Control)this.oDCFrom1SLE).Enable();
			((Control)this.oDCCat2SLE).Enable();
			((Control)this.oDCFrom2SLE).Enable();
			((Control)this.oDCCat3SLE).Enable();
			((Control)this.oDCFrom3SLE).Enable();
			((Control)this.oDCCat4SLE).Enable();
			((Control)this.oDCFrom4SLE).Enable();
			((Control)this.oDCAggregateGB).Enable();
			((Control)this.oDCFlagCBX).Enable();
			((Control)this.oCCPBInfo).Enable();
			((Control)this.oCCPBStart).Enable();
			((Control)this.oDCFixedText5).Enable();
			((Control)this.oDCFixedText4).Enable();
			((Control)this.oDCFxInclude).Enable();
			((Control)this.oDCFxLineNo).Enable();
			((Control)this.oDCThresholdFx).Enable();
			((Control)this.oDCPrintBar).Hide();
			((Control)this.oDCFxChecked).Hide();
			((Control)this.oDCFxFixed).Hide();
			((Control)this.oDCFixedFx).Hide();
			((Control)this.oDCCheckedFx).Hide();
		}
		else
		{
			((Control)this.oDCDate1SLE).Disable();
			((Control)this.oDCDate2SLE).Disable();
			((Control)this.oDCPeriodGB).Disable();
			((Control)this.oDCPGYRSLE).Disable();
			((Control)this.oDCElectionGB).Disable();
			((Control)this.oDCCalculationRBG).Disable();
			((Control)this.oDCIncl1SLE).Disable();
			((Control)this.oDCIncl2SLE).Disable();
			((Control)this.oDCIncl3SLE).Disable();
			((Control)this.oDCIncl4SLE).Disable();
			((Control)this.oDCBlankCBX).Disable();
			((Control)this.oDCIncludeGB).Disable();
			((Control)this.oDCCat1SLE).Disable();
			((Control)this.oDCFrom1SLE).Disable();
			((Control)this.oDCCat2SLE).Disable();
			((Control)this.oDCFrom2SLE).Disable();
			((Control)this.oDCCat3SLE).Disable();
			((Control)this.oDCFrom3SLE).Disable();
			((Control)this.oDCCat4SLE).Disable();
			((Control)this.oDCFrom4SLE).Disable();
			((Control)this.oDCAggregateGB).Disable();
			((Control)this.oDCFlagCBX).Disable();
			((Control)this.oCCPBInfo).Disable();
			((Control)this.oCCPBStart).Disable();
			((Control)this.oDCFixedText5).Disable();
			((Control)this.oDCFixedText4).Disable();
			((Control)this.oDCFxInclude).Disable();
			((Control)this.oDCFxLineNo).Disable();
			((Control)this.oDCThresholdFx).Disable();
			((Control)this.oDCPrintBar).Show();
			((Control)this.oDCFxChecked).Show();
			((Control)this.oDCFxFixed).Show();
			((Control)this.oDCFixedFx).Show();
			((Control)this.oDCCheckedFx).Show();
		}
		return __Usual._NIL;
	}

	// gives the current record of oServer the category of the highest level that nTotal reaches, or flags it
	private void LevelCat(__Usual oServer, __Usual aLevels, uint nPositions, __Float nTotal, uint nCurrNo, ref uint nRollAmt, ref uint nReadOnly, ref uint nClosed)
	{
		string cCat, cItem;
		// Levels are tried in the order PBStart sorted them, and the first row whose threshold
		// nTotal reaches wins.
		for (uint n2 = 1U; n2 <= nPositions; n2++)
		{
			if (nTotal >= (__Float)((__Array)aLevels)[(int)n2 - 1, 1])
			{
				// The level code is padded to five characters before comparing, so a record
				// already carrying the chosen code is left alone.
				if (__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }), XSharp.RT.Functions.PadR(((__Array)aLevels)[(int)n2 - 1, 0], 5, " ")))
				{
					cCat = (string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat });
					cItem = "flagged";
					if (!this.lFlag)
					{
						if (ZipCodes.Functions.XCheckClosing((__Date)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }), 0))
						{
							cItem = "fixed";
							XSharp.RT.Functions.__InternalSend(oServer, "Reclock", new __Usual[0]);
							// The unpadded code from aLevels is what gets stored.
							XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", new __Usual[] { FieldSymbols._ocat, ((__Array)aLevels)[(int)n2 - 1, 0] });
							XSharp.RT.Functions.__InternalSend(oServer, "XReplDT", new __Usual[0]);
							XSharp.RT.Functions.__InternalSend(oServer, "Recunlock", new __Usual[0]);
							this.oDCFxFixed.Buffer = XSharp.RT.Functions.Str2((__Float)(++nRollAmt), 7);
						}
						else
						{
							nClosed = checked(nClosed + 1U);
							cItem = "closed";
						}
					}
					else
					{
						this.oDCFxFixed.Buffer = XSharp.RT.Functions.Str2((__Float)(++nReadOnly), 7);
					}
					// The row records the old category and the level code, whether the record was
					// fixed, closed or only flagged.
					XSharp.RT.Functions.AAdd(this.aReport, (__Usual)new __Array(new __Usual[]
					{
						nCurrNo,
						ZipCodes.Functions.XClientName(nCurrNo, this.oIvMaster, 5),
						XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._odate }),
						XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._oamt }),
						cCat,
						((__Array)aLevels)[(int)n2 - 1, 0],
						ZipCodes.Functions.XSayTransType((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otype }), true, 20),
						cItem
					}));
				}
				// The loop ends at the first level reached, even when no change was needed, so
				// lower levels are never considered for this record.
				break;
			}
		}
	}

	[ClipperCallingConvention(new string[] { "oServer" })]
	public virtual __Usual FixEarmark(params __Usual[] x)
	{
		// Only oServer is read from the arguments.
		int i = (x == null) ? 0 : x.Length;
		__Usual oServer = (i < 1) ? __Usual._NIL : x[0];
		// The position is saved because the TRANS seek below moves the file, and DefaultCat1
		// resumes its Skip from the record restored at the end.
		uint recno = (uint)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Recno");
		uint result = 0U;
		// The transaction number links this record to the others of the same transaction searched
		// below.
		uint nTrans = (uint)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otrans });
		// The current record is changed when its ch type is not already "PC" or when its category
		// is "17A  " or "11A  " with two trailing spaces; either case counts as one change.
		if (__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ochtype }), "PC") || __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }), ZipCodes.Functions.GLOlPRESCAND ? "17A  " : "11A  "))
		{
			XSharp.RT.Functions.__InternalSend(oServer, "Reclock", new __Usual[0]);
			XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", new __Usual[] { FieldSymbols._ochtype, "PC" });
			if (__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }), ZipCodes.Functions.GLOlPRESCAND ? "17A  " : "11A  "))
			{
				// The first three characters plus "I" give the new code, for example "11A  "
				// becomes "11AI".
				XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", new __Usual[]
				{
					FieldSymbols._ocat,
					XSharp.Core.Functions.SubStr3((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ocat }), 1U, 3U) + "I"
				});
			}
			XSharp.RT.Functions.__InternalSend(oServer, "XReplDT", new __Usual[0]);
			XSharp.RT.Functions.__InternalSend(oServer, "Recunlock", new __Usual[0]);
			result = 1U;
		}
		// The "TRANS" order is needed for the seek by transaction number; the key is the number
		// formatted to width 7 followed by "X".
		XSharp.RT.Functions.__InternalSend(oServer, "SetOrder", new __Usual[] { "TRANS" });
		if ((bool)XSharp.RT.Functions.__InternalSend(oServer, "Seek", new __Usual[]
		{
			XSharp.RT.Functions.Str2((__Float)nTrans, 7) + "X",
			false,
			false
		}))
		{
			// Every record of the same transaction that does not yet have ch type "EA" is set to
			// it, and each one adds to the result.
			while (__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._otrans }), nTrans) && !(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Eof"))
			{
				if (__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new __Usual[] { FieldSymbols._ochtype }), "EA"))
				{
					XSharp.RT.Functions.__InternalSend(oServer, "Reclock", new __Usual[0]);
					XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", new __Usual[] { FieldSymbols._ochtype, "EA" });
					XSharp.RT.Functions.__InternalSend(oServer, "XReplDT", new __Usual[0]);
					XSharp.RT.Functions.__InternalSend(oServer, "Recunlock", new __Usual[0]);
					result = checked(result + 1U);
				}
				XSharp.RT.Functions.__InternalSend(oServer, "Skip", new __Usual[] { 1 });
			}
		}
		// Restoring the "FILE" order and the saved record is required, or DefaultCat1 would
		// continue its group loop in the wrong order and at the wrong position.
		XSharp.RT.Functions.__InternalSend(oServer, "SetOrder", new __Usual[] { "FILE" });
		XSharp.RT.Functions.__InternalSend(oServer, "GoTo", new __Usual[] { recno });
		return result;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBInfo(params __Usual[] x)
	{
		string cText = "";
		// The first box explains the program; only a yes leads on to the backup question.
		cText = "This program updates your contribution records so that the " + ZipCodes.Functions.GLOcSCHFORM + " is updated according to the date and amount parameters entered here.  You should run this program to make sure that all contributions are marked with the proper " + ZipCodes.Functions.GLOcSCHFORM + ".\r\n\r\nIs this what you want to do?";
		bool lOk = ZipCodes.Functions.YesNoBox(new __Usual[]
		{
			cText,
			"What this program does"
		});
		if (lOk)
		{
			lOk = ZipCodes.Functions.YesNoBox(new __Usual[]
			{
				"This program makes permanent changes to your contribution records.  HAVE YOU BACKED UP YOUR FILPAC DATABASE?  (Those would be all the files in your " + ZipCodes.Functions.GLOcDATAPATH + " folder with the extension *.KSH)",
				"What about a Backup?"
			});
			if (!lOk)
			{
				ZipCodes.Functions.MsgBox(new __Usual[]
				{
					"THEN DO IT NOW !",
					"Backup First"
				});
			}
		}
		// A no to either question closes the window.
		if (!lOk)
		{
			this.CloseWindow(new __Usual[0]);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] x)
	{
		// In flag mode nothing is written, so the backup and confirmation prompts are skipped and
		// the run starts at once.
		bool flag = this.oDCFlagCBX.Checked;
		if (!flag)
		{
			flag = ZipCodes.Functions.YesNoBox(new __Usual[]
			{
				"This program makes permanent changes to your contribution records.\r\n\r\n  HAVE YOU BACKED UP YOUR FILPAC DATABASE?",
				"What about a Backup?"
			});
			if (!flag)
			{
				ZipCodes.Functions.MsgBox(new __Usual[]
				{
					"THEN DO IT NOW !",
					"Backup First"
				});
				// Without a backup the window is closed and flag stays false, so the method
				// returns before reading any parameter.
				this.CloseWindow(new __Usual[0]);
			}
			else
			{
				string cConfirm = XSharp.Core.Functions.Space(0);
				// Numbers the summary lines; at most six lines can be added, so the width of 1
				// used by Str2 is enough.
				byte nLineNo = 0;
				if (!XSharp.RT.Functions.Empty(this.oDCDate1SLE.Buffer) || !XSharp.RT.Functions.Empty(this.oDCDate2SLE.Buffer))
				{
					cConfirm = cConfirm + XSharp.RT.Functions.Str2((__Float)(++nLineNo), 1) + ".  Include contributions between " + XSharp.RT.Functions.DToC((__Date)this.oDCDate1SLE.Buffer) + " and " + XSharp.RT.Functions.DToC((__Date)this.oDCDate2SLE.Buffer) + ".\r\n";
				}
				if (!XSharp.RT.Functions.Empty(this.oDCPGYRSLE.Buffer))
				{
					cConfirm = cConfirm + XSharp.RT.Functions.Str2((__Float)(++nLineNo), 1) + ".  Records marked with election period: ";
					cConfirm = (string)(cConfirm + this.oDCPGYRSLE.Buffer + "\r\n");
				}
				cConfirm = cConfirm + XSharp.RT.Functions.Str2((__Float)(++nLineNo), 1) + ".  Calculation Method: ";
				// The caption of the second radio button is shown for any value other than "A".
				cConfirm = (string)(cConfirm + (!__Usual.__InexactEquals(this.oDCCalculationRBG.Value, "A") ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.oCCRadioButton2.HyperLabel), "Caption") : XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.oCCRadioButton1.HyperLabel), "Caption")) + "\r\n");
				if (!XSharp.RT.Functions.Empty(this.oDCIncl1SLE.Buffer + this.oDCIncl2SLE.Buffer + this.oDCIncl3SLE.Buffer + this.oDCIncl4SLE.Buffer))
				{
					cConfirm = cConfirm + XSharp.RT.Functions.Str2((__Float)(++nLineNo), 1) + ".  Update only those records with the following " + ZipCodes.Functions.GLOcSCHFORM + "s: ";
					cConfirm = (string)(cConfirm + this.oDCIncl1SLE.Buffer + XSharp.Core.Functions.Space(2) + this.oDCIncl2SLE.Buffer + XSharp.Core.Functions.Space(2) + this.oDCIncl3SLE.Buffer + XSharp.Core.Functions.Space(2) + this.oDCIncl4SLE.Buffer + "\r\n");
				}
				if (__Usual.__InexactEquals(this.oDCBlankCBX.Checked, true))
				{
					cConfirm = cConfirm + XSharp.RT.Functions.Str2((__Float)(++nLineNo), 1) + ".  Update only those records with no " + ZipCodes.Functions.GLOcSCHFORM + " assigned.\r\n";
				}
				else
				{
					cConfirm = cConfirm + XSharp.RT.Functions.Str2((__Float)(++nLineNo), 1) + ".  Update ALL qualifying records, including those records with a " + ZipCodes.Functions.GLOcSCHFORM + " already assigned.\r\n";
				}
				if (!XSharp.RT.Functions.Empty(this.oDCCat1SLE.Buffer + this.oDCCat2SLE.Buffer + this.oDCCat3SLE.Buffer + this.oDCCat4SLE.Buffer))
				{
					cConfirm = cConfirm + XSharp.RT.Functions.Str2((__Float)(++nLineNo), 1) + ".  Thresholds:" + "\r\n";
					// Only rows with a category code are listed, each with its threshold formatted
					// to 10 places and 2 decimals.
					if (!XSharp.RT.Functions.Empty(this.oDCCat1SLE.Buffer))
					{
						cConfirm = cConfirm + XSharp.Core.Functions.Space(5) + XSharp.RT.Functions.PadR(this.oDCCat1SLE.Buffer, 4, " ") + XSharp.RT.Functions.Str3((__Float)this.oDCFrom1SLE.Buffer, 10, 2) + "\r\n";
					}
					if (!XSharp.RT.Functions.Empty(this.oDCCat2SLE.Buffer))
					{
						cConfirm = cConfirm + XSharp.Core.Functions.Space(5) + XSharp.RT.Functions.PadR(this.oDCCat2SLE.Buffer, 4, " ") + XSharp.RT.Functions.Str3((__Float)this.oDCFrom2SLE.Buffer, 10, 2) + "\r\n";
					}
					if (!XSharp.RT.Functions.Empty(this.oDCCat3SLE.Buffer))
					{
						cConfirm = cConfirm + XSharp.Core.Functions.Space(5) + XSharp.RT.Functions.PadR(this.oDCCat3SLE.Buffer, 4, " ") + XSharp.RT.Functions.Str3((__Float)this.oDCFrom3SLE.Buffer, 10, 2) + "\r\n";
					}
					if (!XSharp.RT.Functions.Empty(this.oDCCat4SLE.Buffer))
					{
						cConfirm = cConfirm + XSharp.Core.Functions.Space(5) + XSharp.RT.Functions.PadR(this.oDCCat4SLE.Buffer, 4, " ") + XSharp.RT.Functions.Str3((__Float)this.oDCFrom4SLE.Buffer, 10, 2) + "\r\n";
					}
				}
				cConfirm = cConfirm + "\r\nDO YOU WISH TO CONTINUE?";
				flag = ZipCodes.Functions.YesNoBox(new __Usual[]
				{
					cConfirm,
					"Confirm Parameters"
				});
			}
		}
		// Reached with flag false only after the user declined a prompt, and then nothing runs.
		if (!flag)
		{
			return __Usual._NIL;
		}
		__Date dDate1 = (__Date)this.oDCDate1SLE.Buffer;
		__Date dDate2 = (__Date)this.oDCDate2SLE.Buffer;
		string cPGYR = (string)this.oDCPGYRSLE.Buffer;
		string cMethod = (string)this.oDCCalculationRBG.Value;
		// Each include code is padded to five characters and empty boxes are skipped. For example,
		// "11A " and "11AI" give "11A  11AI ", the string DSelect searches.
		string cInclude = XSharp.Core.Functions.Space(0);
		if (!XSharp.RT.Functions.Empty(this.oDCIncl1SLE.Buffer))
		{
			cInclude = XSharp.RT.Functions.PadR(this.oDCIncl1SLE.Buffer, 5, " ");
		}
		if (!XSharp.RT.Functions.Empty(this.oDCIncl2SLE.Buffer))
		{
			cInclude = cInclude + XSharp.RT.Functions.PadR(this.oDCIncl2SLE.Buffer, 5, " ");
		}
		if (!XSharp.RT.Functions.Empty(this.oDCIncl3SLE.Buffer))
		{
			cInclude = cInclude + XSharp.RT.Functions.PadR(this.oDCIncl3SLE.Buffer, 5, " ");
		}
		if (!XSharp.RT.Functions.Empty(this.oDCIncl4SLE.Buffer))
		{
			cInclude = cInclude + XSharp.RT.Functions.PadR(this.oDCIncl4SLE.Buffer, 5, " ");
		}
		if (__Usual.__InexactEquals(this.oDCBlankCBX.Checked, true))
		{
			cInclude = cInclude + XSharp.Core.Functions.Space(5);
		}
		// Each level is a pair of code and threshold; rows without a code are left out, even if a
		// threshold was entered.
		__Array aLevels = new __Array();
		if (!XSharp.RT.Functions.Empty(this.oDCCat1SLE.Buffer))
		{
			XSharp.RT.Functions.AAdd(aLevels, (__Usual)new __Array(new __Usual[]
			{
				this.oDCCat1SLE.Buffer,
				this.oDCFrom1SLE.Buffer
			}));
		}
		if (!XSharp.RT.Functions.Empty(this.oDCCat2SLE.Buffer))
		{
			XSharp.RT.Functions.AAdd(aLevels, (__Usual)new __Array(new __Usual[]
			{
				this.oDCCat2SLE.Buffer,
				this.oDCFrom2SLE.Buffer
			}));
		}
		if (!XSharp.RT.Functions.Empty(this.oDCCat3SLE.Buffer))
		{
			XSharp.RT.Functions.AAdd(aLevels, (__Usual)new __Array(new __Usual[]
			{
				this.oDCCat3SLE.Buffer,
				this.oDCFrom3SLE.Buffer
			}));
		}
		if (!XSharp.RT.Functions.Empty(this.oDCCat4SLE.Buffer))
		{
			XSharp.RT.Functions.AAdd(aLevels, (__Usual)new __Array(new __Usual[]
			{
				this.oDCCat4SLE.Buffer,
				this.oDCFrom4SLE.Buffer
			}));
		}
		uint nPositions = XSharp.RT.Functions.ALen(aLevels);
		if (nPositions != 0U)
		{
			// Sorts by the first element of each pair, the category code, in descending order.
			// LevelCat relies on this order, because it takes the first row whose threshold the
			// total reaches.
			XSharp.RT.Functions.ASort(aLevels, __Usual._NIL, __Usual._NIL, new CodeBlock2(new ValueCombiner<__Usual, __Usual, __Usual>((aFirst, aSecond) => (__Usual)(((IIndexer)aFirst)[0] > ((IIndexer)aSecond)[0])), " {|x,y| x[1] > y[1] }"));
		}
		// The receipts file is the server for the whole run, and the Blank checkbox is passed
		// again as lBlank.
		this.DefaultCat1(new __Usual[]
		{
			"C",
			this.oIvRopnKsh,
			dDate1,
			dDate2,
			cPGYR,
			cMethod,
			cInclude,
			this.oDCBlankCBX.Checked,
			aLevels
		});
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] x)
	{
		__Usual result;
		// lStartPrn blocks a second print from starting while one is running; a refused call
		// returns false.
		if (this.lStartPrn)
		{
			result = false;
		}
		else
		{
			this.lStartPrn = true;
			this.EnableDisableControls(new __Usual[] { 0 });
			this.nReportNo = 228;
			// The print window receives this window, a title built from GLOcSCHFORM, the output
			// device and the report number.
			this.oPrintWindow = new DefaultCatPrint(new __Usual[]
			{
				this,
				"Correct " + ZipCodes.Functions.GLOcSCHFORM + " Report",
				this.sOutDevice,
				this.nReportNo
			});
			// InitValues, InitFiles and StartPrinting are called in that order, and only on a
			// valid print object, which is destroyed afterwards.
			if ((bool)XSharp.RT.Functions.__InternalSend((object)this.oPrintWindow, "IsValid", new __Usual[0]))
			{
				XSharp.RT.Functions.__InternalSend((object)this.oPrintWindow, "InitValues", new __Usual[]
				{
					this.oDCDate1SLE.Buffer,
					this.oDCDate2SLE.Buffer,
					this.oDCBlankCBX.Checked,
					this.aReport,
					this.oDCPrintBar,
					this.oDCFxHelp
				});
				XSharp.RT.Functions.__InternalSend((object)this.oPrintWindow, "InitFiles", new __Usual[]
				{
					this.oIvMaster,
					this.oIvRopnKsh,
					this.oIvEopnKsh
				});
				XSharp.RT.Functions.__InternalSend((object)this.oPrintWindow, "StartPrinting", new __Usual[] { true });
				XSharp.RT.Functions.__InternalSend((object)this.oPrintWindow, "Destroy", new __Usual[0]);
			}
			else
			{
				ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
			}
			// The guard is cleared and the inputs re-enabled whether or not the printer object was
			// valid.
			this.lStartPrn = false;
			this.oDCFxHelp.Buffer = "FINISHED PRINTING";
			this.EnableDisableControls(new __Usual[] { 1 });
			result = true;
		}
		return result;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x)
	{
		// The three files are opened in turn; the first failure shows a message and returns false,
		// leaving the later files unopened.
		this.oIvRopnKsh = new XUseFile(new __Usual[]
		{
			"ROPN",
			"ROPN",
			true,
			false,
			2
		});
		__Usual result;
		if (!this.oIvRopnKsh.Used)
		{
			ZipCodes.Functions.MsgBox(new __Usual[]
			{
				"The program couldn't open the receipts file.  Get all other users out of the program.  If the problem persists, reboot and try again.",
				"File open failure"
			});
			result = false;
		}
		else
		{
			this.oIvEopnKsh = new XUseFile(new __Usual[]
			{
				"EOPN",
				"EOPN",
				true,
				false,
				2
			});
			if (!this.oIvEopnKsh.Used)
			{
				ZipCodes.Functions.MsgBox(new __Usual[]
				{
					"The program couldn't open the disbursements file.  Get all other users out of the program.  If the problem persists, reboot and try again.",
					"File open failure"
				});
				result = false;
			}
			else
			{
				this.oIvMaster = new XUseFile(new __Usual[]
				{
					"MASTER",
					"MASTER",
					true,
					false,
					2
				});
				if (!this.oIvMaster.Used)
				{
					ZipCodes.Functions.MsgBox(new __Usual[]
					{
						"The program couldn't open the master file.  Get all other users out of the program.  If the problem persists, reboot and try again.",
						"File open failure"
					});
					result = false;
				}
				else
				{
					this.Caption = "Apply Default " + ZipCodes.Functions.GLOcSCHFORM + "s to Contribution Records";
					// The label keeps its existing text and gains the form name.
					this.oDCFxInclude.Buffer += ZipCodes.Functions.GLOcSCHFORM + "s:";
					this.oDCFxLineNo.Buffer = ZipCodes.Functions.GLOcSCHFORM + "(s)";
					this.oDCBlankCBX.Checked = true;
					this.oDCFlagCBX.Checked = true;
					ZipCodes.Functions.GLOoIVBRANCH.GoTo(new __Usual[] { ZipCodes.Functions.GLOnBRNRECNO });
					this.oDCPGYRSLE.DescControl = this.oDCPGYRDSLE;
					this.oDCCat1SLE.DescControl = this.oDCCat1DSLE;
					this.oDCCat2SLE.DescControl = this.oDCCat2DSLE;
					this.oDCCat3SLE.DescControl = this.oDCCat3DSLE;
					this.oDCCat4SLE.DescControl = this.oDCCat4DSLE;
					// When GLOcCMTETYPE occurs within "FUMG", the defaults are method B, include
					// codes and two threshold rows, with dates starting from XCycleStart of today.
					if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
					{
						this.oDCDate1SLE.Buffer = ZipCodes.Functions.XCycleStart(ZipCodes.Functions.XDateToday());
						this.oDCCalculationRBG.Value = "B";
						this.oDCIncl1SLE.Buffer = ZipCodes.Functions.GLOlPRESCAND ? "17A " : "11A ";
						this.oDCIncl2SLE.Buffer = ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI";
						this.oDCCat1SLE.Buffer = ZipCodes.Functions.GLOlPRESCAND ? "17A " : "11A ";
						this.oDCCat2SLE.Buffer = ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI";
						this.oDCFrom1SLE.Buffer = 0.01;
						XNumberSLE obj = this.oDCFrom2SLE;
						string cString = (string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(new __Usual[] { FieldSymbols._f20setup });
						// The second threshold comes from eight characters of the branch setup
						// field starting at position 43; a value of zero falls back to 200.01.
						obj.Buffer = XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3(cString, 43U, 8U));
						if (__Usual.__InexactEquals(this.oDCFrom2SLE.Buffer, 0))
						{
							this.oDCFrom2SLE.Buffer = 200.01;
						}
					}
					else
					{
						// Otherwise the period starts on 1 January of this year, and method A is
						// preselected.
						this.oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD("01/01/" + XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()), 4));
						this.oDCCalculationRBG.Value = "A";
						this.oDCPGYRSLE.Buffer = "";
					}
					this.oDCDate2SLE.Buffer = XSharp.RT.Functions.Today();
					this.oDCFrom1SLE.Picture = "99999.99";
					this.oDCFrom2SLE.Picture = "99999.99";
					this.oDCFrom3SLE.Picture = "99999.99";
					this.oDCFrom4SLE.Picture = "99999.99";
					// Every input reports its help text to oDCFxHelp.
					this.oDCDate1SLE.ParentFx = this.oDCFxHelp;
					this.oDCDate2SLE.ParentFx = this.oDCFxHelp;
					this.oDCPGYRSLE.ParentFx = this.oDCFxHelp;
					this.oDCPGYRDSLE.ParentFx = this.oDCFxHelp;
					this.oDCIncl1SLE.ParentFx = this.oDCFxHelp;
					this.oDCIncl2SLE.ParentFx = this.oDCFxHelp;
					this.oDCIncl3SLE.ParentFx = this.oDCFxHelp;
					this.oDCIncl4SLE.ParentFx = this.oDCFxHelp;
					this.oDCCat1SLE.ParentFx = this.oDCFxHelp;
					this.oDCCat2SLE.ParentFx = this.oDCFxHelp;
					this.oDCCat3SLE.ParentFx = this.oDCFxHelp;
					this.oDCCat4SLE.ParentFx = this.oDCFxHelp;
					this.oDCCat1DSLE.ParentFx = this.oDCFxHelp;
					this.oDCCat2DSLE.ParentFx = this.oDCFxHelp;
					this.oDCCat3DSLE.ParentFx = this.oDCFxHelp;
					this.oDCCat4DSLE.ParentFx = this.oDCFxHelp;
					this.oDCFrom1SLE.ParentFx = this.oDCFxHelp;
					this.oDCFrom2SLE.ParentFx = this.oDCFxHelp;
					this.oDCFrom3SLE.ParentFx = this.oDCFxHelp;
					this.oDCFrom4SLE.ParentFx = this.oDCFxHelp;
					this.oDCFxLineNo.Buffer = ZipCodes.Functions.GLOcSCHFORM;
					this.oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of the transaction period.";
					this.oDCDate2SLE.ParentMs = "Enter the ENDING DATE of the transaction period.";
					this.oDCPGYRSLE.ParentMs = "Enter the election period code or leave blank to search all elections.  Hit <F3> to SEARCH.";
					this.oDCPGYRDSLE.ParentMs = "Enter the election period or leave blank to search all elections.  Hit <F3> to SEARCH.";
					this.oDCIncl1SLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + " code to include in this search.";
					this.oDCIncl2SLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + " code to include in this search.";
					this.oDCIncl3SLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + " code to include in this search.";
					this.oDCIncl4SLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + " code to include in this search.";
					this.oDCCat1SLE.ParentMs = string.Concat(new string[]
					{
						"Enter a ",
						ZipCodes.Functions.GLOcSCHFORM,
						" code, and then enter the corresponding threshold amount.  Hit <F3> to SEARCH."
					});
					this.oDCCat2SLE.ParentMs = string.Concat(new string[]
					{
						"Enter a ",
						ZipCodes.Functions.GLOcSCHFORM,
						" code, and then enter the corresponding threshold amount.  Hit <F3> to SEARCH."
					});
					this.oDCCat3SLE.ParentMs = string.Concat(new string[]
					{
						"Enter a ",
						ZipCodes.Functions.GLOcSCHFORM,
						" code, and then enter the corresponding threshold amount.  Hit <F3> to SEARCH."
					});
					this.oDCCat4SLE.ParentMs = string.Concat(new string[]
					{
						"Enter a ",
						ZipCodes.Functions.GLOcSCHFORM,
						" code, and then enter the corresponding threshold amount.  Hit <F3> to SEARCH."
					});
					this.oDCCat1DSLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + ", and then enter the corresponding threshold amount.  Hit <F3> to SEARCH.";
					this.oDCCat2DSLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + ", and then enter the corresponding threshold amount.  Hit <F3> to SEARCH.";
					this.oDCCat3DSLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + ", and then enter the corresponding threshold amount.  Hit <F3> to SEARCH.";
					this.oDCCat4DSLE.ParentMs = "Enter a " + ZipCodes.Functions.GLOcSCHFORM + ", and then enter the corresponding threshold amount.  Hit <F3> to SEARCH.";
					// The tooltips below copy these ParentMs strings, so the messages must be set
					// before them.
					this.oDCFrom1SLE.ParentMs = "Enter the Threshold Amount for this period";
					this.oDCFrom2SLE.ParentMs = "Enter the Threshold Amount for this period";
					this.oDCFrom3SLE.ParentMs = "Enter the Threshold Amount for this period";
					this.oDCFrom4SLE.ParentMs = "Enter the Threshold Amount for this period";
					((Control)this.oDCBlankCBX).ToolTipText = "Click here if you wish to include records with blank " + ZipCodes.Functions.GLOcSCHFORM + " entries.";
					((Control)this.oDCPGYRSLE).ToolTipText = this.oDCPGYRSLE.ParentMs;
					((Control)this.oDCPGYRDSLE).ToolTipText = this.oDCPGYRDSLE.ParentMs;
					((Control)this.oDCIncl1SLE).ToolTipText = this.oDCIncl1SLE.ParentMs;
					((Control)this.oDCIncl2SLE).ToolTipText = this.oDCIncl2SLE.ParentMs;
					((Control)this.oDCIncl3SLE).ToolTipText = this.oDCIncl3SLE.ParentMs;
					((Control)this.oDCIncl4SLE).ToolTipText = this.oDCIncl4SLE.ParentMs;
					((Control)this.oDCCat1SLE).ToolTipText = this.oDCCat1SLE.ParentMs;
					((Control)this.oDCCat2SLE).ToolTipText = this.oDCCat2SLE.ParentMs;
					((Control)this.oDCCat3SLE).ToolTipText = this.oDCCat3SLE.ParentMs;
					((Control)this.oDCCat4SLE).ToolTipText = this.oDCCat4SLE.ParentMs;
					((Control)this.oDCCat1DSLE).ToolTipText = this.oDCCat1DSLE.ParentMs;
					((Control)this.oDCCat2DSLE).ToolTipText = this.oDCCat2DSLE.ParentMs;
					((Control)this.oDCCat3DSLE).ToolTipText = this.oDCCat3DSLE.ParentMs;
					((Control)this.oDCCat4DSLE).ToolTipText = this.oDCCat4DSLE.ParentMs;
					((Control)this.oDCFrom1SLE).ToolTipText = this.oDCFrom1SLE.ParentMs;
					((Control)this.oDCFrom2SLE).ToolTipText = this.oDCFrom2SLE.ParentMs;
					((Control)this.oDCFrom3SLE).ToolTipText = this.oDCFrom3SLE.ParentMs;
					((Control)this.oDCFrom4SLE).ToolTipText = this.oDCFrom4SLE.ParentMs;
					result = true;
				}
			}
		}
		return result;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// Each file is closed only if it was created, since XPreShow can stop after opening some
		// of them.
		if (this.oIvMaster != null)
		{
			this.oIvMaster.Close(new __Usual[0]);
		}
		if (this.oIvRopnKsh != null)
		{
			this.oIvRopnKsh.Close(new __Usual[0]);
		}
		if (this.oIvEopnKsh != null)
		{
			this.oIvEopnKsh.Close(new __Usual[0]);
		}
		return __Usual._NIL;
	}
}
