// Part 005: the accounting reports from the main menu for a committee with account codes, a
// monthly budget, receipts and checks written, their accounts given by Apply Default Accounts:
// each report's Display button prints figures worked out from the records.
using System.Linq;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    public class AccountingReportTests
    {
        [Fact]
        public void TheCashBudgetSnapshotAndTransactionReportsShowTheFiguresOfTheRecords()
        {
            // The text of each printout is stored under the command that printed it.
            var aPrinted = new System.Collections.Generic.Dictionary<int, string>();
            __Date D(string c) => XSharp.RT.Functions.CToD(c);
            Part008.StartTests.ChooseCommands(() =>
            {
                // PutBooks is the shared setup of account codes, receipts and checks.
                Part007.AccountingTests.PutBooks();
                // a monthly budget (Setup, Committee, Accounting), 100.00 a month for office expense
                Zip.GLOoIVBRANCH.FIELDPUT("F20MSCDEF", XSharp.Core.Functions.Space(32) + "M");
                // The branch change is committed so that the report windows read it.
                Zip.GLOoIVBRANCH.Commit();
                XUseFile oGla = Data.Open("GLA", "");
                // Record 3 is the account that gets a budget of 100 a month, 1,200 a year.
                oGla.GoTo(3);
                foreach (string cMonth in new[] { "FJAN", "FFEB", "FMAR", "FAPR", "FMAY", "FJUN", "FJUL", "FAUG", "FSEP", "FOCT", "FNOV", "FDEC" }) oGla.FIELDPUT(cMonth, 100);
                oGla.Close();
            }, oRequest =>
            {
                // A message box whose low four flag bits are 4 is answered 6, and any other is
                // answered 1. The default-accounts window is started when it is offered.
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m) return (m.Flags & 0xF) == 4 ? 6 : 1;
                if (oRequest is DefaultGLWindow oDefault) oDefault.PBStart();
                return 1;
            }, (nID, aOpened) =>
            {
                // Nothing is printed for 13553, and the windows it opens are not checked.
                if (nID == 13553) return;
                // Every other command opens exactly one window, so Single would throw if it opened
                // none or several.
                var oWin = (XDataWindow)aOpened.Single();
                if (nID == 13546)
                {
                    // the receipt of 05/01 paid by EFT/ACH, which the cash report keeps with the Wire box
                    XUseFile oRopn = Data.Open("ROPN", "");
                    // The change is made after the window opens but before it prints, so the
                    // report reads the edited payment type.
                    oRopn.GoTo(3);
                    oRopn.FIELDPUT("OCCI", "E");
                    oRopn.Close();
                }
                if (nID == 13547)
                {
                    // 13547 takes a year, while the other reports take a date range.
                    Data.Set(oWin, "YearSLE", "2024");
                }
                else
                {
                    // 13548 starts on 03/05, so earlier records go into its beginning balance. The
                    // others cover the whole of 2024.
                    XSharp.RT.Functions.IVarPut(XSharp.RT.Functions.IVarGet(oWin, "oDCDate1SLE"), "Value", D(nID == 13548 ? "03/05/2024" : "01/01/2024"));
                    XSharp.RT.Functions.IVarPut(XSharp.RT.Functions.IVarGet(oWin, "oDCDate2SLE"), "Value", D("12/31/2024"));
                }
                // The snapshot must be recalculated before it prints, or its figures would not
                // reflect the dates just set.
                if (oWin is SnapshotWin oSnap) oSnap.PBRecalc();
                oWin.PrintDisplay();
                // Each report writes to its own printout number, and Data.Printout reads that one
                // back.
                aPrinted[nID] = Data.Printout(nID == 13546 ? 204 : nID == 13547 ? 205 : nID == 13548 ? 207 : 206);
            }, 13553, 13546, 13547, 13548, 13549);

            // The " +" in the patterns allows any run of spaces, so column widths do not matter.
            Assert.Matches(@"REPORT TOTAL +1,150\.00 +3 items", aPrinted[13546]);
            // The figures are budget 12 × 100 = 1,200, spent 150, and remaining 1,200 − 150 =
            // 1,050.
            Assert.Matches(@"5000 +Office Expense +1,200\.00 +150\.00 +1,050\.00", aPrinted[13547]);
            Assert.Matches(@"Beginning Balance +5,100\.00", aPrinted[13548]);
            Assert.Matches(@"Ending Balance +\$ +5,200\.00", aPrinted[13548]);
            // by account (the first sort's default), so the receipts (4000) come before the checks
            Assert.Matches(@"05/01/2024 R[^\n]*\n03/10/2024 D", aPrinted[13549]);
            Assert.Matches(@"Receipts \(3 items\) +1,150\.00", aPrinted[13549]);
            Assert.Matches(@"Disbursements \(3 items\) +950\.00", aPrinted[13549]);
        }

        [Fact]
        public void TheSnapshotExportPutsTheDateAndAmountOfEachTransactionUnderItsHeading()
        {
            string[] aLines = null;
            // Message boxes get the same answers as in the test above.
            Part008.StartTests.ChooseCommands(Part007.AccountingTests.PutBooks, oRequest => oRequest is VO.GuiTestHooks.MessageBoxRequest m && (m.Flags & 0xF) == 4 ? 6 : 1, (nID, aOpened) =>
            {
                var oSnap = aOpened.OfType<SnapshotWin>().Single();
                XSharp.RT.Functions.IVarPut(XSharp.RT.Functions.IVarGet(oSnap, "oDCDate1SLE"), "Value", XSharp.RT.Functions.CToD("01/01/2024"));
                XSharp.RT.Functions.IVarPut(XSharp.RT.Functions.IVarGet(oSnap, "oDCDate2SLE"), "Value", XSharp.RT.Functions.CToD("12/31/2024"));
                // OutputCBX sends the snapshot to the file named in FileNameSLE.
                Data.Set(oSnap, "OutputCBX", true);
                Data.Set(oSnap, "FileNameSLE", Zip.GLOcDATAPATH + "SNAP.CSV");
                oSnap.PBRecalc();
                oSnap.PrintDisplay();
                // The program's path is converted back to a local one before the file is read
                // here.
                aLines = System.IO.File.ReadAllLines(XSharp.Internal.PathMap.ToLocal(Zip.GLOcDATAPATH + "SNAP.CSV"));
            }, 13548);

            // Trans.,FileNum,Name,Code,Desc,Date,Debit,Credit: a check's amount is a debit, a receipt's a credit
            string[][] aRows = aLines.Select(c => System.Text.RegularExpressions.Regex.Replace(c, "\"[^\"]*\"", "").Split(',')).ToArray();
            // The text of every quoted field is removed before splitting on commas, so a comma
            // inside a name cannot shift the columns. Column 5 is the date, 6 the debit and 7 the
            // credit.
            Assert.Contains(aRows, a => a[0] == "Disb" && a.Length == 8 && a[5] == "03/10/2024" && a[6].Trim() != "");
            Assert.Contains(aRows, a => a[0] == "Receipt" && a.Length == 8 && a[5] == "03/01/2024" && a[7].Trim() != "");
        }
    }
}
