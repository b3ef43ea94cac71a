using XSharp;
using XSharp.Internal;

/// <summary>The constructors ClientInfoRTF and MasterInfoRTF build on: the rich edit made on its owner, the window its counts go to.</summary>
public partial class InfoRTF
{
    public InfoRTF()
    {
    }

    /// <summary>
    /// The owner window is the one the panel reports its counts and tool tips to (oParentWD). The
    /// text starts with the RTF header of the panels: Arial, and the colours \cf1 to \cf5 (dark
    /// blue, red, the green of the labels, purple, blue) the panels write in.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
    public InfoRTF(params __Usual[] args) : base(args)
    {
        oParentWD = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
        cRTFHeader = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fcharset0 Arial;}} \r\n{\\colortbl ;\\red0\\green0\\blue160;\\red255\\green0\\blue0;\\red0\\green128\\blue64;\\red128\\green0\\blue128;\\red0\\green0\\blue255;} \r\n\\viewkind4\\uc1\\pard\\b\\f0\\fs24\\sl270\\slmult1 ";
    }
}
