/*
 * Prints a political committee's report of receipts and disbursements, with an optional CSV
 * export. InitCounters and InitValues bind the on-screen counters, data files, dates and beginning
 * cash, and must run before PrinterExpose. PrinterExpose walks the receipts and disbursements
 * files from January 1 of the start date's year through the end date. It passes each record to
 * MSSelect, which uses MSYTD's year-to-date sum to add it to unitemized or itemized totals, and it
 * hands records above 200 to Itemize. MSRepPrn then counts payees per schedule, prints schedules
 * 05 and 06 from oDclxxx, and closes with a summary page. PageHeader and PageFooter share nPage,
 * nPageCnt and nPageTot with the schedule loops.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;
using GUI = VOGUIClasses.Functions;

public class MSRepPrint : StateRepPrint
{
    /// <summary>
    /// Passed to OrderInfo in MSYTD to read the name of the server's active order, so that order
    /// can be put back after the lookup.
    /// </summary>
    private const int DBOI_NAME = 5;

    /// <summary>
    /// Count and total pairs for unitemized and itemized contributions (C) and disbursements (D).
    /// MSSelect updates them and MSRepPrn's summary page prints the totals.
    /// </summary>
    private __Float nUnCCount;
    private __Float nUnCTotal;
    private __Float nItemCCount;
    private __Float nItemCTotal;
    private __Float nUnDCount;
    private __Float nUnDTotal;
    private __Float nItemDCount;
    private __Float nItemDTotal;
    /// <summary>
    /// Running sum of amounts printed on the current schedule page. PageHeader zeroes it and
    /// PageFooter prints it.
    /// </summary>
    private __Float nPageTot;
    /// <summary>
    /// Sums of every record that passes MSSelect's branch filter from dCycle1 onward, including
    /// records dated before dDate1, so they feed the Year to Date column.
    /// </summary>
    private __Float nDYTD;
    private __Float nCYTD;
    /// <summary>
    /// Page number within the current schedule; MSSched05 and MSSched06 reset it to 0 so "Page n of
    /// m" restarts for each.
    /// </summary>
    private int nPage;
    /// <summary>
    /// Page counts for schedules 05 and 06, set by MSRepPrn before either schedule prints and read
    /// by PageHeader.
    /// </summary>
    private int nAPages;
    private int nBPages;
    /// <summary>
    /// True only when a CSV file name was entered; guards every FWrite and the final FClose.
    /// </summary>
    private bool lOutput;
    /// <summary>
    /// Read from the window's OnHandSLE; it is the starting term of the ending-cash sum on the
    /// summary page.
    /// </summary>
    private __Float nBeginCash;

    /// <summary>
    /// Display controls whose Buffer MSSelect rewrites each time the matching counter changes.
    /// </summary>
    private XFixedText oFxUnCCount;
    private XFixedText oFxUnCTotal;
    private XFixedText oFxItemCCount;
    private XFixedText oFxItemCTotal;
    private XFixedText oFxUnDCount;
    private XFixedText oFxUnDTotal;
    private XFixedText oFxItemDCount;
    private XFixedText oFxItemDTotal;

    /// <summary>
    /// Static, so shared by every instance; holds the page count of whichever schedule PageHeader
    /// last printed.
    /// </summary>
    internal static int TotalPages;

    /// <summary>
    /// Yields NIL when args is null or too short, so callers may leave out trailing arguments;
    /// PageHeader("05") gets NIL for lFooter, which RT.Default turns into false.
    /// </summary>
    private static __Usual Param(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// Argument positions 0 to 7 must be the eight controls in field order. This must run before
    /// PrinterExpose, because MSSelect writes to these controls.
    /// </summary>
    public override __Usual InitCounters(params __Usual[] args)
    {
        this.oFxUnCCount = (XFixedText) __Usual.ToObject(Param(args, 0));
        this.oFxUnCTotal = (XFixedText) __Usual.ToObject(Param(args, 1));
        this.oFxItemCCount = (XFixedText) __Usual.ToObject(Param(args, 2));
        this.oFxItemCTotal = (XFixedText) __Usual.ToObject(Param(args, 3));
        this.oFxUnDCount = (XFixedText) __Usual.ToObject(Param(args, 4));
        this.oFxUnDTotal = (XFixedText) __Usual.ToObject(Param(args, 5));
        this.oFxItemDCount = (XFixedText) __Usual.ToObject(Param(args, 6));
        this.oFxItemDTotal = (XFixedText) __Usual.ToObject(Param(args, 7));
        return __Usual._NIL;
    }

    /// <summary>
    /// Positions 0 to 8 are the seven files, the progress bar and the help text. The dates and
    /// beginning cash come from the parent window's edit controls rather than from args.
    /// </summary>
    public override __Usual InitValues(params __Usual[] args)
    {
        this.oMaster = (XUseFile) __Usual.ToObject(Param(args, 0));
        this.oMastr2 = (XUseFile) __Usual.ToObject(Param(args, 1));
        this.oMasSup = (XUseFile) __Usual.ToObject(Param(args, 2));
        this.oDclxxx = (XUseFile) __Usual.ToObject(Param(args, 3));
        this.oRopnKsh = (XUseFile) __Usual.ToObject(Param(args, 4));
        this.oEopnKsh = (XUseFile) __Usual.ToObject(Param(args, 5));
        this.oLogHis = (XUseFile) __Usual.ToObject(Param(args, 6));
        this.oPrintBar = (XProgressBar) __Usual.ToObject(Param(args, 7));
        this.oFxHelp = (XFixedText) __Usual.ToObject(Param(args, 8));
        this.dDate1 = (__Date) RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "Date1SLE")), "Buffer");
        this.dDate2 = (__Date) RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "Date2SLE")), "Buffer");
        this.nStyle = 2;
        this.cRptState = "MS";
        // Counters start at zero so a repeated run does not carry totals over.
        this.nUnCCount = 0;
        this.nUnCTotal = 0;
        this.nItemCCount = 0;
        this.nItemCTotal = 0;
        this.nUnDCount = 0;
        this.nUnDTotal = 0;
        this.nItemDCount = 0;
        this.nItemDTotal = 0;
        this.nCYTD = 0;
        this.nDYTD = 0;
        this.nBeginCash = (__Float) RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "OnHandSLE")), "Buffer");
        // Start of the year-to-date window: January 1 of dDate1's year, so a mid-March start date
        // gives January 1 of that same year. The literal is built as month/day/year, so CToD must
        // be reading dates in that order.
        this.dCycle1 = RT.CToD("01/01/" + RT.Str2(RT.Year(this.dDate1), 4));
        return __Usual._NIL;
    }

    /// <summary>
    /// Opens the CSV file if one was named, counts distinct payees per schedule to size the page
    /// counts, prints both schedules, then prints the summary page from the totals that MSSelect
    /// built.
    /// </summary>
    public virtual unsafe __Usual MSRepPrn(params __Usual[] args)
    {
        __Float nTotal5, nTotal6, n5, n6;
        string cChar = "";
        nTotal5 = nTotal6 = 0;

        if (!RT.Empty(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "FileNameSLE")), "Buffer")))
        {
            // The trimmed name from FileNameSLE is created, and the header line fixes the 14 CSV
            // columns that the Cont and Disb rows fill.
            pHandle = (void*) Core.FCreate(Core.AllTrim((string) RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "FileNameSLE")), "Buffer")), 0);
            Core.FWrite((IntPtr) pHandle, "Type,Name,Address1,Address2,City,State,Zip,Date,Amount,Purpose,Source,Employer,Occupation,YTD\r\n");
            lOutput = true;
        }
        else
        {
            lOutput = false;
        }

        // Counting pass in the order left active by PrinterExpose (FILE). Records sharing key plus
        // filenum are one payee and must sit next to each other for the inner loop to group them.
        oDclxxx.GoTop();
        while (!(bool) oDclxxx.EoF)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }

            // Flags reset per payee, so a payee with three 05 items still adds only 1 to nTotal5.
            n5 = n6 = 0;
            cChar = (string) (oDclxxx.FIELDGET(FormSymbols._key) + oDclxxx.FIELDGET(FormSymbols._filenum));
            while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key) + oDclxxx.FIELDGET(FormSymbols._filenum), cChar) && !(bool) oDclxxx.EoF)
            {
                if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "05"))
                {
                    n5 = 1;
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "06"))
                {
                    n6 = 1;
                }
                oDclxxx.Skip(1);
            }
            nTotal5 = nTotal5 + n5;
            nTotal6 = nTotal6 + n6;
        }
        // Five payee blocks fit on a 05 page and seven on a 06 page, matching the nPageCnt limits
        // in the schedules; 12 payees give Ceil(2.4) = 3 pages.
        nAPages = (int) RT.Ceil(nTotal5 / 5);
        nBPages = (int) RT.Ceil(nTotal6 / 7);

        // The schedules read in NAME order and group by key plus filenum again, so each payee's
        // records must also be adjacent in this order.
        oDclxxx.SetOrder("NAME");
        MSSched05();
        MSSched06();
        // Passing true closes the last schedule page with its footer and starts a new page. The
        // title does not appear inside "05/06", so no page count is printed.
        PageHeader("Political Committee's Report of Receipts and Disbursements", true);
        FcSay(nLineNo, nBegCol, "Report Covering the Period from " + RT.DToC(dDate1) + " to " + RT.DToC(dDate2), __Usual._NIL, 1, true, false, 34);
        AddLine(1);
        Midline(1);
        AddLine(1);
        FcSay(nLineNo, 48, "REPORTED CONTRIBUTIONS AND DISBURSEMENTS", __Usual._NIL, 3, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, 62, "(unitemized)", __Usual._NIL, 2, false, false, 32);
        FcSay(nLineNo, 72, "(itemized)", __Usual._NIL, 2, false, false, 32);
        FcSay(nLineNo, 82, "This Period", __Usual._NIL, 2, false, false, 32);
        FcSay(nLineNo, nEndCol, "Year to Date", __Usual._NIL, 2, false, false, 32);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Beginning Cash: ", __Usual._NIL, 1, false, false, 34);
        FnSay(nLineNo, 82, nBeginCash, "9,999,999.99", 2, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Total amount of contributions (itemized + unitemized): ", __Usual._NIL, 1, false, false, 34);
        FnSay(nLineNo, 62, nUnCTotal, "9,999,999.99", 2, true, false, 34);
        FnSay(nLineNo, 72, nItemCTotal, "9,999,999.99", 2, true, false, 34);
        // This Period is unitemized plus itemized; the Year to Date column comes from nCYTD, which
        // also counts records before dDate1.
        FnSay(nLineNo, 82, nUnCTotal + nItemCTotal, "9,999,999.99", 2, true, false, 34);
        FnSay(nLineNo, nEndCol, nCYTD, "9,999,999.99", 2, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Total amount of disbursements (itemized + unitemized): ", __Usual._NIL, 1, false, false, 34);
        FnSay(nLineNo, 62, nUnDTotal, "9,999,999.99", 2, true, false, 34);
        FnSay(nLineNo, 72, nItemDTotal, "9,999,999.99", 2, true, false, 34);
        FnSay(nLineNo, 82, nUnDTotal + nItemDTotal, "9,999,999.99", 2, true, false, 34);
        FnSay(nLineNo, nEndCol, nDYTD, "9,999,999.99", 2, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Ending Cash on Hand: ", __Usual._NIL, 1, false, false, 34);
        // Beginning cash plus both contribution totals minus both disbursement totals: 1,000 + 200
        // + 500 − 100 − 300 = 1,300.
        FnSay(nLineNo, 82, nBeginCash + nUnCTotal + nItemCTotal - nUnDTotal - nItemDTotal, "9,999,999.99", 2, true, false, 34);
        // PageFooter does not read its argument; it prints the current nPageTot.
        PageFooter("End of Report");
        if (lOutput)
        {
            Core.FClose((IntPtr) pHandle);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Prints one block per payee with a 05 record: name, type and address on the left, one line
    /// per item on the right, and a YTD line, five blocks per page.
    /// </summary>
    public virtual unsafe __Usual MSSched05(params __Usual[] args)
    {
        int Col5, Col5B, Col5C, nEndBox;
        string cType = "";
        string cForm = "";
        string cKey = "";
        string cFilenum = "";
        int nPageLine, nLine, nLine2;
        __Float nYTD;
        uint nMasterKey;

        Col5 = nBegCol;
        Col5B = nEndCol - 30;
        Col5C = nEndCol - 20;
        nEndBox = nEndCol - 2;
        // Restarts page numbering for this schedule; false skips the footer and page break before
        // the first page.
        nPage = 0;
        PageHeader("05", false);
        oDclxxx.GoTop();
        while (!(bool) oDclxxx.EoF)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "05"))
            {
                // The sixth block triggers a footer and new page, and PageHeader resets nPageCnt
                // to 0.
                if (nPageCnt == 5)
                {
                    PageHeader("05", true);
                }
                nPageCnt += 1;
                // Left column rows advance through nLine, starting two rows below the name; right
                // column rows advance through nLine2 from the block's top row.
                nPageLine = nLineNo;
                nLine = nPageLine + 2;
                cKey = (string) oDclxxx.FIELDGET(FormSymbols._key);
                cFilenum = (string) oDclxxx.FIELDGET(FormSymbols._filenum);
                nYTD = (__Float) oDclxxx.FIELDGET(FormSymbols._amount2);
                if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "I"))
                {
                    cType = "Individual";
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "LO"))
                {
                    cType = "Loan";
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "M"))
                {
                    cType = "Other";
                }
                else
                {
                    cType = "Other";
                    if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "P"))
                    {
                        nMasterKey = (uint) RT.Val((string) oDclxxx.FIELDGET(FormSymbols._filenum));
                        if ((bool) oMaster.Seek(nMasterKey, false, false))
                        {
                            cType = (string) SayPACType();
                        }
                    }
                }

                FcSay(nLineNo, Col5, oDclxxx.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 22);
                FcSay(nLineNo, Col5B - 8, cType, __Usual._NIL, 2, false, false, 21);
                FcSay(nPageLine + 1, Col5, oDclxxx.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                // When address2 is present it takes the row under address1 and pushes the city
                // line down one row.
                if (!RT.Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                {
                    FcSay(nLine++, Col5, oDclxxx.FIELDGET(FormSymbols._address2), __Usual._NIL, 1, false, false, 22);
                }
                FcSay(nLine++, Col5, Core.RTrim((string) oDclxxx.FIELDGET(FormSymbols._city)) + "  " + oDclxxx.FIELDGET(FormSymbols._state) + "  " + oDclxxx.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 22);
                FcSay(nLine, Col5, "Occ:", __Usual._NIL, 1, false, false, 32);
                FcSay(nLine++, Col5 + 8, oDclxxx.FIELDGET(FormSymbols._occupation), __Usual._NIL, 1, false, false, 22);
                FcSay(nLine, Col5, "Empl:", __Usual._NIL, 1, false, false, 32);
                FcSay(nLine, Col5 + 8, oDclxxx.FIELDGET(FormSymbols._employer), __Usual._NIL, 1, false, false, 22);

                // Walks every record of this payee. Non-05 records are passed over but still
                // advance the bar, so the outer loop resumes at the next payee.
                nLine2 = nPageLine;
                while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key) + oDclxxx.FIELDGET(FormSymbols._filenum), cKey + cFilenum) && !(bool) oDclxxx.EoF)
                {
                    if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "05"))
                    {
                        FnSay(nLine2, nEndBox, oDclxxx.FIELDGET(FormSymbols._amount), "$9,999,999.99", 2, false, false, 22);
                        nPageTot += (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
                        // When the form field is empty or the item is a loan, the column shows the
                        // text XSayTransType gives for the transaction type.
                        if (RT.Empty(oDclxxx.FIELDGET(FormSymbols._form)) || __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "LO"))
                        {
                            cForm = Helpers.XSayTransType((string) oDclxxx.FIELDGET(FormSymbols._type), false, 0);
                        }
                        else
                        {
                            cForm = (string) oDclxxx.FIELDGET(FormSymbols._form);
                        }
                        FcSay(nLine2, Col5C, cForm, __Usual._NIL, 1, false, false, 21);
                        FcSay(nLine2++, Col5B, RT.DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 22);
                        if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
                        {
                            FcSay(nLine2++, Col5B, oDclxxx.FIELDGET(FormSymbols._purpose), __Usual._NIL, 1, false, false, 21);
                        }
                        if (!RT.Empty(oDclxxx.FIELDGET(FormSymbols._memotext)))
                        {
                            FcSay(nLine2++, nEndBox, Core.AllTrim((string) oDclxxx.FIELDGET(FormSymbols._memotext)), __Usual._NIL, 2, false, false, 21);
                        }
                        if (lOutput)
                        {
                            // Cont row: the Purpose column stays empty and Source gets cType.
                            // Amounts are NtoC with width 10 and 2 decimals, then left-trimmed.
                            Core.FWrite((IntPtr) pHandle, "Cont," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._name)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._address1)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._address2)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._city)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._state)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._zip)) + "," + RT.DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)) + "," + Core.LTrim(Helpers.NtoC((__Float) oDclxxx.FIELDGET(FormSymbols._amount), 10, 2)) + ",," + cType + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._employer)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._occupation)) + "," + Core.LTrim(Helpers.NtoC((__Float) oDclxxx.FIELDGET(FormSymbols._amount2), 10, 2)) + "\r\n");
                        }
                    }
                    oDclxxx.Skip(1);
                    oPrintBar.Advance(1);
                }
                // The block ends at whichever column ran longer. With address2 the left side
                // reaches Empl at top+5, while three items without memos leave nLine2 at top+3, so
                // YTD prints on row top+5.
                nLineNo = (int) RT.Max(nLine2, nLine);
                FcSay(nLineNo, Col5B, "YTD: ", __Usual._NIL, 2, false, false, 32);
                // nYTD comes from amount2 of the record the outer loop stopped on, the payee's
                // first 05 record.
                FnSay(nLineNo, nEndBox, nYTD, "$9,999,999.99", 2, false, false, 22);
                // No separator after the fifth block; the next page header starts fresh.
                if (nPageCnt < 5)
                {
                    AddLine(1);
                    Midline(1);
                }
            }
            else
            {
                oDclxxx.Skip(1);
                oPrintBar.Advance(1);
            }
        }
        // A footer is printed only if the last page holds at least one block.
        if (nPageCnt > 0)
        {
            PageFooter();
        }
        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints one block per payee with a 06 record, with purpose, date and amount per item, seven
    /// blocks per page. It mirrors MSSched05 without type, occupation or employer.
    /// </summary>
    public virtual unsafe __Usual MSSched06(params __Usual[] args)
    {
        int nPageLine, nLine, nLine2, Col6, Col6A, nEndBox;
        __Float nYTD;
        string cString = "";
        string cKey = "";
        string cFilenum = "";

        Col6A = nEndCol - 20;
        Col6 = nBegCol;
        nEndBox = nEndCol - 2;
        nPage = 0;
        // Passing true puts a footer and page break after the last 05 page before the 06 header.
        PageHeader("06", true);
        oDclxxx.GoTop();
        while (!(bool) oDclxxx.EoF)
        {
            // Lets pending window events run so a user abort can set lAbortPrint before the check
            // below.
            GUI.ApplicationExec(1);
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "06"))
            {
                if (nPageCnt == 7)
                {
                    PageHeader("06", true);
                }
                nPageCnt += 1;
                cString = Core.RTrim((string) oDclxxx.FIELDGET(FormSymbols._name));
                cKey = (string) oDclxxx.FIELDGET(FormSymbols._key);
                cFilenum = (string) oDclxxx.FIELDGET(FormSymbols._filenum);
                nYTD = (__Float) oDclxxx.FIELDGET(FormSymbols._amount2);
                nPageLine = nLineNo;
                nLine = nPageLine + 2;
                FcSay(nPageLine, Col6, cString, __Usual._NIL, 1, false, false, 22);
                FcSay(nPageLine + 1, Col6, oDclxxx.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                // Address2 goes on the fixed row under address1, and nLine is bumped so the city
                // line lands below it.
                if (!RT.Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                {
                    FcSay(nPageLine + 2, Col6, oDclxxx.FIELDGET(FormSymbols._address2), __Usual._NIL, 1, false, false, 22);
                    nLine += 1;
                }
                FcSay(nLine++, Col6, Core.RTrim((string) oDclxxx.FIELDGET(FormSymbols._city)) + "  " + oDclxxx.FIELDGET(FormSymbols._state) + "  " + oDclxxx.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 22);

                nLine2 = nPageLine;
                while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key) + oDclxxx.FIELDGET(FormSymbols._filenum), cKey + cFilenum) && !(bool) oDclxxx.EoF)
                {
                    if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "06"))
                    {
                        // Purpose prints at Col6 + 30, under the Purpose heading that PageHeader
                        // places at the same offset.
                        FcSay(nLine2, Col6 + 30, oDclxxx.FIELDGET(FormSymbols._purpose), __Usual._NIL, 1, false, false, 22);
                        FnSay(nLine2, nEndBox, oDclxxx.FIELDGET(FormSymbols._amount), "$9,999,999.99", 2, false, false, 22);
                        nPageTot += (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
                        FcSay(nLine2++, Col6A, RT.DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 3, false, false, 22);
                        if (!RT.Empty(oDclxxx.FIELDGET(FormSymbols._memotext)))
                        {
                            FcSay(nLine2++, Col6 + 30, oDclxxx.FIELDGET(FormSymbols._memotext), __Usual._NIL, 1, false, false, 21);
                        }
                        if (lOutput)
                        {
                            // Disb row: Purpose is filled and Source is empty. The memo, if any,
                            // is added as one extra field after YTD, so the line end is written
                            // separately after it.
                            Core.FWrite((IntPtr) pHandle, "Disb," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._name)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._address1)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._address2)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._city)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._state)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._zip)) + "," + RT.DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)) + "," + Core.LTrim(Helpers.NtoC((__Float) oDclxxx.FIELDGET(FormSymbols._amount), 10, 2)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._purpose)) + ",," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._employer)) + "," + Helpers.CommaStr((string) oDclxxx.FIELDGET(FormSymbols._occupation)) + "," + Core.LTrim(Helpers.NtoC((__Float) oDclxxx.FIELDGET(FormSymbols._amount2), 10, 2)));
                            if (!RT.Empty(oDclxxx.FIELDGET(FormSymbols._memotext)))
                            {
                                Core.FWrite((IntPtr) pHandle, "," + Core.AllTrim((string) oDclxxx.FIELDGET(FormSymbols._memotext)));
                            }
                            Core.FWrite((IntPtr) pHandle, "\r\n");
                        }
                    }
                    oDclxxx.Skip(1);
                    oPrintBar.Advance(1);
                }
                nLineNo = (int) RT.Max(nLine2, nLine);
                FcSay(nLineNo, Col6A, "YTD: ", __Usual._NIL, 2, false, false, 32);
                FnSay(nLineNo, nEndBox, nYTD, "$9,999,999.99", 2, false, false, 22);
                if (nPageCnt < 7)
                {
                    AddLine(1);
                    Midline(1);
                }
            }
            else
            {
                oDclxxx.Skip(1);
                oPrintBar.Advance(1);
            }
        }
        if (nPageCnt > 0)
        {
            PageFooter();
        }
        return lSomethingPrinted;
    }

    /// <summary>
    /// Decides whether a receipts (C) or disbursements (D) record counts, adds it to the
    /// year-to-date sum, and, if it falls in the period, adds it to the unitemized or itemized
    /// totals. Returns the payee's year-to-date amount, or 0 when the record is out.
    /// </summary>
    public virtual __Usual MSSelect(params __Usual[] args)
    {
        __Usual cLoop = Param(args, 0);
        __Usual oServer = Param(args, 1);
        __Float nReturn = 0;
        bool Skip = true;

        // Records from another branch are out. Records with empty occi are out too, except C
        // records of type IK.
        if (__Usual.__InexactNotEquals(RT.Send(oServer, "FIELDGET", FormSymbols._fbranch), Helpers.GLOnBRANCHNO))
        {
            Skip = false;
        }
        else if (RT.Empty(RT.Send(oServer, "FIELDGET", FormSymbols._occi)) && !(__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormSymbols._otype), "IK")))
        {
            Skip = false;
        }

        // A record that passes counts toward year to date even when dated before dDate1, but is
        // then dropped from the period totals. A record earlier than dDate1 adds to nCYTD only and
        // returns 0, so PrinterExpose never itemizes it.
        if (Skip)
        {
            if (__Usual.__InexactEquals(cLoop, "C"))
            {
                nCYTD += (__Float) RT.Send(oServer, "FIELDGET", FormSymbols._oamt);
            }
            else
            {
                nDYTD += (__Float) RT.Send(oServer, "FIELDGET", FormSymbols._oamt);
            }
            if ((__Date) RT.Send(oServer, "FIELDGET", FormSymbols._odate) < dDate1)
            {
                Skip = false;
            }
        }

        if (Skip)
        {
            // A year-to-date sum of 200 or less makes the record unitemized; above 200 it is
            // itemized, and the same value decides itemizing in PrinterExpose.
            nReturn = (__Float) MSYTD(oServer);
            if (nReturn <= 200)
            {
                // A C record of type IK is counted as both a contribution and a disbursement. An
                // IK receipt of 50 with year to date 150 adds 1 and 50 to both nUnC and nUnD.
                if (__Usual.__InexactEquals(cLoop, "D") || (__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormSymbols._otype), "IK")))
                {
                    nUnDCount += 1;
                    nUnDTotal += (__Float) RT.Send(oServer, "FIELDGET", FormSymbols._oamt);
                    // Counts are shown 6 wide and totals 10 wide with 2 decimals.
                    oFxUnDCount.Buffer = RT.Str2(nUnDCount, 6);
                    oFxUnDTotal.Buffer = RT.Str3(nUnDTotal, 10, 2);
                }
                if (__Usual.__InexactEquals(cLoop, "C"))
                {
                    nUnCCount += 1;
                    nUnCTotal += (__Float) RT.Send(oServer, "FIELDGET", FormSymbols._oamt);
                    oFxUnCCount.Buffer = RT.Str2(nUnCCount, 6);
                    oFxUnCTotal.Buffer = RT.Str3(nUnCTotal, 10, 2);
                }
            }
            else
            {
                if (__Usual.__InexactEquals(cLoop, "C"))
                {
                    nItemCCount += 1;
                    nItemCTotal += (__Float) RT.Send(oServer, "FIELDGET", FormSymbols._oamt);
                    oFxItemCCount.Buffer = RT.Str2(nItemCCount, 6);
                    oFxItemCTotal.Buffer = RT.Str3(nItemCTotal, 10, 2);
                }
                if (__Usual.__InexactEquals(cLoop, "D") || (__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormSymbols._otype), "IK")))
                {
                    nItemDCount += 1;
                    nItemDTotal += (__Float) RT.Send(oServer, "FIELDGET", FormSymbols._oamt);
                    oFxItemDCount.Buffer = RT.Str2(nItemDCount, 6);
                    oFxItemDTotal.Buffer = RT.Str3(nItemDTotal, 10, 2);
                }
            }
        }

        return nReturn;
    }

    /// <summary>
    /// Sums the absolute amounts of every record with this record's oano, in the same branch, and
    /// with occi set or type IK. It covers dates from the start of dDate2's year through dDate2,
    /// e.g. 150 and −80 give 230.
    /// </summary>
    public virtual __Usual MSYTD(params __Usual[] args)
    {
        __Usual oServer = Param(args, 0);
        __Float nReturn;
        uint nRecno, nOrano;
        string cIndex = "";

        // The record number and active order are saved because the caller continues its DATE-order
        // scan from this record. Without the restore below, its next Skip would move in FILE order
        // from the wrong row.
        nRecno = (uint) RT.IVarGet(__Usual.ToObject(oServer), "Recno");
        nOrano = (uint) RT.Send(oServer, "FIELDGET", FormSymbols._oano);
        nReturn = 0;

        cIndex = (string) RT.Send(oServer, "OrderInfo", DBOI_NAME);
        RT.Send(oServer, "SetOrder", "FILE");
        // The FILE order key is sought as the number formatted 7 wide, so keys must be stored in
        // that form.
        if ((bool) RT.Send(oServer, "Seek", RT.Str2(nOrano, 7), false, false))
        {
            while (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormSymbols._oano), nOrano) && !(bool) RT.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                if (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormSymbols._fbranch), Helpers.GLOnBRANCHNO) && (!RT.Empty(RT.Send(oServer, "FIELDGET", FormSymbols._occi)) || __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormSymbols._otype), "IK")))
                {
                    if (RT.Year((__Date) RT.Send(oServer, "FIELDGET", FormSymbols._odate)) == RT.Year(dDate2) && (__Date) RT.Send(oServer, "FIELDGET", FormSymbols._odate) <= dDate2)
                    {
                        nReturn += (__Float) RT.Abs(RT.Send(oServer, "FIELDGET", FormSymbols._oamt));
                    }
                }
                RT.Send(oServer, "Skip", 1);
            }
        }

        // Restores the saved order and record, leaving the caller's position as it was.
        RT.Send(oServer, "SetOrder", cIndex);
        RT.Send(oServer, "GoTo", nRecno);

        return nReturn;
    }

    /// <summary>
    /// Prints the page total at fixed row 61, near the right edge, whatever arguments are passed.
    /// </summary>
    public override __Usual PageFooter(params __Usual[] args)
    {
        FnSay(61, nEndCol - 2, nPageTot, "$99,999,999.99", 2, false, false, 22);

        return __Usual._NIL;
    }

    /// <summary>
    /// Takes a schedule code or title and an optional flag. When the flag is true it first ends the
    /// previous page; it then resets the per-page counters and prints the heading lines.
    /// </summary>
    public override __Usual PageHeader(params __Usual[] args)
    {
        __Usual cSchedule = Param(args, 0);
        __Usual lFooter = Param(args, 1);
        RT.Default(ref lFooter, false);
        if (__Usual.__InexactEquals(lFooter, true))
        {
            PageFooter();
            NewPage();
        }
        // nPage counts pages within a schedule; nPageNo keeps counting across the whole report.
        nPage = nPage + 1;
        nPageNo = nPageNo + 1;
        nPageTot = 0;
        nPageCnt = 0;
        // Instr is true when cSchedule appears inside "05/06", so only the "05" and "06" headers
        // get "Page n of m".
        if (Core.Instr((string) cSchedule, "05/06"))
        {
            TotalPages = __Usual.__InexactEquals(cSchedule, "05") ? nAPages : nBPages;
            FcSay(nLineNo, nEndCol, "Page " + Core.LTrim(RT.Str2(nPage, 4)) + " of " + Core.LTrim(RT.Str2(TotalPages, 4)), __Usual._NIL, 2, false, false, 34);
            AddLine(1);
        }
        FcSay(nLineNo, nBegCol, "Name of Candidate or Committee: " + Helpers.XBranchName(), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Reporting Period: " + Helpers.XDateSpell(dDate1, false, false) + " through " + Helpers.XDateSpell(dDate2, false, false), __Usual._NIL, 1, false, false, 34);
        AddLine(2);
        // Column headings follow the schedule code; the summary title matches neither and gets
        // none.
        if (cSchedule == "05")
        {
            FcSayPix(nLineNo, 48, "ITEMIZED RECEIPTS", __Usual._NIL, 3, true, false, 36);
            AddLine(2);
            FcSay(nLineNo, nEndCol - 20, "Date", __Usual._NIL, 3, true, false, 42);
            FcSay(nLineNo, nEndCol - 5, "Amount", __Usual._NIL, 3, true, false, 42);
        }
        else if (cSchedule == "06")
        {
            FcSayPix(nLineNo, 48, "ITEMIZED EXPENDITURES", __Usual._NIL, 3, true, false, 45);
            AddLine(2);
            FcSay(nLineNo, nBegCol + 30, "Purpose", __Usual._NIL, 1, true, false, 42);
            FcSay(nLineNo, nEndCol - 20, "Date", __Usual._NIL, 3, true, false, 42);
            FcSay(nLineNo, nEndCol - 5, "Amount", __Usual._NIL, 3, true, false, 42);
        }
        AddLine(1);
        Midline(1);

        return __Usual._NIL;
    }

    /// <summary>
    /// Entry point: sets the layout, runs every receipt and then every disbursement from dCycle1 to
    /// dDate2 through MSSelect and Itemize, then prints with MSRepPrn.
    /// </summary>
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        uint nBeg;
        uint nRemainder;
        uint nTrans;
        bool lReturn;
        __Float nHold;

        this.ReCalc(80);
        nEndCol = 95;
        nBegCol = 4;

        // MSRepPrn's counting pass runs in this FILE order of oDclxxx.
        oDclxxx.SetOrder("FILE");
        oRopnKsh.SetOrder("DATE");
        // A soft seek lands on the first record on or after dCycle1; its key position marks the
        // start of the progress range.
        oRopnKsh.Seek(RT.DToS(dCycle1), true, false);
        nBeg = (uint) oRopnKsh.OrderKeyNo();
        // A soft seek past the end date; if the position moved, stepping back lands on the last
        // record dated dDate2 or earlier. Start 10 and landing 26 step back to 25, giving a range
        // of 1 to 16; with no records the positions match and the range is 1 to 1.
        oRopnKsh.Seek(RT.DToS(dDate2 + 1), true, false);
        lReturn = oRopnKsh.OrderKeyNo() != nBeg;
        if (lReturn)
        {
            oRopnKsh.Skip(-1);
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range = new VO.Range(1, oRopnKsh.OrderKeyNo() - nBeg + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        // Re-seek, since sizing the bar moved the record pointer.
        oRopnKsh.Seek(RT.DToS(dCycle1), true, false);

        oFxHelp.CurrentText = "Searching Receipts File.";
        // Starts at dCycle1 rather than dDate1 because the year-to-date sums need earlier records;
        // MSSelect keeps those out of the period totals.
        while ((__Date) oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool) oRopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }
            nHold = (__Float) this.MSSelect("C", new __Usual(oRopnKsh));
            if (nHold > 200)
            {
                // Itemize gets the loop code, the record, the schedule code and the year-to-date
                // amount.
                this.Itemize("C", new __Usual(oRopnKsh), "05", nHold);
            }
            oPrintBar.Advance(1);
            oRopnKsh.Skip(1);
        }

        oEopnKsh.SetOrder("DATE");
        oEopnKsh.Seek(RT.DToS(dCycle1), true, false);
        nBeg = (uint) oEopnKsh.OrderKeyNo();
        oEopnKsh.Seek(RT.DToS(dDate2 + 1), true, false);
        lReturn = oEopnKsh.OrderKeyNo() != nBeg;
        if (lReturn)
        {
            oEopnKsh.Skip(-1);
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range = new VO.Range(1, oEopnKsh.OrderKeyNo() - nBeg + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oEopnKsh.Seek(RT.DToS(dCycle1), true, false);
        oFxHelp.CurrentText = "Searching Disbursements File.";
        while ((__Date) oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool) oEopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }
            nHold = (__Float) this.MSSelect("D", new __Usual(oEopnKsh));
            if (nHold > 200)
            {
                this.Itemize("D", new __Usual(oEopnKsh), "06", nHold);
                // For an "M " disbursement, every record with the same otrans found by a
                // TRANS-order seek on its 7-wide number plus "X" is also itemized, with only the
                // loop code and record. The DATE order and record number are then restored so the
                // outer Skip continues from the original row.
                if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._ochtype), "M "))
                {
                    nRemainder = (uint) oEopnKsh.RecNo;
                    nTrans = (uint) oEopnKsh.FIELDGET(FormSymbols._otrans);
                    oEopnKsh.SetOrder("TRANS");
                    if ((bool) oEopnKsh.Seek(RT.Str2(nTrans, 7) + "X", false, false))
                    {
                        while (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._otrans), nTrans) && !(bool) oEopnKsh.EoF)
                        {
                            this.Itemize("D", new __Usual(oEopnKsh));
                            oEopnKsh.Skip(1);
                        }
                    }
                    oEopnKsh.SetOrder("DATE");
                    oEopnKsh.GoTo(nRemainder);
                }
            }
            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }

        oFxHelp.CurrentText = "Generating Report.";

        oPrintBar.UnitSize = 1;
        // The bar is resized to the oDclxxx record count, since each schedule advances it once per
        // record.
        oPrintBar.Range = new VO.Range(1, oDclxxx.RecCount);
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // Runs only after both scans, so the summary page sees complete totals.
        this.MSRepPrn();
        return lSomethingPrinted;
    }

    /// <summary>
    /// Labels a committee payee from oMaster's current record, which the Seek in MSSched05
    /// positioned. It uses the type code first and falls back to the company name.
    /// </summary>
    public virtual __Usual SayPACType(params __Usual[] args)
    {
        string cReturn = "";
        string cFtype = "";
        string cCompany = "";
        cFtype = (string) oMaster.FIELDGET(FormSymbols._ftype);
        // Default label built from XSayCommType's text for the code, kept when no branch below
        // matches.
        cReturn = "Other (" + Core.AllTrim(Helpers.XSayCommType(cFtype)) + ")";
        // Instr is true when cFtype appears inside "UPMKR", so a code such as "K" gives PAC.
        if (Core.Instr(cFtype, "UPMKR"))
        {
            cReturn = "PAC";
        }
        else if (RT.__StringEquals(cFtype, "C"))
        {
            cReturn = "Corporation";
        }
        else if (RT.__StringEquals(cFtype, "I"))
        {
            cReturn = "Individual";
        }
        else if (RT.__StringEquals(cFtype, "P"))
        {
            cReturn = "PAC";
        }
        else if (RT.Empty(cFtype))
        {
            // The name is padded with spaces and uppercased so only whole words match. "Acme Inc"
            // becomes " ACME INC " and gives Corporation; "Pacific Co" has no " PAC " and gives
            // Other.
            cCompany = Core.Space(1) + Core.RTrim((string) oMaster.FIELDGET(FormSymbols._fcompany)) + Core.Space(1);
            if (Core.Instr(" PAC ", Core.Upper(cCompany)) || Core.Instr(" POLITICAL ACTION COMMITTEE ", Core.Upper(cCompany)))
            {
                cReturn = "PAC";
            }
            else if (Core.Instr(" CORP. ", Core.Upper(cCompany)) || Core.Instr(" CORP ", Core.Upper(cCompany)) || Core.Instr(" INC. ", Core.Upper(cCompany)) || Core.Instr(" INC ", Core.Upper(cCompany)) || Core.Instr(" CORPORATION ", Core.Upper(cCompany)))
            {
                cReturn = "Corporation";
            }
            else
            {
                cReturn = "Other";
            }
        }
        return cReturn;
    }

    /// <summary>
    /// Passes all arguments to the StateRepPrint constructor.
    /// </summary>
    public MSRepPrint(params __Usual[] args) : base(args)
    {
    }
}
