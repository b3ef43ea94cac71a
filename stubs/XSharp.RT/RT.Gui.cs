// Stand-in for the X# runtime: functions the bBrowser part (001) calls that the other runtime files
// lack: late-bound sends on a plain object, class tests, native memory, a few maths and file
// functions. Written from the callers.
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
        public static __Usual __InternalSend(object o, string method, params __Usual[] args) => Send(o, method, args);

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

        // ---- native memory ----
        public static IntPtr MemAlloc(uint size)
        {
            IntPtr p = Marshal.AllocHGlobal((int)Math.Max(1u, size));
            MemClear(p, size);
            return p;
        }
        public static void MemFree(IntPtr p)
        {
            if (p != IntPtr.Zero) Marshal.FreeHGlobal(p);
        }
        public static void MemClear(IntPtr p, uint size)
        {
            for (uint i = 0; i < size; i++) Marshal.WriteByte(p, (int)i, 0);
        }
        /// <summary>The bytes at p as a string (one character per byte, in the ANSI code page).</summary>
        public static string Mem2String(IntPtr p, uint len)
        {
            if (p == IntPtr.Zero || len == 0) return "";
            byte[] b = new byte[len];
            Marshal.Copy(p, b, 0, (int)len);
            return Encoding.Default.GetString(b);
        }
        /// <summary>A zero-terminated native copy of the string; free it with MemFree.</summary>
        public static IntPtr StringAlloc(string s)
        {
            byte[] b = Encoding.Default.GetBytes(s ?? "");
            IntPtr p = MemAlloc((uint)b.Length + 1);
            Marshal.Copy(b, 0, p, b.Length);
            return p;
        }
        public static string Psz2String(__Psz p) => p.ToString();

        public static double Sin(double x) => Math.Sin(x);

        /// <summary>FWriteText(hFile, cText): writes the text to the file; returns the bytes written.</summary>
        public static uint FWriteText(params __Usual[] args)
        {
            if (args == null || args.Length < 2) return 0;
            return Core.Functions.FWrite((IntPtr)args[0], (string)args[1]);
        }
    }
}

namespace XSharp.Core
{
    public static partial class Functions
    {
        private static readonly Dictionary<long, FileStream> openFiles = new Dictionary<long, FileStream>();
        private static long nextFile = 1;

        /// <summary>Creates (or empties) a file and opens it for writing; returns its handle, or -1.</summary>
        public static IntPtr FCreate(string fileName, uint attributes)
        {
            try
            {
                var fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                lock (openFiles)
                {
                    long h = nextFile++;
                    openFiles[h] = fs;
                    return new IntPtr(h);
                }
            }
            catch (Exception) { return new IntPtr(-1); }
        }

        public static uint FWrite(IntPtr handle, string text)
        {
            FileStream fs;
            lock (openFiles) openFiles.TryGetValue(handle.ToInt64(), out fs);
            if (fs == null) return 0;
            byte[] b = Encoding.Default.GetBytes(text ?? "");
            fs.Write(b, 0, b.Length);
            return (uint)b.Length;
        }

        public static bool FClose(IntPtr handle)
        {
            FileStream fs;
            lock (openFiles)
            {
                if (!openFiles.TryGetValue(handle.ToInt64(), out fs)) return false;
                openFiles.Remove(handle.ToInt64());
            }
            fs.Dispose();
            return true;
        }
    }
}
