// Stand-in for VOGUIClasses: its functions that the program calls.
using System;
using XSharp;
using WF = System.Windows.Forms;

namespace VOGUIClasses
{
    public static unsafe partial class Functions
    {
        /// <summary>The VO window or control behind a window handle (the WinForms control's Tag), or null.</summary>
        public static object GetObjectByHandle(void* hWnd)
        {
            if (hWnd == null) return null;
            return WF.Control.FromHandle((IntPtr)hWnd)?.Tag;
        }

        /// <summary>Lets a window accept files dropped on it.</summary>
        public static void DragAcceptFiles(void* hWnd, bool accept)
        {
            WF.Control c = hWnd == null ? null : WF.Control.FromHandle((IntPtr)hWnd);
            if (c != null) c.AllowDrop = accept;
        }

        /// <summary>The application object: the one App made, or a new one.</summary>
        public static VO.App GetAppObject() => VO.App.Current ?? new VO.App();
    }
}
