// BudgetRepPrint: the budget report of BudgetRepWin (report 205), which no file held, written from
// the window and the files it opens: the budgets stand in the GL account file (GLA: FB1AMT and
// FB2AMT for the two election periods of the branch set-up, FJAN..FDEC a month, FQ1..FQ4 a
// quarter), the budget cycle in XAccountParams (A annual, P periods, M monthly, Q quarterly). For
// every account the report sets its budget for the range (the months or quarters the range covers,
// the period chosen, or for a whole year its twelve months) against the disbursements charged to it
// (EOPN rows whose ODR is the account) in the range, with the difference and the part used.
// Accounts with neither budget nor spending are left out unless the zero-item box is checked.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class BudgetRepPrint : XPrintBase
{
    private static readonly string[] aMonthFields = { "FJAN", "FFEB", "FMAR", "FAPR", "FMAY", "FJUN", "FJUL", "FAUG", "FSEP", "FOCT", "FNOV", "FDEC" };
    private __Date dDate1;
    private __Date dDate2;
    private string cPeriod = "";
    private string cYear = "";
    private bool lByYear;
    private bool lZeroItem;
    private XAccountParams oParams;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;
    private XFixedText oFxRecords;
    private XFixedText oFxTotal;
    private XUseFile oGlaKsh;
    private XUseFile oComKsh;
    private XUseFile oEopnKsh;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public BudgetRepPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "dDate1", "dDate2", "cPeriod", "cYear", "lByYear", "lZeroItem", "oParams", "oPrintBar", "oFxHelp", "oFxRecords", "oFxTotal" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        dDate1 = RT.IsDate(ReportPrintHelp.Arg(x, 0)) ? (__Date)x[0] : __Date.NullDate();
        dDate2 = RT.IsDate(ReportPrintHelp.Arg(x, 1)) ? (__Date)x[1] : __Date.NullDate();
        cPeriod = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 2)));
        cYear = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 3)));
        lByYear = __Usual.__InexactEquals(ReportPrintHelp.Arg(x, 4), true);
        lZeroItem = __Usual.__InexactEquals(ReportPrintHelp.Arg(x, 5), true);
        oParams = __Usual.ToObject(ReportPrintHelp.Arg(x, 6)) as XAccountParams;
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 7)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 8)) as XFixedText;
        oFxRecords = __Usual.ToObject(ReportPrintHelp.Arg(x, 9)) as XFixedText;
        oFxTotal = __Usual.ToObject(ReportPrintHelp.Arg(x, 10)) as XFixedText;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oGlaKsh", "oComKsh", "oEopnKsh" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        oGlaKsh = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 0));
        oComKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 1)) as XUseFile;
        oEopnKsh = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 2));
        return __Usual._NIL;
    }

    /// <summary>The budget of the current GLA account for the report's range, period or year.</summary>
    private __Float Budget()
    {
        string cCycle = oParams == null ? "M" : Core.AllTrim(RT.AsString(oParams.BudgetPeriod));
        __Float nBudget = 0;
        if (!lByYear && cPeriod.Length > 0 && oParams != null)
        {
            if (cPeriod == Core.AllTrim(RT.AsString(oParams.Period1)))
            {
                return (__Float)oGlaKsh.FIELDGET("FB1AMT");
            }
            if (cPeriod == Core.AllTrim(RT.AsString(oParams.Period2)))
            {
                return (__Float)oGlaKsh.FIELDGET("FB2AMT");
            }
            return nBudget;
        }
        // The months the range covers (a whole year: all twelve); quarters add each quarter once.
        int nFrom = RT.Empty(dDate1) || lByYear ? 1 : (int)RT.Month(dDate1);
        int nTo = RT.Empty(dDate2) || lByYear ? 12 : (int)RT.Month(dDate2);
        if (!lByYear && !RT.Empty(dDate1) && !RT.Empty(dDate2) && RT.Year(dDate2) > RT.Year(dDate1))
        {
            nFrom = 1;
            nTo = 12;
        }
        for (int nMonth = nFrom; nMonth <= nTo; nMonth++)
        {
            if (cCycle == "Q")
            {
                if ((nMonth - 1) % 3 == 0 || nMonth == nFrom)
                {
                    nBudget = nBudget + (__Float)oGlaKsh.FIELDGET("FQ" + ((nMonth - 1) / 3 + 1).ToString());
                }
            }
            else
            {
                nBudget = nBudget + (__Float)oGlaKsh.FIELDGET(aMonthFields[nMonth - 1]);
            }
        }
        return nBudget;
    }

    /// <summary>Disbursements charged to cAccount in the range (and election when one is chosen).</summary>
    private __Float Spent(string cAccount)
    {
        __Float nSpent = 0;
        oEopnKsh.GoTop();
        while (!(bool)oEopnKsh.EoF)
        {
            __Date dDate = (__Date)oEopnKsh.FIELDGET("ODATE");
            if (Core.AllTrim((string)oEopnKsh.FIELDGET("ODR")) == cAccount
                && __Usual.__InexactEquals(oEopnKsh.FIELDGET("FBRANCH"), ZipCodes.Functions.GLOnBRANCHNO)
                && (RT.Empty(dDate1) || dDate >= dDate1) && (RT.Empty(dDate2) || dDate <= dDate2)
                && (lByYear || cPeriod.Length == 0 || Core.AllTrim((string)oEopnKsh.FIELDGET("OPGYR")) == cPeriod))
            {
                nSpent = nSpent + (__Float)oEopnKsh.FIELDGET("OAMT");
            }
            oEopnKsh.Skip(1);
        }
        return nSpent;
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        __Float nTotBudget = 0, nTotSpent = 0;
        int nCount = 0;

        ReCalc(96);
        ReportPrintHelp.Say(oFxHelp, "Generating Report");
        ReportPrintHelp.BarInit(oPrintBar, oGlaKsh.RecCount);
        Heads();
        oGlaKsh.GoTop();
        while (!(bool)oGlaKsh.EoF)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            string cAccount = Core.AllTrim((string)oGlaKsh.FIELDGET("FCODE"));
            if (cAccount.Length > 0 && !__Usual.__InexactEquals(oGlaKsh.FIELDGET("FCASH"), "Y"))
            {
                __Float nBudget = Budget();
                __Float nSpent = Spent(cAccount);
                if (lZeroItem || nBudget != 0 || nSpent != 0)
                {
                    if (nLineNo >= nMaxLin - 3)
                    {
                        Heads();
                    }
                    FcSay(nLineNo, nBegCol, cAccount, __Usual._NIL, 1, false, false, 32);
                    FcSay(nLineNo, nBegCol + 11, Core.AllTrim((string)oGlaKsh.FIELDGET("FDESC")), 30, 1, false, false, 32);
                    FnSay(nLineNo, 58, nBudget, "99,999,999.99", 2, false, false, 32);
                    FnSay(nLineNo, 72, nSpent, "99,999,999.99", 2, false, false, 32);
                    FnSay(nLineNo, 86, nBudget - nSpent, "99,999,999.99", 2, false, false, 32);
                    if (nBudget != 0)
                    {
                        FnSay(nLineNo, 94, (__Float)(100 * (double)nSpent / (double)nBudget), "9999.9", 2, false, false, 32);
                    }
                    AddLine(1);
                    nTotBudget = nTotBudget + nBudget;
                    nTotSpent = nTotSpent + nSpent;
                    ReportPrintHelp.Say(oFxRecords, RT.Str2((__Float)(++nCount), 7));
                }
            }
            ReportPrintHelp.BarStep(oPrintBar);
            oGlaKsh.Skip(1);
        }
        Midline(1);
        FcSay(nLineNo, nBegCol, "Totals", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 58, nTotBudget, "99,999,999.99", 2, true, false, 32);
        FnSay(nLineNo, 72, nTotSpent, "99,999,999.99", 2, true, false, 32);
        FnSay(nLineNo, 86, nTotBudget - nTotSpent, "99,999,999.99", 2, true, false, 32);
        AddLine(1);
        ReportPrintHelp.Say(oFxTotal, RT.Str(nTotSpent, 14, 2));
        PageFooter("End of Report");
        return lSomethingPrinted;
    }

    private void Heads()
    {
        PageHeader();
        FcSay(nLineNo, nBegCol, (lByYear ? "Year " + cYear : (cPeriod.Length > 0 ? "Period " + cPeriod : ZipCodes.Functions.XDateSpell(dDate1, false, false) + " to " + ZipCodes.Functions.XDateSpell(dDate2, false, false))), __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        Midline(1);
        FcSay(nLineNo, nBegCol, "Account", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, nBegCol + 11, "Description", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 58, "Budget", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 72, "Actual", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 86, "Remaining", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 94, "% Used", __Usual._NIL, 2, true, false, 32);
        AddLine(1);
        Midline(1);
    }
}
