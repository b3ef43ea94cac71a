// Constructor of CheckParamDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CheckParamDiag
{
	/// <summary>
	/// Builds the check-layout dialog. The base constructor gets the full argument list first, then
	/// the controls are built in a first column, a second label column and a button column.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CheckParamDiag(params __Usual[] args) : base(args)
	{
		// The three leading checkboxes are 20 high and step 26 pixels apart.
		oDCFieldCBX = new CheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "Field");
		oDCFieldCBX.HyperLabel = new HyperLabel(new __Symbol("FieldCBX"), "Field");
		oDCCheckNoCBX = new CheckBox(this, 101, new Point(12, 38), new Dimension(200, 20), "Check No");
		oDCCheckNoCBX.HyperLabel = new HyperLabel(new __Symbol("CheckNoCBX"), "Check No");
		oDCAddressCBX = new CheckBox(this, 102, new Point(12, 64), new Dimension(200, 20), "Address");
		oDCAddressCBX.HyperLabel = new HyperLabel(new __Symbol("AddressCBX"), "Address");
		// Edit boxes come in row/column pairs, one pair per item: check, date, payee, amount,
		// spell and sign. Each pair is created row first. All are XTextSLE, so the values are
		// entered as text.
		oDCCheckRowSLE = new XTextSLE(this, 103, new Point(12, 90), new Dimension(200, 22));
		oDCCheckRowSLE.HyperLabel = new HyperLabel(new __Symbol("CheckRowSLE"), "Check Row");
		oDCCheckColSLE = new XTextSLE(this, 104, new Point(12, 118), new Dimension(200, 22));
		oDCCheckColSLE.HyperLabel = new HyperLabel(new __Symbol("CheckColSLE"), "Check Col");
		oDCDateRowSLE = new XTextSLE(this, 105, new Point(12, 146), new Dimension(200, 22));
		oDCDateRowSLE.HyperLabel = new HyperLabel(new __Symbol("DateRowSLE"), "Date Row");
		oDCDateColSLE = new XTextSLE(this, 106, new Point(12, 174), new Dimension(200, 22));
		oDCDateColSLE.HyperLabel = new HyperLabel(new __Symbol("DateColSLE"), "Date Col");
		oDCPayeeRowSLE = new XTextSLE(this, 107, new Point(12, 202), new Dimension(200, 22));
		oDCPayeeRowSLE.HyperLabel = new HyperLabel(new __Symbol("PayeeRowSLE"), "Payee Row");
		oDCPayeeColSLE = new XTextSLE(this, 108, new Point(12, 230), new Dimension(200, 22));
		oDCPayeeColSLE.HyperLabel = new HyperLabel(new __Symbol("PayeeColSLE"), "Payee Col");
		oDCAmtRowSLE = new XTextSLE(this, 109, new Point(12, 258), new Dimension(200, 22));
		oDCAmtRowSLE.HyperLabel = new HyperLabel(new __Symbol("AmtRowSLE"), "Amt Row");
		oDCAmtColSLE = new XTextSLE(this, 110, new Point(12, 286), new Dimension(200, 22));
		oDCAmtColSLE.HyperLabel = new HyperLabel(new __Symbol("AmtColSLE"), "Amt Col");
		oDCSpellRowSLE = new XTextSLE(this, 111, new Point(12, 314), new Dimension(200, 22));
		oDCSpellRowSLE.HyperLabel = new HyperLabel(new __Symbol("SpellRowSLE"), "Spell Row");
		oDCSpellColSLE = new XTextSLE(this, 112, new Point(12, 342), new Dimension(200, 22));
		oDCSpellColSLE.HyperLabel = new HyperLabel(new __Symbol("SpellColSLE"), "Spell Col");
		oDCSignRowSLE = new XTextSLE(this, 113, new Point(12, 370), new Dimension(200, 22));
		oDCSignRowSLE.HyperLabel = new HyperLabel(new __Symbol("SignRowSLE"), "Sign Row");
		oDCSignColSLE = new XTextSLE(this, 114, new Point(12, 398), new Dimension(200, 22));
		oDCSignColSLE.HyperLabel = new HyperLabel(new __Symbol("SignColSLE"), "Sign Col");
		// The memo pair is the only one created column first: MemColSLE gets ID 115 and MemRowSLE
		// 116.
		oDCMemColSLE = new XTextSLE(this, 115, new Point(12, 426), new Dimension(200, 22));
		oDCMemColSLE.HyperLabel = new HyperLabel(new __Symbol("MemColSLE"), "Mem Col");
		oDCMemRowSLE = new XTextSLE(this, 116, new Point(12, 454), new Dimension(200, 22));
		oDCMemRowSLE.HyperLabel = new HyperLabel(new __Symbol("MemRowSLE"), "Mem Row");
		oDCThreePartCBX = new CheckBox(this, 117, new Point(12, 482), new Dimension(200, 20), "Three Part");
		oDCThreePartCBX.HyperLabel = new HyperLabel(new __Symbol("ThreePartCBX"), "Three Part");
		oDCRowColFx = new FixedText(this, 118, new Point(12, 508), new Dimension(200, 20), "Row Col");
		oDCRowColFx.HyperLabel = new HyperLabel(new __Symbol("RowColFx"), "Row Col");
		// CheckNoFx at y=534 is the last control in the first column.
		oDCCheckNoFx = new XFixedText(this, 119, new Point(12, 534), new Dimension(200, 20), "Check No");
		oDCCheckNoFx.HyperLabel = new HyperLabel(new __Symbol("CheckNoFx"), "Check No");
		// The labels continue in a second column at x=292, which is 12+240+40, restarting at y=12
		// with the 26-pixel step for 20-high text.
		oDCDateFx = new XFixedText(this, 120, new Point(292, 12), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		oDCPayeeFx = new XFixedText(this, 121, new Point(292, 38), new Dimension(200, 20), "Payee");
		oDCPayeeFx.HyperLabel = new HyperLabel(new __Symbol("PayeeFx"), "Payee");
		oDCAmountFx = new XFixedText(this, 122, new Point(292, 64), new Dimension(200, 20), "Amount");
		oDCAmountFx.HyperLabel = new HyperLabel(new __Symbol("AmountFx"), "Amount");
		oDCSpellFx = new XFixedText(this, 123, new Point(292, 90), new Dimension(200, 20), "Spell");
		oDCSpellFx.HyperLabel = new HyperLabel(new __Symbol("SpellFx"), "Spell");
		oDCSignatureFx = new XFixedText(this, 124, new Point(292, 116), new Dimension(200, 20), "Signature");
		oDCSignatureFx.HyperLabel = new HyperLabel(new __Symbol("SignatureFx"), "Signature");
		oDCMemoFx = new XFixedText(this, 125, new Point(292, 142), new Dimension(200, 20), "Memo");
		oDCMemoFx.HyperLabel = new HyperLabel(new __Symbol("MemoFx"), "Memo");
		// FxHelp takes ID 126 and the buttons take 129 and 130, so 127 and 128 are not used in
		// this window.
		oDCFxHelp = new XFixedText(this, 126, new Point(292, 168), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// With two columns the buttons move to x=582, 50 pixels past a 240-wide control at 292
		// (292+240+50). Save and Close are plain PushButton instances.
		oCCPBSave = new PushButton(this, 129, new Point(582, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBClose = new PushButton(this, 130, new Point(582, 44), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		Caption = "Check Parameters";
		__PlainLayout();
		// PostInit gets args[0] and args[2] when present and NIL otherwise; oResourceID is not
		// passed on.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
