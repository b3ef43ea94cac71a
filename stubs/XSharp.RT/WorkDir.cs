// Stand-in for the X# runtime: the functions AppGlobals calls that the other runtime
// files lack (WorkDir), written from its callers.

namespace XSharp.Core
{
    public static partial class Functions
    {
        /// <summary>The folder of the running program, as the program writes paths, with a closing backslash.</summary>
        public static string WorkDir()
        {
            string cDir = XSharp.Internal.PathMap.ToProgram(System.AppDomain.CurrentDomain.BaseDirectory);
            return cDir.EndsWith("\\") ? cDir : cDir + "\\";
        }
    }
}
