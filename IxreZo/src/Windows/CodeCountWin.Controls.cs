// Constructor of CodeCountWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CodeCountWin
{
	/// <summary>
	/// Builds the code-count window. Every control ID comes from ReportFunctions2.CodeCountWindow
	/// constants rather than literals. The controls go down one column and a button column at
	/// x=302.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CodeCountWin(params __Usual[] args) : base(args)
	{
		oDCDate1SLE = new XDateSLE(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// This window uses the X-prefixed group box, XGroupBox, where others use GroupBox.
		oDCRptDateGB = new XGroupBox(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_RPTDATEGB, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// The item code entry is an XListSLE. The description control sits 28 pixels below it, and
		// the Code group box follows.
		oDCItemCSLE = new XListSLE(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_ITEMCSLE, new Point(12, 94), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_ITEMDSLE, new Point(12, 122), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item");
		oDCCodeGB = new XGroupBox(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_CODEGB, new Point(12, 150), new Dimension(240, 20), "Code");
		oDCCodeGB.HyperLabel = new HyperLabel(new __Symbol("CodeGB"), "Code");
		// The checkbox, most labels and all buttons use the 10-suffixed classes XCheckBox10,
		// XFixedText10 and XPushButton10.
		oDCOutputCBX = new XCheckBox10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_OUTPUTCBX, new Point(12, 176), new Dimension(200, 20), "Output");
		oDCOutputCBX.HyperLabel = new HyperLabel(new __Symbol("OutputCBX"), "Output");
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_FILENAMESLE, new Point(12, 202), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCFromFx = new XFixedText10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_FROMFX, new Point(12, 230), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDCToFx = new XFixedText10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_TOFX, new Point(12, 256), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		// The help text is an XHelpText rather than a fixed-text label.
		oDCFxHelp = new XHelpText(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_FXHELP, new Point(12, 282), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The bar is 16 high, so FxRecords starts at 308+16+6=330.
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_PRINTBAR, new Point(12, 308), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// Four labels carry only two captions. FxRecords and FxTotal come first; TotalFx and
		// RecordsFx follow in the reverse caption order.
		oDCFxRecords = new XFixedText10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_FXRECORDS, new Point(12, 330), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxTotal = new XFixedText10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_FXTOTAL, new Point(12, 356), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCTotalFx = new XFixedText10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_TOTALFX, new Point(12, 382), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCRecordsFx = new XFixedText10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_RECORDSFX, new Point(12, 408), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		// Select, Display and Close step 32 pixels from y=12.
		oCCPBSelect = new XPushButton10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_PBSELECT, new Point(302, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_PBDISPLAY, new Point(302, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton10(this, ReportFunctions2.CodeCountWindow.CODECOUNTWIN_PBCANCELABORT, new Point(302, 76), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		Caption = "Code Count Report";
		__PlainLayout();
		// PostInit receives args[0] and args[2], or NIL for any that are missing.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
