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
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public FECPrintBase(params __Usual[] x) : base(x) { }
}

public partial class CalPrintBase
{
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public CalPrintBase(params __Usual[] x) : base(x) { }
}

public partial class FECForm3Print
{
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public FECForm3Print(params __Usual[] x) : base(x) { }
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
