/*
 * Prints a listing of account codes for the current branch, one row per account, with a count of
 * linked type "C" and "E" entries and optional budget columns. InitValues must run first to supply
 * the tables, parameters, progress bar and status text that PrinterExpose uses. PrinterExpose sets
 * the column spacing and totals array from oParams.BudgetPeriod, prints the headers through
 * PostPageHeader, walks oServer in REPORT order, and calls TotalEm for each printed row. TotalEm
 * adds that row's budget amounts into the shared totals array, which ends up as the final Totals
 * row.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

public class AccountCodePrint : XPrintBase
{
    /// <summary>
    /// Table scanned in CODE order to count the linked "C" and "E" entries for each account row.
    /// </summary>
    protected XUseFile oComKsh;
    /// <summary>
    /// Account table that is walked in REPORT order; its original order is restored at the end of
    /// PrinterExpose.
    /// </summary>
    protected XUseFile oServer;
    /// <summary>
    /// Source of BudgetPeriod, which decides the header labels, the column spacing and the totals
    /// array size.
    /// </summary>
    protected XAccountParams oParams;
    protected XProgressBar oPrintBar;
    protected XFixedText oFxHelp;

    /// <summary>
    /// The constructor forwards every argument to the base class; the attribute lists the names the
    /// positional arguments stand for.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public AccountCodePrint(params __Usual[] args) : base(args)
    {
    }

    /// <summary>
    /// Returns NIL when args is null or shorter than index + 1, so callers may leave out trailing
    /// arguments.
    /// </summary>
    private static __Usual GetArg(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// Stores the five collaborators in argument order. PrinterExpose reads oParams, oServer,
    /// oComKsh, oPrintBar and oFxHelp without checks, so this call has to come first.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oComKsh", "oServer", "oParams", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        this.oComKsh = (XUseFile)__Usual.ToObject(GetArg(args, 0));
        this.oServer = (XUseFile)__Usual.ToObject(GetArg(args, 1));
        this.oParams = (XAccountParams)__Usual.ToObject(GetArg(args, 2));
        this.oPrintBar = (XProgressBar)__Usual.ToObject(GetArg(args, 3));
        this.oFxHelp = (XFixedText)__Usual.ToObject(GetArg(args, 4));
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes a two-line column header. nInterval is the spacing between budget columns and must
    /// match the value PrinterExpose uses for the data rows so that labels and figures line up.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nInterval" })]
    public virtual __Usual PostPageHeader(params __Usual[] args)
    {
        __Usual nInterval = GetArg(args, 0);
        this.FcSay(nLineNo, this.nBegCol, "Main", __Usual._NIL, 1, true, false, 34);
        this.FcSay(nLineNo, 62, "Linked", __Usual._NIL, 2, true, false, 34);
        this.AddLine(1);
        this.FcSay(nLineNo, this.nBegCol, "Account", __Usual._NIL, 1, true, false, 34);
        this.FcSay(nLineNo, 10, "Code", __Usual._NIL, 1, true, false, 34);
        this.FcSay(nLineNo, 18, "Description", __Usual._NIL, 1, true, false, 34);
        this.FcSay(nLineNo, 40, "Account Type", __Usual._NIL, 1, true, false, 32);
        this.FcSay(nLineNo, 62, "Codes", __Usual._NIL, 2, true, false, 34);
        // With period "N" only the account columns are labelled; any other code adds a Total
        // column plus the period columns, laid out from the right edge.
        if (__Usual.__InexactNotEquals(oParams.BudgetPeriod, "N"))
        {
            // Columns are placed from nEndCol leftward. With "M" and interval 5, Total sits at
            // nEndCol, Dec at nEndCol-5, and so on to Jan at nEndCol-60.
            int nCol = nEndCol;
            this.FcSay(nLineNo, nCol, "Total", __Usual._NIL, 2, true, false, 42);
            nCol -= (int)nInterval;
            if (__Usual.__InexactEquals(oParams.BudgetPeriod, "M"))
            {
                this.FcSay(nLineNo, nCol, "Dec", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Nov", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Oct", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Sep", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Aug", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                // "BUDGET" goes on the line above, over the Jul column at nEndCol-30. The
                // quarterly header puts it over Q2 at nEndCol-24, and the two-column header puts
                // it over B1 at nEndCol-16.
                this.FcSay(nLineNo - 1, nCol, "BUDGET", __Usual._NIL, 3, true, false, 32);
                this.FcSay(nLineNo, nCol, "Jul", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Jun", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "May", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Apr", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Mar", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Feb", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Jan", __Usual._NIL, 2, true, false, 42);
            }
            else if (__Usual.__InexactEquals(oParams.BudgetPeriod, "Q"))
            {
                this.FcSay(nLineNo, nCol, "Q4", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Q3", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo - 1, nCol, "BUDGET", __Usual._NIL, 3, true, false, 32);
                this.FcSay(nLineNo, nCol, "Q2", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo, nCol, "Q1", __Usual._NIL, 2, true, false, 42);
            }
            else
            {
                this.FcSay(nLineNo, nCol, "B2", __Usual._NIL, 2, true, false, 42);
                nCol -= (int)nInterval;
                this.FcSay(nLineNo - 1, nCol, "BUDGET", __Usual._NIL, 3, true, false, 32);
                this.FcSay(nLineNo, nCol, "B1", __Usual._NIL, 2, true, false, 42);
            }
        }
        this.AddLine(1);
        // The rule under the header separates it from the first data row.
        this.Midline(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Produces the whole report and returns lSomethingPrinted. It returns false at once when
    /// lAbortPrint is set during the record loop, which skips the totals and the footer.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        string cIndex;
        string cCode;
        int nInterval;
        int nCol;
        int nCount;
        int nRunTot;
        __Float nAmtTot;
        uint nLen;
        __Array aTotals;
        // Monthly mode uses width 128, spacing 5 and 13 totals (12 months plus the grand total).
        // Quarterly mode uses width 96, spacing 8 and 5 totals. Every other code uses width 96,
        // spacing 8 and 3 totals.
        if (__Usual.__InexactEquals(oParams.BudgetPeriod, "M"))
        {
            this.ReCalc(128);
            nInterval = 5;
            aTotals = XSharp.RT.Functions.ArrayNew(13);
        }
        else if (__Usual.__InexactEquals(oParams.BudgetPeriod, "Q"))
        {
            this.ReCalc(96);
            nInterval = 8;
            aTotals = XSharp.RT.Functions.ArrayNew(5);
        }
        else
        {
            this.ReCalc(96);
            nInterval = 8;
            aTotals = XSharp.RT.Functions.ArrayNew(3);
        }
        // The slots start at zero because TotalEm adds into them with +=.
        XSharp.RT.Functions.AFill(aTotals, 0, __Usual._NIL, __Usual._NIL);
        nRunTot = 0;
        oPrintBar.InitShow(oServer.RecCount);
        oFxHelp.Buffer = "Generating Report";
        this.PageHeader();
        this.PostPageHeader(nInterval);
        // The current index name is saved so it can be restored after the REPORT order has been
        // used.
        cIndex = (string)oServer.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
        oComKsh.SetOrder("CODE");
        oServer.SetOrder("REPORT");
        oServer.GoTop();
        while (!oServer.EoF)
        {
            // Lets pending UI events run on each record, which gives an abort request a chance to
            // set lAbortPrint.
            XSharp.RT.Functions.DoEvents();
            if (lAbortPrint)
            {
                return false;
            }
            // Only records whose branch field equals GLOnBRANCHNO are printed. Every record still
            // advances the progress bar, because the bar was sized with the full RecCount.
            if (__Usual.__InexactEquals(oServer.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
            {
                // A fresh page and header start when fewer than five lines remain before nMaxLin.
                if (nLineNo > nMaxLin - 4)
                {
                    this.PageHeader();
                    this.PostPageHeader(nInterval);
                }
                // nPageCnt counts printed rows here, so every row after the first gets a
                // separating line drawn above it.
                this.nPageCnt += 1;
                if (this.nPageCnt > 1)
                {
                    this.DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                    this.AddLine(1);
                }
                cCode = (string)oServer.FIELDGET(SymbolTable._fcode);
                this.FcSay(nLineNo, nBegCol, oServer.FIELDGET(SymbolTable._fdep), __Usual._NIL, 1, false, false, 34);
                this.FcSay(nLineNo, 10, oServer.FIELDGET(SymbolTable._fcode), __Usual._NIL, 1, false, false, 34);
                this.FcSay(nLineNo, 18, oServer.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, false, false, 34);
                this.FcSay(nLineNo, 40, ZipCodes.Functions.XSayAccType((string)oServer.FIELDGET(SymbolTable._fatype)), __Usual._NIL, 1, false, false, 32);
                // Instr is true when the field value occurs within "YX", so a "Y" or an "X" flag
                // prints the label.
                if (XSharp.Core.Functions.Instr((string)oServer.FIELDGET(SymbolTable._fcash), "YX"))
                {
                    this.FcSay(nLineNo, 46, "Cash", __Usual._NIL, 1, false, false, 32);
                }
                if (XSharp.Core.Functions.Instr((string)oServer.FIELDGET(SymbolTable._fcheck), "YX"))
                {
                    this.FcSay(nLineNo, 52, "Checking", __Usual._NIL, 1, false, false, 32);
                }
                nCount = 0;
                // The count covers only the run of records that starts at the first key "C" and
                // continues while the type field stays "C". It relies on CODE order keeping each
                // type together.
                oComKsh.Seek("C", false, false);
                while (__Usual.__InexactEquals(oComKsh.FIELDGET(SymbolTable._ftype), "C") && !oComKsh.EoF)
                {
                    // An entry counts when the account code occurs inside its account field joined
                    // to its department field. For example, code "4100" matches account "4100"
                    // with department "01", since "4100" occurs in "410001".
                    if (XSharp.Core.Functions.Instr(cCode, (string)(oComKsh.FIELDGET(SymbolTable._facct) + oComKsh.FIELDGET(SymbolTable._fdep))))
                    {
                        nCount += 1;
                    }
                    oComKsh.Skip(1);
                }
                // The "E" entries are counted the same way and added to the same nCount.
                oComKsh.Seek("E", false, false);
                while (__Usual.__InexactEquals(oComKsh.FIELDGET(SymbolTable._ftype), "E") && !oComKsh.EoF)
                {
                    if (XSharp.Core.Functions.Instr(cCode, (string)(oComKsh.FIELDGET(SymbolTable._facct) + oComKsh.FIELDGET(SymbolTable._fdep))))
                    {
                        nCount += 1;
                    }
                    oComKsh.Skip(1);
                }

                // The per-row count also goes into nRunTot for the Totals row.
                this.FnSay(nLineNo, 62, nCount, "9,999", 2, false, false, 34);
                nRunTot += nCount;
                if (__Usual.__InexactNotEquals(oParams.BudgetPeriod, "N"))
                {
                    // TotalEm must run before the row's figures print: it returns the row total
                    // for the Total column and also updates aTotals. The FnSay calls below only
                    // read the fields.
                    nAmtTot = (__Float)this.TotalEm(oParams.BudgetPeriod, aTotals);
                    nCol = nEndCol;
                    this.FnSay(nLineNo, nCol, nAmtTot, "99,999,999", 2, true, false, 42);
                    nCol -= nInterval;
                    if (__Usual.__InexactEquals(oParams.BudgetPeriod, "M"))
                    {
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fdec), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fnov), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._foct), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fsep), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._faug), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fjul), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fjun), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fmay), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fapr), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fmar), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._ffeb), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fjan), "9,999,999", 2, false, false, 42);
                    }
                    else if (__Usual.__InexactEquals(oParams.BudgetPeriod, "Q"))
                    {
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fq4), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fq3), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fq2), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fq1), "9,999,999", 2, false, false, 42);
                    }
                    else
                    {
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fb2amt), "9,999,999", 2, false, false, 42);
                        nCol -= nInterval;
                        this.FnSay(nLineNo, nCol, oServer.FIELDGET(SymbolTable._fb1amt), "9,999,999", 2, false, false, 42);
                    }
                }
            }
            oPrintBar.Advance(1);
            oServer.Skip(1);
        }
        // Before the Totals row, the report starts a new page if it is near the bottom; otherwise
        // it draws a rule.
        this.AddLine(1);
        if (nLineNo > nMaxLin - 4)
        {
            this.PageHeader();
            this.PostPageHeader(nInterval);
        }
        else
        {
            this.Midline(1);
        }
        this.FcSay(nLineNo, 18, "Totals", __Usual._NIL, 1, true, false, 34);
        this.FnSay(nLineNo, 62, nRunTot, "99,999", 2, true, false, 34);
        // aTotals is printed from its last slot leftward with the same spacing as the header. The
        // grand-total slot lands under Total and the first period lands furthest left. In "N" mode
        // the three zeroed slots are still printed.
        nCol = nEndCol;
        nLen = XSharp.RT.Functions.ALen(aTotals);
        while (nLen >= 1)
        {
            this.FnSay(nLineNo, nCol, aTotals[(int)nLen - 1], "99,999,999", 2, true, false, 42);
            nCol -= nInterval;
            nLen -= 1;
        }
        // The closing rule is drawn only when more than six lines remain.
        if (nLineNo < nMaxLin - 6)
        {
            this.AddLine(1);
            this.Midline(1);
        }
        oPrintBar.Hide();

        oServer.SetOrder(cIndex);
        oFxHelp.Buffer = XSharp.Core.Functions.Space(0);
        this.PageFooter("End of Report");

        // lSomethingPrinted comes from the base class; nothing in this method sets it.
        return lSomethingPrinted;
    }

    /// <summary>
    /// Adds the current oServer record's period amounts into aTotals in place, so the caller's
    /// array builds up across rows. It also adds their sum into the last slot and returns that sum.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cBudgetType", "aTotals" })]
    public virtual __Usual TotalEm(params __Usual[] args)
    {
        __Usual cBudgetType = GetArg(args, 0);
        __Array aTotals = (__Array)GetArg(args, 1);
        __Float nAmtTot = default(__Float);
        // Example in monthly mode: Jan 100, Feb 50, all other months 0. Slot 0 gains 100, slot 1
        // gains 50, slot 12 gains 150, and the method returns 150.
        if (__Usual.__InexactEquals(cBudgetType, "M"))
        {
            aTotals[0] += oServer.FIELDGET(SymbolTable._fjan);
            aTotals[1] += oServer.FIELDGET(SymbolTable._ffeb);
            aTotals[2] += oServer.FIELDGET(SymbolTable._fmar);
            aTotals[3] += oServer.FIELDGET(SymbolTable._fapr);
            aTotals[4] += oServer.FIELDGET(SymbolTable._fmay);
            aTotals[5] += oServer.FIELDGET(SymbolTable._fjun);
            aTotals[6] += oServer.FIELDGET(SymbolTable._fjul);
            aTotals[7] += oServer.FIELDGET(SymbolTable._faug);
            aTotals[8] += oServer.FIELDGET(SymbolTable._fsep);
            aTotals[9] += oServer.FIELDGET(SymbolTable._foct);
            aTotals[10] += oServer.FIELDGET(SymbolTable._fnov);
            aTotals[11] += oServer.FIELDGET(SymbolTable._fdec);
            nAmtTot = (__Float)(oServer.FIELDGET(SymbolTable._fjan) +
                    oServer.FIELDGET(SymbolTable._ffeb) +
                    oServer.FIELDGET(SymbolTable._fmar) +
                    oServer.FIELDGET(SymbolTable._fapr) +
                    oServer.FIELDGET(SymbolTable._fmay) +
                    oServer.FIELDGET(SymbolTable._fjun) +
                    oServer.FIELDGET(SymbolTable._fjul) +
                    oServer.FIELDGET(SymbolTable._faug) +
                    oServer.FIELDGET(SymbolTable._fsep) +
                    oServer.FIELDGET(SymbolTable._foct) +
                    oServer.FIELDGET(SymbolTable._fnov) +
                    oServer.FIELDGET(SymbolTable._fdec));
            aTotals[12] = (__Float)aTotals[12] + nAmtTot;
        }
        else if (__Usual.__InexactEquals(cBudgetType, "Q"))
        {
            aTotals[0] += oServer.FIELDGET(SymbolTable._fq1);
            aTotals[1] += oServer.FIELDGET(SymbolTable._fq2);
            aTotals[2] += oServer.FIELDGET(SymbolTable._fq3);
            aTotals[3] += oServer.FIELDGET(SymbolTable._fq4);
            nAmtTot = (__Float)(oServer.FIELDGET(SymbolTable._fq1) +
                    oServer.FIELDGET(SymbolTable._fq2) +
                    oServer.FIELDGET(SymbolTable._fq3) +
                    oServer.FIELDGET(SymbolTable._fq4));
            aTotals[4] = (__Float)aTotals[4] + nAmtTot;
        }
        else if (XSharp.Core.Functions.Instr((string)cBudgetType, "AP"))
        {
            aTotals[0] += oServer.FIELDGET(SymbolTable._fb1amt);
            aTotals[1] += oServer.FIELDGET(SymbolTable._fb2amt);
            nAmtTot = (__Float)(oServer.FIELDGET(SymbolTable._fb1amt) +
                    oServer.FIELDGET(SymbolTable._fb2amt));
            aTotals[2] = (__Float)aTotals[2] + nAmtTot;
        }
        // The returned value is what PrinterExpose prints in the row's Total column.
        return nAmtTot;
    }
}
