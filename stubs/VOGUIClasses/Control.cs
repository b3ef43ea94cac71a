// Stand-in for VOGUIClasses: Control, the base of the VO controls, and the controls 001 derives
// from. Each VO control holds a real System.Windows.Forms control behind it; Handle() returns
// that control's window handle, and the messages the WinForms control receives go to the VO
// object's Dispatch as Event objects, so that a subclass can answer them (EventReturnValue).
using System;
using XSharp;
using XSharp.Internal;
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
        protected int nControlID;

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
            if (n >= 2 && XSharp.RT.Functions.IsNumeric(args[1])) nControlID = (int)args[1];
            if (n >= 5 && XSharp.RT.Functions.IsString(args[4]) && string.Equals((string)args[4], "static", StringComparison.OrdinalIgnoreCase))
                oWFControl = new WF.Panel { Tag = this };
            WF.Control c = WinFormsControl;
            if (n >= 6 && XSharp.RT.Functions.IsNumeric(args[5])) c.Visible = ((uint)args[5] & 0x10000000u) != 0;  // WS_VISIBLE
            if (n >= 3 && __Usual.ToObject(args[2]) is Point p) c.Location = new System.Drawing.Point(p.X, p.Y);
            if (n >= 4 && __Usual.ToObject(args[3]) is Dimension d) c.Size = new System.Drawing.Size(d.Width, d.Height);
            if (oParent is Control pc) pc.WinFormsControl.Controls.Add(c);
            else if (oParent is Window pw) pw.WinFormsControl.Controls.Add(c);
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
                }
                return oWFControl;
            }
        }

        protected virtual WF.Control CreateWinFormsControl() => new ControlHost(this);

        [ClipperCallingConvention(new string[] { "nHandleType" })]
        public virtual unsafe void* Handle(params __Usual[] args) => (void*)WinFormsControl.Handle;

        public virtual int ControlID => nControlID;
        public virtual __Usual Owner => new __Usual(oParent);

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

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual IsVisible(params __Usual[] args) => oWFControl != null && oWFControl.Visible;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SetFocus(params __Usual[] args) { WinFormsControl.Focus(); return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __Update(params __Usual[] args) { oWFControl?.Update(); return __Usual._NIL; }

        public virtual __Usual Server => __Usual._NIL;

        public virtual __Usual FieldSpec
        {
            get => oFieldSpec;
            set => oFieldSpec = value;
        }

        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Dispatch(params __Usual[] args)
        {
            EventReturnValue = __Usual._NIL;
            return 0;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args)
        {
            if (oWFControl != null && !oWFControl.IsDisposed) oWFControl.Dispose();
            oWFControl = null;
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
        public virtual __Usual FocusChange(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { "oKeyEvent" })]
        public virtual __Usual KeyDown(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DisableTheme(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual PerformValidations(params __Usual[] args) => true;
    }

    /// <summary>The WinForms control behind a VO control: its messages go to the VO object's Dispatch.</summary>
    public class ControlHost : WF.Control
    {
        private readonly Control owner;
        public ControlHost(Control owner) { this.owner = owner; }

        protected override void WndProc(ref WF.Message m)
        {
            var e = new Event(new __Usual(m.HWnd), (uint)m.Msg, (uint)m.WParam.ToInt64(), (int)m.LParam.ToInt64(), new __Usual(owner));
            owner.EventReturnValue = __Usual._NIL;
            owner.Dispatch(new __Usual(e));
            if (!owner.EventReturnValue.IsNil) { m.Result = (IntPtr)(long)owner.EventReturnValue; return; }
            base.WndProc(ref m);
        }
    }

    public partial class CustomControl : Control
    {
        public CustomControl() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public CustomControl(params __Usual[] args) : base(args) { }
    }

    public partial class TextControl : Control
    {
        public TextControl() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public TextControl(params __Usual[] args) : base(args) { }
    }

    public partial class Edit : TextControl
    {
        public Edit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public Edit(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new WF.TextBox();

        public virtual bool ReadOnly
        {
            get => WinFormsControl is WF.TextBoxBase t && t.ReadOnly;
            set { if (WinFormsControl is WF.TextBoxBase t) t.ReadOnly = value; }
        }

        /// <summary>The selected text as start and finish; a finish of -1 runs to the end.</summary>
        public virtual Selection Selection
        {
            get
            {
                if (!(WinFormsControl is WF.TextBoxBase t)) return new Selection(0, 0);
                return new Selection(t.SelectionStart, t.SelectionStart + t.SelectionLength);
            }
            set
            {
                if (!(WinFormsControl is WF.TextBoxBase t) || value == null) return;
                int start = Math.Min(Math.Max(0, value.Start), t.TextLength);
                int finish = value.Finish < 0 ? t.TextLength : Math.Min(value.Finish, t.TextLength);
                t.Select(start, Math.Max(0, finish - start));
            }
        }
    }

    public partial class SingleLineEdit : Edit
    {
        public SingleLineEdit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public SingleLineEdit(params __Usual[] args) : base(args) { }
    }

    public partial class MultiLineEdit : Edit
    {
        public MultiLineEdit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public MultiLineEdit(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new WF.TextBox { Multiline = true };
    }

    public partial class RichEdit : MultiLineEdit
    {
        public RichEdit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public RichEdit(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new WF.RichTextBox();
    }

    public partial class Button : TextControl
    {
        public Button() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public Button(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new WF.Button();
    }

    public partial class CheckBox : Button
    {
        public CheckBox() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public CheckBox(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new WF.CheckBox();

        public override __Usual Value
        {
            get => ((WF.CheckBox)WinFormsControl).Checked;
            set { ((WF.CheckBox)WinFormsControl).Checked = (bool)value; uValue = value; lChanged = true; }
        }
    }
}
