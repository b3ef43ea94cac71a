// Part 006: California's Form 460 Display adds the accrued expenses of line 9 into line 19
// (Outstanding Debts), which it reads back from the summary rows it has just written, and writes
// the committee's loans as LOAN rows.
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Globals = ZipCodes.Functions;
using Shell = Tests.Part008.ShellCommandTests;
using Master = Tests.Part004.DataFolder;
using Data = Tests.Part005.Data;

namespace Tests.Part006
{
    public class CalOutstandingDebtsTests
    {
        /// <summary>A bill of 300.00 (category F) in the period: line 19 of CALTOT holds 300.00.</summary>
        [Fact]
        public void Form460Line19HoldsTheAccruedExpenses()
        {
            double nLine19 = -1;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                StateReportTests.Records("A", "F");
                StateReportTests.Open<CalF460Win>(oShell, "CA").PrintDisplay();
                var oTot = new XUseFile(Globals.GLOcDATAPATH + "CAL\\CALTOT.DBF", "", true, false, 7);
                for (oTot.GoTop(); !(bool)oTot.EoF; oTot.Skip(1))
                {
                    if (AsString(oTot.FIELDGET("FORM_TYPE")).Trim() == "F460" && AsString(oTot.FIELDGET("LINE_ITEM")).Trim() == "19")
                    {
                        nLine19 = (double)oTot.FIELDGET("AMOUNT_A");
                    }
                }
                oTot.Close();
            });
            Assert.Equal(300.0, nLine19);
        }

        /// <summary>The fields of the first LOAN row that Display writes for a loan of 1,000.00 received (B2) from Bob Giver, its log's lines given.</summary>
        private static string LoanRow(string[] aFields, params string[] aLog)
        {
            string cRow = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                StateReportTests.Records("A", "E");
                XUseFile oRopn = Master.Open("ROPN", ""), oLog = Master.Open("LOGHIS", "");
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 2, 1), "OAMT", 1000.0, "OTYPE", "LO", "OCAT", "B2", "OCCI", "C", "OPLG", "L1", "OTRANS", 5, "FBRANCH", Globals.GLOnBRANCHNO);
                for (int i = 0; i < aLog.Length; i++)
                {
                    Data.Add(oLog, "F17ANO", 102, "F17PLG", "L1", "F17CNT", (i + 1).ToString(), "F17LOG", aLog[i]);
                }
                oRopn.Close();
                oLog.Close();
                StateReportTests.Open<CalF460Win>(oShell, "CA").PrintDisplay();
                var oLoan = new XUseFile(Globals.GLOcDATAPATH + "CAL\\CALLOAN.DBF", "", true, false, 7);
                oLoan.GoTop();
                cRow = string.Join(" ", System.Array.ConvertAll(aFields, c => AsString(oLoan.FIELDGET(c)).Trim()));
                oLoan.Close();
            });
            return cRow;
        }

        /// <summary>A loan that its log marks forgiven in June: its LOAN row has loan type F.</summary>
        [Fact]
        public void Form460WritesAForgivenLoanAsForgiven()
        {
            Assert.Equal("B2 F", LoanRow(new[] { "FORM_TYPE", "LOAN_TYPE" }, "Loan", new string(' ', 54) + "Y20240601"));
        }

        /// <summary>The LOAN row names the loan's lender, an individual, not the last payee of the period.</summary>
        [Fact]
        public void Form460NamesTheLenderOfTheLoan()
        {
            Assert.Equal("IND Giver", LoanRow(new[] { "ENTITY_CD", "LNDR_NAML" }));
        }
    }
}
