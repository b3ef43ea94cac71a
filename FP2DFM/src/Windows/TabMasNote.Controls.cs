// Constructor of TabMasNote: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabMasNote
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabMasNote(params __Usual[] args) : base(args)
	{
		oDCNoteMLE = new XMultiLineEdit(this, 100, new Point(12, 12), new Dimension(280, 80));
		oDCNoteMLE.HyperLabel = new HyperLabel(new __Symbol("NoteMLE"), "Note");
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabMasNote))
		{
			PostInit(args);
		}
	}
}
