// Part 007: a voter file import (VoterFileImport) of a Voter Vault table and of the Ohio Secretary
// of State layout: a small delimited file, checked against the layout the type expects, read
// column by column into the master (its districts kept as numbers), the mailing addresses and the
// precinct tables the program's own structures make.
using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using Tests.Part004;

namespace Tests.Part007
{
    [Collection("work areas")]
    public class VoterFileImportTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "P007V" + Guid.NewGuid().ToString("N").ToUpperInvariant());

        public VoterFileImportTests()
        {
            System.IO.Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            try { System.IO.Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private sealed class ImportWin : VoterFileImport
        {
            public ImportWin() : base() { }

            public bool Run(string cType, string cFile)
            {
                cImportType = cType;
                oDCFileNameSLE.Buffer = cFile;
                oDCCapsCBX.Checked = false;
                oDCFastCBX.Checked = false;
                OpenVoterFiles();
                bool lOK = (bool)CheckImportFile() && (bool)VoterImport();
                XWindowAxit();
                return lOK;
            }
        }

        // One row of the Ohio SoS file: 126 columns, the ones OHSoSInit places filled in.
        private static string Row(params (int nCol, string cValue)[] aValues)
        {
            string[] aCols = Enumerable.Repeat("", 126).ToArray();
            foreach (var (nCol, cValue) in aValues)
            {
                aCols[nCol - 1] = cValue;
            }
            return string.Join(",", aCols) + "\r\n";
        }

        // One row of an RPV file: a column for each field of the layout the program keeps for it.
        private static string RpvRow(ImportWin oWin, params (string cField, string cValue)[] aValues)
        {
            var aNames = ((__Array)oWin.RPVStructure()).Select(u => Trim((string)((__Array)u)[0])).ToList();
            string[] aCols = new string[aNames.Count];
            foreach (var (cField, cValue) in aValues)
            {
                aCols[aNames.IndexOf(cField)] = cValue;
            }
            return string.Join(",", aCols) + "\r\n";
        }

        /// <summary>An RPV file without a header row: its first row is a voter.</summary>
        [Fact]
        public void TheFirstRowOfAnRpvFileWithoutAHeaderIsImported()
        {
            string cFile = Path.Combine(_dir, "RPV.CSV");
            MasterFileTests.InProgram(oShell =>
            {
                GuiTestHooks.AutoAnswer = request => 1;
                var oWin = new ImportWin();
                System.IO.File.WriteAllText(cFile, RpvRow(oWin, ("REG_NUM", "123456789"), ("LNAME", "SMITH"), ("FNAME", "JOHN"), ("ST_NAME", "OAK"), ("CITY", "RICHMOND"), ("ST", "VA"), ("ZIP", "23220")));
                Assert.True(oWin.Run("RPV ", XSharp.Internal.PathMap.ToProgram(cFile)));
                var oMaster = new XUseFile("MASTER", "", true, false, 7);
                Assert.Equal(1u, (uint)oMaster.RecCount);
                oMaster.Close();
            });
        }

        /// <summary>A blank general election column of an RPV file is no vote.</summary>
        [Fact]
        public void ABlankGeneralElectionOfAnRpvRowIsNoVote()
        {
            string cFile = Path.Combine(_dir, "RPV.CSV");
            MasterFileTests.InProgram(oShell =>
            {
                GuiTestHooks.AutoAnswer = request => 1;
                var oWin = new ImportWin();
                System.IO.File.WriteAllText(cFile, RpvRow(oWin, ("REG_NUM", "123456789"), ("LNAME", "SMITH"), ("FNAME", "JOHN"), ("ST_NAME", "OAK"), ("CITY", "RICHMOND"), ("ST", "VA"), ("ZIP", "23220"), ("G2013", "1")));
                Assert.True(oWin.Run("RPV ", XSharp.Internal.PathMap.ToProgram(cFile)));
                var oMaster = new XUseFile("MASTER", "", true, false, 7);
                oMaster.GoTop();
                // 2014 general blank, 2014 primary blank, 2013 general voted.
                Assert.Equal("  X", ((string)oMaster.FIELDGET("FVOTES")).Substring(0, 3));
                oMaster.Close();
            });
        }

        /// <summary>A Voter Vault table, not a text file, is read row by row up to its last row.</summary>
        [Fact]
        public void TheRowsOfAVoterVaultTableAreImported()
        {
            MasterFileTests.InProgram(oShell =>
            {
                GuiTestHooks.AutoAnswer = request => 1;
                var oWin = new ImportWin();
                string cFile = ZipCodes.Functions.GLOcDATAPATH + "VV.DBF";
                DbCreate(cFile, oWin.VVaultStru(), "DBFCDX");
                var oTable = new XUseFile(cFile, __Usual._NIL, false, false, 7);
                foreach (string cLast in new[] { "SMITH", "JONES" })
                {
                    oTable.Append();
                    oTable.FIELDPUT("LASTNAME", cLast);
                    oTable.FIELDPUT("FIRSTNAME", "JOHN");
                    oTable.FIELDPUT("REGCITY", "DAYTON");
                }
                oTable.Close();
                Assert.True(oWin.Run("VV  ", cFile));
                Assert.Equal(new[] { "SMITH", "JONES" }, InProgram.Values("MASTER", "FLAST"));
            });
        }

        /// <summary>A Virginia voting history table (VABV): a vote in the election of a history slot marks the voter's slot.</summary>
        [Fact]
        public void AVirginiaVotingHistoryTableMarksTheVoteInItsElectionsSlot()
        {
            MasterFileTests.InProgram(oShell =>
            {
                GuiTestHooks.AutoAnswer = request => 1;
                ZipCodes.Functions.GLOoIVSETSYS.FIELDPUT("DFE1", "G16  General 2016");
                var oWin = new ImportWin();
                IVarPut(oWin, "cImportType", "VABV");
                string cFile = ZipCodes.Functions.GLOcDATAPATH + "VAHIST.DBF";
                // the layout the program checks, and the name columns the import reads from a table after it
                var aStru = (__Array)oWin.GetImportStru();
                foreach (string cName in new[] { "LNAME", "FNAME", "MNAME", "NAMESUF" })
                {
                    AAdd(aStru, new __Array(new __Usual[] { cName, "C", 20, 0 }));
                }
                DbCreate(cFile, aStru, "DBFCDX");
                var oTable = new XUseFile(cFile, __Usual._NIL, false, false, 7);
                oTable.Append();
                foreach (var (cField, cValue) in new[] { ("REG_NUM", "123456789"), ("LNAME", "SMITH"), ("FNAME", "JOHN"), ("ELECT_TYPE", "General"), ("ELECT_YEAR", "2016"), ("ABSENTEE", "TRUE") })
                {
                    oTable.FIELDPUT(cField, cValue);
                }
                oTable.Close();
                Assert.True(oWin.Run("VABV", cFile));
                Assert.Equal(new[] { "A" }, InProgram.Values("MASTER", "FVOTES"));
            });
        }

        [Fact]
        public void AnOhioSoSRowBecomesAVoterWithItsPrecinctDistrictsMailingAddressAndHistory()
        {
            string cFile = Path.Combine(_dir, "OHSOS.CSV");
            System.IO.File.WriteAllText(cFile,
                Row((2, "COUNTY"), (3, "SOS_VOTERID"), (4, "LAST_NAME")) +
                Row((2, "25"), (3, "OH0012345678"), (4, "SMITH"), (5, "JOHN"), (6, "Q"), (8, "1960-01-02"), (9, "1988-05-06"),
                    (11, "rep"), (12, "12 OAK ST"), (13, "APT 4"), (14, "COLUMBUS"), (15, "OH"), (16, "43215"), (17, "1234"),
                    (20, "PO BOX 9"), (22, "COLUMBUS"), (23, "OH"), (24, "43216"), (32, "3"), (42, "18"), (43, "16"),
                    (39, "COLUMBUS 12-A"), (40, "25ABC"), (126, "x"), (123, "X"), (86, "D")));
            object oAsked = null;
            MasterFileTests.InProgram(oShell =>
            {
                GuiTestHooks.AutoAnswer = request => { oAsked = request; return 1; };
                var oWin = new ImportWin();
                Assert.True(oWin.Run("OHSS", XSharp.Internal.PathMap.ToProgram(cFile)));
                Assert.NotNull(oAsked);

                var oMaster = new XUseFile("MASTER", "", true, false, 7);
                Assert.Equal(1u, (uint)oMaster.RecCount);
                oMaster.GoTop();
                Assert.Equal("SMITH", Trim((string)oMaster.FIELDGET("FLAST")));
                Assert.Equal("JOHN", Trim((string)oMaster.FIELDGET("FFIRST")));
                // The id loses its "OH00" prefix; the second address line joins the first.
                Assert.Equal("12345678", Trim((string)oMaster.FIELDGET("FSSN")));
                Assert.Equal("12 OAK ST APT 4", Trim((string)oMaster.FIELDGET("FADDR1")));
                Assert.Equal("43215-1234", Trim((string)oMaster.FIELDGET("FZIP")));
                Assert.Equal("19600102", Trim((string)oMaster.FIELDGET("FDOB")));
                Assert.Equal(new __Date(1988, 5, 6), (__Date)oMaster.FIELDGET("FREGDATE"));
                Assert.Equal("R", Trim((string)oMaster.FIELDGET("FPARTY")));
                // A five-character precinct code gets its dash.
                Assert.Equal("25-ABC", Trim((string)oMaster.FIELDGET("FPCTCODE")));
                // History newest first: the 2024 primary, the 2023 general ... the 2012 general last.
                string cVotes = (string)oMaster.FIELDGET("FVOTES");
                Assert.Equal("XX", cVotes.Substring(0, 2));
                Assert.Equal("D", cVotes.Substring(23, 1));
                Assert.Equal("M", Trim((string)oMaster.FIELDGET("FEHW")));
                // Congress (column 32), state senate (43) and house (42) districts.
                Assert.Equal(3, (int)oMaster.FIELDGET("FCONG"));
                Assert.Equal(16, (int)oMaster.FIELDGET("FSENATE"));
                Assert.Equal(18, (int)oMaster.FIELDGET("FHOUSE"));
                oMaster.Close();

                var oMail = new XUseFile("MASTR2", "", true, false, 7);
                Assert.Equal(1u, (uint)oMail.RecCount);
                oMail.GoTop();
                Assert.Equal("PO BOX 9", Trim((string)oMail.FIELDGET("FADDR1")));
                Assert.Equal(1, (int)oMail.FIELDGET("FANO"));
                oMail.Close();

                var oPct = new XUseFile("PCT", "", true, false, 7);
                Assert.Equal(1u, (uint)oPct.RecCount);
                oPct.GoTop();
                Assert.Equal("25-ABC", Trim((string)oPct.FIELDGET("PREC_CODE")));
                oPct.Close();

                // The master file window's record shows the districts on its second page.
                var oMain = MasterFileTests.Command<ClientAccountMain>(oShell, MasterFileTests.Individuals);
                MasterFileTests.Keys(MasterFileTests.Ctl(oMain, "AccSLE"), "1");
                MasterFileTests.Click(oMain, "PBEdit");
                object oTab = __Usual.ToObject(MasterFileTests.Opened<CamMasRecord>().TabMas2);
                Assert.Equal("3 16 18", string.Join(" ", new[] { "CongSLE", "SenateSLE", "HouseSLE" }.Select(c => MasterFileTests.Text(oTab, c))));
            });
        }

        /// <summary>A first row whose county voter id is on file (at a new address) updates that voter instead of adding it again.</summary>
        [Fact]
        public void AFirstRowAlreadyOnFileIsUpdated()
        {
            string cFile = Path.Combine(_dir, "OHSOS.CSV");
            MasterFileTests.InProgram(oShell =>
            {
                GuiTestHooks.AutoAnswer = request => 1;
                foreach (string cStreet in new[] { "12 OAK ST", "40 ELM ST" })
                {
                    System.IO.File.WriteAllText(cFile, Row((2, "COUNTY"), (3, "SOS_VOTERID"), (4, "LAST_NAME")) +
                        Row((2, "25"), (3, "OH0012345678"), (4, "SMITH"), (5, "JOHN"), (12, cStreet), (14, "COLUMBUS"), (15, "OH"), (16, "43215")));
                    Assert.True(new ImportWin().Run("OHSS", XSharp.Internal.PathMap.ToProgram(cFile)));
                }
                var oMaster = new XUseFile("MASTER", "", true, false, 7);
                Assert.Equal(1u, (uint)oMaster.RecCount);
                oMaster.Close();
            });
        }
    }
}
