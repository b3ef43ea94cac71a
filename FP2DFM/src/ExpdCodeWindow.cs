/*
 * Maintains expenditure codes, the records keyed by "E" plus a code in the COM file, with group
 * memberships held in GROUPS. XPreShow checks the password, opens both files and shows the picker
 * pair (oDCItemCSLE with its description box). Choosing a code there fills the category, revenue
 * and disbursement-category fields. PBEdit or PBSaveNew then swaps the picker for the
 * oDCCodeSLE/oDCDescSLE entry pair. EditChange decides when saving is allowed, PBSaveNew runs
 * SaveEdits and then RenewWindow to return to the picker, and PrintDisplay prints the list and
 * closes the window. The methods coordinate through shared state: lCanSave, nDisabled, nEditMode
 * and cRCode.
 */
using XSharp;
using System;
using System.Runtime.CompilerServices;
using VO;
using XSharp.RDD;

#pragma warning disable RS0005

public partial class ExpdCodeWindow : CodeCodeWindow
{
    /// <summary>
    /// Picker for existing codes; PostInit links oDCItemDSLE to it as its description box, and its
    /// IvServer record supplies the detail fields when a code is chosen.
    /// </summary>
    protected XExpenseSLE oDCItemCSLE;

    protected XDescControl oDCItemDSLE;

    /// <summary>
    /// Entry pair for a new or edited code and its description; hidden whenever the picker pair is
    /// shown, and the reverse.
    /// </summary>
    protected XTextSLE oDCCodeSLE;

    protected XTextSLE oDCDescSLE;

    protected XPushButton oCCPBGroups;

    protected XCategorySLE CategoryEdit;

    protected XDescControl oDCCatDSLE;

    protected XGLExpSLE RevenueEdit;

    protected XDescControl oDCRevDSLE;

    protected XFixedTextBold oDCCodeFx;

    protected XFixedTextBold oDCDescFx;

    protected XFixedTextBold CategoryLabel;

    protected XFixedTextBold oDCAccountFx;

    protected XPushButton oCCPBDisplay;

    protected XPushButton oCCPBDelete;

    protected XPushButton oCCPBEdit;

    protected XPushButton oCCPBSaveNew;

    protected XPushButton oCCPBCancelAbort;

    protected XHelpText FxHelpText;

    protected XProgressBar oDCPrintBar;

    protected XFixedTextBold oDCDisbCatFx;

    protected XDisbCatSLE oDCDisbCatSLE;

    /// <summary>
    /// Set once in PostInit; decides how much of the program field feeds the disbursement category
    /// and whether that field may be enabled.
    /// </summary>
    private bool lFederal;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        object oControl;

        __Usual xRetVal = __Usual._NIL;

        oControl = oControlEvent == new __Usual((object)null) ? null : __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

        // The base handler runs before any of this window's own logic.
        base.EditChange(oControlEvent);

        // lSkipEdit, set outside this file, suppresses all reactions below.
        if (!lSkipEdit)
        {
            // A change in the picker copies its current texts and loads the defaults stored on the
            // picked record.
            if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
            {
                this.cRCode = (string)oDCItemCSLE.CurrentText;
                this.cRDesc = (string)oDCItemDSLE.CurrentText;

                if (!XSharp.RT.Functions.Empty(oDCItemCSLE.Buffer))
                {
                    oCCPBEdit.Enable();
                    CategoryEdit.Buffer = XSharp.RT.Functions.Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fcat);
                    RevenueEdit.Buffer = XSharp.RT.Functions.Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._facct);
                    // Federal mode uses the first three characters of the program field as the
                    // disbursement-category reference, while listed states use only the first; for
                    // "12345" that is "123" or "1". Other states leave the field untouched.
                    if (lFederal)
                    {
                        oDCDisbCatSLE.Ref2Buffer(XSharp.Core.Functions.SubStr3((string)XSharp.RT.Functions.Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fprog), 1, 3), 1);
                    }
                    else
                    {
                        if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcBRNSTATE, "IN/ID/NY/OR/TX"))
                        {
                            oDCDisbCatSLE.Ref2Buffer(XSharp.Core.Functions.SubStr3((string)XSharp.RT.Functions.Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fprog), 1, 1), 1);
                        }
                    }
                    // The group button's caption and tooltip are read from cGroupCaption and
                    // cGroupToolTip after ResetGroups runs.
                    this.ResetGroups();
                    oCCPBGroups.Caption = this.cGroupCaption;
                    oCCPBGroups.ToolTipText = this.cGroupToolTip;
                }
                else
                {
                    oCCPBEdit.Disable();
                    oCCPBGroups.Disable();
                }
            }

            // Saving is allowed only while both the code and the description hold text.
            if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._codesle || (__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._descsle)
            {
                if (!XSharp.RT.Functions.Empty(oDCCodeSLE.Buffer) && !XSharp.RT.Functions.Empty(oDCDescSLE.Buffer))
                {
                    oCCPBSaveNew.Enable();
                    lCanSave = true;
                    // nDisabled becomes 1 after the first enable, so later keystrokes do not call
                    // EnableDisableControls again.
                    if (this.nDisabled == 0)
                    {
                        this.EnableDisableControls(1);
                    }
                }
                else
                {
                    this.EnableDisableControls(0);
                    // The save button is disabled only when it had been allowed, and the detail
                    // fields are turned off each time either field empties.
                    if (lCanSave)
                    {
                        oCCPBSaveNew.Disable();
                    }
                    lCanSave = false;
                }
            }
        }

        xRetVal = __Usual._NIL;
        return xRetVal;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        VO.Control oControl;

        __Usual xRetVal = __Usual._NIL;

        oControl = (VO.Control)(oEditFocusChangeEvent == new __Usual((object)null) ? null : __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control")));
        base.EditFocusChange(oEditFocusChangeEvent);
        // On losing focus, cRCode takes the raw buffer of whichever code box was left, whereas
        // EditChange uses CurrentText.
        if (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
            {
                this.cRCode = (string)oDCItemCSLE.Buffer;
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._codesle)
            {
                this.cRCode = (string)oDCCodeSLE.Buffer;
            }
        }

        xRetVal = __Usual._NIL;
        return xRetVal;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // Zero turns the detail fields off and any other value turns them on; Delete is enabled in
        // both cases.
        if (nParAct == 0)
        {
            CategoryEdit.Disable();
            oDCCatDSLE.Disable();
            RevenueEdit.Disable();
            oDCRevDSLE.Disable();
            oDCDisbCatSLE.Disable();
            oCCPBDelete.Enable();
        }
        else
        {
            CategoryEdit.Enable();
            oDCCatDSLE.Enable();
            RevenueEdit.Enable();
            oDCRevDSLE.Enable();
            // The disbursement category is editable only in federal mode or for the listed branch
            // states; otherwise it stays as it was.
            if (lFederal || XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcBRNSTATE, "ID/IN/NY/OR/TX"))
            {
                oDCDisbCatSLE.Enable();
            }
            oCCPBDelete.Enable();
        }
        // The argument is cast to a byte so EditChange can test the current state.
        this.nDisabled = (byte)nParAct;
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBEdit(params __Usual[] args)
    {
        // Editing an existing code puts the window into save mode straight away, so the button now
        // saves.
        oCCPBSaveNew.Caption = "Save";
        lCanSave = true;

        oCCPBEdit.Disable();
        oCCPBDelete.Disable();
        oCCPBDisplay.Disable();
        oCCPBGroups.Enable();

        // The entry pair is filled from the picker, and cRCode keeps the code being edited.
        oDCCodeSLE.Buffer = oDCItemCSLE.Buffer;
        cRCode = (string)oDCCodeSLE.Buffer;
        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;

        // The record is looked up on the CODE order with the "E" prefix, which replaces the
        // ExpCode order opened in XPreShow.
        oIvServer.SetOrder("CODE");
        if (!(bool)oIvServer.Seek("E" + oDCCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You're trying to edit an existing code that the system can't find.  " +
                    "This might be an indexing problem.  Run File Reorganization.  " +
                    "If the problem persists, call technical support.", "File Problem");
            return __Usual._NIL;
        }
        oDCItemDSLE.Hide();
        oDCItemCSLE.Hide();
        oDCCodeSLE.Show();
        // The code box stays disabled so the key of an existing record cannot be changed.
        oDCCodeSLE.Disable();
        this.Caption = cCaption + ": " + oDCCodeSLE.Buffer;
        oDCDescSLE.Show();
        EnableDisableControls(1);
        oDCDescSLE.SetFocus();
        // nEditMode 1 marks editing an existing code; PBSaveNew sets 0 for a new one.
        nEditMode = 1;
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PBGroups(params __Usual[] args)
    {
        int u;
        int nCnt;
        string cGrpList = "";

        // The base method runs the group dialog and sets lGroupsChanged and aGroups.
        base.PBGroups();

        if (lGroupsChanged)
        {
            oCCPBSaveNew.Enable();
            nCnt = (int)XSharp.RT.Functions.ALen(aGroups);
            // Rows whose fifth column holds "*" are pending deletes and are left out of both the
            // count and the name list; the trimmed names in the first column are joined with ", ".
            for (u = 1; u <= XSharp.RT.Functions.ALen(aGroups); u++)
            {
                if (__Usual.__InexactEquals(aGroups[u - 1, 4], "*"))   // if this is a delete
                {
                    nCnt = nCnt - 1;
                }
                else if (u > 1)
                {
                    cGrpList = cGrpList + ", " + XSharp.Core.Functions.RTrim((string)aGroups[u - 1, 0]);
                }
                else
                {
                    cGrpList = XSharp.Core.Functions.RTrim((string)aGroups[u - 1, 0]);
                }
            }
            // With three rows and one marked "*", nCnt is 2 and the caption becomes "Groups (2)".
            // Str2 pads the number to width 3 and LTrim removes the padding.
            if (nCnt == 0)
            {
                oCCPBGroups.Caption = "Groups";
                oCCPBGroups.ToolTipText = "No group memberships assigned.  Go here to assign a group.";
            }
            else
            {
                oCCPBGroups.Caption = "Groups (" + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nCnt, 3)) + ")";
                oCCPBGroups.ToolTipText = "Group Assignments: " + cGrpList;
            }
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSaveNew(params __Usual[] args)
    {
        // lCanSave decides what the button does: save and reset when true, otherwise switch from
        // the picker to blank entry for a new code.
        if (lCanSave)
        {
            // If SaveEdits fails, the window stays as it is so the user can correct the entry.
            if ((bool)this.SaveEdits())
            {
                this.RenewWindow();
            }
        }
        else
        {
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Enable();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            EnableDisableControls(1);
            oCCPBSaveNew.Caption = "Save";
            // Save stays disabled until EditChange sees both a code and a description.
            oCCPBSaveNew.Disable();
            this.Caption = cRCaption;
            nEditMode = 0;
            oDCCodeSLE.SetFocus();
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // These inherited settings tell the shared code window which order, case line and record
        // prefix belong to expenditure codes.
        cCodOrder = "ExpCode";
        sCaseLine = SymbolTable._expenditure;
        cCodesTip = "E";
        // RenewWindow and PBSaveNew restore this caption after PBEdit appends the code to it.
        cRCaption = (string)this.Caption;        // save the original title bar caption

        oDCItemCSLE.DescControl = new __Usual(oDCItemDSLE);    // Assign slave edit box
        oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0);

        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0);

        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);

        CategoryLabel.CurrentText = ZipCodes.Functions.GLOcSCHFORM;

        CategoryEdit.DescControl = new __Usual(oDCCatDSLE);    // Assign slave edit box
        CategoryEdit.Buffer = XSharp.Core.Functions.Space(0);
        CategoryEdit.ParentFx = new __Usual(FxHelpText);
        CategoryEdit.ParentMs = "Enter the default " + XSharp.Core.Functions.Upper(ZipCodes.Functions.GLOcSCHFORM) + " for this activity.  Hit <F3> to SEARCH.";

        RevenueEdit.DescControl = new __Usual(oDCRevDSLE);    // Assign slave edit box
        RevenueEdit.Buffer = XSharp.Core.Functions.Space(0);
        RevenueEdit.ParentFx = new __Usual(FxHelpText);
        // The default revenue code named in the help text is read from the branch record when the
        // window initialises.
        RevenueEdit.ParentMs = "Enter the default revenue code for this activity.  Hit <F3> to SEARCH.  If you leave it blank, " +
            "it will default to " + ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20rev) + ", which has " +
            "been set up as your default revenue code.";

        oDCDisbCatSLE.ParentFx = new __Usual(FxHelpText);

        // Instr is true when GLOcCMTETYPE occurs within "FUMG".
        lFederal = XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG");
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        string cReport = "";

        // lStartPrn blocks a second print run while one is in progress; in that case the call
        // returns false and nothing happens.
        if (lStartPrn)
        {
            return false;
        }

        nReportNo = 158;

        cReport = "ExpDesc";

        lStartPrn = true;

        oDCPrintBar.Show();
        oCCPBDisplay.Disable();
        oCCPBDelete.Disable();

        // Report 158 uses the "ExpDesc" layout; InitValues passes both open files, the "E" prefix
        // and the progress bar before printing starts.
        oPrintWindow = new SimpleCodePrintBase(new __Usual(this), "Expenditure Code List", sOutDevice, nReportNo);

        if ((bool)XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "IsValid"))
        {
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "InitValues", new __Usual(oIvServer), new __Usual(oIvGroups), cReport, "Expenditure", "E", sCaseLine, new __Usual(FxHelpText), new __Usual(oDCPrintBar));
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "StartPrinting", true);
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        }

        // The window closes after every print attempt, whether or not the printer object was
        // valid.
        lStartPrn = false;

        CloseWindow();

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual RenewWindow(params __Usual[] args)
    {
        oCCPBSaveNew.Caption = "Add New";
        this.Caption = cRCaption;
        lCanSave = false;
        // Every buffer is cleared and the picker pair shown, the same state XPreShow produces.
        oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0);
        oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);
        CategoryEdit.Buffer = XSharp.Core.Functions.Space(0);
        RevenueEdit.Buffer = XSharp.Core.Functions.Space(0);
        oDCDisbCatSLE.Buffer = XSharp.Core.Functions.Space(0);
        oCCPBEdit.Disable();
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);
        oDCItemCSLE.SetFocus();
        // The ten spaces match the code width that SaveEdits pads to.
        cRCode = XSharp.Core.Functions.Space(10);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        uint nRecNum;

        if (!(bool)XValidFields())
        {
            return false;
        }

        // Closing stays blocked from here until CanCloseWindow runs on either exit path below.
        CannotCloseWindow();    // cannot close this window until transaction is complete

        // Code and description are padded to 10 and 60 characters; a returned record number of 0
        // means the seek or append failed, and nothing is written.
        nRecNum = (uint)ComSeekAppend("E", XSharp.RT.Functions.PadR(oDCCodeSLE.Buffer, 10, " "), XSharp.RT.Functions.PadR(oDCDescSLE.Buffer, 60, " "), "Expenditure");

        if (nRecNum == 0)
        {
            CanCloseWindow();
            return false;
        }

        oIvServer.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fcat, CategoryEdit.Buffer);
        oIvServer.FIELDPUT(SymbolTable._facct, RevenueEdit.Buffer);
        // ArrayIdx is 1-based, so index 3 stores the first column of row 2 of RefArray; an index
        // of 0 stores an empty program field.
        if (oDCDisbCatSLE.ArrayIdx > 0)
        {
            oIvServer.FIELDPUT(SymbolTable._fprog, ((__Array)oDCDisbCatSLE.RefArray)[(int)oDCDisbCatSLE.ArrayIdx - 1, 0]);
        }
        else
        {
            oIvServer.FIELDPUT(SymbolTable._fprog, XSharp.Core.Functions.Space(0));
        }
        // go ahead and code write info
        oIvServer.XReplDT();

        // commit the transaction & unlock the file
        oIvServer.RecUnLockCommit(nRecNum);

        CanCloseWindow();    // transaction complete, go ahead and close window if you need to

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Access level 22 is checked before anything is shown; on refusal, false is returned and
        // no file is opened.
        if (!ZipCodes.Functions.XPassWord(this, 22))
        {
            return false;
        }

        lCanSave = false;

        cRCode = XSharp.Core.Functions.Space(10);

        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);

        oCCPBEdit.Disable();

        // COM holds the codes and is opened in ExpCode order; GROUPS uses CODE order for the group
        // lookups.
        oIvServer = new XUseFile("COM", "COM", true, false, 7);
        oIvServer.SetOrder("ExpCode");    // open the correct index order
        oIvGroups = new XUseFile("GROUPS", "GROUPS", true, false, 7);
        oIvGroups.SetOrder("CODE");

        oDCItemCSLE.SetFocus();
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // In each check, the entry box may be empty when the picker holds a value, which covers
        // edits that began from the picker.
        if (XSharp.RT.Functions.Empty(oDCCodeSLE.Buffer))
        {
            if (XSharp.RT.Functions.Empty(oDCItemCSLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter a code.", "Missing Code");
                // Focus moves to the empty entry box so the user can fill it in.
                oDCCodeSLE.SetFocus();
                return false;
            }
        }

        if (XSharp.RT.Functions.Empty(oDCDescSLE.Buffer))
        {
            if (XSharp.RT.Functions.Empty(oDCItemDSLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter a description.", "Missing Description");
                oDCDescSLE.SetFocus();
                return false;
            }
        }

        return true;
    }
}
