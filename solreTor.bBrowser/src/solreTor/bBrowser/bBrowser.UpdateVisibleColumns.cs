/*
 * Moves the browser's visible column window to a new first column, first-column offset and last
 * column, reusing cached column data where the old and new ranges overlap. Overlapping entries in
 * auData are shifted as cloned copies, the cache is resized when the column count changes, and
 * CacheUpdate reloads only the columns not already held. Afterwards the column bands are adjusted
 * and, if a collection is attached, it is synchronized with the new first column and offset.
 */
using System;
using XSharp;
using VO;

namespace solreTor.bBrowser
{
    public partial class bBrowser : VO.CustomControl
    {
        public virtual bool UpdateVisibleColumns(int iFirstColumnNew, int iFirstOffsetNew, int iLastColumnNew)
        {
            bool uRetVal = false;
            int y, i, x;
            int iColumnsToDisplay, iColumnsCountNEW, iDX;
            int iFirstColumnOld = iFirstColumn;
            int iLastColumnOld = iLastColumn;

            // Counts are inclusive, so columns 5 through 9 give 5.
            iColumnsToDisplay = iLastColumnOld - iFirstColumnOld + 1;
            iColumnsCountNEW = iLastColumnNew - iFirstColumnNew + 1;

            // Collect Information
            iFirstColumnOffset = iFirstOffsetNew;
            iFirstColumn = iFirstColumnNew;
            iLastColumn = iLastColumnNew;

            if (iFirstColumnNew < iFirstColumnOld) // Scroll left
            {
                // In a small jump the new range ends inside the old one or just before it, so at
                // least some old entries can be reused.
                if ((iLastColumnNew + 1 >= iFirstColumnOld) && (iLastColumnNew + 1 <= iLastColumnOld)) // Small jump
                {
                    iDX = iFirstColumnOld - iFirstColumnNew;
                    if (iDX != 0)
                    {
                        if (iColumnsCountNEW != iColumnsToDisplay)
                        {
                            CacheResize(0, (uint)iColumnsCountNEW, 1);
                        }
                        if (iColumnsCountNEW < iColumnsToDisplay)
                        {
                            y = iColumnsCountNEW - iDX;
                            // Copies run from the end backwards so that no source entry is
                            // overwritten before it has been moved. Example: old 5..9 and new 3..7
                            // give iDX 2 and y 3, moving entries 0..2 to 2..4.
                            for (i = y; i >= 1; i--)
                            {
                                auData[i + iDX - 1] = XSharp.RT.Functions.AClone((__Array)auData[i - 1]);
                            }
                        }
                        else
                        {
                            y = Math.Max(iColumnsToDisplay, iColumnsCountNEW) - iDX;
                            for (i = y; i >= 1; i--)
                            {
                                auData[i + iDX - 1] = XSharp.RT.Functions.AClone((__Array)auData[i - 1]);
                            }
                        }

                        // After the loop y still holds the number of moved entries, so only the
                        // first iColumnsCountNEW - y columns are reloaded; in the example that is
                        // columns 3 and 4.
                        this.CacheUpdate(new __Usual[] { iFirstColumnNew, iFirstColumnNew + iColumnsCountNEW - y - 1, __Usual._NIL, __Usual._NIL, 2u });
                        uRetVal = true;
                    }
                }
                else
                {
                    if (iColumnsCountNEW != iColumnsToDisplay)
                    {
                        CacheResize(0, (uint)iColumnsCountNEW, 1);
                    }
                    // Without overlap, every new column is reloaded.
                    this.CacheUpdate(new __Usual[] { iFirstColumnNew, iFirstColumnNew + iColumnsCountNEW - 1, __Usual._NIL, __Usual._NIL, 2u });
                    uRetVal = true;
                }
            }
            else if (iFirstColumnNew >= iFirstColumnOld && iFirstColumnNew <= iLastColumnOld) // Scroll right
            {
                // y is the number of columns that scrolled off the left, and the kept entries move
                // forward to the front. Example: old 5..9 and new 7..11 give y 2, moving entries
                // 2..4 to 0..2.
                y = iFirstColumnNew - iFirstColumnOld;
                for (i = y + 1; i <= iColumnsToDisplay; i++)
                {
                    auData[i - y - 1] = XSharp.RT.Functions.AClone((__Array)auData[i - 1]);
                }
                x = (iColumnsToDisplay - y);
                if (iColumnsCountNEW != iColumnsToDisplay)
                {
                    this.CacheResize(0, (uint)iColumnsCountNEW, 1);
                }
                // The first x entries are already filled, so only the rest is reloaded; in the
                // example that is columns 10 and 11.
                if (x < iColumnsCountNEW)
                {
                    this.CacheUpdate(new __Usual[] { iFirstColumnNew + x, iFirstColumnNew + iColumnsCountNEW - 1, __Usual._NIL, __Usual._NIL, 2u });
                }
                uRetVal = true;
            }
            else
            {
                // The new first column lies past the old last column, so nothing is reused.
                if (iColumnsCountNEW != iColumnsToDisplay)
                {
                    this.CacheResize(0, (uint)iColumnsCountNEW, 1);
                }
                this.CacheUpdate(new __Usual[] { iFirstColumnNew, iFirstColumnNew + iColumnsCountNEW - 1, __Usual._NIL, __Usual._NIL, 2u });
                uRetVal = true;
            }
            this.AdjustColumnBands(new __Usual[] { false, true });

            // Runs only when a branch set uRetVal, passing the new first column and its offset.
            if (uRetVal && oCollection != null)
            {
                oCollection.Synchronize(new __Usual[] { 1u, new __Usual(this), new __Array(new __Usual[] { iFirstColumn, iFirstColumnOffset }) });
            }

            return uRetVal;
        }
    }
}
