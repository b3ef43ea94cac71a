/*
 * Prints a membership report as of a target date, either one line per chapter or one line per
 * member, and can also write the same figures to a comma-separated file. The caller passes the
 * four tables to InitFiles and the report options and on-screen fields to InitValues before
 * printing starts. PrinterExpose then walks the member table and sorts each member into
 * terminated, past, new or current. It decides this from the member's own fields and from entries
 * in two other tables looked up by member number. PageHeader and PostPageHeader run again at every
 * page break, and a breakdown by membership code follows the grand total. While printing, a member
 * record with a blank code or expiry field may have it filled in.
 */
using System;
using System.Collections.Generic;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Report = ZipCodes.Functions;

public class MemberRepPrint : XPrintBase
{
	/// <summary>
	/// Member table. PrinterExpose moves its record pointer and may write the _fudef1 code and
	/// _fudef5 expiry fields back to it.
	/// </summary>
	private XUseFile oMaster;
	/// <summary>
	/// Searched by the 7-character member number. Its entries decide new and current status and
	/// give the expiry date a member gets when none is stored.
	/// </summary>
	private XUseFile oRopnKsh;
	/// <summary>
	/// Searched by member number for a "T " entry dated on or before dTarget, which marks a member
	/// as terminated.
	/// </summary>
	private XUseFile oVopnKsh;
	/// <summary>
	/// Chapter table that XSayDesc uses to describe chapter codes in headings, lines and the CSV
	/// file.
	/// </summary>
	private XUseFile oCounty;
	/// <summary>
	/// Cut-off date for the report. Every classification compares against it, and its year sets
	/// when the new-member window starts.
	/// </summary>
	private __Date dTarget;
	/// <summary>
	/// Chapter code to report on. When it is empty, every chapter is covered.
	/// </summary>
	private string cCounty;
	private string cFileName;
	private bool lDetail;
	/// <summary>
	/// When true, past members are not counted as past and are not listed in detail mode.
	/// </summary>
	private bool lActive;
	/// <summary>
	/// On-screen fields updated during the run: the running member total, the past, current and new
	/// totals, the progress bar and the current chapter or member.
	/// </summary>
	private XFixedText oFxChecked;
	private XFixedText oFxPast;
	private XFixedText oFxCurrent;
	private XFixedText oFxNew;
	private XProgressBar oPrintBar;
	private XFixedText oFxHelp;
	/// <summary>
	/// Print columns shared by the headings, the detail or chapter lines and the totals. All are
	/// set in InitValues.
	/// </summary>
	private int nCountCol;
	private int nTermCol;
	private int nPastCol;
	private int nCurrentCol;
	private int nNewCol;
	private int nCodeCol;
	private int nExpCol;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public MemberRepPrint(params __Usual[] x) : base(x)
	{
		// Keeps both strings empty rather than null until InitValues supplies them.
		cCounty = cCounty ?? "";
		cFileName = cFileName ?? "";
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oMaster", "oRopnKsh", "oVopnKsh", "oCounty" })]
	public virtual __Usual InitFiles(params __Usual[] x)
	{
		// Takes the arguments in this order: member table, the two entry tables, then the chapter
		// table. Missing trailing arguments become NIL.
		int nArgs = x != null ? x.Length : 0;
		oMaster = (XUseFile)__Usual.ToObject(nArgs >= 1 ? x[0] : __Usual._NIL);
		oRopnKsh = (XUseFile)__Usual.ToObject(nArgs >= 2 ? x[1] : __Usual._NIL);
		oVopnKsh = (XUseFile)__Usual.ToObject(nArgs >= 3 ? x[2] : __Usual._NIL);
		oCounty = (XUseFile)__Usual.ToObject(nArgs >= 4 ? x[3] : __Usual._NIL);

		((VO.DbServer)oMaster).SetOrder("COUNTY");
		((VO.DbServer)oRopnKsh).SetOrder("FILE");
		((VO.DbServer)oVopnKsh).SetOrder("FILE");
		((VO.DbServer)oCounty).SetOrder("CODE");

		// The FILE orders must match the 7-character member numbers that PrinterExpose builds with
		// Str2 when it seeks.
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "dTarget", "cCounty", "cFileName", "lDetail", "lActive", "oFxChecked", "oFxPast", "oFxCurrent", "oFxNew", "oPrintBar", "oFxHelp" })]
	public virtual __Usual InitValues(params __Usual[] x)
	{
		// Takes the arguments by position in the order given by the attribute. The column layout
		// is fixed here rather than passed in.
		int nArgs = x != null ? x.Length : 0;
		dTarget = (__Date)(nArgs >= 1 ? x[0] : __Usual._NIL);
		cCounty = (string)(nArgs >= 2 ? x[1] : __Usual._NIL);
		cFileName = (string)(nArgs >= 3 ? x[2] : __Usual._NIL);
		lDetail = (bool)(nArgs >= 4 ? x[3] : __Usual._NIL);
		lActive = (bool)(nArgs >= 5 ? x[4] : __Usual._NIL);
		oFxChecked = (XFixedText)__Usual.ToObject(nArgs >= 6 ? x[5] : __Usual._NIL);
		oFxPast = (XFixedText)__Usual.ToObject(nArgs >= 7 ? x[6] : __Usual._NIL);
		oFxCurrent = (XFixedText)__Usual.ToObject(nArgs >= 8 ? x[7] : __Usual._NIL);
		oFxNew = (XFixedText)__Usual.ToObject(nArgs >= 9 ? x[8] : __Usual._NIL);
		oPrintBar = (XProgressBar)__Usual.ToObject(nArgs >= 10 ? x[9] : __Usual._NIL);
		oFxHelp = (XFixedText)__Usual.ToObject(nArgs >= 11 ? x[10] : __Usual._NIL);
		// Count columns sit ten apart from 36 to 76, and the code and expiry columns follow at 80
		// and 86.
		nCountCol = 36;
		nTermCol = 46;
		nPastCol = 56;
		nCurrentCol = 66;
		nNewCol = 76;
		nCodeCol = 80;
		nExpCol = 86;
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PageHeader(params __Usual[] x)
	{
		base.PageHeader();
		// Each item after the base header gets its own line. In detail mode with no chapter
		// selected, the notice is printed without advancing the line.
		if (!RT.Empty(dTarget))
		{
			FcSay(nLineNo, nBegCol, "As of:", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, 15, Report.XDateSpell(dTarget, false, false), __Usual._NIL, 1, false, false, 32);
			AddLine(1);
		}
		if (!RT.Empty(cCounty))
		{
			FcSay(nLineNo, nBegCol, "Chapter:", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, 15, Core.AllTrim(cCounty) + " (" + Report.XSayDesc("A", cCounty, oCounty) + ")", __Usual._NIL, 1, false, false, 32);
			AddLine(1);
		}
		else if (lDetail)
		{
			FcSay(nLineNo, nBegCol, "No Chapter Number", __Usual._NIL, 1, false, false, 32);
		}
		Midline(0.5);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "lMemberTotals" })]
	public virtual __Usual PostPageHeader(params __Usual[] x)
	{
		// Defaults to false. The code breakdown passes true, which drops the File and Chapter
		// labels and the per-member labels.
		__Usual lMemberTotals = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		RT.Default(ref lMemberTotals, false);
		// The first heading line puts "YTD" above New. The second line names the columns, with
		// Count and Terminated shown only in chapter mode.
		FcSay(nLineNo, nNewCol, "YTD", __Usual._NIL, 2, true, false, 32);
		if (lDetail)
		{
			FcSay(nLineNo, 8, "File", __Usual._NIL, 2, true, false, 32);
			FcSay(nLineNo, nCodeCol, "Membership", __Usual._NIL, 1, true, false, 32);
		}
		AddLine(1);
		if (lDetail)
		{
			if (!(bool)lMemberTotals)
			{
				FcSay(nLineNo, 8, "No.", __Usual._NIL, 2, true, false, 32);
				FcSay(nLineNo, 12, "Name", __Usual._NIL, 1, true, false, 32);
				FcSay(nLineNo, nCodeCol, "Code", __Usual._NIL, 1, true, false, 32);
				FcSay(nLineNo, nExpCol, "Exp.", __Usual._NIL, 1, true, false, 32);
			}
		}
		else
		{
			if (!(bool)lMemberTotals)
			{
				FcSay(nLineNo, nBegCol, "Chapter", __Usual._NIL, 1, true, false, 32);
			}
			FcSay(nLineNo, nCountCol, "Count", __Usual._NIL, 2, true, false, 32);
			FcSay(nLineNo, nTermCol, "Terminated", __Usual._NIL, 2, true, false, 32);
		}
		FcSay(nLineNo, nPastCol, "Past", __Usual._NIL, 2, true, false, 32);
		FcSay(nLineNo, nCurrentCol, "Current", __Usual._NIL, 2, true, false, 32);
		FcSay(nLineNo, nNewCol, "New", __Usual._NIL, 2, true, false, 32);
		AddLine(1);
		Midline(1);

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PrinterExpose(params __Usual[] x)
	{
		const int SW_SHOWNORMAL = 1;
		IntPtr hFile = IntPtr.Zero;
		__Date dExpDate;
		__Date dTheDate;
		__Date dTotalDate;
		__Date dNXDDate = default(__Date);
		__Array aExcelLines;
		bool lExcelPload;
		string cThisCounty = "";
		string cExpCounty = "";
		string cMember = "";
		string cTheMonth = "";
		string cRef = "";
		uint nRef;
		uint nCounter;
		__Float nChecked;
		__Float nTerm = 0;
		__Float nPast = 0;
		__Float nCurrent = 0;
		__Float nNew = 0;
		__Float nTotal;
		__Float nTotalChecked;
		__Float nTotalTerm;
		__Float nTotalPast;
		__Float nTotalCurrent;
		__Float nTotalNew;
		__Float nTheUnMonth;
		int nTermFlag;
		int nNewFlag;
		int nCurrentFlag;
		int nPastFlag;
		int nYear;
		bool lShowLine;

		// Whether the CSV file is written depends on the Checked state of the parent window's
		// ExcelCBX control, looked up by name at run time.
		lExcelPload = (bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "ExcelCBX")), "Checked");

		// Holds one row per membership code seen. Each row is the code, its description, then
		// terminated, past, current and new counts at zero-based positions 2 to 5.
		aExcelLines = new __Array(new __Usual[0]);
		if (lExcelPload)
		{
			// The CSV heading lines mirror the printed header, and the column row differs between
			// detail and chapter mode.
			hFile = Core.FCreate(cFileName, 0);
			Core.FWrite(hFile, ",Membership\r\n");
			if (!RT.Empty(dTarget))
			{
				Core.FWrite(hFile, ",As of " + RT.DToC(dTarget) + "\r\n");
			}
			if (!RT.Empty(cCounty))
			{
				Core.FWrite(hFile, "," + Report.XSayDesc("A", cCounty, oCounty) + "\r\n");
			}
			Core.FWrite(hFile, "\r\n");
			if (lDetail)
			{
				Core.FWrite(hFile, "File,Name,Past,Current,New,Mbr,Exp,County\r\n");
			}
			else
			{
				Core.FWrite(hFile, "Code,County,Count,Termed,Past,Current,New\r\n");
			}
		}

		oFxHelp.Buffer = "Setting up the Report";
		ReCalc(96);

		nTotalChecked = nTotalTerm = nTotalPast = nTotalCurrent = nTotalNew = 0;
		nChecked = nTotal = 0;
		// Sets the start of the new-member window to 1 January of dTarget's year. For example,
		// dTarget 06/30/2024 gives 01/01/2024. The string is built month first, as are the other
		// date literals below.
		dExpDate = RT.CToD("01/01/" + RT.Str2((__Float)RT.Year(dTarget), 4));

		if (lDetail)
		{
			((VO.DbServer)oMaster).SetOrder("INDNAME");
			// Detail mode lists members by name. With a chapter selected, the filter also drops
			// members whose mail field is "NXD ".
			if (!RT.Empty(cCounty))
			{
				((VO.DbServer)oMaster).SetFilter(__Usual._NIL, "FCOUNTY=\"" + RT.PadR(cCounty, 3, " ").Replace("\"", "") + "\" .AND. FMAIL!=\"NXD \"");
			}
			oPrintBar.InitShow(((VO.DbServer)oMaster).Count());
			((VO.DataServer)oMaster).GoTop();
		}
		else
		{
			((VO.DbServer)oMaster).SetOrder("COUNTY");
			if (RT.Empty(cCounty))
			{
				oPrintBar.InitShow(((VO.DbServer)oMaster).OrderKeyCount());
				((VO.DataServer)oMaster).GoTop();
			}
			else
			{
				((VO.DataServer)oMaster).Seek(cCounty, false, false);
				// Counts the chapter's records only to size the progress bar. It then zeroes
				// nChecked and seeks back to the chapter's first record.
				while (__Usual.__InexactEquals(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fcounty), cCounty) && !(bool)((VO.DataServer)oMaster).EoF)
				{
					nChecked++;
					((VO.DataServer)oMaster).Skip(1);
				}
				oPrintBar.InitShow(nChecked);
				nChecked = 0;
				((VO.DataServer)oMaster).Seek(cCounty, false, false);
			}
		}

		PageHeader();
		PostPageHeader();

		// Each pass handles one run of consecutive records with the same chapter code. In detail
		// mode, name order can split a chapter into several runs.
		while (!(bool)((VO.DataServer)oMaster).EoF)
		{
			// Starts a new page when fewer than four lines remain.
			if (nLineNo > nMaxLin - 4)
			{
				PageHeader();
				PostPageHeader();
			}
			cThisCounty = (string)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fcounty);
			cExpCounty = Report.XSayDesc("A", cThisCounty, oCounty);
			if (!lDetail)
			{
				oFxHelp.Buffer = cExpCounty;
			}
			else
			{
				oFxHelp.Buffer = ((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._flookup);
			}
			// Per-run counters are reset here, while the grand totals keep accumulating below.
			nNew = nCurrent = nPast = nTerm = nChecked = 0;
			while (__Usual.__InexactEquals(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fcounty), cThisCounty) && !(bool)((VO.DataServer)oMaster).EoF)
			{
				// DoEvents lets the abort flag be set during the run. On abort, the CSV file is
				// closed and the page footer is printed before returning.
				RT.DoEvents();
				if (lAbortPrint)
				{
					if (lExcelPload)
					{
						Core.FClose(hFile);
					}
					PageFooter("** Interrupted **");
					return lSomethingPrinted;
				}
				nChecked++;
				nRef = (uint)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fano);
				cRef = Core.AllTrim((string)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._flookup));
				// Flags are cleared for each member. Terminated is tested first, then past, then
				// new and current from oRopnKsh.
				nTermFlag = nNewFlag = nCurrentFlag = nPastFlag = 0;
				dTheDate = (__Date)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef5);
				// A "T " code alone does not terminate the member. An oVopnKsh entry for this
				// member with code "T " dated on or before dTarget is also needed, otherwise the
				// other checks run.
				if (__Usual.__InexactEquals(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fmail), "NXD "))
				{
					nTermFlag = 1;
				}
				else if (__Usual.__InexactEquals(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef1), "T "))
				{
					if ((bool)((VO.DataServer)oVopnKsh).Seek(RT.Str2((__Float)nRef, 7), false, false))
					{
						while (__Usual.__InexactEquals(((VO.DataServer)oVopnKsh).FIELDGET(FormFieldSymbols._oano), nRef) && !(bool)((VO.DataServer)oVopnKsh).EoF)
						{
							if (__Usual.__InexactEquals(((VO.DataServer)oVopnKsh).FIELDGET(FormFieldSymbols._ocode), "T ") && (__Date)((VO.DataServer)oVopnKsh).FIELDGET(FormFieldSymbols._odate) <= dTarget)
							{
								nTermFlag = 1;
								break;
							}
							((VO.DataServer)oVopnKsh).Skip(1);
						}
					}
				}

				if (nTermFlag == 0)
				{
					// A stored expiry before dTarget makes the member past without looking at
					// oRopnKsh. A member with no oRopnKsh entry gets no flag and counts only in
					// nChecked.
					if (!RT.Empty(dTheDate) && dTheDate < dTarget)
					{
						nPastFlag = 1;
					}
					else if ((bool)((VO.DataServer)oRopnKsh).Seek(RT.Str2((__Float)nRef, 7), false, false))
					{
						// New means the entry found first lies in the window. For example, with
						// window 01/01/2024 to 06/30/2024, an entry dated 03/10/2024 sets it. New
						// can be set together with current.
						if ((__Date)((VO.DataServer)oRopnKsh).FIELDGET(FormFieldSymbols._odate) >= dExpDate && (__Date)((VO.DataServer)oRopnKsh).FIELDGET(FormFieldSymbols._odate) <= dTarget)
						{
							nNewFlag = 1;
						}
						// Current without scanning entries applies to an "L " code, or a stored
						// expiry after dTarget when dTarget is today. It also applies when dTarget
						// is in the past and the expiry is at most 366 days later: dTarget
						// 12/31/2023 accepts expiries up to 12/31/2024.
						if (__Usual.__InexactEquals(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef1), "L "))
						{
							nCurrentFlag = 1;
						}
						else if (dTheDate > dTarget && (dTarget == RT.Today() || (dTarget < RT.Today() && dTheDate <= dTarget + 366)))
						{
							nCurrentFlag = 1;
						}
						else
						{
							((VO.DataServer)oRopnKsh).Seek(RT.Str2((__Float)nRef, 7), false, true);
							while (__Usual.__InexactEquals(((VO.DataServer)oRopnKsh).FIELDGET(FormFieldSymbols._oano), nRef) && !(bool)((VO.DataServer)oRopnKsh).BoF)
							{
								if ((__Date)((VO.DataServer)oRopnKsh).FIELDGET(FormFieldSymbols._odate) <= dTarget)
								{
									// The first five characters of the entry code choose the rule,
									// and the amount sets the years to add, truncated. For
									// example, an amount of 45 divided by 30 adds 1 year.
									cMember = Core.SubStr3((string)((VO.DataServer)oRopnKsh).FIELDGET(FormFieldSymbols._ocode), 1, 5);
									dTotalDate = (__Date)((VO.DataServer)oRopnKsh).FIELDGET(FormFieldSymbols._odate);
									nTheUnMonth = (__Float)((VO.DataServer)oRopnKsh).FIELDGET(FormFieldSymbols._oamt);
									nYear = (int)RT.Year(dTotalDate);
									dNXDDate = RT.CToD(Core.Space(10));

									// Codes contained in this string keep the entry's month and
									// day. An entry dated 03/15/2022 with amount 60 adds 2 years
									// and gives 03/15/2024.
									if (Core.Instr(cMember, "A    M    "))
									{
										nYear = nYear + (int)(double)(nTheUnMonth / (__Float)30);
										cTheMonth = Core.SubStr3(RT.DToC(dTotalDate), 1, 6);
										dNXDDate = RT.CToD(cTheMonth + RT.Str(nYear, 4));
									}
									else if (cMember == "Q    ")
									{
										// Q adds amount/30 years and H adds amount/15 years, both
										// ending on 31 December. For example, an H entry in 2023
										// with amount 30 gives 12/31/2025.
										nYear = nYear + (int)(double)(nTheUnMonth / (__Float)30);
										dNXDDate = RT.CToD("12/31/" + RT.Str(nYear, 4));
									}
									else if (cMember == "H    ")
									{
										nYear = nYear + (int)(double)(nTheUnMonth / (__Float)15);
										dNXDDate = RT.CToD("12/31/" + RT.Str(nYear, 4));
									}
									else if (cMember == "L    ")
									{
										// An L code takes dTarget itself, so the test below marks
										// it current.
										dNXDDate = dTarget;
									}

									// An expiry on or after dTarget makes the member current and
									// clears a past flag. Otherwise the member is past.
									if (dNXDDate >= dTarget)
									{
										nCurrentFlag = 1;
										nPastFlag = 0;
									}
									else
									{
										nPastFlag = 1;
									}
									break;
								}
								((VO.DataServer)oRopnKsh).Skip(-1);
							}

							// Fills blanks on the member record from the derived values. The
							// expiry is written when empty unless the code is L, and the code is
							// written when empty, with an L code also blanking the expiry. The
							// record stays locked for these writes.
							if ((!RT.Empty(dNXDDate) && RT.Empty(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef5))) || (RT.Empty(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef1)) && !RT.Empty(cMember)))
							{
								((XDBServer)oMaster).RecLock();
								if (RT.Empty(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef5)) && cMember != "L    ")
								{
									((VO.DataServer)oMaster).FIELDPUT(FormFieldSymbols._fudef5, dNXDDate);
								}
								if (RT.Empty(((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef1)))
								{
									((VO.DataServer)oMaster).FIELDPUT(FormFieldSymbols._fudef1, cMember);
									if (cMember == "L    ")
									{
										((VO.DataServer)oMaster).FIELDPUT(FormFieldSymbols._fudef5, RT.CToD(Core.Space(10)));
									}
								}
								oMaster.XReplDT();
								((XDBServer)oMaster).RecUnLock();
							}
						}
					}
				}

				// A member line is shown only in detail mode for members who are not terminated.
				// Past members are shown only when lActive is false.
				lShowLine = lDetail && nTermFlag == 0 && (nPastFlag != 1 || !lActive);
				if (lShowLine)
				{
					// Inside a chapter run, a page break is taken when fewer than three lines
					// remain.
					if (nLineNo > nMaxLin - 3)
					{
						PageHeader();
						PostPageHeader();
					}
					FcSay(nLineNo, 8, RT.Str2((__Float)nRef, 7), __Usual._NIL, 2, false, false, 34);
					FcSay(nLineNo, 12, cRef, __Usual._NIL, 1, false, false, 34);
					if (lExcelPload)
					{
						Core.FWrite(hFile, Core.LTrim(RT.Str2((__Float)nRef, 7)) + "," + Report.CommaStr(cRef));
					}
				}

				// The breakdown key is the member's stored code, including any code just written
				// back above.
				cMember = (string)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef1);
				nCounter = 0;
				// Linear search with a 1-based counter. The indexer needs nScan - 1.
				for (uint nScan = 1; nScan <= RT.ALen(aExcelLines); nScan++)
				{
					if (__Usual.__InexactEquals(aExcelLines[(int)nScan - 1, 0], cMember))
					{
						nCounter = nScan;
						break;
					}
				}
				if (nCounter == 0)
				{
					// A code seen for the first time gets a row with its description and zero
					// counts.
					RT.AAdd(aExcelLines, new __Array(new __Usual[] { cMember, Report.XSayDesc("1", cMember, Report.GLOoIVCODES0), 0, 0, 0, 0 }));
					nCounter = RT.ALen(aExcelLines);
				}
				int nRow = (int)nCounter - 1;
				// Each member lands in at most one column, tested in the order terminated, past,
				// new, current. A member flagged both new and current counts as new, and with
				// lActive set a past member skips the past column.
				if (nTermFlag == 1)
				{
					nTerm++;
					aExcelLines[nRow, 2] = aExcelLines[nRow, 2] + 1;
				}
				else if (nPastFlag == 1 && !lActive)
				{
					nPast++;
					if (lDetail)
					{
						FcSay(nLineNo, nPastCol, "X", __Usual._NIL, 1, false, false, 34);
						if (lExcelPload)
						{
							// In the CSV file, one X fills one of the Past, Current and New cells
							// after the name.
							Core.FWrite(hFile, ",X,,");
						}
					}
					aExcelLines[nRow, 3] = aExcelLines[nRow, 3] + 1;
				}
				else if (nNewFlag == 1)
				{
					nNew++;
					if (lDetail)
					{
						FcSay(nLineNo, nNewCol, "X", __Usual._NIL, 1, false, false, 34);
						if (lExcelPload)
						{
							Core.FWrite(hFile, ",,,X");
						}
					}
					aExcelLines[nRow, 5] = aExcelLines[nRow, 5] + 1;
				}
				else if (nCurrentFlag == 1)
				{
					nCurrent++;
					if (lDetail)
					{
						FcSay(nLineNo, nCurrentCol, "X", __Usual._NIL, 1, false, false, 34);
						if (lExcelPload)
						{
							Core.FWrite(hFile, ",,X,");
						}
					}
					aExcelLines[nRow, 4] = aExcelLines[nRow, 4] + 1;
				}

				if (lShowLine)
				{
					// Prints the code and the expiry as month and year. The CSV line ends with
					// code, expiry and chapter description.
					FcSay(nLineNo, nCodeCol, ((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef1), __Usual._NIL, 1, false, false, 34);
					FcSay(nLineNo, nExpCol, Report.XDate2MonthYear((__Date)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef5)), __Usual._NIL, 1, false, false, 34);
					AddLine(1);
					if (lExcelPload)
					{
						Core.FWrite(hFile, "," + Core.AllTrim((string)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef1)) + ","
							+ Report.XDtoC((__Date)((VO.DataServer)oMaster).FIELDGET(FormFieldSymbols._fudef5)) + "," + Report.CommaStr(cExpCounty) + "\r\n");
					}
				}
				// Updates the running total on screen, then advances the progress bar and the
				// record pointer.
				nTotal++;
				oFxChecked.Buffer = RT.Transform(nTotal, "9,999,999");
				((VO.ProgressBar)oPrintBar).Advance(1);
				((VO.DataServer)oMaster).Skip(1);
			}

			// In chapter mode, the run ends in one summary line, and the CSV file gets the same
			// counts.
			if (!lDetail)
			{
				FcSay(nLineNo, nBegCol, cThisCounty, __Usual._NIL, 1, false, false, 34);
				FcSay(nLineNo, 8, cExpCounty, __Usual._NIL, 1, false, false, 34);
				FnSay(nLineNo, nCountCol, nChecked, "9,999,999", 2, false, false, 34);
				FnSay(nLineNo, nTermCol, nTerm, "9,999,999", 2, false, false, 34);
				FnSay(nLineNo, nPastCol, nPast, "9,999,999", 2, false, false, 34);
				FnSay(nLineNo, nCurrentCol, nCurrent, "9,999,999", 2, false, false, 34);
				FnSay(nLineNo, nNewCol, nNew, "9,999,999", 2, false, false, 34);
				AddLine(1);
				if (lExcelPload)
				{
					Core.FWrite(hFile, Core.AllTrim(cThisCounty) + "," + Report.CommaStr(cExpCounty)
						+ "," + Core.LTrim(Report.NtoC(nChecked, 10, 0))
						+ "," + Core.LTrim(Report.NtoC(nTerm, 10, 0))
						+ "," + Core.LTrim(Report.NtoC(nPast, 10, 0))
						+ "," + Core.LTrim(Report.NtoC(nCurrent, 10, 0))
						+ "," + Core.LTrim(Report.NtoC(nNew, 10, 0)) + "\r\n");
				}
			}
			// Grand totals are updated after each run, and the on-screen totals are refreshed at
			// the same time.
			nTotalChecked = nTotalChecked + nChecked;
			nTotalTerm = nTotalTerm + nTerm;
			nTotalPast = nTotalPast + nPast;
			nTotalCurrent = nTotalCurrent + nCurrent;
			nTotalNew = nTotalNew + nNew;
			oFxPast.Buffer = RT.Transform(nTotalPast, "9,999,999");
			oFxCurrent.Buffer = RT.Transform(nTotalCurrent, "9,999,999");
			oFxNew.Buffer = RT.Transform(nTotalNew, "9,999,999");
			// With a chapter selected, only its first run is reported.
			if (!RT.Empty(cCounty))
			{
				break;
			}
		}

		if (nLineNo > nMaxLin - 4)
		{
			PageHeader();
			PostPageHeader();
		}
		else
		{
			Midline(1);
		}
		FcSay(nLineNo, 8, "Total", __Usual._NIL, 1, true, false, 34);
		FnSay(nLineNo, nCountCol, nTotalChecked, "9,999,999", 2, true, false, 34);
		// Terminated is totalled only in chapter mode, matching the headings.
		if (!lDetail)
		{
			FnSay(nLineNo, nTermCol, nTotalTerm, "9,999,999", 2, true, false, 34);
		}
		FnSay(nLineNo, nPastCol, nTotalPast, "9,999,999", 2, true, false, 34);
		FnSay(nLineNo, nCurrentCol, nTotalCurrent, "9,999,999", 2, true, false, 34);
		FnSay(nLineNo, nNewCol, nTotalNew, "9,999,999", 2, true, false, 34);
		AddLine(1);
		// The code breakdown needs one line per row. If the rows will not fit, a new page starts
		// with the shortened headings.
		if (nLineNo >= nMaxLin - (int)RT.ALen(aExcelLines))
		{
			PageHeader();
			PostPageHeader(true);
		}
		else
		{
			Midline(1);
		}
		for (nCounter = 1; nCounter <= RT.ALen(aExcelLines); nCounter++)
		{
			int nLine = (int)nCounter - 1;
			FcSay(nLineNo, nBegCol, aExcelLines[nLine, 0], __Usual._NIL, 1, false, false, 34);
			FcSay(nLineNo, 8, aExcelLines[nLine, 1], __Usual._NIL, 1, false, false, 34);
			// Count here is the sum of the four category columns, so members with no category are
			// left out, unlike the Count total above.
			FnSay(nLineNo, nCountCol, aExcelLines[nLine, 2] + aExcelLines[nLine, 3] + aExcelLines[nLine, 4] + aExcelLines[nLine, 5], "9,999,999", 2, false, false, 34);
			FnSay(nLineNo, nTermCol, aExcelLines[nLine, 2], "9,999,999", 2, false, false, 34);
			FnSay(nLineNo, nPastCol, aExcelLines[nLine, 3], "9,999,999", 2, false, false, 34);
			FnSay(nLineNo, nCurrentCol, aExcelLines[nLine, 4], "9,999,999", 2, false, false, 34);
			FnSay(nLineNo, nNewCol, aExcelLines[nLine, 5], "9,999,999", 2, false, false, 34);
			AddLine(1);
		}
		PageFooter("End of Report");
		if (lExcelPload)
		{
			// The CSV file is closed before the user is asked whether to open it, and it is then
			// opened through the shell's "Open" verb.
			Core.FClose(hFile);
			if (Report.YesNoBox(cFileName + " has been created.  Would you like to open it?", "Open Excel File"))
			{
				// Collects the unmanaged strings made for ShellExecute, which are released in
				// finally even if the call throws.
				List<IntPtr> pszList = new List<IntPtr>();
				try
				{
					VOWin32APILibrary.Functions.ShellExecute(null,
						new __Psz(XSharp.Internal.CompilerServices.String2Psz("Open", pszList)),
						new __Psz(XSharp.Internal.CompilerServices.String2Psz(cFileName, pszList)),
						default(__Psz), default(__Psz), SW_SHOWNORMAL);
				}
				finally
				{
					XSharp.Internal.CompilerServices.String2PszRelease(pszList);
				}
			}
		}
		return lSomethingPrinted;
	}
}
