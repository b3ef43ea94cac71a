/*
 * Part of the bBrowser control class. It answers yes/no queries about the browser's state: grid
 * and select conditions on columns, record groups and their headers, records, and variable row
 * heights. It also applies a new font and rederives the caption, footer and row heights from that
 * font's text metrics. Focus changes and footer clicks are passed to oCommandOwner through
 * late-bound Send calls, but only when the matching bit of iCallbackMethods is set. The condition
 * searches take a bit mask choosing which column sets to scan, stop at the first column that
 * reports a condition, and return false if any step throws.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
#pragma warning disable 1591

namespace solreTor.bBrowser
{
    public unsafe partial class bBrowser : CustomControl
    {
        /// <summary>
        /// iMode is a bit mask that combines freely: 1 tests the browser's own oGridCondition
        /// collection, 2 the iColumnCount entries of aoColumn, 4 the first iColumnOpenCount entries
        /// of aoColumnOpen, and 8 the ranges from GetColumnLoops; e.g. 3 tests the internal
        /// conditions and then aoColumn.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iMode" })]
        public virtual __Usual ExistGridConditions(params __Usual[] args)
        {
            __Usual iMode = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool x = false;
            bDataColumn oCol;
            int i, j, k;
            __Array aLoop = null;

            // Default only replaces a NIL argument, so an explicit 0 tests nothing and the method
            // returns false.
            XSharp.RT.Functions.Default(ref iMode, (__Usual)1u);

            try
            {
                if (((uint)iMode & 0x1u) != 0u)     // Check Internal
                {
                    if (oGridCondition != null && oGridCondition.Count > 0)
                    {
                        return true;
                    }
                }

                if (((uint)iMode & 0x2u) != 0u)     // Check Column (FieldSpec)
                {
                    for (i = 1; i <= iColumnCount; i++)
                    {
                        // The loops count from 1, so i - 1 converts to the zero-based array index;
                        // every element is cast to bDataColumn.
                        oCol = (bDataColumn)__Usual.ToObject(aoColumn[i - 1]);
                        if ((bool)oCol.ExistGridConditions())
                        {
                            return true;
                        }
                    }
                }

                if (((uint)iMode & 0x4u) != 0u)     // Check Column (VarLevel)
                {
                    for (i = 1; i <= iColumnOpenCount; i++)
                    {
                        oCol = (bDataColumn)__Usual.ToObject(aoColumnOpen[i - 1]);
                        if ((bool)oCol.ExistGridConditions())
                        {
                            return true;
                        }
                    }
                }

                if (((uint)iMode & 0x8u) != 0u)     // Check Column (VarList)
                {
                    // GetColumnLoops fills aLoop with rows whose elements 0 and 1 are an
                    // inclusive, 1-based range into aoColumnOpen and returns the row count; a row
                    // {3,5} tests aoColumnOpen[2] through aoColumnOpen[4].
                    j = GetColumnLoops(ref aLoop);
                    for (k = 1; k <= j; k++)
                    {
                        // The upper bound is read from aLoop as a usual, so the comparison is made
                        // between usuals.
                        for (i = (int)aLoop[k - 1, 0]; (__Usual)i <= aLoop[k - 1, 1]; i++)
                        {
                            oCol = (bDataColumn)__Usual.ToObject(aoColumnOpen[i - 1]);
                            if ((bool)oCol.ExistGridConditions())
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the search, such as a failed cast of an array element, is
                // reported as "no conditions" instead of propagating.
                x = false;
            }
            return x;
        }

        /// <summary>
        /// True only when a record group object exists and it reports group headers.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual bool ExistRecordGroupHeaders(params __Usual[] args)
        {
            bool x = false;

            if (oRecordGroup != null && oRecordGroup.ExistGroupHeaders())
            {
                x = true;
            }

            return x;
        }

        /// <summary>
        /// Scans auRecord for rows flagged with bit 0x8 in element 10 and checks the Options of the
        /// group header reached through that row's item. When numeric, iOptionsActive requires at
        /// least one of its bits in Options and iOptionsInactive requires none of its bits. With
        /// Options 0x5, active 0x4 and inactive 0x2, the row passes.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iOptionsActive", "iOptionsInactive" })]
        public virtual __Usual ExistRecordGroupHeaderVisible(params __Usual[] args)
        {
            int count = args != null ? args.Length : 0;
            __Usual iOptionsActive = count >= 1 ? args[0] : __Usual._NIL;
            __Usual iOptionsInactive = count >= 2 ? args[1] : __Usual._NIL;
            bool x = false;
            bRecordGroupItem oRGI;
            bRecordGroupHeader oRGH;
            uint i;

            // Without group headers auRecord is never scanned and the result stays false.
            if (ExistRecordGroupHeaders())
            {
                uint iLen = XSharp.RT.Functions.ALen(auRecord);
                for (i = 1u; i <= iLen; i++)
                {
                    if (((uint)auRecord[(int)i - 1, 10] & 0x8u) != 0u)
                    {
                        x = true;
                        // Element 6 of a flagged row holds the bRecordGroupItem whose Level
                        // supplies the header.
                        oRGI = (bRecordGroupItem)__Usual.ToObject(auRecord[(int)i - 1, 6]);
                        oRGH = oRGI.Level.GroupHeader;
                        if (XSharp.RT.Functions.IsNumeric(iOptionsActive) && (oRGH.Options & (uint)iOptionsActive) == 0u)
                        {
                            x = false;
                        }
                        if (XSharp.RT.Functions.IsNumeric(iOptionsInactive) && (oRGH.Options & (uint)iOptionsInactive) != 0u)
                        {
                            x = false;
                        }
                        // x is set true again for each flagged row, so a row failing a filter does
                        // not end the scan; the first row passing both filters returns true, and
                        // if none passes the result is false.
                        if (x)
                        {
                            break;
                        }
                    }
                }
            }

            return x;
        }

        /// <summary>
        /// True when a record group object exists and is not Empty.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual bool ExistRecordGroups(params __Usual[] args)
        {
            bool x = false;

            if (oRecordGroup != null && !oRecordGroup.Empty())
            {
                x = true;
            }

            return x;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual bool ExistRecordGroupsWithVariableHeight(params __Usual[] args)
        {
            bool x = false;

            // Only reads bit 0x01000000 of iFlags; nothing here computes whether the groups really
            // vary in height.
            if ((iFlags & 0x01000000u) != 0u)
            {
                x = true;
            }

            return x;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual bool ExistRecords(params __Usual[] args)
        {
            bool x = false;

            // The inexact usual comparison means any first record number other than the EoF record
            // number counts as having records; equal values mean none.
            if (__Usual.__InexactNotEquals(uFirstRecNo, uEoFRecNo))
            {
                x = true;
            }

            return x;
        }

        /// <summary>
        /// Bit 0x40 of iFlags is the gate: when it is clear the answer is false. When it is set,
        /// the answer is true if any column has variable height or iRowHeightCount is nonzero.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual bool ExistRowsWithVariableHeight(params __Usual[] args)
        {
            bool x = false;

            if ((iFlags & 0x40u) == 0u)
            {
                x = false;
            }
            else if (iColumnVariableHeightCount > 0)
            {
                x = true;
            }
            else if (iRowHeightCount == 0u)
            {
                x = false;
            }
            else
            {
                x = true;
            }

            return x;
        }

        /// <summary>
        /// Same mask scheme as ExistGridConditions, but only bits 2, 4 and 8 are tested, so the
        /// default mode of 1 searches nothing and returns false.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iMode" })]
        public virtual __Usual ExistSelectConditions(params __Usual[] args)
        {
            __Usual iMode = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool x = false;
            bDataColumn oCol;
            int i, j, k;
            __Array aLoop = null;

            XSharp.RT.Functions.Default(ref iMode, (__Usual)1u);

            try
            {
                if (((uint)iMode & 0x2u) != 0u)     // Check Column (FieldSpec)
                {
                    for (i = 1; i <= iColumnCount; i++)
                    {
                        oCol = (bDataColumn)__Usual.ToObject(aoColumn[i - 1]);
                        if ((bool)oCol.ExistSelectConditions())
                        {
                            return true;
                        }
                    }
                }

                if (((uint)iMode & 0x4u) != 0u)     // Check Column (VarLevel)
                {
                    for (i = 1; i <= iColumnOpenCount; i++)
                    {
                        oCol = (bDataColumn)__Usual.ToObject(aoColumnOpen[i - 1]);
                        if ((bool)oCol.ExistSelectConditions())
                        {
                            return true;
                        }
                    }
                }

                if (((uint)iMode & 0x8u) != 0u)     // Check Column (VarList)
                {
                    j = GetColumnLoops(ref aLoop);
                    for (k = 1; k <= j; k++)
                    {
                        for (i = (int)aLoop[k - 1, 0]; (__Usual)i <= aLoop[k - 1, 1]; i++)
                        {
                            oCol = (bDataColumn)__Usual.ToObject(aoColumnOpen[i - 1]);
                            if ((bool)oCol.ExistSelectConditions())
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                x = false;
            }
            return x;
        }

        /// <summary>
        /// The base class handles the event first; the owner's ControlFocusChange is called only
        /// when callback bit 0x2000 is set. The result is always NIL.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
        public override __Usual FocusChange(params __Usual[] args)
        {
            __Usual oFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

            base.FocusChange(oFocusChangeEvent);

            if ((iCallbackMethods & 0x2000u) != 0u)
            {
                XSharp.RT.Functions.Send(oCommandOwner, "ControlFocusChange", oFocusChangeEvent);
            }

            return __Usual._NIL;
        }

        /// <summary>
        /// Assigns oFont to the existing data view, or creates a bViewStyle carrying it when there
        /// is none and oFont is not empty. A NIL or empty font with no data view leaves oDataView
        /// null. The font's text metrics then drive every height, followed by Recalculate and an
        /// optional Redraw.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oFont", "lRedraw" })]
        public virtual unsafe __Usual Font(params __Usual[] args)
        {
            int count = args != null ? args.Length : 0;
            __Usual oFont = count >= 1 ? args[0] : __Usual._NIL;
            __Usual lRedraw = count >= 2 ? args[1] : __Usual._NIL;
            _WINTEXTMETRIC tm;

            // Update DataView Font
            if (oDataView != null)
            {
                // With an existing data view the font is assigned even when oFont is NIL.
                oDataView.Font = (VO.Font)__Usual.ToObject(oFont);
            }
            else if (!XSharp.RT.Functions.Empty(oFont))
            {
                oDataView = new bViewStyle(__Usual._NIL, __Usual._NIL, __Usual._NIL, oFont);
            }

            // Recalculate Caption-/Footer-Height (when fonts do change and heights have been calculated)
            welveDor.Functions.bfntGetTextMetric(oFont, &tm, 0);
            // Only heights already calculated (above zero) are updated, and only when the caption
            // has no view or no font of its own; tmHeight 16 gives a height of 21. The footer
            // follows the same rule.
            if (iCaptionHeight > 0)
            {
                if (oCaptionView == null || (object)oCaptionView.Font == null)
                {
                    iCaptionHeight = tm.tmHeight + 5;
                }
            }

            if (iFooterHeight > 0)
            {
                if (oFooterView == null || (object)oFooterView.Font == null)
                {
                    iFooterHeight = tm.tmHeight + 5;
                }
            }

            // Without a grid a row is tmHeight + 2. With a grid, twice the grid line height plus
            // one is added, and style 9999 takes that height from GetHeightOfStyle(1): tmHeight 16
            // and grid Height 1 give 20.
            if (oDataView == null || oDataView.Grid == null)
            {
                iRowHeight = tm.tmHeight + 2;
            }
            else
            {
                if (oDataView.Grid.Style == 9999)
                {
                    iRowHeight = tm.tmHeight + ((oDataView.Grid.GetHeightOfStyle(1) + 1) * 2);
                }
                else
                {
                    iRowHeight = tm.tmHeight + ((oDataView.Grid.Height + 1) * 2);
                }
            }

            // Recalculate Column Widths and ScrollMetric
            Recalculate();

            // Redraw Browser
            if (XSharp.RT.Functions.IsNil(lRedraw) || (bool)lRedraw)
            {
                // The redraw runs when lRedraw is omitted or true and comes after Recalculate, so
                // it paints with the new widths and scroll metrics.
                Redraw();
            }

            return true;
        }

        /// <summary>
        /// Runs only when callback bit 0x400 is set. The bColumnEvent carries the owner's Handle,
        /// message 273, a wParam packing ControlID in the low word and 61452 in the high word, the
        /// control's own handle, and the clicked column.
        /// </summary>
        public virtual bool FooterClick(object oColumn)
        {
            bool lRetVal = false;
            bColumnEvent oEvent;
            __Usual xRetVal;

            if ((iCallbackMethods & 0x400u) != 0u)
            {
                oEvent = new bColumnEvent(
                    XSharp.RT.Functions.Send(oCommandOwner, "Handle"),
                    (__Usual)273,
                    (__Usual)(int)VOWin32APILibrary.Functions.MAKEWPARAM((ushort)ControlID, (ushort)61452),
                    (__Usual)Handle(),
                    __Usual._NIL,
                    __Usual.FromObject(oColumn));
                // Only a logical true from the owner counts; NIL or a value of any other type
                // leaves the result false.
                xRetVal = XSharp.RT.Functions.Send(oCommandOwner, "FooterClick", __Usual.FromObject(oEvent));
                if (XSharp.RT.Functions.IsLogic(xRetVal) && (bool)xRetVal)
                {
                    lRetVal = true;
                }
            }

            return lRetVal;
        }

        /// <summary>
        /// Mirrors FooterClick, but is gated by bit 0x800, uses 61453 as the high word and calls
        /// the owner's FooterDoubleClick.
        /// </summary>
        public virtual bool FooterDoubleClick(object oColumn)
        {
            bool lRetVal = false;
            bColumnEvent oEvent;
            __Usual xRetVal;

            if ((iCallbackMethods & 0x800u) != 0u)
            {
                oEvent = new bColumnEvent(
                    XSharp.RT.Functions.Send(oCommandOwner, "Handle"),
                    (__Usual)273,
                    (__Usual)(int)VOWin32APILibrary.Functions.MAKEWPARAM((ushort)ControlID, (ushort)61453),
                    (__Usual)Handle(),
                    __Usual._NIL,
                    __Usual.FromObject(oColumn));
                xRetVal = XSharp.RT.Functions.Send(oCommandOwner, "FooterDoubleClick", __Usual.FromObject(oEvent));
                if (XSharp.RT.Functions.IsLogic(xRetVal) && (bool)xRetVal)
                {
                    lRetVal = true;
                }
            }

            return lRetVal;
        }
    }
}
