// Constructor of BudgetRepWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class BudgetRepWin
{
	/// <summary>
	/// Builds the report window's controls in one column, after the base constructor has taken the
	/// full argument list.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public BudgetRepWin(params __Usual[] args) : base(args)
	{
		oDCDate1SLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// periodEdit, periodDescEdit, toLabel, helpLabel and orLabel have no oDC prefix. Their
		// symbols repeat the field names unchanged.
		periodEdit = new XPGYRSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		periodEdit.HyperLabel = new HyperLabel(new __Symbol("periodEdit"), "period Edit");
		// The description control sits 28 pixels below the period entry. Placement is the only
		// link between the two in this constructor.
		periodDescEdit = new XDescControl(this, 103, new Point(12, 96), new Dimension(200, 22));
		periodDescEdit.HyperLabel = new HyperLabel(new __Symbol("periodDescEdit"), "period Desc Edit");
		oDCYearSLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCYearSLE.HyperLabel = new HyperLabel(new __Symbol("YearSLE"), "Year");
		// The checkbox, most labels and the group box use the plain CheckBox, FixedText and
		// GroupBox classes instead of the X-prefixed ones.
		oDCZeroItemCBX = new CheckBox(this, 105, new Point(12, 152), new Dimension(200, 20), "Zero Item");
		oDCZeroItemCBX.HyperLabel = new HyperLabel(new __Symbol("ZeroItemCBX"), "Zero Item");
		oDCPeriodFx = new FixedText(this, 106, new Point(12, 178), new Dimension(200, 20), "Period");
		oDCPeriodFx.HyperLabel = new HyperLabel(new __Symbol("PeriodFx"), "Period");
		oDCFromFx = new FixedText(this, 107, new Point(12, 204), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		toLabel = new XFixedText(this, 108, new Point(12, 230), new Dimension(200, 20), "to Label");
		toLabel.HyperLabel = new HyperLabel(new __Symbol("toLabel"), "to Label");
		oDCYearFx = new FixedText(this, 109, new Point(12, 256), new Dimension(200, 20), "Year");
		oDCYearFx.HyperLabel = new HyperLabel(new __Symbol("YearFx"), "Year");
		oDCRptDateGB = new GroupBox(this, 110, new Point(12, 282), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		// RecordsFx/TotalFx and FxRecords/FxTotal form two pairs with the same captions, told
		// apart only by field and symbol.
		oDCRecordsFx = new XFixedText(this, 111, new Point(12, 308), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		oDCTotalFx = new XFixedText(this, 112, new Point(12, 334), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCFxRecords = new XFixedText(this, 113, new Point(12, 360), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxTotal = new XFixedText(this, 114, new Point(12, 386), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		helpLabel = new XFixedText(this, 115, new Point(12, 412), new Dimension(200, 20), "help Label");
		helpLabel.HyperLabel = new HyperLabel(new __Symbol("helpLabel"), "help Label");
		// Control IDs run from 100 to 116 down the column, then jump to 120 for orLabel and
		// 121–123 for the buttons.
		oDCPrintBar = new XProgressBar(this, 116, new Point(12, 438), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// The bar is 16 high, so this label starts at 438+16+6=460.
		orLabel = new FixedText(this, 120, new Point(12, 460), new Dimension(200, 20), "or Label");
		orLabel.HyperLabel = new HyperLabel(new __Symbol("orLabel"), "or Label");
		oCCPBDisplay = new XPushButton(this, 121, new Point(302, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, 122, new Point(302, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// Browse is the third button, one 32-pixel step below Close.
		oCCPBBrowse = new XPushButton(this, 123, new Point(302, 76), new Dimension(110, 26), "Browse");
		oCCPBBrowse.HyperLabel = new HyperLabel(new __Symbol("PBBrowse"), "Browse");
		Caption = "Budget Report";
		__PlainLayout();
		// args[1] is dropped; PostInit receives args[0] and args[2], or NIL where the list is too
		// short.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
