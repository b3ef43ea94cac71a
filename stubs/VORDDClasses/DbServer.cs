// Stand-in for VORDDClasses: DbServer, a data server over one work area of the DBF driver
// (XSharp.RT VoDb* functions). Each method selects the server's own work area, acts, selects the
// previous area again and notifies the attached clients. Fields are reached by name late-bound
// through NoIVarGet/NoIVarPut (e.g. IVarGet(oServer, "LASTNAME")). Locks are always granted.
using System;
using System.Collections.Generic;
using System.IO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public partial class DbServer : DataServer
    {
        protected uint wWorkArea;
        protected string cAlias = "";
        protected string cFileName = "";
        protected string cRDDName = "";
        protected bool lShared, lReadOnly;
        protected __Array aRelationChildren = new __Array();
        protected bool lRelationsActive;
        protected bool lActiveScope;
        protected __Usual cbStoredWhileBlock, cbStoredForBlock;
        protected bool lStoredRestOfFile;
        protected __Usual oErrorInfo;
        protected string cOrderFor = "";
        protected __Usual cbOrderFor;
        protected bool lOrderDescend;

        /// <summary>DbServer(oFile, lShareMode, lReadOnlyMode, xDriver): opens the table in a new work area.</summary>
        [ClipperCallingConvention(new string[] { "oFile", "lShareMode", "lReadOnlyMode", "xDriver", "aRDD" })]
        public DbServer(params __Usual[] args)
        {
            if (args == null || args.Length == 0 || args[0].IsNil) return;
            __Usual oFile = args[0];
            __Usual uShare = args.Length > 1 ? args[1] : __Usual._NIL;
            __Usual uReadOnly = args.Length > 2 ? args[2] : __Usual._NIL;
            __Usual uDriver = args.Length > 3 ? args[3] : __Usual._NIL;
            cFileName = IsString(oFile) ? ((string)oFile).Trim() : (string)IVarGet(__Usual.ToObject(oFile), "FullPath");
            lShared = IsLogic(uShare) ? (bool)uShare : !(IsSymbol(uShare) && string.Equals((string)uShare, "EXCLUSIVE", StringComparison.OrdinalIgnoreCase));
            lReadOnly = IsLogic(uReadOnly) ? (bool)uReadOnly : IsSymbol(uReadOnly) && string.Equals((string)uReadOnly, "READONLY", StringComparison.OrdinalIgnoreCase);
            cRDDName = IsString(uDriver) && ((string)uDriver).Trim().Length > 0 ? ((string)uDriver).Trim().ToUpperInvariant() : RddSetDefault();
            string stem = Path.GetFileNameWithoutExtension(cFileName.Replace('\\', '/')).ToUpperInvariant();
            cAlias = UniqueAlias(stem);
            uint wOld = VoDbGetSelect();
            try
            {
                VoDbUseArea(true, cRDDName, cFileName, cAlias, lShared, lReadOnly);
                wWorkArea = VoDbGetSelect();
                var aStruct = new __Array();
                uint n = FCount_();
                for (uint i = 1; i <= n; i++)
                {
                    __Usual t = __Usual._NIL, l = __Usual._NIL, d = __Usual._NIL;
                    VoDbFieldInfo((uint)DBS_TYPE, i, ref t);
                    VoDbFieldInfo((uint)DBS_LEN, i, ref l);
                    VoDbFieldInfo((uint)DBS_DEC, i, ref d);
                    aStruct.Add(new __Array(new __Usual[] { XSharp.RT.Functions.FieldName(i), t, l, d }));
                }
                SetFieldsFromStruct(aStruct);
                oHyperLabel = new VO.HyperLabel(new __Symbol(stem), stem);
            }
            finally
            {
                VoDbSetSelect((int)wOld);
            }
        }

        private static uint FCount_() => XSharp.RT.Functions.FCount();

        private static string UniqueAlias(string stem)
        {
            string alias = stem;
            for (int n = 2; VoDbSymSelectNoMove(alias); n++) alias = stem + "_" + n;
            return alias;
        }

        private static bool VoDbSymSelectNoMove(string alias)
        {
            uint old = VoDbGetSelect();
            uint found = VoDbSymSelect(new __Symbol(alias));
            VoDbSetSelect((int)old);
            return found != 0;
        }

        /// <summary>Runs F with this server's work area selected.</summary>
        protected T InArea<T>(Func<T> f)
        {
            if (wWorkArea == 0) return default(T);
            VoDbSelect(wWorkArea, out uint wOld);
            try { return f(); }
            finally { VoDbSetSelect((int)wOld); }
        }

        // ---- state ----
        public virtual __Usual Used => wWorkArea != 0 && InArea(() => XSharp.RT.Functions.Alias().Length > 0);
        public virtual __Usual Alias => cAlias;
        public virtual __Usual AliasSym => new __Symbol(cAlias);
        public virtual __Usual WorkArea => wWorkArea;
        public virtual __Usual Driver => cRDDName;
        public virtual __Usual RddName => cRDDName;
        public virtual __Usual FileSpec => new VO.FileSpec(cFileName);
        public virtual __Usual ReadOnly => lReadOnly;
        public virtual __Usual Shared => lShared;
        public virtual __Usual ErrInfo => oErrorInfo;
        public override __Usual BoF => InArea(() => VoDbBof());
        public override __Usual EoF => InArea(() => VoDbEof());
        public virtual __Usual Found => InArea(() => VoDbFound());
        public override __Usual RecNo { get { return InArea(() => VoDbRecno()); } set { GoTo(value); } }
        public override __Usual LastRec => InArea(() => VoDbLastRec());
        public override __Usual RecCount => InArea(() => VoDbLastRec());
        public override __Usual Deleted => InArea(() => VoDbDeleted());
        public virtual __Usual Filter => InArea(() => VoDbFilter());

        // ---- fields ----
        private uint Pos(__Usual uField) => IsNumeric(uField) ? (uint)uField : (uint)FieldPos(uField);

        [ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FIELDGET(params __Usual[] o)
        {
            uint n = Pos(o.Length > 0 ? o[0] : __Usual._NIL);
            if (n == 0) throw new Error("DbServer:FIELDGET: no field " + AsString(o.Length > 0 ? o[0] : __Usual._NIL) + " in " + cAlias) { Gencode = 14, SubSystem = "DBSERVER" };
            __Usual v = __Usual._NIL;
            InArea(() => VoDbFieldGet(n, ref v));
            return v;
        }

        [ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public override __Usual FIELDPUT(params __Usual[] o)
        {
            uint n = Pos(o.Length > 0 ? o[0] : __Usual._NIL);
            __Usual v = o.Length > 1 ? o[1] : __Usual._NIL;
            if (n == 0) throw new Error("DbServer:FIELDPUT: no field " + AsString(o.Length > 0 ? o[0] : __Usual._NIL) + " in " + cAlias) { Gencode = 14, SubSystem = "DBSERVER" };
            if (!InArea(() => VoDbFieldPut(n, v))) return __Usual._NIL;
            Notify(-1, FieldSym(n));
            return v;
        }

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldGet(params __Usual[] o) => FIELDGET(o);
        [ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public virtual __Usual FieldPut(params __Usual[] o) => FIELDPUT(o);

        /// <summary>Field access by name (late-bound oServer:NAME).</summary>
        [ClipperCallingConvention(new string[] { "symField" })]
        public override __Usual NoIVarGet(params __Usual[] o) => FIELDGET(o.Length > 0 ? o[0] : __Usual._NIL);

        [ClipperCallingConvention(new string[] { "symField", "uValue" })]
        public override __Usual NoIVarPut(params __Usual[] o) => FIELDPUT(o.Length > 0 ? o[0] : __Usual._NIL, o.Length > 1 ? o[1] : __Usual._NIL);

        /// <summary>FieldInfo(DBS_NAME/TYPE/LEN/DEC, uField).</summary>
        [ClipperCallingConvention(new string[] { "kFieldInfoType", "uField", "uValue" })]
        public virtual __Usual FieldInfo(params __Usual[] o)
        {
            uint kind = o.Length > 0 ? (uint)o[0] : 0;
            uint n = Pos(o.Length > 1 ? o[1] : __Usual._NIL);
            __Usual v = __Usual._NIL;
            InArea(() => VoDbFieldInfo(kind, n, ref v));
            return v;
        }

        // ---- movement ----
        private __Usual Move(Func<bool> f, int notification)
        {
            if (!(bool)Notify(2)) return false;
            bool ok = InArea(f);
            Notify(notification);
            return ok;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual GoTop(params __Usual[] o) => Move(() => VoDbGoTop(), 5);

        [ClipperCallingConvention(new string[] { })]
        public override __Usual GoBottom(params __Usual[] o) => Move(() => VoDbGoBottom(), 4);

        [ClipperCallingConvention(new string[] { "nRecordNumber" })]
        public override __Usual GoTo(params __Usual[] o)
        {
            __Usual n = o.Length > 0 ? o[0] : __Usual._NIL;
            return Move(() => VoDbGoto(n), 3);
        }

        [ClipperCallingConvention(new string[] { "nRecordCount" })]
        public override __Usual Skip(params __Usual[] o)
        {
            int n = o.Length > 0 && !o[0].IsNil ? (int)o[0] : 1;
            return Move(() => VoDbSkip(n), 3);
        }

        /// <summary>Seek(uValue, lSoftSeek, lLast): true when found.</summary>
        [ClipperCallingConvention(new string[] { "uSearchExpr", "lSoftSeek", "lLast" })]
        public override __Usual Seek(params __Usual[] o)
        {
            __Usual v = o.Length > 0 ? o[0] : __Usual._NIL;
            bool soft = o.Length > 1 && !o[1].IsNil ? (bool)o[1] : XSharp.Core.Functions.SetSoftSeek();
            bool last = o.Length > 2 && !o[2].IsNil && (bool)o[2];
            if (!(bool)Notify(2)) return false;
            bool found = InArea(() => VoDbSeek(v, soft, last) && VoDbFound());
            Notify(3);
            return found;
        }

        /// <summary>Locate(uFor, uWhile, uScope): goes to the first record meeting the condition (a block or an expression string).</summary>
        [ClipperCallingConvention(new string[] { "cbForBlock", "cbWhileBlock", "uScope" })]
        public virtual __Usual Locate(params __Usual[] o)
        {
            cbStoredForBlock = Block(o.Length > 0 ? o[0] : __Usual._NIL);
            cbStoredWhileBlock = Block(o.Length > 1 ? o[1] : __Usual._NIL);
            __Usual uScope = o.Length > 2 ? o[2] : __Usual._NIL;
            lStoredRestOfFile = IsLogic(uScope) && (bool)uScope;
            lActiveScope = !cbStoredWhileBlock.IsNil || !uScope.IsNil;
            if (!(bool)Notify(2)) return false;
            bool found = InArea(() =>
            {
                if (!lActiveScope) VoDbGoTop();
                return Scan(IsNumeric(uScope) ? (int)uScope : -1);
            });
            Notify(3);
            return found;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Continue(params __Usual[] o)
        {
            if (!(bool)Notify(2)) return false;
            bool found = InArea(() => { VoDbSkip(1); return Scan(-1); });
            Notify(3);
            return found;
        }

        private bool Scan(int count)
        {
            while (!VoDbEof() && count != 0)
            {
                if (!cbStoredWhileBlock.IsNil && !(bool)Eval(cbStoredWhileBlock)) break;
                if (cbStoredForBlock.IsNil || (bool)Eval(cbStoredForBlock)) return true;
                if (count > 0) count--;
                VoDbSkip(1);
            }
            if (!VoDbEof()) { VoDbGoBottom(); VoDbSkip(1); }
            return false;
        }

        /// <summary>A block from a block or an expression string; NIL stays NIL.</summary>
        protected static __Usual Block(__Usual u) => IsString(u) && ((string)u).Trim().Length > 0 ? (__Usual)MCompile((string)u) : (IsString(u) ? __Usual._NIL : u);

        // ---- records ----
        [ClipperCallingConvention(new string[] { "lReleaseLocks" })]
        public virtual __Usual Append(params __Usual[] o)
        {
            if (!(bool)Notify(2)) return false;
            // This stub always passes true to VoDbAppend, so the locks held are released before
            // every append; the lReleaseLocks argument is never read, while DbServer:Append in
            // VORDDClasses releases them only when that argument is true or omitted.
            bool ok = InArea(() => VoDbAppend(true));
            if (ok) Notify(7);
            return ok;
        }

        /// <summary>Delete(): the current record; Delete(uFor, uWhile, uScope): every record meeting the condition.</summary>
        [ClipperCallingConvention(new string[] { "uForBlock", "uWhileBlock", "uScope" })]
        public override __Usual Delete(params __Usual[] o)
        {
            bool all = o.Length > 0 && (!o[0].IsNil || (o.Length > 1 && !o[1].IsNil) || (o.Length > 2 && !o[2].IsNil));
            if (!all)
            {
                bool ok = InArea(() => VoDbDelete());
                if (ok) Notify(6);
                return ok;
            }
            if (!(bool)Notify(2)) return false;
            bool done = DbEvalHere(() => VoDbDelete(), o);
            Notify(10);
            return done;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DeleteAll(params __Usual[] o)
        {
            if (!(bool)Notify(2)) return false;
            bool done = DbEvalHere(() => VoDbDelete(), new __Usual[0], true);
            Notify(10);
            return done;
        }

        /// <summary>
        /// This stub recalls only the current record and ignores the FOR, WHILE and scope
        /// arguments, unlike DbServer:Recall in VORDDClasses, which undeletes every record meeting
        /// them.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uForBlock", "uWhileBlock", "uScope" })]
        public virtual __Usual Recall(params __Usual[] o)
        {
            bool ok = InArea(() => VoDbRecall());
            if (ok) Notify(3);
            return ok;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Zap(params __Usual[] o)
        {
            if (!(bool)Notify(2)) return false;
            bool ok = InArea(() => VoDbZap());
            Notify(10);
            return ok;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Pack(params __Usual[] o)
        {
            if (!(bool)Notify(2)) return false;
            bool ok = InArea(() => VoDbPack());
            Notify(10);
            return ok;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual Commit(params __Usual[] o) => InArea(() => VoDbCommit());

        /// <summary>Builds the orders of the open index files again.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Reindex(params __Usual[] o) => InArea(() => VoDbOrdListRebuild());

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Refresh(params __Usual[] o)
        {
            bool ok = InArea(() => VoDbSkip(0));
            Notify(3);
            return ok;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual FLOCK(params __Usual[] o) => InArea(() => VoDbFlock());
        [ClipperCallingConvention(new string[] { "nRecordNumber" })]
        public virtual __Usual RLOCK(params __Usual[] o) => InArea(() => VoDbRlock(o.Length > 0 ? o[0] : __Usual._NIL));
        /// <summary>
        /// In this stub Lock never locks anything and always answers true, whereas DbServer:Lock in
        /// VORDDClasses places the record or file lock that is asked for and can fail.
        /// </summary>
        [ClipperCallingConvention(new string[] { "nRecordNumber" })]
        public virtual __Usual Lock(params __Usual[] o) => true;
        [ClipperCallingConvention(new string[] { "nRecordNumber" })]
        public override __Usual UnLock(params __Usual[] o) => InArea(() => VoDbUnlock(o.Length > 0 ? o[0] : __Usual._NIL));

        /// <summary>Runs ACTION for the records meeting uFor/uWhile/uScope of ARGS (all records when ALL).</summary>
        private bool DbEvalHere(Func<bool> action, __Usual[] args, bool all = false)
        {
            __Usual uFor = Block(args.Length > 0 ? args[0] : __Usual._NIL);
            __Usual uWhile = Block(args.Length > 1 ? args[1] : __Usual._NIL);
            __Usual uScope = args.Length > 2 ? args[2] : __Usual._NIL;
            bool rest = !all && (!uWhile.IsNil || (IsLogic(uScope) && (bool)uScope));
            __Usual next = IsNumeric(uScope) ? uScope : __Usual._NIL;
            return InArea(() => VoDbEval(new _Codeblock(0, a => action(), "{|| action }"), uFor, uWhile, next, __Usual._NIL, rest || !next.IsNil));
        }

        /// <summary>Eval(cbBlock, uFor, uWhile, uScope).</summary>
        [ClipperCallingConvention(new string[] { "cbBlock", "cbForBlock", "cbWhileBlock", "uScope" })]
        public virtual __Usual Eval(params __Usual[] o)
        {
            __Usual block = o.Length > 0 ? o[0] : __Usual._NIL;
            var rest = new __Usual[Math.Max(0, o.Length - 1)];
            Array.Copy(o, 1, rest, 0, rest.Length);
            if (!(bool)Notify(2)) return false;
            bool ok = DbEvalHere(() => { XSharp.RT.Functions.Eval(block); return true; }, rest);
            Notify(10);
            return ok;
        }

        /// <summary>Count(uFor, uWhile, uScope): how many records meet the condition.</summary>
        [ClipperCallingConvention(new string[] { "cbForBlock", "cbWhileBlock", "uScope" })]
        public virtual __Usual Count(params __Usual[] o)
        {
            int n = 0;
            uint keep = (uint)RecNo;
            DbEvalHere(() => { n++; return true; }, o);
            InArea(() => VoDbGoto(keep));
            return n;
        }

        /// <summary>Sum(aFields, uFor, uWhile, uScope): the totals of the fields, in an array.</summary>
        [ClipperCallingConvention(new string[] { "acbExpression", "cbForBlock", "cbWhileBlock", "uScope" })]
        public virtual __Usual Sum(params __Usual[] o)
        {
            __Array aFields = o.Length > 0 && IsArray(o[0]) ? (__Array)o[0] : new __Array(new __Usual[] { o.Length > 0 ? o[0] : __Usual._NIL });
            var rest = new __Usual[Math.Max(0, o.Length - 1)];
            Array.Copy(o, 1, rest, 0, rest.Length);
            var sums = new double[aFields.Length];
            uint keep = (uint)RecNo;
            DbEvalHere(() =>
            {
                for (int i = 0; i < aFields.Length; i++)
                    sums[i] += (double)(IsCodeBlock(aFields[i]) ? XSharp.RT.Functions.Eval(aFields[i]) : __FieldGet(AsString(aFields[i])));
                return true;
            }, rest);
            InArea(() => VoDbGoto(keep));
            var a = new __Array();
            foreach (double d in sums) a.Add(d);
            return a;
        }

        // ---- filters ----
        [ClipperCallingConvention(new string[] { "cbFilterBlock", "cFilterText" })]
        public virtual __Usual SetFilter(params __Usual[] o)
        {
            __Usual uFilter = o.Length > 0 ? o[0] : __Usual._NIL;
            string text = o.Length > 1 && IsString(o[1]) ? (string)o[1] : (IsString(uFilter) ? (string)uFilter : AsString(uFilter));
            __Usual block = Block(uFilter);
            bool ok = InArea(() => VoDbSetFilter(block, text));
            return ok;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual ClearFilter(params __Usual[] o) => InArea(() => VoDbClearFilter());

        // ---- orders ----
        private static string IndexName(__Usual u)
        {
            if (u.IsNil) return "";
            if (IsString(u)) return ((string)u).Trim();
            object o = __Usual.ToObject(u);
            return o == null ? "" : (string)IVarGet(o, "FullPath");
        }

        /// <summary>SetIndex(cIndexFile): opens an index file; without argument, closes them all.</summary>
        [ClipperCallingConvention(new string[] { "oFSIndexFile" })]
        public virtual __Usual SetIndex(params __Usual[] o)
        {
            __Usual u = o.Length > 0 ? o[0] : __Usual._NIL;
            bool ok = InArea(() => u.IsNil ? VoDbOrdListClear("", __Usual._NIL) : VoDbOrdListAdd(IndexName(u), __Usual._NIL));
            if (ok) GoTop();
            return ok;
        }

        [ClipperCallingConvention(new string[] { "uOrder", "oFSIndexFile" })]
        public virtual __Usual ClearIndex(params __Usual[] o)
        {
            string bag = IndexName(o.Length > 1 ? o[1] : __Usual._NIL);
            return InArea(() => VoDbOrdListClear(bag, o.Length > 0 ? o[0] : __Usual._NIL));
        }

        /// <summary>SetOrder(uOrder, oFSIndexFile): makes an order (number or tag name; 0 natural order) current.</summary>
        [ClipperCallingConvention(new string[] { "uOrder", "oFSIndexFile" })]
        public virtual __Usual SetOrder(params __Usual[] o)
        {
            __Usual uOrder = o.Length > 0 ? o[0] : __Usual._NIL;
            string bag = IndexName(o.Length > 1 ? o[1] : __Usual._NIL);
            bool ok = InArea(() => VoDbOrdSetFocus(bag, uOrder.IsNil ? (__Usual)0 : uOrder, out string _));
            if (ok) Notify(10);
            return ok;
        }

        /// <summary>SetOrderCondition(cFor, cbFor, lAll, cbWhile, cbEval, nInterval, nStart, nNext, nRecord, lRest, lDescend, ...):
        /// the FOR condition and direction of the next CreateOrder.</summary>
        [ClipperCallingConvention(new string[] { "cFor", "cbForBlock", "lAll", "cbWhileBlock", "cbEvalBlock", "nStep", "nStart", "nNext", "nRecord", "lRest", "lDescend", "lAdditive", "lCurrent", "lCustom", "lNoOptimize" })]
        public virtual __Usual SetOrderCondition(params __Usual[] o)
        {
            cOrderFor = o.Length > 0 && IsString(o[0]) ? ((string)o[0]).Trim() : "";
            cbOrderFor = o.Length > 1 && IsCodeBlock(o[1]) ? o[1] : __Usual._NIL;
            lOrderDescend = o.Length > 10 && IsLogic(o[10]) && (bool)o[10];
            return true;
        }

        /// <summary>CreateOrder(cOrderName, cIndexFile, cExpr, cbExpr, lUnique), with the condition of SetOrderCondition.</summary>
        [ClipperCallingConvention(new string[] { "uOrder", "oFSIndexFile", "cExpr", "cbExpr", "lUnique" })]
        public virtual __Usual CreateOrder(params __Usual[] o)
        {
            __Usual uOrder = o.Length > 0 ? o[0] : __Usual._NIL;
            string bag = IndexName(o.Length > 1 ? o[1] : __Usual._NIL);
            string cExpr = o.Length > 2 && IsString(o[2]) ? (string)o[2] : "";
            __Usual cbExpr = o.Length > 3 ? o[3] : __Usual._NIL;
            bool lUnique = o.Length > 4 && IsLogic(o[4]) && (bool)o[4];
            if (!(bool)Notify(2)) return false;
            bool ok = InArea(() => VoDbOrdCreate(bag, uOrder, cExpr, cbExpr, lUnique, cOrderFor, cbOrderFor, lOrderDescend));
            cOrderFor = "";
            cbOrderFor = __Usual._NIL;
            lOrderDescend = false;
            Notify(10);
            return ok;
        }

        /// <summary>CreateIndex(oFSIndexFile, cExpr, cbExpr, lUnique): an index file with one order named like the file.</summary>
        [ClipperCallingConvention(new string[] { "oFSIndexFile", "cExpr", "cbExpr", "lUnique" })]
        public virtual __Usual CreateIndex(params __Usual[] o)
        {
            string bag = IndexName(o.Length > 0 ? o[0] : __Usual._NIL);
            return CreateOrder(Path.GetFileNameWithoutExtension(bag.Replace('\\', '/')), bag, o.Length > 1 ? o[1] : __Usual._NIL, o.Length > 2 ? o[2] : __Usual._NIL, o.Length > 3 ? o[3] : __Usual._NIL);
        }

        [ClipperCallingConvention(new string[] { "uOrder", "oFSIndexFile" })]
        public virtual __Usual DeleteOrder(params __Usual[] o)
        {
            string bag = IndexName(o.Length > 1 ? o[1] : __Usual._NIL);
            return InArea(() => VoDbOrdDestroy(bag, o.Length > 0 ? o[0] : __Usual._NIL));
        }

        /// <summary>OrderInfo(kOrderInfoType, oFSIndexFile, uOrder, uValue).</summary>
        [ClipperCallingConvention(new string[] { "kOrderInfoType", "oFSIndexFile", "uOrder", "uOrderVal" })]
        public virtual __Usual OrderInfo(params __Usual[] o)
        {
            uint kind = o.Length > 0 ? (uint)o[0] : 0;
            string bag = IndexName(o.Length > 1 ? o[1] : __Usual._NIL);
            __Usual uOrder = o.Length > 2 ? o[2] : __Usual._NIL;
            __Usual v = o.Length > 3 ? o[3] : __Usual._NIL;
            InArea(() => VoDbOrderInfo(kind, bag, uOrder, ref v));
            return v;
        }

        [ClipperCallingConvention(new string[] { "uOrder", "oFSIndexFile" })]
        public virtual __Usual OrderKeyNo(params __Usual[] o) => OrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_POSITION, o.Length > 1 ? o[1] : __Usual._NIL, o.Length > 0 ? o[0] : __Usual._NIL);

        [ClipperCallingConvention(new string[] { "uOrder", "oFSIndexFile" })]
        public virtual __Usual OrderKeyCount(params __Usual[] o) => OrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_KEYCOUNT, o.Length > 1 ? o[1] : __Usual._NIL, o.Length > 0 ? o[0] : __Usual._NIL);

        [ClipperCallingConvention(new string[] { "nKeyNo" })]
        public virtual __Usual OrderKeyGoTo(params __Usual[] o)
        {
            __Usual n = o.Length > 0 ? o[0] : __Usual._NIL;
            if (!(bool)Notify(2)) return false;
            InArea(() => { __Usual v = n; return VoDbOrderInfo((uint)XSharp.RDD.Enums.DbOrder_Info.DBOI_POSITION, "", __Usual._NIL, ref v); });
            Notify(3);
            return true;
        }

        /// <summary>OrderScope(nScope, uValue): 0 top, 1 bottom; NIL as value clears it.</summary>
        [ClipperCallingConvention(new string[] { "nScope", "uValue" })]
        public virtual __Usual OrderScope(params __Usual[] o)
        {
            int which = o.Length > 0 && !o[0].IsNil ? (int)o[0] : 0;
            __Usual v = o.Length > 1 ? o[1] : __Usual._NIL;
            var kind = which == 0 ? (v.IsNil ? XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPETOPCLEAR : XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPETOP)
                                  : (v.IsNil ? XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPEBOTTOMCLEAR : XSharp.RDD.Enums.DbOrder_Info.DBOI_SCOPEBOTTOM);
            InArea(() => VoDbOrderInfo((uint)kind, "", __Usual._NIL, ref v));
            return v;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual IndexOrd(params __Usual[] o) => InArea(() => XSharp.RT.Functions.IndexOrd());
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual INDEXORD(params __Usual[] o) => IndexOrd(o);

        [ClipperCallingConvention(new string[] { "nOrder" })]
        public virtual __Usual IndexKey(params __Usual[] o) => OrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_EXPRESSION, __Usual._NIL, o.Length > 0 ? o[0] : __Usual._NIL);

        // ---- information ----
        [ClipperCallingConvention(new string[] { "kInfoType", "uValue" })]
        public virtual __Usual Info(params __Usual[] o)
        {
            uint kind = o.Length > 0 ? (uint)o[0] : 0;
            __Usual v = o.Length > 1 ? o[1] : __Usual._NIL;
            InArea(() => VoDbInfo(kind, ref v));
            return v;
        }

        [ClipperCallingConvention(new string[] { "kInfoType", "nRecordNumber", "uValue" })]
        public virtual __Usual RecordInfo(params __Usual[] o)
        {
            uint kind = o.Length > 0 ? (uint)o[0] : 0;
            __Usual rec = o.Length > 1 ? o[1] : __Usual._NIL;
            __Usual v = o.Length > 2 ? o[2] : __Usual._NIL;
            InArea(() => VoDbRecordInfo(kind, rec, ref v));
            return v;
        }

        // ---- copies ----
        /// <summary>CopyDB(cTarget, aFields, uFor, uWhile, uScope): writes the records meeting the condition into a new table.</summary>
        [ClipperCallingConvention(new string[] { "oFSTarget", "aFieldList", "cbForBlock", "cbWhileBlock", "uScope" })]
        public virtual __Usual CopyDB(params __Usual[] o)
        {
            string target = IndexName(o.Length > 0 ? o[0] : __Usual._NIL);
            __Array aNames = o.Length > 1 && IsArray(o[1]) && ALen(o[1]) > 0 ? (__Array)o[1] : null;
            var rest = new __Usual[Math.Max(0, o.Length - 2)];
            Array.Copy(o, Math.Min(2, o.Length), rest, 0, rest.Length);
            var aStruct = new __Array();
            foreach (__Usual f in (__Array)DBStruct)
                if (aNames == null || AScan(aNames, new _Codeblock(1, a => string.Equals(AsString(a[0]).Trim(), (string)((__Array)f)[0], StringComparison.OrdinalIgnoreCase), "")) > 0)
                    aStruct.Add(f);
            DbCreate(target, aStruct, cRDDName);
            var oTarget = new DbServer(target, false, false, cRDDName);
            uint keep = (uint)RecNo;
            try
            {
                DbEvalHere(() =>
                {
                    var values = new List<__Usual>();
                    foreach (__Usual f in aStruct) values.Add(__FieldGet((string)((__Array)f)[0]));
                    oTarget.Append();
                    for (int i = 0; i < values.Count; i++) oTarget.FIELDPUT((string)((__Array)aStruct[i])[0], values[i]);
                    return true;
                }, rest);
            }
            finally
            {
                oTarget.Close();
                InArea(() => VoDbGoto(keep));
            }
            return true;
        }

        /// <summary>AppendDB(cSource, aFields, uFor, uWhile, uScope): appends the records of another table, field by matching name.</summary>
        [ClipperCallingConvention(new string[] { "oFSSource", "aFieldList", "cbForBlock", "cbWhileBlock", "uScope" })]
        public virtual __Usual AppendDB(params __Usual[] o)
        {
            __Usual uSource = o.Length > 0 ? o[0] : __Usual._NIL;
            DbServer oSource = __Usual.ToObject(uSource) as DbServer;
            bool own = oSource == null;
            if (own) oSource = new DbServer(IndexName(uSource), true, true, cRDDName);
            __Array aNames = o.Length > 1 && IsArray(o[1]) && ALen(o[1]) > 0 ? (__Array)o[1] : null;
            var rest = new __Usual[Math.Max(0, o.Length - 2)];
            Array.Copy(o, Math.Min(2, o.Length), rest, 0, rest.Length);
            var names = new List<string>();
            for (uint i = 1; i <= wFieldCount; i++)
            {
                string n = (string)FieldName(i);
                if ((uint)oSource.FieldPos(n) > 0 && (aNames == null || AScan(aNames, new _Codeblock(1, a => string.Equals(AsString(a[0]).Trim(), n, StringComparison.OrdinalIgnoreCase), "")) > 0))
                    names.Add(n);
            }
            try
            {
                oSource.DbEvalHere(() =>
                {
                    var values = new List<__Usual>();
                    foreach (string n in names) values.Add(__FieldGet(n));
                    InArea(() =>
                    {
                        VoDbAppend(true);
                        for (int i = 0; i < names.Count; i++) VoDbFieldPut(FieldPos(names[i]), values[i]);
                        return true;
                    });
                    return true;
                }, rest);
            }
            finally
            {
                if (own) oSource.Close();
            }
            Notify(10);
            return true;
        }

        /// <summary>AppendDelimited(cSource, cDelimiter): appends the lines of a delimited text file (comma-separated, or the given delimiter when it is a tab).</summary>
        [ClipperCallingConvention(new string[] { "oFSSource", "cDelimiter", "aFieldList" })]
        public virtual __Usual AppendDelimited(params __Usual[] o)
        {
            string given = XSharp.RT.Functions.RddMapPath(IndexName(o.Length > 0 ? o[0] : __Usual._NIL));
            string path = XSharp.RT.Functions.RddFindFile(given) ?? given;
            string delim = o.Length > 1 && IsString(o[1]) ? (string)o[1] : "\"";
            char sep = delim == "\t" ? '\t' : ',';
            char quote = delim == "\t" ? '\0' : (delim.Length > 0 ? delim[0] : '"');
            if (!File.Exists(path)) return false;
            foreach (string line in File.ReadAllLines(path, System.Text.Encoding.GetEncoding(28591)))
            {
                if (line.Length == 0) continue;
                var values = SplitDelimited(line, sep, quote);
                InArea(() =>
                {
                    VoDbAppend(true);
                    // Values go into the table's fields by position, starting from the first
                    // field, and the aFieldList argument is never read; AppendDelimited in
                    // VORDDClasses fills only the listed fields when a list is given.
                    for (int i = 0; i < values.Count && i < wFieldCount; i++)
                    {
                        __Usual t = __Usual._NIL;
                        VoDbFieldInfo((uint)DBS_TYPE, (uint)(i + 1), ref t);
                        string s = values[i];
                        __Usual v = (string)t == "N" ? Val(s) : (string)t == "D" ? (__Usual)SToD(s) : (string)t == "L" ? (__Usual)(s.Trim().ToUpperInvariant().StartsWith("T")) : (__Usual)s;
                        VoDbFieldPut((uint)(i + 1), v);
                    }
                    return true;
                });
            }
            Notify(10);
            return true;
        }

        private static List<string> SplitDelimited(string line, char sep, char quote)
        {
            var res = new List<string>();
            var cur = new System.Text.StringBuilder();
            bool inQuote = false;
            foreach (char c in line)
            {
                if (quote != '\0' && c == quote) inQuote = !inQuote;
                else if (c == sep && !inQuote) { res.Add(cur.ToString()); cur.Clear(); }
                else cur.Append(c);
            }
            res.Add(cur.ToString());
            return res;
        }

        // ---- relations ----
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual ClearRelation(params __Usual[] o)
        {
            // This stub only forgets its list of child servers and the active flag, and never
            // clears relations in the work area; ClearRelation in VORDDClasses removes the work
            // area's relations through the RDD.
            aRelationChildren = new __Array();
            lRelationsActive = false;
            return true;
        }

        /// <summary>
        /// The body is empty, so a child server never limits itself to the records of its parent;
        /// in VORDDClasses a selective relation makes the child show only the records that match
        /// the parent's current record.
        /// </summary>
        public virtual void __AcceptSelectiveRelation(DbServer oDBParent, uint wParentWorkArea, __Usual cbRelation) { }
        public virtual void __ClearChildRelation(DbServer oChild)
        {
            uint i = AScanExact(aRelationChildren, oChild);
            if (i > 0) aRelationChildren.RemoveAt((int)i - 1);
            lRelationsActive = aRelationChildren.Length > 0;
        }
        public virtual void __NotifyBufferFlush() { }
        public virtual void __OptimisticFlush() { }
        /// <summary>Concurrency control: nothing is buffered and locks are always granted, so there is nothing to do.</summary>
        public virtual bool __ProcessConcurrency(bool lReleaseLocks) => true;

        [ClipperCallingConvention(new string[] { })]
        public override __Usual Close(params __Usual[] o)
        {
            if (wWorkArea == 0) return false;
            VoDbSelect(wWorkArea, out uint wOld);
            VoDbCloseArea();
            VoDbSetSelect((int)wOld);
            wWorkArea = 0;
            return true;
        }
    }
}
