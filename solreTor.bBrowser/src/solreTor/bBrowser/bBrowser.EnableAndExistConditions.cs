/*
 * These members let callers switch bBrowser features on and off, restore the cell editor, close a
 * notification sequence, and ask whether any colour, edit or font conditions are defined. Most
 * Enable methods read an optional logic argument: a missing or NIL argument counts as true and
 * sets one bit in iFlags, and any other value is cast to bool, with false ANDing iFlags with a
 * fixed mask. Some methods also rebuild related state, such as the variable-height column list or
 * the per-row heights. The three Exist methods share one pattern: an iMode bit set chooses which
 * condition sources to scan, and the first hit returns true.
 */
using System;

using XSharp;
using XSharp.Internal;
using VO;

namespace solreTor.bBrowser
{
    using static XSharp.RT.Functions;
    using static XSharp.Core.Functions;

    public partial class bBrowser : VO.CustomControl
    {
        /// <summary>
        /// Resets the active editor to the value held by the open column under the edit cell,
        /// discarding what the user typed. It returns false without touching anything when no edit
        /// is in progress. The args array is not read. EditCell.Column is 1-based, so column 3
        /// reads aoColumnOpen[2].
        /// </summary>
        public virtual bool EditUndo(params __Usual[] args)
        {
            bool retValue = false;
            __Usual value;


            // We will use the Edit object's editbuffer
            if (!(this.InEdit()))
            {
                // Without an active edit, oEditSpec.Edit and EditCell cannot be relied on, so
                // nothing past this point may run.
                return (false);
            }

            // Editbuffer
            value = IVarGet(__Usual.ToObject(aoColumnOpen[(int)(oEditSpec.EditCell.Column - 1)]), "Value");

            // Fill in the edit buffer by getting it from the recordbuffer
            if (ValType(value) == "C")
            {
                // Be carefull; trailing blanks are significant sometimes...
                IVarPut(oEditSpec.Edit, "Value", RTrim((string)value));
            }
            else
            {
                // Other types can be trusted
                IVarPut(oEditSpec.Edit, "Value", value);
            }

            // Select all text 
            if (IsInstanceOf(oEditSpec.Edit, "Edit"))
            {
                // The selection runs from 0 to the length of the text the control now shows, not
                // the length of the raw value. After "ab  " is trimmed to "ab", the selection
                // spans 0 to 2. Controls that are not Edit instances keep their selection
                // unchanged.
                IVarPut(oEditSpec.Edit, "Selection", new Selection(0, SLen((string)IVarGet(oEditSpec.Edit, "TextValue"))));
            }
            // Reaching this point means the editor was refilled, which is the only path that
            // returns true.
            retValue = true;
            return retValue;
        }

        /// <summary>
        /// Turns caption clicks on or off. EnableCaptionClick() and EnableCaptionClick(NIL) both
        /// enable. The method always returns NIL.
        /// </summary>
        public virtual __Usual EnableCaptionClick(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            // IsNil is tested first, so the bool cast only runs when a value was actually passed.
            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_CAPTIONCLICK;
            }
            else
            {
                iFlags &= 4294966783u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Unlike the other simple toggles, enabling here can also recompute the caption height.
        /// Disabling only changes iFlags and does not adjust the height.
        /// </summary>
        public virtual __Usual EnableCaptionSortMarker(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_CAPTIONSORT;
                // AdjustCaptionHeight runs only when the bit with value 16 is already set in
                // iFlags. Otherwise only the flag changes.
                if ((iFlags & 16u) != 0u)
                {
                    AdjustCaptionHeight();
                }
            }
            else
            {
                iFlags &= 4261412863u;
            }
            return __Usual._NIL;
        }
        /// <summary>
        /// Same pattern as EnableCaptionClick: a NIL or missing argument enables, and the result is
        /// always NIL.
        /// </summary>
        public virtual __Usual EnableCellGroupMove(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_CELLGROUPMOVE;
            }
            else
            {
                iFlags &= 4290772991u;
            }
            return __Usual._NIL;
        }
        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableCellGroupResize(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_CELLGROUPRESIZE;
            }
            else
            {
                iFlags &= 4286578687u;
            }
            return __Usual._NIL;
        }
        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableCellGroupSelect(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_CELLGROUPSELECT;
            }
            else
            {
                iFlags &= 4026531839u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableColumnMove(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_COLUMNMOVE;
            }
            else
            {
                iFlags &= 4294967167u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableColumnResize(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_COLUMNRESIZE;
            }
            else
            {
                iFlags &= 4294967039u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Sets up to six context-menu switches, one per positional argument, each stored in the
        /// second slot of its row in auContextMenu. A switch changes only when its argument is a
        /// logic value. NIL, a missing argument or any other type leaves the stored entry as it
        /// was. For example, EnableContextMenu(NIL, false) changes only row 1 (data) and leaves the
        /// other five rows alone.
        /// </summary>
        public virtual __Usual EnableContextMenu(params __Usual[] args)      // lCaption, lData, lFooter, lSelector, lTitle, lRecordGroup)
        {
            // A null args array is treated as zero arguments, so every switch becomes NIL and
            // nothing is changed.
            int iArgCount = args != null ? args.Length : 0;

            var lCaption = iArgCount >= 1 ? args[0] : __Usual._NIL;

            var lData = iArgCount >= 2 ? args[1] : __Usual._NIL;

            var lFooter = iArgCount >= 3 ? args[2] : __Usual._NIL;

            var lSelector = iArgCount >= 4 ? args[3] : __Usual._NIL;

            var lTitle = iArgCount >= 5 ? args[4] : __Usual._NIL;

            var lRecordGroup = iArgCount >= 6 ? args[5] : __Usual._NIL;

            if (IsLogic(lCaption))
            {
                // Row 0 is the caption menu, and column index 1 holds its logic value.
                auContextMenu[0, 1] = lCaption;
            }


            if (IsLogic(lData))
            {
                auContextMenu[1, 1] = lData;
            }


            if (IsLogic(lFooter))
            {
                auContextMenu[2, 1] = lFooter;
            }


            if (IsLogic(lSelector))
            {
                auContextMenu[3, 1] = lSelector;
            }


            if (IsLogic(lTitle))
            {
                auContextMenu[4, 1] = lTitle;
            }


            if (IsLogic(lRecordGroup))
            {
                auContextMenu[5, 1] = lRecordGroup;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableDragSelection(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_DRAGSELECTION;
            }
            else
            {
                iFlags &= 4293918719u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableInactiveSelection(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_SHOWINACTIVE;
            }
            else
            {
                iFlags &= 4294967291u;
            }
            return __Usual._NIL;
        }
        /// <summary>
        /// Switches between variable and fixed row heights and rebuilds the state each mode relies
        /// on. Enabling collects the open columns whose height is variable. Disabling forces every
        /// buffered record row back to iRowHeight and empties the variable-height bookkeeping.
        /// </summary>
        public virtual __Usual EnableRowHeightVariable(params __Usual[] args)      // lEnable)
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

            int iHeight;

            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_COLUMNHEIGHTVAR;
                // The count and the array are reset together and grown together in the loop below.
                // This keeps iColumnVariableHeightCount equal to ALen(aoColumnVariableHeight).
                iColumnVariableHeightCount = 0;
                aoColumnVariableHeight = new __Array(new __Usual[] { });

                // aoColumnOpen is scanned 1-based up to iColumnOpenCount. With three open columns
                // where only the second has variable height, the result is a count of 1 and a
                // one-element list holding that column.
                for (int aiElement = 1; aiElement <= iColumnOpenCount; aiElement++)
                {
                    bDataColumn vAoColumnObject = (bDataColumn)__Usual.ToObject(aoColumnOpen[aiElement - 1]);
                    bool lIsColumnHeightVariable = vAoColumnObject.IsHeightVariable();
                    if (lIsColumnHeightVariable)
                    {
                        iColumnVariableHeightCount++;
                        AAdd(aoColumnVariableHeight, __Usual.FromObject(vAoColumnObject));
                    }
                }
            }
            else
            {
                iFlags &= 4294967231u;
                // Every buffered row receives the same height, taken from iRowHeight at the moment
                // of the call.
                iHeight = iRowHeight;
                uint iRecordCount = ALen(auRecord);
                for (int iRecord = 1; iRecord <= iRecordCount; iRecord++)
                {
                    __Array auRow = (__Array)auRecord[iRecord - 1];
                    // BRI_ROWHEIGHT is a 1-based slot index inside each record row array, hence
                    // the -1.
                    auRow[(int)welveDor.Functions.BRI_ROWHEIGHT - 1] = iHeight;
                }

                // Variable heights allways consist of more columns depending on page height
                iColumnVariableHeightCount = 0;
                aoColumnVariableHeight = new __Array(new __Usual[] { });

                // Actually the height of each row is in aiRowHeight, but as we assume all rows
                // have the same height, we don't need to be confortable in this state
                iRowHeightCount = 0u;
                // iRowHeightCount and aiRowHeight are cleared together so the count keeps matching
                // the empty array.
                aiRowHeight = new __Array(new __Usual[] { });
            }
            return __Usual._NIL;
        }
        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableRowResize(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_ROWRESIZE;
            }
            else
            {
                iFlags &= 4294966271u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableSelector(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_SELECTOR;
            }
            else
            {
                iFlags &= 4294967294u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Same enable/disable pattern, for a different iFlags bit.
        /// </summary>
        public virtual __Usual EnableSkipEoF(params __Usual[] args)      // lEnable
        {
            var lEnable = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;


            if (IsNil(lEnable) || ((bool)lEnable))
            {
                iFlags |= (uint)BrowserFlags.BRW_FLAG_SKIPEOF;
            }
            else
            {
                iFlags &= 4294963199u;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// iPart may hold several bits, and all of them are set or cleared at once. Example:
        /// iThemeParts 0b0111 with iPart 0b0010 and lEnable false gives 0b0101. The same call with
        /// lEnable true leaves 0b0111 unchanged.
        /// </summary>
        public virtual void EnableThemePart(uint iPart, bool lEnable)
        {
            if (lEnable)
            {
                iThemeParts |= iPart;
            }
            else
            {
                iThemeParts = ~iPart & iThemeParts;
            }

        }

        /// <summary>
        /// Closes one level of a notification sequence on the attached server, using iSequenceOpen
        /// as a nesting depth. Only the call that brings the depth to zero restores the work area
        /// (for DbServer) and sends ResetNotification. With no server attached, nothing changes.
        /// The method always returns true.
        /// </summary>
        public virtual bool EndSequence(params __Usual[] args)
        {
            bool lRetCode = true;


            if (!((object)this.oServer == null))
            {
                // The depth is decremented before the zero test. Two nested opens therefore need
                // two EndSequence calls, and only the second one resets.
                this.iSequenceOpen = this.iSequenceOpen - 1;
                if (this.iSequenceOpen == 0)
                {
                    if (IsInstanceOf((object)this.oServer, "DbServer"))
                    {
                        // The saved work area iSequenceSelectArea is made current again only for
                        // DbServer instances. Other server types skip this step.
                        VoDbSetSelect((int)this.iSequenceSelectArea);
                    }
                    __InternalSend((object)this.oServer, "ResetNotification");
                    // Children are reset too, but only when both the 32768 and the 131072 bits are
                    // set in iFlags.
                    if ((((this.iFlags & 32768u) == 32768u) && ((this.iFlags & 131072u) == 131072u)))
                    {
                        __Array aoChildren = (__Array)IVarGet((object)this.oServer, "Children");
                        uint iChildCount = ALen(aoChildren);
                        for (int iChild = 1; iChild <= iChildCount; iChild++)
                        {
                            __InternalSend(aoChildren[iChild - 1], "ResetNotification");
                        }
                    }
                }
            }
            return lRetCode;
        }

        /// <summary>
        /// Reports whether colour conditions exist in the sources chosen by iMode. Bit 1 is the
        /// browser's own oColorCondition, bit 2 the display columns in aoColumn, bit 4 all open
        /// columns, and bit 8 the open columns within the ranges from GetColumnLoops. The sources
        /// are checked in that order and the first column with conditions returns true. iMode
        /// defaults to 1. For example, iMode 6 scans aoColumn and then aoColumnOpen, but skips the
        /// browser's own list.
        /// </summary>
        public virtual __Usual ExistColorConditions(params __Usual[] args)      // iMode)
        {
            bool lCondition = false;
            __Array aiColumnLoop = null;

            int iArgCount = args != null ? args.Length : 0;
            var iMode = iArgCount < 1 ? __Usual._NIL : args[0];

            try
            {
                // A NIL or missing mode becomes 1, so a plain call checks only this browser's own
                // conditions.
                Default(ref iMode, 1u);

                try
                {
                    // Test for this columns conditions
                    if (((uint)iMode & 1u) != 0u)
                    {
                        // A null collection and an empty collection both count as having no
                        // conditions.
                        if (oColorCondition != null && oColorCondition.Count > 0)
                        {
                            return true;
                        }
                    }

                    // Test for display columns conditions
                    if (((uint)iMode & 2u) != 0u)
                    {
                        for (int iElement = 1; iElement <= iColumnCount; iElement++)
                        {
                            bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumn[iElement - 1]);
                            if ((bool)oColumn.ExistColorConditions())
                            {
                                return true;
                            }
                        }
                    }

                    // Test for open columns conditions
                    if (((uint)iMode & 4u) != 0u)
                    {
                        for (int iElement = 1; iElement <= iColumnOpenCount; iElement++)
                        {
                            bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iElement - 1]);
                            if ((bool)oColumn.ExistColorConditions())
                            {
                                return true;
                            }
                        }
                    }

                    // Test for only open columns conditions
                    if (((uint)iMode & 8u) != 0u)
                    {
                        // Each loop entry holds an inclusive, 1-based [start, end] pair of indexes
                        // into aoColumnOpen. An entry of [2, 4] checks open columns 2, 3 and 4.
                        int iColumnLoops = this.GetColumnLoops(ref aiColumnLoop);
                        for (int iEntry = 1; iEntry <= iColumnLoops; iEntry++)
                        {
                            for (int iElement = (int)aiColumnLoop[iEntry - 1, 0]; (__Usual)iElement <= aiColumnLoop[iEntry - 1, 1]; iElement++)
                            {
                                bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iElement - 1]);
                                if ((bool)oColumn.ExistColorConditions())
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch (WrappedException oBreak)
                {
                    // A break whose value is logic true makes the method report true. Any other
                    // break value, including NIL, reports false.
                    __Usual uBreakValue = oBreak.Value;
                    lCondition = IsLogic(uBreakValue) && (bool)uBreakValue;
                }
                catch (Exception)
                {
                    // Any other exception is swallowed and reported as no conditions, so callers
                    // never see a throw from this method.
                    lCondition = false;
                }
            }
            finally
            {
                // The defaulted mode is written back into the caller's first argument, even on the
                // early return-true paths, because finally runs there too. A caller who passed NIL
                // will find 1 in that slot afterwards.
                if (iArgCount >= 1)
                {
                    args[0] = iMode;
                }
            }
            return lCondition;
        }

        /// <summary>
        /// Same scan as ExistColorConditions but for edit conditions. It uses oEditCondition for
        /// bit 1 and each column's ExistEditConditions for bits 2, 4 and 8. The mode default, the
        /// handling of break values and exceptions, and the write-back of iMode are the same.
        /// </summary>
        public virtual __Usual ExistEditConditions(params __Usual[] args)      // iMode)
        {
            bool lCondition = false;
            __Array aiColumnLoop = null;

            int iArgCount = args != null ? args.Length : 0;
            var iMode = iArgCount < 1 ? __Usual._NIL : args[0];

            try
            {
                Default(ref iMode, 1u);

                try
                {
                    // Test for this columns conditions
                    if (((uint)iMode & 1u) != 0u)
                    {
                        // A null or empty oEditCondition does not count as a hit.
                        if (oEditCondition != null && oEditCondition.Count > 0)
                        {
                            return true;
                        }
                    }

                    // Test for display columns conditions
                    if (((uint)iMode & 2u) != 0u)
                    {
                        for (int iElement = 1; iElement <= iColumnCount; iElement++)
                        {
                            bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumn[iElement - 1]);
                            if ((bool)oColumn.ExistEditConditions())
                            {
                                return true;
                            }
                        }
                    }

                    // Test for open columns conditions
                    if (((uint)iMode & 4u) != 0u)
                    {
                        for (int iElement = 1; iElement <= iColumnOpenCount; iElement++)
                        {
                            bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iElement - 1]);
                            if ((bool)oColumn.ExistEditConditions())
                            {
                                return true;
                            }
                        }
                    }

                    // Test for only open columns conditions
                    if (((uint)iMode & 8u) != 0u)
                    {
                        // GetColumnLoops fills aiColumnLoop by reference with [start, end] pairs
                        // and returns how many pairs it filled.
                        int iColumnLoops = this.GetColumnLoops(ref aiColumnLoop);
                        for (int iEntry = 1; iEntry <= iColumnLoops; iEntry++)
                        {
                            for (int iElement = (int)aiColumnLoop[iEntry - 1, 0]; (__Usual)iElement <= aiColumnLoop[iEntry - 1, 1]; iElement++)
                            {
                                bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iElement - 1]);
                                if ((bool)oColumn.ExistEditConditions())
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch (WrappedException oBreak)
                {
                    // Only a logic true break value turns the result into true.
                    __Usual uBreakValue = oBreak.Value;
                    lCondition = IsLogic(uBreakValue) && (bool)uBreakValue;
                }
                catch (Exception)
                {
                    lCondition = false;
                }
            }
            finally
            {
                // The mode is written back into args[0] only when the caller supplied at least one
                // argument, so a zero-length args array is never indexed.
                if (iArgCount >= 1)
                {
                    args[0] = iMode;
                }
            }
            return lCondition;
        }

        /// <summary>
        /// Same scan as ExistColorConditions but for font conditions. It uses oFontCondition for
        /// bit 1 and each column's ExistFontConditions for bits 2, 4 and 8.
        /// </summary>
        public virtual __Usual ExistFontConditions(params __Usual[] args)      // iMode)
        {
            bool lCondition = false;
            __Array aiColumnLoop = null;

            int iArgCount = args != null ? args.Length : 0;
            var iMode = iArgCount < 1 ? __Usual._NIL : args[0];

            try
            {
                // As in the sibling methods, a missing mode means bit 1 only, which is this
                // browser's own font conditions.
                Default(ref iMode, 1u);

                try
                {
                    // Test for this columns conditions
                    if (((uint)iMode & 1u) != 0u)
                    {
                        if (oFontCondition != null && oFontCondition.Count > 0)
                        {
                            return true;
                        }
                    }

                    // Test for display columns conditions
                    if (((uint)iMode & 2u) != 0u)
                    {
                        for (int iElement = 1; iElement <= iColumnCount; iElement++)
                        {
                            bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumn[iElement - 1]);
                            if ((bool)oColumn.ExistFontConditions())
                            {
                                return true;
                            }
                        }
                    }

                    // Test for open columns conditions
                    if (((uint)iMode & 4u) != 0u)
                    {
                        for (int iElement = 1; iElement <= iColumnOpenCount; iElement++)
                        {
                            bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iElement - 1]);
                            if ((bool)oColumn.ExistFontConditions())
                            {
                                return true;
                            }
                        }
                    }

                    // Test for only open columns conditions
                    if (((uint)iMode & 8u) != 0u)
                    {
                        // The ranges come from GetColumnLoops, so only the columns it lists are
                        // checked, not every open column.
                        int iColumnLoops = this.GetColumnLoops(ref aiColumnLoop);
                        for (int iEntry = 1; iEntry <= iColumnLoops; iEntry++)
                        {
                            for (int iElement = (int)aiColumnLoop[iEntry - 1, 0]; (__Usual)iElement <= aiColumnLoop[iEntry - 1, 1]; iElement++)
                            {
                                bDataColumn oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iElement - 1]);
                                if ((bool)oColumn.ExistFontConditions())
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch (WrappedException oBreak)
                {
                    // A break carrying logic true is reported as a font condition being present.
                    __Usual uBreakValue = oBreak.Value;
                    lCondition = IsLogic(uBreakValue) && (bool)uBreakValue;
                }
                catch (Exception)
                {
                    lCondition = false;
                }
            }
            finally
            {
                // iMode is copied back into the caller's first argument, as in the other two Exist
                // methods.
                if (iArgCount >= 1)
                {
                    args[0] = iMode;
                }
            }
            return lCondition;
        }
    }
}
