/*
 * Prints a tabular report from rows that callers supply ahead of time, on top of the XPrintBase
 * printing engine. InitFiles and InitValues copy positional arguments into fields. PrinterExpose
 * reads aReport, which InitValues sets, so InitValues must run first. PostPageHeader reads the two
 * dates that InitValues also sets. PrinterExpose prints the page and column headers, one line per
 * row with page breaks near the bottom margin, and then a closing footer.
 */
using ZipCodes;
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using static ZipCodes.Functions;
using static XSharp.RT.Functions;

public class DefaultCatPrint : XPrintBase
{
    private XUseFile oMaster;

    private XUseFile oRopnKsh;

    private XUseFile oEopnKsh;

    private __Date dDate1;

    private __Date dDate2;

    private bool lBlank;

    private __Array aReport;

    private XProgressBar oPrintBar;

    private XFixedText oFxHelp;

    [ClipperCallingConvention(new string[]
    {
        "oMaster",
        "oRopnKsh",
        "oEopnKsh"
    })]
    public virtual __Usual InitFiles([CompilerGenerated]  params __Usual[] x)
    {
        // Arguments are positional, in the order the attribute names them, and any argument not
        // passed is taken as NIL.
        int num = (x != null) ? x.Length : 0;
        __Usual uSelf = (num >= 1) ? x[0] : __Usual._NIL;
        __Usual uSelf2 = (num >= 2) ? x[1] : __Usual._NIL;
        __Usual uSelf3 = (num >= 3) ? x[2] : __Usual._NIL;
        this.oMaster = (XUseFile)__Usual.ToObject(uSelf);
        this.oRopnKsh = (XUseFile)__Usual.ToObject(uSelf2);
        this.oEopnKsh = (XUseFile)__Usual.ToObject(uSelf3);
        return __Usual._NIL;
    }
    [ClipperCallingConvention(new string[]
    {
        "dDate1",
        "dDate2",
        "lBlank",
        "aReport",
        "oPrintBar",
        "oFxHelp"
    })]
    public virtual __Usual InitValues([CompilerGenerated]  params __Usual[] x)
    {
        int num = (x != null) ? x.Length : 0;
        __Usual uSelf = (num >= 1) ? x[0] : __Usual._NIL;
        __Usual uSelf2 = (num >= 2) ? x[1] : __Usual._NIL;
        __Usual uSelf3 = (num >= 3) ? x[2] : __Usual._NIL;
        __Usual uSelf4 = (num >= 4) ? x[3] : __Usual._NIL;
        __Usual uSelf5 = (num >= 5) ? x[4] : __Usual._NIL;
        __Usual uSelf6 = (num >= 6) ? x[5] : __Usual._NIL;
        // The six arguments arrive in the order dates, flag, row array, progress bar and help
        // text, matching the attribute's name list.
        this.dDate1 = (__Date)uSelf;
        this.dDate2 = (__Date)uSelf2;
        this.lBlank = (bool)uSelf3;
        // Each element of aReport must itself be an array of at least eight values, read by
        // PrinterExpose as number, name, date, amount, stored, correct, type and note.
        this.aReport = (__Array)uSelf4;
        this.oPrintBar = (XProgressBar)__Usual.ToObject(uSelf5);
        this.oFxHelp = (XFixedText)__Usual.ToObject(uSelf6);
        return __Usual._NIL;
    }
    [ClipperCallingConvention(new string[]
    {

    })]
    public virtual __Usual PostPageHeader([CompilerGenerated]  params __Usual[] x)
    {
        // The "Aggregate Dates:" label and the date range go on the same line, and then AddLine(2)
        // moves down two lines before the column titles.
        this.FcSay(new __Usual[]
            {this.nLineNo, this.nBegCol, "Aggregate Dates:",
                __Usual._NIL, 1, true, false, 32});
        FcSay(new __Usual[]
            {this.nLineNo, 25, XDateSpell(this.dDate1, false, false) + " to " +
                                XDateSpell(this.dDate2, false, false), __Usual._NIL, 1, false,
                  false, 32});
        this.AddLine(new __Usual[]
            {2});
        // The column titles use columns 12, 15, 52, 68, 72, 80, 90 and 110, the same positions
        // PrinterExpose uses for row values, so moving a column means changing both methods.
        this.FcSay(new __Usual[]
            {this.nLineNo, 12, "File", __Usual._NIL, 2,
                true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 78, ZipCodes.Functions.GLOcSCHFORM,
                __Usual._NIL, 3, true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 90, "Transaction", __Usual._NIL,
                1, true, false, 32});
        this.AddLine(new __Usual[]
            {1});
        this.FcSay(new __Usual[]
             {this.nLineNo, 12, "Number", __Usual._NIL, 2,
                 true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 15, "Name", __Usual._NIL, 1,
                true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 52, "Date", __Usual._NIL, 3,
                true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 68, "Amount", __Usual._NIL, 2, true,
                    false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 72, "Stored", __Usual._NIL, 1,
                true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 80, "Correct", __Usual._NIL, 1,
                true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 90, "Type", __Usual._NIL, 1,
                true, false, 32});
        this.FcSay(new __Usual[]
            {this.nLineNo, 110, "Note", __Usual._NIL, 1,
                true, false, 32});
        this.AddLine(new __Usual[]
            {1});
        // Midline separates the titles from the first data row, and it also runs after each page
        // break, because PrinterExpose calls this method again there.
        this.Midline(new __Usual[]
            {1});
        return __Usual._NIL;
    }
    [ClipperCallingConvention(new string[]
    {
        
    })]
    public override __Usual PrinterExpose([CompilerGenerated]  params __Usual[] x)
    {
        // The recalculation runs before the first header is printed.
        this.ReCalc(new __Usual[]
            {128});
        this.PageHeader();
        this.PostPageHeader();
        // ALen gives the row count and the loop counts from 1. An empty aReport prints only the
        // headers and the footer.
        uint num = ALen(this.aReport);
        uint num2 = 1u;
        while (num2 <= num)
        {
            // When nMaxLin is 60, the check sends control here once nLineNo reaches 58, and both
            // header blocks are printed again before the row.
            if (this.nLineNo > checked(this.nMaxLin - 3))
            {
                this.PageHeader();
                this.PostPageHeader();
            }
            // num2 counts from 1, so it is reduced by one to index the zero-based aReport, and the
            // row's own fields are read with zero-based indexes 0 to 7.
            __Array aRow = (__Array)this.aReport[checked((int)num2 - 1)];
            // The record number is formatted with the picture "9999999", and the amount below it
            // uses "9,999,999.99".
            this.FnSay(new __Usual[]
                {this.nLineNo, 12, aRow[0], "9999999",
                    2, false, false, 32});
            this.FcSay(new __Usual[]
                {this.nLineNo, 15, aRow[1], __Usual._NIL, 1,
                    false, false, 32});
            // The date is turned into text with DToC so that FcSay can print it as a string.
            this.FcSay(new __Usual[]
                {this.nLineNo, 52,
                    XSharp.RT.Functions.DToC((__Date)aRow[2]),
                        __Usual._NIL, 3, false, false, 32});
            this.FnSay(new __Usual[]
                {this.nLineNo, 68, aRow[3], "9,999,999.99",
                    2, false, false, 32});
            this.FcSay(new __Usual[]
                {this.nLineNo, 72, aRow[4], __Usual._NIL, 1,
                    false, false, 32});
            this.FcSay(new __Usual[]
                {this.nLineNo, 80, aRow[5], __Usual._NIL, 1,
                    false, false, 32});
            this.FcSay(new __Usual[]
                {this.nLineNo, 90, aRow[6], __Usual._NIL, 1,
                    false, false, 32});
            this.FcSay(new __Usual[]
                {this.nLineNo, 110, aRow[7], __Usual._NIL, 1,
                    false, true, 32});
            // Each row takes one line, and the line number this advances is what the page-break
            // check above compares.
            this.AddLine(new __Usual[]
                {1});
            num2 = checked(num2 + 1u);
        }
        this.PageFooter(new __Usual[]
            {"End of Report"});
        // The result comes from the inherited lSomethingPrinted flag, not from how many rows were
        // printed.
        return this.lSomethingPrinted;
    }
    /// <summary>
    /// Every argument is passed straight to the base constructor, in the order of the names listed
    /// in the attribute.
    /// </summary>
    [ClipperCallingConvention(new string[]
    {
        "oWindow",
        "cJobName",
        "sOutDevice",
        "nReportNo",
        "nOrientation",
        "lBrowser"
    })]
    public DefaultCatPrint([CompilerGenerated]  params __Usual[] x) : base(x)
    {
    }
}
