// ContSumPrint: the printout of ContSummaryWin ("Receipt Summary"), which no file held, written from
// the window: MakeRpt has already written one row a donor into the browse table (XBrowserFile,
// handed over last in InitFiles) with Key, FileNum, Name, City, State, Total, Last_Date, a column
// per election period (aBuffers, the period list), High_Cont/High_Date and Last_Cont when asked.
// The printout lists those rows (file number, name, city and state, then the amount columns of the
// table in their order) with the column totals and the number of donors at the end.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// PrinterExpose reads only the browse table oBrwxxx. InitFiles, which casts that file directly,
/// must therefore run before it; the other files and values are only stored.
/// </summary>
public class ContSumPrint : XPrintBase
{
    private XUseFile oMaster;
    private XUseFile oMastr2;
    private XUseFile oRopnKsh;
    private XUseFile oBrwxxx;
    private __Array aPGYR;
    private __Date dDate1A;
    private __Date dDate2A;
    private __Date dDate1B;
    private __Date dDate2B;
    private string cKeyStr = "";
    private string cElection = "";
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;
    private XFixedText oFxRecords;
    private XFixedText oFxTotal;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public ContSumPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "aPGYR", "dDate1A", "dDate2A", "dDate1B", "dDate2B", "cKeyStr", "cElection", "oPrintBar", "oFxHelp", "oFxRecords", "oFxTotal" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        // aPGYR is taken as given, without the trimming and blank-dropping that ContLevelPrint
        // applies. A non-array becomes an empty array.
        aPGYR = RT.IsArray(ReportPrintHelp.Arg(x, 0)) ? (__Array)x[0] : new __Array(new __Usual[0]);
        dDate1A = RT.IsDate(ReportPrintHelp.Arg(x, 1)) ? (__Date)x[1] : __Date.NullDate();
        dDate2A = RT.IsDate(ReportPrintHelp.Arg(x, 2)) ? (__Date)x[2] : __Date.NullDate();
        dDate1B = RT.IsDate(ReportPrintHelp.Arg(x, 3)) ? (__Date)x[3] : __Date.NullDate();
        dDate2B = RT.IsDate(ReportPrintHelp.Arg(x, 4)) ? (__Date)x[4] : __Date.NullDate();
        cKeyStr = RT.AsString(ReportPrintHelp.Arg(x, 5));
        cElection = RT.AsString(ReportPrintHelp.Arg(x, 6));
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 7)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 8)) as XFixedText;
        oFxRecords = __Usual.ToObject(ReportPrintHelp.Arg(x, 9)) as XFixedText;
        oFxTotal = __Usual.ToObject(ReportPrintHelp.Arg(x, 10)) as XFixedText;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oRopnKsh", "oBrwxxx" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        oMaster = __Usual.ToObject(ReportPrintHelp.Arg(x, 0)) as XUseFile;
        oMastr2 = __Usual.ToObject(ReportPrintHelp.Arg(x, 1)) as XUseFile;
        oRopnKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 2)) as XUseFile;
        oBrwxxx = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 3));
        return __Usual._NIL;
    }

    /// <summary>The amount columns of the browse table: its numeric fields in their order, {name, position}.</summary>
    private __Array AmountColumns()
    {
        // Every numeric field becomes a column, whatever its name, in field order. For example,
        // fields FILENUM (C), NAME (C), TOTAL (N) and HIGH_CONT (N) give {{"TOTAL", 3},
        // {"HIGH_CONT", 4}}.
        __Array aCols = new __Array(new __Usual[0]);
        for (uint i = 1; i <= (uint)oBrwxxx.FCount; i++)
        {
            if (__Usual.__InexactEquals(oBrwxxx.FieldInfo(2, i), "N"))
            {
                RT.AAdd(aCols, new __Array(new __Usual[] { Core.AllTrim(RT.AsString(oBrwxxx.FieldName(i))), i }));
            }
        }
        return aCols;
    }

    private string DateRange(__Date d1, __Date d2)
    {
        return ZipCodes.Functions.XDateSpell(d1, false, false) + " to " + ZipCodes.Functions.XDateSpell(d2, false, false);
    }

    private void Heads(__Array aCols)
    {
        // Amount columns start at 66 and step by 12, so three columns sit at 66, 78 and 90.
        // PrinterExpose uses the same positions for rows and totals.
        int nCol = 66;
        PageHeader();
        // The date line appears only when the first range has a bound. The second range is
        // appended only in that case, so a second range on its own is not shown.
        if (!RT.Empty(dDate1A) || !RT.Empty(dDate2A))
        {
            FcSay(nLineNo, nBegCol, "Receipts " + DateRange(dDate1A, dDate2A) + (!RT.Empty(dDate1B) || !RT.Empty(dDate2B) ? ", also " + DateRange(dDate1B, dDate2B) : ""), __Usual._NIL, 1, true, false, 32);
            AddLine(1);
        }
        Midline(1);
        FcSay(nLineNo, 8, "File #", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 10, "Name", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 42, "City, State", __Usual._NIL, 1, true, false, 32);
        foreach (__Usual u in aCols)
        {
            FcSay(nLineNo, nCol, Core.Proper((string)((__Array)u)[0]), __Usual._NIL, 2, true, false, 32);
            nCol += 12;
        }
        AddLine(1);
        Midline(1);
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        __Array aCols = AmountColumns();
        __Array aTotals = RT.ArrayNew(RT.ALen(aCols));
        int nDonors = 0;
        int nCol;

        // The width grows with the column count. Five columns need 66 + 60 = 126, which is raised
        // to the 128 minimum, while six need 138.
        ReCalc(System.Math.Max(128, 66 + 12 * (int)RT.ALen(aCols)));
        // RT.ArrayNew leaves NIL elements, so each total is set to 0 first, ready for the
        // additions below.
        for (int j = 1; j <= (int)RT.ALen(aCols); j++)
        {
            aTotals[j - 1] = (__Float)0;
        }
        ReportPrintHelp.Say(oFxHelp, "Generating Report");
        ReportPrintHelp.BarInit(oPrintBar, oBrwxxx.RecCount);
        Heads(aCols);
        oBrwxxx.GoTop();
        while (!(bool)oBrwxxx.EoF)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            // When fewer than three lines remain, Heads prints the page header, the date line and
            // the column titles again.
            if (nLineNo >= nMaxLin - 3)
            {
                Heads(aCols);
            }
            FcSay(nLineNo, 8, Core.AllTrim((string)oBrwxxx.FIELDGET("FILENUM")), __Usual._NIL, 2, false, false, 32);
            FcSay(nLineNo, 10, Core.AllTrim((string)oBrwxxx.FIELDGET("NAME")), 31, 1, false, false, 32);
            // City is trimmed but State is not, so any padding in State stays in the printed text.
            FcSay(nLineNo, 42, Core.AllTrim((string)oBrwxxx.FIELDGET("CITY")) + ", " + (string)oBrwxxx.FIELDGET("STATE"), 22, 1, false, false, 32);
            nCol = 66;
            for (int j = 1; j <= (int)RT.ALen(aCols); j++)
            {
                // aCols[j − 1, 1] is the field position, so the value is read by position rather
                // than by name.
                __Usual nValue = oBrwxxx.FIELDGET(aCols[j - 1, 1]);
                FnSay(nLineNo, nCol, nValue, "9,999,999.99", 2, false, false, 32);
                aTotals[j - 1] = (__Float)aTotals[j - 1] + (__Float)nValue;
                nCol += 12;
            }
            AddLine(1);
            nDonors++;
            ReportPrintHelp.Say(oFxRecords, RT.Str2((__Float)nDonors, 7));
            ReportPrintHelp.BarStep(oPrintBar);
            // The skip comes after the row has been printed and counted. An abort leaves the loop
            // early, but the totals of the rows read so far are still printed.
            oBrwxxx.Skip(1);
        }
        // This threshold is one line stricter than the one inside the loop, leaving room for the
        // midline and the totals line.
        if (nLineNo >= nMaxLin - 4)
        {
            Heads(aCols);
        }
        Midline(1);
        FcSay(nLineNo, 10, "Totals (" + Core.LTrim(RT.Str2((__Float)nDonors, 7)) + " donors)", __Usual._NIL, 1, true, false, 32);
        nCol = 66;
        for (int j = 1; j <= (int)RT.ALen(aCols); j++)
        {
            FnSay(nLineNo, nCol, aTotals[j - 1], "9,999,999.99", 2, true, false, 32);
            nCol += 12;
        }
        AddLine(1);
        if (RT.ALen(aCols) > 0)
        {
            // The status field shows only the first numeric column's total, as a 12-wide string
            // with 2 decimals. With no numeric columns, it is left untouched.
            ReportPrintHelp.Say(oFxTotal, RT.Str((__Float)aTotals[0], 12, 2));
        }
        PageFooter("End of Report");
        return lSomethingPrinted;
    }

}
