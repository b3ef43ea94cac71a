// Constructor of SnapshotWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SnapshotWin
{
	/// <summary>
	/// The attribute gives the positional names oWindow, oResourceID and iCtlID for args, which
	/// reaches the base constructor unchanged.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SnapshotWin(params __Usual[] args) : base(args)
	{
		oDCDate1SLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCRptDateGB = new VO.GroupBox(this, 102, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// The balance field is a numeric XNumberSLE. IDs skip 104 here, so the summary check box
		// below is 105.
		oDCBegBalSLE = new XNumberSLE(this, 103, new Point(12, 94), new Dimension(200, 22));
		oDCBegBalSLE.HyperLabel = new HyperLabel(new __Symbol("BegBalSLE"), "Beg Bal");
		oDCSummaryCBX = new XCheckBox(this, 105, new Point(12, 122), new Dimension(200, 20), "Summary");
		oDCSummaryCBX.HyperLabel = new HyperLabel(new __Symbol("SummaryCBX"), "Summary");
		// oDCOutputCBX is a plain VO.CheckBox, unlike oDCSummaryCBX above it, and the file-name
		// field follows it.
		oDCOutputCBX = new VO.CheckBox(this, 106, new Point(12, 148), new Dimension(200, 20), "Output");
		oDCOutputCBX.HyperLabel = new HyperLabel(new __Symbol("OutputCBX"), "Output");
		oDCFileNameSLE = new XTextSLE(this, 107, new Point(12, 174), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// ID 108 is not used here, and labels resume at 109 with the same 26-pixel step.
		oDCToFx = new XFixedText(this, 109, new Point(12, 202), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		// The Records and Total labels each appear twice, as oDCRecordsFx and oDCFxRecords and as
		// oDCTotalFx and oDCFxTotal. The fields differ only in where Fx sits in the name.
		oDCRecordsFx = new XFixedText(this, 110, new Point(12, 228), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		oDCTotalFx = new XFixedText(this, 111, new Point(12, 254), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCFxRecords = new XFixedText(this, 112, new Point(12, 280), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxTotal = new XFixedText(this, 113, new Point(12, 306), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCFxHelp = new XFixedText(this, 114, new Point(12, 332), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrintBar = new XProgressBar(this, 115, new Point(12, 358), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// After the progress bar comes a second group box at 358 + 16 + 6 = 380. IDs 116 and 117
		// are not used.
		oDCBegBalGB = new VO.GroupBox(this, 118, new Point(12, 380), new Dimension(240, 20), "Beg Bal");
		oDCBegBalGB.HyperLabel = new HyperLabel(new __Symbol("BegBalGB"), "Beg Bal");
		// Buttons here stand at x=302, not 582, 32 pixels apart. Recalc and Select are plain
		// VO.PushButton, while Display and Close are XPushButton.
		oCCPBRecalc = new VO.PushButton(this, 119, new Point(302, 12), new Dimension(110, 26), "Recalc");
		oCCPBRecalc.HyperLabel = new HyperLabel(new __Symbol("PBRecalc"), "Recalc");
		oCCPBSelect = new VO.PushButton(this, 120, new Point(302, 44), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, 121, new Point(302, 76), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 122, new Point(302, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Accounts Snapshot Report";
		__PlainLayout();
		// PostInit takes args[0] and args[2], each NIL if absent, after every control is set.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
