/*
 * Runs a tabbed committee-setup window that loads one record of the global branch table into seven
 * tab pages, checks the edits, writes them back as plain fields and as fixed-position packed
 * strings, and can blank the record. XPreShow opens the COM file in CODE order and calls
 * FillControls(1), which moves the branch table to record nSelectedBranch + 1, unpacks the mscdef,
 * setup, shares and member strings into controls, and remembers the type and state as loaded.
 * SaveEdits runs XValidFields, appends or locks a record, repacks the same layouts and commits, so
 * the offsets used by FillControls and SaveEdits must stay in step. ShowHideButtons and
 * EnableDisableCandInfo decide which controls are editable. Most control access is late-bound
 * through the small Get, Put and Send helpers, so a control or property name is only resolved when
 * the line runs.
 */
using System;
using XSharp;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using App = ZipCodes.Functions;

public partial class SetCompany : XDataWindow
{
    /// <summary>
    /// Win32 MessageBox style flags and the IDNO result code; PBDeleteBranch combines them as 0x04
    /// | 0x20 | 0x100 = 0x124, a Yes/No question box whose default button is the second one, No.
    /// </summary>
    private const uint MB_ICONSTOP = 0x10;
    private const uint MB_YESNO = 0x04;
    private const uint MB_ICONQUESTION = 0x20;
    private const uint MB_DEFBUTTON2 = 0x100;
    private const int IDNO = 7;
    /// <summary>
    /// Passed to OrderInfo in FillControls to read the name of the codes table's current order
    /// before it is switched to CODE.
    /// </summary>
    private const int DBOI_NAME = 5;
    /// <summary>
    /// Passed to VO.Pointer in XPreShow to build the mouse pointer set on the parent window.
    /// </summary>
    private const int ArrowPointer = 6;

    #region instance fields
    protected XPushButton oCCPBSave;
    protected XPushButton oCCPBCancel;
    protected XTabControl oDCTabControl;
    protected TabMain oTPTABMAIN;
    protected TabMisc oTPTABMISC;
    protected TabEntity oTPTABENTITY;
    protected TabAcct oTPTABACCT;
    protected TabState oTPTABSTATE;
    protected TabContact oTPTABCONTACT;
    protected TabMember oTPTABMEMBER;
    protected XHelpText FxHelpText;
    /// <summary>
    /// Zero-based branch number copied from GLOnBRANCHNO in PostInit; every GoTo on the branch
    /// table adds 1, so branch 0 is record 1. As a byte it holds 0 to 255.
    /// </summary>
    protected byte nSelectedBranch;
    /// <summary>
    /// Created in XPreShow and set to CODE order, searched in FillControls to show membership
    /// charges, and closed by SaveEdits and XWindowAxit.
    /// </summary>
    protected XUseFile ComKshFile;
    /// <summary>
    /// Written only at the end of FillControls and read only by XValidFields.
    /// </summary>
    private string cRState;
    private string cRCmteType;
    /// <summary>
    /// Set false in PostInit and true only in XValidFields after both confirmations; SaveEdits
    /// shows StateChangeDiag when it is true.
    /// </summary>
    private bool lChangeStateCmte;
    private bool lStateChanged;
    #endregion

    /// <summary>
    /// Each of these getters wraps a field in a new __Usual, so the help text, COM file and tab
    /// pages can be reached by name from late-bound code.
    /// </summary>
    public virtual __Usual FxHelp
    {
        get { return new __Usual(FxHelpText); }
    }

    public virtual __Usual IvComKsh
    {
        get { return new __Usual(ComKshFile); }
    }

    /// <summary>
    /// Write-only; the incoming usual is cast to bool and stored in lStateChanged.
    /// </summary>
    public virtual __Usual StateChanged
    {
        set { lStateChanged = (bool)value; }
    }

    public virtual __Usual TabAcct
    {
        get { return new __Usual(oTPTABACCT); }
    }

    public virtual __Usual TabContact
    {
        get { return new __Usual(oTPTABCONTACT); }
    }

    public virtual __Usual TabEntity
    {
        get { return new __Usual(oTPTABENTITY); }
    }

    public virtual __Usual TabMain
    {
        get { return new __Usual(oTPTABMAIN); }
    }

    public virtual __Usual TabMember
    {
        get { return new __Usual(oTPTABMEMBER); }
    }

    public virtual __Usual TabMisc
    {
        get { return new __Usual(oTPTABMISC); }
    }

    public virtual __Usual TabState
    {
        get { return new __Usual(oTPTABSTATE); }
    }

    #region late-bound helpers
    /// <summary>
    /// Returns NIL when args is null or empty, so a call such as EnableDisableCandInfo() or a
    /// mode-less ShowHideButtons() gets NIL as its mode.
    /// </summary>
    private static __Usual FirstArg(__Usual[] args)
    {
        return args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
    }

    /// <summary>
    /// Compares the mode with the runtime's inexact usual equality; callers in this class pass 0 or
    /// 1.
    /// </summary>
    private static bool IsAct(__Usual nParAct, int value)
    {
        return __Usual.__InexactEquals(nParAct, value);
    }

    /// <summary>
    /// Reads an instance variable by name through the runtime, so the name is only resolved when
    /// the call runs.
    /// </summary>
    private static __Usual Get(__Usual target, string name)
    {
        return Rt.IVarGet(__Usual.ToObject(target), name);
    }

    /// <summary>
    /// Assigns an instance variable by name; the target is unwrapped to its object first, as in
    /// Get.
    /// </summary>
    private static void Put(__Usual target, string name, __Usual value)
    {
        Rt.IVarPut(__Usual.ToObject(target), name, value);
    }

    /// <summary>
    /// Calls a method by name with the given arguments and returns its result as a usual.
    /// </summary>
    private static __Usual Send(__Usual target, string method, params __Usual[] args)
    {
        return Rt.Send(target, method, args);
    }

    /// <summary>
    /// Buffer and Value are separate properties: edits are read and written through Buffer, while
    /// radio groups and combo boxes such as CmteTypeRBG and BudgetCMB go through Value.
    /// </summary>
    private static __Usual GetBuffer(__Usual control)
    {
        return Get(control, "Buffer");
    }

    private static void SetBuffer(__Usual control, __Usual value)
    {
        Put(control, "Buffer", value);
    }

    private static __Usual GetValue(__Usual control)
    {
        return Get(control, "Value");
    }

    private static void SetValue(__Usual control, __Usual value)
    {
        Put(control, "Value", value);
    }

    private static void EnableControl(__Usual control)
    {
        Send(control, "Enable");
    }

    private static void DisableControl(__Usual control)
    {
        Send(control, "Disable");
    }

    /// <summary>
    /// Reads a field of the global branch table's current record, so callers must have moved to the
    /// right record with GoTo first.
    /// </summary>
    private static __Usual BranchGet(__Usual field)
    {
        return App.GLOoIVBRANCH.FIELDGET(field);
    }

    /// <summary>
    /// Casts the field to string and trims trailing spaces, so fixed-width character fields do not
    /// fill the edit with padding; it is only used on character fields.
    /// </summary>
    private static string BranchText(__Usual field)
    {
        return Core.RTrim((string)BranchGet(field));
    }

    /// <summary>
    /// Writes a field of the current branch record; SaveEdits and PBDeleteBranch take a record lock
    /// before calling it and commit afterwards.
    /// </summary>
    private static void BranchPut(__Usual field, __Usual value)
    {
        App.GLOoIVBRANCH.FIELDPUT(field, value);
    }
    #endregion

    /// <summary>
    /// Candidate fields are editable only when the committee type is one of N or F.
    /// </summary>
    public virtual __Usual EnableDisableCandInfo(params __Usual[] args)
    {
        // Instr tests whether the type text occurs inside "NF", so a type of N or F enables the
        // thirteen candidate, office, jurisdiction and district controls and any other type
        // disables the same thirteen; XPreShow calls this right after FillControls so the lock
        // matches the loaded type.
        if (Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "NF")) // NO FILER
        {
            EnableControl(oTPTABSTATE.CandPrefixSLE);
            EnableControl(oTPTABSTATE.CandFNameSLE);
            EnableControl(oTPTABSTATE.CandMNameSLE);
            EnableControl(oTPTABSTATE.CandLNameSLE);
            EnableControl(oTPTABSTATE.CandSuffixSLE);
            EnableControl(oTPTABSTATE.CandAddrSLE);
            EnableControl(oTPTABSTATE.CandCitySLE);
            EnableControl(oTPTABSTATE.CandStateSLE);
            EnableControl(oTPTABSTATE.CandZipSLE);
            EnableControl(oTPTABSTATE.CandIDSLE);
            EnableControl(oTPTABSTATE.OfficeSLE);
            EnableControl(oTPTABSTATE.JurisSLE);
            EnableControl(oTPTABSTATE.DistrictSLE);
        }
        else
        {
            DisableControl(oTPTABSTATE.CandPrefixSLE);
            DisableControl(oTPTABSTATE.CandFNameSLE);
            DisableControl(oTPTABSTATE.CandMNameSLE);
            DisableControl(oTPTABSTATE.CandLNameSLE);
            DisableControl(oTPTABSTATE.CandSuffixSLE);
            DisableControl(oTPTABSTATE.CandAddrSLE);
            DisableControl(oTPTABSTATE.CandCitySLE);
            DisableControl(oTPTABSTATE.CandStateSLE);
            DisableControl(oTPTABSTATE.CandZipSLE);
            DisableControl(oTPTABSTATE.CandIDSLE);
            DisableControl(oTPTABSTATE.OfficeSLE);
            DisableControl(oTPTABSTATE.JurisSLE);
            DisableControl(oTPTABSTATE.DistrictSLE);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Does nothing unless the mode is 1; FillControls passes its own mode through, so a mode-0
    /// reset neither clears candidate fields here nor changes the thresholds.
    /// </summary>
    public virtual __Usual FillCmteType(params __Usual[] args)
    {
        __Usual nParAct = FirstArg(args);
        if (IsAct(nParAct, 1))
        {
            // Switching to a type other than N or F blanks the candidate fields so stale candidate
            // data is not saved.
            if (!Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "NF"))
            {
                SetBuffer(oTPTABSTATE.CandPrefixSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandFNameSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandMNameSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandLNameSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandSuffixSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandAddrSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandCitySLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandStateSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandZipSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.CandIDSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.OfficeSLE, Core.Space(0));
                SetBuffer(oTPTABSTATE.DistrictSLE, Core.Space(0));
            }

            // The thresholds on the account tab are picked from the current type on every mode-1
            // call, including types N and F.
            oTPTABACCT.SetThresholds(GetValue(oTPTABENTITY.CmteTypeRBG));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Mode 0 resets every tab to defaults and mode 1 loads record nSelectedBranch + 1; after
    /// either, the recent values, the jurisdiction and office lists, the reimbursement grid and the
    /// loaded type and state are refreshed.
    /// </summary>
    public virtual __Usual FillControls(params __Usual[] args)
    {
        __Usual nParAct = FirstArg(args);
        string cBuffer;
        uint i, nPos;
        __Array aName;
        // Stays null unless mode 1 builds it, so BuildGrid receives null after a mode-0 reset.
        __Array aReimb = null;
        string cStr = "";
        string cSaveOrder = "";
        // Defaults used by the reset: text edits become empty strings, numeric edits 0, both CCI
        // values "C", the committee type "N" and each membership expiry group "D".
        if (IsAct(nParAct, 0))
        {
            SetBuffer(oTPTABMAIN.BranchSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.AbbrvSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.SponsorSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.StreetSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.CitySLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.StateSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.ZipSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.MailSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.MailCitySLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.MailStateSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.MailZipSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.Phone1SLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.Phone2SLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.FaxSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.EmailSLE, Core.Space(0));
            SetBuffer(oTPTABMAIN.WebsiteSLE, Core.Space(0));
            SetBuffer(oTPTABACCT.CheckingSLE, Core.Space(0));
            SetBuffer(oTPTABACCT.RevenueSLE, Core.Space(0));
            SetBuffer(oTPTABACCT.ExpenseSLE, Core.Space(0));
            SetBuffer(oTPTABACCT.LoansSLE, Core.Space(0));
            SetBuffer(oTPTABACCT.InterestSLE, Core.Space(0));
            SetBuffer(oTPTABACCT.CatCSLE, Core.Space(0));
            SetBuffer(oTPTABACCT.CatESLE, Core.Space(0));
            // The itemization thresholds and Tax1 are numeric edits, so they are reset to 0 rather
            // than to an empty string.
            SetBuffer(oTPTABACCT.ContItemizeSLE, 0);
            SetBuffer(oTPTABACCT.ExpItemizeSLE, 0);
            SetBuffer(oTPTABACCT.PGYRSLE, Core.Space(0));
            SetValue(oTPTABACCT.ContCCISLE, "C");
            SetValue(oTPTABACCT.DisbCCISLE, "C");
            SetBuffer(oTPTABACCT.Tax1SLE, 0);
            SetBuffer(oTPTABCONTACT.TPrefixSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.TFNameSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.TMNameSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.TLNameSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.TSuffixSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.AddressSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.CitySLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.StateSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.ZipSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.TPhoneSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.TEmailSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.APrefixSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.AFNameSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.AMNameSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.ALNameSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.ASuffixSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.AAddressSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.ACitySLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.AStateSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.AZipSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.APhoneSLE, Core.Space(0));
            SetBuffer(oTPTABCONTACT.AEmailSLE, Core.Space(0));
            // The reset type matches the "N" that mode 1 falls back to when the stored type is
            // empty.
            SetValue(oTPTABENTITY.CmteTypeRBG, "N");
            SetBuffer(oTPTABENTITY.StateSLE, Core.Space(0));
            Put(oTPTABENTITY.FxState, "CurrentText", Core.Space(0));
            SetBuffer(oTPTABENTITY.CmteIDSLE, Core.Space(0));
            SetBuffer(oTPTABENTITY.SigSLE, Core.Space(0));

            // Candidate is set directly on the state tab, not through a control buffer.
            oTPTABSTATE.Candidate = 0;
            SetBuffer(oTPTABSTATE.CandPrefixSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandFNameSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandMNameSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandLNameSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandSuffixSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandAddrSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandCitySLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandStateSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandZipSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandIDSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.OfficeSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.DistrictSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.Share1SLE, 0);
            SetBuffer(oTPTABSTATE.Share2SLE, 0);
            SetBuffer(oTPTABSTATE.Share3SLE, 0);
            SetBuffer(oTPTABSTATE.Share4SLE, 0);
            SetBuffer(oTPTABSTATE.Share5SLE, 0);
            SetBuffer(oTPTABSTATE.Share6SLE, 0);
            // The committee edit keeps its client number in a ClientNo property, reset to 0 as in
            // PostInit.
            Put(oTPTABSTATE.CmteSLE, "ClientNo", 0);
            SetBuffer(oTPTABMEMBER.Code1SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.FxCharge1, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years1SLE, 0);
            SetValue(oTPTABMEMBER.Expire1RBG, "D");
            SetBuffer(oTPTABMEMBER.Month1SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Day1SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Code2SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.FxCharge2, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years2SLE, 0);
            SetValue(oTPTABMEMBER.Expire2RBG, "D");
            SetBuffer(oTPTABMEMBER.Month2SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Day2SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Code3SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.FxCharge3, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years3SLE, 0);
            SetValue(oTPTABMEMBER.Expire3RBG, "D");
            SetBuffer(oTPTABMEMBER.Month3SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Day3SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Code4SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.FxCharge4, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years4SLE, 0);
            SetValue(oTPTABMEMBER.Expire4RBG, "D");
            SetBuffer(oTPTABMEMBER.Month4SLE, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Day4SLE, Core.Space(0));
        }
        if (IsAct(nParAct, 1))
        {
            // Records are addressed by position, so branch number 0 maps to record 1.
            App.GLOoIVBRANCH.GoTo(nSelectedBranch + 1);

            // GENERAL

            SetBuffer(oTPTABMAIN.BranchSLE, BranchText(SymbolTable._f20brn));
            // Built from the trimmed branch name just written, so a name "Smith for Senate" gives
            // the caption "Committee Setup ... Smith for Senate".
            this.Caption = "Committee Setup ... " + Core.RTrim((string)GetBuffer(oTPTABMAIN.BranchSLE));
            SetBuffer(oTPTABMAIN.AbbrvSLE, BranchText(SymbolTable._f20abbrv));
            SetBuffer(oTPTABMAIN.SponsorSLE, BranchText(SymbolTable._f20sponsor));
            SetBuffer(oTPTABMAIN.StreetSLE, BranchText(SymbolTable._f20street));
            SetBuffer(oTPTABMAIN.CitySLE, BranchText(SymbolTable._f20city));
            SetBuffer(oTPTABMAIN.StateSLE, BranchText(SymbolTable._f20st));
            SetBuffer(oTPTABMAIN.ZipSLE, BranchText(SymbolTable._f20zip));
            SetBuffer(oTPTABMAIN.MailSLE, BranchText(SymbolTable._f20mail));
            SetBuffer(oTPTABMAIN.MailCitySLE, BranchText(SymbolTable._f20mlcity));
            SetBuffer(oTPTABMAIN.MailStateSLE, BranchText(SymbolTable._f20mlst));
            SetBuffer(oTPTABMAIN.MailZipSLE, BranchText(SymbolTable._f20mlzip));
            SetBuffer(oTPTABMAIN.Phone1SLE, BranchText(SymbolTable._f20tel1));
            SetBuffer(oTPTABMAIN.Phone2SLE, BranchText(SymbolTable._f20tel2));
            SetBuffer(oTPTABMAIN.FaxSLE, BranchText(SymbolTable._f20fax));
            SetBuffer(oTPTABMAIN.EmailSLE, BranchText(SymbolTable._f20email));
            SetBuffer(oTPTABMAIN.WebsiteSLE, BranchText(SymbolTable._f20url));
            SetBuffer(oTPTABACCT.CheckingSLE, BranchText(SymbolTable._f20chk));
            SetBuffer(oTPTABACCT.RevenueSLE, BranchText(SymbolTable._f20rev));
            SetBuffer(oTPTABACCT.ExpenseSLE, BranchText(SymbolTable._f20exp));
            SetBuffer(oTPTABACCT.LoansSLE, BranchText(SymbolTable._f20loan));
            SetBuffer(oTPTABACCT.InterestSLE, BranchText(SymbolTable._f20int));
            // Position 154 of mscdef holds the itemization flag; either "Y" or "X" counts as
            // checked.
            Put(oTPTABMISC.ItemizationCBX, "Checked", Core.Instr(Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), 154, 1), "YX"));

            // MISC DISPLAY
            SetBuffer(oTPTABMISC.FxClosing, Rt.DToC(App.GLOdCLOSDATE));
            // Positions 43 to 50 of setup hold the contribution threshold as SaveEdits writes it
            // with Str3 width 8 and 2 decimals, so 200 appears here as the raw text "  200.00".
            SetBuffer(oTPTABMISC.FxItemization, Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 43, 8));
            // The four closing and itemization controls are only enabled here when the box is
            // checked; an unchecked box leaves their state as it was.
            if (__Usual.__InexactEquals(Get(oTPTABMISC.ItemizationCBX, "Checked"), true))
            {
                EnableControl(oTPTABMISC.ClosingFx);
                EnableControl(oTPTABMISC.FxClosing);
                EnableControl(oTPTABMISC.ItemizationFx);
                EnableControl(oTPTABMISC.FxItemization);
            }

            // ACCT
            SetBuffer(oTPTABACCT.CatCSLE, Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 8, 5));
            SetBuffer(oTPTABACCT.CatESLE, Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 13, 5));
            SetBuffer(oTPTABACCT.PGYRSLE, Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 18, 5));
            // Val turns the stored text back into a number, so "  200.00" loads as 200.
            SetBuffer(oTPTABACCT.ContItemizeSLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 43, 8)));
            SetBuffer(oTPTABACCT.ExpItemizeSLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 51, 8)));
            SetValue(oTPTABACCT.ContCCISLE, Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 59, 1));
            SetValue(oTPTABACCT.DisbCCISLE, Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 60, 1));
            // Positions 25 to 32 hold the closing date as the 8-character DToS text SaveEdits
            // writes; SToD converts it back to a date.
            SetBuffer(oTPTABACCT.ClosingDateSLE, Rt.SToD(Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), 25, 8)));
            // A blank budget flag at position 33 is shown as "N"; any other character is shown as
            // stored.
            SetValue(oTPTABACCT.BudgetCMB, Rt.Empty(Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), 33, 1)) ? "N" : Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), 33, 1));
            SetBuffer(oTPTABACCT.PGYR1SLE, Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), 34, 5));
            // The two periods are read from 34-38 and 39-43, directly before the reimbursement
            // blocks.
            SetBuffer(oTPTABACCT.PGYR2SLE, Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), 39, 5));

            // REIMBURSEMENT

            nPos = 44;
            // Starts empty so the grid is built only from the filled blocks found below.
            aReimb = new __Array(new __Usual[0]);
            // The CODE order is needed for the description lookup; the caller's order is
            // remembered so the shared codes table is left as it was found.
            cSaveOrder = (string)App.GLOoIVCODES0.OrderInfo(DBOI_NAME); // Save sort order
            App.GLOoIVCODES0.SetOrder("CODE");
            for (i = 1; i <= 10; i++)
            {
                // Reimbursement codes are read as ten consecutive 10-character blocks starting at
                // position 44; blank blocks are skipped, so the grid holds only the filled ones.
                cBuffer = Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), nPos, 10);
                if (!Rt.Empty(cBuffer))
                {
                    // Each grid row holds the code, its description from XSayDesc looked up in the
                    // codes table, and a single space as third column.
                    Rt.AAdd(aReimb, new __Array(new __Usual[] { cBuffer, App.XSayDesc("E", cBuffer, App.GLOoIVCODES0), Core.Space(1) }));
                }
                nPos += 10;
            }
            // The order is only restored when it was something other than CODE, since CODE is what
            // is active now.
            if (cSaveOrder != "CODE")
            {
                App.GLOoIVCODES0.SetOrder(cSaveOrder); // Restore sort order
            }
            // Tax1 is passed through as stored, untrimmed, because it is numeric.
            SetBuffer(oTPTABACCT.Tax1SLE, BranchGet(SymbolTable._f20tax1));

            // Puts the cursor in the street edit of the main tab once the general fields are
            // loaded.
            Send(oTPTABMAIN.StreetSLE, "SetFocus");

            // CONTACT

            aName = App.XFEC2AName((string)BranchGet(SymbolTable._ftreas));
            SetBuffer(oTPTABCONTACT.TPrefixSLE, aName[0]);
            SetBuffer(oTPTABCONTACT.TFNameSLE, aName[1]);
            SetBuffer(oTPTABCONTACT.TMNameSLE, aName[2]);
            SetBuffer(oTPTABCONTACT.TLNameSLE, aName[3]);
            SetBuffer(oTPTABCONTACT.TSuffixSLE, aName[4]);
            SetBuffer(oTPTABCONTACT.AddressSLE, BranchText(SymbolTable._ftaddr));
            SetBuffer(oTPTABCONTACT.CitySLE, BranchText(SymbolTable._ftcity));
            SetBuffer(oTPTABCONTACT.StateSLE, BranchText(SymbolTable._ftstate));
            SetBuffer(oTPTABCONTACT.ZipSLE, BranchText(SymbolTable._ftzip));
            SetBuffer(oTPTABCONTACT.TPhoneSLE, BranchText(SymbolTable._ftphone));
            SetBuffer(oTPTABCONTACT.TEmailSLE, BranchText(SymbolTable._ftemail));
            // The assistant treasurer name is split the same way into the A-prefixed contact
            // controls.
            aName = App.XFEC2AName((string)BranchGet(SymbolTable._fatreas));
            SetBuffer(oTPTABCONTACT.APrefixSLE, aName[0]);
            SetBuffer(oTPTABCONTACT.AFNameSLE, aName[1]);
            SetBuffer(oTPTABCONTACT.AMNameSLE, aName[2]);
            SetBuffer(oTPTABCONTACT.ALNameSLE, aName[3]);
            SetBuffer(oTPTABCONTACT.ASuffixSLE, aName[4]);
            SetBuffer(oTPTABCONTACT.AAddressSLE, BranchText(SymbolTable._faaddr));
            SetBuffer(oTPTABCONTACT.ACitySLE, BranchText(SymbolTable._facity));
            SetBuffer(oTPTABCONTACT.AStateSLE, BranchText(SymbolTable._fastate));
            SetBuffer(oTPTABCONTACT.AZipSLE, BranchText(SymbolTable._fazip));
            SetBuffer(oTPTABCONTACT.APhoneSLE, BranchText(SymbolTable._faphone));
            SetBuffer(oTPTABCONTACT.AEmailSLE, BranchText(SymbolTable._faemail));

            // ENTITY

            // Fields
            SetBuffer(oTPTABENTITY.StateSLE, BranchText(SymbolTable._f20state));
            Put(oTPTABENTITY.FxState, "CurrentText", App.XStateCode((string)BranchGet(SymbolTable._f20state)));
            SetBuffer(oTPTABENTITY.CmteIDSLE, BranchText(SymbolTable._f20cid));
            SetBuffer(oTPTABENTITY.SigSLE, BranchText(SymbolTable._f20esigpw));
            // Position 155 of mscdef holds the alternate-address flag, read the same way as
            // position 154.
            Put(oTPTABENTITY.TAddrCBX, "Checked", Core.Instr(Core.SubStr3((string)BranchGet(SymbolTable._f20mscdef), 155, 1), "YX"));

            // STATE

            SetBuffer(oTPTABSTATE.AccSLE, BranchGet(SymbolTable._fcandano));
            oTPTABSTATE.Candidate = BranchGet(SymbolTable._fcandano);
            aName = App.XFEC2AName((string)BranchGet(SymbolTable._fcandname));
            SetBuffer(oTPTABSTATE.CandPrefixSLE, aName[0]);
            SetBuffer(oTPTABSTATE.CandFNameSLE, aName[1]);
            SetBuffer(oTPTABSTATE.CandMNameSLE, aName[2]);
            SetBuffer(oTPTABSTATE.CandLNameSLE, aName[3]);
            SetBuffer(oTPTABSTATE.CandSuffixSLE, aName[4]);
            SetBuffer(oTPTABSTATE.CandAddrSLE, BranchText(SymbolTable._fcandadr1));
            SetBuffer(oTPTABSTATE.CandCitySLE, BranchText(SymbolTable._fcandcity));
            SetBuffer(oTPTABSTATE.CandStateSLE, BranchText(SymbolTable._fcandst));
            SetBuffer(oTPTABSTATE.CandZipSLE, BranchText(SymbolTable._fcandzip));
            SetBuffer(oTPTABSTATE.DistrictSLE, BranchText(SymbolTable._fdistrict));
            SetBuffer(oTPTABSTATE.CandIDSLE, BranchText(SymbolTable._fcandid));
            // Each share is the three characters after its two-letter tag, so in "AD 12DC  5"
            // Share1 reads " 12" at 3-5 and becomes 12, and Share2 reads "  5" at 8-10 and becomes
            // 5.
            SetBuffer(oTPTABSTATE.Share1SLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20shares), 3, 3)));
            SetBuffer(oTPTABSTATE.Share2SLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20shares), 8, 3)));
            SetBuffer(oTPTABSTATE.Share3SLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20shares), 13, 3)));
            SetBuffer(oTPTABSTATE.Share4SLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20shares), 18, 3)));
            SetBuffer(oTPTABSTATE.Share5SLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20shares), 23, 3)));
            SetBuffer(oTPTABSTATE.Share6SLE, Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20shares), 28, 3)));
            // The first seven setup characters hold the committee client number, which SaveEdits
            // writes with Str2 width 7.
            Put(oTPTABSTATE.CmteSLE, "ClientNo", Rt.Val(Core.SubStr3((string)BranchGet(SymbolTable._f20setup), 1, 7)));

            // An empty stored type falls back to "N". For types F, U, M and G the
            // alternate-address option and signature password are cleared and locked, so these
            // values never reach SaveEdits for such committees.
            SetValue(oTPTABENTITY.CmteTypeRBG, BranchGet(SymbolTable._f20fed));
            // An empty check here catches records never given a type; the FUMG branch only locks
            // controls and never re-enables them in this method.
            if (Rt.Empty(GetValue(oTPTABENTITY.CmteTypeRBG)))
            {
                SetValue(oTPTABENTITY.CmteTypeRBG, "N");
            }
            else if (Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "FUMG"))
            {
                Put(oTPTABENTITY.TAddrCBX, "Checked", false);
                DisableControl(oTPTABENTITY.TAddrCBX);
                DisableControl(oTPTABENTITY.TAddrFx);
                SetBuffer(oTPTABENTITY.SigSLE, Core.Space(0));
                DisableControl(oTPTABENTITY.SigSLE);
                DisableControl(oTPTABENTITY.SigFx);
            }
            // FillCmteType runs only after the type is set, because it clears candidate fields and
            // picks thresholds from the current type.
            FillCmteType(nParAct);

            // MEMBER

            cStr = Core.SubStr3((string)BranchGet(SymbolTable._f20member), 1, 55);
            SetBuffer(oTPTABMEMBER.Code1SLE, Core.RTrim(Core.SubStr3(cStr, 1, 10)));
            // The charge is blanked first so a slot with no code shows no charge from an earlier
            // load.
            SetBuffer(oTPTABMEMBER.FxCharge1, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years1SLE, Rt.Val(Core.SubStr3(cStr, 11, 4)));
            // The stored two-digit month is shown as a month name through XNum2Month; SaveEdits
            // converts it back with XMonth2Num.
            SetBuffer(oTPTABMEMBER.Month1SLE, App.XNum2Month(Core.SubStr3(cStr, 15, 2), true));
            SetBuffer(oTPTABMEMBER.Day1SLE, Core.SubStr3(cStr, 17, 2));
            SetValue(oTPTABMEMBER.Expire1RBG, Core.SubStr3(cStr, 19, 1));

            cStr = Core.SubStr3((string)BranchGet(SymbolTable._f20member), 56, 55);
            SetBuffer(oTPTABMEMBER.Code2SLE, Core.RTrim(Core.SubStr3(cStr, 1, 10)));
            SetBuffer(oTPTABMEMBER.FxCharge2, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years2SLE, Rt.Val(Core.SubStr3(cStr, 11, 4)));
            SetBuffer(oTPTABMEMBER.Month2SLE, App.XNum2Month(Core.SubStr3(cStr, 15, 2), true));
            SetBuffer(oTPTABMEMBER.Day2SLE, Core.SubStr3(cStr, 17, 2));
            SetValue(oTPTABMEMBER.Expire2RBG, Core.SubStr3(cStr, 19, 1));

            cStr = Core.SubStr3((string)BranchGet(SymbolTable._f20member), 111, 55);
            SetBuffer(oTPTABMEMBER.Code3SLE, Core.RTrim(Core.SubStr3(cStr, 1, 10)));
            SetBuffer(oTPTABMEMBER.FxCharge3, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years3SLE, Rt.Val(Core.SubStr3(cStr, 11, 4)));
            SetBuffer(oTPTABMEMBER.Month3SLE, App.XNum2Month(Core.SubStr3(cStr, 15, 2), true));
            SetBuffer(oTPTABMEMBER.Day3SLE, Core.SubStr3(cStr, 17, 2));
            SetValue(oTPTABMEMBER.Expire3RBG, Core.SubStr3(cStr, 19, 1));

            cStr = Core.SubStr3((string)BranchGet(SymbolTable._f20member), 166, 55);
            SetBuffer(oTPTABMEMBER.Code4SLE, Core.RTrim(Core.SubStr3(cStr, 1, 10)));
            SetBuffer(oTPTABMEMBER.FxCharge4, Core.Space(0));
            SetBuffer(oTPTABMEMBER.Years4SLE, Rt.Val(Core.SubStr3(cStr, 11, 4)));
            SetBuffer(oTPTABMEMBER.Month4SLE, App.XNum2Month(Core.SubStr3(cStr, 15, 2), true));
            SetBuffer(oTPTABMEMBER.Day4SLE, Core.SubStr3(cStr, 17, 2));
            SetValue(oTPTABMEMBER.Expire4RBG, Core.SubStr3(cStr, 19, 1));

            // ASSIGN CHARGE AMOUNTS
            if (!Rt.Empty(Get(oTPTABMEMBER.Code1SLE, "CurrentText")))
            {
                // The charge lookup key is "C" followed by the code padded to 10 characters,
                // matching how codes are stored in the COM file.
                ComKshFile.Seek("C" + Rt.PadR(Get(oTPTABMEMBER.Code1SLE, "CurrentText"), 10, " "), false, false);
                // The charge is taken from the COM record the seek leaves current and formatted by
                // NtoC to width 10 with 2 decimals.
                SetBuffer(oTPTABMEMBER.FxCharge1, App.NtoC((__Float)ComKshFile.FIELDGET(SymbolTable._fchrg), 10, 2));
            }
            if (!Rt.Empty(Get(oTPTABMEMBER.Code2SLE, "CurrentText")))
            {
                ComKshFile.Seek("C" + Rt.PadR(Get(oTPTABMEMBER.Code2SLE, "CurrentText"), 10, " "), false, false);
                SetBuffer(oTPTABMEMBER.FxCharge2, App.NtoC((__Float)ComKshFile.FIELDGET(SymbolTable._fchrg), 10, 2));
            }
            if (!Rt.Empty(Get(oTPTABMEMBER.Code3SLE, "CurrentText")))
            {
                ComKshFile.Seek("C" + Rt.PadR(Get(oTPTABMEMBER.Code3SLE, "CurrentText"), 10, " "), false, false);
                SetBuffer(oTPTABMEMBER.FxCharge3, App.NtoC((__Float)ComKshFile.FIELDGET(SymbolTable._fchrg), 10, 2));
            }
            if (!Rt.Empty(Get(oTPTABMEMBER.Code4SLE, "CurrentText")))
            {
                ComKshFile.Seek("C" + Rt.PadR(Get(oTPTABMEMBER.Code4SLE, "CurrentText"), 10, " "), false, false);
                SetBuffer(oTPTABMEMBER.FxCharge4, App.NtoC((__Float)ComKshFile.FIELDGET(SymbolTable._fchrg), 10, 2));
            }
        }

        // SET RECENT VALUES

        oTPTABMEMBER.RCode1 = Get(oTPTABMEMBER.Code1SLE, "CurrentText");
        oTPTABMEMBER.RCode2 = Get(oTPTABMEMBER.Code2SLE, "CurrentText");
        oTPTABMEMBER.RCode3 = Get(oTPTABMEMBER.Code3SLE, "CurrentText");
        oTPTABMEMBER.RCode4 = Get(oTPTABMEMBER.Code4SLE, "CurrentText");
        oTPTABENTITY.RState = GetBuffer(oTPTABENTITY.StateSLE);
        oTPTABENTITY.RType = GetValue(oTPTABENTITY.CmteTypeRBG);
        // The jurisdiction and office lists depend on state and type, so they are rebuilt before
        // the saved descriptions are written into them.
        App.XSetJuris((string)GetBuffer(oTPTABENTITY.StateSLE), (string)GetValue(oTPTABENTITY.CmteTypeRBG), (XArraySLE)__Usual.ToObject(oTPTABSTATE.JurisSLE));
        App.XSetOffice((string)GetBuffer(oTPTABENTITY.StateSLE), (string)GetValue(oTPTABENTITY.CmteTypeRBG), (XArraySLE)__Usual.ToObject(oTPTABSTATE.OfficeSLE));
        SetBuffer(oTPTABSTATE.OfficeSLE, BranchText(SymbolTable._fofcdesc));
        SetBuffer(oTPTABSTATE.JurisSLE, BranchText(SymbolTable._fjurdesc));
        // Rebuilds the reimbursement grid from the rows collected above, or from null after a
        // reset.
        oTPTABACCT.BuildGrid(aReimb);

        // cRCmteType and cRState hold the values as loaded; XValidFields compares against them to
        // detect a state or type change.
        cRCmteType = (string)GetValue(oTPTABENTITY.CmteTypeRBG);
        cRState = (string)GetBuffer(oTPTABENTITY.StateSLE);

        return __Usual._NIL;
    }

    /// <summary>
    /// Asks first with No as the default button; answering No returns at once and leaves the record
    /// untouched.
    /// </summary>
    public virtual __Usual PBDeleteBranch(params __Usual[] args)
    {
        if (App.MsgBox("Are you sure you want to delete the Committee ?", this.Caption, MB_YESNO | MB_ICONQUESTION | MB_DEFBUTTON2) == IDNO)
        {
            return __Usual._NIL;
        }

        // Moves to the selected branch record before locking it, the same positioning FillControls
        // and SaveEdits use.
        App.GLOoIVBRANCH.GoTo(nSelectedBranch + 1);

        // The record is blanked rather than removed, so its position and the branch numbering stay
        // the same.
        App.GLOoIVBRANCH.RecLock();

        // The branch number and the numeric fields tax1, vop and fcandano are set to 0; every
        // other field listed is set to an empty string.
        BranchPut(SymbolTable._f20number, 0);
        BranchPut(SymbolTable._f20brn, Core.Space(0));
        BranchPut(SymbolTable._f20abbrv, Core.Space(0));
        BranchPut(SymbolTable._f20sponsor, Core.Space(0));

        BranchPut(SymbolTable._f20street, Core.Space(0));
        BranchPut(SymbolTable._f20city, Core.Space(0));
        BranchPut(SymbolTable._f20st, Core.Space(0));
        BranchPut(SymbolTable._f20zip, Core.Space(0));

        BranchPut(SymbolTable._f20mail, Core.Space(0));
        BranchPut(SymbolTable._f20mlcity, Core.Space(0));
        BranchPut(SymbolTable._f20mlst, Core.Space(0));
        BranchPut(SymbolTable._f20mlzip, Core.Space(0));

        BranchPut(SymbolTable._f20tel1, Core.Space(0));
        BranchPut(SymbolTable._f20tel2, Core.Space(0));
        BranchPut(SymbolTable._f20fax, Core.Space(0));
        BranchPut(SymbolTable._f20email, Core.Space(0));
        BranchPut(SymbolTable._f20url, Core.Space(0));

        BranchPut(SymbolTable._f20tax1, 0);
        BranchPut(SymbolTable._f20vop, 0);

        BranchPut(SymbolTable._f20fed, Core.Space(0));
        BranchPut(SymbolTable._f20assoc, Core.Space(0));
        BranchPut(SymbolTable._f20state, Core.Space(0));
        BranchPut(SymbolTable._f20esigpw, Core.Space(0));

        BranchPut(SymbolTable._f20cid, Core.Space(0));
        BranchPut(SymbolTable._f20mscdef, Core.Space(0));
        BranchPut(SymbolTable._f20setup, Core.Space(0));
        BranchPut(SymbolTable._f20member, Core.Space(0));
        BranchPut(SymbolTable._f20chk, Core.Space(0));
        BranchPut(SymbolTable._f20rev, Core.Space(0));
        BranchPut(SymbolTable._f20exp, Core.Space(0));
        BranchPut(SymbolTable._f20loan, Core.Space(0));
        BranchPut(SymbolTable._f20int, Core.Space(0));

        BranchPut(SymbolTable._f20shares, Core.Space(0));
        BranchPut(SymbolTable._ftreas, Core.Space(0));
        BranchPut(SymbolTable._ftaddr, Core.Space(0));
        BranchPut(SymbolTable._ftcity, Core.Space(0));
        BranchPut(SymbolTable._ftstate, Core.Space(0));
        BranchPut(SymbolTable._ftzip, Core.Space(0));
        BranchPut(SymbolTable._ftphone, Core.Space(0));
        BranchPut(SymbolTable._ftemail, Core.Space(0));

        BranchPut(SymbolTable._fatreas, Core.Space(0));
        BranchPut(SymbolTable._faaddr, Core.Space(0));
        BranchPut(SymbolTable._facity, Core.Space(0));
        BranchPut(SymbolTable._fastate, Core.Space(0));
        BranchPut(SymbolTable._fazip, Core.Space(0));
        BranchPut(SymbolTable._faphone, Core.Space(0));
        BranchPut(SymbolTable._faemail, Core.Space(0));

        BranchPut(SymbolTable._fcandname, Core.Space(0));
        BranchPut(SymbolTable._fofccode, Core.Space(0));
        BranchPut(SymbolTable._fofcdesc, Core.Space(0));
        BranchPut(SymbolTable._fjurcode, Core.Space(0));
        BranchPut(SymbolTable._fjurdesc, Core.Space(0));
        BranchPut(SymbolTable._fcandano, 0);
        BranchPut(SymbolTable._fcandid, Core.Space(0));
        BranchPut(SymbolTable._fdistrict, Core.Space(0));
        BranchPut(SymbolTable._fcandadr1, Core.Space(0));
        BranchPut(SymbolTable._fcandcity, Core.Space(0));
        BranchPut(SymbolTable._fcandst, Core.Space(0));
        BranchPut(SymbolTable._fcandzip, Core.Space(0));

        BranchPut(SymbolTable._frelcmte, Core.Space(0));
        BranchPut(SymbolTable._frelcid, Core.Space(0));
        BranchPut(SymbolTable._freltreas, Core.Space(0));
        BranchPut(SymbolTable._freladdr, Core.Space(0));
        BranchPut(SymbolTable._frelcity, Core.Space(0));
        BranchPut(SymbolTable._frelstate, Core.Space(0));
        BranchPut(SymbolTable._frelzip, Core.Space(0));
        BranchPut(SymbolTable._frelphone, Core.Space(0));

        BranchPut(SymbolTable._fbalname, Core.Space(0));
        BranchPut(SymbolTable._fbalnum, Core.Space(0));
        BranchPut(SymbolTable._fbaljuris, Core.Space(0));
        BranchPut(SymbolTable._fbalsupyn, Core.Space(0));
        BranchPut(SymbolTable._fprname, Core.Space(0));
        BranchPut(SymbolTable._fprofcode, Core.Space(0));
        BranchPut(SymbolTable._fprdist, Core.Space(0));

        BranchPut(SymbolTable._fcmte1, Core.Space(0));
        BranchPut(SymbolTable._foffice1, Core.Space(0));
        BranchPut(SymbolTable._fsuppyn1, Core.Space(0));
        BranchPut(SymbolTable._fcmte2, Core.Space(0));
        BranchPut(SymbolTable._foffice2, Core.Space(0));
        BranchPut(SymbolTable._fsuppyn2, Core.Space(0));
        BranchPut(SymbolTable._fcmte3, Core.Space(0));
        BranchPut(SymbolTable._foffice3, Core.Space(0));
        BranchPut(SymbolTable._fsuppyn3, Core.Space(0));
        BranchPut(SymbolTable._fdt, Core.Space(0));

        // Commits the blanked fields and releases the lock taken above.
        App.GLOoIVBRANCH.RecUnLockCommit();

        // After blanking, the editors are locked and the screen cleared to match the empty record.
        this.ShowHideButtons(0);

        // Clears the screen with a mode-0 fill; nSelectedBranch and nEditMode keep their values.
        this.FillControls(0);

        return __Usual._NIL;
    }

    /// <summary>
    /// Prepares the state tab's committee edit, picks the branch to work on from the global branch
    /// number, and starts in edit mode 1 so SaveEdits relocks the existing record instead of
    /// appending.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        // Links the committee edit to the description edit through its DescCtrl property and
        // resets its client number to 0.
        Put(oTPTABSTATE.CmteSLE, "DescCtrl", oTPTABSTATE.DescSLE);
        Put(oTPTABSTATE.CmteSLE, "ClientNo", 0);
        nSelectedBranch = App.GLOnBRANCHNO;
        nEditMode = 1;
        lChangeStateCmte = false;

        // Leaves the editing controls enabled and the Save button available.
        this.ShowHideButtons(1);

        return __Usual._NIL;
    }

    /// <summary>
    /// Validates, locks or appends, writes every tab into the branch record including the packed
    /// mscdef, setup and member strings, closes the COM file, optionally shows StateChangeDiag,
    /// then commits; it returns true on success and NIL when validation fails.
    /// </summary>
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cStr = "";
        string cStr2 = "";
        string cStr3 = "";
        ushort nSelectItem;
        StateChangeDiag oDlgProg;

        // CHECK FIELDS

        if (!(bool)this.XValidFields())
        {
            return __Usual._NIL;
        }

        // Paired with CanCloseWindow at the end; no return statement lies between the two calls.
        this.CannotCloseWindow();

        // Mode 0 appends a new record; any other mode relocks the selected record, which must be
        // unlocked by RecUnLockCommit at the end.
        if (nEditMode == 0)
        {
            // Mode 0 appends a locked new record, so the fields below go into that new record
            // rather than into nSelectedBranch + 1.
            App.GLOoIVBRANCH.LockAppend();
        }
        else
        {
            // EDIT MODE - Setup for FEC Committee edit
            App.GLOoIVBRANCH.GoTo(nSelectedBranch + 1);
            App.GLOoIVBRANCH.RecLock();
        }

        // The same rule is applied again at save time, since the type may have changed without
        // FillCmteType being called.
        if (!Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "NF")) // NO FILER
        {
            SetBuffer(oTPTABSTATE.CandPrefixSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandFNameSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandMNameSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandLNameSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandSuffixSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandAddrSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandCitySLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandStateSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandZipSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.CandIDSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.OfficeSLE, Core.Space(0));
            SetBuffer(oTPTABSTATE.DistrictSLE, Core.Space(0));
        }

        // GENERAL

        BranchPut(SymbolTable._f20brn, GetBuffer(oTPTABMAIN.BranchSLE));
        BranchPut(SymbolTable._f20abbrv, GetBuffer(oTPTABMAIN.AbbrvSLE));
        BranchPut(SymbolTable._f20sponsor, GetBuffer(oTPTABMAIN.SponsorSLE));
        BranchPut(SymbolTable._f20street, GetBuffer(oTPTABMAIN.StreetSLE));
        BranchPut(SymbolTable._f20city, GetBuffer(oTPTABMAIN.CitySLE));
        BranchPut(SymbolTable._f20st, GetBuffer(oTPTABMAIN.StateSLE));
        BranchPut(SymbolTable._f20zip, GetBuffer(oTPTABMAIN.ZipSLE));
        BranchPut(SymbolTable._f20mail, GetBuffer(oTPTABMAIN.MailSLE));
        BranchPut(SymbolTable._f20mlcity, GetBuffer(oTPTABMAIN.MailCitySLE));
        BranchPut(SymbolTable._f20mlst, GetBuffer(oTPTABMAIN.MailStateSLE));
        BranchPut(SymbolTable._f20mlzip, GetBuffer(oTPTABMAIN.MailZipSLE));
        BranchPut(SymbolTable._f20tel1, GetBuffer(oTPTABMAIN.Phone1SLE));
        BranchPut(SymbolTable._f20tel2, GetBuffer(oTPTABMAIN.Phone2SLE));
        BranchPut(SymbolTable._f20fax, GetBuffer(oTPTABMAIN.FaxSLE));
        BranchPut(SymbolTable._f20email, GetBuffer(oTPTABMAIN.EmailSLE));
        BranchPut(SymbolTable._f20url, GetBuffer(oTPTABMAIN.WebsiteSLE));
        BranchPut(SymbolTable._f20chk, GetBuffer(oTPTABACCT.CheckingSLE));
        BranchPut(SymbolTable._f20rev, GetBuffer(oTPTABACCT.RevenueSLE));
        BranchPut(SymbolTable._f20exp, GetBuffer(oTPTABACCT.ExpenseSLE));
        BranchPut(SymbolTable._f20loan, GetBuffer(oTPTABACCT.LoansSLE));
        BranchPut(SymbolTable._f20int, GetBuffer(oTPTABACCT.InterestSLE));
        BranchPut(SymbolTable._f20tax1, GetBuffer(oTPTABACCT.Tax1SLE));
        // The treasurer name is joined from its five parts with XFECName, passing 34 as the last
        // argument, before the caret check below.
        BranchPut(SymbolTable._ftreas, App.XFECName((string)GetBuffer(oTPTABCONTACT.TPrefixSLE),
            (string)GetBuffer(oTPTABCONTACT.TFNameSLE),
            (string)GetBuffer(oTPTABCONTACT.TMNameSLE),
            (string)GetBuffer(oTPTABCONTACT.TLNameSLE),
            (string)GetBuffer(oTPTABCONTACT.TSuffixSLE), 34));

        // if FIELDNAME contains ^^^ make it blank
        if (__Usual.__InexactEquals(BranchGet(SymbolTable._ftreas), "^^^"))
        {
            BranchPut(SymbolTable._ftreas, Core.Space(0));
        }

        BranchPut(SymbolTable._ftaddr, GetBuffer(oTPTABCONTACT.AddressSLE));
        BranchPut(SymbolTable._ftcity, GetBuffer(oTPTABCONTACT.CitySLE));
        BranchPut(SymbolTable._ftstate, GetBuffer(oTPTABCONTACT.StateSLE));
        BranchPut(SymbolTable._ftzip, GetBuffer(oTPTABCONTACT.ZipSLE));
        BranchPut(SymbolTable._ftphone, GetBuffer(oTPTABCONTACT.TPhoneSLE));
        BranchPut(SymbolTable._ftemail, GetBuffer(oTPTABCONTACT.TEmailSLE));
        BranchPut(SymbolTable._fatreas, App.XFECName((string)GetBuffer(oTPTABCONTACT.APrefixSLE),
            (string)GetBuffer(oTPTABCONTACT.AFNameSLE),
            (string)GetBuffer(oTPTABCONTACT.AMNameSLE),
            (string)GetBuffer(oTPTABCONTACT.ALNameSLE),
            (string)GetBuffer(oTPTABCONTACT.ASuffixSLE), 34));

        // The assistant treasurer name gets the same check, so a joined value equal to "^^^" is
        // stored as an empty string.
        if (__Usual.__InexactEquals(BranchGet(SymbolTable._fatreas), "^^^"))
        {
            BranchPut(SymbolTable._fatreas, Core.Space(0));
        }

        BranchPut(SymbolTable._faaddr, GetBuffer(oTPTABCONTACT.AAddressSLE));
        BranchPut(SymbolTable._facity, GetBuffer(oTPTABCONTACT.ACitySLE));
        BranchPut(SymbolTable._fastate, GetBuffer(oTPTABCONTACT.AStateSLE));
        BranchPut(SymbolTable._fazip, GetBuffer(oTPTABCONTACT.AZipSLE));
        BranchPut(SymbolTable._faphone, GetBuffer(oTPTABCONTACT.APhoneSLE));
        BranchPut(SymbolTable._faemail, GetBuffer(oTPTABCONTACT.AEmailSLE));

        // Each share is stored as a two-letter tag plus a 3-digit number, five characters per
        // entry, so FillControls reads the numbers at 3, 8, 13, 18, 23 and 28.
        BranchPut(SymbolTable._f20shares, "AD" + Rt.Str2((__Float)GetBuffer(oTPTABSTATE.Share1SLE), 3) +
            "DC" + Rt.Str2((__Float)GetBuffer(oTPTABSTATE.Share2SLE), 3) +
            "EA" + Rt.Str2((__Float)GetBuffer(oTPTABSTATE.Share3SLE), 3) +
            "DF" + Rt.Str2((__Float)GetBuffer(oTPTABSTATE.Share4SLE), 3) +
            "PC" + Rt.Str2((__Float)GetBuffer(oTPTABSTATE.Share5SLE), 3) +
            "GV" + Rt.Str2((__Float)GetBuffer(oTPTABSTATE.Share6SLE), 3));

        BranchPut(SymbolTable._f20state, GetBuffer(oTPTABENTITY.StateSLE));
        BranchPut(SymbolTable._f20cid, GetBuffer(oTPTABENTITY.CmteIDSLE));
        BranchPut(SymbolTable._f20esigpw, GetBuffer(oTPTABENTITY.SigSLE));
        // The account number is saved from the AccSLE buffer, the same control FillControls loads
        // it into.
        BranchPut(SymbolTable._fcandano, GetBuffer(oTPTABSTATE.AccSLE));
        BranchPut(SymbolTable._fcandname, App.XFECName((string)GetBuffer(oTPTABSTATE.CandPrefixSLE),
            (string)GetBuffer(oTPTABSTATE.CandFNameSLE),
            (string)GetBuffer(oTPTABSTATE.CandMNameSLE),
            (string)GetBuffer(oTPTABSTATE.CandLNameSLE),
            (string)GetBuffer(oTPTABSTATE.CandSuffixSLE), 34));

        // if FIELDNAME contains ^^^^ make it blank
        if (__Usual.__InexactEquals(BranchGet(SymbolTable._fcandname), "^^^^"))
        {
            BranchPut(SymbolTable._fcandname, Core.Space(0));
        }
        BranchPut(SymbolTable._fcandadr1, GetBuffer(oTPTABSTATE.CandAddrSLE));
        BranchPut(SymbolTable._fcandcity, GetBuffer(oTPTABSTATE.CandCitySLE));
        BranchPut(SymbolTable._fcandst, GetBuffer(oTPTABSTATE.CandStateSLE));
        BranchPut(SymbolTable._fcandzip, GetBuffer(oTPTABSTATE.CandZipSLE));
        BranchPut(SymbolTable._fofcdesc, GetBuffer(oTPTABSTATE.OfficeSLE));
        BranchPut(SymbolTable._fjurdesc, GetBuffer(oTPTABSTATE.JurisSLE));
        BranchPut(SymbolTable._fdistrict, GetBuffer(oTPTABSTATE.DistrictSLE));
        BranchPut(SymbolTable._fcandid, GetBuffer(oTPTABSTATE.CandIDSLE));

        // The committee type is stored as the radio group's value, the same value the NF, AC,
        // CATLI and FUMG tests read.
        BranchPut(SymbolTable._f20fed, GetValue(oTPTABENTITY.CmteTypeRBG));

        // ACCT
        if (!Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "AC")) // nor Administrative committeee
        {
            cStr2 = "PCPD";
        }
        else
        {
            cStr2 = "MRMD";
        }
        // The 20 blanks keep the closing date at position 25; changing the prefix length shifts
        // every later field that FillControls reads by offset.
        cStr3 = cStr2 + Core.Space(20);
        // The closing date also updates the global copy, so other screens see the new date before
        // the record is committed.
        App.GLOdCLOSDATE = (__Date)GetBuffer(oTPTABACCT.ClosingDateSLE);
        // DToS returns eight characters, so with the 4-character prefix and 20 blanks the date
        // fills positions 25 to 32.
        cStr3 = cStr3 + Rt.DToS(App.GLOdCLOSDATE);

        // PadR to width 1 keeps the budget flag at position 33 even when the combo value is empty.
        cStr3 = cStr3 + Rt.PadR(GetValue(oTPTABACCT.BudgetCMB), 1, " ");
        cStr3 = cStr3 + Rt.PadR(GetBuffer(oTPTABACCT.PGYR1SLE), 5, " ");
        cStr3 = cStr3 + Rt.PadR(GetBuffer(oTPTABACCT.PGYR2SLE), 5, " ");

        // GET COLUMN HEADINGS
        Send(Get(oTPTABACCT.ReimbGrid, "Server"), "GoTop");
        while (!(bool)Get(Get(oTPTABACCT.ReimbGrid, "Server"), "Eof"))
        {
            cStr3 = cStr3 + Rt.PadR(Send(Get(oTPTABACCT.ReimbGrid, "Server"), "FIELDGET", SymbolTable._bcode), 10, " ");
            Send(Get(oTPTABACCT.ReimbGrid, "Server"), "Skip", 1);
        }
        // The mscdef layout is positional and read back by FillControls: 4-char type code, 20
        // blanks, 8-char closing date at 25, budget flag at 33, two 5-char periods at 34 and 39,
        // up to ten 10-char reimbursement codes from 44, then padding to 153 so the itemization
        // flag lands at 154 and the alternate-address flag at 155.
        cStr3 = Rt.PadR(cStr3, 153, " ");
        // A checked box writes "Y" and anything else "N"; FillControls accepts "Y" or "X" as
        // checked.
        cStr3 = cStr3 + (Get(oTPTABMISC.ItemizationCBX, "Checked") == true ? "Y" : "N");
        cStr3 = cStr3 + (Get(oTPTABENTITY.TAddrCBX, "Checked") == true ? "Y" : "N");

        BranchPut(SymbolTable._f20mscdef, cStr3);
        if (Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "CATLI")) // Associated committee
        {
            App.GLOcASSOC = "Y";
        }
        else
        {
            App.GLOcASSOC = "N";
        }

        BranchPut(SymbolTable._f20assoc, App.GLOcASSOC);
        // The vop field is recomputed from the branch name by XBranchVopNumber on every save.
        BranchPut(SymbolTable._f20vop, App.XBranchVopNumber((string)GetBuffer(oTPTABMAIN.BranchSLE)));

        // OFFICE CODE
        nSelectItem = (ushort)Get(oTPTABSTATE.OfficeSLE, "ArrayIdx");
        if (nSelectItem > 0)
        {
            cStr = (string)((__Array)Get(oTPTABSTATE.OfficeSLE, "RefArray"))[nSelectItem - 1, 0];
        }
        else
        {
            cStr = "OTH";
        }
        BranchPut(SymbolTable._fofccode, cStr);

        // JURIS CODE
        nSelectItem = (ushort)Get(oTPTABSTATE.JurisSLE, "ArrayIdx");
        if (nSelectItem > 0)
        {
            cStr = (string)((__Array)Get(oTPTABSTATE.JurisSLE, "RefArray"))[nSelectItem - 1, 0];
        }
        else
        {
            cStr = "OTH";
        }
        BranchPut(SymbolTable._fjurcode, cStr);

        // SET UP SETUP FIELDS

        cStr = Rt.Str2((__Float)GetBuffer(oTPTABSTATE.CmteSLE), 7);
        cStr = cStr + Rt.PadR(GetBuffer(oTPTABACCT.CatCSLE), 5, " ");
        cStr = cStr + Rt.PadR(GetBuffer(oTPTABACCT.CatESLE), 5, " ");
        cStr = cStr + Rt.PadR(GetBuffer(oTPTABACCT.PGYRSLE), 5, " ");
        // These two 10-space blocks hold positions 23-42 and must stay so the thresholds start at
        // 43.
        cStr = cStr + Core.Space(10); // INAUGURAL DATE
        cStr = cStr + Core.Space(10); // INAUG. DATE REQUIRED.
        // Str3 width 8 with 2 decimals turns 200 into "  200.00" at 43-50, and the expense
        // threshold follows at 51-58.
        cStr = cStr + Rt.Str3((__Float)GetBuffer(oTPTABACCT.ContItemizeSLE), 8, 2);
        cStr = cStr + Rt.Str3((__Float)GetBuffer(oTPTABACCT.ExpItemizeSLE), 8, 2);
        cStr = cStr + Rt.PadR(GetValue(oTPTABACCT.ContCCISLE), 1, " ");
        cStr = cStr + Rt.PadR(GetValue(oTPTABACCT.DisbCCISLE), 1, " ");

        // Setup ends at position 60 with the two single-character CCI flags.
        BranchPut(SymbolTable._f20setup, cStr);

        // MEMBER FIELDS
        if (!Rt.Empty(GetBuffer(oTPTABMEMBER.Code1SLE)))
        {
            cStr3 = Rt.PadR(GetBuffer(oTPTABMEMBER.Code1SLE), 10, " ") + Rt.Str2((__Float)GetBuffer(oTPTABMEMBER.Years1SLE), 4);
            // The month field holds a month name on screen and is converted back to its two-digit
            // number here, the reverse of XNum2Month in FillControls.
            cStr3 = (string)((__Usual)(cStr3 + App.XMonth2Num((string)GetBuffer(oTPTABMEMBER.Month1SLE)) + Rt.PadR(GetBuffer(oTPTABMEMBER.Day1SLE), 2, " ")) +
                GetValue(oTPTABMEMBER.Expire1RBG) + (__Usual)Core.Space(36));
        }
        else
        {
            cStr3 = Core.Space(55);
        }
        // Slots 2 to 4 are appended to the string built so far, so their order on the member tab
        // sets their order in the field.
        if (!Rt.Empty(GetBuffer(oTPTABMEMBER.Code2SLE)))
        {
            cStr3 = cStr3 + Rt.PadR(GetBuffer(oTPTABMEMBER.Code2SLE), 10, " ") + Rt.Str2((__Float)GetBuffer(oTPTABMEMBER.Years2SLE), 4);
            cStr3 = (string)((__Usual)(cStr3 + App.XMonth2Num((string)GetBuffer(oTPTABMEMBER.Month2SLE)) + Rt.PadR(GetBuffer(oTPTABMEMBER.Day2SLE), 2, " ")) +
                GetValue(oTPTABMEMBER.Expire2RBG) + (__Usual)Core.Space(36));
        }
        else
        {
            cStr3 = cStr3 + Core.Space(55);
        }
        if (!Rt.Empty(GetBuffer(oTPTABMEMBER.Code3SLE)))
        {
            cStr3 = cStr3 + Rt.PadR(GetBuffer(oTPTABMEMBER.Code3SLE), 10, " ") + Rt.Str2((__Float)GetBuffer(oTPTABMEMBER.Years3SLE), 4);
            cStr3 = (string)((__Usual)(cStr3 + App.XMonth2Num((string)GetBuffer(oTPTABMEMBER.Month3SLE)) + Rt.PadR(GetBuffer(oTPTABMEMBER.Day3SLE), 2, " ")) +
                GetValue(oTPTABMEMBER.Expire3RBG) + (__Usual)Core.Space(36));
        }
        else
        {
            cStr3 = cStr3 + Core.Space(55);
        }
        if (!Rt.Empty(GetBuffer(oTPTABMEMBER.Code4SLE)))
        {
            cStr3 = cStr3 + Rt.PadR(GetBuffer(oTPTABMEMBER.Code4SLE), 10, " ") + Rt.Str2((__Float)GetBuffer(oTPTABMEMBER.Years4SLE), 4);
            cStr3 = (string)((__Usual)(cStr3 + App.XMonth2Num((string)GetBuffer(oTPTABMEMBER.Month4SLE)) + Rt.PadR(GetBuffer(oTPTABMEMBER.Day4SLE), 2, " ")) +
                GetValue(oTPTABMEMBER.Expire4RBG) + (__Usual)Core.Space(36));
        }
        else
        {
            cStr3 = cStr3 + Core.Space(55);
        }
        BranchPut(SymbolTable._f20member, cStr3);
        // The COM file is closed here once the membership data is written; XWindowAxit checks it
        // for null but closes it again regardless.
        ComKshFile.Close();

        // Save State Change if Necessary
        if (lChangeStateCmte)
        {
            oDlgProg = new StateChangeDiag(new __Usual(this), false);
            oDlgProg.Show();
        }

        // Override previous type
        App.GLOcCMTETYPE = (string)GetValue(oTPTABENTITY.CmteTypeRBG);

        // File UNLOCKING
        App.GLOoIVBRANCH.RecUnLockCommit();

        this.CanCloseWindow();
        // Reaching here means the record was written and committed.
        return true;
    }

    /// <summary>
    /// Mode 0 disables the Save button and the editing controls, mode 1 enables the same set; any
    /// other mode only disables the branch name.
    /// </summary>
    public virtual __Usual ShowHideButtons(params __Usual[] args)
    {
        __Usual nParAct = FirstArg(args);

        // The branch name is always read-only, whatever mode is requested.
        DisableControl(oTPTABMAIN.BranchSLE);
        if (IsAct(nParAct, 0))
        {
            // The Save button is a typed field, so it is switched directly rather than through the
            // late-bound helpers.
            oCCPBSave.Disable();
            DisableControl(oTPTABMAIN.UnlockPB);
            DisableControl(oTPTABMAIN.SponsorSLE);
            DisableControl(oTPTABMAIN.StreetSLE);
            DisableControl(oTPTABMAIN.CitySLE);
            DisableControl(oTPTABMAIN.StateSLE);
            DisableControl(oTPTABMAIN.ZipSLE);
            DisableControl(oTPTABMAIN.MailSLE);
            DisableControl(oTPTABMAIN.MailCitySLE);
            DisableControl(oTPTABMAIN.MailStateSLE);
            DisableControl(oTPTABMAIN.MailZipSLE);
            DisableControl(oTPTABMAIN.Phone1SLE);
            DisableControl(oTPTABMAIN.Phone2SLE);
            DisableControl(oTPTABMAIN.FaxSLE);
            DisableControl(oTPTABMAIN.EmailSLE);
            DisableControl(oTPTABMAIN.WebsiteSLE);
            DisableControl(oTPTABACCT.Tax1SLE);
            DisableControl(oTPTABACCT.CheckingSLE);
            DisableControl(oTPTABACCT.RevenueSLE);
            DisableControl(oTPTABACCT.ExpenseSLE);
            DisableControl(oTPTABACCT.LoansSLE);
            DisableControl(oTPTABACCT.InterestSLE);
            DisableControl(oTPTABACCT.CatCSLE);
            DisableControl(oTPTABACCT.CatCDSLE);
            DisableControl(oTPTABACCT.CatESLE);
            DisableControl(oTPTABACCT.CatEDSLE);
            DisableControl(oTPTABACCT.ContItemizeSLE);
            DisableControl(oTPTABACCT.ExpItemizeSLE);
            DisableControl(oTPTABACCT.PGYRSLE);
            DisableControl(oTPTABACCT.PGYRDSLE);
            DisableControl(oTPTABACCT.ContCCISLE);
            DisableControl(oTPTABACCT.DisbCCISLE);
            DisableControl(oTPTABCONTACT.TPrefixSLE);
            DisableControl(oTPTABCONTACT.TFNameSLE);
            DisableControl(oTPTABCONTACT.TMNameSLE);
            DisableControl(oTPTABCONTACT.TLNameSLE);
            DisableControl(oTPTABCONTACT.TSuffixSLE);
            DisableControl(oTPTABCONTACT.AddressSLE);
            DisableControl(oTPTABCONTACT.CitySLE);
            DisableControl(oTPTABCONTACT.StateSLE);
            DisableControl(oTPTABCONTACT.ZipSLE);
            DisableControl(oTPTABCONTACT.TPhoneSLE);
            DisableControl(oTPTABCONTACT.TEmailSLE);
            DisableControl(oTPTABCONTACT.APrefixSLE);
            DisableControl(oTPTABCONTACT.AFNameSLE);
            DisableControl(oTPTABCONTACT.AMNameSLE);
            DisableControl(oTPTABCONTACT.ALNameSLE);
            DisableControl(oTPTABCONTACT.ASuffixSLE);
            DisableControl(oTPTABCONTACT.AAddressSLE);
            DisableControl(oTPTABCONTACT.ACitySLE);
            DisableControl(oTPTABCONTACT.AStateSLE);
            DisableControl(oTPTABCONTACT.AZipSLE);
            DisableControl(oTPTABCONTACT.APhoneSLE);
            DisableControl(oTPTABCONTACT.AEmailSLE);
            DisableControl(oTPTABENTITY.CmteTypeRBG);
            DisableControl(oTPTABENTITY.StateSLE);
            DisableControl(oTPTABENTITY.FxState);
            DisableControl(oTPTABENTITY.CmteIDSLE);
            DisableControl(oTPTABENTITY.SigSLE);
            DisableControl(oTPTABSTATE.CandPrefixSLE);
            DisableControl(oTPTABSTATE.CandFNameSLE);
            DisableControl(oTPTABSTATE.CandMNameSLE);
            DisableControl(oTPTABSTATE.CandLNameSLE);
            DisableControl(oTPTABSTATE.CandSuffixSLE);
            DisableControl(oTPTABSTATE.CandAddrSLE);
            DisableControl(oTPTABSTATE.CandCitySLE);
            DisableControl(oTPTABSTATE.CandStateSLE);
            DisableControl(oTPTABSTATE.CandZipSLE);
            DisableControl(oTPTABSTATE.OfficeSLE);
            DisableControl(oTPTABSTATE.JurisSLE);
            DisableControl(oTPTABSTATE.DistrictSLE);
            DisableControl(oTPTABSTATE.CandIDSLE);
            DisableControl(oTPTABSTATE.Share1SLE);
            DisableControl(oTPTABSTATE.Share2SLE);
            DisableControl(oTPTABSTATE.Share3SLE);
            DisableControl(oTPTABSTATE.Share4SLE);
            DisableControl(oTPTABSTATE.Share5SLE);
            DisableControl(oTPTABSTATE.Share6SLE);
            // The committee and description edits on the state tab are locked with the rest in
            // mode 0.
            DisableControl(oTPTABSTATE.CmteSLE);
            DisableControl(oTPTABSTATE.DescSLE);
        }
        if (IsAct(nParAct, 1))
        {
            EnableControl(oTPTABMAIN.UnlockPB);
            // Enabling Save here is what lets SaveEdits be triggered after PostInit.
            oCCPBSave.Enable();
            EnableControl(oTPTABMAIN.SponsorSLE);
            EnableControl(oTPTABMAIN.StreetSLE);
            EnableControl(oTPTABMAIN.CitySLE);
            EnableControl(oTPTABMAIN.StateSLE);
            EnableControl(oTPTABMAIN.ZipSLE);
            EnableControl(oTPTABMAIN.MailSLE);
            EnableControl(oTPTABMAIN.MailCitySLE);
            EnableControl(oTPTABMAIN.MailStateSLE);
            EnableControl(oTPTABMAIN.MailZipSLE);
            EnableControl(oTPTABMAIN.Phone1SLE);
            EnableControl(oTPTABMAIN.Phone2SLE);
            EnableControl(oTPTABMAIN.FaxSLE);
            EnableControl(oTPTABMAIN.EmailSLE);
            EnableControl(oTPTABMAIN.WebsiteSLE);
            EnableControl(oTPTABACCT.Tax1SLE);
            EnableControl(oTPTABACCT.CheckingSLE);
            EnableControl(oTPTABACCT.RevenueSLE);
            EnableControl(oTPTABACCT.ExpenseSLE);
            EnableControl(oTPTABACCT.LoansSLE);
            EnableControl(oTPTABACCT.InterestSLE);
            EnableControl(oTPTABACCT.CatCSLE);
            EnableControl(oTPTABACCT.CatCDSLE);
            EnableControl(oTPTABACCT.CatESLE);
            EnableControl(oTPTABACCT.CatEDSLE);
            EnableControl(oTPTABACCT.ContItemizeSLE);
            EnableControl(oTPTABACCT.ExpItemizeSLE);
            EnableControl(oTPTABACCT.PGYRSLE);
            EnableControl(oTPTABACCT.PGYRDSLE);
            EnableControl(oTPTABACCT.ContCCISLE);
            EnableControl(oTPTABACCT.DisbCCISLE);
            EnableControl(oTPTABCONTACT.TPrefixSLE);
            EnableControl(oTPTABCONTACT.TFNameSLE);
            EnableControl(oTPTABCONTACT.TMNameSLE);
            EnableControl(oTPTABCONTACT.TLNameSLE);
            EnableControl(oTPTABCONTACT.TSuffixSLE);
            EnableControl(oTPTABCONTACT.AddressSLE);
            EnableControl(oTPTABCONTACT.CitySLE);
            EnableControl(oTPTABCONTACT.StateSLE);
            EnableControl(oTPTABCONTACT.ZipSLE);
            EnableControl(oTPTABCONTACT.TPhoneSLE);
            EnableControl(oTPTABCONTACT.TEmailSLE);
            EnableControl(oTPTABCONTACT.APrefixSLE);
            EnableControl(oTPTABCONTACT.AFNameSLE);
            EnableControl(oTPTABCONTACT.AMNameSLE);
            EnableControl(oTPTABCONTACT.ALNameSLE);
            EnableControl(oTPTABCONTACT.ASuffixSLE);
            EnableControl(oTPTABCONTACT.AAddressSLE);
            EnableControl(oTPTABCONTACT.ACitySLE);
            EnableControl(oTPTABCONTACT.AStateSLE);
            EnableControl(oTPTABCONTACT.AZipSLE);
            EnableControl(oTPTABCONTACT.APhoneSLE);
            EnableControl(oTPTABCONTACT.AEmailSLE);
            EnableControl(oTPTABENTITY.CmteTypeRBG);
            EnableControl(oTPTABENTITY.StateSLE);
            EnableControl(oTPTABENTITY.FxState);
            EnableControl(oTPTABENTITY.CmteIDSLE);
            EnableControl(oTPTABENTITY.SigSLE);
            EnableControl(oTPTABSTATE.CandPrefixSLE);
            EnableControl(oTPTABSTATE.CandFNameSLE);
            EnableControl(oTPTABSTATE.CandMNameSLE);
            EnableControl(oTPTABSTATE.CandLNameSLE);
            EnableControl(oTPTABSTATE.CandSuffixSLE);
            EnableControl(oTPTABSTATE.CandAddrSLE);
            EnableControl(oTPTABSTATE.CandCitySLE);
            EnableControl(oTPTABSTATE.CandStateSLE);
            EnableControl(oTPTABSTATE.CandZipSLE);
            EnableControl(oTPTABSTATE.JurisSLE);
            EnableControl(oTPTABSTATE.OfficeSLE);
            EnableControl(oTPTABSTATE.DistrictSLE);
            EnableControl(oTPTABSTATE.CandIDSLE);
            EnableControl(oTPTABSTATE.Share1SLE);
            EnableControl(oTPTABSTATE.Share2SLE);
            EnableControl(oTPTABSTATE.Share3SLE);
            EnableControl(oTPTABSTATE.Share4SLE);
            EnableControl(oTPTABSTATE.Share5SLE);
            EnableControl(oTPTABSTATE.Share6SLE);
            EnableControl(oTPTABSTATE.CmteSLE);
            EnableControl(oTPTABSTATE.DescSLE);
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Opens the COM file, fills the controls from the selected record, locks or unlocks the
    /// candidate fields, sets the parent's pointer, and then asks for the password; a false result
    /// rejects the window.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Create file objects using indexes in APP level DBD

        ComKshFile = new XUseFile("COM", "COM", true, false, 7);
        // The CODE order is needed before FillControls, whose charge lookups seek with "C" plus
        // the padded code.
        ComKshFile.SetOrder("CODE");

        // The file must already be open here because the mode-1 fill seeks in it.
        this.FillControls(1);

        // Called without a mode; it only reads the committee type that the fill has just set.
        this.EnableDisableCandInfo();

        // Sets the parent window's Pointer property by name with a pointer built from
        // ArrowPointer.
        Rt.IVarPut(oParentWD, "Pointer", new __Usual(new VO.Pointer(ArrowPointer)));
        // The password check runs after the fill, so a refused check still leaves the controls
        // loaded while the window is rejected.
        if (!App.XPassWord(this, 21))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Runs the checks in a fixed order and returns false at the first one that fails, after
    /// focusing the offending control; it can also change the screen by filling or clearing the
    /// period fields, and sets lChangeStateCmte when a state or type change is confirmed twice.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        string cStr = "";
        bool lFound;
        // An empty branch name stops the save before any other check is made.
        if (Rt.Empty(GetBuffer(oTPTABMAIN.BranchSLE)))
        {
            App.MsgBox("You must enter a Company or Committee name ..", this.Caption, MB_ICONSTOP);
            Send(oTPTABMAIN.BranchSLE, "SetFocus");
            return false;
        }

        // The threshold warnings apply only when the committee type is one of F, U, M or G; the
        // comparison is against 200.01, so 200.01 itself passes without a prompt and anything
        // above asks for confirmation.
        if (Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "FUMG") &&
            GetBuffer(oTPTABACCT.ContItemizeSLE) > 200.01)
        {
            // The account tab is selected first so the focus set after a refusal lands on a
            // visible control.
            if (__Usual.__InexactNotEquals(oDCTabControl.SelectedTab, SymbolTable._tabacct))
            {
                oDCTabControl.SelectTab(SymbolTable._tabacct);
            }
            if (!App.YesNoBox("The FEC requires all contributions totaling more than $200 in a given " +
                "period be itemized on your report.  You have entered the threshold as $" +
                Core.LTrim(Rt.Str3((__Float)GetBuffer(oTPTABACCT.ContItemizeSLE), 8, 2)) +
                ", which means that your FEC reports will omit required disclosures. " +
                "\r\n\r\n" + "ARE YOU SURE this is what you want to do?", "Federal threshold is $200.01"))
            {
                Send(oTPTABACCT.ContItemizeSLE, "SetFocus");
                return false;
            }
        }

        // The expense threshold goes through the same prompt as the contribution threshold, using
        // its own value in the message.
        if (Core.Instr((string)GetValue(oTPTABENTITY.CmteTypeRBG), "FUMG") &&
            GetBuffer(oTPTABACCT.ExpItemizeSLE) > 200.01)
        {
            if (__Usual.__InexactNotEquals(oDCTabControl.SelectedTab, SymbolTable._tabacct))
            {
                oDCTabControl.SelectTab(SymbolTable._tabacct);
            }
            if (!App.YesNoBox("The FEC requires all dibursements totaling more than $200 in a given " +
                "period be itemized on your report.  You have entered the threshold as $" +
                Core.LTrim(Rt.Str3((__Float)GetBuffer(oTPTABACCT.ExpItemizeSLE), 8, 2)) +
                ", which means that your FEC reports will omit required disclosures. " +
                "\r\n\r\n" + "ARE YOU SURE this is what you want to do?", "Federal threshold is $200.01"))
            {
                Send(oTPTABACCT.ExpItemizeSLE, "SetFocus");
                return false;
            }
        }

        // Budget setting A validates both fields as calendar years; setting P validates them as
        // election period codes.
        if (__Usual.__InexactEquals(GetValue(oTPTABACCT.BudgetCMB), "A"))
        {
            cStr = (string)GetBuffer(oTPTABACCT.PGYR1SLE);
            if (!Rt.Empty(cStr))
            {
                // Calendar years must fall between 1980 and ten years past the current year; a
                // value that Val cannot read becomes 0 and fails.
                if (Rt.Val(cStr) < 1980 || Rt.Val(cStr) > Rt.Year(Rt.Today()) + 10)
                {
                    App.MsgBox("You've  entered an invalid calendar year.",
                        "Invalid Calendar Year");
                    Send(oTPTABACCT.PGYR1SLE, "SetFocus");
                    return false;
                }
            }
            else
            {
                // If both years are blank, the first defaults to the current year.
                if (Rt.Empty(GetBuffer(oTPTABACCT.PGYR2SLE)))
                {
                    SetBuffer(oTPTABACCT.PGYR1SLE, Rt.Str2(Rt.Year(App.XDateToday()), 4));
                }
            }
            cStr = (string)GetBuffer(oTPTABACCT.PGYR2SLE);
            if (!Rt.Empty(cStr))
            {
                // The second year uses the same range, so with a current year Y anything from 1980
                // to Y + 10 is accepted.
                if (Rt.Val(cStr) < 1980 || Rt.Val(cStr) > Rt.Year(Rt.Today()) + 10)
                {
                    App.MsgBox("You've  entered an invalid calendar year.",
                        "Invalid Calendar Year");
                    Send(oTPTABACCT.PGYR2SLE, "SetFocus");
                    return false;
                }
            }
        }
        else if (__Usual.__InexactEquals(GetValue(oTPTABACCT.BudgetCMB), "P"))
        {
            // PGYRCode order is set before each seek so the code lookups below search on the
            // period code.
            App.GLOoIVCPGKSH.SetOrder("PGYRCode");
            cStr = (string)GetBuffer(oTPTABACCT.PGYR1SLE);
            if (!Rt.Empty(cStr))
            {
                lFound = false;
                // A period is valid only if some record with this code belongs to the current
                // branch; the scan stops at the first code mismatch or end of file.
                if ((bool)App.GLOoIVCPGKSH.Seek(cStr, false, false))
                {
                    // For example, if three records carry the code and only the third belongs to
                    // the current branch, the loop skips twice and then sets lFound; a mismatch on
                    // code or reaching end of file ends the scan with lFound false.
                    while (__Usual.__InexactEquals(App.GLOoIVCPGKSH.FIELDGET(SymbolTable._fcode), cStr) && !(bool)App.GLOoIVCPGKSH.EoF)
                    {
                        if (__Usual.__InexactEquals(App.GLOoIVCPGKSH.FIELDGET(SymbolTable._fbranch), App.GLOnBRANCHNO))
                        {
                            lFound = true;
                            break;
                        }
                        App.GLOoIVCPGKSH.Skip(1);
                    }
                }
                if (!lFound)
                {
                    App.MsgBox("You've  entered an invalid election period.",
                        "Invalid Election Period");
                    Send(oTPTABACCT.PGYR1SLE, "SetFocus");
                    return false;
                }
            }
            else
            {
                // With both periods blank, the first defaults to the main period field.
                if (Rt.Empty(GetBuffer(oTPTABACCT.PGYR2SLE)))
                {
                    SetBuffer(oTPTABACCT.PGYR1SLE, GetBuffer(oTPTABACCT.PGYRSLE));
                }
            }
            cStr = (string)GetBuffer(oTPTABACCT.PGYR2SLE);
            if (!Rt.Empty(cStr))
            {
                lFound = false;
                // The second period is checked by the same scan, starting from a fresh seek.
                if ((bool)App.GLOoIVCPGKSH.Seek(cStr, false, false))
                {
                    while (__Usual.__InexactEquals(App.GLOoIVCPGKSH.FIELDGET(SymbolTable._fcode), cStr) && !(bool)App.GLOoIVCPGKSH.EoF)
                    {
                        if (__Usual.__InexactEquals(App.GLOoIVCPGKSH.FIELDGET(SymbolTable._fbranch), App.GLOnBRANCHNO))
                        {
                            lFound = true;
                            break;
                        }
                        App.GLOoIVCPGKSH.Skip(1);
                    }
                }
                if (!lFound)
                {
                    App.MsgBox("You've  entered an invalid election period.",
                        "Invalid Election Period");
                    Send(oTPTABACCT.PGYR2SLE, "SetFocus");
                    return false;
                }
            }
        }
        else
        {
            // Any budget setting other than A or P drops both period fields.
            SetBuffer(oTPTABACCT.PGYR1SLE, Core.Space(0));
            SetBuffer(oTPTABACCT.PGYR2SLE, Core.Space(0));
        }
        // A changed state or type needs two separate confirmations; declining either one aborts
        // the save.
        if (__Usual.__InexactNotEquals(cRCmteType, GetValue(oTPTABENTITY.CmteTypeRBG)) ||
            __Usual.__InexactNotEquals(cRState, GetBuffer(oTPTABENTITY.StateSLE)))
        {
            if (App.YesNoBox("Are you sure you wish to change your state and/or committee type?" + "\r\n\r\n" +
                "This will make changes to your system that are reversible only by reloading your backup."))
            {
                if (App.YesNoBox("Are you ABSOLUTELY sure you want to do this? "))
                {
                    // Only a confirmation here sets the flag; nothing in this method sets it back
                    // to false.
                    lChangeStateCmte = true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // ComKshFile stays null until XPreShow creates it, so a window closed before that skips
        // the Close call.
        if (ComKshFile != null)
        {
            ComKshFile.Close();
        }
        return __Usual._NIL;
    }
}
