/*
 * Names four integer constants with consecutive values 100 to 103, the cancel name taking 100
 * ahead of start.
 */
namespace WindowCommands
{
    internal static class RemoveTempWindowIds
    {
        internal const int REMOVETEMPWIN_PBCANCEL = 100;
        internal const int REMOVETEMPWIN_PBSTART = 101;
        internal const int REMOVETEMPWIN_FXINFO = 102;
        internal const int REMOVETEMPWIN_FXHELP = 103;
    }
}
