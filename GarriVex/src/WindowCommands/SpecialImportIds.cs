/*
 * Declares thirty integer constants with consecutive values 100 to 129, followed by four
 * two-character string constants; nothing here runs.
 */
namespace WindowCommands
{
    internal static class SpecialImportIds
    {

        internal const int SPECIALIMPORT_IMPORTTYPECMB = 100;
        internal const int SPECIALIMPORT_IMPORTTYPEGB = 101;
        internal const int SPECIALIMPORT_FILENAMESLE = 102;
        internal const int SPECIALIMPORT_PBSELECT = 103;
        internal const int SPECIALIMPORT_PBEXCEL = 104;
        /// <summary>
        /// GLOBALTYPESLE to DATE1SLE, 105 to 108, and the names ending in 2 at 109 to 112 form two
        /// parallel sets of four in the same order.
        /// </summary>
        internal const int SPECIALIMPORT_GLOBALTYPESLE = 105;
        internal const int SPECIALIMPORT_GLOBALCODESLE = 106;
        internal const int SPECIALIMPORT_GLOBALDSLE = 107;
        internal const int SPECIALIMPORT_DATE1SLE = 108;
        internal const int SPECIALIMPORT_GLOBALTYPE2SLE = 109;
        internal const int SPECIALIMPORT_GLOBALCODE2SLE = 110;
        internal const int SPECIALIMPORT_GLOBALD2SLE = 111;
        internal const int SPECIALIMPORT_DATE2SLE = 112;
        internal const int SPECIALIMPORT_GLOBALGB = 113;
        internal const int SPECIALIMPORT_PBSTART = 114;
        internal const int SPECIALIMPORT_PBCANCEL = 115;
        internal const int SPECIALIMPORT_FXHELP = 116;
        internal const int SPECIALIMPORT_PRINTBAR = 117;
        internal const int SPECIALIMPORT_IMPORTNAMEFX = 118;
        /// <summary>
        /// Names from 119 to 126 go in pairs, such as INFILEFX at 119 and FXINFILE at 120, the
        /// second of each pair being one higher.
        /// </summary>
        internal const int SPECIALIMPORT_INFILEFX = 119;
        internal const int SPECIALIMPORT_FXINFILE = 120;
        internal const int SPECIALIMPORT_PROCESSEDFX = 121;
        internal const int SPECIALIMPORT_FXPROCESSED = 122;
        internal const int SPECIALIMPORT_ADDEDFX = 123;
        internal const int SPECIALIMPORT_FXADDED = 124;
        internal const int SPECIALIMPORT_UPDATEDFX = 125;
        internal const int SPECIALIMPORT_FXUPDATED = 126;
        internal const int SPECIALIMPORT_FXINFO = 127;
        internal const int SPECIALIMPORT_CODE1FX = 128;
        internal const int SPECIALIMPORT_CODE2FX = 129;
        /// <summary>
        /// These four are strings, not ints, so they compare as text: the leading zero counts, and
        /// "09" equals neither "9" nor the number 9.
        /// </summary>
        internal const string TIP_SELDELIO = "09";
        internal const string TIP_TELLEREN = "08";
        internal const string TIP_NORDAVAN = "06";
        internal const string TIP_DRAROMEX = "05";

    }

}
