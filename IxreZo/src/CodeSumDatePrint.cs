/*
 * Builds a "code summary by date" report from a transaction file, with an optional comma-separated
 * copy written alongside the printout. InitValues must run first, because it stores the files,
 * type, date range, code, export flag and UI controls that every other method reads. PrinterExpose
 * then drives the run: CodeSearch filters and scans the file into an array with one row per code
 * and date, and PrintCodes lays those rows out under headers from PostPageHeader and adds a grand
 * total. When lExcel is set, pHandle is shared by PostPageHeader and PrintCodes for the CSV
 * output. cTip picks the value column: amounts when it is contained in "CE", quantities for "F",
 * and counts only otherwise.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using VO;
using solreTor;
using ZipCodes;
using CoreFunc = XSharp.Core.Functions;
using RtFunc = XSharp.RT.Functions;
using RptFunc = ZipCodes.Functions;
using WinApi = VOWin32APILibrary.Functions;

#pragma warning disable 1591

public class CodeSumDatePrint : CodeCountPrint
{
	[ClipperCallingConvention(new string[] { })]
	public override __Usual CodeSearch(params __Usual[] x)
	{
		string y = "", cFldr = "", cFilter = "", cSele1 = "";
		__Array aArr;
		int nMaxCnt;
		uint nCnt, nTot;
		__Float nChrgTot, nSchrgTot, nQtyTot;
		__Date t1;

		// The grouping loops below rely on records arriving ordered by code, so this index must be
		// active before the scan.
		oXopnKsh.SetOrder("CODE");

		cFilter = CoreFunc.Space(0);
		cSele1 = CoreFunc.Space(0);

		if (!RtFunc.Empty(cSrchCode))
		{
			oXopnKsh.SetOrder("CODE");
			// Double quotes are stripped from the search code so it cannot end the quoted literal
			// early; for example, code AB gives OCODE="AB".
			cFilter = "OCODE=\"" + cSrchCode.Replace("\"", "") + "\"";
		}

		if (!RtFunc.Empty(dDate1))
		{
			// Dates are written with DToC and read back by CToD inside the filter, so both go
			// through the same date format.
			cSele1 = "ODATE>=CToD(\"" + RtFunc.DToC(dDate1) + "\")";
		}

		if (!RtFunc.Empty(dDate2))
		{
			if (!RtFunc.Empty(cSele1))
			{
				cSele1 = cSele1 + " .AND. ODATE<=CToD(\"" + RtFunc.DToC(dDate2) + "\")";
			}
			else
			{
				cSele1 = "ODATE<=CToD(\"" + RtFunc.DToC(dDate2) + "\")";
			}
		}

		// With no code filter, the date selection becomes the whole filter and is cleared so the
		// next step does not append it a second time. With neither set, the filter stays empty.
		if (RtFunc.Empty(cFilter))
		{
			cFilter = cSele1;
			cSele1 = CoreFunc.Space(0);
		}

		if (!RtFunc.Empty(cSele1))
		{
			cFilter = cFilter + " .AND. " + cSele1;
		}

		oXopnKsh.SetFilter(__Usual._NIL, cFilter);
		// The filtered record count sizes the progress bar, which advances once per record skipped
		// below.
		nMaxCnt = (int)oXopnKsh.Count();

		oXopnKsh.GoTop();

		oPrintBar.UnitSize = 1;
		oPrintBar.Range32 = new __Usual((object)new Range(1, nMaxCnt));
		oPrintBar.Position = 1;
		oPrintBar.Show();

		oFxHelp.Buffer = "Checking File";

		oXopnKsh.GoTop();

		nTot = 0;
		nChrgTot = (__Float)0;

		aArr = new __Array(new __Usual[0]);

		// There are three nested loops: this one per code, the next per date within that code, and
		// the innermost per record. Records with the same code and date form one result row only
		// while they are consecutive.
		while (!(bool)oXopnKsh.EoF)
		{
			y = (string)oXopnKsh.FIELDGET(FormFieldSymbols._ocode);

			while (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._ocode), y) && !(bool)oXopnKsh.EoF)
			{
				// On abort the filter is removed before returning, so the shared file is not left
				// filtered, and lAbortPrint reports the abort.
				if (PrintAbortCheck() == true)
				{
					oXopnKsh.ClearFilter();
					lAbortPrint = true;
					return new __Array(new __Usual[0]);
				}

				// These are per-row counters and are reset for each code/date group. nTot and
				// nChrgTot keep running across all groups.
				nCnt = 0;
				nSchrgTot = (__Float)0;
				nQtyTot = (__Float)0;

				t1 = (__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate);

				cFldr = RptFunc.XSayDesc(cTip, y, oComKsh);

				while (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._ocode), y)
					&& __Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._odate), (__Usual)t1)
					&& !(bool)oXopnKsh.EoF)
				{
					// Only records of the current branch are counted, but every record is still
					// skipped. A group with no matching branch records still produces a row with a
					// zero count.
					if (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._fbranch), (__Usual)RptFunc.GLOnBRANCHNO))
					{
						nTot = nTot + 1;
						nCnt = nCnt + 1;

						if (CoreFunc.Instr(cTip, "CE"))
						{
							// Receipts and disbursements feed both the running grand total shown
							// on the window and the per-row amount. Type "F" sums quantity
							// instead, and any other type only counts.
							nChrgTot = (__Float)((__Usual)nChrgTot + oXopnKsh.FIELDGET(FormFieldSymbols._oamt));
							nSchrgTot = (__Float)((__Usual)nSchrgTot + oXopnKsh.FIELDGET(FormFieldSymbols._oamt));
						}
						else if (RtFunc.__StringEquals(cTip, "F"))
						{
							nQtyTot = (__Float)((__Usual)nQtyTot + oXopnKsh.FIELDGET(FormFieldSymbols._oquan));
						}
					}

					oXopnKsh.Skip(1);
					oPrintBar.Advance(1);
				}

				// After each group, the running record count and amount total are pushed into the
				// parent window's FxRecords and FxTotal controls.
				RtFunc.IVarPut(__Usual.ToObject(RtFunc.IVarGet(oParentWD, "FxRecords")), "Buffer", RtFunc.Str2((__Float)nTot, 7));
				RtFunc.IVarPut(__Usual.ToObject(RtFunc.IVarGet(oParentWD, "FxTotal")), "Buffer", RtFunc.Str3(nChrgTot, 11, 2));

				// Row layout is [0] code, [1] description, [2] count, [3] amount, [4] date, [5]
				// quantity. PrintCodes reads the rows by these positions.
				RtFunc.AAdd(aArr, (__Usual)new __Array(new __Usual[] { y, cFldr, nCnt, nSchrgTot, t1, nQtyTot }));
			}
		}

		// The filter is also cleared on a normal finish, leaving the file unfiltered for later
		// users.
		oXopnKsh.ClearFilter();

		return aArr;
	}

	[ClipperCallingConvention(new string[] { "cTip", "oComKsh", "oXopnKsh", "dDate1", "dDate2", "cSrchCode", "lExcel", "cFileName", "oPrintBar", "oFxHelp" })]
	public override __Usual InitValues(params __Usual[] x)
	{
		// Arguments are positional, following the names in the attribute above. ArgAt yields NIL
		// for any that were not passed.
		cTip = (string)ArgAt(x, 0);
		oComKsh = (XUseFile)__Usual.ToObject(ArgAt(x, 1));
		oXopnKsh = (XUseFile)__Usual.ToObject(ArgAt(x, 2));
		dDate1 = (__Date)ArgAt(x, 3);
		dDate2 = (__Date)ArgAt(x, 4);
		cSrchCode = (string)ArgAt(x, 5);
		lExcel = (bool)ArgAt(x, 6);
		// The name is trimmed because FCreate in PrinterExpose uses it directly as the output
		// path.
		cFileName = CoreFunc.AllTrim((string)ArgAt(x, 7));
		oPrintBar = (XProgressBar)__Usual.ToObject(ArgAt(x, 8));
		oFxHelp = (XFixedText)__Usual.ToObject(ArgAt(x, 9));

		cTitle = RptFunc.XSayType(cTip) + " Code Summary by Date";

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PostPageHeader(params __Usual[] x)
	{
		string y = "";

		y = CoreFunc.Space(0);
		// y keeps the date-range text so that the CSV header below can repeat it.
		if (!RtFunc.Empty(dDate1) || !RtFunc.Empty(dDate2))
		{
			FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 34);
			if (!RtFunc.Empty(dDate1) && !RtFunc.Empty(dDate2))
			{
				y = "From " + RtFunc.DToC(dDate1) + " to " + RtFunc.DToC(dDate2);
			}
			else if (!RtFunc.Empty(dDate1))
			{
				y = "On or After " + RtFunc.DToC(dDate1);
			}
			else if (!RtFunc.Empty(dDate2))
			{
				y = "On or Before " + RtFunc.DToC(dDate2);
			}
			FcSay(nLineNo, 12, y, __Usual._NIL, 1, true, false, 32);
			AddLine(2);
		}

		FcSay(nLineNo, nBegCol, "Code", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 15, "Description", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 62, "Date", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 82, "Count", __Usual._NIL, 2, true, false, 32);

		if (CoreFunc.Instr(cTip, "CE"))
		{
			FcSay(nLineNo, nEndCol, "Amount", __Usual._NIL, 2, true, false, 32);
		}
		else if (RtFunc.__StringEquals(cTip, "F"))
		{
			FcSay(nLineNo, nEndCol, "Quantity", __Usual._NIL, 2, true, false, 32);
		}

		// PostPageHeader runs again at every page break, so the CSV title and column header are
		// written only on page one. Type "T" gets one extra leading comma.
		if (lExcel && nPageNo == 1)
		{
			if (RtFunc.__StringEquals(cTip, "T"))
			{
				CoreFunc.FWrite((IntPtr)pHandle, ",");
			}
			CoreFunc.FWrite((IntPtr)pHandle, "," + cTitle + "\r\n");
			if (!RtFunc.Empty(y))
			{
				CoreFunc.FWrite((IntPtr)pHandle, "," + y + "\r\n");
			}

			CoreFunc.FWrite((IntPtr)pHandle, "Code,Description,Date,Count");

			if (CoreFunc.Instr(cTip, "CE"))
			{
				CoreFunc.FWrite((IntPtr)pHandle, ",Amount");
			}
			else if (RtFunc.__StringEquals(cTip, "F"))
			{
				CoreFunc.FWrite((IntPtr)pHandle, ",Quantity");
			}

			CoreFunc.FWrite((IntPtr)pHandle, "\r\n");
		}

		AddLine(1);
		Midline(1);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "aRptArr" })]
	public override unsafe __Usual PrintCodes(params __Usual[] x)
	{
		__Array aRptArr;
		uint nMaxCnt, nCnt;
		uint nTot = 0;
		__Float nChrgTot;
		__Float nTotCnt;
		// y holds the code of the last row printed, so a separator can be drawn when the code
		// changes.
		string y = "0!0!!!!!!";

		aRptArr = (__Array)ArgAt(x, 0);

		nTot = 0;
		nChrgTot = (__Float)0;
		nTotCnt = (__Float)0;

		nMaxCnt = RtFunc.ALen(aRptArr);
		oFxHelp.Buffer = "Generating Report";

		y = "0!0!!!!!!";

		for (nCnt = 1; nCnt <= nMaxCnt; nCnt++)
		{
			int i = (int)nCnt - 1;

			if (PrintAbortCheck() == true)
			{
				break;
			}

			// A page break is taken within three lines of the page bottom; no separator is drawn
			// at the top of a fresh page.
			if (nLineNo >= nMaxLin - 3)
			{
				PageHeader();
				PostPageHeader();
			}
			else
			{
				if (nPageCnt > 0 && __Usual.__InexactNotEquals(aRptArr[i, 0], y))
				{
					Midline(0.5);
					y = (string)aRptArr[i, 0];
				}
			}

			FcSay(nLineNo, nBegCol, aRptArr[i, 0], __Usual._NIL, 1, false, false, 34);
			FcSay(nLineNo, 15, aRptArr[i, 1], __Usual._NIL, 1, false, false, 34);
			FcSay(nLineNo, 62, RtFunc.DToC((__Date)aRptArr[i, 4]), __Usual._NIL, 1, false, false, 34);
			FnSay(nLineNo, 82, aRptArr[i, 2], "999,999", 2, false, false, 34);

			// Summing the per-row counts gives the number of branch records counted in CodeSearch.
			nTot = (uint)((__Usual)nTot + aRptArr[i, 2]);

			if (CoreFunc.Instr(cTip, "CE"))
			{
				FnSay(nLineNo, nEndCol, aRptArr[i, 3], "99,999,999.99", 2, false, false, 34);
				nChrgTot = (__Float)((__Usual)nChrgTot + aRptArr[i, 3]);
			}
			else if (RtFunc.__StringEquals(cTip, "F"))
			{
				FnSay(nLineNo, nEndCol, aRptArr[i, 5], "999,999,999", 2, false, false, 34);
				nTotCnt = (__Float)((__Usual)nTotCnt + aRptArr[i, 5]);
			}

			if (lExcel)
			{
				// The description goes through CommaStr, while code and date are written
				// unchanged; numbers are left-trimmed to drop padding.
				CoreFunc.FWrite((IntPtr)pHandle, (string)aRptArr[i, 0] + "," +
					RptFunc.CommaStr((string)aRptArr[i, 1]) + "," +
					RtFunc.DToC((__Date)aRptArr[i, 4]) + "," +
					CoreFunc.LTrim(RptFunc.NtoC((__Float)aRptArr[i, 2], 12, 0)));
				if (CoreFunc.Instr(cTip, "CE"))
				{
					CoreFunc.FWrite((IntPtr)pHandle, "," + CoreFunc.LTrim(RptFunc.NtoC((__Float)aRptArr[i, 3], 12, 2)));
				}
				else if (RtFunc.__StringEquals(cTip, "F"))
				{
					CoreFunc.FWrite((IntPtr)pHandle, "," + CoreFunc.LTrim(RptFunc.NtoC((__Float)aRptArr[i, 5], 9, 0)));
				}

				CoreFunc.FWrite((IntPtr)pHandle, "\r\n");
			}

			nPageCnt = nPageCnt + 1;

			AddLine(1);
		}

		// The total block needs one more line of room than a data row, hence the four-line margin.
		if (nLineNo >= nMaxLin - 4)
		{
			PageHeader();
			PostPageHeader();
		}
		else
		{
			Midline(2);
		}

		AddLine(1);
		FcSay(nLineNo, 15, "Total", __Usual._NIL, 1, true, false, 34);
		FnSay(nLineNo, 82, nTot, "9,999,999", 2, true, false, 34);

		if (CoreFunc.Instr(cTip, "CE"))
		{
			FnSay(nLineNo, nEndCol, nChrgTot, "99,999,999.99", 2, true, false, 34);
		}
		else if (RtFunc.__StringEquals(cTip, "F"))
		{
			FnSay(nLineNo, nEndCol, nTotCnt, "999,999,999", 2, true, false, 34);
		}

		oFxHelp.Buffer = "";
		// True is returned even when the loop was ended by an abort.
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PrinterExpose(params __Usual[] x)
	{
		List<IntPtr> pszList = new List<IntPtr>();
		__Array aRptArr;
		__Psz CmdLine;
		bool lPass;
		__Psz op;
		void* pid;
		bool lyn;

		try
		{
			// Data is collected before the CSV file is created, so the search runs whether or not
			// export is on.
			aRptArr = (__Array)CodeSearch();

			lPass = lExcel;
			if (lPass)
			{
				// The handle must exist before PostPageHeader, which writes the CSV header on page
				// one.
				pHandle = (void*)CoreFunc.FCreate(cFileName);
			}

			ReCalc(96);

			PageHeader();
			PostPageHeader();

			PrintCodes(aRptArr);
			PageFooter("End of Report");

			lPass = lExcel;

			if (lPass)
			{
				// The file is closed before the prompt, so the content is complete when the user
				// chooses to open it.
				CoreFunc.FClose((IntPtr)pHandle);
				lyn = RptFunc.YesNoBox(cFileName + " has been created.  Would you like to open it?", "Open Excel File");
				if (lyn)
				{
					pid = (void*)IntPtr.Zero;
					op = OpenLiterals.OpenTextThree;
					CmdLine = new __Psz(XSharp.Internal.CompilerServices.String2Psz(cFileName, pszList));

					WinApi.ShellExecute(pid, op, CmdLine, default(__Psz), default(__Psz), 1);
				}
			}

			// The method's result reports whether anything was printed, not whether the export
			// succeeded.
			lPass = lSomethingPrinted;
		}
		finally
		{
			// Releases the unmanaged strings made by String2Psz for ShellExecute, on every exit
			// path.
			XSharp.Internal.CompilerServices.String2PszRelease(pszList);
		}
		return lPass;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public CodeSumDatePrint(params __Usual[] x) : base(x)
	{
	}

	/// <summary>
	/// Returns NIL for a missing array or an index past its end, so callers may pass fewer
	/// arguments.
	/// </summary>
	private static __Usual ArgAt(__Usual[] x, int nIndex)
	{
		return x != null && x.Length > nIndex ? x[nIndex] : __Usual._NIL;
	}
}
