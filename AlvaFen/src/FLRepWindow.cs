/*
 * Drives a Florida Treasurer's report: the window restores its last-used dates, flags, report type
 * and file names from a note record on open, lets the user change them, and saves them again
 * before printing. XPreShow opens the note file and fills the controls. PrintDisplay calls
 * SaveEdits, opens the data files, then hands the control values, open files and counter labels to
 * an FLRepPrint object. EnableDisableControls locks the inputs during a run and unlocks them
 * afterwards. ButtonClick keeps the output file name and the amendment-file controls in step with
 * the user's choices.
 */
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;

public partial class FLRepWindow : StateRepWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XCheckBox oDCAmendedCBX;
    protected XCheckBox oDCSpecialCBX;
    protected XCheckBox oDCIndependentCBX;
    protected RadioButtonGroup oDCRptTypeRBG;
    protected GroupBox oDCDatesGB;
    protected FixedText oDCFrom1Fx;
    protected FixedText oDCTo1Fx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    /// <summary>
    /// The names of these report-type buttons are matched in ButtonClick; clicking any of them
    /// rebuilds the output file name.
    /// </summary>
    protected XRadioButton oCCQtr1RB;
    protected XRadioButton oCCQtr2RB;
    protected XRadioButton oCCQtr3RB;
    protected XRadioButton oCCQtr4RB;
    protected XRadioButton oCCPrimA1RB;
    protected XRadioButton oCCPrimA2RB;
    protected XRadioButton oCCPrimA3RB;
    protected XRadioButton oCCPrimB1RB;
    protected XRadioButton oCCPrimB2RB;
    protected XRadioButton oCCGeneral1RB;
    protected XRadioButton oCCGeneral2RB;
    /// <summary>
    /// Shown only while the controls are disabled for a run; it is passed to the print object so
    /// that object can report progress.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCFxHelp;
    protected XFixedText oDCReceiptsFx;
    protected XFixedText oDCDisbFx;
    /// <summary>
    /// These two labels are handed to the print object through InitCounters; EnableDisableControls
    /// hides them in both of its branches.
    /// </summary>
    protected XFixedText oDCFxReceipts;
    protected XFixedText oDCFxDisb;
    protected XTextSLE oDCEntitySLE;
    protected FixedText oDCEntityFx;
    protected XPushButton oCCPBSelect;
    protected GroupBox oDCFileNameGB;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBAmendSelect;
    protected XTextSLE oDCAmendFileSLE;
    protected GroupBox oDCAmendFileGB;

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Every editable field points its ParentFx at the shared help label, which PrintDisplay
        // also writes status text into.
        oDCDate1SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCEntitySLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCFileNameSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCAmendFileSLE.ParentFx = new __Usual((object)oDCFxHelp);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // Start producing print output
        if (!lStartPrn)
        {
            // Settings are saved first, so they persist even when opening the files fails and the
            // window closes.
            SaveEdits();
            if (!(bool)OpenFiles(1))
            {
                CloseWindow();
                return false;
            }
            lStartPrn = true;
            oDCFxHelp.Buffer = "Generating Report";
            EnableDisableControls(0);
            oCCPBDisplay.Disable();
            oDCFxHelp.Buffer = Core.Space(0);

            // Passed unchanged to the FLRepPrint constructor.
            nReportNo = 328;

            oPrintWindow = new FLRepPrint(new __Usual((object)this), "Florida Treasurer's Report", sOutDevice, nReportNo);
            if ((bool)RT.Send(new __Usual((object)oPrintWindow), "IsValid"))
            {
                // The calls must stay in this order: values, then files, then counters, then
                // StartPrinting. Destroy releases the print object once printing returns.
                RT.Send(new __Usual((object)oPrintWindow), "InitValues",
                    oDCDate1SLE.Buffer,
                    oDCDate2SLE.Buffer,
                    oDCAmendedCBX.Checked,
                    oDCSpecialCBX.Checked,
                    oDCIndependentCBX.Checked,
                    oDCRptTypeRBG.Value,
                    oDCFileNameSLE.Buffer,
                    new __Usual((object)oDCPrintBar),
                    new __Usual((object)oDCFxHelp));
                RT.Send(new __Usual((object)oPrintWindow), "InitFiles",
                    new __Usual((object)oIvMaster),
                    new __Usual((object)oIvMastr2),
                    new __Usual((object)MasterSupFile),
                    new __Usual((object)ElleliaFile),
                    new __Usual((object)oIvRopnKsh),
                    new __Usual((object)ExpenseFile),
                    new __Usual((object)oIvLogHis),
                    new __Usual((object)CpgFile));
                RT.Send(new __Usual((object)oPrintWindow), "InitCounters",
                    new __Usual((object)oDCFxReceipts), new __Usual((object)oDCFxDisb));

                RT.Send(new __Usual((object)oPrintWindow), "StartPrinting", true);
                RT.Send(new __Usual((object)oPrintWindow), "Destroy");
            }
            else
            {
                Helpers.XNotValidPrinterObject(Caption);
            }

            // Reached whether or not the printer object was valid, so the form always unlocks
            // after an attempt.
            lStartPrn = false;
            EnableDisableControls(1);
            return true;
        }

        return false;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBAmendSelect(params __Usual[] args)
    {
        // Cancelling leaves FileName empty, so the existing amendment path stays as it was.
        OpenDialog oFileDialog = new OpenDialog(new __Usual((object)this), Helpers.GLOcDCLPPATH + "*.*");
        oFileDialog.Show();
        if (!RT.Empty(oFileDialog.FileName))
        {
            oDCAmendFileSLE.Buffer = oFileDialog.FileName;
        }
        oFileDialog.Destroy();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        // Same as PBAmendSelect, but fills the output file name field.
        OpenDialog oFileDialog = new OpenDialog(new __Usual((object)this), Helpers.GLOcDCLPPATH + "*.*");
        oFileDialog.Show();
        if (!RT.Empty(oFileDialog.FileName))
        {
            oDCFileNameSLE.Buffer = oFileDialog.FileName;
        }
        oFileDialog.Destroy();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // A missing argument becomes NIL, which takes the disable branch; only the value 1
        // enables.
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCAmendedCBX.Enable();
            oDCSpecialCBX.Enable();
            oDCIndependentCBX.Enable();
            oDCEntityFx.Enable();
            oDCEntitySLE.Enable();
            oDCRptTypeRBG.Enable();
            oDCDatesGB.Enable();
            oDCFrom1Fx.Enable();
            oDCTo1Fx.Enable();
            oDCFileNameGB.Enable();
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
            // The amendment-file controls are enabled only when Amended is checked, matching what
            // ButtonClick does when that box is toggled.
            if (__Usual.__InexactEquals(oDCAmendedCBX.Checked, true))
            {
                oDCAmendFileGB.Enable();
                oDCAmendFileSLE.Enable();
                oCCPBAmendSelect.Enable();
            }
            else
            {
                oDCAmendFileGB.Disable();
                oDCAmendFileSLE.Disable();
                oCCPBAmendSelect.Disable();
            }
            oCCPBDisplay.Enable();
            oDCPrintBar.Hide();
            oDCReceiptsFx.Hide();
            oDCFxReceipts.Hide();
            oDCDisbFx.Hide();
            oDCFxDisb.Hide();
        }
        else
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCAmendedCBX.Disable();
            oDCSpecialCBX.Disable();
            oDCIndependentCBX.Disable();
            oDCEntityFx.Disable();
            oDCEntitySLE.Disable();
            oDCRptTypeRBG.Disable();
            oDCDatesGB.Disable();
            oDCFrom1Fx.Disable();
            oDCTo1Fx.Disable();
            oDCFileNameGB.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
            oDCAmendFileGB.Disable();
            oDCAmendFileSLE.Disable();
            oCCPBAmendSelect.Disable();
            oCCPBDisplay.Disable();
            // The progress bar is visible only while inputs are locked; the receipt and
            // disbursement counters stay hidden here too.
            oDCPrintBar.Show();
            oDCReceiptsFx.Hide();
            oDCFxReceipts.Hide();
            oDCDisbFx.Hide();
            oDCFxDisb.Hide();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string oQTR = "";
        string sLastuserrpt = "";

        // Saves previous settings
        oQTR = "FLOR" + RT.PadL(Core.LTrim(RT.Str2(Helpers.GLOnBRANCHNO, 3)), 3, "_");
        // The record is laid out in fixed columns that XPreShow reads back by position: 8
        // characters per date, then 3 flag characters, 2 for the report type, and 60 each for the
        // two file names, 141 in all.
        sLastuserrpt = RT.DToS((__Date)oDCDate1SLE.Buffer) + RT.DToS((__Date)oDCDate2SLE.Buffer);

        // Checkboxes
        if (__Usual.__InexactEquals(oDCAmendedCBX.Checked, true))
        {
            // Each checkbox takes exactly one character, "X" or a space, so the later fields keep
            // their offsets.
            sLastuserrpt += "X";
        }
        else
        {
            sLastuserrpt += Core.Space(1);
        }
        if (__Usual.__InexactEquals(oDCSpecialCBX.Checked, true))
        {
            sLastuserrpt += "X";
        }
        else
        {
            sLastuserrpt += Core.Space(1);
        }
        if (__Usual.__InexactEquals(oDCIndependentCBX.Checked, true))
        {
            sLastuserrpt += "X";
        }
        else
        {
            sLastuserrpt += Core.Space(1);
        }
        sLastuserrpt += RT.PadR(oDCRptTypeRBG.Value, 2, " ");
        sLastuserrpt += RT.PadR(oDCFileNameSLE.Buffer, 60, " ");
        sLastuserrpt += RT.PadR(oDCAmendFileSLE.Buffer, 60, " ");
        // Trailing blanks are trimmed before storing; XPreShow pads the text back to 141
        // characters before slicing it.
        Helpers.XSaveNote("F", oQTR, Core.Trim(sLastuserrpt), oIvNoteKsh);
        Helpers.GLOoIVBRANCH.GoTo(Helpers.GLOnBRNRECNO);
        // The entity is written back to the current branch record only when it differs, and the
        // record is locked only for that write.
        if (__Usual.__InexactNotEquals(Helpers.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid), oDCEntitySLE.Buffer))
        {
            Helpers.GLOoIVBRANCH.RecLock();
            Helpers.GLOoIVBRANCH.FIELDPUT(FormSymbols._f20cid, Core.AllTrim((string)oDCEntitySLE.Buffer));
            Helpers.GLOoIVBRANCH.RecUnLock();
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        string oQTR = "";
        string sLastuserrpt = "";

        // If the note file cannot be opened, returning false stops the window from being shown.
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!(bool)oIvNoteKsh.Used)
        {
            return false;
        }
        oIvNoteKsh.SetOrder("FILE");

        // The entity field always comes from the current branch record, not from the saved
        // settings.
        Helpers.GLOoIVBRANCH.GoTo(Helpers.GLOnBRNRECNO);
        oDCEntitySLE.Buffer = Core.Trim((string)Helpers.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid));

        // Relieves Last User Settings
        oQTR = "FFLOR" + RT.PadL(Core.LTrim(RT.Str2(Helpers.GLOnBRANCHNO, 3)), 3, "_");
        // The seek key is the save key with a leading "F", the same letter SaveEdits passes as the
        // first argument to XSaveNote.
        if ((bool)oIvNoteKsh.Seek(oQTR, false, false))
        {
            // Padding back to 141 characters means a record trimmed by SaveEdits still yields
            // every slice, and blank trailing file names come back empty.
            sLastuserrpt = RT.PadR(Core.RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 141, " ");
            oDCDate1SLE.Buffer = RT.SToD(Core.SubStr3(sLastuserrpt, 1, 8));
            oDCDate2SLE.Buffer = RT.SToD(Core.SubStr3(sLastuserrpt, 9, 8));
            // Checkboxes
            oDCAmendedCBX.Checked = Core.SubStr3(sLastuserrpt, 17, 1) == "X";
            oDCSpecialCBX.Checked = Core.SubStr3(sLastuserrpt, 18, 1) == "X";
            oDCIndependentCBX.Checked = Core.SubStr3(sLastuserrpt, 19, 1) == "X";
            oDCRptTypeRBG.Value = Core.AllTrim(Core.SubStr3(sLastuserrpt, 20, 2));
            oDCFileNameSLE.Buffer = Core.AllTrim(Core.SubStr3(sLastuserrpt, 22, 60));
            oDCAmendFileSLE.Buffer = Core.AllTrim(Core.SubStr3(sLastuserrpt, 82, 60));
        }
        else
        {
            // no saved settings, just set Agency to type G2 and Date 1/1/ current year
            oDCRptTypeRBG.Value = "G2";
            // The default range runs from January 1 of the current year to today, and the report
            // type defaults to G2.
            oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2(RT.Year(RT.Today()), 4));
            oDCDate2SLE.Buffer = RT.Today();
            oDCFileNameSLE.Buffer = Helpers.GLOcDCLPPATH + "FLREPORT.G2";
            oDCAmendFileSLE.Buffer = Core.Space(0);
        }

        // The enable pass also sets the amendment controls from the restored Amended flag.
        EnableDisableControls(1);

        return true;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // The clicked control is taken from the event's Control instance variable; a NIL event
        // would leave oCaller null before NameSym is read.
        Control oCaller = (Control)__Usual.ToObject(!RT.IsNil(oControlEvent) ? RT.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
        // The base handler runs first; SkipEdit, checked next, can then suppress the field updates
        // below.
        base.ButtonClick(oControlEvent);
        if (!(bool)SkipEdit)
        {
            __Symbol nameSym = oCaller.NameSym;
            if (nameSym == FormSymbols._qtr1rb
                || nameSym == FormSymbols._qtr2rb
                || nameSym == FormSymbols._qtr3rb
                || nameSym == FormSymbols._qtr4rb
                || nameSym == FormSymbols._prima1rb
                || nameSym == FormSymbols._prima2rb
                || nameSym == FormSymbols._prima3rb
                || nameSym == FormSymbols._primb1rb
                || nameSym == FormSymbols._primb2rb
                || nameSym == FormSymbols._general1rb
                || nameSym == FormSymbols._general2rb)
            {
                // The name is built from the entity's current text, which may not be saved yet,
                // plus the selected type. For example, entity "ABC" with type "G2" gives the path
                // prefix followed by "ABC.G2".
                oDCFileNameSLE.Buffer = (__Usual)(Helpers.GLOcDCLPPATH + Core.AllTrim(oDCEntitySLE.CurrentText) + ".") + oDCRptTypeRBG.Value;
            }
            if (nameSym == FormSymbols._amendedcbx)
            {
                if (__Usual.__InexactEquals(oDCAmendedCBX.Checked, true))
                {
                    oDCAmendFileGB.Enable();
                    oDCAmendFileSLE.Enable();
                    oCCPBAmendSelect.Enable();
                }
                else
                {
                    // Unchecking Amended also clears the amendment path, so SaveEdits stores a
                    // blank name for it.
                    oDCAmendFileSLE.Buffer = Core.Space(0);
                    oDCAmendFileGB.Disable();
                    oDCAmendFileSLE.Disable();
                    oCCPBAmendSelect.Disable();
                }
            }
        }
        return __Usual._NIL;
    }
}
