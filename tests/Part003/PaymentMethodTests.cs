// Part 003: a receipt's payment method (XSayCCI, XDesc2CCI) as the receipts window shows and saves
// it, in the started program.
using Xunit;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part003
{
    [Collection("work areas")]
    public class PaymentMethodTests
    {
        /// <summary>A receipt paid by Cash in the receipts window is saved with the Cash code "$".</summary>
        [Fact]
        public void ACashReceiptIsSavedAsCash()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ContributionCodes, "DON", "Donation");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.LNameSLE", "Smith");
                EnterLine(oMain, "PBDonor", "DON", "AmountSLE", "100.00", "TypeSLE", "MR", "CCISLE", "Cash");
                XUseFile oRopn = Table("ROPN");
                Assert.Equal("$", (string)oRopn.FIELDGET("OCCI"));
                oRopn.Close();
            });
        }
    }
}
