// Constructor of MaxLimitWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MaxLimitWin
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID, and args goes as a whole to the base
	/// constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MaxLimitWin(params __Usual[] args) : base(args)
	{
		// IDs are literals counting from 100. Here the date group box is the first control, at the
		// top of the left column.
		oDCRptDateGB = new GroupBox(this, 100, new Point(12, 12), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// PgyrSle and PgyrDescSle have no oDC prefix, and their HyperLabel symbols match these
		// field names exactly.
		PgyrSle = new XPGYRSLE(this, 101, new Point(12, 38), new Dimension(200, 22));
		PgyrSle.HyperLabel = new HyperLabel(new __Symbol("PgyrSle"), "Pgyr Sle");
		PgyrDescSle = new XDescControl(this, 102, new Point(12, 66), new Dimension(200, 22));
		PgyrDescSle.HyperLabel = new HyperLabel(new __Symbol("PgyrDescSle"), "Pgyr Desc Sle");
		oDCElectionGB = new GroupBox(this, 103, new Point(12, 94), new Dimension(240, 20), "Election");
		oDCElectionGB.HyperLabel = new HyperLabel(new __Symbol("ElectionGB"), "Election");
		oDCIndividualCBX = new CheckBox(this, 104, new Point(12, 120), new Dimension(200, 20), "Individual");
		oDCIndividualCBX.HyperLabel = new HyperLabel(new __Symbol("IndividualCBX"), "Individual");
		oDCIndMaxSLE = new XNumberSLE(this, 105, new Point(12, 146), new Dimension(200, 22));
		oDCIndMaxSLE.HyperLabel = new HyperLabel(new __Symbol("IndMaxSLE"), "Ind Max");
		// The PacCheck field gets the symbol PACCBX and the caption "PAC", while its on-screen
		// text is "Pac Check".
		PacCheck = new CheckBox(this, 106, new Point(12, 174), new Dimension(200, 20), "Pac Check");
		PacCheck.HyperLabel = new HyperLabel(new __Symbol("PACCBX"), "PAC");
		// The individual and PAC maximum entries use XNumberSLE. Each sits below the checkbox it
		// follows.
		oDCPACMaxSLE = new XNumberSLE(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCPACMaxSLE.HyperLabel = new HyperLabel(new __Symbol("PACMaxSLE"), "PACMax");
		oDCLimitGB = new GroupBox(this, 108, new Point(12, 228), new Dimension(240, 20), "Limit");
		oDCLimitGB.HyperLabel = new HyperLabel(new __Symbol("LimitGB"), "Limit");
		oDCIndAggrSLE = new XNumberSLE(this, 109, new Point(12, 254), new Dimension(200, 22));
		oDCIndAggrSLE.HyperLabel = new HyperLabel(new __Symbol("IndAggrSLE"), "Ind Aggr");
		oDCPACAggrSLE = new XNumberSLE(this, 110, new Point(12, 282), new Dimension(200, 22));
		oDCPACAggrSLE.HyperLabel = new HyperLabel(new __Symbol("PACAggrSLE"), "PACAggr");
		// The bBrowser from solreTor.bBrowser is 460 by 220, spanning y 310 to 530. That is why
		// FileNameSLE comes next at y 536.
		oDCbReimbExp = new solreTor.bBrowser.bBrowser(this, 111, new Point(12, 310), new Dimension(460, 220));
		oDCbReimbExp.HyperLabel = new HyperLabel(new __Symbol("bReimbExp"), "b Reimb Exp");
		oDCFileNameSLE = new XTextSLE(this, 112, new Point(12, 536), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// The right column begins at x 292 with the progress bar. The ID jumps from 112 to 114.
		oDCPrintBar = new XProgressBar(this, 114, new Point(292, 12), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		OrLabel = new FixedText(this, 115, new Point(292, 34), new Dimension(200, 20), "Or Label");
		OrLabel.HyperLabel = new HyperLabel(new __Symbol("OrLabel"), "Or Label");
		oCCPBSelect = new PushButton(this, 116, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oDCDate1SLE = new XDateSLE(this, 117, new Point(292, 60), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		// ToLabel gets no HyperLabel. The same is true of the aggregate and reimbursement group
		// boxes, IndLabel, PacLabel, the Checked and Counted texts, and HelpLabel.
		ToLabel = new XFixedText(this, 118, new Point(292, 88), new Dimension(200, 20), "To");
		oDCDate2SLE = new XDateSLE(this, 119, new Point(292, 114), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCHouseholdCBX = new CheckBox(this, 120, new Point(292, 142), new Dimension(200, 20), "Household");
		oDCHouseholdCBX.HyperLabel = new HyperLabel(new __Symbol("HouseholdCBX"), "Household");
		// The ExcelCheck field carries the symbol ExcelCBX rather than its own name.
		ExcelCheck = new CheckBox(this, 121, new Point(292, 168), new Dimension(200, 20), "Excel");
		ExcelCheck.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCAggregateGB = new GroupBox(this, 122, new Point(292, 194), new Dimension(240, 20), "Aggregate");
		IndLabel = new FixedText(this, 123, new Point(292, 220), new Dimension(200, 20), "Ind");
		PacLabel = new FixedText(this, 124, new Point(292, 246), new Dimension(200, 20), "PAC");
		oDCReimbGB = new GroupBox(this, 125, new Point(292, 272), new Dimension(240, 20), "Reimb");
		oDCFxChecked = new XFixedText(this, 126, new Point(292, 298), new Dimension(200, 20), "Checked");
		oDCCheckedFx = new XFixedText(this, 127, new Point(292, 324), new Dimension(200, 20), "Checked");
		oDCFxCounted = new XFixedText(this, 128, new Point(292, 350), new Dimension(200, 20), "Counted");
		oDCCountedFx = new XFixedText(this, 129, new Point(292, 376), new Dimension(200, 20), "Counted");
		// HelpLabel starts with empty text and is 240 wide, 40 more than the other texts in this
		// column.
		HelpLabel = new XFixedText(this, 130, new Point(292, 402), new Dimension(240, 20), "");
		// Display and Close continue the button column at x 582, below Select, at y 44 and 76.
		oCCPBDisplay = new XPushButton(this, 131, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 132, new Point(582, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Maximum Limit Report";
		__PlainLayout();
		// Here PostInit receives the whole args array instead of args[0], args[2] and a trailing
		// NIL.
		PostInit(args);
	}
}
