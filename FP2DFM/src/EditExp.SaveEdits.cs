/*
 * Commits the rows of the editing grid and the pending checks to their record files. Each grid row
 * becomes an add, update or delete in oIvEopnKsh, with its linked oIvLogHis entry kept in step and
 * its memo rows handled. Checks in aChecks then go to oIvCregKsh, and summary fields go to
 * oIvMasSup and oIvMainDB. Save and abandon buttons, entry fields and window closing are disabled
 * first; CannotCloseWindow is paired with CanCloseWindow at the end of a completed save.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class EditExp : EditHistory
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cTemp = "";
        uint k, nChecks, loops1, h;
        bool lLogErb;
        string cMark = "";
        __Array aEopnTrans = new __Array(new __Usual[0]);
        uint j;

        // Rejected before any control is touched, so nothing needs re-enabling on this return.
        if (!ZipCodes.Functions.XPassWord(oParentWD, 10))
        {
            return false;
        }

        if (nClientNo == 0)
        {
            ZipCodes.Functions.MsgBox("Cannot save a record with blank file number.", "Save Failed");
            return false;
        }

        // DISABLE ALL BUTTONS that Hide save button
        oCCPBSAVE.Disable();
        oCCPBAbandon.Disable();

        // Only a non-blank item is checked with PBLineDONE; on failure just the two buttons
        // disabled above are re-enabled, since the entry fields are still active at this point.
        if (!Empty(oDCItemCSLE.CurrentText))
        {
            // Ok the item description is not blank
            // So make sure the Pb Lines are what is in the PB!!!
            if (!(bool)PBLineDONE(true))
            {
                oCCPBSAVE.Enable();
                oCCPBAbandon.Enable();
                return false;
            }
        }

        // so far so good DISABLE the "Normal" Buttons from saving
        oDCItemCSLE.Disable();
        oDCDescSLE.Disable();
        oDCDateSLE.Disable();
        oDCbGrid.Disable();

        CannotCloseWindow();

        HelpText.Buffer = "One moment ... Saving";

        // LOG order is what the Seek on cClient plus the row's _bplg relies on inside the loop.
        oIvLogHis.SetOrder("LOG");

        lLogErb = false;
        // Deleted rows are made visible so the loop can remove their stored records; hiding is
        // restored right after the loop.
        oDCbGrid.SetDeleted(false);
        Send(oDCbGrid.Server, "GoTop");
        // loops1 counts every row, deleted or not, because it indexes aGridArr by position; k
        // counts only non-deleted rows and is later stored in _fdisb.
        loops1 = 0;
        k = 0;

        while (!(bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "Eof"))
        {
            loops1++;
            if ((bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "Deleted"))
            {
                // A nonzero _brecn is the oIvEopnKsh record number of a stored row, so that record
                // and its log entry are removed; a zero means the row was never stored, and only
                // its _bplg key, if any, is queued in aLogDel for DeleteLogArr.
                h = (uint)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn);
                if (h != 0)
                {
                    oIvEopnKsh.GoTo(h);
                    oIvEopnKsh.RecLock();
                    oIvEopnKsh.Delete();
                    oIvEopnKsh.XReplDT();
                    oIvEopnKsh.RecUnLock();
                    DeleteLog(oIvEopnKsh.FIELDGET(SymbolTable._oano),
                        oIvEopnKsh.FIELDGET(SymbolTable._oplg));
                }
                else
                {
                    if (!Empty(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg)))
                    {
                        AAdd(aLogDel, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg));
                    }
                }
            }
            else
            {
                k++;
                // A row is written only if it already has a record or is marked "X", and its
                // _bbranch matches GLOnBRANCHNO. Example: _brecn 0, _bchanged "X", matching branch
                // gives an append; _brecn 0 without "X" is skipped but still counted in k.
                if ((!__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn), 0)
                     || __Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchanged), "X"))
                    && __Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    // Makes the parent window renew itself after the save.
                    lLogErb = true;

                    // LOGBUILD
                    if (__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn), 0))
                    {
                        // New records get the client number here; existing ones are positioned and
                        // locked, and both paths then share the field copy below.
                        oIvEopnKsh.LockAppend();
                        oIvEopnKsh.FIELDPUT(SymbolTable._oano, nClientNo);
                        oIvEopnKsh.XReplQ();
                    }
                    else
                    {
                        oIvEopnKsh.GoTo(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn));
                        oIvEopnKsh.RecLock();
                    }
                    oIvEopnKsh.FIELDPUT(SymbolTable._ocode, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcode));
                    oIvEopnKsh.FIELDPUT(SymbolTable._odesc, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdesc));
                    oIvEopnKsh.FIELDPUT(SymbolTable._odate, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate));
                    oIvEopnKsh.FIELDPUT(SymbolTable._odr, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdr));
                    oIvEopnKsh.FIELDPUT(SymbolTable._ocat, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcat));
                    oIvEopnKsh.FIELDPUT(SymbolTable._opgyr, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bpgyr));

                    oIvEopnKsh.FIELDPUT(SymbolTable._ocommnt, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcommnt));
                    oIvEopnKsh.FIELDPUT(SymbolTable._oprog, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bprog));

                    oIvEopnKsh.FIELDPUT(SymbolTable._oplg, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg));
                    oIvEopnKsh.FIELDPUT(SymbolTable._obackref, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbackref));

                    // Rows of type "M " keep their stored amount, type, check, trans and child
                    // fields untouched.
                    if (__Usual.__InexactNotEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype), "M "))
                    {
                        oIvEopnKsh.FIELDPUT(SymbolTable._ocr, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcr));
                        oIvEopnKsh.FIELDPUT(SymbolTable._oamt, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bamt));
                        oIvEopnKsh.FIELDPUT(SymbolTable._occi, ZipCodes.Functions.XDesc2CCI((string)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcci)));
                        oIvEopnKsh.FIELDPUT(SymbolTable._otype, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype));
                        oIvEopnKsh.FIELDPUT(SymbolTable._ocheck, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcheck));
                        oIvEopnKsh.FIELDPUT(SymbolTable._otrans, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btrans));
                        oIvEopnKsh.FIELDPUT(SymbolTable._ochild, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchild));
                        oIvEopnKsh.FIELDPUT(SymbolTable._ochtype, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchtype));
                    }
                    oIvEopnKsh.XReplDT();
                    oIvEopnKsh.RecUnLock();

                    // MASTER UPDATED
                    if (!Empty(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg)))
                    {
                        cTemp = (string)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg);
                        // The log key is cClient followed by _bplg. A found entry with a different
                        // date is synced and LOGERB broadcast; a missing entry has the record's
                        // _oplg blanked to eight spaces, so it no longer points at nothing.
                        if ((bool)oIvLogHis.Seek(cClient + cTemp, false, false))
                        {
                            if (__Usual.__InexactNotEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate), oIvLogHis.FIELDGET(SymbolTable._f17date)))
                            {
                                // Make sure it's in sync
                                oIvLogHis.RecLock();
                                oIvLogHis.FIELDPUT(SymbolTable._f17date, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate));
                                oIvLogHis.RecUnLock();
                                Send(Owner, "BroadCastMessage", this, "LOGERB");
                            }
                        }
                        else
                        {
                            // oIvEopnKsh is still on the record just written above.
                            oIvEopnKsh.RecLock();
                            oIvEopnKsh.FIELDPUT(SymbolTable._oplg, Space(8));
                            oIvEopnKsh.RecUnLock();
                        }
                    }

                    // NOW WE FIX THE MEMO STUFF AS NEEDED
                    if (__Usual.__InexactEquals(aGridArr[(int)loops1 - 1, 1], 1)
                        && __Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchild), "P"))
                    {
                        SaveEopnMemos("E", loops1, oDCbGrid);
                    }
                    else if (__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bmemos), "P"))
                    {
                        AAdd(aEopnTrans, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btrans));
                    }
                }
            }
            Send(oDCbGrid.Server, "Skip", 1);
        }
        // The grid goes back to hiding deleted rows now that the pass is done.
        oDCbGrid.SetDeleted(true);
        if (ALen(aEopnTrans) != 0)
        {
            // TRANS order is used for the seek, and FILE order is restored once the queued deletes
            // finish.
            oIvEopnKsh.SetOrder("TRANS");
            for (loops1 = 1; loops1 <= ALen(aEopnTrans); loops1++)
            {
                j = (uint)aEopnTrans[(int)loops1 - 1];
                // The key is j right-aligned to seven characters followed by "X". Every following
                // record with the same _otrans is deleted and its log entry removed, until the
                // trans number changes or end of file.
                if ((bool)oIvEopnKsh.Seek(Str2((double)j, 7) + "X", false, false))
                {
                    while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._otrans), j) && !(bool)oIvEopnKsh.EoF)
                    {
                        oIvEopnKsh.RecLock();
                        oIvEopnKsh.XReplDT();
                        oIvEopnKsh.Delete();
                        oIvEopnKsh.RecUnLock();
                        DeleteLog(oIvEopnKsh.FIELDGET(SymbolTable._oano),
                            oIvEopnKsh.FIELDGET(SymbolTable._oplg));
                        oIvEopnKsh.Skip(1);
                    }
                }
            }
            oIvEopnKsh.SetOrder("FILE");
        }

        // All oIvEopnKsh changes are committed before the queued log deletions in aLogDel are
        // processed.
        oIvEopnKsh.Commit();
        DeleteLogArr();

        // Processing and Saving CheckBook
        HelpText.Buffer = "One moment ... Saving Checks";
        nChecks = ALen(aChecks);
        for (loops1 = 1; loops1 <= nChecks; loops1++)
        {
            // Element 9 holds the oIvCregKsh record number, 0 for a new check, and element 8 holds
            // the edit mark.
            h = (uint)aChecks[(int)loops1 - 1, 9];
            cMark = (string)aChecks[(int)loops1 - 1, 8];
            // Existing checks with a blank mark are skipped. Example: h 12 with "*" rewrites all
            // fields; h 12 with "D" deletes the record; h 0 appends and fills every field whatever
            // the mark, since the h == 0 test below wins over "D".
            if (h > 0 && !Empty(cMark) || h == 0)
            {
                if (h == 0)
                {
                    oIvCregKsh.LockAppend();
                    oIvCregKsh.XReplQ();
                }
                else
                {
                    oIvCregKsh.GoTo(h);
                    oIvCregKsh.RecLock();
                }
                if (__Usual.__InexactEquals(aChecks[(int)loops1 - 1, 8], "*") || h == 0)
                {
                    // EDIT or ADD with NEW PAYTO
                    oIvCregKsh.FIELDPUT(SymbolTable._chkdate, aChecks[(int)loops1 - 1, 3]);
                    oIvCregKsh.FIELDPUT(SymbolTable._amount, aChecks[(int)loops1 - 1, 4]);
                    // The amount is also stored spelled out, as returned by XSayNum.
                    oIvCregKsh.FIELDPUT(SymbolTable._english, ZipCodes.Functions.XSayNum((__Float)aChecks[(int)loops1 - 1, 4], true));
                    oIvCregKsh.FIELDPUT(SymbolTable._filenum, cClient);
                    oIvCregKsh.FIELDPUT(SymbolTable._vendor, cVendor);
                    oIvCregKsh.FIELDPUT(SymbolTable._checkno, aChecks[(int)loops1 - 1, 0]);
                    oIvCregKsh.FIELDPUT(SymbolTable._account, aChecks[(int)loops1 - 1, 1]);
                    oIvCregKsh.FIELDPUT(SymbolTable._address1, cVAddr1);
                    oIvCregKsh.FIELDPUT(SymbolTable._address2, cVAddr2);
                    oIvCregKsh.FIELDPUT(SymbolTable._city, cVCity);
                    oIvCregKsh.FIELDPUT(SymbolTable._state, cVState);
                    oIvCregKsh.FIELDPUT(SymbolTable._zip, vendorZip);
                    // ADDED FOR BRANCH NAME ON CHECK PROBLEM
                    oIvCregKsh.FIELDPUT(SymbolTable._fbranch, ZipCodes.Functions.GLOnBRANCHNO);
                }
                else if (__Usual.__InexactEquals(aChecks[(int)loops1 - 1, 8], "D"))
                {
                    oIvCregKsh.Delete();
                }
                // Every touched check gets XReplDT before unlocking, including deleted ones and
                // existing ones with a mark other than "*" or "D".
                oIvCregKsh.XReplDT();
                oIvCregKsh.UnLock();
            }
        }
        // A positive nCandidate stores cCandStr on the oIvMasSup record for nClientNo, appending
        // one when the seek fails.
        if (nCandidate > 0)
        {
            if (!(bool)oIvMasSup.Seek(nClientNo, false, false))
            {
                oIvMasSup.LockAppend();
                oIvMasSup.FIELDPUT(SymbolTable._fano, nClientNo);
                oIvMasSup.XReplQ();
            }
            else
            {
                oIvMasSup.RecLock();
            }
            oIvMasSup.FIELDPUT(SymbolTable._fcandinfo, cCandStr);
            oIvMasSup.XReplDT();
            oIvMasSup.RecUnLock();
        }
        // The main record gets k, the count of non-deleted grid rows, including rows skipped for
        // another branch; with a candidate, _ftype takes the 24th character of cCandStr. If no
        // main record is found, nothing is written here.
        if ((bool)oIvMainDB.Seek(nClientNo, false, false))
        {
            oIvMainDB.RecLock();
            oIvMainDB.FIELDPUT(SymbolTable._fdisb, k);
            if (nCandidate > 0)
            {
                oIvMainDB.FIELDPUT(SymbolTable._ftype, SubStr3(cCandStr, 24, 1));
            }
            oIvMainDB.XReplDT();
            oIvMainDB.RecUnLock();
        }

        // Other windows are told the history changed on every completed save.
        Send(Owner, "BroadCastMessage", this, "HISERB");

        CanCloseWindow();

        if (lLogErb)
        {
            // Requested only when at least one grid row was written to oIvEopnKsh.
            Send((object)oParentWD, "ReNewWindow");
        }

        return true;
    }
}
