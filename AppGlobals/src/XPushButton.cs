/*
 * Extends the push button with F11 handling and a way to become the default button. On F11,
 * Dispatch shows the owner of the parent window. When the parent belongs to the class named by
 * FieldNames._xtabpage, it shows the window one level above that owner instead. Buffer holds an
 * integer item number in nCurrentItem and is not tied to the button's state.
 */
using System;
using XSharp;
using VO;

public class XPushButton : PushButton
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPushButton(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

    private const int WM_KEYDOWN = 0x0100;
    private const int VK_F11 = 0x7A;
    private const uint DM_SETDEFID = 0x0401;

    protected object oParentWD;
    protected int nCurrentItem;

    public virtual __Usual Buffer
    {
        get { return nCurrentItem; }
        set { nCurrentItem = (int)value; }
    }

    public virtual __Usual ParentWD
    {
        get { return new __Usual(oParentWD); }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // Only WM_KEYDOWN with VK_F11 in wParam is intercepted; other events reach base.Dispatch.
        if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)WM_KEYDOWN &&
            XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "wParam") == (__Usual)VK_F11)
        {
            __Usual oOwner = XSharp.RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD");
            if (__Usual.ToObject(oOwner) != null &&
                XSharp.RT.Functions.IsInstanceOf(__Usual.ToObject(oOwner), (string)FieldNames._datawindow))
            {
                if (XSharp.RT.Functions.IsInstanceOf(__Usual.ToObject(ParentWD), (string)FieldNames._xtabpage))
                {
                    __Usual oTopOwner = XSharp.RT.Functions.IVarGet(__Usual.ToObject(oOwner), "ParentWD");
                    if (__Usual.ToObject(oTopOwner) != null &&
                        XSharp.RT.Functions.IsInstanceOf(__Usual.ToObject(oTopOwner), (string)FieldNames._datawindow))
                    {
                        XSharp.RT.Functions.Send(oTopOwner, "Show", 0);
                    }
                }
                else
                {
                    XSharp.RT.Functions.Send(oOwner, "Show", 0);
                }
                // Returning 1 bypasses base.Dispatch whenever the owner qualifies, even if no top
                // window was shown.
                return 1;
            }
        }

        return base.Dispatch(oEvent);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual SetDefault(params __Usual[] args)
    {
        // DM_SETDEFID goes to the handle the parent returns from GetSurfaceHandle, with this
        // button's ControlID as wParam, which makes this button the default of that surface.
        VOWin32APILibrary.Functions.SendMessage((void*)XSharp.RT.Functions.Send(ParentWD, "GetSurfaceHandle"), DM_SETDEFID, (uint)this.ControlID, 0);
        return __Usual._NIL;
    }
}
