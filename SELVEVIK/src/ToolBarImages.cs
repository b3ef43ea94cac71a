// The tool bar's two image lists (grey images and their coloured hot images), numbered as the menu's
// AddToolBar uses them (1 to 39). The program's image files are missing: the images are blank.
using XSharp;
using XSharp.Internal;

public class TBGray : VO.ImageList
{
    [ClipperCallingConvention(new string[] { })]
    public TBGray(params __Usual[] args) : base(39, new VO.Dimension(24, 24))
    {
    }
}

public class TBColor : VO.ImageList
{
    [ClipperCallingConvention(new string[] { })]
    public TBColor(params __Usual[] args) : base(39, new VO.Dimension(24, 24))
    {
    }
}
