/*
 * Runs a tab page holding a statement-type radio group and an amendment section. The amendment
 * sequence-number and explanation editors follow the Amended check box: ButtonClick enables both
 * while the box is checked and disables both when it is cleared. PostInit gives the three
 * amendment controls the parent window's FxHelp value and a message, and the properties return the
 * controls as __Usual values.
 */
using XSharp;
using VO;

#pragma warning disable 1591

public partial class TabCal2 : XTabPage
{
    protected RadioButtonGroup oDCStmtTypeRBG;
    protected XRadioButton oCCPreElectRB;
    protected XRadioButton oCCSemiAnnualRB;
    protected XRadioButton oCCTerminationRB;
    protected XRadioButton oCCQuarterlyRB;
    protected XRadioButton oCCOddYearRB;
    protected XRadioButton oCCSupplementRB;
    protected XNumberSLE oDCAmendSeqSLE;
    protected XFixedText oDCSequenceFx;
    protected XCheckBox oDCAmendedCBX;
    protected XMultiLineEdit oDCAmendmentMLE;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual controlValue = __Usual.ToObject(oControlEvent) != null
            ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control")
            : default(__Usual);
        Control oCtrl = (Control)__Usual.ToObject(controlValue);
        base.ButtonClick(new __Usual[] { oControlEvent });
        // When SkipEdit is true, the base handler has already run and the amendment editors keep
        // their current state.
        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }
        // Only the enabled state changes here; the editors' contents are never touched, so a
        // sequence number or explanation typed earlier stays in place after disabling.
        if ((__Symbol)oCtrl.NameSym == FormSymbols._amendedcbx)
        {
            if (__Usual.__InexactEquals(oDCAmendedCBX.Checked, true))
            {
                oDCAmendSeqSLE.Enable();
                oDCAmendmentMLE.Enable();
            }
            else
            {
                oDCAmendSeqSLE.Disable();
                oDCAmendmentMLE.Disable();
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // The statement-type group and its radio buttons get no FxHelp value or message here.
        oDCAmendedCBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAmendSeqSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAmendmentMLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        oDCAmendedCBX.ParentMs = "Check this box if you're filing an amendment.";
        oDCAmendSeqSLE.ParentMs = "Enter the sequence number, starting with 1 for the first amendment.";
        oDCAmendmentMLE.ParentMs = "Enter the explanation, if any, for the amendment.";

        return __Usual._NIL;
    }

    /// <summary>
    /// Read-only accessors for the amendment controls and the statement-type group.
    /// </summary>
    public virtual __Usual AmendedCBX
    {
        get { return oDCAmendedCBX; }
    }

    public virtual __Usual AmendmentMLE
    {
        get { return oDCAmendmentMLE; }
    }

    public virtual __Usual AmendSeqSLE
    {
        get { return oDCAmendSeqSLE; }
    }

    public virtual __Usual StmtTypeRBG
    {
        get { return oDCStmtTypeRBG; }
    }
}
