// Constructor of ElectCountWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ElectCountWin
{
	/// <summary>
	/// The named arguments are oWindow, oResourceID and iCtlID. All of args reaches the base
	/// constructor before any control is built.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ElectCountWin(params __Usual[] args) : base(args)
	{
		// IDs here are literal numbers counting up from 100 in creation order, not named
		// constants. Each control is placed at x 12, with y advancing by its height plus a gap.
		oDCCountyCBX = new VO.CheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "County");
		oDCCountyCBX.HyperLabel = new HyperLabel(new __Symbol("CountyCBX"), "County");
		oDCCountySLE = new XCountySLE(this, 101, new Point(12, 38), new Dimension(200, 22));
		oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
		oDCCountyDSLE = new XDescControl(this, 102, new Point(12, 66), new Dimension(200, 22));
		oDCCountyDSLE.HyperLabel = new HyperLabel(new __Symbol("CountyDSLE"), "County");
		// Each party entry is followed by its description control, giving two 28-pixel rows per
		// party. The exclude checkbox comes after both parties.
		oDCParty1SLE = new XPartySLE(this, 103, new Point(12, 94), new Dimension(200, 22));
		oDCParty1SLE.HyperLabel = new HyperLabel(new __Symbol("Party1SLE"), "Party 1");
		oDCParty1DSLE = new XDescControl(this, 104, new Point(12, 122), new Dimension(200, 22));
		oDCParty1DSLE.HyperLabel = new HyperLabel(new __Symbol("Party1DSLE"), "Party 1");
		oDCParty2SLE = new XPartySLE(this, 105, new Point(12, 150), new Dimension(200, 22));
		oDCParty2SLE.HyperLabel = new HyperLabel(new __Symbol("Party2SLE"), "Party 2");
		oDCParty2DSLE = new XDescControl(this, 106, new Point(12, 178), new Dimension(200, 22));
		oDCParty2DSLE.HyperLabel = new HyperLabel(new __Symbol("Party2DSLE"), "Party 2");
		oDCPartyExcludeCBX = new XCheckBox(this, 107, new Point(12, 206), new Dimension(200, 20), "Party Exclude");
		oDCPartyExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("PartyExcludeCBX"), "Party Exclude");
		// The ID jumps from 107 to 110 here, so IDs in this window are not contiguous.
		oDCFxHelp = new XFixedText(this, 110, new Point(12, 232), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrintBar = new XProgressBar(this, 111, new Point(12, 258), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// Both group boxes are created after the controls they caption and sit below them, at y
		// 280 and 306.
		oDCCountyGB = new VO.GroupBox(this, 112, new Point(12, 280), new Dimension(240, 20), "County");
		oDCCountyGB.HyperLabel = new HyperLabel(new __Symbol("CountyGB"), "County");
		oDCPartyGB = new VO.GroupBox(this, 113, new Point(12, 306), new Dimension(240, 20), "Party");
		oDCPartyGB.HyperLabel = new HyperLabel(new __Symbol("PartyGB"), "Party");
		// There is no second column of texts, so the buttons start at x 302, with y at 12, 44 and
		// 76.
		oCCPBDisplay = new XPushButton(this, 115, new Point(302, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 116, new Point(302, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		oCCPBBrowse = new XPushButton(this, 117, new Point(302, 76), new Dimension(110, 26), "Browse");
		oCCPBBrowse.HyperLabel = new HyperLabel(new __Symbol("PBBrowse"), "Browse");
		Caption = "Election Count Report";
		__PlainLayout();
		// args[0] and args[2] go to PostInit only when present, otherwise NIL. oResourceID is
		// never passed on.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
