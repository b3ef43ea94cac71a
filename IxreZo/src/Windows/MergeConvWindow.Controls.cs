// Constructor of MergeConvWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeConvWindow
{
	/// <summary>
	/// The same pattern as the other windows holds here: the base constructor takes all of args
	/// first, and then each control is built with this window as owner.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeConvWindow(params __Usual[] args) : base(args)
	{
		// The format group heads the first column at x 12. Its four buttons follow below it in
		// rows 38 to 116, each 26 apart.
		oDCFormatRBG = new RadioButtonGroup(this, 100, new Point(12, 12), new Dimension(240, 20), "Format");
		oDCFormatRBG.HyperLabel = new HyperLabel(new __Symbol("FormatRBG"), "Format");
		oCCDelimitedRB = new XRadioButton(this, 101, new Point(12, 38), new Dimension(200, 20), "Delimited");
		oCCDelimitedRB.HyperLabel = new HyperLabel(new __Symbol("DelimitedRB"), "Delimited");
		oCCFixedRB = new XRadioButton(this, 102, new Point(12, 64), new Dimension(200, 20), "Fixed");
		oCCFixedRB.HyperLabel = new HyperLabel(new __Symbol("FixedRB"), "Fixed");
		oCCFoxProRB = new XRadioButton(this, 103, new Point(12, 90), new Dimension(200, 20), "Fox Pro");
		oCCFoxProRB.HyperLabel = new HyperLabel(new __Symbol("FoxProRB"), "Fox Pro");
		oCCSortOnlyRB = new XRadioButton(this, 104, new Point(12, 116), new Dimension(200, 20), "Sort Only");
		oCCSortOnlyRB.HyperLabel = new HyperLabel(new __Symbol("SortOnlyRB"), "Sort Only");
		// The file name edit is 22 high, so the next row is 28 lower: 142 plus 28 gives 170.
		oDCFileNameSLE = new XTextSLE(this, 105, new Point(12, 142), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCAppendNotesCBX = new CheckBox(this, 107, new Point(12, 170), new Dimension(200, 20), "Append Notes");
		oDCAppendNotesCBX.HyperLabel = new HyperLabel(new __Symbol("AppendNotesCBX"), "Append Notes");
		// The 16-high progress bar moves the next row down 22, from 196 to 218.
		oDCPrintBar = new XProgressBar(this, 111, new Point(12, 196), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxHelp = new XFixedText(this, 112, new Point(12, 218), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCCurrentFx = new XFixedText(this, 113, new Point(12, 244), new Dimension(200, 20), "Current");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current");
		oDCFxCurrent = new XFixedText(this, 114, new Point(12, 270), new Dimension(200, 20), "Current");
		oDCFxCurrent.HyperLabel = new HyperLabel(new __Symbol("FxCurrent"), "Current");
		oDCCreatedFx = new XFixedText(this, 115, new Point(12, 296), new Dimension(200, 20), "Created");
		oDCCreatedFx.HyperLabel = new HyperLabel(new __Symbol("CreatedFx"), "Created");
		oDCFxCreated = new XFixedText(this, 116, new Point(12, 322), new Dimension(200, 20), "Created");
		oDCFxCreated.HyperLabel = new HyperLabel(new __Symbol("FxCreated"), "Created");
		oDCSortFx = new XFixedText(this, 117, new Point(12, 348), new Dimension(200, 20), "Sort");
		oDCSortFx.HyperLabel = new HyperLabel(new __Symbol("SortFx"), "Sort");
		oDCFxSort = new XFixedText(this, 118, new Point(12, 374), new Dimension(200, 20), "Sort");
		oDCFxSort.HyperLabel = new HyperLabel(new __Symbol("FxSort"), "Sort");
		oDCRecordsFX = new XFixedText(this, 119, new Point(12, 400), new Dimension(200, 20), "Records");
		oDCRecordsFX.HyperLabel = new HyperLabel(new __Symbol("RecordsFX"), "Records");
		oDCFxRecords = new XFixedText(this, 120, new Point(12, 426), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		// These group boxes are 240 by 20 like the radio group, and no control here is positioned
		// inside their area.
		oDCFileNameGB = new GroupBox(this, 121, new Point(12, 452), new Dimension(240, 20), "File Name");
		oDCFileNameGB.HyperLabel = new HyperLabel(new __Symbol("FileNameGB"), "File Name");
		// oDCSpecialGB is built as an XCheckBox, not a GroupBox like oDCFileNameGB and oDCSortGB
		// on either side of it.
		oDCSpecialGB = new XCheckBox(this, 122, new Point(12, 478), new Dimension(200, 20), "Special");
		oDCSpecialGB.HyperLabel = new HyperLabel(new __Symbol("SpecialGB"), "Special");
		oDCSortGB = new GroupBox(this, 123, new Point(12, 504), new Dimension(240, 20), "Sort");
		oDCSortGB.HyperLabel = new HyperLabel(new __Symbol("SortGB"), "Sort");
		// The first column ends at row 504. The combo box starts a second column at x 292, y 12,
		// and is sized 200 by 120.
		oDCSortCMB = new XComboBox(this, 124, new Point(292, 12), new Dimension(200, 120));
		oDCSortCMB.HyperLabel = new HyperLabel(new __Symbol("SortCMB"), "Sort");
		// The buttons sit at x 582, which is 290 right of the 292 column. They are stacked 32
		// apart: 12, 44, 76, 108.
		oCCPBSelect = new XPushButton(this, 125, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, 126, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBStart = new XPushButton(this, 127, new Point(582, 76), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, 128, new Point(582, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// The values run "2" to "5" in button order, so the group's value is always one of these
		// four strings once a button is chosen. Delimited is "2" and FoxPro is "4" here, while
		// MergeMarkWindow maps the same captions to "3" and "2".
		oDCFormatRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCDelimitedRB, "2" }),
			new __Array(new __Usual[] { oCCFixedRB, "3" }),
			new __Array(new __Usual[] { oCCFoxProRB, "4" }),
			new __Array(new __Usual[] { oCCSortOnlyRB, "5" })
		}));
		// The list items come from XFillMergeSortParams, called once each time this window is
		// built. It runs before PostInit, so the combo box is already filled when PostInit runs.
		oDCSortCMB.FillUsing(ZipCodes.Functions.XFillMergeSortParams());
		Caption = "Merge Convert";
		__PlainLayout();
		// Only the first and third arguments reach PostInit; any missing one becomes NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
