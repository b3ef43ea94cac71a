// Constructor of ContLevelWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ContLevelWin
{
	/// <summary>
	/// Builds the contribution-level window. After the base constructor, inputs fill a first column
	/// at x=12, counters a second at x=292, and buttons a third at x=582. The radio group is tied
	/// to its buttons only after all four controls exist.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ContLevelWin(params __Usual[] args) : base(args)
	{
		// The IDs come from ReportFunctions2.ContributionLevelWindow constants. The two date boxes
		// step 28 pixels apart.
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCRptDateGB = new XGroupBox(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_RPTDATEGB, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// Each XPGYRSLE entry has an XDescControl 28 pixels below it, and the two share the
		// caption PGYR 1 or PGYR 2. Their only link here is position.
		oDCPGYR1SLE = new XPGYRSLE(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PGYR1SLE, new Point(12, 94), new Dimension(200, 22));
		oDCPGYR1SLE.HyperLabel = new HyperLabel(new __Symbol("PGYR1SLE"), "PGYR 1");
		oDCPGYR1DSLE = new XDescControl(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PGYR1DSLE, new Point(12, 122), new Dimension(200, 22));
		oDCPGYR1DSLE.HyperLabel = new HyperLabel(new __Symbol("PGYR1DSLE"), "PGYR 1");
		oDCPGYR2SLE = new XPGYRSLE(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PGYR2SLE, new Point(12, 150), new Dimension(200, 22));
		oDCPGYR2SLE.HyperLabel = new HyperLabel(new __Symbol("PGYR2SLE"), "PGYR 2");
		oDCPGYR2DSLE = new XDescControl(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PGYR2DSLE, new Point(12, 178), new Dimension(200, 22));
		oDCPGYR2DSLE.HyperLabel = new HyperLabel(new __Symbol("PGYR2DSLE"), "PGYR 2");
		oDCPeriodGB = new XGroupBox(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PERIODGB, new Point(12, 206), new Dimension(240, 20), "Period");
		oDCPeriodGB.HyperLabel = new HyperLabel(new __Symbol("PeriodGB"), "Period");
		// The code entry is an XDonorSLE. Its description control below uses the same 28-pixel
		// offset.
		oDCCodeSLE = new XDonorSLE(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_CODESLE, new Point(12, 232), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XDescControl(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_DESCSLE, new Point(12, 260), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCCodeGB = new XGroupBox(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_CODEGB, new Point(12, 288), new Dimension(240, 20), "Code");
		oDCCodeGB.HyperLabel = new HyperLabel(new __Symbol("CodeGB"), "Code");
		// The three radio buttons are created before their group, one 26-pixel step apart.
		oCCCodeRB = new XRadioButton(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_CODERB, new Point(12, 314), new Dimension(200, 20), "Code");
		oCCCodeRB.HyperLabel = new HyperLabel(new __Symbol("CodeRB"), "Code");
		oCCCountyRB = new XRadioButton(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_COUNTYRB, new Point(12, 340), new Dimension(200, 20), "County");
		oCCCountyRB.HyperLabel = new HyperLabel(new __Symbol("CountyRB"), "County");
		oCCLocationRB = new XRadioButton(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_LOCATIONRB, new Point(12, 366), new Dimension(200, 20), "Location");
		oCCLocationRB.HyperLabel = new HyperLabel(new __Symbol("LocationRB"), "Location");
		// The group box follows the buttons at y=392, 240 wide like the other group boxes.
		oDCSummaryRBG = new XRadioButtonGroup(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_SUMMARYRBG, new Point(12, 392), new Dimension(240, 20), "Summary");
		oDCSummaryRBG.HyperLabel = new HyperLabel(new __Symbol("SummaryRBG"), "Summary");
		oDCToFx = new XFixedText10(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_TOFX, new Point(12, 418), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCFxHelp = new XHelpText(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_FXHELP, new Point(12, 444), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PRINTBAR, new Point(12, 470), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// FileNameSLE and the Excel checkbox end the first column at y=520.
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_FILENAMESLE, new Point(12, 492), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCExcelCBX = new XCheckBox10(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_EXCELCBX, new Point(12, 520), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		// The counter labels restart at y=12 in a second column at x=292, which is 12+240+40.
		// FxChecked/CheckedFx and FxCounted/CountedFx each share a caption.
		oDCFxChecked = new XFixedText10(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_FXCHECKED, new Point(292, 12), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCCheckedFx = new XFixedText10(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_CHECKEDFX, new Point(292, 38), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		oDCFxCounted = new XFixedText10(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_FXCOUNTED, new Point(292, 64), new Dimension(200, 20), "Counted");
		oDCFxCounted.HyperLabel = new HyperLabel(new __Symbol("FxCounted"), "Counted");
		oDCCountedFx = new XFixedText10(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_COUNTEDFX, new Point(292, 90), new Dimension(200, 20), "Counted");
		oDCCountedFx.HyperLabel = new HyperLabel(new __Symbol("CountedFx"), "Counted");
		// Display and Close are XPushButtonBold; Select below is an XPushButton10. The x of 582
		// equals 292+240+50.
		oCCPBDisplay = new XPushButtonBold(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PBDISPLAY, new Point(582, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButtonBold(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PBCANCELABORT, new Point(582, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		oCCPBSelect = new XPushButton10(this, ReportFunctions2.ContributionLevelWindow.CONTLEVELWIN_PBSELECT, new Point(582, 76), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		// Pairs each radio button with a value: Code with "C", County with "N" and Location with
		// "L". The group reports the value of the checked button, so choosing County yields "N".
		// This call must follow the creation of the three buttons and the group; earlier, their
		// fields would still be null.
		oDCSummaryRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCCodeRB, "C" }),
			new __Array(new __Usual[] { oCCCountyRB, "N" }),
			new __Array(new __Usual[] { oCCLocationRB, "L" })
		}));
		// The caption and every control are in place before __PlainLayout and PostInit run.
		Caption = "Contribution Level Report";
		__PlainLayout();
		// PostInit gets args[0] and args[2] when the list is long enough, otherwise NIL; args[1]
		// is dropped.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
