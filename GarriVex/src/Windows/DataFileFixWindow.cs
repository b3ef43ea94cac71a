// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DataFileFixWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DataFileFixWindow(params __Usual[] args) : base(args)
	{
		// Absent arguments become NIL. The full args array, position 1 included, also goes to the
		// base constructor.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The three push buttons come first, with ids 100 to 102, at x 290 and 30 apart in y. The
		// other controls take ids 103 to 121 in order.
		oCCPBDisplay = new XPushButton(this, 100, new Point(290, 10), new Dimension(110, 24), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBStart = new XPushButton(this, 101, new Point(290, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, 102, new Point(290, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// The single column starts here at x 10 and steps 24 down, so its nineteenth control,
		// oDCDupCodeCBX, lands at 10 + 18 × 24 = 442.
		oDCFxHelp = new XHelpText(this, 103, new Point(10, 10), new Dimension(250, 20), "");
		oDCFxInfo = new XFixedText(this, 104, new Point(10, 34), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 105, new Point(10, 58), new Dimension(250, 20));
		oDCInFileFx = new XFixedText(this, 106, new Point(10, 82), new Dimension(250, 20), "In File:");
		oDCFxInFile = new XFixedText(this, 107, new Point(10, 106), new Dimension(250, 20), "");
		oDCFxChecked = new XFixedText(this, 108, new Point(10, 130), new Dimension(250, 20), "");
		oDCCheckedFx = new XFixedText(this, 109, new Point(10, 154), new Dimension(250, 20), "Checked:");
		oDCFxFixed = new XFixedText(this, 110, new Point(10, 178), new Dimension(250, 20), "");
		oDCFixedFx = new XFixedText(this, 111, new Point(10, 202), new Dimension(250, 20), "Fixed:");
		oDCFileFx = new XFixedText(this, 112, new Point(10, 226), new Dimension(250, 20), "File:");
		oDCFxFile = new XFixedText(this, 113, new Point(10, 250), new Dimension(250, 20), "");
		oDCFxDesc = new XFixedText(this, 114, new Point(10, 274), new Dimension(250, 20), "");
		// The Task group box takes its own row in the column at y 298, like any other control, and
		// the check boxes follow from y 322.
		oDCTaskGB = new GroupBox(this, 115, new Point(10, 298), new Dimension(250, 20), "Task");
		// The All check box uses the bold variant, while the five after it use the plain one. Each
		// check box gets a HyperLabel named after its field minus the oDC prefix.
		oDCAllCBX = new XCheckBox10Bold(this, 116, new Point(10, 322), new Dimension(250, 20), "All");
		oDCAllCBX.HyperLabel = new HyperLabel(new __Symbol("AllCBX"), "All");
		oDCPrecinctCBX = new XCheckBox10(this, 117, new Point(10, 346), new Dimension(250, 20), "Precinct");
		oDCPrecinctCBX.HyperLabel = new HyperLabel(new __Symbol("PrecinctCBX"), "Precinct");
		oDCTransCBX = new XCheckBox10(this, 118, new Point(10, 370), new Dimension(250, 20), "Trans");
		oDCTransCBX.HyperLabel = new HyperLabel(new __Symbol("TransCBX"), "Trans");
		oDCMasterCBX = new XCheckBox10(this, 119, new Point(10, 394), new Dimension(250, 20), "Master");
		oDCMasterCBX.HyperLabel = new HyperLabel(new __Symbol("MasterCBX"), "Master");
		oDCStrayCBX = new XCheckBox10(this, 120, new Point(10, 418), new Dimension(250, 20), "Stray");
		oDCStrayCBX.HyperLabel = new HyperLabel(new __Symbol("StrayCBX"), "Stray");
		oDCDupCodeCBX = new XCheckBox10(this, 121, new Point(10, 442), new Dimension(250, 20), "Dup Code");
		oDCDupCodeCBX.HyperLabel = new HyperLabel(new __Symbol("DupCodeCBX"), "Dup Code");
		Caption = "Data File Fix Window";
		// Width 420 is the button edge, 290 + 110 = 400, plus 20. Height 512 is the last bottom,
		// 442 + 20 = 462, plus 50.
		Size = new Dimension(420, 512);
		__PlainLayout();
		// PostInit runs last, with oWindow and NIL, once every control field is assigned.
		PostInit(oWindow, __Usual._NIL);
	}
}
