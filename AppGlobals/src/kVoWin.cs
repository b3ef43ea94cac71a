/*
 * Provides GUI windows and a data helper: a data window that can run its own modal message loop,
 * an indexing progress dialog, a file-in-use dialog that closes only on request, and a file
 * wrapper that appends change records. In XDataWindowModal, setting Modal while visible disables
 * the other windows, tags them with a property and enters MessagePump, which loops until Modal
 * turns false. Clearing Modal re-enables only the tagged windows. Show re-applies Modal after the
 * base show, and XW_DoClose clears it before the base close, so the loop ends and the other
 * windows come back.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static VOGUIClasses.Functions;
using static VOWin32APILibrary.Functions;


public class XDataWindowModal : XDataWindow
{
    /// <summary>
    /// Backs the Modal property and also decides, in SetMinMaxBox, whether the min and max boxes
    /// are enabled.
    /// </summary>
    protected bool lModal = false;

    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public XDataWindowModal(params __Usual[] uParams) : base(uParams)
    {
    }

    public virtual unsafe __Usual Modal
    {
        get
        {
            return lModal;
        }
        set
        {
            bool lValue = (bool)value;
            lModal = lValue;
            // Only a visible window changes the other windows; before that only the flag is
            // stored, and Show assigns it again once the window is on screen.
            if ((bool)IsVisible())
            {
                // first check if any windows are stopped - they shouldnt as we have a msgbox, but to make sure
                void* hWndOpt = GetWindow((void*)(IntPtr)Handle(), 0u);
                // Runs before either branch, so the min and max boxes follow the new flag whether
                // modal mode is being turned on or off.
                SetMinMaxBox();
                if (lValue == true)
                {
                    // Walks the windows after the first one in Z-order. Each window that is still
                    // enabled is disabled and tagged with ModalDialogCommand set to 1, so the
                    // release branch can tell these apart from windows that were already disabled
                    // and leave those alone.
                    while ((hWndOpt = GetWindow(hWndOpt, GW_HWNDNEXT)) != null)
                    {
                        if ((GetWindowLong(hWndOpt, GWL_STYLE) & WS_DISABLED) != WS_DISABLED)
                        {
                            EnableWindow(hWndOpt, false);
                            SetProp(hWndOpt, CommandNames.ModalDialogCommand, (IntPtr)1);
                        }
                    }
                    // now enable only the pump for the modal window
                    MessagePump(Handle(), ((Window)oSurface).Handle());
                }
                else
                {
                    // The release walk starts at the first window itself and restores only windows
                    // tagged with 1. It removes the tag so that a later modal pass starts with no
                    // tags.
                    while (hWndOpt != null)
                    {
                        if ((long)GetProp(hWndOpt, CommandNames.ModalDialogCommand) == 1)
                        {
                            EnableWindow(hWndOpt, true);
                            RemoveProp(hWndOpt, CommandNames.ModalDialogCommand);
                        }
                        hWndOpt = GetWindow(hWndOpt, GW_HWNDNEXT);
                    }
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "hWnd", "hwndDlg" })]
    public virtual unsafe __Usual MessagePump(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual hWnd = nArgs >= 1 ? a[0] : __Usual._NIL;
        __Usual hwndDlg = nArgs >= 2 ? a[1] : __Usual._NIL;
        // Declared outside the loop so the last message retrieved supplies the return value. The
        // loop stops when Modal turns false, for example from XW_DoClose, or when GetMessage
        // returns false on WM_QUIT.
        _winMSG wMsg = default;
        // collect all messages
        while ((bool)Modal && GetMessage(&wMsg, IntPtr.Zero, 0u, 0u))
        {
            // Dispatch messages for the modal dialog window
            if (!ZipCodes.Functions.FilterMessage(&wMsg, (void*)(IntPtr)hWnd))
            {
                // Messages that pass the filter go to IsDialogMessage for hwndDlg first, for
                // dialog keyboard handling. They are translated and dispatched only when it does
                // not handle them.
                if (!IsDialogMessage((void*)(IntPtr)hwndDlg, &wMsg))
                {
                    TranslateMessage(&wMsg);
                    DispatchMessage(&wMsg);
                }
            }
            else
            {
                // When FilterMessage returns true the message is not dispatched; a left click in
                // the client or non-client area just beeps.
                if (wMsg.message == WM_LBUTTONDOWN || wMsg.message == WM_NCLBUTTONDOWN)
                {
                    MessageBeep(0u);
                }
            }
        }
        // After WM_QUIT this is the exit code that was given to PostQuitMessage.
        return wMsg.wParam;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SetMinMaxBox(params __Usual[] a)
    {
        // For example, lModal true disables both boxes, and false enables them again.
        base.EnableMinBox(!lModal);
        base.EnableMaxBox(!lModal);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "kShowState" })]
    public override __Usual Show(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual kShowState = nArgs >= 1 ? a[0] : __Usual._NIL;
        base.Show(kShowState);
        if ((bool)Modal)
        {
            // Assigning again runs the setter now that the window is visible, so Show blocks
            // inside MessagePump until modal mode ends.
            Modal = true;
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XW_DoClose(params __Usual[] a)
    {
        if ((bool)Modal)
        {
            // Cleared before the base close so the tagged windows are re-enabled and MessagePump's
            // loop condition fails on its next pass.
            Modal = false;
        }
        base.XW_DoClose();
        return __Usual._NIL;
    }
}

public partial class IndexFileWindow : XDialogWindow
{
    protected XFixedText oDCFxMsg1;
    protected XFixedText oDCFxMsg3;
    protected XProgressBar oDCIndexBar;
    protected XFixedText oDCFxMsg2;
    protected XFixedText oDCFxPerDone;
    protected XFixedText10 oDCPercentFx;
    protected XFixedText10 oDCDatabaseFx;

    protected XFixedText10 oDCIndexOrdFx;
    protected XFixedText10 oDCDescFx;
    protected XFixedText oDCFxClose;
    /// <summary>
    /// Running total of the units passed to Advance, kept across calls.
    /// </summary>
    private uint BarPosition;

    public virtual __Usual IndexBar
    {
        get
        {
            return oDCIndexBar;
        }
    }

    [ClipperCallingConvention(new string[] { "n" })]
    public virtual __Usual Advance(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual n = nArgs >= 1 ? a[0] : __Usual._NIL;
        ApplicationExec(1);

        BarPosition = (uint)((__Usual)BarPosition + n);
        // Percentage is BarPosition times UnitSize divided by the range maximum, times 100. For
        // example, with UnitSize 1, a maximum of 200 and BarPosition 50, this gives 50 / 200 * 100
        // = 25.
        int nPortion = (int)((__Usual)(int)((__Usual)BarPosition * oDCIndexBar.UnitSize) / IVarGet(__Usual.ToObject(oDCIndexBar.Range32), "Max") * 100);

        if (nPortion >= 100)
        {
            oDCFxClose.Buffer = "Done .. Closing Files";
        }

        // Capped so the label never shows more than 100; Str with width 3 fits "100".
        nPortion = (int)Min(nPortion, 100);
        oDCFxPerDone.Buffer = Str(nPortion, 3, 0) + "%";

        // The bar control itself is always advanced by 1; n affects only BarPosition and the
        // percentage text.
        return oDCIndexBar.Advance(1);
    }

    [ClipperCallingConvention(new string[] { "nParAct", "cMessage" })]
    public virtual __Usual DisplayMessage(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual nParAct = nArgs >= 1 ? a[0] : __Usual._NIL;
        __Usual cMessage = nArgs >= 2 ? a[1] : __Usual._NIL;
        // nParAct selects which of the three message rows gets the text; any other value changes
        // nothing.
        if (nParAct == 1)
        {
            oDCFxMsg1.Buffer = cMessage;
        }
        else if (nParAct == 2)
        {
            oDCFxMsg2.Buffer = cMessage;
        }
        else if (nParAct == 3)
        {
            oDCFxMsg3.Buffer = cMessage;
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Show(params __Usual[] a)
    {
        // Unit size 1 makes the percentage in Advance count raw units against the range maximum.
        oDCIndexBar.UnitSize = 1;
        oDCIndexBar.Position = 1;

        base.Show();

        this.SetFocus();

        ((Control)oDCIndexBar).Enable();

        oDCPercentFx.Buffer = "Percent Complete :";
        oDCDatabaseFx.Buffer = "Data Base :";
        oDCIndexOrdFx.Buffer = "Index Order :";
        oDCDescFx.Buffer = "Description :";

        ((Control)oDCFxMsg1).Show();
        ((Control)oDCFxMsg2).Show();
        ((Control)oDCFxMsg3).Show();
        ((Control)oDCFxClose).Show();
        ((Control)oDCFxPerDone).Show();
        return __Usual._NIL;
    }
}

public partial class XDBServerWindow : DataWindow
{
    //  Properties
    protected XFixedText oDCFxInfo;       // Field name : FxInfo
    protected XFixedText oDCFxFile;       // Field name : FxFile
    /// <summary>
    /// Gates QueryClose. PostInit sets it false and only CloseWindow sets it true, so closing is
    /// refused until then.
    /// </summary>
    private bool lOkClose;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CloseWindow(params __Usual[] a)
    {
        //  Close this window
        lOkClose = true;
        // The flag is set first so that QueryClose, when asked during this close, returns true.
        this.EndWindow();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "n" })]
    public virtual __Usual CountDown(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual n = nArgs >= 1 ? a[0] : __Usual._NIL;
        // n is shown with two decimals and trimmed, then the call pauses one second before
        // returning.
        oDCFxInfo.Buffer = "File is in use by other users ....... Will try  " + AllTrim(Str2((__Float)n, 2u)) + "  seconds. ";
        ZipCodes.Functions.XDelayBySeconds((__Float)1);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] a)
    {
        lOkClose = false;
        this.EnableMaxBox(false);
        this.EnableMinBox(false);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual QueryClose(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual oEvent = nArgs >= 1 ? a[0] : __Usual._NIL;
        // The base result is discarded; the return value comes only from lOkClose.
        base.QueryClose(oEvent);
        return lOkClose;
    }

    [ClipperCallingConvention(new string[] { "cDataFullName", "nRetryMode" })]
    public override __Usual Show(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual cDataFullName = nArgs >= 1 ? a[0] : __Usual._NIL;
        __Usual nRetryMode = nArgs >= 2 ? a[1] : __Usual._NIL;

        base.Show();

        this.Caption = "File Sharing";

        oDCFxFile.Buffer = cDataFullName;
        // Retry mode 0 shows a wait-until-available message; other values leave FxInfo for
        // CountDown to fill.
        if (nRetryMode == 0)
        {
            oDCFxInfo.Buffer = "File is in use by other users ... Will wait until available. ";
        }

        this.SetFocus();
        return __Usual._NIL;
    }
}

/// <summary>
/// Wraps XUseFile with a method that appends one change row holding a client number, a type, a data
/// string and the operator.
/// </summary>
public class XIvChange : XUseFile
{
    [ClipperCallingConvention(new string[] { "cParDbf", "cParCdx", "lShareMode", "lReadMode", "nWait", "lZap" })]
    public XIvChange(params __Usual[] a) : base(a)
    {
    }

    [ClipperCallingConvention(new string[] { "nClient", "cType", "cString" })]
    public virtual __Usual ChangeRecord(params __Usual[] a)
    {
        int nArgs = a != null ? a.Length : 0;
        __Usual nClient = nArgs >= 1 ? a[0] : __Usual._NIL;
        __Usual cType = nArgs >= 2 ? a[1] : __Usual._NIL;
        __Usual cString = nArgs >= 3 ? a[2] : __Usual._NIL;

        // ADD
        this.LockAppend();
        ((DataServer)this).FIELDPUT(FieldNames._f18ano, nClient);
        ((DataServer)this).FIELDPUT(FieldNames._f18type, cType);
        ((DataServer)this).FIELDPUT(FieldNames._f18data, cString);
        ((DataServer)this).FIELDPUT(FieldNames._flog, ZipCodes.Functions.GLOcOPERATOR);

        // Runs while the appended record is still locked, before RecUnLock releases it.
        XReplQ();
        XReplDT();

        this.RecUnLock();

        return __Usual._NIL;
    }
}
