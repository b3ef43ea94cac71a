/*
 * Imports rows from a delimited text file into the master table and its linked tables, picking one
 * of several merge routines by the two-character cTip code. XPreShow and the edit and focus
 * handlers preset the import type, the file name and up to two global type/code pairs. PBStart
 * saves the chosen type in the system record, closes the global files, calls OpenFiles, runs
 * MergeImport00, 05, 10 or 11, then reopens the globals and restores the controls. Each merge
 * routine reads the file, puts the form into its run state with EnableDisableControls(0), and
 * walks the rows, calling DoEvents and stopping once lAbortPrint is set. Matched master records
 * get global codes through AddGlobalCode, and MergeImport00 also writes dated amount entries
 * through AddChange0.
 */
using System;
using System.Collections.Generic;
using VO;
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;
using Globals = WindowCommands.Functions;

public partial class SpecialImport : MergeImport
{
    /// <summary>
    /// Controls of the form. The type/code/description triples come in two sets, 1 and 2, and
    /// EditChange2 configures one set or the other. The paired Fx fields show the running counts
    /// while an import runs.
    /// </summary>
    protected XComboBox oDCImportTypeCMB;
    protected VO.GroupBox oDCImportTypeGB;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBSelect;
    protected VO.PushButton oCCPBExcel;
    protected XArraySLE oDCGlobalTypeSLE;
    protected XCodesSLE oDCGlobalCodeSLE;
    protected XDescControl oDCGlobalDSLE;
    protected XDateSLE oDCDate1SLE;
    protected XArraySLE oDCGlobalType2SLE;
    protected XCodesSLE oDCGlobalCode2SLE;
    protected XDescControl oDCGlobalD2SLE;
    protected XDateSLE oDCDate2SLE;
    protected VO.GroupBox oDCGlobalGB;
    protected XPushButton oCCPBStart;
    protected VO.PushButton oCCPBCancel;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected VO.FixedText oDCImportNameFx;
    protected XFixedText oDCInFileFx;
    protected XFixedText oDCFxInFile;
    protected XFixedText oDCProcessedFx;
    protected XFixedText oDCFxProcessed;
    protected XFixedText oDCAddedFx;
    protected XFixedText oDCFxAdded;
    protected XFixedText oDCUpdatedFx;
    protected XFixedText oDCFxUpdated;
    protected XFixedText oDCFxInfo;
    protected XFixedText oDCCode1Fx;
    protected XFixedText oDCCode2Fx;

    /// <summary>
    /// Static, so every instance of the window shares these two values. EditChange2 sets both and
    /// reads them back at once to build the order names and help texts for the code control.
    /// </summary>
    internal static string TypePrefix = "";
    internal static string TypeLabel = "";

    /// <summary>
    /// Writes one dated amount entry for a master record into oIvRopnKsh. It returns false, and
    /// writes nothing, when the amount is zero, the date is empty, or the same date and amount
    /// already exist for that file number. With nAdd zero it first appends a new master record to
    /// oServer. It relies on cDefPGYR, cDefChk and cDefRev, which PBStart loads before any merge
    /// runs.
    /// </summary>
    public virtual __Usual AddChange0(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual nAdd = count >= 1 ? args[0] : __Usual._NIL;
        __Usual oServer = count >= 2 ? args[1] : __Usual._NIL;
        __Usual cPrefix = count >= 3 ? args[2] : __Usual._NIL;
        __Usual csFNAME = count >= 4 ? args[3] : __Usual._NIL;
        __Usual cMName = count >= 5 ? args[4] : __Usual._NIL;
        __Usual cLName = count >= 6 ? args[5] : __Usual._NIL;
        __Usual cSuffix = count >= 7 ? args[6] : __Usual._NIL;
        __Usual cSSN = count >= 8 ? args[7] : __Usual._NIL;
        __Usual dDate = count >= 9 ? args[8] : __Usual._NIL;
        __Usual nAmount = count >= 10 ? args[9] : __Usual._NIL;
        int nFile;
        string cAddress = "";

        // Rejects a zero amount or an empty date before anything is written, so neither table
        // changes.
        if (__Usual.__InexactEquals(nAmount, 0) || RT.Empty(dDate))
        {
            return false;
        }

        // A zero nAdd, which MergeImport00 passes when ChangeAdd returned 0, means the person has
        // no master record yet, so one is created here. Any other value uses the record that is
        // already current on oServer.
        if (__Usual.__InexactEquals(nAdd, 0))
        {
            cAddress = Core.Space(0);
            RT.Send(oServer, "SetOrder", "FILE");
            RT.Send(oServer, "GoBottom");
            // The next file number is the highest existing one plus one, read from the last record
            // in FILE order. For example, if the bottom record holds 1041, the new record gets
            // 1042.
            nFile = (int)(RT.Send(oServer, "FIELDGET", FieldSymbols._fano) + 1);
            RT.Send(oServer, "NoLockAppend");
            RT.Send(oServer, "FIELDPUT", FieldSymbols._fkey, "1");
            RT.Send(oServer, "FIELDPUT", FieldSymbols._fano, nFile);
            // The lookup name is built by XMakeName from the same name parts stored in the
            // separate fields below, with the arguments 50 and 5.
            RT.Send(oServer, "FIELDPUT", FieldSymbols._flookup, Helpers.XMakeName((string)cPrefix, (string)csFNAME, (string)cMName, (string)cLName, (string)cSuffix, 50, 5));
            RT.Send(oServer, "FIELDPUT", FieldSymbols._fpref, cPrefix);
            RT.Send(oServer, "FIELDPUT", FieldSymbols._ffirst, csFNAME);
            RT.Send(oServer, "FIELDPUT", FieldSymbols._fmiddle, cMName);
            RT.Send(oServer, "FIELDPUT", FieldSymbols._flast, cLName);
            RT.Send(oServer, "FIELDPUT", FieldSymbols._fsuff, cSuffix);
            RT.Send(oServer, "FIELDPUT", FieldSymbols._fssn, cSSN);
            RT.Send(oServer, "xReplQ");
            RT.Send(oServer, "XReplDT");
        }
        else
        {
            // For an existing record, the county value is carried into the entry's _ocounty field.
            // For a new record it stays empty.
            nFile = (int)RT.Send(oServer, "FIELDGET", FieldSymbols._fano);
            cAddress = (string)RT.Send(oServer, "FIELDGET", FieldSymbols._fcounty);
        }

        // nTotal starts at the new amount and gains every earlier entry from the same calendar
        // year. The sum then decides the category below.
        __Float nTotal = (__Float)nAmount;
        // The key is the file number right-aligned in 7 characters, so 1042 becomes "   1042".
        if ((bool)oIvRopnKsh.Seek(RT.Str2((__Float)nFile, 7), false, false))
        {
            // The walk ends at the first entry that belongs to another file, at the first entry
            // dated after dDate, or at end of file.
            while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldSymbols._oano), nFile)
                && oIvRopnKsh.FIELDGET(FieldSymbols._odate) <= dDate
                && !(bool)oIvRopnKsh.EoF)
            {
                // An entry with the same date and the same amount counts as already imported.
                // Returning here keeps a re-run of the same file from doubling amounts.
                if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldSymbols._odate), dDate)
                    && __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldSymbols._oamt), nAmount))
                {
                    return false;
                }
                // Only entries in dDate's year add to the running total. Earlier years are passed
                // over but do not stop the walk.
                if (RT.Year((__Date)oIvRopnKsh.FIELDGET(FieldSymbols._odate)) == RT.Year((__Date)dDate))
                {
                    nTotal = (__Float)((__Usual)nTotal + oIvRopnKsh.FIELDGET(FieldSymbols._oamt));
                }
                oIvRopnKsh.Skip(1);
            }
        }
        // A fresh transaction number is taken from XGiveMeANumber before the append and stored in
        // _otrans.
        uint tnNext = Helpers.XGiveMeANumber(FieldSymbols._tno);
        oIvRopnKsh.NoLockAppend();
        oIvRopnKsh.FIELDPUT(FieldSymbols._oano, nFile);
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocode, oDCGlobalCodeSLE.CurrentText);
        oIvRopnKsh.FIELDPUT(FieldSymbols._odesc, oDCGlobalDSLE.CurrentText);
        oIvRopnKsh.FIELDPUT(FieldSymbols._odate, dDate);
        oIvRopnKsh.FIELDPUT(FieldSymbols._oamt, nAmount);
        oIvRopnKsh.FIELDPUT(FieldSymbols._otype, "PC");
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocounty, cAddress);
        oIvRopnKsh.FIELDPUT(FieldSymbols._otrans, tnNext);
        oIvRopnKsh.FIELDPUT(FieldSymbols._occi, "+");
        // The category depends on the year total including this amount. For example, a new 150
        // plus an earlier 80 from the same year gives 230, which is over 200, so "11AI" is stored.
        // A single 150 stores "11A".
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocat, nTotal > (__Float)200 ? "11AI" : "11A");
        // These three defaults come from the branch record read in PBStart. If that has not run,
        // the fields hold whatever they held before.
        oIvRopnKsh.FIELDPUT(FieldSymbols._opgyr, cDefPGYR);
        oIvRopnKsh.FIELDPUT(FieldSymbols._odr, cDefChk);
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocr, cDefRev);
        oIvRopnKsh.FIELDPUT(FieldSymbols._olog, Helpers.GLOcOPERATOR);
        oIvRopnKsh.XReplQ();
        oIvRopnKsh.XReplDT();
        // The count from XopnCount is stored on oIvMaster. In MergeImport00 oServer and oIvMaster
        // are the same object, so this updates the record just added or found.
        oIvMaster.FIELDPUT(FieldSymbols._frecpt, Helpers.XopnCount(nFile, oIvRopnKsh, false));
        return true;
    }

    /// <summary>
    /// Reacts to typing in the file name and global type controls once the base handler has run. A
    /// file name holding a dot shows the open-in-application button. Choosing a global type routes
    /// through EditChange2, and clearing one empties and disables the matching code control.
    /// </summary>
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object oControl = RT.IsNil(oControlEvent) ? null : __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

        // The base handler always runs first. lSkipEdit only suppresses the form-specific
        // reactions below.
        base.EditChange(oControlEvent);

        if (lSkipEdit)
        {
            return __Usual._NIL;
        }

        // The file-name button toggles on every keystroke: "data.csv" contains "." and shows it,
        // while "data" hides it.
        if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._filenamesle)
        {
            if (Core.Instr(".", (string)oDCFileNameSLE.CurrentText))
            {
                oCCPBExcel.Show();
            }
            else
            {
                oCCPBExcel.Hide();
            }
        }
        else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._globaltypesle)
        {
            // A blank type leaves no code to apply, so the code is emptied, cGlobalType is set to
            // a single space and the code control is locked. The merge routines then match none of
            // "G", "V" or "W".
            if (RT.Empty(oDCGlobalTypeSLE.CurrentText))
            {
                oDCGlobalCodeSLE.Buffer = Core.Space(0);
                cGlobalType = Core.Space(1);
                oDCGlobalCodeSLE.Disable();
            }
            else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Receipt"))
            {
                EditChange2("C", 1);
            }
            else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "List"))
            {
                EditChange2("G", 1);
            }
            else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Contact"))
            {
                EditChange2("V", 1);
            }
            else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Worker"))
            {
                EditChange2("W", 1);
            }
        }
        else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._globaltype2sle)
        {
            // The second set mirrors the first. Here the code control is enabled before
            // EditChange2 runs, because EditChange2 does not enable the second code control.
            if (RT.Empty(oDCGlobalType2SLE.CurrentText))
            {
                oDCGlobalCode2SLE.Buffer = Core.Space(0);
                cGlobalType2 = Core.Space(1);
                oDCGlobalCode2SLE.Disable();
            }
            else
            {
                oDCGlobalCode2SLE.Enable();
                if (__Usual.__InexactEquals(oDCGlobalType2SLE.CurrentText, "Receipt"))
                {
                    EditChange2("C", 2);
                }
                else if (__Usual.__InexactEquals(oDCGlobalType2SLE.CurrentText, "List"))
                {
                    EditChange2("G", 2);
                }
                else if (__Usual.__InexactEquals(oDCGlobalType2SLE.CurrentText, "Contact"))
                {
                    EditChange2("V", 2);
                }
                else if (__Usual.__InexactEquals(oDCGlobalType2SLE.CurrentText, "Worker"))
                {
                    EditChange2("W", 2);
                }
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Maps a one-letter type to a table prefix and a label, then points code set 1 or set 2 at
    /// that prefix. For example, "G" gives TypePrefix "List" and TypeLabel "LIST", so ResetOrd
    /// receives "ListCode", "ListDesc" and "LIST". An unknown letter leaves the previous prefix and
    /// label in place.
    /// </summary>
    public virtual __Usual EditChange2(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual cType = count >= 1 ? args[0] : __Usual._NIL;
        __Usual nParact = count >= 2 ? args[1] : __Usual._NIL;

        if (__Usual.__InexactEquals(cType, "C"))
        {
            TypePrefix = "Cont";
            TypeLabel = "RECEIPT";
        }
        else if (__Usual.__InexactEquals(cType, "G"))
        {
            TypePrefix = "List";
            TypeLabel = "LIST";
        }
        else if (__Usual.__InexactEquals(cType, "V"))
        {
            TypePrefix = "Votr";
            TypeLabel = "CONTACT";
        }
        else if (__Usual.__InexactEquals(cType, "W"))
        {
            TypePrefix = "Work";
            TypeLabel = "WORKER";
        }

        // Set 1 records the letter in cGlobalType and enables its code control. Any other nParact
        // configures set 2 and stores the letter in cGlobalType2.
        if (__Usual.__InexactEquals(nParact, 1))
        {
            cGlobalType = (string)cType;
            oDCGlobalCodeSLE.ResetOrd(TypePrefix + "Code", TypePrefix + "Desc", TypeLabel);
            oDCGlobalCodeSLE.Enable();
            oDCGlobalCodeSLE.ParentMs = "Enter the " + TypeLabel + "code to be applied to all imported records.  Hit <F3> to Search.";
            oDCGlobalDSLE.ParentMs = "Enter the description of the " + TypeLabel + "code to be applied to all imported records.  Hit <F3> to Search.";
        }
        else
        {
            cGlobalType2 = (string)cType;
            oDCGlobalCode2SLE.ResetOrd(TypePrefix + "Code", TypePrefix + "Desc", TypeLabel);
            oDCGlobalType2SLE.Show();
            oDCGlobalCode2SLE.Show();
            oDCGlobalCode2SLE.ParentMs = "Enter the " + TypeLabel + "code to be applied to all imported records.  Hit <F3> to Search.";
            oDCGlobalD2SLE.ParentMs = "Enter the description of the " + TypeLabel + "code to be applied to all imported records.  Hit <F3> to Search.";
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// When the import-type combo loses focus, it sets up the global code sets and the default file
    /// for that type. FLAB uses two list codes, ABS_P and ABS_V, and a second visible set. FLEV
    /// uses the single code EV. Every other type hides and clears set 2.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl = (VO.Control)(RT.IsNil(oEditFocusChangeEvent) ? null : __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control")));

        base.EditFocusChange(oEditFocusChangeEvent);

        if (lSkipEdit)
        {
            return __Usual._NIL;
        }

        // Only the lost-focus half of the event is handled. Gaining focus changes nothing.
        if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == FieldSymbols._importtypecmb)
            {
                oDCCode2Fx.TextValue = oDCImportTypeCMB.Value;
                // Instr checks whether the combo value occurs inside "FLAB/FLEV", so both "FLAB"
                // and "FLEV" take this branch.
                if (Core.Instr((string)oDCImportTypeCMB.Value, "FLAB/FLEV"))
                {
                    oDCCode1Fx.Show();
                    oDCGlobalTypeSLE.Buffer = "List";
                    EditChange2("G", 1);
                    // FLAB switches cTip to "07", and PBStart later checks that value after a
                    // successful run to offer deletion of the processed file.
                    if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLAB"))
                    {
                        cTip = "07";
                        oDCCode2Fx.Show();
                        oDCGlobalType2SLE.Show();
                        oDCGlobalType2SLE.Buffer = "List";
                        EditChange2("G", 2);
                        oDCGlobalCodeSLE.Buffer = "ABS_P";
                        oDCGlobalCode2SLE.Buffer = "ABS_V";
                        // The most recent file matching the pattern is filled in only when the
                        // user has not typed a name, so a name they entered is kept.
                        if (RT.Empty(oDCFileNameSLE.CurrentText))
                        {
                            oDCFileNameSLE.CurrentText = Helpers.XGetMostRecent(Helpers.GLOcTEMPPATH + "???_ABL_**.TXT");
                        }
                    }
                    else
                    {
                        oDCCode2Fx.Hide();
                        oDCGlobalType2SLE.Hide();
                        oDCGlobalCodeSLE.Buffer = "EV";
                        oDCGlobalCode2SLE.Buffer = Core.Space(0);
                        if (RT.Empty(oDCFileNameSLE.CurrentText))
                        {
                            oDCFileNameSLE.CurrentText = Helpers.XGetMostRecent(Helpers.GLOcTEMPPATH + "???_EVL_**.TXT");
                        }
                    }
                }
                else
                {
                    // For other types, set 2 is hidden and its type and code buffers are cleared,
                    // so it applies nothing.
                    oDCCode1Fx.Hide();
                    oDCCode2Fx.Hide();
                    oDCGlobalType2SLE.Hide();
                    oDCGlobalType2SLE.Buffer = Core.Space(0);
                    oDCGlobalCode2SLE.Hide();
                    oDCGlobalCode2SLE.Buffer = Core.Space(0);
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Switches the form between its edit state (nParact 1) and its run state (any other value).
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // Edit state: the inputs are unlocked, the progress bar and counters are hidden, and focus
        // returns to the file name.
        if (__Usual.__InexactEquals(nParact, 1))
        {
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
            oDCImportTypeGB.Enable();
            oDCImportTypeCMB.Enable();
            oDCGlobalTypeSLE.Enable();
            oDCGlobalCodeSLE.Enable();
            oDCGlobalType2SLE.Enable();
            oDCGlobalCode2SLE.Enable();
            oDCGlobalGB.Enable();
            oCCPBStart.Enable();
            oCCPBCancel.Enable();

            oDCPrintBar.Hide();
            oDCInFileFx.Hide();
            oDCFxInFile.Hide();
            oDCProcessedFx.Hide();
            oDCFxProcessed.Hide();
            oDCAddedFx.Hide();
            oDCFxAdded.Hide();
            oDCUpdatedFx.Hide();
            oDCFxUpdated.Hide();
            oDCFileNameSLE.SetFocus();
        }
        else
        {
            // Run state: the inputs are locked and the counters are shown. Cancel is left enabled
            // and gets focus while the import loops call DoEvents and check lAbortPrint on each
            // row.
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
            oDCImportTypeGB.Disable();
            oDCImportTypeCMB.Disable();
            oDCGlobalTypeSLE.Disable();
            oDCGlobalCodeSLE.Disable();
            oDCGlobalType2SLE.Disable();
            oDCGlobalCode2SLE.Disable();
            oDCGlobalGB.Disable();
            oCCPBStart.Disable();

            oDCInFileFx.Show();
            oDCFxInFile.Show();
            oDCProcessedFx.Show();
            oDCFxProcessed.Show();
            oDCAddedFx.Show();
            oDCFxAdded.Show();
            oDCUpdatedFx.Show();
            oDCFxUpdated.Show();
            oCCPBCancel.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds the choices for the import-type combo as five {label, code} pairs. The four-letter
    /// codes are the values that PBSelect, EditFocusChange, XPreShow and PBStart compare against,
    /// and PBStart stores in the system record.
    /// </summary>
    public virtual __Usual FillRoutines(params __Usual[] args)
    {
        __Array aArray = new __Array(new __Usual[0]);

        RT.AAdd(aArray, (__Usual)new __Array(new __Usual[] { "Victory VoIP Phone Data", "VVID" }));
        RT.AAdd(aArray, (__Usual)new __Array(new __Usual[] { "Victory VoIP Phones (Mailing List Format)", "VVIL" }));
        RT.AAdd(aArray, (__Usual)new __Array(new __Usual[] { "Franklin Co. Absentee Voters", "FCAB" }));
        RT.AAdd(aArray, (__Usual)new __Array(new __Usual[] { "Florida Absentee Voters", "FLAB" }));
        RT.AAdd(aArray, (__Usual)new __Array(new __Usual[] { "Florida Early Voters", "FLEV" }));

        return (__Usual)aArray;
    }

    /// <summary>
    /// Import for cTip "00". It reads the whole comma-separated file into memory, skips the first
    /// row, and for each row with a name splits "Last, First Middle". It matches or adds the person
    /// through ChangeAdd and records the dated amount with AddChange0. It returns false only when
    /// the file cannot be opened.
    /// </summary>
    public virtual unsafe __Usual MergeImport00(params __Usual[] args)
    {
        bool lGot;
        string cHelp = "";
        string cCurName = "";
        string cData = "";
        string cWork = "";
        string cSSN = "";
        string cLName = "";
        string csFNAME = "";
        string cMName = "";
        string cPrefix = "";
        string cSuffix = "";
        __Array aData, aRow;
        __Float nTotal;
        __Date dDate;
        uint nFind;
        uint nAdded, nChanged;
        int nError;

        lGot = false;
        // The file is opened read-only by its trimmed name. On failure the message is shown and
        // focus goes back to the file name.
        cCurName = Core.AllTrim((string)oDCFileNameSLE.Buffer);
        aData = new __Array(new __Usual[0]);
        Globals.pIMPORT = (void*)Core.FOpen2(cCurName, 0u);
        if ((IntPtr)Globals.pIMPORT != Core.F_ERROR)
        {
            lGot = true;
            // Each line becomes one array row from XComma2Array. nRecords is the total line count,
            // header included.
            while (!Core.FEof((IntPtr)Globals.pIMPORT))
            {
                cData = Core.FReadLine((IntPtr)Globals.pIMPORT);
                aRow = Helpers.XComma2Array(cData, false, 0u);
                RT.AAdd(aData, (__Usual)aRow);
            }
            nRecords = RT.ALen(aData);
        }
        else
        {
            Helpers.MsgBox("Couldn't open " + cCurName, "File Open Error");
        }
        // The handle is closed on both paths, including after a failed open.
        Core.FClose((IntPtr)Globals.pIMPORT);

        if (!lGot)
        {
            oDCFileNameSLE.SetFocus();
            return false;
        }

        nAdded = 0;
        nChanged = 0;

        // If the master table has no SSN order, the index is rebuilt with XCdxfile and the table
        // reopened before SSN order is selected, because ChangeAdd below is given the registration
        // numbers.
        if (__Usual.__InexactEquals(oIvMaster.XOrderNo("SSN"), 0))
        {
            oIvMaster.Close();
            Helpers.XCdxfile("MASTER", 7);
            oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
            oIvMaster.SetOrder("SSN");
        }

        oDCPrintBar.UnitSize = 1;
        oDCPrintBar.Range32 = new __Usual(new VO.Range(1, nRecords));
        oDCPrintBar.Position = 1;
        oDCPrintBar.Show();

        // Locks the inputs before the loop so the file name and codes cannot change mid-run.
        EnableDisableControls(0);

        oDCFxInFile.Buffer = RT.Str2((__Float)nRecords, 7);
        cHelp = "Processing " + Core.LTrim(RT.Str2((__Float)nRecords, 7)) + " records in " + Core.RTrim((string)oDCFileNameSLE.Buffer);
        oDCFxHelp.Buffer = cHelp;

        lStartPrn = true;
        lAbortPrint = false;
        // The loop runs from 2 because row 1 is the header. aData is indexed from zero, hence nInc
        // - 1.
        for (uint nInc = 2; nInc <= nRecords; nInc++)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }

            aRow = (__Array)aData[(int)nInc - 1];
            // Column 6 holds the amount, so a row with fewer than 6 columns stops the run and sets
            // lAbortPrint.
            if (RT.ALen(aRow) < 6)
            {
                lAbortPrint = true;
                break;
            }
            cSSN = Core.AllTrim((string)aRow[0]);

            cWork = Core.AllTrim((string)aRow[1]);
            // Rows with an empty name column are skipped entirely and are not counted as
            // processed.
            if (!RT.Empty(cWork))
            {
                // The name is split at the first comma. For example, "Smith, John A" has its comma
                // at 6, so the last name is "Smith" and the rest is "John A".
                cLName = Core.RTrim(Core.SubStr3(cWork, 1, Core.At(",", cWork) - 1));
                csFNAME = Core.LTrim(Core.SubStr2(cWork, Core.At(",", cWork) + 1));
                dDate = RT.CToD((string)aRow[2]);
                nTotal = (__Float)RT.Val((string)aRow[5]);

                // A name given entirely in upper case is passed through LowFld. Mixed-case names
                // are kept as given.
                if (cLName == Core.Upper(cLName) && !RT.Empty(cLName))
                {
                    cLName = Helpers.LowFld(cLName);
                }
                if (csFNAME == Core.Upper(csFNAME) && !RT.Empty(csFNAME))
                {
                    csFNAME = Helpers.LowFld(csFNAME);
                }
                // The first name is split at its first space: "John A" gives first name "John" and
                // middle name "A". Without a space the middle name is empty.
                if (Core.Instr(Core.Space(1), csFNAME))
                {
                    nFind = Core.At(Core.Space(1), csFNAME);
                    cMName = Core.LTrim(Core.SubStr2(csFNAME, nFind));
                    csFNAME = Core.SubStr3(csFNAME, 1, nFind - 1);
                }
                else
                {
                    cMName = Core.Space(0);
                }

                cPrefix = Core.Space(0);
                cSuffix = Core.Space(0);
                // XSepSuff receives the prefix, last name and suffix in an array and may rewrite
                // the elements, so all three are read back afterwards.
                __Usual[] aSuff = new __Usual[] { cPrefix, cLName, cSuffix };
                Helpers.XSepSuff(aSuff);
                cPrefix = (string)aSuff[0];
                cLName = (string)aSuff[1];
                cSuffix = (string)aSuff[2];

                // ChangeAdd matches or adds the person by name in the master table. A negative
                // result skips the row, zero counts as added, and a positive value counts as
                // updated.
                nError = Helpers.ChangeAdd(oIvMaster, "1", csFNAME, cMName, cLName, cSuffix, Core.Space(0), Core.Space(0), Core.Space(0), Core.Space(0), cSSN, Globals.cLocCode, true, "NAME");

                // AddChange0's result is ignored, so a duplicate or zero amount still increments
                // the added or updated counter.
                if (nError >= 0)
                {
                    AddChange0(nError, new __Usual(oIvMaster), cPrefix, csFNAME, cMName, cLName, cSuffix, cSSN, dDate, nTotal);
                    if (nError == 0)
                    {
                        oDCFxAdded.Buffer = RT.Str2((__Float)(++nAdded), 7);
                    }
                    else if (nError > 0)
                    {
                        oDCFxUpdated.Buffer = RT.Str2((__Float)(++nChanged), 7);
                    }
                }
                // The processed counter shows the row position, header included, so the last row
                // of a 100-line file shows 100.
                oDCFxProcessed.Buffer = RT.Str2((__Float)nInc, 7);
                oDCPrintBar.Advance(1);
            }
        }

        return true;
    }

    /// <summary>
    /// Merge for cTip values "05", "06" and "08". For each row it looks up the master record by
    /// number, writes a short code into the poll field and applies the global code. Unmatched
    /// numbers are counted in the first counter, which PBStart relabels "Not Found". It returns
    /// false if a row is too short.
    /// </summary>
    public virtual unsafe __Usual MergeImport05(params __Usual[] args)
    {
        bool lGot;
        string cVM = "";
        string cHelp = "";
        string cCurName = "";
        string cData = "";
        string cPoll = "";
        string cCode = "";
        __Array aData, aRow;
        bool lFound;
        uint nLen;
        int nNum;

        lGot = false;
        cCurName = Core.AllTrim((string)oDCFileNameSLE.Buffer);
        aData = new __Array(new __Usual[0]);
        Globals.pIMPORT = (void*)Core.FOpen2(cCurName, 0u);
        if ((IntPtr)Globals.pIMPORT != Core.F_ERROR)
        {
            // CheckImportCSV is called only once the open succeeded. Its result decides whether
            // the rows are read, and cLineTerm is then used to choose how lines are read.
            lGot = (bool)CheckImportCSV(new __Usual(oDCFxHelp), new __Usual(oDCFxProcessed));
        }
        if (lGot)
        {
            while (!Core.FEof((IntPtr)Globals.pIMPORT))
            {
                // Lines ending in CR LF use FReadLine. Any other terminator uses XReadLine with
                // cLineTerm. Both read at most 256 bytes per line.
                if (cLineTerm == "\r\n")
                {
                    cData = Core.FReadLine((IntPtr)Globals.pIMPORT, 256);
                }
                else
                {
                    cData = Globals.XReadLine(Globals.pIMPORT, 256, cLineTerm);
                }
                aRow = Helpers.XComma2Array(cData, false, 0u);
                RT.AAdd(aData, (__Usual)aRow);
            }
            nRecords = RT.ALen(aData);
        }
        else
        {
            Helpers.MsgBox("Couldn't open " + cCurName, "File Open Error");
        }
        Core.FClose((IntPtr)Globals.pIMPORT);

        if (!lGot)
        {
            oDCFileNameSLE.SetFocus();
            return false;
        }

        nAdded = 0;
        nChanged = 0;

        oDCPrintBar.InitShow(nRecords);

        EnableDisableControls(0);

        oDCFxInFile.Buffer = RT.Str2((__Float)nRecords, 7);
        cHelp = "Processing " + Core.LTrim(RT.Str2((__Float)nRecords, 7)) + " records in " + Core.RTrim((string)oDCFileNameSLE.Buffer);
        oDCFxHelp.Buffer = cHelp;

        lStartPrn = true;
        lAbortPrint = false;
        // Row 1 is skipped as the header. A row with fewer than 2 columns aborts the run.
        for (uint nInc = 2; nInc <= nRecords; nInc++)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }

            aRow = (__Array)aData[(int)nInc - 1];
            nLen = RT.ALen(aRow);
            // The first two columns are the least that the non-"06" layout reads.
            if (nLen < 2)
            {
                lAbortPrint = true;
                break;
            }

            // The "06" layout reads columns 3 to 5, so short rows are padded with single spaces up
            // to 5 columns to keep those reads in range.
            if (cTip == "06")
            {
                if (nLen < 5)
                {
                    while (RT.ALen(aRow) < 5)
                    {
                        RT.AAdd(aRow, Core.Space(1));
                    }
                }
                nNum = (int)RT.Val(Core.AllTrim((string)aRow[2]));
                // The code is the first letter of column 4 plus the first letter of column 5, in
                // upper case. If column 5 says "END CALL", the second letter becomes "X":
                // "yes"/"end call" gives "YE" and then "YX".
                cCode = Core.Upper(RT.PadR(aRow[3], 1, " ") + RT.PadR(aRow[4], 1, " "));
                if (Core.Upper((string)aRow[4]) == "END CALL")
                {
                    cCode = Core.SubStr3(cCode, 1, 1) + "X";
                }
            }
            else
            {
                nNum = (int)RT.Val(Core.AllTrim((string)aRow[0]));
                cCode = Core.Upper(Core.SubStr3((string)aRow[1], 1, 1));
            }

            // The master table is searched with the number from the row in its current order. Only
            // matched records are changed.
            lFound = (bool)oIvMaster.Seek(nNum, false, false);
            if (!lFound)
            {
                oDCFxAdded.Buffer = RT.Str2((__Float)(++nAdded), 7);
            }
            else
            {
                oDCFxUpdated.Buffer = RT.Str2((__Float)(++nChanged), 7);
                cVM = (string)oIvMaster.FIELDGET(FieldSymbols._fcounty);
                if (cTip == "06")
                {
                    // The 2-character code replaces positions 5 and 6 of the poll field:
                    // "ABCDEFGH" with "YX" becomes "ABCDYXGH".
                    cPoll = Core.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fpoll), 1, 4) + cCode + Core.SubStr2((string)oIvMaster.FIELDGET(FieldSymbols._fpoll), 7);
                }
                else
                {
                    // The 1-character code replaces position 4 of the poll field: "ABCDEFGH" with
                    // "Y" becomes "ABCYEFGH".
                    cPoll = Core.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fpoll), 1, 3) + cCode + Core.SubStr2((string)oIvMaster.FIELDGET(FieldSymbols._fpoll), 5);
                }
                oIvMaster.FIELDPUT(FieldSymbols._fpoll, cPoll);
                oIvMaster.XReplDT();
                // The global code goes to the table for the chosen type, "G", "V" or "W". A
                // Receipt type ("C") or a blank type writes no code in this routine.
                if (cGlobalType == "G")
                {
                    AddGlobalCode(nNum, cVM, oIvGopnKsh, 1, false, dToday);
                }
                else if (cGlobalType == "V")
                {
                    AddGlobalCode(nNum, cVM, oIvVopnKsh, 1, false, dToday);
                }
                else if (cGlobalType == "W")
                {
                    AddGlobalCode(nNum, cVM, oIvWopnKsh, 1, false, dToday);
                }
            }

            oDCFxProcessed.Buffer = RT.Str2((__Float)nInc, 7);
            oDCPrintBar.Advance(1);
        }

        // A short row sets lAbortPrint, so the run reports failure and PBStart leaves the window
        // open.
        return !lAbortPrint;
    }

    /// <summary>
    /// Import for cTip "10": a tab-separated file with a fixed column layout. Each row is matched
    /// or added by ChangeAdd. The precinct is resolved through oIvPctKsh, adding it when new, and
    /// the global code is applied. New people get a full master record. Existing ones get their
    /// name and district fields refreshed, and a changed address goes to oIvMastr2.
    /// </summary>
    public virtual unsafe __Usual MergeImport10(params __Usual[] args)
    {
        uint nInc;
        int nFile, nLastFile, nError, nCong, nSenate, nHouse;
        bool lGot, lCoded;
        string cCounty = "";
        string cHelp = "";
        string cFileName = "";
        string cData = "";
        string cFirst = "";
        string cMiddle = "";
        string cLast = "";
        string cSuffix = "";
        string cAddr1 = "";
        string cAddr2 = "";
        string cCity = "";
        string cState = "";
        string cZip = "";
        string cPREC = "";
        string cLD = "";
        string cVMWard = "";
        string cPrecinct = "";
        string cRegNum = "";
        string cParty = "";
        string cDOB = "";
        string cPhone = "";
        __Date dREGDATE;
        __Array aRow;

        // These are 1-based column positions in the row, subtracted by one when indexing. For
        // example, the first name is column 22, read as aRow[21].
        Globals.A_PRECINCT = 1;
        Globals.A_PREC = 2;
        Globals.A_GEO1 = 4;
        Globals.A_LD = 7;
        Globals.A_SD = 8;
        Globals.A_CD = 9;
        Globals.A_PARTY = 16;
        Globals.A_PHONE = 18;
        Globals.A_REGDATE = 19;
        Globals.A_REG_NUM = 20;
        Globals.A_DOB = 21;
        Globals.A_FIRSTNAME = 22;
        Globals.A_MNAME = 23;
        Globals.A_LASTNAME = 24;
        Globals.A_SUFFIX = 25;
        Globals.A_ADDRESS1 = 26;
        Globals.A_ADDRESS2 = 27;
        Globals.A_RCITY = 30;
        Globals.A_RSTATE = 31;
        Globals.A_ZIP5 = 32;
        Globals.A_ZIP4 = 33;

        // The county value "25" is written to every record this run creates or refreshes and
        // prefixes each precinct key.
        cCounty = "25";
        // A single timestamp, DToS of today followed by Time24, is taken once so every record
        // written in this run carries the same value in Fdt.
        Globals.cDATETIME = RT.DToS(RT.Today()) + Core.Time24();
        lGot = false;

        // The highest file number is read in FILE order before switching to SSN order. New records
        // are then numbered upward from it with ++nLastFile.
        cFileName = Core.AllTrim((string)oDCFileNameSLE.Buffer);
        oIvMaster.SetOrder("FILE");
        oIvMaster.GoBottom();
        nLastFile = (int)oIvMaster.FIELDGET(FieldSymbols._fano);

        // A missing SSN order is rebuilt with XCdxfile and the table reopened. SSN order is then
        // selected whether or not a rebuild happened.
        if (__Usual.__InexactEquals(oIvMaster.XOrderNo("SSN"), 0))
        {
            oIvMaster.Close();
            Helpers.XCdxfile("MASTER", 7);
            oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
        }

        oIvMaster.SetOrder("SSN");

        Globals.pIMPORT = (void*)Core.FOpen2(cFileName, 0u);
        if ((IntPtr)Globals.pIMPORT != Core.F_ERROR)
        {
            lGot = (bool)CheckImportCSV(new __Usual(oDCFxHelp), new __Usual(oDCFxProcessed));
        }

        if (!lGot)
        {
            Helpers.MsgBox("Couldn't open " + cFileName, "File Open Error");
            Core.FClose((IntPtr)Globals.pIMPORT);
            oDCFileNameSLE.SetFocus();
            return false;
        }

        nInc = 0;
        nAdded = 0;
        nChanged = 0;

        oDCPrintBar.InitShow(nRecords);

        EnableDisableControls(0);

        oDCFxInFile.Buffer = RT.Str2((__Float)nRecords, 7);
        cHelp = "Processing " + Core.LTrim(RT.Str2((__Float)nRecords, 7)) + " records in " + Core.RTrim((string)oDCFileNameSLE.Buffer);
        oDCFxHelp.Buffer = cHelp;

        lStartPrn = true;
        lAbortPrint = false;

        // The handle is rewound to the start, and the first line is read and thrown away as the
        // header. nRecords is not assigned in this method, so the progress range uses its value as
        // it stands.
        XSharp.Core.Functions.FSeek((__Usual)Globals.pIMPORT, 0);
        if (cLineTerm == "\r\n")
        {
            cData = Core.FReadLine((IntPtr)Globals.pIMPORT, 1024);
        }
        else
        {
            cData = Globals.XReadLine(Globals.pIMPORT, 1024, cLineTerm);
        }

        while (!Core.FEof((IntPtr)Globals.pIMPORT))
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }

            if (cLineTerm == "\r\n")
            {
                cData = Core.FReadLine((IntPtr)Globals.pIMPORT, 1024);
            }
            else
            {
                cData = Globals.XReadLine(Globals.pIMPORT, 1024, cLineTerm);
            }
            // The rows are split on tabs, unlike the comma-based routines. A row with fewer than 2
            // columns aborts the run.
            aRow = Helpers.XTab2Array(cData, false, 0u);

            if (RT.ALen(aRow) < 2)
            {
                lAbortPrint = true;
                break;
            }
            cFirst = (string)aRow[Globals.A_FIRSTNAME - 1];
            cMiddle = (string)aRow[Globals.A_MNAME - 1];
            cLast = (string)aRow[Globals.A_LASTNAME - 1];
            cSuffix = (string)aRow[Globals.A_SUFFIX - 1];
            // StrTran replaces each pair of spaces with one in a single pass, so two spaces become
            // one and a run of four becomes two.
            cAddr1 = RT.StrTran(aRow[Globals.A_ADDRESS1 - 1], Core.Space(2), Core.Space(1));
            cAddr2 = (string)aRow[Globals.A_ADDRESS2 - 1];
            cCity = (string)aRow[Globals.A_RCITY - 1];
            cState = (string)aRow[Globals.A_RSTATE - 1];
            // The ZIP+4 part is appended only when present: "43215" and "1234" give "43215-1234",
            // and otherwise the 5-digit value stands alone.
            cZip = Core.AllTrim((string)aRow[Globals.A_ZIP5 - 1]);
            if (!RT.Empty(aRow[Globals.A_ZIP4 - 1]))
            {
                cZip = RT.PadR(cZip, 5, " ") + "-" + (string)aRow[Globals.A_ZIP4 - 1];
            }

            // The precinct key is "25" followed by the left-trimmed precinct column, padded to 10
            // characters: " 123" becomes "25123" plus five spaces.
            cPREC = RT.PadR("25" + Core.LTrim((string)aRow[Globals.A_PREC - 1]), 10, " ");

            cLD = (string)aRow[Globals.A_GEO1 - 1];
            cPrecinct = Core.AllTrim((string)aRow[Globals.A_PRECINCT - 1]);
            nCong = (int)RT.Val((string)aRow[Globals.A_CD - 1]);
            nSenate = (int)RT.Val((string)aRow[Globals.A_SD - 1]);
            nHouse = (int)RT.Val((string)aRow[Globals.A_LD - 1]);
            // The registration number is left-padded with zeros to 9 digits, "12345" becoming
            // "000012345". This value is passed to ChangeAdd and stored in _fssn.
            cRegNum = RT.PadL(Core.AllTrim((string)aRow[Globals.A_REG_NUM - 1]), 9, "0");
            cParty = (string)aRow[Globals.A_PARTY - 1];
            cDOB = (string)aRow[Globals.A_DOB - 1];
            cPhone = Helpers.XFixPhone((string)aRow[Globals.A_PHONE - 1]);
            dREGDATE = RT.CToD((string)aRow[Globals.A_REGDATE - 1]);

            // A known precinct supplies the stored district, ward and precinct values, overriding
            // the row's own columns.
            if ((bool)oIvPctKsh.Seek(cPREC, false, false))
            {
                cLD = (string)oIvPctKsh.FIELDGET(FieldSymbols._fmuntwp);
                cVMWard = (string)oIvPctKsh.FIELDGET(FieldSymbols._fward);
                cPrecinct = (string)oIvPctKsh.FIELDGET(FieldSymbols._fpct);
            }
            else
            {
                // An unknown precinct is appended with its raw name and district. The ward and
                // precinct are then derived from the name and stored, so later rows with the same
                // key find them.
                oIvPctKsh.NoLockAppend();
                oIvPctKsh.FIELDPUT(FieldSymbols._prec_code, cPREC);
                oIvPctKsh.FIELDPUT(FieldSymbols._fcounty, cCounty);
                oIvPctKsh.FIELDPUT(FieldSymbols._flocation, cPrecinct);
                oIvPctKsh.FIELDPUT(FieldSymbols._fmuntwp, cLD);
                // The district text is removed from the precinct name and the ward is the part
                // before "-", zero-padded to 2. For example, "CITY 5-A" with district "CITY" gives
                // precinct "5-A" and ward "05".
                cPrecinct = Core.AllTrim(RT.StrTran(cPrecinct, cLD));
                if (Core.Instr("-", cPrecinct))
                {
                    cVMWard = Core.LTrim(Core.SubStr3(cPrecinct, 1, Core.At("-", cPrecinct) - 1));
                    cVMWard = RT.PadL(cVMWard, 2, "0");
                }
                else
                {
                    cVMWard = Core.Space(0);
                }
                oIvPctKsh.FIELDPUT(FieldSymbols._fward, cVMWard);
                oIvPctKsh.FIELDPUT(FieldSymbols._fpct, cPrecinct);
            }

            // ChangeAdd receives the name and address as read. Only afterwards are they passed
            // through LowCaseFields for storage.
            nError = Helpers.ChangeAdd(oIvMaster, "1", cFirst, cMiddle, cLast, cSuffix, cAddr1, cCity, cState, cZip, cRegNum, Globals.cLocCode, true, "NAME");

            // Slots 0, 8 and 9 are blank placeholders. Only slots 1 to 7 are read back after
            // LowCaseFields.
            __Usual[] aFields = new __Usual[]
            {
                Core.Space(0),
                (__Usual)cFirst,
                (__Usual)cMiddle,
                (__Usual)cLast,
                (__Usual)cSuffix,
                (__Usual)cAddr1,
                (__Usual)cAddr2,
                (__Usual)cCity,
                Core.Space(0),
                Core.Space(0)
            };
            LowCaseFields(aFields);
            cFirst = (string)aFields[1];
            cMiddle = (string)aFields[2];
            cLast = (string)aFields[3];
            cSuffix = (string)aFields[4];
            cAddr1 = (string)aFields[5];
            cAddr2 = (string)aFields[6];
            cCity = (string)aFields[7];

            // A zero from ChangeAdd appends a new master record with the next file number and
            // today's entry date. Any other value uses the current record's file number.
            if (nError == 0)
            {
                oIvMaster.NoLockAppend();
                oIvMaster.FIELDPUT(FieldSymbols._fano, ++nLastFile);
                oIvMaster.FIELDPUT(FieldSymbols._fedate, dToday);
                nFile = nLastFile;
            }
            else
            {
                // This file number is the one passed to AddGlobalCode and used for the oIvMastr2
                // lookup.
                nFile = (int)oIvMaster.FIELDGET(FieldSymbols._fano);
            }

            // lCoded stays false for a Receipt or blank type, so an existing record is only
            // refreshed when a list, contact or worker code was newly added.
            lCoded = false;
            if (cGlobalType == "G")
            {
                lCoded = (bool)AddGlobalCode(nFile, cCounty, oIvGopnKsh, 1, true, dToday);
            }
            else if (cGlobalType == "V")
            {
                lCoded = (bool)AddGlobalCode(nFile, cCounty, oIvVopnKsh, 1, true, dToday);
            }
            else if (cGlobalType == "W")
            {
                lCoded = (bool)AddGlobalCode(nFile, cCounty, oIvWopnKsh, 1, true, dToday);
            }

            // Master fields are written for a new record and when a global code was newly added. A
            // record that already had the code is left unchanged and is not counted as updated.
            if (lCoded || nError == 0)
            {
                oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
                oIvMaster.FIELDPUT(FieldSymbols._flookup, Helpers.XMakeName(Core.Space(0), cFirst, cMiddle, cLast, cSuffix, 50, 5));
                oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFirst);
                oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMiddle);
                oIvMaster.FIELDPUT(FieldSymbols._flast, cLast);
                oIvMaster.FIELDPUT(FieldSymbols._fsuff, cSuffix);
                oIvMaster.FIELDPUT(FieldSymbols._fdob, cDOB);
                oIvMaster.FIELDPUT(FieldSymbols._fparty, cParty);
                oIvMaster.FIELDPUT(FieldSymbols._fregdate, dREGDATE);
                oIvMaster.FIELDPUT(FieldSymbols._fcounty, cCounty);
                oIvMaster.FIELDPUT(FieldSymbols._fssn, cRegNum);
                oIvMaster.FIELDPUT(FieldSymbols._fpctcode, cPREC);
                oIvMaster.FIELDPUT(FieldSymbols._fcong, nCong);
                oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSenate);
                oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
                oIvMaster.FIELDPUT(FieldSymbols._fupdate, RT.Today());
                oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, cLD);
                oIvMaster.FIELDPUT(FieldSymbols._fward, cVMWard);
                oIvMaster.FIELDPUT(FieldSymbols._fpct, cPrecinct);
                oIvMaster.FIELDPUT(FieldSymbols.Fdt, Globals.cDATETIME);
                oIvMaster.FIELDPUT(FieldSymbols._flog, "FCBOE");
                if (nError == 0)
                {
                    // Only a new record gets the phone, the address and "M" in _fahw here, and
                    // only new records raise the added count.
                    oIvMaster.FIELDPUT(FieldSymbols._ft1, cPhone);
                    oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAddr1);
                    oIvMaster.FIELDPUT(FieldSymbols._faddr2, cAddr2);
                    oIvMaster.FIELDPUT(FieldSymbols._fcity, cCity);
                    oIvMaster.FIELDPUT(FieldSymbols._fstate, cState);
                    oIvMaster.FIELDPUT(FieldSymbols._fzip, cZip);
                    oIvMaster.FIELDPUT(FieldSymbols._fahw, "M");
                    oIvMaster.XReplQ();
                    oDCFxAdded.Buffer = RT.Str2((__Float)(++nAdded), 7);
                }
                else if (RT.Empty(oIvMaster.FIELDGET(FieldSymbols._ft1)))
                {
                    // An existing record with an empty phone takes the imported phone. It is
                    // counted as updated only on this path, so a record that already has a phone
                    // is refreshed but not counted.
                    oIvMaster.FIELDPUT(FieldSymbols._ft1, cPhone);
                    // The address and city are compared without regard to case. If either differs,
                    // the master address is left alone, _fehw is set to "M", and the imported
                    // address goes to oIvMastr2.
                    if (Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._faddr1)) != Core.Upper(cAddr1)
                        || Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._fcity)) != Core.Upper(cCity))
                    {
                        oIvMaster.FIELDPUT(FieldSymbols._fehw, "M");
                        // The oIvMastr2 row is keyed by file number and created on first use, so
                        // repeat imports overwrite one row per person.
                        if (!(bool)oIvMastr2.Seek(nFile, false, false))
                        {
                            oIvMastr2.NoLockAppend();
                            oIvMastr2.FIELDPUT(FieldSymbols._fano, nFile);
                            oIvMastr2.XReplQ();
                        }
                        oIvMastr2.FIELDPUT(FieldSymbols._faddr1, cAddr1);
                        oIvMastr2.FIELDPUT(FieldSymbols._faddr2, cAddr2);
                        oIvMastr2.FIELDPUT(FieldSymbols._fcity, cCity);
                        oIvMastr2.FIELDPUT(FieldSymbols._fstate, cState);
                        oIvMastr2.FIELDPUT(FieldSymbols._fzip, cZip);
                        oIvMastr2.XReplDT();
                    }
                    oDCFxUpdated.Buffer = RT.Str2((__Float)(++nChanged), 7);
                }
            }
            // The processed counter here counts data rows from one, because the header was
            // consumed before the loop.
            oDCFxProcessed.Buffer = RT.Str2((__Float)(++nInc), 7);
            oDCPrintBar.Advance(1);
        }
        Core.FClose((IntPtr)Globals.pIMPORT);

        return !lAbortPrint;
    }

    /// <summary>
    /// Merge for cTip "11". It reads a comma-separated file, finds each master record by the number
    /// in the third column, and applies the global code with the date from the first date control.
    /// Unmatched numbers are counted as "Not Found".
    /// </summary>
    public virtual unsafe __Usual MergeImport11(params __Usual[] args)
    {
        bool lGot;
        string cVM = "";
        string cHelp = "";
        string cFileName = "";
        string cData = "";
        __Array aData, aRow;
        bool lFound;
        uint nInc;
        int nNum;
        // An empty date control falls back to today's date from XDateToday.
        __Date dNewDate = (__Date)oDCDate1SLE.Buffer;

        if (RT.Empty(dNewDate))
        {
            dNewDate = Helpers.XDateToday();
        }

        lGot = false;
        cFileName = Core.AllTrim((string)oDCFileNameSLE.Buffer);
        aData = new __Array(new __Usual[0]);
        Globals.pIMPORT = (void*)Core.FOpen2(cFileName, 0u);
        if ((IntPtr)Globals.pIMPORT != Core.F_ERROR)
        {
            lGot = (bool)CheckImportCSV(new __Usual(oDCFxHelp), new __Usual(oDCFxProcessed));
        }
        if (lGot)
        {
            while (!Core.FEof((IntPtr)Globals.pIMPORT))
            {
                if (cLineTerm == "\r\n")
                {
                    cData = Core.FReadLine((IntPtr)Globals.pIMPORT, 256);
                }
                else
                {
                    cData = Globals.XReadLine(Globals.pIMPORT, 256, cLineTerm);
                }
                aRow = Helpers.XComma2Array(cData, false, 0u);
                RT.AAdd(aData, (__Usual)aRow);
            }
            nRecords = RT.ALen(aData);
        }
        else
        {
            Helpers.MsgBox("Couldn't open " + cFileName, "File Open Error");
        }
        Core.FClose((IntPtr)Globals.pIMPORT);

        if (!lGot)
        {
            oDCFileNameSLE.SetFocus();
            return false;
        }

        nAdded = 0;
        nChanged = 0;

        oDCPrintBar.InitShow(nRecords);

        EnableDisableControls(0);

        oDCFxInFile.Buffer = RT.Str2((__Float)nRecords, 7);
        cHelp = "Processing " + Core.LTrim(RT.Str2((__Float)nRecords, 7)) + " records in " + Core.RTrim((string)oDCFileNameSLE.Buffer);
        oDCFxHelp.Buffer = cHelp;

        lStartPrn = true;
        lAbortPrint = false;

        // The header is skipped only when the first row's third column reads "VOTERID" in any
        // case. Otherwise processing starts at row 1.
        for (nInc = Core.Upper((string)aData[0, 2]) == "VOTERID" ? 2u : 1u; nInc <= nRecords; nInc++)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }

            aRow = (__Array)aData[(int)nInc - 1];
            if (RT.ALen(aRow) < 2)
            {
                lAbortPrint = true;
                break;
            }
            // The third column, index 2, holds the number looked up in the master table.
            nNum = (int)RT.Val(Core.AllTrim((string)aRow[2]));
            lFound = (bool)oIvMaster.Seek(nNum, false, false);
            if (!lFound)
            {
                oDCFxAdded.Buffer = RT.Str2((__Float)(++nAdded), 7);
            }
            else
            {
                cVM = (string)oIvMaster.FIELDGET(FieldSymbols._fcounty);
                oDCFxUpdated.Buffer = RT.Str2((__Float)(++nChanged), 7);
                if (cGlobalType == "G")
                {
                    AddGlobalCode(nNum, cVM, oIvGopnKsh, 1, false, dNewDate);
                }
                else if (cGlobalType == "V")
                {
                    AddGlobalCode(nNum, cVM, oIvVopnKsh, 1, false, dNewDate);
                }
                else if (cGlobalType == "W")
                {
                    AddGlobalCode(nNum, cVM, oIvWopnKsh, 1, false, dNewDate);
                }
            }
            oDCFxProcessed.Buffer = RT.Str2((__Float)nInc, 7);
            oDCPrintBar.Advance(1);
        }

        // The result is false when a short row aborted the run, so PBStart keeps the window open.
        return !lAbortPrint;
    }

    /// <summary>
    /// Opens the named file through ShellExecute with the OpenKeyword2 verb and show command 1, or
    /// reports that the file does not exist.
    /// </summary>
    public virtual unsafe __Usual PBExcel(params __Usual[] args)
    {
        List<IntPtr> pszList = new List<IntPtr>();
        string cFile;
        bool lGot;

        try
        {
            cFile = "";
            cFile = Core.AllTrim((string)oDCFileNameSLE.CurrentText);
            lGot = Core.File(cFile);
            if (lGot)
            {
                // String2Psz converts the file name to unmanaged memory and records it in pszList.
                VOWin32APILibrary.Functions.ShellExecute(null, OpenKeywords.OpenKeyword2, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cFile, pszList)), default(__Psz), default(__Psz), 1);
            }
            else
            {
                Helpers.MsgBox(cFile + " doesn't exist.", "Invalid File Name");
            }
        }
        finally
        {
            // The finally block frees every converted string, even when ShellExecute throws.
            XSharp.Internal.CompilerServices.String2PszRelease(pszList);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Shows a file dialog whose initial pattern and filter follow the import type. Whatever
    /// FileName the dialog returns is written into the file-name control.
    /// </summary>
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        VO.OpenDialog oFD;
        // FLEV and FLAB start from their file-name patterns in the temp folder, FCAB from any
        // .TXT, and every other type from .CSV with a .DBF choice.
        if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLEV"))
        {
            oFD = new VO.OpenDialog(new __Usual(this), Helpers.GLOcTEMPPATH + "???_EVL_**.TXT");
            oFD.SetFilter((__Usual)new __Array(new __Usual[] { "*.TXT" }), (__Usual)new __Array(new __Usual[] { "Florida Early Voter Files" }), 1);
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FCAB"))
        {
            oFD = new VO.OpenDialog(new __Usual(this), Helpers.GLOcTEMPPATH + "*.TXT");
            oFD.SetFilter((__Usual)new __Array(new __Usual[] { "*.TXT" }), (__Usual)new __Array(new __Usual[] { "Franklin County BOE Voter Files" }), 1);
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLAB"))
        {
            oFD = new VO.OpenDialog(new __Usual(this), Helpers.GLOcTEMPPATH + "???_ABL_**.TXT");
            oFD.SetFilter((__Usual)new __Array(new __Usual[] { "*.TXT" }), (__Usual)new __Array(new __Usual[] { "Florida Absentee Voter Files" }), 1);
        }
        else
        {
            oFD = new VO.OpenDialog(new __Usual(this), Helpers.GLOcTEMPPATH + "*.CSV");
            oFD.SetFilter((__Usual)new __Array(new __Usual[] { "*.CSV", "*.DBF" }), (__Usual)new __Array(new __Usual[] { "Comma-Separated", "FoxPro Files" }), 1);
        }
        oFD.Show();
        oDCFileNameSLE.Buffer = oFD.FileName;
        oFD.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the import. It captures the global codes and branch defaults, remembers the chosen
    /// type, swaps the global files for the import's own files, dispatches on cTip, and then
    /// restores the globals. On success the window closes. The controls are always returned to
    /// their edit state.
    /// </summary>
    public virtual __Usual PBStart(params __Usual[] args)
    {
        bool lGot = false;
        string cHoldErase = "";

        // The control buffers are copied into fields here, before the run starts, so the merge
        // routines work with these copies.
        cGlobalCode = (string)oDCGlobalCodeSLE.Buffer;
        cGlobalDesc = (string)oDCGlobalDSLE.Buffer;
        cGlobalCode2 = (string)oDCGlobalCode2SLE.Buffer;
        cGlobalDesc2 = (string)oDCGlobalD2SLE.Buffer;
        dToday = Helpers.XDateToday();

        Helpers.GLOoIVBRANCH.GoTo(Helpers.GLOnBRNRECNO);
        // cDefPGYR is 5 characters taken from position 18 of the branch setup field.
        cDefPGYR = Core.SubStr3((string)Helpers.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20setup), 18, 5);
        cDefRev = (string)Helpers.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20rev);
        cDefChk = (string)Helpers.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20chk);

        // The import type is spliced into positions 15 to 18 of the system field, padded to 4,
        // while positions 1 to 14 and 19 onward are kept. XPreShow reads the same 4 characters
        // back to preselect the last type used.
        cHoldErase = Core.SubStr3((string)Helpers.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 1, 14) + RT.PadR(oDCImportTypeCMB.Value, 4, " ") + Core.SubStr2((string)Helpers.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 19);
        // The system record is locked for the write, then unlocked and committed.
        Helpers.GLOoIVSETSYS.RecLock();
        Helpers.GLOoIVSETSYS.FIELDPUT(FieldSymbols._fpreclnt, cHoldErase);
        Helpers.GLOoIVSETSYS.RecUnLockCommit();

        oDCFxHelp.Buffer = "Closing Global Files";
        // If the global files cannot all be closed, the run stops before OpenFiles and no import
        // happens.
        if (!Helpers.XCloseTheGlobals(false, 1))
        {
            Helpers.MsgBox("Cannot close all global files", "File Sharing Error");
            return false;
        }
        oDCFxHelp.Buffer = "Opening Files";
        OpenFiles();

        // The first counter is relabelled here for every run. The 05/06/08 and 11 routines use it
        // for unmatched numbers.
        oDCAddedFx.Buffer = "Not Found";

        // Instr tests whether cTip occurs inside "050608", so "05", "06" and "08" all reach
        // MergeImport05. A type without a routine reports that there is nothing to do and leaves
        // lGot false.
        if (cTip == "00")
        {
            lGot = (bool)MergeImport00();
        }
        else if (Core.Instr(cTip, "050608"))
        {
            lGot = (bool)MergeImport05();
        }
        else if (cTip == "10")
        {
            lGot = (bool)MergeImport10();
        }
        else if (cTip == "11")
        {
            lGot = (bool)MergeImport11();
        }
        else
        {
            Helpers.MsgBox("Nothing to do!", oDCImportTypeCMB.Value);
        }

        // The globals are reopened whether the import succeeded or not.
        oDCFxHelp.Buffer = "Opening Global Files";
        XWindowAxit();
        Helpers.XOpenTheGlobals(1);
        // After a successful "07" run the user is offered deletion of the processed file. Every
        // other type gets a finished message. Either way the window then closes.
        if (lGot)
        {
            if (cTip == "07")
            {
                if (Helpers.YesNoBox("Finished.  The import file, " + Core.AllTrim((string)oDCFileNameSLE.Buffer) + " has been processed.  Do you wish to erase it?", "FINISHED -- Confirm file deletion"))
                {
                    Core.FErase(Core.AllTrim((string)oDCFileNameSLE.Buffer));
                }
            }
            else
            {
                Helpers.MsgBox("Finished", "Special Import " + cTip);
            }
            CloseWindow();
        }

        EnableDisableControls(1);
        return false;
    }

    /// <summary>
    /// Limits both global type controls to a fixed, non-editable list of five choices: blank,
    /// Receipt, Contact, List and Worker.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        oDCGlobalTypeSLE.OverWrite = 2;
        // A limit of 7 fits the longest choices, "Receipt" and "Contact".
        oDCGlobalTypeSLE.TextLimit = 7;
        oDCGlobalTypeSLE.TheArray = (__Usual)new __Array(new __Usual[] { Core.Space(0), "Receipt", "Contact", "List", "Worker" });
        oDCGlobalTypeSLE.ParentMs = "Use the Up/Down arrow keys to select , leave blank or enter \"Receipt\", \"Contact\", \"List\" or \"Worker\"";
        oDCGlobalTypeSLE.Editable = false;

        oDCGlobalType2SLE.OverWrite = 2;
        oDCGlobalType2SLE.TextLimit = 7;
        oDCGlobalType2SLE.TheArray = (__Usual)new __Array(new __Usual[] { Core.Space(0), "Receipt", "Contact", "List", "Worker" });
        oDCGlobalType2SLE.ParentMs = "Use the Up/Down arrow keys to select , leave blank or enter \"Receipt\", \"Contact\", \"List\" or \"Worker\"";
        oDCGlobalType2SLE.Editable = false;

        return __Usual._NIL;
    }

    /// <summary>
    /// Prepares the window before it shows. Password level 21 must pass first, or the window is not
    /// shown. It then wires the help and description controls and presets the import type, file,
    /// codes and caption from cTip and from the type last stored by PBStart.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        if (!Helpers.XPassWord(this, 21))
        {
            return false;
        }
        // The current operator is kept in cOperator and GLOcOPERATOR becomes "SP_IMPORT", so
        // entries written by AddChange0 during this window log that value.
        cOperator = Helpers.GLOcOPERATOR;
        Helpers.GLOcOPERATOR = "SP_IMPORT";

        oDCGlobalCodeSLE.DescControl = new __Usual(oDCGlobalDSLE);
        oDCGlobalTypeSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCGlobalCodeSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCGlobalCodeSLE.Disable();

        oDCGlobalCode2SLE.DescControl = new __Usual(oDCGlobalD2SLE);
        oDCGlobalType2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCGlobalCode2SLE.ParentFx = new __Usual(oDCFxHelp);

        oDCFileNameSLE.ParentFx = new __Usual(oDCFxHelp);

        // For "00" and "05" (and any cTip found inside "0005") the import type is fixed, so the
        // combo and its group box are disabled.
        if (Core.Instr(cTip, "0005"))
        {
            oDCImportTypeCMB.Disable();
            oDCImportTypeGB.Disable();
        }
        else if (cTip == "10")
        {
            // cTip "10" presets FCAB, the newest .TXT file, and the list code ABS.
            oDCImportTypeCMB.Value = "FCAB";
            oDCFileNameSLE.Buffer = Helpers.XGetMostRecent(Helpers.GLOcTEMPPATH + "*.TXT");
            oDCGlobalTypeSLE.Buffer = "List";
            EditChange2("G", 1);
            oDCGlobalCodeSLE.Buffer = "ABS";
            oDCCode1Fx.CurrentText = "Absentee";
        }
        else
        {
            // Other cTip values take the type last saved in positions 15 to 18 of the system
            // record, defaulting to VVID. The type then sets cTip: FLAB and FLEV become "07",
            // while VVID and VVIL become "11" and show the date control set to today.
            oDCImportTypeCMB.Value = Core.SubStr3((string)Helpers.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 15, 4);
            if (RT.Empty(oDCImportTypeCMB.Value))
            {
                oDCImportTypeCMB.Value = "VVID";
            }
            if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLAB"))
            {
                oDCFileNameSLE.Buffer = Helpers.XGetMostRecent(Helpers.GLOcTEMPPATH + "???_ABL_**.TXT");
                cTip = "07";
                oDCGlobalTypeSLE.Buffer = "List";
                EditChange2("G", 1);
                oDCGlobalType2SLE.Buffer = "List";
                EditChange2("G", 2);
                oDCGlobalCodeSLE.Buffer = "ABS_P";
                oDCGlobalCode2SLE.Buffer = "ABS_V";
            }
            else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLEV"))
            {
                oDCFileNameSLE.Buffer = Helpers.XGetMostRecent(Helpers.GLOcTEMPPATH + "???_EVL_**.TXT");
                cTip = "07";
                oDCGlobalTypeSLE.Buffer = "List";
                EditChange2("G", 1);
                oDCGlobalCodeSLE.Buffer = "EV";
                oDCCode1Fx.CurrentText = "Early Vote";
            }
            else if (Core.Instr((string)oDCImportTypeCMB.Value, "VVID/VVIL"))
            {
                oDCFileNameSLE.Buffer = Helpers.XGetMostRecent(Helpers.GLOcTEMPPATH + "*.CSV");
                cTip = "11";
                oDCDate1SLE.Buffer = Helpers.XDateToday();
                oDCDate1SLE.Show();
            }
        }

        // The open-in-application button is shown only when a file name was prefilled.
        if (!RT.Empty(oDCFileNameSLE.Buffer))
        {
            oCCPBExcel.Show();
        }

        // "00" defaults to a Receipt type. "05", "06" and "08" force VVID and a Contact type, and
        // prefill the code when a matching code record is found.
        if (cTip == "00")
        {
            oDCFileNameSLE.ParentMs = "Enter the folder and name of the Import file.  Or click on the Search button.";
            Helpers.GLOoIVCODES0.SetOrder("CODE");
            oDCGlobalTypeSLE.Buffer = "Receipt";
            EditChange2("C", 1);
        }
        else if (Core.Instr(cTip, "050608"))
        {
            oDCImportTypeCMB.Value = "VVID";
            oDCFileNameSLE.ParentMs = "Enter the folder and name of the Merge file.  Or click on the Search button.";
            Helpers.GLOoIVCODES0.SetOrder("CODE");
            oDCGlobalTypeSLE.Buffer = "Contact";
            EditChange2("V", 1);
            // "05" seeks one code key and "06" and "08" seek the other. If neither is found, the
            // code stays empty.
            if ((bool)Helpers.GLOoIVCODES0.Seek(cTip != "05" ? "VPBFU " : "VID ", false, false))
            {
                oDCGlobalCodeSLE.Buffer = Helpers.GLOoIVCODES0.FIELDGET(FieldSymbols._fcode);
            }
        }

        // The cTip is appended to the caption in parentheses, for example "(11)".
        Caption = Core.Trim((string)Caption) + "(" + cTip + ")";

        return true;
    }

    /// <summary>
    /// Checks the inputs before a run: a file name is required. An empty global code is allowed
    /// only after the user confirms it, and otherwise focus moves to that control.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if (RT.Empty(oDCFileNameSLE.Buffer))
        {
            Helpers.MsgBox("You need to enter a file name.", "Need File Name");
            oDCFileNameSLE.SetFocus();
            return false;
        }
        if (RT.Empty(oDCGlobalCodeSLE.Buffer) && !Helpers.YesNoBox("Are you sure you want to enter this info WITHOUT a corresponding code ?  (Might make it difficult to search later)"))
        {
            oDCGlobalCodeSLE.SetFocus();
            return false;
        }
        return true;
    }
}
