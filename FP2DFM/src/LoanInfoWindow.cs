/*
 * Edits one loan entry for a client and stores it as a fixed-layout text buffer spread across
 * consecutive records of the log file held in oLogHis. InitValues must run first: it supplies that
 * file, the entry type, category, date and amount, and takes the client number from the parent
 * window. XPreShow sets input pictures and help texts, then calls FillControls, which joins the
 * records keyed by client number and cLogCount into one buffer and parses it into the three tabs.
 * SaveEdits validates, rebuilds the buffer from the controls and writes it back 240 characters per
 * record, appending or deleting continuation records as needed.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class LoanInfoWindow : XDataWindowModal
{
    protected XTabControl oDCTabControl1;
    protected TabLoanInfo oTPTABLOANINFO;
    protected TabBankInfo oTPTABBANKINFO;
    protected TabCollateral oTPTABCOLLATERAL;
    /// <summary>
    /// Shared help line; XPreShow passes it to the amount and text controls as ParentFx, alongside
    /// a ParentMs message for most of them.
    /// </summary>
    protected XFixedText fxHelpControl;
    protected XPushButton oCCPBCancel;
    protected XPushButton oCCPBSave;
    /// <summary>
    /// Log file set by InitValues; reads and writes here use its "LOG" order, seeking with the
    /// client number as 7 characters followed by cLogCount.
    /// </summary>
    protected XUseFile oLogHis;
    protected XUseFile commissionFile;
    /// <summary>
    /// Entry number, kept as 8 characters padded on the left; empty means a new entry. With the
    /// client number it identifies the group of records that hold one entry.
    /// </summary>
    protected string cLogCount;
    /// <summary>
    /// Date from InitValues, written into every record this window stores.
    /// </summary>
    protected __Date dLogDate;
    protected string cLogSeek;
    protected byte nCallerId;
    protected string cOriginal;
    /// <summary>
    /// Entry type from InitValues; "C" makes SaveEdits label the buffer "LOANS TO" and any other
    /// value "LOANS BY". It is also written into each appended record.
    /// </summary>
    protected string logTip;
    /// <summary>
    /// Category from InitValues; XPreShow shows PersonalCBX only when it is "13A" and the global
    /// tests pass.
    /// </summary>
    protected string category;

    public virtual __Usual FxHelp
    {
        get { return new __Usual(fxHelpControl); }
    }

    public virtual __Usual LogCount
    {
        get { return cLogCount; }
        // Trims and left-pads to 8 so the value matches the key SaveEdits writes; for example "42"
        // becomes six spaces followed by "42".
        set { cLogCount = RT.PadL(Core.AllTrim((string)value), 8, " "); }
    }

    public virtual __Usual TabBank
    {
        get { return new __Usual(oTPTABBANKINFO); }
    }

    public virtual __Usual TabLoan
    {
        get { return new __Usual(oTPTABLOANINFO); }
    }

    /// <summary>
    /// Appends a continuation record for the current entry, copying client number, entry number,
    /// type and date and storing nTemCnt as a 3-character sequence number such as "  2". The new
    /// record stays current and is not unlocked here: SaveEdits writes the text chunk into it and
    /// then calls RecUnLock.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nTemCnt" })]
    public virtual __Usual AddLogRecord(params __Usual[] args)
    {
        __Usual nTemCnt = Arg(args, 0);
        oLogHis.LockAppend();
        oLogHis.FIELDPUT(SymbolTable._f17ano, nClientNo);
        oLogHis.FIELDPUT(SymbolTable._f17plg, cLogCount);
        oLogHis.FIELDPUT(SymbolTable._f17tip, logTip);
        oLogHis.FIELDPUT(SymbolTable._f17date, dLogDate);
        oLogHis.FIELDPUT(SymbolTable._f17cnt, RT.Str2((__Float)nTemCnt, 3));
        oLogHis.XReplQ();
        return __Usual._NIL;
    }

    /// <summary>
    /// Clears the loan tab, then, when cLogCount is set, reads the stored entry back into all three
    /// tabs. nEditMode ends as 0 for a new entry and 1 for an existing one, which SaveEdits uses to
    /// choose between appending and updating.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(params __Usual[] args)
    {
        string cCntBuf = "";
        __Array aTMPArray;
        // Set controls to blank first
        cCntBuf = Core.Space(0);
        nEditMode = 0;

        // Only these loan-tab values are reset here; the bank and collateral tabs are reset below,
        // in edit mode, when the bank flag is not Y.
        SetIVar(oTPTABLOANINFO.PaymentSLE, "Buffer", 0);
        SetIVar(oTPTABLOANINFO.BalanceSLE, "Buffer", 0);
        SetIVar(oTPTABLOANINFO.DueDateSLE, "Buffer", Core.Space(0));
        SetIVar(oTPTABLOANINFO.PercentSLE, "Buffer", Core.Space(0));
        SetIVar(oTPTABLOANINFO.SecuredCBX, "Checked", false);

        SetIVar(oTPTABLOANINFO.GAmt1SLE, "Buffer", 0);
        SetIVar(oTPTABLOANINFO.GAmt2SLE, "Buffer", 0);
        SetIVar(oTPTABLOANINFO.GAmt3SLE, "Buffer", 0);
        SetIVar(oTPTABLOANINFO.GAmt4SLE, "Buffer", 0);
        SetIVar(oTPTABLOANINFO.PersonalCBX, "Checked", false);

        if (!RT.Empty(cLogCount))
        {
            // Find out what was here (if anything) and repopulate the window
            oLogHis.SetOrder("LOG");
            // Set before the seek, so a failed seek still leaves edit mode on and the branch below
            // parses an empty buffer, leaving the controls blank or zero.
            nEditMode = 1;
            // The key is the client number right-aligned in 7 characters plus the 8-character
            // entry number, e.g. client 123 and entry 42 give "    123" followed by "      42".
            if (!(bool)oLogHis.Seek(RT.Str2((__Float)nClientNo, 7) + cLogCount, false, false))
            {
                // Show Error Dialog
                ZipCodes.Functions.MsgBox(RT.Str2((__Float)nClientNo, 7) + cLogCount + " not found.", "FillControls");
            }
            else
            {
                cCntBuf = Core.Space(0);
                // The records of one entry follow each other under this order, so the loop appends
                // each record's chunk in sequence until the client or entry number changes or the
                // file ends.
                while (Same(oLogHis.FIELDGET(SymbolTable._f17ano), nClientNo) && Same(oLogHis.FIELDGET(SymbolTable._f17plg), cLogCount) && !(bool)oLogHis.EoF)
                {
                    cCntBuf = (string)((__Usual)cCntBuf + oLogHis.FIELDGET(SymbolTable._f17log));
                    oLogHis.Skip(1);
                }
                // SaveEdits trims trailing blanks before splitting, so padding to 703, the full
                // layout width, puts every field back at its fixed position; fields past the
                // stored end read as blanks.
                cCntBuf = RT.PadR(cCntBuf, 703, " ");
            }
        }

        // Offsets follow the order in which SaveEdits appends fields: a 30-character label and two
        // 10-character amounts come first, so the due date starts at 51.
        if (nEditMode == 1)
        {
            SetIVar(oTPTABLOANINFO.DueDateSLE, "Buffer", Core.SubStr3(cCntBuf, 51, 15));                   // F17LOG  C(667)  Starts on or after pos 51
            SetIVar(oTPTABLOANINFO.PercentSLE, "Buffer", Core.SubStr3(cCntBuf, 66, 15));                   // F17LOG  C(667)  Starts on or after pos 66
            SetIVar(oTPTABLOANINFO.SecuredCBX, "Checked", SameText(Core.SubStr3(cCntBuf, 81, 1), "Y"));    // F17LOG  C(667)  Starts on or after pos 81
            SetIVar(oTPTABLOANINFO.Guar1SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 82, 6)));              // F17LOG  C(667)  Starts on or after pos 82
            SetIVar(oTPTABLOANINFO.GAmt1SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 88, 12)));             // F17LOG  C(667)  Starts on or after pos 88
            SetIVar(oTPTABLOANINFO.Guar2SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 100, 6)));             // F17LOG  C(667)  Starts on or after pos 100
            SetIVar(oTPTABLOANINFO.GAmt2SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 106, 12)));            // F17LOG  C(667)  Starts on or after pos 106
            SetIVar(oTPTABLOANINFO.Guar3SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 118, 6)));             // F17LOG  C(667)  Starts on or after pos 118
            SetIVar(oTPTABLOANINFO.GAmt3SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 124, 12)));            // F17LOG  C(667)  Starts on or after pos 124
            SetIVar(oTPTABLOANINFO.Guar4SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 136, 6)));             // F17LOG  C(667)  Starts on or after pos 136
            SetIVar(oTPTABLOANINFO.GAmt4SLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 142, 12)));            // F17LOG  C(667)  Starts on or after pos 142
            SetIVar(oTPTABLOANINFO.PersonalCBX, "Checked", SameText(Core.SubStr3(cCntBuf, 154, 1), "Y"));  // F17LOG  C(667)  Starts on or after pos 154
            SetIVar(oTPTABLOANINFO.ForgivenCBX, "Checked", SameText(Core.SubStr3(cCntBuf, 155, 1), "Y"));  // F17LOG  C(667)  Starts on or after pos 155
            SetIVar(oTPTABLOANINFO.ForgivenDateSLE, "Buffer", RT.SToD(Core.SubStr3(cCntBuf, 156, 8)));     // F17LOG  C(667)  Starts on or after pos 156
            // Position 200 is the bank flag. Without bank data SaveEdits ends the buffer with
            // blanks at 164 to 199 and trims them, so the padded buffer has a blank here and the
            // else branch clears the bank and collateral tabs.
            if (SameText(Core.SubStr3(cCntBuf, 200, 1), "Y"))
            {
                SetIVar(oTPTABLOANINFO.BankCBX, "Checked", true);
                SetIVar(oTPTABBANKINFO.VendorSLE, "ClientNo", RT.Val(Core.SubStr3(cCntBuf, 201, 7)));    // F17LOG  C(667)  Starts on or after pos 201
                // The returned array is read as prefix, first, middle, last and suffix at indexes
                // 0 to 4, the same order in which SaveEdits passes the name parts to XFECName.
                aTMPArray = ZipCodes.Functions.XFEC2AName(Core.SubStr3(cCntBuf, 208, 38));          // F17LOG  C(667)  Starts on or after pos 208
                SetIVar(oTPTABBANKINFO.RepPrefixSLE, "Buffer", Core.AllTrim((string)aTMPArray[0]));     // F17LOG  C(667)  Starts on or after pos 208
                SetIVar(oTPTABBANKINFO.RepFNameSLE, "Buffer", Core.AllTrim((string)aTMPArray[1]));      // F17LOG  C(667)  Starts on or after pos 208
                SetIVar(oTPTABBANKINFO.RepMNameSLE, "Buffer", Core.AllTrim((string)aTMPArray[2]));      // F17LOG  C(667)  Starts on or after pos 208
                SetIVar(oTPTABBANKINFO.RepLNameSLE, "Buffer", Core.AllTrim((string)aTMPArray[3]));      // F17LOG  C(667)  Starts on or after pos 208
                SetIVar(oTPTABBANKINFO.RepSuffixSLE, "Buffer", Core.AllTrim((string)aTMPArray[4]));     // F17LOG  C(667)  Starts on or after pos 208
                SetIVar(oTPTABBANKINFO.TitleSLE, "Buffer", Core.AllTrim(Core.SubStr3(cCntBuf, 246, 20)));   // F17LOG  C(667)  Starts on or after pos 246
                SetIVar(oTPTABBANKINFO.DateSignedSLE, "Buffer", RT.SToD(Core.SubStr3(cCntBuf, 266, 8)));    // F17LOG  C(667)  Starts on or after pos 266
                SetIVar(oTPTABBANKINFO.PercentSLE, "Buffer", Core.AllTrim(Core.SubStr3(cCntBuf, 274, 15))); // F17LOG  C(667)  Starts on or after pos 274
                SetIVar(oTPTABBANKINFO.DueDateSLE, "Buffer", Core.AllTrim(Core.SubStr3(cCntBuf, 289, 15))); // F17LOG  C(667)  Starts on or after pos 289
                SetIVar(oTPTABBANKINFO.AmountSLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 304, 10)));        // F17LOG  C(667)  Starts on or after pos 304
                SetIVar(oTPTABBANKINFO.RestructuredCBX, "Checked", SameText(Core.SubStr3(cCntBuf, 314, 1), "Y"));  // F17LOG  C(667)  Starts on or after pos 314
                SetIVar(oTPTABBANKINFO.DateSLE, "Buffer", RT.SToD(Core.SubStr3(cCntBuf, 315, 8)));          // F17LOG  C(667)  Starts on or after pos 315
                SetIVar(oTPTABBANKINFO.DrawSLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 323, 10)));          // F17LOG  C(667)  Starts on or after pos 323
                SetIVar(oTPTABBANKINFO.BalanceSLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 333, 10)));       // F17LOG  C(667)  Starts on or after pos 333
                aTMPArray = ZipCodes.Functions.XFEC2AName(Core.SubStr3(cCntBuf, 343, 38));             // F17LOG  C(667)  Starts on or after pos 343
                SetIVar(oTPTABBANKINFO.TPrefixSLE, "Buffer", Core.AllTrim((string)aTMPArray[0]));          // F17LOG  C(667)  Starts on or after pos 343
                SetIVar(oTPTABBANKINFO.TFNameSLE, "Buffer", Core.AllTrim((string)aTMPArray[1]));           // F17LOG  C(667)  Starts on or after pos 343
                SetIVar(oTPTABBANKINFO.TMNameSLE, "Buffer", Core.AllTrim((string)aTMPArray[2]));           // F17LOG  C(667)  Starts on or after pos 343
                SetIVar(oTPTABBANKINFO.TLNameSLE, "Buffer", Core.AllTrim((string)aTMPArray[3]));           // F17LOG  C(667)  Starts on or after pos 343
                SetIVar(oTPTABBANKINFO.TSuffixSLE, "Buffer", Core.AllTrim((string)aTMPArray[4]));          // F17LOG  C(667)  Starts on or after pos 343
                SetIVar(oTPTABCOLLATERAL.CollateralCBX, "Checked", SameText(Core.SubStr3(cCntBuf, 381, 1), "Y"));   // F17LOG  C(667)  Starts on or after pos 381
                SetIVar(oTPTABCOLLATERAL.CollateralMLE, "Buffer", Core.AllTrim(Core.SubStr3(cCntBuf, 382, 100)));   // F17LOG  C(667)  Starts on or after pos 382
                SetIVar(oTPTABCOLLATERAL.CollateralSLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 482, 10)));          // F17LOG  C(667)  Starts on or after pos 482
                SetIVar(oTPTABCOLLATERAL.LenderCBX, "Checked", SameText(Core.SubStr3(cCntBuf, 492, 1), "Y"));       // F17LOG  C(667)  Starts on or after pos 492
                SetIVar(oTPTABCOLLATERAL.FutureMLE, "Buffer", Core.AllTrim(Core.SubStr3(cCntBuf, 493, 100)));       // F17LOG  C(667)  Starts on or after pos 493
                SetIVar(oTPTABCOLLATERAL.FutureCBX, "Checked", SameText(Core.SubStr3(cCntBuf, 593, 1), "Y"));       // F17LOG  C(667)  Starts on or after pos 593
                SetIVar(oTPTABCOLLATERAL.FutureSLE, "Buffer", RT.Val(Core.SubStr3(cCntBuf, 594, 10)));              // F17LOG  C(667)  Starts on or after pos 594
                SetIVar(oTPTABCOLLATERAL.BasisMLE, "Buffer", Core.AllTrim(Core.SubStr3(cCntBuf, 604, 100)));        // F17LOG  C(667)  Starts on or after pos 604
            }
            else
            {
                SetIVar(oTPTABLOANINFO.BankCBX, "Checked", false);
                SetIVar(oTPTABBANKINFO.VendorSLE, "ClientNo", 0);
                SetIVar(oTPTABBANKINFO.TitleSLE, "Buffer", Core.Space(0));
                // CToD on ten blanks gives an empty date for the date controls.
                SetIVar(oTPTABBANKINFO.DateSignedSLE, "Buffer", RT.CToD(Core.Space(10)));
                SetIVar(oTPTABBANKINFO.PercentSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.DueDateSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.AmountSLE, "Buffer", 0);
                SetIVar(oTPTABBANKINFO.RestructuredCBX, "Checked", false);
                SetIVar(oTPTABBANKINFO.DateSLE, "Buffer", RT.CToD(Core.Space(10)));
                SetIVar(oTPTABBANKINFO.DrawSLE, "Buffer", 0);
                SetIVar(oTPTABBANKINFO.BalanceSLE, "Buffer", 0);
                SetIVar(oTPTABBANKINFO.RepPrefixSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.RepFNameSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.RepMNameSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.RepLNameSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.RepSuffixSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.TPrefixSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.TFNameSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.TMNameSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.TLNameSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABBANKINFO.TSuffixSLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABCOLLATERAL.CollateralCBX, "Checked", false);
                SetIVar(oTPTABCOLLATERAL.CollateralMLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABCOLLATERAL.CollateralSLE, "Buffer", 0);
                SetIVar(oTPTABCOLLATERAL.LenderCBX, "Checked", false);
                SetIVar(oTPTABCOLLATERAL.FutureMLE, "Buffer", Core.Space(0));
                SetIVar(oTPTABCOLLATERAL.FutureCBX, "Checked", false);
                SetIVar(oTPTABCOLLATERAL.FutureSLE, "Buffer", 0);
                SetIVar(oTPTABCOLLATERAL.BasisMLE, "Buffer", Core.Space(0));
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Takes entry type, category, date, amount and log file from the caller. It must run before
    /// XPreShow, since FillControls and SaveEdits rely on oLogHis, nClientNo, logTip and dLogDate
    /// set here.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTip", "cCat", "dDate", "nAmount", "nTrans", "oLogHis" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        __Usual tip = Arg(args, 0);
        __Usual cat = Arg(args, 1);
        __Usual date = Arg(args, 2);
        __Usual amount = Arg(args, 3);
        __Usual logFile = Arg(args, 5);

        logTip = (string)tip;
        category = (string)cat;

        // The date is shown in FxDate and kept in dLogDate for the records.
        SetIVar(oTPTABLOANINFO.FxDate, "Buffer", RT.DToC((__Date)date));
        dLogDate = (__Date)date;

        // Shown as 10 characters with 2 decimals; SaveEdits reads this text back with Val to
        // derive the balance.
        SetIVar(oTPTABLOANINFO.FxAmount, "Buffer", RT.Str3((__Float)amount, 10, 2));

        // Pass the oLogHis object around
        oLogHis = (XUseFile)__Usual.ToObject(logFile);
        // The client number comes from the parent window, which must expose ClientNo.
        nClientNo = (uint)RT.IVarGet(oParentWD, "ClientNo");

        return __Usual._NIL;
    }

    /// <summary>
    /// Returns false when validation fails or the stored record cannot be found, true otherwise.
    /// CannotCloseWindow and CanCloseWindow keep the window open while records are written.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        uint nCnt = 1;
        uint nPtLog = 241;
        string cCntBuf = "";
        uint nCntLength = 0;

        // The balance is overwritten before saving with the amount in FxAmount minus the payments;
        // for an amount of 1500.00 and payments of 400, it becomes 1100. This runs before
        // validation, so XValidFields checks the guarantees against the new balance.
        SetIVar(oTPTABLOANINFO.BalanceSLE, "Buffer", RT.Val((string)GetIVar(oTPTABLOANINFO.FxAmount, "Buffer")) - GetIVar(oTPTABLOANINFO.PaymentSLE, "Buffer"));

        // Do the validatons
        if (!(bool)XValidFields())
        {
            return false;
        }

        // The system will accept any fields blank, but we won't stand for that
        if (Same(GetIVar(oTPTABLOANINFO.PaymentSLE, "Buffer"), 0) && Same(GetIVar(oTPTABLOANINFO.BalanceSLE, "Buffer"), 0) &&
            RT.Empty(GetIVar(oTPTABLOANINFO.DueDateSLE, "Buffer")) && RT.Empty(GetIVar(oTPTABLOANINFO.PercentSLE, "Buffer")) &&
            Same(GetIVar(oTPTABLOANINFO.SecuredCBX, "Checked"), false) && nEditMode == 0)
        {
            // A new entry with all main loan fields empty counts as nothing to save and the window
            // may close without touching the file; an existing entry is always rewritten.
            return true;
        }

        CannotCloseWindow();

        oLogHis.SetOrder("LOG");

        if (nEditMode == 0)
        {
            // A new entry takes its number from XGiveMeANumber, padded to 8 like the LogCount
            // setter, and a primary record with the key fields is appended.
            cLogCount = RT.PadL(Core.AllTrim(RT.Str(ZipCodes.Functions.XGiveMeANumber(SymbolTable._plg))), 8, " ");
            oLogHis.LockAppend();
            oLogHis.FIELDPUT(SymbolTable._f17ano, nClientNo);
            oLogHis.FIELDPUT(SymbolTable._f17plg, cLogCount);
            oLogHis.FIELDPUT(SymbolTable._f17tip, logTip);
            oLogHis.FIELDPUT(SymbolTable._f17date, dLogDate);
            oLogHis.XReplQ();
        }
        else
        {
            // For an existing entry the seek places the file on its first record, so the overwrite
            // below starts at the primary record.
            if (!(bool)oLogHis.Seek(RT.Str2((__Float)nClientNo, 7) + cLogCount, false, false))
            {
                ZipCodes.Functions.MsgBox("The system could not find the stored Loan record.  Contact technical support.", "Record Not Found: " + RT.Str2((__Float)nClientNo, 7) + cLogCount);
                CanCloseWindow();
                return false;
            }

            oLogHis.RecLock();
        }

        // Write the Primary Record
        if (SameText(logTip, "C"))
        {
            // The label fills positions 1 to 30, where FillControls' offsets begin.
            cCntBuf = RT.PadR("LOANS TO", 30, " ");
        }
        else
        {
            cCntBuf = RT.PadR("LOANS BY", 30, " ");
        }
        // FillControls expects payment and balance to take 10 characters each, positions 31 to 50,
        // so the due date begins at 51.
        cCntBuf += ZipCodes.Functions.NtoC((__Float)GetIVar(oTPTABLOANINFO.PaymentSLE, "Buffer"), 10, 2);
        cCntBuf += ZipCodes.Functions.NtoC((__Float)GetIVar(oTPTABLOANINFO.BalanceSLE, "Buffer"), 10, 2);
        cCntBuf += RT.PadR(GetIVar(oTPTABLOANINFO.DueDateSLE, "Buffer"), 15, " ");
        cCntBuf += RT.PadR(GetIVar(oTPTABLOANINFO.PercentSLE, "Buffer"), 15, " ");
        cCntBuf += Same(GetIVar(oTPTABLOANINFO.SecuredCBX, "Checked"), true) ? "Y" : "N";
        // Each guarantor is a 6-character number followed by a 12-character amount, 18 in all; the
        // four pairs fill positions 82 to 153.
        cCntBuf += RT.Str2((__Float)GetIVar(oTPTABLOANINFO.Guar1SLE, "Buffer"), 6) + RT.Str3((__Float)GetIVar(oTPTABLOANINFO.GAmt1SLE, "Buffer"), 12, 2);
        cCntBuf += RT.Str2((__Float)GetIVar(oTPTABLOANINFO.Guar2SLE, "Buffer"), 6) + RT.Str3((__Float)GetIVar(oTPTABLOANINFO.GAmt2SLE, "Buffer"), 12, 2);
        cCntBuf += RT.Str2((__Float)GetIVar(oTPTABLOANINFO.Guar3SLE, "Buffer"), 6) + RT.Str3((__Float)GetIVar(oTPTABLOANINFO.GAmt3SLE, "Buffer"), 12, 2);
        cCntBuf += RT.Str2((__Float)GetIVar(oTPTABLOANINFO.Guar4SLE, "Buffer"), 6) + RT.Str3((__Float)GetIVar(oTPTABLOANINFO.GAmt4SLE, "Buffer"), 12, 2);
        cCntBuf += Same(GetIVar(oTPTABLOANINFO.PersonalCBX, "Checked"), true) ? "Y" : "N";
        cCntBuf += Same(GetIVar(oTPTABLOANINFO.ForgivenCBX, "Checked"), true) ? "Y" : "N";
        cCntBuf += RT.DToS((__Date)GetIVar(oTPTABLOANINFO.ForgivenDateSLE, "Buffer"));
        // Blanks at 164 to 199 keep the bank section starting at 200; without bank data they are
        // trimmed off below.
        cCntBuf += Core.Space(36);
        if (Same(GetIVar(oTPTABLOANINFO.BankCBX, "Checked"), true))
        {
            cCntBuf += "Y";
            cCntBuf += RT.Str2((__Float)GetIVar(oTPTABBANKINFO.VendorSLE, "Buffer"), 7);
            // The name parts are joined into one field and padded or cut to 38 so later fields
            // keep their offsets.
            cCntBuf += RT.PadR(ZipCodes.Functions.XFECName((string)GetIVar(oTPTABBANKINFO.RepPrefixSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.RepFNameSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.RepMNameSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.RepLNameSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.RepSuffixSLE, "Buffer"), 38), 38, " ");
            cCntBuf += RT.PadR(GetIVar(oTPTABBANKINFO.TitleSLE, "Buffer"), 20, " ");
            cCntBuf += RT.DToS((__Date)GetIVar(oTPTABBANKINFO.DateSignedSLE, "Buffer"));
            cCntBuf += RT.PadR(GetIVar(oTPTABBANKINFO.PercentSLE, "Buffer"), 15, " ");
            cCntBuf += RT.PadR(GetIVar(oTPTABBANKINFO.DueDateSLE, "Buffer"), 15, " ");
            cCntBuf += RT.Str3((__Float)GetIVar(oTPTABBANKINFO.AmountSLE, "Buffer"), 10, 2);
            cCntBuf += Same(GetIVar(oTPTABBANKINFO.RestructuredCBX, "Checked"), true) ? "Y" : "N";
            cCntBuf += RT.DToS((__Date)GetIVar(oTPTABBANKINFO.DateSLE, "Buffer"));
            cCntBuf += RT.Str3((__Float)GetIVar(oTPTABBANKINFO.DrawSLE, "Buffer"), 10, 2);
            cCntBuf += RT.Str3((__Float)GetIVar(oTPTABBANKINFO.BalanceSLE, "Buffer"), 10, 2);
            cCntBuf += RT.PadR(ZipCodes.Functions.XFECName((string)GetIVar(oTPTABBANKINFO.TPrefixSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.TFNameSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.TMNameSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.TLNameSLE, "Buffer"), (string)GetIVar(oTPTABBANKINFO.TSuffixSLE, "Buffer"), 38), 38, " ");
            cCntBuf += Same(GetIVar(oTPTABCOLLATERAL.CollateralCBX, "Checked"), true) ? "Y" : "N";
            cCntBuf += RT.PadR(GetIVar(oTPTABCOLLATERAL.CollateralMLE, "Buffer"), 100, " ");
            cCntBuf += RT.Str3((__Float)GetIVar(oTPTABCOLLATERAL.CollateralSLE, "Buffer"), 10, 2);
            cCntBuf += Same(GetIVar(oTPTABCOLLATERAL.LenderCBX, "Checked"), true) ? "Y" : "N";
            cCntBuf += RT.PadR(GetIVar(oTPTABCOLLATERAL.FutureMLE, "Buffer"), 100, " ");
            cCntBuf += Same(GetIVar(oTPTABCOLLATERAL.FutureCBX, "Checked"), true) ? "Y" : "N";
            cCntBuf += RT.Str3((__Float)GetIVar(oTPTABCOLLATERAL.FutureSLE, "Buffer"), 10, 2);
            cCntBuf += RT.PadR(GetIVar(oTPTABCOLLATERAL.BasisMLE, "Buffer"), 100, " ");
        }

        nCnt = 1;
        // Trimming drops trailing blanks so no record holds only padding; FillControls pads back
        // to 703 on reading.
        cCntBuf = Core.RTrim(cCntBuf);
        nCntLength = Core.SLen(cCntBuf);

        // Assign the first 240 characters to the first (primary) record record
        oLogHis.FIELDPUT(SymbolTable._f17date, dLogDate);
        oLogHis.FIELDPUT(SymbolTable._f17cnt, RT.Str2((__Float)nCnt, 3));
        // The primary record, sequence "  1", gets at most the first 240 characters; a
        // 100-character buffer is stored whole here and the loop below does not run.
        oLogHis.FIELDPUT(SymbolTable._f17log, Core.SubStr3(cCntBuf, 1, (uint)RT.Min((__Usual)nCntLength, (__Usual)240)));
        oLogHis.XReplDT();
        oLogHis.RecUnLock();

        // Loop until done dividing out the memo field
        nPtLog = 241;
        // Each pass stores the next 240 characters in the following record. For a 500-character
        // buffer: 241 to 480 go to record 2, 481 to 500 to record 3, then nPtLog becomes 721 and
        // the loop stops.
        while (nPtLog <= nCntLength)
        {
            // Skip to next record (and add if necessary)
            oLogHis.Skip(1);

            // An existing record of this entry is reused and renumbered; at end of file, or when
            // the next record belongs to another key, a new one is appended.
            if ((bool)oLogHis.EoF || !Same(oLogHis.FIELDGET(SymbolTable._f17ano), nClientNo) || !Same(oLogHis.FIELDGET(SymbolTable._f17plg), cLogCount))
            {
                // Create new record
                AddLogRecord(++nCnt);
            }
            else
            {
                oLogHis.RecLock();
                oLogHis.FIELDPUT(SymbolTable._f17date, dLogDate);
                oLogHis.FIELDPUT(SymbolTable._f17cnt, RT.Str2((__Float)(++nCnt), 3));
            }

            // Assign the text
            oLogHis.FIELDPUT(SymbolTable._f17log, Core.SubStr3(cCntBuf, nPtLog, (uint)RT.Min((__Usual)240, (__Usual)(nCntLength - nPtLog + 1))));
            oLogHis.RecUnLock();
            nPtLog += 240;
        }

        // Mark any records after this one's for delete
        oLogHis.Skip(1);
        // Records left from a longer earlier save are deleted, e.g. an entry that once used four
        // records and now needs two loses records 3 and 4.
        while (Same(oLogHis.FIELDGET(SymbolTable._f17ano), nClientNo) && Same(oLogHis.FIELDGET(SymbolTable._f17plg), cLogCount) && !(bool)oLogHis.EoF)
        {
            oLogHis.RecLock();
            oLogHis.Delete();
            oLogHis.XReplDT();
            oLogHis.RecUnLock();
            oLogHis.Skip(1);
        }
        // Flushes the writes before the parent is sent the entry number.
        oLogHis.Commit();

        // Send the revision # for refresh
        RT.Send(ParentWd, "GetPlgNumber", cLogCount);

        CanCloseWindow();
        return true;
    }

    /// <summary>
    /// Prepares the controls before the window shows: pictures, help links and messages, tooltips,
    /// then FillControls to load any stored entry, and finally the visibility and enabled state
    /// that depend on the loaded values.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // These pictures limit input widths to what SaveEdits stores. The payment, balance, bank
        // and collateral amounts allow 10 characters and the guaranteed amounts 12.
        SetIVar(oTPTABLOANINFO.PaymentSLE, "Picture", "9999999.99");
        SetIVar(oTPTABLOANINFO.BalanceSLE, "Picture", "9999999.99");
        SetIVar(oTPTABLOANINFO.GAmt1SLE, "Picture", "999999999.99");
        SetIVar(oTPTABLOANINFO.GAmt2SLE, "Picture", "999999999.99");
        SetIVar(oTPTABLOANINFO.GAmt3SLE, "Picture", "999999999.99");
        SetIVar(oTPTABLOANINFO.GAmt4SLE, "Picture", "999999999.99");
        SetIVar(oTPTABBANKINFO.AmountSLE, "Picture", "9999999.99");
        SetIVar(oTPTABBANKINFO.DrawSLE, "Picture", "9999999.99");
        SetIVar(oTPTABBANKINFO.BalanceSLE, "Picture", "9999999.99");
        SetIVar(oTPTABCOLLATERAL.CollateralSLE, "Picture", "9999999.99");
        SetIVar(oTPTABCOLLATERAL.FutureSLE, "Picture", "9999999.99");

        // Each listed control is given the shared help line as ParentFx, and most also get a
        // ParentMs message below.
        SetIVar(oTPTABLOANINFO.PaymentSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABLOANINFO.BalanceSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABLOANINFO.DueDateSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABLOANINFO.PercentSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABBANKINFO.AmountSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABBANKINFO.DrawSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABBANKINFO.BalanceSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABCOLLATERAL.CollateralSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABCOLLATERAL.CollateralMLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABCOLLATERAL.FutureSLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABCOLLATERAL.FutureMLE, "ParentFx", new __Usual(fxHelpControl));
        SetIVar(oTPTABCOLLATERAL.BasisMLE, "ParentFx", new __Usual(fxHelpControl));

        SetIVar(oTPTABLOANINFO.PaymentSLE, "ParentMs", "Enter the total payments made to date");
        SetIVar(oTPTABLOANINFO.BalanceSLE, "ParentMs", "Enter the current balance of the loan.");
        SetIVar(oTPTABLOANINFO.DueDateSLE, "ParentMs", "Enter the due date or terms (15 spaces).");
        SetIVar(oTPTABLOANINFO.PercentSLE, "ParentMs", "Enter a short description (15 spaces) of the interest percentage or terms.");
        SetIVar(oTPTABBANKINFO.DrawSLE, "ParentMs", "Enter the amount of this draw");
        SetIVar(oTPTABBANKINFO.BalanceSLE, "ParentMs", "Enter the current balance of the loan.");
        SetIVar(oTPTABCOLLATERAL.CollateralSLE, "ParentMs", "Enter the value of the pledged collateral.");
        SetIVar(oTPTABCOLLATERAL.CollateralMLE, "ParentMs", "Specify the traditional collateral, such as real estate, personal property, goods, negotiable instruments, certificates of deposit, chattel papers, stocks, accounts receivable, cash on deposit or other similar traditional collateral.");
        SetIVar(oTPTABCOLLATERAL.FutureSLE, "ParentMs", "Enter the estimated value of the future collateral.");
        SetIVar(oTPTABCOLLATERAL.FutureMLE, "ParentMs", "Explain here if any future contributions or future receipts of interest income are pledged as collateral for the loan.");
        SetIVar(oTPTABCOLLATERAL.BasisMLE, "ParentMs", "If neither of the types of collateral described above was pledged for this loan, or if the amount pledged does not equal or exceed the loan amount, state the basis upon which this loan was mad and the basis on which is assures repayment.");

        SetIVar(oTPTABCOLLATERAL.CollateralCBX, "ToolTipText", "Are any of the following pledged as collateral: real estate, personal property, goods, negotiable instruments, certificates of deposit, chattel papers, stocks, accounts receivable, cash on deposit or other similar traditional collateral?");
        SetIVar(oTPTABCOLLATERAL.FutureCBX, "ToolTipText", "Are any ruture contributions or future receipts of interest income pledged as collateral for the loan?");

        // Must follow the setup above and precede the checks below, which read loaded values such
        // as ForgivenCBX.
        FillControls();

        // PersonalCBX is visible only when GLOlCANDIDATE is true, the Instr test on GLOcCMTETYPE
        // and "FUMG" succeeds and the category is "13A"; otherwise it is unchecked and hidden, so
        // a stored Y is cleared and the next save writes N.
        if (ZipCodes.Functions.GLOlCANDIDATE && Core.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && SameText(category, "13A"))
        {
            RT.Send(oTPTABLOANINFO.PersonalCBX, "Show");
        }
        else
        {
            SetIVar(oTPTABLOANINFO.PersonalCBX, "Checked", false);
            RT.Send(oTPTABLOANINFO.PersonalCBX, "Hide");
        }

        // The forgiven date control is enabled here only when the loaded entry is marked forgiven;
        // this method does not disable it otherwise.
        if (Same(GetIVar(oTPTABLOANINFO.ForgivenCBX, "Checked"), true))
        {
            RT.Send(oTPTABLOANINFO.ForgivenDateSLE, "Enable");
        }

        return true;
    }

    /// <summary>
    /// Rejects the edit when the four guaranteed amounts together exceed the balance, e.g. 600 plus
    /// 500 against a balance of 1000; focus then moves to the first amount and SaveEdits stops
    /// before writing.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if (GetIVar(oTPTABLOANINFO.GAmt1SLE, "Buffer") + GetIVar(oTPTABLOANINFO.GAmt2SLE, "Buffer") + GetIVar(oTPTABLOANINFO.GAmt3SLE, "Buffer") + GetIVar(oTPTABLOANINFO.GAmt4SLE, "Buffer") > GetIVar(oTPTABLOANINFO.BalanceSLE, "Buffer"))
        {
            ZipCodes.Functions.MsgBox("The amounts guaranteed cannot exceed the outstanding Loan Amount.", "Try Again");
            RT.Send(oTPTABLOANINFO.GAmt1SLE, "SetFocus");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns NIL for an argument the caller left out, so callers may pass fewer values than the
    /// calling convention names.
    /// </summary>
    private static __Usual Arg(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// Sets a property by name through the runtime's late binding on the object held in the usual.
    /// </summary>
    private static void SetIVar(__Usual control, string name, __Usual value)
    {
        RT.IVarPut(__Usual.ToObject(control), name, value);
    }

    /// <summary>
    /// Reads a property by name the same way, returning it as a usual.
    /// </summary>
    private static __Usual GetIVar(__Usual control, string name)
    {
        return RT.IVarGet(__Usual.ToObject(control), name);
    }

    /// <summary>
    /// Uses the runtime's inexact equality for usuals; the key fields and checkbox states are
    /// compared with it.
    /// </summary>
    private static bool Same(__Usual left, __Usual right)
    {
        return __Usual.__InexactEquals(left, right);
    }

    private static bool SameText(string left, string right)
    {
        return RT.__StringEquals(left, right);
    }
}
