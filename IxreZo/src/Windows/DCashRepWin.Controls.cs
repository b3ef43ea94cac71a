// Constructor of DCashRepWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DCashRepWin
{
	/// <summary>
	/// Every control ID here is a literal from 100 to 148. 141 and 142 do not appear between
	/// BatchGB (140) and FxHelp (143).
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DCashRepWin(params __Usual[] args) : base(args)
	{
		// The left column runs from y 12 in 6-pixel gaps: 22-high entry fields step by 28 and
		// 20-high controls by 26.
		oDCDate1SLE = new XDateSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		// This window uses XGroupBox for all its group boxes, where ContLocWin and DisbOfficeWin
		// use VO.GroupBox.
		oDCRptDateGB = new XGroupBox(this, 102, new Point(12, 68), new Dimension(240, 20), "Rpt Date");
		oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
		oDCFromFx = new XFixedText(this, 103, new Point(12, 94), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDCToFx = new XFixedText(this, 104, new Point(12, 120), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		// FormatRBG is a VO.RadioButtonGroup while SubtotalRBG further down is an
		// XRadioButtonGroup. All radio buttons in this window are XRadioButton.
		oDCFormatRBG = new VO.RadioButtonGroup(this, 105, new Point(12, 146), new Dimension(240, 20), "Format");
		oDCFormatRBG.HyperLabel = new HyperLabel(new __Symbol("FormatRBG"), "Format");
		oCCDetailRB = new XRadioButton(this, 106, new Point(12, 172), new Dimension(200, 20), "Detail");
		oCCDetailRB.HyperLabel = new HyperLabel(new __Symbol("DetailRB"), "Detail");
		oCCSummaryRB = new XRadioButton(this, 107, new Point(12, 198), new Dimension(200, 20), "Summary");
		oCCSummaryRB.HyperLabel = new HyperLabel(new __Symbol("SummaryRB"), "Summary");
		oDCAlphaCBX = new XCheckBox10Bold(this, 108, new Point(12, 224), new Dimension(200, 20), "Alpha");
		oDCAlphaCBX.HyperLabel = new HyperLabel(new __Symbol("AlphaCBX"), "Alpha");
		oDCTotalsCBX = new XCheckBox10Bold(this, 109, new Point(12, 250), new Dimension(200, 20), "Totals");
		oDCTotalsCBX.HyperLabel = new HyperLabel(new __Symbol("TotalsCBX"), "Totals");
		// The amount filter is built from an XGLERSLE, then two XNumberSLE fields, then AmountGB
		// at 360 below all three.
		oDCAmtGLER = new XGLERSLE(this, 110, new Point(12, 276), new Dimension(200, 22));
		oDCAmtGLER.HyperLabel = new HyperLabel(new __Symbol("AmtGLER"), "Amt");
		oDCAmount1SLE = new XNumberSLE(this, 111, new Point(12, 304), new Dimension(200, 22));
		oDCAmount1SLE.HyperLabel = new HyperLabel(new __Symbol("Amount1SLE"), "Amount 1");
		oDCAmount2SLE = new XNumberSLE(this, 112, new Point(12, 332), new Dimension(200, 22));
		oDCAmount2SLE.HyperLabel = new HyperLabel(new __Symbol("Amount2SLE"), "Amount 2");
		oDCAmountGB = new XGroupBox(this, 113, new Point(12, 360), new Dimension(240, 20), "Amount");
		oDCAmountGB.HyperLabel = new HyperLabel(new __Symbol("AmountGB"), "Amount");
		oDCAmtToFx = new XFixedText(this, 114, new Point(12, 386), new Dimension(200, 20), "Amt To");
		oDCAmtToFx.HyperLabel = new HyperLabel(new __Symbol("AmtToFx"), "Amt To");
		oDCTimeCBX = new XCheckBox10Bold(this, 115, new Point(12, 412), new Dimension(200, 20), "Time");
		oDCTimeCBX.HyperLabel = new HyperLabel(new __Symbol("TimeCBX"), "Time");
		// Account follows the code-entry, description, group-box stacking used for location and
		// batch. XGLAcctSLE at 438, XDescControl at 466, XGroupBox at 494.
		oDCAccountSLE = new XGLAcctSLE(this, 116, new Point(12, 438), new Dimension(200, 22));
		oDCAccountSLE.HyperLabel = new HyperLabel(new __Symbol("AccountSLE"), "Account");
		oDCAccountDSLE = new XDescControl(this, 117, new Point(12, 466), new Dimension(200, 22));
		oDCAccountDSLE.HyperLabel = new HyperLabel(new __Symbol("AccountDSLE"), "Account");
		oDCAccountGB = new XGroupBox(this, 118, new Point(12, 494), new Dimension(240, 20), "Account");
		oDCAccountGB.HyperLabel = new HyperLabel(new __Symbol("AccountGB"), "Account");
		// ItemCSLE is an XDonorSLE at 520. Its bottom plus the gap is 520 + 22 + 6 = 548, so its
		// description control wraps to the top of the next column instead of sitting below it.
		oDCItemCSLE = new XDonorSLE(this, 119, new Point(12, 520), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		// The second column starts at x 292, 280 right of the first.
		oDCItemDSLE = new XDescControl(this, 120, new Point(292, 12), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item");
		oDCItemCodeGB = new XGroupBox(this, 121, new Point(292, 40), new Dimension(240, 20), "Item Code");
		oDCItemCodeGB.HyperLabel = new HyperLabel(new __Symbol("ItemCodeGB"), "Item Code");
		// Seven payment-type check boxes run from 66 to 222 in 26-pixel steps. TypeGB follows at
		// 248.
		oDCCheckCBX = new XCheckBox10(this, 122, new Point(292, 66), new Dimension(200, 20), "Check");
		oDCCheckCBX.HyperLabel = new HyperLabel(new __Symbol("CheckCBX"), "Check");
		oDCCashCBX = new XCheckBox10(this, 123, new Point(292, 92), new Dimension(200, 20), "Cash");
		oDCCashCBX.HyperLabel = new HyperLabel(new __Symbol("CashCBX"), "Cash");
		oDCCardCBX = new XCheckBox10(this, 124, new Point(292, 118), new Dimension(200, 20), "Card");
		oDCCardCBX.HyperLabel = new HyperLabel(new __Symbol("CardCBX"), "Card");
		oDCDRCRCBX = new XCheckBox10(this, 125, new Point(292, 144), new Dimension(200, 20), "DRCR");
		oDCDRCRCBX.HyperLabel = new HyperLabel(new __Symbol("DRCRCBX"), "DRCR");
		oDCWireCBX = new XCheckBox10(this, 126, new Point(292, 170), new Dimension(200, 20), "Wire");
		oDCWireCBX.HyperLabel = new HyperLabel(new __Symbol("WireCBX"), "Wire");
		oDCWebCBX = new XCheckBox10(this, 127, new Point(292, 196), new Dimension(200, 20), "Web");
		oDCWebCBX.HyperLabel = new HyperLabel(new __Symbol("WebCBX"), "Web");
		oDCPayPalCBX = new XCheckBox10(this, 128, new Point(292, 222), new Dimension(200, 20), "Pay Pal");
		oDCPayPalCBX.HyperLabel = new HyperLabel(new __Symbol("PayPalCBX"), "Pay Pal");
		oDCTypeGB = new XGroupBox(this, 129, new Point(292, 248), new Dimension(240, 20), "Type");
		oDCTypeGB.HyperLabel = new HyperLabel(new __Symbol("TypeGB"), "Type");
		oDCLCodeSLE = new XLocationSLE(this, 130, new Point(292, 274), new Dimension(200, 22));
		oDCLCodeSLE.HyperLabel = new HyperLabel(new __Symbol("LCodeSLE"), "LCode");
		oDCLCodeDSLE = new XDescControl(this, 131, new Point(292, 302), new Dimension(200, 22));
		oDCLCodeDSLE.HyperLabel = new HyperLabel(new __Symbol("LCodeDSLE"), "LCode");
		oDCLocationGB = new XGroupBox(this, 132, new Point(292, 330), new Dimension(240, 20), "Location");
		oDCLocationGB.HyperLabel = new HyperLabel(new __Symbol("LocationGB"), "Location");
		// The Subtotal group holds the four radio buttons None, Location, Cash Acct and Item,
		// created next in 26-pixel steps from 382.
		oDCSubtotalRBG = new XRadioButtonGroup(this, 133, new Point(292, 356), new Dimension(240, 20), "Subtotal");
		oDCSubtotalRBG.HyperLabel = new HyperLabel(new __Symbol("SubtotalRBG"), "Subtotal");
		oCCNoneRB = new XRadioButton(this, 134, new Point(292, 382), new Dimension(200, 20), "None");
		oCCNoneRB.HyperLabel = new HyperLabel(new __Symbol("NoneRB"), "None");
		oCCLocationRB = new XRadioButton(this, 135, new Point(292, 408), new Dimension(200, 20), "Location");
		oCCLocationRB.HyperLabel = new HyperLabel(new __Symbol("LocationRB"), "Location");
		oCCCashAcctRB = new XRadioButton(this, 136, new Point(292, 434), new Dimension(200, 20), "Cash Acct");
		oCCCashAcctRB.HyperLabel = new HyperLabel(new __Symbol("CashAcctRB"), "Cash Acct");
		oCCItemRB = new XRadioButton(this, 137, new Point(292, 460), new Dimension(200, 20), "Item");
		oCCItemRB.HyperLabel = new HyperLabel(new __Symbol("ItemRB"), "Item");
		oDCBatchSLE = new XBatchSLE(this, 138, new Point(292, 486), new Dimension(200, 22));
		oDCBatchSLE.HyperLabel = new HyperLabel(new __Symbol("BatchSLE"), "Batch");
		oDCBatchDSLE = new XDescControl(this, 139, new Point(292, 514), new Dimension(200, 22));
		oDCBatchDSLE.HyperLabel = new HyperLabel(new __Symbol("BatchDSLE"), "Batch");
		// BatchDSLE at 514 ends the second column (514 + 22 + 6 = 542). BatchGB therefore opens a
		// third column at (572, 12).
		oDCBatchGB = new XGroupBox(this, 140, new Point(572, 12), new Dimension(240, 20), "Batch");
		oDCBatchGB.HyperLabel = new HyperLabel(new __Symbol("BatchGB"), "Batch");
		oDCFxHelp = new XHelpText(this, 143, new Point(572, 38), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// After the 16-high bar at 64, the next label is at 64 + 16 + 6 = 86.
		oDCPrintBar = new XProgressBar(this, 144, new Point(572, 64), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxRecords = new XFixedText(this, 145, new Point(572, 86), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxTotal = new XFixedText(this, 146, new Point(572, 112), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		// Buttons are at x 862, 290 right of the third column. Display is an XPushButton and Close
		// an XPushButtonBold.
		oCCPBDisplay = new XPushButton(this, 147, new Point(862, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButtonBold(this, 148, new Point(862, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// Both FillUsing calls come after every radio button they reference has been assigned.
		// Format maps Detail to "D" and Summary to "S".
		oDCFormatRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCDetailRB, "D" }),
			new __Array(new __Usual[] { oCCSummaryRB, "S" })
		}));
		// The Item button maps to "C", not "I". Values only need to be distinct within one group.
		oDCSubtotalRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCNoneRB, "N" }),
			new __Array(new __Usual[] { oCCLocationRB, "L" }),
			new __Array(new __Usual[] { oCCCashAcctRB, "A" }),
			new __Array(new __Usual[] { oCCItemRB, "C" })
		}));
		Caption = "Daily Cash Report";
		__PlainLayout();
		// PostInit runs last, after caption and layout. It gets args[0] and args[2], or NIL for
		// each one that is absent.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
