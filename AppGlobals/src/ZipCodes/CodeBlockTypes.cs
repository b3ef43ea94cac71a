// The code block classes, delegate and closure types that AppGlobals' files name and no file declared
// (the decompiler's names for them), worked out from their uses, declared the way solreTor.bServer's Runner.cs
// declares Producer/Mapper/Combiner.
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

/// <summary>Single-argument transform from one USUAL to another (AScan and ASort blocks).</summary>
internal delegate TResult UsualMapper<T1, TResult>(T1 arg);

/// <summary>A compiled code block without parameters (order keys, conditions, eval blocks), with its source text.</summary>
internal class ExpressionBlock : CodeBlock
{
    public ExpressionBlock(NoArgDelegate<__Usual> body, string source) : base(body, source) { }
}

/// <summary>The one-parameter block {|x| ...} given to AScan, with its source text.</summary>
internal class ScanPredicate : CodeBlock
{
    public ScanPredicate(UsualMapper<__Usual, __Usual> body, string source) : base(body, source) { }
}

/// <summary>The zip that the blocks {|x| x[1] == cZip} of StateChangeDiag:StateChange compare with.</summary>
internal class KeyMatchFilter
{
    public string cZip = "";

    public __Usual MatchesFirstKey(__Usual x)
    {
        return __Usual.__InexactEquals(((__Array)x)[0], cZip);
    }

    public __Usual MatchesSecondKey(__Usual x)
    {
        return __Usual.__InexactEquals(((__Array)x)[0], cZip);
    }
}

/// <summary>The program year that the block {|x| x[1] == cPGYR} of StateChangeDiag:NJDemoUtil compares with.</summary>
internal class ReportRecord
{
    public string MatchText = "";

    public __Usual Matches(__Usual x)
    {
        return __Usual.__InexactEquals(((__Array)x)[0], MatchText);
    }
}

namespace ZipCodes
{
    /// <summary>The loop condition of ChangeAdd's scan over the name order.</summary>
    internal static class MatchScanner
    {
        /// <summary>
        /// True while the server is not at the end and the record's lookup name (upper case)
        /// still begins with the sought name prefix cFMiddle.
        /// </summary>
        public static bool StillInLoop(string cKey, XUseFile oServer, string cFMiddle)
        {
            if ((bool)oServer.EoF)
            {
                return false;
            }
            string cName = Upper(AsString(oServer.FIELDGET("FLOOKUP")));
            return cName.StartsWith(RTrim(cFMiddle));
        }
    }
}

namespace ZipCodes
{
    /// <summary>The length test of XMakeName's shortening steps.</summary>
    internal static class NameLengthCheck
    {
        /// <summary>
        /// True when the name built from the parts (the non-empty ones joined by single spaces,
        /// the suffix, which already begins with ", ", appended) is at most nLen characters.
        /// </summary>
        public static bool XCheckLen(string cPrefix, string cFirst, string cMiddle, string cLast, string cSuffix, byte nLen)
        {
            string cName = "";
            foreach (string cPart in new[] { cPrefix, cFirst, cMiddle, cLast })
            {
                if (!Empty(cPart))
                {
                    cName = cName.Length == 0 ? AllTrim(cPart) : cName + " " + AllTrim(cPart);
                }
            }
            cName += cSuffix ?? "";
            return cName.Length <= nLen;
        }
    }
}
