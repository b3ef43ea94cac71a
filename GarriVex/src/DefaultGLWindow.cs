/*
 * Repairs the default account codes on transactions in two files for a chosen date range, one pass
 * for checking receipts ("C", ROPN) and one for disbursements ("E", EOPN). XPreShow captures the
 * branch default accounts, closes the globals, opens GLA, ROPN and EOPN and proposes a date range.
 * PBStart validates the input, opens COM and sizes the progress bar, then calls DefaultGL1 once
 * per ticked pass. DefaultGL1 walks the records in DATE order and rewrites account, check and log
 * fields. It shares the open files, the default-account fields and the counter controls with the
 * other methods. XWindowAxit closes whatever files were opened and reopens the globals.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class DefaultGLWindow : XDialogWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    /// <summary>
    /// Read as lChanged in DefaultGL1 and also directly in the C/R opposite-account test; XPreShow
    /// ticks it by default, so only empty or invalid accounts are filled unless the user clears it.
    /// </summary>
    protected XCheckBoxBold oDCBlankCBX;
    protected XCheckBox oDCReceiptsCBX;
    protected XCheckBox oDCDisbCBX;
    /// <summary>
    /// Hidden whenever the controls are enabled, but XValidFields still counts it and
    /// EnableDisableControls shows the R counters when it is ticked; PBStart starts only the C and
    /// E passes.
    /// </summary>
    protected XCheckBox oDCInvoiceCBX;
    protected XPushButton oCCPBInfo;
    protected XPushButtonBold oCCPBStart;
    protected XPushButtonBold oCCPBCancel;
    protected XGroupBox oDCPeriodGB;
    protected XFixedText oDCFixedText5;
    protected XFixedText oDCFixedText4;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCProgressBar;
    protected XFixedText oDCCheckedFx;
    protected XFixedText oDCChangedFx;
    /// <summary>
    /// Each pass gets a checked/changed pair of labels, which PBStart hands to DefaultGL1 as
    /// oChecked and oChanged so that the pass writes its running counts into their Buffer.
    /// </summary>
    protected XFixedText oDCFxCCheck;
    protected XFixedText oDCFxCChange;
    protected XFixedText oDCFxECheck;
    protected XFixedText oDCFxEChange;
    protected XFixedText oDCFxRCheck;
    protected XFixedText oDCFxRChange;

    /// <summary>
    /// The account file, opened in XPreShow. DefaultGL1 reads it in CashCode order to build the
    /// cash-account list and then seeks account codes in CODE order to validate them.
    /// </summary>
    private XUseFile oIvGlaKsh;
    /// <summary>
    /// Opened only when Start is pressed; it is seeked with the pass letter followed by a
    /// transaction code to find that code's default opposite account.
    /// </summary>
    private XUseFile oIvComKsh;
    /// <summary>
    /// The receipts and disbursement transaction files; XPreShow sets both to DATE order, which
    /// DefaultGL1 relies on when it seeks the start date.
    /// </summary>
    private XUseFile oIvRopnKsh;
    private XUseFile oIvEopnKsh;

    /// <summary>
    /// Captured from the branch record in XPreShow. cChkDefault replaces the chart-side account,
    /// and the revenue or expense default is the fallback opposite account when COM gives none.
    /// </summary>
    private string cChkDefault;
    private string cRevDefault;
    private string cExpDefault;


    /// <summary>
    /// Runs one pass ("C" or "E") over the records of oServer dated from Date1 to Date2 and returns
    /// false if the user refuses an account-type change; otherwise it returns true. Records are
    /// taken in runs that share a transaction code and chart-side account, and the defaults for
    /// each run are worked out once. Only records of the current branch (GLOnBRANCHNO) are
    /// rewritten, but every visited record is counted and advances the progress bar.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "oServer", "oChecked", "oChanged" })]
    public virtual __Usual DefaultGL1(params __Usual[] args)
    {
        // Any argument that is not supplied becomes NIL.
        int nArgs = args == null ? 0 : args.Length;
        __Usual cLoop = nArgs < 1 ? __Usual._NIL : args[0];
        __Usual oServer = nArgs < 2 ? __Usual._NIL : args[1];
        __Usual oChecked = nArgs < 3 ? __Usual._NIL : args[2];
        __Usual oChanged = nArgs < 4 ? __Usual._NIL : args[3];

        // Holds the current run's account in a field so that the AScan code block sees whatever
        // value is set before each scan.
        AccountMatcher matcher = new AccountMatcher();
        string cTemBranch = "";
        string cTemCode = "";
        matcher.cTemAcct = "";
        string cMsg = "";
        byte nChanged = 0;
        string cValidCci = "";
        string cSwapAcct = "";
        bool lChanged;
        // i counts every record visited and k counts the records stamped as changed; both are
        // shown with 7 digits.
        uint i, k, nPos;
        __Date dEndDate;
        // One {code, check flag} pair per GLA account, in CashCode order. Only accounts in this
        // list count as cash accounts further down.
        __Array aDefCodes = new __Array();
        __Symbol cChartTyp, cOptType;
        // Accounts whose change the user has already confirmed, so each account is asked about at
        // most once per pass.
        __Array aChangeCode = new __Array();
        bool lMsg, lAddDelCode;

        oIvGlaKsh.SetOrder("CashCode");
        oIvGlaKsh.GoTop();
        while (!(bool)oIvGlaKsh.EoF)
        {
            RT.AAdd(aDefCodes, new __Array(new __Usual[] { oIvGlaKsh.FIELDGET(FieldSymbols._fcode), oIvGlaKsh.FIELDGET(FieldSymbols._fcheck) }));
            oIvGlaKsh.Skip(1);
        }

        // The later seeks at the COM branch check and the opposite-account check look up account
        // codes, so CODE order must be restored after the list is built.
        oIvGlaKsh.SetOrder("CODE");

        // On the C pass the chart-side account is the debit (_odr) and the opposite is the credit
        // (_ocr); the E pass swaps them. cValidCci lists the allowed cci values for each pass.
        if (__Usual.__InexactEquals(cLoop, "C"))
        {
            cChartTyp = FieldSymbols._odr;
            cOptType = FieldSymbols._ocr;
            cValidCci = "C$VW+ ";
        }
        else
        {
            cChartTyp = FieldSymbols._ocr;
            cOptType = FieldSymbols._odr;
            cValidCci = "C$VW- ";
        }

        lChanged = (bool)oDCBlankCBX.Checked;        // TRUE=fix just bad/missing accts FALSE=fix everything
        i = 0;
        k = 0;
        // Clears the two counter labels so that each pass starts showing from zero.
        RT.IVarPut(__Usual.ToObject(oChecked), "Buffer", Core.Space(0));
        RT.IVarPut(__Usual.ToObject(oChanged), "Buffer", Core.Space(0));

        dEndDate = (__Date)oDCDate2SLE.Buffer;

        RT.Send(oServer, "SetOrder", "DATE");   // make sure we use this ordering
        // Seeks the DToS (YYYYMMDD) form of the start date in DATE order; the outer loop then
        // stops after the end date or at EOF.
        RT.Send(oServer, "Seek", RT.DToS((__Date)oDCDate1SLE.Buffer), true, false);

        while ((__Date)RT.Send(oServer, "FIELDGET", FieldSymbols._odate) <= dEndDate && !(bool)RT.IVarGet(__Usual.ToObject(oServer), "Eof"))
        {
            RT.DoEvents();

            // Captures the key of the run that starts at this record; the inner loop below
            // compares against these values.
            cTemCode = (string)RT.Send(oServer, "FIELDGET", FieldSymbols._ocode);
            matcher.cTemAcct = (string)RT.Send(oServer, "FIELDGET", cChartTyp);
            cTemBranch = Core.Space(0);

            // Instr is true when the first string occurs in the second, so this fires on the C and
            // E passes for a cci value that is not in cValidCci. Such a value is blanked and the
            // type is set to "OT".
            if (Core.Instr((string)cLoop, "CE") && !Core.Instr((string)RT.Send(oServer, "FIELDGET", FieldSymbols._occi), cValidCci))
            {
                RT.Send(oServer, "FIELDPUT", FieldSymbols._occi, "");
                RT.Send(oServer, "FIELDPUT", FieldSymbols._otype, "OT");
                nChanged = 1;
            }

            // The COM key is the pass letter followed by the transaction code. An account found
            // there is kept only if it also exists in GLA.
            if ((bool)oIvComKsh.Seek(cLoop + cTemCode, false, false))
            {
                cTemBranch = (string)oIvComKsh.FIELDGET(FieldSymbols._facct);
                if (!RT.Empty(cTemBranch))
                {
                    if (!(bool)oIvGlaKsh.Seek(cTemBranch, false, false))
                    {
                        cTemBranch = Core.Space(0);
                    }
                }
            }

            // With no usable COM account, the C (and R) passes fall back to the revenue default
            // and the E pass to the expense default.
            if (RT.Empty(cTemBranch))
            {
                cTemBranch = Core.Instr((string)cLoop, "CR") ? cRevDefault : cExpDefault;
            }


            // AScan returns a 1-based position, or 0 if no pair's code equals the run's account.
            // So nPos - 1 indexes the C# array, and column 1 is the check flag.
            nPos = RT.AScan(aDefCodes, new __Usual((object)new CodeBlock(new ValueMapper<__Usual, __Usual>(matcher.MatchesAccount), " { |x| x[1] == cTemAcct }")));

            // lAddDelCode is true when the run's account is a cash account; lMsg is true when that
            // account's check flag is "Y".
            if (nPos != 0)
            {
                lAddDelCode = true;
                lMsg = __Usual.__InexactEquals(aDefCodes[(int)nPos - 1, 1], "Y");
            }
            else
            {
                lAddDelCode = false;
                lMsg = false;
            }


            // The first record always matches the key just read, so at least one record is
            // processed and skipped per outer pass, which is what moves the outer loop on.
            while (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._ocode), cTemCode)
                && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", cChartTyp), matcher.cTemAcct)
                && !(bool)RT.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                RT.DoEvents();
                // Records of other branches fall through to the counting and Skip steps below
                // without being changed.
                if (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    // A non-cash account that carries a cci value needs confirmation, because the
                    // steps below move such records to the default account.
                    if (Core.Instr((string)cLoop, "CE") && !lAddDelCode && !RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._occi)))
                    {
                        if (RT.AScan(aChangeCode, matcher.cTemAcct) == 0)
                        {
                            if (__Usual.__InexactEquals(cLoop, "E") && !lMsg && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._occi), "C"))
                            {
                                cMsg = "The following account is NOT marked as a CHECKING account, which means that any checks written under this account will be deleted and the transaction moved to the default checking account.";
                            }
                            else
                            {
                                cMsg = "The following account is NOT marked as a CASH account, which means that anything marked as a " +
                                    ZipCodes.Functions.XSayCCI((string)RT.Send(oServer, "FIELDGET", FieldSymbols._occi), false, 0) + " will be moved to the default cash account.";
                            }

                            cMsg += "\r\n\r\n" + Core.RTrim(matcher.cTemAcct) + "  " + ZipCodes.Functions.XSayDesc(Core.Space(0), matcher.cTemAcct, oIvGlaKsh) + "\r\n\r\n";
                            cMsg += "IS THIS WHAT YOU WANT TO DO ?  Changes cannot be undone unless you restore your most recent backup.\r\n\r\n";
                            cMsg += "If this is NOT what you want to do, click the NO button and go to Support Codes->Account Codes and mark this as a cash account.";

                            // Answering No ends the pass at once with false; records already
                            // written earlier in the pass stay changed.
                            if (!ZipCodes.Functions.YesNoBox(cMsg, "Invalid Account Type"))
                            {
                                return false;
                            }

                            RT.AAdd(aChangeCode, matcher.cTemAcct);
                        }
                    }

                    // On the C pass a record with no cci but with a check number or accounts has
                    // those three fields blanked.
                    if (cLoop == "C")
                    {
                        if (RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._occi)) &&
                            !RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._ocheck) + RT.Send(oServer, "FIELDGET", cChartTyp) + RT.Send(oServer, "FIELDGET", cOptType)))
                        {
                            // just plain bad data
                            RT.Send(oServer, "FIELDPUT", FieldSymbols._ocheck, "");
                            RT.Send(oServer, "FIELDPUT", cChartTyp, "");
                            RT.Send(oServer, "FIELDPUT", cOptType, "");
                            nChanged = 1;
                        }
                        else if (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._ocommnt), "Check #"))
                        {
                            // Inexact equality matches comments that begin with "Check #". For
                            // example, "Check # 1234" becomes check "1234": SubStr from position 8
                            // gives " 1234", and LTrim removes the leading space.
                            RT.Send(oServer, "FIELDPUT", FieldSymbols._ocheck, Core.LTrim(Core.SubStr2((string)RT.Send(oServer, "FIELDGET", FieldSymbols._ocommnt), 8)));
                            RT.Send(oServer, "FIELDPUT", FieldSymbols._ocommnt, "");
                        }
                    }

                    // On the E pass, records whose Fdt sorts below "1999", with a debit account of
                    // type "A" and a credit account of type "E", have the two accounts swapped and
                    // are logged as SYS_FIX.
                    if (cLoop == "E" && RT.Send(oServer, "FIELDGET", FieldSymbols.Fdt) < "1999" &&
                        ZipCodes.Functions.XAccType((string)RT.Send(oServer, "FIELDGET", FieldSymbols._odr), oIvGlaKsh) == "A" &&
                        ZipCodes.Functions.XAccType((string)RT.Send(oServer, "FIELDGET", FieldSymbols._ocr), oIvGlaKsh) == "E")
                    {
                        cSwapAcct = (string)RT.Send(oServer, "FIELDGET", FieldSymbols._odr);
                        RT.Send(oServer, "FIELDPUT", FieldSymbols._odr, RT.Send(oServer, "FIELDGET", FieldSymbols._ocr));
                        RT.Send(oServer, "FIELDPUT", FieldSymbols._ocr, cSwapAcct);
                        RT.Send(oServer, "XReplDT");
                        RT.Send(oServer, "FIELDPUT", FieldSymbols._olog, "SYS_FIX");
                    }

                    // Only the default-account steps below decide whether this record is stamped
                    // and counted as changed.
                    nChanged = 0;

                    // Opposite account for C/R: filled when empty, or replaced by the run's
                    // default when it differs and the Blank box is clear. XCashTot must be
                    // nonzero, except on the R pass.
                    if (Core.Instr((string)cLoop, "CR"))
                    {
                        if (RT.Empty(RT.Send(oServer, "FIELDGET", cOptType)) ||
                            (__Usual.__InexactNotEquals(RT.Send(oServer, "FIELDGET", cOptType), cTemBranch) && !RT.Empty(cTemBranch) && !(bool)oDCBlankCBX.Checked))
                        {
                            if (ZipCodes.Functions.XCashTot((XUseFile)__Usual.ToObject(oServer), true) != 0 || cLoop == "R")
                            {
                                RT.Send(oServer, "FIELDPUT", cOptType, cTemBranch);
                                nChanged = 1;
                            }
                        }
                        // A chart-side account that is empty (or, with lChanged false, not the
                        // check default) is reset only when the record has a cci value. R records
                        // get "AR" instead of cChkDefault.
                        if (RT.Empty(RT.Send(oServer, "FIELDGET", cChartTyp)) ||
                            (__Usual.__InexactNotEquals(RT.Send(oServer, "FIELDGET", cChartTyp), cChkDefault) && !lChanged))
                        {
                            if (!RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._occi)))
                            {
                                RT.Send(oServer, "FIELDPUT", cChartTyp, cLoop == "C" ? cChkDefault : "AR");
                                nChanged = 1;
                            }
                        }
                    }

                    // E pass: the opposite account also gets the default for child records ("X")
                    // that are not type "IK", even when XCashTot is zero.
                    if (__Usual.__InexactEquals(cLoop, "E"))
                    {
                        if (RT.Empty(RT.Send(oServer, "FIELDGET", cOptType)) ||
                            (__Usual.__InexactNotEquals(RT.Send(oServer, "FIELDGET", cOptType), cTemBranch) && !lChanged))
                        {
                            if (ZipCodes.Functions.XCashTot((XUseFile)__Usual.ToObject(oServer), true) != 0 ||
                                (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._ochild), "X") && __Usual.__InexactNotEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._otype), "IK")))
                            {
                                RT.Send(oServer, "FIELDPUT", cOptType, cTemBranch);
                                nChanged = 1;
                            }
                        }

                        // Child records without a cci take the run's default account on the chart
                        // side as well.
                        if (RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._occi)) && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._ochild), "X"))
                        {
                            if (RT.Empty(RT.Send(oServer, "FIELDGET", cChartTyp)) ||
                                (__Usual.__InexactNotEquals(RT.Send(oServer, "FIELDGET", cChartTyp), cTemBranch) && !lChanged))
                            {
                                RT.Send(oServer, "FIELDPUT", cChartTyp, cTemBranch);
                                nChanged = 1;
                            }
                        }

                        if (RT.Empty(RT.Send(oServer, "FIELDGET", cChartTyp)) ||
                            (__Usual.__InexactNotEquals(RT.Send(oServer, "FIELDGET", cChartTyp), cChkDefault) && !lChanged))
                        {
                            if (!RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._occi)))
                            {
                                RT.Send(oServer, "FIELDPUT", cChartTyp, cChkDefault);
                                nChanged = 1;
                            }
                        }

                        // On the E pass, a cci of "C" under an account not flagged "Y" is moved to
                        // the check default and its check number is zeroed.
                        if (!lMsg && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._occi), "C"))
                        {
                            RT.Send(oServer, "FIELDPUT", cChartTyp, cChkDefault);
                            RT.Send(oServer, "FIELDPUT", FieldSymbols._ocheck, 0);
                            nChanged = 1;
                        }
                    }

                    // Any non-cash account with a cci value is moved to the check default. The
                    // check field is written as "" on the C pass and as 0 on the E pass.
                    if (!lAddDelCode && !RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._occi)))
                    {
                        RT.Send(oServer, "FIELDPUT", cChartTyp, cChkDefault);
                        RT.Send(oServer, "FIELDPUT", FieldSymbols._ocheck, __Usual.__InexactEquals(cLoop, "C") ? (__Usual)"" : 0);
                        nChanged = 1;
                    }

                    // Records of type "IK" keep no check number or accounts: on C when any of the
                    // three is set, and on E when the check is 0 and either account is set.
                    if ((__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._otype), "IK") &&
                            !RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._ocheck) + RT.Send(oServer, "FIELDGET", cChartTyp) + RT.Send(oServer, "FIELDGET", cOptType))) ||
                        (__Usual.__InexactEquals(cLoop, "E") && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._otype), "IK") &&
                            __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FieldSymbols._ocheck), 0) &&
                            !RT.Empty(RT.Send(oServer, "FIELDGET", cChartTyp) + RT.Send(oServer, "FIELDGET", cOptType))))
                    {
                        RT.Send(oServer, "FIELDPUT", FieldSymbols._ocheck, __Usual.__InexactEquals(cLoop, "C") ? (__Usual)"" : 0);
                        RT.Send(oServer, "FIELDPUT", cChartTyp, "");
                        RT.Send(oServer, "FIELDPUT", cOptType, "");
                        nChanged = 1;
                    }

                    // The opposite account is validated through its own local, so matcher.cTemAcct
                    // keeps the group's account for the inner loop test.
                    string cOptAcct = (string)RT.Send(oServer, "FIELDGET", cOptType);

                    // An opposite account that has no GLA record in CODE order is replaced by the
                    // run's default.
                    if (!RT.Empty(cOptAcct))
                    {
                        if (!(bool)oIvGlaKsh.Seek(cOptAcct, false, false))
                        {
                            RT.Send(oServer, "FIELDPUT", cOptType, cTemBranch);
                            nChanged = 1;
                        }
                    }

                    if (nChanged > 0)
                    {
                        k++;
                        RT.IVarPut(__Usual.ToObject(oChanged), "Buffer", RT.Str2((__Float)k, 7));
                        // Fdt becomes DToS(today), an 8-digit YYYYMMDD string, followed by the
                        // first five characters of Time24 (HH:MM). The E-pass swap test compares
                        // against this format.
                        RT.Send(oServer, "FIELDPUT", FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.SubStr3(Core.Time24(), 1, 5));
                        RT.Send(oServer, "FIELDPUT", FieldSymbols._olog, "Def_Acct");
                    }
                }

                // Counted whatever the branch, so the progress bar moves by one for each record in
                // the range that XSetOpnRange measured.
                i++;
                RT.IVarPut(__Usual.ToObject(oChecked), "Buffer", RT.Str2((__Float)i, 7));
                oDCProgressBar.Advance(1);

                RT.Send(oServer, "Skip", 1);
            }
        }

        // Reached only when every confirmation was answered Yes.
        return true;
    }


    /// <summary>
    /// A value of 1 puts the form in edit mode: the inputs are enabled and the progress display is
    /// hidden. Any other value disables the inputs and shows the progress bar and the counters.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParAct, 1))
        {
            // Enable Controls
            oDCPeriodGB.Enable();
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCBlankCBX.Enable();
            oDCReceiptsCBX.Enable();
            oDCDisbCBX.Enable();
            // The invoice box is hidden in edit mode rather than enabled, so the user cannot
            // change it from this form.
            oDCInvoiceCBX.Hide();
            oCCPBStart.Enable();
            oDCFixedText5.Enable();
            oDCFixedText4.Enable();
            oDCProgressBar.Hide();
            oDCCheckedFx.Hide();
            oDCChangedFx.Hide();
            oDCFxCCheck.Hide();
            oDCFxCChange.Hide();
            oDCFxECheck.Hide();
            oDCFxEChange.Hide();
            oDCFxRCheck.Hide();
            oDCFxRChange.Hide();
        }
        else
        {
            // Disable Controls
            oDCPeriodGB.Disable();
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCBlankCBX.Disable();
            oDCReceiptsCBX.Disable();
            oDCDisbCBX.Disable();
            oCCPBStart.Disable();
            oDCFixedText5.Disable();
            oDCFixedText4.Disable();
            oDCProgressBar.Show();
            oDCCheckedFx.Show();
            oDCChangedFx.Show();

            // Only the counter pairs of the ticked passes are shown while running.
            if ((bool)oDCReceiptsCBX.Checked)
            {
                oDCFxCCheck.Show();
                oDCFxCChange.Show();
            }

            if ((bool)oDCDisbCBX.Checked)
            {
                oDCFxECheck.Show();
                oDCFxEChange.Show();
            }

            if ((bool)oDCInvoiceCBX.Checked)
            {
                oDCFxRCheck.Show();
                oDCFxRChange.Show();
            }
        }
        return __Usual._NIL;
    }


    /// <summary>
    /// Shows what the program does; answering No closes the window.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBInfo(params __Usual[] args)
    {
        string cInfoMsg = "";

        cInfoMsg = "This program updates your financial files to add or change records with the default account code for each transaction.  You should run this program if you've recently added new accounts." +
            "\r\n\r\n" + "Is this what you want to do?";

        if (!ZipCodes.Functions.YesNoBox(cInfoMsg, "What this program does"))
        {
            CloseWindow();
        }
        return __Usual._NIL;
    }


    /// <summary>
    /// Runs the repair: validation, then the COM file, progress sizing, the C pass on ROPN and the
    /// E pass on EOPN in that order, and finally a message and re-enabled controls.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] args)
    {
        uint nRange;

        // Nothing is opened or changed when validation fails; XValidFields has already shown the
        // message.
        if (!(bool)XValidFields())
        {
            return __Usual._NIL;
        }

        // Opened and set to CODE order here, because DefaultGL1 seeks it with the pass letter and
        // transaction code.
        oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
        oIvComKsh.SetOrder("CODE");                            // should use these in seeks

        // The record counts of both ticked ranges are added, so a single bar spans both passes.
        nRange = 0;

        if (__Usual.__InexactEquals(oDCReceiptsCBX.Checked, true))
        {
            nRange = ZipCodes.Functions.XSetOpnRange(oIvRopnKsh, (__Date)oDCDate1SLE.Buffer, (__Date)oDCDate2SLE.Buffer); // just to make the progress bar smooth
        }

        if (__Usual.__InexactEquals(oDCDisbCBX.Checked, true))
        {
            nRange += ZipCodes.Functions.XSetOpnRange(oIvEopnKsh, (__Date)oDCDate1SLE.Buffer, (__Date)oDCDate2SLE.Buffer);
        }

        EnableDisableControls(0); // disable controls

        oDCProgressBar.InitShow(nRange);

        oIvGlaKsh.SetOrder("CODE");

        if (__Usual.__InexactEquals(oDCReceiptsCBX.Checked, true))
        {
            oDCFxHelp.Buffer = "Checking Receipts";
            // The return value is not checked, so the E pass still runs after the user stops the C
            // pass.
            DefaultGL1("C", new __Usual((object)oIvRopnKsh), new __Usual((object)oDCFxCCheck), new __Usual((object)oDCFxCChange));
        }

        if (__Usual.__InexactEquals(oDCDisbCBX.Checked, true))
        {
            oDCFxHelp.Buffer = "Checking Disbursements";
            DefaultGL1("E", new __Usual((object)oIvEopnKsh), new __Usual((object)oDCFxECheck), new __Usual((object)oDCFxEChange));
        }

        ZipCodes.Functions.MsgBox("Finished");

        EnableDisableControls(1); // enable controls
        return __Usual._NIL;
    }


    /// <summary>
    /// Captures the branch default accounts, then closes the global files and opens the files this
    /// form works on. It proposes a date range from the data and sets the form to edit mode. It
    /// returns false, opening nothing, if the globals cannot be closed.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Positions the global branch file on the current branch record before its three default
        // accounts are read.
        ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);

        cChkDefault = (string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20chk);
        cRevDefault = (string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20rev);
        cExpDefault = (string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20exp);

        // The defaults are already held in fields, so they are not needed from the branch file
        // after this step.
        if (!ZipCodes.Functions.XCloseTheGlobals(true, 1))
        {
            return false;
        }

        oIvGlaKsh = new XUseFile("GLA", "GLA", false, false, 7);
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", false, false, 7);
        oIvRopnKsh.SetOrder("DATE");
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 7);
        oIvEopnKsh.SetOrder("DATE");

        // The start date is the first receipt date but never on or before the closing date; the
        // end date is the last receipt date.
        if (oIvRopnKsh.RecCount > 0)
        {
            oIvRopnKsh.GoTop();
            oDCDate1SLE.Buffer = RT.Max((__Usual)(ZipCodes.Functions.GLOdCLOSDATE + 1), oIvRopnKsh.FIELDGET(FieldSymbols._odate));
            oIvRopnKsh.GoBottom();
            oDCDate2SLE.Buffer = oIvRopnKsh.FIELDGET(FieldSymbols._odate);
        }

        // Disbursements can only widen the proposed range: an earlier first date (again no earlier
        // than the day after closing) or a later last date.
        if (oIvEopnKsh.RecCount > 0)
        {
            oIvEopnKsh.GoTop();
            if (oIvEopnKsh.FIELDGET(FieldSymbols._odate) < oDCDate1SLE.Buffer)
            {
                oDCDate1SLE.Buffer = RT.Max((__Usual)(ZipCodes.Functions.GLOdCLOSDATE + 1), oIvEopnKsh.FIELDGET(FieldSymbols._odate));
            }
            oIvEopnKsh.GoBottom();
            if (oIvEopnKsh.FIELDGET(FieldSymbols._odate) > oDCDate2SLE.Buffer)
            {
                oDCDate2SLE.Buffer = oIvEopnKsh.FIELDGET(FieldSymbols._odate);
            }
        }

        // Help Text
        oDCDate1SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of the transaction period.";
        oDCDate2SLE.ParentMs = "Enter the ENDING DATE of the transaction period.";

        // All three boxes start ticked, so both passes run and only empty or invalid accounts are
        // filled.
        oDCReceiptsCBX.Checked = true;   // give a good DEFAULT
        oDCDisbCBX.Checked = true;
        oDCBlankCBX.Checked = true;

        EnableDisableControls(1); // edit controls

        oDCDate1SLE.SetFocus();
        return true;
    }


    /// <summary>
    /// Returns false and shows a message if no date is given, the start is after the end, the start
    /// falls on or before the closing date, or no pass is ticked. A missing start or end date is
    /// first copied from the other one.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // Valid fields and display error message if required
        if (RT.Empty(oDCDate1SLE.Buffer) && RT.Empty(oDCDate2SLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You need to enter a date", "Missing Date");
            oDCDate1SLE.SetFocus();
            return false;
        }

        if (!RT.Empty(oDCDate1SLE.Buffer) || !RT.Empty(oDCDate2SLE.Buffer))
        {
            // When only one date is given, both become that single day.
            if (RT.Empty(oDCDate1SLE.Buffer))   // try to make a decent effort
            {
                oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
            }
            else if (RT.Empty(oDCDate2SLE.Buffer))
            {
                oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
            }

            if (oDCDate1SLE.Buffer > oDCDate2SLE.Buffer)
            {
                ZipCodes.Functions.MsgBox("The beginning date can't be later than the ending date.", "Invalid date range");
                oDCDate1SLE.SetFocus();
                return false;
            }

            if ((__Date)oDCDate1SLE.Buffer <= ZipCodes.Functions.GLOdCLOSDATE)
            {
                ZipCodes.Functions.MsgBox("Cannot enter a beginning date greater than the closing date of " + RT.DToC(ZipCodes.Functions.GLOdCLOSDATE) + ".", "Period Closed");
                oDCDate1SLE.SetFocus();
                return false;
            }
        }


        // The hidden invoice box counts too, so a ticked invoice box alone passes this test.
        if (__Usual.__InexactEquals(oDCReceiptsCBX.Checked, false) && __Usual.__InexactEquals(oDCDisbCBX.Checked, false) && __Usual.__InexactEquals(oDCInvoiceCBX.Checked, false))
        {
            ZipCodes.Functions.MsgBox("Check either RECEIPTS or DISBURSEMENTS or both.", "Nothing to do!");
            return false;
        }

        return true;
    }


    /// <summary>
    /// Each file is closed only if it was opened. COM stays null unless Start was pressed, and all
    /// four stay null if XPreShow returned early.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        if (oIvGlaKsh != null)
        {
            oIvGlaKsh.Close();
        }

        if (oIvComKsh != null)
        {
            oIvComKsh.Close();
        }

        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }

        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }

        // Reopens the globals closed in XPreShow.
        ZipCodes.Functions.XOpenTheGlobals(1);

        return __Usual._NIL;
    }


    /// <summary>
    /// Gives the AScan code block a field to compare against, so that updating cTemAcct before each
    /// scan changes what the block matches.
    /// </summary>
    private sealed class AccountMatcher
    {
        public string cTemAcct;

        internal __Usual MatchesAccount(__Usual x)
        {
            // Element 0 is the account code of a {code, check flag} pair, which is x[1] in the
            // block's own 1-based text.
            return ((__Array)x)[0] == (__Usual)cTemAcct;
        }
    }
}
