// Part 007: the accounting maintenance commands from the main menu for a committee with account
// codes, receipts and checks written: Apply Default Accounts books the receipts to the default
// accounts, Rebuild Check Register makes one register entry a check, and Recalculate Account
// Balances works each account's balance out from the records, their questions answered as a user
// would.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XSharp;
using Xunit;
using Data = Tests.Part005.Data;
using Zip = ZipCodes.Functions;

namespace Tests.Part007
{
    /// <summary>
    /// Each test hands Part008.StartTests.ChooseCommands a data setup (PutBooks, sometimes followed
    /// by a change), an answer function for the windows and message boxes the commands raise, and a
    /// callback given a command ID in which the tables are read back. The numbers at the end of
    /// each call are the commands chosen.
    /// </summary>
    public class AccountingTests
    {
        /// <summary>
        /// Every GL account, master, receipt and check line carries the branch number from
        /// GLOnBRANCHNO, so the books all belong to the one branch whose record gets the defaults
        /// below.
        /// </summary>
        internal static void PutBooks()
        {
            // The date strings are written month/day/year and are parsed by CToD under the
            // runtime's current date format.
            __Date D(string c) => XSharp.RT.Functions.CToD(c);
            int nBranch = Zip.GLOnBRANCHNO;
            XUseFile oGla = Data.Open("GLA", "");
            // Account 1000 is the only one marked as cash and checking, and its beginning balance
            // of 5000 is what the balance assertion starts from.
            Data.Add(oGla, "FCODE", "1000", "FDESC", "Checking Account", "FATYPE", "A", "FLEVEL", "1", "FCASH", "Y", "FCHECK", "Y", "FBEGBAL", 5000, "FBRANCH", nBranch);
            Data.Add(oGla, "FCODE", "4000", "FDESC", "Contributions", "FATYPE", "R", "FLEVEL", "1", "FBRANCH", nBranch);
            Data.Add(oGla, "FCODE", "5000", "FDESC", "Office Expense", "FATYPE", "E", "FLEVEL", "1", "FBRANCH", nBranch);
            Data.Add(oGla, "FCODE", "5100", "FDESC", "Rent", "FATYPE", "E", "FLEVEL", "1", "FBRANCH", nBranch);
            oGla.Close();
            // The branch record gets 1000, 4000 and 5000 as its default checking, revenue and
            // expense accounts, and Commit writes them before any command runs.
            Zip.GLOoIVBRANCH.GoTo(Zip.GLOnBRNRECNO);
            Zip.GLOoIVBRANCH.FIELDPUT("F20CHK", "1000");
            Zip.GLOoIVBRANCH.FIELDPUT("F20REV", "4000");
            Zip.GLOoIVBRANCH.FIELDPUT("F20EXP", "5000");
            Zip.GLOoIVBRANCH.Commit();
            XUseFile oMaster = Data.Open("MASTER", "");
            // OANO links records to masters: Ann Adams (1) pays the receipts, while 6 and 7 are
            // the payees of checks 101 and 102.
            Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FFIRST", "Ann", "FLAST", "Adams", "FLOOKUP", "ADAMS, ANN", "FBRANCH", nBranch);
            Data.Add(oMaster, "FANO", 6, "FKEY", "3", "FCOMPANY", "Office Supply Co", "FLOOKUP", "OFFICE SUPPLY CO", "FADDR1", "9 Pine Rd", "FCITY", "Toledo", "FSTATE", "OH", "FZIP", "43604", "FBRANCH", nBranch);
            Data.Add(oMaster, "FANO", 7, "FKEY", "3", "FCOMPANY", "Main St Properties", "FLOOKUP", "MAIN ST PROPERTIES", "FADDR1", "1 Main St", "FCITY", "Dayton", "FSTATE", "OH", "FZIP", "45402", "FBRANCH", nBranch);
            oMaster.Close();
            // receipts by check, their accounts not given yet
            XUseFile oRopn = Data.Open("ROPN", "");
            // The three receipts total 100 + 50 + 1000 = 1150, the figure the contributions and
            // checking balances move by.
            foreach (object[] r in new[] { new object[] { "03/01/2024", 100 }, new object[] { "04/01/2024", 50 }, new object[] { "05/01/2024", 1000 } })
            {
                Data.Add(oRopn, "OANO", 1, "ODATE", D((string)r[0]), "OAMT", r[1], "OCODE", "GEN", "OTYPE", "PC", "OCCI", "C", "FBRANCH", nBranch);
            }
            oRopn.Close();
            // check 101 paid in two lines (the first one's expense account not given yet), check 102
            XUseFile oEopn = Data.Open("EOPN", "");
            // This 120.50 line has OCR but no ODR, unlike the 29.50 line of the same check.
            Data.Add(oEopn, "OANO", 6, "ODATE", D("03/10/2024"), "OAMT", 120.50, "OCODE", "SUP", "ODESC", "Paper", "OTYPE", "M", "OCCI", "C", "OCHECK", 101, "OCR", "1000", "FBRANCH", nBranch);
            Data.Add(oEopn, "OANO", 6, "ODATE", D("03/10/2024"), "OAMT", 29.50, "OCODE", "SUP", "ODESC", "Pens", "OTYPE", "M", "OCCI", "C", "OCHECK", 101, "OCR", "1000", "ODR", "5000", "FBRANCH", nBranch);
            Data.Add(oEopn, "OANO", 7, "ODATE", D("04/01/2024"), "OAMT", 800, "OCODE", "RENT", "ODESC", "April rent", "OTYPE", "M", "OCCI", "C", "OCHECK", 102, "OCR", "1000", "ODR", "5100", "FBRANCH", nBranch);
            oEopn.Close();
        }

        /// <summary>
        /// Visits record numbers 1 to LastRec with GoTo and joins the trimmed string form of each
        /// field with "|". For example, fields ODR and OCR give "1000|4000". An empty table gives
        /// an empty list, and the table is closed before returning.
        /// </summary>
        private static List<string> Rows(string cTable, params string[] aFields)
        {
            var aRows = new List<string>();
            XUseFile oFile = Data.Open(cTable, "");
            for (uint n = 1; n <= (uint)oFile.LastRec; n++)
            {
                oFile.GoTo(n);
                aRows.Add(string.Join("|", System.Array.ConvertAll(aFields, f => XSharp.RT.Functions.AsString(oFile.FIELDGET(f)).Trim())));
            }
            oFile.Close();
            return aRows;
        }

        [Fact]
        public void DefaultAccountsCheckRegisterAndBalancesAreWorkedOutFromTheRecords()
        {
            // Selects the windows' non-public instance fields, so reflection can reach oDCDateSLE
            // and oDCBalancesMLE.
            const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
            var aRows = new Dictionary<int, List<string>>();
            string cBalances = null;
            Part008.StartTests.ChooseCommands(PutBooks, oRequest =>
            {
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m)
                {
                    // The low four bits of the flags hold the button set. Under the Windows
                    // message box codes, 4 is Yes/No and 6 is the Yes result.
                    return (m.Flags & 0xF) == 4 ? 6 : 1;   // Yes to a question, OK to the exclusive-access warning
                }
                // These windows have Start pressed as soon as they are raised, with their own
                // defaults.
                if (oRequest is DefaultGLWindow oDefault) oDefault.PBStart();
                if (oRequest is ChkRegBuildWin oRegister) oRegister.PBStart();
                if (oRequest is BalRecalcWindow oRecalc)
                {
                    ((XDateSLE)typeof(BalRecalcWindow).GetField("oDCDateSLE", all).GetValue(oRecalc)).Buffer = XSharp.RT.Functions.CToD("12/31/2024");
                    oRecalc.PBStart();
                    // The balances are read after PBStart has filled the multi-line edit. If the
                    // window never comes up, cBalances stays null and the Matches asserts fail.
                    cBalances = (string)((VO.MultiLineEdit)typeof(BalRecalcWindow).GetField("oDCBalancesMLE", all).GetValue(oRecalc)).TextValue;
                }
                return 1;
            }, (nID, aOpened) =>
            {
                // ROPN is captured when the callback gets 13553 and CREG when it gets 13556.
                // Nothing is captured for 13557; its result comes from cBalances.
                if (nID == 13553) aRows[nID] = Rows("ROPN", "ODR", "OCR");
                if (nID == 13556) aRows[nID] = Rows("CREG", "CHECKNO", "AMOUNT", "ENGLISH");
            }, 13553, 13556, 13557);

            // Every receipt now has ODR 1000 and OCR 4000, the branch's F20CHK and F20REV.
            Assert.Equal(new[] { "1000|4000", "1000|4000", "1000|4000" }, aRows[13553]);
            // The two lines of check 101 become a single entry: 120.50 + 29.50 = 150.00, with the
            // amount also written out in words.
            Assert.Equal(new[] { "101|150.00|One Hundred Fifty Dollars and 00/100", "102|800.00|Eight Hundred Dollars and 00/100" }, aRows[13556]);
            // 5000 beginning + 1150 receipts − (150 + 800) checks = 5200.
            Assert.Matches(@"1000 +Checking Account +5200\.00", cBalances);
            // The credits to contributions show as a negative balance: −(100 + 50 + 1000).
            Assert.Matches(@"4000 +Contributions +-1150\.00", cBalances);
            // 150.00 includes the 120.50 line that had no ODR, alongside the 29.50 line booked to
            // 5000.
            Assert.Matches(@"5000 +Office Expense +150\.00", cBalances);
            Assert.Matches(@"5100 +Rent +800\.00", cBalances);
        }

        [Fact]
        public void RebuildCheckRegisterClearsTheChecksOfANonCheckingAccountOnlyInTheRangeChosen()
        {
            var aChecks = new List<string>();
            Part008.StartTests.ChooseCommands(() =>
            {
                PutBooks();
                XUseFile oGla = Data.Open("GLA", "");
                oGla.GoTo(1);
                // Record 1 is account 1000, the first one PutBooks adds.
                oGla.FIELDPUT("FCHECK", "N");   // the checking account no longer marked as one
                oGla.Close();
            }, oRequest =>
            {
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m)
                {
                    return (m.Flags & 0xF) == 4 ? 6 : 1;   // Yes to clearing its checks, OK to the warning
                }
                if (oRequest is ChkRegBuildWin oRegister)
                {
                    // The range covers March only, so check 101 (03/10) falls inside it and check
                    // 102 (04/01) does not.
                    InProgram.Set(oRegister, "oDCDate1SLE", "Buffer", XSharp.RT.Functions.CToD("03/01/2024"));
                    InProgram.Set(oRegister, "oDCDate2SLE", "Buffer", XSharp.RT.Functions.CToD("03/31/2024"));
                    oRegister.PBStart();
                }
                return 1;
            }, (nID, aOpened) => aChecks.AddRange(Rows("EOPN", "OCHECK")), 13556);

            // March's check 101 is cleared; April's 102 follows it under the same account and keeps its number
            Assert.Equal(new[] { "0", "0", "102" }, aChecks);
        }

        [Fact]
        public void CheckAccountingFilesGivesEveryTransactionANumberOfItsOwn()
        {
            var aNumbers = new List<string>();
            Part008.StartTests.ChooseCommands(() =>
            {
                PutBooks();
            }, oRequest =>
            {
                if (oRequest is AccCheckWindow oCheck) oCheck.PBStart();
                return 1;   // OK to the exclusive-access warning
            }, (nID, aOpened) =>
            {
                // Six numbers are taken in table order, three receipts then three check lines, and
                // the seventh entry is F70TNO read after them.
                aNumbers.AddRange(Rows("ROPN", "OTRANS"));
                aNumbers.AddRange(Rows("EOPN", "OTRANS"));
                aNumbers.Add(XSharp.RT.Functions.AsString(Zip.GLOoIVNUMBER.FIELDGET("F70TNO")).Trim());
            }, 13555);

            // every receipt and check line had 0: the first keeps it, the others get 1 to 5
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, aNumbers.Take(6).OrderBy(c => int.Parse(c)));
            // Index 6 is F70TNO, which equals the highest number handed out, 5.
            Assert.Equal("5", aNumbers[6]);
        }

        [Fact]
        public void CheckAccountingFilesRenumbersEveryExpenseThatSharesAReceiptsNumber()
        {
            var aNumbers = new List<string>();
            Part008.StartTests.ChooseCommands(() =>
            {
                PutBooks();
                // receipts and check lines numbered 1 to 3 each: every check line clashes with a receipt
                foreach (string cTable in new[] { "ROPN", "EOPN" })
                {
                    XUseFile oFile = Data.Open(cTable, "");
                    // Only the first three records of each table are set, which covers all three
                    // rows PutBooks adds to each table.
                    for (uint n = 1; n <= 3; n++)
                    {
                        oFile.GoTo(n);
                        oFile.FIELDPUT("OTRANS", n);
                    }
                    oFile.Close();
                }
            }, oRequest =>
            {
                if (oRequest is AccCheckWindow oCheck) oCheck.PBStart();
                return 1;   // OK to the exclusive-access warning
            }, (nID, aOpened) => aNumbers.AddRange(Rows("EOPN", "OTRANS")), 13555);

            // Every check line clashed with a receipt, and they now take 4, 5 and 6, the numbers
            // after the highest in use, 3.
            Assert.Equal(new[] { "4", "5", "6" }, aNumbers.OrderBy(c => int.Parse(c)));
        }
    }
}
