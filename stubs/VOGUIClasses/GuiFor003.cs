// Stand-in for VO class library members part 003 needs that the other stand-ins do not hold yet:
// the printer settings structure (VOWin32APILibrary _WINDEVMODE), the internet session classes
// (VOInternetClasses CHttp, CFtp), VObject (VOSystemClasses) and ControlWindow:Close.
using System.Runtime.InteropServices;
using XSharp;
using XSharp.Internal;

/// <summary>The root class of VO objects.</summary>
public class VObject
{
}

namespace VO
{
    /// <summary>DEVMODE: the printer settings a print job is made with.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public unsafe struct _WINDEVMODE
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string dmDeviceName_;
        public short dmSpecVersion;
        public short dmDriverVersion;
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
    }

    public partial class ControlWindow
    {
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual Close(params __Usual[] args) => __Usual._NIL;
    }

    /// <summary>An internet session (WinINet): the program's HTTP client derives from it.</summary>
    public partial class CHttp
    {
        [ClipperCallingConvention(new string[] { "cCaption", "nPort", "lNoCache" })]
        public CHttp(params __Usual[] args) { }

        [ClipperCallingConvention(new string[] { "nContext", "nStatus", "pStatusInfo", "nStatusLength" })]
        public virtual __Usual InternetStatus(params __Usual[] args) => __Usual._NIL;
    }

    /// <summary>An FTP session: the program's FTP client derives from it.</summary>
    public partial class CFtp : CHttp
    {
        [ClipperCallingConvention(new string[] { "cCaption", "nPort", "lNoCache" })]
        public CFtp(params __Usual[] args) : base(args) { }
    }
}
