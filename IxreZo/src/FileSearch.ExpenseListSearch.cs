using System;
using XSharp;

public partial class FileSearch : XDataWindow
{
    /// <summary>
    /// Screens the current expense record against the expense-tab filters; returns false at the
    /// first failing test, true only if every test passes. The record is appended to the temporary
    /// list only when lAddRec is set and it passes.
    /// </summary>
    public virtual XSharp.__Usual SearchLE(bool lAddRec, bool lshowCheck)
    {
        IsExporting = true;
        XSharp.RT.Functions.DoEvents();
        bool flag9 = lshowCheck;
        if (flag9)
        {
            ECheck(1);
        }
        bool flag10 = !(bool)BranchQual(ExpenseServer);
        if (flag10)
        {
            return false;
        }
        // The key check is skipped when cFirst is "M" or lCheckTheKey is off.
        bool flag11 = cFirst != "M" && lCheckTheKey && !(bool)KeyCheck(ExpenseServer);
        if (flag11)
        {
            return false;
        }
        // nClient must be set before LookForX and the candidate seeks below, which key on it.
        nClient = (uint)ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oano);
        bool flag12 = !(bool)LookForX();
        if (flag12)
        {
            return false;
        }
        bool flag13 = !(bool)CheckForD("E");
        if (flag13)
        {
            return false;
        }
        // With an event list set, a record with an empty event field fails even though it matches
        // nothing; an empty event can never be included.
        bool flag14 = XSharp.RT.Functions.ALen(aEvent) != 0;
        if (flag14)
        {
            bool flag15 = !XSharp.RT.Functions.Empty(ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog));
            bool flag16 = !flag15 || XSharp.RT.Functions.AScan(aEvent, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) == 0;
            if (flag16)
            {
                return false;
            }
        }

        // The skip list only rejects records whose event is filled and listed; an empty event
        // passes.
        bool flag17 = XSharp.RT.Functions.ALen(aEventSkip) != 0;
        if (flag17)
        {
            bool flag18 = !XSharp.RT.Functions.Empty(ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog));
            bool flag19 = flag18 && XSharp.RT.Functions.AScan(aEventSkip, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) != 0;
            if (flag19)
            {
                return false;
            }
        }

        // Each exclusion hit calls MakeItX("N") before rejecting, unlike the plain skip and
        // include tests, which reject without marking.
        bool flag20 = lDExp;
        if (flag20)
        {
            bool flag22 = XSharp.RT.Functions.ALen(aEExcl) > 0 && XSharp.RT.Functions.AScan(aEExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) != 0;
            bool flag25 = flag22;
            if (flag25)
            {
                MakeItX("N");
                return false;
            }

            bool flag23 = XSharp.RT.Functions.ALen(aECatExcl) > 0 && XSharp.RT.Functions.AScan(aECatExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocat)) != 0;
            bool flag26 = flag23;
            if (flag26)
            {
                MakeItX("N");
                return false;
            }

            bool flag24 = XSharp.RT.Functions.ALen(aEPGYRExcl) > 0 && XSharp.RT.Functions.AScan(aEPGYRExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._opgyr)) != 0;
            bool flag27 = flag24;
            if (flag27)
            {
                MakeItX("N");
                return false;
            }

            bool flag28 = XSharp.RT.Functions.ALen(aEventExcl) > 0 && XSharp.RT.Functions.AScan(aEventExcl, ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oprog)) != 0;
            bool flag29 = flag28;
            if (flag29)
            {
                MakeItX("N");
                return false;
            }

            // The exclusion date range is inclusive at both ends: with aEDate of {1 Jan, 31 Jan},
            // records dated 1 Jan and 31 Jan are both excluded.
            bool flag30 = XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.DateExcludeCBX), "Checked"), true)
                && ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) >= aEDate[0]
                && ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) <= aEDate[1];
            bool flag31 = flag30;
            if (flag31)
            {
                MakeItX("N");
                return false;
            }
        }

        // With the political box checked, a record with no category fails.
        bool flag32 = XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.PoliticalCBX), "Checked"), true)
            && XSharp.RT.Functions.Empty(ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocat));
        if (flag32)
        {
            return false;
        }
        // The candidate test passes if the client's master record has candidate info, or failing
        // that, if the log history entry keyed by the client number and the record's log field
        // reads "CANDINFO:".
        bool flag33 = XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.CandidateCBX), "Checked"), true);
        if (flag33)
        {
            CandidateMatched = false;
            bool flag35 = (bool)oIvMasSup.Seek(nClient, false, false);
            bool flag37 = flag35;
            if (flag37)
            {
                CandidateMatched = !XSharp.RT.Functions.Empty(oIvMasSup.FIELDGET((XSharp.__Usual)FormFieldSymbols._fcandinfo));
            }

            bool flag38 = !CandidateMatched;
            if (flag38)
            {
                EmptyTextMarker = (string)ExpenseServer.FIELDGET((XSharp.__Usual)FormFieldSymbols._oplg);
                bool flag39 = !XSharp.RT.Functions.Empty(EmptyTextMarker);
                if (flag39)
                {
                    // The seek key is the client number as a 7-wide string followed by the log
                    // field, so the key layout must match that index.
                    bool flag41 = (bool)oIvLogHis.Seek(XSharp.RT.Functions.Str2((XSharp.__Float)nClient, 7u) + EmptyTextMarker, false, false);
                    if (flag41)
                    {
                        // The comparison is inexact, so a log value that starts with "CANDINFO:"
                        // also matches.
                        CandidateMatched = XSharp.__Usual.__InexactEquals(oIvLogHis.FIELDGET((XSharp.__Usual)FormFieldSymbols._f17log), "CANDINFO:");
                    }
                }

                bool flag42 = !CandidateMatched;
                if (flag42)
                {
                    return false;
                }
            }
        }

        IsExporting = (bool)MatchesSearchCriteria("E", ExpenseServer, aECode, aESkip, aEAcct, aEDate, (bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.DateSkipCBX), "Checked"), aECat, aECatSkip, aEPGYR, aEPGYRSkip, aEForm,
            XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.FormSkipCBX), "Checked"), true), aEType,
            XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.TypeSkipCBX), "Checked"), true),
            (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.AmtGLER), "Buffer"),
            (XSharp.__Float)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.Amount1SLE), "Buffer"),
            (XSharp.__Float)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.Amount2SLE), "Buffer"));
        // The cumulative search runs only for records that passed the criteria match, so a failure
        // there is never overturned.
        bool flag43 = lECum && IsExporting;
        if (flag43)
        {
            IsExporting = (bool)CumulativeSearch("E", ExpenseServer, 0);
        }

        // The final search runs only when cFirst contains the "ET" text, more than one search is
        // set up, and lAlreadyF is off.
        bool flag44 = XSharp.Core.Functions.Instr(cFirst, "ET") && nSearches > 1;
        bool flag45 = flag44;
        if (flag45)
        {
            bool flag46 = IsExporting && !lAlreadyF;
            if (flag46)
            {
                IsExporting = (bool)SearchFinal("E", ExpenseServer);
            }
        }

        bool flag47 = IsExporting && lAddRec;
        if (flag47)
        {
            AddTem("E", ExpenseServer);
        }

        return IsExporting;
    }

    /// <summary>
    /// Screens the current list record against the list-tab filters, in the same manner as
    /// SearchLE; flag58 carries the running pass or fail result.
    /// </summary>
    public virtual XSharp.__Usual SearchLF(bool lAddRec)
    {
        bool flag58 = true;
        XSharp.RT.Functions.DoEvents();
        bool flag59 = lAddRec;
        if (flag59)
        {
            FCheck(1);
        }
        // nClient must be set before LookForX, which runs next.
        nClient = (uint)oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._oano);
        bool flag60 = !(bool)LookForX();
        if (flag60)
        {
            return false;
        }
        bool flag61 = !(bool)CheckForD("F");
        if (flag61)
        {
            return false;
        }
        bool flag22 = cFirst != "M" && lCheckTheKey && !(bool)KeyCheck(oIvIopnKsh);
        if (flag22)
        {
            return false;
        }
        bool flag62 = !XSharp.RT.Functions.Empty(aFEntryDT);
        if (flag62)
        {
            // Entry times are compared as the first 13 characters of the field against the upper
            // bound, but as the whole value against the lower bound.
            bool flag63 = oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._fdt) < aFEntryDT[0]
                || (XSharp.__Usual)XSharp.Core.Functions.SubStr3((string)oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._fdt), 1u, 13u) > aFEntryDT[1];
            bool flag64 = flag63;
            if (flag64)
            {
                return false;
            }
        }

        bool flag65 = !(bool)BranchQual(oIvIopnKsh);
        if (flag65)
        {
            return false;
        }
        // With lGMatchAll set, the record must satisfy MatchAllCodes before any other code or date
        // test.
        bool flag = lGMatchAll;
        if (flag)
        {
            bool flag5 = !(bool)MatchAllCodes("F", oIvIopnKsh, aFMatchAll, aFDate);
            if (flag5)
            {
                return false;
            }
        }

        // With lAllList set, the exclusion, date, skip, code and cumulative tests are all
        // bypassed.
        bool flag11 = !lAllList;
        if (flag11)
        {
            bool flag6 = lDList;
            if (flag6)
            {
                bool flag2 = XSharp.RT.Functions.ALen(aFExcl) > 0 && XSharp.RT.Functions.AScan(aFExcl, oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) != 0;
                bool flag23 = flag2;
                if (flag23)
                {
                    MakeItX("N");
                    return false;
                }

                bool flag10 = XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABLIST.DateExcludeCBX), "Checked"), true)
                    && oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) >= aFDate[0]
                    && oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) <= aFDate[1];
                bool flag24 = flag10;
                if (flag24)
                {
                    MakeItX("N");
                    return false;
                }
            }

            // The date box decides the meaning of aFDate: when checked, dates inside the inclusive
            // range fail; otherwise dates outside it fail.
            bool flag7 = XSharp.RT.Functions.ALen(aFDate) != 0;
            if (flag7)
            {
                bool flag8 = XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABLIST.DateSkipCBX), "Checked"), true);
                if (flag8)
                {
                    bool flag66 = oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) >= aFDate[0] && oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) <= aFDate[1];
                    bool flag67 = flag66;
                    if (flag67)
                    {
                        return false;
                    }
                }
                else
                {
                    bool flag68 = oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) < aFDate[0] || oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._odate) > aFDate[1];
                    bool flag69 = flag68;
                    if (flag69)
                    {
                        return false;
                    }
                }
            }

            bool flag3 = XSharp.RT.Functions.ALen(aFSkip) > 0 && XSharp.RT.Functions.AScan(aFSkip, oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) != 0;
            bool flag25 = flag3;
            if (flag25)
            {
                return false;
            }

            // The code list is checked here only when lByCode is off; with lByCode on, codes are
            // handled by the disqualification step below.
            bool flag9 = !lByCode && XSharp.RT.Functions.ALen(aFCode) > 0 && XSharp.RT.Functions.AScan(aFCode, oIvIopnKsh.FIELDGET((XSharp.__Usual)FormFieldSymbols._ocode)) == 0;
            bool flag26 = flag9;
            if (flag26)
            {
                return false;
            }

            bool flag12 = Cumulative && flag58;
            if (flag12)
            {
                flag58 = (bool)SearchLWVG2("F", aFCode, oIvIopnKsh);
            }
        }

        // Each disqualification step and the final search runs only while flag58 is still true, so
        // an earlier failure is never reversed.
        bool flag13 = XSharp.Core.Functions.Instr(cFirst, "FT");
        if (flag13)
        {
            bool flag46 = flag58 && lByCode && !XSharp.RT.Functions.Empty(aFExcl);
            bool flag14 = flag46;
            if (flag14)
            {
                flag58 = (bool)LookDisq(oIvIopnKsh, "F", "CODE", aFExcl);
            }

            bool flag47 = flag58 && lByDate && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABLIST.DateExcludeCBX), "Checked"), true);
            bool flag48 = flag47;
            if (flag48)
            {
                // The date disqualification uses aFDate, the same range used for the include and
                // skip tests above.
                flag58 = (bool)LookDisq(oIvIopnKsh, "F", "DATE", aFDate);
            }

            bool flag49 = flag58;
            if (flag49)
            {
                bool flag50 = !lAlreadyF;
                bool flag15 = flag50;
                if (flag15)
                {
                    flag58 = (bool)SearchFinal("F", oIvIopnKsh);
                }
            }
        }

        bool flag51 = flag58 && lAddRec;
        if (flag51)
        {
            AddTem("F", oIvIopnKsh);
        }

        return flag58;
    }
}
