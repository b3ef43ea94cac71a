/*
 * Handles row-level events and row-selection blocks for the browser. It notifies the command owner
 * about row resizes and row selection, and it marks cell groups as selected. It also keeps the
 * aiSelect list of selection blocks up to date. Each block row holds a start row and record, an
 * end row and record, a deleted-visibility flag and a comparison array. Combining merges touching
 * blocks that share the same comparison array. Splitting cuts a block around one record by moving
 * oServer and reading row numbers, then restores the position and the SetDeleted state.
 */
using System;
using XSharp;

using VO;

namespace solreTor.bBrowser
{
    public unsafe partial class bBrowser : CustomControl
    {
        /// <summary>
        /// Builds a resize event carrying the row, record and old and new heights, and passes it to
        /// the owner's RowResize method. This happens only when the owner has enabled that
        /// callback.
        /// </summary>
        public virtual bool RowResize(__Usual uRowNo, __Usual uRecNo, Int32 iHeightOld, Int32 iHeightNew)
        {
            // Bit 128 of iCallbackMethods enables the resize callback. When the bit is clear,
            // nothing is sent and no fallback message is posted.
            if ((iCallbackMethods & 128u) != 0)
                XSharp.RT.Functions.Send(__Usual.FromObject(oCommandOwner), "RowResize", new bRowResizeEvent(XSharp.RT.Functions.Send(__Usual.FromObject(oCommandOwner), "Handle"),
                        273, VOWin32APILibrary.Functions.MAKEWPARAM((UInt16)this.ControlID, (UInt16)61447), this.Handle(),
                        __Usual._NIL, uRowNo, uRecNo, iHeightOld, iHeightNew));

            // The result is true whether or not a callback was sent.
            return true;
        }

        /// <summary>
        /// Reports the current row and record as selected. The owner gets either an event object or
        /// a plain message, depending on the callback flags.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] {}    )]
        public virtual unsafe bool RowSelect(
            params __Usual[] ptrArgs)
        {
            // Bit 65536 chooses the method callback, which passes uCurrentRow and uCurrentRecNo in
            // a bRowEvent.
            if ((iCallbackMethods & 65536u) != 0)
                XSharp.RT.Functions.Send(__Usual.FromObject(oCommandOwner), "RowSelect", new bRowEvent(XSharp.RT.Functions.Send(__Usual.FromObject(oCommandOwner), "Handle"),
                    273, VOWin32APILibrary.Functions.MAKEWPARAM((UInt16)this.ControlID, (UInt16)61457), this.Handle(),
                    __Usual._NIL, uCurrentRow, uCurrentRecNo));
            else
                VOWin32APILibrary.Functions.SendMessage((void*)XSharp.RT.Functions.Send(__Usual.FromObject(oCommandOwner), "Handle"),
                    273u, VOWin32APILibrary.Functions.MAKEWPARAM((UInt16)this.ControlID, (UInt16)61457), this.Handle());

            return true;
        }

        /// <summary>
        /// Sets a cell group's Selected flag to lSelect and returns whether an item was given.
        /// </summary>
        public virtual bool SelectCellGroup(bCellGroupItem ocgiItem, bool lSelect)
        {
            if (!XSharp.RT.Functions.Empty((__Usual)ocgiItem))
            {
                // The cell groups are redrawn only when the flag actually changes, so repeating a
                // select or deselect costs nothing.
                if (lSelect && !ocgiItem.Selected)
                {
                    ocgiItem.Selected = true;
                    this.Redraw(SymbolTable.CELLGROUPS);
                }
                else if (!lSelect && ocgiItem.Selected)
                {
                    ocgiItem.Selected = false;
                    this.Redraw(SymbolTable.CELLGROUPS);
                }

                return true;
            }

            // An empty item changes nothing and returns false.
            return false;
        }

        /// <summary>
        /// Merges the block at iBlock (1-based) with neighbouring blocks that touch it and share
        /// the same comparison array. The possibly shifted index is handed back through the
        /// by-reference argument.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(
             new string[] { "iBlock" })]
        public virtual __Usual SelectionBlockCombine(
            params __Usual[] ptrArgs)
        {
            // A missing argument leaves iBlock NIL.
            __Usual iBlock = (ptrArgs != null && ptrArgs.Length >= 1) ? ptrArgs[0] : __Usual._NIL;

            bool lResult = false;

            try
            {
                // First merges backwards, folding this block into its predecessor. For example,
                // blocks rows 3-5 and 6-9 with iBlock 2: 5+1 is not below 6, so block 1 becomes
                // 3-9, the count drops to 1 and iBlock becomes 1.
                while (iBlock > 1 && iBlock <= iSelectCount)
                {
                    // Blocks whose column-6 arrays differ are never merged.
                    if (welveDor.Functions.bArrayCompare((__Array)aiSelect[(int)((iBlock - 1) - 1), 5], (__Array)aiSelect[(int)(iBlock - 1), 5], __Usual._NIL, __Usual._NIL) != 0)
                        break;

                    // A gap of at least one row stops the merge; touching or overlapping blocks
                    // pass.
                    if (aiSelect[(int)((iBlock - 1) - 1), 2] + 1 < aiSelect[(int)(iBlock - 1), 0])
                        break;

                    // Only the end row and end record are copied, so the merged block keeps the
                    // predecessor's start and its other columns.
                    aiSelect[(int)((iBlock - 1) - 1), 2] = aiSelect[(int)(iBlock - 1), 2];
                    aiSelect[(int)((iBlock - 1) - 1), 3] = aiSelect[(int)(iBlock - 1), 3];
                    iSelectCount--;
                    // ADel shifts the later blocks up and leaves a trailing empty slot. ASize with
                    // the already decremented count then trims that slot.
                    XSharp.RT.Functions.ADel(aiSelect, (uint)iBlock);
                    XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                    // The index now points at the merged predecessor, so the loop can keep merging
                    // further back.
                    iBlock -= 1;
                    lResult = true;
                }

                // Then merges forwards, absorbing each following block that touches this one.
                // iBlock stays put because the removed block lies after it.
                while (iBlock > 0 && iBlock < iSelectCount)
                {
                    if (welveDor.Functions.bArrayCompare((__Array)aiSelect[(int)(iBlock - 1), 5], (__Array)aiSelect[(int)((iBlock + 1) - 1), 5], __Usual._NIL, __Usual._NIL) != 0)
                        break;

                    if (aiSelect[(int)(iBlock - 1), 2] + 1 < aiSelect[(int)((iBlock + 1) - 1), 0])
                        break;

                    aiSelect[(int)(iBlock - 1), 2] = aiSelect[(int)((iBlock + 1) - 1), 2];
                    aiSelect[(int)(iBlock - 1), 3] = aiSelect[(int)((iBlock + 1) - 1), 3];
                    iSelectCount--;
                    XSharp.RT.Functions.ADel(aiSelect, (uint)(iBlock + 1));
                    XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                    lResult = true;
                }

                return lResult;
            }
            finally
            {
                // Writes the updated index back so a caller passing iBlock by reference sees where
                // the merged block ended up.
                if (ptrArgs != null && ptrArgs.Length >= 1)
                    ptrArgs[0] = iBlock;
            }
        }

        /// <summary>
        /// Changes the selection block at iBlock around record uRecNo according to symMode. Returns
        /// false only when iBlock is not positive. On return, iBlock is 0 when a row was removed,
        /// otherwise the index of the block the caller should continue with.
        /// </summary>
        public virtual bool SelectionBlockSplit(__Symbol symMode, __Usual uRowNo, __Usual uRecNo, ref Int32 iBlock)
        {
            if (iBlock > 0)
            {
                // A block whose start and end records are equal holds one record. Only REMOVEROW
                // acts on it, deleting the whole block; other modes leave it unchanged.
                if (__Usual.__InexactEquals(aiSelect[(iBlock - 1), 1], aiSelect[(iBlock - 1), 3]))
                {
                    if (symMode == SymbolTable.REMOVEROW)
                    {
                        iSelectCount--;
                        XSharp.RT.Functions.ADel(aiSelect, (uint)iBlock);
                        XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                        iBlock = 0;
                    }
                }
                else
                {
                    __Array aLoc = null;
                    bool lDeleted = false;
                    // The server position is saved here and restored at the end. All the
                    // navigation below is therefore invisible to the caller.
                    BeginSequence();
                    aLoc = RecordSave();

                    // Navigation uses the deleted-visibility setting stored with the block, so
                    // skips count the same records the block was built with. The previous setting
                    // is kept in lDeleted.
                    lDeleted = XSharp.Core.Functions.SetDeleted((bool)aiSelect[(iBlock - 1), 4]);

                    // uRecNo is the block's first record.
                    if (__Usual.__InexactEquals(aiSelect[(iBlock - 1), 1], uRecNo))
                    {
                        if (symMode == SymbolTable.REMOVEROW)
                        {
                            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                            // Skipping one forward finds the record that becomes the new start,
                            // which drops uRecNo from the block.
                            __Skip(1);

                            aiSelect[(iBlock - 1), 0] = GetRowNo();
                            aiSelect[(iBlock - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                            iBlock = 0;
                        }
                        else if (symMode == SymbolTable.SINGLEROW)
                        {
                            // SINGLEROW at the start: the block becomes just uRecNo, and a copy is
                            // inserted after it covering the following record through the old end.
                            iSelectCount++;
                            // The array is grown before AIns so that the inserted empty slot
                            // pushes out only the new trailing slot, not an existing block.
                            XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                            XSharp.RT.Functions.AIns(aiSelect, (uint)(iBlock + 1));
                            // AClone gives the new block its own row array, so editing it cannot
                            // change the original.
                            aiSelect[(iBlock + 1 - 1)] = XSharp.RT.Functions.AClone((__Array)aiSelect[(iBlock - 1)]);
                            aiSelect[(iBlock - 1), 2] = aiSelect[(iBlock - 1), 0];
                            aiSelect[(iBlock - 1), 3] = aiSelect[(iBlock - 1), 1];

                            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                            __Skip(1);

                            aiSelect[(iBlock + 1 - 1), 0] = GetRowNo();
                            aiSelect[(iBlock + 1 - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                        }
                        else if (symMode == SymbolTable.NEWBLOCKTO)
                        {
                            // NEWBLOCKTO at the start: this block ends at uRecNo, and the copy
                            // inserted after it starts at the next record.
                            iSelectCount++;
                            XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                            XSharp.RT.Functions.AIns(aiSelect, (uint)(iBlock + 1));
                            aiSelect[(iBlock + 1 - 1)] = XSharp.RT.Functions.AClone((__Array)aiSelect[(iBlock - 1)]);

                            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                XSharp.RT.Functions.Send((__Usual)oServer, "GoTo", uRecNo);

                            aiSelect[(iBlock - 1), 2] = GetRowNo();
                            aiSelect[(iBlock - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

                            __Skip(1);

                            aiSelect[(iBlock + 1 - 1), 0] = GetRowNo();
                            aiSelect[(iBlock + 1 - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                        }
                    }
                    else if (__Usual.__InexactEquals(aiSelect[(iBlock - 1), 3], uRecNo))
                    {
                        // uRecNo is the block's last record.
                        if (symMode == SymbolTable.REMOVEROW)
                        {
                            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                            __Skip(-1);

                            aiSelect[(iBlock - 1), 2] = GetRowNo();
                            aiSelect[(iBlock - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                            iBlock = 0;
                        }
                        else if (symMode == SymbolTable.SINGLEROW || symMode == SymbolTable.NEWBLOCKFROM)
                        {
                            // The block is shortened to end just before uRecNo. The copy becomes
                            // the single-record block uRecNo by setting its start equal to the end
                            // it inherited.
                            iSelectCount++;
                            XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                            XSharp.RT.Functions.AIns(aiSelect, (uint)(iBlock + 1));
                            aiSelect[(iBlock + 1 - 1)] = XSharp.RT.Functions.AClone((__Array)aiSelect[(iBlock - 1)]);

                            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                            __Skip(-1);

                            aiSelect[(iBlock - 1), 2] = GetRowNo();
                            aiSelect[(iBlock - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                            aiSelect[(iBlock + 1 - 1), 0] = aiSelect[(iBlock + 1 - 1), 2];
                            aiSelect[(iBlock + 1 - 1), 1] = aiSelect[(iBlock + 1 - 1), 3];
                            // The caller is pointed at the new single-record block.
                            iBlock++;
                        }
                    }
                    else
                    {
                        // uRecNo lies inside the block. For REMOVEROW the block is cut in two
                        // around it: with consecutive rows 10-20 and uRecNo on row 14, the result
                        // is 10-13 and 15-20.
                        if (symMode == SymbolTable.REMOVEROW)
                        {
                            iSelectCount++;
                            XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                            XSharp.RT.Functions.AIns(aiSelect, (uint)(iBlock + 1));
                            aiSelect[(iBlock + 1 - 1)] = XSharp.RT.Functions.AClone((__Array)aiSelect[(iBlock - 1)]);

                            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                            __Skip(-1);

                            aiSelect[(iBlock - 1), 2] = GetRowNo();
                            aiSelect[(iBlock - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

                            // The move is unconditional here because the backward skip has moved
                            // the server off uRecNo.
                            XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);
                            __Skip(1);

                            aiSelect[(iBlock + 1 - 1), 0] = GetRowNo();
                            aiSelect[(iBlock + 1 - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

                            iBlock = 0;
                        }
                        else if (symMode == SymbolTable.SINGLEROW)
                        {
                            // SINGLEROW inside a block makes three blocks: before uRecNo, uRecNo
                            // alone, and after it. So two slots are added and both new rows are
                            // cloned from the original.
                            iSelectCount += 2;
                            XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);

                            XSharp.RT.Functions.AIns(aiSelect, (uint)(iBlock + 1));
                            XSharp.RT.Functions.AIns(aiSelect, (uint)(iBlock + 1));
                            aiSelect[(iBlock + 1 - 1)] = XSharp.RT.Functions.AClone((__Array)aiSelect[(iBlock - 1)]);
                            aiSelect[(iBlock + 2 - 1)] = XSharp.RT.Functions.AClone((__Array)aiSelect[(iBlock - 1)]);

                            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                            __Skip(-1);

                            aiSelect[(iBlock - 1), 2] = GetRowNo();
                            aiSelect[(iBlock - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

                            XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                            // No skip happens here, so the middle block starts and ends on uRecNo.
                            aiSelect[(iBlock + 1 - 1), 0] = GetRowNo();
                            aiSelect[(iBlock + 1 - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                            aiSelect[(iBlock + 1 - 1), 2] = GetRowNo();
                            aiSelect[(iBlock + 1 - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

                            XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);
                            __Skip(1);

                            aiSelect[(iBlock + 2 - 1), 0] = GetRowNo();
                            aiSelect[(iBlock + 2 - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

                            iBlock++;
                        }
                        else if (symMode == SymbolTable.NEWBLOCKFROM || symMode == SymbolTable.NEWBLOCKTO)
                        {
                            // NEWBLOCKFROM splits so the new block starts at uRecNo. NEWBLOCKTO
                            // splits so the current block ends at uRecNo and the new one starts at
                            // the next record.
                            iSelectCount++;
                            XSharp.RT.Functions.ASize(aiSelect, (uint)iSelectCount);
                            XSharp.RT.Functions.AIns(aiSelect, (uint)(iBlock + 1));
                            aiSelect[(iBlock + 1 - 1)] = XSharp.RT.Functions.AClone((__Array)aiSelect[(iBlock - 1)]);

                            if (symMode == SymbolTable.NEWBLOCKFROM)
                            {
                                if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                    XSharp.RT.Functions.Send((__Usual)oServer, "Goto", uRecNo);

                                aiSelect[(iBlock + 1 - 1), 0] = GetRowNo();
                                aiSelect[(iBlock + 1 - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

                                __Skip(-1);

                                aiSelect[(iBlock - 1), 2] = GetRowNo();
                                aiSelect[(iBlock - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                            }
                            else
                            {
                                if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                                    XSharp.RT.Functions.Send((__Usual)oServer, "GoTo", uRecNo);

                                aiSelect[(iBlock - 1), 2] = GetRowNo();
                                aiSelect[(iBlock - 1), 3] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                                
                                __Skip(1);

                                aiSelect[(iBlock + 1 - 1), 0] = GetRowNo();
                                aiSelect[(iBlock + 1 - 1), 1] = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
                            }
                            // In both modes the caller continues with the second half.
                            iBlock++;
                        }
                    }
                    // Restores in reverse order: the deleted setting, then the saved record
                    // position, then the sequence opened above.
                    XSharp.Core.Functions.SetDeleted(lDeleted);
                    RecordRestore(aLoc);
                    EndSequence();
                }

                // True is returned whenever a block index was given, even if the mode matched no
                // branch and nothing changed.
                return true;
            }

            return false;
        }


       
    }
}
