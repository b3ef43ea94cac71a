// Part 004: the dialogs a window shows beside itself and reads, hides or closes later: the Account
// Code window's monthly budget and the receipt window's card info, used as a user uses them.
using Xunit;
using static Tests.Part004.MasterFileTests;
using static XSharp.RT.Functions;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class BesideDialogTests
    {
        /// <summary>
        /// Monthly budget, Save New: the budget dialog opens beside the Account Code window, its
        /// months filled by Apply To Zero, while the account is typed; Save closes it and the
        /// account keeps its months in GLA. Charge on a receipt shows the card dialog where the
        /// receipt window puts it, clear of its Save button, and Save hides it and keeps the card
        /// with the receipt. The Details button of a new record's Mas 2 tab shows the record's
        /// details beside it.
        /// </summary>
        [Fact]
        public void TheBudgetAndCardDialogsStayBesideTheirWindowsUntilSaved()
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
                Type(oAcct, "CodeSLE", "5200");
                Type(oAcct, "DescSLE", "Printing");
                Type(oAcct, "AccTypeSLE", "Expense");
                Click(oAcct, "PBSaveNew");
                Assert.False((bool)oMonthly.IsVisible());
                XUseFile oGla = DataFolder.Open("GLA", "");
                Assert.Equal("5200 100 100", ((string)oGla.FIELDGET("FCODE")).Trim() + " " + (double)oGla.FIELDGET("FJAN") + " " + (double)oGla.FIELDGET("FDEC"));
                oGla.Close();

                AddCode(oShell, ContributionCodes, "DON", "Donation");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Click(oMain, "PBDonor");
                var oEdit = Opened<EditCont>();
                Keys(Ctl(oEdit, "ItemCSLE"), "DON");
                oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "ItemCSLE"), false));
                Type(oEdit, "AmountSLE", "100.00");
                Type(oEdit, "CCISLE", "Charge");
                oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "CCISLE"), false));
                var oCard = Opened<CardInfoDiag>();
                Assert.True((bool)oCard.IsVisible());
                var oSave = Ctl(oEdit, "PBSAVE").WinFormsControl;
                Assert.False(oCard.WinFormsControl.Bounds.IntersectsWith(oSave.RectangleToScreen(oSave.ClientRectangle)));
                Type(oCard, "CardNumSLE", "4111111111111111");
                Click(oEdit, "PBLINEDONE");
                Click(oEdit, "PBSAVE");
                Assert.False((bool)oCard.IsVisible());
                XUseFile oRopn = Table("ROPN");
                Assert.Equal("4111111111111111", ((string)oRopn.FIELDGET("OCRD")).Trim());
                oRopn.Close();

                Click(oMain, "PBClientNew");
                Click(XSharp.__Usual.ToObject(IVarGet(Opened<CamRecordMain>(), "TabMas2")), "PBDetails");
                Assert.True((bool)Opened<XDetailsDiag>().IsVisible());
            });
        }
    }
}
