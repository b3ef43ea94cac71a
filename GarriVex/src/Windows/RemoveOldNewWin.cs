// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class RemoveOldNewWin
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public RemoveOldNewWin(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oCCPBCancel = new XPushButton(this, 100, new Point(290, 10), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBStart = new XPushButton(this, 101, new Point(290, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oDCFxInfo = new XFixedText(this, 102, new Point(10, 10), new Dimension(250, 20), "");
		HelpText = new XFixedText(this, 103, new Point(10, 34), new Dimension(250, 20), "");
		Caption = "Remove Old New Win";
		Size = new Dimension(420, 150);
		__PlainLayout();
		PostInit(oWindow, __Usual._NIL);
	}
}
