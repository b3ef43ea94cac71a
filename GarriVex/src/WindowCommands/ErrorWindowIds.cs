/*
 * Holds the integer ids of the error report window's controls as named constants in one static
 * class, so callers can refer to each control by name.
 */
namespace WindowCommands
{
    /// <summary>
    /// Error report window control ids, each used by that window only.
    /// </summary>
    internal static class ErrorWindowIds
    {
        internal const int ERRORWINDOW_PBDISPLAY = 100;
        /// <summary>
        /// Although listed second, this takes 110, the highest value. The eleven ids cover 100
        /// through 110 with no gaps or repeats.
        /// </summary>
        internal const int ERRORWINDOW_FXERROR = 110;
        internal const int ERRORWINDOW_PBCANCEL = 101;
        internal const int ERRORWINDOW_PBEMAIL = 102;
        internal const int ERRORWINDOW_PBNEXT = 103;
        internal const int ERRORWINDOW_PBPREVIOUS = 104;
        internal const int ERRORWINDOW_DATETIMEFX = 105;
        internal const int ERRORWINDOW_APPLICATIONFX = 106;
        internal const int ERRORWINDOW_FXERRORTIME = 107;
        internal const int ERRORWINDOW_FXAPPLICATION = 108;
        internal const int ERRORWINDOW_ERRORMLE = 109;
    }
}
