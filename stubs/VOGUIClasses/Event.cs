// Stand-in for VOGUIClasses: the event classes. An event carries the window message it was made
// from (hWnd, uMsg, wParam, lParam) and the VO window or control it is for; the derived events
// carry what the program reads of them (Control, NameSym, GotFocus, KeyCode, Position, ItemID ...).
using System;
using XSharp;
using XSharp.Internal;
using WF = System.Windows.Forms;

namespace VO
{
    public partial class Event : GuiObject
    {
        public __Usual hWnd;
        public uint uMsg;
        public uint wParam;
        public int lParam;
        public object oWindow;

        public Event() { }

        [ClipperCallingConvention(new string[] { "_hWnd", "_uMsg", "_wParam", "_lParam", "_oWindow" })]
        public Event(params __Usual[] args)
        {
            int n = args == null ? 0 : args.Length;
            if (n >= 1) hWnd = args[0];
            if (n >= 2) uMsg = (uint)args[1];
            if (n >= 3) wParam = (uint)args[2];
            if (n >= 4) lParam = (int)args[3];
            if (n >= 5) oWindow = __Usual.ToObject(args[4]);
        }

        public virtual uint Message => uMsg;
        public virtual uint WParam => wParam;
        public virtual int LParam => lParam;
        public virtual object Window => oWindow is Control c ? GuiDispatch.OwnerWindow(c) : oWindow;
    }

    /// <summary>An event of a control: Control is the control, NameSym its name.</summary>
    public partial class ControlEvent : Event
    {
        protected Control oControl;

        public ControlEvent() { }

        [ClipperCallingConvention(new string[] { "_hWnd", "_uMsg", "_wParam", "_lParam", "_oWindow" })]
        public ControlEvent(params __Usual[] args) : base(args) { oControl = oWindow as Control; }

        public ControlEvent(Control c) { oControl = c; oWindow = c; }

        public virtual Control Control => oControl;
        public virtual __Usual ControlID => oControl != null ? oControl.ControlID : (int)(wParam & 0xFFFF);
        public virtual __Usual NameSym => oControl != null ? oControl.NameSym : (__Usual)new __Symbol("");
        public virtual __Usual Name => oControl != null ? oControl.Name : (__Usual)"";
    }

    /// <summary>A control got or lost the focus.</summary>
    public partial class FocusChangeEvent : ControlEvent
    {
        protected bool lGotFocus;
        public FocusChangeEvent(Control c, bool got) : base(c) { lGotFocus = got; uMsg = got ? 7u : 8u; }
        public virtual bool GotFocus => lGotFocus;
    }

    public partial class KeyEvent : ControlEvent
    {
        protected int nKey;
        public KeyEvent(Control c, WF.KeyEventArgs e) : base(c) { nKey = (int)e.KeyCode; uMsg = 0x100; wParam = (uint)nKey; }
        /// <summary>The key event of a window message (WM_KEYDOWN, WM_CHAR): the key is its wParam.</summary>
        [ClipperCallingConvention(new string[] { "_hWnd", "_uMsg", "_wParam", "_lParam", "_oWindow" })]
        public KeyEvent(params __Usual[] args) : base(args) { nKey = (int)wParam; }
        public virtual __Usual KeyCode => nKey;
        /// <summary>
        /// ASCIIChar gives the same number as KeyCode in this stub. So an event made from WinForms
        /// key arguments yields the Keys value, which for a letter is the upper-case code whatever
        /// the shift state. In VO, ASCIIChar is the character typed.
        /// </summary>
        public virtual __Usual ASCIIChar => nKey;
    }

    /// <summary>A mouse event; Position is VO's: y counts from the bottom of the control's client area.</summary>
    public partial class MouseEvent : ControlEvent
    {
        protected int nX, nY, nButtons;
        public MouseEvent(Control c, WF.Control wf, WF.MouseEventArgs e) : base(c) { Set(wf, e); }
        public MouseEvent(Window w, WF.Control wf, WF.MouseEventArgs e) { oWindow = w; Set(wf, e); }
        private void Set(WF.Control wf, WF.MouseEventArgs e)
        {
            nX = e.X;
            nY = wf.ClientSize.Height - e.Y;
            nButtons = (e.Button & WF.MouseButtons.Left) != 0 ? 1 : (e.Button & WF.MouseButtons.Right) != 0 ? 2 : 0;
        }
        public virtual __Usual Position => new Point(nX, nY);
        public virtual __Usual ButtonID => nButtons;
        public virtual __Usual IsLeftButton => nButtons == 1;
        public virtual __Usual IsRightButton => nButtons == 2;
    }

    public partial class ResizeEvent : Event
    {
        public ResizeEvent(Window w) { oWindow = w; uMsg = 5; }
        public virtual __Usual Size => ((Window)oWindow).Size;
        public virtual __Usual Height => ((Window)oWindow).WinFormsControl.ClientSize.Height;
        public virtual __Usual Width => ((Window)oWindow).WinFormsControl.ClientSize.Width;
    }

    /// <summary>A menu item or tool bar button was chosen.</summary>
    public partial class MenuCommandEvent : Event
    {
        protected Menu oMenu;
        protected int nItemID;
        public MenuCommandEvent(Window w, Menu m, int id) { oWindow = w; oMenu = m; nItemID = id; uMsg = 0x111; wParam = (uint)id; }
        public virtual __Usual ItemID => nItemID;
        public virtual __Usual Menu => oMenu == null ? __Usual._NIL : (__Usual)oMenu;
        public virtual __Usual HyperLabel => oMenu == null ? __Usual._NIL : oMenu.HyperLabel(nItemID);
        internal string __Name => oMenu?.__ItemName(nItemID) ?? "";
        public virtual __Usual Name => __Name;
        public virtual __Usual NameSym => new __Symbol(__Name);
    }

    public partial class ListViewColumnClickEvent : ControlEvent
    {
        protected int nColumn;
        public ListViewColumnClickEvent(ListView lv, int column) : base(lv) { nColumn = column; }
        public virtual __Usual ListViewColumn => ((ListView)oControl).GetColumn(nColumn + 1);
    }

    public partial class ListViewMouseEvent : ControlEvent
    {
        protected int nX, nY;
        protected WF.ListViewItem oItem;
        public ListViewMouseEvent(ListView lv, WF.ListView wf, WF.MouseEventArgs e) : base(lv)
        {
            nX = e.X; nY = e.Y;
            oItem = wf.GetItemAt(e.X, e.Y);
        }
        public virtual __Usual ListViewItem => oItem?.Tag is ListViewItem i ? (__Usual)i : __Usual._NIL;
        public virtual __Usual Position => new Point(nX, nY);
    }
}
