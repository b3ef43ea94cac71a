/*
 * Prints a statement-of-funds page and then writes the same figures as one comma-separated record
 * to the file behind pHandle. SchG only reads totals already held in inherited fields
 * (contribution counts and sums, interest, disbursements, loan amounts), so these must be filled
 * before the call; it writes just nRcptTotal and nDisbTotal itself. Each printed line is placed at
 * a fixed column by FcSay or FnSay on the current nLineNo, and AddLine moves down before the next
 * line. The file record comes after a header line naming its 19 fields and is closed by a marker
 * line.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public unsafe partial class VARepPrint : StateRepPrint
{
	/// <summary>
	/// The params argument is never read, and the result is always true.
	/// </summary>
	public virtual __Usual SchG(params __Usual[] x)
	{
		// Contributions this period
		PageHeader("G ");
		AddLine(1);

		FcSay(nLineNo, 10, "Contributions received this Period", __Usual._NIL, 1, true, false, 2);
		AddLine(1);

		FcSay(nLineNo, 10, "1. Schedule A [Over $100]", __Usual._NIL, 1, false, false, 2);
		// Column 80 holds counts, column 96 holds item amounts and column 112 holds totals, so a
		// count of 3 worth 450.00 prints under both column 80 and column 96.
		FnSay(nLineNo, 80, nTotContI, "999,999", 2, false, false, 2);
		FnSay(nLineNo, 96, nSumContI, "$9,999,999.99", 2, false, false, 2);

		AddLine(1);
		FcSay(nLineNo, 10, "2. Schedule B [In-Kind over $100]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 80, totalInkIndividual, "999,999", 2, false, false, 2);
		FnSay(nLineNo, 96, nSumInkI, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "3. Un-Itemized cash contributions [$100 or less]", __Usual._NIL, 1, false, false, 2);

		FnSay(nLineNo, 80, nTotContU, "999,999", 2, false, false, 2);
		FnSay(nLineNo, 96, nSumContU, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "4. Un-Itemized In-Kind contributions  [$100 or less]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 80, inKindUnitemizedCount, "999,999", 2, false, false, 2);
		FnSay(nLineNo, 96, nSumInkU, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		// Stored in a field and reused below for the file record; for example, 500 + 200 + 80 + 20
		// gives 800.
		nRcptTotal = nSumContI + nSumInkI + nSumContU + nSumInkU;
		FcSay(nLineNo, 10, "5. Total [Add lines 1,2,3 & 4]", __Usual._NIL, 1, false, false, 2);
		// The total count is not stored, so the same sum is recomputed for the file record. If the
		// counts are integers, checked makes an overflow throw OverflowException instead of
		// wrapping.
		FnSay(nLineNo, 80, checked(nTotContI + totalInkIndividual + nTotContU + inKindUnitemizedCount), "999,999", 2, false, false, 2);
		FnSay(nLineNo, 112, nRcptTotal, "$9,999,999.99", 2, false, false, 2);

		AddLine(1);
		FcSay(nLineNo, 10, "[Also enter on Line 17a on Schedule H]", __Usual._NIL, 1, false, false, 2);
		AddLine(2);

		FcSay(nLineNo, 10, "Bank Interest, Refunded Expenditures and Rebates", __Usual._NIL, 1, true, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "6. Schedule C [Also enter on Line 17b on Schedule H]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 112, nInterest, "$9,999,999.99", 2, false, false, 2);
		AddLine(2);

		// Expenditures made this period

		FcSay(nLineNo, 10, "Expenditures made this Period", __Usual._NIL, 1, true, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "7. Schedule B [In-Kind over $100]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 96, nSumInkI, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "8. Un-Itemized In-Kind contributions  [$100 or less]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 96, nSumInkU, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "9. Schedule D [Expenditures]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 96, nSumDisb, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		// For example, 200 in-kind itemized + 20 in-kind unitemized + 1000 expenditures gives
		// 1220.
		nDisbTotal = nSumInkI + nSumInkU + nSumDisb;
		FcSay(nLineNo, 10, "10. Total [Add lines 7,8 & 9]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 112, nDisbTotal, "$9,999,999.99", 2, false, false, 2);

		AddLine(1);
		FcSay(nLineNo, 10, "[Also enter on Line 18a on Schedule H]", __Usual._NIL, 1, false, false, 2);
		AddLine(2);

		FcSay(nLineNo, 10, "Reconciliation of Loan Account", __Usual._NIL, 1, true, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "11. Beginning loan balance [from line 15 of last report]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 112, nLoansBeg, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "12. loans received this period [from Schedule E-Part I]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 96, nLoansTo, "$9,999,999.99", 2, false, false, 2);

		AddLine(1);
		FcSay(nLineNo, 10, "13. Subtotal [Add Lines 11 and 12]", __Usual._NIL, 1, false, false, 2);
		// This subtotal is computed inline and not kept.
		FnSay(nLineNo, 112, nLoansBeg + nLoansTo, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "14. Subtract: Loans repaid this period [from Schedule E-Part II]", __Usual._NIL, 1, false, false, 2);
		FnSay(nLineNo, 112, nLoansPaid, "$9,999,999.99", 2, false, false, 2);
		AddLine(1);
		FcSay(nLineNo, 10, "15. Ending Loan balance [Subtract Line 14 from Line 13]", __Usual._NIL, 1, false, false, 2);
		// For example, 5000 + 1000 − 1500 gives 4500; the result goes negative if repayments
		// exceed the subtotal.
		FnSay(nLineNo, 112, nLoansBeg + nLoansTo - nLoansPaid, "$9,999,999.99", 2, false, false, 2);

		AddLine(2);

		FWrite((IntPtr)pHandle, "/* Begin Schedule G = Statement of Funds ... 19 fields" + "\r\n");
		FWrite((IntPtr)pHandle, "{sched_id,sched_version,qty_contrib_a,Sum_contrib_A,qty_contrib_b,sum_contrib_b" +
			",qty_unitemized_contrib,sum_unitemized_contrib,qty_unitemized_contrib2,sum_unitemized_contrib2" +
			",total_qty_contrib,total_contrib,Sum_contrib_C,sum_exp_b,sum_exp_d,begin_loan_Bal" +
			",Sum_Loans_recvd_e,Sum_Loans_paid_e,End_Loan_bal," + "\r\n");

		FWrite((IntPtr)pHandle, "G,");
		FWrite((IntPtr)pHandle, cVersion + ",");
		// Str2 pads the count to width 10, and LTrim removes the leading spaces. Every value, the
		// last one included, is followed by a comma, so the row ends with a comma before the CRLF.
		FWrite((IntPtr)pHandle, LTrim(Str2((__Float)nTotContI, 10)) + ",");
		// Str3 formats the amount with width 10 and 2 decimals, so 450 becomes "450.00" after
		// trimming.
		FWrite((IntPtr)pHandle, LTrim(Str3(nSumContI, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str2((__Float)totalInkIndividual, 10)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nSumInkI, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str2((__Float)nTotContU, 10)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nSumContU, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str2((__Float)inKindUnitemizedCount, 10)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nSumInkU, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str2((__Float)checked(nTotContI + totalInkIndividual + nTotContU + inKindUnitemizedCount), 10)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nRcptTotal, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nInterest, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nSumDisb, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nDisbTotal, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nLoansBeg, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nLoansTo, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nLoansPaid, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, LTrim(Str3(nLoansBeg + nLoansTo - nLoansPaid, 10, 2)) + ",");
		FWrite((IntPtr)pHandle, "\r\n");
		// Closes the block that the header line opened.
		FWrite((IntPtr)pHandle, "/*" + "\r\n");

		return true;
	}
}
