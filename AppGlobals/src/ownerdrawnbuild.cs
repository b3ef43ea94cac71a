/*
 * Extends the VO dialog window and four VO controls with shared behaviour. The dialog adds
 * lifecycle hooks. Show can run a pre-show check that ends the dialog instead of showing it.
 * Destroy and EndDialog run an exit hook before the base teardown. Each control keeps its first
 * constructor argument as ParentWD. On an F11 key-down it walks up the ParentWD chain to a data
 * window, shows it and consumes the key. The check box and date-time picker also write status-bar
 * and companion-control text on focus change, and the picker forwards Escape key-ups to its owner
 * windows.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using System.Runtime.CompilerServices;
using VOWin32APILibrary;
using RT = XSharp.RT.Functions;

/// <summary>
/// Win32 message and virtual-key codes compared against the event's Message and wParam values in
/// the Dispatch overrides below.
/// </summary>
internal static class KeyMessages {
	public const int WM_KEYDOWN = 0x0100;
	public const int WM_KEYUP = 0x0101;
	public const int VK_ESCAPE = 0x1B;
	public const int VK_F11 = 0x7A;
}
public partial class XSDialogWindow : VO.DialogWindow {
	/// <summary>
	/// Exposed read-only through ParentWD; a control whose owner is this dialog reads it through
	/// that property during its F11 walk.
	/// </summary>
	protected object oParentWD;
	/// <summary>
	/// Raised by Destroy and EndDialog before the exit hook and cleared by a successful Show; read
	/// here only through SkipEdit.
	/// </summary>
	protected bool lSkipEdit;
	/// <summary>
	/// When true, the next Show calls XPreShow first; Show clears it after passing, so the check
	/// runs once per setting.
	/// </summary>
	protected bool lExecOnce;
#region Properties
	public virtual __Usual ExecOnce { get { return (__Usual)lExecOnce; } set { lExecOnce = (bool)value; } }
	public virtual __Usual ParentWD { get { return new __Usual(oParentWD); } }
	public virtual __Usual SkipEdit { get { return (__Usual)lSkipEdit; } set { lSkipEdit = (bool)value; } }
#endregion
#region Methods
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CloseWindow(params __Usual[] prgArgs) {
		base.EndDialog();
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public override __Usual Destroy(params __Usual[] prgArgs) {
		// The flag is set before the hook, so XWindowAxit already sees SkipEdit as true.
		lSkipEdit = true;
		XWindowAxit();
		// The hook has run by now, before the base window is torn down.
		base.Destroy();
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public override __Usual EndDialog(params __Usual[] prgArgs) {
		lSkipEdit = true;
		XWindowAxit();
		base.EndDialog();
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { "kShowState" })]
	public override __Usual Show(params __Usual[] prgArgs) {
		// kShowState is optional; a null or empty argument array yields NIL, which is passed on to
		// base.Show unchanged.
		__Usual kShowState = (prgArgs != null && prgArgs.Length >= 1) ? prgArgs[0] : __Usual._NIL;
		if (lExecOnce) {
			// A false result ends the dialog through CloseWindow and returns before base.Show.
			// lExecOnce stays true in that case, so a later Show repeats the check.
			if (XPreShow() == (__Usual)false) {
				CloseWindow();
				return __Usual._NIL;
			}
		}
		// Both flags are cleared only on the path that actually shows the window.
		lSkipEdit = false;
		lExecOnce = false;
		base.Show(kShowState);
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XCloseDiags(params __Usual[] prgArgs) {
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XPreShow(params __Usual[] prgArgs) {
		return (__Usual)true;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XWindowAxit(params __Usual[] prgArgs) {
		return __Usual._NIL;
	}
#endregion
}
public class XCheckBox : VO.CheckBox {
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XCheckBox(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

	protected object oParentWD;
	/// <summary>
	/// Text written into the ParentFx control's Buffer while this box has focus.
	/// </summary>
	protected string cParentMs;
	protected object oParentFx;
	/// <summary>
	/// Status-bar text shown while focused; when empty, FocusChange leaves the status bar alone.
	/// </summary>
	protected string cStatusMs;
#region Properties
	public virtual __Usual Buffer { get { return this.Value; } set { this.Value = value; } }
	public virtual __Usual ParentFx {
		get { return new __Usual(oParentFx); }
		set {
			// The tooltip seeds cParentMs only when it is empty. A ParentMs set before ParentFx is
			// kept; one set afterwards replaces the tooltip text.
			if (RT.Empty(cParentMs)) {
				cParentMs = (string)this.ToolTipText;
			}
			oParentFx = __Usual.ToObject(value);
		}
	}
	public virtual __Usual ParentMs { get { return (__Usual)cParentMs; } set { cParentMs = (string)value; } }
	public virtual __Usual ParentWD { get { return new __Usual(oParentWD); } }
#endregion
#region Methods
	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] prgArgs) {
		__Usual oEvent = (prgArgs != null && prgArgs.Length >= 1) ? prgArgs[0] : __Usual._NIL;
		// Only an F11 key-down is intercepted; every other event goes straight to base.Dispatch.
		if ((RT.IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)KeyMessages.WM_KEYDOWN) && (RT.IVarGet(__Usual.ToObject(oEvent), "wParam") == (__Usual)KeyMessages.VK_F11)) {
			// The owner's own ParentWD must be non-null and an instance of the class named by
			// FieldNames._datawindow; otherwise F11 also falls through to base.
			if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), (string)FieldNames._datawindow)) {
				// On a tab page the data window sits one level higher: owner, then its ParentWD,
				// then that object's ParentWD. If that top object is not a data window, nothing is
				// shown but the key is still consumed.
				if (RT.IsInstanceOf(__Usual.ToObject(ParentWD), (string)FieldNames._xtabpage)) {
					if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD")), (string)FieldNames._datawindow)) {
						RT.Send(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), "Show", (__Usual)0);
					}
				} else {
					RT.Send(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), "Show", (__Usual)0);
				}
				// Returning 1 marks the event handled and skips base.Dispatch.
				return (__Usual)1;
			}
		}
		return base.Dispatch(oEvent);
	}

	[ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
	public override __Usual FocusChange(params __Usual[] prgArgs) {
		__Usual oFocusChangeEvent = (prgArgs != null && prgArgs.Length >= 1) ? prgArgs[0] : __Usual._NIL;
		// Uses the status bar of the global shell window. Gaining focus writes cStatusMs; losing
		// focus writes Space(0), an empty string.
		if (!RT.Empty(cStatusMs)) {
			if ((bool)RT.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus")) {
				RT.Send(new __Usual(((VO.AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar), "SetText", (__Usual)cStatusMs, (__Usual)FieldNames._statuscontrol);
			} else {
				RT.Send(new __Usual(((VO.AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar), "SetText", (__Usual)XSharp.Core.Functions.Space(0u), (__Usual)FieldNames._statuscontrol);
			}
		}
		// The companion control's Buffer gets cParentMs on focus gain and an empty string on loss.
		if (oParentFx != null) {
			if ((bool)RT.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus")) {
				RT.IVarPut(oParentFx, "Buffer", (__Usual)cParentMs);
			} else {
				RT.IVarPut(oParentFx, "Buffer", (__Usual)XSharp.Core.Functions.Space(0u));
			}
		}
		// The base handler runs after the status bar and companion control are updated.
		base.FocusChange(oFocusChangeEvent);
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual UncheckDisable(params __Usual[] prgArgs) {
		// The box is unchecked first, so it ends up both cleared and disabled.
		Checked = (__Usual)false;
		this.Disable();
		return __Usual._NIL;
	}
#endregion
}
public class XComboBox : VO.ComboBox {
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XComboBox(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

	protected object oParentWD;
	protected string cParentMs;
	protected object oParentFx;
#region Properties
	/// <summary>
	/// Reads CurrentItem through the BaseListBox cast and writes it through the ListBox cast.
	/// </summary>
	public virtual __Usual Buffer { get { return ((VO.BaseListBox)this).CurrentItem; } set { ((VO.ListBox)this).CurrentItem = value; } }
	/// <summary>
	/// Unlike the check box and picker, this setter does not seed ParentMs from the tooltip.
	/// </summary>
	public virtual __Usual ParentFx { get { return new __Usual(oParentFx); } set { oParentFx = __Usual.ToObject(value); } }
	public virtual __Usual ParentMs { get { return (__Usual)cParentMs; } set { cParentMs = (string)value; } }
	public virtual __Usual ParentWD { get { return new __Usual(oParentWD); } }
#endregion
#region Methods
	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] prgArgs) {
		__Usual oEvent = (prgArgs != null && prgArgs.Length >= 1) ? prgArgs[0] : __Usual._NIL;
		// Same F11 walk as XCheckBox.Dispatch: show the owner's data window, or the one above a
		// tab page, and consume the key.
		if ((RT.IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)KeyMessages.WM_KEYDOWN) && (RT.IVarGet(__Usual.ToObject(oEvent), "wParam") == (__Usual)KeyMessages.VK_F11)) {
			if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), (string)FieldNames._datawindow)) {
				if (RT.IsInstanceOf(__Usual.ToObject(ParentWD), (string)FieldNames._xtabpage)) {
					if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD")), (string)FieldNames._datawindow)) {
						RT.Send(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), "Show", (__Usual)0);
					}
				} else {
					RT.Send(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), "Show", (__Usual)0);
				}
				return (__Usual)1;
			}
		}
		return base.Dispatch(oEvent);
	}
#endregion
}
public class XDateTimePicker : VO.DateTimePicker {
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XDateTimePicker(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

	protected object oParentWD;
	protected string cParentMs;
	protected object oParentFx;
	protected string cStatusMs;
#region Properties
	public virtual __Usual ParentFx {
		get { return new __Usual(oParentFx); }
		set {
			if (RT.Empty(cParentMs)) {
				cParentMs = (string)this.ToolTipText;
			}
			oParentFx = __Usual.ToObject(value);
		}
	}
	public virtual __Usual ParentMs { get { return (__Usual)cParentMs; } set { cParentMs = (string)value; } }
	public virtual __Usual ParentWD { get { return new __Usual(oParentWD); } }
#endregion
#region Methods
	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override unsafe __Usual Dispatch(params __Usual[] prgArgs) {
		__Usual oEvent = (prgArgs != null && prgArgs.Length >= 1) ? prgArgs[0] : __Usual._NIL;
		// An Escape key-up is forwarded with its original lParam to the owner's window handle. It
		// also goes to the owner's owner when that is a data window. The event is not consumed and
		// still reaches base.Dispatch below.
		if (RT.IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)KeyMessages.WM_KEYUP) {
			if (RT.IVarGet(__Usual.ToObject(oEvent), "wParam") == (__Usual)KeyMessages.VK_ESCAPE) {
				// The owner's Handle is fetched by a late-bound Send and cast to a native pointer
				// for SendMessage.
				VOWin32APILibrary.Functions.SendMessage((void*)RT.Send(this.Owner, "Handle"), (uint)KeyMessages.WM_KEYUP, (uint)KeyMessages.VK_ESCAPE, (int)RT.IVarGet(__Usual.ToObject(oEvent), "lParam"));
				if (RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(this.Owner), "Owner")), (string)FieldNames._datawindow)) {
					VOWin32APILibrary.Functions.SendMessage((void*)RT.Send(RT.IVarGet(__Usual.ToObject(this.Owner), "Owner"), "Handle"), (uint)KeyMessages.WM_KEYUP, (uint)KeyMessages.VK_ESCAPE, (int)RT.IVarGet(__Usual.ToObject(oEvent), "lParam"));
				}
			}
		}
		// A key-up never matches this test, so an Escape handled above always falls through to
		// base.Dispatch.
		if ((RT.IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)KeyMessages.WM_KEYDOWN) && (RT.IVarGet(__Usual.ToObject(oEvent), "wParam") == (__Usual)KeyMessages.VK_F11)) {
			if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), (string)FieldNames._datawindow)) {
				if (RT.IsInstanceOf(__Usual.ToObject(ParentWD), (string)FieldNames._xtabpage)) {
					if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD")), (string)FieldNames._datawindow)) {
						RT.Send(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), "Show", (__Usual)0);
					}
				} else {
					RT.Send(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), "Show", (__Usual)0);
				}
				return (__Usual)1;
			}
		}
		return base.Dispatch(oEvent);
	}

	[ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
	public override __Usual FocusChange(params __Usual[] prgArgs) {
		// Same status-bar and companion-Buffer updates as XCheckBox.FocusChange, keyed on
		// GotFocus.
		__Usual oFocusChangeEvent = (prgArgs != null && prgArgs.Length >= 1) ? prgArgs[0] : __Usual._NIL;
		if (!RT.Empty(cStatusMs)) {
			if ((bool)RT.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus")) {
				RT.Send(new __Usual(((VO.AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar), "SetText", (__Usual)cStatusMs, (__Usual)FieldNames._statuscontrol);
			} else {
				RT.Send(new __Usual(((VO.AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar), "SetText", (__Usual)XSharp.Core.Functions.Space(0u), (__Usual)FieldNames._statuscontrol);
			}
		}
		if (oParentFx != null) {
			if ((bool)RT.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus")) {
				RT.IVarPut(oParentFx, "Buffer", (__Usual)cParentMs);
			} else {
				RT.IVarPut(oParentFx, "Buffer", (__Usual)XSharp.Core.Functions.Space(0u));
			}
		}
		base.FocusChange(oFocusChangeEvent);
		return __Usual._NIL;
	}
#endregion
}
public class XFixedText : VO.FixedText {
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XFixedText(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

	protected object oParentWD;
#region Properties
	/// <summary>
	/// Buffer maps to the control's TextValue for reads and writes.
	/// </summary>
	public virtual __Usual Buffer { get { return this.TextValue; } set { this.TextValue = value; } }
	public virtual __Usual ParentWD { get { return new __Usual(oParentWD); } }
#endregion
#region Methods
	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] prgArgs) {
		__Usual oEvent = (prgArgs != null && prgArgs.Length >= 1) ? prgArgs[0] : __Usual._NIL;
		// Same F11 walk as the other controls; a label only receives it if it gets keyboard
		// messages.
		if ((RT.IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)KeyMessages.WM_KEYDOWN) && (RT.IVarGet(__Usual.ToObject(oEvent), "wParam") == (__Usual)KeyMessages.VK_F11)) {
			if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), (string)FieldNames._datawindow)) {
				if (RT.IsInstanceOf(__Usual.ToObject(ParentWD), (string)FieldNames._xtabpage)) {
					if (__Usual.__InexactNotEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), new __Usual((object)null)) && RT.IsInstanceOf(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD")), (string)FieldNames._datawindow)) {
						RT.Send(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD")), "ParentWD"), "Show", (__Usual)0);
					}
				} else {
					RT.Send(RT.IVarGet(__Usual.ToObject(ParentWD), "ParentWD"), "Show", (__Usual)0);
				}
				return (__Usual)1;
			}
		}
		return base.Dispatch(oEvent);
	}
#endregion
}
