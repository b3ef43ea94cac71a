// Part 004: payments by check in the Payments window (EditExp) of a vendor, in the started program:
// each payment takes the next check number of the committee's checks, and the window opens again
// with the checks of the register.
using Xunit;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class PaymentCheckTests
    {
        /// <summary>
        /// Two payments by check to a vendor: the second is offered the check number after the
        /// first, both are saved in EOPN, and the window opens again.
        /// </summary>
        [Fact]
        public void ASecondPaymentByCheckTakesTheNextCheckNumber()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ExpenditureCodes, "PRT", "Printing");
                var oMain = NewRecord(oShell, Vendors, "TabVendor1.DescSLE", "Print Shop Inc");
                EnterLine(oMain, "PBExpense", "PRT", "AmountSLE", "250.00", "TypeSLE", "MD");
                EnterLine(oMain, "PBExpense", "PRT", "AmountSLE", "75.00", "TypeSLE", "MD");
                Click(oMain, "PBExpense");
                Assert.Equal("Payments (2)", (string)Ctl(oMain, "PBExpense").Caption);

                XUseFile oEopn = Table("EOPN");
                string cChecks = "";
                for (; !(bool)oEopn.EoF; oEopn.Skip(1)) cChecks += (double)oEopn.FIELDGET("OAMT") + ":" + (int)oEopn.FIELDGET("OCHECK") + " ";
                oEopn.Close();
                Assert.Equal("250:1 75:2 ", cChecks);
            });
        }
    }
}
