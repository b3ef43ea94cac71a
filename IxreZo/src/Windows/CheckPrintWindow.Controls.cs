// Constructor of CheckPrintWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CheckPrintWindow
{
	/// <summary>
	/// Builds the check-printing window: a single column of inputs and labels, then a button column
	/// at x=302. The base constructor runs first with the full argument list.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CheckPrintWindow(params __Usual[] args) : base(args)
	{
		// The Period group box opens the column, and the two date boxes follow at 38 and 66.
		oDCPeriodGB = new GroupBox(this, 100, new Point(12, 12), new Dimension(240, 20), "Period");
		oDCPeriodGB.HyperLabel = new HyperLabel(new __Symbol("PeriodGB"), "Period");
		oDCDate1SLE = new XDateSLE(this, 101, new Point(12, 38), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 102, new Point(12, 66), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// From and To are XNumberSLE boxes, unlike the date boxes above them.
		oDCFromSLE = new XNumberSLE(this, 103, new Point(12, 94), new Dimension(200, 22));
		oDCFromSLE.HyperLabel = new HyperLabel(new __Symbol("FromSLE"), "From");
		oDCToSLE = new XNumberSLE(this, 104, new Point(12, 122), new Dimension(200, 22));
		oDCToSLE.HyperLabel = new HyperLabel(new __Symbol("ToSLE"), "To");
		// The IDs skip 105: the account entry is 106 and its description control 107, placed 28
		// pixels below it.
		oDCACodeSLE = new XGLCheckSLE(this, 106, new Point(12, 150), new Dimension(200, 22));
		oDCACodeSLE.HyperLabel = new HyperLabel(new __Symbol("ACodeSLE"), "ACode");
		oDCACodeDSLE = new XDescControl(this, 107, new Point(12, 178), new Dimension(200, 22));
		oDCACodeDSLE.HyperLabel = new HyperLabel(new __Symbol("ACodeDSLE"), "ACode");
		oDCIssueCBX = new CheckBox(this, 108, new Point(12, 206), new Dimension(200, 20), "Issue");
		oDCIssueCBX.HyperLabel = new HyperLabel(new __Symbol("IssueCBX"), "Issue");
		oDCAllChecksCBX = new CheckBox(this, 109, new Point(12, 232), new Dimension(200, 20), "All Checks");
		oDCAllChecksCBX.HyperLabel = new HyperLabel(new __Symbol("AllChecksCBX"), "All Checks");
		// The IDs jump from 109 to 114 here. Labels To and From come before Account and before the
		// numbered ToFx1/FromFx1 pair.
		oDCToFx = new FixedText(this, 114, new Point(12, 258), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCFromFx = new FixedText(this, 115, new Point(12, 284), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDCFxHelp = new XFixedText(this, 116, new Point(12, 310), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrintBar = new XProgressBar(this, 117, new Point(12, 336), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCAccountFx = new FixedText(this, 118, new Point(12, 358), new Dimension(200, 20), "Account");
		oDCAccountFx.HyperLabel = new HyperLabel(new __Symbol("AccountFx"), "Account");
		// ToFx1 and FromFx1 are separate fields from ToFx and FromFx. The trailing 1 is part of
		// both the field and the symbol.
		oDCToFx1 = new FixedText(this, 119, new Point(12, 384), new Dimension(200, 20), "To Fx 1");
		oDCToFx1.HyperLabel = new HyperLabel(new __Symbol("ToFx1"), "To Fx 1");
		oDCFromFx1 = new FixedText(this, 120, new Point(12, 410), new Dimension(200, 20), "From Fx 1");
		oDCFromFx1.HyperLabel = new HyperLabel(new __Symbol("FromFx1"), "From Fx 1");
		oDCCheckGB = new GroupBox(this, 121, new Point(12, 436), new Dimension(240, 20), "Check");
		oDCCheckGB.HyperLabel = new HyperLabel(new __Symbol("CheckGB"), "Check");
		// CheckFx and FxCheck share the caption Check. Code must pick the right field, not the
		// text.
		oDCCheckFx = new XFixedText(this, 122, new Point(12, 462), new Dimension(200, 20), "Check");
		oDCCheckFx.HyperLabel = new HyperLabel(new __Symbol("CheckFx"), "Check");
		oDCFxCheck = new XFixedText(this, 123, new Point(12, 488), new Dimension(200, 20), "Check");
		oDCFxCheck.HyperLabel = new HyperLabel(new __Symbol("FxCheck"), "Check");
		// Setup is a plain PushButton; the other four are XPushButton. The five buttons step 32
		// pixels, from y=12 to y=140.
		oCCPBSetup = new PushButton(this, 124, new Point(302, 12), new Dimension(110, 26), "Setup");
		oCCPBSetup.HyperLabel = new HyperLabel(new __Symbol("PBSetup"), "Setup");
		oCCPBSummary = new XPushButton(this, 125, new Point(302, 44), new Dimension(110, 26), "Summary");
		oCCPBSummary.HyperLabel = new HyperLabel(new __Symbol("PBSummary"), "Summary");
		oCCPBTest = new XPushButton(this, 126, new Point(302, 76), new Dimension(110, 26), "Test");
		oCCPBTest.HyperLabel = new HyperLabel(new __Symbol("PBTest"), "Test");
		oCCPBDisplay = new XPushButton(this, 127, new Point(302, 108), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancel = new XPushButton(this, 128, new Point(302, 140), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		Caption = "Check Printing";
		__PlainLayout();
		// Only args[0] and args[2] reach PostInit, each replaced by NIL when the list is shorter.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
