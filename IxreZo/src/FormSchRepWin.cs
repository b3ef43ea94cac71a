/*
 * Builds and outputs a schedule-form report of receipts and disbursements for a date range, as a
 * summary, a detail print or an audit browse. PrintDisplay opens the data files once and resets
 * the work file and the browse file. It then calls BuildReport, which walks each transaction file
 * in DATE order between the two dates, filters rows through ChildSelect, and hands them to
 * TemItemize (one row per transaction) or TemSummarize (one row per group). The work file then
 * feeds a FormSchRepPrint window, or in audit format the browse file is shown instead. The
 * lStartPrn and lAbortWindow flags, shared with PBCancelAbort, let Cancel stop the build, and
 * EnableDisableControls locks the inputs while a run is under way.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Rpt = ZipCodes.Functions;

public partial class FormSchRepWin : XDataWindow
{
    /// <summary>
    /// Status line that shows progress messages during a run; PostInit also makes it the help
    /// target of the date and category fields.
    /// </summary>
    protected XFixedText oDCFxHelp;

    /// <summary>
    /// Start date; if left empty, BuildReport uses the date of the first receipt in DATE order.
    /// </summary>
    protected XDateSLE oDCDate1SLE;

    /// <summary>
    /// End date; if left empty, BuildReport uses the date of the last receipt in DATE order.
    /// </summary>
    protected XDateSLE oDCDate2SLE;

    protected VO.GroupBox oDCRptDateGB;

    protected XFixedText10 oDCFromFx;

    protected XFixedText10 oDCToFx;

    /// <summary>
    /// Schedule form filter passed to ChildSelect; an empty value lets every category through.
    /// </summary>
    protected XCategorySLE oDCCatSLE;

    protected XDescControl oDCCatDSLE;

    protected VO.GroupBox oDCCategoryGB;

    /// <summary>
    /// Cleared and disabled whenever the summary format is chosen, both by ButtonClick and by
    /// EnableDisableControls.
    /// </summary>
    protected XCheckBox10Bold oDCItemizedCBX;

    protected XCheckBox10Bold oDCEarmarkCBX;

    protected XRadioButton oCCDetailRB;

    protected XRadioButton oCCSummaryRB;

    protected XRadioButton oCCAuditRB;

    /// <summary>
    /// Value "S" selects summary and "A" selects audit (browse instead of print); any other value
    /// runs the detail path.
    /// </summary>
    protected VO.RadioButtonGroup oDCFormatRBG;

    /// <summary>
    /// Beginning balance, filled by PBRecalc.
    /// </summary>
    protected XNumberSLE oDCBegBalSLE;

    protected VO.PushButton oCCPBRecalc;

    protected VO.GroupBox oDCBegBalGB;

    protected XPushButton oCCPBDisplay;

    protected XPushButton oCCPBCancelAbort;

    /// <summary>
    /// Its range is reset for each transaction file, and it advances once per record visited,
    /// whether or not the record is selected.
    /// </summary>
    protected XProgressBar oDCPrintBar;

    /// <summary>
    /// Running count and total of the file being scanned; the disbursement pass starts again from
    /// zero.
    /// </summary>
    protected XFixedText10 oDCFxRecords;

    protected XFixedText10 oDCFxTotal;

    protected XFixedText10 oDCTotalFx;

    protected XFixedText10 oDCRecordsFx;

    /// <summary>
    /// Account master, ordered by FILE and positioned by account number to read each transaction's
    /// account key and name.
    /// </summary>
    private XUseFile oIvMaster;

    /// <summary>
    /// Supplementary account data, read only for the candidate info column of audit rows.
    /// </summary>
    private XUseFile oIvMasSup;

    /// <summary>
    /// Receipt transactions, scanned in DATE order; BuildReport may also rewrite the category of
    /// some rows.
    /// </summary>
    private XUseFile oIvRopnKsh;

    /// <summary>
    /// Disbursement transactions, scanned in DATE order.
    /// </summary>
    private XUseFile oIvEopnKsh;

    /// <summary>
    /// Work file indexed by SCHFORM; it is cleared each run and handed to the print window.
    /// </summary>
    private XUseFile oIvTemxxx;

    /// <summary>
    /// Audit rows laid out by aStructure, shown in a browser instead of being printed.
    /// </summary>
    private XBrowserFile oIvBrwxxx;

    /// <summary>
    /// Returns false when aborted or when no record was counted (receipts of type EA are itemized
    /// but not counted); PrintDisplay then stops. Otherwise it returns true. Receipts are scanned
    /// first, and disbursements only if no abort occurred.
    /// </summary>
    public virtual __Usual BuildReport(params __Usual[] args)
    {
        uint nRec;
        uint nOrderKeyNo;
        uint nAno;
        uint nRecCount;
        __Float nTot;
        uint nDisbCount;
        __Float nDisbTot;
        uint nGroupCnt;
        __Float nGroupAmt;
        string cCat = "";
        string cCCI = "";
        string cKey = "";
        string cRDType = "";
        __Date dDate1;
        __Date dDate2;
        string cSchForm = "";

        oDCFxHelp.Buffer = "Generating Report";

        // Format values are compared inexactly; any value other than "S" or "A" leaves both flags
        // false and gives the detail path.
        bool lSummary = __Usual.__InexactEquals(oDCFormatRBG.Value, "S");
        bool lAudit = __Usual.__InexactEquals(oDCFormatRBG.Value, "A");

        dDate1 = (__Date)oDCDate1SLE.Buffer;
        dDate2 = (__Date)oDCDate2SLE.Buffer;

        // Receipts
        oIvRopnKsh.SetOrder("DATE");

        // An empty date falls back to the first or last receipt date, so a blank range spans the
        // whole receipt file.
        if (RT.Empty(dDate1))
        {
            oIvRopnKsh.GoTop();
            dDate1 = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
        }

        if (RT.Empty(dDate2))
        {
            oIvRopnKsh.GoBottom();
            dDate2 = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
        }

        // DToS gives a YYYYMMDD key matching the DATE order. The index position and record number
        // saved here mark where the scan starts; nRec is needed because the next seek moves the
        // cursor.
        oIvRopnKsh.Seek(RT.DToS(dDate1), true, false);
        nOrderKeyNo = (uint)oIvRopnKsh.OrderKeyNo();
        nRec = (uint)oIvRopnKsh.RecNo;
        cSchForm = (string)oDCCatSLE.Buffer;

        // This second seek finds the end of the range to size the progress bar; when its key
        // position differs from the start, the cursor is stepped back one record.
        oIvRopnKsh.Seek(RT.DToS(dDate2), true, true);
        if (__Usual.__InexactNotEquals(oIvRopnKsh.OrderKeyNo(), (__Usual)nOrderKeyNo))
        {
            oIvRopnKsh.Skip(-1);
        }

        oDCPrintBar.UnitSize = 1;
        // The bar spans the key positions from start to end inclusive: start 40 and end 52 give a
        // range of 1 to 13.
        oDCPrintBar.Range32 = new Range(1, oIvRopnKsh.OrderKeyNo() - (__Usual)nOrderKeyNo + (__Usual)1);
        oDCPrintBar.Position = 1;
        oDCPrintBar.Show();

        oDCFxHelp.Buffer = "Checking Receipts";
        // Return to the first record of the range saved above.
        oIvRopnKsh.GoTo(nRec);

        nRecCount = 0;
        nTot = (__Float)0;
        // The scan stops at the first date past dDate2 or at end of file; the DATE order keeps
        // later records out.
        while ((__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && ! (bool)oIvRopnKsh.EoF)
        {
            // DoEvents lets a Cancel click be processed, so PBCancelAbort can set lAbortWindow in
            // the middle of the scan.
            RT.DoEvents();

            if (lAbortWindow)
            {
                break;
            }

            // This side effect runs before and apart from the format and filter tests. A receipt
            // of category "11A  " above 200, dated after the closing date and in the current
            // branch, is rewritten as "11AI" with today's DToS plus the 24-hour time and this log
            // tag.
            if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._ocat), "11A  ") &&
                oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt) > (__Usual)200 &&
                (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) > Rpt.GLOdCLOSDATE &&
                __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._fbranch), (__Usual)Rpt.GLOnBRANCHNO))
            {
                // RecLock and RecUnLock bracket the three writes to the shared receipt file.
                oIvRopnKsh.RecLock();
                oIvRopnKsh.FIELDPUT(FormFieldSymbols._ocat, "11AI");
                oIvRopnKsh.FIELDPUT(FormFieldSymbols._fdt, RT.DToS(RT.Today()) + Core.Time24());
                oIvRopnKsh.FIELDPUT(FormFieldSymbols._olog, "FormSchRepPrint");
                oIvRopnKsh.RecUnLock();
            }

            // Detail and audit: every selected record is itemized, but only non-EA records add to
            // the count and total.
            if (! lSummary)
            {
                if ((bool)ChildSelect(oIvRopnKsh, cSchForm))
                {
                    if (__Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._otype), "EA"))
                    {
                        nRecCount = nRecCount + 1;
                        nTot = nTot + (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                    }
                    // In audit format the row goes to the browse file, otherwise to the work file.
                    TemItemize("C", oIvRopnKsh, lAudit);
                }
                // Advance and skip happen for every record, so the bar follows the key range.
                oDCPrintBar.Advance(1);
                oIvRopnKsh.Skip(1);
            }
            else
            {
                // Summary: gather the consecutive run of records that share account number,
                // category, CCI and type. Because the scan is in date order, the same combination
                // can form several runs; TemSummarize merges them in the work file.
                nAno = (uint)oIvRopnKsh.FIELDGET(FormFieldSymbols._oano);
                // The account's key chooses which work-file columns TemSummarize updates.
                oIvMaster.Seek(nAno, false, false);
                cKey = (string)oIvMaster.FIELDGET(FormFieldSymbols._fkey);
                cCat = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._ocat);
                cCCI = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._occi);
                cRDType = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._otype);
                nGroupAmt = (__Float)0;
                nGroupCnt = 0;
                // Each pass of this loop skips one record, so the outer loop resumes at the first
                // record after the run.
                while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._oano), (__Usual)nAno) &&
                       __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._ocat), cCat) &&
                       __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._occi), cCCI) &&
                       __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._otype), cRDType) &&
                       (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 &&
                       ! (bool)oIvRopnKsh.EoF)
                {
                    if ((bool)ChildSelect(oIvRopnKsh, cSchForm))
                    {
                        if (__Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._otype), "EA"))
                        {
                            nRecCount = nRecCount + 1;
                            nTot = nTot + (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                            nGroupCnt = nGroupCnt + 1;
                            nGroupAmt = nGroupAmt + (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                        }
                    }
                    oDCPrintBar.Advance(1);
                    oIvRopnKsh.Skip(1);
                }
                // A run with no selected non-EA record leaves no summary row.
                if (nGroupCnt != 0)
                {
                    TemSummarize("C", cKey, cCat, cCCI, cRDType, nGroupCnt, nGroupAmt, oIvRopnKsh);
                }
            }

            // Str2 gives a 7-wide count, and Str3 gives a 10-wide total with 2 decimals; for
            // example, 1234.5 shows as "   1234.50".
            oDCFxRecords.Buffer = RT.Str2((__Float)nRecCount, 7u);
            oDCFxTotal.Buffer = RT.Str3(nTot, 10u, 2u);
        }

        // An abort during receipts skips both the disbursement pass and the empty-result check, so
        // the method returns false.
        if (! lAbortWindow)
        {
            // Disbursements
            oIvEopnKsh.SetOrder("DATE");

            // dDate1 and dDate2 were already filled from the receipt file; these fallbacks take
            // effect only if that left them empty.
            if (RT.Empty(dDate1))
            {
                oIvEopnKsh.GoTop();
                dDate1 = (__Date)oIvEopnKsh.FIELDGET(FormFieldSymbols._odate);
            }

            if (RT.Empty(dDate2))
            {
                oIvEopnKsh.GoBottom();
                dDate2 = (__Date)oIvEopnKsh.FIELDGET(FormFieldSymbols._odate);
            }

            // Same range sizing and positioning as for receipts, on the disbursement file.
            oIvEopnKsh.Seek(RT.DToS(dDate1), true, false);
            nOrderKeyNo = (uint)oIvEopnKsh.OrderKeyNo();
            nRec = (uint)oIvEopnKsh.RecNo;

            oIvEopnKsh.Seek(RT.DToS(dDate2), true, true);
            if (__Usual.__InexactNotEquals(oIvEopnKsh.OrderKeyNo(), (__Usual)nOrderKeyNo))
            {
                oIvEopnKsh.Skip(-1);
            }

            oDCPrintBar.UnitSize = 1;
            oDCPrintBar.Range32 = new Range(1, oIvEopnKsh.OrderKeyNo() - (__Usual)nOrderKeyNo + (__Usual)1);
            oDCPrintBar.Position = 1;
            oDCPrintBar.Show();

            oDCFxHelp.Buffer = "Checking Disbursements";
            // Return to the first disbursement of the range.
            oIvEopnKsh.GoTo(nRec);

            nDisbCount = 0;
            nDisbTot = (__Float)0;
            while ((__Date)oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && ! (bool)oIvEopnKsh.EoF)
            {
                RT.DoEvents();

                if (lAbortWindow)
                {
                    break;
                }

                // Unlike receipts, there is no EA exclusion here: every selected record is counted
                // and itemized.
                if (! lSummary)
                {
                    if ((bool)ChildSelect(oIvEopnKsh, cSchForm) &&
                        __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._fbranch), (__Usual)Rpt.GLOnBRANCHNO))
                    {
                        nDisbCount = nDisbCount + 1;
                        nDisbTot = nDisbTot + (__Float)oIvEopnKsh.FIELDGET(FormFieldSymbols._oamt);
                        TemItemize("D", oIvEopnKsh, lAudit);
                    }
                    oDCPrintBar.Advance(1);
                    oIvEopnKsh.Skip(1);
                }
                else
                {
                    // Same run grouping as for receipts, with "D" marking disbursement rows.
                    nAno = (uint)oIvEopnKsh.FIELDGET(FormFieldSymbols._oano);
                    oIvMaster.Seek(nAno, false, false);
                    cKey = (string)oIvMaster.FIELDGET(FormFieldSymbols._fkey);
                    cCat = (string)oIvEopnKsh.FIELDGET(FormFieldSymbols._ocat);
                    cCCI = (string)oIvEopnKsh.FIELDGET(FormFieldSymbols._occi);
                    cRDType = (string)oIvEopnKsh.FIELDGET(FormFieldSymbols._otype);
                    nGroupAmt = (__Float)0;
                    nGroupCnt = 0;
                    while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._oano), (__Usual)nAno) &&
                           __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._ocat), cCat) &&
                           __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._occi), cCCI) &&
                           __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._otype), cRDType) &&
                           (__Date)oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 &&
                           ! (bool)oIvEopnKsh.EoF)
                    {
                        if ((bool)ChildSelect(oIvEopnKsh, cSchForm) &&
                            __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._fbranch), (__Usual)Rpt.GLOnBRANCHNO))
                        {
                            nDisbCount = nDisbCount + 1;
                            nDisbTot = nDisbTot + (__Float)oIvEopnKsh.FIELDGET(FormFieldSymbols._oamt);
                            nGroupCnt = nGroupCnt + 1;
                            nGroupAmt = nGroupAmt + (__Float)oIvEopnKsh.FIELDGET(FormFieldSymbols._oamt);
                        }
                        oDCPrintBar.Advance(1);
                        oIvEopnKsh.Skip(1);
                    }
                    if (nGroupCnt != 0)
                    {
                        TemSummarize("D", cKey, cCat, cCCI, cRDType, nGroupCnt, nGroupAmt, oIvEopnKsh);
                    }
                }

                // From here the display shows disbursement figures only; receipt figures were
                // shown during the first pass.
                oDCFxRecords.Buffer = RT.Str2((__Float)nDisbCount, 7u);
                oDCFxTotal.Buffer = RT.Str3(nDisbTot, 10u, 2u);
            }

            // When no records are found the method returns false, and PrintDisplay then stops
            // without printing or browsing.
            if (nRecCount + nDisbCount == 0)
            {
                // The message shows the dates actually scanned, including any filled in from the
                // files.
                Rpt.MsgBox("Nothing found for the period " + RT.DToC(dDate1) + " to " + RT.DToC(dDate2), "Nothing Found");
                return false;
            }
        }

        return ! lAbortWindow;
    }

    /// <summary>
    /// Keeps the itemized and earmark boxes in step with the format: choosing summary clears and
    /// disables them, and choosing detail or audit enables them again. The base handler runs first,
    /// and SkipEdit suppresses the adjustment.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] args)
    {
        // The event argument is optional; oControl stays null when none is passed.
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl = null;

        if (__Usual.ToObject(oControlEvent) != null)
        {
            oControl = (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }

        base.ButtonClick(oControlEvent);

        if (! (bool)SkipEdit)
        {
            if (__Usual.__InexactEquals(oControl.NameSym, (__Usual)FormFieldSymbols._summaryrb))
            {
                if (__Usual.__InexactEquals(oCCSummaryRB.Value, true))
                {
                    oDCItemizedCBX.Checked = false;
                    oDCItemizedCBX.Disable();
                    oDCEarmarkCBX.Checked = false;
                    oDCEarmarkCBX.Disable();
                }
            }
            else if (__Usual.__InexactEquals(oControl.NameSym, (__Usual)FormFieldSymbols._detailrb))
            {
                if (__Usual.__InexactEquals(oCCDetailRB.Value, true))
                {
                    oDCItemizedCBX.Enable();
                    oDCEarmarkCBX.Enable();
                }
            }
            else if (__Usual.__InexactEquals(oControl.NameSym, (__Usual)FormFieldSymbols._auditrb))
            {
                if (__Usual.__InexactEquals(oCCAuditRB.Value, true))
                {
                    oDCItemizedCBX.Enable();
                    oDCEarmarkCBX.Enable();
                }
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// While the report is built there is no print window yet, so Cancel raises the abort flag that
    /// BuildReport checks; once printing has started the base asks the print window to stop.
    /// </summary>
    public override __Usual PBCancelAbort(params __Usual[] args)
    {
        if (lStartPrn && oPrintWindow == null)
        {
            lAbortWindow = true;
            return __Usual._NIL;
        }

        return base.PBCancelAbort(args);
    }

    /// <summary>
    /// Decides whether the current record of oServer belongs in the report, reading fields
    /// late-bound so that either transaction file works. The tests run in order: branch, then
    /// category against cSchForm, then the child flag with CCI. Example: with cSchForm empty, a
    /// matching branch, child "X" and CCI "A1", the result is true.
    /// </summary>
    public virtual __Usual ChildSelect(params __Usual[] args)
    {
        __Usual oServer = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual cSchForm = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

        // Return true if it is a branch office receipt/expenditure
        if (__Usual.__InexactNotEquals(RT.__InternalSend(oServer, "FIELDGET", new __Usual[] { FormFieldSymbols._fbranch }), (__Usual)Rpt.GLOnBRANCHNO))
        {
            return false;
        }

        // Select only those entries that match this schedule form
        if (! RT.Empty(cSchForm) &&
            __Usual.__InexactNotEquals(RT.__InternalSend(oServer, "FIELDGET", new __Usual[] { FormFieldSymbols._ocat }), cSchForm))
        {
            return false;
        }

        // avoid FEC CCI
        if (__Usual.__InexactEquals(RT.__InternalSend(oServer, "FIELDGET", new __Usual[] { FormFieldSymbols._ochild }), "X") &&
            RT.Empty(RT.__InternalSend(oServer, "FIELDGET", new __Usual[] { FormFieldSymbols._occi })))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Argument 0 locks the inputs and shows the progress figures and bar; 3 locks the inputs only;
    /// any other value unlocks them and hides the progress items. Unlocking reapplies the summary
    /// rule for the two checkboxes, as ButtonClick does.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParAct, (__Usual)0) ||
            __Usual.__InexactEquals(nParAct, (__Usual)3))
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCFormatRBG.Disable();
            oDCCatSLE.Disable();
            oDCItemizedCBX.Disable();
            oDCEarmarkCBX.Disable();
            oDCBegBalSLE.Disable();
            oCCPBRecalc.Disable();
            oDCBegBalGB.Disable();

            if (__Usual.__InexactEquals(nParAct, (__Usual)0))
            {
                oDCRecordsFx.Show();
                oDCTotalFx.Show();
                oDCFxRecords.Show();
                oDCFxTotal.Show();
                oDCPrintBar.Show();
            }
        }
        else
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCFormatRBG.Enable();
            oDCCatSLE.Enable();

            if (__Usual.__InexactEquals(oDCFormatRBG.Value, "S"))
            {
                oDCItemizedCBX.Checked = false;
                oDCItemizedCBX.Disable();
                oDCEarmarkCBX.Checked = false;
                oDCEarmarkCBX.Disable();
            }
            else
            {
                oDCItemizedCBX.Enable();
                oDCEarmarkCBX.Enable();
            }

            oDCBegBalSLE.Enable();
            oCCPBRecalc.Enable();
            oDCBegBalGB.Enable();

            oDCRecordsFx.Hide();
            oDCTotalFx.Hide();
            oDCFxRecords.Hide();
            oDCFxTotal.Hide();
            oDCPrintBar.Hide();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds a list of the codes of every account in GLOoIVGLACCT flagged cash "Y", each code
    /// followed by "~" (codes 1010 and 1020 give "1010~1020~"). It writes XBalanceCalc's result for
    /// that list and the start date into the beginning balance.
    /// </summary>
    public virtual __Usual PBRecalc(params __Usual[] args)
    {
        string cCash = "";

        oDCFxHelp.Buffer = "Checking cash account balances";

        // The inputs are locked during the scan, without showing the progress items, and unlocked
        // afterwards.
        EnableDisableControls(3);

        cCash = Core.Space(0);

        // Scans the whole account file from the top, whatever its current position.
        Rpt.GLOoIVGLACCT.GoTop();
        while (! (bool)Rpt.GLOoIVGLACCT.EoF)
        {
            if (__Usual.__InexactEquals(Rpt.GLOoIVGLACCT.FIELDGET(FormFieldSymbols._fcash), "Y"))
            {
                cCash = cCash + (string)Rpt.GLOoIVGLACCT.FIELDGET(FormFieldSymbols._fcode) + "~";
            }
            Rpt.GLOoIVGLACCT.Skip(1);
        }

        oDCBegBalSLE.Buffer = Rpt.XBalanceCalc(cCash, (__Date)oDCDate1SLE.Buffer);

        EnableDisableControls(1);

        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the caption, the default summary format, the default dates and the control links, and
    /// defines aStructure, the column layout of the audit browse file.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oWindow = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual iCtlID = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual uExtra = nArgs >= 3 ? args[2] : __Usual._NIL;

        // Change titles for FUMG
        if (Core.Instr((string)Rpt.GLOoIVBRANCH.FIELDGET(FormFieldSymbols._f20fed), "FUMG"))
        {
            this.Caption = "Summary by FEC Line Number";
        }
        else
        {
            this.Caption = "Summary by " + Rpt.XStateCode(Rpt.GLOcBRNSTATE) + " " + Rpt.GLOcSCHFORM;
        }

        oDCFormatRBG.Value = "S";
        oDCCatSLE.DescControl = oDCCatDSLE;
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;
        oDCCatSLE.ParentFx = oDCFxHelp;
        oDCCatDSLE.ParentFx = oDCFxHelp;
        oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report.";
        oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report.";
        // The start date defaults to the first day of the current year, built from a 4-wide year,
        // and the end date defaults to today.
        oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2((__Float)RT.Year(RT.Today()), 4u));
        oDCDate2SLE.Buffer = RT.Today();

        // Each row holds name, type, length, decimals and column label; PrintDisplay uses the
        // labels as the browse field list. Names are padded to nine characters.
        aStructure = new __Array(new __Usual[0]);
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BANO     ", "N", 7, 0, "File Number" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BNAME    ", "C", 60, 0, "Name" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BADDRESS1", "C", 40, 0, "Address 1" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BADDRESS2", "C", 34, 0, "Address 2" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BCITY    ", "C", 22, 0, "City" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BSTATE   ", "C", 2, 0, "State" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BZIP     ", "C", 10, 0, "Zip" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BOCCU    ", "C", 38, 0, "Occupation" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BEMPLOYER", "C", 40, 0, "Employer" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BTYPE    ", "C", 2, 0, "Type" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BFORM    ", "C", 8, 0, "Form" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BDRCR    ", "C", 1, 0, "C or D" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BDATE    ", "D", 8, 0, "Date" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BDATE2   ", "D", 8, 0, "Date 2" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BCONT_AMT", "N", 12, 2, "Receipt Amt" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BDISB_AMT", "N", 12, 2, "Exp. Amount" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BMEMO_AMT", "N", 12, 2, "Memo Amount" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BCHECK   ", "C", 8, 0, "Check" }));
        // The category column is labelled with the current schedule form text.
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BCAT     ", "C", 5, 0, Rpt.GLOcSCHFORM }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BELECTION", "C", 5, 0, "Election" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BEVENT   ", "C", 10, 0, "Event" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BITEMCODE", "C", 10, 0, "Item Code" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BPURPOSE ", "C", 50, 0, "Purpose" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BFEC_CAT ", "C", 3, 0, "Category" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BTRANS   ", "C", 20, 0, "Transaction" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BBACKREF ", "N", 7, 0, "Back-Ref" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BCHILD   ", "C", 1, 0, "Child" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BMEMOX   ", "C", 1, 0, "Memo" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BMEMOTEXT", "C", 100, 0, "Memo Text" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BFEC_ID  ", "C", 11, 0, "FEC ID" }));
        RT.AAdd(aStructure, new __Array(new __Usual[] { "BCANDINFO", "C", 55, 0, "Candidate Info" }));

        return __Usual._NIL;
    }

    /// <summary>
    /// Runs one report: opens files, resets the work files, builds, then prints or browses. Returns
    /// false on a run already in progress, a failed open, or an empty or aborted build; returns
    /// true after output.
    /// </summary>
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        __Array aFieldList;
        uint nLoop;

        if (lStartPrn)
        {
            return false;
        }

        // Inputs are locked before the files open, and each failure path below unlocks them again.
        EnableDisableControls(0);

        // Open files
        if (oIvMaster == null)
        {
            oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
            if (! (bool)oIvMaster.Used)
            {
                oIvMaster = null;
                EnableDisableControls(1);
                return false;
            }
            oIvMaster.SetOrder("FILE");
        }

        if (oIvMasSup == null)
        {
            oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
            if (! (bool)oIvMasSup.Used)
            {
                oIvMasSup = null;
                EnableDisableControls(1);
                return false;
            }
        }

        if (oIvRopnKsh == null)
        {
            oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
            if (! (bool)oIvRopnKsh.Used)
            {
                oIvRopnKsh = null;
                EnableDisableControls(1);
                return false;
            }
        }

        if (oIvEopnKsh == null)
        {
            oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
            if (! (bool)oIvEopnKsh.Used)
            {
                oIvEopnKsh = null;
                EnableDisableControls(1);
                return false;
            }
        }

        // From here PBCancelAbort treats Cancel as an abort of the build.
        lStartPrn = true;
        // A Cancel pressed during the build stops this run only, and no print window is running
        // until the build is done.
        lAbortWindow = false;
        oPrintWindow = null;

        // Create or re-set work file
        if (oIvTemxxx == null)
        {
            // The work file is created on the first run and indexed through XCdxTemxxx; later runs
            // empty it with Zap instead.
            oIvTemxxx = new XUseFile("IVTEM000", "IVTEM000", false, false, 0);
            Rpt.XCdxTemxxx(oIvTemxxx, "SCHFORM");
        }
        else
        {
            oIvTemxxx.Zap();
        }
        // SCHFORM order is what TemSummarize's seeks on the composite key run against.
        oIvTemxxx.SetOrder("SCHFORM");

        // Report number passed to FormSchRepPrint.
        nReportNo = 211;

        // Create or re-set work file browser
        if (oIvBrwxxx == null)
        {
            oIvBrwxxx = new XBrowserFile(aStructure);
        }
        else
        {
            oIvBrwxxx.Zap();
        }

        // Build report
        if (! (bool)BuildReport())
        {
            // lStartPrn must be cleared here as well, or every later run would be refused at the
            // top.
            lStartPrn = false;
            EnableDisableControls(1);
            return false;
        }

        // Set structure of report
        aFieldList = new __Array(new __Usual[0]);
        // Collects element index 4 of each aStructure row, the column label, for example "File
        // Number".
        for (nLoop = 1; nLoop <= RT.ALen(aStructure); nLoop += 1)
        {
            RT.AAdd(aFieldList, aStructure[(int)nLoop - 1, 4]);
        }

        // Audit format shows the browse file; the other formats print the work file.
        if (__Usual.__InexactEquals(oDCFormatRBG.Value, "A"))
        {
            // Show browse window
            ShowDbBrowser(oIvBrwxxx, aFieldList, true);
        }
        else
        {
            // Create print window
            oPrintWindow = new FormSchRepPrint(this, this.Caption, sOutDevice, nReportNo);
            // The print window is driven late-bound: it is checked for validity, given the work
            // file, progress bar and status line, printed, and then destroyed.
            if ((bool)RT.__InternalSend(oPrintWindow, "IsValid", new __Usual[0]))
            {
                // Print report
                RT.__InternalSend(oPrintWindow, "InitValues", new __Usual[] { oIvTemxxx, oDCPrintBar, oDCFxHelp });
                RT.__InternalSend(oPrintWindow, "StartPrinting", new __Usual[] { true });

                RT.__InternalSend(oPrintWindow, "Destroy", new __Usual[0]);
            }
            else
            {
                Rpt.XNotValidPrinterObject((string)this.Caption);
            }
        }

        // Reached after printing, browsing or an invalid printer; the run is over in each case.
        lStartPrn = false;

        oDCFxHelp.Buffer = "FINISHED PRINTING";
        EnableDisableControls(1);

        return true;
    }

    /// <summary>
    /// Writes one row for the current record of oXopn, marked "C" for receipts or "D" for
    /// disbursements. The row goes to the browse file when lBrowser is true, otherwise to the work
    /// file. Both paths first position oIvMaster on the record's account number to read its key and
    /// lookup name.
    /// </summary>
    public virtual __Usual TemItemize(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual lBrowser = nArgs >= 3 ? args[2] : __Usual._NIL;
        string cKey = "";
        string cName = "";
        string cOcccode = "";
        string cEcode = "";
        string cOcc = "";
        string cCandinfo = "";

        // Reads a field late-bound from whichever transaction file was passed.
        __Usual XopnField(__Usual field)
        {
            return RT.__InternalSend(oXopn, "FIELDGET", new __Usual[] { field });
        }

        // This method never issues a message box alert; but a message
        // may be issued by procedures that it calls.

        oIvMaster.Seek(XopnField(FormFieldSymbols._oano), false, false);
        cKey = (string)oIvMaster.FIELDGET(FormFieldSymbols._fkey);
        cName = (string)oIvMaster.FIELDGET(FormFieldSymbols._flookup);

        if ((bool)lBrowser)
        {
            // The shared address values are cleared before XCAddr, so each row starts from blanks.
            cOcc = Core.Space(0);
            Rpt.C_EMPL = Core.Space(0);
            Rpt.C_ZIP = Core.Space(0);
            Rpt.C_STATE = Core.Space(0);
            Rpt.C_CITY = Core.Space(0);
            Rpt.C_ADDR2 = Core.Space(0);
            Rpt.C_ADDR1 = Core.Space(0);
            Rpt.C_EMPL = Core.Space(0);

            // Candidate info stays empty when the account has no supplementary record.
            if ((bool)oIvMasSup.Seek(XopnField(FormFieldSymbols._oano), false, false))
            {
                cCandinfo = (string)oIvMasSup.FIELDGET(FormFieldSymbols._fcandinfo);
            }

            // A key containing "15" also takes the occupation; a key exactly "2" uses address type
            // "T"; every other key uses "H".
            if (Core.Instr(cKey, "15"))
            {
                cOcc = (string)oIvMaster.FIELDGET(FormFieldSymbols._foccu);
                Rpt.XCAddr(oIvMaster, "H");
            }
            else if (cKey == "2")
            {
                Rpt.XCAddr(oIvMaster, "T");
            }
            else
            {
                Rpt.XCAddr(oIvMaster, "H");
            }

            // NoLockAppend adds a blank row, which the FIELDPUT calls below fill.
            oIvBrwxxx.NoLockAppend();

            // The formatted CCI also decides the amount column below.
            cOcccode = Rpt.XSayCCI((string)XopnField(FormFieldSymbols._occi), true, 8);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bano, XopnField(FormFieldSymbols._oano));
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bname, cName);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._baddress1, Rpt.C_ADDR1);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._baddress2, Rpt.C_ADDR2);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bcity, Rpt.C_CITY);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bstate, Rpt.C_STATE);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bzip, Rpt.C_ZIP);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._boccu, cOcc);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bemployer, Rpt.C_EMPL);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bdrcr, cLoop);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._btype, XopnField(FormFieldSymbols._otype));
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bform, cOcccode);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bdate, XopnField(FormFieldSymbols._odate));
            // An empty formatted CCI with a type other than IK puts the amount in the memo column
            // flagged "X"; otherwise the amount goes to the receipt or disbursement column
            // according to cLoop.
            if (RT.Empty(cOcccode) && __Usual.__InexactNotEquals(XopnField(FormFieldSymbols._otype), "IK"))
            {
                oIvBrwxxx.FIELDPUT(FormFieldSymbols._bmemo_amt, XopnField(FormFieldSymbols._oamt));
                oIvBrwxxx.FIELDPUT(FormFieldSymbols._bmemox, "X");
            }
            else
            {
                if (__Usual.__InexactEquals(cLoop, "C"))
                {
                    oIvBrwxxx.FIELDPUT(FormFieldSymbols._bcont_amt, XopnField(FormFieldSymbols._oamt));
                    oIvBrwxxx.FIELDPUT(FormFieldSymbols._bcheck, XopnField(FormFieldSymbols._ocheck));
                }
                else if (__Usual.__InexactEquals(cLoop, "D"))
                {
                    oIvBrwxxx.FIELDPUT(FormFieldSymbols._bdisb_amt, XopnField(FormFieldSymbols._oamt));
                    // Disbursement check numbers are formatted 6 wide, for example 512 becomes "
                    // 512".
                    oIvBrwxxx.FIELDPUT(FormFieldSymbols._bcheck, RT.Str2((__Float)XopnField(FormFieldSymbols._ocheck), 6u));
                }
            }
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bcat, XopnField(FormFieldSymbols._ocat));
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._belection, XopnField(FormFieldSymbols._opgyr));
            if (__Usual.__InexactEquals(cLoop, "D"))
            {
                oIvBrwxxx.FIELDPUT(FormFieldSymbols._bevent, XopnField(FormFieldSymbols._oprog));
            }
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bitemcode, XopnField(FormFieldSymbols._ocode));
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bpurpose, XopnField(FormFieldSymbols._ocommnt));
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bfec_cat, "");
            // Transaction text is the number left-padded with zeros to 7, then "-" and the trimmed
            // second part when present, and for disbursements a third part. Example: 1234, "5",
            // "2" gives "0001234-5-2".
            cEcode = RT.PadL(XopnField(FormFieldSymbols._otrans), 7, "0");
            if (! RT.Empty(XopnField(FormFieldSymbols._otrans2)))
            {
                cEcode = cEcode + "-" + Core.AllTrim((string)XopnField(FormFieldSymbols._otrans2));
                if (__Usual.__InexactEquals(cLoop, "D") &&
                    ! RT.Empty(XopnField(FormFieldSymbols._otrans3)))
                {
                    cEcode = cEcode + "-" + Core.LTrim((string)XopnField(FormFieldSymbols._otrans3));
                }
            }
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._btrans, cEcode);
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bchild, XopnField(FormFieldSymbols._ochild));
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bbackref, XopnField(FormFieldSymbols._obackref));
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bmemotext, "");
            // The ID column from XGetFedID is left unset for keys containing "15".
            if (! Core.Instr(cKey, "15"))
            {
                oIvBrwxxx.FIELDPUT(FormFieldSymbols._bfec_id, Rpt.XGetFedID(oIvMaster));
            }
            oIvBrwxxx.FIELDPUT(FormFieldSymbols._bcandinfo, cCandinfo);
        }
        else
        {
            // Save in work file
            oIvTemxxx.NoLockAppend();
            oIvTemxxx.FIELDPUT(FormFieldSymbols._ttype, cLoop);
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tano, XopnField(FormFieldSymbols._oano));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tcode, XopnField(FormFieldSymbols._ocode));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tdate, XopnField(FormFieldSymbols._odate));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tcci, XopnField(FormFieldSymbols._occi));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tcat, XopnField(FormFieldSymbols._ocat));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tcr, XopnField(FormFieldSymbols._ocr));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tpgyr, XopnField(FormFieldSymbols._opgyr));
            // trec takes the source record number, read late-bound as RECNO.
            oIvTemxxx.FIELDPUT(FormFieldSymbols._trec, RT.IVarGet(__Usual.ToObject(oXopn), "RECNO"));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._ttrans, XopnField(FormFieldSymbols._otrans));
            if (__Usual.__InexactEquals(cLoop, "C"))
            {
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tcheck, XopnField(FormFieldSymbols._ocheck));
            }
            else
            {
                // Disbursement checks are stored 7 wide here and 6 wide in the browse file.
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tcheck, RT.Str2((__Float)XopnField(FormFieldSymbols._ocheck), 7u));
            }
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tcommnt, XopnField(FormFieldSymbols._ocommnt));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tdesc, cName);

            // Handle amounts
            // Multicandidate
            if (Core.Instr(cKey, "15"))
            {
                // The amount column depends on the key: containing "15" uses tamt, exactly "2"
                // uses tamt2, exactly "4" uses tchrg. Any other key stores no amount.
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tamt, XopnField(FormFieldSymbols._oamt));
            }
            // MiniPac E
            else if (cKey == "2")
            {
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tamt2, XopnField(FormFieldSymbols._oamt));
            }
            // Other FEC filers
            else if (cKey == "4")
            {
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tchrg, XopnField(FormFieldSymbols._oamt));
            }

            oIvTemxxx.FIELDPUT(FormFieldSymbols._trdtype, XopnField(FormFieldSymbols._otype));
            oIvTemxxx.FIELDPUT(FormFieldSymbols._tchtype, XopnField(FormFieldSymbols._ochtype));
            if (__Usual.__InexactEquals(cLoop, "D"))
            {
                // Only disbursements carry the program code into tlcode.
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tlcode, XopnField(FormFieldSymbols._oprog));
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Adds a group's count and amount to the work-file row keyed by type, category, CCI and record
    /// type, creating that row first if the seek fails, so repeated runs of one combination merge.
    /// The key picks the column pair: "15" uses trec/tamt, "2" uses trec2/tamt2, "4" uses
    /// ttrans/tchrg. Example: a row holding 2 and 150.00 plus a run of 3 and 75.00 becomes 5 and
    /// 225.00.
    /// </summary>
    public virtual __Usual TemSummarize(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cKey = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cCat = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cCCI = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual cRDType = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual nTemCnt = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual nTemAmt = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual oXopn = nArgs >= 8 ? args[7] : __Usual._NIL;
        try
        {
            // A missing amount argument counts as 0.
            RT.Default(ref nTemAmt, 0);

            // The seek key is the plain concatenation, for example "C" + category + CCI + type.
            if (! (bool)oIvTemxxx.Seek(cLoop + cCat + cCCI + cRDType, false, false))
            {
                // A new row gets only its key fields; its counters are read back as empty before
                // the first addition.
                oIvTemxxx.NoLockAppend();
                oIvTemxxx.FIELDPUT(FormFieldSymbols._ttype, cLoop);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tcat, cCat);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tcci, cCCI);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._trdtype, cRDType);
            }

            // "15" is tested as a substring, and "2" and "4" by inexact equality; any other key
            // changes nothing beyond a possible new row.
            if (Core.Instr((string)cKey, "15"))
            {
                nTemCnt = nTemCnt + oIvTemxxx.FIELDGET(FormFieldSymbols._trec);
                nTemAmt = nTemAmt + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._trec, nTemCnt);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tamt, nTemAmt);
            }
            else if (__Usual.__InexactEquals(cKey, "2"))
            {
                nTemCnt = nTemCnt + oIvTemxxx.FIELDGET(FormFieldSymbols._trec2);
                nTemAmt = nTemAmt + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._trec2, nTemCnt);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tamt2, nTemAmt);
            }
            else if (__Usual.__InexactEquals(cKey, "4"))
            {
                nTemCnt = nTemCnt + oIvTemxxx.FIELDGET(FormFieldSymbols._ttrans);
                nTemAmt = nTemAmt + oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._ttrans, nTemCnt);
                oIvTemxxx.FIELDPUT(FormFieldSymbols._tchrg, nTemAmt);
            }

            return __Usual._NIL;
        }
        finally
        {
            // The updated totals are copied back into args, so a caller passing an array sees the
            // new values.
            if (nArgs >= 6) args[5] = nTemCnt;
            if (nArgs >= 7) args[6] = nTemAmt;
        }
    }

    /// <summary>
    /// Resets the dates to the first day of the current year through today, and unlocks the inputs,
    /// each time the window is about to show.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Set default dates
        oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2((__Float)RT.Year(RT.Today()), 4u));
        oDCDate2SLE.Buffer = RT.Today();

        // Enable controls
        EnableDisableControls(1);

        return true;
    }

    /// <summary>
    /// Closes every file opened by earlier runs; fields still null were never opened and are
    /// skipped.
    /// </summary>
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Close all open files
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvTemxxx != null)
        {
            oIvTemxxx.Close();
        }
        if (oIvBrwxxx != null)
        {
            oIvBrwxxx.Close();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// These getters expose the controls wrapped as __Usual.
    /// </summary>
    public virtual __Usual BegBalSLE
    {
        get
        {
                return (__Usual)oDCBegBalSLE;
        }
    }

    public virtual __Usual CatDSLE
    {
        get
        {
                return (__Usual)oDCCatDSLE;
        }
    }

    public virtual __Usual CategorySLE
    {
        get
        {
                return (__Usual)oDCCatSLE;
        }
    }

    public virtual __Usual Date1SLE
    {
        get
        {
                return (__Usual)oDCDate1SLE;
        }
    }

    public virtual __Usual Date2SLE
    {
        get
        {
                return (__Usual)oDCDate2SLE;
        }
    }

    public virtual __Usual EarmarkCBX
    {
        get
        {
                return (__Usual)oDCEarmarkCBX;
        }
    }

    public virtual __Usual FormatRBG
    {
        get
        {
                return (__Usual)oDCFormatRBG;
        }
    }

    public virtual __Usual FxRecords
    {
        get
        {
                return (__Usual)oDCFxRecords;
        }
    }

    public virtual __Usual FxTotal
    {
        get
        {
                return (__Usual)oDCFxTotal;
        }
    }

    public virtual __Usual ItemizedCBX
    {
        get
        {
                return (__Usual)oDCItemizedCBX;
        }
    }
}
