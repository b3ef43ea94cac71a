// Constructor of DebtInfoWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DebtInfoWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DebtInfoWindow(params __Usual[] args) : base(args)
	{
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		oDCFxHelp = new XFixedText(this, 101, new Point(12, 238), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oCCPBPrint = new VO.PushButton(this, 102, new Point(482, 12), new Dimension(110, 26), "Print");
		oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
		oCCPBCancelAbort = new VO.PushButton(this, 103, new Point(482, 44), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		Caption = "Debt Info Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(DebtInfoWindow))
		{
			PostInit(args);
		}
	}
}
