/// <summary>
/// Declares delegate types: three generic ones returning a result from zero, one or two arguments,
/// and five unsafe signatures shaped like Win32 window procedures, each taking a raw window
/// pointer, a message and two parameters and returning an int.
/// </summary>
internal delegate TResult NoArgDelegate<TResult>();
internal delegate TResult OneArgDelegate<T1, TResult>(T1 p0);
internal delegate TResult TwoArgDelegate<T1, T2, TResult>(T1 p0, T2 p1);
public unsafe delegate int F3ListBaseWndProc_delegate(void* hwnd, ushort message, uint wParam, int lParam);
public unsafe delegate int F3VSSubClassProc_delegate(void* hwnd, ushort message, uint wParam, int lParam);
/// <summary>
/// From here on the message parameter is a uint rather than the ushort of the two delegates above.
/// </summary>
public unsafe delegate int MdiClientWinProc_delegate(void* hWnd, uint uMsg, uint wParam, int lParam);
public unsafe delegate int XBaseControlVsbProc_delegate(void* hwnd, uint message, uint wParam, int lParam);
public unsafe delegate int XBaseControlWndProc_delegate(void* hwnd, uint message, uint wParam, int lParam);
