// The part of bArrayServer missing from this folder (its fields, constructor, record state,
// Append/Commit, the order key upkeep and the internal move helpers), written in its plainest
// working form from what the other bArrayServer files use.
// Order rows (auOrder) hold: 1 expression text, 2 key block, 3 FOR text, 4 FOR block, 5 descending,
// 6 current key position, 7 key count, 8 key list ({recno, key} rows), 9 name, 10 top scope,
// 11 bottom scope.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static solsaVex.Functions;

namespace solreTor.bServer
{
    public partial class bArrayServer : VO.DataServer
    {
        /// <summary>
        /// Each record is one row of auData at index record number minus one, and alDeleted keeps a
        /// matching deleted flag at the same index, so the two must always grow together, as Append
        /// does.
        /// </summary>
        protected __Array auData;
        protected __Array alDeleted;
        /// <summary>
        /// The header lists order columns 1-based, but the code reads them 0-based: [k,3] is the
        /// FOR block, [k,4] descending, [k,5] current key position, [k,6] key count, [k,7] key
        /// list, [k,8] name, and [k,9] and [k,10] the scopes.
        /// </summary>
        protected __Array auOrder = new __Array();
        protected __Array auRelation = new __Array();
        /// <summary>
        /// These five values are passed after the server to the filter block in __Visible.
        /// </summary>
        protected __Array auFilterArg = ArrayNew(5);
        /// <summary>
        /// auRecord is the edit buffer that Commit writes back. auRecordEmpty is the template that
        /// Append clones for each new row.
        /// </summary>
        protected __Array auRecord;
        protected __Array auRecordEmpty;
        /// <summary>
        /// iRecNo is 1-based. The moves set it to iLastRec + 1 when they run past the end.
        /// </summary>
        protected int iRecNo;
        protected int iLastRec;
        protected bool AtBof = true;
        protected bool AtEof = true;
        /// <summary>
        /// 0 means natural record order; any other value is a 1-based row in auOrder, and SetOrder
        /// refuses values above iOrderCount.
        /// </summary>
        protected uint iOrderNo;
        protected uint iOrderCount;
        protected uint iRelationCount;
        protected bDSSelection oSelection;
        protected __Usual uFilter;
        protected bool lRecordChanged;
        protected bool lReadOnly;
        protected bool lAnsi = true;
        protected int iSuspendNotification;
        protected int iDeletedScope;
        protected int iDataFormat;
        internal static bool InErrorHandler;

        /// <summary>bArrayServer(auStructure, auData, lReadOnly, kDataFormat): the structure rows are {name, type, len, dec[, caption]}.</summary>
        [ClipperCallingConvention(new string[] { "auStructure", "auData", "lReadOnly", "kDataFormat" })]
        public bArrayServer(params __Usual[] o)
        {
            // When arguments are missing, a non-array structure gives no fields, a non-logical
            // third argument leaves the server writable, and a non-numeric fourth argument selects
            // BDATAFORMAT_NORMAL.
            int x = o == null ? 0 : o.Length;
            __Usual auStructure = x >= 1 ? o[0] : __Usual._NIL;
            __Usual uData = x >= 2 ? o[1] : __Usual._NIL;
            lReadOnly = x >= 3 && IsLogic(o[2]) && (bool)o[2];
            iDataFormat = x >= 4 && IsNumeric(o[3]) ? (int)o[3] : BDATAFORMAT_NORMAL;
            // The fields must exist before the empty record is built, because the loop below reads
            // wFieldCount and aDataFields.
            SetFieldsFromStruct(IsArray(auStructure) ? (__Array)auStructure : new __Array());
            auRecordEmpty = ArrayNew(wFieldCount);
            for (uint i = 1; i <= wFieldCount; i++)
            {
                string cType = (string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(aDataFields[(int)i - 1]), "FieldSpec")), "ValType");
                // Each empty value is chosen from the field's ValType: N gives 0, D an empty date,
                // L false, C or M an empty string, and any other type NIL. For example, an N field
                // followed by a C field gives {0, ""}.
                auRecordEmpty[(int)i - 1] = cType == "N" ? 0 : cType == "D" ? (__Usual)default(__Date) : cType == "L" ? (__Usual)false : cType == "C" || cType == "M" ? (__Usual)"" : __Usual._NIL;
            }
            // Use runs last, so the data is loaded against the finished field list and template.
            Use(uData);
        }

        // ---- state ----
        public virtual __Usual Used => auData != null;
        public override __Usual BoF => AtBof;
        public override __Usual EoF => AtEof;
        /// <summary>
        /// At EoF, RecNo reports one past the last record; setting it goes through GoTo.
        /// </summary>
        public override __Usual RecNo { get { return AtEof ? iLastRec + 1 : iRecNo; } set { GoTo(value); } }
        public override __Usual LastRec => iLastRec;
        public override __Usual RecCount => iLastRec;
        /// <summary>
        /// The range guard keeps the alDeleted lookup valid, so EoF or an out-of-range record
        /// number reads as not deleted.
        /// </summary>
        public override __Usual Deleted => !AtEof && iRecNo >= 1 && iRecNo <= iLastRec && (bool)alDeleted[iRecNo - 1];
        public virtual __Usual Filter => uFilter;
        public virtual __Usual Data => auData;

        // ---- notification ----
        [ClipperCallingConvention(new string[] { })]
        public override __Usual ResetNotification(params __Usual[] o)
        {
            // The counter is lowered only while positive, so extra calls leave it at 0. Every
            // relation child with a non-empty server in column 0 is reset as well, and the
            // remaining count is returned.
            if (iSuspendNotification > 0) iSuspendNotification--;
            for (uint i = 1; i <= iRelationCount; i++)
            {
                if (!Empty(auRelation[(int)i - 1, 0]))
                    Send(auRelation[(int)i - 1, 0], "ResetNotification");
            }
            return iSuspendNotification;
        }

        // ---- records ----
        [ClipperCallingConvention(new string[] { "lReleaseLocks" })]
        public virtual __Usual Append(params __Usual[] o)
        {
            // A read-only server or a refused Notify(2) stops the append before any change. Commit
            // runs first, so pending edits land in the old record before the pointer moves.
            if (lReadOnly || !(bool)Notify(2)) return false;
            Commit();
            // The template is cloned so new rows share nothing with it, and it stays empty for
            // later appends.
            AAdd(auData, AClone(auRecordEmpty));
            AAdd(alDeleted, false);
            iLastRec = iLastRec + 1;
            iRecNo = iLastRec;
            AtBof = false;
            AtEof = false;
            // The new record's key (OrderInfo code 38) is inserted into every order. The current
            // order's position then points at that key, or is 0 when a FOR block rejected the
            // record.
            for (uint i = 1; i <= iOrderCount; i++)
                OrderKeyAdd(i, OrderInfo(38, __Usual._NIL, i), iRecNo);
            if (iOrderNo != 0)
                auOrder[(int)iOrderNo - 1, 5] = OrderKeyNoToRecord(iOrderNo, iRecNo);
            // Notify(7) is sent only once the data, the deleted flag and all orders agree.
            Notify(7);
            return true;
        }

        /// <summary>Writes the edit buffer back into the data array.</summary>
        [ClipperCallingConvention(new string[] { })]
        public override __Usual Commit(params __Usual[] o)
        {
            // The buffer is written back only when it was edited, exists, and the pointer is on a
            // real record. The buffer and flag are cleared in every case, so edits left at EoF are
            // dropped.
            if (lRecordChanged && auRecord != null && !AtEof && iRecNo >= 1 && iRecNo <= iLastRec)
                auData[iRecNo - 1] = auRecord;
            auRecord = null;
            lRecordChanged = false;
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Recall(params __Usual[] o)
        {
            // At EoF there is no row to clear, so the call returns false.
            if (lReadOnly || AtEof) return false;
            alDeleted[iRecNo - 1] = false;
            Notify(3);
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual RecordSave(params __Usual[] o)
        {
            Commit();
            // The saved state is {record number, BoF, EoF, key position in the current order or
            // 0}, and RecordRestore reads it back in that order.
            return new __Array(new __Usual[] { iRecNo, AtBof, AtEof, iOrderNo == 0 ? (__Usual)0 : auOrder[(int)iOrderNo - 1, 5] });
        }

        [ClipperCallingConvention(new string[] { "uRecord" })]
        public virtual __Usual RecordRestore(params __Usual[] o)
        {
            // Only the pointer is restored: nothing is committed or notified, and a non-array
            // argument returns false with the position unchanged.
            __Array a = o.Length > 0 ? (__Array)o[0] : null;
            if (a == null) return false;
            iRecNo = (int)a[0];
            AtBof = (bool)a[1];
            AtEof = (bool)a[2];
            if (iOrderNo != 0) auOrder[(int)iOrderNo - 1, 5] = a[3];
            return true;
        }

        [ClipperCallingConvention(new string[] { "uSearchValue", "lSoftSeek", "lLast" })]
        public virtual __Usual Seek(params __Usual[] o)
        {
            // __Seek runs between Notify(2) and Notify(3). A refused Notify(2) returns false
            // without moving.
            if (!(bool)Notify(2)) return false;
            Commit();
            __Usual lFound = __Seek(o);
            Notify(3);
            return lFound;
        }

        // ---- orders ----
        [ClipperCallingConvention(new string[] { "uOrder" })]
        public virtual __Usual SetOrder(params __Usual[] o)
        {
            // A number selects by position, and NIL selects 0 (natural order). Any other value is
            // matched against the order name in column 8, trimmed and case-insensitive, and the
            // last match wins; for example " byName" finds an order named "BYNAME".
            __Usual uOrder = o.Length > 0 ? o[0] : __Usual._NIL;
            uint n = 0;
            if (IsNumeric(uOrder)) n = (uint)uOrder;
            else if (!IsNil(uOrder))
            {
                for (uint i = 1; i <= iOrderCount; i++)
                    if (string.Equals(AsString(auOrder[(int)i - 1, 8]).Trim(), AsString(uOrder).Trim(), StringComparison.OrdinalIgnoreCase)) n = i;
                if (n == 0) return false;
            }
            // A number above the order count returns false before anything is committed or
            // changed.
            if (n > iOrderCount) return false;
            Commit();
            iOrderNo = n;
            if (iOrderNo != 0)
                auOrder[(int)iOrderNo - 1, 5] = AtEof ? auOrder[(int)iOrderNo - 1, 6] + 1 : OrderKeyNoToRecord(iOrderNo, iRecNo);
            Notify(10);
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual ClearOrder(params __Usual[] o)
        {
            // All orders are dropped and natural order is restored; the record pointer is left
            // where it is.
            auOrder = new __Array();
            iOrderCount = 0;
            iOrderNo = 0;
            return true;
        }

        /// <summary>
        /// Thin wrapper over OrderInfo code 3, passing the optional order argument through.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual OrderKeyNo(params __Usual[] o) => OrderInfo(3, __Usual._NIL, o.Length > 0 ? o[0] : __Usual._NIL);

        /// <summary>
        /// Thin wrapper over OrderInfo code 26, passing the optional order argument through.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual OrderKeyCount(params __Usual[] o) => OrderInfo(26, __Usual._NIL, o.Length > 0 ? o[0] : __Usual._NIL);

        /// <summary>The key position (1-based) of record IRECNO in order IORDER; 0 when the record has no key there.</summary>
        public virtual __Usual OrderKeyNoToRecord(__Usual iOrder, __Usual iRec)
        {
            // This is a linear search over the first key-count rows, and an unknown order gives 0.
            // For example, the key list {{4,"A"},{2,"B"}} with IREC 2 returns 2.
            if (!Between(iOrder, 1, iOrderCount)) return 0;
            __Array aKeys = (__Array)auOrder[(int)iOrder - 1, 7];
            int n = (int)auOrder[(int)iOrder - 1, 6];
            for (int i = 0; i < n && i < aKeys.Length; i++)
                if ((int)((__Array)aKeys[i])[0] == (int)iRec) return i + 1;
            return 0;
        }

        /// <summary>Removes the key of record IREC from order IORDER; with LRENUMBER the later record numbers move down by one.</summary>
        public virtual __Usual OrderKeyDel(__Usual iOrder, __Usual iRec, __Usual lRenumber = default)
        {
            if (!Between(iOrder, 1, iOrderCount)) return false;
            __Array aKeys = (__Array)auOrder[(int)iOrder - 1, 7];
            // When the record has no key in this order, the list is untouched, but renumbering
            // still runs.
            uint dwPos = (uint)OrderKeyNoToRecord(iOrder, iRec);
            if (dwPos != 0)
            {
                aKeys.RemoveAt((int)dwPos - 1);
                auOrder[(int)iOrder - 1, 6] = aKeys.Length;
            }
            // With LRENUMBER, each remaining row whose record number is above IREC is lowered in
            // place. For example, with IREC 3 the row {5, key} becomes {4, key}.
            if (IsLogic(lRenumber) && (bool)lRenumber)
            {
                foreach (__Usual uRow in aKeys)
                {
                    __Array aRow = uRow;
                    if ((int)aRow[0] > (int)iRec) aRow[0] = (int)aRow[0] - 1;
                }
            }
            return true;
        }

        /// <summary>Adds key UKEY of record IREC to order IORDER at its sorted place, when the record meets the order's FOR condition.</summary>
        public virtual __Usual OrderKeyAdd(__Usual iOrder, __Usual uKey, __Usual iRec)
        {
            if (!Between(iOrder, 1, iOrderCount)) return false;
            int k = (int)iOrder - 1;
            // The FOR block is evaluated with the server as its argument, so it tests the current
            // record; a false result adds no key and returns false.
            if (!Empty(auOrder[k, 3]) && !(bool)XSharp.RT.Functions.Eval(auOrder[k, 3], this)) return false;
            __Array aKeys = (__Array)auOrder[k, 7];
            bool lDescend = (bool)auOrder[k, 4];
            // Insertion is linear and stops at the first row the new key must precede: smaller
            // keys first when ascending, larger first when descending, and equal keys by ascending
            // record number. For example, ascending {{1,"B"},{2,"D"}} plus "C" for record 3
            // inserts at index 1.
            int i = 0;
            for (; i < aKeys.Length; i++)
            {
                __Usual uOther = ((__Array)aKeys[i])[1];
                int iRecOther = (int)((__Array)aKeys[i])[0];
                bool lBefore = lDescend ? (uKey > uOther || (uKey == uOther && (int)iRec < iRecOther)) : (uKey < uOther || (uKey == uOther && (int)iRec < iRecOther));
                if (lBefore) break;
            }
            aKeys.Insert(i, new __Array(new __Usual[] { iRec, uKey }));
            // The key count always mirrors the list length.
            auOrder[k, 6] = aKeys.Length;
            return true;
        }

        /// <summary>Goes to key position NKEY of the current order (to record NKEY without one).</summary>
        [ClipperCallingConvention(new string[] { "nKeyNo" })]
        public virtual __Usual OrderKeyGoTo(params __Usual[] o)
        {
            __Usual nKey = o.Length > 0 ? o[0] : __Usual._NIL;
            // Without an order, the number is treated as a record number and handed to __GoTo.
            if (iOrderNo == 0) return __GoTo(nKey);
            int k = (int)iOrderNo - 1;
            AtBof = false;
            // A position within 1..key count stores it and takes the record from that key row.
            // Anything else moves to EoF with the position at key count + 1 and returns false; BoF
            // is cleared in both cases.
            if ((int)nKey >= 1 && (int)nKey <= (int)auOrder[k, 6])
            {
                auOrder[k, 5] = nKey;
                iRecNo = (int)auOrder[new int[] { k, 7, (int)nKey - 1, 0 }];
                AtEof = false;
                return true;
            }
            auOrder[k, 5] = auOrder[k, 6] + 1;
            iRecNo = iLastRec + 1;
            AtEof = true;
            return false;
        }

        // ---- internal moves ----
        private bool __Visible()
        {
            // Deleted records are hidden unless IsDeletedInScope allows them. With a filter,
            // relations are synchronized first so the block sees matching child records.
            if (!(bool)IsDeletedInScope() && (bool)alDeleted[iRecNo - 1]) return false;
            if (!Empty(uFilter))
            {
                __UpdateRelations(SymbolTable._synchronize);
                return (bool)XSharp.RT.Functions.Eval(uFilter, this, auFilterArg[0], auFilterArg[1], auFilterArg[2], auFilterArg[3], auFilterArg[4]);
            }
            return true;
        }

        private bool __InScope(int iKey)
        {
            // This needs a current order, because iKey is a 1-based position in it.
            int k = (int)iOrderNo - 1;
            __Usual uKey = auOrder[new int[] { k, 7, iKey - 1, 1 }];
            // A key below the top scope (column 9) or above the bottom scope (column 10) is out. A
            // key that equals the bound under inexact comparison stays in, even when it sorts
            // beyond the bound.
            if (!IsNil(auOrder[k, 9]) && uKey < auOrder[k, 9] && !__Usual.__InexactEquals(uKey, auOrder[k, 9])) return false;
            if (!IsNil(auOrder[k, 10]) && uKey > auOrder[k, 10] && !__Usual.__InexactEquals(uKey, auOrder[k, 10])) return false;
            return true;
        }

        /// <summary>Moves ISKIP visible records in the current order; false when it runs off either end.</summary>
        [ClipperCallingConvention(new string[] { "iSkip" })]
        public virtual __Usual __Skip(params __Usual[] o)
        {
            // A missing or NIL count means 1; a count of 0 returns true without moving.
            int n = o.Length > 0 && !o[0].IsNil ? (int)o[0] : 1;
            if (n == 0) return true;
            int iDir = n > 0 ? 1 : -1;
            for (int iStep = 0; iStep < Math.Abs(n); iStep++)
            {
                // Skipping back from EoF first lands on the bottom via __GoBottom, which counts as
                // one step. If that still leaves EoF, there is nothing to reach and false is
                // returned.
                if (AtEof && iDir < 0)
                {
                    __GoBottom();
                    if (AtEof) return false;
                    continue;
                }
                if (AtEof) return false;
                // In natural order, steps walk record numbers and pass over records __Visible
                // rejects.
                if (iOrderNo == 0)
                {
                    int r = iRecNo + iDir;
                    while (r >= 1 && r <= iLastRec)
                    {
                        iRecNo = r;
                        if (__Visible()) break;
                        r += iDir;
                    }
                    // Running off the end sets EoF with the record number at iLastRec + 1. Running
                    // off the start goes to the top with BoF set both before and after __GoTop.
                    if (r < 1 || r > iLastRec)
                    {
                        if (iDir > 0) { iRecNo = iLastRec + 1; AtEof = true; }
                        else { AtBof = true; __GoTop(); AtBof = true; }
                        return false;
                    }
                    AtBof = false;
                }
                else
                {
                    // iRecNo is set to each in-scope candidate before __Visible tests it. The
                    // stored key position changes only once a visible, in-scope key is found.
                    int k = (int)iOrderNo - 1;
                    int iKeys = (int)auOrder[k, 6];
                    int iKey = (int)auOrder[k, 5] + iDir;
                    while (iKey >= 1 && iKey <= iKeys)
                    {
                        if (__InScope(iKey))
                        {
                            iRecNo = (int)auOrder[new int[] { k, 7, iKey - 1, 0 }];
                            if (__Visible()) break;
                        }
                        iKey += iDir;
                    }
                    if (iKey < 1 || iKey > iKeys)
                    {
                        // Past the last key, the position becomes key count + 1 and EoF is set;
                        // before the first key, the server goes to the top with BoF set.
                        if (iDir > 0) { auOrder[k, 5] = iKeys + 1; iRecNo = iLastRec + 1; AtEof = true; }
                        else { __GoTop(); AtBof = true; }
                        return false;
                    }
                    auOrder[k, 5] = iKey;
                    AtBof = false;
                }
            }
            return true;
        }

        /// <summary>Runs the relations: SYNCHRONIZE seeks each child with its relation value, NOTIFYRELATIONCHANGE tells it.</summary>
        public virtual __Usual __UpdateRelations(__Symbol symMethod)
        {
            // Column 0 holds the child server, and column 2 holds the block that gives the child's
            // seek value from this server. Empty children are skipped, and any other symbol does
            // nothing.
            for (uint i = 1; i <= iRelationCount; i++)
            {
                __Usual oChild = auRelation[(int)i - 1, 0];
                if (Empty(oChild)) continue;
                if (symMethod == SymbolTable._synchronize)
                    Send(oChild, "Seek", XSharp.RT.Functions.Eval(auRelation[(int)i - 1, 2], this));
                else if (symMethod == SymbolTable._notifyrelationchange)
                    Send(oChild, "Notify", 20);
            }
            return true;
        }

        /// <summary>__Eval(uBlock, uFor, uWhile, nNext, lRest, lLocate): runs the block for the records meeting the conditions; in locate mode stops on the first match (at EoF when none).</summary>
        public virtual __Usual __Eval(__Usual uBlock, __Usual uFor = default, __Usual uWhile = default, __Usual nNext = default, __Usual lRest = default, __Usual lLocate = default, __Usual lReserved = default)
        {
            // With lRest or a positive nNext, the scan starts at the current record, otherwise at
            // the top. nNext counts records visited, not matches, so 3 stops after at most three
            // records.
            int iNext = IsNumeric(nNext) ? (int)nNext : 0;
            bool lFromHere = (IsLogic(lRest) && (bool)lRest) || iNext > 0;
            bool lFind = IsLogic(lLocate) && (bool)lLocate;
            if (!lFromHere) __GoTop();
            int iCount = 0;
            while (!AtEof)
            {
                // A false WHILE ends the whole scan, while a false FOR only skips that record.
                if (!IsNil(uWhile) && !(bool)XSharp.RT.Functions.Eval(uWhile, this)) break;
                if (IsNil(uFor) || (bool)XSharp.RT.Functions.Eval(uFor, this))
                {
                    // Locate mode stops on the first FOR match without running the block, leaving
                    // the pointer there.
                    if (lFind) return true;
                    XSharp.RT.Functions.Eval(uBlock, this);
                }
                if (iNext > 0 && ++iCount >= iNext) break;
                __Skip(1);
            }
            // When locate finds nothing but the loop stopped early (WHILE failed or nNext ran
            // out), going to the bottom and skipping once leaves the server at EoF.
            if (lFind && !AtEof)
            {
                __GoBottom();
                __Skip(1);
            }
            return true;
        }

        // ---- errors ----
        public virtual __Usual __CreateErrorInfo(__Usual oError)
        {
            // The error is flagged, and the status label is built from the error's FuncSym and
            // Description, using NIL and an empty text when no object is given.
            lErrorFlag = true;
            object o = __Usual.ToObject(oError);
            oHLStatus = new VO.HyperLabel(o == null ? __Usual._NIL : IVarGet(o, "FuncSym"), "", o == null ? "" : AsString(IVarGet(o, "Description")));
            return oHLStatus;
        }

        public virtual __Usual __CreateErrorObject(__Usual symMethod, __Usual symFunc, __Usual cDescription)
        {
            // The error carries the class name as its subsystem, symFunc as FuncSym, and the
            // method symbol as its only argument.
            var oError = new Error((string)cDescription);
            oError.SubSystem = Symbol2String((__Symbol)ClassName(this));
            oError.FuncSym = symFunc;
            oError.Args = new __Array(new __Usual[] { symMethod });
            return oError;
        }
    }

    /// <summary>Blocks the bArrayServer passes to the error handler.</summary>
    internal sealed class Callbacks
    {
        /// <summary>
        /// One shared instance serves all servers.
        /// </summary>
        internal static readonly Callbacks Instance = new Callbacks();

        /// <summary>
        /// BreakErrorNine hands the error to _Break.
        /// </summary>
        internal __Usual BreakErrorNine(__Usual oError) => _Break(oError);
    }
}
