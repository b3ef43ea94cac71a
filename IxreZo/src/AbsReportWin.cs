/*
 * Runs a report setup window. It collects a date range, up to three
 * county/municipality/ward/precinct selections, a contact-report option and an optional CSV file
 * name, then hands them all to an AbsReportPrint object. XPreShow opens the GOPN and VOPN files,
 * reads the code list into cCodeStr and picks the default start date. PostInit links each row of
 * location controls together and to the shared help text. PrintDisplay builds a filter with
 * MakeFilter, reopens MASTER and drives the print object through its calls in a fixed order.
 * XPreShow has to run before PrintDisplay, and XWindowAxit closes whichever of the three files are
 * open.
 */
using XSharp;

public partial class AbsReportWin : XDataWindow
{
    /// <summary>
    /// Passed as the last constructor argument of every XUseFile this class opens: MASTER, GOPN and
    /// VOPN.
    /// </summary>
    private const int ExclusiveRetryMode = 7;

    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XGroupBox oDCRptDateGB;
    protected XListSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    protected XGroupBox oDCCodeGB;
    /// <summary>
    /// The location controls form three parallel rows (suffix 1, 2, 3). Each row is one OR-branch
    /// in MakeFilter and is chained together in PostInit.
    /// </summary>
    protected XCntyPctSLE oDCPctCounty1SLE;
    protected XDescControl oDCPctCntyDesc1SLE;
    protected XMunySLE MunyTwp1Edit;
    protected XWardSLE oDCWard1SLE;
    protected XPrecinctSLE oDCPrecinct1SLE;
    protected XCntyPctSLE oDCPctCounty2SLE;
    protected XDescControl oDCPctCntyDesc2SLE;
    protected XMunySLE MunyTwp2Edit;
    protected XWardSLE oDCWard2SLE;
    protected XPrecinctSLE oDCPrecinct2SLE;
    protected XCntyPctSLE oDCPctCounty3SLE;
    protected XDescControl oDCPctCntyDesc3SLE;
    protected XMunySLE MunyTwp3Edit;
    protected XWardSLE oDCWard3SLE;
    protected XPrecinctSLE oDCPrecinct3SLE;
    protected XGroupBox oDCCountyMuntwpGB;
    protected XCheckBox10 oDCContactRptCBX;
    protected XCheckBox10 oDCOutputCBX;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton10 oCCPBSelect;
    protected XPushButton10 oCCPBDisplay;
    protected XPushButton10 oCCPBCancelAbort;
    protected XFixedText10 oDCFromFx;
    protected XFixedText10 ToText;
    protected XHelpText HelpText;
    protected XProgressBar oDCPrintBar;
    protected XFixedText10 oDCFxRecords;
    protected XFixedText10 oDCFxTotal;
    protected XFixedText10 oDCTotalFx;
    protected XFixedText10 oDCRecordsFx;
    protected XFixedText10 MuniTwpText;
    protected XFixedText10 oDCCountyCodeFx;
    protected XFixedText10 oDCWardFx;
    protected XFixedText10 oDCPrecinctFx;
    protected XCheckBox10 oDCEveryoneCBX;
    /// <summary>
    /// The three file handles: GOPN and VOPN are opened in XPreShow, MASTER in each PrintDisplay
    /// run, and all of them are passed to the print object through InitFiles.
    /// </summary>
    private XUseFile oIvMaster;
    private XUseFile oIvGopnKsh;
    private XUseFile oIvVopnKsh;
    /// <summary>
    /// Set in XPreShow from the system record and used both to choose the default start date and as
    /// an InitValues argument.
    /// </summary>
    private string cCodeStr;

    public override __Usual ButtonClick(params __Usual[] args)
    {
        // The event object is optional; with no arguments it becomes NIL.
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl = null;
        object controlEvent = __Usual.ToObject(oControlEvent);
        if (controlEvent != null)
        {
            // The control is read through a late-bound ivar access, so any event object exposing a
            // Control property works.
            oControl = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(controlEvent, "Control"));
        }
        // The base handler runs first, and when SkipEdit is then set the checkbox logic below is
        // skipped.
        base.ButtonClick(oControlEvent);
        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }

        if ((__Symbol)oControl.NameSym == FormFieldSymbols._outputcbx)
        {
            if (__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
            {
                if (XSharp.RT.Functions.Empty(oDCFileNameSLE.CurrentText))
                {
                    // A default output path is filled in only when the box is blank, so a name the
                    // user already chose is kept.
                    oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "absentee_report.csv";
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
        else if ((__Symbol)oControl.NameSym == FormFieldSymbols._contactrptcbx)
        {
            if (__Usual.__InexactEquals(oDCContactRptCBX.Checked, true))
            {
                oDCEveryoneCBX.Enable();
            }
            else
            {
                // The Everyone box is cleared before it is disabled, so it cannot stay checked
                // while the contact report is off.
                oDCEveryoneCBX.Checked = false;
                oDCEveryoneCBX.Disable();
            }
        }

        return __Usual._NIL;
    }

    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // Only a value equal to 1 selects the idle state. Any other value, including NIL or 0,
        // selects the printing state.
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCRptDateGB.Enable();
            oDCItemCSLE.Enable();
            oDCItemDSLE.Enable();
            oDCCodeGB.Enable();
            oDCPctCounty1SLE.Enable();
            oDCPctCounty2SLE.Enable();
            oDCPctCounty3SLE.Enable();
            oDCOutputCBX.Enable();
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
            oCCPBDisplay.Enable();
            // The cancel/abort button is enabled here but is not disabled in the printing branch,
            // so it stays usable during a run.
            oCCPBCancelAbort.Enable();
            oDCFromFx.Enable();
            ToText.Enable();
            // The progress bar and the record/total counters are shown only while printing.
            oDCPrintBar.Hide();
            oDCFxRecords.Hide();
            oDCFxTotal.Hide();
            oDCTotalFx.Hide();
            oDCRecordsFx.Hide();
            oDCDate1SLE.SetFocus();
        }
        else
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCRptDateGB.Disable();
            oDCItemCSLE.Disable();
            oDCItemDSLE.Disable();
            oDCCodeGB.Disable();
            oDCPctCounty1SLE.Disable();
            oDCPctCounty2SLE.Disable();
            oDCPctCounty3SLE.Disable();
            oDCOutputCBX.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
            oCCPBDisplay.Disable();
            oDCFromFx.Disable();
            ToText.Disable();
            oDCPrintBar.Show();
            oDCFxRecords.Show();
            oDCFxTotal.Show();
            oDCTotalFx.Show();
            oDCRecordsFx.Show();
        }

        return __Usual._NIL;
    }

    public virtual __Usual MakeFilter(params __Usual[] args)
    {
        string cFilter = "";

        // Space(0) yields an empty string, which is what the result is when no county box is
        // filled.
        cFilter = XSharp.Core.Functions.Space(0);
        // A row takes part only when its county is filled in. Municipality, ward or precinct
        // entered without a county are ignored.
        if (!XSharp.RT.Functions.Empty(oDCPctCounty1SLE.Buffer))
        {
            // Each value is padded to its field width and quoted, and filled sub-fields are ANDed
            // on. Example: county "12" with ward "3" gives (FCOUNTY="12 " .AND. FWARD="3 ").
            cFilter = "(FCOUNTY=" + "\"" + XSharp.RT.Functions.PadR(oDCPctCounty1SLE.Buffer, 3, " ") + "\"" +
                (!XSharp.RT.Functions.Empty(MunyTwp1Edit.Buffer)
                    ? " .AND. FMUNTWP=" + "\"" + XSharp.RT.Functions.PadR(MunyTwp1Edit.Buffer, 20, " ") + "\"" : "") +
                (!XSharp.RT.Functions.Empty(oDCWard1SLE.Buffer)
                    ? " .AND. FWARD=" + "\"" + XSharp.RT.Functions.PadR(oDCWard1SLE.Buffer, 2, " ") + "\"" : "") +
                (!XSharp.RT.Functions.Empty(oDCPrecinct1SLE.Buffer)
                    ? " .AND. FPCT=" + "\"" + XSharp.RT.Functions.PadR(oDCPrecinct1SLE.Buffer, 15, " ") + "\"" : "") + ")";
        }

        if (!XSharp.RT.Functions.Empty(oDCPctCounty2SLE.Buffer))
        {
            // The separator is added only if an earlier row produced text, so filling only row 3
            // gives no leading .OR.
            if (!XSharp.RT.Functions.Empty(cFilter))
            {
                cFilter += " .OR. ";
            }

            cFilter += "(FCOUNTY=" + "\"" + XSharp.RT.Functions.PadR(oDCPctCounty2SLE.Buffer, 3, " ") + "\"" +
                (!XSharp.RT.Functions.Empty(MunyTwp2Edit.Buffer)
                    ? " .AND. FMUNTWP=" + "\"" + XSharp.RT.Functions.PadR(MunyTwp2Edit.Buffer, 20, " ") + "\"" : "") +
                (!XSharp.RT.Functions.Empty(oDCWard2SLE.Buffer)
                    ? " .AND. FWARD=" + "\"" + XSharp.RT.Functions.PadR(oDCWard2SLE.Buffer, 2, " ") + "\"" : "") +
                (!XSharp.RT.Functions.Empty(oDCPrecinct2SLE.Buffer)
                    ? " .AND. FPCT=" + "\"" + XSharp.RT.Functions.PadR(oDCPrecinct2SLE.Buffer, 15, " ") + "\"" : "") + ")";
        }

        if (!XSharp.RT.Functions.Empty(oDCPctCounty3SLE.Buffer))
        {
            if (!XSharp.RT.Functions.Empty(cFilter))
            {
                cFilter += " .OR. ";
            }

            cFilter += "(FCOUNTY=" + "\"" + XSharp.RT.Functions.PadR(oDCPctCounty3SLE.Buffer, 3, " ") + "\"" +
                (!XSharp.RT.Functions.Empty(MunyTwp3Edit.Buffer)
                    ? " .AND. FMUNTWP=" + "\"" + XSharp.RT.Functions.PadR(MunyTwp3Edit.Buffer, 20, " ") + "\"" : "") +
                (!XSharp.RT.Functions.Empty(oDCWard3SLE.Buffer)
                    ? " .AND. FWARD=" + "\"" + XSharp.RT.Functions.PadR(oDCWard3SLE.Buffer, 2, " ") + "\"" : "") +
                (!XSharp.RT.Functions.Empty(oDCPrecinct3SLE.Buffer)
                    ? " .AND. FPCT=" + "\"" + XSharp.RT.Functions.PadR(oDCPrecinct3SLE.Buffer, 15, " ") + "\"" : "") + ")";
        }

        // The result is an xBase expression of up to three parenthesised groups joined by .OR.,
        // and it is empty when every county box is blank.
        return cFilter;
    }

    public virtual __Usual PBSelect(params __Usual[] args)
    {
        VO.SaveAsDialog dlg;
        // The dialog starts at the current file name if that file exists, and otherwise at a *.CSV
        // pattern in the temp path.
        dlg = new VO.SaveAsDialog(this, !XSharp.Core.Functions.File((string)oDCFileNameSLE.CurrentText)
            ? (__Usual)(ZipCodes.Functions.GLOcTEMPPATH + "*.CSV")
            : oDCFileNameSLE.CurrentText);
        dlg.Show();
        // An empty FileName leaves the existing box text unchanged.
        if (!XSharp.RT.Functions.Empty(dlg.FileName))
        {
            oDCFileNameSLE.Buffer = dlg.FileName;
        }
        dlg.Destroy();

        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        // Every editable control reports to the one HelpText control.
        oDCItemCSLE.DescControl = oDCItemDSLE;
        oDCDate1SLE.ParentFx = HelpText;
        oDCDate2SLE.ParentFx = HelpText;
        oDCItemCSLE.ParentFx = HelpText;
        oDCItemDSLE.ParentFx = HelpText;
        oDCPctCounty1SLE.ParentFx = HelpText;
        oDCPctCntyDesc1SLE.ParentFx = HelpText;
        MunyTwp1Edit.ParentFx = HelpText;
        oDCWard1SLE.ParentFx = HelpText;
        oDCPrecinct1SLE.ParentFx = HelpText;
        oDCPctCounty2SLE.ParentFx = HelpText;
        oDCPctCntyDesc2SLE.ParentFx = HelpText;
        MunyTwp2Edit.ParentFx = HelpText;
        oDCWard2SLE.ParentFx = HelpText;
        oDCPrecinct2SLE.ParentFx = HelpText;
        oDCPctCounty3SLE.ParentFx = HelpText;
        oDCPctCntyDesc3SLE.ParentFx = HelpText;
        MunyTwp3Edit.ParentFx = HelpText;
        oDCWard3SLE.ParentFx = HelpText;
        oDCPrecinct3SLE.ParentFx = HelpText;
        oDCFileNameSLE.ParentFx = HelpText;

        // Each row is chained county → municipality → ward → precinct, so each control holds
        // references to the finer-grained controls after it.
        oDCPctCounty1SLE.DescControl = oDCPctCntyDesc1SLE;
        oDCPctCounty1SLE.MunySLE = MunyTwp1Edit;
        oDCPctCounty1SLE.WardSLE = oDCWard1SLE;
        oDCPctCounty1SLE.PrecinctSLE = oDCPrecinct1SLE;
        MunyTwp1Edit.WardSLE = oDCWard1SLE;
        MunyTwp1Edit.PrecinctSLE = oDCPrecinct1SLE;
        oDCWard1SLE.PrecinctSLE = oDCPrecinct1SLE;

        oDCPctCounty2SLE.DescControl = oDCPctCntyDesc2SLE;
        oDCPctCounty2SLE.MunySLE = MunyTwp2Edit;
        oDCPctCounty2SLE.WardSLE = oDCWard2SLE;
        oDCPctCounty2SLE.PrecinctSLE = oDCPrecinct2SLE;
        MunyTwp2Edit.WardSLE = oDCWard2SLE;
        MunyTwp2Edit.PrecinctSLE = oDCPrecinct2SLE;
        oDCWard2SLE.PrecinctSLE = oDCPrecinct2SLE;

        oDCPctCounty3SLE.DescControl = oDCPctCntyDesc3SLE;
        oDCPctCounty3SLE.MunySLE = MunyTwp3Edit;
        oDCPctCounty3SLE.WardSLE = oDCWard3SLE;
        oDCPctCounty3SLE.PrecinctSLE = oDCPrecinct3SLE;
        MunyTwp3Edit.WardSLE = oDCWard3SLE;
        MunyTwp3Edit.PrecinctSLE = oDCPrecinct3SLE;
        oDCWard3SLE.PrecinctSLE = oDCPrecinct3SLE;

        return __Usual._NIL;
    }

    public override __Usual PrintDisplay(params __Usual[] args)
    {
        string cFilter;

        // lStartPrn blocks a second run while one is active. A blocked call returns false without
        // doing anything.
        if (!lStartPrn)
        {
            lStartPrn = true;
            // Inputs are locked and the progress display is shown before any file work starts.
            EnableDisableControls(0);

            cFilter = (string)MakeFilter();

            // The master file is opened here on every run rather than at window start; the close
            // on exit depends on this field being set, and the previous run's file is closed first.
            oIvMaster?.Close();
            oIvMaster = new XUseFile("MASTER", "MASTER", true, false, ExclusiveRetryMode);
            nReportNo = 222;

            // The final argument is 1 when the contact report box is checked and 2 otherwise.
            oPrintWindow = new AbsReportPrint(this, Caption, sOutDevice, nReportNo,
                __Usual.__InexactEquals(oDCContactRptCBX.Checked, true) ? 1 : 2);

            // If the print object reports itself invalid, nothing is printed and a
            // not-valid-printer message is shown instead.
            if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
            {
                // The print object receives the dates, code list, filter and file name plus the
                // counter, progress and help controls, so it can update the window while it runs.
                XSharp.RT.Functions.Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, cCodeStr, cFilter, oDCFileNameSLE.CurrentText, oDCFxRecords, oDCFxTotal, oDCPrintBar, HelpText);
                // The GOPN and VOPN handles come from XPreShow, so that method must have run
                // first.
                XSharp.RT.Functions.Send(oPrintWindow, "InitFiles", oIvMaster, oIvGopnKsh, oIvVopnKsh);
                // Printing is started only after InitValues and InitFiles have supplied its data
                // and files, and the object is destroyed once StartPrinting returns.
                XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
                XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
            }
            else
            {
                ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
            }
            // Whether printing ran or not, the flag is cleared and the inputs are unlocked again.
            lStartPrn = false;
            HelpText.Buffer = "FINISHED PRINTING";
            EnableDisableControls(1);
            return true;
        }

        return false;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        __Date dToday, dFrom;

        dToday = XSharp.RT.Functions.Today();
        dFrom = dToday;

        // Both lookup files stay open for the life of the window and are closed in XWindowAxit.
        oIvGopnKsh = new XUseFile("GOPN", "GOPN", true, false, ExclusiveRetryMode);
        oIvGopnKsh.SetOrder("DATE");

        oIvVopnKsh = new XUseFile("VOPN", "VOPN", true, false, ExclusiveRetryMode);
        oIvVopnKsh.SetOrder("FILE");

        oDCPctCounty1SLE.Buffer = "";
        MunyTwp1Edit.Buffer = "";
        // Takes 40 characters starting at position 21 of the fpreclnt field as the code list.
        cCodeStr = XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpreclnt), 21, 40);

        // The seek key is the current year as four digits followed by "0101", so the scan starts
        // at the first GOPN record on or after January 1 of this year.
        oIvGopnKsh.Seek(XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()), 4) + "0101", true, false);

        // Walks forward in DATE order until a record falls after today or the file ends.
        while ((__Date)oIvGopnKsh.FIELDGET(FormFieldSymbols._odate) <= dToday &&
            !(bool)oIvGopnKsh.EoF)
        {
            // Instr tests whether the record's code occurs within cCodeStr. The first match ends
            // the scan, and its date becomes the default start.
            if (XSharp.Core.Functions.Instr((string)oIvGopnKsh.FIELDGET(FormFieldSymbols._ocode), cCodeStr))
            {
                dFrom = (__Date)oIvGopnKsh.FIELDGET(FormFieldSymbols._odate);
                break;
            }
            oIvGopnKsh.Skip(1);
        }
        // If no record matched, the start date stays at today, giving a one-day range.
        oDCDate1SLE.Buffer = dFrom;
        oDCDate2SLE.Buffer = dToday;

        EnableDisableControls(1);
        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // MASTER is null until the first PrintDisplay run, so each handle is checked before it is
        // closed.
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }

        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }

        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Exposes the checkbox controls themselves (not their checked state), wrapped as __Usual.
    /// </summary>
    public virtual __Usual ContactRptCBX
    {
        get { return oDCContactRptCBX; }
    }

    public virtual __Usual EveryoneCBX
    {
        get { return oDCEveryoneCBX; }
    }

    public virtual __Usual OutputCBX
    {
        get { return oDCOutputCBX; }
    }
}
