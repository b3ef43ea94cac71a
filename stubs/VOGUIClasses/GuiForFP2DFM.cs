// Stand-in for VOGUIClasses: members FP2DFM uses that the other GUI stand-ins lack: the
// window's caption read as cCaption, the Clipper keys switch of a data window (Enter moves on to
// the next control, as in a Clipper screen), a tab control's page found by its tab name, and Point,
// Dimension and Color made from an array of USUALs or from unsigned numbers.
using XSharp;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;

namespace VO
{
    public unsafe partial class Window
    {
        /// <summary>The window's caption as text.</summary>
        protected string cCaption => AsString(Caption);
    }

    public partial class DataWindow
    {
        protected bool lClipperKeys;
        private bool lClipperKeysWired;

        /// <summary>True: Enter in a one-line field moves the focus on to the next control.</summary>
        public virtual __Usual ClipperKeys
        {
            get => lClipperKeys;
            set
            {
                lClipperKeys = (bool)value;
                if (lClipperKeys && !lClipperKeysWired)
                {
                    lClipperKeysWired = true;
                    WinFormsControl.KeyDown += (s, e) =>
                    {
                        if (!lClipperKeys || e.KeyCode != WF.Keys.Enter) return;
                        var f = (WF.ContainerControl)WinFormsControl;
                        if (f.ActiveControl is WF.TextBox t && !t.Multiline)
                        {
                            f.SelectNextControl(t, true, true, true, true);
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                    };
                }
            }
        }
    }

    public partial class TabControl
    {
        /// <summary>The page window of the tab with this name (NIL when there is none).</summary>
        public virtual __Usual FindTabPage(__Usual symTabName) => GetPage(symTabName);
    }

    public partial class Point
    {
        /// <summary>X and Y given as an array of USUALs.</summary>
        public Point(__Usual[] args) : this(args.Length >= 1 ? (int)args[0] : 0, args.Length >= 2 ? (int)args[1] : 0) { }
    }

    public partial class Dimension
    {
        /// <summary>Width and height given as an array of USUALs.</summary>
        public Dimension(__Usual[] args) : this(args.Length >= 1 ? (int)args[0] : 0, args.Length >= 2 ? (int)args[1] : 0) { }
        public Dimension(uint width, int height) : this((int)width, height) { }
    }

    public partial class Color
    {
        public Color(uint red, uint green, uint blue) : this((int)red, (int)green, (int)blue) { }
    }
}
