// Part 004: the access rights SetPassWin reads from a user's code block (the rows of
// LoadDataArray, each a permission number and description followed by its flags).
using XSharp;
using Xunit;

namespace Tests.Part004
{
    public class SetPassWinTests
    {
        /// <summary>The window with a given code block, as SetPassUser and SetPassDefault load it.</summary>
        private sealed class PassWin : SetPassWin
        {
            public PassWin(string cBlock) : base() { cPswStr = cBlock; }
        }

        private static __Array Row(__Array aRows, int nPermission)
        {
            foreach (__Usual r in aRows)
            {
                if ((int)((__Array)r)[0] == nPermission) return (__Array)r;
            }
            return null;
        }

        [Fact]
        public void PerLevelFlagsComeFromThePermissionsFourCharacterBlock()
        {
            // Permission 7 (Editing Contributions) owns characters 25-28; the first of them is
            // never read (always granted), the next three are the levels.
            string cBlock = new string('N', 24) + "NYNY" + new string('N', 180);
            __Array aRows = (__Array)new PassWin(cBlock).LoadDataArray(2);

            __Array r = Row(aRows, 7);
            Assert.Equal("Editing Contributions", (string)r[1]);
            Assert.True((bool)r[2]);
            Assert.True((bool)r[3]);
            Assert.False((bool)r[4]);
            Assert.True((bool)r[5]);
            Assert.False((bool)Row(aRows, 6)[3]);
        }

        [Fact]
        public void SingleFlagPerRowReadsTheRowsPositionAndAnEmptyBlockGrantsNothing()
        {
            // With argument 1 the flag is the character at the row's place in the list: row 4 is
            // permission 6 (Viewing Contributions).
            __Array aRows = (__Array)new PassWin("NNNY").LoadDataArray(1);
            Assert.True((bool)Row(aRows, 6)[2]);
            Assert.False((bool)Row(aRows, 3)[2]);

            __Array aNone = (__Array)new PassWin("").LoadDataArray(1);
            foreach (__Usual r in aNone)
            {
                Assert.False((bool)((__Array)r)[2]);
            }
        }
    }
}
