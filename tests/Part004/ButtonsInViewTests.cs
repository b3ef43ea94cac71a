// Part 004: Individuals, Client New in the started program: the master record window, whose tab
// pages hold three columns of fields, opens with its buttons in view in the main window.
using System.Linq;
using Xunit;
using SD = System.Drawing;
using WF = System.Windows.Forms;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class ButtonsInViewTests
    {
        [Fact]
        public void ClientNewOpensWithItsButtonsInView()
        {
            InProgram(oShell =>
            {
                Click(Command<ClientAccountMain>(oShell, Individuals), "PBClientNew");
                var oForm = (WF.Form)Opened<CamMasRecord>().WinFormsControl;
                SD.Rectangle rWindow = oForm.RectangleToScreen(oForm.ClientRectangle);
                WF.Control oArea = oForm.MdiParent.Controls.OfType<WF.MdiClient>().Single();
                SD.Rectangle rMain = oArea.RectangleToScreen(oArea.ClientRectangle);
                var aButtons = oForm.Controls.OfType<WF.Button>().Where(b => b.Visible).ToList();
                Assert.Equal(9, aButtons.Count);
                foreach (WF.Button b in aButtons)
                {
                    SD.Rectangle r = b.RectangleToScreen(b.ClientRectangle);
                    Assert.True(rWindow.Contains(r) && rMain.Contains(r), b.Text + " lies out of view at " + r);
                }
            });
        }
    }
}
