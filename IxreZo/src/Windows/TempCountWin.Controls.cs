// Constructor of TempCountWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TempCountWin
{
	/// <summary>
	/// The names here are oWindow, oResourceID and iCtlID. PostInit at the end reads only positions
	/// 0 and 2, so the value in the oResourceID position is not forwarded.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TempCountWin(params __Usual[] args) : base(args)
	{
		// Control IDs come from the ReportFunctions2.TempCountWindow constants. The left column
		// stacks at x 12 from y 12 down to 142.
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_FILENAMESLE, new Point(12, 12), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// This check box, and the FixedText and PushButton further down, use the VO classes by
		// full name, while the other controls use X classes. Changing the constructor changes that
		// control's class.
		oDCExcelCBX = new VO.CheckBox(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_EXCELCBX, new Point(12, 40), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCExcelSLE = new XTextSLE(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_EXCELSLE, new Point(12, 66), new Dimension(200, 22));
		oDCExcelSLE.HyperLabel = new HyperLabel(new __Symbol("ExcelSLE"), "Excel");
		oDCFxHelp = new XFixedText(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_FXHELP, new Point(12, 94), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The progress bar is 240 wide and so ends at x 252, clear of the button column at 302.
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_PRINTBAR, new Point(12, 120), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFileNameFx = new VO.FixedText(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_FILENAMEFX, new Point(12, 142), new Dimension(200, 20), "File Name");
		oDCFileNameFx.HyperLabel = new HyperLabel(new __Symbol("FileNameFx"), "File Name");
		// The buttons form a right column at x 302, each 110 by 26, at a 32-pixel pitch: 12, 44,
		// 76, 108.
		oCCPBSelect = new XPushButton(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_PBSELECT, new Point(302, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBSelectCSV = new VO.PushButton(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_PBSELECTCSV, new Point(302, 44), new Dimension(110, 26), "Select CSV");
		oCCPBSelectCSV.HyperLabel = new HyperLabel(new __Symbol("PBSelectCSV"), "Select CSV");
		oCCPBDisplay = new XPushButton(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_PBDISPLAY, new Point(302, 76), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.TempCountWindow.TEMPCOUNTWIN_PBCANCELABORT, new Point(302, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// The caption is assigned before __PlainLayout and PostInit run.
		Caption = "Temp Count";
		__PlainLayout();
		// A missing position becomes NIL, and PostInit's third argument is always NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
