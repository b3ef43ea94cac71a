// Stand-in for VOGUIClasses: the controls on their WinForms counterparts: edits (SingleLineEdit,
// MultiLineEdit, RichEdit), buttons (PushButton, CheckBox, RadioButton), RadioButtonGroup,
// GroupBox, FixedText, ListBox, ComboBox, ProgressBar, DateTimePicker, scroll bars. Each WinForms
// control is a small subclass whose messages go to the VO object's Dispatch (GuiDispatch.Route).
using System;
using System.Collections;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    // ---- the WinForms controls behind the VO ones ----
    public class GuiHostTextBox : WF.TextBox { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostRichTextBox : WF.RichTextBox { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostButton : WF.Button
    {
        protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); }

        /// <summary>Mono draws no caption whose line is as high as the button less its borders (10 points on a 24-high button); Windows does, so it is drawn here.</summary>
        protected override void OnPaint(WF.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Font.Height >= Height - 8) WF.TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : System.Drawing.SystemColors.GrayText, WF.TextFormatFlags.HorizontalCenter | WF.TextFormatFlags.VerticalCenter | WF.TextFormatFlags.SingleLine);
        }
    }
    public class GuiHostCheckBox : WF.CheckBox { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostRadioButton : WF.RadioButton
    {
        /// <summary>The buttons of its RadioButtonGroup: a click presses it and releases them, whatever other buttons share the window.</summary>
        internal ArrayList Group;
        /// <summary>Mono's base turns a button without AutoCheck over before its Click event, so the group's buttons are released first and the click presses this one.</summary>
        protected override void OnClick(EventArgs e) { if (Group != null) foreach (RadioButton rb in Group) rb.Pressed = false; base.OnClick(e); }
        protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); }
    }
    public class GuiHostLabel : WF.Label { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostGroupBox : WF.GroupBox { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostListBox : WF.ListBox { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostComboBox : WF.ComboBox
    {
        protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); }
        /// <summary>Mono's edit of a combo box drops the chosen item on any character it is given, Enter's too, which changes no text: Enter's is kept from it, so an item chosen by the arrow keys and Enter stays chosen, as one chosen by the mouse.</summary>
        protected override bool ProcessKeyPreview(ref WF.Message m) => m.Msg == 0x0102 && (int)m.WParam == 13 || base.ProcessKeyPreview(ref m);
    }
    public class GuiHostProgressBar : WF.ProgressBar { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostDateTimePicker : WF.DateTimePicker { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostVScrollBar : WF.VScrollBar { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }

    // ---- edits ----
    /// <summary>
    /// An edit. Value gives the text as the type of its FieldSpec (N, D, L) or of the last value
    /// put in; a Picture formats numbers put in, "@!" keeps the text in upper case, and a template
    /// ("99/99/9999") is typed over.
    /// </summary>
    public partial class Edit : TextControl
    {
        protected __Usual uPicture;

        public Edit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public Edit(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostTextBox();

        private WF.TextBoxBase Box => WinFormsControl as WF.TextBoxBase;

        /// <summary>An edit's caption is its HyperLabel's, shown beside it; its own text is its value.</summary>
        public override __Usual Caption
        {
            get => __Usual.ToObject(oHyperLabel) is HyperLabel h ? h.Caption : (__Usual)"";
            set
            {
                if (__Usual.ToObject(oHyperLabel) is HyperLabel h) h.Caption = value;
                if (__CaptionLabel == null) return;
                // the label beside grows to the left as far as a longer caption needs
                __CaptionLabel.Text = IsNil(value) ? "" : AsString(value);
                int nWidth = WF.TextRenderer.MeasureText(__CaptionLabel.Text, __CaptionLabel.Font).Width;
                if (nWidth > __CaptionLabel.Width) __CaptionLabel.Bounds = new SD.Rectangle(__CaptionLabel.Right - nWidth, __CaptionLabel.Top, nWidth, __CaptionLabel.Height);
            }
        }

        public virtual bool ReadOnly
        {
            get => Box != null && Box.ReadOnly;
            set { if (Box != null) Box.ReadOnly = value; }
        }

        /// <summary>The picture; its function "!" ("@!") keeps the text typed or put in in upper case, and a template after it ("99/99/9999") is typed over.</summary>
        public virtual __Usual Picture
        {
            get => uPicture;
            set
            {
                uPicture = value;
                if (Box == null) return;
                Box.TextChanged -= UpperCase;
                Box.KeyPress -= OverType;
                if (IsString(value) && ((string)value).StartsWith("@") && ((string)value).Split(' ')[0].Contains("!")) Box.TextChanged += UpperCase;
                if (Template.Length > 0) Box.KeyPress += OverType;
            }
        }

        /// <summary>The picture's template: the picture less its function ("@! 999" gives "999").</summary>
        private string Template => !IsString(uPicture) ? "" : ((string)uPicture).StartsWith("@") ? ((string)uPicture + " ").Substring(((string)uPicture + " ").IndexOf(' ') + 1) : (string)uPicture;

        /// <summary>A key typed in a template takes the place of the character at the caret, and the caret steps over the template's literal characters ("/") after it; a "9" takes a digit only, so a "/" typed after the caret stepped over the template's is passed over.</summary>
        private void OverType(object sender, WF.KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            if (Box.SelectionStart < Template.Length && Template[Box.SelectionStart] == '9' && !char.IsDigit(e.KeyChar)) { e.Handled = true; return; }
            if (Box.SelectionLength == 0 && Box.SelectionStart < Box.TextLength) Box.SelectionLength = 1;
            Box.SelectedText = e.KeyChar.ToString();
            e.Handled = true;
            while (Box.SelectionStart < Math.Min(Box.TextLength, Template.Length) && "9#ANXLY!*$".IndexOf(Template[Box.SelectionStart]) < 0) Box.Select(Box.SelectionStart + 1, 0);
        }

        private void UpperCase(object sender, EventArgs e)
        {
            string t = Box.Text.ToUpperInvariant();
            if (t == Box.Text) return;
            int n = Box.SelectionStart;
            Box.Text = t;
            Box.SelectionStart = n;
        }

        public virtual __Usual TextLimit
        {
            get => Box?.MaxLength ?? 0;
            set { if (Box != null) Box.MaxLength = (int)value <= 0 ? 32767 : (int)value; }
        }

        private string ValType()
        {
            if (__Usual.ToObject(oFieldSpec) is FieldSpec fs) return (string)fs.ValType;
            if (IsNumeric(uValue)) return "N";
            if (IsDate(uValue)) return "D";
            if (IsLogic(uValue)) return "L";
            return "C";
        }

        /// <summary>The text; with a character FieldSpec it is given at the field's width, as the field holds it.</summary>
        public override string TextValue
        {
            get => __Usual.ToObject(oFieldSpec) is FieldSpec fs && (string)fs.ValType == "C" ? PadR(base.TextValue, (int)fs.Length) : base.TextValue;
            set => base.TextValue = value;
        }

        public override __Usual Value
        {
            get
            {
                string t = WinFormsControl.Text;
                switch (ValType())
                {
                    case "N": return Val(t.Trim());
                    case "D": return CToD(t.Trim());
                    case "L": t = t.Trim().ToUpperInvariant(); return t == "T" || t == "Y" || t == ".T." || t == "TRUE";
                }
                return TextValue;
            }
            set
            {
                uValue = value;
                lChanged = true;
                string pic = IsString(uPicture) ? (string)uPicture : "";
                string t;
                if (IsNil(value)) t = "";
                else if (pic.Length > 0 && !IsString(value)) t = Transform(value, pic);
                else if (IsNumeric(value)) t = AsString(value).Trim();
                else if (IsDate(value)) t = DToC((__Date)value);
                else if (IsLogic(value)) t = (bool)value ? "T" : "F";
                else t = AsString(value);
                WinFormsControl.Text = t;
            }
        }

        /// <summary>The selected text as start and finish; a finish of -1 runs to the end, a start of -1 removes the selection and leaves the caret where it is (as EM_SETSEL).</summary>
        public virtual __Usual Selection
        {
            get
            {
                if (Box == null) return new Selection(0, 0);
                return new Selection(Box.SelectionStart, Box.SelectionStart + Box.SelectionLength);
            }
            set
            {
                if (Box == null || !(__Usual.ToObject(value) is Selection s)) return;
                if (s.Start < 0) s = new Selection(Box.SelectionStart + Box.SelectionLength, Box.SelectionStart + Box.SelectionLength);
                int start = Math.Min(s.Start, Box.TextLength);
                int finish = s.Finish < 0 ? Box.TextLength : Math.Min(s.Finish, Box.TextLength);
                Box.Select(start, Math.Max(0, finish - start));
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Copy(params __Usual[] args) { Box?.Copy(); return __Usual._NIL; }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Cut(params __Usual[] args) { Box?.Cut(); return __Usual._NIL; }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Paste(params __Usual[] args) { Box?.Paste(); return __Usual._NIL; }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Undo(params __Usual[] args) { Box?.Undo(); return __Usual._NIL; }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Clear(params __Usual[] args) { if (Box != null) Box.SelectedText = ""; return __Usual._NIL; }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SelectAll(params __Usual[] args) { Box?.SelectAll(); return __Usual._NIL; }
    }

    public partial class SingleLineEdit : Edit
    {
        protected bool lOverWrite;
        public SingleLineEdit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public SingleLineEdit(params __Usual[] args) : base(args) { }

        public virtual __Usual OverWrite
        {
            get => lOverWrite;
            set => lOverWrite = IsLogic(value) ? (bool)value : (IsNumeric(value) && (int)value != 0);
        }
    }

    public partial class MultiLineEdit : Edit
    {
        public MultiLineEdit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public MultiLineEdit(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostTextBox { Multiline = true, ScrollBars = WF.ScrollBars.Vertical, AcceptsReturn = true };
    }

    public partial class RichEdit : MultiLineEdit
    {
        public RichEdit() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public RichEdit(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostRichTextBox();

        /// <summary>A text in RTF ("{\rtf ...") is shown formatted.</summary>
        public override __Usual Value
        {
            get => base.Value;
            set
            {
                if (IsString(value) && ((string)value).StartsWith("{\\rtf", StringComparison.Ordinal) && WinFormsControl is WF.RichTextBox rb)
                {
                    uValue = value;
                    lChanged = true;
                    rb.Rtf = (string)value;
                }
                else base.Value = value;
            }
        }
    }

    // ---- buttons ----
    public partial class Button : TextControl
    {
        public Button() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public Button(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostButton();

        /// <summary>Whether the button is checked (check boxes and radio buttons; a push button never is).</summary>
        public virtual bool Checked
        {
            get => false;
            set { }
        }
    }

    /// <summary>A push button: a click calls the owner window's method of the button's name, else ButtonClick.</summary>
    public partial class PushButton : Button
    {
        public PushButton() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public PushButton(params __Usual[] args) : base(args) { }

        /// <summary>Clicks the button as the user would.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Click(params __Usual[] args) { GuiDispatch.PushButtonClicked(this); return __Usual._NIL; }

        /// <summary>Makes the button the default one of its form (Enter clicks it).</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SetDefault(params __Usual[] args)
        {
            if (WinFormsControl.FindForm() is WF.Form f) f.AcceptButton = (WF.IButtonControl)WinFormsControl;
            return __Usual._NIL;
        }
    }

    public partial class CheckBox : Button
    {
        public CheckBox() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public CheckBox(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostCheckBox();

        public override bool Checked
        {
            get => ((WF.CheckBox)WinFormsControl).Checked;
            set => ((WF.CheckBox)WinFormsControl).Checked = value;
        }

        public override __Usual Value
        {
            get => Checked;
            set { Checked = IsLogic(value) ? (bool)value : !IsNil(value) && !(IsNumeric(value) && (int)value == 0); uValue = value; lChanged = true; }
        }
    }

    public partial class RadioButton : Button
    {
        protected __Usual uButtonValue;
        public RadioButton() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public RadioButton(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostRadioButton { AutoCheck = true };

        public virtual bool Pressed
        {
            get => ((WF.RadioButton)WinFormsControl).Checked;
            set => ((WF.RadioButton)WinFormsControl).Checked = value;
        }

        public override bool Checked
        {
            get => Pressed;
            set => Pressed = value;
        }

        public override __Usual Value
        {
            get => Pressed;
            set { Pressed = IsLogic(value) ? (bool)value : !IsNil(value); uValue = value; lChanged = true; }
        }

        /// <summary>The value the button stands for in its RadioButtonGroup.</summary>
        public virtual __Usual ButtonValue
        {
            get => uButtonValue;
            set => uButtonValue = value;
        }
    }

    /// <summary>A group box around radio buttons: its Value is the ButtonValue of the pressed one.</summary>
    public partial class RadioButtonGroup : GroupBox
    {
        protected readonly ArrayList aButtons = new ArrayList();
        public RadioButtonGroup() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public RadioButtonGroup(params __Usual[] args) : base(args) { }

        /// <summary>aRadioGroup: an array of {oRadioButton, uValue} pairs.</summary>
        [ClipperCallingConvention(new string[] { "aRadioGroup" })]
        public virtual __Usual FillUsing(params __Usual[] args)
        {
            aButtons.Clear();
            if (args == null || args.Length < 1 || !IsArray(args[0])) return __Usual._NIL;
            foreach (__Usual pair in ((__Array)args[0]).ToArray())
            {
                if (!IsArray(pair)) continue;
                __Array p = (__Array)pair;
                if (__Usual.ToObject(p[0]) is RadioButton rb)
                {
                    rb.ButtonValue = p.Length > 1 ? p[1] : __Usual._NIL;
                    aButtons.Add(rb);
                    // The group, not the window, ties the buttons: another group's button leaves them as they are.
                    if (rb.WinFormsControl is GuiHostRadioButton h)
                    {
                        h.AutoCheck = false;
                        h.Group = aButtons;
                    }
                }
            }
            return __Usual._NIL;
        }

        public override __Usual Value
        {
            get
            {
                foreach (RadioButton rb in aButtons) if (rb.Pressed) return rb.ButtonValue;
                return __Usual._NIL;
            }
            set
            {
                foreach (RadioButton rb in aButtons) rb.Pressed = __Usual.__InexactEquals(rb.ButtonValue, value) && !IsNil(value);
                uValue = value;
                lChanged = true;
            }
        }

        public virtual __Usual Buttons => new __Array(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<RadioButton>(aButtons), b => (__Usual)b)));

        public override __Usual Enable(params __Usual[] args) { foreach (RadioButton rb in aButtons) rb.Enable(); return base.Enable(args); }
        public override __Usual Disable(params __Usual[] args) { foreach (RadioButton rb in aButtons) rb.Disable(); return base.Disable(args); }
        public override __Usual Show(params __Usual[] args) { foreach (RadioButton rb in aButtons) rb.Show(); return base.Show(args); }
        public override __Usual Hide(params __Usual[] args) { foreach (RadioButton rb in aButtons) rb.Hide(); return base.Hide(args); }
    }

    public partial class GroupBox : TextControl
    {
        public GroupBox() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public GroupBox(params __Usual[] args) : base(args)
        {
            // As in Windows, the box lies behind the controls it frames, made before or after it:
            // a control added later to its owner goes in front of it.
            WF.Control g = WinFormsControl, p = g.Parent;
            g.SendToBack();
            if (p != null) p.ControlAdded += (s, e) => { if (g.Parent == p && p.Controls.GetChildIndex(e.Control) > p.Controls.GetChildIndex(g)) p.Controls.SetChildIndex(e.Control, p.Controls.GetChildIndex(g)); };
        }
        protected override WF.Control CreateWinFormsControl() => new GuiHostGroupBox();
    }

    public partial class FixedText : TextControl
    {
        public FixedText() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "cText", "kStyle" })]
        public FixedText(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostLabel();

        public override __Usual Value
        {
            get => WinFormsControl.Text;
            set { WinFormsControl.Text = IsNil(value) ? "" : AsString(value); uValue = value; }
        }
    }

    // ---- list boxes ----
    /// <summary>An item of a list or combo box: its text and the value it stands for.</summary>
    public sealed class GuiListItem
    {
        public string Text;
        public __Usual Value;
        public override string ToString() => Text;
    }

    /// <summary>The common part of ListBox and ComboBox: items with a text and a value (1-based).</summary>
    public partial class BaseListBox : TextControl
    {
        internal bool __Filling;
        public BaseListBox() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public BaseListBox(params __Usual[] args) : base(args) { }

        protected IList Items => WinFormsControl is WF.ComboBox c ? (IList)c.Items : ((WF.ListBox)WinFormsControl).Items;

        protected int SelIndex
        {
            get => WinFormsControl is WF.ComboBox c ? c.SelectedIndex : ((WF.ListBox)WinFormsControl).SelectedIndex;
            set { if (WinFormsControl is WF.ComboBox c) c.SelectedIndex = value; else ((WF.ListBox)WinFormsControl).SelectedIndex = value; }
        }

        /// <summary>cItem, nItemNumber (0 or absent: at the end), uRetValue; returns the item's number.</summary>
        [ClipperCallingConvention(new string[] { "cItem", "nItemNumber", "uRetValue" })]
        public virtual __Usual AddItem(params __Usual[] args)
        {
            var it = new GuiListItem
            {
                Text = args != null && args.Length >= 1 ? AsString(args[0]) : "",
                Value = args != null && args.Length >= 3 && !IsNil(args[2]) ? args[2] : (args != null && args.Length >= 1 ? args[0] : (__Usual)"")
            };
            int pos = args != null && args.Length >= 2 && IsNumeric(args[1]) ? (int)args[1] : 0;
            __Filling = true;
            try
            {
                if (pos <= 0 || pos > Items.Count) { Items.Add(it); return Items.Count; }
                Items.Insert(pos - 1, it);
                return pos;
            }
            finally { __Filling = false; }
        }

        [ClipperCallingConvention(new string[] { "nItemNumber" })]
        public virtual __Usual DeleteItem(params __Usual[] args)
        {
            int n = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : SelIndex + 1;
            if (n < 1 || n > Items.Count) return false;
            Items.RemoveAt(n - 1);
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DeleteAll(params __Usual[] args)
        {
            __Filling = true;
            try { Items.Clear(); if (WinFormsControl is WF.ComboBox c && c.DropDownStyle != WF.ComboBoxStyle.DropDownList) c.Text = ""; }
            finally { __Filling = false; }
            return __Usual._NIL;
        }

        /// <summary>
        /// aContents: an array of texts, or of {text, value} pairs (a server and field names are not
        /// used by the program). The list is emptied first.
        /// </summary>
        [ClipperCallingConvention(new string[] { "aContents", "symField1", "symField2" })]
        public virtual __Usual FillUsing(params __Usual[] args)
        {
            DeleteAll();
            if (args == null || args.Length < 1 || !IsArray(args[0])) return __Usual._NIL;
            foreach (__Usual e in ((__Array)args[0]).ToArray())
            {
                if (IsArray(e))
                {
                    __Array p = (__Array)e;
                    AddItem(p.Length > 0 ? p[0] : (__Usual)"", 0, p.Length > 1 ? p[1] : (p.Length > 0 ? p[0] : (__Usual)""));
                }
                else AddItem(e);
            }
            return __Usual._NIL;
        }

        public virtual __Usual ItemCount => Items.Count;

        public virtual __Usual CurrentItemNo
        {
            get => SelIndex + 1;
            set { int n = (int)value; __Filling = true; try { SelIndex = n >= 1 && n <= Items.Count ? n - 1 : -1; } finally { __Filling = false; } }
        }

        public virtual __Usual CurrentItem => SelIndex >= 0 ? (__Usual)((GuiListItem)Items[SelIndex]).Text : (__Usual)"";

        [ClipperCallingConvention(new string[] { "nItemNumber" })]
        public virtual __Usual GetItem(params __Usual[] args)
        {
            int n = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : SelIndex + 1;
            return n >= 1 && n <= Items.Count ? (__Usual)((GuiListItem)Items[n - 1]).Text : (__Usual)"";
        }

        [ClipperCallingConvention(new string[] { "nItemNumber" })]
        public virtual __Usual GetItemValue(params __Usual[] args)
        {
            int n = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : SelIndex + 1;
            return n >= 1 && n <= Items.Count ? ((GuiListItem)Items[n - 1]).Value : __Usual._NIL;
        }

        /// <summary>cItem, nStart: the number of the first item from nStart on whose text starts with cItem, or 0.</summary>
        [ClipperCallingConvention(new string[] { "cItem", "nStart" })]
        public virtual __Usual FindItem(params __Usual[] args)
        {
            string s = args != null && args.Length >= 1 ? AsString(args[0]) : "";
            int start = args != null && args.Length >= 2 && IsNumeric(args[1]) ? (int)args[1] : 0;
            for (int i = Math.Max(0, start); i < Items.Count; i++)
                if (((GuiListItem)Items[i]).Text.StartsWith(s, StringComparison.OrdinalIgnoreCase)) return i + 1;
            return 0;
        }

        [ClipperCallingConvention(new string[] { "nItemNumber" })]
        public virtual __Usual SelectItem(params __Usual[] args)
        {
            CurrentItemNo = args != null && args.Length >= 1 ? args[0] : (__Usual)0;
            return true;
        }

        /// <summary>The value of the selected item; assigning selects the item of that value.</summary>
        public override __Usual Value
        {
            get => SelIndex >= 0 ? ((GuiListItem)Items[SelIndex]).Value : __Usual._NIL;
            set
            {
                uValue = value;
                int found = -1;
                for (int i = 0; i < Items.Count && found < 0; i++)
                    if (__Usual.__InexactEquals(((GuiListItem)Items[i]).Value, value) && (!IsString(value) || ((string)((GuiListItem)Items[i]).Value).TrimEnd() == ((string)value).TrimEnd())) found = i;
                __Filling = true;
                try { SelIndex = found; } finally { __Filling = false; }
            }
        }

        public override string TextValue
        {
            get => SelIndex >= 0 ? ((GuiListItem)Items[SelIndex]).Text : WinFormsControl.Text;
            set { int n = (int)FindItem(value); if (n > 0) CurrentItemNo = n; else WinFormsControl.Text = value ?? ""; }
        }
    }

    public partial class ListBox : BaseListBox
    {
        public ListBox() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public ListBox(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostListBox { IntegralHeight = false };
    }

    public partial class ComboBox : ListBox
    {
        public ComboBox() { }
        /// <summary>kStyle 2 (BOXDROPDOWNLIST) gives a list the user cannot type in; otherwise the text can be edited.</summary>
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kComboType", "kStyle" })]
        public ComboBox(params __Usual[] args) : base(args)
        {
            if (args != null && args.Length >= 5 && IsNumeric(args[4]) && (int)args[4] == 2)
                ((WF.ComboBox)WinFormsControl).DropDownStyle = WF.ComboBoxStyle.DropDownList;
        }
        protected override WF.Control CreateWinFormsControl() => new GuiHostComboBox();

        public virtual __Usual Editable
        {
            get => ((WF.ComboBox)WinFormsControl).DropDownStyle != WF.ComboBoxStyle.DropDownList;
            set => ((WF.ComboBox)WinFormsControl).DropDownStyle = (bool)value ? WF.ComboBoxStyle.DropDown : WF.ComboBoxStyle.DropDownList;
        }

        public virtual __Usual TextLimit
        {
            get => ((WF.ComboBox)WinFormsControl).MaxLength;
            set => ((WF.ComboBox)WinFormsControl).MaxLength = (int)value;
        }
    }

    // ---- progress bar, date picker, scroll bars ----
    public partial class ProgressBar : Control
    {
        protected Range oRange = new Range(0, 100);
        protected int nUnitSize = 10;

        public ProgressBar() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public ProgressBar(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostProgressBar { Minimum = 0, Maximum = 100 };

        private WF.ProgressBar Bar => (WF.ProgressBar)WinFormsControl;

        public virtual __Usual Range
        {
            get => oRange;
            set
            {
                if (!(__Usual.ToObject(value) is Range r)) return;
                oRange = r;
                Bar.Minimum = Math.Min(r.Min, r.Max);
                Bar.Maximum = Math.Max(r.Min, r.Max);
            }
        }

        public virtual __Usual Position
        {
            get => Bar.Value;
            set => Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, (int)value));
        }

        public virtual __Usual UnitSize
        {
            get => nUnitSize;
            set => nUnitSize = (int)value;
        }

        /// <summary>Moves the bar on by nIncrement (default: UnitSize).</summary>
        [ClipperCallingConvention(new string[] { "nIncrement" })]
        public virtual __Usual Advance(params __Usual[] args)
        {
            int step = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : nUnitSize;
            Position = Bar.Value + step;
            return Bar.Value;
        }
    }

    public partial class DateTimePicker : Control
    {
        public DateTimePicker() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public DateTimePicker(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostDateTimePicker { Format = WF.DateTimePickerFormat.Short };

        private WF.DateTimePicker Picker => (WF.DateTimePicker)WinFormsControl;

        public virtual __Usual SelectedDate
        {
            get => new __Date(Picker.Value.Date);
            set { if (IsDate(value) && !((__Date)value).IsEmpty) Picker.Value = ((__Date)value).ToDateTime().Date + Picker.Value.TimeOfDay; }
        }

        /// <summary>The time as "hh:mm:ss".</summary>
        public virtual __Usual SelectedTime
        {
            get => Picker.Value.ToString("HH:mm:ss");
            set
            {
                if (TimeSpan.TryParse(AsString(value), out TimeSpan t)) Picker.Value = Picker.Value.Date + t;
            }
        }

        public override __Usual Value
        {
            get => SelectedDate;
            set => SelectedDate = value;
        }

        /// <summary>A custom display format, such as "h:mm tt".</summary>
        public virtual __Usual Format
        {
            get => Picker.CustomFormat ?? "";
            set { Picker.Format = WF.DateTimePickerFormat.Custom; Picker.CustomFormat = AsString(value); }
        }
    }

    public partial class ScrollBar : Control
    {
        public ScrollBar() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public ScrollBar(params __Usual[] args) : base(args) { }

        private WF.ScrollBar Bar => (WF.ScrollBar)WinFormsControl;

        public virtual __Usual Range
        {
            get => new Range(Bar.Minimum, Bar.Maximum);
            set { if (__Usual.ToObject(value) is Range r) { Bar.Minimum = Math.Min(r.Min, r.Max); Bar.Maximum = Math.Max(r.Min, r.Max); } }
        }

        public virtual __Usual ThumbPosition
        {
            get => Bar.Value;
            set => Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, (int)value));
        }

        public override __Usual Value
        {
            get => Bar.Value;
            set => ThumbPosition = value;
        }

        public virtual __Usual PageSize
        {
            get => Bar.LargeChange;
            set => Bar.LargeChange = Math.Max(1, (int)value);
        }

        public virtual __Usual UnitSize
        {
            get => Bar.SmallChange;
            set => Bar.SmallChange = Math.Max(1, (int)value);
        }
    }

    public partial class VerticalScrollBar : ScrollBar
    {
        public VerticalScrollBar() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public VerticalScrollBar(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostVScrollBar();
    }
}
