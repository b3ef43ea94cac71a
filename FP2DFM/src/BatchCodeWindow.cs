/*
 * Maintains batch codes in a window with two modes. In list mode, an item-code field and its
 * linked description control pick an existing batch. In entry mode, separate code, description and
 * deposit-date fields edit that batch or create a new one. XPreShow opens the BATCH file and
 * starts in list mode. The Edit and Add New/Save buttons switch to entry mode, and lCanSave
 * decides whether the next button press saves or only switches. SaveEdits writes the record, and
 * RenewWindow returns to list mode; nDisabled, cRCode and nEditMode are shared across these
 * handlers.
 */
using ZipCodes;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using XSharp;
using XSharp.Internal;

public partial class BatchCodeWindow : CodeCodeWindow
{
    #region Controls
    protected XBatchSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    protected XTextSLE oDCCodeSLE;
    protected XTextSLE oDCDescSLE;

    // Date of Deposit
    protected XDateSLE oDCDateSLE;

    protected XFixedText oDCCodeFx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBSaveNew;
    protected XPushButton oCCPBCancelAbort;
    protected XPushButton oCCPBDelete;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCDescFx;
    protected XFixedTextBold oDCDateFx;


    #endregion
    #region Work Methods

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] x)
    {
        // Takes the first Clipper-style argument, or NIL when none is passed.
        __Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        // The changed control is read late-bound from the event's Control property; it stays null
        // for a NIL event.
        object oSle = !XSharp.RT.Functions.IsNil(oControlEvent)
            ? __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"))
            : null;
        base.EditChange(oControlEvent);
        // The base handler has already run, so lSkipEdit only suppresses the button updates below.
        if (lSkipEdit)
            return __Usual._NIL;
        if ((__Symbol)XSharp.RT.Functions.IVarGet(oSle, "NameSym") == SymbolTable._itemcsle)
        {
            // Edit is usable only while the item-code field holds something to edit.
            if (!XSharp.RT.Functions.Empty(oDCItemCSLE.Buffer))
                oCCPBEdit.Enable();
            else
                oCCPBEdit.Disable();
        }
        if ((__Symbol)XSharp.RT.Functions.IVarGet(oSle, "NameSym") == SymbolTable._codesle || (__Symbol)XSharp.RT.Functions.IVarGet(oSle, "NameSym") == SymbolTable._descsle)
        {
            // Once both code and description hold text, Save is enabled and lCanSave is set, so
            // the next PBSaveNew call saves instead of switching modes.
            if (!XSharp.RT.Functions.Empty(oDCCodeSLE.Buffer) && !XSharp.RT.Functions.Empty(oDCDescSLE.Buffer))
            {
                // allow full error check when saving the batch
                oCCPBSaveNew.Enable();
                lCanSave = true;

                // The date field is enabled only when EnableDisableControls last recorded it as
                // disabled (nDisabled 0).
                if (nDisabled == 0)
                    EnableDisableControls(1);
            }
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        VO.Control oSle = !XSharp.RT.Functions.IsNil(oEditFocusChangeEvent)
            ? (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"))
            : null;
        base.EditFocusChange(oEditFocusChangeEvent);
        // Acts only when focus leaves a field, keeping cRCode in step with the code just typed.
        if ((bool)!XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oSle.NameSym == SymbolTable._itemcsle)
            {
                // The item field supplies its TextValue, while the code field supplies its raw
                // Buffer.
                cRCode = (string)oDCItemCSLE.TextValue;
            }
            else if ((__Symbol)oSle.NameSym == SymbolTable._codesle)
            {
                cRCode = (string)oDCCodeSLE.Buffer;
            }
        }
        return __Usual._NIL;
    }

    // Result: Ignored
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        __Usual nParAct = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        // Zero disables the deposit-date field and any other value enables it; the value is kept
        // in nDisabled so EditChange can check it.
        if (nParAct == 0)
            oDCDateSLE.Disable();
        else
            oDCDateSLE.Enable();
        nDisabled = (byte)nParAct;
        return __Usual._NIL;
    }

    // PBEdit
    // Result: Ignored
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBEdit(params __Usual[] x)
    {
        // Relabels the shared button and sets lCanSave so its next press saves the edit.
        oCCPBSaveNew.Caption = "Save";
        lCanSave = true;
        oCCPBEdit.Disable();
        oCCPBDisplay.Disable();
        // Copies the selected item's code and description into the entry fields before looking the
        // record up.
        oDCCodeSLE.Buffer = oDCItemCSLE.TextValue;
        cRCode = (string)oDCCodeSLE.Buffer;
        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;

        oIvServer.SetOrder("BATCH");
        // The code text is converted to a number for the seek under the BATCH order; for example,
        // "12" seeks key 12.
        if (!(bool)oIvServer.Seek(XSharp.RT.Functions.Val((string)oDCCodeSLE.Buffer)))
        {
            ZipCodes.Functions.MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
            // On a failed seek the entry fields are already filled, but the window stays in list
            // view.
            return __Usual._NIL;
        }

        oDCDateSLE.Buffer = oIvServer.FIELDGET(SymbolTable._fbdate);
        oDCItemDSLE.Hide();
        oDCItemCSLE.Hide();
        oDCCodeSLE.Show();
        // The code field is shown but disabled, so the key cannot change while an existing batch
        // is edited.
        oDCCodeSLE.Disable();
        // For example, cCaption "Batch" and code "12" give the caption "Batch: 12".
        this.Caption = (__Usual)(cCaption + ": ") + oDCCodeSLE.Buffer;
        oDCDescSLE.Show();
        EnableDisableControls(1);
        oDCDescSLE.SetFocus();

        // Marks editing of an existing record; the new-entry path in PBSaveNew sets 0.
        nEditMode = 1;
        return __Usual._NIL;
    }

    // PBSaveNew
    // Result: Ignored
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSaveNew(params __Usual[] x)
    {
        // The same button either saves when lCanSave is set, or otherwise opens blank entry fields
        // for a new batch.
        if (lCanSave)
        {
            if ((bool)xValidFields())
            {
                // The window returns to list mode only after a successful save; a failed check
                // keeps the entry fields for correction.
                if ((bool)SaveEdits())
                    RenewWindow();
            }
        }
        else
        {
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            EnableDisableControls(1);
            oCCPBSaveNew.Caption = "Save";
            // Save stays disabled until EditChange sees both a code and a description.
            oCCPBSaveNew.Disable();
            nEditMode = 0;
            this.Caption = cRCaption;
            oDCCodeSLE.SetFocus();
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        cCodOrder = "BATCH";
        sCaseLine = SymbolTable._batch;
        // Keeps the design-time caption so RenewWindow and PBSaveNew can restore it.
        cRCaption = (string)this.Caption;

        // Links the item-code field to the description control beside it.
        oDCItemCSLE.DescControl = new __Usual((object)oDCItemDSLE);
        oDCItemCSLE.Buffer = 0;
        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCDateSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(0));
        oDCDateSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDateSLE.ParentMs = "Deposit Date.";
        return __Usual._NIL;
    }

    // PrintDisplay
    // Result: Logical
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        string cRunModeSaveVar = "";
        // lStartPrn blocks a second print run while one is in progress; a re-entrant call returns
        // false.
        if (!lStartPrn)
        {
            nReportNo = 156;
            cRunModeSaveVar = "BATCH";
            lStartPrn = true;
            oDCPrintBar.Show();
            oCCPBDisplay.Disable();
            oPrintWindow = new SimpleCodePrintBase(new __Usual((object)this), "Batch List", sOutDevice, nReportNo);
            if ((bool)XSharp.RT.Functions.Send(new __Usual((object)oPrintWindow), "IsValid"))
            {
                // Passes the open BATCH server, run-mode name, sCaseLine and the help and progress
                // controls so the printer can report progress.
                XSharp.RT.Functions.Send(new __Usual((object)oPrintWindow), "InitValues",
                    new __Usual((object)oIvServer), __Usual._NIL,
                    cRunModeSaveVar, ZipCodes.Functions.GLOcSCHFORM, " ", sCaseLine,
                    new __Usual((object)oDCFxHelp), new __Usual((object)oDCPrintBar));
                XSharp.RT.Functions.Send(new __Usual((object)oPrintWindow), "StartPrinting", true);

                XSharp.RT.Functions.Send(new __Usual((object)oPrintWindow), "Destroy");
            }
            else
            {
                ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
            }

            // The flag is cleared and the window closed whether or not the printer object was
            // valid.
            lStartPrn = false;
            CloseWindow();
            return true;
        }
        return false;
    }

    // Result: Ignored
    [ClipperCallingConvention(new string[] { })]
    public override __Usual RenewWindow(params __Usual[] x)
    {
        // Restores list mode, matching the state XPreShow sets up, and clears lCanSave so the
        // button again means Add New.
        oCCPBSaveNew.Caption = "Add New";
        this.Caption = cRCaption;
        lCanSave = false;
        oDCItemCSLE.Buffer = 0;
        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);
        // A blank ten-character string converted by CToD gives an empty date.
        oDCDateSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
        oCCPBEdit.Disable();
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();

        EnableDisableControls(0);
        oDCItemCSLE.SetFocus();
        cRCode = XSharp.Core.Functions.Space(10);
        return __Usual._NIL;
    }

    // Result: Ignored
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] x)
    {
        // Validation is repeated here so SaveEdits can be called on its own.
        if (!(bool)xValidFields())
            return false;
        // The window cannot be closed during the record update; each exit path below reopens
        // closing.
        CannotCloseWindow();
        // The numeric code and the description go to BatchSeekAppend; a zero result means no
        // record to write, so nothing is stored.
        uint uRetVal1 = (uint)BatchSeekAppend(XSharp.RT.Functions.Val((string)oDCCodeSLE.Buffer), oDCDescSLE.Buffer);
        if (uRetVal1 == 0)
        {
            CanCloseWindow();
            return false;
        }

        // The description and deposit date are written to the record, and the nonzero result is
        // handed to RecUnLockCommit to finish.
        oIvServer.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fbdate, oDCDateSLE.Buffer);
        oIvServer.XReplDT();
        oIvServer.RecUnLockCommit(uRetVal1);
        CanCloseWindow();
        return true;
    }

    // Result: Logical
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // Access level 22 is checked first; without it the window does not open.
        if (!ZipCodes.Functions.XPassWord(this, 22))
            return false;

        lCanSave = false;
        cRCode = XSharp.Core.Functions.Space(10);
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);
        oCCPBEdit.Disable();
        this.Caption = "Batch Numbers";
        // Opens the BATCH file under the BATCH order that later seeks and printing rely on.
        oIvServer = new XUseFile("BATCH", "BATCH", true, false, 7);
        oIvServer.BranchOnly = true;
        oIvServer.SetOrder("BATCH");
        oDCItemCSLE.SetFocus();
        return true;
    }

    //xValidFields
    // Result: Logical
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual xValidFields(params __Usual[] x)
    {
        // Checks code, description, then date; the first empty field gets a message and focus, and
        // false is returned.
        if (XSharp.RT.Functions.Empty(oDCCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a code.", "Missing Code");
            oDCCodeSLE.SetFocus();
            return false;
        }
        if (XSharp.RT.Functions.Empty(oDCDescSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a description.", "Missing Description");
            oDCDescSLE.SetFocus();
            return false;
        }
        if (XSharp.RT.Functions.Empty(oDCDateSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a deposit date.", "Missing Date");
            oDCDateSLE.SetFocus();
            return false;
        }
        return true;
    }

    #endregion

}
