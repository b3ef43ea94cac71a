// Part 006: California's Form 460 Display on accrued expenses (category F): the bill and its
// payment itemized in the CALPAY rows its CalPay writes.
using System.Collections.Generic;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Globals = ZipCodes.Functions;
using Shell = Tests.Part008.ShellCommandTests;
using Master = Tests.Part004.DataFolder;
using Data = Tests.Part005.Data;

namespace Tests.Part006
{
    public class CalPayTests
    {
        /// <summary>A bill of 300.00 (expenses) is incurred, a payment of 150.00 on it (receipts) paid; Display runs to its end.</summary>
        [Fact]
        public void Form460ItemizesABillAsIncurredAndItsPaymentAsPaid()
        {
            var aRows = new List<string>();
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                StateReportTests.Records("A", "F");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 201, "ODATE", new __Date(2024, 3, 1), "OAMT", 150.0, "OTYPE", "CK", "OCAT", "F", "OCCI", "C", "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                oRopn.Close();
                StateReportTests.Open<CalF460Win>(oShell, "CA").PrintDisplay();
                var oPay = new XUseFile(Globals.GLOcDATAPATH + "CAL\\CALPAY.DBF", "", true, false, 7);
                for (oPay.GoTop(); !(bool)oPay.EoF; oPay.Skip(1))
                {
                    aRows.Add(AsString(oPay.FIELDGET("TRAN_ID")).Trim() + " " + AsString(oPay.FIELDGET("FORM_TYPE")).Trim() + " "
                        + ((double)oPay.FIELDGET("AMT_INCUR")).ToString("0.00") + " " + ((double)oPay.FIELDGET("AMT_PAID")).ToString("0.00"));
                }
                oPay.Close();
            });
            aRows.Sort();
            Assert.Equal(new[] { "3 F 300.00 0.00", "4 F 0.00 150.00" }, aRows);
        }
    }
}
