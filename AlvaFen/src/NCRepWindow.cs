/*
 * Lets the user choose a date range and a CSV file path, saves the two dates into the current
 * user's record in the MLT file, then runs a report print object while showing progress counters.
 * XPreShow hides the progress controls, opens MLT, moves to the record for the user number plus
 * one, and loads both dates from fixed positions in a text field. PrintDisplay writes the edited
 * dates back to those same positions, shows the counters, and passes the open files and counter
 * labels to the print object. It then closes the window. lStartPrn blocks a second run while one
 * is in progress.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class NCRepWindow : StateRepWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XNumberSLE oDCOnHandSLE;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBSelect;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCFxHelp;
    protected GroupBox oDCGroupBox1;
    protected FixedText oDCFixedText4;
    protected FixedText oDCFixedText5;
    protected XFixedText oDCContFx;
    protected XFixedText oDCItemsFx;
    protected XFixedText oDCTotalFx;
    protected XFixedText oDCUnitemizedFx;
    protected XFixedText oDCFxUnCCount;
    protected XFixedText oDCFxUnCTotal;
    protected XFixedText oDCItemizedFx;
    protected XFixedText oDCFxItemCCount;
    protected XFixedText oDCFxItemCTotal;
    protected XFixedText oDCExpdFx;
    protected XFixedText oDCUnExpFx;
    protected XFixedText oDCFxUnDCount;
    protected XFixedText oDCFxUnDTotal;
    protected XFixedText oDCItemExpFx;
    protected XFixedText oDCFxItemDCount;
    protected XFixedText oDCFxItemDTotal;
    protected GroupBox oDCFileNameGB;
    protected FixedText oDCOnHandFx;

    public virtual __Usual Date1SLE
    {
        get
        {
            return oDCDate1SLE;
        }
    }

    public virtual __Usual Date2SLE
    {
        get
        {
            return oDCDate2SLE;
        }
    }

    public virtual __Usual FileNameSLE
    {
        get
        {
            return oDCFileNameSLE;
        }
    }

    /// <summary>
    /// Hides the progress bar and all counter captions and values, so the window opens with only
    /// the inputs visible; ShowEm shows the same set again.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HideEm(params __Usual[] x)
    {
        oDCPrintBar.Hide();
        oDCGroupBox1.Hide();
        oDCContFx.Hide();
        oDCItemsFx.Hide();
        oDCTotalFx.Hide();
        oDCUnitemizedFx.Hide();
        oDCFxUnCCount.Hide();
        oDCFxUnCTotal.Hide();
        oDCItemizedFx.Hide();
        oDCFxItemCCount.Hide();
        oDCFxItemCTotal.Hide();
        oDCExpdFx.Hide();
        oDCUnExpFx.Hide();
        oDCFxUnDCount.Hide();
        oDCFxUnDTotal.Hide();
        oDCItemExpFx.Hide();
        oDCFxItemDCount.Hide();
        oDCFxItemDTotal.Hide();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] x)
    {
        // The dialog opens in GLOcDCLPPATH and lists only CSV files.
        OpenDialog oDlg = new OpenDialog(this, ZipCodes.Functions.GLOcDCLPPATH + "*.CSV");
        oDlg.Show();
        if (!Empty(oDlg.FileName))
        {

            // A name with no backslash is treated as relative and gets GLOcDCLPPATH prefixed, so
            // "A.CSV" becomes GLOcDCLPPATH + "A.CSV"; a name with a backslash is used as given.
            if (!Instr("\\", (string)oDlg.FileName))
            {
                oDCFileNameSLE.Buffer = (__Usual)ZipCodes.Functions.GLOcDCLPPATH + oDlg.FileName;
            }
            else
                oDCFileNameSLE.Buffer = oDlg.FileName;
        }
        // Runs whether or not a file was picked.
        oDlg.Destroy();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        string cstring = "";

        // Refuses to start while a report is already running.
        if (lStartPrn)
            return false;

        // When the files fail to open, the window closes and this path stops here.
        if (!this.OpenFiles(2))
        {
            CloseWindow();
            return false;
        }

        cstring = (string)MultiFile.FIELDGET(FormSymbols._fdcvar1);

        // The lock covers only the single write of the field.
        MultiFile.RecLock();

        // Keeps characters 1–20, puts the start and end dates as eight-digit DToS text at 21–28
        // and 29–36, then resumes the old text at 37, since 20 + 8 + 8 = 36. XPreShow reads from
        // these same offsets.
        MultiFile.FIELDPUT(FormSymbols._fdcvar1,
                SubStr3(cstring, 1, 20) + DToS((__Date)oDCDate1SLE.Buffer) + DToS((__Date)oDCDate2SLE.Buffer) + SubStr2(cstring, 37));

        MultiFile.RecUnLock();

        // Set before the counters are shown so that a repeated call returns early at the guard
        // above.
        lStartPrn = true;

        oDCFxHelp.Buffer = "Generating Report";
        ShowEm();
        oCCPBDisplay.Disable();

        oDCFxHelp.Buffer = Space(0);

        nReportNo = 333;

        oPrintWindow = new MSRepPrint(this, "Mississippi Disclosure Report", sOutDevice, nReportNo);

        // The print object's methods are called by name through Send. If the object is not valid,
        // an error is shown using the window caption and no report runs, but the window still
        // closes below.
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "InitValues",
                                oIvMaster,
                                oIvMastr2,
                                MasterSupFile,
                                ElleliaFile,
                                oIvRopnKsh,
                                ExpenseFile,
                                oIvLogHis,
                                oDCPrintBar,
                                oDCFxHelp);

            // These labels receive the counts and totals that the print object updates as it runs.
            Send(oPrintWindow, "InitCounters", oDCFxUnCCount, oDCFxUnCTotal,
                                      oDCFxItemCCount, oDCFxItemCTotal,
                                      oDCFxUnDCount, oDCFxUnDTotal,
                                      oDCFxItemDCount, oDCFxItemDTotal);

            Send(oPrintWindow, "StartPrinting", true);

            Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }

        // Cleared after either branch so a later call is not blocked.
        lStartPrn = false;

        CloseWindow();

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ShowEm(params __Usual[] x)
    {
        oDCPrintBar.Show();
        oDCGroupBox1.Show();
        oDCContFx.Show();
        oDCItemsFx.Show();
        oDCTotalFx.Show();
        oDCUnitemizedFx.Show();
        oDCFxUnCCount.Show();
        oDCFxUnCTotal.Show();
        oDCItemizedFx.Show();
        oDCFxItemCCount.Show();
        oDCFxItemCTotal.Show();
        oDCExpdFx.Show();
        oDCUnExpFx.Show();
        oDCFxUnDCount.Show();
        oDCFxUnDTotal.Show();
        oDCItemExpFx.Show();
        oDCFxItemDCount.Show();
        oDCFxItemDTotal.Show();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        HideEm();

        // If MLT fails to open, the method returns false before any fields are filled.
        MultiFile = new XUseFile("MLT", __Usual._NIL, true, false, 7);
        if (!MultiFile.Used)
            return false;

        // The record number is the user number plus one, so a user number of "4" moves to record
        // 5.
        MultiFile.GoTo(Val(ZipCodes.Functions.GLOcUSERNO) + 1);

        // Reads the same positions that PrintDisplay writes: 21–28 for the start date and 29–36
        // for the end date.
        oDCDate1SLE.Buffer = SToD(SubStr3((string)MultiFile.FIELDGET(FormSymbols._fdcvar1), 21, 8));

        oDCDate2SLE.Buffer = SToD(SubStr3((string)MultiFile.FIELDGET(FormSymbols._fdcvar1), 29, 8));

        // Both date fields write their help text into oDCFxHelp.
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;

        oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report.  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";
        oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report.  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";

        // The default output is export_ plus today's date in DToS form plus .csv, placed in
        // GLOcDCLPPATH.
        oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcDCLPPATH + "export_" +
                                DToS(ZipCodes.Functions.XDateToday()) + ".csv";
        
        return true;
    }
}
