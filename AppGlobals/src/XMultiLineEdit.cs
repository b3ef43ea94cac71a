/*
 * Extends the multi-line edit so that F11 shows an enclosing data window and focus changes push
 * messages outward. Dispatch starts from the parent window the constructor keeps and walks up to
 * find the window to show. FocusChange resets the selection when focus arrives. It then writes
 * cStatusMs to the shell window's status bar and cParentMs into the Buffer of the ParentFx object,
 * and clears both when focus leaves.
 */
using System;
using XSharp;
using VO;

public class XMultiLineEdit : MultiLineEdit
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMultiLineEdit(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

    private const int WM_KEYDOWN = 0x0100;
    private const int VK_F11 = 0x7A;

    protected object oParentWD;
    protected string cParentMs;
    protected object oParentFx;
    protected string cStatusMs;

    /// <summary>
    /// Buffer passes straight through to TextValue, so it reads and writes the edit's text.
    /// </summary>
    public virtual __Usual Buffer
    {
        get { return this.TextValue; }
        set { this.TextValue = value; }
    }

    public virtual __Usual ParentFx
    {
        get { return new __Usual(oParentFx); }
        set
        {
            // The tooltip is a fallback captured once, at assignment time. A later ParentMs
            // assignment replaces it, and a tooltip changed afterwards is not picked up.
            if (XSharp.RT.Functions.Empty(cParentMs))
            {
                cParentMs = (string)this.ToolTipText;
            }
            oParentFx = __Usual.ToObject(value);
        }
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
        // Only a WM_KEYDOWN whose wParam is VK_F11 is handled here; every other event goes to
        // base.Dispatch.
        if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)WM_KEYDOWN &&
            XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "wParam") == (__Usual)VK_F11)
        {
            // Looks two levels up, at the ParentWD of the parent. When the parent itself belongs
            // to the class named by FieldNames._xtabpage, Show goes one level higher, to that
            // owner's own ParentWD.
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
                // Returning 1 skips base.Dispatch, so F11 is consumed even when the tab-page
                // branch finds no window to show.
                return 1;
            }
        }

        return base.Dispatch(oEvent);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
    public override __Usual FocusChange(params __Usual[] args)
    {
        __Usual oFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
        {
            this.Selection = new Selection(-1, 0);
        }
        // An empty cStatusMs leaves the status bar untouched. Otherwise, losing focus clears it
        // with Space(0), an empty string.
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
