// Part 005: Reports, File Search in the started program: the window, whose tab control holds pages
// wider than the main window leaves it, opens with its Search and Close buttons in view.
using System.Linq;
using Xunit;
using SD = System.Drawing;
using WF = System.Windows.Forms;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class FileSearchButtonsTests
    {
        [Fact]
        public void FileSearchOpensWithItsButtonsInView()
        {
            InProgram(oShell =>
            {
                var oForm = (WF.Form)Command<FileSearch>(oShell, 13452).WinFormsControl;
                WF.Control oArea = oForm.MdiParent.Controls.OfType<WF.MdiClient>().Single();
                SD.Rectangle rWindow = oForm.RectangleToScreen(oForm.ClientRectangle), rMain = oArea.RectangleToScreen(oArea.ClientRectangle);
                var aButtons = oForm.Controls.OfType<WF.Button>().Where(b => b.Text == "Search" || b.Text == "Close").ToList();
                Assert.Equal(2, aButtons.Count);
                foreach (WF.Button b in aButtons)
                {
                    SD.Rectangle r = b.RectangleToScreen(b.ClientRectangle);
                    Assert.True(rWindow.Contains(r) && rMain.Contains(r), b.Text + " lies out of view at " + r);
                }
            });
        }
    }
}
