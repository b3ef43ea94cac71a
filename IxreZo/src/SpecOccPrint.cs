/*
 * Builds a report of contributors whose master record matches an occupation code, employer or
 * occupation text filter, from oRopnKsh rows dated dDate1 to dDate2. PrinterExpose measures that
 * date range on the "DATE" order to size the progress bar, then returns to the first record. It
 * scans forward, filters each row by branch, master key, period, cash total and threshold, and
 * collects matches in aSelects. Finally it prints a header that describes the filters, sorts the
 * matches by name ignoring case, and prints one numbered line per match. The scan and print phases
 * share inherited state such as aSelects, nLineNo and nPageCnt.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public class SpecOccPrint : MissingOccPrint
{
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] _args)
    {
        bool lMissing = false;
        bool lPrint;
        uint m_Rec;
        uint nWrkRec;
        string cBranchs = "";
        string cPeriods = "";
        uint nWrkFkey;
        string cOccDets = "";
        string cOccupat = "";
        string cCompanys = "";
        __Float nCompSals;
        string cBrnKeys = "";
        string cNames = "";
        oRopnKsh.SetOrder("DATE");
        oRopnKsh.Seek(DToS(dDate1), true, false);
        // The record number of the first record of the range is kept so the scan can return here
        // after the end of the range is measured.
        m_Rec = (uint)oRopnKsh.RecNo;
        nWrkRec = (uint)oRopnKsh.OrderKeyNo();
        // Seeking the day after dDate2 lands on the first record past the range, so stepping back
        // one reaches the last record in it; if the key number has not moved, the range is empty
        // and no step is taken. Example: start key 10 and next-day key 25 give a step back to 24,
        // so the bar runs from 1 to 15.
        oRopnKsh.Seek(DToS(dDate2 + 1), true, false);
        if (oRopnKsh.OrderKeyNo() != nWrkRec)
        {
            oRopnKsh.Skip(-1);
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new Range(1, oRopnKsh.OrderKeyNo() - nWrkRec + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oRopnKsh.GoTo(m_Rec);
        cPeriods = Space(0);

        // Each period is padded to 5 characters, so "G22" and "P22" become "G22  P22  ", a string
        // that later row period codes are searched in.
        for (nWrkRec = 1; nWrkRec <= ALen(aPGYR); nWrkRec++)
        {
            cPeriods += PadR(aPGYR[(int)nWrkRec - 1], 5, " ");
        }

        oFxHelp.Buffer = "Checking for employers and occupations";
        // The loop stops at the first record dated after dDate2 or at end of file; DoEvents lets
        // lAbortPrint be set while it runs.
        while ((__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && !oRopnKsh.EoF)
        {
            DoEvents();
            if (lAbortPrint)
            {
                break;
            }

            // Only rows for the current branch number are considered; other rows just advance the
            // cursor and the bar.
            if (oRopnKsh.FIELDGET(FormFieldSymbols._fbranch) == GLOnBRANCHNO)
            {
                lPrint = false;
                nCompSals = 0;
                nWrkFkey = (uint)oRopnKsh.FIELDGET(FormFieldSymbols._oano);
                if (oMaster.Seek(nWrkFkey, false, false) == false)
                {
                    lPrint = false;
                }
                else
                {
                    cBrnKeys = (string)oMaster.FIELDGET(FormFieldSymbols._fkey);
                    cCompanys = RTrim((string)oMaster.FIELDGET(FormFieldSymbols._fcompany));
                    cOccupat = AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._focc));
                    cOccDets = AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._foccu));
                    // Filters are tried in order, occupation code first, then employer (company
                    // name), then occupation text; the first non-empty one that matches marks the
                    // row, and the employer and text matches ignore case.
                    if (Empty(cFillOcc) == false && __StringEquals(cOccupat, cFillOcc))
                    {
                        lPrint = true;
                    }
                    else
                    {
                        if (Empty(cFillEmpl) == false && __StringEquals(Upper(cCompanys), Upper(cFillEmpl)))
                        {
                            lPrint = true;
                        }
                        else
                        {
                            if (Empty(cFillOccu) == false && __StringEquals(Upper(cOccDets), Upper(cFillOccu)))
                            {
                                lPrint = true;
                            }
                        }
                    }
                }

                // A row needs "15" inside the master key as well as a matching filter.
                if (Instr(cBrnKeys, "15") && lPrint)
                {
                    if (Empty(cPeriods) == false)
                    {
                        // The row's period code must appear within cPeriods; this check is skipped
                        // when no periods were chosen.
                        if (Instr((string)oRopnKsh.FIELDGET(FormFieldSymbols._opgyr), cPeriods) == false)
                        {
                            lPrint = false;
                        }
                    }

                    // A row whose cash total is zero is dropped.
                    if (XCashTot(oRopnKsh, false) == 0)
                    {
                        lPrint = false;
                    }

                    if (lPrint)
                    {
                        // A row below the threshold survives only if the aggregate from
                        // AggrContrib reaches it. Example: threshold 200, row amount 50, aggregate
                        // 250 keeps the row with 250; otherwise the aggregate is computed only for
                        // display.
                        if ((__Float)oRopnKsh.FIELDGET(FormFieldSymbols._oamt) < nThreshold)
                        {
                            nCompSals = (__Float)AggrContrib(cPeriods);
                            if (nThreshold > nCompSals)
                            {
                                lPrint = false;
                            }
                        }
                        else
                        {
                            nCompSals = (__Float)AggrContrib(cPeriods);
                        }
                    }

                    if (lPrint)
                    {
                        cNames = XClientName(nWrkFkey, oMaster, 5);
                        if (lMissing)
                        {
                            cNames += " (invalid name)";
                        }

                        // Element layout is key, name, aggregate, company and occupation text; the
                        // print loop reads these by indexes 0 to 4.
                        AAdd(aSelects, new __Array(new __Usual[] { nWrkFkey, cNames, nCompSals, cCompanys, cOccDets }));
                    }
                }
            }

            oRopnKsh.Skip(1);
            oPrintBar.Advance(1);
        }

        cTitle = "Specific Occupations and Employers";
        ReCalc(96);
        PageHeader();
        FcSay(nLineNo, nBegCol, "Contribution Dates: ", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 20, DToC(dDate1) + " to " + DToC(dDate2), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        if (ALen(aPGYR) != 0)
        {
            cBranchs = Space(0);
            // Every period except the last is followed by ", ". After the loop nWrkRec equals the
            // period count, so a single period gives 1 and no plural "s".
            for (nWrkRec = 1; nWrkRec <= ALen(aPGYR) - 1; nWrkRec++)
            {
                cBranchs += RTrim((string)aPGYR[(int)nWrkRec - 1]) + ", ";
            }

            cBranchs += RTrim((string)aPGYR[(int)ALen(aPGYR) - 1]);
            FcSay(nLineNo, nBegCol, "Election Period" + (nWrkRec != 1 ? "s" : "") + ":", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 20, cBranchs, __Usual._NIL, 1, false, false, 34);
            AddLine(1);
        }

        if (nThreshold > 0)
        {
            FcSay(nLineNo, nBegCol, "Threshold Amount: ", __Usual._NIL, 1, true, false, 32);
            FnSay(nLineNo, 25, nThreshold, "$999,999.99", 2, false, false, 34);
            AddLine(1);
        }

        if (!Empty(cFillOcc))
        {
            FcSay(nLineNo, nBegCol, "Occupation: ", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 25, RTrim(cFillOcc) + Space(2) + cFillOccu, __Usual._NIL, 1, false, false, 34);
            AddLine(1);
        }
        if (!Empty(cFillEmpl))
        {
            FcSay(nLineNo, nBegCol, "Employer: ", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 25, cFillEmpl, __Usual._NIL, 1, false, false, 34);
            AddLine(1);
        }
        Midline(1);
        PostPageHeader();

        // Sorts ascending by element index 1, the name, upper-cased so that case does not affect
        // the order.
        ASort(aSelects, __Usual._NIL, __Usual._NIL,
            new CodeBlock2(
                new Combiner<__Usual, __Usual, __Usual>(
                    (x, y) => __StringCompare(Upper((string)((IIndexer)x)[1]), Upper((string)((IIndexer)y)[1])) < 0),
                " { |x,y| Upper( x[2] ) < Upper( y[2] ) }"));

        for (nWrkRec = 1; nWrkRec <= ALen(aSelects); nWrkRec++)
        {
            // A new page starts when fewer than 5 lines remain before nMaxLin; otherwise, once
            // nPageCnt is positive, a rule separates this entry from the previous one.
            if (nLineNo > nMaxLin - 5)
            {
                PageHeader();
                PostPageHeader();
            }
            else if (nPageCnt > 0)
            {
                DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                AddLine(1);
            }

            // nPageCnt rises once per printed entry, and it is what switches on the separator
            // rule.
            nPageCnt++;
            nWrkFkey = (uint)aSelects[(int)nWrkRec - 1, 0];
            FcSay(nLineNo, nBegCol, LTrim(Str2(nWrkRec, 7)) + ".", __Usual._NIL, 1, false, false, 34);
            FnSay(nLineNo, 11, nWrkFkey, "9999999", 2, false, false, 34);
            FcSay(nLineNo, 14, aSelects[(int)nWrkRec - 1, 1], __Usual._NIL, 1, false, false, 34);
            FnSay(nLineNo, 40, aSelects[(int)nWrkRec - 1, 2], "999,999.99", 2, false, false, 34);
            FcSay(nLineNo, 43, aSelects[(int)nWrkRec - 1, 3], __Usual._NIL, 1, false, false, 34);
            FcSay(nLineNo, 72, aSelects[(int)nWrkRec - 1, 4], __Usual._NIL, 1, false, false, 34);
        }

        // Draws a closing rule under the last entry before the footer.
        if (nPageCnt > 0)
        {
            DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
        }
        PageFooter("End of Report");
        // Returns lSomethingPrinted, which this method does not set.
        return lSomethingPrinted;
    }

    /// <summary>
    /// The named arguments are passed unchanged to the base constructor.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public SpecOccPrint(params __Usual[] _args) : base(_args)
    {
    }
}
