/*
 * Dialog that collects the options for a donor-level report and runs it: a date range, a category,
 * state and three district filters with exclude boxes, and an optional CSV file. XPreShow opens
 * ROPN, presets the date range from its first and last dated records and shows the category
 * controls only when the current branch has a matching party category. PrintDisplay opens MASTER
 * and MASTR2, passes the entered values, files and progress controls to a DonorLevelPrint and runs
 * it, with EnableDisableControls locking the inputs meanwhile. XWindowAxit closes every file left
 * open.
 */
using XSharp;
using XSharp.Internal;
using VO;

using static ZipCodes.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;


public partial class DonorLevelWin : XDataWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XGroupBox oDCRptDateGB;
    protected XFixedText oDCToFx;
    protected XDescControl oDCCatDSLE;
    protected XCategorySLE oDCCatSLE;
    protected XGroupBox oDCCatGB;
    protected XTextSLE oDCStatesSLE;
    protected XCheckBox10 oDCStateExcludeCBX;
    protected XTextSLE oDCCongSLE;
    protected XCheckBox10 oDCCongExcludeCBX;
    protected XTextSLE oDCSenateSLE;
    protected XCheckBox10 oDCSenateExcludeCBX;
    protected XTextSLE oDCHouseSLE;
    protected XCheckBox10 oDCHouseExcludeCBX;
    protected XGroupBox oDCStateGB;
	protected CheckBox oDCExcelCBX;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton10 oCCPBSelect;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText10 oDCFxChecked;
    protected XFixedText10 oDCCheckedFx;
    protected XFixedText10 oDCFxCounted;
    protected XFixedText10 oDCCountedFx;
    protected XFixedText10 oDCFxStates;
    protected XFixedText10 oDCFxCong;
    protected XFixedText10 oDCFxSenate;
    protected XFixedText10 oDCFxHouse;

    /// <summary>
    /// Opened in XPreShow and kept open across prints until XWindowAxit; the two below are reopened
    /// by each PrintDisplay call.
    /// </summary>
    private XUseFile oIvRopnKsh;
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;

    /// <summary>
    /// These four expose the exclude check boxes as __Usual values for code that reads them by
    /// name.
    /// </summary>
    public virtual __Usual CongExcludeCBX { get { return (__Usual)oDCCongExcludeCBX; } }

    public virtual __Usual HouseExcludeCBX { get { return (__Usual)oDCHouseExcludeCBX; } }

    public virtual __Usual SenateExcludeCBX { get { return (__Usual)oDCSenateExcludeCBX; } }

    public virtual __Usual StateExcludeCBX { get { return (__Usual)oDCStateExcludeCBX; } }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] x)
    {
        __Usual oControlEvent = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        Control oControl = IsNil(oControlEvent) ? null : (Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        base.ButtonClick(oControlEvent);
        // Nothing more is done while SkipEdit is set.
        if ((bool)SkipEdit)
            return __Usual._NIL;
        if (oControl.NameSym == FormFieldSymbols._excelcbx)
        {
            // Ticking the box turns on the file name and Select button, and turning it off
            // disables them again.
            if (oDCExcelCBX.Checked == true)
            {
                // A default name is filled in only when the box is empty, so a name the user typed
                // is kept; with a temp path C:\T\ and user number 12 it becomes C:\T\REP12.CSV.
                if (Empty(oDCFileNameSLE.CurrentText))
                    oDCFileNameSLE.Buffer = GLOcTEMPPATH + ""
                        + "REP" + GLOcUSERNO + @".CSV";
                oDCFileNameSLE.Enable();
                oCCPBSelect.Enable();
            }
            else
            {
                oDCFileNameSLE.Disable();
                oCCPBSelect.Disable();
            }
        }
        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        __Usual nParAct = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        // Zero means a print is running: the inputs are disabled and the counters and progress bar
        // shown; any other value reverses this.
        if (nParAct == 0)
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCCatGB.Disable();
            oDCCatSLE.Disable();
            oDCStateGB.Disable();
            oDCStatesSLE.Disable();
            oDCStateExcludeCBX.Disable();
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
            oDCCatGB.Enable();
            oDCCatSLE.Enable();
            oDCStateGB.Enable();
            oDCStatesSLE.Enable();
            oDCStateExcludeCBX.Enable();
            oDCExcelCBX.Enable();
            // The file name and Select button are re-enabled only when CSV output is ticked, so
            // they keep the state ButtonClick gave them.
            if (oDCExcelCBX.Checked == true)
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
        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] x)
    {
        // The dialog starts at the typed file when that file exists, otherwise at a *.CSV pattern
        // in the temp path.
        SaveAsDialog oSaveAsDialog = new SaveAsDialog(this,
            !File((string)oDCFileNameSLE.CurrentText) ? GLOcTEMPPATH + "*.CSV" : (string)oDCFileNameSLE.CurrentText);
        oSaveAsDialog.Show();
        // A cancelled dialog leaves the current file name unchanged.
        if (!Empty(oSaveAsDialog.FileName))
            oDCFileNameSLE.Buffer = oSaveAsDialog.FileName;
        oSaveAsDialog.Destroy();
        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        __Usual oWindow = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        __Usual iCtlID = x == null || x.Length < 2 ? __Usual._NIL : x[1];
        __Usual uExtra = x == null || x.Length < 3 ? __Usual._NIL : x[2];
        // Links the category field to its description control, and routes all the entry fields'
        // help text to the shared help control.
        oDCCatSLE.DescControl = (Control)oDCCatDSLE;
        oDCDate1SLE.ParentFx =
            oDCDate2SLE.ParentFx =
            oDCCatDSLE.ParentFx =
            oDCCatSLE.ParentFx =
            oDCStatesSLE.ParentFx =
            oDCCongSLE.ParentFx =
            oDCSenateSLE.ParentFx =
            oDCHouseSLE.ParentFx = oDCFxHelp;
        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // lStartPrn blocks a second run while one is in progress and is cleared after the print
        // object is destroyed, including when no valid printer object was made.
        if (lStartPrn)
            return false;
        lStartPrn = true;
        EnableDisableControls(0);
        // MASTER and MASTR2 are opened on each print, the previous ones closed first; ROPN is
        // opened once in XPreShow.
        oIvMaster?.Close();
        oIvMastr2?.Close();
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
        nReportNo = 214;
        oPrintWindow = new DonorLevelPrint(this, this.Caption, sOutDevice, nReportNo);
        // InitValues, InitFiles and StartPrinting are sent in this order, so the print object has
        // its filters and files before it starts; it is destroyed right after printing.
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCCatSLE.CurrentText, oDCStatesSLE.CurrentText, oDCCongSLE.CurrentText, oDCSenateSLE.CurrentText, oDCHouseSLE.CurrentText, (__Usual)oDCFileNameSLE.CurrentText, oDCFxChecked, oDCFxCounted, oDCPrintBar, oDCFxHelp);
            Send(oPrintWindow, "InitFiles", oIvRopnKsh, oIvMaster, oIvMastr2);
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
            XNotValidPrinterObject((string)Caption);
        lStartPrn = false;
        // The message and the re-enabled inputs are set whether or not the printer object was
        // valid.
        oDCFxHelp.Buffer = "FINISHED PRINTING";
        EnableDisableControls(1);
        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        string cOrder = "";
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        // Returning false when ROPN could not be opened ends the setup before any control is
        // filled.
        if (!oIvRopnKsh.Used)
            return false;
        oIvRopnKsh.SetOrder("DATE");
        oIvRopnKsh.GoTop();
        // In DATE order, records with an empty date come first from the top; each one gets
        // LockDelete and XReplDT and is skipped, until a dated record or the end is reached, so
        // the start date is the earliest real date.
        if (Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._odate)))
            while (Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._odate)) && (bool)oIvRopnKsh.EoF == false)
            {
                oIvRopnKsh.LockDelete();
                oIvRopnKsh.XReplDT();
                oIvRopnKsh.Skip();
            }

        oDCDate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
        // The last record in DATE order gives the end of the default range.
        oIvRopnKsh.GoBottom();
        oDCDate2SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
        __Usual lFound = false;
        // The category file's current order is saved here and restored after the scan, so other
        // users of this shared file see no change.
        cOrder = (string)GLOoIVCPGKSH.OrderInfo(5);
        GLOoIVCPGKSH.SetOrder("CatCode");
        GLOoIVCPGKSH.GoTop();
        while ((bool)GLOoIVCPGKSH.EoF == false)
        {
            // A match needs code R with a description containing REPUBLICAN, or code D with one
            // containing DEMOCRAT, and its branch must equal the current branch number; the codes
            // are compared padded with spaces.
            if ((GLOoIVCPGKSH.FIELDGET(FormFieldSymbols._fcode) == "R    " && Instr("REPUBLICAN", Upper((string)GLOoIVCPGKSH.FIELDGET(FormFieldSymbols._fdesc))) || GLOoIVCPGKSH.FIELDGET(FormFieldSymbols._fcode) == "D    " && Instr("DEMOCRAT", Upper((string)GLOoIVCPGKSH.FIELDGET(FormFieldSymbols._fdesc)))) && GLOnBRANCHNO == GLOoIVCPGKSH.FIELDGET(FormFieldSymbols._fbranch))
            {
                lFound = true;
                break;
            }

            GLOoIVCPGKSH.Skip();
        }

        GLOoIVCPGKSH.SetOrder(cOrder);
        // Without such a party category the category filter is hidden.
        if (lFound)
        {
            oDCCatGB.Show();
            oDCCatSLE.Show();
        }
        else
        {
            oDCCatGB.Hide();
            oDCCatSLE.Hide();
        }

        // The file name and Select button are disabled after enabling, because CSV output starts
        // unticked.
        EnableDisableControls(1);
        oDCFileNameSLE.Disable();
        oCCPBSelect.Disable();
        return true;
    }


    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        // Each file is closed only if it was opened, since a window may exit before XPreShow or
        // PrintDisplay have created them.
        if (oIvRopnKsh != null)
            oIvRopnKsh.Close();
        if (oIvMaster != null)
            oIvMaster.Close();
        if (oIvMastr2 != null)
            oIvMastr2.Close();
        return __Usual._NIL;
    }
}
