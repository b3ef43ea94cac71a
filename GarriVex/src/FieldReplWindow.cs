/*
 * Runs a global find-and-replace dialog over the database: the user changes either a city name in
 * the master and secondary address files, or a three-character office code inside the candidate
 * info field of the master support file. The two checkboxes are kept mutually exclusive through
 * ButtonClick and ButtonClick2, and EnableDisableControls switches the dialog between its edit
 * layout and its running layout. PBStart drives a run in a fixed order: it validates the entries,
 * takes a branch snapshot, checks for other users, closes the global files and opens its own four
 * files. It then calls ReplCity or ReplOffice, closes those files and reopens the globals. Both
 * replace loops poll lAbortWindow on every record, so a run can be interrupted and reported as
 * such.
 */
using VO;
using XSharp;
using CoreFuncs = XSharp.Core.Functions;
using RTFuncs = XSharp.RT.Functions;

/// <summary>
/// The FieldReplWindow class.
/// </summary>
public partial class FieldReplWindow : XDialogWindow
{
    protected CheckBox oDCCityCBX;
    protected XTextSLE oDCCity1SLE;
    protected XTextSLE oDCCity2SLE;
    protected CheckBox oDCOfficeCBX;
    protected XTextSLE oDCOffice1SLE;
    protected XOfficeSLE oDCOffice2SLE;
    protected XPushButton oCCPBInfo;
    protected PushButton oCCPBStart;
    protected PushButton oCCPBCancelAbort;
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCFxHelp;
    protected FixedText oDCChangeFx;
    protected FixedText oDCToFx;
    protected XFixedText oDCCheckedFx;
    protected XFixedText oDCChangedFx;
    protected XFixedText oDCFxCityCnt;
    protected XFixedText oDCFxOfficeCnt;
    protected XFixedText oDCFxTotal;
    /// <summary>
    /// The four file objects stay null until PBStart first runs. PBStart opens and closes them
    /// around each replacement run, and XWindowAxit closes any that were created.
    /// </summary>
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;
    private XUseFile oIvMasSup;
    private XUseFile oIvEopnKsh;

    /// <summary>
    /// The ButtonClick method.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        Control oControl;

        // The event object's Control member is read only when an event was passed; otherwise a
        // default value is converted.
        oControl = (Control)__Usual.ToObject((object)oControlEvent != null ? RTFuncs.IVarGet((object)oControlEvent, "Control") : default(__Usual));

        base.ButtonClick(oControlEvent);

        // The base handler runs first, so a SkipEdit set by it or earlier stops the checkbox
        // handling below.
        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }

        // Positive codes mean a box was just checked and negative codes mean it was unchecked; 1
        // and -1 stand for city, 2 and -2 for office.
        if ((__Symbol)oControl.NameSym == FieldSymbols._citycbx)
        {
            if ((bool)oDCCityCBX.Checked)
            {
                ButtonClick2(1);
            }
            else
            {
                ButtonClick2(-1);
            }
        }
        else if ((__Symbol)oControl.NameSym == FieldSymbols._officecbx)
        {
            if ((bool)oDCOfficeCBX.Checked)
            {
                ButtonClick2(2);
            }
            else
            {
                ButtonClick2(-2);
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The ButtonClick2 method.
    /// </summary>
    public virtual __Usual ButtonClick2(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // Checking one box clears the other, so only one replacement mode can be active when
        // PBStart reads the checkboxes.
        if (nParAct == 1)
        {
            oDCCity1SLE.Enable();
            oDCCity2SLE.Enable();
            if ((bool)oDCOfficeCBX.Checked)
            {
                oDCOfficeCBX.Checked = false;
            }
            oDCCity1SLE.SetFocus();
        }
        else if (nParAct == 2)
        {
            oDCOffice1SLE.Enable();
            oDCOffice2SLE.Enable();
            if ((bool)oDCCityCBX.Checked)
            {
                oDCCityCBX.Checked = false;
            }
            oDCOffice1SLE.SetFocus();
        }

        // The second block runs for every code. Code 1 also falls into the else branch and clears
        // and disables the office fields, while code 2 clears and disables the city fields.
        // Whichever side was not just enabled ends up emptied, so stale text cannot be validated
        // or used.
        if (nParAct == -1 || nParAct == 2)
        {
            oDCCity1SLE.Buffer = CoreFuncs.Space(0);
            oDCCity2SLE.Buffer = CoreFuncs.Space(0);
            oDCCity1SLE.Disable();
            oDCCity2SLE.Disable();
        }
        else if (nParAct == -2 || nParAct == 1)
        {
            oDCOffice1SLE.Buffer = CoreFuncs.Space(0);
            oDCOffice2SLE.Buffer = CoreFuncs.Space(0);
            oDCOffice1SLE.Disable();
            oDCOffice2SLE.Disable();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The EnableDisableControls method.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // Code 0 gives the running layout: the inputs and start controls are locked, and the
        // progress bar and counters are shown. Any other value restores the edit layout.
        if (nParact == 0)
        {
            oDCCityCBX.Disable();
            oDCCity1SLE.Disable();
            oDCCity2SLE.Disable();

            oCCPBInfo.Disable();
            oCCPBStart.Disable();
            oDCPrintBar.Show();
            oDCChangeFx.Disable();
            oDCToFx.Disable();

            oDCCheckedFx.Show();
            oDCChangedFx.Show();

            // Only the counter for the active mode is shown. The office counter is chosen whenever
            // the city box is not checked.
            if ((bool)oDCCityCBX.Checked)
            {
                oDCFxCityCnt.Show();
            }
            else
            {
                oDCFxOfficeCnt.Show();
            }
            oDCFxTotal.Show();
        }
        else
        {
            oDCCityCBX.Enable();

            // The entry fields are re-enabled only for the mode whose box is still checked, which
            // matches the state ButtonClick2 left them in.
            if ((bool)oDCCityCBX.Checked)
            {
                oDCCity1SLE.Enable();
                oDCCity2SLE.Enable();
            }
            else
            {
                oDCCity1SLE.Disable();
                oDCCity2SLE.Disable();
            }

            if ((bool)oDCOfficeCBX.Checked)
            {
                oDCOffice1SLE.Enable();
                oDCOffice2SLE.Enable();
            }
            else
            {
                oDCOffice1SLE.Disable();
                oDCOffice2SLE.Disable();
            }

            oCCPBInfo.Enable();
            oCCPBStart.Enable();
            oDCPrintBar.Hide();
            oDCChangeFx.Enable();
            oDCToFx.Enable();

            oDCCheckedFx.Hide();
            oDCChangedFx.Hide();

            oDCFxCityCnt.Hide();
            oDCFxOfficeCnt.Hide();
            oDCFxTotal.Hide();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The PBInfo method.
    /// </summary>
    public virtual __Usual PBInfo(params __Usual[] args)
    {
        string cMessage;

        cMessage = "";
        cMessage = "This program replaces the checked fields that match the CHANGE column with the data in the TO column.  Here's an example:" + "\r\n" + "\r\n";
        cMessage += "Change: " + "\"Palm Bch Gdns\"         To: \"Palm Beach Gardens\"" + "\r\n" + "\r\n";
        cMessage += "The process is CASE-SENSITIVE so there must be an exact match." + "\r\n" + "\r\n";
        cMessage += "BE CAREFUL because this program makes PERMANENT CHANGES to your database." + "\r\n" + "\r\n";
        cMessage += "Before proceeding, make sure you have a good backup.";

        // Declining the proceed prompt closes the whole dialog, not just the message.
        if (!ZipCodes.Functions.YesNoBox(cMessage + "\r\n" + "\r\n" + "Do you wish to proceed?", "Global Field Replacement"))
        {
            CloseWindow();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The PBStart method.
    /// </summary>
    public virtual __Usual PBStart(params __Usual[] args)
    {
        bool lReturn = false;
        __Array aBranch;

        // XValidFields shows its own messages and the final confirmation, so a false result here
        // needs no further message.
        if (!(bool)XValidFields())  // The user has entered invalid data or declined to continue.
        {
            return __Usual._NIL;
        }

        // Process
        aBranch = new __Array();

        ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).GoTop();      // Build an array of all the branches
        while (!(bool)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).EoF)
        {
            // Each element is a two-item array: the branch number minus one, followed by the
            // branch's fed code. ReplOffice later reads items 1 and 0 of each element by these
            // positions.
            RTFuncs.AAdd(aBranch, new __Array(new __Usual[] { ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FieldSymbols._f20number) - 1, ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FieldSymbols._f20fed) }));
            ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).Skip(1);
        }

        ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).GoTo(ZipCodes.Functions.GLOnBRNRECNO); // Move back to the current branch

        // The help line is set before the multi-user check so the user sees what is happening
        // while XCheckMultiIn runs.
        oDCFxHelp.Buffer = "Checking other users";  // Notify the user if Multi-Access is open
        if (!ZipCodes.Functions.XCheckMultiIn(1))
        {
            // On failure the window is closed and XCheckMultiOut is called before returning, and
            // nothing has been opened yet.
            CloseWindow();  // Abort if any other user is in the system that might affect us
            ZipCodes.Functions.XCheckMultiOut();
            return __Usual._NIL;
        }

        // The controls are locked before the global files are closed, so no button can start a
        // second run while the files are being switched.
        EnableDisableControls(0);
        ZipCodes.Functions.XCloseTheGlobals(false, 1);  // Call the global close

        oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false, false, 7);
        oIvMasSup = new XUseFile("MASSUP", "MASSUP", false, false, 7);
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 7);

        // lStartPrn stays true for the whole run and is reset only after the files are closed and
        // the globals reopened.
        lStartPrn = true;
        // Only one branch runs because the boxes are exclusive; with neither checked, lReturn
        // stays false and the run is reported as interrupted.
        if ((bool)oDCCityCBX.Checked)
        {
            lReturn = (bool)ReplCity();
        }
        else if ((bool)oDCOfficeCBX.Checked)
        {
            lReturn = (bool)ReplOffice(aBranch);
        }

        // This close-and-reopen sequence also runs after an early abort, because ReplCity and
        // ReplOffice return false without closing anything themselves.
        oIvMaster.Close();   // Now close the user files and reopen the globals
        oIvMastr2.Close();
        oIvMasSup.Close();
        oIvEopnKsh.Close();

        ZipCodes.Functions.XOpenTheGlobals(1);

        EnableDisableControls(1);
        lStartPrn = false;  // Finished

        if (lReturn)
        {
            oDCFxHelp.Buffer = "Finished";
            ZipCodes.Functions.MsgBox("Finished", "Field Replacement");
        }
        else
        {
            oDCFxHelp.Buffer = "Interrupted";
            ZipCodes.Functions.MsgBox("Interrupted", "Field Replacement");
        }

        if ((bool)oDCCityCBX.Checked)
        {
            oDCCity1SLE.SetFocus();
        }
        else
        {
            oDCOffice1SLE.SetFocus();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The PostInit method.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        // Each of the four entry fields is given the same help text control.
        oDCCity1SLE.ParentFx = oDCFxHelp;
        oDCCity2SLE.ParentFx = oDCFxHelp;
        oDCOffice1SLE.ParentFx = oDCFxHelp;
        oDCOffice2SLE.ParentFx = oDCFxHelp;

        return __Usual._NIL;
    }

    /// <summary>
    /// The ReplCity method.
    /// </summary>
    public virtual __Usual ReplCity(params __Usual[] args)
    {
        uint nLen;
        string cChange;
        string cTo;

        int nCC = 0;
        int nTC = 0;

        // Build find and replace strings.
        nLen = CoreFuncs.SLen((string)oIvMaster.FIELDGET(FieldSymbols._fcity));  // The length of the city field.

        cChange = RTFuncs.PadR(oDCCity1SLE.Buffer, nLen, " ");  // nLen spaces are placed after the string to the dictionary field length
                                                                // if not, the string will be found regardless of subsequent characters.
        cTo = (string)oDCCity2SLE.Buffer;                       // The replacement

        // The progress bar is sized to one file at a time and sized again before the second loop.
        // nCC counts matches and nTC counts records checked, and both keep running across the two
        // files.
        oDCPrintBar.InitShow(oIvMaster.RecCount);

        // Replace on Master file
        oDCFxHelp.Buffer = "Checking Master File";
        oIvMaster.GoTop();
        while (!(bool)oIvMaster.EoF)
        {
            // DoEvents lets clicks be processed during the loop, which is how an abort request
            // sets lAbortWindow between records.
            RTFuncs.DoEvents();

            if (lAbortWindow)
            {
                return false;
            }

            // For example, with a 20-character field and "Palm Bch Gdns" entered, cChange carries
            // seven trailing spaces. A stored "Palm Bch Gdns West" therefore no longer counts as
            // equal.
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fcity), cChange))
            {
                oDCFxCityCnt.Buffer = RTFuncs.Transform((__Float)(++nCC), "9,999,999");
                // cTo is written as typed, without padding. XReplDT is called after each write.
                oIvMaster.FIELDPUT(FieldSymbols._fcity, cTo);
                oIvMaster.XReplDT();
            }

            oDCPrintBar.Advance(1);
            oDCFxTotal.Buffer = RTFuncs.Transform((__Float)(++nTC), "9,999,999");
            oIvMaster.Skip(1);
        }

        // Replace on Secondary Address file
        oDCPrintBar.InitShow(oIvMastr2.RecCount);

        oDCFxHelp.Buffer = "Checking Secondary Address File";
        oIvMastr2.GoTop();
        while (!(bool)oIvMastr2.EoF)
        {
            RTFuncs.DoEvents();

            if (lAbortWindow)
            {
                return false;
            }

            if (__Usual.__InexactEquals(oIvMastr2.FIELDGET(FieldSymbols._fcity), cChange))
            {
                oDCFxCityCnt.Buffer = RTFuncs.Transform((__Float)(++nCC), "9,999,999");
                oIvMastr2.FIELDPUT(FieldSymbols._fcity, cTo);
                oIvMastr2.XReplDT();
            }

            oDCPrintBar.Advance(1);
            oDCFxTotal.Buffer = RTFuncs.Transform((__Float)(++nTC), "9,999,999");
            oIvMastr2.Skip(1);
        }

        return true;
    }

    /// <summary>
    /// The ReplOffice method.
    /// </summary>
    public virtual __Usual ReplOffice(params __Usual[] args)
    {
        __Array aBranch = (__Array)(args != null && args.Length >= 1 ? args[0] : __Usual._NIL);
        string cChange;
        string cTo;
        string cComp;
        string cCandInfo;
        string cType;
        string cCandidate;

        int nCC = 0;
        int nTC = 0;

        // Both codes are padded to the three characters they occupy inside the candidate info
        // field. An entry of "H" becomes "H" followed by two spaces, which is the form the
        // special-case comparisons below expect.
        cChange = RTFuncs.PadR(oDCOffice1SLE.Buffer, 3, " ");
        cTo = RTFuncs.PadR(oDCOffice2SLE.Value, 3, " ");

        int nBranch;
        int nEntryBranch;
        uint i;
        bool lReplace;

        __Array aUpBranch;
        aUpBranch = new __Array();
        // Only branches whose fed code is contained in "FUMG" are kept. Only their stored numbers,
        // which are one less than the branch number field, are copied into aUpBranch.
        for (i = 1; i <= RTFuncs.ALen(aBranch); i++)  // Constrict the array of branches to branches that indent (F, U, M and G)
        {
            if (CoreFuncs.Instr((string)aBranch[(int)i - 1, 1], "FUMG"))
            {
                RTFuncs.AAdd(aUpBranch, aBranch[(int)i - 1, 0]);
            }
        }

        // The "FILE" order is set on the EOPN file so that the Seek below can position on a
        // record's entries. It is also set on the other two files.
        oIvMaster.SetOrder("FILE");
        oIvMasSup.SetOrder("FILE");
        oIvEopnKsh.SetOrder("FILE");

        oDCPrintBar.InitShow(oIvMasSup.RecCount);

        oDCFxHelp.Buffer = "Checking Master Support File";
        oIvMasSup.GoTop();
        while (!(bool)oIvMasSup.EoF)
        {
            RTFuncs.DoEvents();

            if (lAbortWindow)
            {
                return false;
            }

            // Use the "FUMG" list along with the cChange's type letter to
            // build a list of branches that are exempted from changes.
            cCandInfo = (string)oIvMasSup.FIELDGET(FieldSymbols._fcandinfo);
            // The candidate info field is read by position: characters 1 to 12 (right-trimmed) go
            // to cComp, 15 to 17 to cType, and 21 to 23 to cCandidate.
            cType = CoreFuncs.SubStr3(cCandInfo, 15, 3);
            cComp = CoreFuncs.RTrim(CoreFuncs.SubStr3(cCandInfo, 1, 12));
            cCandidate = CoreFuncs.SubStr3(cCandInfo, 21, 3);

            if (RTFuncs.__StringEquals(cType, cChange)) // Yep, the office is correct
            {
                lReplace = true;
                // Exemptions apply only to the change from "H  " to "REP" or from "S  " to "SEN".
                // Every other matching code is replaced unconditionally.
                if ((RTFuncs.__StringEquals(cChange, "H  ") && RTFuncs.__StringEquals(cTo, "REP")) || (RTFuncs.__StringEquals(cChange, "S  ") && RTFuncs.__StringEquals(cTo, "SEN")))
                {
                    if (RTFuncs.__StringEquals(cComp, "C00") || RTFuncs.__StringEquals(cCandidate, "CD"))
                    {
                        lReplace = false;
                    }
                    // When no qualifying branches exist, the EOPN lookup is skipped and only the
                    // cComp and cCandidate tests can block the change.
                    if (!RTFuncs.Empty(aUpBranch))  // Not the sharpest way to do this, but there aren't many branches that indent.
                    {
                        nBranch = (int)oIvMasSup.FIELDGET(FieldSymbols._fano);
                        // The key is the record's fano value formatted as a seven-character number
                        // string. The loop walks the consecutive entries whose oano still equals
                        // it.
                        oIvEopnKsh.Seek(RTFuncs.Str2(nBranch, 7), false, false);
                        while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FieldSymbols._oano), nBranch) && !(bool)oIvEopnKsh.EoF)
                        {
                            nEntryBranch = (int)oIvEopnKsh.FIELDGET(FieldSymbols._fbranch);
                            // A single entry in a qualifying branch is enough to exempt the
                            // record, so the scan stops at the first hit.
                            if (RTFuncs.AScan(aUpBranch, nEntryBranch) != 0)  // Branch group checker
                            {
                                lReplace = false;
                                break;
                            }
                            oIvEopnKsh.Skip(1);
                        }
                    }
                }
                if (lReplace)  // You can go
                {
                    // The new text keeps characters 1 to 14, puts the three characters of cTo in
                    // positions 15 to 17, and appends everything from 18 on, so the field length
                    // is unchanged. For example, "...H  ..." with cTo "REP" becomes "...REP...".
                    cCandInfo = CoreFuncs.SubStr3(cCandInfo, 1, 14) + cTo + CoreFuncs.SubStr2(cCandInfo, 18);
                    oDCFxOfficeCnt.Buffer = RTFuncs.Transform((__Float)(++nCC), "9,999,999");
                    oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, cCandInfo);
                    oIvMasSup.XReplDT();
                }
            }

            // Progress and the checked total advance for every master support record, whether or
            // not it matched.
            oDCPrintBar.Advance(1);
            oDCFxTotal.Buffer = RTFuncs.Transform((__Float)(++nTC), "9,999,999");
            oIvMasSup.Skip(1);
        }

        return true;
    }

    /// <summary>
    /// The XPreShow method.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        // When the password check fails, this returns false without setting up the controls.
        if (!ZipCodes.Functions.XPassWord(this, 75))
        {
            return false;
        }

        // The dialog starts in the edit layout, with the entry fields enabled only for a box that
        // is already checked.
        EnableDisableControls(1);
        return true;
    }

    /// <summary>
    /// The XValidFields method.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if ((bool)oDCCityCBX.Checked)
        {
            // The first two tests reject a half-filled pair, where only one of the two fields has
            // text. Focus moves to the field that is empty.
            if (RTFuncs.Empty(oDCCity1SLE.Buffer) && !RTFuncs.Empty(oDCCity2SLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter something for a city", "Blank City");
                oDCCity1SLE.SetFocus();
                return false;
            }
            else if (RTFuncs.Empty(oDCCity2SLE.Buffer) && !RTFuncs.Empty(oDCCity1SLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter something for a city", "Blank City");
                oDCCity2SLE.SetFocus();
                return false;
            }
            else if (RTFuncs.Empty(oDCCity1SLE.CurrentText + oDCCity2SLE.CurrentText))
            {
                ZipCodes.Functions.MsgBox("Nothing to do!", "Error");
                oDCCity1SLE.SetFocus();
                return false;
            }
        }
        else if ((bool)oDCOfficeCBX.Checked)
        {
            if (RTFuncs.Empty(oDCOffice1SLE.Buffer) && !RTFuncs.Empty(oDCOffice2SLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter something for an Office code", "Blank Office code");
                oDCOffice1SLE.SetFocus();
                return false;
            }
            else if (RTFuncs.Empty(oDCOffice2SLE.Buffer) && !RTFuncs.Empty(oDCOffice1SLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter something for an Office code", "Blank Office code");
                oDCOffice2SLE.SetFocus();
                return false;
            }
            else if (RTFuncs.Empty(oDCOffice1SLE.CurrentText + oDCOffice2SLE.CurrentText))
            {
                ZipCodes.Functions.MsgBox("Nothing to do!", "Error");
                oDCOffice1SLE.SetFocus();
                return false;
            }
        }

        // The final warning is shown even when neither box is checked. Only a Yes lets PBStart
        // continue.
        if (!ZipCodes.Functions.YesNoBox("Take a second look.  This makes global changes to your database that cannot be undone except by restoring your backup.  Are you SURE you want to go ahead with this?  ", "Final Warning!"))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The XWindowAxit method.
    /// </summary>
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Each file is closed only if PBStart created it, since the fields stay null until a run
        // starts.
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

        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }

        return __Usual._NIL;
    }
}
