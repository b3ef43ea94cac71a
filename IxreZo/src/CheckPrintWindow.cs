/*
 * A check-printing window that collects a checking account code and either a date period or a
 * check-number range, then hands them with the open data files to a `CheckPrint` object for test
 * or summary output to the display. `XPreShow` opens CREG and GLA, picks a default bank account,
 * and calls `SetCheckParams`. `SetCheckParams` fills the layout fields from the account's FPARAMS
 * text and fills the check range from CREG. `PrintDisplay` validates the fields, opens EOPN and
 * MASTER, and insists that the main layout positions are set before printing. `XWindowAxit` closes
 * whichever of the four files were opened.
 */
using System;
using FP2DFM;
using VO;
using XSharp;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;

public partial class CheckPrintWindow : XDataWindow
{
    protected GroupBox oDCPeriodGB;
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XNumberSLE oDCFromSLE;
    protected XNumberSLE oDCToSLE;
    protected PushButton oCCPBSetup;
    protected XGLCheckSLE oDCACodeSLE;
    protected XDescControl oDCACodeDSLE;
    protected CheckBox oDCIssueCBX;
    protected CheckBox oDCAllChecksCBX;
    protected XPushButton oCCPBSummary;
    protected XPushButton oCCPBTest;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancel;
    protected FixedText oDCToFx;
    protected FixedText oDCFromFx;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected FixedText oDCAccountFx;
    protected FixedText oDCToFx1;
    protected FixedText oDCFromFx1;
    protected GroupBox oDCCheckGB;
    protected XFixedText oDCCheckFx;
    protected XFixedText oDCFxCheck;

    /// <summary>
    /// EOPN and MASTER are opened by `Openfiles` only when a print starts; CREG and GLA are opened
    /// in `XPreShow`.
    /// </summary>
    private XUseFile oIvEopnKsh;
    private XUseFile oIvCregKsh;
    private XUseFile oIvGlaKsh;
    private XUseFile oIvMaster;

    /// <summary>
    /// Holds the account code whose parameters `SetCheckParams` loaded last.
    /// </summary>
    private string cRAccount;

    /// <summary>
    /// Row/column positions for each printed item, parsed from 6-character slots of the GLA FPARAMS
    /// field. Zero means not set up, and `PrintDisplay` refuses to print while any date, payee,
    /// amount, spell or memo position is zero.
    /// </summary>
    private __Float nDateRow;
    private __Float nDateCol;
    private __Float nPayeeRow;
    private __Float nPayeeCol;
    private __Float nAmtRow;
    private __Float nAmtCol;
    private __Float nSpellRow;
    private __Float nSpellCol;
    private __Float nSignRow;
    private __Float nSignCol;
    private __Float nMemRow;
    private __Float nMemCol;
    private __Float nCheckRow;
    private __Float nCheckCol;
    /// <summary>
    /// These four options come from the single flag characters at positions 99 to 102 of FPARAMS.
    /// </summary>
    private bool lCheckNumPrint;
    private bool lAddressPrint;
    private bool lFieldLblPrint;
    private bool l3PartPrint;
    /// <summary>
    /// Set by `PBSummary` and `PBTest` before printing and exposed through the read-only `Summary`
    /// and `TestPrint` properties.
    /// </summary>
    private bool lSummary;
    private bool lTestPrint;

    /// <summary>
    /// The layout properties expose the private fields as usual values for late-bound access, and
    /// each setter converts the incoming value back to `__Float` or `bool`.
    /// </summary>
    public virtual __Usual DateRow { get { return nDateRow; } set { nDateRow = (__Float)value; } }

    public virtual __Usual DateCol { get { return nDateCol; } set { nDateCol = (__Float)value; } }

    public virtual __Usual PayeeRow { get { return nPayeeRow; } set { nPayeeRow = (__Float)value; } }

    public virtual __Usual PayeeCol { get { return nPayeeCol; } set { nPayeeCol = (__Float)value; } }

    public virtual __Usual AmtRow { get { return nAmtRow; } set { nAmtRow = (__Float)value; } }

    public virtual __Usual AmtCol { get { return nAmtCol; } set { nAmtCol = (__Float)value; } }

    public virtual __Usual SpellRow { get { return nSpellRow; } set { nSpellRow = (__Float)value; } }

    public virtual __Usual SpellCol { get { return nSpellCol; } set { nSpellCol = (__Float)value; } }

    public virtual __Usual SignRow { get { return nSignRow; } set { nSignRow = (__Float)value; } }

    public virtual __Usual SignCol { get { return nSignCol; } set { nSignCol = (__Float)value; } }

    public virtual __Usual MemRow { get { return nMemRow; } set { nMemRow = (__Float)value; } }

    public virtual __Usual MemCol { get { return nMemCol; } set { nMemCol = (__Float)value; } }

    public virtual __Usual CheckRow { get { return nCheckRow; } set { nCheckRow = (__Float)value; } }

    public virtual __Usual CheckCol { get { return nCheckCol; } set { nCheckCol = (__Float)value; } }

    public virtual __Usual CheckNumPrint { get { return lCheckNumPrint; } set { lCheckNumPrint = (bool)value; } }

    public virtual __Usual AddressPrint { get { return lAddressPrint; } set { lAddressPrint = (bool)value; } }

    public virtual __Usual FieldLblPrint { get { return lFieldLblPrint; } set { lFieldLblPrint = (bool)value; } }

    public virtual __Usual ThreePartPrint { get { return l3PartPrint; } set { l3PartPrint = (bool)value; } }

    /// <summary>
    /// `AllChecks` and `IssueOnly` read the live checkbox state on each access instead of a stored
    /// copy.
    /// </summary>
    public virtual __Usual AllChecks { get { return oDCAllChecksCBX.Checked; } }

    /// <summary>
    /// Exposes the GLA file opened in `XPreShow`, positioned wherever the last seek or scan left
    /// it.
    /// </summary>
    public virtual __Usual GlaKsh { get { return oIvGlaKsh; } }

    public virtual __Usual IssueOnly { get { return oDCIssueCBX.Checked; } }

    public virtual __Usual Summary { get { return lSummary; } }

    public virtual __Usual TestPrint { get { return lTestPrint; } }

    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        Control oControl = RtFunctions.IsNil(oControlEvent) ? null : (Control)__Usual.ToObject(RtFunctions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        string cField = "";

        // The base handler runs first, so its `SkipEdit` decision can stop the range refresh
        // below.
        base.ButtonClick(oControlEvent);
        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }
        // Toggling the all-checks box resets the range and refills it from CREG. The order is
        // CHECK when the box is checked and UNWRITTEN otherwise.
        if ((__Symbol)oControl.NameSym == FormFieldSymbols._allcheckscbx)
        {
            oDCFromSLE.Buffer = 0;
            oDCToSLE.Buffer = 0;
            // The code is padded to 10 characters before seeking, so "1010" is searched as "1010"
            // followed by six spaces.
            cField = RtFunctions.PadR(oDCACodeSLE.CurrentText, 10, " ");
            if (!RtFunctions.Empty(cField))
            {
                oIvCregKsh.SetOrder((bool)oDCAllChecksCBX.Checked ? "CHECK" : "UNWRITTEN");
                // The two seeks differ only in their last argument. The first record found
                // supplies From and the second supplies To, and a field keeps 0 when its seek
                // fails.
                if ((bool)oIvCregKsh.Seek(cField, false, false))
                {
                    oDCFromSLE.Buffer = oIvCregKsh.FIELDGET(FormFieldSymbols._checkno);
                }
                if ((bool)oIvCregKsh.Seek(cField, false, true))
                {
                    oDCToSLE.Buffer = oIvCregKsh.FIELDGET(FormFieldSymbols._checkno);
                }
            }
        }
        return __Usual._NIL;
    }

    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        base.EditChange(oControlEvent);
        // Only edits to the account code or its description control gate the Setup, Display and
        // Test buttons. They are enabled only while the code text is non-empty, and the Summary
        // button is left unchanged.
        if ((__Symbol)RtFunctions.IVarGet(__Usual.ToObject(oControlEvent), "NameSym") == FormFieldSymbols._acodesle || (__Symbol)RtFunctions.IVarGet(__Usual.ToObject(oControlEvent), "NameSym") == FormFieldSymbols._acodedsle)
        {
            if (RtFunctions.Empty(oDCACodeSLE.CurrentText))
            {
                oCCPBSetup.Disable();
                oCCPBDisplay.Disable();
                oCCPBTest.Disable();
            }
            else
            {
                oCCPBSetup.Enable();
                oCCPBDisplay.Enable();
                oCCPBTest.Enable();
            }
        }
        return __Usual._NIL;
    }

    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        Control oControl = RtFunctions.IsNil(oEditFocusChangeEvent) ? null : (Control)__Usual.ToObject(RtFunctions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        base.EditFocusChange(oEditFocusChangeEvent);
        // Acts only when a control loses focus.
        if (!(bool)RtFunctions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            // The date period and the check-number range exclude each other. Leaving a date box
            // with either date filled disables and zeroes both check-number boxes, and clearing
            // both dates re-enables them.
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._date1sle || (__Symbol)oControl.NameSym == FormFieldSymbols._date2sle)
            {
                if (RtFunctions.Empty(oDCDate1SLE.Buffer) && RtFunctions.Empty(oDCDate2SLE.Buffer))
                {
                    oDCFromSLE.Enable();
                    oDCToSLE.Enable();
                }
                else
                {
                    oDCFromSLE.Disable();
                    oDCToSLE.Disable();
                    oDCFromSLE.Buffer = 0;
                    oDCToSLE.Buffer = 0;
                }
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._fromsle || (__Symbol)oControl.NameSym == FormFieldSymbols._tosle)
            {
                // This is the mirror rule: any check number disables both date boxes and blanks
                // them with `CToD` of ten spaces, an empty date.
                if (RtFunctions.Empty(oDCFromSLE.Buffer) && RtFunctions.Empty(oDCToSLE.Buffer))
                {
                    oDCDate1SLE.Enable();
                    oDCDate2SLE.Enable();
                }
                else
                {
                    oDCDate1SLE.Disable();
                    oDCDate2SLE.Disable();
                    oDCDate1SLE.Buffer = RtFunctions.CToD(CoreFunctions.Space(10));
                    oDCDate2SLE.Buffer = RtFunctions.CToD(CoreFunctions.Space(10));
                }
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._acodesle || (__Symbol)oControl.NameSym == FormFieldSymbols._acodedsle)
            {
                // Leaving the account code reloads layout parameters and the check range for
                // whatever text was typed, including empty text, which zeroes every position.
                SetCheckParams(oDCACodeSLE.CurrentText);
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParact = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // An argument of 1 restores the idle state. Any other value, such as the 0 passed by
        // `PrintDisplay`, locks the inputs and shows the progress bar and check labels for the
        // run.
        if (nParact == (__Usual)1)
        {
            // Clearing `lSummary` here means a later Test or Display run starts as a non-summary
            // print unless `PBSummary` sets it again.
            lSummary = false;
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCACodeSLE.Enable();
            oDCACodeDSLE.Enable();
            oDCIssueCBX.Enable();
            oDCAllChecksCBX.Enable();
            oDCPeriodGB.Enable();
            oDCToFx.Enable();
            oDCFromFx.Enable();
            oDCFxHelp.Enable();
            oDCPrintBar.Hide();
            oDCCheckFx.Hide();
            oDCFxCheck.Hide();
            oDCAccountFx.Enable();
            // Setup, Display and Test come back enabled only when an account code is present,
            // which matches the rule in `EditChange`.
            if (!RtFunctions.Empty(oDCACodeSLE.CurrentText))
            {
                oCCPBDisplay.Enable();
                oCCPBSetup.Enable();
                oCCPBTest.Enable();
            }
            else
            {
                oCCPBDisplay.Disable();
                oCCPBSetup.Disable();
                oCCPBTest.Disable();
            }
        }
        else
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCACodeSLE.Disable();
            oDCACodeDSLE.Disable();
            oDCIssueCBX.Disable();
            oDCAllChecksCBX.Disable();
            oCCPBDisplay.Disable();
            oCCPBSetup.Disable();
            oCCPBTest.Disable();
            oDCPeriodGB.Disable();
            oDCToFx.Disable();
            oDCFromFx.Disable();
            oDCFxHelp.Disable();
            oDCPrintBar.Show();
            oDCCheckFx.Show();
            oDCFxCheck.Show();
            oDCAccountFx.Disable();
        }
        return __Usual._NIL;
    }

    public virtual __Usual Openfiles(params __Usual[] args)
    {
        oDCFxHelp.Buffer = "Opening Files";

        // EOPN is opened first. If it fails the method returns false without trying MASTER, and
        // `PrintDisplay` then shows the file-locking message.
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 15);
        if (!(bool)oIvEopnKsh.Used)
        {
            return false;
        }

        // Each call creates new file objects and assigns them to the fields, so the instances that
        // `XWindowAxit` closes are the ones from the latest print.
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 15);
        if (!(bool)oIvMaster.Used)
        {
            return false;
        }

        return true;
    }

    public virtual __Usual PBSetup(params __Usual[] args)
    {
        CheckParamDiag oCpDiag;
        // The setup dialog receives this window, which it can use to read and write the layout
        // properties above.
        oCpDiag = new CheckParamDiag(this);

        oCpDiag.Icon = new MODALLIGHT();
        oCpDiag.Show();
        return __Usual._NIL;
    }

    public virtual __Usual PBSummary(params __Usual[] args)
    {
        // A summary run counts as a test run. The issue box is unchecked and output goes to the
        // display device.
        lSummary = true;
        lTestPrint = true;
        oDCIssueCBX.Checked = false;

        sOutDevice = FormFieldSymbols._display;
        // The preview window is created only when `PrintDisplay` returns true. It reads
        // `nReportNo`, which `PrintDisplay` sets to 208 before printing.
        if ((bool)PrintDisplay())
        {
            oDisplayReportWindow = new DisplayReportWindow(Owner);
            RtFunctions.IVarPut(oDisplayReportWindow, "Orientation", nPrintOrientation);
            RtFunctions.IVarPut(oDisplayReportWindow, "RepFileName", ZipCodes.Functions.XGetReportPtfFile(nReportNo));
            RtFunctions.IVarPut(oDisplayReportWindow, "LastPage", nLastPage);
            RtFunctions.Send(oDisplayReportWindow, "Show");
        }
        return __Usual._NIL;
    }

    public virtual __Usual PBTest(params __Usual[] args)
    {
        // This run matches `PBSummary` except that it is not a summary.
        lSummary = false;
        lTestPrint = true;
        oDCIssueCBX.Checked = false;

        sOutDevice = FormFieldSymbols._display;
        if ((bool)PrintDisplay())
        {
            oDisplayReportWindow = new DisplayReportWindow(Owner);
            RtFunctions.IVarPut(oDisplayReportWindow, "Orientation", nPrintOrientation);
            RtFunctions.IVarPut(oDisplayReportWindow, "RepFileName", ZipCodes.Functions.XGetReportPtfFile(nReportNo));
            RtFunctions.IVarPut(oDisplayReportWindow, "LastPage", nLastPage);
            RtFunctions.Send(oDisplayReportWindow, "Show");
        }
        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        // Routes the help text of each input control to the shared help label, which `Openfiles`
        // also uses for status text.
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;
        oDCFromSLE.ParentFx = oDCFxHelp;
        oDCToSLE.ParentFx = oDCFxHelp;
        oDCACodeSLE.ParentFx = oDCFxHelp;
        oDCACodeDSLE.ParentFx = oDCFxHelp;
        return __Usual._NIL;
    }

    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // `lStartPrn` is set for the length of a run, so a second request while printing returns
        // false at once.
        if (lStartPrn)
        {
            return false;
        }

        // Validation runs before any file is opened. It can also adjust the ranges by copying one
        // end of a half-filled range to the other.
        if (!(bool)XValidFields())
        {
            return false;
        }

        if (!(bool)Openfiles())
        {
            ZipCodes.Functions.MsgBox("The system could not open the necessary files.  This could be because someone else is in your system and has locked the files for exclusive use.  Please exit the program and close any other copies of the program that might be open.  If this doesn't work and you're on a network, check all workstations and then reboot the server.", "File Problem");
            return false;
        }

        // The sign and check-number positions are not required here. Only these ten values must be
        // non-zero.
        if (nDateRow == 0 || nDateCol == 0 || nPayeeRow == 0 || nPayeeCol == 0 ||
            nAmtRow == 0 || nAmtCol == 0 || nSpellRow == 0 || nSpellCol == 0 ||
            nMemRow == 0 || nMemCol == 0)
        {
            ZipCodes.Functions.MsgBox("You need to set up your check-printing parameters", "Missing information");
            // Opens the setup dialog so the missing positions can be entered, then aborts this
            // run.
            PBSetup();
            return false;
        }

        // The guard is raised and the inputs are locked before the printer object exists. Both are
        // undone after `Destroy`, or after the invalid-printer message.
        lStartPrn = true;
        EnableDisableControls(0);
        nReportNo = 208;
        oPrintWindow = new CheckPrint(this, "", sOutDevice, nReportNo);
        if ((bool)RtFunctions.Send(oPrintWindow, "IsValid"))
        {
            // The printer gets the range values and the label, progress bar and help controls, so
            // it can report progress on this window while it prints.
            RtFunctions.Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCFromSLE.Buffer, oDCToSLE.Buffer,
                oDCACodeSLE.CurrentText, oDCFxCheck, oDCPrintBar, oDCFxHelp);
            // Passes all four open files to the printer. GLA and CREG carry the order and position
            // left by this window.
            RtFunctions.Send(oPrintWindow, "InitFiles", oIvCregKsh, oIvEopnKsh, oIvMaster, oIvGlaKsh);
            RtFunctions.Send(oPrintWindow, "StartPrinting", true);
            RtFunctions.Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }
        lStartPrn = false;
        EnableDisableControls(1);
        // Returns true even when the printer object was not valid, so the display callers still
        // open their preview window.
        return true;
    }

    public virtual __Usual SetCheckParams(params __Usual[] args)
    {
        __Usual cCode = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // A non-empty code is sought in GLA, which `XPreShow` set to its CheckCode order, and the
        // positions are then parsed from that record's FPARAMS.
        if (!RtFunctions.Empty(cCode))
        {
            oIvGlaKsh.Seek(cCode, false, false);
            // FPARAMS is fixed-width: fourteen 6-character numeric slots starting at 1, 8, 15 and
            // so on in steps of 7, with one separator character between slots. For example,
            // characters 15 to 20 holding "  12.5" give `nPayeeRow` = 12.5 through `Val`.
            nDateRow = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 1, 6));
            nDateCol = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 8, 6));
            nPayeeRow = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 15, 6));
            nPayeeCol = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 22, 6));
            nAmtRow = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 29, 6));
            nAmtCol = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 36, 6));
            nSpellRow = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 43, 6));
            nSpellCol = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 50, 6));
            nSignRow = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 57, 6));
            nSignCol = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 64, 6));
            nMemRow = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 71, 6));
            nMemCol = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 78, 6));
            nCheckRow = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 85, 6));
            nCheckCol = (__Float)RtFunctions.Val(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 92, 6));
            // Each flag is true when its single character at 99, 100, 101 or 102 appears in
            // "YX1T". The order in the field is check number, field labels, three-part, then
            // address.
            lCheckNumPrint = CoreFunctions.Instr(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 99, 1), "YX1T");
            lFieldLblPrint = CoreFunctions.Instr(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 100, 1), "YX1T");
            l3PartPrint = CoreFunctions.Instr(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 101, 1), "YX1T");
            lAddressPrint = CoreFunctions.Instr(CoreFunctions.SubStr3((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fparams), 102, 1), "YX1T");
        }
        else
        {
            // An empty code clears every position and flag. The zero positions make `PrintDisplay`
            // send the user to setup.
            nDateRow = 0;
            nDateCol = 0;
            nPayeeRow = 0;
            nPayeeCol = 0;
            nAmtRow = 0;
            nAmtCol = 0;
            nSpellRow = 0;
            nSpellCol = 0;
            nSignRow = 0;
            nSignCol = 0;
            nMemRow = 0;
            nMemCol = 0;
            nCheckRow = 0;
            nCheckCol = 0;
            lCheckNumPrint = false;
            lFieldLblPrint = false;
            l3PartPrint = false;
            lAddressPrint = false;
        }
        cRAccount = (string)cCode;
        // The check range is refilled from CREG in whatever order is current: UNWRITTEN from
        // `XPreShow`, or the order `ButtonClick` last set. Unlike `ButtonClick`, the code is not
        // padded first.
        oDCFromSLE.Buffer = 0;
        oDCToSLE.Buffer = 0;
        if ((bool)oIvCregKsh.Seek(cCode, false, false))
        {
            oDCFromSLE.Buffer = oIvCregKsh.FIELDGET(FormFieldSymbols._checkno);
        }
        if ((bool)oIvCregKsh.Seek(cCode, false, true))
        {
            oDCToSLE.Buffer = oIvCregKsh.FIELDGET(FormFieldSymbols._checkno);
        }
        return __Usual._NIL;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        string cBank = "";
        // The account box looks codes and descriptions up by the cash orders and shows the
        // description in the linked description control.
        oDCACodeSLE.CodOrder = "CashCode";
        oDCACodeSLE.DesOrder = "CashDesc";
        oDCACodeSLE.DescControl = oDCACodeDSLE;
        // A false return from opening CREG or GLA ends setup before any default account is chosen,
        // so `XWindowAxit` must tolerate null files.
        oIvCregKsh = new XUseFile("CREG", "CREG", true, false, 15);
        if (!(bool)oIvCregKsh.Used)
        {
            return false;
        }

        oIvGlaKsh = new XUseFile("GLA", "GLA", true, false, 15);
        if (!(bool)oIvGlaKsh.Used)
        {
            return false;
        }

        // CheckCode order is needed both for the scan below and for the seeks in `SetCheckParams`.
        oIvGlaKsh.SetOrder("CheckCode");
        ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
        // The default bank code comes from the current branch record's F20CHK field.
        cBank = CoreFunctions.RTrim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormFieldSymbols._f20chk));
        // With no stored default, GLA is scanned in CheckCode order for the first account whose
        // cash and check flags are both Y.
        if (RtFunctions.Empty(cBank))
        {
            oIvGlaKsh.GoTop();
            while (!(bool)oIvGlaKsh.EoF)
            {
                // The two flags are concatenated and tested for a "YY" prefix. "Y" plus "Y"
                // matches, while "Y" plus "N" does not.
                string cFlags = (string)(oIvGlaKsh.FIELDGET(FormFieldSymbols._fcash) + oIvGlaKsh.FIELDGET(FormFieldSymbols._fcheck));
                if (cFlags.StartsWith("YY", StringComparison.Ordinal))
                {
                    cBank = CoreFunctions.RTrim((string)oIvGlaKsh.FIELDGET(FormFieldSymbols._fcode));
                    // The found code is written back to the branch record under a record lock, so
                    // later openings read it directly and skip the scan.
                    ZipCodes.Functions.GLOoIVBRANCH.RecLock();
                    ZipCodes.Functions.GLOoIVBRANCH.FIELDPUT(FormFieldSymbols._f20chk, cBank);
                    ZipCodes.Functions.GLOoIVBRANCH.RecUnLockCommit();
                    break;
                }
                oIvGlaKsh.Skip(1);
            }
            if (RtFunctions.Empty(cBank))
            {
                ZipCodes.Functions.MsgBox("You need to set up a checking account.", "No checking account established");
                return false;
            }
        }
        oDCACodeSLE.Buffer = cBank;
        // Unwritten-check order limited to the current branch is the starting view for the range
        // lookups.
        oIvCregKsh.SetOrder("UNWRITTEN");
        oIvCregKsh.BranchOnly = true;
        // Loads layout and range for the chosen bank, then sets the idle control state, whose
        // buttons depend on the code just placed in the box.
        SetCheckParams(cBank);
        EnableDisableControls(1);
        return true;
    }

    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // The checks run in order: account, then at least one range, then each range's
        // consistency. The first failure shows a message, focuses the offending box and returns
        // false.
        if (RtFunctions.Empty(oDCACodeSLE.CurrentText))
        {
            ZipCodes.Functions.MsgBox("You must designate the account before printing checks.", "Missing Account");
            oDCACodeSLE.SetFocus();
            return false;
        }
        else if (RtFunctions.Empty(oDCDate1SLE.Buffer) && RtFunctions.Empty(oDCDate2SLE.Buffer) &&
                 oDCFromSLE.Buffer == (__Usual)0 && oDCToSLE.Buffer == (__Usual)0)
        {
            ZipCodes.Functions.MsgBox("You must choose either a transaction period or range of check numbers.", "Enter dates or check numbers");
            oDCFromSLE.SetFocus();
            return false;
        }
        // A half-filled date period becomes a single day. For example, only an end date of March 5
        // sets the start date to March 5 as well.
        if (!RtFunctions.Empty(oDCDate1SLE.Buffer) || !RtFunctions.Empty(oDCDate2SLE.Buffer))
        {
            if (RtFunctions.Empty(oDCDate1SLE.Buffer))
            {
                oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
            }
            else if (RtFunctions.Empty(oDCDate2SLE.Buffer))
            {
                oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
            }
            if (oDCDate1SLE.Buffer > oDCDate2SLE.Buffer)
            {
                ZipCodes.Functions.MsgBox("The beginning date can't be later than the ending date.", "Invalid date range");
                oDCDate1SLE.SetFocus();
                return false;
            }
        }
        // The check range is handled the same way. From 0 and To 1050 become 1050 to 1050, while
        // equal ends are accepted and From above To is rejected.
        if (oDCFromSLE.Buffer + oDCToSLE.Buffer > (__Usual)0)
        {
            if (oDCFromSLE.Buffer == (__Usual)0)
            {
                oDCFromSLE.Buffer = oDCToSLE.Buffer;
            }
            else if (oDCToSLE.Buffer == (__Usual)0)
            {
                oDCToSLE.Buffer = oDCFromSLE.Buffer;
            }
            if (oDCFromSLE.Buffer > oDCToSLE.Buffer)
            {
                ZipCodes.Functions.MsgBox("The starting check number must be less than the ending check number", "Invalid check number range");
                oDCFromSLE.SetFocus();
                return false;
            }
        }
        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Each file is closed only if it was created: CREG and GLA in `XPreShow`, and EOPN and
        // MASTER only after a print was attempted.
        if (oIvCregKsh != null)
        {
            oIvCregKsh.Close();
        }
        if (oIvGlaKsh != null)
        {
            oIvGlaKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        return __Usual._NIL;
    }
}
