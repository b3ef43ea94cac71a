/*
 * Manages contact codes kept in the COM file, where the code "V" is used both as a seek-key prefix
 * and as an argument passed to ComSeekAppend and the print object; each record also carries a
 * description, a callback number and group memberships. The window starts in browse mode, with the
 * item code and description boxes shown. PBSaveNew switches it to add mode and PBEdit to edit
 * mode, and in both modes the code and description edit boxes replace the item boxes. SaveEdits
 * writes the record, and RenewWindow then returns the window to browse mode. EditChange watches
 * typing and, together with lCanSave and nDisabled, decides when Save, Edit, Groups and the
 * callback box are enabled.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class ContactCodeWindow : CodeCodeWindow
{
    /// <summary>
    /// Browse-mode code box, linked to oDCItemDSLE through DescControl in PostInit; XPreShow and
    /// RenewWindow show it, and add and edit mode hide it.
    /// </summary>
    protected XContactSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    /// <summary>
    /// Add and edit mode boxes for code and description; they are hidden whenever the window is in
    /// browse mode.
    /// </summary>
    protected XTextSLE oDCCodeSLE;
    protected XTextSLE oDCDescSLE;
    protected XPushButton oCCPBGroups;
    protected XFixedTextBold oDCCodeFx;
    protected XFixedTextBold oDCDescFx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBDelete;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBSaveNew;
    protected XPushButton oCCPBCancelAbort;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText10 oDCFxCallback;
    /// <summary>
    /// Callback number: loaded from the FNUMBER field when an item code is chosen, and written back
    /// to FNUMBER by SaveEdits.
    /// </summary>
    protected XNumberSLE oDCCallbackSLE;

    public override __Usual EditChange(params __Usual[] x)
    {
        // A missing or empty argument list yields NIL for the event.
        __Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        object oCon = __Usual.ToObject(oControlEvent.IsNil ? __Usual._NIL : IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        base.EditChange(oControlEvent);
        if (!lSkipEdit)
        {
            if ((__Symbol)IVarGet(oCon, "NameSym") == SymbolTable._itemcsle)
            {
                // Choosing an item code stores its text and description in cRCode and cRDesc; a
                // non-empty code also loads the callback number and refreshes the Groups caption
                // and tooltip.
                cRCode = (string)oDCItemCSLE.CurrentText;
                cRDesc = (string)oDCItemDSLE.CurrentText;
                if (!Empty(oDCItemCSLE.Buffer))
                {
                    oCCPBEdit.Enable();
                    oDCCallbackSLE.Buffer = GLOoIVCODES0.FIELDGET(SymbolTable._fnumber);
                    ResetGroups();
                    oCCPBGroups.Caption = cGroupCaption;
                    oCCPBGroups.ToolTipText = cGroupToolTip;
                }
                else
                {
                    // An empty item code resets the callback to 0 and turns off Edit and Groups.
                    oDCCallbackSLE.Buffer = 0;
                    oCCPBEdit.Disable();
                    oCCPBGroups.Disable();
                }
            }

            // Apply Data
            if ((__Symbol)IVarGet(oCon, "NameSym") == SymbolTable._codesle || (__Symbol)IVarGet(oCon, "NameSym") == SymbolTable._descsle)
            {
                // Both code and description must be non-empty before Save is enabled; clearing
                // either one disables the callback box, Save and lCanSave.
                if (!Empty(oDCCodeSLE.Buffer) && !Empty(oDCDescSLE.Buffer))
                {
                    // Switch on save and add buttons
                    oCCPBSaveNew.Enable();
                    lCanSave = true;
                    // If not disabled
                    if (nDisabled == 0)
                    {
                        EnableDisableControls(1);
                    }
                }
                else
                {
                    EnableDisableControls(0);
                    // Save is disabled only when it was previously allowed, then lCanSave is
                    // cleared so PBSaveNew goes back to acting as "Add New".
                    if (lCanSave)
                    {
                        oCCPBSaveNew.Disable();
                    }
                    lCanSave = false;
                }
            }
        }
        return __Usual._NIL;
    }

    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        var oCon = (Control)__Usual.ToObject(oEditFocusChangeEvent.IsNil ? __Usual._NIL : IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        base.EditFocusChange(oEditFocusChangeEvent);
        // Only on loss of focus, cRCode takes the buffer of the code box that lost it; other
        // controls leave cRCode unchanged.
        if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oCon.NameSym == SymbolTable._itemcsle)
            {
                cRCode = (string)oDCItemCSLE.Buffer;
            }
            else if ((__Symbol)oCon.NameSym == SymbolTable._codesle)
            {
                cRCode = (string)oDCCodeSLE.Buffer;
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        // An argument of 0 disables the callback box and any other value enables it; Delete is
        // enabled in both cases and the argument is stored in nDisabled as a byte.
        var nParAct = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        oCCPBDelete.Enable();
        if (nParAct == 0)
        {
            oDCCallbackSLE.Disable();
        }
        else
        {
            oDCCallbackSLE.Enable();
        }
        nDisabled = (byte)nParAct;
        return __Usual._NIL;
    }

    public virtual __Usual PBEdit(params __Usual[] x)
    {
        // Configure for edit
        oCCPBSaveNew.Caption = "Save";
        lCanSave = true;
        // Disable edit button
        oCCPBEdit.Disable();
        oCCPBDelete.Disable();
        oCCPBDisplay.Disable();
        oCCPBGroups.Enable();

        // Put data in editable boxes
        oDCCodeSLE.Buffer = oDCItemCSLE.Buffer;
        // Example: selecting item "ABC" copies "ABC" into the code box and seeks "VABC" in the
        // CODE order.
        cRCode = (string)oDCCodeSLE.Buffer;
        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;
        // Get record position
        oIvServer.SetOrder("CODE");
        if (!(bool)oIvServer.Seek("V" + oDCCodeSLE.Buffer))
        {
            // On a failed seek the method returns before the boxes are swapped, so the window
            // stays in browse layout with lCanSave already set.
            MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
            return __Usual._NIL;
        }

        // Make editable boxes visible
        oDCItemDSLE.Hide();
        oDCItemCSLE.Hide();
        oDCCodeSLE.Show();
        // The code box is shown but disabled so the key cannot change during an edit; the caption
        // becomes cCaption, ": " and the code.
        oDCCodeSLE.Disable();
        Caption = cCaption + ": " + oDCCodeSLE.Buffer;
        oDCDescSLE.Show();
        // Enable command buttons
        EnableDisableControls(1);
        // Set focus to edit box
        oDCDescSLE.SetFocus();
        // Set edit mode
        nEditMode = 1;
        return __Usual._NIL;
    }

    public override __Usual PBGroups(params __Usual[] x)
    {
        string cGrpList = "";
        // The caption and tooltip are rebuilt from aGroups only when lGroupsChanged is set after
        // the base handler runs.
        base.PBGroups();
        if (lGroupsChanged)
        {
            oCCPBSaveNew.Enable();
            // cnt starts at the row count and drops for each row whose fifth column matches "*";
            // only the other rows are joined into cGrpList.
            uint cnt = ALen(aGroups);
            for (uint i = 1; i <= ALen(aGroups); i++)
            {
                // Check to see if group is deleted
                if (__Usual.__InexactEquals(aGroups[(int)i - 1, 4], "*"))
                {
                    cnt--;
                    continue;
                }
                // Put group into list of groups
                if (cGrpList != "")
                    cGrpList = cGrpList + ", " + RTrim((string)aGroups[(int)i - 1, 0]);
                else
                    cGrpList = RTrim((string)aGroups[(int)i - 1, 0]);
            }
            if (cnt == 0)
            {
                oCCPBGroups.Caption = "Groups";
                oCCPBGroups.ToolTipText = "No group memberships assigned.  Go here to assign a group.";
            }
            else
            {
                // Example: three rows with one marked "*" give cnt 2, formatted three wide and
                // left-trimmed, so the caption is "Groups (2)" and the tooltip lists the other two
                // names.
                oCCPBGroups.Caption = "Groups (" + LTrim(Str2((__Float)cnt, 3)) + ")";
                oCCPBGroups.ToolTipText = "Group Assignments: " + cGrpList;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The button has two roles: with lCanSave set it saves and renews the window, otherwise it
    /// enters add mode.
    /// </summary>
    public virtual __Usual PBSaveNew(params __Usual[] x)
    {
        // If ok to save
        if (lCanSave)
        {
            // Save new record
            if ((bool)SaveEdits())
            {
                // Clean up
                RenewWindow();
            }
        }
        else
        {
            // Configure for add new
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Enable();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            EnableDisableControls(1);
            // Allow save and add
            oCCPBSaveNew.Caption = "Save";
            // Save stays off in add mode until EditChange sees both a code and a description.
            oCCPBSaveNew.Disable();
            Caption = cRCaption;
            nEditMode = 0;
            oDCCodeSLE.SetFocus();
        }
        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] x)
    {
        // cRCaption keeps the initial caption so that add mode and RenewWindow can restore it
        // after PBEdit changes it.
        cCodOrder = "VotrCode";
        sCaseLine = SymbolTable._contact;
        cCodesTip = "V";
        cRCaption = (string)Caption;
        oDCItemCSLE.DescControl = oDCItemDSLE;
        oDCItemCSLE.Buffer = Space(0);
        oDCCodeSLE.Buffer = Space(0);
        oDCDescSLE.Buffer = Space(0);
        // Assign parentfxs
        oDCItemCSLE.ParentFx = oDCFxHelp;
        oDCItemDSLE.ParentFx = oDCFxHelp;
        oDCCodeSLE.ParentFx = oDCFxHelp;
        oDCDescSLE.ParentFx = oDCFxHelp;
        oDCCallbackSLE.ParentFx = oDCFxHelp;
        return __Usual._NIL;
    }

    public override __Usual PrintDisplay(params __Usual[] x)
    {
        string cClippers = "";
        if (lStartPrn)
        {
            // lStartPrn guards against re-entry: a second call made during printing returns false
            // at once.
            return false;
        }
        nReportNo = 158;
        cClippers = "VotrDesc";
        lStartPrn = true;
        oDCPrintBar.Show();
        oCCPBDisplay.Disable();
        oCCPBDelete.Disable();
        // Display and Delete are disabled while the report runs, and the window is closed
        // afterwards whether printing ran or the printer object was invalid.
        oPrintWindow = new SimpleCodePrintBase(this, "Contact Code List", sOutDevice, nReportNo);
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "InitValues", oIvServer, oIvGroups, cClippers, "Contact", "V", sCaseLine, oDCFxHelp, oDCPrintBar);
            // Start Report
            Send(oPrintWindow, "StartPrinting", true);
            // Dispose
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            XNotValidPrinterObject((string)this.Caption);
        }
        lStartPrn = false;
        CloseWindow();
        return true;
    }

    /// <summary>
    /// Returns to browse mode: clears all buffers, swaps the box visibility back, and leaves Edit
    /// and the callback box disabled.
    /// </summary>
    public override __Usual RenewWindow(params __Usual[] x)
    {
        // Configure for add new
        oCCPBSaveNew.Caption = "Add New";
        Caption = cRCaption;
        lCanSave = false;
        oDCItemCSLE.Buffer = Space(0);
        oDCCodeSLE.Buffer = Space(0);
        oDCDescSLE.Buffer = Space(0);
        oCCPBEdit.Disable();
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);
        oDCItemCSLE.SetFocus();
        // cRCode becomes ten spaces, matching the ten-wide code padding used in SaveEdits.
        cRCode = Space(10);
        return __Usual._NIL;
    }

    public override __Usual SaveEdits(params __Usual[] x)
    {
        // Save changes
        if (!(bool)XValidFields())
        {
            return false;
        }
        // Cannot close window
        CannotCloseWindow();
        // Get the record position of the descrition in the CCFILE
        uint nDescRecPos = (uint)ComSeekAppend("V", PadR(oDCCodeSLE.Buffer, 10, " "), PadR(oDCDescSLE.Buffer, 60, " "), "Contact");
        // Check that something was entered
        if (nDescRecPos == 0)
        {
            CanCloseWindow();
            return false;
        }
        oIvServer.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fnumber, oDCCallbackSLE.Buffer);
        // Checkin file
        oIvServer.XReplDT();
        oIvServer.RecUnLockCommit(nDescRecPos);
        CanCloseWindow();
        return true;
    }

    public override __Usual XPreShow(params __Usual[] x)
    {
        // Check for passwords
        if (!XPassWord(this, 22))
        {
            return false;
        }
        lCanSave = false;
        cRCode = Space(10);
        // Configure screen to add new entry
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);
        // Disable edit button
        oCCPBEdit.Disable();
        // Open Com file
        oIvServer = new XUseFile("COM", "COM", true, false, 7);
        oIvServer.SetOrder("ExpCode");
        oIvGroups = new XUseFile("GROUPS", "GROUPS", true, false, 7);
        oIvGroups.SetOrder("CODE");
        // Put cursor in item code edit box
        oDCItemCSLE.SetFocus();
        return true;
    }

    public virtual __Usual XValidFields(params __Usual[] x)
    {
        // Each field passes when either its edit box or its browse-mode box has text; for example,
        // an empty code box with item code "ABC" still passes. A failure shows a message and moves
        // focus to the edit box.
        if (Empty(oDCCodeSLE.Buffer))
        {
            if (Empty(oDCItemCSLE.Buffer))
            {
                MsgBox("You must enter a code.", "Missing Code");
                oDCCodeSLE.SetFocus();
                return false;
            }
        }
        if (Empty(oDCDescSLE.Buffer))
        {
            if (Empty(oDCItemDSLE.Buffer))
            {
                MsgBox("You must enter a description.", "Missing Description");
                oDCDescSLE.SetFocus();
                return false;
            }
        }
        return true;
    }
}
