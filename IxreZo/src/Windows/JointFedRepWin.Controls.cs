// Constructor of JointFedRepWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class JointFedRepWin
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID. The base constructor gets the full args
	/// array before these controls are made.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public JointFedRepWin(params __Usual[] args) : base(args)
	{
		// IDs come from the JointFedReportWindow constants in ReportFunctions2, not literals.
		// Every control stacks at x 12, with y stepping by height plus gap: 28 for 22-high
		// entries, 26 for 20-high ones.
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// GroupBox, RadioButtonGroup, CheckBox and PushButton are written unqualified here and
		// resolve through the using VO directive.
		oDCRptDateGB = new GroupBox(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_RPTDATEGB, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// From and To captions follow the date group box, at y 94 and 120.
		oDCFromFx = new XFixedText(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_FROMFX, new Point(12, 94), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDCToFx = new XFixedText(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_TOFX, new Point(12, 120), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		// Only Detail and Summary buttons exist in this window. They are created before the group
		// that FillUsing fills below.
		oCCDetailRB = new XRadioButton(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_DETAILRB, new Point(12, 146), new Dimension(200, 20), "Detail");
		oCCDetailRB.HyperLabel = new HyperLabel(new __Symbol("DetailRB"), "Detail");
		oCCSummaryRB = new XRadioButton(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_SUMMARYRB, new Point(12, 172), new Dimension(200, 20), "Summary");
		oCCSummaryRB.HyperLabel = new HyperLabel(new __Symbol("SummaryRB"), "Summary");
		// The format group sits directly under its two radio buttons, at y 198.
		oDCFormatRBG = new RadioButtonGroup(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_FORMATRBG, new Point(12, 198), new Dimension(240, 20), "Format");
		oDCFormatRBG.HyperLabel = new HyperLabel(new __Symbol("FormatRBG"), "Format");
		// The Excel checkbox is placed just above the FileNameSLE entry.
		oDCExcelCBX = new CheckBox(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_EXCELCBX, new Point(12, 224), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_FILENAMESLE, new Point(12, 250), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCFxHelp = new XFixedText(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_FXHELP, new Point(12, 278), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_PRINTBAR, new Point(12, 304), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// FxRecords, FxTotal, TotalFx and RecordsFx are four XFixedText captions that continue the
		// left column down to y 404.
		oDCFxRecords = new XFixedText(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_FXRECORDS, new Point(12, 326), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxTotal = new XFixedText(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_FXTOTAL, new Point(12, 352), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCTotalFx = new XFixedText(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_TOTALFX, new Point(12, 378), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCRecordsFx = new XFixedText(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_RECORDSFX, new Point(12, 404), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		// Buttons form a second column at x 302: Select, Display, Print and Close at y 12, 44, 76
		// and 108, each 110 by 26 with a 6-pixel gap. Select is a plain PushButton.
		oCCPBSelect = new PushButton(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_PBSELECT, new Point(302, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_PBDISPLAY, new Point(302, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBPrint = new XPushButton(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_PBPRINT, new Point(302, 76), new Dimension(110, 26), "Print");
		oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.JointFedReportWindow.JOINTFEDREPWIN_PBCANCELABORT, new Point(302, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// Only two pairs are given, so the group's value is "D" or "S", depending on which of the
		// two buttons is selected.
		oDCFormatRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCDetailRB, "D" }),
			new __Array(new __Usual[] { oCCSummaryRB, "S" })
		}));
		// The caption is assigned once every control and the group fill are in place.
		Caption = "Joint Federal Report";
		__PlainLayout();
		// PostInit gets args[0] and args[2] when present, otherwise NIL. The oResourceID argument
		// in args[1] is not forwarded.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
