using XSharp;

/// <summary>
/// The verbs and empty arguments the part passes to ShellExecute: "open" opens a file or a
/// mailto: address with the system's program for it; an empty argument is none.
/// </summary>
internal static class OpenNames
{
    internal static readonly __Psz LowerCaseOpen = new __Psz("open");
    internal static readonly __Psz OpenName = new __Psz("open");
    internal static readonly __Psz OpenNameAlias = new __Psz("open");
    internal static readonly __Psz EmptyName = new __Psz("");
}
