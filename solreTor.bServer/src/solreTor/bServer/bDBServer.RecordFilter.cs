// The record-number filter helpers of bDBServer missing from this folder, written in their
// plainest working form from how bDBServer calls them. With a record filter (aiRecordFilter) the
// server shows, in mode 0, only the listed record numbers (in the current order: the per-order
// lists of auRecordFilterOrder hold {recno, key} rows), in mode 1 every record except the listed
// ones. Each helper takes lSelectAreaActive (the work area is already selected) and
// lProcessConcurrency as its last two arguments, like RecordFilterSkip.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace solreTor.bServer
{
    public partial class bDBServer : VO.DbServer
    {
        private sealed partial class RecordNumberFilterA
        {
            internal int iRecNo;
        }

        /// <summary>
        /// Missing Clipper-style arguments come back as NIL, whether the array is null or shorter
        /// than i+1. The callers then treat NIL as empty or false.
        /// </summary>
        private static __Usual Arg(__Usual[] o, int i) => o != null && o.Length > i ? o[i] : __Usual._NIL;

        /// <summary>
        /// Runs f with this server's work area selected, unless lSelectAreaActive is non-empty,
        /// meaning the caller has already selected it. The finally block always runs, even when f
        /// throws. Concurrency is processed first, while wWorkArea is still selected. Only after
        /// that is the caller's previous area restored from uiArea.
        /// </summary>
        private T RecordFilterInArea<T>(__Usual lSelectAreaActive, __Usual lProcessConcurrency, Func<T> f)
        {
            uint uiArea = 0;
            bool lSelect = Empty(lSelectAreaActive);
            if (lSelect) VoDbSelect(wWorkArea, out uiArea);
            try { return f(); }
            finally
            {
                if (!Empty(lProcessConcurrency)) __ProcessConcurrency(false);
                if (lSelect) solsaVex.Functions.bdbRestoreSelect(uiArea);
            }
        }

        /// <summary>
        /// AScan gives the 1-based position or 0, so a record is listed when its number occurs
        /// anywhere in aiRecordFilter. Each call is a linear scan, so mode-1 walks cost table size
        /// times list length.
        /// </summary>
        private bool RecordFilterListed(uint iRec) => AScan(aiRecordFilter, iRec) != 0;

        /// <summary>The record numbers the filter shows, in the current order.</summary>
        private __Array RecordFilterRows()
        {
            // The order number is 0 when the area is in natural order.
            int iOrder = (int)DbOrderInfo(DBOI_NUMBER);
            var aRows = new __Array();
            if (iRecordFilterMode == 0)
            {
                // In natural order the rows keep the list's own sequence, not record-number
                // sequence. For example, a list of {7,3,5} is shown as 7, 3, 5.
                if (iOrder == 0)
                {
                    foreach (__Usual u in aiRecordFilter) aRows.Add(u);
                }
                else
                {
                    // The per-order list is built lazily. An entry that is not an array, such as
                    // after RecordFilterOrderUpdate, is built on first use. The rows come from the
                    // first element of each {recno, key} pair.
                    if (!IsArray(auRecordFilterOrder[iOrder - 1])) RecordFilterOrderBuild(iOrder, true);
                    foreach (__Usual u in (__Array)auRecordFilterOrder[iOrder - 1]) aRows.Add(((__Array)u)[0]);
                }
            }
            else
            {
                // Mode 1 walks the whole table in the current order and keeps each record that is
                // not listed. The record pointer is saved and restored around the walk.
                uint iKeep = VoDbRecno();
                VoDbGoTop();
                while (!VoDbEof())
                {
                    if (!RecordFilterListed(VoDbRecno())) aRows.Add(VoDbRecno());
                    VoDbSkip(1);
                }
                VoDbGoto(iKeep);
            }
            // Deleted records are dropped here by visiting each row, because an explicit list can
            // name deleted records. This pass runs after either mode and restores the record
            // pointer.
            if (XSharp.Core.Functions.SetDeleted())
            {
                var aVisible = new __Array();
                uint iKeep = VoDbRecno();
                foreach (__Usual u in aRows)
                {
                    VoDbGoto(u);
                    if (!VoDbDeleted()) aVisible.Add(u);
                }
                VoDbGoto(iKeep);
                aRows = aVisible;
            }
            return aRows;
        }

        /// <summary>
        /// Rows are 1-based. Any row outside 1..Length, including every row of an empty list,
        /// leaves the pointer at EOF through GoBottom plus Skip(1) and returns false.
        /// </summary>
        private bool RecordFilterGoRow(__Array aRows, int iRow)
        {
            if (iRow >= 1 && iRow <= aRows.Length) return VoDbGoto(aRows[iRow - 1]);
            VoDbGoBottom();
            VoDbSkip(1);
            return false;
        }

        [ClipperCallingConvention(new string[] { "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterGoTop(params __Usual[] o)
        {
            return RecordFilterInArea(Arg(o, 0), Arg(o, 1), () =>
            {
                var aRows = RecordFilterRows();
                bool lOk = RecordFilterGoRow(aRows, 1);
                // A failed move records the EOF record number in iRecordFilterLastRecNo. The
                // result is still true when there are no rows, so false only comes from a failing
                // VoDbGoto on a real row.
                if (!lOk) iRecordFilterLastRecNo = (int)VoDbRecno();
                return lOk || aRows.Length == 0;
            });
        }

        [ClipperCallingConvention(new string[] { "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterGoBottom(params __Usual[] o)
        {
            return RecordFilterInArea(Arg(o, 0), Arg(o, 1), () =>
            {
                var aRows = RecordFilterRows();
                // With no rows the row number is 0, so the pointer goes to EOF and the result is
                // true.
                bool lOk = RecordFilterGoRow(aRows, aRows.Length);
                if (!lOk) iRecordFilterLastRecNo = (int)VoDbRecno();
                return lOk || aRows.Length == 0;
            });
        }

        [ClipperCallingConvention(new string[] { "iRecNo", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterGoTo(params __Usual[] o)
        {
            __Usual iRec = Arg(o, 0);
            return RecordFilterInArea(Arg(o, 1), Arg(o, 2), () =>
            {
                // A record is shown when it is listed in mode 0 and when it is not listed in mode
                // 1. A hidden record returns false and leaves the pointer where it was. Neither
                // deleted state nor order scope is checked here.
                bool lShown = iRecordFilterMode == 0 ? RecordFilterListed((uint)iRec) : !RecordFilterListed((uint)iRec);
                if (!lShown) return false;
                return VoDbGoto(iRec);
            });
        }

        [ClipperCallingConvention(new string[] { "uForBlock", "uWhileBlock", "uScope", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterLocate(params __Usual[] o)
        {
            __Usual uFor = Arg(o, 0), uWhile = Arg(o, 1), uScope = Arg(o, 2);
            // String conditions are macro-compiled into blocks before the area switch. For
            // example, "AGE > 30" becomes {|| AGE > 30}.
            if (IsString(uFor)) uFor = Evaluate("{|| " + (string)uFor + "}");
            if (IsString(uWhile)) uWhile = Evaluate("{|| " + (string)uWhile + "}");
            return RecordFilterInArea(Arg(o, 3), Arg(o, 4), () =>
            {
                var aRows = RecordFilterRows();
                int iStart = 1;
                // With a WHILE block or a true scope flag, the search starts at the current
                // record's row; otherwise it starts at row 1. If the current record is not shown,
                // AScan gives 0 and Math.Max turns it into 1. For example, with rows {4,9,2} and
                // the pointer on 9, the search starts at row 2.
                if (!IsNil(uWhile) || (IsLogic(uScope) && (bool)uScope))
                    iStart = (int)AScan(aRows, VoDbRecno());
                for (int i = Math.Max(iStart, 1); i <= aRows.Length; i++)
                {
                    VoDbGoto(aRows[i - 1]);
                    // A WHILE block that turns false ends the search, which then falls through to
                    // EOF.
                    if (!IsNil(uWhile) && !(bool)XSharp.RT.Functions.Eval(uWhile)) break;
                    // With no FOR block, the first visited row is the match.
                    if (IsNil(uFor) || (bool)XSharp.RT.Functions.Eval(uFor)) return true;
                }
                VoDbGoBottom();
                VoDbSkip(1);
                return false;
            });
        }

        [ClipperCallingConvention(new string[] { "uSearch", "lSoftSeek", "lLast", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterSeek(params __Usual[] o)
        {
            __Usual uSearch = Arg(o, 0);
            bool lSoft = IsLogic(Arg(o, 1)) && (bool)Arg(o, 1);
            bool lLast = IsLogic(Arg(o, 2)) && (bool)Arg(o, 2);
            return RecordFilterInArea(Arg(o, 3), Arg(o, 4), () =>
            {
                // The real seek runs first. Then the loop below moves forward in the current order
                // to the first shown record, and any such move clears lFound.
                VoDbSeek(uSearch, lSoft, lLast);
                bool lFound = VoDbFound();
                var aRows = RecordFilterRows();
                // the first shown record at or after the seek position
                while (!VoDbEof() && AScan(aRows, VoDbRecno()) == 0)
                {
                    lFound = false;
                    VoDbSkip(1);
                }
                // If a hard seek finds nothing, it ends at EOF even when a shown record follows. A
                // soft seek stays on that next shown record and still returns false.
                if (!lSoft && !lFound && !VoDbEof())
                {
                    VoDbGoBottom();
                    VoDbSkip(1);
                }
                return lFound;
            });
        }

        /// <summary>Builds the list of order IORDER: the shown records as {recno, key} rows in that order.</summary>
        [ClipperCallingConvention(new string[] { "iOrder", "lSelectAreaActive" })]
        public virtual __Usual RecordFilterOrderBuild(params __Usual[] o)
        {
            int iOrder = (int)Arg(o, 0);
            return RecordFilterInArea(Arg(o, 1), __Usual._NIL, () =>
            {
                // An invalid order number, or no per-order array, returns false and builds
                // nothing.
                if (iOrder < 1 || auRecordFilterOrder == null || iOrder > auRecordFilterOrder.Length) return false;
                uint iKeep = VoDbRecno();
                // Focus moves to the requested order for the walk. cPrevious receives the previous
                // order's name so that the next step can restore it.
                VoDbOrdSetFocus("", iOrder, out string cPrevious);
                var aRows = new __Array();
                VoDbGoTop();
                while (!VoDbEof())
                {
                    if (RecordFilterListed(VoDbRecno()))
                    {
                        __Usual uKey = __Usual._NIL;
                        // The key is taken from the order now in focus, and each listed record is
                        // stored with it as a {recno, key} pair in key sequence.
                        VoDbOrderInfo((uint)XSharp.RDD.Enums.DbOrder_Info.DBOI_KEYVAL, "", __Usual._NIL, ref uKey);
                        aRows.Add(new __Array(new __Usual[] { VoDbRecno(), uKey }));
                    }
                    VoDbSkip(1);
                }
                // An empty previous name is restored as order 0, the natural order. The record
                // pointer is then put back.
                VoDbOrdSetFocus("", cPrevious.Length == 0 ? (__Usual)0 : cPrevious, out string _);
                VoDbGoto(iKeep);
                auRecordFilterOrder[iOrder - 1] = aRows;
                return true;
            });
        }

        /// <summary>Drops the per-order lists, so they are built again from the changed records.</summary>
        [ClipperCallingConvention(new string[] { "lSelectAreaActive" })]
        public virtual __Usual RecordFilterOrderUpdate(params __Usual[] o)
        {
            // Without a record filter there is nothing to reset, and the area is not selected.
            if (aiRecordFilter == null) return true;
            return RecordFilterInArea(Arg(o, 0), __Usual._NIL, () =>
            {
                // This is a fresh array of NIL entries sized by DbOrderInfo(44). RecordFilterRows
                // rebuilds each entry when it next finds that entry is not an array.
                auRecordFilterOrder = ArrayCreate((uint)DbOrderInfo(44));
                return true;
            });
        }

        /// <summary>The orders here keep their scopes while skipping, so the position needs no further alignment.</summary>
        [ClipperCallingConvention(new string[] { "iDirection", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterOrderScopeSync(params __Usual[] o)
        {
            // Only the area selection and concurrency processing take place. iDirection (o[0]) is
            // not read.
            return RecordFilterInArea(Arg(o, 1), Arg(o, 2), () => true);
        }

        [ClipperCallingConvention(new string[] { "iOrder", "lSelectAreaActive" })]
        public virtual __Usual RecordFilterOrderKeyNo(params __Usual[] o)
        {
            // The key number is the 1-based row of the current record among the shown rows. It is
            // 0 at EOF or when the current record is not shown. For example, with rows {4,9,2} and
            // the pointer on 2, it gives 3. iOrder is not read, so the current order is used.
            return RecordFilterInArea(Arg(o, 1), __Usual._NIL, () => VoDbEof() ? 0 : (int)AScan(RecordFilterRows(), VoDbRecno()));
        }

        [ClipperCallingConvention(new string[] { "iOrder", "lSelectAreaActive" })]
        public virtual __Usual RecordFilterOrderKeyCount(params __Usual[] o)
        {
            // The count rebuilds the whole row list on every call, which in mode 1 means a full
            // table walk.
            return RecordFilterInArea(Arg(o, 1), __Usual._NIL, () => (int)RecordFilterRows().Length);
        }

        [ClipperCallingConvention(new string[] { "lSelectAreaActive" })]
        public virtual __Usual RecordFilterRecCount(params __Usual[] o)
        {
            // This gives the same count as RecordFilterOrderKeyCount for the current order.
            return RecordFilterInArea(Arg(o, 0), __Usual._NIL, () => (int)RecordFilterRows().Length);
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual RecordFilterRemoveDuplicateRecNo(params __Usual[] o)
        {
            // The first occurrence of each number is kept and the list order is otherwise
            // unchanged. For example, {5,3,5,1} becomes {5,3,1}. The area is not selected here.
            var aUnique = new __Array();
            foreach (__Usual u in aiRecordFilter)
                if (AScan(aUnique, u) == 0) aUnique.Add(u);
            aiRecordFilter = aUnique;
            return true;
        }

        [ClipperCallingConvention(new string[] { "uOrder", "uIndexFileName", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterSetOrder(params __Usual[] o)
        {
            bool lOk = (bool)base.SetOrder(Arg(o, 0), Arg(o, 1));
            // The inner RecordFilterGoTop gets true for lSelectAreaActive because the outer call
            // has already selected the area. It gets false for concurrency, so concurrency is
            // processed once by the outer wrapper.
            if (lOk) RecordFilterInArea(Arg(o, 2), Arg(o, 3), () => (bool)RecordFilterGoTop(true, false));
            return lOk;
        }

        [ClipperCallingConvention(new string[] { "uIndexFileName", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterSetIndex(params __Usual[] o)
        {
            bool lOk = (bool)base.SetIndex(Arg(o, 0));
            // The per-order lists are reset whether or not the index opened.
            RecordFilterOrderUpdate(Arg(o, 1));
            if (lOk) RecordFilterInArea(Arg(o, 1), Arg(o, 2), () => (bool)RecordFilterGoTop(true, false));
            return lOk;
        }

        [ClipperCallingConvention(new string[] { "uOrder", "uIndexFileName", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterClearIndex(params __Usual[] o)
        {
            bool lOk = (bool)base.ClearIndex(Arg(o, 0), Arg(o, 1));
            // The lists are reset even when clearing fails.
            RecordFilterOrderUpdate(Arg(o, 2));
            if (lOk) RecordFilterInArea(Arg(o, 2), Arg(o, 3), () => (bool)RecordFilterGoTop(true, false));
            return lOk;
        }

        /// <summary>A buffered field put under a record filter: the per-order lists are built again when next used.</summary>
        [ClipperCallingConvention(new string[] { "uField", "uValue", "lSelectAreaActive" })]
        public virtual __Usual RecordFilterFieldPut(params __Usual[] o)
        {
            // Only the per-order lists are dropped here; uField and uValue are not read.
            return RecordFilterOrderUpdate(Arg(o, 2));
        }
    }
}
