/*
 * Maintains location code records in the LOC file and shows receipt totals and yearly goals for
 * the selected location. XPreShow opens the files and works out the three previous calendar years.
 * EditChange reacts to typing in the lookup and entry fields and calls LocationTotals, which walks
 * the master and receipt servers to fill the totals labels, the goals labels and the receipt list.
 * PBEdit loads a record into the entry fields; SaveEdits validates through XValidFields, positions
 * or appends through LocSeekAppend, then writes and unlocks the record. RenewWindow returns the
 * window to lookup state, and PrintDisplay runs the code list report and can open the named file
 * afterwards.
 */
using System;
using System.Collections.Generic;
using XSharp;
using VO;
using RtFn = XSharp.RT.Functions;
using CoreFn = XSharp.Core.Functions;
using AppFn = ZipCodes.Functions;
using Win32Fn = VOWin32APILibrary.Functions;

#pragma warning disable CS1591

public partial class LocationCodeWindow : CodeCodeWindow
{
    /// <summary>
    /// Show-window command passed to ShellExecute in PrintDisplay so the opened file appears in a
    /// normal window.
    /// </summary>
    private const int SW_SHOWNORMAL = 1;

    /// <summary>
    /// Lookup field for an existing code. PostInit links it to oDCItemDSLE, and EditChange uses its
    /// text to load totals and enable Edit.
    /// </summary>
    protected XLocationSLE oDCItemCSLE;
    /// <summary>
    /// Entry field for a new or edited code. It is hidden in lookup state, and SaveEdits passes its
    /// buffer to LocSeekAppend.
    /// </summary>
    protected XTextSLE oDCCodeSLE;
    protected XDescControl oDCItemDSLE;
    protected XTextSLE oDCDescSLE;
    protected XTextSLE oDCAddress1SLE;
    protected XTextSLE oDCAddress2SLE;
    protected XTextSLE oDCCitySLE;
    protected XStateSLE oDCStateSLE;
    protected XZipcodeSLE oDCZipSLE;
    protected XPushButton oCCPBReceipts;
    protected XPhoneSLE oDCPhoneSLE;
    protected XCheckBox10 oDCExcelCBX;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBSelect;
    protected XFixedText10Bold oDCCodeFx;
    protected XFixedText10Bold oDCDescFx;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBSaveNew;
    protected XPushButton oCCPBDelete;
    protected XPushButton oCCPBCancelAbort;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText10Bold oDCPhoneFx;
    protected XFixedText10 oDCFxLastYr;
    protected XFixedText10 oDCLastYrFx;
    protected XFixedText10 oDCFxLast;
    protected XFixedText10 oDCLastFx;
    protected XFixedText10 oDCFxSum;
    protected XFixedText10 oDCSumFx;
    protected XFixedText10 oDCFxReceipts;
    protected XFixedText10 oDCReceiptsFx;
    protected XPushButton10 oCCPBGoals;
    protected XFixedText10 oDCFxYear1;
    protected XFixedText oDCFxYr1Goal;
    protected XFixedText10 oDCFxYear2;
    protected XFixedText oDCFxYr2Goal;
    protected XFixedText10 oDCFxYear3;
    protected XFixedText oDCFxYr3Goal;
    protected XFixedText oDCYear1Fx;
    protected XFixedText oDCYear2Fx;
    protected XFixedText oDCYear3Fx;

    /// <summary>
    /// Rows of {trimmed lookup field, receipt date, amount} returned by LocationTotals. PBReceipts
    /// sorts this array in place and hands it to LocationDiag.
    /// </summary>
    private __Array aReceipts;
    /// <summary>
    /// Rows of {year text, goal amount, FOPN record number, one space} built by LocationTotals. The
    /// array is handed to GoalsDiag and read back from it.
    /// </summary>
    private __Array aGoals;
    /// <summary>
    /// FOPN file holding the goals. XPreShow opens it only when GLOcLOCIDXYN is not "N", and
    /// XWindowAxit closes it only if it was opened.
    /// </summary>
    private XUseFile oIvFopnKsh;
    /// <summary>
    /// The three calendar years before today, set in XPreShow. If the current year is N, they are
    /// N-1, N-2 and N-3, and LocationTotals sums receipts into one bucket per year.
    /// </summary>
    private uint nYear1;
    private uint nYear2;
    private uint nYear3;
    /// <summary>
    /// Four-character text of nYear1..3. It is compared with the FOPN year description and shown in
    /// the year labels.
    /// </summary>
    private string cYear1;
    private string cYear2;
    private string cYear3;

    public virtual __Usual ExcelCBX
    {
        // Returns the checkbox control itself wrapped in a __Usual, not its checked state.
        get { return new __Usual((object)oDCExcelCBX); }
    }

    public virtual __Usual FileNameSLE
    {
        // Returns the file-name control itself wrapped in a __Usual, not its text.
        get { return new __Usual((object)oDCFileNameSLE); }
    }

    public override __Usual ButtonClick(params __Usual[] args)
    {
        // A missing or null argument list falls back to NIL, and a null event gives a default
        // control reference.
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oControlEvent);
        VO.Control oControl = (VO.Control)__Usual.ToObject(oEvent != null ? RtFn.IVarGet(oEvent, "Control") : default(__Usual));

        // The base class handles the click first. The checkbox logic below runs only when SkipEdit
        // is false afterwards.
        base.ButtonClick(oControlEvent);
        if (!(bool)SkipEdit)
        {
            if ((__Symbol)oControl.NameSym == SymbolTable._excelcbx)
            {
                if (__Usual.__InexactEquals(oDCExcelCBX.Checked, true))
                {
                    // A default name is filled in only when the field is empty, so a name the user
                    // already typed is kept.
                    if (RtFn.Empty(oDCFileNameSLE.CurrentText))
                    {
                        // Default name is the temp path plus the location label, lower-cased and
                        // with spaces turned into underscores, plus ".csv". For example, a label
                        // "Work Site" gives "work_site.csv" in the temp path.
                        oDCFileNameSLE.Buffer = AppFn.GLOcTEMPPATH + CoreFn.Lower(RtFn.StrTran(AppFn.GLOcLOCLABEL, " ", "_")) + ".csv";
                    }
                    oDCFileNameSLE.Enable();
                    oCCPBSelect.Enable();
                }
                else
                {
                    // Unchecking disables the name field and Select button but leaves the typed
                    // name in place.
                    oDCFileNameSLE.Disable();
                    oCCPBSelect.Disable();
                }
            }
        }
        return __Usual._NIL;
    }

    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oControlEvent);
        object oControl = __Usual.ToObject(oEvent != null ? RtFn.IVarGet(oEvent, "Control") : default(__Usual));

        base.EditChange(oControlEvent);

        // Check to see what they're typing into:

        // CHECK ITEM CODE:
        if ((__Symbol)RtFn.IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
        {
            // A non-empty lookup code enables Edit, remembers the code in cRCode, reloads receipt
            // rows and totals, and shows the goals widgets.
            if (!RtFn.Empty(oDCItemCSLE.TextValue))
            {
                oCCPBEdit.Enable();
                cRCode = (string)oDCItemCSLE.Buffer;
                aReceipts = (__Array)LocationTotals(cRCode);
                ShowHideGoals(1);
            }
            else
            {
                // With an empty lookup code, the totals labels and Receipts button are passed to
                // XLocationTotals with an empty code, and its result replaces aReceipts. The goals
                // widgets are then hidden.
                aReceipts = AppFn.XLocationTotals(CoreFn.Space(0u), oDCFxReceipts,
                                                  oDCFxSum, oDCFxLast,
                                                  oDCFxLastYr, oCCPBReceipts);
                oCCPBEdit.Disable();
                ShowHideGoals(0);
            }
        }
        else
        {
            // CHECK CODE/DESC:
            if ((__Symbol)RtFn.IVarGet(oControl, "NameSym") == SymbolTable._codesle ||
                (__Symbol)RtFn.IVarGet(oControl, "NameSym") == SymbolTable._descsle)
            {
                // In add state both the code and the description must be non-empty. Only then is
                // Save enabled and lCanSave set, so PBSaveNew saves instead of resetting.
                if (!RtFn.Empty(oDCCodeSLE.TextValue) &&
                    !RtFn.Empty(oDCDescSLE.TextValue))
                {
                    cRCode = (string)oDCItemCSLE.Buffer;
                    aReceipts = (__Array)LocationTotals(cRCode);
                    oCCPBSaveNew.Enable();
                    lCanSave = true;
                    // nDisabled holds the last argument given to EnableDisableControls, so the
                    // address controls are enabled once per change from the disabled state.
                    if (nDisabled == 0)
                    {
                        EnableDisableControls(1);
                    }
                }
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // 0 disables the address, phone, file-name and Select controls. Any other value enables
        // address and phone, and enables file name and Select only while the checkbox is checked.
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // Disables some controls if deviating from construct screen:
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            oDCAddress1SLE.Disable();
            oDCAddress2SLE.Disable();
            oDCCitySLE.Disable();
            oDCStateSLE.Disable();
            oDCZipSLE.Disable();
            oDCPhoneSLE.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
        }
        else
        {
            oDCAddress1SLE.Enable();
            oDCAddress2SLE.Enable();
            oDCCitySLE.Enable();
            oDCStateSLE.Enable();
            oDCZipSLE.Enable();
            oDCPhoneSLE.Enable();
            if (__Usual.__InexactEquals(oDCExcelCBX.Checked, true))
            {
                oDCFileNameSLE.Enable();
                oCCPBSelect.Enable();
            }
        }
        // Stored as a byte for EditChange to test. RenewWindow and XPreShow pass 0, which resets
        // it.
        nDisabled = (byte)nParAct;

        return __Usual._NIL;
    }

    public virtual __Usual LocationTotals(params __Usual[] args)
    {
        // This method retrieves totals for a Location code.
        __Usual cCode = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // Returned as is, so it stays null when cCode is empty. In that case nCount stays 0 and
        // the totals labels are hidden and cleared.
        __Array aRtnArr = null;
        string cVrOrder = "";
        string cYrDesc = "";
        string cYrGoals = "";
        string cSkOrder = "";
        __Date dLast = default(__Date);
        __Date dCurYr;
        __Date dReceipt;
        int nCount = 0;
        __Float nTemAmt = default(__Float);
        __Float nCurYrAmt = default(__Float);

        if (!RtFn.Empty(cCode))
        {
            nCount = 0;
            // CToD of blanks gives an empty date, which is earlier than any real date, so the
            // first matching receipt sets dLast.
            dLast = RtFn.CToD(CoreFn.Space(10u));
            __Float nZero = (__Float)0;
            __Float nAmount;
            __Float nYear1Amt = nZero;
            __Float nYear2Amt = nZero;
            __Float nYear3Amt = nZero;
            __Float nGoal1Amt = nZero;
            __Float nGoal2Amt = nZero;
            __Float nGoal3Amt = nZero;
            nCurYrAmt = nZero;
            nTemAmt = nZero;
            aRtnArr = new __Array(new __Usual[0]);
            // Keeps the first six characters of today's date text and appends last year's four
            // digits, giving the same day one year back. Receipts after it add to nCurYrAmt. This
            // relies on a date format whose first six characters are the month and day with
            // separators and whose year comes last.
            dCurYr = RtFn.CToD(CoreFn.SubStr3(RtFn.DToC(RtFn.Today()), 1u, 6u) +
                               RtFn.Str2((__Float)checked(RtFn.Year(RtFn.Today()) - 1u), 4u));

            DbServer oMaster = (DbServer)AppFn.GLOoIVMASTER;
            DbServer oReceipts = (DbServer)AppFn.GLOoIVROPNKSH;
            uint nYr;
            int nAcctNo;

            // Set receipt index to FILE:
            cSkOrder = (string)oReceipts.OrderInfo(RtFn.DBOI_NAME);
            if (cSkOrder != "FILE")
            {
                oReceipts.SetOrder("FILE");
            }
            // Set master index to LOC1 (Location on Main):
            cVrOrder = (string)oMaster.OrderInfo(RtFn.DBOI_NAME);
            if (cVrOrder != "LOC1")
            {
                oMaster.SetOrder("LOC1");
            }

            // First pass: every master record whose main location field matches cCode, read in
            // LOC1 order until the field changes or EoF.
            if ((bool)oMaster.Seek(cCode, false, false))
            {
                while (__Usual.__InexactEquals(oMaster.FIELDGET(SymbolTable._fploc), cCode) && !(bool)oMaster.EoF)
                {
                    nAcctNo = (int)oMaster.FIELDGET(SymbolTable._fano);
                    // The account number is right-aligned in seven characters, so account 123
                    // becomes four spaces then "123". The inner loop stops at the first receipt
                    // with a different account number.
                    if ((bool)oReceipts.Seek(RtFn.Str2((__Float)nAcctNo, 7u), false, false))
                    {
                        for (; __Usual.__InexactEquals(oReceipts.FIELDGET(SymbolTable._oano), nAcctNo) && !(bool)oReceipts.EoF; oReceipts.Skip(1))
                        {
                            dReceipt = (__Date)oReceipts.FIELDGET(SymbolTable._odate);
                            nYr = RtFn.Year(dReceipt);
                            nAmount = (__Float)oReceipts.FIELDGET(SymbolTable._oamt);
                            // Only receipts for the current branch go into the returned rows, the
                            // count, the sum, the last date and the last-year amount. The three
                            // year buckets below take receipts from every branch.
                            if (__Usual.__InexactEquals(oReceipts.FIELDGET(SymbolTable._fbranch), AppFn.GLOnBRANCHNO))
                            {
                                // The row's second element is the receipt date, which PBReceipts
                                // sorts on.
                                RtFn.AAdd(aRtnArr, new __Array(new __Usual[] { CoreFn.RTrim((string)oMaster.FIELDGET(SymbolTable._flookup)), dReceipt, nAmount }));
                                if (dReceipt > dLast)
                                {
                                    dLast = (__Date)oReceipts.FIELDGET(SymbolTable._odate);
                                }
                                if (dReceipt > dCurYr)
                                {
                                    nCurYrAmt += nAmount;
                                }
                                nCount = checked(nCount + 1);
                                nTemAmt += nAmount;
                            }
                            // A receipt falls in a year bucket only when its year equals nYear1,
                            // nYear2 or nYear3. Current-year receipts and older ones fall in none.
                            if (nYr == nYear1)
                            {
                                nYear1Amt += nAmount;
                            }
                            else if (nYr == nYear2)
                            {
                                nYear2Amt += nAmount;
                            }
                            else if (nYr == nYear3)
                            {
                                nYear3Amt += nAmount;
                            }
                        }
                    }
                    oMaster.Skip(1);
                }
            }

            // Location on Site:
            oMaster.SetOrder("LOC2");
            // Second pass: the same totals over master records whose site location field matches,
            // read in LOC2 order.
            if ((bool)oMaster.Seek(cCode, false, false))
            {
                while (__Usual.__InexactEquals(oMaster.FIELDGET(SymbolTable._fsloc), cCode) && !(bool)oMaster.EoF)
                {
                    nAcctNo = (int)oMaster.FIELDGET(SymbolTable._fano);
                    if ((bool)oReceipts.Seek(RtFn.Str2((__Float)nAcctNo, 7u), false, false))
                    {
                        for (; __Usual.__InexactEquals(oReceipts.FIELDGET(SymbolTable._oano), nAcctNo) && !(bool)oReceipts.EoF; oReceipts.Skip(1))
                        {
                            dReceipt = (__Date)oReceipts.FIELDGET(SymbolTable._odate);
                            nYr = RtFn.Year(dReceipt);
                            nAmount = (__Float)oReceipts.FIELDGET(SymbolTable._oamt);
                            if (__Usual.__InexactEquals(oReceipts.FIELDGET(SymbolTable._fbranch), AppFn.GLOnBRANCHNO))
                            {
                                RtFn.AAdd(aRtnArr, new __Array(new __Usual[] { CoreFn.RTrim((string)oMaster.FIELDGET(SymbolTable._flookup)), dReceipt, nAmount }));
                                if (dReceipt > dLast)
                                {
                                    dLast = (__Date)oReceipts.FIELDGET(SymbolTable._odate);
                                }
                                if (dReceipt > dCurYr)
                                {
                                    nCurYrAmt += nAmount;
                                }
                                nCount = checked(nCount + 1);
                                nTemAmt += nAmount;
                            }
                            if (nYr == nYear1)
                            {
                                nYear1Amt += nAmount;
                            }
                            else if (nYr == nYear2)
                            {
                                nYear2Amt += nAmount;
                            }
                            else if (nYr == nYear3)
                            {
                                nYear3Amt += nAmount;
                            }
                        }
                    }
                    oMaster.Skip(1);
                }
            }

            // Goals are read and the goal indicators updated only when GLOcLOCIDXYN is "Y". aGoals
            // is rebuilt from empty on each call.
            if (RtFn.__StringEquals(AppFn.GLOcLOCIDXYN, "Y"))
            {
                aGoals = new __Array(new __Usual[0]);
                // oIvFopnKsh was set to CODE order in XPreShow. Records for this code from other
                // branches are skipped.
                if ((bool)oIvFopnKsh.Seek(cCode, false, false))
                {
                    while (__Usual.__InexactEquals(oIvFopnKsh.FIELDGET(SymbolTable._ocode), cCode) && !(bool)oIvFopnKsh.EoF)
                    {
                        if (__Usual.__InexactEquals(oIvFopnKsh.FIELDGET(SymbolTable._fbranch), AppFn.GLOnBRANCHNO))
                        {
                            cYrDesc = (string)oIvFopnKsh.FIELDGET(SymbolTable._oudef);
                            RtFn.AAdd(aGoals, new __Array(new __Usual[] { cYrDesc, oIvFopnKsh.FIELDGET(SymbolTable._oamt),
                                                                          oIvFopnKsh.RecNo, CoreFn.Space(1u) }));

                            // A goal whose year text matches none of cYear1..3 is kept in aGoals
                            // but sets no indicator. A later record for the same year overwrites
                            // an earlier amount.
                            if (RtFn.__StringEquals(cYrDesc, cYear3))
                            {
                                nGoal3Amt = (__Float)oIvFopnKsh.FIELDGET(SymbolTable._oamt);
                            }
                            else if (RtFn.__StringEquals(cYrDesc, cYear2))
                            {
                                nGoal2Amt = (__Float)oIvFopnKsh.FIELDGET(SymbolTable._oamt);
                            }
                            else if (RtFn.__StringEquals(cYrDesc, cYear1))
                            {
                                nGoal1Amt = (__Float)oIvFopnKsh.FIELDGET(SymbolTable._oamt);
                            }
                        }
                        oIvFopnKsh.Skip(1);
                    }
                }
                // Each year label shows that year's receipt total from NtoC with width 10 and 2
                // decimals, left-trimmed.
                oDCFxYear1.Buffer = CoreFn.LTrim(AppFn.NtoC(nYear1Amt, 10, 2));
                oDCFxYear2.Buffer = CoreFn.LTrim(AppFn.NtoC(nYear2Amt, 10, 2));
                oDCFxYear3.Buffer = CoreFn.LTrim(AppFn.NtoC(nYear3Amt, 10, 2));
                // Determine if we met goals or not
                oDCFxYr1Goal.Buffer = nGoal1Amt == (__Float)0 ? CoreFn.Space(0u) : nGoal1Amt < nYear1Amt ? "FS +" :
                                      nGoal1Amt == nYear1Amt ? "Yes" : "FS -";
                oDCFxYr2Goal.Buffer = nGoal2Amt == (__Float)0 ? CoreFn.Space(0u) : nGoal2Amt < nYear2Amt ? "FS +" :
                                      nGoal2Amt == nYear2Amt ? "Yes" : "FS -";
                oDCFxYr3Goal.Buffer = nGoal3Amt == (__Float)0 ? CoreFn.Space(0u) : nGoal3Amt < nYear3Amt ? "FS +" :
                                      nGoal3Amt == nYear3Amt ? "Yes" : "FS -";
                cYrGoals = CoreFn.Space(0u);
                uint nLen = RtFn.ALen(aGoals);
                if (nLen != 0u)
                {
                    // Tooltip is a header line, then one CRLF-separated line per goal with the
                    // year text and the amount in a 10-wide, 2-decimal field. For example, a goal
                    // of 1500 appears as "   1500.00" after its year.
                    cYrGoals = "Year    Goal";
                    for (uint nY = 1u; nY <= nLen; nY = checked(nY + 1u))
                    {
                        cYrGoals = (string)((__Usual)cYrGoals + ((__Usual)"\r\n" + aGoals[checked((int)nY) - 1, 0] +
                                            (__Usual)RtFn.Str3((__Float)aGoals[checked((int)nY) - 1, 1], 10u, 2u)));
                    }
                }
                oCCPBGoals.ToolTipText = cYrGoals;
            }

            // Restore index order:
            if (cSkOrder != "FILE")
            {
                oReceipts.SetOrder(cSkOrder);
            }

            // The master order is always reset, because the second pass left it at LOC2 even when
            // it started at LOC1.
            if (cVrOrder != "LOC1")
            {
                oMaster.SetOrder(cVrOrder);
            }
            else
            {
                oMaster.SetOrder("LOC1");
            }
        }

        // With at least one branch receipt the totals are shown; the count picture "999,999" turns
        // 1234 into "  1,234". Otherwise the labels are hidden and cleared and the Receipts button
        // is disabled.
        if (nCount > 0)
        {
            oDCFxReceipts.Show();
            oDCFxSum.Show();
            oDCFxLast.Show();
            oDCFxLastYr.Show();
            oDCFxReceipts.CurrentText = RtFn.Transform((__Float)nCount, "999,999");
            oDCFxSum.CurrentText = RtFn.Transform(nTemAmt, "999,999.99");
            oDCFxLast.CurrentText = RtFn.DToC(dLast);
            oDCFxLastYr.CurrentText = RtFn.Transform(nCurYrAmt, "999,999.99");
            oCCPBReceipts.Enable();
        }
        else
        {
            oDCFxReceipts.Hide();
            oDCFxSum.Hide();
            oDCFxLast.Hide();
            oDCFxLastYr.Hide();
            oDCFxReceipts.CurrentText = CoreFn.Space(0u);
            oDCFxSum.CurrentText = CoreFn.Space(0u);
            oDCFxLast.CurrentText = CoreFn.Space(0u);
            oDCFxLastYr.CurrentText = CoreFn.Space(0u);
            oCCPBReceipts.Disable();
        }

        return aRtnArr;
    }

    /// <summary>
    /// Returns the record number positioned and locked for writing, or 0 when the save must stop.
    /// nEditMode 0 means add and 1 means edit; an add finding the code, or an edit not finding it,
    /// reports an index problem.
    /// </summary>
    public virtual __Usual LocSeekAppend(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cCode = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cDesc = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cDescription = nArgs >= 3 ? args[2] : __Usual._NIL;
        ushort uRecno;

        oIvServer.SetOrder("CODE");

        if ((bool)oIvServer.Seek(cCode, false, false))
        {
            if (nEditMode == 0)
            {
                AppFn.MsgBox("You're trying to add a code that, according to the system, already exists.  " +
                    "This could be an indexing problem.  Please run File Reorganization and try again.  " +
                    "If you get this same message again, call for technical support.", "File Problem");
                return 0;
            }

            // The record number is remembered before switching to DESC order, because that seek
            // moves the record pointer. GoTo returns to it.
            uRecno = (ushort)oIvServer.RecNo;
            oIvServer.SetOrder("DESC");
            // The description is upper-cased for the seek. The duplicate-description question runs
            // only on this edit path and only when a different code has that description.
            if ((bool)oIvServer.Seek(CoreFn.Upper((string)cDesc), false, false))
            {
                if (__Usual.__InexactNotEquals(oIvServer.FIELDGET(SymbolTable._fcode), cCode))
                {
                    if (!AppFn.YesNoBox((__Usual)"There's already a " + cDescription + (__Usual)" code with the description " +
                        (__Usual)CoreFn.RTrim((string)cDesc) + (__Usual)".  The code is " +
                        (__Usual)CoreFn.RTrim((string)oIvServer.FIELDGET(SymbolTable._fcode)) + (__Usual)".  " +
                        "Do you wish to continue?", "Duplicate Codes"))
                    {
                        return 0;
                    }
                }
            }
            oIvServer.GoTo(uRecno);
            // SaveEdits releases this lock with RecUnLockCommit after writing the fields.
            oIvServer.RecLock(uRecno);
        }
        else
        {
            if (nEditMode == 1)
            {
                AppFn.MsgBox("You're trying to edit an existing code that, according to the system, doesn't exist.  " +
                    "This could be an indexing problem.  Please run File Reorganization and try again.  " +
                    "If you get this same message again, call for technical support.", "File Problem");
                return 0;
            }

            // Appends a locked record and writes the code into it at once. The record number is
            // taken right after the append.
            oIvServer.LockAppend();
            uRecno = (ushort)oIvServer.RecNo;
            oIvServer.FIELDPUT(SymbolTable._fcode, cCode);
            oIvServer.XReplQ();
        }

        return uRecno;
    }

    public virtual __Usual PBEdit(params __Usual[] args)
    {
        // Edit mode.
        string cTel = "";

        // Switches the button to Save and sets lCanSave before the seek, so these stay set even
        // when the record is not found.
        oCCPBSaveNew.Caption = "Save";
        lCanSave = true;
        oCCPBEdit.Disable();
        oCCPBDisplay.Disable();

        // The entry fields take the code and description from the lookup controls. cRCode follows
        // the code.
        oDCCodeSLE.Buffer = oDCItemCSLE.Buffer;
        cRCode = (string)oDCCodeSLE.Buffer;

        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;

        oIvServer.SetOrder("CODE");
        // The seek is by the code in CODE order. On failure the method returns before nEditMode is
        // set.
        if (!(bool)oIvServer.Seek(oDCCodeSLE.Buffer))
        {
            AppFn.MsgBox("You're trying to edit an existing code that the system can't find.  " +
                "This might be an indexing problem.  Run File Reorganization.  " +
                "If the problem persists, call technical support.", "File Problem");
            return __Usual._NIL;
        }

        oDCAddress1SLE.Buffer = CoreFn.RTrim((string)oIvServer.FIELDGET(SymbolTable._faddr1));
        oDCAddress2SLE.Buffer = CoreFn.RTrim((string)oIvServer.FIELDGET(SymbolTable._faddr2));
        oDCCitySLE.Buffer = CoreFn.RTrim((string)oIvServer.FIELDGET(SymbolTable._fcity));
        oDCStateSLE.Buffer = CoreFn.RTrim((string)oIvServer.FIELDGET(SymbolTable._fstate));
        oDCZipSLE.Buffer = CoreFn.RTrim((string)oIvServer.FIELDGET(SymbolTable._fzip));
        // The stored phone passes through XFixPhone before display.
        cTel = AppFn.XFixPhone((string)oIvServer.FIELDGET(SymbolTable._ftel));
        oDCPhoneSLE.Buffer = CoreFn.RTrim(cTel);

        // Switches to edit state: lookup fields are hidden, and the code field is shown but
        // disabled so the key cannot change. The caption gains the code.
        oDCItemDSLE.Hide();
        oDCItemCSLE.Hide();
        oDCCodeSLE.Show();
        oDCCodeSLE.Disable();
        this.Caption = (__Usual)(cCaption + ": ") + oDCCodeSLE.Buffer;
        oDCDescSLE.Show();
        EnableDisableControls(1);
        oDCDescSLE.SetFocus();

        // Set last; LocSeekAppend reads this to take its edit path.
        nEditMode = 1;

        return __Usual._NIL;
    }

    public virtual __Usual PBGoals(params __Usual[] args)
    {
        // Goals dialog:
        GoalsDiag oGoalsDiag = new GoalsDiag(new __Usual((object)this));
        // The dialog gets aGoals. After Show returns, its GoalArr replaces aGoals, then the dialog
        // is destroyed.
        oGoalsDiag.GoalArr = aGoals;
        oGoalsDiag.Caption = CoreFn.AllTrim((string)oDCItemDSLE.CurrentText);
        oGoalsDiag.Show();
        aGoals = (__Array)oGoalsDiag.GoalArr;
        oGoalsDiag.Destroy();
        return __Usual._NIL;
    }

    public virtual __Usual PBReceipts(params __Usual[] args)
    {
        // Compares the second element (the receipt date) of two rows. Passing it to ASort orders
        // aReceipts newest first, in place.
        CombineValues<__Usual, __Usual, __Usual> compareDates =
            (x, y) => (__Usual)(((IIndexer)x)[1] > ((IIndexer)y)[1]);
        RtFn.ASort(aReceipts, __Usual._NIL, __Usual._NIL,
                   new __Usual((object)new CodeBlock3(compareDates, " { |x,y| x[2] > y[2] }")));

        LocationDiag oLocationDiag = new LocationDiag(new __Usual((object)this));

        // The dialog gets the sorted array and the lookup description as its caption.
        oLocationDiag.ReceiptArr = aReceipts;
        oLocationDiag.Caption = CoreFn.AllTrim((string)oDCItemDSLE.CurrentText);
        oLocationDiag.Show();

        return __Usual._NIL;
    }

    public virtual __Usual PBSaveNew(params __Usual[] args)
    {
        // The button is "Save" when lCanSave is true: a successful save resets the window, and a
        // failed one leaves the entries for correction.
        if (lCanSave)
        {
            if ((bool)this.SaveEdits())
            {
                this.RenewWindow();
            }
        }
        else
        {
            // As "Add New", the window is reset and then switched to add state with nEditMode 0.
            // Save stays disabled until EditChange sees both a code and a description.
            this.RenewWindow();
            nEditMode = 0;
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();

            oCCPBSaveNew.Caption = "Save";
            oCCPBSaveNew.Disable();
            this.Caption = cRCaption;
            oDCCodeSLE.SetFocus();
        }
        return __Usual._NIL;
    }

    public virtual __Usual PBSelect(params __Usual[] args)
    {
        __Usual cInitial;
        // The dialog starts at the current name if that file exists, otherwise at "*.CSV" in the
        // temp path. Only a non-empty chosen name replaces the field.
        if (!CoreFn.File((string)oDCFileNameSLE.CurrentText))
        {
            cInitial = AppFn.GLOcTEMPPATH + "*.CSV";
        }
        else
        {
            cInitial = oDCFileNameSLE.CurrentText;
        }
        SaveAsDialog oSaveDiag = new SaveAsDialog(new __Usual((object)this), cInitial);
        oSaveDiag.Show();
        if (!RtFn.Empty(oSaveDiag.FileName))
        {
            oDCFileNameSLE.Buffer = oSaveDiag.FileName;
        }
        oSaveDiag.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets up names, captions and control links once the controls exist. cRCaption keeps the base
    /// caption so RenewWindow and PBSaveNew can restore it.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        // Activated immediately after Window and Controls are created.

        sCaseLine = SymbolTable._location;
        cCodOrder = "CODE";
        this.Caption = AppFn.GLOcLOCLABEL + " Codes";
        cRCaption = (string)this.Caption;
        // Links the lookup code field to its description control, and the zip field to the state
        // field.
        oDCItemCSLE.DescControl = new __Usual((object)oDCItemDSLE);
        oDCZipSLE.StateSLE = new __Usual((object)oDCStateSLE);

        oDCItemCSLE.Buffer = CoreFn.Space(0u);
        oDCCodeSLE.Buffer = CoreFn.Space(0u);
        oDCDescSLE.Buffer = CoreFn.Space(0u);
        aReceipts = new __Array(new __Usual[0]);

        // All entry fields share oDCFxHelp as their help text target.
        oDCItemCSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCItemDSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCCodeSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDescSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCAddress1SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCAddress2SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCCitySLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCStateSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCZipSLE.ParentFx = new __Usual((object)oDCFxHelp);

        oDCItemCSLE.ToolTipText = "Enter the " + AppFn.GLOcLOCLABEL + " code, or hit F3 to SEARCH.";
        oDCItemDSLE.ToolTipText = "Enter the " + AppFn.GLOcLOCLABEL + " code description, or hit F3 to SEARCH.";
        oDCCodeSLE.ToolTipText = "Enter the new " + AppFn.GLOcLOCLABEL + " code.";
        oDCDescSLE.ParentMs = "Enter the " + AppFn.GLOcLOCLABEL + ". This will appear as the individual's Employer.";
        oDCAddress1SLE.ParentMs = "Enter the first line of the " + AppFn.GLOcLOCLABEL + " address.";
        oDCAddress2SLE.ParentMs = "Enter the second line of the " + AppFn.GLOcLOCLABEL + " address.  Leave blank to " +
            "simply use the first line.";
        oDCCitySLE.ParentMs = "Enter the " + AppFn.GLOcLOCLABEL + " City.";
        oDCStateSLE.ParentMs = "Enter a valid two-letter State code.";
        oDCZipSLE.ParentMs = "Enter a valid zip code.";

        return __Usual._NIL;
    }

    public override __Usual PrintDisplay(params __Usual[] args)
    {
        string cScreenRecap = "";
        string cFileName = "";
        bool lExcel = (bool)oDCExcelCBX.Checked;
        cFileName = CoreFn.AllTrim((string)oDCFileNameSLE.Buffer);

        // lStartPrn blocks a second print while one is running. It is cleared only at the end of a
        // run that passed validation.
        if (lStartPrn)
        {
            return false;
        }

        // Print-mode validation checks only that a file name is given when the checkbox is
        // checked.
        if (!(bool)this.XValidFields(true))
        {
            return false;
        }

        nReportNo = 157;
        cScreenRecap = "CODE";
        lStartPrn = true;
        oDCPrintBar.Show();
        oCCPBDisplay.Disable();
        oCCPBDelete.Disable();

        // The last argument is 2 when GLOcLOCIDXYN is "Y", otherwise 1. The print object is driven
        // by late-bound InitValues, StartPrinting and Destroy calls.
        oPrintWindow = new SimpleCodePrintBase(new __Usual((object)this), AppFn.GLOcLOCLABEL + " Code List",
            (__Usual)sOutDevice, nReportNo, !RtFn.__StringEquals(AppFn.GLOcLOCIDXYN, "Y") ? 1 : 2);
        if ((bool)RtFn.Send(new __Usual(oPrintWindow), "IsValid"))
        {
            RtFn.Send(new __Usual(oPrintWindow), "InitValues", new __Usual((object)oIvServer), new __Usual((object)oIvFopnKsh),
                cScreenRecap, AppFn.GLOcLOCLABEL, "F", sCaseLine, new __Usual((object)oDCFxHelp),
                new __Usual((object)oDCPrintBar));
            RtFn.Send(new __Usual(oPrintWindow), "StartPrinting", true);
            RtFn.Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            AppFn.XNotValidPrinterObject((string)this.Caption);
        }

        if (lExcel)
        {
            if (AppFn.YesNoBox(cFileName + " has been created.  Would you like to open it?", "Open Excel File"))
            {
                // String2Psz records each buffer it makes in pszList. The finally block releases
                // them even if ShellExecute throws.
                List<IntPtr> pszList = new List<IntPtr>();
                try
                {
                    unsafe
                    {
                        // Opens the file through the shell with the OpenNameAlias verb and no
                        // parameters or directory.
                        Win32Fn.ShellExecute((void*)IntPtr.Zero, OpenNames.OpenNameAlias,
                            new __Psz(XSharp.Internal.CompilerServices.String2Psz(cFileName, pszList)),
                            default(__Psz), default(__Psz), SW_SHOWNORMAL);
                    }
                }
                finally
                {
                    XSharp.Internal.CompilerServices.String2PszRelease(pszList);
                }
            }
        }

        lStartPrn = false;
        // The window closes after every run that gets past validation.
        this.CloseWindow();
        return true;
    }

    /// <summary>
    /// Returns to lookup state: clears all fields, shows the lookup pair, hides the entry pair and
    /// sets the button to "Add New". EnableDisableControls(0) also resets nDisabled to 0.
    /// </summary>
    public override __Usual RenewWindow(params __Usual[] args)
    {
        this.Caption = cRCaption;
        lCanSave = false;
        oCCPBSaveNew.Caption = "Add New";
        oCCPBSaveNew.Enable();
        oCCPBEdit.Disable();

        oDCItemCSLE.Buffer = CoreFn.Space(0u);
        oDCCodeSLE.Buffer = CoreFn.Space(0u);
        oDCDescSLE.Buffer = CoreFn.Space(0u);
        oDCAddress1SLE.Buffer = CoreFn.Space(0u);
        oDCAddress2SLE.Buffer = CoreFn.Space(0u);
        oDCCitySLE.Buffer = CoreFn.Space(0u);
        oDCStateSLE.Buffer = CoreFn.Space(0u);
        oDCZipSLE.Buffer = CoreFn.Space(0u);
        oDCPhoneSLE.Buffer = CoreFn.Space(0u);

        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);
        oDCItemCSLE.SetFocus();
        // cRCode goes back to ten spaces, the same value XPreShow gives it.
        cRCode = CoreFn.Space(10u);
        return __Usual._NIL;
    }

    public override __Usual SaveEdits(params __Usual[] args)
    {
        // Check to make sure information on display/entry is valid:
        if (!(bool)this.XValidFields(false))
        {
            return false;
        }

        // Cannot close while saving
        CannotCloseWindow();

        // Attempt to append or seek to the code
        uint uRecno = (uint)this.LocSeekAppend(oDCCodeSLE.Buffer, oDCDescSLE.Buffer, "Location");
        if (uRecno == 0u)
        {
            CanCloseWindow();
            return false;
        }

        oIvServer.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._faddr1, oDCAddress1SLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._faddr2, oDCAddress2SLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fcity, oDCCitySLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fstate, oDCStateSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fzip, oDCZipSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._ftel, oDCPhoneSLE.Buffer);
        // RecUnLockCommit releases the lock taken by LocSeekAppend on this record number.
        oIvServer.XReplDT();
        oIvServer.RecUnLockCommit(uRecno);

        // Can close window
        CanCloseWindow();

        return true;
    }

    public virtual __Usual ShowHideGoals(params __Usual[] args)
    {
        // 0 disables the Goals button and hides the year and goal labels. Any other value shows
        // and enables them only when GLOcLOCIDXYN is "Y"; otherwise nothing changes.
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParAct, 0))
        {
            oCCPBGoals.Disable();
            oDCFxYear1.Hide();
            oDCFxYear2.Hide();
            oDCFxYear3.Hide();
            oDCYear1Fx.Hide();
            oDCYear2Fx.Hide();
            oDCYear3Fx.Hide();
            oDCFxYr1Goal.Hide();
            oDCFxYr2Goal.Hide();
            oDCFxYr3Goal.Hide();
        }
        else if (RtFn.__StringEquals(AppFn.GLOcLOCIDXYN, "Y"))
        {
            oCCPBGoals.Enable();
            oDCFxYear1.Show();
            oDCFxYear2.Show();
            oDCFxYear3.Show();
            oDCYear1Fx.Show();
            oDCYear2Fx.Show();
            oDCYear3Fx.Show();
            oDCFxYr1Goal.Show();
            oDCFxYr2Goal.Show();
            oDCFxYr3Goal.Show();
        }

        return __Usual._NIL;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        // Sets up the window before it is shown: the year values, the visibility of receipts and
        // goals, and the open files.
        lCanSave = false;

        cRCode = CoreFn.Space(10u);

        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        // These checked subtractions give the three years used by LocationTotals and the year
        // labels.
        nYear1 = checked(RtFn.Year(RtFn.Today()) - 1u);
        nYear2 = checked(RtFn.Year(RtFn.Today()) - 2u);
        nYear3 = checked(RtFn.Year(RtFn.Today()) - 3u);
        cYear1 = RtFn.Str2((__Float)nYear1, 4u);
        cYear2 = RtFn.Str2((__Float)nYear2, 4u);
        cYear3 = RtFn.Str2((__Float)nYear3, 4u);

        // Display or hide Receipts:
        if (RtFn.__StringEquals(AppFn.GLOcLOCIDXYN, "N"))
        {
            oDCReceiptsFx.Hide();
            oDCFxReceipts.Hide();
            oDCSumFx.Hide();
            oDCFxSum.Hide();
            oDCLastFx.Hide();
            oDCFxLast.Hide();
            oDCLastYrFx.Hide();
            oDCFxLastYr.Hide();
            oCCPBReceipts.Hide();
            oCCPBGoals.Hide();
            oDCFxYear1.Hide();
            oDCFxYear2.Hide();
            oDCFxYear3.Hide();
            oDCYear1Fx.Hide();
            oDCYear2Fx.Hide();
            oDCYear3Fx.Hide();
            oDCFxYr1Goal.Hide();
            oDCFxYr2Goal.Hide();
            oDCFxYr3Goal.Hide();
        }
        else
        {
            // FOPN holds the goals; uses 4 digit years.
            oDCYear1Fx.Buffer = cYear1;
            oDCYear2Fx.Buffer = cYear2;
            oDCYear3Fx.Buffer = cYear3;

            // FOPN is opened only on this branch and put in CODE order, which LocationTotals
            // relies on when seeking goals by code.
            oIvFopnKsh = new XUseFile("FOPN", "FOPN", true, false, 7);
            oIvFopnKsh.SetOrder("CODE");
        }

        EnableDisableControls(0);
        oCCPBEdit.Disable();

        // The LOC file is opened in CODE order. LocSeekAppend, PBEdit and SaveEdits all work on
        // this server.
        oIvServer = new XUseFile("LOC", "LOC", true, false, 7);
        oIvServer.SetOrder("CODE");

        oDCItemCSLE.SetFocus();

        return true;
    }

    public virtual __Usual XValidFields(params __Usual[] args)
    {
        __Usual lPrint = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // A missing argument means print-mode validation.
        RtFn.Default(ref lPrint, true);

        if (!(bool)lPrint)
        {
            if (RtFn.Empty(oDCDescSLE.Buffer))
            {
                AppFn.MsgBox("You must enter a description", "Missing Description");
                oDCDescSLE.SetFocus();
                return false;
            }

            // Check to see if everything else is in place, if any of the
            // other misc. fields are filled in:
            if ((RtFn.Empty(oDCCitySLE.Buffer) || RtFn.Empty(oDCStateSLE.Buffer) ||
                 RtFn.Empty(oDCZipSLE.CurrentText)) &&
                RtFn.Len(CoreFn.Trim((string)(oDCAddress1SLE.CurrentText +
                                              oDCAddress2SLE.CurrentText +
                                              oDCCitySLE.CurrentText +
                                              oDCStateSLE.CurrentText +
                                              oDCZipSLE.CurrentText))) != 0u)
            {
                AppFn.MsgBox("You must enter a valid address, city , state and zip, " +
                    "or leave it blank.", "Missing address info");
                // Focus goes to the first address line if it is empty, otherwise to the city.
                if (RtFn.Empty(oDCAddress1SLE.CurrentText))
                {
                    oDCAddress1SLE.SetFocus();
                }
                else
                {
                    oDCCitySLE.SetFocus();
                }
                return false;
            }

            // Check to make sure at least something is in one of the
            // address boxes:
            if (RtFn.Empty(oDCAddress1SLE.Buffer + oDCAddress2SLE.Buffer))
            {
                AppFn.MsgBox("You must enter a description", "Missing Description");
                if (AppFn.YesNoBox("Are you sure you want to save this with nothing " +
                    "in the address lines?", "Missing Address"))
                {
                    return true;
                }
                oDCAddress1SLE.SetFocus();
                return false;
            }
        }
        else
        {
            // Check to make sure you want to print:
            if (__Usual.__InexactEquals(oDCExcelCBX.Checked, true) && RtFn.Empty(oDCFileNameSLE.Buffer))
            {
                AppFn.MsgBox("You need to enter a name and location for your " +
                    "Excel file", "Missing CSV File Name");
                oDCFileNameSLE.SetFocus();
                return false;
            }
        }

        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Each file is closed only if XPreShow opened it.
        if (oIvServer != null)
        {
            oIvServer.Close();
        }

        if (oIvFopnKsh != null)
        {
            oIvFopnKsh.Close();
        }

        return __Usual._NIL;
    }
}
