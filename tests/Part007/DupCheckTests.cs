// Part 007: the rules by which the duplicate check (DupCheckWindow, printed by DupCheckPrint)
// takes a master record and another person for possibly the same one, over a master table the
// program's own structure makes; and the date span the window refuses.
using System;
using System.IO;
using VO;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Zip = ZipCodes.Functions;

namespace Tests.Part007
{
    [Collection("work areas")]
    public class DupCheckTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "P007" + Guid.NewGuid().ToString("N").ToUpperInvariant());
        private readonly string _oldPath = Zip.GLOcDATAPATH;
        private readonly XUseFile _master;
        private readonly DupCheckPrint _check;

        public DupCheckTests()
        {
            System.IO.Directory.CreateDirectory(_dir);
            Zip.GLOcDATAPATH = XSharp.Internal.PathMap.ToProgram(_dir) + "\\";
            DbCreate(new __Usual[] { Zip.GLOcDATAPATH + "MASTER.KSH", Zip.XFileStructureArray("MASTER.KSH"), "DBFCDX" });
            _master = new XUseFile("MASTER", "", true, false, 7);
            _master.Append();
            _master.FIELDPUT("FANO", 1);
            _master.FIELDPUT("FFIRST", "John");
            _master.FIELDPUT("FMIDDLE", "Q");
            _master.FIELDPUT("FLAST", "Smith");
            _master.FIELDPUT("FADDR1", "12 Oak St");
            _master.FIELDPUT("FCITY", "Springfield");
            _master.FIELDPUT("FZIP", "62701");
            _master.FIELDPUT("FSEX", "M");
            _master.FIELDPUT("FDOB", "19600101");
            _master.Commit();
            _master.GoTop();
            _check = new DupCheckPrint(__Usual._NIL, "Potential Duplicates");
            _check.InitFiles(_master);
        }

        public void Dispose()
        {
            GuiTestHooks.AutoAnswer = null;
            _master.Close();
            Zip.GLOcDATAPATH = _oldPath;
            try { System.IO.Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private bool Possible(string cFirst, string cMiddle, string cAddress, string cCity, string cZip, string cDOB, string cSex)
            => (bool)_check.Possible(cFirst, cMiddle, "Smith", cAddress, cCity, cZip, cDOB, cSex, "", 2, false);

        [Fact]
        public void SamePersonAtTheSameAddressIsAPossibleDuplicate()
        {
            Assert.True(Possible("John", "Q", "12 Oak St", "Springfield", "62701", "19600101", "M"));
            // Another first name with the same initials still counts (a blank sex never rules
            // out); so does another city within the same three-digit ZIP area.
            Assert.True(Possible("Jack", "Q", "12 Oak Street", "Springfield", "62701", "", " "));
            Assert.True(Possible("John", "Q", "12 Oak St", "Chatham", "62702", "", "M"));
        }

        [Fact]
        public void ConflictingSexBirthDateInitialsOrPlaceRuleADuplicateOut()
        {
            Assert.False(Possible("John", "Q", "12 Oak St", "Springfield", "62701", "", "F"));
            Assert.False(Possible("John", "Q", "12 Oak St", "Springfield", "62701", "19610101", "M"));
            Assert.False(Possible("Mary", "A", "12 Oak St", "Springfield", "62701", "", " "));
            Assert.False(Possible("John", "Q", "12 Oak St", "Chicago", "60601", "", " "));
            // No address word in common is allowed only inside the same ZIP area.
            Assert.False(Possible("John", "Q", "99 Elm Ave", "Springfield", "52701", "", " "));
        }

        private sealed class DupWin : DupCheckWindow
        {
            public DupWin() : base() { }
            public void Span(__Date d1, __Date d2) { oDCDate1SLE.Buffer = d1; oDCDate2SLE.Buffer = d2; }
        }

        [Fact]
        public void AReversedDateSpanIsRefusedWithAMessage()
        {
            object oAsked = null;
            GuiTestHooks.AutoAnswer = request => { oAsked = request; return 1; };
            var oWin = new DupWin();
            oWin.Span(new __Date(2024, 6, 1), new __Date(2024, 1, 1));

            Assert.False((bool)oWin.xValidFields());
            Assert.NotNull(oAsked);
        }
    }
}
