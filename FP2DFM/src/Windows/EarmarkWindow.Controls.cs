// Constructor of EarmarkWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class EarmarkWindow
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID as the positions in args. The
	/// constructor passes them on to the base constructor unread.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public EarmarkWindow(params __Usual[] args) : base(args)
	{
		// Ids here come from Startup.WindowControlIds constants, not literals. Creation order
		// therefore says nothing about id values, and each constant must exist there. Positions
		// are still literal: the edits are 22 high and step 28 from y=12.
		oDCAccSLE = new XMainSLE(this, Startup.WindowControlIds.EARMARKWINDOW_ACCSLE, new Point(12, 12), new Dimension(200, 22));
		oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		oDCLookupSLE = new XLookupCtrl(this, Startup.WindowControlIds.EARMARKWINDOW_LOOKUPSLE, new Point(12, 40), new Dimension(200, 22));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		oDCAmountSLE = new XNumberSLE(this, Startup.WindowControlIds.EARMARKWINDOW_AMOUNTSLE, new Point(12, 68), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCDateSLE = new XDateSLE(this, Startup.WindowControlIds.EARMARKWINDOW_DATESLE, new Point(12, 96), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		// The 20-high labels step 26: 124, 150, 176.
		oDCFxTotal = new XFixedText(this, Startup.WindowControlIds.EARMARKWINDOW_FXTOTAL, new Point(12, 124), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCfxverify = new XHelpText(this, Startup.WindowControlIds.EARMARKWINDOW_FXVERIFY, new Point(12, 150), new Dimension(200, 20), "verify");
		oDCfxverify.HyperLabel = new HyperLabel(new __Symbol("fxverify"), "verify");
		oDCFxHelp = new XHelpText(this, Startup.WindowControlIds.EARMARKWINDOW_FXHELP, new Point(12, 176), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The grid sits under the labels at y=202 and is 460 wide, ending at x=472. That is why
		// the buttons start at x=482.
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, Startup.WindowControlIds.EARMARKWINDOW_BGRIDBROWSER, new Point(12, 202), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		oCCPBLINEDONE = new XPushButton(this, Startup.WindowControlIds.EARMARKWINDOW_PBLINEDONE, new Point(482, 12), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		// Close and Save use the bold button class and the other three use the plain one. All
		// buttons are spaced 32 apart.
		oCCPBClose = new XPushButtonBold(this, Startup.WindowControlIds.EARMARKWINDOW_PBCLOSE, new Point(482, 44), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oCCPBLineDELETE = new XPushButton(this, Startup.WindowControlIds.EARMARKWINDOW_PBLINEDELETE, new Point(482, 76), new Dimension(110, 26), "Line Delete");
		oCCPBLineDELETE.HyperLabel = new HyperLabel(new __Symbol("PBLineDELETE"), "Line Delete");
		oCCPBLineCLEAR = new XPushButton(this, Startup.WindowControlIds.EARMARKWINDOW_PBLINECLEAR, new Point(482, 108), new Dimension(110, 26), "Line Clear");
		oCCPBLineCLEAR.HyperLabel = new HyperLabel(new __Symbol("PBLineCLEAR"), "Line Clear");
		oCCPBSAVE = new XPushButtonBold(this, Startup.WindowControlIds.EARMARKWINDOW_PBSAVE, new Point(482, 140), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		Caption = "Earmark Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(EarmarkWindow))
		{
			// PostInit gets the same args array that the base constructor received.
			PostInit(args);
		}
	}
}
