/*
 * Builds a campaign disclosure report for the current branch from the receipts table (oRopnKsh)
 * and the expenses table (oEopnKsh). InitCounters seeds the starting balance, prior-period
 * figures, election settings and the on-screen total controls, so it has to run before
 * PrinterExpose. PrinterExpose scans both tables by date, adds each qualifying row to totals held
 * in fields, refreshes those controls and passes the row to Itemize. It then calls LoanCheck,
 * SummaryCSV and PrintCampaignReport. PrintCampaignReport walks the itemized rows in oDclxxx,
 * printing each one and writing it to contributions.csv or expenses.csv.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public class AKRepPrint : StateRepPrint
{
    /// <summary>
    /// Read from the parent window's ElDateSLE in InitCounters. SayElection uses only its year; the
    /// printed header and summary.csv show the full date.
    /// </summary>
    private __Date dElDate;
    /// <summary>
    /// One-letter code from ElectionRBG. G, P, M and O are the only values the Say methods map; any
    /// other value yields empty text.
    /// </summary>
    private string cElection = "";
    /// <summary>
    /// Code from ReportRBG, mapped by SayRptType. Unmatched codes print as empty text.
    /// </summary>
    private string cReport = "";

    /// <summary>
    /// Display controls passed into InitCounters. PrinterExpose rewrites their Buffer with the
    /// "9999999.99" picture after each included row.
    /// </summary>
    private XFixedText oFxDCampTotal;
    private XFixedText oFxCCampTotal;
    private XFixedText oFxBalance;

    /// <summary>
    /// Campaign-to-date totals. They are seeded from the last-period inputs in InitCounters and
    /// then grow with every included row during PrinterExpose.
    /// </summary>
    private __Float nDCampTotal;
    private __Float nCCampTotal;
    /// <summary>
    /// Prior-period figures printed in the "Last Period" column. Nothing in this class changes them
    /// after InitCounters.
    /// </summary>
    private __Float nLastRcpt;
    private __Float nLastDisb;
    /// <summary>
    /// Receipts whose _oano matches nCandidate. nCandTotal and nCampCand are both zeroed in
    /// InitCounters and increased together in PrinterExpose; the printed report shows nCandTotal,
    /// and summary.csv writes both.
    /// </summary>
    private __Float nCandTotal;
    private __Float nCampCand;
    /// <summary>
    /// Sum of in-kind ("IK") receipts. These amounts go to this total and to nInkTotal, never to
    /// nBalance.
    /// </summary>
    private __Float nCampInk;
    /// <summary>
    /// Starts at the amount brought forward. Each included non-in-kind receipt adds to it, and each
    /// included expense with a non-empty _occi subtracts from it.
    /// </summary>
    private __Float nBalance;

    /// <summary>
    /// Handles returned by FCreate. Each one is created, written and closed inside a single method.
    /// </summary>
    private IntPtr pCampaign;
    private IntPtr pCont;
    private IntPtr pDebt;
    private IntPtr pExpd;
    private IntPtr pSummary;

    public AKRepPrint(params __Usual[] args) : base(args)
    {
    }

    /// <summary>
    /// Prints a summary page followed by itemized contribution and expense sections, writing each
    /// itemized row to CSV as it is printed. It returns lSomethingPrinted if the user aborts and
    /// NIL after the footer otherwise.
    /// </summary>
    public virtual __Usual PrintCampaignReport(params __Usual[] args)
    {
        uint nRecord;
        string cKind = "";
        string cDescription = "";
        string cPayMethod = "";

        PageHeader("Campaign Disclosure Statement -- SUMMARY", true);
        // Every label/value pair prints the label at nBegCol and the value at column 20 before
        // AddLine(1) moves down, so the labels read as one aligned column.
        FcSay(nLineNo, nBegCol, "Reporting Period from " + DToC(dDate1) + " to " + DToC(dDate2), __Usual._NIL, 1, true, false, 34);
        AddLine(1);
        Midline(1);

        FcSay(nLineNo, nBegCol, "Report        ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, SayRptType(), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Filer_Type    ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, GLOlCANDIDATE ? "Candidate" : "Group", __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Filer_Name    ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Address       ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20street)), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "City          ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "State         ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20st)), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Zip           ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip)), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Office        ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, XSayOffice((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fofccode), GLOcBRNSTATE), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Election      ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, SayElection(), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Election Date ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, DToC(dElDate), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "District      ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, AllTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fdistrict)), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Municipality  ", __Usual._NIL, 1, true, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Election_Type ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, SayElectType(), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Zero_Report   ", __Usual._NIL, 1, true, false, 34);
        // Shows "Yes" only when period receipts, disbursements and in-kind amounts add up to zero.
        // SummaryCSV writes the same test as "1"/"0".
        FcSay(nLineNo, 20, nRcptTotal + nDisbTotal + nInkTotal == 0 ? "Yes" : "No", __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Final_Report  ", __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 20, "No", __Usual._NIL, 1, false, false, 34);
        AddLine(3);
        Midline(1);

        // Headings use alignment 2 at columns 56, 72 and nEndCol; the amount rows below use the
        // same columns so figures line up under their headings.
        FcSay(nLineNo, 56, "This Period", __Usual._NIL, 2, false, false, 32);
        FcSay(nLineNo, 72, "Last Period", __Usual._NIL, 2, false, false, 32);
        FcSay(nLineNo, nEndCol, "Campaign to Date", __Usual._NIL, 2, false, false, 32);
        AddLine(1);
        Midline(1);

        FcSay(nLineNo, nBegCol, "Starting Balance: ", __Usual._NIL, 1, true, false, 34);
        // The starting balance is a single figure, so it appears only in the This Period column.
        FnSay(nLineNo, 56, nAmtFwd, "9,999,999.99", 2, false, false, 34);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Contributions: ", __Usual._NIL, 1, true, false, 34);
        FnSay(nLineNo, 56, nRcptTotal, "9,999,999.99", 2, false, false, 34);
        FnSay(nLineNo, 72, nLastRcpt, "9,999,999.99", 2, false, false, 34);
        FnSay(nLineNo, nEndCol, nCCampTotal, "9,999,999.99", 2, false, false, 34);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Candidate Money: ", __Usual._NIL, 1, true, false, 34);
        FnSay(nLineNo, 40, nCandTotal, "9,999,999.99", 2, false, false, 34);
        FnSay(nLineNo, 88, nCandTotal, "9,999,999.99", 2, false, false, 34);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "In-Kind Contributions: ", __Usual._NIL, 1, true, false, 34);
        FnSay(nLineNo, 40, nInkTotal, "9,999,999.99", 2, false, false, 34);
        FnSay(nLineNo, 88, nCampInk, "9,999,999.99", 2, false, false, 34);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Expenditures: ", __Usual._NIL, 1, true, false, 34);
        FnSay(nLineNo, 56, nDisbTotal, "9,999,999.99", 2, false, false, 34);
        FnSay(nLineNo, 72, nLastDisb, "9,999,999.99", 2, false, false, 34);
        FnSay(nLineNo, nEndCol, nDCampTotal, "9,999,999.99", 2, false, false, 34);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Current Bank Balance: ", __Usual._NIL, 1, true, false, 34);
        FnSay(nLineNo, 56, nBalance, "9,999,999.99", 2, false, false, 34);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Total Debts to Date", __Usual._NIL, 1, true, false, 34);
        FnSay(nLineNo, 56, nDebtsBy, "9,999,999.99", 2, false, false, 34);

        // The contributions section and contributions.csv are produced only when period receipts
        // are non-zero.
        if (nRcptTotal != 0)
        {
            PageHeader("Campaign Income");
            PostPageheader("C");
            // Written under GLOcDCLPPATH. Each row below writes the same 13 fields, in the same
            // order, as this header.
            pCont = FCreate(GLOcDCLPPATH + "contributions.csv");
            FWrite(pCont, "Contribution_Type,Contribution_Date,Check_Number,Amount,Description,Contributor_Type,Contributor_Name,Address,City,State,Zip,Occupation,Employer\r\n");
            // FORMNAME order with a seek on "C" lands on the first row tagged "C", the tag
            // PrinterExpose passes to Itemize for receipts. The loop ends at the first row with a
            // different _util or at end of file.
            oDclxxx.SetOrder("FORMNAME");
            oDclxxx.Seek("C", false, false);
            while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), "C") && !(bool)oDclxxx.EoF)
            {
                // DoEvents lets the window process input, so a cancel can set lAbortPrint between
                // rows. On abort the method returns at once, and the later sections and the footer
                // are not printed.
                DoEvents();
                if (lAbortPrint)
                {
                    FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 22);
                    return lSomethingPrinted;
                }
                // Breaks the page and reprints the headings when fewer than five lines remain. For
                // example, with nMaxLin 60 the break happens once nLineNo reaches 56. Otherwise,
                // once nPageCnt is positive, a thin rule and a blank line separate this entry from
                // the previous one.
                if (nLineNo > this.nMaxLin - 5)
                {
                    PageHeader("Campaign Income");
                    PostPageheader("C");
                }
                else if (nPageCnt > 0)
                {
                    DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                    AddLine(1);
                }
                nPageCnt++;

                // _record holds a record number in the receipts table. Moving oRopnKsh there lets
                // the check number be read from the source receipt.
                nRecord = (uint)oDclxxx.FIELDGET(FormSymbols._record);
                oRopnKsh.GoTo(nRecord);

                // Cleared on every row so a type matching no branch below writes empty Kind and
                // Description fields instead of the previous row's values.
                cKind = cDescription = Space(0);
                // Tested first, so money from the candidate's own file number is labeled Candidate
                // Money whatever its _type.
                if (__Usual.__InexactEquals(Val((string)oDclxxx.FIELDGET(FormSymbols._filenum)), nCandidate))
                {
                    cKind = "Candidate Money";
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "PC"))
                {
                    cKind = "Monetary";
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
                {
                    cKind = "Non-Monetary";
                    // Free-text fields go through CommaStr before being written; state and zip are
                    // written unchanged.
                    cDescription = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose));
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IN"))
                {
                    cKind = "Bank Interest";
                }

                FWrite(pCont, cKind + ",");
                FWrite(pCont, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                FWrite(pCont, AllTrim((string)oRopnKsh.FIELDGET(FormSymbols._ocheck)) + ",");
                FWrite(pCont, NtoC((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2) + ",");
                FWrite(pCont, cDescription + ",");
                // Instr(a, b) tests whether a occurs in b, so a _key of "1" or "2" gives
                // Individual, "4" gives an empty type, and anything else gives Group.
                FWrite(pCont, (Instr((string)oDclxxx.FIELDGET(FormSymbols._key), "12") ? "Individual" : __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "4") ? "" : "Group") + ",");
                FWrite(pCont, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",");
                FWrite(pCont, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
                FWrite(pCont, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                FWrite(pCont, (string)oDclxxx.FIELDGET(FormSymbols._state) + ",");
                FWrite(pCont, (string)oDclxxx.FIELDGET(FormSymbols._zip) + ",");
                FWrite(pCont, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._occupation)) + ",");
                FWrite(pCont, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._employer)) + "\r\n");

                // The _form text prints as the payment method.
                cPayMethod = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._form));
                FcSay(nLineNo, nBegCol, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 34);
                FcSay(nLineNo, 15, cPayMethod, __Usual._NIL, 1, false, false, 32);
                FcSay(nLineNo, 30, oDclxxx.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 34);
                FnSay(nLineNo, nEndCol, oDclxxx.FIELDGET(FormSymbols._amount), "99,999,999.99", 2, false, false, 34);
                // Amounts over 50 print occupation and employer on two lines at column 68; smaller
                // amounts just advance. Either way the address shares the second line and the city
                // line follows, so every entry uses three lines.
                if (oDclxxx.FIELDGET(FormSymbols._amount) > 50)
                {
                    FcSay(nLineNo, 68, oDclxxx.FIELDGET(FormSymbols._occupation), __Usual._NIL, 1, false, false, 34);
                    AddLine(1);
                    FcSay(nLineNo, 68, oDclxxx.FIELDGET(FormSymbols._employer), __Usual._NIL, 1, false, false, 34);
                }
                else
                {
                    AddLine(1);
                }
                FcSay(nLineNo, 30, oDclxxx.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 34);
                AddLine(1);
                FcSay(nLineNo, 30, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + " " + (string)oDclxxx.FIELDGET(FormSymbols._state) + " " + (string)oDclxxx.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 34);

                // The last line is not advanced here. The next entry's separator step, or a new
                // page, moves past it.
                oDclxxx.Skip(1);
            }
            FClose(pCont);
        }

        // Same pattern as the contributions section, using rows tagged "D" from the expense scan
        // and expenses.csv with 11 fields per row.
        if (nDisbTotal != 0)
        {
            PageHeader("Campaign Expenses", true);
            PostPageheader("D");
            pExpd = FCreate(GLOcDCLPPATH + "expenses.csv");
            FWrite(pExpd, "Expense_Type,Expense_Date,Check_Number,Amount,Purpose,Payee_Type,Payee_Name,Address,City,State,Zip\r\n");
            oDclxxx.SetOrder("FORMNAME");
            oDclxxx.Seek("D", false, false);
            while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), "D") && !(bool)oDclxxx.EoF)
            {
                DoEvents();
                if (lAbortPrint)
                {
                    FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 22);
                    return lSomethingPrinted;
                }
                if (nLineNo > this.nMaxLin - 5)
                {
                    PageHeader("Campaign Expenses");
                    PostPageheader("D");
                }
                else if (nPageCnt > 0)
                {
                    DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                    AddLine(1);
                }
                nPageCnt++;

                nRecord = (uint)oDclxxx.FIELDGET(FormSymbols._record);
                // Positions the source expense record so _obackref and _ocheck can be read.
                oEopnKsh.GoTo(nRecord);

                cKind = Space(0);
                cDescription = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose));
                // A positive back-reference takes priority, so the row is labeled Paid Accrual
                // whatever its _type.
                if (oEopnKsh.FIELDGET(FormSymbols._obackref) > 0)
                {
                    cKind = "Paid Accrual";
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "PD"))
                {
                    cKind = "Paid Expense";
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
                {
                    cKind = "Non-Monetary";
                }
                else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "DB"))
                {
                    cKind = "Accrued Expense";
                }

                FWrite(pExpd, cKind + ",");
                FWrite(pExpd, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                // Here the check number is numeric and formatted with no decimals before trimming;
                // for example 1234 becomes "1234".
                FWrite(pExpd, AllTrim(NtoC((__Float)oEopnKsh.FIELDGET(FormSymbols._ocheck), 7, 0)) + ",");
                FWrite(pExpd, NtoC((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2) + ",");
                FWrite(pExpd, cDescription + ",");
                // Same key test as contributions, except that key "4" is labeled Vendor.
                FWrite(pExpd, (Instr((string)oDclxxx.FIELDGET(FormSymbols._key), "12") ? "Individual" : __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "4") ? "Vendor" : "Group") + ",");
                FWrite(pExpd, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",");
                FWrite(pExpd, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
                FWrite(pExpd, CommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                FWrite(pExpd, (string)oDclxxx.FIELDGET(FormSymbols._state) + ",");
                FWrite(pExpd, (string)oDclxxx.FIELDGET(FormSymbols._zip) + "\r\n");

                cPayMethod = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._form));
                // The printed method gets the check number appended only when the method is CHECK
                // in any case and the number is positive; for example "Check" with 1234 prints
                // "Check 1234".
                if (__StringEquals(Upper(cPayMethod), "CHECK") && oEopnKsh.FIELDGET(FormSymbols._ocheck) > 0)
                {
                    cPayMethod = cPayMethod + " " + LTrim(Str2((__Float)oEopnKsh.FIELDGET(FormSymbols._ocheck), 7));
                }
                FcSay(nLineNo, nBegCol, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 34);
                FcSay(nLineNo, 15, cPayMethod, __Usual._NIL, 1, false, false, 32);
                FcSay(nLineNo, 30, oDclxxx.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 34);
                FcSay(nLineNo, 68, oDclxxx.FIELDGET(FormSymbols._purpose), __Usual._NIL, 1, false, false, 32);
                FnSay(nLineNo, nEndCol, oDclxxx.FIELDGET(FormSymbols._amount), "99,999,999.99", 2, false, false, 34);
                AddLine(1);
                FcSay(nLineNo, 30, oDclxxx.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 34);
                AddLine(1);
                FcSay(nLineNo, 30, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + " " + (string)oDclxxx.FIELDGET(FormSymbols._state) + " " + (string)oDclxxx.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 34);

                oDclxxx.Skip(1);
            }
            FClose(pExpd);
        }

        // When nDebtsBy is non-zero, debts.csv is created with only its header line.
        if (nDebtsBy != 0)
        {
            pDebt = FCreate(GLOcDCLPPATH + "debts.csv");
            FWrite(pDebt, "Debt_Type,Debt_Date,Amount,Balance,Interest,Description,Name,Address,City,State,Zip\r\n");
            FClose(pDebt);
        }

        PageFooter("End of Report");
        return __Usual._NIL;
    }

    /// <summary>
    /// Takes positional arguments: amount forward, last-income SLE, last-expense SLE, the receipts
    /// and disbursements total controls, the campaign expense and income total controls, and the
    /// balance control. Missing arguments become NIL.
    /// </summary>
    public override __Usual InitCounters(params __Usual[] args)
    {
        int nCount = args == null ? 0 : args.Length;
        __Usual nAmtFwd = nCount >= 1 ? args[0] : __Usual._NIL;
        __Usual oLastIncomeSLE = nCount >= 2 ? args[1] : __Usual._NIL;
        __Usual oLastExpendSLE = nCount >= 3 ? args[2] : __Usual._NIL;
        __Usual oFxCTotal = nCount >= 4 ? args[3] : __Usual._NIL;
        __Usual oFxDTotal = nCount >= 5 ? args[4] : __Usual._NIL;
        __Usual oFxDCampTotal = nCount >= 6 ? args[5] : __Usual._NIL;
        __Usual oFxCCampTotal = nCount >= 7 ? args[6] : __Usual._NIL;
        __Usual oFxBalance = nCount >= 8 ? args[7] : __Usual._NIL;

        // Reads the parent window's controls by name, so oParentWD must expose ElDateSLE,
        // ElectionRBG and ReportRBG.
        dElDate = (__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ElDateSLE")), "Buffer");

        this.nAmtFwd = (__Float)nAmtFwd;
        // The to-date and last-period totals come from the same buffers. For example, a
        // last-income value of 500 sets both nCCampTotal and nLastRcpt to 500; afterwards
        // PrinterExpose adds this period's receipts to nCCampTotal only.
        this.nDCampTotal = (__Float)IVarGet(__Usual.ToObject(oLastExpendSLE), "Buffer");
        this.nCCampTotal = (__Float)IVarGet(__Usual.ToObject(oLastIncomeSLE), "Buffer");
        this.nLastDisb = (__Float)IVarGet(__Usual.ToObject(oLastExpendSLE), "Buffer");
        this.nLastRcpt = (__Float)IVarGet(__Usual.ToObject(oLastIncomeSLE), "Buffer");

        this.oFxReceipts = (XFixedText)__Usual.ToObject(oFxCTotal);
        this.oFxDisb = (XFixedText)__Usual.ToObject(oFxDTotal);
        this.oFxDCampTotal = (XFixedText)__Usual.ToObject(oFxDCampTotal);
        this.oFxCCampTotal = (XFixedText)__Usual.ToObject(oFxCCampTotal);
        this.oFxBalance = (XFixedText)__Usual.ToObject(oFxBalance);

        // Reset on every run, so repeated printing does not carry candidate or in-kind sums over
        // from a previous run.
        this.nCampCand = 0;
        this.nCampInk = 0;
        this.nCandTotal = 0;
        this.nBalance = (__Float)nAmtFwd;

        this.cElection = (string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ElectionRBG")), "Value");
        this.cReport = (string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ReportRBG")), "Value");

        return __Usual._NIL;
    }

    /// <summary>
    /// Prints the column headings for section "C" or "D" at the same columns the detail lines use.
    /// Any other argument prints no headings but still advances one line and draws the rule.
    /// </summary>
    public virtual __Usual PostPageheader(params __Usual[] args)
    {
        __Usual cLoop = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(cLoop, "C"))
        {
            FcSay(nLineNo, nBegCol, "Date", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 68, "Occupation,", __Usual._NIL, 1, true, false, 32);
            AddLine(1);
            FcSay(nLineNo, nBegCol, "Received", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 15, "Pmt Method", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 30, "Contributor Name, Address, Zip", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 68, "Employer", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nEndCol, "Amount", __Usual._NIL, 2, true, false, 32);
        }
        else if (__Usual.__InexactEquals(cLoop, "D"))
        {
            FcSay(nLineNo, nBegCol, "Date", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 15, "Pmt Method", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 30, "Vendor Name, Address, Zip", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 68, "Purpose of Expenditure", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nEndCol, "Amount", __Usual._NIL, 2, true, false, 32);
        }

        AddLine(1);
        Midline(0.5);

        return __Usual._NIL;
    }

    /// <summary>
    /// Sets a 96-column layout, then scans receipts and expenses, checks loans, writes the summary
    /// CSVs and prints the report. It returns lSomethingPrinted, including when PrintAbortCheck
    /// stops the scan early.
    /// </summary>
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        ReCalc(96);
        nEndCol = 95;
        nBegCol = 4;

        // Moves the branch table to the current branch. The header and CSV code read branch fields
        // later without moving the table again.
        GLOoIVBRANCH.GoTo(GLOnBRNRECNO);
        nCandidate = (int)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandano);

        // oDclxxx is left in FILE order here; PrintCampaignReport switches it to FORMNAME before
        // reading it.
        oDclxxx.SetOrder("FILE");
        oRopnKsh.SetOrder("DATE");

        // Sizes the progress bar by key positions. A soft seek to dCycle1 gives the first key; a
        // soft seek to the day after dDate2 lands just past the range, and stepping back one gives
        // the last row. For example, keys 10 and 25 become 10 and 24, giving a range of 1 to 15.
        oRopnKsh.Seek(DToS(dCycle1), true, false);
        uint nRecFirst = (uint)oRopnKsh.OrderKeyNo();
        oRopnKsh.Seek(DToS(dDate2 + 1), true, false);
        uint nRecLast = (uint)oRopnKsh.OrderKeyNo();
        if (nRecLast != nRecFirst)
        {
            oRopnKsh.Skip(-1);
        }

        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new __Usual(new Range(1, oRopnKsh.OrderKeyNo() - nRecFirst + 1));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // Seeks again because sizing the range moved the pointer. The scan covers rows dated from
        // dCycle1 through dDate2.
        oRopnKsh.Seek(DToS(dCycle1), true, false);
        oFxHelp.CurrentText = "Searching Receipts File.";
        while ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
        {
            // Stops the whole run when PrintAbortCheck returns true; nothing is summarized or
            // printed.
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }

            // A row is kept when its branch matches and either _occi is non-empty or the type is
            // "IK". For example, a "PC" row with empty _occi is skipped, while an "IK" row with
            // empty _occi is kept.
            bool lInclude = __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO)
                && !(Empty(oRopnKsh.FIELDGET(FormSymbols._occi)) && __Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"));

            if (lInclude)
            {
                // In-kind amounts go to the in-kind totals and not to the balance; other receipts
                // raise the balance, and candidate receipts also raise the candidate totals. For
                // example, 100 PC plus 40 IK gives nRcptTotal 140, nInkTotal 40 and a balance
                // increase of 100.
                if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                {
                    nCampInk += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                    nInkTotal += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                }
                else
                {
                    if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._oano), nCandidate))
                    {
                        nCampCand += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                        nCandTotal += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                    }
                    nBalance += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                }
                nRcptTotal += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                nCCampTotal += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);

                // Refreshes the totals on screen after each included row, so the user sees them
                // grow during the scan.
                oFxReceipts.Buffer = Transform(nRcptTotal, "9999999.99");
                oFxCCampTotal.Buffer = Transform(nCCampTotal, "9999999.99");
                oFxBalance.Buffer = Transform(nBalance, "9999999.99");

                // The "C" tag is the key that PrintCampaignReport seeks in FORMNAME order.
                Itemize("C", new __Usual(oRopnKsh), "INC", 0);
            }

            // Advances the progress bar for every scanned row, included or not, which keeps it
            // consistent with the key range computed above.
            oPrintBar.Advance(1);
            oRopnKsh.Skip(1);
        }

        // Repeats the range sizing, reseek and scan for the expenses table, this time tagging rows
        // "D".
        oEopnKsh.SetOrder("DATE");

        oEopnKsh.Seek(DToS(dCycle1), true, false);
        nRecFirst = (uint)oEopnKsh.OrderKeyNo();
        oEopnKsh.Seek(DToS(dDate2 + 1), true, false);
        nRecLast = (uint)oEopnKsh.OrderKeyNo();
        if (nRecLast != nRecFirst)
        {
            oEopnKsh.Skip(-1);
        }

        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new __Usual(new Range(1, oEopnKsh.OrderKeyNo() - nRecFirst + 1));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        oEopnKsh.Seek(DToS(dCycle1), true, false);
        oFxHelp.CurrentText = "Searching Disbursements File.";
        while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }

            // Instr against "IK/DB" means a type of "IK" or "DB" keeps a row even when _occi is
            // empty.
            bool lInclude = __Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO)
                && !(Empty(oEopnKsh.FIELDGET(FormSymbols._occi)) && !Instr((string)oEopnKsh.FIELDGET(FormSymbols._otype), "IK/DB"));

            if (lInclude)
            {
                // Only rows with a non-empty _occi change the balance and the disbursement totals;
                // IK/DB rows without it are itemized but not totaled. For example, a 200 payment
                // with _occi and a 75 DB row without it add 200 to nDisbTotal, and both are
                // itemized.
                if (!Empty(oEopnKsh.FIELDGET(FormSymbols._occi)))
                {
                    nBalance -= (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);
                    nDisbTotal += (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);
                    nDCampTotal += (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);

                    oFxDisb.Buffer = Transform(nDisbTotal, "9999999.99");
                    oFxDCampTotal.Buffer = Transform(nDCampTotal, "9999999.99");
                    oFxBalance.Buffer = Transform(nBalance, "9999999.99");
                }

                Itemize("D", new __Usual(oEopnKsh), "EXP", 0);
            }

            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }

        // Runs after both scans so it sees the completed itemization, and before any output is
        // produced.
        oFxHelp.CurrentText = "Checking for Loans";
        LoanCheck();

        oFxHelp.CurrentText = "Generating Report.";
        // Resizes the progress bar to the number of records in oDclxxx for the report stage.
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new __Usual(new Range(1, oDclxxx.RecCount));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // Runs before PrintCampaignReport. Both read the final totals, so the two CSVs match the
        // printed summary page.
        SummaryCSV();
        PrintCampaignReport();

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prefixes the four-digit election year when dElDate is not empty. LTrim removes the leading
    /// space when there is no year, so "G" with an empty date gives "General". "O" never gets a
    /// year.
    /// </summary>
    public virtual __Usual SayElection(params __Usual[] args)
    {
        string cRet = Space(0);
        string cDate = Space(0);

        if (!Empty(dElDate))
        {
            cDate = Str2(Year(dElDate), 4);
        }
        if (cElection == "G")
        {
            cRet = LTrim(cDate + " General");
        }
        else if (cElection == "P")
        {
            cRet = LTrim(cDate + " State Primary");
        }
        else if (cElection == "M")
        {
            cRet = LTrim(cDate + " Municipal");
        }
        else if (cElection == "O")
        {
            cRet = "Other";
        }
        return cRet;
    }

    /// <summary>
    /// Maps the same election codes as SayElection but never adds a year.
    /// </summary>
    public virtual __Usual SayElectType(params __Usual[] args)
    {
        string cRet = Space(0);

        if (cElection == "G")
        {
            cRet = "General";
        }
        else if (cElection == "P")
        {
            cRet = "State Primary";
        }
        else if (cElection == "M")
        {
            cRet = "Municipal";
        }
        else if (cElection == "O")
        {
            cRet = "Other";
        }
        return cRet;
    }

    /// <summary>
    /// Maps the five report codes with exact string comparison. Any other code returns an empty
    /// string.
    /// </summary>
    public virtual __Usual SayRptType(params __Usual[] args)
    {
        string cRet = Space(0);

        if (cReport == "YS")
        {
            cRet = "Year Start";
        }
        else if (cReport == "30D")
        {
            cRet = "30-Day Report";
        }
        else if (cReport == "7D")
        {
            cRet = "7-Day Report";
        }
        else if (cReport == "105D")
        {
            cRet = "105-Day Report";
        }
        else if (cReport == "YE")
        {
            cRet = "Year-End";
        }
        return cRet;
    }

    /// <summary>
    /// Writes two one-row CSV files under GLOcDCLPPATH. Each row has exactly as many fields as its
    /// header: 14 in campaign.csv and 16 in summary.csv.
    /// </summary>
    public virtual __Usual SummaryCSV(params __Usual[] args)
    {
        pCampaign = FCreate(GLOcDCLPPATH + "campaign.csv");
        FWrite(pCampaign, "Report,Filer_Type,Filer_Name,Address,City,State,Zip,Office,Election,District,Municipality,Election_Type,Zero_Report,Final_Report\r\n");
        FWrite(pCampaign, (string)SayRptType() + ",");
        FWrite(pCampaign, (GLOlCANDIDATE ? "Candidate" : "Group") + ",");
        FWrite(pCampaign, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)) + ",");
        FWrite(pCampaign, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20street)) + ",");
        FWrite(pCampaign, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)) + ",");
        FWrite(pCampaign, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20st)) + ",");
        FWrite(pCampaign, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip)) + ",");
        FWrite(pCampaign, XSayOffice((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fofccode), GLOcBRNSTATE) + ",");
        FWrite(pCampaign, (string)SayElection() + ",");
        FWrite(pCampaign, AllTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fdistrict)) + ",");
        // An empty field keeps the Municipality column in place.
        FWrite(pCampaign, ",");
        FWrite(pCampaign, (string)SayElectType() + ",");
        // Zero_Report is written as 1 or 0 rather than the Yes/No the printed page shows, and
        // Final_Report is always 0.
        FWrite(pCampaign, (nRcptTotal + nDisbTotal + nInkTotal == 0 ? "1" : "0") + ",");
        FWrite(pCampaign, "0\r\n");
        FClose(pCampaign);

        pSummary = FCreate(GLOcDCLPPATH + "summary.csv");
        FWrite(pSummary, "Report,Filer_Name,Election,Election_Date,Campaign_Starting_Balance,Total_Contributions_To_Date,Total_Candidate_Money_To_Date,Total_In-Kind_Contributions_To_Date,Total_Expenses_To_Date,Current_Bank_Balance,Total_Debts_To_Date,This_Period_Starting_Balance,This_Period_Contributions,This_Period_Candidate_Money,This_Period_In-Kind_Contributions,This_Period_Expenditures\r\n");
        FWrite(pSummary, (string)SayRptType() + ",");
        FWrite(pSummary, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)) + ",");

        FWrite(pSummary, (string)SayElection() + ",");
        FWrite(pSummary, DToC(dElDate) + ",");
        // Campaign_Starting_Balance is left empty. The to-date figures follow, then the
        // this-period figures, matching the header order.
        FWrite(pSummary, ",");
        FWrite(pSummary, NtoC(nCCampTotal, 12, 2) + ",");
        FWrite(pSummary, NtoC(nCampCand, 12, 2) + ",");
        FWrite(pSummary, NtoC(nCampInk, 12, 2) + ",");
        FWrite(pSummary, NtoC(nDCampTotal, 12, 2) + ",");
        FWrite(pSummary, NtoC(nBalance, 12, 2) + ",");
        FWrite(pSummary, NtoC(nDebtsBy, 12, 2) + ",");
        FWrite(pSummary, NtoC(nAmtFwd, 12, 2) + ",");
        FWrite(pSummary, NtoC(nRcptTotal, 12, 2) + ",");
        FWrite(pSummary, NtoC(nCandTotal, 12, 2) + ",");
        FWrite(pSummary, NtoC(nInkTotal, 12, 2) + ",");
        FWrite(pSummary, NtoC(nDisbTotal, 12, 2) + "\r\n");
        FClose(pSummary);

        return __Usual._NIL;
    }
}
