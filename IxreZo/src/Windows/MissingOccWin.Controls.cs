// Constructor of MissingOccWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MissingOccWin
{
	/// <summary>
	/// The attribute gives the positional names of args, oWindow, oResourceID and iCtlID, and the
	/// array goes unchanged to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MissingOccWin(params __Usual[] args) : base(args)
	{
		// Rows run down x=12. The 22-high edit fields advance 28 pixels, while labels, check boxes
		// and group boxes, all 20 high, advance 26.
		oDCADate1SLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCADate1SLE.HyperLabel = new HyperLabel(new __Symbol("ADate1SLE"), "ADate 1");
		oDCADate2SLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCADate2SLE.HyperLabel = new HyperLabel(new __Symbol("ADate2SLE"), "ADate 2");
		oDCADateFx = new XFixedText(this, 102, new Point(12, 68), new Dimension(200, 20), "ADate");
		oDCADateFx.HyperLabel = new HyperLabel(new __Symbol("ADateFx"), "ADate");
		oDCToFx = new XFixedText(this, 103, new Point(12, 94), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		// This group box, and the Date label at ID 112, are plain VO types, unlike the X-prefixed
		// classes around them.
		oDCAggregateGB = new VO.GroupBox(this, 104, new Point(12, 120), new Dimension(240, 20), "Aggregate");
		oDCAggregateGB.HyperLabel = new HyperLabel(new __Symbol("AggregateGB"), "Aggregate");
		oDCAmountSLE = new XNumberSLE(this, 105, new Point(12, 146), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCThresholdFx = new XFixedText(this, 106, new Point(12, 174), new Dimension(200, 20), "Threshold");
		oDCThresholdFx.HyperLabel = new HyperLabel(new __Symbol("ThresholdFx"), "Threshold");
		oDCElectionsSLE = new XTextSLE(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCElectionsSLE.HyperLabel = new HyperLabel(new __Symbol("ElectionsSLE"), "Elections");
		oDCPeriodFx = new XFixedText(this, 108, new Point(12, 228), new Dimension(200, 20), "Period");
		oDCPeriodFx.HyperLabel = new HyperLabel(new __Symbol("PeriodFx"), "Period");
		// A second pair of date fields, oDCDate1SLE and oDCDate2SLE, sits below oDCADate1SLE and
		// oDCADate2SLE. The two pairs are separate fields with their own IDs, 109-110 and 100-101.
		oDCDate1SLE = new XDateSLE(this, 109, new Point(12, 254), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 110, new Point(12, 282), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// oDCToFx1 is a separate label from oDCToFx, ID 111 against 103, and its text reads "To Fx
		// 1", not "To".
		oDCToFx1 = new XFixedText(this, 111, new Point(12, 310), new Dimension(200, 20), "To Fx 1");
		oDCToFx1.HyperLabel = new HyperLabel(new __Symbol("ToFx1"), "To Fx 1");
		oDCDateFx = new VO.FixedText(this, 112, new Point(12, 336), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		oDCOccupationCBX = new XCheckBox(this, 113, new Point(12, 362), new Dimension(200, 20), "Occupation");
		oDCOccupationCBX.HyperLabel = new HyperLabel(new __Symbol("OccupationCBX"), "Occupation");
		// The occupation field and its XDescControl companion both get a HyperLabel captioned
		// Occu, but their symbols differ: OccuSLE and OccuDSLE.
		oDCOccuSLE = new XOccuSLE(this, 114, new Point(12, 388), new Dimension(200, 22));
		oDCOccuSLE.HyperLabel = new HyperLabel(new __Symbol("OccuSLE"), "Occu");
		oDCOccuDSLE = new XDescControl(this, 115, new Point(12, 416), new Dimension(200, 22));
		oDCOccuDSLE.HyperLabel = new HyperLabel(new __Symbol("OccuDSLE"), "Occu");
		oDCEmployerCBX = new XCheckBox(this, 116, new Point(12, 444), new Dimension(200, 20), "Employer");
		oDCEmployerCBX.HyperLabel = new HyperLabel(new __Symbol("EmployerCBX"), "Employer");
		// The employer field is a plain-text XTextSLE, unlike the XOccuSLE used for occupation
		// above it.
		oDCEmployerSLE = new XTextSLE(this, 117, new Point(12, 470), new Dimension(200, 22));
		oDCEmployerSLE.HyperLabel = new HyperLabel(new __Symbol("EmployerSLE"), "Employer");
		oDCFxHelp = new XFixedText(this, 118, new Point(12, 498), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// IDs 120 and 121 are not used here. The merge check box, ID 122, opens the second column
		// at x=292, because the first column ended with this progress bar at y=524.
		oDCPrintBar = new XProgressBar(this, 119, new Point(12, 524), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCMergeCBX = new XCheckBox(this, 122, new Point(292, 12), new Dimension(200, 20), "Merge");
		oDCMergeCBX.HyperLabel = new HyperLabel(new __Symbol("MergeCBX"), "Merge");
		// Display and Close sit at x=582, each 110x26 and 32 pixels apart.
		oCCPBDisplay = new XPushButton(this, 123, new Point(582, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 124, new Point(582, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Missing Occupation Report";
		__PlainLayout();
		// PostInit is handed args[0] and args[2], each NIL if missing, after every field above is
		// set.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
