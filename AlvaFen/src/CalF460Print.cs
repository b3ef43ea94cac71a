/*
 * Builds the California Form 460 summary for one branch and date range, then prints it. F460Print
 * walks the receipts file and then the expenses file in date order up to dDate2. It sorts each
 * entry by category code into period and year-to-date sums, split into itemized and unitemized
 * parts, and hands itemized entries to CalRecpt, CalExp, CalLoan or CalPay. It then writes the
 * sums through CaSumry, exports the output tables to the open file pHandle as CSV, and prints the
 * form. InitValues must run first, since it sets the dates, balance, display boxes, file handle
 * and progress bar that F460Print and UpDisplay read.
 */
using XSharp;
using VO;

public class CalF460Print : CalPrintBase
{
    protected XFixedText oFxIncrease;
    /// <summary>
    /// Display box set from the sixth InitValues argument; UpDisplay writes the running
    /// PaymentsTotal into it when called with "-".
    /// </summary>
    protected XFixedText oFxPayments;
    /// <summary>
    /// Display box set from the seventh InitValues argument; UpDisplay rewrites it with the ending
    /// balance after every call.
    /// </summary>
    protected XFixedText oFxEndBal;

    /// <summary>The running totals of this run's side panel, from 0 at each run.</summary>
    internal __Float EndingBalance = 0.0;
    /// <summary>
    /// Changed only by UpDisplay calls whose sign is "+" or missing; entries that lower receipts
    /// pass a negative amount rather than "-".
    /// </summary>
    internal __Float ReceiptsTotal = 0.0;
    /// <summary>
    /// Changed by UpDisplay calls with any other sign; expense-file entries that reduce payments
    /// pass a negative amount, so this total can go down.
    /// </summary>
    internal __Float PaymentsTotal = 0.0;

    public CalF460Print(params __Usual[] x) : base(x)
    {
    }

    /// <summary>
    /// Returns false as soon as PrintAbortCheck reports an abort, and true once the form is
    /// printed. The period column takes entries dated dDate1 through dDate2. The year-to-date
    /// column takes entries in the calendar year of dDate2, up to dDate2, so an entry before dDate1
    /// but in that year counts only there. Receipts-file entries add to receipt categories and
    /// subtract from expense categories; expense-file entries do the reverse.
    /// </summary>
    public virtual unsafe __Usual F460Print(params __Usual[] x)
    {
        __Array aShare;
        __Float nAmount, nCumulative, nFedShare;
        string cCategory;
        string cNotice;
        __Date dEntryDate;
        uint nRecCount;

        // Each category keeps itemized, unitemized, period-total and year-to-date sums, all
        // starting at 0 on every call, so nothing carries over between runs.
        __Float monetaryItemized = 0.0, monetaryUnitemized = 0.0, monetaryTotal = 0.0, monetaryYtd = 0.0;
        __Float loansReceivedItemized = 0.0, loansReceivedUnitemized = 0.0, loansReceivedTotal = 0.0, loansReceivedYtd = 0.0;
        __Float nonmonetaryItemized = 0.0, nonmonetaryUnitemized = 0.0, nonmonetaryTotal = 0.0, nonmonetaryYtd = 0.0;
        __Float scheduleDItemized = 0.0, scheduleDUnitemized = 0.0, scheduleDTotal = 0.0;
        __Float paymentsItemized = 0.0, paymentsUnitemized = 0.0, paymentsLine3 = 0.0, paymentsTotal = 0.0, paymentsYtd = 0.0;
        __Float accruedLine1 = 0.0, accruedLine2 = 0.0, accruedTotal = 0.0, accruedYtd = 0.0;
        __Float scheduleGItemized = 0.0, scheduleGUnitemized = 0.0;
        __Float loansMadeItemized = 0.0, loansMadeUnitemized = 0.0, loansMadeTotal = 0.0, loansMadeYtd = 0.0;
        __Float miscIncreasesItemized = 0.0, miscIncreasesUnitemized = 0.0, miscIncreasesLine3 = 0.0, miscIncreasesTotal = 0.0;
        __Float outstandingDebts = 0.0;

        // Keeps the first seven characters of the branch record's f20setup field in cFedCmte.
        cFedCmte = XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20setup), 1, 7);

        // OpenCalFiles must come before any use of the source files or output tables;
        // CloseCalFiles comes only after the CSV export below.
        OpenCalFiles();

        // Soft seek to the last dDate2 key in DATE order, so OrderKeyNo gives about how many
        // receipts records the loop below visits.
        oRopnKsh.SetOrder("DATE");
        oRopnKsh.Seek(dDate2, true, true);
        nRecCount = (uint)oRopnKsh.OrderKeyNo();

        oEopnKsh.SetOrder("DATE");
        oEopnKsh.Seek(dDate2, true, true);
        // The bar's range is both counts added: with 40 receipts and 25 expense records up to
        // dDate2, it runs from 1 to 65.
        nRecCount = (uint)((__Usual)nRecCount + oEopnKsh.OrderKeyNo());

        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new Range(1, (int)nRecCount);
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // Starts at the first record rather than dDate1 because year-to-date sums need earlier
        // entries of the same year; records from earlier years are visited but pass neither date
        // test.
        oRopnKsh.GoTop();
        // Relies on DATE order: the loop ends at the first record dated after dDate2.
        while ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && (bool)!oRopnKsh.EoF)
        {
            // Checked once per record; an abort returns false before any total is written or
            // anything is printed.
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return false;
            }
            // Records of other branches are passed over but still advance the bar.
            if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
            {
                nCumulative = 0.0;
                nAmount = (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                cCategory = (string)oRopnKsh.FIELDGET(FormSymbols._ocat);
                // nClient is a shared field, set from this record before CalculateCumulativeYtd is
                // called for it.
                nClient = (uint)oRopnKsh.FIELDGET(FormSymbols._oano);
                dEntryDate = (__Date)oRopnKsh.FIELDGET(FormSymbols._odate);

                // Category codes are compared with their padding to four characters, as far as the
                // code given goes (the field is five wide): "A" alone would match "A1" too.
                if (__Usual.__InexactEquals(cCategory, "A   "))
                {
                    // An in-kind A entry (type IK) has its category rewritten to C in the record
                    // itself. This run counts it as nonmonetary using the contributor's
                    // cumulative, but a later run reaches the C branch below and itemizes it by
                    // its single amount instead.
                    if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                    {
                        oRopnKsh.FIELDPUT(FormSymbols._ocat, "C   ");
                        cCategory = "C   ";
                        if (dEntryDate >= dDate1)
                        {
                            // Itemization follows the cumulative returned here, not the entry:
                            // with a cumulative of 130, an entry of 30 is itemized and sent to
                            // CalRecpt along with 130.
                            nCumulative = (__Float)CalculateCumulativeYtd();
                            if (nCumulative >= 100)
                            {
                                CalRecpt(cCategory, nAmount, nCumulative, oRopnKsh);
                                nonmonetaryItemized = nonmonetaryItemized + nAmount;
                            }
                            else
                            {
                                nonmonetaryUnitemized = nonmonetaryUnitemized + nAmount;
                            }
                            nonmonetaryTotal = nonmonetaryTotal + nAmount;
                        }
                        // Year-to-date is added whether or not the entry falls inside the period.
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            nonmonetaryYtd = nonmonetaryYtd + nAmount;
                        }
                    }
                    else
                    {
                        // Monetary A entries follow the same cumulative rule as in-kind ones; only
                        // these A entries move the receipts box.
                        if (dEntryDate >= dDate1)
                        {
                            nCumulative = (__Float)CalculateCumulativeYtd();
                            if (nCumulative >= 100)
                            {
                                CalRecpt(cCategory, nAmount, nCumulative, oRopnKsh);
                                monetaryItemized = monetaryItemized + nAmount;
                            }
                            else
                            {
                                monetaryUnitemized = monetaryUnitemized + nAmount;
                            }
                            monetaryTotal = monetaryTotal + nAmount;
                            UpDisplay(nAmount, oFxReceipts, "+");
                        }
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            monetaryYtd = monetaryYtd + nAmount;
                        }
                    }
                }
                else if (__Usual.__InexactEquals(cCategory, "C   "))
                {
                    if (dEntryDate >= dDate1)
                    {
                        // Zero and amounts of 100 or more are itemized; a negative amount is below
                        // 100 and so goes to unitemized. For example, 0 is itemized and sent to
                        // CalRecpt, while -40 is unitemized.
                        if (nAmount != 0 && nAmount < 100)
                        {
                            nonmonetaryUnitemized = nonmonetaryUnitemized + nAmount;
                        }
                        else
                        {
                            nonmonetaryItemized = nonmonetaryItemized + nAmount;
                            CalRecpt(cCategory, nAmount, 0, oRopnKsh);
                        }
                        nonmonetaryTotal = nonmonetaryTotal + nAmount;
                    }
                    if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                    {
                        nonmonetaryYtd = nonmonetaryYtd + nAmount;
                    }
                }
                else if (__Usual.__InexactEquals(cCategory, "D   "))
                {
                    if (dEntryDate >= dDate1)
                    {
                        // A D entry in the receipts file reduces schedule D. An entry of 150 makes
                        // the itemized sum -150, passes -150 to CalExp and lowers the receipts box
                        // by 150. D keeps no year-to-date sum.
                        if (nAmount >= 100)
                        {
                            scheduleDItemized = scheduleDItemized - nAmount;
                            CalExp(cCategory, -nAmount, oRopnKsh);
                        }
                        else
                        {
                            scheduleDUnitemized = scheduleDUnitemized - nAmount;
                        }
                        scheduleDTotal = scheduleDTotal - nAmount;
                        UpDisplay(-nAmount, oFxReceipts, "+");
                    }
                }
                else if (__Usual.__InexactEquals(cCategory, "E   "))
                {
                    if (dEntryDate >= dDate1)
                    {
                        // Same pattern as D, except E also keeps a year-to-date sum, which the
                        // entry lowers.
                        if (nAmount >= 100)
                        {
                            paymentsItemized = paymentsItemized - nAmount;
                            CalExp(cCategory, -nAmount, oRopnKsh);
                        }
                        else
                        {
                            paymentsUnitemized = paymentsUnitemized - nAmount;
                        }
                        paymentsTotal = paymentsTotal - nAmount;
                        UpDisplay(-nAmount, oFxReceipts, "+");
                    }
                    if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                    {
                        paymentsYtd = paymentsYtd - nAmount;
                    }
                }
                else if (__Usual.__InexactEquals(cCategory, "F   "))
                {
                    if (dEntryDate >= dDate1)
                    {
                        accruedLine1 = accruedLine1 - nAmount;
                        // Here line 1 and the F total move in opposite directions for the same
                        // entry. In the expense file, a bill of 250 adds 250 to line 1 and 250
                        // to the total.
                        accruedTotal = accruedTotal + nAmount;
                        // Only bills above 100 go to CalPay; a bill of exactly 100 is summed but
                        // not passed on.
                        if (nAmount > 100)
                        {
                            CalPay(cCategory, -nAmount, oRopnKsh);
                        }
                    }
                    if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                    {
                        accruedYtd = accruedYtd - nAmount;
                    }
                }
                else if (__Usual.__InexactEquals(cCategory, "G   "))
                {
                    if (dEntryDate >= dDate1)
                    {
                        // G entries feed only the itemized and unitemized G sums: no total,
                        // year-to-date or display update. The trailing true reaches CalExp only
                        // for G and 21A entries.
                        if (nAmount >= 100)
                        {
                            CalExp(cCategory, -nAmount, oRopnKsh, true);
                            scheduleGItemized = scheduleGItemized - nAmount;
                        }
                        else
                        {
                            scheduleGUnitemized = scheduleGUnitemized - nAmount;
                        }
                    }
                }
                else if (__Usual.__InexactEquals(cCategory, "I   "))
                {
                    if (dEntryDate >= dDate1)
                    {
                        if (nAmount >= 100)
                        {
                            miscIncreasesItemized = miscIncreasesItemized + nAmount;
                            CalRecpt(cCategory, nAmount, 0, oRopnKsh);
                        }
                        else
                        {
                            miscIncreasesUnitemized = miscIncreasesUnitemized + nAmount;
                        }
                        miscIncreasesTotal = miscIncreasesTotal + nAmount;
                        UpDisplay(nAmount, oFxIncrease, "+");
                    }
                }
            }
            // Skip and Advance run for every record, matched or not, so the bar ends near the
            // count taken before the loop.
            oRopnKsh.Skip(1);
            oPrintBar.Advance(1);
        }

        oEopnKsh.SetOrder("DATE");
        oEopnKsh.GoTop();
        while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && (bool)!oEopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return false;
            }
            if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
            {
                nCumulative = 0.0;
                nAmount = (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);
                cCategory = (string)oEopnKsh.FIELDGET(FormSymbols._ocat);
                dEntryDate = (__Date)oEopnKsh.FIELDGET(FormSymbols._odate);
                nClient = (uint)oEopnKsh.FIELDGET(FormSymbols._oano);
                if (__Usual.__InexactEquals(cCategory, "A   "))
                {
                    // The same in-kind rewrite to C as in the receipts loop; here the amount and
                    // cumulative reach CalRecpt negated.
                    if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                    {
                        oEopnKsh.FIELDPUT(FormSymbols._ocat, "C   ");
                        cCategory = "C   ";
                        if (dEntryDate >= dDate1)
                        {
                            nCumulative = (__Float)CalculateCumulativeYtd();
                            if (nCumulative >= 100)
                            {
                                CalRecpt(cCategory, -nAmount, -nCumulative, oEopnKsh);
                                nonmonetaryItemized = nonmonetaryItemized - nAmount;
                            }
                            else
                            {
                                nonmonetaryUnitemized = nonmonetaryUnitemized - nAmount;
                            }
                            nonmonetaryTotal = nonmonetaryTotal - nAmount;
                        }
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            nonmonetaryYtd = nonmonetaryYtd - nAmount;
                        }
                    }
                    else
                    {
                        if (dEntryDate >= dDate1)
                        {
                            nCumulative = (__Float)CalculateCumulativeYtd();
                            if (nCumulative >= 100)
                            {
                                CalRecpt(cCategory, -nAmount, -nCumulative, oEopnKsh);
                                monetaryItemized = monetaryItemized - nAmount;
                            }
                            else
                            {
                                monetaryUnitemized = monetaryUnitemized - nAmount;
                            }
                            monetaryTotal = monetaryTotal - nAmount;
                            // Shown on the payments box as a negative amount, so it lowers the
                            // running payments.
                            UpDisplay(-nAmount, oFxPayments, "-");
                        }
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            monetaryYtd = monetaryYtd - nAmount;
                        }
                    }
                }
                else if (__Usual.__InexactEquals(cCategory, "B1  "))
                {
                    // A B1 entry here lowers the loans-received sums: 500 gives itemized -500 and
                    // passes -500 to CalLoan.
                    if (dEntryDate >= dDate1)
                    {
                        if (nAmount >= 100)
                        {
                            loansReceivedItemized = loansReceivedItemized - nAmount;
                            CalLoan(cCategory, -nAmount, oEopnKsh);
                        }
                        else
                        {
                            loansReceivedUnitemized = loansReceivedUnitemized - nAmount;
                        }
                        loansReceivedTotal = loansReceivedTotal - nAmount;
                        UpDisplay(-nAmount, oFxPayments, "-");
                    }

                    if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                    {
                        loansReceivedYtd = loansReceivedYtd - nAmount;
                    }
                }
                else
                {
                    // B2 entries go to CalLoan at any date and amount and add to no sum.
                    if (__Usual.__InexactEquals(cCategory, "B2  "))
                    {
                        CalLoan(cCategory, -nAmount, oEopnKsh);
                    }
                    else if (__Usual.__InexactEquals(cCategory, "C   "))
                    {
                        if (dEntryDate >= dDate1)
                        {
                            // Same zero and negative rule as the receipts-file C branch, with
                            // every sum moved down instead of up.
                            if (nAmount != 0 && nAmount < 100)
                            {
                                nonmonetaryUnitemized = nonmonetaryUnitemized - nAmount;
                            }
                            else
                            {
                                nonmonetaryItemized = nonmonetaryItemized - nAmount;
                                CalRecpt(cCategory, -nAmount, 0, oEopnKsh);
                            }
                            nonmonetaryTotal = nonmonetaryTotal - nAmount;
                        }
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            nonmonetaryYtd = nonmonetaryYtd - nAmount;
                        }
                    }
                    else if (__Usual.__InexactEquals(cCategory, "D   "))
                    {
                        // Expense-file D entries raise schedule D and the payments box; at 100 or
                        // more they go to CalExp as positive amounts.
                        if (dEntryDate >= dDate1)
                        {
                            if (nAmount >= 100)
                            {
                                scheduleDItemized = scheduleDItemized + nAmount;
                                CalExp(cCategory, nAmount, oEopnKsh);
                            }
                            else
                            {
                                scheduleDUnitemized = scheduleDUnitemized + nAmount;
                            }
                            scheduleDTotal = scheduleDTotal + nAmount;
                            UpDisplay(nAmount, oFxPayments, "-");
                        }
                    }
                    else if (__Usual.__InexactEquals(cCategory, "E   "))
                    {
                        if (dEntryDate >= dDate1)
                        {
                            if (nAmount >= 100)
                            {
                                paymentsItemized = paymentsItemized + nAmount;
                                CalExp(cCategory, nAmount, oEopnKsh);
                            }
                            else
                            {
                                paymentsUnitemized = paymentsUnitemized + nAmount;
                            }
                            paymentsTotal = paymentsTotal + nAmount;
                            UpDisplay(nAmount, oFxPayments, "-");
                        }
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            paymentsYtd = paymentsYtd + nAmount;
                        }
                    }
                    else if (__Usual.__InexactEquals(cCategory, "F   "))
                    {
                        if (dEntryDate >= dDate1)
                        {
                            accruedLine1 = accruedLine1 + nAmount;
                            accruedTotal = accruedTotal + nAmount;
                            if (nAmount > 100)
                            {
                                CalPay(cCategory, nAmount, oEopnKsh);
                            }
                        }
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            accruedYtd = accruedYtd + nAmount;
                        }
                    }
                    else if (__Usual.__InexactEquals(cCategory, "G   "))
                    {
                        if (dEntryDate >= dDate1)
                        {
                            if (nAmount >= 100)
                            {
                                CalExp(cCategory, nAmount, oEopnKsh, true);
                                scheduleGItemized = scheduleGItemized + nAmount;
                            }
                            else
                            {
                                scheduleGUnitemized = scheduleGUnitemized + nAmount;
                            }
                        }
                    }
                    else if (__Usual.__InexactEquals(cCategory, "21A "))
                    {
                        // Entries whose _ochild field is "X" are left out of the split entirely.
                        if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._ochild), "X"))
                        {
                            if (dEntryDate >= dDate1)
                            {
                                // FedShare looks up the split for this record's _ocode; the
                                // element at index 1 serves as the federal fraction. With 500 and
                                // a fraction of 0.4, the federal share rounds to 200.00, and the
                                // remaining 300 is itemized on G through CalExp under 21A.
                                aShare = ZipCodes.Functions.FedShare(aFedShare, (string)oEopnKsh.FIELDGET(FormSymbols._ocode), oComKsh);
                                nFedShare = (__Float)XSharp.RT.Functions.Round(nAmount * (__Float)aShare[1], 2);
                                nCumulative = nAmount - nFedShare;
                                // The 100 test applies to the non-federal remainder, not to the
                                // full amount.
                                if (nCumulative >= 100)
                                {
                                    CalExp("21A ", nCumulative, oEopnKsh, true);
                                    scheduleGItemized = scheduleGItemized + nCumulative;
                                }
                                else
                                {
                                    scheduleGUnitemized = scheduleGUnitemized + nCumulative;
                                }
                            }
                        }
                    }
                    else if (__Usual.__InexactEquals(cCategory, "H   "))
                    {
                        if (dEntryDate >= dDate1)
                        {
                            if (nAmount >= 100)
                            {
                                loansMadeItemized = loansMadeItemized + nAmount;
                                CalLoan(cCategory, nAmount, oEopnKsh);
                            }
                            else
                            {
                                loansMadeUnitemized = loansMadeUnitemized + nAmount;
                            }
                            loansMadeTotal = loansMadeTotal + nAmount;
                            UpDisplay(nAmount, oFxPayments, "-");
                        }
                        if (XSharp.RT.Functions.Year(dEntryDate) == XSharp.RT.Functions.Year(dDate2))
                        {
                            loansMadeYtd = loansMadeYtd + nAmount;
                        }
                    }
                    else if (__Usual.__InexactEquals(cCategory, "I   "))
                    {
                        if (dEntryDate >= dDate1)
                        {
                            if (nAmount >= 100)
                            {
                                miscIncreasesItemized = miscIncreasesItemized - nAmount;
                                CalRecpt(cCategory, -nAmount, 0, oEopnKsh);
                            }
                            else
                            {
                                miscIncreasesUnitemized = miscIncreasesUnitemized - nAmount;
                            }
                            miscIncreasesTotal = miscIncreasesTotal - nAmount;
                            UpDisplay(-nAmount, oFxIncrease, "-");
                        }
                    }
                }
            }
            oEopnKsh.Skip(1);
            oPrintBar.Advance(1);
        }

        // Called once with no arguments, after both passes and before any total is written.
        CalLoan();

        // The message box blocks until it is dismissed, so totals are written only after that.
        ZipCodes.Functions.MsgBox("filling in the totals");
        CaSumry("SMRY", "F460 ", "1   ", monetaryTotal, monetaryYtd);
        CaSumry("SMRY", "F460 ", "2   ", loansReceivedTotal, loansReceivedYtd);
        CaSumry("SMRY", "F460 ", "3   ", monetaryTotal + loansReceivedTotal, monetaryYtd + loansReceivedYtd);
        CaSumry("SMRY", "F460 ", "4   ", nonmonetaryTotal, nonmonetaryYtd);
        CaSumry("SMRY", "F460 ", "5   ", monetaryTotal + loansReceivedTotal + nonmonetaryTotal, monetaryYtd + loansReceivedYtd + nonmonetaryYtd);
        CaSumry("SMRY", "F460 ", "6   ", paymentsTotal, paymentsYtd);
        CaSumry("SMRY", "F460 ", "7   ", loansMadeTotal, loansMadeYtd);
        CaSumry("SMRY", "F460 ", "8   ", paymentsTotal + loansMadeTotal, paymentsYtd + loansMadeYtd);
        CaSumry("SMRY", "F460 ", "9   ", accruedTotal, accruedYtd);
        CaSumry("SMRY", "F460 ", "10  ", nonmonetaryTotal, nonmonetaryYtd);
        CaSumry("SMRY", "F460 ", "11  ", paymentsTotal + loansMadeTotal + accruedTotal + nonmonetaryTotal, paymentsYtd + loansMadeYtd + accruedYtd + nonmonetaryYtd);
        CaSumry("SMRY", "F460 ", "12  ", nBegBal);
        CaSumry("SMRY", "F460 ", "13  ", monetaryTotal + loansReceivedTotal);
        CaSumry("SMRY", "F460 ", "14  ", miscIncreasesTotal);
        CaSumry("SMRY", "F460 ", "15  ", paymentsTotal + loansMadeTotal);
        CaSumry("SMRY", "F460 ", "16  ", nBegBal + monetaryTotal + loansReceivedTotal + miscIncreasesTotal - (paymentsTotal + loansMadeTotal));

        if ((bool)CalTotalsFile.Seek("SMRYF460    2 ", false, false))
        {
            outstandingDebts = (__Float)((__Usual)outstandingDebts + CalTotalsFile.FIELDGET(FormSymbols._amount_b));
        }

        if ((bool)CalTotalsFile.Seek("SMRYF460    9 ", false, false))
        {
            outstandingDebts = (__Float)((__Usual)outstandingDebts + CalTotalsFile.FIELDGET(FormSymbols._amount_b));
        }

        CaSumry("SMRY", "F460 ", "19  ", outstandingDebts);

        CaSumry("SMRY", "A", "1 ", monetaryItemized);
        CaSumry("SMRY", "A", "2 ", monetaryUnitemized);
        CaSumry("SMRY", "A", "3 ", monetaryTotal);

        CaSumry("SMRY", "B1", "1 ", loansReceivedItemized);
        CaSumry("SMRY", "B1", "2 ", loansReceivedUnitemized);
        CaSumry("SMRY", "B1", "3 ", loansReceivedTotal);

        CaSumry("SMRY", "C", "1 ", nonmonetaryItemized);
        CaSumry("SMRY", "C", "2 ", nonmonetaryUnitemized);
        CaSumry("SMRY", "C", "3 ", nonmonetaryTotal);

        CaSumry("SMRY", "D", "1 ", scheduleDItemized);
        CaSumry("SMRY", "D", "2 ", scheduleDUnitemized);
        CaSumry("SMRY", "D", "3 ", scheduleDTotal);

        CaSumry("SMRY", "E", "1 ", paymentsItemized);
        CaSumry("SMRY", "E", "2 ", paymentsUnitemized);
        CaSumry("SMRY", "E", "3 ", paymentsLine3);
        CaSumry("SMRY", "E", "4 ", paymentsTotal);

        CaSumry("SMRY", "F", "1 ", accruedLine1);
        CaSumry("SMRY", "F", "2 ", accruedLine2);
        CaSumry("SMRY", "F", "3 ", accruedTotal);

        CaSumry("SMRY", "H", "1 ", loansMadeItemized);
        CaSumry("SMRY", "H", "2 ", loansMadeUnitemized);
        CaSumry("SMRY", "H", "3 ", loansMadeTotal);

        CaSumry("SMRY", "I", "1 ", miscIncreasesItemized);
        CaSumry("SMRY", "I", "2 ", miscIncreasesUnitemized);
        CaSumry("SMRY", "I", "3 ", miscIncreasesLine3);
        CaSumry("SMRY", "I", "4 ", miscIncreasesTotal);

        // The bar is reset to span all records of the six tables that the export below walks.
        oPrintBar.Range32 = new Range(1, CalTotalsFile.RecCount + oCalRecpt.RecCount + oCalExp.RecCount + oCalLoan.RecCount + oCalPay.RecCount + oCalSplit.RecCount);
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // Each table goes to the open file pHandle in this order; all must be exported before
        // CloseCalFiles closes them.
        ZipCodes.Functions.DBF2CSV(CalTotalsFile, pHandle, true, "CA", false, oPrintBar);
        ZipCodes.Functions.DBF2CSV(oCalRecpt, pHandle, true, "CA", false, oPrintBar);
        ZipCodes.Functions.DBF2CSV(oCalExp, pHandle, true, "CA", false, oPrintBar);
        ZipCodes.Functions.DBF2CSV(oCalLoan, pHandle, true, "CA", false, oPrintBar);
        ZipCodes.Functions.DBF2CSV(oCalPay, pHandle, true, "CA", false, oPrintBar);
        ZipCodes.Functions.DBF2CSV(oCalSplit, pHandle, true, "CA", false, oPrintBar);
        CloseCalFiles();

        ReCalc(96);
        // Printing starts only after the files are closed; the printed figures come from the local
        // sums, not from the tables.
        PageHeader("California Form F460");
        PostPageHeader();
        FcSay(nLineNo, 50, "Column A", __Usual._NIL, 2, true, false, 2);
        FcSay(nLineNo, 65, "Column B", __Usual._NIL, 2, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 50, "This Period", __Usual._NIL, 2, false, false, 1);
        FcSay(nLineNo, 65, "Year-to-Date", __Usual._NIL, 2, false, false, 1);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Contributions Received", __Usual._NIL, 1, true, false, 3);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "1.  Monetary Contributions", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, monetaryTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, monetaryYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "2.  Loans Received", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, loansReceivedTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, loansReceivedYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "3.  SUBTOTAL CASH CONTRIBUTIONS", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, monetaryTotal + loansReceivedTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, monetaryYtd + loansReceivedYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "4.  Nonmonetary Contributions", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, nonmonetaryTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, nonmonetaryYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "5.  TOTAL CONTRIBUTIONS RECEIVED", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, monetaryTotal + loansReceivedTotal + nonmonetaryTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, monetaryYtd + loansReceivedYtd + nonmonetaryYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Expenditures Made", __Usual._NIL, 1, true, false, 3);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "6.  Payments Made", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, paymentsTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, paymentsYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "7.  Loans Made", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, loansMadeTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, loansMadeYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "8.  SUBTOTAL CASH PAYMENTS", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, paymentsTotal + loansMadeTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, paymentsYtd + loansMadeYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "9.  Accrued Expenses (Unpaid Bills)", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, accruedTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, accruedYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "10. Nonmonetary Adjustment", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, nonmonetaryTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, nonmonetaryYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "11. TOTAL EXPENDITURES MADE", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, paymentsTotal + loansMadeTotal + accruedTotal + nonmonetaryTotal, "@Z 99,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 65, paymentsYtd + loansMadeYtd + accruedYtd + nonmonetaryYtd, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Current Cash Statement", __Usual._NIL, 1, true, false, 3);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "12. Beginning Cash Balance", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, nBegBal, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "13. Cash Receipts", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, monetaryTotal + loansReceivedTotal, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "14. Miscellaneous Increases to Cash", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, miscIncreasesTotal, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "15. Cash Payments", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 50, paymentsTotal + loansMadeTotal, "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "16. ENDING CASH BALANCE", __Usual._NIL, 1, true, false, 2);
        FnSay(nLineNo, 50, nBegBal + monetaryTotal + loansReceivedTotal + miscIncreasesTotal - (paymentsTotal + loansMadeTotal), "@Z 99,999,999.99", 2, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "17. LOAN GUARANTEES RECEIVED", __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Cash Equivalents and Outstanding Debts", __Usual._NIL, 1, true, false, 3);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "18. Cash Equivalents", __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "19. Outstanding Debts", __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        Midline(1);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "The contents of this report have been saved to " + cCalName, __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        cNotice = "This is the file that is VALIDATED, PRINTED and UPLOADED using the software provided by the California Secretary of State.  This software is not available on the Secretary of State's website but it is available through Tordanix.  Call 1-800-555-0199 if you need assistance.";
        FMleSay(nLineNo, nBegCol, cNotice, __Usual._NIL, 1, false, false, 2);
        // Hides the bar and reports success; PrinterExpose returns lSomethingPrinted rather than
        // this value.
        oPrintBar.Hide();
        return true;
    }

    /// <summary>
    /// Takes eleven positional arguments: start date, end date, beginning balance, then the
    /// receipts, increase, payments and ending-balance boxes, the output file name, the output file
    /// handle, a help box and the progress bar. Missing arguments become NIL before the casts. It
    /// also loads the election and federal-share tables; aFedShare is read by the 21A branch of
    /// F460Print.
    /// </summary>
    public override unsafe __Usual InitValues(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual uDate1 = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual uDate2 = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual uBegBal = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual uFxReceipts = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual uFxIncrease = nArgs >= 5 ? x[4] : __Usual._NIL;
        __Usual uFxPayments = nArgs >= 6 ? x[5] : __Usual._NIL;
        __Usual uFxEndBal = nArgs >= 7 ? x[6] : __Usual._NIL;
        __Usual uCalName = nArgs >= 8 ? x[7] : __Usual._NIL;
        __Usual uHandle = nArgs >= 9 ? x[8] : __Usual._NIL;
        __Usual uFxHelp = nArgs >= 10 ? x[9] : __Usual._NIL;
        __Usual uPrintBar = nArgs >= 11 ? x[10] : __Usual._NIL;
        dDate1 = (__Date)uDate1;
        dDate2 = (__Date)uDate2;
        nBegBal = (__Float)uBegBal;
        oFxReceipts = (XFixedText)__Usual.ToObject(uFxReceipts);
        oFxIncrease = (XFixedText)__Usual.ToObject(uFxIncrease);
        oFxPayments = (XFixedText)__Usual.ToObject(uFxPayments);
        oFxEndBal = (XFixedText)__Usual.ToObject(uFxEndBal);
        cCalName = (string)uCalName;
        pHandle = (void*)uHandle;
        oFxHelp = (XFixedText)__Usual.ToObject(uFxHelp);
        oPrintBar = (XProgressBar)__Usual.ToObject(uPrintBar);
        aElection = ZipCodes.Functions.FillElects();
        aFedShare = ZipCodes.Functions.XFillShares();
        return __Usual._NIL;
    }

    /// <summary>
    /// Prints both dates of the reporting period in DToC form on one line, followed by a rule.
    /// </summary>
    public virtual __Usual PostPageHeader(params __Usual[] x)
    {
        FcSay(nLineNo, nBegCol, "Reporting Period:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 20, XSharp.RT.Functions.DToC(dDate1) + " to " + XSharp.RT.Functions.DToC(dDate2), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        Midline(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Each call rebuilds and re-exports the whole report through F460Print. It returns
    /// lSomethingPrinted, not F460Print's result, so an abort is not reported here.
    /// </summary>
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        F460Print();
        return lSomethingPrinted;
    }

    /// <summary>
    /// Takes an amount, a display box and a sign. A missing sign counts as "+", which adds the
    /// amount to ReceiptsTotal; any other sign adds it to PaymentsTotal. The chosen running total,
    /// not the amount, is written into the box as a 12-wide figure with two decimals, and the
    /// ending-balance box is refreshed after every call.
    /// </summary>
    public virtual __Usual UpDisplay(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual nAmount = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual oFixedText = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual cPlusMinus = nArgs >= 3 ? x[2] : __Usual._NIL;
        XSharp.RT.Functions.Default(ref cPlusMinus, "+");
        if (__Usual.__InexactEquals(cPlusMinus, "+"))
        {
            ReceiptsTotal = (__Float)((__Usual)ReceiptsTotal + nAmount);
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(oFixedText), "Buffer", XSharp.RT.Functions.Str3(ReceiptsTotal, 12, 2));
        }
        else
        {
            PaymentsTotal = (__Float)((__Usual)PaymentsTotal + nAmount);
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(oFixedText), "Buffer", XSharp.RT.Functions.Str3(PaymentsTotal, 12, 2));
        }
        // For example, a beginning balance of 100, receipts of 50 and payments of 30 show 120.00.
        EndingBalance = nBegBal + ReceiptsTotal - PaymentsTotal;
        oFxEndBal.Buffer = XSharp.RT.Functions.Str3(EndingBalance, 12, 2);
        return __Usual._NIL;
    }
}
