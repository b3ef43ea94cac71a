/*
 * Prints a count of master-file records for each precinct, split into Republican, Democrat and
 * other, with a subtotal for each county and a report total, and writes the same precinct rows to
 * a CSV file. InitValues must run first, because it supplies the county, the election heading
 * array, both data files, the progress bar and the status text. PrinterExpose then drives the run:
 * it filters the master file with the expression from FilterStmt, walks the precinct file county
 * by county, and tallies the matching master records for each precinct. PostPageHeader follows
 * each PageHeader call to add the county, election and column heading lines.
 */
using System;

using ZipCodes;
using VO;
using XSharp;
using XSharp.RT;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Globals = ZipCodes.Functions;

public class PctCountPrint : XPrintBase
{
	private const int COLOR_WHITE = 32;
	private const int COLOR_CYAN = 34;

	/// <summary>
	/// County code for the run; when empty, the precinct file is not filtered and no county line is
	/// printed in the heading.
	/// </summary>
	private string cCounty;
	/// <summary>
	/// One row per election: element 0 is the name shown on later pages, element 1 is the number
	/// used both as the FVOTES character position and as the DFE field suffix.
	/// </summary>
	private __Array aHeading;
	private XUseFile oPctKsh;
	private XUseFile oMaster;
	private XFixedText oFxInfo;
	private XProgressBar oPrintBar;

	/// <summary>
	/// Builds an xBase filter that keeps master records where at least one selected election
	/// position in FVOTES is non-blank; for an empty heading it returns an empty string. Example:
	/// rows with numbers 3 and 7 give "!EMPTY(SUBSTR(FVOTES,3,1)+SUBSTR(FVOTES,7,1))".
	/// </summary>
	public virtual __Usual FilterStmt(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual aHeading = nArgs >= 1 ? args[0] : __Usual._NIL;

		uint i;
		string cFilter;

		cFilter = "";
		if (ALen((__Array)aHeading) == 0)
		{
			return Space(0);
		}
		else
		{
			cFilter = "!EMPTY(SUBSTR(FVOTES," + LTrim(Str2((__Float)((__Array)aHeading)[0, 1], 3)) + ",1)";
			// The first row is already in the opening term, so the loop starts at row 2; aHeading
			// is 1-based here and converted with i - 1.
			for (i = 2; i <= ALen((__Array)aHeading); i++)
			{
				cFilter += "+SUBSTR(FVOTES," + LTrim(Str2((__Float)((__Array)aHeading)[(int)i - 1, 1], 3)) + ",1)";
			}
			cFilter += ")";
			return cFilter;
		}
	}

	/// <summary>
	/// Arguments are positional: county, heading array, master file, precinct file, progress bar,
	/// info text.
	/// </summary>
	public virtual __Usual InitValues(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cCounty = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual aHeading = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual oMaster = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual oPctKsh = nArgs >= 4 ? args[3] : __Usual._NIL;
		__Usual oPrintBar = nArgs >= 5 ? args[4] : __Usual._NIL;
		__Usual oFxInfo = nArgs >= 6 ? args[5] : __Usual._NIL;

		this.cCounty = (string)cCounty;
		this.aHeading = (__Array)aHeading;
		this.oMaster = (XUseFile)__Usual.ToObject(oMaster);
		this.oPctKsh = (XUseFile)__Usual.ToObject(oPctKsh);
		this.oPrintBar = (XProgressBar)__Usual.ToObject(oPrintBar);
		this.oFxInfo = (XFixedText)__Usual.ToObject(oFxInfo);
		return __Usual._NIL;
	}

	/// <summary>
	/// Prints the county name, then the election list, then the column titles that line up with the
	/// FcSay/FnSay columns in PrinterExpose (12, 36, 40, 69, 78, 87 and nEndCol).
	/// </summary>
	public virtual __Usual PostPageHeader(params __Usual[] args)
	{
		uint i;
		string cString = "";
		if (!Empty(cCounty))
		{
			FcSay(nLineNo, nBegCol, Globals.SayCounty(cCounty, Globals.GLOcBRNSTATE, 0) + " County", __Usual._NIL, 1, false, false, COLOR_WHITE);
			AddLine(1);
		}
		if (ALen(aHeading) != 0)
		{
			FcSay(nLineNo, nBegCol, "Elections:", __Usual._NIL, 1, true, false, COLOR_WHITE);
			// Page 1 lists each election on its own line, taking its description from the DFE
			// field of the settings server; later pages compress the list to one comma-separated
			// line of names.
			if (nPageNo == 1)
			{
				AddLine(1);
				for (i = 1; i <= ALen(aHeading); i++)
				{
					FcSay(nLineNo, 5, ((DataServer)Globals.GLOoIVSETSYS).FIELDGET("DFE" + LTrim(Str2((__Float)aHeading[(int)i - 1, 1], 2))), __Usual._NIL, 1, false, false, COLOR_WHITE);
					AddLine(1);
				}
			}
			else
			{
				cString = AllTrim((string)aHeading[0, 0]);
				for (i = 2; i <= ALen(aHeading); i++)
				{
					cString += ", " + AllTrim((string)aHeading[(int)i - 1, 0]);
				}
				FcSay(nLineNo, 12, cString, __Usual._NIL, 1, false, false, COLOR_WHITE);
				AddLine(1);
			}
			Midline(1);
		}

		FcSay(nLineNo, nBegCol, "Code", __Usual._NIL, 1, true, false, COLOR_WHITE);
		FcSay(nLineNo, 12, "Mun/Twp", __Usual._NIL, 1, true, false, COLOR_WHITE);
		FcSay(nLineNo, 36, "Ward", __Usual._NIL, 1, true, false, COLOR_WHITE);
		FcSay(nLineNo, 40, "Precinct", __Usual._NIL, 1, true, false, COLOR_WHITE);
		FcSay(nLineNo, 69, "Total", __Usual._NIL, 2, true, false, COLOR_WHITE);
		FcSay(nLineNo, 78, "Republican", __Usual._NIL, 2, true, false, COLOR_WHITE);
		FcSay(nLineNo, 87, "Democrat", __Usual._NIL, 2, true, false, COLOR_WHITE);
		FcSay(nLineNo, nEndCol, "Other", __Usual._NIL, 2, true, false, COLOR_WHITE);
		AddLine(1);
		Midline(1);

		return __Usual._NIL;
	}

	public override __Usual PrinterExpose(params __Usual[] args)
	{
		IntPtr nFileNo;
		string cCode = "";
		string cCountyup = "";
		string cCounty = "";
		string cMWPrec = "";
		string cMWPdesc = "";
		string cward = "";
		string cPrec = "";
		uint nTotal;
		uint nRep;
		uint nDem;
		uint nOther;
		uint nTotcty;
		uint nRepcty;
		uint nDemcty;
		uint nOthcty;
		uint nCount;
		uint nRoll;
		uint nPctDem;
		uint nPctOther;
		string nOrder;

		// Remembers the county server's current order so that it can be put back after the report;
		// the CODE order is used here for the county name lookups.
		nOrder = (string)((DbServer)Globals.GLOoIVCOUNTY).OrderInfo(5);
		if (nOrder != "CODE")
		{
			((DbServer)Globals.GLOoIVCOUNTY).SetOrder("CODE");
		}

		nTotal = 0;
		nRep = 0;
		nDem = 0;
		nOther = 0;
		// A failed filter only shows a message; the report still runs, over the unfiltered master
		// file.
		if (!(bool)oMaster.SetFilter(__Usual._NIL, FilterStmt(aHeading)))
		{
			Globals.MsgBox("Filtering unsuccessful");
		}
		oMaster.GoTop();

		ReCalc(96);

		// The CSV gets one row per precinct with the same counts that are printed; county and
		// report totals are not written to it.
		nFileNo = FCreate("PctCount.CSV", 0);

		FWrite(nFileNo, "Code,County,MunTwp,Ward,Precinct,Total,R,D,Other" + Chr(13) + Chr(10));

		oPctKsh.SetOrder("COUNTY");
		if (!Empty(this.cCounty))
		{
			oPctKsh.SetFilter(__Usual._NIL, "FCOUNTY='" + this.cCounty + "'");
		}
		// Both files are moved to the top before the loops start, the precinct file after its
		// county filter has been applied.
		oPctKsh.GoBottom();
		oPctKsh.GoTop();

		while (!(bool)oPctKsh.EoF)
		{
			// A new page is started before the first output or once the line counter reaches
			// nLastLine.
			if (nPageNo == 0 || !(nLineNo < nLastLine))
			{
				PageHeader("Precinct Count");
				PostPageHeader();
			}
			cCounty = (string)oPctKsh.FIELDGET(FormFieldSymbols._fcounty);
			cCountyup = RTrim(Globals.XSayDesc("A", cCounty, Globals.GLOoIVCOUNTY));
			nTotcty = 0;
			nRepcty = 0;
			nDemcty = 0;
			nOthcty = 0;
			FcSay(nLineNo, nBegCol, cCountyup + " County", __Usual._NIL, 1, true, false, COLOR_CYAN);
			AddLine(1);
			// Inner loop covers the consecutive precinct records of one county under the COUNTY
			// order.
			while (__Usual.__InexactEquals(oPctKsh.FIELDGET(FormFieldSymbols._fcounty), cCounty) && !(bool)oPctKsh.EoF)
			{
				// On abort, the CSV and the master file are closed and the method returns at once,
				// without printing totals.
				if (PrintAbortCheck() == (__Usual)true)
				{
					FClose(nFileNo);
					oMaster.Close();
					return lSomethingPrinted;
				}
				if (nPageNo == 0 || !(nLineNo < nLastLine))
				{
					PageHeader("Precinct Count");
					PostPageHeader();
				}
				cMWPrec = (string)oPctKsh.FIELDGET(FormFieldSymbols._prec_code);
				cMWPdesc = (string)(oPctKsh.FIELDGET(FormFieldSymbols._fmuntwp) + oPctKsh.FIELDGET(FormFieldSymbols._fward) + oPctKsh.FIELDGET(FormFieldSymbols._fpct));
				cCode = (string)oPctKsh.FIELDGET(FormFieldSymbols._fmuntwp);
				cward = (string)oPctKsh.FIELDGET(FormFieldSymbols._fward);
				cPrec = (string)oPctKsh.FIELDGET(FormFieldSymbols._fpct);
				nCount = 0;
				nRoll = 0;
				nPctDem = 0;
				nPctOther = 0;
				// The master file is read by seeking county + municipality + ward + precinct; the
				// loop below stops when any part of that key changes, so a precinct with no
				// matching records prints zeros.
				oMaster.Seek(cCounty + cMWPdesc, false, false);
				oFxInfo.Buffer = cCountyup + Space(2) + cMWPdesc;
				while (__Usual.__InexactEquals(oMaster.FIELDGET(FormFieldSymbols._fcounty), cCounty)
					&& __Usual.__InexactEquals(oMaster.FIELDGET(FormFieldSymbols._fmuntwp) + oMaster.FIELDGET(FormFieldSymbols._fward) + oMaster.FIELDGET(FormFieldSymbols._fpct), cMWPdesc)
					&& !(bool)oMaster.EoF)
				{
					// Only records whose precinct code also matches are counted. Example: 3 "R", 2
					// "D" and 1 other give nCount 6, nRoll 3, nPctDem 2, nPctOther 1.
					if (__Usual.__InexactEquals(oMaster.FIELDGET(FormFieldSymbols._fpctcode), cMWPrec))
					{
						nCount = nCount + 1;
						if (__Usual.__InexactEquals(oMaster.FIELDGET(FormFieldSymbols._fparty), "R"))
						{
							nRoll = nRoll + 1;
						}
						else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormFieldSymbols._fparty), "D"))
						{
							nPctDem = nPctDem + 1;
						}
						else
						{
							nPctOther = nPctOther + 1;
						}
					}
					oMaster.Skip(1);
				}

				FcSay(nLineNo, nBegCol, oPctKsh.FIELDGET(FormFieldSymbols._prec_code), __Usual._NIL, 1, false, false, COLOR_CYAN);
				FcSay(nLineNo, 12, oPctKsh.FIELDGET(FormFieldSymbols._fmuntwp), __Usual._NIL, 1, false, false, COLOR_CYAN);
				FcSay(nLineNo, 36, oPctKsh.FIELDGET(FormFieldSymbols._fward), __Usual._NIL, 1, false, false, COLOR_CYAN);
				FcSay(nLineNo, 40, oPctKsh.FIELDGET(FormFieldSymbols._fpct), __Usual._NIL, 1, false, false, COLOR_CYAN);
				FnSay(nLineNo, 69, nCount, "99,999,999", 2, false, false, COLOR_CYAN);
				FnSay(nLineNo, 78, nRoll, "99,999,999", 2, false, false, COLOR_CYAN);
				FnSay(nLineNo, 87, nPctDem, "99,999,999", 2, false, false, COLOR_CYAN);
				FnSay(nLineNo, nEndCol, nPctOther, "99,999,999", 2, false, false, COLOR_CYAN);
				FWrite(nFileNo, RTrim(cCounty) + "," + cCountyup + "," + RTrim(cCode) + "," + RTrim(cward) + "," + RTrim(cPrec) + "," + LTrim(Str2((__Float)nCount, 8)) + "," + LTrim(Str2((__Float)nRoll, 8)) + "," + LTrim(Str2((__Float)nPctDem, 8)) + "," + LTrim(Str2((__Float)nPctOther, 8)) + Chr(13) + Chr(10));
				AddLine(1);
				// Precinct counts roll into the county totals, and those are added to the report
				// totals after the county's loop ends.
				nTotcty = nTotcty + nCount;
				nRepcty = nRepcty + nRoll;
				nDemcty = nDemcty + nPctDem;
				nOthcty = nOthcty + nPctOther;
				oPrintBar.Advance(1);

				oPctKsh.Skip(1);
			}
			Midline(0.5);
			// Two lines are kept in reserve so that the subtotal does not land at the bottom of a
			// page.
			if (nPageNo == 0 || !(nLineNo < nLastLine - 2))
			{
				PageHeader("Precinct Count");
				PostPageHeader();
			}
			FcSay(nLineNo, 12, "Total " + cCountyup + " County", __Usual._NIL, 1, true, false, COLOR_CYAN);
			FnSay(nLineNo, 69, nTotcty, "99,999,999", 2, true, false, COLOR_CYAN);
			FnSay(nLineNo, 78, nRepcty, "99,999,999", 2, true, false, COLOR_CYAN);
			FnSay(nLineNo, 87, nDemcty, "99,999,999", 2, true, false, COLOR_CYAN);
			FnSay(nLineNo, nEndCol, nOthcty, "99,999,999", 2, true, false, COLOR_CYAN);

			nTotal = nTotal + nTotcty;
			nRep = nRep + nRepcty;
			nDem = nDem + nDemcty;
			nOther = nOther + nOthcty;

			AddLine(2);
		}
		Midline(1);
		// This page break does not call PostPageHeader, so a page that holds only the report total
		// has no column headings.
		if (nPageNo == 0 || !(nLineNo < nLastLine - 2))
		{
			PageHeader("Precinct Count");
		}
		FcSay(nLineNo, 12, "REPORT TOTAL", __Usual._NIL, 1, true, false, COLOR_CYAN);
		FnSay(nLineNo, 69, nTotal, "99,999,999", 2, true, false, COLOR_CYAN);
		FnSay(nLineNo, 78, nRep, "99,999,999", 2, true, false, COLOR_CYAN);
		FnSay(nLineNo, 87, nDem, "99,999,999", 2, true, false, COLOR_CYAN);
		FnSay(nLineNo, nEndCol, nOther, "99,999,999", 2, true, false, COLOR_CYAN);
		FClose(nFileNo);

		oFxInfo.Buffer = "Generating Report ... ";

		// The county server's order is put back only if it was changed at the start.
		if (nOrder != "CODE")
		{
			((DbServer)Globals.GLOoIVCOUNTY).SetOrder(nOrder);
		}
		return lSomethingPrinted;
	}

	public PctCountPrint(params __Usual[] args) : base(args)
	{
		// Defaults the county to an empty string so that the emptiness checks work before
		// InitValues has been called.
		cCounty = cCounty ?? "";
	}
}
