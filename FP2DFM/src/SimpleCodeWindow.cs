/*
 * A maintenance window for one kind of code record. It has a lookup pair of fields for finding an
 * existing code, and a second pair of edit boxes for adding a code or changing one. XPreShow opens
 * the COM and GROUPS files and sets captions, limits and help text. EditChange and EditFocusChange
 * keep cRCode and the button states in step with what is typed. PBNew or PBEdit switch to the edit
 * boxes and set nEditMode. PBSave checks the input with xValidFields, writes the code record and
 * any changed group rows from aGroups, and then calls RenewWindow to go back to lookup mode.
 * PrintDisplay disables the controls while a code list prints.
 */
using System;
using XSharp;
using VO;
using VOControl = VO.Control;

public partial class SimpleCodeWindow : CodeCodeWindow
{
    /// <summary>
    /// Lookup code field. XPreShow gives it the code and description orders and field symbols, and
    /// links it to oDCItemDSLE so that a found code fills the description.
    /// </summary>
    protected XCodesSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    /// <summary>
    /// The code and description edit boxes are visible only in new or edit mode, and RenewWindow
    /// hides them again. PBSave writes their buffers to the COM record.
    /// </summary>
    protected XTextSLE oDCCodeSLE;
    protected XTextSLE oDCDescSLE;
    /// <summary>
    /// District value. It is loaded from and saved to the FGROUP field only when cCodesTip is "A",
    /// and is enabled only in new or edit mode.
    /// </summary>
    protected XTextSLE oDCDistrictSLE;
    protected XFixedTextBold oDCCodeFx;
    protected XFixedTextBold oDCDescFx;
    protected XFixedText10 oDCDistrictFx;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBDelete;
    protected XPushButton oCCPBGroups;
    protected XPushButton oCCPBNew;
    protected XPushButtonBold oCCPBSave;
    protected XPushButton oCCPBDisplay;
    protected XPushButtonBold oCCPBCancelAbort;
    protected XHelpText oDCFxHelp;
    /// <summary>
    /// Shown only while printing, and also handed to the print window so it can report progress.
    /// </summary>
    protected XProgressBar oDCPrintBar;

    [XSharp.Internal.ClipperCallingConvention(new string[]{"oControlEvent"})]
    public override __Usual EditChange(params __Usual[] x)
    {
        // The event argument is optional, so a missing one becomes NIL. In that case an empty
        // usual stands in for the control on the next line.
        __Usual oControlEvent = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        object oControl = __Usual.ToObject(oControlEvent != __Usual._NIL ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control") : new __Usual());
        // The base handler runs before the lSkipEdit check, so base processing happens even when
        // this window ignores the change.
        base.EditChange(new __Usual[1] {
            oControlEvent});
        if (this.lSkipEdit)
            return __Usual._NIL;
        // A change in the lookup code field copies both lookup texts into cRCode and cRDesc. Edit
        // and Delete are offered only while a code is present.
        if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
        {
            this.cRCode = (string)((TextControl)this.oDCItemCSLE).CurrentText;
            this.cRDesc = (string)((TextControl)this.oDCItemDSLE).CurrentText;
            if (!XSharp.RT.Functions.Empty(this.cRCode))
            {
                ((VOControl)this.oCCPBEdit).Enable();
                ((VOControl)this.oCCPBDelete).Enable();
                // For type "A" the district box is filled from the FGROUP field of whatever record
                // GLOoIVCOUNTY is currently on.
                if (XSharp.RT.Functions.__StringEquals(this.cCodesTip, "A"))
                    ((TextControl)this.oDCDistrictSLE).CurrentText = ((DataServer)ZipCodes.Functions.GLOoIVCOUNTY).FIELDGET((__Usual)SymbolTable._fgroup);
                if (this.lGroups)
                {
                    // Only windows where XPreShow set lGroups reload the group state for the
                    // looked-up code, then show the caption and tooltip prepared in cGroupCaption
                    // and cGroupToolTip.
                    this.ResetGroups();
                    ((VOControl)this.oCCPBGroups).Caption = (__Usual)this.cGroupCaption;
                    ((VOControl)this.oCCPBGroups).ToolTipText = (__Usual)this.cGroupToolTip;
                    ((VOControl)this.oCCPBGroups).Enable();
                }
            }
            else
            {
                ((VOControl)this.oCCPBEdit).Disable();
                ((VOControl)this.oCCPBDelete).Disable();
                ((VOControl)this.oCCPBSave).Disable();
                if (this.lGroups)
                    ((VOControl)this.oCCPBGroups).Disable();
            }
        }
        // Typing in the new or edit boxes enables New, Groups and Save only once both code and
        // description are non-empty. lCanSave records that a save is allowed.
        if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._codesle || (__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._descsle)
        {
            this.cRCode = (string)((TextControl)this.oDCCodeSLE).CurrentText;
            this.cRDesc = (string)((TextControl)this.oDCDescSLE).CurrentText;
            if (!XSharp.RT.Functions.Empty(((TextControl)this.oDCCodeSLE).CurrentText) && !XSharp.RT.Functions.Empty(((TextControl)this.oDCDescSLE).CurrentText))
            {
                ((VOControl)this.oCCPBNew).Enable();
                if (this.lGroups)
                    ((VOControl)this.oCCPBGroups).Enable();
                this.lCanSave = true;
                ((VOControl)this.oCCPBSave).Enable();
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{"oEditFocusChangeEvent"})]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        VOControl oControl = (VOControl)__Usual.ToObject(oEditFocusChangeEvent != __Usual._NIL ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control") : new __Usual());
        base.EditFocusChange(new __Usual[1] {
            oEditFocusChangeEvent});
        // Only a loss of focus is handled. The buffer of the field being left becomes cRCode,
        // which PBSave later writes into group rows.
        if ((bool)(!XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus")))
        {
            if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
                this.cRCode = (string)((XSingleLineEdit)this.oDCItemCSLE).Buffer;
            else if ((__Symbol)oControl.NameSym == SymbolTable._codesle)
                this.cRCode = (string)((XSingleLineEdit)this.oDCCodeSLE).Buffer;
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{"nParAct"})]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        __Usual nParAct = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        // A value of 0 locks the window for printing by disabling every input and button and
        // showing the progress bar. Any other value re-enables the inputs.
        if (__Usual.__InexactEquals(nParAct, (__Usual)0))
        {
            ((VOControl)this.oDCItemCSLE).Disable();
            ((VOControl)this.oDCItemDSLE).Disable();
            ((VOControl)this.oDCCodeSLE).Disable();
            ((VOControl)this.oDCDescSLE).Disable();
            ((VOControl)this.oDCDistrictSLE).Disable();
            ((VOControl)this.oDCCodeFx).Disable();
            ((VOControl)this.oDCDescFx).Disable();
            ((VOControl)this.oDCDistrictFx).Disable();
            ((VOControl)this.oCCPBEdit).Disable();
            ((VOControl)this.oCCPBDelete).Disable();
            ((VOControl)this.oCCPBGroups).Disable();
            ((VOControl)this.oCCPBNew).Disable();
            ((VOControl)this.oCCPBDisplay).Disable();
            ((VOControl)this.oDCPrintBar).Show();
        }
        else
        {
            ((VOControl)this.oDCItemCSLE).Enable();
            ((VOControl)this.oDCItemDSLE).Enable();
            ((VOControl)this.oDCCodeSLE).Enable();
            ((VOControl)this.oDCDescSLE).Enable();
            ((VOControl)this.oDCCodeFx).Enable();
            ((VOControl)this.oDCDescFx).Enable();
            ((VOControl)this.oDCDistrictFx).Enable();
            ((VOControl)this.oCCPBNew).Enable();
            ((VOControl)this.oCCPBDisplay).Enable();
            ((VOControl)this.oDCPrintBar).Hide();
            // After re-enabling, RenewWindow clears the buffers and returns to lookup mode. Edit,
            // Delete and Groups are left to EditChange to re-enable once a code is entered.
            this.RenewWindow();
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public virtual __Usual PBEdit(params __Usual[] x)
    {
        // Edit and Delete are disabled first, so they stay off even if the seek below fails and
        // the method returns early.
        this.lCanSave = true;
        ((VOControl)this.oCCPBEdit).Disable();
        ((VOControl)this.oCCPBDelete).Disable();
        ((XSingleLineEdit)this.oDCCodeSLE).Buffer = ((XSingleLineEdit)this.oDCItemCSLE).Buffer;
        // The looked-up code is copied into the code edit box and into cRCode, which becomes the
        // code written to group rows on save.
        this.cRCode = (string)((XSingleLineEdit)this.oDCCodeSLE).Buffer;
        ((XSingleLineEdit)this.oDCDescSLE).Buffer = ((XSingleLineEdit)this.oDCItemDSLE).Buffer;
        ((DbServer) this.oIvServer).SetOrder((__Usual)this.cCodOrder);
        // The code is searched for in COM under cCodOrder. A hit leaves the server on that record,
        // ready for PBSave to write to it.
        if (!(bool)(__Usual)((DataServer) this.oIvServer).Seek(((XSingleLineEdit)this.oDCCodeSLE).Buffer))
        {
            ZipCodes.Functions.MsgBox((__Usual)"You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", (__Usual)"File Problem");
            return __Usual._NIL;
        }

        // The code box is shown but disabled, so only the description, and the district for type
        // "A", can change while editing. The caption shows the code being edited.
        if (XSharp.RT.Functions.__StringEquals(this.cCodesTip, "A"))
            ((VOControl)this.oDCDistrictSLE).Enable();
        ((VOControl)this.oDCItemDSLE).Hide();
        ((VOControl)this.oDCItemCSLE).Hide();
        ((VOControl)this.oDCCodeSLE).Show();
        ((VOControl)this.oDCCodeSLE).Disable();
        this.Caption = (__Usual)(this.cCaption + ": ") + ((XSingleLineEdit)this.oDCCodeSLE).Buffer;
        ((VOControl)this.oDCDescSLE).Show();
        ((VOControl)this.oDCDescSLE).SetFocus();
        // Edit mode is 1 here, while PBNew sets 0.
        this.nEditMode = 1;
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public override __Usual PBGroups(params __Usual[] x)
    {
        uint nRow, nGroups;
        string cGroupList = "";
        // The base method may change aGroups and set lGroupsChanged. The caption and tooltip are
        // rebuilt only when it did.
        base.PBGroups();
        if (this.lGroupsChanged)
        {
            ((VOControl)this.oCCPBSave).Enable();
            // Rows whose element 4 (zero-based) is "*" are removed from the count and left out of
            // the list. Element 0 holds the group name.
            nGroups = XSharp.RT.Functions.ALen(this.aGroups);
            for (nRow = 1; nRow <= XSharp.RT.Functions.ALen(this.aGroups); nRow = checked(nRow + 1))
            {
                if (__Usual.__InexactEquals(this.aGroups[checked((int)nRow) - 1, 4], "*"))
                    nGroups = checked(nGroups - 1);
                else if (cGroupList.Length > 0)
                    cGroupList = cGroupList + ", " + XSharp.Core.Functions.RTrim((string)this.aGroups[checked((int)nRow) - 1, 0]);
                else
                    cGroupList = XSharp.Core.Functions.RTrim((string)this.aGroups[checked((int)nRow) - 1, 0]);
            }
            // For example, with rows "EAST ", "WEST " and one row marked "*", nGroups becomes 2,
            // the caption becomes "Groups (2)" and the tooltip becomes "Group Assignments: EAST,
            // WEST". A count of zero shows the plain "Groups" caption.
            if (nGroups == 0U)
            {
                ((VOControl)this.oCCPBGroups).Caption = (__Usual)"Groups";
                ((VOControl)this.oCCPBGroups).ToolTipText = (__Usual)"No group memberships assigned.  Go here to assign a group.";
            }
            else
            {
                ((VOControl)this.oCCPBGroups).Caption = (__Usual)("Groups (" + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nGroups, 3U)) + ")");
                ((VOControl)this.oCCPBGroups).ToolTipText = (__Usual)("Group Assignments: " + cGroupList);
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public virtual __Usual PBNew(params __Usual[] x)
    {
        // Enters new mode with an empty, editable code box. Save stays disabled until EditChange
        // sees both the code and the description filled in.
        if (XSharp.RT.Functions.__StringEquals(this.cCodesTip, "A"))
            ((VOControl)this.oDCDistrictSLE).Enable();
        ((VOControl)this.oDCItemDSLE).Hide();
        ((VOControl)this.oDCItemCSLE).Hide();
        ((VOControl)this.oDCCodeSLE).Show();
        ((VOControl)this.oDCCodeSLE).Enable();
        ((VOControl)this.oDCDescSLE).Show();
        ((VOControl)this.oCCPBSave).Disable();
        this.Caption = (__Usual)this.cRCaption;
        this.nEditMode = 0;
        ((VOControl)this.oDCCodeSLE).SetFocus();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public override __Usual PBSave(params __Usual[] x)
    {
        // Nothing is written unless the code and description checks pass.
        if (!(bool)(__Usual)this.xValidFields(new __Usual[]{}))
        {
            ZipCodes.Functions.MsgBox((__Usual)"xvalidfields failed");
            return (__Usual)false;
        }

        // The window is blocked from closing while records are written. Both the failure return
        // below and the normal end release it with CanCloseWindow.
        this.CannotCloseWindow(new __Usual[]{});
        // When the code box is empty, which xValidFields allows only if the lookup code is filled,
        // the COM write is skipped and only group rows are processed.
        if (!XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCCodeSLE).Buffer))
        {
            // ComSeekAppend returns a record number. A result of zero aborts the save before any
            // group rows are written.
            uint dbRec = (uint)(__Usual)this.ComSeekAppend((__Usual)this.cCodesTip, ((XSingleLineEdit)this.oDCCodeSLE).Buffer, ((XSingleLineEdit)this.oDCDescSLE).Buffer, (__Usual)this.cCodeType);
            if (dbRec == 0U)
            {
                this.CanCloseWindow(new __Usual[]{});
                return (__Usual)false;
            }

            ((DataServer) this.oIvServer).FIELDPUT((__Usual)SymbolTable._fdesc, ((XSingleLineEdit)this.oDCDescSLE).Buffer);
            // Type "A" stores the district in FGROUP. Other types stamp the record through XReplDT
            // instead. The record is then unlocked and committed.
            if (XSharp.RT.Functions.__StringEquals(this.cCodesTip, "A"))
                ((DataServer) this.oIvServer).FIELDPUT((__Usual)SymbolTable._fgroup, ((XSingleLineEdit)this.oDCDistrictSLE).Buffer);
            else
                this.oIvServer.XReplDT(new __Usual[]{});
            ((XDBServer) this.oIvServer).RecUnLockCommit((__Usual)dbRec);
        }
        if (this.lGroupsChanged)
        {
            uint iRow;
            int chLR;
            for (iRow = 1; iRow <= XSharp.RT.Functions.ALen(this.aGroups); iRow = checked(iRow + 1))
            {
                // Element 3 holds the row's GROUPS record number, or 0 for a membership not yet on
                // file.
                chLR = (int) this.aGroups[checked((int)iRow) - 1, 3];
                // A row is processed when element 2 is "X", when it has no record yet, or when
                // element 4 is "*". Existing rows without either mark are left untouched.
                if (!(!__Usual.__InexactEquals(this.aGroups[checked((int)iRow) - 1, 2], "X") && chLR != 0) ||
                    __Usual.__InexactEquals(this.aGroups[checked((int)iRow) - 1, 4], "*"))
                {
                    // New rows are appended and locked; existing rows are located by record number
                    // and locked.
                    if (chLR == 0)
                    {
                        ((XDBServer) this.oIvGroups).LockAppend(new __Usual[]{});
                        this.oIvGroups.XReplQ(new __Usual[]{});
                    }
                    else
                    {
                        ((DataServer) this.oIvGroups).GoTo((__Usual)chLR);
                        ((XDBServer) this.oIvGroups).RecLock(new __Usual[]{});
                    }

                    // Rows marked "*" are deleted. Other rows get the group name, the code type
                    // letter and the code from cRCode.
                    if (__Usual.__InexactEquals(this.aGroups[checked((int)iRow) - 1, 4], "*"))
                    {
                        ((DataServer) this.oIvGroups).Delete(new __Usual[]{});
                    }
                    else
                    {
                        ((DataServer) this.oIvGroups).FIELDPUT((__Usual)SymbolTable._fgroup, this.aGroups[checked((int)iRow) - 1, 0]);
                        ((DataServer) this.oIvGroups).FIELDPUT((__Usual)SymbolTable._ftype, (__Usual)this.cCodesTip);
                        ((DataServer) this.oIvGroups).FIELDPUT((__Usual)SymbolTable._fcode, (__Usual)this.cRCode);
                    }

                    // Every processed row is stamped with XReplDT and unlocked, deleted rows
                    // included.
                    this.oIvGroups.XReplDT(new __Usual[]{});
                    ((XDBServer) this.oIvGroups).RecUnLock(new __Usual[]{});
                }
            }
        }
        this.CanCloseWindow(new __Usual[]{});
        // A successful save always returns the window to lookup mode with cleared fields.
        this.RenewWindow(new __Usual[]{});
        return (__Usual)true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{"oWindow","iCtlID","uExtra"})]
    public override __Usual PostInit(params __Usual[] x)
    {
        // XPreShow copies this description length into the lookup limit and the description
        // TextLimit.
        this.nDesLimit = 60;
        ((XDCodeSLE) this.oDCItemCSLE).DescControl = new __Usual((object)this.oDCItemDSLE);
        ((XSingleLineEdit)this.oDCItemCSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((XSingleLineEdit)this.oDCItemCSLE).ParentFx = new __Usual((object)this.oDCFxHelp);
        ((XSingleLineEdit)this.oDCItemDSLE).ParentFx = new __Usual((object)this.oDCFxHelp);
        ((XSingleLineEdit)this.oDCCodeSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((XSingleLineEdit)this.oDCCodeSLE).ParentFx = new __Usual((object)this.oDCFxHelp);
        ((XSingleLineEdit)this.oDCDescSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((XSingleLineEdit)this.oDCDescSLE).ParentFx = new __Usual((object)this.oDCFxHelp);
        // An empty group array makes the loops in PBGroups and PBSave run zero times until groups
        // are loaded.
        this.aGroups = new __Array(new __Usual[0]);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // lStartPrn blocks a second print from starting while one is running.
        if (this.lStartPrn)
            return (__Usual)false;
        // Report number 155 is passed to the print window, together with the title and the output
        // device.
        this.nReportNo = 155;
        this.EnableDisableControls((__Usual)0);
        this.lStartPrn = true;
        this.oPrintWindow = new SimpleCodePrintBase(new __Usual((object)this), (__Usual) (this.cCodeType + " Code List"), (__Usual) this.sOutDevice, (__Usual) this.nReportNo);
        // The print window is used only if it reports itself valid. Otherwise
        // XNotValidPrinterObject is called with the window caption.
        if ((bool)XSharp.RT.Functions.Send(new __Usual((object)this.oPrintWindow), "IsValid"))
        {
            // The print window receives both data servers, the code order, the type, the case
            // line, and the help and progress controls, and then runs and is destroyed.
            XSharp.RT.Functions.Send(new __Usual((object)this.oPrintWindow), "InitValues", new __Usual((object)this.oIvServer), new __Usual((object)this.oIvGroups), (__Usual) this.cCodOrder, (__Usual) this.cCodeType, (__Usual) this.cCodesTip, (__Usual) this.sCaseLine, new __Usual((object)this.oDCFxHelp), new __Usual((object)this.oDCPrintBar));
            XSharp.RT.Functions.Send(new __Usual((object)this.oPrintWindow), "StartPrinting", (__Usual) true);
            XSharp.RT.Functions.Send(new __Usual((object)this.oPrintWindow), "Destroy");
        }
        else
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        // The flag is cleared and the controls are re-enabled on both outcomes. Because
        // re-enabling also calls RenewWindow, any entry in progress is discarded.
        this.lStartPrn = false;
        this.EnableDisableControls((__Usual) 1);
        return (__Usual)true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public override __Usual RenewWindow(params __Usual[] x)
    {
        ((VOControl)this.oCCPBNew).Caption = (__Usual)"Add New";
        // The original caption is restored, saving is turned off and cRCode is reset to ten spaces
        // before the lookup fields are shown again.
        this.Caption = (__Usual)this.cRCaption;
        this.lCanSave = false;
        this.cRCode = XSharp.Core.Functions.Space(10U);
        ((XSingleLineEdit)this.oDCItemCSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((XSingleLineEdit)this.oDCCodeSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((XSingleLineEdit)this.oDCDescSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((XSingleLineEdit)this.oDCDistrictSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((VOControl)this.oCCPBEdit).Disable();
        ((VOControl)this.oDCCodeSLE).Hide();
        ((VOControl)this.oDCDescSLE).Hide();
        ((VOControl)this.oDCItemDSLE).Show();
        ((VOControl)this.oDCItemCSLE).Show();
        // The district box is editable only in new or edit mode for type "A".
        if (XSharp.RT.Functions.__StringEquals(this.cCodesTip, "A"))
            ((VOControl)this.oDCDistrictSLE).Disable();
        ((VOControl)this.oDCItemCSLE).SetFocus();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // Access is checked with XPassWord under the value 22. A refusal returns false before any
        // files are opened.
        if (!ZipCodes.Functions.XPassWord((object)this, 22U))
            return (__Usual)false;
        this.Caption = (__Usual)(this.cCodeType + " Code Setup");
        // The caption is kept in cRCaption so that PBNew and RenewWindow can restore it.
        this.cRCaption = (string)this.Caption;
        ((XDCodeSLE) this.oDCItemCSLE).CodOrder = (__Usual) this.cCodOrder;
        ((XDCodeSLE) this.oDCItemCSLE).CodField = (__Usual) SymbolTable._fcode;
        ((XDCodeSLE) this.oDCItemCSLE).DesOrder = (__Usual) this.cDesOrder;
        ((XDCodeSLE) this.oDCItemCSLE).DesField = (__Usual) SymbolTable._fdesc;
        ((ZipCodes.XCodeBASE)this.oDCItemCSLE).CtrlName = (__Usual) this.cCtrlName;
        ((XDCodeSLE) this.oDCItemCSLE).DescControl = new __Usual((object)this.oDCItemDSLE);
        ((XSingleLineEdit)this.oDCItemCSLE).Buffer = (__Usual) XSharp.Core.Functions.Space(0U);
        ((XDCodeSLE) this.oDCItemCSLE).CodLimit = (__Usual) this.nCodLimit;
        ((XDCodeSLE) this.oDCItemCSLE).DesLimit = (__Usual) this.nDesLimit;
        ((Edit)this.oDCCodeSLE).TextLimit = (__Usual) this.nCodLimit;
        ((Edit)this.oDCDescSLE).TextLimit = (__Usual) this.nDesLimit;
        // Starting state: no code name, no save allowed, and cRCode set to ten spaces.
        this.cCodeName = XSharp.Core.Functions.Space(0U);
        this.lCanSave = false;
        this.cRCode = XSharp.Core.Functions.Space(10U);
        ((XSingleLineEdit)this.oDCItemCSLE).ParentMs = (__Usual) ("Enter the " + this.cCodeType + " code.   Hit <F3> to SEARCH or click on New to enter a new code.");
        ((XSingleLineEdit)this.oDCItemDSLE).ParentMs = (__Usual) ("Enter the description of the " + this.cCodeType + " code.  Hit <F3> to SEARCH or click on New to enter a new code.");
        ((XSingleLineEdit)this.oDCCodeSLE).ParentMs = (__Usual) ("Enter the new " + this.cCodeType + " code.");
        // Type "X" adds the NX or NO prefix note, the same rule that xValidFields enforces.
        if (XSharp.RT.Functions.__StringEquals(this.cCodesTip, "X"))
        {
            ((XSingleLineEdit)this.oDCItemCSLE).ParentMs = ((XSingleLineEdit)this.oDCItemCSLE).ParentMs + (__Usual)"  NOTE: It must begin with NX or NO.";
            ((XSingleLineEdit)this.oDCCodeSLE).ParentMs = ((XSingleLineEdit)this.oDCCodeSLE).ParentMs + (__Usual)"  NOTE: It must begin with NX or NO.";
        }
        else if (XSharp.Core.Functions.Instr(this.cCodesTip, "CEVWG"))
        {
            this.lGroups = true;
            ((VOControl)this.oCCPBGroups).Show();
        }
        ((XSingleLineEdit)this.oDCDescSLE).ParentMs = (__Usual) ("Enter the description of the " + this.cCodeType + " code.");
        ((VOControl)this.oDCItemCSLE).Show();
        ((VOControl)this.oDCCodeSLE).Hide();
        ((VOControl)this.oDCDescSLE).Hide();
        ((VOControl)this.oCCPBEdit).Disable();
        ((VOControl)this.oCCPBDelete).Disable();
        ((VOControl)this.oCCPBGroups).Disable();
        // COM holds the code records and is kept in cCodOrder order for lookups and seeks.
        this.oIvServer = new XUseFile((__Usual) "COM", (__Usual) "COM", (__Usual) true, (__Usual) false, (__Usual) 7);
        ((DbServer) this.oIvServer).SetOrder((__Usual) this.cCodOrder);
        // GROUPS holds the group memberships and uses the CODE order.
        this.oIvGroups = new XUseFile((__Usual) "GROUPS", (__Usual) "GROUPS", (__Usual) true, (__Usual) false, (__Usual) 7);
        ((DbServer) this.oIvGroups).SetOrder((__Usual) "CODE");
        ((VOControl)this.oDCItemCSLE).SetFocus();
        return (__Usual)true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[]{})]
    public virtual __Usual xValidFields(params __Usual[] x)
    {
        string cErrorMsg = "";
        // For type "X" the first two characters of the code must be found in "NX/NO". For example
        // "NX12" passes and "AB12" fails.
        if (XSharp.RT.Functions.__StringEquals(this.cCodesTip, "X") && !XSharp.Core.Functions.Instr(XSharp.Core.Functions.SubStr3((string)((XSingleLineEdit)this.oDCCodeSLE).Buffer, 1U, 2U), "NX/NO"))
        {
            cErrorMsg = "The nixie code must begin with [NX] or [NO].";
            ZipCodes.Functions.MsgBox(new __Usual[]{(__Usual) cErrorMsg, (__Usual) "Invalid Code"});
            return (__Usual)false;
        }

        // An empty code box is accepted only when the lookup code field holds a code, which is the
        // edit-from-lookup case.
        if (XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCCodeSLE).Buffer))
        {
            if (XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCItemCSLE).Buffer))
            {
                ZipCodes.Functions.MsgBox((__Usual)"You must enter a code.", (__Usual)"Missing Code");
                ((VOControl)this.oDCCodeSLE).SetFocus();
                return (__Usual)false;
            }
        }
        // A description is required in either the edit box or the lookup description field.
        if (XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCDescSLE).Buffer) && XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCItemDSLE).Buffer))
        {
            ZipCodes.Functions.MsgBox((__Usual)"You must enter a description.", (__Usual)"Missing Description");
            ((VOControl)this.oDCDescSLE).SetFocus();
            return (__Usual)false;
        }

        return (__Usual)true;
    }
}
