// Stand-in for VOGUIClasses: the library's slots in the program's init and exit procedure lists.
namespace VOGUIClasses
{
    public static partial class Functions
    {
        /// <summary>Init slot: runs the library's own start-up routines.</summary>
        public static void __n9f7b49565799606c48825301() { Module1.RunInitProcs(); }
        /// <summary>Exit slot: nothing to release.</summary>
        public static void __n8d3551ed425ab232d0c4330b() { }
        /// <summary>The slot the program calls after all the others: nothing left to do.</summary>
        public static void __nb48c829099b42095ad405f29() { }
    }
}
