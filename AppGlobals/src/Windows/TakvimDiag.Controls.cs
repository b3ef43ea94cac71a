// Constructor of TakvimDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TakvimDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TakvimDiag(params __Usual[] args) : base(args)
	{
		// The calendar fills a 280 by 200 area at the left, and the two buttons stand to its right
		// at x 302 (12 + 280 + 10), 32 pixels apart (y 12 and 44).
		oDCCalendar = new TakvimControl(this, 100, new Point(12, 12), new Dimension(280, 200));
		oDCCalendar.HyperLabel = new HyperLabel(new __Symbol("Calendar"), "Calendar");
		oCCPBAPPLY = new XPushButton(this, 101, new Point(302, 12), new Dimension(110, 26), "APPLY");
		oCCPBAPPLY.HyperLabel = new HyperLabel(new __Symbol("PBAPPLY"), "APPLY");
		oCCPBCLOSE = new XPushButton(this, 102, new Point(302, 44), new Dimension(110, 26), "CLOSE");
		oCCPBCLOSE.HyperLabel = new HyperLabel(new __Symbol("PBCLOSE"), "CLOSE");
		Size = new Dimension(440, 160);
		__PlainLayout();
		// PostInit is skipped here for a subclass, whose own constructor body runs only after this
		// one.
		if (GetType() == typeof(TakvimDiag)) PostInit(args);
	}
}
