// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DupCodeWindow
{
	/// <summary>
	/// The same positional arguments apply, and the array is handed whole to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DupCodeWindow(params __Usual[] args) : base(args)
	{
		// Short or null argument arrays give NIL for a missing owner or control id.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Fields fill the left column from y 10 in 24-pixel steps. Ids run 100 to 116 in creation
		// order, interleaving buttons and fields.
		oDCTypeSLE = new XArraySLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCTypeSLE.HyperLabel = new HyperLabel(new __Symbol("TypeSLE"), "Type");
		oDCCodeSLE = new XCodesSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XDescControl(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		// Buttons stack at x 290 in 30-pixel steps (10, 40, 70) in the order they are created:
		// Start, Cancel, Info.
		oCCPBStart = new XPushButtonBold(this, 103, new Point(290, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oDCPrintBar = new XProgressBar(this, 104, new Point(10, 82), new Dimension(250, 20));
		oCCPBCancel = new XPushButtonBold(this, 105, new Point(290, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCTypeFx = new VO.FixedText(this, 106, new Point(10, 106), new Dimension(250, 20), "Type:");
		oDCCodeFx = new VO.FixedText(this, 107, new Point(10, 130), new Dimension(250, 20), "Code:");
		oDCDescriptionFx = new VO.FixedText(this, 108, new Point(10, 154), new Dimension(250, 20), "Description:");
		oCCPBInfo = new XPushButton(this, 109, new Point(290, 70), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		// The help text control is stored in the window's HelpText property rather than in an oDC
		// field, but it still takes the next row, y 178, and the next id, 110.
		HelpText = new XHelpText(this, 110, new Point(10, 178), new Dimension(250, 20), "");
		oDCFxChecked = new XFixedText10(this, 111, new Point(10, 202), new Dimension(250, 20), "");
		oDCFxFound = new XFixedText10(this, 112, new Point(10, 226), new Dimension(250, 20), "");
		oDCFxRemoved = new XFixedText10(this, 113, new Point(10, 250), new Dimension(250, 20), "");
		oDCCheckedFx = new XFixedText10(this, 114, new Point(10, 274), new Dimension(250, 20), "Checked:");
		oDCFoundFx = new XFixedText10(this, 115, new Point(10, 298), new Dimension(250, 20), "Found:");
		oDCRemovedFx = new XFixedText10(this, 116, new Point(10, 322), new Dimension(250, 20), "Removed:");
		Caption = "Dup Code Window";
		// Width 420 = 290 + 110 + 20; height 392 = 322 + 20 + 50, from the last row, RemovedFx.
		Size = new Dimension(420, 392);
		__PlainLayout();
		// PostInit runs last, after every control exists and the layout is done, with the owner,
		// the control id and NIL.
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
