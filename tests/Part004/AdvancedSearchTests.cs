// Part 004: the Individuals window's Advanced search in the started program finds a record by a
// last name and a city typed as they are written (mixed case), and Abort ends a running search;
// an organization's Advanced search takes a companion's phone only with the other criteria met.
using System;
using System.Reflection;
using Xunit;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class AdvancedSearchTests
    {
        [Fact]
        public void ANameAndACityTypedInMixedCaseFindTheirRecord()
        {
            InProgram(oShell =>
            {
                NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Baker", "TabMas1.CitySLE", "Columbus");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Bob", "TabMas1.LNameSLE", "Baker", "TabMas1.CitySLE", "Cleveland");
                Type(oMain, "AccSLE", "");
                Click(oMain, "PBAdvanced");
                var oSearch = Opened<AdvCSearchWin>();
                Type(oSearch, "LastNameSLE", "Baker");
                Type(oSearch, "CitySLE", "Cleveland");
                Click(oSearch, "PBSearchAbort");
                Click(oSearch, "PBSelect");
                Assert.Equal("2", Text(oMain, "AccSLE"));
            });
        }

        /// <summary>
        /// A street typed alone (no house number) in the Advanced search finds the record on that
        /// street by the key's prefix.
        /// </summary>
        [Fact]
        public void AStreetTypedAloneFindsTheRecordOnIt()
        {
            InProgram(oShell =>
            {
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Baker", "TabMas1.Addr1SLE", "12 Oak St");
                Type(oMain, "AccSLE", "");
                Click(oMain, "PBAdvanced");
                var oSearch = Opened<AdvCSearchWin>();
                object oRows = XSharp.__Usual.ToObject(Ctl(oSearch, "bGridBrowser").Server);
                // the street box shows the street picked from the STREET order of the master file
                XSharp.RT.Functions.IVarPut(Ctl(oSearch, "StreetSLE"), "DatField", new XSharp.__Symbol("FSTREET"));
                ZipCodes.Functions.GLOoIVMASTER.SetOrder("STREET");
                Type(oSearch, "StreetSLE", "OAK");
                Click(oSearch, "PBSearchAbort");
                Assert.Equal(1, (int)XSharp.RT.Functions.IVarGet(oRows, "RecCount"));
            });
        }

        /// <summary>
        /// An organization whose phone is only on its companion record (Ann Baker): phone and last
        /// name JONES (on neither record) find nothing; phone and last name BAKER find it.
        /// </summary>
        [Fact]
        public void ACompanionsPhoneFindsTheRecordOnlyWhenTheOtherCriteriaMatch()
        {
            InProgram(oShell =>
            {
                var oMain = NewRecord(oShell, Organizations, "TabPac1.DescSLE", "Acme Widgets PAC");
                Tests.Part007.InProgram.Add("MASTR2", "FANO", 1, "FFIRST", "Ann", "FLAST", "Baker", "FT1", "614-555-1234");
                Type(oMain, "AccSLE", "");
                Click(oMain, "PBAdvanced");
                var oSearch = Opened<AdvCSearchWin>();
                object oRows = XSharp.__Usual.ToObject(Ctl(oSearch, "bGridBrowser").Server);
                Type(oSearch, "PhoneSLE", "6145551234");
                Type(oSearch, "LastNameSLE", "JONES");
                Click(oSearch, "PBSearchAbort");
                Assert.Equal(0, (int)XSharp.RT.Functions.IVarGet(oRows, "RecCount"));
                Type(oSearch, "LastNameSLE", "BAKER");
                Click(oSearch, "PBSearchAbort");
                Assert.Equal(1, (int)XSharp.RT.Functions.IVarGet(oRows, "RecCount"));
            });
        }

        /// <summary>
        /// Abort clicked while a search runs (as the second record is checked): the search ends
        /// with the record found so far, and Search clicked again finds all three.
        /// </summary>
        [Fact]
        public void AnAbortEndsTheSearchAndTheNextSearchFindsAll()
        {
            InProgram(oShell =>
            {
                NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Baker");
                NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Bob", "TabMas1.LNameSLE", "Baker");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Cal", "TabMas1.LNameSLE", "Baker");
                Type(oMain, "AccSLE", "");
                Click(oMain, "PBAdvanced");
                var oSearch = Opened<AdvCSearchWin>();
                Type(oSearch, "LastNameSLE", "Baker");
                var oChecked = Ctl(oSearch, "FxChecked").WinFormsControl;
                bool lRanOn = false;
                EventHandler fChecked = (o, e) =>
                {
                    int nChecked = int.Parse(oChecked.Text.Trim());
                    if (nChecked == 2)
                    {
                        Click(oSearch, "PBSearchAbort");
                    }
                    else if (nChecked == 100 && !lRanOn)
                    {
                        // the search did not stop: its master is moved to the end here so that the test ends
                        lRanOn = true;
                        var oMaster = (XUseFile)typeof(AdvSearchWin).GetField("oIvMaster", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oSearch);
                        oMaster.GoBottom();
                        oMaster.Skip(1);
                    }
                };
                oChecked.TextChanged += fChecked;
                Click(oSearch, "PBSearchAbort");
                oChecked.TextChanged -= fChecked;
                Assert.False(lRanOn, "the search went on after Abort");
                Assert.Equal("1", Text(oSearch, "FxFound"));
                Click(oSearch, "PBSearchAbort");
                Assert.Equal("3", Text(oSearch, "FxFound"));
            });
        }
    }
}
