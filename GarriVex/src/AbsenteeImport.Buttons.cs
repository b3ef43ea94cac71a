/*
 * Button handlers for an absentee-voter import window: choosing a source file by import type,
 * opening it in its associated program, cancelling, and running the import. PBStart fills in
 * default dates, records the import type in the settings record, closes the global files, opens
 * the import tables through OpenFiles and dispatches to a merge routine. lProcessing is true only
 * while that merge runs, so PBCancel knows whether it must close the import tables and reopen the
 * globals itself.
 */
using System;
using System.Collections.Generic;
using XSharp;
using VO;
using static ZipCodes.Functions;

public partial class AbsenteeImport : MergeImport
{
    /// <summary>
    /// Opens four tables with identical flags and sets index orders on GOPN, MASTER and COUNTY;
    /// MASTR2 keeps its default order. PBStart calls this only after the globals are closed.
    /// </summary>
    public override __Usual OpenFiles(params __Usual[] x)
    {
        oIvGopnKsh = new XUseFile("GOPN", "GOPN", false, false, 7);
        oIvGopnKsh.SetOrder("CODE");
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false, false, 7);

        oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
        oIvMaster.SetOrder("FILE");
        oIvCounty = new XUseFile("COUNTY", "COUNTY", false, false, 7);
        oIvCounty.SetOrder("DESC");
        return __Usual._NIL;
    }

    public override __Usual PBCancel(params __Usual[] x)
    {
        // Only while a merge is running: sets the abort flag, closes the import tables and reopens
        // the globals that PBStart closed before the merge.
        if (lProcessing)
        {
            lAbortWindow = true;
            CloseFiles();
            XOpenTheGlobals(1);
        }
        base.PBCancel();
        return true;
    }

    public virtual unsafe __Usual PBExcel(params __Usual[] x)
    {
        // Collects the native strings allocated by String2Psz so that the finally block can free
        // them even if ShellExecute throws.
        var pszList = new List<IntPtr>();
        __Usual result;
        try
        {
            string cFileName = "";
            bool lFound;

            cFileName = XSharp.Core.Functions.AllTrim((string)oDCFileNameSLE.CurrentText);
            // The path is trimmed and checked for existence before it is passed to ShellExecute
            // with the verb held in OpenKeywords. A missing file only shows a message.
            lFound = XSharp.Core.Functions.File(cFileName);
            if (lFound)
            {
                VOWin32APILibrary.Functions.ShellExecute(null, OpenKeywords.OpenKeyword1, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cFileName, pszList)), default(__Psz), default(__Psz), VOWin32APILibrary.Functions.SW_SHOWNORMAL);
            }
            else
            {
                MsgBox(cFileName + " doesn't exist.", "Invalid File Name");
            }
            result = __Usual._NIL;
        }
        finally
        {
            XSharp.Internal.CompilerServices.String2PszRelease(pszList);
        }
        return result;
    }

    public virtual __Usual PBSelect(params __Usual[] x)
    {
        OpenDialog oFileSpec;

        // Each import type code chooses its own initial mask and filter list, and index 1
        // preselects the first filter. Any code not listed here falls through to the CSV/DBF
        // dialog.
        if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "OCAB"))
        {
            oFileSpec = new OpenDialog(this, GLOcTEMPPATH + "*.TXT");
            oFileSpec.SetFilter(new __Array(new __Usual[] { "*.TXT", "*.CSV" }), new __Array(new __Usual[] { "Orange County Absentee Voter Files (Tab-Delimited)", "Absentee Voter Files (Comma-Delimited)" }), 1);
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FCAB"))
        {
            oFileSpec = new OpenDialog(this, GLOcTEMPPATH + "*.TXT");
            oFileSpec.SetFilter(new __Array(new __Usual[] { "*.TXT" }), new __Array(new __Usual[] { "Franklin County BOE Voter Files" }), 1);
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLAB"))
        {
            oFileSpec = new OpenDialog(this, GLOcTEMPPATH + "???_ABL_**.TXT");
            oFileSpec.SetFilter(new __Array(new __Usual[] { "*.TXT", "*.DBF" }), new __Array(new __Usual[] { "Florida Absentee Voter Files", "FoxPro Files" }), 1);
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLEV"))
        {
            oFileSpec = new OpenDialog(this, GLOcTEMPPATH + "EARLY*.*");
            oFileSpec.SetFilter(new __Array(new __Usual[] { "*.TXT", "*.DBF" }), new __Array(new __Usual[] { "Florida Early Voter Files", "FoxPro Files" }), 1);
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "NDAB"))
        {
            oFileSpec = new OpenDialog(this, GLOcTEMPPATH + "*.CSV");
            oFileSpec.SetFilter(new __Array(new __Usual[] { "*.CSV", "*.TSV", "*.DBF" }), new __Array(new __Usual[] { "Comma-Separated", "North Dakota Absentee Extracts", "FoxPro Files" }), 1);
        }
        else
        {
            oFileSpec = new OpenDialog(this, GLOcTEMPPATH + "*.CSV");
            oFileSpec.SetFilter(new __Array(new __Usual[] { "*.CSV", "*.DBF" }), new __Array(new __Usual[] { "Comma-Separated", "FoxPro Files" }), 1);
        }

        oFileSpec.Show();
        oDCFileNameSLE.Buffer = oFileSpec.FileName;
        oFileSpec.Destroy();
        return __Usual._NIL;
    }

    public virtual __Usual PBStart(params __Usual[] x)
    {
        int nSuccess = 0;
        string cNewIssues = "";

        // Fixes today's date once, before any option defaults are filled in.
        dToday = XDateToday();

        GLOoIVBRANCH.GoTo(GLOnBRNRECNO);

        // For each checked option, an empty date defaults to today. The return and early options
        // also capture their code text.
        if (__Usual.__InexactEquals(oDCRequestCBX.Checked, true))
        {
            if (XSharp.RT.Functions.Empty(oDCRequestDateSLE.Buffer))
            {
                oDCRequestDateSLE.Buffer = XDateToday();
            }
        }

        if (__Usual.__InexactEquals(oDCMailCBX.Checked, true))
        {
            if (XSharp.RT.Functions.Empty(oDCMailDateSLE.Buffer))
            {
                oDCMailDateSLE.Buffer = XDateToday();
            }
        }

        if (__Usual.__InexactEquals(oDCReturnCBX.Checked, true))
        {
            if (XSharp.RT.Functions.Empty(oDCReturnDateSLE.Buffer))
            {
                oDCReturnDateSLE.Buffer = XDateToday();
            }
            cReturnCode = (string)oDCReturnSLE.Buffer;
        }

        if (__Usual.__InexactEquals(oDCEarlyCBX.Checked, true))
        {
            if (XSharp.RT.Functions.Empty(oDCEarlyDateSLE.Buffer))
            {
                oDCEarlyDateSLE.Buffer = XDateToday();
            }
            cEarlyCode = (string)oDCEarlySLE.Buffer;
        }

        // Rebuilds the settings field by keeping characters 1–15, writing the import type padded
        // to 5 characters at positions 16–20, and keeping everything from 21 on. For example,
        // "FLAB" is stored as "FLAB " in that slot.
        cNewIssues = XSharp.Core.Functions.SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 1, 15) +
                     XSharp.RT.Functions.PadR(oDCImportTypeCMB.Value, 5, " ") +
                     XSharp.Core.Functions.SubStr2((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 21);

        // The record is locked before the write, and the unlock commits the change.
        GLOoIVSETSYS.RecLock();
        GLOoIVSETSYS.FIELDPUT(FieldSymbols._fpreclnt, cNewIssues);
        GLOoIVSETSYS.RecUnLockCommit();

        cRequest = (string)oDCRequestSLE.Buffer;
        cMail = (string)oDCMailSLE.Buffer;
        cReturn = (string)oDCReturnSLE.Buffer;
        cEarly = (string)oDCEarlySLE.Buffer;

        oDCFxHelp.Buffer = "Closing Global Files";
        // The globals must be closed before OpenFiles runs. On failure the method returns early,
        // but the settings field has already been written.
        if (!XCloseTheGlobals(false, 1))
        {
            MsgBox("Cannot close all global files", "File Sharing Error");
            return false;
        }

        oDCAddedFx.Buffer = "Not Found";
        cImportType = (string)oDCImportTypeCMB.Value;
        SetElements();
        OpenFiles();
        lProcessing = true;

        // When cTip is "07", FLAB passes "A" and every other type passes "E". The result goes to
        // lSuccess and nSuccess stays 0, so neither closing branch below runs.
        if (XSharp.RT.Functions.__StringEquals(cTip, "07"))
        {
            if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLAB"))
            {
                lSuccess = (bool)MergeImport07("A");
            }
            else // Early
            {
                lSuccess = (bool)MergeImport07("E");
            }
        }
        else
        {
            nSuccess = (int)MergeImport12();
        }

        // Cleared before cleanup so that a later Cancel does not close and reopen the files a
        // second time.
        lProcessing = false;
        CloseFiles();
        XOpenTheGlobals(1);

        // A result of 1 offers to erase the source file and closes the window. A result of -1
        // closes the window without asking. Any other value leaves the window open with its
        // controls re-enabled.
        if (nSuccess == 1)
        {
            if (YesNoBox("Finished.  The import file, " + XSharp.Core.Functions.AllTrim((string)oDCFileNameSLE.Buffer) + " has been processed.  Do you wish to erase it?", "FINISHED -- Confirm file deletion"))
            {
                XSharp.Core.Functions.FErase(XSharp.Core.Functions.AllTrim((string)oDCFileNameSLE.Buffer));
            }
            CloseWindow();
        }
        else if (nSuccess == -1)
        {
            CloseWindow();
        }

        EnableDisableControls(1);

        return false;
    }
}
