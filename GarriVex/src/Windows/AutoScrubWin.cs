// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AutoScrubWin
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AutoScrubWin(params __Usual[] args) : base(args)
	{
		// Missing arguments become NIL. oResourceID, at position 1, is left to the base
		// constructor, which receives the whole args array.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids run 100 to 116 in creation order. Apart from the buttons, every control sits in a
		// single column at x 10, 24 apart in y, so the fifteenth one, oDCFxInfo, sits at 10 + 14 ×
		// 24 = 346.
		oDCCycleStartSLE = new XDateSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCCycleStartSLE.HyperLabel = new HyperLabel(new __Symbol("CycleStartSLE"), "Cycle Start");
		oDCCycleStartFx = new XFixedText(this, 101, new Point(10, 34), new Dimension(250, 20), "Cycle Start:");
		oDCClosingFx = new XFixedText(this, 102, new Point(10, 58), new Dimension(250, 20), "Closing:");
		oDCFxClosing = new XFixedText(this, 103, new Point(10, 82), new Dimension(250, 20), "");
		oDCFxItemization = new XFixedText(this, 104, new Point(10, 106), new Dimension(250, 20), "");
		oDCItemizationGB = new VO.GroupBox(this, 105, new Point(10, 130), new Dimension(250, 20), "Itemization");
		// With no second column, the buttons sit closer in, at x 290, still 30 apart in y.
		oCCPBStart = new XPushButton(this, 106, new Point(290, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, 107, new Point(290, 40), new Dimension(110, 24), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		HelpText = new XHelpText(this, 108, new Point(10, 154), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 109, new Point(10, 178), new Dimension(250, 20));
		oDCProcessedFx = new XFixedText(this, 110, new Point(10, 202), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText(this, 111, new Point(10, 226), new Dimension(250, 20), "");
		DupsLabel = new XFixedText(this, 112, new Point(10, 250), new Dimension(250, 20), "Dups:");
		DupsText = new XFixedText(this, 113, new Point(10, 274), new Dimension(250, 20), "Dups:");
		oDCFxDisregard = new VO.FixedText(this, 114, new Point(10, 298), new Dimension(250, 20), "");
		oDCSetupChangeFx = new VO.FixedText(this, 115, new Point(10, 322), new Dimension(250, 20), "Setup Change:");
		oDCFxInfo = new XFixedText(this, 116, new Point(10, 346), new Dimension(250, 20), "");
		Caption = "Auto Scrub Win";
		// Width 420 is the button edge, 290 + 110 = 400, plus 20. Height 416 is the column's last
		// bottom, 346 + 20 = 366, plus 50.
		Size = new Dimension(420, 416);
		__PlainLayout();
		// PostInit comes last, so every control field, including HelpText and the two Dups fields,
		// is set when it runs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
