// Part 004: the support code tables of Data File Maintenance in the started program: an
// contribution code keeps the whole FEC line chosen for it, and Item Codes' Display lists each
// item code with the number of items given under it; Group Codes' New shows the code and the
// description side by side and saves the group code.
using System.Linq;
using Xunit;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class SupportCodeTests
    {
        [Fact]
        public void AContributionCodeKeepsItsWholeFecLine()
        {
            InProgram(oShell =>
            {
                var oCodes = Command<ContCodeWindow>(oShell, ContributionCodes);
                Click(oCodes, "PBSaveNew");
                Type(oCodes, "CodeSLE", "CONT");
                Type(oCodes, "DescSLE", "Contributions");
                Type(oCodes, "CatSLE", "11AI");
                Click(oCodes, "PBSaveNew");
                var oCom = new XUseFile("COM", "COM", true, false, 7);
                oCom.GoTop();
                Assert.Equal("CONT 11AI", ((string)oCom.FIELDGET("FCODE")).Trim() + " " + ((string)oCom.FIELDGET("FCAT")).Trim());
                oCom.Close();
            });
        }

        [Fact]
        public void GroupCodesNewShowsTheCodeBesideItsDescriptionAndSavesIt()
        {
            InProgram(oShell =>
            {
                var oCodes = Command<GroupCodeWindow>(oShell, 13437);
                Click(oCodes, "PBNew");
                Type(oCodes, "CodeSLE", "GRP1");
                Type(oCodes, "DescSLE", "Group One");
                var c = Ctl(oCodes, "CodeSLE").WinFormsControl;
                var d = Ctl(oCodes, "DescSLE").WinFormsControl;
                Assert.True(c.Top == d.Top && c.Right <= d.Left, c.Bounds + " covers " + d.Bounds);
                Click(oCodes, "PBSave");
                Assert.Contains("GRP1 Group One", Tests.Part007.InProgram.Values("COM", "FCODE").Zip(Tests.Part007.InProgram.Values("COM", "FDESC"), (a, b) => a + " " + b));
            });
        }

        [Fact]
        public void ItemCodesDisplayListsTheCodesWithTheirCounts()
        {
            string cList = null;
            InProgram(oShell =>
            {
                AddCode(oShell, ItemCodes, "SIGN", "Yard sign", "PBNew", "PBSave");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                EnterLine(oMain, "PBItem", "SIGN", "DateSLE", "04/03/2024", "QuantitySLE", "2");
                Click(Command<ItemCodeWindow>(oShell, ItemCodes), "PBDisplay");
                cList = Part005.Data.Printout(155);
            });
            Assert.Matches(@"SIGN +Yard sign +1\b", cList);
        }
    }
}
