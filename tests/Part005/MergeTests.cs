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
    /// <summary>
    /// The tests drive Mail Merge menu commands through ChooseCommands, which runs the given
    /// commands in order and calls the callback after each one. PutPeople and Pick are internal so
    /// MergeMarkTests can use them too.
    /// </summary>
    public class MergeTests
    {
        /// <summary>Ann and Bob Adams at one address, Carl Cole; their receipts; a search that found Ann's two receipts, Bob's and Carl's.</summary>
        internal static void PutPeople()
        {
            __Date D(string c) => XSharp.RT.Functions.CToD(c);
            XUseFile oMaster = Data.Open("MASTER", "");
            // Ann and Bob share 12 Oak St with the same house number and street fields. Carl has
            // only FADDR1 for his street.
            Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FPREF", "Ms.", "FFIRST", "Ann", "FLAST", "Adams", "FLOOKUP", "ADAMS, ANN", "FADDR1", "12 Oak St", "FHOUSENUM", "12", "FSTREET", "OAK", "FSTRTYPE", "ST", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43215", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FPREF", "Mr.", "FFIRST", "Bob", "FLAST", "Adams", "FLOOKUP", "ADAMS, BOB", "FADDR1", "12 Oak St", "FHOUSENUM", "12", "FSTREET", "OAK", "FSTRTYPE", "ST", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43215", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            Data.Add(oMaster, "FANO", 4, "FKEY", "1", "FPREF", "Mr.", "FFIRST", "Carl", "FLAST", "Cole", "FLOOKUP", "COLE, CARL", "FADDR1", "7 Elm Ave", "FCITY", "Akron", "FSTATE", "OH", "FZIP", "44308", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            oMaster.Close();
            XUseFile oRopn = Data.Open("ROPN", "");
            // The search file is opened directly through the XUseFile constructor rather than
            // through Data.Open.
            XUseFile oSea = new XUseFile("IVSEA000", "", true, false, 7, false);
            foreach (object[] r in new[] { new object[] { 1, "03/01/2024", 100 }, new object[] { 1, "06/01/2024", 250 }, new object[] { 2, "04/01/2024", 50 }, new object[] { 4, "02/01/2024", 25 } })
            {
                Data.Add(oRopn, "OANO", r[0], "ODATE", D((string)r[1]), "OAMT", r[2], "OCODE", "GEN", "OTYPE", "PC", "OCCI", "C", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                // SREC takes oRopn.RecNo right after the receipt is appended, tying each search
                // row to its receipt. The ROPN add must therefore come first.
                Data.Add(oSea, "SANO", r[0], "STYPE", "C", "SDATE", D((string)r[1]), "SAMT", r[2], "SCODE", "GEN", "SREC", (int)oRopn.RecNo);
            }
            oRopn.Close();
            oSea.Close();
        }

        /// <summary>Sets a control's value as a user picks it (a combo box's item, a date).</summary>
        internal static void Pick(object oWindow, string cControl, __Usual uValue)
        {
            // The "oDC" prefix reaches the control object itself, and setting its Value acts like
            // a user choosing an item or a date.
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWindow, "oDC" + cControl)), "Value", uValue);
        }

        /// <summary>The merge rows not deleted: file number and amount.</summary>
        private static List<string> Rows()
        {
            var aRows = new List<string>();
            XUseFile oLet = Zip.GLOoIVLETWRK;
            // LastRec and GoTo visit every physical record in record order, deleted ones included,
            // and the check below skips the deleted ones.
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
            // A snapshot of the merge rows is kept under each command ID.
            var aRows = new Dictionary<int, List<string>>();
            string cLabels = null;
            Part008.StartTests.ChooseCommands(PutPeople, oRequest =>
            {
                // The merge dialogs (Eliminate Duplicates, Aggregate Contribution) are started; messages answered OK.
                if (oRequest is MergeUtilWindow d) d.PBStart();
                return 1;
            }, (nID, aOpened) =>
            {
                // Command 13515 is Create New Merge File, and its window's Start button builds the
                // merge file from the search file.
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID == 13535)
                {
                    // PrintDisplay prints the labels, and Printout(405) reads back what was
                    // printed.
                    aOpened.OfType<MergeLabelWindow>().Single().PrintDisplay();
                    cLabels = Data.Printout(405);
                }
                aRows[nID] = Rows();
            }, 13515, 13517, 13528, 13535);

            // Each search row becomes one merge row: Ann's two receipts, then Bob's and Carl's.
            Assert.Equal(new[] { "1 100.00", "1 250.00", "2 50.00", "4 25.00" }, aRows[13515]);
            // Ann's second row (250.00) is gone and her first is kept.
            Assert.Equal(new[] { "1 100.00", "2 50.00", "4 25.00" }, aRows[13517]);
            // The receipts of the whole range (the first to the last receipt's date) add up.
            Assert.Equal(new[] { "1 350.00", "2 50.00", "4 25.00" }, aRows[13528]);
            // Ann's name must be printed exactly once, not once per merge row.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(cLabels, "Ms. Ann Adams"));
            Assert.Contains("Mr. Bob Adams", cLabels);
            // Both addresses must appear side by side on one printed line.
            Assert.Matches(@"12 Oak St +7 Elm Ave", cLabels);
            Assert.Matches(@"Columbus  OH  43215 +Akron  OH  44308", cLabels);
        }

        /// <summary>Highest Contribution with the Date option: Dora's only receipt has no contribution code, so her date stays empty and is not Carl's.</summary>
        [Fact]
        public void HighestContributionLeavesTheDateEmptyWithoutAQualifyingGift()
        {
            var aDates = new List<string>();
            Part008.StartTests.ChooseCommands(() =>
            {
                PutPeople();
                PutDora();
            }, o =>
            {
                // The Date option "D" is picked before the utility starts.
                if (o is MergeUtilWindow d) { Pick(d, "DateRBG", "D"); d.PBStart(); }
                return 1;
            }, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID != 13529) return;
                XUseFile oLet = Zip.GLOoIVLETWRK;
                // The combined string is trimmed as a whole, so a row whose ITEMDATE is blank
                // leaves only its file number.
                for (oLet.GoTop(); !(bool)oLet.EoF; oLet.Skip(1)) aDates.Add((((string)oLet.FIELDGET("FILENUM")).Trim() + " " + (string)oLet.FIELDGET("ITEMDATE")).Trim());
            }, 13515, 13529);

            // Both of Ann's rows get 06/01/2024, the date of her highest receipt (250.00). Dora's
            // entry is just "5" because no receipt qualified her.
            Assert.Equal(new[] { "1 06/01/2024", "1 06/01/2024", "2 04/01/2024", "4 02/01/2024", "5" }, aDates);
        }

        /// <summary>Highest Contribution with the Recent date option: Dora's only receipt has no contribution code, so she gets a blank date, not that receipt's.</summary>
        [Fact]
        public void HighestContributionByRecentDateGivesNoDateOfAReceiptThatDoesNotQualify()
        {
            var aDates = new List<string>();
            // With only Dora in the search file, the merge file holds her single row, which GoTop
            // reads.
            Part008.StartTests.ChooseCommands(PutDora, o =>
            {
                if (o is MergeUtilWindow d) d.PBStart();
                return 1;
            }, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID == 13529) { Zip.GLOoIVLETWRK.GoTop(); aDates.Add((string)Zip.GLOoIVLETWRK.FIELDGET("ITEMDATE")); }
            }, 13515, 13529);

            // This is the picture of an empty date, not the 05/01/2024 of her receipt.
            Assert.Equal(new[] { "  /  /    " }, aDates);
        }

        /// <summary>Dora Dunn (5), whose only receipt, 30.00 of 05/01/2024 in the search file, has no contribution code.</summary>
        private static void PutDora()
        {
            XUseFile oMaster = Data.Open("MASTER", ""), oRopn = Data.Open("ROPN", "");
            // Dora's search row carries no SDATE, unlike the rows in PutPeople.
            XUseFile oSea = new XUseFile("IVSEA000", "", true, false, 7, false);
            Data.Add(oMaster, "FANO", 5, "FKEY", "1", "FFIRST", "Dora", "FLAST", "Dunn", "FLOOKUP", "DUNN, DORA", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            // OCCI is empty, while PutPeople's receipts carry "C". This is the receipt the Highest
            // Contribution tests expect to be passed over.
            Data.Add(oRopn, "OANO", 5, "ODATE", XSharp.RT.Functions.CToD("05/01/2024"), "OAMT", 30, "OCODE", "GEN", "OTYPE", "PC", "OCCI", "", "FBRANCH", (int)Zip.GLOnBRANCHNO);
            Data.Add(oSea, "SANO", 5, "STYPE", "C", "SAMT", 30, "SCODE", "GEN", "SREC", (int)oRopn.RecNo);
            oMaster.Close();
            oRopn.Close();
            oSea.Close();
        }

        [Fact]
        public void SortAndConvertSortsTheMergeFileInTheOrderChosen()
        {
            List<string> aRows = null;
            Part008.StartTests.ChooseCommands(PutPeople, o => 1, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID != 13525) return;
                MergeConvWindow oWin = aOpened.OfType<MergeConvWindow>().Single();
                // All four people are in OH, so the sort falls to city and Akron comes before
                // Columbus.
                Pick(oWin, "SortCMB", "Y");   // State, City
                oWin.PBStart();
                aRows = Rows();
            }, 13515, 13525);

            // Carl comes first, and the Columbus rows keep their earlier order.
            Assert.Equal(new[] { "4 25.00", "1 100.00", "1 250.00", "2 50.00" }, aRows);
        }

        /// <summary>The shuffle ("4") of the merge file, with the Sort and Convert window's help text and file: every record comes out once.</summary>
        [Fact]
        public void AShuffledMergeFileHoldsEachRecordOnce()
        {
            List<string> aRows = null;
            Part008.StartTests.ChooseCommands(PutPeople, o => 1, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID != 13525) return;
                MergeConvWindow oWin = aOpened.OfType<MergeConvWindow>().Single();
                // The shuffle is run by calling XMergeFileSort directly with the window's help
                // text and file spec, not through its button.
                Zip.XMergeFileSort("4", (XFixedText)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCFxHelp")), (VO.FileSpec)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oFileSpec")));
                aRows = Rows();
            }, 13515, 13525);

            // The shuffled order is not fixed, so the rows are sorted before comparison. Each must
            // still appear once.
            Assert.Equal(new[] { "1 100.00", "1 250.00", "2 50.00", "4 25.00" }, aRows.OrderBy(c => c));
        }

        [Fact]
        public void MarkMailMergeRecordsGivesEachPersonTheListCodeAndMarksTheReceiptsMailed()
        {
            var aEntries = new List<string>();
            var aMailed = new List<string>();
            // Message boxes whose low four flag bits are 4 (Yes/No) are answered 6 (Yes), and all
            // others 1 (OK).
            Part008.StartTests.ChooseCommands(PutPeople, o => o is VO.GuiTestHooks.MessageBoxRequest m && (m.Flags & 0xF) == 4 ? 6 : 1, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID != 13531) return;
                MergeMarkWindow oWin = aOpened.OfType<MergeMarkWindow>().Single();
                var oList = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCListCBX"));
                Data.Set(oWin, "ListCBX", true);
                // After the value is set, ButtonClick is sent for the list check box so the window
                // reacts as it would to a real click.
                oWin.ButtonClick(new VO.ControlEvent(oList));
                Data.Set(oWin, "GCodeSLE", "MAILED");
                Pick(oWin, "DateSLE", XSharp.RT.Functions.CToD("03/15/2024"));
                Data.Set(oWin, "MarkCBX", true);
                oWin.PBStart();
                XUseFile oGopn = Data.Open("GOPN", ""), oRopn = Data.Open("ROPN", "");
                // Each GOPN entry gives the person's number, list code and date.
                for (uint n = 1; n <= (uint)oGopn.LastRec; n++) { oGopn.GoTo(n); aEntries.Add(oGopn.FIELDGET("OANO").ToString() + " " + ((string)oGopn.FIELDGET("OCODE")).Trim() + " " + XSharp.RT.Functions.DToC((__Date)oGopn.FIELDGET("ODATE"))); }
                // Each receipt's mail date is paired with its OLTR mark.
                for (uint n = 1; n <= (uint)oRopn.LastRec; n++) { oRopn.GoTo(n); aMailed.Add(XSharp.RT.Functions.DToC((__Date)oRopn.FIELDGET("OMAIL")) + oRopn.FIELDGET("OLTR").ToString()); }
                oGopn.Close();
                oRopn.Close();
            }, 13515, 13531);

            // There is one list entry per person: Ann appears once despite her two merge rows.
            // Sorting removes any dependence on write order.
            Assert.Equal(new[] { "1 MAILED 03/15/2024", "2 MAILED 03/15/2024", "4 MAILED 03/15/2024" }, aEntries.OrderBy(c => c));
            Assert.All(aMailed, c => Assert.Equal("03/15/2024*", c));
            // All four receipts are marked, both of Ann's included.
            Assert.Equal(4, aMailed.Count);
        }

        [Fact]
        public void AffiliatesRelatedPersonsAndFamilyMembersAreAddedToTheMergeFile()
        {
            var aRows = new Dictionary<int, List<string>>();
            Part008.StartTests.ChooseCommands(() =>
            {
                PutPeople();
                XUseFile oMaster = Data.Open("MASTER", "");
                // Dora (3) lives at Ann and Bob's address. She has no receipt and is not in the
                // search file, so only the family-member command can bring her in.
                Data.Add(oMaster, "FANO", 3, "FKEY", "1", "FFIRST", "Dora", "FLAST", "Adams", "FLOOKUP", "ADAMS, DORA", "FADDR1", "12 Oak St", "FHOUSENUM", "12", "FSTREET", "OAK", "FSTRTYPE", "ST", "FZIP", "43215", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                Data.Add(oMaster, "FANO", 5, "FKEY", "2", "FCOMPANY", "Builders PAC", "FLOOKUP", "BUILDERS PAC", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                Data.Add(oMaster, "FANO", 7, "FKEY", "1", "FFIRST", "Eve", "FLAST", "Evans", "FLOOKUP", "EVANS, EVE", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                oMaster.Close();
                // Carl and Eve work for the PAC (the organization first in a link)
                XUseFile oLink = Data.Open("LINK", "");
                // The organization comes first in each link, tying the PAC (5) to Carl (4) and to
                // Eve (7).
                Data.Add(oLink, "LANO1", 5, "LANO2", 4, "FBRANCH", (int)Zip.GLOnBRANCHNO);
                Data.Add(oLink, "LANO1", 5, "LANO2", 7, "FBRANCH", (int)Zip.GLOnBRANCHNO);
                oLink.Close();
            }, o =>
            {
                if (o is MergeUtilWindow d) d.PBStart();
                return 1;
            }, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                // Only the distinct file numbers are kept, in the order they first appear, so
                // people added later show up at the end.
                aRows[nID] = Rows().Select(c => c.Split(' ')[0]).Distinct().ToList();
            }, 13515, 13518, 13519, 13520);

            Assert.Equal(new[] { "1", "2", "4" }, aRows[13515]);
            // After 13518 the PAC linked to Carl is added.
            Assert.Equal(new[] { "1", "2", "4", "5" }, aRows[13518]);
            // After 13519 Eve, who is linked to the same PAC, is added.
            Assert.Equal(new[] { "1", "2", "4", "5", "7" }, aRows[13519]);
            // After 13520 Dora, who shares Ann and Bob's address, is added last.
            Assert.Equal(new[] { "1", "2", "4", "5", "7", "3" }, aRows[13520]);
        }

        [Fact]
        public void WalkListsListThePeopleStreetByStreet()
        {
            string cWalk = null;
            Part008.StartTests.ChooseCommands(PutPeople, o => 1, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID != 13537) return;
                aOpened.OfType<MergeWalkListWin>().Single().PrintDisplay();
                // The walk list is printed and read back from Printout(404).
                cWalk = Data.Printout(404);
            }, 13515, 13537);

            Assert.Matches(@"ELM AVE\s+-+\s+7 COLE, Carl", cWalk);
            // Ann's name appears twice because she has two merge rows, grouped under OAK ST with
            // Bob.
            Assert.Matches(@"OAK ST\s+-+\s+12 ADAMS, Ann\s+ADAMS, Ann\s+ADAMS, Bob", cWalk);
        }
    }
}
