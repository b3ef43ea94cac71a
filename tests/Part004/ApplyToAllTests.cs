// Part 004: the monthly budget dialog's Apply To All check box, ticked as a user ticks it.
using System;
using System.Reflection;
using Xunit;
using static Tests.Part004.MasterFileTests;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class ApplyToAllTests
    {
        /// <summary>
        /// Account Codes, Save New, monthly budget: months filled with 100 by Apply To Zero, then
        /// Default 80.00 and a tick on PB Apply To All (a check box named after BudgetDiag's
        /// method) put 80.00 in every month, and GLA holds them after Save.
        /// </summary>
        [Fact]
        public void ATickOnApplyToAllPutsTheDefaultInEveryMonth()
        {
            InProgram(oShell =>
            {
                var oSetup = Command<SetCompany>(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Committee_ID);
                var oBudget = (VO.ComboBox)IVarGet(IVarGet(oSetup, "TabAcct"), "BudgetCMB");
                oBudget.SelectItem(oBudget.FindItem("Monthly"));
                oSetup.PBSave();
                var oAcct = Command<AccountCodeWindow>(oShell, 13552);
                Click(oAcct, "PBSaveNew");
                var oMonthly = Opened<MonthlyDiag>();
                Type(oMonthly, "DefaultSLE", "100");
                Click(oMonthly, "PBApplyToZero");
                Type(oMonthly, "DefaultSLE", "80.00");
                // the mouse's click on the box, as its WinForms control gets it
                typeof(WF.Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ctl(oMonthly, "PBApplyToAll").WinFormsControl, new object[] { EventArgs.Empty });
                Type(oAcct, "CodeSLE", "5200");
                Type(oAcct, "DescSLE", "Printing");
                Type(oAcct, "AccTypeSLE", "Expense");
                Click(oAcct, "PBSaveNew");
                XUseFile oGla = DataFolder.Open("GLA", "");
                Assert.Equal("5200 80 80 80", ((string)oGla.FIELDGET("FCODE")).Trim() + " " + (double)oGla.FIELDGET("FJAN") + " " + (double)oGla.FIELDGET("FJUN") + " " + (double)oGla.FIELDGET("FDEC"));
                oGla.Close();
            });
        }
    }
}
