/*
 * Gives a vertical scroll bar the same F11 handling as the edit control. On that key it looks up
 * from the window passed at construction and shows an enclosing DataWindow; every other event goes
 * to the base Dispatch.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;

public class XVerticalScrollBar : VerticalScrollBar
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XVerticalScrollBar(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

	private const int WM_KEYDOWN = 0x0100;
	private const int VK_F11 = 0x7A;

	protected object oParentWD;

	// properties
	public virtual __Usual ParentWD
	{
		get
		{
			return new __Usual(oParentWD);
		}
	}

	// methods

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] args)
	{
		__Usual oEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object eventObject = __Usual.ToObject(oEvent);

		if (IVarGet(eventObject, "Message") == WM_KEYDOWN && IVarGet(eventObject, "wParam") == VK_F11)
		{
			__Usual parentWindow = IVarGet(__Usual.ToObject(this.ParentWD), "ParentWD");
			if (__Usual.__InexactNotEquals(parentWindow, __Usual._NIL) && IsInstanceOf(__Usual.ToObject(parentWindow), "DATAWINDOW"))
			{
				if (IsInstanceOf(__Usual.ToObject(this.ParentWD), "XTABPAGE"))
				{
					__Usual outerWindow = IVarGet(__Usual.ToObject(parentWindow), "ParentWD");
					if (__Usual.__InexactNotEquals(outerWindow, __Usual._NIL) && IsInstanceOf(__Usual.ToObject(outerWindow), "DATAWINDOW"))
					{
						__InternalSend(outerWindow, "Show", 0);
					}
				}
				else
				{
					__InternalSend(parentWindow, "Show", 0);
				}
				// Returning 1 consumes the key whenever the parent is a DataWindow, even when the
				// tab-page path finds no outer window to show.
				return 1;
			}
		}
		return base.Dispatch(oEvent);
	}
}
