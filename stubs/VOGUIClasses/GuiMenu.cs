// Stand-in for VOGUIClasses: Menu (a WinForms MenuStrip once a window uses it), ToolBar (a ToolStrip
// whose buttons stand for menu item ids; missing images are blank), StatusBar with StatusBarItem,
// ImageList. Each menu item has an id and a HyperLabel whose name symbol names the window method
// that choosing it calls (Window.MenuCommand); a tool bar button calls the item of its id.
// A menu shown as a popup (ShowAsPopup) is a ContextMenuStrip at the mouse, for its owner's window.
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    public partial class Menu : GuiObject
    {
        protected readonly List<WF.ToolStripItem> aItems = new List<WF.ToolStripItem>();
        protected readonly Dictionary<int, WF.ToolStripMenuItem> aItemsById = new Dictionary<int, WF.ToolStripMenuItem>();
        protected readonly Dictionary<int, HyperLabel> aLabels = new Dictionary<int, HyperLabel>();
        protected readonly List<Menu> aSubMenus = new List<Menu>();
        protected Menu oParentMenu;
        protected Window oWindow;
        protected WF.MenuStrip oStrip;
        protected __Usual oToolBar;
        protected __Usual oAccelerator;

        public Menu() { }

        /// <summary>
        /// The resource id is ignored and the menu starts empty, whereas the library's Menu loads
        /// its items from the menu resource of that id; here the items come only from AppendItem,
        /// InsertItem and RegisterItem.
        /// </summary>
        [ClipperCallingConvention(new string[] { "xResourceID" })]
        public Menu(params __Usual[] args) { }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual PostInit(params __Usual[] args) => __Usual._NIL;

        /// <summary>Releases the menu (a browser's context menu does it when it is destroyed); the WinForms items go with the garbage collector.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args) => __Usual._NIL;

        public virtual __Usual ToolBar
        {
            get => oToolBar;
            set
            {
                oToolBar = value;
                if (oWindow != null) oWindow.ToolBar = value;
            }
        }

        /// <summary>
        /// The accelerator is only stored and no key shortcuts come of it, whereas the library's
        /// menu hands its accelerator table to the window so that the keys choose items.
        /// </summary>
        public virtual __Usual Accelerator
        {
            get => oAccelerator;
            set => oAccelerator = value;
        }

        /// <summary>The root menu's window.</summary>
        internal Window __Window => oParentMenu != null ? oParentMenu.__Window : oWindow;
        internal Menu __Root => oParentMenu != null ? oParentMenu.__Root : this;
        protected WF.ContextMenuStrip oPopup;

        /// <summary>Shows the menu at the mouse as the popup menu of oOwner (a window, or a control of one), whose MenuCommand gets the item chosen.</summary>
        [ClipperCallingConvention(new string[] { "oOwner", "oPoint", "kButton", "kAlignment", "oNotOverlap" })]
        public virtual __Usual ShowAsPopup(params __Usual[] args)
        {
            object o = args.Length > 0 ? __Usual.ToObject(args[0]) : null;
            oWindow = o as Window ?? (o is Control c ? GuiDispatch.OwnerWindow(c) : null);
            if (oPopup == null)
            {
                oPopup = new WF.ContextMenuStrip();
                oPopup.Items.AddRange(aItems.ToArray());
            }
            oPopup.Show(WF.Cursor.Position);
            return true;
        }

        internal void __Attach(Window w)
        {
            oWindow = w;
            var form = w.WinFormsControl as WF.Form;
            if (oStrip == null)
            {
                oStrip = new WF.MenuStrip();
                oStrip.Items.AddRange(aItems.ToArray());
            }
            if (form != null)
            {
                form.Controls.Add(oStrip);
                form.MainMenuStrip = oStrip;
            }
        }

        private WF.ToolStripMenuItem Find(int id)
        {
            if (aItemsById.TryGetValue(id, out WF.ToolStripMenuItem i)) return i;
            foreach (Menu m in aSubMenus) { i = m.Find(id); if (i != null) return i; }
            return null;
        }

        private HyperLabel FindLabel(int id)
        {
            if (aLabels.TryGetValue(id, out HyperLabel h)) return h;
            foreach (Menu m in aSubMenus) { h = m.FindLabel(id); if (h != null) return h; }
            return null;
        }

        internal string __ItemName(int id) { HyperLabel h = FindLabel(id); return h == null ? "" : (string)h.Name; }

        private WF.ToolStripMenuItem MakeItem(int id, string caption)
        {
            var i = new WF.ToolStripMenuItem(caption) { Tag = id };
            i.Click += (s, e) => { if (i.DropDownItems.Count == 0) __Window?.__MenuSelect(id, __Root); };
            return i;
        }

        private void AddTop(WF.ToolStripItem i, int pos)
        {
            if (pos <= 0 || pos > aItems.Count) aItems.Add(i); else aItems.Insert(pos - 1, i);
            if (oStrip != null)
            {
                if (pos <= 0 || pos > oStrip.Items.Count) oStrip.Items.Add(i); else oStrip.Items.Insert(pos - 1, i);
            }
            else if (oParentMenu != null && __Popup != null)
            {
                if (pos <= 0 || pos > __Popup.DropDownItems.Count) __Popup.DropDownItems.Add(i); else __Popup.DropDownItems.Insert(pos - 1, i);
            }
        }

        /// <summary>The item of the parent menu this menu drops down from.</summary>
        internal WF.ToolStripMenuItem __Popup;

        /// <summary>
        /// nItemID, xNewItem: a caption, a HyperLabel (its name symbol names the method called) or a
        /// Menu (a popup; its caption is the third argument). An id of 0 with no item adds a separator.
        /// </summary>
        [ClipperCallingConvention(new string[] { "nItemID", "xNewItem", "cCaption" })]
        public virtual __Usual AppendItem(params __Usual[] args) => InsertItem(0, args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 1 ? args[1] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL);

        /// <summary>nPosition (0: at the end), nItemID, xNewItem, cCaption.</summary>
        [ClipperCallingConvention(new string[] { "nPosition", "nItemID", "xNewItem", "cCaption" })]
        public virtual __Usual InsertItem(params __Usual[] args)
        {
            int pos = args.Length > 0 && IsNumeric(args[0]) ? (int)args[0] : 0;
            int id = args.Length > 1 && IsNumeric(args[1]) ? (int)args[1] : 0;
            object x = args.Length > 2 ? __Usual.ToObject(args[2]) : null;
            __Usual cap = args.Length > 3 ? args[3] : __Usual._NIL;
            if (args.Length > 2 && IsString(args[2])) x = (string)args[2];
            if (x == null && id == 0) { AddTop(new WF.ToolStripSeparator(), pos); return true; }
            if (x is Menu sub)
            {
                var popup = MakeItem(id, IsNil(cap) ? "" : AsString(cap));
                sub.oParentMenu = this;
                sub.__Popup = popup;
                popup.DropDownItems.AddRange(sub.aItems.ToArray());
                aSubMenus.Add(sub);
                if (id != 0) aItemsById[id] = popup;
                AddTop(popup, pos);
                return true;
            }
            HyperLabel h = x as HyperLabel;
            string caption = h != null ? AsString(h.Caption) : (x is string s ? s : (IsNil(cap) ? "" : AsString(cap)));
            var item = MakeItem(id, caption.Replace("\t", "    "));
            aItemsById[id] = item;
            if (h != null) aLabels[id] = h;
            AddTop(item, pos);
            return true;
        }

        /// <summary>nItemID, oHyperLabel: gives the item its label (caption and name); an unknown id is appended.</summary>
        [ClipperCallingConvention(new string[] { "nItemID", "oHyperLabel", "hParentMenu", "nPosition" })]
        public virtual __Usual RegisterItem(params __Usual[] args)
        {
            int id = args.Length > 0 ? (int)args[0] : 0;
            HyperLabel h = args.Length > 1 ? __Usual.ToObject(args[1]) as HyperLabel : null;
            WF.ToolStripMenuItem i = Find(id);
            if (i == null) return AppendItem(id, h);
            if (h != null)
            {
                Menu owner = this;
                foreach (Menu m in aSubMenus) if (m.Find(id) != null) owner = m;
                owner.SetLabel(id, h);
                i.Text = AsString(h.Caption).Replace("\t", "    ");
            }
            return true;
        }

        private void SetLabel(int id, HyperLabel h)
        {
            if (aItemsById.ContainsKey(id)) { aLabels[id] = h; return; }
            foreach (Menu m in aSubMenus) m.SetLabel(id, h);
        }

        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual DeleteItem(params __Usual[] args)
        {
            int id = args.Length > 0 ? (int)args[0] : 0;
            WF.ToolStripMenuItem i = Find(id);
            if (i == null) return false;
            i.Owner?.Items.Remove(i);
            aItems.Remove(i);
            Remove(id);
            return true;
        }

        private void Remove(int id)
        {
            aItemsById.Remove(id);
            aLabels.Remove(id);
            foreach (Menu m in aSubMenus) { m.aItems.Remove(Find(id)); m.Remove(id); }
        }

        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual HyperLabel(params __Usual[] args)
        {
            HyperLabel h = FindLabel(args.Length > 0 ? (int)args[0] : 0);
            return h == null ? __Usual._NIL : (__Usual)h;
        }

        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual CheckItem(params __Usual[] args) { var i = Find(args.Length > 0 ? (int)args[0] : 0); if (i != null) i.Checked = true; return i != null; }
        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual UncheckItem(params __Usual[] args) { var i = Find(args.Length > 0 ? (int)args[0] : 0); if (i != null) i.Checked = false; return i != null; }
        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual EnableItem(params __Usual[] args) { int id = args.Length > 0 ? (int)args[0] : 0; var i = Find(id); if (i != null) i.Enabled = true; (__Usual.ToObject(oToolBar) as ToolBar)?.EnableItem(id); return i != null; }
        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual DisableItem(params __Usual[] args) { int id = args.Length > 0 ? (int)args[0] : 0; var i = Find(id); if (i != null) i.Enabled = false; (__Usual.ToObject(oToolBar) as ToolBar)?.DisableItem(id); return i != null; }

        /// <summary>Whether the item of the id exists and is checked.</summary>
        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual GetItemCheck(params __Usual[] args) { var i = Find(args.Length > 0 ? (int)args[0] : 0); return i != null && i.Checked; }

        /// <summary>Chooses the item of the id as the user would.</summary>
        [ClipperCallingConvention(new string[] { "nItemID" })]
        public virtual __Usual Select(params __Usual[] args) { __Window?.__MenuSelect(args.Length > 0 ? (int)args[0] : 0, __Root); return __Usual._NIL; }
    }

    /// <summary>A list of images of one size (blank images here: the program's image files are missing).</summary>
    public partial class ImageList : GuiObject
    {
        protected int nImages;
        protected Dimension oSize;
        public ImageList() { }
        [ClipperCallingConvention(new string[] { "nImages", "oDimension", "oImage", "wColor", "kStyle" })]
        public ImageList(params __Usual[] args)
        {
            nImages = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : 0;
            oSize = args != null && args.Length >= 2 ? __Usual.ToObject(args[1]) as Dimension : null;
        }
        [ClipperCallingConvention(new string[] { "oImage" })]
        public virtual __Usual Add(params __Usual[] args) => ++nImages;
        public virtual __Usual ImageCount => nImages;
    }

    public class GuiHostToolStrip : WF.ToolStrip { }

    /// <summary>A tool bar: each button stands for a menu item id and, clicked, chooses that item.</summary>
    public partial class ToolBar : Control
    {
        protected __Usual uButtonStyle;
        protected bool lFlat;
        protected __Usual oButtonSize;
        protected readonly Dictionary<int, WF.ToolStripButton> aButtons = new Dictionary<int, WF.ToolStripButton>();
        protected Window oWindow;

        public ToolBar() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "lEnableBands" })]
        public ToolBar(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl() => new GuiHostToolStrip { Dock = WF.DockStyle.Top, ImageScalingSize = new SD.Size(24, 24) };

        private WF.ToolStrip Strip => (WF.ToolStrip)WinFormsControl;

        internal void __Attach(Window w)
        {
            oWindow = w;
            var c = w.WinFormsControl;
            if (Strip.Parent != c) c.Controls.Add(Strip);
        }

        /// <summary>
        /// ButtonStyle and Flat are only stored and do not change how the strip draws its buttons,
        /// unlike the library's tool bar, whose look they set.
        /// </summary>
        public virtual __Usual ButtonStyle { get => uButtonStyle; set => uButtonStyle = value; }
        public virtual __Usual Flat { get => lFlat; set => lFlat = (bool)value; }
        public virtual __Usual ButtonSize
        {
            get => oButtonSize;
            set { oButtonSize = value; if (__Usual.ToObject(value) is Dimension d) Strip.ImageScalingSize = new SD.Size(d.Width, d.Height); }
        }

        /// <summary>
        /// The argument is ignored and no bands are made, so every button of AppendSubItem lands on
        /// the one strip whatever band it names.
        /// </summary>
        [ClipperCallingConvention(new string[] { "lEnable" })]
        public virtual __Usual EnableBands(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { "symBandName", "oPoint", "nWidth" })]
        public virtual __Usual AddSubToolBarBand(params __Usual[] args) => true;

        /// <summary>
        /// The image list is ignored, so the buttons keep the blank images Add gives them, whereas
        /// the library's tool bar draws its buttons from this list.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oImageList", "symType", "symBandName" })]
        public virtual __Usual SetImageList(params __Usual[] args) => __Usual._NIL;

        private WF.ToolStripButton Add(int image, int menuId)
        {
            if (menuId == 0) { Strip.Items.Add(new WF.ToolStripSeparator()); return null; }
            var b = new WF.ToolStripButton { Tag = menuId, DisplayStyle = WF.ToolStripItemDisplayStyle.Image, Image = GuiImages.Blank(Strip.ImageScalingSize) };
            b.Click += (s, e) => (oWindow ?? GuiDispatch.OwnerWindow(this))?.__MenuSelect(menuId);
            Strip.Items.Add(b);
            aButtons[menuId] = b;
            return b;
        }

        /// <summary>symBandName, nImage, nMenuItemID: a button (an image of 0 with no id: a separator).</summary>
        [ClipperCallingConvention(new string[] { "symBandName", "nImage", "nMenuItemID", "nID", "kStyle", "cText" })]
        public virtual __Usual AppendSubItem(params __Usual[] args)
        {
            int image = args.Length > 1 && IsNumeric(args[1]) ? (int)args[1] : 0;
            int id = args.Length > 2 && IsNumeric(args[2]) ? (int)args[2] : 0;
            Add(image, id);
            return true;
        }

        /// <summary>nImage, nMenuItemID: a button (an image of 0 with no id: a separator).</summary>
        [ClipperCallingConvention(new string[] { "nButtonID", "nMenuItemID", "oBmp", "nPosition", "cText" })]
        public virtual __Usual AppendItem(params __Usual[] args)
        {
            int image = args.Length > 0 && IsNumeric(args[0]) ? (int)args[0] : 0;
            int id = args.Length > 1 && IsNumeric(args[1]) ? (int)args[1] : 0;
            var b = Add(image, id);
            if (b != null && args.Length > 4 && IsString(args[4])) b.ToolTipText = (string)args[4];
            return true;
        }

        /// <summary>nImage, nMenuItemID, cText: the tip of the button of that menu item.</summary>
        [ClipperCallingConvention(new string[] { "nButtonID", "nMenuItemID", "cText" })]
        public virtual __Usual AddTipText(params __Usual[] args)
        {
            int id = args.Length > 1 && IsNumeric(args[1]) ? (int)args[1] : 0;
            if (aButtons.TryGetValue(id, out WF.ToolStripButton b)) { b.ToolTipText = args.Length > 2 ? AsString(args[2]) : ""; b.Text = b.ToolTipText; }
            return true;
        }

        [ClipperCallingConvention(new string[] { "nMenuItemID" })]
        public virtual __Usual EnableItem(params __Usual[] args) { if (aButtons.TryGetValue(args.Length > 0 ? (int)args[0] : 0, out WF.ToolStripButton b)) b.Enabled = true; return true; }
        [ClipperCallingConvention(new string[] { "nMenuItemID" })]
        public virtual __Usual DisableItem(params __Usual[] args) { if (aButtons.TryGetValue(args.Length > 0 ? (int)args[0] : 0, out WF.ToolStripButton b)) b.Enabled = false; return true; }
    }

    public class GuiHostStatusStrip : WF.StatusStrip { }

    /// <summary>One part of a status bar, named by a symbol.</summary>
    public partial class StatusBarItem : GuiObject
    {
        protected __Usual symName;
        protected int nWidth;
        public StatusBarItem() { }
        [ClipperCallingConvention(new string[] { "symName", "nWidth", "kStyle", "oIcon" })]
        public StatusBarItem(params __Usual[] args)
        {
            symName = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            nWidth = args != null && args.Length >= 2 && IsNumeric(args[1]) ? (int)args[1] : 100;
        }
        public virtual __Usual NameSym { get => symName; set => symName = value; }
        public virtual __Usual Width { get => nWidth; set => nWidth = (int)value; }
        public virtual __Usual Style { get; set; }
    }

    /// <summary>A status bar: texts shown in named parts (the first part when no name is given).</summary>
    public partial class StatusBar : Control
    {
        protected readonly Dictionary<string, WF.ToolStripStatusLabel> aParts = new Dictionary<string, WF.ToolStripStatusLabel>(StringComparer.OrdinalIgnoreCase);

        public StatusBar() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
        public StatusBar(params __Usual[] args) : base(args) { }
        protected override WF.Control CreateWinFormsControl()
        {
            var s = new GuiHostStatusStrip();
            s.Items.Add(new WF.ToolStripStatusLabel { Spring = true, TextAlign = SD.ContentAlignment.MiddleLeft });
            return s;
        }

        private WF.StatusStrip Strip => (WF.StatusStrip)WinFormsControl;

        internal void __Attach(Window w)
        {
            if (Strip.Parent != w.WinFormsControl) w.WinFormsControl.Controls.Add(Strip);
        }

        [ClipperCallingConvention(new string[] { "oStatusBarItem" })]
        public virtual __Usual AddItem(params __Usual[] args)
        {
            if (!(__Usual.ToObject(args.Length > 0 ? args[0] : __Usual._NIL) is StatusBarItem it)) return false;
            var l = new WF.ToolStripStatusLabel { Width = (int)it.Width, AutoSize = false, BorderSides = WF.ToolStripStatusLabelBorderSides.Left };
            Strip.Items.Add(l);
            aParts[AsString(it.NameSym)] = l;
            return true;
        }

        /// <summary>cText, symItemName.</summary>
        [ClipperCallingConvention(new string[] { "cText", "symItemName" })]
        public virtual __Usual SetText(params __Usual[] args)
        {
            string text = args.Length > 0 && !IsNil(args[0]) ? AsString(args[0]) : "";
            string name = args.Length > 1 && !IsNil(args[1]) ? AsString(args[1]) : "";
            if (name.Length > 0 && aParts.TryGetValue(name, out WF.ToolStripStatusLabel l))
            {
                // the part was sized for its text in the window's font; the bar's own font may need more
                l.Text = text;
                l.Width = Math.Max(l.Width, WF.TextRenderer.MeasureText(text, l.Font).Width + l.Padding.Horizontal + 6);
            }
            else Strip.Items[0].Text = text;
            return true;
        }

        [ClipperCallingConvention(new string[] { "symItemName" })]
        public virtual __Usual GetText(params __Usual[] args)
        {
            string name = args.Length > 0 && !IsNil(args[0]) ? AsString(args[0]) : "";
            return name.Length > 0 && aParts.TryGetValue(name, out WF.ToolStripStatusLabel l) ? l.Text : Strip.Items[0].Text;
        }
    }
}
