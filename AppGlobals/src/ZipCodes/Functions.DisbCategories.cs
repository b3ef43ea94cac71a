/*
 * Builds lists of disbursement category codes and descriptions, and works out election dates from
 * a short code. XDisbCatArray reads the static fields GLOcBRNSTATE and GLOcCMTETYPE and the flag
 * GLOlPRESCAND, so callers must set those before asking for a list. Each list entry is a
 * two-element array made by Pair. The federal check runs before the state checks, so a committee
 * type that matches FED_COMM_CODES gets a federal list whatever its state.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
	public static partial class Functions
	{
		/// <summary>
		/// State code that picks the per-state category table in XDisbCatArray. It is compared
		/// against "CA", "IN", "ID", "TX", "NY" and "OR".
		/// </summary>
		public static string GLOcBRNSTATE;
		/// <summary>
		/// Committee type that XDisbCatArray tests against FED_COMM_CODES with Instr. A match
		/// selects the federal tables before any state is looked at.
		/// </summary>
		public static string GLOcCMTETYPE;

		/// <summary>
		/// Wraps a code and its description in a two-element array, so element 1 is the code and
		/// element 2 is the text shown beside it.
		/// </summary>
		private static __Usual Pair(string code, string description)
		{
			return new __Array(new __Usual[] { code, description });
		}

		/// <summary>
		/// Returns a fresh array of code/description pairs. When lControl is true, the list starts
		/// with one blank pair. A matched branch appends its entries after that optional blank
		/// pair.
		/// </summary>
		public static __Array XDisbCatArray(bool lControl)
		{
			__Array aDisbCat;
			if (lControl)
				aDisbCat = new __Array(new __Usual[] { Pair(" ", " ") });
			else
				aDisbCat = new __Array(new __Usual[0]);

			// Federal committees take this branch even when GLOcBRNSTATE is also one of the listed
			// states.
			if (Instr(GLOcCMTETYPE, FED_COMM_CODES))
			{
				// GLOlPRESCAND chooses between the two federal tables: false gives codes "001" to
				// "012", true gives codes "101" to "107".
				if (!GLOlPRESCAND)
				{
					AAdd(aDisbCat, Pair("001", "Admin/Salary/Overhead"));
					AAdd(aDisbCat, Pair("002", "Travel Expenses"));
					AAdd(aDisbCat, Pair("003", "Fundraising Expenses"));
					AAdd(aDisbCat, Pair("004", "Advertising Expenses"));
					AAdd(aDisbCat, Pair("005", "Polling Expenses"));
					AAdd(aDisbCat, Pair("006", "Campaign Materials"));
					AAdd(aDisbCat, Pair("007", "Campaign Event Expenses"));
					AAdd(aDisbCat, Pair("008", "Transfers"));
					AAdd(aDisbCat, Pair("009", "Loan Repayments"));
					AAdd(aDisbCat, Pair("010", "Refunds of Contributions"));
					AAdd(aDisbCat, Pair("011", "Political Contributions"));
					AAdd(aDisbCat, Pair("012", "Donations"));
				}
				else
				{
					AAdd(aDisbCat, Pair("101", "Expenses that are not Allocable"));
					AAdd(aDisbCat, Pair("102", "Media Expenditures"));
					AAdd(aDisbCat, Pair("103", "Mass Mailings, other Materials"));
					AAdd(aDisbCat, Pair("104", "State offices overhead"));
					AAdd(aDisbCat, Pair("105", "Special Telephone Programs"));
					AAdd(aDisbCat, Pair("106", "Public Opinion Polling"));
					AAdd(aDisbCat, Pair("107", "Fundraising Expenses"));
				}
			}
			else if (__StringEquals(GLOcBRNSTATE, "CA"))
			{
				AAdd(aDisbCat, Pair("CMP", "Campaign paraphernalia/miscellaneous"));
				AAdd(aDisbCat, Pair("CNS", "Campaign consultants"));
				AAdd(aDisbCat, Pair("CTB", "Contribution"));
				AAdd(aDisbCat, Pair("CVC", "Civic donations"));
				AAdd(aDisbCat, Pair("FIL", "Candidate filing/ballot fees"));
				AAdd(aDisbCat, Pair("FND", "Fundraising events"));
				AAdd(aDisbCat, Pair("IND", "Independent expenditure supporting/opposing others"));
				AAdd(aDisbCat, Pair("LEG", "Legal defense"));
				AAdd(aDisbCat, Pair("LIT", "Campaign literature and mailings"));
				AAdd(aDisbCat, Pair("MBR", "Member communications"));
				AAdd(aDisbCat, Pair("MTG", "Meetings and appearances"));
				AAdd(aDisbCat, Pair("OFC", "Office expenses"));
				AAdd(aDisbCat, Pair("PET", "Petition circulating"));
				AAdd(aDisbCat, Pair("PHO", "Phone banks"));
				AAdd(aDisbCat, Pair("POL", "Polling and survey research"));
				AAdd(aDisbCat, Pair("POS", "Postage, delivery and messenger services"));
				AAdd(aDisbCat, Pair("PRO", "Professional services (legal, accounting)"));
				AAdd(aDisbCat, Pair("PRT", "Print ads"));
				AAdd(aDisbCat, Pair("RAD", "Radio airtime and production costs"));
				AAdd(aDisbCat, Pair("RFD", "Returned contributions"));
				AAdd(aDisbCat, Pair("SAL", "Campaign workers salaries"));
				AAdd(aDisbCat, Pair("TEL", "T.V. or cable airtime and production costs"));
				AAdd(aDisbCat, Pair("TRC", "Candidate travel, lodging and meals"));
				AAdd(aDisbCat, Pair("TRS", "Staff/spouse travel, lodging and meals"));
				AAdd(aDisbCat, Pair("TSF", "Transfer between committees of the same candidate/sponsor"));
				AAdd(aDisbCat, Pair("VOT", "Voter registration"));
				AAdd(aDisbCat, Pair("WEB", "Information technology costs (Internet, e-mail)"));
			}
			else if (__StringEquals(GLOcBRNSTATE, "IN"))
			{
				AAdd(aDisbCat, Pair("C", "Contributions"));
				AAdd(aDisbCat, Pair("F", "Fund-Raising"));
				AAdd(aDisbCat, Pair("A", "Advertising"));
				AAdd(aDisbCat, Pair("O", "Operations"));
			}
			else if (__StringEquals(GLOcBRNSTATE, "ID"))
			{
				AAdd(aDisbCat, Pair("A", "All Travel Expenses"));
				AAdd(aDisbCat, Pair("B", "Broadcast Advertising"));
				AAdd(aDisbCat, Pair("C", "Contributions to Candidates & PACs"));
				AAdd(aDisbCat, Pair("D", "Donations & Gifts"));
				AAdd(aDisbCat, Pair("E", "Event Expenses"));
				AAdd(aDisbCat, Pair("F", "Food & Refreshments"));
				AAdd(aDisbCat, Pair("G", "General Operational Expenses"));
				AAdd(aDisbCat, Pair("L", "Literature, Brochures, Printing"));
				AAdd(aDisbCat, Pair("M", "Management Services"));
				AAdd(aDisbCat, Pair("N", "Newspaper & Periodical Advertising"));
				AAdd(aDisbCat, Pair("O", "Other Advertising"));
				AAdd(aDisbCat, Pair("P", "Postage"));
				AAdd(aDisbCat, Pair("S", "Surveys & Polls"));
				AAdd(aDisbCat, Pair("T", "Tickets (Events)"));
				AAdd(aDisbCat, Pair("U", "Utilities"));
				AAdd(aDisbCat, Pair("W", "Wages, Salaries, Benefits & Bonuses"));
				AAdd(aDisbCat, Pair("Y", "Petition Circulators"));
				AAdd(aDisbCat, Pair("Z", "Preparation & Production of Advertising"));
			}
			else if (__StringEquals(GLOcBRNSTATE, "TX"))
			{
				AAdd(aDisbCat, Pair("01", "Advertising Expense"));
				AAdd(aDisbCat, Pair("02", "Accounting/Banking"));
				AAdd(aDisbCat, Pair("03", "Consulting Expense"));
				AAdd(aDisbCat, Pair("04", "Event Expense"));
				AAdd(aDisbCat, Pair("05", "Fees"));
				AAdd(aDisbCat, Pair("06", "Gift/Awards/Memorials Expense"));
				AAdd(aDisbCat, Pair("07", "Legal Services"));
				AAdd(aDisbCat, Pair("08", "Food/Beverage Expense"));
				AAdd(aDisbCat, Pair("09", "Polling Expense"));
				AAdd(aDisbCat, Pair("10", "Printing Expense"));
				AAdd(aDisbCat, Pair("11", "Salaries/Wages/Contract Labor"));
				AAdd(aDisbCat, Pair("12", "Solicitation/Fundraising Expense"));
				AAdd(aDisbCat, Pair("13", "Travel In District"));
				AAdd(aDisbCat, Pair("14", "Travel Out Of District"));
				AAdd(aDisbCat, Pair("15", "Office Overhead/Rental Expense"));
				AAdd(aDisbCat, Pair("16", "Loan Repayment/Reimbursement"));
				AAdd(aDisbCat, Pair("17", "Transportation Equipment & Related Exp"));
				AAdd(aDisbCat, Pair("18", "Contributions/Donations"));
				AAdd(aDisbCat, Pair("19", "Other"));
			}
			else if (__StringEquals(GLOcBRNSTATE, "NY"))
			{
				// Every NY code is five characters wide, so "INT" and "POFL" carry trailing
				// spaces. Stored codes compared against these values must keep the same padding.
				AAdd(aDisbCat, Pair("BKFEE", "Bank Fees"));
				AAdd(aDisbCat, Pair("CMAIL", "Campaign Mailings"));
				AAdd(aDisbCat, Pair("CNTRB", "Political Contributions"));
				AAdd(aDisbCat, Pair("CONSL", "Campaign Consultant"));
				AAdd(aDisbCat, Pair("CONSV", "Constituent Services"));
				AAdd(aDisbCat, Pair("FUNDR", "Fundraising"));
				AAdd(aDisbCat, Pair("INT  ", "Interest Expenses"));
				AAdd(aDisbCat, Pair("LITER", "Campaign Literature"));
				AAdd(aDisbCat, Pair("LWNSN", "Lawn Signs"));
				AAdd(aDisbCat, Pair("OFFCE", "Office Expenses"));
				AAdd(aDisbCat, Pair("OTHER", "Other"));
				AAdd(aDisbCat, Pair("PETIT", "Petition Expenses"));
				AAdd(aDisbCat, Pair("POFL ", "Professional Services"));
				AAdd(aDisbCat, Pair("POLLS", "Polling Costs"));
				AAdd(aDisbCat, Pair("POSTA", "Postage"));
				AAdd(aDisbCat, Pair("PRINT", "Print Ads"));
				AAdd(aDisbCat, Pair("R-DET", "Reimbursement Detail Item"));
				AAdd(aDisbCat, Pair("RADIO", "Radio Ads"));
				AAdd(aDisbCat, Pair("REIMB", "Reimbursement"));
				AAdd(aDisbCat, Pair("RENTO", "Office Rent"));
				AAdd(aDisbCat, Pair("TVADS", "Television Ads"));
				AAdd(aDisbCat, Pair("VOTER", "Voter Reg. Materials or Services"));
				AAdd(aDisbCat, Pair("WAGES", "Campaign Workers' Salaries"));
			}
			else if (__StringEquals(GLOcBRNSTATE, "OR"))
			{
				// Every OR code is padded with spaces to four characters. For example, "NLP " has
				// one trailing space and "AE  " has two.
				AAdd(aDisbCat, Pair("AE  ", "Expenditure Made by an Agent"));
				AAdd(aDisbCat, Pair("PE  ", "Personal Expenditure"));
				AAdd(aDisbCat, Pair("CE  ", "Cash Expenditure"));
				AAdd(aDisbCat, Pair("AP  ", "Account Payable"));
				AAdd(aDisbCat, Pair("NLP ", "Loan Payment (Non-Exempt)"));
				AAdd(aDisbCat, Pair("ELP ", "Loan Payment (Exempt)"));
				AAdd(aDisbCat, Pair("NP  ", "Nonpartisan Activity"));
				AAdd(aDisbCat, Pair("OMD ", "Miscellaneous (Need Descript)"));
				AAdd(aDisbCat, Pair("RT  ", "Return of Refunded Cont"));
			}
			else
			{
				// For a state with no table, this replaces the array built above with a single
				// blank pair, ignoring lControl. So even XDisbCatArray(false) returns one element
				// here, never an empty array.
				aDisbCat = new __Array(new __Usual[] { Pair(" ", " ") });
			}
			return aDisbCat;
		}

		/// <summary>
		/// Reads cPGYR as a type letter followed by a year. For "G2024", the type is "G" and the
		/// year is "2024", and the result comes from XFirstElectDay applied to CToD("11/01/2024").
		/// A leading "P" uses "05/01/" with the year instead.
		/// </summary>
		public static __Date XElectionDate(string cPGYR)
		{
			__Date dElectDate;
			string cYr = "";
			string cPrimGen = "";

			// Starts from the date CToD gives for ten blanks. That value is returned unchanged
			// when the first character is neither "G" nor "P", including when cPGYR is empty.
			dElectDate = CToD(Space(10u));

			// SubStr3 positions are 1-based. The type is the first character, and the year is the
			// next four characters, positions 2 to 5.
			cPrimGen = SubStr3(cPGYR, 1u, 1u);
			cYr      = SubStr3(cPGYR, 2u, 4u);

			if (__StringEquals(cPrimGen, "G"))
				dElectDate = XFirstElectDay(CToD("11/01/" + cYr));
			else if (__StringEquals(cPrimGen, "P"))
				dElectDate = XFirstElectDay(CToD("05/01/" + cYr));

			return dElectDate;
		}
	}
}
