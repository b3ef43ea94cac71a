// Stand-in for the X# runtime: the runtime's state that the program's start code sets.
using System.Reflection;

namespace XSharp
{
    public enum XSharpDialect { Core, VO, Vulcan, Harbour, FoxPro, XPP }

    public static class RuntimeState
    {
        public static Module AppModule { get; set; }
        public static bool CompilerOptionOVF { get; set; }
        public static bool CompilerOptionVO11 { get; set; }
        public static bool CompilerOptionVO13 { get; set; }
        public static bool CompilerOptionFox2 { get; set; }
        public static XSharpDialect Dialect { get; set; } = XSharpDialect.VO;
    }
}
