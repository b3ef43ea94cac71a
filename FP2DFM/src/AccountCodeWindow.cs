/*
 * Runs the maintenance window for account codes kept in the GLA file: looking a code up, editing
 * it, adding a new one, deleting it and printing the list. XPreShow checks a password, loads the
 * account parameters and opens the COM and GLA files, while PostInit opens a second GLA handle
 * filtered to level "1" records for main account lookups and wires up the help text. PBEdit loads
 * a record into the entry controls and the budget fields, and PBSaveNew either switches into add
 * mode or calls SaveEdits, which finds or appends and locks the record through GLASeekAppend
 * before writing every field. RenewWindow returns everything to lookup mode, and the flags
 * lCanSave, nEditMode and nDisabled record which mode the window is in.
 */
using System;

using XSharp.VO;
using ZipCodes;

public partial class AccountCodeWindow : CodeCodeWindow
{
    /// <summary>
    /// Like the other month, quarter and period properties here, this reads or writes the matching
    /// private Float field, so a value set through it is the one SaveEdits later writes to the
    /// record.
    /// </summary>
    public virtual XSharp.__Usual Apr
    {
        get
        {
            return (XSharp.__Usual)nApr;
        }
        set
        {
            nApr = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Aug
    {
        get
        {
            return (XSharp.__Usual)nAug;
        }
        set
        {
            nAug = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Dec
    {
        get
        {
            return (XSharp.__Usual)nDec;
        }
        set
        {
            nDec = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Feb
    {
        get
        {
            return (XSharp.__Usual)nFeb;
        }
        set
        {
            nFeb = (XSharp.__Float)value;
        }
    }

    /// <summary>
    /// Read-only access to the help text control that every entry box reports its ParentMs message
    /// to.
    /// </summary>
    public virtual XSharp.__Usual FxHelp
    {
        get
        {
            return new XSharp.__Usual((object)oDCFxHelp);
        }
    }

    public virtual XSharp.__Usual Jan
    {
        get
        {
            return (XSharp.__Usual)nJan;
        }
        set
        {
            nJan = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Jul
    {
        get
        {
            return (XSharp.__Usual)nJul;
        }
        set
        {
            nJul = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Jun
    {
        get
        {
            return (XSharp.__Usual)nJun;
        }
        set
        {
            nJun = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Mar
    {
        get
        {
            return (XSharp.__Usual)nMar;
        }
        set
        {
            nMar = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual May
    {
        get
        {
            return (XSharp.__Usual)nMay;
        }
        set
        {
            nMay = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Nov
    {
        get
        {
            return (XSharp.__Usual)nNov;
        }
        set
        {
            nNov = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Oct
    {
        get
        {
            return (XSharp.__Usual)nOct;
        }
        set
        {
            nOct = (XSharp.__Float)value;
        }
    }

    /// <summary>
    /// Amount for the first budget period, loaded from FB1AMT in PBEdit and saved back to it in
    /// SaveEdits.
    /// </summary>
    public virtual XSharp.__Usual Period1
    {
        get
        {
            return (XSharp.__Usual)nPeriod1;
        }
        set
        {
            nPeriod1 = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Period2
    {
        get
        {
            return (XSharp.__Usual)nPeriod2;
        }
        set
        {
            nPeriod2 = (XSharp.__Float)value;
        }
    }

    /// <summary>
    /// Reads the label straight from oParams each time, not from the cPGYR1 copy that PBEdit and
    /// RenewWindow refresh.
    /// </summary>
    public virtual XSharp.__Usual PGYR1
    {
        get
        {
            return oParams.Period1;
        }
    }

    public virtual XSharp.__Usual PGYR2
    {
        get
        {
            return oParams.Period2;
        }
    }

    public virtual XSharp.__Usual Q1
    {
        get
        {
            return (XSharp.__Usual)nQ1;
        }
        set
        {
            nQ1 = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Q2
    {
        get
        {
            return (XSharp.__Usual)nQ2;
        }
        set
        {
            nQ2 = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Q3
    {
        get
        {
            return (XSharp.__Usual)nQ3;
        }
        set
        {
            nQ3 = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Q4
    {
        get
        {
            return (XSharp.__Usual)nQ4;
        }
        set
        {
            nQ4 = (XSharp.__Float)value;
        }
    }

    public virtual XSharp.__Usual Sep
    {
        get
        {
            return (XSharp.__Usual)nSep;
        }
        set
        {
            nSep = (XSharp.__Float)value;
        }
    }

    /// <summary>
    /// After the base handling, keeps the check account box in step with the cash account box; no
    /// other button is handled here.
    /// </summary>
    public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] x)
    {
        // Arguments arrive as a params array; a missing first item becomes NIL, and the control is
        // then read late-bound from the event's Control member.
        XSharp.__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        VO.Control oControl = null;
        if (!XSharp.RT.Functions.IsNil(oControlEvent))
        {
            oControl = (VO.Control)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
        }
        base.ButtonClick(oControlEvent);

        if ((XSharp.__Symbol)oControl.NameSym == SymbolTable._cashacctcbx)
        {
            // if the user checked off the Cash Account CBX, enable the Check Acct CBX, disable if they uncheck.
            if (XSharp.__Usual.__InexactEquals(oDCCashAcctCBX.Checked, true))
            {
                oDCCheckAcctCBX.Enable();
            }
            else
            {
                // The box is unchecked before it is disabled so a greyed-out box cannot still show
                // a checked state that SaveEdits would store as "Y".
                oDCCheckAcctCBX.Checked = false;
                oDCCheckAcctCBX.Disable();
            }
        }

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Reacts to typing in three places: the lookup code box turns the Edit button on or off, the
    /// code and description boxes enable saving once both hold text, and the account type box
    /// allows the cash and check boxes only for "Asset".
    /// </summary>
    public override XSharp.__Usual EditChange(params XSharp.__Usual[] x)
    {
        XSharp.__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        object oControl = null;
        if (!XSharp.RT.Functions.IsNil(oControlEvent))
        {
            oControl = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
        }
        base.EditChange(oControlEvent);

        // The changed control is identified by comparing its NameSym with the symbols of the
        // window's own controls.
        if ((XSharp.__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
        {
            if (!XSharp.RT.Functions.Empty(oDCItemCSLE.TextValue))
            {
                // Edit is usable only while the lookup box holds a code; clearing the box turns it
                // off again.
                oCCPBEdit.Enable();
            }
            else
            {
                oCCPBEdit.Disable();
            }
        }
        else
        {
            if ((XSharp.__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._codesle || (XSharp.__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._descsle)
            {
                if (!XSharp.RT.Functions.Empty(oDCCodeSLE.TextValue) && !XSharp.RT.Functions.Empty(oDCDescSLE.TextValue))
                {
                    oCCPBSaveNew.Enable();
                    lCanSave = true;
                    // nDisabled is 0 after EnableDisableControls(0), so the first keystroke that
                    // leaves both code and description filled unlocks the rest of the form; later
                    // keystrokes skip this because nDisabled is then 1.
                    if (nDisabled == 0)
                    {
                        EnableDisableControls(1);
                    }
                }
            }
            else
            {
                if ((XSharp.__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._acctypesle)
                {
                    // Any other type text, including an empty one, clears and disables both boxes,
                    // so a non-asset account can never carry either flag.
                    if (XSharp.__Usual.__InexactEquals(oDCAccTypeSLE.TextValue, "Asset"))
                    {
                        oDCCashAcctCBX.Enable();
                    }
                    else
                    {
                        oDCCashAcctCBX.Checked = false;
                        oDCCashAcctCBX.Disable();

                        oDCCheckAcctCBX.Checked = false;
                        oDCCheckAcctCBX.Disable();
                    }
                }
            }
        }

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Works only when a box loses focus: it remembers the code that was left and then makes the
    /// main account field agree with the chosen level.
    /// </summary>
    public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] x)
    {
        XSharp.__Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        VO.Control oControl = null;
        if (!XSharp.RT.Functions.IsNil(oEditFocusChangeEvent))
        {
            oControl = (VO.Control)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        }
        base.EditFocusChange(oEditFocusChangeEvent);

        // The GotFocus member of the event is read late-bound; when it is true the method does
        // nothing after the base call.
        if ((bool)!XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((XSharp.__Symbol)oControl.NameSym == SymbolTable._itemcsle)
            {
                // cRCode takes the code from whichever code box just lost focus; leaving any other
                // box keeps its previous value.
                cRCode = (string)oDCItemCSLE.Buffer;
            }
            else
            {
                if ((XSharp.__Symbol)oControl.NameSym == SymbolTable._codesle)
                {
                    cRCode = (string)oDCCodeSLE.Buffer;
                }
            }

            // Level "1" marks a main account, which must name itself as its main code; any other
            // level is treated as a sub account here.
            if (XSharp.__Usual.__InexactEquals(oDCLevelRBG.Value, "1"))
            {
                // Make the main acct the same as what the user entered in the acct
                // Then, disable the main account control.
                if (XSharp.__Usual.__InexactNotEquals(oDCMainSLE.TextValue, oDCCodeSLE.TextValue))
                {
                    oDCMainSLE.Buffer = oDCCodeSLE.TextValue;
                }
                oDCMainSLE.Disable();
                oDCMainDSLE.Disable();
            }
            else
            {
                // if the user entered something in the acct code, it can't be the same as
                // the main code.  Clear the field.
                if (!XSharp.RT.Functions.Empty(oDCCodeSLE.TextValue))
                {
                    if (XSharp.__Usual.__InexactEquals(oDCMainSLE.TextValue, oDCCodeSLE.TextValue))
                    {
                        // Space(0) yields an empty string, so the main code box is cleared; a sub
                        // account whose main code equals its own code would point at itself.
                        oDCMainSLE.Buffer = XSharp.Core.Functions.Space(0u);
                    }
                    // With an empty account code the main controls are left in whatever enabled
                    // state they already had.
                    oDCMainSLE.Enable();
                    oDCMainDSLE.Enable();
                }
            }
        }

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// A first argument equal to 0 disables every entry control; any other value enables them, with
    /// the main account pair enabled only for level "2" and the check box only when cash is
    /// checked.
    /// </summary>
    public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] x)
    {
        XSharp.__Usual nParAct = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;

        if (XSharp.__Usual.__InexactEquals(nParAct, 0))
        {
            // this is when we are not adding an account code.
            oDCAccTypeSLE.Disable();
            oDCCashAcctCBX.Disable();
            oDCCheckAcctCBX.Disable();
            oDCMainSLE.Disable();
            oDCMainDSLE.Disable();
            oDCLevelRBG.Disable();
            // The code and description boxes are not touched here; their visibility is switched
            // separately by RenewWindow, PBEdit and PBSaveNew.
            oDCBegBalSLE.Disable();
        }
        else
        {
            // while adding an account code...
            oDCAccTypeSLE.Enable();
            oDCCashAcctCBX.Enable();
            if (XSharp.__Usual.__InexactEquals(oDCCashAcctCBX.Checked, true))
            {
                oDCCheckAcctCBX.Enable();
            }
            if (XSharp.__Usual.__InexactEquals(oDCLevelRBG.Value, "2"))
            {
                oDCMainSLE.Enable();
                oDCMainDSLE.Enable();
            }
            else
            {
                oDCMainSLE.Disable();
                oDCMainDSLE.Disable();
            }
            oDCLevelRBG.Enable();
            oDCBegBalSLE.Enable();
            // The print progress bar is hidden only on the enabling path, so it stays visible
            // while printing runs with the controls disabled.
            oDCPrintBar.Hide();
        }
        // The argument is stored as a byte; callers pass 0 or 1, so EditChange can test for 0 to
        // see whether the form is still locked.
        nDisabled = (byte)nParAct; // keep track if the controls are disabled or not.

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Finds or creates the GLA record for a code and leaves it locked, returning its record
    /// number, or 0 when the operation must stop. The arguments are the code, its description and a
    /// word used in the duplicate prompt. Add mode (nEditMode 0) needs the code to be absent and
    /// appends a record; edit mode (nEditMode 1) needs it to exist and locks it.
    /// </summary>
    public virtual XSharp.__Usual GLASeekAppend(params XSharp.__Usual[] x)
    {
        XSharp.__Usual cCode = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual cDesc = x != null && x.Length >= 2 ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual cDescription = x != null && x.Length >= 3 ? x[2] : XSharp.__Usual._NIL;

        ushort nRecno;
        // check to see if code is a duplicate.
        oIvServer.SetOrder("CODE");
        // Both lookups use Seek with exact-match and last-record flags set to false, on the CODE
        // order set just before.
        if ((bool)oIvServer.Seek(cCode, false, false))
        {
            // duplicate code
            if (nEditMode == 0)
            {
                ZipCodes.Functions.MsgBox("You're trying to add a code that, according to the system, already exists.  This could be an indexing problem.  Please run File Reorganization and try again.  If you get this same message again, call for technical support.", "File Problem");
                // A code that is found while adding is refused outright, so an add can never
                // overwrite an existing record.
                return 0;
            }
            // The record number is saved before the description seek moves the record pointer, and
            // GoTo below brings it back to the code's record.
            nRecno = (ushort)oIvServer.RecNo;
            // duplicate description
            oIvServer.SetOrder("DESC");
            // The description is upper-cased for the DESC order seek; only the first match is
            // checked against the code.
            if ((bool)oIvServer.Seek(XSharp.Core.Functions.Upper((string)cDesc), false, false))
            {
                // found it
                if (XSharp.__Usual.__InexactNotEquals(oIvServer.FIELDGET(SymbolTable._fcode), cCode))
                {
                    // with different code
                    if (!ZipCodes.Functions.YesNoBox((XSharp.__Usual)"There's already a " + cDescription + " code with the description " + XSharp.Core.Functions.RTrim((string)cDesc) + ".  The code is " + XSharp.Core.Functions.RTrim((string)oIvServer.FIELDGET(SymbolTable._fcode)) + ".  Do you wish to continue?", "Duplicate Codes"))
                    {
                        // if don't wish to continue
                        return 0;
                    }
                }
            }
            // either wishes to proceed or no duplicate code found.
            oIvServer.GoTo(nRecno);
            // This lock stays held until SaveEdits calls RecUnLockCommit with the same record
            // number after writing the fields.
            oIvServer.RecLock(nRecno);
        }
        else
        {
            if (nEditMode == 1)
            {
                ZipCodes.Functions.MsgBox("You're trying to edit an existing code that, according to the system, doesn't exist.  This could be an indexing problem.  Please run File Reorganization and try again.  If you get this same message again, call for technical support.", "File Problem");
                return 0;
            }
            // A new record is appended under lock and gets its code written at once, so the later
            // field writes in SaveEdits fill that record.
            oIvServer.LockAppend();
            nRecno = (ushort)oIvServer.RecNo;
            oIvServer.FIELDPUT(SymbolTable._fcode, cCode);
            oIvServer.XReplQ();
        }
        // SaveEdits treats 0 as failure; any other value is passed back to RecUnLockCommit to
        // release the lock.
        return nRecno;
    }

    /// <summary>
    /// Asks for confirmation in a CodeDeleteWindow and, if lCanDelete is true once Show returns,
    /// deletes the record found for the lookup code and resets the window.
    /// </summary>
    public override XSharp.__Usual PBDelete(params XSharp.__Usual[] x)
    {
        CodeDeleteWindow oDlg = null;
        oDlg = new CodeDeleteWindow(new XSharp.__Usual((object)this));
        // The code is padded to ten characters, the same width cRCode is given with Space(10).
        oDlg.CodeName = XSharp.RT.Functions.PadR(oDCItemCSLE.Buffer, 10, " ");
        oDlg.CaseLine = SymbolTable._account;
        oDlg.Show();
        // if the user chose to proceed with the deletion...
        if (lCanDelete)
        {
            oIvServer.SetOrder("CODE");
            // If the code is not found nothing is deleted and the window keeps its current
            // contents.
            if ((bool)oIvServer.Seek(oDCItemCSLE.Buffer, false, false))
            {
                oIvServer.XDelete();
                oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0u);
                // Returns the window to lookup mode with all fields cleared.
                this.RenewWindow();
            }
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Switches the window from lookup to editing the looked-up code: copies code and description
    /// into the entry boxes, reads the record's budget amounts, type, flags, main code, balance and
    /// level, narrows the main account lookup to main accounts of the same type, and opens the
    /// budget dialog that matches the parameters. If the code is not found only a message is shown.
    /// </summary>
    public virtual XSharp.__Usual PBEdit(params XSharp.__Usual[] x)
    {
        string cTypeOfAcct = "";

        // Setting lCanSave makes the next PBSaveNew call save rather than switch into add mode.
        oCCPBSaveNew.Caption = "Save";
        lCanSave = true;
        oCCPBEdit.Disable();
        oCCPBDisplay.Disable();
        oDCCodeSLE.Buffer = oDCItemCSLE.Buffer;
        cRCode = (string)oDCCodeSLE.Buffer;
        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;
        //
        // go in and retrieve the data for the item.
        oIvServer.SetOrder("CODE");
        // The seek uses the CODE order just set, and the record pointer it leaves is where every
        // FIELDGET below reads from.
        if ((bool)!oIvServer.Seek(oDCCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
        }
        else
        {
            // load the instance vars and the data entered.
            cPGYR1 = (string)oParams.Period1;
            // The period labels and the amounts are copied into the fields that the period, month
            // and quarter properties expose.
            cPGYR2 = (string)oParams.Period2;
            this.nPeriod1 = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fb1amt);
            this.nPeriod2 = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fb2amt);

            this.nQ1 = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fq1);
            this.nQ2 = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fq2);
            this.nQ3 = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fq3);
            this.nQ4 = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fq4);

            this.nJan = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fjan);
            this.nFeb = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._ffeb);
            this.nMar = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fmar);
            this.nApr = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fapr);
            this.nMay = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fmay);
            this.nJun = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fjun);
            this.nJul = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fjul);
            this.nAug = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._faug);
            this.nSep = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fsep);
            this.nOct = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._foct);
            this.nNov = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fnov);
            this.nDec = (XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fdec);

            oDCAccTypeSLE.Ref2Buffer(oIvServer.FIELDGET(SymbolTable._fatype), 1);

            // The cash box is checked only for asset accounts whose FCASH value is contained in
            // "YX"; for example "Y" checks it and "N" leaves it unchecked.
            if (XSharp.__Usual.__InexactEquals(oIvServer.FIELDGET(SymbolTable._fatype), "A") && XSharp.Core.Functions.Instr((string)oIvServer.FIELDGET(SymbolTable._fcash), "YX"))
            {
                oDCCashAcctCBX.Checked = true;
            }
            else
            {
                oDCCashAcctCBX.Checked = false;
            }

            // The check account flag follows the same rule using FCHECK.
            if (XSharp.__Usual.__InexactEquals(oIvServer.FIELDGET(SymbolTable._fatype), "A") && XSharp.Core.Functions.Instr((string)oIvServer.FIELDGET(SymbolTable._fcheck), "YX"))
            {
                oDCCheckAcctCBX.Checked = true;
            }
            else
            {
                oDCCheckAcctCBX.Checked = false;
            }

            // FDEP holds the main account code; trailing spaces are trimmed before it is shown.
            oDCMainSLE.Buffer = XSharp.Core.Functions.RTrim((string)oIvServer.FIELDGET(SymbolTable._fdep));
            oDCBegBalSLE.Buffer = oIvServer.FIELDGET(SymbolTable._fbegbal);
            oDCLevelRBG.Value = oIvServer.FIELDGET(SymbolTable._flevel);

            cTypeOfAcct = (string)oIvServer.FIELDGET(SymbolTable._fatype);

            // limit the main account lookup to main accounts of the same type
            if (XSharp.RT.Functions.__StringEquals(cTypeOfAcct, "A"))
            {
                oIvGlaMain.SetFilter(new XSharp.__Usual((object)new CodeBlock2(new ProduceValue<XSharp.__Usual>(() => (XSharp.__Usual)(XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FLEVEL"), "1") && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FATYPE"), "A"))), " {|| _FIELD->FLEVEL=\"1\" .AND. _FIELD->FATYPE=\"A\"}")));
            }
            else
            {
                if (XSharp.RT.Functions.__StringEquals(cTypeOfAcct, "E"))
                {
                    oIvGlaMain.SetFilter(new XSharp.__Usual((object)new CodeBlock2(new ProduceValue<XSharp.__Usual>(() => (XSharp.__Usual)(XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FLEVEL"), "1") && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FATYPE"), "E"))), " {|| _FIELD->FLEVEL=\"1\" .AND. _FIELD->FATYPE=\"E\"}")));
                }
                else
                {
                    if (XSharp.RT.Functions.__StringEquals(cTypeOfAcct, "R"))
                    {
                        oIvGlaMain.SetFilter(new XSharp.__Usual((object)new CodeBlock2(new ProduceValue<XSharp.__Usual>(() => (XSharp.__Usual)(XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FLEVEL"), "1") && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FATYPE"), "R"))), " {|| _FIELD->FLEVEL=\"1\" .AND. _FIELD->FATYPE=\"R\"}")));
                    }
                    else
                    {
                        if (XSharp.RT.Functions.__StringEquals(cTypeOfAcct, "Q"))
                        {
                            oIvGlaMain.SetFilter(new XSharp.__Usual((object)new CodeBlock2(new ProduceValue<XSharp.__Usual>(() => (XSharp.__Usual)(XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FLEVEL"), "1") && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FATYPE"), "Q"))), " {|| _FIELD->FLEVEL=\"1\" .AND. _FIELD->FATYPE=\"Q\"}")));
                        }
                        else
                        {
                            if (XSharp.RT.Functions.__StringEquals(cTypeOfAcct, "L"))
                            {
                                // liability accounts
                                oIvGlaMain.SetFilter(new XSharp.__Usual((object)new CodeBlock2(new ProduceValue<XSharp.__Usual>(() => (XSharp.__Usual)(XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FLEVEL"), "1") && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FATYPE"), "L"))), " {|| _FIELD->FLEVEL=\"1\" .AND. _FIELD->FATYPE=\"L\"}")));
                            }
                        }
                    }
                }
            }

            // A record with an empty level is shown as a sub account.
            if (XSharp.RT.Functions.Empty(oDCLevelRBG.Value))
            {
                oDCLevelRBG.Value = "2"; // make the default sub
            }
            // If it's a monthly basis, call budget set up
            if (XSharp.__Usual.__InexactEquals(oParams.BudgetPeriod, "M"))
            {
                oMonthlyDiag = new MonthlyDiag(new XSharp.__Usual((object)this));
                oMonthlyDiag.Show();
            }
            else
            {
                if (XSharp.__Usual.__InexactEquals(oParams.BudgetPeriod, "Q"))
                {
                    oQuarterlyDiag = new QuarterlyDiag(new XSharp.__Usual((object)this));
                    oQuarterlyDiag.Show();
                }
                else
                {
                    if (XSharp.Core.Functions.Instr((string)oParams.BudgetPeriod, "PA"))
                    {
                        oPeriodDiag = new PeriodDiag(new XSharp.__Usual((object)this));
                        oPeriodDiag.Show();
                    }
                }
            }

            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();

            oDCCodeSLE.Show();
            // The code box is disabled while editing so the key GLASeekAppend searches for stays
            // the one that was loaded.
            oDCCodeSLE.Disable();

            this.Caption = cCaption + ": " + oDCCodeSLE.Buffer;

            oDCDescSLE.Show();

            this.EnableDisableControls(1);
            oDCDescSLE.SetFocus();
            // Edit mode tells GLASeekAppend that the code must already exist and must not be
            // appended.
            nEditMode = 1;
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// The button has two roles: while lCanSave is false (caption "Add New") it switches the window
    /// into add mode, otherwise it saves the entry and, on success, returns to lookup mode.
    /// </summary>
    public virtual XSharp.__Usual PBSaveNew(params XSharp.__Usual[] x)
    {
        if (lCanSave)
        {
            // adding or editing an account
            if ((bool)this.SaveEdits())
            {
                // If SaveEdits fails the window keeps its entries so the user can correct them.
                this.RenewWindow();
            }
        }
        else
        {
            // RenewWindow runs first to clear the fields, zero the budget amounts and set lCanSave
            // to false; the lines after it then override its lookup layout with the entry layout.
            this.RenewWindow();
            // Add mode makes GLASeekAppend refuse a code that already exists.
            nEditMode = 0;
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            oCCPBSaveNew.Caption = "Save";
            // Save stays disabled until EditChange sees both a code and a description, which also
            // sets lCanSave.
            oCCPBSaveNew.Disable();
            this.Caption = cRCaption;
            if (XSharp.__Usual.__InexactEquals(oParams.BudgetPeriod, "M"))
            {
                oMonthlyDiag = new MonthlyDiag(new XSharp.__Usual((object)this));
                oMonthlyDiag.Show();
            }
            else
            {
                if (XSharp.__Usual.__InexactEquals(oParams.BudgetPeriod, "Q"))
                {
                    oQuarterlyDiag = new QuarterlyDiag(new XSharp.__Usual((object)this));
                    oQuarterlyDiag.Show();
                }
                else
                {
                    if (XSharp.Core.Functions.Instr((string)oParams.BudgetPeriod, "PA"))
                    {
                        oPeriodDiag = new PeriodDiag(new XSharp.__Usual((object)this));
                        oPeriodDiag.Show();
                    }
                }
            }
            oDCCodeSLE.SetFocus();
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Finishes setup after the controls exist: opens a second GLA handle whose filter keeps only
    /// level "1" records for main account lookups, links each code box to its description control,
    /// clears the boxes and attaches help messages. Returns the window itself.
    /// </summary>
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        XSharp.__Usual oWindow = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual iCtlID = x != null && x.Length >= 2 ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual uExtra = x != null && x.Length >= 3 ? x[2] : XSharp.__Usual._NIL;

        oIvGlaMain = new XUseFile("GLA", "GLA", true, false, 7);
        oIvGlaMain.SetOrder("CODE");
        // The code block has both a compiled delegate and its source text; PBEdit later replaces
        // this filter with one that also checks the account type.
        oIvGlaMain.SetFilter(new XSharp.__Usual((object)new CodeBlock2(new ProduceValue<XSharp.__Usual>(() => (XSharp.__Usual)XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.__FieldGet("FLEVEL"), "1")), " {|| _FIELD->FLEVEL=\"1\"}")));

        // Linking a code box to its description control pairs the code and description of one
        // lookup.
        oDCItemCSLE.DescControl = new XSharp.__Usual((object)oDCItemDSLE);
        oDCMainSLE.DescControl = new XSharp.__Usual((object)oDCMainDSLE);

        oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0u);
        oDCMainSLE.Buffer = XSharp.Core.Functions.Space(0u);
        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0u);
        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0u);

        // Each box reports its ParentMs message to the shared help text control.
        oDCItemCSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);
        oDCItemDSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);

        oDCCodeSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);
        oDCDescSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);

        oDCAccTypeSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);

        oDCMainSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);
        oDCMainDSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);

        oDCBegBalSLE.ParentFx = new XSharp.__Usual((object)oDCFxHelp);

        oDCItemCSLE.ParentMs = "Enter the account code, or hit F3 to SEARCH.";
        oDCItemDSLE.ParentMs = "Enter the account code description, or hit F3 to SEARCH.";

        oDCCodeSLE.ParentMs = "Enter the account code.";
        oDCDescSLE.ParentMs = "Enter the account code description.";

        oDCAccTypeSLE.ParentMs = "Enter the account type: Asset, Expense, Revenue, Equity or Liability.";

        oDCMainSLE.ParentMs = "Enter the main account code or hit F3 to SEARCH.";

        oDCMainDSLE.ParentMs = "Enter the description of the main account code, or hit F3 to ";

        oDCBegBalSLE.ParentMs = "Enter the beginning balance for this account, i.e. there's activity not entered in your current system.  Leave blank if you're starting a new account.";
        return new XSharp.__Usual((object)this);
    }

    /// <summary>
    /// Prints the account code list while blocking a second print from starting; returns false if a
    /// print is already running and true otherwise, including when the printer object is not valid.
    /// </summary>
    public override XSharp.__Usual PrintDisplay(params XSharp.__Usual[] x)
    {
        XSharp.__Usual lBrowser = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;

        // lRetVal is passed to the print window's constructor as 0 and is not read afterwards.
        int lRetVal = 0;

        if (lStartPrn)
        {
            return false;
        }
        else
        {
            lStartPrn = true;
            // Entry controls are disabled for the duration of the print and re-enabled with
            // EnableDisableControls(1) at the end, whatever state they were in before.
            this.EnableDisableControls(0);
            nReportNo = 205;

            //
            //   XPRINT WINDOW!
            //
            oPrintWindow = new AccountCodePrint(new XSharp.__Usual((object)this), "Account Codes", sOutDevice, nReportNo, lRetVal, lBrowser);
            // Every call on the print window is late-bound by name; InitValues receives the COM
            // and GLA handles, the parameters, the progress bar and the help control before
            // StartPrinting runs.
            if ((bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)oPrintWindow), "IsValid", new XSharp.__Usual[0]))
            {
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)oPrintWindow), "InitValues", new XSharp.__Usual[] { new XSharp.__Usual((object)oIvComKsh), new XSharp.__Usual((object)oIvServer), new XSharp.__Usual((object)oParams), new XSharp.__Usual((object)oDCPrintBar), new XSharp.__Usual((object)oDCFxHelp) });
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)oPrintWindow), "StartPrinting", new XSharp.__Usual[] { true });
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)oPrintWindow), "Destroy", new XSharp.__Usual[0]);
            }
            else
            {
                ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
            }
            // The flag is cleared before returning so a later call can print again.
            lStartPrn = false;

            this.EnableDisableControls(1);
            return true;
        }
    }

    /// <summary>
    /// Puts the window back into lookup mode: clears every entry box and budget amount, shows the
    /// lookup pair, hides the entry boxes, disables the other entry controls and makes the button
    /// read "Add New".
    /// </summary>
    public override XSharp.__Usual RenewWindow(params XSharp.__Usual[] x)
    {
        this.Caption = cRCaption;
        lCanSave = false;
        oCCPBSaveNew.Caption = "Add New";
        oCCPBSaveNew.Enable();
        oCCPBEdit.Disable();

        // clear fields
        oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0u);
        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0u);
        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0u);
        oDCAccTypeSLE.Buffer = XSharp.Core.Functions.Space(0u);
        oDCCashAcctCBX.Checked = false;
        oDCCheckAcctCBX.Checked = false;
        oDCMainSLE.Buffer = XSharp.Core.Functions.Space(0u);
        // The beginning balance is reset to a number, not to text, and the level defaults to "2"
        // for sub accounts.
        oDCBegBalSLE.Buffer = 0;
        oDCLevelRBG.Value = "2";

        nJan = (XSharp.__Float)0;
        nFeb = (XSharp.__Float)0;
        nMar = (XSharp.__Float)0;
        nApr = (XSharp.__Float)0;
        nMay = (XSharp.__Float)0;
        nJun = (XSharp.__Float)0;
        nJul = (XSharp.__Float)0;
        nAug = (XSharp.__Float)0;
        nSep = (XSharp.__Float)0;
        nOct = (XSharp.__Float)0;
        nNov = (XSharp.__Float)0;
        nDec = (XSharp.__Float)0;

        nQ1 = (XSharp.__Float)0;
        nQ2 = (XSharp.__Float)0;
        nQ3 = (XSharp.__Float)0;
        nQ4 = (XSharp.__Float)0;

        // The period labels are reloaded from oParams so a new entry shows the current ones.
        cPGYR1 = (string)oParams.Period1;
        nPeriod1 = (XSharp.__Float)0;
        cPGYR2 = (string)oParams.Period2;
        nPeriod2 = (XSharp.__Float)0;

        oDCItemDSLE.Show();
        oDCItemCSLE.Show();

        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();

        // This sets nDisabled to 0, so EditChange unlocks the form again once a code and
        // description are typed.
        this.EnableDisableControls(0);
        oDCItemCSLE.SetFocus();
        // cRCode is reset to ten spaces, the width the delete dialog pads codes to.
        cRCode = XSharp.Core.Functions.Space(10u);
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Validates the entry, finds or appends and locks the record through GLASeekAppend, writes
    /// every field from the controls and the budget amounts, then commits and unlocks. Returns
    /// false when validation fails or GLASeekAppend returns 0, and true after a save.
    /// </summary>
    public override XSharp.__Usual SaveEdits(params XSharp.__Usual[] x)
    {
        uint nLocked;
        string cTypeOfAcct = "";
        string cOrder = "";

        /// validate the entry
        if (!(bool)XValidFields())
        {
            return false;
        }

        // Before we go any further, make sure that trying to add or edit data into the
        // system isn't running into a file lock problem.
        cTypeOfAcct = (string)((XSharp.__Array)oDCAccTypeSLE.RefArray)[(int)oDCAccTypeSLE.ArrayIdx - 1, 0];
        // Closing the window is blocked while a record may be locked, and allowed again on both
        // the failure and the success path.
        CannotCloseWindow();

        nLocked = (uint)this.GLASeekAppend(oDCCodeSLE.Buffer, oDCDescSLE.Buffer, "Account");
        // The budget dialogs are closed whether or not a record was obtained.
        XCloseDiags();
        // if the error code returns 0, we don't have a rec to edit
        if (nLocked == 0u)
        {
            CanCloseWindow();
            return false;
        }

        oIvServer.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);

        // A sub account stores the chosen main code; any other level stores its own code, so code
        // "1000" at level "1" gets FDEP "1000".
        oIvServer.FIELDPUT(SymbolTable._fdep, XSharp.__Usual.__InexactEquals(oDCLevelRBG.Value, "2") ? oDCMainSLE.Buffer : oDCCodeSLE.TextValue);
        // A flag is saved as "Y" only for an asset account with its box checked; every other case
        // saves "N".
        if (XSharp.__Usual.__InexactEquals(oDCCashAcctCBX.Checked, true) && XSharp.RT.Functions.__StringEquals(cTypeOfAcct, "A"))
        {
            oIvServer.FIELDPUT(SymbolTable._fcash, "Y");
        }
        else
        {
            oIvServer.FIELDPUT(SymbolTable._fcash, "N");
        }
        if (XSharp.__Usual.__InexactEquals(oDCCheckAcctCBX.Checked, true) && XSharp.RT.Functions.__StringEquals(cTypeOfAcct, "A"))
        {
            oIvServer.FIELDPUT(SymbolTable._fcheck, "Y");
        }
        else
        {
            oIvServer.FIELDPUT(SymbolTable._fcheck, "N");
        }

        // The sort value follows the type: A gives "1", L "2", Q "3", R "4", E "5", and any other
        // type an empty value.
        if (cTypeOfAcct == "A")
        {
            cOrder = "1";
        }
        else
        {
            if (cTypeOfAcct == "L")
            {
                cOrder = "2";
            }
            else
            {
                if (cTypeOfAcct == "Q")
                {
                    cOrder = "3";
                }
                else
                {
                    if (cTypeOfAcct == "R")
                    {
                        cOrder = "4";
                    }
                    else
                    {
                        if (cTypeOfAcct == "E")
                        {
                            cOrder = "5";
                        }
                        else
                        {
                            cOrder = XSharp.Core.Functions.Space(0u);
                        }
                    }
                }
            }
        }

        oIvServer.FIELDPUT(SymbolTable._forder, cOrder);
        oIvServer.FIELDPUT(SymbolTable._flevel, oDCLevelRBG.Value);
        oIvServer.FIELDPUT(SymbolTable._fatype, cTypeOfAcct);

        oIvServer.FIELDPUT(SymbolTable._fbegbal, oDCBegBalSLE.Buffer);

        // The amounts come from the fields that the budget dialogs' owner properties expose, or
        // the zeros RenewWindow set when no dialog changed them.
        oIvServer.FIELDPUT(SymbolTable._fjan, nJan);
        oIvServer.FIELDPUT(SymbolTable._ffeb, nFeb);
        oIvServer.FIELDPUT(SymbolTable._fmar, nMar);
        oIvServer.FIELDPUT(SymbolTable._fapr, nApr);
        oIvServer.FIELDPUT(SymbolTable._fmay, nMay);
        oIvServer.FIELDPUT(SymbolTable._fjun, nJun);
        oIvServer.FIELDPUT(SymbolTable._fjul, nJul);
        oIvServer.FIELDPUT(SymbolTable._faug, nAug);
        oIvServer.FIELDPUT(SymbolTable._fsep, nSep);
        oIvServer.FIELDPUT(SymbolTable._foct, nOct);
        oIvServer.FIELDPUT(SymbolTable._fnov, nNov);
        oIvServer.FIELDPUT(SymbolTable._fdec, nDec);

        oIvServer.FIELDPUT(SymbolTable._fq1, nQ1);
        oIvServer.FIELDPUT(SymbolTable._fq2, nQ2);
        oIvServer.FIELDPUT(SymbolTable._fq3, nQ3);
        oIvServer.FIELDPUT(SymbolTable._fq4, nQ4);

        oIvServer.FIELDPUT(SymbolTable._fb1amt, nPeriod1);
        oIvServer.FIELDPUT(SymbolTable._fb2amt, nPeriod2);

        oIvServer.XReplDT();
        // Releases the lock taken in GLASeekAppend for this record number.
        oIvServer.RecUnLockCommit(nLocked);
        // The lookup box's server filter is cleared by a late-bound call so the next lookup is not
        // limited by an earlier filter.
        XSharp.RT.Functions.__InternalSend(oDCItemCSLE.IvServer, "ClearFilter", new XSharp.__Usual[0]);
        CanCloseWindow();
        return true;
    }

    /// <summary>
    /// Closes whichever budget dialogs have been created; a dialog that was never created is
    /// skipped.
    /// </summary>
    public override XSharp.__Usual XCloseDiags(params XSharp.__Usual[] x)
    {
        if ((object)oMonthlyDiag != null)
        {
            oMonthlyDiag.CloseWindow();
        }

        if ((object)oPeriodDiag != null)
        {
            oPeriodDiag.CloseWindow();
        }

        if ((object)oQuarterlyDiag != null)
        {
            oQuarterlyDiag.CloseWindow();
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Prepares the window before it is shown: returns false at once if XPassWord refuses,
    /// otherwise loads the account parameters, sets lookup mode and opens the COM and GLA files
    /// limited to the branch. oIvServer is the handle all record reads and writes in this class go
    /// through.
    /// </summary>
    public override XSharp.__Usual XPreShow(params XSharp.__Usual[] x)
    {
        if (!ZipCodes.Functions.XPassWord(this, 22u))
        {
            return false;
        }

        oParams = new XAccountParams();

        lCanSave = false;
        cRCode = XSharp.Core.Functions.Space(10u);

        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        // Starting with nDisabled at 0 lets the first complete code and description entry unlock
        // the form.
        this.EnableDisableControls(0);
        oCCPBEdit.Disable();
        oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
        oIvComKsh.SetOrder("CODE");
        oIvComKsh.BranchOnly = true;

        oIvServer = new XUseFile("GLA", "GLA", true, false, 7);
        oIvServer.SetOrder("CODE");
        oIvServer.BranchOnly = true;
        oDCItemCSLE.SetFocus();
        return true;
    }

    /// <summary>
    /// Checks code, description and account type in that order; the first empty one gets a message
    /// and the focus, and false is returned. For example, a code with an empty description stops at
    /// the description check.
    /// </summary>
    public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] x)
    {
        /// validate any data entered
        if (XSharp.RT.Functions.Empty(oDCCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a code.", "Missing Code");
            oDCCodeSLE.SetFocus();
            return false;
        }
        else
        {
            if (XSharp.RT.Functions.Empty(oDCDescSLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter a description.", "Missing Description");
                oDCDescSLE.SetFocus();
                return false;
            }
            else
            {
                if (XSharp.RT.Functions.Empty(oDCAccTypeSLE.Buffer))
                {
                    ZipCodes.Functions.MsgBox("You must enter an Account Type.", "Missing Account Type");
                    oDCAccTypeSLE.SetFocus();
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// On exit, clears the lookup filter and closes each file handle that was opened; the null
    /// checks cover handles that were never created.
    /// </summary>
    public override XSharp.__Usual XWindowAxit(params XSharp.__Usual[] x)
    {
        XSharp.RT.Functions.__InternalSend(oDCItemCSLE.IvServer, "ClearFilter", new XSharp.__Usual[0]);
        if ((object)oIvComKsh != null)
        {
            oIvComKsh.Close();
        }

        if ((object)oIvServer != null)
        {
            oIvServer.Close();
        }

        if ((object)oIvGlaMain != null)
        {
            oIvGlaMain.Close();
        }
        return XSharp.__Usual._NIL;
    }
}
