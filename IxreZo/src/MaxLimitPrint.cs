// MaxLimitPrint: the over-limit report of MaxLimitWin (tip "O", report 216) and the base of
// MaxOutPrint (the max-out report, 217), which no file held, written from the window and from
// MaxOutPrint: InitValues takes the window's XMaxAmounts, the date range or the election (PGYR),
// the CSV file name and the progress controls; the limits come from the window's own fields
// (IndMaxSLE/PACMaxSLE the most one donor may give, IndAggrSLE/PACAggrSLE the aggregate that
// puts a donor on the max-out report), the donor kinds from IndividualCBX/PACCBX and the refund
// codes from the expense codes of its ReimbGrid. The over-limit report lists the individuals and
// PACs whose receipts in the range (or election) exceed their most, less their refunds.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// Call InitValues and InitFiles before PrinterExpose. The fields are protected so a subclass can
/// reuse the window values and files, and PostPageHeader is virtual so a subclass can print its own
/// head.
/// </summary>
public class MaxLimitPrint : XPrintBase
{
    protected XMaxAmounts oMaxAmounts;
    protected __Date dDate1;
    protected __Date dDate2;
    protected string cPGYR = "";
    protected string cFileName = "";
    /// <summary>
    /// Refund codes, each followed by a slash, as RefundCodes builds them. When this is empty, no
    /// refunds are subtracted.
    /// </summary>
    protected string cRefund = "";
    protected bool lPersons;
    protected bool lPac;
    /// <summary>
    /// The limits are read from the window in InitValues, and each is 0 when its field is missing.
    /// nIndMax applies to donors with key 1 and nPacMax to key 2.
    /// </summary>
    protected __Float nIndMax;
    protected __Float nPacMax;
    protected __Float nIndAggr;
    protected __Float nPACAggr;
    protected XUseFile oRopnKsh;
    protected XUseFile oEopnKsh;
    protected XUseFile oMaster;
    protected XFixedText oFxChecked;
    protected XFixedText oFxCounted;
    protected XProgressBar oPrintBar;
    protected XFixedText oFxHelp;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public MaxLimitPrint(params __Usual[] x) : base(x)
    {
    }

    /// <summary>The number in the window's edit field named cName (0 when there is none).</summary>
    private __Float WindowAmount(string cName)
    {
        // With no window, or no member of that name, the amount is 0.
        if (oParentWD == null || !RT.IsAccess(oParentWD, cName))
        {
            return 0;
        }
        __Usual uValue = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, cName)), "Buffer");
        // A numeric buffer is used as it is. Text goes through Val, so "2900" gives 2900.
        return RT.IsNumeric(uValue) ? (__Float)uValue : (__Float)RT.Val(RT.AsString(uValue));
    }

    /// <summary>The refund codes: the expense codes listed in the window's ReimbGrid, one after another.</summary>
    private string RefundCodes()
    {
        string cCodes = "";
        if (oParentWD == null || !RT.IsAccess(oParentWD, "ReimbGrid"))
        {
            return cCodes;
        }
        // The grid's Server is walked from the top and is left at end of file.
        object oGrid = __Usual.ToObject(RT.IVarGet(oParentWD, "ReimbGrid"));
        object oServer = oGrid == null ? null : __Usual.ToObject(RT.IVarGet(oGrid, "Server"));
        if (oServer == null)
        {
            return cCodes;
        }
        RT.Send(oServer, "GoTop");
        while (!(bool)RT.IVarGet(oServer, "EoF"))
        {
            string cCode = Core.AllTrim(RT.AsString(RT.Send(oServer, "FIELDGET", "BCODE")));
            if (cCode.Length > 0)
            {
                // Codes A1 and B2 give "A1/B2/". Blank codes are skipped.
                cCodes += cCode + "/";
            }
            RT.Send(oServer, "Skip", 1);
        }
        return cCodes;
    }

    [ClipperCallingConvention(new string[] { "oMaxAmounts", "dDate1", "dDate2", "cPGYR", "cFileName", "oFxChecked", "oFxCounted", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        oMaxAmounts = __Usual.ToObject(ReportPrintHelp.Arg(x, 0)) as XMaxAmounts;
        dDate1 = RT.IsDate(ReportPrintHelp.Arg(x, 1)) ? (__Date)x[1] : __Date.NullDate();
        dDate2 = RT.IsDate(ReportPrintHelp.Arg(x, 2)) ? (__Date)x[2] : __Date.NullDate();
        cPGYR = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 3)));
        cFileName = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 4)));
        oFxChecked = __Usual.ToObject(ReportPrintHelp.Arg(x, 5)) as XFixedText;
        oFxCounted = __Usual.ToObject(ReportPrintHelp.Arg(x, 6)) as XFixedText;
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 7)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 8)) as XFixedText;
        // The kind boxes, limits and refund codes are read from the window once, here, so changes
        // made after this call do not reach the report.
        lPersons = ReportPrintHelp.Checked(oParentWD, "IndividualCBX");
        lPac = ReportPrintHelp.Checked(oParentWD, "PACCBX");
        nIndMax = WindowAmount("IndMaxSLE");
        nPacMax = WindowAmount("PACMaxSLE");
        nIndAggr = WindowAmount("IndAggrSLE");
        nPACAggr = WindowAmount("PACAggrSLE");
        cRefund = RefundCodes();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oRopnKsh", "oEopnKsh", "oMaster" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        // Direct casts, so an argument of another type throws here rather than later.
        oRopnKsh = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 0));
        oEopnKsh = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 1));
        oMaster = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 2));
        return __Usual._NIL;
    }

    /// <summary>The lines under the standard page head: the range or election and the column heads.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PostPageHeader(params __Usual[] x)
    {
        // When an election is given, it replaces the date line.
        if (!RT.Empty(cPGYR))
        {
            FcSay(nLineNo, nBegCol, "Election:", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nBegCol + 14, cPGYR + "  (" + ZipCodes.Functions.XSayPGYR(cPGYR) + ")", __Usual._NIL, 1, false, false, 32);
        }
        else
        {
            FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nBegCol + 14, ZipCodes.Functions.XDateSpell(dDate1, true, false) + " to " + ZipCodes.Functions.XDateSpell(dDate2, true, false), __Usual._NIL, 1, false, false, 32);
        }
        AddLine(1);
        Midline(1);
        FcSay(nLineNo, nBegCol + 7, "File", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, nBegCol + 10, "Name", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, nEndCol - 39, "Max", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, nEndCol - 26, "Contributed", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, nEndCol - 13, "Refunds", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, nEndCol, "Over Limit", __Usual._NIL, 2, true, false, 32);
        AddLine(1);
        // PrinterExpose calls this after every PageHeader, so each page repeats the range and the
        // column heads.
        Midline(1);
        return __Usual._NIL;
    }

    /// <summary>True when a receipt or refund row of the current branch falls in the election or range.</summary>
    private bool InPeriod(XUseFile oFile)
    {
        // Rows of other branches never count. With an election, only the trimmed OPGYR is tested;
        // otherwise ODATE must lie in the range, both ends inclusive.
        if (!__Usual.__InexactEquals(oFile.FIELDGET("FBRANCH"), ZipCodes.Functions.GLOnBRANCHNO))
        {
            return false;
        }
        if (!RT.Empty(cPGYR))
        {
            return Core.AllTrim((string)oFile.FIELDGET("OPGYR")) == cPGYR;
        }
        __Date dDate = (__Date)oFile.FIELDGET("ODATE");
        return dDate >= dDate1 && dDate <= dDate2;
    }

    /// <summary>Refunds to nClient in the period: disbursements with one of the refund codes.</summary>
    private __Float Refunds(__Usual nClient)
    {
        __Float nRefund = 0;
        // Without refund codes, the disbursement file is not read at all.
        if (cRefund.Length == 0)
        {
            return nRefund;
        }
        // The whole disbursement file is scanned on each call and left at end of file. Every
        // condition below must hold for a row to count.
        oEopnKsh.GoTop();
        while (!(bool)oEopnKsh.EoF)
        {
            string cCode = Core.AllTrim((string)oEopnKsh.FIELDGET("OCODE"));
            // The slash added to the code matches the slash-ended list: code B2 looks for "B2/" in
            // "A1/B2/".
            if (__Usual.__InexactEquals(oEopnKsh.FIELDGET("OANO"), nClient) && cCode.Length > 0 && Core.Instr(cCode + "/", cRefund) && InPeriod(oEopnKsh))
            {
                nRefund = nRefund + (__Float)oEopnKsh.FIELDGET("OAMT");
            }
            oEopnKsh.Skip(1);
        }
        return nRefund;
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        __Array aCsv = new __Array(new __Usual[] { new __Array(new __Usual[] { "Key", "File #", "Name", "Max", "Contributed", "Refunds", "Over Limit" }) });
        int nChecked = 0, nCounted = 0;

        ReCalc(110);
        // FILE order keeps each donor's receipts together for the grouping loop below, which ends
        // at the first change of OANO.
        oRopnKsh.SetOrder("FILE");
        oMaster.SetOrder("FILE");
        ReportPrintHelp.Say(oFxHelp, "Checking Donor File");
        ReportPrintHelp.BarInit(oPrintBar, oRopnKsh.RecCount);
        PageHeader();
        PostPageHeader();
        oRopnKsh.GoTop();
        // One pass per donor. The inner loop always skips at least one record, so the scan always
        // moves on. Breaking out on abort still prints the totals line and the footer.
        while (!(bool)oRopnKsh.EoF)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            __Usual nClient = oRopnKsh.FIELDGET("OANO");
            string cKey = ZipCodes.Functions.XGetKey((uint)nClient, oMaster);
            // Only key 1 with the individual box, or key 2 with the PAC box, counts. A donor of
            // any other kind is stepped over with nothing summed.
            bool lKind = (cKey == "1" && lPersons) || (cKey == "2" && lPac);
            __Float nGiven = 0;
            while (!(bool)oRopnKsh.EoF && __Usual.__InexactEquals(oRopnKsh.FIELDGET("OANO"), nClient))
            {
                if (lKind && InPeriod(oRopnKsh))
                {
                    nGiven = nGiven + (__Float)oRopnKsh.FIELDGET("OAMT");
                }
                oRopnKsh.Skip(1);
                ReportPrintHelp.Say(oFxChecked, RT.Str2((__Float)(++nChecked), 7));
                ReportPrintHelp.BarStep(oPrintBar);
            }
            __Float nMax = cKey == "1" ? nIndMax : nPacMax;
            // Refunds take a full scan of the disbursements, so they are read only for donors
            // already over the limit before refunds.
            if (lKind && nGiven > nMax)
            {
                __Float nRefund = Refunds(nClient);
                // Example: limit 2900, given 3500 and refunds 400 leave 200 over, so the donor is
                // listed. Refunds of 700 give -100, so the donor is left out.
                __Float nOver = nGiven - nRefund - nMax;
                if (nOver > 0)
                {
                    string cName = Core.AllTrim((string)oMaster.FIELDGET("FLOOKUP"));
                    // Before each row, a new page is started, with the post-header, when fewer
                    // than three lines remain.
                    if (nLineNo >= nMaxLin - 3)
                    {
                        PageHeader();
                        PostPageHeader();
                    }
                    FnSay(nLineNo, nBegCol + 7, nClient, "9999999", 2, false, false, 32);
                    FcSay(nLineNo, nBegCol + 10, cName, 40, 1, false, false, 32);
                    FnSay(nLineNo, nEndCol - 39, nMax, "9,999,999.99", 2, false, false, 32);
                    FnSay(nLineNo, nEndCol - 26, nGiven, "9,999,999.99", 2, false, false, 32);
                    FnSay(nLineNo, nEndCol - 13, nRefund, "9,999,999.99", 2, false, false, 32);
                    FnSay(nLineNo, nEndCol, nOver, "9,999,999.99", 2, true, false, 32);
                    AddLine(1);
                    // The CSV row holds the same values as the printed row, led by the key's
                    // abbreviation.
                    RT.AAdd(aCsv, new __Array(new __Usual[] { ZipCodes.Functions.XSayKeyAbbrv(cKey), nClient, cName, nMax, nGiven, nRefund, nOver }));
                    ReportPrintHelp.Say(oFxCounted, RT.Str2((__Float)(++nCounted), 7));
                }
            }
        }
        Midline(1);
        // The count is of donors listed, not of donors checked.
        FcSay(nLineNo, nBegCol + 10, "Donors over the limit: " + Core.LTrim(RT.Str2((__Float)nCounted, 7)), __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        PageFooter("End of Report");
        // The CSV, header row included, is written only when a file name was given.
        if (cFileName.Length > 0)
        {
            Exp2CSV(aCsv, cFileName);
        }
        return lSomethingPrinted;
    }
}
