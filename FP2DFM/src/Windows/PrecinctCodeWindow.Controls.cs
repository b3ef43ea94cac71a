// Constructor of PrecinctCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class PrecinctCodeWindow
{
	/// <summary>
	/// The base constructor gets args as passed, with the positional names oWindow, oResourceID and
	/// iCtlID from the attribute, and it finishes before this window owns any control.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public PrecinctCodeWindow(params __Usual[] args) : base(args)
	{
		// IDs here are literals counting up from 100 in creation order, one per control, ending at
		// 126 for PBSave, so a new control needs an ID outside 100 to 126. Edits are 22 high and
		// placed 28 apart: 12, 40, 68 and on.
		oDCCountyPctSLE = new XCntyControl(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCCountyPctSLE.HyperLabel = new HyperLabel(new __Symbol("CountyPctSLE"), "County Pct");
		oDCCountyDSLE = new XCntyDControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCCountyDSLE.HyperLabel = new HyperLabel(new __Symbol("CountyDSLE"), "County D");
		oDCItemCSLE = new XPctCodeSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCCodeSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCMunTwpSLE = new XMunControl(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCMunTwpSLE.HyperLabel = new HyperLabel(new __Symbol("MunTwpSLE"), "Mun Twp");
		oDCWardSLE = new XWardControl(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCWardSLE.HyperLabel = new HyperLabel(new __Symbol("WardSLE"), "Ward");
		oDCPrecinctSLE = new XPctControl(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCPrecinctSLE.HyperLabel = new HyperLabel(new __Symbol("PrecinctSLE"), "Precinct");
		oDCLocationSLE = new XTextSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCLocationSLE.HyperLabel = new HyperLabel(new __Symbol("LocationSLE"), "Location");
		oDCAccSLE = new XMainSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		oDCLookupSLE = new XLookupCtrl(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		// The three check boxes are 20 high, so the step drops to 26: 292, 318, 344, then 370.
		oDCNixieIncludeCBX = new XCheckBox(this, 110, new Point(12, 292), new Dimension(200, 20), "Nixie Include");
		oDCNixieIncludeCBX.HyperLabel = new HyperLabel(new __Symbol("NixieIncludeCBX"), "Nixie Include");
		oDCThirdPartyCBX = new XCheckBox(this, 111, new Point(12, 318), new Dimension(200, 20), "Third Party");
		oDCThirdPartyCBX.HyperLabel = new HyperLabel(new __Symbol("ThirdPartyCBX"), "Third Party");
		oDCCountySummaryCBX = new XCheckBox(this, 112, new Point(12, 344), new Dimension(200, 20), "County Summary");
		oDCCountySummaryCBX.HyperLabel = new HyperLabel(new __Symbol("CountySummaryCBX"), "County Summary");
		// ExcelCBX is a VO.CheckBox, not an XCheckBox like the three check boxes above it.
		oDCExcelCBX = new VO.CheckBox(this, 113, new Point(12, 370), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		// FileNameSLE sits 6 below the Excel box: 370 plus 20 plus 6 gives 396.
		oDCFileNameSLE = new XTextSLE(this, 114, new Point(12, 396), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// The five XFixedText captions continue the 26-pixel step from y 424 to 528, so the left
		// column ends at y 548.
		oDCCodeFx = new XFixedText(this, 115, new Point(12, 424), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		oDCMuntTwpFx = new XFixedText(this, 116, new Point(12, 450), new Dimension(200, 20), "Munt Twp");
		oDCMuntTwpFx.HyperLabel = new HyperLabel(new __Symbol("MuntTwpFx"), "Munt Twp");
		oDCWardFx = new XFixedText(this, 117, new Point(12, 476), new Dimension(200, 20), "Ward");
		oDCWardFx.HyperLabel = new HyperLabel(new __Symbol("WardFx"), "Ward");
		oDCPrecinctFx = new XFixedText(this, 118, new Point(12, 502), new Dimension(200, 20), "Precinct");
		oDCPrecinctFx.HyperLabel = new HyperLabel(new __Symbol("PrecinctFx"), "Precinct");
		oDCLocationFx = new XFixedText(this, 119, new Point(12, 528), new Dimension(200, 20), "Location");
		oDCLocationFx.HyperLabel = new HyperLabel(new __Symbol("LocationFx"), "Location");
		// A second column starts at x 302, which is 90 to the right of the 200-wide left column.
		oDCFxHelp = new XFixedText(this, 120, new Point(302, 12), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The progress bar is 240 by 16 at y 38, 6 below the help text, which ends at y 32.
		oDCPrintBar = new XProgressBar(this, 121, new Point(302, 38), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// The five buttons take a third column at x 602, each 26 high and 32 apart, from y 12 to
		// 140.
		oCCPBSelect = new XPushButton(this, 122, new Point(602, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, 123, new Point(602, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBEdit = new XPushButton(this, 124, new Point(602, 76), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBCancelAbort = new XPushButton(this, 125, new Point(602, 108), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oCCPBSave = new XPushButton(this, 126, new Point(602, 140), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		Caption = "Precinct Code Window";
		// __PlainLayout is called only after the caption and all 27 controls exist.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(PrecinctCodeWindow))
		{
			// A subclass instance fails this exact type test, so args reach PostInit here only for
			// a plain PrecinctCodeWindow.
			PostInit(args);
		}
	}
}
