// Constructor of MemberWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MemberWindow
{
	/// <summary>
	/// Creates MemberWindow's controls with IDs taken from Startup.WindowControlIds. They are an
	/// amount box, total, verify and help texts, a bBrowser grid, lookup, account and item code and
	/// description boxes, and five buttons at x 482. Each gets a HyperLabel named after its field
	/// less the oDC or oCC prefix, and the caption, the plain layout and PostInit follow once every
	/// control exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MemberWindow(params __Usual[] args) : base(args)
	{
		// IDs here come from Startup.WindowControlIds, and any new control needs its own constant
		// there, distinct from those used below.
		oDCAmountSLE = new XNumberSLE(this, Startup.WindowControlIds.MEMBERWINDOW_AMOUNTSLE, new Point(12, 12), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCFxTotal = new XFixedText(this, Startup.WindowControlIds.MEMBERWINDOW_FXTOTAL, new Point(12, 40), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		// oDCfxverify keeps its lower-case name, and its HyperLabel symbol matches it exactly as
		// "fxverify".
		oDCfxverify = new XHelpText(this, Startup.WindowControlIds.MEMBERWINDOW_FXVERIFY, new Point(12, 66), new Dimension(200, 20), "verify");
		oDCfxverify.HyperLabel = new HyperLabel(new __Symbol("fxverify"), "verify");
		oDCFxHelp = new XHelpText(this, Startup.WindowControlIds.MEMBERWINDOW_FXHELP, new Point(12, 92), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The grid is 460 by 220 at y 118 and ends at 338, so the lookup row starts at 344. Its
		// right edge at 472 puts the buttons at x 482.
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, Startup.WindowControlIds.MEMBERWINDOW_BGRIDBROWSER, new Point(12, 118), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		oDCLookupSLE = new XLookupCtrl(this, Startup.WindowControlIds.MEMBERWINDOW_LOOKUPSLE, new Point(12, 344), new Dimension(200, 22));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		// The lookup, account and item code and description rows step 28: 344, 372, 400 and 428.
		oDCAccSLE = new XMainSLE(this, Startup.WindowControlIds.MEMBERWINDOW_ACCSLE, new Point(12, 372), new Dimension(200, 22));
		oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		oDCItemCSLE = new XDonorSLE(this, Startup.WindowControlIds.MEMBERWINDOW_ITEMCSLE, new Point(12, 400), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, Startup.WindowControlIds.MEMBERWINDOW_ITEMDSLE, new Point(12, 428), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		// Buttons step 32 from 12 to 140. Close and Save are XPushButtonBold, while Linedone, Line
		// Delete and Line Clear are plain XPushButton.
		oCCPBLINEDONE = new XPushButton(this, Startup.WindowControlIds.MEMBERWINDOW_PBLINEDONE, new Point(482, 12), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		oCCPBClose = new XPushButtonBold(this, Startup.WindowControlIds.MEMBERWINDOW_PBCLOSE, new Point(482, 44), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oCCPBLineDELETE = new XPushButton(this, Startup.WindowControlIds.MEMBERWINDOW_PBLINEDELETE, new Point(482, 76), new Dimension(110, 26), "Line Delete");
		oCCPBLineDELETE.HyperLabel = new HyperLabel(new __Symbol("PBLineDELETE"), "Line Delete");
		oCCPBLineCLEAR = new XPushButton(this, Startup.WindowControlIds.MEMBERWINDOW_PBLINECLEAR, new Point(482, 108), new Dimension(110, 26), "Line Clear");
		oCCPBLineCLEAR.HyperLabel = new HyperLabel(new __Symbol("PBLineCLEAR"), "Line Clear");
		oCCPBSAVE = new XPushButtonBold(this, Startup.WindowControlIds.MEMBERWINDOW_PBSAVE, new Point(482, 140), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		Caption = "Member Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(MemberWindow))
		{
			// PostInit gets the same argument array that the base constructor received.
			PostInit(args);
		}
	}
}
