// Constructor of MergeCombWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeCombWindow
{
	/// <summary>
	/// The attribute names the three positional slots of args (oWindow, oResourceID, iCtlID). The
	/// whole array goes to the base constructor before any control is built, so this window already
	/// exists when each control below takes it as its owner.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeCombWindow(params __Usual[] args) : base(args)
	{
		// Each control gets this window as owner, a numeric ID, a position and a size. It then
		// gets a HyperLabel whose symbol is the field name without its oDC or oCC prefix. Labels
		// are 200 by 20 at x 12. Each row starts 26 below the last (20 high plus a 6 gap), giving
		// 12, 38, 64 and so on.
		oDCCheckedFx = new XFixedText(this, 102, new Point(12, 12), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		oDCFoundFx = new XFixedText(this, 103, new Point(12, 38), new Dimension(200, 20), "Found");
		oDCFoundFx.HyperLabel = new HyperLabel(new __Symbol("FoundFx"), "Found");
		oDCFxFound = new XFixedText(this, 104, new Point(12, 64), new Dimension(200, 20), "Found");
		oDCFxFound.HyperLabel = new HyperLabel(new __Symbol("FxFound"), "Found");
		oDCFxChecked = new XFixedText(this, 105, new Point(12, 90), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCFxInFile = new XFixedText(this, 106, new Point(12, 116), new Dimension(200, 20), "In File");
		oDCFxInFile.HyperLabel = new HyperLabel(new __Symbol("FxInFile"), "In File");
		oDCInFileFx = new XFixedText(this, 107, new Point(12, 142), new Dimension(200, 20), "In File");
		oDCInFileFx.HyperLabel = new HyperLabel(new __Symbol("InFileFx"), "In File");
		// The progress bar is only 16 high, so the row after it starts 22 lower, at 190 rather
		// than 194.
		oDCPrintBar = new XProgressBar(this, 108, new Point(12, 168), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxInfo = new XFixedText(this, 109, new Point(12, 190), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		// The group is only 20 high, and its two buttons sit below it at 242 and 268 rather than
		// inside it. The FillUsing call further down ties them to the group, not their position.
		oDCMrMrsRBG = new RadioButtonGroup(this, 110, new Point(12, 216), new Dimension(240, 20), "Mr Mrs");
		oDCMrMrsRBG.HyperLabel = new HyperLabel(new __Symbol("MrMrsRBG"), "Mr Mrs");
		oCCRadioButton1 = new RadioButton(this, 111, new Point(12, 242), new Dimension(200, 20), "Radio Button 1");
		oCCRadioButton1.HyperLabel = new HyperLabel(new __Symbol("RadioButton1"), "Radio Button 1");
		oCCRadioButton2 = new RadioButton(this, 112, new Point(12, 268), new Dimension(200, 20), "Radio Button 2");
		oCCRadioButton2.HyperLabel = new HyperLabel(new __Symbol("RadioButton2"), "Radio Button 2");
		oDCFxSort = new XFixedText(this, 113, new Point(12, 294), new Dimension(200, 20), "Sort");
		oDCFxSort.HyperLabel = new HyperLabel(new __Symbol("FxSort"), "Sort");
		oDCFxRecords = new XFixedText(this, 114, new Point(12, 320), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCRecordsFX = new XFixedText(this, 115, new Point(12, 346), new Dimension(200, 20), "Records");
		oDCRecordsFX.HyperLabel = new HyperLabel(new __Symbol("RecordsFX"), "Records");
		oDCSortFx = new XFixedText(this, 116, new Point(12, 372), new Dimension(200, 20), "Sort");
		oDCSortFx.HyperLabel = new HyperLabel(new __Symbol("SortFx"), "Sort");
		oDCCreatedFx = new XFixedText(this, 117, new Point(12, 398), new Dimension(200, 20), "Created");
		oDCCreatedFx.HyperLabel = new HyperLabel(new __Symbol("CreatedFx"), "Created");
		oDCFxCreated = new XFixedText(this, 118, new Point(12, 424), new Dimension(200, 20), "Created");
		oDCFxCreated.HyperLabel = new HyperLabel(new __Symbol("FxCreated"), "Created");
		oDCFxCurrent = new XFixedText(this, 119, new Point(12, 450), new Dimension(200, 20), "Current");
		oDCFxCurrent.HyperLabel = new HyperLabel(new __Symbol("FxCurrent"), "Current");
		oDCCurrentFx = new XFixedText(this, 120, new Point(12, 476), new Dimension(200, 20), "Current");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current");
		// The buttons form a second column at x 302, which is 290 right of the first. Each is 110
		// by 26, and they sit 32 apart (12, 44).
		oCCPBStart = new XPushButton(this, 121, new Point(302, 12), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, 122, new Point(302, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// This has to run after both radio buttons exist. Each inner pair gives a button and the
		// string the group reports when that button is chosen, "1" or "2". Code reading the
		// group's value gets a string, not a number.
		oDCMrMrsRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCRadioButton1, "1" }),
			new __Array(new __Usual[] { oCCRadioButton2, "2" })
		}));
		Caption = "Merge Combine";
		// Both calls run after every control is created, so the layout step covers all of them.
		__PlainLayout();
		// PostInit runs last, so it finds every field built, grouped and laid out. It gets args[0]
		// and args[2] only when present, and NIL otherwise. For example, a call with two arguments
		// gives PostInit(args[0], NIL, NIL). args[1], the oResourceID slot, is never passed on.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
