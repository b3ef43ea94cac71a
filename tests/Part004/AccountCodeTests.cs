// Part 004: Accounting, Maintenance: an account code and a batch added in their windows (Add New,
// the fields typed in, Save), as a user adds them.
using System.Linq;
using XSharp;
using Xunit;
using Data = Tests.Part005.Data;

namespace Tests.Part004
{
    public class AccountCodeTests
    {
        [Fact]
        public void AnAccountAndABatchAreAddedFromTheirWindows()
        {
            string cAccount = null, cBatch = null;
            // ChooseCommands calls the callback once for each command listed at the end. It passes
            // the command and the windows that command opened.
            Part008.StartTests.ChooseCommands((nID, aOpened) =>
            {
                if (nID == 13552)
                {
                    AccountCodeWindow oWin = aOpened.OfType<AccountCodeWindow>().Single();
                    // The first PBSaveNew starts a blank record. The second one, after the fields
                    // are typed, saves it.
                    oWin.PBSaveNew();
                    Data.Set(oWin, "CodeSLE", "5200");
                    Data.Set(oWin, "DescSLE", "Printing");
                    Data.Set(oWin, "AccTypeSLE", "Expense");
                    oWin.PBSaveNew();
                    XUseFile oGla = Data.Open("GLA", "");
                    // The assertion below shows that FATYPE keeps only "E" of "Expense".
                    cAccount = oGla.FIELDGET("FCODE").ToString().Trim() + " " + oGla.FIELDGET("FDESC").ToString().Trim() + " " + oGla.FIELDGET("FATYPE").ToString().Trim();
                    oGla.Close();
                }
                else
                {
                    BatchCodeWindow oWin = aOpened.OfType<BatchCodeWindow>().Single();
                    oWin.PBSaveNew();
                    Data.Set(oWin, "CodeSLE", "2");
                    Data.Set(oWin, "DescSLE", "April deposit");
                    // The date is put on the control's Value as a date, while the other fields are
                    // set through Data.Set.
                    XSharp.RT.Functions.IVarPut(XSharp.RT.Functions.IVarGet(oWin, "oDCDateSLE"), "Value", XSharp.RT.Functions.CToD("04/02/2024"));
                    oWin.PBSaveNew();
                    XUseFile oBatch = Data.Open("BATCH", "");
                    // FBATCH is numeric, so ToString gives "2" with no padding to trim.
                    cBatch = oBatch.FIELDGET("FBATCH").ToString() + " " + oBatch.FIELDGET("FDESC").ToString().Trim() + " " + XSharp.RT.Functions.DToC((__Date)oBatch.FIELDGET("FBDATE"));
                    oBatch.Close();
                }
            }, 13552, 13554);

            Assert.Equal("5200 Printing E", cAccount);
            Assert.Equal("2 April deposit 04/02/2024", cBatch);
        }
    }
}
