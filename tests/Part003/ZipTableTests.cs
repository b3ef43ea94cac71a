// Part 003: a zip code missing from the data folder's ZIP table is looked up in the table of its
// state (AZIPTABLE through AZipFind3), as a new individual's window in the started program fills it.
using Xunit;
using static XSharp.RT.Functions;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part003
{
    public class ZipTableTests
    {
        /// <summary>Individuals, Client New: the zip typed and left; the city, state, county and area code it gives.</summary>
        [Fact]
        public void AZipGivesItsPlaceFromItsStatesTableElseItsState()
        {
            InProgram(oShell =>
            {
                Click(Command<ClientAccountMain>(oShell, Individuals), "PBClientNew");
                object oRec = Opened<CamRecordMain>(), oTab = XSharp.__Usual.ToObject(IVarGet(oRec, "TabMas1"));
                string Zip(string cZip)
                {
                    var oZip = Ctl(oTab, "ZipSLE");
                    Ctl(oTab, "CitySLE").TextValue = "Typed";
                    oZip.TextValue = cZip;
                    ((VO.Window)oTab).EditFocusChange(new VO.FocusChangeEvent(oZip, false));
                    return Text(oTab, "CitySLE") + "|" + Text(oTab, "StateSLE") + "|" + ((string)IVarGet(oZip, "County")).Trim() + "|" + ((string)IVarGet(oZip, "Area")).Trim();
                }
                Assert.Equal("Portland|ME|03|207", Zip("04101"));   // MEZIPS
                Assert.Equal("|OH||", Zip("43215"));   // Ohio has no table: its sectional center
                Assert.Equal("Hilo|HI|1|808", Zip("96720"));   // HIZIPS: 967 is Hawaii's prefix, shared with Pago Pago's 96799
                Assert.Equal("Majuro|MH||", Zip("96960"));   // MHZIPS: 969 is shared by GU, FM, MH, MP and PW
            });
        }
    }
}
