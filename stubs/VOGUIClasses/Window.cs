// Stand-in for VOGUIClasses: Window, the base of the VO windows, each on a WinForms Form. The
// form's messages go to the window's Dispatch (see GuiHost), its events to the VO event methods
// (Activate, QueryClose, Close, Resize, Expose ...). Controls made on a window register with it, so
// that a control's event reaches the window method the program expects (see GuiDispatch).
// A window's Origin is VO's: its bottom-left corner, y counted upward from the bottom of its owner's
// canvas (see Origin); sizes and the controls' places are the WinForms ones.
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    public unsafe partial class Window : GuiObject
    {
        protected WF.Control oWFControl;
        protected object oParent;
        protected readonly List<Control> aControls = new List<Control>();
        protected __Usual oMenu;
        protected __Usual oToolBar;
        protected __Usual oStatusBar;
        protected __Usual oPointer;
        protected __Usual oIcon;
        protected Font oFont;
        protected __Usual oBackground;
        protected __Usual oHyperLabel;
        protected __Usual oHelpDisplay;
        protected __Usual uCargo;
        /// <summary>The Origin the window's code gave it while hidden: Show places it there, at its size then.</summary>
        protected Point oOrigin;
        /// <summary>True while the window lives inside its owner (a sub-window or a tab page).</summary>
        protected bool lEmbedded;
        protected bool lPlaced;
        protected bool lClosing;
        protected bool lDestroyed;
        /// <summary>The window Show is making visible (the outermost one).</summary>
        internal static WF.Control __Showing;

        /// <summary>The value Dispatch leaves for the window procedure when it handles a message.</summary>
        public __Usual EventReturnValue;

        public Window() { }

        [ClipperCallingConvention(new string[] { "oOwner" })]
        public Window(params __Usual[] args)
        {
            oParent = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
        }

        /// <summary>The WinForms form behind this VO window; made on first use.</summary>
        public WF.Control WinFormsControl
        {
            get
            {
                if (oWFControl == null)
                {
                    oWFControl = CreateWinFormsControl();
                    oWFControl.Tag = this;
                    if (oWFControl is WF.Form f) WireForm(f);
                }
                return oWFControl;
            }
        }

        protected WF.Form Form => WinFormsControl as WF.Form;

        protected virtual WF.Control CreateWinFormsControl() => new GuiHostForm { StartPosition = WF.FormStartPosition.Manual, KeyPreview = true, Size = new SD.Size(640, 480) };

        private void WireForm(WF.Form f)
        {
            f.Activated += (s, e) => Activate(GuiDispatch.MakeEvent(this, 0x0006, 1, 0));
            f.Deactivate += (s, e) => DeActivate(GuiDispatch.MakeEvent(this, 0x0006, 0, 0));
            f.FormClosing += (s, e) =>
            {
                if (lDestroyed || e.CloseReason == WF.CloseReason.ApplicationExitCall) return;
                // a window destroyed by its QueryClose is disposed by WinForms once it has closed
                lClosing = true;
                if (!(bool)QueryClose(GuiDispatch.MakeEvent(this, 0x0010, 0, 0))) e.Cancel = true;
                lClosing = !e.Cancel;
            };
            f.FormClosed += (s, e) =>
            {
                lClosing = true;
                Close(GuiDispatch.MakeEvent(this, 0x0010, 0, 0));
                // a modal dialog is destroyed by ShowModal once ShowDialog has returned
                if (!lDestroyed && !f.Modal) Destroy();
            };
            f.Resize += (s, e) => Resize(new ResizeEvent(this));
            f.Move += (s, e) => Move(GuiDispatch.MakeEvent(this, 0x0003, 0, 0));
            f.Paint += (s, e) => { using (VOWin32APILibrary.GdiObjects.Painting(f.Handle, e.Graphics)) Expose(GuiDispatch.MakeEvent(this, 0x000F, 0, 0)); };
            f.MouseDown += (s, e) => MouseButtonDown(new MouseEvent(this, f, e));
            f.MouseUp += (s, e) => MouseButtonUp(new MouseEvent(this, f, e));
            f.MouseDoubleClick += (s, e) => MouseButtonDoubleClick(new MouseEvent(this, f, e));
        }

        [ClipperCallingConvention(new string[] { "nHandleType" })]
        public virtual void* Handle(params __Usual[] args) => (void*)WinFormsControl.Handle;

        public virtual __Usual Owner => new __Usual(oParent);

        /// <summary>The controls made on this window, in the order they were made.</summary>
        public IList<Control> Controls => aControls;

        internal void __AddControl(Control c) { if (!aControls.Contains(c)) aControls.Add(c); }
        internal void __RemoveControl(Control c) => aControls.Remove(c);

        /// <summary>The container the window's controls are put in.</summary>
        public virtual WF.Control ClientContainer => WinFormsControl;

        // ---- appearance ----
        public virtual __Usual Caption
        {
            get => WinFormsControl.Text;
            set { if (!WinFormsControl.IsDisposed) WinFormsControl.Text = IsNil(value) ? "" : AsString(value); }
        }

        public virtual __Usual HyperLabel
        {
            get => oHyperLabel;
            set
            {
                oHyperLabel = value;
                if (__Usual.ToObject(value) is HyperLabel h && !string.IsNullOrEmpty((string)h.Caption)) Caption = h.Caption;
            }
        }
        public virtual __Usual NameSym => __Usual.ToObject(oHyperLabel) is HyperLabel h ? h.NameSym : (__Usual)new __Symbol(GetType().Name.ToUpperInvariant());

        /// <summary>The size as a Dimension.</summary>
        public virtual __Usual Size
        {
            get { var s = WinFormsControl.Size; return new Dimension(s.Width, s.Height); }
            set { if (__Usual.ToObject(value) is Dimension d) { WinFormsControl.Size = new SD.Size(d.Width, d.Height); lSizeSet = true; } }
        }

        /// <summary>The bottom-left corner as a Point, y counted upward from the bottom of the owner's canvas (the screen for a window without owner).</summary>
        public virtual __Usual Origin
        {
            get
            {
                if (oOrigin != null) return new Point(oOrigin.X, oOrigin.Y);
                SD.Rectangle r = __OwnerCanvas();
                return new Point(WinFormsControl.Left - r.Left, r.Bottom - WinFormsControl.Bottom);
            }
            set
            {
                if (!(__Usual.ToObject(value) is Point p)) return;
                oOrigin = new Point(p.X, p.Y);
                if (WinFormsControl.Visible) __PlaceOrigin();
            }
        }

        /// <summary>Puts the window at the Origin its code gave it.</summary>
        protected void __PlaceOrigin()
        {
            if (oOrigin == null) return;
            SD.Rectangle r = __OwnerCanvas();
            int x = r.Left + oOrigin.X, y = r.Bottom - oOrigin.Y - WinFormsControl.Height;
            if (WinFormsControl.Parent is WF.MdiClient)
            {
                // a window in the main window keeps its title bar and buttons there: one taller or wider (laid out here) than the room its Origin leaves opens at the top, or as far right as it fits
                x = Math.Max(Math.Min(x, r.Right - WinFormsControl.Width), r.Left);
                y = Math.Max(y, r.Top);
            }
            WinFormsControl.Location = new SD.Point(x, y);
            oOrigin = null;
        }

        /// <summary>The owner's canvas where the window's Location counts: the client area holding it (the main window's for a window in it), else its owner's on the screen (a shell's between its bars), else the screen.</summary>
        private SD.Rectangle __OwnerCanvas()
        {
            WF.Control o = (oParent as Window)?.WinFormsControl;
            if (WinFormsControl.Parent != null) return WinFormsControl.Parent.ClientRectangle;
            if (o is WF.Form f && f.IsMdiContainer) foreach (WF.Control m in f.Controls) if (m is WF.MdiClient) o = m;
            return o != null ? o.RectangleToScreen(o.ClientRectangle) : WF.Screen.PrimaryScreen.WorkingArea;
        }

        /// <summary>The client area as a BoundingBox from (0, 0).</summary>
        public virtual __Usual CanvasArea
        {
            get { var s = WinFormsControl.ClientSize; return new BoundingBox(new Point(0, 0), new Dimension(s.Width, s.Height)); }
        }

        public virtual __Usual Pointer
        {
            get => oPointer;
            set { oPointer = value; if (__Usual.ToObject(value) is Pointer p) WinFormsControl.Cursor = p.Cursor; }
        }

        public virtual __Usual Icon
        {
            get => oIcon;
            set => oIcon = value;
        }
        public virtual __Usual IconSm
        {
            get => oIcon;
            set => oIcon = value;
        }

        public virtual __Usual Font
        {
            get => oFont;
            set { oFont = __Usual.ToObject(value) as Font; if (oFont != null) WinFormsControl.Font = oFont.WinFormsFont; }
        }

        public virtual __Usual Background
        {
            get => oBackground;
            set { oBackground = value; if (__Usual.ToObject(value) is Brush b) WinFormsControl.BackColor = b.WinFormsColor; }
        }

        public virtual __Usual HelpDisplay
        {
            get => oHelpDisplay;
            set => oHelpDisplay = value;
        }

        public virtual __Usual Cargo
        {
            get => uCargo;
            set => uCargo = value;
        }

        // ---- menu, tool bar, status bar ----
        public virtual __Usual Menu
        {
            get => oMenu;
            set
            {
                oMenu = value;
                if (__Usual.ToObject(value) is Menu m)
                {
                    m.__Attach(this);
                    if (!IsNil(m.ToolBar)) ToolBar = m.ToolBar;
                }
            }
        }

        public virtual __Usual ToolBar
        {
            get => oToolBar;
            set
            {
                oToolBar = value;
                if (__Usual.ToObject(value) is ToolBar t) t.__Attach(this);
            }
        }

        public virtual __Usual StatusBar
        {
            get => oStatusBar;
            set
            {
                oStatusBar = value;
                if (__Usual.ToObject(value) is StatusBar s) s.__Attach(this);
            }
        }

        [ClipperCallingConvention(new string[] { "lEnable" })]
        public virtual __Usual EnableStatusBar(params __Usual[] args)
        {
            bool on = args == null || args.Length == 0 || IsNil(args[0]) || (bool)args[0];
            if (on && IsNil(oStatusBar)) StatusBar = new StatusBar(this);
            if (__Usual.ToObject(oStatusBar) is StatusBar s) s.WinFormsControl.Visible = on;
            return oStatusBar;
        }

        [ClipperCallingConvention(new string[] { "uText", "nType" })]
        public virtual __Usual StatusMessage(params __Usual[] args)
        {
            if (__Usual.ToObject(oStatusBar) is StatusBar s && args != null && args.Length >= 1)
                s.SetText(args[0]);
            return __Usual._NIL;
        }

        // ---- showing and closing ----
        /// <summary>Decides, on the first Show, where the form lives: in a shell (MDI child), owned by its owner's form, or on its own.</summary>
        protected virtual void Place()
        {
            if (lPlaced || lEmbedded) return;
            lPlaced = true;
            WF.Form f = Form;
            if (f == null) return;
            ShellWindow shell = null;
            for (object o = oParent; o is Window w; o = w.oParent)
                if (w is ShellWindow s) { shell = s; break; }
            if (this is ChildAppWindow && shell != null && !(oParent is DialogWindow))
            {
                // a form whose window was made before (a grid makes its window in its constructor) drops it first: Mono's
                // remaking it for the new parent left the grid's first window on it, never painted, keeping what covered it
                if (f.IsHandleCreated && f is GuiHostForm g) g.__DropHandle();
                f.MdiParent = shell.Form;
                return;
            }
            if (oParent is Window ow && ow.Form != null && !ow.Form.IsMdiContainer && ow.Form.TopLevel) f.Owner = ow.Form;
            else if (oParent is Window ow2 && ow2.Form != null && ow2.Form.MdiParent != null) f.Owner = ow2.Form.MdiParent;
            else if (shell != null) f.Owner = shell.Form;
        }

        /// <summary>Makes the form a child control of the given WinForms control (a sub-window or a tab page).</summary>
        public virtual void __Embed(WF.Control host)
        {
            WF.Form f = Form;
            lEmbedded = true;
            if (f != null)
            {
                if (f.IsHandleCreated && f is GuiHostForm g) g.__DropHandle();
                f.MdiParent = null;
                f.TopLevel = false;
                f.FormBorderStyle = WF.FormBorderStyle.None;
            }
            WinFormsControl.Parent = host;
        }

        /// <summary>kShowState: 0 normal, 1 maximised, 2 minimised, 3 centred.</summary>
        [ClipperCallingConvention(new string[] { "kShowState" })]
        public virtual __Usual Show(params __Usual[] args)
        {
            int k = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : 0;
            Place();
            __LayOutOnShow();
            __PlaceOrigin();
            WF.Control c = WinFormsControl;
            if (k == 3) Center();
            WF.Control oShowing = __Showing;
            __Showing = oShowing ?? c;
            try
            {
                c.Visible = true;
                if (c is WF.Form f)
                {
                    if (k == 1) f.WindowState = WF.FormWindowState.Maximized;
                    else if (k == 2) f.WindowState = WF.FormWindowState.Minimized;
                    else if (f.WindowState == WF.FormWindowState.Minimized) f.WindowState = WF.FormWindowState.Normal;
                    if (!lEmbedded) f.Activate();
                }
            }
            finally
            {
                __Showing = oShowing;
            }
            App.__NoteShown(this);
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Hide(params __Usual[] args)
        {
            if (oWFControl != null) oWFControl.Visible = false;
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Center(params __Usual[] args)
        {
            WF.Control c = WinFormsControl;
            SD.Size area = c.Parent != null ? c.Parent.ClientSize
                : (c is WF.Form f && f.MdiParent != null ? f.MdiParent.ClientSize : WF.Screen.PrimaryScreen.WorkingArea.Size);
            c.Location = new SD.Point(Math.Max(0, (area.Width - c.Width) / 2), Math.Max(0, (area.Height - c.Height) / 2));
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual IsVisible(params __Usual[] args) => oWFControl != null && !oWFControl.IsDisposed && oWFControl.Visible;

        [ClipperCallingConvention(new string[] { })]
        public virtual bool IsIconic(params __Usual[] args) => oWFControl is WF.Form f && f.WindowState == WF.FormWindowState.Minimized;

        [ClipperCallingConvention(new string[] { })]
        public virtual bool IsZoomed(params __Usual[] args) => oWFControl is WF.Form f && f.WindowState == WF.FormWindowState.Maximized;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SetFocus(params __Usual[] args)
        {
            if (oWFControl is WF.Form f && f.TopLevel) f.Activate();
            else if (oWFControl is WF.Form mf && mf.MdiParent != null) mf.Activate();
            else oWFControl?.Focus();
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Enable(params __Usual[] args) { WinFormsControl.Enabled = true; return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Disable(params __Usual[] args) { WinFormsControl.Enabled = false; return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { "lEnable" })]
        public virtual __Usual EnableMinBox(params __Usual[] args)
        {
            if (Form != null) Form.MinimizeBox = args == null || args.Length == 0 || IsNil(args[0]) || (bool)args[0];
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "lEnable" })]
        public virtual __Usual EnableMaxBox(params __Usual[] args)
        {
            if (Form != null) Form.MaximizeBox = args == null || args.Length == 0 || IsNil(args[0]) || (bool)args[0];
            return __Usual._NIL;
        }

        /// <summary>Closes the window: QueryClose is asked first.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual EndWindow(params __Usual[] args)
        {
            if (oWFControl is WF.Form f && !f.IsDisposed) f.Close();
            else Destroy();
            return __Usual._NIL;
        }

        /// <summary>The window is closing (oEvent given); called by the program itself, it closes the window.</summary>
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Close(params __Usual[] args)
        {
            if (!lClosing && !lDestroyed && oWFControl is WF.Form f && !f.IsDisposed) f.Close();
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args)
        {
            if (lDestroyed) return __Usual._NIL;
            lDestroyed = true;
            foreach (Control c in aControls.ToArray()) c.__OwnerDestroyed();
            // a form that is closing is disposed by WinForms itself
            if (oWFControl != null && !oWFControl.IsDisposed && !lClosing) oWFControl.Dispose();
            App.__NoteClosed(this);
            return __Usual._NIL;
        }

        // ---- init hooks ----
        [ClipperCallingConvention(new string[] { "oOwner", "iCtlID", "oServer", "uExtra" })]
        public virtual __Usual PreInit(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { "oOwner", "iCtlID", "oServer", "uExtra" })]
        public virtual __Usual PostInit(params __Usual[] args) => __Usual._NIL;

        // ---- events the program answers ----
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Dispatch(params __Usual[] args)
        {
            EventReturnValue = __Usual._NIL;
            return 0;
        }

        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Activate(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual DeActivate(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual QueryClose(params __Usual[] args) => true;
        [ClipperCallingConvention(new string[] { "oResizeEvent" })]
        public virtual __Usual Resize(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oMoveEvent" })]
        public virtual __Usual Move(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oExposeEvent" })]
        public virtual __Usual Expose(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oMouseEvent" })]
        public virtual __Usual MouseButtonDown(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oMouseEvent" })]
        public virtual __Usual MouseButtonUp(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oMouseEvent" })]
        public virtual __Usual MouseButtonDoubleClick(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oKeyEvent" })]
        public virtual __Usual KeyDown(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oKeyEvent" })]
        public virtual __Usual KeyUp(params __Usual[] args) => __Usual._NIL;

        /// <summary>A push button, check box or radio button was clicked.</summary>
        [ClipperCallingConvention(new string[] { "oControlEvent" })]
        public virtual __Usual ButtonClick(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oControlEvent" })]
        public virtual __Usual ButtonDoubleClick(params __Usual[] args) => __Usual._NIL;
        /// <summary>The text of an edit or combo box changed.</summary>
        [ClipperCallingConvention(new string[] { "oControlEvent" })]
        public virtual __Usual EditChange(params __Usual[] args) => __Usual._NIL;
        /// <summary>An edit got or lost the focus.</summary>
        [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
        public virtual __Usual EditFocusChange(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oControlFocusChangeEvent" })]
        public virtual __Usual ControlFocusChange(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oControlEvent" })]
        public virtual __Usual ListBoxSelect(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oControlEvent" })]
        public virtual __Usual ListBoxClick(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oListViewColumnClickEvent" })]
        public virtual __Usual ListViewColumnClick(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oListViewMouseEvent" })]
        public virtual __Usual ListViewMouseButtonDoubleClick(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oListViewMouseEvent" })]
        public virtual __Usual ListViewMouseButtonDown(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oListViewItemEvent" })]
        public virtual __Usual ListViewItemChanged(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oListViewKeyEvent" })]
        public virtual __Usual ListViewKeyDown(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oControlNotifyEvent" })]
        public virtual __Usual TabSelect(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oDateTimeSelectionEvent" })]
        public virtual __Usual DateTimeSelectionChanged(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oScrollEvent" })]
        public virtual __Usual VerticalScroll(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oScrollEvent" })]
        public virtual __Usual HorizontalScroll(params __Usual[] args) => __Usual._NIL;

        /// <summary>
        /// A menu item or tool bar button was chosen: the method named after the item's name symbol
        /// is called when the window has it (else the active child window of a shell, if it has it).
        /// </summary>
        [ClipperCallingConvention(new string[] { "oMenuCommandEvent" })]
        public virtual __Usual MenuCommand(params __Usual[] args)
        {
            var e = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) as MenuCommandEvent : null;
            if (e == null) return __Usual._NIL;
            string name = e.__Name;
            if (string.IsNullOrEmpty(name)) return __Usual._NIL;
            if (IsMethod(this, name)) return Send(this, name);
            if (this is ShellWindow sw && __Usual.ToObject(sw.GetActiveChild()) is Window child && IsMethod(child, name)) return Send(child, name);
            return __Usual._NIL;
        }

        /// <summary>The form was asked to handle a menu item id (menu click or tool bar button) of the menu m (else its own).</summary>
        internal void __MenuSelect(int id, Menu m = null)
        {
            MenuCommand(new MenuCommandEvent(this, m ?? __Usual.ToObject(oMenu) as Menu, id));
        }
    }

    /// <summary>The WinForms form behind a VO window: its messages go to the VO window's Dispatch.</summary>
    public class GuiHostForm : WF.Form
    {
        /// <summary>
        /// A form inside another control (a tab page, a sub-window) is made inside it: the controls
        /// holding it are made first, from the top down (a window made before its holder's would
        /// stand alone on the screen).
        /// </summary>
        protected override void CreateHandle()
        {
            var aUp = new List<WF.Control>();
            for (WF.Control p = TopLevel ? null : Parent; p != null && !p.IsHandleCreated; p = p.Parent) aUp.Insert(0, p);
            foreach (WF.Control p in aUp) p.Handle.ToString();
            if (!IsHandleCreated) base.CreateHandle();
        }

        /// <summary>Drops the form's window (made while it stood alone); it is made again inside its holder when needed.</summary>
        internal void __DropHandle() => DestroyHandle();
        protected override void WndProc(ref WF.Message m)
        {
            if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m);
        }
    }
}
