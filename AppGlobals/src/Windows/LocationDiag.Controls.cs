// Constructor of LocationDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

public partial class LocationDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public LocationDiag(params __Usual[] args) : base(args)
	{
		oDCbLocationCont = new solreTor.bBrowser.bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCbLocationCont.HyperLabel = new HyperLabel(new __Symbol("bLocationCont"), "b Location Cont");
		oCCPBCancel = new XPushButton(this, 101, new Point(302, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		Size = new Dimension(440, 278);
		__PlainLayout();
		if (GetType() == typeof(LocationDiag)) PostInit(args);
	}
}
