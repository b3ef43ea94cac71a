using XSharp;
using VO;

public partial class StateChangeDiag : XDialogWindow {
    protected XFixedTextBold oDCOrgNameFx;
    protected XTextSLE oDCCmteNameSLE;
    protected XStateNameSLE oDCNewStateSLE;
    protected XRadioButtonGroup oDCCmteTypeRBG;
    protected XRadioButton oCCRBType1;
    protected XRadioButton oCCRBType2;
    protected XRadioButton oCCRBType3;
    protected XRadioButton oCCRBType4;
    protected XRadioButton oCCRBType5;
    protected XRadioButton oCCRBType6;
    protected XRadioButton oCCRBType7;
    protected XRadioButton oCCRBType8;
    protected XRadioButton oCCRBType9;
    protected XRadioButton oCCRBType10;
    protected XRadioButton oCCRBType11;
    protected XRadioButton oCCRBType12;
    protected XRadioButton oCCRBType13;
    protected XRadioButton oCCRBType14;
    protected XRadioButton oCCRBType15;
    protected XRadioButton oCCRBType16;
    protected XRadioButton oCCRBType17;
    protected XRadioButton oCCRBType18;
    protected XPushButtonBold oCCPBChangeState;
    protected XPushButtonBold oCCPBCancel;
    protected XFixedTextBold oDCNewStateFx;
    protected XFixedTextBold oDCFxNewState;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCProgressBar;
    private XUseFile oIvCounty;
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;
    private XUseFile oIvRopnKsh;
    private XUseFile expendituresFile;
    private XUseFile oIvWopnKsh;
    private XUseFile VopnFile;
    private XUseFile GopnFile;
    private XUseFile committeeFile;
    private XUseFile glAccountFile;
    private XUseFile CpgFile;
    private string cRState;
    private string cLoanAcct;
    private string cIntAcct;
    private string cState;
    private bool lChangeCmte;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual AKDemoUtil(params __Usual[] args) {
        oIvRopnKsh.GoTop();
        while (!(bool)oIvRopnKsh.EoF) {
            oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "INC");
            oIvRopnKsh.Skip(1);
        }

        expendituresFile.GoTop();
        while (!(bool)expendituresFile.EoF) {
            expendituresFile.FIELDPUT(FieldNames.OrderCategory, "EXP");
            expendituresFile.Skip(1);
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual AZDemoUtil(params __Usual[] args) {
        string cCat;

        cCat = "";
        oIvRopnKsh.GoTop();
        while (!(bool)oIvRopnKsh.EoF) {
            if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct)) {
                cCat = "C";                 //loan repayment
            } else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK")) {
                cCat = "E";                 //inkind
            } else if (oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) > 25) {
                cCat = "A";                 //monetary
            } else if (oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) <= 25) {
                cCat = "A1";                //below 25
            } else {
                cCat = XSharp.Core.Functions.Space(5u);
            }

            oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
            oIvRopnKsh.Skip(1);
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args) {
        __Usual oControlEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        Control oControl = __Usual.ToObject(oControlEvent) != null
            ? (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"))
            : null;

        base.ButtonClick(oControlEvent);

        if (!(bool)SkipEdit) {
            if ((__Symbol)oControl.NameSym == FieldNames._datacodecbx) {
                EnableDisableControls(1);
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual CADemoUtil(params __Usual[] args) {
        __Array aPurpose;
        string cCat;
        uint nCnt, nAElem;

        cCat = "";
        oIvRopnKsh.GoTop();
        while (!(bool)oIvRopnKsh.EoF) {
            if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct)) {
                cCat = "B1";                //loan repayment
            } else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cIntAcct)) {
                cCat = "A";                 //loan int charges
            } else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK")) {
                cCat = "C";                 //inkind
            } else {
                cCat = "A";                 //monetary
            }

            oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
            oIvRopnKsh.FIELDPUT(FieldNames._ocr, XSharp.Core.Functions.Space(0u));
            oIvRopnKsh.FIELDPUT(FieldNames._odr, XSharp.Core.Functions.Space(0u));
            oIvRopnKsh.Skip(1);
        }

        aPurpose = new __Array(new __Usual[0]);

        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "CMP  ", "Campaign Material/Misc" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "CNS  ", "Campaign Consultants" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "CTB  ", "Contribution" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "CVC  ", "Civic Donations" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "FND  ", "Fundraising Events" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "IND  ", "Independent Expenditure" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "LIT  ", "Campaign Literature, Mail" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "MTG  ", "Meetings and Appearances" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "OFC  ", "Office Expenses" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "PET  ", "Petition Circulating" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "PHO  ", "Phone Banks" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "POL  ", "Polling, Survey Research" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "POS  ", "Postage and Delivery" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "PRO  ", "Professional Services" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "PRT  ", "Print Ads" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "RAD  ", "Radio Airtime & Production" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "RFD  ", "Returned Contributions" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "SAL  ", "Campaign Worker Salaries" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "TEL  ", "TV Airtime and Production" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "TRC  ", "Candidate Travel, Meals" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "TRS  ", "Staff/Spouse Travel,Meals" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "TSF  ", "Transfer between Cmtes" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "VOT  ", "Voter Information" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "WEB  ", "Information Technology" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "MON  ", "Monetary Contributon" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "IKD  ", "Non-Monetary Contribution" }));
        XSharp.RT.Functions.AAdd(aPurpose, new __Array(new __Usual[] { "LON  ", "Loan" }));

        nAElem = XSharp.RT.Functions.ALen(aPurpose);

        if (!(bool)glAccountFile.Seek("CEXP", false, false)) {
            glAccountFile.NoLockAppend();
            glAccountFile.FIELDPUT(FieldNames._fcode, "CEXP");
            glAccountFile.XReplQ();
        }

        glAccountFile.FIELDPUT(FieldNames._fdesc, "Campaign Expenses");
        glAccountFile.FIELDPUT(FieldNames._fatype, "E");
        glAccountFile.FIELDPUT(FieldNames._forder, "5");
        glAccountFile.FIELDPUT(FieldNames._fcash, "N");
        glAccountFile.FIELDPUT(FieldNames._fcheck, "N");
        glAccountFile.FIELDPUT(FieldNames._flevel, "1");
        glAccountFile.FIELDPUT(FieldNames._fdep, "CEXP");
        glAccountFile.XReplDT();

        for (nCnt = 1; nCnt <= nAElem; nCnt++) {

            if (!(bool)glAccountFile.Seek(aPurpose[(int)nCnt - 1, 0], false, false)) {
                glAccountFile.NoLockAppend();
                glAccountFile.FIELDPUT(FieldNames._fcode, aPurpose[(int)nCnt - 1, 0]);
                glAccountFile.XReplQ();
            }

            glAccountFile.FIELDPUT(FieldNames._fdesc, aPurpose[(int)nCnt - 1, 1]);
            glAccountFile.FIELDPUT(FieldNames._fatype, "E");
            glAccountFile.FIELDPUT(FieldNames._forder, "5");
            glAccountFile.FIELDPUT(FieldNames._fcash, "N");
            glAccountFile.FIELDPUT(FieldNames._fcheck, "N");
            glAccountFile.FIELDPUT(FieldNames._flevel, "2");
            glAccountFile.FIELDPUT(FieldNames._fdep, "CEXP");
            glAccountFile.XReplDT();

        }

        return __Usual._NIL;
    }
}
