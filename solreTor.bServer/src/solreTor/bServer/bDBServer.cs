/*
 * Extends VO.DbServer so that navigation state, record counts and field access take account of
 * four added layers: a record-number filter array, a selective relation held in bDSSelection,
 * optional skip and go-top/go-bottom blocks, and a per-record buffer reached through RecordInfo.
 * BoF, EoF and RecCount check these layers in a fixed order before falling back to the base
 * server. When RecordInfo(6001) is true, FIELDGET and FIELDPUT read and write the buffer array for
 * the current record rather than the table, and Append only moves to the phantom record.
 * RecordFlush is called on Close, Commit, buffer-flush notification and finalisation.
 */
using System;
using System.Linq;
using XSharp;
using static XSharp.RT.Functions;
using static solsaVex.Functions;

namespace solreTor.bServer
{
    public partial class bDBServer : VO.DbServer
    {
        /// <summary>
        /// Set by __AcceptSelectiveRelation and cleared on Close; while non-null, BoF and EoF come
        /// from its Status and RecCount counts only keys equal to its SelectionValue.
        /// </summary>
        protected bDSSelection oSelection;
        /// <summary>
        /// Replaced with an empty array whenever relations are no longer active;
        /// __ClearChildRelation removes single entries by matching the element at
        /// DBRELI_CHILDSERVER.
        /// </summary>
        protected __Array auRelation;
        /// <summary>
        /// Close replaces elements 1 and 2 with fresh empty arrays after flushing.
        /// </summary>
        protected __Array auRecord;
        protected __Array auProperty;
        protected Int32 iRecordFilterMode;
        protected UInt32 iRecordFilterFlags;
        /// <summary>
        /// Record-number filter; null means no filter is active, and assignment stores a clone of
        /// the caller's array.
        /// </summary>
        protected __Array aiRecordFilter;
        protected __Array auRecordFilterOrder;
        protected __Array auRecordFilterOrderChange;
        /// <summary>
        /// Record number at which BoF reports true while a filter is active; reset to 0 on every
        /// filter change.
        /// </summary>
        protected Int32 iRecordFilterLastRecNo;
        protected __Usual uSBSkip, uSBGoTop, uSBGoBottom;
        /// <summary>
        /// Reported as BoF whenever a skip block is set and no record filter is active; cleared
        /// when SkipBlock is assigned or an append succeeds.
        /// </summary>
        protected Boolean BoFAfterSkip;

        //Properties
        public override __Usual BoF
        {
            get
            {
                Boolean lReturn;

                // Order matters: RecordInfo(6005) forces false ahead of every other source, then
                // the filter array, then the skip block, then the selection status, and only then
                // the base server.
                if ((Boolean)RecordInfo(6005))
                    lReturn = false;
                else if (this.aiRecordFilter != null)
                    lReturn = __Usual.__InexactEquals(iRecordFilterLastRecNo, this.RecNo);
                else if (!Empty(uSBSkip))
                    lReturn = BoFAfterSkip;
                else if (this.oSelection != null)
                    lReturn = InList(oSelection.Status, -1, -2);
                else
                    lReturn = (Boolean)base.BoF;

                return lReturn;
            }
        }

        public virtual __Usual Children
        {
            get { return aRelationChildren; }
        }

        public override __Usual Deleted
        {
            get
            {
                Boolean lReturn;

                // Reports false when RecordInfo(6006) is set or the server is at EoF, so a phantom
                // record never shows as deleted.
                if ((Boolean)RecordInfo(6006))
                    lReturn = false;
                else if ((Boolean)this.EoF)
                    lReturn = false;
                else
                    lReturn = (Boolean)base.Deleted;

                return lReturn;
            }
        }

        public override __Usual EoF
        {
            get
            {
                Boolean lReturn;

                if ((Boolean)RecordInfo(6005))
                    lReturn = false;
                else if (this.oSelection != null)
                    lReturn = InList(oSelection.Status, 1, -2);
                else
                    lReturn = (Boolean)base.EoF;

                return lReturn;
            }
        }

        public virtual __Usual GoBottomBlock
        {
            get { return uSBGoBottom; }
            set
            {
                __Usual xValue = value;
                // A string such as "Server:Foo()" is compiled as "{|Server| Server:Foo()}"; any
                // other value is stored unchanged.
                if (IsString(xValue))
                    uSBGoBottom = Evaluate((String)("{|Server| " + xValue + "}"));
                else
                    uSBGoBottom = xValue;
            }
        }

        public virtual __Usual GoTopBlock
        {
            get { return uSBGoTop;}
            set
            {
                __Usual xValue = value;
                // Same compilation rule as GoBottomBlock, with the single parameter Server.
                if (IsString(xValue))
                    uSBGoTop = Evaluate((String)("{|Server| " + xValue + "}"));
                else
                    uSBGoTop = xValue;
            }
        }

        public override __Usual LastRec
        {
            get
            {
                Int32 iLastRec = (Int32)base.LastRec;
                // Adds RecordInfo(6007) to the physical count, e.g. base 100 plus 2 gives 102.
                iLastRec = (Int32)(iLastRec + RecordInfo(6007));
                return iLastRec;
            }
        }

        public override __Usual RecCount
        {
            get
            {
                UInt32 iCount = 0;
                UInt32 iLast = 0;
                UInt32 wWA;
                UInt32 iRecNo;
                UInt32 iPosition;

                // The filter array takes precedence over the selection; with neither, the base
                // count is used, and every branch adds RecordInfo(6007) at the end.
                if (!Empty(aiRecordFilter))
                    iCount = (UInt32)RecordFilterRecCount(false);
                else if (this.oSelection == null)
                    iCount = (UInt32)base.RecCount;
                else
                {
                    // Selects this server's work area and saves the record number, because the
                    // counting below moves the record pointer.
                    VoDbSelect(wWorkArea, out wWA);
                    iRecNo = VoDbRecno();
                    // Soft seek to the first key equal to SelectionValue; if nothing matches,
                    // iCount stays 0.
                    VoDbSeek(oSelection.SelectionValue, true);
                    if (VoDbFound())
                    {
                        // Large tables walk records; smaller ones subtract order positions.
                        if (VoDbLastRec() > 1000)
                        {
                            iPosition = VoDbRecno();
                            // The record bdbSeek lands on is taken as the stop record iLast before
                            // returning to the first match.
                            if (bdbSeek(oSelection.SelectionValue, false, true))
                            {
                                iLast = VoDbRecno();
                                VoDbGoto(iPosition);
                                iCount = 1;
                                // Starting from the current record, the while block stops on
                                // reaching iLast without counting it, and iCount starts at 1 so
                                // iLast is still counted: matches at three records give 1 + 2 = 3.
                                VoDbEval(new __Usual((object)new CodeBlock2(new Producer<__Usual>(() => iCount += 1), "{|| iCount += 1}")),
                                    __Usual._NIL,
                                    new __Usual((object)new CodeBlock2(new Producer<__Usual>(() => VoDbRecno() != iLast), " {|| VODBRecNo()<>iLast}")),
                                    __Usual._NIL, __Usual._NIL, true);
                            }
                        }
                        else
                        {
                            iPosition = (UInt32)DbOrderInfo(DBOI_POSITION, __Usual._NIL, 0);
                            if (bdbSeek(oSelection.SelectionValue, false, true))
                            {
                                iLast = (UInt32)DbOrderInfo(DBOI_POSITION, __Usual._NIL, 0);
                                // Inclusive span of order positions, e.g. positions 5 and 8 give
                                // 4; checked arithmetic throws if iLast is below iPosition.
                                iCount = checked(iLast - iPosition + 1);
                            }
                        }
                    }
                    // Restores the saved record and previous work area on every selection path,
                    // found or not.
                    VoDbGoto(iRecNo);
                    solsaVex.Functions.bdbRestoreSelect(wWA);
                }

                iCount = (UInt32)(iCount + RecordInfo(6007));
                return iCount;
            }
        }

        public virtual __Usual RecordFilter
        {
            get { return aiRecordFilter;}
            set
            {
                __Usual xValue = value;
                // Nothing changes unless Notify(2) returns true; Notify(10) follows every accepted
                // change.
                if (Notify(2))
                {
                    UInt32 wWA;
                    // Assigning NULL_ARRAY removes the filter and order data and moves to the top
                    // of the unfiltered table.
                    if (__Usual.__InexactEquals(xValue, (__Array)null))
                    {
                        VoDbSelect(wWorkArea, out wWA);

                        aiRecordFilter = null;
                        auRecordFilterOrder = null;
                        iRecordFilterLastRecNo = 0;
                        VoDbGoTop();

                        solsaVex.Functions.bdbRestoreSelect(wWA);
                    }
                    else
                    {
                        UInt32 iOrder;
                        UInt32 iOrderFilter;

                        // Only modes 1 and 0 rebuild the filter; any other mode leaves it
                        // unchanged but still sends Notify(10).
                        if (iRecordFilterMode == 1)
                        {
                            VoDbSelect(wWorkArea, out wWA);

                            iOrderFilter = (UInt32)DbOrderInfo(44);

                            aiRecordFilter = AClone((__Array)xValue);
                            // Flag bit 1 sorts the cloned record numbers and bit 2 calls
                            // RecordFilterRemoveDuplicateRecNo, in that order.
                            if ((iRecordFilterFlags & 1) != 0)
                                ASort(aiRecordFilter, __Usual._NIL, __Usual._NIL, __Usual._NIL);
                            if ((iRecordFilterFlags & 2) != 0)
                                RecordFilterRemoveDuplicateRecNo();
                            // Sized from the value returned by DbOrderInfo(44).
                            auRecordFilterOrder = ArrayCreate(iOrderFilter);
                            iRecordFilterLastRecNo = 0;
                            RecordFilterGoTop(true, false);
                            this.__ProcessConcurrency(false);

                            solsaVex.Functions.bdbRestoreSelect(wWA);
                        }
                        else if (iRecordFilterMode == 0)
                        {
                            VoDbSelect(wWorkArea, out wWA);

                            iOrderFilter = (UInt32)DbOrderInfo(44);
                            iOrder = (UInt32)DbOrderInfo(DBOI_NUMBER);

                            aiRecordFilter = AClone((__Array)xValue);
                            if ((iRecordFilterFlags & 1) != 0)
                                ASort(aiRecordFilter, __Usual._NIL, __Usual._NIL, __Usual._NIL);
                            if ((iRecordFilterFlags & 2) != 0)
                                RecordFilterRemoveDuplicateRecNo();
                            auRecordFilterOrder = ArrayCreate(iOrderFilter);
                            iRecordFilterLastRecNo = 0;
                            // An empty filter parks the pointer on the record after the last one
                            // and stores that number, so BoF, which compares it with RecNo,
                            // reports true right away.
                            if (ALen(aiRecordFilter) == 0)
                            {
                                VoDbGoBottom();
                                VoDbSkip(1);
                                iRecordFilterLastRecNo = (Int32)VoDbRecno();
                            }
                            else if (iOrderFilter == 0)
                                RecordFilterGoTop(true, false);
                            else if (iOrder == 0)
                                RecordFilterGoTop(true, false);
                            else if ((Boolean)RecordFilterOrderBuild(iOrder, true))
                                RecordFilterGoTop(true, false);
                            this.__ProcessConcurrency(false);

                            solsaVex.Functions.bdbRestoreSelect(wWA);
                        }
                    }

                    Notify(10);
                }
            }
        }

        public virtual __Usual RecordFilterFlags
        {
            get { return iRecordFilterFlags;}
            set
            {
                __Usual xValue = value;
                // The bits are applied only on the next RecordFilter assignment; an existing
                // filter is not re-sorted.
                iRecordFilterFlags = xValue;
            }
        }

        public virtual __Usual RecordFilterMode
        {
            get { return  iRecordFilterMode;}
            set
            {
                __Usual xValue = value;

                iRecordFilterMode = xValue;
                // Changing the mode with an active filter restarts at its top and sends Notify(10)
                // without rebuilding the array.
                if (!Empty(aiRecordFilter))
                {
                    iRecordFilterLastRecNo = 0;
                    RecordFilterGoTop(false, true);
                    Notify(10);

                }
            }
        }

        public virtual __Usual SkipBlock
        {
            get { return uSBSkip;}
            set
            {
                __Usual xValue = value;

                // A string is compiled as a block taking Server and SkipCount.
                if (IsString(xValue))
                    uSBSkip = Evaluate((String)("{|Server, SkipCount| " + xValue + "}"));
                else
                    uSBSkip = xValue;
                // Any new skip block starts with BoF false.
                BoFAfterSkip = false;
            }
        }

        ~bDBServer()
        {
            // Flushes pending buffered data if the table is still open when the object is
            // finalised.
            if ((Boolean)Used)
                RecordFlush();
        }


        //Internal functions
        public override void __AcceptSelectiveRelation(VO.DbServer oDBParent, UInt32 wParentWorkArea, __Usual cbRelation)
        {
            // Built from this server, its current order expression, the parent and the relation
            // block before the base registers the relation.
            oSelection = new bDSSelection(new __Usual((object)this), this.OrderInfo(DBOI_EXPRESSION), new __Usual((object)oDBParent), cbRelation);
            base.__AcceptSelectiveRelation(oDBParent, wParentWorkArea, cbRelation);
        }

        public override void __ClearChildRelation(VO.DbServer oChild)
        {
            UInt32 xRelationENum;

            base.__ClearChildRelation(oChild);
            if (!lRelationsActive)
                auRelation = new __Array();
            else
            {
                // AScan finds the first entry whose child-server element equals oChild; only that
                // entry is removed.
                xRelationENum = AScan(auRelation, new __Usual((object)new CodeBlock(
                    new Mapper<__Usual, __Usual>(uRelation => ((__Array)uRelation)[(Int32)DBRELI_CHILDSERVER - 1] == new __Usual((object)oChild)),
                    " {|auRelation| auRelation[DBRELI_CHILDSERVER]=oChild}")));
                if (xRelationENum != 0)
                {
                    ADel(auRelation, xRelationENum);
                    // ADel shifts later entries up and leaves a NIL at the end, which ASize then
                    // drops.
                    ASize(auRelation, ALen(auRelation) - 0x1);
                }
            }
        }

        public override void __NotifyBufferFlush()
        {
            // This server's buffer is flushed before the base server's flush handling runs.
            RecordFlush();
            base.__NotifyBufferFlush();
        }           

        public override void __OptimisticFlush()
        {
            base.__OptimisticFlush();
            // When RecordInfo(6001) is false, resets RecordInfo(6003) and updates the filter order
            // data after the base flush.
            if (!(Boolean)RecordInfo(6001))
            {
                RecordInfo(6003, __Usual._NIL, false);
                RecordFilterOrderUpdate(true);
            }
        }


        //Methods
        [XSharp.Internal.ClipperCallingConvention(new string[] { "lReleaseLocks" })]
        public override __Usual Append(params __Usual[] oPar)
        {
            Int32 iPar = oPar != null ? oPar.Length : 0;
            __Usual xLocks = iPar >= 1 ? oPar[0] : __Usual._NIL;
            
            lErrorFlag = false;
            Boolean lReturn = false;

            // With RecordInfo(6001) set, no record is added to the table: the pointer moves to the
            // phantom record and RecordInfo flags 6005 and 6002 are set before Notify(7).
            if ((Boolean)RecordInfo(6001))
            {
                UInt32 wWA;

                if (Notify(2))
                {
                    VoDbSelect(wWorkArea, out wWA);
                    VoDbGoBottom();
                    VoDbSkip(1);
                    solsaVex.Functions.bdbRestoreSelect(wWA);
                    RecordInfo(6005, __Usual._NIL, true);
                    RecordInfo(6002, __Usual._NIL, true);

                    Notify(7);
                    lReturn = true;
                }                
            }
            else
            {
                // The lReleaseLocks argument is passed through only on the direct-table path.
                if ((Boolean)base.Append(xLocks))
                {
                    RecordInfo(6005, __Usual._NIL, true);
                    lReturn = true;
                }
            }

            if (lReturn)
            {
                // A successful append clears BoFAfterSkip so BoF from the skip-block branch no
                // longer reports true.
                if (!Empty(uSBSkip))
                    BoFAfterSkip = false;
            }
            return lReturn;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uOrder", "cIndexFileName" })]
        public override __Usual ClearIndex(params __Usual[] oPar)
        {
            Int32 iPar = oPar != null ? oPar.Length : 0;
            __Usual xOrder = iPar >= 1 ? oPar[0] : __Usual._NIL;
            __Usual xIndexFile = iPar >= 2 ? oPar[1] : __Usual._NIL;

            lErrorFlag = false;
            Boolean lReturn = false;

            // With a filter, the index is cleared through RecordFilterClearIndex and the current
            // RecNo is kept as the filter's BoF record.
            if (this.aiRecordFilter == null)
                lReturn = (Boolean)base.ClearIndex(xOrder, xIndexFile);
            else
            {
                if (Notify(2))
                {
                    iRecordFilterLastRecNo = (Int32)this.RecNo;
                    lReturn = (Boolean)RecordFilterClearIndex(xOrder, xIndexFile, false, true);
                    if (lReturn)
                        Notify(10);
                }
            }

            return lReturn;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual ClearRelation(params __Usual[] oPar)
        {

            Boolean lReturn = (Boolean)base.ClearRelation();
            // The relation list is discarded only if the base left no relations active.
            if (!lRelationsActive)
                auRelation = new __Array();
            return lReturn;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual Close(params __Usual[] oPar)
        {
            // Flushed before the buffer arrays are replaced; with a selection, the parent is told
            // through __ClearChildRelation to drop this child, then the link is cleared.
            RecordFlush();
            auRecord[1] = new __Array();
            auRecord[2] = new __Array();
            if (this.oSelection != null)
            {
                __InternalSend(new __Usual((object)oSelection.SelectionServer), "__ClearChildRelation", new __Usual((object)this));
                oSelection = null;
            }
            return base.Close();
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual Commit(params __Usual[] oPar)
        {
            RecordFlush();
            return base.Commit();
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uForBlock", "uWhileBlock", "uScope" })]
        public override __Usual Delete(params __Usual[] oPar)
        {
            Int32 iPar = oPar != null ? oPar.Length : 0;
            __Usual xFor = iPar >= 1 ? oPar[0] : __Usual._NIL;
            __Usual xWhile = iPar >= 2 ? oPar[1] : __Usual._NIL;
            __Usual xScope = iPar >= 3 ? oPar[2] : __Usual._NIL;

            lErrorFlag = false;
            Boolean lReturn = false;

            // Only a plain Delete with no for, while or scope arguments and RecordInfo(6006) set
            // uses the buffered path, which clears flags 6004 and 6005 and the buffer entry
            // instead of deleting a table record.
            if (IsNil(xFor) && IsNil(xWhile) && IsNil(xScope) && 
                (Boolean)RecordInfo(6006))
            {
                if (Notify(2, false))
                {
                    RecordInfo(6004, __Usual._NIL, false);
                    RecordInfo(6005, __Usual._NIL, false);
                    RecordInfo(6002, __Usual._NIL, (__Array)null);

                    // SetDeleted is forced true only while Notify(6) runs, then restored to false.
                    if (!XSharp.Core.Functions.SetDeleted())
                    {
                        XSharp.Core.Functions.SetDeleted(true);
                        Notify(6);
                        XSharp.Core.Functions.SetDeleted(false);
                    }
                    else
                        Notify(6);
                    // GoBottom leaves the pointer on the last visible record after the discard.
                    GoBottom();

                    lReturn = true;
                }
            } 
            else 
            {
                lReturn = (Boolean)base.Delete(xFor, xWhile, xScope);
                if (lReturn)
                {
                    // Only a scope-free delete clears RecordInfo(6005).
                    if (IsNil(xFor) && IsNil(xWhile) && IsNil(xScope))
                        RecordInfo(6005, __Usual._NIL, false);
                }
            }
            return lReturn;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual DeleteAll(params __Usual[] oPar)
        {
            Boolean lReturn = false;
            if (Notify(2, __Usual._NIL, false))
            {
                // RecordInfo(16008) runs before the delete; notifications are suspended around
                // base.DeleteAll so clients get one Notify(10) at the end.
                RecordInfo(16008);
                SuspendNotification();
                lReturn = (Boolean)base.DeleteAll();
                ResetNotification();
                if (lReturn)
                    Notify(10);
            }
            return lReturn;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FIELDGET(params __Usual[] oPar)
        {
            Int32 iPar = oPar != null ? oPar.Length : 0;
            __Usual xField = iPar >= 1 ? oPar[0] : __Usual._NIL;

            lErrorFlag = false;
            __Usual uReturn = __Usual._NIL;

            if (!(Boolean)RecordInfo(6001))
                uReturn = base.FIELDGET(xField);
            else
            {
                UInt32 wField;
                Int32 iRecord;
                __Array aRecordNew;

                // Accepts a field number or name; if FieldPos returns 0, the result stays NIL.
                if (IsNumeric(xField))
                    wField = xField;
                else
                    wField = (UInt32)this.FieldPos(xField);
                if (wField != 0)
                {
                    iRecord = (Int32)this.RecNo;
                    aRecordNew = (__Array)RecordInfo(6002, iRecord);
                    // Falls back to the table value when the record has no buffer array or the
                    // field's slot is NIL, so only edited fields come from the buffer.
                    if (Empty(aRecordNew) || IsNil(aRecordNew[(Int32)wField - 1]))
                        uReturn = base.FIELDGET(xField);
                    else
                        uReturn = aRecordNew[(Int32)wField - 1];
                }
            }

            return uReturn;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public override __Usual FIELDPUT(params __Usual[] oPar)
        {
            Int32 iPar = oPar != null ? oPar.Length : 0;
            __Usual xField = iPar >= 1 ? oPar[0] : __Usual._NIL;
            __Usual xValue = iPar >= 2 ? oPar[1] : __Usual._NIL;

            __Usual uReturnValue = __Usual._NIL;

            try
            {
                lErrorFlag = false;
                // The direct-table path writes through the base server and then sets
                // RecordInfo(6003) to true.
                if (!(Boolean)RecordInfo(6001))
                {
                    uReturnValue = base.FIELDPUT(xField, xValue);

                    RecordInfo(6003, __Usual._NIL, true);
                }
                else
                {
                    UInt32 wField;
                    Int32 iRecord;
                    __Array aRecordNew;
                    String cTypeServer="";

                    if (IsNumeric(xField))
                        wField = xField;
                    else
                        wField = (UInt32)this.FieldPos(xField);

                    if (wField != 0)
                    {
                        cTypeServer = FieldInfo(DBS_TYPE, wField);
                        // Character values are padded or cut to the field length, e.g. length 5
                        // turns "ab" into "ab   " and "abcdefg" into "abcde".
                        if ((cTypeServer == "C") && IsString(xValue))
                        {
                            int iSize = FieldInfo(DBS_LEN, wField);
                            xValue = (String)xValue + XSharp.Core.Functions.Space((UInt32)iSize);
                            xValue = XSharp.Core.Functions.Left((String)xValue, (UInt32)iSize);
                        }
                        else if ((cTypeServer == "N") && IsNumeric(xValue))
                        {
                            int iSize = FieldInfo(DBS_LEN, wField);
                            int iDec = FieldInfo(DBS_DEC, wField);

                            // Numbers for fields with decimals go through FloatFormat with the
                            // field's length and decimals; otherwise they are rounded to whole
                            // numbers, e.g. 2.6 becomes 3.
                            if (iDec > 0)
                                xValue = FloatFormat((__Float)xValue, iSize, iDec);
                            else
                                xValue = Round(xValue,  0);
                        }

                        iRecord = (Int32)this.RecNo;
                        // RecordInfo(6002, record, true) supplies the current record's buffer
                        // array, and the value is stored in slot field minus one.
                        aRecordNew = (__Array)RecordInfo(6002, iRecord, true);
                        aRecordNew[(Int32)wField - 1] = xValue;

                        uReturnValue = xValue;

                        // With an active filter, RecordFilterFieldPut also receives the new value.
                        if (aiRecordFilter != null)
                            RecordFilterFieldPut(xField, xValue, false);

                        // Notify(-1) receives the field symbol.
                        Notify(-1, FieldSym(wField));
                    }
                }

                return uReturnValue;
            }
            finally
            {
                // Even if an exception is thrown, the padded or rounded value is written back into
                // the argument array.
                if (iPar >= 2)
                    oPar[1] = xValue;
            }
        }

        
    }
}
