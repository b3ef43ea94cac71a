// Constructor of ContYearWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ContYearWin
{
	/// <summary>
	/// The constructor has the same shape as the other report windows. IDs come partly from
	/// ReportFunctions2.ContYearDonorLevelWindow constants and partly from the literals 115 to 124,
	/// used for the radio group, its buttons, the four filter check boxes and IndPacGB.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ContYearWin(params __Usual[] args) : base(args)
	{
		// The left column starts at (12, 12) with a 6-pixel gap. The 22-high date fields step by
		// 28 (12, then 40), and 20-high controls step by 26.
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCRptDateGB = new VO.GroupBox(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_RPTDATEGB, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// The Tip radio group has ID 115. Its members are YearRB (116), CycleRB (117) and
		// ElectionRB (124), which is created much later.
		oDCTipRBG = new VO.RadioButtonGroup(this, 115, new Point(12, 94), new Dimension(240, 20), "Tip");
		oDCTipRBG.HyperLabel = new HyperLabel(new __Symbol("TipRBG"), "Tip");
		oCCYearRB = new VO.RadioButton(this, 116, new Point(12, 120), new Dimension(200, 20), "Year");
		oCCYearRB.HyperLabel = new HyperLabel(new __Symbol("YearRB"), "Year");
		oCCCycleRB = new VO.RadioButton(this, 117, new Point(12, 146), new Dimension(200, 20), "Cycle");
		oCCCycleRB.HyperLabel = new HyperLabel(new __Symbol("CycleRB"), "Cycle");
		// All Cmte and in Kind use XCheckBox10Bold. The Ind, PAC and Vendor boxes below use
		// XCheckBox10.
		oDCAllCmteCBX = new XCheckBox10Bold(this, 118, new Point(12, 172), new Dimension(200, 20), "All Cmte");
		oDCAllCmteCBX.HyperLabel = new HyperLabel(new __Symbol("AllCmteCBX"), "All Cmte");
		oDCinKindCBX = new XCheckBox10Bold(this, 119, new Point(12, 198), new Dimension(200, 20), "in Kind");
		oDCinKindCBX.HyperLabel = new HyperLabel(new __Symbol("inKindCBX"), "in Kind");
		oDCIndCBX = new XCheckBox10(this, 120, new Point(12, 224), new Dimension(200, 20), "Ind");
		oDCIndCBX.HyperLabel = new HyperLabel(new __Symbol("IndCBX"), "Ind");
		oDCPACCBX = new XCheckBox10(this, 121, new Point(12, 250), new Dimension(200, 20), "PAC");
		oDCPACCBX.HyperLabel = new HyperLabel(new __Symbol("PACCBX"), "PAC");
		oDCVendorCBX = new XCheckBox10(this, 122, new Point(12, 276), new Dimension(200, 20), "Vendor");
		oDCVendorCBX.HyperLabel = new HyperLabel(new __Symbol("VendorCBX"), "Vendor");
		// IndPacGB is placed at 302, directly below the Ind, PAC and Vendor check boxes it
		// follows.
		oDCIndPacGB = new VO.GroupBox(this, 123, new Point(12, 302), new Dimension(240, 20), "Ind Pac");
		oDCIndPacGB.HyperLabel = new HyperLabel(new __Symbol("IndPacGB"), "Ind Pac");
		oDCExcelCBX = new VO.CheckBox(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_EXCELCBX, new Point(12, 328), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_FILENAMESLE, new Point(12, 354), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCToFx = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_TOFX, new Point(12, 382), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		// Help text here is an XHelpText, not an XFixedText as in ContLocWin.
		oDCFxHelp = new XHelpText(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_FXHELP, new Point(12, 408), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// After the 16-high bar at 434, the next label is at 434 + 16 + 6 = 456.
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_PRINTBAR, new Point(12, 434), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxChecked = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_FXCHECKED, new Point(12, 456), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCCheckedFx = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_CHECKEDFX, new Point(12, 482), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		oDCFxCounted = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_FXCOUNTED, new Point(12, 508), new Dimension(200, 20), "Counted");
		oDCFxCounted.HyperLabel = new HyperLabel(new __Symbol("FxCounted"), "Counted");
		oDCCountedFx = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_COUNTEDFX, new Point(12, 534), new Dimension(200, 20), "Counted");
		oDCCountedFx.HyperLabel = new HyperLabel(new __Symbol("CountedFx"), "Counted");
		// ElectionRB opens the second column at (292, 12), away from YearRB and CycleRB in the
		// left column, even though all three belong to TipRBG.
		oCCElectionRB = new VO.RadioButton(this, 124, new Point(292, 12), new Dimension(200, 20), "Election");
		oCCElectionRB.HyperLabel = new HyperLabel(new __Symbol("ElectionRB"), "Election");
		// The buttons sit at x 582 and step by 32. Select is an XPushButton10, while Display and
		// Close are XPushButton.
		oCCPBSelect = new XPushButton10(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_PBSELECT, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_PBDISPLAY, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.ContYearDonorLevelWindow.CONTYEARWIN_PBCANCELABORT, new Point(582, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		oDCTipRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCYearRB, "Y" }),
			new __Array(new __Usual[] { oCCCycleRB, "C" }),
			new __Array(new __Usual[] { oCCElectionRB, "P" })
		}));
		Caption = "Receipts by Year Report";
		__PlainLayout();
		// PostInit receives oWindow and iCtlID, or NIL for each one not supplied, after caption
		// and layout are done.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
