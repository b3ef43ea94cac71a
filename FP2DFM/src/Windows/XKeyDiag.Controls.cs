// Constructor of XKeyDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class XKeyDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XKeyDiag(params __Usual[] args) : base(args)
	{
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		oCCPBOK = new VO.PushButton(this, 101, new Point(482, 12), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		Caption = "X Key Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(XKeyDiag))
		{
			PostInit(args);
		}
	}
}
