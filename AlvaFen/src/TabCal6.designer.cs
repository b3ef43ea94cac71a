using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class TabCal6 : XTabPage
{
    protected VO.FixedText oDCNameFx;
    protected XTextSLE oDCNameSLE;
    protected VO.FixedText oDCBallotFx;
    protected XTextSLE oDCBallotSLE;
    protected VO.FixedText oDCJurisdictionFx;
    protected XTextSLE oDCJurisdictionSLE;
    protected VO.RadioButtonGroup oDCSupportRBG;
    protected VO.RadioButton oCCSupportRB;
    protected VO.RadioButton oCCOpposeRB;
    protected VO.GroupBox oDCGroupBox1;
    protected XFixedText oDCOfficeFx;
    protected XArraySLE oDCOfficeSLE;
    protected VO.FixedText oDCDistrictFx;
    protected XFixedText oDCJurisFx;
    protected XArraySLE oDCJurisSLE;
    protected XTextSLE oDCDistrictSLE;
    protected XTextSLE oDCCandSuffixSLE;
    protected XTextSLE oDCCandLNameSLE;
    protected XTextSLE oDCCandFNameSLE;
    protected XTextSLE oDCCandPrefixSLE;
    protected VO.FixedText oDCPrefixFx;
    protected VO.FixedText oDCFirstNameFx;
    protected VO.FixedText oDCLastNameFx;
    protected VO.FixedText oDCSuffixFx;

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] x)
    {
        oDCNameSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCBallotSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCJurisdictionSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCandLNameSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCandFNameSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCandPrefixSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCandSuffixSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCOfficeSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCJurisSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCDistrictSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCNameSLE.ParentMs = "Enter the name of ballot issue.";
        oDCBallotSLE.ParentMs = "Enter the ballot number";
        oDCJurisdictionSLE.ParentMs = "Enter the voting jurisdiction of the ballot issue.  An example would be 'Statewide' for a state issue.";
        oDCCandLNameSLE.ParentMs = "Enter the person's LAST NAME";
        oDCCandFNameSLE.ParentMs = "Enter the person's FIRST NAME";
        oDCCandPrefixSLE.ParentMs = "Enter the person's PREFIX or TITLE, such as Mr, Mrs or Dr";
        oDCCandSuffixSLE.ParentMs = "Enter the person's SUFFIX, such as Jr, Sr, III, MD";
        oDCOfficeSLE.ParentMs = "";
        oDCJurisSLE.ParentMs = "";
        oDCDistrictSLE.ParentMs = "";
        return __Usual._NIL;
    }

    public virtual __Usual BallotSLE
    {
        get { return new __Usual(new __Usual((object)oDCBallotSLE)); }
    }

    public virtual __Usual CandFNameSLE
    {
        get { return new __Usual(new __Usual((object)oDCCandFNameSLE)); }
    }

    public virtual __Usual CandLNameSLE
    {
        get { return new __Usual(new __Usual((object)oDCCandLNameSLE)); }
    }

    public virtual __Usual CandPrefixSLE
    {
        get { return new __Usual(new __Usual((object)oDCCandPrefixSLE)); }
    }

    public virtual __Usual CandSuffixSLE
    {
        get { return new __Usual(new __Usual((object)oDCCandSuffixSLE)); }
    }

    public virtual __Usual DistrictSLE
    {
        get { return new __Usual(new __Usual((object)oDCDistrictSLE)); }
    }

    public virtual __Usual JurisdictionSLE
    {
        get { return new __Usual(new __Usual((object)oDCJurisdictionSLE)); }
    }

    public virtual __Usual JurisSLE
    {
        get { return new __Usual(new __Usual((object)oDCJurisSLE)); }
    }

    public virtual __Usual NameSLE
    {
        get { return new __Usual(new __Usual((object)oDCNameSLE)); }
    }

    public virtual __Usual OfficeSLE
    {
        get { return new __Usual(new __Usual((object)oDCOfficeSLE)); }
    }

    public virtual __Usual SupportRBG
    {
        get { return new __Usual(new __Usual((object)oDCSupportRBG)); }
    }
}
