// ContLevelPrint: the report of ContLevelWin ("Contribution Level Report"), which no file held,
// written from the window: it hands over the date range, two election codes (PGYR), a receipt
// code, the summary choice of its radio group (C by receipt code, N by county, L by location) and
// the ROPN, MASTER, COM and LOC files. For each group the report gives the receipts in the range,
// the donors who gave them, the amount, the average and the largest receipt. The window holds no
// amount brackets, so the report has none.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// Calls must come in order: the constructor, then InitValues and InitFiles, then PrinterExpose,
/// which reads the filter fields and walks oRopnKsh. InitFiles casts the receipt file directly, so
/// it must be supplied, while the other three files may be absent.
/// </summary>
public class ContLevelPrint : XPrintBase
{
    /// <summary>
    /// oRopnKsh is the only file walked record by record; oComKsh and oLocKsh are read only by
    /// DescOf to find group descriptions.
    /// </summary>
    private XUseFile oRopnKsh;
    private XUseFile oMaster;
    private XUseFile oComKsh;
    private XUseFile oLocKsh;
    private __Date dDate1;
    private __Date dDate2;
    private __Array aPGYR;
    private string cCode = "";
    private string cSummary = "C";
    private string cFileName = "";
    private XFixedText oFxChecked;
    private XFixedText oFxCounted;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public ContLevelPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "dDate1", "dDate2", "aPGYR", "cCode", "cSummary", "cFileName", "oFxChecked", "oFxCounted", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        // Each type test goes through ReportPrintHelp.Arg, and x[n] is read directly only after
        // that test has passed.
        __Usual uPGYR = ReportPrintHelp.Arg(x, 2);
        // A missing or non-date value leaves NullDate, which PrinterExpose treats as an open end
        // of the range.
        dDate1 = RT.IsDate(ReportPrintHelp.Arg(x, 0)) ? (__Date)x[0] : __Date.NullDate();
        dDate2 = RT.IsDate(ReportPrintHelp.Arg(x, 1)) ? (__Date)x[1] : __Date.NullDate();
        // aPGYR is rebuilt on every call. Blank entries are dropped and the rest are trimmed, so
        // {"X1 ", ""} becomes {"X1"}. An empty list later lets every period pass.
        aPGYR = new __Array(new __Usual[0]);
        if (RT.IsArray(uPGYR))
        {
            foreach (__Usual u in (__Array)uPGYR)
            {
                if (!RT.Empty(u))
                {
                    RT.AAdd(aPGYR, Core.AllTrim(RT.AsString(u)));
                }
            }
        }
        cCode = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 3)));
        // A non-string or empty value falls back to "C". Any value other than "N" or "L" groups by
        // code in GroupOf, but DescOf looks up descriptions only for exactly "C" or "L". So "c"
        // would group by code with blank descriptions.
        cSummary = RT.IsString(ReportPrintHelp.Arg(x, 4)) && !RT.Empty(x[4]) ? (string)x[4] : "C";
        cFileName = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 5)));
        oFxChecked = __Usual.ToObject(ReportPrintHelp.Arg(x, 6)) as XFixedText;
        oFxCounted = __Usual.ToObject(ReportPrintHelp.Arg(x, 7)) as XFixedText;
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 8)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 9)) as XFixedText;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oRopnKsh", "oMaster", "oComKsh", "oLocKsh" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        // SetOrder("FILE") below puts the receipts in file-number order, and the donor counting in
        // PrinterExpose relies on that order.
        oRopnKsh = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 0));
        oMaster = __Usual.ToObject(ReportPrintHelp.Arg(x, 1)) as XUseFile;
        oComKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 2)) as XUseFile;
        oLocKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 3)) as XUseFile;
        oRopnKsh.SetOrder("FILE");
        if (oMaster != null)
        {
            oMaster.SetOrder("FILE");
        }
        return __Usual._NIL;
    }

    /// <summary>The group of the current receipt: its code, its county or its location.</summary>
    private string GroupOf()
    {
        // The comparison is exact and case-sensitive. The field value is trimmed so that trailing
        // padding does not split a group.
        switch (cSummary)
        {
            case "N":
                return Core.AllTrim((string)oRopnKsh.FIELDGET("OCOUNTY"));
            case "L":
                return Core.AllTrim((string)oRopnKsh.FIELDGET("OLCODE"));
            default:
                return Core.AllTrim((string)oRopnKsh.FIELDGET("OCODE"));
        }
    }

    /// <summary>The description of a group from the code file of the summary (COM or LOC), if it is there.</summary>
    private string DescOf(string cGroup)
    {
        // County summaries ("N") have no code file, so their description is always empty.
        XUseFile oFile = cSummary == "L" ? oLocKsh : (cSummary == "C" ? oComKsh : null);
        if (oFile == null || cGroup.Length == 0)
        {
            return "";
        }
        // Each call scans the code file from the top, which costs one pass per printed group. The
        // first trimmed FCODE that matches wins, and the file's record pointer is left where the
        // scan stopped.
        oFile.GoTop();
        while (!(bool)oFile.EoF)
        {
            if (Core.AllTrim((string)oFile.FIELDGET("FCODE")) == cGroup)
            {
                return Core.AllTrim((string)oFile.FIELDGET("FDESC"));
            }
            oFile.Skip(1);
        }
        return "";
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        // Each group: {group, receipts, donors, amount, largest, last donor counted}.
        __Array aGroups = new __Array(new __Usual[0]);
        // The CSV table starts with its header row. Group rows are appended in printed order, and
        // the totals line is not added.
        __Array aCsv = new __Array(new __Usual[] { new __Array(new __Usual[] { "Group", "Description", "Receipts", "Donors", "Amount", "Average", "Largest" }) });
        int nChecked = 0, nCounted = 0, nReceipts = 0;
        __Float nTotal = 0;
        string cTitle2 = cSummary == "N" ? "County" : (cSummary == "L" ? ZipCodes.Functions.GLOcLOCLABEL : "Code");

        ReCalc(96);
        ReportPrintHelp.Say(oFxHelp, "Counting");
        // The bar is sized to every record and stepped once for each record, matching or not, so
        // it is full when the walk completes.
        ReportPrintHelp.BarInit(oPrintBar, oRopnKsh.RecCount);
        oRopnKsh.GoTop();
        while (!(bool)oRopnKsh.EoF)
        {
            RT.DoEvents();
            // Aborting only stops the walk; the groups gathered so far are still sorted and
            // printed.
            if (lAbortPrint)
            {
                break;
            }
            __Date dDate = (__Date)oRopnKsh.FIELDGET("ODATE");
            // The branch must match, and the date range is inclusive, with an empty bound left
            // open. An empty aPGYR accepts any period (AScan gives a 1-based position, or 0 when
            // absent). A non-empty cCode must equal the trimmed OCODE. With only dDate2 set, all
            // receipts up to and including that date pass.
            if (__Usual.__InexactEquals(oRopnKsh.FIELDGET("FBRANCH"), ZipCodes.Functions.GLOnBRANCHNO)
                && (RT.Empty(dDate1) || dDate >= dDate1) && (RT.Empty(dDate2) || dDate <= dDate2)
                && (RT.ALen(aPGYR) == 0 || RT.AScan(aPGYR, Core.AllTrim((string)oRopnKsh.FIELDGET("OPGYR"))) > 0)
                && (cCode.Length == 0 || Core.AllTrim((string)oRopnKsh.FIELDGET("OCODE")) == cCode))
            {
                string cGroup = GroupOf();
                __Float nAmt = (__Float)oRopnKsh.FIELDGET("OAMT");
                __Usual nAno = oRopnKsh.FIELDGET("OANO");
                __Array aRow = null;
                foreach (__Usual u in aGroups)
                {
                    if ((string)((__Array)u)[0] == cGroup)
                    {
                        aRow = (__Array)u;
                    }
                }
                if (aRow == null)
                {
                    // The row layout is {group, receipts, donors, amount, largest, last donor}.
                    // The largest starts at 0, so a group with only negative amounts shows 0 as
                    // its largest.
                    aRow = new __Array(new __Usual[] { cGroup, 0, 0, (__Float)0, (__Float)0, 0 });
                    RT.AAdd(aGroups, aRow);
                }
                aRow[1] = aRow[1] + 1;
                // The receipts are read in file number order, so a donor is new to a group when
                // the group's last donor differs.
                if (!__Usual.__InexactEquals(aRow[5], nAno))
                {
                    aRow[2] = aRow[2] + 1;
                    aRow[5] = nAno;
                }
                aRow[3] = (__Float)aRow[3] + nAmt;
                if (nAmt > (__Float)aRow[4])
                {
                    aRow[4] = nAmt;
                }
                nReceipts++;
                nTotal = nTotal + nAmt;
                ReportPrintHelp.Say(oFxCounted, RT.Str2((__Float)(++nCounted), 7));
            }
            oRopnKsh.Skip(1);
            // nChecked counts every record examined, while nCounted above rises in step with
            // nReceipts.
            ReportPrintHelp.Say(oFxChecked, RT.Str2((__Float)(++nChecked), 7));
            ReportPrintHelp.BarStep(oPrintBar);
        }

        ReportPrintHelp.Say(oFxHelp, "Generating Report");
        // This sorts the groups ascending by name. The block compares element 0, which its source
        // text a[1] names in 1-based terms.
        RT.ASort(aGroups, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((a, b) => RT.__StringCompare((string)((__Array)a)[0], (string)((__Array)b)[0]) < 0), "{|a,b| a[1] < b[1]}"));
        PageHeader();
        // Only the first two period codes go into the heading, so {"A", "B", "C"} prints as
        // "Election A, B".
        FcSay(nLineNo, nBegCol, "Receipts between " + ZipCodes.Functions.XDateSpell(dDate1, false, false) + " and " + ZipCodes.Functions.XDateSpell(dDate2, false, false)
            + (RT.ALen(aPGYR) > 0 ? "  Election " + (string)aPGYR[0] + (RT.ALen(aPGYR) > 1 ? ", " + (string)aPGYR[1] : "") : "")
            + (cCode.Length > 0 ? "  Code " + cCode : ""), __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        Midline(1);
        FcSay(nLineNo, nBegCol, cTitle2, __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 46, "Receipts", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 55, "Donors", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 70, "Amount", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 82, "Average", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 94, "Largest", __Usual._NIL, 2, true, false, 32);
        AddLine(1);
        Midline(1);
        for (int i = 1; i <= (int)RT.ALen(aGroups); i++)
        {
            __Array aRow = (__Array)aGroups[i - 1];
            string cDesc = DescOf((string)aRow[0]);
            // Every row was created on a receipt, so aRow[1] is at least 1 and the divisor is
            // never zero. For example, 3 receipts totalling 150.00 average 50.00.
            __Float nAverage = (__Float)aRow[3] / (double)(int)aRow[1];
            // A new page starts once fewer than three lines remain before nMaxLin.
            if (nLineNo >= nMaxLin - 3)
            {
                PageHeader();
            }
            FcSay(nLineNo, nBegCol, RT.Empty(aRow[0]) ? "(none)" : aRow[0], __Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, nBegCol + 12, cDesc, 24, 1, false, false, 32);
            FnSay(nLineNo, 46, aRow[1], "9,999,999", 2, false, false, 32);
            FnSay(nLineNo, 55, aRow[2], "9,999,999", 2, false, false, 32);
            FnSay(nLineNo, 70, aRow[3], "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 82, nAverage, "9,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 94, aRow[4], "9,999,999.99", 2, false, false, 32);
            AddLine(1);
            // The CSV row keeps an empty group empty instead of writing "(none)", and it carries
            // the same computed average.
            RT.AAdd(aCsv, new __Array(new __Usual[] { aRow[0], cDesc, aRow[1], aRow[2], aRow[3], nAverage, aRow[4] }));
        }
        Midline(1);
        FcSay(nLineNo, nBegCol, "Totals", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 46, nReceipts, "9,999,999", 2, true, false, 32);
        FnSay(nLineNo, 70, nTotal, "99,999,999.99", 2, true, false, 32);
        AddLine(1);
        PageFooter("End of Report");

        // The CSV is written only when a file name was given, and only after the printout has
        // finished.
        if (cFileName.Length > 0)
        {
            Exp2CSV(aCsv, cFileName);
        }
        return lSomethingPrinted;
    }
}
