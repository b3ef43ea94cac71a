// XFont:CreateFont, which its file (LabelBaseClass.cs) lacks: builds the GDI font from the face
// name, the point size at the device's pixels per inch and the Windows font fields.
using XSharp;
using XSharp.Internal;
using static VOWin32APILibrary.Functions;

public partial class XFont
{
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual CreateFont(params __Usual[] args)
    {
        VO._winLOGFONT lf = default(VO._winLOGFONT);
        string cFace = cFaceName ?? "";
        int i;

        if (hFont != null)
        {
            DeleteObject(hFont);
            hFont = null;
        }
        // The height in pixels: minus the point size at the device's pixels per inch (72 points
        // an inch), so the font matches the character height rather than the cell height.
        lf.lfHeight = ilFHeight != 0 ? ilFHeight : -(nFontPoint * (nYPixsPI > 0 ? nYPixsPI : 96) / 72);
        lf.lfWidth = ilFWidth;
        lf.lfEscapement = ilFEscapement;
        lf.lfOrientation = ilFOrientation;
        lf.lfWeight = ilFWeight;
        lf.lfItalic = ilFItalic;
        lf.lfUnderline = ilFUnderline;
        lf.lfStrikeOut = ilFStrikeOut;
        lf.lfCharSet = ilFCharSet;
        lf.lfOutPrecision = ilFOutPrecision;
        lf.lfClipPrecision = ilFClipPrecision;
        lf.lfQuality = ilFQuality;
        lf.lfPitchAndFamily = ilFPitchAndFamily;
        for (i = 0; i < cFace.Length && i < 31; i++)
        {
            lf.lfFaceName[i] = (byte)cFace[i];
        }
        hFont = CreateFontIndirect(&lf);
        lFontChanged = false;
        return hFont != null;
    }
}
