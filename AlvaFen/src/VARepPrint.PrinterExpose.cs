/*
 * Builds a text filing report for a reporting period and returns lSomethingPrinted. It first
 * resets the running totals and sets column positions. It then names and creates an output file
 * from values in the parent window's controls, and processes each entry of aLoanArray through
 * LoanItemize. Next it prints a cover page and writes a header of "#KEY=value" lines to the file.
 * Finally it runs the schedule printers in a fixed order and closes the file with a footer.
 * Controls are read by name through IVarGet on oParentWD, so the form must have every control
 * named here.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class VARepPrint : StateRepPrint {
	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PrinterExpose(params __Usual[] x) {
		// The category code is padded to five characters with trailing spaces.
		cLoanCat = "E    ";
		nRcptTotal = 0;
		nDisbTotal = 0;
		nLoansTo = 0;
		// The beginning loan balance is taken from the LastLoanSLE control's buffer rather than
		// reset to zero like the other totals.
		nLoansBeg = IVarGet(__Usual.ToObject(IVarGet(oParentWD, "LastLoanSLE")), "Buffer");
		nLoansPaid = 0;
		nSurplus = 0;
		nDebtsBy = 0;
		nSumInkI = 0;
		nSumInkU = 0;
		nSumContI = 0;
		nSumContU = 0;
		nSumDisb = 0;
		nInterest = 0;
		nTotContI = 0;
		nTotContU = 0;
		totalInkIndividual = 0;
		inKindUnitemizedCount = 0;
		ReCalc(128);
		// Columns are placed relative to nBegCol and nEndCol. With nBegCol 0 and nEndCol 128, for
		// example, dates go at 88, employer text at 44 (halfway to the date column), amounts at
		// 113 and aggregates at 128.
		nAddrCol = nBegCol;
		nDateCol = nEndCol - 40;
		nEmplCol = nBegCol + (nDateCol - nBegCol) / 2;
		nAmtCol = nEndCol - 15;
		nAggrCol = nEndCol;

		// The file name is the global path, then the trimmed entity number, then the deadline date
		// string, with an optional amendment suffix and ".TXT" added below.
		cOutFile = ZipCodes.Functions.GLOcDCLPPATH + ((string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "EntitySLE")), "Buffer")).Trim() + DeadLineDateStr();
		// For an amended filing, Str2 formats the sequence three characters wide and the leading
		// spaces are trimmed. Sequence 2 gives "  2", then "2", so the name ends in "A_2.TXT".
		if (IVarGet(__Usual.ToObject(IVarGet(oParentWD, "AmendedCBX")), "Checked") == true) cOutFile = cOutFile + "A_" + ((string)(Str2(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "SequenceSLE")), "Buffer"), (uint)(3)))).TrimStart();
		cOutFile = cOutFile + ".TXT";
		pHandle = (void*)FCreate(cOutFile);
		// If RptSearch reports nothing to do, the file created above is closed without any content
		// from this method, and the current lSomethingPrinted is returned.
		if (!RptSearch()) {
			FClose((IntPtr)pHandle);
			return lSomethingPrinted;
		}

		LoanCheck();
		// The TRANS order is set before itemizing so that LoanItemize receives the ledger in that
		// order.
		oRopnKsh.SetOrder("TRANS");

		//  loop this JUICER thru loan array elements, adding accum info.
		//  as we go along
		//
		for (byte bx1 = 1; bx1 <= ALen(aLoanArray); bx1 = (byte)(bx1 + 1)) LoanItemize(aLoanArray[bx1 - 1], oRopnKsh);

		// These index orders are set here, before the schedules run, and oDclxxx is positioned at
		// its first record.
		oMaster.SetOrder("FILE");
		oMastr2.SetOrder("FILE");
		oMasSup.SetOrder("FILE");
		oDclxxx.SetOrder("FORMNAME");
		oDclxxx.GoTop();


		oPrintBar.UnitSize = 1;
		// The progress bar spans one step per record in oDclxxx.
		oPrintBar.Range32 = new Range(1, oDclxxx.RecCount);
		oPrintBar.Position = 1;
		oPrintBar.Show();
		oFxHelp.Buffer = "Generating Report";
		PageHeader("Cover Page");
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Registration Number:");
		FcSay(nLineNo, 30, ((string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "EntitySLE")), "Buffer")).TrimEnd());
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Committee:");
		FcSay(nLineNo, 25, ((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)).TrimEnd());
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Report Year:");
		FcSay(nLineNo, 25, IVarGet(__Usual.ToObject(IVarGet(oParentWD, "RptYearSLE")), "Buffer"));
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Filing Date:");
		FcSay(nLineNo, 25, DToC(ZipCodes.Functions.XDateToday()) + Space(1) + SubStr3(Time24(), 1, 5));
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Start Date:");
		FcSay(nLineNo, 25, DToC(dDate1));
		AddLine(1);
		FcSay(nLineNo, nBegCol, "End Date:");
		FcSay(nLineNo, 25, DToC(dDate2));
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Address:");
		FcSay(nLineNo, 25, ((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20street)).TrimEnd());
		AddLine(1);
		FcSay(nLineNo, nBegCol, "City:");
		FcSay(nLineNo, 25, ((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)).TrimEnd());
		AddLine(1);
		FcSay(nLineNo, nBegCol, "State:");
		FcSay(nLineNo, 25, ((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20st)).TrimEnd());
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Zip:");
		FcSay(nLineNo, 25, ((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip)).TrimEnd());
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Officer:");
		FcSay(nLineNo, 25, ZipCodes.Functions.XFEC2StrName(((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._ftreas)).TrimEnd(), 0, 0));
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Security Code:");
		// The cover page shows only whether a security code was entered. The file header below
		// writes the code itself.
		FcSay(nLineNo, 25, Empty(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "PasswordSLE")), "Buffer")) ? "* Missing *" : "* Entered *");
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Filing Type:");
		FcSay(nLineNo, 25, IVarGet(__Usual.ToObject(IVarGet(oParentWD, "AmendedCBX")), "Checked") != true ? "Regular" :  "Amended");
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Amended Count:");
		FcSay(nLineNo, 25, LTrim(Str2(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "SequenceSLE")), "Buffer"), 3u)));
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Final?");
		FcSay(nLineNo, 25, IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FinalCBX")), "Checked") != true ? "No" : "Yes");
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Report Type:");
		// The result depends on nDisbTotal and nRcptTotal as they stand after the steps above. A
		// sum of zero is reported as "No Activity", and the header's CERPTTYPE uses the same test.
		FcSay(nLineNo, 25, nDisbTotal + nRcptTotal == 0 ? "No Activity" : "Activity");
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Report Code:");
		FcSay(nLineNo, 25, ((string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ReportCodeSLE")), "Buffer")).TrimEnd());
		AddLine(1);

		// Cover Page output
		//

		FWrite((IntPtr)pHandle, "/*Header Section\r\n");
		FWrite((IntPtr)pHandle, "#FILINGCODE=C\r\n");
		FWrite((IntPtr)pHandle, "#REGNMBR=" + RTrim((string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "EntitySLE")), "Buffer")) + "\r\n");
		FWrite((IntPtr)pHandle, "#COMMITTEE=" + RTrim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)) + "\r\n");
		FWrite((IntPtr)pHandle, "#REPORTYEAR=" + IVarGet(__Usual.ToObject(IVarGet(oParentWD, "RptYearSLE")), "Buffer") + "\r\n");
		FWrite((IntPtr)pHandle, "#FILINGDATE=" + DToC(ZipCodes.Functions.XDateToday()) + Space(1) + SubStr3(Time24(), 1, 5) + "\r\n");
		FWrite((IntPtr)pHandle, "#RPTSTARTDATE=" + DToC(dDate1) + "\r\n");
		FWrite((IntPtr)pHandle, "#RPTENDDATE=" + DToC(dDate2) + "\r\n");
		FWrite((IntPtr)pHandle, "#ADDRESS=" + RTrim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20street)) + "\r\n");
		FWrite((IntPtr)pHandle, "#ADDRESS2=\r\n");
		FWrite((IntPtr)pHandle, "#ADDRESS3=\r\n");
		FWrite((IntPtr)pHandle, "#CITY=" + RTrim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)) + "\r\n");
		FWrite((IntPtr)pHandle, "#STATE=" + RTrim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20st)) + "\r\n");
		FWrite((IntPtr)pHandle, "#ZIPCODE=" + RTrim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip)) + "\r\n");
		FWrite((IntPtr)pHandle, "#OFFICER=" + ZipCodes.Functions.XFEC2StrName(RTrim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._ftreas)), 0, 0) + "\r\n");
		FWrite((IntPtr)pHandle, "#SECURITY_CODE=" + RTrim((string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "PasswordSLE")), "Buffer")) + "\r\n");
		// Only the text of GLOcVERSION before its first period is written.
		FWrite((IntPtr)pHandle, "/*#VERSION=FILPAC - Version " + SubStr3(ZipCodes.Functions.GLOcVERSION, 1, At(".", ZipCodes.Functions.GLOcVERSION) - 1u) + "*/\r\n");
		FWrite((IntPtr)pHandle, "#FILINGTYPE=" + (IVarGet(__Usual.ToObject(IVarGet(oParentWD, "AmendedCBX")), "Checked") != true ?  "R" : "A" ) + "\r\n");
		FWrite((IntPtr)pHandle, "#AmendedCount=" + LTrim(Str2(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "SequenceSLE")), "Buffer"), 3u)) + "\r\n");
		FWrite((IntPtr)pHandle, "#FINAL=" + (IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FinalCBX")), "Checked") != true?  "N" : "Y" ) + "\r\n");
		FWrite((IntPtr)pHandle, "#CERPTTYPE=" + (nDisbTotal + nRcptTotal == 0?  "N" : "A" ) + "\r\n");
		FWrite((IntPtr)pHandle, "#REPORTCODE=" + RTrim((string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ReportCodeSLE")), "Buffer")) + "\r\n/*\r\n");

		// Each schedule returns false to stop. The throw jumps to the empty catch, which skips
		// every later schedule while the footer and file close below still run.
		try {
			if (!PrintScheduleA()) throw new Exception();
			if (!PrintScheduleB()) throw new Exception();
			if (!PrintScheduleC()) throw new Exception();
			if (!SchD()) throw new Exception();
			if (!SchE()) throw new Exception();
			if (!SchI()) throw new Exception();
			if (!SchG()) throw new Exception();
			if (!SchH()) throw new Exception();
		}
		catch (Exception) {
		}
		// The footer and close run whether the schedules completed or stopped early.
		PageFooter("End of Report");
		FClose((IntPtr)pHandle);
		return lSomethingPrinted;
	}
}
