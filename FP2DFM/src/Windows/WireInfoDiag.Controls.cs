// Constructor of WireInfoDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class WireInfoDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public WireInfoDiag(params __Usual[] args) : base(args)
	{
		// Shown beside the receipt window, which shows and hides it with the payment method.
		lModal = false;
		oDCFxHelp = new XHelpText(this, Startup.WindowControlIds.WIREINFODIAG_FXHELP, new Point(12, 12), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCWireInfoSLE = new XTextSLE(this, Startup.WindowControlIds.WIREINFODIAG_WIREINFOSLE, new Point(12, 38), new Dimension(200, 22));
		oDCWireInfoSLE.HyperLabel = new HyperLabel(new __Symbol("WireInfoSLE"), "Wire Info");
		Caption = "Wire Info Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(WireInfoDiag))
		{
			PostInit(args);
		}
	}
}
