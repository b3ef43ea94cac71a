/*
 * Runs a one-shot rebuild of the lookup tables from a dialog. XPreShow lets the dialog open only
 * after a password check and a check for other open windows. PBStart claims exclusive use through
 * XCheckMultiIn and closes all global files. It then calls Reorganize to rebuild each entry in
 * GLOaCDXLIST, reopens the files, releases the claim with XCheckMultiOut and closes the window.
 */
using System;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Reflection;

public partial class DataFileReorWindow : XDialogWindow
{

    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancel;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCProgressBar;
    protected XFixedText oDCFxInfo;
    [ClipperCallingConvention(new string[] {})]
    public override __Usual PBCancel(params __Usual[] x)
    {
        this.CloseWindow();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual PBStart(params __Usual[] x)
    {
        // Both buttons are disabled first, so the job cannot be started twice or cancelled once
        // the multi-user check begins.
        oCCPBCancel.Disable();
        oCCPBStart.Disable();
        oDCFxHelp.Buffer = "Checking other users";
        // If the check fails, the window closes and XCheckMultiOut is still called, so the claim
        // is released on both paths.
        if (!Functions.XCheckMultiIn((byte)1))
        {
            this.CloseWindow();
            Functions.XCheckMultiOut();
            return __Usual._NIL;
        }
        else
        {
            oDCFxHelp.Buffer = "XGlobalFiles{}";
            XGlobalFiles oFilFiles = new XGlobalFiles();
            oDCFxHelp.Buffer = "Closing Files";
            // The global files are closed before Reorganize erases and rebuilds index files, and
            // are reopened only after it returns.
            oFilFiles.CloseAllGlobalFiles();
            oFilFiles.Destroy();
            if (!InCollect())
            {
                oFilFiles = null;
            }
            // Closing is blocked for the rebuild and allowed again only after XCheckMultiOut
            // below.
            this.CannotCloseWindow();
            oDCFxHelp.Buffer = "Running File Reorganization";
            this.Reorganize();
            oFilFiles = new XGlobalFiles();
            oFilFiles.OpenAllGlobalFiles();
            if (oFilFiles.AllFilesOpen == false)
            {
                Functions.MsgBox("Program cannot open " + oFilFiles.UnOpenedFile + ". You cannot run the program.", this.Caption, (__Usual)(uint)(4096 + 16));
            }
            oFilFiles.Destroy();
            if (!InCollect())
            {
                oFilFiles = null;
            }
            Functions.XCheckMultiOut();
            this.CanCloseWindow();
            this.CloseWindow();
            return __Usual._NIL;
        }
    }

    [ClipperCallingConvention(new string[] {"oParent", "uExtra"})]
    public override __Usual PostInit(params __Usual[] x)
    {
        int xCount = x != null ? x.Length : 0;
        __Usual oParent = xCount >= 1 ? x[0] : __Usual._NIL;
        __Usual uExtra = xCount >= 2 ? x[1] : __Usual._NIL;
        oDCFxInfo.Buffer = "This module will rebuild your system's lookup tables. Once started, it should not be interrupted.  Make sure all users are out of the Tordanix system before starting.";
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual Reorganize(params __Usual[] x)
    {
        string cCdxFilename = "";
        string cDatFilename = "";
        uint i, nCount;
        uint nMax = 33;
        StartUtl = true;
        oDCProgressBar.UnitSize = 1;
        oDCProgressBar.Range32 = new VO.Range(1, nMax);
        oDCProgressBar.Position = 1;
        oDCProgressBar.Show();
        // The loop walks GLOaCDXLIST with a 1-based counter, so it reads element i - 1. The bar
        // advances one step per entry, whether or not that entry was rebuilt.
        nCount = (uint)ALen(Functions.GLOaCDXLIST);
        for (i = 1; i <= nCount; i += 1)
        {
            // DoEvents lets pending window messages run, so lAbortWindow can change mid-loop. When
            // it is set, the method returns false at once and later entries are left untouched.
            DoEvents();
            if (this.lAbortWindow)
            {
                return false;
            }
            cCdxFilename = (string)Functions.GLOaCDXLIST[(int)i - 1];
            if (!Empty(cCdxFilename) && File(Functions.XGetDatFileName(cCdxFilename)))
            {
                cDatFilename = Functions.XGetCdxFileName(cCdxFilename);
                // An erase failure shows the DOS error text with its code as the title, and
                // XCdxfile is still called for the entry.
                if (!FErase(cDatFilename))
                {
                    Functions.MsgBox((__Usual)DosErrString(FError()), "DOS Error " + Str2((__Float)FError(), (uint)3));
                }
                Functions.XCdxfile(cCdxFilename, (byte)1);
            }
            oDCProgressBar.Advance((__Usual)1);
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {})]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // Returns false when XPassWord fails or CheckOpenWindows returns false, and true only when
        // both pass.
        if (!Functions.XPassWord(this, 75u))
        {
            return false;
        }
        else if (this.CheckOpenWindows() == false)
        {
            return false;
        }
        return true;
    }

}
