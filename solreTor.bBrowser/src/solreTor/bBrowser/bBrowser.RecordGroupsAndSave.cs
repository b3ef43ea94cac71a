/*
 * Expands and collapses record group items inside the browser's row cache, and saves and restores
 * the data server's record position. RecordGroupItemChangeState marks items open or closed, then
 * patches the cached rows, the current header and selection, and the scroll values. It then
 * notifies the command owner through RecordGroupItemOpen or RecordGroupItemClose and passes the
 * change to any bBrowserCollection. RecordGroupUpdate recalculates group values by moving the
 * server, so RecordSave and RecordRestore wrap that walk. Restore also expects the array layout
 * that RecordSave builds. When iFlags bit 65536 is set, the save, restore and release work is
 * handed to the server's own methods instead.
 */
namespace solreTor.bBrowser {
    using XSharp;
    using Vo = global::XSharp.VO;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::System.Threading.Tasks;
    
    
    public unsafe partial class bBrowser : VO.CustomControl {
        
        /// <summary>
        /// Bit 1 takes priority: if both 1 and 2 are set, only the expand branch runs. If neither
        /// is set, nothing happens and false is returned. In either branch the result is true as
        /// soon as the item is non-empty, even if nothing changed state.
        /// </summary>
        public virtual bool RecordGroupItemChangeState(bRecordGroupItem oRecordGroupItem, uint iOptions) {
            bool logResult=false;
            bRecordGroupItem orgiTemporary=null;
            // Records whether this call set the iProcessState busy bit. Only then is the bit
            // cleared again at the end, so a nested call does not clear a bit its caller still
            // holds.
            bool bBrBrowseInUse=default(bool);
        /*
         * Expand/Collapse bRecordGroupItem.
         *
         * Parameters:
         * 1. oRecordGroupItem (bRecordGroupItem object)
         * 2. iOptions (uint)
         *
         * iOptions:
         * 1u = Expand bRecordGroupItem
         * 2u = Collapse bRecordGroupItem
         * 4u = Redraw after update
         */
            int iRow, iRows;
            int cbValue;
            bRecordGroupItem orgiItem;
            XSharp.__Usual uPos;
            
            if ((iOptions & 1u) != 0u) {
                if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)oRecordGroupItem))) {
                    if ((iProcessState & 4096u) == 0u) {
                        iProcessState |= 4096u;
                        bBrBrowseInUse=true;
                    }
                    logResult=true;
                    orgiItem=oRecordGroupItem;
                    // Walks from the item up through every bRecordGroupItem parent and opens each
                    // one that has children and is closed. Since orgiTemporary is overwritten on
                    // each hit, it ends as the highest ancestor that was newly opened. For
                    // example, with item C under B under A, where B and C are closed and A is
                    // open, orgiTemporary ends as B.
                    while (orgiItem != null) {
                        if ((orgiItem.ItemList.Count > 0) && (orgiItem.Options & 1u) == 0u) {
                            orgiTemporary=orgiItem;
                            orgiTemporary.Options|=1u;
                        }
                        orgiItem = XSharp.RT.Functions.IsInstanceOf(orgiItem.Parent, "bRecordGroupItem") ? ((bRecordGroupItem)(orgiItem.Parent)) : null;
                    }
                    // If nothing was newly opened, no cache or display work happens, and the owner
                    // callback and collection sync are skipped too.
                    if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)orgiTemporary))) {
                        // Cache rows are refreshed from the newly opened item's row downward,
                        // because everything below it shifts. A position of zero or less means the
                        // item is not on screen, so the cache is left alone.
                        iRow = (int)(this.GetVisiblePosFromRecordGroupItem(new XSharp.__Usual((object)orgiTemporary)));
                        if (iRow > 0) {
                            this.CacheUpdate(XSharp.__Usual._NIL, XSharp.__Usual._NIL, (this.uFirstRow + (XSharp.__Usual)iRow), XSharp.__Usual._NIL, (XSharp.__Usual)60u);
                            if ((iOptions & 4u) != 0u) {
                                this.Redraw(((XSharp.__Usual)new XSharp.__Symbol("FromLine")), XSharp.__Usual._NIL, ((XSharp.__Usual)iRow));
                            }
                            // A negative uCurrentRecNo marks the cursor as sitting on a group
                            // header rather than a data row. Abs therefore recovers the real
                            // record number before it is looked up in the group tree.
                            if (XSharp.RT.Functions.Abs(this.uCurrentRecNo) > ((XSharp.__Usual)0)) {
                                orgiItem = this.oRecordGroup.ItemList.ItemFromRecNo(XSharp.RT.Functions.Abs(this.uCurrentRecNo), 1u);
                                if (XSharp.RT.Functions.Empty(new XSharp.__Usual((object)orgiItem))) {
                                    // If the record is not found in the item tree, the item
                                    // returned by the group's Eval with this option is used
                                    // instead.
                                    orgiItem = (this.oRecordGroup.Eval(4026531840u));
                                }
                                if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)orgiItem))) {
                                    // The current record's item is now fully visible, so the
                                    // header highlight is removed. Record number and row go back
                                    // to positive, and the row and cell selection are redrawn on
                                    // the data row.
                                    if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)this.orgiCurrentHeader)) && orgiItem.IsParentOpen(true)) {
                                        if (this.IsRecordGroupItemVisible(this.orgiCurrentHeader, true)) {
                                            this.Redraw(((XSharp.__Usual)new XSharp.__Symbol("RecordGroupHeader")), XSharp.__Usual._NIL, new XSharp.__Usual((object)this.orgiCurrentHeader), ((XSharp.__Usual)((iFlags & 1u) != 0u)));
                                        }
                                        this.uCurrentRecNo = XSharp.RT.Functions.Abs(this.uCurrentRecNo);
                                        this.uCurrentRow = XSharp.RT.Functions.Abs(this.uCurrentRow);
                                        this.orgiCurrentHeader = null;
                                        this.RowSelect(System.Array.Empty<XSharp.__Usual>());
                                        this.CellSelect(System.Array.Empty<XSharp.__Usual>());
                                    }
                                    // The current record is still hidden under a closed ancestor.
                                    // The loop climbs to the first item whose parents are all
                                    // open, which is the header the user can see, and makes it the
                                    // current header if it changed.
                                    if (!orgiItem.IsParentOpen(true)) {
                                        for (; !orgiItem.IsParentOpen(true); orgiItem = ((bRecordGroupItem)(orgiItem.Parent))) {
                                        }
                                        if (!((object)(this.orgiCurrentHeader)==(object)(orgiItem))) {
                                            if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)this.orgiCurrentHeader)) && IsRecordGroupItemVisible(this.orgiCurrentHeader, true)) {
                                                this.Redraw(((XSharp.__Usual)new XSharp.__Symbol("RecordGroupHeader")), XSharp.__Usual._NIL, new XSharp.__Usual((object)this.orgiCurrentHeader), ((XSharp.__Usual)((iFlags & 1u) != 0u)));
                                            }
                                            this.orgiCurrentHeader = orgiItem;
                                            this.Redraw(((XSharp.__Usual)new XSharp.__Symbol("RecordGroupHeader")), XSharp.__Usual._NIL, new XSharp.__Usual((object)this.orgiCurrentHeader), ((XSharp.__Usual)((iFlags & 1u) != 0u)));
                                        }
                                    }
                                }
                            }
                            this.UpdateVerticalScrollValues(true, true);
                        }
                        // The owner is notified after the cache and display are already updated.
                        // Its return value is ignored here.
                        this.RecordGroupItemOpen(oRecordGroupItem.RecNo);
                        if (this.oCollection != null) {
                            bBrowserCollection oCollectionLocal=this.oCollection;
                            // The Synchronize arguments are the code 4194304, this browser, and an
                            // array of the item's Value and the options. With these, other
                            // browsers in the collection can apply the same change.
                            __Usual[] cbArgs = new __Usual[3];
                            cbArgs[0] = ((XSharp.__Usual)4194304u);
                            cbArgs[1] = new XSharp.__Usual((object)this);
                            XSharp.__Usual[] udsArgs = cbArgs;
                            udsArgs[(1 + 1)] = ((XSharp.__Usual)new XSharp.__Array(new XSharp.__Usual[] { 
                                            oRecordGroupItem.Value, ((XSharp.__Usual)iOptions)}));
                            oCollectionLocal.Synchronize(cbArgs);
                        }
                    }
                    if (bBrBrowseInUse) {
                        iProcessState = ((4294963199u) & iProcessState);
                    }
                }
            }
            else {
                // Collapse only acts on an item that has children and is currently open.
                // Collapsing a closed or leaf item just returns true.
                if ((iOptions & 2u) != 0u) {
                    if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)oRecordGroupItem))) {
                        if ((iProcessState & 8192u) == 0u) {
                            iProcessState |= 8192u;
                            bBrBrowseInUse=true;
                        }
                        logResult=true;
                        if (oRecordGroupItem.ItemList.Count > 0) {
                            if ((oRecordGroupItem.Options & 1u) != 0u) {
                                oRecordGroupItem.Options &= 4294967294u;
                                iRow = (int)(this.GetVisiblePosFromRecordGroupItem(new XSharp.__Usual((object)oRecordGroupItem)));
                                if (iRow > 0) {
                                    // Counts the consecutive visible rows after the header whose
                                    // item (column 7 of auRecord) belongs to this item's list.
                                    // Counting stops at the first empty or foreign row, so only
                                    // the collapsed block is removed.
                                    for (iRows = 0 , cbValue = (iRow + 1); cbValue <= this.iRowVisible; ++cbValue) {
                                        orgiItem = ((bRecordGroupItem)(XSharp.__Usual.ToObject(this.auRecord[((cbValue - 1)) , 6])));
                                        if (XSharp.RT.Functions.Empty(new XSharp.__Usual((object)orgiItem))) {
                                            break;
                                        }
                                        if (!((bool)oRecordGroupItem.ItemList.Exist(new XSharp.__Usual((object)orgiItem), ((XSharp.__Usual)1u)))) {
                                            break;
                                        }
                                        iRows+=1;
                                    }
                                    if (iRows > 0) {
                                        // Deleting at the same index iRow+1 each time removes the
                                        // block, because the following rows shift up after every
                                        // delete.
                                        for (cbValue = 1; cbValue <= iRows; ++cbValue) {
                                        	this.CacheRowDelete(((uint)(iRow + 1)));
                                        }
                                        // Refills the cache from the end of the remaining rows. If
                                        // the last row holds a negative value in column 1 and
                                        // group headers exist, the trailing run of rows with that
                                        // same value is stepped over. For example, with 10 rows
                                        // where rows 8 to 10 hold -5, cbValue ends at 7, so the
                                        // update starts at uFirstRow+7.
                                        cbValue=((int)(XSharp.RT.Functions.ALen(this.auRecord)));
                                        if (this.ExistRecordGroupHeaders() && this.auRecord[((cbValue - 1)) , 0] < ((XSharp.__Usual)0)) {
                                            uPos=this.auRecord[((cbValue - 1)) , 0];
                                            cbValue-=1;
                                            while (cbValue > 0 && (XSharp.__Usual.__InexactEquals(this.auRecord[((cbValue - 1)) , 0], uPos))) {
                                                cbValue-=1;
                                            }
                                        }
                                        this.CacheUpdate(XSharp.__Usual._NIL, XSharp.__Usual._NIL, (this.uFirstRow + (XSharp.__Usual)cbValue), XSharp.__Usual._NIL, (XSharp.__Usual)60u);
                                    }
                                    if ((iOptions & 4u) != 0u) {
                                        this.Redraw(((XSharp.__Usual)new XSharp.__Symbol("FromLine")), XSharp.__Usual._NIL, ((XSharp.__Usual)iRow));
                                    }
                                }
                                // If the current record was inside the collapsed group, the cursor
                                // has to move onto the collapsed header.
                                if (uCurrentRecNo > ((XSharp.__Usual)0) && this.ExistRecordGroupHeaders()) {
                                    orgiItem = oRecordGroupItem.ItemList.ItemFromRecNo(uCurrentRecNo, 1u);
                                    if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)orgiItem))) {
                                        uPos=uCurrentRecNo;
                                        // Positions the group on the current record at this item's
                                        // level. The record number is negated only if that call
                                        // left uCurrentRecNo on the same record, which marks the
                                        // cursor as being on the header.
                                        this.oRecordGroup.Goto(((XSharp.__Usual)258u), uCurrentRecNo, ((XSharp.__Usual)oRecordGroupItem.LevelNo));
                                        this.orgiCurrentHeader = oRecordGroupItem;
                                        this.Redraw(((XSharp.__Usual)new XSharp.__Symbol("RecordGroupHeader")), XSharp.__Usual._NIL, new XSharp.__Usual((object)this.orgiCurrentHeader), ((XSharp.__Usual)((iFlags & 1u) != 0u)));
                                        if (XSharp.__Usual.__InexactEquals(uPos, XSharp.RT.Functions.Abs(uCurrentRecNo))) {
                                            if (uCurrentRecNo > ((XSharp.__Usual)0)) {
                                                uCurrentRecNo=(-uCurrentRecNo);
                                                uCurrentRow=(-uCurrentRow);
                                                this.RowSelect(System.Array.Empty<XSharp.__Usual>());
                                                this.CellSelect(System.Array.Empty<XSharp.__Usual>());
                                            }
                                        }
                                    }
                                }
                                // Scroll values, the owner callback and collection sync run
                                // whenever an open item was closed, even when it was not on
                                // screen.
                                this.UpdateVerticalScrollValues(true, true);
                                this.RecordGroupItemClose(oRecordGroupItem.RecNo);
                                if (this.oCollection != null) {
                                    bBrowserCollection oCollectionLocal=this.oCollection;
                                    __Usual[] udsArgs_1 = new __Usual[3];
                                    udsArgs_1[0] = ((XSharp.__Usual)4194304u);
                                    udsArgs_1[1] = new XSharp.__Usual((object)this);
                                    XSharp.__Usual[] cbArgs = udsArgs_1;
                                    cbArgs[(1 + 1)] = ((XSharp.__Usual)new XSharp.__Array(new XSharp.__Usual[] { 
                                                    oRecordGroupItem.Value, ((XSharp.__Usual)iOptions)}));
                                    oCollectionLocal.Synchronize(cbArgs);
                                }
                            }
                        }
                        if (bBrBrowseInUse) {
                            iProcessState=((4294959103u) & iProcessState);
                        }
                    }
                }
            }
            return logResult;
            
        }
        
        /// <summary>
        /// The owner is called only when bit 4194304 of iCallbackMethods is set. It receives an
        /// event carrying message 273 and a wParam built from the control ID and 61461. Only an
        /// explicit logic false from the owner gives false; any other return value counts as true.
        /// </summary>
        public virtual bool RecordGroupItemClose(XSharp.__Usual uRecNo) {
            bool logResult=true;
            if ((this.iCallbackMethods & 4194304u) != 0u) {
                bRecordGroupEvent oEvent = new bRecordGroupEvent(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oCommandOwner), "Handle")
                            , ((XSharp.__Usual)273), ((XSharp.__Usual)(int)VOWin32APILibrary.Functions.MAKEWPARAM(((ushort)(this.ControlID)), ((ushort)61461)))
                            , ((XSharp.__Usual)((VO.Control)this).Handle()), XSharp.__Usual._NIL, uRecNo);
                XSharp.__Usual uCBResult=(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oCommandOwner), "RecordGroupItemClose", new XSharp.__Usual((object)oEvent)));
                if (XSharp.RT.Functions.IsLogic(uCBResult) && !((bool)uCBResult)) {
                    logResult=false;
                }
            }
            return logResult;
            
        }
        
        /// <summary>
        /// Works like RecordGroupItemClose, but uses callback bit 2097152, the code 61460 and the
        /// owner method RecordGroupItemOpen.
        /// </summary>
        public virtual bool RecordGroupItemOpen(XSharp.__Usual uRecNo) {
            bool logResult=true;
            if ((this.iCallbackMethods & 2097152u) != 0u) {
                bRecordGroupEvent oEvent = new bRecordGroupEvent(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oCommandOwner), "Handle")
                            , ((XSharp.__Usual)273), ((XSharp.__Usual)(int)VOWin32APILibrary.Functions.MAKEWPARAM(((ushort)(this.ControlID)), ((ushort)61460)))
                            , ((XSharp.__Usual)((VO.Control)this).Handle()), XSharp.__Usual._NIL, uRecNo);
                XSharp.__Usual uCBResult=(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oCommandOwner), "RecordGroupItemOpen", new XSharp.__Usual((object)oEvent)));
                if (XSharp.RT.Functions.IsLogic(uCBResult) && !((bool)uCBResult)) {
                    logResult=false;
                }
            }
            return logResult;
            
        }
        
        /// <summary>
        /// Does nothing and returns false unless bit 1 is set, record groups exist, and the group
        /// has at least one item.
        /// </summary>
        public virtual bool RecordGroupUpdate(uint iOptions) {
            bool logResult=false;
            if ((iOptions & 1u) != 0u) {
                if (this.ExistRecordGroups() && this.oRecordGroup.ItemList.Count > 0) {
                    // UpdateGroupValues moves the server. The position is therefore saved before
                    // and restored after, inside BeginSequence and EndSequence. Bit 2 additionally
                    // rebuilds the whole row cache before the data is redrawn.
                    this.BeginSequence();
                    XSharp.__Usual uRecord = (this.RecordSave());
                    this.oRecordGroup.ItemList.UpdateGroupValues((object)this.oServer, 1u);
                    this.RecordRestore(((XSharp.__Array)(uRecord)));
                    this.EndSequence();
                    if ((iOptions & 2u) != 0u) {
                        this.CacheUpdate(System.Array.Empty<XSharp.__Usual>());
                    }
                    this.Redraw(((XSharp.__Usual)new XSharp.__Symbol("Data")));
                    logResult=true;
                }
            }
            return logResult;
            
        }
        
        /// <summary>
        /// A saved array holds no resources of its own, so only a server-managed snapshot needs
        /// releasing.
        /// </summary>
        public virtual bool RecordRelease(XSharp.__Array uRecord) {
            bool logResult;
            if ((this.iFlags & 65536u) != 0u) {
                logResult=((bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oServer), "RecordRelease", ((XSharp.__Usual)uRecord)));
            }
            else {
                logResult=true;
            }
            return logResult;
            
        }
        
        /// <summary>
        /// Expects the layout from RecordSave. Entry 1 holds the main server's RecNo, BoF and EoF.
        /// Each further entry holds a child server followed by its RecNo, BoF and EoF. The saved
        /// BoF values are not read here.
        /// </summary>
        public virtual bool RecordRestore(XSharp.__Array uRecord) {
            bool logResult;
            XSharp.__Usual uRecNo;
            bool endOfFile;
            uint iRecord, iRecords;
            if ((this.iFlags & 65536u) != 0u) {
                logResult=((bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oServer), "RecordRestore", ((XSharp.__Usual)uRecord)));
            }
            else {
                uRecNo=uRecord[(0) , 0];
                endOfFile=((bool)uRecord[(0) , 2]);
                // Notifications are suspended around the moves so the server does not signal each
                // reposition. ResetNotification runs at the end even when Goto fails.
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oServer), "SuspendNotification");
                if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet((object)this.oServer, "RecNo"), uRecNo)) {
                    logResult=((bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oServer), "Goto", uRecNo));
                }
                else {
                    // For an SQL server, a matching record number is not enough. If the saved EoF
                    // state differs from the current one, Goto is still issued to bring the server
                    // back to the saved record.
                    if ((symServerType==new XSharp.__Symbol("SQL")) && XSharp.__Usual.__InexactNotEquals(((XSharp.__Usual)endOfFile), XSharp.RT.Functions.IVarGet((object)this.oServer, "EoF"))) {
                        logResult=((bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oServer), "Goto", uRecNo));
                    }
                    else {
                        logResult=true;
                    }
                }
                // Children are repositioned only when the main server reached its record. Children
                // whose Used is false are skipped, and a child's Goto is issued only when its
                // RecNo differs from the saved one.
                if (logResult) {
                    iRecords=XSharp.RT.Functions.ALen(uRecord);
                    for (iRecord = 2u; iRecord <= iRecords; ++iRecord) {
                        if ((bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uRecord[(int)iRecord - 1, 0]), "Used")) {
                            uRecNo=uRecord[((int)iRecord - 1) , 1];
                            XSharp.RT.Functions.__InternalSend(uRecord[((int)iRecord - 1) , 0], "SuspendNotification");
                            if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uRecord[(int)iRecord - 1, 0]), "RecNo"), uRecNo)) {
                                XSharp.RT.Functions.__InternalSend(uRecord[((int)iRecord - 1) , 0], "Goto", uRecNo);
                            }
                            XSharp.RT.Functions.__InternalSend(uRecord[((int)iRecord - 1) , 0], "ResetNotification");
                        }
                    }
                }
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oServer), "ResetNotification");
            }
            return logResult;
            
        }
        
        /// <summary>
        /// Any arguments passed are ignored. With iFlags bit 32768 set, every entry of the server's
        /// Children array is appended with its own RecNo, BoF and EoF, giving the layout that
        /// RecordRestore reads.
        /// </summary>
        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
        public virtual XSharp.__Array RecordSave(params XSharp.__Usual[] _arguments_) {
            XSharp.__Array uRecord;
            XSharp.__Array uChildren;
            uint pGuard;
            if ((iFlags & 65536u) != 0u) {
                uRecord=((XSharp.__Array)(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oServer), "RecordSave")));
            }
            else {
                uRecord=(new XSharp.__Array(new XSharp.__Usual[] {
                            ((XSharp.__Usual)new XSharp.__Array(new XSharp.__Usual[] { 
                                                XSharp.RT.Functions.IVarGet((object)this.oServer, "RecNo"), XSharp.RT.Functions.IVarGet((object)this.oServer, "BoF"), XSharp.RT.Functions.IVarGet((object)this.oServer, "EoF")}))}));
                if ((iFlags & 32768u) != 0u) {
                    uChildren=((XSharp.__Array)(XSharp.RT.Functions.IVarGet((object)this.oServer, "Children")));
                    for (pGuard = 1u; pGuard <= XSharp.RT.Functions.ALen(uChildren); ++pGuard) {
                        XSharp.RT.Functions.AAdd(uRecord, ((XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {
                                                        uChildren[(int)pGuard - 1], XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uChildren[(int)pGuard - 1]), "RecNo"), XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uChildren[(int)pGuard - 1]), "BoF")
                                            , XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uChildren[(int)pGuard - 1]), "EoF")}))));
                    }
                }
            }
            return uRecord;
            
        }
    }
}
