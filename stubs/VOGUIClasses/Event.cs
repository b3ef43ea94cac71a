// Stand-in for VOGUIClasses: the event classes. An event carries the window message it was made
// from (hWnd, uMsg, wParam, lParam) and the VO window or control it is for.
using XSharp;
using XSharp.Internal;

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
        public virtual object Window => oWindow;
    }

    public partial class ControlEvent : Event
    {
        public ControlEvent() { }

        [ClipperCallingConvention(new string[] { "_hWnd", "_uMsg", "_wParam", "_lParam", "_oWindow" })]
        public ControlEvent(params __Usual[] args) : base(args) { }

        /// <summary>The control the event is for: the owner window's control with the ID in the low word of wParam.</summary>
        public virtual Control Control => oWindow as Control;
        public virtual __Usual ControlID => (int)(wParam & 0xFFFF);
    }
}
