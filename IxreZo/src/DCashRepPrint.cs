/*
 * Prints the per-day section of a daily cash report from running totals and a temporary memo file.
 * When lSummary is set, it writes one line per date with the item count, an amount per
 * payment-type column and a total, and adds the day total to nPageTot. Otherwise it writes a
 * month-and-day total line with an item count. In either mode, depending on the parent window's
 * SubtotalRBG value, it then walks the MemoFile records for that date, one group per _tcode,
 * printing each group's summed count and amount. The running totals and the column positions must
 * already be set before DCashDTot is called.
 */
using ZipCodes;
using XSharp;

public partial class DCashRepPrint : XPrintBase
{
    /// <summary>
    /// Open data files; DCashDTot reads only MemoFile, positioned by Seek on the date and advanced
    /// with Skip.
    /// </summary>
    private XUseFile oMaster;
    private XUseFile oRopnKsh;
    private XUseFile GlAccountFile;
    private XUseFile ReceiptCodeFile;
    private XUseFile LocationFile;
    private XUseFile oBatch;
    private XUseFile TempFile;
    private XUseFile MemoFile;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;
    private bool lTimePrint;
    /// <summary>
    /// Chooses between the one-line-per-day column layout (true) and the month/day total layout
    /// (false) in DCashDTot.
    /// </summary>
    private bool lSummary;
    private byte nFont;
    /// <summary>
    /// Print column positions used by DCashDTot to place the count, each payment-type amount and
    /// the row total on the same line.
    /// </summary>
    private byte nCntCol;
    private byte nChkCol;
    private byte nPalCol;
    private byte nWebCol;
    private byte nCashCol;
    private byte nCardCol;
    private byte nCRCol;
    private byte nInkCol;
    private byte nTotCol;
    /// <summary>
    /// Per-day totals that DCashDTot prints; it reads them but does not reset them, and only
    /// nTotDay feeds into nPageTot.
    /// </summary>
    private __Float nChkDay;
    private __Float nPalDay;
    private __Float nWebDay;
    private __Float nCashDay;
    private __Float nCardDay;
    private __Float nCRDay;
    private __Float nInkDay;
    private __Float nTotDay;
    private __Float nCntDay;
    private uint nCounter;
    private uint nChkCnt;
    private uint nPalCnt;
    private uint WebCount;
    private uint nCardCnt;
    private uint nCashCnt;
    private uint nCRCnt;
    private uint nInkCnt;
    /// <summary>
    /// Per-code subtotal for the memo breakdown; both are zeroed at the start of each _tcode group
    /// and printed when the group ends.
    /// </summary>
    private uint nCodeCount;
    /// <summary>
    /// Running total that gains nTotDay on each summary-mode call.
    /// </summary>
    private __Float nPageTot;
    private __Float nCodeAmt;
    private __Float CheckTotal;
    private __Float PayPalTotal;
    private __Float nWebTot;
    private __Float nCashTot;
    private __Float nCardTot;
    private __Float DebitCreditTotal;
    private __Float InKindTotal;
    private __Float nTotal;
    private string cCDesc;
    private string cADesc;
    private string cCCISearch;
    private int nBatchNo;
    private __Array aBatchArr;
    private string cLocation;

    /// <summary>
    /// The Clipper calling convention passes arguments as a params array; the single named
    /// parameter is dDate.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "dDate" })]
    public virtual __Usual DCashDTot(params __Usual[] x)
    {
        int paramCount = x != null ? x.Length : 0;
        // dDate is the first argument, or NIL when the caller passes none.
        __Usual dDate = paramCount >= 1 ? x[0] : __Usual._NIL;
        __Usual iSubTotal;
        if (lSummary)
        {
            // The page total is updated before any printing, so it includes this day even when a
            // new page starts below.
            this.nPageTot += this.nTotDay;
            // At least four lines must remain for the day line and the start of a breakdown;
            // otherwise a fresh page with its header is started first.
            if (this.nLineNo > checked(this.nMaxLin - 4))
            {
                this.PageHeader((__Usual)"Daily Cash Report");
                this.PostPageHeader();
            }
            // The weekday name is cut to its first three characters and printed at the left
            // margin, with the date itself at column 9.
            this.FcSay((__Usual)this.nLineNo, (__Usual)this.nBegCol, XSharp.Core.Functions.SubStr3(XSharp.RT.Functions.CDoW((__Date)dDate), 1u, 3u), (__Usual)__Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FcSay((__Usual)this.nLineNo, (__Usual)9, (__Usual)XSharp.RT.Functions.DToC((__Date)dDate), (__Usual)__Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCntCol, (__Usual)this.nCntDay, (__Usual)"99,999", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nChkCol, (__Usual)this.nChkDay, (__Usual)"99,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCashCol, (__Usual)this.nCashDay, (__Usual)"9,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCRCol, (__Usual)this.nCRDay, (__Usual)"9,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nPalCol, (__Usual)this.nPalDay, (__Usual)"9,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nWebCol, (__Usual)this.nWebDay, (__Usual)"9,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCardCol, (__Usual)this.nCardDay, (__Usual)"9,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nInkCol, (__Usual)this.nInkDay, (__Usual)"9,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.FnSay((__Usual)this.nLineNo, (__Usual)this.nTotCol, (__Usual)this.nTotDay, (__Usual)"99,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            this.AddLine((__Usual)1);
            // Instr tests whether the SubtotalRBG value occurs inside "AC", so a value of "A" or
            // "C" turns on the breakdown and any other value skips it.
            if (XSharp.Core.Functions.Instr((string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "SubtotalRBG")), "Value"), "AC"))
            {
                this.Midline((__Usual)1);
                // The value "C" titles the breakdown "Source"; any other value titles it
                // "Account".
                this.FcSay((__Usual)this.nLineNo, (__Usual)9, (__Usual)("Summary by " + (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "SubtotalRBG")), "Value"), "C") ? "Source" : "Account")));
                this.AddLine((__Usual)1);
                // In this mode the memo index is searched with the date as a DToS string
                // (YYYYMMDD).
                if ((bool)((VO.DataServer)this.MemoFile).Seek((__Usual)XSharp.RT.Functions.DToS((__Date)dDate), (__Usual)false, (__Usual)false))
                {
                    // Outer loop: one pass per _tcode group while the current record still belongs
                    // to dDate.
                    while (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tdate), dDate))
                    {
                        iSubTotal = ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcode);
                        this.nCodeCount = 0u;
                        this.nCodeAmt = (__Float)0;
                        this.FcSay((__Usual)this.nLineNo, (__Usual)9, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcode));
                        // Inner loop: Skip(1) runs after each record and the loop stops at the
                        // first record with a different code or date, or at end of file, leaving
                        // the file on the next group.
                        for (; __Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcode), iSubTotal) && __Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tdate), dDate) && (bool)(__Usual)!((VO.DataServer)this.MemoFile).EoF; ((VO.DataServer)this.MemoFile).Skip((__Usual)1))
                        {
                            this.nCodeCount = (uint)((__Usual)this.nCodeCount + ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._trec));
                            this.nCodeAmt = (__Float)((__Usual)this.nCodeAmt + ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt));
                            // The payment type in _tcci picks the column for this record's amount;
                            // the tests run in order, so the first match wins, and a record
                            // matching none still adds to the count and amount but prints nothing.
                            if (XSharp.Core.Functions.Instr((string)((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcci), "CEY"))
                            {
                                this.FnSay((__Usual)this.nLineNo, (__Usual)this.nChkCol, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt), (__Usual)"99,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                            }
                            else if (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcci), "$"))
                            {
                                this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCashCol, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt), (__Usual)"9,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                            }
                            else if (XSharp.Core.Functions.Instr((string)((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcci), "+-"))
                            {
                                this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCRCol, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt), (__Usual)"9,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                            }
                            else if (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcci), "V"))
                            {
                                this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCardCol, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt), (__Usual)"9,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                            }
                            else if (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcci), "O"))
                            {
                                this.FnSay((__Usual)this.nLineNo, (__Usual)this.nWebCol, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt), (__Usual)"9,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                            }
                            else if (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcci), "P"))
                            {
                                this.FnSay((__Usual)this.nLineNo, (__Usual)this.nPalCol, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt), (__Usual)"9,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                            }
                            else if (((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcci) == (__Usual)"I")
                            {
                                this.FnSay((__Usual)this.nLineNo, (__Usual)this.nInkCol, ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt), (__Usual)"9,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                            }
                        }
                        // The group's summed count and amount close the line begun with the code
                        // at column 9.
                        this.FnSay((__Usual)this.nLineNo, (__Usual)this.nCntCol, (__Usual)this.nCodeCount, (__Usual)"99,999", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                        this.FnSay((__Usual)this.nLineNo, (__Usual)this.nTotCol, (__Usual)this.nCodeAmt, (__Usual)"99,999,999.99", (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
                        this.AddLine((__Usual)1);
                    }
                    // A blank line separates this day's breakdown from what follows.
                    this.AddLine((__Usual)1);
                }
                // A separator is drawn only while records remain in MemoFile after the breakdown.
                if ((bool)(__Usual)!((VO.DataServer)this.MemoFile).EoF)
                {
                    this.Midline((__Usual)1);
                }
            }
        }
        else
        {
            // Only if fewer than one line remains is a new page started; otherwise a two-line
            // separator is drawn instead.
            if (!(this.nLineNo < checked(this.nMaxLin - 1)))
            {
                this.PageHeader((__Usual)"Daily Cash Report");
                this.PostPageHeader();
            }
            else
            {
                this.Midline((__Usual)2);
            }
            // The day comes from characters 4 and 5 of DToC: for "07", Val gives 7, Str2 with
            // width 2 gives " 7" and LTrim leaves "7", appended to the upper-case month name.
            this.FcSay((__Usual)this.nLineNo, (__Usual)13, (__Usual)(XSharp.Core.Functions.Upper(XSharp.RT.Functions.CMonth((__Date)dDate)) + XSharp.Core.Functions.Space(1u) + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3(XSharp.RT.Functions.DToC((__Date)dDate), 4u, 2u)), 2u)) + " TOTAL"));
            this.FnSay((__Usual)this.nLineNo, (__Usual)45, (__Usual)this.nTotDay, (__Usual)"99,999,999.99", (__Usual)2);
            // The count is printed five wide, with "item" when it is exactly 1 and "items"
            // otherwise.
            this.FcSay((__Usual)this.nLineNo, (__Usual)58, (__Usual)(XSharp.RT.Functions.Str2(this.nCntDay, 5u) + (this.nCntDay == (__Float)1 ? " item" : " items")));
            this.AddLine((__Usual)1);
            if (XSharp.Core.Functions.Instr((string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "SubtotalRBG")), "Value"), "AC"))
            {
                // The same one-line page check guards the breakdown heading; with room left, a
                // single-line separator is used.
                if (!(this.nLineNo < checked(this.nMaxLin - 1)))
                {
                    this.PageHeader((__Usual)"Daily Cash Report");
                    this.PostPageHeader();
                }
                else
                {
                    this.Midline((__Usual)1);
                }
                this.FcSay((__Usual)this.nLineNo, (__Usual)5, (__Usual)("Summary by " + (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "SubtotalRBG")), "Value"), "C") ? "Source" : "Account")));
                this.AddLine((__Usual)1);
                // Here the memo index is searched with the date value itself rather than a DToS
                // string.
                if ((bool)((VO.DataServer)this.MemoFile).Seek((__Usual)dDate, (__Usual)false, (__Usual)false))
                {
                    while (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tdate), dDate))
                    {
                        // A page break inside the breakdown uses the "Summary by" heading as the
                        // page title and does not call PostPageHeader.
                        if (!(this.nLineNo < checked(this.nMaxLin - 1)))
                        {
                            this.PageHeader((__Usual)("Summary by " + (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "SubtotalRBG")), "Value"), "C") ? "Source" : "Account")));
                        }
                        iSubTotal = ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcode);
                        this.nCodeCount = 0u;
                        this.nCodeAmt = (__Float)0;
                        // Each group line shows the first 34 characters of the record's
                        // description at column 5 and the code at column 51.
                        this.FcSay((__Usual)this.nLineNo, (__Usual)5, (__Usual)XSharp.Core.Functions.SubStr3((string)((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tdesc), 1u, 34u));
                        this.FcSay((__Usual)this.nLineNo, (__Usual)51, (__Usual)iSubTotal);
                        // This loop skips every record of the current code and date, but only some
                        // of them add to the subtotal.
                        while (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tcode), iSubTotal) && __Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tdate), dDate) && (bool)(__Usual)!((VO.DataServer)this.MemoFile).EoF)
                        {
                            // Only records whose _tchild matches the SubtotalRBG value count, so a
                            // group whose records all differ still prints a line with zero amount
                            // and zero items.
                            if (__Usual.__InexactEquals(((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tchild), XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "SubtotalRBG")), "Value")))
                            {
                                this.nCodeCount = (uint)((__Usual)this.nCodeCount + ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._trec));
                                this.nCodeAmt = (__Float)((__Usual)this.nCodeAmt + ((VO.DataServer)this.MemoFile).FIELDGET((__Usual)FieldNames._tamt));
                            }
                            ((VO.DataServer)this.MemoFile).Skip((__Usual)1);
                        }
                        this.FnSay((__Usual)this.nLineNo, (__Usual)45, (__Usual)this.nCodeAmt, (__Usual)"99,999,999.99", (__Usual)2);
                        // NtoC formats the count five wide with no decimals, followed by "item" or
                        // "items" as above.
                        this.FcSay((__Usual)this.nLineNo, (__Usual)58, (__Usual)(ZipCodes.Functions.NtoC((__Float)this.nCodeCount, (byte)5, (byte)0) + (this.nCodeCount == 1u ? " item" : " items")));
                        this.AddLine((__Usual)1);
                    }
                }
            }
        }
        // DCashDTot returns no value; its effects are the printed lines, the moved MemoFile
        // position and the updated totals.
        return __Usual._NIL;
    }
}
