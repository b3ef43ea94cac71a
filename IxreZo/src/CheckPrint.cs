// CheckPrint: the check printing of CheckPrintWindow (report 208), which no file held, written from
// the window: it hands over the date range, the first and last check number, the cash account and
// the progress controls, then the check register (CREG: ACCOUNT, CHECKNO, VENDOR, ADDRESS1/2, CITY,
// STATE, ZIP, AMOUNT, ENGLISH, CHKDATE, ISSUEDT), EOPN, MASTER and GLA. Where each part of a check
// goes (DateRow/DateCol, PayeeRow/PayeeCol, AmtRow/AmtCol, SpellRow/SpellCol, MemRow/MemCol,
// SignRow/SignCol, CheckRow/CheckCol, as lines and columns of the page) and what is printed
// (CheckNumPrint, AddressPrint, FieldLblPrint, ThreePartPrint) are the window's, read from the
// account's FPARAMS by SetCheckParams; the register's order gives the checks (UNWRITTEN: those not
// issued yet, CHECK with AllChecks), IssueOnly stamps the checks printed as issued (ISSUEDT: DToS
// of the day and the time), Summary lists the checks instead of printing them and TestPrint prints
// one sample check. Each check is one page; a three-part check repeats the payee, date, amount
// and memo on its two stubs below.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class CheckPrint : XPrintBase
{
    private __Date dDate1;
    private __Date dDate2;
    private __Float nFrom;
    private __Float nTo;
    private string cAccount = "";
    private XFixedText oFxCheck;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;
    private XUseFile oCregKsh;
    private XUseFile oEopnKsh;
    private XUseFile oMaster;
    private XUseFile oGlaKsh;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public CheckPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "dDate1", "dDate2", "nFrom", "nTo", "cAccount", "oFxCheck", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        dDate1 = RT.IsDate(ReportPrintHelp.Arg(x, 0)) ? (__Date)x[0] : __Date.NullDate();
        dDate2 = RT.IsDate(ReportPrintHelp.Arg(x, 1)) ? (__Date)x[1] : __Date.NullDate();
        nFrom = RT.IsNumeric(ReportPrintHelp.Arg(x, 2)) ? (__Float)x[2] : (__Float)0;
        nTo = RT.IsNumeric(ReportPrintHelp.Arg(x, 3)) ? (__Float)x[3] : (__Float)0;
        cAccount = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 4)));
        oFxCheck = __Usual.ToObject(ReportPrintHelp.Arg(x, 5)) as XFixedText;
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 6)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 7)) as XFixedText;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oCregKsh", "oEopnKsh", "oMaster", "oGlaKsh" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        oCregKsh = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 0));
        oEopnKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 1)) as XUseFile;
        oMaster = __Usual.ToObject(ReportPrintHelp.Arg(x, 2)) as XUseFile;
        oGlaKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 3)) as XUseFile;
        return __Usual._NIL;
    }

    /// <summary>A number of the window (a check position).</summary>
    private int Pos(string cName)
    {
        __Usual u = oParentWD != null && RT.IsAccess(oParentWD, cName) ? RT.IVarGet(oParentWD, cName) : __Usual._NIL;
        return RT.IsNumeric(u) ? (int)(__Float)u : 0;
    }

    /// <summary>A logic of the window (a check option).</summary>
    private bool Flag(string cName)
    {
        return oParentWD != null && RT.IsAccess(oParentWD, cName) && __Usual.__InexactEquals(RT.IVarGet(oParentWD, cName), true);
    }

    /// <summary>True when the current register row is one of the checks asked for.</summary>
    private bool Selected()
    {
        __Float nCheck = (__Float)oCregKsh.FIELDGET("CHECKNO");
        __Date dDate = (__Date)oCregKsh.FIELDGET("CHKDATE");
        if (Core.AllTrim((string)oCregKsh.FIELDGET("ACCOUNT")) != cAccount)
        {
            return false;
        }
        if (Flag("AllChecks"))
        {
            return true;
        }
        return (nFrom == 0 || nCheck >= nFrom) && (nTo == 0 || nCheck <= nTo)
            && (RT.Empty(dDate1) || dDate >= dDate1) && (RT.Empty(dDate2) || dDate <= dDate2);
    }

    /// <summary>The memo of a check: the description of the disbursement paid with it.</summary>
    private string Memo(__Usual nCheck)
    {
        if (oEopnKsh == null)
        {
            return "";
        }
        oEopnKsh.GoTop();
        while (!(bool)oEopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(oEopnKsh.FIELDGET("OCHECK"), nCheck) && Core.AllTrim((string)oEopnKsh.FIELDGET("OCR")) == cAccount)
            {
                return Core.AllTrim((string)oEopnKsh.FIELDGET("ODESC"));
            }
            oEopnKsh.Skip(1);
        }
        return "";
    }

    /// <summary>Prints one check, its parts nOffset lines down (0 the check, then the stubs).</summary>
    private void CheckBody(int nOffset, __Usual nCheck, __Date dDate, string cPayee, __Array aAddress, __Float nAmount, string cEnglish, string cMemo)
    {
        bool lLabels = Flag("FieldLblPrint");
        FcSay(Pos("DateRow") + nOffset, Pos("DateCol"), (lLabels ? "Date: " : "") + RT.DToC(dDate), __Usual._NIL, 1, false, false, 32);
        FcSay(Pos("PayeeRow") + nOffset, Pos("PayeeCol"), (lLabels ? "Pay to: " : "") + cPayee, __Usual._NIL, 1, false, false, 32);
        if (nOffset == 0 && Flag("AddressPrint"))
        {
            for (int i = 1; i <= (int)RT.ALen(aAddress); i++)
            {
                FcSay(Pos("PayeeRow") + i, Pos("PayeeCol"), aAddress[i - 1], __Usual._NIL, 1, false, false, 32);
            }
        }
        FcSay(Pos("AmtRow") + nOffset, Pos("AmtCol"), "**" + Core.AllTrim(RT.Transform(nAmount, "999,999,999.99")), __Usual._NIL, 1, false, false, 32);
        if (nOffset == 0)
        {
            FcSay(Pos("SpellRow"), Pos("SpellCol"), cEnglish, __Usual._NIL, 1, false, false, 32);
            if (Pos("SignRow") > 0)
            {
                FcSay(Pos("SignRow"), Pos("SignCol"), Core.Replicate("_", 30), __Usual._NIL, 1, false, false, 32);
            }
        }
        FcSay(Pos("MemRow") + nOffset, Pos("MemCol"), (lLabels ? "Memo: " : "") + cMemo, __Usual._NIL, 1, false, false, 32);
        if (Flag("CheckNumPrint") && Pos("CheckRow") > 0)
        {
            FnSay(Pos("CheckRow") + nOffset, Pos("CheckCol"), nCheck, "9999999", 1, false, false, 32);
        }
    }

    private void OneCheck(__Usual nCheck, __Date dDate, string cPayee, __Array aAddress, __Float nAmount, string cEnglish, string cMemo)
    {
        if (lSomethingPrinted)
        {
            NewPage();
        }
        CheckBody(0, nCheck, dDate, cPayee, aAddress, nAmount, cEnglish, cMemo);
        if (Flag("ThreePartPrint"))
        {
            CheckBody(nMaxLin / 3, nCheck, dDate, cPayee, aAddress, nAmount, cEnglish, cMemo);
            CheckBody(2 * nMaxLin / 3, nCheck, dDate, cPayee, aAddress, nAmount, cEnglish, cMemo);
        }
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        bool lSummary = Flag("Summary");
        __Float nTotal = 0;
        int nCount = 0;
        System.Collections.Generic.List<uint> aIssued = new System.Collections.Generic.List<uint>();

        ReCalc(80);
        if (Flag("TestPrint"))
        {
            OneCheck(9999999, ZipCodes.Functions.XDateToday(), "PAYEE NAME", new __Array(new __Usual[] { "ADDRESS LINE 1", "CITY, ST 00000" }), 1234.56, "One Thousand Two Hundred Thirty-Four and 56/100", "MEMO");
            return lSomethingPrinted;
        }
        ReportPrintHelp.Say(oFxHelp, lSummary ? "Listing checks" : "Printing checks");
        ReportPrintHelp.BarInit(oPrintBar, oCregKsh.RecCount);
        if (lSummary)
        {
            PageHeader("Check Summary  Account " + cAccount);
            FcSay(nLineNo, 8, "Check", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, 10, "Date", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 22, "Payee", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nEndCol, "Amount", __Usual._NIL, 2, true, false, 32);
            AddLine(1);
            Midline(1);
        }
        oCregKsh.GoTop();
        while (!(bool)oCregKsh.EoF)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            if (Selected())
            {
                __Usual nCheck = oCregKsh.FIELDGET("CHECKNO");
                __Float nAmount = (__Float)oCregKsh.FIELDGET("AMOUNT");
                string cPayee = Core.AllTrim((string)oCregKsh.FIELDGET("VENDOR"));
                ReportPrintHelp.Say(oFxCheck, RT.Str2((__Float)nCheck, 7));
                if (lSummary)
                {
                    if (nLineNo >= nMaxLin - 3)
                    {
                        PageHeader("Check Summary  Account " + cAccount);
                    }
                    FnSay(nLineNo, 8, nCheck, "9999999", 2, false, false, 32);
                    FcSay(nLineNo, 10, RT.DToC((__Date)oCregKsh.FIELDGET("CHKDATE")), __Usual._NIL, 1, false, false, 32);
                    FcSay(nLineNo, 22, cPayee, 40, 1, false, false, 32);
                    FnSay(nLineNo, nEndCol, nAmount, "999,999,999.99", 2, false, false, 32);
                    AddLine(1);
                }
                else
                {
                    __Array aAddress = new __Array(new __Usual[0]);
                    foreach (string cField in new[] { "ADDRESS1", "ADDRESS2" })
                    {
                        if (!RT.Empty(oCregKsh.FIELDGET(cField)))
                        {
                            RT.AAdd(aAddress, Core.AllTrim((string)oCregKsh.FIELDGET(cField)));
                        }
                    }
                    RT.AAdd(aAddress, Core.AllTrim((string)oCregKsh.FIELDGET("CITY")) + ", " + (string)oCregKsh.FIELDGET("STATE") + " " + Core.AllTrim((string)oCregKsh.FIELDGET("ZIP")));
                    OneCheck(nCheck, (__Date)oCregKsh.FIELDGET("CHKDATE"), cPayee, aAddress, nAmount, Core.AllTrim((string)oCregKsh.FIELDGET("ENGLISH")), Memo(nCheck));
                    aIssued.Add((uint)oCregKsh.RecNo);
                }
                nTotal = nTotal + nAmount;
                nCount++;
            }
            ReportPrintHelp.BarStep(oPrintBar);
            oCregKsh.Skip(1);
        }
        // Stamped after the pass: an issued check leaves the UNWRITTEN order being read.
        if (Flag("IssueOnly"))
        {
            foreach (uint nRec in aIssued)
            {
                oCregKsh.GoTo(nRec);
                oCregKsh.RecLock();
                oCregKsh.FIELDPUT("ISSUEDT", RT.DToS(ZipCodes.Functions.XDateToday()) + Core.Time());
                oCregKsh.RecUnLockCommit();
            }
        }
        if (lSummary)
        {
            Midline(1);
            FcSay(nLineNo, 10, "Checks: " + Core.LTrim(RT.Str2((__Float)nCount, 7)), __Usual._NIL, 1, true, false, 32);
            FnSay(nLineNo, nEndCol, nTotal, "999,999,999.99", 2, true, false, 32);
            AddLine(1);
            PageFooter("End of Report");
        }
        return lSomethingPrinted;
    }
}
