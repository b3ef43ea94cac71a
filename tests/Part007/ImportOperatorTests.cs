// Part 007: the import windows that log their records under a tag of their own (Absentee and
// Special Import) give the operator back when they close.
using System.Windows.Forms;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part007
{
    public class ImportOperatorTests
    {
        /// <summary>Each window opened takes the operator's log name for its tag; its Cancel gives it back.</summary>
        [Fact]
        public void TheOperatorIsGivenBackWhenAnImportWindowCloses()
        {
            string cOperator = null;
            var aSeen = new System.Collections.Generic.List<string>();
            InProgram.Run(oShell =>
            {
                cOperator = Zip.GLOcOPERATOR;
                foreach (MergeImport oWin in new MergeImport[] { new AbsenteeImport(oShell) { Tip = "12" }, new SpecialImport(oShell) { Tip = "11" } })
                {
                    oWin.Show();
                    aSeen.Add(Zip.GLOcOPERATOR);
                    oWin.PBCancel();
                    Application.DoEvents();
                    aSeen.Add(Zip.GLOcOPERATOR);
                }
            });
            Assert.Equal(new[] { "ABS_IMPORT", cOperator, "SP_IMPORT", cOperator }, aSeen);
        }
    }
}
