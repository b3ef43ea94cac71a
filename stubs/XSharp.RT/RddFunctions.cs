// Stand-in for the X# runtime: the work-area functions of the DBF driver (VoDb*, Db*, Rdd*,
// __FieldGet...), as the program and the DbServer stand-in call them. They act on the current
// work area (selected with VoDbSelect/VoDbSetSelect) and report failure by returning false.
using System;
using System.Collections.Generic;
using System.IO;
using XSharp.RDD;
using XSharp.RDD.Support;

namespace XSharp.RT
{
    public static partial class Functions
    {
        public const int DBS_NAME = 1, DBS_TYPE = 2, DBS_LEN = 3, DBS_DEC = 4;
        public const int DBOI_EXPRESSION = 2, DBOI_POSITION = 3, DBOI_NAME = 5, DBOI_NUMBER = 6;

        private static readonly Dictionary<int, __Usual> _rddInfo = new Dictionary<int, __Usual>();

        private static DbfWorkArea Used => CurrentWorkArea != null && CurrentWorkArea.Table != null ? CurrentWorkArea : null;

        // ---- drivers ----
        public static string RddSetDefault(string driver)
        {
            string old = _rddDefault;
            if (!string.IsNullOrEmpty(driver)) _rddDefault = driver.Trim().ToUpperInvariant();
            return old;
        }
        public static string RddSetDefault() => _rddDefault;
        public static string RddName() => Used?.Driver ?? _rddDefault;
        public static __Usual RddInfo(__Usual kind, __Usual value)
        {
            _rddInfo.TryGetValue((int)kind, out __Usual old);
            if (!value.IsNil) _rddInfo[(int)kind] = value;
            return old;
        }

        // ---- work areas ----
        public static uint VoDbGetSelect() => (uint)_currentArea;

        public static bool VoDbSelect(uint wNew, out uint wOld)
        {
            wOld = (uint)_currentArea;
            if (wNew < 1 || wNew > MaxAreas) return false;
            _currentArea = (int)wNew;
            return true;
        }

        /// <summary>Selects work area N (0: the lowest free one) and returns the number selected.</summary>
        public static uint VoDbSetSelect(int n)
        {
            if (n == 0)
            {
                n = 1;
                while (n < MaxAreas && _areas[n] != null) n++;
            }
            if (n >= 1 && n <= MaxAreas) _currentArea = n;
            return (uint)_currentArea;
        }

        /// <summary>Work area number of ALIAS, 0 when no area has it.</summary>
        public static uint VoDbSymSelect(__Symbol alias)
        {
            var a = RddAreaByAlias(alias);
            if (a == null) return 0;
            _currentArea = a.Number;
            return (uint)a.Number;
        }

        public static string Alias() => Used?.Alias ?? "";

        /// <summary>Select(alias): the work area number of ALIAS (0 if none), the current one without it; nothing is selected.</summary>
        public static uint Select(__Usual alias)
        {
            if (alias.IsNil) return (uint)_currentArea;
            var a = RddAreaByAlias(AsString(alias));
            return a == null ? 0u : (uint)a.Number;
        }

        // ---- calls whose arguments are plain objects (servers passed as USUAL) ----
        public static __Usual Eval(__Usual block, object arg) => Eval(block, new[] { __Usual.FromObject(arg) });
        public static __Usual __InternalSend(object o, string method, params __Usual[] args) => Send(o, method, args);
        public static uint AScan(__Array a, object what) => AScan(a, __Usual.FromObject(what));
        public static string Logic2Bin(bool l) => l ? "\x01" : "\x00";

        /// <summary>Opens FILE in the current work area (or, with lNew, in the lowest free one) under ALIAS.</summary>
        public static bool VoDbUseArea(bool lNew, string driver, string file, string alias, bool lShared, bool lReadOnly)
        {
            if (lNew) VoDbSetSelect(0);
            else if (_areas[_currentArea] != null) VoDbCloseArea();
            string given = (file ?? "").Trim();
            string path = RddMapPath(given);
            if (Path.GetExtension(path).Length == 0 && RddFindFile(path) == null) path += ".DBF";
            string found = RddFindFile(path);
            if (found == null) throw new Error("DBFCDX: file not found: " + given) { Gencode = 20, FileName = given, SubSystem = "DBFCDX" };
            if (string.IsNullOrEmpty(alias)) alias = Path.GetFileNameWithoutExtension(found);
            alias = alias.Trim().ToUpperInvariant();
            if (RddAreaByAlias(alias) != null) throw new Error("DBFCDX: alias already in use: " + alias) { Gencode = 30, SubSystem = "DBFCDX" };
            var a = new DbfWorkArea
            {
                Number = _currentArea,
                Alias = alias,
                Driver = string.IsNullOrEmpty(driver) ? _rddDefault : driver.Trim().ToUpperInvariant(),
                Shared = lShared,
                ReadOnly = lReadOnly,
                Table = DbfTable.Open(found),
            };
            a.Buffer = a.Table.BlankRecord();
            _areas[a.Number] = a;
            if (a.Driver.EndsWith("CDX"))
            {
                // the production index (same name, .CDX) opens with the table
                string cdx = RddFindFile(Path.Combine(Path.GetDirectoryName(found), Path.GetFileNameWithoutExtension(found) + ".CDX"));
                if (cdx != null) a.Bags.Add(a.Table.OpenBag(cdx, a));
            }
            a.GoTop();
            return true;
        }

        public static bool VoDbCloseArea()
        {
            var a = _areas[_currentArea];
            if (a == null) return false;
            if (a.Table != null) a.Close();
            _areas[_currentArea] = null;
            return true;
        }
        public static bool DbCloseArea() => VoDbCloseArea();

        public static bool VoDbCloseAll()
        {
            for (int i = 1; i <= MaxAreas; i++)
                if (_areas[i] != null) { _currentArea = i; VoDbCloseArea(); }
            _currentArea = 1;
            return true;
        }

        /// <summary>DbCreate(cName, aStruct, cDriver, lNew, cAlias): writes a new table; with lNew or an alias it is opened too.</summary>
        public static bool DbCreate(params __Usual[] args)
        {
            string name = args.Length > 0 ? (string)args[0] : "";
            __Array aStruct = args.Length > 1 ? (__Array)args[1] : null;
            string driver = args.Length > 2 && IsString(args[2]) ? ((string)args[2]).ToUpperInvariant() : _rddDefault;
            bool lNew = args.Length > 3 && IsLogic(args[3]) && (bool)args[3];
            string alias = args.Length > 4 && IsString(args[4]) ? (string)args[4] : null;
            string path = RddMapPath(name);
            if (Path.GetExtension(path).Length == 0) path += ".DBF";
            var fields = new List<RddFieldInfo>();
            foreach (__Usual u in aStruct)
            {
                __Array f = u;
                string type = ((string)f[1]).ToUpperInvariant();
                char t = type.Length > 0 ? type[0] : 'C';
                int len = f.Length > 2 ? (int)f[2] : 10, dec = f.Length > 3 ? (int)f[3] : 0;
                if (t == 'D') len = 8;
                else if (t == 'L') len = 1;
                else if (t == 'M') len = 10;
                else if (t == 'I') len = 4;
                fields.Add(new RddFieldInfo((string)f[0], t, len, dec));
            }
            string existing = RddFindFile(path);
            DbfTable.Create(existing ?? path, fields, driver);
            if (lNew || alias != null)
                return VoDbUseArea(lNew, driver, existing ?? path, alias, false, false);
            return true;
        }

        // ---- movement ----
        public static bool VoDbGoTop() => Used?.GoTop() ?? false;
        public static bool VoDbGoBottom() => Used?.GoBottom() ?? false;
        public static bool VoDbGoto(__Usual recno) => Used?.GoTo((int)recno) ?? false;
        public static bool VoDbSkip(int n) => Used?.Skip(n) ?? false;
        public static bool VoDbSeek(__Usual value, bool soft) => VoDbSeek(value, soft, false);
        public static bool VoDbSeek(__Usual value, bool soft, bool last)
        {
            var a = Used;
            if (a == null) return false;
            var o = a.CurrentOrder;
            if (o == null) { a.Found = false; return false; }
            o.Seek(a, value, soft, last);
            return true;
        }
        public static bool DbSeek(__Usual value, __Usual soft, __Usual last)
        {
            VoDbSeek(value, soft.IsNil ? _softseek : (bool)soft, !last.IsNil && (bool)last);
            return VoDbFound();
        }

        public static bool VoDbBof() => Used?.Bof ?? true;
        public static bool VoDbEof() => Used?.Eof ?? true;
        public static bool VoDbFound() => Used?.Found ?? false;
        public static bool VoDbDeleted() => Used?.Deleted ?? false;
        public static bool Deleted() => VoDbDeleted();
        public static uint VoDbRecno() => (uint)(Used?.RecNo ?? 0);
        public static uint RecNo() => VoDbRecno();
        public static uint VoDbLastRec() => (uint)(Used?.Table.RecCount ?? 0);

        // ---- records ----
        public static bool VoDbAppend(bool releaseLocks)
        {
            var a = Used;
            if (a == null || a.ReadOnly) return false;
            a.Append();
            return true;
        }
        public static bool VoDbDelete()
        {
            var a = Used;
            if (a == null || a.Eof || a.ReadOnly) return false;
            a.SetDeleted(true);
            return true;
        }
        public static bool VoDbRecall()
        {
            var a = Used;
            if (a == null || a.Eof || a.ReadOnly) return false;
            a.SetDeleted(false);
            return true;
        }
        /// <summary>
        /// Writes nothing and only reports whether a table is open in the current work area; the X#
        /// runtime's VoDbCommit flushes pending changes to disk.
        /// </summary>
        public static bool VoDbCommit() => Used != null;
        /// <summary>
        /// Always grants the lock without taking one and ignores RECNO; the X# runtime's VoDbRlock
        /// locks the given record and can fail when another process holds it.
        /// </summary>
        public static bool VoDbRlock(__Usual recno) => Used != null;
        /// <summary>
        /// Only a call without a record number clears the file-lock flag; with a record number
        /// nothing changes, but true is still returned while a table is open.
        /// </summary>
        public static bool VoDbUnlock(__Usual recno)
        {
            var a = Used;
            if (a != null && recno.IsNil) a.FileLocked = false;
            return a != null;
        }
        /// <summary>
        /// Always succeeds and only sets a flag that DBI_ISFLOCK and DBRI_LOCKED report; the X#
        /// runtime's VoDbFlock locks the file and can fail when others hold locks on it.
        /// </summary>
        public static bool VoDbFlock()
        {
            var a = Used;
            if (a != null) a.FileLocked = true;
            return a != null;
        }

        public static bool VoDbZap()
        {
            var a = Used;
            if (a == null || a.ReadOnly) return false;
            a.Table.Truncate();
            foreach (var b in a.Table.Bags)
                foreach (var o in b.Orders) o.Build(a);
            a.GoTop();
            return true;
        }

        /// <summary>Removes the deleted records for good, rewriting the table and rebuilding its orders.</summary>
        public static bool VoDbPack()
        {
            var a = Used;
            if (a == null || a.ReadOnly) return false;
            var t = a.Table;
            var keep = new List<byte[]>();
            byte[] buf = t.BlankRecord();
            for (int r = 1; r <= t.RecCount; r++)
            {
                t.ReadRecord(r, buf);
                if (buf[0] != (byte)'*') keep.Add((byte[])buf.Clone());
            }
            t.Truncate();
            for (int i = 0; i < keep.Count; i++)
            {
                t.RecCount = i + 1;
                t.WriteRecord(i + 1, keep[i]);
            }
            t.WriteCount();
            foreach (var b in t.Bags)
                foreach (var o in b.Orders) o.Build(a);
            a.GoTop();
            return true;
        }

        // ---- fields ----
        public static uint FCount() => (uint)(Used?.Table.Fields.Count ?? 0);
        public static uint FieldPos(string name) => (uint)(Used?.Table.FieldIndex(name ?? "") ?? 0);
        public static string FieldName(uint pos)
        {
            var a = Used;
            return a != null && pos >= 1 && pos <= a.Table.Fields.Count ? a.Table.Fields[(int)pos - 1].Name : "";
        }

        public static bool VoDbFieldGet(uint pos, ref __Usual value)
        {
            var a = Used;
            if (a == null || pos < 1 || pos > a.Table.Fields.Count) return false;
            value = a.GetField((int)pos);
            return true;
        }
        public static bool VoDbFieldPut(uint pos, __Usual value)
        {
            var a = Used;
            if (a == null || pos < 1 || pos > a.Table.Fields.Count) return false;
            a.PutField((int)pos, value);
            return true;
        }

        /// <summary>VoDbFieldInfo(DBS_NAME/TYPE/LEN/DEC, nField, @value).</summary>
        public static bool VoDbFieldInfo(uint kind, uint pos, ref __Usual value)
        {
            var a = Used;
            if (a == null || pos < 1 || pos > a.Table.Fields.Count) return false;
            var f = a.Table.Fields[(int)pos - 1];
            switch ((int)kind)
            {
                case DBS_NAME: value = f.Name; return true;
                case DBS_TYPE: value = f.FieldType.ToString(); return true;
                case DBS_LEN: value = f.Length; return true;
                case DBS_DEC: value = f.Decimals; return true;
            }
            return false;
        }

        public static __Usual __FieldGet(string name)
        {
            if (TryFieldGet(null, name, out __Usual v)) return v;
            throw new Error("Variable does not exist: " + name) { Gencode = 14, SubSystem = "DBCMD" };
        }
        public static __Usual __FieldSet(string name, __Usual value)
        {
            if (TryFieldPut(null, name, value)) return value;
            throw new Error("Variable does not exist: " + name) { Gencode = 14, SubSystem = "DBCMD" };
        }
        public static __Usual __FieldGetWa(string alias, string name)
        {
            if (TryFieldGet(alias, name, out __Usual v)) return v;
            throw new Error("Variable does not exist: " + alias + "->" + name) { Gencode = 14, SubSystem = "DBCMD" };
        }
        public static __Usual __FieldSetWa(string alias, string name, __Usual value)
        {
            if (TryFieldPut(alias, name, value)) return value;
            throw new Error("Variable does not exist: " + alias + "->" + name) { Gencode = 14, SubSystem = "DBCMD" };
        }

        // ---- information ----
        public static bool VoDbInfo(uint kind, ref __Usual value)
        {
            var a = Used;
            if (a == null) return false;
            switch ((XSharp.RDD.Enums.DbInfo)kind)
            {
                case XSharp.RDD.Enums.DbInfo.DBI_ISFLOCK: value = a.FileLocked; return true;
                case XSharp.RDD.Enums.DbInfo.DBI_FULLPATH: value = XSharp.Internal.PathMap.ToProgram(a.Table.FullPath); return true;
            }
            return false;
        }

        public static bool VoDbRecordInfo(uint kind, __Usual recno, ref __Usual value)
        {
            var a = Used;
            if (a == null) return false;
            switch ((XSharp.RDD.Enums.DbRecordInfo)kind)
            {
                case XSharp.RDD.Enums.DbRecordInfo.DBRI_DELETED:
                    if (recno.IsNil || (int)recno == 0 || (int)recno == a.RecNo) value = a.Deleted;
                    else
                    {
                        byte[] b = a.Table.BlankRecord();
                        a.Table.ReadRecord((int)recno, b);
                        value = b[0] == (byte)'*';
                    }
                    return true;
                case XSharp.RDD.Enums.DbRecordInfo.DBRI_LOCKED:
                    // locks are granted at once and held by no one else: only a file lock counts
                    value = a.FileLocked;
                    return true;
            }
            return false;
        }

        // ---- filters ----
        public static bool VoDbSetFilter(__Usual block, string text)
        {
            var a = Used;
            if (a == null) return false;
            a.Filter = IsCodeBlock(block) ? (Codeblock)block : (string.IsNullOrEmpty(text) ? null : MCompile(text));
            a.FilterText = text ?? "";
            return true;
        }
        public static bool VoDbClearFilter()
        {
            var a = Used;
            if (a == null) return false;
            a.Filter = null;
            a.FilterText = "";
            return true;
        }
        public static string VoDbFilter() => Used?.FilterText ?? "";

        /// <summary>Runs BLOCK for the records that meet FOR while WHILE holds: NEXT records, record REC only, or with REST from here, else all.</summary>
        public static bool VoDbEval(__Usual block, __Usual cbFor, __Usual cbWhile, __Usual next, __Usual rec, bool rest)
        {
            var a = Used;
            if (a == null) return false;
            if (!rec.IsNil && (int)rec > 0)
            {
                a.GoTo((int)rec);
                if (!a.Eof && (cbFor.IsNil || (bool)Eval(cbFor))) Eval(block);
                return true;
            }
            int count = next.IsNil ? -1 : (int)next;
            if (!rest && count < 0 && cbWhile.IsNil) a.GoTop();
            while (!a.Eof && count != 0)
            {
                if (!cbWhile.IsNil && !(bool)Eval(cbWhile)) break;
                if (cbFor.IsNil || (bool)Eval(cbFor)) Eval(block);
                if (count > 0) count--;
                a.Skip(1);
            }
            return true;
        }

        // ---- orders ----
        private static DbfOrder FindOrder(DbfWorkArea a, string bag, __Usual order)
        {
            var list = a.Orders;
            if (order.IsNil || (order.IsNumeric && (int)order == 0) || (order.IsString && ((string)order).Trim().Length == 0))
                return a.CurrentOrder;
            if (order.IsNumeric)
            {
                int n = (int)order;
                return n >= 1 && n <= list.Count ? list[n - 1] : null;
            }
            string tag = ((string)order).Trim();
            string bagName = string.IsNullOrEmpty(bag) ? null : Path.GetFileNameWithoutExtension(bag.Trim());
            return list.Find(o => string.Equals(o.Tag, tag, StringComparison.OrdinalIgnoreCase) &&
                (bagName == null || string.Equals(o.Bag.Name, bagName, StringComparison.OrdinalIgnoreCase)));
        }

        private static string BagPath(DbfWorkArea a, string bag)
        {
            string ext = a.Driver.EndsWith("CDX") ? ".CDX" : ".NTX";
            string path;
            if (string.IsNullOrEmpty(bag))
                path = Path.Combine(Path.GetDirectoryName(a.Table.FullPath), Path.GetFileNameWithoutExtension(a.Table.FullPath) + ext);
            else
            {
                string given = bag.Trim();
                bool hasDir = given.IndexOf('\\') >= 0 || given.IndexOf('/') >= 0;
                path = hasDir ? RddMapPath(given) : Path.Combine(Path.GetDirectoryName(a.Table.FullPath), given);
                if (Path.GetExtension(path).Length == 0) path += ext;
            }
            return RddFindFile(path) ?? path;
        }

        /// <summary>Creates order TAG (key KEYEXPR or KEYBLOCK, optional FOR condition) in index file BAG and makes it the current order.</summary>
        public static bool VoDbOrdCreate(string bag, __Usual tag, string keyExpr, __Usual keyBlock, bool unique, string forExpr, __Usual forBlock, bool descend)
        {
            var a = Used;
            if (a == null) return false;
            string path = BagPath(a, bag);
            string tagName = tag.IsNil ? "" : AsString(tag).Trim();
            if (tagName.Length == 0) tagName = Path.GetFileNameWithoutExtension(path);
            Codeblock kb = IsCodeBlock(keyBlock) ? (Codeblock)keyBlock : null;
            Codeblock fb = IsCodeBlock(forBlock) ? (Codeblock)forBlock : null;
            if (string.IsNullOrEmpty(keyExpr) && kb != null) keyExpr = kb.ToString();
            if (string.IsNullOrEmpty(forExpr) && fb != null) forExpr = fb.ToString();
            // the bag is rewritten with the new tag; work areas sharing it see the new order
            DbfOrderBag bagObj = a.Bags.Find(b => string.Equals(b.FullPath, path, StringComparison.OrdinalIgnoreCase));
            if (bagObj == null)
            {
                bagObj = a.Table.Bags.Find(b => string.Equals(b.FullPath, path, StringComparison.OrdinalIgnoreCase));
                if (bagObj == null)
                {
                    bool keepTags = System.IO.File.Exists(path) && a.Driver.EndsWith("CDX") && IsOwnBag(path);
                    bagObj = keepTags ? DbfOrderBag.Load(path) : new DbfOrderBag(path);
                    foreach (var o in bagObj.Orders) o.Build(a);
                    a.Table.Bags.Add(bagObj);
                }
                bagObj.Users++;
                a.Bags.Add(bagObj);
            }
            if (!a.Driver.EndsWith("CDX")) bagObj.Orders.Clear();
            bagObj.Orders.RemoveAll(o => string.Equals(o.Tag, tagName, StringComparison.OrdinalIgnoreCase));
            var order = new DbfOrder(bagObj, tagName, keyExpr, kb, forExpr, fb, descend, unique);
            order.Build(a);
            bagObj.Orders.Add(order);
            bagObj.Save();
            a.OrderNo = a.Orders.IndexOf(order) + 1;
            a.GoTop();
            return true;
        }

        private static bool IsOwnBag(string path)
        {
            using (var r = new StreamReader(path, DbfTable.Enc))
                return (r.ReadLine() ?? "").Trim() == DbfOrderBag.Signature;
        }

        /// <summary>Opens index file BAG in the current work area; ORDER, when given, becomes the current order.</summary>
        public static bool VoDbOrdListAdd(string bag, __Usual order)
        {
            var a = Used;
            if (a == null) return false;
            string path = BagPath(a, bag);
            if (!System.IO.File.Exists(path)) return false;
            // the bag's first order becomes current when none is, also for the production index opened with the table
            var oBag = a.Bags.Find(b => string.Equals(b.FullPath, path, StringComparison.OrdinalIgnoreCase));
            if (oBag == null) a.Bags.Add(oBag = a.Table.OpenBag(path, a));
            if (a.OrderNo == 0 && oBag.Orders.Count > 0) a.OrderNo = a.Orders.IndexOf(oBag.Orders[0]) + 1;
            if (!order.IsNil)
            {
                var o = FindOrder(a, bag, order);
                if (o != null) a.OrderNo = a.Orders.IndexOf(o) + 1;
            }
            return true;
        }

        /// <summary>Builds every order of the current work area's index files again from its records.</summary>
        public static bool VoDbOrdListRebuild()
        {
            var a = Used;
            if (a == null) return false;
            foreach (var b in a.Bags) foreach (var o in b.Orders) o.Build(a);
            a.GoTop();
            return true;
        }

        /// <summary>Closes the index files of the current work area (BAG only, when given).</summary>
        public static bool VoDbOrdListClear(string bag, __Usual order)
        {
            var a = Used;
            if (a == null) return false;
            string path = string.IsNullOrEmpty(bag) ? null : BagPath(a, bag);
            foreach (var b in a.Bags.ToArray())
            {
                if (path != null && !string.Equals(b.FullPath, path, StringComparison.OrdinalIgnoreCase)) continue;
                a.Table.ReleaseBag(b);
                a.Bags.Remove(b);
            }
            a.OrderNo = 0;
            return true;
        }

        /// <summary>Makes ORDER (number or tag name; 0 for none) the current order; PREVIOUS gets the old tag name.</summary>
        public static bool VoDbOrdSetFocus(string bag, __Usual order, out string previous)
        {
            var a = Used;
            previous = "";
            if (a == null) return false;
            previous = a.CurrentOrder?.Tag ?? "";
            if (order.IsNil) return true;
            if ((order.IsNumeric && (int)order == 0) || (order.IsString && ((string)order).Trim().Length == 0))
            {
                a.OrderNo = 0;
                return true;
            }
            var o = FindOrder(a, bag, order);
            if (o == null) return false;
            a.OrderNo = a.Orders.IndexOf(o) + 1;
            return true;
        }

        /// <summary>Removes order ORDER from its index file.</summary>
        public static bool VoDbOrdDestroy(string bag, __Usual order)
        {
            var a = Used;
            if (a == null) return false;
            var o = FindOrder(a, bag, order);
            if (o == null) return false;
            var current = a.CurrentOrder;
            o.Bag.Orders.Remove(o);
            o.Bag.Save();
            a.OrderNo = current == null || current == o ? 0 : a.Orders.IndexOf(current) + 1;
            return true;
        }

        /// <summary>VoDbOrderInfo(DBOI_..., cBag, uOrder, @uValue): reads (and for positions and scopes, sets) what the order knows.</summary>
        public static bool VoDbOrderInfo(uint kind, string bag, __Usual order, ref __Usual value)
        {
            var a = Used;
            if (a == null) return false;
            var o = FindOrder(a, bag, order);
            switch ((XSharp.RDD.Enums.DbOrder_Info)kind)
            {
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_ORDERCOUNT:
                    value = string.IsNullOrEmpty(bag) ? a.Orders.Count : (a.Bags.Find(b => string.Equals(b.Name, Path.GetFileNameWithoutExtension(bag.Trim()), StringComparison.OrdinalIgnoreCase))?.Orders.Count ?? 0);
                    return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_NUMBER:
                    value = o == null ? 0 : a.Orders.IndexOf(o) + 1;
                    return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_RECNO:
                    value = a.RecNo;
                    return true;
            }
            if (o == null)
            {
                switch ((XSharp.RDD.Enums.DbOrder_Info)kind)
                {
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_POSITION: value = a.Eof ? 0 : a.RecNo; return true;
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_KEYCOUNT: value = a.Table.RecCount; return true;
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_NAME:
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_EXPRESSION:
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_CONDITION:
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_BAGNAME: value = ""; return true;
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_ISDESC:
                    case XSharp.RDD.Enums.DbOrder_Info.DBOI_UNIQUE: value = false; return true;
                }
                value = __Usual._NIL;
                return false;
            }
            switch ((XSharp.RDD.Enums.DbOrder_Info)kind)
            {
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_CONDITION: value = o.ForExpr; return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_EXPRESSION: value = o.KeyExpr; return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_NAME: value = o.Tag; return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_BAGNAME: value = o.Bag.Name; return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_BAGEXT: value = Path.GetExtension(o.Bag.FullPath).ToUpperInvariant(); return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_ISDESC: value = o.Descend; return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_UNIQUE: value = o.Unique; return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_KEYCOUNT: value = o.KeyCount(a); return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_POSITION:
                    {
                        int pos = o.KeyNo(a);
                        if (value.IsNumeric) o.KeyGoTo(a, (int)value);
                        value = pos;
                        return true;
                    }
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_KEYVAL:
                    value = a.Eof ? __Usual._NIL : RddInArea(a, () => o.KeyBlock.Eval());
                    return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_KEYTYPE:
                    value = ValType(RddInArea(a, () => o.KeyBlock.Eval()));
                    return true;
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_KEYSIZE:
                    {
                        __Usual k = RddInArea(a, () => o.KeyBlock.Eval());
                        value = IsString(k) ? (int)((string)k).Length : IsDate(k) ? 8 : IsLogic(k) ? 1 : 10;
                        return true;
                    }
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPETOP:
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPEBOTTOM:
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPETOPCLEAR:
                case XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPEBOTTOMCLEAR:
                    {
                        int which = kind == (uint)XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPETOP || kind == (uint)XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPETOPCLEAR ? 0 : 1;
                        bool clear = kind == (uint)XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPETOPCLEAR || kind == (uint)XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPEBOTTOMCLEAR;
                        if (!a.Scopes.TryGetValue(o, out __Usual[] s)) a.Scopes[o] = s = new __Usual[2];
                        __Usual old = s[which];
                        if (clear) s[which] = __Usual._NIL;
                        else if (!value.IsNil) s[which] = value;
                        value = old;
                        return true;
                    }
            }
            value = __Usual._NIL;
            return false;
        }

        /// <summary>DbOrderInfo(kind, cBag, uOrder, uValue): the value VoDbOrderInfo gives.</summary>
        public static __Usual DbOrderInfo(params __Usual[] args)
        {
            uint kind = args.Length > 0 ? (uint)args[0] : 0;
            string bag = args.Length > 1 && IsString(args[1]) ? (string)args[1] : "";
            __Usual order = args.Length > 2 ? args[2] : __Usual._NIL;
            __Usual value = args.Length > 3 ? args[3] : __Usual._NIL;
            VoDbOrderInfo(kind, bag, order, ref value);
            return value;
        }
        public static uint IndexOrd() => (uint)(Used?.OrderNo ?? 0);
    }
}
