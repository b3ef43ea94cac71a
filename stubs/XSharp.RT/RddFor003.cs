// Stand-in for the X# runtime: the functions and defines part 003 (AppGlobals) calls that the
// other runtime files lack: MemCopy, WorkDir, FS_SET, and SubStr/StrTran called with their
// arguments in one array (clipper calling convention), written from 003's callers.
using System;
using System.Runtime.InteropServices;

namespace XSharp.Core
{
    public static partial class Functions
    {
        /// <summary>FSeek origin: from the start of the file.</summary>
        public const uint FS_SET = 0;

        /// <summary>Copies n bytes from src to dst.</summary>
        public static IntPtr MemCopy(IntPtr dst, IntPtr src, uint n)
        {
            byte[] a = new byte[n];
            Marshal.Copy(src, a, 0, (int)n);
            Marshal.Copy(a, 0, dst, (int)n);
            return dst;
        }

        /// <summary>The folder of the running program, as the program writes paths, with a closing backslash.</summary>
        public static string WorkDir()
        {
            string cDir = XSharp.Internal.PathMap.ToProgram(AppDomain.CurrentDomain.BaseDirectory);
            return cDir.EndsWith("\\") ? cDir : cDir + "\\";
        }
    }
}

namespace XSharp.RT
{
    public static partial class Functions
    {
        /// <summary>SubStr(cString, nStart [, nCount]) with the arguments in one array.</summary>
        public static string SubStr(params __Usual[] args) =>
            SubStr(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 1 ? args[1] : (__Usual)1, args.Length > 2 ? args[2] : __Usual._NIL);

        /// <summary>StrTran(cString, cSearch [, cReplace, nStart, nCount]) with the arguments in one array.</summary>
        public static string StrTran(params __Usual[] args) =>
            StrTran(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 1 ? args[1] : __Usual._NIL,
                args.Length > 2 ? args[2] : __Usual._NIL, args.Length > 3 ? args[3] : __Usual._NIL, args.Length > 4 ? args[4] : __Usual._NIL);
    }
}
