/*
 * Builds the list of report categories offered for a committee. Each entry is a two-element array
 * holding a category code and its description. XStateCat first checks the global committee type.
 * For types found within "FUMG" it returns a copy of the list that ZipCodes.Functions.XFedCats
 * builds for that type. Otherwise it picks a fixed list by the dialog's cState value, appending
 * entries one at a time through AddStateCat, and falls back to the Arizona-style list for any
 * state not named.
 */
using XSharp;
using static XSharp.RT.Functions;

public partial class StateChangeDiag : XDialogWindow
{
	/// <summary>
	/// Appends one pair to the end of list as a new two-element array, with the code first and the
	/// description second, so every entry in the result has the same shape.
	/// </summary>
	private static void AddStateCat(__Array list, string code, string description)
	{
		AAdd(list, new __Array(new __Usual[] { code, description }));
	}

	/// <summary>
	/// The Clipper calling convention lets X# callers pass any number of untyped arguments, but the
	/// body reads none of them. The result depends only on the global committee type and cState,
	/// and it is returned boxed as a __Usual.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XStateCat(params __Usual[] args)
	{
		__Array _Stk;
		// Instr(a, b) is true when a occurs inside b. Types such as "F", "M" or "UM" take the
		// federal branch, and any type not found in "FUMG" falls through to the state lists.
		if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
		{
			// AClone copies the array returned by XFedCats, so the caller can add or remove
			// entries without altering that array.
			_Stk = AClone(ZipCodes.Functions.XFedCats(ZipCodes.Functions.GLOcCMTETYPE));
		}
		else
		{
			// Starts empty, and every branch below fills it by appending. Entries therefore come
			// out in exactly the order they are added, not sorted by code.
			_Stk = new __Array(new __Usual[0]);
			// Each branch compares cState with a two-letter postal code, and only the first
			// matching branch runs.
			if (__StringEquals(cState, "AK"))
			{
				// Alaska codes are padded with trailing spaces to four characters. Padding width
				// differs from state to state, so each code string is kept exactly as entered,
				// spaces included.
				AddStateCat(_Stk, "INC ", "Income");
				AddStateCat(_Stk, "EXP ", "Expenses");
			}
			else if (__StringEquals(cState, "AZ"))
			{
				AddStateCat(_Stk, "A   ", "Individuals-More than $25");
				AddStateCat(_Stk, "A1  ", "Individuals - $25 or Less");
				AddStateCat(_Stk, "B   ", "Campaign Committees");
				AddStateCat(_Stk, "C   ", "Loans and Loan Repayments");
				AddStateCat(_Stk, "D   ", "Expenditures");
				AddStateCat(_Stk, "D1  ", "Independent Expenditures");
				AddStateCat(_Stk, "E   ", "In-kind");
			}
			else if (__StringEquals(cState, "CA"))
			{
				// California codes carry no padding, so their lengths vary between one and two
				// characters.
				AddStateCat(_Stk, "A", "Monetary Contributions");
				AddStateCat(_Stk, "B1", "Loans Received");
				AddStateCat(_Stk, "B2", "Loans Repaid, Forgiven");
				AddStateCat(_Stk, "C", "Non-Monetary Contributions");
				AddStateCat(_Stk, "D", "Expenditures for Others");
				AddStateCat(_Stk, "E", "Payments made");
				AddStateCat(_Stk, "F", "Accrued Expenses");
				AddStateCat(_Stk, "G", "Payments made by others");
				AddStateCat(_Stk, "H1", "Loans made to others");
				AddStateCat(_Stk, "H2", "Repayments on loans to others");
				AddStateCat(_Stk, "I", "Misc. Increases to Cash");
			}
			else if (__StringEquals(cState, "FL"))
			{
				// Florida codes are three characters wide, counting the trailing space.
				AddStateCat(_Stk, "6A ", "Cash and Checks");
				AddStateCat(_Stk, "6B ", "Loans");
				AddStateCat(_Stk, "6D ", "In-Kind");
				AddStateCat(_Stk, "7A ", "Monetary Expenditures");
				AddStateCat(_Stk, "7B ", "Transfers to Ofc Acct");
				AddStateCat(_Stk, "8  ", "Other Distributions");
			}
			else if (__StringEquals(cState, "ID"))
			{
				AddStateCat(_Stk, "A  ", "Contributions");
				AddStateCat(_Stk, "B  ", "Expenditures");
				// Idaho mixes widths: the first two codes are three characters and the pledge
				// codes are four.
				AddStateCat(_Stk, "C-2A", "Pledges");
				AddStateCat(_Stk, "C-2B", "Expenditures incurred");
			}
			else if (__StringEquals(cState, "IL"))
			{
				AddStateCat(_Stk, "A1  ", "Individual Contributions");
				AddStateCat(_Stk, "A2  ", "Transfers In");
				AddStateCat(_Stk, "A3  ", "Loans Received");
				AddStateCat(_Stk, "A4  ", "Other Receipts");
				AddStateCat(_Stk, "B   ", "Expenditures");
			}
			else if (__StringEquals(cState, "IN"))
			{
				AddStateCat(_Stk, "A1  ", "Individual Contributions");
				AddStateCat(_Stk, "A2  ", "Corporate Contributions");
				AddStateCat(_Stk, "A3  ", "Labor Contributions");
				AddStateCat(_Stk, "A4  ", "PAC Contributions");
				AddStateCat(_Stk, "A5  ", "Other Receipts");
				AddStateCat(_Stk, "B   ", "Expenditures");
				AddStateCat(_Stk, "C   ", "Expenditures (Public Q)");
				AddStateCat(_Stk, "D   ", "Debts Owed by Cmte");
				AddStateCat(_Stk, "E   ", "Debts Owed to Cmte");
			}
			else if (__StringEquals(cState, "MD"))
			{
				AddStateCat(_Stk, "1   ", "Contributions");
				AddStateCat(_Stk, "1A  ", "Transfers In");
				AddStateCat(_Stk, "1B  ", "Other Receipts and In-Kind");
				AddStateCat(_Stk, "2   ", "Expenditures");
				AddStateCat(_Stk, "3   ", "Obligations");
				AddStateCat(_Stk, "4   ", "Loan");
			}
			else if (__StringEquals(cState, "NE"))
			{
				// Nebraska codes are padded to five characters, wider than any other list here.
				AddStateCat(_Stk, "2A   ", "Candidate funds");
				AddStateCat(_Stk, "2B   ", "Individuals");
				AddStateCat(_Stk, "2C   ", "All other Sources");
				AddStateCat(_Stk, "3    ", "Loans Received");
				AddStateCat(_Stk, "4    ", "Interest");
				AddStateCat(_Stk, "7A   ", "In-Kind from Candidate");
				AddStateCat(_Stk, "7B   ", "In-Kind from Individuals");
				AddStateCat(_Stk, "7C   ", "In-Kind from Other Sources");
				AddStateCat(_Stk, "14   ", "Cash Expenditures");
				AddStateCat(_Stk, "15   ", "In-Kind Expenditures");
			}
			else if (__StringEquals(cState, "NJ"))
			{
				// Unitemized comes first in the returned order, ahead of the lettered schedules,
				// because the list keeps insertion order.
				AddStateCat(_Stk, "UN  ", "Unitemized");
				AddStateCat(_Stk, "A   ", "Contributions over $300");
				AddStateCat(_Stk, "B   ", "In-Kind in excess of $300");
				AddStateCat(_Stk, "C   ", "Loans greater than $300");
				AddStateCat(_Stk, "1D  ", "Campaign Expenses");
				AddStateCat(_Stk, "2D  ", "Other Disbursements");
				AddStateCat(_Stk, "3P  ", "Contribs. to Other Cand.");
				AddStateCat(_Stk, "ADJ ", "Excessive Contrib. Refund");
				AddStateCat(_Stk, "F   ", "Refunded Disbursements");
			}
			else if (__StringEquals(cState, "NY"))
			{
				// New York uses bare single letters A through R with no padding, one per schedule.
				AddStateCat(_Stk, "A", "Individuals & Partnerships");
				AddStateCat(_Stk, "B", "Corporate Contributions");
				AddStateCat(_Stk, "C", "Other Contributions");
				AddStateCat(_Stk, "D", "In-Kind");
				AddStateCat(_Stk, "E", "Other Receipts");
				AddStateCat(_Stk, "F", "Expenditures/Payments");
				AddStateCat(_Stk, "G", "Transfers In");
				AddStateCat(_Stk, "H", "Transfers Out");
				AddStateCat(_Stk, "I", "Loans Received");
				AddStateCat(_Stk, "J", "Loan Repayments");
				AddStateCat(_Stk, "K", "Liabilities/Loans Forgiven");
				AddStateCat(_Stk, "L", "Expenditure Refunds");
				AddStateCat(_Stk, "M", "Contributions Refunded");
				AddStateCat(_Stk, "N", "Outstanding Liabilities/Loans");
				AddStateCat(_Stk, "O", "Partnership / Subcontractor");
				AddStateCat(_Stk, "P", "Non-Campaign Housekeeping Receipts");
				AddStateCat(_Stk, "Q", "Non-Campaign Housekeeping Expenses");
				AddStateCat(_Stk, "R", "Expense Allocation Among Candidates");
			}
			else if (__StringEquals(cState, "OH"))
			{
				// Ohio entries are grouped as contributions, then expenditures, then loans and
				// debts. As a result the codes are not alphabetical; for example, 31B follows 31P.
				AddStateCat(_Stk, "31A ", "Stmt of Contributions");
				AddStateCat(_Stk, "31A2", "Stmt of Other Income");
				AddStateCat(_Stk, "31E ", "Fund-Raiser Contributions");
				AddStateCat(_Stk, "31G ", "Employee Contributions");
				AddStateCat(_Stk, "31J1", "In-Kind Received");
				AddStateCat(_Stk, "31T ", "Contributors w/ Business");
				AddStateCat(_Stk, "31P ", "Debt Retirement Donations");
				AddStateCat(_Stk, "31B ", "Statement of Expenditures");
				AddStateCat(_Stk, "31F ", "Fund-Raiser Expenditures");
				AddStateCat(_Stk, "31J2", "In-Kind Made");
				AddStateCat(_Stk, "31M ", "Political Party Fund Exp");
				AddStateCat(_Stk, "31C ", "Loans Received");
				AddStateCat(_Stk, "31K ", "Loans Made");
				AddStateCat(_Stk, "31N ", "Outstanding Debts");
			}
			else if (__StringEquals(cState, "OK"))
			{
				AddStateCat(_Stk, "A ", "Individual Contributions");
				AddStateCat(_Stk, "A1", "Stmt of Other Income");
				AddStateCat(_Stk, "B ", "Loans");
				AddStateCat(_Stk, "C ", "Other Receipts");
				AddStateCat(_Stk, "D ", "In-Kind Contributions");
				AddStateCat(_Stk, "D1", "Written Agreements");
				AddStateCat(_Stk, "E ", "Expenditures");
				AddStateCat(_Stk, "G ", "Transfers");
				AddStateCat(_Stk, "H ", "In-Kind Disbursements");
			}
			else if (__StringEquals(cState, "OR"))
			{
				AddStateCat(_Stk, "C ", "Contribution/Pledge");
				AddStateCat(_Stk, "E ", "Expenditure/Payable");
				// "OR", "OD" and "OA" are real two-letter codes, distinct from one-letter codes
				// padded to two characters such as "O ".
				AddStateCat(_Stk, "OR", "Other Receipt");
				AddStateCat(_Stk, "OD", "Other Disbursement");
				AddStateCat(_Stk, "OA", "Other Account Receivable");
				AddStateCat(_Stk, "O ", "Other");
			}
			else if (__StringEquals(cState, "PA"))
			{
				// Pennsylvania splits receipts by amount band and by source type. The dollar
				// ranges appear only in the descriptions; nothing here checks an amount.
				AddStateCat(_Stk, "1 ", "Unitemized $50 or less");
				AddStateCat(_Stk, "1A", "PACs $50.01 to $250");
				AddStateCat(_Stk, "1B", "Others $50.01 to $250");
				AddStateCat(_Stk, "1C", "PACs over $250");
				AddStateCat(_Stk, "1D", "All others over $250");
				AddStateCat(_Stk, "1E", "Other Receipts");
				AddStateCat(_Stk, "2 ", "In-kind $50 or less");
				AddStateCat(_Stk, "2F", "In-kind $50.01 to $250");
				AddStateCat(_Stk, "2G", "In-kind over $250");
				AddStateCat(_Stk, "3 ", "Expenditures");
				AddStateCat(_Stk, "4 ", "Debts");
			}
			else if (__StringEquals(cState, "TX"))
			{
				AddStateCat(_Stk, "A   ", "Contributions");
				// This description keeps its leading space as written.
				AddStateCat(_Stk, "B   ", " Pledged Contributions");
				AddStateCat(_Stk, "E   ", "Loans");
				AddStateCat(_Stk, "F   ", "Expenditures");
				AddStateCat(_Stk, "G   ", "Expenditures from Personal Funds");
				AddStateCat(_Stk, "H   ", "Payments to C/OH Business");
				AddStateCat(_Stk, "I   ", "Non-Political Expenditures");
				AddStateCat(_Stk, "K   ", "Interest, Refunds, Investments");
				AddStateCat(_Stk, "T   ", "Inkind for Travel outside Texas");
			}
			else if (__StringEquals(cState, "VA"))
			{
				AddStateCat(_Stk, "A   ", "Contributions over $100");
				// UN follows A here, again because entries keep insertion order.
				AddStateCat(_Stk, "UN  ", "Unitemized Contributions");
				AddStateCat(_Stk, "B   ", "In-Kind over $100");
				AddStateCat(_Stk, "C   ", "Rebates, Refunds & Int.");
				AddStateCat(_Stk, "D   ", "Expenditures");
				AddStateCat(_Stk, "E   ", "Loans");
				AddStateCat(_Stk, "I   ", "Surplus Funds Paid Out");
			}
			else
			{
				// Any cState not named above gets the same seven entries as the Arizona branch.
				AddStateCat(_Stk, "A   ", "Individuals-More than $25");
				AddStateCat(_Stk, "A1  ", "Individuals - $25 or Less");
				AddStateCat(_Stk, "B   ", "Campaign Committees");
				AddStateCat(_Stk, "C   ", "Loans and Loan Repayments");
				AddStateCat(_Stk, "D   ", "Expenditures");
				AddStateCat(_Stk, "D1  ", "Independent Expenditures");
				AddStateCat(_Stk, "E   ", "In-kind");
			}
		}
		// Every state branch, including the fallback, yields a non-empty array. The federal branch
		// returns whatever copy AClone produced.
		return _Stk;
	}
}
