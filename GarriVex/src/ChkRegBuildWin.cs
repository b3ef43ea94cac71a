/*
 * Rebuilds the check register for one branch over a chosen date range from the transaction file.
 * PBStart runs the steps in order: date validation, opening the master file, disabling the inputs,
 * clearing old register entries, then rebuilding them. XPreShow must run first, because it opens
 * the transaction file that BuildRegister reads. ClearRegister opens the register file that
 * BuildRegister writes to. The four file handles live in fields shared by all methods, and
 * XWindowAxit closes whichever of them were opened. BuildRegister makes three passes over the same
 * date range: it swaps credit and debit accounts where needed, clears check numbers on accounts
 * that are not check accounts, then groups the remaining check lines into register entries.
 */
using XSharp;
using RtFunctions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;

public partial class ChkRegBuildWin : XDialogWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XGLCheckSLE oDCACodeSLE;
    protected XDescControl oDCACodeDSLE;
    protected VO.CheckBox oDCWrittenCBX;
    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancel;
    protected VO.GroupBox oDCPeriodGB;
    protected VO.FixedText oDCToFx;
    protected VO.FixedText oDCFromFx;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCProgressBar;
    protected VO.FixedText oDCDefaultFx;
    protected XFixedText oDCFixedFx;
    protected XFixedText oDCFxFixed;
    protected XFixedText oDCFxChecked;
    protected XFixedText oDCCheckedFx;
    /// <summary>
    /// Master file, opened by OpenFiles and read by XMakeAddr to fill vendor name and address on
    /// new register entries.
    /// </summary>
    private XUseFile oIvMaster;
    /// <summary>
    /// Account file, opened in BuildRegister; first scanned in CashCode order to build the
    /// cash-account list, then searched by CODE.
    /// </summary>
    private XUseFile oIvGlaKsh;
    /// <summary>
    /// Transaction file, opened in XPreShow in DATE order, then closed and reopened at the end of
    /// BuildRegister in CHECK order.
    /// </summary>
    private XUseFile oIvEopnKsh;
    /// <summary>
    /// Check register file, opened and packed by ClearRegister before BuildRegister appends to it.
    /// </summary>
    private XUseFile oIvCregKsh;

    /// <summary>
    /// Returns false if no transaction falls on or after the start date, if the user declines to
    /// confirm an account, or if the transaction file cannot be reopened. Records changed by
    /// earlier passes stay written in each of these cases.
    /// </summary>
    public virtual __Usual BuildRegister(params __Usual[] args)
    {
        AccountScanState state = new AccountScanState();
        bool lChecked, lFound, lCheckAccount;
        uint nOrdkeyno, nRecno, nCheckNo, nCheckedRecs, nFixedRecs;
        uint nCheck, nFileNo, nFixed, nPos;
        __Date dBegdate, dEnddate, dCheckDate;
        __Float nAmt;
        __Array aAddr, aConfirmed, aInvalid;
        string cMsg;

        state.cAccount = "";
        state.TempDebitCode = "";
        oIvGlaKsh = new XUseFile("GLA", "GLA", true, false, 7);
        oIvGlaKsh.SetOrder("CashCode");
        oIvGlaKsh.GoTop();
        aInvalid = new __Array(new __Usual[0]);     // cash accounts with their check flag

        // Each entry is a pair { code, check flag }, in the order the CashCode index returns them.
        while (!(bool)oIvGlaKsh.EoF)
        {
            RtFunctions.AAdd(aInvalid, (__Usual)new __Array(new __Usual[] { oIvGlaKsh.FIELDGET(FieldSymbols._fcode), oIvGlaKsh.FIELDGET(FieldSymbols._fcheck) }));
            oIvGlaKsh.Skip(1);
        }
        // Pass 3 seeks by plain account code, and XSayDesc looks up descriptions in this file, so
        // the CODE order must be active from here on.
        oIvGlaKsh.SetOrder("CODE");
        dBegdate = (__Date)oDCDate1SLE.Buffer;
        dEnddate = (__Date)oDCDate2SLE.Buffer;
        // Preset widths for vendor, two address lines, city, state and zip, which XMakeAddr fills
        // for each new register entry.
        aAddr = new __Array(new __Usual[] {
            CoreFunctions.Space(60),
            CoreFunctions.Space(40),
            CoreFunctions.Space(34),
            CoreFunctions.Space(20),
            CoreFunctions.Space(2),
            CoreFunctions.Space(10) });
        // When the written box is ticked, pass 3 stamps each rebuilt entry with an issue date and
        // time.
        lChecked = oDCWrittenCBX.Checked;
        nCheckedRecs = 0;
        nFixedRecs = 0;
        aConfirmed = new __Array(new __Usual[0]);

        // Part 1: fix the transaction file for any invalid checks
        oIvEopnKsh.SetOrder("DATE");
        // Soft seek to the first record dated on or after the start date. Reaching end of file
        // means there is nothing in range.
        oIvEopnKsh.Seek(RtFunctions.DToS(dBegdate), true, false);
        if ((bool)oIvEopnKsh.EoF)
        {
            EnableDisableControls(1);
            return false;
        }

        oDCFxHelp.Buffer = "Fixing invalid accounts";
        // The record number and key position of the first in-range record are kept so that each
        // pass can restart from it with GoTo.
        nRecno = (uint)oIvEopnKsh.RecNo;
        nOrdkeyno = (uint)oIvEopnKsh.OrderKeyNo();
        // Seeks the last key of the end date. If that lands past the end, stepping back one record
        // leaves the pointer on the final record. The difference in key positions sizes the bar:
        // for example, start key 120 and end key 170 give 50 steps.
        oIvEopnKsh.Seek(RtFunctions.DToS(dEnddate), true, true);
        if ((bool)oIvEopnKsh.EoF)
        {
            oIvEopnKsh.Skip(-1);
        }
        nCheckNo = (uint)oIvEopnKsh.OrderKeyNo();
        oDCProgressBar.InitShow(nCheckNo - nOrdkeyno);
        oIvEopnKsh.GoTo(nRecno);

        oDCFxHelp.Buffer = "Please wait while the system checks for invalid accounts";
        // Pass 1: for a record whose credit account is not in the cash list but has a check
        // indicator, finds out whether its debit account is a cash account.
        while ((__Date)oIvEopnKsh.FIELDGET(FieldSymbols._odate) <= dEnddate && !(bool)oIvEopnKsh.EoF)
        {
            RtFunctions.DoEvents();
            state.cAccount = (string)oIvEopnKsh.FIELDGET(FieldSymbols._ocr);
            state.TempDebitCode = (string)oIvEopnKsh.FIELDGET(FieldSymbols._odr);
            // The predicate reads state.cAccount at scan time, so the field must be set before
            // AScan runs. AScan returns a 1-based position, or 0 when there is no match.
            nPos = RtFunctions.AScan(aInvalid, new CodeBlock(new ValueMapper<__Usual, __Usual>(state.MatchesAccount), " { |x| x[1] == cAccount }"));
            if (nPos == 0 && !RtFunctions.Empty(oIvEopnKsh.FIELDGET(FieldSymbols._occi)))
            {
                nPos = RtFunctions.AScan(aInvalid, new CodeBlock(new ValueMapper<__Usual, __Usual>(state.MatchesTempDebit), " { |x| x[1] == cTemDeb }"));
                if (nPos != 0)
                {
                    // The credit and debit codes are swapped so that the cash account ends up on
                    // the credit side that later passes read.
                    oIvEopnKsh.FIELDPUT(FieldSymbols._ocr, state.TempDebitCode);
                    oIvEopnKsh.FIELDPUT(FieldSymbols._odr, state.cAccount);
                    oIvEopnKsh.XReplDT();
                    // Str2 with width 7 formats the counter for the on-screen fixed and checked
                    // totals.
                    oDCFxFixed.Buffer = RtFunctions.Str2(++nFixedRecs, 7);
                }
            }
            oDCFxChecked.Buffer = RtFunctions.Str2(++nCheckedRecs, 7);
            oDCProgressBar.Advance(1);
            oIvEopnKsh.Skip(1);
        }

        // Commit is needed only when pass 1 changed a record.
        if (nFixedRecs != 0)
        {
            oIvEopnKsh.Commit();
        }

        nFixedRecs = nCheckedRecs = 0;
        oDCProgressBar.InitShow(nCheckNo - nOrdkeyno);
        oIvEopnKsh.GoTo(nRecno);
        oDCFxHelp.Buffer = "Checking the disbursement file";
        // Pass 2: decides, per run of same-account records, whether their check numbers may stay.
        while ((__Date)oIvEopnKsh.FIELDGET(FieldSymbols._odate) <= dEnddate && !(bool)oIvEopnKsh.EoF)
        {
            RtFunctions.DoEvents();
            state.cAccount = (string)oIvEopnKsh.FIELDGET(FieldSymbols._ocr);
            nPos = RtFunctions.AScan(aInvalid, new CodeBlock(new ValueMapper<__Usual, __Usual>(state.MatchesAccountCode), " { |x| x[1] == cAccount }"));
            if (nPos != 0)
            {
                // found the account in the list of cash accounts; is it marked as a check account
                lFound = true;
                // nPos is 1-based, so nPos - 1 indexes the pair, and column 1 is the check flag.
                // Only "Y" marks a check account.
                lCheckAccount = __Usual.__InexactEquals(aInvalid[(int)nPos - 1, 1], "Y");
            }
            else
            {
                lFound = false;
                lCheckAccount = false;
            }

            // Asks when a check-type line sits on a cash account not flagged for checks, or when a
            // line with any indicator names an account absent from the cash list.
            if ((!lCheckAccount && __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FieldSymbols._occi), "C")) ||
                (!lFound && !RtFunctions.Empty(state.cAccount) && !RtFunctions.Empty(oIvEopnKsh.FIELDGET(FieldSymbols._occi))))
            {
                // aConfirmed remembers accounts already approved, so each account is asked about
                // at most once per run.
                if (RtFunctions.AScan(aConfirmed, state.cAccount) == 0)
                {
                    cMsg = "The following account is NOT marked as a " + (lFound ? "checking" : "cash") +
                           " account, which means that any checks written under this account will be deleted.";
                    cMsg = cMsg + "\r\n\r\n" + CoreFunctions.RTrim(state.cAccount) + "  " +
                           ZipCodes.Functions.XSayDesc(CoreFunctions.Space(0), state.cAccount, oIvGlaKsh) + "\r\n\r\n";
                    cMsg += "IS THIS WHAT YOU WANT TO DO ?  Changes cannot be undone unless you restore your most recent backup.\r\n\r\n";
                    cMsg += "If this is NOT what you want to do, click the NO button and go to Support Codes->Account Codes and mark this as a cash account.";

                    // Answering No stops the whole rebuild. Records already changed by pass 1
                    // remain changed.
                    if (!ZipCodes.Functions.YesNoBox(cMsg, "Invalid Account Type"))
                    {
                        return false;
                    }
                    RtFunctions.AAdd(aConfirmed, state.cAccount);
                }
            }

            // Inner loop consumes every consecutive record of the range with the same credit
            // account, so the outer loop advances one account group at a time; records of other
            // accounts stay for the next outer pass.
            while ((__Usual)state.cAccount == oIvEopnKsh.FIELDGET(FieldSymbols._ocr) &&
                   (__Date)oIvEopnKsh.FIELDGET(FieldSymbols._odate) <= dEnddate &&
                   !(bool)oIvEopnKsh.EoF)
            {
                nFixed = 0;
                // A line keeps its check number only if its account is a check account, its credit
                // code is not empty and its indicator is "C". Otherwise the check number is set to
                // 0.
                if (!lCheckAccount ||
                    RtFunctions.Empty(oIvEopnKsh.FIELDGET(FieldSymbols._ocr)) ||
                    __Usual.__InexactNotEquals(oIvEopnKsh.FIELDGET(FieldSymbols._occi), "C"))
                {
                    oIvEopnKsh.FIELDPUT(FieldSymbols._ocheck, 0);
                    nFixed = 1;
                }
                if (nFixed == 1)
                {
                    oIvEopnKsh.XReplDT();
                    oDCFxFixed.Buffer = RtFunctions.Str2(++nFixedRecs, 7);
                }
                oDCFxChecked.Buffer = RtFunctions.Str2(++nCheckedRecs, 7);
                oDCProgressBar.Advance(1);
                oIvEopnKsh.Skip(1);
            }
        }

        oDCFxHelp.Buffer = "Rebuilding Check Register";
        oDCProgressBar.InitShow(nCheckNo - nOrdkeyno);
        nCheckedRecs = 0;
        nFixedRecs = 0;
        oIvEopnKsh.GoTo(nRecno);
        // Pass 3 starts by skipping the leading records in range that have an empty credit
        // account, counting them as checked.
        while (RtFunctions.Empty(oIvEopnKsh.FIELDGET(FieldSymbols._ocr)) &&
               (__Date)oIvEopnKsh.FIELDGET(FieldSymbols._odate) <= dEnddate &&
               !(bool)oIvEopnKsh.EoF)
        {
            oDCFxChecked.Buffer = RtFunctions.Str2(++nCheckedRecs, 7);
            oDCProgressBar.Advance(1);
            oIvEopnKsh.Skip(1);
        }

        while (!(bool)oIvEopnKsh.EoF && (__Date)oIvEopnKsh.FIELDGET(FieldSymbols._odate) <= dEnddate)
        {
            state.cAccount = (string)oIvEopnKsh.FIELDGET(FieldSymbols._ocr);
            // Accounts not found in the account file are skipped one record at a time without
            // touching the register.
            lFound = (bool)oIvGlaKsh.Seek(state.cAccount, false, false);
            if (lFound)
            {
                while ((__Usual)state.cAccount == oIvEopnKsh.FIELDGET(FieldSymbols._ocr) &&
                       (__Date)oIvEopnKsh.FIELDGET(FieldSymbols._odate) <= dEnddate &&
                       !(bool)oIvEopnKsh.EoF)
                {
                    // Lines whose check number is 0, including those zeroed in pass 2, produce no
                    // register entry.
                    nCheck = (uint)oIvEopnKsh.FIELDGET(FieldSymbols._ocheck);
                    if (nCheck != 0)
                    {
                        dCheckDate = (__Date)oIvEopnKsh.FIELDGET(FieldSymbols._odate);
                        nAmt = (__Float)oIvEopnKsh.FIELDGET(FieldSymbols._oamt);
                        nFileNo = (uint)oIvEopnKsh.FIELDGET(FieldSymbols._oano);
                        // The register key is account plus a seven-wide check number (the CHECK
                        // order), so one entry collects every transaction line of the same check.
                        if (!(bool)oIvCregKsh.Seek(state.cAccount + RtFunctions.Str2(nCheck, 7), false, false))
                        {
                            // nFixed encodes the outcome: 1 means a new entry was appended, 2
                            // means an existing entry with the same file number, and 0 means the
                            // check number already belongs to another file.
                            nFixed = 1;
                            oIvCregKsh.NoLockAppend();
                            oIvCregKsh.FIELDPUT(FieldSymbols._checkno, nCheck);
                            oIvCregKsh.FIELDPUT(FieldSymbols._account, state.cAccount);
                            oIvCregKsh.XReplQ();
                            oIvCregKsh.FIELDPUT(FieldSymbols._filenum, RtFunctions.Str2(nFileNo, 7));
                            // Name and address come from the master record of the line's file
                            // number, through aAddr, into the six address fields.
                            ZipCodes.Functions.XMakeAddr(oIvMaster, nFileNo, aAddr);
                            oIvCregKsh.FIELDPUT(FieldSymbols._vendor, aAddr[0]);
                            oIvCregKsh.FIELDPUT(FieldSymbols._address1, aAddr[1]);
                            oIvCregKsh.FIELDPUT(FieldSymbols._address2, aAddr[2]);
                            oIvCregKsh.FIELDPUT(FieldSymbols._city, aAddr[3]);
                            oIvCregKsh.FIELDPUT(FieldSymbols._state, aAddr[4]);
                            oIvCregKsh.FIELDPUT(FieldSymbols._zip, aAddr[5]);
                        }
                        else
                        {
                            // The stored file number is text, so Val converts it before comparing
                            // with this line's file number.
                            nFixed = __Usual.__InexactEquals(RtFunctions.Val((string)oIvCregKsh.FIELDGET(FieldSymbols._filenum)), nFileNo) ? 2u : 0u;
                        }

                        // A check number already held by a different file is removed from this
                        // transaction line, and no register entry is changed.
                        if (nFixed == 0)
                        {
                            oIvEopnKsh.FIELDPUT(FieldSymbols._ocheck, 0);
                            oIvEopnKsh.XReplDT();
                        }
                        else
                        {
                            // The stored date is replaced only when this line is later, so the
                            // entry ends up with the latest date among its lines. A stored date of
                            // day 3 and a line dated day 5 give day 5.
                            if ((__Date)oIvCregKsh.FIELDGET(FieldSymbols._chkdate) < dCheckDate)    // adjust to the current earliest
                            {
                                oIvCregKsh.FIELDPUT(FieldSymbols._chkdate, dCheckDate);
                            }
                            // Amounts of all lines of one check add up, and the wording follows
                            // the check's amount.
                            oIvCregKsh.FIELDPUT(FieldSymbols._amount, oIvCregKsh.FIELDGET(FieldSymbols._amount) + (__Usual)nAmt);
                            oIvCregKsh.XReplDT();
                            // XSayNum is called on the running total, so the words are rewritten
                            // after every added line and end up matching the full amount.
                            oIvCregKsh.FIELDPUT(FieldSymbols._english, ZipCodes.Functions.XSayNum((__Float)oIvCregKsh.FIELDGET(FieldSymbols._amount), true));
                            if (lChecked)
                            {
                                // The issue stamp is DToS text of the check date followed by
                                // "00:01".
                                oIvCregKsh.FIELDPUT(FieldSymbols._issuedt, RtFunctions.DToS(dCheckDate) + "00:01");
                            }
                            oDCFxFixed.Buffer = RtFunctions.Str2(++nFixedRecs, 7);
                        }
                    }
                    oDCProgressBar.Advance(1);
                    oIvEopnKsh.Skip(1);
                    oDCFxChecked.Buffer = RtFunctions.Str2(++nCheckedRecs, 7);
                }
            }
            else
            {
                // The bar and the checked counter still advance for a skipped record, so the
                // totals cover every record in range.
                oDCProgressBar.Advance(1);
                oIvEopnKsh.Skip(1);
                oDCFxChecked.Buffer = RtFunctions.Str2(++nCheckedRecs, 7);
            }
        }

        // The file is closed before XCdxfile runs on EOPN, and a new handle replaces the old one
        // afterwards.
        oIvEopnKsh.Close();
        ZipCodes.Functions.XCdxfile("EOPN", 1);
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 7);
        if (!(bool)oIvEopnKsh.Used)
        {
            return false;
        }
        // The reopened file is left in CHECK order and limited to the current branch.
        oIvEopnKsh.SetOrder("CHECK");
        oIvEopnKsh.BranchOnly = true;
        oDCFxHelp.Buffer = "Rebuilding Transaction File Index ... Please Wait";
        oIvEopnKsh.SetOrder("CHECK");
        return true;
    }

    public virtual __Usual ClearRegister(params __Usual[] args)
    {
        __Date dBegdate = (__Date)oDCDate1SLE.Buffer;
        __Date dEndDate = (__Date)oDCDate2SLE.Buffer;

        // Opens the register itself, so this method must run before BuildRegister, which seeks and
        // appends in it.
        oIvCregKsh = new XUseFile("CREG", "CREG", false, false, 15);
        if (!(bool)oIvCregKsh.Used)
        {
            return false;
        }
        oDCProgressBar.InitShow(oIvCregKsh.RecCount);
        oIvCregKsh.GoTop();

        oDCFxHelp.Buffer = "Clearing Check Register ... Please Wait";
        while (!(bool)oIvCregKsh.EoF)
        {
            // Only entries of the current branch whose check date lies within the range,
            // inclusive, are deleted. Other branches and dates are kept.
            if (__Usual.__InexactEquals(oIvCregKsh.FIELDGET(FieldSymbols._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO) &&
                (__Date)oIvCregKsh.FIELDGET(FieldSymbols._chkdate) >= dBegdate &&
                (__Date)oIvCregKsh.FIELDGET(FieldSymbols._chkdate) <= dEndDate)
            {
                oIvCregKsh.Delete();
            }
            oDCProgressBar.Advance(1);
            oIvCregKsh.Skip(1);
        }
        // The window is kept from closing while the index is cleared and the file is packed.
        CannotCloseWindow();
        // The index is dropped before Pack, and XCdxfile runs on CREG only after the file is
        // closed.
        oIvCregKsh.ClearIndex();
        oIvCregKsh.Pack();
        oIvCregKsh.Close();
        oDCFxHelp.Buffer = CoreFunctions.Space(0);
        CanCloseWindow();
        ZipCodes.Functions.XCdxfile("CREG", 1);
        oIvCregKsh = new XUseFile("CREG", "CREG", false, false, 15);
        if (!(bool)oIvCregKsh.Used)
        {
            return false;
        }
        // BuildRegister seeks by account plus check number, which relies on this CHECK order.
        oIvCregKsh.SetOrder("CHECK");
        oIvCregKsh.BranchOnly = true;
        return true;
    }

    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // With no argument, nParAct is NIL, which does not equal 1, so the controls are disabled.
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // A value of 1 restores the input state: inputs are enabled and the progress bar and
        // counters are hidden. Any other value locks the inputs and shows the progress display.
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCACodeSLE.Enable();
            oDCACodeDSLE.Enable();
            oDCWrittenCBX.Enable();
            oCCPBStart.Enable();

            oDCPeriodGB.Enable();
            oDCToFx.Enable();
            oDCFromFx.Enable();
            oDCFxHelp.Enable();
            oDCProgressBar.Hide();

            oDCDefaultFx.Enable();
            oDCFixedFx.Hide();
            oDCFxFixed.Hide();
            oDCFxChecked.Hide();
            oDCCheckedFx.Hide();
        }
        else
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCACodeSLE.Disable();
            oDCACodeDSLE.Disable();
            oDCWrittenCBX.Disable();
            oCCPBStart.Disable();

            oDCPeriodGB.Disable();
            oDCToFx.Disable();
            oDCFromFx.Disable();
            oDCProgressBar.Show();

            oDCDefaultFx.Disable();
            oDCFixedFx.Show();
            oDCFxFixed.Show();
            oDCFxChecked.Show();
            oDCCheckedFx.Show();
        }
        return __Usual._NIL;
    }

    public virtual __Usual OpenFiles(params __Usual[] args)
    {
        // Both the open-failure path and XWindowAxit close this handle.
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!(bool)oIvMaster.Used)
        {
            oIvMaster.Close();
            return false;
        }

        return true;
    }

    public virtual __Usual PBStart(params __Usual[] args)
    {
        // XValidFields may fill in an empty date field before the run reads both dates.
        if (!(bool)XValidFields())
        {
            return false;
        }
        if (!(bool)OpenFiles())
        {
            return false;
        }
        // The inputs stay disabled for the whole rebuild. Each failure path below re-enables them
        // before returning.
        EnableDisableControls(0);

        // The clear runs before the build, so the rebuild writes into a register with no entries
        // in the range.
        if (!(bool)ClearRegister())
        {
            EnableDisableControls(1);
            return false;
        }

        if (!(bool)BuildRegister())
        {
            EnableDisableControls(1);
            return false;
        }
        ZipCodes.Functions.MsgBox("Finished", "Rebuild Check Register");
        EnableDisableControls(1);
        oDCDate1SLE.SetFocus();
        return true;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        // Each date and account control gets oDCFxHelp as its ParentFx.
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;
        oDCACodeSLE.ParentFx = oDCFxHelp;
        oDCACodeDSLE.ParentFx = oDCFxHelp;
        // The account control looks up codes and descriptions through the CashCode and CashDesc
        // orders and shows the description in oDCACodeDSLE.
        oDCACodeSLE.CodOrder = "CashCode";
        oDCACodeSLE.DesOrder = "CashDesc";
        oDCACodeSLE.DescControl = oDCACodeDSLE;
        return __Usual._NIL;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        // Moves the global branch file to the current branch record, so the default account code
        // comes from its _f20chk field.
        ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
        oDCACodeSLE.Buffer = ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20chk);
        // The transaction file opened here is the one BuildRegister later reads, so the dialog
        // cannot run a rebuild if this open fails.
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 15, false, true);
        if (!(bool)oIvEopnKsh.Used)
        {
            return false;
        }
        oIvEopnKsh.SetOrder("DATE");
        oIvEopnKsh.BranchOnly = true;
        if (oIvEopnKsh.RecCount > 0)
        {
            oIvEopnKsh.GoTop();
            // The start date defaults to the later of the closing date and the earliest
            // transaction date in the DATE order.
            oDCDate1SLE.Buffer = RtFunctions.Max((__Usual)ZipCodes.Functions.GLOdCLOSDATE, oIvEopnKsh.FIELDGET(FieldSymbols._odate));
            oIvEopnKsh.GoBottom();
            // The end date defaults to the last transaction date, but never earlier than the start
            // date.
            oDCDate2SLE.Buffer = RtFunctions.Max(oIvEopnKsh.FIELDGET(FieldSymbols._odate), oDCDate1SLE.Buffer);
        }
        oDCWrittenCBX.Checked = true;
        EnableDisableControls(1);
        return true;
    }

    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // When both dates are empty, no check is made and true is returned.
        if (!RtFunctions.Empty(oDCDate1SLE.Buffer) || !RtFunctions.Empty(oDCDate2SLE.Buffer))
        {
            // A single filled date is copied to the empty one, so the range covers just that day.
            if (RtFunctions.Empty(oDCDate1SLE.Buffer))
            {
                oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
            }
            else if (RtFunctions.Empty(oDCDate2SLE.Buffer))
            {
                oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
            }
            if (oDCDate1SLE.Buffer > oDCDate2SLE.Buffer)
            {
                ZipCodes.Functions.MsgBox("The beginning date can't be later than the ending date.", "Invalid date range");
                oDCDate1SLE.SetFocus();
                return false;
            }
            // A start date on or before the closing date is rejected, so only dates after the
            // closing date are accepted.
            if ((__Date)oDCDate1SLE.Buffer <= ZipCodes.Functions.GLOdCLOSDATE)
            {
                ZipCodes.Functions.MsgBox("Cannot enter a beginning date greater than the closing date " +
                                              "of " + RtFunctions.DToC(ZipCodes.Functions.GLOdCLOSDATE) + ".", "Period Closed");
                oDCDate1SLE.SetFocus();
                return false;
            }
        }
        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Each handle is closed only if some earlier step created it, which depends on how far the
        // dialog got.
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvGlaKsh != null)
        {
            oIvGlaKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvCregKsh != null)
        {
            oIvCregKsh.Close();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Holds the codes that the AScan predicates compare against. Element [0] of each pair is its
    /// account code.
    /// </summary>
    private sealed class AccountScanState
    {
        public string cAccount;
        public string TempDebitCode;

        public AccountScanState()
        {
        }

        /// <summary>
        /// Compares an entry's code with the credit account set just before the scan.
        /// </summary>
        internal __Usual MatchesAccount(__Usual x) => ((IIndexer)x)[0] == (__Usual)cAccount;

        /// <summary>
        /// Compares an entry's code with the debit code, used in pass 1 to check whether the debit
        /// side is a cash account.
        /// </summary>
        internal __Usual MatchesTempDebit(__Usual x) => ((IIndexer)x)[0] == (__Usual)TempDebitCode;

        internal __Usual MatchesAccountCode(__Usual x) => ((IIndexer)x)[0] == (__Usual)cAccount;
    }
}
