// Stand-in for VOWin32APILibrary: the Windows API structures the program uses, in namespace VO as
// the program names them, laid out as the Windows API defines them.
using System.Runtime.InteropServices;

namespace VO
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _winRECT { public int left; public int top; public int right; public int bottom; }

    [StructLayout(LayoutKind.Sequential)]
    public struct _winPOINT { public int x; public int y; }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _winMSG
    {
        public void* hwnd;
        public uint message;
        /// <summary>
        /// wParam is 32-bit here and lParam a 32-bit int, while Windows declares WPARAM and LPARAM
        /// pointer-sized, so this layout matches the Windows MSG only in a 32-bit process.
        /// </summary>
        public uint wParam;
        public int lParam;
        public uint time;
        public _winPOINT pt;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _winLOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        public fixed byte lfFaceName[32];
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _WINTEXTMETRIC
    {
        public int tmHeight;
        public int tmAscent;
        public int tmDescent;
        public int tmInternalLeading;
        public int tmExternalLeading;
        public int tmAveCharWidth;
        public int tmMaxCharWidth;
        public int tmWeight;
        public int tmOverhang;
        public int tmDigitizedAspectX;
        public int tmDigitizedAspectY;
        public byte tmFirstChar;
        public byte tmLastChar;
        public byte tmDefaultChar;
        public byte tmBreakChar;
        public byte tmItalic;
        public byte tmUnderlined;
        public byte tmStruckOut;
        public byte tmPitchAndFamily;
        public byte tmCharSet;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _WINBITMAP
    {
        public int bmType;
        public int bmWidth;
        public int bmHeight;
        public int bmWidthBytes;
        public ushort bmPlanes;
        public ushort bmBitsPixel;
        public unsafe void* bmBits;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _WINBITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _WINRGBQUAD { public byte rgbBlue; public byte rgbGreen; public byte rgbRed; public byte rgbReserved; }

    [StructLayout(LayoutKind.Sequential)]
    public struct _WINBITMAPINFO
    {
        public _WINBITMAPINFOHEADER bmiHeader;
        public _WINRGBQUAD bmiColors;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _winDLLVERSIONINFO
    {
        public uint cbSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
        public uint dwPlatformID;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _WINOSVERSIONINFO
    {
        public uint dwOSVersionInfoSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
        public uint dwPlatformId;
        public fixed byte szCSDVersion[128];
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _WINCHARFORMAT
    {
        public uint cbSize;
        public uint dwMask;
        public uint dwEffects;
        /// <summary>
        /// yHeight is unsigned here, where the Windows CHARFORMAT declares it as a signed LONG of
        /// the same size.
        /// </summary>
        public uint yHeight;
        public int yOffset;
        public uint crTextColor;
        public byte bCharSet;
        public byte bPitchAndFamily;
        public fixed byte szFaceName[32];
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _WINcharrange { public int cpMin; public int cpMax; }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _wineditstream
    {
        /// <summary>
        /// dwCookie is 32-bit here, while Windows declares it as a pointer-sized DWORD_PTR, so the
        /// layout matches EDITSTREAM only in a 32-bit process.
        /// </summary>
        public uint dwCookie;
        public uint dwError;
        public void* pfnCallback;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _winNCCALCSIZE_PARAMS
    {
        public _winRECT rgrc;
        public _winRECT rgrc2;
        public _winRECT rgrc3;
        public void* lppos;
    }
}
