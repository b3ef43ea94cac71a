// Part 004: the link grid of a master record as the link window keeps it: XUpdateLink fills a
// grid row from the master file.
using solreTor.bServer;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    /// <summary>
    /// XUpdateLink works on work areas shared across tests, so this class runs serially with the
    /// others in the collection.
    /// </summary>
    [Collection("work areas")]
    public class LinkTests
    {
        /// <summary>The columns of the link grid, as CallingWindow.InitValues lays them out.</summary>
        internal static __Array Header()
        {
            string[] aNames = { "NAME", "FILE", "GREETING", "TITLE", "PHONE1", "PHONE2", "PHONE3", "CELL", "FAX", "EMAIL", "COMPANY", "ADDRESS" };
            // aLens runs parallel to aNames: entry i is the width of column i.
            int[] aLens = { 35, 7, 25, 25, 13, 13, 13, 13, 13, 40, 40, 50 };
            var a = new __Array();
            for (int i = 0; i < aNames.Length; i++)
            {
                // Each column entry holds the name, the type ("N" for FILE only, "C" for the
                // rest), the width, 0 decimals, and the name again.
                XSharp.RT.Functions.AAdd(a, new __Array(new __Usual[] { aNames[i], aNames[i] == "FILE" ? "N" : "C", aLens[i], 0, aNames[i] }));
            }
            return a;
        }

        internal static __Array Row(int nFile)
        {
            // The twelve values follow Header's order. Only FILE, at index 1, is given a value.
            var r = new __Array(new __Usual[] { "", nFile, "", "", "", "", "", "", "", "", "", "" });
            return r;
        }

        [Fact]
        public void UpdatedRowTakesTheMasterRecordAndAMissingFileBlanksIt()
        {
            using (new DataFolder("MASTER"))
            {
                XUseFile oMaster = DataFolder.Open("MASTER", "FILE");
                DataFolder.AddMaster(oMaster, 20, "2", "JOHN", "SMITH",
                    "FGREETING", "Dear John", "FT1", "555-1234", "FEMAIL", "john@example.org");
                // The server holds a single row, for file 0. GoTop places it on that row, and each
                // XUpdateLink below rewrites it.
                var oServer = new bArrayServer(Header(), new __Array(new __Usual[] { Row(0) }));
                oServer.GoTop();

                // XUpdateLink returns true both here and for the missing file 99 below. Its result
                // does not show whether the file was found.
                Assert.True(Startup.Functions.XUpdateLink(oServer, 20, oMaster));
                Assert.Equal(20, (int)oServer.FIELDGET("FILE"));
                // The name is only checked for containing the last name, ignoring case, because
                // the way it is laid out is not asserted.
                Assert.Contains("SMITH", ((string)oServer.FIELDGET("NAME")).ToUpperInvariant());
                Assert.Equal("Dear John", ((string)oServer.FIELDGET("GREETING")).Trim());
                Assert.Equal("555-1234", ((string)oServer.FIELDGET("PHONE1")).Trim());
                Assert.Equal("john@example.org", ((string)oServer.FIELDGET("EMAIL")).Trim());

                // File 99 is not in the master: the same row is rewritten as not found and blank.
                Assert.True(Startup.Functions.XUpdateLink(oServer, 99, oMaster));
                Assert.Equal(99, (int)oServer.FIELDGET("FILE"));
                Assert.Equal("* Not Found *", ((string)oServer.FIELDGET("NAME")).Trim());
                Assert.Equal("", ((string)oServer.FIELDGET("GREETING")).Trim());
                Assert.Equal("", ((string)oServer.FIELDGET("PHONE1")).Trim());
                Assert.Equal("", ((string)oServer.FIELDGET("EMAIL")).Trim());
                // oMaster is closed before the DataFolder scope ends.
                oMaster.Close();
            }
        }
    }
}
