// Constructor of DosPrintWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

namespace ZipCodes
{
public partial class DosPrintWindow
{
	/// <summary>
	/// Creates DosPrintWindow's controls, each with a HyperLabel named after it. Four push buttons
	/// stand in a column at x 302, 32 pixels apart. A 16-pixel progress bar, a help text, a
	/// file-name box and a label run down x 12 from y 12 to y 86. __PlainLayout follows, and
	/// PostInit runs only for an exact DosPrintWindow.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DosPrintWindow(params __Usual[] args) : base(args)
	{
		oCCPBCancelAbort = new XPushButton(this, 100, new Point(302, 12), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oCCPBPrint = new XPushButton(this, 101, new Point(302, 44), new Dimension(110, 26), "Print");
		oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
		oCCPBDisplay = new XPushButton(this, 102, new Point(302, 76), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oDCPrintBar = new XProgressBar(this, 103, new Point(12, 12), new Dimension(260, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print");
		oDCFxHelp = new XHelpText(this, 104, new Point(12, 34), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCFileNameSLE = new XTextSLE(this, 105, new Point(12, 60), new Dimension(260, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// The Prn File label is the plain VO.FixedText, unlike the X-prefixed controls around it.
		oDCPrnFileFx = new VO.FixedText(this, 106, new Point(12, 86), new Dimension(200, 20), "Prn File");
		oDCPrnFileFx.HyperLabel = new HyperLabel(new __Symbol("PrnFileFx"), "Prn File");
		oCCPBSelect = new XPushButton(this, 107, new Point(302, 108), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		// A height of 180 fits the Select button, which ends at y 134.
		Size = new Dimension(440, 180);
		__PlainLayout();
		if (GetType() == typeof(DosPrintWindow)) PostInit(args);
	}
}
}
