// Constructor of MemberRepWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MemberRepWin
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID for the positional arguments. args is
	/// passed whole to the base constructor first.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MemberRepWin(params __Usual[] args) : base(args)
	{
		// This window has a single date entry, and IDs are literals counting up from 100. Controls
		// stack at x 12 with 28-pixel steps for 22-high entries and 26-pixel steps for 20-high
		// ones.
		oDCDateSLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCRptDateGB = new VO.GroupBox(this, 101, new Point(12, 40), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// The county entry is followed by its description control and then the county group box.
		oDCCountySLE = new XCountySLE(this, 102, new Point(12, 66), new Dimension(200, 22));
		oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
		oDCDescSLE = new XDescControl(this, 103, new Point(12, 94), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCCountyGB = new VO.GroupBox(this, 104, new Point(12, 122), new Dimension(240, 20), "County");
		oDCCountyGB.HyperLabel = new HyperLabel(new __Symbol("CountyGB"), "County");
		// Detail, Active and Excel all use XCheckBoxBold, so each advances y by 26.
		oDCDetailCBX = new XCheckBoxBold(this, 105, new Point(12, 148), new Dimension(200, 20), "Detail");
		oDCDetailCBX.HyperLabel = new HyperLabel(new __Symbol("DetailCBX"), "Detail");
		oDCActiveCBX = new XCheckBoxBold(this, 106, new Point(12, 174), new Dimension(200, 20), "Active");
		oDCActiveCBX.HyperLabel = new HyperLabel(new __Symbol("ActiveCBX"), "Active");
		oDCExcelCBX = new XCheckBoxBold(this, 107, new Point(12, 200), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, 108, new Point(12, 226), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// IDs jump from 108 to 112 for the XHelpText control.
		oDCFxHelp = new XHelpText(this, 112, new Point(12, 254), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrintBar = new XProgressBar(this, 113, new Point(12, 280), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// Eight XFixedText captions with IDs 114 to 121 continue the left column down to y 484.
		// The four Fx-prefixed ones come first, then the four Fx-suffixed ones in a different
		// order.
		oDCFxChecked = new XFixedText(this, 114, new Point(12, 302), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCFxPast = new XFixedText(this, 115, new Point(12, 328), new Dimension(200, 20), "Past");
		oDCFxPast.HyperLabel = new HyperLabel(new __Symbol("FxPast"), "Past");
		oDCFxNew = new XFixedText(this, 116, new Point(12, 354), new Dimension(200, 20), "New");
		oDCFxNew.HyperLabel = new HyperLabel(new __Symbol("FxNew"), "New");
		oDCFxCurrent = new XFixedText(this, 117, new Point(12, 380), new Dimension(200, 20), "Current");
		oDCFxCurrent.HyperLabel = new HyperLabel(new __Symbol("FxCurrent"), "Current");
		oDCNewFx = new XFixedText(this, 118, new Point(12, 406), new Dimension(200, 20), "New");
		oDCNewFx.HyperLabel = new HyperLabel(new __Symbol("NewFx"), "New");
		oDCCurrentFx = new XFixedText(this, 119, new Point(12, 432), new Dimension(200, 20), "Current");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current");
		oDCPastFx = new XFixedText(this, 120, new Point(12, 458), new Dimension(200, 20), "Past");
		oDCPastFx.HyperLabel = new HyperLabel(new __Symbol("PastFx"), "Past");
		oDCCheckedFx = new XFixedText(this, 121, new Point(12, 484), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		// Buttons sit in a second column at x 302, with y stepping by 32. Select is a plain
		// VO.PushButton, while Display and Close use XPushButton.
		oCCPBSelect = new VO.PushButton(this, 122, new Point(302, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, 123, new Point(302, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 124, new Point(302, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// The caption is set after every control exists and before layout and PostInit.
		Caption = "Member Report";
		__PlainLayout();
		// PostInit gets args[0] if at least one argument was passed and args[2] only if three
		// were, otherwise NIL, plus a final NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
