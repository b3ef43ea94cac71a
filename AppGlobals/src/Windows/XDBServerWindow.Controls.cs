// Constructor of XDBServerWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class XDBServerWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XDBServerWindow(params __Usual[] args) : base(args)
	{
		oDCFxInfo = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		oDCFxFile = new XFixedText(this, 101, new Point(12, 38), new Dimension(200, 20), "File");
		oDCFxFile.HyperLabel = new HyperLabel(new __Symbol("FxFile"), "File");
		Size = new Dimension(440, 160);
		__PlainLayout();
		if (GetType() == typeof(XDBServerWindow)) PostInit(args);
	}
}
