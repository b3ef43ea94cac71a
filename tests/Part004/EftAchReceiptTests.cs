// Part 004: the receipts window: a receipt by EFT/ACH is kept as E, not as a wire (W), and a
// receipt type gets its default report line, and a changed amount moves its election total.
using Xunit;
using static Tests.Part004.MasterFileTests;
using static XSharp.RT.Functions;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class EftAchReceiptTests
    {
        /// <summary>
        /// Receipts: a line EFT/ACH 25.00 and a line Wire 30.00 with its wire text, Save: ROPN's
        /// OCCI is E and W; the window opened again shows the first line as EFT/ACH with no wire
        /// dialog, the second as Wire with its dialog.
        /// </summary>
        [Fact]
        public void AnEftAchReceiptIsKeptApartFromAWire()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ContributionCodes, "DON", "Donation");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Click(oMain, "PBDonor");
                var oEdit = Opened<EditCont>();
                foreach (string cCCI in new[] { "EFT/ACH", "Wire" })
                {
                    Keys(Ctl(oEdit, "ItemCSLE"), "DON");
                    oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "ItemCSLE"), false));
                    Type(oEdit, "AmountSLE", cCCI == "Wire" ? "30.00" : "25.00");
                    Type(oEdit, "CCISLE", cCCI);
                    oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "CCISLE"), false));
                    if (cCCI == "Wire")
                    {
                        Type(Opened<WireInfoDiag>(), "WireInfoSLE", "Chase ref 7788");
                    }
                    Click(oEdit, "PBLINEDONE");
                }
                Click(oEdit, "PBSAVE");
                XUseFile oRopn = DataFolder.Open("ROPN", "");
                string cCodes = "";
                for (oRopn.GoTop(); !(bool)oRopn.EoF; oRopn.Skip(1))
                {
                    cCodes += (string)oRopn.FIELDGET("OCCI");
                }
                oRopn.Close();
                Assert.Equal("EW", cCodes);

                Click(oMain, "PBDonor");
                oEdit = Opened<EditCont>();
                object oRows = XSharp.__Usual.ToObject(Ctl(oEdit, "bGrid").Server);
                Send(oRows, "GoTop");
                oEdit.CellDoubleClick();
                Assert.Equal("EFT/ACH", Text(oEdit, "CCISLE"));
                Assert.False((bool)Opened<WireInfoDiag>().IsVisible());
                Send(oRows, "Skip", 1);
                oEdit.CellDoubleClick();
                Assert.Equal("Wire", Text(oEdit, "CCISLE"));
                Assert.Equal("Chase ref 7788", Text(Opened<WireInfoDiag>(), "WireInfoSLE"));
            });
        }

        /// <summary>
        /// A receipt of 100.00 for the default election G2024, opened again and its amount changed to 150.00:
        /// the election's total shown (Current) becomes 150.00.
        /// </summary>
        [Fact]
        public void AChangedAmountMovesItsElectionTotal()
        {
            InProgram(oShell =>
            {
                Tests.Part007.InProgram.Add("CPG", "FTYPE", "P", "FCODE", "G2024", "FDESC", "General 2024", "FBRANCH", (int)ZipCodes.Functions.GLOnBRANCHNO);
                // G2024 the default election (positions 18-22 of the setup, as the Committee setup saves it)
                string cSetup = ((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET("F20SETUP")).PadRight(22);
                ZipCodes.Functions.GLOoIVBRANCH.FIELDPUT("F20SETUP", cSetup.Substring(0, 17) + "G2024" + cSetup.Substring(22));
                AddCode(oShell, ContributionCodes, "DON", "Donation");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                EnterLine(oMain, "PBDonor", "DON", "DateSLE", "03/15/2024", "AmountSLE", "100.00", "TypeSLE", "PC", "PgyrEdit", "G2024");
                Click(oMain, "PBDonor");
                var oEdit = Opened<EditCont>();
                Send(XSharp.__Usual.ToObject(Ctl(oEdit, "bGrid").Server), "GoTop");
                oEdit.CellDoubleClick();
                Type(oEdit, "AmountSLE", "150.00");
                oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "AmountSLE"), false));
                Assert.Equal("150.00", Text(oEdit, "FxCurrent"));
            });
        }

        /// <summary>
        /// A federal committee that is no candidate's (a multi-candidate PAC): a receipt of type
        /// IN (interest) with no category of its own or default gets line 17, other federal
        /// receipts.
        /// </summary>
        [Fact]
        public void InterestOfAFederalPacGoesOnTheOtherReceiptsLine()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ContributionCodes, "INT", "Interest");
                var oMain = NewRecord(oShell, Organizations, "TabPac1.DescSLE", "First Savings Bank");
                string cType = ZipCodes.Functions.GLOcCMTETYPE;
                bool lCandidate = ZipCodes.Functions.GLOlCANDIDATE, lPresident = ZipCodes.Functions.GLOlPRESCAND;
                try
                {
                    ZipCodes.Functions.GLOcCMTETYPE = "M";
                    ZipCodes.Functions.GLOlCANDIDATE = false;
                    ZipCodes.Functions.GLOlPRESCAND = false;
                    Click(oMain, "PBDonor");
                    var oEdit = Opened<EditCont>();
                    Keys(Ctl(oEdit, "ItemCSLE"), "INT");
                    oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "ItemCSLE"), false));
                    Type(oEdit, "TypeSLE", "IN");
                    oEdit.EditFocusChange(new VO.FocusChangeEvent(Ctl(oEdit, "TypeSLE"), false));
                    Assert.Equal("17", Text(oEdit, "CategoryEdit"));
                }
                finally
                {
                    ZipCodes.Functions.GLOcCMTETYPE = cType;
                    ZipCodes.Functions.GLOlCANDIDATE = lCandidate;
                    ZipCodes.Functions.GLOlPRESCAND = lPresident;
                }
            });
        }
    }
}
