// Part 002: bDBServer over a real dBASE file made with DbCreate (append, seek by an order, skip,
// delete).
using System;
using System.IO;
using solreTor.bServer;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;

namespace Tests.Part002
{
    /// <summary>
    /// Tests in this collection run one at a time because they share work areas and the global
    /// SetDeleted setting.
    /// </summary>
    [CollectionDefinition("work areas", DisableParallelization = true)]
    public class WorkAreaCollection { }

    [Collection("work areas")]
    public class DbServerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own temporary folder
        /// and a fresh, empty table.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "rdd" + Guid.NewGuid().ToString("N"));
        private readonly string _file;

        public DbServerTests()
        {
            System.IO.Directory.CreateDirectory(_dir);
            _file = Path.Combine(_dir, "DONORS.KSH");
            // The three-field table is created with the DBFCDX driver before every test; the field
            // widths feed the file-size check in AppendedRecordsAreWrittenToTheFile.
            DbCreate(_file, new __Array(new __Usual[]
            {
                new __Array(new __Usual[] { "FLAST", "C", 15, 0 }),
                new __Array(new __Usual[] { "FAMT", "N", 10, 2 }),
                new __Array(new __Usual[] { "FDATE", "D", 8, 0 }),
            }), "DBFCDX");
        }

        public void Dispose()
        {
            // An IOException is ignored so that a file still held open does not make the test fail
            // during cleanup.
            try { System.IO.Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private bDBServer Open() => new bDBServer(_file, true, false, "DBFCDX");

        private static void Add(bDBServer o, string name, double amount)
        {
            o.Append();
            o.FIELDPUT("FLAST", name);
            o.FIELDPUT("FAMT", amount);
            // A fixed date lets the value read back from the file be compared exactly.
            o.FIELDPUT("FDATE", new __Date(2024, 3, 1));
            o.Commit();
        }

        private static string Last(bDBServer o) => ((string)o.FIELDGET("FLAST")).Trim();

        [Fact]
        public void AppendedRecordsAreWrittenToTheFile()
        {
            var o = Open();
            Add(o, "SMITH", 25.5);
            Add(o, "ADAMS", 100);
            o.Close();
            var o2 = Open();
            Assert.Equal(2, (int)o2.LastRec);
            o2.GoTo(2);
            Assert.Equal("ADAMS", Last(o2));
            Assert.Equal(100.0, (double)o2.FIELDGET("FAMT"));
            Assert.Equal(new __Date(2024, 3, 1), (__Date)o2.FIELDGET("FDATE"));
            o2.Close();
            // In the dBASE layout this is a 32-byte header, plus 3 field descriptors of 32 bytes,
            // plus 1 terminator byte, plus 2 records of (1 deletion flag + 15 + 10 + 8) bytes,
            // plus 1 end-of-file byte: 32 + 96 + 1 + 68 + 1 = 198.
            Assert.Equal(32 + 3 * 32 + 1 + 2 * (1 + 15 + 10 + 8) + 1, (int)new FileInfo(_file).Length);
        }

        [Fact]
        public void SeekUsesTheOrderAndSkipFollowsIt()
        {
            var o = Open();
            Add(o, "SMITH", 1);
            Add(o, "ADAMS", 2);
            Add(o, "MILLER", 3);
            // The key is UPPER(FLAST), stored as tag LAST in DONORS.CDX; the test expects the
            // partial key "MIL" to position on MILLER.
            Assert.True((bool)o.CreateOrder("LAST", Path.Combine(_dir, "DONORS.CDX"), "UPPER(FLAST)"));
            Assert.True((bool)o.Seek("MIL"));
            Assert.Equal("MILLER", Last(o));
            // Skip follows the order ADAMS, MILLER, SMITH, so MILLER is followed by SMITH and then
            // by EoF.
            o.Skip(1);
            Assert.Equal("SMITH", Last(o));
            o.Skip(1);
            Assert.True((bool)o.EoF);
            Assert.False((bool)o.Seek("BROWN"));
            Assert.True((bool)o.EoF);
            o.Close();
        }

        [Fact]
        public void OrderFileIsReadBackWhenTheTableIsOpenedAgain()
        {
            var o = Open();
            Add(o, "SMITH", 1);
            Add(o, "ADAMS", 2);
            o.CreateOrder("LAST", Path.Combine(_dir, "DONORS.CDX"), "FLAST");
            o.Close();
            var o2 = Open();
            // The tag is found again in the CDX file written before Close, and is selected by its
            // name.
            o2.SetOrder("LAST");
            o2.GoTop();
            Assert.Equal("ADAMS", Last(o2));
            // BAKER is appended after reopening; it must appear between ADAMS and SMITH, which
            // shows the order is updated on append.
            Add(o2, "BAKER", 3);
            o2.GoTop();
            o2.Skip(1);
            Assert.Equal("BAKER", Last(o2));
            o2.Close();
        }

        [Fact]
        public void DeletedRecordIsSkippedWithSetDeleted()
        {
            var o = Open();
            Add(o, "SMITH", 1);
            Add(o, "ADAMS", 2);
            Add(o, "MILLER", 3);
            o.GoTo(2);
            Assert.True((bool)o.Delete());
            Assert.True((bool)o.Deleted);
            // Same pattern as in the array server test, and the finally block also closes the
            // table so the folder can be deleted.
            bool old = XSharp.Core.Functions.SetDeleted(true);
            try
            {
                o.GoTop();
                o.Skip(1);
                Assert.Equal("MILLER", Last(o));
            }
            finally
            {
                XSharp.Core.Functions.SetDeleted(old);
                o.Close();
            }
        }
    }
}
