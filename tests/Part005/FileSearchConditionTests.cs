// Part 005: the file search's address conditions of the first main tab (city, state, zip) choose
// the individuals living there: each is tested on the address the search tab's Address box names
// (XCAddr); the second tab's County 1 chooses the people of that county, and with Cnty Exclude
// leaves them out (FCOUNTY is three wide, "03 "); the search run as its Search button runs it
// (SearchInit, Search1). A master filter that cannot be set fails the search.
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

                Assert.Equal(new[] { 1 }, Found("TabMain1", "CityMLE", "Columbus"));
                Assert.Equal(new[] { 1, 2 }, Found("TabMain1", "StatesMLE", "OH"));
                Assert.Equal(new[] { 3 }, Found("TabMain1", "ZipGLER", "E", "Zip1SLE", "16501"));
            }
        }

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

                Assert.Equal(new[] { 1, 2 }, Found("TabMain2", "County1SLE", "03", "CntyExcludeCBX", false));
                Assert.Equal(new[] { 3 }, Found("TabMain2", "County1SLE", "03", "CntyExcludeCBX", true));
            }
        }

        /// <summary>The No Mail OR Nixie box left checked once the no-mail codes are gone: the nixie code alone chooses.</summary>
        [Fact]
        public void ANixieCodeAloneChoosesWithTheNoMailOrNixieBoxChecked()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "COM");
                Data.Add(ZipCodes.Functions.GLOoIVCODES0, "FTYPE", "X", "FCODE", "NXD", "FDESC", "Deceased");
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FLAST", "ADAMS", "FLOOKUP", "ADAMS", "FMAIL", "NXD");
                Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FLAST", "BAKER", "FLOOKUP", "BAKER");
                oMaster.Close();

                Assert.Equal(new[] { 1 }, Found("TabMain3", "Nixie1SLE", "NXD", "NoMailORNixieCBX", true));
            }
        }

        /// <summary>A master filter that cannot be set fails the search instead of leaving it to run over the whole file.</summary>
        [Fact]
        public void AFilterThatCannotBeSetFailsTheSearch()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                var oSearch = new FileSearch(__Usual._NIL);
                try
                {
                    typeof(FileSearch).GetField("oIvMaster", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(oSearch, new RefusingMaster());
                    Data.Set(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabMain1")), "CityMLE", "Columbus");
                    Assert.False((bool)oSearch.SearchInit());
                    Assert.Contains(d.Messages, m => m.Contains("COLUMBUS"));
                }
                finally
                {
                    oSearch.XWindowAxit();
                }
            }
        }

        /// <summary>The master file whose filter is refused, as when the built expression is invalid.</summary>
        private sealed class RefusingMaster : XUseFile
        {
            public RefusingMaster() : base("MASTER", "MASTER", true, false, 7) { }

            public override __Usual SetFilter(params __Usual[] o) => o.Length == 0 ? base.SetFilter() : false;
        }

        /// <summary>The file numbers a search finds with a tab's controls set (pairs of control and value).</summary>
        private static SortedSet<int> Found(string cTab, params object[] aTyped)
        {
            var oSearch = new FileSearch(__Usual._NIL);
            try
            {
                object oTab = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, cTab));
                for (int i = 0; i + 1 < aTyped.Length; i += 2)
                {
                    Data.Set(oTab, (string)aTyped[i], aTyped[i + 1]);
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
