#pragma warning disable 1591

using XSharp;
using XSharp.VO;


/// <summary>
/// The MergeFrom Window Editor.
/// </summary>
public partial class MergeFrom : MergeImport
{

    protected XPushButton10 oCCPBInfo;

    protected XComboBox oDCFECTypeCMB;

    protected XFixedText10 oDCFECTypeFx;

    protected XPushButton10 oCCPBSelect;

    protected XTextSLE oDCFileNameSLE;

    protected XFixedText oDCImportNameFx;

    protected XPushButton oCCPBFileCheck;

    protected XCheckBox10 oDCFolderCBX;

    protected XPushButton10 oCCPBFolder;

    protected XCheckBox10 oDCF3HCBX;

    protected XArraySLE oDCGlobalTypeSLE;

    protected XCodesSLE oDCGlobalCodeSLE;

    protected XDescControl oDCGlobalDSLE;

    protected XGroupBox GlobalGroup;

    protected XDonorSLE oDCContCodeSLE;

    protected XDescControl oDCContDSLE;

    protected XExpenseSLE oDCDisbCodeSLE;

    protected XDescControl oDCDisbDSLE;

    protected XListSLE oDCListCodeSLE;

    protected XDescControl oDCListDSLE;

    protected XContactSLE oDCVotrCodeSLE;

    protected XDescControl oDCVotrDSLE;

    protected XWorkerSLE oDCWorkCodeSLE;

    protected XDescControl oDCWorkDSLE;

    protected XGroupBox oDCDefaultCodeGB;

    protected XNixieSLE oDCNixieCodeSLE;

    protected XDescControl oDCNixieDSLE;

    protected XLocationSLE oDCLocCodeSLE;

    protected XDescControl oDCLocDSLE;

    protected XGroupBox oDCAllCodesGB;

    protected XPushButtonBold oCCPBStart;

    protected XPushButtonBold oCCPBCancel;

    protected XHelpText HelpText;

    protected XProgressBar oDCPrintBar;

    protected XFixedText oDCInFileFx;

    protected XFixedText oDCFxInFile;

    protected XFixedText oDCProcessedFx;

    protected XFixedText oDCFxProcessed;

    protected XFixedText oDCAddedFx;

    protected XFixedText oDCFxAdded;

    protected XFixedText oDCUpdatedFx;

    protected XFixedText oDCFxUpdated;

    protected XFixedText10 oDCReceiptsFx;

    protected XFixedText10 oDCDisbursementsFx;

    protected XFixedText10 oDCListFx;

    protected XFixedText10 oDCContactFx;

    protected XFixedText10 oDCWorkerFx;

    protected XFixedText10 oDCNixieFx;

    protected XFixedText10 oDCLocationFx;

    protected VO.TabControl oDCTabControl1;

    protected TabParams oTPTABPARAMS;

    protected TabEarmark oTPTABEARMARK;

    protected TabExpense oTPTABEXPENSE;

    protected TabStruct oTPTABSTRUCT;

    protected XFixedText10 oDCFxCurrent;

    protected XFixedText oDCFxSkipped;

    protected XFixedText oDCSkippedFx;

    protected string cCCode;

    protected string cCDesc;

    protected string cECode;

    protected string cEDesc;

    protected string PhoneDesc;

    protected string cFECVer;

    protected unsafe void* pHandle;

    protected XSharp.__Array aVendors;

    protected XSharp.__Array aFees;

    private XUseFile oFPMaster;

    private XUseFile oFPMasSup;

    private XUseFile oFPMastr2;

    private VO.CFtp oFTP;

    private __Date dLastFECDate;

    private string cFECVersion;

    private string cFECSoftware;

    private bool lFolders;

    private bool lCatFill;

    private MergeBrowseWindow oMergeBrowseWin;

    private string cRFileName;

    private string cRNixie;

    private byte nEthnicEle;

    private XUseFile ReportFile;

    private bool lElectData;

    private bool lPollData;

    private __Date dDefDate;

    private string cDefCCI;

    private int nEATrans;

    private int nEATrans2;

    private int nEAAno;

    private int nERecord;

    internal static int ImportRecordCount;

    internal static ushort ImportPageNumber;

    internal static ushort ImportRowCount;

    internal static ushort ImportColumnCount;

    internal static __Date ImportDate;

    internal static bool IsImportRunning;

    internal static bool IsPrintEnabled;

    internal static int TransactionCount;

    internal static int RecordIndex;

    internal static int SkipCount;

    internal static int ErrorCount;

    internal static __Array CachedTypeList;

    internal static __Array CachedCodeList;

    internal static __Array CachedDescList;

    internal static __Array CachedFolderList;

    internal static uint CurrentFieldLength;

    internal static int AddedCount;

    internal static uint RecordIndex2;

    internal static __Array ImportRecord;

    internal static Codeblock CodeBlockAction;

    internal static __Date LastPrintDate;

    internal static __Float AmountValue;

    internal static uint OriginalTransNo;

    internal static uint DisbursementTotal;

    internal static bool IsSortEnabled;

    internal static byte BranchNo;

    internal static __Date CutoffDate;

    internal static ushort PageWidth;

    internal static bool CanAdd;

    internal static uint LastTransNo;

    internal static __Symbol ActiveSymbol;

    internal static __Float CandidateBalance;

    internal static uint TotalAmount;

    internal static uint BatchNumber;

    internal static __Array BatchItems;

    /// <summary>Returns the contribution code control.</summary>
    private __Usual GetContCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCContCodeSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the disbursement code control.</summary>
    private __Usual GetDisbCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCDisbCodeSLE);

        r = value;

        return r;
    }

    /// <summary>Sets the earmark number.</summary>
    private void SetEAAno(__Usual nVar) {
        nEAAno = (int)nVar;
    }

    /// <summary>Sets the earmark transaction.</summary>
    private void SetEATrans(__Usual nVar) {
        nEATrans = (int)nVar;
    }

    /// <summary>Sets the second earmark transaction.</summary>
    private void SetEATrans2(__Usual nVar) {
        nEATrans2 = (int)nVar;
    }

    /// <summary>Sets the earmark record.</summary>
    private void SetERecord(__Usual nVar) {
        nERecord = (int)nVar;
    }

    /// <summary>Returns the file name control.</summary>
    private __Usual GetFileName() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCFileNameSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the help text control.</summary>
    private __Usual GetHelpText() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)HelpText);

        r = value;

        return r;
    }

    /// <summary>Returns the global code control.</summary>
    private __Usual GetGlobalCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCGlobalCodeSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the global type control.</summary>
    private __Usual GetGlobalType() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCGlobalTypeSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the list code control.</summary>
    private __Usual GetListCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCListCodeSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the location code control.</summary>
    private __Usual GetLocCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCLocCodeSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the nixie code control.</summary>
    private __Usual GetNixieCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCNixieCodeSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the expense tab page.</summary>
    private __Usual GetExpenseTab() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oTPTABEXPENSE);

        r = value;

        return r;
    }

    /// <summary>Returns the parameters tab page.</summary>
    private __Usual GetParamsTab() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oTPTABPARAMS);

        r = value;

        return r;
    }

    /// <summary>Returns the structure tab page.</summary>
    private __Usual GetStructTab() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oTPTABSTRUCT);

        r = value;

        return r;
    }

    /// <summary>Returns the contact code control.</summary>
    private __Usual GetVotrCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCVotrCodeSLE);

        r = value;

        return r;
    }

    /// <summary>Returns the worker code control.</summary>
    private __Usual GetWorkCode() {
        global::XSharp.__Usual r;
        XSharp.__Usual value; value = new __Usual((object)oDCWorkCodeSLE);

        r = value;

        return r;
    }

}
#pragma warning restore 1591
