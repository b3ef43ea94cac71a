/*
 * Rebuilds part of the browser's row cache by walking the data server record by record and writing
 * each visible row into three parallel arrays: auRecord holds per-row metadata indexed by the BRI_
 * constants, auFreeze holds the frozen columns' cells and auData the scrolled columns' cells.
 * CacheUpdate first resolves the requested column and row range and resizes or cuts the cache. It
 * then positions the server on the first record to show and loops until the data area height is
 * full or the requested row count is used up, emitting group header rows, data rows and blank
 * end-of-data rows. The local functions share the method's locals, above all uRow, iCol and
 * iDataAreaY, so they are only correct at the points where those locals describe the current row
 * and column. The server position is saved before the loop and restored afterwards when a save was
 * taken, and lInFillBuffer makes a call that arrives during a fill return at once.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Win32 = VOWin32APILibrary.Functions;

namespace solreTor.bBrowser
{
    public partial class bBrowser : VO.CustomControl
    {
        /// <summary>
        /// Returns false without touching the cache when a fill is already running, otherwise true.
        /// iOptions bit 1 starts at the current server record without positioning it. Bit 2
        /// re-reads the rows already cached, down to the end-of-data row. Bits 8, 16 and 32 refresh
        /// uLastRow, iRowVisible and the height total, with trimming. Bit 64 limits the group
        /// headers placed above cache row 1 when that row showed a record inside a level deeper
        /// than 1 before this fill.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "iColumnFrom", "iColumnTo", "uRowFrom", "iRowCount", "iOptions" })]
        public virtual __Usual CacheUpdate(params __Usual[] args)
        {
            // Column indices into each auRecord row: record number (negated for group header
            // rows), color spec, height, font spec, logical row number (also negated for headers),
            // selector colors, group item, group header, the per-level subgroup array, grid spec
            // and RS_ state flags.
            const int BRI_RECNO = 0;
            const int BRI_COLORSPEC = 1;
            const int BRI_ROWHEIGHT = 2;
            const int BRI_FONTSPEC = 3;
            const int BRI_ROW = 4;
            const int BRI_SELECTORSPEC = 5;
            const int BRI_RECORDGROUPITEM = 6;
            const int BRI_GROUPHEADER = 7;
            const int BRI_SUBGROUPHEADERS = 8;
            const int BRI_GRIDSPEC = 9;
            const int BRI_RECORDSTATE = 10;

            // RS_ flags stored at BRI_RECORDSTATE. RS_GROUPHEADER is 12, that is 8 plus the
            // RS_SUBGROUP bit 4, so a test for bit 4 is true for group header rows as well as for
            // subgroup rows.
            const uint RS_EOF = 1u;
            const uint RS_DELETED = 2u;
            const uint RS_SUBGROUP = 4u;
            const uint RS_GROUPHEADER = 12u;

            // Missing trailing arguments become NIL. The finally block writes the possibly
            // adjusted values back into args at the same positions.
            int nArgs = args == null ? 0 : args.Length;
            __Usual iColumnFrom = nArgs < 1 ? __Usual._NIL : args[0];
            __Usual iColumnTo = nArgs < 2 ? __Usual._NIL : args[1];
            __Usual uRowFrom = nArgs < 3 ? __Usual._NIL : args[2];
            __Usual iRowCount = nArgs < 4 ? __Usual._NIL : args[3];
            __Usual iOptions = nArgs < 5 ? __Usual._NIL : args[4];

            // Symbols compared with the Redraw target, the server type and the selection block
            // mode.
            __Symbol symInfo = new __Symbol("INFO");
            __Symbol symData = new __Symbol("DATA");
            __Symbol symSql = new __Symbol("SQL");
            __Symbol symSingle = new __Symbol("SINGLE");

            // Stays null when no position was saved, and then nothing is restored after the loop.
            __Array aRecordSave = null;
            bRecordGroupItem oRGItem = null;
            bRecordGroupItem oRGITemp = null;
            bRecordGroupItem oLastRGItem = null;
            bRecordGroupItem oParentItem = null;
            bRecordGroupLevel oLevel = null;
            bViewStyle oView = null;
            bGrid oGrid = null;
            VO.Font oFont = null;
            VO.Color oColor = null;
            VO.Brush oBrush = null;
            __Array aUserData = null;
            bDataColumn oDataColumn = null;
            int iSubGroup = 0;
            __Usual uDataRow = __Usual._NIL;
            __Usual uRowNo = __Usual._NIL;
            int iCol = 0;
            // Frozen columns are addressed by their absolute position in auFreeze. An
            // iColumnFreezeTo of 0 means no frozen cell is written.
            int iColumnFreezeFrom = 0, iColumnFreezeTo = 0;
            bool lColumnFromDefault = false, lColumnToDefault = false;
            // uRecNoOld holds the record shown in the row above. When the server reports that same
            // record after a skip, the loop treats it as end of data.
            __Usual uRecNo = __Usual._NIL, uRecNoOld = __Usual._NIL;
            bool lStop = false;
            __Symbol symSelectionBlockMode;
            string cTxt = "";
            __Usual uValue = __Usual._NIL;
            __Usual uGroupValue = __Usual._NIL;
            int iInfoSave = 0;
            bInfoInReadProcess oInfo = null;
            bool lInfoVisible = false;
            // Values from GetTickCount that time when the progress info becomes visible.
            uint nTickSave = 0u, nTickNow, nTickDif;
            uint uRecordState = 0u;
            bool lNextRecord = false, lExistRecordGroups = false, lDisplayedRow = false;
            __Array aSubGroupValues = null;
            // iDataAreaY is the pixel height used by the cached rows before the current row, and
            // iDataAreaYMax is the height of the data area. The fill continues while the first
            // does not exceed the second.
            int iLevelNo = 0, nLevels = 0, iDataAreaYMax = 0, nResHeight = 0;
            bool lFromBegin = false, lRescanCacheToEoF = false;
            // Set under option 64: the level and the absolute record number that cache row 1
            // showed before this fill.
            __Usual uClosedLevelRecNo = __Usual._NIL;
            int iClosedLevelNo = 0;
            uint nRows = 0u, uRow = 0u;
            // Chain of parent group items with RecNo -1 above the current record, nearest parent
            // first.
            __Array aOpenOwnerRecords = null;
            uint i = 0u, nFoundPos = 0u, nOpenLevels = 0u;
            __Usual uInfo = __Usual._NIL;
            int iDataAreaY = 0;
            bool lFillBuffer = false;

            // Writes the seven cell attributes (value, display text, deleted flag, color, font,
            // selected flag and grid) for one column of the current row. It reads the enclosing
            // uRow, so it must run before uRow is advanced; for example uRow 3 writes row index 2
            // of the given array.
            void StoreCell(__Array aCells, int iIndex, __Usual uCellValue, __Usual uContent, __Usual uDeleted, __Usual uColorSpec, __Usual uFontSpec, __Usual uSelected, __Usual uGridSpec)
            {
                int iRowIndex = (int)uRow - 1;
                aCells[new int[] { iIndex, iRowIndex, 0 }] = uCellValue;
                aCells[new int[] { iIndex, iRowIndex, 1 }] = uContent;
                aCells[new int[] { iIndex, iRowIndex, 2 }] = uDeleted;
                aCells[new int[] { iIndex, iRowIndex, 3 }] = uColorSpec;
                aCells[new int[] { iIndex, iRowIndex, 4 }] = uFontSpec;
                aCells[new int[] { iIndex, iRowIndex, 5 }] = uSelected;
                aCells[new int[] { iIndex, iRowIndex, 6 }] = uGridSpec;
            }

            // Builds the background user data for a blanked cell of column iCol. It reads the
            // enclosing loop variable, so it only gives the right column inside the ClearRowCells
            // loops.
            __Array CellUserData(bool lColumnBackground)
            {
                // Returns null unless backgrounds were asked for and bit 2 of iFlags is set.
                // Otherwise it returns a six-element array whose element 1 holds the column
                // background and whose other elements are null.
                if (!lColumnBackground || (iFlags & 2u) == 0u)
                {
                    return null;
                }
                __Array aCellData = RT.ArrayCreate(6u);
                RT.AFill(aCellData, XSharp.__Usual.FromObject(null), __Usual._NIL, __Usual._NIL);
                aCellData[1] = GetColumnBackground(symData, __Usual.ToObject(aoColumnOpen[iCol - 1]));
                return aCellData;
            }

            // Blanks every requested frozen and scrolled cell of the current row: NIL value, empty
            // text, not deleted and not selected. It assigns the shared iCol, so after it returns
            // iCol is one past the last column visited.
            void ClearRowCells(bool lColumnBackground)
            {
                if (iColumnFreezeTo > 0)
                {
                    for (iCol = iColumnFreezeFrom; iCol <= iColumnFreezeTo; iCol++)
                    {
                        StoreCell(auFreeze, iCol - 1, __Usual._NIL, "", false, CellUserData(lColumnBackground), XSharp.__Usual.FromObject(null), false, XSharp.__Usual.FromObject(null));
                    }
                }
                // Scrolled columns are stored relative to the first scrolled column. With
                // iFirstColumn 5, column 5 goes to index 0 and column 7 to index 2.
                if (iColumnTo > 0)
                {
                    for (iCol = (int)iColumnFrom; iCol <= iColumnTo; iCol++)
                    {
                        StoreCell(auData, iCol - iFirstColumn, __Usual._NIL, "", false, CellUserData(lColumnBackground), XSharp.__Usual.FromObject(null), false, XSharp.__Usual.FromObject(null));
                    }
                }
            }

            // Appends a group header row for oRGITemp at uRow and advances uRow, uDataRow and the
            // remaining row count in the same way as a data row. The header stores the negated
            // number of the enclosing uRecNo, the record it sits above. Later code uses that
            // negation to tell headers from data rows and to find the record beneath.
            void AddGroupHeaderRow(__Usual uGridRecNo)
            {
                // When the level has no group view, the color, brush, font and grid already in the
                // shared locals are used. The caller nulls them before each record and after each
                // header.
                oView = oRGITemp.Level.GroupView;
                if (oView != null)
                {
                    oColor = oView.Foreground;
                    oBrush = oView.Background;
                    oFont = oView.Font;
                    oGrid = oView.Grid;
                }

                // The cache grows by one row at most here, because uRow never passes nRows + 1.
                if (nRows < uRow)
                {
                    CacheRowAdd();
                    nRows = nRows + 1u;
                }

                ClearRowCells(false);

                // A level row height of -1 means the browser's default row height.
                nResHeight = oRGITemp.Level.GroupRowHeight;
                if (nResHeight == -1)
                {
                    nResHeight = iRowHeight;
                }

                auRecord[(int)uRow - 1, BRI_RECNO] = -uRecNo;
                // The logical row number is negated too, so both fields mark the row as a header.
                auRecord[(int)uRow - 1, BRI_ROW] = -uRowNo;
                auRecord[(int)uRow - 1, BRI_COLORSPEC] = GetColorSpec(0, 0, -uRecNo, oColor, oBrush, 0u);
                auRecord[(int)uRow - 1, BRI_FONTSPEC] = GetFontSpec(0, 0, -uRecNo, oFont);
                auRecord[(int)uRow - 1, BRI_ROWHEIGHT] = nResHeight;
                auRecord[(int)uRow - 1, BRI_SELECTORSPEC] = GetSelectorColorSpec(0, 0);
                auRecord[(int)uRow - 1, BRI_RECORDGROUPITEM] = oRGITemp;
                auRecord[(int)uRow - 1, BRI_GROUPHEADER] = oRGITemp.Level.GetGroupHeader();
                auRecord[(int)uRow - 1, BRI_SUBGROUPHEADERS] = aSubGroupValues;
                // The grid spec uses the passed record number. It is 0 when a cached header is
                // rebuilt, and the negated record otherwise.
                auRecord[(int)uRow - 1, BRI_GRIDSPEC] = GetGridSpec(0, 0, uGridRecNo, oGrid);
                auRecord[(int)uRow - 1, BRI_RECORDSTATE] = RS_GROUPHEADER;
                // The header's height counts toward the filled area, so the loop stops even when
                // headers alone fill it.
                iDataAreaY = (int)(iDataAreaY + auRecord[(int)uRow - 1, BRI_ROWHEIGHT]);

                uRow = uRow + 1u;

                if (RT.IsNumeric(iRowCount))
                {
                    iRowCount = iRowCount - 1;
                }

                // uDataRow counts screen rows from uRowFrom, and a header takes a screen row as
                // well.
                uDataRow = uDataRow + 1;
            }

            try
            {
                cTxt = "";
                // A call made while a fill is running returns false at once and leaves the cache
                // as it is.
                lFillBuffer = lInFillBuffer;

                if (lFillBuffer)
                {
                    return false;
                }

                lInFillBuffer = true;

                // Resolves the column range. NIL means through the last scrolled column, or 0 when
                // there is none; 0 disables the scrolled part. A value inside the frozen range
                // fills frozen columns only, up to that value, and sets iColumnTo to 0. A value
                // past iLastColumn is clamped.
                if (RT.IsNil(iColumnTo))
                {
                    lColumnToDefault = true;
                    if (iLastColumn == 0)
                    {
                        iColumnTo = 0;
                    }
                    else
                    {
                        iColumnTo = iLastColumn;
                    }
                }
                else if (iColumnTo <= iFreeze)
                {
                    iColumnFreezeTo = (int)iColumnTo;
                    iColumnTo = 0;
                }
                else if (iColumnTo > iLastColumn)
                {
                    iColumnTo = iLastColumn;
                }

                // When iColumnFrom is NIL, the frozen columns are filled up to iFreeze or up to
                // the bound below it, whichever is smaller, plus the scrolled part from
                // iFirstColumn. For example, iFreeze 2, iColumnTo 0 and 5 open columns give frozen
                // columns 1 to 2 and no scrolled cells. This branch replaces any iColumnFreezeTo
                // set above.
                if (RT.IsNil(iColumnFrom))
                {
                    lColumnFromDefault = true;
                    iColumnFreezeFrom = 1;
                    if (__Usual.__InexactEquals(iColumnTo, 0))
                    {
                        iColumnFreezeTo = (int)RT.Min(iFreeze, iColumnOpenCount);
                    }
                    else
                    {
                        iColumnFreezeTo = (int)RT.Min(iFreeze, iColumnTo);
                    }
                    iColumnFrom = iFirstColumn;
                }
                else if (iColumnFrom <= iFreeze)
                {
                    // A start inside the frozen range fills frozen columns from that start onward
                    // and scrolled columns from iFirstColumn. If iColumnTo is 0, the start becomes
                    // 0 and the scrolled loop does not run.
                    iColumnFreezeFrom = (int)iColumnFrom;
                    if (__Usual.__InexactEquals(iColumnTo, 0))
                    {
                        iColumnFreezeTo = (int)RT.Min(iFreeze, iColumnOpenCount);
                    }
                    else
                    {
                        iColumnFreezeTo = (int)RT.Min(iFreeze, iColumnTo);
                    }
                    iColumnFrom = RT.Min(iColumnTo, iFirstColumn);
                }

                // Row positions are absolute screen row numbers, and uFirstRow is the one held in
                // cache row 1.
                if (RT.IsNil(uRowFrom))
                {
                    uRowFrom = uFirstRow;
                }

                // The default options refresh iRowVisible, uLastRow and the height total with
                // trimming. Bit 4 is added when no row count was given.
                if (!RT.IsNumeric(iOptions))
                {
                    iOptions = 16u +    // fill iRowVisible
                               8u +     // fill uLastRow
                               32u;     // fill iDataAreaY
                    if (RT.IsNil(iRowCount))
                    {
                        iOptions = (uint)iOptions | 4u;
                    }
                }

                lFromBegin = ((uint)iOptions & 1u) != 0u;
                lRescanCacheToEoF = ((uint)iOptions & 2u) != 0u;
                // uRow is the 1-based cache row to write next. With uFirstRow 10 and uRowFrom 12,
                // uRow is 3.
                uRow = (uint)(uRowFrom - uFirstRow + 1);

                // With a row count, a rescan or a default column bound, the existing rows are
                // kept. CacheResize only receives the scrolled column count; for example, columns
                // 5 to 8 give 4.
                if (RT.IsNumeric(iRowCount) || lRescanCacheToEoF || lColumnFromDefault || lColumnToDefault)
                {
                    CacheResize(0u, (uint)(iLastColumn - iFirstColumn + 1), 1u);

                    nRows = RT.ALen(auRecord);

                    // A rescan without a count covers the cached rows from uRow to the end: 20
                    // cached rows and uRow 5 give 16. A start past the cache gives 0, and the loop
                    // stops at once. A count larger than the cache is cut to the cache length.
                    if (lRescanCacheToEoF)
                    {
                        if (!RT.IsNumeric(iRowCount))
                        {
                            if (uRow > nRows)
                            {
                                iRowCount = 0;
                            }
                            else
                            {
                                iRowCount = nRows - uRow + 1u;
                            }
                        }
                        else if (iRowCount > nRows)
                        {
                            iRowCount = nRows;
                        }
                    }
                }
                else if (uRow == 1u)
                {
                    // Filling from cache row 1 without a count or a rescan discards the whole
                    // cache, so every row is rebuilt.
                    auFreeze = new __Array(new __Usual[0]);
                    auData = new __Array(new __Usual[0]);
                    auRecord = new __Array(new __Usual[0]);
                    nRows = 0u;
                }
                else
                {
                    // Otherwise the rows from uRow on are cut with mode 2, and the code counts
                    // uRow - 1 rows as kept. The column count is then set as above.
                    nRows = RT.ALen(auRecord);

                    if (uRow <= nRows)
                    {
                        CacheResize(uRow - 1u, 0u, 2u);
                        nRows = uRow - 1u;
                    }

                    CacheResize(0u, (uint)(iLastColumn - iFirstColumn + 1), 1u);
                }

                // Writing can only continue directly after the last cached row. With 3 cached
                // rows, a request for row 7 starts at row 4, so the cache never has gaps.
                if (uRow > nRows + 1u)
                {
                    uRow = nRows + 1u;
                }

                iClosedLevelNo = 0;

                // Under option 64, the code records whether cache row 1 showed a record inside a
                // level deeper than 1. That row's record number may be negative, so its absolute
                // value is kept.
                if (((uint)iOptions & 64u) != 0u)
                {
                    if (uRow == 1u && nRows >= 1u)
                    {
                        oRGITemp = (bRecordGroupItem)__Usual.ToObject(auRecord[0, BRI_RECORDGROUPITEM]);

                        if (oRGITemp != null && oRGITemp.LevelNo > 1)
                        {
                            iClosedLevelNo = oRGITemp.LevelNo;
                            uClosedLevelRecNo = RT.Abs(auRecord[0, BRI_RECNO]);
                        }
                    }
                }

                // The bottom edge is inclusive, hence the +1. Rows above uRow are kept, so their
                // heights are summed to learn how much space is already used.
                iDataAreaYMax = srcDataArea.bottom - srcDataArea.top + 1;
                if (uRow == 1u)
                {
                    iDataAreaY = 0;
                }
                else
                {
                    iDataAreaY = 0;
                    for (i = 1u; i < uRow; i++)
                    {
                        iDataAreaY = (int)(iDataAreaY + auRecord[(int)i - 1, BRI_ROWHEIGHT]);
                    }
                }

                // Info slot 4 carries the read-progress object. Its count is the requested row
                // count, or an estimate of how many default-height rows still fit: 200 free pixels
                // at 20 per row give 10 + 1 = 11.
                uInfo = GetInfo(4);

                if (!RT.Empty(uInfo))
                {
                    uInfo = GetInfoData(4);
                    if (RT.IsInstanceOfUsual(uInfo, "bInfoInReadProcess"))
                    {
                        oInfo = (bInfoInReadProcess)__Usual.ToObject(uInfo);
                        oInfo.RecPos = 0;
                        if (RT.IsNumeric(iRowCount))
                        {
                            oInfo.RecCount = iRowCount;
                        }
                        else
                        {
                            oInfo.RecCount = RT.Integer(RT.Floor((iDataAreaYMax - iDataAreaY) / iRowHeight)) + 1;
                        }
                        // Start time for the show-after-timeout check inside the loop.
                        nTickSave = Win32.GetTickCount();
                    }
                }
                lInfoVisible = false;

                // Looked up once. The group handling in the loop and the lookahead after it both
                // depend on it.
                lExistRecordGroups = ExistRecordGroups();

                // Paired with EndSequence after the loop.
                BeginSequence();

                if (!lFromBegin)
                {
                    // The server position is saved so it can be restored once the fill has moved
                    // it.
                    aRecordSave = RecordSave();

                    if (!lRescanCacheToEoF)
                    {
                        // The starting record is the first cached record for row 1, and otherwise
                        // the one in the row above. An empty entry there gives 0.
                        if (uRow == 1u)
                        {
                            uRecNo = uFirstRecNo;
                        }
                        else if (RT.Empty(auRecord[(int)uRow - 2, BRI_RECNO]))
                        {
                            uRecNo = 0;
                        }
                        else
                        {
                            uRecNo = auRecord[(int)uRow - 2, BRI_RECNO];
                        }

                        // Compared by absolute value because header rows store negated record
                        // numbers.
                        if (__Usual.__InexactNotEquals(RT.Abs(uRecNo), RT.IVarGet(oServer, "RecNo")))
                        {
                            RT.Send(oServer, "Goto", RT.Abs(uRecNo));
                        }

                        // When the row above showed a data record, the next row starts one record
                        // later. When it was a header of an open group, the record beneath that
                        // header still has to be shown, so the server stays. When it was a header
                        // of a closed group, one record is skipped as after a data row.
                        if (uRow > 1u)
                        {
                            if (uRecNo > 0)
                            {
                                __Skip(1);
                            }
                            else
                            {
                                oRGItem = (bRecordGroupItem)__Usual.ToObject(auRecord[(int)uRow - 2, BRI_RECORDGROUPITEM]);
                                if (oRGItem != null && !oRGItem.IsOpen())
                                {
                                    __Skip(1);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With bit 1 and more than one row to fill, the position is saved and
                    // lFromBegin is cleared, so the loop skips between records; the server is not
                    // repositioned first. For a single row the flag stays set and the loop does
                    // not skip. The position is then saved only when record groups exist, so
                    // without groups the server keeps the position the fill leaves.
                    if (RT.IsNil(iRowCount) || iRowCount > 1)
                    {
                        aRecordSave = RecordSave();
                        lFromBegin = false;
                    }
                    else if (lExistRecordGroups)
                    {
                        aRecordSave = RecordSave();
                    }
                }

                // Seeded from the row above, so a skip that fails to move is caught as end of data
                // on the first pass.
                if (uRow > 1u && !RT.IsNil(auRecord[(int)uRow - 2, BRI_RECNO]))
                {
                    uRecNoOld = auRecord[(int)uRow - 2, BRI_RECNO];
                }
                else
                {
                    uRecNoOld = 0;
                }

                lStop = false;

                // Read once, and compared on each row to choose how the logical row number is
                // taken.
                symSelectionBlockMode = SelectionBlockMode;

                // uDataRow runs in step with uRow but counts screen row numbers.
                uDataRow = uRowFrom;

                // The test is made before a row is added, so the last row may extend past the
                // bottom. Option 32 later removes any rows after it.
                while (iDataAreaY <= iDataAreaYMax)
                {
                    if (RT.IsNumeric(iRowCount) && iRowCount <= 0)    // number of records to fill
                    {
                        break;
                    }

                    // Once TimeoutInfoShow milliseconds have passed, the info area is shown with
                    // the current cache row as its position. After that it is redrawn on every row
                    // only when ProgressEnabled is set.
                    if (oInfo != null && oInfo.TimeoutInfoShow != 0u)
                    {
                        if (!lInfoVisible)
                        {
                            nTickNow = Win32.GetTickCount();
                            // Handles the counter wrapping past uint.MaxValue. With the start 10
                            // below uint.MaxValue and now at 5, the difference is 10 + 5 = 15.
                            if (nTickNow < nTickSave)
                            {
                                nTickDif = uint.MaxValue - nTickSave + nTickNow;
                            }
                            else
                            {
                                nTickDif = nTickNow - nTickSave;
                            }
                            if (nTickDif >= oInfo.TimeoutInfoShow)
                            {
                                lInfoVisible = true;
                                // The previous info mode is kept so it can be restored after the
                                // loop.
                                iInfoSave = iInfoVisible;
                                iInfoVisible = 4;
                                oInfo.RecPos = uRow;
                                Redraw(symInfo, true);
                            }
                        }
                        else if (oInfo.ProgressEnabled)
                        {
                            oInfo.RecPos = uRow;
                            Redraw(symInfo, true);
                        }
                    }

                    // A rescan revisits the records already cached. A row with no record skips one
                    // record from the server position. Other rows go to the cached record by its
                    // absolute value, and for an SQL server the Goto is sent even when the number
                    // already matches.
                    if (lRescanCacheToEoF)
                    {
                        uRecNo = auRecord[(int)uRow - 1, BRI_RECNO];
                        if (RT.IsNil(uRecNo))
                        {
                            __Skip(1);
                        }
                        else
                        {
                            if (uRecNo < 0)
                            {
                                uRecNo = RT.Abs(uRecNo);
                            }

                            if (__Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), uRecNo))
                            {
                                RT.Send(oServer, "Goto", uRecNo);
                            }
                            else if (symServerType == symSql)
                            {
                                RT.Send(oServer, "Goto", uRecNo);
                            }
                        }
                    }

                    // The row always uses the record the server is actually on.
                    uRecNo = RT.IVarGet(oServer, "RecNo");

                    bool lEndOfData;
                    // End of data is reached when a stop was already seen, when the record did not
                    // move since the row above, or when its number is 0 or equals the end-of-file
                    // record. During a rescan, a cached row flagged RS_EOF also ends the data.
                    if (!lStop && !__Usual.__InexactEquals(uRecNo, uRecNoOld) && !__Usual.__InexactEquals(uRecNo, 0) && !__Usual.__InexactEquals(uRecNo, uEoFRecNo))
                    {
                        lEndOfData = lRescanCacheToEoF && ((uint)auRecord[(int)uRow - 1, BRI_RECORDSTATE] & RS_EOF) != 0u;
                    }
                    else
                    {
                        lEndOfData = true;
                    }

                    if (lEndOfData)
                    {
                        // On the first blank row the server goes to the end-of-file record and the
                        // logical row number is taken once. Later blank rows count on from it.
                        if (!lStop)
                        {
                            lStop = true;

                            if (__Usual.__InexactNotEquals(uRecNo, uEoFRecNo))
                            {
                                RT.Send(oServer, "Goto", uEoFRecNo);
                                uRecNo = uEoFRecNo;
                            }

                            // Without record or cell groups, and in single selection mode, the
                            // logical row is the screen row. Otherwise GetRowNo supplies it.
                            if (oRecordGroup != null || oCellGroup != null)
                            {
                                uRowNo = GetRowNo();
                            }
                            else if (symSelectionBlockMode == symSingle)
                            {
                                uRowNo = uDataRow;
                            }
                            else
                            {
                                uRowNo = GetRowNo();
                            }
                        }
                        else
                        {
                            uRowNo = uRowNo + 1;
                        }

                        if (nRows < uRow)
                        {
                            CacheRowAdd();
                            nRows = nRows + 1u;
                        }

                        // Blank rows after the data keep filling the area down to the bottom, one
                        // per pass, and keep the column backgrounds when bit 2 of iFlags is set.
                        ClearRowCells(true);

                        // The row color spec becomes the data view's background inside a
                        // six-element array, or null.
                        if ((iFlags & 2u) == 0u || oDataView == null || oDataView.Background == null)
                        {
                            aUserData = null;
                        }
                        else
                        {
                            aUserData = RT.ArrayCreate(6u);
                            RT.AFill(aUserData, XSharp.__Usual.FromObject(null), __Usual._NIL, __Usual._NIL);
                            aUserData[1] = oDataView.Background;
                        }

                        // EOF row
                        auRecord[(int)uRow - 1, BRI_RECNO] = uEoFRecNo;
                        // A blank row stores the end-of-file record number and only the RS_EOF
                        // state, which is what a later rescan tests to stop.
                        auRecord[(int)uRow - 1, BRI_ROW] = uRowNo;
                        auRecord[(int)uRow - 1, BRI_COLORSPEC] = aUserData;
                        auRecord[(int)uRow - 1, BRI_FONTSPEC] = XSharp.__Usual.FromObject(null);
                        auRecord[(int)uRow - 1, BRI_ROWHEIGHT] = iRowHeight;
                        auRecord[(int)uRow - 1, BRI_SELECTORSPEC] = (__Array)null;
                        auRecord[(int)uRow - 1, BRI_RECORDGROUPITEM] = XSharp.__Usual.FromObject(null);
                        auRecord[(int)uRow - 1, BRI_GROUPHEADER] = __Usual._NIL;
                        auRecord[(int)uRow - 1, BRI_SUBGROUPHEADERS] = __Usual._NIL;
                        auRecord[(int)uRow - 1, BRI_GRIDSPEC] = XSharp.__Usual.FromObject(null);
                        auRecord[(int)uRow - 1, BRI_RECORDSTATE] = RS_EOF;
                        iDataAreaY = (int)(iDataAreaY + auRecord[(int)uRow - 1, BRI_ROWHEIGHT]);

                        uRow = uRow + 1u;

                        if (RT.IsNumeric(iRowCount))
                        {
                            iRowCount = iRowCount - 1;
                        }
                    }
                    else
                    {
                        // lNextRecord turns false when the record must not get a data row, for
                        // example when it lies in a closed group. lDisplayedRow marks that a
                        // cached header was rebuilt in its place.
                        lNextRecord = true;
                        lDisplayedRow = false;

                        if (oRecordGroup != null || oCellGroup != null)
                        {
                            uRowNo = GetRowNo();
                        }
                        else if (symSelectionBlockMode == symSingle)
                        {
                            uRowNo = uDataRow;
                        }
                        else
                        {
                            uRowNo = GetRowNo();
                        }

                        uRecordState = 0u;

                        // Deleted records carry RS_DELETED in the row state.
                        if ((bool)RT.IVarGet(oServer, "Deleted"))
                        {
                            uRecordState = uRecordState | RS_DELETED;
                        }

                        // Row styling stays null unless a group or subgroup view sets it below.
                        oColor = null;
                        oBrush = null;
                        oFont = null;
                        oGrid = null;

                        iSubGroup = 0;
                        if (lExistRecordGroups)
                        {
                            // aSubGroupValues holds one pair per level: the group item and its
                            // header value. The row keeps the array in BRI_SUBGROUPHEADERS so the
                            // next row can compare against it.
                            nLevels = oRecordGroup.LevelList.Count;
                            aSubGroupValues = RT.ArrayNew((uint)nLevels, 2);

                            // The record's group item is looked up, and if there is none, Eval
                            // supplies one. An existing item is removed and evaluated again when
                            // its Value is empty, when the group value of its level (or of its
                            // parent's level when it has no level) is NIL, or when the two differ.
                            oRGItem = oRecordGroup.ItemList.ItemFromRecNo(uRecNo, 1u);
                            if (oRGItem == null)
                            {
                                oRGItem = oRecordGroup.Eval(0xF0000000u);
                            }
                            else
                            {
                                if (oRGItem.Level != null)
                                {
                                    uGroupValue = oRGItem.Level.GroupValue;
                                }
                                else if (!RT.Empty(oRGItem.Parent) && !RT.Empty(RT.IVarGet(oRGItem.Parent, "Level")))
                                {
                                    uGroupValue = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oRGItem.Parent, "Level")), "GroupValue");
                                }
                                if (RT.Empty(oRGItem.Value) || RT.IsNil(uGroupValue) || !(oRGItem.Value == uGroupValue))
                                {
                                    oRecordGroup.RemoveItemFromGroup(uRecNo);
                                    oRGItem = oRecordGroup.Eval(0xF0000000u);
                                }
                            }

                            if (oRGItem != null)
                            {
                                oRGITemp = oRGItem;

                                // Walks from the record's item up through its parents and fills
                                // the pair for each level within 1..nLevels. Items at other levels
                                // are passed over.
                                while (oRGITemp != null)
                                {
                                    iLevelNo = oRGITemp.LevelNo;

                                    if (iLevelNo > 0 && iLevelNo <= nLevels)
                                    {
                                        aSubGroupValues[iLevelNo - 1, 0] = oRGITemp;

                                        bool lGroupChanged;
                                        // The header value is computed only when this level's item
                                        // differs from the one in the row above; otherwise it is
                                        // copied. On cache row 1 it is always computed.
                                        if (uRow != 1u)
                                        {
                                            lGroupChanged = __Usual.__InexactNotEquals(auRecord[new int[] { (int)uRow - 2, BRI_SUBGROUPHEADERS, iLevelNo - 1, 0 }], oRGITemp);
                                        }
                                        else
                                        {
                                            lGroupChanged = true;
                                        }

                                        if (lGroupChanged)
                                        {
                                            // A group RecNo of -1, or one equal to the current
                                            // record, is read in place. Any other record is
                                            // visited, and the server is then returned to uRecNo.
                                            if (oRGITemp.Level == null || oRGITemp.Level.GroupInfo == null)
                                            {
                                                uValue = __Usual._NIL;
                                            }
                                            else if (__Usual.__InexactEquals(oRGITemp.RecNo, uRecNo) || __Usual.__InexactEquals(oRGITemp.RecNo, -1))
                                            {
                                                uValue = oRGITemp.Level.GroupInfo.GetValue();
                                            }
                                            else
                                            {
                                                RT.Send(oServer, "GoTo", oRGITemp.RecNo);
                                                uValue = oRGITemp.Level.GroupInfo.GetValue();
                                                RT.Send(oServer, "GoTo", uRecNo);
                                            }
                                            aSubGroupValues[iLevelNo - 1, 1] = uValue;
                                        }
                                        else
                                        {
                                            aSubGroupValues[iLevelNo - 1, 1] = auRecord[new int[] { (int)uRow - 2, BRI_SUBGROUPHEADERS, iLevelNo - 1, 1 }];
                                        }

                                        // The walk ends at the first parent that is not a group
                                        // item.
                                        if (!RT.IsInstanceOf(oRGITemp.Parent, "bRecordGroupItem"))
                                        {
                                            break;
                                        }
                                    }
                                    oRGITemp = (bRecordGroupItem)oRGITemp.Parent;
                                }

                                // During a rescan or a single-row refresh, a cached row with a
                                // negative record number was a group header. It is rebuilt as a
                                // header in place, and no data row is added in this pass.
                                if ((lRescanCacheToEoF || lFromBegin) && !RT.Empty(auRecord[(int)uRow - 1, BRI_RECNO]))
                                {
                                    if (auRecord[(int)uRow - 1, BRI_RECNO] < 0)
                                    {
                                        oRGITemp = (bRecordGroupItem)__Usual.ToObject(auRecord[(int)uRow - 1, BRI_RECORDGROUPITEM]);
                                        // the row is an open group header
                                        AddGroupHeaderRow(0);
                                        lNextRecord = false;
                                        lDisplayedRow = true;
                                    }
                                }
                                else
                                {
                                    // oLastRGItem is the group item of the record shown just
                                    // above. It comes from the cache when possible and is none at
                                    // the top record. Otherwise it is found by stepping back one
                                    // record, checking it as above and returning to uRecNo.
                                    if (uRow > 1u)
                                    {
                                        oLastRGItem = (bRecordGroupItem)__Usual.ToObject(auRecord[(int)uRow - 2, BRI_RECORDGROUPITEM]);
                                    }
                                    else if (__Usual.__InexactEquals(uRecNo, uTopRecNo))
                                    {
                                        oLastRGItem = null;
                                    }
                                    else
                                    {
                                        // Stepping back moves the server. The Goto below returns
                                        // it to the current record before any cell is read.
                                        __Skip(-1);
                                        oLastRGItem = oRecordGroup.ItemList.ItemFromRecNo(RT.IVarGet(oServer, "RecNo"), 1u);
                                        if (oLastRGItem != null)
                                        {
                                            if (oLastRGItem.Level != null)
                                            {
                                                uGroupValue = oLastRGItem.Level.GroupValue;
                                            }
                                            else if (!RT.Empty(oLastRGItem.Parent) && !RT.Empty(RT.IVarGet(oLastRGItem.Parent, "Level")))
                                            {
                                                uGroupValue = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oLastRGItem.Parent, "Level")), "GroupValue");
                                            }
                                            if (RT.Empty(oLastRGItem.Value) || RT.IsNil(uGroupValue) || !(oLastRGItem.Value == uGroupValue))
                                            {
                                                oRecordGroup.RemoveItemFromGroup(RT.IVarGet(oServer, "RecNo"));
                                                oLastRGItem = oRecordGroup.Eval(0xF0000000u);
                                            }
                                        }
                                        RT.Send(oServer, "Goto", uRecNo);
                                    }

                                    // Collects parents whose RecNo is -1, climbing while the
                                    // current parent differs from the parent of oParentItem.
                                    // oParentItem starts at oLastRGItem and climbs one step each
                                    // round, so the two chains are compared depth by depth.
                                    aOpenOwnerRecords = new __Array(new __Usual[0]);
                                    oRGITemp = oRGItem;
                                    oParentItem = oLastRGItem;

                                    while (RT.IsInstanceOf(oRGITemp.Parent, "bRecordGroupItem")
                                        && __Usual.__InexactEquals(RT.IVarGet(oRGITemp.Parent, "RecNo"), -1)
                                        && (oParentItem == null || !(oRGITemp.Parent == oParentItem.Parent)))
                                    {
                                        if (oParentItem != null)
                                        {
                                            if (RT.IsInstanceOf(oParentItem.Parent, "bRecordGroupItem"))
                                            {
                                                oParentItem = (bRecordGroupItem)oParentItem.Parent;
                                            }
                                            else
                                            {
                                                oParentItem = null;
                                            }
                                        }
                                        oRGITemp = (bRecordGroupItem)oRGITemp.Parent;
                                        RT.AAdd(aOpenOwnerRecords, oRGITemp);
                                    }

                                    nOpenLevels = RT.ALen(aOpenOwnerRecords);
                                    // Option 64 cap: with 3 levels and a remembered closed level
                                    // 2, at most max(0, 3 - 2 + 1) = 2 headers are emitted above
                                    // row 1.
                                    if (uRow == 1u && iClosedLevelNo > 0 && __Usual.__InexactEquals(uClosedLevelRecNo, uRecNo))
                                    {
                                        nOpenLevels = (uint)RT.Min(nOpenLevels, RT.Max(0, oRecordGroup.LevelList.Count - iClosedLevelNo + 1));
                                    }

                                    // Owners are handled outermost first, so the headers appear
                                    // top-down above the record.
                                    for (i = nOpenLevels; i >= 1u; i--)
                                    {
                                        oRGITemp = (bRecordGroupItem)__Usual.ToObject(aOpenOwnerRecords[(int)i - 1]);

                                        // Looks for the owner among the rows already cached above.
                                        // If it is absent, it still counts as shown when it is the
                                        // previous record's ancestor at the owner's level.
                                        nFoundPos = 0u;
                                        for (uint nPos = 1u; nPos < uRow; nPos++)
                                        {
                                            if (__Usual.__InexactEquals(auRecord[(int)nPos - 1, BRI_RECORDGROUPITEM], oRGITemp))
                                            {
                                                nFoundPos = nPos;
                                                break;
                                            }
                                        }

                                        bool lAlreadyBefore;
                                        if (nFoundPos <= 0u)
                                        {
                                            lAlreadyBefore = oLastRGItem != null && (object)oLastRGItem.GetParent(oRGITemp.LevelNo) == (object)oRGITemp;
                                        }
                                        else
                                        {
                                            lAlreadyBefore = true;
                                        }

                                        // For an owner already shown above that is closed, the
                                        // record gets no data row and the owner loop ends.
                                        if (lAlreadyBefore)
                                        {
                                            if (!oRGITemp.IsOpen())
                                            {
                                                lNextRecord = false;
                                                // When nFoundPos is 0, the matching row lies before
                                                // the cache, so there is no cached height to undo.
                                                if (nFoundPos > 0u)
                                                {
                                                    // The matched header's height is taken back out of
                                                    // iDataAreaY. uDataRow steps back so that the
                                                    // increment at the end of the pass leaves it
                                                    // unchanged.
                                                    iDataAreaY = (int)(iDataAreaY - auRecord[(int)nFoundPos - 1, BRI_ROWHEIGHT]);
                                                }
                                                uDataRow = uDataRow - 1;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // An owner not shown yet gets its own header row. The
                                            // fill stops once the area or the row count is used
                                            // up, and a closed owner keeps the record beneath it
                                            // from getting a data row.
                                            AddGroupHeaderRow(-uRecNo);

                                            if (iDataAreaY > iDataAreaYMax)
                                            {
                                                break;
                                            }
                                            if (RT.IsNumeric(iRowCount) && iRowCount <= 0)
                                            {
                                                break;
                                            }
                                            if (!oRGITemp.IsOpen())
                                            {
                                                lNextRecord = false;
                                                break;
                                            }

                                            // Styles are reset so the next header or the data row
                                            // does not inherit this header's view.
                                            oColor = null;
                                            oBrush = null;
                                            oFont = null;
                                            oGrid = null;
                                        }
                                    }

                                    // When headers have filled the area or used up the count, the
                                    // while loop ends without adding the record's data row.
                                    if (iDataAreaY > iDataAreaYMax)
                                    {
                                        break;
                                    }
                                    if (RT.IsNumeric(iRowCount) && iRowCount <= 0)
                                    {
                                        break;
                                    }
                                }

                                // When the record's item has a level, a subgroup value equal to
                                // the subroot value selects the level's group view. If that view
                                // is null and LevelNo > 1, the subgroup view of level LevelNo - 1
                                // is used instead. Otherwise the level's subgroup view is used.
                                if (lNextRecord && oRGItem.Level != null)
                                {
                                    if (oRGItem.Level.SubGroupValue == oRGItem.Level.SubRootValue)
                                    {
                                        oView = oRGItem.Level.GroupView;
                                        if (oView == null && oRGItem.LevelNo > 1)
                                        {
                                            oLevel = (bRecordGroupLevel)oRecordGroup.LevelList.Get(oRGItem.LevelNo - 1);
                                            if (oLevel != null)
                                            {
                                                oView = oLevel.SubGroupView;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        oView = oRGItem.Level.SubGroupView;
                                    }

                                    if (oView != null)
                                    {
                                        oColor = oView.Foreground;
                                        oBrush = oView.Background;
                                        oFont = oView.Font;
                                        oGrid = oView.Grid;
                                    }

                                    // iSubGroup -2 or -3 is passed to Level.Info for each column
                                    // to decide whether its text is blanked, and RS_SUBGROUP marks
                                    // the row.
                                    if (oRGItem.Level.SubRootValue == oRGItem.Level.SubGroupValue)
                                    {
                                        iSubGroup = -2;
                                    }
                                    else
                                    {
                                        iSubGroup = -3;
                                    }
                                    uRecordState = uRecordState | RS_SUBGROUP;
                                }
                            }
                        }

                        // The data row is written as frozen cells by absolute column, then
                        // scrolled cells relative to iFirstColumn, then the row metadata.
                        if (lNextRecord)
                        {
                            if (nRows < uRow)
                            {
                                CacheRowAdd();
                                nRows = nRows + 1u;
                            }

                            if (iColumnFreezeTo > 0)
                            {
                                for (iCol = iColumnFreezeFrom; iCol <= iColumnFreezeTo; iCol++)
                                {
                                    // A hidden value still stores uValue in the cell; only the
                                    // display text is emptied.
                                    oDataColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iCol - 1]);
                                    uValue = oDataColumn.Value;

                                    bool lHideValue;
                                    if (iSubGroup != 0)
                                    {
                                        lHideValue = oRGItem.Level.Info(iSubGroup, oDataColumn.NameSym);
                                    }
                                    else
                                    {
                                        lHideValue = false;
                                    }

                                    if (lHideValue)
                                    {
                                        cTxt = "";
                                    }
                                    else
                                    {
                                        cTxt = oDataColumn.Transform(uValue);
                                    }

                                    StoreCell(auFreeze, iCol - 1, uValue, cTxt, oDataColumn.Deleted,
                                        oDataColumn.GetColorSpec(iCol, uDataRow, uRecNo),
                                        oDataColumn.GetFontSpec(iCol, uDataRow, uRecNo),
                                        IsCellSelected(iCol, uRowNo, uRecNo),
                                        oDataColumn.GetGridSpec(iCol, uDataRow, uRecNo));
                                }
                            }

                            if (iColumnTo > 0)
                            {
                                // Same steps for the scrolled columns, except that the cell index
                                // is relative to iFirstColumn.
                                for (iCol = (int)iColumnFrom; iCol <= iColumnTo; iCol++)
                                {
                                    oDataColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iCol - 1]);
                                    uValue = oDataColumn.Value;

                                    bool lHideValue;
                                    if (iSubGroup != 0)
                                    {
                                        lHideValue = oRGItem.Level.Info(iSubGroup, oDataColumn.NameSym);
                                    }
                                    else
                                    {
                                        lHideValue = false;
                                    }

                                    if (lHideValue)
                                    {
                                        cTxt = "";
                                    }
                                    else
                                    {
                                        cTxt = oDataColumn.Transform(uValue);
                                    }

                                    StoreCell(auData, iCol - iFirstColumn, uValue, cTxt, oDataColumn.Deleted,
                                        oDataColumn.GetColorSpec(iCol, uDataRow, uRecNo),
                                        oDataColumn.GetFontSpec(iCol, uDataRow, uRecNo),
                                        IsCellSelected(iCol, uRowNo, uRecNo),
                                        oDataColumn.GetGridSpec(iCol, uDataRow, uRecNo));
                                }
                            }

                            // A positive record number together with the record's group item marks
                            // a data row, and BRI_GROUPHEADER stays NIL.
                            auRecord[(int)uRow - 1, BRI_RECNO] = uRecNo;
                            auRecord[(int)uRow - 1, BRI_ROW] = uRowNo;
                            auRecord[(int)uRow - 1, BRI_COLORSPEC] = GetColorSpec(0, uDataRow, uRecNo, oColor, oBrush);
                            auRecord[(int)uRow - 1, BRI_FONTSPEC] = GetFontSpec(0, uDataRow, uRecNo, oFont);
                            // The height comes from GetRowHeight, so rows may differ from the
                            // default height; the summing code above allows for that.
                            auRecord[(int)uRow - 1, BRI_ROWHEIGHT] = GetRowHeight();
                            auRecord[(int)uRow - 1, BRI_SELECTORSPEC] = GetSelectorColorSpec(uDataRow, uRecNo);
                            auRecord[(int)uRow - 1, BRI_RECORDGROUPITEM] = oRGItem;
                            auRecord[(int)uRow - 1, BRI_GROUPHEADER] = __Usual._NIL;
                            auRecord[(int)uRow - 1, BRI_SUBGROUPHEADERS] = aSubGroupValues;
                            auRecord[(int)uRow - 1, BRI_GRIDSPEC] = GetGridSpec(0, uDataRow, uRecNo, oGrid);
                            auRecord[(int)uRow - 1, BRI_RECORDSTATE] = uRecordState;

                            iDataAreaY = (int)(iDataAreaY + auRecord[(int)uRow - 1, BRI_ROWHEIGHT]);

                            uRow = uRow + 1u;

                            if (RT.IsNumeric(iRowCount))
                            {
                                iRowCount = iRowCount - 1;
                            }
                        }

                        // During a rescan, a pass that rebuilt a header leaves uRecNoOld alone.
                        // The next cached row holds the same record, and equality would otherwise
                        // read as end of data.
                        if (!(lRescanCacheToEoF && lDisplayedRow))
                        {
                            uRecNoOld = uRecNo;
                        }

                        // Normal fills advance one record per pass. A rescan repositions from the
                        // cache instead, and a single-row refresh with bit 1 stays on the record.
                        if (!lRescanCacheToEoF && !lFromBegin)
                        {
                            __Skip(1);
                            lFromBegin = false;
                        }
                    }

                    // Runs once per pass whether or not a row was written. In the already-shown
                    // closed-owner case, uDataRow was stepped back beforehand.
                    uDataRow = uDataRow + 1;
                }

                // From here nRows is the real cache length. It can be larger than the rows written
                // in this call when later rows were kept.
                nRows = RT.ALen(auRecord);

                // Recounts heights from row 1 and keeps rows up to the first one that crosses the
                // bottom, dropping the rest. With 20-pixel rows and a 50-pixel area, row 3 reaches
                // 60, so the rows after row 3 are removed.
                if (((uint)iOptions & 32u) != 0u)    // fill iDataAreaY
                {
                    iDataAreaYMax = srcDataArea.bottom - srcDataArea.top + 1;
                    iDataAreaY = 0;

                    for (uRow = 1u; uRow <= nRows; uRow++)
                    {
                        iDataAreaY = (int)(iDataAreaY + auRecord[(int)uRow - 1, BRI_ROWHEIGHT]);
                        if (iDataAreaY > iDataAreaYMax)
                        {
                            if (uRow < nRows)
                            {
                                nRows = uRow;
                                CacheResize(nRows, 0u, 2u);
                            }

                            break;
                        }
                    }
                }

                if (((uint)iOptions & 16u) != 0u)    // fill iRowVisible
                {
                    iRowVisible = (int)nRows;
                }

                if (((uint)iOptions & 8u) != 0u)     // fill uLastRow
                {
                    uLastRow = GetLastVisibleRow(uFirstRow);
                }

                // lNoMoreData is set when GetVisiblePosFromEoF returns a value greater than 0.
                lNoMoreData = GetVisiblePosFromEoF() > 0;

                // Group lookahead: when the last cached row's item has no child items, the server
                // visits the record after it. If that record differs from uRecNoOld, 0 and the
                // end-of-file record, Eval runs there.
                if (lExistRecordGroups && !lNoMoreData && nRows != 0u)
                {
                    oRGItem = (bRecordGroupItem)__Usual.ToObject(auRecord[(int)nRows - 1, BRI_RECORDGROUPITEM]);

                    if (oRGItem != null && oRGItem.ItemList.Count == 0)
                    {
                        if (__Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), oRGItem.RecNo))
                        {
                            RT.Send(oServer, "GoTo", oRGItem.RecNo);
                        }
                        RT.Send(oServer, "Skip", 1);
                        uRecNo = RT.IVarGet(oServer, "RecNo");

                        if (__Usual.__InexactNotEquals(uRecNo, uRecNoOld) && __Usual.__InexactNotEquals(uRecNo, 0) && __Usual.__InexactNotEquals(uRecNo, uEoFRecNo))
                        {
                            oRecordGroup.Eval(0xF0000000u);
                        }
                    }
                }

                // Restores the saved position. The loop moved the server freely, including Goto
                // calls to group records.
                if (!RT.IsNil(aRecordSave))
                {
                    RecordRestore(aRecordSave);
                }

                EndSequence();

                // Puts back the info mode that was active before the progress display, then
                // redraws the data area.
                if (lInfoVisible)
                {
                    iInfoVisible = iInfoSave;
                    Redraw(symData, false);
                }

                // Released just before returning true, so the next call can fill again.
                lInFillBuffer = false;

                return true;
            }
            finally
            {
                // Writes the locals back into args by position, so a caller that reads args after
                // the call sees the resolved values, such as a clamped iColumnTo or a reduced
                // iRowCount. This runs on every exit, including the early return.
                if (nArgs >= 1)
                {
                    args[0] = iColumnFrom;
                    if (nArgs >= 2)
                    {
                        args[1] = iColumnTo;
                        if (nArgs >= 3)
                        {
                            args[2] = uRowFrom;
                            if (nArgs >= 4)
                            {
                                args[3] = iRowCount;
                                if (nArgs >= 5)
                                {
                                    args[4] = iOptions;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
