/*
 * Three tab pages of a loan form: bank and signer details, collateral, and loan terms with up to
 * four guarantors. Each class keeps its controls in protected fields and hands them out through
 * virtual read-only properties typed as the late-bound __Usual. PostInit pairs each lookup edit
 * (the vendor, or a guarantor) with the lookup control that shows its description, and sets its
 * ClientNo to zero. TabLoanInfo also handles events: clicking the forgiven checkbox enables or
 * blanks the forgiven date, and leaving the payment or a guarantor field recomputes the balance or
 * clears that guarantor's amount.
 */
using System;
using XSharp;

public partial class TabBankInfo : XTabPage
{
    /// <summary>
    /// Vendor lookup edit; PostInit makes oDCVenDescSLE its description control.
    /// </summary>
    protected XVendorSLE oDCVendorSLE;
    protected XLookupCtrl oDCVenDescSLE;
    /// <summary>
    /// Representative name parts: prefix, first, middle, last and suffix.
    /// </summary>
    protected XTextSLE oDCRepPrefixSLE;
    protected XTextSLE oDCRepFNameSLE;
    protected XTextSLE oDCRepMNameSLE;
    protected XTextSLE oDCRepLNameSLE;
    protected XTextSLE oDCRepSuffixSLE;
    protected XTextSLE oDCTitleSLE;
    /// <summary>
    /// The same five name parts again, under the T prefix.
    /// </summary>
    protected XTextSLE oDCTPrefixSLE;
    protected XTextSLE oDCTFNameSLE;
    protected XTextSLE oDCTMNameSLE;
    protected XTextSLE oDCTLNameSLE;
    protected XTextSLE oDCTSuffixSLE;
    protected XDateSLE oDCDateSignedSLE;
    protected XDateSLE oDCDateSLE;
    /// <summary>
    /// Due date and percent are plain text edits rather than date or number controls, so their
    /// contents are not parsed here.
    /// </summary>
    protected XTextSLE oDCDueDateSLE;
    protected XNumberSLE oDCAmountSLE;
    protected XTextSLE oDCPercentSLE;
    protected XCheckBox oDCRestructuredCBX;
    protected XNumberSLE oDCDrawSLE;
    protected XNumberSLE oDCBalanceSLE;
    protected VO.FixedText oDCPercentFx;
    protected VO.FixedText oDCTermsFx;
    protected VO.FixedText oDCAmountFx;
    protected VO.FixedText oDCDateFx;
    protected VO.GroupBox oDCBankGB;
    protected VO.GroupBox oDCGroupBox1;
    protected VO.GroupBox oDCGroupBox2;
    protected VO.GroupBox oDCGroupBox4;
    protected VO.FixedText oDCFixedText6;
    protected VO.FixedText oDCFixedText7;
    protected VO.FixedText oDCRepFx;
    protected VO.FixedText oDCTitleFx;
    protected VO.FixedText oDCDateSignedFx;
    protected VO.FixedText oDCTreasFx;

    /// <summary>
    /// Links the vendor edit to its description control and sets its ClientNo to zero, then returns
    /// NIL.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        oDCVendorSLE.DescCtrl = oDCVenDescSLE;
        oDCVendorSLE.ClientNo = 0;
        return __Usual._NIL;
    }

    /// <summary>
    /// Each property returns the control itself, wrapped as a __Usual, so callers can reach the
    /// control by name.
    /// </summary>
    public virtual __Usual AmountSLE => oDCAmountSLE;
    public virtual __Usual BalanceSLE => oDCBalanceSLE;
    public virtual __Usual DateSignedSLE => oDCDateSignedSLE;
    public virtual __Usual DateSLE => oDCDateSLE;
    public virtual __Usual DrawSLE => oDCDrawSLE;
    public virtual __Usual DueDateSLE => oDCDueDateSLE;
    public virtual __Usual PercentSLE => oDCPercentSLE;
    public virtual __Usual RepFNameSLE => oDCRepFNameSLE;
    public virtual __Usual RepLNameSLE => oDCRepLNameSLE;
    public virtual __Usual RepMNameSLE => oDCRepMNameSLE;
    public virtual __Usual RepPrefixSLE => oDCRepPrefixSLE;
    public virtual __Usual RepSuffixSLE => oDCRepSuffixSLE;
    public virtual __Usual RestructuredCBX => oDCRestructuredCBX;
    public virtual __Usual TFNameSLE => oDCTFNameSLE;
    public virtual __Usual TitleSLE => oDCTitleSLE;
    public virtual __Usual TLNameSLE => oDCTLNameSLE;
    public virtual __Usual TMNameSLE => oDCTMNameSLE;
    public virtual __Usual TPrefixSLE => oDCTPrefixSLE;
    public virtual __Usual TSuffixSLE => oDCTSuffixSLE;
    public virtual __Usual VenDescSLE => oDCVenDescSLE;
    public virtual __Usual VendorSLE => oDCVendorSLE;
}

public partial class TabCollateral : XTabPage
{
    /// <summary>
    /// Current and future collateral each have a checkbox, a free-text description and an amount.
    /// </summary>
    protected XCheckBox oDCCollateralCBX;
    protected XMultiLineEdit oDCCollateralMLE;
    protected XNumberSLE oDCCollateralSLE;
    protected XCheckBox oDCLenderCBX;
    protected VO.FixedText oDCCollateralFx;
    protected XMultiLineEdit oDCFutureMLE;
    protected XCheckBox oDCFutureCBX;
    protected XNumberSLE oDCFutureSLE;
    protected VO.FixedText oDCFutureFx;
    protected XMultiLineEdit oDCBasisMLE;
    protected VO.FixedText oDCBasisFx;

    /// <summary>
    /// Controls exposed the same way as on the bank tab; the fixed texts are not exposed.
    /// </summary>
    public virtual __Usual BasisMLE => oDCBasisMLE;
    public virtual __Usual CollateralCBX => oDCCollateralCBX;
    public virtual __Usual CollateralMLE => oDCCollateralMLE;
    public virtual __Usual CollateralSLE => oDCCollateralSLE;
    public virtual __Usual FutureCBX => oDCFutureCBX;
    public virtual __Usual FutureMLE => oDCFutureMLE;
    public virtual __Usual FutureSLE => oDCFutureSLE;
    public virtual __Usual LenderCBX => oDCLenderCBX;
}

public partial class TabLoanInfo : XTabPage
{
    /// <summary>
    /// Cached symbols compared with the NameSym of the control that raised an event, to tell which
    /// control it was.
    /// </summary>
    private static readonly __Symbol SymForgivenCBX = new __Symbol("FORGIVENCBX");
    private static readonly __Symbol SymPaymentSLE = new __Symbol("PAYMENTSLE");
    private static readonly __Symbol SymGuar1SLE = new __Symbol("GUAR1SLE");
    private static readonly __Symbol SymGuar2SLE = new __Symbol("GUAR2SLE");
    private static readonly __Symbol SymGuar3SLE = new __Symbol("GUAR3SLE");
    private static readonly __Symbol SymGuar4SLE = new __Symbol("GUAR4SLE");

    protected VO.FixedText oDCDateFx;
    /// <summary>
    /// Its text buffer is read as the loan amount when the balance is recomputed.
    /// </summary>
    protected XFixedText oDCFxDate;
    protected VO.FixedText oDCAmountFx;
    protected XFixedText oDCFxAmount;
    protected XTextSLE oDCDueDateSLE;
    protected XTextSLE oDCPercentSLE;
    protected XNumberSLE oDCPaymentSLE;
    /// <summary>
    /// Filled in by EditFocusChange as amount minus payment.
    /// </summary>
    protected XNumberSLE oDCBalanceSLE;
    protected VO.CheckBox oDCSecuredCBX;
    protected VO.CheckBox oDCPersonalCBX;
    protected VO.CheckBox oDCBankCBX;
    protected VO.FixedText oDCPaymentsFx;
    protected VO.FixedText oDCBalanceFx;
    protected VO.FixedText oDCTermsFx;
    protected VO.FixedText oDCPercentFx;
    /// <summary>
    /// Four guarantor slots, each a person lookup edit, its description control and a guaranteed
    /// amount.
    /// </summary>
    protected XPersonSLE oDCGuar1SLE;
    protected XLookupCtrl oDCName1SLE;
    protected XNumberSLE oDCGAmt1SLE;
    protected XPersonSLE oDCGuar2SLE;
    protected XLookupCtrl oDCName2SLE;
    protected XNumberSLE oDCGAmt2SLE;
    protected XPersonSLE oDCGuar3SLE;
    protected XLookupCtrl oDCName3SLE;
    protected XNumberSLE oDCGAmt3SLE;
    protected XPersonSLE oDCGuar4SLE;
    protected XLookupCtrl oDCName4SLE;
    protected XNumberSLE oDCGAmt4SLE;
    /// <summary>
    /// The forgiven date is kept enabled only while this box is checked; ButtonClick toggles it.
    /// </summary>
    protected XCheckBox oDCForgivenCBX;
    protected XDateSLE oDCForgivenDateSLE;
    protected VO.GroupBox oDCGuarantorsGB;
    protected VO.FixedText oDCFixedText9;
    protected VO.FixedText oDCFixedText10;
    protected VO.FixedText oDCFixedText12;

    /// <summary>
    /// Runs the base click handling first, then, unless SkipEdit is set, reacts only to a click on
    /// the forgiven checkbox.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] args)
    {
        // The event arrives as the first argument; a missing argument becomes NIL.
        __Usual oControlEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        object eventObject = __Usual.ToObject(oControlEvent);
        VO.Control oControl = null;
        if (eventObject != null)
        {
            // Late-bound read of the event's Control property.
            oControl = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(eventObject, "Control"));
        }

        base.ButtonClick(oControlEvent);
        bool skipEdit = SkipEdit;
        if (!skipEdit)
        {
            // Clicks on any other control get only the base handling.
            if ((__Symbol)oControl.NameSym == SymForgivenCBX)
            {
                if (oDCForgivenCBX.Checked == true)
                {
                    oDCForgivenDateSLE.Enable();
                    // Focus moves to the date so it can be typed right after ticking the box.
                    oDCForgivenDateSLE.SetFocus();
                }
                else
                {
                    // Unticking blanks the date with a date parsed from ten spaces before
                    // disabling the field, so a forgiven date is not kept once the box is cleared.
                    oDCForgivenDateSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
                    oDCForgivenDateSLE.Disable();
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Acts only when a control loses focus, picking the follow-up step by the control's name
    /// symbol.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        object eventObject = __Usual.ToObject(oEditFocusChangeEvent);
        VO.Control oControl = null;
        if (eventObject != null)
        {
            oControl = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(eventObject, "Control"));
        }

        base.EditFocusChange(oEditFocusChangeEvent);
        // Read from the event object after the base handler has run.
        bool gotFocus = XSharp.RT.Functions.IVarGet(eventObject, "GotFocus");
        if (!gotFocus)
        {
            __Symbol nameSym = (__Symbol)oControl.NameSym;
            if (nameSym == SymPaymentSLE)
            {
                // Balance is the amount text parsed as a number minus the payment; for an amount
                // of "1000.00" and a payment of 250 the balance becomes 750.
                oDCBalanceSLE.Buffer = XSharp.RT.Functions.Val((string)oDCFxAmount.Buffer) - oDCPaymentSLE.Buffer;
            }
            else if (nameSym == SymGuar1SLE)
            {
                // An empty guarantor, held as zero, zeroes that slot's amount so no amount is left
                // without a guarantor; a nonzero guarantor leaves the amount as typed.
                if (oDCGuar1SLE.Buffer == 0)
                {
                    oDCGAmt1SLE.Buffer = 0;
                }
            }
            else if (nameSym == SymGuar2SLE)
            {
                if (oDCGuar2SLE.Buffer == 0)
                {
                    oDCGAmt2SLE.Buffer = 0;
                }
            }
            else if (nameSym == SymGuar3SLE)
            {
                if (oDCGuar3SLE.Buffer == 0)
                {
                    oDCGAmt3SLE.Buffer = 0;
                }
            }
            else if (nameSym == SymGuar4SLE)
            {
                if (oDCGuar4SLE.Buffer == 0)
                {
                    oDCGAmt4SLE.Buffer = 0;
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Pairs each guarantor edit with its name control and sets each ClientNo to zero, in the same
    /// way the bank tab wires its vendor edit.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        oDCGuar1SLE.DescCtrl = oDCName1SLE;
        oDCGuar2SLE.DescCtrl = oDCName2SLE;
        oDCGuar3SLE.DescCtrl = oDCName3SLE;
        oDCGuar4SLE.DescCtrl = oDCName4SLE;
        oDCGuar1SLE.ClientNo = 0;
        oDCGuar2SLE.ClientNo = 0;
        oDCGuar3SLE.ClientNo = 0;
        oDCGuar4SLE.ClientNo = 0;
        // Instr tests whether the global's value occurs within the string "FUMG"; only then is the
        // bank checkbox tooltip extended with the Schedule C1 note.
        if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
        {
            oDCBankCBX.ToolTipText += "  You MUST check this box to generate Schedule C1.";
        }
        // Unlike the bank tab's PostInit, this one returns true rather than NIL.
        return true;
    }

    /// <summary>
    /// Exposes the input controls plus the FxAmount and FxDate fixed texts.
    /// </summary>
    public virtual __Usual BalanceSLE => oDCBalanceSLE;
    public virtual __Usual BankCBX => oDCBankCBX;
    public virtual __Usual DueDateSLE => oDCDueDateSLE;
    public virtual __Usual ForgivenCBX => oDCForgivenCBX;
    public virtual __Usual ForgivenDateSLE => oDCForgivenDateSLE;
    public virtual __Usual FxAmount => oDCFxAmount;
    public virtual __Usual FxDate => oDCFxDate;
    public virtual __Usual GAmt1SLE => oDCGAmt1SLE;
    public virtual __Usual GAmt2SLE => oDCGAmt2SLE;
    public virtual __Usual GAmt3SLE => oDCGAmt3SLE;
    public virtual __Usual GAmt4SLE => oDCGAmt4SLE;
    public virtual __Usual Guar1SLE => oDCGuar1SLE;
    public virtual __Usual Guar2SLE => oDCGuar2SLE;
    public virtual __Usual Guar3SLE => oDCGuar3SLE;
    public virtual __Usual Guar4SLE => oDCGuar4SLE;
    public virtual __Usual Name1SLE => oDCName1SLE;
    public virtual __Usual Name2SLE => oDCName2SLE;
    public virtual __Usual Name3SLE => oDCName3SLE;
    public virtual __Usual Name4SLE => oDCName4SLE;
    public virtual __Usual PaymentSLE => oDCPaymentSLE;
    public virtual __Usual PercentSLE => oDCPercentSLE;
    public virtual __Usual PersonalCBX => oDCPersonalCBX;
    public virtual __Usual SecuredCBX => oDCSecuredCBX;
}
