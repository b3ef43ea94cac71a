// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class FieldReplWindow
{
	/// <summary>
	/// Only the first slot (owner) and the third slot (control id) are read, and each becomes NIL
	/// when the array is null or too short.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public FieldReplWindow(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids here are literals counting up from 100 in creation order, so inserting a control
		// between two others means renumbering every control after it.
		oDCCityCBX = new CheckBox(this, 100, new Point(10, 10), new Dimension(250, 20), "City");
		oDCCityCBX.HyperLabel = new HyperLabel(new __Symbol("CityCBX"), "City");
		// Each row sits 24 pixels below the previous one, a 20-pixel control plus a 4-pixel gap,
		// in a single column at x=10.
		oDCCity1SLE = new XTextSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCCity1SLE.HyperLabel = new HyperLabel(new __Symbol("City1SLE"), "City1");
		oDCCity2SLE = new XTextSLE(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCCity2SLE.HyperLabel = new HyperLabel(new __Symbol("City2SLE"), "City2");
		oDCOfficeCBX = new CheckBox(this, 103, new Point(10, 82), new Dimension(250, 20), "Office");
		oDCOfficeCBX.HyperLabel = new HyperLabel(new __Symbol("OfficeCBX"), "Office");
		oDCOffice1SLE = new XTextSLE(this, 104, new Point(10, 106), new Dimension(250, 20));
		oDCOffice1SLE.HyperLabel = new HyperLabel(new __Symbol("Office1SLE"), "Office1");
		// The second office box is an XOfficeSLE, while the first is a plain XTextSLE, though both
		// have the same size.
		oDCOffice2SLE = new XOfficeSLE(this, 105, new Point(10, 130), new Dimension(250, 20));
		oDCOffice2SLE.HyperLabel = new HyperLabel(new __Symbol("Office2SLE"), "Office2");
		// Buttons stand at x=290, which is the column's right edge, 10 + 250, plus a 30-pixel gap,
		// and they step down 30 pixels each.
		oCCPBInfo = new XPushButton(this, 106, new Point(290, 10), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		// Start and Cancel Abort are plain PushButton controls, whereas Info is an XPushButton.
		oCCPBStart = new PushButton(this, 107, new Point(290, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new PushButton(this, 108, new Point(290, 70), new Dimension(110, 24), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		// The progress bar and the fixed texts that follow it get no HyperLabel.
		oDCPrintBar = new XProgressBar(this, 109, new Point(10, 154), new Dimension(250, 20));
		oDCFxHelp = new XFixedText(this, 110, new Point(10, 178), new Dimension(250, 20), "");
		oDCChangeFx = new FixedText(this, 111, new Point(10, 202), new Dimension(250, 20), "Change:");
		oDCToFx = new FixedText(this, 112, new Point(10, 226), new Dimension(250, 20), "To:");
		oDCCheckedFx = new XFixedText(this, 113, new Point(10, 250), new Dimension(250, 20), "Checked:");
		oDCChangedFx = new XFixedText(this, 114, new Point(10, 274), new Dimension(250, 20), "Changed:");
		oDCFxCityCnt = new XFixedText(this, 115, new Point(10, 298), new Dimension(250, 20), "");
		oDCFxOfficeCnt = new XFixedText(this, 116, new Point(10, 322), new Dimension(250, 20), "");
		oDCFxTotal = new XFixedText(this, 117, new Point(10, 346), new Dimension(250, 20), "");
		Caption = "Field Repl Window";
		// Height 416 is the last row's bottom, 346 + 20 = 366, plus 50; width 420 is 290 + 110 +
		// 20.
		Size = new Dimension(420, 416);
		__PlainLayout();
		// PostInit gets the owner and one NIL, and it runs only after all controls and the size
		// are set.
		PostInit(oWindow, __Usual._NIL);
	}
}
