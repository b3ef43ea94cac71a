// Part 004: the links of a master record (LINK.KSH) as the link window saves them: XSaveLinks makes
// the stored links match the rows of the link grid (overwriting, appending, deleting leftovers).
using System.Collections.Generic;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class SaveLinksTests
    {
        /// <summary>The link grid holding one row per linked file number.</summary>
        private static solreTor.bBrowser.bBrowser Grid(params int[] aFiles)
        {
            var aData = new __Array();
            foreach (int n in aFiles) XSharp.RT.Functions.AAdd(aData, LinkTests.Row(n));
            var oGrid = new solreTor.bBrowser.bBrowser(new VO.DataWindow(__Usual._NIL), 100, new VO.Point(0, 0), new VO.Dimension(400, 200));
            Assert.True(Zip.XBuildLinkGrid(oGrid, LinkTests.Header(), aData));
            return oGrid;
        }

        private static void AddLink(XUseFile oLink, int nAno1, int nAno2)
        {
            oLink.Append();
            oLink.FIELDPUT("LANO1", nAno1);
            oLink.FIELDPUT("LANO2", nAno2);
            oLink.Commit();
        }

        /// <summary>The other ends of the links of nClient whose own number is in cOwn, in the order's sequence.</summary>
        private static List<int> LinksOf(XUseFile oLink, string cOrder, string cOwn, string cOther, int nClient)
        {
            var a = new List<int>();
            oLink.SetOrder(cOrder);
            oLink.Seek(nClient, false, false);
            while (!(bool)oLink.EoF && (int)oLink.FIELDGET(cOwn) == nClient)
            {
                a.Add((int)oLink.FIELDGET(cOther));
                oLink.Skip(1);
            }
            a.Sort();
            return a;
        }

        // The stand-in DBF driver (stubs/XSharp.RT/RddIndex.cs SkipFrom) skips from a record that
        // has left the order (LINK1/LINK2 are FOR !DELETED()) by restarting at the top of the
        // order, so the loop that deletes leftover links starts again at the client's first link
        // and deletes the saved ones too; a CDX order goes on from the record's key.
        [Fact]
        public void SavedLinksMatchTheGridRowsAndLeftoverLinksAreDeleted()
        {
            using (new DataFolder("MASTER", "LINK"))
            {
                XUseFile oMaster = DataFolder.Open("MASTER", "FILE");
                XUseFile oLink = DataFolder.Open("LINK", "LINK1");
                AddLink(oLink, 10, 20);
                AddLink(oLink, 10, 30);
                AddLink(oLink, 10, 40);
                AddLink(oLink, 11, 30);

                // Key "2" (not one of "1", "5"): the client's number is LANO1, the linked file's
                // LANO2. Row 1 keeps the first link, row 2 overwrites the second, the third link
                // is left over and deleted; another client's link stays.
                Assert.True(Startup.Functions.XSaveLinks("2", 10, Grid(20, 50), oLink, oMaster));

                Assert.Equal(new List<int> { 20, 50 }, LinksOf(oLink, "LINK1", "LANO1", "LANO2", 10));
                Assert.Equal(new List<int> { 30 }, LinksOf(oLink, "LINK1", "LANO1", "LANO2", 11));
                oMaster.Close();
                oLink.Close();
            }
        }

        [Fact]
        public void ACommitteeKeyStoresTheClientAsSecondNumberAndAppendsNewLinks()
        {
            using (new DataFolder("MASTER", "LINK"))
            {
                XUseFile oMaster = DataFolder.Open("MASTER", "FILE");
                XUseFile oLink = DataFolder.Open("LINK", "LINK2");
                AddLink(oLink, 20, 7);

                // Key "5" (one of "1", "5"): the client is LANO2 and its links are found by LINK2;
                // the grid has more rows than stored links, so the extra ones are appended.
                Assert.True(Startup.Functions.XSaveLinks("5", 7, Grid(20, 60, 70), oLink, oMaster));

                Assert.Equal(new List<int> { 20, 60, 70 }, LinksOf(oLink, "LINK2", "LANO2", "LANO1", 7));
                Assert.Empty(LinksOf(oLink, "LINK1", "LANO1", "LANO2", 7));
                oMaster.Close();
                oLink.Close();
            }
        }
    }
}
