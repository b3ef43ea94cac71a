/*
 * Drives the parameter window for a Nebraska report. It remembers the entered period dates and
 * amounts per branch in a NOTE record and reloads them the next time the window opens. XPreShow
 * opens the NOTE file, fills the fields from the stored record or from defaults, and then puts the
 * window into edit mode. PrintDisplay validates the input, saves it through SaveEdits, and opens
 * the data files. It then hands those files, the progress bar and twelve count/total labels to an
 * NERepPrint object that produces the report. EnableDisableControls switches the window between
 * edit mode and running mode.
 */
#pragma warning disable 1591

using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class NERepWindow : StateRepWindow
{
    /// <summary>
    /// Main period range; leaving Date1SLE or Date2SLE can prefill the matching PDate field in
    /// EditFocusChange.
    /// </summary>
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    /// <summary>
    /// Second date range, stored in the note right after the main range.
    /// </summary>
    protected XDateSLE oDCPDate1SLE;
    protected XDateSLE oDCPDate2SLE;
    /// <summary>
    /// Amount fields; each is saved as a 10-character, 2-decimal field of the note. Receipts and
    /// Expend are not switched by EnableDisableControls.
    /// </summary>
    protected XNumberSLE oDCReceiptsSLE;
    protected XNumberSLE oDCExpendSLE;
    protected XNumberSLE oDCOnHandSLE;
    protected XNumberSLE oDCAdjustmentsSLE;
    protected XNumberSLE oDCInvestmentsSLE;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    /// <summary>
    /// Shown only while a report runs and handed to the print object through InitValues.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCFxHelp;
    protected VO.FixedText oDCFrom1Fx;
    protected VO.FixedText oDCTo1Fx;
    protected VO.FixedText oDCFrom2Fx;
    protected VO.FixedText oDCTo2Fx;
    protected XFixedText oDCContFx;
    protected XFixedText oDCNumberFx;
    protected XFixedText oDCTotalFx;
    protected XFixedText oDCCashFx;
    /// <summary>
    /// Count/total label pairs that EnableDisableControls shows or hides together and that
    /// InitCounters hands to the print object to update.
    /// </summary>
    protected XFixedText oDCFxCashCCount;
    protected XFixedText oDCFxCashCTotal;
    protected XFixedText oDCLoansFx;
    protected XFixedText oDCFxLoanCount;
    protected XFixedText oDCFxLoanCTotal;
    protected XFixedText oDCInterestFx;
    protected XFixedText oDCFxIntCCount;
    protected XFixedText oDCFxIntCTotal;
    protected XFixedText oDCInKindCFx;
    protected XFixedText oDCFxInkCCount;
    protected XFixedText oDCFxInkCTotal;
    protected XFixedText oDCExpdFx;
    protected XFixedText oDCCashExpFx;
    protected XFixedText oDCFxCashDCount;
    protected XFixedText oDCFxCashDTotal;
    protected XFixedText oDCInKindExpFx;
    protected XFixedText oDCFxInkDCount;
    protected XFixedText oDCFxInkDTotal;
    protected XFixedText oDCOnHandFx;
    protected XFixedText oDCAdjustmentsFx;
    protected XFixedText oDCInvestmentsFx;
    protected XFixedText oDCFxRecno;
    protected XFixedText oDCFxCounter;
    protected XFixedText oDCReceiptsFx;
    protected XFixedText oDCExpendituresFx;

    /// <summary>
    /// Each property below wraps the matching control in a __Usual for late-bound access by name.
    /// </summary>
    public virtual __Usual AdjustmentsSLE
    {
        get { return new __Usual((object)oDCAdjustmentsSLE); }
    }

    public virtual __Usual Date1SLE
    {
        get { return new __Usual((object)oDCDate1SLE); }
    }

    public virtual __Usual Date2SLE
    {
        get { return new __Usual((object)oDCDate2SLE); }
    }

    public virtual __Usual ExpendSLE
    {
        get { return new __Usual((object)oDCExpendSLE); }
    }

    public virtual __Usual FxCounter
    {
        get { return new __Usual((object)oDCFxCounter); }
    }

    public virtual __Usual FxRecno
    {
        get { return new __Usual((object)oDCFxRecno); }
    }

    public virtual __Usual InvestmentsSLE
    {
        get { return new __Usual((object)oDCInvestmentsSLE); }
    }

    public virtual __Usual OnHandSLE
    {
        get { return new __Usual((object)oDCOnHandSLE); }
    }

    public virtual __Usual PDate1SLE
    {
        get { return new __Usual((object)oDCPDate1SLE); }
    }

    public virtual __Usual PDate2SLE
    {
        get { return new __Usual((object)oDCPDate2SLE); }
    }

    public virtual __Usual ReceiptsSLE
    {
        get { return new __Usual((object)oDCReceiptsSLE); }
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        // A missing or NIL first argument becomes NIL, so no control is looked up.
        __Usual uParm = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        VO.Control oControl = null;
        if (!RT.IsNil(uParm))
        {
            oControl = (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(uParm), "Control"));
        }
        // Base handling runs before lSkipEdit is checked, so it happens even when prefilling is
        // skipped.
        base.EditFocusChange(uParm);
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }

        // Prefilling happens only when focus leaves a field, not when it arrives, and only into an
        // empty PDate field.
        if (!(bool)RT.IVarGet(__Usual.ToObject(uParm), "GotFocus"))
        {
            if (oControl.NameSym == FormSymbols._date1sle)
            {
                if (RT.Empty(oDCPDate1SLE.Buffer) && !RT.Empty(oDCDate1SLE.Buffer))
                {
                    // On leaving Date1SLE, PDate1 gets the result of XCycleStart applied to Date1.
                    oDCPDate1SLE.Buffer = ZipCodes.Functions.XCycleStart((__Date)oDCDate1SLE.Buffer);
                }
            }
            else if (oControl.NameSym == FormSymbols._date2sle)
            {
                if (RT.Empty(oDCPDate2SLE.Buffer) && !RT.Empty(oDCDate2SLE.Buffer))
                {
                    // On leaving Date2SLE, PDate2 gets a plain copy of Date2.
                    oDCPDate2SLE.Buffer = oDCDate2SLE.Buffer;
                }
            }
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // Any value inexactly equal to 0 selects running mode; every other value selects edit
        // mode.
        if (__Usual.__InexactEquals(nParAct, (__Usual)0))
        {
            // Running mode locks the inputs and Display button and shows the progress bar and
            // counter labels.
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCPDate1SLE.Disable();
            oDCPDate2SLE.Disable();
            oDCOnHandSLE.Disable();
            oDCAdjustmentsSLE.Disable();
            oDCInvestmentsSLE.Disable();
            oCCPBDisplay.Disable();
            oDCPrintBar.Show();
            oDCContFx.Show();
            oDCNumberFx.Show();
            oDCTotalFx.Show();
            oDCCashFx.Show();
            oDCFxCashCCount.Show();
            oDCFxCashCTotal.Show();
            oDCLoansFx.Show();
            oDCFxLoanCount.Show();
            oDCFxLoanCTotal.Show();
            oDCInterestFx.Show();
            oDCFxIntCCount.Show();
            oDCFxIntCTotal.Show();
            oDCInKindCFx.Show();
            oDCFxInkCCount.Show();
            oDCFxInkCTotal.Show();
            oDCExpdFx.Show();
            oDCCashExpFx.Show();
            oDCFxCashDCount.Show();
            oDCFxCashDTotal.Show();
            oDCInKindExpFx.Show();
            oDCFxInkDCount.Show();
            oDCFxInkDTotal.Show();
        }
        else
        {
            // Edit mode reverses every switch made in running mode and returns focus to the first
            // date.
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCPDate1SLE.Enable();
            oDCPDate2SLE.Enable();
            oDCOnHandSLE.Enable();
            oDCAdjustmentsSLE.Enable();
            oDCInvestmentsSLE.Enable();
            oCCPBDisplay.Enable();
            oDCPrintBar.Hide();
            oDCContFx.Hide();
            oDCNumberFx.Hide();
            oDCTotalFx.Hide();
            oDCCashFx.Hide();
            oDCFxCashCCount.Hide();
            oDCFxCashCTotal.Hide();
            oDCLoansFx.Hide();
            oDCFxLoanCount.Hide();
            oDCFxLoanCTotal.Hide();
            oDCInterestFx.Hide();
            oDCFxIntCCount.Hide();
            oDCFxIntCTotal.Hide();
            oDCInKindCFx.Hide();
            oDCFxInkCCount.Hide();
            oDCFxInkCTotal.Hide();
            oDCExpdFx.Hide();
            oDCCashExpFx.Hide();
            oDCFxCashDCount.Hide();
            oDCFxCashDTotal.Hide();
            oDCInKindExpFx.Hide();
            oDCFxInkDCount.Hide();
            oDCFxInkDTotal.Hide();
            oDCDate1SLE.SetFocus();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        // Blocks a second run while one is already in progress.
        if (lStartPrn)
        {
            return false;
        }

        if (!(bool)XValidFields())
        {
            return false;
        }

        // Saves the parameters before the files open, so they persist even if opening fails.
        SaveEdits();

        // If the files fail to open, the whole window closes instead of returning to edit mode.
        if (!(bool)OpenFiles(3))
        {
            CloseWindow();
            return false;
        }

        EnableDisableControls(0);
        lStartPrn = true;
        // This text is cleared again a few lines below, before the print object is created.
        oDCFxHelp.Buffer = "Generating Report";

        oCCPBDisplay.Disable();

        oDCFxHelp.Buffer = Core.Space(0);
        nReportNo = 327;
        // The print object gets this window, the title, the output device and report number 327.
        oPrintWindow = new NERepPrint(new __Usual((object)this), "Nebraska Report", sOutDevice, nReportNo);

        __Usual printWindow = new __Usual((object)oPrintWindow);
        if ((bool)RT.Send(printWindow, "IsValid"))
        {
            // InitValues must come before StartPrinting so the print object has its files,
            // progress bar and help label; Destroy then releases it.
            RT.Send(printWindow, "InitValues", new __Usual((object)oIvMaster), new __Usual((object)oIvMastr2),
                new __Usual((object)MasterSupFile), new __Usual((object)ElleliaFile), new __Usual((object)oIvRopnKsh),
                new __Usual((object)ExpenseFile), new __Usual((object)oIvLogHis), new __Usual((object)ComFile),
                new __Usual((object)oDCPrintBar), new __Usual((object)oDCFxHelp));
            RT.Send(printWindow, "InitCounters", new __Usual((object)oDCFxCashCCount), new __Usual((object)oDCFxCashCTotal),
                new __Usual((object)oDCFxLoanCount), new __Usual((object)oDCFxLoanCTotal),
                new __Usual((object)oDCFxIntCCount), new __Usual((object)oDCFxIntCTotal),
                new __Usual((object)oDCFxInkCCount), new __Usual((object)oDCFxInkCTotal),
                new __Usual((object)oDCFxCashDCount), new __Usual((object)oDCFxCashDTotal),
                new __Usual((object)oDCFxInkDCount), new __Usual((object)oDCFxInkDTotal));
            RT.Send(printWindow, "StartPrinting", true);
            RT.Send(printWindow, "Destroy");
        }
        else
        {
            // An invalid printer object only produces a message, and the method still returns true
            // below.
            ZipCodes.Functions.XNotValidPrinterObject(Caption);
        }

        // The flag is cleared and edit mode restored on both the valid and the invalid printer
        // path.
        lStartPrn = false;
        EnableDisableControls(1);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cKeyValue;
        string cNote;

        // Key example: branch 7 gives Str2 "  7", LTrim "7", PadL "__7", so the key is "NEBR__7".
        cKeyValue = "NEBR" + RT.PadL(Core.LTrim(RT.Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), 3, "_");
        // The layout is fixed-width: four 8-character DToS dates (positions 1–32), then five
        // 10-character amounts (33–82). XPreShow reads it back at these same offsets.
        cNote = RT.DToS((__Date)oDCDate1SLE.Buffer) + RT.DToS((__Date)oDCDate2SLE.Buffer);
        cNote = cNote + RT.DToS((__Date)oDCPDate1SLE.Buffer) + RT.DToS((__Date)oDCPDate2SLE.Buffer);
        // Example: 1234.5 is written as "   1234.50", with the padding on the left.
        cNote = cNote + RT.Str3((__Float)oDCOnHandSLE.Buffer, 10, 2);
        cNote = cNote + RT.Str3((__Float)oDCAdjustmentsSLE.Buffer, 10, 2);
        cNote = cNote + RT.Str3((__Float)oDCInvestmentsSLE.Buffer, 10, 2);
        cNote = cNote + RT.Str3((__Float)oDCReceiptsSLE.Buffer, 10, 2);
        cNote = cNote + RT.Str3((__Float)oDCExpendSLE.Buffer, 10, 2);
        // Stored as note type "F"; XPreShow seeks "FNEBR" plus the same branch suffix.
        ZipCodes.Functions.XSaveNote("F", cKeyValue, Core.Trim(cNote), oIvNoteKsh);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        string cKeyValue;
        string cNote;

        // Only these three fields report to the help label.
        oDCDate1SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCOnHandSLE.ParentFx = new __Usual((object)oDCFxHelp);

        // Opens NOTE and keeps it in oIvNoteKsh, which SaveEdits later writes through. Returning
        // false when it cannot be used ends setup before any field is filled.
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!(bool)oIvNoteKsh.Used)
        {
            return false;
        }

        oIvNoteKsh.SetOrder("FILE");

        // Same branch suffix as in SaveEdits, prefixed by "FNEBR" to match the FILE order.
        cKeyValue = "FNEBR" + RT.PadL(Core.LTrim(RT.Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), 3, "_");

        if ((bool)oIvNoteKsh.Seek(cKeyValue, false, false))
        {
            cNote = (string)oIvNoteKsh.FIELDGET(FormSymbols._npad);
            // SubStr3 offsets mirror the layout built in SaveEdits; RT.Val turns each 10-character
            // amount back into a number.
            oDCDate1SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 1, 8));
            oDCDate2SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 9, 8));
            oDCPDate1SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 17, 8));
            oDCPDate2SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 25, 8));
            oDCOnHandSLE.Buffer = RT.Val(Core.SubStr3(cNote, 33, 10));
            oDCAdjustmentsSLE.Buffer = RT.Val(Core.SubStr3(cNote, 43, 10));
            oDCInvestmentsSLE.Buffer = RT.Val(Core.SubStr3(cNote, 53, 10));
            oDCReceiptsSLE.Buffer = RT.Val(Core.SubStr3(cNote, 63, 10));
            oDCExpendSLE.Buffer = RT.Val(Core.SubStr3(cNote, 73, 10));
        }
        else
        {
            // With no stored note, the main range defaults to January 1 of the current year
            // through today. The string "01/01/YYYY" reads as January 1 whether the date format is
            // month-first or day-first.
            oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
            oDCDate2SLE.Buffer = RT.Today();
        }

        // Edit mode hides the running-mode controls and focuses the first date before the window
        // appears.
        EnableDisableControls(1);

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // Hook checked by PrintDisplay before saving; here it accepts any input.
        return true;
    }
}
