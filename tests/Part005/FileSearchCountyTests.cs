// Part 005: the file search's county conditions of the second main tab: County 1 chooses the people
// of that county, and with Cnty Exclude leaves them out (FCOUNTY is three wide, "03 "), the search
// run as its Search button runs it (SearchInit, Search1).
using System.Collections.Generic;
using XSharp;
using Xunit;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class FileSearchCountyTests
    {
        [Fact]
        public void ACountyChoosesItsPeopleAndCntyExcludeLeavesThemOut()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "COUNTY");
                Data.Add(ZipCodes.Functions.GLOoIVCOUNTY, "FCODE", "03", "FDESC", "CUMBERLAND");
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FLAST", "ADAMS", "FLOOKUP", "ADAMS", "FCOUNTY", "03");
                Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FLAST", "BAKER", "FLOOKUP", "BAKER", "FCOUNTY", "03");
                Data.Add(oMaster, "FANO", 3, "FKEY", "1", "FLAST", "COLE", "FLOOKUP", "COLE", "FCOUNTY", "10");
                oMaster.Close();

                Assert.Equal(new[] { 1, 2 }, Found(false));
                Assert.Equal(new[] { 3 }, Found(true));
            }
        }

        /// <summary>The file numbers a search finds with County 1 = 03, Cnty Exclude checked or not.</summary>
        private static SortedSet<int> Found(bool lExclude)
        {
            var oSearch = new FileSearch(__Usual._NIL);
            try
            {
                object oTab = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabMain2"));
                Data.Set(oTab, "County1SLE", "03");
                Data.Set(oTab, "CntyExcludeCBX", lExclude);
                Assert.True((bool)oSearch.SearchInit());
                oSearch.Search1();
                XUseFile oSea = (XUseFile)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "IvSeaxxx"));
                var aFound = new SortedSet<int>();
                for (oSea.GoTop(); !oSea.EoF; oSea.Skip(1))
                {
                    aFound.Add((int)oSea.FIELDGET("SANO"));
                }
                return aFound;
            }
            finally
            {
                oSearch.XWindowAxit();
            }
        }
    }
}
