using XSharp;

/// <summary>
/// The back-reference test EditCont and EditExp scan their memo lines with
/// (" { |x| x[1] == nBackRef }"): a line matches when its first element is nBackRef.
/// </summary>
internal sealed class BackRefFilter
{
    public uint nBackRef;

    internal __Usual MatchesBackRef(__Usual x)
    {
        return (__Usual)(((IIndexer)x)[0] == (__Usual)nBackRef);
    }
}
