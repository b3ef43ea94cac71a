// Constructor of MergeUtilWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeUtilWindow
{
	/// <summary>
	/// Callers pass oWindow, oResourceID and iCtlID by position, as the attribute names them, and
	/// args reaches the base constructor as is.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeUtilWindow(params __Usual[] args) : base(args)
	{
		// Input controls share the x=12 column with the labels. The 22-pixel-high date fields
		// advance 28 pixels (12, 40, 68) rather than the 26 used for 20-high rows.
		oDCDate1SLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCContGB = new GroupBox(this, 102, new Point(12, 68), new Dimension(240, 20), "Cont");
		oDCContGB.HyperLabel = new HyperLabel(new __Symbol("ContGB"), "Cont");
		// The radio group, ID 103, is built before its two buttons, 104 and 105. It stays empty
		// until FillUsing below ties them to it.
		oDCDateRBG = new RadioButtonGroup(this, 103, new Point(12, 94), new Dimension(240, 20), "Date");
		oDCDateRBG.HyperLabel = new HyperLabel(new __Symbol("DateRBG"), "Date");
		oCCDateRB = new RadioButton(this, 104, new Point(12, 120), new Dimension(200, 20), "Date");
		oCCDateRB.HyperLabel = new HyperLabel(new __Symbol("DateRB"), "Date");
		oCCRecentRB = new RadioButton(this, 105, new Point(12, 146), new Dimension(200, 20), "Recent");
		oCCRecentRB.HyperLabel = new HyperLabel(new __Symbol("RecentRB"), "Recent");
		// IDs jump from 106 here to 109 for the progress bar. So an ID cannot be worked out as 100
		// plus the control's position in creation order.
		oDCAllCmteCBX = new XCheckBox(this, 106, new Point(12, 172), new Dimension(200, 20), "All Cmte");
		oDCAllCmteCBX.HyperLabel = new HyperLabel(new __Symbol("AllCmteCBX"), "All Cmte");
		// The progress bar is 240x16, so the row after it sits at 198 + 16 + 6 = 220, keeping the
		// same 6-pixel spacing as the other rows.
		oDCPrintBar = new XProgressBar(this, 109, new Point(12, 198), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxInfo = new XFixedText(this, 110, new Point(12, 220), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		oDCFxChecked = new XFixedText(this, 111, new Point(12, 246), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCFxFound = new XFixedText(this, 112, new Point(12, 272), new Dimension(200, 20), "Found");
		oDCFxFound.HyperLabel = new HyperLabel(new __Symbol("FxFound"), "Found");
		// Several labels come in pairs with the same text, such as oDCFxFound and oDCFoundFx. They
		// are told apart only by where Fx sits in the field name.
		oDCFoundFx = new XFixedText(this, 113, new Point(12, 298), new Dimension(200, 20), "Found");
		oDCFoundFx.HyperLabel = new HyperLabel(new __Symbol("FoundFx"), "Found");
		oDCCheckedFx = new XFixedText(this, 114, new Point(12, 324), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		oDCInFileFx = new XFixedText(this, 115, new Point(12, 350), new Dimension(200, 20), "In File");
		oDCInFileFx.HyperLabel = new HyperLabel(new __Symbol("InFileFx"), "In File");
		oDCFxInFile = new XFixedText(this, 116, new Point(12, 376), new Dimension(200, 20), "In File");
		oDCFxInFile.HyperLabel = new HyperLabel(new __Symbol("FxInFile"), "In File");
		oDCFxSort = new XFixedText(this, 117, new Point(12, 402), new Dimension(200, 20), "Sort");
		oDCFxSort.HyperLabel = new HyperLabel(new __Symbol("FxSort"), "Sort");
		oDCFxRecords = new XFixedText(this, 118, new Point(12, 428), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCRecordsFX = new XFixedText(this, 119, new Point(12, 454), new Dimension(200, 20), "Records");
		oDCRecordsFX.HyperLabel = new HyperLabel(new __Symbol("RecordsFX"), "Records");
		oDCSortFx = new XFixedText(this, 120, new Point(12, 480), new Dimension(200, 20), "Sort");
		oDCSortFx.HyperLabel = new HyperLabel(new __Symbol("SortFx"), "Sort");
		oDCFxCurrent = new XFixedText(this, 121, new Point(12, 506), new Dimension(200, 20), "Current");
		oDCFxCurrent.HyperLabel = new HyperLabel(new __Symbol("FxCurrent"), "Current");
		oDCFxCreated = new XFixedText(this, 122, new Point(12, 532), new Dimension(200, 20), "Created");
		oDCFxCreated.HyperLabel = new HyperLabel(new __Symbol("FxCreated"), "Created");
		// The left column ends at y=532 with ID 122, and ID 123 opens a second column at x=292,
		// y=12, stepping down by 26.
		oDCCreatedFx = new XFixedText(this, 123, new Point(292, 12), new Dimension(200, 20), "Created");
		oDCCreatedFx.HyperLabel = new HyperLabel(new __Symbol("CreatedFx"), "Created");
		oDCCurrentFx = new XFixedText(this, 124, new Point(292, 38), new Dimension(200, 20), "Current");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current");
		oDCToFx = new XFixedText(this, 125, new Point(292, 64), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCFromFx = new XFixedText(this, 126, new Point(292, 90), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDCFxHelp = new XFixedText(this, 127, new Point(292, 116), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The two push buttons form a third column at x=582, each 110x26 and 32 pixels apart.
		// oCCPBCancelAbort shows the text Close.
		oCCPBStart = new XPushButton(this, 128, new Point(582, 12), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, 129, new Point(582, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// Each pair links a radio button to the value the group takes when that button is chosen:
		// oCCDateRB to "D" and oCCRecentRB to "R". Both buttons must already exist, which is why
		// this call follows their construction.
		oDCDateRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCDateRB, "D" }),
			new __Array(new __Usual[] { oCCRecentRB, "R" })
		}));
		Caption = "Merge Utility";
		__PlainLayout();
		// Only args[0] and args[2] go to PostInit, each NIL if absent. Calling it last lets it use
		// the filled radio group and every other control.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
