/*
 * Holds the integer ids for the GROUPCODEWINDOW prefix plus three edit-state values. The twenty
 * window ids fill 100 to 119 with no gaps or repeats, so a new one would take 120. The constants
 * are listed by name rather than by value, so the order of lines says nothing about the numbers.
 */
using XSharp;
using XSharp.VO;



// Header Area
namespace Startup
{
	static class GroupCodeWindowControlIds 
	{
        /// <summary>
        /// NEW_LINE 0, CAN_EDIT 1 and NO_EDIT 2 match EditModeFlags, but not CheckFieldIds, where
        /// NO_EDIT is 3.
        /// </summary>
        public const int CAN_EDIT =1;
        public const int GROUPCODEWINDOW_BCODEGRID =107;
        public const int GROUPCODEWINDOW_CODESGB =119;
        public const int GROUPCODEWINDOW_CODESLE =102;
        public const int GROUPCODEWINDOW_DESCSLE =103;
        public const int GROUPCODEWINDOW_FXCODE =117;
        public const int GROUPCODEWINDOW_FXDESC =118;
        public const int GROUPCODEWINDOW_FXHELP =116;
        public const int GROUPCODEWINDOW_GLOBALCODESLE =109;
        public const int GROUPCODEWINDOW_GLOBALDSLE =110;
        public const int GROUPCODEWINDOW_GLOBALTYPESLE =108;
        public const int GROUPCODEWINDOW_ITEMCSLE =100;
        public const int GROUPCODEWINDOW_ITEMDSLE =101;
        public const int GROUPCODEWINDOW_PBCANCEL =106;
        public const int GROUPCODEWINDOW_PBDELETE =114;
        public const int GROUPCODEWINDOW_PBDISPLAY =115;
        public const int GROUPCODEWINDOW_PBEDIT =105;
        public const int GROUPCODEWINDOW_PBLINEDELETE =111;
        public const int GROUPCODEWINDOW_PBLINEDONE =112;
        public const int GROUPCODEWINDOW_PBNEW =104;
        public const int GROUPCODEWINDOW_PBSAVE =113;
        public const int NEW_LINE =0;
        public const int NO_EDIT =2;
    }
}
