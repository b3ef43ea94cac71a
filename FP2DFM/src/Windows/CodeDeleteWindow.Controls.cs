// Constructor of CodeDeleteWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CodeDeleteWindow
{
	/// <summary>
	/// The attribute names the Clipper-style parameters in args, which is forwarded to the base
	/// constructor and to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CodeDeleteWindow(params __Usual[] args) : base(args)
	{
		// IDs come from Startup.CodeDeleteWindowControlIds, one constant per control.
		oDCFxInfo = new XFixedText(this, Startup.CodeDeleteWindowControlIds.CODEDELETEWINDOW_FXINFO, new Point(12, 12), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		oDCCodeFx = new XFixedText(this, Startup.CodeDeleteWindowControlIds.CODEDELETEWINDOW_CODEFX, new Point(12, 38), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		// CodeFx and FxCode both show Code and use the same class. They differ only in field, ID,
		// symbol and row (38 versus 64).
		oDCFxCode = new XFixedText(this, Startup.CodeDeleteWindowControlIds.CODEDELETEWINDOW_FXCODE, new Point(12, 64), new Dimension(200, 20), "Code");
		oDCFxCode.HyperLabel = new HyperLabel(new __Symbol("FxCode"), "Code");
		// The progress bar sits at 90, 26 below the last text, and is 240 by 16.
		oDCPrintBar = new XProgressBar(this, Startup.CodeDeleteWindowControlIds.CODEDELETEWINDOW_PRINTBAR, new Point(12, 90), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// Two buttons at x 312, Start at 12 and Cancel Abort 32 below at 44.
		oCCPBStart = new XPushButton(this, Startup.CodeDeleteWindowControlIds.CODEDELETEWINDOW_PBSTART, new Point(312, 12), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, Startup.CodeDeleteWindowControlIds.CODEDELETEWINDOW_PBCANCELABORT, new Point(312, 44), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		Caption = "Code Delete Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CodeDeleteWindow))
		{
			PostInit(args);
		}
	}
}
