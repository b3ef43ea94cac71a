// Constructor of TabGroup: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabGroup
{
	/// <summary>
	/// The attribute gives the positional names oOwner, iCtlID, oServer and uExtra, so args[0] is
	/// the owner and args[1] and args[2] are the other values PostInit reads at the end.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oOwner", "iCtlID", "oServer", "uExtra" })]
	public TabGroup(params __Usual[] args) : base(args)
	{
		// The first argument fills oParentWD only when the base constructor left it null; with no
		// arguments it stays null.
		if (oParentWD == null && args.Length > 0) oParentWD = __Usual.ToObject(args[0]);
		// Edit boxes are 22 high at a 28-pixel pitch (12, 40, 68, 96), and check boxes are 20 high
		// at a 26-pixel pitch from 124, so every row keeps a 6-pixel gap. IDs 100 to 107 must stay
		// distinct.
		oDCGroup1SLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCGroup1SLE.HyperLabel = new HyperLabel(new __Symbol("Group1SLE"), "Group 1");
		oDCGroup2SLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCGroup2SLE.HyperLabel = new HyperLabel(new __Symbol("Group2SLE"), "Group 2");
		oDCGroup3SLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCGroup3SLE.HyperLabel = new HyperLabel(new __Symbol("Group3SLE"), "Group 3");
		oDCGroup4SLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCGroup4SLE.HyperLabel = new HyperLabel(new __Symbol("Group4SLE"), "Group 4");
		oDCSkip1CBX = new XCheckBox(this, 104, new Point(12, 124), new Dimension(200, 20), "Skip 1");
		oDCSkip1CBX.HyperLabel = new HyperLabel(new __Symbol("Skip1CBX"), "Skip 1");
		oDCSkip2CBX = new XCheckBox(this, 105, new Point(12, 150), new Dimension(200, 20), "Skip 2");
		oDCSkip2CBX.HyperLabel = new HyperLabel(new __Symbol("Skip2CBX"), "Skip 2");
		oDCSkip3CBX = new XCheckBox(this, 106, new Point(12, 176), new Dimension(200, 20), "Skip 3");
		oDCSkip3CBX.HyperLabel = new HyperLabel(new __Symbol("Skip3CBX"), "Skip 3");
		oDCSkip4CBX = new XCheckBox(this, 107, new Point(12, 202), new Dimension(200, 20), "Skip 4");
		oDCSkip4CBX.HyperLabel = new HyperLabel(new __Symbol("Skip4CBX"), "Skip 4");
		__PlainLayout();
		// Missing positions become NIL, and the fourth PostInit argument is always NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 1 ? args[1] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
