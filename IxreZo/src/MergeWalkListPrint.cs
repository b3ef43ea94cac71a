// MergeWalkListPrint: the walk list printed from a merge file by MergeWalkListWin (declared nowhere
// in the part). Like WalkListPrint it is the walk-list print class of AppGlobals under its own name; the
// window sets its options (Title, Precinct, Ward, ...) and calls InitValues of XPrintWalkList.
using XSharp;

public class MergeWalkListPrint : XPrintWalkList
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation" })]
	public MergeWalkListPrint(params __Usual[] x) : base(x)
	{
	}
}
