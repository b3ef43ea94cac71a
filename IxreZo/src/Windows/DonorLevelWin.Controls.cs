// Constructor of DonorLevelWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DonorLevelWin
{
	/// <summary>
	/// The attribute names the three positional arguments a caller may pass: oWindow, oResourceID
	/// and iCtlID. The whole args array goes unchanged to the base constructor first, so every
	/// control below is created on a window that is already constructed.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DonorLevelWin(params __Usual[] args) : base(args)
	{
		// Each control gets this window as owner, an ID from the ContYearDonorLevelWindow
		// constants, a top-left Point and a Dimension. The left column keeps x at 12, and each
		// next y is the previous y plus that control's height plus a gap. For example, this
		// 22-high box at y 12 ends at 34, so Date2SLE starts at 40.
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		// The HyperLabel pairs a symbol with a caption text. The symbol repeats the field name
		// without its oDC or oCC prefix, the pattern every labelled control in this constructor
		// follows.
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// Group boxes are 240 wide, 40 more than the 200-wide inputs. From here on, the 20-high
		// controls advance y by 26 and the 22-high ones by 28.
		oDCRptDateGB = new XGroupBox(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_RPTDATEGB, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		oDCToFx = new XFixedText(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_TOFX, new Point(12, 94), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		// The description control CatDSLE is placed above CatSLE, the category entry it sits next
		// to. Both use the caption "Cat".
		oDCCatDSLE = new XDescControl(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_CATDSLE, new Point(12, 120), new Dimension(200, 22));
		oDCCatDSLE.HyperLabel = new HyperLabel(new __Symbol("CatDSLE"), "Cat");
		oDCCatSLE = new XCategorySLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_CATSLE, new Point(12, 148), new Dimension(200, 22));
		oDCCatSLE.HyperLabel = new HyperLabel(new __Symbol("CatSLE"), "Cat");
		oDCCatGB = new XGroupBox(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_CATGB, new Point(12, 176), new Dimension(240, 20), "Cat");
		oDCCatGB.HyperLabel = new HyperLabel(new __Symbol("CatGB"), "Cat");
		oDCStatesSLE = new XTextSLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_STATESSLE, new Point(12, 202), new Dimension(200, 22));
		oDCStatesSLE.HyperLabel = new HyperLabel(new __Symbol("StatesSLE"), "States");
		// Each exclude checkbox follows its own text box: States, Cong, Senate and House each take
		// one 28-pixel row plus one 26-pixel row. Adding another pair would push everything below
		// down by 54.
		oDCStateExcludeCBX = new XCheckBox10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_STATEEXCLUDECBX, new Point(12, 230), new Dimension(200, 20), "State Exclude");
		oDCStateExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("StateExcludeCBX"), "State Exclude");
		oDCCongSLE = new XTextSLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_CONGSLE, new Point(12, 256), new Dimension(200, 22));
		oDCCongSLE.HyperLabel = new HyperLabel(new __Symbol("CongSLE"), "Cong");
		oDCCongExcludeCBX = new XCheckBox10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_CONGEXCLUDECBX, new Point(12, 284), new Dimension(200, 20), "Cong Exclude");
		oDCCongExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("CongExcludeCBX"), "Cong Exclude");
		oDCSenateSLE = new XTextSLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_SENATESLE, new Point(12, 310), new Dimension(200, 22));
		oDCSenateSLE.HyperLabel = new HyperLabel(new __Symbol("SenateSLE"), "Senate");
		oDCSenateExcludeCBX = new XCheckBox10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_SENATEEXCLUDECBX, new Point(12, 338), new Dimension(200, 20), "Senate Exclude");
		oDCSenateExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("SenateExcludeCBX"), "Senate Exclude");
		oDCHouseSLE = new XTextSLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_HOUSESLE, new Point(12, 364), new Dimension(200, 22));
		oDCHouseSLE.HyperLabel = new HyperLabel(new __Symbol("HouseSLE"), "House");
		oDCHouseExcludeCBX = new XCheckBox10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_HOUSEEXCLUDECBX, new Point(12, 392), new Dimension(200, 20), "House Exclude");
		oDCHouseExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("HouseExcludeCBX"), "House Exclude");
		oDCStateGB = new XGroupBox(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_STATEGB, new Point(12, 418), new Dimension(240, 20), "State");
		oDCStateGB.HyperLabel = new HyperLabel(new __Symbol("StateGB"), "State");
		// Excel is a plain CheckBox rather than one of the X-prefixed variants. The FileNameSLE
		// entry comes directly below it.
		oDCExcelCBX = new CheckBox(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_EXCELCBX, new Point(12, 444), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FILENAMESLE, new Point(12, 470), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCFxHelp = new XHelpText(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FXHELP, new Point(12, 498), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// At y 524 and 16 high, the progress bar is the lowest control in the left column and ends
		// at y 540.
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_PRINTBAR, new Point(12, 524), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// The second column starts at x 292, 40 pixels right of where the 240-wide group boxes end
		// at 252, and restarts at y 12. The Fx-prefixed and Fx-suffixed fields come in pairs with
		// the same text, such as FxChecked and CheckedFx.
		oDCFxChecked = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FXCHECKED, new Point(292, 12), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCCheckedFx = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_CHECKEDFX, new Point(292, 38), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		oDCFxCounted = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FXCOUNTED, new Point(292, 64), new Dimension(200, 20), "Counted");
		oDCFxCounted.HyperLabel = new HyperLabel(new __Symbol("FxCounted"), "Counted");
		oDCCountedFx = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_COUNTEDFX, new Point(292, 90), new Dimension(200, 20), "Counted");
		oDCCountedFx.HyperLabel = new HyperLabel(new __Symbol("CountedFx"), "Counted");
		oDCFxStates = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FXSTATES, new Point(292, 116), new Dimension(200, 20), "States");
		oDCFxStates.HyperLabel = new HyperLabel(new __Symbol("FxStates"), "States");
		oDCFxCong = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FXCONG, new Point(292, 142), new Dimension(200, 20), "Cong");
		oDCFxCong.HyperLabel = new HyperLabel(new __Symbol("FxCong"), "Cong");
		oDCFxSenate = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FXSENATE, new Point(292, 168), new Dimension(200, 20), "Senate");
		oDCFxSenate.HyperLabel = new HyperLabel(new __Symbol("FxSenate"), "Senate");
		oDCFxHouse = new XFixedText10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_FXHOUSE, new Point(292, 194), new Dimension(200, 20), "House");
		oDCFxHouse.HyperLabel = new HyperLabel(new __Symbol("FxHouse"), "House");
		// Buttons form a third column at x 582, each 110 by 26, with y stepping by 32 (26 plus a
		// 6-pixel gap): 12, 44, 76. Only Select uses XPushButton10.
		oCCPBSelect = new XPushButton10(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_PBSELECT, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_PBDISPLAY, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		// The field is named PBCancelAbort, but its text and caption read "Close".
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.ContYearDonorLevelWindow.DONORLEVELWIN_PBCANCELABORT, new Point(582, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// The caption is set only after every control field is assigned, and before __PlainLayout
		// and PostInit run.
		Caption = "Donor Level Report";
		__PlainLayout();
		// PostInit gets args[0] (oWindow) when at least one argument was passed, and args[2]
		// (iCtlID) only when all three were passed. Its third argument is always NIL, and args[1]
		// (oResourceID) is never forwarded. For example, with two arguments, args.Length > 2 is
		// false, so the second argument is NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
