/*
 * Maintains precinct records in the PCT file and prints a precinct count report, optionally to a
 * CSV file. XPreShow links the county, municipality, ward and precinct controls to the item
 * control, and opens PCT in COUNTY order. EditChange fills the location and oDCAccSLE boxes from
 * the item control's server whenever the selection changes. PBEdit seeks the record by CODE and
 * switches to edit mode, and PBSave writes the two fields back through a locked record that
 * PctSeekAppend finds. PrintDisplay reopens PCT and runs PrecinctPrint while
 * EnableDisableControls(0) locks the form, then returns it to mode 1.
 */
using System;
using XSharp;
using VO;
using static ZipCodes.Functions;

public partial class PrecinctCodeWindow : CodeCodeWindow
{
    /// <summary>
    /// Controls that identify a precinct; XPreShow links them to oDCItemCSLE so that selecting an
    /// item can fill them.
    /// </summary>
    protected XCntyControl oDCCountyPctSLE;
    protected XCntyDControl oDCCountyDSLE;
    protected XPctCodeSLE oDCItemCSLE;
    protected XTextSLE oDCCodeSLE;
    protected XMunControl oDCMunTwpSLE;
    protected XWardControl oDCWardSLE;
    protected XPctControl oDCPrecinctSLE;
    protected XTextSLE oDCLocationSLE;
    protected XMainSLE oDCAccSLE;
    protected XLookupCtrl oDCLookupSLE;
    protected XCheckBox oDCNixieIncludeCBX;
    protected XCheckBox oDCThirdPartyCBX;
    protected XCheckBox oDCCountySummaryCBX;
    protected VO.CheckBox oDCExcelCBX;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBSelect;
    protected XFixedText oDCCodeFx;
    protected XFixedText oDCMuntTwpFx;
    protected XFixedText oDCWardFx;
    protected XFixedText oDCPrecinctFx;
    protected XFixedText oDCLocationFx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBCancelAbort;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XPushButton oCCPBSave;

    /// <summary>
    /// Reports the checked state of the county summary box, whereas the *CBX properties below hand
    /// back the control itself wrapped as a usual.
    /// </summary>
    public virtual __Usual CountySummary
    {
        get { return oDCCountySummaryCBX.Checked; }
    }

    public virtual __Usual ExcelCBX
    {
        get { return new __Usual(oDCExcelCBX); }
    }

    public virtual __Usual FileNameSLE
    {
        get { return new __Usual(oDCFileNameSLE); }
    }

    public virtual __Usual NixieInclude
    {
        get { return oDCNixieIncludeCBX.Checked; }
    }

    public virtual __Usual NixieIncludeCBX
    {
        get { return new __Usual(oDCNixieIncludeCBX); }
    }

    public virtual __Usual ThirdPartyCBX
    {
        get { return new __Usual(oDCThirdPartyCBX); }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl;
        object oEvent = __Usual.ToObject(oControlEvent);
        oControl = oEvent == null ? null : (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control"));
        base.ButtonClick(oControlEvent);
        // When SkipEdit is set, the base handler still runs but the Excel toggle logic is
        // bypassed.
        if (!(bool)SkipEdit)
        {
            if ((__Symbol)oControl.NameSym == SymbolTable._excelcbx)
            {
                if (oDCExcelCBX.Checked == true)
                {
                    // A default file name in the temp path is supplied only when the box is empty,
                    // so a name the user already typed survives toggling the box off and on.
                    if (XSharp.RT.Functions.Empty(oDCFileNameSLE.CurrentText))
                    {
                        oDCFileNameSLE.Buffer = GLOcTEMPPATH + "PctCount.CSV";
                    }
                    oDCFileNameSLE.Enable();
                    oCCPBSelect.Enable();
                }
                else
                {
                    oDCFileNameSLE.Disable();
                    oCCPBSelect.Disable();
                }
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object oControl;
        if (!lSkipEdit)
        {
            object oEvent = __Usual.ToObject(oControlEvent);
            oControl = oEvent == null ? null : __Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control"));
            base.EditChange(oControlEvent);
            // Only a change in the item control reloads the detail boxes; edits in the other
            // controls just go to the base handler.
            if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
            {
                oDCLocationSLE.Buffer = XSharp.RT.Functions.Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._flocation);
                oDCAccSLE.Buffer = XSharp.RT.Functions.Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fcaptain);
                // The caption is rebuilt from the item control's server so it names the precinct
                // now selected.
                this.Caption = XSayPrecinct((XUseFile)__Usual.ToObject(oDCItemCSLE.IvServer));
                // Edit stays disabled until an item is chosen, which keeps PBEdit from seeking an
                // empty code.
                if (XSharp.RT.Functions.Empty(oDCItemCSLE.CurrentText))
                {
                    oCCPBEdit.Disable();
                }
                else
                {
                    oCCPBEdit.Enable();
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the form for one of three modes: 1 is idle browsing with the progress bar hidden, 0 is
    /// printing with everything disabled and the bar shown, and 2 is editing, where the key
    /// controls are locked but the location, oDCAccSLE and Save stay usable. Any other value
    /// changes nothing.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (nParAct == 1)
        {
            // Mode 1 does not touch oCCPBEdit or oCCPBSave; EditChange re-enables Edit once an
            // item is selected again.
            oDCCountyPctSLE.Enable();
            oDCCountyDSLE.Enable();
            oDCNixieIncludeCBX.Enable();
            oDCThirdPartyCBX.Enable();
            oDCCountySummaryCBX.Enable();
            oDCItemCSLE.Enable();
            oDCCodeSLE.Enable();
            oDCMunTwpSLE.Enable();
            oDCWardSLE.Enable();
            oDCPrecinctSLE.Enable();
            oDCLocationSLE.Enable();
            oDCAccSLE.Enable();
            oDCLookupSLE.Enable();
            oDCExcelCBX.Enable();
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
            oDCCodeFx.Enable();
            oCCPBDisplay.Enable();
            oDCFxHelp.Enable();
            oDCPrintBar.Hide();
            oDCMuntTwpFx.Enable();
            oDCWardFx.Enable();
            oDCPrecinctFx.Enable();
        }
        else if (nParAct == 0 || nParAct == 2)
        {
            oDCCountyPctSLE.Disable();
            oDCCountyDSLE.Disable();
            oDCNixieIncludeCBX.Disable();
            oDCThirdPartyCBX.Disable();
            oDCCountySummaryCBX.Disable();
            oDCItemCSLE.Disable();
            oDCCodeSLE.Disable();
            oDCMunTwpSLE.Disable();
            oDCWardSLE.Disable();
            oDCPrecinctSLE.Disable();
            if (nParAct == 0)
            {
                oDCLocationSLE.Disable();
                oDCAccSLE.Disable();
                oCCPBSave.Disable();
            }
            else
            {
                oDCLocationSLE.Enable();
                oDCAccSLE.Enable();
                oCCPBSave.Enable();
            }
            oDCLookupSLE.Disable();
            oDCExcelCBX.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
            oDCCodeFx.Disable();
            oCCPBDisplay.Disable();
            oCCPBEdit.Disable();
            oDCFxHelp.Disable();
            oDCPrintBar.Show();
            oDCMuntTwpFx.Disable();
            oDCWardFx.Disable();
            oDCPrecinctFx.Disable();
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBEdit(params __Usual[] args)
    {
        lCanSave = true;
        oCCPBEdit.Disable();
        oCCPBDisplay.Disable();
        // The seek below uses the CODE index. PctSeekAppend later switches the same server back to
        // COUNTY, so the order is set here each time rather than assumed.
        oIvServer.SetOrder("CODE");
        if (!(bool)oIvServer.Seek(oDCCodeSLE.Buffer))
        {
            // On a failed seek, lCanSave is left true and Edit and Display stay disabled.
            MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
            return __Usual._NIL;
        }
        else
        {
            // The location is right-trimmed so the fixed-width field's trailing blanks don't land
            // in the edit box.
            oDCLocationSLE.Buffer = XSharp.Core.Functions.RTrim((string)oIvServer.FIELDGET(SymbolTable._flocation));
            oDCAccSLE.Buffer = oIvServer.FIELDGET(SymbolTable._fcaptain);
            EnableDisableControls(2);
            oDCLocationSLE.SetFocus();
            nEditMode = 1;
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PBSave(params __Usual[] args)
    {
        // A failed validation returns before the window is marked unclosable, so there is nothing
        // to undo.
        if (!(bool)XValidFields(false))
        {
            return false;
        }
        // CannotCloseWindow is paired with CanCloseWindow on both exits below, keeping the window
        // open while the record is locked and written.
        CannotCloseWindow();
        uint nCount;
        // PctSeekAppend returns the locked record number, or 0 after it has already shown its own
        // message.
        nCount = (uint)PctSeekAppend(oDCCountyPctSLE.Buffer, oDCMunTwpSLE.Buffer, oDCWardSLE.Buffer, oDCPrecinctSLE.Buffer);
        if (nCount == 0)
        {
            CanCloseWindow();
            return false;
        }
        oIvServer.GoTo(nCount);
        oIvServer.FIELDPUT(SymbolTable._flocation, oDCLocationSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fcaptain, oDCAccSLE.Buffer);
        oIvServer.XReplDT();
        // Releases the lock that PctSeekAppend took and commits the two FIELDPUTs.
        oIvServer.RecUnLockCommit(nCount);
        CanCloseWindow();
        // Clearing the item control and returning to mode 1 leaves the form ready for the next
        // precinct selection.
        oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0);
        EnableDisableControls(1);
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        SaveAsDialog oDlg;
        // The dialog starts on the current file name only if that file exists; otherwise it opens
        // on a *.CSV pattern in the temp path.
        __Usual cStartFile = XSharp.Core.Functions.File((string)oDCFileNameSLE.CurrentText) ? (__Usual)oDCFileNameSLE.CurrentText : (__Usual)(GLOcTEMPPATH + "*.CSV");
        oDlg = new SaveAsDialog(new __Usual(this), cStartFile);
        oDlg.Show();
        // Cancelling the dialog leaves an empty FileName, so the existing text is kept.
        if (!XSharp.RT.Functions.Empty(oDlg.FileName))
        {
            oDCFileNameSLE.Buffer = oDlg.FileName;
        }
        oDlg.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Finds a precinct by its composite COUNTY key and locks it, returning the record number, or 0
    /// when it is not found. No record is appended here.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCounty", "cMuntwp", "cWard", "cPrecinct" })]
    public virtual __Usual PctSeekAppend(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cCounty = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cMuntwp = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cWard = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cPrecinct = nArgs >= 4 ? args[3] : __Usual._NIL;
        oIvServer.SetOrder("COUNTY");
        ushort nCount;
        // Each part is space-padded to a fixed width so the concatenation lines up with the index
        // key. For example, county "12" becomes "12 ", followed by 20, 2 and 20 characters, giving
        // a 45-character key whatever the input lengths.
        if ((bool)oIvServer.Seek(XSharp.RT.Functions.PadR(cCounty, 3, " ") + XSharp.RT.Functions.PadR(cMuntwp, 20, " ") + XSharp.RT.Functions.PadR(cWard, 2, " ") + XSharp.RT.Functions.PadR(cPrecinct, 20, " "), false, false))
        {
            nCount = (ushort)oIvServer.RecNo;
            oIvServer.RecLock(nCount);
        }
        else
        {
            MsgBox("You're trying to edit an existing precinct that, according to the system, doesn't exist.  This could be an indexing problem.  Please run File Reorganization and try again.  If you get this same message again, call for technical support.", "File Problem");
            // Returning 0 tells PBSave to abandon the save; no lock was taken in this branch.
            return 0;
        }
        return nCount;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // lStartPrn stops a second print from starting while one is running, since the print loop
        // can let further button clicks through.
        if (lStartPrn)
        {
            return false;
        }
        nReportNo = 160;
        if (!(bool)XValidFields())
        {
            return false;
        }
        // A fresh PCT server is opened for the report, replacing the one that XPreShow opened.
        oIvServer = new XUseFile("PCT", "PCT", true, false, 7);
        lStartPrn = true;
        // Mode 0 disables the form and shows oDCPrintBar, which is passed to the print object
        // below for progress updates.
        EnableDisableControls(0);
        oCCPBDisplay.Disable();
        oPrintWindow = new PrecinctPrint(new __Usual(this), "Precinct Count", sOutDevice, nReportNo);
        // If the printer object is not valid, the user is told, and the form is still unlocked
        // below.
        if ((bool)XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "IsValid"))
        {
            // The report walks the server in COUNTY order, and oDCFxHelp and oDCPrintBar are
            // handed over so the print object can show status on this window.
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "InitValues", new __Usual(oIvServer), __Usual._NIL, "COUNTY", "Precinct", "F", sCaseLine, new __Usual(oDCFxHelp), new __Usual(oDCPrintBar));
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "StartPrinting", true);
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            XNotValidPrinterObject((string)this.Caption);
        }
        // The flag and controls are reset on both paths, so a failed print does not leave the form
        // disabled.
        lStartPrn = false;
        EnableDisableControls(1);
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // oDCAccSLE is tied to oDCLookupSLE as its description control, so a lookup result can be
        // shown beside it.
        oDCAccSLE.Tip = "1";
        oDCAccSLE.DescCtrl = new __Usual(oDCLookupSLE);
        oDCAccSLE.ClientNo = 0;
        // These links let the item control push a chosen precinct's county, municipality, ward and
        // precinct into the matching controls.
        oDCItemCSLE.CntyControl = new __Usual(oDCCountyPctSLE);
        oDCItemCSLE.CntyDControl = new __Usual(oDCCountyDSLE);
        oDCItemCSLE.LControl = new __Usual(oDCMunTwpSLE);
        oDCItemCSLE.WControl = new __Usual(oDCWardSLE);
        oDCItemCSLE.FCONTROL = new __Usual(oDCPrecinctSLE);
        oDCItemCSLE.ClientNo = XSharp.Core.Functions.Space(0);
        // Every input control writes its help text to the same oDCFxHelp label.
        oDCCountyPctSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCCountyDSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCItemCSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCMunTwpSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCWardSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCPrecinctSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCLocationSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCAccSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCLookupSLE.ParentFx = new __Usual(oDCFxHelp);
        // The server starts in COUNTY order, which the item control's lookups and PctSeekAppend
        // rely on.
        oIvServer = new XUseFile("PCT", "PCT", true, false, 7);
        oIvServer.SetOrder("COUNTY");
        sCaseLine = SymbolTable._precinct;
        cRCode = XSharp.Core.Functions.Space(0);
        return true;
    }

    /// <summary>
    /// Checks that an Excel/CSV output name has been given whenever the Excel box is ticked. Any
    /// arguments passed in, such as the false from PBSave, are not read.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if (oDCExcelCBX.Checked == true && XSharp.RT.Functions.Empty(oDCFileNameSLE.Buffer))
        {
            MsgBox("You need to enter a name and location for your Excel file", "Missing CSV File Name");
            // Focus moves to the empty file name box so the user can correct it at once.
            oDCFileNameSLE.SetFocus();
            return false;
        }
        return true;
    }
}
