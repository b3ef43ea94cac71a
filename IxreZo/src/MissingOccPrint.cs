/*
 * Builds a printed report of contributors whose master record lacks an employer or an occupation,
 * and can write fill-in values back to those records. InitValues must run first: it stores the
 * date windows, threshold, election-period list, fill values and the two tables that PrinterExpose
 * reads. PrinterExpose walks the contribution table over the report dates, looks each contributor
 * up in the master table and collects at most one row per contributor in aSelects. For each
 * candidate it calls AggrContrib, which moves the shared contribution cursor and then puts it back
 * on the same record so the outer walk can continue. The collected rows are sorted by name and
 * printed under the headings from PostPageHeader, and blank employer or occupation fields are
 * filled in as their rows print.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using XCore = XSharp.Core.Functions;
using XRT = XSharp.RT.Functions;

/// <summary>
/// The MissingOccPrint class.
/// </summary>
public class MissingOccPrint : XPrintBase
{
    /// <summary>
    /// Inclusive window AggrContrib uses to total a contributor's gifts; it is separate from the
    /// report window in dDate1/dDate2.
    /// </summary>
    protected __Date dADate2;
    protected __Date dADate1;
    /// <summary>
    /// Inclusive window of contribution dates that PrinterExpose scans and prints in the report
    /// header.
    /// </summary>
    protected __Date dDate2;
    protected __Date dDate1;
    /// <summary>
    /// Minimum amount: a record whose own amount is below it is kept only if the contributor's
    /// aggregate reaches it; the header prints it only when above zero.
    /// </summary>
    protected __Float nThreshold;
    /// <summary>
    /// Election-period codes; each is padded to 5 characters and joined into one search string, and
    /// an empty array disables the filter.
    /// </summary>
    protected __Array aPGYR;

    /// <summary>
    /// Collected rows, each {employee number, name, aggregate, employer, occupation}; InitValues
    /// empties it and PrinterExpose fills, sorts and prints it.
    /// </summary>
    protected __Array aSelects;

    /// <summary>
    /// Occupation fill values are written together into the master table's two occupation fields; a
    /// fill runs only when cFillOccu is not empty.
    /// </summary>
    protected string cFillOcc = "";
    protected string cFillOccu = "";
    protected string cFillEmpl = "";

    protected XFixedText oFxHelp;
    protected XProgressBar oPrintBar;
    /// <summary>
    /// Master table searched by employee number; its rows supply names, type, employer and
    /// occupation, and fill values are written to it.
    /// </summary>
    protected XUseFile oMaster;
    /// <summary>
    /// Contribution table read through its "DATE" and "FILE" orders; PrinterExpose and AggrContrib
    /// share its cursor.
    /// </summary>
    protected XUseFile oRopnKsh;

    /// <summary>
    /// Gives callers the rows collected by the last PrinterExpose run, or an empty array after
    /// InitValues.
    /// </summary>
    public virtual __Usual SelectArray
    {
        get { return aSelects; }
    }

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public MissingOccPrint(params __Usual[] args) : base(args)
    {
    }

    /// <summary>
    /// Sums one contributor's amounts in the dADate1–dADate2 window for the current branch,
    /// skipping types found in the excluded list; if cPGYRStr is not empty, a record's period must
    /// also occur within it. The contributor is read from the current contribution record, and
    /// afterwards the cursor returns to that same record under the "DATE" order.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cPGYRStr" })]
    public virtual __Usual AggrContrib(params __Usual[] args)
    {
        __Usual cPGYRStr = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // The saved record number lets the caller's scan resume exactly where it was.
        uint aEmplKsh = (uint)oRopnKsh.FIELDGET(FormFieldSymbols._oano);
        uint nOldAno = (uint)oRopnKsh.RecNo;
        __Float nAmt = 0.00;
        bool lProceed;

        oRopnKsh.SetOrder("FILE");
        // The key is the employee number as a 7-wide string, so the seek lands on that
        // contributor's first record in "FILE" order.
        oRopnKsh.Seek(XRT.Str2(aEmplKsh, 7u), false, false);

        // The loop stops at the first record of another contributor, after dADate2, or at end of
        // file, so it relies on "FILE" order grouping a contributor's records by date.
        while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._oano), aEmplKsh) &&
               (__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dADate2 && !(bool)oRopnKsh.EoF)
        {
            if ((__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate) >= dADate1 &&
                __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO) &&
                !XCore.Instr((string)oRopnKsh.FIELDGET(FormFieldSymbols._otype), "PL/LO/DB/EA"))
            {
                lProceed = true;
                if (!XRT.Empty(cPGYRStr) && !XCore.Instr((string)oRopnKsh.FIELDGET(FormFieldSymbols._opgyr), (string)cPGYRStr))
                {
                    lProceed = false;
                }
                if (lProceed)
                {
                    nAmt += (__Float)oRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                }
            }
            oRopnKsh.Skip(1);
        }

        // PrinterExpose scans in "DATE" order, so that order is restored before going back to the
        // saved record.
        oRopnKsh.SetOrder("DATE");
        oRopnKsh.GoTo(nOldAno);

        return nAmt;
    }

    /// <summary>
    /// Stores the report parameters from their position in args; missing positions become NIL, and
    /// aSelects is reset so a second run does not keep the previous rows.
    /// </summary>
    [ClipperCallingConvention(new string[] { "dADate1", "dADate2", "dDate1", "dDate2", "nThreshold", "aPGYR", "cFillOcc", "cFillOccu", "cFillEmpl", "oMaster", "oRopnKsh", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;

        dADate1 = (__Date)(nArgs >= 1 ? args[0] : __Usual._NIL);
        dADate2 = (__Date)(nArgs >= 2 ? args[1] : __Usual._NIL);
        dDate1 = (__Date)(nArgs >= 3 ? args[2] : __Usual._NIL);
        dDate2 = (__Date)(nArgs >= 4 ? args[3] : __Usual._NIL);
        nThreshold = (__Float)(nArgs >= 5 ? args[4] : __Usual._NIL);
        aPGYR = (__Array)(nArgs >= 6 ? args[5] : __Usual._NIL);
        cFillOcc = (string)(nArgs >= 7 ? args[6] : __Usual._NIL);
        cFillOccu = (string)(nArgs >= 8 ? args[7] : __Usual._NIL);
        cFillEmpl = (string)(nArgs >= 9 ? args[8] : __Usual._NIL);
        oMaster = (XUseFile)__Usual.ToObject(nArgs >= 10 ? args[9] : __Usual._NIL);
        oRopnKsh = (XUseFile)__Usual.ToObject(nArgs >= 11 ? args[10] : __Usual._NIL);
        oPrintBar = (XProgressBar)__Usual.ToObject(nArgs >= 12 ? args[11] : __Usual._NIL);
        oFxHelp = (XFixedText)__Usual.ToObject(nArgs >= 13 ? args[12] : __Usual._NIL);
        aSelects = new __Array(new __Usual[0]);

        return __Usual._NIL;
    }

    /// <summary>
    /// Prints the column headings at the same columns PrinterExpose uses for each row, then moves
    /// down and draws a rule.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PostPageHeader(params __Usual[] args)
    {
        FcSay(nLineNo, 11, "File", __Usual._NIL, 2, true, false, 1);
        FcSay(nLineNo, 14, "Name", __Usual._NIL, 1, true, false, 1);
        FcSay(nLineNo, 40, "Aggregate", __Usual._NIL, 2, true, false, 1);
        FcSay(nLineNo, 43, "Employer", __Usual._NIL, 1, true, false, 1);
        FcSay(nLineNo, 72, "Occupation", __Usual._NIL, 1, true, false, 1);
        AddLine(1);
        Midline(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Collects the report rows, prints them sorted by name, applies any fill values, and returns
    /// lSomethingPrinted.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        bool lProceed = false;
        uint nOldAno = 0;
        uint nOrder = 0;
        uint nScan = 0;
        bool lHadPost = false;
        bool lInvalidName = false;
        string cPGYR = XCore.Space(0);
        uint i = 0;
        __Float nAmt = 0.00;
        uint nEmployee = 0;
        string cName = XCore.Space(0);
        string cType = "";
        string cEmployer = XCore.Space(0);
        string cOccupation = XCore.Space(0);
        string cOccTitle = "";

        oRopnKsh.SetOrder("DATE");
        // The soft seek lands on the first record dated on or after dDate1; its record and key
        // position mark the start of the scan.
        oRopnKsh.Seek(XRT.DToS(dDate1), true, false);
        nOldAno = (uint)oRopnKsh.RecNo;
        nOrder = (uint)oRopnKsh.OrderKeyNo();

        // Soft-seeking the day after dDate2 finds where the range ends; if the key position moved,
        // stepping back one leaves the cursor on the last record inside the range.
        oRopnKsh.Seek(XRT.DToS(dDate2 + 1), true, false);
        lHadPost = oRopnKsh.OrderKeyNo() != nOrder ? true : false;
        if (lHadPost)
        {
            oRopnKsh.Skip(-1);
        }

        oPrintBar.UnitSize = 1;
        // The bar's range is the number of keys in the range, for example start key 100 and end
        // key 149 give 1 to 50, and each scanned record advances it by one.
        oPrintBar.Range32 = new VO.Range(1, oRopnKsh.OrderKeyNo() - nOrder + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oRopnKsh.GoTo(nOldAno);

        cPGYR = XCore.Space(0);
        i = 1;
        while (i <= XRT.ALen(aPGYR))
        {
            // Padding each code to 5 characters makes one search string, for example
            // {"P2020","G2020"} gives "P2020G2020"; a record's period must occur within it.
            cPGYR += XRT.PadR(aPGYR[(int)i - 1], 5, " ");
            i += 1;
        }

        oFxHelp.Buffer = "Checking for missing employers and occupations";
        // DoEvents keeps the window responsive, and lAbortPrint stops the scan but still prints
        // the rows collected so far.
        while ((__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
        {
            XRT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }

            if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
            {
                lProceed = true;
                nAmt = 0.00;

                // A contributor missing from the master table is not reported.
                nEmployee = (uint)oRopnKsh.FIELDGET(FormFieldSymbols._oano);
                if (!(bool)oMaster.Seek(nEmployee, false, false))
                {
                    lProceed = false;
                }
                else
                {
                    cType = (string)oMaster.FIELDGET(FormFieldSymbols._fkey);
                    cEmployer = XCore.RTrim((string)oMaster.FIELDGET(FormFieldSymbols._fcompany));
                    cOccupation = XCore.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._foccu));
                    cOccTitle = XCore.Upper(cOccupation);
                }

                // Only contributors whose master key type occurs within "15" go through the
                // filters below.
                if (XCore.Instr(cType, "15"))
                {
                    if (!XRT.Empty(cPGYR) && !XCore.Instr((string)oRopnKsh.FIELDGET(FormFieldSymbols._opgyr), cPGYR))
                    {
                        lProceed = false;
                    }

                    // Records whose cash total is zero are dropped.
                    if (ZipCodes.Functions.XCashTot(oRopnKsh, false) == 0)
                    {
                        lProceed = false;
                    }

                    if (lProceed)
                    {
                        // When the gift alone is below the threshold, the aggregate must reach it:
                        // with threshold 200 and a gift of 50, an aggregate of 250 keeps the
                        // record and 150 drops it. Larger gifts still get their aggregate for
                        // printing.
                        if ((__Float)oRopnKsh.FIELDGET(FormFieldSymbols._oamt) < nThreshold)
                        {
                            nAmt = (__Float)AggrContrib(cPGYR);
                            if (nThreshold > nAmt)
                            {
                                lProceed = false;
                            }
                        }
                        else
                        {
                            nAmt = (__Float)AggrContrib(cPGYR);
                        }
                    }

                    if (lProceed)
                    {
                        // A name is invalid when, after trimming and removing periods, both first
                        // and middle names are shorter than 2 characters, or the last name is; for
                        // example first "J." with an empty middle name fails.
                        if ((XCore.SLen(XRT.StrTran(XCore.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._ffirst)), ".")) < 2 &&
                             XCore.SLen(XRT.StrTran(XCore.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._fmiddle)), ".")) < 2) ||
                            XCore.SLen(XRT.StrTran(XCore.AllTrim((string)oMaster.FIELDGET(FormFieldSymbols._flast)), ".")) < 2)
                        {
                            lInvalidName = true;
                        }
                        else
                        {
                            lInvalidName = false;
                        }

                        // Invalid names are kept whatever their employer and occupation, so the
                        // name problem itself is reported.
                        if (!lInvalidName)
                        {
                            // A valid name is reported only when employer or occupation is blank.
                            if (!(XRT.Empty(cEmployer) || XRT.Empty(cOccupation)))
                            {
                                lProceed = false;
                            }
                            else
                            {
                                // Occupations containing any of the listed words, or exactly
                                // "NONE", are treated as not needing an employer and are left out;
                                // a blank occupation contains none of them and stays in.
                                if (!XCore.Instr("RETIRED", cOccTitle) && !XCore.Instr("HOMEMAKER", cOccTitle) &&
                                    !XCore.Instr("HOUSEWIFE", cOccTitle) && !XCore.Instr("HOME MAKER", cOccTitle) &&
                                    !XCore.Instr("HOUSE WIFE", cOccTitle) && !XCore.Instr("STUDENT", cOccTitle) &&
                                    !XCore.Instr("DISABLED", cOccTitle) && !XCore.Instr("UNEMPLOYED", cOccTitle) &&
                                    !XRT.__StringEquals(cOccTitle, "NONE"))
                                {
                                    lProceed = true;
                                }
                                else
                                {
                                    lProceed = false;
                                }
                            }
                        }

                        if (lProceed)
                        {
                            // The search matches on the first element, the employee number, so a
                            // contributor with several qualifying records is added once, with the
                            // aggregate found on the first one.
                            nScan = XRT.AScan(aSelects, new CodeBlock(new Projector<__Usual, __Usual>(x => ((IIndexer)x)[0] == nEmployee), " { |x| x[1] == nClient }"));
                            if (nScan == 0)
                            {
                                cName = ZipCodes.Functions.XClientName(nEmployee, oMaster, 5);
                                if (lInvalidName)
                                {
                                    cName = cName + " (invalid name)";
                                }
                                XRT.AAdd(aSelects, new __Array(new __Usual[] { nEmployee, cName, nAmt, cEmployer, cOccupation }));
                            }
                        }
                    }
                }
            }
            oRopnKsh.Skip(1);
            oPrintBar.Advance(1);
        }

        cTitle = "Missing Occupations and Employers";

        ReCalc(96);
        PageHeader();

        FcSay(nLineNo, nBegCol, "Contribution Dates: ", __Usual._NIL, 1, true, false, 1);
        FcSay(nLineNo, 20, XRT.DToC(dDate1) + " to " + XRT.DToC(dDate2), __Usual._NIL, 1, false, false, 2);
        AddLine(1);

        if (XRT.ALen(aPGYR) != 0)
        {
            // Joins the periods with ", "; the loop leaves i equal to the period count, so i > 1
            // picks the plural label, for example 3 periods print "Election Periods:".
            cPGYR = XCore.Space(0);
            i = 1;
            while (i <= XRT.ALen(aPGYR) - 1)
            {
                cPGYR = cPGYR + XCore.RTrim((string)aPGYR[(int)i - 1]) + ", ";
                i = i + 1;
            }
            cPGYR = cPGYR + XCore.RTrim((string)aPGYR[(int)XRT.ALen(aPGYR) - 1]);
            FcSay(nLineNo, nBegCol, "Election " + (i > 1 ? "Periods:" : "Period:"), __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, cPGYR, __Usual._NIL, 1, false, false, 2);
            AddLine(1);
        }

        if (nThreshold > 0)
        {
            FcSay(nLineNo, nBegCol, "Threshold Amount: ", __Usual._NIL, 1, true, false, 1);
            FnSay(nLineNo, 25, nThreshold, "$999,999.99", 2, false, false, 2);
            AddLine(1);
        }

        if (!XRT.Empty(cFillOcc))
        {
            FcSay(nLineNo, nBegCol, "Auto-Fill Missing Occupation: ", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 25, XCore.RTrim(cFillOcc) + XCore.Space(2) + cFillOccu, __Usual._NIL, 1, false, false, 2);
            AddLine(1);
        }

        if (!XRT.Empty(cFillEmpl))
        {
            FcSay(nLineNo, nBegCol, "Auto-Fill Missing Employer: ", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 25, cFillEmpl, __Usual._NIL, 1, false, false, 2);
            AddLine(1);
        }

        Midline(1);
        PostPageHeader();

        // Sorting compares upper-cased names, so the order ignores case.
        XRT.ASort(aSelects, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((x, y) => XRT.__StringCompare(XCore.Upper((string)((IIndexer)x)[1]), XCore.Upper((string)((IIndexer)y)[1])) < 0), " { |x,y| Upper( x[2] ) < Upper( y[2] ) }"));
        for (i = 1; i <= XRT.ALen(aSelects); i++)
        {
            // When fewer than 5 lines remain, a new page and the headings are printed; otherwise,
            // once nPageCnt is positive, a thin rule separates entries.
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

            // nPageCnt is raised for each printed row so later rows get the separator, and the
            // closing rule is drawn only once it is positive.
            nPageCnt++;
            nEmployee = (uint)aSelects[(int)i - 1, 0];

            FcSay(nLineNo, nBegCol, XCore.LTrim(XRT.Str2(i, 7u)) + ".", __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 11, nEmployee, "9999999", 2, false, false, 2);
            FcSay(nLineNo, 14, aSelects[(int)i - 1, 1], __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 40, aSelects[(int)i - 1, 2], "999,999.99", 2, false, false, 2);

            if (!XRT.Empty(aSelects[(int)i - 1, 3]))
            {
                FcSay(nLineNo, 43, aSelects[(int)i - 1, 3], __Usual._NIL, 1, false, false, 2);
            }
            else if (!XRT.Empty(cFillEmpl))
            {
                FcSay(nLineNo, 43, cFillEmpl, __Usual._NIL, 1, false, true, 2);
                // The fill value is written back under a record lock only if the employee is
                // found, and XReplDT runs before the lock is released.
                if ((bool)oMaster.Seek(nEmployee, false, false))
                {
                    oMaster.RecLock();
                    oMaster.FIELDPUT(FormFieldSymbols._fcompany, cFillEmpl);
                    oMaster.XReplDT();
                    oMaster.RecUnLock();
                }
            }

            if (!XRT.Empty(aSelects[(int)i - 1, 4]))
            {
                FcSay(nLineNo, 72, aSelects[(int)i - 1, 4], __Usual._NIL, 1, false, false, 2);
            }
            else if (!XRT.Empty(cFillOccu))
            {
                FcSay(nLineNo, 72, cFillOccu, __Usual._NIL, 1, false, true, 2);
                // The master cursor may still be on this employee after the employer fill, so the
                // seek runs only when it points elsewhere, and writes happen only when the record
                // matches.
                if (oMaster.FIELDGET(FormFieldSymbols._fano) != nEmployee)
                {
                    oMaster.Seek(nEmployee, false, false);
                }
                if (oMaster.FIELDGET(FormFieldSymbols._fano) == nEmployee)
                {
                    oMaster.RecLock();
                    oMaster.FIELDPUT(FormFieldSymbols._focc, cFillOcc);
                    oMaster.FIELDPUT(FormFieldSymbols._foccu, cFillOccu);
                    oMaster.XReplDT();
                    oMaster.RecUnLock();
                }
            }
        }

        if (nPageCnt > 0)
        {
            DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
        }

        PageFooter("End of Report");
        // The report ends with a closing rule and footer even if no rows were collected.
        return lSomethingPrinted;
    }
}
