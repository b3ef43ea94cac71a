// Constructor of MaxLimitWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MaxLimitWin
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MaxLimitWin(params __Usual[] args) : base(args)
	{
		oDCRptDateGB = new GroupBox(this, 100, new Point(12, 12), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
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
		PacCheck = new CheckBox(this, 106, new Point(12, 174), new Dimension(200, 20), "Pac Check");
		PacCheck.HyperLabel = new HyperLabel(new __Symbol("PacCheck"), "Pac Check");
		oDCPACMaxSLE = new XNumberSLE(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCPACMaxSLE.HyperLabel = new HyperLabel(new __Symbol("PACMaxSLE"), "PACMax");
		oDCLimitGB = new GroupBox(this, 108, new Point(12, 228), new Dimension(240, 20), "Limit");
		oDCLimitGB.HyperLabel = new HyperLabel(new __Symbol("LimitGB"), "Limit");
		oDCIndAggrSLE = new XNumberSLE(this, 109, new Point(12, 254), new Dimension(200, 22));
		oDCIndAggrSLE.HyperLabel = new HyperLabel(new __Symbol("IndAggrSLE"), "Ind Aggr");
		oDCPACAggrSLE = new XNumberSLE(this, 110, new Point(12, 282), new Dimension(200, 22));
		oDCPACAggrSLE.HyperLabel = new HyperLabel(new __Symbol("PACAggrSLE"), "PACAggr");
		oDCbReimbExp = new solreTor.bBrowser.bBrowser(this, 111, new Point(12, 310), new Dimension(460, 220));
		oDCbReimbExp.HyperLabel = new HyperLabel(new __Symbol("bReimbExp"), "b Reimb Exp");
		oDCFileNameSLE = new XTextSLE(this, 112, new Point(12, 536), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCPrintBar = new XProgressBar(this, 114, new Point(292, 12), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		OrLabel = new FixedText(this, 115, new Point(292, 34), new Dimension(200, 20), "Or Label");
		OrLabel.HyperLabel = new HyperLabel(new __Symbol("OrLabel"), "Or Label");
		oCCPBSelect = new PushButton(this, 116, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		Caption = "Maximum Limit Report";
		__PlainLayout();
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
