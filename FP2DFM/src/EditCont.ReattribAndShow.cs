/*
 * Fills the FxInfo help line under the entry line and sends memo saving to one of two savers,
 * based on fields of the current record read from the grid's bound server. XPreShow checks client
 * and password, opens the COM, LOGHIS, EOPN and BATCH tables and tells the parent window this
 * child is open. XPostShow then creates the card and wire dialogs and builds the grid. XWindowAxit
 * closes whatever was opened and reports the grid row count back to the parent. UpdateMemo
 * refreshes the help line after each memo change.
 */
#pragma warning disable 108
using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class EditCont : EditHistory
{
    /// <summary>
    /// Reads a field of the grid server's current record by a late-bound FIELDGET message, so every
    /// GridField call follows whatever record the grid is on.
    /// </summary>
    private __Usual GridField(__Usual fieldName)
    {
        return __InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new __Usual[] { fieldName });
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nElement", "lLastRec" })]
    public virtual __Usual SaveMemos(params __Usual[] args)
    {
        // Missing arguments become NIL, so callers may pass fewer than two values.
        int count = args != null ? args.Length : 0;
        __Usual nElement = count >= 1 ? args[0] : __Usual._NIL;
        __Usual lLastRec = count >= 2 ? args[1] : __Usual._NIL;

        // An "IK" record goes to the EOPN saver with "C" only when lFedCmte is false or nClientNo
        // equals nCandAno; every other case, including "IK" when neither holds, goes to
        // SaveRopnMemos, the only saver given lLastRec.
        if (__Usual.__InexactEquals(GridField(SymbolTable._btype), "IK") && (!lFedCmte || nClientNo == nCandAno))
        {
            SaveEopnMemos("C", nElement, new __Usual(oDCbGrid));
        }
        else
        {
            SaveRopnMemos(nElement, new __Usual(oDCbGrid), lLastRec);
        }
        return __Usual._NIL;
    }

    // Sets the text field below the LINE to show any Reattribution info
    // Supply current Element # to check
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nTemEle" })]
    public virtual __Usual ShowReattrib(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual nTemEle = count >= 1 ? args[0] : __Usual._NIL;
        __Array aSelframe;
        uint uiCode;
        uint uiDummy;
        string cDesc;
        string cCmteAbbr;
        string cVar2;
        string cTransKey;
        string oldordr;

        // The branches are checked in order: pending new memos first, then a receipt from another
        // branch, then frame data stored for this element, then a lookup of the original
        // transaction; if none match, the line is hidden.
        if (nNewOrEdit == 0 && ALen(aMemoArr) != 0)
        {
            // Set temp window to NEW MEMORANDUM
            if (__Usual.__InexactEquals(((XSingleLineEdit)oDCTypeSLE).Buffer, "IK") && (!lFedCmte || nClientNo == nCandAno))
            {
                cDesc = "memo disbursement";
            }
            else
            {
                // The description comes from the transaction type in column 7 of the first memo
                // row only.
                cDesc = ZipCodes.Functions.XSayTransType((string)aMemoArr[0, 7], false, 0);
            }
            // With two memo rows of an "IK" entry, the text reads "New memo disbursement records".
            oDCFxInfo.Buffer = "New " + cDesc + (ALen(aMemoArr) > 1 ? " records" : " record");
            oDCFxInfo.Show();
        }
        else if (__Usual.__InexactNotEquals(GridField(SymbolTable._bbranch), ZipCodes.Functions.GLOnBRANCHNO))
        {
            oDCFxInfo.Buffer = ZipCodes.Functions.XGetAnyBranchName((byte)GridField(SymbolTable._bbranch)) + " receipt.  Cannot edit.";
            oDCFxInfo.Show();
        }
        else if (!Empty(aGridArr[(int)nTemEle - 1, 0]))
        {
            oDCFxInfo.Show();
            // AClone copies the stored frame, so the reads below work on a copy rather than on the
            // array held in aGridArr.
            aSelframe = AClone((__Array)aGridArr[(int)nTemEle - 1, 0]); // set from array
            if (__Usual.__InexactEquals(GridField(SymbolTable._btype), "EA"))
            {
                uiDummy = ALen(aSelframe);
                // Str2 pads the count to width 4 and LTrim removes the padding, so three rows give
                // "3 earmarked donations.".
                oDCFxInfo.Buffer = LTrim(Str2((__Float)uiDummy, 4)) + " earmarked donation" + (uiDummy == 1 ? "." : "s.");
            }
            else if (__Usual.__InexactEquals(aSelframe[0, 7], "RA"))
            {
                // Uses the first frame row: amount from column 5, person number from column 0 and
                // date from column 4.
                oDCFxInfo.Buffer = "$" + LTrim(ZipCodes.Functions.NtoC((__Float)aSelframe[0, 5], 12, 2)) + " reattributed to " + ZipCodes.Functions.XPersonName((uint)aSelframe[0, 0], oIvMainDB, 2) + " on " + DToC((__Date)aSelframe[0, 4]) + ".";
            }
            else if (Instr((string)aSelframe[0, 7], "PS/M /IK"))
            {
                if (__Usual.__InexactEquals(aSelframe[0, 7], "PS"))
                {
                    cCmteAbbr = lMembers ? " Membership " : " Partnership ";
                }
                else
                {
                    cCmteAbbr = " Memorandum ";
                }
                uiDummy = ALen(aSelframe);
                oDCFxInfo.Buffer = LTrim(Str2((__Float)uiDummy, 4)) + cCmteAbbr + (uiDummy == 1 ? "entry." : "entries.");
            }
            else
            {
                // Any other code is shown as it is, so it can be seen on screen.
                oDCFxInfo.Buffer = (__Usual)"Problem entry: " + aSelframe[0, 7];
            }
        }
        else if (Instr((string)GridField(SymbolTable._btype), "RA/PS/EA/M ") || __Usual.__InexactEquals(GridField(SymbolTable._bchtype), "EA"))
        {
            oDCFxInfo.Show();
            // The TRANS key is the transaction number right-aligned in 7 characters plus "P", e.g.
            // 1234 gives "   1234P".
            cTransKey = Str2((__Float)GridField(SymbolTable._btrans), 7) + "P";
            // The current order name is saved so it can be restored at the end of this branch,
            // whether or not the seek succeeds.
            oldordr = (string)oIvRopnKsh.OrderInfo(DBOI_NAME);
            oIvRopnKsh.SetOrder("TRANS");
            if ((bool)oIvRopnKsh.Seek(cTransKey, false, false))
            {
                // The _oano field of the found original gives the file number used for the MainDB
                // lookups below.
                uiCode = (uint)oIvRopnKsh.FIELDGET(SymbolTable._oano);
                if (__Usual.__InexactEquals(GridField(SymbolTable._bchtype), "EA"))
                {
                    // MainDB is left on the FILE order afterwards; it is not restored.
                    oIvMainDB.SetOrder("FILE");
                    oIvMainDB.Seek(uiCode, false, false);
                    oDCFxInfo.Buffer = "Earmarked from " + AllTrim((string)oIvMainDB.FIELDGET(SymbolTable._flookup)) + " on " + DToC((__Date)oIvRopnKsh.FIELDGET(SymbolTable._odate)) + ".";
                }
                else if (__Usual.__InexactEquals(GridField(SymbolTable._btype), "RA"))
                {
                    oDCFxInfo.Buffer = "Reattribution from " + ZipCodes.Functions.XPersonName((uint)oIvRopnKsh.FIELDGET(SymbolTable._oano), oIvMainDB, 2) + " on " + DToC((__Date)oIvRopnKsh.FIELDGET(SymbolTable._odate)) + ".";
                }
                else
                {
                    // "PS" gives Membership or Partnership depending on lMembers; "RA" was handled
                    // above, so the remaining types here get "Memo".
                    cCmteAbbr = __Usual.__InexactEquals(GridField(SymbolTable._btype), "PS") ? (lMembers ? "Membership" : "Partnership") : "Memo";
                    oIvMainDB.SetOrder("FILE");
                    if ((bool)oIvMainDB.Seek(uiCode, false, false))
                    {
                        cVar2 = RTrim((string)oIvMainDB.FIELDGET(SymbolTable._flookup));
                    }
                    else
                    {
                        // When the file number is not found, the number is shown with a not-found
                        // marker, e.g. "File 42** Not Found ** ".
                        cVar2 = "File " + LTrim(Str2((__Float)uiCode, 7)) + "** Not Found ** ";
                    }
                    cCmteAbbr = cCmteAbbr + " of " + cVar2;
                    // Only "M " entries add the original amount and date to the text.
                    if (__Usual.__InexactEquals(GridField(SymbolTable._btype), "M "))
                    {
                        cCmteAbbr = cCmteAbbr + ": $" + LTrim(Str3((__Float)oIvRopnKsh.FIELDGET(SymbolTable._oamt), 10, 2)) + " on " + DToC((__Date)oIvRopnKsh.FIELDGET(SymbolTable._odate));
                    }
                    oDCFxInfo.Buffer = cCmteAbbr;
                }
            }
            else
            {
                oDCFxInfo.Buffer = "ERROR: Original Contribution not found";
            }
            oIvRopnKsh.SetOrder(oldordr);
        }
        else
        {
            oDCFxInfo.Hide();
        }
        return __Usual._NIL;
    }


    [XSharp.Internal.ClipperCallingConvention(new string[] { "aArray", "cChtype" })]
    public override __Usual UpdateMemo(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual aArray = count >= 1 ? args[0] : __Usual._NIL;
        __Usual cChtype = count >= 2 ? args[1] : __Usual._NIL;
        // The base class updates the memo first, so the help line is built from the updated data.
        base.UpdateMemo(aArray, cChtype);

        // The grid server's RECNO is passed as the element number.
        ShowReattrib(IVarGet(__Usual.ToObject(((VO.Control)oDCbGrid).Server), "RECNO"));
        return __Usual._NIL;
    }




    // Called when a window is created
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPostShow(params __Usual[] args)
    {
        ReNewWindow();

        // Both dialogs are placed at the Abandon button's origin.
        oCardInfoDiag = new CardInfoDiag(new __Usual(this), false);
        oCardInfoDiag.Origin = oCCPBAbandon.Origin;
        oWireInfoDiag = new WireInfoDiag(new __Usual(this), false);
        oWireInfoDiag.Origin = oCCPBAbandon.Origin;

        // ROPN must be on the FILE order before BuildGrid runs.
        oIvRopnKsh.SetOrder("FILE");
        BuildGrid();
        LineSECTION1(-1);
        return true;
    }


    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Check level passwords
        if (nClientNo == 0 || !ZipCodes.Functions.XPassWord(oParentWD, 6))
        {
            return false;
        }

        // cKey is taken from the current MainDB record only when it is empty, and cCmteType is
        // read only when that key is "2".
        if (Empty(cKey))
        {
            cKey = (string)oIvMainDB.FIELDGET(SymbolTable._fkey);
            if (__StringEquals(cKey, "2"))
            {
                cCmteType = (string)oIvMainDB.FIELDGET(SymbolTable._ftype);
            }
        }

        // Each table is opened and ordered in turn; a failed open returns false at once, and
        // tables opened before it stay open.
        oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
        if (!(bool)oIvComKsh.Used) { return false; }
        oIvComKsh.SetOrder("CODE");

        oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
        if (!(bool)oIvLogHis.Used) { return false; }
        oIvLogHis.SetOrder("FILE");

        oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
        if (!(bool)oIvEopnKsh.Used) { return false; }
        oIvEopnKsh.SetOrder("FILE");

        oIvBatch = new XUseFile("BATCH", "BATCH", true, false, 7);
        if (!(bool)oIvBatch.Used) { return false; }
        oIvBatch.SetOrder("BATCH");

        // With batch processing off, the batch controls are hidden and the letter field is resized
        // to 232 by 20.
        if (!ZipCodes.Functions.GLOlBATCHPROC) // Hide STuff
        {
            oDCBatchFx.Hide();
            oDCBatchSLE.Hide();
            oDCBatchDSLE.Hide();
            oDCLetterDSLE.Size = new __Usual(new Dimension(232, 20));
        }
        FillMemberCode();

        //Set Parent Pointers so in Parent Code can tell which Child is open
        IVarPut(oParentWD, "Pointer", new __Usual(new Pointer(6)));
        // ContOpen 1 and search mode 1 here are matched by ContOpen 0 and mode 2 in XWindowAxit.
        IVarPut(oParentWD, "ContOpen", 1);
        __InternalSend(new __Usual(oParentWD), "EnableDisableSearch", new __Usual[] { 1 });

        return true;
    }


    // CLEAN UP When Data Entry Window Closes
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args) // Called when window is killed...
    {
        // The null checks cover tables and dialogs that were never created, for example when
        // XPreShow stopped early.
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvComKsh != null)
        {
            oIvComKsh.Close();
        }
        if (oIvLogHis != null)
        {
            oIvLogHis.Close();
        }
        if (oIvBatch != null)
        {
            oIvBatch.Close();
        }
        if (oCardInfoDiag != null)
        {
            oCardInfoDiag.CloseWindow();
        }
        if (oWireInfoDiag != null)
        {
            oWireInfoDiag.CloseWindow();
        }

        // Set Window tracking
        IVarPut(oParentWD, "ContOpen", 0);
        // Reports the number of grid rows to the parent before its buttons are updated.
        IVarPut(oParentWD, "ContCnt", (int)ALen(aGridArr));
        __InternalSend(new __Usual(oParentWD), "UpdateButtons", new __Usual[0]);
        __InternalSend(new __Usual(oParentWD), "EnableDisableSearch", new __Usual[] { 2 });
        return __Usual._NIL;
    }


    //////////// ACCESS/ASSIGN Methods ////////////

    public virtual __Usual BatchSLE
    {
        // Exposes the control wrapped in a __Usual for late-bound callers.
        get => new __Usual(oDCBatchSLE);
    }


    public virtual __Usual FxHelp
    {
        get => new __Usual(oDCFxInfo);
    }


    public virtual __Usual ItemCSLE
    {
        get => new __Usual(oDCItemCSLE);
    }


    public virtual __Usual Amount
    {
        set
        {
            // Amount can only be written; the value goes straight to SetAmountValue.
            SetAmountValue(value);
        }
    }
}
