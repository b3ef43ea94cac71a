/*
 * Holds __Psz values that are built once, when the class is first initialised, and shared by every
 * caller.
 */
using XSharp;

internal static class PszLiterals
{
    /// <summary>
    /// Readonly fixes only which __Psz each field refers to, not that object's contents.
    /// </summary>
    internal static readonly __Psz LetterC = new __Psz("c");
    internal static readonly __Psz LetterD = new __Psz("d");
    internal static readonly __Psz LetterE = new __Psz("e");
    internal static readonly __Psz LetterF = new __Psz("f");
    internal static readonly __Psz LetterA = new __Psz("a");
    internal static readonly __Psz EventHandlerListName = new __Psz("__batomEventHandlerList");
}
