// Stand-in for VOGUIClasses: the window classes on Window (AppWindow, TopAppWindow, ShellWindow,
// ChildAppWindow, DataWindow, DialogWindow, ControlWindow) and App. A ShellWindow is the MDI host:
// a ChildAppWindow or DataWindow whose owner chain reaches it opens inside it. A DataWindow made
// with a control id (iCtlID), or put on a tab page, lives inside its owner. A modal DialogWindow's
// Show runs it until EndDialog; the test hook GuiTestHooks.AutoAnswer answers it instead when set.
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    public partial class AppWindow : Window
    {
        public AppWindow() { }
        [ClipperCallingConvention(new string[] { "oOwner" })]
        public AppWindow(params __Usual[] args) : base(args) { }
    }

    public partial class TopAppWindow : AppWindow
    {
        public TopAppWindow() { }
        [ClipperCallingConvention(new string[] { "oOwner" })]
        public TopAppWindow(params __Usual[] args) : base(args) { }
    }

    /// <summary>The MDI host: the main window; child windows opened from it live inside it.</summary>
    public partial class ShellWindow : AppWindow
    {
        public ShellWindow() { }
        [ClipperCallingConvention(new string[] { "oOwner" })]
        public ShellWindow(params __Usual[] args) : base(args) { }

        protected override WF.Control CreateWinFormsControl()
        {
            var f = (WF.Form)base.CreateWinFormsControl();
            f.IsMdiContainer = true;
            return f;
        }

        /// <summary>The VO window of the active MDI child, or NIL.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetActiveChild(params __Usual[] args) => new __Usual(Form?.ActiveMdiChild?.Tag);

        /// <summary>The canvas of a shell: the area its child windows live in, between its tool bar and status bar.</summary>
        public override __Usual CanvasArea
        {
            get
            {
                foreach (WF.Control c in WinFormsControl.Controls)
                    if (c is WF.MdiClient m) return new BoundingBox(new Point(0, 0), new Dimension(m.ClientSize.Width, m.ClientSize.Height));
                return base.CanvasArea;
            }
        }
    }

    public partial class ChildAppWindow : AppWindow
    {
        public ChildAppWindow() { }
        [ClipperCallingConvention(new string[] { "oOwner", "lManaged", "lImpl" })]
        public ChildAppWindow(params __Usual[] args) : base(args) { }
    }

    /// <summary>
    /// A window showing a data server: Use links it, controls whose name symbol is a field of the
    /// server show that field, and a changed control writes the field back.
    /// </summary>
    public partial class DataWindow : ChildAppWindow
    {
        protected DataServer oAttachedServer;
        protected __Usual oSurface;
        protected int nCtlID;

        public DataWindow() { }

        /// <summary>oOwner, oSource (resource id), nResourceID / iCtlID, nDialogStyle: with a control id the window lives inside its owner.</summary>
        [ClipperCallingConvention(new string[] { "oOwner", "oSource", "nResourceID", "nDialogStyle" })]
        public DataWindow(params __Usual[] args) : base(args)
        {
            oSurface = new __Usual(this);
            if (args != null && args.Length >= 3 && IsNumeric(args[2]) && (int)args[2] != 0)
            {
                nCtlID = (int)args[2];
                if (oParent is Window w) __Embed(w.ClientContainer);
            }
        }

        protected override WF.Control CreateWinFormsControl()
        {
            var f = (WF.Form)base.CreateWinFormsControl();
            f.AutoScroll = true;
            return f;
        }

        public virtual __Usual Surface => oSurface.IsNil ? new __Usual(this) : oSurface;

        public virtual __Usual Server => oAttachedServer == null ? __Usual._NIL : (__Usual)oAttachedServer;

        /// <summary>Links the window to a data server and shows the current record in the bound controls.</summary>
        [ClipperCallingConvention(new string[] { "oServer" })]
        public virtual __Usual Use(params __Usual[] args)
        {
            var s = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) as DataServer : null;
            if (oAttachedServer != null) oAttachedServer.UnRegisterClient(this);
            oAttachedServer = s;
            if (s == null) return false;
            s.RegisterClient(this);
            foreach (Control c in aControls) c.__LinkServer(s);
            __RefreshControls();
            return true;
        }

        /// <summary>The data server tells its clients of a move or change: the bound controls are refreshed.</summary>
        [ClipperCallingConvention(new string[] { "kNotification", "uDescription" })]
        public virtual __Usual Notify(params __Usual[] args)
        {
            __RefreshControls();
            return true;
        }

        protected void __RefreshControls()
        {
            if (oAttachedServer == null) return;
            foreach (Control c in aControls) c.__ReadFromServer();
        }

        /// <summary>Unknown names are the bound controls (their value) or the server's fields.</summary>
        public virtual __Usual NoIVarGet(params __Usual[] args)
        {
            string name = args != null && args.Length >= 1 ? AsString(args[0]) : "";
            foreach (Control c in aControls)
                if (string.Equals(c.__Name, name, StringComparison.OrdinalIgnoreCase)) return c.Value;
            if (oAttachedServer != null) return oAttachedServer.FIELDGET(new __Symbol(name));
            throw new Error("IVarGet: no exported variable " + name.ToUpperInvariant() + " in class " + GetType().Name);
        }

        public virtual __Usual NoIVarPut(params __Usual[] args)
        {
            string name = args != null && args.Length >= 1 ? AsString(args[0]) : "";
            __Usual v = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
            foreach (Control c in aControls)
                if (string.Equals(c.__Name, name, StringComparison.OrdinalIgnoreCase)) { c.Value = v; return v; }
            if (oAttachedServer != null) return oAttachedServer.FIELDPUT(new __Symbol(name), v);
            throw new Error("IVarPut: no exported variable " + name.ToUpperInvariant() + " in class " + GetType().Name);
        }

        public override __Usual Destroy(params __Usual[] args)
        {
            if (oAttachedServer != null) { oAttachedServer.UnRegisterClient(this); oAttachedServer = null; }
            return base.Destroy(args);
        }
    }

    /// <summary>A dialog; modal unless made with lModal false. Show runs a modal one until EndDialog.</summary>
    public partial class DialogWindow : Window
    {
        protected bool lModal = true;
        protected __Usual uResult;

        public DialogWindow() { }

        [ClipperCallingConvention(new string[] { "oOwner", "xResourceID", "lModal" })]
        public DialogWindow(params __Usual[] args) : base(args)
        {
            if (args != null && args.Length >= 3 && IsLogic(args[2])) lModal = (bool)args[2];
        }

        protected override WF.Control CreateWinFormsControl()
        {
            var f = (WF.Form)base.CreateWinFormsControl();
            f.FormBorderStyle = WF.FormBorderStyle.FixedDialog;
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            f.ShowInTaskbar = false;
            return f;
        }

        public virtual __Usual Result
        {
            get => uResult;
            set => uResult = value;
        }

        public virtual __Usual IsModal => lModal;

        /// <summary>A modal dialog runs until EndDialog; a modeless one not placed by its code is shown beside its owner, on the side where the screen has more room, and on the screen.</summary>
        public override __Usual Show(params __Usual[] args)
        {
            if (lModal) return ShowModal(args);
            WF.Form f = Form;
            bool lBeside = oOrigin == null && f.Location == SD.Point.Empty && !f.Visible;
            __Usual r = base.Show(args);
            if (lBeside && oParent is Window w && w.WinFormsControl is WF.Control o && o.Visible)
            {
                SD.Rectangle rOwner = o.RectangleToScreen(o.ClientRectangle), rArea = WF.Screen.FromControl(o).WorkingArea;
                int x = rOwner.Right + f.Width <= rArea.Right || rArea.Right - rOwner.Right >= rOwner.Left - rArea.Left ? Math.Min(rOwner.Right, rArea.Right - f.Width) : Math.Max(rArea.Left, rOwner.Left - f.Width);
                f.Location = new SD.Point(x, Math.Max(rArea.Top, Math.Min(rOwner.Top, rArea.Bottom - f.Height)));
            }
            return r;
        }

        /// <summary>Runs the dialog until EndDialog; returns its Result.</summary>
        [ClipperCallingConvention(new string[] { "lActive" })]
        public virtual __Usual ShowModal(params __Usual[] args)
        {
            if (GuiTestHooks.AutoAnswer != null)
            {
                __Usual r = GuiTestHooks.AutoAnswer(this);
                if (uResult.IsNil) uResult = r;
                if (!lDestroyed) Destroy();
                return uResult;
            }
            WF.Form f = Form;
            WF.Form owner = oParent is Window w ? w.__TopForm : null;
            __LayOutOnShow();
            __PlaceOrigin();
            if (f.StartPosition == WF.FormStartPosition.Manual && f.Location == SD.Point.Empty) f.StartPosition = WF.FormStartPosition.CenterParent;
            if (owner != null && !owner.IsDisposed && owner.Visible) f.ShowDialog(owner); else f.ShowDialog();
            lClosing = false;
            if (!lDestroyed) Destroy();
            return uResult;
        }

        [ClipperCallingConvention(new string[] { "iResult" })]
        public virtual __Usual EndDialog(params __Usual[] args)
        {
            if (args != null && args.Length >= 1) uResult = args[0];
            if (oWFControl is WF.Form f && !f.IsDisposed && f.Visible) f.Close();
            return uResult;
        }

        public override __Usual EndWindow(params __Usual[] args) => EndDialog(args);
    }

    /// <summary>A window around one control.</summary>
    public partial class ControlWindow : Control
    {
        public ControlWindow() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public ControlWindow(params __Usual[] args) : base(args) { }

        /// <summary>The window is closing.</summary>
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Close(params __Usual[] args) => __Usual._NIL;
    }

    public unsafe partial class Window
    {
        /// <summary>The top-level form this window lives in (its own, its MDI parent's, or its host's).</summary>
        internal WF.Form __TopForm
        {
            get
            {
                if (oWFControl == null) return (oParent as Window)?.__TopForm;
                WF.Form f = oWFControl.FindForm() ?? oWFControl as WF.Form;
                while (f != null && !f.TopLevel) f = f.Parent?.FindForm();
                if (f != null && f.MdiParent != null) f = f.MdiParent;
                return f;
            }
        }
    }

    /// <summary>The application: Exec runs the message loop until the shell window closes.</summary>
    public partial class App : GuiObject
    {
        public static App Current { get; private set; }
        private static Window oMainWindow;
        private static WF.ApplicationContext oContext;

        public App()
        {
            Current = this;
            XSharp.RT.Functions.DoEventsHandler = WF.Application.DoEvents;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Start(params __Usual[] args) => __Usual._NIL;

        /// <summary>The first shell or top window shown is the main one: the loop ends when it closes.</summary>
        internal static void __NoteShown(Window w)
        {
            if (oMainWindow == null && (w is ShellWindow || w is TopAppWindow)) oMainWindow = w;
        }

        internal static void __NoteClosed(Window w)
        {
            if (w == oMainWindow)
            {
                oMainWindow = null;
                oContext?.ExitThread();
            }
        }

        /// <summary>kExecType 1 (EXECWHILEEVENT) handles the pending messages and returns; otherwise it runs until the main window closes.</summary>
        [ClipperCallingConvention(new string[] { "kExecType", "uObject" })]
        public virtual __Usual Exec(params __Usual[] args)
        {
            if (args != null && args.Length >= 1 && IsNumeric(args[0]) && (int)args[0] == 1)
            {
                WF.Application.DoEvents();
                return __Usual._NIL;
            }
            WF.Form main = oMainWindow?.WinFormsControl as WF.Form;
            oContext = main != null && !main.IsDisposed ? new WF.ApplicationContext(main) : new WF.ApplicationContext();
            // As in VO, a run-time error in an event is shown by the error dialog and the program goes on.
            WF.Application.ThreadException -= __ShowError;
            WF.Application.ThreadException += __ShowError;
            WF.Application.Run(oContext);
            oContext = null;
            return __Usual._NIL;
        }

        private static unsafe void __ShowError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception x = e.Exception is System.Reflection.TargetInvocationException && e.Exception.InnerException != null ? e.Exception.InnerException : e.Exception;
            XSharp.VO.Functions.ErrorLog(x);
            // The dialog names the program's own calls, up to 12 (the whole trace is in the log), so it stays within the screen.
            string[] aCalls = Array.FindAll((x.StackTrace ?? "").Split('\n'), c => c.Trim().StartsWith("at ") && !c.Trim().StartsWith("at System.")
                && !c.Trim().StartsWith("at XSharp.") && !c.Trim().StartsWith("at VO.") && !c.Trim().StartsWith("at (wrapper"));
            VOWin32APILibrary.Functions.MessageBox(null, x.GetType().Name + ": " + x.Message + "\r\n" + string.Join("\n", aCalls, 0, Math.Min(aCalls.Length, 12)), "Error", 16);
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Quit(params __Usual[] args)
        {
            if (oContext != null) oContext.ExitThread();
            else WF.Application.Exit();
            return __Usual._NIL;
        }
    }
}
