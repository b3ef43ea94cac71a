// Stand-in for the X# runtime: ARRAY, SYMBOL, DATE, FLOAT, PSZ and CODEBLOCK types, written from
// the program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace XSharp
{
    /// <summary>
    /// Supplies the xBase value types the program uses: ARRAY as a list of USUALs walked one
    /// dimension per index, SYMBOL as an interned upper-cased name, DATE as a day number where zero
    /// means the null date, FLOAT as a double carrying display width and decimals, PSZ holding
    /// managed text with an optional pointer, and CODEBLOCK, whose macro form runs a delegate.
    /// Multi-dimensional array access casts each inner element to __Array and throws on an index
    /// outside the list or on an element that is not an array. DATE and FLOAT rely on RT.Functions
    /// for formatting and default decimals, and BREAK values travel inside WrappedException.
    /// </summary>
    public interface IIndexer
    {
        __Usual this[int index] { get; set; }
    }

    public interface IIndexedProperties
    {
        __Usual this[string name] { get; set; }
    }

    /// <summary>The xBase ARRAY: elements are USUALs; indexers are 0-based, the functions 1-based.</summary>
    public class __Array : IIndexer, IEnumerable<__Usual>
    {
        internal readonly List<__Usual> _list;

        public __Array() { _list = new List<__Usual>(); }
        public __Array(int n) { _list = new List<__Usual>(new __Usual[n]); }
        public __Array(uint n) : this((int)n) { }
        public __Array(IEnumerable<__Usual> items) { _list = new List<__Usual>(items); }
        public __Array(params object[] items)
        {
            _list = new List<__Usual>();
            foreach (var o in items) _list.Add(__Usual.FromObject(o));
        }

        public int Length => _list.Count;
        public int Count => _list.Count;

        public __Usual this[int index]
        {
            get => __GetElement(index);
            set => __SetElement(value, index);
        }
        public __Usual this[int i, int j]
        {
            get => __GetElement(i, j);
            set => __SetElement(value, i, j);
        }
        public __Usual this[params int[] idx]
        {
            get => __GetElement(idx);
            set => __SetElement(value, idx);
        }

        private static Exception Bound(int i, int n) => new IndexOutOfRangeException("Array access: bound error, index " + (i + 1) + " of " + n);

        public __Usual __GetElement(params int[] idx)
        {
            __Array a = this;
            for (int k = 0; k < idx.Length; k++)
            {
                int i = idx[k];
                if (i < 0 || i >= a._list.Count) throw Bound(i, a._list.Count);
                __Usual u = a._list[i];
                if (k == idx.Length - 1) return u;
                a = (__Array)u;
                if (a == null) throw new InvalidOperationException("Array access: element is not an array");
            }
            return __Usual._NIL;
        }

        public void __SetElement(__Usual value, params int[] idx)
        {
            __Array a = this;
            for (int k = 0; k < idx.Length - 1; k++)
            {
                int i = idx[k];
                if (i < 0 || i >= a._list.Count) throw Bound(i, a._list.Count);
                a = (__Array)a._list[i];
                if (a == null) throw new InvalidOperationException("Array access: element is not an array");
            }
            int last = idx[idx.Length - 1];
            if (last < 0 || last >= a._list.Count) throw Bound(last, a._list.Count);
            a._list[last] = value;
        }

        public void Add(__Usual u) => _list.Add(u);
        public void Insert(int index, __Usual u) => _list.Insert(index, u);
        public void RemoveAt(int index) => _list.RemoveAt(index);
        public void Resize(int n)
        {
            if (n < _list.Count) _list.RemoveRange(n, _list.Count - n);
            while (_list.Count < n) _list.Add(__Usual._NIL);
        }
        public __Usual[] ToArray() => _list.ToArray();
        public IEnumerator<__Usual> GetEnumerator() => _list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _list.GetEnumerator();
        public override string ToString() => "{[" + _list.Count + "]}";
    }

    /// <summary>SYMBOL: an upper-case name, compared without regard to case.</summary>
    public struct __Symbol : IEquatable<__Symbol>
    {
        private readonly string _name;
        public __Symbol(string name) { _name = name == null ? null : string.Intern(name.ToUpperInvariant()); }
        public __Symbol(string name, bool upper) { _name = name == null ? null : (upper ? string.Intern(name.ToUpperInvariant()) : name); }
        public static implicit operator string(__Symbol s) => s._name ?? "";
        public static implicit operator __Symbol(string s) => new __Symbol(s);
        public static bool operator ==(__Symbol a, __Symbol b) => string.Equals(a._name, b._name, StringComparison.OrdinalIgnoreCase);
        public static bool operator !=(__Symbol a, __Symbol b) => !(a == b);
        public bool Equals(__Symbol o) => this == o;
        public override bool Equals(object obj) => obj is __Symbol s && this == s;
        public override int GetHashCode() => (_name ?? "").GetHashCode();
        public override string ToString() => _name ?? "";
    }

    /// <summary>DATE: a day number (Julian day, 0 for the null date).</summary>
    public struct __Date : IComparable<__Date>, IComparable
    {
        private const int JulianOfDateTimeMin = 1721426; // Julian day of 0001-01-01
        private readonly int _jd;
        public static __Date NullDate() => default(__Date);

        public __Date(int julianDay) { _jd = julianDay < 0 ? 0 : julianDay; }
        public __Date(DateTime d) { _jd = d == DateTime.MinValue ? 0 : (int)(d.Date - DateTime.MinValue).TotalDays + JulianOfDateTimeMin; }
        public __Date(int year, int month, int day) : this(Valid(year, month, day) ? new DateTime(year, month, day) : DateTime.MinValue) { }

        private static bool Valid(int y, int m, int d) => y >= 1 && y <= 9999 && m >= 1 && m <= 12 && d >= 1 && d <= DateTime.DaysInMonth(y, m);

        public int JulianDay => _jd;
        public bool IsEmpty => _jd == 0;
        public int Year => IsEmpty ? 0 : ToDateTime().Year;
        public int Month => IsEmpty ? 0 : ToDateTime().Month;
        public int Day => IsEmpty ? 0 : ToDateTime().Day;
        public DateTime ToDateTime() => IsEmpty ? DateTime.MinValue : DateTime.MinValue.AddDays(_jd - JulianOfDateTimeMin);

        public static implicit operator DateTime(__Date d) => d.ToDateTime();
        public static implicit operator __Date(DateTime d) => new __Date(d);
        public static __Date operator +(__Date d, int n) => d.IsEmpty ? d : new __Date(d._jd + n);
        public static __Date operator +(__Date d, double n) => d + (int)n;
        public static __Date operator -(__Date d, int n) => d.IsEmpty ? d : new __Date(d._jd - n);
        public static __Date operator -(__Date d, double n) => d - (int)n;
        public static int operator -(__Date a, __Date b) => a._jd - b._jd;
        public static __Date operator ++(__Date d) => d + 1;
        public static __Date operator --(__Date d) => d - 1;
        public static bool operator ==(__Date a, __Date b) => a._jd == b._jd;
        public static bool operator !=(__Date a, __Date b) => a._jd != b._jd;
        public static bool operator <(__Date a, __Date b) => a._jd < b._jd;
        public static bool operator >(__Date a, __Date b) => a._jd > b._jd;
        public static bool operator <=(__Date a, __Date b) => a._jd <= b._jd;
        public static bool operator >=(__Date a, __Date b) => a._jd >= b._jd;
        public int CompareTo(__Date o) => _jd.CompareTo(o._jd);
        public int CompareTo(object o) => o is __Date d ? CompareTo(d) : 1;
        public override bool Equals(object o) => o is __Date d && d._jd == _jd;
        public override int GetHashCode() => _jd;
        public override string ToString() => RT.Functions.DToC(this);
    }

    /// <summary>FLOAT: a double with its display width and decimals.</summary>
    public struct __Float : IComparable
    {
        private readonly double _v;
        private readonly int _len, _dec;
        public __Float(double v, int len, int dec) { _v = v; _len = len; _dec = dec; }
        public __Float(double v) : this(v, -1, RT.Functions.SetDecimal()) { }
        public double Value => _v;
        public int Digits => _len;
        public int Decimals => _dec;
        public static implicit operator double(__Float f) => f._v;
        public static implicit operator __Float(double d) => new __Float(d);
        public static implicit operator __Float(int d) => new __Float(d, -1, 0);
        public static implicit operator __Float(uint d) => new __Float(d, -1, 0);
        public static implicit operator __Float(short d) => new __Float(d, -1, 0);
        public static implicit operator __Float(ushort d) => new __Float(d, -1, 0);
        public static implicit operator __Float(byte d) => new __Float(d, -1, 0);
        public static implicit operator __Float(sbyte d) => new __Float(d, -1, 0);
        public static explicit operator int(__Float f) => (int)f._v;
        public static explicit operator long(__Float f) => (long)f._v;
        public static explicit operator uint(__Float f) => (uint)f._v;
        public static __Float operator -(__Float a) => new __Float(-a._v, a._len, a._dec);
        public static __Float operator ++(__Float a) => new __Float(a._v + 1, a._len, a._dec);
        public static __Float operator --(__Float a) => new __Float(a._v - 1, a._len, a._dec);
        public int CompareTo(object o) => _v.CompareTo(o is __Float f ? f._v : Convert.ToDouble(o));
        public override bool Equals(object o) => o is __Float f && f._v == _v;
        public override int GetHashCode() => _v.GetHashCode();
        public override string ToString() => _v.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>PSZ: a zero-terminated native string; here it keeps the managed text.</summary>
    public struct __Psz
    {
        private readonly string _s;
        private readonly IntPtr _p;
        public __Psz(string s) { _s = s; _p = IntPtr.Zero; }
        public __Psz(IntPtr p) { _p = p; _s = p == IntPtr.Zero ? null : System.Runtime.InteropServices.Marshal.PtrToStringAnsi(p); }
        public unsafe __Psz(void* p) : this(new IntPtr(p)) { }
        public static implicit operator string(__Psz p) => p._s ?? "";
        public static implicit operator __Psz(string s) => new __Psz(s);
        public static explicit operator __Psz(IntPtr p) => new __Psz(p);
        public static implicit operator IntPtr(__Psz p) => p._p;
        public unsafe static implicit operator void*(__Psz p) => (void*)p._p;
        public unsafe static implicit operator byte*(__Psz p) => (byte*)p._p;
        public bool IsNull => _s == null;
        public int Length => _s?.Length ?? 0;
        public override string ToString() => _s ?? "";
    }

    /// <summary>CODEBLOCK: a compiled block; Eval runs it with its arguments.</summary>
    public abstract class Codeblock : ICodeblock
    {
        private readonly int _pcount;
        protected Codeblock(int pCount) { _pcount = pCount; }
        public virtual int PCount() => _pcount;
        public abstract __Usual Eval(params __Usual[] args);
        public virtual __Usual EvalBlock(params __Usual[] args) => Eval(args);
    }

    /// <summary>A block made at run time from a macro (Evaluate, MCompile).</summary>
    public class _Codeblock : Codeblock
    {
        private readonly Func<__Usual[], __Usual> _body;
        private readonly string _source;
        public _Codeblock(int pCount, Func<__Usual[], __Usual> body, string source) : base(pCount)
        {
            _body = body; _source = source;
        }
        public override __Usual Eval(params __Usual[] args) => _body(args ?? new __Usual[0]);
        public virtual bool IsBlock => _source != null && _source.TrimStart().StartsWith("{");
        public override string ToString() => _source;
    }

    public class Error : Exception
    {
        public Error() { }
        public Error(string description) : base(description) { Description = description; }
        public Error(Exception inner) : base(inner?.Message, inner) { Description = inner?.Message; }
        public virtual __Usual Description { get; set; }
        public virtual __Usual SubSystem { get; set; } = "";
        public virtual __Usual Gencode { get; set; }
        public virtual __Usual SubCode { get; set; }
        public virtual __Usual FuncSym { get; set; }
        public virtual __Usual FileName { get; set; }
        public virtual __Usual OSCode { get; set; }
        public virtual __Usual Severity { get; set; }
        public virtual __Usual Args { get; set; }
        public virtual __Usual CanDefault { get; set; }
        public virtual __Usual CanRetry { get; set; }
        public virtual __Usual CanSubstitute { get; set; }
        public virtual __Usual Tries { get; set; }
        public virtual __Usual Operation { get; set; }
        public virtual __Usual ArgNum { get; set; }
        public virtual __Usual Stack { get; set; }
        public override string Message => (string)(Description.IsNil ? (__Usual)base.Message : Description);
        public static Error WrapRawException(Exception e) => e as Error ?? new Error(e);
    }
}

namespace XSharp.Internal
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ClipperCallingConventionAttribute : Attribute
    {
        public string[] ParameterNames { get; }
        public ClipperCallingConventionAttribute(string[] names) { ParameterNames = names; }
    }

    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class DefaultParameterValueAttribute : Attribute
    {
        public object Value { get; }
        public int Flag { get; }
        public DefaultParameterValueAttribute(object value, int flag) { Value = value; Flag = flag; }
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class VoStructAttribute : Attribute
    {
        public VoStructAttribute(int size, int largestMember) { }
    }

    /// <summary>Carries a value thrown by BREAK through the .NET exception machinery.</summary>
    public class WrappedException : Exception
    {
        public __Usual Value { get; }
        public WrappedException(__Usual value) : base("BREAK") { Value = value; }
        public WrappedException(object value) : this(__Usual.FromObject(value)) { }
    }
}
