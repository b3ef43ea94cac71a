/*
 * Maintains election period codes in the CPG file, kept in PGYRCode order. XPreShow checks access,
 * opens the file and shows the item code and description lookup pair. PBEdit copies a looked-up
 * code into the entry fields and seeks its record. PBSaveNew either clears the window for a new
 * code or, once lCanSave is set, saves through SaveEdits and resets the window with RenewWindow.
 * EditChange enables the Edit and Save buttons as the fields fill, EnableDisableControls switches
 * the election date field, and PrintDisplay prints the code list and then closes the window.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class ElectPeriodWin : CodeCodeWindow
{
    #region ContextValues
    /// <summary>
    /// Passed to EnableDisableControls and stored in nEditMode; 0 disables the election date field
    /// and any other value enables it.
    /// </summary>
    private const int ELECTPERIOD_NOCHANGE = 0;
    private const int ELECTPERIOD_EDIT = 1;
    #endregion

    public override __Usual EditChange(params __Usual[] x)
    {
        // The event comes in as the first argument; when no argument is given it is NIL and
        // oControl stays null.
        __Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        object oControl = oControlEvent.IsNil ? null : __Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        base.EditChange(oControlEvent);
        // When lSkipEdit is set, only the base handling runs.
        if (lSkipEdit)
            return __Usual._NIL;
        // Typing in the lookup code field enables Edit while the field holds text, and disables it
        // when the field is emptied.
        if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
        {
            if (!Empty(oDCItemCSLE.Buffer))
                oCCPBEdit.Enable();
            else
                oCCPBEdit.Disable();
        }
        // Save is enabled only when both code and description hold text, and clearing a field
        // later does not disable it here. The date field is enabled only when nDisabled is 0,
        // meaning the last EnableDisableControls call passed ELECTPERIOD_NOCHANGE.
        if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._codesle || (__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._descsle)
        {
            if (!Empty(oDCCodeSLE.Buffer) && !Empty(oDCDescSLE.Buffer))
            {
                oCCPBSaveNew.Enable();
                lCanSave = true;
                if (nDisabled == 0)
                    this.EnableDisableControls(ELECTPERIOD_EDIT);
            }
        }
        return __Usual._NIL;
    }

    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        VO.Control oControl = oEditFocusChangeEvent.IsNil ? null : (VO.Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        base.EditFocusChange(oEditFocusChangeEvent);
        // When focus leaves the lookup code field or the entry code field, cRCode takes that
        // field's text; leaving other controls does not change it.
        if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
                cRCode = (string)oDCItemCSLE.Buffer;
            else if ((__Symbol)oControl.NameSym == SymbolTable._codesle)
                cRCode = (string)oDCCodeSLE.Buffer;
        }
        return __Usual._NIL;
    }

    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        // ** Disables the DATE if criteria not met **
        __Usual nParAct = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        // Any non-zero value enables the date field, not just ELECTPERIOD_EDIT.
        if (nParAct == 0)
            oDCElDateSLE.Disable();
        else
            oDCElDateSLE.Enable();
        // Stored as a byte so EditChange can tell whether the date field is already enabled.
        nDisabled = (byte)nParAct;
        return __Usual._NIL;
    }

    public virtual __Usual PBEdit(params __Usual[] x)
    {
        // ** If edit button is true:
        //    ** Pairs up the edit window elements
        //    ** Performs a search on selected record so that the cursor and record pointer agree
        oCCPBSaveNew.Caption = "Save";
        // With lCanSave set, the next PBSaveNew call saves instead of switching to add mode.
        lCanSave = true;

        oCCPBEdit.Disable();
        oCCPBDelete.Disable();
        oCCPBDisplay.Disable();

        // Copies the lookup values into the entry fields, and cRCode keeps the code being edited.
        oDCCodeSLE.Buffer = oDCItemCSLE.Buffer;
        cRCode = (string)oDCCodeSLE.Buffer;
        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;
        // Seeking by code in PGYRCode order moves the record pointer to the chosen code; the date
        // load and field swap below run only when the seek succeeds.
        oIvServer.SetOrder("PGYRCode");
        if (!(bool)oIvServer.Seek(oDCCodeSLE.Buffer))
        {
            // ** If seek is false ie doesn't exist **
            ZipCodes.Functions.MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
            return __Usual._NIL;
        }

        // The election date is read from the found record, not from the lookup controls.
        oDCElDateSLE.Buffer = oIvServer.FIELDGET(SymbolTable._fdate);

        oDCItemDSLE.Hide();
        oDCItemCSLE.Hide();
        oDCCodeSLE.Show();
        oDCCodeSLE.Disable();  // Can't edit the code
        // The code is appended after ": "; for example, "Election Period" with code P2024 gives
        // "Election Period: P2024".
        this.Caption = cCaption + ": " + oDCCodeSLE.Buffer;
        oDCDescSLE.Show();

        this.EnableDisableControls(ELECTPERIOD_EDIT);

        oDCDescSLE.SetFocus();

        nEditMode = ELECTPERIOD_EDIT;
        return __Usual._NIL;
    }

    public virtual __Usual PBSaveNew(params __Usual[] x)
    {
        // lCanSave is set by PBEdit, or by EditChange once code and description are both filled.
        if (lCanSave)
        {
            // The save button has become enabled.  The user is satisfied that all the entry is complete.
            if ((bool)this.SaveEdits())
                this.RenewWindow();
        }
        else
        {
            // Getting ready to add a new code.  Refresh the window.
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            this.EnableDisableControls(ELECTPERIOD_EDIT);

            oCCPBSaveNew.Caption = "Save";
            // Save stays disabled until EditChange sees both code and description filled.
            oCCPBSaveNew.Disable();

            this.Caption = cRCaption;

            // nEditMode is set to ELECTPERIOD_NOCHANGE here, while PBEdit sets ELECTPERIOD_EDIT.
            nEditMode = ELECTPERIOD_NOCHANGE;
            oDCCodeSLE.SetFocus();
        }

        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] x)
    {
        // ** General success screen setups **

        cCodOrder = "PGYRCode";
        // sCaseLine is passed to the print object in PrintDisplay.
        sCaseLine = SymbolTable._electperiod;
        // The plain caption is kept so RenewWindow and PBSaveNew can restore it after PBEdit
        // appends a code.
        cRCaption = (string)this.Caption;

        oDCItemCSLE.DescControl = oDCItemDSLE;

        oDCItemCSLE.Buffer = Space(0);
        oDCItemCSLE.ParentFx = HelpText;
        oDCItemDSLE.ParentFx = HelpText;
        oDCItemCSLE.ParentMs = "Enter the election period code or hit <F3> to SEARCH.";
        oDCItemDSLE.ParentMs = "Enter the description of the election period or hit <F3> to SEARCH.";

        oDCCodeSLE.Buffer = Space(0);
        oDCCodeSLE.ParentFx = HelpText;
        oDCCodeSLE.ParentMs = "If yours is a federal campaign, the election period must begin with [C]alendar, [P]rimary, [G]eneral, [R]unoff, [S]pecial or [E], [O] followed by the four-digit election year.";

        oDCDescSLE.Buffer = Space(0);
        oDCDescSLE.ParentFx = HelpText;
        oDCDescSLE.ParentMs = "Enter the description of the election period.";

        // CToD of a blank string gives an empty date, which XValidFields tests with Empty.
        oDCElDateSLE.Buffer = CToD(Space(10));
        oDCElDateSLE.ParentFx = HelpText;
        oDCElDateSLE.ParentMs = "Enter the ELECTION DATE.  Hit <F3> for a calendar.";

        return __Usual._NIL;
    }

    public override __Usual PrintDisplay(params __Usual[] x)
    {
        string cOrderKey = "";
        // lStartPrn guards against starting a second print run while one is in progress; a repeat
        // press returns false.
        if (lStartPrn) // <F12> was already pressed because the flag is still true
            return false;
        nReportNo = 155;
        cOrderKey = "PGYRCode";
        lStartPrn = true;
        oDCPrintBar.Show();
        oCCPBDisplay.Disable();
        oCCPBDelete.Disable();
        oPrintWindow = new SimpleCodePrintBase(this, "Election Period Code List", sOutDevice, nReportNo);
        // The print object is driven by name through Send. When it is valid, it is initialised
        // with the data server, the PGYRCode order and the record type "P", then prints and is
        // destroyed.
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "InitValues", oIvServer, __Usual._NIL, cOrderKey, "Election Period", "P", sCaseLine, HelpText, oDCPrintBar);
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        }
        // Both branches reach this reset, and the window closes whether or not printing ran.
        lStartPrn = false;  // Reset the stop print flag so that if you press <F12> again, it will start printing the report
        this.CloseWindow();
        return true;
    }

    public override __Usual RenewWindow(params __Usual[] x)
    {
        oCCPBSaveNew.Caption = "Add New";
        this.Caption = cRCaption;
        lCanSave = false;

        // Clears every entry field, and empties the date the same way PostInit does.
        oDCItemCSLE.Buffer = Space(0);
        oDCCodeSLE.Buffer = Space(0);
        oDCDescSLE.Buffer = Space(0);
        oDCElDateSLE.Buffer = CToD(Space(10));

        oCCPBEdit.Disable();
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();

        // ELECTPERIOD_NOCHANGE disables the date field and sets nDisabled to 0, so EditChange
        // enables the date again once code and description are filled.
        this.EnableDisableControls(ELECTPERIOD_NOCHANGE);

        oDCItemCSLE.SetFocus();
        cRCode = Space(5);  // Blanks out the code so it doesn't still point to the code used to find the record
        return __Usual._NIL;
    }

    public override __Usual SaveEdits(params __Usual[] x)
    {
        uint nNewRecNo;
        // ** Makes sure the record position is right and that the data entered is unique
        // ** Allows the program to add a record at the end of the db or to insert it anyplace

        if (!(bool)XValidFields())
            return false;

        // Closing the window is blocked during the save, and each return after this point calls
        // CanCloseWindow first.
        this.CannotCloseWindow();

        // Find out where to add the record
        nNewRecNo = (uint)this.CpgSeekAppend("P", oDCCodeSLE.Buffer, oDCDescSLE.Buffer, "Election Period");
        if (nNewRecNo == 0)
        {
            this.CanCloseWindow();
            return false;
        }

        // Description and date are written to the positioned record before XReplDT and the
        // unlock-and-commit for nNewRecNo.
        oIvServer.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fdate, oDCElDateSLE.Buffer);
        oIvServer.XReplDT();
        oIvServer.RecUnLockCommit(nNewRecNo);
        this.CanCloseWindow();
        return true;
    }

    public override __Usual XPreShow(params __Usual[] x)
    {
        // If XPassWord with level 22 fails, XPreShow returns false and none of the setup below
        // runs.
        if (!ZipCodes.Functions.XPassWord(this, 22))
            return false;
        lCanSave = false;
        cRCode = Space(5); // Initializes the code var

        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();

        this.EnableDisableControls(ELECTPERIOD_NOCHANGE);

        oCCPBEdit.Disable();

        // The data server is created here, so PBEdit, SaveEdits and PrintDisplay depend on
        // XPreShow having run first.
        oIvServer = new XUseFile("CPG", "CPG", true, false, 7);
        oIvServer.SetOrder("PGYRCode");
        oDCItemCSLE.SetFocus();

        return true;
    }

    public virtual __Usual XValidFields(params __Usual[] x)
    {
        string cSumApp;  // Approval summary message
        cSumApp = "";

        // The first character of the code must be one of C, P, G, R, O, S or E; for example,
        // "G2024" passes and "X2024" fails.
        if (!Instr(SubStr3((string)oDCCodeSLE.Buffer, 1, 1), "CPGROSE"))
        {
            cSumApp = "An election period must begin with [C]alendar, [P]rimary, [G]eneral, [R]unoff, [O]ther, [S]pecial or [E], followed by the four-digit election year.";
            ZipCodes.Functions.MsgBox(cSumApp, "Invalid Code");
            return false;
        }

        // A blank date only prompts for confirmation; answering Yes continues to the remaining
        // checks.
        if (Empty(oDCElDateSLE.Buffer))
        {
            cSumApp = "You've left the election date blank.  Save anyway?";
            if (!ZipCodes.Functions.YesNoBox(cSumApp, "Incomplete Entry"))
            {
                oDCElDateSLE.SetFocus();
                return false;
            }
        }

        // These emptiness checks run after the prefix and date checks, so their messages appear
        // only if those checks passed.
        if (Empty(oDCCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a code.", "Missing Code");
            oDCCodeSLE.SetFocus();
            return false;
        }
        else if (Empty(oDCDescSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a description.", "Missing Description");
            oDCDescSLE.SetFocus();
            return false;
        }

        return true;
    }

    /// <summary>
    /// The item code and description pair is shown while browsing, and the code, description and
    /// date fields are shown while adding or editing.
    /// </summary>
    protected XPGYRSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    protected XTextSLE oDCCodeSLE;
    protected XTextSLE oDCDescSLE;
    protected XDateSLE oDCElDateSLE;
    protected XFixedTextBold oDCCodeFx;
    protected XFixedTextBold oDCDescFx;
    protected XFixedTextBold oDCElDateFx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBSaveNew;
    protected XPushButton oCCPBCancelAbort;
    protected XHelpText HelpText;
    protected XProgressBar oDCPrintBar;
    protected XPushButton oCCPBDelete;
}
