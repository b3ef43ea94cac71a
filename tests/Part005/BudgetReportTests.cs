// Part 005: Budget set to Monthly in Setup, Committee, Acct (its list from TabAcct.FillBudgetPeriods)
// and saved; the Budget Report then runs on the monthly budget with the figures of the records.
using System.Linq;
using Xunit;
using static XSharp.RT.Functions;
using Ids = SELVEVIK.Exe.Functions;

namespace Tests.Part005
{
    public class BudgetReportTests
    {
        [Fact]
        public void AMonthlyBudgetSavedInSetupIsReportedWithTheFiguresOfTheRecords()
        {
            string cPrinted = null;
            Part008.StartTests.ChooseCommands(Part007.AccountingTests.PutBooks, oRequest => oRequest is VO.GuiTestHooks.MessageBoxRequest m && (m.Flags & 0xF) == 4 ? 6 : 1, (nID, aOpened) =>
            {
                if (nID == Ids.IDM_MainShellMenu_Setup_Committee_ID)
                {
                    SetCompany oSetup = aOpened.OfType<SetCompany>().Single();
                    var oBudget = (VO.ComboBox)IVarGet(IVarGet(oSetup, "TabAcct"), "BudgetCMB");
                    oBudget.SelectItem(oBudget.FindItem("Monthly"));
                    oSetup.PBSave();
                    return;
                }
                var oReport = aOpened.OfType<BudgetRepWin>().Single();
                Data.Set(oReport, "YearSLE", "2024");
                oReport.PrintDisplay();
                cPrinted = Data.Printout(205);
            }, Ids.IDM_MainShellMenu_Setup_Committee_ID, Ids.IDM_MainShellMenu_Accounting_Reports_Budget_Report_ID);

            Assert.Matches(@"5100 +Rent +0\.00 +800\.00", cPrinted);
        }
    }
}
