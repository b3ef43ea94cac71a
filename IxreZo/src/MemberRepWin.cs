/*
 * Collects options for a membership report (date, county, detail and active flags, optional CSV
 * output path) and hands them to a MemberRepPrint object. XPreShow seeds the date and enables
 * input, ButtonClick keeps dependent controls in step with their check boxes, and PBSelect fills
 * the output path from a save dialog. PrintDisplay is guarded by lStartPrn, disables input,
 * reopens four XUseFile objects and drives the print object through a fixed call order before
 * re-enabling input. Those file objects persist in fields until the next run or XWindowAxit closes
 * them.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class MemberRepWin : XDataWindow
{
    protected XDateSLE oDCDateSLE;
    protected VO.GroupBox oDCRptDateGB;
    protected XCountySLE oDCCountySLE;
    protected XDescControl oDCDescSLE;
    protected VO.GroupBox oDCCountyGB;
    protected XCheckBoxBold oDCDetailCBX;
    protected XCheckBoxBold oDCActiveCBX;
    protected XCheckBoxBold oDCExcelCBX;
    protected XTextSLE oDCFileNameSLE;
    protected VO.PushButton oCCPBSelect;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCFxChecked;
    protected XFixedText oDCFxPast;
    protected XFixedText oDCFxNew;
    protected XFixedText oDCFxCurrent;
    protected XFixedText oDCNewFx;
    protected XFixedText oDCCurrentFx;
    protected XFixedText oDCPastFx;
    protected XFixedText oDCCheckedFx;
    protected XUseFile oIvMaster;
    protected XUseFile oIvRopnKsh;
    protected XUseFile oIvVopnKsh;
    protected XUseFile oIvCounty;

    /// <summary>
    /// Wraps any object, such as a control or this window, as a __Usual so it can go into
    /// late-bound property setters and Send calls.
    /// </summary>
    private static __Usual AsUsual(object value)
    {
        return __Usual.FromObject(value);
    }

    /// <summary>
    /// Returns the Excel check box control itself, not its checked state.
    /// </summary>
    public virtual __Usual ExcelCBX
    {
        get
        {
            return AsUsual(oDCExcelCBX);
        }
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        // A missing argument becomes NIL rather than an index error.
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // The control is read late-bound through IVarGet because the event arrives as a usual.
        __Usual controlValue = !IsNil(oControlEvent) ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual);
        Control oControl = (Control)__Usual.ToObject(controlValue);
        // The base handler runs first, before any check on SkipEdit.
        base.ButtonClick(oControlEvent);
        if (!(bool)SkipEdit)
        {
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._detailcbx)
            {
                if (__Usual.__InexactEquals(oDCDetailCBX.Checked, true))
                {
                    oDCActiveCBX.Show();
                }
                else
                {
                    // Active is unchecked before it is hidden, so a hidden box cannot carry a
                    // checked value into PrintDisplay, which passes oDCActiveCBX.Checked to the
                    // print object.
                    oDCActiveCBX.Checked = false;
                    oDCActiveCBX.Hide();
                }
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._excelcbx)
            {
                if (__Usual.__InexactEquals(oDCExcelCBX.Checked, true))
                {
                    // A default is filled in only when the box is empty, so a path the user typed
                    // survives toggling Excel off and on.
                    if (Empty(oDCFileNameSLE.CurrentText))
                    {
                        oDCFileNameSLE.Buffer = GLOcTEMPPATH + "member_report.csv";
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

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // Value 1 enables input and hides progress; any other value, such as the 0 passed by
        // PrintDisplay, disables input and shows the progress bar and the four label pairs.
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oDCDateSLE.Enable();
            oDCRptDateGB.Enable();
            oDCCountySLE.Enable();
            oDCDescSLE.Enable();
            oDCCountyGB.Enable();
            oDCDetailCBX.Enable();
            // The Active box is touched only when Detail is checked, matching ButtonClick, which
            // keeps it hidden otherwise.
            if (__Usual.__InexactEquals(oDCDetailCBX.Checked, true))
            {
                oDCActiveCBX.Enable();
            }
            oDCExcelCBX.Enable();
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
            oCCPBDisplay.Enable();
            oDCPrintBar.Hide();
            oDCFxChecked.Hide();
            oDCCheckedFx.Hide();
            oDCFxPast.Hide();
            oDCPastFx.Hide();
            oDCFxCurrent.Hide();
            oDCCurrentFx.Hide();
            oDCFxNew.Hide();
            oDCNewFx.Hide();
        }
        else
        {
            oDCDateSLE.Disable();
            oDCRptDateGB.Disable();
            oDCCountySLE.Disable();
            oDCDescSLE.Disable();
            oDCCountyGB.Disable();
            oDCDetailCBX.Disable();
            if (__Usual.__InexactEquals(oDCDetailCBX.Checked, true))
            {
                oDCActiveCBX.Disable();
            }
            oDCExcelCBX.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
            oCCPBDisplay.Disable();
            oDCPrintBar.Show();
            oDCFxChecked.Show();
            oDCCheckedFx.Show();
            oDCFxPast.Show();
            oDCPastFx.Show();
            oDCFxCurrent.Show();
            oDCCurrentFx.Show();
            oDCFxNew.Show();
            oDCNewFx.Show();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        __Usual initialName;
        // If the typed text is not an existing file, the dialog opens on the temp folder with a
        // CSV mask; otherwise it opens on that file.
        if (!XSharp.Core.Functions.File((string)oDCFileNameSLE.CurrentText))
        {
            initialName = GLOcTEMPPATH + "*.CSV";
        }
        else
        {
            initialName = oDCFileNameSLE.CurrentText;
        }
        SaveAsDialog oDlg = new SaveAsDialog(AsUsual(this), initialName);
        oDlg.Show();
        // An empty FileName after Show leaves the text box unchanged.
        if (!Empty(oDlg.FileName))
        {
            oDCFileNameSLE.Buffer = oDlg.FileName;
        }
        // The dialog is destroyed only after its FileName has been read.
        oDlg.Destroy();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Links the county entry to its description control and gives all four entry controls
        // oDCFxHelp as their ParentFx.
        oDCCountySLE.DescControl = AsUsual(oDCDescSLE);
        oDCDateSLE.ParentFx = AsUsual(oDCFxHelp);
        oDCCountySLE.ParentFx = AsUsual(oDCFxHelp);
        oDCDescSLE.ParentFx = AsUsual(oDCFxHelp);
        oDCFileNameSLE.ParentFx = AsUsual(oDCFxHelp);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // While a run is in progress, a second call returns false and does nothing.
        if (lStartPrn)
        {
            return false;
        }
        lStartPrn = true;

        EnableDisableControls(0);

        // Each run closes the previous file objects before creating new ones; the latest ones are
        // closed in XWindowAxit.
        oIvMaster?.Close();
        oIvRopnKsh?.Close();
        oIvVopnKsh?.Close();
        oIvCounty?.Close();
        // All four files are reopened on each run with identical arguments, and each is named
        // twice.
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        oIvVopnKsh = new XUseFile("VOPN", "VOPN", true, false, 7);
        oIvCounty = new XUseFile("COUNTY", "COUNTY", true, false, 7);

        // nReportNo is set before the print object is built because the constructor receives it.
        nReportNo = 221;

        oPrintWindow = new MemberRepPrint(AsUsual(this), Caption, sOutDevice, nReportNo);

        __Usual printWindow = AsUsual(oPrintWindow);
        // If the print object is not valid, only XNotValidPrinterObject runs, and no values or
        // files are sent.
        if ((bool)Send(printWindow, "IsValid"))
        {
            // Control values are captured at this moment. The progress bar, count labels and help
            // text are passed as objects, so the print object can update them during
            // StartPrinting.
            Send(printWindow, "InitValues",
                oDCDateSLE.Buffer, oDCCountySLE.CurrentText, oDCFileNameSLE.CurrentText,
                oDCDetailCBX.Checked, oDCActiveCBX.Checked, AsUsual(oDCFxChecked), AsUsual(oDCFxPast),
                AsUsual(oDCFxCurrent), AsUsual(oDCFxNew), AsUsual(oDCPrintBar), AsUsual(oDCFxHelp));
            Send(printWindow, "InitFiles", AsUsual(oIvMaster), AsUsual(oIvRopnKsh), AsUsual(oIvVopnKsh), AsUsual(oIvCounty));
            Send(printWindow, "StartPrinting", true);
            // Order matters: values, then files, then printing, then Destroy.
            Send(printWindow, "Destroy");
        }
        else
        {
            XNotValidPrinterObject((string)Caption);
        }

        // Both branches reach this point, so the guard is cleared and input is re-enabled whether
        // or not printing ran.
        lStartPrn = false;
        oDCFxHelp.Buffer = "FINISHED PRINTING";

        EnableDisableControls(1);

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // This only shows a message; the window still continues to set itself up.
        if (__Usual.__InexactNotEquals(GLOaPUDEF[4, 2], "D"))
        {
            ZipCodes.Functions.MsgBox(new __Usual[] { "This system is not set up for membership reporting.", "Membership Report" });
        }
        // The report date resets to today each time the window is shown.
        oDCDateSLE.Buffer = Today();
        EnableDisableControls(1);
        oDCDateSLE.SetFocus();
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // These are the objects from the latest PrintDisplay; they stay null if nothing was
        // printed.
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvCounty != null)
        {
            oIvCounty.Close();
        }
        return __Usual._NIL;
    }
}
