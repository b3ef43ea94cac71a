using XSharp;
using XSharp.Internal;

/// <summary>The constructors ClientInfoRTF and MasterInfoRTF build on: the rich edit made on its owner.</summary>
public partial class InfoRTF
{
    public InfoRTF()
    {
    }

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
    public InfoRTF(params __Usual[] args) : base(args)
    {
    }
}
