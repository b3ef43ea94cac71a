// Stand-in for VOWin32APILibrary: the library's slots in the program's init and exit procedure lists.
namespace VOWin32APILibrary
{
    public static partial class Functions
    {
        /// <summary>Init slot: runs the library's own start-up routines.</summary>
        public static void __n9f7b49565799606c48825301() { Module.RunInitProcs(); }
        /// <summary>Exit slot: nothing to release.</summary>
        public static void __n8d3551ed425ab232d0c4330b() { }

    }
}
