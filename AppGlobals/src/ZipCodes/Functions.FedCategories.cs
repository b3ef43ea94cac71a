/*
 * Builds lookup tables of code/description pairs for federal report line categories and party
 * affiliations, as X# runtime arrays. Each table starts as an empty __Array and is filled in order
 * by AddPair, which appends one two-element subarray per entry, so callers receive an array of
 * pairs in the order listed here. XFedCats chooses one of three category lists: committee type "F"
 * splits on the global flag GLOlPRESCAND, and every other type gets a third list. XFedPartyArray
 * always returns the same party list. Each call builds a new array, so changing one result does
 * not affect the next call.
 */
using XSharp;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Returns 22 pairs for type "F" with GLOlPRESCAND set, 18 for "F" without it, and 31 for
        /// any other value, including null or an empty string. No branch leaves the array empty.
        /// </summary>
        public static __Array XFedCats(string cCmteType)
        {
            // Entries are appended onto this empty array, so the order of the AddPair calls below
            // is the order callers see. Nothing here sorts the result.
            __Array MASCAT = new __Array(new __Usual[0]);

            // This is C# string equality, which is exact and case-sensitive: "F" takes this
            // branch, while "f" or "F " falls through to the else list.
            if (cCmteType == "F")
            {
                // The global is read on every call, so the list depends on the flag's value at the
                // moment XFedCats runs.
                if (GLOlPRESCAND)
                {
                    // Codes are four characters wide, padded with trailing spaces, so "17A " and
                    // "17AI" line up. Under an exact comparison "18  " does not equal "18".
                    AddPair(MASCAT, "17A ", "Individuals, Unitemized");
                    AddPair(MASCAT, "17AI", "Individuals, Itemized");
                    AddPair(MASCAT, "17B ", "Party Committees");
                    AddPair(MASCAT, "17C ", "PAC Donations");
                    AddPair(MASCAT, "17D ", "Candidate Donations");
                    // The same code "18  " also appears in the non-presidential list below with
                    // another description. A code's meaning therefore depends on which list
                    // produced it.
                    AddPair(MASCAT, "18  ", "Transfers In");
                    AddPair(MASCAT, "19A ", "Candidate Loans");
                    AddPair(MASCAT, "19B ", "Other Loans");
                    AddPair(MASCAT, "20A ", "Offsets to Operating Exp");
                    AddPair(MASCAT, "20B ", "Offsets to Fundraising Ex");
                    AddPair(MASCAT, "20C ", "Offsets to Legal/Acctg Ex");
                    AddPair(MASCAT, "21  ", "Other Receipts");
                    AddPair(MASCAT, "23  ", "Operating Expenditures");
                    AddPair(MASCAT, "24  ", "Transfers Out");
                    AddPair(MASCAT, "25  ", "Fundraising Disbursements");
                    AddPair(MASCAT, "26  ", "Exempt Legal/Accting");
                    AddPair(MASCAT, "27A ", "Loans Repaid to Cand.");
                    AddPair(MASCAT, "27B ", "Other Loan Repayments");
                    AddPair(MASCAT, "28A ", "Refunds to Individuals");
                    AddPair(MASCAT, "28B ", "Refunds to Pol. Parties");
                    AddPair(MASCAT, "28C ", "Refunds to PACs");
                    AddPair(MASCAT, "29  ", "Other Disbursements");
                }
                else
                {
                    // Used for type "F" when GLOlPRESCAND is false. Several codes such as "19A "
                    // and "20A " match the presidential list but carry different descriptions
                    // there.
                    AddPair(MASCAT, "11A ", "Individuals, Unitemized");
                    AddPair(MASCAT, "11AI", "Individuals, Itemized");
                    AddPair(MASCAT, "11B ", "Political Party Cmtes");
                    AddPair(MASCAT, "11C ", "PAC Contributions");
                    AddPair(MASCAT, "11D ", "Candidate Donations");
                    AddPair(MASCAT, "12  ", "Transfers from Other Comm");
                    AddPair(MASCAT, "13A ", "Candidate Loans");
                    AddPair(MASCAT, "13B ", "Other Loans");
                    AddPair(MASCAT, "14  ", "Refunds, Rebates, etc.");
                    AddPair(MASCAT, "15  ", "Dividends, Interest, etc.");
                    AddPair(MASCAT, "17  ", "Operating Transactions");
                    AddPair(MASCAT, "18  ", "Transfers to other Cmtes.");
                    AddPair(MASCAT, "19A ", "Candidate Loan Repayments");
                    AddPair(MASCAT, "19B ", "Other Loan Repayments");
                    AddPair(MASCAT, "20A ", "Refunds to Individuals");
                    AddPair(MASCAT, "20B ", "Refunds to Pol. Parties");
                    AddPair(MASCAT, "20C ", "Refunds to PACs");
                    AddPair(MASCAT, "21  ", "Other Disbursements");
                }
            }
            else
            {
                // Used for every committee type except exactly "F". Unlike the two lists above, it
                // ends with codes that start with a letter, "L1  " through "L5  ".
                AddPair(MASCAT, "11A ", "Individuals, Unitemized");
                AddPair(MASCAT, "11AI", "Individuals, Itemized");
                AddPair(MASCAT, "11B ", "Political Party Cmtes");
                AddPair(MASCAT, "11C ", "PAC Contributions");
                AddPair(MASCAT, "12  ", "Transfers from Other Comm");
                AddPair(MASCAT, "13  ", "Loans Received");
                AddPair(MASCAT, "14  ", "Loan Repayments Received");
                AddPair(MASCAT, "15  ", "Dividends, Interest, etc.");
                AddPair(MASCAT, "16  ", "Refunds to Candidates");
                AddPair(MASCAT, "17  ", "Other Federal Receipts");
                AddPair(MASCAT, "18  ", "Transfers fron Non-Fed");
                AddPair(MASCAT, "21A ", "Federal/Non-Fed Activity");
                AddPair(MASCAT, "21B ", "Other Fed Expenditures");
                AddPair(MASCAT, "22  ", "Transfers to other Comm");
                AddPair(MASCAT, "23  ", "Contributions");
                AddPair(MASCAT, "24  ", "Independent Expenditures");
                AddPair(MASCAT, "25  ", "Coordinated Expenditures");
                AddPair(MASCAT, "26  ", "Loan Repayments Made");
                AddPair(MASCAT, "27  ", "Loans Made");
                AddPair(MASCAT, "28A ", "Refunds to Individuals");
                AddPair(MASCAT, "28B ", "Refunds to Party Cmtes");
                AddPair(MASCAT, "28C ", "Refunds to PACs");
                AddPair(MASCAT, "29  ", "Other Disbursements");
                AddPair(MASCAT, "30A ", "Federal Share");
                AddPair(MASCAT, "30AI", "Levin Share");
                AddPair(MASCAT, "30B ", "Federal Funds");
                // The letter-prefixed codes come after all numeric ones only because of where they
                // are appended. Any ordering callers rely on comes from this call sequence.
                AddPair(MASCAT, "L1  ", "Levin, Unitemized");
                AddPair(MASCAT, "L1A ", "Levin, Itemized");
                AddPair(MASCAT, "L2  ", "Levin, Other Receipts");
                AddPair(MASCAT, "L4  ", "Levin Transfers");
                AddPair(MASCAT, "L5  ", "Levin Disbursements");
            }
            // The array has at least 18 pairs whichever branch ran, so callers never get an empty
            // table from this method.
            return MASCAT;
        }

        /// <summary>
        /// Builds 47 party pairs with three-character codes, listed alphabetically by code. The
        /// list does not depend on any parameter or global, so every call returns an equal but
        /// separate array.
        /// </summary>
        public static __Array XFedPartyArray()
        {
            __Array MASPARTY = new __Array(new __Usual[0]);

            AddPair(MASPARTY, "AIC", "American Independent Conservative");
            AddPair(MASPARTY, "AIP", "American Independent Party");
            AddPair(MASPARTY, "AMP", "American Party");
            AddPair(MASPARTY, "APF", "American People's Freedom Party");
            AddPair(MASPARTY, "CIT", "Citizens' Party");
            AddPair(MASPARTY, "CMP", "Commonwealth Party of the U.S.");
            AddPair(MASPARTY, "COM", "Communist Party");
            AddPair(MASPARTY, "CRV", "Conservative Party");
            AddPair(MASPARTY, "CST", "Constitutional");
            AddPair(MASPARTY, "D/C", "Democratic/Conservative");
            AddPair(MASPARTY, "DEM", "Democratic Party");
            AddPair(MASPARTY, "DFL", "Democratic-Farm-Labor");
            AddPair(MASPARTY, "FLP", "Freedom Labor Party");
            AddPair(MASPARTY, "GRE", "Green Party");
            AddPair(MASPARTY, "GWP", "George Wallace Party");
            AddPair(MASPARTY, "HRP", "Human Rights Party");
            AddPair(MASPARTY, "IAP", "Independent American Party");
            AddPair(MASPARTY, "ICD", "Independent Conserv. Democratic");
            AddPair(MASPARTY, "IGD", "Industrial Government Party");
            AddPair(MASPARTY, "IND", "Independent");
            AddPair(MASPARTY, "LAB", "U.S. Labor Party");
            AddPair(MASPARTY, "LBL", "Liberal Party");
            AddPair(MASPARTY, "LBR", "Labor Party");
            AddPair(MASPARTY, "LBU", "Liberty Union Party");
            AddPair(MASPARTY, "LFT", "Less Federal Taxes");
            AddPair(MASPARTY, "LIB", "Libertarian");
            AddPair(MASPARTY, "LRU", "La Raza Unida");
            AddPair(MASPARTY, "NAP", "Prohibition Party");
            AddPair(MASPARTY, "NDP", "National Democratic Party");
            AddPair(MASPARTY, "NLP", "Natural Law Party");
            AddPair(MASPARTY, "NNE", "None");
            AddPair(MASPARTY, "OTH", "Other");
            AddPair(MASPARTY, "PAF", "Peace and Freedom");
            AddPair(MASPARTY, "PFD", "Peace Freedom Party");
            AddPair(MASPARTY, "POP", "People Over Politics");
            AddPair(MASPARTY, "PPD", "Protest, Progress, Dignity");
            AddPair(MASPARTY, "PPY", "People's Party");
            AddPair(MASPARTY, "REF", "Reform Party");
            AddPair(MASPARTY, "REP", "Republican Party");
            AddPair(MASPARTY, "RTL", "Right to Life");
            AddPair(MASPARTY, "SLP", "Socialist Labor Party");
            AddPair(MASPARTY, "SUS", "Socialist Party U.S.A.");
            AddPair(MASPARTY, "SWP", "Socialist Workers Party");
            AddPair(MASPARTY, "THD", "Theo-Dem");
            // The two-letter code is padded with a trailing space to keep every party code three
            // characters wide.
            AddPair(MASPARTY, "TX ", "Taxpayers");
            AddPair(MASPARTY, "UNK", "Unknown");
            AddPair(MASPARTY, "USP", "U.S. People's Party");

            // Returned without sorting, so the alphabetical order comes only from the order of the
            // calls above.
            return MASPARTY;
        }

        /// <summary>
        /// Shared by both builders. It wraps the code and the description in a new two-element
        /// __Array, code first and description second, and appends that pair to the end of target
        /// through the runtime's AAdd.
        /// </summary>
        private static void AddPair(__Array target, string code, string description)
        {
            // Each call makes a fresh subarray, so no two entries share an inner array. The
            // strings are converted to __Usual as the inner array is built.
            XSharp.RT.Functions.AAdd(target, new __Array(new __Usual[] { code, description }));
        }
    }
}
