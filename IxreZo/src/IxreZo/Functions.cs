// The assembly's init and exit slots, called by the exe's Module1 for this assembly (IxreZo).
// Nothing is known to run in them.
namespace IxreZo
{
    public static partial class Functions
    {
        public static void __n9f7b49565799606c48825301() { }

        public static void __n8d3551ed425ab232d0c4330b() { }
    }
}
