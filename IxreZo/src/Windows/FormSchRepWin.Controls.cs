// Constructor of FormSchRepWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class FormSchRepWin
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID as the positional arguments. args is
	/// handed whole to the base constructor before any control exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public FormSchRepWin(params __Usual[] args) : base(args)
	{
		// The help text is the first control here, at the top of the left column. Every ID is a
		// literal counting up from 100.
		oDCFxHelp = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCDate1SLE = new XDateSLE(this, 101, new Point(12, 38), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 102, new Point(12, 66), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCRptDateGB = new VO.GroupBox(this, 103, new Point(12, 94), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// From and To are XFixedText10 captions placed below the date group box.
		oDCFromFx = new XFixedText10(this, 104, new Point(12, 120), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDCToFx = new XFixedText10(this, 105, new Point(12, 146), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCCatSLE = new XCategorySLE(this, 106, new Point(12, 172), new Dimension(200, 22));
		oDCCatSLE.HyperLabel = new HyperLabel(new __Symbol("CatSLE"), "Cat");
		oDCCatDSLE = new XDescControl(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCCatDSLE.HyperLabel = new HyperLabel(new __Symbol("CatDSLE"), "Cat");
		oDCCategoryGB = new VO.GroupBox(this, 108, new Point(12, 228), new Dimension(240, 20), "Category");
		oDCCategoryGB.HyperLabel = new HyperLabel(new __Symbol("CategoryGB"), "Category");
		// Both flags use XCheckBox10Bold, 20 high, so each advances y by 26.
		oDCItemizedCBX = new XCheckBox10Bold(this, 109, new Point(12, 254), new Dimension(200, 20), "Itemized");
		oDCItemizedCBX.HyperLabel = new HyperLabel(new __Symbol("ItemizedCBX"), "Itemized");
		oDCEarmarkCBX = new XCheckBox10Bold(this, 110, new Point(12, 280), new Dimension(200, 20), "Earmark");
		oDCEarmarkCBX.HyperLabel = new HyperLabel(new __Symbol("EarmarkCBX"), "Earmark");
		// The three radio buttons must be created before FillUsing below, which reads these
		// fields. Filling the group earlier would put NIL where the buttons belong.
		oCCDetailRB = new XRadioButton(this, 111, new Point(12, 306), new Dimension(200, 20), "Detail");
		oCCDetailRB.HyperLabel = new HyperLabel(new __Symbol("DetailRB"), "Detail");
		oCCSummaryRB = new XRadioButton(this, 112, new Point(12, 332), new Dimension(200, 20), "Summary");
		oCCSummaryRB.HyperLabel = new HyperLabel(new __Symbol("SummaryRB"), "Summary");
		oCCAuditRB = new XRadioButton(this, 113, new Point(12, 358), new Dimension(200, 20), "Audit");
		oCCAuditRB.HyperLabel = new HyperLabel(new __Symbol("AuditRB"), "Audit");
		// The radio button group is created after its buttons, at y 384, below the Audit button.
		oDCFormatRBG = new VO.RadioButtonGroup(this, 114, new Point(12, 384), new Dimension(240, 20), "Format");
		oDCFormatRBG.HyperLabel = new HyperLabel(new __Symbol("FormatRBG"), "Format");
		// BegBalSLE is a number entry with ID 115. Its group box takes ID 117, leaving 116 unused.
		oDCBegBalSLE = new XNumberSLE(this, 115, new Point(12, 410), new Dimension(200, 22));
		oDCBegBalSLE.HyperLabel = new HyperLabel(new __Symbol("BegBalSLE"), "Beg Bal");
		oDCBegBalGB = new VO.GroupBox(this, 117, new Point(12, 438), new Dimension(240, 20), "Beg Bal");
		oDCBegBalGB.HyperLabel = new HyperLabel(new __Symbol("BegBalGB"), "Beg Bal");
		// IDs jump from 117 to 120 for the progress bar.
		oDCPrintBar = new XProgressBar(this, 120, new Point(12, 464), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxRecords = new XFixedText10(this, 121, new Point(12, 486), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxTotal = new XFixedText10(this, 122, new Point(12, 512), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCTotalFx = new XFixedText10(this, 123, new Point(12, 538), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		// The left column reaches y 538 with TotalFx, so RecordsFx opens the second column at x
		// 292, y 12.
		oDCRecordsFx = new XFixedText10(this, 124, new Point(292, 12), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		// Recalc is a plain VO.PushButton, while Display and Close use XPushButton. All three sit
		// at x 582, with y stepping by 32.
		oCCPBRecalc = new VO.PushButton(this, 125, new Point(582, 12), new Dimension(110, 26), "Recalc");
		oCCPBRecalc.HyperLabel = new HyperLabel(new __Symbol("PBRecalc"), "Recalc");
		oCCPBDisplay = new XPushButton(this, 126, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 127, new Point(582, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// Each inner array pairs a radio button with a one-letter code: D, S or A. Selecting
		// Summary gives the group the value "S". The pairs follow the buttons' top-to-bottom
		// order.
		oDCFormatRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCDetailRB, "D" }),
			new __Array(new __Usual[] { oCCSummaryRB, "S" }),
			new __Array(new __Usual[] { oCCAuditRB, "A" })
		}));
		// The caption is set after all controls and the group fill are done.
		Caption = "Form Schedule Report";
		__PlainLayout();
		// PostInit receives oWindow from args[0] and iCtlID from args[2] when they were passed,
		// otherwise NIL, plus a trailing NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
