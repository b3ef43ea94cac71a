// Constructor of SysDateWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SysDateWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SysDateWindow(params __Usual[] args) : base(args)
	{
		// The three bold labels stack at 26-pixel steps (y 12, 38, 64), each 20 high, which leaves
		// a 6-pixel gap between them; their control IDs run from 100 to 102.
		oDCFxHead = new XFixedTextBold(this, 100, new Point(12, 12), new Dimension(200, 20), "Head");
		oDCFxHead.HyperLabel = new HyperLabel(new __Symbol("FxHead"), "Head");
		oDCFxDate = new XFixedTextBold(this, 101, new Point(12, 38), new Dimension(200, 20), "Date");
		oDCFxDate.HyperLabel = new HyperLabel(new __Symbol("FxDate"), "Date");
		oDCFxTime = new XFixedTextBold(this, 102, new Point(12, 64), new Dimension(200, 20), "Time");
		oDCFxTime.HyperLabel = new HyperLabel(new __Symbol("FxTime"), "Time");
		Size = new Dimension(440, 160);
		__PlainLayout();
		// PostInit is called here only when the object is exactly a SysDateWindow, so for a
		// derived type it is not called before that type's own constructor body has run.
		if (GetType() == typeof(SysDateWindow)) PostInit(args);
	}
}
