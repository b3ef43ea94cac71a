// Stand-in for the X# runtime: the functions of XSharp.VO, written from the program's callers.
using System;

namespace XSharp.VO
{
    public static partial class Functions
    {
    }
}
