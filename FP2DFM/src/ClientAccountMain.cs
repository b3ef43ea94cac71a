/*
 * Drives a main-file account window: the user picks a record by number or by name lookup, and the
 * window then moves between a search state and a selected-account state through
 * EnableDisableSearch. From there it opens per-account child windows and keeps a short
 * recent-record grid. XPreShow opens the tables through OpenFiles, builds the info panel and grid,
 * and starts in search state; XWindowAxit closes the tables. EditChange is the main path: a new
 * number seeks the master record, loads its key, county and warning, and calls
 * EnableDisableSearch(2), which leads on to ReNewWindow and UpdateButtons. All methods share
 * nClientNo, cKey, cCounty, cState and the open table objects, so OpenFiles must succeed before
 * any of them is used.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using App = ZipCodes.Functions;

public partial class ClientAccountMain : AccountMain
{
    /// <summary>
    /// Account-number entry. It is cast to XSingleLineEdit, XMasterSLE or XCodeBASE depending on
    /// the member needed. Its TextValue is where EditChange and PBDelete read the current client
    /// number.
    /// </summary>
    protected XMainSLE oDCAccSLE;
    /// <summary>
    /// Name lookup control, set in XPreShow as the DescCtrl of oDCAccSLE. Its GridShow flag decides
    /// in EnableDisableSearch whether the info panel may be shown, and PBScroll and PBDelete drive
    /// its grid.
    /// </summary>
    protected XLookupCtrl oDCLookupSLE;
    /// <summary>
    /// Coded-search check box, kept in step with App.GLOlSEARCHCODED in both directions: XPreShow
    /// copies the global into the box and ButtonClick copies the box back into the global.
    /// </summary>
    protected XCheckBox oDCCodedCBX;
    protected XPushButton oCCPBScroll;
    protected XPushButton oCCPBLast10;
    protected XPushButton oCCPBAdvanced;
    protected XPushButtonBold oCCPBClientNew;
    /// <summary>
    /// Warning text for the selected account. EditChange resets its background to the grid's colour
    /// on each change and tints it only when a warning string is found.
    /// </summary>
    protected XFixedText oDCFxCWarn;
    protected XHelpText oDCFxHelp;
    protected XFixedTextBold oDCNameFx;
    protected XPushButtonBold oCCPBEdit;
    protected XPushButtonBold oCCPBDonor;
    protected XPushButtonBold oCCPBList;
    protected XPushButtonBold oCCPBContact;
    protected XPushButtonBold oCCPBWorker;
    protected XPushButtonBold oCCPBExpense;
    protected XPushButtonBold oCCPBItem;
    protected XPushButtonBold oCCPBShowChildWindows;
    protected XPushButtonBold oCCPBNotepad;
    protected XPushButtonBold oCCPBEmail;
    protected XPushButtonBold oCCPBMerge;
    protected XPushButtonBold oCCPBDisplay;
    protected XPushButtonBold oCCPBDateDisplay;
    protected XPushButtonBold oCCPBDelete;
    protected XPushButtonBold oCCPBClose;
    protected XPushButtonBold oCCPBLink;
    /// <summary>
    /// Recent-record grid over an in-memory array server with BANO and BNAME columns. Gridupdate
    /// appends rows, and CellDoubleClick reads and can delete them.
    /// </summary>
    protected solreTor.bBrowser.bBrowser oDCbLast10;
    protected XFixedTextBold oDCFileFx;
    /// <summary>
    /// Placeholder control whose size and origin oDCInfoRTF copies in XPreShow; it is hidden once
    /// the panel takes its place.
    /// </summary>
    protected VO.FixedText oDCSizerFx;
    /// <summary>
    /// Info panel created in XPreShow rather than with the other controls, so it is null until
    /// XPreShow has run. ReNewWindow and EnableDisableSearch both use it.
    /// </summary>
    private ClientInfoRTF oDCInfoRTF;
    /// <summary>
    /// Email helper created on the first PBEmail and kept afterwards. InitFiles runs only when the
    /// helper is created, so later calls keep using the table objects handed over the first time.
    /// </summary>
    private ClientEmail oClientEmail;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public ClientAccountMain(params __Usual[] args) : base(args)
    {
        // When the object is a subclass, PostInit is not called here.
        CreateControls();
        if (GetType() == typeof(ClientAccountMain)) PostInit(args);
    }

    public virtual __Usual FileNum
    {
        set
        {
            // The value is cast to uint for nClientNo and written unchanged into the entry buffer.
            // No master seek happens, so the rest of the window state is only refreshed by
            // whatever reacts to the entry.
            nClientNo = (uint)value;

            ((XSingleLineEdit)oDCAccSLE).Buffer = value;
        }
    }

    public virtual __Usual IvMaster
    {
        get
        {
            // Returns the master table opened in OpenFiles; it is null before XPreShow has run.
            return oIvMaster;
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual Activate(params __Usual[] args)
    {
        // The show-child-windows button is usable only while ChildWindows holds something. Expose
        // repeats this check, so the button also follows child windows closing while this window
        // stays active.
        if (RT.Empty(ChildWindows))
        {
            ((Control)oCCPBShowChildWindows).Disable();
        }
        else
        {
            ((Control)oCCPBShowChildWindows).Enable();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        solreTor.bServer.bArrayServer oBrowserArray;

        // Each definition row is name, type, width, decimals and caption. BANO is numeric with 7
        // digits and BNAME is 50 characters.
        __Array aBrowserDefinition = new __Array(new __Usual[0]);

        RT.AAdd(aBrowserDefinition, (__Usual)new __Array(new __Usual[] { "BANO", "N", 7, 0, "File" }));
        RT.AAdd(aBrowserDefinition, (__Usual)new __Array(new __Usual[] { "BNAME", "C", 50, 0, "Name" }));

        // The data array starts empty, so the grid opens with no rows until Gridupdate adds them.
        __Array aBrowserVct = new __Array(new __Usual[0]);

        oBrowserArray = new solreTor.bServer.bArrayServer((__Usual)aBrowserDefinition, (__Usual)aBrowserVct);

        // The grid is initialised with 10 as its size argument; Gridupdate later appends rows to
        // its server.
        App.XInitBrowser(oDCbLast10, oBrowserArray, "MENU", 10, false);
        App.XMaxFitLen(oDCbLast10, "BANO/BNAME");

        RT.IVarPut(oDCbLast10.GetColumn("BANO"), "Alignment", 3);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        // Clipper-style calls may pass fewer arguments, so a missing first argument becomes NIL.
        // The same pattern is used in every handler below that takes a parameter.
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        Control oControl;
        object oEvent = __Usual.ToObject(oControlEvent);
        oControl = oEvent == null ? null : (Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control"));

        // The base handler runs first, whatever SkipEdit holds.
        base.ButtonClick(oControlEvent);

        if (!(bool)SkipEdit)
        {
            // Coded Lookup
            if ((__Symbol)oControl.NameSym == SymbolTable._codedcbx)
            {
                // The global is updated before the search type, so other windows reading the
                // global see the new choice.
                App.GLOlSEARCHCODED = (bool)((CheckBox)oDCCodedCBX).Checked;

                // When the box is checked, the search type becomes "8" if a key is set and "7" if
                // cKey is empty. When the box is unchecked, the search type goes back to cKey
                // itself.
                if (__Usual.__InexactEquals(((CheckBox)oDCCodedCBX).Checked, true))
                {
                    ((XMasterSLE)oDCAccSLE).SearchType = !RT.Empty(cKey) ? "8" : "7";
                }
                else
                {
                    ((XMasterSLE)oDCAccSLE).SearchType = cKey;
                }
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] args)
    {
        // update ordering so we skip to the record
        this.ClientNo = RT.__InternalSend(((Control)oDCbLast10).Server, "FIELDGET", new __Usual[] { SymbolTable._bano });
        ((DbServer)oIvMaster).SetOrder("FILE");
        // A recent-list row whose number is no longer found in the master table is deleted from
        // the grid. The entry's ClientNo is still set afterwards in either case.
        if (!(bool)((DataServer)oIvMaster).Seek(nClientNo, false, false))
        {
            RT.__InternalSend(((Control)oDCbLast10).Server, "DELETE", new __Usual[0]);
        }

        ((ZipCodes.XCodeBASE)oDCAccSLE).ClientNo = nClientNo;
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oControlEvent);
        object oControl = oEvent == null ? null : __Usual.ToObject(RT.IVarGet(oEvent, "Control"));

        // The base handler runs first, and only changes in the number entry or the lookup entry
        // are handled here.
        base.EditChange(oControlEvent);

        if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._accsle || (__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._lookupsle)
        {
            ((Control)oDCFxCWarn).Background = ((Control)oDCbLast10).Background;
            // Val of non-numeric text gives 0, so a cleared or non-numeric entry falls into the
            // else branch and clears the warning.
            this.ClientNo = RT.Val((string)((Control)oDCAccSLE).TextValue);
            if (nClientNo != 0)
            {
                // cRClient holds the number last loaded, so typing that repeats the same number
                // does not re-seek or redraw. For example, typing 1, 12 and 123 loads three times,
                // but re-entering 123 does nothing.
                if (cClientNo != cRClient)
                {
                    ((DataServer)oIvMaster).Seek(nClientNo, false, false);
                    ((XFixedText)oDCFileFx).Buffer = App.XSayKeyAbbrv((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fkey));
                    // The county is kept for the child windows that receive cCounty in their
                    // InitValues.
                    cCounty = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fcounty);
                    ((XMasterSLE)oDCAccSLE).SearchType = ((DataServer)oIvMaster).FIELDGET(SymbolTable._fkey);
                    // Mode 2 redraws the window through ReNewWindow while keeping search usable,
                    // unless a child window forces mode 1.
                    this.EnableDisableSearch(2);
                    // The warning comes from the global supplement table, not from oIvMasSup. An
                    // account with no supplement record gets an empty warning.
                    oDCFxCWarn.Buffer = !(bool)((DataServer)App.GLOoIVMASSUP).Seek(nClientNo, false, false) ? (__Usual)Core.Space(0) : ((DataServer)App.GLOoIVMASSUP).FIELDGET(SymbolTable._fopwarn);

                    // There's a warning, so set color
                    if (!RT.Empty(oDCFxCWarn.Buffer))
                    {
                        ((Control)oDCFxCWarn).Background = new Brush(new Color(255, 235, 175));
                    }

                    // Reset old client no
                    cRClient = cClientNo;
                }
            }
            else
            {
                // Zero clears the current account and its warning, but the control layout is not
                // changed here.
                this.ClientNo = 0;
                oDCFxCWarn.Buffer = Core.Space(0);
            }
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
    public override __Usual EnableDisableSearch(params __Usual[] args)
    {
        __Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // A missing mode defaults to 0. Mode 0 is search with account actions disabled, mode 1
        // locks the search controls, and mode 2 redraws and keeps search enabled.
        RT.Default(ref nParact, 0);

        // The info panel is shown for any mode above zero only while the lookup's grid is not
        // displayed.
        if (nParact > 0 && __Usual.__InexactEquals(((ZipCodes.XCodeBASE)oDCLookupSLE).GridShow, false))
        {
            ((Control)oDCInfoRTF).Show();
        }

        if (__Usual.__InexactEquals(nParact, 2))
        {
            // The redraw runs before the open-window override below, so a request for mode 2 still
            // reloads the caption, panel and buttons.
            this.ReNewWindow();
        }

        // If any count of open child windows is positive, the mode becomes 1. For example, a call
        // with 2 while one edit window is open runs ReNewWindow and then disables the search
        // controls.
        if (nContOpen + nDisbOpen + nEditOpen + nInfoOpen + nListOpen + nNoteOpen + nVotrOpen + nWorkOpen > 0)
        {
            nParact = 1;
        }

        // Modes 0 and 2 both re-enable the search side, which mode 1 turns off below.
        if (__Usual.__InexactEquals(nParact, 0) || __Usual.__InexactEquals(nParact, 2))
        {
            ((Control)oDCLookupSLE).Enable();
            ((Control)oDCAccSLE).Enable();

            ((Control)oCCPBScroll).Enable();

            ((Control)oCCPBClientNew).Show();
            ((Control)oCCPBLast10).Hide();
            ((Control)oCCPBAdvanced).Show();

            ((Control)oDCbLast10).Show();

            ((Control)oDCFileFx).Enable();
            ((Control)oDCNameFx).Enable();
        }

        // Only a pure search state disables every account action and empties the info panel, then
        // returns focus to the name lookup.
        if (__Usual.__InexactEquals(nParact, 0))
        {
            ((Control)oCCPBShowChildWindows).Hide();

            ((Control)oCCPBEdit).Disable();
            ((Control)oCCPBNotepad).Disable();
            ((Control)oCCPBLink).Disable();
            ((Control)oCCPBDonor).Disable();
            ((Control)oCCPBWorker).Disable();
            ((Control)oCCPBContact).Disable();
            ((Control)oCCPBList).Disable();
            ((Control)oCCPBExpense).Disable();
            ((Control)oCCPBItem).Disable();
            ((Control)oCCPBEmail).Disable();
            ((Control)oCCPBMerge).Disable();
            ((Control)oCCPBDelete).Disable();
            ((Control)oCCPBDisplay).Disable();
            ((Control)oCCPBDateDisplay).Disable();

            ((Control)oDCFxCWarn).Hide();

            ((TextControl)oDCInfoRTF).CurrentText = Core.Space(0);
            ((Control)oDCInfoRTF).Hide();

            ((Control)oDCLookupSLE).SetFocus();
        }

        if (__Usual.__InexactEquals(nParact, 1))
        {
            // Enable Fixed Texts and Disable functions other than
            // current client
            ((Control)oDCLookupSLE).Disable();
            ((Control)oDCAccSLE).Disable();

            ((Control)oCCPBScroll).Disable();

            ((Control)oCCPBLast10).Hide();
            ((Control)oCCPBClientNew).Hide();
            ((Control)oCCPBAdvanced).Hide();

            ((Control)oDCFileFx).Disable();
            ((Control)oDCNameFx).Disable();
        }

        // Client Account
        if (nParact > 0)
        {
            ((Control)oCCPBLast10).Show();

            ((Control)oDCbLast10).Hide();

            ((Control)oCCPBShowChildWindows).Show();

            ((Control)oCCPBEdit).Enable();
            ((Control)oCCPBNotepad).Enable();
            ((Control)oCCPBLink).Enable();
            ((Control)oCCPBDonor).Enable();
            // The worker button is only usable for key "1"; every other account action is enabled
            // for any mode above zero.
            if (RT.__StringEquals(cKey, "1"))
            {
                ((Control)oCCPBWorker).Enable();
            }
            else
            {
                ((Control)oCCPBWorker).Disable();
            }
            ((Control)oCCPBContact).Enable();
            ((Control)oCCPBList).Enable();
            ((Control)oCCPBExpense).Enable();
            ((Control)oCCPBItem).Enable();
            ((Control)oCCPBEmail).Enable();
            ((Control)oCCPBMerge).Enable();
            ((Control)oCCPBDelete).Enable();
            ((Control)oCCPBDisplay).Enable();
            ((Control)oCCPBDateDisplay).Enable();

            ((Control)oDCFxCWarn).Show();
            ((Control)oDCInfoRTF).Show();

            ((XPushButton)oCCPBEdit).SetDefault();
        }

        // The return value is false in every case.
        return false;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual Expose(params __Usual[] args)
    {
        // Same rule as in Activate, applied again on every expose.
        if (RT.Empty(ChildWindows))
        {
            ((Control)oCCPBShowChildWindows).Disable();
        }
        else
        {
            ((Control)oCCPBShowChildWindows).Enable();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nWindowID" })]
    public override __Usual FindLevelOneWindows(params __Usual[] args)
    {
        // Only the first argument is read; any further arguments are ignored.
        __Usual nWindowID = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        uint nWindow;
        // LevelOneWindows is scanned in order from index 1, and the first window whose WindowID
        // and ClientNo both match is returned.
        __Array aWindows = (__Array)LevelOneWindows;
        uint nCount = RT.ALen(aWindows);

        for (nWindow = 1; nWindow <= nCount; nWindow++)
        {
            object oWindow = __Usual.ToObject(aWindows[(int)nWindow - 1]);
            // Both comparisons use inexact equality, so a window for the same ID but a different
            // client is skipped. This lets the same kind of window be open for several accounts.
            if (__Usual.__InexactEquals(RT.IVarGet(oWindow, "WindowID"), nWindowID) &&
                __Usual.__InexactEquals(RT.IVarGet(oWindow, "ClientNo"), nClientNo))
            {
                return aWindows[(int)nWindow - 1];
            }
        }

        // NIL is returned when nothing matches; callers convert it with ToObject and treat the
        // result as no window.
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual Gridupdate(params __Usual[] args)
    {
        // The master seek also positions oIvMaster on the record whose name is copied below. If
        // the number is not found, false is returned and the grid is left alone.
        if (!(bool)((DataServer)oIvMaster).Seek(nClientNo, false, false))
        {
            return false;
        }

        // add do while to validate row doesn't already exist, if so exit
        byte lDone = 0;
        // The scan starts at the top and stops on the first row with the same BANO. Without this
        // check, reopening windows for one account would add duplicate rows.
        oDCbLast10.GoTop();
        while (!(bool)RT.IVarGet(__Usual.ToObject(((Control)oDCbLast10).Server), "Eof"))
        {
            if (__Usual.__InexactEquals(RT.__InternalSend(((Control)oDCbLast10).Server, "FIELDGET", new __Usual[] { SymbolTable._bano }), nClientNo))
            {
                lDone = 1;
                break;
            }
            RT.__InternalSend(((Control)oDCbLast10).Server, "Skip", new __Usual[] { 1 });
        }

        // add new row at the bottom
        if (lDone == 0)
        {
            // The name is read from oIvMaster, which sits on the record just sought.
            RT.__InternalSend(((Control)oDCbLast10).Server, "Append", new __Usual[] { 1 });
            // The new row is filled after Append has made it current on the array server.
            RT.__InternalSend(((Control)oDCbLast10).Server, "FIELDPUT", new __Usual[] { SymbolTable._bano, nClientNo });
            RT.__InternalSend(((Control)oDCbLast10).Server, "FIELDPUT", new __Usual[] { SymbolTable._bname, ((DataServer)oIvMaster).FIELDGET(SymbolTable._flookup) });
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAno" })]
    public override __Usual NewClientAdded(params __Usual[] args)
    {
        __Usual nParAno = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        this.ClientNo = nParAno;
        // Str2 with width 7 pads on the left, so 42 becomes the seven-character string "     42",
        // matching the numeric width used for BANO.
        cClientNo = RT.Str2((__Float)nParAno, 7);

        ((ZipCodes.XCodeBASE)oDCAccSLE).ClientNo = nParAno;

        // The new number is recorded in the recent grid straight away, provided the master seek in
        // Gridupdate finds it.
        Gridupdate();

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenFiles(params __Usual[] args)
    {
        // Each table is opened and then checked through Used. The first failure returns false and
        // leaves the earlier tables open; XWindowAxit later closes whichever ones are non-null.
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!(bool)((DbServer)oIvMaster).Used)
        {
            return false;
        }
        ((DbServer)oIvMaster).SetOrder(((ZipCodes.XCodeBASE)oDCAccSLE).CdxOrder);

        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
        if (!(bool)((DbServer)oIvMastr2).Used)
        {
            return false;
        }
        ((DbServer)oIvMastr2).SetOrder("FILE");

        oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
        if (!(bool)((DbServer)oIvMasSup).Used)
        {
            return false;
        }
        ((DbServer)oIvMasSup).SetOrder("FILE");

        oIvDocKsh = new XUseFile("DOC", "DOC", true, false, 7);
        if (!(bool)((DbServer)oIvDocKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvDocKsh).SetOrder("FILE");

        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        if (!(bool)((DbServer)oIvRopnKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvRopnKsh).SetOrder("FILE");

        oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
        if (!(bool)((DbServer)oIvEopnKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvEopnKsh).SetOrder("FILE");

        oIvGopnKsh = new XUseFile("GOPN", "GOPN", true, false, 7);
        if (!(bool)((DbServer)oIvGopnKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvGopnKsh).SetOrder("FILE");

        oIvVopnKsh = new XUseFile("VOPN", "VOPN", true, false, 7);
        if (!(bool)((DbServer)oIvVopnKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvVopnKsh).SetOrder("FILE");

        oIvWopnKsh = new XUseFile("WOPN", "WOPN", true, false, 7);
        if (!(bool)((DbServer)oIvWopnKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvWopnKsh).SetOrder("FILE");

        oIvIopnKsh = new XUseFile("IOPN", "IOPN", true, false, 7);
        if (!(bool)((DbServer)oIvIopnKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvIopnKsh).SetOrder("FILE");

        oIvNotePad = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!(bool)((DbServer)oIvNotePad).Used)
        {
            return false;
        }
        ((DbServer)oIvNotePad).SetOrder("FILE");

        oIvLinkKsh = new XUseFile("LINK", "LINK", true, false, 7);
        if (!(bool)((DbServer)oIvLinkKsh).Used)
        {
            return false;
        }
        ((DbServer)oIvLinkKsh).SetOrder("LINK1");

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual PBAdvanced(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        int nWindowID;
        // A missing argument defaults to 1, which opens or raises the search window. Passing 0
        // only re-enables the button and returns.
        RT.Default(ref nParAct, 1);

        // Each kind of child window has a fixed ID that FindLevelOneWindows uses to find it again:
        // 111 advanced search, 112 lists, 113 worker, 114 contacts, 115 items, 116 receipts, 117
        // payments, 119 notepad, 214 affiliates.
        nWindowID = 111;

        // The button stays disabled while the advanced window exists; ReNewWindow re-enables it
        // only when oCamAdvanced is null.
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            ((Control)oCCPBAdvanced).Enable();
            return __Usual._NIL;
        }
        else
        {
            ((Control)oCCPBAdvanced).Disable();
        }

        // The advanced window is looked up under the current nClientNo like the others, so a
        // different account gets its own search window.
        oCamAdvanced = (AdvSearchWin)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamAdvanced != null)
        {
            if ((bool)((Window)oCamAdvanced).IsIconic())
            {
                ((Window)oCamAdvanced).Show();
            }
            else
            {
                ((Window)oCamAdvanced).SetFocus();
            }
        }
        else
        {
            // The current account is added to the recent grid before the new window is created, as
            // in the other child-window buttons.
            this.Gridupdate();
            oCamAdvanced = new AdvCSearchWin(this.Owner);
            oCamAdvanced.ParentWd = this;
            oCamAdvanced.InitValues(cKey, oIvMaster);
            // Storing the ID on the new window is what lets FindLevelOneWindows find it again next
            // time. The window is placed at x 141 and at this window's y.
            oCamAdvanced.WindowID = nWindowID;
            ((Window)oCamAdvanced).Origin = new Point(141, RT.IVarGet(__Usual.ToObject(this.Origin), "y"));
            ((Window)oCamAdvanced).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBClientNew(params __Usual[] args)
    {
        // The entry buffer is cleared first, so the number field shows zero while a new record is
        // being started.
        string cFormTypes = "";

        ((XSingleLineEdit)oDCAccSLE).Buffer = 0;

        if (RT.Empty(cKey))
        {
            // With no key, cKey briefly takes the last edited key (cRKey) for the key dialog.
            // Whatever cKey holds once Show returns becomes the form type. cKey is then set to one
            // space, which Empty still treats as empty.
            cKey = cRKey;
            XKeyDiag oXKeyDiag;

            oXKeyDiag = new XKeyDiag(this);
            ((Window)oXKeyDiag).Show();
            cFormTypes = cKey;
            cKey = Core.Space(1);
        }
        else
        {
            cFormTypes = cKey;
        }

        // Instr tests whether cFormTypes occurs inside "15", so "1", "5" and "15" start a client
        // record. "2" starts a PAC record, "4" starts a vendor record, and any other value starts
        // nothing.
        if (Core.Instr(cFormTypes, "15"))
        {
            this.StartNewClient(cFormTypes);
        }
        else if (RT.__StringEquals(cFormTypes, "2"))
        {
            this.StartNewPac("2");
        }
        else if (RT.__StringEquals(cFormTypes, "4"))
        {
            this.StartNewVendor("4");
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBContact(params __Usual[] args)
    {
        int nWindowID;

        nWindowID = 114;

        // Contacts use the shared EditWVG window with code "V" and the oIvVopnKsh table; lists,
        // items and workers use the same class with other codes and tables.
        oCamContactAction = (EditWVG)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamContactAction != null)
        {
            if ((bool)((Window)oCamContactAction).IsIconic())
            {
                ((Window)oCamContactAction).Show();
            }
            else
            {
                ((Window)oCamContactAction).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10

            oCamContactAction = new EditWVG(this.Owner);
            oCamContactAction.ParentWd = this;
            oCamContactAction.ClientNo = nClientNo;
            // The cached cCounty and cState are passed as they stand, so they reflect the last
            // ReNewWindow or EditChange.
            oCamContactAction.InitValues(cKey, "V", cCounty, cState, oIvMaster, oIvVopnKsh, oIvMasSup);
            oCamContactAction.WindowID = nWindowID;
            ((Window)oCamContactAction).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBDelete(params __Usual[] args)
    {
        XUseFile oIvTempLOGHIS;
        XUseFile oIvTempNOTE;
        XUseFile oIvTempLINK;

        // Nothing is touched unless the password check with level 13 passes.
        if (!App.XPassWord(this, 13))
        {
            return __Usual._NIL;
        }

        // The window pointer is set here and set again at the end, after the deletion finishes or
        // is skipped.
        this.Pointer = new VO.Pointer(5);

        oIvTempLOGHIS = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);

        // The dependent records go only if XDelSuppFiles succeeds with the LOGHIS table. Otherwise
        // the master record and everything below it are left intact.
        if (App.XDelSuppFiles(nClientNo, oIvRopnKsh, oIvEopnKsh, oIvGopnKsh, oIvVopnKsh, oIvTempLOGHIS))
        {
            ((DataServer)oIvTempLOGHIS).Close();

            // Worker rows, the supplement record and MASTR2 rows are removed only for key "1"
            // accounts.
            if (RT.__StringEquals(cKey, "1"))
            {
                ((DbServer)oIvWopnKsh).SetOrder("FILE");
                // The worker table is sought by the string cClient, but the supplement and MASTR2
                // tables are sought by the number nClientNo.
                if ((bool)((DataServer)oIvWopnKsh).Seek(cClient, false, false))
                {
                    // Each loop has the same shape: the seek lands on the first matching row, then
                    // rows are deleted and skipped until the key field stops matching or Eof is
                    // reached.
                    while (__Usual.__InexactEquals(((DataServer)oIvWopnKsh).FIELDGET(SymbolTable._oano), cClient) && !(bool)((DataServer)oIvWopnKsh).EoF)
                    {
                        oIvWopnKsh.XDelete();
                        ((DataServer)oIvWopnKsh).Skip(1);
                    }
                }

                ((DbServer)oIvMasSup).SetOrder("FILE");
                if ((bool)((DataServer)oIvMasSup).Seek(nClientNo, false, false))
                {
                    oIvMasSup.XDelete();
                }

                ((DbServer)oIvMastr2).SetOrder("FILE");
                if ((bool)((DataServer)oIvMastr2).Seek(nClientNo, false, false))
                {
                    while (__Usual.__InexactEquals(((DataServer)oIvMastr2).FIELDGET(SymbolTable._fano), nClientNo) && !(bool)((DataServer)oIvMastr2).EoF)
                    {
                        oIvMastr2.XDelete();
                        ((DataServer)oIvMastr2).Skip(1);
                    }
                }
            }

            oIvTempNOTE = new XUseFile("NOTE", "NOTE", true, false, 7);
            ((DbServer)oIvTempNOTE).SetOrder("FILE");
            // Notepad rows are keyed by "M" followed by the client string, the same key
            // ReNewWindow uses to flag the notepad button.
            if ((bool)((DataServer)oIvTempNOTE).Seek((__Usual)"M" + cClient, false, false))
            {
                while (__Usual.__InexactEquals(((DataServer)oIvTempNOTE).FIELDGET(SymbolTable._nano), cClient) && !(bool)((DataServer)oIvTempNOTE).EoF)
                {
                    oIvTempNOTE.XDelete();
                    ((DataServer)oIvTempNOTE).Skip(1);
                }
            }

            ((DataServer)oIvTempNOTE).Close();

            // A separate link table is opened so the window's own oIvLinkKsh keeps its order and
            // position.
            oIvTempLINK = new XUseFile("LINK", "LINK", true, false, 7);
            ((DbServer)oIvTempLINK).SetOrder("LINK1");
            // Links are removed in both directions: LINK1 finds rows where this client is the
            // first side, and LINK2 below finds rows where it is the second.
            if ((bool)((DataServer)oIvTempLINK).Seek(nClientNo, false, false))
            {
                while (__Usual.__InexactEquals(((DataServer)oIvTempLINK).FIELDGET(SymbolTable._lano1), nClientNo) && !(bool)((DataServer)oIvTempLINK).EoF)
                {
                    oIvTempLINK.XDelete();
                    ((DataServer)oIvTempLINK).Skip(1);
                }
            }

            ((DbServer)oIvTempLINK).SetOrder("LINK2");
            if ((bool)((DataServer)oIvTempLINK).Seek(nClientNo, false, false))
            {
                while (__Usual.__InexactEquals(((DataServer)oIvTempLINK).FIELDGET(SymbolTable._lano2), nClientNo) && !(bool)((DataServer)oIvTempLINK).EoF)
                {
                    oIvTempLINK.XDelete();
                    ((DataServer)oIvTempLINK).Skip(1);
                }
            }

            ((DataServer)oIvTempLINK).Close();

            // Master
            ((DbServer)oIvMaster).SetOrder("FILE");
            // The master record is deleted last, after all records that refer to it.
            if ((bool)((DataServer)oIvMaster).Seek(nClientNo, false, false))
            {
                oIvMaster.XDelete();
            }

            // Refresh the browse
            ((Control)oDCLookupSLE).SetFocus();
            // Moving the lookup's table one record on takes the view off the deleted record. The
            // number then shown in the entry becomes the current client, and the window is redrawn
            // in mode 2.
            RT.__InternalSend(((ZipCodes.XCodeBASE)oDCLookupSLE).CtrlFile, "Skip", new __Usual[] { 1 });
            this.ClientNo = RT.Val((string)((Control)oDCAccSLE).TextValue);
            this.ReNewWindow(2);
        }

        ((DataServer)oIvTempLOGHIS).Close();

        this.Pointer = new VO.Pointer(6);

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBDonor(params __Usual[] args)
    {
        int nWindowID;
        nWindowID = 116;

        // The second argument is ignored by FindLevelOneWindows, which always matches against
        // nClientNo.
        oCamDonorAction = (EditCont)__Usual.ToObject(this.FindLevelOneWindows(nWindowID, nClientNo));

        if (oCamDonorAction != null)
        {
            if ((bool)((Window)oCamDonorAction).IsIconic())
            {
                ((Window)oCamDonorAction).Show();
            }
            else
            {
                ((Window)oCamDonorAction).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10

            // The window pointer is set before the receipts window is created.
            this.Pointer = new VO.Pointer(5);

            oCamDonorAction = new EditCont(this.Owner);
            oCamDonorAction.ParentWd = this;
            oCamDonorAction.ClientNo = nClientNo;

            string cKeyTemp, cCountyTemp, cStateTemp;

            // Local copies are used so that filling in key, state and county from the master
            // record does not change the window's own fields.
            cKeyTemp = cKey;
            cCountyTemp = cCounty;
            cStateTemp = cState;

            // With no window key, the three values come from the master record the table currently
            // sits on.
            if (RT.Empty(cKeyTemp))
            {
                cKeyTemp = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fkey);
                cStateTemp = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fstate);
                cCountyTemp = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fcounty);
            }

            oCamDonorAction.InitValues(cKeyTemp, cCountyTemp, cStateTemp,
                oIvMaster, oIvRopnKsh, oIvEopnKsh, oIvMasSup);

            oCamDonorAction.WindowID = nWindowID;
            ((Window)oCamDonorAction).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBEdit(params __Usual[] args)
    {
        string cKind = "";

        // The master is re-sought only if it is sitting on a different record, so the key read
        // next belongs to the current client.
        if (__Usual.__InexactNotEquals(nClientNo, ((DataServer)oIvMaster).FIELDGET(SymbolTable._fano)))
        {
            ((DbServer)oIvMaster).SetOrder("FILE");
            ((DataServer)oIvMaster).Seek(nClientNo, false, false);
        }

        cKind = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fkey);
        // The key is saved in cRKey, which PBClientNew uses as the starting key when cKey is
        // empty.
        cRKey = cKind;
        // Key "2" opens the PAC editor and "4" the vendor editor; any other key, including empty,
        // goes to the client editor.
        if (RT.__StringEquals(cKind, "2"))
        {
            this.PBPacEdit();
        }
        else if (RT.__StringEquals(cKind, "4"))
        {
            this.PBVendorEdit();
        }
        else
        {
            this.PBClientEdit(); // Should only be cKind == "1"
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PBEmail(params __Usual[] args)
    {
        ushort nRow;
        string cMail = "";
        bool lSend;
        string cOptOut = "";
        XOrderSpec oOrderSpecCmteSum;
        XOrderSpec oOrderSpecCandSum;
        bool lMarked;

        // Each extra table is opened only once, when its field is still null, and stays open until
        // XWindowAxit.
        if (oIvNoEmail == null)
        {
            oIvNoEmail = new XUseFile("FECEO", "FECEO", true, false, 7);
            ((DbServer)oIvNoEmail).SetOrder("EMAIL");
        }

        // If PROFILE, then also want to open these files
        if (App.GLOnPROFILE == 1)
        {
            if (oIvMulti == null)
            {
                oIvMulti = new XUseFile("C:\\FILPAC\\FECWEB\\MULTITREAS.DBF", "", true, false, 7);
            }

            if (oF2Filer == null)
            {
                oF2Filer = new XUseFile("C:\\FILPAC\\FECWEB\\FORM2FILER.DBF", "", true, false, 7);
            }

            if (oCmteSum == null)
            {
                // The summary table is first opened without an index so a CDX order on CMTE_ID can
                // be built. It is then closed and reopened with that CDX, which leaves a later
                // opening of the field indexed.
                oCmteSum = new XUseFile("C:\\FILPAC\\FECWEB\\CMTESUM.DBF", "", false, false, 7);
                oOrderSpecCmteSum = new XOrderSpec("ID", "C:\\FILPAC\\FECWEB\\CMTESUM.CDX",
                    "CMTE_ID", new CodeBlock2(new ProduceValue<__Usual>(() => RT.__FieldGet("CMTE_ID")), "{ || _FIELD->CMTE_ID }"));
                ((XDBServer)oCmteSum).OrderListAdd(oOrderSpecCmteSum);
                ((DbServer)oCmteSum).CreateOrder();

                ((DataServer)oCmteSum).Close();
                oCmteSum = new XUseFile("C:\\FILPAC\\FECWEB\\CMTESUM.DBF", "C:\\FILPAC\\FECWEB\\CMTESUM.CDX", true, false, 7);
            }

            if (oCandSum == null)
            {
                // Same sequence as for the committee summary, indexed on CANDID.
                oCandSum = new XUseFile("C:\\FILPAC\\FECWEB\\CANDSUM.DBF", "", false, false, 7);
                oOrderSpecCandSum = new XOrderSpec("ID", "C:\\FILPAC\\FECWEB\\CANDSUM.CDX",
                    "CANDID", new CodeBlock2(new ProduceValue<__Usual>(() => RT.__FieldGet("CANDID")), "{ || _FIELD->CANDID }"));
                ((XDBServer)oCandSum).OrderListAdd(oOrderSpecCandSum);
                ((DbServer)oCandSum).CreateOrder();

                ((DataServer)oCandSum).Close();
                oCandSum = new XUseFile("C:\\FILPAC\\FECWEB\\CANDSUM.DBF", "C:\\FILPAC\\FECWEB\\CANDSUM.CDX", true, false, 7);
            }
        }

        if (oClientEmail == null)
        {
            oClientEmail = new ClientEmail();
            oClientEmail.InitFiles(oIvMaster,
                oIvMasSup,
                oIvGopnKsh,
                oIvVopnKsh,
                oIvNoEmail,
                oIvMulti,
                oFECCand,
                oFECCmte,
                oF2Filer,
                oCmteSum,
                oCandSum);
        }

        // Nothing is sent when Start returns false for this client.
        if (!(bool)oClientEmail.Start(nClientNo))
        {
            return __Usual._NIL;
        }

        // The account is added to the recent grid only after Start has succeeded.
        Gridupdate();

        lMarked = false;
        // Each aEmail row has the address in column 0, and columns 1 and 2 are also passed to
        // MailString. Rows with an empty address are skipped.
        for (nRow = 1; nRow <= RT.ALen(aEmail); nRow++)
        {
            if (!RT.Empty(aEmail[nRow - 1, 0]))
            {
                // A non-empty opt-out text is shown and blocks the address. Otherwise the address
                // must pass the domain check and then the no-email table check.
                cOptOut = (string)oClientEmail.CheckOptOut(aEmail[nRow - 1, 0]);
                if (!RT.Empty(cOptOut))
                {
                    App.MsgBox(cOptOut, "Opted Out");
                    lSend = false;
                }
                else
                {
                    lSend = App.XCheckDomain((string)aEmail[nRow - 1, 0]);
                    if (lSend)
                    {
                        lSend = App.XCheckNoEmail((string)aEmail[nRow - 1, 0], oIvNoEmail);
                    }
                }

                if (App.GLOnPROFILE == 1)
                {
                    // Double quotes are stripped from the address before it goes into the Locate
                    // expression, so it cannot end the quoted literal early. A match also needs
                    // FCOUNT above 1.
                    if ((bool)((DbServer)oIvMulti).Locate("FCOUNT>1 .AND. Upper(FEMAIL)=\"" + Core.Upper((string)aEmail[nRow - 1, 0]).Replace("\"", "") + "\""))
                    {
                        // The Yes/No answer replaces lSend for this address.
                        lSend = App.YesNoBox(aEmail[nRow - 1, 0] + (__Usual)" is part of the multi-treasurer database.  Do you still wish to send the email?",
                            (__Usual)"Multi Treas: " + aEmail[nRow - 1, 0]);
                    }
                }

                if (lSend)
                {
                    cMail = (string)oClientEmail.MailString(aEmail[nRow - 1, 0], aEmail[nRow - 1, 1], aEmail[nRow - 1, 2]);
                    // The mail string goes to ShellExecute with this window's handle, once for
                    // each address that passes.
                    VOWin32APILibrary.Functions.ShellExecute(this.Handle(), OpenNames.LowerCaseOpen, new __Psz(cMail), OpenNames.EmptyName, OpenNames.EmptyName, 1);
                    // lMarked makes MarkContact run at most once per call, on the first address
                    // sent, however many addresses go out.
                    if (App.GLOnPROFILE == 1 && !lMarked)
                    {
                        oClientEmail.MarkContact();
                        lMarked = true;
                    }
                }
            }
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBExpense(params __Usual[] args)
    {
        int nWindowID;
        string cKindType = "";
        string cCountyType = "";
        nWindowID = 117;

        // Payments are matched on ID 117 and the current nClientNo.
        oCamExpAction = (EditExp)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamExpAction != null)
        {
            if ((bool)((Window)oCamExpAction).IsIconic())
            {
                ((Window)oCamExpAction).Show();
            }
            else
            {
                ((Window)oCamExpAction).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10

            oCamExpAction = new EditExp(this.Owner);
            oCamExpAction.ParentWd = this;
            oCamExpAction.ClientNo = nClientNo;

            cKindType = cKey;
            // Despite its name, cCountyType is given cState, and from the master record falls back
            // to the state field.
            cCountyType = cState;

            if (RT.Empty(cKindType))
            {
                cKindType = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fkey);
                cCountyType = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fstate);
            }

            oCamExpAction.InitValues(cKindType, cCountyType, oIvMaster, oIvEopnKsh, oIvMasSup, oIvRopnKsh);
            oCamExpAction.WindowID = nWindowID;
            ((Window)oCamExpAction).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBItem(params __Usual[] args)
    {
        int nWindowID;
        nWindowID = 115;

        oCamItemAction = (EditWVG)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamItemAction != null)
        {
            if ((bool)((Window)oCamItemAction).IsIconic())
            {
                ((Window)oCamItemAction).Show();
            }
            else
            {
                ((Window)oCamItemAction).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10
            oCamItemAction = new EditWVG(this.Owner);
            oCamItemAction.ParentWd = this;
            oCamItemAction.ClientNo = nClientNo;

            // Items use code "F" with the oIvIopnKsh table.
            oCamItemAction.InitValues(cKey, "F", cCounty, cState, oIvMaster, oIvIopnKsh, oIvMasSup);

            oCamItemAction.WindowID = nWindowID;
            ((Window)oCamItemAction).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLink(params __Usual[] args)
    {
        int nWindowID;
        nWindowID = 214;

        // Affiliates use ID 214 and their own window class.
        oCamLinkAction = (CamLinkWindow)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamLinkAction != null)
        {
            if ((bool)((Window)oCamLinkAction).IsIconic())
            {
                ((Window)oCamLinkAction).Show();
            }
            else
            {
                ((Window)oCamLinkAction).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10

            oCamLinkAction = new CamLinkWindow(this.Owner);
            oCamLinkAction.ParentWd = this;
            oCamLinkAction.ClientNo = nClientNo;
            // The client string, the entry's current search type and aLinkData are passed in place
            // of an InitValues call.
            oCamLinkAction.cClient = cClientNo;
            oCamLinkAction.WindowID = nWindowID;
            oCamLinkAction.Key = ((XMasterSLE)oDCAccSLE).SearchType;
            oCamLinkAction.LinkData = (__Usual)aLinkData;
            ((Window)oCamLinkAction).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBList(params __Usual[] args)
    {
        int nWindowID;
        nWindowID = 112;

        oCamListAction = (EditWVG)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamListAction != null)
        {
            if ((bool)((Window)oCamListAction).IsIconic())
            {
                ((Window)oCamListAction).Show();
            }
            else
            {
                ((Window)oCamListAction).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10

            oCamListAction = new EditWVG(this.Owner);
            oCamListAction.ParentWd = this;
            oCamListAction.ClientNo = nClientNo;

            // Lists use code "G" with the oIvGopnKsh table.
            oCamListAction.InitValues(cKey, "G", cCounty, cState, oIvMaster, oIvGopnKsh, oIvMasSup);
            oCamListAction.WindowID = nWindowID;
            ((Window)oCamListAction).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBMerge(params __Usual[] args)
    {
        XMergeFileRec ixIVLET000;
        bool AddSuccess;

        // Open temporary merge file if not already opened
        if (App.GLOoIVLETWRK == null)
        {
            App.GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
            App.XCdxLetxxx(App.GLOoIVLETWRK, "A");
        }

        // When the FILENUM order can be set, an indexed seek is used; otherwise a sequential
        // Locate with the same key is the fallback.
        if ((bool)((DbServer)App.GLOoIVLETWRK).SetOrder("FILENUM"))
        {
            AddSuccess = (bool)((DataServer)App.GLOoIVLETWRK).Seek(cClient, false, false);
        }
        else
        {
            AddSuccess = (bool)((DbServer)App.GLOoIVLETWRK).Locate((__Usual)"FILENUM=\"" + cClient + (__Usual)"\"");
        }

        // Despite its name, AddSuccess is true when the client is already in the merge table. That
        // case only shows a message and no record is written.
        if (AddSuccess == true)
        {
            App.MsgBox(Core.RTrim((string)((DataServer)oIvMaster).FIELDGET(SymbolTable._flookup)) + " is already in the merge file.", "Duplicate Merge Entry");
        }
        else
        {
            ixIVLET000 = new XMergeFileRec("", App.GLOoIVLETWRK, "MASTER",
                oIvMaster, oIvMastr2, oIvMasSup, oDCFxHelp);
            // The record is built from the master tables with XOldKey(cKey) and nClientNo. Key "2"
            // accounts also set BothPAddr before MakeNewRec.
            ixIVLET000.InitValues(__Usual._NIL, "M", App.XOldKey(cKey), nClientNo);
            if (RT.__StringEquals(cKey, "2"))
            {
                ((XOutputFile)ixIVLET000).BothPAddr = true;
            }
            ((XOutputFile)ixIVLET000).MakeNewRec();
        }

        ((Control)oCCPBMerge).Disable();

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBNotepad(params __Usual[] args)
    {
        int nWindowID;
        nWindowID = 119;

        // The notepad window is matched on ID 119 and the current nClientNo.
        oCamNotepad = (CAMNotepad)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamNotepad != null)
        {
            if ((bool)((Window)oCamNotepad).IsIconic())
            {
                ((Window)oCamNotepad).Show();
            }
            else
            {
                ((Window)oCamNotepad).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10

            oCamNotepad = new CAMNotepad(this.Owner);
            oCamNotepad.ParentWd = this;
            oCamNotepad.ClientNo = nClientNo;
            oCamNotepad.cClient = cClientNo;
            oCamNotepad.WindowID = nWindowID;
            oCamNotepad.IvMaster = oIvMaster;
            oCamNotepad.IvNotePad = oIvNotePad;
            // The notepad window gets both the numeric and the string form of the client, plus the
            // master and notepad tables.
            oCamNotepad.Key = cKey;
            ((Window)oCamNotepad).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBScroll(params __Usual[] args)
    {
        // The grid is called only when F3Scroll was set, and the flag is cleared first, so a
        // second click does nothing until the flag is set again.
        if (__Usual.__InexactEquals(((ZipCodes.XCodeBASE)oDCLookupSLE).F3Scroll, true))
        {
            ((ZipCodes.XCodeBASE)oDCLookupSLE).F3Scroll = false;
            ((ZipCodes.XCodeBASE)oDCLookupSLE).CallGridMe();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBWorker(params __Usual[] args)
    {
        int nWindowID;
        nWindowID = 113;

        oCamWorkerAction = (EditWVG)__Usual.ToObject(this.FindLevelOneWindows(nWindowID));

        if (oCamWorkerAction != null)
        {
            if ((bool)((Window)oCamWorkerAction).IsIconic())
            {
                ((Window)oCamWorkerAction).Show();
            }
            else
            {
                ((Window)oCamWorkerAction).SetFocus();
            }
        }
        else
        {
            this.Gridupdate();   // Update the File Last 10

            oCamWorkerAction = new EditWVG(this.Owner);
            oCamWorkerAction.ParentWd = this;
            oCamWorkerAction.ClientNo = nClientNo;
            oCamWorkerAction.InitValues(cKey, "W", cCounty, cState, oIvMaster, oIvWopnKsh, oIvMasSup);
            oCamWorkerAction.WindowID = nWindowID;
            ((Window)oCamWorkerAction).Show();
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Clipper key handling is turned off once construction is complete.
        this.ClipperKeys = false;
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // lStartPrn is true only while this call runs and is reset before returning.
        lStartPrn = true;

        // Report number 100 is stored in nReportNo before the print window is built.
        nReportNo = 100;
        oPrintWindow = new InfoPrint(this, "Client Info: " + cCaption, sOutDevice, nReportNo);
        if ((bool)RT.__InternalSend((object)oPrintWindow, "IsValid", new __Usual[0]))
        {
            RT.__InternalSend((object)oPrintWindow, "InitValues", new __Usual[] { nClientNo, cCaption, oIvMaster, oIvMastr2, oIvRopnKsh, oIvEopnKsh,
                oIvGopnKsh, oIvVopnKsh, oIvNotePad, oIvWopnKsh });

            // The date range is passed only when lInfoDates was set beforehand. The flag is
            // cleared at the end, so each print needs it set again.
            if (lInfoDates == true)
            {
                RT.IVarPut(oPrintWindow, "Date1", dInfoDate1);
                RT.IVarPut(oPrintWindow, "Date2", dInfoDate2);
            }

            RT.__InternalSend((object)oPrintWindow, "StartPrinting", new __Usual[] { true });
            // The print window is destroyed as soon as printing returns. An invalid printer object
            // only produces a message.
            RT.__InternalSend((object)oPrintWindow, "Destroy", new __Usual[0]);
        }
        else
        {
            App.XNotValidPrinterObject((string)this.Caption);
        }

        lStartPrn = false;
        lInfoDates = false;

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "CMessage" })]
    public virtual __Usual ReceiveBroadcastMessage(params __Usual[] args)
    {
        __Usual CMessage = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // A message whose first 13 characters are the go-to prefix is followed by up to five
        // digits. For example, the prefix followed by 12345 gives 12345, and the prefix followed
        // by 42 gives 42.
        if (Core.SubStr3((string)CMessage, 1, 13) == "CAM:GOTOACCNO")
        {
            uint nGoTo = (uint)RT.Val(Core.SubStr3((string)CMessage, 14, 5));
            // The number and entry buffer are set directly, as in FileNum, with no master seek
            // here.
            nClientNo = nGoTo;
            ((XSingleLineEdit)oDCAccSLE).Buffer = nGoTo;
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual ReNewWindow(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // A missing mode defaults to 0 and is handed on to DrawInfoWindow.
        RT.Default(ref nParAct, 0);
        // Nothing is redrawn once the master table is missing or closed, as happens after
        // XWindowAxit.
        if (oIvMaster == null || (bool)((XDBServer)oIvMaster).Closed)
        {
            return __Usual._NIL;
        }

        // The advanced button comes back only when no advanced window object is held.
        if (oCamAdvanced == null)
        {
            ((Control)oCCPBAdvanced).Enable();
        }

        if (!RT.Empty(cClientNo))
        {
            // The master is re-sought by number only if it sits on another record, so caption,
            // county and state come from the current client.
            if (__Usual.__InexactNotEquals(((DataServer)oIvMaster).FIELDGET(SymbolTable._fano), nClientNo))
            {
                ((DbServer)oIvMaster).SetOrder("FILE");
                ((DataServer)oIvMaster).Seek(nClientNo, false, false);
            }

            this.Caption = (__Usual)cPreCaption + ((DataServer)oIvMaster).FIELDGET(SymbolTable._flookup);
            cCounty = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fcounty);
            cState = (string)((DataServer)oIvMaster).FIELDGET(SymbolTable._fstate);

            oDCInfoRTF.DrawInfoWindow(nParAct);

            // Links are reloaded for each redraw of an account; the button counts shown by
            // UpdateButtons come after this.
            this.LoadLinks(cKey, nClientNo, oIvMaster, oIvLinkKsh);
        }
        else
        {
            // Without a client, the caption shows the key's name plus "s", or the all-records text
            // when there is no key, and the cached county and state are cleared.
            if (!RT.Empty(cKey))
            {
                this.Caption = "Main File: " + App.XSayKey(cKey) + "s";
            }
            else
            {
                this.Caption = "Main File  (All Records)";
            }

            cCounty = Core.Space(0);
            cState = Core.Space(0);
        }

        // Look to see if there's a notepad entry and if so, flag the button
        ((DbServer)oIvNotePad).SetOrder("FILE");
        // A notepad row keyed "M" plus the client string adds an asterisk to the button and uses
        // the trimmed note as its tooltip.
        if ((bool)((DataServer)oIvNotePad).Seek((__Usual)"M" + cClient, false, false))
        {
            ((Control)oCCPBNotepad).Caption = "Notepad *";
            ((Control)oCCPBNotepad).ToolTipText = Core.RTrim((string)((DataServer)oIvNotePad).FIELDGET(SymbolTable._npad));
        }
        else
        {
            ((Control)oCCPBNotepad).Caption = "Notepad";
            ((Control)oCCPBNotepad).ToolTipText = "Notepad currently blank.";
        }

        this.UpdateButtons();

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual UpdateButtons(params __Usual[] args)
    {
        // Update the button strings
        if (ContCnt > 0)
        {
            ((Control)oCCPBDonor).Caption = "Receipts (" + Core.LTrim(RT.Str2((__Float)ContCnt, 4)) + ")";
            ((Control)oCCPBDonor).ToolTipText = cContToolTip;
        }
        else
        {
            ((Control)oCCPBDonor).Caption = "Receipts";
            ((Control)oCCPBDonor).ToolTipText = "Receipts and political contributions.";
        }

        if (DisbCnt > 0)
        {
            ((Control)oCCPBExpense).Caption = "Payments (" + Core.LTrim(RT.Str2((__Float)DisbCnt, 4)) + ")";
            ((Control)oCCPBExpense).ToolTipText = cDisbToolTip;
        }
        else
        {
            ((Control)oCCPBExpense).Caption = "Payments";
            ((Control)oCCPBExpense).ToolTipText = "Monetary and political disbursements made to this person.";
        }

        if (ListCnt > 0)
        {
            ((Control)oCCPBList).Caption = "Lists (" + Core.LTrim(RT.Str2((__Float)ListCnt, 4)) + ")";
            ((Control)oCCPBList).ToolTipText = cListToolTip;
        }
        else
        {
            ((Control)oCCPBList).Caption = "Lists";
            ((Control)oCCPBList).ToolTipText = "List codes and dates.";
        }

        if (ItemCnt > 0)
        {
            ((Control)oCCPBItem).Caption = "Items (" + Core.LTrim(RT.Str2((__Float)ItemCnt, 4)) + ")";
            ((Control)oCCPBItem).ToolTipText = cItemToolTip;
        }
        else
        {
            ((Control)oCCPBItem).Caption = "Items";
            ((Control)oCCPBItem).ToolTipText = "Item codes, quantities and dates.";
        }

        if (WorkCnt > 0)
        {
            ((Control)oCCPBWorker).Caption = "Worker (" + Core.LTrim(RT.Str2((__Float)WorkCnt, 4)) + ")";
            ((Control)oCCPBWorker).ToolTipText = cWorkToolTip;
        }
        else
        {
            ((Control)oCCPBWorker).Caption = "Worker Entries";
            ((Control)oCCPBWorker).ToolTipText = "Worker codes and dates.";
        }

        if (VotrCnt > 0)
        {
            ((Control)oCCPBContact).Caption = "Contacts (" + Core.LTrim(RT.Str2((__Float)VotrCnt, 4)) + ")";
            ((Control)oCCPBContact).ToolTipText = cVotrToolTip;
        }
        else
        {
            ((Control)oCCPBContact).Caption = "Contacts";
            ((Control)oCCPBContact).ToolTipText = "Contact codes and dates";
        }

        if (LinkCnt > 0)
        {
            ((Control)oCCPBLink).Caption = "Affiliates (" + Core.LTrim(RT.Str2((__Float)LinkCnt, 4)) + ")";
            ((Control)oCCPBLink).ToolTipText = cLinkToolTip;
        }
        else
        {
            ((Control)oCCPBLink).Caption = "Affiliates";
            ((Control)oCCPBLink).ToolTipText = "Enter Affiliates";
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // The extra filter is enabled when character 10 of the operator parameter string is Y or
        // X.
        bool lPlusFlag = Core.Instr(Core.SubStr3((string)((DataServer)App.GLOoIVOPERID).FIELDGET(SymbolTable._f43params), 10, 1), "YX");

        // Default to 10 entries for dBase Last10 List
        nMaxActives = 10;

        // Needed for correct caption on client only
        cPreCaption = (RT.Empty(cKey) ? "Main File:" : App.XSayKey(cKey) + "s:") + Core.Space(1);

        ((CheckBox)oDCCodedCBX).Checked = App.GLOlSEARCHCODED;

        // Instr tests whether cKey occurs in "23456", so keys 2 to 6 hide the coded-search box.
        if (Core.Instr(cKey, "23456")) // Entities Only
        {
            ((Control)oDCCodedCBX).Hide();
        }
        else
        {
            ((Control)oDCCodedCBX).Show();
        }

        // Pre-main file edit objects
        ((XMasterSLE)oDCAccSLE).SearchType = cKey;
        ((XMasterSLE)oDCAccSLE).DescCtrl = oDCLookupSLE;
        ((ZipCodes.XCodeBASE)oDCAccSLE).ClientNo = 0;

        // The filter hides records whose FMAIL begins with 'NXD' and two spaces. It is set on the
        // entry's server before the tables open and cleared again in XWindowAxit.
        if (lPlusFlag)
        {
            RT.__InternalSend(((XMasterSLE)oDCAccSLE).IvServer, "SetFilter", new __Usual[] { "SUBSTR(FMAIL,1,5)!='NXD  '" });
        }

        // If any table fails to open, the window reports it and returns false before the info
        // panel or grid exist.
        if (!(bool)this.OpenFiles())
        {
            App.MsgBox("Couldn't open all the files");
            return false;
        }

        ((XSingleLineEdit)oDCLookupSLE).ParentFx = oDCFxHelp;
        ((XSingleLineEdit)oDCLookupSLE).ParentMs = "Enter the Name and then, if necessary,  hit <F3> to search.  Or use the arrow keys to move up and down.";

        // The panel is created at zero size and then takes the placeholder's size and origin, so
        // the form layout controls its position.
        oDCInfoRTF = new ClientInfoRTF(this, 1001, new Point(0, 0), new Dimension(0, 0), 0x00200200);
        ((Control)oDCInfoRTF).Size = ((Control)oDCSizerFx).Size;
        ((Control)oDCInfoRTF).Origin = ((Control)oDCSizerFx).Origin;

        // Date-of-birth display follows character 9 of the same operator parameter string.
        oDCInfoRTF.DrawDOB = Core.Instr(Core.SubStr3((string)((DataServer)App.GLOoIVOPERID).FIELDGET(SymbolTable._f43params), 9, 1), "YX");
        ((Control)oDCSizerFx).Hide();
        ((Control)oDCInfoRTF).Show();

        // The panel is given the tables it draws from.
        oDCInfoRTF.InitValues(oIvMaster, oIvRopnKsh, oIvEopnKsh, oIvGopnKsh, oIvVopnKsh, oIvWopnKsh, oIvIopnKsh);

        this.BuildGrid();

        // The grid must exist before the mode-0 layout shows it. EnableDisableSearch also needs
        // oDCInfoRTF, which is why it runs last.
        this.EnableDisableSearch(0);     // Relocate window pieces to start (nParAct = 0)

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Pre-main file edit objects
        RT.__InternalSend(((XMasterSLE)oDCAccSLE).IvServer, "ClearFilter", new __Usual[0]);

        // Each table is closed only if its field is non-null, which covers tables OpenFiles never
        // reached and the ones PBEmail opens only on demand.
        if (oIvMaster != null)
        {
            ((DataServer)oIvMaster).Close();
        }

        if (oIvMastr2 != null)
        {
            ((DataServer)oIvMastr2).Close();
        }

        if (oIvMasSup != null)
        {
            ((DataServer)oIvMasSup).Close();
        }

        if (oIvDocKsh != null)
        {
            ((DataServer)oIvDocKsh).Close();
        }

        if (oIvRopnKsh != null)
        {
            ((DataServer)oIvRopnKsh).Close();
        }

        if (oIvEopnKsh != null)
        {
            ((DataServer)oIvEopnKsh).Close();
        }

        if (oIvGopnKsh != null)
        {
            ((DataServer)oIvGopnKsh).Close();
        }

        if (oIvIopnKsh != null)
        {
            ((DataServer)oIvIopnKsh).Close();
        }

        if (oIvLinkKsh != null)
        {
            ((DataServer)oIvLinkKsh).Close();
        }

        if (oIvVopnKsh != null)
        {
            ((DataServer)oIvVopnKsh).Close();
        }

        if (oIvWopnKsh != null)
        {
            ((DataServer)oIvWopnKsh).Close();
        }

        if (oIvNotePad != null)
        {
            ((DataServer)oIvNotePad).Close();
        }

        if (oIvNoEmail != null)
        {
            ((DataServer)oIvNoEmail).Close();
        }

        // FECWEB files, only open on PROFILE
        if (oIvMulti != null)
        {
            ((DataServer)oIvMulti).Close();
        }

        if (oFECCand != null)
        {
            ((DataServer)oFECCand).Close();
        }

        if (oFECCmte != null)
        {
            ((DataServer)oFECCmte).Close();
        }

        if (oF2Filer != null)
        {
            ((DataServer)oF2Filer).Close();
        }

        if (oCmteSum != null)
        {
            ((DataServer)oCmteSum).Close();
        }

        if (oCandSum != null)
        {
            ((DataServer)oCandSum).Close();
        }
        return __Usual._NIL;
    }
}
