// Constructor of SchH3Window: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SchH3Window
{
	/// <summary>
	/// The base constructor receives args unchanged under the positional names oWindow, oResourceID
	/// and iCtlID, and it completes before any of the 48 controls below is created.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SchH3Window(params __Usual[] args) : base(args)
	{
		// Six XFixedText labels with IDs 100 to 105 are stacked 26 apart, from y 12 to 142.
		oDCNameFx = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Name");
		oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
		oDCDateFx = new XFixedText(this, 101, new Point(12, 38), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		oDCFxDifference = new XFixedText(this, 102, new Point(12, 64), new Dimension(200, 20), "Difference");
		oDCFxDifference.HyperLabel = new HyperLabel(new __Symbol("FxDifference"), "Difference");
		oDCFxAmount = new XFixedText(this, 103, new Point(12, 90), new Dimension(200, 20), "Amount");
		oDCFxAmount.HyperLabel = new HyperLabel(new __Symbol("FxAmount"), "Amount");
		oDCFxDate = new XFixedText(this, 104, new Point(12, 116), new Dimension(200, 20), "Date");
		oDCFxDate.HyperLabel = new HyperLabel(new __Symbol("FxDate"), "Date");
		oDCFxName = new XFixedText(this, 105, new Point(12, 142), new Dimension(200, 20), "Name");
		oDCFxName.HyperLabel = new HyperLabel(new __Symbol("FxName"), "Name");
		// Each 240-by-20 group box is wider than the 200-wide fields and is created just before
		// the controls placed under it. Here that is Date1SLE, DateToFx and Date2SLE.
		oDCDatesGB = new GroupBox(this, 106, new Point(12, 168), new Dimension(240, 20), "Dates");
		oDCDatesGB.HyperLabel = new HyperLabel(new __Symbol("DatesGB"), "Dates");
		oDCDate1SLE = new XDateSLE(this, 107, new Point(12, 194), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		// DateToFx is a plain FixedText, unlike the XFixedText labels above it.
		oDCDateToFx = new FixedText(this, 108, new Point(12, 222), new Dimension(200, 20), "Date To");
		oDCDateToFx.HyperLabel = new HyperLabel(new __Symbol("DateToFx"), "Date To");
		oDCDate2SLE = new XDateSLE(this, 109, new Point(12, 248), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// AdminGB sits at y 276, which is Date2SLE's top of 248 plus 22 plus 6.
		oDCAdminGB = new GroupBox(this, 110, new Point(12, 276), new Dimension(240, 20), "Admin");
		oDCAdminGB.HyperLabel = new HyperLabel(new __Symbol("AdminGB"), "Admin");
		oDCAdminSLE = new XNumberSLE(this, 111, new Point(12, 302), new Dimension(200, 22));
		oDCAdminSLE.HyperLabel = new HyperLabel(new __Symbol("AdminSLE"), "Admin");
		oDCFCode1SLE = new XDonorSLE(this, 112, new Point(12, 330), new Dimension(200, 22));
		oDCFCode1SLE.HyperLabel = new HyperLabel(new __Symbol("FCode1SLE"), "F Code 1");
		oDCFCode1DSLE = new XDescControl(this, 113, new Point(12, 358), new Dimension(200, 22));
		oDCFCode1DSLE.HyperLabel = new HyperLabel(new __Symbol("FCode1DSLE"), "F Code 1 D");
		oDCFAmount1SLE = new XNumberSLE(this, 114, new Point(12, 386), new Dimension(200, 22));
		oDCFAmount1SLE.HyperLabel = new HyperLabel(new __Symbol("FAmount1SLE"), "F Amount 1");
		oDCFCode2SLE = new XDonorSLE(this, 115, new Point(12, 414), new Dimension(200, 22));
		oDCFCode2SLE.HyperLabel = new HyperLabel(new __Symbol("FCode2SLE"), "F Code 2");
		oDCFCode2DSLE = new XDescControl(this, 116, new Point(12, 442), new Dimension(200, 22));
		oDCFCode2DSLE.HyperLabel = new HyperLabel(new __Symbol("FCode2DSLE"), "F Code 2 D");
		oDCFAmount2SLE = new XNumberSLE(this, 117, new Point(12, 470), new Dimension(200, 22));
		oDCFAmount2SLE.HyperLabel = new HyperLabel(new __Symbol("FAmount2SLE"), "F Amount 2");
		oDCFCode3SLE = new XDonorSLE(this, 118, new Point(12, 498), new Dimension(200, 22));
		oDCFCode3SLE.HyperLabel = new HyperLabel(new __Symbol("FCode3SLE"), "F Code 3");
		oDCFCode3DSLE = new XDescControl(this, 119, new Point(12, 526), new Dimension(200, 22));
		oDCFCode3DSLE.HyperLabel = new HyperLabel(new __Symbol("FCode3DSLE"), "F Code 3 D");
		oDCFAmount3SLE = new XNumberSLE(this, 120, new Point(302, 12), new Dimension(200, 22));
		oDCFAmount3SLE.HyperLabel = new HyperLabel(new __Symbol("FAmount3SLE"), "F Amount 3");
		oDCFCode4SLE = new XDonorSLE(this, 121, new Point(302, 40), new Dimension(200, 22));
		oDCFCode4SLE.HyperLabel = new HyperLabel(new __Symbol("FCode4SLE"), "F Code 4");
		oDCFCode4DSLE = new XDescControl(this, 122, new Point(302, 68), new Dimension(200, 22));
		oDCFCode4DSLE.HyperLabel = new HyperLabel(new __Symbol("FCode4DSLE"), "F Code 4 D");
		oDCFAmount4SLE = new XNumberSLE(this, 123, new Point(302, 96), new Dimension(200, 22));
		oDCFAmount4SLE.HyperLabel = new HyperLabel(new __Symbol("FAmount4SLE"), "F Amount 4");
		// FundGB comes after the fund lines at y 124, which is 96 plus 22 plus 6.
		oDCFundGB = new GroupBox(this, 124, new Point(302, 124), new Dimension(240, 20), "Fund");
		oDCFundGB.HyperLabel = new HyperLabel(new __Symbol("FundGB"), "Fund");
		// The E lines repeat the F pattern with IDs 125 to 136, stacked from y 150 to 458.
		oDCECode1SLE = new XDonorSLE(this, 125, new Point(302, 150), new Dimension(200, 22));
		oDCECode1SLE.HyperLabel = new HyperLabel(new __Symbol("ECode1SLE"), "E Code 1");
		oDCECode1DSLE = new XDescControl(this, 126, new Point(302, 178), new Dimension(200, 22));
		oDCECode1DSLE.HyperLabel = new HyperLabel(new __Symbol("ECode1DSLE"), "E Code 1 D");
		oDCEAmount1SLE = new XNumberSLE(this, 127, new Point(302, 206), new Dimension(200, 22));
		oDCEAmount1SLE.HyperLabel = new HyperLabel(new __Symbol("EAmount1SLE"), "E Amount 1");
		oDCECode2SLE = new XDonorSLE(this, 128, new Point(302, 234), new Dimension(200, 22));
		oDCECode2SLE.HyperLabel = new HyperLabel(new __Symbol("ECode2SLE"), "E Code 2");
		oDCECode2DSLE = new XDescControl(this, 129, new Point(302, 262), new Dimension(200, 22));
		oDCECode2DSLE.HyperLabel = new HyperLabel(new __Symbol("ECode2DSLE"), "E Code 2 D");
		oDCEAmount2SLE = new XNumberSLE(this, 130, new Point(302, 290), new Dimension(200, 22));
		oDCEAmount2SLE.HyperLabel = new HyperLabel(new __Symbol("EAmount2SLE"), "E Amount 2");
		oDCECode3SLE = new XDonorSLE(this, 131, new Point(302, 318), new Dimension(200, 22));
		oDCECode3SLE.HyperLabel = new HyperLabel(new __Symbol("ECode3SLE"), "E Code 3");
		oDCECode3DSLE = new XDescControl(this, 132, new Point(302, 346), new Dimension(200, 22));
		oDCECode3DSLE.HyperLabel = new HyperLabel(new __Symbol("ECode3DSLE"), "E Code 3 D");
		oDCEAmount3SLE = new XNumberSLE(this, 133, new Point(302, 374), new Dimension(200, 22));
		oDCEAmount3SLE.HyperLabel = new HyperLabel(new __Symbol("EAmount3SLE"), "E Amount 3");
		oDCECode4SLE = new XDonorSLE(this, 134, new Point(302, 402), new Dimension(200, 22));
		oDCECode4SLE.HyperLabel = new HyperLabel(new __Symbol("ECode4SLE"), "E Code 4");
		oDCECode4DSLE = new XDescControl(this, 135, new Point(302, 430), new Dimension(200, 22));
		oDCECode4DSLE.HyperLabel = new HyperLabel(new __Symbol("ECode4DSLE"), "E Code 4 D");
		oDCEAmount4SLE = new XNumberSLE(this, 136, new Point(302, 458), new Dimension(200, 22));
		oDCEAmount4SLE.HyperLabel = new HyperLabel(new __Symbol("EAmount4SLE"), "E Amount 4");
		// ExemptGB follows the last E amount at y 486, which is 458 plus 22 plus 6.
		oDCExemptGB = new GroupBox(this, 137, new Point(302, 486), new Dimension(240, 20), "Exempt");
		oDCExemptGB.HyperLabel = new HyperLabel(new __Symbol("ExemptGB"), "Exempt");
		// ETotalFx and FTotalFx are plain FixedText captions. Their XFixedText counterparts,
		// FxETotal and FxFTotal, open the third column at x 592.
		oDCETotalFx = new FixedText(this, 138, new Point(302, 512), new Dimension(200, 20), "E Total");
		oDCETotalFx.HyperLabel = new HyperLabel(new __Symbol("ETotalFx"), "E Total");
		oDCFTotalFx = new FixedText(this, 139, new Point(302, 538), new Dimension(200, 20), "F Total");
		oDCFTotalFx.HyperLabel = new HyperLabel(new __Symbol("FTotalFx"), "F Total");
		// The third column sits 90 right of the second column's 200-wide fields and holds five
		// XFixedText controls, 26 apart, with IDs 140 to 144.
		oDCFxETotal = new XFixedText(this, 140, new Point(592, 12), new Dimension(200, 20), "E Total");
		oDCFxETotal.HyperLabel = new HyperLabel(new __Symbol("FxETotal"), "E Total");
		oDCFxFTotal = new XFixedText(this, 141, new Point(592, 38), new Dimension(200, 20), "F Total");
		oDCFxFTotal.HyperLabel = new HyperLabel(new __Symbol("FxFTotal"), "F Total");
		oDCFxHelp = new XFixedText(this, 142, new Point(592, 64), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCFxTotal = new XFixedText(this, 143, new Point(592, 90), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		oDCAmountFx = new XFixedText(this, 144, new Point(592, 116), new Dimension(200, 20), "Amount");
		oDCAmountFx.HyperLabel = new HyperLabel(new __Symbol("AmountFx"), "Amount");
		// The buttons take a fourth column at x 892, 100 right of the third column's edge at 792,
		// with IDs 145 to 147.
		oCCPBSave = new XPushButton(this, 145, new Point(892, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBCancel = new XPushButton(this, 146, new Point(892, 44), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBRecalc = new XPushButton(this, 147, new Point(892, 76), new Dimension(110, 26), "Recalc");
		oCCPBRecalc.HyperLabel = new HyperLabel(new __Symbol("PBRecalc"), "Recalc");
		Caption = "Sch H 3 Window";
		// The layout call comes only once the caption and every control are set.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SchH3Window))
		{
			// The exact type test keeps a derived window from running PostInit here with these
			// args.
			PostInit(args);
		}
	}
}
