// Constructors of the part's print classes that have none in the program's files; their windows
// create them as Print{oWindow, cJobName, sOutDevice, nReportNo} (e.g. OHRepWindow:PrintDisplay),
// and their subclasses call them.
using XSharp;
using XSharp.Internal;

public partial class StateRepPrint
{
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public StateRepPrint(params __Usual[] x) : base(x) { }
}

public partial class FECPrintBase
{
    /// <summary>The schedule tables the print fills (loans C and D, H2 codes, counted 21A records, H4 activities) start empty.</summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public FECPrintBase(params __Usual[] x) : base(x)
    {
        aSchCArray = new __Array();
        aSchDArray = new __Array();
        aH2Array = new __Array();
        a21Tally = new __Array();
        aActivity = new __Array();
        aFedShare = new __Array();
    }
}

public partial class CalPrintBase
{
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public CalPrintBase(params __Usual[] x) : base(x) { }
}

public partial class FECForm3Print
{
    /// <summary>The form of the committee, as FECRepWindow names it: Form 3 of a candidate (3P of a presidential one), else Form 3X.</summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public FECForm3Print(params __Usual[] x) : base(x)
    {
        cForm = !ZipCodes.Functions.GLOlCANDIDATE ? "F3X" : ZipCodes.Functions.GLOlPRESCAND ? "F3P" : "F3";
    }
}

public partial class OHRepPrint
{
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public OHRepPrint(params __Usual[] x) : base(x) { }
}

public partial class VARepPrint
{
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public VARepPrint(params __Usual[] x) : base(x) { }
}
