// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class UniqueIDWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public UniqueIDWindow(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oCCPBInfo = new XPushButton(this, 100, new Point(290, 10), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		oCCPBStart = new XPushButton(this, 101, new Point(290, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new VO.PushButton(this, 102, new Point(290, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		HelpText = new XFixedText(this, 103, new Point(10, 10), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 104, new Point(10, 34), new Dimension(250, 20));
		oDCInFileFx = new XFixedText(this, 105, new Point(10, 58), new Dimension(250, 20), "In File:");
		oDCCheckedFx = new XFixedText(this, 106, new Point(10, 82), new Dimension(250, 20), "Checked:");
		oDCFixedFx = new XFixedText(this, 107, new Point(10, 106), new Dimension(250, 20), "Fixed:");
		oDCFxInfo = new XFixedText(this, 108, new Point(10, 130), new Dimension(250, 20), "");
		oDCFxInFile = new XFixedText(this, 109, new Point(10, 154), new Dimension(250, 20), "");
		oDCFxChecked = new XFixedText(this, 110, new Point(10, 178), new Dimension(250, 20), "");
		oDCFxFixed = new XFixedText(this, 111, new Point(10, 202), new Dimension(250, 20), "");
		Caption = "Unique ID Window";
		Size = new Dimension(420, 272);
		__PlainLayout();
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
