/*
 * Builds an absentee report from three tables: a filtered voter master, a table of dated status
 * entries keyed by file number, and a file-keyed table supplying an address code. InitFiles and
 * InitValues run first, binding the tables, date range, four status codes and progress controls,
 * and zeroing the counters. PrinterExpose then uses parent-window check boxes to pick a layout.
 * AbsContact walks voters and reduces each voter's entries to one status letter. AbsReport walks
 * entries by date and gives each voter found in the master a date per status. Both gather rows,
 * sort them, print page by page and can echo rows to CSV, and PrinterExpose then adds the totals.
 */
using System;
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Rpt = ZipCodes.Functions;
using Win32 = VOWin32APILibrary.Functions;

/// <summary>
/// Print job whose fields are set in two steps before printing: InitFiles supplies the tables, and
/// InitValues supplies the range, codes and on-screen controls that PrinterExpose and the report
/// methods then read.
/// </summary>
public class AbsReportPrint : XPrintBase
{
	/// <summary>
	/// Show-window value passed to ShellExecute when the finished CSV file is opened.
	/// </summary>
	private const int SW_SHOWNORMAL = 1;

	/// <summary>
	/// Voter master. It is filtered by cFilter; AbsContact walks it in NAME order, and AbsReport
	/// seeks it by numeric file number in FILE order.
	/// </summary>
	private XUseFile oMaster;
	/// <summary>
	/// Status entries, each with a file number (_oano), code, entry date and mail date, searched
	/// either by a 7-wide file-number string in FILE order or by date in DATE order.
	/// </summary>
	private XUseFile oGopnKsh;
	/// <summary>
	/// Per-voter table whose _ocode field supplies the address code, looked up with the same 7-wide
	/// file-number string.
	/// </summary>
	private XUseFile oVopnKsh;
	/// <summary>
	/// Inclusive date range: only entries dated from dDate1 through dDate2 are counted.
	/// </summary>
	private __Date dDate1;
	private __Date dDate2;
	/// <summary>
	/// CSV output path; the file is created in PrinterExpose when the output box is ticked.
	/// </summary>
	private string cFileName = "";
	private XFixedText oFxRecords;
	private XFixedText oFxTotal;
	private XProgressBar oPrintBar;
	private XHelpText oFxHelp;
	/// <summary>
	/// The four status codes, each a 10-character slice of the code string given to InitValues.
	/// Entry codes are compared against them in this order, so the first equal one wins.
	/// </summary>
	private string cRequested = "";
	private string cMailed = "";
	private string cReturned = "";
	private string cEarlyVote = "";
	private string cFilter = "";
	/// <summary>
	/// Totals per status. They are zeroed only in InitValues, so it must run again before each new
	/// print or the totals carry over.
	/// </summary>
	private int nRequested;
	private int nMailed;
	private int nReturned;
	private int nEarlyVote;

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public AbsReportPrint(params __Usual[] args) : base(args)
	{
	}

	/// <summary>
	/// Returns the argument at a zero-based index, or NIL when the array is null or too short, so
	/// callers may pass fewer arguments than the calling convention names.
	/// </summary>
	private static __Usual Arg(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	// Create Absentee Report
	[ClipperCallingConvention(new string[] { "pHandle", "lExcel" })]
	public virtual __Usual AbsContact(params __Usual[] args)
	{
		// pHandle is the CSV handle opened by PrinterExpose; it is written only when lExcel is
		// true, and it is closed here on abort.
		IntPtr pHandle = (IntPtr)Arg(args, 0);
		bool lExcel = (bool)Arg(args, 1);
		int nRecs = 0, nTotal = 0, nCount;
		int nFile;
		string cStat, cAddr, cVoteCd, cTemStat, cPrecinct;
		__Date dDate, dRtn, dMail;
		bool lAbsent, lEveryOne;
		uint nPos, nLen;
		__Array aRecords;

		// FILE order on both side tables lets one seek reach a voter's entries and read them as a
		// contiguous run.
		oGopnKsh.SetOrder("FILE");
		oVopnKsh.SetOrder("FILE");
		// NAME order only sets the walk order; rows are re-sorted before printing.
		oMaster.SetOrder("NAME");
		oMaster.SetFilter(__Usual._NIL, cFilter);
		oMaster.GoTop();

		ReCalc(128);
		// With Everyone ticked, every voter passing the filter gets a row, even one with no
		// entries in range.
		lEveryOne = (bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "EveryoneCBX")), "Checked");

		if (lExcel)
		{
			// A title line and an optional as-of line come before the column header; the 12 header
			// names match the 12 values written for each row below.
			Core.FWrite(pHandle, ",Absentees\r\n");
			if (!RT.Empty(dDate2))
			{
				Core.FWrite(pHandle, ",As of " + RT.DToC(dDate2) + "\r\n");
			}
			Core.FWrite(pHandle, "Status,As of,We Mailed,Contact,File,Name,Address,Zip,County,Muntwp,Ward,Precinct\r\n");
		}

		((XFixedText)oFxHelp).Buffer = "Counting records";
		// This first full pass counts filtered voters only to size the progress bar.
		nCount = 0;
		while (!(bool)oMaster.EoF)
		{
			nCount++;
			oMaster.Skip(1);
		}
		oPrintBar.InitShow(nCount);
		((XFixedText)oFxHelp).Buffer = "Generating Report";

		// Load an array from the database
		aRecords = new __Array(new __Usual[0]);
		oMaster.GoTop();
		while (!(bool)oMaster.EoF)
		{
			// DoEvents keeps the window responsive so the abort flag can be set mid-loop; an abort
			// here closes the CSV and returns false without any page output.
			RT.DoEvents();
			if (lAbortPrint)
			{
				if (lExcel)
				{
					Core.FClose(pHandle);
				}
				return false;
			}
			nFile = (int)oMaster.FIELDGET(FormFieldSymbols._fano);
			cStat = Core.Space(0);
			// These start as empty dates, so the first matching entry's dates compare greater and
			// replace them.
			dDate = RT.CToD(Core.Space(10));
			dRtn = RT.CToD(Core.Space(10));
			dMail = RT.CToD(Core.Space(10));
			cAddr = Core.Space(0);
			lAbsent = false;

			// The address code is taken from the side table when a record exists for this file
			// number.
			if ((bool)oVopnKsh.Seek(RT.Str2(nFile, 7), false, false))
			{
				cAddr = Core.AllTrim((string)oVopnKsh.FIELDGET(FormFieldSymbols._ocode));
			}
			if ((bool)oGopnKsh.Seek(RT.Str2(nFile, 7), false, false))
			{
				// Reads this voter's run of entries until the file number changes or the table
				// ends.
				while (oGopnKsh.FIELDGET(FormFieldSymbols._oano) == nFile && !(bool)oGopnKsh.EoF)
				{
					// nRecs counts every entry read, whether it matches or not.
					oFxRecords.Buffer = RT.Str2(++nRecs, 7);
					cVoteCd = (string)oGopnKsh.FIELDGET(FormFieldSymbols._ocode);
					dDate = (__Date)oGopnKsh.FIELDGET(FormFieldSymbols._odate);
					// Each in-range entry whose code equals one of the four codes appends a letter
					// and bumps that status total, so a voter can collect several letters, e.g.
					// "QMR".
					if (dDate >= dDate1 && dDate <= dDate2)
					{
						if (RT.__StringEquals(cVoteCd, cRequested))
						{
							cStat += "Q";
							nRequested++;
						}
						else if (RT.__StringEquals(cVoteCd, cMailed))
						{
							cStat += "M";
							nMailed++;
						}
						else if (RT.__StringEquals(cVoteCd, cReturned))
						{
							cStat += "R";
							nReturned++;
						}
						else if (RT.__StringEquals(cVoteCd, cEarlyVote))
						{
							cStat += "V";
							nEarlyVote++;
						}
						// Once any letter is set, this and every later in-range entry for the
						// voter keeps dRtn and dMail at the latest entry and mail dates seen, and
						// marks the voter absent.
						if (!RT.Empty(cStat))
						{
							if (dRtn < (__Date)oGopnKsh.FIELDGET(FormFieldSymbols._odate))
							{
								dRtn = (__Date)oGopnKsh.FIELDGET(FormFieldSymbols._odate);
							}
							if (dMail < (__Date)oGopnKsh.FIELDGET(FormFieldSymbols._omail))
							{
								dMail = (__Date)oGopnKsh.FIELDGET(FormFieldSymbols._omail);
							}
							lAbsent = true;
						}
					}
					oGopnKsh.Skip(1);
				}
			}

			// A row is added for voters with at least one matching entry in range, with an address
			// code, or, with Everyone ticked, for every voter.
			if (lAbsent || (!RT.Empty(cStat + cAddr) || lEveryOne))
			{
				// MakeStatus reduces the collected letters to one; e.g. "QM" gives "M".
				cTemStat = (string)MakeStatus(cStat);
				// Row layout, zero-based: 0 status, 1 latest entry date, 2 latest mail date, 3
				// party, 4 file number, then, filled just below, 5 name, 6 address, 7 city, 8 zip,
				// 9 county, 10 muntwp, 11 ward, 12 precinct, 13 last name.
				RT.AAdd(aRecords, new __Array(new __Usual[] {
					cTemStat,
					Rpt.XDtoC(dRtn),
					Rpt.XDtoC(dMail),
					Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fparty)),
					nFile,
					"", "", "", "", "", "", "", "", "" }));
				// The new row is the last element; the one-based length minus one is its index for
				// the assignments below.
				nPos = RT.ALen(aRecords);
				// The width 25 passed here matches the 25 columns between the name offset (+40)
				// and the address offset (+65).
				aRecords[(int)nPos - 1, 5] = Rpt.XMakeName("",
					(string)oMaster.FIELDGET(FormFieldSymbols._ffirst),
					(string)oMaster.FIELDGET(FormFieldSymbols._fmiddle),
					(string)oMaster.FIELDGET(FormFieldSymbols._flast),
					(string)oMaster.FIELDGET(FormFieldSymbols._fsuff),
					25, 4);
				aRecords[(int)nPos - 1, 6] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._faddr1));
				aRecords[(int)nPos - 1, 7] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fcity));
				aRecords[(int)nPos - 1, 8] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fzip));
				aRecords[(int)nPos - 1, 9] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fcounty));
				aRecords[(int)nPos - 1, 10] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fmuntwp));
				aRecords[(int)nPos - 1, 11] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fward));
				aRecords[(int)nPos - 1, 12] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fpct));
				// Last name is stored separately as the first part of the sort key.
				aRecords[(int)nPos - 1, 13] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._flast));
				// nTotal counts rows, not entries.
				oFxTotal.Buffer = RT.Str2(++nTotal, 7);
			}
			oMaster.Skip(1);
		}

		((XFixedText)oFxHelp).Buffer = "Printing Report";
		// The first page header is printed only after loading, so an abort during loading prints
		// nothing.
		PageHeader();
		PostPageHeader();

		// Sort by Last Name
		RT.ASort(aRecords, __Usual._NIL, __Usual._NIL, new CodeBlock2(
			new Combiner<__Usual, __Usual, __Usual>((x, y) =>
				RT.__StringCompare(Core.Upper((string)(((__Array)x)[13] + ((__Array)x)[6])),
					Core.Upper((string)(((__Array)y)[13] + ((__Array)y)[6]))) < 0),
			" { |x,y| Upper(x[14] + x[7] ) < Upper( y[14] + y[7] ) }"));
		// Rows were sorted just above by upper-cased last name followed by address, so voters
		// sharing a last name fall in address order, not first-name order.
		nLen = RT.ALen(aRecords);
		for (uint i = 1; i <= nLen; i++)
		{
			RT.DoEvents();
			// An abort while printing closes the CSV, ends the page with an interrupted footer and
			// returns whether anything reached the page.
			if (lAbortPrint)
			{
				if (lExcel)
				{
					Core.FClose(pHandle);
				}
				PageFooter("** Interrupted **");
				return lSomethingPrinted;
			}
			// Starts a new page, with the headings repeated, when fewer than four lines remain.
			if (nLineNo > nMaxLin - 4)
			{
				PageHeader();
				PostPageHeader();
			}
			__Array aRow = (__Array)aRecords[(int)i - 1];
			// These column offsets must stay in step with the headings in PostPageHeader's contact
			// branch.
			FcSay(nLineNo, nBegCol, aRow[0], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 6, aRow[1], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 18, aRow[2], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 30, aRow[3], __Usual._NIL, 1, false, false, 32);
			FnSay(nLineNo, nBegCol + 38, aRow[4], "9999999", 2, false, false, 32);
			FcSay(nLineNo, nBegCol + 40, aRow[5], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 65, aRow[6], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 90, aRow[8], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 100, Rpt.SayCounty(aRow[9], "OH", 0), __Usual._NIL, 1, false, false, 32);
			// Joins muntwp, ward and precinct with single spaces, and empty parts leave no stray
			// space; e.g. "", "2", "A": " 2" trims to "2", then "2 A".
			cPrecinct = Core.AllTrim((string)(Core.Trim((string)aRow[10]) + " " + aRow[11]));
			cPrecinct = Core.LTrim((string)(cPrecinct + " " + aRow[12]));
			FcSay(nLineNo, nBegCol + 110, cPrecinct, __Usual._NIL, 1, false, false, 32);
			AddLine(1);
			if (lExcel)
			{
				// The CSV line repeats the printed values, except that the three precinct parts
				// stay separate fields and the name and address pass through CommaStr.
				Core.FWrite(pHandle, (string)(aRow[0] + "," + aRow[1] + "," + aRow[2] + "," + aRow[3] + ","));
				Core.FWrite(pHandle, Core.LTrim(RT.Str2((__Float)aRow[4], 7)) + ",");
				Core.FWrite(pHandle, Rpt.CommaStr((string)aRow[5]) + "," + Rpt.CommaStr((string)aRow[6]) + ",");
				Core.FWrite(pHandle, (string)(aRow[8] + ","));
				Core.FWrite(pHandle, (string)(Rpt.SayCounty(aRow[9], "OH", 0) + "," + aRow[10] + "," + aRow[11] + "," + aRow[12]));
				Core.FWrite(pHandle, "\r\n");
			}
		}
		// Returns true only after every row is printed; the caller prints the totals block.
		return true;
	}

	[ClipperCallingConvention(new string[] { "pHandle", "lExcel" })]
	public virtual __Usual AbsReport(params __Usual[] args)
	{
		// Same handle contract as AbsContact.
		IntPtr pHandle = (IntPtr)Arg(args, 0);
		bool lExcel = (bool)Arg(args, 1);
		int nCount, nRecs, nTotal;
		int nClient = 0;
		string cVoteCd;
		string cAddr;
		__Date dDate, dMail;
		uint nStat, nPos, nLen;
		__Array aRecords;

		// Here the master is used only for lookups by numeric file number, so it needs FILE order.
		oMaster.SetFilter(__Usual._NIL, cFilter);
		oMaster.SetOrder("FILE");
		ReCalc(175);

		if (lExcel)
		{
			Core.FWrite(pHandle, ",Absentees\r\n");
			if (!RT.Empty(dDate2))
			{
				Core.FWrite(pHandle, ",As of " + RT.DToC(dDate2) + "\r\n");
			}
			// Two header lines give 13 column titles, matching the 13 values written for each row.
			Core.FWrite(pHandle, "Ballot,BOE,,We,File\r\n");
			Core.FWrite(pHandle, "Requested,Mailed,Returned,Mailed,Number,Party,Name,Address,City,County,MunTwp,Ward,Precinct\r\n");
		}

		((XFixedText)oFxHelp).Buffer = "Counting records";
		// DATE order lets the walk seek to dDate1 and stop at the first entry after dDate2.
		oGopnKsh.SetOrder("DATE");
		oGopnKsh.Seek(RT.DToS(dDate1), true, false);
		nCount = 0;
		// Counting pass over in-range entries, used only for the progress bar.
		while ((__Date)oGopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && !(bool)oGopnKsh.EoF)
		{
			nCount++;
			oGopnKsh.Skip(1);
		}
		oPrintBar.InitShow(nCount);
		((XFixedText)oFxHelp).Buffer = "Generating Report";

		// Load an array from the database
		aRecords = new __Array(new __Usual[0]);
		nRecs = 0;
		nTotal = 0;
		// Seeks to dDate1 again because the counting pass left the table past the range.
		oGopnKsh.Seek(RT.DToS(dDate1), true, false);
		while ((__Date)oGopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && !(bool)oGopnKsh.EoF)
		{
			RT.DoEvents();
			if (lAbortPrint)
			{
				if (lExcel)
				{
					Core.FClose(pHandle);
				}
				return false;
			}
			oFxRecords.Buffer = RT.Str2(++nRecs, 7);
			cVoteCd = (string)oGopnKsh.FIELDGET(FormFieldSymbols._ocode);

			// Maps the code to a row column: 1 requested, 2 mailed, 3 returned, 4 early vote; any
			// other code gives 0 and the entry is skipped.
			if (RT.__StringEquals(cVoteCd, cRequested))
			{
				nStat = 1;
			}
			else if (RT.__StringEquals(cVoteCd, cMailed))
			{
				nStat = 2;
			}
			else if (RT.__StringEquals(cVoteCd, cReturned))
			{
				nStat = 3;
			}
			else if (RT.__StringEquals(cVoteCd, cEarlyVote))
			{
				nStat = 4;
			}
			else
			{
				nStat = 0;
			}

			if (nStat != 0)
			{
				nClient = (int)oGopnKsh.FIELDGET(FormFieldSymbols._oano);
				dDate = (__Date)oGopnKsh.FIELDGET(FormFieldSymbols._odate);
				dMail = (__Date)oGopnKsh.FIELDGET(FormFieldSymbols._omail);
				// Finds this voter's existing row by the file number in element 5; AScan returns a
				// one-based position, or 0 when none matches.
				nPos = RT.AScan(aRecords, new CodeBlock(
					new Projector<__Usual, __Usual>(x => ((__Array)x)[5] == nClient),
					" { |x| x[6] == nClient }"));
				if (nPos == 0)
				{
					// When the voter is not found in the master, nPos stays 0, so the entry gets
					// no row and adds to no total.
					if ((bool)oMaster.Seek(nClient, false, false))
					{
						if ((bool)oVopnKsh.Seek(RT.Str2(nClient, 7), false, false))
						{
							cAddr = Core.AllTrim((string)oVopnKsh.FIELDGET(FormFieldSymbols._ocode));
						}
						else
						{
							cAddr = Core.Space(0);
						}
						// Row layout, zero-based: 0-3 dates for requested, mailed, returned and
						// early vote, 4 latest mail date, 5 file number, 6 party, 7 name, 8
						// address, 9 city, 10 county, 11 muntwp, 12 ward, 13 precinct, 14 address
						// code.
						RT.AAdd(aRecords, new __Array(new __Usual[] {
							"", "", "", "",
							Rpt.XDtoC(dMail),
							nClient,
							"", "", "", "", "", "", "", "",
							cAddr }));
						nPos = RT.ALen(aRecords);
						aRecords[(int)nPos - 1, 6] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fparty));
						aRecords[(int)nPos - 1, 7] = Rpt.XMakeName("",
							(string)oMaster.FIELDGET(FormFieldSymbols._ffirst),
							(string)oMaster.FIELDGET(FormFieldSymbols._fmiddle),
							(string)oMaster.FIELDGET(FormFieldSymbols._flast),
							(string)oMaster.FIELDGET(FormFieldSymbols._fsuff),
							20, 4);
						aRecords[(int)nPos - 1, 8] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._faddr1));
						aRecords[(int)nPos - 1, 9] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fcity));
						aRecords[(int)nPos - 1, 10] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fcounty));
						aRecords[(int)nPos - 1, 11] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fmuntwp));
						aRecords[(int)nPos - 1, 12] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fward));
						aRecords[(int)nPos - 1, 13] = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fpct));
					}
				}
				if (nPos != 0)
				{
					// Entries arrive in ascending date order, so a later entry with the same code
					// overwrites the column and the row keeps the latest date for each status.
					aRecords[(int)nPos - 1, (int)nStat - 1] = RT.DToC(dDate);
					// The mail column keeps the latest mail date seen across the voter's counted
					// entries.
					if (dMail > RT.CToD((string)aRecords[(int)nPos - 1, 4]))
					{
						aRecords[(int)nPos - 1, 4] = Rpt.XDtoC(dMail);
					}
					// Here nTotal counts entries, not voters, and each status total rises once per
					// counted entry.
					oFxTotal.Buffer = RT.Str2(++nTotal, 7);
					if (RT.__StringEquals(cVoteCd, cRequested))
					{
						nRequested++;
					}
					else if (RT.__StringEquals(cVoteCd, cMailed))
					{
						nMailed++;
					}
					else if (RT.__StringEquals(cVoteCd, cReturned))
					{
						nReturned++;
					}
					else if (RT.__StringEquals(cVoteCd, cEarlyVote))
					{
						nEarlyVote++;
					}
				}
			}
			oGopnKsh.Skip(1);
		}

		((XFixedText)oFxHelp).Buffer = "Printing Report";
		PageHeader();
		PostPageHeader();

		// Sort by Last Name
		RT.ASort(aRecords, __Usual._NIL, __Usual._NIL, new CodeBlock2(
			new Combiner<__Usual, __Usual, __Usual>((x, y) => ((__Array)x)[7] < ((__Array)y)[7]),
			" { |x,y| x[8] < y[8] }"));
		// Rows were sorted just above by comparing the name strings in element 7 with a plain
		// less-than.
		nLen = RT.ALen(aRecords);
		for (uint i = 1; i <= nLen; i++)
		{
			RT.DoEvents();
			if (lAbortPrint)
			{
				if (lExcel)
				{
					Core.FClose(pHandle);
				}
				PageFooter("** Interrupted **");
				return lSomethingPrinted;
			}
			if (nLineNo > nMaxLin - 4)
			{
				PageHeader();
				PostPageHeader();
			}
			__Array aRow = (__Array)aRecords[(int)i - 1];
			// These column offsets must stay in step with PostPageHeader's non-contact headings.
			FcSay(nLineNo, nBegCol, aRow[0], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 12, aRow[1], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 24, aRow[2], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 36, aRow[4], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 48, aRow[6], __Usual._NIL, 1, false, false, 32);
			FnSay(nLineNo, nBegCol + 62, aRow[5], "9999999", 2, false, false, 32);
			FcSay(nLineNo, nBegCol + 65, aRow[7], __Usual._NIL, 1, false, false, 32);
			// Address and city share one column.
			FcSay(nLineNo, nBegCol + 90, aRow[8] + ", " + aRow[9], __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 130, Rpt.SayCounty(aRow[10], "OH", 0), __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, nBegCol + 145, aRow[11], __Usual._NIL, 1, false, false, 32);
			// Ward and precinct are joined, and LTrim drops the leading space when the ward is
			// empty.
			FcSay(nLineNo, nBegCol + 156, Core.LTrim((string)(aRow[12] + " " + aRow[13])), __Usual._NIL, 1, false, false, 32);
			AddLine(1);
			if (lExcel)
			{
				// Party, name, address and city pass through CommaStr before being written.
				Core.FWrite(pHandle, (string)(aRow[0] + "," + aRow[1] + "," + aRow[2] + "," + aRow[4] + ","));
				Core.FWrite(pHandle, Core.LTrim(RT.Str2((__Float)aRow[5], 7)) + ",");
				Core.FWrite(pHandle, Rpt.CommaStr((string)aRow[6]) + "," + Rpt.CommaStr((string)aRow[7]) + "," + Rpt.CommaStr((string)aRow[8]) + "," + Rpt.CommaStr((string)aRow[9]) + ",");
				Core.FWrite(pHandle, (string)(Rpt.SayCounty(aRow[10], "OH", 0) + "," + aRow[11] + "," + aRow[12] + "," + aRow[13]));
				Core.FWrite(pHandle, "\r\n");
			}
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { "oMaster", "oGopnKsh", "oVopnKsh" })]
	public virtual __Usual InitFiles(params __Usual[] args)
	{
		// Binds the three tables and sets each to FILE order; the report methods later change
		// orders without restoring them.
		oMaster = (XUseFile)__Usual.ToObject(Arg(args, 0));
		oGopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 1));
		oVopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 2));
		oMaster.SetOrder("FILE");
		oGopnKsh.SetOrder("FILE");
		oVopnKsh.SetOrder("FILE");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "dDate1", "dDate2", "cCodeStr", "cFilter", "cFileName", "oFxRecords", "oFxTotal", "oPrintBar", "oFxHelp" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		// cCodeStr holds four 10-character codes back to back: characters 1-10 requested, 11-20
		// mailed, 21-30 returned, 31-40 early vote.
		string cCodeStr = (string)Arg(args, 2);
		dDate1 = (__Date)Arg(args, 0);
		dDate2 = (__Date)Arg(args, 1);
		cFilter = (string)Arg(args, 3);
		cFileName = (string)Arg(args, 4);
		oFxRecords = (XFixedText)__Usual.ToObject(Arg(args, 5));
		oFxTotal = (XFixedText)__Usual.ToObject(Arg(args, 6));
		oPrintBar = (XProgressBar)__Usual.ToObject(Arg(args, 7));
		oFxHelp = (XHelpText)__Usual.ToObject(Arg(args, 8));
		cRequested = Core.SubStr3(cCodeStr, 1, 10);
		cMailed = Core.SubStr3(cCodeStr, 11, 10);
		cReturned = Core.SubStr3(cCodeStr, 21, 10);
		cEarlyVote = Core.SubStr3(cCodeStr, 31, 10);
		nRequested = 0;
		nMailed = 0;
		nReturned = 0;
		nEarlyVote = 0;
		cTitle = "Absentee Report";
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cTemStat" })]
	public virtual __Usual MakeStatus(params __Usual[] args)
	{
		// Reduces a letter string to one status by precedence: any R or V gives X, else M, else Q,
		// else one space; e.g. "QMV" gives "X", and "" gives " ".
		string cTemStat = (string)Arg(args, 0);
		string cStat = "";
		if (Core.Instr("R", cTemStat) || Core.Instr("V", cTemStat))
		{
			cStat = "X";
		}
		else if (Core.Instr("M", cTemStat))
		{
			cStat = "M";
		}
		else if (Core.Instr("Q", cTemStat))
		{
			cStat = "Q";
		}
		else
		{
			cStat = Core.Space(1);
		}
		return cStat;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PostPageHeader(params __Usual[] args)
	{
		string cTemVar = "";

		// The date line appears when either bound is set.
		if (!RT.Empty(dDate1) || !RT.Empty(dDate2))
		{
			FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 14, Rpt.XDateSpell(dDate1, true, false) + " to " + Rpt.XDateSpell(dDate2, true, false), __Usual._NIL, 1, false, false, 32);
			AddLine(1);
		}
		Midline(1);
		// Contact layout: a legend line, then a two-line header whose "We" sits above "Mailed" at
		// the same offset.
		if (RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "ContactRptCBX")), "Checked") == true)
		{
			cTemVar = "Status:  Q - Ballot Requested    M - BOE Mailed    X - Ballot Returned / Early Voted";
			FcSay(nLineNo, 64, cTemVar, __Usual._NIL, 3, true, false, 32);
			AddLine(1);
			Midline(1);
			FcSay(nLineNo, nBegCol + 18, "We", __Usual._NIL, 1, true, false, 32);
			AddLine(1);
			FcSay(nLineNo, nBegCol, "Stat", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 6, "As of", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 18, "Mailed", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 30, "Party", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 38, "File", __Usual._NIL, 2, true, false, 32);
			FcSay(nLineNo, nBegCol + 40, "Name", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 65, "Address", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 90, "Zip", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 100, "County", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 110, "Precinct", __Usual._NIL, 1, true, false, 32);
		}
		else
		{
			// Two-line header: "Ballot", "BOE" and "We" sit above "Requested", "Mailed" and
			// "Mailed" at matching offsets.
			FcSay(nLineNo, nBegCol, "Ballot", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 12, "BOE", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 36, "We", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 62, "File", __Usual._NIL, 2, true, false, 32);
			AddLine(1);
			FcSay(nLineNo, nBegCol, "Requested", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 12, "Mailed", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 24, "Returned", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 36, "Mailed", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 48, "Party", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 62, "Number", __Usual._NIL, 2, true, false, 32);
			FcSay(nLineNo, nBegCol + 65, "Name", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 90, "Address", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 130, "County", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 145, "Municipality", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 156, "Precinct", __Usual._NIL, 1, true, false, 32);
		}
		// Every PageHeader call is followed by this method, so each page repeats these headings,
		// closed off by a rule.
		AddLine(1);
		Midline(1);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PrinterExpose(params __Usual[] args)
	{
		// pHandle stays zero when CSV output is off; the report methods touch it only when lExcel
		// is true.
		IntPtr pHandle = IntPtr.Zero;
		bool lExcel, lOpen;

		// The OutputCBX box adds CSV output alongside the printed report.
		lExcel = (bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "OutputCBX")), "Checked");
		if (lExcel)
		{
			pHandle = Core.FCreate(cFileName, 0);
		}

		// ContactRptCBX picks the layout; PostPageHeader reads the same box, so the headings and
		// rows agree.
		if (RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "ContactRptCBX")), "Checked") == true)
		{
			AbsContact(pHandle, lExcel);
		}
		else
		{
			AbsReport(pHandle, lExcel);
		}
		// The abort flag, not the report method's result, decides whether totals follow; on abort
		// the report method has already closed the CSV.
		if (!lAbortPrint)
		{
			// Starts a new page when fewer than eight lines remain for the totals block; otherwise
			// a rule separates the totals from the rows.
			if (nLineNo > nMaxLin - 8)
			{
				PageHeader();
				PostPageHeader();
			}
			else
			{
				Midline(1);
			}
			FcSay(nLineNo, nBegCol, "Requested: ", __Usual._NIL, 1, true, false, 32);
			FnSay(nLineNo, nBegCol + 24, nRequested, "999,999", 2, false, false, 32);
			AddLine(1);
			FcSay(nLineNo, nBegCol, "BOE Mailed: ", __Usual._NIL, 1, true, false, 32);
			FnSay(nLineNo, nBegCol + 24, nMailed, "999,999", 2, false, false, 32);
			AddLine(1);
			FcSay(nLineNo, nBegCol, "Returned: ", __Usual._NIL, 1, true, false, 32);
			FnSay(nLineNo, nBegCol + 24, nReturned, "999,999", 2, false, false, 32);
			// The early-vote line appears only when any were counted, and the CSV does the same.
			if (nEarlyVote > 0)
			{
				AddLine(1);
				FcSay(nLineNo, nBegCol, "Early Votes: ", __Usual._NIL, 1, true, false, 32);
				FnSay(nLineNo, nBegCol + 24, nEarlyVote, "999,999", 2, false, false, 32);
			}
			PageFooter("End of Report");
			if (lExcel)
			{
				Core.FWrite(pHandle, "\r\n" + Core.LTrim(RT.Str2(nRequested, 7)) + ",Requested\r\n");
				Core.FWrite(pHandle, Core.LTrim(RT.Str2(nMailed, 7)) + ",Mailed\r\n");
				Core.FWrite(pHandle, Core.LTrim(RT.Str2(nReturned, 7)) + ",Returned\r\n");
				if (nEarlyVote > 0)
				{
					Core.FWrite(pHandle, Core.LTrim(RT.Str2(nEarlyVote, 7)) + ",Early Votes\r\n");
				}
				// The file is closed before the user is asked to open it, so the opened file is
				// complete.
				Core.FClose(pHandle);
				lOpen = Rpt.YesNoBox(cFileName + " has been created.  Would you like to open it?", "Open Excel File");
				if (lOpen)
				{
					// Both strings are freed in finally, whether or not ShellExecute throws.
					__Psz pszOpen = new __Psz("Open");
					__Psz pszFile = new __Psz(cFileName);
					try
					{
						Win32.ShellExecute(null, pszOpen, pszFile, default(__Psz), default(__Psz), SW_SHOWNORMAL);
					}
					finally
					{
						pszOpen.Free();
						pszFile.Free();
					}
				}
			}
		}

		// Returns the base flag that records whether anything was printed.
		return lSomethingPrinted;
	}
}
