/*
 * Lays out two report pages from running totals already held on the report object: a summary of
 * receipts and expenses, then a status report that carries balances forward from previous-report
 * figures. NYSummary works out three subtotals first. For each page it then starts a new page,
 * draws the border, resets the page counters and prints the shared header block of election year,
 * filer ID and period dates. The title and header values sit on the whole-row nLineNo and print
 * with FcSay, while rows below the header sit on the fractional fLineNo and print with FcSayPix.
 * Nothing is accumulated here, so the schedule totals and previous-report amounts must be filled
 * in before the call.
 */
using XSharp;
using XSharp.RT;
using Usual = XSharp.__Usual;
using Float = XSharp.__Float;

public partial class NYRepPrint : StateRepPrint
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual Usual NYSummary(params Usual[] _arg)
    {
        Usual Nil = Usual._NIL;
        Float A_Total = nATotal + nBTotal + nCTotal + nDTotal;
        Float EToP_Total = nETotal + nGTotal + nITotal + nLTotal + nPTotal;
        Float FToQ_Total = nFTotal + nDTotal + nHTotal + nJTotal + nMTotal + nQTotal;
        // Page setup: a fresh page with a border out to nMaxLin by nMaxUnt, the row counter back
        // at 2, both page numbers stepped up and the page-level counters nPageTot and nPageCnt
        // cleared.
        NewPage();
        DrawBox(1, 2, this.nMaxLin, this.nMaxUnt, 0.5);
        nLineNo = 2;
        nPage = checked(nPage + 1);
        nPageNo = checked(nPageNo + 1);
        nPageTot = 0;
        nPageCnt = 0;
        FcSay(nLineNo, 49, "SUMMARY OF RECEIPTS / EXPENSES", Nil, 3, true, false, 35);
        AddLine(1);
        // The caption row is fixed at 3.25 rather than taken from nLineNo, so it stays put if the
        // title block above it changes height.
        fLineNo = 3.25;
        // The frames around the header fields are drawn only when output goes to the printer, and
        // other devices get the same text without them. The inner box sets off the filer ID column
        // inside the outer one.
        if (sOutDevice == FormSymbols._print)
        {
            DrawBox(nLineNo, 5, checked(nLineNo + 2), 94, 0.5);
            DrawBox(nLineNo, 27, checked(nLineNo + 2), 48, 0.5);
        }
        FcSayPix(fLineNo, 6, "ELECTION YEAR", Nil, 1, false, false, 30);
        FcSayPix(fLineNo, 28, "FILER ID", Nil, 1, false, false, 30);
        FcSayPix(fLineNo, 51, "REPORT PERIOD DATES", Nil, 1, false, false, 30);
        AddLine(1);
        // Values go one row below their captions, one column further right; the period shows both
        // dates joined by " to ".
        FcSay(nLineNo, 7, cElectYear, Nil, 1, false, false, 22);
        FcSay(nLineNo, 29, cCmteID, Nil, 1, false, false, 22);
        FcSay(nLineNo, 52, Functions.DToC(dDate1) + " to " + Functions.DToC(dDate2), Nil, 1, false, false, 21);
        AddLine(3);
        FcSay(nLineNo, 5, "1. OPENING BALANCE – Must be the same as line 7 of your previous report", Nil, 1, true, false, 34);
        FcSay(nLineNo, 92, Functions.Transform(nAmtFwd, "999,999,999.99"), Nil, 2, false, false, 22);
        fLineNo = checked(nLineNo + 2);
        FcSayPix(fLineNo, 5, "2. CONTRIBUTIONS", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "2a) SCHEDULE A – Individuals - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nATotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "2b) SCHEDULE B – Corporations - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nBTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "2c) SCHEDULE C – Other - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nCTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "2d) SCHEDULE D – In-Kind - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nDTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "2e) TOTAL Contributions (add 2a through 2b", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 72, Functions.Transform(A_Total, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 5, "3. MISCELLANEOUS RECEIPTS", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "3a) SCHEDULE E- Other receipts - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nETotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "3b) SCHEDULE G – Transfers in - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nGTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "3c) SCHEDULE I – Loans received - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nITotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "3d) SCHEDULE – L – Expenditure refunds - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nLTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "3e) SCHEDULE – P – Housekeeping receipts - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nPTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "3f) TOTAL Miscellaneous Receipts (add 3a through 3e)", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 72, Functions.Transform(EToP_Total, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "4. TOTAL RECEIPTS THIS PERIOD (add 2e and 3f)", Nil, 1, true, false, 34);
        FcSayPix(fLineNo, 92, Functions.Transform(checked(A_Total + EToP_Total), "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "5. TOTAL (add line 1 and line 4)", Nil, 1, true, false, 34);
        FcSayPix(fLineNo, 92, Functions.Transform(checked(nAmtFwd + A_Total + EToP_Total), "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "6. EXPENSES", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "6a) SCHEDULE F – Disbursements - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nFTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "6b) SCHEDULE D total – (offset)", Nil, 1, false, false, 32);
        // The schedule D total is shown again as an expense, offsetting the in-kind amount counted
        // in 2d.
        FcSayPix(fLineNo, 62, Functions.Transform(nDTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "6c) SCHEDULE H – Transfers out - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nHTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "6d) SCHEDULE J – Loans repaid - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nJTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "6e) SCHEDULE M – Contribution refunds - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nMTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "6f) SCHEDULE Q – Housekeeping expenses - total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 62, Functions.Transform(nQTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "6g) TOTAL Expenses this period (add 6a through 6f)", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(FToQ_Total, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "7. BALANCE AT END OF PERIOD (subtract line 6g from line 5)", Nil, 1, true, false, 34);
        FcSayPix(fLineNo, 92, Functions.Transform(checked(nAmtFwd + A_Total + EToP_Total - FToQ_Total), "999,999,999.99"), Nil, 2, false, false, 22);
        // The status page repeats the same page setup and header block, so both pages carry the
        // election year, filer ID and dates.
        NewPage();
        DrawBox(1, 2, this.nMaxLin, this.nMaxUnt, 0.5);
        nLineNo = 2;
        nPage = checked(nPage + 1);
        nPageNo = checked(nPageNo + 1);
        nPageTot = 0;
        nPageCnt = 0;
        FcSay(nLineNo, 49, "STATUS REPORT", Nil, 3, true, false, 35);
        AddLine(1);
        fLineNo = 3.25;
        if (sOutDevice == FormSymbols._print)
        {
            DrawBox(nLineNo, 5, checked(nLineNo + 2), 94, 0.5);
            DrawBox(nLineNo, 27, checked(nLineNo + 2), 48, 0.5);
        }
        FcSayPix(fLineNo, 6, "ELECTION YEAR", Nil, 1, false, false, 30);
        FcSayPix(fLineNo, 28, "FILER ID", Nil, 1, false, false, 30);
        FcSayPix(fLineNo, 51, "REPORT PERIOD DATES", Nil, 1, false, false, 30);
        AddLine(1);
        FcSay(nLineNo, 7, cElectYear, Nil, 1, false, false, 22);
        FcSay(nLineNo, 29, cCmteID, Nil, 1, false, false, 22);
        FcSay(nLineNo, 52, Functions.DToC(dDate1) + " to " + Functions.DToC(dDate2), Nil, 1, false, false, 21);
        // There is no AddLine gap here, so section 8 starts two rows below the header values, and
        // every status amount prints in column 92.
        fLineNo = checked(nLineNo + 2);
        FcSayPix(fLineNo, 5, "8. STATUS OF CONTRIBUTIONS", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "8a) Contributions received, from line 8e of your previous report *", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevCont, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "8b) Contributions received this period, line 2e", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(A_Total, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "8c) TOTAL, line 8a plus 8b", Nil, 1, false, false, 32);
        // 8c adds previous-report contributions to this period's 2e; for example 500 + 185 = 685.
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevCont + A_Total, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "8d) Contributions refunded, from this summary, line 6e", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nMTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "8e) TOTAL contributions to date (line 8c minus 8d)", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(checked(nPrevCont + A_Total - nMTotal), "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "9. STATUS OF CAMPAIGN EXPENSES", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "9a) Campaign expenses paid, from line 9f of your previous report*", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevExp, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "9b) Campaign expenses this period, line 6a", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nFTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "9c) In-Kind offset, Schedule D total", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nDTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "9d) TOTAL add lines 9a through 9c", Nil, 1, false, false, 32);
        // 9d includes nDTotal, so in-kind contributions count as campaign expenses; previous 400,
        // F 250 and D 10 give 660.
        FcSayPix(fLineNo, 92, Functions.Transform(checked(nPrevExp + nFTotal + nDTotal), "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "9e) Refunds of campaign expenses, from this summary, line 3d", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nLTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "9f) SUB-TOTAL campaign expenses to date (line 9d minus 9e)", Nil, 1, false, false, 32);
        // 9f takes out the schedule L expense refunds; for example 660 - 15 = 645.
        FcSayPix(fLineNo, 92, Functions.Transform(checked(nPrevExp + nFTotal + nDTotal - nLTotal), "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "9g) Outstanding liabilities (Schedule N total, excluding loans)", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nNTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        // The 9h amount is built inline from the raw totals rather than from the printed 9f
        // figure, adding nNTotal; for example 645 + 30 = 675.
        FcSayPix(fLineNo, 92, Functions.Transform(checked(nPrevExp + nFTotal + nDTotal + nNTotal - nLTotal), "999,999,999.99"), Nil, 2, false, false, 22);
        FcSayPix(fLineNo, 10, "9h) Total Campaign Expenses to date (line 9f plus line 9g)", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(checked(nPrevExp + nFTotal + nDTotal + nNTotal - nLTotal), "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        // The allocation section prints headings only, and the FLineAdd(4) below its column
        // captions leaves blank room beneath them.
        FcSayPix(fLineNo, 5, "9i) EXPENSE ALLOCATION SECTION (Schedule R of Electronic Filing System Software (EFS))",
            Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "Candidate Name Office/District Election Year $ Amount", Nil, 1, false, false, 32);
        FLineAdd(4);
        FcSayPix(fLineNo, 5, "TOTAL AMOUNT ALLOCATED (please use additional pages if necessary)", Nil, 1, true, false, 34);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "10. STATUS OF LOANS MADE", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "10a) Loans made to date, from line 10f of your previous report", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevLoan, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "10b) Loans made this period, from your records", Nil, 1, false, false, 32);
        // The rows for loans made this period, repaid and forgiven print zero literals, so 10c and
        // 10f both come out equal to nPrevLoan.
        FcSayPix(fLineNo, 92, Functions.Transform((Float)0, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "10c) TOTAL, line 10a plus 10b", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevLoan + (Float)0, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "10d) Amounts included in 10c above, which were repaid this period", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform((Float)0, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "10e) Amounts included in 10c above, which were forgiven this period", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform((Float)0, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "10f) Balance of loans made to date (line 10c minus 10d and 10e)", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevLoan + (Float)0 - (Float)0 - (Float)0, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "11. STATUS OF HOUSEKEEPING RECEIPTS", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "11a) Housekeeping receipts ONLY, from line 11c of your previous report", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevHouseKCont, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "11b) Housekeeping receipts this period, from this summary, line 3e", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "11c) TOTAL housekeeping receipts to date, (line 11a plus 11b)", Nil, 1, false, false, 32);
        // 11c adds previous housekeeping receipts to this period's schedule P; for example 300 +
        // 50 = 350.
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevHouseKCont + nPTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(2);
        FcSayPix(fLineNo, 5, "12. STATUS OF HOUSEKEEPING EXPENSES", Nil, 1, true, false, 34);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "12a) Housekeeping expenses ONLY, from line 12c of your previous report", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevHouseKExp, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "12b) Housekeeping expenses this period, from this summary, line 6f", Nil, 1, false, false, 32);
        FcSayPix(fLineNo, 92, Functions.Transform(nQTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        FLineAdd(1.5);
        FcSayPix(fLineNo, 10, "12c) TOTAL housekeeping expenses to date (line 12a plus 12b)", Nil, 1, false, false, 32);
        // 12c does the same for housekeeping expenses, using schedule Q.
        FcSayPix(fLineNo, 92, Functions.Transform(nPrevHouseKExp + nQTotal, "999,999,999.99"), Nil, 2, false, false, 22);
        // Returns Nil in all cases; the caller gets nothing back besides the drawn pages.
        return Nil;
    }
}
