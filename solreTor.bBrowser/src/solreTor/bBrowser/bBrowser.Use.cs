/*
 * Binds a data server to the browser, or only detaches the current one. Use first closes any
 * pending edit, then lets the old server go and destroys the old columns and cached state. With a
 * new server it probes the server's class and members into iFlags bits and derives symServerType.
 * It then measures the record scope inside a saved and restored record position, builds and opens
 * columns, and places the current row. Finally it refreshes scrollbars and selection and registers
 * as the server's client; it returns false only when a pending edit cannot be closed, otherwise
 * true.
 */
using XSharp;
using XSharp.RT;
using VO;
using static XSharp.RT.Functions;

#pragma warning disable 1591

namespace solreTor.bBrowser
{
    public unsafe partial class bBrowser : VO.CustomControl
    {
        /// <summary>
        /// Callers pass up to four positional arguments, read below as server, fields, columns to
        /// open and formats; any argument not supplied becomes NIL.
        /// </summary>
        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oServer", "auField", "auOpen", "auFormat" })]
        public virtual __Usual Use(params __Usual[] h)
        {
            // A null argument array counts as zero arguments, so every argument is NIL and the
            // call only detaches the current server.
            int p = h == null ? 0 : h.Length;
            __Usual uServer = p < 1 ? __Usual._NIL : h[0];
            __Usual auField = p < 2 ? __Usual._NIL : h[1];
            __Usual auOpen = p < 3 ? __Usual._NIL : h[2];
            __Usual auFormat = p < 4 ? __Usual._NIL : h[3];
            try
            {
                // Bit 8 of iProcessState marks that Use is running; lProcessState is true only for
                // the call that set it, so a nested call leaves the bit for the outer call to
                // clear.
                bool lProcessState = (iProcessState & 8u) != 8u;
                if (lProcessState)
                {
                    iProcessState |= 8u;
                }
                if (InEdit())
                {
                    // The server cannot change under an open edit; if EditClose refuses, the bit
                    // set above is released and nothing else is touched.
                    if (!EditClose())
                    {
                        if (lProcessState)
                        {
                            iProcessState &= ~8u;
                        }
                        return false;
                    }
                }
                // lProceed decides whether Redraw runs at the end with symRecordGroupName; it is
                // set when old columns existed or when iFlags bit 1 is set.
                bool lProceed = false;
                __Symbol symRecordGroupName = default(__Symbol);
                bool lRecordGroups = false;
                bool lRecordGroupHeaders = false;
                bRecordGroupItem oRecordGroupItem = null;
                // Color and font conditions and the record group relate to the old server, so they
                // are cleared before it is released.
                if (oServer != null)
                {
                    if (oColorCondition != null)
                    {
                        oColorCondition.Clear();
                    }
                    if (oFontCondition != null)
                    {
                        oFontCondition.Clear();
                    }
                    if (oRecordGroup != null)
                    {
                        oRecordGroup.Use();
                    }
                    // uServerAutoClose chooses how the old server is let go: logic true
                    // unregisters and closes it, the symbol ONLYWHENLASTCLIENT unregisters with
                    // true as third argument, anything else only unregisters.
                    if (IsLogic(uServerAutoClose) && (bool)uServerAutoClose)
                    {
                        Send(new __Usual(oServer), "UnregisterClient", new __Usual(this), false);
                        Send(new __Usual(oServer), "Close");
                    }
                    else if (IsSymbol(uServerAutoClose) && uServerAutoClose == (__Usual)new __Symbol("ONLYWHENLASTCLIENT"))
                    {
                        Send(new __Usual(oServer), "UnregisterClient", new __Usual(this), true);
                    }
                    else
                    {
                        Send(new __Usual(oServer), "UnregisterClient", new __Usual(this), false);
                    }
                    oServer = null;
                    symServerType = default(__Symbol);
                    // Clears the capability bits that are probed again for the next server, so
                    // none of the old server's bits carry over.
                    iFlags &= ~(16384u | 32768u | 65536u | 131072u | 262144u |
                        2097152u | 524288u | 67108864u | 134217728u);
                    iSequenceOpen = 0;
                    iSequenceSelectArea = 0;
                }
                // Each old column is destroyed after Clear(false), skipping null entries, and
                // every column, open-column, variable-height and row-height array is replaced by
                // an empty one; having had columns forces a Redraw with ALL at the end.
                if (iColumnCount > 0)
                {
                    Clear(false);
                    for (int i = 1; i <= iColumnCount; i++)
                    {
                        bBrowserColumn oBrwColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
                        if (oBrwColumn != null)
                        {
                            oBrwColumn.Destroy();
                        }
                    }
                    aoColumn = new __Array();
                    iColumnCount = 0;
                    aoColumnOpen = new __Array();
                    iColumnOpenCount = 0;
                    aoColumnVariableHeight = new __Array();
                    iColumnVariableHeightCount = 0;
                    aiRowHeight = new __Array();
                    iRowHeightCount = 0;
                    lProceed = true;
                    symRecordGroupName = new __Symbol("ALL");
                }
                if (oRTFInterface != null)
                {
                    // The value returned by Destroy is stored back into oRTFInterface.
                    oRTFInterface = __Usual.ToObject(Send(new __Usual(oRTFInterface), "Destroy"));
                }
                // Every cached row, frozen value, selection and position counter is reset so
                // nothing refers to records of the released server.
                auRecord = new __Array();
                auFreeze = new __Array();
                auData = new __Array();
                aiSelect = new __Array();
                iSelectCount = 0;
                oSelectBlockFrom = null;
                oSelectBlockTo = null;
                uFirstRow = 0;
                uLastRow = 0;
                uFirstRecNo = 0;
                uTopRecNo = 0;
                uTopRowNo = 0;
                uBottomRecNo = 0;
                uBottomRowNo = 0;
                uEoFRecNo = 0;
                uRecCount = 0;
                uRowCount = 0;
                iFirstColumn = 0;
                iFirstColumnOffset = 0;
                iLastColumn = 0;
                iCurrentColumn = 0;
                uCurrentRow = 0;
                uCurrentRecNo = 0;
                lFieldChanged = false;
                // An empty first argument leaves the browser without a server: iInfoVisible
                // becomes 1 and layout and selection are refreshed, and no client registration
                // follows.
                if (Empty(uServer))
                {
                    iInfoVisible = 1;
                    Recalculate();
                    RowSelect();
                    CellSelect();
                }
                else
                {
                    oServer = (VO.DataServer)__Usual.ToObject(uServer);
                    // A bSQLCache sets bit 524288; bit 134217728 is set when an SQLSelect is the
                    // cache's DataSource or the server itself.
                    if (IsInstanceOf(oServer, "bSQLCache"))
                    {
                        iFlags |= 524288u;
                        if (IsInstanceOf(__Usual.ToObject(IVarGet(oServer, "DataSource")), "SQLSelect"))
                        {
                            iFlags |= 134217728u;
                        }
                    }
                    else
                    {
                        iFlags &= ~524288u;
                        if (IsInstanceOf(oServer, "SQLSelect"))
                        {
                            iFlags |= 134217728u;
                        }
                    }
                    // The next probes follow one pattern, setting or clearing one bit each:
                    // Children access 32768, the RecordSave/RecordRestore/RecordRelease trio
                    // 65536, neither bDBServer nor bArrayServer 131072, Filter access 262144,
                    // RowNo plus LastRow 2097152, and all three RecordFilter accesses 67108864.
                    if (IsAccess(oServer, "Children"))
                    {
                        iFlags |= 32768u;
                    }
                    else
                    {
                        iFlags &= ~32768u;
                    }
                    if (IsMethod(oServer, "RecordSave") &&
                        IsMethod(oServer, "RecordRestore") &&
                        IsMethod(oServer, "RecordRelease"))
                    {
                        iFlags |= 65536u;
                    }
                    else
                    {
                        iFlags &= ~65536u;
                    }
                    if (!IsInstanceOf(oServer, "bDBServer") &&
                        !IsInstanceOf(oServer, "bArrayServer"))
                    {
                        iFlags |= 131072u;
                    }
                    else
                    {
                        iFlags &= ~131072u;
                    }
                    if (IsAccess(oServer, "Filter"))
                    {
                        iFlags |= 262144u;
                    }
                    else
                    {
                        iFlags &= ~262144u;
                    }
                    if (IsAccess(oServer, "RowNo") && IsAccess(oServer, "LastRow"))
                    {
                        iFlags |= 2097152u;
                    }
                    else
                    {
                        iFlags &= ~2097152u;
                    }
                    if (IsAccess(oServer, "RecordFilter") &&
                        IsAccess(oServer, "RecordFilterMode") &&
                        IsAccess(oServer, "RecordFilterFlags"))
                    {
                        iFlags |= 67108864u;
                    }
                    else
                    {
                        iFlags &= ~67108864u;
                    }
                    // The type is read from the class behind a cache or virtual server: a
                    // bSQLCache's DataSource, or the Server of the first data source of a
                    // bVirtualServer that has at least one. DBServer maps to DBASE; SQLSelect,
                    // AdoServer and AdoRecordset map to SQL; any other class leaves it empty.
                    if (Empty(symServerType))
                    {
                        object oServer4CacheType;
                        if (IsInstanceOf(oServer, "bSQLCache"))
                        {
                            oServer4CacheType = __Usual.ToObject(IVarGet(oServer, "DataSource"));
                        }
                        else if (IsInstanceOf(oServer, "bVirtualServer") && IVarGet(oServer, "DataSourceCount") > 0)
                        {
                            oServer4CacheType = __Usual.ToObject(IVarGet(__Usual.ToObject(Send(new __Usual(oServer), "DataSourceGet", 1)), "Server"));
                        }
                        else
                        {
                            oServer4CacheType = oServer;
                        }
                        if (IsInstanceOf(oServer4CacheType, "DBServer"))
                        {
                            symServerType = new __Symbol("DBASE");
                        }
                        else if (IsInstanceOf(oServer4CacheType, "SQLSelect"))
                        {
                            symServerType = new __Symbol("SQL");
                        }
                        else if (IsInstanceOf(oServer4CacheType, "AdoServer"))
                        {
                            symServerType = new __Symbol("SQL");
                        }
                        else if (IsInstanceOf(oServer4CacheType, "AdoRecordset"))
                        {
                            symServerType = new __Symbol("SQL");
                        }
                    }
                    // Whether groups and group headers exist is read before the record group is
                    // bound to the new server, and both values steer the group handling below.
                    if (oRecordGroup != null)
                    {
                        lRecordGroups = ExistRecordGroups();
                        lRecordGroupHeaders = ExistRecordGroupHeaders();
                        oRecordGroup.Use(new __Usual(oServer), false);
                    }
                    // A server that is not in use gets iInfoVisible 2 and no columns, but the
                    // browser still registers as its client.
                    if (!(bool)IVarGet(oServer, "Used"))
                    {
                        iInfoVisible = 2;
                        RowSelect();
                        CellSelect();
                    }
                    else
                    {
                        // Measuring the scope moves the record pointer, so it runs between
                        // BeginSequence and EndSequence with the position saved by RecordSave and
                        // put back by RecordRestore.
                        BeginSequence();
                        __Array aTemp = RecordSave();
                        // Bit 16384 is set only when the server has an IndexOrd method returning a
                        // value above zero.
                        if (IsMethod(oServer, "IndexOrd") && Send(new __Usual(oServer), "IndexOrd") > 0)
                        {
                            iFlags |= 16384u;
                        }
                        else
                        {
                            iFlags &= ~16384u;
                        }
                        // The Filter value is kept only for DBASE servers that expose Filter.
                        if (symServerType == new __Symbol("DBASE") && (iFlags & 262144u) != 0u)
                        {
                            uFilter = IVarGet(oServer, "Filter");
                        }
                        uRecCount = GetLastRec();
                        uRowCount = GetRowCount();
                        InitRecordScope(7u);
                        // Equal top, bottom and EoF record numbers, or a record count of zero,
                        // mean there is nothing to show, so iInfoVisible becomes 3; otherwise 0.
                        if (uTopRecNo == uBottomRecNo && uBottomRecNo == uEoFRecNo)
                        {
                            iInfoVisible = 3;
                        }
                        else if (uRecCount == 0)
                        {
                            iInfoVisible = 3;
                        }
                        else
                        {
                            iInfoVisible = 0;
                        }
                        // Row capacity is taken before columns are created, so it can be compared
                        // with the capacity after they are opened.
                        int iNumberOfPossibleRows = srcDataArea.bottom - srcDataArea.top + 1;
                        // For DBASE or unknown types the pointer is refreshed by skipping: from
                        // record 0 or EoF it moves one forward, otherwise it moves one forward and
                        // one back.
                        if (Empty(symServerType) || symServerType == new __Symbol("DBASE"))
                        {
                            if (IVarGet(oServer, "RecNo") == 0 || IVarGet(oServer, "RecNo") == uEoFRecNo)
                            {
                                Send(new __Usual(oServer), "Skip", 1);
                            }
                            else
                            {
                                Send(new __Usual(oServer), "Skip", 1);
                                Send(new __Usual(oServer), "Skip", -1);
                            }
                        }
                        __Usual uRecNo = IVarGet(oServer, "RecNo");
                        // With groups, when the current record has no group item, records strictly
                        // between 0 and EoF are evaluated into one. If that item's parent chain is
                        // closed, the loop walks up parents to the first whose Level.Options has
                        // bit 2, and that item gets state change 5.
                        if (lRecordGroups)
                        {
                            oRecordGroupItem = oRecordGroup.ItemList.ItemFromRecNo(uRecNo, 1u);
                            if (oRecordGroupItem == null)
                            {
                                if (uRecNo > 0 && uRecNo < uEoFRecNo)
                                {
                                    oRecordGroupItem = oRecordGroup.Eval(4026531840u);
                                    if (oRecordGroupItem != null && !Empty(oRecordGroupItem.Parent) && !oRecordGroupItem.IsParentOpen(true))
                                    {
                                        bRecordGroupItem oClosedItem = null;
                                        bRecordGroupItem oGroupColumn = oRecordGroupItem;
                                        while (IsInstanceOf(oGroupColumn.Parent, "bRecordGroupItem"))
                                        {
                                            oGroupColumn = (bRecordGroupItem)oGroupColumn.Parent;
                                            if ((oGroupColumn.Level.Options & 2u) != 0u)
                                            {
                                                oClosedItem = oGroupColumn;
                                                break;
                                            }
                                        }
                                        if (oClosedItem != null)
                                        {
                                            RecordGroupItemChangeState(oClosedItem, 5u);
                                        }
                                    }
                                }
                            }
                        }
                        iRowVisible = GetCountOfVisibleRows(uRecNo);
                        // OptimizeFirstVisibleRecord receives 0 when the current record is the
                        // bottom record and 2 otherwise.
                        if (uRecNo == uBottomRecNo)
                        {
                            OptimizeFirstVisibleRecord(0u);
                        }
                        else
                        {
                            OptimizeFirstVisibleRecord(2u);
                        }
                        RecordRestore(aTemp);
                        EndSequence();
                        // The column class comes from the COLUMNCLASS property, defaulting to
                        // BDATACOLUMN, and falls back to BDATACOLUMN when the named class does not
                        // exist.
                        __Symbol symColumnClass = (__Symbol)PropertyGet(new __Symbol("COLUMNCLASS"), new __Symbol("BDATACOLUMN"));
                        if (!IsClass((string)symColumnClass))
                        {
                            symColumnClass = new __Symbol("BDATACOLUMN");
                        }
                        // An auField array yields one column per element, each built with that
                        // element. Otherwise auField becomes the server's DBStruct and columns are
                        // built by field position; for example a five-field structure gives five
                        // columns built with 1 to 5.
                        if (IsArray(auField))
                        {
                            iColumnCount = (int)ALen((__Array)auField);
                            aoColumn = ArrayCreate((uint)iColumnCount);
                            for (int i = 1; i <= iColumnCount; i++)
                            {
                                aoColumn[i - 1] = new __Usual(CreateInstance(symColumnClass, new __Usual(this), new __Usual(oServer), ((__Array)auField)[i - 1], new __Symbol("FIELD")));
                            }
                        }
                        else
                        {
                            auField = IVarGet(oServer, "DBStruct");
                            iColumnCount = (int)ALen((__Array)auField);
                            aoColumn = ArrayCreate((uint)iColumnCount);
                            for (int i = 1; i <= iColumnCount; i++)
                            {
                                aoColumn[i - 1] = new __Usual(CreateInstance(symColumnClass, new __Usual(this), new __Usual(oServer), i, new __Symbol("FIELD")));
                            }
                        }
                        // Formats are applied only when at least one column exists.
                        if (!Empty(auFormat) && iColumnCount > 0)
                        {
                            FormatColumns(auFormat);
                        }
                        // A NIL auOpen opens every column, a non-empty array opens only those it
                        // lists, and any other value opens none. Whenever nothing is opened or
                        // OpenColumn returns false, CacheUpdate fills the cache instead.
                        if (iColumnCount == 0)
                        {
                            CacheUpdate();
                        }
                        else
                        {
                            if (IsNil(auOpen))
                            {
                                if (!(bool)OpenColumn(aoColumn, __Usual._NIL, false))
                                {
                                    CacheUpdate();
                                }
                            }
                            else
                            {
                                if (IsArray(auOpen) && !Empty(auOpen))
                                {
                                    if (!(bool)OpenColumn(auOpen, __Usual._NIL, false))
                                    {
                                        CacheUpdate();
                                    }
                                }
                                else
                                {
                                    CacheUpdate();
                                }
                            }
                        }
                        // If opening columns shrank the data area, for example from 20 possible
                        // rows to 18, the view is moved by two messages per pass. It stops when
                        // the current record is visible, when a group item is missing or its
                        // parents are closed, or when uFirstRecNo stops changing; lInScroll is
                        // true only while the messages are sent.
                        int iNumberOfPhysicalRows = srcDataArea.bottom - srcDataArea.top + 1;
                        if (iNumberOfPossibleRows > iNumberOfPhysicalRows)
                        {
                            __Usual uOldRecNo = 0;
                            while (uOldRecNo != uFirstRecNo)
                            {
                                if (IsRecordVisible(IVarGet(oServer, "RecNo"), false))
                                {
                                    break;
                                }
                                if (lRecordGroups && (oRecordGroupItem == null || !oRecordGroupItem.IsParentOpen(false)))
                                {
                                    break;
                                }
                                lInScroll = true;
                                VOWin32APILibrary.Functions.SendMessage(((VO.Control)this).Handle(), 277u, VOWin32APILibrary.Functions.MAKEWPARAM((ushort)1, (ushort)0), hScrollbarVertical);
                                VOWin32APILibrary.Functions.SendMessage(((VO.Control)this).Handle(), 277u, VOWin32APILibrary.Functions.MAKEWPARAM((ushort)8, (ushort)0), hScrollbarVertical);
                                lInScroll = false;
                                uOldRecNo = uFirstRecNo;
                            }
                        }
                        orgiCurrentHeader = null;
                        uCurrentRecNo = IVarGet(oServer, "RecNo");
                        // uCurrentRow stays 0 when the pointer is at 0 or EoF and iFlags bit 4096
                        // is clear; otherwise it is read from column 4 of the auRecord row that
                        // shows the record.
                        if ((IVarGet(oServer, "RecNo") == 0 || IVarGet(oServer, "RecNo") == uEoFRecNo) && (iFlags & 4096u) == 0u)
                        {
                            uCurrentRow = 0;
                        }
                        else
                        {
                            uCurrentRow = 0;
                            int iTempLine = (int)GetVisiblePosFromRecNo(uCurrentRecNo);
                            if (iTempLine > 0)
                            {
                                uCurrentRow = auRecord[iTempLine - 1, 4];
                            }
                            else if (lRecordGroupHeaders)
                            {
                                iTempLine = (int)GetVisiblePosFromRecNo(-uCurrentRecNo, -1, -(long)ALen(auRecord));
                                if (iTempLine > 0)
                                {
                                    uCurrentRow = auRecord[iTempLine - 1, 4];
                                    orgiCurrentHeader = (bRecordGroupItem)__Usual.ToObject(auRecord[iTempLine - 1, 6]);
                                }
                            }
                        }
                        // Selection and both scrollbars are recalculated only after the current
                        // row and record are settled.
                        SelectionChange(5u, iCurrentColumn, uCurrentRow, uCurrentRecNo);
                        UpdateVerticalScrollValues(true, true);
                        UpdateHorizontalScrollValues(true, true);
                        // Bit 1 forces a Redraw and uses SELECTOR unless ALL was already chosen by
                        // the column teardown.
                        if ((iFlags & 1u) != 0u)
                        {
                            lProceed = true;
                            if (Empty(symRecordGroupName))
                            {
                                symRecordGroupName = new __Symbol("SELECTOR");
                            }
                        }
                        RowSelect();
                        CellSelect();
                    }
                    // The browser registers as client whether or not the server is in use.
                    Send(new __Usual(oServer), "RegisterClient", new __Usual(this));
                }
                if (lProceed)
                {
                    Redraw((__Usual)symRecordGroupName);
                }
                // Only the call that set bit 8 clears it, so an outer Use keeps its marker.
                if (lProcessState)
                {
                    iProcessState &= ~8u;
                }
                return true;
            }
            finally
            {
                // The final auField, which may be the server's DBStruct fetched above, is written
                // back into the argument array whenever at least two arguments were passed.
                if (p >= 2)
                {
                    h[1] = auField;
                }
            }
        }
    }
}
