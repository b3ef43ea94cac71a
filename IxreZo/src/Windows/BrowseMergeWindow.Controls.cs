// Constructor of BrowseMergeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

public partial class BrowseMergeWindow
{
	/// <summary>
	/// Same argument handling as the other windows: the full list goes to the base first, then the
	/// controls are built in order.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public BrowseMergeWindow(params __Usual[] args) : base(args)
	{
		oDCFxHelp = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The grid is 460x220, so FxInfo starts at 38+220+6=264.
		oDCbBrowser = new bBrowser(this, 102, new Point(12, 38), new Dimension(460, 220));
		oDCbBrowser.HyperLabel = new HyperLabel(new __Symbol("bBrowser"), "b Browser");
		oDCFxInfo = new XFixedText(this, 103, new Point(12, 264), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		oCCPBCancelAbort = new XPushButton(this, 104, new Point(302, 12), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Browse Merge";
		__PlainLayout();
		// args[1] is skipped, and a missing first or third argument becomes NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
