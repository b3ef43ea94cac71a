// The init and exit slots of the AppGlobals assembly that the exe's Module1 calls at start and end.
// Nothing is known to be done in them.
namespace ZipCodes
{
    public static partial class Functions
    {
        public static void __n9f7b49565799606c48825301()
        {
        }

        public static void __n8d3551ed425ab232d0c4330b()
        {
        }
    }
}
