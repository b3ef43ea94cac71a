// Constructor of QuarterlyDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class QuarterlyDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public QuarterlyDiag(params __Usual[] args) : base(args)
	{
		// Shown beside the Account Code window, which reads and closes it (XCloseDiags).
		lModal = false;
		oDCQ1Fx = new VO.FixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Q 1");
		oDCQ1Fx.HyperLabel = new HyperLabel(new __Symbol("Q1Fx"), "Q 1");
		oDCQ1SLE = new XNumberSLE(this, 101, new Point(12, 38), new Dimension(200, 22));
		oDCQ1SLE.HyperLabel = new HyperLabel(new __Symbol("Q1SLE"), "Q 1");
		oDCQ2Fx = new VO.FixedText(this, 102, new Point(12, 66), new Dimension(200, 20), "Q 2");
		oDCQ2Fx.HyperLabel = new HyperLabel(new __Symbol("Q2Fx"), "Q 2");
		oDCQ2SLE = new XNumberSLE(this, 103, new Point(12, 92), new Dimension(200, 22));
		oDCQ2SLE.HyperLabel = new HyperLabel(new __Symbol("Q2SLE"), "Q 2");
		oDCQ3Fx = new VO.FixedText(this, 104, new Point(12, 120), new Dimension(200, 20), "Q 3");
		oDCQ3Fx.HyperLabel = new HyperLabel(new __Symbol("Q3Fx"), "Q 3");
		oDCQ3SLE = new XNumberSLE(this, 105, new Point(12, 146), new Dimension(200, 22));
		oDCQ3SLE.HyperLabel = new HyperLabel(new __Symbol("Q3SLE"), "Q 3");
		oDCQ4Fx = new VO.FixedText(this, 106, new Point(12, 174), new Dimension(200, 20), "Q 4");
		oDCQ4Fx.HyperLabel = new HyperLabel(new __Symbol("Q4Fx"), "Q 4");
		oDCQ4SLE = new XNumberSLE(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCQ4SLE.HyperLabel = new HyperLabel(new __Symbol("Q4SLE"), "Q 4");
		Caption = "Quarterly Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(QuarterlyDiag))
		{
			PostInit(args);
		}
	}
}
