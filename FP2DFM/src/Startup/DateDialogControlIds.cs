/*
 * Names five XDATEDIALOGWINDOW integer ids covering 100 to 104, each value used once, so the next
 * free value is 105.
 */
using XSharp;
using XSharp.VO;



// Header Area
namespace Startup
{
	static class DateDialogControlIds 
	{
        public const int XDATEDIALOGWINDOW_DATE1SLE =100;
        public const int XDATEDIALOGWINDOW_DATE2SLE =101;
        public const int XDATEDIALOGWINDOW_FROMFX =104;
        public const int XDATEDIALOGWINDOW_PBOK =102;
        public const int XDATEDIALOGWINDOW_TOFX =103;
    }
}
