// Part 005: Print Checks from the main menu for a committee whose checking account has a check
// in its register not written yet: the first print asks for the check layout (the layout dialog
// saved with its defaults), the second prints the check and, Issue checked, marks it issued.
using System.Linq;
using System.Reflection;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    public class CheckPrintTests
    {
        [Fact]
        public void AnUnwrittenCheckIsPrintedFromTheRegisterAndMarkedIssued()
        {
            string cPrinted = null, cIssued = null;
            Part008.StartTests.ChooseCommands(() =>
            {
                __Date dDate = XSharp.RT.Functions.CToD("03/10/2024");
                XUseFile oGla = Data.Open("GLA", "");
                Data.Add(oGla, "FCODE", "1000", "FDESC", "Checking Account", "FATYPE", "A", "FLEVEL", "1", "FCASH", "Y", "FCHECK", "Y", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                oGla.Close();
                XUseFile oCreg = Data.Open("CREG", "");
                Data.Add(oCreg, "ACCOUNT", "1000", "CHECKNO", 101, "FILENUM", "      6", "VENDOR", "Office Supply Co", "ADDRESS1", "9 Pine Rd", "CITY", "Toledo", "STATE", "OH", "ZIP", "43604",
                    "AMOUNT", 150, "ENGLISH", "One Hundred Fifty Dollars and 00/100", "CHKDATE", dDate, "FBRANCH", (int)Zip.GLOnBRANCHNO);
                oCreg.Close();
                XUseFile oEopn = Data.Open("EOPN", "");
                Data.Add(oEopn, "OANO", 6, "ODATE", dDate, "OAMT", 150, "ODESC", "Paper and toner", "OCCI", "C", "OCHECK", 101, "OCR", "1000", "ODR", "5000", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                oEopn.Close();
            }, oRequest =>
            {
                if (oRequest is CheckParamDiag d) d.SaveEdits();
                return 1;
            }, (nID, aOpened) =>
            {
                CheckPrintWindow oWin = aOpened.OfType<CheckPrintWindow>().Single();
                var oIssue = (VO.CheckBox)typeof(CheckPrintWindow).GetField("oDCIssueCBX", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oWin);
                oIssue.Checked = true;
                Assert.False((bool)oWin.PrintDisplay());   // the layout asked for first
                Assert.True((bool)oWin.PrintDisplay());
                cPrinted = Data.Printout(208);
                XUseFile oCreg = Data.Open("CREG", "");
                cIssued = ((string)oCreg.FIELDGET("ISSUEDT")).Trim();
                oCreg.Close();
            }, 13543);

            Assert.Matches(@"03/10/2024", cPrinted);
            Assert.Matches(@"Office Supply Co +\*\*150\.00", cPrinted);
            Assert.Contains("One Hundred Fifty Dollars and 00/100", cPrinted);
            Assert.Contains("Paper and toner", cPrinted);
            Assert.StartsWith(XSharp.RT.Functions.DToS(Zip.XDateToday()), cIssued);
        }
    }
}
