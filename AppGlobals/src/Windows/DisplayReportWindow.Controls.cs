// Constructor of DisplayReportWindow: builds the controls its code uses (no resource file here): the
// find, page range and print controls in a row along the top (SetControlCoordinates keeps each one's
// x and puts it at y 6), the report below them.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DisplayReportWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DisplayReportWindow(params __Usual[] args) : base(args)
	{
		oCCPBFindText = new XPushButton(this, 100, new Point(168, 12), new Dimension(80, 26), "Find Text");
		oCCPBFindText.HyperLabel = new HyperLabel(new __Symbol("PBFindText"), "Find Text");
		oDCFindSLE = new XTextSLE(this, 101, new Point(12, 12), new Dimension(150, 22));
		oDCFindSLE.HyperLabel = new HyperLabel(new __Symbol("FindSLE"), "Find");
		oCCPBPrintAbort = new XPushButton(this, 102, new Point(452, 12), new Dimension(90, 26), "Print Abort");
		oCCPBPrintAbort.HyperLabel = new HyperLabel(new __Symbol("PBPrintAbort"), "Print Abort");
		oCCPBClose = new XPushButton(this, 103, new Point(676, 12), new Dimension(80, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oDCPrintBar = new XProgressBar(this, 104, new Point(548, 12), new Dimension(120, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print");
		oDCToSLE = new XNumberSLE(this, 105, new Point(388, 12), new Dimension(50, 22));
		oDCToSLE.HyperLabel = new HyperLabel(new __Symbol("ToSLE"), "To");
		oDCToFx = new XFixedText10(this, 106, new Point(362, 12), new Dimension(24, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCFromSLE = new XNumberSLE(this, 107, new Point(304, 12), new Dimension(50, 22));
		oDCFromSLE.HyperLabel = new HyperLabel(new __Symbol("FromSLE"), "From");
		oDCFromFx = new XFixedText10(this, 108, new Point(262, 12), new Dimension(40, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDisplayReportControl = new XDisplayReportControl(this, 109, new Point(0, 38), new Dimension(400, 300));
		Size = new Dimension(440, 504);
		if (GetType() == typeof(DisplayReportWindow)) PostInit(args);
	}

	/// <summary>
	/// The report is shown from its printout file (RepFileName), a page ending at each form-feed
	/// line, or, for "PRIRILIA", from the lines in ReportArray.
	/// </summary>
	[ClipperCallingConvention(new string[] { "kShowState" })]
	public override __Usual Show(params __Usual[] args)
	{
		__Array aLines = aReportArray;
		if (cRepFileName != "PRIRILIA" && XSharp.Core.Functions.File(cRepFileName))
		{
			aLines = new __Array();
			foreach (string cLine in XSharp.Core.Functions.MemoRead(cRepFileName).Replace("\r\n", "\n").Split('\n'))
			{
				XSharp.RT.Functions.AAdd(aLines, cLine == "\f" ? "" : cLine);
			}
		}
		oDisplayReportControl.FormatArray = aLines;
		return base.Show(args);
	}
}
