/*
 * Shows a grid of records linked to a client and lets the user add a row by looking up a name,
 * delete a row, queue rows into a shared merge work file, and copy one linked record's contact
 * details into either of two contact blocks on a tab window. XPreShow opens four data files, tells
 * the parent window a link view is open and builds the grid; XWindowAxit closes those files and
 * reverses the parent state. The cKey string picks the branches: when cKey occurs within "24" (for
 * example "2" or "4") rows are treated as people, otherwise as companies, and "1" switches the
 * lookup to organizations. cTip decides whether the grid gets a right-click menu and which hint a
 * row shows. SaveEdits passes the grid's rows to XSaveLinks.
 */
using ZipCodes;
using usual = XSharp.__Usual;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The CamLinkWindow class.
/// </summary>
public partial class CamLinkWindow : CallingWindow
{
    /// <summary>
    /// Grid of linked rows. Its Server is read and written through late-bound FIELDGET, FIELDPUT,
    /// Append, GoTop and Skip sends, so field names used here must exist in that server.
    /// </summary>
    protected solreTor.bBrowser.bBrowser oDCLinkBrowser;
    protected VO.FixedText oDCFxInfo;
    protected XHelpText HelpText;
    protected XPushButton oCCPBSAVE;
    protected XPushButton oCCPBCLOSE;
    protected XClientNameSLE oDCClientSLE;
    protected XPushButton oCCPBAdd;
    protected XPushButton10 oCCPBDelete;
    protected XFixedText10 oDCClientFx;
    protected XPushButton10 oCCPBMerge;
    /// <summary>
    /// Data files opened by OpenFiles and closed in XWindowAxit. OpenFiles stops at the first file
    /// that fails, so any of these can still be null at close.
    /// </summary>
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;
    private XUseFile oIvMassup;
    private XUseFile oIvLinkKsh;
    /// <summary>
    /// Info panel created in XPreShow. PBAdd, RowSelect and RenewWindow paint through it, so they
    /// depend on XPreShow having run first.
    /// </summary>
    private LinkInfoDisplay oLinkInfo;
    /// <summary>
    /// Menu built in PostInit; XPreShow attaches it to the grid only when cTip is "2".
    /// </summary>
    private VO.Menu oLinkMenu;
    /// <summary>
    /// Target tab for SaveContact, which writes into its edit controls. It must be set through
    /// PacTab before a save-contact menu command arrives.
    /// </summary>
    private TABPAC1 oPacTab;

    public override usual EditOpen
    {
        // Narrowed to a byte, so the value must fit in 0–255.
        set { nEditOpen = (byte)value; }
    }

    public virtual usual LinkData
    {
        get { return (usual)aLinkData; }
        // Stores an AClone copy, so later changes to the caller's array do not reach the grid
        // data. The getter returns the stored array itself, not a copy.
        set { aLinkData = RT.AClone((XSharp.__Array)value); }
    }

    public virtual usual PacTab
    {
        // The value must hold a TABPAC1 object, or the cast fails.
        set { oPacTab = (TABPAC1)usual.ToObject(value); }
    }

    public virtual usual Tip
    {
        // PostInit sets cTip to "1". A value set here therefore counts only if it is set after
        // PostInit and before XPreShow and RowSelect read it.
        set { cTip = (string)value; }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override usual CallBackFromCancel(params usual[] _p)
    {
        // Any non-zero argument enables the controls again after a cancel.
        EnableDisableControls(new usual[] { 1 });
        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public virtual usual CellDoubleClick(params usual[] _p)
    {
        uint nFileNo;

        if (oDCLinkBrowser != null)
        {
            // Reads the FILE number of the grid's current row and passes it with the parent
            // window's Owner to the matching editor.
            nFileNo = (uint)RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { "FILE" });
            if (Core.Instr(cKey, "24"))
                ClientEdit(new usual[] { nFileNo, RT.IVarGet((object)oParentWD, "Owner") });
            else
                PACEdit(new usual[] { nFileNo, RT.IVarGet((object)oParentWD, "Owner") });
        }

        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override usual EditChange(params usual[] _p)
    {
        usual oControlEvent = (_p != null && _p.Length >= 1) ? _p[0] : usual._NIL;
        object oControl = null;

        // oControl is looked up only when an event object was passed.
        if (usual.ToObject(oControlEvent) != null)
            oControl = usual.ToObject(RT.IVarGet(usual.ToObject(oControlEvent), "Control"));

        // The base handler runs first, because it can set lSkipEdit, which ends the handling here.
        base.EditChange(new usual[] { oControlEvent });
        if (lSkipEdit)
            return usual._NIL;

        // Only the client name field affects the Add button. It is enabled while that field holds
        // text and disabled while it is empty.
        if ((XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._clientsle)
        {
            if (RT.Empty(((VO.Control)oDCClientSLE).TextValue))
                ((VO.Control)oCCPBAdd).Disable();
            else
                ((VO.Control)oCCPBAdd).Enable();
        }

        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public override usual EnableDisableControls(params usual[] _p)
    {
        usual nParAct = (_p != null && _p.Length >= 1) ? _p[0] : usual._NIL;

        // Zero disables every listed control and any other value enables them. The merge button is
        // not in either list, so PBMerge's disabling of it is left in place.
        if (usual.__InexactEquals(nParAct, 0))
        {
            ((VO.Control)oDCLinkBrowser).Disable();
            ((VO.Control)oDCFxInfo).Disable();
            ((VO.Control)HelpText).Disable();
            ((VO.Control)oCCPBSAVE).Disable();
            ((VO.Control)oCCPBCLOSE).Disable();
            ((VO.Control)oDCClientSLE).Disable();
            ((VO.Control)oCCPBAdd).Disable();
            ((VO.Control)oCCPBDelete).Disable();
            ((VO.Control)oDCClientFx).Disable();
        }
        else
        {
            ((VO.Control)oDCLinkBrowser).Enable();
            ((VO.Control)oDCFxInfo).Enable();
            ((VO.Control)HelpText).Enable();
            ((VO.Control)oCCPBSAVE).Enable();
            ((VO.Control)oCCPBCLOSE).Enable();
            ((VO.Control)oDCClientSLE).Enable();
            ((VO.Control)oCCPBAdd).Enable();
            ((VO.Control)oCCPBDelete).Enable();
            ((VO.Control)oDCClientFx).Enable();
        }

        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nValue" })]
    public override usual EnableDisableSearch(params usual[] _p)
    {
        usual nValue = (_p != null && _p.Length >= 1) ? _p[0] : usual._NIL;

        // Search state belongs to the parent window, so the value is only forwarded.
        RT.__InternalSend(new usual((object)oParentWD), "EnableDisableSearch", new usual[] { nValue });
        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public override usual MenuCommand(params usual[] _p)
    {
        usual oEvent = (_p != null && _p.Length >= 1) ? _p[0] : usual._NIL;

        // The two save-contact menu items fill contact block 1 or 2. The base handler still runs
        // afterwards for every command.
        if (usual.__InexactEquals(RT.IVarGet(usual.ToObject(oEvent), "NameSym"), SymbolTable._savecontact1))
            SaveContact(new usual[] { 1 });
        else if (usual.__InexactEquals(RT.IVarGet(usual.ToObject(oEvent), "NameSym"), SymbolTable._savecontact2))
            SaveContact(new usual[] { 2 });

        return base.MenuCommand(new usual[] { oEvent });
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual usual OpenFiles(params usual[] _p)
    {
        // Each file is opened with the same trailing arguments and checked at once. A failure
        // returns false and leaves the later fields null. The FILE order set here is what
        // SaveContact's Seek by file number relies on.
        oIvMaster = new XUseFile(new usual[] { "MASTER", "MASTER", true, false, 7 });
        if (!(bool)((VO.DbServer)oIvMaster).Used)
            return false;
        ((VO.DbServer)oIvMaster).SetOrder(new usual[] { "FILE" });

        oIvMastr2 = new XUseFile(new usual[] { "MASTR2", "MASTR2", true, false, 7 });
        if (!(bool)((VO.DbServer)oIvMastr2).Used)
            return false;
        ((VO.DbServer)oIvMastr2).SetOrder(new usual[] { "FILE" });

        oIvMassup = new XUseFile(new usual[] { "MASSUP", "MASSUP", true, false, 7 });
        if (!(bool)((VO.DbServer)oIvMassup).Used)
            return false;
        ((VO.DbServer)oIvMassup).SetOrder(new usual[] { "FILE" });

        // The link file uses order LINK1 instead of FILE.
        oIvLinkKsh = new XUseFile(new usual[] { "LINK", "LINK", true, false, 7 });
        if (!(bool)((VO.DbServer)oIvLinkKsh).Used)
            return false;
        ((VO.DbServer)oIvLinkKsh).SetOrder(new usual[] { "LINK1" });

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual usual PBAdd(params usual[] _p)
    {
        // Nothing happens until the client lookup has produced a client number.
        if (!RT.Empty(((XCodeBASE)oDCClientSLE).ClientNo))
        {
            // A blank row is appended, then filled by position: element n of the XAddLink array
            // goes into field n. The array's order must therefore match the grid server's field
            // order.
            RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "Append", new usual[0]);
            XSharp.__Array aLink = Startup.Functions.XAddLink((uint)((XCodeBASE)oDCClientSLE).ClientNo, oIvMaster);
            for (uint nField = 1u; nField <= RT.ALen(aLink); nField++)
            {
                RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDPUT", new usual[] { nField, aLink[(int)nField - 1] });
            }
            // Paints the info panel for the chosen client, then empties the edit buffer for the
            // next entry.
            oLinkInfo.PaintInfoWindow(new usual[] { ((XSCodeSLE)oDCClientSLE).HintText, ((XCodeBASE)oDCClientSLE).ClientNo });
            ((XSingleLineEdit)oDCClientSLE).Buffer = Core.Space(0u);
        }

        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual usual PBDelete(params usual[] _p)
    {
        // Deletion needs an open grid and a yes answer in the confirmation box.
        if (oDCLinkBrowser != null && oDCLinkBrowser.Used)
        {
            if (ZipCodes.Functions.YesNoBox(new usual[] { "Are you sure you wish to delete this record?", "Confirm Deletion" }))
                oDCLinkBrowser.Delete();
        }

        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual usual PBMerge(params usual[] _p)
    {
        bool lFound;
        XMergeFileRec oMergeRec;
        string cFileNo = "";
        uint nFileNo;

        // The merge work file is a global object created on first use, so later merges and other
        // windows reuse the same open file.
        if (ZipCodes.Functions.GLOoIVLETWRK == null)
        {
            ZipCodes.Functions.GLOoIVLETWRK = new XUseFile(new usual[] { "IVLET000", "", false, false, 0, false });
            ZipCodes.Functions.XCdxLetxxx((object)ZipCodes.Functions.GLOoIVLETWRK, "A");
        }

        // Walks every grid row from the top and moves one row per pass until Eof.
        RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "GoTop", new usual[0]);
        while ((bool)!RT.IVarGet(usual.ToObject(((VO.Control)oDCLinkBrowser).Server), "Eof"))
        {
            nFileNo = (uint)RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { SymbolTable._file });
            // The file number is turned into a 7-character right-aligned string to match the
            // FILENUM key. For example, 1234 becomes "   1234".
            cFileNo = RT.Str2((XSharp.__Float)nFileNo, 7u);

            // Uses an indexed seek when the FILENUM order can be set. Otherwise it falls back to
            // Locate with a FILENUM="…" expression built from the same padded string.
            if ((bool)((VO.DbServer)ZipCodes.Functions.GLOoIVLETWRK).SetOrder(new usual[] { "FILENUM" }))
                lFound = (bool)((VO.DataServer)ZipCodes.Functions.GLOoIVLETWRK).Seek(new usual[] { cFileNo, false, false });
            else
                lFound = (bool)((VO.DbServer)ZipCodes.Functions.GLOoIVLETWRK).Locate(new usual[] { "FILENUM=\"" + cFileNo + "\"" });

            // A number already in the work file only raises a message and adds no record. The
            // message names the record taken from the master file's FLOOKUP field.
            if (lFound)
            {
                ZipCodes.Functions.MsgBox(new usual[] {
                    Core.RTrim((string)((VO.DataServer)oIvMaster).FIELDGET(new usual[] { SymbolTable._flookup })) + " is already in the merge file.",
                    "Duplicate Merge Entry" });
            }
            else
            {
                // Builds a merge record that reads from the three master files and writes into the
                // shared work file. InitValues then sets it up for this file number, with both
                // addresses included when cKey is "2".
                oMergeRec = new XMergeFileRec(new usual[] {
                    "",
                    new usual((object)ZipCodes.Functions.GLOoIVLETWRK),
                    "MASTER",
                    new usual((object)oIvMaster),
                    new usual((object)oIvMastr2),
                    new usual((object)oIvMassup),
                    new usual((object)HelpText) });
                oMergeRec.InitValues(new usual[] { usual._NIL, "M", "I", nFileNo });
                if (RT.__StringEquals(cKey, "2"))
                    ((XOutputFile)oMergeRec).BothPAddr = true;
                ((XOutputFile)oMergeRec).MakeNewRec();
            }

            // Skip runs in both branches, so a duplicate never stalls the loop. The merge button
            // is disabled once the loop has finished.
            RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "Skip", new usual[] { 1 });
        }

        ((VO.Control)oCCPBMerge).Disable();
        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override usual PostInit(params usual[] _p)
    {
        // Sets base values first, then starts cTip at "1", which means the edit-only hint and no
        // context menu.
        InitValues();
        cTip = "1";
        ((XSingleLineEdit)oDCClientSLE).ParentFx = new usual((object)HelpText);
        ((VO.Control)oDCLinkBrowser).OwnerAlignment = 52608;
        oLinkMenu = new LinkMenu();
        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual usual RenewWindow(params usual[] _p)
    {
        // Info type is "I" when cKey is "P" and "P" for any other key.
        string cInfoType = RT.__StringEquals(cKey, "P") ? "I" : "P";

        // Refreshes the current grid row from the master file held by oCamMasRecord, not from
        // oIvMaster. It then repaints the panel and enables the controls again.
        Startup.Functions.XUpdateLink(
            (solreTor.bServer.bArrayServer)usual.ToObject(((VO.Control)oDCLinkBrowser).Server),
            (uint)RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { "FILE" }),
            (XUseFile)usual.ToObject(oCamMasRecord.IvMaster));
        oLinkInfo.PaintInfoWindow(new usual[] { cInfoType, RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { "FILE" }) });
        EnableDisableControls(new usual[] { 1 });
        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public virtual usual RowSelect(params usual[] _p)
    {
        uint nFileNo;
        string cHelp = "";
        string cName = "";

        // Runs only when the grid server has at least one record, so an empty grid leaves the hint
        // unchanged.
        if (oDCLinkBrowser != null && RT.IVarGet(usual.ToObject(((VO.Control)oDCLinkBrowser).Server), "Reccount") > 0)
        {
            nFileNo = (uint)RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { "FILE" });
            // People rows show the NAME field passed through XSepCommaName. Other rows show the
            // trimmed COMPANY field.
            if (Core.Instr(cKey, "24"))
                cName = ZipCodes.Functions.XSepCommaName(Core.RTrim((string)RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { "NAME" })));
            else
                cName = Core.RTrim((string)RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { "COMPANY" }));

            // With cTip "1" only the edit hint is shown. Any other value adds the right-click
            // hint, which matches the context menu XPreShow installs when cTip is "2".
            if (RT.__StringEquals(cTip, "1"))
                cHelp = "Double-click to EDIT " + cName + "'s record.";
            else
                cHelp = "Double-click to EDIT " + cName + "'s record.  Right-click to ADD " + cName + " as one of the contacts.";

            ((XFixedText)HelpText).Buffer = cHelp;
            // Info type "1" for people rows and "2" otherwise.
            oLinkInfo.PaintInfoWindow(new usual[] { Core.Instr(cKey, "24") ? "1" : "2", nFileNo });
        }

        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual usual SaveContact(params usual[] _p)
    {
        usual nParAct = (_p != null && _p.Length >= 1) ? _p[0] : usual._NIL;
        uint nFileNo;
        string cGreeting = "";
        string cPrefix = "";
        string cFirst = "";
        string cLast = "";
        string cEmail = "";
        string cPhone1 = "";
        string cExt1 = "";
        string cPhone2 = "";
        string cExt2 = "";
        string cPhone3 = "";
        string cExt3 = "";
        string cFax = "";
        string cTDesc1 = "";
        string cTDesc2 = "";
        string cTDesc3 = "";
        string cDesc1 = "";
        string cDesc2 = "";
        string cDesc3 = "";
        string cPhones = "";

        // The FPPHONES setting holds three 15-character labels at positions 1, 16 and 31, each
        // right-trimmed. For example, a 45-character value "Office", "Home", "Cell", each padded
        // to 15, gives "Office", "Home" and "Cell". These labels remain only for phone slots that
        // turn out empty.
        cPhones = (string)((VO.DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET(new usual[] { SymbolTable._fpphones });
        cDesc1 = Core.RTrim(Core.SubStr3(cPhones, 1u, 15u));
        cDesc2 = Core.RTrim(Core.SubStr3(cPhones, 16u, 15u));
        cDesc3 = Core.RTrim(Core.SubStr3(cPhones, 31u, 15u));
        // FTPHONES is split the same way. Its labels are used for a phone that has a number but no
        // label of its own on the record.
        cPhones = (string)((VO.DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET(new usual[] { SymbolTable._ftphones });
        cTDesc1 = Core.RTrim(Core.SubStr3(cPhones, 1u, 15u));
        cTDesc2 = Core.RTrim(Core.SubStr3(cPhones, 16u, 15u));
        cTDesc3 = Core.RTrim(Core.SubStr3(cPhones, 31u, 15u));
        // The FILE number of the current grid row selects which master record is copied.
        nFileNo = (uint)RT.__InternalSend(((VO.Control)oDCLinkBrowser).Server, "FIELDGET", new usual[] { "FILE" });

        // Locals and the shared C_ globals are cleared first. If the Seek fails the tab gets
        // blanks, not values left over from an earlier call.
        cLast = cFirst = cPrefix = cGreeting = Core.Space(0u);
        cExt3 = cExt2 = cExt1 = Core.Space(0u);
        cEmail = cFax = cPhone3 = cPhone2 = cPhone1 = Core.Space(0u);
        string cEmpty = Core.Space(0u);
        ZipCodes.Functions.C_HWM = cEmpty;
        ZipCodes.Functions.C_POS = cEmpty;
        ZipCodes.Functions.C_EMPL = cEmpty;
        ZipCodes.Functions.C_ZIP = cEmpty;
        ZipCodes.Functions.C_STATE = cEmpty;
        ZipCodes.Functions.C_CITY = cEmpty;
        ZipCodes.Functions.C_ADDR2 = cEmpty;
        ZipCodes.Functions.C_ADDR1 = cEmpty;
        ZipCodes.Functions.C_COMPANY = cEmpty;
        ZipCodes.Functions.C_TITLE = cEmpty;

        VO.DataServer oMaster = (VO.DataServer)oIvMaster;
        // Seeks by file number using the FILE order set in OpenFiles.
        if ((bool)oMaster.Seek(new usual[] { nFileNo, false, false }))
        {
            cPrefix = Core.AllTrim((string)oMaster.FIELDGET(new usual[] { SymbolTable._fpref }));
            cGreeting = (string)oMaster.FIELDGET(new usual[] { SymbolTable._fgreeting });
            // When the record has no greeting, one is built. With no prefix it is the first name;
            // with a prefix it is the prefix and last name. For example, prefix "Dr" and last name
            // "Smith" give "Dr Smith".
            if (RT.Empty(cGreeting))
            {
                if (RT.Empty(cPrefix))
                    cGreeting = Core.AllTrim((string)oMaster.FIELDGET(new usual[] { SymbolTable._ffirst }));
                else
                    cGreeting = cPrefix + " " + Core.RTrim((string)oMaster.FIELDGET(new usual[] { SymbolTable._flast }));
            }
            // First name plus middle name, trimmed. "Ann" with an empty middle name gives "Ann",
            // with no trailing space.
            cFirst = Core.RTrim((string)((usual)(Core.RTrim((string)oMaster.FIELDGET(new usual[] { SymbolTable._ffirst })) + " ") + oMaster.FIELDGET(new usual[] { SymbolTable._fmiddle })));
            cLast = Core.RTrim((string)oMaster.FIELDGET(new usual[] { SymbolTable._flast }));
            // A suffix is appended after a comma, so "Smith" with "Jr" becomes "Smith, Jr".
            if (!RT.Empty(oMaster.FIELDGET(new usual[] { SymbolTable._fsuff })))
                cLast = cLast + ", " + Core.RTrim((string)oMaster.FIELDGET(new usual[] { SymbolTable._fsuff }));

            // The address, title and company values written to the tab later are the C_ globals as
            // they stand after this XCAddr call with mode "W".
            ZipCodes.Functions.XCAddr(oIvMaster, "W");
            cPhone1 = (string)oMaster.FIELDGET(new usual[] { SymbolTable._ft1 });
            cPhone2 = (string)oMaster.FIELDGET(new usual[] { SymbolTable._ft2 });
            cPhone3 = (string)oMaster.FIELDGET(new usual[] { SymbolTable._ft3 });
            cFax = (string)oMaster.FIELDGET(new usual[] { SymbolTable._fax });
            // Extension and label are taken only for phones that have a number. The label is the
            // record's own when present, otherwise the FTPHONES default.
            if (!RT.Empty(cPhone1))
            {
                cDesc1 = (string)(!RT.Empty(oMaster.FIELDGET(new usual[] { SymbolTable._ft1desc })) ? oMaster.FIELDGET(new usual[] { SymbolTable._ft1desc }) : (usual)cTDesc1);
                cExt1 = (string)oMaster.FIELDGET(new usual[] { SymbolTable._ft1ext });
            }
            if (!RT.Empty(cPhone2))
            {
                cDesc2 = (string)(!RT.Empty(oMaster.FIELDGET(new usual[] { SymbolTable._ft2desc })) ? oMaster.FIELDGET(new usual[] { SymbolTable._ft2desc }) : (usual)cTDesc2);
                cExt2 = (string)oMaster.FIELDGET(new usual[] { SymbolTable._ft2ext });
            }
            if (!RT.Empty(cPhone3))
            {
                cDesc3 = (string)(!RT.Empty(oMaster.FIELDGET(new usual[] { SymbolTable._ft3desc })) ? oMaster.FIELDGET(new usual[] { SymbolTable._ft3desc }) : (usual)cTDesc3);
                cExt3 = (string)oMaster.FIELDGET(new usual[] { SymbolTable._ft3ext });
            }
            cEmail = (string)oMaster.FIELDGET(new usual[] { SymbolTable._femail });
        }

        // 1 fills the first contact block. Any other value fills the second block, which uses
        // phone controls 5–7 and Fax2SLE.
        if (usual.__InexactEquals(nParAct, 1))
        {
            RT.IVarPut(usual.ToObject(oPacTab.Prefix1SLE), "Buffer", cPrefix);
            RT.IVarPut(usual.ToObject(oPacTab.Title1SLE), "Buffer", ZipCodes.Functions.C_TITLE);
            RT.IVarPut(usual.ToObject(oPacTab.FName1SLE), "Buffer", cFirst);
            RT.IVarPut(usual.ToObject(oPacTab.LName1SLE), "Buffer", cLast);
            RT.IVarPut(usual.ToObject(oPacTab.Greeting1SLE), "Buffer", cGreeting);
            RT.IVarPut(usual.ToObject(oPacTab.Addr11SLE), "Buffer", ZipCodes.Functions.C_ADDR1);
            RT.IVarPut(usual.ToObject(oPacTab.Addr21SLE), "Buffer", ZipCodes.Functions.C_ADDR2);
            RT.IVarPut(usual.ToObject(oPacTab.City1SLE), "Buffer", ZipCodes.Functions.C_CITY);
            RT.IVarPut(usual.ToObject(oPacTab.State1SLE), "Buffer", ZipCodes.Functions.C_STATE);
            RT.IVarPut(usual.ToObject(oPacTab.Zip1SLE), "Buffer", ZipCodes.Functions.C_ZIP);
            RT.IVarPut(usual.ToObject(oPacTab.EMail1SLE), "Buffer", cEmail);
            RT.IVarPut(usual.ToObject(oPacTab.Ph1DescSLE), "Buffer", cDesc1);
            RT.IVarPut(usual.ToObject(oPacTab.Phone1SLE), "Buffer", cPhone1);
            RT.IVarPut(usual.ToObject(oPacTab.Ph1ExtSLE), "Buffer", cExt1);
            RT.IVarPut(usual.ToObject(oPacTab.Ph2DescSLE), "Buffer", cDesc2);
            RT.IVarPut(usual.ToObject(oPacTab.Phone2SLE), "Buffer", cPhone2);
            RT.IVarPut(usual.ToObject(oPacTab.Ph2ExtSLE), "Buffer", cExt2);
            RT.IVarPut(usual.ToObject(oPacTab.Ph3DescSLE), "Buffer", cDesc3);
            RT.IVarPut(usual.ToObject(oPacTab.Phone3SLE), "Buffer", cPhone3);
            RT.IVarPut(usual.ToObject(oPacTab.Ph3ExtSLE), "Buffer", cExt3);
            RT.IVarPut(usual.ToObject(oPacTab.FaxSLE), "Buffer", cFax);
        }
        else
        {
            RT.IVarPut(usual.ToObject(oPacTab.Prefix2SLE), "Buffer", cPrefix);
            RT.IVarPut(usual.ToObject(oPacTab.Title2SLE), "Buffer", ZipCodes.Functions.C_TITLE);
            RT.IVarPut(usual.ToObject(oPacTab.FName2SLE), "Buffer", cFirst);
            RT.IVarPut(usual.ToObject(oPacTab.LName2SLE), "Buffer", cLast);
            RT.IVarPut(usual.ToObject(oPacTab.Greeting2SLE), "Buffer", cGreeting);
            RT.IVarPut(usual.ToObject(oPacTab.Addr12SLE), "Buffer", ZipCodes.Functions.C_ADDR1);
            RT.IVarPut(usual.ToObject(oPacTab.Addr22SLE), "Buffer", ZipCodes.Functions.C_ADDR2);
            RT.IVarPut(usual.ToObject(oPacTab.City2SLE), "Buffer", ZipCodes.Functions.C_CITY);
            RT.IVarPut(usual.ToObject(oPacTab.State2SLE), "Buffer", ZipCodes.Functions.C_STATE);
            RT.IVarPut(usual.ToObject(oPacTab.Zip2SLE), "Buffer", ZipCodes.Functions.C_ZIP);
            RT.IVarPut(usual.ToObject(oPacTab.EMail2SLE), "Buffer", cEmail);
            RT.IVarPut(usual.ToObject(oPacTab.Ph5DescSLE), "Buffer", cDesc1);
            RT.IVarPut(usual.ToObject(oPacTab.Phone5SLE), "Buffer", cPhone1);
            RT.IVarPut(usual.ToObject(oPacTab.Ph5ExtSLE), "Buffer", cExt1);
            RT.IVarPut(usual.ToObject(oPacTab.Ph6DescSLE), "Buffer", cDesc2);
            RT.IVarPut(usual.ToObject(oPacTab.Phone6SLE), "Buffer", cPhone2);
            RT.IVarPut(usual.ToObject(oPacTab.Ph6ExtSLE), "Buffer", cExt2);
            RT.IVarPut(usual.ToObject(oPacTab.Ph7DescSLE), "Buffer", cDesc3);
            RT.IVarPut(usual.ToObject(oPacTab.Phone7SLE), "Buffer", cPhone3);
            RT.IVarPut(usual.ToObject(oPacTab.Ph7ExtSLE), "Buffer", cExt3);
            RT.IVarPut(usual.ToObject(oPacTab.Fax2SLE), "Buffer", cFax);
        }

        return usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override usual SaveEdits(params usual[] _p)
    {
        // Saving goes entirely through XSaveLinks, using the current grid, the link file and the
        // master file.
        return Startup.Functions.XSaveLinks(cKey, nClientNo, oDCLinkBrowser, oIvLinkKsh, oIvMaster);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override usual XPreShow(params usual[] _p)
    {
        // The result of OpenFiles is not checked here.
        OpenFiles();
        // Marks the link view open and enables search with 1 on the parent. XWindowAxit reverses
        // this with 0 and 2.
        RT.IVarPut((object)oParentWD, "LinkOpen", 1);
        RT.__InternalSend(new usual((object)oParentWD), "EnableDisableSearch", new usual[] { 1 });

        // The info panel is bound to this window and its info text, and reads from both master
        // files.
        oLinkInfo = new LinkInfoDisplay(new usual[] { new usual((object)this), new usual((object)oDCFxInfo) });
        oLinkInfo.InitValues(new usual[] { new usual((object)oIvMaster), new usual((object)oIvMastr2) });
        // The grid is built from the column headers and the data stored through LinkData.
        ZipCodes.Functions.XBuildLinkGrid(oDCLinkBrowser, aLinkHeader, aLinkData);

        ((XSCodeSLE)oDCClientSLE).HintText = RT.__StringEquals(cKey, "1") ? "2" : "1";
        ((XCodeBASE)oDCClientSLE).CdxOrder = RT.__StringEquals(cKey, "1") ? "ORGNAME" : "INDNAME";
        // For cKey "1" the lookup searches organizations: hint "2", order ORGNAME and organization
        // prompts. Any other key uses hint "1" and order INDNAME.
        if (RT.__StringEquals(cKey, "1"))
        {
            ((XSingleLineEdit)oDCClientSLE).ParentMs = "Enter the name of the Organization to add, and then click the ADD button.  Hit <F3> to Search.";
            ((VO.Control)oDCClientFx).TextValue = "Enter the name of the Organization to add";
        }

        ((VO.Control)oCCPBAdd).Disable();
        ((VO.Control)oDCClientSLE).SetFocus();

        // The right-click menu is attached only for cTip "2", matching the extra hint shown by
        // RowSelect.
        if (RT.__StringEquals(cTip, "2"))
        {
            oDCLinkBrowser.ContextMenuMode = 2u;
            oDCLinkBrowser.SetContextMenu(new usual[] { usual._NIL, new usual((object)oLinkMenu) });
        }

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override usual XWindowAxit(params usual[] _p)
    {
        // The null checks cover files never opened because OpenFiles stopped early.
        if (oIvMaster != null)
            ((VO.DataServer)oIvMaster).Close();
        if (oIvMastr2 != null)
            ((VO.DataServer)oIvMastr2).Close();
        if (oIvMassup != null)
            ((VO.DataServer)oIvMassup).Close();
        if (oIvLinkKsh != null)
            ((VO.DataServer)oIvLinkKsh).Close();

        // Clears the parent's LinkOpen flag and switches its search back with 2.
        RT.IVarPut((object)oParentWD, "LinkOpen", 0);
        RT.__InternalSend(new usual((object)oParentWD), "EnableDisableSearch", new usual[] { 2 });
        return true;
    }
}
