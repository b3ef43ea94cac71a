/*
 * Builds a donor totals report from a donation file that is grouped by file number, with one of
 * three column layouts chosen by cTip: per committee code ("P"), per election cycle ("C"), or per
 * calendar year (any other value). InitFiles and InitValues must be called before PrinterExpose,
 * because PrinterExpose uses the files, dates, layout code and progress controls they store.
 * PrinterExpose takes each file number in turn. It first decides whether any qualifying row of
 * that file number falls between dDate1 and dDate2, then rescans the same rows and adds each
 * amount into the column found in MakeHeader's array. It then sorts donors by name, prints the
 * rows plus totals and counts, and can write the same grid to a CSV file.
 */
using System;
using System.IO;
using Microsoft.Win32;
using XSharp;
using VO;
using ZipCodes;

public class ContYearPrint : XPrintBase
{
    /// <summary>
    /// Donation rows, read in "FILE" order so that all rows sharing an "oano" file number are
    /// contiguous; the grouping loops in PrinterExpose depend on this.
    /// </summary>
    private XUseFile oRopnKsh;
    /// <summary>
    /// Donor master records, looked up by file number; "fkey" feeds KeySelect and the key column,
    /// and "flookup" supplies the printed name.
    /// </summary>
    private XUseFile oMaster;
    /// <summary>
    /// Inclusive date range; a donor is listed only when at least one qualifying row has an "odate"
    /// inside dDate1..dDate2.
    /// </summary>
    private __Date dDate1;
    private __Date dDate2;
    /// <summary>
    /// Target path for the CSV export; PrinterExpose skips the export when this is empty.
    /// </summary>
    private string cFileName = "";
    /// <summary>
    /// Status fields and progress bar owned by the calling window; PrinterExpose writes running
    /// counts and phase text into them.
    /// </summary>
    private XFixedText oFxChecked;
    private XFixedText oFxCounted;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;
    /// <summary>
    /// Donor-kind switches copied from the parent window in InitValues; a false value makes
    /// KeySelect reject that kind and narrows the heading chosen in PageHeader.
    /// </summary>
    private bool lInd;
    private bool lPAC;
    private bool lVen;
    /// <summary>
    /// Layout selector: "P" gives committee columns, "C" gives cycle columns, and anything else
    /// gives year columns.
    /// </summary>
    private string cTip = "";

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oRopnKsh", "oMaster" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        // Arguments are positional, and any missing one becomes NIL; both files are put in "FILE"
        // order here, which PrinterExpose relies on for grouping and for Seek by file number.
        int nArgs = x != null ? x.Length : 0;
        oRopnKsh = (XUseFile)__Usual.ToObject(nArgs >= 1 ? x[0] : __Usual._NIL);
        oMaster = (XUseFile)__Usual.ToObject(nArgs >= 2 ? x[1] : __Usual._NIL);
        oRopnKsh.SetOrder("FILE");
        oMaster.SetOrder("FILE");
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "dDate1", "dDate2", "cTip", "cFileName", "oFxChecked", "oFxCounted", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        // Arguments are positional, in the order listed in the attribute, and missing trailing
        // ones become NIL.
        int nArgs = x != null ? x.Length : 0;
        dDate1 = (__Date)(nArgs >= 1 ? x[0] : __Usual._NIL);
        dDate2 = (__Date)(nArgs >= 2 ? x[1] : __Usual._NIL);
        cTip = (string)(nArgs >= 3 ? x[2] : __Usual._NIL);
        cFileName = (string)(nArgs >= 4 ? x[3] : __Usual._NIL);
        oFxChecked = (XFixedText)__Usual.ToObject(nArgs >= 5 ? x[4] : __Usual._NIL);
        oFxCounted = (XFixedText)__Usual.ToObject(nArgs >= 6 ? x[5] : __Usual._NIL);
        oPrintBar = (XProgressBar)__Usual.ToObject(nArgs >= 7 ? x[6] : __Usual._NIL);
        oFxHelp = (XFixedText)__Usual.ToObject(nArgs >= 8 ? x[7] : __Usual._NIL);
        // These three checkbox states are captured once here, so later changes on the window do
        // not reach KeySelect or PageHeader's kind text. AllCmteCBX and InKindCBX, by contrast,
        // are read again on each use.
        lInd = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "IndCBX")), "Checked");
        lPAC = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "PACCBX")), "Checked");
        lVen = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "VenCBX")), "Checked");
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual KeySelect(params __Usual[] x)
    {
        // Judges the record oMaster is currently positioned on, so the caller must Seek oMaster
        // first. The tests run in order and the first match rejects the record; a key that matches
        // none of them stays valid.
        bool lValid = true;

        // Instr tests whether the key appears within "15", so a key of "1" or "5" is treated as
        // the individual kind.
        if (!lInd && XSharp.Core.Functions.Instr((string)oMaster.FIELDGET("fkey"), "15"))
        {
            lValid = false;
        }
        else if (!lPAC && __Usual.__InexactEquals(oMaster.FIELDGET("fkey"), "2"))
        {
            lValid = false;
        }
        else if (!lVen && __Usual.__InexactEquals(oMaster.FIELDGET("fkey"), "4"))
        {
            lValid = false;
        }

        return lValid;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual MakeHeader(params __Usual[] x)
    {
        uint i;
        __Date dThisUntil, dThisFrom;
        // Returns the column header array, whose length fixes how many amount columns
        // PrinterExpose keeps. In every layout the last entry is "Total" and the one before it is
        // the catch-all column ("other" or "prior").
        __Array aReturn = new __Array(new __Usual[0]);
        bool lAll;
        XUseFile oUseFile;
        string cNam = "";

        // Read live from the window; when unchecked, only committees of the current branch become
        // columns.
        lAll = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "AllCmteCBX")), "Checked");

        if (XSharp.RT.Functions.__StringEquals(cTip, "P")) // Committee Report by Year
        {
            // The committee table is opened just for this scan and closed after the list is built.
            oUseFile = new XUseFile("CPG", "", true, false, 7);
            // Scanned from the last record back to the first; the scan order does not matter
            // because the list is sorted afterwards.
            oUseFile.GoBottom();
            while (!(bool)oUseFile.BoF)
            {
                if (__Usual.__InexactEquals(oUseFile.FIELDGET("FTYPE"), "P")
                    && (lAll || __Usual.__InexactEquals(oUseFile.FIELDGET("FBranch"), (__Usual)ZipCodes.Functions.GLOnBRANCHNO)))
                {
                    cNam = (string)oUseFile.FIELDGET("FCode");
                    // AScan returns 0 when the code is not yet in the list, so each committee code
                    // is added only once.
                    if (XSharp.RT.Functions.AScan(aReturn, cNam) == 0)
                    {
                        XSharp.RT.Functions.AAdd(aReturn, cNam);
                    }
                }
                oUseFile.Skip(-1);
            }
            XSharp.RT.Functions.ASort(aReturn, __Usual._NIL, __Usual._NIL, __Usual._NIL);
            // The block returns true when the left value's five characters starting at position 2
            // are greater, so this ordering puts larger values first.
            XSharp.RT.Functions.ASort(aReturn, __Usual._NIL, __Usual._NIL,
                new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((uLeft, uRight) =>
                    XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(uLeft, 2, 5), XSharp.RT.Functions.SubStr(uRight, 2, 5)) > 0),
                    " { |x,y| SubStr(x,2,5) > SubStr(y,2,5) }"));  // Sort by PAC Number
            // The blank five-space entry is an ordinary column placed after the committee codes.
            // It is followed by "other", which takes unmatched codes, and by "Total".
            XSharp.RT.Functions.AAdd(aReturn, XSharp.Core.Functions.Space(5));
            XSharp.RT.Functions.AAdd(aReturn, "other");
            XSharp.RT.Functions.AAdd(aReturn, "Total");
            oUseFile.Close();
        }
        else if (XSharp.RT.Functions.__StringEquals(cTip, "C"))  // Cycle Totals Report
        {
            // Each cycle entry is {year of the cycle end, cycle start, cycle end}, and this first
            // one is the cycle containing today.
            dThisUntil = ZipCodes.Functions.XCycleEnd(ZipCodes.Functions.XDateToday());
            dThisFrom = ZipCodes.Functions.XCycleStart(dThisUntil);
            XSharp.RT.Functions.AAdd(aReturn, new __Array(new __Usual[] { XSharp.RT.Functions.Year(dThisUntil), dThisFrom, dThisUntil }));

            // Steps back four more times, each cycle ending the day before the previous one
            // starts, giving five cycle columns in total.
            for (i = 1; i <= 4; i++)
            {
                dThisUntil = dThisFrom - 1;
                dThisFrom = ZipCodes.Functions.XCycleStart(dThisUntil);
                XSharp.RT.Functions.AAdd(aReturn, new __Array(new __Usual[] { XSharp.RT.Functions.Year(dThisUntil), dThisFrom, dThisUntil }));
            }

            // The "prior" and "Total" entries keep the same three-element shape, so PageHeader and
            // the CSV export can read element 0 of every entry.
            XSharp.RT.Functions.AAdd(aReturn, new __Array(new __Usual[] { "prior", XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10)), XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10)) }));
            XSharp.RT.Functions.AAdd(aReturn, new __Array(new __Usual[] { "Total", XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10)), XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10)) }));
        }
        else  // Year to Year Totals Report
        {
            // Nine year columns, from the current year Y down to Y-8, followed by "prior" and
            // "Total": 11 entries.
            i = XSharp.RT.Functions.Year(ZipCodes.Functions.XDateToday());
            XSharp.RT.Functions.AAdd(aReturn, i);
            XSharp.RT.Functions.AAdd(aReturn, i - 1);
            XSharp.RT.Functions.AAdd(aReturn, i - 2);
            XSharp.RT.Functions.AAdd(aReturn, i - 3);
            XSharp.RT.Functions.AAdd(aReturn, i - 4);
            XSharp.RT.Functions.AAdd(aReturn, i - 5);
            XSharp.RT.Functions.AAdd(aReturn, i - 6);
            XSharp.RT.Functions.AAdd(aReturn, i - 7);
            XSharp.RT.Functions.AAdd(aReturn, i - 8);
            XSharp.RT.Functions.AAdd(aReturn, "prior");
            XSharp.RT.Functions.AAdd(aReturn, "Total");
        }

        return aReturn;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "aHeader" })]
    public override __Usual PageHeader(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        // aHeader is the array from MakeHeader, possibly trimmed by PrinterExpose for the
        // committee layout; its entries are printed as column headings.
        __Array aHeader = (__Array)(nArgs >= 1 ? x[0] : __Usual._NIL);
        int i;
        string cHeading = "";

        cHeading = " with receipts";
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "AllCmteCBX")), "Checked"), true))
        {
            cHeading += " by ANY COMMITTEE";
        }
        cHeading += " between " + ZipCodes.Functions.XDateSpell(dDate1, false, false) + " and " + ZipCodes.Functions.XDateSpell(dDate2, false, false);

        // The first branch that matches wins. When all three kinds are checked, none matches and
        // the text stays "Donors"; when only one kind is checked, the first three branches name
        // it.
        string sKind = "Donors";

        if (!lPAC && !lVen)
        {
            sKind = "Individuals";
        }
        else if (!lPAC && !lInd)
        {
            sKind = "Vendors";
        }
        else if (!lInd && !lVen)
        {
            sKind = "PACs and Organizations";
        }
        else if (!lInd)
        {
            sKind = "PACs, Organizations and Vendors";
        }
        else if (!lPAC)
        {
            sKind = "Individuals and Vendors";
        }
        else if (!lVen)
        {
            sKind = "Individuals, PACs and Organizations";
        }

        // The base header runs first so the title lines below start at the nLineNo it leaves.
        base.PageHeader();

        FcSay(nLineNo, nBegCol, sKind + " " + cHeading, __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "InKindCBX")), "Checked"), true))
        {
            FcSay(nLineNo, nBegCol, "Includes In-Kind Donations", __Usual._NIL, 1, true, false, 32);
        }
        else
        {
            FcSay(nLineNo, nBegCol, "** In-Kind Donations NOT Included **", __Usual._NIL, 1, true, false, 32);
        }
        AddLine(1);
        Midline(0.5);

        FcSay(nLineNo, 8, "File #", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 10, "Name", __Usual._NIL, 1, true, false, 32);

        // Column start and step must match ninClmn and nsklEachYear in PrinterExpose, or headings
        // would not line up with the amounts.
        int nx = XSharp.RT.Functions.__StringEquals(cTip, "C") ? 55 : 48;
        int nstep = XSharp.RT.Functions.__StringEquals(cTip, "C") ? 12 : 8;

        for (i = 1; i <= XSharp.RT.Functions.ALen(aHeader); i++)
        {
            // Committee codes are text, so every heading in that layout is printed as a string.
            if (XSharp.RT.Functions.__StringEquals(cTip, "P"))
            {
                FcSay(nLineNo, nx, aHeader[i - 1], __Usual._NIL, 2, true, false, 32);
            }
            else if (i < (XSharp.RT.Functions.__StringEquals(cTip, "C") ? 6 : 10))
            {
                if (XSharp.RT.Functions.__StringEquals(cTip, "C"))
                {
                    FnSay(nLineNo, nx, aHeader[i - 1, 0], "9999", 2, true, false, 32);
                }
                else
                {
                    FnSay(nLineNo, nx, aHeader[i - 1], "9999", 2, true, false, 32);
                }
            }
            else
            {
                if (XSharp.RT.Functions.__StringEquals(cTip, "C"))
                {
                    FcSay(nLineNo, nx, aHeader[i - 1, 0], __Usual._NIL, 2, true, false, 32);
                }
                else
                {
                    FcSay(nLineNo, nx, aHeader[i - 1], __Usual._NIL, 2, true, false, 32);
                }
            }
            nx += nstep;
        }

        AddLine(1);
        Midline(1);

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        __Array aHeader, aData, aVal, aTemp, aCol, aPrintArray, aTotals, aCount;
        __Array aOldHeader, aOldTotals, aOldCount;
        uint nx;
        int nCol;
        int i, j, k, nlen, nRow;
        int ninClmn, nsklEachYear;
        bool lSkip1, lSkip2, lDoIt, lKeyValid, lUse;
        __Float xAmt;
        __Date dCheckDate;
        string cDummy = "";
        int nimax;
        int nChecked, nCounted;
        uint nYear;

        ReCalc(128);

        // The header is built once per run, and its length sets nlen.
        aHeader = (__Array)MakeHeader();

        ninClmn = !XSharp.RT.Functions.__StringEquals(cTip, "C") ? 48 : 55;  // starting column of first field
        nsklEachYear = !XSharp.RT.Functions.__StringEquals(cTip, "C") ? 8 : 12;  // width of the user fields

        aTotals = new __Array(new __Usual[0]);
        aCount = new __Array(new __Usual[0]);
        // One total slot and one count slot per header entry. Index nlen holds the grand total and
        // nlen-1 the catch-all column.
        for (i = 1; i <= XSharp.RT.Functions.ALen(aHeader); i++)
        {
            XSharp.RT.Functions.AAdd(aTotals, 0);
            XSharp.RT.Functions.AAdd(aCount, 0);
        }
        nlen = (int)XSharp.RT.Functions.ALen(aTotals);

        lSkip1 = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "AllCmteCBX")), "Checked");  // any committee, otherwise only this branch
        lSkip2 = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "InKindCBX")), "Checked");  // in-kind donations included

        // make the list of records first
        oRopnKsh.SetOrder("FILE");
        oRopnKsh.GoTop();
        // Sized to the record count and advanced once per row during the first pass only.
        oPrintBar.InitShow(oRopnKsh.RecCount);
        oFxHelp.Buffer = "Counting";
        nChecked = 0;
        nCounted = 0;
        aData = new __Array(new __Usual[0]);  // this will be the array of donors already sorted in File # order

        // Each outer iteration consumes one complete file-number group; an abort stops the scan,
        // and whatever donors were collected are still printed.
        while (!(bool)oRopnKsh.EoF)
        {
            XSharp.RT.Functions.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            nx = (uint)oRopnKsh.FIELDGET("oano");
            lDoIt = false;
            // The second pass must rewind to this record, because the first pass has already moved
            // past the group.
            nimax = (int)oRopnKsh.RecNo;  // keep track of the starting record
            // find the donor of this file
            oMaster.Seek(nx, false, false);
            lKeyValid = (bool)KeySelect();
            while (__Usual.__InexactEquals(oRopnKsh.FIELDGET("oano"), (__Usual)nx) && !(bool)oRopnKsh.EoF)
            {
                // A row qualifies when the donor kind is wanted, it matches the branch (unless all
                // committees are allowed), and it has a non-empty "occi". Rows with an empty
                // "occi" qualify only as "IK" rows while in-kind is included.
                if (!lKeyValid)
                {
                    lUse = false;
                }
                else if (!lSkip1 && !__Usual.__InexactEquals(oRopnKsh.FIELDGET("fbranch"), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
                {
                    lUse = false;
                }
                else if (XSharp.RT.Functions.Empty(oRopnKsh.FIELDGET("occi")))
                {
                    lUse = lSkip2 && __Usual.__InexactEquals(oRopnKsh.FIELDGET("otype"), "IK");
                }
                else
                {
                    lUse = true;
                }

                if (lUse)
                {
                    // Both ends are inclusive; one qualifying row in range is enough to list the
                    // donor.
                    if ((__Date)oRopnKsh.FIELDGET("odate") >= dDate1 && (__Date)oRopnKsh.FIELDGET("odate") <= dDate2)
                    {
                        lDoIt = true;
                    }
                }
                oRopnKsh.Skip(1);
                oFxChecked.Buffer = XSharp.RT.Functions.Str2((__Float)(++nChecked), 7);
                oPrintBar.Advance(1);
            }

            if (lDoIt) // Add it to the list
            {
                oRopnKsh.GoTo(nimax);

                // Row layout: [key abbreviation, file number, trimmed name], then nlen zero
                // amounts. Amount column k sits at position k+3, so the last position is the
                // donor's own total.
                aTemp = new __Array(new __Usual[] { ZipCodes.Functions.XSayKeyAbbrv((string)oMaster.FIELDGET("fkey")), nx, XSharp.Core.Functions.AllTrim((string)oMaster.FIELDGET("flookup")) });
                for (k = 1; k <= nlen; k++)
                {
                    XSharp.RT.Functions.AAdd(aTemp, 0);
                }

                // This part scans through the individual donations to develop the column totals
                // for each donor.  Note that the positions 4 to nlen+3 are used for this purpose.

                while (__Usual.__InexactEquals(oRopnKsh.FIELDGET("oano"), (__Usual)nx) && !(bool)oRopnKsh.EoF)
                {
                    // This pass has no date-range test and no KeySelect test, because those only
                    // gate whether the donor is listed. Also, the empty-occi rule here follows
                    // lSkip2: in-kind rows are counted only when in-kind is checked. Rows
                    // outside dDate1..dDate2 still go into the year or cycle columns.
                    if (!lSkip1 && !__Usual.__InexactEquals(oRopnKsh.FIELDGET("fbranch"), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
                    {
                        lUse = false;
                    }
                    else if (XSharp.RT.Functions.Empty(oRopnKsh.FIELDGET("occi")))
                    {
                        lUse = lSkip2 && __Usual.__InexactEquals(oRopnKsh.FIELDGET("otype"), "IK");
                    }
                    else
                    {
                        lUse = true;
                    }

                    if (lUse)
                    {
                        xAmt = (__Float)oRopnKsh.FIELDGET("oamt");  // work argument
                        if (XSharp.RT.Functions.__StringEquals(cTip, "P")) // Committee Report by Year
                        {
                            // A committee code missing from the header falls to the "other" column
                            // at nlen-1.
                            cDummy = (string)oRopnKsh.FIELDGET("opgyr");
                            j = (int)XSharp.RT.Functions.AScan(aHeader, cDummy);
                            if (j == 0)
                            {
                                j = nlen - 1;  // Using "other" category
                            }
                        }
                        else if (XSharp.RT.Functions.__StringEquals(cTip, "C"))  // Cycle Totals Report
                        {
                            dCheckDate = (__Date)oRopnKsh.FIELDGET("odate");
                            // If no cycle contains the date, the loop finishes with j = 6, which
                            // is the "prior" entry. Dates before the fifth cycle, or after the
                            // first cycle's end, land there.
                            for (j = 1; j <= 5; j++)
                            {
                                if (dCheckDate >= (__Date)aHeader[j - 1, 1] && dCheckDate <= (__Date)aHeader[j - 1, 2])
                                {
                                    break;
                                }
                            }
                        }
                        else   // Year to Year Totals Report
                        {
                            nYear = XSharp.RT.Functions.Year((__Date)oRopnKsh.FIELDGET("odate"));
                            // The search is limited to the nine year entries, so "prior" and
                            // "Total" never match. Any other year falls to nlen-1, which is
                            // "prior".
                            j = (int)XSharp.RT.Functions.AScan(aHeader, nYear, 1, 9);
                            if (j == 0)
                            {
                                j = nlen - 1;
                            }
                        }
                        // Every qualifying amount goes into its own column and into the grand
                        // total at nlen, and each count rises by one in the same way.
                        aTotals[j - 1] = (__Float)aTotals[j - 1] + xAmt;
                        aTotals[nlen - 1] = (__Float)aTotals[nlen - 1] + xAmt;

                        aCount[j - 1] = aCount[j - 1] + (__Usual)1;
                        aCount[nlen - 1] = aCount[nlen - 1] + (__Usual)1;

                        // Shifting by 3 skips the key, file number and name slots. Index nlen+2 is
                        // the zero-based position of the donor's last slot, its row total.
                        j += 3;
                        aTemp[j - 1] = (__Float)aTemp[j - 1] + xAmt;
                        aTemp[nlen + 2] = (__Float)aTemp[nlen + 2] + xAmt;

                        oFxCounted.Buffer = XSharp.RT.Functions.Str2((__Float)(++nCounted), 7);
                    }

                    oRopnKsh.Skip(1);
                }

                // Groups with no in-range row are never added. Their rows were already passed by
                // the first loop, so the scan simply continues with the next group.
                XSharp.RT.Functions.AAdd(aData, aTemp);
            }
        }

        // Now rearrange, depending on the report option

        if (XSharp.RT.Functions.__StringEquals(cTip, "P"))  // Committee Report by Year
        {
            oFxHelp.Buffer = "Checking Results";

            // keep at most iMaxCol committees with donations, the rest go to "other"
            aOldHeader = aHeader;
            aOldCount = aCount;
            aOldTotals = aTotals;

            aHeader = new __Array(new __Usual[0]);
            aCount = new __Array(new __Usual[0]);
            aTotals = new __Array(new __Usual[0]);
            aVal = new __Array(new __Usual[0]);

            int nDonors = (int)XSharp.RT.Functions.ALen(aData);
            int iMaxCol = 9;

            __Float Amt = (__Float)0;
            uint nOtherCount = 0;
            int nCnt = 0;

            // Only committee columns with a nonzero count are kept, and the first nine, in header
            // order, get their own column. For example, if twelve codes have counts, the amounts
            // of the last three fold into "other". Zero-count columns have zero totals, so
            // dropping them loses nothing.
            for (j = 1; j <= nlen - 2; j++)
            {
                if (aOldCount[j - 1] > (__Usual)0)
                {
                    ++nCnt;
                    if (nCnt <= iMaxCol)
                    {
                        XSharp.RT.Functions.AAdd(aCount, aOldCount[j - 1]);
                        XSharp.RT.Functions.AAdd(aTotals, aOldTotals[j - 1]);
                        XSharp.RT.Functions.AAdd(aHeader, aOldHeader[j - 1]);
                    }
                    else
                    {
                        nOtherCount = (uint)((__Usual)nOtherCount + aOldCount[j - 1]);
                        Amt = Amt + (__Float)aOldTotals[j - 1];
                    }
                }
            }

            // The loop above stops at nlen-2, so the original "other" slot is added here together
            // with the overflow amounts, followed by the untouched "Total".
            XSharp.RT.Functions.AAdd(aCount, (__Usual)nOtherCount + aOldCount[nlen - 2]);
            XSharp.RT.Functions.AAdd(aCount, aOldCount[nlen - 1]);
            XSharp.RT.Functions.AAdd(aTotals, (__Usual)Amt + aOldTotals[nlen - 2]);
            XSharp.RT.Functions.AAdd(aTotals, aOldTotals[nlen - 1]);
            XSharp.RT.Functions.AAdd(aHeader, aOldHeader[nlen - 2]);
            XSharp.RT.Functions.AAdd(aHeader, aOldHeader[nlen - 1]);

            // Each donor row is rebuilt with the same aOldCount test, so its amount columns line
            // up with the trimmed header. In zero-based terms, aData[i-1, j+2] is column j, nlen+1
            // is "other" and nlen+2 is the row total.
            for (i = 1; i <= nDonors; i++)
            {
                aCol = new __Array(new __Usual[0]);

                XSharp.RT.Functions.AAdd(aCol, aData[i - 1, 0]);
                XSharp.RT.Functions.AAdd(aCol, aData[i - 1, 1]);
                XSharp.RT.Functions.AAdd(aCol, aData[i - 1, 2]);

                Amt = (__Float)0;
                nCnt = 0;

                for (j = 1; j <= nlen - 2; j++)
                {
                    if (aOldCount[j - 1] > (__Usual)0)
                    {
                        ++nCnt;
                        if (nCnt <= iMaxCol)
                        {
                            XSharp.RT.Functions.AAdd(aCol, aData[i - 1, j + 2]);
                        }
                        else
                        {
                            Amt = Amt + (__Float)aData[i - 1, j + 2];
                        }
                    }
                }

                XSharp.RT.Functions.AAdd(aCol, (__Usual)Amt + aData[i - 1, nlen + 1]);
                XSharp.RT.Functions.AAdd(aCol, aData[i - 1, nlen + 2]);

                XSharp.RT.Functions.AAdd(aVal, aCol);
            }

            // nlen now reflects the trimmed width, which the row printing loop below uses.
            nlen = (int)XSharp.RT.Functions.ALen(aTotals);
        }
        else
        {
            // The cycle and year layouts print every column, including columns with no donations.
            aVal = XSharp.RT.Functions.AClone(aData);
        }

        oFxHelp.Buffer = "Generating Report";

        // Sorted ascending by upper-cased name, so the file-number order from the scan is not kept
        // in the printed or exported rows.
        XSharp.RT.Functions.ASort(aVal, __Usual._NIL, __Usual._NIL,
            new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((aLeft, aRight) =>
                XSharp.RT.Functions.__StringCompare(XSharp.Core.Functions.Upper((string)((__Array)aLeft)[2]), XSharp.Core.Functions.Upper((string)((__Array)aRight)[2])) < 0),
                " { |x,y|, Upper( x[3] ) < Upper( y[3] ) }"));  // Sort by Name

        PageHeader(aHeader);

        // output the name and donation lines
        for (i = 1; i <= XSharp.RT.Functions.ALen(aVal); i++)
        {
            // A new page starts when fewer than three lines remain before nMaxLin.
            if (nLineNo >= (nMaxLin - 3))
            {
                PageHeader(aHeader);
            }

            FnSay(nLineNo, 8, aVal[i - 1, 1], "9999999", 2, false, false, 32); // file #, name
            FcSay(nLineNo, 10, aVal[i - 1, 2], __Usual._NIL, 1, false, false, 32);
            nCol = ninClmn;   // starting place for 4th column in table area
            for (j = 4; j <= nlen + 3; j++)
            {
                // The sixth argument is true only when j reaches the row length, so only the
                // donor's total column is printed with the same flag as the header and totals
                // lines.
                FnSay(nLineNo, nCol, aVal[i - 1, j - 1], "99,999,999", 2, j == XSharp.RT.Functions.ALen((__Array)aVal[i - 1]), false, 32);
                nCol += nsklEachYear;   // each subsequent column is separated by this much
            }
            AddLine(1);
        }

        // The totals and counts block needs about six lines; otherwise it starts on a new page.
        if (nLineNo >= (nMaxLin - 6))
        {
            PageHeader(aHeader);
        }
        else
        {
            Midline(1);
        }
        nCol = ninClmn;

        // print the column totals
        FcSay(nLineNo, 10, "Totals", __Usual._NIL, 1, true, false, 32);
        for (j = 1; j <= XSharp.RT.Functions.ALen(aTotals); j++)
        {
            FnSay(nLineNo, nCol, aTotals[j - 1], "99,999,999", 2, true, false, 32);
            nCol += nsklEachYear;
        }
        AddLine(1);
        Midline(1);

        // print the column counts
        nCol = ninClmn;
        FcSay(nLineNo, 10, "Counts", __Usual._NIL, 1, false, false, 32);
        for (j = 1; j <= XSharp.RT.Functions.ALen(aCount); j++)
        {
            FnSay(nLineNo, nCol, aCount[j - 1], "99,999,999", 2, false, false, 32);
            nCol += nsklEachYear;
        }
        if (nLineNo < 50)
        {
            AddLine(1);
            Midline(1);
        }

        PageFooter("End of Report");

        // The export needs both the Excel checkbox and a non-empty file name, and it reuses the
        // already sorted aVal rows.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "ExcelCBX")), "Checked"), true) && !XSharp.RT.Functions.Empty(cFileName))
        {
            // The first row holds "Key", "File #" and "Name" followed by one label per column. For
            // cycles the label is element 0 of each header entry.
            aPrintArray = new __Array(new __Usual[] { new __Array(new __Usual[] { "Key", "File #", "Name" }) });

            // Move in the column header information, which may be years
            for (j = 1; j <= XSharp.RT.Functions.ALen(aHeader); j++)
            {
                if (XSharp.RT.Functions.__StringEquals(cTip, "C"))
                {
                    XSharp.RT.Functions.AAdd((__Array)aPrintArray[0], aHeader[j - 1, 0]);   // for cycle totals
                }
                else
                {
                    XSharp.RT.Functions.AAdd((__Array)aPrintArray[0], aHeader[j - 1]);
                }
            }
            for (i = 1; i <= XSharp.RT.Functions.ALen(aVal); i++)
            {
                XSharp.RT.Functions.AAdd(aPrintArray, aVal[i - 1]);
            }

            // The label carries the donor count; with 42 donors it reads "Total (42)", since Str2
            // pads to five characters and LTrim removes the padding.
            XSharp.RT.Functions.AAdd(aPrintArray, new __Array(new __Usual[] { "", "", "Total (" + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.ALen(aVal), 5)) + ")" }));
            nRow = (int)XSharp.RT.Functions.ALen(aPrintArray);
            for (j = 1; j <= XSharp.RT.Functions.ALen(aTotals); j++)
            {
                XSharp.RT.Functions.AAdd((__Array)aPrintArray[nRow - 1], aTotals[j - 1]);
            }
            // The counts row gets the same two blank leading cells, so its values fall under the
            // same columns as the totals.
            XSharp.RT.Functions.AAdd(aPrintArray, new __Array(new __Usual[] { "", "", "Counts" }));
            nRow = (int)XSharp.RT.Functions.ALen(aPrintArray);
            for (j = 1; j <= XSharp.RT.Functions.ALen(aCount); j++)
            {
                XSharp.RT.Functions.AAdd((__Array)aPrintArray[nRow - 1], aCount[j - 1]);
            }

            Exp2CSV(aPrintArray, cFileName);
        }

        // Returns the base class's lSomethingPrinted flag rather than a value computed here.
        return lSomethingPrinted;
    }

    /// <summary>
    /// All arguments, named in the attribute, go straight to the base report class; the files and
    /// values are supplied afterwards through InitFiles and InitValues.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public ContYearPrint(params __Usual[] x) : base(x)
    {
    }
}
