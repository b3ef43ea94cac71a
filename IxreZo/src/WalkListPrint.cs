/*
 * Subclasses XPrintWalkList, passing every constructor argument unchanged to the base constructor.
 */
using XSharp;
using XSharp.RDD.Enums;

public class WalkListPrint : XPrintWalkList
{
	/// <summary>
	/// The attribute names six Clipper-style parameters, which arrive together in one params array.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "nLabelForm" })]
	public WalkListPrint(params XSharp.__Usual[] x) : base(x)
	{
	}
}
