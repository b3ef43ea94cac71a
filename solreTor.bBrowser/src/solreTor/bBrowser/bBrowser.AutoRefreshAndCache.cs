/*
 * Keeps a browser control's layout sizes, redraw state and cell cache in step with its data
 * server. AdjustRecordGroupWidth and AdjustTitleHeight measure the record-group column and the
 * title area, store the result in iRecordGroupWidth or iTitleHeight, and call Recalculate only
 * when the value changed and the caller asks for it. AutoRefresh wraps its checks in
 * BeginSequence/EndSequence, compares record counts, visible rows and cloned copies of the caches
 * (auRecord, auData, auFreeze) against fresh values, then does a full refresh or a data redraw.
 * CacheResize, CacheColumnAdd/Delete and CacheRowAdd keep every column list holding one item per
 * entry in auRecord.
 */
namespace solreTor.bBrowser
{
    using global::System;

    public partial class bBrowser : VO.CustomControl
    {
        /// <summary>
        /// Computes the total width of the record-group column and fills aiRecordGroupLevel with
        /// the horizontal layout of each level. Returns true only when the width differs from
        /// iRecordGroupWidth. In that case it also calls Recalculate if lRecalculate is passed and
        /// true.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "lRecalculate" })]
        public virtual XSharp.__Usual AdjustRecordGroupWidth(params XSharp.__Usual[] args)
        {
            bool lDiffer = false;
            bGrid oRecordGroupGrid = null;
            int iWidth;
            int iBorder;
            int iSwitchWidth;
            int i;
            int iLevels;
            bRecordGroupLevel oLevel;
            bRecordGroupInfo oGroupInfo;
            int iSubWidth;
            int iLeft;
            int iRight;

            // lRecalculate is optional. When omitted it stays NIL, which the check before
            // Recalculate treats as false.
            XSharp.__Usual lRecalculate = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;

            iWidth = 0;

            if (this.oRecordGroupView != null &&
                this.oRecordGroupView.Grid != null)
            {
                oRecordGroupGrid = this.oRecordGroupView.Grid;

                // Style 9999 takes the border width from GetWidthOfStyle(1) instead of the grid's
                // Width property.
                if (oRecordGroupGrid.Style == 9999)
                {
                    iBorder = oRecordGroupGrid.GetWidthOfStyle(1);
                }
                else
                {
                    iBorder = oRecordGroupGrid.Width;
                }

                // The border is counted on both sides and outer spacing is added, and Max keeps
                // the sum from going negative. Example: border 1 with outer spacing 2 left and 2
                // right gives 1*2+2+2 = 6.
                iWidth = iWidth +
                    (int)XSharp.RT.Functions.Max(0, iBorder * 2 + oRecordGroupGrid.OuterSpace.Left + oRecordGroupGrid.OuterSpace.Right);
            }


            iSwitchWidth = this.GetRecordGroupSwitchSize();


            // Space.
            if (oRecordGroupGrid != null)
            {
                // Inner spacing pads each switch and each group-info part. Without a grid both
                // paddings are 0.
                iLeft = oRecordGroupGrid.InnerSpace.Left;
                iRight = oRecordGroupGrid.InnerSpace.Right;
            }
            else
            {
                iLeft = 0;
                iRight = 0;
            }


            // Without record groups the level array is emptied and the width holds exactly one
            // padded switch.
            if (!this.ExistRecordGroups())
            {
                this.aiRecordGroupLevel = new XSharp.__Array(new XSharp.__Usual[0]);

                iWidth = iWidth + (iSwitchWidth + iLeft + iRight);
            }
            else
            {
                // Each level adds one padded switch here. Levels that carry group info add their
                // padded info width inside the loop.
                iWidth = iWidth + ((iLeft + iSwitchWidth + iRight) * this.oRecordGroup.LevelList.Count);

                iLevels = this.oRecordGroup.LevelList.Count;
                // Each level row has six entries: start, start plus iRight, info width, end of
                // info part, switch width, end of level.
                this.aiRecordGroupLevel = XSharp.RT.Functions.ArrayNew(iLevels, 6);

                for (i = 1; i <= iLevels; i++)
                {
                    oLevel = (bRecordGroupLevel)this.oRecordGroup.LevelList.Get(i);
                    oGroupInfo = oLevel.GroupInfo;
                    // A level with empty GroupInfo gets info width 0 and adds nothing to iWidth
                    // beyond its switch.
                    if (XSharp.RT.Functions.Empty(new XSharp.__Usual((object)oGroupInfo)))
                    {
                        iSubWidth = 0;
                    }
                    else
                    {
                        iSubWidth = oGroupInfo.Width;
                        iWidth = iWidth + (iLeft + iSubWidth + iRight);
                    }

                    // Levels are laid out left to right. The first starts at 0, and each later one
                    // starts at the end (entry 5) of the level before it.
                    if (i == 1)
                    {
                        this.aiRecordGroupLevel[i - 1, 0] = 0;
                    }
                    else
                    {
                        this.aiRecordGroupLevel[i - 1, 0] = this.aiRecordGroupLevel[i - 2, 5];
                    }

                    this.aiRecordGroupLevel[i - 1, 1] = this.aiRecordGroupLevel[i - 1, 0] + (XSharp.__Usual)iRight;

                    this.aiRecordGroupLevel[i - 1, 2] = iSubWidth;
                    // Without an info part the info end equals entry 1, so the switch follows
                    // directly.
                    if (iSubWidth == 0)
                    {
                        this.aiRecordGroupLevel[i - 1, 3] = this.aiRecordGroupLevel[i - 1, 1];
                    }
                    else
                    {
                        this.aiRecordGroupLevel[i - 1, 3] = this.aiRecordGroupLevel[i - 1, 1] + (XSharp.__Usual)iLeft + (XSharp.__Usual)iSubWidth + (XSharp.__Usual)iRight;
                    }

                    this.aiRecordGroupLevel[i - 1, 4] = iSwitchWidth;

                    // Example with iLeft 2, iRight 3, info width 40 and switch 16: level 1 gets 0,
                    // 3, 40, 3+2+40+3 = 48, 16 and 48+16+3 = 67, so level 2 starts at 67.
                    this.aiRecordGroupLevel[i - 1, 5] = this.aiRecordGroupLevel[i - 1, 3] + (XSharp.__Usual)iSwitchWidth + (XSharp.__Usual)iRight;
                }
            }

            // Only a changed width is stored. Repeated calls with an unchanged layout return false
            // and never trigger Recalculate.
            if (iWidth != this.iRecordGroupWidth)
            {
                this.iRecordGroupWidth = iWidth;

                if (!XSharp.RT.Functions.IsNil(lRecalculate) && (bool)lRecalculate)
                {
                    this.Recalculate();
                }

                lDiffer = true;
            }

            return lDiffer;
        }

        /// <summary>
        /// Measures the height the title content needs at the current title-area width, adds the
        /// grid's vertical border and spacing, and stores it in iTitleHeight. Returns true only
        /// when that height changed. Nothing happens unless RTFInterface holds an object.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "lRecalculate" })]
        public virtual unsafe XSharp.__Usual AdjustTitleHeight(params XSharp.__Usual[] args)
        {
            XSharp.__Usual lRecalculate = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;

            bool lDiffer = false;
            int iHeight = 0;

            // lInAdjustTitleHeight blocks re-entry. A nested call made while one is running
            // returns false at once. The flag is cleared at the end of the block.
            if (this.lInAdjustTitleHeight == false && XSharp.RT.Functions.IsObject(new XSharp.__Usual(this.RTFInterface)))
            {
                this.lInAdjustTitleHeight = true;

                // A NIL title leaves iHeight at 0, so the stored title height drops to 0.
                XSharp.__Usual uTitle = this.Title;

                if (!XSharp.RT.Functions.IsNil(uTitle))
                {
                    VO.Font oTitleFont = (VO.Font)this.GetTitleFont();
                    bGrid oTitleGrid = (bGrid)this.GetTitleGrid();
                    int iBorder;
                    VO.Dimension oSize;


                    // The usable width starts as the title area's horizontal extent. It is then
                    // reduced by the border and by the outer and inner spacing on both sides.
                    int iWidth = this.srcTitleArea.right - this.srcTitleArea.left;


                    if (oTitleGrid != null)
                    {
                        if (oTitleGrid.Style == 9999)
                        {
                            // Style 9999 reads the border from GetWidthOfStyle(4), matching
                            // GetHeightOfStyle(4) used for the vertical border further down.
                            iBorder = oTitleGrid.GetWidthOfStyle(4);
                        }
                        else
                        {
                            iBorder = oTitleGrid.Width;
                        }

                        iWidth = iWidth - (
                            iBorder * 2
                            + oTitleGrid.OuterSpace.Left
                            + oTitleGrid.OuterSpace.Right
                            + oTitleGrid.InnerSpace.Left
                            + oTitleGrid.InnerSpace.Right
                            );
                    }


                    // Clamped to 0 so a narrow title area never passes a negative width to the
                    // measuring calls.
                    iWidth = (int)XSharp.RT.Functions.Max(0, iWidth);



                    if (XSharp.RT.Functions.IsString(uTitle))
                    {
                        uint dwOptions = this.GetTitleOptions();

                        // With option bit 8 clear, plain text is measured by bfntSizeText.
                        // Otherwise the text goes through the RTF interface. In both paths option
                        // bit 2 is passed as the boolean flag and iWidth as the width limit.
                        if ((dwOptions & 8u) == 0)
                        {
                            oSize = welveDor.Functions.bfntSizeText((string)uTitle, new XSharp.__Usual(oTitleFont), (dwOptions & 2u) != 0, false, (uint)iWidth, 0);


                            // One is added to the measured text height, and the result is kept at
                            // 0 or more.
                            iHeight = (int)XSharp.RT.Functions.Max(0, oSize.Height + 1);
                        }
                        else
                        {
                            object oInterface = this.RTFInterface;

                            // Value and Font must be set on the interface before GetSize, which
                            // only receives the flag and the width.
                            XSharp.RT.Functions.IVarPut(oInterface, "Value", uTitle);
                            XSharp.RT.Functions.IVarPut(oInterface, "Font", new XSharp.__Usual(oTitleFont));

                            oSize = (VO.Dimension)XSharp.__Usual.ToObject(
                                XSharp.RT.Functions.Send(new XSharp.__Usual(oInterface), "GetSize", (dwOptions & 2u) != 0, iWidth));

                            iHeight = (int)XSharp.RT.Functions.Max(0, oSize.Height + 1);
                        }
                    }
                    else if (XSharp.RT.Functions.IsInstanceOfUsual(uTitle, "BITMAP"))
                    {
                        // Bitmap and DIB image titles use the height of their own Size,
                        // independent of font and width.
                        oSize = (VO.Dimension)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uTitle), "Size"));

                        iHeight = (int)XSharp.RT.Functions.Max(0, oSize.Height);
                    }
                    else if (XSharp.RT.Functions.IsInstanceOfUsual(uTitle, "BDIBIMAGE"))
                    {
                        oSize = (VO.Dimension)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uTitle), "Size"));

                        iHeight = (int)XSharp.RT.Functions.Max(0, oSize.Height);
                    }
                    else if (XSharp.RT.Functions.IsInstanceOfUsual(uTitle, "ICON"))
                    {
                        // Icon titles are sized through bicoGetSize.
                        oSize = welveDor.Functions.bicoGetSize(uTitle);

                        iHeight = (int)XSharp.RT.Functions.Max(0, oSize.Height);
                    }
                    else if (XSharp.RT.Functions.IsInstanceOfUsual(uTitle, "BCOMPOUNDVALUE"))
                    {
                        // Compound values measure themselves with the title font. Unlike the other
                        // branches, their height is taken without clamping at 0.
                        oSize = (VO.Dimension)XSharp.__Usual.ToObject(
                            XSharp.RT.Functions.Send(uTitle, "GetSize", new XSharp.__Usual(oTitleFont)));

                        iHeight = oSize.Height;
                    }
                    else if (XSharp.RT.Functions.IsObject(uTitle) && XSharp.RT.Functions.IsAccess(XSharp.__Usual.ToObject(uTitle), "SIZE"))
                    {
                        // Any other object with a Size access counts only if Size returns a
                        // non-empty Dimension. Otherwise the content height stays 0.
                        XSharp.__Usual uSize = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uTitle), "Size");
                        if (XSharp.RT.Functions.IsInstanceOfUsual(uSize, "DIMENSION") && !XSharp.RT.Functions.Empty(uSize))
                        {
                            iHeight = (int)XSharp.RT.Functions.Max(0, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uSize), "Height"));
                        }
                    }


                    // The vertical border and spacing are added for every title kind, even when
                    // the content height is 0.
                    if (oTitleGrid != null)
                    {
                        if (oTitleGrid.Style == 9999)
                        {
                            iBorder = oTitleGrid.GetHeightOfStyle(4);
                        }
                        else
                        {
                            iBorder = oTitleGrid.Height;
                        }

                        iHeight = iHeight + (
                            iBorder * 2
                            + oTitleGrid.OuterSpace.Top
                            + oTitleGrid.OuterSpace.Bottom
                            + oTitleGrid.InnerSpace.Top
                            + oTitleGrid.InnerSpace.Bottom
                            );
                    }
                }

                // As in AdjustRecordGroupWidth, only a change is stored and may lead to
                // Recalculate.
                if (iHeight != this.iTitleHeight)
                {

                    this.iTitleHeight = iHeight;

                    if (!XSharp.RT.Functions.IsNil(lRecalculate) && (bool)lRecalculate)
                    {
                        this.Recalculate();
                    }

                    lDiffer = true;
                }

                this.lInAdjustTitleHeight = false;
            }
            return lDiffer;
        }

        /// <summary>
        /// Appends a record to the attached server and returns the server's Append result. Returns
        /// false without appending when there is no server, the server is not Used, an open edit
        /// cannot be closed, or RecordAppend(1) returns false.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual bool Append(params XSharp.__Usual[] args)
        {
            bool lDiffer = false;

            if ((object)this.oServer == null ||
                !(bool)XSharp.RT.Functions.IVarGet(this.oServer, "Used"))
            {
                return false;
            }
            else if (this.InEdit())
            {
                // An open cell edit is closed first. If closing fails, the append is abandoned.
                if (!this.EditClose())
                {
                    return false;
                }
            }

            // RecordAppend is called in three phases: 1 before appending (false cancels), 2 after
            // a successful append, 3 after a failed one.
            if (!this.RecordAppend(1))
            {
                return false;
            }

            lDiffer = (bool)XSharp.RT.Functions.Send(new XSharp.__Usual((object)this.oServer), "Append");

            if (lDiffer)
            {
                this.RecordAppend(2);
            }
            else
            {
                this.RecordAppend(3);
            }


            return lDiffer;
        }

        /// <summary>
        /// Detects whether the server data changed since the last display and refreshes just
        /// enough. Changed record counts, row counts, stabilisation or visible range lead to a full
        /// buffer refresh. Changed cached cell or record values lead to a data redraw. Returns true
        /// when either happened.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual unsafe bool AutoRefresh(params XSharp.__Usual[] args)
        {
            XSharp.__Symbol symMethod;
            bool lDiffer = false;
            XSharp.__Symbol symRefresh = default(XSharp.__Symbol);
            XSharp.__Array auData, auFreeze, auRecord;
            XSharp.__Usual uRecNo, uRow;
            uint dwMask;
            bool lProcessSuspend = false;
            int iStabilize = 0;


            // Skipped while a recalculation is running (including one this method started), when
            // the browser is not used, or while a cell is being edited.
            if (this.lInRecalculate)
            {
                return false;
            }
            else if (!this.Used)
            {
                return false;
            }
            else if (this.InEdit())
            {
                return false;
            }


            // Prevent recursive calls.
            if ((this.iProcessState & 64u) == 0)
            {
                // Only the call that sets bit 64 of iProcessState clears it at the end, through
                // lProcessSuspend. A nested call therefore never clears an outer call's flag.
                this.iProcessState |= 64u;

                lProcessSuspend = true;
            }


            // lInRecalculate is set before any server work so that nested AutoRefresh calls return
            // at the first check. It is cleared only after the refresh or redraw.
            this.lInRecalculate = true;
            this.BeginSequence();


            // If required, execute a Server method after changes in the Filter or the Order.
            if (this.symServerType == new XSharp.__Symbol("SQL"))
            {
                // For SQL servers the requery method comes from the SQLREQUERYMETHOD property. If
                // that is empty, flag 134217728 selects EXECUTE and ADO servers or recordsets
                // select REQUERY. Otherwise no method is sent.
                symMethod = (XSharp.__Symbol)this.PropertyGet(new XSharp.__Symbol("SQLREQUERYMETHOD"), default(XSharp.__Symbol));
                if (XSharp.RT.Functions.Empty(symMethod))
                {
                    if ((this.iFlags & 134217728u) != 0)
                    {
                        symMethod = new XSharp.__Symbol("EXECUTE");
                    }
                    else if (XSharp.RT.Functions.IsInstanceOf(this.oServer, "ADOSERVER") ||
                        XSharp.RT.Functions.IsInstanceOf(this.oServer, "ADORECORDSET"))
                    {
                        symMethod = new XSharp.__Symbol("REQUERY");
                    }
                }


                // The method is sent only if the server has it. The record number is saved before
                // and restored after, capped at GetLastRec. Example: positioned on 120 with 100
                // records after the requery gives Goto(100).
                if (!XSharp.RT.Functions.Empty(symMethod) && XSharp.RT.Functions.IsMethod(this.oServer, (string)symMethod))
                {
                    uRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");

                    XSharp.RT.Functions.Send(new XSharp.__Usual((object)this.oServer), symMethod);



                    XSharp.RT.Functions.Send(new XSharp.__Usual((object)this.oServer), "Goto", XSharp.RT.Functions.Min(uRecNo, this.GetLastRec()));
                }
            }



#region Does the Browser have to be repainted.

            // This record number is compared at the end. If the position moved, row and cell
            // selection are renewed.
            uRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");

            // In STABLE field-change mode after a field change, the count and stabilisation checks
            // are skipped and lDiffer stays false. Otherwise the first of stabilisation, record
            // count (uRecCount) or row count (uRowCount) that differs marks a change.
            if (this.symFieldChangeMode == new XSharp.__Symbol("STABLE") && this.lFieldChanged)
            {
                lDiffer = false;
            }
            else if (this.StabilizeServer(true, ref iStabilize))
            {
                lDiffer = true;
            }
            else if (XSharp.__Usual.__InexactNotEquals(this.uRecCount, this.GetLastRec()))
            {
                lDiffer = true;
            }
            else if (XSharp.__Usual.__InexactNotEquals(this.uRowCount, this.GetRowCount()))
            {
                lDiffer = true;
            }



            if (!lDiffer && XSharp.__Usual.__InexactEquals(this.uRecCount, 0))
            {
                // A difference in the fact that in a current record a number of records could be shown
                // but all records has been deleted, and therefore, the RecCount has become 0 . As in the
                // previous step the RecCount has been checked, it can be problem here: if the RecCount has
                // disappered again, the RecCount will not have changed. For that reason the situation will
                // be checked if no records are available and this situation were also the case in previous step.
                lDiffer = true;
            }
            else if (!lDiffer)
            {
                // RecordSave keeps the order and record number so that the probing Goto and
                // StabilizeServer below can be undone by RecordRestore.
                auRecord = this.RecordSave();


                // Moving to the first displayed record lets the check see whether the visible
                // window still starts and ends on the same rows.
                if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(this.oServer, "RecNo"), this.uFirstRecNo))
                {
                    XSharp.RT.Functions.Send(new XSharp.__Usual((object)this.oServer), "Goto", this.uFirstRecNo);
                }

                // iStabilize is reset because the earlier StabilizeServer call may have changed it
                // through the ref parameter.
                iStabilize = 0;
                if (this.StabilizeServer(true, ref iStabilize))
                {
                    lDiffer = true;
                }
                else
                {
                    // The last visible row is derived from the first. Both are compared with the
                    // cached uFirstRow and uLastRow.
                    uRow = this.GetFirstVisibleRow();
                    XSharp.__Usual n = this.GetLastVisibleRow(uRow);
                    if (XSharp.__Usual.__InexactNotEquals(uRow, this.uFirstRow) || XSharp.__Usual.__InexactNotEquals(n, this.uLastRow))
                    {
                        lDiffer = true;
                    }
                }

                // Restore active Order and RecNo .
                this.RecordRestore(auRecord);
            }
#endregion


            if (lDiffer)
            {
                symRefresh = new XSharp.__Symbol("ALL");
            }
            else
            {
#region Check all cells individually

                // The caches are cloned before CacheUpdate refills them, so the old and new
                // contents can be compared below.
                auData = XSharp.RT.Functions.AClone(this.auData);
                auFreeze = XSharp.RT.Functions.AClone(this.auFreeze);
                auRecord = XSharp.RT.Functions.AClone(this.auRecord);


                // dwMask collects CacheUpdate options: 64 when record-group headers exist, 2 in
                // STABLE mode after a field change.
                dwMask = 0;


                if (this.ExistRecordGroupHeaders())
                {
                    dwMask |= 64u;
                }

                if (this.symFieldChangeMode == new XSharp.__Symbol("STABLE") && this.lFieldChanged)
                {
                    dwMask |= 2u;
                }

                this.CacheUpdate(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, dwMask);



                // Records are compared first, then data columns, then frozen columns. The first
                // difference is enough to mark a change.
                if (welveDor.Functions.bArrayCompare(auRecord, this.auRecord, XSharp.__Usual._NIL, XSharp.__Usual._NIL) != 0)
                {
                    lDiffer = true;
                }
                else if (welveDor.Functions.bArrayCompare(auData, this.auData, XSharp.__Usual._NIL, XSharp.__Usual._NIL) != 0)
                {
                    lDiffer = true;
                }
                else if (welveDor.Functions.bArrayCompare(auFreeze, this.auFreeze, XSharp.__Usual._NIL, XSharp.__Usual._NIL) != 0)
                {
                    lDiffer = true;
                }
                else
                {
                    // InitRecordScope(7) is called only when all three caches matched.
                    this.InitRecordScope(7u);
                }

#endregion


                // determine, if the position of the cursor should be remembered. When the server is empty,
                // the position is 0.

                this.uCurrentRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");

                // At EoF without flag 4096 the current row is 0. Otherwise the record number is
                // mapped to its visible position. Position 0 means the record is not shown, and
                // also yields row 0.
                if ((bool)XSharp.RT.Functions.IVarGet(this.oServer, "EoF") &&
                    (this.iFlags & 4096u) == 0)
                {
                    this.uCurrentRow = 0;
                }
                else
                {
                    int iVisiblePos = (int)this.GetVisiblePosFromRecNo(XSharp.RT.Functions.IVarGet(this.oServer, "RecNo"));

                    if (iVisiblePos == 0)
                    {
                        this.uCurrentRow = 0;
                    }
                    else
                    {
                        // Visible positions are 1-based, so entry iVisiblePos-1 is used, and its
                        // element at index 4 holds the row.
                        this.uCurrentRow = this.auRecord[iVisiblePos - 1, 4];
                    }
                }


                if (lDiffer)
                {
                    symRefresh = new XSharp.__Symbol("REDRAW");
                }
            }

            // The sequence opened before the checks is closed before any refresh or redraw is
            // done.
            this.EndSequence();



            // ALL rebuilds the buffer with Refresh(REFRESHBUFFER). REDRAW repaints only the data
            // and calls EditRecalculate when an edit is open.
            if (symRefresh == new XSharp.__Symbol("ALL"))
            {
                this.Refresh(new XSharp.__Symbol("REFRESHBUFFER"));
            }
            else if (symRefresh == new XSharp.__Symbol("REDRAW"))
            {
                this.Redraw(new XSharp.__Symbol("DATA"));

                if (this.InEdit())
                {
                    this.EditRecalculate();
                }
            }

            this.lInRecalculate = false;



            // After a change, selection is renewed only if the record number moved. A command
            // message built from ControlID and 61450, together with this control's handle, is then
            // sent to the command owner's window.
            if (lDiffer)
            {
                if (XSharp.__Usual.__InexactNotEquals(uRecNo, XSharp.RT.Functions.IVarGet(this.oServer, "RecNo")))
                {
                    this.RowSelect();
                    this.CellSelect();
                }

                VOWin32APILibrary.Functions.SendMessage(
                    (void*)(System.IntPtr)XSharp.RT.Functions.Send(new XSharp.__Usual(this.oCommandOwner), "Handle"),
                    273u,
                    VOWin32APILibrary.Functions.MAKEWPARAM((ushort)this.ControlID, (ushort)61450),
                    ((VO.Control)this).Handle());
            }




            if (lProcessSuspend)
            {
                // Clear flag preventing recursive calls.
                this.iProcessState = this.iProcessState & ~64u;
            }

            return lDiffer;
        }

        /// <summary>
        /// Opens a nesting level and always returns true. A null server is neither counted nor
        /// touched. Only the outermost call (count 1) selects the work area of a DBSERVER, storing
        /// the previously selected area in iSequenceSelectArea, and suspends the server's
        /// notifications.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual bool BeginSequence(params XSharp.__Usual[] args)
        {
            if ((object)this.oServer != null)
            {
                this.iSequenceOpen += 1;

                if (this.iSequenceOpen == 1)
                {
                    if (XSharp.RT.Functions.IsInstanceOf(this.oServer, "DBSERVER"))
                    {
                        XSharp.RT.Functions.VoDbSelect(
                            (uint)XSharp.RT.Functions.Select(XSharp.RT.Functions.IVarGet(this.oServer, "AliasSym")),
                            out this.iSequenceSelectArea);
                    }

                    XSharp.RT.Functions.Send(new XSharp.__Usual((object)this.oServer), "SuspendNotification");

                    // Child servers are suspended as well, but only when both flag bits 32768 and
                    // 131072 are set.
                    if ((this.iFlags & (32768u | 131072u)) ==
                        (32768u | 131072u))
                    {
                        XSharp.__Array aChildren = (XSharp.__Array)XSharp.RT.Functions.IVarGet(this.oServer, "Children");
                        // Children are walked 1-based, so child i is at index i-1.
                        for (uint i = 1; i <= XSharp.RT.Functions.ALen(aChildren); i++)
                        {
                            XSharp.RT.Functions.Send(aChildren[(int)i - 1], "SuspendNotification");
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one column to the cache, in auFreeze when option bit 1 is set and in auData
        /// otherwise. The new column gets one cell item (CacheRowItemNew kind 1) for each entry in
        /// auRecord, so it matches the row count of the existing columns. Always returns true.
        /// </summary>
        public virtual bool CacheColumnAdd(uint iOptions)
        {

            XSharp.__Array auRecord = new XSharp.__Array(new XSharp.__Usual[0]);
            uint iArrayPos = 1;
            uint i;

            uint iRecordCount = XSharp.RT.Functions.ALen(this.auRecord);




            if ((iOptions & 1u) != 0)
            {
                // A null cache is created holding one empty column. Otherwise an empty column is
                // appended. Either way the new column is the last one.
                if ((object)this.auFreeze == null)
                {
                    this.auFreeze = new XSharp.__Array(new XSharp.__Usual[] { new XSharp.__Array(new XSharp.__Usual[0]) });
                }
                else
                {
                    XSharp.RT.Functions.AAdd(this.auFreeze, new XSharp.__Array(new XSharp.__Usual[0]));
                }

                iArrayPos = XSharp.RT.Functions.ALen(this.auFreeze);


                for (i = 1; i <= iRecordCount; i++)
                {
                    auRecord = this.CacheRowItemNew(1u);
                    XSharp.RT.Functions.AAdd((XSharp.__Array)this.auFreeze[(int)iArrayPos - 1], auRecord);
                }
            }
            else
            {
                if ((object)this.auData == null)
                {
                    this.auData = new XSharp.__Array(new XSharp.__Usual[] { new XSharp.__Array(new XSharp.__Usual[0]) });
                    iArrayPos = 1;
                }
                else
                {
                    XSharp.RT.Functions.AAdd(this.auData, new XSharp.__Array(new XSharp.__Usual[0]));
                    iArrayPos = XSharp.RT.Functions.ALen(this.auData);
                }


                for (i = 1; i <= iRecordCount; i++)
                {
                    auRecord = this.CacheRowItemNew(1u);
                    XSharp.RT.Functions.AAdd((XSharp.__Array)this.auData[(int)iArrayPos - 1], auRecord);
                }
            }



            return true;
        }

        /// <summary>
        /// Removes one column from auFreeze (option bit 1) or auData and always returns true. An
        /// empty cache is left alone. Example with 5 columns: position 2 makes ADel shift columns
        /// 3..5 down and ASize cut the array to 4. For position 5, ASize alone drops the last
        /// column.
        /// </summary>
        public virtual bool CacheColumnDelete(uint iColPos, uint iOptions)
        {
            uint aiSize = 0;

            if ((iOptions & 1u) != 0)
            {
                aiSize = XSharp.RT.Functions.ALen(this.auFreeze);

                if (aiSize != 0)
                {
                    if (iColPos > 0 && iColPos < aiSize)
                    {
                        XSharp.RT.Functions.ADel(this.auFreeze, iColPos);
                    }

                    XSharp.RT.Functions.ASize(this.auFreeze, aiSize - 1);
                }
            }
            else
            {
                aiSize = XSharp.RT.Functions.ALen(this.auData);

                if (aiSize != 0)
                {
                    if (iColPos > 0 && iColPos < aiSize)
                    {
                        XSharp.RT.Functions.ADel(this.auData, iColPos);
                    }

                    XSharp.RT.Functions.ASize(this.auData, aiSize - 1);
                }
            }



            return true;
        }

        /// <summary>
        /// Brings the cache to the requested size and returns true. Option bit 1 sets frozen
        /// columns to min(iFreeze, iColumnOpenCount) and data columns to iColumnCount. Option bit 2
        /// sets the rows to iRowCount. Columns are resized first, so added columns get items for
        /// the current row count.
        /// </summary>
        public virtual bool CacheResize(
            uint iRowCount
            , uint iColumnCount
            , uint iOptions)
        {

            uint iCount = 0;
            uint iArraySize;
            uint iArrayCount;
            uint i;


            if ((iOptions & 1u) != 0)
            {
                iCount = XSharp.RT.Functions.ALen(this.auFreeze);

                iArraySize = (uint)XSharp.RT.Functions.Min(this.iFreeze, this.iColumnOpenCount);

                if (iArraySize < iCount)
                {
                    // A target of 0 replaces the array with an empty one instead of deleting
                    // columns one by one.
                    if (iArraySize == 0)
                    {
                        this.auFreeze = new XSharp.__Array(new XSharp.__Usual[0]);
                    }
                    else
                    {
                        // Columns are deleted from the end downward. Example: 6 columns shrinking
                        // to 4 deletes 6, then 5. iArraySize is at least 1 here, so the unsigned
                        // counter cannot wrap.
                        for (i = iCount; i >= iArraySize + 1; i--)
                        {
                            this.CacheColumnDelete(i, 1u);
                        }
                    }
                }
                else if (iArraySize > iCount)
                {
                    for (i = iCount + 1; i <= iArraySize; i++)
                    {
                        this.CacheColumnAdd(1u);
                    }
                }


                // Data columns follow iColumnCount directly, unlike frozen columns, which are
                // capped by iColumnOpenCount.
                iCount = XSharp.RT.Functions.ALen(this.auData);
                iArraySize = iColumnCount;
                if (iArraySize < iCount)
                {
                    if (iArraySize == 0)
                    {
                        this.auData = new XSharp.__Array(new XSharp.__Usual[0]);
                    }
                    else
                    {
                        for (i = iCount; i >= iArraySize + 1; i--)
                        {
                            this.CacheColumnDelete(i, 0u);
                        }
                    }
                }
                else if (iArraySize > iCount)
                {
                    for (i = iCount + 1; i <= iArraySize; i++)
                    {
                        this.CacheColumnAdd(0u);
                    }
                }
            }


            if ((iOptions & 2u) != 0)
            {
                iArrayCount = XSharp.RT.Functions.ALen(this.auRecord);
                if (iRowCount < iArrayCount)
                {
                    // Rows are removed from the end. With iRowCount 0 the loop stops after row 1,
                    // because the condition i >= 1 fails at 0.
                    for (i = iArrayCount; i >= iRowCount + 1; i--)
                    {
                        this.CacheRowDelete(i);
                    }
                }
                else if (iRowCount > iArrayCount)
                {
                    // Each CacheRowAdd adds one record entry plus one cell item per cached column.
                    // Its column counts come from iFreeze, iColumnOpenCount and
                    // iFirstColumn..iLastColumn, not from iColumnCount.
                    for (i = iArrayCount + 1; i <= iRowCount; i++)
                    {
                        this.CacheRowAdd();
                    }
                }
            }



            return true;
        }

        /// <summary>
        /// Appends one row to the cache: a cell item to each frozen column, a cell item to each
        /// data column in iFirstColumn..iLastColumn, and a record item (kind 2) to auRecord. Always
        /// returns true.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual bool CacheRowAdd(params XSharp.__Usual[] args)
        {
            XSharp.__Array auRecord = new XSharp.__Array(new XSharp.__Usual[0]);
            uint i;
            int iCount;



            // With iFreeze at 0 or below, auFreeze is left untouched.
            if (this.iFreeze > 0)
            {
                iCount = (int)XSharp.RT.Functions.Min(this.iFreeze, this.iColumnOpenCount);

                // With no open columns the frozen count is 0, and auFreeze is reset to empty.
                if (iCount == 0)
                {
                    this.auFreeze = new XSharp.__Array(new XSharp.__Usual[0]);
                }
                else
                {
                    // An empty frozen cache is first built with iCount empty columns, so the loop
                    // has lists to add to. A non-empty auFreeze must already hold at least iCount
                    // columns, because the loop indexes each of them.
                    if (XSharp.RT.Functions.Empty(this.auFreeze))
                    {
                        this.auFreeze = XSharp.RT.Functions.ArrayCreate((uint)iCount);
                        for (int j = 0; j < iCount; j++)
                        {
                            this.auFreeze[j] = new XSharp.__Array(new XSharp.__Usual[0]);
                        }
                    }


                    for (i = 1; i <= iCount; i++)
                    {

                        auRecord = this.CacheRowItemNew(1u);


                        XSharp.RT.Functions.AAdd(
                            (XSharp.__Array)this.auFreeze[(int)i - 1]
                            , auRecord
                            );
                    }
                }
            }



            // Determine number of columns depending on the range of columns.
            if (this.iFirstColumn == 0 && this.iLastColumn == 0)
            {
                iCount = 0;
            }
            else
            {
                // Example: first column 3 and last column 7 give 5 data columns. Both 0 means no
                // data columns.
                iCount = this.iLastColumn - this.iFirstColumn + 1;
            }

            if (iCount == 0)
            {
                // With no data columns, auData is emptied even if it held columns before.
                this.auData = new XSharp.__Array(new XSharp.__Usual[0]);
            }
            else
            {
                // As with frozen columns, an empty auData gets iCount empty columns first, and a
                // filled one must already hold iCount columns.
                if (XSharp.RT.Functions.Empty(this.auData))
                {
                    this.auData = XSharp.RT.Functions.ArrayCreate((uint)iCount);

                    for (int j = 0; j < iCount; j++)
                    {
                        this.auData[j] = new XSharp.__Array(new XSharp.__Usual[0]);
                    }
                }


                for (i = 1; i <= iCount; i++)
                {

                    auRecord = this.CacheRowItemNew(1u);


                    XSharp.RT.Functions.AAdd(
                        (XSharp.__Array)this.auData[(int)i - 1]
                        , auRecord
                        );
                }
            }



            // auRecord is created on first use.
            if ((object)this.auRecord == null)
            {
                this.auRecord = new XSharp.__Array(new XSharp.__Usual[0]);
            }


            // auRecord grows by exactly one entry per call, in step with the single item added to
            // each column.
            auRecord = this.CacheRowItemNew(2u);


            XSharp.RT.Functions.AAdd(
                this.auRecord
                , auRecord
                );



            return true;
        }
    }
}
