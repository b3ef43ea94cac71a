// Stand-in for VOGUIClasses: the plain layout. A window given here a constructor of its own (there
// is no resource file) makes its controls at plain places and then calls __PlainLayout(); its first
// Show lays them out once: in the order made, top to bottom in columns no taller than the main
// window's client area, each edit with its HyperLabel's caption on a label beside it, push buttons
// in a column aside. A control the window's own code has since put on or beside another (a
// description beside its code, a field in another's place, one made later on another's place) goes
// with that one. A tab control is made to hold its largest page, each page laid out the same way.
// The window then opens at the size that holds its controls, where that fits in the main window;
// one that does not is laid out again with its widest controls narrower, its rows closer, then in
// the main window grown to the screen, then narrower still; a tab control still too wide is then
// made narrower, its pages scrolling, and the window scrolls beyond that.
using System;
using System.Collections.Generic;
using System.Linq;
using XSharp;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    public partial class Window
    {
        private Dictionary<Control, SD.Point> aPlainPlaces;
        private bool lLaidOut;
        private bool lSizeSet;

        /// <summary>Called by a constructor that put the window's controls at plain places: the first Show lays them out.</summary>
        public void __PlainLayout()
        {
            aPlainPlaces = aControls.ToDictionary(c => c, c => c.WinFormsControl.Location);
            lSizeSet = false;
        }

        /// <summary>The main window: the MDI host.</summary>
        private static WF.Form __MainForm => WF.Application.OpenForms.Cast<WF.Form>().FirstOrDefault(x => x.IsMdiContainer);

        /// <summary>The client area the window may take: the main window's MDI area for a window in it, else the main window's size (the screen's without one).</summary>
        private SD.Size __Room()
        {
            WF.Form main = __MainForm;
            WF.Control area = Form?.MdiParent?.Controls.OfType<WF.MdiClient>().FirstOrDefault();
            SD.Size room = area?.ClientSize ?? main?.Size ?? WF.Screen.PrimaryScreen.WorkingArea.Size;
            return Form == null ? room : room - (Form.Size - Form.ClientSize);
        }

        /// <summary>Lays the window out (first Show) and sizes it to hold its controls within the main window.</summary>
        internal void __LayOutOnShow()
        {
            if (aPlainPlaces == null || lLaidOut) return;
            WF.Form f = Form;
            // a page is laid out by the window holding it, or once that window shows
            if (lEmbedded && WinFormsControl.Parent?.FindForm()?.Visible != true) return;
            SD.Size room = lEmbedded ? WinFormsControl.Parent?.ClientSize ?? __Room() : __Room();
            var aBounds = f == null || lEmbedded || lSizeSet ? null : __WithPages().SelectMany(w => w.aControls).ToDictionary(c => c.WinFormsControl, c => c.WinFormsControl.Bounds);
            SD.Size need = __LayOut(room, int.MaxValue, 6);
            if (aBounds == null) return;
            // a window that does not fit is laid out again: its widest controls narrower (not below 200), then its rows closer,
            // then all that again in the main window grown to the screen, then its controls narrower still (not below 100)
            WF.Form main = __MainForm;
            int widest = aBounds.Where(kv => !(kv.Key is WF.Button || kv.Key is WF.TabControl)).Select(kv => kv.Value.Width).DefaultIfEmpty().Max();
            for (int most = widest, rowGap = 6, least = 200; need.Width > room.Width || need.Height > room.Height;)
            {
                if (most > least && need.Height <= room.Height) most = Math.Max(most * 3 / 4, least);
                else if (rowGap > 2) rowGap = 2;
                else if (main != null) { main.Bounds = WF.Screen.FromControl(main).WorkingArea; main = null; room = __Room(); most = widest; rowGap = 6; }
                else if (least > 100) { least = 100; continue; }
                else break;
                foreach (Window w in __WithPages())
                {
                    w.lLaidOut = false;
                    foreach (Control c in w.aControls) { c.__CaptionLabel?.Dispose(); c.__CaptionLabel = null; }
                }
                foreach (var kv in aBounds) kv.Key.Bounds = kv.Value;
                need = __LayOut(room, most, rowGap);
            }
            // still too wide: its tab control is made narrower by what the window lacks (not below 200), its pages scroll
            WF.Control tabs = aControls.OfType<TabControl>().Select(t => t.WinFormsControl).FirstOrDefault();
            int cut = tabs == null ? 0 : Math.Min(need.Width - room.Width, tabs.Width - 200);
            if (cut > 0)
            {
                foreach (WF.Control k in ClientContainer.Controls) if (k.Left >= tabs.Right) k.Left -= cut;
                tabs.Width -= cut;
                need.Width -= cut;
                foreach (Window p in aControls.OfType<TabControl>().SelectMany(t => t.__Pages)) if (p.Form != null) p.Form.AutoScroll = true;
            }
            f.AutoScroll = true;
            // room for a scroll bar along a side that does not fit
            if (need.Width > room.Width) need.Height += WF.SystemInformation.HorizontalScrollBarHeight;
            if (need.Height > room.Height) need.Width += WF.SystemInformation.VerticalScrollBarWidth;
            f.ClientSize = new SD.Size(Math.Min(need.Width, room.Width), Math.Min(need.Height, room.Height));
        }

        /// <summary>The window with the pages of its tab controls.</summary>
        private IEnumerable<Window> __WithPages() => aControls.OfType<TabControl>().SelectMany(t => t.__Pages).SelectMany(p => p.__WithPages()).Prepend(this);

        /// <summary>Lays the controls out within the room given, once, rows nRowGap apart, none but push buttons and tab controls wider than nMost (or than its own text); returns the size they take.</summary>
        internal SD.Size __LayOut(SD.Size room, int nMost, int nRowGap)
        {
            const int margin = 12, gap = 6, colGap = 20;
            WF.Control box = ClientContainer;
            if (aPlainPlaces != null && !lLaidOut)
            {
                lLaidOut = true;
                // a control made later (PostInit) or at the very place of one made before counts as put there by the code
                var made = aControls.Where(c => c.WinFormsControl.Parent == box).ToList();
                var moved = new HashSet<Control>(made.Where(c => !aPlainPlaces.TryGetValue(c, out SD.Point p) || c.WinFormsControl.Location != p
                    || made.TakeWhile(a => a != c).Any(a => aPlainPlaces.TryGetValue(a, out SD.Point q) && q == p)));
                // a control the window's own code moved onto or beside another goes with that one
                var anchorOf = new Dictionary<Control, Control>();
                foreach (Control m in made.Where(moved.Contains))
                {
                    SD.Rectangle r = m.WinFormsControl.Bounds;
                    var near = made.Where(a => a != m && a.WinFormsControl.Top == r.Top && (!moved.Contains(a) || anchorOf.ContainsKey(a))).ToList();
                    Control on = near.FirstOrDefault(a => a.WinFormsControl.Left == r.Left || Math.Abs(a.WinFormsControl.Right + 4 - r.Left) <= 4)
                        ?? near.FirstOrDefault(a => SD.Rectangle.Inflate(a.WinFormsControl.Bounds, 8, 0).IntersectsWith(r));
                    if (on != null) anchorOf[m] = anchorOf.TryGetValue(on, out Control a2) ? a2 : on;
                }
                foreach (WF.Control k in made.Where(c => !(c is PushButton || c is TabControl)).Select(c => c.WinFormsControl).Where(k => k.Width > nMost))
                    k.Width = Math.Max(nMost, k is WF.TextBoxBase || k is WF.ComboBox ? 0 : Math.Min(k.Width, WF.TextRenderer.MeasureText(k.Text, k.Font).Width + 20));
                var rows = made.Where(c => !anchorOf.ContainsKey(c) && aPlainPlaces.ContainsKey(c)).ToList();
                var buttons = rows.Where(c => c is PushButton && !anchorOf.ContainsValue(c)).ToList();
                rows.RemoveAll(buttons.Contains);
                // a window wider than its room scrolls sideways: its columns leave room for the scroll bar
                int maxH = Math.Max(room.Height - margin - WF.SystemInformation.HorizontalScrollBarHeight, 200);
                foreach (TabControl tc in rows.OfType<TabControl>())
                {
                    WF.Control t = tc.WinFormsControl;
                    // the tab row is not in the display rectangle before the control is made
                    SD.Size pad = t.Size - t.DisplayRectangle.Size + new SD.Size(0, t.Font.Height + 8);
                    SD.Size most = SD.Size.Empty;
                    foreach (Window p in tc.__Pages)
                    {
                        SD.Size s = p.__LayOut(new SD.Size(room.Width - pad.Width, maxH - margin - pad.Height), nMost, nRowGap);
                        most = new SD.Size(Math.Max(most.Width, s.Width), Math.Max(most.Height, s.Height));
                    }
                    if (most != SD.Size.Empty) t.Size = most + pad;
                }
                // rows into columns, each edit's caption on a label to its left
                int x = margin;
                for (int i = 0; i < rows.Count;)
                {
                    int n = 0, h = 0;
                    for (; i + n < rows.Count; n++)
                    {
                        int rh = Bounds(rows[i + n], anchorOf).Height;
                        if (n > 0 && margin + h + rh > maxH) break;
                        h += rh + nRowGap;
                    }
                    var col = rows.GetRange(i, n);
                    i += n;
                    int capW = col.Select(c => __CaptionOf(c)).Where(s => s != null).Select(s => WF.TextRenderer.MeasureText(s, box.Font).Width + gap).DefaultIfEmpty(0).Max();
                    int y = margin, right = x;
                    foreach (Control c in col)
                    {
                        string cap = __CaptionOf(c);
                        SD.Rectangle r = Bounds(c, anchorOf);
                        int left = cap != null ? x + capW : x;
                        foreach (Control k in anchorOf.Keys.Where(k => anchorOf[k] == c).Append(c))
                            k.WinFormsControl.Location += new SD.Size(left - r.Left, y - r.Top);
                        if (cap != null) __AddCaption(c, cap, capW);
                        right = Math.Max(right, left + r.Width);
                        y += r.Height + nRowGap;
                    }
                    x = right + colGap;
                }
                // push buttons aside
                for (int i = 0, y = margin, w = 0; i < buttons.Count; i++)
                {
                    WF.Control b = buttons[i].WinFormsControl;
                    if (y > margin && y + b.Height > maxH) { x += w + gap; y = margin; w = 0; }
                    b.Location = new SD.Point(x, y);
                    y += b.Height + gap;
                    w = Math.Max(w, b.Width);
                }
            }
            int cw = 0, ch = 0;
            foreach (WF.Control k in box.Controls)
                if (!(k is WF.StatusStrip)) { cw = Math.Max(cw, k.Right); ch = Math.Max(ch, k.Bottom); }
            return new SD.Size(cw + margin, ch + margin);
        }

        /// <summary>The bounds of a control with the controls that go with it.</summary>
        private static SD.Rectangle Bounds(Control c, Dictionary<Control, Control> anchorOf)
        {
            SD.Rectangle r = c.WinFormsControl.Bounds;
            foreach (var kv in anchorOf) if (kv.Value == c) r = SD.Rectangle.Union(r, kv.Key.WinFormsControl.Bounds);
            return r;
        }

        /// <summary>The caption an edit, list or date control shows beside it: its HyperLabel's.</summary>
        private static string __CaptionOf(Control c)
        {
            if (!(c is Edit || c is BaseListBox || c is DateTimePicker) || !(__Usual.ToObject(c.HyperLabel) is HyperLabel h)) return null;
            string s = AsString(h.Caption).Trim();
            return s.Length > 0 ? s : null;
        }

        /// <summary>A label with the caption, left of the control; it moves (Origin), shows and hides with it.</summary>
        private static void __AddCaption(Control c, string caption, int width)
        {
            WF.Control k = c.WinFormsControl;
            var l = new WF.Label { Text = caption, AutoSize = false, TextAlign = SD.ContentAlignment.MiddleLeft, Size = new SD.Size(width - 6, k.Height), Location = new SD.Point(k.Left - width, k.Top) };
            l.Visible = !c.lHidden;
            k.Parent.Controls.Add(l);
            c.__CaptionLabel = l;
        }
    }

    public partial class TabControl
    {
        /// <summary>The page windows of the tabs.</summary>
        internal IEnumerable<Window> __Pages => aPages.OfType<Window>();
    }
}
