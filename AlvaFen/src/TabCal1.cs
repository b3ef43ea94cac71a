/*
 * Runs a tab page whose four committee-type check boxes act as a mutually exclusive set, the first
 * three each tied to a radio group of sub-choices. ButtonClick reacts to a box being checked by
 * calling EnableDisableBoxes with that box's number. That call enables the matching group and
 * unchecks, blanks and disables the others. If a click leaves all four boxes unchecked, the
 * candidate box is turned back on. PostInit gives the date, cash and check-box controls the parent
 * window's FxHelp value and a message, and the read-only properties return the controls as __Usual
 * values.
 */
using XSharp;
using VO;

#pragma warning disable 1591

public partial class TabCal1 : XTabPage
{
    protected XFixedText oDCFixedText1;
    protected XDateSLE oDCDate1SLE;
    protected XFixedText ToLabel;
    protected XDateSLE oDCDate2SLE;
    protected XFixedText oDCElDateFx;
    protected XDateSLE oDCElDateSLE;
    protected FixedText oDCBeginCashFx;
    protected XNumberSLE oDCBeginCashSLE;
    protected GroupBox oDCCmteTypeGB;
    protected XCheckBox CandidateCheck;
    /// <summary>
    /// Enabled only while CandidateCheck is the chosen box; otherwise EnableDisableBoxes blanks and
    /// disables it.
    /// </summary>
    protected RadioButtonGroup oDCCandRBG;
    protected XRadioButton oCCCandRB;
    protected XRadioButton oCCRecallRB;
    protected RadioButtonGroup GeneralRadioGroup;
    protected XRadioButton oCCSponsoredRB;
    protected XRadioButton oCCSmallConRB;
    protected XRadioButton oCCPartyRB;
    /// <summary>
    /// Choice 4 in EnableDisableBoxes; it has no radio group, so choosing it leaves all three
    /// groups disabled.
    /// </summary>
    protected XCheckBox PrimaryCheck;
    protected RadioButtonGroup oDCBallotRBG;
    protected XCheckBox BallotCheck;
    protected XRadioButton oCCBalPrimaryRB;
    protected XRadioButton oCCBalControlRB;
    protected XRadioButton oCCBalSponsorRB;
    protected XCheckBox GeneralCheck;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        // Clipper-style positional argument; a missing first argument becomes NIL.
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual controlValue = __Usual.ToObject(oControlEvent) != null
            ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control")
            : default(__Usual);
        Control oCtrl = (Control)__Usual.ToObject(controlValue);
        // The base handler runs first, even when SkipEdit then stops the rest.
        base.ButtonClick(new __Usual[] { oControlEvent });
        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }
        // Each of the four blocks below acts only when the clicked control is that box and it is
        // now checked; unchecking a box falls through to the all-clear test at the end.
        if ((__Symbol)oCtrl.NameSym == FormSymbols._candcbx)
        {
            if (__Usual.__InexactEquals(CandidateCheck.Checked, true))
            {
                EnableDisableBoxes(1);
            }
        }
        if ((__Symbol)oCtrl.NameSym == FormSymbols._gencbx)
        {
            if (__Usual.__InexactEquals(GeneralCheck.Checked, true))
            {
                EnableDisableBoxes(2);
            }
        }
        if ((__Symbol)oCtrl.NameSym == FormSymbols._ballotcbx)
        {
            if (__Usual.__InexactEquals(BallotCheck.Checked, true))
            {
                EnableDisableBoxes(3);
            }
        }
        if ((__Symbol)oCtrl.NameSym == FormSymbols._primcbx)
        {
            if (__Usual.__InexactEquals(PrimaryCheck.Checked, true))
            {
                EnableDisableBoxes(4);
            }
        }
        // Keeps one box chosen. If the user unchecks Ballot while it is the only box on, all four
        // are false here. Candidate is then rechecked, and EnableDisableBoxes(1) re-enables its
        // group while blanking and disabling the ballot group.
        if (__Usual.__InexactEquals(CandidateCheck.Checked, false) && __Usual.__InexactEquals(GeneralCheck.Checked, false) && __Usual.__InexactEquals(BallotCheck.Checked, false) && __Usual.__InexactEquals(PrimaryCheck.Checked, false))
        {
            CandidateCheck.Checked = true;
            EnableDisableBoxes(1);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the page for choice nParact (1 Candidate, 2 General, 3 Ballot, 4 Primary). The matching
    /// group is enabled, every other box is unchecked, and every other group is given a one-space
    /// value and disabled. It never checks the chosen box itself, so callers check it first. For
    /// example, 3 enables oDCBallotRBG and clears Candidate, General and Primary as well as the
    /// candidate and general groups.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableBoxes(params __Usual[] args)
    {
        __Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParact, 1))
        {
            oDCCandRBG.Enable();
        }
        else
        {
            CandidateCheck.Checked = false;
            // Overwriting the value with a single space before disabling leaves the group holding
            // no earlier choice.
            oDCCandRBG.Value = XSharp.Core.Functions.Space(1u);
            oDCCandRBG.Disable();
        }

        if (__Usual.__InexactEquals(nParact, 2))
        {
            GeneralRadioGroup.Enable();
        }
        else
        {
            GeneralCheck.Checked = false;
            GeneralRadioGroup.Value = XSharp.Core.Functions.Space(1u);
            GeneralRadioGroup.Disable();
        }

        if (__Usual.__InexactEquals(nParact, 3))
        {
            oDCBallotRBG.Enable();
        }
        else
        {
            BallotCheck.Checked = false;
            oDCBallotRBG.Value = XSharp.Core.Functions.Space(1u);
            oDCBallotRBG.Disable();
        }

        // Primary has no radio group, so only its box is cleared.
        if (__Usual.__InexactNotEquals(nParact, 4))
        {
            PrimaryCheck.Checked = false;
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Each editable control gets the parent window's FxHelp value and, below, its own message;
        // labels and radio groups get neither. All four check boxes share one message.
        oDCBeginCashSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCElDateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        CandidateCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        GeneralCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        BallotCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        PrimaryCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        oDCBeginCashSLE.ParentMs = "Enter the BEGINNING CASH BALANCE.";
        oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of the reporting period.  Hit <F3> for a calendar.";
        oDCDate2SLE.ParentMs = "Enter the ENDING DATE of the reporting period.  Hit <F3> for a calendar.";
        oDCElDateSLE.ParentMs = "If this is a pre- or post-election report, enter the date of the appropriate election.  Hit <F3> for a calendar.";
        CandidateCheck.ParentMs = "Check the appropriate committee type.";
        GeneralCheck.ParentMs = "Check the appropriate committee type.";
        BallotCheck.ParentMs = "Check the appropriate committee type.";
        PrimaryCheck.ParentMs = "Check the appropriate committee type.";

        return __Usual._NIL;
    }

    /// <summary>
    /// Read-only accessors whose names differ from the fields: for example, CandCBX returns
    /// CandidateCheck and GenRBG returns GeneralRadioGroup.
    /// </summary>
    public virtual __Usual BallotCBX
    {
        get { return BallotCheck; }
    }

    public virtual __Usual BallotRBG
    {
        get { return oDCBallotRBG; }
    }

    public virtual __Usual BeginCashSLE
    {
        get { return oDCBeginCashSLE; }
    }

    public virtual __Usual CandCBX
    {
        get { return CandidateCheck; }
    }

    public virtual __Usual CandRBG
    {
        get { return oDCCandRBG; }
    }

    public virtual __Usual Date1SLE
    {
        get { return oDCDate1SLE; }
    }

    public virtual __Usual Date2SLE
    {
        get { return oDCDate2SLE; }
    }

    public virtual __Usual ElDateSLE
    {
        get { return oDCElDateSLE; }
    }

    public virtual __Usual GenCBX
    {
        get { return GeneralCheck; }
    }

    public virtual __Usual GenRBG
    {
        get { return GeneralRadioGroup; }
    }

    public virtual __Usual PrimCBX
    {
        get { return PrimaryCheck; }
    }
}
