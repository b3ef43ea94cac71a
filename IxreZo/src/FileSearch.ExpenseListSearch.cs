/*
 * Decides whether the current expense record or list record passes the search filters, and adds it
 * to the results if it does and the caller asks. SearchLE reads from ExpenseServer and SearchLF
 * reads from oIvIopnKsh. Both take nClient from the record's _oano field, then run a fixed
 * sequence of checks that return false at the first failure. They then call MatchesSearchCriteria
 * or the code, date and cumulative checks, then SearchFinal, and call AddTem only when the record
 * passed. Rejections by the exclusion lists also call MakeItX("N").
 */
using System;
using XSharp;

public partial class FileSearch : XDataWindow
{
    public virtual XSharp.__Usual SearchLE(bool lAddRec, bool lshowCheck)
    {
        // IsExporting holds the running result: it is overwritten by each later stage and returned
        // at the end.
        IsExporting = true;
        XSharp.RT.Functions.DoEvents();
        if (lshowCheck)
        {
            ECheck(1);
        }
        if (!(bool)BranchQual(ExpenseServer))
        {
            return false;
        }
        if (cFirst != "M" && lCheckTheKey && !(bool)KeyCheck(ExpenseServer))
        {
            return false;
        }
        // nClient is set here, before the remaining checks, and the candidate lookups below key on
        // it.
        nClient = (uint)ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oano);
        if (!(bool)LookForX())
        {
            return false;
        }
        if (!(bool)CheckForD("E"))
        {
            return false;
        }
        if (XSharp.RT.Functions.ALen(aEvent) != 0)
        {
            // When aEvent has entries, it acts as an include list. A record with an empty _oprog,
            // or one that AScan does not find (AScan returns 0), is rejected.
            if (XSharp.RT.Functions.Empty(ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) || XSharp.RT.Functions.AScan(aEvent, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) == 0)
            {
                return false;
            }
        }

        if (XSharp.RT.Functions.ALen(aEventSkip) != 0)
        {
            // An exclude list that lets an empty _oprog through, unlike the include list above.
            if (!XSharp.RT.Functions.Empty(ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) && XSharp.RT.Functions.AScan(aEventSkip, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) != 0)
            {
                return false;
            }
        }

        if (lDExp)
        {
            // Each exclusion test below calls MakeItX("N") before rejecting. The skip tests
            // elsewhere reject without that call.
            if (XSharp.RT.Functions.ALen(aEExcl) > 0 && XSharp.RT.Functions.AScan(aEExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) != 0)
            {
                MakeItX("N");
                return false;
            }

            if (XSharp.RT.Functions.ALen(aECatExcl) > 0 && XSharp.RT.Functions.AScan(aECatExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocat)) != 0)
            {
                MakeItX("N");
                return false;
            }

            if (XSharp.RT.Functions.ALen(aEPGYRExcl) > 0 && XSharp.RT.Functions.AScan(aEPGYRExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._opgyr)) != 0)
            {
                MakeItX("N");
                return false;
            }

            if (XSharp.RT.Functions.ALen(aEventExcl) > 0 && XSharp.RT.Functions.AScan(aEventExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) != 0)
            {
                MakeItX("N");
                return false;
            }

            // aEDate[0] and aEDate[1] are inclusive bounds. With the exclude box checked, a date
            // equal to either bound is rejected.
            if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.DateExcludeCBX), "Checked"), true)
                && ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) >= aEDate[0]
                && ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) <= aEDate[1])
            {
                MakeItX("N");
                return false;
            }
        }

        // With the political box checked, a record is rejected when its _ocat is empty.
        if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.PoliticalCBX), "Checked"), true)
            && XSharp.RT.Functions.Empty(ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocat)))
        {
            return false;
        }
        if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.CandidateCBX), "Checked"), true))
        {
            CandidateMatched = false;
            // The first source checks whether the oIvMasSup row for nClient has non-empty
            // _fcandinfo. If the seek fails, CandidateMatched stays false.
            if ((bool)oIvMasSup.Seek(nClient, false, false))
            {
                CandidateMatched = !XSharp.RT.Functions.Empty(oIvMasSup.FIELDGET((XSharp.__Usual)FormFieldSymbols._fcandinfo));
            }

            if (!CandidateMatched)
            {
                EmptyTextMarker = (string)ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oplg);
                if (!XSharp.RT.Functions.Empty(EmptyTextMarker))
                {
                    // The fallback key is nClient formatted by Str2 to width 7, followed by the
                    // record's _oplg text. For example, nClient 42 gives "     42" plus that text.
                    // If _oplg is empty, no lookup runs and the record is rejected.
                    if ((bool)oIvLogHis.Seek(XSharp.RT.Functions.Str2((XSharp.__Float)nClient, 7u) + EmptyTextMarker, false, false))
                    {
                        // The match uses inexact (=) comparison against "CANDINFO:".
                        CandidateMatched = XSharp.__Usual.__InexactEquals(oIvLogHis.FIELDGET((XSharp.__Usual)FormFieldSymbols._f17log), "CANDINFO:");
                    }
                }

                if (!CandidateMatched)
                {
                    return false;
                }
            }
        }

        // Passes the remaining expense-tab settings: code, account, date, category, year, form and
        // type lists with their skip flags, plus the amount text and the two amount bounds from
        // the edit buffers.
        IsExporting = (bool)MatchesSearchCriteria("E", ExpenseServer, aECode, aESkip, aEAcct, aEDate, (bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.DateSkipCBX), "Checked"), aECat, aECatSkip, aEPGYR, aEPGYRSkip, aEForm,
            XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.FormSkipCBX), "Checked"), true), aEType,
            XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.TypeSkipCBX), "Checked"), true),
            (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.AmtGLER), "Buffer"),
            (XSharp.__Float)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.Amount1SLE), "Buffer"),
            (XSharp.__Float)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.Amount2SLE), "Buffer"));
        // The cumulative search runs only on a record that already passed. A failure here
        // overrides the earlier pass.
        if (lECum && IsExporting)
        {
            IsExporting = (bool)CumulativeSearch("E", ExpenseServer, 0);
        }

        // Instr is true when cFirst occurs within "ET", for example "E" or "T". The final search
        // also needs more than one search.
        if (XSharp.Core.Functions.Instr(cFirst, "ET") && nSearches > 1)
        {
            if (IsExporting && !lAlreadyF)
            {
                IsExporting = (bool)SearchFinal("E", ExpenseServer);
            }
        }

        // Records are added only when the caller passes lAddRec, so a check-only call has no side
        // effect on the results.
        if (IsExporting && lAddRec)
        {
            AddTem("E", ExpenseServer);
        }

        return IsExporting;
    }

    /// <summary>
    /// Screens the current list record against the list-tab filters, in the same manner as
    /// SearchLE; lPassed carries the running pass or fail result.
    /// </summary>
    public virtual XSharp.__Usual SearchLF(bool lAddRec)
    {
        bool lPassed = true;
        XSharp.RT.Functions.DoEvents();
        // FCheck is gated on lAddRec here. In SearchLE, ECheck is gated on a separate flag.
        if (lAddRec)
        {
            FCheck(1);
        }
        nClient = (uint)oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._oano);
        if (!(bool)LookForX())
        {
            return false;
        }
        // The order of checks differs from SearchLE: LookForX and CheckForD run before the key and
        // branch checks.
        if (!(bool)CheckForD("F"))
        {
            return false;
        }
        if (cFirst != "M" && lCheckTheKey && !(bool)KeyCheck(oIvIopnKsh))
        {
            return false;
        }
        if (!XSharp.RT.Functions.Empty(aFEntryDT))
        {
            // The lower bound compares the whole _fdt value, but the upper bound compares only its
            // first 13 characters as text. A value whose first 13 characters equal aFEntryDT[1]
            // still passes, whatever follows.
            if (oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._fdt) < aFEntryDT[0]
                || (XSharp.__Usual)XSharp.Core.Functions.SubStr3((string)oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._fdt), 1u, 13u) > aFEntryDT[1])
            {
                return false;
            }
        }

        if (!(bool)BranchQual(oIvIopnKsh))
        {
            return false;
        }
        if (lGMatchAll)
        {
            if (!(bool)MatchAllCodes("F", oIvIopnKsh, aFMatchAll, aFDate))
            {
                return false;
            }
        }

        // When lAllList is set, none of the exclusion, date, skip, code or cumulative checks in
        // this block apply.
        if (!lAllList)
        {
            if (lDList)
            {
                if (XSharp.RT.Functions.ALen(aFExcl) > 0 && XSharp.RT.Functions.AScan(aFExcl, oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) != 0)
                {
                    MakeItX("N");
                    return false;
                }

                if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABLIST.DateExcludeCBX), "Checked"), true)
                    && oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) >= aFDate[0]
                    && oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) <= aFDate[1])
                {
                    MakeItX("N");
                    return false;
                }
            }

            // The skip box reverses the range test. With range 1 to 31 and a date of 15, a checked
            // box rejects the record and an unchecked box keeps it.
            if (XSharp.RT.Functions.ALen(aFDate) != 0)
            {
                if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABLIST.DateSkipCBX), "Checked"), true))
                {
                    if (oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) >= aFDate[0] && oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) <= aFDate[1])
                    {
                        return false;
                    }
                }
                else
                {
                    if (oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) < aFDate[0] || oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) > aFDate[1])
                    {
                        return false;
                    }
                }
            }

            if (XSharp.RT.Functions.ALen(aFSkip) > 0 && XSharp.RT.Functions.AScan(aFSkip, oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) != 0)
            {
                return false;
            }

            // When lByCode is set, the include test on aFCode is not made here.
            if (!lByCode && XSharp.RT.Functions.ALen(aFCode) > 0 && XSharp.RT.Functions.AScan(aFCode, oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) == 0)
            {
                return false;
            }

            if (Cumulative && lPassed)
            {
                // lPassed is still true at this point, because every earlier failure has already
                // returned.
                lPassed = (bool)SearchLWVG2("F", aFCode, oIvIopnKsh);
            }
        }

        // Each disqualification step and the final search runs only while lPassed is still true, so
        // an earlier failure is never reversed.
        if (XSharp.Core.Functions.Instr(cFirst, "FT"))
        {
            // Code and date exclusions under lByCode and lByDate go through LookDisq instead of
            // the direct MakeItX tests above.
            if (lPassed && lByCode && !XSharp.RT.Functions.Empty(aFExcl))
            {
                lPassed = (bool)LookDisq(oIvIopnKsh, "F", "CODE", aFExcl);
            }

            if (lPassed && lByDate && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABLIST.DateExcludeCBX), "Checked"), true))
            {
                lPassed = (bool)LookDisq(oIvIopnKsh, "F", "DATE", aFDate);
            }

            if (lPassed)
            {
                // SearchFinal is skipped when lAlreadyF is set, leaving the earlier result as it
                // stands.
                if (!lAlreadyF)
                {
                    lPassed = (bool)SearchFinal("F", oIvIopnKsh);
                }
            }
        }

        // The record is added only when it passed and the caller passes lAddRec.
        if (lPassed && lAddRec)
        {
            AddTem("F", oIvIopnKsh);
        }

        return lPassed;
    }
}
