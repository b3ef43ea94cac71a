/*
 * Prints Schedule H, a receipts-and-disbursements summary, and writes the same figures as one
 * comma-separated record to the open export file. It reads the running totals nRcptTotal,
 * nInterest, nLoansTo, nDisbTotal, nLoansPaid, nSurplus and nDebtsBy, plus several parent-window
 * controls fetched through ParentBuffer. Midway, the method folds the interest, loan and surplus
 * components into nRcptTotal and nDisbTotal in place, and every later printed line and export
 * field depends on that change. FormatAmount gives each export amount a fixed two-decimal text
 * followed by a comma.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;

public unsafe partial class VARepPrint : StateRepPrint
{
    /// <summary>
    /// Prints Schedule H (summary of receipts and disbursements) and writes its record to the export file.
    /// </summary>
    public virtual __Usual PrintScheduleH(params __Usual[] x)
    {
        // All printed amounts use this picture. Component amounts go at column 96 and subtotals or
        // totals at column 112.
        const string picture = "$9,999,999.99";

        // The page header goes first. Each AddLine call then moves nLineNo down, so every FcSay
        // and FnSay pair shares one row.
        PageHeader("H ");
        AddLine(1);
        FcSay(nLineNo, 10, "16. Beginning balance [from ending balance of last report]", __Usual._NIL, 1, true, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("AmtFwdSLE"), picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "17. Receipts for reporting period:", __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "a. Contributions received this Period [Line 5 of Schedule G]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nRcptTotal, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "b. Bank interest, refunded expenditures and rebates [Line 6 of Schedule G]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nInterest, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "c. Loans received this period [Line 12 of Schedule G]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nLoansTo, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "d. Subtotal: Contributions and Receipts received this period", __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 16, "[Sum of lines 17a, 17b and 17c above]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, (__Usual)(nRcptTotal + nInterest + nLoansTo), picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "e. Total Expendable funds [Sum of lines 16 and 17d]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("AmtFwdSLE") + (__Usual)nRcptTotal + (__Usual)nInterest + (__Usual)nLoansTo, picture, 2, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 10, "18. Disbursements for reporting period:", __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "a. Expenditures made this Period [Line 10 of Schedule G]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nDisbTotal, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "b. Loans repaid this period [Line 14 of Schedule G]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nLoansPaid, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "c. Other surplus funds paid out [from Schedule I]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nSurplus, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 14, "d. Total Payments Made [Sum of lines 18a, 18b and 18c above]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, (__Usual)(nDisbTotal + nLoansPaid + nSurplus), picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "19. Ending balance [Subtract Line 18d from Line 17e]", __Usual._NIL, 1, true, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("AmtFwdSLE") + (__Usual)nRcptTotal + (__Usual)nInterest + (__Usual)nLoansTo -
            (__Usual)(nDisbTotal + nLoansPaid + nSurplus), picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "20. Total Unpaid Debts [from Schedule F of this report]", __Usual._NIL, 1, true, false, 2);
        FnSay(nLineNo, 112, (__Usual)nDebtsBy, picture, 2, false, false, 2);
        AddLine(2);
        // From here on, nRcptTotal and nDisbTotal include interest, loans and surplus. The fields
        // keep these new values after the method returns, so calling it again without resetting
        // them would add the components a second time. With the example above, nRcptTotal becomes
        // 1520.
        nRcptTotal = nRcptTotal + nInterest + nLoansTo;
        nDisbTotal = nDisbTotal + nLoansPaid + nSurplus;
        FcSay(nLineNo, 10, "Committee's Receipts and disbursements - Totals to date", __Usual._NIL, 1, true, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "21. Balance at start of cycle", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("LastBegBalSLE"), picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "22. Total Receipts from last report [from Line 24 of last report]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, ParentBuffer("LastRcptSLE"), picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "23. Receipts from current reporting period.", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nRcptTotal, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "24. Total Receipts from Election Cycle [Add lines 22 and 23]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("LastRcptSLE") + (__Usual)nRcptTotal, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "25. Total Funds Available [Add lines 21 and 24]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("LastBegBalSLE") + ParentBuffer("LastRcptSLE") + (__Usual)nRcptTotal, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "26. Total Disbursements from last report [from Line 28 of last report]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, ParentBuffer("LastDisbSLE"), picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "27. Disbursements from current reporting period.", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 96, (__Usual)nDisbTotal, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "28. Total Disbursements this Election Cycle [Add lines 26 and 27]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("LastDisbSLE") + (__Usual)nDisbTotal, picture, 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 10, "29. Ending Balance [Subtract line 28 from 25 - Difference must match line 19]", __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, ParentBuffer("LastBegBalSLE") + ParentBuffer("LastRcptSLE") + (__Usual)nRcptTotal -
            (ParentBuffer("LastDisbSLE") + (__Usual)nDisbTotal), picture, 2, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 10, "Committee's depositories", __Usual._NIL, 1, true, false, 2);
        // The depositories come from the parent window's BankVendors array, which is also used for
        // the export record below.
        __Array aLine = (__Array)IVarGet(oParentWD, "BankVendors");
        // The loop counter is 1-based, as ALen counts. The index is reduced by one because the
        // indexer is 0-based.
        for (uint nEle = 1; nEle <= ALen(aLine); nEle++)
        {
            FcSay(nLineNo, 40, aLine[(int)nEle - 1], __Usual._NIL, 1, false, false, 2);
            AddLine(1);
        }

        // pHandle holds the export file handle, which must already be open for writing before this
        // method runs.
        IntPtr handle = (IntPtr)pHandle;
        // A comment line and a brace-wrapped list of field names come before the data record. Both
        // the names and the values end with a trailing comma.
        XSharp.Core.Functions.FWrite(handle, "/* Begin Schedule H = Summary of Receipts and Disbursements ... 24 fields\r\n");
        XSharp.Core.Functions.FWrite(handle, "{sched_id,sched_version,begin_cash_bal,recpts_line5_g,recpts_line6_g,recpts_line12_g," +
            "tot_expend_funds,exp_line10_g,exp_line14_g,tot_surplus_I,end_cash_bal,debt_outstanding,bal_start_cycle," +
            "tot_recpts_line24_last_rep,tot_recpts_to_date,tot_recpts_elec_cycle,tot_funds_avail,tot_disb_last_rep,tot_exp_to_date," +
            "tot_disb_elec_cycle,ending_balance,bank_name,bank_name2,bank_name3,\r\n");
        // The record starts with the schedule letter and cVersion, matching sched_id and
        // sched_version.
        XSharp.Core.Functions.FWrite(handle, "H,");
        XSharp.Core.Functions.FWrite(handle, cVersion + ",");
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)ParentBuffer("AmtFwdSLE")));
        // nRcptTotal already includes interest and loans at this point, so subtracting them
        // recovers the contributions-only figure. In the example, 1520 minus 20 minus 500 gives
        // 1000.
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nRcptTotal - nInterest - nLoansTo));
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nInterest));
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nLoansTo));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)(ParentBuffer("AmtFwdSLE") + (__Usual)nRcptTotal)));
        // As with receipts, the loan and surplus parts are removed to get expenditures alone.
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nDisbTotal - nLoansPaid - nSurplus));
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nLoansPaid));
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nSurplus));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)(ParentBuffer("AmtFwdSLE") + (__Usual)nRcptTotal -
            (__Usual)nDisbTotal)));
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nDebtsBy));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)ParentBuffer("LastBegBalSLE")));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)ParentBuffer("LastRcptSLE")));
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nRcptTotal));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)(ParentBuffer("LastRcptSLE") + (__Usual)nRcptTotal)));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)(ParentBuffer("LastBegBalSLE") + ParentBuffer("LastRcptSLE") + (__Usual)nRcptTotal)));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)ParentBuffer("LastDisbSLE")));
        XSharp.Core.Functions.FWrite(handle, FormatAmount(nDisbTotal));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)(ParentBuffer("LastDisbSLE") + (__Usual)nDisbTotal)));
        XSharp.Core.Functions.FWrite(handle, FormatAmount((__Float)(ParentBuffer("LastBegBalSLE") + ParentBuffer("LastRcptSLE") + (__Usual)nRcptTotal -
            (ParentBuffer("LastDisbSLE") + (__Usual)nDisbTotal))));
        // Elements 0 to 2 are read directly. The record therefore assumes BankVendors holds at
        // least three entries, unlike the print loop, which reads only what exists.
        XSharp.Core.Functions.FWrite(handle, (string)(aLine[0] + (__Usual)","));
        XSharp.Core.Functions.FWrite(handle, (string)(aLine[1] + (__Usual)","));
        XSharp.Core.Functions.FWrite(handle, (string)(aLine[2] + (__Usual)","));
        XSharp.Core.Functions.FWrite(handle, "\r\n");
        // True is returned whatever the array size or the write results.
        return true;
    }

    /// <summary>
    /// Looks up the named control object on oParentWD and returns its Buffer value as a __Usual.
    /// Callers add these values with other amounts or cast them to __Float.
    /// </summary>
    private __Usual ParentBuffer(string controlName)
    {
        return IVarGet(__Usual.ToObject(IVarGet(oParentWD, controlName)), "Buffer");
    }

    /// <summary>
    /// Str3 right-aligns the amount in a field 10 characters wide with 2 decimals, then LTrim
    /// removes the padding. For example, 1234.5 becomes "1234.50,".
    /// </summary>
    private static string FormatAmount(__Float amount)
    {
        return XSharp.Core.Functions.LTrim(Str3(amount, 10, 2)) + ",";
    }
}
