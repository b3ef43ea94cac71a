/*
 * Drives a report window that collects the report dates, separate expenditure dates, entity key,
 * password, report type, year, election date and amount forwarded, then hands them to an
 * OHRepPrint object that produces the report. XPreShow runs before the window shows: it opens the
 * NOTE file and fills the controls from the last saved settings, or from defaults if none are
 * saved. ButtonClick and EditFocusChange keep the expenditure dates tied to the report dates and
 * to the omit checkbox. PrintDisplay validates the fields, clears old output files, saves the
 * settings with SaveEdits and runs the print object. lStartPrn is set while printing, and
 * PBCancelAbort uses it to choose between aborting the print and closing the window.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using XSharp.RDD;
using ZipCodes;
using solreTor.bBrowser;
using solreTor.bServer;
using XSharp.RDD.Enums;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class OHRepWindow : StateRepWindow
{
    protected XDateSLE oDCDate1SLE;

    protected XDateSLE oDCDate2SLE;

    protected XDateSLE oDCEDate1SLE;

    protected XDateSLE oDCEDate2SLE;

    protected XCheckBox10 oDCAmendedCBX;

    /// <summary>
    /// Checking this box clears and disables the two expenditure date fields and lifts their
    /// validation in XValidFields.
    /// </summary>
    protected XCheckBox10Bold oDCOmitCBX;

    protected XTextSLE oDCEntitySLE;

    protected XTextSLE oDCPasswordSLE;

    protected XNumberSLE oDCAmtFwdSLE;

    protected ComboBox oDCRptTypeCMB;

    protected XTextSLE oDCRptYearSLE;

    protected XDateSLE oDCElDateSLE;

    protected XCheckBox10 oDCPACNameEmplCBX;

    /// <summary>
    /// Hidden at startup and shown only while a report is being generated, through HideEm and
    /// ShowEm.
    /// </summary>
    protected XProgressBar oDCPrintBar;

    protected XHelpText oDCFxHelp;

    protected XFixedText10Bold oDCEntityFx;

    protected XFixedText10Bold oDCPasswordFx;

    protected XFixedText10Bold oDCRptTypeFx;

    protected XFixedText10Bold oDCFixedText3;

    protected XFixedText10Bold oDCFixedText6;

    protected XGroupBox oDCDatesGB;

    protected XFixedText10 oDCFrom1Fx;

    protected XFixedText10 oDCTo1Fx;

    protected XFixedText10Bold oDCFixedText7;

    protected XPushButton oCCPBDisplay;

    protected XPushButton oCCPBPrint;

    protected XPushButton oCCPBOutput;

    protected XPushButton oCCPBCancelAbort;

    protected XFixedText10 oDCReceiptsFx;

    protected XFixedText10 oDCDisbFx;

    protected XFixedText10 oDCFxReceipts;

    protected XFixedText10 oDCFxDisb;

    protected XFixedText10Bold oDCContFx;

    protected XFixedText10 oDCTo2Fx;

    protected XFixedText10 oDCFrom2Fx;

    protected XFixedText10Bold oDCExpFx;

    /// <summary>
    /// Set to an empty string in PostInit. It can be written through the EmailAttach property but
    /// not read through it.
    /// </summary>
    protected string cEmailAttach;

    /// <summary>
    /// Each of these read-only properties returns one of the window's controls, wrapped as a usual.
    /// </summary>
    public virtual __Usual AmendedCBX
    {
        get
        {
            return this.oDCAmendedCBX;
        }
    }

    public virtual __Usual AmtFwdSLE
    {
        get
        {
            return this.oDCAmtFwdSLE;
        }
    }

    public virtual __Usual Date1SLE
    {
        get
        {
            return this.oDCDate1SLE;
        }
    }

    public virtual __Usual Date2SLE
    {
        get
        {
            return this.oDCDate2SLE;
        }
    }

    public virtual __Usual EDate1SLE
    {
        get
        {
            return this.oDCEDate1SLE;
        }
    }

    public virtual __Usual EDate2SLE
    {
        get
        {
            return this.oDCEDate2SLE;
        }
    }

    public virtual __Usual ElDateSLE
    {
        get
        {
            return this.oDCElDateSLE;
        }
    }

    /// <summary>
    /// Write-only: it casts the incoming usual to a string and stores it in cEmailAttach.
    /// </summary>
    public virtual __Usual EmailAttach
    {
        set
        {
            cEmailAttach = (string)value;
        }
    }

    public virtual __Usual EntitySLE
    {
        get
        {
            return this.oDCEntitySLE;
        }
    }

    public virtual __Usual OmitCBX
    {
        get
        {
            return this.oDCOmitCBX;
        }
    }

    public virtual __Usual PACNameEmplCBX
    {
        get
        {
            return this.oDCPACNameEmplCBX;
        }
    }

    public virtual __Usual PasswordSLE
    {
        get
        {
            return this.oDCPasswordSLE;
        }
    }

    public virtual __Usual RptTypeCMB
    {
        get
        {
            return this.oDCRptTypeCMB;
        }
    }

    public virtual __Usual RptYearSLE
    {
        get
        {
            return this.oDCRptYearSLE;
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] x)
    {
        // A missing or empty argument list gives NIL. A NIL event gives a null control, and the
        // NameSym access below then depends on SkipEdit being true.
        __Usual oControlEvent = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
        object oEvent = __Usual.ToObject(oControlEvent);
        Control oControl = (Control)(oEvent != null ? __Usual.ToObject(IVarGet(oEvent, "Control")) : null);
        base.ButtonClick(oControlEvent);
        if (this.SkipEdit)
        {
        }
        else
        {
            // Only the omit checkbox changes anything here. Checking it blanks both expenditure
            // dates, because CToD of ten spaces gives an empty date. Unchecking it copies the
            // report dates back in, so the fields are never re-enabled while empty.
            if ((__Symbol)oControl.NameSym == FormSymbols._omitcbx)
            {
                if (oDCOmitCBX.Checked == true)
                {
                    oDCEDate1SLE.Buffer = CToD(Space(10));
                    oDCEDate2SLE.Buffer = CToD(Space(10));
                    oDCEDate1SLE.Disable();
                    oDCEDate2SLE.Disable();
                }
                else
                {
                    oDCEDate1SLE.Buffer = oDCDate1SLE.Buffer;
                    oDCEDate2SLE.Buffer = oDCDate2SLE.Buffer;
                    oDCEDate1SLE.Enable();
                    oDCEDate2SLE.Enable();
                }
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        // Reacts only when focus leaves a control, which is when the GotFocus flag on the event is
        // false.
        __Usual oFocusEvent = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
        object oEvent = __Usual.ToObject(oFocusEvent);
        Control oControl = (Control)(oEvent != null ? __Usual.ToObject(IVarGet(oEvent, "Control")) : null);
        base.EditFocusChange(oFocusEvent);
        if (this.lSkipEdit)
        {
        }
        else
        {
            if (!IVarGet(__Usual.ToObject(oFocusEvent), "GotFocus"))
            {
                // When the user tabs out of a report date, the matching expenditure date is filled
                // in only if it is still empty. For example, leaving Date1SLE holding a date while
                // EDate1SLE is blank copies that date over. A date the user already typed is never
                // overwritten.
                if ((__Symbol)oControl.NameSym == FormSymbols._date1sle)
                {
                    if ((Empty(oDCEDate1SLE.Buffer) && !Empty(oDCDate1SLE.Buffer)))
                    {
                        oDCEDate1SLE.Buffer = oDCDate1SLE.Buffer;
                    }
                }
                else if ((__Symbol)oControl.NameSym == FormSymbols._date2sle)
                {
                    if ((Empty(oDCEDate2SLE.Buffer) && !Empty(oDCDate2SLE.Buffer)))
                    {
                        oDCEDate2SLE.Buffer = oDCDate2SLE.Buffer;
                    }
                }
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        // An argument of 1 enables the input controls and the three action buttons. Any other
        // value, including NIL, disables them. The omit and PAC checkboxes and the cancel button
        // are left alone, so cancel stays usable while printing.
        __Usual nParAct = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
        if (nParAct == 1)
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCEDate1SLE.Enable();
            oDCEDate2SLE.Enable();
            oDCEntitySLE.Enable();
            oDCPasswordSLE.Enable();
            oDCRptYearSLE.Enable();
            oDCElDateSLE.Enable();
            oDCAmendedCBX.Enable();
            oDCAmtFwdSLE.Enable();
            oDCRptTypeCMB.Enable();
            oCCPBDisplay.Enable();
            oCCPBPrint.Enable();
            oCCPBOutput.Enable();
        }
        else
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCEDate1SLE.Disable();
            oDCEDate2SLE.Disable();
            oDCEntitySLE.Disable();
            oDCPasswordSLE.Disable();
            oDCRptYearSLE.Disable();
            oDCElDateSLE.Disable();
            oDCAmendedCBX.Disable();
            oDCAmtFwdSLE.Disable();
            oDCRptTypeCMB.Disable();
            oCCPBDisplay.Disable();
            oCCPBPrint.Disable();
            oCCPBOutput.Disable();
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillElects(params __Usual[] x)
    {
        // Returns pairs of display text and code for the report type combo box. The codes are the
        // same strings ReportName and SaveEdits work with, for example "500" for Annual and "0"
        // for Termination.
        return new __Array(new __Usual[] { new __Array(new __Usual[] { "Pre-Primary", "100" }), new __Array(new __Usual[] { "Post-Primary", "200" }), new __Array(new __Usual[] { "Pre-General", "300" }), new __Array(new __Usual[] { "Post-General", "400" }), new __Array(new __Usual[] { "Semi-Annual", "250" }), new __Array(new __Usual[] { "Annual", "500" }), new __Array(new __Usual[] { "March Quarterly", "1000" }), new __Array(new __Usual[] { "July Quarterly", "1100" }), new __Array(new __Usual[] { "August Quarterly", "1200" }), new __Array(new __Usual[] { "September Quarterly", "1300" }), new __Array(new __Usual[] { "Termination", "0" }) });
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual HideEm(params __Usual[] x)
    {
        // Hides the progress bar and both pairs of receipt and disbursement counter labels. ShowEm
        // reverses this.
        oDCPrintBar.Hide();
        oDCFxReceipts.Hide();
        oDCFxDisb.Hide();
        oDCReceiptsFx.Hide();
        oDCDisbFx.Hide();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PBCancelAbort(params __Usual[] x)
    {
        // While a report is running, cancel sets AbortPrint on the print object instead of closing
        // the window, so the print loop can stop. Otherwise the window closes.
        if (this.lStartPrn)
        {
            IVarPut(oPrintWindow, "AbortPrint", true);
        }
        else
        {
            CloseWindow();
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBOutput(params __Usual[] x)
    {
        // Lists the csv output files, which PrintDisplay names with the C, E and L prefixes plus
        // the entity key.
        ShowOutputFiles("csv");
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        __Usual oWindow = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL), iCtlID = (x != null && x.Length >= 2 ? x[1] : __Usual._NIL), uExtra = (x != null && x.Length >= 3 ? x[2] : __Usual._NIL);
        // The progress bar stays hidden until PrintDisplay calls ShowEm.
        oDCPrintBar.Hide();
        cEmailAttach = Space(0);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // Returns false at once if a report is already running, so a second click can't start a
        // nested print.
        if (this.lStartPrn)
        {
            return false;
        }
        if (!this.XValidFields())
        {
            return false;
        }
        // Deletes earlier output for this entity before a new run. For an entity key "123" the
        // patterns are S123*.ZIP, C123*.csv, E123*.csv and L123*.csv. The ZIP removal result is
        // ignored, but failing to remove any csv set stops the run.
        this.RemoveTemps(ZipCodes.Functions.GLOcDCLPPATH, "S" + AllTrim(oDCEntitySLE.Buffer) + "*.ZIP");
        if (!this.RemoveTemps(ZipCodes.Functions.GLOcDCLPPATH, "C" + AllTrim(oDCEntitySLE.Buffer) + "*.csv"))
        {
            return false;
        }
        if (!this.RemoveTemps(ZipCodes.Functions.GLOcDCLPPATH, "E" + AllTrim(oDCEntitySLE.Buffer) + "*.csv"))
        {
            return false;
        }
        if (!this.RemoveTemps(ZipCodes.Functions.GLOcDCLPPATH, "L" + AllTrim(oDCEntitySLE.Buffer) + "*.csv"))
        {
            return false;
        }
        // Printing straight to the printer asks for confirmation first. Answering No returns false
        // before any settings are saved or files opened.
        if (this.sOutDevice == FormSymbols._print && !ZipCodes.Functions.YesNoBox("You're about to PRINT this report without first displaying it.  (It is recommended that you DISPLAY first to avoid starting a long printout.)\r\n\r\n" + "Are you sure this is what you want to do?", "Print without displaying"))
        {
            return false;
        }
        // Settings are saved before files are opened, so they persist even if the open fails. If
        // the open fails, the window closes.
        this.SaveEdits();
        if (!this.OpenFiles(1))
        {
            this.CloseWindow();
            return false;
        }
        this.lStartPrn = true;
        oDCFxHelp.Buffer = "Generating Report";
        this.ShowEm();
        oCCPBDisplay.Disable();
        oDCFxHelp.Buffer = Space(0);
        // Report number 324 and the device are passed to the print object. Its messages must
        // follow this order: InitValues gives it the open files, the progress bar and the help
        // label; InitCounters gives it the receipt and disbursement labels; then StartPrinting
        // runs; then Destroy.
        nReportNo = 324;
        oPrintWindow = new OHRepPrint(this, "Ohio Report", sOutDevice, nReportNo);
        if (Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "InitValues", oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh, ExpenseFile, oIvLogHis, ComFile, oDCPrintBar, oDCFxHelp);
            Send(oPrintWindow, "InitCounters", oDCFxReceipts, oDCFxDisb);
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        }
        // Cleared after the print object finishes, or after an invalid printer object was
        // reported, so cancel closes the window again. The Display button is not re-enabled here.
        this.lStartPrn = false;
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ReportName(params __Usual[] x)
    {
        // Maps the combo box code to a title. Annual and Semiannual add the year field, so code
        // "500" with year 2024 gives "Annual 2024". An unknown code leaves an empty string.
        __Usual cReturn = "";
        cReturn = Space(0);
        if (oDCRptTypeCMB.Value == "100")
        {
            cReturn = "Pre-Primary";
        }
        else if (oDCRptTypeCMB.Value == "200")
        {
            cReturn = "Post-Primary";
        }
        else if (oDCRptTypeCMB.Value == "300")
        {
            cReturn = "Pre-General";
        }
        else if (oDCRptTypeCMB.Value == "400")
        {
            cReturn = "Post-General";
        }
        else if (oDCRptTypeCMB.Value == "500")
        {
            cReturn = "Annual " + (string)oDCRptYearSLE.Buffer;
        }
        else if (oDCRptTypeCMB.Value == "1000")
        {
            cReturn = "March Monthly";
        }
        else if (oDCRptTypeCMB.Value == "1100")
        {
            cReturn = "July Monthly";
        }
        else if (oDCRptTypeCMB.Value == "1200")
        {
            cReturn = "August Monthly";
        }
        else if (oDCRptTypeCMB.Value == "1300")
        {
            cReturn = "September Monthly";
        }
        else if (oDCRptTypeCMB.Value == "0")
        {
            cReturn = "Termination";
        }
        else if (oDCRptTypeCMB.Value == "250")
        {
            cReturn = "Semiannual " + (string)oDCRptYearSLE.Buffer;
        }
        return cReturn;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] x)
    {
        __Usual cFile = "", cIDNum = "";
        // The settings key is built from the branch number padded to three places with
        // underscores. Branch 7 gives Str2 "  7", LTrim "7", PadL "__7", so the key is "OHIO__7".
        // XPreShow looks it up as "F" followed by this key.
        cFile = "OHIO" + PadL(LTrim(Str2(ZipCodes.Functions.GLOnBRANCHNO, 3)), 3, "_");
        // Fixed-width record that XPreShow reads back by position. It holds: date1 in 1-8, date2
        // in 9-16, entity in 17-28, year in 29-32, election date in 33-40, amended flag in 41,
        // amount in 42-51, type in 52-55, omit flag in 56, expenditure dates in 57-64 and 65-72,
        // and the PAC flag in 73. The year is appended unpadded, so these positions hold only for
        // a four-character year.
        cIDNum = DToS(oDCDate1SLE.Buffer) + DToS(oDCDate2SLE.Buffer);
        cIDNum += PadR(oDCEntitySLE.Buffer, 12, " ");
        cIDNum += oDCRptYearSLE.Buffer;
        cIDNum += DToS(oDCElDateSLE.Buffer);
        cIDNum += (oDCAmendedCBX.Checked == true ? "X" : Space(1));
        // Ten characters with two decimals, so 1234.5 becomes "   1234.50", which Val turns back
        // into a number.
        cIDNum += Str3(oDCAmtFwdSLE.Buffer, 10, 2);
        cIDNum += PadR(oDCRptTypeCMB.Value, 4, " ");
        cIDNum += (oDCOmitCBX.Checked == true ? "X" : Space(1));
        cIDNum += DToS(oDCEDate1SLE.Buffer) + DToS(oDCEDate2SLE.Buffer);
        cIDNum += (oDCPACNameEmplCBX.Checked == true ? "X" : Space(1));
        // Trim drops trailing blanks before saving. XPreShow pads the stored text back to 73
        // characters before slicing it.
        ZipCodes.Functions.XSaveNote("F", cFile, Trim(cIDNum), oIvNoteKsh);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ShowEm(params __Usual[] x)
    {
        oDCPrintBar.Show();
        oDCFxReceipts.Show();
        oDCFxDisb.Show();
        oDCReceiptsFx.Show();
        oDCDisbFx.Show();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        __Usual cFile = "", cIDNum = "";
        // Points each input field at the shared help label and gives it the message shown there.
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;
        oDCRptYearSLE.ParentFx = oDCFxHelp;
        oDCEntitySLE.ParentFx = oDCFxHelp;
        oDCPasswordSLE.ParentFx = oDCFxHelp;
        oDCElDateSLE.ParentFx = oDCFxHelp;
        oDCAmtFwdSLE.ParentFx = oDCFxHelp;
        oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report.";
        oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report.";
        oDCEntitySLE.ParentMs = "If you're filing electronically, then you'll need to enter the ENTITY KEY number that was assigned when you submitted your Designation of Treasurer.";
        oDCPasswordSLE.ParentMs = "If you're filing electronically, then you must enter the appropriate E-SIGNATURE (i.e. password) for your committee.";
        oDCRptYearSLE.ParentMs = "Enter the CALENDAR YEAR of this report.";
        oDCElDateSLE.ParentMs = "Enter the date of the election, if any.";
        oDCAmtFwdSLE.ParentMs = "Enter the AMOUNT FORWARDED (i.e. the ending balance) from your last report.";
        oDCAmendedCBX.ToolTipText = "Check if you're filing an amended report.";
        // If the NOTE file can't be opened, XPreShow returns false and skips loading the saved
        // settings.
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!oIvNoteKsh.Used)
        {
            return false;
        }
        oIvNoteKsh.SetOrder("FILE");
        cFile = "FOHIO" + PadL(LTrim(Str2(ZipCodes.Functions.GLOnBRANCHNO, 3)), 3, "_");
        if (oIvNoteKsh.Seek(new __Usual[] { cFile, false, false }))
        {
            // The padding to 73 characters makes every SubStr3 below return full-width slices,
            // even when the saved text was trimmed or written by a shorter layout.
            cIDNum = PadR(RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 73, " ");
            oDCDate1SLE.Buffer = SToD(SubStr3(cIDNum, 1, 8));
            oDCDate2SLE.Buffer = SToD(SubStr3(cIDNum, 9, 8));
            oDCEntitySLE.Buffer = RTrim(SubStr3(cIDNum, 17, 12));
            oDCRptYearSLE.Buffer = RTrim(SubStr3(cIDNum, 29, 4));
            oDCElDateSLE.Buffer = SToD(SubStr3(cIDNum, 33, 8));
            oDCAmendedCBX.Checked = SubStr3(cIDNum, 41, 1) == "X";
            oDCAmtFwdSLE.Buffer = Val(SubStr3(cIDNum, 42, 10));
            oDCRptTypeCMB.Value = AllTrim(SubStr3(cIDNum, 52, 4));
            oDCOmitCBX.Checked = SubStr3(cIDNum, 56, 1) == "X";
            oDCEDate1SLE.Buffer = SToD(SubStr3(cIDNum, 57, 8));
            oDCEDate2SLE.Buffer = SToD(SubStr3(cIDNum, 65, 8));
            // An older or blank record with no expenditure dates falls back to the report dates,
            // so validation will not reject a record that was simply loaded.
            if (Empty(oDCEDate1SLE.Buffer))
            {
                oDCEDate1SLE.Buffer = oDCDate1SLE.Buffer;
            }
            if (Empty(oDCEDate2SLE.Buffer))
            {
                oDCEDate2SLE.Buffer = oDCDate2SLE.Buffer;
            }
            oDCPACNameEmplCBX.Checked = SubStr3(cIDNum, 73, 1) == "X";
        }
        else
        {
            // With no saved settings, the defaults are an Annual report with zero forwarded,
            // running from January 1 of the current year to today. The expenditure dates copy that
            // range.
            oDCRptTypeCMB.Value = "500";
            oDCAmtFwdSLE.Buffer = 0;
            oDCDate1SLE.Buffer = CToD("01/01/" + Str2(Year(Today()), 4));
            oDCDate2SLE.Buffer = Today();
            oDCRptYearSLE.Buffer = Str2(Year(Today()), 4);
            oDCEDate1SLE.Buffer = oDCDate1SLE.Buffer;
            oDCEDate2SLE.Buffer = oDCDate2SLE.Buffer;
        }
        // A blank entity key is filled from the current branch record. The record is reached by
        // moving the branch file to the stored record number.
        if (Empty(oDCEntitySLE.Buffer))
        {
            ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
            oDCEntitySLE.Buffer = Trim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid));
        }
        // Counters and progress bar start hidden until a report runs.
        this.HideEm();
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] x)
    {
        // Both report dates are always required. The first empty one shows a message, gets focus
        // and returns false, so only one problem is reported per attempt.
        if (Empty(oDCDate1SLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a BEGINNING DATE", "Missing Date");
            oDCDate1SLE.SetFocus();
            return false;
        }
        if (Empty(oDCDate2SLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter an ENDING DATE", "Missing Date");
            oDCDate2SLE.SetFocus();
            return false;
        }
        // Expenditure dates are checked only when the omit box is unchecked, because checking it
        // blanks them on purpose.
        if (oDCOmitCBX.Checked == false)
        {
            if (Empty(oDCEDate1SLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter a BEGINNING EXPENDITURE DATE", "Missing Expenditure Date");
                oDCEDate1SLE.SetFocus();
                return false;
            }
            if (Empty(oDCEDate2SLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("You must enter an ENDING EXPENDITURE DATE", "Missing Expenditure Date");
                oDCEDate2SLE.SetFocus();
                return false;
            }
        }
        return true;
    }
}
