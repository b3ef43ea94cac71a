/*
 * Collects a date range, a Guardian ID, a description and a column-label flag for a report,
 * restores them from a per-branch record in the NOTE file when the window is shown, and saves them
 * back before printing. XPreShow opens the NOTE file into oIvNoteKsh and fills the controls, and
 * SaveEdits later writes through that same object, so XPreShow has to run first. PrintDisplay
 * validates with XValidFields, saves, opens the data files, then hands them with the progress
 * controls to an OKRepPrint object and runs it. lStartPrn and EnableDisableControls lock the
 * inputs while a report is being generated.
 */
using System;
using XSharp;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;

public partial class OKRepWindow : StateRepWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XFixedText oDCFromFx;
    protected XFixedText oDCToFx;
    protected VO.GroupBox oDCDateGB;
    protected XTextSLE oDCGuardianIDSLE;
    protected XFixedText oDCFxGuardianID;
    protected XTextSLE oDCDescSLE;
    protected VO.FixedText oDCFxDesc;
    protected VO.CheckBox oDCColumnLabelsCBX;
    protected XPushButton oCCPBCancelAbort;
    protected XProgressBar oDCPrintBar;
    protected XPushButton oCCPBDisplay;
    protected XHelpText oDCFxHelp;

    public virtual __Usual ColumnLabelsCBX
    {
        get { return new __Usual(oDCColumnLabelsCBX); }
    }

    public virtual __Usual Date1SLE
    {
        get { return new __Usual(oDCDate1SLE); }
    }

    public virtual __Usual Date2SLE
    {
        get { return new __Usual(oDCDate2SLE); }
    }

    public virtual __Usual DescSLE
    {
        get { return new __Usual(oDCDescSLE); }
    }

    public virtual __Usual GuardianIDSLE
    {
        get { return new __Usual(oDCGuardianIDSLE); }
    }

    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // The flag is optional and becomes NIL when no argument is passed.
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // Only a value of 1 enables the inputs and hides the progress bar. Any other value,
        // including NIL, disables the inputs and shows the bar.
        if (nParAct == 1)
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCFromFx.Enable();
            oDCToFx.Enable();
            oDCDateGB.Enable();
            oDCGuardianIDSLE.Enable();
            oDCFxGuardianID.Enable();
            oDCDescSLE.Enable();
            oDCFxDesc.Enable();
            oCCPBDisplay.Enable();
            oDCPrintBar.Hide();
        }
        else
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCFromFx.Disable();
            oDCToFx.Disable();
            oDCDateGB.Disable();
            oDCGuardianIDSLE.Disable();
            oDCFxGuardianID.Disable();
            oDCDescSLE.Disable();
            oDCFxDesc.Disable();
            oCCPBDisplay.Disable();
            oDCPrintBar.Show();
        }
        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        oDCDate1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCGuardianIDSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCDescSLE.ParentFx = new __Usual(oDCFxHelp);
        return __Usual._NIL;
    }

    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // lStartPrn stays true while a report runs, so a second request during printing returns
        // false without doing anything.
        if (lStartPrn)
        {
            return false;
        }
        if (!(bool)XValidFields())
        {
            return false;
        }
        // The settings are saved before OpenFiles, so they are kept even when opening the files
        // fails and the window closes.
        SaveEdits();
        // When the files cannot be opened the window is closed and no report is printed.
        if (!(bool)OpenFiles())
        {
            CloseWindow();
            return false;
        }

        lStartPrn = true;
        oDCFxHelp.Buffer = "Generating Report";
        EnableDisableControls(0);
        oCCPBDisplay.Disable();
        oDCFxHelp.Buffer = Core.Space(0);
        nReportNo = 333;

        // The print object receives this window, its title, the output device and report number
        // 333.
        this.oPrintWindow = new OKRepPrint(new __Usual(this), "Oklahoma Report", sOutDevice, nReportNo);
        if ((bool)RT.Send(new __Usual(oPrintWindow), "IsValid"))
        {
            // The open file objects are passed along with the progress bar and help text, so the
            // print object can read the data and report its progress in this window.
            RT.Send(new __Usual(oPrintWindow), "InitValues",
                new __Usual(oIvMaster), new __Usual(oIvMastr2), new __Usual(MasterSupFile), new __Usual(ElleliaFile),
                new __Usual(oIvRopnKsh), new __Usual(ExpenseFile), new __Usual(oIvLogHis), new __Usual(ComFile),
                new __Usual(oDCPrintBar), new __Usual(oDCFxHelp));
            RT.Send(new __Usual(oPrintWindow), "StartPrinting", true);
            RT.Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            Helpers.XNotValidPrinterObject((string)Caption);
        }

        // This runs whether or not the printer object was valid, so the window is always unlocked
        // again after an attempt.
        lStartPrn = false;
        EnableDisableControls(1);
        return true;
    }

    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cSpace = "";
        string cFile = "";
        // The key is built from the branch number formatted to width 3, left-trimmed and
        // left-padded with "_". For branch 7 this gives "OK__" + "__7" = "OK____7". XPreShow looks
        // up "F" followed by this key.
        cFile = "OK__" + RT.PadL(Core.LTrim(RT.Str2(Helpers.GLOnBRANCHNO, 3)), 3, "_");
        // The record is fixed-width: positions 1-8 hold the start date as YYYYMMDD and 9-16 the
        // end date. The Guardian ID is padded or cut to 5 characters at 17-21, the description to
        // 100 at 22-121, and the Y/N flag sits at 122. XPreShow reads back these same offsets.
        cSpace += RT.DToS((__Date)oDCDate1SLE.Buffer);
        cSpace += RT.DToS((__Date)oDCDate2SLE.Buffer);
        cSpace += RT.PadR(oDCGuardianIDSLE.Buffer, 5, " ");
        cSpace += RT.PadR(oDCDescSLE.Buffer, 100, " ");
        cSpace += (oDCColumnLabelsCBX.Checked == true) ? "Y" : "N";

        Helpers.XSaveNote("F", cFile, Core.RTrim(cSpace), oIvNoteKsh);
        return __Usual._NIL;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        string cNote = "";
        string cTemp = "";

        EnableConditionalControls(1);
        // If the NOTE file cannot be opened, the method returns false before any control is
        // filled.
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!oIvNoteKsh.Used)
        {
            return false;
        }
        oIvNoteKsh.SetOrder("FILE");
        cTemp = "FOK__" + RT.PadL(Core.LTrim(RT.Str2(Helpers.GLOnBRANCHNO, 3)), 3, "_");
        if ((bool)oIvNoteKsh.Seek(cTemp, false, false))
        {
            // The stored text is padded back to 122 characters, so every SubStr3 offset below
            // lands on its field even when trailing spaces were trimmed on save.
            cNote = RT.PadR(Core.RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 122, " ");

            oDCDate1SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 1, 8));
            oDCDate2SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 9, 8));
            oDCGuardianIDSLE.Buffer = Core.AllTrim(Core.SubStr3(cNote, 17, 5));
            oDCDescSLE.Buffer = Core.AllTrim(Core.SubStr3(cNote, 22, 100));
            oDCColumnLabelsCBX.Checked = Core.SubStr3(cNote, 122, 1) == "Y";
        }
        else
        {
            // With no saved record, the range defaults to January 1 through December 31 of the
            // current year, written as month/day/year for CToD.
            oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2(RT.Year(Helpers.XDateToday()), 4));
            oDCDate2SLE.Buffer = RT.CToD("12/31/" + RT.Str2(RT.Year(Helpers.XDateToday()), 4));
            oDCGuardianIDSLE.Buffer = Core.Space(0);
            oDCDescSLE.Buffer = Core.Space(0);
        }

        return true;
    }

    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if (RT.Empty(oDCDate1SLE.Buffer))
        {
            Helpers.MsgBox("You must enter a BEGINNING DATE", "Missing Date");
            oDCDate1SLE.SetFocus();
            return false;
        }
        else if (RT.Empty(oDCDate2SLE.Buffer))
        {
            Helpers.MsgBox("You must enter an ENDING DATE", "Missing Date");
            oDCDate2SLE.SetFocus();
            return false;
        }
        else if (oDCDate2SLE.Buffer < oDCDate1SLE.Buffer)
        {
            Helpers.MsgBox("The ENDING DATE must be later than the BEGINNING DATE", "Invalid Dates");
            oDCDate2SLE.SetFocus();
            return false;
        }
        else if (RT.Empty(oDCGuardianIDSLE.Buffer))
        {
            // Only emptiness is tested here.
            Helpers.MsgBox("You must enter an four-digit number assigned by the Guardian system", "Missing ID Number");
            oDCGuardianIDSLE.SetFocus();
            return false;
        }
        return true;
    }
}
