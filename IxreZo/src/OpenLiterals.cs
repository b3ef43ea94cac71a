// OpenLiterals: the "open" verb strings the report windows hand to ShellExecute to open a file
// they wrote (CodeCountPrint, CodeSumDatePrint, ContSummaryWin, MergeNewWindow, SnapshotPrint),
// declared nowhere; and Free of a PSZ, which those callers send after use (the stand-in PSZ keeps
// managed text, so there is nothing to release).
using XSharp;

internal static class OpenLiterals
{
    internal static readonly __Psz OpenTextOne = new __Psz("open");
    internal static readonly __Psz OpenTextTwo = new __Psz("open");
    internal static readonly __Psz OpenTextThree = new __Psz("open");
    internal static readonly __Psz OpenTextFive = new __Psz("open");
    internal static readonly __Psz OpenTextNine = new __Psz("open");
}

internal static class PszRelease
{
    internal static void Free(this __Psz psz)
    {
    }
}
