// Part 007: Help, Report Error Messages before any error is logged: "Couldn't find" the log, and
// Display still prints the error report and gives the window's buttons back.
using System.IO;
using VO;
using Xunit;
using static XSharp.RT.Functions;
using Zip = ZipCodes.Functions;

namespace Tests.Part007
{
    public class ErrorWindowTests
    {
        [Fact]
        public void DisplayWithNoErrorLogPrintsTheReport()
        {
            string cReport = null, cMessage = null;
            bool lEnabled = false;
            InProgram.Run(oShell =>
            {
                // The log is looked for in the program folder. Any log already there is moved
                // aside so the window finds none, and the finally block moves it back.
                string cLog = XSharp.Internal.PathMap.ToLocal(Zip.GLOcPROGPATH + "VOERROR.LOG");
                bool lHadLog = File.Exists(cLog);
                if (lHadLog) File.Move(cLog, cLog + ".KEPT");
                var fAnswer = GuiTestHooks.AutoAnswer;
                // Wraps the current answerer: the text of each message box is kept for the
                // assertion, and the answer is still left to the previous hook.
                GuiTestHooks.AutoAnswer = oRequest =>
                {
                    if (oRequest is GuiTestHooks.MessageBoxRequest m) cMessage = m.Text;
                    return fAnswer(oRequest);
                };
                try
                {
                    // Opens the window through command 13654 of the shell, then prints its
                    // display.
                    var oWin = Part004.MasterFileTests.Command<ErrorWindow>(oShell, 13654);
                    oWin.PrintDisplay();
                    // nReportNo of the window names the printout whose text is checked.
                    cReport = Part005.Data.Printout((int)IVarGet(oWin, "nReportNo"));
                    lEnabled = (bool)((VO.Control)XSharp.__Usual.ToObject(IVarGet(oWin, "oCCPBDisplay"))).IsEnabled();
                    oWin.EndWindow();
                }
                finally
                {
                    // Restored even if the window throws, so later tests get the original answerer
                    // and log.
                    GuiTestHooks.AutoAnswer = fAnswer;
                    if (lHadLog) File.Move(cLog + ".KEPT", cLog);
                }
            });
            Assert.StartsWith("Couldn't find", cMessage);
            Assert.Contains("Error Report", cReport);
            Assert.True(lEnabled);
        }
    }
}
