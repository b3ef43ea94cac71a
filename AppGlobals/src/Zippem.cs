/*
 * Keeps an owner taken from Clipper-style arguments, with fields for an executable, parameters,
 * directory, process handle and running flag; a nested matcher checks an element's first item
 * against a stored error.
 */
using XSharp;
using XSharp.Internal;

public class Zippem : VObject
{
    protected object Owner;

    protected __Psz pszexeFile;

    protected __Psz pszParms;

    protected __Psz pszdirectory;

    protected unsafe void* hProc;

    protected bool lStillRunning;

    [ClipperCallingConvention(new string[] { "oOwner" })]
    public Zippem(params __Usual[] a)
    {
        int count = a != null ? a.Length : 0;
        // With no arguments, NIL is converted instead, so the array is never indexed past its end.
        __Usual oOwner = count >= 1 ? a[0] : __Usual._NIL;
        Owner = __Usual.ToObject(oOwner);
    }

    private sealed class ErrorMatcher
    {
        public __Usual uLasterror;

        public ErrorMatcher()
        {
        }

        internal __Usual Matches(__Usual ele)
        {
            return (__Usual) (((IIndexer)ele)[0] == uLasterror);
        }
    }
}
