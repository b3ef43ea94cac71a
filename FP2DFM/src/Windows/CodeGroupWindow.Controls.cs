// Constructor of CodeGroupWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CodeGroupWindow
{
	/// <summary>
	/// The attribute records the Clipper-style parameter names behind args, which both the base
	/// constructor and PostInit receive.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CodeGroupWindow(params __Usual[] args) : base(args)
	{
		// The grid is on top, 460 by 220. The entries below start at 12 + 220 + 6 = 238, then 266
		// (a 28 step), with help at 294 and the group box at 320.
		oDCbCodeGrid = new solreTor.bBrowser.bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCbCodeGrid.HyperLabel = new HyperLabel(new __Symbol("bCodeGrid"), "b Code Grid");
		oDCCodeSLE = new XGroupSLE(this, 101, new Point(12, 238), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XDescControl(this, 102, new Point(12, 266), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCFxHelp = new XHelpText(this, 103, new Point(12, 294), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The group box is a GroupBox 240 wide and 20 high at y 320, 26 below the help text.
		oDCGroupGB = new GroupBox(this, 104, new Point(12, 320), new Dimension(240, 20), "Group");
		oDCGroupGB.HyperLabel = new HyperLabel(new __Symbol("GroupGB"), "Group");
		// The buttons at x 482 mix classes: Cancel and Save are XPushButtonBold, and the two line
		// buttons are XPushButton10.
		oCCPBCancel = new XPushButtonBold(this, 105, new Point(482, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBLineDelete = new XPushButton10(this, 106, new Point(482, 44), new Dimension(110, 26), "Line Delete");
		oCCPBLineDelete.HyperLabel = new HyperLabel(new __Symbol("PBLineDelete"), "Line Delete");
		// The field and symbol are PBLINEDONE in capitals, while the button text reads Linedone.
		oCCPBLINEDONE = new XPushButton10(this, 107, new Point(482, 76), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		oCCPBSave = new XPushButtonBold(this, 108, new Point(482, 108), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		Caption = "Code Group Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CodeGroupWindow))
		{
			PostInit(args);
		}
	}
}
