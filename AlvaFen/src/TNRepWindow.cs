/*
 * Collects the options for report 332, titled "Tennessee Report", remembers them per branch in the
 * NOTE table, and passes them to a TNRepPrint object that displays, prints or writes the report.
 * XPreShow must run first: it opens the NOTE table into oIvNoteKsh, which SaveEdits later writes
 * to, and sets cBranchAbbrv, which every default CSV file name uses. ButtonClick and EditChange
 * keep the file name field in step with the Excel check box and the report date. PrintDisplay
 * validates the fields, saves them, disables the form while TNRepPrint runs, then re-enables it.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using RtFunctions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;

public partial class TNRepWindow : StateRepWindow
{
    protected XDateSLE oDCRptDateSLE;
    protected XFixedTextBold oDCRptDateFx;

    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XFixedText10 oDCFromFx;

    protected XFixedText10 oDCToFx;

    protected XGroupBox oDCDateGB;
    /// <summary>
    /// Holds a one-character code, defaulted to "S" in XPreShow and stored at position 25 of the
    /// saved note.
    /// </summary>
    protected XRadioButtonGroup oDCSupportRBG;
    protected XRadioButton oCCStateRB;

    protected XRadioButton oCCLocalRB;

    protected XRadioButton oCCBothRB;

    protected XDateSLE oDCTreasDateSLE;

    protected XFixedTextBold oDCTreasDateFx;

    protected XNumberSLE oDCBeginBalSLE;

    protected XFixedText10 oDCBeginBalFx;

    protected XPushButton10 oCCPBRecalc;

    /// <summary>
    /// Holds a one-character code, defaulted to "M" in XPreShow and stored at position 46, the last
    /// position of the saved note.
    /// </summary>
    protected XRadioButtonGroup oDCCategoryRBG;
    protected XRadioButton oCCQ1RB;

    protected XRadioButton oCCQ2RB;

    protected XRadioButton oCCQ3RB;

    protected XRadioButton oCCQ4RB;

    protected XRadioButton oCCPrimaryRB;

    protected XRadioButton oCCGeneralRB;

    protected XRadioButton oCCMidYearRB;

    protected XRadioButton oCCYearEndRB;

    protected XRadioButton oCCRunoffRB;

    protected XCheckBox10 oDCClosingCBX;

    protected VO.PushButton oCCPBSelect;

    protected XTextSLE oDCFileNameSLE;

    /// <summary>
    /// While checked, the file name field and the Select button are usable and a default .csv name
    /// is filled in; unchecking clears the name.
    /// </summary>
    protected XCheckBox10 oDCExcelCBX;

    protected XPushButtonBold oCCPBDisplay;

    protected XPushButtonBold oCCPBPrint;

    protected XPushButtonBold oCCPBCancelAbort;

    /// <summary>
    /// Hidden while the form is editable and shown only while a report is being generated.
    /// </summary>
    protected XProgressBar oDCPrintBar;

    protected XHelpText oDCFxHelp;

    /// <summary>
    /// Branch abbreviation with its spaces removed, set in XPreShow and used as the stem of the
    /// default CSV file name; it is "TN_Upload" when the branch record has none.
    /// </summary>
    protected string cBranchAbbrv;

    /// <summary>
    /// Exposes the controls wrapped in __Usual for code that reaches them by name, such as callers
    /// that read their values.
    /// </summary>
    public virtual __Usual ClosingCBX
    {
        get
        {
            return new __Usual((object)oDCClosingCBX);
        }
    }

    public virtual __Usual Date1SLE
    {
        get
        {
            return new __Usual((object)oDCDate1SLE);
        }
    }

    public virtual __Usual Date2SLE
    {
        get
        {
            return new __Usual((object)oDCDate2SLE);
        }
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oControlEvent);
        VO.Control oControl;

        oControl = oEvent == null ? null : (VO.Control)__Usual.ToObject(RtFunctions.IVarGet(oEvent, "Control"));
        // The base handler runs before the SkipEdit test, so it sees every click even when this
        // window ignores it.
        base.ButtonClick(new __Usual[] { oControlEvent });

        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }

        if ((__Symbol)oControl.NameSym == FormSymbols._excelcbx)
        {
            if (__Usual.__InexactEquals(oDCExcelCBX.Checked, (__Usual)true))
            {
                oDCFileNameSLE.Enable();

                oCCPBSelect.Enable();

                // A name is filled in only when the field is empty, so re-checking the box keeps a
                // name the user already chose.
                if (RtFunctions.Empty(oDCFileNameSLE.Buffer))
                {
                    oDCFileNameSLE.Buffer = (__Usual)(ZipCodes.Functions.GLOcDCLPPATH + cBranchAbbrv + "_" + RtFunctions.DToS((__Date)oDCRptDateSLE.Buffer) + ".csv");
                }
            }
            else
            {
                oDCFileNameSLE.Disable();

                // Clearing the name lets XValidFields skip the .CSV check, because that check runs
                // only on a non-empty name.
                oDCFileNameSLE.Buffer = (__Usual)CoreFunctions.Space(0u);

                oCCPBSelect.Disable();
            }
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oControlEvent);
        object oControl;

        oControl = oEvent == null ? null : __Usual.ToObject(RtFunctions.IVarGet(oEvent, "Control"));

        base.EditChange(new __Usual[] { oControlEvent });

        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        else
        {
            // Only an edit of the report date rebuilds the name, because the date is part of it;
            // this overwrites any name picked through PBSelect.
            if ((__Symbol)RtFunctions.IVarGet(oControl, "NameSym") == FormSymbols._rptdatesle)
            {
                if (__Usual.__InexactEquals(oDCExcelCBX.Checked, (__Usual)true))
                {
                    oDCFileNameSLE.Buffer = (__Usual)(ZipCodes.Functions.GLOcDCLPPATH + cBranchAbbrv + "_" + RtFunctions.DToS((__Date)oDCRptDateSLE.Buffer) + ".csv");
                }
            }
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // A value of 1 enables the form, and any other value, including NIL, disables it.
        if (__Usual.__InexactEquals(nParAct, (__Usual)1))
        {
            oDCRptDateSLE.Enable();
            oDCRptDateFx.Enable();
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCFromFx.Enable();
            oDCToFx.Enable();
            oDCDateGB.Enable();
            oDCSupportRBG.Enable();
            oDCTreasDateSLE.Enable();
            oDCTreasDateFx.Enable();
            oDCBeginBalSLE.Enable();
            oDCBeginBalFx.Enable();
            oCCPBRecalc.Enable();
            oDCCategoryRBG.Enable();
            oDCClosingCBX.Enable();

            oDCExcelCBX.Enable();
            // The file name and Select button are re-enabled only when Excel output is on,
            // matching the state ButtonClick sets.
            if (__Usual.__InexactEquals(oDCExcelCBX.Checked, (__Usual)true))
            {
                oDCFileNameSLE.Enable();
                oCCPBSelect.Enable();
            }

            oCCPBDisplay.Enable();
            oCCPBPrint.Enable();

            oDCPrintBar.Hide();
        }
        else
        {
            oDCRptDateSLE.Disable();
            oDCRptDateFx.Disable();
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCFromFx.Disable();
            oDCToFx.Disable();
            oDCDateGB.Disable();
            oDCSupportRBG.Disable();
            oDCTreasDateSLE.Disable();
            oDCTreasDateFx.Disable();
            oDCBeginBalSLE.Disable();
            oDCBeginBalFx.Disable();
            oCCPBRecalc.Disable();
            oDCCategoryRBG.Disable();
            oDCClosingCBX.Disable();

            oDCExcelCBX.Disable();
            oDCFileNameSLE.Disable();

            oCCPBDisplay.Disable();
            oCCPBDisplay.Disable();
            oCCPBPrint.Disable();

            oDCPrintBar.Show();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        SaveAsDialog oSaveAsFileDlg;

        // The dialog opens on the current name when that file exists; otherwise it opens on the
        // CLP path with a *.CSV mask.
        oSaveAsFileDlg = new SaveAsDialog(new __Usual[] { new __Usual((object)this), !CoreFunctions.File((string)oDCFileNameSLE.CurrentText) ? (__Usual)(ZipCodes.Functions.GLOcDCLPPATH + "*.CSV") : (__Usual)oDCFileNameSLE.CurrentText });

        oSaveAsFileDlg.Show();

        // An empty FileName means the user picked nothing, so the current name is kept.
        if (!RtFunctions.Empty(oSaveAsFileDlg.FileName))
        {
            oDCFileNameSLE.Buffer = oSaveAsFileDlg.FileName;
        }

        oSaveAsFileDlg.Destroy();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Gives the five entry fields the shared help-text control oDCFxHelp as their ParentFx.
        oDCRptDateSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDate1SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCTreasDateSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCBeginBalSLE.ParentFx = new __Usual((object)oDCFxHelp);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // lStartPrn is true while a report is running, so a second Display or Print request is
        // refused until it finishes.
        if (lStartPrn)
        {
            return (__Usual)false;
        }

        if (!(bool)XValidFields())
        {
            return (__Usual)false;
        }

        // Only output to the printer asks for confirmation; display output goes straight on.
        if (sOutDevice == FormSymbols._print && !ZipCodes.Functions.YesNoBox("You're about to PRINT this report without first displaying it.  (It is recommended that you DISPLAY first to avoid starting a long printout.)" + "\r\n" + "\r\n" + "Are you sure this is what you want to do?", "Print without displaying"))
        {
            return (__Usual)false;
        }

        // Options are saved before the data files are opened, so they are kept even when opening
        // fails and the window closes.
        this.SaveEdits();
        if (!(bool)OpenFiles())
        {
            CloseWindow();
            return (__Usual)false;
        }
        lStartPrn = true;
        oDCFxHelp.Buffer = (__Usual)"Generating Report";
        this.EnableDisableControls(0);
        oCCPBDisplay.Disable();
        oDCFxHelp.Buffer = (__Usual)CoreFunctions.Space(0u);
        nReportNo = 332;

        oPrintWindow = new TNRepPrint(new __Usual[] { new __Usual((object)this), "Tennessee Report", sOutDevice, nReportNo });

        // The calls follow a fixed order: InitValues passes the open files, progress bar and help
        // control, InitVars passes the option values, then StartPrinting runs and Destroy releases
        // the object. The two range dates are not among the values passed.
        if ((bool)RtFunctions.__InternalSend(new __Usual((object)oPrintWindow), "IsValid", new __Usual[0]))
        {
            RtFunctions.__InternalSend(new __Usual((object)oPrintWindow), "InitValues", new __Usual[] { new __Usual((object)oIvMaster), new __Usual((object)oIvMastr2), new __Usual((object)MasterSupFile), new __Usual((object)ElleliaFile), new __Usual((object)oIvRopnKsh), new __Usual((object)ExpenseFile), new __Usual((object)oIvLogHis), new __Usual((object)ComFile), new __Usual((object)oDCPrintBar), new __Usual((object)oDCFxHelp) });
            RtFunctions.__InternalSend(new __Usual((object)oPrintWindow), "InitVars", new __Usual[] { oDCRptDateSLE.Buffer, oDCSupportRBG.Value, oDCTreasDateSLE.Buffer, oDCBeginBalSLE.Buffer, oDCCategoryRBG.Value, oDCFileNameSLE.Buffer });
            RtFunctions.__InternalSend(new __Usual((object)oPrintWindow), "StartPrinting", new __Usual[] { (__Usual)true });
            RtFunctions.__InternalSend(new __Usual((object)oPrintWindow), "Destroy", new __Usual[0]);
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        }
        // Reached on both the valid and the invalid printer path, so the form is always unlocked
        // afterwards and the method returns true either way.
        lStartPrn = false;
        this.EnableDisableControls(1);

        return (__Usual)true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cPrimKey = "";
        string cData = "";

        // Builds a key from the branch number: Str2 gives a three-wide field, LTrim drops its
        // padding and PadL refills it with underscores. For branch 7, "  7" becomes "7", then
        // "__7", giving "TN____7".
        cPrimKey = "TN__" + RtFunctions.PadL((__Usual)CoreFunctions.LTrim(RtFunctions.Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3u)), 3, "_");

        // Record layout, which XPreShow reads back by position: report date 1-8, first range date
        // 9-16, second range date 17-24, support code 25, treasurer date 26-33, beginning balance
        // 34-45, category 46. Dates are DToS strings in YYYYMMDD form.
        cData = RtFunctions.DToS((__Date)oDCRptDateSLE.Buffer);
        cData += RtFunctions.DToS((__Date)oDCDate1SLE.Buffer);
        cData += RtFunctions.DToS((__Date)oDCDate2SLE.Buffer);
        cData += RtFunctions.PadR(oDCSupportRBG.Value, 1, " ");
        cData += RtFunctions.DToS((__Date)oDCTreasDateSLE.Buffer);
        // The balance takes twelve characters with two decimals, so 1500.5 is stored as "
        // 1500.50".
        cData += RtFunctions.Str3((__Float)oDCBeginBalSLE.Buffer, 12u, 2u);
        cData += RtFunctions.PadR(oDCCategoryRBG.Value, 1, " ");

        // RTrim drops trailing blanks, so a blank category or empty trailing fields make the note
        // shorter than 46 characters; XPreShow pads it back before slicing.
        ZipCodes.Functions.XSaveNote("F", cPrimKey, CoreFunctions.RTrim(cData), oIvNoteKsh);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        string cNotes = "";
        string cPrimKey = "";

        this.EnableConditionalControls(1);

        oIvNoteKsh = new XUseFile(new __Usual[] { "NOTE", "NOTE", true, false, 7 });
        if (!(bool)oIvNoteKsh.Used)
        {
            return (__Usual)false;
        }

        // The seek key is "F" followed by the key SaveEdits passes to XSaveNote together with the
        // "F" argument.
        oIvNoteKsh.SetOrder("FILE");
        cPrimKey = "FTN__" + RtFunctions.PadL((__Usual)CoreFunctions.LTrim(RtFunctions.Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3u)), 3, "_");
        if ((bool)oIvNoteKsh.Seek(cPrimKey, false, false))
        {
            // The note is right-padded to 46 characters so every SubStr3 slice below exists even
            // when SaveEdits trimmed the end.
            cNotes = RtFunctions.PadR((__Usual)CoreFunctions.RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 46, " ");

            oDCRptDateSLE.Buffer = (__Usual)RtFunctions.SToD(CoreFunctions.SubStr3(cNotes, 1u, 8u));
            oDCDate1SLE.Buffer = (__Usual)RtFunctions.SToD(CoreFunctions.SubStr3(cNotes, 9u, 8u));
            oDCDate2SLE.Buffer = (__Usual)RtFunctions.SToD(CoreFunctions.SubStr3(cNotes, 17u, 8u));
            oDCSupportRBG.Value = (__Usual)CoreFunctions.SubStr3(cNotes, 25u, 1u);
            oDCTreasDateSLE.Buffer = (__Usual)RtFunctions.SToD(CoreFunctions.SubStr3(cNotes, 26u, 8u));
            // Val turns the twelve-character balance slice back into a number.
            oDCBeginBalSLE.Buffer = RtFunctions.Val(CoreFunctions.SubStr3(cNotes, 34u, 12u));
            oDCCategoryRBG.Value = (__Usual)CoreFunctions.SubStr3(cNotes, 46u, 1u);
        }
        else
        {
            // With no saved note, the form defaults to today's date, the calendar year of today as
            // the range, support "S", an empty treasurer date, a zero balance and category "M".
            oDCRptDateSLE.Buffer = (__Usual)ZipCodes.Functions.XDateToday();
            oDCDate1SLE.Buffer = (__Usual)RtFunctions.CToD("01/01/" + RtFunctions.Str2((__Float)RtFunctions.Year(ZipCodes.Functions.XDateToday()), 4u));
            oDCDate2SLE.Buffer = (__Usual)RtFunctions.CToD("12/31/" + RtFunctions.Str2((__Float)RtFunctions.Year(ZipCodes.Functions.XDateToday()), 4u));
            oDCSupportRBG.Value = (__Usual)"S";
            // Eight spaces convert to an empty date, which XValidFields then rejects until the
            // user enters one.
            oDCTreasDateSLE.Buffer = (__Usual)RtFunctions.CToD(CoreFunctions.Space(8u));
            oDCBeginBalSLE.Buffer = (__Usual)0;
            oDCCategoryRBG.Value = (__Usual)"M";
        }

        // StrTran with a single space removes every space in the branch abbreviation, so the file
        // name has none.
        cBranchAbbrv = CoreFunctions.AllTrim(RtFunctions.StrTran(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20abbrv), CoreFunctions.Space(1u)));

        if (RtFunctions.Empty(cBranchAbbrv))
        {
            cBranchAbbrv = "TN_Upload";
        }

        // Excel output is always switched on when the window opens, whatever was saved before, and
        // its name is built from the loaded report date.
        oDCExcelCBX.Checked = (__Usual)true;
        oDCFileNameSLE.Buffer = (__Usual)(ZipCodes.Functions.GLOcDCLPPATH + cBranchAbbrv + "_" + RtFunctions.DToS((__Date)oDCRptDateSLE.Buffer) + ".csv");
        return (__Usual)true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        string cFileNam = "";

        // The treasurer appointment date is the only field that must be filled in.
        if (RtFunctions.Empty(oDCTreasDateSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("Enter the date the Treasurer was appointed.", "Missing Date");
            oDCTreasDateSLE.SetFocus();
            return (__Usual)false;
        }

        if (!RtFunctions.Empty(oDCFileNameSLE.Buffer))
        {
            cFileNam = CoreFunctions.AllTrim((string)oDCFileNameSLE.Buffer);

            // The last four characters are compared in upper case, so "out.csv" passes: length 7,
            // the slice from position 4 is ".csv", which becomes ".CSV". A name shorter than four
            // characters fails at once, before the slice is taken.
            if (CoreFunctions.SLen(cFileNam) < 4u || CoreFunctions.Upper(CoreFunctions.SubStr3(cFileNam, CoreFunctions.SLen(cFileNam) - 3u, 4u)) != ".CSV")
            {
                ZipCodes.Functions.MsgBox("The output file must end in .CSV", ".CSV is Required");
                oDCFileNameSLE.SetFocus();
                return (__Usual)false;
            }
        }

        return (__Usual)true;
    }
}
