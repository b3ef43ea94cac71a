// Constructor of TabCollateral: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabCollateral
{
	/// <summary>
	/// The same args array goes to the base constructor and, when TabCollateral itself is being
	/// made, to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabCollateral(params __Usual[] args) : base(args)
	{
		// All eleven controls share one column at x 12, with IDs 100 to 110 in creation order.
		// Each starts 6 pixels below the one before, so this 20-high check box at 12 puts the next
		// control at 38.
		oDCCollateralCBX = new XCheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "Collateral");
		oDCCollateralCBX.HyperLabel = new HyperLabel(new __Symbol("CollateralCBX"), "Collateral");
		// Multi-line boxes are 280 by 80, so the control after each starts 86 lower: 38 + 86 =
		// 124.
		oDCCollateralMLE = new XMultiLineEdit(this, 101, new Point(12, 38), new Dimension(280, 80));
		oDCCollateralMLE.HyperLabel = new HyperLabel(new __Symbol("CollateralMLE"), "Collateral");
		oDCCollateralSLE = new XNumberSLE(this, 102, new Point(12, 124), new Dimension(200, 22));
		oDCCollateralSLE.HyperLabel = new HyperLabel(new __Symbol("CollateralSLE"), "Collateral");
		oDCLenderCBX = new XCheckBox(this, 103, new Point(12, 152), new Dimension(200, 20), "Lender");
		oDCLenderCBX.HyperLabel = new HyperLabel(new __Symbol("LenderCBX"), "Lender");
		oDCCollateralFx = new VO.FixedText(this, 104, new Point(12, 178), new Dimension(200, 20), "Collateral");
		oDCCollateralFx.HyperLabel = new HyperLabel(new __Symbol("CollateralFx"), "Collateral");
		oDCFutureMLE = new XMultiLineEdit(this, 105, new Point(12, 204), new Dimension(280, 80));
		oDCFutureMLE.HyperLabel = new HyperLabel(new __Symbol("FutureMLE"), "Future");
		oDCFutureCBX = new XCheckBox(this, 106, new Point(12, 290), new Dimension(200, 20), "Future");
		oDCFutureCBX.HyperLabel = new HyperLabel(new __Symbol("FutureCBX"), "Future");
		// FutureSLE at 316 is 22 high, so FutureFx starts at 344 (316 + 22 + 6).
		oDCFutureSLE = new XNumberSLE(this, 107, new Point(12, 316), new Dimension(200, 22));
		oDCFutureSLE.HyperLabel = new HyperLabel(new __Symbol("FutureSLE"), "Future");
		oDCFutureFx = new VO.FixedText(this, 108, new Point(12, 344), new Dimension(200, 20), "Future");
		oDCFutureFx.HyperLabel = new HyperLabel(new __Symbol("FutureFx"), "Future");
		oDCBasisMLE = new XMultiLineEdit(this, 109, new Point(12, 370), new Dimension(280, 80));
		oDCBasisMLE.HyperLabel = new HyperLabel(new __Symbol("BasisMLE"), "Basis");
		// BasisFx is the last control; at y 456 and 20 high, the column ends at 476.
		oDCBasisFx = new VO.FixedText(this, 110, new Point(12, 456), new Dimension(200, 20), "Basis");
		oDCBasisFx.HyperLabel = new HyperLabel(new __Symbol("BasisFx"), "Basis");
		// Runs after all eleven controls exist, and before PostInit.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabCollateral))
		{
			PostInit(args);
		}
	}
}
