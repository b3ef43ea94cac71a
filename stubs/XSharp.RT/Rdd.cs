// Stand-in for the X# runtime: the work areas of the DBF driver (placeholder hooks used by the macro compiler).
using System;

namespace XSharp.RT
{
    public static partial class Functions
    {
        /// <summary>Reads field NAME of work area ALIAS (null: the current one); false when there is no such field.</summary>
        internal static bool TryFieldGet(string alias, string name, out __Usual value) { value = __Usual._NIL; return false; }
        /// <summary>Writes field NAME of work area ALIAS (null: the current one); false when there is no such field.</summary>
        internal static bool TryFieldPut(string alias, string name, __Usual value) => false;
    }
}
