// Stand-in for the X# runtime: the functions of XSharp.RT (USUAL-based), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using XSharp.Internal;

namespace XSharp.RT
{
    public static partial class Functions
    {
        // ---- settings (SET ...) ----
        internal static int _decimals = 2, _epoch = 1900, _digits = 10;
        internal static bool _exact, _deleted, _softseek, _century = true, _fixed;
        /// <summary>
        /// The date format and the decimal and thousand separators start from fixed values in this
        /// stub, unlike the X# runtime, which takes its starting date format and separators from
        /// the machine's culture settings.
        /// </summary>
        internal static string _dateFormat = "MM/DD/YYYY";
        internal static char _decimalSep = '.', _thousandSep = ',';

        public static int SetDecimal() => _decimals;
        public static int SetDecimal(__Usual n) { int old = _decimals; if (n.IsNumeric) _decimals = (int)n; return old; }
        public static bool SetExact() => _exact;
        public static bool SetExact(__Usual l) { bool old = _exact; if (l.Type == __UsualType.Logic) _exact = (bool)l; return old; }
        public static bool SetFixed(__Usual l) { bool old = _fixed; if (l.Type == __UsualType.Logic) _fixed = (bool)l; return old; }
        public static int SetDigit(__Usual n) { int old = _digits; if (n.IsNumeric) _digits = (int)n; return old; }
        public static int SetEpoch(__Usual n) { int old = _epoch; if (n.IsNumeric) _epoch = (int)n; return old; }
        public static string SetDateFormat(__Usual c) { string old = _dateFormat; if (c.IsString) _dateFormat = ((string)c).ToUpperInvariant(); return old; }
        public static string SetDateFormat() => _dateFormat;

        // ---- string comparisons, as the compiler emits them ----
        public static bool __StringEquals(string a, string b)
        {
            a = a ?? ""; b = b ?? "";
            if (_exact) return string.Equals(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.Ordinal);
            if (b.Length == 0) return true;
            if (b.Length > a.Length) return false;
            return string.CompareOrdinal(a, 0, b, 0, b.Length) == 0;
        }
        public static bool __StringNotEquals(string a, string b) => !__StringEquals(a, b);
        public static bool __StringExactEquals(string a, string b) => string.Equals(a ?? "", b ?? "", StringComparison.Ordinal);
        public static int __StringCompare(string a, string b)
        {
            // Strings are ordered here by plain character codes, unlike the X# runtime, which
            // orders them through the collation chosen with SetCollation, so case and accented
            // letters can sort differently there.
            int r = string.CompareOrdinal(a ?? "", b ?? "");
            return r < 0 ? -1 : (r > 0 ? 1 : 0);
        }

        // ---- types ----
        public static bool IsNil(__Usual u) => u.IsNil || (u.Type == __UsualType.Object && u._o == null) || (u.Type == __UsualType.Ptr && u._l == 0);
        public static bool IsString(__Usual u) => u.Type == __UsualType.String || u.Type == __UsualType.Psz;
        public static bool IsNumeric(__Usual u) => u.IsNumeric;
        public static bool IsLogic(__Usual u) => u.Type == __UsualType.Logic;
        public static bool IsDate(__Usual u) => u.Type == __UsualType.Date;
        public static bool IsArray(__Usual u) => u.Type == __UsualType.Array;
        public static bool IsObject(__Usual u) => u.Type == __UsualType.Object && u._o != null;
        public static bool IsCodeBlock(__Usual u) => u.Type == __UsualType.Codeblock || u._o is Codeblock;
        public static bool IsSymbol(__Usual u) => u.Type == __UsualType.Symbol;
        public static bool IsPtr(__Usual u) => u.Type == __UsualType.Ptr;
        public static bool IsFloat(__Usual u) => u.Type == __UsualType.Float;
        public static bool IsLong(__Usual u) => u.Type == __UsualType.Long;
        public static uint UsualType(__Usual u) => u.Type == __UsualType.Object && u._o == null ? (uint)__UsualType.Object : (uint)u.Type;

        public static string ValType(__Usual u)
        {
            switch (u.Type)
            {
                case __UsualType.Void: return "U";
                case __UsualType.Long: case __UsualType.Float: case __UsualType.Int64: case __UsualType.Decimal: case __UsualType.Currency: return "N";
                case __UsualType.String: case __UsualType.Psz: return "C";
                case __UsualType.Date: return "D";
                case __UsualType.Logic: return "L";
                case __UsualType.Array: return "A";
                case __UsualType.Codeblock: return "B";
                case __UsualType.Symbol: return "#";
                case __UsualType.Ptr: return "-";
                case __UsualType.DateTime: return "T";
                default: return u._o is Codeblock ? "B" : "O";
            }
        }

        public static bool Empty(__Usual u)
        {
            switch (u.Type)
            {
                case __UsualType.Void: return true;
                case __UsualType.Long: case __UsualType.Int64: case __UsualType.Ptr: return u._l == 0;
                case __UsualType.Float: case __UsualType.Decimal: case __UsualType.Currency: return u._d == 0;
                case __UsualType.String: case __UsualType.Psz: return string.IsNullOrEmpty(((string)u._o).Trim(' ', '\t', '\r', '\n'));
                case __UsualType.Symbol: return string.IsNullOrEmpty((string)u._o);
                case __UsualType.Date: return u._l == 0;
                case __UsualType.Logic: return u._l == 0;
                case __UsualType.Array: return u._o == null || ((__Array)u._o).Length == 0;   // NULL_ARRAY too
                case __UsualType.DateTime: return (DateTime)u._o == DateTime.MinValue;
                default: return u._o == null;
            }
        }
        public static __Usual EmptyUsual(uint type)
        {
            switch ((__UsualType)type)
            {
                case __UsualType.Long: return 0;
                case __UsualType.Float: return 0.0;
                case __UsualType.String: return "";
                case __UsualType.Date: return __Date.NullDate();
                case __UsualType.Logic: return false;
                case __UsualType.Array: return new __Array();
                case __UsualType.Symbol: return new __Symbol("");
                default: return __Usual._NIL;
            }
        }

        public static void Default(ref __Usual u, __Usual value)
        {
            if (u.IsNil) u = value;
        }

        public static __Usual IIf(__Usual cond, __Usual a, __Usual b) => (bool)cond ? a : b;
        public static bool InList(__Usual u, params __Usual[] list) => list.Any(x => __Usual.__InexactEquals(u, x));
        public static bool InListExact(__Usual u, params __Usual[] list) => list.Any(x => __Usual.__ExactEquals(u, x));
        public static bool Between(__Usual u, __Usual lo, __Usual hi) => u >= lo && u <= hi;
        public static __Usual Max(__Usual a, __Usual b) => a >= b ? a : b;
        public static __Usual Min(__Usual a, __Usual b) => a <= b ? a : b;
        public static __Usual Abs(__Usual a) => a < 0 ? -a : a;

        // ---- symbols ----
        public static __Symbol String2Symbol(string s) => new __Symbol(s);
        public static string Symbol2String(__Symbol s) => s.ToString();
        public static __Symbol AsSymbol(__Usual u) => u.Type == __UsualType.Symbol ? (__Symbol)u : new __Symbol(AsString(u));

        // ---- arrays (1-based) ----
        public static __Array ArrayCreate(uint n) => new __Array((int)n);
        public static __Array ArrayCreate(int n) => new __Array(n);
        public static __Array ArrayNew(params __Usual[] dims)
        {
            if (dims == null || dims.Length == 0) return new __Array();
            return MakeArray(dims, 0);
        }
        private static __Array MakeArray(__Usual[] dims, int k)
        {
            int n = (int)dims[k];
            __Array a = new __Array(n);
            if (k + 1 < dims.Length)
                for (int i = 0; i < n; i++) a._list[i] = MakeArray(dims, k + 1);
            return a;
        }
        public static uint ALen(__Array a) => a == null ? 0u : (uint)a.Length;
        public static uint ALen(__Usual a) => IsArray(a) ? (uint)((__Array)a).Length : 0u;
        public static __Usual AAdd(__Array a, __Usual u) { a.Add(u); return u; }
        public static __Array ASize(__Array a, uint n) { a.Resize((int)n); return a; }
        public static __Array ADel(__Array a, uint pos)
        {
            int i = (int)pos - 1;
            if (i >= 0 && i < a.Length) { a._list.RemoveAt(i); a._list.Add(__Usual._NIL); }
            return a;
        }
        public static __Array AIns(__Array a, uint pos)
        {
            int i = (int)pos - 1;
            if (i >= 0 && i < a.Length) { a._list.Insert(i, __Usual._NIL); a._list.RemoveAt(a._list.Count - 1); }
            return a;
        }
        public static __Array AIns(__Array a, uint pos, __Usual value) { AIns(a, pos); if (pos >= 1 && pos <= a.Length) a._list[(int)pos - 1] = value; return a; }
        public static __Array AFill(__Array a, __Usual value) => AFill(a, value, 1, (uint)a.Length);
        public static __Array AFill(__Array a, __Usual value, __Usual start) => AFill(a, value, start, __Usual._NIL);
        public static __Array AFill(__Array a, __Usual value, __Usual start, __Usual count)
        {
            int s = start.IsNil ? 1 : (int)start;
            int c = count.IsNil ? a.Length - s + 1 : (int)count;
            for (int i = s - 1; i < Math.Min(a.Length, s - 1 + c); i++) a._list[i] = value;
            return a;
        }
        public static __Array AClone(__Array a)
        {
            if (a == null) return null;
            var c = new __Array();
            foreach (var u in a._list) c._list.Add(u.Type == __UsualType.Array ? (__Usual)AClone((__Array)u) : u);
            return c;
        }
        public static __Array ACloneShallow(__Array a) => a == null ? null : new __Array(a._list);
        public static __Array ACopy(__Array src, __Array dst, __Usual start = default, __Usual count = default, __Usual target = default)
        {
            int s = start.IsNil ? 1 : (int)start;
            int c = count.IsNil ? src.Length - s + 1 : (int)count;
            int t = target.IsNil ? 1 : (int)target;
            for (int i = 0; i < c && s - 1 + i < src.Length && t - 1 + i < dst.Length; i++)
                dst._list[t - 1 + i] = src._list[s - 1 + i];
            return dst;
        }
        public static __Usual ATail(__Array a) => a == null || a.Length == 0 ? __Usual._NIL : a._list[a.Length - 1];

        public static uint AScan(__Array a, __Usual what) => AScan(a, what, __Usual._NIL, __Usual._NIL);
        public static uint AScan(__Array a, __Usual what, __Usual start) => AScan(a, what, start, __Usual._NIL);
        public static uint AScan(__Array a, __Usual what, __Usual start, __Usual count) => Scan(a, what, start, count, false);
        public static uint AScanExact(__Array a, __Usual what) => Scan(a, what, __Usual._NIL, __Usual._NIL, true);
        public static uint AScanExact(__Array a, __Usual what, __Usual start) => Scan(a, what, start, __Usual._NIL, true);
        private static uint Scan(__Array a, __Usual what, __Usual start, __Usual count, bool exact)
        {
            if (a == null) return 0;
            int s = start.IsNil ? 1 : Math.Max(1, (int)start);
            int c = count.IsNil ? a.Length - s + 1 : (int)count;
            bool block = IsCodeBlock(what);
            for (int i = s - 1; i < a.Length && i < s - 1 + c; i++)
            {
                __Usual e = a._list[i];
                bool hit;
                if (block) hit = (bool)((Codeblock)what).Eval(e, i + 1);
                else if (exact) hit = __Usual.__ExactEquals(e, what);
                else hit = (e.Type == what.Type || (e.IsNumeric && what.IsNumeric) || (e.IsString && what.IsString)) && __Usual.__InexactEquals(e, what);
                if (hit) return (uint)(i + 1);
            }
            return 0;
        }

        public static __Array AEval(__Array a, Codeblock b) => AEval(a, b, __Usual._NIL, __Usual._NIL);
        public static __Array AEval(__Array a, Codeblock b, __Usual start, __Usual count)
        {
            int s = start.IsNil ? 1 : (int)start;
            int c = count.IsNil ? a.Length - s + 1 : (int)count;
            for (int i = s - 1; i < a.Length && i < s - 1 + c; i++) b.Eval(a._list[i], i + 1);
            return a;
        }
        public static __Array AEvalA(__Array a, Codeblock b) => AEvalA(a, b, __Usual._NIL, __Usual._NIL);
        public static __Array AEvalA(__Array a, Codeblock b, __Usual start, __Usual count)
        {
            int s = start.IsNil ? 1 : (int)start;
            int c = count.IsNil ? a.Length - s + 1 : (int)count;
            for (int i = s - 1; i < a.Length && i < s - 1 + c; i++) a._list[i] = b.Eval(a._list[i], i + 1);
            return a;
        }
        public static __Array ASort(__Array a) => ASort(a, __Usual._NIL, __Usual._NIL, __Usual._NIL);
        public static __Array ASort(__Array a, __Usual start, __Usual count, __Usual block)
        {
            if (a == null) return a;
            int s = start.IsNil ? 1 : (int)start;
            int c = count.IsNil ? a.Length - s + 1 : (int)count;
            if (s < 1 || c <= 0) return a;
            c = Math.Min(c, a.Length - s + 1);
            var part = a._list.GetRange(s - 1, c);
            Comparison<__Usual> cmp;
            if (IsCodeBlock(block))
            {
                Codeblock cb = block;
                cmp = (x, y) => (bool)cb.Eval(x, y) ? -1 : ((bool)cb.Eval(y, x) ? 1 : 0);
            }
            else cmp = (x, y) => __Usual.Compare(x, y);
            // a stable merge sort keeps equal elements in their order
            var sorted = part.Select((u, i) => new KeyValuePair<int, __Usual>(i, u)).ToList();
            sorted.Sort((x, y) => { int r = cmp(x.Value, y.Value); return r != 0 ? r : x.Key.CompareTo(y.Key); });
            for (int i = 0; i < c; i++) a._list[s - 1 + i] = sorted[i].Value;
            return a;
        }
        public static __Array ASend(__Array a, string method, params __Usual[] args)
        {
            foreach (var u in a._list.ToArray()) Send(u, method, args);
            return a;
        }

        // ---- codeblocks ----
        public static __Usual Eval(__Usual block, params __Usual[] args)
        {
            if (block._o is Codeblock cb) return cb.Eval(args ?? new __Usual[0]);
            if (block.IsNil) return __Usual._NIL;
            if (block._o != null) return Send(block, "Eval", args);
            throw new InvalidOperationException("Eval: argument is not a codeblock");
        }
        public static __Usual Eval(Codeblock block, params __Usual[] args) => block.Eval(args ?? new __Usual[0]);
        public static uint CParamCount(Codeblock block) => (uint)block.PCount();

        public static __Usual _Break(__Usual value) => throw new WrappedException(value);
    }
}
