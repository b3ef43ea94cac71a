/*
 * Holds the control IDs for the FECFORM99WIN window as compile-time integer constants. They use
 * each value from 100 through 114 exactly once, 15 in all. FILENAMESLE is 100 and PBUPLOAD is
 * highest at 114, so a new control that avoids a clash would start at 115.
 */
namespace AlvaFen
{
    internal static class FecForm99ControlIds
    {
        internal const int FECFORM99WIN_DATEFX = 108;

        internal const int FECFORM99WIN_DATESLE = 103;

        internal const int FECFORM99WIN_FILENAMEFX = 107;

        internal const int FECFORM99WIN_FILENAMESLE = 100;

        internal const int FECFORM99WIN_FXHELP = 109;

        internal const int FECFORM99WIN_PBCANCELABORT = 106;

        internal const int FECFORM99WIN_PBDISPLAY = 104;

        internal const int FECFORM99WIN_PBFECPRINT = 113;

        internal const int FECFORM99WIN_PBPRINTVALMSG = 112;

        internal const int FECFORM99WIN_PBSAVE = 105;

        internal const int FECFORM99WIN_PBSELECT = 101;

        internal const int FECFORM99WIN_PBUPLOAD = 114;

        internal const int FECFORM99WIN_PBVALIDATE = 111;

        internal const int FECFORM99WIN_PRINTBAR = 110;

        internal const int FECFORM99WIN_TEXTMLE = 102;
    }
}
