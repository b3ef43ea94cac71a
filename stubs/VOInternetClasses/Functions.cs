// Stand-in for VOInternetClasses: the init routines that Module.RunInitProcs (VOInternetClasses/src/InitProcsAndSymbols.cs) calls.
namespace VOInternetClasses
{
    public static partial class Functions
    {
        public static void InitProc1() { }
        public static void InitProc2() { }
    }
}
