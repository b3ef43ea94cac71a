// Part 007: the rules the imports and the duplicate tools rest on: the columns of a merge file
// (or of a user's file, named by the fields matched to them) set where each value is read; the
// nicknames the duplicate search goes through are sorted by nickname; a full name is split into
// title, first name, last name and suffixes.
using System.Linq;
using XSharp;
using Xunit;
using Commands = WindowCommands.Functions;
using Zip = ZipCodes.Functions;

namespace Tests.Part007
{
    public class ImportRuleTests
    {
        [Fact]
        public void MergeColumnsAreReadWhereTheirNamesStandAndAMissingOneIsEmpty()
        {
            InProgram.Run(oShell =>
            {
                new MergeFrom(oShell).MergeElements(new __Array(new __Usual[] { "lastname ", "FIRSTNAME", "ZIP" }));
                Assert.Equal(1, Commands.A_LASTNAME);
                Assert.Equal(2, Commands.A_FIRSTNAME);
                Assert.Equal(3, Commands.A_ZIP5);
                // a column the file lacks points one past its last, which the reading pads empty
                Assert.Equal(4, Commands.A_KEY);
                Assert.Equal(4, Commands.A_FILENUM);
            });
        }

        [Fact]
        public void NicknamesForTheDuplicateSearchAreSortedByNickname()
        {
            var aNames = ((__Array)Zip.XNickName(2)).Select(u => (string)((__Array)u)[1]).ToList();
            Assert.Equal(aNames.OrderBy(c => c, System.StringComparer.Ordinal), aNames);
            Assert.Contains((__Array)Zip.XNickName(2), u => (string)((__Array)u)[0] == "WILLIAM" && (string)((__Array)u)[1] == "BILL");
        }

        [Fact]
        public void AnImportedNamesTitleAndSuffixesComeOffWhole()
        {
            var aName = Zip.SepName("MR JOHN SMITH JR MD");
            Assert.Equal(new[] { "MR", "JOHN", "SMITH", "JR MD" }, new[] { 0, 1, 3, 4 }.Select(n => ((string)aName[n]).Trim()));
        }

        [Fact]
        public void AShortTitleAtTheEndOfANameIsMovedToThePrefix()
        {
            var aName = new __Array(new __Usual[] { "", "John Smith Dr", "" });
            Commands.XSepSuffix(aName);
            Assert.Equal(new[] { "Dr", "John Smith", "" }, new[] { 0, 1, 2 }.Select(n => (string)aName[n]));
        }
    }
}
