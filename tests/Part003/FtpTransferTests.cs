// Part 003: FTP Transfer (FTPWindow) in the started program, on a server that is a folder of this
// machine (the FTP stand-in): its lists show the files, and its FTP Get File and FTP Put File
// buttons fetch the server file chosen and send the local file chosen; Save Setup keeps the
// password encrypted in the user's settings file.
using System.IO;
using XSharp;
using Xunit;
using Tests.Part007;
using static Tests.Part007.InProgram;
using Zip = ZipCodes.Functions;

namespace Tests.Part003
{
    public class FtpTransferTests
    {
        /// <summary>Chooses the row of the list that shows the file, as a click on it does.</summary>
        private static void Choose(object oWin, string cList, string cFile)
        {
            var oList = (VO.ListView)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, cList));
            var oView = (System.Windows.Forms.ListView)oList.WinFormsControl;
            oList.SelectItem(oView.Items.IndexOf(oView.FindItemWithText(Path.GetFileNameWithoutExtension(cFile))) + 1);
        }

        [Fact]
        public void FtpGetFileAndFtpPutFileFetchAndSendTheFilesChosenInTheLists()
        {
            string cServer = Path.Combine(Path.GetTempPath(), "ftp", "p003-server");
            Directory.CreateDirectory(cServer);
            File.WriteAllText(Path.Combine(cServer, "GETME.TXT"), "on the server");
            string cLocal = null;
            InProgram.Run(oShell =>
            {
                cLocal = Path.GetDirectoryName(XSharp.Internal.PathMap.ToLocal(Write("PUTME.TXT", "here")));
                new FTPWindow(oShell).Show();
            }, oDialog =>
            {
                Set(oDialog, "oDCFTPServer", "TextValue", "p003-server");
                Set(oDialog, "oDCFTPUser", "TextValue", "user");
                Set(oDialog, "oDCExtensionSLE", "Buffer", "TXT");
                ((FTPWindow)oDialog).XFillLocalBox(Zip.GLOcDATAPATH);
                ((FTPWindow)oDialog).PBConnect();
                Choose(oDialog, "oDCFileBox", "GETME.TXT");
                Tests.Part004.MasterFileTests.Click(oDialog, "FtpGetFile");
                Choose(oDialog, "oDCLocalBox", "PUTME.TXT");
                Tests.Part004.MasterFileTests.Click(oDialog, "FtpPutFile");
            });
            Assert.Equal("on the server", File.ReadAllText(Path.Combine(cLocal, "GETME.TXT")));
            Assert.Equal("here", File.ReadAllText(Path.Combine(cServer, "PUTME.TXT")));
            Directory.Delete(cServer, true);
        }

        /// <summary>Save Setup keeps the password out of the user's settings file as typed; the next window reads it back.</summary>
        [Fact]
        public void SaveSetupKeepsThePasswordUnreadableInTheSettingsFileAndReadsItBack()
        {
            string cHome = Path.Combine(Path.GetTempPath(), "p003-home"), cOldHome = System.Environment.GetEnvironmentVariable("USERPROFILE");
            Directory.CreateDirectory(cHome);
            System.Environment.SetEnvironmentVariable("USERPROFILE", cHome);
            string cRead = null;
            try
            {
                InProgram.Run(oShell => new FTPWindow(oShell).Show(), oDialog =>
                {
                    Set(oDialog, "oDCFTPServer", "TextValue", "p003-server");
                    Set(oDialog, "oDCFTPUser", "TextValue", "user");
                    Set(oDialog, "oDCFTPPassword", "TextValue", "Sesame42");
                    Tests.Part004.MasterFileTests.Click(oDialog, "PBSaveSetup");
                    Set(oDialog, "oDCFTPPassword", "TextValue", "");
                    ((FTPWindow)oDialog).ReadSetup();
                    cRead = Tests.Part004.MasterFileTests.Text(oDialog, "FTPPassword");
                });
                Assert.DoesNotContain("Sesame42", File.ReadAllText(Path.Combine(cHome, "FPUSER.INI")));
                Assert.Equal("Sesame42", cRead);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("USERPROFILE", cOldHome);
                Directory.Delete(cHome, true);
            }
        }
    }
}
