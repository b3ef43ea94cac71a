// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabExpense
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabExpense(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oDCAggr1CBX = new XCheckBoxBold(this, 100, new Point(10, 10), new Dimension(250, 20), "Aggr1");
		oDCAggr1CBX.HyperLabel = new HyperLabel(new __Symbol("Aggr1CBX"), "Aggr1");
		oDCAggr2CBX = new XCheckBoxBold(this, 101, new Point(10, 34), new Dimension(250, 20), "Aggr2");
		oDCAggr2CBX.HyperLabel = new HyperLabel(new __Symbol("Aggr2CBX"), "Aggr2");
		oDCDisbCodeSLE = new XExpenseSLE(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCDisbCodeSLE.HyperLabel = new HyperLabel(new __Symbol("DisbCodeSLE"), "Disb Code");
		oDCDisbDSLE = new XDescControl(this, 103, new Point(10, 82), new Dimension(250, 20));
		oDCDisbDSLE.HyperLabel = new HyperLabel(new __Symbol("DisbDSLE"), "Disb");
		oDCAccSLE = new XMainSLE(this, 104, new Point(10, 106), new Dimension(250, 20));
		oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		oDCLookupSLE = new XLookupCtrl(this, 105, new Point(10, 130), new Dimension(250, 20));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		oDCDateSLE = new XDateSLE(this, 106, new Point(10, 154), new Dimension(250, 20));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCExpenseGB = new GroupBox(this, 107, new Point(10, 178), new Dimension(250, 20), "Expense");
		oDCVendorGB = new GroupBox(this, 108, new Point(10, 202), new Dimension(250, 20), "Vendor");
		oDCAggregationFx = new XFixedTextBold(this, 109, new Point(10, 226), new Dimension(250, 20), "Aggregation:");
		oDCFxAggregate = new XFixedText(this, 110, new Point(10, 250), new Dimension(250, 20), "");
		__PlainLayout();
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
