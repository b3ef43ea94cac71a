// Stand-in for VOGUIClasses: the module functions the program calls (ApplicationExec,
// EnableAppVisualTheme) and the library's init and exit routines that the exe's start-up list calls.
using XSharp;
using WF = System.Windows.Forms;

namespace VOGUIClasses
{
    public static partial class Functions
    {
        /// <summary>kExecType 1 (EXECWHILEEVENT): handles the pending messages and returns; otherwise runs the application's loop.</summary>
        public static void ApplicationExec(int kExecType)
        {
            if (kExecType == 1) WF.Application.DoEvents();
            else GetAppObject().Exec(kExecType);
        }
        public static void ApplicationExec(__Usual kExecType) => ApplicationExec(XSharp.RT.Functions.IsNumeric(kExecType) ? (int)kExecType : 0);

        /// <summary>Visual styles for the WinForms controls.</summary>
        public static void EnableAppVisualTheme(bool lEnable)
        {
            if (lEnable) WF.Application.EnableVisualStyles();
        }

    }
}
