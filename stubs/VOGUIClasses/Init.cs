// Stand-in for VOGUIClasses: the init routines that 009_part's Module1.RunInitProcs calls.
namespace VOGUIClasses
{
    public static partial class Functions
    {
        public static void pf() { }
        public static void pg() { }
    }
}
