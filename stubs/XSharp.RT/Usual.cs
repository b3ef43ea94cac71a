// Stand-in for the X# runtime: the USUAL type (__Usual), written from the program's callers.
// It holds a value of any xBase type with the conversions, comparisons, arithmetic and NIL
// behaviour that the program relies on.
using System;
using System.Globalization;

namespace XSharp
{
    public enum __UsualType : byte
    {
        Void = 0, Long = 1, Date = 2, Float = 3, Array = 5, Object = 6, String = 7, Logic = 8,
        Codeblock = 9, Symbol = 10, Psz = 17, Ptr = 18, Int64 = 22, DateTime = 26, Decimal = 27, Currency = 28
    }

    public struct __Usual : IComparable, IIndexer
    {
        public static readonly __Usual _NIL = default(__Usual);

        internal readonly __UsualType _type;
        internal readonly long _l;
        internal readonly double _d;
        internal readonly object _o;
        internal readonly byte _dec;

        private __Usual(__UsualType t, long l, double d, object o, byte dec = 0)
        {
            _type = t; _l = l; _d = d; _o = o; _dec = dec;
        }

        public __Usual(object o)
        {
            this = FromObject(o);
        }

        public __UsualType Type => _type;
        public bool IsNil => _type == __UsualType.Void;
        internal bool IsNumeric => _type == __UsualType.Long || _type == __UsualType.Float || _type == __UsualType.Int64 || _type == __UsualType.Decimal || _type == __UsualType.Currency;
        internal bool IsString => _type == __UsualType.String || _type == __UsualType.Psz;
        internal bool IsFloat => _type == __UsualType.Float || _type == __UsualType.Decimal || _type == __UsualType.Currency;
        internal int Decimals => _type == __UsualType.Float ? _dec : 0;

        public static __Usual FromObject(object o)
        {
            switch (o)
            {
                case null: return new __Usual(__UsualType.Object, 0, 0, null);
                case __Usual u: return u;
                case int i: return new __Usual(__UsualType.Long, i, 0, null);
                case string s: return new __Usual(__UsualType.String, 0, 0, s);
                case bool b: return new __Usual(__UsualType.Logic, b ? 1 : 0, 0, null);
                case double d: return new __Usual(__UsualType.Float, 0, d, null, (byte)RT.Functions.SetDecimal());
                case __Float f: return f;
                case __Date dt: return dt;
                case __Array a: return new __Usual(__UsualType.Array, 0, 0, a);
                case __Symbol sy: return sy;
                case Codeblock cb: return new __Usual(__UsualType.Codeblock, 0, 0, cb);
                case __Psz p: return new __Usual(__UsualType.Psz, 0, 0, p.ToString());
                case long l: return l >= int.MinValue && l <= int.MaxValue ? new __Usual(__UsualType.Long, l, 0, null) : new __Usual(__UsualType.Int64, l, 0, null);
                case uint ui: return (long)ui;
                case short sh: return (int)sh;
                case ushort us: return (int)us;
                case byte by: return (int)by;
                case sbyte sb: return (int)sb;
                case ulong ul: return (long)ul;
                case float fl: return (double)fl;
                case decimal dm: return new __Usual(__UsualType.Decimal, 0, (double)dm, dm);
                case char ch: return ch.ToString();
                case DateTime dtm: return new __Usual(__UsualType.DateTime, 0, 0, dtm);
                case IntPtr ip: return new __Usual(__UsualType.Ptr, (long)ip, 0, null);
                default: return new __Usual(__UsualType.Object, 0, 0, o);
            }
        }

        public static object ToObject(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return null;
                case __UsualType.Long: return (int)u._l;
                case __UsualType.Int64: return u._l;
                case __UsualType.Float: return u._d;
                case __UsualType.Decimal: case __UsualType.Currency: return (decimal)u._d;
                case __UsualType.Logic: return u._l != 0;
                case __UsualType.Date: return new __Date((int)u._l);
                case __UsualType.Symbol: return new __Symbol((string)u._o);
                case __UsualType.Psz: return new __Psz((string)u._o);
                case __UsualType.Ptr: return new IntPtr(u._l);
                default: return u._o;
            }
        }

        public object Value => ToObject(this);

        // ---- conversions into USUAL ----
        public static implicit operator __Usual(int v) => new __Usual(__UsualType.Long, v, 0, null);
        public static implicit operator __Usual(uint v) => v <= int.MaxValue ? new __Usual(__UsualType.Long, v, 0, null) : new __Usual(__UsualType.Int64, v, 0, null);
        public static implicit operator __Usual(short v) => (int)v;
        public static implicit operator __Usual(ushort v) => (int)v;
        public static implicit operator __Usual(byte v) => (int)v;
        public static implicit operator __Usual(sbyte v) => (int)v;
        public static implicit operator __Usual(long v) => v >= int.MinValue && v <= int.MaxValue ? new __Usual(__UsualType.Long, v, 0, null) : new __Usual(__UsualType.Int64, v, 0, null);
        public static implicit operator __Usual(ulong v) => (long)v;
        public static implicit operator __Usual(double v) => new __Usual(__UsualType.Float, 0, v, null, (byte)RT.Functions.SetDecimal());
        public static implicit operator __Usual(float v) => (double)v;
        /// <summary>
        /// A decimal is kept here only as a double, and ToObject rebuilds the decimal from that
        /// double, so digits beyond double precision are lost; the X# runtime keeps the decimal
        /// value itself in the USUAL.
        /// </summary>
        public static implicit operator __Usual(decimal v) => new __Usual(__UsualType.Decimal, 0, (double)v, null);
        public static implicit operator __Usual(__Float v) => new __Usual(__UsualType.Float, 0, v.Value, null, (byte)Math.Max(0, v.Decimals));
        public static implicit operator __Usual(bool v) => new __Usual(__UsualType.Logic, v ? 1 : 0, 0, null);
        public static implicit operator __Usual(string v) => new __Usual(__UsualType.String, 0, 0, v ?? "");
        public static implicit operator __Usual(char v) => v.ToString();
        public static implicit operator __Usual(__Date v) => new __Usual(__UsualType.Date, v.JulianDay, 0, null);
        public static implicit operator __Usual(DateTime v) => new __Usual(__UsualType.DateTime, 0, 0, v);
        public static implicit operator __Usual(__Symbol v) => new __Usual(__UsualType.Symbol, 0, 0, v.ToString());
        public static implicit operator __Usual(__Array v) => new __Usual(__UsualType.Array, 0, 0, v);
        public static implicit operator __Usual(Codeblock v) => new __Usual(__UsualType.Codeblock, 0, 0, v);
        public static implicit operator __Usual(__Psz v) => new __Usual(__UsualType.Psz, 0, 0, v.ToString());
        public static implicit operator __Usual(Exception v) => FromObject(v);
        public static implicit operator __Usual(IntPtr v) => new __Usual(__UsualType.Ptr, (long)v, 0, null);
        public static unsafe implicit operator __Usual(void* v) => new __Usual(__UsualType.Ptr, (long)v, 0, null);

        // ---- conversions out of USUAL ----
        private InvalidCastException CastError(string target) =>
            new InvalidCastException("Conversion error from USUAL (" + _type + ") to " + target);

        public static implicit operator long(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return 0;
                case __UsualType.Long: case __UsualType.Int64: case __UsualType.Date: case __UsualType.Ptr: return u._l;
                case __UsualType.Float: case __UsualType.Decimal: case __UsualType.Currency: return (long)u._d;
                case __UsualType.Logic: return u._l;
                case __UsualType.Object when u._o == null: return 0;
                case __UsualType.Object when u._o is IConvertible c: return Convert.ToInt64(c);
            }
            throw u.CastError("LONG");
        }
        public static implicit operator int(__Usual u) => unchecked((int)(long)u);
        public static implicit operator uint(__Usual u) => unchecked((uint)(long)u);
        public static implicit operator short(__Usual u) => unchecked((short)(long)u);
        public static implicit operator ushort(__Usual u) => unchecked((ushort)(long)u);
        public static implicit operator byte(__Usual u) => unchecked((byte)(long)u);
        public static implicit operator sbyte(__Usual u) => unchecked((sbyte)(long)u);
        public static implicit operator ulong(__Usual u) => unchecked((ulong)(long)u);
        public static implicit operator char(__Usual u) => u.IsString ? (((string)u._o).Length > 0 ? ((string)u._o)[0] : '\0') : (char)(long)u;

        public static implicit operator double(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return 0;
                case __UsualType.Long: case __UsualType.Int64: case __UsualType.Logic: return u._l;
                case __UsualType.Float: case __UsualType.Decimal: case __UsualType.Currency: return u._d;
                case __UsualType.Object when u._o == null: return 0;
                case __UsualType.Object when u._o is IConvertible c: return Convert.ToDouble(c);
            }
            throw u.CastError("FLOAT");
        }
        public static implicit operator float(__Usual u) => (float)(double)u;
        public static implicit operator decimal(__Usual u) => (decimal)(double)u;
        public static implicit operator __Float(__Usual u) => new __Float((double)u, -1, u._type == __UsualType.Float ? u._dec : 0);

        public static implicit operator bool(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return false;
                case __UsualType.Logic: case __UsualType.Long: case __UsualType.Int64: return u._l != 0;
                case __UsualType.Object when u._o == null: return false;
                case __UsualType.Object when u._o is bool b: return b;
            }
            throw u.CastError("LOGIC");
        }

        public static implicit operator string(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return "";
                case __UsualType.String: case __UsualType.Psz: case __UsualType.Symbol: return (string)u._o;
                case __UsualType.Object when u._o == null: return null;
                case __UsualType.Object when u._o is string s: return s;
            }
            throw u.CastError("STRING");
        }

        public static implicit operator __Date(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return default(__Date);
                case __UsualType.Date: return new __Date((int)u._l);
                case __UsualType.DateTime: return new __Date((DateTime)u._o);
                case __UsualType.Object when u._o is __Date d: return d;
            }
            throw u.CastError("DATE");
        }
        public static implicit operator DateTime(__Usual u) => u._type == __UsualType.DateTime ? (DateTime)u._o : ((__Date)u).ToDateTime();

        public static implicit operator __Symbol(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return default(__Symbol);
                case __UsualType.Symbol: case __UsualType.String: return new __Symbol((string)u._o);
            }
            throw u.CastError("SYMBOL");
        }

        public static implicit operator __Array(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return null;
                case __UsualType.Array: return (__Array)u._o;
                case __UsualType.Object when u._o == null || u._o is __Array: return (__Array)u._o;
            }
            throw u.CastError("ARRAY");
        }

        public static implicit operator Codeblock(__Usual u)
        {
            switch (u._type)
            {
                case __UsualType.Void: return null;
                case __UsualType.Codeblock: return (Codeblock)u._o;
                case __UsualType.Object when u._o == null || u._o is Codeblock: return (Codeblock)u._o;
            }
            throw u.CastError("CODEBLOCK");
        }

        public static implicit operator __Psz(__Usual u) => u._type == __UsualType.Void ? default(__Psz) : (u._type == __UsualType.Ptr ? new __Psz(new IntPtr(u._l)) : new __Psz((string)u));
        public static implicit operator IntPtr(__Usual u) => u._type == __UsualType.Ptr || u._type == __UsualType.Long || u._type == __UsualType.Int64 ? new IntPtr(u._l) : (u._type == __UsualType.Object && u._o is IntPtr p ? p : IntPtr.Zero);
        public static unsafe implicit operator void*(__Usual u) => (void*)(IntPtr)u;

        // ---- comparisons ----
        private static bool BothNumeric(__Usual a, __Usual b) => (a.IsNumeric || a._type == __UsualType.Void) && (b.IsNumeric || b._type == __UsualType.Void) && !(a.IsNil && b.IsNil);

        internal static bool Same(__Usual a, __Usual b, bool exact)
        {
            if (a.IsNil || b.IsNil)
                return a.IsNil && b.IsNil;
            if (a.IsNumeric && b.IsNumeric)
                return a.IsFloat || b.IsFloat ? (double)a == (double)b : a._l == b._l;
            if ((a.IsString || a._type == __UsualType.Symbol) && (b.IsString || b._type == __UsualType.Symbol))
            {
                string sa = (string)a._o, sb = (string)b._o;
                if (a._type == __UsualType.Symbol || b._type == __UsualType.Symbol)
                    return string.Equals(sa, sb, StringComparison.OrdinalIgnoreCase);
                return exact ? RT.Functions.__StringExactEquals(sa, sb) : RT.Functions.__StringEquals(sa, sb);
            }
            if (a._type == __UsualType.Date && b._type == __UsualType.Date)
                return a._l == b._l;
            if (a._type == __UsualType.Logic && b._type == __UsualType.Logic)
                return a._l == b._l;
            if (a._type == __UsualType.Ptr && b._type == __UsualType.Ptr)
                return a._l == b._l;
            if (a._type == __UsualType.DateTime && b._type == __UsualType.DateTime)
                return (DateTime)a._o == (DateTime)b._o;
            if (a._o != null && b._o != null)
                return ReferenceEquals(a._o, b._o) || (a._o is ValueType && a._o.Equals(b._o));
            if (a._type == __UsualType.Object && b._type == __UsualType.Object)
                return a._o == b._o;
            return false;
        }

        public static bool __InexactEquals(__Usual a, __Usual b) => Same(a, b, false);
        public static bool __InexactNotEquals(__Usual a, __Usual b) => !Same(a, b, false);
        public static bool __ExactEquals(__Usual a, __Usual b) => Same(a, b, true);
        public static bool operator ==(__Usual a, __Usual b) => Same(a, b, true);
        public static bool operator !=(__Usual a, __Usual b) => !Same(a, b, false);
        public static bool operator ==(__Usual a, string b) => Same(a, b, true);
        public static bool operator !=(__Usual a, string b) => !Same(a, b, false);
        public static bool operator ==(__Usual a, __Symbol b) => Same(a, b, true);
        public static bool operator !=(__Usual a, __Symbol b) => !Same(a, b, false);

        public static int Compare(__Usual a, __Usual b)
        {
            if (a.IsNumeric && b.IsNumeric || BothNumeric(a, b))
                return ((double)a).CompareTo((double)b);
            if (a.IsString && b.IsString)
                return RT.Functions.__StringCompare((string)a._o, (string)b._o);
            if (a._type == __UsualType.Symbol || b._type == __UsualType.Symbol)
                return string.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase);
            if ((a._type == __UsualType.Date || a.IsNil) && (b._type == __UsualType.Date || b.IsNil))
                return a._l.CompareTo(b._l);
            if (a._type == __UsualType.Logic && b._type == __UsualType.Logic)
                return a._l.CompareTo(b._l);
            if (a._type == __UsualType.DateTime && b._type == __UsualType.DateTime)
                return ((DateTime)a._o).CompareTo((DateTime)b._o);
            if (a.IsNil && b.IsNil)
                return 0;
            if (a.IsNil) return -1;
            if (b.IsNil) return 1;
            throw new InvalidOperationException("Cannot compare " + a._type + " with " + b._type);
        }

        public static bool operator <(__Usual a, __Usual b) => Compare(a, b) < 0;
        public static bool operator >(__Usual a, __Usual b) => Compare(a, b) > 0;
        public static bool operator <=(__Usual a, __Usual b) => Compare(a, b) <= 0;
        public static bool operator >=(__Usual a, __Usual b) => Compare(a, b) >= 0;

        public int CompareTo(object obj) => Compare(this, FromObject(obj));
        public override bool Equals(object obj) => obj is __Usual u ? Same(this, u, true) : Same(this, FromObject(obj), true);
        public override int GetHashCode() => _o != null ? _o.GetHashCode() : (_l ^ _d.GetHashCode()).GetHashCode();

        // ---- arithmetic ----
        private static __Usual Num(double d, int dec) => new __Usual(__UsualType.Float, 0, d, null, (byte)Math.Max(0, Math.Min(dec, 255)));
        private static __Usual Int(long l) => l;

        public static __Usual operator +(__Usual a, __Usual b)
        {
            if (a.IsString && b.IsString) return string.Concat((string)a._o, (string)b._o);
            if (a._type == __UsualType.Date && (b.IsNumeric || b.IsNil)) return new __Date((int)(a._l + (long)Math.Truncate((double)b)));
            if ((a.IsNumeric || a.IsNil) && b._type == __UsualType.Date) return new __Date((int)(b._l + (long)Math.Truncate((double)a)));
            if (a.IsString && b.IsNil) return a;
            if (a.IsNil && b.IsString) return b;
            if (a.IsNil && b.IsNil) return _NIL;
            if (a._type == __UsualType.DateTime) return ((DateTime)a._o).AddDays((double)b);
            if (!(a.IsNumeric || a.IsNil) || !(b.IsNumeric || b.IsNil)) throw new InvalidOperationException("Argument error: " + a._type + " + " + b._type);
            if (a.IsFloat || b.IsFloat) return Num((double)a + (double)b, Math.Max(a.Decimals, b.Decimals));
            return Int((long)a + (long)b);
        }

        public static __Usual operator -(__Usual a, __Usual b)
        {
            if (a.IsString && b.IsString)
            {
                string sa = (string)a._o, sb = (string)b._o, t = sa.TrimEnd(' ');
                return t + sb + new string(' ', sa.Length - t.Length);
            }
            if (a._type == __UsualType.Date && b._type == __UsualType.Date) return Int(a._l - b._l);
            if (a._type == __UsualType.Date && (b.IsNumeric || b.IsNil)) return new __Date((int)(a._l - (long)Math.Truncate((double)b)));
            if (a.IsNil && b.IsNil) return _NIL;
            if (!(a.IsNumeric || a.IsNil) || !(b.IsNumeric || b.IsNil)) throw new InvalidOperationException("Argument error: " + a._type + " - " + b._type);
            if (a.IsFloat || b.IsFloat) return Num((double)a - (double)b, Math.Max(a.Decimals, b.Decimals));
            return Int((long)a - (long)b);
        }

        public static __Usual operator *(__Usual a, __Usual b)
        {
            if (a.IsFloat || b.IsFloat) return Num((double)a * (double)b, a.Decimals + b.Decimals);
            return Int((long)a * (long)b);
        }

        public static __Usual operator /(__Usual a, __Usual b)
        {
            double db = (double)b;
            if (db == 0) throw new DivideByZeroException();
            if (!a.IsFloat && !b.IsFloat && (long)a % (long)b == 0) return Int((long)a / (long)b);
            return Num((double)a / db, RT.Functions.SetDecimal());
        }

        public static __Usual operator %(__Usual a, __Usual b)
        {
            if (a.IsFloat || b.IsFloat) return Num((double)a % (double)b, Math.Max(a.Decimals, b.Decimals));
            return Int((long)a % (long)b);
        }

        public static __Usual operator -(__Usual a) => a.IsFloat ? Num(-(double)a, a.Decimals) : Int(-(long)a);
        public static __Usual operator +(__Usual a) => a;
        public static __Usual operator ++(__Usual a) => a + 1;
        public static __Usual operator --(__Usual a) => a - 1;
        public static bool operator true(__Usual a) => (bool)a;
        public static bool operator false(__Usual a) => !(bool)a;
        public static __Usual operator !(__Usual a) => !(bool)a;
        public static __Usual operator &(__Usual a, __Usual b) => a._type == __UsualType.Logic ? (__Usual)((bool)a & (bool)b) : (__Usual)((long)a & (long)b);
        public static __Usual operator |(__Usual a, __Usual b) => a._type == __UsualType.Logic ? (__Usual)((bool)a | (bool)b) : (__Usual)((long)a | (long)b);

        // ---- indexing (0-based, as the code uses it) ----
        public __Usual this[int index]
        {
            get => Index().__GetElement(index);
            set => Index().__SetElement(value, index);
        }
        public __Usual this[int i, int j]
        {
            get => Index().__GetElement(i, j);
            set => Index().__SetElement(value, i, j);
        }
        public __Usual this[params int[] idx]
        {
            get => Index().__GetElement(idx);
            set => Index().__SetElement(value, idx);
        }
        public __Usual this[string name]
        {
            get => RT.Functions.IVarGet(ToObject(this), name);
            set => RT.Functions.IVarPut(ToObject(this), name, value);
        }
        private __Array Index()
        {
            if (_o is __Array a) return a;
            throw new InvalidOperationException("Bound error: not an array (" + _type + ")");
        }

        public static __Usual ToLogic(__Usual u) => (bool)u;

        public override string ToString()
        {
            switch (_type)
            {
                case __UsualType.Void: return "NIL";
                case __UsualType.Long: case __UsualType.Int64: return _l.ToString(CultureInfo.InvariantCulture);
                case __UsualType.Float: case __UsualType.Decimal: case __UsualType.Currency: return _d.ToString(CultureInfo.InvariantCulture);
                case __UsualType.Logic: return _l != 0 ? ".T." : ".F.";
                case __UsualType.Date: return new __Date((int)_l).ToString();
                default: return _o == null ? "NULL_OBJECT" : _o.ToString();
            }
        }
    }
}
