/*
 * Prints a report of three schedules (A, B and C) with a Detailed Summary page, and writes each
 * schedule's entries to its own CSV file. InitValues binds the data servers, reads the period
 * dates and thresholds from the parent window and sets the CSV paths. InitCounters binds the
 * on-screen counter controls. PrinterExpose then walks receipts and disbursements in the period:
 * IDSelect, with IDAggr for small contributions, decides and counts each row, and Itemize handles
 * the selected ones. It fills year-to-date amounts through IDYTD and finally calls IDRepPrn, which
 * counts pages and runs IDSchedA, IDSchedB and IDSchedC in turn, then the summary. The counters
 * feed the summary page, PageHeader and PageFooter share the per-page totals, and the three
 * schedule methods take turns owning the single pHandle file handle.
 */
using System;
using VO;
using XSharp;
using XSharp.RDD.Enums;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using FLOAT = XSharp.__Float;
using USUAL = XSharp.__Usual;
using DATE = XSharp.__Date;

/// <summary>
/// Report printer that sets cRptState to "ID" in InitValues and overrides the setup, itemizing and
/// page hooks of StateRepPrint.
/// </summary>
public class IDRepPrint : StateRepPrint
{
    /// <summary>
    /// Contributions that IDSelect kept off Schedule A because they were at or under nCThreshold
    /// and the contributor's period total did not exceed it. Memo rows ("M ") raise the count but
    /// add nothing to nUnCTotal.
    /// </summary>
    private FLOAT nUnCCount;
    private FLOAT nUnCTotal;
    /// <summary>
    /// Count and total of contributions kept for Schedule A, built by IDSelect and printed on the
    /// summary as the itemized contribution line. Memo rows count but add no amount.
    /// </summary>
    private FLOAT nItemCCount;
    private FLOAT nItemCTotal;
    /// <summary>
    /// Expenditures strictly below nEThreshold, which IDSelect drops from Schedule B. nUnDTotal
    /// sums their signed amounts, leaving out memo rows.
    /// </summary>
    private FLOAT nUnDCount;
    private FLOAT nUnDTotal;
    /// <summary>
    /// Count and total of expenditures kept for Schedule B. The summary prints nItemDTotal as the
    /// itemized expenditure line.
    /// </summary>
    private FLOAT nItemDCount;
    private FLOAT nItemDTotal;
    /// <summary>
    /// Contribution threshold, read from the window's CThresholdSLE buffer in InitValues. Amounts
    /// are compared by absolute value, so a -30.00 row counts as 30.00.
    /// </summary>
    private FLOAT nCThreshold;
    /// <summary>
    /// Expenditure threshold, read from EThresholdSLE. IDSelect compares against it with a strict
    /// less-than.
    /// </summary>
    private FLOAT nEThreshold;
    /// <summary>
    /// Per-page totals: PageHeader zeroes both and PageFooter prints them, so an amount counts
    /// toward the page it is added between those two calls. nPageExp is printed only on Schedule C
    /// pages.
    /// </summary>
    private FLOAT nPageTot;
    private FLOAT nPageExp;
    /// <summary>
    /// Page number within the schedule being printed. It is zeroed at the start of each schedule
    /// method and raised in PageHeader, so the first page reads "Page 1".
    /// </summary>
    private int nPage;
    /// <summary>
    /// Pages per schedule, computed in IDRepPrn before any schedule prints, because PageHeader
    /// needs them for its "Page n of m" text.
    /// </summary>
    private int nAPages;
    private int nBPages;
    private int nCPages;
    /// <summary>
    /// In-kind counters. IDSelect fills the CK pair from receipt rows of type "IK". It fills the DK
    /// pair from disbursement memo rows with charge type "IK". IDSchedC also adds to the DK pair
    /// when an in-kind row has no expenditure partner.
    /// </summary>
    private FLOAT nCKCount;
    private FLOAT nCKTotal;
    private FLOAT nDKCount;
    private FLOAT nDKTotal;
    /// <summary>
    /// Fixed-text controls bound by InitCounters. IDSelect rewrites their Buffer after every
    /// change, counts six wide and totals ten wide with two decimals, so the window shows running
    /// figures during the scan.
    /// </summary>
    private XFixedText oFxCKCount;
    private XFixedText oFxCKTotal;
    private XFixedText oFxDKCount;
    private XFixedText oFxDKTotal;
    private XFixedText oFxUnCCount;
    private XFixedText oFxUnCTotal;
    private XFixedText oFxItemCCount;
    private XFixedText oFxItemCTotal;
    private XFixedText oFxUnDCount;
    private XFixedText oFxUnDTotal;
    private XFixedText oFxItemDCount;
    private XFixedText oFxItemDTotal;
    /// <summary>
    /// CSV paths under GLOcDCLPPATH, set in InitValues. IDRepPrn erases them, and each schedule
    /// method then recreates its own file with FCreate.
    /// </summary>
    private string cFileA = "";
    private string cFileB = "";
    private string cFileC = "";

    // rows and counters of the page header layout
    internal static FLOAT HeaderTitleRow;
    /// <summary>
    /// These are static, so every instance shares the header row positions that PageHeader sets on
    /// each call.
    /// </summary>
    internal static FLOAT HeaderSubtitleRow;
    internal static FLOAT HeaderNoteRow;
    /// <summary>
    /// HeaderBoxIndex and HeaderBoxRow serve as loop variable and running row in PageHeader's
    /// numbering loops. Each loop sets them first, so nothing carries over from one call to the
    /// next.
    /// </summary>
    internal static int HeaderBoxIndex;
    internal static int HeaderBoxRow;

    /// <summary>
    /// Passes the window, job name, output device and report number straight to StateRepPrint; all
    /// report-specific setup waits for InitValues and InitCounters.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public IDRepPrint(params USUAL[] args) : base(args)
    {
    }

    // checks whether a contributor exceeds the threshold within the period
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oServer" })]
    public virtual USUAL IDAggr(params USUAL[] args)
    {
        // Arguments arrive as a Clipper-style array, so a missing server argument becomes NIL
        // instead of an index error.
        int count = args != null ? args.Length : 0;
        USUAL oServer = count >= 1 ? args[0] : USUAL._NIL;
        FLOAT nTot;
        uint mRec, mOano;
        string cOldOrder;

        // The record number and order are saved because the scan below moves the caller's server.
        // Both are restored before returning, so the caller's walk resumes on the same row.
        mRec = (uint)IVarGet(USUAL.ToObject(oServer), "Recno");
        // The account number of the row being judged; every row summed below must carry the same
        // number.
        mOano = (uint)Send(oServer, "FIELDGET", FormSymbols._oano);
        nTot = (FLOAT)0;
        cOldOrder = (string)Send(oServer, "OrderInfo", (int)DbOrder_Info.DBOI_NAME);
        // FILE order groups rows by account number, so one Seek lands on the contributor's first
        // row.
        Send(oServer, "SetOrder", "FILE");

        // Str2 pads the number to seven characters, the same key form used with the FILE order
        // elsewhere. With no match, nTot stays zero and the method returns false.
        if ((bool)Send(oServer, "Seek", Str2((FLOAT)mOano, 7), false, false))
        {
            // The walk ends at the first row with a different number or at end of file.
            while (USUAL.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._oano), mOano) && !(bool)IVarGet(USUAL.ToObject(oServer), "Eof"))
            {
                // Only rows dated within the window's two date fields count, both ends inclusive.
                // The dates are read from the window controls on every row rather than taken from
                // dDate1 and dDate2.
                if (Send(oServer, "FIELDGET", FormSymbols._odate) >= IVarGet(USUAL.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer") &&
                    Send(oServer, "FIELDGET", FormSymbols._odate) <= IVarGet(USUAL.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer"))
                {
                    // Absolute values are summed, so a 40.00 gift and a -15.00 row give 55.00, not
                    // 25.00. The row being judged is included when its date falls in range.
                    nTot += (FLOAT)Abs(Send(oServer, "FIELDGET", FormSymbols._oamt));
                }
                Send(oServer, "Skip", 1);
            }
        }
        // The order is restored before GoTo, so the saved record number is re-entered under the
        // caller's own order.
        Send(oServer, "SetOrder", cOldOrder);
        Send(oServer, "GoTo", mRec);

        // Strictly greater. With a 50.00 threshold, gifts of 30.00 and 20.00 total exactly 50.00
        // and stay unitemized, while 30.00 and 25.00 make 55.00 and return true.
        return nTot > nCThreshold;
    }

    /// <summary>
    /// Drives the printed output: counts entries per schedule, lists the CSV paths, prints
    /// Schedules A, B and C, then the Detailed Summary from the counters IDSelect built during
    /// PrinterExpose.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual USUAL IDRepPrn(params USUAL[] args)
    {
        FLOAT nACount = (FLOAT)0;
        FLOAT nBCount = (FLOAT)0;
        FLOAT nCCount = (FLOAT)0;

        // The first pass over oDclxxx only counts rows per form letter, because the page totals
        // must be known before any PageHeader call prints "Page n of m".
        oDclxxx.GoTop();
        while (!(bool)oDclxxx.EoF)
        {
            // DoEvents keeps the window responsive so a cancel can set lAbortPrint; the check runs
            // once per row.
            DoEvents();
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", USUAL._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }

            // The inexact compare against a one-letter string matches any rptform value beginning
            // with that letter.
            if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "A"))
            {
                nACount++;
            }
            else if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "B"))
            {
                nBCount++;
            }
            else if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "C"))
            {
                nCCount++;
            }
            oDclxxx.Skip(1);
        }

        // Ceil rounds partial pages up. 23 Schedule A rows give 2.3, so 3 pages, and zero rows
        // give 0. Schedule C holds four entries a page, so 9 rows give 2.25 and 3 pages.
        nAPages = (int)Ceil(nACount / (FLOAT)10);
        nBPages = (int)Ceil(nBCount / (FLOAT)10);
        nCPages = (int)Ceil(nCCount / (FLOAT)4);

        // Old output goes first; each schedule method creates its own file fresh when it starts.
        FErase(cFileA);
        FErase(cFileB);
        FErase(cFileC);

        // This page carries a plain title, so PageHeader takes its generic branch for it.
        PageHeader("Output files");
        AddLine(1);
        FcSay(nLineNo, nBegCol, "The output of this report has been stored in the following files:", USUAL._NIL, 1, true, false, 35);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Schedule A Receipts:", USUAL._NIL, 1, true, false, 34);
        FcSay(nLineNo, 30, cFileA, USUAL._NIL, 1, false, false, 34);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Schedule B Disbursements:", USUAL._NIL, 1, true, false, 34);
        FcSay(nLineNo, 30, cFileB, USUAL._NIL, 1, false, false, 34);
        AddLine(2);

        FcSay(nLineNo, nBegCol, "Schedule C In-Kind:", USUAL._NIL, 1, true, false, 34);
        FcSay(nLineNo, 30, cFileC, USUAL._NIL, 1, false, false, 34);

        // The schedule methods seek oMaster by file number, which needs this FILE order set on it
        // first.
        oMaster.SetOrder("FILE");

        // print Schedule A first...
        IDSchedA();

        // Each schedule opens, fills and closes its CSV through the shared pHandle, so the three
        // calls must run one after another, never interleaved.
        IDSchedB();

        IDSchedC();

        // The summary gets its own generic page, which also zeroes nPageTot before the closing
        // footer prints it.
        PageHeader("Detailed Summary Page");
        FcSay(nLineNo, nBegCol, "Report Covering the Period from " + DToC(dDate1) + " to " + DToC(dDate2), USUAL._NIL, 1, true, false, 34);

        AddLine(1);
        Midline(1);
        AddLine(2);

        // Each box starts one row above the current line so the heading sits inside it. Five rows
        // hold the heading, subtitle, a gap and the Number/Total line.
        DrawBox(nLineNo - 1, 30, nLineNo + 4, 65, 1);

        FcSay(nLineNo, 48, "UNITEMIZED CONTRIBUTIONS", USUAL._NIL, 3, true, false, 34);
        AddLine(1);
        // The threshold prints with two decimals and leading blanks trimmed; a threshold of 50
        // reads "50.00".
        FcSay(nLineNo, 48, "Contributions of $" + LTrim(Str3(nCThreshold, 7, 2)) + " or less this period", USUAL._NIL, 3, false, false, 32);
        AddLine(2);

        FcSay(nLineNo, 34, "Number: ", USUAL._NIL, 1, false, false, 34);
        // Counts print seven wide with no decimals and totals ten wide with two, right-aligned at
        // columns 46 and 62.
        FcSay(nLineNo, 46, ZipCodes.Functions.NtoC(nUnCCount, 7, 0), USUAL._NIL, 2, true, false, 34);

        FcSay(nLineNo, 50, "Total: ", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 62, ZipCodes.Functions.NtoC(nUnCTotal, 10, 2), USUAL._NIL, 2, true, false, 34);

        AddLine(3);

        DrawBox(nLineNo - 1, 30, nLineNo + 4, 65, 1);

        FcSay(nLineNo, 48, "UNITEMIZED EXPENDITURES", USUAL._NIL, 3, true, false, 34);
        AddLine(1);
        FcSay(nLineNo, 48, "Expenditures of less than $" + LTrim(Str3(nEThreshold, 7, 2)) + " this period", USUAL._NIL, 3, false, false, 32);
        AddLine(2);

        FcSay(nLineNo, 34, "Number: ", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 46, ZipCodes.Functions.NtoC(nUnDCount, 7, 0), USUAL._NIL, 2, true, false, 34);

        FcSay(nLineNo, 50, "Total: ", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 62, ZipCodes.Functions.NtoC(nUnDTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(3);

        // The larger box frames the Schedule A page count and the four contribution lines, each
        // two rows apart, with amounts right-aligned at column 80.
        DrawBox(nLineNo - 1, 13, nLineNo + 9, 82, 1);
        FcSay(nLineNo, 15, "Number of Schedule A pages attached: ", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 46, ZipCodes.Functions.NtoC((FLOAT)nAPages, 6, 0), USUAL._NIL, 2, true, false, 34);
        FcSay(nLineNo, 80, "Total this Period", USUAL._NIL, 2, true, false, 32);

        AddLine(2);

        FcSay(nLineNo, 15, "Contributions", USUAL._NIL, 1, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, 15, "Unitemized Contributions ($" + LTrim(Str3(nCThreshold, 7, 2)) + " and less) from top of page ", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nUnCTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(2);
        FcSay(nLineNo, 15, "Itemized Contributions (total of all Schedule A sheets)", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nItemCTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(2);
        FcSay(nLineNo, 15, "In-Kind Contributions (total of all Schedule C sheets)", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nCKTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(2);
        FcSay(nLineNo, 15, "Total Contributions ", USUAL._NIL, 1, true, false, 34);
        // Total contributions add the unitemized, itemized and in-kind totals; 120.00 + 4,500.00 +
        // 300.00 prints 4,920.00.
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nUnCTotal + nItemCTotal + nCKTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(3);

        DrawBox(nLineNo - 1, 13, nLineNo + 9, 82, 1);
        FcSay(nLineNo, 15, "Number of Schedule B pages attached: ", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 46, ZipCodes.Functions.NtoC((FLOAT)nBPages, 6, 0), USUAL._NIL, 2, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, 15, "Expenditures", USUAL._NIL, 1, true, false, 34);
        AddLine(2);
        FcSay(nLineNo, 15, "Unitemized Expenditures (less than $" + LTrim(Str3(nEThreshold, 7, 2)) + ") from top of page ", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nUnDTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, 15, "Itemized Expenditures (total of all Schedule B sheets)", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nItemDTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, 15, "In-Kind Expenditures (total of all Schedule C sheets)", USUAL._NIL, 1, false, false, 34);
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nDKTotal, 10, 2), USUAL._NIL, 2, true, false, 34);
        AddLine(2);

        FcSay(nLineNo, 15, "Total Expenditures ", USUAL._NIL, 1, true, false, 34);
        // Total expenditures are built the same way from the unitemized, itemized and in-kind
        // expenditure totals.
        FcSay(nLineNo, 80, ZipCodes.Functions.NtoC(nUnDTotal + nItemDTotal + nDKTotal, 10, 2), USUAL._NIL, 2, true, false, 34);

        // The footer receives "End of Report" as its schedule name. Any name other than "C" prints
        // only nPageTot, which this page's header reset to zero.
        PageFooter("End of Report");

        return USUAL._NIL;
    }

    /// <summary>
    /// Prints Schedule A from the "A " rows of oDclxxx, ten five-row entries a page, and writes one
    /// CSV row per entry to cFileA.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe USUAL IDSchedA(params USUAL[] args)
    {
        // pHandle is a shared field, so this method owns it from FCreate to FClose. Here the file
        // is created before the first page header is drawn.
        pHandle = (void*)FCreate(cFileA);
        int nSTA, nCAD, nSUP;

        // Column positions: the date at column 6, contributor text at 21, and amounts
        // right-aligned two columns in from nEndCol.
        nSTA = 6;
        nCAD = 21;
        nSUP = nEndCol - 2;
        // nPage restarts so this schedule's pages count from 1 in the header.
        nPage = 0;

        // The first header has no earlier page to close, hence false. Later breaks pass true so
        // the finished page's total prints before the new page.
        PageHeader("A", false);
        oDclxxx.GoTop();

        // header line for CSV file
        FWrite((IntPtr)pHandle, "CompanyName,LastName,FirstName,MiddleName,Suffix,Address,Suite,City,State,ZipCode,DateReceived,Amount,YTDAmount,ElectionType" + "\r\n");

        while (!(bool)oDclxxx.EoF)
        {
            DoEvents();
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", USUAL._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }

            // The inexact compare against "A " needs the field to begin with "A" followed by a
            // blank.
            if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "A "))
            {
                int nFL, nCo;
                // The file number goes through Val so it can seek oMaster, whose FILE order
                // IDRepPrn set.
                int nMCT = (int)Val((string)oDclxxx.FIELDGET(FormSymbols._filenum));
                // nPageCnt counts entries on the current page; PageHeader zeroes it.
                nPageCnt += 1;

                // nFL keeps the entry's first row, and every field is placed relative to it. nCo
                // is the city row: two rows down, or three when address2 is present.
                nFL = nLineNo;
                nCo = nFL + 2;

                FcSay(nFL, nSTA, DToC((DATE)oDclxxx.FIELDGET(FormSymbols._itemdate)), USUAL._NIL, 1, false, false, 22);
                FcSay(nLineNo, nCAD, oDclxxx.FIELDGET(FormSymbols._name), USUAL._NIL, 1, false, false, 22);   // name starts here
                // Memo rows ("M ") print with a parenthesised picture and stay out of nPageTot;
                // all other types add to the page total.
                if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "M "))
                {
                    // a memo entry is not added to the total
                    FnSay(nFL, nSUP, oDclxxx.FIELDGET(FormSymbols._amount), "(9,999,999.99)", 2, false, false, 22);
                }
                else
                {
                    nPageTot += (FLOAT)oDclxxx.FIELDGET(FormSymbols._amount);

                    FnSay(nFL, nSUP, oDclxxx.FIELDGET(FormSymbols._amount), "$9,999,999.99", 2, false, false, 22);
                }
                // year to date
                FnSay(nFL + 2, nSUP, oDclxxx.FIELDGET(FormSymbols._amount2), "$9,999,999.99", 2, false, false, 22);

                // The address block starts one row below the name.
                AddLine(1);
                FcSay(nFL + 1, nCAD, oDclxxx.FIELDGET(FormSymbols._address1), USUAL._NIL, 1, false, false, 22);     // address1

                if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                {
                    // The post-increment prints address2 on row nFL+2 and moves the city line to
                    // nFL+3.
                    FcSay(nCo++, nCAD, oDclxxx.FIELDGET(FormSymbols._address2), USUAL._NIL, 1, false, false, 22);     // address2, if present
                }

                FcSay(nCo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._state) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._zip), USUAL._NIL, 1, false, false, 22);

                // The X marks land on the Primary and General boxes that PageHeader drew two and
                // three rows below each slot. For the first entry at row 11, that is rows 13 and
                // 14 at column nBegCol+3.
                if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._election), "P"))
                {
                    FcSay(nFL + 2, nBegCol + 3, "X", USUAL._NIL, 1, false, false, 22);     // election primary
                }
                if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._election), "G"))
                {
                    FcSay(nFL + 3, nBegCol + 3, "X", USUAL._NIL, 1, false, false, 22);     // General Election
                }

                // An "X" in memox prints the word MEMO. Otherwise any memo text prints in the same
                // spot, so the two never overlap.
                if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._memox), "X"))
                {
                    FcSay(nFL + 3, nSUP - 12, "MEMO", USUAL._NIL, 2, false, false, 22);     // Uppercase X memo box
                }
                else if (!Empty(oDclxxx.FIELDGET(FormSymbols._memotext)))
                {
                    FcSay(nFL + 3, nSUP - 12, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._memotext)), USUAL._NIL, 2, false, false, 22);     // not a MEMO, but has a Memo
                }

                // CSV name columns. When the Instr test on the key field against "I1" holds, the
                // last, first, middle and suffix come from the oMaster record with CompanyName
                // left blank. Otherwise the whole name fills CompanyName and the four person
                // columns stay empty. Both paths emit five fields and a trailing comma.
                if (Instr((string)oDclxxx.FIELDGET(FormSymbols._key), "I1"))
                {
                    if ((bool)oMaster.Seek(nMCT, false, false))
                    {
                        FWrite((IntPtr)pHandle, "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._flast)) + "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._ffirst)) + "," +
                            ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._fmiddle)) + "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._fsuff)) + ",");
                    }
                    else
                    {
                        // A failed master lookup still fills five columns: a marker plus the
                        // printed name in CompanyName, then four empty fields.
                        FWrite((IntPtr)pHandle, "*NOT FOUND* " + ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
                    }
                }
                else
                {
                    FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
                }

                // Every text field passes through NoPunct and ends with a comma, which keeps each
                // row's column count equal to the header's fourteen.
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address2)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._zip)) + ",");
                // DToC uses the runtime's current date format. Str3 at twelve wide with two
                // decimals, after LTrim, writes 1250 as "1250.00".
                FWrite((IntPtr)pHandle, DToC((DATE)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((FLOAT)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((FLOAT)oDclxxx.FIELDGET(FormSymbols._amount2), 12, 2)) + ",");
                // Only the first letter of the election field is exported, and the CRLF ends the
                // row.
                FWrite((IntPtr)pHandle, SubStr3((string)oDclxxx.FIELDGET(FormSymbols._election), 1, 1) + "\r\n");

                // Each entry takes five rows: after an entry at 11 the next starts at 16, matching
                // the 11, 16, ... 56 slot numbers PageHeader prints.
                nLineNo = nFL + 5;
            }
            oDclxxx.Skip(1);
            oPrintBar.Advance(1);

            // The break check runs for every row, but nPageCnt only changes on "A " rows, so the
            // new page starts right after the tenth printed entry.
            if (nPageCnt == 10)
            {
                PageHeader("A", true);       // restarts with the fold line etc.
            }
        }

        // A partly filled last page still needs its total, which only a page break would otherwise
        // print.
        if (nPageCnt > 0)
        {
            PageFooter("A");
        }

        // The handle is closed here so the next schedule method can reuse pHandle for its own
        // file.
        FClose((IntPtr)pHandle);

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints Schedule B from the "B " rows of oDclxxx, ten four-row entries a page below the
    /// purpose-code legend, and writes one CSV row per entry to cFileB.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe USUAL IDSchedB(params USUAL[] args)
    {
        int nSTA, nCAD, nSUP;

        nSTA = 6;
        nCAD = 21;
        nSUP = nEndCol - 2;
        // nPage restarts for this schedule. Here the file is created before the first header, just
        // as in Schedule A.
        nPage = 0;
        pHandle = (void*)FCreate(cFileB);

        PageHeader("B", false);
        oDclxxx.GoTop();

        // header line for CSV file
        FWrite((IntPtr)pHandle, "CompanyName,LastName,FirstName,MiddleName,Suffix,Address,Suite,City,State,ZipCode,DateSpent,Amount,PurposeCode1,PurposeCode2,PurposeCode3,Explanation,SupportText,OpposeText" + "\r\n");

        while (!(bool)oDclxxx.EoF)
        {
            DoEvents();
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", USUAL._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }

            // The same two-character inexact match as Schedule A, here against "B ".
            if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "B "))
            {
                nPageCnt += 1;
                int nFL = nLineNo;
                int nMCT = (int)Val((string)oDclxxx.FIELDGET(FormSymbols._filenum));

                // The name prints on the entry's first row, and any memo text prints in
                // parentheses 24 columns in from the right edge.
                FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._name)), USUAL._NIL, 1, false, false, 22);

                if (!Empty(oDclxxx.FIELDGET(FormSymbols._memotext)))
                {
                    FcSay(nLineNo, nEndCol - 24, "(" + RTrim((string)oDclxxx.FIELDGET(FormSymbols._memotext)) + ")", USUAL._NIL, 2, false, false, 22);
                }

                AddLine(1);
                FcSay(nLineNo, nCAD, oDclxxx.FIELDGET(FormSymbols._address1), USUAL._NIL, 1, false, false, 22);
                // The item code is the purpose code that Itemize wrote for disbursement rows,
                // printed under the "Purpose Code" heading.
                FcSay(nLineNo, nEndCol - 16, oDclxxx.FIELDGET(FormSymbols._itemcode), USUAL._NIL, 1, false, false, 22);

                AddLine(1);
                // address2 is optional, and when present it pushes the city line down one row.
                if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                {
                    FcSay(nLineNo, nCAD, oDclxxx.FIELDGET(FormSymbols._address2), USUAL._NIL, 1, false, false, 22);
                    AddLine(1);
                }
                FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._state) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._zip), USUAL._NIL, 1, false, false, 22);

                // The date and amount sit on the entry's third row, nFL+2, whether or not address2
                // is present.
                FcSay(nFL + 2, nSTA, DToC((DATE)oDclxxx.FIELDGET(FormSymbols._itemdate)), USUAL._NIL, 1, false, false, 22);

                // Every B amount adds to nPageTot, whatever its type.
                nPageTot += (FLOAT)oDclxxx.FIELDGET(FormSymbols._amount);
                FnSay(nFL + 2, nSUP, oDclxxx.FIELDGET(FormSymbols._amount), "$9,999,999.99", 2, false, false, 22);

                if (Instr((string)oDclxxx.FIELDGET(FormSymbols._key), "I1"))
                {
                    if ((bool)oMaster.Seek(nMCT, false, false))
                    {
                        FWrite((IntPtr)pHandle, "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._flast)) + "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._ffirst)) + "," +
                            ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._fmiddle)) + "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._fsuff)) + ",");
                    }
                    else
                    {
                        FWrite((IntPtr)pHandle, "*NOT FOUND* " + ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
                    }
                }
                else
                {
                    FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
                }

                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address2)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._zip)) + ",");
                FWrite((IntPtr)pHandle, DToC((DATE)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((FLOAT)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");     // Amount
                // PurposeCode1 gets the trimmed item code, and the two extra commas leave
                // PurposeCode2 and PurposeCode3 empty. The memo text becomes Explanation, and the
                // final ",," leaves SupportText and OpposeText empty, giving the header's eighteen
                // columns.
                FWrite((IntPtr)pHandle, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._itemcode)) + ",,,");        // PurposeCode
                FWrite((IntPtr)pHandle, RTrim((string)oDclxxx.FIELDGET(FormSymbols._memotext)) + ",");
                FWrite((IntPtr)pHandle, ",," + "\r\n");

                // Four rows per entry: after an entry at 21 the next starts at 25, matching the
                // 21, 25, ... 57 numbers PageHeader("B") prints.
                nLineNo = nFL + 4;
            }
            // This break check runs before the skip, and it still fires right after the tenth
            // printed entry.
            if (nPageCnt == 10)
            {
                PageHeader("B", true);
            }
            oDclxxx.Skip(1);
            oPrintBar.Advance(1);
        }

        if (nPageCnt > 0)
        {
            PageFooter("B");
        }

        FClose((IntPtr)pHandle);

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints Schedule C: each "C " row of type "IK" becomes a contributor block paired with an
    /// expenditure block, four ten-row entries a page. Each entry also becomes one CSV row to
    /// cFileC holding both sides.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe USUAL IDSchedC(params USUAL[] args)
    {
        int nSTA, nCAD, nSUP, nHCIR, nFL;
        string cTrans = "";
        string mStr = "";

        // Contributor and recipient text start sixteen columns in. Contribution amounts sit two
        // columns from the right edge, and expenditure amounts sit fourteen in, at nHCIR.
        nSTA = 7;
        nCAD = nBegCol + 16;

        nSUP = nEndCol - 2;
        nHCIR = nEndCol - 14;
        nPage = 0;

        PageHeader("C", false);
        oDclxxx.GoTop();

        // Unlike A and B, the file is created after the first header has been drawn.
        pHandle = (void*)FCreate(cFileC);
        // header line for CSV file
        FWrite((IntPtr)pHandle, "ContributorCompanyName,ContributorLastName,ContributorFirstName,ContributorMiddleName,ContributorSuffix,ContributorAddress,ContributorSuite,ContributorCity,ContributorState,ContributorZipcode,RecipientCompanyName,RecipientLastName,RecipientFirstName,RecipientMiddleName,RecipientSuffix,RecipientAddress,RecipientSuite,RecipientCity,RecipientState,RecipientZipcode,InKindDate,ItemValue,YTDAmount,ElectionType,PurposeCode1,PurposeCode2,PurposeCode3,Explanation,SupportText,OpposeText" + "\r\n");

        while (!(bool)oDclxxx.EoF)
        {
            DoEvents();
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", USUAL._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }

            // Both tests must hold: the form must begin "C " and the type must match "IK".
            if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "C ") && USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
            {
                nPageCnt += 1;
                nFL = nLineNo;
                uint nRecOld;
                bool lCheck;
                string cPurp = "";
                int nCNM = (int)Val((string)oDclxxx.FIELDGET(FormSymbols._filenum));

                FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._name)), USUAL._NIL, 1, false, false, 22);
                AddLine(1);

                // Both address lines are joined with ", " because each block has only three text
                // rows.
                mStr = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address1));
                if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                {
                    mStr = mStr + ", " + AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address2));
                }

                FcSay(nLineNo, nCAD, mStr, USUAL._NIL, 1, false, false, 22);

                AddLine(1);
                FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._state) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._zip), USUAL._NIL, 1, false, false, 22);

                if (Instr((string)oDclxxx.FIELDGET(FormSymbols._key), "I1"))
                {
                    if ((bool)oMaster.Seek(nCNM, false, false))
                    {
                        FWrite((IntPtr)pHandle, "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._flast)) + "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._ffirst)) + "," +
                            ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._fmiddle)) + "," + ZipCodes.Functions.NoPunct((string)oMaster.FIELDGET(FormSymbols._fsuff)) + ",");
                    }
                    else
                    {
                        FWrite((IntPtr)pHandle, "*NOT FOUND* " + ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
                    }
                }
                else
                {
                    FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
                }

                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address2)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._zip)) + ",");
                // The recipient, amount and purpose columns are written once the expenditure side
                // has been found below.

                FcSay(nFL + 1, nSTA, DToC((DATE)oDclxxx.FIELDGET(FormSymbols._itemdate)), USUAL._NIL, 1, false, false, 22);

                nPageTot += (FLOAT)oDclxxx.FIELDGET(FormSymbols._amount);
                // The contribution amount prints one row above the entry's first line, and its YTD
                // amount on the second. For the first entry at row 20 that is rows 19 and 21,
                // beside the "Calendar Year to Date" label at 22.5.
                FnSay(nFL - 1, nSUP, oDclxxx.FIELDGET(FormSymbols._amount), "$9,999,999.99", 2, false, false, 22);
                FnSay(nFL + 1, nSUP, oDclxxx.FIELDGET(FormSymbols._amount2), "$9,999,999.99", 2, false, false, 22);

                nLineNo = nFL + 5;

                // The first seven characters of the transaction field key the search for the
                // matching expenditure row.
                cTrans = SubStr3((string)oDclxxx.FIELDGET(FormSymbols._trans), 1, 7);

                // The record number is saved because changing to TRANS order and seeking moves the
                // cursor. The GoTo below returns to this contribution row so the FORM-order walk
                // continues from it.
                nRecOld = (uint)oDclxxx.RecNo;
                lCheck = false;

                oDclxxx.SetOrder("TRANS");

                // The seek lands on the first row with this prefix, and Skip(1) moves to the row
                // after it. Only if that row also begins with the same seven characters is it
                // taken as the expenditure half.
                if ((bool)oDclxxx.Seek(cTrans, false, false))
                {
                    oDclxxx.Skip(1);

                    // Find the outgoing half of the in-kind transaction
                    if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._trans), cTrans))
                    {
                        lCheck = true;
                        FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._name)), USUAL._NIL, 1, false, false, 22);
                        AddLine(1);
                        FcSay(nLineNo, nEndCol - 6, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._itemcode)), USUAL._NIL, 1, false, false, 22);

                        mStr = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address1));
                        if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                        {
                            mStr = mStr + ", " + AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address2));
                        }

                        FcSay(nLineNo, nCAD, mStr, USUAL._NIL, 1, false, false, 22);

                        // The expenditure amount prints at nHCIR, inside the small box that
                        // PageHeader draws between the contributor and expenditure rows.
                        FnSay(nLineNo, nHCIR, oDclxxx.FIELDGET(FormSymbols._amount), "$9,999,999.99", 2, false, false, 22);
                        AddLine(1);

                        FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._state) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._zip), USUAL._NIL, 1, false, false, 22);

                        // The partner's amount goes into nPageExp, which PageFooter prints at row
                        // 59 as the page's expenditure total.
                        nPageExp += (FLOAT)oDclxxx.FIELDGET(FormSymbols._amount);
                        // WriteCRecipient reads the current oDclxxx row, here the partner, so it
                        // must run before the GoTo below returns to the contribution row.
                        WriteCRecipient();
                        cPurp = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._itemcode));
                    }
                }
                // nLineNo returns to the expenditure block's first row, nFL+5, so the fallback
                // below prints in the same rows the paired path used. For an entry at 20 those are
                // rows 25 to 27, under the "Expenditure Name" label at 24.
                nLineNo = nFL + 5;
                oDclxxx.SetOrder("FORM");
                // FORM order is restored before GoTo, so the main loop's Skip continues in the
                // order the schedule walks.
                oDclxxx.GoTo(nRecOld);

                // Without a partner row, the contribution row itself fills the expenditure block,
                // with its purpose mapped by IDPurpose, and is counted into nDKCount and nDKTotal
                // here.
                if (!lCheck)
                {
                    FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._name)), USUAL._NIL, 1, false, false, 22);
                    AddLine(1);
                    FcSay(nLineNo, nEndCol - 6, ZipCodes.Functions.IDPurpose((string)oDclxxx.FIELDGET(FormSymbols._purpose)), USUAL._NIL, 1, false, false, 22);

                    mStr = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address1));
                    if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                    {
                        mStr = mStr + ", " + AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address2));
                    }

                    FcSay(nLineNo, nCAD, mStr, USUAL._NIL, 1, false, false, 22);

                    FnSay(nLineNo, nHCIR, oDclxxx.FIELDGET(FormSymbols._amount), "$9,999,999.99", 2, false, false, 22);
                    AddLine(1);

                    FcSay(nLineNo, nCAD, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._state) + "  " + (string)oDclxxx.FIELDGET(FormSymbols._zip), USUAL._NIL, 1, false, false, 22);
                    nDKCount += (FLOAT)1;
                    nDKTotal += (FLOAT)oDclxxx.FIELDGET(FormSymbols._amount);
                    nPageExp += (FLOAT)oDclxxx.FIELDGET(FormSymbols._amount);
                    WriteCRecipient();
                    cPurp = ZipCodes.Functions.IDPurpose((string)oDclxxx.FIELDGET(FormSymbols._purpose));
                }

                // The cursor is back on the contribution row, so these columns hold its date,
                // value, YTD amount and first election letter. Then come the chosen purpose code
                // and two empty purpose columns, the memo text, and empty support and oppose
                // columns.
                FWrite((IntPtr)pHandle, DToC((DATE)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((FLOAT)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((FLOAT)oDclxxx.FIELDGET(FormSymbols._amount2), 12, 2)) + ",");
                FWrite((IntPtr)pHandle, SubStr3((string)oDclxxx.FIELDGET(FormSymbols._election), 1, 1) + ",");
                FWrite((IntPtr)pHandle, cPurp + ",,,");
                FWrite((IntPtr)pHandle, RTrim((string)oDclxxx.FIELDGET(FormSymbols._memotext)) + ",,");
                FWrite((IntPtr)pHandle, "\r\n");

                // Ten rows per entry, so entries start at 20, 30, 40 and 50, inside the four boxes
                // PageHeader("C") draws.
                nLineNo = nFL + 10;
            }
            // Four entries fill a Schedule C page.
            if (nPageCnt == 4)
            {
                PageHeader("C", true);
            }
            oDclxxx.Skip(1);
            oPrintBar.Advance(1);
        }

        if (nPageCnt > 0)
        {
            PageFooter("C");
        }

        FClose((IntPtr)pHandle);
        return lSomethingPrinted;
    }

    // writes the recipient columns of a Schedule C CSV row from the current record
    private unsafe void WriteCRecipient()
    {
        // The recipient name always fills the CompanyName column with the four person columns
        // empty. With the five address fields this emits the ten recipient columns, each followed
        // by a comma.
        FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
        FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
        FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._address2)) + ",");
        FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
        FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
        FWrite((IntPtr)pHandle, ZipCodes.Functions.NoPunct((string)oDclxxx.FIELDGET(FormSymbols._zip)) + ",");
    }

    /// <summary>
    /// Decides whether a receipt ("C") or disbursement ("D") row is itemized, updating the counters
    /// and their display controls along the way. PrinterExpose passes only rows returning true to
    /// Itemize.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cLoop", "oServer" })]
    public virtual USUAL IDSelect(params USUAL[] args)
    {
        int count = args != null ? args.Length : 0;
        USUAL cLoop = count >= 1 ? args[0] : USUAL._NIL;
        USUAL oServer = count >= 2 ? args[1] : USUAL._NIL;
        bool lRetu = true;
        bool lAgret = false;

        // Rows of any other branch are neither selected nor counted.
        if (USUAL.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
        {
            lRetu = false;
        }
        else if (Empty(Send(oServer, "FIELDGET", FormSymbols._occi)) &&
            (!USUAL.__InexactEquals(cLoop, "C") || !USUAL.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "IK")) &&
            !USUAL.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "M "))
        {
            // Reached when occi is blank and the row is neither a memo ("M ") nor, in the C loop,
            // an in-kind ("IK") row.
            lRetu = false;
        }

        if (lRetu)
        {
            // In-kind receipts get their own counters. lAgret keeps them out of the itemized
            // totals, while lRetu stays true so they still go to Itemize.
            if (USUAL.__InexactEquals(cLoop, "C") && USUAL.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "IK"))
            {
                nCKCount += (FLOAT)1;
                nCKTotal += (FLOAT)Send(oServer, "FIELDGET", FormSymbols._oamt);
                oFxCKCount.Buffer = Str2(nCKCount, 6);
                oFxCKTotal.Buffer = Str3(nCKTotal, 10, 2);
                lAgret = true;
            }
            else if (USUAL.__InexactEquals(cLoop, "D") && USUAL.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "M ") &&
                USUAL.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._ochtype), "IK"))
            {
                // Disbursement memo rows whose charge type is "IK" are counted as in-kind
                // expenditures and, like in-kind receipts, still itemized.
                nDKCount += (FLOAT)1;
                nDKTotal += (FLOAT)Send(oServer, "FIELDGET", FormSymbols._oamt);
                oFxDKCount.Buffer = Str2(nDKCount, 6);
                oFxDKTotal.Buffer = Str3(nDKTotal, 10, 2);
                lAgret = true;
            }
            else if (USUAL.__InexactEquals(cLoop, "D") && (FLOAT)Abs(Send(oServer, "FIELDGET", FormSymbols._oamt)) < nEThreshold)
            {
                // under the threshold for expenses
                lRetu = false;

                // With a 25.00 threshold, an expense of 24.99 lands here and returns false, while
                // one of exactly 25.00 stays itemized.
                nUnDCount += (FLOAT)1;
                if (USUAL.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "M "))
                {
                    nUnDTotal += (FLOAT)Send(oServer, "FIELDGET", FormSymbols._oamt);
                }

                oFxUnDCount.Buffer = Str2(nUnDCount, 6);
                oFxUnDTotal.Buffer = Str3(nUnDTotal, 10, 2);
            }
            else if (USUAL.__InexactEquals(cLoop, "C") && (FLOAT)Abs(Send(oServer, "FIELDGET", FormSymbols._oamt)) <= nCThreshold)
            {
                // With a 50.00 threshold, a 30.00 gift from a contributor whose period total
                // reaches 65.00 returns true and stays itemized; with a total of 40.00 it counts
                // as unitemized.
                lRetu = (bool)IDAggr(oServer);     // check the period total for unitemized
                if (!lRetu)
                {
                    nUnCCount += (FLOAT)1;
                    if (USUAL.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "M "))
                    {
                        nUnCTotal += (FLOAT)Send(oServer, "FIELDGET", FormSymbols._oamt);
                    }
                    oFxUnCCount.Buffer = Str2(nUnCCount, 6);
                    oFxUnCTotal.Buffer = Str3(nUnCTotal, 10, 2);
                }
            }
        }

        // Itemized rows that are not in-kind go to the C or D counters. Any loop value other than
        // "C" is treated as D.
        if (lRetu && !lAgret)
        {
            if (USUAL.__InexactEquals(cLoop, "C"))
            {
                nItemCCount += (FLOAT)1;
                if (USUAL.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "M "))
                {
                    nItemCTotal += (FLOAT)Send(oServer, "FIELDGET", FormSymbols._oamt);
                }
                oFxItemCCount.Buffer = Str2(nItemCCount, 6);
                oFxItemCTotal.Buffer = Str3(nItemCTotal, 10, 2);
            }
            else
            {
                nItemDCount += (FLOAT)1;
                if (USUAL.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "M "))
                {
                    nItemDTotal += (FLOAT)Send(oServer, "FIELDGET", FormSymbols._oamt);
                }
                oFxItemDCount.Buffer = Str2(nItemDCount, 6);
                oFxItemDTotal.Buffer = Str3(nItemDTotal, 10, 2);
            }
        }

        // Only true rows are itemized: unitemized and other-branch rows return false.
        return lRetu;
    }

    /// <summary>
    /// Computes the calendar-year-to-date figure for the current oDclxxx row. It starts from the
    /// row's own amount and adds matching receipts of the same contributor in the same year.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual USUAL IDYTD(params USUAL[] args)
    {
        FLOAT us1;
        string cFileNo = "";
        string cType = "";

        us1 = (FLOAT)0;

        // The rptform value must occur within the padded literal that holds the A and C forms; any
        // other form returns zero.
        if (Instr((string)oDclxxx.FIELDGET(FormSymbols._rptform), "A    C    "))
        {
            cFileNo = (string)oDclxxx.FIELDGET(FormSymbols._filenum);
            cType = (string)oDclxxx.FIELDGET(FormSymbols._type);
            DATE mDate = (DATE)oDclxxx.FIELDGET(FormSymbols._itemdate);
            us1 = (FLOAT)oDclxxx.FIELDGET(FormSymbols._amount);
            // _record holds the row's source record number in oRopnKsh, where the scan below
            // stops.
            uint nMRec = (uint)oDclxxx.FIELDGET(FormSymbols._record);

            // This relies on oRopnKsh being in FILE order, which PrinterExpose sets before its
            // year-to-date pass.
            oRopnKsh.Seek(cFileNo, false, false);

            // The seven-wide Str2 form must equal the stored file number exactly. The walk stops
            // at the source record, so only rows reached before it in FILE order add, and the
            // row's own amount is never counted twice.
            while (__StringEquals(Str2((FLOAT)oRopnKsh.FIELDGET(FormSymbols._oano), 7), cFileNo) &&
                USUAL.__InexactNotEquals(oRopnKsh.RecNo, nMRec) && !(bool)oRopnKsh.EoF)
            {
                // Only rows of the same calendar year and the home branch add. A December row adds
                // nothing to a January item of the next year.
                if (Year((DATE)oRopnKsh.FIELDGET(FormSymbols._odate)) == Year(mDate) &&
                    USUAL.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    // Loans ("LO") add only rows of that same type. Any other type adds every cash
                    // row (occi set) or in-kind row, so 100.00 and 75.00 earlier in the year plus
                    // this 50.00 give 225.00.
                    if (__StringEquals(cType, "LO"))
                    {
                        if (USUAL.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), cType))
                        {
                            us1 += (FLOAT)oRopnKsh.FIELDGET(FormSymbols._oamt);
                        }
                    }
                    else
                    {
                        // in-kind receipts count as their monetary counterpart
                        if (!Empty(oRopnKsh.FIELDGET(FormSymbols._occi)) || USUAL.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                        {
                            us1 += (FLOAT)oRopnKsh.FIELDGET(FormSymbols._oamt);
                        }
                    }
                }

                oRopnKsh.Skip(1);
            }
        }

        return us1;
    }

    /// <summary>
    /// Binds, in argument order, the twelve fixed-text controls that IDSelect writes to. This must
    /// happen before PrinterExpose starts its scan.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oFxUnCCount", "oFxUnCTotal", "oFxItemCCount", "oFxItemCTotal", "oFxCKCount", "oFxCKTotal", "oFxUnDCount", "oFxUnDtotal", "oFxItemDCount", "oFxItemDTotal", "oFxDKCount", "oFxDKTotal" })]
    public override USUAL InitCounters(params USUAL[] args)
    {
        int count = args != null ? args.Length : 0;
        USUAL uUnCCount = count >= 1 ? args[0] : USUAL._NIL;
        USUAL uUnCTotal = count >= 2 ? args[1] : USUAL._NIL;
        USUAL uItemCCount = count >= 3 ? args[2] : USUAL._NIL;
        USUAL uItemCTotal = count >= 4 ? args[3] : USUAL._NIL;
        USUAL uCKCount = count >= 5 ? args[4] : USUAL._NIL;
        USUAL uCKTotal = count >= 6 ? args[5] : USUAL._NIL;
        USUAL uUnDCount = count >= 7 ? args[6] : USUAL._NIL;
        USUAL uUnDTotal = count >= 8 ? args[7] : USUAL._NIL;
        USUAL uItemDCount = count >= 9 ? args[8] : USUAL._NIL;
        USUAL uItemDTotal = count >= 10 ? args[9] : USUAL._NIL;
        USUAL uDKCount = count >= 11 ? args[10] : USUAL._NIL;
        USUAL uDKTotal = count >= 12 ? args[11] : USUAL._NIL;

        this.oFxUnCCount = (XFixedText)USUAL.ToObject(uUnCCount);
        this.oFxUnCTotal = (XFixedText)USUAL.ToObject(uUnCTotal);
        this.oFxItemCCount = (XFixedText)USUAL.ToObject(uItemCCount);
        this.oFxItemCTotal = (XFixedText)USUAL.ToObject(uItemCTotal);
        this.oFxCKCount = (XFixedText)USUAL.ToObject(uCKCount);
        this.oFxCKTotal = (XFixedText)USUAL.ToObject(uCKTotal);
        this.oFxUnDCount = (XFixedText)USUAL.ToObject(uUnDCount);
        this.oFxUnDTotal = (XFixedText)USUAL.ToObject(uUnDTotal);
        this.oFxItemDCount = (XFixedText)USUAL.ToObject(uItemDCount);
        this.oFxItemDTotal = (XFixedText)USUAL.ToObject(uItemDTotal);
        this.oFxDKCount = (XFixedText)USUAL.ToObject(uDKCount);
        this.oFxDKTotal = (XFixedText)USUAL.ToObject(uDKTotal);
        return USUAL._NIL;
    }

    /// <summary>
    /// Binds the data servers, progress bar and help text passed in. It also reads the period dates
    /// and both thresholds from the parent window, zeroes the unitemized and itemized counters, and
    /// builds the three CSV paths.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public override USUAL InitValues(params USUAL[] args)
    {
        int count = args != null ? args.Length : 0;
        USUAL uMaster = count >= 1 ? args[0] : USUAL._NIL;
        USUAL uMastr2 = count >= 2 ? args[1] : USUAL._NIL;
        USUAL uMasSup = count >= 3 ? args[2] : USUAL._NIL;
        USUAL uDclxxx = count >= 4 ? args[3] : USUAL._NIL;
        USUAL uRopnKsh = count >= 5 ? args[4] : USUAL._NIL;
        USUAL uEopnKsh = count >= 6 ? args[5] : USUAL._NIL;
        USUAL uLogHis = count >= 7 ? args[6] : USUAL._NIL;
        USUAL uComKsh = count >= 8 ? args[7] : USUAL._NIL;
        USUAL uPrintBar = count >= 9 ? args[8] : USUAL._NIL;
        USUAL uFxHelp = count >= 10 ? args[9] : USUAL._NIL;

        this.oMaster = (XUseFile)USUAL.ToObject(uMaster);
        this.oMastr2 = (XUseFile)USUAL.ToObject(uMastr2);
        this.oMasSup = (XUseFile)USUAL.ToObject(uMasSup);
        this.oDclxxx = (XUseFile)USUAL.ToObject(uDclxxx);
        this.oRopnKsh = (XUseFile)USUAL.ToObject(uRopnKsh);
        this.oEopnKsh = (XUseFile)USUAL.ToObject(uEopnKsh);
        this.oLogHis = (XUseFile)USUAL.ToObject(uLogHis);
        this.oComKsh = (XUseFile)USUAL.ToObject(uComKsh);
        this.oPrintBar = (XProgressBar)USUAL.ToObject(uPrintBar);
        this.oFxHelp = (XFixedText)USUAL.ToObject(uFxHelp);

        // These dates bound the receipts and disbursements scans in PrinterExpose and appear on
        // the summary page.
        this.dDate1 = (DATE)IVarGet(USUAL.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer");
        this.dDate2 = (DATE)IVarGet(USUAL.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer");

        this.nStyle = 4;
        this.cRptState = "ID";

        this.nUnCCount = (FLOAT)0;
        this.nUnCTotal = (FLOAT)0;
        this.nItemCCount = (FLOAT)0;
        this.nItemCTotal = (FLOAT)0;
        this.nUnDCount = (FLOAT)0;
        this.nUnDTotal = (FLOAT)0;
        this.nItemDCount = (FLOAT)0;
        this.nItemDTotal = (FLOAT)0;
        // Both thresholds come from the window's entry fields as FLOAT values and stay fixed for
        // the rest of the run.
        this.nCThreshold = (FLOAT)IVarGet(USUAL.ToObject(IVarGet(oParentWD, "CThresholdSLE")), "Buffer");
        this.nEThreshold = (FLOAT)IVarGet(USUAL.ToObject(IVarGet(oParentWD, "EThresholdSLE")), "Buffer");

        // All three files share the GLOcDCLPPATH prefix; IDRepPrn lists these full paths on the
        // output page.
        cFileA = ZipCodes.Functions.GLOcDCLPPATH + "a_cont.csv";
        cFileB = ZipCodes.Functions.GLOcDCLPPATH + "b_expd.csv";
        cFileC = ZipCodes.Functions.GLOcDCLPPATH + "c_inkind.csv";

        return USUAL._NIL;
    }

    /// <summary>
    /// For disbursement rows, replaces the oDclxxx item code with a purpose code once the base
    /// itemizing has run. The code comes from the program field of the oComKsh record keyed "E"
    /// plus the old item code, or else from IDPurpose of the purpose field.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cLoop", "oXopn" })]
    public override USUAL Itemize(params USUAL[] args)
    {
        int count = args != null ? args.Length : 0;
        USUAL cLoop = count >= 1 ? args[0] : USUAL._NIL;
        USUAL oXopn = count >= 2 ? args[1] : USUAL._NIL;
        string mKey = "";
        string cS_Purpo = "";

        // The base call runs first, and the lookup then reads the item code of the oDclxxx row as
        // it stands after that call.
        base.Itemize(cLoop, oXopn);
        if (USUAL.__InexactEquals(cLoop, "D"))
        {
            // The "E" prefix is joined to the item code unchanged, including any padding the field
            // carries.
            mKey = "E" + (string)oDclxxx.FIELDGET(FormSymbols._itemcode);
            if ((bool)oComKsh.Seek(mKey, false, false))
            {
                cS_Purpo = (string)oComKsh.FIELDGET(FormSymbols._fprog);
            }
            // The fallback covers both a failed seek and a found record with a blank program
            // field.
            if (Empty(cS_Purpo))
            {
                cS_Purpo = ZipCodes.Functions.IDPurpose((string)oDclxxx.FIELDGET(FormSymbols._purpose));
            }

            // put schedule B code here
            oDclxxx.FIELDPUT(FormSymbols._itemcode, cS_Purpo);
        }

        return USUAL._NIL;
    }

    /// <summary>
    /// Prints page totals at fixed rows. Schedule C gets its expenditure total at row 59 beside
    /// "Expenditure Total:", and every schedule gets nPageTot at row 61.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cSchedule" })]
    public override USUAL PageFooter(params USUAL[] args)
    {
        int count = args != null ? args.Length : 0;
        USUAL cSchedule = count >= 1 ? args[0] : USUAL._NIL;

        if (USUAL.__InexactEquals(cSchedule, "C"))
        {
            // in kind page total
            FnSay(59, nEndCol - 14, nPageExp, "$99,999,999.99", 2, false, false, 22);
        }

        // Row 61 matches the "Total this Page:" and "Contributor Total:" labels that PageHeader
        // places there.
        FnSay(61, nEndCol - 2, nPageTot, "$99,999,999.99", 2, false, false, 22);

        return USUAL._NIL;
    }

    /// <summary>
    /// Starts a new page. It can first close the previous page with its footer, then resets the
    /// per-page counters and totals. It draws the fixed form for A, B or C, or a plain titled page
    /// for any other name, leaving nLineNo on the first entry row.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cSchedule", "lfooter" })]
    public override USUAL PageHeader(params USUAL[] args)
    {
        int count = args != null ? args.Length : 0;
        USUAL cSchedule = count >= 1 ? args[0] : USUAL._NIL;
        USUAL lFooter = count >= 2 ? args[1] : USUAL._NIL;

        // A missing footer flag is treated as false, so a lone schedule name just opens a page.
        Default(ref lFooter, false);

        // The footer must print before NewPage so the finished page's totals land on that page.
        if (USUAL.__InexactEquals(lFooter, true))
        {
            PageFooter(cSchedule);
        }

        // Each header zeroes nPageTot, nPageExp and nPageCnt, so per-page figures start fresh
        // after every break.
        NewPage();
        nPage += 1;
        nPageNo += 1;
        nPageTot = (FLOAT)0;
        nPageExp = (FLOAT)0;
        nPageCnt = 0;

        // The pixel-placed subtitle and note sit half a row lower on the printer than in preview:
        // rows 3.5 and 4.5 against 3 and 4.
        if (sOutDevice == FormSymbols._print)
        {
            HeaderTitleRow = (FLOAT)2;
            HeaderSubtitleRow = (FLOAT)3.5;
            HeaderNoteRow = (FLOAT)4.5;
        }
        else
        {
            HeaderTitleRow = (FLOAT)2;
            HeaderSubtitleRow = (FLOAT)3;
            HeaderNoteRow = (FLOAT)4;
        }

        nLineNo = 4;
        if (cSchedule == "A")
        {
            FcSayPix(HeaderTitleRow, 48, "SCHEDULE A", USUAL._NIL, 3, true, false, 45);
            FcSayPix(HeaderSubtitleRow, 48, "ITEMIZED CONTRIBUTIONS", USUAL._NIL, 3, true, false, 45);
            FcSayPix(HeaderNoteRow, 48, "of more than Fifty Dollars ($50.00) this period", USUAL._NIL, 3, false, false, 44);
            // The page number within the schedule is shown over nAPages, for example "Page 2 of
            // 3".
            FcSayPix(HeaderTitleRow, nEndCol - 1, "Page " + LTrim(Str2((FLOAT)nPage, 4)) + " of " + LTrim(Str2((FLOAT)nAPages, 4)), USUAL._NIL, 2, false, false, 42);

            DrawBox(5, nBegCol, 7, nEndCol, 1);

            nLineNo = 6;
            FcSay(nLineNo, nBegCol + 1, "Name of Candidate or Committee:", USUAL._NIL, 1, false, false, 44);
            FcSay(nLineNo, 33, ZipCodes.Functions.XBranchName(), USUAL._NIL, 1, false, false, 22);

            AddLine(3);

            FcSay(nLineNo, nBegCol + 6, "Date Received", USUAL._NIL, 3, true, false, 42);
            FcSay(nLineNo, 46, "Full Name, Mailing Address and Zip Code of Contributor", USUAL._NIL, 3, true, false, 42);
            FcSay(nLineNo, nEndCol - 6, "Cash or Check", USUAL._NIL, 3, true, false, 42);

            DrawBox(8, nBegCol, 10, nEndCol, 1);
            DrawBox(10, nBegCol, 15, nEndCol, 1);
            DrawBox(20, nBegCol, 25, nEndCol, 1);
            DrawBox(30, nBegCol, 35, nEndCol, 1);
            DrawBox(40, nBegCol, 45, nEndCol, 1);
            DrawBox(50, nBegCol, 55, nEndCol, 1);
            DrawBox(60, nBegCol, 62, nEndCol, 1);

            // The outer frame spans rows 8 to 62. The inner boxes split off a twelve-column date
            // strip at the left and a twelve-column amount strip at the right.
            DrawBox(8, nBegCol, 62, nEndCol, 1);

            DrawBox(8, nBegCol, 60, nBegCol + 12, 1);
            DrawBox(8, nEndCol - 12, 62, nEndCol, 1);

            // Ten slots are numbered at rows 11, 16, ... 56. Each has Primary and General check
            // boxes two and three rows below, where IDSchedA writes its X marks.
            HeaderBoxRow = 6;
            for (HeaderBoxIndex = 1; HeaderBoxIndex <= 10; HeaderBoxIndex++)
            {
                HeaderBoxRow += 5;
                FcSay(HeaderBoxRow, nBegCol + 14, LTrim(Str2((FLOAT)HeaderBoxIndex, 2)) + ".", USUAL._NIL, 1, false, false, 44);
                DrawCheckBox(HeaderBoxRow + 2, nBegCol + 3, 1, false);
                FcSay(HeaderBoxRow + 2, nBegCol + 5, "Primary", USUAL._NIL, 1, false, false, 44);

                DrawCheckBox(HeaderBoxRow + 3, nBegCol + 3, 1, false);
                FcSay(HeaderBoxRow + 3, nBegCol + 5, "General", USUAL._NIL, 1, false, false, 44);

                FcSay(HeaderBoxRow + 3, nEndCol - 5, "Calendar Year-To-Date", USUAL._NIL, 3, false, false, 41);
            }

            FcSay(61, 65, "Total this Page:", USUAL._NIL, 1, false, false, 44);
            FcSay(63, nEndCol, "Transfer the combined total of all Schedule A pages to the Detailed Summary on page 2 line 2.", USUAL._NIL, 2, true, false, 42);

            // The first Schedule A entry prints at row 11, the first numbered slot.
            nLineNo = 11;
        }
        else if (cSchedule == "B")
        {
            FcSayPix(HeaderTitleRow, 48, "SCHEDULE B", USUAL._NIL, 3, true, false, 45);
            FcSayPix(HeaderSubtitleRow, 48, "ITEMIZED EXPENDITURES", USUAL._NIL, 3, true, false, 45);
            FcSayPix(HeaderNoteRow, 48, "Twenty-Five Dollars ($25.00) or more this period", USUAL._NIL, 3, false, false, 44);
            FcSayPix(HeaderTitleRow, nEndCol - 1, "Page " + LTrim(Str2((FLOAT)nPage, 4)) + " of " + LTrim(Str2((FLOAT)nBPages, 4)), USUAL._NIL, 2, false, false, 42);

            DrawBox(5, nBegCol, 7, nEndCol, 1);

            nLineNo = 6;
            FcSay(nLineNo, nBegCol + 1, "Name of Candidate or Committee:", USUAL._NIL, 1, false, false, 44);
            FcSay(nLineNo, 33, ZipCodes.Functions.XBranchName(), USUAL._NIL, 1, false, false, 22);

            // The purpose-code legend fills the rows from 8 down, which is why the Schedule B
            // headings sit at row 19.
            SayPurposeCodes();

            FcSay(19, nBegCol + 6, "Date Spent", USUAL._NIL, 3, true, false, 42);
            FcSay(19, 42, "Full Name, Mailing Address and Zip Code of Recipient", USUAL._NIL, 3, true, false, 42);

            FcSay(19, nEndCol - 17, "Purpose Code", USUAL._NIL, 3, true, false, 42);
            FcSay(19, nEndCol - 6, "Cash or Check", USUAL._NIL, 3, true, false, 42);

            DrawBox(20, nBegCol, 24, nEndCol, 1);
            DrawBox(28, nBegCol, 32, nEndCol, 1);
            DrawBox(36, nBegCol, 40, nEndCol, 1);
            DrawBox(44, nBegCol, 48, nEndCol, 1);
            DrawBox(52, nBegCol, 56, nEndCol, 1);
            DrawBox(60, nBegCol, 62, nEndCol, 1);

            DrawBox(20, nBegCol, 60, nBegCol + 12, 1);

            DrawBox(20, nEndCol - 22, 60, nEndCol - 12, 1);

            DrawBox(20, nEndCol - 12, 62, nEndCol, 1);

            // The Schedule B slot numbers fall at rows 21, 25, ... 57, four rows apart to match
            // IDSchedB's entry height.
            HeaderBoxRow = 17;
            for (HeaderBoxIndex = 1; HeaderBoxIndex <= 10; HeaderBoxIndex++)
            {
                HeaderBoxRow += 4;
                FcSay(HeaderBoxRow, nBegCol + 14, LTrim(Str2((FLOAT)HeaderBoxIndex, 2)) + ".", USUAL._NIL, 1, false, false, 44);
            }

            FcSay(61, 65, "Total this Page:", USUAL._NIL, 1, false, false, 44);
            FcSay(63, nEndCol, "Transfer the combined total of all Schedule B pages to the Detailed Summary on page 2 line 7.", USUAL._NIL, 2, true, false, 42);

            // The first Schedule B entry prints at row 21.
            nLineNo = 21;
        }
        else if (cSchedule == "C")
        {
            FcSayPix(HeaderTitleRow, 48, "SCHEDULE C", USUAL._NIL, 3, true, false, 45);
            FcSayPix(HeaderSubtitleRow, 48, "IN-KIND CONTRIBUTIONS and EXPENDITURES", USUAL._NIL, 3, true, false, 45);
            // The Schedule C page count is taken from nCPages.
            FcSayPix(HeaderTitleRow, nEndCol - 1, "Page " + LTrim(Str2((FLOAT)nPage, 4)) + " of " + LTrim(Str2((FLOAT)nCPages, 4)), USUAL._NIL, 2, false, false, 42);

            DrawBox(5, nBegCol, 7, nEndCol, 1);

            nLineNo = 6;
            FcSay(nLineNo, nBegCol + 1, "Name of Candidate or Committee:", USUAL._NIL, 1, false, false, 44);
            FcSay(nLineNo, 33, ZipCodes.Functions.XBranchName(), USUAL._NIL, 1, false, false, 22);

            SayPurposeCodes();

            // Four entry boxes ten rows apart. The smaller boxes on the right separate each
            // entry's contributor amount from its expenditure amount.
            DrawBox(18, nBegCol, 23, nEndCol, 1);
            DrawBox(28, nBegCol, 33, nEndCol, 1);
            DrawBox(38, nBegCol, 43, nEndCol, 1);
            DrawBox(48, nBegCol, 53, nEndCol, 1);

            DrawBox(23, nEndCol - 24, 28, nEndCol - 12, 1);
            DrawBox(33, nEndCol - 24, 38, nEndCol - 12, 1);
            DrawBox(43, nEndCol - 24, 48, nEndCol - 12, 1);

            DrawBox(18, nBegCol, 58, nBegCol + 14, 1);

            DrawBox(18, nEndCol - 12, 58, nEndCol, 1);

            DrawBox(53, nEndCol - 24, 60, nEndCol - 12, 1);

            DrawBox(53, nBegCol, 58, nEndCol, 1);

            DrawBox(60, nEndCol - 12, 62, nEndCol, 1);

            // Entry numbers print at rows 19, 29, 39 and 49, one per box.
            HeaderBoxRow = 19;
            for (HeaderBoxIndex = 1; HeaderBoxIndex <= 4; HeaderBoxIndex++)
            {
                FcSay(HeaderBoxRow, nBegCol + 2, Str2((FLOAT)HeaderBoxIndex, 1) + ".", USUAL._NIL, 1, false, false, 34);
                HeaderBoxRow += 10;
            }

            HeaderBoxRow = 19;
            for (HeaderBoxIndex = 1; HeaderBoxIndex <= 4; HeaderBoxIndex++)
            {
                FcSay(HeaderBoxRow, nBegCol + 16, "Contributor Name, Mailing Address and Zip Code", USUAL._NIL, 1, true, false, 42);
                HeaderBoxRow += 10;
            }

            // The half-row pixel positions put each year-to-date label just below the YTD amount
            // that IDSchedC prints on the entry's second row.
            FcSayPix(22.5, nEndCol - 6, "Calendar Year to Date", USUAL._NIL, 3, false, false, 30);
            FcSayPix(32.5, nEndCol - 6, "Calendar Year to Date", USUAL._NIL, 3, false, false, 30);
            FcSayPix(42.5, nEndCol - 6, "Calendar Year to Date", USUAL._NIL, 3, false, false, 30);
            FcSayPix(52.5, nEndCol - 6, "Calendar Year to Date", USUAL._NIL, 3, false, false, 30);

            // Expenditure labels sit at rows 24, 34, 44 and 54, one row above where IDSchedC
            // starts each expenditure block.
            HeaderBoxRow = 24;
            for (HeaderBoxIndex = 1; HeaderBoxIndex <= 4; HeaderBoxIndex++)
            {
                FcSay(HeaderBoxRow, nBegCol + 16, "Expenditure Name, Mailing Address and Zip Code", USUAL._NIL, 1, true, false, 42);
                HeaderBoxRow += 10;
            }

            HeaderBoxRow = 24;
            for (HeaderBoxIndex = 1; HeaderBoxIndex <= 4; HeaderBoxIndex++)
            {
                FcSay(HeaderBoxRow, nEndCol - 6, "Purpose Code", USUAL._NIL, 3, false, false, 42);
                HeaderBoxRow += 10;
            }

            FcSay(59, nEndCol - 26, "Expenditure Total:", USUAL._NIL, 2, true, false, 44);
            FcSay(61, nEndCol - 14, "Contributor Total:", USUAL._NIL, 2, true, false, 44);

            // The first Schedule C entry prints at row 20.
            nLineNo = 20;
        }
        else
        {
            // A generic page raises nPageNo once more and zeroes nPageCnt. It prints the given
            // name as a title at left, the upper-cased branch name at right and a rule at row 3,
            // with body text from row 4.
            nPageNo += 1;
            nPageCnt = 0;

            FcSay(2, nBegCol, cSchedule, USUAL._NIL, 1, true, false, 35);
            FcSay(2, nEndCol, Upper(RTrim(ZipCodes.Functions.XBranchName())), USUAL._NIL, 2, false, false, 34);
            DrawLine(3, nBegCol, 3, nEndCol, 1);
            nLineNo = 4;
        }
        return USUAL._NIL;
    }

    /// <summary>
    /// Runs the data passes, then prints. Receipts in the period go through IDSelect and Itemize,
    /// year-to-date amounts go into oDclxxx, disbursements follow the same way, and IDRepPrn
    /// produces the pages.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override USUAL PrinterExpose(params USUAL[] args)
    {
        // Every later FcSay relies on these column bounds: text from column 4, right edge at 95.
        ReCalc(96);
        nEndCol = 95;
        nBegCol = 4;

        // The progress range comes from two soft seeks. The first gives the first key number, and
        // seeking the day after dDate2 lands just past the period, so one step back reaches the
        // last row. With a first key of 120 and a landing on 151, the range is 1 to 31. If both
        // seeks give the same key, no step back is taken.
        oRopnKsh.SetOrder("DATE");
        oRopnKsh.Seek(DToS(dDate1), true, false);
        uint nFirstKey = (uint)oRopnKsh.OrderKeyNo();

        oRopnKsh.Seek(DToS(dDate2 + 1), true, false);
        if (USUAL.__InexactNotEquals(oRopnKsh.OrderKeyNo(), nFirstKey))
        {
            oRopnKsh.Skip(-1);
        }

        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new USUAL(new VO.Range(1, oRopnKsh.OrderKeyNo() - (USUAL)nFirstKey + 1));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // The second soft seek moved the cursor, so the walk re-seeks to the period start.
        oRopnKsh.Seek(DToS(dDate1), true, false);

        oFxHelp.CurrentText = "Searching Receipts File.";

        // The walk stops at the first row dated after dDate2 or at end of file, and a cancel
        // returns at once.
        while ((DATE)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
        {
            if (USUAL.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }
            // IDSelect both counts the row and decides whether Itemize sees it.
            if ((bool)IDSelect("C", new USUAL(oRopnKsh)))
            {
                Itemize("C", new USUAL(oRopnKsh));
            }

            oPrintBar.Advance(1);
            oRopnKsh.Skip(1);
        }

        // FILE order is set here because IDYTD seeks oRopnKsh by file number.
        oRopnKsh.SetOrder("FILE");
        oFxHelp.CurrentText = "Calculating year-to-date amounts.";
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new USUAL(new VO.Range(1, oDclxxx.RecCount));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        oDclxxx.GoTop();
        while (!(bool)oDclxxx.EoF)
        {
            // In-kind rows on a form beginning "A" are deleted when their absolute amount is at or
            // under nCThreshold. Other A and C rows get their year-to-date figure stored in
            // amount2.
            if (USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK") && USUAL.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "A") &&
                (FLOAT)Abs(oDclxxx.FIELDGET(FormSymbols._amount)) <= nCThreshold)
            {
                oDclxxx.Delete();
            }
            else if (Instr((string)oDclxxx.FIELDGET(FormSymbols._rptform), "A    C    "))
            {
                FLOAT us1 = (FLOAT)IDYTD();

                oDclxxx.FIELDPUT(FormSymbols._amount2, us1);    // "YTD"
            }
            oDclxxx.Skip(1);
            oPrintBar.Advance(1);
        }

        // The disbursement range is found with the same two soft seeks used for receipts.
        oEopnKsh.SetOrder("DATE");
        oEopnKsh.Seek(DToS(dDate1), true, false);
        nFirstKey = (uint)oEopnKsh.OrderKeyNo();

        oEopnKsh.Seek(DToS(dDate2 + 1), true, false);
        if (USUAL.__InexactNotEquals(oEopnKsh.OrderKeyNo(), nFirstKey))
        {
            oEopnKsh.Skip(-1);
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new USUAL(new VO.Range(1, oEopnKsh.OrderKeyNo() - (USUAL)nFirstKey + 1));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        oEopnKsh.Seek(DToS(dDate1), true, false);

        oFxHelp.CurrentText = "Searching Disbursements File.";

        while ((DATE)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
        {
            if (USUAL.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }
            // Rows whose occi is "M" are rewritten under a record lock before IDSelect sees them:
            // type "M", occi blank and charge type "PD". A blank occi then no longer drops them,
            // since their type now matches "M ".
            if (USUAL.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._occi), "M"))
            {
                oEopnKsh.RecLock();
                oEopnKsh.FIELDPUT(FormSymbols._otype, "M");
                oEopnKsh.FIELDPUT(FormSymbols._occi, Space(1));
                oEopnKsh.FIELDPUT(FormSymbols._ochtype, "PD");
                oEopnKsh.UnLock();
            }

            if ((bool)IDSelect("D", new USUAL(oEopnKsh)))
            {
                Itemize("D", new USUAL(oEopnKsh));

                // A row with charge type "M " has companion rows under the same transaction
                // number. They are found in TRANS order with the seven-wide number plus "X", and
                // each is itemized without going through IDSelect.
                if (USUAL.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._ochtype), "M "))
                {
                    uint oCurr = (uint)oEopnKsh.RecNo;
                    uint mooKey = (uint)oEopnKsh.FIELDGET(FormSymbols._otrans);
                    oEopnKsh.SetOrder("TRANS");

                    if ((bool)oEopnKsh.Seek(Str2((FLOAT)mooKey, 7) + "X", false, false))
                    {
                        while (USUAL.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._otrans), mooKey) && !(bool)oEopnKsh.EoF)
                        {
                            Itemize("D", new USUAL(oEopnKsh));

                            oEopnKsh.Skip(1);
                        }
                    }
                    // Date order is restored before GoTo, so the next Skip continues the period
                    // walk from the row that started the detour.
                    oEopnKsh.SetOrder("DATE");
                    oEopnKsh.GoTo(oCurr);    // return to date order
                }
            }

            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }

        oFxHelp.CurrentText = "Generating Report.";

        // The bar is reset to the oDclxxx record count, because the schedule methods advance it
        // once per row they walk.
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new USUAL(new VO.Range(1, oDclxxx.RecCount));
        oPrintBar.Position = 1;
        oPrintBar.Show();
        IDRepPrn();

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints the purpose-code legend shared by Schedules B and C: a title at row 8, then nine
    /// lines of two codes each. Each line has the bold letter and its text three columns to the
    /// right, in a left column and a second column at 48.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual USUAL SayPurposeCodes(params USUAL[] args)
    {
        nLineNo = 8;
        FcSay(nLineNo, nBegCol + 1, "Purpose Codes", USUAL._NIL, 1, true, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "A", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "All Travel Expenses (Airfare, Fuel, Lodging & Mileage)", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "N", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Newspaper & Other Periodical Advertising", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "B", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "Broadcast Advertising (Radio, TV & Internet)", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "O", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Other Advertising (Yard Signs, Buttons, etc.)", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "C", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "Contributions to Candidates & PACs", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "P", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Postage", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "D", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "Donations & Gifts", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "S", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Surveys & Polls", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "E", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "Event Expenses", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "T", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Tickets (Events)", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "F", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "Food & Refreshments", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "U", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Utilities", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "G", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "General Operational Expenses", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "W", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Wages, Salaries, Benefits & Bonuses", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "L", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "Literature, Brochures, Printing", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "Y", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Petition Circulators", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        FcSay(nLineNo, nBegCol + 3, "M", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, nBegCol + 6, "Management Services", USUAL._NIL, 1, false, false, 42);
        FcSay(nLineNo, 48, "Z", USUAL._NIL, 1, true, false, 42);
        FcSay(nLineNo, 51, "Preparation & Production of Advertising", USUAL._NIL, 1, false, false, 42);
        AddLine(1);
        return USUAL._NIL;
    }
}
