// Part 004: the information panel of a donor (ClientInfoDisplay on the XInfoDisplayControl of
// part 003): what it writes of the master record and its receipts, and that its window draws it;
// an organisation's panel with its sponsor.
using System.Drawing;
using System.Reflection;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class InfoDisplayTests
    {
        /// <summary>
        /// The panel holds the donor's name and address and, from the receipts of the branch, their
        /// count, last amount and total, which it also reports to the account window; its window
        /// draws them, the name in green and the receipts in blue.
        /// </summary>
        [Fact]
        public void ThePanelHoldsTheDonorsNameAndReceiptTotals()
        {
            // The data folder is scoped by this using block, so every table opened inside it is
            // closed in the finally below, before the folder is disposed.
            using (new DataFolder("MASTER", "MASTR2", "ROPN", "EOPN", "GOPN", "VOPN", "WOPN", "IOPN"))
            {
                // the code file the panel looks codes up in: none are looked up here, it needs no orders
                XSharp.RT.Functions.DbCreate(Zip.GLOcDATAPATH + "COM.KSH", Zip.XFileStructureArray("COM.KSH"), "DBFCDX");
                XUseFile oMaster = DataFolder.Open("MASTER", "FILE");
                // File 7 is entered with kind "1" and the first and last names, then field and
                // value pairs; the panel is expected to join the names as "ANN ADAMS".
                DataFolder.AddMaster(oMaster, 7, "1", "ANN", "ADAMS", "FADDR1", "12 MAIN ST", "FCITY", "COLUMBUS", "FSTATE", "OH", "FZIP", "43215");
                XUseFile oRopn = DataFolder.Open("ROPN", "FILE");
                // Two receipts give the three figures asserted below: a count of 2, a last amount
                // of 250.00 and a total of 100 + 250 = 350.00.
                foreach (int nAmount in new[] { 100, 250 })
                {
                    oRopn.Append();
                    oRopn.FIELDPUT("OANO", 7);
                    oRopn.FIELDPUT("OAMT", nAmount);
                    // The 250 receipt gets the later date, so it is the last receipt and its
                    // amount is the one shown as 250.00.
                    oRopn.FIELDPUT("ODATE", XSharp.RT.Functions.CToD(nAmount == 100 ? "03/15/2024" : "05/01/2024"));
                    // Each receipt is stamped with the current branch, because the panel's figures
                    // come from the receipts of the branch.
                    oRopn.FIELDPUT("FBRANCH", Zip.GLOnBRANCHNO);
                    oRopn.Commit();
                }
                // These static globals are read through Zip, so they are set before the panel is
                // built and cleared in the finally. The "work areas" collection keeps tests that
                // share them from running in parallel.
                Zip.GLOoIVMASTER = oMaster;
                Zip.GLOoIVMASTR2 = DataFolder.Open("MASTR2", "FILE");
                Zip.GLOoIVCODES0 = DataFolder.Open("COM", "");
                try
                {
                    var oMain = new AccountMain(__Usual._NIL);
                    var oWin = new XDataWindow(__Usual._NIL);
                    oWin.ParentWd = oMain;
                    // The 480 by 320 fixed text is passed to the panel's constructor along with
                    // the data window.
                    var oSizer = new VO.FixedText(oWin, 1, new VO.Point(0, 0), new VO.Dimension(480, 320), "");
                    var oPanel = new ClientInfoDisplay(oWin, oSizer);
                    oPanel.InitValues(oMaster, oRopn, DataFolder.Open("EOPN", ""), DataFolder.Open("GOPN", ""), DataFolder.Open("VOPN", ""), DataFolder.Open("WOPN", ""), DataFolder.Open("IOPN", ""));
                    // The master is sought to file 7 after InitValues and before PaintInfoWindow,
                    // so the paint happens with the donor's record current.
                    oMaster.Seek(7);
                    oPanel.PaintInfoWindow();

                    const BindingFlags lAll = BindingFlags.Instance | BindingFlags.NonPublic;
                    // aTextArray is a private instance field of the XInfoDisplayControl base type,
                    // so it is read by reflection and its lines are joined with newlines for the
                    // text checks.
                    string cText = string.Join("\n", (__Array)typeof(ZipCodes.XInfoDisplayControl).GetField("aTextArray", lAll).GetValue(oPanel));
                    Assert.Contains("ANN ADAMS", cText);
                    Assert.Contains("12 MAIN ST", cText);
                    Assert.Contains("2 Receipts", cText);
                    Assert.Contains("250.00", cText);
                    Assert.Contains("350.00", cText);
                    // The receipt count also reaches the parent AccountMain through its ContCnt,
                    // which must equal the 2 receipts added.
                    Assert.Equal(2, (int)oMain.ContCnt);

                    // the panel's window: the control on the window that belongs to no VO control
                    System.Windows.Forms.Control wf = null;
                    // Every control on the client container whose Tag is null is a candidate, and
                    // the last one found is the one drawn.
                    foreach (System.Windows.Forms.Control c in oWin.ClientContainer.Controls) if (c.Tag == null) wf = c;
                    using (var bmp = new Bitmap(wf.Width, wf.Height))
                    {
                        wf.DrawToBitmap(bmp, new Rectangle(0, 0, wf.Width, wf.Height));
                        int nGreen = 0, nBlue = 0;
                        for (int x = 0; x < bmp.Width; x++)
                            for (int y = 0; y < bmp.Height; y++)
                            {
                                Color c = bmp.GetPixel(x, y);
                                // A pixel counts as green when G > 90 while R and B are both under
                                // 60, so (0, 128, 0) counts. It counts as blue when B > 180 while
                                // R and G are both under 60. Each colour needs more than 20 pixels
                                // to pass.
                                if (c.G > 90 && c.R < 60 && c.B < 60) nGreen++;
                                if (c.B > 180 && c.R < 60 && c.G < 60) nBlue++;
                            }
                        Assert.True(nGreen > 20, "green name pixels: " + nGreen);
                        Assert.True(nBlue > 20, "blue receipt pixels: " + nBlue);
                    }
                }
                finally
                {
                    // The tables are closed first and the globals are then set to null, so a later
                    // test sees no table left open by this one.
                    Zip.GLOoIVMASTR2.Close();
                    Zip.GLOoIVCODES0.Close();
                    oRopn.Close();
                    oMaster.Close();
                    Zip.GLOoIVMASTER = null;
                    Zip.GLOoIVMASTR2 = null;
                    Zip.GLOoIVCODES0 = null;
                }
            }
        }

        /// <summary>
        /// Client Info printed for an organisation that has no Master2 record, and for a person
        /// whose Master2 (work) address is shorter than the home one: every line of the address
        /// block stands above the receipts section, none overwritten by its rule or heading.
        /// </summary>
        [Fact]
        public void TheAddressBlockIsNotOverwrittenByTheReceipts()
        {
            using (var d = new Tests.Part005.Data("MASTER", "MASTR2", "ROPN", "EOPN", "GOPN", "VOPN", "WOPN"))
            {
                d.OpenGlobals("MASSUP");
                XUseFile oMaster = DataFolder.Open("MASTER", "FILE");
                XUseFile oMastr2 = DataFolder.Open("MASTR2", "FILE");
                XUseFile oRopn = DataFolder.Open("ROPN", "FILE");
                // File 7 has kind "2" and no Master2 record. Its two address lines, SUITE 200 and
                // the DAYTON line, are the ones the receipts section could overwrite.
                DataFolder.AddMaster(oMaster, 7, "2", "ANN", "ADAMS", "FTITLE", "TREASURER", "FADDR1", "1 ELM ST", "FADDR2", "SUITE 200", "FCITY", "DAYTON", "FSTATE", "OH", "FZIP", "45402");
                DataFolder.AddMaster(oMaster, 8, "1", "BOB", "BAKER", "FADDR1", "2 OAK ST", "FADDR2", "APT 3", "FCITY", "AKRON", "FSTATE", "OH", "FZIP", "44308");
                // Only file 8 gets a Master2 record, with one address line against its two home
                // lines.
                Tests.Part005.Data.Add(oMastr2, "FANO", 8, "FADDR1", "9 MILL RD", "FCITY", "CANTON", "FSTATE", "OH", "FZIP", "44702");
                foreach (int nFile in new[] { 7, 8 })
                {
                    // Each file gets one receipt of 50 in the current branch, so each printout has
                    // a receipts section under the address block.
                    Tests.Part005.Data.Add(oRopn, "OANO", nFile, "OAMT", 50, "ODATE", XSharp.RT.Functions.CToD("03/15/2024"), "FBRANCH", Zip.GLOnBRANCHNO);
                }
                var aOut = new System.Collections.Generic.List<string>();
                foreach (int nFile in new[] { 7, 8 })
                {
                    // The master is positioned on the file before the printer is built, and the
                    // same file number is also passed to InitValues.
                    oMaster.Seek(nFile);
                    var oPrint = new InfoPrint(__Usual._NIL, "Client Info: Test", new __Symbol("DISPLAY"), 100);
                    oPrint.InitValues(nFile, "Client Info: Test", oMaster, oMastr2, oRopn, DataFolder.Open("EOPN", ""), DataFolder.Open("GOPN", ""), DataFolder.Open("VOPN", ""), __Usual._NIL, DataFolder.Open("WOPN", ""));
                    oPrint.StartPrinting(true);
                    // Each file's printout is read back after StartPrinting and kept in order:
                    // aOut[0] holds file 7 and aOut[1] holds file 8.
                    aOut.Add(Tests.Part005.Data.Printout(100));
                }
                oRopn.Close();
                oMastr2.Close();
                oMaster.Close();

                // The pattern needs SUITE 200 and the DAYTON line on consecutive lines, each
                // followed only by spaces. Any rule or heading written over either line fails the
                // match.
                Assert.Matches(@"\n +SUITE 200 *\r?\n +DAYTON  OH  45402 *\r?\n", aOut[0]);
                // The Receipts heading must begin its own line after leading spaces, below the
                // address block.
                Assert.Matches(@"\n +Receipts ", aOut[0]);
                // For file 8 any text may follow APT 3 on its line, but the AKRON line must still
                // come directly after it.
                Assert.Matches(@"\n +APT 3 .*\r?\n +AKRON  OH  44308 *\r?\n", aOut[1]);
                Assert.Matches(@"\n +Receipts ", aOut[1]);
            }
        }

        /// <summary>
        /// Client Info printed with all committees allowed: a receipt of another committee (2,
        /// NORTH) is printed with that committee's description, not the current one's (0, MAIN).
        /// </summary>
        [Fact]
        public void AReceiptOfAnotherCommitteePrintsThatCommittee()
        {
            using (var d = new Tests.Part005.Data("MASTER", "MASTR2", "ROPN", "EOPN", "GOPN", "VOPN", "WOPN"))
            {
                d.OpenGlobals("MASSUP");
                // The current branch record is given the abbreviation MAIN, and branch 2 is added
                // as NORTH, so each committee prints a different word.
                Zip.GLOoIVBRANCH.FIELDPUT("F20ABBRV", "MAIN");
                Tests.Part005.Data.Add(Zip.GLOoIVBRANCH, "F20NUMBER", 2, "F20ABBRV", "NORTH");
                // This global is static and shared, so it is set back to false in the finally
                // whether or not the assertions pass.
                Zip.GLOlALLCMTES = true;
                XUseFile oMaster = DataFolder.Open("MASTER", "FILE");
                XUseFile oRopn = DataFolder.Open("ROPN", "FILE");
                DataFolder.AddMaster(oMaster, 7, "1", "ANN", "ADAMS");
                // The receipt belongs to branch 2, not to the current branch.
                Tests.Part005.Data.Add(oRopn, "OANO", 7, "OAMT", 50, "ODATE", XSharp.RT.Functions.CToD("03/15/2024"), "FBRANCH", 2);
                try
                {
                    oMaster.Seek(7);
                    var oPrint = new InfoPrint(__Usual._NIL, "Client Info: Test", new __Symbol("DISPLAY"), 100);
                    oPrint.InitValues(7, "Client Info: Test", oMaster, DataFolder.Open("MASTR2", "FILE"), oRopn, DataFolder.Open("EOPN", ""), DataFolder.Open("GOPN", ""), DataFolder.Open("VOPN", ""), __Usual._NIL, DataFolder.Open("WOPN", ""));
                    oPrint.StartPrinting(true);
                    // First throws if no printed line carries the receipt's date. In that case the
                    // test fails there instead of at the committee checks.
                    string cLine = System.Linq.Enumerable.First(Tests.Part005.Data.Printout(100).Split('\n'), c => c.Contains("03/15/2024"));
                    Assert.Contains("NORTH", cLine);
                    // The line must name only the receipt's own committee, so MAIN must not appear
                    // anywhere on it.
                    Assert.DoesNotContain("MAIN", cLine);
                }
                finally
                {
                    Zip.GLOlALLCMTES = false;
                    oRopn.Close();
                    oMaster.Close();
                }
            }
        }

        /// <summary>
        /// An organisation with blank first and last names and a sponsor kept in its support
        /// record: the panel shows the sponsor in brackets under the company.
        /// </summary>
        [Fact]
        public void AnOrganisationsPanelShowsItsSponsor()
        {
            using (new DataFolder("MASTER", "MASTR2", "MASSUP", "ROPN", "EOPN", "GOPN", "VOPN", "WOPN", "IOPN"))
            {
                XSharp.RT.Functions.DbCreate(Zip.GLOcDATAPATH + "COM.KSH", Zip.XFileStructureArray("COM.KSH"), "DBFCDX");
                XUseFile oMaster = DataFolder.Open("MASTER", "FILE");
                // The empty first and last names leave only the company, which is also stored as
                // the lookup name.
                DataFolder.AddMaster(oMaster, 9, "2", "", "", "FCOMPANY", "ACME WIDGETS PAC", "FLOOKUP", "ACME WIDGETS PAC");
                XUseFile oMassup = DataFolder.Open("MASSUP", "FILE");
                // The support record is tied to the organisation by FANO 9, the same number as its
                // master record.
                oMassup.Append();
                oMassup.FIELDPUT("FANO", 9);
                oMassup.FIELDPUT("FSPONSOR", "Friends of Acme");
                oMassup.Commit();
                // The support table is read through this global, which is why it is closed and set
                // to null in the finally.
                Zip.GLOoIVMASSUP = oMassup;
                Zip.GLOoIVMASTR2 = DataFolder.Open("MASTR2", "FILE");
                Zip.GLOoIVCODES0 = DataFolder.Open("COM", "");
                XUseFile oRopn = DataFolder.Open("ROPN", "FILE");
                try
                {
                    // A CallingWindow is used here with an AccountMain as its parent, where the
                    // first test used an XDataWindow.
                    var oWin = new CallingWindow(__Usual._NIL);
                    oWin.ParentWd = new AccountMain(__Usual._NIL);
                    var oPanel = new ClientInfoDisplay(oWin, new VO.FixedText(oWin, 1, new VO.Point(0, 0), new VO.Dimension(480, 320), ""));
                    oPanel.InitValues(oMaster, oRopn, DataFolder.Open("EOPN", ""), DataFolder.Open("GOPN", ""), DataFolder.Open("VOPN", ""), DataFolder.Open("WOPN", ""), DataFolder.Open("IOPN", ""));
                    // File 9 is made current before painting, as in the first test, so the panel
                    // shows the organisation.
                    oMaster.Seek(9);
                    oPanel.PaintInfoWindow();

                    string cText = string.Join("\n", (__Array)typeof(ZipCodes.XInfoDisplayControl).GetField("aTextArray", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oPanel));
                    Assert.Contains("ACME WIDGETS PAC", cText);
                    // The sponsor must appear in brackets, exactly as "(Friends of Acme)".
                    Assert.Contains("(Friends of Acme)", cText);
                }
                finally
                {
                    Zip.GLOoIVMASSUP.Close();
                    Zip.GLOoIVMASTR2.Close();
                    Zip.GLOoIVCODES0.Close();
                    oRopn.Close();
                    oMaster.Close();
                    Zip.GLOoIVMASSUP = null;
                    Zip.GLOoIVMASTR2 = null;
                    Zip.GLOoIVCODES0 = null;
                }
            }
        }
    }
}
