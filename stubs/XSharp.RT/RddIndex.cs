// Stand-in for the X# runtime: the orders of the DBF driver (what the program calls its .CDX and
// .NTX index files).
// The index file is a simple text file of this stand-in's own, not a real CDX/NTX: its first line
// is "XSHARP-STANDIN-ORDERBAG 1", then one line per order (tag) holding, separated by tabs, the tag
// name, the key expression, the FOR expression and the flags (D descending, U unique). The keys
// are rebuilt in memory when the file is opened, by evaluating the key expression (through the
// macro compiler, MCompile) for every record, and kept in step on append, field put and delete.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace XSharp.RDD
{
    /// <summary>An index file and the orders (tags) it holds; shared by the work areas of one table.</summary>
    public sealed class DbfOrderBag
    {
        internal const string Signature = "XSHARP-STANDIN-ORDERBAG 1";
        internal readonly string FullPath;
        internal readonly List<DbfOrder> Orders = new List<DbfOrder>();
        internal int Users;

        internal DbfOrderBag(string path) { FullPath = path; }

        internal string Name => Path.GetFileNameWithoutExtension(FullPath).ToUpperInvariant();

        internal static DbfOrderBag Load(string path)
        {
            var bag = new DbfOrderBag(path);
            string[] lines = File.ReadAllLines(path, DbfTable.Enc);
            if (lines.Length == 0 || lines[0].Trim() != Signature)
                throw new Error("Index file " + path + " is not an order bag of this driver");
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0) continue;
                string[] p = lines[i].Split('\t');
                string flags = p.Length > 3 ? p[3] : "";
                bag.Orders.Add(new DbfOrder(bag, p[0], p.Length > 1 ? p[1] : "", null, p.Length > 2 ? p[2] : "", null,
                    flags.IndexOf('D') >= 0, flags.IndexOf('U') >= 0));
            }
            return bag;
        }

        internal void Save()
        {
            var sb = new StringBuilder();
            sb.Append(Signature).Append("\r\n");
            foreach (var o in Orders)
                sb.Append(o.Tag).Append('\t').Append(o.KeyExpr.Replace('\t', ' ')).Append('\t').Append(o.ForExpr.Replace('\t', ' ')).Append('\t')
                  .Append(o.Descend ? "D" : "").Append(o.Unique ? "U" : "").Append("\r\n");
            File.WriteAllText(FullPath, sb.ToString(), DbfTable.Enc);
        }
    }

    /// <summary>One key entry: the key value (normalised) and its record number.</summary>
    internal struct DbfKey
    {
        internal object Key;
        internal int RecNo;
        internal DbfKey(object key, int recno) { Key = key; RecNo = recno; }
    }

    /// <summary>An order: its definition and the sorted keys of the records that pass its FOR condition.</summary>
    public sealed class DbfOrder
    {
        internal readonly DbfOrderBag Bag;
        internal readonly string Tag;
        internal readonly string KeyExpr, ForExpr;
        internal readonly Codeblock KeyBlock, ForBlock;
        internal readonly bool Descend, Unique;
        internal readonly List<DbfKey> Keys = new List<DbfKey>();
        private readonly Dictionary<int, object> _byRec = new Dictionary<int, object>();

        internal DbfOrder(DbfOrderBag bag, string tag, string keyExpr, Codeblock keyBlock, string forExpr, Codeblock forBlock, bool descend, bool unique)
        {
            Bag = bag;
            Tag = (tag ?? "").Trim().ToUpperInvariant();
            KeyExpr = (keyExpr ?? "").Trim();
            ForExpr = (forExpr ?? "").Trim();
            KeyBlock = keyBlock ?? Compile(KeyExpr);
            ForBlock = forBlock ?? (ForExpr.Length > 0 ? Compile(ForExpr) : null);
            Descend = descend;
            Unique = unique;
        }

        /// <summary>Compiles an expression; the source of a block ("{|| ...}") gives the block itself.</summary>
        private static Codeblock Compile(string source)
        {
            if (source.Length == 0) return null;
            _Codeblock cb = XSharp.RT.Functions.MCompile(source);
            if (source.StartsWith("{")) return (Codeblock)cb.Eval();
            return cb;
        }

        // ---- key values ----
        internal static object Normalize(__Usual u)
        {
            switch (u.Type)
            {
                case __UsualType.String: case __UsualType.Psz: case __UsualType.Symbol: return (string)u;
                case __UsualType.Date: return ((__Date)u).JulianDay;
                case __UsualType.Logic: return (bool)u;
                case __UsualType.Void: return "";
                default: return u.IsNumeric ? (object)(double)u : XSharp.RT.Functions.AsString(u);
            }
        }

        private static int Rank(object o) => o is string ? 0 : o is double ? 1 : o is int ? 2 : 3;

        /// <summary>Compares two keys; with PARTIAL a string B shorter than A matches A's start.</summary>
        internal static int Compare(object a, object b, bool partial)
        {
            if (a is string sa && b is string sb)
            {
                if (partial && sb.Length < sa.Length) sa = sa.Substring(0, sb.Length);
                else if (sa.Length != sb.Length)
                {
                    int n = Math.Max(sa.Length, sb.Length);
                    sa = sa.PadRight(n); sb = sb.PadRight(n);
                }
                int r = string.CompareOrdinal(sa, sb);
                return r < 0 ? -1 : r > 0 ? 1 : 0;
            }
            if (a is double da && b is double db) return da.CompareTo(db);
            if (a is int ia && b is int ib) return ia.CompareTo(ib);
            if (a is bool ba && b is bool bb) return ba.CompareTo(bb);
            return Rank(a).CompareTo(Rank(b));
        }

        private int OrderCompare(object a, object b, bool partial) => Descend ? -Compare(a, b, partial) : Compare(a, b, partial);

        private int EntryCompare(DbfKey x, DbfKey y)
        {
            int r = OrderCompare(x.Key, y.Key, false);
            return r != 0 ? r : x.RecNo.CompareTo(y.RecNo);
        }

        private int IndexOfEntry(DbfKey e)
        {
            int lo = 0, hi = Keys.Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                int c = EntryCompare(Keys[mid], e);
                if (c == 0) return mid;
                if (c < 0) lo = mid + 1; else hi = mid - 1;
            }
            return ~lo;
        }

        /// <summary>The position (0-based) of the area's current record in this order, or -1.</summary>
        internal int IndexOfRecord(int recno)
        {
            if (!_byRec.TryGetValue(recno, out object key)) return -1;
            int i = IndexOfEntry(new DbfKey(key, recno));
            return i >= 0 ? i : -1;
        }

        /// <summary>The first position whose key is not before SEARCH (or, with AFTER, after it).</summary>
        internal int LowerBound(object search, bool after)
        {
            int lo = 0, hi = Keys.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                int c = OrderCompare(Keys[mid].Key, search, true);
                if (after ? c <= 0 : c < 0) lo = mid + 1; else hi = mid;
            }
            return lo;
        }

        // ---- building and upkeep ----
        private object Evaluate(DbfWorkArea a, out bool include)
        {
            bool inc = true;
            object k = XSharp.RT.Functions.RddInArea(a, () =>
            {
                if (ForBlock != null && !(bool)ForBlock.Eval()) { inc = false; return null; }
                return Normalize(KeyBlock.Eval());
            });
            include = inc;
            return k;
        }

        /// <summary>Builds the keys from every record of the area's table (deleted records included).</summary>
        internal void Build(DbfWorkArea a)
        {
            Keys.Clear();
            _byRec.Clear();
            int keepRec = a.RecNo;
            bool keepEof = a.Eof, keepBof = a.Bof;
            var seen = Unique ? new List<object>() : null;
            var list = new List<DbfKey>();
            for (int r = 1; r <= a.Table.RecCount; r++)
            {
                a.Load(r);
                object k = Evaluate(a, out bool include);
                if (!include) continue;
                list.Add(new DbfKey(k, r));
            }
            list.Sort(EntryCompare);
            foreach (var e in list)
            {
                if (Unique && Keys.Count > 0 && OrderCompare(Keys[Keys.Count - 1].Key, e.Key, false) == 0) continue;
                Keys.Add(e);
                _byRec[e.RecNo] = e.Key;
            }
            a.Load(keepEof ? 0 : keepRec);
            a.Bof = keepBof;
        }

        /// <summary>Moves the key of the area's current record to where its new value belongs.</summary>
        internal void Update(DbfWorkArea a)
        {
            int recno = a.RecNo;
            if (_byRec.TryGetValue(recno, out object old))
            {
                int i = IndexOfEntry(new DbfKey(old, recno));
                if (i >= 0) Keys.RemoveAt(i);
                _byRec.Remove(recno);
            }
            object k = Evaluate(a, out bool include);
            if (!include) return;
            if (Unique)
            {
                int at = LowerBound(k, false);
                if (at < Keys.Count && OrderCompare(Keys[at].Key, k, false) == 0) return;
            }
            var e = new DbfKey(k, recno);
            int pos = IndexOfEntry(e);
            Keys.Insert(pos < 0 ? ~pos : pos, e);
            _byRec[recno] = k;
        }

        // ---- movement within the order ----
        internal bool InScope(DbfWorkArea a, object key)
        {
            if (!a.Scopes.TryGetValue(this, out __Usual[] s)) return true;
            if (!s[0].IsNil && OrderCompare(key, Normalize(s[0]), true) < 0) return false;
            if (!s[1].IsNil && OrderCompare(key, Normalize(s[1]), true) > 0) return false;
            return true;
        }

        /// <summary>Goes to the first visible record in scope from position START in direction DIR; at EoF if none.</summary>
        internal bool GoFirst(DbfWorkArea a, int start, int dir)
        {
            for (int i = start; i >= 0 && i < Keys.Count; i += dir)
            {
                if (!InScope(a, Keys[i].Key)) continue;
                a.Load(Keys[i].RecNo);
                if (a.Visible()) return true;
            }
            a.Load(0);
            a.Bof = true;
            return true;
        }

        /// <summary>Steps one visible record in direction DIR; false when there is none.</summary>
        internal bool SkipFrom(DbfWorkArea a, int dir)
        {
            int i = IndexOfRecord(a.RecNo);
            if (i < 0)
            {
                // the record is not in this order (its FOR condition failed, or it was just
                // deleted from it): go on from the place its key would have
                object key = XSharp.RT.Functions.RddInArea(a, () => Normalize(KeyBlock.Eval()));
                int at = IndexOfEntry(new DbfKey(key, a.RecNo));
                if (at < 0) at = ~at;
                i = dir > 0 ? at - 1 : at;
            }
            for (int j = i + dir; j >= 0 && j < Keys.Count; j += dir)
            {
                if (!InScope(a, Keys[j].Key)) continue;
                a.Load(Keys[j].RecNo);
                if (a.Visible()) return true;
            }
            return false;
        }

        /// <summary>Seeks VALUE: found when a visible key in scope starts with it.</summary>
        internal bool Seek(DbfWorkArea a, __Usual value, bool soft, bool last)
        {
            object s = Normalize(value);
            // a value longer than the order's keys is cut to their length, as the drivers do
            if (s is string cs && Keys.Count > 0 && Keys[0].Key is string ck && cs.Length > ck.Length) s = cs.Substring(0, ck.Length);
            a.Found = false;
            if (!last)
            {
                for (int i = LowerBound(s, false); i < Keys.Count; i++)
                {
                    if (!InScope(a, Keys[i].Key)) continue;
                    a.Load(Keys[i].RecNo);
                    if (!a.Visible()) continue;
                    if (OrderCompare(Keys[i].Key, s, true) == 0) { a.Found = true; return true; }
                    if (soft) return false;
                    break;
                }
            }
            else
            {
                int ub = LowerBound(s, true);
                for (int i = ub - 1; i >= 0 && OrderCompare(Keys[i].Key, s, true) == 0; i--)
                {
                    if (!InScope(a, Keys[i].Key)) continue;
                    a.Load(Keys[i].RecNo);
                    if (a.Visible()) { a.Found = true; return true; }
                }
                if (soft)
                {
                    for (int i = ub; i < Keys.Count; i++)
                    {
                        if (!InScope(a, Keys[i].Key)) continue;
                        a.Load(Keys[i].RecNo);
                        if (a.Visible()) return false;
                    }
                }
            }
            a.Load(0);
            return false;
        }

        /// <summary>The 1-based position of the area's record among the visible keys in scope; 0 if not there.</summary>
        internal int KeyNo(DbfWorkArea a)
        {
            int i = IndexOfRecord(a.RecNo);
            if (a.Eof || i < 0) return 0;
            int n = 0;
            for (int j = 0; j <= i; j++)
                if (Counts(a, j)) n++;
            return n;
        }

        internal int KeyCount(DbfWorkArea a)
        {
            int n = 0;
            for (int j = 0; j < Keys.Count; j++)
                if (Counts(a, j)) n++;
            return n;
        }

        /// <summary>Goes to the N-th visible key in scope.</summary>
        internal bool KeyGoTo(DbfWorkArea a, int n)
        {
            int c = 0;
            for (int j = 0; j < Keys.Count; j++)
            {
                if (!Counts(a, j)) continue;
                if (++c == n) { a.Load(Keys[j].RecNo); return true; }
            }
            a.Load(0);
            return false;
        }

        private bool Counts(DbfWorkArea a, int j)
        {
            if (!InScope(a, Keys[j].Key)) return false;
            if (!XSharp.RT.Functions._deleted && a.Filter == null) return true;
            int keep = a.RecNo;
            bool keepEof = a.Eof;
            byte[] buf = a.Buffer;
            a.Buffer = a.Table.BlankRecord();
            a.Load(Keys[j].RecNo);
            bool v = a.Visible();
            a.Buffer = buf;
            a.RecNo = keep;
            a.Eof = keepEof;
            return v;
        }
    }
}
