/*
 * Extends the radio button with F11 handling and messages driven by focus. On F11, Dispatch shows
 * the owner of the parent window, or the window above it when the parent belongs to the class
 * named by FieldNames._xtabpage. When focus arrives, FocusChange writes cStatusMs to the shell
 * window's status bar and cParentMs into the Buffer of the ParentFx object. When focus leaves, it
 * clears both, and in either case it then calls the base handler. Buffer exposes the button's
 * Value.
 */
using System;
using XSharp;
using VO;

public class XRadioButton : RadioButton
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XRadioButton(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

    private const int WM_KEYDOWN = 0x0100;
    private const int VK_F11 = 0x7A;

    protected object oParentWD;
    protected string cParentMs;
    protected object oParentFx;
    protected string cStatusMs;

    public virtual __Usual Buffer
    {
        get { return this.Value; }
        set { this.Value = value; }
    }

    public virtual __Usual ParentFx
    {
        get { return new __Usual(oParentFx); }
        // Unlike the multi-line edit, assigning ParentFx takes no fallback from the tooltip.
        // cParentMs stays whatever ParentMs last set, and it is null until assigned.
        set { oParentFx = __Usual.ToObject(value); }
    }

    public virtual __Usual ParentMs
    {
        get { return cParentMs; }
        set { cParentMs = (string)value; }
    }

    public virtual __Usual ParentWD
    {
        get { return new __Usual(oParentWD); }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // Any event other than an F11 WM_KEYDOWN falls through to base.Dispatch.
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
                // Returning 1 skips base.Dispatch even when the tab-page branch shows nothing.
                return 1;
            }
        }

        return base.Dispatch(oEvent);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
    public override __Usual FocusChange(params __Usual[] args)
    {
        __Usual oFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // Status updates happen only for a non-empty cStatusMs. Losing focus writes Space(0), an
        // empty string, to the area given by FieldNames._statuscontrol.
        if (!XSharp.RT.Functions.Empty(cStatusMs))
        {
            if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
            {
                XSharp.RT.Functions.Send(((AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar, "SetText", cStatusMs, FieldNames._statuscontrol);
            }
            else
            {
                XSharp.RT.Functions.Send(((AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar, "SetText", XSharp.Core.Functions.Space(0), FieldNames._statuscontrol);
            }
        }
        if (oParentFx != null)
        {
            if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
            {
                XSharp.RT.Functions.IVarPut(oParentFx, "Buffer", cParentMs);
            }
            else
            {
                XSharp.RT.Functions.IVarPut(oParentFx, "Buffer", XSharp.Core.Functions.Space(0));
            }
        }
        base.FocusChange(oFocusChangeEvent);

        return __Usual._NIL;
    }
}
