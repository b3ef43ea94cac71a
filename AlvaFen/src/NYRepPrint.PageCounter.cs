// NYRepPrint.PageCounter, which its itemizing calls after each itemized entry, worked out from
// its callers and the A-Q counters of the class: the item count of the entry's schedule.
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class NYRepPrint
{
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
}
