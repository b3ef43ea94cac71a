/*
 * Collects the settings for the Indiana CFA-4 report and hands them to an INRepPrint object that
 * produces it. XPreShow runs before the window shows: it opens the NOTE file and restores the last
 * settings saved for the current branch, or fills in defaults. PrintDisplay saves the settings
 * through SaveEdits, opens the data files, switches the window into printing mode and passes the
 * files and the progress controls to the print object. When printing ends it returns the window to
 * editing mode. The settings are stored as one fixed-width string, so SaveEdits and XPreShow must
 * agree on the same column layout.
 */
using System;
using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class INRepWindow : StateRepWindow
{
    /// <summary>
    /// The reporting period, from start date to end date; both are saved as eight-character DToS
    /// strings.
    /// </summary>
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XGroupBox oDCDateGB;
    /// <summary>
    /// Its Value is a one-character report-type code such as "P", "E", "Q" or "X", read by RptName
    /// and stored at column 17 of the saved settings.
    /// </summary>
    protected XRadioButtonGroup oDCRptTypeRBG;
    protected XRadioButton oCCPrePrimaryRB;
    protected XRadioButton oCCPreElectionRB;
    protected XRadioButton oCCQuarterlyRB;
    protected XRadioButton oCCSemiAnnualRB;
    protected XRadioButton oCCAnnualRB;
    protected XRadioButton oCCNominationRB;
    protected XRadioButton oCCPreConvRB;
    protected XRadioButton oCCPostConvRB;
    protected XRadioButton oCCFinalRB;
    protected XRadioButton oCCOutgoingRB;
    protected XRadioButton oCCOtherRB;
    /// <summary>
    /// Free text that is editable only when the "Other" report type ("X") is selected.
    /// </summary>
    protected XSingleLineEdit oDCOtherSLE;
    protected XCountySLE oDCCountySLE;
    protected XDescControl oDCCountyDSLE;
    protected XGroupBox oDCCandidateGB;
    protected XNumberSLE oDCThresholdSLE;
    protected GroupBox oDCOtherGB;
    protected XNumberSLE oDCOnHandSLE;
    protected XNumberSLE oDCYearSLE;
    protected XCheckBox10Bold oDCElectronicCBX;
    protected XCheckBox10Bold oDCAmendmentCBX;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBPrint;
    protected XPushButton oCCPBCancelAbort;
    protected XProgressBar oDCPrintBar;
    protected XHelpText oDCFxHelp;
    /// <summary>
    /// Running-count labels that are visible only while printing; PrintDisplay passes them to the
    /// print object through InitCounters.
    /// </summary>
    protected XFixedText10 oDCFxItemC;
    protected XFixedText10 oDCFxUnC;
    protected XFixedText10 oDCFxSubtotC;
    protected XFixedText10 oDCFxTotalC;
    protected XFixedText10 oDCFxItemCY;
    protected XFixedText10 oDCFxUnCY;
    protected XFixedText10 oDCFxSubTotCY;
    protected XFixedText10 oDCFxTotalCY;
    protected XFixedText10 oDCFxItemE;
    protected XFixedText10 oDCFxUnE;
    protected XFixedText10 oDCFxSubtotE;
    protected XFixedText10 oDCFxTotalE;
    protected XFixedText10 oDCFxItemEY;
    protected XFixedText10 oDCFxUnEY;
    protected XFixedText10 oDCFxSubtotEY;
    protected XFixedText10 oDCFxTotalEY;
    protected XFixedText oDCFxDebtsTo;
    protected XFixedText oDCFxDebtsBy;
    protected XFixedText10Bold oDCContFx;
    protected XFixedText10 oDCPeriodFx;
    protected XFixedText10 oDCYTDFx;
    /// <summary>
    /// Captions for the counter labels; EnableDisableControls shows and hides them together with
    /// the counters.
    /// </summary>
    protected XFixedText10 oDCItemCFx;
    protected XFixedText10 oDCUnCFx;
    protected XFixedText10 oDCSubTotCFx;
    protected XFixedText10 oDCTotalCFx;
    protected XFixedText10Bold oDCExpdFx;
    protected XFixedText10 oDCItemEFx;
    protected XFixedText10 oDCUnEFx;
    protected XFixedText10 oDCSubTotEFx;
    protected XFixedText10 oDCTotalEFx;
    protected XFixedText10 oDCDebtsToFx;
    protected XFixedText10 oDCDebtsByFx;
    protected XFixedText10 oDCFromFx;
    protected XFixedText10 oDCToFx;
    protected XFixedText10Bold oDCOnHandFx;
    protected XFixedText10 oDCPeriodCashFx;
    protected XFixedText10 oDCJan1CashFx;
    protected XFixedText10Bold oDCThresholdFx;

    /// <summary>
    /// Read-only accessors that return either a control itself or its current value (checked state
    /// or radio-group code), wrapped as usuals.
    /// </summary>
    public virtual __Usual Amendment
    {
        get { return oDCAmendmentCBX.Checked; }
    }
    public virtual __Usual CountySLE
    {
        get { return oDCCountySLE; }
    }
    public virtual __Usual Date1SLE
    {
        get { return oDCDate1SLE; }
    }
    public virtual __Usual Date2SLE
    {
        get { return oDCDate2SLE; }
    }
    public virtual __Usual Electronic
    {
        get { return oDCElectronicCBX.Checked; }
    }
    public virtual __Usual ItemCFx
    {
        get { return oDCItemCFx; }
    }
    public virtual __Usual ItemEFx
    {
        get { return oDCItemEFx; }
    }
    public virtual __Usual OnHandSLE
    {
        get { return oDCOnHandSLE; }
    }
    public virtual __Usual OtherSLE
    {
        get { return oDCOtherSLE; }
    }
    public virtual __Usual RptType
    {
        get { return oDCRptTypeRBG.Value; }
    }
    public virtual __Usual ThresholdSLE
    {
        get { return oDCThresholdSLE; }
    }
    public virtual __Usual YearSLE
    {
        get { return oDCYearSLE; }
    }

    /// <summary>
    /// The base handler runs first, so its own processing is done before the "Other" text box is
    /// updated.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        Control oControl;
        base.ButtonClick(oControlEvent);
        oControl = __Usual.ToObject(oControlEvent) == null
            ? null
            : (Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        // While SkipEdit is set, clicks are passed to the base class but leave the "Other" box
        // alone.
        if (!(bool)SkipEdit)
        {
            // Choosing any fixed report type clears the "Other" text and locks the box, so stale
            // text is not saved with a non-"X" type.
            if ((__Symbol)oControl.NameSym == FormSymbols._preprimaryrb ||
                (__Symbol)oControl.NameSym == FormSymbols._preelectionrb ||
                (__Symbol)oControl.NameSym == FormSymbols._quarterlyrb ||
                (__Symbol)oControl.NameSym == FormSymbols._semiannualrb ||
                (__Symbol)oControl.NameSym == FormSymbols._annualrb ||
                (__Symbol)oControl.NameSym == FormSymbols._nominationrb ||
                (__Symbol)oControl.NameSym == FormSymbols._preconvrb ||
                (__Symbol)oControl.NameSym == FormSymbols._postconvrb ||
                (__Symbol)oControl.NameSym == FormSymbols._finalrb ||
                (__Symbol)oControl.NameSym == FormSymbols._outgoingrb)
            {
                oDCOtherSLE.Buffer = Space(0);
                oDCOtherSLE.Disable();
            }
            else if ((__Symbol)oControl.NameSym == FormSymbols._otherrb)
            {
                oDCOtherSLE.Enable();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// A value of 0 puts the window in printing mode: inputs are locked and the progress bar and
    /// counter labels are shown. Any other value restores editing mode and hides them again.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (nParAct == 0)
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCDateGB.Disable();
            oDCRptTypeRBG.Disable();
            oDCOtherSLE.Disable();
            oDCCountySLE.Disable();
            oDCCandidateGB.Disable();
            oDCOnHandSLE.Disable();
            oDCYearSLE.Disable();
            oCCPBDisplay.Disable();
            oDCFromFx.Disable();
            oDCToFx.Disable();
            oDCOnHandFx.Disable();
            oDCPeriodCashFx.Disable();
            oDCJan1CashFx.Disable();
            oDCPrintBar.Show();
            oDCFxItemC.Show();
            oDCFxUnC.Show();
            oDCFxSubtotC.Show();
            oDCFxTotalC.Show();
            oDCFxItemCY.Show();
            oDCFxUnCY.Show();
            oDCFxSubTotCY.Show();
            oDCFxTotalCY.Show();
            oDCFxItemE.Show();
            oDCFxUnE.Show();
            oDCFxSubtotE.Show();
            oDCFxTotalE.Show();
            oDCFxItemEY.Show();
            oDCFxUnEY.Show();
            oDCFxSubtotEY.Show();
            oDCFxTotalEY.Show();
            oDCFxDebtsTo.Show();
            oDCFxDebtsBy.Show();
            oDCContFx.Show();
            oDCPeriodFx.Show();
            oDCYTDFx.Show();
            oDCItemCFx.Show();
            oDCUnCFx.Show();
            oDCSubTotCFx.Show();
            oDCTotalCFx.Show();
            oDCExpdFx.Show();
            oDCItemEFx.Show();
            oDCUnEFx.Show();
            oDCSubTotEFx.Show();
            oDCTotalEFx.Show();
            oDCDebtsToFx.Show();
            oDCDebtsByFx.Show();
        }
        else
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCDateGB.Enable();
            oDCRptTypeRBG.Enable();
            // Editing mode re-enables the "Other" box only when the saved type is "X", which
            // matches the rule ButtonClick applies on clicks.
            if (oDCRptTypeRBG.Value == "X")
            {
                oDCOtherSLE.Enable();
            }
            // The county field and the candidate group are enabled only when GLOlCANDIDATE is set;
            // otherwise the candidate group stays disabled.
            if (GLOlCANDIDATE)
            {
                oDCCountySLE.Enable();
                oDCCandidateGB.Enable();
            }
            else
            {
                oDCCandidateGB.Disable();
            }
            oDCOnHandSLE.Enable();
            oDCYearSLE.Enable();
            oCCPBDisplay.Enable();
            oDCFromFx.Enable();
            oDCToFx.Enable();
            oDCOnHandFx.Enable();
            oDCPeriodCashFx.Enable();
            oDCJan1CashFx.Enable();
            oDCPrintBar.Hide();
            oDCFxItemC.Hide();
            oDCFxUnC.Hide();
            oDCFxSubtotC.Hide();
            oDCFxTotalC.Hide();
            oDCFxItemCY.Hide();
            oDCFxUnCY.Hide();
            oDCFxSubTotCY.Hide();
            oDCFxTotalCY.Hide();
            oDCFxItemE.Hide();
            oDCFxUnE.Hide();
            oDCFxSubtotE.Hide();
            oDCFxTotalE.Hide();
            oDCFxItemEY.Hide();
            oDCFxUnEY.Hide();
            oDCFxSubtotEY.Hide();
            oDCFxTotalEY.Hide();
            oDCFxDebtsTo.Hide();
            oDCFxDebtsBy.Hide();
            oDCContFx.Hide();
            oDCPeriodFx.Hide();
            oDCYTDFx.Hide();
            oDCItemCFx.Hide();
            oDCUnCFx.Hide();
            oDCSubTotCFx.Hide();
            oDCTotalCFx.Hide();
            oDCExpdFx.Hide();
            oDCItemEFx.Hide();
            oDCUnEFx.Hide();
            oDCSubTotEFx.Hide();
            oDCTotalEFx.Hide();
            oDCDebtsToFx.Hide();
            oDCDebtsByFx.Hide();
            // Focus returns to the start date, so the user can edit the period straight after a
            // report finishes.
            oDCDate1SLE.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Returns false without printing if a print is already running, if validation fails, or if the
    /// files cannot be opened (in that case the window is also closed).
    /// </summary>
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        if (lStartPrn)
            return false;
        if (!(bool)XValidFields())
            return false;
        // Settings are saved before the files are opened, so they are kept even when opening
        // fails.
        SaveEdits();
        if (!(bool)OpenFiles(3))
        {
            CloseWindow();
            return false;
        }
        // The window is locked before lStartPrn is set, and both are undone at the end on both the
        // valid and the invalid-printer paths.
        EnableDisableControls(0);
        lStartPrn = true;
        oDCFxHelp.Buffer =
            "Generating Report";
        oCCPBDisplay.Disable();
        oDCFxHelp.Buffer = Space(0);
        // The report number 326 and the "Indiana CFA-4" title are passed to the INRepPrint
        // constructor together with the output device.
        nReportNo = 326;
        oPrintWindow =
            new INRepPrint(this, "Indiana CFA-4", sOutDevice, nReportNo);
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            // Gives the print object the open files, plus the progress bar and help text it
            // updates while it runs.
            Send(oPrintWindow, "InitValues", oIvMaster,
                oIvMastr2,
                MasterSupFile,
                ElleliaFile,
                oIvRopnKsh,
                ExpenseFile,
                oIvLogHis,
                ComFile,
                oDCPrintBar,
                oDCFxHelp);
            // Hands over exactly 18 counter labels, in this order: contributions, contributions
            // year-to-date, expenditures and expenditures year-to-date (four labels each), then
            // debts-to and debts-by.
            Send(oPrintWindow, "InitCounters", oDCFxItemC,
                oDCFxUnC,
                oDCFxSubtotC,
                oDCFxTotalC,
                oDCFxItemCY,
                oDCFxUnCY,
                oDCFxSubTotCY,
                oDCFxTotalCY,
                oDCFxItemE,
                oDCFxUnE,
                oDCFxSubtotE,
                oDCFxTotalE,
                oDCFxItemEY,
                oDCFxUnEY,
                oDCFxSubtotEY,
                oDCFxTotalEY,
                oDCFxDebtsTo,
                oDCFxDebtsBy);
            // StartPrinting runs to completion here, and Destroy then releases the print object
            // before the window is restored.
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            XNotValidPrinterObject((string)Caption);
        }
        lStartPrn = false;
        EnableDisableControls(1);
        return true;
    }

    /// <summary>
    /// Turns the one-character report-type code into a label. The codes are the same letters as the
    /// output-file prefixes in the XPreShow tooltips. An unknown code is returned in parentheses,
    /// for example "Z" becomes "(Z)".
    /// </summary>
    public virtual __Usual RptName(params __Usual[] args)
    {
        string cMonthType = "";
        string iType = "";
        iType = (string)oDCRptTypeRBG.Value;
        if (iType == "P")
            cMonthType = "Pre-Primary";
        else if (iType == "E")
            cMonthType = "Pre-Election";
        else if (iType == "Q")
            cMonthType = "Quarterly";
        else if (iType == "S")
            cMonthType = "Semi-Annual";
        else if (iType == "A")
            cMonthType = "Annual";
        else if (iType == "F")
            cMonthType = "Final/Disbands";
        else if (iType == "O")
            cMonthType = "Outgoing Treasurer";
        else if (iType == "1")
            cMonthType = "Pre-Convention";
        else if (iType == "2")
            cMonthType = "Post-Convention";
        else if (iType == "N")
            cMonthType = "Nomination";
        else if (iType == "X")
            cMonthType = "Other";
        else
            cMonthType = "(" + iType + ")";
        return cMonthType;
    }

    /// <summary>
    /// Writes all settings to the NOTE file as one fixed-width string. Columns: 1-8 start date,
    /// 9-16 end date, 17 type, 18-37 other text, 38-40 county, 41-50 cash on hand, 51-60 year
    /// figure, 61-70 threshold, 71 electronic flag, 72 amendment flag.
    /// </summary>
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cKey = "";
        string cNewValue = "";
        // The key is built per branch: the branch number is left-trimmed and left-padded with
        // underscores to three characters. For example, branch 7 gives "INDI__7" and branch 123
        // gives "INDI123".
        cKey = "INDI" + PadL(LTrim(Str2((__Float)GLOnBRANCHNO, 3u)), 3, "_");
        cNewValue = DToS((__Date)oDCDate1SLE.Buffer) +
            DToS((__Date)oDCDate2SLE.Buffer);
        cNewValue = (string)(cNewValue +
            oDCRptTypeRBG.Value +
            PadR(oDCOtherSLE.Buffer, 20, " ") +
            PadR(oDCCountySLE.Buffer, 3, " "));
        // Each amount takes ten characters with two decimals, so 1234.5 becomes "   1234.50".
        // XPreShow reads it back with Val from the same ten-column slice.
        cNewValue = cNewValue +
            Str3((__Float)oDCOnHandSLE.Buffer, 10u, 2u) +
            Str3((__Float)oDCYearSLE.Buffer, 10u, 2u);
        cNewValue = cNewValue +
            Str3((__Float)oDCThresholdSLE.Buffer, 10u, 2u);
        cNewValue = cNewValue +
            XLtoC((bool)oDCElectronicCBX.Checked);
        cNewValue = cNewValue +
            XLtoC((bool)oDCAmendmentCBX.Checked);
        XSaveNote("F", cKey, Trim(cNewValue), oIvNoteKsh);
        return __Usual._NIL;
    }

    /// <summary>
    /// Returns false, and skips loading the settings, if the NOTE file cannot be opened.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        string cKey = "";
        string cNewValue = "";
        // Links the county field to its description control, and the editable fields to the shared
        // help text control.
        oDCCountySLE.DescControl = oDCCountyDSLE;
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;
        oDCOtherSLE.ParentFx = oDCFxHelp;
        oDCOnHandSLE.ParentFx = oDCFxHelp;
        oDCYearSLE.ParentFx = oDCFxHelp;
        oCCPrePrimaryRB.ToolTipText = "Output file begins with 'P_'";
        oCCPreElectionRB.ToolTipText = "Output file begins with 'E_'";
        oCCQuarterlyRB.ToolTipText = "Output file begins with 'Q_'";
        oCCSemiAnnualRB.ToolTipText = "Output file begins with 'S_'";
        oCCAnnualRB.ToolTipText = "Output file begins with 'A_'";
        oCCNominationRB.ToolTipText = "Output file begins with 'N_'";
        oCCPreConvRB.ToolTipText = "Output file begins with '1_'";
        oCCPostConvRB.ToolTipText = "Output file begins with '2_'";
        oCCFinalRB.ToolTipText = "Output file begins with 'F_'";
        oCCOutgoingRB.ToolTipText = "Output file begins with 'O_'";
        oCCOtherRB.ToolTipText = "Output file begins with 'X_'";
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!(bool)oIvNoteKsh.Used)
        {
            return false;
        }
        oIvNoteKsh.SetOrder("FILE");
        // The seek key is the SaveEdits key with a leading "F", the same letter SaveEdits passes
        // to XSaveNote as its first argument.
        cKey = "FINDI" + PadL(LTrim(Str2((__Float)GLOnBRANCHNO, 3u)), 3, "_");
        if ((bool)oIvNoteKsh.Seek(cKey, false, false))
        {
            // Slices the stored string with the same column offsets that SaveEdits writes.
            // Changing the width of one field would shift every field after it.
            cNewValue = (string)oIvNoteKsh.FIELDGET(FormSymbols._npad);
            oDCDate1SLE.Buffer = SToD(SubStr3(cNewValue, 1u, 8u));
            oDCDate2SLE.Buffer = SToD(SubStr3(cNewValue, 9u, 8u));
            oDCRptTypeRBG.Value = SubStr3(cNewValue, 17u, 1u);
            oDCOtherSLE.Value = SubStr3(cNewValue, 18u, 20u);
            oDCCountySLE.Buffer = SubStr3(cNewValue, 38u, 3u);
            oDCOnHandSLE.Buffer = Val(SubStr3(cNewValue, 41u, 10u));
            oDCYearSLE.Buffer = Val(SubStr3(cNewValue, 51u, 10u));
            oDCThresholdSLE.Buffer = Val(SubStr3(cNewValue, 61u, 10u));
            // A flag column counts as checked when its character is "Y" or "X".
            oDCElectronicCBX.Checked = Instr(SubStr3(cNewValue, 71u, 1u), "YX");
            oDCAmendmentCBX.Checked = Instr(SubStr3(cNewValue, 72u, 1u), "YX");
        }
        else
        {
            // With no saved settings, the period runs from the first of January of the current
            // year to today, and the report type defaults to Pre-Election.
            oDCDate1SLE.Buffer = CToD("01/01/" + Str2((__Float)Year(Today()), 4u));
            oDCDate2SLE.Buffer = Today();
            oDCRptTypeRBG.Value = "E";
            // The default threshold is 200 when GLOcCMTETYPE is found within "OYSN" (for example
            // "S") and 100 otherwise.
            oDCThresholdSLE.Buffer = !Instr(GLOcCMTETYPE,
                "OYSN") ? 100 : 200;
        }
        EnableDisableControls(1);
        return true;
    }

    /// <summary>
    /// Always returns true, so PrintDisplay is stopped only by a print already running or by files
    /// that fail to open.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        return true;
    }
}
