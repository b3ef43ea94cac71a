/*
 * Opens, or brings forward, a record editor for the row under the browse cursor, and refreshes the
 * browse after an edit. When the master-edit command arrives, MenuCommand reads the row's number
 * and key field and passes them to ClientEdit, VendorEdit or PACEdit. Each of those disables this
 * window's controls and searches LevelOneWindows for an editor with the same window ID and client
 * number. If one is found it is shown or focused; otherwise a new editor is created and wired back
 * to this window. RenewWindow re-reads the key, passes the matching editor's IvMaster to the
 * browse server and re-enables the controls, so it relies on the editor field that the earlier
 * edit call assigned.
 */
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bServer;
using Startup;

public class XDataBrowseEdit : XDataBrowseWindow
{
    /// <summary>
    /// Each editor field holds the editor that was found or created by the last ClientEdit, PACEdit
    /// or VendorEdit call, and RenewWindow reads the one that matches the current row's key.
    /// </summary>
    protected CamMasRecord oCamMasRecord;
    protected CamPacRecord oCamPacRecord;
    protected CamVendorRecord oCamVendorRecord;
    /// <summary>
    /// LinkHeader and LinkData expose these read-only; nothing in this class assigns them.
    /// </summary>
    protected __Array aLinkHeader;
    protected __Array aLinkData;
    protected string cTip;
    /// <summary>
    /// Each count is paired with a tooltip string, and both are reached through the __Usual
    /// properties below, whose setters cast the value back to int or string.
    /// </summary>
    protected int nContCnt;
    protected int nDisbCnt;
    protected int nVotrCnt;
    protected int nListCnt;
    protected int nWorkCnt;
    protected int nItemCnt;
    protected int nLinkCnt;
    protected string cContToolTip;
    protected string cDisbToolTip;
    protected string cVotrToolTip;
    protected string cListToolTip;
    protected string cWorkToolTip;
    protected string cItemToolTip;
    protected string cLinkToolTip;
    /// <summary>
    /// Of these flags, only nEditOpen has a property here, and that property is write-only.
    /// </summary>
    protected byte nEditOpen;
    protected byte nContOpen;
    protected byte nDisbOpen;
    protected byte nVotrOpen;
    protected byte nListOpen;
    protected byte nWorkOpen;
    protected byte nItemOpen;
    protected byte nInfoOpen;
    protected byte nNoteOpen;
    protected byte nLinkOpen;

    public virtual __Usual ContCnt { get { return (__Usual)nContCnt; } set { nContCnt = (int)value; } }
    public virtual __Usual ContToolTip { get { return (__Usual)cContToolTip; } set { cContToolTip = (string)value; } }
    public virtual __Usual DisbCnt { get { return (__Usual)nDisbCnt; } set { nDisbCnt = (int)value; } }
    public virtual __Usual DisbToolTip { get { return (__Usual)cDisbToolTip; } set { cDisbToolTip = (string)value; } }
    public virtual __Usual EditOpen { set { nEditOpen = (byte)value; } }
    public virtual __Usual ItemCnt { get { return (__Usual)nItemCnt; } set { nItemCnt = (int)value; } }
    public virtual __Usual ItemToolTip { get { return (__Usual)cItemToolTip; } set { cItemToolTip = (string)value; } }
    public virtual __Usual LinkCnt { get { return (__Usual)nLinkCnt; } set { nLinkCnt = (int)value; } }
    public virtual __Usual LinkData { get { return (__Usual)aLinkData; } }
    public virtual __Usual LinkHeader { get { return (__Usual)aLinkHeader; } }
    public virtual __Usual LinkToolTip { get { return (__Usual)cLinkToolTip; } set { cLinkToolTip = (string)value; } }
    public virtual __Usual ListCnt { get { return (__Usual)nListCnt; } set { nListCnt = (int)value; } }
    public virtual __Usual ListToolTip { get { return (__Usual)cListToolTip; } set { cListToolTip = (string)value; } }
    public virtual __Usual VotrCnt { get { return (__Usual)nVotrCnt; } set { nVotrCnt = (int)value; } }
    public virtual __Usual VotrToolTip { get { return (__Usual)cVotrToolTip; } set { cVotrToolTip = (string)value; } }
    public virtual __Usual WorkCnt { get { return (__Usual)nWorkCnt; } set { nWorkCnt = (int)value; } }
    public virtual __Usual WorkToolTip { get { return (__Usual)cWorkToolTip; } set { cWorkToolTip = (string)value; } }

    /// <summary>
    /// Opens the client editor under window ID 111 for nClientNo; arguments are positional, and any
    /// that are missing become NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClientNo", "oParentWd" })]
    public virtual __Usual ClientEdit(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual nClientNo = nArgs < 1 ? __Usual._NIL : args[0];
        __Usual oParentWd = nArgs < 2 ? __Usual._NIL : args[1];

        int nWindowID;
        nWindowID = 111;
        // Controls are turned off before the search in both branches and stay off until
        // RenewWindow calls EnableDisableControls(1).
        EnableDisableControls(0);
        // An open editor is reused only when both its window ID and its client number match.
        oCamMasRecord = (CamMasRecord)__Usual.ToObject(FindLevelOneWindows(nWindowID, nClientNo));
        if ((object)oCamMasRecord != null)
        {
            if ((bool)oCamMasRecord.IsIconic())
            {
                oCamMasRecord.Show();
            }
            else
            {
                oCamMasRecord.SetFocus();
            }
        }
        else
        {
            Pointer = new __Usual((object)new VO.Pointer(5));
            oCamMasRecord = new CamMasRecord(oParentWd);
            // The constructor receives oParentWd as the owner, while ParentWd points the editor
            // back at this browse window.
            oCamMasRecord.ParentWd = new __Usual((object)this);
            oCamMasRecord.ClientNo = nClientNo;
            // ClientNo and WindowID are the two values FindLevelOneWindows compares, so a second
            // call with the same number finds this editor instead of creating another one.
            oCamMasRecord.TemAccNo = nClientNo;
            oCamMasRecord.WindowID = nWindowID;
            oCamMasRecord.ActionCall = false;
            oCamMasRecord.EditMode = 1;
            oCamMasRecord.Tip = "B";
            oCamMasRecord.Show();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Scans LevelOneWindows with a 1-based counter, indexing at i - 1, and returns the first entry
    /// whose WindowID and ClientNo both match by inexact equality. For example, with entries (211,
    /// 42) and (111, 42), a call with (111, 42) returns the second entry. With no match it returns
    /// a __Usual wrapping null, which callers turn into a null editor.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nWindowID", "nClientNo" })]
    public virtual __Usual FindLevelOneWindows(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual nWindowID = nArgs < 1 ? __Usual._NIL : args[0];
        __Usual nClientNo = nArgs < 2 ? __Usual._NIL : args[1];

        uint nCount = XSharp.RT.Functions.ALen((__Array)LevelOneWindows);
        for (uint i = 1; i <= nCount; i++)
        {
            if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(((IIndexer)LevelOneWindows)[(int)i - 1]), "WindowID"), nWindowID)
                && __Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(((IIndexer)LevelOneWindows)[(int)i - 1]), "ClientNo"), nClientNo))
            {
                return ((IIndexer)LevelOneWindows)[(int)i - 1];
            }
        }
        return new __Usual((object)null);
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual MenuCommand(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual oEvent = nArgs < 1 ? __Usual._NIL : args[0];

        uint nBano;
        string cPrtType = "";
        // Only the master-edit command is handled here; every other command goes straight to the
        // base class.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "NameSym"), (__Usual)SymbolTable._masteredit))
        {
            // Both values come from the browse server's current row: bano is the number passed to
            // the editor, and bkey selects which editor opens.
            nBano = (uint)XSharp.RT.Functions.Send(((Control)oDCbBrowse).Server, "FIELDGET", (__Usual)SymbolTable._bano);
            cPrtType = (string)XSharp.RT.Functions.Send(((Control)oDCbBrowse).Server, "FIELDGET", (__Usual)SymbolTable._bkey);
            // Instr is true when the key occurs within "15", so the keys "1", "5" and "15" all
            // open the client editor.
            if (XSharp.Core.Functions.Instr(cPrtType, "15"))
            {
                ClientEdit(nBano, new __Usual((object)oParentWD));
            }
            else if (XSharp.RT.Functions.__StringEquals(cPrtType, "4"))
            {
                VendorEdit(nBano, new __Usual((object)oParentWD));
            }
            else
            {
                // Any other key, such as "2", falls through to the PAC editor.
                PACEdit(nBano, new __Usual((object)oParentWD));
            }
        }
        // The base handler runs for every command, including after an editor has been opened.
        return base.MenuCommand(oEvent);
    }

    /// <summary>
    /// Works like ClientEdit but uses window ID 211, so a PAC editor and a client editor for the
    /// same number stay separate in the search.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClientNo", "oParentWd" })]
    public virtual __Usual PACEdit(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual nClientNo = nArgs < 1 ? __Usual._NIL : args[0];
        __Usual oParentWd = nArgs < 2 ? __Usual._NIL : args[1];

        int nWindowID;
        nWindowID = 211;
        EnableDisableControls(0);
        // As in ClientEdit, the match needs both the window ID and the client number.
        oCamPacRecord = (CamPacRecord)__Usual.ToObject(FindLevelOneWindows(nWindowID, nClientNo));
        if ((object)oCamPacRecord != null)
        {
            if ((bool)oCamPacRecord.IsIconic())
            {
                oCamPacRecord.Show();
            }
            else
            {
                oCamPacRecord.SetFocus();
            }
        }
        else
        {
            Pointer = new __Usual((object)new VO.Pointer(5));
            oCamPacRecord = new CamPacRecord(oParentWd);
            oCamPacRecord.ParentWd = new __Usual((object)this);
            oCamPacRecord.ClientNo = nClientNo;
            oCamPacRecord.TemAccNo = nClientNo;
            oCamPacRecord.WindowID = nWindowID;
            oCamPacRecord.ActionCall = false;
            oCamPacRecord.EditMode = 1;
            oCamPacRecord.Tip = "B";
            oCamPacRecord.Show();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Repeats MenuCommand's key tests in the same order, so it picks the same kind of editor that
    /// was opened for this row.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RenewWindow(params __Usual[] args)
    {
        string cPrtType = "";
        cPrtType = (string)XSharp.RT.Functions.Send(((Control)oDCbBrowse).Server, "FIELDGET", (__Usual)SymbolTable._bkey);
        if (XSharp.Core.Functions.Instr(cPrtType, "15"))
        {
            // The browse server is cast to bArrayServer and the editor's IvMaster to XUseFile
            // before XUpdateBrowse receives them.
            Startup.Functions.XUpdateBrowse((bArrayServer)__Usual.ToObject(((Control)oDCbBrowse).Server), (XUseFile)__Usual.ToObject(oCamMasRecord.IvMaster));
        }
        else if (!XSharp.RT.Functions.__StringEquals(cPrtType, "4"))
        {
            // Every key other than the client keys and "4" selects the PAC record here.
            Startup.Functions.XUpdateBrowse((bArrayServer)__Usual.ToObject(((Control)oDCbBrowse).Server), (XUseFile)__Usual.ToObject(oCamPacRecord.IvMaster));
        }
        else
        {
            Startup.Functions.XUpdateBrowse((bArrayServer)__Usual.ToObject(((Control)oDCbBrowse).Server), (XUseFile)__Usual.ToObject(oCamVendorRecord.IvMaster));
        }
        // This re-enables the controls that the edit call disabled.
        EnableDisableControls(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Works like the other editors under window ID 212; cClient is stored in both ClientNo and
    /// TemAccNo, and MenuCommand passes the row's bano number here.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cClient", "oParentWd" })]
    public virtual __Usual VendorEdit(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual cClient = nArgs < 1 ? __Usual._NIL : args[0];
        __Usual oParentWd = nArgs < 2 ? __Usual._NIL : args[1];

        int nWindowID;
        nWindowID = 212;
        EnableDisableControls(0);
        oCamVendorRecord = (CamVendorRecord)__Usual.ToObject(FindLevelOneWindows(nWindowID, cClient));
        if ((object)oCamVendorRecord != null)
        {
            if ((bool)oCamVendorRecord.IsIconic())
            {
                oCamVendorRecord.Show();
            }
            else
            {
                oCamVendorRecord.SetFocus();
            }
        }
        else
        {
            Pointer = new __Usual((object)new VO.Pointer(5));
            oCamVendorRecord = new CamVendorRecord(oParentWd);
            oCamVendorRecord.ParentWd = new __Usual((object)this);
            oCamVendorRecord.ClientNo = cClient;
            oCamVendorRecord.TemAccNo = cClient;
            oCamVendorRecord.WindowID = nWindowID;
            oCamVendorRecord.ActionCall = false;
            oCamVendorRecord.EditMode = 1;
            oCamVendorRecord.Tip = "B";
            oCamVendorRecord.Show();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public XDataBrowseEdit(params __Usual[] args) : base(args)
    {
        // Null string fields become empty strings, so the tooltip properties return strings rather
        // than null.
        cTip = cTip ?? "";
        cContToolTip = cContToolTip ?? "";
        cDisbToolTip = cDisbToolTip ?? "";
        cVotrToolTip = cVotrToolTip ?? "";
        cListToolTip = cListToolTip ?? "";
        cWorkToolTip = cWorkToolTip ?? "";
        cItemToolTip = cItemToolTip ?? "";
        cLinkToolTip = cLinkToolTip ?? "";
        // PostInit runs only for this exact type; for derived types it is skipped here, and their
        // own constructors run after this one.
        if (GetType() == typeof(XDataBrowseEdit)) PostInit(args);
    }
}
