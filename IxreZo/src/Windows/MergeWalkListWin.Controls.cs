// Constructor of MergeWalkListWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeWalkListWin
{
	/// <summary>
	/// The attribute gives the positional meaning of args (oWindow, oResourceID, iCtlID), and the
	/// array is passed whole to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeWalkListWin(params __Usual[] args) : base(args)
	{
		// Rows run down x=12 from y=12. The 22-high edit fields take 28 pixels and the 20-high
		// check boxes 26, so the max-elect field at 66 is followed by a check box at 94.
		oDCCaptionSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCCaptionSLE.HyperLabel = new HyperLabel(new __Symbol("CaptionSLE"), "Caption");
		oDCVoteWHistCBX = new XCheckBox(this, 101, new Point(12, 40), new Dimension(200, 20), "Vote WHist");
		oDCVoteWHistCBX.HyperLabel = new HyperLabel(new __Symbol("VoteWHistCBX"), "Vote WHist");
		oDCMaxElectSLE = new XNumberSLE(this, 102, new Point(12, 66), new Dimension(200, 22));
		oDCMaxElectSLE.HyperLabel = new HyperLabel(new __Symbol("MaxElectSLE"), "Max Elect");
		oDCStreetBreakCBX = new XCheckBox(this, 103, new Point(12, 94), new Dimension(200, 20), "Street Break");
		oDCStreetBreakCBX.HyperLabel = new HyperLabel(new __Symbol("StreetBreakCBX"), "Street Break");
		oDCEvenOddCBX = new XCheckBox(this, 104, new Point(12, 120), new Dimension(200, 20), "Even Odd");
		oDCEvenOddCBX.HyperLabel = new HyperLabel(new __Symbol("EvenOddCBX"), "Even Odd");
		// VoterIdCheck, and HelpText further down, have no oDC prefix. Their HyperLabel symbols
		// still equal the field names as written.
		VoterIdCheck = new XCheckBox(this, 105, new Point(12, 146), new Dimension(200, 20), "Voter Id Check");
		VoterIdCheck.HyperLabel = new HyperLabel(new __Symbol("VoterIdCheck"), "Voter Id Check");
		// This check box is the plain VO.CheckBox, not the XCheckBox used for the boxes above it.
		oDCLongFormCBX = new VO.CheckBox(this, 106, new Point(12, 172), new Dimension(200, 20), "Long Form");
		oDCLongFormCBX.HyperLabel = new HyperLabel(new __Symbol("LongFormCBX"), "Long Form");
		// The combo box is 120 high, so the next control starts at 198 + 120 + 6 = 324. Its two
		// entries each pair a shown font name with a one-letter value: Arial with "A" and Courier
		// New with "C".
		oDCFontCMB = new XComboBox(this, 107, new Point(12, 198), new Dimension(200, 120));
		oDCFontCMB.HyperLabel = new HyperLabel(new __Symbol("FontCMB"), "Font");
		oDCFontCMB.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { "Arial", "A" }), new __Array(new __Usual[] { "Courier New", "C" }) }));
		// IDs 108 and 109 are not used here, and the progress bar takes 110.
		oDCPrintBar = new XProgressBar(this, 110, new Point(12, 324), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		HelpText = new XFixedText(this, 111, new Point(12, 346), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		oDCCurrentFx = new XFixedText(this, 112, new Point(12, 372), new Dimension(200, 20), "Current");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current");
		oDCFxCurrent = new XFixedText(this, 113, new Point(12, 398), new Dimension(200, 20), "Current");
		oDCFxCurrent.HyperLabel = new HyperLabel(new __Symbol("FxCurrent"), "Current");
		oDCCreatedFx = new XFixedText(this, 114, new Point(12, 424), new Dimension(200, 20), "Created");
		oDCCreatedFx.HyperLabel = new HyperLabel(new __Symbol("CreatedFx"), "Created");
		oDCFxCreated = new XFixedText(this, 115, new Point(12, 450), new Dimension(200, 20), "Created");
		oDCFxCreated.HyperLabel = new HyperLabel(new __Symbol("FxCreated"), "Created");
		oDCSortFx = new XFixedText(this, 116, new Point(12, 476), new Dimension(200, 20), "Sort");
		oDCSortFx.HyperLabel = new HyperLabel(new __Symbol("SortFx"), "Sort");
		oDCFxSort = new XFixedText(this, 117, new Point(12, 502), new Dimension(200, 20), "Sort");
		oDCFxSort.HyperLabel = new HyperLabel(new __Symbol("FxSort"), "Sort");
		oDCRecordsFX = new XFixedText(this, 118, new Point(12, 528), new Dimension(200, 20), "Records");
		oDCRecordsFX.HyperLabel = new HyperLabel(new __Symbol("RecordsFX"), "Records");
		// ID 119 starts the second column at x=292, y=12, after the first column ended at y=528.
		oDCFxRecords = new XFixedText(this, 119, new Point(292, 12), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		// This label and the two below it are plain VO.FixedText rather than XFixedText.
		oDCWalkListFontFx = new VO.FixedText(this, 120, new Point(292, 38), new Dimension(200, 20), "Walk List Font");
		oDCWalkListFontFx.HyperLabel = new HyperLabel(new __Symbol("WalkListFontFx"), "Walk List Font");
		oDCMaxElectFx = new VO.FixedText(this, 121, new Point(292, 64), new Dimension(200, 20), "Max Elect");
		oDCMaxElectFx.HyperLabel = new HyperLabel(new __Symbol("MaxElectFx"), "Max Elect");
		oDCCaptionFx = new VO.FixedText(this, 122, new Point(292, 90), new Dimension(200, 20), "Caption");
		oDCCaptionFx.HyperLabel = new HyperLabel(new __Symbol("CaptionFx"), "Caption");
		// The Display and Close buttons stack at x=582, each 110x26 and 32 pixels apart.
		oCCPBDisplay = new XPushButton(this, 123, new Point(582, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 124, new Point(582, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Merge Walk List";
		__PlainLayout();
		// PostInit receives args[0] and args[2], or NIL for any the caller left out. It runs only
		// after the caption, the layout call and all controls are set.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
