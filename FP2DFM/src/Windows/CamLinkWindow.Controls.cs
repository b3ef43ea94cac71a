// Constructor of CamLinkWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CamLinkWindow
{
	/// <summary>
	/// The attribute records the Clipper-style parameter names that the params args array stands
	/// for. The whole array goes unchanged to the base constructor and later to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CamLinkWindow(params __Usual[] args) : base(args)
	{
		// The browser fills the top-left area, 460 by 220 from (12,12). The info text below it
		// starts at y 238, which is 12 + 220 plus a 6-pixel gap. Each control takes this window as
		// owner and an ID from 100 to 109, all distinct within this window.
		oDCLinkBrowser = new solreTor.bBrowser.bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCLinkBrowser.HyperLabel = new HyperLabel(new __Symbol("LinkBrowser"), "Link Browser");
		oDCFxInfo = new VO.FixedText(this, 101, new Point(12, 238), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		// Here the help control is assigned to HelpText rather than to an oDC field.
		HelpText = new XHelpText(this, 102, new Point(12, 264), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		oDCClientSLE = new XClientNameSLE(this, 103, new Point(12, 290), new Dimension(200, 22));
		oDCClientSLE.HyperLabel = new HyperLabel(new __Symbol("ClientSLE"), "Client");
		oDCClientFx = new XFixedText10(this, 104, new Point(12, 318), new Dimension(200, 20), "Client");
		oDCClientFx.HyperLabel = new HyperLabel(new __Symbol("ClientFx"), "Client");
		// The buttons form a right column at x 482, 10 pixels past the browser's right edge (12 +
		// 460). Each is 26 high and 32 below the last: Save 12, Close 44, Add 76, Delete 108,
		// Merge 140.
		oCCPBSAVE = new XPushButton(this, 105, new Point(482, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBCLOSE = new XPushButton(this, 106, new Point(482, 44), new Dimension(110, 26), "Close");
		oCCPBCLOSE.HyperLabel = new HyperLabel(new __Symbol("PBCLOSE"), "Close");
		oCCPBAdd = new XPushButton(this, 107, new Point(482, 76), new Dimension(110, 26), "Add");
		oCCPBAdd.HyperLabel = new HyperLabel(new __Symbol("PBAdd"), "Add");
		// Delete and Merge use XPushButton10 while Save, Close and Add use XPushButton.
		oCCPBDelete = new XPushButton10(this, 108, new Point(482, 108), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBMerge = new XPushButton10(this, 109, new Point(482, 140), new Dimension(110, 26), "Merge");
		oCCPBMerge.HyperLabel = new HyperLabel(new __Symbol("PBMerge"), "Merge");
		// Caption is set only after every control exists, just before the layout call.
		Caption = "Cam Link Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CamLinkWindow))
		{
			PostInit(args);
		}
	}
}
