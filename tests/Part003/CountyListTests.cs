// Part 003: the county list of the committee's state (CountyArr), which the state dialog puts in
// the COUNTY table: a new individual keeps the county its zip gives, and the county is named.
using System.Reflection;
using XSharp;
using Xunit;
using Tests.Part008;
using static XSharp.RT.Functions;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part003
{
    [Collection("work areas")]
    public class CountyListTests
    {
        /// <summary>
        /// Committee in Maine; Individuals, Client New, zip 04101 typed and left, Save; Edit: the
        /// county is Maine's 03, Cumberland.
        /// </summary>
        [Fact]
        public void ARecordKeepsTheCountyItsZipGives()
        {
            string cData = StartTests.NewDataFolder(), cCounty = null;
            StartTests.NewDatabase(cData);
            StartTests.RunStart(cData, oRequest => oRequest is StateChangeDiag d ? Maine(d) : 2, () =>
            {
                var oMain = Command<ClientAccountMain>(ZipCodes.Functions.GLOoSHELLWIN, Individuals);
                Click(oMain, "PBClientNew");
                object oRec = Opened<CamRecordMain>(), oTab = __Usual.ToObject(IVarGet(oRec, "TabMas1"));
                Type(oTab, "LNameSLE", "Tester");
                var oZip = Ctl(oTab, "ZipSLE");
                oZip.TextValue = "04101";
                ((VO.Window)oTab).EditFocusChange(new VO.FocusChangeEvent(oZip, false));
                Click(oRec, "PBSAVE");
                Click(oMain, "PBEdit");
                object oTab2 = __Usual.ToObject(IVarGet(Opened<CamRecordMain>(), "TabMas2"));
                cCounty = Text(oTab2, "CountySLE") + " " + Text(oTab2, "CountyDSLE");
            });
            Assert.Equal("03 Cumberland", cCounty);
        }

        /// <summary>The state dialog answered as StartTests.ChooseState does, with Maine.</summary>
        private static __Usual Maine(StateChangeDiag d)
        {
            const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
            ((XTextSLE)typeof(StateChangeDiag).GetField("oDCCmteNameSLE", all).GetValue(d)).CurrentText = "Friends of Ann Test";
            typeof(StateChangeDiag).GetField("cState", all).SetValue(d, "ME");
            d.PBChangeState();
            return 1;   // IDOK
        }
    }
}
