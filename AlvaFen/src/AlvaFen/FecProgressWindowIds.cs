/*
 * Holds the control IDs for the FECPRGWINDOW window as integer constants ranging from 100 to 111.
 * Like the other ID tables it starts at 100, so its values overlap theirs and are not unique
 * across tables.
 */
namespace AlvaFen
{
    internal static class FecProgressWindowIds
    {
        internal const int FECPRGWINDOW_FECGB = 111;

        internal const int FECPRGWINDOW_FILENAMESLE = 104;

        internal const int FECPRGWINDOW_FXHELP = 103;

        internal const int FECPRGWINDOW_PBCANCEL = 100;

        internal const int FECPRGWINDOW_PBFECPRINT = 109;

        internal const int FECPRGWINDOW_PBFECUPLOAD = 110;

        internal const int FECPRGWINDOW_PBFECVALIDATE = 108;

        internal const int FECPRGWINDOW_PBPRINTVALPROMPT = 107;

        internal const int FECPRGWINDOW_PBRUN = 101;

        internal const int FECPRGWINDOW_PBSELECT = 106;

        internal const int FECPRGWINDOW_PBVALIDATE = 107;

        internal const int FECPRGWINDOW_PRINTBAR = 102;

        internal const int FECPRGWINDOW_PRNFILEFX = 105;
    }
}
