/*
 * A DataWindow tab page that exposes its state flags and owner as usual-typed properties, handles
 * F11 the same way as XTabControl, and returns focus to a control when the page is shown again.
 * EditFocusChange records a control each time it loses focus. Show later calls SetFocus on that
 * control. Show also clears SkipEdit and ExecOnce, so both flags apply only until the page is next
 * shown.
 */
using VO;
using XSharp;
using RT = XSharp.RT;

public partial class XTabPage : DataWindow
{
	/// <summary>
	/// Set only by EditFocusChange when a control loses focus. It stays null until then, and Show
	/// then moves no focus.
	/// </summary>
	protected VO.Control	oPreviousControl;
	protected object		oParentWD;
	protected bool			lSkipEdit;
	protected bool			lExecOnce;
    /// <summary>
    /// Exposed through DialogVal and stored as a byte.
    /// </summary>
    protected byte			nDialogVal;
    /// <summary>
    /// Exposed through RefreshOn and stored as a byte.
    /// </summary>
    protected byte			nPBRefresh;
    protected __Array		aStructure;
    protected __Array		aDataArray;

	public virtual __Usual DialogVal
	{
		get
		{
			return nDialogVal;
		}
		set
		{
			__Usual v = value;
			nDialogVal = (byte) v;
		}
	}

	public virtual __Usual ExecOnce
	{
		get
		{
			return lExecOnce;
		}
		set
		{
			__Usual v = value;
			lExecOnce = (bool) v;
		}
	}

	public virtual __Usual ParentWD
	{
		get
		{
			return new __Usual(oParentWD);
		}
		set
		{
			__Usual v = value;
			// Stores the unwrapped object so later ToObject calls return the same reference.
			oParentWD = __Usual.ToObject(v);
		}
	}

	public virtual __Usual RefreshOn
	{
		get
		{
			return nPBRefresh;
		}
		set
		{
			__Usual v = value;
			nPBRefresh = (byte) v;
		}
	}

	public virtual __Usual SkipEdit
	{
		get
		{
			return lSkipEdit;
		}
		set
		{
			__Usual v = value;
			lSkipEdit = (bool) v;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] a)
	{
        int argCount = a == null ? 0 : a.Length;

		// A missing argument becomes NIL.
		var e = argCount < 1 ? __Usual._NIL : a[0];

        // On F11 key-down, show the owning data window
	    if(RT.Functions.IVarGet(__Usual.ToObject(e), "Message") == 256 && RT.Functions.IVarGet(__Usual.ToObject(e), "wParam") == 122)
		{
		    // Needs a non-null data window as the owner's ParentWD; otherwise F11 falls through to
		    // base.Dispatch.
		    if(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")) != null && RT.Functions.IsInstanceOf(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), FieldNames._datawindow))
			{
				if(RT.Functions.IsInstanceOf(__Usual.ToObject(ParentWD), FieldNames._xtabpage))
				{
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

			    // The event counts as handled, and the base handler never sees it.
			    return 1;
			}
		}

		return base.Dispatch(new __Usual[] {e});
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] a)
	{
        int argCount = a == null ? 0 : a.Length;
		var g = argCount < 1 ? __Usual._NIL : a[0];

        // The base handler runs before the control is recorded.
        base.EditFocusChange(new __Usual[] {g});

		if(__Usual.ToObject(g) != null)
		{
		    // Only a loss of focus is recorded, so the field holds the control that last lost
		    // focus on this page.
		    if((bool) RT.Functions.IVarGet(__Usual.ToObject(g), "GotFocus") == false)
			{
				oPreviousControl = (VO.Control)__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(g), "Control"));
			}
		}

		return __Usual._NIL;
	}

    [XSharp.Internal.ClipperCallingConvention(new string[] { "kShowState" })]
	public override __Usual Show(params __Usual[] a)
	{
        int argCount = a == null ? 0 : a.Length;

		var b = argCount < 1 ? __Usual._NIL : a[0];

		base.Show(new __Usual[] {b});

		// Both flags reset on every show, even when no control is restored.
		lSkipEdit = false;
		lExecOnce = false;

		if(oPreviousControl != null)
		{
			oPreviousControl.SetFocus();
		}

		return __Usual._NIL;
	}
}
