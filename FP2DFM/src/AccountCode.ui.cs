/*
 * Declares the account code window's controls and the private state its logic shares: two extra
 * file handles, three budget dialogs, a parameters object, and the monthly, quarterly and
 * two-period budget amounts that move between the record, the dialogs' owner and the save step.
 */
using ZipCodes;

partial class AccountCodeWindow
{
    /// <summary>
    /// Lookup code box; PostInit links it to oDCItemDSLE as its description control, and the pair
    /// is shown only in lookup mode.
    /// </summary>
    protected XGLAcctSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    protected XTextSLE oDCCodeSLE;
    protected XTextSLE oDCDescSLE;
    protected XAccTypeSLE oDCAccTypeSLE;
    protected XCheckBox10 oDCCashAcctCBX;
    protected XCheckBox10 oDCCheckAcctCBX;
    protected XGLAcctSLE oDCMainSLE;
    protected XDescControl oDCMainDSLE;
    protected XNumberSLE oDCBegBalSLE;
    protected XRadioButtonGroup oDCLevelRBG;
    protected XRadioButton oCCMainRB;
    protected XRadioButton oCCSubRB;
    protected XFixedTextBold oDCCodeFx;
    protected XFixedTextBold oDCDescFx;
    protected XFixedTextBold oDCAccTypeFx;
    protected XFixedTextBold oDCMainAcctFx;
    protected XFixedTextBold oDCBegBalFx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBSaveNew;
    protected XPushButton oCCPBCancelAbort;
    protected XPushButton oCCPBDelete;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;

    /// <summary>
    /// Opened in XPreShow and PostInit respectively, and closed in XWindowAxit when not null.
    /// </summary>
    private XUseFile oIvComKsh;
    private XUseFile oIvGlaMain;
    private MonthlyDiag oMonthlyDiag;
    private PeriodDiag oPeriodDiag;
    private QuarterlyDiag oQuarterlyDiag;
    private XAccountParams oParams;

    /// <summary>
    /// Loaded from the record in PBEdit, zeroed in RenewWindow and written back to the record in
    /// SaveEdits.
    /// </summary>
    private XSharp.__Float nJan;
    private XSharp.__Float nFeb;
    private XSharp.__Float nMar;
    private XSharp.__Float nApr;
    private XSharp.__Float nMay;
    private XSharp.__Float nJun;
    private XSharp.__Float nJul;
    private XSharp.__Float nAug;
    private XSharp.__Float nSep;
    private XSharp.__Float nOct;
    private XSharp.__Float nNov;
    private XSharp.__Float nDec;
    private XSharp.__Float nQ1;
    private XSharp.__Float nQ2;
    private XSharp.__Float nQ3;
    private XSharp.__Float nQ4;
    /// <summary>
    /// Period labels copied from oParams; nPeriod1 and nPeriod2 hold the amounts stored in the
    /// FB1AMT and FB2AMT fields.
    /// </summary>
    private string cPGYR1;
    private XSharp.__Float nPeriod1;
    private string cPGYR2;
    private XSharp.__Float nPeriod2;
}
