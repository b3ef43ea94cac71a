/*
 * Moves the record pointer of the server's work area through a record list and writes buffered
 * field values back to a record. RecordFilterSkip selects the server's area and then works in one
 * of two modes. In mode 1 it steps over the record numbers held in aiRecordFilter. In mode 0 it
 * walks by position through that list, or through the list for the active order in
 * auRecordFilterOrder, and afterwards restores the area that was selected before. RecordFlush
 * takes the values buffered through RecordInfo for the current record, appends a record or takes a
 * lock when needed, and writes the values. It raises a notification when a written field occurs in
 * the active key, condition or filter expression. Both methods return a logical success flag and
 * restore the earlier selection through bdbRestoreSelect.
 */
using XSharp;
using XSharp.RDD.Enums;
using XSharp.RDD.Support;
using System.Data.Common;
using XSharp.RDD;
using XSharp.Core;

namespace solreTor.bServer
{
    /// <summary>
    /// solreTor.bServer.bDBServer
    /// </summary>
    public partial class bDBServer : VO.DbServer
    {
        /// <param name="o">(Required) array of parameters:
        /// <li>(int iRecords =nil) Records to skip/</li>
        /// <li>(bool lSelectAreaActive =nil) Do not change the current Work Area/</li>
        /// <li>(bool lProcessConcurrency =nil) Process Record Concurrency/</li>
        /// </param>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "iRecords", "lSelectAreaActive", "lProcessConcurrency" })]
        public virtual __Usual RecordFilterSkip(params __Usual[] o)
        {
            // lOk starts false, so a mode other than 0 or 1 moves nothing and the method returns
            // false.
            bool lOk = false;
            uint uiArea = 0;
            int iFor;
            int iWhile;
            // iRecNo holds a saved record number in mode 1 and a one-based list position in mode
            // 0; starting at 0 means an empty list counts as "current record not found".
            int iRecNo = 0;
            int hb_Order;

            // areaRecNo carries the current record number into the search block used against the
            // per-order lists.
            var areaRecNo = new RecordFilterState();

            // Parameters
            int iParameters = o == null ? 0 : o.Length;
            // Arguments that are not passed become NIL; an empty lSelectAreaActive makes the
            // method select the server's own area itself.
            __Usual iRecords = iParameters < 1 ? __Usual._NIL : o[0]; // iRecords (parameter 1)
            __Usual lSelectAreaActive = iParameters < 2 ? __Usual._NIL : o[1]; // lSelectAreaActive (parameter 2)
            __Usual lProcessConcurrency = iParameters < 3 ? __Usual._NIL : o[2]; // lProcessConcurrency (parameter 3)

            try
            {
                if (XSharp.RT.Functions.Empty(lSelectAreaActive))
                {
                    // VoDbSelect returns the previously selected area in uiArea so that area can
                    // be restored before returning.
                    XSharp.RT.Functions.VoDbSelect(this.wWorkArea, out uiArea);
                }

                // In mode 1, aiRecordFilter holds record numbers to hide, and any record that
                // AScan finds in it is stepped over.
                if (this.iRecordFilterMode == 1)
                {
                    if (XSharp.RT.Functions.Empty(this.aiRecordFilter))
                    {
                        // With nothing to hide, the move is a plain skip of the requested count.
                        lOk = XSharp.RT.Functions.VoDbSkip((int)iRecords);
                    }
                    else
                    {
                        if (XSharp.__Usual.__InexactEquals(iRecords, 0))
                        {
                            // A skip of zero refreshes the current record, and the loop then moves
                            // forward until the pointer rests on an unlisted record or reaches end
                            // of file.
                            lOk = XSharp.RT.Functions.VoDbSkip(0);
                            while (lOk && !XSharp.RT.Functions.VoDbEof() && XSharp.RT.Functions.AScan(this.aiRecordFilter,
                                XSharp.RT.Functions.VoDbRecno()) != 0)
                            {
                                lOk = XSharp.RT.Functions.VoDbSkip(1);
                            }
                        }
                        else if (iRecords > 0)
                        {
                            // Each requested step skips at least one record and then continues
                            // past listed records; e.g. with records 3 and 4 listed, a skip of 1
                            // from record 2 passes 3 and 4 and lands on 5.
                            for (iWhile = (int)iRecords, iFor = 1; iFor <= iWhile; iFor++)
                            {
                                do
                                {
                                    lOk = XSharp.RT.Functions.VoDbSkip(1);
                                }
                                while (lOk && !XSharp.RT.Functions.VoDbEof() && XSharp.RT.Functions.AScan(this
                                    .aiRecordFilter, XSharp.RT.Functions.VoDbRecno()) != 0);
                            }
                        }
                        else
                        {
                            for (iWhile = (int)XSharp.RT.Functions.Abs(iRecords), iFor = 1; iFor <= iWhile; iFor++)
                            {
                                // The record number before each backward step is kept so the
                                // pointer can return to it.
                                iRecNo = (int)XSharp.RT.Functions.VoDbRecno();
                                lOk = XSharp.RT.Functions.VoDbSkip(-1);
                                // Listed records are walked over only when the first backward skip
                                // did not reach the beginning of file.
                                if (lOk && !XSharp.RT.Functions.VoDbBof())
                                {
                                    while (lOk && XSharp.RT.Functions.AScan(this.aiRecordFilter, XSharp.RT.Functions.VoDbRecno()) != 0)
                                    {
                                        if (!XSharp.RT.Functions.VoDbBof())
                                        {
                                            lOk = XSharp.RT.Functions.VoDbSkip(-1);
                                        }
                                        else
                                        {
                                            // If the walk reaches the top while still on a listed
                                            // record, the pointer goes back to the record saved
                                            // before this step, which is also stored in
                                            // iRecordFilterLastRecNo; any remaining outer steps
                                            // start again from there.
                                            XSharp.RT.Functions.VoDbGoto(iRecNo);
                                            this.iRecordFilterLastRecNo = (int)XSharp.RT.Functions.VoDbRecno();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (lOk)
                    {
                        // When an order is active and the move did not end at end of file, the
                        // scope is synced in the skip direction: -1 for a negative count, 1 for
                        // zero or a positive count.
                        if (!XSharp.RT.Functions.VoDbEof() && XSharp.RT.Functions.DbOrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_NUMBER) > 0)
                        {
                            this.RecordFilterOrderScopeSync(iRecords < 0 ? -1 : 1, true, false);
                        }
                    }
                }
                else if (this.iRecordFilterMode == 0)
                {
                    // Mode 0 visits only listed records and moves by position in the list:
                    // aiRecordFilter in natural order, or the list for the active order number
                    // otherwise.
                    hb_Order = (int)XSharp.RT.Functions.DbOrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_NUMBER);
                    if (hb_Order== 0)
                    {
                        if (!XSharp.RT.Functions.Empty(this.aiRecordFilter))
                        {
                            if (XSharp.RT.Functions.VoDbEof())
                            {
                                // At end of file the position is set one past the last entry, so a
                                // backward skip can start from the end; e.g. with 10 entries it
                                // becomes 11.
                                iRecNo = (int)XSharp.RT.Functions.ALen(this.aiRecordFilter) + 1;
                            }
                            else
                            {
                                areaRecNo.iRecNo = (int)XSharp.RT.Functions.VoDbRecno();
                                // AScan gives the one-based position of the current record, or 0
                                // when the record is not listed.
                                iRecNo = (int)XSharp.RT.Functions.AScan(this.aiRecordFilter, areaRecNo.iRecNo);
                            }
                        }

                        // A record outside the list, or an empty list, sends the area to end of
                        // file: the pointer goes to the last record and skips one past it.
                        if (iRecNo == 0)
                        {
                            XSharp.RT.Functions.VoDbGoBottom();
                            lOk = XSharp.RT.Functions.VoDbSkip(1);
                        }
                        else if (iRecords < 0 && iRecNo > 1)
                        {
                            // From here iRecords is the positive count still to move; the finally
                            // block writes it back to the caller.
                            iRecords = XSharp.RT.Functions.Abs(iRecords);
                            if (!XSharp.Core.Functions.SetDeleted())
                            {
                                // Without SET DELETED every entry counts, so the target is
                                // position iRecNo minus the count, clamped at 1; e.g. position 5
                                // skipping -3 goes to entry 2, and position 2 skipping -5 goes to
                                // entry 1. The trailing - 1 turns the position into a zero-based
                                // index.
                                lOk = XSharp.RT.Functions.VoDbGoto(this.aiRecordFilter[(int)(XSharp.RT.Functions.Max(1, (__Usual)iRecNo - iRecords)) - 1]);
                            }
                            else
                            {
                                // With SET DELETED on, each pass moves to the entry before the
                                // current position (one-based iRecNo - 1, hence the index iRecNo -
                                // 1 - 1), and the count drops only when that record is not
                                // deleted.
                                while (iRecords > 0 && iRecNo > 1)
                                {
                                    lOk = XSharp.RT.Functions.VoDbGoto(this.aiRecordFilter[iRecNo - 1 - 1]);
                                    if (!lOk)
                                    {
                                        break;
                                    }

                                    if (!XSharp.RT.Functions.VoDbDeleted())
                                    {
                                        iRecords = iRecords - 1;
                                    }

                                    iRecNo = iRecNo - 1;
                                }

                                // If the count is not used up by the time the first entry is
                                // reached, positioning falls back to RecordFilterGoTop.
                                if (iRecords > 0 && iRecNo <= 1)
                                {
                                    this.RecordFilterGoTop(true, false);
                                }
                            }
                        }
                        else if (iRecords > 0)
                        {
                            // A forward move past the last entry ends at end of file; e.g. with 10
                            // entries, position 8 plus 3 gives 11, so the area goes to EOF, while
                            // position 8 plus 2 lands on entry 10.
                            iWhile = (int)XSharp.RT.Functions.ALen(this.aiRecordFilter);
                            if (iRecNo + iRecords > iWhile)
                            {
                                XSharp.RT.Functions.VoDbGoBottom();
                                lOk = XSharp.RT.Functions.VoDbSkip(1);
                            }
                            else
                            {
                                if (!XSharp.Core.Functions.SetDeleted())
                                {
                                    lOk = XSharp.RT.Functions.VoDbGoto(this.aiRecordFilter[(int)(iRecNo + iRecords) - 1]);
                                }
                                else
                                {
                                    // This is the forward form of the deleted-record walk; if the
                                    // entries run out while some count remains, the pointer ends
                                    // at end of file.
                                    while (iRecords > 0 && iRecNo < iWhile)
                                    {
                                        lOk = XSharp.RT.Functions.VoDbGoto(this.aiRecordFilter[iRecNo + 1 - 1]);
                                        if (!lOk)
                                        {
                                            break;
                                        }

                                        if (!XSharp.RT.Functions.VoDbDeleted())
                                        {
                                            iRecords = iRecords - 1;
                                        }

                                        iRecNo = iRecNo + 1;
                                    }

                                    if (iRecords > 0 && iRecNo >= iWhile)
                                    {
                                        XSharp.RT.Functions.VoDbGoBottom();
                                        lOk = XSharp.RT.Functions.VoDbSkip(1);
                                    }
                                }
                            }
                        }
                        else if (iRecNo > (int)XSharp.RT.Functions.ALen(this.aiRecordFilter))
                        {
                            // A zero or negative skip that starts past the list, which happens at
                            // end of file, stays at end of file.
                            XSharp.RT.Functions.VoDbGoBottom();
                            lOk = XSharp.RT.Functions.VoDbSkip(1);
                        }
                        else
                        {
                            // Otherwise a zero skip, or a negative skip from the first entry, goes
                            // back to the entry at the current position.
                            lOk = XSharp.RT.Functions.VoDbGoto(this.aiRecordFilter[iRecNo - 1]);
                        }
                    }
                    else
                    {
                        // The list for the order is built on first use by RecordFilterOrderBuild.
                        // Each entry is an array whose first element is a record number, and the
                        // [.., .., 0] indexes below read that element.
                        if (!XSharp.RT.Functions.IsArray(this.auRecordFilterOrder[hb_Order- 1]))
                        {
                            this.RecordFilterOrderBuild(hb_Order, true);
                        }

                        if (!XSharp.RT.Functions.Empty(this.auRecordFilterOrder[hb_Order- 1]))
                        {
                            if (XSharp.RT.Functions.VoDbEof())
                            {
                                iRecNo = (int)XSharp.RT.Functions.ALen((__Array)this.auRecordFilterOrder[hb_Order- 1]) + 1;
                            }
                            else
                            {
                                areaRecNo.iRecNo = (int)XSharp.RT.Functions.VoDbRecno();
                                // The search block reads the record number through areaRecNo,
                                // which is set on the line above, because the block runs inside
                                // AScan.
                                iRecNo = (int)XSharp.RT.Functions.AScan((__Array)this.auRecordFilterOrder[hb_Order- 1], new CodeBlock(new Mapper<__Usual, __Usual>(areaRecNo.MatchRecordNumber), " {|auRecord| auRecord[1]=iRecNo}"));
                            }
                        }

                        if (iRecNo == 0)
                        {
                            XSharp.RT.Functions.VoDbGoBottom();
                            lOk = XSharp.RT.Functions.VoDbSkip(1);
                        }
                        else if (iRecords < 0 && iRecNo > 1)
                        {
                            iRecords = XSharp.RT.Functions.Abs(iRecords);
                            if (!XSharp.Core.Functions.SetDeleted())
                            {
                                // This uses the same clamped position arithmetic as the
                                // natural-order branch, but takes the record number from the
                                // entry's first element.
                                lOk = XSharp.RT.Functions.VoDbGoto(this.auRecordFilterOrder[hb_Order- 1, (int)(XSharp.RT.Functions.Max(1, (__Usual)iRecNo - iRecords)) - 1, 0]);
                            }
                            else
                            {
                                while (iRecords > 0 && iRecNo > 1)
                                {
                                    lOk = XSharp.RT.Functions.VoDbGoto(this.auRecordFilterOrder[hb_Order- 1, iRecNo - 1 - 1, 0]);
                                    if (!lOk)
                                    {
                                        break;
                                    }

                                    if (!XSharp.RT.Functions.VoDbDeleted())
                                    {
                                        iRecords = iRecords - 1;
                                    }

                                    iRecNo = iRecNo - 1;
                                }

                                if (iRecords > 0 && iRecNo <= 1)
                                {
                                    // Unlike the natural-order branch, the result of
                                    // RecordFilterGoTop, or of the backward scope sync, becomes
                                    // the return value here.
                                    lOk = (bool)this.RecordFilterGoTop(true, false);
                                }
                                else
                                {
                                    lOk = (bool)this.RecordFilterOrderScopeSync(-1, true, false);
                                }
                            }
                        }
                        else if (iRecords > 0)
                        {
                            iWhile = (int)XSharp.RT.Functions.ALen((__Array)this.auRecordFilterOrder[hb_Order- 1]);
                            if (iRecNo + iRecords > iWhile)
                            {
                                XSharp.RT.Functions.VoDbGoBottom();
                                lOk = XSharp.RT.Functions.VoDbSkip(1);
                            }
                            else
                            {
                                if (!XSharp.Core.Functions.SetDeleted())
                                {
                                    // After a direct jump the scope is synced forward, and a
                                    // failed sync makes the whole skip fail.
                                    lOk = XSharp.RT.Functions.VoDbGoto(this.auRecordFilterOrder[hb_Order- 1, (int)(iRecNo + iRecords) - 1, 0]);
                                    if (lOk)
                                    {
                                        lOk = (bool)this.RecordFilterOrderScopeSync(1, false, false);
                                    }
                                }
                                else
                                {
                                    while (iRecords > 0 && iRecNo < iWhile)
                                    {
                                        lOk = XSharp.RT.Functions.VoDbGoto(this.auRecordFilterOrder[hb_Order- 1, iRecNo + 1 - 1, 0]);
                                        if (!lOk)
                                        {
                                            break;
                                        }

                                        if (!XSharp.RT.Functions.VoDbDeleted())
                                        {
                                            iRecords = iRecords - 1;
                                        }

                                        iRecNo = iRecNo + 1;
                                    }

                                    if (iRecords > 0 && iRecNo >= iWhile)
                                    {
                                        XSharp.RT.Functions.VoDbGoBottom();
                                        lOk = XSharp.RT.Functions.VoDbSkip(1);
                                    }
                                    else
                                    {
                                        lOk = (bool)this.RecordFilterOrderScopeSync(1, false, false);
                                    }
                                }
                            }
                        }
                        else if (iRecNo > (int)XSharp.RT.Functions.ALen((__Array)this.auRecordFilterOrder[hb_Order- 1]))
                        {
                            XSharp.RT.Functions.VoDbGoBottom();
                            lOk = XSharp.RT.Functions.VoDbSkip(1);
                        }
                        else
                        {
                            // A zero skip re-reads the entry at the current position and then
                            // syncs the scope forward.
                            lOk = XSharp.RT.Functions.VoDbGoto(this.auRecordFilterOrder[hb_Order- 1, iRecNo - 1, 0]);
                            if (lOk)
                            {
                                lOk = (bool)this.RecordFilterOrderScopeSync(1, false, false);
                            }
                        }
                    }
                }

                // Concurrency handling runs only when it is requested. It can only turn a success
                // into a failure, and it also runs after a failed move.
                if (!XSharp.RT.Functions.Empty(lProcessConcurrency) && !this.__ProcessConcurrency(false))
                {
                    lOk = false;
                }

                if (XSharp.RT.Functions.Empty(lSelectAreaActive))
                {
                    // Restores the earlier area; this is skipped when the caller kept its own
                    // area, in which case uiArea was never filled.
                    solsaVex.Functions.bdbRestoreSelect(uiArea);
                }
            }
            finally
            {
                if (iParameters >= 1)
                {
                    // The finally block updates the argument array, so the caller's first argument
                    // holds iRecords as this method left it, e.g. the absolute count, or the steps
                    // not taken when deleted records were skipped.
                    o[0] = iRecords;
                }
            }

            return lOk;
        }


        /// <param name="o">(none)</param>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual RecordFlush(params __Usual[] o)
        {
            bool lOk;
            __Usual uValue = default(__Usual);
            bool lLocked = false;
            __Array auField;
            uint uiArea;
            int iArea;
            uint uiField;
            uint uiFields;
            bool lFilterFieldRefreshNotify;
            __Array auFilterField;
            string cFilterField = "";
            string cFilterChar = "";
            uint uiFilterFieldAt;
            uint uiFilterFieldLen;

            // field carries the field name into the search block, in the same way areaRecNo does
            // for RecordFilterSkip.
            var field = new FieldSearchFilter();
            field.cField = "";

            lOk = true;
            this.lErrorFlag = false;
            // Selects the server's area; uiArea keeps the earlier area for the restore at the end.
            XSharp.RT.Functions.VoDbSelect(this.wWorkArea, out uiArea);
            // iArea holds the current record number, which every RecordInfo and lock call below
            // receives.
            iArea = (int)XSharp.RT.Functions.VoDbRecno();
            // If query 6001 is false, flags 6005 and 6003 are cleared for this record and nothing
            // is written.
            if ((bool)!this.RecordInfo(6001))
            {
                this.RecordInfo(6005, iArea, false);
                this.RecordInfo(6003, iArea, false);
            }
            else if ((bool)!this.RecordInfo(6004, iArea))
            {
                // Query 6002 returns the buffered values as an array indexed by field position;
                // fields whose entry is NIL are left untouched.
                auField = (__Array)this.RecordInfo(6002, iArea);
                if (!XSharp.RT.Functions.Empty(auField))
                {
                    // When 6005 is set, the values go to a newly appended record; VoDbAppend(true)
                    // releases existing locks before appending.
                    if ((bool)this.RecordInfo(6005, iArea))
                    {
                        lOk = XSharp.RT.Functions.VoDbAppend(true);
                    }

                    if (lOk)
                    {
                        // A file lock covers the record, so the record lock is checked and taken
                        // only when no file lock is held; lLocked is true only when this method
                        // took the lock, and only then does it release it.
                        XSharp.RT.Functions.VoDbInfo((uint)XSharp.RDD.Enums.DbInfo.DBI_ISFLOCK, ref uValue);
                        if ((bool)!uValue)
                        {
                            XSharp.RT.Functions.VoDbRecordInfo((uint)XSharp.RDD.Enums.DbRecordInfo.DBRI_LOCKED, iArea, ref uValue);
                            if ((bool)!uValue)
                            {
                                lLocked = XSharp.RT.Functions.VoDbRlock(iArea);
                            }
                        }

                        // uValue holds the file-lock state, or the record-lock state when no file
                        // lock is held; if neither is set and no lock was obtained, nothing is
                        // written.
                        if ((bool)!uValue && !lLocked)
                        {
                            lOk = false;
                        }
                        else
                        {
                            // Collects the active order's key and condition expressions, when an
                            // order is active, and the filter expression, to find out whether a
                            // written field affects what the server shows.
                            auFilterField = new __Array(new __Usual[0]);
                            if (XSharp.RT.Functions.IndexOrd() > 0)
                            {
                                XSharp.RT.Functions.AAdd(auFilterField,
                                    XSharp.RT.Functions.DbOrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_EXPRESSION));
                                XSharp.RT.Functions
                                    .AAdd(auFilterField, XSharp.RT.Functions.DbOrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_CONDITION));
                            }

                            XSharp.RT.Functions.AAdd(auFilterField, XSharp.RT.Functions.VoDbFilter());
                            for (uiFields = XSharp.RT.Functions.ALen(auFilterField), uiField = 1;
                                uiField <= uiFields; uiField++)
                            {
                                // Each expression is upper-cased, and every listed operator,
                                // bracket, quote or punctuation character is replaced by "~"; e.g.
                                // "CUST->NAME" becomes "CUST~~NAME".
                                cFilterField = XSharp.Core.Functions.Upper((string)auFilterField[(int)uiField - 1]);
                                for (uiFilterFieldLen = XSharp.Core.Functions.SLen(cFilterField), uiFilterFieldAt = 1; uiFilterFieldAt <= uiFilterFieldLen; uiFilterFieldAt++)
                                {
                                    cFilterChar = XSharp.Core.Functions.CharPos(cFilterField, uiFilterFieldAt);
                                    if (XSharp.Core.Functions.Instr(cFilterChar, "()[]+-*\\,.:$%#!<>='\""))
                                    {
                                        cFilterField = XSharp.Core.Functions.Stuff(cFilterField, uiFilterFieldAt, 1, "~");
                                    }
                                }

                                auFilterField[(int)uiField - 1] = cFilterField;
                            }

                            lFilterFieldRefreshNotify = false;
                            // A failed field write makes the result false but does not stop the
                            // remaining fields from being written.
                            for (uiFields = XSharp.RT.Functions.ALen(auField), uiField = 1; uiField <= uiFields; uiField++)
                            {
                                if (!XSharp.RT.Functions.IsNil(auField[(int)uiField - 1]))
                                {
                                    if (!XSharp.RT.Functions.VoDbFieldPut(uiField, auField[(int)uiField - 1]))
                                    {
                                        lOk = false;
                                    }
                                    else if (!lFilterFieldRefreshNotify && !XSharp.RT.Functions.Empty(auFilterField))
                                    {
                                        field.cField = XSharp.RT.Functions.FieldName(uiField);
                                        // The field name is searched as a substring of each masked
                                        // expression; one match sets the flag, after which later
                                        // fields are no longer searched.
                                        if (XSharp.RT.Functions.AScan(auFilterField, new CodeBlock(new Mapper<__Usual, __Usual>(field.MatchesSearch), " {|cExpression| At(cField, cExpression)>0}")) != 0)
                                        {
                                            lFilterFieldRefreshNotify = true;
                                        }
                                    }
                                }
                            }

                            // Clears the buffered values once they have been written.
                            this.RecordInfo(6002, iArea, (__Array)null);
                            if (lLocked)
                            {
                                XSharp.RT.Functions.VoDbUnlock(iArea);
                            }

                            // Notify(-1) is sent only when a written field appears in an order or
                            // filter expression.
                            if (lFilterFieldRefreshNotify)
                            {
                                ((VO.DataServer)this).Notify(-1);
                            }

                            // RecordFilterOrderUpdate(true) runs after every completed write pass,
                            // after the values have been written and any lock taken here has been
                            // released.
                            this.RecordFilterOrderUpdate(true);
                        }
                    }
                }

                // This runs whenever query 6004 was false, including after a failed append or
                // lock; in those cases the buffered values in 6002 stay in place.
                this.RecordInfo(6005, iArea, false);
            }

            // The earlier area is restored on every path through the method.
            solsaVex.Functions.bdbRestoreSelect(uiArea);

            return lOk;
        }
    }

}
