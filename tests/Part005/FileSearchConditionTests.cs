// Part 005: the file search's address conditions of the first main tab (city, state, zip) choose
// the individuals living there: each is tested on the address the search tab's Address box names
// (XCAddr), the search run as its Search button runs it (SearchInit, Search1).
using System.Collections.Generic;
using XSharp;
using Xunit;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class FileSearchConditionTests
    {
        [Fact]
        public void ACityAStateAndAZipEachChooseTheRecordsLivingThere()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FLAST", "ADAMS", "FLOOKUP", "ADAMS", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43215");
                Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FLAST", "BAKER", "FLOOKUP", "BAKER", "FCITY", "Akron", "FSTATE", "OH", "FZIP", "44308");
                Data.Add(oMaster, "FANO", 3, "FKEY", "1", "FLAST", "COLE", "FLOOKUP", "COLE", "FCITY", "Erie", "FSTATE", "PA", "FZIP", "16501");
                oMaster.Close();

                Assert.Equal(new[] { 1 }, Found("CityMLE", "Columbus"));
                Assert.Equal(new[] { 1, 2 }, Found("StatesMLE", "OH"));
                Assert.Equal(new[] { 3 }, Found("ZipGLER", "E", "Zip1SLE", "16501"));
            }
        }

        /// <summary>The file numbers a search finds with the first main tab's controls set (pairs of control and text).</summary>
        private static SortedSet<int> Found(params string[] aTyped)
        {
            var oSearch = new FileSearch(__Usual._NIL);
            try
            {
                object oTab = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabMain1"));
                for (int i = 0; i + 1 < aTyped.Length; i += 2)
                {
                    Data.Set(oTab, aTyped[i], aTyped[i + 1]);
                }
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
