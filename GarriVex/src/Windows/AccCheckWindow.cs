// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AccCheckWindow
{
	/// <summary>
	/// This uses the same three-argument calling convention. args goes unchanged to the base
	/// constructor, and only the window and control id are read here.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AccCheckWindow(params __Usual[] args) : base(args)
	{
		// A null or empty args array gives a NIL owner instead of an index error.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids come from the named constants in AccountCheckWindowIds, one per control. The two
		// buttons sit at x 290, 30 right of the label column's 260 edge, at y 10 and 40.
		oCCPBStart = new XPushButton(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_PBSTART, new Point(290, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_PBCANCELABORT, new Point(290, 40), new Dimension(110, 24), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		// Every other control is in one column at x 10, 250 wide and 20 high, each row 24 below
		// the last, from y 10 to y 442.
		oDCProgressBar = new XProgressBar(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_PROGRESSBAR, new Point(10, 10), new Dimension(250, 20));
		// HelpText, RopnFixText and EopnFixText are used as they stand, without the oDC prefix the
		// other fields carry. No label in this window gets a HyperLabel.
		HelpText = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXHELP, new Point(10, 34), new Dimension(250, 20), "");
		oDCFixedFx = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FIXEDFX, new Point(10, 58), new Dimension(250, 20), "Fixed:");
		oDCCheckedFx = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_CHECKEDFX, new Point(10, 82), new Dimension(250, 20), "Checked:");
		oDCFxEopnCheck = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXEOPNCHECK, new Point(10, 106), new Dimension(250, 20), "");
		oDCFxRopnCheck = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXROPNCHECK, new Point(10, 130), new Dimension(250, 20), "");
		RopnFixText = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXROPNFIX, new Point(10, 154), new Dimension(250, 20), "Ropn Fix:");
		EopnFixText = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXEOPNFIX, new Point(10, 178), new Dimension(250, 20), "Eopn Fix:");
		oDCFxDupTransChange = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXDUPTRANSCHANGE, new Point(10, 202), new Dimension(250, 20), "");
		oDCFxDupTransCheck = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXDUPTRANSCHECK, new Point(10, 226), new Dimension(250, 20), "");
		oDCFxRTransCheck = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXRTRANSCHECK, new Point(10, 250), new Dimension(250, 20), "");
		oDCFxRTransChange = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXRTRANSCHANGE, new Point(10, 274), new Dimension(250, 20), "");
		// These four and the one at y 442 are plain FixedText rather than XFixedText, with the
		// captions Fixed11 to Fixed15.
		oDCFixedText11 = new FixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FIXEDTEXT11, new Point(10, 298), new Dimension(250, 20), "Fixed11");
		oDCFixedText12 = new FixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FIXEDTEXT12, new Point(10, 322), new Dimension(250, 20), "Fixed12");
		oDCFixedText13 = new FixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FIXEDTEXT13, new Point(10, 346), new Dimension(250, 20), "Fixed13");
		oDCFixedText14 = new FixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FIXEDTEXT14, new Point(10, 370), new Dimension(250, 20), "Fixed14");
		oDCFxETransChange = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXETRANSCHANGE, new Point(10, 394), new Dimension(250, 20), "");
		oDCFxETransCheck = new XFixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FXETRANSCHECK, new Point(10, 418), new Dimension(250, 20), "");
		oDCFixedText15 = new FixedText(this, WindowCommands.AccountCheckWindowIds.ACCCHECKWINDOW_FIXEDTEXT15, new Point(10, 442), new Dimension(250, 20), "Fixed15");
		Caption = "Acc Check Window";
		// The width is the button column's right edge at 400 plus 20. The height leaves 50 below
		// the last row, which ends at 462, the same margin as in AbsenteeImport.
		Size = new Dimension(420, 512);
		__PlainLayout();
		// PostInit runs last, after __PlainLayout, and receives only the owner and one NIL, so the
		// control id read from args[2] is not passed on.
		PostInit(oWindow, __Usual._NIL);
	}
}
