// Part 008: Tools, File Browser (XOpenDialog) opens the file dialog on the data folder, as the
// other folder commands open it on theirs.
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part008
{
    public class FileBrowserTests
    {
        [Fact]
        public void FileBrowserOpensTheFileDialogOnTheDataFolder()
        {
            string cFolder = null, cData = null;
            ShellCommandTests.WhileTheStartAsksForTheState(oShell =>
            {
                var fOld = VO.GuiTestHooks.AutoAnswer;
                VO.GuiTestHooks.AutoAnswer = oRequest =>
                {
                    if (oRequest is VO.OpenDialog oDialog) cFolder = (string)oDialog.InitialDirectory;
                    return "";   // cancelled: nothing is opened
                };
                ShellCommandTests.Choose(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Tools_File_Browser_ID);
                VO.GuiTestHooks.AutoAnswer = fOld;
                cData = Zip.GLOcDATAPATH;
            });
            Assert.NotEmpty(cData);
            Assert.Equal(cData, cFolder);
        }
    }
}
