// Constructor of TabMisc: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabMisc
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabMisc(params __Usual[] args) : base(args)
	{
		oDCItemizationCBX = new XCheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "Itemization");
		oDCItemizationCBX.HyperLabel = new HyperLabel(new __Symbol("ItemizationCBX"), "Itemization");
		oDCItemizationFx = new XFixedText10(this, 101, new Point(12, 38), new Dimension(200, 20), "Itemization");
		oDCItemizationFx.HyperLabel = new HyperLabel(new __Symbol("ItemizationFx"), "Itemization");
		oDCClosingFx = new XFixedText10(this, 102, new Point(12, 64), new Dimension(200, 20), "Closing");
		oDCClosingFx.HyperLabel = new HyperLabel(new __Symbol("ClosingFx"), "Closing");
		oDCFxItemization = new XFixedText10(this, 103, new Point(12, 90), new Dimension(200, 20), "Itemization");
		oDCFxItemization.HyperLabel = new HyperLabel(new __Symbol("FxItemization"), "Itemization");
		oDCFxClosing = new XFixedText10(this, 104, new Point(12, 116), new Dimension(200, 20), "Closing");
		oDCFxClosing.HyperLabel = new HyperLabel(new __Symbol("FxClosing"), "Closing");
		Caption = "Tab Misc";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabMisc))
		{
			PostInit(args);
		}
	}
}
