// Stand-in for VOGUIClasses: members SELVEVIK, the program (the shell window and XAPP), calls:
// App built with an owner (XAPP's constructor), Window:SizeText (the size of a text in the window's
// font, for the status bar parts), StatusBar:DisplayTime (a part showing the clock).
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    public partial class App
    {
        [ClipperCallingConvention(new string[] { "oOwner" })]
        public App(params __Usual[] args) : this() { }
    }

    public unsafe partial class Window
    {
        /// <summary>The width and height the text takes in the window's font.</summary>
        [ClipperCallingConvention(new string[] { "cString" })]
        public virtual __Usual SizeText(params __Usual[] args)
        {
            string text = args != null && args.Length >= 1 && !IsNil(args[0]) ? AsString(args[0]) : "";
            SD.Size s = WF.TextRenderer.MeasureText(text, WinFormsControl.Font);
            return new Dimension(s.Width, s.Height);
        }
    }

    public partial class StatusBar
    {
        private WF.ToolStripStatusLabel oTimePart;
        private WF.Timer oClock;

        /// <summary>Adds a part at the right end that shows the time, updated every second.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DisplayTime(params __Usual[] args)
        {
            if (oTimePart == null)
            {
                oTimePart = new WF.ToolStripStatusLabel { AutoSize = true, BorderSides = WF.ToolStripStatusLabelBorderSides.Left };
                ((WF.StatusStrip)WinFormsControl).Items.Add(oTimePart);
                oClock = new WF.Timer { Interval = 1000 };
                oClock.Tick += (s, e) => oTimePart.Text = DateTime.Now.ToString("HH:mm:ss");
                oClock.Start();
                WinFormsControl.Disposed += (s, e) => oClock.Dispose();
            }
            oTimePart.Text = DateTime.Now.ToString("HH:mm:ss");
            return true;
        }
    }
}
