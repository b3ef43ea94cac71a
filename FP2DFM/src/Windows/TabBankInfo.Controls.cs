// Constructor of TabBankInfo: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabBankInfo
{
	/// <summary>
	/// The same args array goes to the base constructor and, when TabBankInfo itself is being made,
	/// to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabBankInfo(params __Usual[] args) : base(args)
	{
		// IDs run from 100 in creation order to 134 for TreasFx. Input boxes stack at x 12, with y
		// growing by 28 for each 22-high box plus its 6-pixel gap: 12, 40, 68.
		oDCVendorSLE = new XVendorSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCVendorSLE.HyperLabel = new HyperLabel(new __Symbol("VendorSLE"), "Vendor");
		// VenDescSLE is an XLookupCtrl rather than a text box, and it sits directly under the
		// vendor box at y 40.
		oDCVenDescSLE = new XLookupCtrl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCVenDescSLE.HyperLabel = new HyperLabel(new __Symbol("VenDescSLE"), "Ven Desc");
		// The five Rep name parts take IDs 102 to 106. Title takes 107, and the five T name parts
		// take 108 to 112 in the same order: prefix, first, middle, last, suffix.
		oDCRepPrefixSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCRepPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("RepPrefixSLE"), "Rep Prefix");
		oDCRepFNameSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCRepFNameSLE.HyperLabel = new HyperLabel(new __Symbol("RepFNameSLE"), "Rep F Name");
		oDCRepMNameSLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCRepMNameSLE.HyperLabel = new HyperLabel(new __Symbol("RepMNameSLE"), "Rep M Name");
		oDCRepLNameSLE = new XTextSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCRepLNameSLE.HyperLabel = new HyperLabel(new __Symbol("RepLNameSLE"), "Rep L Name");
		oDCRepSuffixSLE = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCRepSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("RepSuffixSLE"), "Rep Suffix");
		oDCTitleSLE = new XTextSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCTitleSLE.HyperLabel = new HyperLabel(new __Symbol("TitleSLE"), "Title");
		oDCTPrefixSLE = new XTextSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCTPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("TPrefixSLE"), "T Prefix");
		oDCTFNameSLE = new XTextSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCTFNameSLE.HyperLabel = new HyperLabel(new __Symbol("TFNameSLE"), "TF Name");
		oDCTMNameSLE = new XTextSLE(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCTMNameSLE.HyperLabel = new HyperLabel(new __Symbol("TMNameSLE"), "TM Name");
		oDCTLNameSLE = new XTextSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCTLNameSLE.HyperLabel = new HyperLabel(new __Symbol("TLNameSLE"), "TL Name");
		oDCTSuffixSLE = new XTextSLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCTSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("TSuffixSLE"), "T Suffix");
		// The two signing dates use XDateSLE, while DueDateSLE and PercentSLE are plain XTextSLE
		// boxes. Amount, Draw and Balance are XNumberSLE.
		oDCDateSignedSLE = new XDateSLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		oDCDateSignedSLE.HyperLabel = new HyperLabel(new __Symbol("DateSignedSLE"), "Date Signed");
		oDCDateSLE = new XDateSLE(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCDueDateSLE = new XTextSLE(this, 115, new Point(12, 432), new Dimension(200, 22));
		oDCDueDateSLE.HyperLabel = new HyperLabel(new __Symbol("DueDateSLE"), "Due Date");
		oDCAmountSLE = new XNumberSLE(this, 116, new Point(12, 460), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCPercentSLE = new XTextSLE(this, 117, new Point(12, 488), new Dimension(200, 22));
		oDCPercentSLE.HyperLabel = new HyperLabel(new __Symbol("PercentSLE"), "Percent");
		// The check box is only 20 high, so DrawSLE below it starts 26 lower, at 542 rather than
		// 544.
		oDCRestructuredCBX = new XCheckBox(this, 118, new Point(12, 516), new Dimension(200, 20), "Restructured");
		oDCRestructuredCBX.HyperLabel = new HyperLabel(new __Symbol("RestructuredCBX"), "Restructured");
		// DrawSLE at 542 is the last control in the first column. The next control would start at
		// 570 (542 + 22 + 6), but BalanceSLE instead opens a second column at x 302, y 12.
		oDCDrawSLE = new XNumberSLE(this, 119, new Point(12, 542), new Dimension(200, 22));
		oDCDrawSLE.HyperLabel = new HyperLabel(new __Symbol("DrawSLE"), "Draw");
		oDCBalanceSLE = new XNumberSLE(this, 120, new Point(302, 12), new Dimension(200, 22));
		oDCBalanceSLE.HyperLabel = new HyperLabel(new __Symbol("BalanceSLE"), "Balance");
		// Second-column labels and group boxes are all 20 high, so they step by 26, from 40 down
		// to 378 for TreasFx.
		oDCPercentFx = new VO.FixedText(this, 121, new Point(302, 40), new Dimension(200, 20), "Percent");
		oDCPercentFx.HyperLabel = new HyperLabel(new __Symbol("PercentFx"), "Percent");
		oDCTermsFx = new VO.FixedText(this, 122, new Point(302, 66), new Dimension(200, 20), "Terms");
		oDCTermsFx.HyperLabel = new HyperLabel(new __Symbol("TermsFx"), "Terms");
		oDCAmountFx = new VO.FixedText(this, 123, new Point(302, 92), new Dimension(200, 20), "Amount");
		oDCAmountFx.HyperLabel = new HyperLabel(new __Symbol("AmountFx"), "Amount");
		oDCDateFx = new VO.FixedText(this, 124, new Point(302, 118), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		// Group boxes are 240 wide, 40 more than the labels, and sit in the same column flow as
		// them.
		oDCBankGB = new VO.GroupBox(this, 125, new Point(302, 144), new Dimension(240, 20), "Bank");
		oDCBankGB.HyperLabel = new HyperLabel(new __Symbol("BankGB"), "Bank");
		oDCGroupBox1 = new VO.GroupBox(this, 126, new Point(302, 170), new Dimension(240, 20), "Group Box 1");
		oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box 1");
		oDCGroupBox2 = new VO.GroupBox(this, 127, new Point(302, 196), new Dimension(240, 20), "Group Box 2");
		oDCGroupBox2.HyperLabel = new HyperLabel(new __Symbol("GroupBox2"), "Group Box 2");
		oDCGroupBox4 = new VO.GroupBox(this, 128, new Point(302, 222), new Dimension(240, 20), "Group Box 4");
		oDCGroupBox4.HyperLabel = new HyperLabel(new __Symbol("GroupBox4"), "Group Box 4");
		oDCFixedText6 = new VO.FixedText(this, 129, new Point(302, 248), new Dimension(200, 20), "Fixed Text 6");
		oDCFixedText6.HyperLabel = new HyperLabel(new __Symbol("FixedText6"), "Fixed Text 6");
		oDCFixedText7 = new VO.FixedText(this, 130, new Point(302, 274), new Dimension(200, 20), "Fixed Text 7");
		oDCFixedText7.HyperLabel = new HyperLabel(new __Symbol("FixedText7"), "Fixed Text 7");
		oDCRepFx = new VO.FixedText(this, 131, new Point(302, 300), new Dimension(200, 20), "Rep");
		oDCRepFx.HyperLabel = new HyperLabel(new __Symbol("RepFx"), "Rep");
		oDCTitleFx = new VO.FixedText(this, 132, new Point(302, 326), new Dimension(200, 20), "Title");
		oDCTitleFx.HyperLabel = new HyperLabel(new __Symbol("TitleFx"), "Title");
		oDCDateSignedFx = new VO.FixedText(this, 133, new Point(302, 352), new Dimension(200, 20), "Date Signed");
		oDCDateSignedFx.HyperLabel = new HyperLabel(new __Symbol("DateSignedFx"), "Date Signed");
		oDCTreasFx = new VO.FixedText(this, 134, new Point(302, 378), new Dimension(200, 20), "Treas");
		oDCTreasFx.HyperLabel = new HyperLabel(new __Symbol("TreasFx"), "Treas");
		// Runs once TreasFx, the last control, exists, and before PostInit.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabBankInfo))
		{
			// For a class derived from TabBankInfo the GetType() check fails, so this line is
			// skipped for it.
			PostInit(args);
		}
	}
}
