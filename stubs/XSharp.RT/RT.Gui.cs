// Stand-in for the X# runtime: functions solreTor.bBrowser calls that the other runtime files
// lack: late-bound sends on a plain object, class tests, a block interface, Sin and FWriteText
// with its arguments in one array. Written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace XSharp
{
    /// <summary>A block that can be evaluated with arguments (CODEBLOCK and the compiler's block classes).</summary>
    public interface ICodeblock
    {
        int PCount();
        __Usual EvalBlock(params __Usual[] args);
    }
}

namespace XSharp.RT
{
    public static partial class Functions
    {

        /// <summary>CreateInstance(className, args...) with all the arguments in one array.</summary>
        public static object CreateInstance(params __Usual[] args) => CreateInstance(args[0], System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(args, 1)));

        /// <summary>Is the class named first the class named second or derived from it?</summary>
        public static bool IsClassOf(string className, string parentName)
        {
            Type t = FindClass(className);
            for (; t != null; t = t.BaseType)
                if (string.Equals(t.Name, parentName, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        public static __Array AEvalA(__Array a, ICodeblock b)
        {
            if (a == null || b == null) return a;
            for (int i = 0; i < a.Length; i++) a[i] = b.EvalBlock(a[i], i + 1);
            return a;
        }

        public static double Sin(double x) => Math.Sin(x);

        /// <summary>FWriteText(hFile, cText): writes the text to the file; returns the bytes written.</summary>
        public static uint FWriteText(params __Usual[] args)
        {
            if (args == null || args.Length < 2) return 0;
            return Core.Functions.FWriteText((IntPtr)args[0], (string)args[1]);
        }
    }
}
