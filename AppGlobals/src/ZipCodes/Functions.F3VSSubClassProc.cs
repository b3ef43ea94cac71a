/*
 * Forwards F3, Enter and Escape key-down messages to the window that GWL_HWNDPARENT returns, and
 * hands every other message to the window procedure whose address is stored in GWL_USERDATA.
 */
using Win32 = VOWin32APILibrary.Functions;

namespace ZipCodes
{
	public static partial class Functions
	{
		public static unsafe int F3VSSubClassProc(void* hwnd, ushort message, uint wParam, int lParam)
		{
			if (message == Win32.WM_KEYDOWN)
			{
				if (wParam == Win32.VK_F3)
				{
					Win32.SendMessage(Win32.GetWindowLong(hwnd, Win32.GWL_HWNDPARENT), Win32.WM_KEYDOWN, Win32.VK_F3, 0);
					// Returning 0 without calling the stored procedure keeps the key from reaching
					// this window's own handling.
					return 0;
				}
				if (wParam == Win32.VK_RETURN)
				{
					Win32.SendMessage(Win32.GetWindowLong(hwnd, Win32.GWL_HWNDPARENT), Win32.WM_KEYDOWN, Win32.VK_RETURN, 0);
					return 0;
				}
				if (wParam == Win32.VK_ESCAPE)
				{
					Win32.SendMessage(Win32.GetWindowLong(hwnd, Win32.GWL_HWNDPARENT), Win32.WM_KEYDOWN, Win32.VK_ESCAPE, 0);
					return 0;
				}
			}
			// GWL_USERDATA must already hold the previous procedure when this one is attached.
			return Win32.CallWindowProc(Win32.GetWindowLong(hwnd, Win32.GWL_USERDATA), hwnd, (uint)message, wParam, lParam);
		}
	}
}
