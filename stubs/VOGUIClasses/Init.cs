// Stand-in for VOGUIClasses: the init routines that Module1.RunInitProcs (VOGUIClasses/src/Module1.cs) calls.
namespace VOGUIClasses
{
    public static partial class Functions
    {
        public static void pf() { }
        public static void pg() { }
    }
}
