// Part 007: windows chosen from the main menu of a new data folder open with their controls set
// up (ImpTrnWindow's EditChange on the buffer XPreShow sets; MergeFrom's earmark tab and its
// grid), and a command behind the supervisor password asks for it first: cancelled, it opens
// nothing.
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests.Part007
{
    public class MenuWindowTests
    {
        [Fact]
        public void ImportWindowsOpenAndThePasswordIsAskedFirst()
        {
            var aSeen = new Dictionary<int, List<string>>();
            Part008.StartTests.ChooseCommands((nID, aOpened) => aSeen[nID] = aOpened.Select(o => o.GetType().Name).ToList(), 13573, 13637, 13586);

            Assert.Equal(new[] { "ImpTrnWindow" }, aSeen[13573]);
            Assert.Contains("MergeFrom", aSeen[13637]);
            Assert.Equal(new[] { "PassWordWindow" }, aSeen[13586]);
        }
    }
}
