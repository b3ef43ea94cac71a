// Part 002: the rules of bArrayServer the program's windows rely on (append, delete with
// SetDeleted, moving, orders and seek).
using solreTor.bServer;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;

namespace Tests.Part002
{
    /// <summary>
    /// Joins the "work areas" collection defined in DbServerTests, whose parallelization is
    /// disabled, so these tests never run while another test has changed the global SetDeleted
    /// setting.
    /// </summary>
    [Collection("work areas")]
    public class ArrayServerTests
    {
        /// <summary>
        /// Records are stored as SMITH, ADAMS, MILLER, so record numbers differ from name order: an
        /// order on LASTNAME reads ADAMS, MILLER, SMITH.
        /// </summary>
        private static bArrayServer People()
        {
            var aStruct = new __Array(new __Usual[]
            {
                new __Array(new __Usual[] { "LASTNAME", "C", 10, 0 }),
                new __Array(new __Usual[] { "AMOUNT", "N", 8, 2 }),
            });
            var aData = new __Array(new __Usual[]
            {
                new __Array(new __Usual[] { "SMITH", 10 }),
                new __Array(new __Usual[] { "ADAMS", 20 }),
                new __Array(new __Usual[] { "MILLER", 30 }),
            });
            return new bArrayServer(aStruct, aData);
        }

        /// <summary>
        /// Trim removes any blank padding of the 10-character field so that names compare as
        /// written.
        /// </summary>
        private static string Name(bArrayServer o) => ((string)o.FIELDGET("LASTNAME")).Trim();

        [Fact]
        public void AppendAddsARecordAfterTheLast()
        {
            var o = People();
            // Append moves to the new record 4; from GoTop, Skip(3) passes records 2 and 3 and
            // lands on record 4 again.
            Assert.True((bool)o.Append());
            o.FIELDPUT("LASTNAME", "JONES");
            o.Commit();
            Assert.Equal(4, (int)o.LastRec);
            Assert.Equal(4, (int)o.RecNo);
            o.GoTop();
            o.Skip(3);
            Assert.Equal("JONES", Name(o));
        }

        [Fact]
        public void DeletedRecordIsSkippedOnlyWithSetDeleted()
        {
            var o = People();
            o.GoTo(2);
            Assert.True((bool)o.Delete());
            // SetDeleted returns the previous setting; the finally block restores it even when an
            // assertion fails, so later tests see the old value.
            bool old = XSharp.Core.Functions.SetDeleted(true);
            try
            {
                o.GoTop();
                o.Skip(1);
                // ADAMS, record 2, is hidden, so one skip from SMITH lands on MILLER.
                Assert.Equal("MILLER", Name(o));
            }
            finally
            {
                XSharp.Core.Functions.SetDeleted(old);
            }
            o.GoTop();
            o.Skip(1);
            // With the old setting back, the still-deleted ADAMS is visible again as the second
            // record.
            Assert.Equal("ADAMS", Name(o));
        }

        [Fact]
        public void SkipStopsAtBofAndEof()
        {
            var o = People();
            o.GoTo(2);
            o.Skip(-1);
            Assert.Equal(1, (int)o.RecNo);
            Assert.False((bool)o.BoF);
            // Skipping back from record 1 sets BoF but leaves the record pointer on record 1
            // rather than moving it off the table.
            o.Skip(-1);
            Assert.True((bool)o.BoF);
            Assert.Equal(1, (int)o.RecNo);
            o.GoBottom();
            Assert.Equal("MILLER", Name(o));
            o.Skip(1);
            Assert.True((bool)o.EoF);
        }

        [Fact]
        public void OrderSortsTheRecordsByItsKey()
        {
            var o = People();
            // An order on LASTNAME replaces physical order with alphabetical order for GoTop and
            // Skip.
            Assert.True((bool)o.CreateOrder("Server:LASTNAME"));
            o.GoTop();
            Assert.Equal("ADAMS", Name(o));
            o.Skip(1);
            Assert.Equal("MILLER", Name(o));
            o.Skip(1);
            Assert.Equal("SMITH", Name(o));
        }

        [Fact]
        public void SeekFindsAKeyAndFailsToEof()
        {
            var o = People();
            o.CreateOrder("Server:LASTNAME");
            Assert.True((bool)o.Seek("MILLER"));
            Assert.Equal(30, (int)o.FIELDGET("AMOUNT"));
            // BROWN is not a key, so the seek fails and leaves the server at EoF rather than on a
            // nearby record.
            Assert.False((bool)o.Seek("BROWN"));
            Assert.True((bool)o.EoF);
        }

        [Fact]
        public void AnOrderMadeAtEofLeavesTheServerAtEof()
        {
            var o = People();
            o.CreateOrder("Server:LASTNAME");
            o.GoBottom();
            o.Skip(1);
            // A second order is built while positioned past the last record, and the position
            // stays at EoF afterwards.
            Assert.True((bool)o.CreateOrder("Server:AMOUNT"));
            Assert.True((bool)o.EoF);
        }
    }
}
