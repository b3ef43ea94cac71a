// Stand-in for VOInternetClasses: the init routines that 010_part's Module.RunInitProcs calls.
namespace VOInternetClasses
{
    public static partial class Functions
    {
        public static void InitProc1() { }
        public static void InitProc2() { }
    }
}
