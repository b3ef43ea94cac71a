// Stand-in for VOGUIClasses: how WinForms messages and events reach the VO objects.
// - Every message a VO window's or control's WinForms control receives goes first to the VO
//   object's Dispatch(oEvent); the message counts as handled when Dispatch leaves an
//   EventReturnValue or returns a number other than 0. A plain control's paint calls its Expose,
//   during which the DCs of its handle draw on the paint event's Graphics.
// - A push button click calls the method named after the button (its NameSym) of the owner window
//   or, as a command, of the first window up its owner chain that has one (a tab page's button
//   reaches its data window), else the window's ButtonClick(oControlEvent). A check box or radio button
//   is a button too: its click does the same. An edit's text change calls EditChange, its focus change the
//   control's FocusChange and the window's EditFocusChange. List boxes and combo boxes call
//   ListBoxSelect, list views ListViewColumnClick / ListViewMouseButtonDoubleClick /
//   ListViewItemChanged, tab controls TabSelect, date pickers DateTimeSelectionChanged. A grid's
//   row change (the command message with BBRWN_ROWSELECT) calls the window's GridRowChanged.
// - A menu item or tool bar button calls the window's MenuCommand(oMenuCommandEvent), whose base
//   calls the window method named after the item's name symbol (Window.MenuCommand).
// All calls by name go through the runtime's late binding (IsMethod / Send).
using System;
using XSharp;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;

namespace VO
{
    public static class GuiDispatch
    {
        private static readonly WF.ToolTip oToolTip = new WF.ToolTip();
        /// <summary>The window the last WM_LBUTTONDOWN went to.</summary>
        private static IntPtr hLastButtonDown;

        /// <summary>The window a control's events go to: the nearest window up its owner chain.</summary>
        public static Window OwnerWindow(Control c)
        {
            object o = c;
            while (o is Control x) o = __Usual.ToObject(x.Owner);
            return o as Window;
        }

        public static Event MakeEvent(object target, uint msg, uint wParam, int lParam)
            => new Event(__Usual._NIL, msg, wParam, lParam, new __Usual(target));

        /// <summary>Gives the message to the VO object's Dispatch; true when it handled it.</summary>
        public static bool Route(object target, ref WF.Message m)
        {
            // Mono makes a second click within the double-click time at the same place of another window a double click,
            // which does not focus that window (typing went on in the field clicked before); as in Windows, it is a click there
            if (m.Msg == 0x0203 && m.HWnd != hLastButtonDown) m.Msg = 0x0201;
            if (m.Msg == 0x0201) hLastButtonDown = m.HWnd;
            if (target == null) return false;
            // F10 is a system key (WM_SYSKEYDOWN / WM_SYSKEYUP) in Windows; Mono sends it as WM_KEYDOWN / WM_KEYUP
            uint nMsg = (uint)m.Msg + ((m.Msg == 0x0100 || m.Msg == 0x0101) && m.WParam.ToInt64() == 0x79 ? 4u : 0u);
            var e = new Event(new __Usual(m.HWnd), nMsg, unchecked((uint)m.WParam.ToInt64()), unchecked((int)m.LParam.ToInt64()), new __Usual(target));
            __Usual r;
            __Usual ret;
            if (target is Control c)
            {
                c.EventReturnValue = __Usual._NIL;
                r = c.Dispatch(new __Usual(e));
                ret = c.EventReturnValue;
            }
            else if (target is Window w)
            {
                // a grid's row change (its command message, BBRWN_ROWSELECT) calls the window's GridRowChanged
                if (nMsg == 0x0111 && (m.WParam.ToInt64() >> 16 & 0xFFFF) == 61457 && IsMethod(w, "GridRowChanged")) Send(w, "GridRowChanged");
                w.EventReturnValue = __Usual._NIL;
                r = w.Dispatch(new __Usual(e));
                ret = w.EventReturnValue;
            }
            else return false;
            if (!ret.IsNil) { m.Result = (IntPtr)(long)ret; return true; }
            if (IsNumeric(r) && (long)r != 0) { m.Result = IntPtr.Zero; return true; }
            return false;
        }

        internal static void SetToolTip(Control c, string text) => oToolTip.SetToolTip(c.WinFormsControl, text);

        /// <summary>Connects the WinForms events of a control to the VO event methods.</summary>
        internal static void Wire(Control c, WF.Control wf)
        {
            wf.Enter += (s, e) => FocusChanged(c, true);
            wf.Leave += (s, e) => FocusChanged(c, false);
            wf.KeyDown += (s, e) => c.KeyDown(new KeyEvent(c, e));
            wf.KeyUp += (s, e) => c.KeyUp(new KeyEvent(c, e));
            wf.MouseDown += (s, e) => c.MouseButtonDown(new MouseEvent(c, wf, e));
            wf.MouseUp += (s, e) => c.MouseButtonUp(new MouseEvent(c, wf, e));
            wf.MouseDoubleClick += (s, e) => c.MouseButtonDoubleClick(new MouseEvent(c, wf, e));
            if (wf is ControlHost || wf is GuiHostPanel) wf.Paint += (s, e) => { using (VOWin32APILibrary.GdiObjects.Painting(wf.Handle, e.Graphics)) c.Expose(MakeEvent(c, 0x000F, 0, 0)); };
            switch (c)
            {
                case PushButton b:
                    wf.Click += (s, e) => PushButtonClicked(b);
                    break;
                case Button b:
                    wf.Click += (s, e) => { b.Modified = true; b.__WriteToServer(); PushButtonClicked(b); };
                    break;
                case ComboBox cb:
                    wf.TextChanged += (s, e) => { if (!cb.__Filling) { cb.Modified = true; OwnerWindow(cb)?.EditChange(new ControlEvent(cb)); } };
                    ((WF.ComboBox)wf).SelectedIndexChanged += (s, e) => { if (!cb.__Filling) { cb.Modified = true; OwnerWindow(cb)?.ListBoxSelect(new ControlEvent(cb)); } };
                    break;
                case ListBox lb:
                    ((WF.ListBox)wf).SelectedIndexChanged += (s, e) => { if (!lb.__Filling) { lb.Modified = true; OwnerWindow(lb)?.ListBoxSelect(new ControlEvent(lb)); } };
                    wf.DoubleClick += (s, e) => OwnerWindow(lb)?.ListBoxClick(new ControlEvent(lb));
                    break;
                case Edit ed:
                    wf.TextChanged += (s, e) => { ed.Modified = true; OwnerWindow(ed)?.EditChange(new ControlEvent(ed)); };
                    break;
                case ListView lv:
                    var wlv = (WF.ListView)wf;
                    wlv.ColumnClick += (s, e) => OwnerWindow(lv)?.ListViewColumnClick(new ListViewColumnClickEvent(lv, e.Column));
                    wlv.MouseDoubleClick += (s, e) => OwnerWindow(lv)?.ListViewMouseButtonDoubleClick(new ListViewMouseEvent(lv, wlv, e));
                    wlv.MouseDown += (s, e) => OwnerWindow(lv)?.ListViewMouseButtonDown(new ListViewMouseEvent(lv, wlv, e));
                    wlv.SelectedIndexChanged += (s, e) => OwnerWindow(lv)?.ListViewItemChanged(new ControlEvent(lv));
                    wlv.KeyDown += (s, e) => OwnerWindow(lv)?.ListViewKeyDown(new KeyEvent(lv, e));
                    break;
                case TabControl tc:
                    ((WF.TabControl)wf).SelectedIndexChanged += (s, e) => { tc.__PageSelected(); OwnerWindow(tc)?.TabSelect(new ControlEvent(tc)); };
                    break;
                case DateTimePicker dp:
                    ((WF.DateTimePicker)wf).ValueChanged += (s, e) => OwnerWindow(dp)?.DateTimeSelectionChanged(new ControlEvent(dp));
                    break;
                case ScrollBar sb:
                    ((WF.ScrollBar)wf).Scroll += (s, e) => OwnerWindow(sb)?.VerticalScroll(new ControlEvent(sb));
                    break;
            }
        }

        private static void FocusChanged(Control c, bool got)
        {
            // As in Windows, a control loses the focus once after it got it, and the controls of a
            // window being shown keep it (Mono's MDI activation takes it away for a moment).
            if (!got && (!c.__HasFocus || Window.__Showing?.Contains(c.WinFormsControl) == true)) return;
            c.__HasFocus = got;
            c.FocusChange(new FocusChangeEvent(c, got));
            if (c is Edit || c is ComboBox)
            {
                if (!got) c.__WriteToServer();
                OwnerWindow(c)?.EditFocusChange(new FocusChangeEvent(c, got));
            }
        }

        /// <summary>The method named after the button of its window or, as a command, of the first window up its owner chain that has one; else ButtonClick.</summary>
        public static void PushButtonClicked(Button b)
        {
            Window w = OwnerWindow(b);
            if (w == null) return;
            string name = b.__Name;
            for (Window o = w; o != null && name.Length > 0; o = __Usual.ToObject(o.Owner) as Window)
            {
                if (IsMethod(o, name)) { Send(o, name); return; }
            }
            w.ButtonClick(new ControlEvent(b));
        }
    }
}
