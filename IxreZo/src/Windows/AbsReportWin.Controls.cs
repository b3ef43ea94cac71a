// Constructor of AbsReportWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AbsReportWin
{
	/// <summary>
	/// All arguments go to the base constructor unchanged. PostInit at the end gets only oWindow
	/// and iCtlID.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AbsReportWin(params __Usual[] args) : base(args)
	{
		// Controls are numbered from 100 in creation order. Each HyperLabel symbol is the
		// control's name without any oDC prefix, and its text is the caption shown. The first
		// column sits at x 12 and steps 28 down per row.
		oDCDate1SLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCRptDateGB = new XGroupBox(this, 102, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// The item code entry and its description control sit one row apart.
		oDCItemCSLE = new XListSLE(this, 103, new Point(12, 94), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 104, new Point(12, 122), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item");
		oDCCodeGB = new XGroupBox(this, 105, new Point(12, 150), new Dimension(240, 20), "Code");
		oDCCodeGB.HyperLabel = new HyperLabel(new __Symbol("CodeGB"), "Code");
		// Three identical sets follow, numbered 1 to 3 on ids 106 to 120. Each set holds a county,
		// its description, a municipality, a ward and a precinct.
		oDCPctCounty1SLE = new XCntyPctSLE(this, 106, new Point(12, 176), new Dimension(200, 22));
		oDCPctCounty1SLE.HyperLabel = new HyperLabel(new __Symbol("PctCounty1SLE"), "Pct County 1");
		oDCPctCntyDesc1SLE = new XDescControl(this, 107, new Point(12, 204), new Dimension(200, 22));
		oDCPctCntyDesc1SLE.HyperLabel = new HyperLabel(new __Symbol("PctCntyDesc1SLE"), "Pct Cnty Desc 1");
		MunyTwp1Edit = new XMunySLE(this, 108, new Point(12, 232), new Dimension(200, 22));
		MunyTwp1Edit.HyperLabel = new HyperLabel(new __Symbol("MunyTwp1Edit"), "Muny Twp 1 Edit");
		oDCWard1SLE = new XWardSLE(this, 109, new Point(12, 260), new Dimension(200, 22));
		oDCWard1SLE.HyperLabel = new HyperLabel(new __Symbol("Ward1SLE"), "Ward 1");
		oDCPrecinct1SLE = new XPrecinctSLE(this, 110, new Point(12, 288), new Dimension(200, 22));
		oDCPrecinct1SLE.HyperLabel = new HyperLabel(new __Symbol("Precinct1SLE"), "Precinct 1");
		oDCPctCounty2SLE = new XCntyPctSLE(this, 111, new Point(12, 316), new Dimension(200, 22));
		oDCPctCounty2SLE.HyperLabel = new HyperLabel(new __Symbol("PctCounty2SLE"), "Pct County 2");
		oDCPctCntyDesc2SLE = new XDescControl(this, 112, new Point(12, 344), new Dimension(200, 22));
		oDCPctCntyDesc2SLE.HyperLabel = new HyperLabel(new __Symbol("PctCntyDesc2SLE"), "Pct Cnty Desc 2");
		MunyTwp2Edit = new XMunySLE(this, 113, new Point(12, 372), new Dimension(200, 22));
		MunyTwp2Edit.HyperLabel = new HyperLabel(new __Symbol("MunyTwp2Edit"), "Muny Twp 2 Edit");
		oDCWard2SLE = new XWardSLE(this, 114, new Point(12, 400), new Dimension(200, 22));
		oDCWard2SLE.HyperLabel = new HyperLabel(new __Symbol("Ward2SLE"), "Ward 2");
		oDCPrecinct2SLE = new XPrecinctSLE(this, 115, new Point(12, 428), new Dimension(200, 22));
		oDCPrecinct2SLE.HyperLabel = new HyperLabel(new __Symbol("Precinct2SLE"), "Precinct 2");
		oDCPctCounty3SLE = new XCntyPctSLE(this, 116, new Point(12, 456), new Dimension(200, 22));
		oDCPctCounty3SLE.HyperLabel = new HyperLabel(new __Symbol("PctCounty3SLE"), "Pct County 3");
		oDCPctCntyDesc3SLE = new XDescControl(this, 117, new Point(12, 484), new Dimension(200, 22));
		oDCPctCntyDesc3SLE.HyperLabel = new HyperLabel(new __Symbol("PctCntyDesc3SLE"), "Pct Cnty Desc 3");
		MunyTwp3Edit = new XMunySLE(this, 118, new Point(12, 512), new Dimension(200, 22));
		MunyTwp3Edit.HyperLabel = new HyperLabel(new __Symbol("MunyTwp3Edit"), "Muny Twp 3 Edit");
		// The left column ends at y 512, so the third set continues in a second column at x 292,
		// starting again from y 12.
		oDCWard3SLE = new XWardSLE(this, 119, new Point(292, 12), new Dimension(200, 22));
		oDCWard3SLE.HyperLabel = new HyperLabel(new __Symbol("Ward3SLE"), "Ward 3");
		oDCPrecinct3SLE = new XPrecinctSLE(this, 120, new Point(292, 40), new Dimension(200, 22));
		oDCPrecinct3SLE.HyperLabel = new HyperLabel(new __Symbol("Precinct3SLE"), "Precinct 3");
		oDCCountyMuntwpGB = new XGroupBox(this, 121, new Point(292, 68), new Dimension(240, 20), "County Muntwp");
		oDCCountyMuntwpGB.HyperLabel = new HyperLabel(new __Symbol("CountyMuntwpGB"), "County Muntwp");
		oDCContactRptCBX = new XCheckBox10(this, 122, new Point(292, 94), new Dimension(200, 20), "Contact Rpt");
		oDCContactRptCBX.HyperLabel = new HyperLabel(new __Symbol("ContactRptCBX"), "Contact Rpt");
		// The file name entry sits directly below the Output check box.
		oDCOutputCBX = new XCheckBox10(this, 123, new Point(292, 120), new Dimension(200, 20), "Output");
		oDCOutputCBX.HyperLabel = new HyperLabel(new __Symbol("OutputCBX"), "Output");
		oDCFileNameSLE = new XTextSLE(this, 124, new Point(292, 146), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// Numbering resumes at 128 for the text fields, so ids 125 to 127 are not given to any
		// control here.
		oDCFromFx = new XFixedText10(this, 128, new Point(292, 174), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		ToText = new XFixedText10(this, 129, new Point(292, 200), new Dimension(200, 20), "To Text");
		ToText.HyperLabel = new HyperLabel(new __Symbol("ToText"), "To Text");
		HelpText = new XHelpText(this, 130, new Point(292, 226), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		oDCPrintBar = new XProgressBar(this, 131, new Point(292, 252), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// Two separate pairs carry the Records and Total captions: oDCFxRecords with oDCFxTotal
		// here, and oDCTotalFx with oDCRecordsFx below. Each is its own control with its own id.
		oDCFxRecords = new XFixedText10(this, 132, new Point(292, 274), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxTotal = new XFixedText10(this, 133, new Point(292, 300), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCTotalFx = new XFixedText10(this, 134, new Point(292, 326), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCRecordsFx = new XFixedText10(this, 135, new Point(292, 352), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		MuniTwpText = new XFixedText10(this, 136, new Point(292, 378), new Dimension(200, 20), "Muni Twp Text");
		MuniTwpText.HyperLabel = new HyperLabel(new __Symbol("MuniTwpText"), "Muni Twp Text");
		oDCCountyCodeFx = new XFixedText10(this, 137, new Point(292, 404), new Dimension(200, 20), "County Code");
		oDCCountyCodeFx.HyperLabel = new HyperLabel(new __Symbol("CountyCodeFx"), "County Code");
		oDCWardFx = new XFixedText10(this, 138, new Point(292, 430), new Dimension(200, 20), "Ward");
		oDCWardFx.HyperLabel = new HyperLabel(new __Symbol("WardFx"), "Ward");
		oDCPrecinctFx = new XFixedText10(this, 139, new Point(292, 456), new Dimension(200, 20), "Precinct");
		oDCPrecinctFx.HyperLabel = new HyperLabel(new __Symbol("PrecinctFx"), "Precinct");
		oDCEveryoneCBX = new XCheckBox10(this, 140, new Point(292, 482), new Dimension(200, 20), "Everyone");
		oDCEveryoneCBX.HyperLabel = new HyperLabel(new __Symbol("EveryoneCBX"), "Everyone");
		// The buttons form a third column at x 582, spaced 32 apart, and are wider and taller than
		// the text rows.
		oCCPBSelect = new XPushButton10(this, 141, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton10(this, 142, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		// The cancel/abort button is captioned Close.
		oCCPBCancelAbort = new XPushButton10(this, 143, new Point(582, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Absentee Report";
		__PlainLayout();
		// Any argument the caller left out is passed as NIL. The length checks keep a short
		// argument list from indexing past its end: args[0] is oWindow and args[2] is iCtlID.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
