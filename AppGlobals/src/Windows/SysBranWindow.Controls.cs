// Constructor of SysBranWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

public partial class SysBranWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SysBranWindow(params __Usual[] args) : base(args)
	{
		oDCbGridBrowser = new bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		Size = new Dimension(440, 278);
		__PlainLayout();
		if (GetType() == typeof(SysBranWindow)) PostInit(args);
	}
}
