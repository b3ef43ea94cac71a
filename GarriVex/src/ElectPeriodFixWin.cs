/*
 * Rewrites the election-period field (opgyr) of contribution (ROPN) and disbursement (EOPN)
 * records to the code entered on screen. XPreShow links each code edit to its description control,
 * sets help text and tooltips, and starts with the blank-records checkbox cleared and disabled.
 * EditFocusChange enables that checkbox when a date field is left holding a value. PBStart runs
 * XValidFields and a backup prompt, opens both files, then walks each one in FILE order. For each
 * record it asks VarSelect whether the record qualifies, rewrites it under a record lock, and
 * updates the counters and progress bar. XWindowAxit closes whichever files PBStart managed to
 * create.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class ElectPeriodFixWin : XDialogWindow
{
    /// <summary>
    /// Its buffer, padded to five characters, is the period code written into every selected
    /// record; XValidFields rejects an empty value.
    /// </summary>
    protected XPGYRSLE ElectionPeriodEdit;
    protected XDescControl ElectionPeriodDescEdit;
    protected XGroupBox oDCElectionGB;
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XGroupBox oDCPeriodGB;
    protected XPushButton10 oCCPBInfo;
    /// <summary>
    /// When unchecked, VarSelect rejects records whose period is empty; EditFocusChange disables
    /// and clears it whenever a date field is left empty.
    /// </summary>
    protected XCheckBox10Bold BlankCheckBox;
    /// <summary>
    /// The four include fields hold optional period codes; PBStart packs the non-empty ones into
    /// the filter list that VarSelect searches.
    /// </summary>
    protected XPGYRSLE oDCIncl1SLE;
    protected XDescControl oDCIncl1DSLE;
    protected XPGYRSLE oDCIncl2SLE;
    protected XDescControl oDCIncl2DSLE;
    protected XPGYRSLE oDCIncl3SLE;
    protected XDescControl oDCIncl3DSLE;
    protected XPGYRSLE oDCIncl4SLE;
    protected XDescControl oDCIncl4DSLE;
    protected XGroupBox oDCIncludeGB;
    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancel;
    protected XFixedText10Bold oDCFixedText5;
    protected XFixedText10Bold oDCFixedText4;
    protected XHelpText HelpTextControl;
    protected XProgressBar oDCProgressBar;
    protected XFixedText10 oDCFxInclude;
    protected XFixedText10 oDCFxDates;
    protected XFixedText10 oDCCheckedFx;
    protected XFixedText10 oDCFxRChecked;
    protected XFixedText10 oDCFixedFx;
    protected XFixedText10 oDCFxRFixed;
    protected XFixedText10 oDCFxEFixed;
    protected XFixedText10 oDCFxEChecked;
    protected XFixedText10 oDCFxReceipts;
    protected XFixedText10 DisbLabelText;
    /// <summary>
    /// Contribution file, created only in PBStart and closed in XWindowAxit, so it stays null until
    /// Start is pressed.
    /// </summary>
    protected XUseFile oIvRopnKsh;
    /// <summary>
    /// Disbursement file, created after the contribution file has opened successfully; it can be
    /// null at exit when that first open failed.
    /// </summary>
    protected XUseFile DisbursementsFile;

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        // The event arrives as the first positional argument and becomes NIL when no arguments are
        // passed.
        __Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
        Control oControl = null;

        if (oEvent != null)
        {
            oControl = (Control)__Usual.ToObject(IVarGet(oEvent, "Control"));
        }

        base.EditFocusChange(oEditFocusChangeEvent);

        // Only loss of focus matters here, after the value has been typed. The field that was just
        // left decides the checkbox state. For example, if Date1 holds a date but Date2 is cleared
        // and left, the checkbox is unchecked and disabled.
        if (!(bool)IVarGet(oEvent, "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == FieldSymbols._date1sle)
            {
                if (!Empty(oDCDate1SLE.Buffer))
                {
                    BlankCheckBox.Enable();
                }
                else
                {
                    BlankCheckBox.Checked = false;
                    BlankCheckBox.Disable();
                }
            }
            else if ((__Symbol)oControl.NameSym == FieldSymbols._date2sle)
            {
                if (!Empty(oDCDate2SLE.Buffer))
                {
                    BlankCheckBox.Enable();
                }
                else
                {
                    BlankCheckBox.Checked = false;
                    BlankCheckBox.Disable();
                }
            }
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBInfo(params __Usual[] args)
    {
        string cMessage = "";
        bool lChoice;

        cMessage = "This program updates your contribution and disbursement records so that the election period is updated with the election period specified on this screen.  " +
                   "You should run this program to make sure that all transactions are marked with the proper election period prior to filing your disclosure report."
                   + "\r\n\r\nIs this what you want to do?";

        // The backup question is asked only after a Yes here, and a No to either question closes
        // the window.
        lChoice = YesNoBox(cMessage, "What this program does");

        if (lChoice)
        {
            lChoice = YesNoBox("This program makes permanent changes to your contribution records.  HAVE YOU BACKED UP YOUR FILPAC DATABASE?  (Those would be all the files in your " + GLOcDATAPATH + " folder with the extension *.KSH)",
                "What about a Backup?");
            if (!lChoice)
            {
                MsgBox("THEN DO IT NOW !", "Backup First");
            }
        }

        if (!lChoice)
        {
            CloseWindow();
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] args)
    {
        bool lStatus = true;
        string cPGYR = "", cPGYRLIST = "";
        bool lBlankIncl;
        uint uImageNum, uFixRecs, uFixedRecs, uCurFixedRecs, uCurFixRecs, uFixERecs, uFixedERecs, uCurFixedERecs, uCurFixERecs;

        // Validation runs before anything is opened, so an invalid or unconfirmed screen leaves
        // both files untouched.
        if (!(bool)XValidFields())
        {
            return false;
        }

        // Answering No closes the dialog without opening either file.
        if (!(lStatus = YesNoBox("This program makes permanent changes to your transaction records." + "\r\n" + "\r\n" + "  HAVE YOU BACKED UP YOUR FILPAC DATABASE?", "What about a Backup?")))
        {
            MsgBox("THEN DO IT NOW !", "Backup First");
            CloseWindow();
            return false;
        }

        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);

        // Returning here keeps the window open for a retry, and the disbursement file has not been
        // created yet.
        if (!(bool)oIvRopnKsh.Used)
        {
            MsgBox("The program couldn't open the contribution file.  Get all other users out of the program.  If the problem persists, reboot and try again.", "File open failure");
            return false;
        }

        // If this open fails, the contribution file remains open until XWindowAxit closes it.
        DisbursementsFile = new XUseFile("EOPN", "EOPN", true, false, 7);

        if (!(bool)DisbursementsFile.Used)
        {
            MsgBox("The program couldn't open the disbursement file.  Get all other users out of the program.  If the problem persists, reboot and try again.", "File open failure");
            return false;
        }

        /* ------- incoming contribution additions */

        cPGYR = PadR(ElectionPeriodEdit.Buffer, 5, " ");
        // Captured once, so every record in both loops is judged against the same checkbox state.
        lBlankIncl = (bool)BlankCheckBox.Checked;
        // The list is built from fixed five-character chunks, with empty include fields skipped so
        // no blank gaps appear. For example, the codes P2020 and G20 give "P2020G20  ", which
        // VarSelect searches with a substring test.
        cPGYRLIST = Space(0);
        if (!Empty(oDCIncl1SLE.Buffer))
        {
            cPGYRLIST = PadR(oDCIncl1SLE.Buffer, 5, " ");
        }
        if (!Empty(oDCIncl2SLE.Buffer))
        {
            cPGYRLIST = cPGYRLIST + PadR(oDCIncl2SLE.Buffer, 5, " ");
        }
        if (!Empty(oDCIncl3SLE.Buffer))
        {
            cPGYRLIST = cPGYRLIST + PadR(oDCIncl3SLE.Buffer, 5, " ");
        }
        if (!Empty(oDCIncl4SLE.Buffer))
        {
            cPGYRLIST = cPGYRLIST + PadR(oDCIncl4SLE.Buffer, 5, " ");
        }
        // The bar's range spans both files, so one Advance per record in each loop fills it
        // exactly. For example, 300 contributions and 200 disbursements give the range 1..500.
        uImageNum = (uint)(oIvRopnKsh.RecCount + DisbursementsFile.RecCount);
        uFixRecs = 0;

        uFixedRecs = 0;
        uFixERecs = 0;

        uFixedERecs = 0;

        oDCProgressBar.UnitSize = 1;
        oDCProgressBar.Range32 = new Range(1, uImageNum);

        oDCProgressBar.Position = 1;
        oDCProgressBar.Show();

        oDCFxRChecked.Show();
        oDCFxRFixed.Show();

        oDCFxEChecked.Show();
        oDCFxEFixed.Show();

        oDCFixedFx.Show();
        oDCCheckedFx.Show();

        oDCFxReceipts.Show();
        DisbLabelText.Show();

        oIvRopnKsh.SetOrder("FILE");

        oIvRopnKsh.GoTop();

        while (!(bool)oIvRopnKsh.EoF)
        {
            // Every record visited is counted and shown as "checked", whether or not it is
            // changed.
            uCurFixRecs = uFixRecs += 1;
            oDCFxRChecked.Buffer = Str2((__Float)uCurFixRecs, 7);

            // A record is rewritten only if VarSelect accepts it and its current period differs
            // from the target. Records already holding the target code are therefore neither
            // written nor counted as fixed.
            if ((bool)VarSelect(oIvRopnKsh, lBlankIncl, cPGYRLIST) && __Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(FieldSymbols._opgyr), cPGYR))
            {
                // The field write and XReplDT both happen between RecLock and UnLock, so the
                // record is never changed while unlocked.
                oIvRopnKsh.RecLock();

                oIvRopnKsh.FIELDPUT(FieldSymbols._opgyr, cPGYR);

                oIvRopnKsh.XReplDT();
                oIvRopnKsh.UnLock();

                uCurFixedRecs = uFixedRecs += 1;
                oDCFxRFixed.Buffer = Str2((__Float)uCurFixedRecs, 7);
            }

            // The bar advances for every record, including those that are skipped, so it tracks
            // the records visited rather than the records fixed.
            oDCProgressBar.Advance(1);
            oIvRopnKsh.Skip(1);
        }

        /* ------- outgoing disbursement additions */
        DisbursementsFile.SetOrder("FILE");

        // The disbursement loop mirrors the contribution loop and uses the same target, filter
        // list and blank flag.
        DisbursementsFile.GoTop();

        while (!(bool)DisbursementsFile.EoF)
        {
            uCurFixERecs = uFixERecs += 1;
            oDCFxEChecked.Buffer = Str2((__Float)uCurFixERecs, 7);

            if ((bool)VarSelect(DisbursementsFile, lBlankIncl, cPGYRLIST) && __Usual.__InexactNotEquals(DisbursementsFile.FIELDGET(FieldSymbols._opgyr), cPGYR))
            {
                DisbursementsFile.RecLock();

                DisbursementsFile.FIELDPUT(FieldSymbols._opgyr, cPGYR);

                DisbursementsFile.XReplDT();
                DisbursementsFile.UnLock();

                uCurFixedERecs = uFixedERecs += 1;
                oDCFxEFixed.Buffer = Str2((__Float)uCurFixedERecs, 7);
            }

            oDCProgressBar.Advance(1);
            DisbursementsFile.Skip(1);
        }

        // The totals reported are the fixed counts only, not the checked counts.
        MsgBox("The program has updated "
               + LTrim(Str2((__Float)uFixedRecs, 7))
               + " contribution records and "
               + LTrim(Str2((__Float)uFixedERecs, 7))
               + " disbursement records.  You can check your work by running a file search or contribution summary.", "Finished");

        // The window closes after a successful run, and XWindowAxit then closes both files.
        CloseWindow();
        return true;
    }

    [ClipperCallingConvention(new string[] { "oServer", "lBlank", "cPeriods" })]
    public virtual __Usual VarSelect(params __Usual[] args)
    {
        // The arguments are positional: the record server, the include-blank flag and the packed
        // period list. Any missing argument becomes NIL.
        int nArgs = args != null ? args.Length : 0;
        __Usual oServer = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual lBlank = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cPeriods = nArgs >= 3 ? args[2] : __Usual._NIL;
        // Selection starts as true, and each failed test below clears it; no later test sets it
        // back to true.
        bool lSelect = true;

        // A record is considered only if its branch matches GLOnBRANCHNO and its type does not
        // occur within "MR/OT/MD". Every other record is rejected outright.
        if (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FieldSymbols._fbranch), GLOnBRANCHNO) && !Instr((string)Send(oServer, "FIELDGET", FieldSymbols._otype), "MR/OT/MD"))
        {
            // The date test applies only when a beginning date exists; XValidFields has already
            // ensured the ending date is then filled too.
            if (!Empty(oDCDate1SLE.Buffer))
            {
                // The range is inclusive at both ends. A date inside the range is still rejected
                // when XCheckClosing returns false for it.
                if ((Send(oServer, "FIELDGET", FieldSymbols._odate) < oDCDate1SLE.Buffer || Send(oServer, "FIELDGET", FieldSymbols._odate) > oDCDate2SLE.Buffer) || !XCheckClosing((__Date)Send(oServer, "FIELDGET", FieldSymbols._odate), 0))
                {
                    lSelect = false;
                }
            }

            // With an include list, the record's period must occur inside the packed string. For
            // example, "G20  " is found in "P2020G20  ", so that record is kept.
            if (!Empty(cPeriods))
            {
                if (!Instr((string)Send(oServer, "FIELDGET", FieldSymbols._opgyr), (string)cPeriods))
                {
                    lSelect = false;
                }
            }

            // Blank periods are dropped unless the checkbox was checked. This means that with no
            // include list and the checkbox checked, blank records are also eligible.
            if (__Usual.__InexactEquals(lBlank, false) && Empty(Send(oServer, "FIELDGET", FieldSymbols._opgyr)))
            {
                lSelect = false;
            }
        }
        else
        {
            lSelect = false;
        }

        return lSelect;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Each code edit is paired with the description control it fills.
        ElectionPeriodEdit.DescControl = ElectionPeriodDescEdit;
        oDCIncl1SLE.DescControl = oDCIncl1DSLE;
        oDCIncl2SLE.DescControl = oDCIncl2DSLE;
        oDCIncl3SLE.DescControl = oDCIncl3DSLE;
        oDCIncl4SLE.DescControl = oDCIncl4DSLE;

        // The checkbox starts cleared and disabled until EditFocusChange sees a non-empty date.
        BlankCheckBox.Checked = false;

        BlankCheckBox.Disable();

        // All entry controls report their ParentMs text to the shared help-text control.
        oDCDate1SLE.ParentFx = HelpTextControl;
        oDCDate2SLE.ParentFx = HelpTextControl;
        ElectionPeriodEdit.ParentFx = HelpTextControl;
        ElectionPeriodDescEdit.ParentFx = HelpTextControl;
        oDCIncl1SLE.ParentFx = HelpTextControl;
        oDCIncl2SLE.ParentFx = HelpTextControl;
        oDCIncl3SLE.ParentFx = HelpTextControl;
        oDCIncl4SLE.ParentFx = HelpTextControl;

        oDCIncl1DSLE.ParentFx = HelpTextControl;
        oDCIncl2DSLE.ParentFx = HelpTextControl;
        oDCIncl3DSLE.ParentFx = HelpTextControl;
        oDCIncl4DSLE.ParentFx = HelpTextControl;

        oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of the transaction period.";

        oDCDate2SLE.ParentMs = "Enter the ENDING DATE of the transaction period.";

        ElectionPeriodEdit.ParentMs = "Enter the election period code or leave blank to search all elections.  Hit <F3> to SEARCH.";

        ElectionPeriodDescEdit.ParentMs = "Enter the election period or leave blank to search all elections.  Hit <F3> to SEARCH.";

        oDCIncl1SLE.ParentMs = "Enter an election period code.  Hit <F3> to SEARCH.";
        oDCIncl2SLE.ParentMs = "Enter an election period code.  Hit <F3> to SEARCH.";
        oDCIncl3SLE.ParentMs = "Enter an election period code.  Hit <F3> to SEARCH.";
        oDCIncl4SLE.ParentMs = "Enter an election period code.  Hit <F3> to SEARCH.";

        oDCIncl1DSLE.ParentMs = "Enter an election period.  Hit <F3> to SEARCH.";
        oDCIncl2DSLE.ParentMs = "Enter an election period.  Hit <F3> to SEARCH.";
        oDCIncl3DSLE.ParentMs = "Enter an election period.  Hit <F3> to SEARCH.";
        oDCIncl4DSLE.ParentMs = "Enter an election period.  Hit <F3> to SEARCH.";

        BlankCheckBox.ToolTipText = "Click here if you wish to include records with blank election period entries.";

        // The tooltips copy ParentMs, so these assignments must follow the ParentMs assignments
        // above.
        ElectionPeriodEdit.ToolTipText = ElectionPeriodEdit.ParentMs;
        ElectionPeriodDescEdit.ToolTipText = ElectionPeriodDescEdit.ParentMs;

        oDCIncl1SLE.ToolTipText = oDCIncl1SLE.ParentMs;
        oDCIncl2SLE.ToolTipText = oDCIncl2SLE.ParentMs;
        oDCIncl3SLE.ToolTipText = oDCIncl3SLE.ParentMs;
        oDCIncl4SLE.ToolTipText = oDCIncl4SLE.ParentMs;

        oDCIncl1SLE.ToolTipText = oDCIncl1SLE.ParentMs;
        oDCIncl2SLE.ToolTipText = oDCIncl2SLE.ParentMs;
        oDCIncl3SLE.ToolTipText = oDCIncl3SLE.ParentMs;
        oDCIncl4SLE.ToolTipText = oDCIncl4SLE.ParentMs;

        oDCIncl1DSLE.ToolTipText = oDCIncl1DSLE.ParentMs;
        oDCIncl2DSLE.ToolTipText = oDCIncl2DSLE.ParentMs;
        oDCIncl3DSLE.ToolTipText = oDCIncl3DSLE.ParentMs;
        oDCIncl4DSLE.ToolTipText = oDCIncl4DSLE.ParentMs;

        // The instruction is appended to the label's existing text, after trailing spaces are
        // trimmed.
        oDCFxInclude.Buffer = RTrim((string)oDCFxInclude.Buffer) + "  To fix ONLY blank records, check the Fix Blank... box and leave the four election periods empty.";

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        string cMessage = "";

        // Without a target code there is nothing to write, so focus returns to that field.
        if (Empty(ElectionPeriodEdit.Buffer))
        {
            MsgBox("You need to enter an ELECTION PERIOD.", "Missing Election Period");
            ElectionPeriodEdit.SetFocus();
            return false;
        }

        // Dates must be given as a pair or left out entirely; VarSelect relies on this when it
        // compares against both bounds.
        if (Empty(oDCDate1SLE.Buffer) && !Empty(oDCDate2SLE.Buffer))
        {
            MsgBox("Either enter a beginning date, or leave both date fields blank.", "Missing Date");
            oDCDate1SLE.SetFocus();
            return false;
        }

        if (Empty(oDCDate2SLE.Buffer) && !Empty(oDCDate1SLE.Buffer))
        {
            MsgBox("Either enter an ending date, or leave both date fields blank.", "Missing Date");
            oDCDate2SLE.SetFocus();
            return false;
        }

        // The concatenated buffers are empty only when all four include fields are empty. In that
        // case every qualifying record is replaced, so the user must confirm first.
        if (Empty(oDCIncl1SLE.Buffer + oDCIncl2SLE.Buffer + oDCIncl3SLE.Buffer + oDCIncl4SLE.Buffer))
        {
            cMessage = "The program will replace ALL election periods with " + RTrim((string)ElectionPeriodEdit.Buffer)
                     + " (" + RTrim((string)ElectionPeriodDescEdit.Buffer) + ") ";

            if (!Empty(oDCDate1SLE.Buffer))
            {
                cMessage += " between the dates of " + XDateSpell((__Date)oDCDate1SLE.Buffer, false, false)
                          + " and " + XDateSpell((__Date)oDCDate2SLE.Buffer, false, false) + ", ";
            }
            else
            {
                cMessage += ", ";
            }

            // The message wording follows the checkbox and matches the blank test in VarSelect.
            cMessage += (__Usual.__InexactEquals(BlankCheckBox.Checked, true) ? "including " : "skipping ") + "blank entries." +
                        "\r\n\r\nIS THIS WHAT YOU WANT TO DO?";

            // Declining returns false, and PBStart then stops before opening any file.
            if (!YesNoBox(cMessage, "Confirm your changes"))
            {
                return false;
            }
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Both fields are set only in PBStart, so each one is closed only if it was actually
        // created.
        if (this.oIvRopnKsh != null)
        {
            this.oIvRopnKsh.Close();
        }
        if (this.DisbursementsFile != null)
        {
            this.DisbursementsFile.Close();
        }

        return __Usual._NIL;
    }
}
