// Part 005: Mail Merge from the main menu on a data folder holding a few people with addresses and
// receipts: the merge file made from a search result (Create New Merge File), cleaned of a person
// found twice (Eliminate Duplicates), given each one's receipts (Aggregate Contribution) and
// printed as labels, each window's button pressed and its questions answered as a user would.
using System.Collections.Generic;
using System.Linq;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    public class MergeTests
    {
        /// <summary>Ann and Bob Adams at one address, Carl Cole; their receipts; a search that found Ann's two receipts, Bob's and Carl's.</summary>
        internal static void PutPeople()
        {
            __Date D(string c) => XSharp.RT.Functions.CToD(c);
            XUseFile oMaster = Data.Open("MASTER", "");
            Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FPREF", "Ms.", "FFIRST", "Ann", "FLAST", "Adams", "FLOOKUP", "ADAMS, ANN", "FADDR1", "12 Oak St", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43215", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FPREF", "Mr.", "FFIRST", "Bob", "FLAST", "Adams", "FLOOKUP", "ADAMS, BOB", "FADDR1", "12 Oak St", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43215", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            Data.Add(oMaster, "FANO", 4, "FKEY", "1", "FPREF", "Mr.", "FFIRST", "Carl", "FLAST", "Cole", "FLOOKUP", "COLE, CARL", "FADDR1", "7 Elm Ave", "FCITY", "Akron", "FSTATE", "OH", "FZIP", "44308", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            oMaster.Close();
            XUseFile oRopn = Data.Open("ROPN", "");
            XUseFile oSea = new XUseFile("IVSEA000", "", true, false, 7, false);
            foreach (object[] r in new[] { new object[] { 1, "03/01/2024", 100 }, new object[] { 1, "06/01/2024", 250 }, new object[] { 2, "04/01/2024", 50 }, new object[] { 4, "02/01/2024", 25 } })
            {
                Data.Add(oRopn, "OANO", r[0], "ODATE", D((string)r[1]), "OAMT", r[2], "OCODE", "GEN", "OTYPE", "PC", "OCCI", "C", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                Data.Add(oSea, "SANO", r[0], "STYPE", "C", "SDATE", D((string)r[1]), "SAMT", r[2]);
            }
            oRopn.Close();
            oSea.Close();
        }

        /// <summary>The merge rows not deleted: file number and amount.</summary>
        private static List<string> Rows()
        {
            var aRows = new List<string>();
            XUseFile oLet = Zip.GLOoIVLETWRK;
            for (uint n = 1; n <= (uint)oLet.LastRec; n++)
            {
                oLet.GoTo(n);
                if (!(bool)oLet.Deleted) aRows.Add(((string)oLet.FIELDGET("FILENUM")).Trim() + " " + ((string)oLet.FIELDGET("AMOUNT")).Trim());
            }
            return aRows;
        }

        [Fact]
        public void AMergeFileIsMadeCleanedOfADuplicateAndPrintedAsLabels()
        {
            var aRows = new Dictionary<int, List<string>>();
            string cLabels = null;
            Part008.StartTests.ChooseCommands(PutPeople, oRequest =>
            {
                // The merge dialogs (Eliminate Duplicates, Aggregate Contribution) are started; messages answered OK.
                if (oRequest is MergeUtilWindow d) d.PBStart();
                return 1;
            }, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID == 13535)
                {
                    aOpened.OfType<MergeLabelWindow>().Single().PrintDisplay();
                    cLabels = Data.Printout(405);
                }
                aRows[nID] = Rows();
            }, 13515, 13517, 13528, 13535);

            Assert.Equal(new[] { "1 100.00", "1 250.00", "2 50.00", "4 25.00" }, aRows[13515]);
            Assert.Equal(new[] { "1 100.00", "2 50.00", "4 25.00" }, aRows[13517]);
            // The receipts of the whole range (the first to the last receipt's date) add up.
            Assert.Equal(new[] { "1 350.00", "2 50.00", "4 25.00" }, aRows[13528]);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(cLabels, "Ms. Ann Adams"));
            Assert.Contains("Mr. Bob Adams", cLabels);
            Assert.Matches(@"12 Oak St +7 Elm Ave", cLabels);
            Assert.Matches(@"Columbus  OH  43215 +Akron  OH  44308", cLabels);
        }
    }
}
