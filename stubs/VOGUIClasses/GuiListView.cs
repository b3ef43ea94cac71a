// Stand-in for VOGUIClasses: ListView with ListViewItem and ListViewColumn on a WinForms ListView
// in details view, and TabControl on a WinForms TabControl whose pages hold the page windows
// (the page window's form lives inside the tab page).
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;

namespace VO
{
    public class GuiHostListView : WF.ListView { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }
    public class GuiHostTabControl : WF.TabControl { protected override void WndProc(ref WF.Message m) { if (!GuiDispatch.Route(Tag, ref m)) base.WndProc(ref m); } }

    /// <summary>A column: its name symbol (HyperLabel) names the values of the items shown in it.</summary>
    public partial class ListViewColumn : GuiObject
    {
        protected int nWidth;
        protected __Usual oHyperLabel;
        internal WF.ColumnHeader __Header;

        public ListViewColumn() { }

        /// <summary>nWidth (in characters), xColumnID (a HyperLabel, symbol or name), kAlignment.</summary>
        [ClipperCallingConvention(new string[] { "nWidth", "xColumnID", "kAlignment" })]
        public ListViewColumn(params __Usual[] args)
        {
            // kAlignment is never read in this stub, so every column keeps the WinForms default
            // left alignment. In VO it sets the column's alignment.
            nWidth = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : 10;
            __Usual id = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
            oHyperLabel = __Usual.ToObject(id) is HyperLabel ? id : (IsNil(id) ? __Usual._NIL : (__Usual)new HyperLabel(id));
        }

        public virtual __Usual HyperLabel
        {
            get => oHyperLabel;
            set => oHyperLabel = value;
        }
        public virtual __Usual NameSym => __Usual.ToObject(oHyperLabel) is HyperLabel h ? h.NameSym : (__Usual)new __Symbol("");
        public virtual __Usual Caption
        {
            get => __Usual.ToObject(oHyperLabel) is HyperLabel h ? h.Caption : (__Usual)"";
            set { if (__Usual.ToObject(oHyperLabel) is HyperLabel h) h.Caption = value; if (__Header != null) __Header.Text = AsString(value); }
        }
        public virtual __Usual Width
        {
            get => nWidth;
            set { nWidth = (int)value; if (__Header != null) __Header.Width = nWidth * 8; }
        }
    }

    /// <summary>An item: per column name a text shown and a value kept.</summary>
    public partial class ListViewItem : GuiObject
    {
        internal readonly Dictionary<string, string> __Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, __Usual> __Values = new Dictionary<string, __Usual>(StringComparer.OrdinalIgnoreCase);
        internal WF.ListViewItem __Item;
        protected int nImage;

        public ListViewItem() { }

        private static string Key(__Usual sym) => IsNil(sym) ? "" : AsString(sym);

        [ClipperCallingConvention(new string[] { "cText", "symColumnName" })]
        public virtual __Usual SetText(params __Usual[] args)
        {
            __Texts[Key(args.Length > 1 ? args[1] : __Usual._NIL)] = args.Length > 0 ? AsString(args[0]) : "";
            (__Item?.ListView?.Tag as ListView)?.__Show(this);
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "symColumnName" })]
        public virtual __Usual GetText(params __Usual[] args)
            => __Texts.TryGetValue(Key(args.Length > 0 ? args[0] : __Usual._NIL), out string t) ? t : "";

        [ClipperCallingConvention(new string[] { "uValue", "symColumnName" })]
        public virtual __Usual SetValue(params __Usual[] args)
        {
            __Values[Key(args.Length > 1 ? args[1] : __Usual._NIL)] = args.Length > 0 ? args[0] : __Usual._NIL;
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "symColumnName" })]
        public virtual __Usual GetValue(params __Usual[] args)
            => __Values.TryGetValue(Key(args.Length > 0 ? args[0] : __Usual._NIL), out __Usual v) ? v : __Usual._NIL;

        /// <summary>The item's number in its list view (1-based), 0 when it is in none.</summary>
        public virtual __Usual ItemIndex => __Item != null && __Item.ListView != null ? __Item.Index + 1 : 0;

        public virtual __Usual ImageIndex
        {
            get => nImage;
            // ImageIndex is only stored. This stub gives the list view no image list, so no icon
            // is shown for the item, unlike VO.
            set => nImage = (int)value;
        }

        public virtual __Usual Selected => __Item != null && __Item.Selected;
    }

    public partial class ListView : TextControl
    {
        protected readonly List<ListViewColumn> aColumns = new List<ListViewColumn>();

        public ListView() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public ListView(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostListView { View = WF.View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };

        private WF.ListView View => (WF.ListView)WinFormsControl;

        [ClipperCallingConvention(new string[] { "oListViewColumn" })]
        public virtual __Usual AddColumn(params __Usual[] args)
        {
            if (!(__Usual.ToObject(args.Length > 0 ? args[0] : __Usual._NIL) is ListViewColumn c)) return false;
            aColumns.Add(c);
            c.__Header = View.Columns.Add(AsString(c.Caption), (int)c.Width * 8);
            foreach (WF.ListViewItem i in View.Items) if (i.Tag is ListViewItem li) __Show(li);
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DeleteAllColumns(params __Usual[] args)
        {
            aColumns.Clear();
            View.Columns.Clear();
            return true;
        }

        /// <summary>The column of a number (1-based) or a name.</summary>
        [ClipperCallingConvention(new string[] { "xColumnID" })]
        public virtual __Usual GetColumn(params __Usual[] args)
        {
            __Usual id = args.Length > 0 ? args[0] : __Usual._NIL;
            if (IsNumeric(id)) { int n = (int)id; return n >= 1 && n <= aColumns.Count ? (__Usual)aColumns[n - 1] : __Usual._NIL; }
            string s = AsString(id);
            foreach (ListViewColumn c in aColumns) if (string.Equals(AsString(c.NameSym), s, StringComparison.OrdinalIgnoreCase)) return c;
            return __Usual._NIL;
        }

        public virtual __Usual ColumnCount => aColumns.Count;

        internal void __Show(ListViewItem li)
        {
            WF.ListViewItem w = li.__Item;
            if (w == null) return;
            var texts = new List<string>();
            foreach (ListViewColumn c in aColumns) texts.Add(li.__Texts.TryGetValue(AsString(c.NameSym), out string t) ? t : "");
            if (texts.Count == 0) texts.Add(li.__Texts.TryGetValue("", out string t0) ? t0 : "");
            w.Text = texts[0];
            while (w.SubItems.Count > 1) w.SubItems.RemoveAt(1);
            for (int k = 1; k < texts.Count; k++) w.SubItems.Add(texts[k]);
        }

        [ClipperCallingConvention(new string[] { "oListViewItem" })]
        public virtual __Usual AddItem(params __Usual[] args)
        {
            if (!(__Usual.ToObject(args.Length > 0 ? args[0] : __Usual._NIL) is ListViewItem li)) return 0;
            li.__Item = new WF.ListViewItem { Tag = li };
            __Show(li);
            View.Items.Add(li.__Item);
            return li.__Item.Index + 1;
        }

        [ClipperCallingConvention(new string[] { "nItem" })]
        public virtual __Usual DeleteItem(params __Usual[] args)
        {
            int n = args.Length > 0 && IsNumeric(args[0]) ? (int)args[0] : 0;
            if (n < 1 || n > View.Items.Count) return false;
            View.Items.RemoveAt(n - 1);
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DeleteAll(params __Usual[] args)
        {
            View.Items.Clear();
            return true;
        }

        public virtual __Usual ItemCount => View.Items.Count;

        [ClipperCallingConvention(new string[] { "nItem" })]
        public virtual __Usual GetItemAttributes(params __Usual[] args)
        {
            int n = args.Length > 0 && IsNumeric(args[0]) ? (int)args[0] : 0;
            return n >= 1 && n <= View.Items.Count ? (__Usual)(ListViewItem)View.Items[n - 1].Tag : __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetSelectedItem(params __Usual[] args)
        {
            // the items' own state: Mono keeps no selected list for a list view not yet shown
            foreach (WF.ListViewItem i in View.Items) if (i.Selected) return (ListViewItem)i.Tag;
            return __Usual._NIL;
        }

        public virtual __Usual SelectedCount => View.SelectedItems.Count;

        [ClipperCallingConvention(new string[] { "nItem" })]
        public virtual __Usual SelectItem(params __Usual[] args)
        {
            int n = args.Length > 0 && IsNumeric(args[0]) ? (int)args[0] : 0;
            if (n < 1 || n > View.Items.Count) return false;
            if (!View.MultiSelect) foreach (WF.ListViewItem i in View.Items) i.Selected = false;
            View.Items[n - 1].Selected = true;
            View.Items[n - 1].Focused = true;
            if (View.Visible) View.Items[n - 1].EnsureVisible();   // (Mono's scrolling of a list not shown throws)
            return true;
        }

        /// <summary>The name of the window's or list view's method that compares two items (-1, 0, 1).</summary>
        protected string cSortRoutine;

        [ClipperCallingConvention(new string[] { "symMethodName" })]
        public virtual __Usual EnableSort(params __Usual[] args)
        {
            cSortRoutine = args.Length > 0 && !IsNil(args[0]) ? AsString(args[0]) : null;
            return true;
        }

        /// <summary>Sorts the items with the sort method (EnableSort, or MySort when the list view has it).</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SortItems(params __Usual[] args)
        {
            string name = cSortRoutine ?? (IsMethod(this, "MySort") ? "MySort" : null);
            if (name == null) return false;
            object target = IsMethod(this, name) ? this : (object)GuiDispatch.OwnerWindow(this);
            var items = new List<WF.ListViewItem>();
            foreach (WF.ListViewItem i in View.Items) items.Add(i);
            items.Sort((a, b) => (int)Send(target, name, (__Usual)(ListViewItem)a.Tag, (__Usual)(ListViewItem)b.Tag));
            View.BeginUpdate();
            View.Items.Clear();
            View.Items.AddRange(items.ToArray());
            View.EndUpdate();
            return true;
        }
    }

    /// <summary>A tab control: each tab holds a page window (AppendTab) and shows it when chosen.</summary>
    public partial class TabControl : TextControl
    {
        protected readonly List<string> aTabNames = new List<string>();
        protected readonly List<object> aPages = new List<object>();

        public TabControl() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public TabControl(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostTabControl();

        private WF.TabControl Tabs => (WF.TabControl)WinFormsControl;

        /// <summary>symTabName, cCaption, xPage (a window: it is put in the tab), nImage.</summary>
        [ClipperCallingConvention(new string[] { "symTabName", "cCaption", "xPage", "nImage" })]
        public virtual __Usual AppendTab(params __Usual[] args) => InsertTab(0, args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 1 ? args[1] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL);

        /// <summary>nPosition (0: at the end), symTabName, cCaption, xPage.</summary>
        [ClipperCallingConvention(new string[] { "nPosition", "symTabName", "cCaption", "xPage", "nImage" })]
        public virtual __Usual InsertTab(params __Usual[] args)
        {
            int pos = args.Length > 0 && IsNumeric(args[0]) ? (int)args[0] : 0;
            string name = args.Length > 1 ? AsString(args[1]) : "";
            string caption = args.Length > 2 && !IsNil(args[2]) ? AsString(args[2]) : name;
            object page = args.Length > 3 ? __Usual.ToObject(args[3]) : null;
            var tp = new WF.TabPage(caption) { Name = name };
            if (pos <= 0 || pos > Tabs.TabPages.Count) { Tabs.TabPages.Add(tp); aTabNames.Add(name); aPages.Add(page); }
            else { Tabs.TabPages.Insert(pos - 1, tp); aTabNames.Insert(pos - 1, name); aPages.Insert(pos - 1, page); }
            if (page is Window w)
            {
                w.__Embed(tp);
                // a page without a caption of its own takes its tab's
                if (w.WinFormsControl.Text.Length == 0) w.WinFormsControl.Text = caption;
                w.WinFormsControl.Dock = WF.DockStyle.Fill;
                if (Tabs.SelectedTab == tp) w.Show();
            }
            return true;
        }

        private int IndexOf(__Usual sym)
        {
            string s = AsString(sym);
            for (int i = 0; i < aTabNames.Count; i++) if (string.Equals(aTabNames[i], s, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        [ClipperCallingConvention(new string[] { "symTabName" })]
        public virtual __Usual SelectTab(params __Usual[] args)
        {
            int i = IndexOf(args.Length > 0 ? args[0] : __Usual._NIL);
            if (i < 0) return false;
            Tabs.SelectedIndex = i;
            __PageSelected();
            return true;
        }

        [ClipperCallingConvention(new string[] { "symTabName" })]
        public virtual __Usual DeleteTab(params __Usual[] args)
        {
            int i = IndexOf(args.Length > 0 ? args[0] : __Usual._NIL);
            if (i < 0) return false;
            Tabs.TabPages.RemoveAt(i);
            aTabNames.RemoveAt(i);
            aPages.RemoveAt(i);
            return true;
        }

        /// <summary>The name symbol of the chosen tab.</summary>
        public virtual __Usual SelectedTab => Tabs.SelectedIndex >= 0 && Tabs.SelectedIndex < aTabNames.Count ? (__Usual)new __Symbol(aTabNames[Tabs.SelectedIndex]) : __Usual._NIL;

        /// <summary>The page window of the chosen tab.</summary>
        public virtual __Usual CurrentPage => Tabs.SelectedIndex >= 0 && Tabs.SelectedIndex < aPages.Count ? new __Usual(aPages[Tabs.SelectedIndex]) : __Usual._NIL;

        [ClipperCallingConvention(new string[] { "symTabName" })]
        public virtual __Usual GetPage(params __Usual[] args)
        {
            int i = IndexOf(args.Length > 0 ? args[0] : __Usual._NIL);
            return i < 0 ? __Usual._NIL : new __Usual(aPages[i]);
        }

        public virtual __Usual TabCount => Tabs.TabPages.Count;

        [ClipperCallingConvention(new string[] { "symTabName", "cCaption" })]
        public virtual __Usual SetTabCaption(params __Usual[] args)
        {
            int i = IndexOf(args.Length > 0 ? args[0] : __Usual._NIL);
            if (i >= 0) Tabs.TabPages[i].Text = args.Length > 1 ? AsString(args[1]) : "";
            return i >= 0;
        }

        /// <summary>As in Windows, its page windows are destroyed with it (their Destroy runs: a grid on a page leaves its server).</summary>
        public override __Usual Destroy(params __Usual[] args)
        {
            foreach (object oPage in aPages) (oPage as Window)?.Destroy();
            return base.Destroy(args);
        }

        /// <summary>Shows the page window of the chosen tab.</summary>
        internal void __PageSelected()
        {
            int i = Tabs.SelectedIndex;
            if (i >= 0 && i < aPages.Count && aPages[i] is Window w && !(bool)w.IsVisible()) w.Show();
        }
    }
}
