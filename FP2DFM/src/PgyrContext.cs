using XSharp;

/// <summary>
/// Holds the election period key that EditCont:ResetInfo searches PgyrArray for; the scan block
/// is " {|x| x[1] == cTemPGYR }", so a row matches when its first element (the period code)
/// equals the key.
/// </summary>
public class PgyrContext
{
    public string PgyrValueKey = "";

    public __Usual MatchesPgyrKeySecond(__Usual x)
    {
        return ((__Array)x)[0] == (__Usual)PgyrValueKey;
    }
}
