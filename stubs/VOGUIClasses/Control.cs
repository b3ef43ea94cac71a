// Stand-in for VOGUIClasses: Control, the base of the VO controls, and the edit and button controls.
// Each VO control holds a real System.Windows.Forms control behind it; Handle() returns that
// control's window handle, and the messages the WinForms control receives go to the VO object's
// Dispatch as Event objects, so that a subclass can answer them (EventReturnValue, or a return of 1).
// A control made on a window registers with it; its WinForms events reach the window's event
// methods (see GuiDispatch). Its name (NameSym) is its HyperLabel's, else the name of the window
// field holding it without the oDC/oCC prefix.
using System;
using System.Reflection;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    public unsafe partial class Control : GuiObject
    {
        protected WF.Control oWFControl;
        protected object oParent;
        /// <summary>The data server the control is linked to.</summary>
        protected DataServer oServer;
        protected __Usual uValue;
        protected object oHlStatus;
        protected __Usual oFieldSpec;
        protected bool lChanged;
        internal bool __HasFocus;
        protected int nControlID;
        protected __Usual oHyperLabel;
        protected Font oFont;
        protected __Usual oBackground;
        protected __Usual oTextColor;
        protected __Usual uOwnerAlignment;
        protected string cToolTip;
        protected string cName;

        /// <summary>The value Dispatch leaves for the window procedure when it handles a message.</summary>
        public __Usual EventReturnValue;

        public Control() { }

        /// <summary>
        /// oOwner, xID, oPoint, oDimension, cRegClass, kStyle: the control is made on its owner at
        /// that place and size (cRegClass "static" makes a plain panel).
        /// </summary>
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cRegClass", "kStyle" })]
        public Control(params __Usual[] args)
        {
            int n = args == null ? 0 : args.Length;
            oParent = n >= 1 ? __Usual.ToObject(args[0]) : null;
            if (n >= 2 && IsNumeric(args[1])) nControlID = (int)args[1];
            if (n >= 5 && !(this is TextControl) && IsString(args[4]) && string.Equals((string)args[4], "static", StringComparison.OrdinalIgnoreCase))
                oWFControl = new GuiHostPanel { Tag = this };
            WF.Control c = WinFormsControl;
            if (n >= 6 && IsNumeric(args[5]) && ((uint)args[5] & 0x10000000u) == 0 && !(this is TextControl)) { c.Visible = false; lHidden = true; }  // no WS_VISIBLE
            if (n >= 3 && __Usual.ToObject(args[2]) is Point p) c.Location = new SD.Point(p.X, p.Y);
            if (n >= 4 && __Usual.ToObject(args[3]) is Dimension d) c.Size = new SD.Size(d.Width, d.Height);
            if (oParent is Control pc) pc.WinFormsControl.Controls.Add(c);
            else if (oParent is Window pw)
            {
                pw.ClientContainer.Controls.Add(c);
                pw.__AddControl(this);
            }
        }

        /// <summary>The WinForms control behind this VO control; made on first use.</summary>
        public WF.Control WinFormsControl
        {
            get
            {
                if (oWFControl == null)
                {
                    oWFControl = CreateWinFormsControl();
                    oWFControl.Tag = this;
                    GuiDispatch.Wire(this, oWFControl);
                }
                return oWFControl;
            }
        }

        protected virtual WF.Control CreateWinFormsControl() => new ControlHost(this);

        [ClipperCallingConvention(new string[] { "nHandleType" })]
        public virtual void* Handle(params __Usual[] args) => (void*)WinFormsControl.Handle;

        public virtual int ControlID => nControlID;
        public virtual __Usual Owner => new __Usual(oParent);

        // ---- name ----
        public virtual __Usual HyperLabel
        {
            get => oHyperLabel;
            set { oHyperLabel = value; cName = null; }
        }

        /// <summary>The control's name: its HyperLabel's, else the owner's field holding it without oDC/oCC.</summary>
        internal string __Name
        {
            get
            {
                if (cName != null) return cName;
                if (__Usual.ToObject(oHyperLabel) is HyperLabel h && !string.IsNullOrEmpty((string)h.Name)) return cName = ((string)h.Name).ToUpperInvariant();
                if (oParent != null)
                {
                    for (Type t = oParent.GetType(); t != null && t != typeof(object); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (!f.FieldType.IsValueType && ReferenceEquals(f.GetValue(oParent), this))
                            {
                                string s = f.Name;
                                if (s.Length > 3 && (s.StartsWith("oDC", StringComparison.Ordinal) || s.StartsWith("oCC", StringComparison.Ordinal))) s = s.Substring(3);
                                return cName = s.ToUpperInvariant();
                            }
                }
                return "";
            }
        }

        public virtual __Usual Name => __Name;
        public virtual __Usual NameSym => new __Symbol(__Name);

        // ---- value ----
        public virtual __Usual Value
        {
            get => uValue;
            set { uValue = value; lChanged = true; }
        }

        public virtual bool Modified { get; set; }

        /// <summary>The text shown in the control.</summary>
        public virtual string TextValue
        {
            get => WinFormsControl.Text;
            set => WinFormsControl.Text = value ?? "";
        }

        public virtual __Usual Caption
        {
            get => WinFormsControl.Text;
            set => WinFormsControl.Text = IsNil(value) ? "" : AsString(value);
        }

        public virtual __Usual FieldSpec
        {
            get => oFieldSpec;
            set => oFieldSpec = value;
        }

        public virtual __Usual Server => oServer == null ? __Usual._NIL : (__Usual)oServer;

        public virtual __Usual Status
        {
            get => new __Usual(oHlStatus);
            set => oHlStatus = __Usual.ToObject(value);
        }

        // ---- place and look ----
        /// <summary>The top-left corner as a Point in the owner's client area.</summary>
        public virtual __Usual Origin
        {
            get { var p = WinFormsControl.Location; return new Point(p.X, p.Y); }
            set
            {
                if (!(__Usual.ToObject(value) is Point p)) return;
                SD.Point was = WinFormsControl.Location;
                WinFormsControl.Location = new SD.Point(p.X, p.Y);
                if (__CaptionLabel != null) __CaptionLabel.Location += new SD.Size(p.X - was.X, p.Y - was.Y);
            }
        }

        public virtual __Usual Size
        {
            get { var s = WinFormsControl.Size; return new Dimension(s.Width, s.Height); }
            set { if (__Usual.ToObject(value) is Dimension d) WinFormsControl.Size = new SD.Size(d.Width, d.Height); }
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

        public virtual __Usual TextColor
        {
            get => oTextColor;
            set { oTextColor = value; if (__Usual.ToObject(value) is Color c) WinFormsControl.ForeColor = c.WinFormsColor; }
        }

        /// <summary>How the control follows its owner's size (kept; the layout stays where it was put).</summary>
        public virtual __Usual OwnerAlignment
        {
            get => uOwnerAlignment;
            set => uOwnerAlignment = value;
        }

        public virtual __Usual ToolTipText
        {
            get => cToolTip ?? "";
            set { cToolTip = IsNil(value) ? "" : AsString(value); GuiDispatch.SetToolTip(this, cToolTip); }
        }

        // ---- state ----
        // (as with the handle of a destroyed window in Windows, showing, enabling or focusing a
        // control of a closed window does nothing)
        private bool __Gone => oWFControl != null && oWFControl.IsDisposed;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Show(params __Usual[] args) { if (__Gone) return __Usual._NIL; WinFormsControl.Visible = true; lHidden = false; if (__CaptionLabel != null) __CaptionLabel.Visible = true; return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Hide(params __Usual[] args) { if (oWFControl != null) oWFControl.Visible = false; lHidden = true; if (__CaptionLabel != null) __CaptionLabel.Visible = false; return __Usual._NIL; }

        /// <summary>True after Hide (or when made without WS_VISIBLE), until Show.</summary>
        internal bool lHidden;
        /// <summary>The label a plain layout puts beside the control with its caption; it shows and hides with it.</summary>
        internal WF.Control __CaptionLabel;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Enable(params __Usual[] args) { if (!__Gone) WinFormsControl.Enabled = true; return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Disable(params __Usual[] args) { if (!__Gone) WinFormsControl.Enabled = false; return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual IsVisible(params __Usual[] args) => oWFControl != null && oWFControl.Visible;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual IsEnabled(params __Usual[] args) => oWFControl == null || oWFControl.Enabled;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SetFocus(params __Usual[] args) { if (!__Gone) WinFormsControl.Focus(); return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __Update(params __Usual[] args) { oWFControl?.Update(); return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { "kStyle", "lEnable" })]
        public virtual __Usual SetStyle(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { "kExStyle", "lEnable" })]
        public virtual __Usual SetExStyle(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Dispatch(params __Usual[] args)
        {
            EventReturnValue = __Usual._NIL;
            return 0;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args)
        {
            (oParent as Window)?.__RemoveControl(this);
            __CaptionLabel?.Dispose();
            if (oWFControl != null && !oWFControl.IsDisposed) oWFControl.Dispose();
            oWFControl = null;
            return __Usual._NIL;
        }

        /// <summary>
        /// Its window is destroyed: as in Windows, the control is destroyed with it (its Destroy
        /// runs, a grid leaves its server); the window keeps it, and it what it showed, to be read.
        /// </summary>
        internal void __OwnerDestroyed()
        {
            WF.Control c = oWFControl;
            Destroy();
            oWFControl = c;
            (oParent as Window)?.__AddControl(this);
        }

        [ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
        public virtual __Usual FocusChange(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oKeyEvent" })]
        public virtual __Usual KeyDown(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oKeyEvent" })]
        public virtual __Usual KeyUp(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oMouseEvent" })]
        public virtual __Usual MouseButtonDown(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oMouseEvent" })]
        public virtual __Usual MouseButtonUp(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oMouseEvent" })]
        public virtual __Usual MouseButtonDoubleClick(params __Usual[] args) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "oExposeEvent" })]
        public virtual __Usual Expose(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DisableTheme(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual PerformValidations(params __Usual[] args) => true;

        // ---- the data server link of a DataWindow ----
        internal void __LinkServer(DataServer s)
        {
            string name = __Name;
            oServer = name.Length > 0 && s != null && (int)s.FieldPos(new __Symbol(name)) > 0 ? s : null;
        }

        internal void __ReadFromServer()
        {
            if (oServer != null) { Value = oServer.FIELDGET(new __Symbol(__Name)); Modified = false; }
        }

        internal void __WriteToServer()
        {
            if (oServer != null && Modified) { oServer.FIELDPUT(new __Symbol(__Name), Value); Modified = false; }
        }
    }

    /// <summary>The WinForms control behind a plain VO control (CustomControl, the "static" class): its messages go to the VO object's Dispatch.</summary>
    public class ControlHost : WF.Control
    {
        public ControlHost(Control owner) { Tag = owner; SetStyle(WF.ControlStyles.Selectable, true); }
        protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); }

        /// <summary>An arrow key is the control's when its answer to WM_GETDLGCODE (asked as Windows' dialog manager asks) wants the arrows or all keys; else it moves the focus.</summary>
        protected override bool IsInputKey(WF.Keys keyData)
        {
            WF.Keys k = keyData & WF.Keys.KeyCode;
            var m = WF.Message.Create(Handle, 0x0087, (IntPtr)(int)k, IntPtr.Zero);
            return k >= WF.Keys.Left && k <= WF.Keys.Down && GuiDispatch.Route(Tag, ref m) && ((long)m.Result & 5) != 0 || base.IsInputKey(keyData);   // DLGC_WANTARROWS, DLGC_WANTALLKEYS
        }
    }

    public class GuiHostPanel : WF.Panel
    {
        protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); }
    }

    public partial class CustomControl : Control
    {
        public CustomControl() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public CustomControl(params __Usual[] args) : base(args) { }
    }

    /// <summary>A control showing text; the fifth argument of its constructor is the text.</summary>
    public partial class TextControl : Control
    {
        public TextControl() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public TextControl(params __Usual[] args) : base(args)
        {
            if (args != null && args.Length >= 5 && IsString(args[4])) WinFormsControl.Text = (string)args[4];
        }

        /// <summary>The text as the control shows it.</summary>
        public virtual __Usual CurrentText
        {
            get => WinFormsControl.Text;
            set => WinFormsControl.Text = IsNil(value) ? "" : AsString(value);
        }
    }
}
