// Stand-in for VOSystemClasses: the library's init and exit routines that the exe's start-up list
// calls.
namespace VOSystemClasses
{
    public static partial class Functions
    {
        public static void __n9f7b49565799606c48825301() { }
        public static void __n8d3551ed425ab232d0c4330b() { }
    }
}
