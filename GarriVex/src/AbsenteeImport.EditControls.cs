/*
 * Builds the import dialog's event handling and address mapping. CloseFiles closes the data
 * servers the import uses. The edit-change and focus-change handlers run the base handler first
 * and do nothing more while lSkipEdit is set. EnableDisableControls switches the form between an
 * input state and a running state that shows progress counters. FillAddrData picks address columns
 * out of one parsed input row for each import routine and hands the results back to the caller
 * through its argument array.
 */
#pragma warning disable 105
using XSharp;
using XSharp.Internal;
using VO;
using static WindowCommands.Functions;
using Functions = XSharp.Core.Functions;

public partial class AbsenteeImport : MergeImport
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CloseFiles(params __Usual[] x)
    {
        // oIMPORT is the only server checked for null before closing; the four lookup servers are
        // closed without a check.
        if ((object)oIMPORT != null)
        {
            ((DataServer)oIMPORT).Close();
        }

        ((DataServer)oIvMaster).Close();

        ((DataServer)oIvMastr2).Close();

        ((DataServer)oIvGopnKsh).Close();

        ((DataServer)oIvCounty).Close();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] x)
    {
        // The event arrives as the first argument of the params array; when none is passed it
        // stays NIL and no control is looked up.
        __Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        object oControl = null;
        if (!(oControlEvent == __Usual._NIL))
        {
            oControl = __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }
        // The base handler runs before the lSkipEdit check, so inherited change handling happens
        // even while this class's own reaction is suppressed.
        base.EditChange(new __Usual[] { oControlEvent });
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        // The control is read late-bound, and its NameSym symbol is compared with the filename
        // edit's symbol to react only to that field.
        if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldSymbols._filenamesle)
        {
            // Instr(".", text) is true when the typed file name contains a dot, so a name like
            // "voters.xlsx" shows the Excel button and "voters" hides it.
            if (Functions.Instr(".", (string)oDCFileNameSLE.CurrentText))
            {
                oCCPBExcel.Show();
            }
            else
            {
                oCCPBExcel.Hide();
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        // Same argument handling as EditChange: a missing event leaves oControl null.
        __Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        Control oControl = null;
        if (!(oEditFocusChangeEvent == __Usual._NIL))
        {
            oControl = (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        }
        base.EditFocusChange(new __Usual[] { oEditFocusChangeEvent });
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        // SetParams runs only when the import-type combo loses focus, so the parameters are
        // applied once the user leaves the combo rather than on every keystroke.
        if (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == FieldSymbols._importtypecmb)
            {
                SetParams();
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableDisableCodes(params __Usual[] x)
    {
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableControls(params __Usual[] nParact)
    {
        // Only a value inexactly equal to 1 selects the input state; any other value, NIL
        // included, goes to the running state.
        __Usual nAct = (nParact != null && nParact.Length >= 1) ? nParact[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nAct, 1))
        {
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
            oDCImportTypeGB.Enable();
            oDCImportTypeCMB.Enable();
            oDCRequestCBX.Enable();
            oDCRequestSLE.Enable();
            oDCRequestDateSLE.Enable();
            oDCMailCBX.Enable();
            oDCMailSLE.Enable();
            oDCMailDateSLE.Enable();
            oDCReturnCBX.Enable();
            oDCReturnSLE.Enable();
            oDCReturnDateSLE.Enable();
            oDCEarlyCBX.Enable();
            oDCEarlySLE.Enable();
            oDCEarlyDateSLE.Enable();
            // Cancel is enabled here and is never disabled in the other branch, so it stays usable
            // while an import runs.
            oCCPBStart.Enable();
            oCCPBCancel.Enable();
            // The print bar is hidden here, but the running-state branch does not show it again.
            oDCPrintBar.Hide();
            oDCInFileFx.Hide();
            oDCFxInFile.Hide();
            oDCProcessedFx.Hide();
            oDCFxProcessed.Hide();
            oDCAddedFx.Hide();
            oDCFxAdded.Hide();
            oDCUpdatedFx.Hide();
            oDCFxUpdated.Hide();
            // Focus returns to the file name so the user can start a new import.
            oDCFileNameSLE.SetFocus();
        }
        else
        {
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
            oDCImportTypeGB.Disable();
            oDCImportTypeCMB.Disable();
            oDCRequestCBX.Disable();
            oDCRequestSLE.Disable();
            oDCRequestDateSLE.Disable();
            oDCMailCBX.Disable();
            oDCMailSLE.Disable();
            oDCMailDateSLE.Disable();
            oDCReturnCBX.Disable();
            oDCReturnSLE.Disable();
            oDCReturnDateSLE.Disable();
            oDCEarlyCBX.Disable();
            oDCEarlySLE.Disable();
            oDCEarlyDateSLE.Disable();
            oCCPBStart.Disable();
            // The in-file, processed, added and updated counters and their labels become visible
            // only while the import runs.
            oDCInFileFx.Show();
            oDCFxInFile.Show();
            oDCProcessedFx.Show();
            oDCFxProcessed.Show();
            oDCAddedFx.Show();
            oDCFxAdded.Show();
            oDCUpdatedFx.Show();
            oDCFxUpdated.Show();
            // Focus goes to Cancel, the one button left enabled in this state.
            oCCPBCancel.SetFocus();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cRoutine", "aTemArr", "cHW", "cAddr1", "cAddr2", "cCity", "cState", "cZip", "cMailAddr1", "cMailAddr2", "cMailCity", "cMailState", "cMailZip" })]
    public virtual __Usual FillAddrData(params __Usual[] x)
    {
        /*
        01 VRADDRESS.TXT
        02 VROCCAB_ADDRESS.TXT
        03 VROCMAILING_ADDRESS.TXT
        04 VROCMAIL_RESIDENTIAL_ADDRESS.TXT
        05 VROCRESIDENTIAL_ADDRESS.TXT
        */
        int nArgs = x != null ? x.Length : 0;
        // Arguments 3 to 13 act as by-reference outputs: the finally block copies the final local
        // values back into x, so the caller reads results from the same array it passed. cRoutine
        // and aTemArr are inputs only and are never written back.
        __Usual cRoutine   = nArgs >= 1  ? x[0]  : __Usual._NIL;
        __Usual aTemArr    = nArgs >= 2  ? x[1]  : __Usual._NIL;
        __Usual cHW        = nArgs >= 3  ? x[2]  : __Usual._NIL;
        __Usual cAddr1     = nArgs >= 4  ? x[3]  : __Usual._NIL;
        __Usual cAddr2     = nArgs >= 5  ? x[4]  : __Usual._NIL;
        __Usual cCity      = nArgs >= 6  ? x[5]  : __Usual._NIL;
        __Usual cState     = nArgs >= 7  ? x[6]  : __Usual._NIL;
        __Usual cZip       = nArgs >= 8  ? x[7]  : __Usual._NIL;
        __Usual cMailAddr1 = nArgs >= 9  ? x[8]  : __Usual._NIL;
        __Usual cMailAddr2 = nArgs >= 10 ? x[9]  : __Usual._NIL;
        __Usual cMailCity  = nArgs >= 11 ? x[10] : __Usual._NIL;
        __Usual cMailState = nArgs >= 12 ? x[11] : __Usual._NIL;
        __Usual cMailZip   = nArgs >= 13 ? x[12] : __Usual._NIL;
        // aTem holds one parsed input row. Each A_ constant is a 1-based column position, so 1 is
        // subtracted for the 0-based indexer. If aTemArr is not an IIndexer, aTem is null and the
        // first indexing throws, but the finally block still copies back the outputs.
        IIndexer aTem = __Usual.ToObject(aTemArr) as IIndexer;

        try
        {
            if (__Usual.__InexactEquals(cRoutine, "FLEV"))
            {
                cAddr1     = aTem[A_ADDRESS1 - 1];
                cAddr2     = Functions.Space(0);
                cCity      = aTem[A_RCITY - 1];
                // The state is fixed rather than read from the row, while the mailing state still
                // comes from its own column.
                cState     = "FL";
                cZip       = aTem[A_ZIP5 - 1];
                cMailAddr1 = aTem[A_MAILADDR1 - 1];
                cMailAddr2 = aTem[A_MAILADDR2 - 1];
                cMailCity  = aTem[A_MAILCITY - 1];
                cMailState = aTem[A_MAILSTATE - 1];
                cMailZip   = aTem[A_MAILZIP - 1];
            }
            else if (__Usual.__InexactEquals(cRoutine, "OCAB"))
            {
                // For OCAB, cHW picks the layout. H fills the residence fields, M and F fill only
                // the mailing fields, and any other value leaves every output as the caller passed
                // it.
                if (__Usual.__InexactEquals(cHW, "H"))
                {
                    cAddr1     = aTem[A_ADDRESS1 - 1];
                    // SeparateAll splits a combined city/state/zip column, and its City, State and
                    // Zip properties are read right after the call, so each use depends on the
                    // immediately preceding SeparateAll.
                    oSepCity.SeparateAll(aTem[A_RCITY - 1]);
                    cAddr2     = Functions.Space(0);
                    cCity      = oSepCity.City;
                    cState     = oSepCity.State;
                    cZip       = oSepCity.Zip;
                }
                else if (__Usual.__InexactEquals(cHW, "M"))
                {
                    cAddr1     = Functions.Space(0);
                    cAddr2     = Functions.Space(0);
                    cCity      = Functions.Space(0);
                    cState     = Functions.Space(0);
                    cZip       = Functions.Space(0);
                    cMailAddr1 = aTem[A_ADDRESS1 - 1];
                    // In this layout the RCITY column is the second mailing line, while ADDRESS2
                    // holds the city/state/zip text that gets split.
                    oSepCity.SeparateAll(aTem[A_ADDRESS2 - 1]);
                    cMailAddr2 = aTem[A_RCITY - 1];
                    cMailCity  = oSepCity.City;
                    cMailState = oSepCity.State;
                    cMailZip   = oSepCity.Zip;
                }
                else if (__Usual.__InexactEquals(cHW, "F"))
                {
                    cAddr1     = Functions.Space(0);
                    cAddr2     = Functions.Space(0);
                    cCity      = Functions.Space(0);
                    cState     = Functions.Space(0);
                    cZip       = Functions.Space(0);
                    // A foreign address is reported back as mailing type M, because cHW is also
                    // written back through the finally block.
                    cHW        = "M";
                    cMailAddr1 = aTem[A_ADDRESS1 - 1];
                    // Include the country as well
                    cMailAddr2 = Functions.AllTrim((string)aTem[A_RCITY - 1]);
                    if (!XSharp.RT.Functions.Empty(aTem[A_COUNTRY - 1]))
                    {
                        // Example: RCITY " PARIS ", ADDRESS2 "75001" and COUNTRY "FRANCE" give
                        // cMailAddr2 "PARIS 75001" and cMailCity "FRANCE". With an empty country,
                        // cMailAddr2 is "PARIS" and cMailCity is "75001". Mailing state and zip
                        // are left as passed in either case.
                        cMailAddr2 = cMailAddr2 + (__Usual)Functions.Space(1) + aTem[A_ADDRESS2 - 1];
                        cMailCity  = aTem[A_COUNTRY - 1];
                    }
                    else
                    {
                        cMailCity  = aTem[A_ADDRESS2 - 1];
                    }
                }
            }
            else if (Functions.Instr((string)cRoutine, "CUAB/CUAR"))
            {
                // The routine name is searched for inside "CUAB/CUAR", so both codes take this
                // branch. The residence line is assembled from the separate house number,
                // direction, street name, street type and apartment columns, with empty strings in
                // the two unused slots.
                cAddr1     = ZipCodes.Functions.XSep2Addr((string)aTem[A_HOUSENUMBER - 1], Functions.Space(0), (string)aTem[A_ST_PREDIR - 1], (string)aTem[A_ST_NAME - 1], (string)aTem[A_ST_TYPE - 1], Functions.Space(0), (string)aTem[A_APARTMENT - 1]);
                cAddr2     = Functions.Space(0);
                cCity      = aTem[A_RCITY - 1];
                cState     = aTem[A_RSTATE - 1];
                cZip       = aTem[A_ZIP5 - 1];
                cMailAddr1 = aTem[A_MAILADDR1 - 1];
                cMailAddr2 = Functions.Space(0);
                cMailCity  = aTem[A_MAILCITY - 1];
                cMailState = aTem[A_MAILSTATE - 1];
                cMailZip   = aTem[A_MAILZIP - 1];
            }
            else if (__Usual.__InexactEquals(cRoutine, "ERAB"))
            {
                // Use the same fields defined for the T2T tags
                cAddr1     = aTem[A_ADDRESS1 - 1];
                // ERAB keeps the second address line, while LUAB below blanks it. Both clear every
                // mailing field.
                cAddr2     = aTem[A_ADDRESS2 - 1];
                cCity      = aTem[A_RCITY - 1];
                cState     = aTem[A_RSTATE - 1];
                cZip       = aTem[A_ZIP5 - 1];
                cMailAddr1 = Functions.Space(0);
                cMailAddr2 = Functions.Space(0);
                cMailCity  = Functions.Space(0);
                cMailState = Functions.Space(0);
                cMailZip   = Functions.Space(0);
            }
            else if (__Usual.__InexactEquals(cRoutine, "LUAB"))
            {
                // Use the same fields defined for the T2T tags
                cAddr1     = aTem[A_ADDRESS1 - 1];
                cAddr2     = Functions.Space(0);
                cCity      = aTem[A_RCITY - 1];
                cState     = aTem[A_RSTATE - 1];
                cZip       = aTem[A_ZIP5 - 1];
                cMailAddr1 = Functions.Space(0);
                cMailAddr2 = Functions.Space(0);
                cMailCity  = Functions.Space(0);
                cMailState = Functions.Space(0);
                cMailZip   = Functions.Space(0);
            }
            else
            {
                // Any other routine maps columns generically. A zero or negative column constant
                // means the input has no such column, so the field becomes an empty string instead
                // of being indexed.
                cAddr1     = A_ADDRESS1  > 0 ? aTem[A_ADDRESS1 - 1]  : (__Usual)Functions.Space(0);
                cAddr2     = A_ADDRESS2  > 0 ? aTem[A_ADDRESS2 - 1]  : (__Usual)Functions.Space(0);
                cCity      = A_RCITY     > 0 ? aTem[A_RCITY - 1]     : (__Usual)Functions.Space(0);
                cState     = A_RSTATE    > 0 ? aTem[A_RSTATE - 1]    : (__Usual)Functions.Space(0);
                cZip       = A_ZIP5      > 0 ? aTem[A_ZIP5 - 1]      : (__Usual)Functions.Space(0);
                cMailAddr1 = A_MAILADDR1 > 0 ? aTem[A_MAILADDR1 - 1] : (__Usual)Functions.Space(0);
                cMailAddr2 = A_MAILADDR2 > 0 ? aTem[A_MAILADDR2 - 1] : (__Usual)Functions.Space(0);
                cMailCity  = A_MAILCITY  > 0 ? aTem[A_MAILCITY - 1]  : (__Usual)Functions.Space(0);
                cMailState = A_MAILSTATE > 0 ? aTem[A_MAILSTATE - 1] : (__Usual)Functions.Space(0);
                cMailZip   = A_MAILZIP   > 0 ? aTem[A_MAILZIP - 1]   : (__Usual)Functions.Space(0);
            }
            // Returns NIL; the real results are only the values the finally block writes into x.
            return __Usual._NIL;
        }
        finally
        {
            // Each write-back is guarded by nArgs, so a caller passing fewer arguments gets only
            // the outputs it has slots for.
            if (nArgs >= 3)  x[2]  = cHW;
            if (nArgs >= 4)  x[3]  = cAddr1;
            if (nArgs >= 5)  x[4]  = cAddr2;
            if (nArgs >= 6)  x[5]  = cCity;
            if (nArgs >= 7)  x[6]  = cState;
            if (nArgs >= 8)  x[7]  = cZip;
            if (nArgs >= 9)  x[8]  = cMailAddr1;
            if (nArgs >= 10) x[9]  = cMailAddr2;
            if (nArgs >= 11) x[10] = cMailCity;
            if (nArgs >= 12) x[11] = cMailState;
            if (nArgs >= 13) x[12] = cMailZip;
        }
    }
}
