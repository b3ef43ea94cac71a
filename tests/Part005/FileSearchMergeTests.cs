// Part 005: the file search run by its Search button (PBSearch) with the merge output: the merge
// file it writes holds a row for each person found.
using System.IO;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class FileSearchMergeTests
    {
        /// <summary>
        /// Merge ticked on the output tab (its box's click, as the user's), the whole file searched:
        /// the delimited merge file has the field names and a row with the name and address of each
        /// of the three people.
        /// </summary>
        [Fact]
        public void TheMergeFileHasARowForEachPersonFound()
        {
            using (var d = new Data())
            {
                var oSearch = FileSearchLabelsTests.ThreePeopleToSearch(d);
                try
                {
                    var oOutput = (TabOutput)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabOutput"));
                    var oMerge = (VO.CheckBox)__Usual.ToObject(oOutput.MergeCBX);
                    oMerge.Checked = true;
                    oOutput.ButtonClick(new VO.ControlEvent(oMerge));
                    string cFile = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oOutput.FileNameSLE), "CurrentText");
                    oSearch.PBSearch();

                    string[] aLines = File.ReadAllLines(XSharp.Internal.PathMap.ToLocal(cFile));
                    Assert.Equal(4, aLines.Length);
                    Assert.Contains("\"FIRSTNAME\"", aLines[0]);
                    Assert.Contains("\"AMY\",\"\",\"ADAMS\"", aLines[1]);
                    Assert.Contains("\"12 OAK ST\"", aLines[1]);
                    Assert.Contains("\"CARL\",\"\",\"COLE\"", aLines[3]);
                }
                finally
                {
                    oSearch.XWindowAxit();
                }
            }
        }
    }
}
