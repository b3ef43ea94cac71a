/*
 * Runs a report dialog that collects a date range, two PGYR values, a code, a summary choice and
 * an optional CSV output path, then hands them to a ContLevelPrint window. XPreShow opens ROPN and
 * fills in the date range from its latest record. PrintDisplay reopens MASTER, COM and LOC on each
 * run and passes them, with ROPN, to the print window. EnableDisableControls switches the dialog
 * between editing and a progress view. The four file handles are shared fields that XWindowAxit
 * closes.
 */
using System;
using System.Linq;
using XSharp.Internal;

public partial class ContLevelWin : XDataWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XGroupBox oDCRptDateGB;
    protected XPGYRSLE oDCPGYR1SLE;
    protected XDescControl oDCPGYR1DSLE;
    protected XPGYRSLE oDCPGYR2SLE;
    protected XDescControl oDCPGYR2DSLE;
    protected XGroupBox oDCPeriodGB;
    protected XDonorSLE oDCCodeSLE;
    protected XDescControl oDCDescSLE;
    protected XGroupBox oDCCodeGB;
    protected XRadioButton oCCCodeRB;
    protected XRadioButton oCCCountyRB;
    protected XRadioButton oCCLocationRB;
    protected XRadioButtonGroup oDCSummaryRBG;
    protected XPushButtonBold oCCPBDisplay;
    protected XPushButtonBold oCCPBCancelAbort;
    protected XFixedText10 oDCToFx;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XTextSLE oDCFileNameSLE;
    protected XCheckBox10 oDCExcelCBX;
    protected XPushButton10 oCCPBSelect;
    protected XFixedText10 oDCFxChecked;
    protected XFixedText10 oDCCheckedFx;
    protected XFixedText10 oDCFxCounted;
    protected XFixedText10 oDCCountedFx;
    /// <summary>
    /// Opened once in XPreShow and reused by every print run; closed only in XWindowAxit.
    /// </summary>
    private XUseFile oIvRopnKsh;
    /// <summary>
    /// The MASTER, COM and LOC handles are replaced on each PrintDisplay call, which closes the
    /// previous ones first.
    /// </summary>
    private XUseFile oIvMaster;
    private XUseFile oIvComKsh;
    private XUseFile oIvLocKsh;

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] x)
    {
        XSharp.__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        VO.Control oControl = (VO.Control)XSharp.__Usual.ToObject(XSharp.__Usual.ToObject(oControlEvent) != null
            ? XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control")
            : default(XSharp.__Usual));
        // The base handler runs first; when SkipEdit is set, the Excel toggle below is ignored.
        base.ButtonClick(oControlEvent);
        if ((Boolean)SkipEdit)
            return XSharp.__Usual._NIL;
        if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._excelcbx)
        {
            if (XSharp.__Usual.__InexactEquals(oDCExcelCBX.Checked, true))
            {
                // Only an empty path gets the default temp-path name, so a path the user typed or
                // picked survives unchecking and rechecking.
                if (XSharp.RT.Functions.Empty(oDCFileNameSLE.CurrentText))
                    oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + @"REP" + ZipCodes.Functions.GLOcUSERNO + ".CSV";
                oDCFileNameSLE.Enable();
                oCCPBSelect.Enable();
            }
            else
            {
                // Unchecking disables the controls but keeps the file name text.
                oDCFileNameSLE.Disable();
                oCCPBSelect.Disable();
            }
        }
        return XSharp.__Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] x)
    {
        XSharp.__Usual nParAct = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;

        // Zero enters print mode, which locks the inputs and shows the counters and progress bar.
        // Any other value, such as the 1 that PrintDisplay and XPreShow pass, restores editing.
        if (XSharp.__Usual.__InexactEquals(nParAct, 0))
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCCodeSLE.Disable();
            oDCSummaryRBG.Disable();
            oDCExcelCBX.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();

            oDCCheckedFx.Show();
            oDCCountedFx.Show();
            oDCFxChecked.Show();
            oDCFxCounted.Show();
            oDCPrintBar.Show();
        }
        else
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCCodeSLE.Enable();
            oDCSummaryRBG.Enable();
            oDCExcelCBX.Enable();

            // The file name and Select button come back only if Excel output is still checked,
            // matching the ButtonClick toggle.
            if (XSharp.__Usual.__InexactEquals(oDCExcelCBX.Checked, true))
            {
                oDCFileNameSLE.Enable();
                oCCPBSelect.Enable();
            }

            oDCCheckedFx.Hide();
            oDCCountedFx.Hide();
            oDCFxChecked.Hide();
            oDCFxCounted.Hide();
            oDCPrintBar.Hide();
        }

        return XSharp.__Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual PBSelect(params XSharp.__Usual[] x)
    {
        // The dialog starts from the current file name when that file exists, otherwise from a
        // *.CSV pattern in the temp path.
        VO.SaveAsDialog saveAsDialog = new VO.SaveAsDialog(this, XSharp.Core.Functions.File((string)oDCFileNameSLE.CurrentText) ? oDCFileNameSLE.CurrentText : (XSharp.__Usual)(ZipCodes.Functions.GLOcTEMPPATH + "*.CSV"));
        saveAsDialog.Show();

        // An empty result leaves the existing path unchanged.
        if (!XSharp.RT.Functions.Empty(saveAsDialog.FileName))
            oDCFileNameSLE.Buffer = saveAsDialog.FileName;

        saveAsDialog.Destroy();

        return XSharp.__Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        ((XDCodeSLE)oDCPGYR1SLE).DescControl = oDCPGYR1DSLE;
        ((XDCodeSLE)oDCPGYR2SLE).DescControl = oDCPGYR2DSLE;

        // All four PGYR controls report to the shared help text, which PrintDisplay also passes to
        // the print window and overwrites when the run finishes.
        oDCPGYR1SLE.ParentFx = oDCFxHelp;
        oDCPGYR1DSLE.ParentFx = oDCFxHelp;
        oDCPGYR2SLE.ParentFx = oDCFxHelp;
        oDCPGYR2DSLE.ParentFx = oDCFxHelp;

        ((XDCodeSLE)oDCCodeSLE).DescControl = oDCDescSLE;

        return XSharp.__Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual PrintDisplay(params XSharp.__Usual[] x)
    {
        // lStartPrn blocks a second run while one is in progress. It is cleared after the run
        // whether or not the printer object was valid.
        if (lStartPrn)
            return false;

        lStartPrn = true;
        EnableDisableControls(0);
        // Handles from the previous run are closed before reopening, so each run starts with fresh
        // MASTER, COM and LOC files.
        if (oIvMaster != null)
            oIvMaster.Close();
        if (oIvComKsh != null)
            oIvComKsh.Close();
        if (oIvLocKsh != null)
            oIvLocKsh.Close();
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
        oIvLocKsh = new XUseFile("LOC", "LOC", true, false, 7);
        nReportNo = 214;

        oPrintWindow = new ContLevelPrint(this, this.Caption, sOutDevice, nReportNo);
        if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
        {
            // The two PGYR values travel as one two-element array. The counter labels, progress
            // bar and help text are passed so the print window can update them while it runs.
            XSharp.RT.Functions.Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer,
                new XSharp.__Array(new XSharp.__Usual[] { oDCPGYR1SLE.CurrentText, oDCPGYR2SLE.CurrentText }), oDCCodeSLE.CurrentText,
                oDCSummaryRBG.Value, oDCFileNameSLE.CurrentText, oDCFxChecked, oDCFxCounted, oDCPrintBar, oDCFxHelp);
            // The ROPN handle opened in XPreShow is shared with the print window, not reopened.
            XSharp.RT.Functions.Send(oPrintWindow, "InitFiles", oIvRopnKsh, oIvMaster, oIvComKsh, oIvLocKsh);
            XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
            // The print window is destroyed here, but the files stay open until the next run or XWindowAxit.
            XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
        }
        else
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);

        // Reached after both the valid and the invalid printer branch, so the controls are
        // re-enabled either way.
        lStartPrn = false;
        oDCFxHelp.Buffer = "FINISHED PRINTING";
        EnableDisableControls(1);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual XPreShow(params XSharp.__Usual[] x)
    {
        ((XDCodeSLE)oDCCodeSLE).DescControl = oDCDescSLE;

        // If ROPN cannot be opened, the method returns false before any field is filled in.
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);

        if (!(Boolean)oIvRopnKsh.Used)
            return false;

        // With the DATE order set, GoBottom lands on the latest record, and its odate becomes the
        // end date.
        oIvRopnKsh.SetOrder("DATE");
        oIvRopnKsh.GoBottom();
        oDCDate2SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
        // The start date is the earlier of 1 January this year and 1 January of the latest
        // record's year. For example, if the latest record is from last year, the range starts on
        // 1 January of last year; otherwise it starts this year.
        oDCDate1SLE.Buffer = XSharp.RT.Functions.Min(XSharp.RT.Functions.CToD("01/01/" + XSharp.RT.Functions.Str2((XSharp.__Float)XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()), 4u)),
                                 XSharp.RT.Functions.CToD("01/01/" + XSharp.RT.Functions.Str2((XSharp.__Float)XSharp.RT.Functions.Year((XSharp.__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate)), 4u)));
        // Summary defaults to C, and the location button's caption comes from a global label.
        oDCSummaryRBG.Value = "C";
        oCCLocationRB.Caption = ZipCodes.Functions.GLOcLOCLABEL;
        EnableDisableControls(1);
        // EnableDisableControls(1) enables the file controls only when Excel is checked; they are
        // disabled again here so the dialog opens with them off.
        oDCFileNameSLE.Disable();
        oCCPBSelect.Disable();
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual XWindowAxit(params XSharp.__Usual[] x)
    {
        // The null checks cover handles that were never opened, for example when PrintDisplay
        // never ran.
        if (oIvRopnKsh != null)
            oIvRopnKsh.Close();

        if (oIvMaster != null)
            oIvMaster.Close();

        if (oIvComKsh != null)
            oIvComKsh.Close();

        if (oIvLocKsh != null)
            oIvLocKsh.Close();

        return XSharp.__Usual._NIL;
    }
}
