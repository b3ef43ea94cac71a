/*
 * Extends a single-line edit control with keyboard shortcuts, window-navigation keys and messages
 * driven by focus. Dispatch inspects each event's Message and wParam. Clipboard control codes run
 * the edit commands, Escape is forwarded to the owning windows, F10 triggers PBSave on the owner
 * chain, and F11 shows an enclosing DataWindow; anything else goes to the base class. FocusChange
 * pushes stored texts into the status bar and a linked control while focus is held, and blanks
 * them when focus leaves.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;

public class XSingleLineEdit : SingleLineEdit
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XSingleLineEdit(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

	private const int WM_GETDLGCODE = 0x0087;
	private const int WM_KEYDOWN = 0x0100;
	private const int WM_KEYUP = 0x0101;
	private const int WM_SYSKEYUP = 0x0105;
	private const int VK_ESCAPE = 0x1B;
	private const int VK_F10 = 0x79;
	private const int VK_F11 = 0x7A;
	private const int CTRL_C = 3;
	private const int CTRL_V = 22;
	private const int CTRL_X = 24;
	private const int CTRL_Z = 26;

	protected object oParentWD;

	/// <summary>
	/// Text written into oParentFx's Buffer while this control has focus.
	/// </summary>
	protected string cParentMs;
	protected object oParentFx;

	protected string cStatusMs;

	// properties
	public virtual __Usual Buffer
	{
		get
		{
			return this.TextValue;
		}
		set
		{
			this.TextValue = value;
		}
	}

	public virtual __Usual ParentFx
	{
		get
		{
			return new __Usual(oParentFx);
		}
		set
		{
			// When no message is set yet, the current tooltip text becomes the message, so setting
			// ParentFx never overwrites a message already present.
			if (Empty(cParentMs))
			{
				cParentMs = (string)this.ToolTipText;
			}
			oParentFx = __Usual.ToObject(value);
		}
	}

	public virtual __Usual ParentMs
	{
		get
		{
			return cParentMs;
		}
		set
		{
			cParentMs = (string)value;
		}
	}

	public virtual __Usual ParentWD
	{
		get
		{
			return new __Usual(oParentWD);
		}
	}

	// methods

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual BlankDisable(params __Usual[] args)
	{
		this.Buffer = CoreFunctions.Space(0u);
		this.Disable();
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public override unsafe __Usual Dispatch(params __Usual[] args)
	{
		__Usual oEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object eventObject = __Usual.ToObject(oEvent);
		__Usual message = IVarGet(eventObject, "Message");
		__Usual wParam = IVarGet(eventObject, "wParam");

		// Clipboard control codes that arrive with WM_GETDLGCODE are handled here and return 1
		// without reaching the base Dispatch.
		if (message == WM_GETDLGCODE)
		{
			if (wParam == CTRL_C)
			{
				this.Copy();
				return 1;
			}
			if (wParam == CTRL_V)
			{
				this.Paste();
				return 1;
			}
			if (wParam == CTRL_X)
			{
				this.Cut();
				return 1;
			}
			if (wParam == CTRL_Z)
			{
				this.Undo();
				return 1;
			}
		}

		if (message == WM_KEYUP)
		{
			if (wParam == VK_ESCAPE)
			{
				// Escape is passed on to the owner's window handle, and also to the owner's owner
				// when that is a DataWindow. Processing then falls through to the base Dispatch.
				VOWin32APILibrary.Functions.SendMessage((void*)__InternalSend(this.Owner, "Handle"), (uint)WM_KEYUP, (uint)VK_ESCAPE, (int)IVarGet(eventObject, "lParam"));
				if (IsInstanceOf(__Usual.ToObject(IVarGet(__Usual.ToObject(this.Owner), "Owner")), "DATAWINDOW"))
				{
					VOWin32APILibrary.Functions.SendMessage((void*)__InternalSend(IVarGet(__Usual.ToObject(this.Owner), "Owner"), "Handle"), (uint)WM_KEYUP, (uint)VK_ESCAPE, (int)IVarGet(eventObject, "lParam"));
				}
			}
		}
		else if (message == WM_SYSKEYUP && wParam == VK_F10)
		{
			// Only one PBSave runs: the owner's own method if it has one, otherwise the one on the
			// owner's owner.
			if (IsMethod(__Usual.ToObject(this.Owner), "PBSAVE"))
			{
				__InternalSend(this.Owner, "PBSave");
			}
			else if (IsMethod(__Usual.ToObject(IVarGet(__Usual.ToObject(this.Owner), "Owner")), "PBSAVE"))
			{
				__InternalSend(IVarGet(__Usual.ToObject(this.Owner), "Owner"), "PBSave");
			}
		}

		if (message == WM_KEYDOWN && wParam == VK_F11)
		{
			// F11 looks two levels up from the window passed at construction; when that window is
			// an XTabPage, the window shown is one level further out. Once the parent is a
			// DataWindow, the key is consumed with 1 even if no outer window is found.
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
				return 1;
			}
		}

		return base.Dispatch(oEvent);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
	public override __Usual FocusChange(params __Usual[] args)
	{
		__Usual oFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object focusEvent = __Usual.ToObject(oFocusChangeEvent);

		if ((bool)IVarGet(focusEvent, "GotFocus"))
		{
			// Gaining focus sets Selection(-1, 0) before any text is published.
			this.Selection = new Selection(-1, 0);
		}
		// Status text is touched only when cStatusMs is non-empty; losing focus writes an empty
		// string to the same STATUSCONTROL area.
		if (!Empty(cStatusMs))
		{
			__Usual statusBar = ((AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar;
			if ((bool)IVarGet(focusEvent, "GotFocus"))
			{
				__InternalSend(statusBar, "SetText", cStatusMs, new __Symbol("STATUSCONTROL"));
			}
			else
			{
				__InternalSend(statusBar, "SetText", CoreFunctions.Space(0u), new __Symbol("STATUSCONTROL"));
			}
		}
		if (oParentFx != null)
		{
			if ((bool)IVarGet(focusEvent, "GotFocus"))
			{
				IVarPut(oParentFx, "Buffer", cParentMs);
			}
			else
			{
				IVarPut(oParentFx, "Buffer", CoreFunctions.Space(0u));
			}
		}
		// The base handler runs after these updates, whether focus was gained or lost.
		base.FocusChange(oFocusChangeEvent);
		return __Usual._NIL;
	}
}
