// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ErrorWindow
{
	/// <summary>
	/// The attribute maps positional Clipper-style arguments to these three names, but the body
	/// reads only the first and third slots.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ErrorWindow(params __Usual[] args) : base(args)
	{
		// A null or empty argument array gives NIL here instead of throwing, so the window can be
		// created with no arguments at all.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// The third slot is taken only when at least three arguments arrive; a call with two
		// arguments leaves iCtlID as NIL.
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Push buttons share x=290 and step down 30 pixels, a 24-pixel button plus a 6-pixel gap,
		// giving y = 10, 40, 70, 100 and 130.
		oCCPBDisplay = new XPushButton(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_PBDISPLAY, new Point(290, 10), new Dimension(110, 24), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancel = new XPushButton(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_PBCANCEL, new Point(290, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBEmail = new XPushButton(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_PBEMAIL, new Point(290, 70), new Dimension(110, 24), "Email");
		oCCPBEmail.HyperLabel = new HyperLabel(new __Symbol("PBEmail"), "Email");
		oCCPBNext = new XPushButton(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_PBNEXT, new Point(290, 100), new Dimension(110, 24), "Next");
		oCCPBNext.HyperLabel = new HyperLabel(new __Symbol("PBNext"), "Next");
		oCCPBPrevious = new XPushButton(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_PBPREVIOUS, new Point(290, 130), new Dimension(110, 24), "Previous");
		oCCPBPrevious.HyperLabel = new HyperLabel(new __Symbol("PBPrevious"), "Previous");
		// Text controls sit at x=10 and step 24 pixels, a 20-pixel row plus a 4-pixel gap, so
		// their top-to-bottom order is their creation order.
		oDCDateTimeFx = new XFixedText(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_DATETIMEFX, new Point(10, 10), new Dimension(250, 20), "Date Time:");
		oDCApplicationFx = new XFixedText(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_APPLICATIONFX, new Point(10, 34), new Dimension(250, 20), "Application:");
		oDCFxErrorTime = new XFixedText(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_FXERRORTIME, new Point(10, 58), new Dimension(250, 20), "");
		oDCFxApplication = new XFixedText(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_FXAPPLICATION, new Point(10, 82), new Dimension(250, 20), "");
		// The edit box is 68 pixels tall, the only control here taller than one row, and it is the
		// lowest, ending at 106 + 68 = 174.
		oDCErrorMLE = new XMultiLineEdit(this, WindowCommands.ErrorWindowIds.ERRORWINDOW_ERRORMLE, new Point(10, 106), new Dimension(250, 68));
		oDCErrorMLE.HyperLabel = new HyperLabel(new __Symbol("ErrorMLE"), "Error");
		Caption = "Error Window";
		// Width 420 is the button column's right edge, 290 + 110, plus a 20-pixel margin; height
		// 224 is the edit box bottom, 174, plus 50.
		Size = new Dimension(420, 224);
		__PlainLayout();
		// PostInit runs last, after every control and the size are set, and gets the owner, the
		// control id and a trailing NIL.
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
