/*
 * Names seven CODEDELETEWINDOW integer ids covering 100 to 106, each value used once. Being const,
 * the values are compiled into every caller, so changing one needs a rebuild.
 */
using XSharp;
using XSharp.VO;



// Header Area
namespace Startup
{
	static class CodeDeleteWindowControlIds 
	{
        public const int CODEDELETEWINDOW_CODEFX =104;
        public const int CODEDELETEWINDOW_FXCODE =105;
        public const int CODEDELETEWINDOW_FXINFO =103;
        public const int CODEDELETEWINDOW_PBCANCELABORT =102;
        public const int CODEDELETEWINDOW_PBDISPLAY =101;
        public const int CODEDELETEWINDOW_PBSTART =100;
        public const int CODEDELETEWINDOW_PRINTBAR =106;
    }
}
