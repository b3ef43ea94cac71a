// Constructor of TabLoanInfo: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabLoanInfo
{
	/// <summary>
	/// The constructor takes its arguments untyped in args, in the order the attribute names them
	/// (oWindow, oResourceID, iCtlID), and passes the same array to the base constructor before any
	/// control is made.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabLoanInfo(params __Usual[] args) : base(args)
	{
		// Every control gets this tab as owner, an ID counting up by one from 100 in creation
		// order, a position and a size. Each next item sits 6 below the bottom of the one before:
		// the texts here are 20 high, so 12, 38, 64, 90. Then 90 + 20 + 6 puts DueDateSLE at 116,
		// and its 22 height puts PercentSLE at 144.
		oDCDateFx = new VO.FixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Date");
		// Each HyperLabel pairs the control's name symbol (its field name without the oDC prefix)
		// with the caption shown. The symbol is what tells DateFx from FxDate, since both show the
		// caption Date.
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		// FxDate and FxAmount are made from XFixedText, while DateFx and AmountFx are plain
		// VO.FixedText, though each pair shows the same caption.
		oDCFxDate = new XFixedText(this, 101, new Point(12, 38), new Dimension(200, 20), "Date");
		oDCFxDate.HyperLabel = new HyperLabel(new __Symbol("FxDate"), "Date");
		oDCAmountFx = new VO.FixedText(this, 102, new Point(12, 64), new Dimension(200, 20), "Amount");
		oDCAmountFx.HyperLabel = new HyperLabel(new __Symbol("AmountFx"), "Amount");
		oDCFxAmount = new XFixedText(this, 103, new Point(12, 90), new Dimension(200, 20), "Amount");
		oDCFxAmount.HyperLabel = new HyperLabel(new __Symbol("FxAmount"), "Amount");
		oDCDueDateSLE = new XTextSLE(this, 104, new Point(12, 116), new Dimension(200, 22));
		oDCDueDateSLE.HyperLabel = new HyperLabel(new __Symbol("DueDateSLE"), "Due Date");
		oDCPercentSLE = new XTextSLE(this, 105, new Point(12, 144), new Dimension(200, 22));
		oDCPercentSLE.HyperLabel = new HyperLabel(new __Symbol("PercentSLE"), "Percent");
		oDCPaymentSLE = new XNumberSLE(this, 106, new Point(12, 172), new Dimension(200, 22));
		oDCPaymentSLE.HyperLabel = new HyperLabel(new __Symbol("PaymentSLE"), "Payment");
		oDCBalanceSLE = new XNumberSLE(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCBalanceSLE.HyperLabel = new HyperLabel(new __Symbol("BalanceSLE"), "Balance");
		// Secured, Personal and Bank use VO.CheckBox; Forgiven further down is the only XCheckBox
		// on this tab.
		oDCSecuredCBX = new VO.CheckBox(this, 108, new Point(12, 228), new Dimension(200, 20), "Secured");
		oDCSecuredCBX.HyperLabel = new HyperLabel(new __Symbol("SecuredCBX"), "Secured");
		oDCPersonalCBX = new VO.CheckBox(this, 109, new Point(12, 254), new Dimension(200, 20), "Personal");
		oDCPersonalCBX.HyperLabel = new HyperLabel(new __Symbol("PersonalCBX"), "Personal");
		oDCBankCBX = new VO.CheckBox(this, 110, new Point(12, 280), new Dimension(200, 20), "Bank");
		oDCBankCBX.HyperLabel = new HyperLabel(new __Symbol("BankCBX"), "Bank");
		oDCPaymentsFx = new VO.FixedText(this, 111, new Point(12, 306), new Dimension(200, 20), "Payments");
		oDCPaymentsFx.HyperLabel = new HyperLabel(new __Symbol("PaymentsFx"), "Payments");
		oDCBalanceFx = new VO.FixedText(this, 112, new Point(12, 332), new Dimension(200, 20), "Balance");
		oDCBalanceFx.HyperLabel = new HyperLabel(new __Symbol("BalanceFx"), "Balance");
		oDCTermsFx = new VO.FixedText(this, 113, new Point(12, 358), new Dimension(200, 20), "Terms");
		oDCTermsFx.HyperLabel = new HyperLabel(new __Symbol("TermsFx"), "Terms");
		oDCPercentFx = new VO.FixedText(this, 114, new Point(12, 384), new Dimension(200, 20), "Percent");
		oDCPercentFx.HyperLabel = new HyperLabel(new __Symbol("PercentFx"), "Percent");
		// Guarantor slots 1 to 4 repeat one pattern: an XPersonSLE, an XLookupCtrl and an
		// XNumberSLE. A change to one slot's controls needs the same change in the other three.
		oDCGuar1SLE = new XPersonSLE(this, 115, new Point(12, 410), new Dimension(200, 22));
		oDCGuar1SLE.HyperLabel = new HyperLabel(new __Symbol("Guar1SLE"), "Guar 1");
		oDCName1SLE = new XLookupCtrl(this, 116, new Point(12, 438), new Dimension(200, 22));
		oDCName1SLE.HyperLabel = new HyperLabel(new __Symbol("Name1SLE"), "Name 1");
		oDCGAmt1SLE = new XNumberSLE(this, 117, new Point(12, 466), new Dimension(200, 22));
		oDCGAmt1SLE.HyperLabel = new HyperLabel(new __Symbol("GAmt1SLE"), "G Amt 1");
		oDCGuar2SLE = new XPersonSLE(this, 118, new Point(12, 494), new Dimension(200, 22));
		oDCGuar2SLE.HyperLabel = new HyperLabel(new __Symbol("Guar2SLE"), "Guar 2");
		oDCName2SLE = new XLookupCtrl(this, 119, new Point(12, 522), new Dimension(200, 22));
		oDCName2SLE.HyperLabel = new HyperLabel(new __Symbol("Name2SLE"), "Name 2");
		oDCGAmt2SLE = new XNumberSLE(this, 120, new Point(12, 550), new Dimension(200, 22));
		oDCGAmt2SLE.HyperLabel = new HyperLabel(new __Symbol("GAmt2SLE"), "G Amt 2");
		// The first column ends with GAmt2SLE at y 550. From Guar3SLE on, controls restart at y 12
		// in a second column 290 to the right, at x 302.
		oDCGuar3SLE = new XPersonSLE(this, 121, new Point(302, 12), new Dimension(200, 22));
		oDCGuar3SLE.HyperLabel = new HyperLabel(new __Symbol("Guar3SLE"), "Guar 3");
		oDCName3SLE = new XLookupCtrl(this, 122, new Point(302, 40), new Dimension(200, 22));
		oDCName3SLE.HyperLabel = new HyperLabel(new __Symbol("Name3SLE"), "Name 3");
		oDCGAmt3SLE = new XNumberSLE(this, 123, new Point(302, 68), new Dimension(200, 22));
		oDCGAmt3SLE.HyperLabel = new HyperLabel(new __Symbol("GAmt3SLE"), "G Amt 3");
		oDCGuar4SLE = new XPersonSLE(this, 124, new Point(302, 96), new Dimension(200, 22));
		oDCGuar4SLE.HyperLabel = new HyperLabel(new __Symbol("Guar4SLE"), "Guar 4");
		oDCName4SLE = new XLookupCtrl(this, 125, new Point(302, 124), new Dimension(200, 22));
		oDCName4SLE.HyperLabel = new HyperLabel(new __Symbol("Name4SLE"), "Name 4");
		oDCGAmt4SLE = new XNumberSLE(this, 126, new Point(302, 152), new Dimension(200, 22));
		oDCGAmt4SLE.HyperLabel = new HyperLabel(new __Symbol("GAmt4SLE"), "G Amt 4");
		oDCForgivenCBX = new XCheckBox(this, 127, new Point(302, 180), new Dimension(200, 20), "Forgiven");
		oDCForgivenCBX.HyperLabel = new HyperLabel(new __Symbol("ForgivenCBX"), "Forgiven");
		// ForgivenDateSLE comes straight after ForgivenCBX and is the only XDateSLE on this tab.
		oDCForgivenDateSLE = new XDateSLE(this, 128, new Point(302, 206), new Dimension(200, 22));
		oDCForgivenDateSLE.HyperLabel = new HyperLabel(new __Symbol("ForgivenDateSLE"), "Forgiven Date");
		// Group boxes get a 240 by 20 size, 40 wider than the other controls. The step below still
		// uses the 20 height: 234 + 20 + 6 puts FixedText9 at 260.
		oDCGuarantorsGB = new VO.GroupBox(this, 129, new Point(302, 234), new Dimension(240, 20), "Guarantors");
		oDCGuarantorsGB.HyperLabel = new HyperLabel(new __Symbol("GuarantorsGB"), "Guarantors");
		oDCFixedText9 = new VO.FixedText(this, 130, new Point(302, 260), new Dimension(200, 20), "Fixed Text 9");
		oDCFixedText9.HyperLabel = new HyperLabel(new __Symbol("FixedText9"), "Fixed Text 9");
		oDCFixedText10 = new VO.FixedText(this, 131, new Point(302, 286), new Dimension(200, 20), "Fixed Text 10");
		oDCFixedText10.HyperLabel = new HyperLabel(new __Symbol("FixedText10"), "Fixed Text 10");
		oDCFixedText12 = new VO.FixedText(this, 132, new Point(302, 312), new Dimension(200, 20), "Fixed Text 12");
		oDCFixedText12.HyperLabel = new HyperLabel(new __Symbol("FixedText12"), "Fixed Text 12");
		// __PlainLayout runs only after the last control is made, so a control added below this
		// call would be created after it.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabLoanInfo))
		{
			// PostInit receives the same args array the constructor got, so it sees the window,
			// resource and control ID arguments as they were passed.
			PostInit(args);
		}
	}
}
