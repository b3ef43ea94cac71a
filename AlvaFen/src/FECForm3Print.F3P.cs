// FECForm3Print.FECF3P, which FECTitle calls for Form 3P instead of the 11a-11c lines of Form 3
// and 3X, worked out from its caller and from FECF3 beside it: the receipt lines 16-22 and the
// disbursement lines 23-30 of the presidential detailed summary page, column A (this period) at
// 78 and column B (since the cycle start) at 92, then the close of the title page.
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public unsafe partial class FECForm3Print
{
    public virtual __Usual FECF3P(params __Usual[] args)
    {
        F3PLine(4, "16. FEDERAL FUNDS", M16, Y16);
        FcSay(nLineNo, 4, "17. CONTRIBUTIONS (other than loans) FROM:", __Usual._NIL, 1, true, false, 44);
        AddLine(1);
        F3PLine(8, "a) Individuals/Persons other than Political Committees", __Usual._NIL, __Usual._NIL);
        F3PLine(12, "(i)   Itemized (use Schedule A)", M17AI, Y17AI);
        F3PLine(12, "(ii)  Unitemized", M17A, Y17A);
        F3PLine(12, "(iii) Total of contributions from individuals", M17AI + M17A, Y17AI + Y17A);
        F3PLine(8, "b) Political Party Committees", M17B, Y17B);
        F3PLine(8, "c) Other Political Committees (such as PACs)", M17C, Y17C);
        F3PLine(8, "d) The Candidate", M17D, Y17D);
        F3PLine(8, "e) TOTAL CONTRIBUTIONS", M17AI + M17A + M17B + M17C + M17D, Y17AI + Y17A + Y17B + Y17C + Y17D);
        F3PLine(4, "18. TRANSFERS FROM AFFILIATED/OTHER PARTY COMMITTEES", M18, YtdLine18);
        F3PLine(4, "19. LOANS: a) Made or Guaranteed by the Candidate", M19A, Y19A);
        F3PLine(8, "b) All Other Loans", M19B, Y19B);
        F3PLine(4, "20. OFFSETS TO EXPENDITURES: a) Operating", M20A, Y20A);
        F3PLine(8, "b) Fundraising", M20B, Y20B);
        F3PLine(8, "c) Legal and Accounting", M20C, Y20C);
        F3PLine(4, "21. OTHER RECEIPTS", M21, Y21);
        F3PLine(4, "22. TOTAL RECEIPTS",
            M16 + M17AI + M17A + M17B + M17C + M17D + M18 + M19A + M19B + M20A + M20B + M20C + M21,
            Y16 + Y17AI + Y17A + Y17B + Y17C + Y17D + YtdLine18 + Y19A + Y19B + Y20A + Y20B + Y20C + Y21);
        AddLine(1);
        FcSay(nLineNo, 16, "II. DISBURSEMENTS", __Usual._NIL, 1, true, false, 44);
        AddLine(1);
        F3PLine(4, "23. OPERATING EXPENDITURES", M23, YtdLine23);
        F3PLine(4, "24. TRANSFERS TO OTHER AUTHORIZED COMMITTEES", M24, YtdLine24);
        F3PLine(4, "25. FUNDRAISING DISBURSEMENTS", M25, Y25);
        F3PLine(4, "26. EXEMPT LEGAL AND ACCOUNTING DISBURSEMENTS", M26, Y26);
        F3PLine(4, "27. LOAN REPAYMENTS: a) Of Loans Made or Guaranteed by the Candidate", M27A, Y27A);
        F3PLine(8, "b) Of All Other Loans", M27B, Y27B);
        F3PLine(4, "28. REFUNDS OF CONTRIBUTIONS TO: a) Individuals/Persons", M28A, Y28A);
        F3PLine(8, "b) Political Party Committees", M28B, Y28B);
        F3PLine(8, "c) Other Political Committees", M28C, Y28C);
        F3PLine(4, "29. OTHER DISBURSEMENTS", M29, Y29);
        F3PLine(4, "30. TOTAL DISBURSEMENTS",
            M23 + M24 + M25 + M26 + M27A + M27B + M28A + M28B + M28C + M29,
            YtdLine23 + YtdLine24 + Y25 + Y26 + Y27A + Y27B + Y28A + Y28B + Y28C + Y29);
        FECTitleBot();
        return __Usual._NIL;
    }

    /// <summary>One summary line: its text at nCol, column A and column B (none when NIL), then the next line.</summary>
    private void F3PLine(int nCol, string cText, __Usual nPeriod, __Usual nToDate)
    {
        FcSay(nLineNo, nCol, cText, __Usual._NIL, 1, false, false, 44);
        if (!IsNil(nPeriod))
        {
            FnSay(nLineNo, 78, nPeriod, "99,999,999.99", 2, false, false, 44);
            FnSay(nLineNo, 92, nToDate, "99,999,999.99", 2, false, false, 44);
        }
        AddLine(1);
    }
}
