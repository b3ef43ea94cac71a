// Stand-in for VOWin32APILibrary: its init routine and the native text constants that VOWin32APILibrary/src sets.
using XSharp;

namespace VOWin32APILibrary
{
    public static partial class Functions
    {
        /// <summary>Init routine called by Module.RunInitProcs (VOWin32APILibrary/src/InitProcsAndPszConstants.cs); nothing to set up here.</summary>
        public static void ks() { }
    }
}

static partial class PszConstants
{
    internal static __Psz FramesTimeFormat;
    internal static __Psz MillisecondsTimeFormat;
}
