// The VARepPrint members PrinterExpose and RptSearch call and no file held, worked out from them
// and from PrintScheduleA and SchG beside them: VAItemize writes an itemized work-file row whose
// report form is the Virginia schedule letter (the entry's category; in-kind entries go to B),
// and the schedule printers B, C, D, E, I and H print the rows of their letter and append them,
// comma-separated, to the export file, adding to the totals SchG prints.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public unsafe partial class VARepPrint
{
    /// <summary>
    /// Itemizes the current entry of oServer (loop "C" receipts, "D" disbursements) under its
    /// schedule letter: in-kind entries under B, others under the first letter of their category
    /// (A for receipts, D for disbursements when it has none); receipts carry their year-to-date.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "oServer" })]
    public virtual __Usual VAItemize(params __Usual[] args)
    {
        __Usual cLoop = args[0];
        __Usual oServer = args[1];
        string cCat = Left(AllTrim((string)Send(oServer, "FIELDGET", FormSymbols._ocat)), 1);
        __Usual nAmount2 = 0;

        if (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "IK"))
        {
            cCat = "B";
        }
        else if (cCat.Length == 0)
        {
            cCat = __Usual.__InexactEquals(cLoop, "C") ? "A" : "D";
        }
        if (__Usual.__InexactEquals(cLoop, "C"))
        {
            nAmount2 = StateYTD(oServer);
        }
        return Itemize(cLoop, oServer, PadR(cCat, 5), nAmount2);
    }

    /// <summary>Schedule B: in-kind contributions over $100.</summary>
    public virtual __Usual PrintScheduleB(params __Usual[] args)
    {
        __Float nSum = (__Float)0;
        uint nCount = 0;
        VASchedule("B", "C", "/* Begin Schedule B = In-Kind contributions over $100 ... 11 fields", ref nSum, ref nCount);
        nSumInkI = nSum;
        totalInkIndividual = nCount;
        return true;
    }

    /// <summary>Schedule C: bank interest, refunded expenditures and rebates.</summary>
    public virtual __Usual PrintScheduleC(params __Usual[] args)
    {
        __Float nSum = (__Float)0;
        uint nCount = 0;
        VASchedule("C", "C", "/* Begin Schedule C = Bank Interest, Refunded Expenditures and Rebates ... 11 fields", ref nSum, ref nCount);
        nInterest = nSum;
        return true;
    }

    /// <summary>Schedule D: expenditures.</summary>
    public virtual __Usual SchD(params __Usual[] args)
    {
        __Float nSum = (__Float)0;
        uint nCount = 0;
        VASchedule("D", "D", "/* Begin Schedule D = Itemization of expenditures ... 11 fields", ref nSum, ref nCount);
        nSumDisb = nSum;
        return true;
    }

    /// <summary>Schedule E: loans received (counted by LoanCheck) and loans repaid this period.</summary>
    public virtual __Usual SchE(params __Usual[] args)
    {
        __Float nReceived = (__Float)0, nRepaid = (__Float)0;
        uint nCount = 0;
        VASchedule("E", "C", "/* Begin Schedule E Part I = Loans received ... 11 fields", ref nReceived, ref nCount);
        VASchedule("E", "D", "/* Begin Schedule E Part II = Loans repaid ... 11 fields", ref nRepaid, ref nCount);
        nLoansPaid = nRepaid;
        return true;
    }

    /// <summary>Schedule I: disposition of surplus funds.</summary>
    public virtual __Usual SchI(params __Usual[] args)
    {
        __Float nSum = (__Float)0;
        uint nCount = 0;
        VASchedule("I", "D", "/* Begin Schedule I = Surplus funds paid out ... 11 fields", ref nSum, ref nCount);
        nSurplus = nSum;
        return true;
    }

    /// <summary>
    /// Schedule H, the summary of receipts and disbursements: the balance brought forward, the
    /// receipts and disbursements of this period (from SchG's totals) and the ending balance;
    /// printed, then written as one H record.
    /// </summary>
    public virtual __Usual SchH(params __Usual[] args)
    {
        __Float nReceipts = nRcptTotal + nInterest + nLoansTo;
        __Float nPaidOut = nDisbTotal + nLoansPaid + nSurplus;
        __Float nEnding = nAmtFwd + nReceipts - nPaidOut;

        PageHeader("H ");
        AddLine(1);
        VASummaryLine("16. Beginning balance", nAmtFwd);
        VASummaryLine("17a. Contributions received [Line 5 of Schedule G]", nRcptTotal);
        VASummaryLine("17b. Interest, refunds and rebates [Line 6 of Schedule G]", nInterest);
        VASummaryLine("17c. Loans received [Line 12 of Schedule G]", nLoansTo);
        VASummaryLine("17d. Total receipts", nReceipts);
        VASummaryLine("18a. Expenditures [Line 10 of Schedule G]", nDisbTotal);
        VASummaryLine("18b. Loans repaid [Line 14 of Schedule G]", nLoansPaid);
        VASummaryLine("18c. Surplus funds paid out [Schedule I]", nSurplus);
        VASummaryLine("18d. Total disbursements", nPaidOut);
        VASummaryLine("19. Ending balance [Line 16 plus 17d less 18d]", nEnding);

        FWrite((IntPtr)pHandle, "/* Begin Schedule H = Summary of Receipts and Disbursements ... 12 fields" + "\r\n");
        FWrite((IntPtr)pHandle, "{sched_id,sched_version,begin_bal,sum_contrib,sum_interest,sum_loans_recvd,total_receipts" +
            ",sum_exp,sum_loans_paid,sum_surplus,total_disb,end_bal," + "\r\n");
        FWrite((IntPtr)pHandle, "H," + cVersion + ",");
        foreach (__Float n in new[] { nAmtFwd, nRcptTotal, nInterest, nLoansTo, nReceipts, nDisbTotal, nLoansPaid, nSurplus, nPaidOut, nEnding })
        {
            FWrite((IntPtr)pHandle, LTrim(Str3(n, 10, 2)) + ",");
        }
        FWrite((IntPtr)pHandle, "\r\n");
        FWrite((IntPtr)pHandle, "/*" + "\r\n");
        return true;
    }

    private void VASummaryLine(string cText, __Float nAmount)
    {
        FcSay(nLineNo, 10, cText, __Usual._NIL, 1, false, false, 2);
        FnSay(nLineNo, 112, nAmount, "$9,999,999.99", 2, false, false, 2);
        AddLine(1);
    }

    /// <summary>
    /// Prints the work-file rows of schedule cSched written in loop cUtil (one line each: date,
    /// name and address, purpose, amount) and appends them to the export file under cHeader;
    /// nSum and nCount receive their total and number.
    /// </summary>
    private void VASchedule(string cSched, string cUtil, string cHeader, ref __Float nSum, ref uint nCount)
    {
        string cKey = PadR(cSched, 3);
        bool lFirst = true;

        oDclxxx.Seek(new __Usual[] { cKey, false, false });
        while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), cKey) && !(bool)oDclxxx.EoF)
        {
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), cUtil))
            {
                if (lFirst || nLineNo > (nMaxLin - 4))
                {
                    PageHeader(cSched + " ");
                }
                if (lFirst)
                {
                    FWrite((IntPtr)pHandle, cHeader + "\r\n");
                    FWrite((IntPtr)pHandle, "{sched_id,sched_version,entity_name,entity_address,entity_city,entity_state,entity_zip,trans_purpose,trans_date,trans_amnt,trans_agg_to_date," + "\r\n");
                    lFirst = false;
                }
                string cAddress = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address1));
                if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                {
                    cAddress = (cAddress.Length > 0 ? cAddress + ", " : "") + AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address2));
                }
                string cPurpose = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._purpose));
                FcSay(nLineNo, nDateCol, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 1);
                FcSay(nLineNo, nAddrCol, RTrim((string)oDclxxx.FIELDGET(FormSymbols._name)), __Usual._NIL, 1, false, false, 1);
                FcSay(nLineNo, nEmplCol, cPurpose, __Usual._NIL, 1, false, false, 1);
                FnSay(nLineNo, nAmtCol, oDclxxx.FIELDGET(FormSymbols._amount), "9,999,999.99", 2, false, false, 1);
                AddLine(1);
                FcSay(nLineNo, nAddrCol, cAddress + " " + RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + " " + oDclxxx.FIELDGET(FormSymbols._state) + " " + RTrim((string)oDclxxx.FIELDGET(FormSymbols._zip)), __Usual._NIL, 1, false, false, 1);
                AddLine(1);

                FWrite((IntPtr)pHandle, cSched + "," + cVersion + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr(cAddress) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._zip)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr(cPurpose) + ",");
                FWrite((IntPtr)pHandle, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 10, 2)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount2), 10, 2)) + ",");
                FWrite((IntPtr)pHandle, "\r\n");

                nSum = nSum + (__Float)oDclxxx.FIELDGET(FormSymbols._amount);
                nCount++;
            }
            oPrintBar.Advance(1);
            oDclxxx.Skip(1);
        }
        if (!lFirst)
        {
            FWrite((IntPtr)pHandle, "/*" + "\r\n");
        }
    }
}
