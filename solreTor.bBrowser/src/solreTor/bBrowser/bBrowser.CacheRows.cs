/*
 * Keeps the browser's row cache in step as rows are deleted, measured or scrolled. auRecord holds
 * one record per cached row: column 0 is the record position (negative for a group row), column 2
 * the pixel height, column 6 the group item and column 10 the flags. Each array inside auFreeze
 * and auData holds one entry per row for a frozen group or a data column. Every change to rows
 * touches all three, so those arrays keep the same length and order as auRecord. A row's pixel top
 * is not kept anywhere; it is rebuilt by adding up the column 2 heights from srcDataArea.top.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;


namespace solreTor.bBrowser
{
    public partial class bBrowser : CustomControl {

        /// <summary>
        /// Removes the 1-based row iRowPos from every frozen group, every data column and auRecord,
        /// so each shrinks by one.
        /// </summary>
        public virtual bool CacheRowDelete(uint iRowPos) {
            var lResult = true;
            var iLen = ALen(auRecord);
            // An out-of-range position leaves the cache untouched, but the method still returns
            // true.
            if (iRowPos > 0 && iRowPos <= iLen) {
                // Delete the fields of all the groups
                var iLenGroup = ALen(auFreeze);
                if (iLenGroup>0) {
                    for (var iGroup = 1; iGroup <= iLenGroup; iGroup++) {
                        // ADel shifts the later entries up and leaves a NIL last slot without
                        // shrinking the array, so the ASize that follows trims it. Every group is
                        // cut to auRecord's old length minus one.
                        ADel((__Array)auFreeze[iGroup - 1], iRowPos);
                        ASize((__Array)auFreeze[iGroup - 1], iLen - 1);
                    }
                }

                // Delete the fields of all the columns
                iLenGroup = ALen(auData);
                if (iLenGroup>0) {
                    for (var iGroup = 1; iGroup <= iLenGroup; iGroup++) {
                        ADel((__Array)auData[iGroup - 1], iRowPos);
                        ASize((__Array)auData[iGroup - 1], iLen - 1);
                    }
                }

                ADel(this.auRecord, iRowPos);
                ASize(this.auRecord, iLen - 1);
            }
            return lResult;
        }

        /// <summary>
        /// Fills srcArea with the pixel rectangle of cached row iRowPos. Returns false, with
        /// srcArea untouched, when the row is outside the cache.
        /// </summary>
        public virtual unsafe bool CacheRowGetRect(int iRowPos, uint iOptions, _winRECT* srcArea) {
            var iTop = 0;
            var lResult = false;
            var iLen = ALen(auRecord);
            if (iRowPos > 0 && iRowPos <= iLen) {
                iTop = srcDataArea.top;
                if (iRowPos > 1) {
                    // The top is the sum of the heights of the rows above. For example, with
                    // srcDataArea.top 100 and rows 1 and 2 of height 20 and 25, row 3 starts at
                    // 145.
                    for (var iRow = 1; iRow <= iRowPos - 1; iRow++) {
                        iTop += (int)auRecord[iRow - 1, 2];
                    }
                }

                // The left edge comes from the first set bit among 1, 4, 16 and 64, checked in
                // that order; with none set it is 0.
                if ((iOptions & 1u) != 0) {
                    srcArea->left = srcRecordGroupArea.left;
                }
                else if ((iOptions & 4u) != 0) {
                    srcArea->left = srcSelectorArea.left;
                }
                else if ((iOptions & 16u) != 0) {
                    srcArea->left = srcDataArea.left;
                }
                else if ((iOptions & 64u) != 0) {
                    srcArea->left = srcDynamicData.left;
                }
                else {
                    srcArea->left = 0;
                }

                // The right edge is chosen the same way from bits 2, 8, 32 and 128.
                if ((iOptions & 2u) != 0) {
                    srcArea->right = srcRecordGroupArea.right;
                }
                else if ((iOptions & 8u) != 0) {
                    srcArea->right = srcSelectorArea.right;
                }
                else if ((iOptions & 32u) != 0) {
                    srcArea->right = srcDataArea.right;
                }
                else if ((iOptions & 128u) != 0) {
                    srcArea->right = srcDynamicData.right;
                }
                else {
                    srcArea->right = 0;
                }

                srcArea->top = iTop;
                srcArea->bottom = iTop + (int)auRecord[iRowPos - 1, 2];
                lResult = true;
            }
            return lResult;
        }

        /// <summary>
        /// Recomputes the cached heights from row iRowPos downward. It stops after the first row
        /// whose height pushes the total past the data area's height.
        /// </summary>
        public virtual bool CacheRowHeightUpdate(int iRowPos, uint iOptions) {
            BeginSequence();
            // Fetching a variable height moves the server with Goto, so the current record is
            // saved here and restored before returning.
            var auTempState = (__Array)RecordSave();
            bool lVariableHeight = this.ExistRowsWithVariableHeight();
            var iVisibleShift = this.srcDataArea.bottom - this.srcDataArea.top;
            var iLen = ALen(auRecord);
            // The loop increments before use, so starting from iRowPos-1 makes row iRowPos the
            // first one measured. A position of 0 or less starts at row 1.
            var iRow = (uint)Max(0, iRowPos - 1);

            while (iRow < iLen && iVisibleShift >= 0) {
                iRow++;
                // Flag bit 1 in column 10 forces the default row height, whatever kind of row it
                // is.
                if (((uint)auRecord[(int)iRow - 1, 10] & 1u) != 0) {
                    auRecord[(int)iRow - 1, 2] = this.iRowHeight;
                }
                else {
                    var uRecPos = auRecord[(int)iRow - 1, 0];
                    if (uRecPos < 0) {
                        // Row is a Group
                        bRecordGroupItem oRecordGroupItem = (bRecordGroupItem)__Usual.ToObject(auRecord[(int)iRow - 1, 6]);

                        int iRowHeight = oRecordGroupItem.Level.GroupRowHeight;
                        // A group level height of -1 means the browser's default row height is
                        // used.
                        if (iRowHeight == -1) {
                            iRowHeight = this.iRowHeight;
                        }
                        auRecord[(int)iRow - 1, 2] = iRowHeight;
                    }
                    else if (!lVariableHeight) {
                        auRecord[(int)iRow - 1, 2] = this.iRowHeight;
                    }
                    else {
                        Send(oServer, "Goto", uRecPos);
                        auRecord[(int)iRow - 1, 2] = GetRowHeight();
                    }
                }

                iVisibleShift -= (int)auRecord[(int)iRow - 1, 2];
            }

            // If the loop stopped before the last cached row, the rows beyond fall outside the
            // area. With option bit 1, the cache is resized at that row and the last visible row
            // is recomputed.
            if (iRow < iLen) {
                if ((iOptions & 1u) != 0) {
                    CacheResize(iRow, 0u, 2u);
                    iRowVisible = 1;
                    this.uLastRow = GetLastVisibleRow(this.uFirstRow);
                }
            }
            else {
                // If every cached row fit and space is left, option bit 1 asks CacheUpdate to fill
                // rows from position uFirstRow+iRow onward.
                if (iVisibleShift >= 0) {
                    if ((iOptions & 1u) != 0) {
                        CacheUpdate(__Usual._NIL, __Usual._NIL, this.uFirstRow + iRow, __Usual._NIL, 28u);
                    }

                }
            }

            this.RecordRestore(auTempState);
            EndSequence();
            return true;
        }

        /// <summary>
        /// A row counts as visible when its last pixel line, top+height-1, is not below
        /// srcDataArea.bottom. With lFractal, a row that only starts inside the area also counts.
        /// </summary>
        public virtual bool CacheRowIsVisible(int iRowPos, bool lFractal) {
            var iTop = 0;

            var lResult = false;
            var iLen = ALen(auRecord);
            if (iRowPos>0 && iRowPos<= iLen) {
                iTop = srcDataArea.top;
                if (iRowPos>1) {
                    for (var iRow = 1; iRow <= iRowPos - 1; iRow++) {
                        iTop += (int)auRecord[iRow - 1, 2];
                    }
                }
                // For example, with top 180, height 20 and bottom 199, the last line is 199, so
                // the row is fully visible.
                if (((int)iTop + (int)auRecord[iRowPos - 1, 2] - 1 <= (int)this.srcDataArea.bottom)) {
                    lResult = true;
                }
                else if (lFractal && !(iTop > this.srcDataArea.bottom)) {
                    lResult = true;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Builds a blank cache entry. Option bit 1 gives a 7-element field entry for auFreeze or
        /// auData, and bit 2 an 11-element row record for auRecord. Bit 1 wins if both are set, and
        /// neither bit gives null.
        /// </summary>
        public virtual __Array CacheRowItemNew(uint iOptions) {
            __Array aResult = null;
            if ((iOptions & 1u) != 0) {
                // Field Record
                aResult = ArrayNew(7);
                aResult[0] = __Usual._NIL;
                aResult[1] = "";
                aResult[2] = false;
                aResult[3] = (__Array)null;
                aResult[4] = XSharp.__Usual.FromObject(null);
                aResult[5] = false;
                aResult[6] = XSharp.__Usual.FromObject(null);
            }
            else if ((iOptions & 2u) != 0) {
                // Row Position Record

                aResult = ArrayCreate(11);
                // Position, height and flags start at 0, so a new row has no height until
                // CacheRowHeightUpdate measures it.
                aResult[0] = 0;
                aResult[4] = 0;
                aResult[1] = (__Array)null;
                aResult[3] = XSharp.__Usual.FromObject(null);
                aResult[2] = 0;
                aResult[5] = (__Array)null;
                aResult[6] = XSharp.__Usual.FromObject(null);
                aResult[7] = __Usual._NIL;
                aResult[8] = __Usual._NIL;
                aResult[9] = XSharp.__Usual.FromObject(null);
                aResult[10] = 0;
            }
            return aResult;
        }

        /// <summary>
        /// Scrolls the cache by iRowCount rows while keeping every array's length unchanged. A
        /// count of zero changes nothing.
        /// </summary>
        public virtual bool CacheRowMove(int iRowCount) {
            if (iRowCount < 0) {
                iRowCount = (int)Abs(iRowCount);
                var iLenGroup = ALen(auFreeze);
                if (iLenGroup > 0) {
                    for (var iGroup = 1; iGroup <= iLenGroup; iGroup++) {
                        for (var iCount = 1; iCount <= iRowCount; iCount++) {
                            // AIns keeps the array length, so each blank entry inserted at the top
                            // pushes the last entry out. With 5 rows and a count of -2, old rows 1
                            // to 3 end up at 3 to 5, and old rows 4 and 5 are lost.
                            AIns((__Array)auFreeze[iGroup - 1], 1);
                            auFreeze[iGroup - 1, 0] = CacheRowItemNew(1);
                        }
                    }
                }

                iLenGroup = ALen(auData);
                if (iLenGroup > 0) {
                    for (var iGroup = 1; iGroup <= iLenGroup; iGroup++) {
                        for (var iCount = 1; iCount <= iRowCount; iCount++) {
                            AIns((__Array)auData[iGroup - 1], 1);
                            auData[iGroup - 1, 0] = CacheRowItemNew(1);
                        }
                    }
                }

                for (var iCount = 1; iCount <= iRowCount; iCount++) {
                    AIns(this.auRecord, 1);
                    this.auRecord[0] = this.CacheRowItemNew(2);
                }
            }
            else if (iRowCount > 0) {
                // iLast is taken from auRecord and used for every group, which relies on all
                // groups having auRecord's length.
                var iLast = ALen(auRecord);
                var iLenGroup = ALen(auFreeze);
                if (iLenGroup > 0) {
                    for (var iGroup = 1; iGroup <= iLenGroup; iGroup++) {
                        for (var iCount = 1; iCount <= iRowCount; iCount++) {
                            ADel((__Array)auFreeze[iGroup - 1], 1);
                            // ADel at position 1 leaves the last slot NIL, so it is refilled with
                            // a blank entry. With 5 rows and a count of 2, old rows 3 to 5 move to
                            // 1 to 3, and rows 4 and 5 become blank.
                            auFreeze[iGroup - 1, (int)iLast - 1] = CacheRowItemNew(1);
                        }
                    }
                }

                iLenGroup = ALen(auData);
                if (iLenGroup > 0) {
                    for (var iGroup = 1; iGroup <= iLenGroup; iGroup++) {
                        for (var iCount = 1; iCount <= iRowCount; iCount++) {
                            ADel((__Array)auData[iGroup - 1], 1);
                            auData[iGroup - 1, (int)iLast - 1] = CacheRowItemNew(1);
                        }
                    }
                }

                for (var iCount = 1; iCount <= iRowCount; iCount++) {
                    ADel(this.auRecord, 1);
                    this.auRecord[(int)iLast - 1] = this.CacheRowItemNew(2);
                }
            }
            return true;
        }
    }

}
