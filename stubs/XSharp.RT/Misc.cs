// Stand-in for the X# runtime: memory, memo-line, error-text functions and the runtime's own
// init/exit procedure slots, written from the program's callers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XSharp.Core
{
    public static partial class Functions
    {
        public static IntPtr MemAlloc(uint size)
        {
            IntPtr p = Marshal.AllocHGlobal((int)Math.Max(1, size));
            MemSet(p, 0, size);
            return p;
        }
        public static uint MemFree(IntPtr p) { if (p != IntPtr.Zero) Marshal.FreeHGlobal(p); return 0; }
        public static IntPtr MemSet(IntPtr p, byte value, uint size)
        {
            for (int i = 0; i < size; i++) Marshal.WriteByte(p, i, value);
            return p;
        }
        public static IntPtr MemClear(IntPtr p, uint size) => MemSet(p, 0, size);
        public static IntPtr MemCopy(IntPtr dest, IntPtr src, uint size)
        {
            for (int i = 0; i < size; i++) Marshal.WriteByte(dest, i, Marshal.ReadByte(src, i));
            return dest;
        }
        public static string Mem2String(IntPtr p, uint len) => p == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(p, (int)len);
        public static IntPtr StringAlloc(string s) => Marshal.StringToHGlobalAnsi(s ?? "");

        private static readonly Dictionary<uint, string> _dosErrors = new Dictionary<uint, string>
        {
            [0] = "No error", [2] = "File not found", [3] = "Path not found", [4] = "Too many open files",
            [5] = "Access denied", [6] = "Invalid handle", [15] = "Invalid drive", [32] = "Sharing violation",
            [33] = "Lock violation", [80] = "File exists",
        };
        /// <summary>The text of an operating-system file error code, as FError() gives it.</summary>
        public static string DosErrString(uint code) => _dosErrors.TryGetValue(code, out var s) ? s : "Error " + code;
        public static string ErrString(uint genCode) => genCode == 0 ? "No error" : "Error code " + genCode;
    }
}

namespace XSharp.RT
{
    public static partial class Functions
    {
        public static string Psz2String(__Psz p) => p.ToString();

        /// <summary>The number of lines of text when wrapped at the given width.</summary>
        public static uint MLCount(__Usual text, __Usual width) => (uint)WrapLines((string)text, (int)(double)width, true).Count;
        public static string MemoLine(__Usual text, __Usual width, __Usual line, __Usual tab, __Usual wrap)
        {
            int w = width.IsNil ? 79 : (int)(double)width;
            var lines = WrapLines((string)text, w, wrap.IsNil || (bool)wrap);
            int n = line.IsNil ? 1 : (int)line;
            return n >= 1 && n <= lines.Count ? lines[n - 1].PadRight(w) : new string(' ', w);
        }

        private static List<string> WrapLines(string text, int width, bool wrap)
        {
            var res = new List<string>();
            if (width <= 0) width = 79;
            foreach (var para in (text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                string rest = para;
                if (rest.Length == 0) { res.Add(""); continue; }
                while (rest.Length > width)
                {
                    int cut = wrap ? rest.LastIndexOf(' ', width) : -1;
                    if (cut <= 0) cut = width;
                    res.Add(rest.Substring(0, cut).TrimEnd());
                    rest = rest.Substring(cut).TrimStart(' ');
                }
                if (rest.Length > 0) res.Add(rest);
            }
            if (res.Count == 1 && res[0] == "" && string.IsNullOrEmpty(text)) res.Clear();
            return res;
        }

        // The runtime's slots in the program's init and exit procedure lists: nothing to do here.
        public static void __n9f7b49565799606c48825301() { }
        public static void __n8d3551ed425ab232d0c4330b() { }
    }
}

namespace XSharp.VO
{
    public static partial class Functions
    {
        public static void __n9f7b49565799606c48825301() { }
        public static void __n8d3551ed425ab232d0c4330b() { }
        public static uint DynSize(uint pages) => pages;
        /// <summary>Shows an error to the user; without a GUI it writes to the error output. It is logged first.</summary>
        public static void ErrorDialog(object e)
        {
            ErrorLog(e);
            if (ErrorDialogHandler != null) ErrorDialogHandler(e);
            else Console.Error.WriteLine("Error: " + e);
        }
        public static Action<object> ErrorDialogHandler;

        /// <summary>
        /// Adds the error to the runtime's error log, VOERROR.LOG beside the program: an entry begins
        /// with "Visual Objects", then the time, the application, and the message between
        /// "Error message:" (and its rule) and "Error Object created".
        /// </summary>
        public static void ErrorLog(object e)
        {
            try
            {
                System.IO.File.AppendAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VOERROR.LOG"),
                    "Visual Objects runtime stand-in\r\n" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "\r\nApplication: " +
                    (System.Reflection.Assembly.GetEntryAssembly()?.Location ?? "") + "\r\nError message:\r\n--------------\r\n" +
                    Convert.ToString(e).Replace("\n", "\r\n").Replace("\r\r", "\r") + "\r\nError Object created\r\n");
            }
            catch (System.IO.IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
