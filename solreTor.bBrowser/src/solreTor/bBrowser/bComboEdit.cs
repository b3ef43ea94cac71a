/*
 * A single-line edit with a drop-down button in its non-client area, a column as wide as a
 * vertical scrollbar at the right edge. Dispatch narrows the client area, hit-tests the button and
 * turns button clicks or Ctrl+Enter into private messages. Those messages open or close a choice
 * popup through OnChoiceOpen and OnChoiceClose. The lChoiceOpen flag ties these together: it picks
 * the pushed or normal button look and whether a click opens or closes. bComboEditChoice is the
 * popup side, which posts WM_CHOICECLOSE back to its owner's window when it is cancelled or
 * deactivated.
 */
using VO;
using VOWin32APILibrary;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;
using static welveDor.Functions;

namespace solreTor.bBrowser
{
    public class bComboEdit : SingleLineEdit
    {
        // Hit test code of the combobox button
        internal const int HTCOMBOBUTTON = 0x0F01;
        /// <summary>
        /// Private messages sent to the edit's own handle. WM_CHOICECLOSE with WParam 1 also makes
        /// the edit post an Enter keydown to itself after closing.
        /// </summary>
        internal const uint WM_CHOICEOPEN = 0x1301;
        internal const uint WM_CHOICECLOSE = 0x1302;
        internal const uint WM_CHOICEISOPEN = 0x1303;

        private const uint WM_DESTROY = 0x0002;
        private const uint WM_SHOWWINDOW = 0x0018;
        private const uint WM_NCCALCSIZE = 0x0083;
        private const uint WM_NCHITTEST = 0x0084;
        private const uint WM_NCPAINT = 0x0085;
        private const uint WM_GETDLGCODE = 0x0087;
        private const uint WM_NCLBUTTONDOWN = 0x00A1;
        private const uint EM_SETSEL = 0x00B1;
        private const uint WM_KEYDOWN = 0x0100;
        private const uint WM_KEYFIRST = 0x0100;
        private const uint WM_KEYLAST = 0x0109;
        private const uint WM_THEMECHANGED = 0x031A;
        private const uint PM_REMOVE = 0x0001;
        private const int VK_TAB = 9;
        private const int VK_RETURN = 13;
        private const int VK_CONTROL = 17;
        private const int SM_CXVSCROLL = 2;
        private const uint DFC_SCROLL = 3;
        private const uint DFCS_SCROLLDOWN = 0x0001;
        private const uint DFCS_PUSHED = 0x0200;

        /// <summary>
        /// The popup object. OnChoiceClose ends it only when it is a DialogWindow with a live
        /// window, and then drops the reference either way.
        /// </summary>
        protected object oChoice;
        /// <summary>
        /// True from OnChoiceOpen until OnChoiceClose.
        /// </summary>
        protected bool lChoiceOpen;
        /// <summary>
        /// Theme handle opened when WM_THEMECHANGED arrives and closed on WM_DESTROY. While it is
        /// null, DoDrawButton draws a classic frame control instead.
        /// </summary>
        protected unsafe void* hTheme;

        public virtual __Usual Choice
        {
            get { return __Usual.FromObject(oChoice); }
            set { oChoice = __Usual.ToObject(value); }
        }

        public override unsafe __Usual Dispatch(params __Usual[] args)
        {
            __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            object oEventObject = __Usual.ToObject(oEvent);
            uint uiMsg;
            __Usual oObject;
            _winMSG oMsg;
            _winPOINT pPos;

            uiMsg = (uint) IVarGet(oEventObject, "uMsg");
            switch (uiMsg)
            {
            case WM_NCHITTEST:
                // Acknowledge combobox button as click area
                pPos.x = (short) LoWord((uint) IVarGet(oEventObject, "LParam"));
                pPos.y = (short) HiWord((uint) IVarGet(oEventObject, "LParam"));
                ScreenToClient(this.Handle(), &pPos);
                _winRECT area;
                this.GetButtonArea(&area);
                if (PointInRect(&area, pPos.x, pPos.y))
                {
                    // Returning this custom hit code makes the system report the later mouse press
                    // as WM_NCLBUTTONDOWN with the code in WParam, which the case below
                    // recognises.
                    EventReturnValue = HTCOMBOBUTTON;
                    return EventReturnValue;
                }
                break;
            case WM_GETDLGCODE:
                // Ctrl+Enter, or Ctrl+Tab while Enter is held, posts WM_CHOICEOPEN rather than
                // opening at once, so the current key message finishes first.
                if ((uint) IVarGet(oEventObject, "WParam") == VK_RETURN)
                {
                    if (GetKeyState(VK_CONTROL) < 0)
                    {
                        PostMessage(this.Handle(), WM_CHOICEOPEN, 0, 0);
                        EventReturnValue = 4;
                        return 4;
                    }
                }
                else if ((uint) IVarGet(oEventObject, "WParam") == VK_TAB && GetKeyState(VK_RETURN) < 0)
                {
                    if (GetKeyState(VK_CONTROL) < 0)
                    {
                        PostMessage(this.Handle(), WM_CHOICEOPEN, 0, 0);
                        EventReturnValue = 2;
                        return 2;
                    }
                }
                break;
            case WM_NCCALCSIZE:
                // The base runs first so the standard client rectangle is already computed. Its
                // right edge is then pulled in by the scrollbar width to reserve the button
                // column, e.g. a right edge of 200 with a width of 17 becomes 183.
                oObject = base.Dispatch(oEvent);
                // 1.6b Only if Wparam <> 0, something has changed in the size of the edit
                if ((bool) IVarGet(oEventObject, "WParam"))
                {
                    _winNCCALCSIZE_PARAMS* pCalcSizeParams;
                    pCalcSizeParams = (_winNCCALCSIZE_PARAMS*)(void*) IVarGet(oEventObject, "LParam");
                    ((_winRECT*) &pCalcSizeParams->rgrc)->right -= GetSystemMetrics(SM_CXVSCROLL);
                }
                return oObject;
            case WM_NCLBUTTONDOWN:
                // A press on the button toggles the popup synchronously through SendMessage, and
                // the base handler is skipped.
                if (LoWord((uint) IVarGet(oEventObject, "WParam")) == HTCOMBOBUTTON)
                {
                    if (lChoiceOpen)
                    {
                        SendMessage(this.Handle(), WM_CHOICECLOSE, 0, 0);
                    }
                    else
                    {
                        SendMessage(this.Handle(), WM_CHOICEOPEN, 0, 0);
                    }
                    EventReturnValue = 0;
                    return EventReturnValue;
                }
                break;
            case WM_NCPAINT:
                // The base paints the frame first, so the button is drawn on top of it.
                oObject = base.Dispatch(oEvent);
                this.DoDrawButton();
                return oObject;
            case WM_SHOWWINDOW:
                // Hiding the edit while the popup is open closes the popup, so it never stays open
                // for an invisible edit.
                if (!(bool) IVarGet(oEventObject, "WParam"))
                {
                    if (lChoiceOpen)
                    {
                        this.OnChoiceClose();
                    }
                }
                break;
            case WM_CHOICEOPEN:
                // Removes the next queued keyboard message for this edit, such as the key that
                // caused the open, so it is not also handled as normal input.
                PeekMessage(&oMsg, this.Handle(), WM_KEYFIRST, WM_KEYLAST, PM_REMOVE);
                this.OnChoiceOpen();
                EventReturnValue = 0;
                return EventReturnValue;
            case WM_CHOICECLOSE:
                this.OnChoiceClose();
                // WParam 1 comes from DoClose with NIL or true. The posted Enter is handled only
                // after the popup has gone.
                if ((uint) IVarGet(oEventObject, "WParam") == 1)
                {
                    PostMessage(this.Handle(), WM_KEYDOWN, VK_RETURN, 0);
                }
                EventReturnValue = 0;
                return EventReturnValue;
            case WM_CHOICEISOPEN:
                // Lets other code ask, through SendMessage, whether the popup is open: the result
                // is 1 or 0.
                if (lChoiceOpen)
                {
                    EventReturnValue = 1;
                }
                else
                {
                    EventReturnValue = 0;
                }
                return EventReturnValue;
            // Support for themes
            case WM_THEMECHANGED:
                // Any old handle is closed before reopening so that only one theme handle is held.
                if (hTheme != null)
                {
                    bvsCloseThemeData(hTheme);
                }
                hTheme = bvsOpenThemeData(this.Handle(), "ComboBox");
                break;
            case WM_DESTROY:
                // Closing an open popup here keeps it from outliving the edit.
                if (lChoiceOpen)
                {
                    this.OnChoiceClose();
                }
                if (hTheme != null)
                {
                    bvsCloseThemeData(hTheme);
                    hTheme = null;
                }
                break;
            }
            // Every case that breaks instead of returning still gets default processing.
            return base.Dispatch(oEvent);
        }

        /// <summary>
        /// Draws into the window DC, not the client DC, because the button sits in the non-client
        /// area. The classic path draws a pushed arrow while the popup is open, and the themed path
        /// picks its state from the enabled and open flags. Always returns 0.
        /// </summary>
        public virtual unsafe int DoDrawButton(params __Usual[] args)
        {
            _winRECT pButtonArea;
            void* hDC;

            this.GetButtonArea(&pButtonArea);
            hDC = GetWindowDC(this.Handle());
            if (hTheme == null)
            {
                if (lChoiceOpen)
                {
                    DrawFrameControl(hDC, &pButtonArea, DFC_SCROLL, DFCS_SCROLLDOWN | DFCS_PUSHED);
                }
                else
                {
                    DrawFrameControl(hDC, &pButtonArea, DFC_SCROLL, DFCS_SCROLLDOWN);
                }
            }
            else
            {
                if (!bwinIsEnabled(this.Handle()))
                {
                    bvsDrawThemeBackground(hTheme, hDC, 1, 4, &pButtonArea, null);
                }
                else if (lChoiceOpen)
                {
                    bvsDrawThemeBackground(hTheme, hDC, 1, 3, &pButtonArea, null);
                }
                else
                {
                    bvsDrawThemeBackground(hTheme, hDC, 1, 1, &pButtonArea, null);
                }
            }
            ReleaseDC(this.Handle(), hDC);
            return 0;
        }

        /// <summary>
        /// Takes the client area's top-right corner in screen coordinates and subtracts the
        /// window's top-left to get window-relative coordinates. E.g. window at (100,50), corner at
        /// (302,52), width 17 and client height 20 give (202,2,219,22). Always returns true.
        /// </summary>
        public virtual unsafe bool GetButtonArea(_winRECT* srcArea)
        {
            _winRECT clientRect;
            _winPOINT pPos;
            _winRECT windowRect;

            GetClientRect(this.Handle(), &clientRect);
            pPos.x = clientRect.right;
            pPos.y = clientRect.top;
            ClientToScreen(this.Handle(), &pPos);

            GetWindowRect(this.Handle(), &windowRect);
            SetRect(srcArea, pPos.x - windowRect.left, pPos.y - windowRect.top, pPos.x - windowRect.left + GetSystemMetrics(SM_CXVSCROLL), pPos.y - windowRect.top + (clientRect.bottom - clientRect.top));
            return true;
        }

        /// <summary>
        /// Ends the popup, clears the open state and redraws the button.
        /// </summary>
        public virtual unsafe int OnChoiceClose(params __Usual[] args)
        {
            if (IsInstanceOf(oChoice, "DialogWindow") && IsWindow((void*) Send(oChoice, "Handle")))
            {
                Send(oChoice, "EndDialog");
            }
            oChoice = null;
            lChoiceOpen = false;
            this.DoDrawButton();
            // This runs during WM_DESTROY and hide as well, so focus and selection are only
            // restored for a live, visible edit.
            if (IsWindow(this.Handle()) && (bool) this.IsVisible())
            {
                this.SetFocus();
                // Select the whole text of the edit
                PostMessage(this.Handle(), EM_SETSEL, 0, -1);
            }
            return 0;
        }

        /// <summary>
        /// Only marks the state and redraws: the popup itself is not created here.
        /// </summary>
        public virtual int OnChoiceOpen(params __Usual[] args)
        {
            lChoiceOpen = true;
            this.DoDrawButton();
            // It appeared that the display could require an explicit update
            // Maybe Loseoutside delayed the display too long
            this.__Update();
            return 0;
        }
    }

    /// <summary>
    /// Drop-down popup dialog whose closing goes through its owner. When the owner has a live
    /// window, closing is a posted WM_CHOICECLOSE to that window; otherwise the dialog ends itself.
    /// </summary>
    public class bComboEditChoice : DialogWindow
    {
        private const uint WM_COMMAND = 0x0111;
        private const int IDCANCEL = 2;

        /// <summary>
        /// DoClose looks up this object's Handle to find the window that receives WM_CHOICECLOSE.
        /// </summary>
        protected object oOwner;
        protected bool lIsActive;

        public override __Usual Owner
        {
            get { return __Usual.FromObject(oOwner); }
        }

        /// <summary>
        /// Here the value always reads as NIL and assignments are ignored.
        /// </summary>
        public virtual __Usual Value
        {
            get { return __Usual._NIL; }
            set { }
        }

        public override __Usual DeActivate(params __Usual[] args)
        {
            __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            //
            // 1.6a
            // New implementation. Seems to work better with W2K because DeActivate of the
            // drop-down window seems not to close the edit itself
            this.DoClose();
            // DoClose gets no argument here, so the owner is told to close the edit as well.
            return base.DeActivate(oEvent);
        }

        public override __Usual Dispatch(params __Usual[] args)
        {
            __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            object oEventObject = __Usual.ToObject(oEvent);
            if ((uint) IVarGet(oEventObject, "uMsg") == WM_COMMAND)
            {
                // A Cancel command with notification code 0 is routed to DoClose instead of
                // default dialog handling.
                if (HiWord((uint) IVarGet(oEventObject, "WParam")) == 0 && LoWord((uint) IVarGet(oEventObject, "WParam")) == IDCANCEL)
                {
                    this.DoClose();
                    EventReturnValue = 0;
                    return EventReturnValue;
                }
            }
            return base.Dispatch(oEvent);
        }

        public virtual unsafe __Usual DoClose(params __Usual[] args)
        {
            __Usual lCloseEdit = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            //
            // 1.6b: When the application is slow (actually loading a combo query), when clicking or pressing ENTER
            // in a row of the combo query window then the selected value can go lost and
            // the incorrect value (for instance NULL_OBJECT) may be assigned to the combo!!
            // Apparently the message needs some time to be processed by the combo edit box
            // Call DoClose with the parameter lCloseEdit to solve this:
            //	- SDataBrowser calls DoClose(.f.) in its method OnSelChange
            //	- bComboEdit:OnChoiceClose calls DoClose() to close dependent window in itself,
            //       at that time lCloseEdit is NIL which means that the choice window closes the edit after having finished
            if (IsMethod(oOwner, "Handle") && IsWindow((void*) Send(oOwner, "Handle")))
            {
                // Only a logical false leaves the edit open. NIL or true posts WParam 1, which
                // closes the edit as well once the popup has closed.
                if (!IsLogic(lCloseEdit) || (bool) lCloseEdit)
                {
                    PostMessage((void*) Send(oOwner, "Handle"), bComboEdit.WM_CHOICECLOSE, 1, 0);
                }
                else
                {
                    PostMessage((void*) Send(oOwner, "Handle"), bComboEdit.WM_CHOICECLOSE, 0, 0);
                }
            }
            else
            {
                // With no live owner window there is nobody to post to, so the dialog ends itself.
                this.EndDialog();
            }
            // Always returns true, whichever path closed the popup.
            return true;
        }
    }
}
