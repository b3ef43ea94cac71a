// Part 003: the data tables the program makes itself (XCheckFileStructures with
// XFileStructureArray) in a temporary data folder, used through XUseFile and the program's own
// orders (XCdxfile); the merge row written for a contact (XMergeFileRec); an open that fails.
using System;
using System.IO;
using VO;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Zip = ZipCodes.Functions;

namespace Tests.Part003
{
    /// <summary>
    /// The facts change the global data path, the auto answer and SetDeleted; sharing the "work
    /// areas" collection keeps them from running beside the other classes that use these globals.
    /// </summary>
    [Collection("work areas")]
    public class TablesTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each fact, so each fact gets its own empty folder under a
        /// new GUID.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "P003" + Guid.NewGuid().ToString("N").ToUpperInvariant());
        /// <summary>
        /// Read before the constructor changes it, so Dispose can put it back.
        /// </summary>
        private readonly string _oldPath = Zip.GLOcDATAPATH;

        public TablesTests()
        {
            System.IO.Directory.CreateDirectory(_dir);
            // The folder is turned into the program's form of the path, and the trailing backslash
            // lets the facts build names as GLOcDATAPATH + "LINK.KSH".
            Zip.GLOcDATAPATH = XSharp.Internal.PathMap.ToProgram(_dir) + "\\";
            // Every "File … is missing. Do you wish to create it?" is answered Yes.
            GuiTestHooks.AutoAnswer = request => 6;
        }

        public void Dispose()
        {
            // Dispose undoes the constructor, and also SetDeleted, which
            // LinkTableIsSoughtByItsOrderAndSkipsDeletedRecords turns on.
            GuiTestHooks.AutoAnswer = null;
            Zip.GLOcDATAPATH = _oldPath;
            XSharp.Core.Functions.SetDeleted(false);
            // An IOException while deleting leaves the folder behind rather than failing the fact.
            try { System.IO.Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The program's own field list for a table, used both to create tables and as the expected
        /// structure.
        /// </summary>
        private static __Array Struct(string cFile) => Zip.XFileStructureArray(cFile);

        [Fact]
        public void MissingTablesAreCreatedWithTheirStructure()
        {
            __Array aCreated = Zip.XCheckFileStructures(false);

            // AScan gives 0 when MASTER.KSH is not among the names XCheckFileStructures returns as
            // created.
            Assert.NotEqual(0u, AScan(aCreated, "MASTER.KSH"));
            Assert.True(File.Exists(Path.Combine(_dir, "MASTER.KSH")));
            var oMaster = new XUseFile("MASTER", "", true, false, 7);
            Assert.True((bool)oMaster.Used);
            __Array aHave = (__Array)oMaster.DBStruct;
            __Array aWant = Struct("MASTER.KSH");
            // The counts must match first, so the loop below can index both arrays by the same i.
            Assert.Equal(ALen(aWant), ALen(aHave));
            for (int i = 0; i < (int)ALen(aWant); i++)
            {
                // Column 0 is the field name, trimmed on both sides; column 1 is the field type,
                // compared as it stands.
                Assert.Equal(((string)aWant[i, 0]).Trim(), ((string)aHave[i, 0]).Trim());
                Assert.Equal((string)aWant[i, 1], (string)aHave[i, 1]);
            }
            oMaster.Close();
        }

        [Fact]
        public void LinkTableIsSoughtByItsOrderAndSkipsDeletedRecords()
        {
            // The table is made bare, with no orders, before any row is written.
            DbCreate(new __Usual[] { Zip.GLOcDATAPATH + "LINK.KSH", Struct("LINK.KSH"), "DBFCDX" });
            var oLink = new XUseFile("LINK", "", true, false, 7);
            // LANO1 10 occurs twice, so the seek below lands on one 10 and the next skip must find
            // the other.
            foreach (var pair in new[] { (20, 7), (10, 5), (30, 9), (10, 6) })
            {
                oLink.Append();
                oLink.FIELDPUT("LANO1", pair.Item1);
                oLink.FIELDPUT("LANO2", pair.Item2);
            }
            oLink.Commit();
            oLink.Close();

            // The program builds the LINK1/LINK2 orders of the table itself.
            Zip.XCdxfile("LINK", 0);
            // Opened again, now with the LINK orders that XCdxfile has built.
            oLink = new XUseFile("LINK", "LINK", true, false, 7);
            oLink.SetOrder("LINK1");
            // In LINK1 order the rows run by LANO1: 10, 10, 20, 30; so after the seek the next two
            // skips show 10, then 20.
            Assert.True((bool)oLink.Seek(10, false, false));
            Assert.Equal(10, (int)oLink.FIELDGET("LANO1"));
            oLink.Skip(1);
            Assert.Equal(10, (int)oLink.FIELDGET("LANO1"));
            oLink.Skip(1);
            Assert.Equal(20, (int)oLink.FIELDGET("LANO1"));

            // With deleted rows hidden, the row deleted below must be left out of the walk from
            // GoTop.
            XSharp.Core.Functions.SetDeleted(true);
            oLink.Seek(20, false, false);
            oLink.Delete();
            oLink.Commit();
            oLink.GoTop();
            var seen = new System.Collections.Generic.List<int>();
            while (!(bool)oLink.EoF)
            {
                seen.Add((int)oLink.FIELDGET("LANO1"));
                oLink.Skip(1);
            }
            // The 20 row is deleted, so 10, 10 and 30 are left, still in LINK1 order.
            Assert.Equal(new[] { 10, 10, 30 }, seen.ToArray());
            oLink.Close();
        }

        [Fact]
        public void MergeRowCarriesTheContactOfTheMasterFile()
        {
            // The data folder as the program makes it, with its settings and operator records,
            // which tell which merge fields there are.
            Zip.XCheckFileStructures(false);
            // The settings and operator tables each get one appended record, and GLOnUSERRECN = 1
            // points the program at that operator record.
            Zip.GLOoIVSETSYS = new XUseFile("IVSETSYS", "", true, false, 7);
            Zip.GLOoIVSETSYS.Append();
            Zip.XFillPudef(Zip.GLOoIVSETSYS);
            Zip.GLOoIVOPERID = new XUseFile("IVOPERID", "", true, false, 7);
            Zip.GLOoIVOPERID.Append();
            Zip.GLOnUSERRECN = 1;
            // The merge file is the user's LETn.WRK in the temp folder, here the data folder.
            string cOldTemp = Zip.GLOcTEMPPATH;
            // Restored to cOldTemp at the end of the fact.
            Zip.GLOcTEMPPATH = Zip.GLOcDATAPATH;
            DbCreate(new __Usual[] { Zip.GLOcTEMPPATH + "LET" + Zip.GLOcUSERNO + ".WRK", Struct("USER.MERGE"), "DBFCDX" });
            var oMaster = new XUseFile("MASTER", "", true, false, 7);
            oMaster.Append();
            // FANO 42 is the file number handed to InitValues below and read back as FILENUM "42".
            oMaster.FIELDPUT("FANO", 42);
            oMaster.FIELDPUT("FKEY", "1");
            oMaster.FIELDPUT("FLOOKUP", "ADAMS, JOHN");
            oMaster.FIELDPUT("FFIRST", "John");
            oMaster.FIELDPUT("FLAST", "Adams");
            oMaster.FIELDPUT("FADDR1", "12 Main St");
            oMaster.FIELDPUT("FCITY", "Springfield");
            oMaster.FIELDPUT("FSTATE", "IL");
            oMaster.FIELDPUT("FZIP", "62701");
            oMaster.Commit();
            oMaster.Close();
            // Both orders are built after the record is written and the table closed, so they hold
            // its keys.
            Zip.XCdxfile("MASTER", 0);
            Zip.XCdxfile("MASTR2", 0);
            oMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
            oMaster.SetOrder("FILE");
            var oMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
            var oWork = new XUseFile("IVLET000", "", false, false, 7);

            var oMerge = new XMergeFileRec("1", oWork, "MASTER", oMaster, oMastr2, __Usual._NIL);
            // KEY comes out "I" below although the master's FKEY is "1", so it follows the "I"
            // passed here; TYPE follows the "M".
            oMerge.InitValues(__Usual._NIL, "M", "I", 42);
            oMerge.MakeNewRec();

            // One call to MakeNewRec writes exactly one row.
            Assert.Equal(1, (int)oWork.RecCount);
            oWork.GoTop();
            Assert.Equal("42", ((string)oWork.FIELDGET("FILENUM")).Trim());
            Assert.Equal("I", ((string)oWork.FIELDGET("KEY")).Trim());
            Assert.Equal("ADAMS, JOHN", ((string)oWork.FIELDGET("NAME")).Trim());
            Assert.Equal("12 Main St", ((string)oWork.FIELDGET("ADDRESS1")).Trim());
            Assert.Equal("62701", ((string)oWork.FIELDGET("ZIP")).Trim());
            Assert.Equal("M", ((string)oWork.FIELDGET("TYPE")).Trim());
            oWork.Close();
            oMastr2.Close();
            oMaster.Close();
            Zip.GLOoIVSETSYS.Close();
            Zip.GLOoIVOPERID.Close();
            Zip.GLOoIVSETSYS = null;
            Zip.GLOoIVOPERID = null;
            Zip.GLOcTEMPPATH = cOldTemp;
        }

        /// <summary>
        /// The saved reports table is reindexed while the search window holds it open: a
        /// combination row (FTIP C) gets no key in the Code order, only in the Combination order.
        /// </summary>
        [Fact]
        public void AReindexLeavesCombinationRowsOutOfTheReportCodeOrder()
        {
            DbCreate(new __Usual[] { Zip.GLOcDATAPATH + "RPT.KSH", Struct("RPT.KSH"), "DBFCDX" });
            // Orders are built on the empty table first; XCdxfile with 1 below then reindexes it
            // while oRpt still holds it open.
            Zip.XCdxfile("RPT", 0);
            var oRpt = new XUseFile("RPT", "RPT", true, false, 7);
            oRpt.Append();
            oRpt.FIELDPUT("FTIP", "F");
            oRpt.FIELDPUT("FCODE", "WEEKLY");
            oRpt.Append();
            oRpt.FIELDPUT("FTIP", "C");
            oRpt.FIELDPUT("FCODE", "PAIR");
            // FCNT 2 is the key the COMBO order is sought by below.
            oRpt.FIELDPUT("FCNT", 2);
            oRpt.Commit();

            Zip.XCdxfile("RPT", 1);
            oRpt.SetOrder("CODE");
            Assert.True((bool)oRpt.Seek("WEEKLY", false, false));
            // PAIR is a C row, so the CODE order holds no key for it, though the row exists.
            Assert.False((bool)oRpt.Seek("PAIR", false, false));
            oRpt.SetOrder("COMBO");
            Assert.True((bool)oRpt.Seek(2, false, false));
            oRpt.Close();
        }

        /// <summary>
        /// The import table is reindexed while it is held open: a row whose FTIP is not U gets no
        /// key in the Code order.
        /// </summary>
        [Fact]
        public void AReindexLeavesRowsOtherThanUOutOfTheImportCodeOrder()
        {
            DbCreate(new __Usual[] { Zip.GLOcDATAPATH + "IMPORT.KSH", Struct("IMPORT.KSH"), "DBFCDX" });
            // As with RPT: orders first on the empty table, then a reindex with 1 while the table
            // is open.
            Zip.XCdxfile("IMPORT", 0);
            var oImport = new XUseFile("IMPORT", "IMPORT", true, false, 7);
            oImport.Append();
            oImport.FIELDPUT("FTIP", "U");
            oImport.FIELDPUT("FCODE", "MINE");
            oImport.Append();
            oImport.FIELDPUT("FTIP", "S");
            oImport.FIELDPUT("FCODE", "OTHER");
            oImport.Commit();

            Zip.XCdxfile("IMPORT", 1);
            oImport.SetOrder("CODE");
            Assert.True((bool)oImport.Seek("MINE", false, false));
            // OTHER's FTIP is S, so the CODE order leaves it out.
            Assert.False((bool)oImport.Seek("OTHER", false, false));
            oImport.Close();
        }

        [Fact]
        public void ATableThatIsMissingIsNotOpened()
        {
            // The constructor's auto answer of 6 is in force here, yet the table is neither opened
            // nor created, as the two asserts check.
            var oFile = new XUseFile("NOSUCHTABLE", "", true, false, 7);
            Assert.False((bool)oFile.Used);
            Assert.False(File.Exists(Path.Combine(_dir, "NOSUCHTABLE.KSH")));
        }
    }
}
