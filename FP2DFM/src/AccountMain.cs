/*
 * Main account window that opens or brings forward the record windows for clients, PACs and
 * vendors, and keeps an information date range. Each PB*Edit and StartNew* method first asks
 * FindLevelOneWindows for an open window with a fixed ID. A match is restored or focused.
 * Otherwise a new record window is built with this window as ParentWd, a client number and an
 * EditMode: 1 in the edit methods, 0 in the StartNew methods. The date dialog returns the range
 * through the InfoDate1 and InfoDate2 setters. InitValues resets the open-window counters and the
 * tooltip texts.
 */
using System;
using XSharp.Internal;
using static XSharp.Core.Functions;
using USUAL = XSharp.__Usual;
using DWORD = System.UInt32;
using BYTE = System.Byte;
using DATE = XSharp.__Date;
using LOGIC = System.Boolean;
using ARRAY = XSharp.__Array;

/// <summary>
/// The AccountMain class.
/// </summary>
public class AccountMain : CallingWindow
{
    protected DWORD nMaxActives;
    protected BYTE nFocus;
    /// <summary>
    /// Start of the information date range. PBDateDisplay passes it to the date dialog as a
    /// starting value, and the InfoDate1 setter stores the value that comes back.
    /// </summary>
    protected DATE dInfoDate1;
    protected DATE dInfoDate2;
    /// <summary>
    /// Set to true by PBDateDisplay; nothing in this class resets it, not even InitValues.
    /// </summary>
    protected LOGIC lInfoDates;
    // In a way this next is a Preload
    // Controls
    protected XUseFile oIvMaster;
    protected XUseFile oIvMastr2;
    protected XUseFile oIvMasSup;
    protected XUseFile oIvDocKsh;
    protected XUseFile oIvRopnKsh;
    protected XUseFile oIvEopnKsh;
    protected XUseFile oIvGopnKsh;
    protected XUseFile oIvVopnKsh;
    protected XUseFile oIvWopnKsh;
    protected XUseFile oIvIopnKsh;
    protected XUseFile oIvNotePad;
    protected XUseFile oIvLinkKsh;
    protected XUseFile oIvNoEmail;
    protected XUseFile oIvMulti;
    protected XUseFile oFECCand;
    protected XUseFile oFECCmte;
    protected XUseFile oF2Filer;
    protected XUseFile oCmteSum;
    protected XUseFile oCandSum;
    // Windows
    protected CAMNotepad oCamNotepad;
    protected CamLinkWindow oCamLinkAction;
    protected EditCont oCamDonorAction;
    protected EditExp oCamExpAction;
    protected EditWVG oCamWorkerAction;
    protected EditWVG oCamContactAction;
    protected EditWVG oCamListAction;
    protected EditWVG oCamItemAction;
    protected AdvSearchWin oCamAdvanced;
    /// <summary>
    /// Assigned only through the EMail_Arr setter, which casts the incoming USUAL to an array.
    /// </summary>
    protected ARRAY aEmail;
    protected string cState;
    protected string cCounty;
    protected string cRKey;
    protected DWORD nRClient;
    protected string cRClient;
    /// <summary>
    /// These write-only setters let other windows assign state by property name. Each narrows the
    /// USUAL to the field's type: a byte counter, a date or an array.
    /// </summary>
    public virtual USUAL ContOpen { set { nContOpen = (byte)value; } }
    public virtual USUAL DisbOpen { set { nDisbOpen = (byte)value; } }
    public virtual USUAL EMail_Arr { set { aEmail = (ARRAY)value; } }
    public virtual USUAL InfoDate1 { set { dInfoDate1 = (DATE)value; } }
    public virtual USUAL InfoDate2 { set { dInfoDate2 = (DATE)value; } }
    public virtual USUAL InfoOpen { set { nInfoOpen = (byte)value; } }
    public virtual USUAL ItemOpen { set { nItemOpen = (byte)value; } }
    public virtual USUAL LinkOpen { set { nLinkOpen = (byte)value; } }
    public virtual USUAL ListOpen { set { nListOpen = (byte)value; } }
    public virtual USUAL NoteOpen { set { nNoteOpen = (byte)value; } }
    public virtual USUAL VotrOpen { set { nVotrOpen = (byte)value; } }
    public virtual USUAL WorkOpen { set { nWorkOpen = (byte)value; } }
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public AccountMain(params USUAL[] uPara) : base(uPara) {
        // The base constructor runs first. Any string field still null after it becomes empty, and
        // a value already assigned is kept.
        cState = cState ?? "";
        cCounty = cCounty ?? "";
        cRKey = cRKey ?? "";
        cRClient = cRClient ?? "";
        // PostInit runs here only when the object is exactly an AccountMain, so this constructor
        // skips it for derived types.
        if (GetType() == typeof(AccountMain)) PostInit(uPara);
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual USUAL Gridupdate(params USUAL[] x)
    {
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public override USUAL InitValues(params USUAL[] x)
    {
        // Base values are reset first. Then the open-window counters go to zero, and the state,
        // county and client codes become blank fixed-width strings of 2, 3 and 7 spaces.
        base.InitValues();
        cState = Space(2);
        cCounty = Space(3);
        cRClient = Space(7);
        nRClient = 0;
        nEditOpen = 0;
        nContOpen = 0;
        nLinkOpen = 0;
        nDisbOpen = 0;
        nVotrOpen = 0;
        nListOpen = 0;
        nWorkOpen = 0;
        nItemOpen = 0;
        nInfoOpen = 0;
        nNoteOpen = 0;
        // ToolTips
        cContToolTip = Space(0);
        cLinkToolTip = Space(0);
        cDisbToolTip = Space(0);
        cVotrToolTip = Space(0);
        cListToolTip = Space(0);
        cWorkToolTip = Space(0);
        cItemToolTip = Space(0);
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { "nParAno" })]
    public virtual USUAL NewClientAdded(params USUAL[] x)
    {
        // Does nothing here; it takes an nParAno argument and ignores it.
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual USUAL PBClientEdit(params USUAL[] x)
    {
        // 111 is the client edit window's ID and 101 the new-client ID; the PAC (211/201) and
        // vendor (311/301) methods follow the same pattern.
        int nWindowID = 111;
        // Looks for an already open window with this ID, so that a second copy isn't created.
        this.oCamMasRecord = (CamMasRecord)USUAL.ToObject(this.FindLevelOneWindows(nWindowID));
        if ((object)this.oCamMasRecord != null)
        {
            // A minimised window is restored with Show, and a visible one only gets focus. Either
            // way, no new window is built.
            if ((bool)oCamMasRecord.IsIconic())
            {
                oCamMasRecord.Show();
            }
            else
            {
                oCamMasRecord.SetFocus();
            }
            return USUAL._NIL;
        }
        // Gridupdate runs before the new window is built and given nClientNo.
        this.Gridupdate();
        this.Pointer = new VO.Pointer(5);
        this.oCamMasRecord = new CamMasRecord(this.Owner);
        oCamMasRecord.ParentWd = this;
        // ClientNo and TemAccNo both receive the current nClientNo. EditMode 1 here and 0 in
        // StartNewClient separate editing a client from starting a new one.
        oCamMasRecord.ClientNo = nClientNo;
        oCamMasRecord.TemAccNo = nClientNo;
        oCamMasRecord.WindowID = nWindowID;
        oCamMasRecord.EditMode = 1;
        oCamMasRecord.Show();
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual USUAL PBDateDisplay(params USUAL[] x)
    {
        // The dialog starts from the current range. Its XWindowAxit writes the edited dates to its
        // oParentWD's InfoDate1 and InfoDate2.
        XDateDialogWindow oDlg = new XDateDialogWindow(this);
        oDlg.InitValues(dInfoDate1, dInfoDate2);
        oDlg.Show();
        // These two steps follow Show directly. Whether PBDisplay sees the edited dates depends on
        // whether Show returns only after the dialog closes.
        lInfoDates = true;
        this.PBDisplay();
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual USUAL PBLast10(params USUAL[] x)
    {
        this.EnableDisableSearch(0);
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual USUAL PBPacEdit(params USUAL[] x)
    {
        // Same reuse-or-create flow as PBClientEdit, for PAC window ID 211.
        int nWindowID = 211;
        this.oCamPacRecord = (CamPacRecord)USUAL.ToObject(this.FindLevelOneWindows(nWindowID));
        if ((object)this.oCamPacRecord != null)
        {
            if ((bool)oCamPacRecord.IsIconic())
            {
                oCamPacRecord.Show();
            }
            else
            {
                oCamPacRecord.SetFocus();
            }
            return USUAL._NIL;
        }
        this.Gridupdate();
        this.Pointer = new VO.Pointer(5);
        this.oCamPacRecord = new CamPacRecord(this.Owner);
        oCamPacRecord.ParentWd = this;
        oCamPacRecord.ClientNo = nClientNo;
        oCamPacRecord.TemAccNo = nClientNo;
        oCamPacRecord.WindowID = nWindowID;
        oCamPacRecord.EditMode = 1;
        oCamPacRecord.Show();
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual USUAL PBVendorEdit(params USUAL[] x)
    {
        // Same flow as PBClientEdit, for vendor window ID 311. Here the cursor is set before
        // Gridupdate, not after.
        int nWindowID = 311;
        this.oCamVendorRecord = (CamVendorRecord)USUAL.ToObject(this.FindLevelOneWindows(nWindowID));
        if ((object)this.oCamVendorRecord != null)
        {
            if ((bool)oCamVendorRecord.IsIconic())
            {
                oCamVendorRecord.Show();
            }
            else
            {
                oCamVendorRecord.SetFocus();
            }
            return USUAL._NIL;
        }
        this.Pointer = new VO.Pointer(5);
        this.Gridupdate();
        this.oCamVendorRecord = new CamVendorRecord(this.Owner);
        oCamVendorRecord.ParentWd = this;
        oCamVendorRecord.ClientNo = nClientNo;
        oCamVendorRecord.TemAccNo = nClientNo;
        oCamVendorRecord.WindowID = nWindowID;
        oCamVendorRecord.EditMode = 1;
        oCamVendorRecord.Show();
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { "cTemKey" })]
    public virtual USUAL StartNewClient(params USUAL[] x)
    {
        // A missing first argument becomes NIL, and that NIL is stored as the new window's Key.
        USUAL cTemKey = x == null || x.Length < 1 ? USUAL._NIL : x[0];
        // nClientNo is set to 0 before the lookup, so it matches an open new-client window (ID
        // 101, client 0) and not one that edits an existing client.
        nClientNo = 0;
        DWORD nWindowID = 101;
        this.oCamMasRecord = (CamMasRecord)USUAL.ToObject(this.FindLevelOneWindows(nWindowID, nClientNo));
        if ((object)this.oCamMasRecord != null)
        {
            if ((bool)oCamMasRecord.IsIconic())
            {
                oCamMasRecord.Show();
            }
            else
            {
                oCamMasRecord.SetFocus();
            }
            return USUAL._NIL;
        }
        // A new window starts with ClientNo and TemAccNo at 0 and EditMode 0, and with the
        // caller's key.
        this.oCamMasRecord = new CamMasRecord(this.Owner);
        oCamMasRecord.ParentWd = this;
        oCamMasRecord.ClientNo = 0;
        oCamMasRecord.TemAccNo = 0;
        oCamMasRecord.Key = cTemKey;
        oCamMasRecord.WindowID = nWindowID;
        oCamMasRecord.EditMode = 0;
        oCamMasRecord.Show();
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { "cTemKey" })]
    public virtual USUAL StartNewPac(params USUAL[] x)
    {
        USUAL cTemKey = x == null || x.Length < 1 ? USUAL._NIL : x[0];
        DWORD nWindowID = 201;
        // As in StartNewClient, setting nClientNo to 0 makes the lookup match an open new-PAC
        // window with ID 201.
        nClientNo = 0;
        this.oCamPacRecord = (CamPacRecord)USUAL.ToObject(this.FindLevelOneWindows(nWindowID, nClientNo));
        if ((object)this.oCamPacRecord != null)
        {
            if ((bool)oCamPacRecord.IsIconic())
            {
                oCamPacRecord.Show();
            }
            else
            {
                oCamPacRecord.SetFocus();
            }
            return USUAL._NIL;
        }
        this.oCamPacRecord = new CamPacRecord(this.Owner);
        oCamPacRecord.ParentWd = this;
        oCamPacRecord.ClientNo = 0;
        oCamPacRecord.TemAccNo = 0;
        oCamPacRecord.Key = cTemKey;
        oCamPacRecord.WindowID = nWindowID;
        oCamPacRecord.EditMode = 0;
        oCamPacRecord.Show();
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { "cTemKey" })]
    public virtual USUAL StartNewVendor(params USUAL[] x)
    {
        USUAL cTemKey = x == null || x.Length < 1 ? USUAL._NIL : x[0];
        DWORD nWindowID = 301;
        // Here the lookup uses cClientNo set to an empty string, and nClientNo is left as it was.
        // The new window still gets ClientNo 0.
        cClientNo = Space(0);
        this.oCamVendorRecord = (CamVendorRecord)USUAL.ToObject(this.FindLevelOneWindows(nWindowID, cClientNo));
        if ((object)this.oCamVendorRecord != null)
        {
            if ((bool)oCamVendorRecord.IsIconic())
            {
                oCamVendorRecord.Show();
            }
            else
            {
                oCamVendorRecord.SetFocus();
            }
            return USUAL._NIL;
        }
        this.oCamVendorRecord = new CamVendorRecord(this.Owner);
        oCamVendorRecord.ParentWd = this;
        oCamVendorRecord.ClientNo = 0;
        oCamVendorRecord.TemAccNo = 0;
        oCamVendorRecord.Key = cTemKey;
        oCamVendorRecord.WindowID = nWindowID;
        oCamVendorRecord.EditMode = 0;
        oCamVendorRecord.Show();
        return USUAL._NIL;
    }
}
