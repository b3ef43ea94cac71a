// Constructor of TabGeneral: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabGeneral
{
	/// <summary>
	/// The same args array goes to the base constructor and, when TabGeneral itself is being made,
	/// to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabGeneral(params __Usual[] args) : base(args)
	{
		// IDs run from 100 to 137 in creation order. In the first column at x 12, check boxes step
		// by 26 and text boxes by 28. For example, LocLabelSLE at 220 ends at 242, so
		// CountyWarnCBX starts at 248.
		oDCCensusCBX = new XCheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "Census");
		oDCCensusCBX.HyperLabel = new HyperLabel(new __Symbol("CensusCBX"), "Census");
		oDCDupIndexCBX = new XCheckBox(this, 101, new Point(12, 38), new Dimension(200, 20), "Dup Index");
		oDCDupIndexCBX.HyperLabel = new HyperLabel(new __Symbol("DupIndexCBX"), "Dup Index");
		oDCF3ScrollCBX = new XCheckBox(this, 102, new Point(12, 64), new Dimension(200, 20), "F 3 Scroll");
		oDCF3ScrollCBX.HyperLabel = new HyperLabel(new __Symbol("F3ScrollCBX"), "F 3 Scroll");
		oDCAllCmteCBX = new XCheckBox(this, 103, new Point(12, 90), new Dimension(200, 20), "All Cmte");
		oDCAllCmteCBX.HyperLabel = new HyperLabel(new __Symbol("AllCmteCBX"), "All Cmte");
		oDCBatchCBX = new XCheckBox(this, 104, new Point(12, 116), new Dimension(200, 20), "Batch");
		oDCBatchCBX.HyperLabel = new HyperLabel(new __Symbol("BatchCBX"), "Batch");
		oDCDisregardCBX = new XCheckBox(this, 105, new Point(12, 142), new Dimension(200, 20), "Disregard");
		oDCDisregardCBX.HyperLabel = new HyperLabel(new __Symbol("DisregardCBX"), "Disregard");
		oDCNoLastNameCBX = new XCheckBox(this, 106, new Point(12, 168), new Dimension(200, 20), "No Last Name");
		oDCNoLastNameCBX.HyperLabel = new HyperLabel(new __Symbol("NoLastNameCBX"), "No Last Name");
		oDCLocIndexCBX = new XCheckBox(this, 107, new Point(12, 194), new Dimension(200, 20), "Loc Index");
		oDCLocIndexCBX.HyperLabel = new HyperLabel(new __Symbol("LocIndexCBX"), "Loc Index");
		// The label for LocLabelSLE is LocLabelFx, which is created last (ID 137) in the second
		// column rather than beside it.
		oDCLocLabelSLE = new XTextSLE(this, 108, new Point(12, 220), new Dimension(200, 22));
		oDCLocLabelSLE.HyperLabel = new HyperLabel(new __Symbol("LocLabelSLE"), "Loc Label");
		oDCCountyWarnCBX = new XCheckBox(this, 109, new Point(12, 248), new Dimension(200, 20), "County Warn");
		oDCCountyWarnCBX.HyperLabel = new HyperLabel(new __Symbol("CountyWarnCBX"), "County Warn");
		oDCCountyDisplayCBX = new XCheckBox(this, 110, new Point(12, 274), new Dimension(200, 20), "County Display");
		oDCCountyDisplayCBX.HyperLabel = new HyperLabel(new __Symbol("CountyDisplayCBX"), "County Display");
		// The four Ph and four Pt description boxes take IDs 111 to 118. Their labels, in the same
		// order, take 119 to 126, so each label's ID is its box's ID plus 8: Ph1DescSLE is 111 and
		// FxPh1Desc is 119.
		oDCPh1DescSLE = new XTextSLE(this, 111, new Point(12, 300), new Dimension(200, 22));
		oDCPh1DescSLE.HyperLabel = new HyperLabel(new __Symbol("Ph1DescSLE"), "Ph 1 Desc");
		oDCPh2DescSLE = new XTextSLE(this, 112, new Point(12, 328), new Dimension(200, 22));
		oDCPh2DescSLE.HyperLabel = new HyperLabel(new __Symbol("Ph2DescSLE"), "Ph 2 Desc");
		oDCPh3DescSLE = new XTextSLE(this, 113, new Point(12, 356), new Dimension(200, 22));
		oDCPh3DescSLE.HyperLabel = new HyperLabel(new __Symbol("Ph3DescSLE"), "Ph 3 Desc");
		oDCPh4DescSLE = new XTextSLE(this, 114, new Point(12, 384), new Dimension(200, 22));
		oDCPh4DescSLE.HyperLabel = new HyperLabel(new __Symbol("Ph4DescSLE"), "Ph 4 Desc");
		oDCPt1DescSLE = new XTextSLE(this, 115, new Point(12, 412), new Dimension(200, 22));
		oDCPt1DescSLE.HyperLabel = new HyperLabel(new __Symbol("Pt1DescSLE"), "Pt 1 Desc");
		oDCPt2DescSLE = new XTextSLE(this, 116, new Point(12, 440), new Dimension(200, 22));
		oDCPt2DescSLE.HyperLabel = new HyperLabel(new __Symbol("Pt2DescSLE"), "Pt 2 Desc");
		oDCPt3DescSLE = new XTextSLE(this, 117, new Point(12, 468), new Dimension(200, 22));
		oDCPt3DescSLE.HyperLabel = new HyperLabel(new __Symbol("Pt3DescSLE"), "Pt 3 Desc");
		oDCPt4DescSLE = new XTextSLE(this, 118, new Point(12, 496), new Dimension(200, 22));
		oDCPt4DescSLE.HyperLabel = new HyperLabel(new __Symbol("Pt4DescSLE"), "Pt 4 Desc");
		// The description labels are XFixedText, while the labels after them are VO.FixedText.
		oDCFxPh1Desc = new XFixedText(this, 119, new Point(12, 524), new Dimension(200, 20), "Ph 1 Desc");
		oDCFxPh1Desc.HyperLabel = new HyperLabel(new __Symbol("FxPh1Desc"), "Ph 1 Desc");
		// FxPh2Desc at 550 is the last control in the first column. FxPh3Desc opens the second
		// column at x 302, y 12, because the next row would start at 576.
		oDCFxPh2Desc = new XFixedText(this, 120, new Point(12, 550), new Dimension(200, 20), "Ph 2 Desc");
		oDCFxPh2Desc.HyperLabel = new HyperLabel(new __Symbol("FxPh2Desc"), "Ph 2 Desc");
		oDCFxPh3Desc = new XFixedText(this, 121, new Point(302, 12), new Dimension(200, 20), "Ph 3 Desc");
		oDCFxPh3Desc.HyperLabel = new HyperLabel(new __Symbol("FxPh3Desc"), "Ph 3 Desc");
		oDCFxPh4Desc = new XFixedText(this, 122, new Point(302, 38), new Dimension(200, 20), "Ph 4 Desc");
		oDCFxPh4Desc.HyperLabel = new HyperLabel(new __Symbol("FxPh4Desc"), "Ph 4 Desc");
		oDCFxPt1Desc = new XFixedText(this, 123, new Point(302, 64), new Dimension(200, 20), "Pt 1 Desc");
		oDCFxPt1Desc.HyperLabel = new HyperLabel(new __Symbol("FxPt1Desc"), "Pt 1 Desc");
		oDCFxPt2Desc = new XFixedText(this, 124, new Point(302, 90), new Dimension(200, 20), "Pt 2 Desc");
		oDCFxPt2Desc.HyperLabel = new HyperLabel(new __Symbol("FxPt2Desc"), "Pt 2 Desc");
		oDCFxPt3Desc = new XFixedText(this, 125, new Point(302, 116), new Dimension(200, 20), "Pt 3 Desc");
		oDCFxPt3Desc.HyperLabel = new HyperLabel(new __Symbol("FxPt3Desc"), "Pt 3 Desc");
		oDCFxPt4Desc = new XFixedText(this, 126, new Point(302, 142), new Dimension(200, 20), "Pt 4 Desc");
		oDCFxPt4Desc.HyperLabel = new HyperLabel(new __Symbol("FxPt4Desc"), "Pt 4 Desc");
		oDCIndivFx = new VO.FixedText(this, 127, new Point(302, 168), new Dimension(200, 20), "Indiv");
		oDCIndivFx.HyperLabel = new HyperLabel(new __Symbol("IndivFx"), "Indiv");
		oDCPacFx = new VO.FixedText(this, 128, new Point(302, 194), new Dimension(200, 20), "Pac");
		oDCPacFx.HyperLabel = new HyperLabel(new __Symbol("PacFx"), "Pac");
		// PhoneGB at y 220 is 240 wide and 20 high, so the next label starts at 246.
		oDCPhoneGB = new VO.GroupBox(this, 129, new Point(302, 220), new Dimension(240, 20), "Phone");
		oDCPhoneGB.HyperLabel = new HyperLabel(new __Symbol("PhoneGB"), "Phone");
		oDCDisregardFx = new VO.FixedText(this, 130, new Point(302, 246), new Dimension(200, 20), "Disregard");
		oDCDisregardFx.HyperLabel = new HyperLabel(new __Symbol("DisregardFx"), "Disregard");
		// The caption reads "Ssn Label", but the symbol keeps the field's spelling, SSNLabelSLE.
		oDCSSNLabelSLE = new XTextSLE(this, 131, new Point(302, 272), new Dimension(200, 22));
		oDCSSNLabelSLE.HyperLabel = new HyperLabel(new __Symbol("SSNLabelSLE"), "Ssn Label");
		// SSNLenSLE is the only XNumberSLE on this tab; every other input box is an XTextSLE.
		oDCSSNLenSLE = new XNumberSLE(this, 132, new Point(302, 300), new Dimension(200, 22));
		oDCSSNLenSLE.HyperLabel = new HyperLabel(new __Symbol("SSNLenSLE"), "Ssn Len");
		oDCLeadingZeroCBX = new XCheckBox(this, 133, new Point(302, 328), new Dimension(200, 20), "Leading Zero");
		oDCLeadingZeroCBX.HyperLabel = new HyperLabel(new __Symbol("LeadingZeroCBX"), "Leading Zero");
		oDCSSNLabelFx = new VO.FixedText(this, 134, new Point(302, 354), new Dimension(200, 20), "Ssn Label");
		oDCSSNLabelFx.HyperLabel = new HyperLabel(new __Symbol("SSNLabelFx"), "Ssn Label");
		oDCSSNLenFx = new VO.FixedText(this, 135, new Point(302, 380), new Dimension(200, 20), "Ssn Len");
		oDCSSNLenFx.HyperLabel = new HyperLabel(new __Symbol("SSNLenFx"), "Ssn Len");
		// IDGB comes after the SSN controls and their labels, at y 406, and is 240 wide like
		// PhoneGB.
		oDCIDGB = new VO.GroupBox(this, 136, new Point(302, 406), new Dimension(240, 20), "ID");
		oDCIDGB.HyperLabel = new HyperLabel(new __Symbol("IDGB"), "ID");
		oDCLocLabelFx = new VO.FixedText(this, 137, new Point(302, 432), new Dimension(200, 20), "Loc Label");
		oDCLocLabelFx.HyperLabel = new HyperLabel(new __Symbol("LocLabelFx"), "Loc Label");
		// Runs once LocLabelFx, the last control, exists, and before PostInit.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabGeneral))
		{
			// For a class derived from TabGeneral the GetType() check fails, so this call is
			// skipped for it.
			PostInit(args);
		}
	}
}
