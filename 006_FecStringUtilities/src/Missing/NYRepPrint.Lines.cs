// The NYRepPrint members its files use and none declared, worked out from their callers: the
// fractional print line fLineNo (set from nLineNo plus a fraction, moved by FLineAdd and by
// steps of 2), the item counters per schedule (PageCounter) and a wrapped memo (FMemoLine).
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class NYRepPrint
{
    /// <summary>Print line of the boxed form layout; fractions place text inside the ruled rows.</summary>
    protected __Float fLineNo;

    /// <summary>Moves fLineNo down by nLines.</summary>
    protected void FLineAdd(double nLines)
    {
        fLineNo = fLineNo + (__Float)nLines;
    }

    /// <summary>Counts one more itemized entry of the schedule whose letter cSchedule starts with (A to Q).</summary>
    [ClipperCallingConvention(new string[] { "cSchedule" })]
    public virtual __Usual PageCounter(params __Usual[] args)
    {
        string cSchedule = args != null && args.Length >= 1 && IsString(args[0]) ? Upper(AllTrim((string)args[0])) : "";
        switch (cSchedule.Length > 0 ? cSchedule[0] : ' ')
        {
            case 'A': nACount = nACount + 1; break;
            case 'B': nBCount = nBCount + 1; break;
            case 'C': nCCount = nCCount + 1; break;
            case 'D': nDCount = nDCount + 1; break;
            case 'E': nECount = nECount + 1; break;
            case 'F': nFCount = nFCount + 1; break;
            case 'G': nGCount = nGCount + 1; break;
            case 'H': nHCount = nHCount + 1; break;
            case 'I': nICount = nICount + 1; break;
            case 'J': nJCount = nJCount + 1; break;
            case 'K': nKCount = nKCount + 1; break;
            case 'L': nLCount = nLCount + 1; break;
            case 'M': nMCount = nMCount + 1; break;
            case 'N': nNCount = nNCount + 1; break;
            case 'O': nOCount = nOCount + 1; break;
            case 'P': nPCount = nPCount + 1; break;
            case 'Q': nQCount = nQCount + 1; break;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Prints cText wrapped at nWidth characters, one line of the memo per print line from nLine
    /// on, at nCol with FcSay's alignment, bold, italic and font; returns the number of lines.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "cText", "nWidth", "nAlign", "lBold", "lItalic", "nFont" })]
    public virtual __Usual FMemoLine(params __Usual[] args)
    {
        int nLine = (int)args[0];
        string cText = IsString(args[2]) ? RTrim((string)args[2]) : "";
        int nWidth = (int)args[3];
        uint nCount = MLCount(cText, nWidth);
        for (uint n = 1; n <= nCount; n++)
        {
            FcSay(nLine + (int)n - 1, args[1], RTrim(MemoLine(cText, nWidth, n, 4, true)), __Usual._NIL, args[4], args[5], args[6], args[7]);
        }
        return nCount;
    }
}
