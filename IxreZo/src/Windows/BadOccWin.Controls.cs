// Constructor of BadOccWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class BadOccWin
{
	/// <summary>
	/// Passes the whole argument list to the base constructor. C# runs that first, so the window
	/// already exists as the owner of every control created below. The attribute names the three
	/// positions oWindow, oResourceID and iCtlID.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public BadOccWin(params __Usual[] args) : base(args)
	{
		// Controls stack in one column at x=12 with a 6-pixel gap. A 22-high edit box at y=12 puts
		// the next control at 12+22+6=40. A 20-high text at 68 puts the next at 94. Inserting a
		// control shifts every later y by its height plus 6.
		oDCADate1SLE = new XDateSLE(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_ADATE1SLE, new Point(12, 12), new Dimension(200, 22));
		oDCADate1SLE.HyperLabel = new HyperLabel(new __Symbol("ADate1SLE"), "ADate 1");
		oDCADate2SLE = new XDateSLE(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_ADATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCADate2SLE.HyperLabel = new HyperLabel(new __Symbol("ADate2SLE"), "ADate 2");
		oDCADateFx = new XFixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_ADATEFX, new Point(12, 68), new Dimension(200, 20), "ADate");
		oDCADateFx.HyperLabel = new HyperLabel(new __Symbol("ADateFx"), "ADate");
		// This label takes the literal ID 122 rather than a BadOccurrenceWindow constant. Its
		// symbol is the full field name, with no oDC prefix to drop. ToLabel and HelpLabel follow
		// suit with 123 and 124.
		AggregateToLabel = new XFixedText(this, 122, new Point(12, 94), new Dimension(200, 20), "Aggregate To Label");
		AggregateToLabel.HyperLabel = new HyperLabel(new __Symbol("AggregateToLabel"), "Aggregate To Label");
		// Group boxes and the progress bar are 240 wide. The button column at x=302 sits 50 pixels
		// past their right edge (12+240+50).
		oDCAggregateGB = new VO.GroupBox(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_AGGREGATEGB, new Point(12, 120), new Dimension(240, 20), "Aggregate");
		oDCAggregateGB.HyperLabel = new HyperLabel(new __Symbol("AggregateGB"), "Aggregate");
		oDCAmountSLE = new XNumberSLE(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_AMOUNTSLE, new Point(12, 146), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCThresholdFx = new XFixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_THRESHOLDFX, new Point(12, 174), new Dimension(200, 20), "Threshold");
		oDCThresholdFx.HyperLabel = new HyperLabel(new __Symbol("ThresholdFx"), "Threshold");
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_DATE1SLE, new Point(12, 200), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_DATE2SLE, new Point(12, 228), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// This is a VO.FixedText, while the other labels here are XFixedText, so the oDCDateFx
		// field's type must accept that class.
		oDCDateFx = new VO.FixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_DATEFX, new Point(12, 256), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		ToLabel = new XFixedText(this, 123, new Point(12, 282), new Dimension(200, 20), "To Label");
		ToLabel.HyperLabel = new HyperLabel(new __Symbol("ToLabel"), "To Label");
		oDCElectionsSLE = new XTextSLE(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_ELECTIONSSLE, new Point(12, 308), new Dimension(200, 22));
		oDCElectionsSLE.HyperLabel = new HyperLabel(new __Symbol("ElectionsSLE"), "Elections");
		oDCPeriodFx = new XFixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_PERIODFX, new Point(12, 336), new Dimension(200, 20), "Period");
		oDCPeriodFx.HyperLabel = new HyperLabel(new __Symbol("PeriodFx"), "Period");
		HelpLabel = new XFixedText(this, 124, new Point(12, 362), new Dimension(200, 20), "Help Label");
		HelpLabel.HyperLabel = new HyperLabel(new __Symbol("HelpLabel"), "Help Label");
		// The bar is 16 high, so the checkbox below starts at 388+16+6=410.
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_PRINTBAR, new Point(12, 388), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCMergeCBX = new XCheckBox(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_MERGECBX, new Point(12, 410), new Dimension(200, 20), "Merge");
		oDCMergeCBX.HyperLabel = new HyperLabel(new __Symbol("MergeCBX"), "Merge");
		// FxChecked and CheckedFx both show the caption Checked. They differ only by ID, symbol
		// and field.
		oDCFxChecked = new XFixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_FXCHECKED, new Point(12, 436), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCFxCounted = new XFixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_FXCOUNTED, new Point(12, 462), new Dimension(200, 20), "Counted");
		oDCFxCounted.HyperLabel = new HyperLabel(new __Symbol("FxCounted"), "Counted");
		oDCFoundFx = new XFixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_FOUNDFX, new Point(12, 488), new Dimension(200, 20), "Found");
		oDCFoundFx.HyperLabel = new HyperLabel(new __Symbol("FoundFx"), "Found");
		oDCCheckedFx = new XFixedText(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_CHECKEDFX, new Point(12, 514), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		// The buttons restart at y=12 in their own column, 26 high and 32 apart.
		oCCPBDisplay = new XPushButton(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_PBDISPLAY, new Point(302, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.BadOccurrenceWindow.BADOCCWIN_PBCANCELABORT, new Point(302, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Bad Occupation Report";
		__PlainLayout();
		// PostInit gets the first and third arguments, each guarded by length. With one argument
		// the call becomes (args[0], NIL, NIL). With two, the second is still NIL, because args[2]
		// needs three. args[1] is never forwarded.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
