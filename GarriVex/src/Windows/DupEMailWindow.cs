// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DupEMailWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DupEMailWindow(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oDCPrintBar = new XProgressBar(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_PRINTBAR, new Point(10, 10), new Dimension(250, 20));
		oCCPBPrint = new XPushButton(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_PBPRINT, new Point(290, 10), new Dimension(110, 24), "Print");
		oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
		oCCPBDisplay = new XPushButton(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_PBDISPLAY, new Point(290, 40), new Dimension(110, 24), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_PBCANCELABORT, new Point(290, 70), new Dimension(110, 24), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oDCFxChecked = new XFixedText(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_FXCHECKED, new Point(10, 34), new Dimension(250, 20), "");
		oDCFxDups = new XFixedText(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_FXDUPS, new Point(10, 58), new Dimension(250, 20), "");
		oDCDupsFx = new XFixedText(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_DUPSFX, new Point(10, 82), new Dimension(250, 20), "Dups:");
		oDCCheckedFx = new XFixedText(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_CHECKEDFX, new Point(10, 106), new Dimension(250, 20), "Checked:");
		oDCFxHelp = new XFixedText(this, WindowCommands.DupEmailWindowIds.DUPEMAILWINDOW_FXHELP, new Point(10, 130), new Dimension(250, 20), "");
		Caption = "Dup E Mail Window";
		Size = new Dimension(420, 200);
		__PlainLayout();
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
