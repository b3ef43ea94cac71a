/*
 * Lets the user pick a date range and up to five account codes to omit, keeps those choices in a
 * per-user record of the MLT file, and hands them to an NDRepPrint object that produces the
 * report. XPreShow runs first: it opens MLT, moves to the user's record and fills the controls
 * from one packed text field. PrintDisplay writes the controls back into that field and builds a
 * list of the codes to omit. It then shows the progress controls, passes data servers and counter
 * controls to the print window, prints and closes. lStartPrn blocks a second start while a run is
 * in progress.
 */
using XSharp;
using XSharp.Internal;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;

public partial class NDRepWindow : StateRepWindow
{
    // Controls
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    /// <summary>
    /// Each account-code entry is paired with the description control that follows it; PostInit
    /// joins each pair through DescControl.
    /// </summary>
    protected XGLAcctSLE oDCACode1SLE;
    protected XDescControl oDCACode1DSLE;
    protected XGLAcctSLE oDCACode2SLE;
    protected XDescControl oDCACode2DSLE;
    protected XGLAcctSLE oDCACode3SLE;
    protected XDescControl oDCACode3DSLE;
    protected XGLAcctSLE oDCACode4SLE;
    protected XDescControl oDCACode4DSLE;
    protected XGLAcctSLE oDCACode5SLE;
    protected XDescControl oDCACode5DSLE;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    /// <summary>
    /// The progress bar and the count and total texts below start hidden and are shown only during
    /// a run; NDRepPrint receives them and updates them.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCFxHelp;
    protected VO.GroupBox oDCDateGB;
    protected VO.FixedText oDCFixedText4;
    protected VO.FixedText oDCFixedText5;
    protected VO.GroupBox oDCOmitGB;
    protected XFixedText oDCContFx;
    protected XFixedText oDCNumberFx;
    protected XFixedText oDCTotalFx;
    protected XFixedText oDCUnitemizedFx;
    protected XFixedText oDCFxUnCCount;
    protected XFixedText oDCFxUnCTotal;
    protected XFixedText oDCItemize1Fx;
    protected XFixedText oDCFxItem1Count;
    protected XFixedText oDCFxItem1Total;
    protected XFixedText oDCExpdFx;
    protected XFixedText oDCUnExpFx;
    protected XFixedText oDCFxUnDCount;
    protected XFixedText oDCFxUnDTotal;
    protected XFixedText oDCItemExpFx;
    protected XFixedText oDCFxItemDCount;
    protected XFixedText oDCFxItemDTotal;
    protected XFixedText oDCFxItem2Total;
    protected XFixedText oDCFxItem2Count;
    protected XFixedText oDCItemize2Fx;

    // Accesses
    public virtual __Usual Date1SLE
    {
        // Wraps the date control in a __Usual so late-bound callers can reach it by name.
        get { return new __Usual(oDCDate1SLE); }
    }

    public virtual __Usual Date2SLE
    {
        get { return new __Usual(oDCDate2SLE); }
    }

    /// <summary>
    /// Hides the same twenty controls that ShowEm shows, so a control added to one list must also
    /// be added to the other.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HideEm(params __Usual[] x)
    {
        oDCPrintBar.Hide();
        oDCContFx.Hide();
        oDCNumberFx.Hide();
        oDCTotalFx.Hide();
        oDCUnitemizedFx.Hide();
        oDCFxUnCCount.Hide();
        oDCFxUnCTotal.Hide();
        oDCItemize1Fx.Hide();
        oDCItemize2Fx.Hide();
        oDCFxItem1Count.Hide();
        oDCFxItem2Count.Hide();
        oDCFxItem1Total.Hide();
        oDCFxItem2Total.Hide();
        oDCExpdFx.Hide();
        oDCUnExpFx.Hide();
        oDCFxUnDCount.Hide();
        oDCFxUnDTotal.Hide();
        oDCItemExpFx.Hide();
        oDCFxItemDCount.Hide();
        oDCFxItemDTotal.Hide();
        return __Usual._NIL;
    }

    /// <summary>
    /// Gives all ten account and description controls the shared help text control and a prompt.
    /// Code entries get the code prompt and description entries get the description prompt.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        string lhelpprompt = "";
        string lhelpprompt2 = "";

        lhelpprompt = "Enter an Account Code to omit in this report.  Double-click or hit <F3> to SEARCH.  Click START to generate the report.";
        lhelpprompt2 = "Enter the description of an Account Code to omit in this report.  Double-click or hit <F3> to SEARCH.  Click START to generate the report.";
        oDCACode1SLE.DescControl = new __Usual(oDCACode1DSLE);
        oDCACode2SLE.DescControl = new __Usual(oDCACode2DSLE);
        oDCACode3SLE.DescControl = new __Usual(oDCACode3DSLE);
        oDCACode4SLE.DescControl = new __Usual(oDCACode4DSLE);
        oDCACode5SLE.DescControl = new __Usual(oDCACode5DSLE);
        oDCACode1DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode2DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode3DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode3SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode4DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode4SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode5DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode5SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCACode1DSLE.ParentMs = lhelpprompt2;
        oDCACode1SLE.ParentMs = lhelpprompt;
        oDCACode2DSLE.ParentMs = lhelpprompt2;
        oDCACode2SLE.ParentMs = lhelpprompt;
        oDCACode3DSLE.ParentMs = lhelpprompt2;
        oDCACode3SLE.ParentMs = lhelpprompt;
        oDCACode4DSLE.ParentMs = lhelpprompt2;
        oDCACode4SLE.ParentMs = lhelpprompt;
        oDCACode5DSLE.ParentMs = lhelpprompt2;
        oDCACode5SLE.ParentMs = lhelpprompt;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        string cHlp = "";
        string cHlp2 = "";
        // lStartPrn is set just before printing and cleared afterwards, so a call made during a
        // run returns false and starts nothing.
        if (lStartPrn)
        {
            return false;
        }

        // If the files cannot be opened the window closes and nothing is saved.
        if (!(bool)OpenFiles(5))
        {
            CloseWindow();
            return false;
        }

        // MultiFile still sits on the record chosen in XPreShow. The first 20 characters of the
        // field are kept unchanged. Positions 21 to 36 hold two eight-digit DToS dates, and
        // positions 37 to 61 hold five codes of five characters each. A blank code still takes
        // five spaces, so every slot keeps its position.
        cHlp = MultiFile.FIELDGET(FormSymbols._fdcvar1);
        MultiFile.RecLock();
        MultiFile.FIELDPUT(FormSymbols._fdcvar1, CoreFn.SubStr3(cHlp, 1, 20) +
            RtFn.DToS(oDCDate1SLE.Buffer) +
            RtFn.DToS(oDCDate2SLE.Buffer) +
            RtFn.PadR(oDCACode1SLE.Buffer, 5, " ") +
            RtFn.PadR(oDCACode2SLE.Buffer, 5, " ") +
            RtFn.PadR(oDCACode3SLE.Buffer, 5, " ") +
            RtFn.PadR(oDCACode4SLE.Buffer, 5, " ") +
            RtFn.PadR(oDCACode5SLE.Buffer, 5, " "));
        MultiFile.RecUnLock();
        // The omit list includes only non-empty codes, each padded to five characters. Blank slots
        // are dropped, so codes 1 "100" and 3 "250" give "100  250  ", ten characters long.
        cHlp2 = CoreFn.Space(0);
        if (!RtFn.Empty(oDCACode1SLE.CurrentText))
        {
            cHlp2 = cHlp2 + RtFn.PadR(oDCACode1SLE.CurrentText, 5, " ");
        }
        if (!RtFn.Empty(oDCACode2SLE.CurrentText))
        {
            cHlp2 = cHlp2 + RtFn.PadR(oDCACode2SLE.CurrentText, 5, " ");
        }
        if (!RtFn.Empty(oDCACode3SLE.CurrentText))
        {
            cHlp2 = cHlp2 + RtFn.PadR(oDCACode3SLE.CurrentText, 5, " ");
        }
        if (!RtFn.Empty(oDCACode4SLE.CurrentText))
        {
            cHlp2 = cHlp2 + RtFn.PadR(oDCACode4SLE.CurrentText, 5, " ");
        }
        if (!RtFn.Empty(oDCACode5SLE.CurrentText))
        {
            cHlp2 = cHlp2 + RtFn.PadR(oDCACode5SLE.CurrentText, 5, " ");
        }
        lStartPrn = true;
        oDCFxHelp.Buffer = "Generating Report";
        ShowEm();
        oCCPBDisplay.Disable();
        oDCFxHelp.Buffer = CoreFn.Space(0);
        // Report number 323 and the output device go to the print window's constructor.
        nReportNo = 323;
        oPrintWindow = new NDRepPrint(new __Usual(this), "North Dakota Report", sOutDevice, nReportNo);   // Create PrintWindow(parent, description, W-or S-device)
        if ((bool)RtFn.Send(new __Usual(oPrintWindow), "IsValid"))
        {
            // The order matters: InitValues passes the omit list, data servers, progress bar and
            // help text. InitCounters then passes the ten count and total controls, StartPrinting
            // runs the report, and Destroy releases the print window.
            RtFn.Send(new __Usual(oPrintWindow), "InitValues", cHlp2, new __Usual(oIvMaster), new __Usual(MasterSupFile), new __Usual(oIvMastr2), new __Usual(ElleliaFile), new __Usual(oIvRopnKsh), new __Usual(ExpenseFile), new __Usual(oIvLogHis),       // Assign local variable values to class DataServers
                new __Usual(oDCPrintBar), new __Usual(oDCFxHelp));
            RtFn.Send(new __Usual(oPrintWindow), "InitCounters", new __Usual(oDCFxUnCCount), new __Usual(oDCFxUnCTotal), new __Usual(oDCFxItem1Count),
                new __Usual(oDCFxItem1Total), new __Usual(oDCFxItem2Count), new __Usual(oDCFxItem2Total),
                new __Usual(oDCFxUnDCount), new __Usual(oDCFxUnDTotal), new __Usual(oDCFxItemDCount),
                new __Usual(oDCFxItemDTotal));
            RtFn.Send(new __Usual(oPrintWindow), "StartPrinting", true);                              // Start printing

            RtFn.Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            // If the print window is not valid, the printer error is reported using the window
            // caption, and no report runs.
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }
        // Both branches end here: the flag is cleared and the window closes. The method returns
        // true even when the printer object was not valid.
        lStartPrn = false;
        CloseWindow();
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ShowEm(params __Usual[] x)
    {
        oDCPrintBar.Show();
        oDCContFx.Show();
        oDCNumberFx.Show();
        oDCTotalFx.Show();
        oDCUnitemizedFx.Show();
        oDCFxUnCCount.Show();
        oDCFxUnCTotal.Show();
        oDCItemize1Fx.Show();
        oDCItemize2Fx.Show();
        oDCFxItem1Count.Show();
        oDCFxItem2Count.Show();
        oDCFxItem1Total.Show();
        oDCFxItem2Total.Show();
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
        string cHlp = "";
        // The counters stay hidden until PrintDisplay calls ShowEm.
        HideEm();
        // If MLT cannot be opened, XPreShow returns false before any control is filled.
        MultiFile = new XUseFile("MLT", __Usual._NIL, true, false, 7);
        if (!(bool)MultiFile.Used)
        {
            return false;
        }
        // The record number is the numeric value of the user number plus one, so user "3" reads
        // record 4.
        MultiFile.GoTo(RtFn.Val(ZipCodes.Functions.GLOcUSERNO) + 1);
        cHlp = MultiFile.FIELDGET(FormSymbols._fdcvar1);
        // Reads back the layout that PrintDisplay writes: positions 21 and 29 give eight-character
        // dates for SToD, and positions 37, 42, 47, 52 and 57 give five-character codes with
        // trailing spaces trimmed.
        oDCDate1SLE.Buffer = RtFn.SToD(CoreFn.SubStr3(cHlp, 21, 8));
        oDCDate2SLE.Buffer = RtFn.SToD(CoreFn.SubStr3(cHlp, 29, 8));
        oDCACode1SLE.Buffer = CoreFn.RTrim(CoreFn.SubStr3(cHlp, 37, 5));
        oDCACode2SLE.Buffer = CoreFn.RTrim(CoreFn.SubStr3(cHlp, 42, 5));
        oDCACode3SLE.Buffer = CoreFn.RTrim(CoreFn.SubStr3(cHlp, 47, 5));
        oDCACode4SLE.Buffer = CoreFn.RTrim(CoreFn.SubStr3(cHlp, 52, 5));
        oDCACode5SLE.Buffer = CoreFn.RTrim(CoreFn.SubStr3(cHlp, 57, 5));
        // The date controls share the same help text control as the account codes, each with its
        // own prompt.
        oDCDate1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual(oDCFxHelp);
        string lhelpprompt = "Enter the BEGINNING DATE of your report.  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";
        string lhelpprompt2 = "Enter the ENDING DATE of your report.  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";
        oDCDate1SLE.ParentMs = lhelpprompt;
        oDCDate2SLE.ParentMs = lhelpprompt2;
        return true;
    }
}
