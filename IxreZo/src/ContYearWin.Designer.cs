partial class ContYearWin
{
    protected global::XDateSLE oDCDate1SLE;

    protected global::XDateSLE oDCDate2SLE;

    protected global::VO.GroupBox oDCRptDateGB;

    protected global::VO.RadioButtonGroup oDCTipRBG;

    protected global::VO.RadioButton oCCYearRB;

    protected global::VO.RadioButton oCCCycleRB;

    protected global::XCheckBox10Bold oDCAllCmteCBX;

    protected global::XCheckBox10Bold oDCinKindCBX;

    protected global::XCheckBox10 oDCIndCBX;

    protected global::XCheckBox10 oDCPACCBX;

    protected global::XCheckBox10 oDCVendorCBX;

    protected global::VO.GroupBox oDCIndPacGB;

    protected global::VO.CheckBox oDCExcelCBX;

    protected global::XTextSLE oDCFileNameSLE;

    protected global::XPushButton10 oCCPBSelect;

    protected global::XPushButton oCCPBDisplay;

    protected global::XPushButton oCCPBCancelAbort;

    protected global::XFixedText10 oDCToFx;

    protected global::XHelpText oDCFxHelp;

    protected global::XProgressBar oDCPrintBar;

    protected global::XFixedText10 oDCFxChecked;

    protected global::XFixedText10 oDCCheckedFx;

    protected global::XFixedText10 oDCFxCounted;

    protected global::XFixedText10 oDCCountedFx;

    protected global::VO.RadioButton oCCElectionRB;
}
