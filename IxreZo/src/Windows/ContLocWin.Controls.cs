// Constructor of ContLocWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ContLocWin
{
	/// <summary>
	/// The attribute maps the three positional arguments to the names oWindow, oResourceID and
	/// iCtlID. The whole args array goes to the base constructor. The body then creates every
	/// control, sets the caption, applies the plain layout and calls PostInit last, so PostInit can
	/// use every control field.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ContLocWin(params __Usual[] args) : base(args)
	{
		// Controls stack in a left column at x 12, with a 6-pixel gap. Each y is the previous y
		// plus the previous height plus 6. The 22-high Date1SLE at 12 puts Date2SLE at 40, and the
		// 20-high group box at 68 puts the next control at 94.
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		// Every control gets a HyperLabel right after it is created. The symbol is the field name
		// without its oDC or oCC prefix, and the string is the caption text. Later lines repeat
		// this pattern.
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// Group boxes are 240 wide, while entry fields and check boxes are 200 wide.
		oDCRptDateGB = new VO.GroupBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_RPTDATEGB, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// This window mixes XCheckBox and VO.CheckBox for its check boxes. The All Cmte, Year
		// Total and Goals boxes use the X type.
		oDCAllCmteCBX = new XCheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_ALLCMTECBX, new Point(12, 94), new Dimension(200, 20), "All Cmte");
		oDCAllCmteCBX.HyperLabel = new HyperLabel(new __Symbol("AllCmteCBX"), "All Cmte");
		oDCDetailCBX = new VO.CheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_DETAILCBX, new Point(12, 120), new Dimension(200, 20), "Detail");
		oDCDetailCBX.HyperLabel = new HyperLabel(new __Symbol("DetailCBX"), "Detail");
		oDCSummaryCBX = new VO.CheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_SUMMARYCBX, new Point(12, 146), new Dimension(200, 20), "Summary");
		oDCSummaryCBX.HyperLabel = new HyperLabel(new __Symbol("SummaryCBX"), "Summary");
		oDCYearTotalCBX = new XCheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_YEARTOTALCBX, new Point(12, 172), new Dimension(200, 20), "Year Total");
		oDCYearTotalCBX.HyperLabel = new HyperLabel(new __Symbol("YearTotalCBX"), "Year Total");
		oDCGoalsCBX = new XCheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_GOALSCBX, new Point(12, 198), new Dimension(200, 20), "Goals");
		oDCGoalsCBX.HyperLabel = new HyperLabel(new __Symbol("GoalsCBX"), "Goals");
		// The location code entry is followed by an XDescControl 28 pixels lower (224 + 22 + 6 =
		// 252), and then by a FixedText label.
		oDCLocationSLE = new XLocationSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LOCATIONSLE, new Point(12, 224), new Dimension(200, 22));
		oDCLocationSLE.HyperLabel = new HyperLabel(new __Symbol("LocationSLE"), "Location");
		oDCLocationDSLE = new XDescControl(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LOCATIONDSLE, new Point(12, 252), new Dimension(200, 22));
		oDCLocationDSLE.HyperLabel = new HyperLabel(new __Symbol("LocationDSLE"), "Location");
		oDCLocationFx = new VO.FixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LOCATIONFX, new Point(12, 280), new Dimension(200, 20), "Location");
		oDCLocationFx.HyperLabel = new HyperLabel(new __Symbol("LocationFx"), "Location");
		oDCExcelCBX = new VO.CheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_EXCELCBX, new Point(12, 306), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FILENAMESLE, new Point(12, 332), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCToFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_TOFX, new Point(12, 360), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCFxHelp = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXHELP, new Point(12, 386), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The progress bar is only 16 high, so the next control lands at 412 + 16 + 6 = 434.
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PRINTBAR, new Point(12, 412), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// FxRecords and RecordsFx both show "Records" but are separate fields with separate IDs.
		// The Total, Receipts, Sum, Last and Last Yr pairs below follow the same pattern.
		oDCFxRecords = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXRECORDS, new Point(12, 434), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCRecordsFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_RECORDSFX, new Point(12, 460), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		oDCFxTotal = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXTOTAL, new Point(12, 486), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCTotalFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_TOTALFX, new Point(12, 512), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCFxReceipts = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXRECEIPTS, new Point(12, 538), new Dimension(200, 20), "Receipts");
		oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "Receipts");
		// The left column ends with FxReceipts at 538. Layout then wraps to a second column that
		// starts at (292, 12), 280 to the right, using the same 26-pixel step for 20-high labels.
		oDCFxSum = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXSUM, new Point(292, 12), new Dimension(200, 20), "Sum");
		oDCFxSum.HyperLabel = new HyperLabel(new __Symbol("FxSum"), "Sum");
		oDCFxLastYr = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXLASTYR, new Point(292, 38), new Dimension(200, 20), "Last Yr");
		oDCFxLastYr.HyperLabel = new HyperLabel(new __Symbol("FxLastYr"), "Last Yr");
		oDCFxLast = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXLAST, new Point(292, 64), new Dimension(200, 20), "Last");
		oDCFxLast.HyperLabel = new HyperLabel(new __Symbol("FxLast"), "Last");
		oDCLastYrFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LASTYRFX, new Point(292, 90), new Dimension(200, 20), "Last Yr");
		oDCLastYrFx.HyperLabel = new HyperLabel(new __Symbol("LastYrFx"), "Last Yr");
		oDCLastFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LASTFX, new Point(292, 116), new Dimension(200, 20), "Last");
		oDCLastFx.HyperLabel = new HyperLabel(new __Symbol("LastFx"), "Last");
		oDCSumFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_SUMFX, new Point(292, 142), new Dimension(200, 20), "Sum");
		oDCSumFx.HyperLabel = new HyperLabel(new __Symbol("SumFx"), "Sum");
		oDCReceiptsFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_RECEIPTSFX, new Point(292, 168), new Dimension(200, 20), "Receipts");
		oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
		// Push buttons sit in their own column at x 582, 290 right of the second column. Each is
		// 110 by 26, so they step down by 32 (26 + 6).
		oCCPBReceipts = new XPushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBRECEIPTS, new Point(582, 12), new Dimension(110, 26), "Receipts");
		oCCPBReceipts.HyperLabel = new HyperLabel(new __Symbol("PBReceipts"), "Receipts");
		// Select is a plain VO.PushButton, while Receipts, Display and Close are XPushButton.
		oCCPBSelect = new VO.PushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBSELECT, new Point(582, 44), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBDISPLAY, new Point(582, 76), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		// The field is named CancelAbort, but the caption it is created with is "Close".
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBCANCELABORT, new Point(582, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// The caption is set only after all controls exist.
		Caption = "Contribution Location Report";
		__PlainLayout();
		// args[0] is oWindow and args[2] is iCtlID by the attribute's order. oResourceID (args[1])
		// is not passed on. A shorter array gets NIL in place of a missing argument instead of an
		// index error. For example, with two arguments PostInit receives args[0], NIL and NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
