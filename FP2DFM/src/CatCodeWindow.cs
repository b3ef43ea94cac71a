/*
 * Maintains the category codes kept in the CPG file. The window lets the user pick an existing
 * code to edit, add a new code with a description and an account, or print the code list. XPreShow
 * checks access, opens the file in CatCode order and starts in lookup mode, where the ItemC/ItemD
 * controls are shown. PBEdit or PBSaveNew switches to entry mode, where the Code/Desc fields are
 * shown. lCanSave and the save button's caption record which mode is active. A save runs
 * XValidFields and then SaveEdits, and RenewWindow returns the window to lookup mode.
 */
using System;
using XSharp;
using VO;
using ZipCodes;

/// <summary>
/// The CatCodeWindow WorkSpace-Class.<br/>
/// </summary>
public partial class CatCodeWindow : CodeCodeWindow
{
    /// <summary>
    /// Lookup-mode code field; PostInit links ItemDSLE to it as its DescControl.
    /// </summary>
    protected XCategorySLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    /// <summary>
    /// Entry-mode fields, hidden in lookup mode; both must be non-empty before the save button is
    /// enabled.
    /// </summary>
    protected XTextSLE oDCCodeSLE;
    protected XTextSLE oDCDescSLE;
    /// <summary>
    /// Account field; EnableDisableControls enables and disables it together with its description
    /// control RevDSLE.
    /// </summary>
    protected XGLAcctSLE oDCRevSLE;
    protected XDescControl oDCRevDSLE;
    protected XFixedText10Bold oDCCodeFx;
    protected XFixedText10Bold oDCDescFx;
    protected XFixedText10Bold oDCAccountFx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBPrint;
    protected XPushButton oCCPBEdit;
    /// <summary>
    /// Its caption switches between "Add New" in lookup mode and "Save" in entry mode.
    /// </summary>
    protected XPushButton oCCPBSaveNew;
    protected XPushButton oCCPBCancelAbort;
    /// <summary>
    /// Help text shown for the account field; it is also passed to the print object for messages.
    /// </summary>
    protected XHelpText oDCFxHelp;
    /// <summary>
    /// Shown only while PrintDisplay runs; the print object receives it to report progress.
    /// </summary>
    protected XProgressBar oDCPrintBar;

    /// <summary>
    /// Widget event.  Support changing the buffer of a Symbol SLE
    /// </summary>
    /// <param name="args">The first argument is the event that holds the widget that generated it.</param>
    /// <returns>No returned value.</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oControlEvent = nArgs >= 1 ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oControlEvent);
        object oControl = oEvent != null ? __Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control")) : null;

        // The base handler runs first, even when lSkipEdit then stops further handling here.
        base.EditChange(oControlEvent);
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        // Edit is enabled only while the lookup field holds a code.
        if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == new __Symbol("ITEMCSLE"))
        {
            if (!XSharp.RT.Functions.Empty(oDCItemCSLE.Buffer))
            {
                oCCPBEdit.Enable();
            }
            else
            {
                oCCPBEdit.Disable();
            }
        }
        if (((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == new __Symbol("CODESLE")) || ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == new __Symbol("DESCSLE")))
        {
            // Save becomes available once both the code and the description hold text.
            if (!XSharp.RT.Functions.Empty(oDCCodeSLE.Buffer) && !XSharp.RT.Functions.Empty(oDCDescSLE.Buffer))
            {
                oCCPBSaveNew.Enable();
                lCanSave = true;
                // An nDisabled of 0 means the account controls are off, so they are switched on
                // with the save button.
                if (nDisabled == 0)
                {
                    this.EnableDisableControls(1);
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Widget event.supports editing edit controls.
    /// </summary>
    /// <param name="args">The first argument is the event that holds the widget that generated it.</param>
    /// <returns>No returned value.</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oEditFocusChangeEvent = nArgs >= 1 ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
        VO.Control oWidget = (VO.Control)(oEvent != null ? __Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control")) : null);

        base.EditFocusChange(oEditFocusChangeEvent);
        // The work is done in the lost focus
        if (!(bool)XSharp.RT.Functions.IVarGet(oEvent, "GotFocus"))
        {
            if ((__Symbol)oWidget.NameSym == new __Symbol("ITEMCSLE"))
            {
                cRCode = (string)oDCItemCSLE.Buffer;
            }
            else if ((__Symbol)oWidget.NameSym == new __Symbol("CODESLE"))
            {
                cRCode = (string)oDCCodeSLE.Buffer;
            }
        }
        return __Usual._NIL;
    }

    /// <param name="args">The first argument specifies the supplied action for enabling controls.</param>
    /// <returns>No returned value.</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual nParAct = nArgs >= 1 ? args[0] : __Usual._NIL;
        // A value of 0 disables both account controls; any other value, including NIL, enables
        // them.
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            oDCRevSLE.Disable();
            oDCRevDSLE.Disable();
        }
        else
        {
            oDCRevSLE.Enable();
            oDCRevDSLE.Enable();
        }
        // The last action is stored so that EditChange can tell whether the account controls are
        // currently off.
        this.nDisabled = (byte)nParAct;
        return __Usual._NIL;
    }

    /// <returns>No returned value.</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBEdit(params __Usual[] args)
    {
        oCCPBSaveNew.Caption = "Save";
        lCanSave = true;
        oCCPBEdit.Disable();
        oCCPBPrint.Disable();
        oCCPBDisplay.Disable();
        // get existing data
        oDCCodeSLE.Buffer = oDCItemCSLE.Buffer;
        cRCode = (string)oDCCodeSLE.Buffer;
        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;

        oIvServer.SetOrder("CatCode");
        // On a failed seek, the method returns after the buttons have been disabled and lCanSave
        // set, with the lookup controls still showing.
        if (!(bool)oIvServer.Seek(oDCCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
            return __Usual._NIL;
        }
        // The account is the only value read from the found record; the description comes from the
        // lookup control.
        oDCRevSLE.Buffer = oIvServer.FIELDGET(new __Symbol("FACCT"));
        // set visibility
        oDCItemDSLE.Hide();
        oDCItemCSLE.Hide();
        oDCCodeSLE.Show();
        // The code field is shown but disabled, so an edit cannot change the record's key.
        oDCCodeSLE.Disable();
        this.Caption = cCaption + ": " + oDCCodeSLE.Buffer;
        oDCDescSLE.Show();
        this.EnableDisableControls(1);

        oDCDescSLE.SetFocus();

        // Edit mode 1 marks an edit of an existing code; PBSaveNew sets 0 for a new one.
        nEditMode = 1;
        return __Usual._NIL;
    }

    /// <returns>No returned value.</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSaveNew(params __Usual[] args)
    {
        // lCanSave doubles as a mode flag: false means the button reads "Add New" and switches the
        // window into entry mode; true means it saves and, once the save succeeds, resets the window.
        if (lCanSave)
        {
            // SaveEdits returns false on failed validation or a failed append; the window then
            // stays in entry mode with the user's input.
            if ((bool)SaveEdits())
            {
                this.RenewWindow();
            }
        }
        else
        {
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            this.EnableDisableControls(1);
            oCCPBSaveNew.Caption = "Save";
            // Save stays disabled until EditChange sees both a code and a description.
            oCCPBSaveNew.Disable();
            nEditMode = 0;
            this.Caption = cRCaption;
            oDCCodeSLE.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <returns>No returned value.</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Index name and case-line symbol for this code type; PrintDisplay passes sCaseLine to the
        // print object.
        cCodOrder = "CatCode";
        sCaseLine = new __Symbol("CATEGORY");
        // The initial caption is kept so that RenewWindow and PBSaveNew can restore it.
        cRCaption = (string)this.Caption;

        oDCItemCSLE.DescControl = oDCItemDSLE;
        oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCRevSLE.DescControl = oDCRevDSLE;
        oDCRevSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCRevSLE.ParentFx = oDCFxHelp;
        // Shown in the help text for the account field.
        oDCRevSLE.ParentMs = "If this code refers to a specific event, enter the date of that event.";
        return __Usual._NIL;
    }

    /// <summary>
    /// Prints code list report 156 through a SimpleCodePrintBase: the window is checked as valid,
    /// given the open file and display controls, run and destroyed, and then the window closes
    /// whether or not printing happened.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        string cFileName = "";
        // lStartPrn blocks a second print request while one is running.
        if (lStartPrn)        // if we're already printing, forget it
        {
            return false;
        }
        nReportNo = 156;
        cFileName = "CatCode";
        lStartPrn = true;
        oDCPrintBar.Show();
        oCCPBDisplay.Disable();
        oCCPBPrint.Disable();
        oPrintWindow = new SimpleCodePrintBase(
                                       this,
                                       ZipCodes.Functions.GLOcSCHFORM + " List",
                                       sOutDevice,
                                       nReportNo);
        if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
        {
            XSharp.RT.Functions.Send(oPrintWindow, "InitValues",
                                     oIvServer,
                                     __Usual._NIL,
                                     cFileName,
                                     ZipCodes.Functions.GLOcSCHFORM,
                                     "C",
                                     sCaseLine,
                                     oDCFxHelp,
                                     oDCPrintBar);

            XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
            XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        }
        // The flag is cleared before the window closes, including when the printer object was
        // invalid.
        lStartPrn = false;
        this.CloseWindow();
        return true;
    }

    /// <returns>No returned value.</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual RenewWindow(params __Usual[] args)
    {
        // Returns to lookup mode: the button reads "Add New", every field is emptied and Edit
        // stays off until a code is chosen.
        oCCPBSaveNew.Caption = "Add New";
        this.Caption = cRCaption;
        lCanSave = false;

        oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCRevSLE.Buffer = XSharp.Core.Functions.Space(0);
        oCCPBEdit.Disable();
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();

        this.EnableDisableControls(0);
        oDCItemCSLE.SetFocus();
        // Same five-space reset as XPreShow, so cRCode never holds the code that was just saved.
        cRCode = XSharp.Core.Functions.Space(5);
        return __Usual._NIL;
    }

    /// <summary>
    /// Validates the fields, then appends or finds the record through CpgSeekAppend with type "C",
    /// the code, the description and the form name. A record number of 0 means failure. The window
    /// cannot close from the append until the record is unlocked and committed, and each exit after
    /// that point allows closing again.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        uint nRec;

        if (!(bool)XValidFields())
        {
            return false;
        }

        CannotCloseWindow();
        nRec = (uint)CpgSeekAppend("C",
                                   oDCCodeSLE.Buffer,
                                   oDCDescSLE.Buffer,
                                   ZipCodes.Functions.GLOcSCHFORM);

        if (nRec == 0)
        {
            CanCloseWindow();
            return false;
        }
        oIvServer.FIELDPUT(new __Symbol("FDESC"), oDCDescSLE.Buffer);
        oIvServer.FIELDPUT(new __Symbol("FACCT"), oDCRevSLE.Buffer);
        // The date stamp is updated before RecUnLockCommit releases the record.
        oIvServer.XReplDT();
        oIvServer.RecUnLockCommit(nRec);

        CanCloseWindow();
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Access level 22 is required; a false return stops the window from showing.
        if (!ZipCodes.Functions.XPassWord(this, 22))
        {
            return false;
        }
        lCanSave = false;
        cRCode = XSharp.Core.Functions.Space(5);
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        this.EnableDisableControls(0);
        oCCPBEdit.Disable();

        this.Caption = ZipCodes.Functions.GLOcSCHFORM + " Codes";

        // The file is opened here rather than in PostInit, so no seek or save may run before
        // XPreShow succeeds.
        oIvServer = new XUseFile("CPG", "CPG", true, false, 7);
        oIvServer.BranchOnly = true;
        oIvServer.SetOrder("CatCode");
        oDCItemCSLE.SetFocus();
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // The code is checked before the description, and focus moves to the first empty field.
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
        return true;
    }
}
