/*
 * Builds a printed report, and optionally a CSV export, of dated amount records in a date range,
 * grouped by candidate office. InitFiles and InitValues must run first. They store the four tables
 * and the filters read from the parent window's controls, which PrinterExpose then uses.
 * PrinterExpose scans the date-ordered record table once and filters each record. It adds each
 * kept record to per-office totals and, in detail mode, to per-client totals. It then sorts both
 * sets, prints office rows with client rows beneath, a totals line and a footer, and writes the
 * export. PageHeader prints the filters and column headings on each page, using column positions
 * that PrinterExpose sets before its first call.
 */
using System;
using VO;
using XSharp;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public class DisbOfficePrint : XPrintBase
{
	/// <summary>
	/// Scanned by date in PrinterExpose; oMaster and oMassup are looked up by client number, and
	/// oComKsh supplies code descriptions for the header.
	/// </summary>
	private XUseFile oEopnKsh;
	private XUseFile oMaster;
	private XUseFile oMassup;
	private XUseFile oComKsh;
	/// <summary>
	/// Inclusive date range; records dated after dDate2 end the scan.
	/// </summary>
	private __Date dDate1;
	private __Date dDate2;
	private string cFileName = "";
	private string cOffice = "";
	private string cParty = "";
	private XFixedText oFxRecords;
	private XFixedText oFxTotal;
	private XProgressBar oPrintBar;
	private XFixedText oFxHelp;
	/// <summary>
	/// Adds per-client rows under each office and makes the export hold client rows instead of
	/// office rows.
	/// </summary>
	private bool lDetail;
	/// <summary>
	/// Padded to 10 characters in InitValues; when both codes are blank, no expense-code filter is
	/// applied.
	/// </summary>
	private string cCode1 = "";
	private string cCode2 = "";
	private string cAffiliation = "";
	/// <summary>
	/// Adds Republican/Democrat/Other columns and switches to the wider layout.
	/// </summary>
	private bool lParty;
	private int nFontNo;
	/// <summary>
	/// Column positions are assigned in PrinterExpose before PageHeader reads them; nRCol, nDCol
	/// and nOCol stay 0 when there are no party columns.
	/// </summary>
	private int nOfficeCol;
	private int nCandCol;
	private int nPartyCol;
	private int nStateCol;
	private int nDistCol;
	private int nCountCol;
	private int nAmountCol;
	private int nRCol;
	private int nDCol;
	private int nOCol;

	public DisbOfficePrint(params __Usual[] args) : base(args)
	{
	}

	/// <summary>
	/// Returns the 0-based argument at nPos, or NIL when args is null or too short, so callers can
	/// pass fewer values.
	/// </summary>
	private static __Usual ParamAt(__Usual[] args, int nPos)
	{
		return args != null && args.Length > nPos ? args[nPos] : __Usual._NIL;
	}

	/// <summary>
	/// Reads an instance variable of a named control on the parent window, both looked up by name
	/// at run time.
	/// </summary>
	private __Usual ParentIVar(string cControl, string cIVar)
	{
		return RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, cControl)), cIVar);
	}

	/// <summary>
	/// Arguments are the record table, master, candidate-info and code tables, in that order; FILE
	/// order lets Seek find clients by number, and CODE order serves the description lookups.
	/// </summary>
	public virtual __Usual InitFiles(params __Usual[] args)
	{
		oEopnKsh = (XUseFile)__Usual.ToObject(ParamAt(args, 0));
		oMaster = (XUseFile)__Usual.ToObject(ParamAt(args, 1));
		oMassup = (XUseFile)__Usual.ToObject(ParamAt(args, 2));
		oComKsh = (XUseFile)__Usual.ToObject(ParamAt(args, 3));
		oEopnKsh.SetOrder("FILE");
		oMaster.SetOrder("FILE");
		oMassup.SetOrder("FILE");
		oComKsh.SetOrder("CODE");
		return __Usual._NIL;
	}

	/// <summary>
	/// Pads the office, codes and affiliation to fixed widths so they can be compared directly with
	/// fixed-width substrings and fields in PrinterExpose; for example, the office is padded to 3
	/// characters to match a 3-character slice of the candidate info.
	/// </summary>
	public virtual __Usual InitValues(params __Usual[] args)
	{
		dDate1 = (__Date)ParamAt(args, 0);
		dDate2 = (__Date)ParamAt(args, 1);
		lDetail = (bool)ParentIVar("DetailCBX", "Checked");
		cFileName = (string)ParamAt(args, 2);
		oFxRecords = (XFixedText)__Usual.ToObject(ParamAt(args, 3));
		oFxTotal = (XFixedText)__Usual.ToObject(ParamAt(args, 4));
		oPrintBar = (XProgressBar)__Usual.ToObject(ParamAt(args, 5));
		oFxHelp = (XFixedText)__Usual.ToObject(ParamAt(args, 6));
		cOffice = RT.PadR(ParentIVar("OfficeSLE", "Value"), 3, " ");
		cCode1 = RT.PadR(ParentIVar("ExpCode1SLE", "Buffer"), 10, " ");
		cCode2 = RT.PadR(ParentIVar("ExpCode2SLE", "Buffer"), 10, " ");
		cAffiliation = RT.PadR(ParentIVar("PartySLE", "Buffer"), 2, " ");
		lParty = (bool)ParentIVar("PartyCBX", "Checked");
		return __Usual._NIL;
	}

	/// <summary>
	/// Each filter line is printed only when its control is non-empty; the headings depend on
	/// lDetail, lParty and the column fields, so this must not run before PrinterExpose has set the
	/// layout.
	/// </summary>
	public override __Usual PageHeader(params __Usual[] args)
	{
		string cOffice = "";
		cOffice = (string)ParentIVar("OfficeSLE", "Buffer");
		base.PageHeader();
		FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 34);
		FcSay(nLineNo, 20, ZipCodes.Functions.XDateSpell(dDate1, false, false) + " to " + ZipCodes.Functions.XDateSpell(dDate2, false, false), __Usual._NIL, 1, false, false, 34);
		AddLine(1);
		if (!RT.Empty(cOffice))
		{
			FcSay(nLineNo, nBegCol, "Office:", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 22, cOffice, __Usual._NIL, 1, false, false, 34);
			AddLine(1);
		}
		if (!RT.Empty(ParentIVar("ExpCode1SLE", "Buffer")) || !RT.Empty(ParentIVar("ExpCode2SLE", "Buffer")))
		{
			// Uses the plural label only when both code boxes are filled; each filled code then
			// gets its own description line.
			if (!RT.Empty(ParentIVar("ExpCode1SLE", "Buffer")) && !RT.Empty(ParentIVar("ExpCode2SLE", "Buffer")))
			{
				FcSay(nLineNo, nBegCol, "Expense Codes:", __Usual._NIL, 1, true, false, 34);
			}
			else
			{
				FcSay(nLineNo, nBegCol, "Expense Code:", __Usual._NIL, 1, true, false, 34);
			}
			if (!RT.Empty(ParentIVar("ExpCode1SLE", "Buffer")))
			{
				FcSay(nLineNo, 22, ZipCodes.Functions.XSayDesc("E", (string)ParentIVar("ExpCode1SLE", "Buffer"), oComKsh), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
			if (!RT.Empty(ParentIVar("ExpCode2SLE", "Buffer")))
			{
				FcSay(nLineNo, 22, ZipCodes.Functions.XSayDesc("E", (string)ParentIVar("ExpCode2SLE", "Buffer"), oComKsh), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
		}
		if (!RT.Empty(ParentIVar("PartySLE", "Buffer")))
		{
			FcSay(nLineNo, nBegCol, "Political Affiliation:", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 22, ZipCodes.Functions.XSayDesc("Y", (string)ParentIVar("PartySLE", "Buffer"), oComKsh), __Usual._NIL, 1, false, false, 34);
			AddLine(1);
		}
		Midline(0.5);
		FcSay(nLineNo, nBegCol, "Office", __Usual._NIL, 1, true, false, 32);
		if (lDetail)
		{
			FcSay(nLineNo, nCandCol, "Candidate", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nPartyCol, "Party", __Usual._NIL, 2, true, false, 32);
			FcSay(nLineNo, nStateCol, "St", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nDistCol, "Dist", __Usual._NIL, 1, true, false, 32);
		}
		FcSay(nLineNo, nCountCol, "Count", __Usual._NIL, 2, true, false, 32);
		FcSay(nLineNo, nAmountCol, "Amount", __Usual._NIL, 2, true, false, 32);
		if (lParty)
		{
			FcSay(nLineNo, nRCol, "Republican", __Usual._NIL, 1, true, false, 42);
			FcSay(nLineNo, nDCol, "Democrat", __Usual._NIL, 1, true, false, 42);
			FcSay(nLineNo, nOCol, "Other", __Usual._NIL, 1, true, false, 42);
		}
		AddLine(1);
		Midline(1);
		return __Usual._NIL;
	}

	/// <summary>
	/// Runs in two passes, first accumulating totals from the records and then printing them, and
	/// returns the base class's lSomethingPrinted flag.
	/// </summary>
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		__Array anCntl;
		__Array anPrty;
		__Array anExport;
		int nRead;
		int nKeys;
		int nStartRec;
		int nNo;
		int nII;
		int i;
		int nPrtyLen;
		int nLen;
		int nCol;
		int nNoParty;
		bool lProc;
		bool lFound;
		uint nClient = 0;
		string cCandInfo = "";
		string cState = "";
		string cCandOfc = "";
		string cDist = "";
		string cName = "";
		string cParty = "";
		__Float rSum = default(__Float);
		__Float rTotal;

		oFxHelp.Buffer = "Counting";
		nRead = 0;
		i = 0;
		anPrty = new __Array();
		anCntl = new __Array();
		// The party layout uses wider positions so the three party count/amount pairs fit.
		if (lParty)
		{
			ReCalc(128);
			nFontNo = 32;
			nOfficeCol = nBegCol;
			nCandCol = 34;
			nPartyCol = 57;
			nStateCol = 60;
			nDistCol = 63;
			nCountCol = 72;
			nAmountCol = 83;
			nRCol = 90;
			nDCol = 104;
			nOCol = 118;
		}
		else
		{
			ReCalc(96);
			nFontNo = 34;
			nCandCol = 34;
			nPartyCol = 57;
			nStateCol = 60;
			nDistCol = 63;
			nCountCol = 84;
			nAmountCol = nEndCol;
			nRCol = 0;
			nDCol = 0;
			nOCol = 0;
		}
		// The two seeks give the range's first and last key positions for the progress bar; for
		// example, positions 10 and 25 give 25 + 1 - 10 = 16 keys.
		oEopnKsh.SetOrder("DATE");
		oEopnKsh.Seek(RT.DToS(dDate1), true, false);
		nStartRec = (int)oEopnKsh.RecNo;
		nRead = (int)oEopnKsh.OrderKeyNo();
		oEopnKsh.Seek(RT.DToS(dDate2), true, true);
		nKeys = (int)(oEopnKsh.OrderKeyNo() + 1 - nRead);
		// The second seek moved the record pointer, so return to the first record on or after
		// dDate1.
		oEopnKsh.GoTo(nStartRec);
		oPrintBar.InitShow(nKeys);
		while ((__Date)oEopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
		{
			RT.DoEvents();  // process pending messages
			if (lAbortPrint)
			{
				break;
			}
			// Keeps only records of the current branch that have an occi value or an IK type.
			if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO)
				&& (!RT.Empty(oEopnKsh.FIELDGET(FormFieldSymbols._occi)) || __Usual.__InexactEquals(oEopnKsh.FIELDGET(FormFieldSymbols._otype), "IK")))
			{
				nClient = (uint)oEopnKsh.FIELDGET(FormFieldSymbols._oano);
				lProc = true;
				// A record is dropped only if its code matches neither filter code.
				if (!RT.Empty(cCode1 + cCode2))
				{
					if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormFieldSymbols._ocode), cCode1) && __Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormFieldSymbols._ocode), cCode2))
					{
						lProc = false;
					}
				}
				if (lProc)
				{
					// A client missing from the candidate table gets blank info, so its state,
					// office and name come out blank and the name falls back to the master lookup.
					lFound = (bool)oMassup.Seek(nClient, false, false);
					if (lFound)
					{
						cCandInfo = (string)oMassup.FIELDGET(FormFieldSymbols._fcandinfo);
					}
					else
					{
						cCandInfo = Core.Space(20);
					}
					// Fixed 1-based slices of the candidate info: state at 13 (2 characters),
					// office at 15 (3), district at 18 (3), name from 26.
					cState = Core.SubStr3(cCandInfo, 13, 2);
					cCandOfc = Core.SubStr3(cCandInfo, 15, 3);
					cDist = Core.AllTrim(Core.SubStr3(cCandInfo, 18, 3));
					cName = ZipCodes.Functions.XFEC2StrName(Core.SubStr2(cCandInfo, 26), 0, 4);
					// With an office filter, a client without candidate info is excluded even
					// though its blank office could not match anyway.
					if (!RT.Empty(cOffice))
					{
						lProc = lFound;
						if (lProc && cCandOfc != cOffice)
						{
							lProc = false;
						}
					}
					if ((bool)oMaster.Seek(nClient, false, false))
					{
						if (RT.Empty(cName))
						{
							cName = Core.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._flookup));
						}
						cParty = (string)oMaster.FIELDGET(FormFieldSymbols._fparty);
					}
					else
					{
						cParty = Core.Space(2);
					}
					// A non-blank affiliation must equal the master's party; clients missing from
					// the master have a party of two spaces, so the filter drops them.
					if (!RT.Empty(cAffiliation) && cAffiliation != cParty)
					{
						lProc = false;
					}
				}
				if (lProc)
				{
					// anCntl holds one entry per office: slot 0 code, 1 description, 7/8 count and
					// amount, 9/10 Republican, 11/12 Democrat, 13/14 Other; slots 2 to 6 stay
					// blank.
					nNo = (int)RT.AScan(anCntl, new CodeBlock(new Projector<__Usual, __Usual>(x => ((__Array)x)[0] == cCandOfc), " { |x|, x[1] == cCandOfc }"));
					if (nNo == 0)
					{
						RT.AAdd(anCntl, new __Array(new __Usual[] { cCandOfc, ZipCodes.Functions.XSayOffice(cCandOfc, cState), 0, "", "", "", "", 0, 0, 0, 0, 0, 0, 0, 0 }));
						nNo = (int)RT.ALen(anCntl);
					}
					anCntl[nNo - 1, 7] = anCntl[nNo - 1, 7] + 1;
					anCntl[nNo - 1, 8] = anCntl[nNo - 1, 8] + oEopnKsh.FIELDGET(FormFieldSymbols._oamt);
					// R and D get their own pair of slots; any other party value, blank included,
					// is counted as Other.
					if (RT.__StringEquals(cParty, "R"))
					{
						anCntl[nNo - 1, 9] = anCntl[nNo - 1, 9] + 1;
						anCntl[nNo - 1, 10] = anCntl[nNo - 1, 10] + oEopnKsh.FIELDGET(FormFieldSymbols._oamt);
					}
					else if (RT.__StringEquals(cParty, "D"))
					{
						anCntl[nNo - 1, 11] = anCntl[nNo - 1, 11] + 1;
						anCntl[nNo - 1, 12] = anCntl[nNo - 1, 12] + oEopnKsh.FIELDGET(FormFieldSymbols._oamt);
					}
					else
					{
						anCntl[nNo - 1, 13] = anCntl[nNo - 1, 13] + 1;
						anCntl[nNo - 1, 14] = anCntl[nNo - 1, 14] + oEopnKsh.FIELDGET(FormFieldSymbols._oamt);
					}
					if (lDetail)
					{
						// anPrty holds one entry per client: office code, office description,
						// client number, name, party, state, district, count and amount.
						nII = (int)RT.AScan(anPrty, new CodeBlock(new Projector<__Usual, __Usual>(x => ((__Array)x)[2] == nClient), " { |x|, x[3] == NClient }"));
						if (nII == 0)
						{
							RT.AAdd(anPrty, new __Array(new __Usual[] { cCandOfc, ZipCodes.Functions.XSayOffice(cCandOfc, cState), nClient, cName, cParty, cState, cDist, 0, 0 }));
							nII = (int)RT.ALen(anPrty);
						}
						anPrty[nII - 1, 7] = anPrty[nII - 1, 7] + 1;
						anPrty[nII - 1, 8] = anPrty[nII - 1, 8] + oEopnKsh.FIELDGET(FormFieldSymbols._oamt);
					}
					// The running sum is only shown on screen; printed totals are recomputed from
					// anCntl.
					rSum = rSum + (__Float)oEopnKsh.FIELDGET(FormFieldSymbols._oamt);
					oFxTotal.Buffer = RT.Str3(rSum, 12, 2);
				}
			}
			oEopnKsh.Skip(1);
			oFxRecords.Buffer = RT.Str2((__Float)(++nRead), 7);
			oPrintBar.Advance(1);
		}
		oFxHelp.Buffer = "Generating Report";
		// Show data
		RT.ASort(anCntl, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((x, y) => RT.__StringCompare(Core.Upper((string)((__Array)x)[1]), Core.Upper((string)((__Array)y)[1])) < 0), " { |x,y|, Upper( x[2] ) < Upper( y[2] ) }"));
		// Sorting by office code first keeps each office's clients contiguous, which the detail
		// loop below relies on.
		RT.ASort(anPrty, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((x, y) => RT.__StringCompare(Core.Upper((string)(((__Array)x)[0] + ((__Array)x)[3])), Core.Upper((string)(((__Array)y)[0] + ((__Array)y)[3]))) < 0), " { |x,y|, Upper( x[1] + x[4] ) < Upper( y[1] + y[4] ) }"));
		nPrtyLen = (int)RT.ALen(anPrty);
		PageHeader();
		for (i = 1; i <= (int)RT.ALen(anCntl); i++)
		{
			// Starts a new page when fewer than five lines remain; otherwise, once nPageCnt
			// (incremented after each office block) is above zero, a rule separates blocks.
			if (nLineNo >= nMaxLin - 4)
			{
				PageHeader();
			}
			else if (nPageCnt > 0)
			{
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
				AddLine(1);
			}
			FcSay(nLineNo, nBegCol, anCntl[i - 1, 0], __Usual._NIL, 1, lDetail, false, nFontNo);
			FcSay(nLineNo, nBegCol + 5, anCntl[i - 1, 1], __Usual._NIL, 1, lDetail, false, nFontNo);
			FnSay(nLineNo, nCountCol, anCntl[i - 1, 7], "9,999", 2, lDetail, false, nFontNo);
			FnSay(nLineNo, nAmountCol, anCntl[i - 1, 8], "9,999,999.99", 2, lDetail, false, nFontNo);
			if (lParty)
			{
				FnSay(nLineNo, nRCol, anCntl[i - 1, 9], "9,999", 2, lDetail, false, 42);
				FnSay(nLineNo, nRCol + 10, anCntl[i - 1, 10], "999,999.99", 2, lDetail, false, nFontNo);
				FnSay(nLineNo, nDCol, anCntl[i - 1, 11], "9,999", 2, lDetail, false, 42);
				FnSay(nLineNo, nDCol + 10, anCntl[i - 1, 12], "999,999.99", 2, lDetail, false, nFontNo);
				FnSay(nLineNo, nOCol, anCntl[i - 1, 13], "9,999", 2, lDetail, false, 42);
				FnSay(nLineNo, nEndCol, anCntl[i - 1, 14], "999,999.99", 2, lDetail, false, nFontNo);
			}
			if (lDetail)
			{
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
				AddLine(1);
				// Padded to 3 so the exact comparison matches the office code stored in anPrty.
				cCandOfc = RT.PadR(anCntl[i - 1, 0], 3, " ");
				nNo = (int)RT.AScan(anPrty, new CodeBlock(new Projector<__Usual, __Usual>(x => ((__Array)x)[0] == cCandOfc), " { |x| x[1] == cCandOfc }"));
				if (nNo != 0)
				{
					// Starts at the first client of this office and walks forward while the office
					// code still matches, stopping at the end of the array.
					while (nNo <= nPrtyLen && __Usual.__InexactEquals(anPrty[nNo - 1, 0], cCandOfc))
					{
						// A page break inside an office repeats the office name marked as
						// continued before its remaining clients.
						if (nLineNo >= nMaxLin - 3)
						{
							PageHeader();
							FcSay(nLineNo, nBegCol, Core.AllTrim((string)anPrty[nNo - 1, 1]) + " (continued)", __Usual._NIL, 1, false, true, nFontNo);
							AddLine(1);
						}
						FcSay(nLineNo, nBegCol, anPrty[nNo - 1, 1], __Usual._NIL, 1, false, false, nFontNo);
						FnSay(nLineNo, nCandCol - 2, anPrty[nNo - 1, 2], "9999999", 2, false, false, nFontNo);
						FcSay(nLineNo, nCandCol, anPrty[nNo - 1, 3], __Usual._NIL, 1, false, false, nFontNo);
						FcSay(nLineNo, nPartyCol, anPrty[nNo - 1, 4], __Usual._NIL, 1, false, false, nFontNo);
						FcSay(nLineNo, nStateCol, anPrty[nNo - 1, 5], __Usual._NIL, 1, false, false, nFontNo);
						FcSay(nLineNo, nDistCol, anPrty[nNo - 1, 6], __Usual._NIL, 1, false, false, nFontNo);
						FnSay(nLineNo, nCountCol, anPrty[nNo - 1, 7], "9,999", 2, false, false, nFontNo);
						FnSay(nLineNo, nAmountCol, anPrty[nNo - 1, 8], "9,999,999.99", 2, false, false, nFontNo);
						if (lParty)
						{
							// In party mode each client's count and amount go under the column
							// pair of its own party.
							if (__Usual.__InexactEquals(anPrty[nNo - 1, 4], "R"))
							{
								nNoParty = nRCol;
							}
							else if (__Usual.__InexactEquals(anPrty[nNo - 1, 4], "D"))
							{
								nNoParty = nDCol;
							}
							else
							{
								nNoParty = nOCol;
							}
							FnSay(nLineNo, nNoParty, anPrty[nNo - 1, 7], "9,999", 2, false, true, nFontNo);
							FnSay(nLineNo, nNoParty + 10, anPrty[nNo - 1, 8], "9,999,999.99", 2, false, true, nFontNo);
						}
						AddLine(1);
						nNo++;
					}
				}
			}
			nPageCnt++;
		}
		// Totals
		if (nLineNo >= nMaxLin - 4)
		{
			PageHeader();
		}
		else
		{
			AddLine(1);
			Midline(1);
		}
		// nCol is a 1-based slot number: 8 and 9 are overall count and amount, and 10 to 15 are
		// the party count/amount pairs, summed over all offices.
		FcSay(nLineNo, 39, "Totals", __Usual._NIL, 1, true, false, nFontNo);
		nLen = (int)RT.ALen(anCntl);
		for (nCol = 8; nCol <= 15; nCol++)
		{
			rTotal = 0;
			for (i = 1; i <= nLen; i++)
			{
				rTotal = rTotal + (__Float)anCntl[i - 1, nCol - 1];
			}
			if (nCol == 8)
			{
				FnSay(nLineNo, nCountCol, rTotal, "999,999,999", 2, true, false, nFontNo);
			}
			else if (nCol == 9)
			{
				FnSay(nLineNo, nAmountCol, rTotal, "$999,999,999.99", 2, true, false, nFontNo);
			}
			if (lParty && nCol != 8 && nCol != 9)
			{
				if (nCol == 10)
				{
					FnSay(nLineNo, nRCol, rTotal, "999,999,999", 2, true, false, nFontNo);
				}
				else if (nCol == 11)
				{
					FnSay(nLineNo, nRCol + 10, rTotal, "$999,999,999.99", 2, true, false, nFontNo);
				}
				else if (nCol == 12)
				{
					FnSay(nLineNo, nDCol, rTotal, "999,999,999", 2, true, false, nFontNo);
				}
				else if (nCol == 13)
				{
					FnSay(nLineNo, nDCol + 10, rTotal, "$999,999,999.99", 2, true, false, nFontNo);
				}
				else if (nCol == 14)
				{
					FnSay(nLineNo, nOCol, rTotal, "999,999,999", 2, true, false, nFontNo);
				}
				else if (nCol == 15)
				{
					FnSay(nLineNo, nOCol + 10, rTotal, "$999,999,999.99", 2, true, false, nFontNo);
				}
			}
		}
		AddLine(1);
		// The closing rule is drawn only if at least three lines remain before the page limit.
		if (nLineNo < nMaxLin - 3)
		{
			Midline(1);
		}
		PageFooter("End of Report");
		// An empty file name skips the export.
		if (!RT.Empty(cFileName))
		{
			if (lDetail)
			{
				anExport = new __Array(new __Usual[] { new __Array(new __Usual[] { "Code", "Office", "File #", "Candidate", "Party", "State", "District", "Count", "Total" }) });
			}
			else
			{
				// Summary export uses two header rows aligned with the 15 office slots, so party
				// labels sit above their count and total columns.
				anExport = new __Array(new __Usual[] { new __Array(new __Usual[] { "Ofc", "", "", "", "", "", "", "", "", "R", "R", "D", "D", "Oth", "Oth" }) });
				RT.AAdd(anExport, new __Array(new __Usual[] { "Code", "Office", "", "", "", "", "", "Count", "Total", "Count", "Total", "Count", "Total", "Count", "Total" }));
			}
			// Detail mode exports one row per client; otherwise one row per office, including the
			// blank slots.
			if (lDetail)
			{
				for (i = 1; i <= (int)RT.ALen(anPrty); i++)
				{
					RT.AAdd(anExport, anPrty[i - 1]);
				}
			}
			else
			{
				for (i = 1; i <= (int)RT.ALen(anCntl); i++)
				{
					RT.AAdd(anExport, anCntl[i - 1]);
				}
			}
			Exp2CSV(anExport, cFileName);
		}
		return lSomethingPrinted;
	}
}
