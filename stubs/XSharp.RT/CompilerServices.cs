// Stand-in for the X# runtime: the compiler's helpers (native strings, BEGIN SEQUENCE).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XSharp.Internal
{
    public static class CompilerServices
    {
        public static IntPtr String2Psz(string s, List<IntPtr> list)
        {
            IntPtr p = Marshal.StringToHGlobalAnsi(s ?? "");
            list?.Add(p);
            return p;
        }

        public static void String2PszRelease(List<IntPtr> list)
        {
            if (list == null) return;
            foreach (IntPtr p in list) Marshal.FreeHGlobal(p);
            list.Clear();
        }

        /// <summary>
        /// These are empty in this stub, while the X# runtime uses them to track BEGIN SEQUENCE
        /// nesting.
        /// </summary>
        public static void EnterBeginSequence() { }
        public static void ExitBeginSequence() { }
    }
}
