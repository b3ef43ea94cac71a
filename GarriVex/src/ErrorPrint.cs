/*
 * Prints an error report for the window that owns it. The error text, application and time come
 * from the parent's ErrorBuffer, ErrorApp and ErrorTime through IVarGet. PrinterExpose writes a
 * header block with version, build and program date, plus the branch phone, fax and email from
 * GLOoIVBRANCH. It then prints the error text wrapped line by line, starting a new page header
 * when the page fills. Strings converted for FFirst are pinned in pinHandleAnchor and released in
 * the finally block.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Reflection;

public partial class ErrorPrint : XPrintBase
{

    [ClipperCallingConvention(new string[] {})]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        System.Collections.Generic.List<IntPtr> pinHandleAnchor = new System.Collections.Generic.List<IntPtr>();
        try
        {
            string cBuffer = "";
            string cApp = "";
            uint nCount, lLoop;
            cBuffer = AllTrim((string)IVarGet(oParentWD, "ErrorBuffer"));
            cApp = AllTrim((string)IVarGet(oParentWD, "ErrorApp"));
            // FFirst looks for the application path as a file. When it is found, FDate gives that
            // file's date, which is appended in parentheses after three spaces.
            if (FFirst((string)new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz(cApp, pinHandleAnchor)), 0u))
            {
                cApp = cApp + "   (" + DToC((__Date)FDate()) + ")";
            }
            // Line count is taken at width 76, the same width the lines are printed at below.
            nCount = MLCount((__Usual)cBuffer, (__Usual)76);
            this.ReCalc((__Usual)96);
            this.cTitle = "Tordanix Error Report";
            this.PageHeader();
            // Each header row is written at the current nLineNo: the left label at column 5, its
            // value at 20, the right label at 82 and its value at nEndCol. AddLine then moves down
            // 2 lines, or 3 before the message section.
            this.FcSay((__Usual)this.nLineNo, (__Usual)5, (__Usual)"Version:", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)20, (__Usual)(Functions.GLOcVERSION + "   (Build " + LTrim(Str2((__Float)Functions.GLOnBUILDNUM, (uint)4)) + ")   " + DToC(Functions.GLOdPROGDATE)), __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)82, (__Usual)"Phone:", __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)1);
            this.FcSay((__Usual)this.nLineNo, (__Usual)this.nEndCol, (__Usual)Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20tel1), __Usual._NIL, (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)2);
            this.AddLine((__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)5, (__Usual)"Application:", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)20, (__Usual)cApp, __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)82, (__Usual)"Fax:", __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)1);
            this.FcSay((__Usual)this.nLineNo, (__Usual)this.nEndCol, (__Usual)Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20fax), __Usual._NIL, (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)2);
            this.AddLine((__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)5, (__Usual)"Occurred:", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)20, IVarGet(oParentWD, "ErrorTime"), __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)2);
            this.FcSay((__Usual)this.nLineNo, (__Usual)this.nEndCol, (__Usual)RTrim((string)Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20email)), __Usual._NIL, (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)2);
            this.AddLine((__Usual)3);
            this.FcSay((__Usual)this.nLineNo, (__Usual)5, (__Usual)"Error Message:", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)2);
            for (lLoop = 1; lLoop <= nCount; lLoop += 1)
            {
                // Before each message line, a line number above nMaxLin - 1 prints a new page
                // header first. For example, with nMaxLin 60, a line due at row 60 starts a new
                // page.
                if (this.nLineNo > this.nMaxLin - 1)
                {
                    this.PageHeader();
                }
                // MemoLine returns line lLoop of the buffer wrapped at 76 characters with tab
                // width 4, the same wrapping nCount was counted with. Each pass therefore prints
                // exactly one wrapped line.
                this.FcSay((__Usual)this.nLineNo, (__Usual)20, (__Usual)MemoLine(cBuffer, 76u, lLoop, 4u, true), __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)2);
                this.AddLine((__Usual)1);
            }
            this.PageFooter((__Usual)"End of Report");
            // The result is the lSomethingPrinted flag, not a fixed value, so the caller learns
            // whether any output was produced.
            return this.lSomethingPrinted;
        }
        finally
        {
            XSharp.Internal.CompilerServices.String2PszRelease(pinHandleAnchor);
        }
    }

    /// <summary>
    /// Arguments go straight to the base constructor. ErrorWindow.PrintDisplay passes itself as the
    /// first argument.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public ErrorPrint(params __Usual[] x) : base(x)
    {
    }

}
