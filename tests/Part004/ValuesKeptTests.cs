// Part 004: values a window saves and shows again when reopened: an account's level (Main or Sub)
// in the Account Code window, a receipt's card type and wire details in the receipts window.
using Xunit;
using static Tests.Part004.MasterFileTests;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class ValuesKeptTests
    {
        /// <summary>
        /// Account Codes, Save New: 5200 with Main ticked is saved at level 1, 5210 left at Sub
        /// under main account 5200 at level 2; 5200 reopened by Edit shows Main ticked.
        /// </summary>
        [Fact]
        public void AnAccountKeepsItsLevel()
        {
            InProgram(oShell =>
            {
                var oAcct = Command<AccountCodeWindow>(oShell, 13552);
                Click(oAcct, "PBSaveNew");
                Type(oAcct, "CodeSLE", "5200");
                Type(oAcct, "DescSLE", "Printing");
                Type(oAcct, "AccTypeSLE", "Expense");
                ((WF.RadioButton)Ctl(oAcct, "MainRB").WinFormsControl).PerformClick();
                Click(oAcct, "PBSaveNew");
                Click(oAcct, "PBSaveNew");
                Type(oAcct, "CodeSLE", "5210");
                Type(oAcct, "DescSLE", "Flyers");
                Type(oAcct, "AccTypeSLE", "Expense");
                Type(oAcct, "MainSLE", "5200");
                Click(oAcct, "PBSaveNew");
                XUseFile oGla = DataFolder.Open("GLA", "");
                string cLevels = "";
                for (oGla.GoTop(); !(bool)oGla.EoF; oGla.Skip(1))
                {
                    cLevels += ((string)oGla.FIELDGET("FCODE")).Trim() + " " + oGla.FIELDGET("FLEVEL") + " " + ((string)oGla.FIELDGET("FDEP")).Trim() + ";";
                }
                oGla.Close();
                Assert.Equal("5200 1 5200;5210 2 5200;", cLevels);

                Type(oAcct, "ItemCSLE", "5200");
                Click(oAcct, "PBEdit");
                Assert.True(((VO.RadioButton)Ctl(oAcct, "MainRB")).Pressed);
            });
        }

        /// <summary>
        /// A receipt by Charge (Visa) and one by Wire, saved; the receipts window opened again, a
        /// double-click on the charge line shows Visa in the card dialog, one on the wire line
        /// shows Wire and the wire dialog with its text.
        /// </summary>
        [Fact]
        public void AReopenedReceiptShowsItsCardTypeAndWire()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ContributionCodes, "DON", "Donation");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Click(oMain, "PBDonor");
                var oEdit = Opened<EditCont>();
                foreach (string cCCI in new[] { "Charge", "Wire" })
                {
                    Keys(Ctl(oEdit, "ItemCSLE"), "DON");
                    oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "ItemCSLE"), false));
                    Type(oEdit, "AmountSLE", "100.00");
                    Type(oEdit, "CCISLE", cCCI);
                    oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "CCISLE"), false));
                    if (cCCI == "Charge")
                    {
                        Type(Opened<CardInfoDiag>(), "CardTypeSLE", "Visa");
                        Type(Opened<CardInfoDiag>(), "CardNumSLE", "4111111111111111");
                    }
                    else
                    {
                        Type(Opened<WireInfoDiag>(), "WireInfoSLE", "Chase ref 7788");
                    }
                    Click(oEdit, "PBLINEDONE");
                }
                Click(oEdit, "PBSAVE");

                Click(oMain, "PBDonor");
                oEdit = Opened<EditCont>();
                object oRows = XSharp.__Usual.ToObject(Ctl(oEdit, "bGrid").Server);
                Send(oRows, "GoTop");
                oEdit.CellDoubleClick();
                Assert.Equal("Visa", Text(Opened<CardInfoDiag>(), "CardTypeSLE"));
                Send(oRows, "Skip", 1);
                oEdit.CellDoubleClick();
                Assert.Equal("Wire", Text(oEdit, "CCISLE"));
                Assert.True((bool)Opened<WireInfoDiag>().IsVisible());
                Assert.Equal("Chase ref 7788", Text(Opened<WireInfoDiag>(), "WireInfoSLE"));
            });
        }
    }
}
