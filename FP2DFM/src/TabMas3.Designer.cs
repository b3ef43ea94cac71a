using System;
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabMas3 : XTabPage
{
    protected XFixedText oDCFxRegDate;
    protected XFixedTextBold oDCRegDateFx;
    protected XTextSLE MunTwpSleCtl;
    protected XTextSLE oDCWardSLE;
    protected XTextSLE oDCPrecinctSLE;
    protected XFixedTextBold MunTwpCaptionCtl;
    protected XFixedTextBold oDCWardFx;
    protected XCheckBox FedCbxCtl;
    protected XCheckBox oDCStateCBX;
    protected XCheckBox oDCOpposeCBX;
    protected XTextSLE oDCCandIDSLE;
    protected XStateSLE oDCCandStSLE;
    protected XTextSLE oDCDistrictSLE;
    protected XArraySLE oDCOfficeSLE;
    protected XArraySLE oDCJurisSLE;
    protected XTextSLE oDCTractSLE;
    protected XTextSLE oDCBlockSLE;
    protected XFixedTextBold oDCCensusFx;
    protected XTextSLE PollQuestion1SleCtl;
    protected XTextSLE PollQuestion2SleCtl;
    protected XTextSLE PollQuestion3SleCtl;
    protected XTextSLE PollQuestion4SleCtl;
    protected XTextSLE PollQuestion5SleCtl;
    protected XTextSLE PollQuestion6SleCtl;
    protected XTextSLE PollQuestion7SleCtl;
    protected XTextSLE PollQuestion8SleCtl;
    protected XTextSLE PollQuestion9SleCtl;
    protected XTextSLE PollQuestion10SleCtl;
    protected XTextSLE PollQuestion11SleCtl;
    protected XTextSLE PollQuestion12SleCtl;
    protected XTextSLE PollQuestion13SleCtl;
    protected XTextSLE PollQuestion14SleCtl;
    protected XTextSLE PollQuestion15SleCtl;
    protected XTextSLE PollQuestion16SleCtl;
    protected XTextSLE PollQuestion17SleCtl;
    protected XTextSLE PollQuestion18SleCtl;
    protected XTextSLE PollQuestion19SleCtl;
    protected XTextSLE PollQuestion20SleCtl;
    protected XTextSLE PollQuestion21SleCtl;
    protected XTextSLE PollQuestion22SleCtl;
    protected XTextSLE PollQuestion23SleCtl;
    protected XTextSLE PollQuestion24SleCtl;
    protected FixedText Element1LabelCtl;
    protected FixedText Element2LabelCtl;
    protected FixedText Element3LabelCtl;
    protected FixedText Element4LabelCtl;
    protected FixedText Element5LabelCtl;
    protected FixedText Element6LabelCtl;
    protected FixedText Element7LabelCtl;
    protected FixedText Element8LabelCtl;
    protected FixedText Element9LabelCtl;
    protected FixedText Element10LabelCtl;
    protected FixedText Element11LabelCtl;
    protected FixedText Element12LabelCtl;
    protected FixedText Element13LabelCtl;
    protected FixedText Element14LabelCtl;
    protected FixedText Element15LabelCtl;
    protected FixedText Element16LabelCtl;
    protected FixedText Element17LabelCtl;
    protected FixedText Element18LabelCtl;
    protected FixedText Element19LabelCtl;
    protected FixedText Element20LabelCtl;
    protected FixedText Element21LabelCtl;
    protected FixedText Element22LabelCtl;
    protected FixedText Element23LabelCtl;
    protected FixedText Element24LabelCtl;
    protected FixedText Element1DataLabelCtl;
    protected FixedText Element2DataLabelCtl;
    protected FixedText Element3DataLabelCtl;
    protected FixedText Element4DataLabelCtl;
    protected FixedText Element5DataLabelCtl;
    protected FixedText Element6DataLabelCtl;
    protected FixedText Element7DataLabelCtl;
    protected FixedText Element8DataLabelCtl;
    protected FixedText Element9DataLabelCtl;
    protected FixedText Element10DataLabelCtl;
    protected FixedText Element11DataLabelCtl;
    protected FixedText Element12DataLabelCtl;
    protected FixedText Element13DataLabelCtl;
    protected FixedText Element14DataLabelCtl;
    protected FixedText Element15DataLabelCtl;
    protected FixedText Element16DataLabelCtl;
    protected FixedText Element17DataLabelCtl;
    protected FixedText Element18DataLabelCtl;
    protected FixedText Element19DataLabelCtl;
    protected FixedText Element20DataLabelCtl;
    protected FixedText Element21DataLabelCtl;
    protected FixedText Element22DataLabelCtl;
    protected FixedText Element23DataLabelCtl;
    protected FixedText Element24DataLabelCtl;
    protected FixedText Question1DataLabelCtl;
    protected FixedText Question2DataLabelCtl;
    protected FixedText Question3DataLabelCtl;
    protected FixedText Question4DataLabelCtl;
    protected FixedText Question5DataLabelCtl;
    protected FixedText Question6DataLabelCtl;
    protected FixedText Question7DataLabelCtl;
    protected FixedText Question8DataLabelCtl;
    protected FixedText Question9DataLabelCtl;
    protected FixedText Question10DataLabelCtl;
    protected FixedText Question11DataLabelCtl;
    protected FixedText Question12DataLabelCtl;
    protected FixedText Question13DataLabelCtl;
    protected FixedText Question14DataLabelCtl;
    protected FixedText Question15DataLabelCtl;
    protected FixedText Question16DataLabelCtl;
    protected FixedText Question17DataLabelCtl;
    protected FixedText Question18DataLabelCtl;
    protected FixedText Question19DataLabelCtl;
    protected FixedText Question20DataLabelCtl;
    protected FixedText Question21DataLabelCtl;
    protected FixedText Question22DataLabelCtl;
    protected FixedText Question23DataLabelCtl;
    protected FixedText Question24DataLabelCtl;
    protected XFixedTextBold oDCOfficeFx;
    protected XFixedTextBold oDCDistrictFx;
    protected XFixedTextBold oDCJurisFx;
    protected XFixedTextBold oDCCandIDFx;
    protected XFixedTextBold oDCCandStFx;
    protected XGroupBox oDCVoteHistGB;
    protected XGroupBox oDCCandidateGB;
    protected XGroupBox PollQuestionGroupCtl;
    private bool lFedCand;
    private bool lStateCand;
    private string cRCandSt;

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] x)
    {
        var oControl = x?.Length >= 1 ? x[0] : __Usual._NIL;
        var Control = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IsNil(oControl) ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControl), "Control"));
        base.ButtonClick(oControl);
        if(SkipEdit)
        {
            return __Usual._NIL;
        }
        if ((__Symbol)Control.NameSym == SymbolTable._fedcbx)
        {
            if (FedCbxCtl.Checked == true)    // FedCBX
            {
                oDCStateCBX.Checked = false;
                if (!(lFedCand))
                {
                    ZipCodes.Functions.XSetJuris((String) (oDCCandStSLE.Buffer), "F", oDCJurisSLE);
                    ZipCodes.Functions.XSetOffice((String) (oDCCandStSLE.Buffer), "F", oDCOfficeSLE);
                }
                lFedCand = true;
                lStateCand = false;
            }
        }
        else
        {
            if ((__Symbol)Control.NameSym == SymbolTable._statecbx)
            {
                if (oDCStateCBX.Checked == true)    // StateCBX
                {
                    FedCbxCtl.Checked = false;
                    if (!(lStateCand))
                    {
                        ZipCodes.Functions.XSetJuris((String) (oDCCandStSLE.Buffer), "N", oDCJurisSLE);
                        ZipCodes.Functions.XSetOffice((String) (oDCCandStSLE.Buffer), "N", oDCOfficeSLE);
                    }
                    lFedCand = false;
                    lStateCand = true;
                }
            }
        }
        if (FedCbxCtl.Checked == true || oDCStateCBX.Checked == true)    // FedCBX, StateCBX
        {
            ((VO.Control)oDCCandIDSLE).Enable();
            ((VO.Control)oDCOfficeSLE).Enable();
            ((VO.Control)oDCJurisSLE).Enable();
            ((VO.Control)oDCDistrictSLE).Enable();
            ((VO.Control)oDCCandStSLE).Enable();
            ((VO.Control)oDCOpposeCBX).Enable();
        }
        else
        {
            ((VO.Control)oDCCandIDSLE).Disable();
            ((VO.Control)oDCOfficeSLE).Disable();
            ((VO.Control)oDCJurisSLE).Disable();
            ((VO.Control)oDCDistrictSLE).Disable();
            ((VO.Control)oDCCandStSLE).Disable();
            ((VO.Control)oDCOpposeCBX).Disable();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        var oControl = x?.Length >= 1 ? x[0] : __Usual._NIL;
        var Control = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IsNil(oControl) ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControl), "Control"));
        base.EditFocusChange(oControl);
        if((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControl), "GotFocus"))
        {
            return __Usual._NIL;
        }
        if ((__Symbol)Control.NameSym == SymbolTable._candstsle)
        {
            if (__Usual.__InexactNotEquals(cRCandSt, oDCCandStSLE.Buffer))    // CandStSLE
            {
                cRCandSt = (String) (oDCCandStSLE.Buffer);
                if (lStateCand)
                {
                    ZipCodes.Functions.XSetJuris((String) (oDCCandStSLE.Buffer), "N", oDCJurisSLE);
                    ZipCodes.Functions.XSetOffice((String) (oDCCandStSLE.Buffer), "N", oDCOfficeSLE);
                }
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        var oWindow = x?.Length >= 1 ? x[0] : __Usual._NIL;
        var iCtlID = x?.Length >= 2 ? x[1] : __Usual._NIL;
        var oServer = x?.Length >= 3 ? x[2] : __Usual._NIL;
        var uExtra = x?.Length >= 4 ? x[3] : __Usual._NIL;
        MunTwpSleCtl.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCWardSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPrecinctSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDistrictSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCandStSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCOfficeSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCJurisSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCandIDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCOfficeSLE.ParentMs = ((VO.Control)oDCOfficeSLE).ToolTipText;
        oDCJurisSLE.ParentMs = ((VO.Control)oDCJurisSLE).ToolTipText;

        return __Usual._NIL;
    }

    public virtual __Usual BlockSLE => new __Usual(oDCBlockSLE);
    public virtual __Usual CandIDSLE => new __Usual(oDCCandIDSLE);
    public virtual __Usual CandStSLE => new __Usual(oDCCandStSLE);
    public virtual __Usual DistrictSLE => new __Usual(oDCDistrictSLE);
    public virtual __Usual Element10DataLabel => new __Usual(Element10DataLabelCtl);
    public virtual __Usual Element10Label => new __Usual(Element10LabelCtl);
    public virtual __Usual Element11DataLabel => new __Usual(Element11DataLabelCtl);
    public virtual __Usual Element11Label => new __Usual(Element11LabelCtl);
    public virtual __Usual Element12DataLabel => new __Usual(Element12DataLabelCtl);
    public virtual __Usual Element12Label => new __Usual(Element12LabelCtl);
    public virtual __Usual Element13DataLabel => new __Usual(Element13DataLabelCtl);
    public virtual __Usual Element13Label => new __Usual(Element13LabelCtl);
    public virtual __Usual Element14DataLabel => new __Usual(Element14DataLabelCtl);
    public virtual __Usual Element14Label => new __Usual(Element14LabelCtl);
    public virtual __Usual Element15DataLabel => new __Usual(Element15DataLabelCtl);
    public virtual __Usual Element15Label => new __Usual(Element15LabelCtl);
    public virtual __Usual Element16DataLabel => new __Usual(Element16DataLabelCtl);
    public virtual __Usual Element16Label => new __Usual(Element16LabelCtl);
    public virtual __Usual Element17DataLabel => new __Usual(Element17DataLabelCtl);
    public virtual __Usual Element17Label => new __Usual(Element17LabelCtl);
    public virtual __Usual Element18DataLabel => new __Usual(Element18DataLabelCtl);
    public virtual __Usual Element18Label => new __Usual(Element18LabelCtl);
    public virtual __Usual Element19DataLabel => new __Usual(Element19DataLabelCtl);
    public virtual __Usual Element19Label => new __Usual(Element19LabelCtl);
    public virtual __Usual Element1DataLabel => new __Usual(Element1DataLabelCtl);
    public virtual __Usual Element1Label => new __Usual(Element1LabelCtl);
    public virtual __Usual Element20DataLabel => new __Usual(Element20DataLabelCtl);
    public virtual __Usual Element20Label => new __Usual(Element20LabelCtl);
    public virtual __Usual Element21DataLabel => new __Usual(Element21DataLabelCtl);
    public virtual __Usual Element21Label => new __Usual(Element21LabelCtl);
    public virtual __Usual Element22DataLabel => new __Usual(Element22DataLabelCtl);
    public virtual __Usual Element22Label => new __Usual(Element22LabelCtl);
    public virtual __Usual Element23DataLabel => new __Usual(Element23DataLabelCtl);
    public virtual __Usual Element23Label => new __Usual(Element23LabelCtl);
    public virtual __Usual Element24DataLabel => new __Usual(Element24DataLabelCtl);
    public virtual __Usual Element24Label => new __Usual(Element24LabelCtl);
    public virtual __Usual Element2DataLabel => new __Usual(Element2DataLabelCtl);
    public virtual __Usual Element2Label => new __Usual(Element2LabelCtl);
    public virtual __Usual Element3DataLabel => new __Usual(Element3DataLabelCtl);
    public virtual __Usual Element3Label => new __Usual(Element3LabelCtl);
    public virtual __Usual Element4DataLabel => new __Usual(Element4DataLabelCtl);
    public virtual __Usual Element4Label => new __Usual(Element4LabelCtl);
    public virtual __Usual Element5DataLabel => new __Usual(Element5DataLabelCtl);
    public virtual __Usual Element5Label => new __Usual(Element5LabelCtl);
    public virtual __Usual Element6DataLabel => new __Usual(Element6DataLabelCtl);
    public virtual __Usual Element6Label => new __Usual(Element6LabelCtl);
    public virtual __Usual Element7DataLabel => new __Usual(Element7DataLabelCtl);
    public virtual __Usual Element7Label => new __Usual(Element7LabelCtl);
    public virtual __Usual Element8DataLabel => new __Usual(Element8DataLabelCtl);
    public virtual __Usual Element8Label => new __Usual(Element8LabelCtl);
    public virtual __Usual Element9DataLabel => new __Usual(Element9DataLabelCtl);
    public virtual __Usual Element9Label => new __Usual(Element9LabelCtl);

    public virtual __Usual FedCand
    {
        set { lFedCand = (bool)value; }
    }

    public virtual __Usual FedCBX => new __Usual(FedCbxCtl);
    public virtual __Usual Question10DataLabel => new __Usual(Question10DataLabelCtl);
    public virtual __Usual Question11DataLabel => new __Usual(Question11DataLabelCtl);
    public virtual __Usual Question12DataLabel => new __Usual(Question12DataLabelCtl);
    public virtual __Usual Question13DataLabel => new __Usual(Question13DataLabelCtl);
    public virtual __Usual Question14DataLabel => new __Usual(Question14DataLabelCtl);
    public virtual __Usual Question15DataLabel => new __Usual(Question15DataLabelCtl);
    public virtual __Usual Question16DataLabel => new __Usual(Question16DataLabelCtl);
    public virtual __Usual Question17DataLabel => new __Usual(Question17DataLabelCtl);
    public virtual __Usual Question18DataLabel => new __Usual(Question18DataLabelCtl);
    public virtual __Usual Question19DataLabel => new __Usual(Question19DataLabelCtl);
    public virtual __Usual Question1DataLabel => new __Usual(Question1DataLabelCtl);
    public virtual __Usual Question20DataLabel => new __Usual(Question20DataLabelCtl);
    public virtual __Usual Question21DataLabel => new __Usual(Question21DataLabelCtl);
    public virtual __Usual Question22DataLabel => new __Usual(Question22DataLabelCtl);
    public virtual __Usual Question23DataLabel => new __Usual(Question23DataLabelCtl);
    public virtual __Usual Question24DataLabel => new __Usual(Question24DataLabelCtl);
    public virtual __Usual Question2DataLabel => new __Usual(Question2DataLabelCtl);
    public virtual __Usual Question3DataLabel => new __Usual(Question3DataLabelCtl);
    public virtual __Usual Question4DataLabel => new __Usual(Question4DataLabelCtl);
    public virtual __Usual Question5DataLabel => new __Usual(Question5DataLabelCtl);
    public virtual __Usual Question6DataLabel => new __Usual(Question6DataLabelCtl);
    public virtual __Usual Question7DataLabel => new __Usual(Question7DataLabelCtl);
    public virtual __Usual Question8DataLabel => new __Usual(Question8DataLabelCtl);
    public virtual __Usual Question9DataLabel => new __Usual(Question9DataLabelCtl);
    public virtual __Usual FxRegDate => new __Usual(oDCFxRegDate);
    public virtual __Usual JurisSLE => new __Usual(oDCJurisSLE);
    public virtual __Usual MunTwpSLE => new __Usual(MunTwpSleCtl);
    public virtual __Usual OfficeSLE => new __Usual(oDCOfficeSLE);
    public virtual __Usual OpposeCBX => new __Usual(oDCOpposeCBX);
    public virtual __Usual PollQuestion10Sle => new __Usual(PollQuestion10SleCtl);
    public virtual __Usual PollQuestion11Sle => new __Usual(PollQuestion11SleCtl);
    public virtual __Usual PollQuestion12Sle => new __Usual(PollQuestion12SleCtl);
    public virtual __Usual PollQuestion13Sle => new __Usual(PollQuestion13SleCtl);
    public virtual __Usual PollQuestion14Sle => new __Usual(PollQuestion14SleCtl);
    public virtual __Usual PollQuestion15Sle => new __Usual(PollQuestion15SleCtl);
    public virtual __Usual PollQuestion16Sle => new __Usual(PollQuestion16SleCtl);
    public virtual __Usual PollQuestion17Sle => new __Usual(PollQuestion17SleCtl);
    public virtual __Usual PollQuestion18Sle => new __Usual(PollQuestion18SleCtl);
    public virtual __Usual PollQuestion19Sle => new __Usual(PollQuestion19SleCtl);
    public virtual __Usual PollQuestion1Sle => new __Usual(PollQuestion1SleCtl);
    public virtual __Usual PollQuestion20Sle => new __Usual(PollQuestion20SleCtl);
    public virtual __Usual PollQuestion21Sle => new __Usual(PollQuestion21SleCtl);
    public virtual __Usual PollQuestion22Sle => new __Usual(PollQuestion22SleCtl);
    public virtual __Usual PollQuestion23Sle => new __Usual(PollQuestion23SleCtl);
    public virtual __Usual PollQuestion24Sle => new __Usual(PollQuestion24SleCtl);
    public virtual __Usual PollQuestion2Sle => new __Usual(PollQuestion2SleCtl);
    public virtual __Usual PollQuestion3Sle => new __Usual(PollQuestion3SleCtl);
    public virtual __Usual PollQuestion4Sle => new __Usual(PollQuestion4SleCtl);
    public virtual __Usual PollQuestion5Sle => new __Usual(PollQuestion5SleCtl);
    public virtual __Usual PollQuestion6Sle => new __Usual(PollQuestion6SleCtl);
    public virtual __Usual PollQuestion7Sle => new __Usual(PollQuestion7SleCtl);
    public virtual __Usual PollQuestion8Sle => new __Usual(PollQuestion8SleCtl);
    public virtual __Usual PollQuestion9Sle => new __Usual(PollQuestion9SleCtl);
    public virtual __Usual PrecinctSLE => new __Usual(oDCPrecinctSLE);

    public virtual __Usual RCandSt
    {
        set { cRCandSt = (String)value; }
    }

    public virtual __Usual StateCand
    {
        set { lStateCand = (bool)value; }
    }

    public virtual __Usual StateCBX => new __Usual(oDCStateCBX);
    public virtual __Usual TractSLE => new __Usual(oDCTractSLE);
    public virtual __Usual WardSLE => new __Usual(oDCWardSLE);
}
