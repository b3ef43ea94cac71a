// Print classes of four state report windows that no file of the program holds (MDRepWindow,
// NDRepWindow, NERepWindow, TNRepWindow create them). Each is written from its window's calls only:
// the constructor, the InitValues/InitCounters/InitVal2/InitVars that the window sends, and the
// report's state code. The report bodies (PrinterExpose) of MDRepPrint and TNRepPrint are in
// MDRepPrint.Expose.cs and TNRepPrint.Expose.cs beside this file, North Dakota's and Nebraska's
// below; the steps the four share are in StateRepPrint.Period.cs.
using XSharp;
using XSharp.Internal;
using ZipCodes;
using Rt = XSharp.RT.Functions;
using CoreFn = XSharp.Core.Functions;

/// <summary>Maryland/Delaware report, opened by MDRepWindow.</summary>
public partial class MDRepPrint : StateRepPrint
{
    protected __Usual cEntity, cRptYear, dDueDate, cRptType, cPrior, cVenDesc1, nBalance1, cVenDesc2, nBalance2, lFinal, cSequence;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public MDRepPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public override __Usual InitValues(params __Usual[] x)
    {
        base.InitValues(x);
        cRptState = (string)IVarGet(oParentWD, "RptState");
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cEntity", "cRptYear", "dDueDate", "cRptType", "cPrior", "cVenDesc1", "nBalance1", "cVenDesc2", "nBalance2", "lFinal", "cSequence" })]
    public virtual __Usual InitVal2(params __Usual[] x)
    {
        cEntity = Arg(x, 0);
        cRptYear = Arg(x, 1);
        dDueDate = Arg(x, 2);
        cRptType = Arg(x, 3);
        cPrior = Arg(x, 4);
        cVenDesc1 = Arg(x, 5);
        nBalance1 = Arg(x, 6);
        cVenDesc2 = Arg(x, 7);
        nBalance2 = Arg(x, 8);
        lFinal = Arg(x, 9);
        cSequence = Arg(x, 10);
        return __Usual._NIL;
    }

    internal static __Usual Arg(__Usual[] x, int i) => x != null && x.Length > i ? x[i] : __Usual._NIL;

    internal static __Usual IVarGet(object o, string name) => XSharp.RT.Functions.IVarGet(o, name);
}

/// <summary>North Dakota report, opened by NDRepWindow.</summary>
public class NDRepPrint : StateRepPrint
{
    /// <summary>The omitted codes, five characters each, packed by the window.</summary>
    protected string cOmitCodes;
    protected XFixedText oFxUnCCount, oFxUnCTotal, oFxItem1Count, oFxItem1Total, oFxItem2Count, oFxItem2Total, oFxUnDCount, oFxUnDTotal, oFxItemDCount, oFxItemDTotal;
    protected __Float nUnCCount, nUnCTotal, nItem1Count, nItem1Total, nItem2Count, nItem2Total, nUnDCount, nUnDTotal, nItemDCount, nItemDTotal;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public NDRepPrint(params __Usual[] x) : base(x)
    {
    }

    /// <summary>The window sends the omit list first, then master, master support and master 2.</summary>
    [ClipperCallingConvention(new string[] { "cOmitCodes", "oMaster", "oMasSup", "oMastr2", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oPrintBar", "oFxHelp" })]
    public override __Usual InitValues(params __Usual[] x)
    {
        cOmitCodes = (string)MDRepPrint.Arg(x, 0);
        base.InitValues(MDRepPrint.Arg(x, 1), MDRepPrint.Arg(x, 3), MDRepPrint.Arg(x, 2), MDRepPrint.Arg(x, 4), MDRepPrint.Arg(x, 5),
            MDRepPrint.Arg(x, 6), MDRepPrint.Arg(x, 7), __Usual._NIL, MDRepPrint.Arg(x, 8), MDRepPrint.Arg(x, 9));
        cRptState = "ND";
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oFxUnCCount", "oFxUnCTotal", "oFxItem1Count", "oFxItem1Total", "oFxItem2Count", "oFxItem2Total", "oFxUnDCount", "oFxUnDTotal", "oFxItemDCount", "oFxItemDTotal" })]
    public override __Usual InitCounters(params __Usual[] x)
    {
        oFxUnCCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 0));
        oFxUnCTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 1));
        oFxItem1Count = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 2));
        oFxItem1Total = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 3));
        oFxItem2Count = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 4));
        oFxItem2Total = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 5));
        oFxUnDCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 6));
        oFxUnDTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 7));
        oFxItemDCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 8));
        oFxItemDTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 9));
        return __Usual._NIL;
    }

    /// <summary>
    /// The contributions and expenditures of the period, less those booked to an omitted account,
    /// parted as the window counts them; the itemized ones listed by name, then the counts.
    /// </summary>
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        if (PeriodReport("NDSelect", "Itemized Contributions", "Itemized Expenditures"))
        {
            CountHead("Contributions");
            CountLine("Unitemized", nUnCCount, nUnCTotal);
            CountLine("Itemized, from individuals", nItem1Count, nItem1Total);
            CountLine("Itemized, from others", nItem2Count, nItem2Total);
            CountLine("Total Contributions", nUnCCount + nItem1Count + nItem2Count, nUnCTotal + nItem1Total + nItem2Total);
            CountHead("Expenditures");
            CountLine("Unitemized", nUnDCount, nUnDTotal);
            CountLine("Itemized", nItemDCount, nItemDTotal);
            CountLine("Total Expenditures", nUnDCount + nItemDCount, nUnDTotal + nItemDTotal);
            PageFooter("End of Report");
        }
        return lSomethingPrinted;
    }

    /// <summary>
    /// Counts an entry of the period (cLoop "C" contribution, "D" expenditure) unless its account
    /// (a receipt's credit, a payment's debit) is one of the omitted codes. A source giving or paid
    /// more than 200.00 in the entry's calendar year is itemized: contributions from individuals
    /// (master key 1 or 5) and from others apart. An in-kind contribution counts as an expenditure too.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "oServer" })]
    public virtual __Usual NDSelect(params __Usual[] x)
    {
        string cLoop = (string)MDRepPrint.Arg(x, 0);
        XUseFile oServer = (XUseFile)__Usual.ToObject(MDRepPrint.Arg(x, 1));
        __Float nAmt = (__Float)oServer.FIELDGET(FormSymbols._oamt);
        bool lExpd = cLoop == "D" || __Usual.__InexactEquals(oServer.FIELDGET(FormSymbols._otype), "IK");
        string cAcct = Rt.PadR(oServer.FIELDGET(cLoop == "C" ? FormSymbols._ocr : FormSymbols._odr), 5, " ");
        for (int n = 1; n < cOmitCodes.Length; n += 5)
        {
            if (CoreFn.SubStr3(cOmitCodes, n, 5) == cAcct)
            {
                return false;
            }
        }
        __Date dEntry = (__Date)oServer.FIELDGET(FormSymbols._odate);
        if (ZipCodes.Functions.XDCAggr(Rt.CToD("01/01/" + Rt.Str2(Rt.Year(dEntry), 4)), dEntry, "", "Y", oServer) <= (__Float)200)
        {
            if (cLoop == "C")
            {
                AddCount(ref nUnCCount, ref nUnCTotal, oFxUnCCount, oFxUnCTotal, nAmt);
            }
            if (lExpd)
            {
                AddCount(ref nUnDCount, ref nUnDTotal, oFxUnDCount, oFxUnDTotal, nAmt);
            }
            return false;
        }
        Itemize(cLoop, new __Usual(oServer));
        if (cLoop == "C" && CoreFn.Instr((string)oDclxxx.FIELDGET(FormSymbols._key), "15"))
        {
            AddCount(ref nItem1Count, ref nItem1Total, oFxItem1Count, oFxItem1Total, nAmt);
        }
        else if (cLoop == "C")
        {
            AddCount(ref nItem2Count, ref nItem2Total, oFxItem2Count, oFxItem2Total, nAmt);
        }
        if (lExpd)
        {
            AddCount(ref nItemDCount, ref nItemDTotal, oFxItemDCount, oFxItemDTotal, nAmt);
        }
        return true;
    }
}

/// <summary>Nebraska report, opened by NERepWindow.</summary>
public class NERepPrint : StateRepPrint
{
    protected XFixedText oFxCashCCount, oFxCashCTotal, oFxLoanCount, oFxLoanCTotal, oFxIntCCount, oFxIntCTotal, oFxInkCCount, oFxInkCTotal, oFxCashDCount, oFxCashDTotal, oFxInkDCount, oFxInkDTotal;
    protected __Float nCashCCount, nCashCTotal, nLoanCount, nLoanCTotal, nIntCCount, nIntCTotal, nInkCCount, nInkCTotal, nCashDCount, nCashDTotal, nInkDCount, nInkDTotal;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public NERepPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public override __Usual InitValues(params __Usual[] x)
    {
        base.InitValues(x);
        cRptState = "NE";
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oFxCashCCount", "oFxCashCTotal", "oFxLoanCount", "oFxLoanCTotal", "oFxIntCCount", "oFxIntCTotal", "oFxInkCCount", "oFxInkCTotal", "oFxCashDCount", "oFxCashDTotal", "oFxInkDCount", "oFxInkDTotal" })]
    public override __Usual InitCounters(params __Usual[] x)
    {
        oFxCashCCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 0));
        oFxCashCTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 1));
        oFxLoanCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 2));
        oFxLoanCTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 3));
        oFxIntCCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 4));
        oFxIntCTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 5));
        oFxInkCCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 6));
        oFxInkCTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 7));
        oFxCashDCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 8));
        oFxCashDTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 9));
        oFxInkDCount = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 10));
        oFxInkDTotal = (XFixedText)__Usual.ToObject(MDRepPrint.Arg(x, 11));
        return __Usual._NIL;
    }

    /// <summary>
    /// Every receipt and disbursement of the period itemized, listed by category and name, then
    /// counted as the window counts them.
    /// </summary>
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        if (PeriodReport("NESelect", "Receipts", "Disbursements"))
        {
            CountHead("Contributions");
            CountLine("Cash", nCashCCount, nCashCTotal);
            CountLine("Loans", nLoanCount, nLoanCTotal);
            CountLine("Interest", nIntCCount, nIntCTotal);
            CountLine("In-Kind", nInkCCount, nInkCTotal);
            CountLine("Total Receipts", nCashCCount + nLoanCount + nIntCCount + nInkCCount, nCashCTotal + nLoanCTotal + nIntCTotal + nInkCTotal);
            CountHead("Expenditures");
            CountLine("Cash", nCashDCount, nCashDTotal);
            CountLine("In-Kind", nInkDCount, nInkDTotal);
            CountLine("Total Disbursements", nCashDCount + nInkDCount, nCashDTotal + nInkDTotal);
            PageFooter("End of Report");
        }
        return lSomethingPrinted;
    }

    /// <summary>
    /// Itemizes an entry of the period and counts it by its type: loans (LO), interest (IN), in
    /// kind (IK) and cash. An in-kind contribution is an in-kind disbursement too, as Itemize
    /// writes it a second time (category 15).
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "oServer" })]
    public virtual __Usual NESelect(params __Usual[] x)
    {
        string cLoop = (string)MDRepPrint.Arg(x, 0);
        XUseFile oServer = (XUseFile)__Usual.ToObject(MDRepPrint.Arg(x, 1));
        string cType = (string)oServer.FIELDGET(FormSymbols._otype);
        __Float nAmt = (__Float)oServer.FIELDGET(FormSymbols._oamt);
        Itemize(cLoop, new __Usual(oServer));
        if (cType == "IK")
        {
            AddCount(ref nInkDCount, ref nInkDTotal, oFxInkDCount, oFxInkDTotal, nAmt);
        }
        if (cLoop == "D")
        {
            if (cType != "IK")
            {
                AddCount(ref nCashDCount, ref nCashDTotal, oFxCashDCount, oFxCashDTotal, nAmt);
            }
        }
        else if (cType == "LO")
        {
            AddCount(ref nLoanCount, ref nLoanCTotal, oFxLoanCount, oFxLoanCTotal, nAmt);
        }
        else if (cType == "IN")
        {
            AddCount(ref nIntCCount, ref nIntCTotal, oFxIntCCount, oFxIntCTotal, nAmt);
        }
        else if (cType == "IK")
        {
            AddCount(ref nInkCCount, ref nInkCTotal, oFxInkCCount, oFxInkCTotal, nAmt);
        }
        else
        {
            AddCount(ref nCashCCount, ref nCashCTotal, oFxCashCCount, oFxCashCTotal, nAmt);
        }
        return true;
    }
}

/// <summary>Tennessee report, opened by TNRepWindow.</summary>
public partial class TNRepPrint : StateRepPrint
{
    protected __Usual dRptDate, cSupport, dTreasDate, nBeginBal, cCategory;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public TNRepPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public override __Usual InitValues(params __Usual[] x)
    {
        base.InitValues(x);
        cRptState = "TN";
        return __Usual._NIL;
    }

    /// <summary>Report date, support code, treasurer date, beginning balance, category code and output file name.</summary>
    [ClipperCallingConvention(new string[] { "dRptDate", "cSupport", "dTreasDate", "nBeginBal", "cCategory", "cFileName" })]
    public virtual __Usual InitVars(params __Usual[] x)
    {
        dRptDate = MDRepPrint.Arg(x, 0);
        cSupport = MDRepPrint.Arg(x, 1);
        dTreasDate = MDRepPrint.Arg(x, 2);
        nBeginBal = MDRepPrint.Arg(x, 3);
        cCategory = MDRepPrint.Arg(x, 4);
        cFilename = XSharp.Core.Functions.AllTrim((string)MDRepPrint.Arg(x, 5));
        return __Usual._NIL;
    }
}
