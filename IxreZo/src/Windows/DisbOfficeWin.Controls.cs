// Constructor of DisbOfficeWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DisbOfficeWin
{
	/// <summary>
	/// IDs are literals from 100 to 130. 118 to 120 do not appear between FileNameSLE (117) and
	/// ToFx (121).
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DisbOfficeWin(params __Usual[] args) : base(args)
	{
		// The left column starts at (12, 12). Entry fields step by 28 (22 + 6) and 20-high
		// controls by 26 (20 + 6).
		oDCDate1SLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCRptDateGB = new VO.GroupBox(this, 102, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		oDCDetailCBX = new VO.CheckBox(this, 103, new Point(12, 94), new Dimension(200, 20), "Detail");
		oDCDetailCBX.HyperLabel = new HyperLabel(new __Symbol("DetailCBX"), "Detail");
		oDCSummaryCBX = new VO.CheckBox(this, 104, new Point(12, 120), new Dimension(200, 20), "Summary");
		oDCSummaryCBX.HyperLabel = new HyperLabel(new __Symbol("SummaryCBX"), "Summary");
		oDCPartyCBX = new VO.CheckBox(this, 105, new Point(12, 146), new Dimension(200, 20), "Party");
		oDCPartyCBX.HyperLabel = new HyperLabel(new __Symbol("PartyCBX"), "Party");
		// The office filter is an XArraySLE with only a group box below it. It has no
		// XDescControl, unlike the party and expense filters.
		oDCOfficeSLE = new XArraySLE(this, 106, new Point(12, 172), new Dimension(200, 22));
		oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
		oDCOfficeGB = new VO.GroupBox(this, 107, new Point(12, 200), new Dimension(240, 20), "Office");
		oDCOfficeGB.HyperLabel = new HyperLabel(new __Symbol("OfficeGB"), "Office");
		// The party code entry, its XDescControl and PartyGB stack at 226, 254 and 282.
		oDCPartySLE = new XPartySLE(this, 108, new Point(12, 226), new Dimension(200, 22));
		oDCPartySLE.HyperLabel = new HyperLabel(new __Symbol("PartySLE"), "Party");
		oDCPartyDSLE = new XDescControl(this, 109, new Point(12, 254), new Dimension(200, 22));
		oDCPartyDSLE.HyperLabel = new HyperLabel(new __Symbol("PartyDSLE"), "Party");
		oDCPartyGB = new VO.GroupBox(this, 110, new Point(12, 282), new Dimension(240, 20), "Party");
		oDCPartyGB.HyperLabel = new HyperLabel(new __Symbol("PartyGB"), "Party");
		// Two expense code entries, each followed by its XDescControl, share one ExpenseGB placed
		// at 420 below all four.
		oDCExpCode1SLE = new XExpenseSLE(this, 111, new Point(12, 308), new Dimension(200, 22));
		oDCExpCode1SLE.HyperLabel = new HyperLabel(new __Symbol("ExpCode1SLE"), "Exp Code 1");
		oDCExpCode1DSLE = new XDescControl(this, 112, new Point(12, 336), new Dimension(200, 22));
		oDCExpCode1DSLE.HyperLabel = new HyperLabel(new __Symbol("ExpCode1DSLE"), "Exp Code 1");
		oDCExpCode2SLE = new XExpenseSLE(this, 113, new Point(12, 364), new Dimension(200, 22));
		oDCExpCode2SLE.HyperLabel = new HyperLabel(new __Symbol("ExpCode2SLE"), "Exp Code 2");
		oDCExpCode2DSLE = new XDescControl(this, 114, new Point(12, 392), new Dimension(200, 22));
		oDCExpCode2DSLE.HyperLabel = new HyperLabel(new __Symbol("ExpCode2DSLE"), "Exp Code 2");
		oDCExpenseGB = new VO.GroupBox(this, 115, new Point(12, 420), new Dimension(240, 20), "Expense");
		oDCExpenseGB.HyperLabel = new HyperLabel(new __Symbol("ExpenseGB"), "Expense");
		oDCExcelCBX = new VO.CheckBox(this, 116, new Point(12, 446), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, 117, new Point(12, 472), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// After FileNameSLE at 472, this label lands at 472 + 22 + 6 = 500.
		oDCToFx = new XFixedText(this, 121, new Point(12, 500), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCFxHelp = new XFixedText(this, 122, new Point(12, 526), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// FxHelp at 526 ends the left column (526 + 20 + 6 = 552). The progress bar therefore
		// opens a second column at (292, 12). Being 16 high, it puts the next label at 34.
		oDCPrintBar = new XProgressBar(this, 123, new Point(292, 12), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxRecords = new XFixedText(this, 124, new Point(292, 34), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCRecordsFx = new XFixedText(this, 125, new Point(292, 60), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		oDCFxTotal = new XFixedText(this, 126, new Point(292, 86), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCTotalFx = new XFixedText(this, 127, new Point(292, 112), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		// Buttons sit at x 582, 290 right of the second column, in 32-pixel steps. Select is a
		// VO.PushButton and the others are XPushButton.
		oCCPBSelect = new VO.PushButton(this, 128, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, 129, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 130, new Point(582, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Disbursements by Office Report";
		__PlainLayout();
		// PostInit comes after the caption and __PlainLayout. A missing oWindow or iCtlID argument
		// becomes NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
