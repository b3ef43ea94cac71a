/*
 * Decides how one transaction row, read through late-bound calls on oXopn, counts toward the form
 * in cForm, and returns true when the row was itemized or left marked for reporting. The row's
 * category, dates and type choose whether it is rejected, how its amount is signed, and which
 * year-to-date (Y*) and period (M*) totals it adds to. Along the way it may rewrite the row's
 * category and can move the record pointer and index order, always restoring both. The dates
 * dDate1, dDate2, dElDate and dCycleStart, the flags lElSplit and lAudit, the arrays a21Tally and
 * aActivity, and the scratch fields are instance state, so results depend on them and on earlier
 * calls.
 */
using XSharp;
using System;
using XSharp.Internal;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using FP1 = ZipCodes.Functions;

public partial class FECPrintBase : XPrintBase
{
    /// <summary>
    /// Arguments arrive as one params array in this order; any argument the caller leaves out is
    /// read as NIL below.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "oXopn", "cMemoText", "nAggregate" })]
    public virtual __Usual CatSum(params __Usual[] x)
    {
        int _a;
        // A null argument array counts as zero arguments, so all four parameters become NIL rather
        // than throwing.
        if (x == null) _a = 0; else _a = x.Length;
        Int32 __arraylen = _a;

        // Each parameter is NIL when the caller passed fewer arguments than its position, e.g. a
        // call with two arguments leaves cMemoText and nAggregate NIL.
        var cLoop = __arraylen < 1 ? __Usual._NIL : x[0];
        var oXopn = __arraylen < 2 ? __Usual._NIL : x[1];
        var cMemoText = __arraylen < 3 ? __Usual._NIL : x[2];
        var nAggregate = __arraylen < 4 ? __Usual._NIL : x[3];
        // The try/finally makes sure the memo text is copied back into the argument array on every
        // exit, including the many early "return false" paths.
        try
        {
            // Holds the activity code that the AScan code block at the aActivity update compares
            // each row against.
            var activity = new ActivityFilter();
            // These are ref locals, so every assignment to cItmID and cItmKind writes straight
            // into ScratchTy and ScratchTz, and the values stay on the object after the call.
            ref string cItmID = ref ScratchTy;
            ref string cItmKind = ref ScratchTz;
            string cKind;
            string cCheck;
            bool lSched_A;
            bool lPostElection;
            bool lReport;
            __Float nItmAmt;
            __Float nItmFed;
            __Float nItmIndFedShare;
            __Float nItmIndFedShare2;
            __Float nItmIndKr;
            __Float nKR;
            uint nIndRec;
            string cIndKind;
            __Array a_7g;
            uint nA21;
            bool lISeek;
            XSharp.__Date dDateEx;
            int nTIndex;
            string cIndName, cOrderInfo;
            bool lITouch, lIFilter;

            cKind = "";
            cCheck = "";
            cOrderInfo = "";
            activity.cActivity = "";
            cIndName = "";
            cIndKind = "";
            lReport = false;
            nItmIndFedShare2 = (__Float)0;
            nItmFed = (__Float)0;
            nItmIndFedShare = nItmIndKr = (__Float)0;
            // cCheck starts as a single blank and becomes "X" when a rule below flags the row;
            // that flag later changes the itemization threshold test.
            cCheck = Core.Space(1u);

            // Category and date of the current row; categories are compared as five-character
            // padded codes such as "11A  " throughout.
            cKind = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._ocat);
            dDateEx = (__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate);

            // An in-period "11A  " row dated after the global close date with an aggregate over
            // 200 is offered to Fix11A, and is recategorized only when Fix11A answers true.
            if (RT.__StringEquals(cKind, "11A  ") && dDateEx > FP1.GLOdCLOSDATE && dDateEx >= dDate1 && dDateEx <= dDate2 &&
                nAggregate > 200)
            {
                if ((bool)Fix11A(oXopn, nAggregate))
                {
                    // The record is locked before the three FIELDPUTs and unlocked after them, so
                    // the category, timestamp and log marker change together.
                    RT.Send(oXopn, "RecLock");
                    RT.Send(oXopn, "FIELDPUT", FormSymbols._ocat, "11AI");
                    // The local code is updated as well, padded to five characters, so the rest of
                    // this call treats the row as "11AI ".
                    cKind = "11AI ";
                    // Timestamp is the date in yyyymmdd form followed by the 24-hour time.
                    RT.Send(oXopn, "FIELDPUT", FormSymbols._fdt, RT.DToS(RT.Today()) + Core.Time24());
                    RT.Send(oXopn, "FIELDPUT", FormSymbols._olog, "CatSum");
                    RT.Send(oXopn, "RecUnlock");
                }
            }

            // Defaults used when no form branch below changes them: item-ID prefixes "11/12", the
            // itemized kind "17   ", and Schedule A inclusion.
            cItmID = "11/12";
            cItmKind = "17   ";
            lSched_A = true;
            lPostElection = false;

            // Instr is a substring test, so a two-character type of "M " or "EA" is found in "M
            // /EA" and turns lISeek off; types such as "IK" or "LO" leave it on.
            lISeek = !Core.Instr((string)RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "M /EA");

            // *--Retro fix to identify attribution
            if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "M ") && RT.__StringEquals(cKind, "21A  "))
            {
                // lISeek is turned back on for an "M " row only when its category is "21A  ".
                lISeek = true;
            }

            // Rows of type OT, MR or MD are rejected before any totals are touched.
            if (Core.Instr((string)RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "OT/MR/MD"))
                return false;

            // Each form lists the padded categories it accepts; a category missing from the list
            // ends the call with false, so nothing is summed or itemized.
            if (cForm == "F3")
            {
                if (!Core.Instr(cKind, "11A  11AI 11B  11C  11D  12   13   13A  13B  14   15   16   " +
                    "17   18   19A  19B  20A  20B  20C  21   "))
                    return false;

                // With an election split, rows dated after dElDate leave Schedule A and are routed
                // to SplitVars later; otherwise only rows on or after dCycleStart stay on Schedule
                // A.
                if ((lElSplit) && ((__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate) > dElDate))
                {
                    lSched_A = false;
                    lPostElection = true;
                }
                else if ((__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate) >= dCycleStart)
                {
                    lSched_A = true;
                }
                else
                {
                    lSched_A = false;
                }
            }
            else if (cForm == "F3X")
            {
                if (!Core.Instr(cKind, "11A  11AI 11B  11C  12   13   14   15   16   17   18   " +
                    "21A  21B  22   23   24   25   26   27   28A  28B  28C  29   30A  30AI 30B  "))
                    return false;

                // On F3X the itemized kind is "21B  ", and rows from a calendar year other than
                // dDate2's are kept out of the year-to-date totals.
                cItmKind = "21B  ";
                if (RT.Year((__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate)) != RT.Year(dDate2))
                {
                    lSched_A = false;
                }
            }
            else if (cForm == "F3P")
            {
                // On F3P the item-ID prefix is "17" and the itemized kind is "23   "; the
                // election-split date rules are the same as for F3.
                cItmID = "17";
                if (!Core.Instr(cKind, "16   17A  17AI 17B  17C  17D  18   19A  19B  " +
                    "20A  20B  20C  21   23   24   25   26   " +
                    "27A  27B  28A  28B  28C  29   "))
                    return false;

                cItmKind = "23   ";
                if ((lElSplit) && ((__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate) > dElDate))
                {
                    lSched_A = false;
                    lPostElection = true;
                }
                else if ((__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate) >= dCycleStart)
                {
                    lSched_A = true;
                }
                else
                {
                    lSched_A = false;
                }
            }
            else
            {
                // Any other form value accepts only the receipt categories 11A through 16.
                if (!Core.Instr(cKind, "11A  11AI 11B  11C  11D  12   13   13A  13B  " +
                    "14   15   16   "))
                    return false;
            }

            // *--Amount
            if (RT.__StringCompare(cKind, RT.__StringEquals(cForm, "F3X") ? "21A  " : cItmKind) < 0)
            {
                // Categories that sort before the boundary ("21A  " on F3X, cItmKind otherwise)
                // are positive in the "C" loop and negated in any other loop; e.g. on F3 an "11A
                // " row of 100 gives +100 when cLoop is "C" and -100 when it is "D".
                if (cLoop == "C")
                {
                    nItmAmt = (__Float)RT.Send(oXopn, "FIELDGET", FormSymbols._oamt);
                }
                else
                {
                    nItmAmt = (__Float)(-RT.Send(oXopn, "FIELDGET", FormSymbols._oamt));
                }
            }
            else
            {
                // Categories at or after the boundary take the opposite sign rule: positive only
                // in the "D" loop, negated otherwise.
                if (cLoop == "D")
                {
                    nItmAmt = (__Float)RT.Send(oXopn, "FIELDGET", FormSymbols._oamt);
                }
                else
                {
                    nItmAmt = (__Float)(-RT.Send(oXopn, "FIELDGET", FormSymbols._oamt));
                }
            }

            if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "LO") &&
                RT.Empty(RT.Send(oXopn, "FIELDGET", FormSymbols._occi)))
            {
                // *--The LO transaction must have a comment
                cCheck = "X";
                // Memo text is the trimmed comment field, or the description when the comment is
                // empty; the row is also dropped from Schedule A and from the lISeek totals.
                cMemoText = Core.AllTrim((string)(RT.Empty(RT.Send(oXopn, "FIELDGET", FormSymbols._ocommnt)) ?
                    RT.Send(oXopn, "FIELDGET", FormSymbols._odesc) : RT.Send(oXopn, "FIELDGET", FormSymbols._ocommnt)));
                lSched_A = false;
                lISeek = false;
            }

            if (RT.__StringEquals(cForm, "F6"))
            {
                // On F6 the signed amount worked out above is replaced entirely by the value
                // XCheckReattrib returns for this row's file.
                nItmAmt = FP1.XCheckReattrib((XUseFile)__Usual.ToObject(oXopn));
            }

            // In-kind rows met in the "D" loop are flagged, given the memo "IN-KIND", and excluded
            // from both total blocks by clearing lISeek.
            if (__Usual.__InexactEquals(cLoop, "D") && __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "IK"))
            {
                lSched_A = false;
                lISeek = false;
                cCheck = "X";
                cMemoText = "IN-KIND";
            }

            // "21A  " rows are only handled in the debit loop; in the "C" loop they are rejected.
            if (RT.__StringEquals(cKind, "21A  "))
            {
                if (__Usual.__InexactEquals(cLoop, "C"))
                {
                    return false;
                }

                // The program code is passed on to every XStateFed call in this branch.
                cIndKind = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._oprog);
                if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ochild), "P"))
                {
                    // For a "P" row, the number, order and position are saved first because the
                    // loop below changes the index order and moves the record pointer.
                    nTIndex = (int)RT.Send(oXopn, "FIELDGET", FormSymbols._otrans);
                    nIndRec = (uint)RT.IVarGet(__Usual.ToObject(oXopn), "RecNo");
                    cOrderInfo = (string)RT.Send(oXopn, "OrderInfo", 5);
                    RT.Send(oXopn, "SetOrder", "TRANS");
                    // The Skip moves past the current row, so the loop visits only the following
                    // rows that share its transaction number, stopping at a different number or
                    // end of file.
                    RT.Send(oXopn, "Skip", 1);

                    for (; __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otrans), nTIndex) &&
                        !(bool)RT.IVarGet(__Usual.ToObject(oXopn), "Eof"); RT.Send(oXopn, "Skip", 1))
                    {
                        a_7g = FP1.XStateFed((__Float)RT.Send(oXopn, "FIELDGET", FormSymbols._oamt), dDate1, aFedShare, (XUseFile)__Usual.ToObject(oXopn), ComFile, cIndKind);
                        // Each following row's two split parts are subtracted from the amount;
                        // e.g. 1000 with one following row split 120 and 180 leaves 700 to split
                        // at the end.
                        nItmAmt = (__Float)((__Usual)nItmAmt - a_7g[0] - a_7g[1]);
                        // a21Tally persists between calls, so a following row's parts are added to
                        // the totals only the first time its record number is seen, while the
                        // subtraction above still happens on every visit.
                        if (RT.AScan(a21Tally, RT.IVarGet(__Usual.ToObject(oXopn), "RECNO")) == 0)
                        {
                            nItmIndKr = nItmIndKr + (__Float)a_7g[0];
                            nItmIndFedShare = nItmIndFedShare + (__Float)a_7g[1];
                            RT.AAdd(a21Tally, RT.IVarGet(__Usual.ToObject(oXopn), "RECNO"));
                        }
                    }

                    // Order and position are restored so the caller's own scan continues from this
                    // row, and the remaining amount is then split into the fed part, the second
                    // share and the activity code.
                    RT.Send(oXopn, "SetOrder", cOrderInfo);
                    RT.Send(oXopn, "Goto", nIndRec);
                    a_7g = FP1.XStateFed(nItmAmt, dDate1, aFedShare, (XUseFile)__Usual.ToObject(oXopn), ComFile, cIndKind);
                    nItmFed = (__Float)a_7g[0];
                    nItmIndFedShare2 = (__Float)a_7g[1];
                    activity.cActivity = (string)a_7g[2];
                    lITouch = true;
                }
                else
                {
                    // For a row not of type "P", the whole signed amount is split, and the shares
                    // are kept only if this record number is not yet in a21Tally; the activity
                    // code is taken either way.
                    lITouch = true;
                    nIndRec = (uint)RT.IVarGet(__Usual.ToObject(oXopn), "RecNo");
                    a_7g = FP1.XStateFed(nItmAmt, dDate1, aFedShare, (XUseFile)__Usual.ToObject(oXopn), ComFile, cIndKind);
                    if (RT.AScan(a21Tally, nIndRec) == 0)
                    {
                        nItmFed = (__Float)a_7g[0];
                        nItmIndFedShare2 = (__Float)a_7g[1];
                        RT.AAdd(a21Tally, nIndRec);
                    }
                    activity.cActivity = (string)a_7g[2];

                    if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ochild), "X"))
                    {
                        // *--Check for subsequent Type "P" distributions
                        nTIndex = (int)RT.Send(oXopn, "FIELDGET", FormSymbols._otrans);
                        // The seek key is the transaction number right-aligned in seven characters
                        // followed by "P"; when found, dDateEx becomes that distribution's date
                        // instead of this row's own date.
                        nIndRec = (uint)RT.IVarGet(__Usual.ToObject(oXopn), "RecNo");
                        cOrderInfo = (string)RT.Send(oXopn, "OrderInfo", 5);
                        RT.Send(oXopn, "SetOrder", "TRANS");
                        if ((bool)RT.Send(oXopn, "Seek", RT.Str2((__Float)nTIndex, 7u) + "P", false, false))
                        {
                            dDateEx = (__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate);
                        }
                        // Order and record are restored right after the seek, before this row's
                        // date is read again below.
                        RT.Send(oXopn, "SetOrder", cOrderInfo);
                        RT.Send(oXopn, "Goto", nIndRec);

                        // The row is not touched when its first "P" distribution falls after the
                        // period, or when the row predates the period but that distribution is on
                        // or after the period start; if no "P" was found, dDateEx is still this
                        // row's own date.
                        if ((dDateEx > dDate2) || (((__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate) < dDate1) && (dDateEx >= dDate1)))
                        {
                            lITouch = false;    // *--Don't touch
                        }
                    }
                }

                // Only rows dated before the period start feed the carried-forward activity
                // totals.
                if ((lISeek) && (lITouch) && ((__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate) < dDate1))
                {
                    // AScan returns a 1-based row position or 0; no matching activity code falls
                    // back to the first row, and the minus one converts to the zero-based indexer.
                    nA21 = RT.AScan(aActivity, new CodeBlock(new ValueConverter<__Usual, __Usual>(activity.MatchActivity), " { |x| x[1] == cActivity }"));
                    if (nA21 == 0) nA21 = 1;
                    aActivity[(int)nA21 - 1, 2] = aActivity[(int)nA21 - 1, 2] + (__Usual)nItmAmt;
                }
            }

            // Year-to-date totals need both lISeek and Schedule A inclusion; e.g. an LO row
            // without its required field has both cleared and adds nothing here.
            lIFilter = ((lISeek) && (lSched_A));
            if (lIFilter)
            {
                // *--Item 13-type update
                if (RT.__StringEquals(cKind, "11A  "))
                    Y11A = Y11A + nItmAmt;
                else if (RT.__StringEquals(cKind, "11AI "))
                    Y11AI = Y11AI + nItmAmt;
                else if (RT.__StringEquals(cKind, "11B  "))
                    Y11B = Y11B + nItmAmt;
                else if (RT.__StringEquals(cKind, "11C  "))
                    Y11C = Y11C + nItmAmt;
                else if (RT.__StringEquals(cKind, "11D  "))
                    Y11D = Y11D + nItmAmt;
                else if (RT.__StringEquals(cKind, "12   "))
                    Y12 = Y12 + nItmAmt;
                else if (RT.__StringEquals(cKind, "13   "))
                    Y13 = Y13 + nItmAmt;
                else if (RT.__StringEquals(cKind, "13A  "))
                    Y13A = Y13A + nItmAmt;
                else if (RT.__StringEquals(cKind, "13B  "))
                    Y13B = Y13B + nItmAmt;
                else if (RT.__StringEquals(cKind, "14   "))
                    Y14 = Y14 + nItmAmt;
                else if (RT.__StringEquals(cKind, "15   "))
                    Y15 = Y15 + nItmAmt;
                else if (RT.__StringEquals(cKind, "16   "))
                    Y16 = Y16 + nItmAmt;
                else if (RT.__StringEquals(cKind, "17   "))
                    YtdLine17 = YtdLine17 + nItmAmt;
                else if (RT.__StringEquals(cKind, "17A  "))
                    Y17A = Y17A + nItmAmt;
                else if (RT.__StringEquals(cKind, "17AI "))
                    Y17AI = Y17AI + nItmAmt;
                else if (RT.__StringEquals(cKind, "17B  "))
                    Y17B = Y17B + nItmAmt;
                else if (RT.__StringEquals(cKind, "17C  "))
                    Y17C = Y17C + nItmAmt;
                else if (RT.__StringEquals(cKind, "17D  "))
                    Y17D = Y17D + nItmAmt;
                else if (RT.__StringEquals(cKind, "18   "))
                    YtdLine18 = YtdLine18 + nItmAmt;
                else if (RT.__StringEquals(cKind, "18A  "))
                    Y18A = Y18A + nItmAmt;
                else if (RT.__StringEquals(cKind, "19A  "))
                    Y19A = Y19A + nItmAmt;
                else if (RT.__StringEquals(cKind, "19B  "))
                    Y19B = Y19B + nItmAmt;
                else if (RT.__StringEquals(cKind, "20A  "))
                    Y20A = Y20A + nItmAmt;
                else if (RT.__StringEquals(cKind, "20B  "))
                    Y20B = Y20B + nItmAmt;
                else if (RT.__StringEquals(cKind, "20C  "))
                    Y20C = Y20C + nItmAmt;
                else if (RT.__StringEquals(cKind, "21  "))
                    Y21 = Y21 + nItmAmt;
                else if (RT.__StringEquals(cKind, "21A  "))
                {
                    // "21A  " adds its split parts rather than nItmAmt: the second shares go to
                    // one total and the fed part plus the following rows' first parts to the
                    // other.
                    Y21AI = Y21AI + nItmIndFedShare2 + nItmIndFedShare;
                    Y21AII = Y21AII + nItmFed + nItmIndKr;
                }
                else if (RT.__StringEquals(cKind, "21B  "))
                    YtdLine21B = YtdLine21B + nItmAmt;
                else if (RT.__StringEquals(cKind, "22  "))
                    Y22 = Y22 + nItmAmt;
                else if (RT.__StringEquals(cKind, "23  "))
                    YtdLine23 = YtdLine23 + nItmAmt;
                else if (RT.__StringEquals(cKind, "24  "))
                {
                    // A "24" row adds to the total only when the field checked here is filled; on
                    // F3X an empty field only flags the row.
                    if (!RT.Empty(RT.Send(oXopn, "FIELDGET", FormSymbols._occi)))
                    {
                        YtdLine24 = YtdLine24 + nItmAmt;
                    }
                    else if (RT.__StringEquals(cForm, "F3X"))
                    {
                        cCheck = "X";
                    }
                }
                else if (RT.__StringEquals(cKind, "25  "))
                    Y25 = Y25 + nItmAmt;
                else if (RT.__StringEquals(cKind, "26  "))
                    Y26 = Y26 + nItmAmt;
                else if (RT.__StringEquals(cKind, "27  "))
                    Y27 = Y27 + nItmAmt;
                else if (RT.__StringEquals(cKind, "27A "))
                    Y27A = Y27A + nItmAmt;
                else if (RT.__StringEquals(cKind, "27B "))
                    Y27B = Y27B + nItmAmt;
                else if (Core.Instr(cKind, "28A  /28B  /28C  "))
                {
                    // The outer Instr narrows to the three 28 codes before the exact comparisons
                    // pick one.
                    if (RT.__StringEquals(cKind, "28A  ")) Y28A = Y28A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "28B  ")) Y28B = Y28B + nItmAmt;
                    else if (RT.__StringEquals(cKind, "28C  ")) Y28C = Y28C + nItmAmt;
                }
                else if (RT.__StringEquals(cKind, "29   "))
                    Y29 = Y29 + nItmAmt;
                else if (RT.__StringEquals(cKind, "30A  "))
                    Y30AI = Y30AI + nItmAmt;
                else if (RT.__StringEquals(cKind, "30AI "))
                    Y30AII = Y30AII + nItmAmt;
                else if (RT.__StringEquals(cKind, "30B  "))
                    Y30B = Y30B + nItmAmt;

                // *--Categorize 17's into 23's and 17's
                if (__Usual.__InexactEquals(cLoop, "C") &&
                    __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "IK") &&
                    (Core.Instr(Core.SubStr3((string)RT.Send(oXopn, "FIELDGET", FormSymbols._ocat), 1u, 2u), cItmID) ||
                     (RT.__StringEquals(cForm, "F3X") && __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ocat), "17")))
                    )
                {
                    if (cForm != "F3X")
                    {
                        if (FP1.GLOlPRESCAND)
                        {
                            YtdLine23 = YtdLine23 + nItmAmt;
                        }
                        else
                        {
                            YtdLine17 = YtdLine17 + nItmAmt;
                        }
                    }
                    else if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ocat), "17"))
                        Y29 = Y29 + nItmAmt;
                    else
                        YtdLine21B = YtdLine21B + nItmAmt;
                }
            }
            else if (lISeek)
            {
                // Rows left off Schedule A by the election split are handed to SplitVars instead
                // of the year-to-date block.
                if (lPostElection)
                {
                    SplitVars(cLoop, cKind, nItmAmt, oXopn);
                }
            }

            // Period totals use dDateEx, which is the row's own date except for the "21A  " rows
            // whose "P" distribution date replaced it above.
            if (dDateEx >= dDate1)
            {
                // *--Item 21, 19-type compile
                lReport = true;
                // Period totals need only lISeek; Schedule A inclusion does not matter here,
                // unlike the year-to-date block.
                if (lISeek)
                {
                    if (RT.__StringEquals(cKind, "11A  "))
                        M11A = M11A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "11AI "))
                        M11AI = M11AI + nItmAmt;
                    else if (RT.__StringEquals(cKind, "11B  "))
                        M11B = M11B + nItmAmt;
                    else if (RT.__StringEquals(cKind, "11C  "))
                        M11C = M11C + nItmAmt;
                    else if (RT.__StringEquals(cKind, "11D  "))
                        M11D = M11D + nItmAmt;
                    else if (RT.__StringEquals(cKind, "12   "))
                        M12 = M12 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "13   "))
                        M13 = M13 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "13A  "))
                        M13A = M13A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "13B  "))
                        M13B = M13B + nItmAmt;
                    else if (RT.__StringEquals(cKind, "14   "))
                        M14 = M14 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "15   "))
                        M15 = M15 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "16   "))
                        M16 = M16 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "17   "))
                        M17 = M17 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "17A  "))
                        M17A = M17A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "17AI "))
                        M17AI = M17AI + nItmAmt;
                    else if (RT.__StringEquals(cKind, "17B  "))
                        M17B = M17B + nItmAmt;
                    else if (RT.__StringEquals(cKind, "17C  "))
                        M17C = M17C + nItmAmt;
                    else if (RT.__StringEquals(cKind, "17D  "))
                        M17D = M17D + nItmAmt;
                    else if (RT.__StringEquals(cKind, "18   "))
                        M18 = M18 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "18A  "))
                        M18A = M18A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "19A  "))
                        M19A = M19A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "19B  "))
                        M19B = M19B + nItmAmt;
                    else if (RT.__StringEquals(cKind, "20A  "))
                        M20A = M20A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "20B  "))
                        M20B = M20B + nItmAmt;
                    else if (RT.__StringEquals(cKind, "20C  "))
                        M20C = M20C + nItmAmt;
                    else if (RT.__StringEquals(cKind, "21   "))
                        M21 = M21 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "21A  "))
                    {
                        // Mirrors the year-to-date handling of "21A  ": the split parts, not
                        // nItmAmt, are accumulated.
                        M21AI = M21AI + nItmIndFedShare2 + nItmIndFedShare;
                        M21AII = M21AII + nItmFed + nItmIndKr;
                    }
                    else if (RT.__StringEquals(cKind, "21B "))
                        M21B = M21B + nItmAmt;
                    else if (RT.__StringEquals(cKind, "22  "))
                        M22 = M22 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "23  "))
                        M23 = M23 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "24  "))
                    {
                        // Same rule as the year-to-date block: add when the field is filled,
                        // otherwise flag the row on F3X.
                        if (!RT.Empty(RT.Send(oXopn, "FIELDGET", FormSymbols._occi)))
                        {
                            M24 = M24 + nItmAmt;
                        }
                        else if (RT.__StringEquals(cForm, "F3X"))
                        {
                            cCheck = "X";
                        }
                    }
                    else if (RT.__StringEquals(cKind, "25  "))
                        M25 = M25 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "26  "))
                        M26 = M26 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "27  "))
                        M27 = M27 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "27A "))
                        M27A = M27A + nItmAmt;
                    else if (RT.__StringEquals(cKind, "27B "))
                        M27B = M27B + nItmAmt;
                    else if (Core.Instr(cKind, "28A  /28B  /28C  "))
                    {
                        if (RT.__StringEquals(cKind, "28A  ")) M28A = M28A + nItmAmt;
                        else if (RT.__StringEquals(cKind, "28B  ")) M28B = M28B + nItmAmt;
                        else if (RT.__StringEquals(cKind, "28C  ")) M28C = M28C + nItmAmt;
                    }
                    else if (RT.__StringEquals(cKind, "29   "))
                        M29 = M29 + nItmAmt;
                    else if (RT.__StringEquals(cKind, "30A  "))
                        M30AI = M30AI + nItmAmt;
                    else if (RT.__StringEquals(cKind, "30AI "))
                        M30AII = M30AII + nItmAmt;
                    else if (RT.__StringEquals(cKind, "30B  "))
                        M30B = M30B + nItmAmt;

                    // *--Categorize 17's into 23's and 17's
                    if (__Usual.__InexactEquals(cLoop, "C") &&
                        __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "IK") &&
                        (Core.Instr(Core.SubStr3((string)RT.Send(oXopn, "FIELDGET", FormSymbols._ocat), 1u, 2u), cItmID) ||
                         (RT.__StringEquals(cForm, "F3X") && __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ocat), "17")))
                        )
                    {
                        // Same double counting of qualifying in-kind receipts as in the
                        // year-to-date block, into the period lines.
                        if (cForm != "F3X")
                        {
                            if (FP1.GLOlPRESCAND)
                            {
                                M23 = M23 + nItmAmt;
                            }
                            else
                            {
                                M17 = M17 + nItmAmt;
                            }
                        }
                        else if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ocat), "17"))
                            M29 = M29 + nItmAmt;
                        else
                            M21B = M21B + nItmAmt;
                    }
                }

                // The form's itemized kind is itemized only when the test value reaches the
                // threshold; e.g. with nExpItemize 200, no audit and an unflagged aggregate of
                // 150, nothing is itemized and the call returns false.
                if (RT.__StringEquals(cKind, cItmKind))
                {
                    // A flagged row is tested on its own amount; otherwise the caller's aggregate
                    // is used, and under audit any value of zero or more qualifies.
                    nKR = (__Float)((!RT.__StringEquals(cCheck, "X")) ? nAggregate : (__Usual)nItmAmt);
                    if (nKR >= ((lAudit) ? (__Float)0 : nExpItemize))
                        FECItemize(oXopn, cLoop, nItmAmt, 0, nAggregate, cCheck, cMemoText);
                    else
                        lReport = false;
                }
                else if (RT.__StringEquals(cKind, "21A  "))
                {
                    // "21A  " rows other than type "M " are itemized with the summed second shares
                    // in place of the amount and the fed parts as the extra amount.
                    if (__Usual.__InexactNotEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "M "))
                        FECItemize(oXopn, cLoop, nItmIndFedShare2 + nItmIndFedShare, nItmFed + nItmIndKr, nAggregate, cCheck, cMemoText);
                }
                else
                {
                    // Every other in-period category starts out reportable, and the checks below
                    // may flag it, set a memo, or withdraw it.
                    lReport = true;
                    if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "EA"))
                    {
                        cCheck = "X";
                        cMemoText = "Total earmarked through conduit.  PAC limit not affected.";
                        // An earmarked "11C" row is moved to "11AI" under a record lock; only the
                        // stored field changes, while cKind keeps "11C  " for the rest of this
                        // call.
                        if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ocat), "11C"))
                        {
                            RT.Send(oXopn, "RecLock");
                            RT.Send(oXopn, "FIELDPUT", FormSymbols._ocat, "11AI");
                            RT.Send(oXopn, "XReplDT");
                            RT.Send(oXopn, "RecUnlock");
                        }
                    }
                    else if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._ochtype), "EA"))
                    {
                        // Memo names the client found from the field read here, passed through
                        // XReduce with a length argument of 100.
                        cMemoText = FP1.XReduce("Earmarked through " + FP1.XClientName((uint)RT.Send(oXopn, "FIELDGET", FormSymbols._oano2), oMaster, (byte)5), 100u, true, false);
                    }
                    else if (__Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "RD"))
                    {
                        cCheck = "X";
                        if (RT.Empty(cMemoText))
                        {
                            // A redesignation keeps any memo already set by earlier rules and only
                            // fills in an empty one.
                            cMemoText = "REDESIGNATION";
                        }
                    }
                    else if (!lAudit)        // *--Don't Report 11A distributions unless Auditing
                    {
                        // Outside audit, 11A and 17A rows are not reported.
                        if (Core.Instr(cKind, "11A  /17A  "))
                        {
                            lReport = false;
                        }
                        else if (RT.__StringEquals(cForm, "F3X") && RT.__StringEquals(cKind, "17 ") &&
                            (Core.Instr("CAREY", Core.Upper((string)(RT.Send(oXopn, "FIELDGET", FormSymbols._ocode) + RT.Send(oXopn, "FIELDGET", FormSymbols._odesc))))))
                        {
                            // *--Carey Regulation
                            if (FECYTD(RT.Send(oXopn, "FIELDGET", FormSymbols._oano)) <= 200)
                                lReport = false;
                        }

                        // A withdrawn row is reported again when the log history holds a MEMOTEXT
                        // entry for it.
                        if (!lReport)
                        {
                            if (!RT.Empty(RT.Send(oXopn, "FIELDGET", FormSymbols._oplg)))
                            {
                                // The log file's current order is saved and switched to LOG only
                                // when needed, then restored at the end, so other users of oLogHis
                                // keep their order.
                                cOrderInfo = (string)((VO.DbServer)oLogHis).OrderInfo(5);
                                if (cOrderInfo != "LOG")
                                    ((VO.DbServer)oLogHis).SetOrder("LOG");
                                cIndName = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._oplg);
                                nTIndex = (int)RT.Send(oXopn, "FIELDGET", FormSymbols._oano);
                                // The seek key is the _oano value right-aligned in seven
                                // characters followed by the _oplg value; the row is reported only
                                // if that entry exists and its log field equals "MEMOTEXT".
                                if ((bool)((VO.DataServer)oLogHis).Seek(RT.Str2((__Float)nTIndex, 7u) + cIndName, false, false) &&
                                    __Usual.__InexactEquals(((VO.DataServer)oLogHis).FIELDGET(FormSymbols._f17log), "MEMOTEXT"))
                                    lReport = true;

                                if (cOrderInfo != "LOG")
                                    ((VO.DbServer)oLogHis).SetOrder(cOrderInfo);
                            }
                        }
                    }

                    // Reported rows other than the itemized kind are always itemized with a zero
                    // second amount.
                    if (lReport)
                        FECItemize(oXopn, cLoop, nItmAmt, 0, nAggregate, cCheck, cMemoText);
                }
            }
            else if (lISeek)
            {
                // A row dated before the period that still passes lISeek is handed to FixColumnB
                // instead of the period totals.
                FixColumnB(cLoop, cKind, oXopn);
            }

            // Only rows that reached the period branch can return true; "21A  " rows return true
            // there even when of type "M " and not itemized.
            return lReport;
        }
        finally
        {
            // When the caller supplied a memo argument, its slot is overwritten with the memo
            // chosen here, so the caller sees the same text that was passed to FECItemize.
            if (__arraylen >= 3)
                x[2] = cMemoText;
        }
    }
}
