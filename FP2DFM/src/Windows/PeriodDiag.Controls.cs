// Constructor of PeriodDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class PeriodDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public PeriodDiag(params __Usual[] args) : base(args)
	{
		// Shown beside the Account Code window, which reads and closes it (XCloseDiags).
		lModal = false;
		oDCPeriod1AmtSLE = new XNumberSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCPeriod1AmtSLE.HyperLabel = new HyperLabel(new __Symbol("Period1AmtSLE"), "Period 1 Amt");
		oDCPeriod2AmtSLE = new XNumberSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCPeriod2AmtSLE.HyperLabel = new HyperLabel(new __Symbol("Period2AmtSLE"), "Period 2 Amt");
		oDCPeriod1Fx = new XFixedText(this, 102, new Point(12, 68), new Dimension(200, 20), "Period 1");
		oDCPeriod1Fx.HyperLabel = new HyperLabel(new __Symbol("Period1Fx"), "Period 1");
		oDCPeriod2Fx = new XFixedText(this, 103, new Point(12, 94), new Dimension(200, 20), "Period 2");
		oDCPeriod2Fx.HyperLabel = new HyperLabel(new __Symbol("Period2Fx"), "Period 2");
		Caption = "Period Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(PeriodDiag))
		{
			PostInit(args);
		}
	}
}
