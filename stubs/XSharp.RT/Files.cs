// Stand-in for the X# runtime: the low-level file functions (FOpen, FCreate, FWrite, FReadLine,
// File, Directory, DirChange, CurDir...). The program names Windows paths (drive letter,
// backslashes); PathMap turns them into this machine's paths: drive C is the root folder "/",
// another drive X is the folder in the environment variable XS_DRIVE_X (or /mnt/x), and each
// part of a path that does not exist as written is matched without regard to case.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace XSharp.Internal
{
    public static class PathMap
    {
        public static string DriveRoot(char drive)
        {
            drive = char.ToUpperInvariant(drive);
            string env = Environment.GetEnvironmentVariable("XS_DRIVE_" + drive);
            if (!string.IsNullOrEmpty(env)) return env;
            return drive == 'C' ? "/" : "/mnt/" + char.ToLowerInvariant(drive);
        }

        /// <summary>A program path (C:\DATA\MAS.KSH, DATA\MAS.KSH) as a path of this machine.</summary>
        public static string ToLocal(string path)
        {
            if (string.IsNullOrEmpty(path)) return path ?? "";
            if (Path.DirectorySeparatorChar == '\\') return path;
            string p = path.Trim().Replace('\\', '/');
            string root;
            if (p.Length >= 2 && p[1] == ':' && char.IsLetter(p[0]))
            {
                root = DriveRoot(p[0]);
                p = p.Substring(2).TrimStart('/');
                if (!path.Substring(2).StartsWith("\\") && !path.Substring(2).StartsWith("/"))
                    root = Directory.GetCurrentDirectory();
            }
            else if (p.StartsWith("/")) { root = "/"; p = p.TrimStart('/'); }
            else root = Directory.GetCurrentDirectory();
            string cur = root;
            var parts = p.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var part in parts)
            {
                if (part == ".") continue;
                if (part == "..") { cur = Path.GetDirectoryName(cur.TrimEnd('/')) ?? "/"; continue; }
                string next = Path.Combine(cur, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(cur) && part.IndexOfAny(new[] { '*', '?' }) < 0)
                {
                    string hit = null;
                    try { hit = Directory.EnumerateFileSystemEntries(cur).FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)); }
                    catch (Exception) { }
                    if (hit != null) next = hit;
                }
                cur = next;
            }
            if (p.EndsWith("/") && !cur.EndsWith("/")) cur += "/";
            return cur;
        }

        /// <summary>A path of this machine as the program would write it (drive C, backslashes).</summary>
        public static string ToProgram(string local)
        {
            if (Path.DirectorySeparatorChar == '\\') return local;
            string full = Path.GetFullPath(local);
            return "C:" + full.Replace('/', '\\');
        }
    }
}

namespace XSharp.Core
{
    public static partial class Functions
    {
        private static readonly Dictionary<long, FileStream> _files = new Dictionary<long, FileStream>();
        private static long _nextHandle = 100;
        private static int _ferror;
        public static readonly IntPtr F_ERROR = new IntPtr(-1);
        public const uint FS_SET = 0, FS_RELATIVE = 1, FS_END = 2;
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        private static IntPtr Register(FileStream fs)
        {
            lock (_files) { long h = _nextHandle++; _files[h] = fs; _ferror = 0; return new IntPtr(h); }
        }
        private static FileStream Stream(IntPtr h)
        {
            lock (_files) { return _files.TryGetValue((long)h, out var fs) ? fs : null; }
        }
        /// <summary>
        /// Every failure other than a missing file or folder is reported as 5 in this stub, whereas
        /// X# reports the error code the operating system gave.
        /// </summary>
        private static IntPtr Fail(Exception e) { _ferror = e is FileNotFoundException || e is DirectoryNotFoundException ? 2 : 5; return F_ERROR; }

        public static uint FError() => (uint)_ferror;
        public static uint FError(uint n) { uint old = (uint)_ferror; _ferror = (int)n; return old; }

        public static IntPtr FCreate(string file) => FCreate2(file, 0);
        public static IntPtr FCreate(string file, uint attr) => FCreate2(file, attr);
        public static IntPtr FCreate2(string file, uint attr)
        {
            // The attribute argument is ignored in this stub, so a file is always created as a
            // plain file, unlike X#, which applies attributes such as read-only or hidden from it.
            try { return Register(new FileStream(XSharp.Internal.PathMap.ToLocal(file), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite)); }
            catch (Exception e) { return Fail(e); }
        }
        public static IntPtr FOpen(string file) => FOpen2(file, 0);
        public static IntPtr FOpen(string file, uint mode) => FOpen2(file, mode);
        public static IntPtr FOpen2(string file, uint mode)
        {
            // Only the two access bits of the mode are read in this stub; the sharing flags of the
            // mode are ignored and every file is opened with read and write sharing. In X#, those
            // flags, for example exclusive or deny-write, limit what other openers may do.
            FileAccess acc = (mode & 3) == 1 ? FileAccess.Write : ((mode & 3) == 2 ? FileAccess.ReadWrite : FileAccess.Read);
            try { return Register(new FileStream(XSharp.Internal.PathMap.ToLocal(file), FileMode.Open, acc, FileShare.ReadWrite)); }
            catch (Exception e) { return Fail(e); }
        }
        public static bool FClose(IntPtr h)
        {
            lock (_files)
            {
                if (!_files.TryGetValue((long)h, out var fs)) { _ferror = 6; return false; }
                _files.Remove((long)h);
                fs.Dispose();
                return true;
            }
        }
        public static bool FCommit(IntPtr h) { Stream(h)?.Flush(true); return true; }
        public static bool FFlush(IntPtr h) { Stream(h)?.Flush(); return true; }

        public static uint FWrite(IntPtr h, string s)
        {
            var fs = Stream(h);
            if (fs == null || s == null) return 0;
            var b = Ansi.GetBytes(s);
            fs.Write(b, 0, b.Length);
            return (uint)b.Length;
        }
        public static uint FWrite(IntPtr h, string s, uint n) => FWrite(h, s != null && n < s.Length ? s.Substring(0, (int)n) : s);
        public static uint FWrite3(IntPtr h, string s, uint n) => FWrite(h, s, n);
        public static uint FWriteLine(IntPtr h, string s) => FWrite(h, (s ?? "") + "\r\n");
        public static uint FWriteText(IntPtr h, string s) => FWrite(h, s);

        /// <summary>Reads one line (up to CR, LF or CRLF), at most max characters.</summary>
        public static string FReadLine(IntPtr h, uint max) => FReadLine2(h, max);
        public static string FReadLine(IntPtr h) => FReadLine2(h, 256);
        public static string FReadLine2(IntPtr h, uint max)
        {
            var fs = Stream(h);
            if (fs == null) return "";
            var sb = new StringBuilder();
            int c;
            while (sb.Length < max && (c = fs.ReadByte()) >= 0)
            {
                if (c == '\r')
                {
                    int n = fs.ReadByte();
                    if (n >= 0 && n != '\n') fs.Seek(-1, SeekOrigin.Current);
                    return sb.ToString();
                }
                if (c == '\n') return sb.ToString();
                sb.Append(Ansi.GetString(new[] { (byte)c }));
            }
            return sb.ToString();
        }
        public static uint FRead(IntPtr h, ref string buffer, uint n)
        {
            var fs = Stream(h);
            if (fs == null) { buffer = ""; return 0; }
            var b = new byte[n];
            int r = fs.Read(b, 0, (int)n);
            buffer = Ansi.GetString(b, 0, r);
            return (uint)r;
        }
        public static string FReadStr(IntPtr h, uint n) { string s = ""; FRead(h, ref s, n); return s; }
        public static bool FEof(IntPtr h) { var fs = Stream(h); return fs == null || fs.Position >= fs.Length; }
        public static long FSeek(IntPtr h, long offset) => FSeek3(h, offset, 0);
        public static long FSeek(IntPtr h, long offset, uint origin) => FSeek3(h, offset, origin);
        public static long FSeek3(IntPtr h, long offset, uint origin)
        {
            var fs = Stream(h);
            if (fs == null) return -1;
            return fs.Seek(offset, origin == 1 ? SeekOrigin.Current : (origin == 2 ? SeekOrigin.End : SeekOrigin.Begin));
        }
        // The program keeps file handles as IntPtr, as PTR (void*) and as USUAL: the same functions for each.
        public static unsafe uint FWrite(void* h, string s) => FWrite(new IntPtr(h), s);
        public static unsafe uint FWrite(void* h, string s, uint n) => FWrite(new IntPtr(h), s, n);
        public static uint FWrite(__Usual h, string s) => FWrite((IntPtr)h, s);
        public static uint FWrite(__Usual h, string s, uint n) => FWrite((IntPtr)h, s, n);
        public static unsafe bool FClose(void* h) => FClose(new IntPtr(h));
        public static bool FClose(__Usual h) => FClose((IntPtr)h);
        public static unsafe bool FEof(void* h) => FEof(new IntPtr(h));
        public static bool FEof(__Usual h) => FEof((IntPtr)h);
        public static unsafe string FReadLine(void* h, uint max) => FReadLine2(new IntPtr(h), max);
        public static unsafe string FReadLine2(void* h, uint max) => FReadLine2(new IntPtr(h), max);
        public static string FReadLine(__Usual h, uint max) => FReadLine2((IntPtr)h, max);
        public static string FReadLine2(__Usual h, uint max) => FReadLine2((IntPtr)h, max);
        public static unsafe long FSeek(void* h, long offset, uint origin) => FSeek3(new IntPtr(h), offset, origin);
        public static unsafe long FSeek(void* h, long offset) => FSeek3(new IntPtr(h), offset, 0);
        public static long FSeek(__Usual h, long offset, uint origin) => FSeek3((IntPtr)h, offset, origin);
        public static long FSeek(__Usual h, long offset) => FSeek3((IntPtr)h, offset, 0);
        public static unsafe uint FRead(void* h, ref string buffer, uint n) => FRead(new IntPtr(h), ref buffer, n);
        public static unsafe bool FCommit(void* h) => FCommit(new IntPtr(h));
        public static unsafe uint FWriteLine(void* h, string s) => FWriteLine(new IntPtr(h), s);
        public static long FTell(IntPtr h) => Stream(h)?.Position ?? -1;
        public static long FSize(IntPtr h) => Stream(h)?.Length ?? 0;

        public static bool File(string file)
        {
            if (string.IsNullOrEmpty(file)) return false;
            string local = XSharp.Internal.PathMap.ToLocal(file);
            if (local.IndexOfAny(new[] { '*', '?' }) >= 0)
            {
                string dir = Path.GetDirectoryName(local);
                return Directory.Exists(dir) && Directory.EnumerateFiles(dir).Any(f => Like(Path.GetFileName(local), Path.GetFileName(f)));
            }
            return System.IO.File.Exists(local);
        }
        public static bool FErase(string file)
        {
            try
            {
                string l = XSharp.Internal.PathMap.ToLocal(file);
                if (!System.IO.File.Exists(l)) { _ferror = 2; return false; }
                System.IO.File.Delete(l);
                return true;
            }
            catch (Exception e) { Fail(e); return false; }
        }
        public static bool FRename(string from, string to)
        {
            try { System.IO.File.Move(XSharp.Internal.PathMap.ToLocal(from), XSharp.Internal.PathMap.ToLocal(to)); return true; }
            catch (Exception e) { Fail(e); return false; }
        }
        public static bool FCopy(string from, string to)
        {
            try { System.IO.File.Copy(XSharp.Internal.PathMap.ToLocal(from), XSharp.Internal.PathMap.ToLocal(to), true); return true; }
            catch (Exception e) { Fail(e); return false; }
        }
        public static string MemoRead(string file)
        {
            try { return Ansi.GetString(System.IO.File.ReadAllBytes(XSharp.Internal.PathMap.ToLocal(file))); }
            catch (Exception e) { Fail(e); return ""; }
        }
        public static bool MemoWrit(string file, string text)
        {
            try { System.IO.File.WriteAllBytes(XSharp.Internal.PathMap.ToLocal(file), Ansi.GetBytes(text ?? "")); return true; }
            catch (Exception e) { Fail(e); return false; }
        }

        /// <summary>Matches a DOS wildcard mask (* and ?) without regard to case.</summary>
        internal static bool Like(string mask, string name)
        {
            if (mask == "*.*" || mask == "*") return true;
            var rx = "^" + System.Text.RegularExpressions.Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            if (mask.EndsWith(".*")) rx = "^" + System.Text.RegularExpressions.Regex.Escape(mask.Substring(0, mask.Length - 2)).Replace("\\*", ".*").Replace("\\?", ".") + "(\\..*)?$";
            return System.Text.RegularExpressions.Regex.IsMatch(name, rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        public static string CurDrive() => Path.DirectorySeparatorChar == '\\' ? Directory.GetCurrentDirectory().Substring(0, 1) : "C";
        public static string CurDir()
        {
            string p = XSharp.Internal.PathMap.ToProgram(Directory.GetCurrentDirectory());
            return p.Length > 3 ? p.Substring(3).TrimEnd('\\') : "";
        }
        /// <summary>
        /// The drive argument is ignored in this stub, so the folder of the current drive is always
        /// returned, unlike X#, which gives the current folder of the drive named.
        /// </summary>
        public static string CurDir(string drive) => CurDir();
        public static int DirChange(string path)
        {
            try { Directory.SetCurrentDirectory(XSharp.Internal.PathMap.ToLocal(path)); return 0; }
            catch (Exception e) { Fail(e); return _ferror; }
        }
        public static int DirChange(__Psz path) => DirChange(path.ToString());
        public static int DirMake(string path)
        {
            try { Directory.CreateDirectory(XSharp.Internal.PathMap.ToLocal(path)); return 0; }
            catch (Exception e) { Fail(e); return _ferror; }
        }
        public static int DirRemove(string path)
        {
            try { Directory.Delete(XSharp.Internal.PathMap.ToLocal(path)); return 0; }
            catch (Exception e) { Fail(e); return _ferror; }
        }
    }
}

namespace XSharp.RT
{
    public static partial class Functions
    {
        public static int DirChange(__Usual path) => XSharp.Core.Functions.DirChange((string)path);
        public static string CurDir(__Usual drive) => XSharp.Core.Functions.CurDir();

        /// <summary>Files matching a mask: one row {name, size, date, time, attributes} a file.</summary>
        public static __Array Directory(string mask, __Usual attributes)
        {
            var res = new __Array();
            string local = XSharp.Internal.PathMap.ToLocal(mask ?? "*.*");
            if (local.Length == 0) return res;
            string dir = local.EndsWith("/") ? local : System.IO.Path.GetDirectoryName(local);
            string pattern = local.EndsWith("/") ? "*.*" : System.IO.Path.GetFileName(local);
            if (string.IsNullOrEmpty(dir)) dir = System.IO.Directory.GetCurrentDirectory();
            if (!System.IO.Directory.Exists(dir)) return res;
            string attr = attributes.IsString ? ((string)attributes).ToUpperInvariant() : "";
            var entries = new List<string>(System.IO.Directory.EnumerateFiles(dir));
            // Of the attribute letters, only D has any effect in this stub; hidden and system
            // entries are neither added nor filtered out, unlike X#, which uses these letters to
            // choose which entries to include.
            if (attr.Contains("D")) entries.AddRange(System.IO.Directory.EnumerateDirectories(dir));
            foreach (var e in entries.OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
            {
                string name = System.IO.Path.GetFileName(e);
                if (!XSharp.Core.Functions.Like(pattern, name)) continue;
                bool isDir = System.IO.Directory.Exists(e);
                DateTime w = isDir ? System.IO.Directory.GetLastWriteTime(e) : System.IO.File.GetLastWriteTime(e);
                // The attribute column is always "D" for a folder or "A" for a file in this stub,
                // unlike X#, which reports each entry's real attributes, such as read-only, hidden
                // or system.
                res.Add(new __Array(name, isDir ? 0 : (int)new System.IO.FileInfo(e).Length, new __Date(w), w.ToString("HH:mm:ss"), isDir ? "D" : "A"));
            }
            return res;
        }
        public static __Array Directory(string mask) => Directory(mask, __Usual._NIL);
    }
}
