/*
 * Maps a vote code to a one-character mark: a third character of R or D passes through, "1"
 * becomes X, "2" becomes A, and anything else, including an empty code, becomes a single space.
 */
using XSharp;
using XSharp.RDD;
using XSharp.RT;

public partial class VoterFileImport : MergeImport
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cString" })]
    public virtual __Usual OHBOE4Vote(params __Usual[] x)
    {
        __Usual cVoteCode = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
        string cRetVal = "";;
        // For example, "xxD" yields "D", because its third character occurs in "RD".
        if(XSharp.Core.Functions.Instr(XSharp.Core.Functions.SubStr3((string)cVoteCode, 3u, 1u), "RD"))
        {
            cRetVal = XSharp.Core.Functions.SubStr3((string)cVoteCode, 3u, 1u);
        }
        else if(XSharp.RT.Functions.Empty(cVoteCode))
        {
            cRetVal = XSharp.Core.Functions.Space(1u);
        }
        else if(__Usual.__InexactEquals(cVoteCode, "1"))
        {
            cRetVal = "X";
        }
        else if(__Usual.__InexactEquals(cVoteCode, "2"))
        {
            cRetVal = "A";
        }
        else
        {
            cRetVal = XSharp.Core.Functions.Space(1u);
        }
        return (__Usual)cRetVal;
    }
}
