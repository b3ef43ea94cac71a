// Constructor of XDetailsDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class XDetailsDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XDetailsDiag(params __Usual[] args) : base(args)
	{
		// Shown beside the record window, which closes it when it closes.
		lModal = false;
		oDCSizerFx = new VO.FixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Sizer");
		oDCSizerFx.HyperLabel = new HyperLabel(new __Symbol("SizerFx"), "Sizer");
		oCCPBOK = new XPushButton(this, 101, new Point(312, 12), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		Caption = "X Details Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(XDetailsDiag))
		{
			PostInit(args);
		}
	}
}
