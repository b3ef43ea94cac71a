// Stand-in for VOGUIClasses: Window and DialogWindow, each on a WinForms Form, and App.
using System;
using XSharp;
using XSharp.Internal;
using WF = System.Windows.Forms;

namespace VO
{
    public unsafe partial class Window : GuiObject
    {
        protected WF.Control oWFControl;
        protected object oParent;

        /// <summary>The value Dispatch leaves for the window procedure when it handles a message.</summary>
        public __Usual EventReturnValue;

        public Window() { }

        [ClipperCallingConvention(new string[] { "oOwner" })]
        public Window(params __Usual[] args)
        {
            oParent = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
        }

        /// <summary>The WinForms form behind this VO window; made on first use.</summary>
        public WF.Control WinFormsControl
        {
            get
            {
                if (oWFControl == null)
                {
                    oWFControl = CreateWinFormsControl();
                    oWFControl.Tag = this;
                }
                return oWFControl;
            }
        }

        protected virtual WF.Control CreateWinFormsControl() => new WF.Form();

        [ClipperCallingConvention(new string[] { "nHandleType" })]
        public virtual unsafe void* Handle(params __Usual[] args) => (void*)WinFormsControl.Handle;

        public virtual __Usual Owner => new __Usual(oParent);

        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Dispatch(params __Usual[] args)
        {
            EventReturnValue = __Usual._NIL;
            return 0;
        }

        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual DeActivate(params __Usual[] args) => __Usual._NIL;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args)
        {
            if (oWFControl != null && !oWFControl.IsDisposed) oWFControl.Dispose();
            oWFControl = null;
            return __Usual._NIL;
        }
    }

    public partial class DialogWindow : Window
    {
        public DialogWindow() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xResourceID", "lModal" })]
        public DialogWindow(params __Usual[] args) : base(args) { }

        [ClipperCallingConvention(new string[] { "iResult" })]
        public virtual __Usual EndDialog(params __Usual[] args)
        {
            if (oWFControl is WF.Form f) f.Close();
            return __Usual._NIL;
        }
    }

    /// <summary>The application: Exec runs the message loop.</summary>
    public partial class App : GuiObject
    {
        public static App Current { get; private set; }

        public App()
        {
            Current = this;
            XSharp.RT.Functions.DoEventsHandler = WF.Application.DoEvents;
        }

        /// <summary>kExecType 1 (EXECWHILEEVENT) handles the pending messages and returns; otherwise it runs until the last window closes.</summary>
        [ClipperCallingConvention(new string[] { "kExecType", "uObject" })]
        public virtual __Usual Exec(params __Usual[] args)
        {
            if (args != null && args.Length >= 1 && XSharp.RT.Functions.IsNumeric(args[0]) && (int)args[0] == 1)
                WF.Application.DoEvents();
            else
                WF.Application.Run();
            return __Usual._NIL;
        }
    }
}
