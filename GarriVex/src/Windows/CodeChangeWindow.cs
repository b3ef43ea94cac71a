// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CodeChangeWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CodeChangeWindow(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// The control id from slot 2 is handed on to PostInit at the end, together with the owner
		// window.
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Controls come in type, code and description triples: GlobalType, FromCode and FromDesc
		// fill rows y 10 to 58, and ToType, ToCode and ToDesc fill rows 82 to 130, with ids 100 to
		// 105 in the same order.
		oDCGlobalTypeSLE = new XArraySLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCGlobalTypeSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalTypeSLE"), "Global Type");
		oDCFromCodeSLE = new XCodesSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCFromCodeSLE.HyperLabel = new HyperLabel(new __Symbol("FromCodeSLE"), "From Code");
		oDCFromDescSLE = new XDescControl(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCFromDescSLE.HyperLabel = new HyperLabel(new __Symbol("FromDescSLE"), "From Desc");
		oDCToTypeSLE = new XArraySLE(this, 103, new Point(10, 82), new Dimension(250, 20));
		oDCToTypeSLE.HyperLabel = new HyperLabel(new __Symbol("ToTypeSLE"), "To Type");
		oDCToCodeSLE = new XCodesSLE(this, 104, new Point(10, 106), new Dimension(250, 20));
		oDCToCodeSLE.HyperLabel = new HyperLabel(new __Symbol("ToCodeSLE"), "To Code");
		oDCToDescSLE = new XDescControl(this, 105, new Point(10, 130), new Dimension(250, 20));
		oDCToDescSLE.HyperLabel = new HyperLabel(new __Symbol("ToDescSLE"), "To Desc");
		// HelpText is assigned without an oDC prefix and gets no HyperLabel, like the progress bar
		// and the fixed texts that follow.
		HelpText = new XHelpText(this, 106, new Point(10, 154), new Dimension(250, 20), "");
		// Both buttons are XPushButton10 and use the button column at x 290, at y 10 and 40.
		// Start's id 107 falls between HelpText's 106 and PrintBar's 108, yet PrintBar still takes
		// the next field row, y 178, because buttons take no row.
		oCCPBStart = new XPushButton10(this, 107, new Point(290, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oDCPrintBar = new XProgressBar(this, 108, new Point(10, 178), new Dimension(250, 20));
		oCCPBCancel = new XPushButton10(this, 109, new Point(290, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// Type, Code and Description are bold XFixedText10Bold captions. The To captions after
		// them are the plain XFixedText10 kind.
		oDCTypeFx = new XFixedText10Bold(this, 110, new Point(10, 202), new Dimension(250, 20), "Type:");
		oDCCodeFx = new XFixedText10Bold(this, 111, new Point(10, 226), new Dimension(250, 20), "Code:");
		oDCDescriptionFx = new XFixedText10Bold(this, 112, new Point(10, 250), new Dimension(250, 20), "Description:");
		oDCToTypeFx = new XFixedText10(this, 113, new Point(10, 274), new Dimension(250, 20), "To Type:");
		oDCToCodeFx = new XFixedText10(this, 114, new Point(10, 298), new Dimension(250, 20), "To Code:");
		oDCToDescFx = new XFixedText10(this, 115, new Point(10, 322), new Dimension(250, 20), "To Desc:");
		// ChangeToFx is a plain VO.FixedText and closes the single column at y 346. That fixes the
		// height below: 346 + 20 + 50 = 416.
		oDCChangeToFx = new VO.FixedText(this, 116, new Point(10, 346), new Dimension(250, 20), "Change To:");
		Caption = "Code Change Window";
		Size = new Dimension(420, 416);
		__PlainLayout();
		// PostInit comes last, after every control field, Caption and Size are set and
		// __PlainLayout has run. It receives the owner, the control id and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
