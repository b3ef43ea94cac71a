/*
 * A dialog that deletes uncoded master records (those whose key field is "1") that have nothing to
 * keep them: no kept district, phones, email, locations or occupation, no secondary record, and no
 * matches in the opening, note or link files. PBInfo asks for confirmation and a backup first.
 * PBStart locks the controls, closes the global files, runs RemoveEm, sends XQuit to the owner of
 * the parent window, then reopens the globals. RemoveEm opens its own file handles, walks MASTER
 * once and deletes matching rows from MASSUP, MASTR2 and MASTER, then packs those three files.
 * Along the way CountKeepCodes tallies each kept record's codes into COM.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;

// DELETE RECORDS WITH NO SUPPORTING DATA

public partial class RemUncodedWin : XDialogWindow
{
    /// <summary>
    /// Two check boxes choose whether absentee voters and records with phones or secondary
    /// addresses are kept, and three text boxes hold comma-separated district numbers to keep.
    /// </summary>
    protected XCheckBox10 oDCKeepVotersCBX;
    protected XCheckBox10 oDCKeepPhoneSecCBX;
    protected XPushButton oCCPBInfo;
    protected XTextSLE oDCCongSLE;
    protected XTextSLE oDCSenateSLE;
    protected XTextSLE oDCHouseSLE;
    protected XGroupBox oDCDistrictsGB;
    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancel;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText10 oDCHouseFx;
    protected XFixedText10 oDCSenateFx;
    protected XFixedText10 oDCCongFx;
    protected XFixedText oDCProcessedFx;
    protected XFixedText oDCFxProcessed;
    protected XFixedText oDCDeletedFx;
    protected XFixedText oDCFxDeleted;

    /// <summary>
    /// File handles opened by RemoveEm and closed at its end; XWindowAxit closes the non-null ones
    /// again when the window exits.
    /// </summary>
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;
    private XUseFile oIvMasSup;
    private XUseFile oIvNoteKsh;
    private XUseFile oIvLinkKsh;
    private XUseFile oIvRopnKsh;
    private XUseFile oIvEopnKsh;
    private XUseFile oIvWopnKsh;
    private XUseFile oIvVopnKsh;
    private XUseFile oIvGopnKsh;
    private XUseFile oIvIopnKsh;
    private XUseFile oIvComKsh;

    /// <summary>
    /// Built by RemoveEm before the scan and read by CountKeepCodes: ten spaces, then each "G"-type
    /// exception code padded to 10 characters and followed by "~".
    /// </summary>
    private string cDelCodeExceptions;

    /// <summary>
    /// Walks oXopn forward from its current row while the client number field equals nClient,
    /// adding one to COM's charge count for each type+code key or appending a new COM row with
    /// count 1. The caller must already have sought the client's first row. On return oXopn sits
    /// past that client's rows. Returns true if at least one row is not a "G" code found in
    /// cDelCodeExceptions. Returns false when no row matches the client.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClient", "cType", "oXopn" })]
    public virtual __Usual CountKeepCodes(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual nClient = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual cType = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual oXopn = nArgs >= 3 ? x[2] : __Usual._NIL;
        string cCode = "";
        string cKey = "";
        byte cDeleted = 0;
        // Both the client-number match and Eof are tested, so the walk stops at the first other
        // client or at end of file.
        while (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FieldSymbols._oano), nClient) && !(bool)RT.IVarGet(__Usual.ToObject(oXopn), "Eof"))
        {
            cCode = (string)RT.Send(oXopn, "FIELDGET", FieldSymbols._ocode);
            cKey = (string)(cType + cCode);
            // For types "F", "W" and "V", any row sets the flag. For "G", only a code that Instr
            // cannot find in the exception string sets it, so a client with only exception codes
            // returns false.
            if (!__Usual.__InexactEquals(cType, "G") || !Core.Instr(cCode, cDelCodeExceptions))
            {
                cDeleted = 1;
            }
            // COM is in "CODE" order, and the key is the type letter followed by the code, e.g.
            // "G" + "VOL" seeks "GVOL".
            if ((bool)oIvComKsh.Seek(cKey, false, false))
            {
                oIvComKsh.FIELDPUT(FieldSymbols._fchrg, oIvComKsh.FIELDGET(FieldSymbols._fchrg) + 1);
            }
            else
            {
                oIvComKsh.NoLockAppend();
                oIvComKsh.FIELDPUT(FieldSymbols._ftype, cType);
                oIvComKsh.FIELDPUT(FieldSymbols._fcode, cCode);
                // Description is copied only for non-"G" types; "G" rows are appended without one.
                if (__Usual.__InexactNotEquals(cType, "G"))
                {
                    oIvComKsh.FIELDPUT(FieldSymbols._fdesc, RT.Send(oXopn, "FIELDGET", FieldSymbols._odesc));
                }
                oIvComKsh.FIELDPUT(FieldSymbols._fchrg, 1);
                oIvComKsh.XReplQ();
                oIvComKsh.XReplDT();
            }
            RT.Send(oXopn, "Skip", 1);
        }
        return cDeleted == 1;
    }

    /// <summary>
    /// An argument of 0 locks the dialog for a run: it disables Info, Start and the district inputs
    /// and shows the processed and deleted counters. Any other value re-enables Info and the
    /// district inputs and resets the help text. It does not touch the Start button or hide the
    /// counters.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual nParact = nArgs >= 1 ? x[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParact, 0))
        {
            oCCPBInfo.Disable();
            oCCPBStart.Disable();
            oDCDistrictsGB.Disable();
            oDCHouseSLE.Disable();
            oDCHouseFx.Disable();
            oDCSenateSLE.Disable();
            oDCSenateFx.Disable();
            oDCCongSLE.Disable();
            oDCCongFx.Disable();
            oDCProcessedFx.Show();
            oDCFxProcessed.Show();
            oDCDeletedFx.Show();
            oDCFxDeleted.Show();
        }
        else
        {
            oDCFxHelp.Buffer = "Uncheck the 'Keep Uncoded' box if your voter database came pre-enhanced with phone numbers or secondary (mailing) addresses.  Otherwise this process will keep those uncoded records.";
            oCCPBInfo.Enable();
            oDCDistrictsGB.Enable();
            oDCHouseSLE.Enable();
            oDCHouseFx.Enable();
            oDCSenateSLE.Enable();
            oDCSenateFx.Enable();
            oDCCongSLE.Enable();
            oDCCongFx.Enable();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Shows two yes/no prompts, first what the run does and then whether a backup exists. If
    /// either answer is no, it closes the window (after a "do it now" notice for the backup
    /// prompt). Returns true only when both answers are yes.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBInfo(params __Usual[] x)
    {
        bool lNo = false;

        string cMsg = "";

        cMsg = "This program goes through your master file " +
                    "and DELETES those individuals with no supporting data, i.e. no additional phones, no email addresses and no contribution, list, contact or worker history.  " +
                    "(It will keep uncoded records with secondary addresses and phone numbers, unless you choose to remove those also.)  Presumably these would be old voter records that you're removing in advance of refreshing your voter database.  ";

        cMsg = cMsg + "OR these could be voter records in outside districts.";

        cMsg = cMsg + "\r\n" + "\r\n" + "Is this what you want to do?";

        lNo = !Helpers.YesNoBox(cMsg, "What this program does");
        if (!lNo)
        {
            lNo = !Helpers.YesNoBox("This program makes permanent additions and changes to your database.  " +
                                    "The changes CANNOT be undone except by restoring your backup.  " +
                                    "HAVE YOU BACKED UP YOUR TORDANIX DATABASE?  " +
                                    "(Those would be all the files in your " + Helpers.GLOcDATAPATH + " folder with the extension *.KSH)", "What about a Backup?");
            if (lNo)
            {
                Helpers.MsgBox("THEN DO IT NOW !", "Backup First");
            }
        }
        if (lNo)
        {
            CloseWindow();
        }

        return !lNo;
    }

    /// <summary>
    /// Runs the whole removal in order. RemoveEm also re-enables the controls itself, so the final
    /// call repeats that step after the globals are reopened.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] x)
    {
        EnableDisableControls(0);
        // The global files are closed before RemoveEm opens its own handles on the same files and
        // packs them, and they are reopened afterwards.
        Helpers.XCloseTheGlobals(true, 1);
        RemoveEm();
        RT.Send(RT.IVarGet(oParentWD, "Owner"), "XQuit", 1);
        Helpers.XOpenTheGlobals(1);
        EnableDisableControls(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Decides, for each uncoded MASTER record, whether anything supports keeping it, and deletes
    /// unsupported ones along with their MASSUP and MASTR2 rows. The checks run in a fixed order
    /// and each is skipped once cSupporting is true. Because of this, the code tallies in
    /// CountKeepCodes only happen for records not already kept by an earlier test.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RemoveEm(params __Usual[] x)
    {
        bool cSupporting = false;

        uint nNo;
        string cNo = "";

        ushort nCong;

        ushort nSenate;

        ushort nHouse;

        __Array aExceptions = Helpers.XDelCodeExceptions();

        // Example: an exception array with the single row {"G","VOL"} gives ten spaces followed by
        // "VOL" padded to 10 and "~".
        cDelCodeExceptions = Core.Space(10);
        for (uint y = 1; y <= RT.ALen(aExceptions); y++)
        {
            if (__Usual.__InexactEquals(aExceptions[(int)y - 1, 0], "G"))
            {
                cDelCodeExceptions += RT.PadR(aExceptions[(int)y - 1, 1], 10, " ") + "~";
            }
        }
        // The buffers are normalised before parsing, e.g. " 12, ,14" becomes "12,14". An empty
        // result yields an empty array, which turns that district test off.
        XValidField(oDCCongSLE);
        XValidField(oDCSenateSLE);
        XValidField(oDCHouseSLE);
        __Array aCongs = Helpers.XComma2Array((string)oDCCongSLE.Buffer, true, 0);
        __Array aSenates = Helpers.XComma2Array((string)oDCSenateSLE.Buffer, true, 0);
        __Array aHouses = Helpers.XComma2Array((string)oDCHouseSLE.Buffer, true, 0);
        // Each district test is active only when its box listed at least one number; keepSPA and
        // keepVoters come straight from the check boxes.
        bool keepCong = !RT.Empty(aCongs);
        bool keepSenate = !RT.Empty(aSenates);
        bool keepHouse = !RT.Empty(aHouses);
        bool keepSPA = (bool)oDCKeepPhoneSecCBX.Checked;
        bool keepVoters = (bool)oDCKeepVotersCBX.Checked;

        oDCFxHelp.Buffer = "Rebuilding indexes, just to be sure we don't miss anything";
        // Every helper file except MASTER and COM gets its index rebuilt before it is opened and
        // set to its lookup order. LINK starts in "LINK1".
        Helpers.XCdxfile("MASSUP", 1);
        oIvMasSup = new XUseFile("MASSUP", "MASSUP", false, false, 5);
        oIvMasSup.SetOrder("FILE");
        Helpers.XCdxfile("MASTR2", 1);
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false, false, 5);
        oIvMastr2.SetOrder("FILE");
        Helpers.XCdxfile("ROPN", 1);
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", false, false, 5);
        oIvRopnKsh.SetOrder("FILE");
        Helpers.XCdxfile("EOPN", 1);
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 5);
        oIvEopnKsh.SetOrder("FILE");
        Helpers.XCdxfile("WOPN", 1);
        oIvWopnKsh = new XUseFile("WOPN", "WOPN", false, false, 5);
        oIvWopnKsh.SetOrder("FILE");
        Helpers.XCdxfile("VOPN", 1);
        oIvVopnKsh = new XUseFile("VOPN", "VOPN", false, false, 5);
        oIvVopnKsh.SetOrder("FILE");
        Helpers.XCdxfile("GOPN", 1);
        oIvGopnKsh = new XUseFile("GOPN", "GOPN", false, false, 5);
        oIvGopnKsh.SetOrder("FILE");
        Helpers.XCdxfile("IOPN", 1);
        oIvIopnKsh = new XUseFile("IOPN", "IOPN", false, false, 5);
        oIvIopnKsh.SetOrder("FILE");
        Helpers.XCdxfile("NOTE", 1);
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", false, false, 5);
        oIvNoteKsh.SetOrder("FILE");
        Helpers.XCdxfile("LINK", 1);
        oIvLinkKsh = new XUseFile("LINK", "LINK", false, false, 5);
        oIvLinkKsh.SetOrder("LINK1");
        oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 5);
        // The bar spans 1 to the MASTER record count and advances once per record, including
        // records that are not uncoded.
        uint precount = (uint)oIvMaster.Count();
        oDCPrintBar.UnitSize = 1;
        oDCPrintBar.Range32 = new VO.Range(1, precount);
        oDCPrintBar.Position = 1;
        oDCPrintBar.Show();
        oIvComKsh = new XUseFile("COM", "COM", false, false, 5);
        oIvComKsh.SetOrder("CODE");
        // Zeroing every count first means the counts left in COM reflect only the codes tallied
        // during this run.
        oIvComKsh.Replace(0, FieldSymbols._fchrg);      // Reset charges
        oDCFxHelp.Buffer = "Removing Uncoded Records.";

        oIvMaster.GoTop();
        uint nProceed = 0;
        uint nDel = 0;
        // Single pass over MASTER in its natural order. Deleted rows stay in place until the pack,
        // so Skip(1) still reaches every record.
        while (!(bool)oIvMaster.EoF)
        {
            RT.DoEvents();
            // DoEvents lets the Cancel handler set lAbortWindow. On abort the loop stops, but rows
            // already deleted stay marked, and the pack and summary below are skipped.
            if (lAbortWindow)
            {
                break;
            }
            // Only records whose key field is "1" are tested. Other records are just counted and
            // skipped.
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fkey), "1"))
            {
                nNo = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
                // The record number in two forms: numeric nNo for MASTR2, MASSUP and LINK, and
                // cNo, right-aligned to 7 characters (42 gives five spaces then "42"), for the
                // opening and note files.
                cNo = RT.Str2((__Float)nNo, 7);
                cSupporting = false;
                if (keepVoters && !RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fssn)))
                {
                    cSupporting = true;     // keeping those flagged as voters that have ssn's (absentee voters) = supporting info
                }
                if (!cSupporting && keepCong)       // If we are keeping congressional districts AND
                {
                    nCong = (ushort)oIvMaster.FIELDGET(FieldSymbols._fcong);
                    if (RT.AScan(aCongs, nCong) > 0)                // This one is in the ARRAY of that (checked) district
                    {
                        cSupporting = true;
                    }
                }
                if (!cSupporting && keepSenate)
                {
                    nSenate = (ushort)oIvMaster.FIELDGET(FieldSymbols._fsenate);
                    if (RT.AScan(aSenates, nSenate) > 0)
                    {
                        cSupporting = true;
                    }
                }
                if (!cSupporting && keepHouse)
                {
                    nHouse = (ushort)oIvMaster.FIELDGET(FieldSymbols._fhouse);
                    if (RT.AScan(aHouses, nHouse) > 0)
                    {
                        cSupporting = true;
                    }
                }
                if (!cSupporting && keepSPA)
                {
                    // The five phone fields are joined so one Empty test passes only when all of
                    // them are blank.
                    if (!RT.Empty(oIvMaster.FIELDGET(FieldSymbols._ft1) + oIvMaster.FIELDGET(FieldSymbols._ft2) + oIvMaster.FIELDGET(FieldSymbols._ft3) + oIvMaster.FIELDGET(FieldSymbols._fcell) + oIvMaster.FIELDGET(FieldSymbols._ffax)))
                    {
                        cSupporting = true;
                    }
                }
                if (!cSupporting && !RT.Empty(oIvMaster.FIELDGET(FieldSymbols._femail)))
                {
                    cSupporting = true;
                }
                if (!cSupporting && !RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fploc) + oIvMaster.FIELDGET(FieldSymbols._fsloc)))
                {
                    cSupporting = true;
                }
                if (!cSupporting && !RT.Empty(oIvMaster.FIELDGET(FieldSymbols._focc) + oIvMaster.FIELDGET(FieldSymbols._foccu)))
                {
                    cSupporting = true;
                }
                if (!cSupporting)
                {
                    // With keepSPA, any secondary record keeps the pair; without it, only a
                    // secondary record with an email does.
                    if ((bool)oIvMastr2.Seek(nNo, false, false))      // see if we have a secondary and keep that too?
                    {
                        if (keepSPA)
                        {
                            cSupporting = true;                     // If there's secondary data to keep then keep both records
                        }
                        else
                        {
                            if (!RT.Empty(oIvMastr2.FIELDGET(FieldSymbols._femail)))
                            {
                                cSupporting = true;                     // if there's secondary data to keep then keep both records
                            }
                        }
                    }
                }
                if (!cSupporting)
                {
                    // The opening files are keyed by the 7-character cNo string. A seek hit alone
                    // keeps the record.
                    if ((bool)oIvRopnKsh.Seek(cNo, false, false))
                    {
                        cSupporting = true;
                    }
                }
                if (!cSupporting)
                {
                    if ((bool)oIvEopnKsh.Seek(cNo, false, false))
                    {
                        cSupporting = true;
                    }
                }
                if (!cSupporting)
                {
                    // Note keys carry an "M" prefix before the padded number.
                    if ((bool)oIvNoteKsh.Seek("M" + cNo, false, false))
                    {
                        cSupporting = true;
                    }
                }
                // LINK is sought in its current order and, if that misses, in the other one. The
                // toggled order is not restored, so the next record may start in either index, but
                // each record that reaches here still gets both orders tried.
                if (!cSupporting && (bool)oIvLinkKsh.Seek(nNo, false, false))
                {
                    cSupporting = true;
                }
                else
                {
                    if (!cSupporting)   // Try the backward return
                    {
                        oIvLinkKsh.SetOrder(!__Usual.__InexactEquals(oIvLinkKsh.OrderInfo(5), "LINK1") ? "LINK1" : "LINK2");
                        if ((bool)oIvLinkKsh.Seek(nNo, false, false))
                        {
                            cSupporting = true;
                        }
                    }
                }
                // These three files both keep the record and have all of its codes tallied into
                // COM under type letters "F", "W" and "V".
                if (!cSupporting && (bool)oIvIopnKsh.Seek(cNo, false, false))
                {
                    cSupporting = true;
                    CountKeepCodes(nNo, "F", oIvIopnKsh);
                }
                if (!cSupporting && (bool)oIvWopnKsh.Seek(cNo, false, false))
                {
                    cSupporting = true;
                    CountKeepCodes(nNo, "W", oIvWopnKsh);
                }
                if (!cSupporting && (bool)oIvVopnKsh.Seek(cNo, false, false))
                {
                    cSupporting = true;
                    CountKeepCodes(nNo, "V", oIvVopnKsh);
                }
                if (!cSupporting && (bool)oIvGopnKsh.Seek(cNo, false, false))
                {
                    // For "G" the record is kept only if CountKeepCodes found a non-exception
                    // code. With only exception codes it goes on to be deleted, though its codes
                    // have already been tallied.
                    cSupporting = (bool)CountKeepCodes(nNo, "G", oIvGopnKsh);
                }
                if (!cSupporting)
                {
                    // Each file is given XReplDT before Delete. The MASSUP and MASTR2 rows are
                    // removed only if a seek on nNo finds them.
                    if ((bool)oIvMasSup.Seek(nNo, false, false))
                    {
                        oIvMasSup.XReplDT();
                        oIvMasSup.Delete();
                    }
                    if ((bool)oIvMastr2.Seek(nNo, false, false))
                    {
                        oIvMastr2.XReplDT();
                        oIvMastr2.Delete();
                    }
                    oIvMaster.XReplDT();
                    oIvMaster.Delete();
                    oDCFxDeleted.Buffer = RT.Str2((__Float)(++nDel), 7);
                }
            }
            // nProceed counts every MASTER row visited, whatever its key; the deleted counter
            // updates only on deletions.
            nProceed++;
            oDCFxProcessed.Buffer = RT.Str2((__Float)nProceed, 7);
            oIvMaster.Skip(1);
            oDCPrintBar.Advance(1);
        }
        if (!lAbortWindow)
        {
            // Packing runs only after a full pass with at least one deletion. It physically
            // removes the marked rows from MASTER, MASSUP and MASTR2.
            if (nDel != 0)
            {
                oDCFxHelp.Buffer = "Packing Master File";
                oIvMaster.Pack();
                oDCFxHelp.Buffer = "Packing Client File";
                oIvMasSup.Pack();
                oDCFxHelp.Buffer = "Packing Secondary Address File";
                oIvMastr2.Pack();
            }

            Helpers.MsgBox(Core.LTrim(RT.Str2((__Float)nProceed, 7)) + " records processed.  " + Core.LTrim(RT.Str2((__Float)nDel, 7)) + " records removed.", "Finished");
        }
        oDCFxHelp.Buffer = "Closing files";
        // Handles are closed whether or not the run was aborted.
        oIvMaster.Close();
        oIvMastr2.Close();
        oIvMasSup.Close();
        oIvNoteKsh.Close();
        oIvLinkKsh.Close();
        oIvRopnKsh.Close();
        oIvEopnKsh.Close();
        oIvWopnKsh.Close();
        oIvVopnKsh.Close();
        oIvGopnKsh.Close();
        oIvIopnKsh.Close();
        oIvComKsh.Close();
        EnableDisableControls(1);

        return __Usual._NIL;
    }

    /// <summary>
    /// Before display, routes the district boxes' help to the shared help text, unchecks the phone
    /// and secondary box each time the dialog opens, and unlocks the controls.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        oDCCongSLE.ParentFx = oDCFxHelp;
        oDCSenateSLE.ParentFx = oDCFxHelp;
        oDCHouseSLE.ParentFx = oDCFxHelp;
        oDCKeepPhoneSecCBX.Checked = false;
        EnableDisableControls(1);
        return true;
    }

    /// <summary>
    /// Rewrites a control's buffer in place: it trims the text, drops all spaces, then replaces
    /// ",," with ",". A buffer that is exactly "," is cut from its second character on, leaving it
    /// empty. Always returns true.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oControl" })]
    public virtual __Usual XValidField(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual oControl = nArgs >= 1 ? x[0] : __Usual._NIL;
        object oCtl = __Usual.ToObject(oControl);
        RT.IVarPut(oCtl, "Buffer", RT.StrTran(Core.AllTrim((string)RT.IVarGet(oCtl, "Buffer")), " ", ""));
        RT.IVarPut(oCtl, "Buffer", RT.StrTran(Core.AllTrim((string)RT.IVarGet(oCtl, "Buffer")), ",,", ","));
        if (__Usual.__InexactEquals(RT.IVarGet(oCtl, "Buffer"), ","))
        {
            RT.IVarPut(oCtl, "Buffer", Core.SubStr2((string)RT.IVarGet(oCtl, "Buffer"), 2));
        }
        return true;
    }

    /// <summary>
    /// On window exit, closes those RemoveEm handles that have been assigned; null checks cover a
    /// window closed before any run.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvNoteKsh != null)
        {
            oIvNoteKsh.Close();
        }
        if (oIvLinkKsh != null)
        {
            oIvLinkKsh.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvWopnKsh != null)
        {
            oIvWopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }
        if (oIvComKsh != null)
        {
            oIvComKsh.Close();
        }
        return __Usual._NIL;
    }
}
