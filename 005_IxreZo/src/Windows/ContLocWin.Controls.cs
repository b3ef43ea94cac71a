// Constructor of ContLocWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ContLocWin
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ContLocWin(params __Usual[] args) : base(args)
	{
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1", null, null);
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2", null, null);
		oDCRptDateGB = new VO.GroupBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_RPTDATEGB, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date", null, null);
		oDCAllCmteCBX = new XCheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_ALLCMTECBX, new Point(12, 94), new Dimension(200, 20), "All Cmte");
		oDCAllCmteCBX.HyperLabel = new HyperLabel(new __Symbol("AllCmteCBX"), "All Cmte", null, null);
		oDCDetailCBX = new VO.CheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_DETAILCBX, new Point(12, 120), new Dimension(200, 20), "Detail");
		oDCDetailCBX.HyperLabel = new HyperLabel(new __Symbol("DetailCBX"), "Detail", null, null);
		oDCSummaryCBX = new VO.CheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_SUMMARYCBX, new Point(12, 146), new Dimension(200, 20), "Summary");
		oDCSummaryCBX.HyperLabel = new HyperLabel(new __Symbol("SummaryCBX"), "Summary", null, null);
		oDCYearTotalCBX = new XCheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_YEARTOTALCBX, new Point(12, 172), new Dimension(200, 20), "Year Total");
		oDCYearTotalCBX.HyperLabel = new HyperLabel(new __Symbol("YearTotalCBX"), "Year Total", null, null);
		oDCGoalsCBX = new XCheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_GOALSCBX, new Point(12, 198), new Dimension(200, 20), "Goals");
		oDCGoalsCBX.HyperLabel = new HyperLabel(new __Symbol("GoalsCBX"), "Goals", null, null);
		oDCLocationSLE = new XLocationSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LOCATIONSLE, new Point(12, 224), new Dimension(200, 22));
		oDCLocationSLE.HyperLabel = new HyperLabel(new __Symbol("LocationSLE"), "Location", null, null);
		oDCLocationDSLE = new XDescControl(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LOCATIONDSLE, new Point(12, 252), new Dimension(200, 22));
		oDCLocationDSLE.HyperLabel = new HyperLabel(new __Symbol("LocationDSLE"), "Location", null, null);
		oDCLocationFx = new VO.FixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LOCATIONFX, new Point(12, 280), new Dimension(200, 20), "Location");
		oDCLocationFx.HyperLabel = new HyperLabel(new __Symbol("LocationFx"), "Location", null, null);
		oDCExcelCBX = new VO.CheckBox(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_EXCELCBX, new Point(12, 306), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel", null, null);
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FILENAMESLE, new Point(12, 332), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name", null, null);
		oDCToFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_TOFX, new Point(12, 360), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To", null, null);
		oDCFxHelp = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXHELP, new Point(12, 386), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help", null, null);
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PRINTBAR, new Point(12, 412), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar", null, null);
		oDCFxRecords = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXRECORDS, new Point(12, 434), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records", null, null);
		oDCRecordsFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_RECORDSFX, new Point(12, 460), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records", null, null);
		oDCFxTotal = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXTOTAL, new Point(12, 486), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total", null, null);
		oDCTotalFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_TOTALFX, new Point(12, 512), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total", null, null);
		oDCFxReceipts = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXRECEIPTS, new Point(12, 538), new Dimension(200, 20), "Receipts");
		oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "Receipts", null, null);
		oDCFxSum = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXSUM, new Point(292, 12), new Dimension(200, 20), "Sum");
		oDCFxSum.HyperLabel = new HyperLabel(new __Symbol("FxSum"), "Sum", null, null);
		oDCFxLastYr = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXLASTYR, new Point(292, 38), new Dimension(200, 20), "Last Yr");
		oDCFxLastYr.HyperLabel = new HyperLabel(new __Symbol("FxLastYr"), "Last Yr", null, null);
		oDCFxLast = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_FXLAST, new Point(292, 64), new Dimension(200, 20), "Last");
		oDCFxLast.HyperLabel = new HyperLabel(new __Symbol("FxLast"), "Last", null, null);
		oDCLastYrFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LASTYRFX, new Point(292, 90), new Dimension(200, 20), "Last Yr");
		oDCLastYrFx.HyperLabel = new HyperLabel(new __Symbol("LastYrFx"), "Last Yr", null, null);
		oDCLastFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_LASTFX, new Point(292, 116), new Dimension(200, 20), "Last");
		oDCLastFx.HyperLabel = new HyperLabel(new __Symbol("LastFx"), "Last", null, null);
		oDCSumFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_SUMFX, new Point(292, 142), new Dimension(200, 20), "Sum");
		oDCSumFx.HyperLabel = new HyperLabel(new __Symbol("SumFx"), "Sum", null, null);
		oDCReceiptsFx = new XFixedText(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_RECEIPTSFX, new Point(292, 168), new Dimension(200, 20), "Receipts");
		oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts", null, null);
		oCCPBReceipts = new XPushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBRECEIPTS, new Point(582, 12), new Dimension(110, 26), "Receipts");
		oCCPBReceipts.HyperLabel = new HyperLabel(new __Symbol("PBReceipts"), "Receipts", null, null);
		oCCPBSelect = new VO.PushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBSELECT, new Point(582, 44), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select", null, null);
		oCCPBDisplay = new XPushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBDISPLAY, new Point(582, 76), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display", null, null);
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.ContributionLocationWindow.CONTLOCWIN_PBCANCELABORT, new Point(582, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close", null, null);
		Caption = "Contribution Location Report";
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
