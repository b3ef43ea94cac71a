// Constructor of PctCountWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class PctCountWin
{
	/// <summary>
	/// The attribute names the positional parameters oWindow, oResourceID and iCtlID carried in
	/// args, which goes unchanged to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public PctCountWin(params __Usual[] args) : base(args)
	{
		// The county code field comes first. Rows advance 28 pixels after 22-high fields and 26
		// after 20-high ones, so the group box lands at y=68.
		oDCCountySLE = new XCountySLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
		// oDCCountyDSLE shares the caption County with the field above it but has its own symbol,
		// CountyDSLE, and its own ID, 101.
		oDCCountyDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCCountyDSLE.HyperLabel = new HyperLabel(new __Symbol("CountyDSLE"), "County");
		oDCCountyGB = new VO.GroupBox(this, 102, new Point(12, 68), new Dimension(240, 20), "County");
		oDCCountyGB.HyperLabel = new HyperLabel(new __Symbol("CountyGB"), "County");
		// The 24 VH check boxes are all plain VO.CheckBox and are numbered so that VHn has ID 102
		// + n: VH1 is 103 and VH24 is 126. Each HyperLabel symbol is VH, then the number, then
		// CBX.
		oDCVH1CBX = new VO.CheckBox(this, 103, new Point(12, 94), new Dimension(200, 20), "VH 1");
		oDCVH1CBX.HyperLabel = new HyperLabel(new __Symbol("VH1CBX"), "VH 1");
		oDCVH2CBX = new VO.CheckBox(this, 104, new Point(12, 120), new Dimension(200, 20), "VH 2");
		oDCVH2CBX.HyperLabel = new HyperLabel(new __Symbol("VH2CBX"), "VH 2");
		oDCVH3CBX = new VO.CheckBox(this, 105, new Point(12, 146), new Dimension(200, 20), "VH 3");
		oDCVH3CBX.HyperLabel = new HyperLabel(new __Symbol("VH3CBX"), "VH 3");
		oDCVH4CBX = new VO.CheckBox(this, 106, new Point(12, 172), new Dimension(200, 20), "VH 4");
		oDCVH4CBX.HyperLabel = new HyperLabel(new __Symbol("VH4CBX"), "VH 4");
		oDCVH5CBX = new VO.CheckBox(this, 107, new Point(12, 198), new Dimension(200, 20), "VH 5");
		oDCVH5CBX.HyperLabel = new HyperLabel(new __Symbol("VH5CBX"), "VH 5");
		oDCVH6CBX = new VO.CheckBox(this, 108, new Point(12, 224), new Dimension(200, 20), "VH 6");
		oDCVH6CBX.HyperLabel = new HyperLabel(new __Symbol("VH6CBX"), "VH 6");
		oDCVH7CBX = new VO.CheckBox(this, 109, new Point(12, 250), new Dimension(200, 20), "VH 7");
		oDCVH7CBX.HyperLabel = new HyperLabel(new __Symbol("VH7CBX"), "VH 7");
		oDCVH8CBX = new VO.CheckBox(this, 110, new Point(12, 276), new Dimension(200, 20), "VH 8");
		oDCVH8CBX.HyperLabel = new HyperLabel(new __Symbol("VH8CBX"), "VH 8");
		oDCVH9CBX = new VO.CheckBox(this, 111, new Point(12, 302), new Dimension(200, 20), "VH 9");
		oDCVH9CBX.HyperLabel = new HyperLabel(new __Symbol("VH9CBX"), "VH 9");
		oDCVH10CBX = new VO.CheckBox(this, 112, new Point(12, 328), new Dimension(200, 20), "VH 10");
		oDCVH10CBX.HyperLabel = new HyperLabel(new __Symbol("VH10CBX"), "VH 10");
		oDCVH11CBX = new VO.CheckBox(this, 113, new Point(12, 354), new Dimension(200, 20), "VH 11");
		oDCVH11CBX.HyperLabel = new HyperLabel(new __Symbol("VH11CBX"), "VH 11");
		oDCVH12CBX = new VO.CheckBox(this, 114, new Point(12, 380), new Dimension(200, 20), "VH 12");
		oDCVH12CBX.HyperLabel = new HyperLabel(new __Symbol("VH12CBX"), "VH 12");
		oDCVH13CBX = new VO.CheckBox(this, 115, new Point(12, 406), new Dimension(200, 20), "VH 13");
		oDCVH13CBX.HyperLabel = new HyperLabel(new __Symbol("VH13CBX"), "VH 13");
		oDCVH14CBX = new VO.CheckBox(this, 116, new Point(12, 432), new Dimension(200, 20), "VH 14");
		oDCVH14CBX.HyperLabel = new HyperLabel(new __Symbol("VH14CBX"), "VH 14");
		oDCVH15CBX = new VO.CheckBox(this, 117, new Point(12, 458), new Dimension(200, 20), "VH 15");
		oDCVH15CBX.HyperLabel = new HyperLabel(new __Symbol("VH15CBX"), "VH 15");
		oDCVH16CBX = new VO.CheckBox(this, 118, new Point(12, 484), new Dimension(200, 20), "VH 16");
		oDCVH16CBX.HyperLabel = new HyperLabel(new __Symbol("VH16CBX"), "VH 16");
		oDCVH17CBX = new VO.CheckBox(this, 119, new Point(12, 510), new Dimension(200, 20), "VH 17");
		oDCVH17CBX.HyperLabel = new HyperLabel(new __Symbol("VH17CBX"), "VH 17");
		// VH18, at y=536 (94 + 26 x 17), is the last row of the first column.
		oDCVH18CBX = new VO.CheckBox(this, 120, new Point(12, 536), new Dimension(200, 20), "VH 18");
		oDCVH18CBX.HyperLabel = new HyperLabel(new __Symbol("VH18CBX"), "VH 18");
		// VH19 starts the second column at x=292, y=12. VH19 through VH24 continue it at the same
		// 26-pixel step, ending at y=142.
		oDCVH19CBX = new VO.CheckBox(this, 121, new Point(292, 12), new Dimension(200, 20), "VH 19");
		oDCVH19CBX.HyperLabel = new HyperLabel(new __Symbol("VH19CBX"), "VH 19");
		oDCVH20CBX = new VO.CheckBox(this, 122, new Point(292, 38), new Dimension(200, 20), "VH 20");
		oDCVH20CBX.HyperLabel = new HyperLabel(new __Symbol("VH20CBX"), "VH 20");
		oDCVH21CBX = new VO.CheckBox(this, 123, new Point(292, 64), new Dimension(200, 20), "VH 21");
		oDCVH21CBX.HyperLabel = new HyperLabel(new __Symbol("VH21CBX"), "VH 21");
		oDCVH22CBX = new VO.CheckBox(this, 124, new Point(292, 90), new Dimension(200, 20), "VH 22");
		oDCVH22CBX.HyperLabel = new HyperLabel(new __Symbol("VH22CBX"), "VH 22");
		oDCVH23CBX = new VO.CheckBox(this, 125, new Point(292, 116), new Dimension(200, 20), "VH 23");
		oDCVH23CBX.HyperLabel = new HyperLabel(new __Symbol("VH23CBX"), "VH 23");
		oDCVH24CBX = new VO.CheckBox(this, 126, new Point(292, 142), new Dimension(200, 20), "VH 24");
		oDCVH24CBX.HyperLabel = new HyperLabel(new __Symbol("VH24CBX"), "VH 24");
		// A Turnout label and a Turnout group box follow the check boxes, both plain VO types.
		oDCTurnoutFx = new VO.FixedText(this, 127, new Point(292, 168), new Dimension(200, 20), "Turnout");
		oDCTurnoutFx.HyperLabel = new HyperLabel(new __Symbol("TurnoutFx"), "Turnout");
		oDCTurnoutGB = new VO.GroupBox(this, 128, new Point(292, 194), new Dimension(240, 20), "Turnout");
		oDCTurnoutGB.HyperLabel = new HyperLabel(new __Symbol("TurnoutGB"), "Turnout");
		// IDs 129 to 131 are not used here. The progress bar is ID 132 and 240x16, and the help
		// label follows 22 pixels lower, at y=242.
		oDCPrintBar = new XProgressBar(this, 132, new Point(292, 220), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxHelp = new XFixedText(this, 133, new Point(292, 242), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// Three buttons stack at x=582, 32 pixels apart, in the order Display, Browse, Close.
		oCCPBDisplay = new XPushButton(this, 134, new Point(582, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		// Browse sits between Display and Close, at y=44, with ID 135.
		oCCPBBrowse = new XPushButton(this, 135, new Point(582, 44), new Dimension(110, 26), "Browse");
		oCCPBBrowse.HyperLabel = new HyperLabel(new __Symbol("PBBrowse"), "Browse");
		oCCPBCancelAbort = new XPushButton(this, 136, new Point(582, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// The caption, the layout call and PostInit come only after every control above exists.
		Caption = "Precinct Count Report";
		__PlainLayout();
		// PostInit gets args[0] and args[2], or NIL when the caller passed only one or two
		// arguments, and args[1] is never handed on.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
