// Print classes of four state report windows that no file of the program holds (MDRepWindow,
// NDRepWindow, NERepWindow, TNRepWindow create them). Each is written from its window's calls only:
// the constructor, the InitValues/InitCounters/InitVal2/InitVars that the window sends, and the
// report's state code. The report bodies (PrinterExpose) of MDRepPrint and TNRepPrint are in
// MDRepPrint.Expose.cs and TNRepPrint.Expose.cs beside this file.
using XSharp;
using XSharp.Internal;
using ZipCodes;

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
}

/// <summary>Nebraska report, opened by NERepWindow.</summary>
public class NERepPrint : StateRepPrint
{
    protected XFixedText oFxCashCCount, oFxCashCTotal, oFxLoanCount, oFxLoanCTotal, oFxIntCCount, oFxIntCTotal, oFxInkCCount, oFxInkCTotal, oFxCashDCount, oFxCashDTotal, oFxInkDCount, oFxInkDTotal;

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
