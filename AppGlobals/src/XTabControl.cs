/*
 * Keeps the owner passed to the constructor and intercepts F11 key-down events to show a data
 * window further up the ownership chain. Dispatch follows ParentWD links through late-bound
 * IVarGet calls: when the owner's ParentWD is a data window, it shows either that window or, if
 * the owner is an XTabPage, the next ParentWD up, and returns 1. All other events, including F11
 * when that check fails, go to base.Dispatch.
 */
using VO;
using XSharp;
using RT = XSharp.RT;

public class XTabControl : TabControl
{
	/// <summary>
	/// The first argument becomes oParentWD; with no arguments it stays null.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XTabControl(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

	protected object		oParentWD;

	/// <summary>
	/// Wraps the stored owner in a new usual on every read, so Dispatch can query it with
	/// late-bound calls.
	/// </summary>
	public virtual __Usual ParentWD
	{
		get
		{
			return new __Usual(oParentWD);
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] a)
	{
        int argCount = a == null ? 0 : a.Length;

		// A missing argument becomes NIL, which then fails the key check.
		var e = argCount < 1 ? __Usual._NIL : a[0];

        // On F11 key-down, show the owning data window
	    if(RT.Functions.IVarGet(__Usual.ToObject(e), "Message") == 256 && RT.Functions.IVarGet(__Usual.ToObject(e), "wParam") == 122)
		{
		    if(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")) != null && RT.Functions.IsInstanceOf(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), FieldNames._datawindow))
			{
				if(RT.Functions.IsInstanceOf(__Usual.ToObject(ParentWD), FieldNames._xtabpage))
				{
					// For a tab page owner, the window to show is two ParentWD steps up, and it
					// must also be a non-null data window.
					if(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")),"ParentWD")) != null &&
					   RT.Functions.IsInstanceOf(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")),
																  "ParentWD")), FieldNames._datawindow))
					{
						RT.Functions.__InternalSend(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"),
	                                                "Show", new __Usual[] { 0 });
					}
				}
				else
				{
					RT.Functions.__InternalSend(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), "Show", new __Usual[] {0});
				}

			    // Returning 1 stops F11 from reaching the base handler.
			    return 1;
			}
		}

		return base.Dispatch(new __Usual[] {e});
	}
}
