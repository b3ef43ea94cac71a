// Stand-in for the X# runtime: the DBF driver behind RddSetDefault("DBFCDX") and the work areas.
// Tables are real dBASE files (.DBF layout; the program names them *.KSH): header, field
// descriptors, fixed-width records with the deletion flag, dates as YYYYMMDD, numbers as text.
// Memo fields live in a FoxPro-style memo file (.FPT for DBFCDX, .DBT for the other drivers, both
// in the FPT layout: 512-byte header, blocks of 64 bytes, each memo a typed and sized block).
// Every work area that opens the same file shares one DbfTable, so orders stay in step whichever
// area writes. Locks are always granted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using XSharp.RDD.Support;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VORDDClasses")]

namespace XSharp.RDD
{
    /// <summary>An open DBF file, shared by the work areas that use it.</summary>
    public sealed class DbfTable
    {
        /// <summary>
        /// The code page byte in the table header is ignored, and every table is read and written
        /// as Latin-1, unlike the X# DBF drivers, which take the encoding from that byte or from
        /// the runtime's ANSI setting.
        /// </summary>
        internal static readonly Encoding Enc = Encoding.GetEncoding(28591);
        internal static readonly Dictionary<string, DbfTable> OpenTables = new Dictionary<string, DbfTable>(StringComparer.OrdinalIgnoreCase);

        internal readonly string FullPath;
        internal readonly FileStream Stream;
        internal readonly List<RddFieldInfo> Fields = new List<RddFieldInfo>();
        internal readonly List<DbfOrderBag> Bags = new List<DbfOrderBag>();
        internal int HeaderLength, RecordLength, RecCount;
        internal DbfMemo Memo;
        internal int Users;

        private DbfTable(string path, FileStream fs)
        {
            FullPath = path;
            Stream = fs;
            ReadHeader();
            string memo = MemoPath(path);
            if (Fields.Exists(f => f.FieldType == 'M') && memo != null)
                Memo = new DbfMemo(memo);
        }

        private static string MemoPath(string path)
        {
            string dir = Path.GetDirectoryName(path), stem = Path.GetFileNameWithoutExtension(path);
            foreach (string ext in new[] { ".FPT", ".DBT" })
            {
                string found = XSharp.RT.Functions.RddFindFile(Path.Combine(dir, stem + ext));
                if (found != null) return found;
            }
            return null;
        }

        internal static DbfTable Open(string path)
        {
            if (OpenTables.TryGetValue(path, out DbfTable t))
            {
                t.Users++;
                return t;
            }
            FileStream fs;
            try { fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite); }
            catch (UnauthorizedAccessException) { fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite); }
            t = new DbfTable(path, fs) { Users = 1 };
            OpenTables[path] = t;
            return t;
        }

        internal void Release()
        {
            if (--Users > 0) return;
            OpenTables.Remove(FullPath);
            Stream.Dispose();
            Memo?.Dispose();
        }

        private void ReadHeader()
        {
            byte[] h = new byte[32];
            Stream.Position = 0;
            Stream.Read(h, 0, 32);
            RecCount = BitConverter.ToInt32(h, 4);
            HeaderLength = BitConverter.ToUInt16(h, 8);
            RecordLength = BitConverter.ToUInt16(h, 10);
            int offset = 1;
            byte[] d = new byte[32];
            while (Stream.Position + 32 <= HeaderLength)
            {
                Stream.Read(d, 0, 32);
                if (d[0] == 0x0D) break;
                int n = Array.IndexOf(d, (byte)0, 0, 11);
                string name = Enc.GetString(d, 0, n < 0 ? 11 : n).Trim();
                char type = (char)d[11];
                int len = d[16], dec = d[17];
                if (type == 'C') { len += dec * 256; dec = 0; }
                Fields.Add(new RddFieldInfo(name, type, len, dec) { Offset = offset });
                offset += len;
            }
        }

        /// <summary>Writes a new, empty DBF file with the given fields (and its memo file if any field is a memo).</summary>
        internal static void Create(string path, List<RddFieldInfo> fields, string driver)
        {
            bool memo = fields.Exists(f => f.FieldType == 'M');
            int headerLen = 32 + 32 * fields.Count + 1;
            int recLen = 1;
            foreach (var f in fields) recLen += f.Length;
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                byte[] h = new byte[32];
                DateTime now = DateTime.Today;
                h[0] = (byte)(memo ? 0xF5 : 0x03);
                h[1] = (byte)(now.Year % 100); h[2] = (byte)now.Month; h[3] = (byte)now.Day;
                BitConverter.GetBytes(headerLen).CopyTo(h, 8);
                BitConverter.GetBytes(recLen).CopyTo(h, 10);
                h[8] = (byte)(headerLen & 0xFF); h[9] = (byte)(headerLen >> 8);
                h[10] = (byte)(recLen & 0xFF); h[11] = (byte)(recLen >> 8);
                h[12] = h[13] = h[14] = h[15] = 0;
                fs.Write(h, 0, 32);
                int offset = 1;
                foreach (var f in fields)
                {
                    byte[] d = new byte[32];
                    byte[] name = Enc.GetBytes(f.Name.Length > 10 ? f.Name.Substring(0, 10) : f.Name);
                    name.CopyTo(d, 0);
                    d[11] = (byte)f.FieldType;
                    BitConverter.GetBytes(offset).CopyTo(d, 12);
                    if (f.FieldType == 'C') { d[16] = (byte)(f.Length & 0xFF); d[17] = (byte)(f.Length >> 8); }
                    else { d[16] = (byte)f.Length; d[17] = (byte)f.Decimals; }
                    fs.Write(d, 0, 32);
                    offset += f.Length;
                }
                fs.WriteByte(0x0D);
                fs.WriteByte(0x1A);
            }
            if (memo)
            {
                // A .DBT created here gets the same FPT header and typed blocks, unlike the
                // dBASE-style .DBT of the X# DBFNTX driver, which has 512-byte blocks and no block
                // header and ends each memo with 0x1A bytes.
                string ext = string.Equals(driver, "DBFCDX", StringComparison.OrdinalIgnoreCase) ? ".FPT" : ".DBT";
                DbfMemo.Create(Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + ext));
            }
        }

        internal void ReadRecord(int recno, byte[] buffer)
        {
            Stream.Position = HeaderLength + (long)(recno - 1) * RecordLength;
            int n = Stream.Read(buffer, 0, RecordLength);
            for (int i = Math.Max(n, 0); i < RecordLength; i++) buffer[i] = 32;
        }

        internal void WriteRecord(int recno, byte[] buffer)
        {
            Stream.Position = HeaderLength + (long)(recno - 1) * RecordLength;
            Stream.Write(buffer, 0, RecordLength);
            if (recno == RecCount) Stream.WriteByte(0x1A);
            Stream.Flush();
        }

        /// <summary>Adds a blank record at the end and returns its number.</summary>
        internal int AppendRecord(byte[] buffer)
        {
            // another process (or an earlier run) may have grown the file: the header decides
            byte[] h = new byte[4];
            Stream.Position = 4;
            Stream.Read(h, 0, 4);
            RecCount = Math.Max(RecCount, BitConverter.ToInt32(h, 0)) + 1;
            WriteRecord(RecCount, buffer);
            WriteCount();
            return RecCount;
        }

        internal void WriteCount()
        {
            DateTime now = DateTime.Today;
            Stream.Position = 1;
            Stream.Write(new[] { (byte)(now.Year % 100), (byte)now.Month, (byte)now.Day }, 0, 3);
            Stream.Write(BitConverter.GetBytes(RecCount), 0, 4);
            Stream.Flush();
        }

        internal void Truncate()
        {
            // Only the record area is cut back here, and the memo file and the open orders are
            // left as they were, unlike a ZAP in the X# DBF drivers, which also empties the memo
            // file and the indexes.
            RecCount = 0;
            Stream.SetLength(HeaderLength);
            Stream.Position = HeaderLength;
            Stream.WriteByte(0x1A);
            WriteCount();
        }

        /// <summary>Opens the index file at PATH for this table (once; later callers share it), building its keys.</summary>
        internal DbfOrderBag OpenBag(string path, DbfWorkArea a)
        {
            foreach (var b in Bags)
                if (string.Equals(b.FullPath, path, StringComparison.OrdinalIgnoreCase)) { b.Users++; return b; }
            var bag = DbfOrderBag.Load(path);
            bag.Users = 1;
            foreach (var o in bag.Orders) o.Build(a);
            Bags.Add(bag);
            return bag;
        }

        internal void ReleaseBag(DbfOrderBag bag)
        {
            if (--bag.Users <= 0) Bags.Remove(bag);
        }

        internal byte[] BlankRecord()
        {
            byte[] b = new byte[RecordLength];
            for (int i = 0; i < b.Length; i++) b[i] = 32;
            return b;
        }

        internal int FieldIndex(string name)
        {
            name = name.Trim();
            for (int i = 0; i < Fields.Count; i++)
                if (string.Equals(Fields[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i + 1;
            return 0;
        }

        internal __Usual GetValue(byte[] buffer, int pos)
        {
            var f = Fields[pos - 1];
            string s = Enc.GetString(buffer, f.Offset, f.Length);
            switch (f.FieldType)
            {
                case 'C':
                    return s;
                case 'N':
                case 'F':
                    {
                        string t = s.Trim();
                        double v = 0;
                        if (t.Length > 0 && !t.StartsWith("*")) double.TryParse(t, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v);
                        if (f.Decimals == 0 && f.Length < 10) return (int)v;
                        return new __Float(v, f.Length, f.Decimals);
                    }
                case 'D':
                    return s.Trim().Length == 0 ? __Date.NullDate() : XSharp.RT.Functions.SToD(s);
                case 'L':
                    return s.Length > 0 && "TtYy".IndexOf(s[0]) >= 0;
                case 'I':
                    return BitConverter.ToInt32(buffer, f.Offset);
                case 'M':
                    {
                        string t = s.Trim();
                        int block = 0;
                        if (t.Length > 0) int.TryParse(t, out block);
                        else if (f.Length == 4) block = BitConverter.ToInt32(buffer, f.Offset);
                        return block <= 0 || Memo == null ? "" : Memo.Read(block);
                    }
                default:
                    return s;
            }
        }

        internal void PutValue(byte[] buffer, int pos, __Usual value)
        {
            var f = Fields[pos - 1];
            string s;
            switch (f.FieldType)
            {
                case 'N':
                case 'F':
                    s = value.IsNil ? "" : XSharp.RT.Functions.Str(value, f.Length, f.Decimals);
                    if (s.Length > f.Length) s = new string('*', f.Length);
                    s = s.PadLeft(f.Length);
                    break;
                case 'D':
                    s = XSharp.RT.Functions.DToS((__Date)value);
                    break;
                case 'L':
                    s = (bool)value ? "T" : "F";
                    break;
                case 'I':
                    BitConverter.GetBytes((int)value).CopyTo(buffer, f.Offset);
                    return;
                case 'M':
                    {
                        string text = value.IsNil ? "" : (string)value;
                        int block = 0;
                        if (text.Length > 0 && Memo != null) block = Memo.Write(text);
                        s = block == 0 ? "" : block.ToString().PadLeft(f.Length);
                        break;
                    }
                default:
                    s = value.IsNil ? "" : (value.Type == __UsualType.String || value.Type == __UsualType.Psz || value.Type == __UsualType.Symbol ? (string)value : XSharp.RT.Functions.AsString(value));
                    break;
            }
            if (s.Length > f.Length) s = s.Substring(0, f.Length);
            s = s.PadRight(f.Length);
            Enc.GetBytes(s, 0, f.Length, buffer, f.Offset);
        }
    }

    /// <summary>The memo file of a table (FPT layout).</summary>
    public sealed class DbfMemo : IDisposable
    {
        private const int BlockSize = 64;
        private readonly FileStream _fs;

        internal DbfMemo(string path)
        {
            try { _fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite); }
            catch (UnauthorizedAccessException) { _fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite); }
        }

        internal static void Create(string path)
        {
            byte[] h = new byte[512];
            WriteBE(h, 0, 512 / BlockSize);
            h[6] = 0; h[7] = BlockSize;
            File.WriteAllBytes(path, h);
        }

        private static void WriteBE(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        private static int ReadBE(byte[] b, int at) => (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];

        internal string Read(int block)
        {
            byte[] h = new byte[8];
            _fs.Position = (long)block * BlockSize;
            if (_fs.Read(h, 0, 8) < 8) return "";
            int len = ReadBE(h, 4);
            byte[] data = new byte[len];
            int n = _fs.Read(data, 0, len);
            return DbfTable.Enc.GetString(data, 0, n);
        }

        internal int Write(string text)
        {
            byte[] data = DbfTable.Enc.GetBytes(text);
            byte[] h = new byte[4];
            _fs.Position = 0;
            _fs.Read(h, 0, 4);
            int block = ReadBE(h, 0);
            byte[] rec = new byte[8 + data.Length];
            WriteBE(rec, 0, 1);
            WriteBE(rec, 4, data.Length);
            data.CopyTo(rec, 8);
            _fs.Position = (long)block * BlockSize;
            _fs.Write(rec, 0, rec.Length);
            int used = (rec.Length + BlockSize - 1) / BlockSize;
            WriteBE(h, 0, block + used);
            _fs.Position = 0;
            _fs.Write(h, 0, 4);
            _fs.Flush();
            return block;
        }

        public void Dispose() => _fs.Dispose();
    }

    /// <summary>A work area: a table opened under an alias, with its record pointer, orders and filter.</summary>
    public sealed class DbfWorkArea
    {
        internal int Number;
        internal string Alias;
        internal string Driver;
        internal DbfTable Table;
        internal bool Shared, ReadOnly;
        internal int RecNo;
        internal bool Bof, Eof, Found;
        internal byte[] Buffer;
        internal readonly List<DbfOrderBag> Bags = new List<DbfOrderBag>();
        internal int OrderNo;
        internal readonly Dictionary<DbfOrder, __Usual[]> Scopes = new Dictionary<DbfOrder, __Usual[]>();
        internal Codeblock Filter;
        internal string FilterText = "";
        internal bool FileLocked;

        internal List<DbfOrder> Orders
        {
            get
            {
                var l = new List<DbfOrder>();
                foreach (var b in Bags) l.AddRange(b.Orders);
                return l;
            }
        }

        internal DbfOrder CurrentOrder
        {
            get
            {
                var l = Orders;
                return OrderNo >= 1 && OrderNo <= l.Count ? l[OrderNo - 1] : null;
            }
        }

        internal bool Deleted => Buffer != null && Buffer[0] == (byte)'*';

        internal void Load(int recno)
        {
            Bof = false;
            if (recno >= 1 && recno <= Table.RecCount)
            {
                RecNo = recno;
                Eof = false;
                Table.ReadRecord(recno, Buffer);
            }
            else
            {
                RecNo = Table.RecCount + 1;
                Eof = true;
                Buffer = Table.BlankRecord();
            }
        }

        internal void Refresh()
        {
            // keeps the record count in step with what another area of the same table appended
            if (!Eof) Table.ReadRecord(RecNo, Buffer);
        }

        internal __Usual GetField(int pos) => Table.GetValue(Buffer, pos);

        internal void PutField(int pos, __Usual value)
        {
            // A write to a read-only area is dropped without a word in this stub, unlike the X#
            // DBF drivers, which raise an error for it.
            if (Eof || ReadOnly) return;
            Table.PutValue(Buffer, pos, value);
            Table.WriteRecord(RecNo, Buffer);
            UpdateKeys();
        }

        internal void Append()
        {
            Buffer = Table.BlankRecord();
            RecNo = Table.AppendRecord(Buffer);
            Bof = Eof = false;
            Found = false;
            UpdateKeys();
        }

        internal void SetDeleted(bool deleted)
        {
            // As in PutField, a read-only area ignores the delete or recall here instead of
            // raising the error the X# DBF drivers give.
            if (Eof || ReadOnly) return;
            Buffer[0] = (byte)(deleted ? '*' : ' ');
            Table.WriteRecord(RecNo, Buffer);
        }

        /// <summary>Brings every open order of the table in step with the current record.</summary>
        internal void UpdateKeys()
        {
            foreach (var bag in Table.Bags)
                foreach (var o in bag.Orders)
                    o.Update(this);
        }

        internal bool Visible()
        {
            if (Eof) return false;
            if (XSharp.RT.Functions._deleted && Deleted) return false;
            if (Filter != null)
                return XSharp.RT.Functions.RddInArea(this, () => (bool)Filter.Eval());
            return true;
        }

        // ---- movement ----
        internal bool GoTop()
        {
            var o = CurrentOrder;
            if (o == null)
            {
                for (int r = 1; r <= Table.RecCount; r++)
                {
                    Load(r);
                    if (Visible()) return true;
                }
                Load(0);
                Bof = true;
                return true;
            }
            return o.GoFirst(this, 0, 1);
        }

        internal bool GoBottom()
        {
            var o = CurrentOrder;
            if (o == null)
            {
                for (int r = Table.RecCount; r >= 1; r--)
                {
                    Load(r);
                    if (Visible()) return true;
                }
                Load(0);
                Bof = true;
                return true;
            }
            return o.GoFirst(this, o.Keys.Count - 1, -1);
        }

        internal bool GoTo(int recno)
        {
            Load(recno);
            Found = false;
            return true;
        }

        internal bool Skip(int n)
        {
            if (n == 0)
            {
                bool eof = Eof;
                Load(eof ? 0 : RecNo);
                return true;
            }
            var o = CurrentOrder;
            int dir = n > 0 ? 1 : -1;
            for (int k = 0; k < Math.Abs(n); k++)
            {
                if (Eof && dir > 0) return true;
                if (Eof && dir < 0)
                {
                    GoBottom();
                    if (Eof) { Bof = true; return true; }
                    continue;
                }
                int keep = RecNo;
                bool moved = o == null ? SkipNatural(dir) : o.SkipFrom(this, dir);
                if (!moved)
                {
                    if (dir > 0) { Load(0); }
                    else { Load(keep); Bof = true; }
                    return true;
                }
            }
            return true;
        }

        private bool SkipNatural(int dir)
        {
            for (int r = RecNo + dir; r >= 1 && r <= Table.RecCount; r += dir)
            {
                Load(r);
                if (Visible()) return true;
            }
            return false;
        }

        internal void Close()
        {
            foreach (var b in Bags) Table.ReleaseBag(b);
            Bags.Clear();
            Table.Release();
            Table = null;
        }
    }
}

namespace XSharp.RT
{
    using XSharp.RDD;

    public static partial class Functions
    {
        internal const int MaxAreas = 1024;
        internal static readonly DbfWorkArea[] _areas = new DbfWorkArea[MaxAreas + 1];
        internal static int _currentArea = 1;
        internal static string _rddDefault = "DBFCDX";

        internal static DbfWorkArea CurrentWorkArea => _areas[_currentArea];

        /// <summary>Runs F with work area A selected, then selects the previous one again.</summary>
        internal static T RddInArea<T>(DbfWorkArea a, Func<T> f)
        {
            int old = _currentArea;
            _currentArea = a.Number;
            try { return f(); }
            finally { _currentArea = old; }
        }

        internal static DbfWorkArea RddAreaByAlias(string alias)
        {
            if (string.IsNullOrEmpty(alias)) return CurrentWorkArea;
            alias = alias.Trim();
            if (int.TryParse(alias, out int n)) return n >= 1 && n <= MaxAreas ? _areas[n] : null;
            for (int i = 1; i <= MaxAreas; i++)
                if (_areas[i] != null && string.Equals(_areas[i].Alias, alias, StringComparison.OrdinalIgnoreCase)) return _areas[i];
            return null;
        }

        /// <summary>Maps one of the program's Windows paths (drive letter, backslashes) onto this machine.</summary>
        internal static string RddMapPath(string path)
        {
            path = XSharp.Internal.PathMap.ToLocal((path ?? "").Trim());
            return Path.GetFullPath(path.Length == 0 ? "." : path);
        }

        /// <summary>The existing file for PATH, its name matched without regard to case; null if there is none.</summary>
        internal static string RddFindFile(string path)
        {
            if (System.IO.File.Exists(path)) return path;
            string dir = Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(dir)) return null;
            if (!System.IO.Directory.Exists(dir))
            {
                dir = RddFindDir(dir);
                if (dir == null) return null;
            }
            string name = Path.GetFileName(path);
            foreach (string f in System.IO.Directory.GetFiles(dir))
                if (string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        private static string RddFindDir(string dir)
        {
            if (System.IO.Directory.Exists(dir)) return dir;
            string parent = Path.GetDirectoryName(dir);
            if (string.IsNullOrEmpty(parent)) return null;
            parent = RddFindDir(parent);
            if (parent == null) return null;
            string name = Path.GetFileName(dir);
            foreach (string d in System.IO.Directory.GetDirectories(parent))
                if (string.Equals(Path.GetFileName(d), name, StringComparison.OrdinalIgnoreCase)) return d;
            return null;
        }

        /// <summary>Reads field NAME of work area ALIAS (null: the current one); false when there is no such field.</summary>
        internal static bool TryFieldGet(string alias, string name, out __Usual value)
        {
            value = __Usual._NIL;
            var a = RddAreaByAlias(alias);
            if (a == null || a.Table == null) return false;
            int pos = a.Table.FieldIndex(name);
            if (pos == 0) return false;
            value = a.GetField(pos);
            return true;
        }

        /// <summary>Writes field NAME of work area ALIAS (null: the current one); false when there is no such field.</summary>
        internal static bool TryFieldPut(string alias, string name, __Usual value)
        {
            var a = RddAreaByAlias(alias);
            if (a == null || a.Table == null) return false;
            int pos = a.Table.FieldIndex(name);
            if (pos == 0) return false;
            a.PutField(pos, value);
            return true;
        }
    }
}
