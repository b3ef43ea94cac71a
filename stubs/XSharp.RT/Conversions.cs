// Stand-in for the X# runtime: conversion, number, date and string functions of XSharp.RT that
// take USUALs, written from the program's callers.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using XSharp.Internal;
using CoreFn = XSharp.Core.Functions;
#pragma warning disable

namespace XSharp.RT
{
    public static partial class Functions
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // ---- numbers to text ----
        private static string Fixed(double d, int dec)
        {
            d = Math.Round(d, Math.Max(0, dec), MidpointRounding.AwayFromZero);
            string s = d.ToString("F" + Math.Max(0, dec), Inv);
            if (_decimalSep != '.') s = s.Replace('.', _decimalSep);
            return s;
        }

        private static string Width(string s, int len) => len <= 0 ? s : (s.Length > len ? new string('*', len) : s.PadLeft(len));

        public static string Str(__Usual n) => Str(n, __Usual._NIL, __Usual._NIL);
        public static string Str(__Usual n, __Usual len) => Str(n, len, __Usual._NIL);
        public static string Str(__Usual n, __Usual len, __Usual dec)
        {
            if (!n.IsNumeric && !n.IsNil) throw new Error("Str: argument is not numeric");
            int d = dec.IsNil ? (n.IsFloat ? n.Decimals : 0) : (int)dec;
            if (dec.IsNil && !len.IsNil && n.IsFloat) d = n.Decimals;
            int l = len.IsNil ? (n.IsFloat ? _digits + (d > 0 ? d + 1 : 0) : _digits) : (int)len;
            if (!dec.IsNil && len.IsNil) l = _digits + (d > 0 ? d + 1 : 0);
            return Width(Fixed((double)n, d), l);
        }
        public static string Str1(__Float f) => Str(f);
        public static string Str2(__Float f, uint len) => Str(f, len, __Usual._NIL);
        public static string Str3(__Float f, uint len, uint dec) => Str(f, len, dec);
        public static string StrZero(__Usual n, __Usual len, __Usual dec)
        {
            string s = Str(n, len, dec);
            bool neg = s.Contains("-");
            s = s.Replace("-", " ").Replace(' ', '0');
            if (neg) s = "-" + s.Substring(1);
            return s;
        }
        public static string StrZero(__Usual n, __Usual len) => StrZero(n, len, 0);
        public static string StrZero(__Usual n) => StrZero(n, __Usual._NIL, __Usual._NIL);
        public static string NTrim(__Usual n) => n.IsNumeric ? Str(n).Trim() : AsString(n).Trim();
        public static string AsString(__Usual u)
        {
            switch (u.Type)
            {
                case __UsualType.String: case __UsualType.Psz: case __UsualType.Symbol: return (string)u._o;
                case __UsualType.Void: return "NIL";
                case __UsualType.Long: case __UsualType.Int64: case __UsualType.Float: case __UsualType.Decimal: case __UsualType.Currency: return Str(u);
                case __UsualType.Date: return DToC((__Date)u);
                case __UsualType.Logic: return (bool)u ? ".T." : ".F.";
                case __UsualType.Array: return "{[" + ((__Array)u).Length.ToString(Inv) + "]}";
                case __UsualType.Codeblock: return "{|| ... }";
                default: return u._o == null ? "NULL_OBJECT" : "{" + u._o.GetType().Name.ToUpperInvariant() + "}";
            }
        }
        public static __Float FloatFormat(__Usual f, int len, int dec) => new __Float((double)f, len, dec);

        // ---- text to numbers ----
        public static __Usual Val(string s)
        {
            if (s == null) return 0;
            s = s.Trim();
            int i = 0;
            var sb = new StringBuilder();
            if (i < s.Length && (s[i] == '-' || s[i] == '+')) sb.Append(s[i++]);
            bool dot = false;
            int decs = 0;
            for (; i < s.Length; i++)
            {
                char c = s[i];
                if (c >= '0' && c <= '9') { sb.Append(c); if (dot) decs++; }
                else if ((c == '.' || c == _decimalSep) && !dot) { dot = true; sb.Append('.'); }
                else if (c == ' ' && sb.Length == 0) continue;
                else break;
            }
            string t = sb.ToString();
            if (t == "" || t == "-" || t == "+" || t == ".") return 0;
            if (!dot && long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
            double d = double.Parse(t.TrimEnd('.'), Inv);
            return new __Float(d, -1, decs);
        }
        public static __Usual Val(__Usual s) => s.IsNumeric ? s : Val((string)s);

        // ---- number functions ----
        public static __Usual Round(__Usual n, int dec)
        {
            double d = Math.Round((double)n, Math.Max(0, Math.Min(15, dec)), MidpointRounding.AwayFromZero);
            if (dec < 0) { double p = Math.Pow(10, -dec); d = Math.Round((double)n / p, MidpointRounding.AwayFromZero) * p; }
            if (dec <= 0 && Math.Abs(d) < int.MaxValue) return (int)d;
            return new __Float(d, -1, Math.Max(0, dec));
        }
        public static __Usual Integer(__Usual n) => n.IsFloat ? (__Usual)(long)Math.Truncate((double)n) : n;
        public static __Usual Floor(__Usual n) => (long)Math.Floor((double)n);
        public static __Usual Ceil(__Usual n) => (long)Math.Ceiling((double)n);
        public static __Float Frac(__Usual n) => new __Float((double)n - Math.Truncate((double)n), -1, _decimals);
        public static __Float Pow(__Usual x, __Usual y) => new __Float(Math.Pow((double)x, (double)y), -1, _decimals);
        public static __Float Sqrt(__Usual x) => new __Float(Math.Sqrt((double)x), -1, _decimals);
        public static __Usual Mod(__Usual a, __Usual b) => a % b;
        public static __Usual Mod(__Usual a, int b) => a % b;
        public static __Usual Mod(int a, __Usual b) => (__Usual)a % b;
        private static Random _rand = new Random();
        public static __Float Rand(__Usual seed)
        {
            if (seed.IsNumeric && (long)seed != 0) _rand = new Random((int)seed);
            return new __Float(_rand.NextDouble(), -1, _decimals);
        }
        public static __Float Rand() => Rand(__Usual._NIL);

        // ---- dates ----
        public static __Date Today() => new __Date(DateTime.Today);
        public static __Date ConDate(uint y, uint m, uint d) => new __Date((int)y, (int)m, (int)d);
        public static uint Year(__Date d) => (uint)d.Year;
        public static uint Month(__Date d) => (uint)d.Month;
        public static uint Day(__Date d) => (uint)d.Day;
        public static uint DoW(__Date d) => d.IsEmpty ? 0u : (uint)d.ToDateTime().DayOfWeek + 1;
        private static readonly string[] _days = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
        private static readonly string[] _months = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        public static string CDoW(__Date d) => d.IsEmpty ? "" : _days[(int)d.ToDateTime().DayOfWeek];
        public static string CMonth(__Date d) => d.IsEmpty ? "" : _months[d.Month - 1];
        public static string NToCMonth(uint m) => m >= 1 && m <= 12 ? _months[m - 1] : "";
        public static string NToCDoW(uint d) => d >= 1 && d <= 7 ? _days[d - 1] : "";

        public static string DToS(__Date d) => d.IsEmpty ? "        " : d.Year.ToString("0000", Inv) + d.Month.ToString("00", Inv) + d.Day.ToString("00", Inv);
        public static __Date SToD(string s)
        {
            s = (s ?? "").Trim();
            if (s.Length < 8 || !int.TryParse(s.Substring(0, 4), out int y) || !int.TryParse(s.Substring(4, 2), out int m) || !int.TryParse(s.Substring(6, 2), out int dd))
                return __Date.NullDate();
            return new __Date(y, m, dd);
        }

        public static string DToC(__Date d)
        {
            string f = _dateFormat;
            if (d.IsEmpty) return new string(f.Select(c => "DMY".IndexOf(c) >= 0 ? ' ' : c).ToArray());
            var sb = new StringBuilder();
            for (int i = 0; i < f.Length;)
            {
                char c = f[i];
                int n = 1;
                while (i + n < f.Length && f[i + n] == c) n++;
                if (c == 'D') sb.Append(d.Day.ToString(new string('0', n), Inv));
                else if (c == 'M') sb.Append(d.Month.ToString(new string('0', n), Inv));
                else if (c == 'Y') sb.Append(n >= 4 ? d.Year.ToString("0000", Inv) : (d.Year % 100).ToString("00", Inv));
                else sb.Append(f, i, n);
                i += n;
            }
            return sb.ToString();
        }

        public static __Date CToD(string s)
        {
            s = s ?? "";
            if (s.Trim().Trim('/', '.', '-').Trim() == "") return __Date.NullDate();
            string f = _dateFormat;
            int pd = f.IndexOf('D'), pm = f.IndexOf('M'), py = f.IndexOf('Y');
            var order = new[] { new { c = 'D', p = pd }, new { c = 'M', p = pm }, new { c = 'Y', p = py } }.OrderBy(x => x.p).Select(x => x.c).ToArray();
            var parts = s.Split(new[] { '/', '.', '-', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3) return __Date.NullDate();
            int d = 0, m = 0, y = 0;
            for (int i = 0; i < 3; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.Integer, Inv, out int v)) return __Date.NullDate();
                if (order[i] == 'D') d = v; else if (order[i] == 'M') m = v; else { y = v; if (parts[i].Length <= 2) y = ExpandYear(y); }
            }
            return new __Date(y, m, d);
        }

        private static int ExpandYear(int y)
        {
            int century = _epoch / 100 * 100;
            y += century;
            if (y < _epoch) y += 100;
            return y;
        }

        // ---- strings that take USUALs ----
        public static string PadR(__Usual u, __Usual len, __Usual fill = default)
        {
            string s = u.IsString ? (string)u : AsPadString(u);
            int n = (int)len;
            char c = fill.IsString && ((string)fill).Length > 0 ? ((string)fill)[0] : ' ';
            return s.Length >= n ? s.Substring(0, Math.Max(0, n)) : s.PadRight(n, c);
        }
        public static string PadL(__Usual u, __Usual len, __Usual fill = default)
        {
            string s = u.IsString ? (string)u : AsPadString(u);
            int n = (int)len;
            char c = fill.IsString && ((string)fill).Length > 0 ? ((string)fill)[0] : ' ';
            return s.Length >= n ? s.Substring(0, Math.Max(0, n)) : s.PadLeft(n, c);
        }
        public static string PadC(__Usual u, __Usual len, __Usual fill = default)
        {
            string s = u.IsString ? (string)u : AsPadString(u);
            int n = (int)len;
            char c = fill.IsString && ((string)fill).Length > 0 ? ((string)fill)[0] : ' ';
            if (s.Length >= n) return s.Substring(0, Math.Max(0, n));
            int left = (n - s.Length) / 2;
            return new string(c, left) + s + new string(c, n - s.Length - left);
        }
        private static string AsPadString(__Usual u) => u.IsNumeric ? NTrim(u) : (u.IsNil ? "" : AsString(u));

        public static uint Len(__Usual u)
        {
            if (u.IsString || u.Type == __UsualType.Symbol) return (uint)((string)u).Length;
            if (u.Type == __UsualType.Array) return (uint)((__Array)u).Length;
            if (u.IsNil) return 0;
            throw new Error("Len: argument error");
        }
        public static string SubStr(__Usual s, __Usual start, __Usual len) => len.IsNil ? CoreFn.SubStr2((string)s, (uint)Math.Max(1, (int)start)) : CoreFn.SubStr3((string)s, (int)start, (uint)Math.Max(0, (int)len));
        public static string SubStr(__Usual s, __Usual start) => SubStr(s, start, __Usual._NIL);
        /// <summary>SubStr and StrTran with all their arguments in one array.</summary>
        public static string SubStr(params __Usual[] a) => SubStr(a.Length > 0 ? a[0] : __Usual._NIL, a.Length > 1 ? a[1] : (__Usual)1, a.Length > 2 ? a[2] : __Usual._NIL);
        public static string StrTran(params __Usual[] a) => StrTran(a[0], a[1], a.Length > 2 ? a[2] : __Usual._NIL, a.Length > 3 ? a[3] : __Usual._NIL, a.Length > 4 ? a[4] : __Usual._NIL);
        public static string SubStr(__Usual s, int start, int len) => SubStr(s, (__Usual)start, (__Usual)len);
        public static string SubStr(__Usual s, int start, uint len) => SubStr(s, (__Usual)start, (__Usual)len);
        public static string SubStr(__Usual s, uint start, uint len) => SubStr(s, (__Usual)start, (__Usual)len);
        public static string StrTran(__Usual s, __Usual search, __Usual repl = default, __Usual start = default, __Usual count = default)
        {
            string str = (string)s, find = (string)search, rep = repl.IsNil ? "" : (string)repl;
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(find)) return str ?? "";
            int first = start.IsNil ? 1 : (int)start;
            int max = count.IsNil ? int.MaxValue : (int)count;
            var sb = new StringBuilder();
            int pos = 0, found = 0, done = 0;
            while (true)
            {
                int i = str.IndexOf(find, pos, StringComparison.Ordinal);
                if (i < 0 || done >= max) break;
                found++;
                if (found >= first)
                {
                    sb.Append(str, pos, i - pos).Append(rep);
                    done++;
                }
                else sb.Append(str, pos, i - pos + find.Length);
                pos = i + find.Length;
            }
            sb.Append(str, pos, str.Length - pos);
            return sb.ToString();
        }

        public static string AsHexString(__Usual u) => u.IsString ? string.Concat(((string)u).Select(c => ((int)c).ToString("X2"))) : ((long)u).ToString("X8");

        /// <summary>
        /// This stub returns fixed text, while the X# runtime's Version() reports the runtime's own
        /// version.
        /// </summary>
        public static string Version() => "X# stand-in runtime 1.0";

        public static string Transform(__Usual value, string picture)
        {
            picture = picture ?? "";
            string func = "";
            if (picture.StartsWith("@"))
            {
                int sp = picture.IndexOf(' ');
                func = (sp < 0 ? picture.Substring(1) : picture.Substring(1, sp - 1)).ToUpperInvariant();
                picture = sp < 0 ? "" : picture.Substring(sp + 1);
            }
            if (value.Type == __UsualType.Date) return DToC((__Date)value);
            if (value.Type == __UsualType.Logic) return (bool)value ? (picture.Contains("Y") ? "Y" : "T") : (picture.Contains("Y") ? "N" : "F");
            if (value.IsNumeric || value.IsNil && picture.IndexOfAny(new[] { '9', '#' }) >= 0)
            {
                double d = (double)value;
                if (picture == "")
                {
                    string s0 = Str(value);
                    if (func.Contains("Z") && d == 0) return new string(' ', s0.Length);
                    return func.Contains("B") ? s0.Trim().PadRight(s0.Length) : s0;
                }
                int dot = picture.IndexOf('.');
                int decs = dot < 0 ? 0 : picture.Substring(dot + 1).Count(c => c == '9' || c == '#');
                bool neg = d < 0;
                string digits = Math.Round(Math.Abs(d), decs, MidpointRounding.AwayFromZero).ToString("F" + decs, Inv);
                string intPart = decs > 0 ? digits.Substring(0, digits.IndexOf('.')) : digits;
                string decPart = decs > 0 ? digits.Substring(digits.IndexOf('.') + 1) : "";
                string intPic = dot < 0 ? picture : picture.Substring(0, dot);
                var sb = new StringBuilder();
                int k = intPart.Length - 1;
                for (int i = intPic.Length - 1; i >= 0; i--)
                {
                    char c = intPic[i];
                    if (c == '9' || c == '#') sb.Insert(0, k >= 0 ? intPart[k--] : ' ');
                    else if (c == ',') sb.Insert(0, k >= 0 ? _thousandSep : ' ');
                    else sb.Insert(0, c);
                }
                if (k >= 0) return new string('*', picture.Length);
                string res = sb.ToString();
                if (dot >= 0)
                {
                    var db = new StringBuilder(_decimalSep.ToString());
                    int j = 0;
                    foreach (char c in picture.Substring(dot + 1)) db.Append(c == '9' || c == '#' ? decPart[j++] : c);
                    res += db.ToString();
                }
                if (neg)
                {
                    int firstDigit = res.TakeWhile(c => c == ' ').Count();
                    if (func.Contains("("))
                        res = firstDigit > 0 ? res.Substring(0, firstDigit - 1) + "(" + res.Substring(firstDigit) + ")" : "(" + res + ")";
                    else
                        res = firstDigit > 0 ? res.Substring(0, firstDigit - 1) + "-" + res.Substring(firstDigit) : "-" + res;
                }
                if (func.Contains("Z") && d == 0) return new string(' ', res.Length);
                if (func.Contains("B")) res = res.TrimStart().PadRight(res.Length);
                return res;
            }
            string str = value.IsNil ? "" : AsString(value);
            if (func.Contains("!")) str = str.ToUpperInvariant();
            if (picture == "") return str;
            var o = new StringBuilder();
            int p = 0;
            foreach (char c in picture)
            {
                if ("X9#AN!LY".IndexOf(c) >= 0)
                {
                    char ch = p < str.Length ? str[p] : ' ';
                    p++;
                    o.Append(c == '!' ? char.ToUpperInvariant(ch) : ch);
                }
                else o.Append(c);
            }
            return o.ToString();
        }

        // ---- errors and events ----
        private static Codeblock _errorBlock;
        public static Codeblock ErrorBlock() => _errorBlock;
        public static Codeblock ErrorBlock(Codeblock cb) { var old = _errorBlock; _errorBlock = cb; return old; }

        /// <summary>The GUI stand-in sets this so DoEvents pumps its message queue.</summary>
        public static Action DoEventsHandler;
        public static void DoEvents() => DoEventsHandler?.Invoke();

        public static void CollectForced() => GC.Collect();
        public static bool InCollect() => false;
        public static bool UnRegisterAxit(object o) => true;
        public static bool RegisterAxit(object o) => true;
    }
}
