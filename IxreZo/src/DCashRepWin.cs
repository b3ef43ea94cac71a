/*
 * Runs a daily cash report dialog: before showing it sets defaults and opens the receipts and
 * batch tables, while the user types it keeps the date range and the batch field mutually
 * exclusive, and on print it opens the remaining tables, packs the chosen payment types into an
 * option string and hands everything to a DCashRepPrint object. The fields cRDate1, cRDate2 and
 * cRBatch hold the last seen text of those inputs. XPreShow seeds them and EditChange compares
 * against them, so it reacts only to real changes. XWindowAxit closes whichever table fields
 * PrintDisplay and XPreShow managed to assign.
 */
using VO;
using XSharp;
using ZipCodes;
using FP2DFM;

public partial class DCashRepWin : XDataWindow
{
    /// <summary>
    /// Last batch text seen by EditChange; the batch branch acts only when the current text differs
    /// from this.
    /// </summary>
    private string cRBatch;
    /// <summary>
    /// Last start date text seen by EditChange, compared the same way.
    /// </summary>
    private string cRDate1;
    /// <summary>
    /// Last end date text seen by EditChange, compared the same way.
    /// </summary>
    private string cRDate2;

    // Turn on/off controls on the window
    // If nParAct = 0 _ Disable all
    // Otherwise _ Enable controls
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // Only the first argument is read; 0 selects the disabling branch and any other value the
        // enabling branch.
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // This branch locks the form while a report is prepared and shows the progress fields; the
        // enabling branch hides them again.
        if (__Usual.__InexactEquals(nParAct, 0))            // Disable all
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();

            oDCAlphaCBX.Disable();
            oDCTotalsCBX.Disable();
            oDCTimeCBX.Disable();

            oDCAmtGLER.Disable();
            oDCAmount1SLE.Disable();
            oDCAmount2SLE.Disable();

            oDCAccountSLE.Disable();
            oDCAccountDSLE.Disable();
            oDCItemCSLE.Disable();
            oDCItemDSLE.Disable();
            oDCLCodeSLE.Disable();
            oDCLocationGB.Disable();

            oCCDetailRB.Disable();
            oCCSummaryRB.Disable();
            oCCNoneRB.Disable();
            oCCCashAcctRB.Disable();
            oCCItemRB.Disable();

            oDCCheckCBX.Disable();
            oDCCashCBX.Disable();
            oDCCardCBX.Disable();
            oDCDRCRCBX.Disable();
            oDCWireCBX.Disable();
            oDCWebCBX.Disable();
            oDCPayPalCBX.Disable();
            oDCBatchGB.Disable();
            oDCBatchSLE.Disable();
            oCCPBDisplay.Disable();

            oDCFxRecords.Show();
            oDCFxTotal.Show();
            oDCPrintBar.Show();
        }
        else
        {
            // Dates come back only when no batch is entered, keeping dates and batch exclusive.
            if (XSharp.RT.Functions.Empty(oDCBatchSLE.Buffer))
            {
                oDCDate1SLE.Enable();
                oDCDate2SLE.Enable();
            }

            oDCAlphaCBX.Enable();
            oDCTotalsCBX.Enable();
            // The time option is offered only for the detail format, matching what ButtonClick
            // does when the radio buttons change.
            if (__Usual.__InexactEquals(oCCDetailRB.Value, "D"))
            {
                oDCTimeCBX.Enable();
            }

            oDCAmtGLER.Enable();
            oDCAmount1SLE.Enable();
            oDCAmount2SLE.Enable();

            oDCAccountSLE.Enable();
            oDCAccountDSLE.Enable();
            oDCItemCSLE.Enable();
            oDCItemDSLE.Enable();

            oCCDetailRB.Enable();
            oCCSummaryRB.Enable();
            oCCNoneRB.Enable();
            oCCCashAcctRB.Enable();
            oCCItemRB.Enable();

            oDCCheckCBX.Enable();
            oDCCashCBX.Enable();
            oDCCardCBX.Enable();
            oDCDRCRCBX.Enable();
            oDCWireCBX.Enable();
            oDCWebCBX.Enable();
            oDCPayPalCBX.Enable();

            // Location inputs are enabled only when the global location flag is on.
            if (ZipCodes.Functions.GLOlLOCATION)                // Enable Location
            {
                oDCLCodeSLE.Enable();
                oDCLCodeDSLE.Enable();
                oDCLocationGB.Enable();
            }

            // Batch inputs come back only in batch mode and only when both dates are blank, the
            // mirror of the date rule above.
            if (ZipCodes.Functions.GLOlBATCHPROC && XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer) && XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
            {
                oDCBatchGB.Enable();
                oDCBatchSLE.Enable();
                oCCPBDisplay.Enable();
            }

            oDCFxRecords.Hide();
            oDCFxTotal.Hide();
            oDCPrintBar.Hide();
        }

        return __Usual._NIL;
    }

    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        object oEvent = __Usual.ToObject(oControlEvent);
        Control oControl = oEvent == null
            ? null
            : (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control"));

        // The base handler runs first; afterwards only the detail and summary buttons need extra
        // handling.
        base.ButtonClick(oControlEvent);

        if (!(bool)SkipEdit)
        {
            // Detail enables the time option; summary disables it and also unchecks it, so no time
            // option stays selected while it cannot be changed.
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._detailrb)
            {
                oDCTimeCBX.Enable();
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._summaryrb)
            {
                oDCTimeCBX.Disable();
                oDCTimeCBX.Checked = false;
            }
        }

        return __Usual._NIL;
    }

    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        object oEvent = __Usual.ToObject(oControlEvent);
        object oControl = oEvent == null
            ? null
            : __Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control"));

        base.EditChange(oControlEvent);

        if (!lSkipEdit)
        {
            // For a start date change: if it is now empty and the end date is also empty, batch
            // entry is enabled again; if it has a value, any batch is cleared and batch entry
            // disabled. Example: typing a date into an empty start date while the batch holds a
            // value zeroes the batch and locks it.
            if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._date1sle)
            {
                if (__Usual.__InexactNotEquals(cRDate1, oDCDate1SLE.TextValue))
                {
                    if (XSharp.RT.Functions.Empty(oDCDate1SLE.TextValue))
                    {
                        if (XSharp.RT.Functions.Empty(oDCDate2SLE.TextValue))                // If nothing is entered here or here enable batch
                        {
                            oDCBatchSLE.Enable();
                        }
                    }
                    else                                            // If entered, disable/clr batch
                    {
                        if (!XSharp.RT.Functions.Empty(oDCBatchSLE.TextValue))
                        {
                            // The batch is reset only when it holds something, so an empty batch
                            // is left untouched.
                            oDCBatchSLE.Buffer = 0;
                        }
                        oDCBatchSLE.Disable();
                    }
                    // The snapshot is updated only after a change was handled, so the next
                    // keystroke compares against this text.
                    cRDate1 = (string)oDCDate1SLE.TextValue;
                }
            }
            else if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._date2sle)
            {
                // Same rule as the start date, with the roles of the two dates swapped.
                if (__Usual.__InexactNotEquals(cRDate2, oDCDate2SLE.TextValue))
                {
                    if (XSharp.RT.Functions.Empty(oDCDate2SLE.TextValue))
                    {
                        if (XSharp.RT.Functions.Empty(oDCDate1SLE.TextValue))                // If nothing is entered here or here enable batch
                        {
                            oDCBatchSLE.Enable();
                        }
                    }
                    else                                            // If entered, disable/clr batch
                    {
                        if (!XSharp.RT.Functions.Empty(oDCBatchSLE.TextValue))
                        {
                            oDCBatchSLE.Buffer = 0;
                        }
                        oDCBatchSLE.Disable();
                    }
                    cRDate2 = (string)oDCDate2SLE.TextValue;
                }
            }
            else if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._batchsle
                  || (__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._batchdsle)
            {
                if (__Usual.__InexactNotEquals(cRBatch, oDCBatchSLE.TextValue))
                {
                    // An empty batch frees both dates; a non-empty batch disables them and blanks
                    // them.
                    if (XSharp.RT.Functions.Empty(oDCBatchSLE.TextValue))
                    {
                        oDCDate1SLE.Enable();
                        oDCDate2SLE.Enable();
                    }
                    else
                    {
                        oDCDate1SLE.Disable();
                        oDCDate2SLE.Disable();
                        // CToD of ten spaces gives an empty date, which blanks the field.
                        oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
                        oDCDate2SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
                    }
                    cRBatch = (string)oDCBatchSLE.TextValue;
                }
            }
        }

        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        // Each code entry is paired with the control that shows its description.
        oDCAccountSLE.DescControl = oDCAccountDSLE;
        oDCItemCSLE.DescControl = oDCItemDSLE;
        oDCBatchSLE.DescControl = oDCBatchDSLE;
        oDCLCodeSLE.DescControl = oDCLCodeDSLE;

        // These inputs send their help text to oDCFxHelp, the same field PrintDisplay uses for
        // status messages.
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;
        oDCAlphaCBX.ParentFx = oDCFxHelp;
        oDCTotalsCBX.ParentFx = oDCFxHelp;
        oDCAmtGLER.ParentFx = oDCFxHelp;
        oDCAmount1SLE.ParentFx = oDCFxHelp;
        oDCAmount2SLE.ParentFx = oDCFxHelp;
        oDCAccountSLE.ParentFx = oDCFxHelp;
        oDCAccountDSLE.ParentFx = oDCFxHelp;
        oDCItemCSLE.ParentFx = oDCFxHelp;
        oDCItemDSLE.ParentFx = oDCFxHelp;
        oCCDetailRB.ParentFx = oDCFxHelp;
        oCCSummaryRB.ParentFx = oDCFxHelp;
        oCCNoneRB.ParentFx = oDCFxHelp;
        oCCCashAcctRB.ParentFx = oDCFxHelp;
        oCCItemRB.ParentFx = oDCFxHelp;
        oDCLCodeSLE.ParentFx = oDCFxHelp;
        oDCLCodeDSLE.ParentFx = oDCFxHelp;

        // The hints about clearing dates or batch are added only in batch mode, where the two are
        // mutually exclusive.
        if (ZipCodes.Functions.GLOlBATCHPROC)
        {
            oDCBatchSLE.ParentMs += XSharp.Core.Functions.Space(2) + "To enter the dates, the batch field must be cleared.";
            oDCBatchDSLE.ParentMs += XSharp.Core.Functions.Space(2) + "To enter the dates, this field must be cleared.";
            oDCDate1SLE.ParentMs += XSharp.Core.Functions.Space(2) + "To enter the batch, the dates must be cleared.";
            oDCDate2SLE.ParentMs += XSharp.Core.Functions.Space(2) + "To enter the batch, the dates must be cleared.";
        }

        // The location group box and radio button both take their caption from the global location
        // label.
        oDCLocationGB.Caption = ZipCodes.Functions.GLOcLOCLABEL;
        oCCLocationRB.Caption = ZipCodes.Functions.GLOcLOCLABEL;

        return __Usual._NIL;
    }

    public override __Usual PrintDisplay(params __Usual[] args)
    {
        string cPrnOpt = "";

        // lStartPrn blocks a second run while one is in progress; the repeat call returns false
        // without doing anything.
        if (lStartPrn)
        {
            return false;
        }

        lStartPrn = true;
        // Controls stay locked while the tables open.
        this.EnableDisableControls(0);

        // Each table follows the same pattern: post a status line, open the table, and on failure
        // clear lStartPrn, unlock the controls and return false. Tables already opened keep their
        // fields so XWindowAxit can close them.
        oDCFxHelp.Buffer = "Opening Master File";                            // Master DB File Open
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!(bool)oIvMaster.Used)
        {
            lStartPrn = false;
            this.EnableDisableControls(1);
            return false;
        }

        oDCFxHelp.Buffer = "Opening Accounts File";                        // Account File Open
        oIvGlaKsh = new XUseFile("GLA", "GLA", true, false, 7);
        if (!(bool)oIvGlaKsh.Used)
        {
            lStartPrn = false;
            this.EnableDisableControls(1);
            return false;
        }

        oDCFxHelp.Buffer = "Opening Codes File";                            // Codes File Open
        oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
        if (!(bool)oIvComKsh.Used)
        {
            lStartPrn = false;
            this.EnableDisableControls(1);
            return false;
        }

        oDCFxHelp.Buffer = "Opening Locattion File";                        // Location File Open
        oIvLocKsh = new XUseFile("LOC", "LOC", true, false, 7);
        if (!(bool)oIvLocKsh.Used)
        {
            lStartPrn = false;
            this.EnableDisableControls(1);
            return false;
        }
        oIvLocKsh.SetOrder("CODE");                                    // Must be 1st order for this report

        oDCFxHelp.Buffer = "Opening Temporary File";                        // Temporary DB File Open
        oIvTemxxx = new XUseFile("IVTEM000", "IVTEM000", false, false, 0);
        // The temporary file's index is chosen by the alpha checkbox: "DCRA" when it is checked,
        // otherwise "DCRN".
        if (oDCAlphaCBX.Checked == true)
        {
            ZipCodes.Functions.XCdxTemxxx(oIvTemxxx, "DCRA");
        }
        else
        {
            ZipCodes.Functions.XCdxTemxxx(oIvTemxxx, "DCRN");
        }

        oDCFxHelp.Buffer = "Opening Second Temporary File";                // Temporary DB File Open
        oIvMemxxx = new XUseFile("IVMEM000", "IVMEM000", false, false, 0);
        oDCFxHelp.Buffer = "Setting Temporary File Index";                // Set Index

        ZipCodes.Functions.XCdxMemxxx(oIvMemxxx, "DCR");

        // The option string starts with one space, then adds one code per checked payment type in
        // a fixed order. Example: with only Check and Card checked it is " CV"; with all checked
        // it is " C$V+-WOP"; with none checked it is a single space.
        cPrnOpt = XSharp.Core.Functions.Space(1);
        if (oDCCheckCBX.Checked == true)
        {
            cPrnOpt = cPrnOpt + "C";
        }
        if (oDCCashCBX.Checked == true)
        {
            cPrnOpt = cPrnOpt + "$";
        }
        if (oDCCardCBX.Checked == true)
        {
            cPrnOpt = cPrnOpt + "V";
        }
        if (oDCDRCRCBX.Checked == true)
        {
            cPrnOpt = cPrnOpt + "+-";
        }
        if (oDCWireCBX.Checked == true)
        {
            cPrnOpt = cPrnOpt + "W";
        }
        if (oDCWebCBX.Checked == true)
        {
            cPrnOpt = cPrnOpt + "O";
        }
        if (oDCPayPalCBX.Checked == true)
        {
            cPrnOpt = cPrnOpt + "P";
        }

        // The form is locked again before the print object takes over.
        this.EnableDisableControls(0);
        oDCFxHelp.Buffer = "Starting Report";

        // The report number and orientation are passed to the print object's constructor.
        nReportNo = 204;
        nPrintOrientation = 1;
        oPrintWindow = new DCashRepPrint(this, "Daily Cash Report", sOutDevice,
                                         nReportNo, nPrintOrientation);

        // Only a valid print object gets InitValues with the option string, every table opened
        // here and in XPreShow, and the progress and help fields, followed by StartPrinting and
        // Destroy. Otherwise an error is shown using the window caption.
        if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
        {
            XSharp.RT.Functions.Send(oPrintWindow, "InitValues", cPrnOpt, oIvMaster, oIvRopnKsh, oIvBatch,
                                     oIvGlaKsh, oIvComKsh, oIvLocKsh,
                                     oIvTemxxx, oIvMemxxx, oDCPrintBar, oDCFxHelp);
            XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);        // TRUE = Create events
            XSharp.RT.Functions.Send(oPrintWindow, "Destroy");                    // For some reason sometimes it doesn't clean up itself correctly
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        }
        // The window closes whether printing ran or not, and the call returns true.
        this.CloseWindow();
        return true;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        XUseFile oIvServer;
        __Symbol fField;

        // Defaults: totals on, detail format, no subtotals, and the time option enabled to match
        // the detail format.
        oDCTotalsCBX.Checked = true;
        oDCFormatRBG.Value = "D";
        oDCTimeCBX.Enable();
        oDCSubtotalRBG.Value = "N";

        oDCFxRecords.Hide();
        oDCFxTotal.Hide();
        oDCPrintBar.Hide();

        // With batch processing off, the batch inputs are disabled for the whole session.
        if (!ZipCodes.Functions.GLOlBATCHPROC)
        {
            oDCBatchGB.Disable();
            oDCBatchSLE.Disable();
            oDCBatchDSLE.Disable();
        }

        // The receipts and batch tables are opened before the window shows; if either fails, false
        // is returned and the rest of the setup is skipped.
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        if (!(bool)oIvRopnKsh.Used)
        {
            return false;
        }

        oIvBatch = new XUseFile("BATCH", "BATCH", true, false, 7);
        if (!(bool)oIvBatch.Used)
        {
            return false;
        }

        // In batch mode the default date comes from the BATCH table in DATE order using fbdate,
        // and ROPN is ordered by batch. Otherwise the date comes from ROPN in DATE order using
        // odate.
        if (ZipCodes.Functions.GLOlBATCHPROC)
        {
            oDCRptDateGB.Caption = "Deposit Dates";
            oIvRopnKsh.SetOrder("BATCH");
            oIvBatch.SetOrder("DATE");
            oIvServer = oIvBatch;
            fField = FormFieldSymbols._fbdate;
        }
        else
        {
            oIvRopnKsh.SetOrder("DATE");
            oIvBatch.SetOrder("BATCH");
            oIvServer = oIvRopnKsh;
            fField = FormFieldSymbols._odate;
        }

        // With no batch entered, both dates start as today. If the DATE order has keys, the loop
        // walks back from the last record and takes the date of the first record whose branch
        // equals GLOnBRANCHNO. If no record matches, today is kept.
        if (XSharp.RT.Functions.Empty(oDCBatchSLE.Buffer))            // So if blank batch, display latest batch
        {
            oDCDate1SLE.Buffer = XSharp.RT.Functions.Today();
            oDCDate2SLE.Buffer = XSharp.RT.Functions.Today();
            if (oIvServer.OrderKeyCount("DATE") > 0)
            {
                oIvServer.GoBottom();
                while (!(bool)oIvServer.BoF)
                {
                    if (__Usual.__InexactEquals(oIvServer.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                    {
                        oDCDate1SLE.Buffer = oIvServer.FIELDGET(fField);
                        oDCDate2SLE.Buffer = oIvServer.FIELDGET(fField);
                        break;                        // get out of loop
                    }
                    oIvServer.Skip(-1);
                }
            }
        }

        // Snapshot the loaded values so EditChange reacts only to changes the user makes.
        cRDate1 = (string)oDCDate1SLE.TextValue;
        cRDate2 = (string)oDCDate2SLE.TextValue;
        cRBatch = (string)oDCBatchSLE.TextValue;

        // Every payment type starts checked, so by default PrintDisplay builds the full option
        // string.
        oDCCheckCBX.Checked = true;
        oDCCashCBX.Checked = true;
        oDCCardCBX.Checked = true;
        oDCDRCRCBX.Checked = true;
        oDCWireCBX.Checked = true;
        oDCWebCBX.Checked = true;
        oDCPayPalCBX.Checked = true;

        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Each table is closed only if its field was set, so this works however far XPreShow or
        // PrintDisplay got before stopping.
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }

        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }

        if (oIvBatch != null)
        {
            oIvBatch.Close();
        }

        if (oIvGlaKsh != null)
        {
            oIvGlaKsh.Close();
        }

        if (oIvComKsh != null)
        {
            oIvComKsh.Close();
        }

        if (oIvLocKsh != null)
        {
            oIvLocKsh.Close();
        }

        if (oIvTemxxx != null)
        {
            oIvTemxxx.Close();
        }

        if (oIvMemxxx != null)
        {
            oIvMemxxx.Close();
        }

        return __Usual._NIL;
    }
}
