/*
 * Extends a single-line edit with a spinner drawn in a strip it reserves to the right of the
 * client area, inside the nonclient region. Dispatch shrinks the client area, reports the two
 * halves as custom hit-test codes, tracks which half is pressed, drives auto-repeat with a timer
 * and turns wheel turns into steps. GetItemRect supplies the window-relative rectangles that hit
 * testing and DoDrawItem share. Key presses, clicks, timer ticks and the wheel all end in SpinUp
 * or SpinDown, which step, clamp and store the value parsed from the text.
 */
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Win32 = VOWin32APILibrary.Functions;
using BrowserFunctions = welveDor.Functions;

namespace solreTor.bBrowser
{
	/// <summary>
	/// Derive from SingleLineEdit
	/// </summary>
	public unsafe class bSpinEdit : VO.SingleLineEdit
	{
		private const uint WM_NCCALCSIZE = 0x83;
		private const uint WM_NCHITTEST = 0x84;
		private const uint WM_NCPAINT = 0x85;
		private const uint WM_NCLBUTTONDOWN = 0xA1;
		private const uint WM_NCLBUTTONUP = 0xA2;
		private const uint WM_NCLBUTTONDBLCLK = 0xA3;
		private const uint WM_TIMER = 0x113;
		private const uint WM_LBUTTONUP = 0x202;
		private const uint WM_MOUSEWHEEL = 0x20A;
		private const uint WM_THEMECHANGED = 0x31A;
		private const int VK_CONTROL = 17;
		private const int MK_CONTROL = 8;
		private const int SM_CXVSCROLL = 2;
		/// <summary>
		/// Returned from WM_NCHITTEST; Windows passes the hit-test code back in WParam of the
		/// nonclient mouse messages, which is how WM_NCLBUTTONDOWN tells the halves apart.
		/// </summary>
		private const int HT_SPINNERUP = 3841;
		private const int HT_SPINNERDOWN = 3842;
		/// <summary>
		/// Timer id shared by every SetTimer, KillTimer and WM_TIMER check.
		/// </summary>
		private const uint SPIN_TIMEOUT = 64188u;

		/// <summary>
		/// GetItemRect and DoDrawItem branch on these symbols; any other symbol leaves the
		/// rectangle unset and draws nothing.
		/// </summary>
		private static readonly __Symbol g_spinnerup = new __Symbol("SPINNERUP");
		private static readonly __Symbol g_spinnerdown = new __Symbol("SPINNERDOWN");
		private static readonly __Symbol g_spinner = new __Symbol("SPINNER");

		/// <summary>
		/// Steps for a plain and a Ctrl-modified spin; a non-numeric value such as NIL makes SpinUp
		/// and SpinDown step by 1.
		/// </summary>
		protected __Usual uUnitSize;
		protected __Usual uBlockSize;
		/// <summary>
		/// Set on WM_NCLBUTTONDOWN and cleared on release; the timer and release handlers act only
		/// for the half whose flag is set, and DoDrawItem uses them for the pushed look.
		/// </summary>
		protected bool lSpinUpPressed;
		protected bool lSpinDownPressed;
		protected bool lClickActive;
		/// <summary>
		/// While null, DoDrawItem draws classic frame controls; in this class it is opened on
		/// WM_THEMECHANGED and closed there and in Destroy.
		/// </summary>
		protected void* hTheme;

		public virtual __Usual BlockSize
		{
			get { return uBlockSize; }
			set { uBlockSize = value; }
		}

		public virtual __Usual UnitSize
		{
			get { return uUnitSize; }
			set { uUnitSize = value; }
		}

		public override __Usual Value
		{
			set
			{
				base.Value = value;
				// Forces a repaint after storing the value; SpinUp and SpinDown store their
				// results through this setter.
				Win32.RedrawWindow(this.Handle(), null, null, 1169u);
			}
		}

		[ClipperCallingConvention(new string[] { })]
		public override __Usual Destroy(params __Usual[] args)
		{
			// Nulled after closing so a repeated Destroy does not close it twice.
			if ((IntPtr)hTheme != IntPtr.Zero)
			{
				BrowserFunctions.bvsCloseThemeData(hTheme);
				hTheme = null;
			}
			return base.Destroy();
		}

		[ClipperCallingConvention(new string[] { "oEvent" })]
		public override __Usual Dispatch(params __Usual[] args)
		{
			__Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			object oEventObject = __Usual.ToObject(oEvent);
			uint uMsg = (uint)RT.IVarGet(oEventObject, "uMsg");
			VO._winRECT imagerectCells;
			VO._winPOINT ptMousePos;

			if (uMsg == WM_NCHITTEST)
			{
				// check for mouse on scroller
				uint nLParam = (uint)RT.IVarGet(oEventObject, "LParam");
				// The signed casts keep negative screen coordinates intact; if neither half is
				// hit, the message falls through to the base handler.
				ptMousePos.x = (short)Core.LoWord(nLParam);
				ptMousePos.y = (short)Core.HiWord(nLParam);
				Win32.ScreenToClient(this.Handle(), &ptMousePos);
				this.GetItemRect(g_spinnerup, &imagerectCells);
				if (BrowserFunctions.PointInRect(&imagerectCells, ptMousePos.x, ptMousePos.y))
				{
					EventReturnValue = HT_SPINNERUP;
					return EventReturnValue;
				}
				this.GetItemRect(g_spinnerdown, &imagerectCells);
				if (BrowserFunctions.PointInRect(&imagerectCells, ptMousePos.x, ptMousePos.y))
				{
					EventReturnValue = HT_SPINNERDOWN;
					return EventReturnValue;
				}
			}
			else if (uMsg == WM_NCCALCSIZE)
			{
				// The base computes the normal client area first; when WParam is true, LParam
				// points to that rectangle, and moving its right edge in by one scroll-bar width
				// leaves the strip where GetItemRect places the spinner.
				__Usual uResult = base.Dispatch(oEvent);
				if ((bool)RT.IVarGet(oEventObject, "WParam"))
				{
					// the first rectangle of the NCCALCSIZE_PARAMS structure is the client area
					VO._winRECT* pClientRect = (VO._winRECT*)(IntPtr)RT.IVarGet(oEventObject, "LParam");
					pClientRect->right -= Win32.GetSystemMetrics(SM_CXVSCROLL);
				}
				return uResult;
			}
			else if (uMsg == WM_NCLBUTTONDOWN)
			{
				// A press marks the half, paints it pushed and starts a 500 ms timer, so
				// auto-repeat begins only if the button is still held then.
				if (Core.LoWord((uint)RT.IVarGet(oEventObject, "WParam")) == HT_SPINNERUP)
				{
					lSpinUpPressed = true;
					this.DoDrawItem(g_spinnerup, lSpinUpPressed);
					// timer for auto-increment
					Win32.SetTimer(this.Handle(), SPIN_TIMEOUT, 500u, null);
					EventReturnValue = 0;
					return EventReturnValue;
				}
				else if (Core.LoWord((uint)RT.IVarGet(oEventObject, "WParam")) == HT_SPINNERDOWN)
				{
					Win32.SetCapture(this.Handle());
					lSpinDownPressed = true;
					this.DoDrawItem(g_spinnerdown, lSpinDownPressed);
					// timer for auto-increment
					Win32.SetTimer(this.Handle(), SPIN_TIMEOUT, 500u, null);
					EventReturnValue = 0;
					return EventReturnValue;
				}
			}
			else if (uMsg == WM_NCLBUTTONUP || uMsg == WM_NCLBUTTONDBLCLK || uMsg == WM_LBUTTONUP)
			{
				if (lSpinUpPressed)
				{
					Win32.KillTimer(this.Handle(), SPIN_TIMEOUT);
					if (!this.ReadOnly)
					{
						// GetKeyState sets the high bit while a key is down, so the shifted value
						// is nonzero only when Ctrl is held.
						if ((Win32.GetKeyState(VK_CONTROL) >> 15) != 0)
						{
							this.SpinUp(uBlockSize);
						}
						else
						{
							this.SpinUp(uUnitSize);
						}
					}
					lSpinUpPressed = false;
					this.DoDrawItem(g_spinnerup, lSpinUpPressed);
					EventReturnValue = 0;
					return EventReturnValue;
				}
				else if (lSpinDownPressed)
				{
					Win32.KillTimer(this.Handle(), SPIN_TIMEOUT);
					Win32.ReleaseCapture();
					if (!this.ReadOnly)
					{
						if ((Win32.GetKeyState(VK_CONTROL) >> 15) != 0)
						{
							this.SpinDown(uBlockSize);
						}
						else
						{
							this.SpinDown(uUnitSize);
						}
					}
					lSpinDownPressed = false;
					this.DoDrawItem(g_spinnerdown, lSpinDownPressed);
					EventReturnValue = 0;
					return EventReturnValue;
				}
			}
			else if (uMsg == WM_TIMER)
			{
				if ((uint)RT.IVarGet(oEventObject, "WParam") == SPIN_TIMEOUT)
				{
					// Each tick kills the timer and, while a half is pressed, re-arms it at 100
					// ms, so repeats follow every 100 ms after the first 500 ms delay. A step is
					// taken only while the cursor stays over the pressed half. A hidden or
					// read-only control does not re-arm the timer.
					Win32.KillTimer(this.Handle(), SPIN_TIMEOUT);
					if ((bool)this.IsVisible())
					{
						if (!this.ReadOnly)
						{
							//	check that cursor it's still inside the client
							Win32.GetCursorPos(&ptMousePos);
							Win32.ScreenToClient(this.Handle(), &ptMousePos);

							if (lSpinUpPressed)
							{
								this.GetItemRect(g_spinnerup, &imagerectCells);
								if (BrowserFunctions.PointInRect(&imagerectCells, ptMousePos.x, ptMousePos.y))
								{
									if ((Win32.GetKeyState(VK_CONTROL) >> 15) != 0)
									{
										this.SpinUp(uBlockSize);
									}
									else
									{
										this.SpinUp(uUnitSize);
									}
								}
								Win32.SetTimer(this.Handle(), SPIN_TIMEOUT, 100u, null);
							}
							else if (lSpinDownPressed)
							{
								this.GetItemRect(g_spinnerdown, &imagerectCells);
								if (BrowserFunctions.PointInRect(&imagerectCells, ptMousePos.x, ptMousePos.y))
								{
									if ((Win32.GetKeyState(VK_CONTROL) >> 15) != 0)
									{
										this.SpinDown(uBlockSize);
									}
									else
									{
										this.SpinDown(uUnitSize);
									}
								}
								Win32.SetTimer(this.Handle(), SPIN_TIMEOUT, 100u, null);
							}
						}
					}
					EventReturnValue = 0;
					return EventReturnValue;
				}
			}
			else if (uMsg == WM_MOUSEWHEEL)
			{
				// verifica direzione
				if (!this.ReadOnly)
				{
					// The high word is the signed wheel delta: negative steps down, positive steps
					// up, zero does nothing. Ctrl is read from the MK_CONTROL key flag in the low
					// word. The message is consumed even when read-only.
					short iDirection = (short)Core.HiWord((uint)RT.IVarGet(oEventObject, "WParam"));
					if (iDirection < 0)
					{
						if ((Core.LoWord((uint)RT.IVarGet(oEventObject, "WParam")) & MK_CONTROL) > 0)
						{
							this.SpinDown(uBlockSize);
						}
						else
						{
							this.SpinDown(uUnitSize);
						}
					}
					else if (iDirection > 0)
					{
						if ((Core.LoWord((uint)RT.IVarGet(oEventObject, "WParam")) & MK_CONTROL) > 0)
						{
							this.SpinUp(uBlockSize);
						}
						else
						{
							this.SpinUp(uUnitSize);
						}
					}
				}
				EventReturnValue = 0;
				return EventReturnValue;
			}
			else if (uMsg == WM_NCPAINT)
			{
				// The base paints the frame first, then the whole spinner is drawn over the
				// reserved strip.
				__Usual uResult = base.Dispatch(oEvent);
				this.DoDrawItem(g_spinner, false);
				return uResult;
			}
			else if (uMsg == WM_THEMECHANGED)
			{
				if ((IntPtr)hTheme != IntPtr.Zero)
				{
					BrowserFunctions.bvsCloseThemeData(hTheme);
				}
				// The message still reaches the base handler after the theme data is reopened.
				hTheme = BrowserFunctions.bvsOpenThemeData(this.Handle(), "Spin");
			}
			return base.Dispatch(oEvent);
		}

		public virtual int DoDrawItem(__Symbol symItem, bool lPressed)
		{
			// A window DC is needed because the spinner lies outside the client area, so its
			// rectangles are window-relative. Each call, including the two nested ones for
			// g_spinner, gets and releases its own DC.
			void* hDC = Win32.GetWindowDC(this.Handle());
			VO._winRECT imagerectCells;
			if ((IntPtr)hTheme == IntPtr.Zero)
			{
				// draw classic style
				this.GetItemRect(symItem, &imagerectCells);
				if (symItem == g_spinnerup)
				{
					if (lPressed)
					{
						Win32.DrawFrameControl(hDC, &imagerectCells, 3u, 512u);
					}
					else
					{
						Win32.DrawFrameControl(hDC, &imagerectCells, 3u, 0u);
					}
				}
				else if (symItem == g_spinnerdown)
				{
					if (lPressed)
					{
						Win32.DrawFrameControl(hDC, &imagerectCells, 3u, 513u);
					}
					else
					{
						Win32.DrawFrameControl(hDC, &imagerectCells, 3u, 1u);
					}
				}
				else if (symItem == g_spinner)
				{
					// Fills the whole strip, then draws each half with its own current pressed
					// flag; lPressed is ignored here.
					Win32.FillRect(hDC, &imagerectCells, Win32.GetSysColorBrush(5));
					this.DoDrawItem(g_spinnerup, lSpinUpPressed);
					this.DoDrawItem(g_spinnerdown, lSpinDownPressed);
				}
			}
			else
			{
				// draw a THEME style
				this.GetItemRect(symItem, &imagerectCells);
				if (symItem == g_spinnerup)
				{
					// A disabled control draws the half disabled whatever lPressed says.
					if (!BrowserFunctions.bwinIsEnabled(this.Handle()))
					{
						BrowserFunctions.bvsDrawThemeBackground(hTheme, hDC, 1, 4, &imagerectCells, null);
					}
					else if (lPressed)
					{
						BrowserFunctions.bvsDrawThemeBackground(hTheme, hDC, 1, 3, &imagerectCells, null);
					}
					else
					{
						BrowserFunctions.bvsDrawThemeBackground(hTheme, hDC, 1, 1, &imagerectCells, null);
					}
				}
				else if (symItem == g_spinnerdown)
				{
					if (!BrowserFunctions.bwinIsEnabled(this.Handle()))
					{
						BrowserFunctions.bvsDrawThemeBackground(hTheme, hDC, 2, 4, &imagerectCells, null);
					}
					else if (lPressed)
					{
						BrowserFunctions.bvsDrawThemeBackground(hTheme, hDC, 2, 3, &imagerectCells, null);
					}
					else
					{
						BrowserFunctions.bvsDrawThemeBackground(hTheme, hDC, 2, 1, &imagerectCells, null);
					}
				}
				else if (symItem == g_spinner)
				{
					Win32.FillRect(hDC, &imagerectCells, Win32.GetSysColorBrush(5));
					this.DoDrawItem(g_spinnerup, lSpinUpPressed);
					this.DoDrawItem(g_spinnerdown, lSpinDownPressed);
				}
			}

			Win32.ReleaseDC(this.Handle(), hDC);
			return 0;
		}

		public virtual bool GetItemRect(__Symbol symItem, VO._winRECT* srcArea)
		{
			VO._winRECT rcThisRect, rcClientRect;
			VO._winPOINT pt;
			// The client area's top-right corner, mapped to screen and offset by the window's
			// top-left, gives the strip's origin relative to the window; its width is one
			// scroll-bar width. Example: client height 20 gives iTemp 21; the up half spans
			// offsets 0 to 10, the down half 11 to 20, and g_spinner 0 to 20.
			Win32.GetClientRect(this.Handle(), &rcClientRect);
			pt.x = rcClientRect.right;
			pt.y = rcClientRect.top;
			Win32.ClientToScreen(this.Handle(), &pt);
			Win32.GetWindowRect(this.Handle(), &rcThisRect);
			int iTemp;
			if (symItem == g_spinnerup)
			{
				iTemp = rcClientRect.bottom - rcClientRect.top + 1;
				Win32.SetRect(srcArea, pt.x - rcThisRect.left, pt.y - rcThisRect.top,
					pt.x - rcThisRect.left + Win32.GetSystemMetrics(SM_CXVSCROLL), pt.y - rcThisRect.top + (int)RT.Integer(RT.Ceil(iTemp / 2)));
			}
			else if (symItem == g_spinnerdown)
			{
				iTemp = rcClientRect.bottom - rcClientRect.top + 1;
				Win32.SetRect(srcArea, pt.x - rcThisRect.left, pt.y - rcThisRect.top + iTemp - iTemp / 2,
					pt.x - rcThisRect.left + Win32.GetSystemMetrics(SM_CXVSCROLL), pt.y - rcThisRect.top + iTemp - 1);
			}
			else if (symItem == g_spinner)
			{
				iTemp = rcClientRect.bottom - rcClientRect.top;
				Win32.SetRect(srcArea, pt.x - rcThisRect.left, pt.y - rcThisRect.top,
					pt.x - rcThisRect.left + Win32.GetSystemMetrics(SM_CXVSCROLL), pt.y - rcThisRect.top + iTemp);
			}

			return true;
		}

		// overrides for the browser navigation

		[ClipperCallingConvention(new string[] { "oEvent" })]
		public override __Usual KeyDown(params __Usual[] args)
		{
			__Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			int nKeyCode = (int)RT.IVarGet(__Usual.ToObject(oEvent), "KeyCode");
			switch (nKeyCode)
			{
				// Arrow keys step the value and are consumed even when read-only; other keys go to
				// the base handler.
				case 38:	//	VK_UP	arrow key
					if (!this.ReadOnly)
					{
						if ((Win32.GetKeyState(VK_CONTROL) >> 15) != 0)
						{
							this.SpinUp(uBlockSize);
						}
						else
						{
							this.SpinUp(uUnitSize);
						}
					}
					EventReturnValue = 0;
					return EventReturnValue;
				case 40:	//	VK_DOWN arrow key
					if (!this.ReadOnly)
					{
						if ((Win32.GetKeyState(VK_CONTROL) >> 15) != 0)
						{
							this.SpinDown(uBlockSize);
						}
						else
						{
							this.SpinDown(uUnitSize);
						}
					}
					EventReturnValue = 0;
					return EventReturnValue;
				default:
					return base.KeyDown(oEvent);
			}
		}

		public virtual bool SpinDown(__Usual uSpin)
		{
			// The step starts from the current text, not the stored value.
			__Usual uTemp = RT.Val(Core.AllTrim((string)this.TextValue));
			if (RT.IsNumeric(uSpin))
			{
				uTemp = uTemp - uSpin;
			}
			else
			{
				uTemp = uTemp - 1;
			}
			//	check borders
			if (!RT.Empty(this.FieldSpec))
			{
				if (RT.IsNumeric(RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Minimum")) && uTemp < RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Minimum"))
				{
					uTemp = RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Minimum");
				}
				else if (RT.IsNumeric(RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Maximum")) && uTemp > RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Maximum"))
				{
					uTemp = RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Maximum");
				}
			}
			//	set the value back to the control
			this.Value = uTemp;
			// Validation runs on the new value; if the control has focus, all text is selected so
			// typing replaces it.
			this.PerformValidations();
			//	set the selection so the next keystroke is in effect
			//	only if the control has the keyboard focus
			if ((IntPtr)Win32.GetFocus() == (IntPtr)this.Handle())
			{
				this.Selection = new VO.Selection(0, -1);
			}
			return true;
		}

		public virtual bool SpinUp(__Usual uSpin)
		{
			__Usual uTemp = RT.Val(Core.AllTrim((string)this.TextValue));
			if (RT.IsNumeric(uSpin))
			{
				uTemp = uTemp + uSpin;
			}
			else
			{
				uTemp = uTemp + 1;
			}
			//	check borders
			if (!RT.Empty(this.FieldSpec))
			{
				// Example: text 9, step 5, Maximum 10 gives 14, which is stored as 10.
				if (RT.IsNumeric(RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Minimum")) && uTemp < RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Minimum"))
				{
					uTemp = RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Minimum");
				}
				else if (RT.IsNumeric(RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Maximum")) && uTemp > RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Maximum"))
				{
					uTemp = RT.IVarGet(__Usual.ToObject(this.FieldSpec), "Maximum");
				}
			}
			//	set the value back to the control
			this.Value = uTemp;
			this.PerformValidations();
			//	set the selection so the next keystroke is in effect
			//	only if the control has the keyboard focus
			if ((IntPtr)Win32.GetFocus() == (IntPtr)this.Handle())
			{
				this.Selection = new VO.Selection(0, -1);
			}
			return true;
		}
	}
}
