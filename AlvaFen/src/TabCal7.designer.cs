using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class TabCal7 : XTabPage
{
    protected VO.GroupBox oDCGroupBox1;
    protected XTextSLE oDCName1SLE;
    protected XArraySLE oDCOffice1SLE;
    protected VO.RadioButtonGroup oDCSupport1RBG;
    protected XRadioButton oCCSupport1RB;
    protected XRadioButton oCCOppose1RB;
    protected XTextSLE oDCName2SLE;
    protected XArraySLE oDCOffice2SLE;
    protected VO.RadioButtonGroup oDCSupport2RBG;
    protected XRadioButton oCCSupport2RB;
    protected XRadioButton oCCOppose2RB;
    protected XTextSLE oDCName3SLE;
    protected XArraySLE oDCOffice3SLE;
    protected VO.RadioButtonGroup oDCSupport3RBG;
    protected XRadioButton oCCSupport3RB;
    protected XRadioButton oCCOppose3RB;
    protected XTextSLE oDCName4SLE;
    protected XArraySLE oDCOffice4SLE;
    protected VO.RadioButtonGroup oDCSupport4RBG;
    protected XRadioButton oCCSupport4RB;
    protected XRadioButton oCCOppose4RB;
    protected VO.FixedText oDCFixedText1;
    protected VO.FixedText oDCFixedText2;

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] x)
    {
        oDCName1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCName2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCName3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCName4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCOffice1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCOffice2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCOffice3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCOffice4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        return __Usual._NIL;
    }

    public virtual __Usual Name1SLE
    {
        get { return new __Usual(new __Usual((object)oDCName1SLE)); }
    }

    public virtual __Usual Name2SLE
    {
        get { return new __Usual(new __Usual((object)oDCName2SLE)); }
    }

    public virtual __Usual Name3SLE
    {
        get { return new __Usual(new __Usual((object)oDCName3SLE)); }
    }

    public virtual __Usual Name4SLE
    {
        get { return new __Usual(new __Usual((object)oDCName4SLE)); }
    }

    public virtual __Usual Office1SLE
    {
        get { return new __Usual(new __Usual((object)oDCOffice1SLE)); }
    }

    public virtual __Usual Office2SLE
    {
        get { return new __Usual(new __Usual((object)oDCOffice2SLE)); }
    }

    public virtual __Usual Office3SLE
    {
        get { return new __Usual(new __Usual((object)oDCOffice3SLE)); }
    }

    public virtual __Usual Office4SLE
    {
        get { return new __Usual(new __Usual((object)oDCOffice4SLE)); }
    }

    public virtual __Usual Support1RBG
    {
        get { return new __Usual(new __Usual((object)oDCSupport1RBG)); }
    }

    public virtual __Usual Support2RBG
    {
        get { return new __Usual(new __Usual((object)oDCSupport2RBG)); }
    }

    public virtual __Usual Support3RBG
    {
        get { return new __Usual(new __Usual((object)oDCSupport3RBG)); }
    }

    public virtual __Usual Support4RBG
    {
        get { return new __Usual(new __Usual((object)oDCSupport4RBG)); }
    }
}
