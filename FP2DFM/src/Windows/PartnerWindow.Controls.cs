// Constructor of PartnerWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class PartnerWindow
{
	/// <summary>
	/// The attribute names the positional arguments oWindow, oResourceID and iCtlID. The whole args
	/// array goes unchanged to the base constructor, which finishes before any control below is
	/// created, so every control gets an existing window as its owner.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public PartnerWindow(params __Usual[] args) : base(args)
	{
		// Each control takes this window as owner, an ID from Startup.WindowControlIds, a top-left
		// point and a size. The left column starts at x 12 and steps down by the control height
		// plus 6, so the 22-high AmountSLE at y 12 is followed by FxTotal at y 40.
		oDCAmountSLE = new XNumberSLE(this, Startup.WindowControlIds.PARTNERWINDOW_AMOUNTSLE, new Point(12, 12), new Dimension(200, 22));
		// Each HyperLabel pairs a symbol with a caption; in this window the symbol is the field
		// name with any oDC or oCC prefix dropped.
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCFxTotal = new XFixedText(this, Startup.WindowControlIds.PARTNERWINDOW_FXTOTAL, new Point(12, 40), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCfxverify = new XFixedText(this, Startup.WindowControlIds.PARTNERWINDOW_FXVERIFY, new Point(12, 66), new Dimension(200, 20), "verify");
		oDCfxverify.HyperLabel = new HyperLabel(new __Symbol("fxverify"), "verify");
		helpText = new XHelpText(this, Startup.WindowControlIds.PARTNERWINDOW_FXHELP, new Point(12, 92), new Dimension(200, 20), "help Text");
		helpText.HyperLabel = new HyperLabel(new __Symbol("helpText"), "help Text");
		// The grid is 460 by 220 at y 118, so it ends at y 338, and LookupSLE starts 6 below it at
		// y 344.
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, Startup.WindowControlIds.PARTNERWINDOW_BGRIDBROWSER, new Point(12, 118), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		oDCLookupSLE = new XLookupCtrl(this, Startup.WindowControlIds.PARTNERWINDOW_LOOKUPSLE, new Point(12, 344), new Dimension(200, 22));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		accountEdit = new XMainSLE(this, Startup.WindowControlIds.PARTNERWINDOW_ACCSLE, new Point(12, 372), new Dimension(200, 22));
		accountEdit.HyperLabel = new HyperLabel(new __Symbol("accountEdit"), "account");
		// The buttons form a second column at x 482, just right of the grid's edge at 472. Each
		// 26-high button sits 32 below the previous one: 12, 44, 76, 108, 140.
		oCCPBLINEDONE = new XPushButton(this, Startup.WindowControlIds.PARTNERWINDOW_PBLINEDONE, new Point(482, 12), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		oCCPBClose = new XPushButton(this, Startup.WindowControlIds.PARTNERWINDOW_PBCLOSE, new Point(482, 44), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oCCPBLineDELETE = new XPushButton(this, Startup.WindowControlIds.PARTNERWINDOW_PBLINEDELETE, new Point(482, 76), new Dimension(110, 26), "Line Delete");
		oCCPBLineDELETE.HyperLabel = new HyperLabel(new __Symbol("PBLineDELETE"), "Line Delete");
		oCCPBLineCLEAR = new XPushButton(this, Startup.WindowControlIds.PARTNERWINDOW_PBLINECLEAR, new Point(482, 108), new Dimension(110, 26), "Line Clear");
		oCCPBLineCLEAR.HyperLabel = new HyperLabel(new __Symbol("PBLineCLEAR"), "Line Clear");
		oCCPBSAVE = new XPushButton(this, Startup.WindowControlIds.PARTNERWINDOW_PBSAVE, new Point(482, 140), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		Caption = "Partner Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(PartnerWindow))
		{
			// For new PartnerWindow(owner), GetType() is PartnerWindow, so PostInit gets the same
			// args the base constructor received.
			PostInit(args);
		}
	}
}
