// Stand-in for VOGUIClasses: PaletteDialog, the colour dialog part 004's ColorSetupWin opens
// (owner and starting colour; Show lets the user choose; Color() gives the colour chosen, else the
// starting one). When a test sets GuiTestHooks.AutoAnswer, the hook gets the dialog and returns the
// chosen Color (anything else keeps the starting colour).
using XSharp;
using XSharp.Internal;
using WF = System.Windows.Forms;

namespace VO
{
    public partial class PaletteDialog : GuiObject
    {
        protected object oOwner;
        protected Color oColor;

        [ClipperCallingConvention(new string[] { "oOwner", "oColor" })]
        public PaletteDialog(params __Usual[] args)
        {
            oOwner = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
            oColor = args != null && args.Length >= 2 ? __Usual.ToObject(args[1]) as Color : null;
            if (oColor == null) oColor = new Color(0);
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Show(params __Usual[] args)
        {
            if (GuiTestHooks.AutoAnswer != null)
            {
                if (__Usual.ToObject(GuiTestHooks.AutoAnswer(this)) is Color c) { oColor = c; return true; }
                return false;
            }
            using (var d = new WF.ColorDialog { Color = oColor.WinFormsColor, FullOpen = true })
            {
                WF.Form owner = (oOwner as Window)?.__TopForm;
                WF.DialogResult res = owner != null ? d.ShowDialog(owner) : d.ShowDialog();
                if (res != WF.DialogResult.OK) return false;
                oColor = new Color(d.Color.R, d.Color.G, d.Color.B);
                return true;
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Color(params __Usual[] args) => oColor;
    }
}
