/*
 * Base data-entry window that tracks a tree of open child windows, decides whether it may close,
 * and routes button actions to screen, print and browse output. Show registers the window once
 * with its Owner and with its parent data window (oParentWD), which passes the registration
 * further up its own parent chain, and then runs the XPreShow and XPostShow hooks. Closing runs
 * from WM_CLOSE through QueryClose to XW_DoParentWindowClosing, which checks the close flags of
 * this window and its registered children, asks for confirmation, closes the children and lets
 * XW_DoClose unregister and destroy the window. The virtual hooks XPreShow, XPostShow, XPreClose,
 * XCloseDiags, XWindowAxit, SaveEdits, PrintDisplay and TPrintDisplay only return true or NIL
 * here.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class XDataWindow : VO.DataWindow
{
    /// <summary>
    /// Windows whose oParentWD is this window, added by the child's Show and removed by its
    /// XW_DoClose; unlike aChildWindows, this list is not passed up to grandparents, so
    /// CheckLevelOneOpenWindows sees direct children only.
    /// </summary>
    protected __Array aLevelOneWindows;
    /// <summary>
    /// Every descendant window registered through XW_AddChildWindows, because each parent passes
    /// the call on to its own parent; the close checks and the cascade close in
    /// XW_CheckCanCloseStatus and XW_CloseChildWindows walk this list.
    /// </summary>
    protected __Array aChildWindows;
    /// <summary>
    /// Owner menu item tied to this window; any value of 0 or below turns off the menu disabling
    /// and checking in Show and the undo step in XW_DoClose.
    /// </summary>
    protected int nMenuID;
    protected bool lDisableMenuItem;
    protected bool lCheckMenuItem;
    protected unsafe void* hSystemMenu;
    protected uint nWindowID;
    protected uint nClientNo;
    protected string cCodeName;
    protected int nRecordNo;
    protected int nHisRecNo;
    protected string cLineLink;
    /// <summary>
    /// Parent window; it takes part in registration only when IsInstanceOf reports it as a data
    /// window, so other objects stored here are skipped by the add and delete calls.
    /// </summary>
    protected object oParentWD;
    protected object oPreviousControl;
    protected object oPrintWindow;
    protected object oDisplayReportWindow;
    protected object oDataBrowseWindow;
    protected object oPririliaDataPD;
    protected string cPrintAll;
    protected int nReportNo;
    protected __Symbol sOutDevice;
    protected int nPrintOrientation;
    protected int nLastPage;
    protected int nPBRefresh;
    protected int nDialogVal;
    protected bool lSkipEdit;
    /// <summary>
    /// False until the first Show finishes every check; while false, Show runs the full
    /// registration and hook sequence, and once true it only re-shows the window.
    /// </summary>
    protected bool lWinReady;
    protected int nEditMode;
    /// <summary>
    /// Read by XW_DoParentWindowClosing: true asks a plain yes/no question when there are no
    /// children, false skips that question and relies on XW_ConfirmChildClose.
    /// </summary>
    protected bool lConfirmWindowExit;
    protected bool lConfirmChildClose;
    protected bool lCanClose;
    protected bool lCanClosePW;
    protected bool lCanCloseSpecial;
    protected string cCanCloseSpecialMsg;
    protected bool lStartSea;
    protected bool lStartUtl;
    /// <summary>
    /// True only while TPrintDisplayPririliaData is printing (or when set through StartPrn);
    /// PBCancelAbort checks it to abort the print instead of closing the window.
    /// </summary>
    protected bool lStartPrn;
    protected bool lStartTat;
    protected bool lSuccess;
    protected bool lAbortWindow;
    protected bool lAbortSearch;
    /// <summary>
    /// Track-size bounds set by the Set and Restore methods below and exposed through the read-only
    /// MinTrackSize and MaxTrackSize properties.
    /// </summary>
    protected int nMinTrackSizeW;
    protected int nMinTrackSizeH;
    protected int nMaxTrackSizeW;
    protected int nMaxTrackSizeH;
    protected string cKey;
    protected string cClientNo;
    protected __Array aStructure;
    protected __Array aDataArray;
    protected string cExcelFileName;

    public virtual __Usual BStructure
    {
        get { return aStructure; }
        // Stores a copy made by AClone, so changing the caller's array after assignment leaves the
        // stored structure unchanged; the getter returns the stored array itself. ShowBrowser
        // passes it on as BStruct.
        set { aStructure = AClone((__Array)value); }
    }

    public virtual __Usual DataArray
    {
        get { return aDataArray; }
        // Copied the same way as BStructure; ShowBrowser hands it to the browse window as BData.
        set { aDataArray = AClone((__Array)value); }
    }

    private static __Usual GetArg(__Usual[] args, int index)
    {
        // Returns NIL for any missing position, so every Clipper-convention method here can be
        // called with fewer arguments than it names; for example, GetArg(null, 0) and GetArg(new[]
        // { x }, 1) both give NIL.
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CanClosethePW(params __Usual[] args)
    {
        // Sets the pointer shown while the window can close; CannotClosePW sets the flag false
        // with a different pointer, and XW_CheckCanCloseStatus reads the flag, on this window and
        // on each child, through the CanClosePW property.
        Pointer = new VO.Pointer(6);
        lCanClosePW = true;

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CanCloseWindow(params __Usual[] args)
    {
        // Clears the work-in-progress block; XW_CheckCanCloseStatus checks this flag first, so it
        // takes priority over the print and special flags in the message shown.
        Pointer = new VO.Pointer(6);
        lCanClose = true;

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CanCloseWindowSpecial(params __Usual[] args)
    {
        // Warning: Redefine this method in the derived class for special close situations.
        cCanCloseSpecialMsg = XSharp.Core.Functions.Space(0);
        // The message was emptied on the line above, so a later check on a window whose special
        // flag is true shows nothing stale.
        lCanCloseSpecial = true;

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CannotClosePW(params __Usual[] args)
    {
        lCanClosePW = false;
        Pointer = new VO.Pointer(5);

        return false;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CannotCloseWindow(params __Usual[] args)
    {
        lCanClose = false;
        Pointer = new VO.Pointer(5);

        return false;
    }


    [ClipperCallingConvention(new string[] { "nParMsg" })]
    public virtual __Usual CannotCloseWindowSpecial(params __Usual[] args)
    {
        __Usual nParMsg = GetArg(args, 0);
        // This text is shown by this window's own close check, or by a parent's check when the
        // parent reads it through CanCloseSpecialMsg.
        cCanCloseSpecialMsg = (string)nParMsg;
        lCanCloseSpecial = false;

        return false;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CheckLevelOneOpenWindows(params __Usual[] args)
    {
        // True only when no direct child window is registered, whatever the number of deeper
        // descendants.
        if (ALen(aLevelOneWindows) != 0)
        {
            return false;
        }

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CheckOpenWindows(params __Usual[] args)
    {
        // Late-bound call on the Owner; when it reports open child windows, a message box is shown
        // and false is returned, so the caller can refuse to open this window.
        if ((bool)Send(Owner, "ChildWindowsExistDat"))
        {
            ZipCodes.Functions.MsgBox("You must close all open windows before opening this window.", Caption, 16u);
            return false;
        }

        return true;
    }


    /// <exclude />
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CloseWindow(params __Usual[] args)
    {
        // Clearing both confirm flags before the close message makes XW_DoParentWindowClosing skip
        // the plain yes/no question, and XW_ConfirmChildClose then returns true without asking.
        lConfirmWindowExit = false;
        lConfirmChildClose = false;

        // SendMessage below delivers WM_CLOSE synchronously, so the close sequence runs before
        // this method returns; XW_DoClose calls XCloseDiags and XWindowAxit again, so on this path
        // each hook runs twice.
        XCloseDiags();
        XWindowAxit();
        XW_CloseWindowMessage();

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DisableResize(params __Usual[] args)
    {
        // Sets min and max to the current size, which locks the size only within the accepted
        // ranges: SetMinTrackSizeWH ignores values below the system minimum and SetMaxTrackSizeWH
        // ignores values above the system maximum.
        SetMinTrackSizeWH(IVarGet(__Usual.ToObject(Size), "Width"), IVarGet(__Usual.ToObject(Size), "Height"));
        SetMaxTrackSizeWH(IVarGet(__Usual.ToObject(Size), "Width"), IVarGet(__Usual.ToObject(Size), "Height"));

        return __Usual._NIL;
    }


    /// <exclude />
    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = GetArg(args, 0);
        // The base handler runs first; then, on a focus loss, the control losing focus is kept in
        // oPreviousControl, so it holds the last control that was left.
        base.EditFocusChange(oEditFocusChangeEvent);
        if (__Usual.__InexactNotEquals(oEditFocusChangeEvent, __Usual._NIL))
        {
            if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
            {
                oPreviousControl = __Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
            }
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableResize(params __Usual[] args)
    {
        // Resets both bounds to the system metric values and drops any limits set by DisableResize
        // or the Set methods.
        RestoreMinTrackSizeWH();
        RestoreMaxTrackSizeWH();

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual GetSurfaceHandle(params __Usual[] args)
    {
        return (IntPtr)((VO.Window)oSurface).Handle();
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual LockWindowUpdate(params __Usual[] args)
    {
        // Blocks drawing in this window until UnlockWindowUpdate passes a null handle; Win32
        // allows only one window to be locked at a time.
        VOWin32APILibrary.Functions.LockWindowUpdate(Handle());

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBBrowse(params __Usual[] args)
    {
        // PBDisplay with lBrowser true: if PrintDisplay succeeds, the result goes to the grid
        // browser instead of the report viewer.
        return PBDisplay(true);
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBCancel(params __Usual[] args)
    {
        lConfirmWindowExit = false;
        // Unlike CloseWindow, this keeps lConfirmChildClose on, so the user is asked before any
        // open sub-windows are closed.
        lConfirmChildClose = true;
        XW_CloseWindowMessage();

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBCancelAbort(params __Usual[] args)
    {
        // While printing is in progress, the print object is told to abort and the window stays
        // open; otherwise the window closes as with PBCancel, with lAbortWindow set first.
        if (lStartPrn)
        {
            IVarPut(oPrintWindow, "AbortPrint", true);
        }
        else
        {
            lAbortWindow = true;
            lConfirmWindowExit = false;
            lConfirmChildClose = true;
            XW_CloseWindowMessage();
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBClose(params __Usual[] args)
    {
        lConfirmWindowExit = false;
        lConfirmChildClose = true;
        XW_CloseWindowMessage();

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { "lBrowser" })]
    public virtual __Usual PBDisplay(params __Usual[] args)
    {
        __Usual lBrowser = GetArg(args, 0);
        // NIL becomes false and is written back into args, so a caller holding the array sees the
        // defaulted value.
        Default(ref lBrowser, false);
        if (args != null && args.Length >= 1)
        {
            args[0] = lBrowser;
        }

        // Set before PrintDisplay runs so an overriding PrintDisplay can tell screen output from
        // printer output (PBPrint sets the print symbol).
        sOutDevice = FieldNames._display;

        // The base PrintDisplay always returns true; the viewer opens only when the override
        // reports success, and that same result is returned.
        bool lPrinted = PrintDisplay(lBrowser);
        if (lPrinted)
        {
            if (lBrowser == (__Usual)true)
            {
                ShowBrowser();
            }
            else
            {
                // Report viewer setup: orientation, the report file looked up from nReportNo, and
                // the last page count, all read from fields the PrintDisplay override is expected
                // to fill.
                oDisplayReportWindow = new DisplayReportWindow(Owner);
                IVarPut(oDisplayReportWindow, "Orientation", nPrintOrientation);
                IVarPut(oDisplayReportWindow, "RepFileName", ZipCodes.Functions.XGetReportPtfFile(nReportNo));
                IVarPut(oDisplayReportWindow, "LastPage", nLastPage);
                Send(oDisplayReportWindow, "Show");
            }
        }

        return lPrinted;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBPrint(params __Usual[] args)
    {
        // Same route as PBDisplay but with the print device and no viewer afterwards; the result
        // of PrintDisplay is returned as a bool.
        sOutDevice = FieldNames._print;

        return (bool)PrintDisplay();
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSave(params __Usual[] args)
    {
        // The base SaveEdits returns NIL, which is not equal to true, so the base class never
        // closes here; only an override returning true leads to CloseWindow.
        if (SaveEdits() == (__Usual)true)
        {
            CloseWindow();
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBTDisplay(params __Usual[] args)
    {
        // Device code 1 is the screen branch and 2 the printer branch, matching the checks in
        // TPrintDisplayPririliaData.
        TPrintDisplay(1);

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBTPrint(params __Usual[] args)
    {
        TPrintDisplay(2);

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrintDisplay(params __Usual[] args)
    {
        return true;
    }


    /// <summary>
    /// The window is asked to close (its close box, CloseWindow's WM_CLOSE, the shell ending): the
    /// close sequence runs, which takes it off its owner's and parent's lists and destroys it.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual QueryClose(params __Usual[] args)
    {
        // The base result is ignored; the close goes ahead only when XW_DoParentWindowClosing
        // returns true, which happens only after the window has already been destroyed by
        // XW_DoClose.
        base.QueryClose(GetArg(args, 0));
        return XW_DoParentWindowClosing();
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RestoreMaxTrackSizeWH(params __Usual[] args)
    {
        // The maximum bounds go back to the system metric values; SetMaxTrackSizeWH calls this
        // first, so any dimension it doesn't accept is left at the system value.
        nMaxTrackSizeW = VOWin32APILibrary.Functions.GetSystemMetrics(59);
        nMaxTrackSizeH = VOWin32APILibrary.Functions.GetSystemMetrics(60);

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RestoreMinTrackSizeWH(params __Usual[] args)
    {
        // Same reset for the minimum bounds; SetMinTrackSizeWH starts from these values.
        nMinTrackSizeW = VOWin32APILibrary.Functions.GetSystemMetrics(34);
        nMinTrackSizeH = VOWin32APILibrary.Functions.GetSystemMetrics(35);

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SaveEdits(params __Usual[] args)
    {
        // Warning: Redefine this method in the respective Data Entry window class.

        return __Usual._NIL;
    }


    // Note: There are situations where some controls or interface must change size.
    // Use these methods to set the minimum/maximum window size:
    [ClipperCallingConvention(new string[] { "nWidth", "nHeight" })]
    public virtual __Usual SetMaxTrackSizeWH(params __Usual[] args)
    {
        __Usual nWidth = GetArg(args, 0);
        __Usual nHeight = GetArg(args, 1);
        // Starting from the system maximum means each dimension is checked on its own: if the
        // metric is 1920 and nWidth is 800, the width becomes 800; nWidth 0 or 2500 leaves 1920.
        RestoreMaxTrackSizeWH();
        if (nWidth > (__Usual)0 && nWidth <= (__Usual)VOWin32APILibrary.Functions.GetSystemMetrics(59))
        {
            nMaxTrackSizeW = (int)nWidth;
        }
        if (nHeight > (__Usual)0 && nHeight <= (__Usual)VOWin32APILibrary.Functions.GetSystemMetrics(60))
        {
            nMaxTrackSizeH = (int)nHeight;
        }

        return __Usual._NIL;
    }


    // Note: There are situations where some controls or interface must change size.
    // Use these methods to set the minimum/maximum window size:
    [ClipperCallingConvention(new string[] { "nWidth", "nHeight" })]
    public virtual __Usual SetMinTrackSizeWH(params __Usual[] args)
    {
        __Usual nWidth = GetArg(args, 0);
        __Usual nHeight = GetArg(args, 1);
        // Only a lower limit applies: a width below the system minimum keeps the metric value, and
        // any larger width is taken as is, with no upper check against the maximum bounds.
        RestoreMinTrackSizeWH();
        if (nWidth >= (__Usual)VOWin32APILibrary.Functions.GetSystemMetrics(34))
        {
            nMinTrackSizeW = (int)nWidth;
        }
        if (nHeight >= (__Usual)VOWin32APILibrary.Functions.GetSystemMetrics(35))
        {
            nMinTrackSizeH = (int)nHeight;
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { "kShowState" })]
    public override __Usual Show(params __Usual[] args)
    {
        __Usual kShowState = GetArg(args, 0);

        // Later calls only re-show and refresh the status bar date; registration, menu changes and
        // the XPreShow and XPostShow hooks run on the first successful Show only.
        if (lWinReady)
        {
            base.Show(kShowState);
            ZipCodes.Functions.XRefreshStatusBarDate(__Usual.ToObject(Owner));
        }
        else
        {
            // Registration happens before any check, so each refusal below goes through
            // CloseWindow, whose close sequence removes these entries again in XW_DoClose.
            Send(Owner, "XW_AddChildWindows", this);

            if (oParentWD != null && IsInstanceOf(oParentWD, (string)FieldNames._datawindow))
            {
                // The parent passes XW_AddChildWindows on to its own parent, so every ancestor
                // data window lists this window, while only the direct parent gets it as a
                // level-one window.
                Send(oParentWD, "XW_AddChildWindows", this);
                Send(oParentWD, "XW_AddLevelOneWindows", this);
            }

            // XW_DoClose undoes these menu changes by enabling and unchecking the same item.
            if (nMenuID > 0)
            {
                if (lDisableMenuItem)
                {
                    Send(IVarGet(__Usual.ToObject(Owner), "Menu"), "DisableItem", nMenuID);
                }
                if (lCheckMenuItem)
                {
                    Send(IVarGet(__Usual.ToObject(Owner), "Menu"), "CheckItem", nMenuID);
                }
            }

            // A caption that contains REPORT or SEARCH, in any case, is refused when XReportAccess
            // returns false; Upper makes the match case-insensitive, so "Monthly report" counts.
            if ((XSharp.Core.Functions.Instr("REPORT", XSharp.Core.Functions.Upper((string)Caption)) || XSharp.Core.Functions.Instr("SEARCH", XSharp.Core.Functions.Upper((string)Caption))) && !ZipCodes.Functions.XReportAccess())
            {
                CloseWindow();
            }
            else if (XPreShow() == (__Usual)false)
            {
                CloseWindow();
            }
            else
            {
                base.Show(kShowState);
                // XPostShow runs after the window is visible, so refusing here closes a window
                // that has already been shown.
                if (XPostShow() == (__Usual)false)
                {
                    CloseWindow();
                }
                else
                {
                    ZipCodes.Functions.XRefreshStatusBarDate(__Usual.ToObject(Owner));
                    ZipCodes.Functions.XYearEndYearWarning();
                    // lWinReady becomes true only here; every refusal path leaves it false.
                    lSkipEdit = false;
                    lWinReady = true;
                }
            }
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ShowBrowser(params __Usual[] args)
    {
        // The browse window gets the current structure and data arrays; if BuildGrid returns false
        // it is never shown, but oDataBrowseWindow still refers to it.
        oDataBrowseWindow = new XDataBrowseWindow(Owner, __Usual._NIL, cExcelFileName);
        IVarPut(oDataBrowseWindow, "BStruct", aStructure);
        IVarPut(oDataBrowseWindow, "BData", aDataArray);
        if ((bool)Send(oDataBrowseWindow, "BuildGrid"))
        {
            Send(oDataBrowseWindow, "Show");
        }

        return __Usual._NIL;
    }


    /// <exclude />
    [ClipperCallingConvention(new string[] { "oDbServer", "aHeader", "lKeepColumns" })]
    public virtual __Usual ShowDbBrowser(params __Usual[] args)
    {
        __Usual oDbServer = GetArg(args, 0);
        __Usual aHeader = GetArg(args, 1);
        __Usual lKeepColumns = GetArg(args, 2);

        // Missing header and keep-columns arguments default to an empty array and false, and are
        // written back into args only where the caller supplied those positions.
        Default(ref aHeader, new __Array(new __Usual[0]));
        Default(ref lKeepColumns, false);
        if (args != null && args.Length >= 2)
        {
            args[1] = aHeader;
            if (args.Length >= 3)
            {
                args[2] = lKeepColumns;
            }
        }

        oDataBrowseWindow = new XDataBrowseWindow(Owner, __Usual._NIL, cExcelFileName);

        // Data comes from the given server instead of the in-memory arrays used by ShowBrowser.
        IVarPut(oDataBrowseWindow, "BrowseDB", oDbServer);

        if ((bool)Send(oDataBrowseWindow, "BuildDbGrid", aHeader, lKeepColumns))
        {
            Send(oDataBrowseWindow, "Show");
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { "kShowState" })]
    public virtual __Usual SimpleShow(params __Usual[] args)
    {
        __Usual kShowState = GetArg(args, 0);
        // Calls the base Show directly and bypasses the registration and hooks of this class's
        // Show; XW_IconChildWindows and XW_ShowChildWindows use it on children that are already
        // open.
        base.Show(kShowState);

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { "nParDevType" })]
    public virtual __Usual TPrintDisplay(params __Usual[] args)
    {
        // Warning: Redefine this method in the respective Data Entry window class.

        return true;
    }


    [ClipperCallingConvention(new string[] { "nParDevType", "oParPrintPBar", "aParShowArray", "nStartPage", "nEndPage", "nOrientation" })]
    public virtual __Usual TPrintDisplayPririliaData(params __Usual[] args)
    {
        __Usual nParDevType = GetArg(args, 0);
        __Usual oParPrintPBar = GetArg(args, 1);
        __Usual aParShowArray = GetArg(args, 2);
        __Usual nStartPage = GetArg(args, 3);
        __Usual nEndPage = GetArg(args, 4);
        __Usual nOrientation = GetArg(args, 5);

        // Warning: Redefine this method in the respective Data Entry window class.
        string cSection = "", cRpfFileName = "";
        int nPaperWidth, nPaperHeight;

        // The first element of aParShowArray must be a string; the data section returned gives the
        // paper width and height, the section name and the report file at positions 4 to 7
        // (zero-based), and it is read for both device codes.
        __Array aDataSection = ZipCodes.Functions.XPririliaBegDataSection((string)((__Array)aParShowArray)[0]);
        nPaperWidth = (int)aDataSection[4];
        nPaperHeight = (int)aDataSection[5];
        cSection = (string)aDataSection[6];
        cRpfFileName = (string)aDataSection[7];

        // Device code 2 prints; lStartPrn stays true for the whole block, so PBCancelAbort sends
        // AbortPrint to oPrintWindow during that time.
        if (nParDevType == (__Usual)2)
        {
            // WINDOWS PRINT
            lStartPrn = true;

            // An empty section name skips printing with no message; a print object that is not
            // valid reports the report file through XNotValidPrinterObject.
            if (!Empty(cSection))
            {
                oPrintWindow = new XPririliaDataPrint(this, cRpfFileName, FieldNames._print, 0, nOrientation);

                if (Send(oPrintWindow, "IsValid") == (__Usual)true)
                {
                    Send(oPrintWindow, "InitValues", aParShowArray, nPaperWidth, nPaperHeight, oParPrintPBar, nStartPage, nEndPage, nLastPage);
                    // StartPrinting runs to the end before Destroy is sent; oPrintWindow still
                    // refers to the destroyed object afterwards, and XW_ReleaseObjects sends
                    // Destroy to it again when the window closes.
                    Send(oPrintWindow, "StartPrinting", true);
                    Send(oPrintWindow, "Destroy");
                }
                else
                {
                    ZipCodes.Functions.XNotValidPrinterObject(cRpfFileName);
                }
            }

            lStartPrn = false;
        }

        // Device code 1 opens the report viewer with the show array; any code other than 1 or 2
        // produces no output.
        if (nParDevType == (__Usual)1)
        {
            // SCREEN OUTPUT
            oDisplayReportWindow = new DisplayReportWindow(Owner);
            IVarPut(oDisplayReportWindow, "RepFileName", "PRIRILIA");
            IVarPut(oDisplayReportWindow, "ReportArray", aParShowArray);
            IVarPut(oDisplayReportWindow, "Orientation", nPrintOrientation);
            IVarPut(oDisplayReportWindow, "LastPage", nLastPage);
            Send(oDisplayReportWindow, "Show");
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual UnlockWindowUpdate(params __Usual[] args)
    {
        // A null handle releases whatever window LockWindowUpdate locked.
        VOWin32APILibrary.Functions.LockWindowUpdate((void*)IntPtr.Zero);

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XCloseDiags(params __Usual[] args)
    {
        // .... Redefine this method in the derived class to destroy all the objects who were previously created.

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XPostShow(params __Usual[] args)
    {
        // .... Redefine this method in the derived class to get all the code (except the actual GUI code) from the
        // old Show() method of this class.

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XPreClose(params __Usual[] args)
    {
        // .... Redefine this method in the derived class to validate a condition prior to be closed.

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XPreShow(params __Usual[] args)
    {
        // .... Redefine this method in the derived class to get all the code prior to the actual GUI code from the
        // old Show() method of this class.

        return true;
    }


    [ClipperCallingConvention(new string[] { "oChildWin" })]
    public virtual __Usual XW_AddChildWindows(params __Usual[] args)
    {
        __Usual oChildWin = GetArg(args, 0);
        // Returns the new count of this window's list after the child has also been passed to the
        // parent chain; the count covers this window's list only.
        AAdd(aChildWindows, oChildWin);
        if (oParentWD != null && IsInstanceOf(oParentWD, (string)FieldNames._datawindow))
        {
            Send(oParentWD, "XW_AddChildWindows", oChildWin);
        }

        // The count includes descendants registered from deeper levels, not only direct children.
        return ALen(aChildWindows);
    }


    [ClipperCallingConvention(new string[] { "oChildWin" })]
    public virtual __Usual XW_AddLevelOneWindows(params __Usual[] args)
    {
        __Usual oChildWin = GetArg(args, 0);
        // Not passed on to the parent, so a grandparent's level-one list never holds this child.
        AAdd(aLevelOneWindows, oChildWin);

        return ALen(aLevelOneWindows);
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_CheckCanCloseStatus(params __Usual[] args)
    {
        // Check here the status of the windows' capabality of being closed.
        // CanClose reflects a work in progress.
        // CanClosePW reflects a printing in progress.

        if (!lCanClose || CanClosePW == (__Usual)false || CanCloseSpecial == (__Usual)false)
        {
            if (!lCanClose)
            {
                ZipCodes.Functions.MsgBox("This window cannot be closed at the moment. It has a work in progress.", Caption, 16u);
            }
            else if (CanClosePW == (__Usual)false)
            {
                ZipCodes.Functions.MsgBox("This window cannot be closed at the moment. It has a printing in progress.", Caption, 16u);
            }
            else if (CanCloseSpecial == (__Usual)false)
            {
                ZipCodes.Functions.MsgBox(cCanCloseSpecialMsg, (__Usual)"Caption: " + Caption, 16u);
            }

            return false;
        }

        uint nLen = ALen(aChildWindows);
        // Children are checked in list order; the first child with any flag false stops the loop,
        // so only one message appears even when several children are busy.
        for (uint i = 1; i <= nLen; i++)
        {
            object oChild = __Usual.ToObject(aChildWindows[(int)i - 1]);

            if (IVarGet(oChild, "CanClose") == (__Usual)false || IVarGet(oChild, "CanClosePW") == (__Usual)false || IVarGet(oChild, "CanCloseSpecial") == (__Usual)false)
            {
                if (IVarGet(oChild, "CanClose") == (__Usual)false)
                {
                    ZipCodes.Functions.MsgBox("This window cannot be closed at the moment. One of its child window has a work in progress.", Caption, 16u);
                }
                else if (IVarGet(oChild, "CanClosePW") == (__Usual)false)
                {
                    ZipCodes.Functions.MsgBox("This window cannot be closed at the moment. One of its child window has a printing in progress.", Caption, 16u);
                }
                else if (IVarGet(oChild, "CanCloseSpecial") == (__Usual)false)
                {
                    // The child's own special message is appended after a fixed first line and a
                    // blank line.
                    ZipCodes.Functions.MsgBox((__Usual)"This window cannot be closed at the moment.\r\n\r\n" + IVarGet(oChild, "CanCloseSpecialMsg"), Caption, 16u);
                }

                return false;
            }
        }

        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_CloseChildWindows(params __Usual[] args)
    {
        // Clear the open subwindows!

        uint nLen = ALen(aChildWindows);

        // In this call, the subwindows should ask to confirm close!
        while (nLen >= 1)
        {
            __Usual oChild = aChildWindows[(int)nLen - 1];
            if (__Usual.__InexactNotEquals(oChild, __Usual._NIL))
            {
                // Each child gets SkipEdit on and both confirm flags off, and is closed directly
                // through XW_DoClose, which runs no close checks or questions of its own.
                IVarPut(__Usual.ToObject(oChild), "SkipEdit", true);
                IVarPut(__Usual.ToObject(oChild), "ConfirmWindowExit", false);
                IVarPut(__Usual.ToObject(oChild), "ConfirmChildClose", false);
                Send(oChild, "XW_DoClose");
            }

            nLen--;
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XW_CloseWindowMessage(params __Usual[] args)
    {
        // Send a message to close the window.

        VOWin32APILibrary.Functions.SendMessage(Handle(), VOWin32APILibrary.Functions.WM_CLOSE, 0u, 0);

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_ConfirmChildClose(params __Usual[] args)
    {
        // Returns true without asking when lConfirmChildClose is off or no children are
        // registered; XW_DoParentWindowClosing depends on this to skip the question.
        int nWinAnswer = 0;
        string cWinMessage = "";

        // Confirm if we re cluser any open window or not, in case the window has any open subwindow
        if (lConfirmChildClose && ALen(aChildWindows) != 0)
        {
            // A lone child whose WindowID is 111 is closed with no question asked.
            if (ALen(aChildWindows) == 1 && __Usual.__InexactEquals(IVarGet(__Usual.ToObject(aChildWindows[0]), "WindowID"), 111))    // Help Window
            {
                return true;
            }

            if (ALen(aChildWindows) == 1)
            {
                cWinMessage = "This window has an open sub-window which will be closed as well.\r\n\r\n";
            }
            else
            {
                // The count is formatted two wide and left-trimmed: with three children, Str2
                // gives " 3", and the text reads "This window has 3 open sub-windows ...".
                cWinMessage = "This window has " + XSharp.Core.Functions.LTrim(Str2((__Float)ALen(aChildWindows), 2u)) + " open sub-windows which will be closed as well.\r\n\r\n";
            }

            nWinAnswer = ZipCodes.Functions.MsgBox(cWinMessage + "Do you wish to close this window?", Caption, 308u);

            if (nWinAnswer == 7)           // No (Cancel)
            {
                // A No answer gives focus back to this window and stops the close.
                SetFocus();
                return false;
            }
        }

        return true;
    }


    [ClipperCallingConvention(new string[] { "oChildWin" })]
    public virtual __Usual XW_DelChildWindows(params __Usual[] args)
    {
        __Usual oChildWin = GetArg(args, 0);
        IntPtr hWnd = (IntPtr)Send(oChildWin, "handle");

        // Children are matched by window handle, not by object reference, so the entry whose
        // Handle equals the handle of the closing window is removed.
        __Usual oMatchBlock = new CodeBlock(new OneArgDelegate<__Usual, __Usual>(oWindow => Send(oWindow, "Handle") == (__Usual)hWnd), " { |oWindow| oWindow:Handle() == hWnd }");
        uint WinAction = AScan(aChildWindows, oMatchBlock);

        if (WinAction != 0)
        {
            // ADel shifts the later entries down and leaves NIL at the end, which ASize then
            // removes: [A, B, C] without B becomes [A, C, NIL] and then [A, C].
            ADel(aChildWindows, WinAction);
            ASize(aChildWindows, ALen(aChildWindows) - 1);
        }

        // Passed to the parent even when no entry was found here, so every ancestor drops the
        // window from its own list.
        if (oParentWD != null && IsInstanceOf(oParentWD, (string)FieldNames._datawindow))
        {
            Send(oParentWD, "XW_DelChildWindows", oChildWin);
        }

        // True only when this window's own list held the child.
        return WinAction != 0;
    }


    [ClipperCallingConvention(new string[] { "oChildWin" })]
    public virtual __Usual XW_DelLevelOneWindows(params __Usual[] args)
    {
        __Usual oChildWin = GetArg(args, 0);
        IntPtr hWnd = (IntPtr)Send(oChildWin, "handle");

        // Same handle match and delete as XW_DelChildWindows, but with no propagation to the
        // parent.
        __Usual oMatchBlock = new CodeBlock(new OneArgDelegate<__Usual, __Usual>(oWindow => Send(oWindow, "Handle") == (__Usual)hWnd), " { |oWindow| oWindow:Handle() == hWnd }");
        uint WinAction = AScan(aLevelOneWindows, oMatchBlock);

        if (WinAction != 0)
        {
            ADel(aLevelOneWindows, WinAction);
            ASize(aLevelOneWindows, ALen(aLevelOneWindows) - 1);
        }

        return WinAction != 0;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_DoClose(params __Usual[] args)
    {
        // Unregisters from the Owner and from the parent chain first, so the lists no longer hold
        // this window by the time it is destroyed.
        Send(Owner, "XW_DelChildWindows", this);
        if (oParentWD != null && IsInstanceOf(oParentWD, (string)FieldNames._datawindow))
        {
            Send(oParentWD, "XW_DelChildWindows", this);
            Send(oParentWD, "XW_DelLevelOneWindows", this);
        }

        if (nMenuID > 0)
        {
            if (lDisableMenuItem)
            {
                Send(IVarGet(__Usual.ToObject(Owner), "Menu"), "EnableItem", nMenuID);
            }
            if (lCheckMenuItem)
            {
                Send(IVarGet(__Usual.ToObject(Owner), "Menu"), "UncheckItem", nMenuID);
            }
        }

        // Empties the Owner's status bar text.
        Send(IVarGet(__Usual.ToObject(Owner), "StatusBar"), "SetText", XSharp.Core.Functions.Space(0), FieldNames._statuscontrol);

        // Releases the print objects before the hooks run; XCloseDiags and XWindowAxit then run
        // here on every close path.
        XW_ReleaseObjects();
        XCloseDiags();
        XWindowAxit();

        // Flags are set just before Destroy so that any code running during destruction sees
        // editing skipped and no confirmation pending.
        lSkipEdit = true;
        lConfirmWindowExit = false;
        lConfirmChildClose = false;
        Destroy();

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_DoParentWindowClosing(params __Usual[] args)
    {
        // Order matters: the XPreClose hook, then the close-status check, then questions, and only
        // then any closing; a false at any step leaves this window and every child open.
        if (XPreClose() == (__Usual)false)
        {
            return false;
        }

        if (XW_CheckCanCloseStatus() == (__Usual)false)
        {
            return false;
        }

        if (lConfirmWindowExit)
        {
            // With exit confirmation on, a window with children asks only the sub-window question,
            // through XW_ConfirmChildClose, which asks only when lConfirmChildClose is also on; a
            // window without children gets the plain yes/no question.
            if (ALen(aChildWindows) != 0)
            {
                if (XW_ConfirmChildClose() == (__Usual)false)
                {
                    return false;
                }
            }
            else
            {
                int nWinAnswer = ZipCodes.Functions.MsgBox("Do you wish to close this window?", Caption, 36u);

                if (nWinAnswer == 7)           // No (Cancel)
                {
                    return false;
                }
            }
        }
        else
        {
            // With exit confirmation off, the sub-window question from XW_ConfirmChildClose is
            // still asked when lConfirmChildClose is on, as after PBClose or PBCancel.
            if (XW_ConfirmChildClose() == (__Usual)false)
            {
                return false;
            }
        }

        // Close all open subwindows!
        XW_CloseChildWindows();

        // Destroy this window!
        XW_DoClose();

        // This window has already been destroyed by XW_DoClose when true is returned to
        // QueryClose.
        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_IconChildWindows(params __Usual[] args)
    {
        uint nLen = ALen(aChildWindows);
        for (uint WinCount = 1; WinCount <= nLen; WinCount++)
        {
            // Acts on every child that is not iconic, passing show state 2 to SimpleShow;
            // XW_ShowChildWindows applies the opposite filter.
            if (!(bool)Send(aChildWindows[(int)WinCount - 1], "IsIconic"))
            {
                Send(aChildWindows[(int)WinCount - 1], "SimpleShow", 2);
            }
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_ReleaseObjects(params __Usual[] args)
    {
        // Warning: If you need to release objects before deactivating the window, redefine this method in a specific definition!

        if (oPrintWindow != null)
        {
            // Null checks avoid late-bound calls on missing objects; the references themselves are
            // not cleared.
            Send(oPrintWindow, "Destroy");
        }

        if (oPririliaDataPD != null)
        {
            Send(oPririliaDataPD, "Destroy");
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XW_ShowChildWindows(params __Usual[] args)
    {
        uint nLen = ALen(aChildWindows);
        for (uint WinCount = 1; WinCount <= nLen; WinCount++)
        {
            if ((bool)Send(aChildWindows[(int)WinCount - 1], "IsIconic"))
            {
                // Acts only on iconic children, passing show state 0 to SimpleShow.
                Send(aChildWindows[(int)WinCount - 1], "SimpleShow", 0);
            }
        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XWindowAxit(params __Usual[] args)
    {
        // Warning: Redefine this method in the respective Data Entry window class.

        return __Usual._NIL;
    }


    public virtual __Usual AbortWindow
    {
        get { return lAbortWindow; }
        set { lAbortWindow = (bool)value; }
    }


    public virtual __Usual CanClose
    {
        get { return lCanClose; }
        set { lCanClose = (bool)value; }
    }


    public virtual __Usual CanClosePW
    {
        get { return lCanClosePW; }
        set { lCanClosePW = (bool)value; }
    }


    public virtual __Usual CanCloseSpecial
    {
        get { return lCanCloseSpecial; }
        set { lCanCloseSpecial = (bool)value; }
    }


    public virtual __Usual CanCloseSpecialMsg
    {
        get { return cCanCloseSpecialMsg; }
        set { cCanCloseSpecialMsg = (string)value; }
    }


    public virtual __Usual cClient
    {
        get { return cClientNo; }
        set { cClientNo = (string)value; }
    }


    public virtual __Usual CheckMenuItem
    {
        get { return lCheckMenuItem; }
        set { lCheckMenuItem = (bool)value; }
    }


    public virtual __Usual ChildWindows
    {
        get { return aChildWindows; }
        // Replaces the list reference without copying, unlike BStructure and DataArray; the window
        // then works on the caller's array.
        set { aChildWindows = (__Array)value; }
    }


    public virtual __Usual ClientNo
    {
        get { return nClientNo; }
        set
        {
            // Also keeps the text form seven characters wide and right-aligned, so 42 gives
            // cClient "     42" and nClientNo 42.
            cClient = Str2((__Float)value, 7u);
            nClientNo = (uint)value;
        }
    }


    public virtual __Usual CodeName
    {
        get { return cCodeName; }
        set { cCodeName = (string)value; }
    }


    public virtual __Usual ConfirmChildClose
    {
        get { return lConfirmChildClose; }
        set { lConfirmChildClose = (bool)value; }
    }


    public virtual __Usual ConfirmWindowExit
    {
        get { return lConfirmWindowExit; }
        set { lConfirmWindowExit = (bool)value; }
    }


    public virtual __Usual DialogVal
    {
        get { return nDialogVal; }
        set { nDialogVal = (int)value; }
    }


    public virtual __Usual DisableMenuItem
    {
        get { return lDisableMenuItem; }
        set { lDisableMenuItem = (bool)value; }
    }


    public virtual __Usual EditMode
    {
        get { return nEditMode; }
        set { nEditMode = (int)value; }
    }


    /// <exclude />
    public virtual __Usual HisRecNo
    {
        get { return nHisRecNo; }
        set { nHisRecNo = (int)value; }
    }


    public virtual __Usual Key
    {
        get { return cKey; }
        set { cKey = (string)value; }
    }


    public virtual __Usual LastPage
    {
        get { return nLastPage; }
        set { nLastPage = (int)value; }
    }


    public virtual __Usual LevelOneWindows
    {
        get { return aLevelOneWindows; }
        set { aLevelOneWindows = (__Array)value; }
    }


    public virtual __Usual LineLink
    {
        get { return cLineLink; }
        set { cLineLink = (string)value; }
    }


    /// <summary>
    /// Read-only; only the Set, Restore, DisableResize and EnableResize methods change the track
    /// sizes.
    /// </summary>
    public virtual __Usual MaxTrackSizeH
    {
        get { return nMaxTrackSizeH; }
    }


    public virtual __Usual MaxTrackSizeW
    {
        get { return nMaxTrackSizeW; }
    }


    public virtual __Usual MenuID
    {
        get { return nMenuID; }
        set { nMenuID = (int)value; }
    }


    public virtual __Usual MinTrackSizeH
    {
        get { return nMinTrackSizeH; }
    }


    public virtual __Usual MinTrackSizeW
    {
        get { return nMinTrackSizeW; }
    }


    public virtual __Usual ParentWd
    {
        // Wraps the stored reference, so reading a window that has no parent gives a NIL usual.
        get { return new __Usual(oParentWD); }
        set { oParentWD = __Usual.ToObject(value); }
    }


    public virtual __Usual PreviousControl
    {
        get { return new __Usual(oPreviousControl); }
        set { oPreviousControl = __Usual.ToObject(value); }
    }


    public virtual __Usual PrintWindow
    {
        get { return new __Usual(oPrintWindow); }
        set { oPrintWindow = __Usual.ToObject(value); }
    }


    public virtual __Usual RecordNo
    {
        get { return nRecordNo; }
        set { nRecordNo = (int)value; }
    }


    public virtual __Usual RefreshOn
    {
        get { return nPBRefresh; }
        set { nPBRefresh = (int)value; }
    }


    /// <exclude />
    public virtual __Usual SkipEdit
    {
        // Set true by XW_CloseChildWindows on children and by XW_DoClose, and reset to false at
        // the end of the first successful Show.
        get { return lSkipEdit; }
        set { lSkipEdit = (bool)value; }
    }


    /// <exclude />
    public virtual __Usual Success
    {
        // Write-only; no getter reads lSuccess back.
        set { lSuccess = (bool)value; }
    }


    public virtual __Usual StartPrn
    {
        get { return lStartPrn; }
        set { lStartPrn = (bool)value; }
    }


    public virtual __Usual StartSea
    {
        get { return lStartSea; }
        set { lStartSea = (bool)value; }
    }


    public virtual __Usual StartTat
    {
        get { return lStartTat; }
        set { lStartTat = (bool)value; }
    }


    public virtual __Usual StartUtl
    {
        get { return lStartUtl; }
        set { lStartUtl = (bool)value; }
    }


    public override __Usual Surface
    {
        // Read-only override that returns the stored surface object; GetSurfaceHandle casts the
        // same object to VO.Window to get its handle.
        get { return oSurface; }
    }


    public virtual __Usual WindowID
    {
        get { return nWindowID; }
        set { nWindowID = (uint)value; }
    }


    /// <exclude />
    public virtual __Usual WinReady
    {
        // Setting this to true before the first Show skips registration, the menu changes and both
        // show hooks.
        get { return lWinReady; }
        set { lWinReady = (bool)value; }
    }
}
