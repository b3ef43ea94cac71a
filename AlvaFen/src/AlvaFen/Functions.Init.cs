// The assembly's init and exit slots, called by the program's start list (SELVEVIK/src/Module1.cs).
// AlvaFen has no INIT or EXIT procedures of its own, so both are plain.
namespace AlvaFen
{
    public static partial class Functions
    {
        public static void __n9f7b49565799606c48825301() { }

        public static void __n8d3551ed425ab232d0c4330b() { }
    }
}
