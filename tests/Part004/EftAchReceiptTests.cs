// Part 004: the receipts window: a receipt by EFT/ACH is kept as E, not as a wire (W), and a
// receipt type gets its default report line.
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
