/*
 * Shows entries of the runtime error log one at a time and lets the user page through, print or
 * email them. PostInit reads the whole log file from GLOcPROGPATH into cErrorLog. XPreShow points
 * nPoint1 and nPoint2 at the end of the log and asks ShowNewError for the previous entry, which is
 * the last one. ShowNewError moves both points by searching for the marker text that starts each
 * entry, then parses that slice into the application, time and message controls, which printing
 * and email read back.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Reflection;

public partial class ErrorWindow : XDataWindow
{

    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancel;
    protected XPushButton oCCPBEmail;
    protected XPushButton oCCPBNext;
    protected XPushButton oCCPBPrevious;
    protected XFixedText oDCDateTimeFx;
    protected XFixedText oDCApplicationFx;
    protected XFixedText oDCFxErrorTime;
    protected XFixedText oDCFxApplication;
    protected XMultiLineEdit oDCErrorMLE;
    /// <summary>
    /// Holds the whole log text, or an empty string when the file is missing. ShowNewError slices
    /// entries out of it.
    /// </summary>
    protected string cErrorLog;
    protected uint nErrorLen;
    /// <summary>
    /// nPoint1 is the 1-based start of the displayed entry in cErrorLog, and nPoint2 is its last
    /// character.
    /// </summary>
    protected uint nPoint1;
    protected uint nPoint2;
    /// <summary>
    /// ErrorPrint reads these three properties through IVarGet by name, so renaming them breaks the
    /// printout.
    /// </summary>
    public virtual __Usual ErrorApp
    {
        get
        {
            return oDCFxApplication.Buffer;
        }
    }

    public virtual __Usual ErrorBuffer
    {
        get
        {
            return oDCErrorMLE.Buffer;
        }
    }

    public virtual __Usual ErrorTime
    {
        get
        {
            return oDCFxErrorTime.Buffer;
        }
    }

    [ClipperCallingConvention(new string[] {"nParAct"})]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        int xCount = x != null ? x.Length : 0;
        __Usual nParAct = xCount >= 1 ? x[0] : __Usual._NIL;
        // A value of 0 disables all five buttons. Any other value enables all five, including Next
        // and Previous, wherever the current entry is.
        if (nParAct == 0)
        {
            oCCPBDisplay.Disable();
            oCCPBEmail.Disable();
            oCCPBPrevious.Disable();
            oCCPBNext.Disable();
            oCCPBCancel.Disable();
        }
        else
        {
            oCCPBDisplay.Enable();
            oCCPBEmail.Enable();
            oCCPBPrevious.Enable();
            oCCPBNext.Enable();
            oCCPBCancel.Enable();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {})]
    public virtual unsafe __Usual PBEmail(params __Usual[] x)
    {
        System.Collections.Generic.List<IntPtr> pinHandleAnchor = new System.Collections.Generic.List<IntPtr>();
        try
        {
            string cEmail = "";
            string cApp = "";
            cApp = RTrim((string)oDCFxApplication.Buffer);
            if (FFirst((string)new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz(cApp, pinHandleAnchor)), 0u))
            {
                cApp = cApp + "   (" + DToC((__Date)FDate()) + ")";
            }
            // Lines end in CRLF and are percent-encoded by Uri.EscapeDataString below. Line
            // breaks, ampersands and spaces therefore survive inside the mailto query.
            cEmail = "Client:  " + RTrim((string)Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20brn)) + "\r\n";
            cEmail = (string)(cEmail + "Phone:   " + Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20tel1) + "\r\n");
            cEmail = (string)(cEmail + "Fax:     " + Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20fax) + "\r\n" + "\r\n");
            cEmail = cEmail + "Tordanix Version: " + Functions.GLOcVERSION + "  (Build " + LTrim(Str2((__Float)Functions.GLOnBUILDNUM, (uint)4)) + ")  " + DToC(Functions.GLOdPROGDATE) + "\r\n";
            cEmail = cEmail + "Application:    " + RTrim((string)oDCFxApplication.Buffer) + "\r\n\r\n";
            cEmail = cEmail + "Occurred:       " + RTrim((string)oDCFxErrorTime.Buffer) + "\r\n\r\n";
            cEmail += RTrim((string)oDCErrorMLE.Buffer);
            // ShellExecute with the open verb passes the mailto link to the system's registered
            // handler, which opens a prefilled message. Nothing is sent from this method.
            VOWin32APILibrary.Functions.ShellExecute(this.Handle(), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("open", pinHandleAnchor)), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("mailto:errors@vendor.example?Subject=Tordanix Error Report&Body=" + Uri.EscapeDataString(cEmail), pinHandleAnchor)), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("", pinHandleAnchor)), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("", pinHandleAnchor)), 1);
            return __Usual._NIL;
        }
        finally
        {
            XSharp.Internal.CompilerServices.String2PszRelease(pinHandleAnchor);
        }
    }

    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual PBNext(params __Usual[] x)
    {
        this.ShowNewError((__Usual)"DOWN", (__Usual)false);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual PBPrevious(params __Usual[] x)
    {
        this.ShowNewError((__Usual)"UP", (__Usual)false);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {"oWindow", "iCtlID", "uExtra"})]
    public override __Usual PostInit(params __Usual[] x)
    {
        int xCount = x != null ? x.Length : 0;
        __Usual oWindow = xCount >= 1 ? x[0] : __Usual._NIL;
        __Usual iCtlID = xCount >= 2 ? x[1] : __Usual._NIL;
        __Usual uExtra = xCount >= 3 ? x[2] : __Usual._NIL;
        // A missing log leaves cErrorLog empty. ShowNewError then finds no entry, and the
        // placeholder text from XPreShow stays visible.
        if (File(Functions.GLOcPROGPATH + "VOERROR.LOG"))
        {
            cErrorLog = MemoRead(Functions.GLOcPROGPATH + "VOERROR.LOG");
        }
        else
        {
            Functions.MsgBox((__Usual)("Couldn't find " + Functions.GLOcPROGPATH + "VOERROR.LOG"));
            cErrorLog = Space((uint)0);
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {})]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // Buttons are disabled for the print run and re-enabled afterwards, also when the printer
        // object is not valid.
        this.EnableDisableControls((__Usual)0);
        // Passing this window as owner lets ErrorPrint read ErrorBuffer, ErrorApp and ErrorTime
        // from it.
        oPrintWindow = new ErrorPrint((__Usual)this, (__Usual)"Tordanix Error Message", sOutDevice, nReportNo);
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            Functions.XNotValidPrinterObject((string)this.Caption);
        }
        this.EnableDisableControls((__Usual)1);
        return true;
    }

    [ClipperCallingConvention(new string[] {"cUpDown", "lStart"})]
    public virtual __Usual ShowNewError(params __Usual[] x)
    {
        int xCount = x != null ? x.Length : 0;
        __Usual cUpDown = xCount >= 1 ? x[0] : __Usual._NIL;
        __Usual lStart = xCount >= 2 ? x[1] : __Usual._NIL;
        try
        {
            string cErrMessage = "";
            uint nCount, nPoint3, nOffset, ndx;
            string cTemp = "";
            // lStart is true only for the first call from XPreShow. There the last entry is shown,
            // so Next is disabled.
            Default(ref lStart, false);
            cErrMessage = Space((uint)0);
            nOffset = (uint)0;
            nPoint3 = SLen(cErrorLog);
            if (cUpDown == "UP")
            {
                if (nPoint1 > 1)
                {
                    // cTemp is the log before the current entry, and RAt finds the last marker in
                    // it, which starts the previous entry. For example, with nPoint1 = 300 and the
                    // last marker at 120, nPoint2 becomes 299, nPoint1 becomes 120, and the entry
                    // is characters 120 to 299. If no marker is found, nothing changes.
                    cTemp = SubStr3(cErrorLog, 1u, nPoint1 - 1u);
                    nOffset = RAt("Visual Objects", cTemp);
                    if (nOffset != 0)
                    {
                        nPoint2 = nPoint1 - 1;
                        nPoint1 = nOffset;
                        cErrMessage = SubStr2(cTemp, nOffset);
                        if ((bool)lStart)
                        {
                            oCCPBNext.Disable();
                        }
                        else
                        {
                            oCCPBNext.Enable();
                        }
                    }
                }
                else
                {
                    oCCPBPrevious.Disable();
                }
            }
            else if (cUpDown == "DOWN")
            {
                if (nPoint2 < nPoint3)
                {
                    oCCPBPrevious.Enable();
                    // The next entry starts right after nPoint2. The search begins at position 10
                    // of cTemp, so it skips the marker at the start of this entry.
                    nPoint1 = nPoint2 + 1u;
                    cTemp = SubStr2(cErrorLog, nPoint1);
                    nOffset = At("Visual Objects", SubStr2(cTemp, 10u));
                    if (nOffset == 0)
                    {
                        // With no later marker this is the last entry, so it runs to the end of
                        // the log and Next is disabled.
                        nPoint2 = nPoint3;
                        oCCPBNext.Disable();
                        cErrMessage = cTemp;
                    }
                    else
                    {
                        // nOffset counts from position 10, so the next marker sits at nOffset + 9
                        // and the entry is the first nOffset + 8 characters. For example, with
                        // nPoint2 = 100, nPoint1 becomes 101. An offset of 50 puts the marker at
                        // 59 in cTemp, which is 159 in the log, so the entry is 58 characters and
                        // nPoint2 becomes 158.
                        nPoint2 = nPoint2 + nOffset + 8u;
                        cErrMessage = SubStr3(cTemp, 1u, nOffset + 8u);
                    }
                }
                else
                {
                    oCCPBNext.Disable();
                }
            }
            if (!Empty(cErrMessage))
            {
                // The entry is parsed as lines wrapped at 200 characters. The message control is
                // cleared first, so only this entry's text remains.
                nCount = MLCount(cErrMessage, (__Usual)200);
                bool lApp = false;
                oDCErrorMLE.Buffer = (__Usual)Space((uint)0);
                for (ndx = 1; ndx <= nCount; ndx += 1)
                {
                    cTemp = MemoLine(cErrMessage, 200u, ndx, 4u, true);
                    if (__StringEquals(cTemp, "Application:"))
                    {
                        // Column 13 starts right after the 12-character label. The time shown is
                        // the whole line before this one.
                        oDCFxApplication.Buffer = (__Usual)AllTrim(SubStr2(cTemp, 13u));
                        cTemp = MemoLine(cErrMessage, 200u, ndx - 1u, 4u, true);
                        oDCFxErrorTime.Buffer = (__Usual)RTrim((string)cTemp);
                        continue;
                    }
                    if (__StringEquals(cTemp, "Error Object created"))
                    {
                        // This line and everything after it are not shown.
                        break;
                    }
                    if (__StringEquals(cTemp, "Error message:"))
                    {
                        // Adding one here on top of the loop step means the line right after the
                        // label is skipped. The lines after it are appended with CRLF until the
                        // stop line or the end.
                        ndx = ndx + 1;
                        lApp = true;
                        continue;
                    }
                    if (lApp)
                    {
                        oDCErrorMLE.Buffer = oDCErrorMLE.Buffer + RTrim((string)cTemp) + "\r\n";
                    }
                }
            }
            return __Usual._NIL;
        }
        finally
        {
            // Copies the possibly defaulted lStart back into the argument array, so a caller that
            // passed it by reference sees the value.
            if (xCount >= 2) x[1] = lStart;
        }
    }

    [ClipperCallingConvention(new string[] {})]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // This placeholder stays if the log holds no entry to display.
        oDCErrorMLE.Buffer = (__Usual)("No Error Log found in " + Functions.GLOcPROGPATH);
        nPoint2 = SLen(cErrorLog);
        nPoint1 = nPoint2;
        oCCPBNext.Disable();
        this.ShowNewError((__Usual)"UP", (__Usual)true);
        return true;
    }

}
