// Stand-in for the X# runtime: the functions of XSharp.Core (typed strings, numbers, settings),
// written from the program's callers. Positions are 1-based, as in xBase.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace XSharp.Core
{
    public static partial class Functions
    {
        public static string Space(int n) => n <= 0 ? "" : new string(' ', n);
        public static string Space(uint n) => Space((int)n);
        public static string Replicate(string s, uint n) => n == 0 || string.IsNullOrEmpty(s) ? "" : string.Concat(Enumerable.Repeat(s, (int)n));
        public static uint SLen(string s) => (uint)(s?.Length ?? 0);
        public static uint Len(string s) => SLen(s);

        public static string SubStr(string s, int start, uint len) => SubStr3(s, start, len);
        public static string SubStr(string s, int start, int len) => SubStr3(s, start, (uint)Math.Max(0, len));
        public static string SubStr(string s, int start) => SubStr2(s, (uint)Math.Max(0, start));
        public static string SubStr3(string s, int start, uint len)
        {
            if (s == null) return "";
            if (start == 0) start = 1;
            if (start < 0) start = s.Length + start + 1;
            if (start < 1) { len = (uint)Math.Max(0, (int)len + start - 1); start = 1; }
            if (start > s.Length) return "";
            int l = (int)Math.Min(len, (uint)(s.Length - start + 1));
            return s.Substring(start - 1, l);
        }
        public static string SubStr3(string s, uint start, uint len) => SubStr3(s, (int)start, len);
        public static string SubStr2(string s, uint start)
        {
            if (s == null) return "";
            if (start == 0) start = 1;
            return start > s.Length ? "" : s.Substring((int)start - 1);
        }
        public static string Left(string s, uint n) => s == null ? "" : (n >= s.Length ? s : s.Substring(0, (int)n));
        public static string Right(string s, uint n) => s == null ? "" : (n >= s.Length ? s : s.Substring(s.Length - (int)n));
        public static string AllTrim(string s) => s?.Trim(' ') ?? "";
        public static string RTrim(string s) => s?.TrimEnd(' ') ?? "";
        public static string Trim(string s) => RTrim(s);
        public static string LTrim(string s) => s?.TrimStart(' ') ?? "";
        public static string Upper(string s) => s?.ToUpperInvariant() ?? "";
        public static string Lower(string s) => s?.ToLowerInvariant() ?? "";
        public static string Proper(string s)
        {
            if (string.IsNullOrEmpty(s)) return s ?? "";
            var sb = new StringBuilder(s.Length);
            bool start = true;
            foreach (char c in s)
            {
                sb.Append(start ? char.ToUpperInvariant(c) : char.ToLowerInvariant(c));
                start = !char.IsLetterOrDigit(c);
            }
            return sb.ToString();
        }
        public static string Chr(uint c) => ((char)c).ToString();
        public static string Chr(int c) => ((char)c).ToString();
        public static uint Asc(string s) => string.IsNullOrEmpty(s) ? 0u : (uint)s[0];
        public static string CharPos(string s, uint pos) => s != null && pos >= 1 && pos <= s.Length ? s[(int)pos - 1].ToString() : "";
        public static uint At(string search, string s) => At2(search, s);
        public static uint At2(string search, string s)
        {
            if (string.IsNullOrEmpty(search) || s == null) return 0;
            return (uint)(s.IndexOf(search, StringComparison.Ordinal) + 1);
        }
        public static uint At3(string search, string s, uint offset)
        {
            if (string.IsNullOrEmpty(search) || s == null || offset >= s.Length) return 0;
            return (uint)(s.IndexOf(search, (int)offset, StringComparison.Ordinal) + 1);
        }
        public static uint AtC(string search, string s) => string.IsNullOrEmpty(search) || s == null ? 0 : (uint)(s.IndexOf(search, StringComparison.OrdinalIgnoreCase) + 1);
        public static uint RAt(string search, string s) => RAt2(search, s);
        public static uint RAt2(string search, string s)
        {
            if (string.IsNullOrEmpty(search) || s == null) return 0;
            return (uint)(s.LastIndexOf(search, StringComparison.Ordinal) + 1);
        }
        public static uint RAt3(string search, string s, uint offset)
        {
            if (string.IsNullOrEmpty(search) || s == null) return 0;
            int r = s.LastIndexOf(search, StringComparison.Ordinal);
            return r + 1 > offset ? (uint)(r + 1) : 0;
        }
        /// <summary>The $ operator: is search contained in s (an empty one is not, as At finds none).</summary>
        public static bool Instr(string search, string s) => !string.IsNullOrEmpty(search) && s != null && s.IndexOf(search, StringComparison.Ordinal) >= 0;
        public static uint Occurs(string search, string s)
        {
            if (string.IsNullOrEmpty(search) || s == null) return 0;
            uint n = 0;
            for (int i = s.IndexOf(search, StringComparison.Ordinal); i >= 0; i = s.IndexOf(search, i + search.Length, StringComparison.Ordinal)) n++;
            return n;
        }
        public static string Stuff(string s, uint start, uint del, string ins)
        {
            s = s ?? "";
            int st = Math.Max(0, Math.Min(s.Length, (int)start - 1));
            int d = Math.Min((int)del, s.Length - st);
            return s.Substring(0, st) + (ins ?? "") + s.Substring(st + d);
        }
        public static string SClone(string s) => s == null ? null : string.Copy(s);
        public static bool IsAlpha(string s) => !string.IsNullOrEmpty(s) && char.IsLetter(s[0]);
        public static bool IsDigit(string s) => !string.IsNullOrEmpty(s) && s[0] >= '0' && s[0] <= '9';
        public static bool IsUpper(string s) => !string.IsNullOrEmpty(s) && char.IsUpper(s[0]);
        public static bool IsLower(string s) => !string.IsNullOrEmpty(s) && char.IsLower(s[0]);
        public static bool IsSpace(string s) => !string.IsNullOrEmpty(s) && char.IsWhiteSpace(s[0]);
        public static string LTOC(bool l) => l ? "T" : "F";
        public static string CRLF => "\r\n";

        public static int Mod(int a, int b) => b == 0 ? 0 : a % b;

        // ---- settings ----
        public static bool SetDeleted() => XSharp.RT.Functions._deleted;
        public static bool SetDeleted(bool l) { bool old = XSharp.RT.Functions._deleted; XSharp.RT.Functions._deleted = l; return old; }
        public static bool SetSoftSeek() => XSharp.RT.Functions._softseek;
        public static bool SetSoftSeek(bool l) { bool old = XSharp.RT.Functions._softseek; XSharp.RT.Functions._softseek = l; return old; }
        public static bool SetCentury() => XSharp.RT.Functions._century;
        public static bool SetCentury(bool l)
        {
            bool old = XSharp.RT.Functions._century;
            XSharp.RT.Functions._century = l;
            string f = XSharp.RT.Functions._dateFormat;
            if (l && !f.Contains("YYYY")) XSharp.RT.Functions._dateFormat = f.Replace("YY", "YYYY");
            if (!l && f.Contains("YYYY")) XSharp.RT.Functions._dateFormat = f.Replace("YYYY", "YY");
            return old;
        }
        public static uint SetDecimalSep() => XSharp.RT.Functions._decimalSep;
        public static uint SetDecimalSep(uint c) { uint old = XSharp.RT.Functions._decimalSep; XSharp.RT.Functions._decimalSep = (char)c; return old; }
        public static uint SetThousandSep() => XSharp.RT.Functions._thousandSep;
        public static uint SetThousandSep(uint c) { uint old = XSharp.RT.Functions._thousandSep; XSharp.RT.Functions._thousandSep = (char)c; return old; }
        /// <summary>
        /// SetAnsi always gives true in this stub and ignores its argument, unlike X#, where the
        /// setter stores the new value and returns the one it replaces.
        /// </summary>
        public static bool SetAnsi() => true;
        public static bool SetAnsi(bool l) => true;
        /// <summary>
        /// The collation is fixed at "ORDINAL" in this stub and any argument is ignored, unlike X#,
        /// which stores the collation passed in and returns the previous one.
        /// </summary>
        public static string SetCollation() => "ORDINAL";
        public static string SetCollation(string s) => "ORDINAL";
        public static void SetDateCountry(uint country)
        {
            string[] formats = { "MM/DD/YY", "MM/DD/YY", "YY.MM.DD", "DD/MM/YY", "DD/MM/YY", "DD.MM.YY", "DD-MM-YY", "YY/MM/DD", "MM-DD-YY" };
            string f = country >= 1 && country < formats.Length + 1 ? formats[country - 1] : formats[0];
            XSharp.RT.Functions._dateFormat = XSharp.RT.Functions._century ? f.Replace("YY", "YYYY") : f;
        }
        public static string GetDateFormat() => XSharp.RT.Functions._dateFormat;

        // ---- time ----
        public static string Time() => DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        public static string Time24() => Time();
        public static double Seconds() { var n = DateTime.Now; return Math.Round(n.TimeOfDay.TotalSeconds, 2); }

        public static string GetEnv(string name) => Environment.GetEnvironmentVariable(name) ?? "";
        /// <summary>
        /// A fixed text is returned on every machine in this stub, unlike X#, which describes the
        /// operating system it actually runs on; the extended flag is ignored as well.
        /// </summary>
        public static string OS() => "Windows NT 6.02";
        public static string OS(bool extended) => OS();

        public static ushort LoWord(uint n) => (ushort)(n & 0xFFFF);
        public static ushort HiWord(uint n) => (ushort)(n >> 16);
        public static uint MakeLong(ushort lo, ushort hi) => (uint)(lo | (hi << 16));
        public static uint RGB(byte r, byte g, byte b) => (uint)(r | (g << 8) | (b << 16));
        public static uint Bin2DW(string s)
        {
            s = (s ?? "").PadRight(4, '\0');
            return (uint)(s[0] | (s[1] << 8) | (s[2] << 16) | (s[3] << 24));
        }
        public static int Bin2L(string s) => (int)Bin2DW(s);
        public static ushort Bin2W(string s) { s = (s ?? "").PadRight(2, '\0'); return (ushort)(s[0] | (s[1] << 8)); }
        public static string DW2Bin(uint n) => new string(new[] { (char)(n & 0xFF), (char)((n >> 8) & 0xFF), (char)((n >> 16) & 0xFF), (char)(n >> 24) });
        public static string L2Bin(int n) => DW2Bin((uint)n);
        public static string W2Bin(ushort n) => new string(new[] { (char)(n & 0xFF), (char)(n >> 8) });

        public static void _DebOut32(string s) => System.Diagnostics.Debug.WriteLine(s);
        public static void _Quit() => Environment.Exit(0);
    }
}
