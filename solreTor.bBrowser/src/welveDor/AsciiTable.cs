/*
 * Lazily builds a 256-element table of character codes, keeps it in the shared
 * Functions.AsciiTableCache and returns that same array on every later call. The array is filled
 * with 0 through 255 and then sorted by comparing the one-character strings for each code, so
 * position k holds the code whose character ranks k-th.
 */
namespace welveDor
{
    internal static class AsciiTable
    {
        internal static XSharp.__Array _bGetASCIITable()
        {
            if ((object)Functions.AsciiTableCache == null)
            {
                Functions.AsciiTableCache = XSharp.RT.Functions.ArrayCreate(256u);
                int iASCII = 0;
                // The closure's counter gives the first element 0 and the last 255, because AEvalA
                // visits the elements in order.
                XSharp.RT.Functions.AEvalA(Functions.AsciiTableCache, (XSharp.ICodeblock)new MapperCodeblock(new Mapper<XSharp.__Usual, XSharp.__Usual>(x => (XSharp.__Usual)(iASCII++)), " {|x| iASCII++}"));
                // The comparer returns true when Chr(x) does not sort after Chr(y), so the order
                // comes from the runtime's string comparison rather than from the numeric codes.
                XSharp.RT.Functions.ASort(Functions.AsciiTableCache, XSharp.__Usual._NIL, XSharp.__Usual._NIL,
                    new CombinerCodeblock(new Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual>(
                        (x, y) => (XSharp.__Usual)(XSharp.RT.Functions.__StringCompare(XSharp.Core.Functions.Chr((uint)x), XSharp.Core.Functions.Chr((uint)y)) <= 0)),
                        " {|x,y| Chr(x)<=Chr(y)}"));
            }
            return Functions.AsciiTableCache;
        }
    }
}
