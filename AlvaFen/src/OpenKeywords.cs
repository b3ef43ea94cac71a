// The verb the windows hand to ShellExecute to open a report file with its program
// (FECPrgWindow.ShellOpen, NYRepWindow's output button): the shell's "open".
using XSharp;

internal static class OpenKeywords
{
    internal static readonly __Psz OpenVerb = new __Psz("open");
    internal static readonly __Psz OpenKeywordSecond = new __Psz("open");
}
