/*
 * Implements the browser's move to the top record, window-handle lookup, edit and drag state
 * queries, record-scope setup, visual-style table setup, a focus test, two flag tests and a
 * cell-area visibility test. GoTop and InitRecordScope both work on the late-bound data server
 * held in oServer, reading and moving its position through IVarGet and __InternalSend, and both
 * pair each BeginSequence with an EndSequence. InitRecordScope fills the cached top, bottom and
 * end-of-file record numbers (uTopRecNo, uBottomRecNo, uEoFRecNo), and GoTop compares the server's
 * new position against uTopRecNo to decide how much to redraw. InitVisualStyles rebuilds the
 * auTheme table from the control's own window handle. IsCellAreaVisible checks two cells against
 * the visible row and column ranges kept in uFirstRow, uLastRow, iFirstColumn, iLastColumn and
 * iFreeze.
 */
using XSharp;
using XSharp.Internal;
using XSharp.RT;
using VO;
using VOWin32APILibrary;
using VOSystemClasses;
using VORDDClasses;
using VOGUIClasses;
using solreTor;
using welveDor;

namespace solreTor.bBrowser
{
    public partial class bBrowser : CustomControl
    {
        /// <summary>
        /// Returns false without moving when there is no server, the server is not Used, an open
        /// cell editor cannot be closed, or the server's Notify with 2 answers false. Otherwise it
        /// returns the result of the server's GoTop. Any nonzero numeric iSelectFlags are ORed into
        /// iProcessFlags while the move runs and removed again before returning.
        /// </summary>
        [ClipperCallingConvention(new string[] {
            "iSelectFlags"
            })]
        public virtual __Usual GoTop(params __Usual[] args)
        {
            // A missing argument becomes NIL, which fails IsNumeric, so iProcessFlags is then left
            // untouched at both ends.
            __Usual iSelectFlags = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            bool lSuccess;
            __Usual uRecNo;
            if (this.oServer == null || !(bool)XSharp.RT.Functions.IVarGet(this.oServer, "Used")) {
                return false;
            }
            // A live cell editor must close successfully before the record pointer moves; if
            // EditClose returns false the move is abandoned.
            if (this.InEdit()) {
                if (!this.EditClose()) {
                    return false;
                }
            }
            // This Notify call is checked before any state changes, so a false answer cancels the
            // whole move.
            if (!(bool)XSharp.RT.Functions.__InternalSend(this.oServer, "Notify", 2)) {
                return false;
            }
            // Empty on a numeric is true for zero, so a zero flag value is skipped. Example:
            // iProcessFlags 1 with iSelectFlags 4 gives 5.
            if (XSharp.RT.Functions.IsNumeric(iSelectFlags) && !XSharp.RT.Functions.Empty(iSelectFlags)) {
                this.iProcessFlags = this.iProcessFlags | (uint)iSelectFlags;
            }
            BeginSequence();
            // The record number before the move is kept so the code can later tell whether GoTop
            // actually changed the position.
            uRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");
            lSuccess = (bool)XSharp.RT.Functions.__InternalSend(this.oServer, "GoTop");
            // On failure the only work done is closing the sequence: nothing is refreshed or
            // notified, and false is returned after the flags are removed.
            if (!lSuccess) {
                EndSequence();
            }
            else {
                // If the new top record differs from the cached uTopRecNo, the visible window
                // starts elsewhere, so the whole browser is redrawn. lFieldChanged is reset before
                // Refresh, and the server is notified with 5 afterwards.
                if (__Usual.__InexactNotEquals(this.uTopRecNo, XSharp.RT.Functions.IVarGet(this.oServer, "RecNo"))) {
                    EndSequence();
                    this.lFieldChanged = false;
                    this.Refresh();
                    XSharp.RT.Functions.__InternalSend(this.oServer, "Notify", 5);
                }
                else {
                    // Same top as cached but a different current record: only the server
                    // notification is sent, with no redraw.
                    if (__Usual.__InexactNotEquals(uRecNo, XSharp.RT.Functions.IVarGet(this.oServer, "RecNo"))) {
                        EndSequence();
                        XSharp.RT.Functions.__InternalSend(this.oServer, "Notify", 5);
                    }
                    else {
                        EndSequence();
                        // Same top and same record: a notification is still sent if the first
                        // buffered row in auRecord does not hold the top record.
                        if (__Usual.__InexactNotEquals(this.auRecord[0, 0], this.uTopRecNo)) {
                            XSharp.RT.Functions.__InternalSend(this.oServer, "Notify", 5);
                        }
                    }
                }
            }
            // The bits are removed with AND NOT. Example: 5 with iSelectFlags 4 leaves 1. Any of
            // these bits that were already set before the call end up cleared as well.
            if (XSharp.RT.Functions.IsNumeric(iSelectFlags) && !XSharp.RT.Functions.Empty(iSelectFlags)) {
                this.iProcessFlags = ~(uint)iSelectFlags & this.iProcessFlags;
            }
            return lSuccess;
        }

        /// <summary>
        /// A numeric 1 returns the vertical scrollbar handle and a numeric 2 the horizontal one.
        /// Anything else, including NIL or a non-numeric value, returns the control's own window
        /// handle from the base class.
        /// </summary>
        [ClipperCallingConvention(new string[] {
            "nHandleType"
            })]
        public override unsafe void* Handle(params __Usual[] args)
        {
            __Usual nHandleType = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            void* pHandle;
            if (XSharp.RT.Functions.IsNumeric(nHandleType) && __Usual.__InexactEquals(nHandleType, 1)) {
                pHandle = this.hScrollbarVertical;
            }
            else {
                if (XSharp.RT.Functions.IsNumeric(nHandleType) && __Usual.__InexactEquals(nHandleType, 2)) {
                    pHandle = this.hScrollbarHorizontal;
                }
                else {
                    pHandle = base.Handle();
                }
            }
            return pHandle;
        }

        /// <summary>
        /// Reports the lInDrag field as it stands.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual bool InDrag(params __Usual[] args)
        {
            return this.lInDrag;
        }

        /// <summary>
        /// lInEdit alone does not count as editing. The edit spec, its cell, its Edit control and
        /// its EditBox must all be present, and both controls' handles must still be live windows.
        /// The null checks come before each Handle send, so short-circuiting keeps Handle from
        /// being sent to a missing object.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual unsafe bool InEdit(params __Usual[] args)
        {
            bool lResult = false;
            if (this.lInEdit) {
                if (this.oEditSpec != null
                    && this.oEditSpec.EditCell != null
                    && this.oEditSpec.Edit != null
                    && VOWin32APILibrary.Functions.IsWindow((void*)XSharp.RT.Functions.__InternalSend(this.oEditSpec.Edit, "Handle"))
                    && this.oEditSpec.EditBox != null
                    && VOWin32APILibrary.Functions.IsWindow((void*)XSharp.RT.Functions.__InternalSend(this.oEditSpec.EditBox, "Handle"))) {
                    lResult = true;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Bit 1 of iFlags selects the top, bit 2 the bottom and bit 4 the end-of-file record
        /// number. When any of these three bits is set, the first branch recomputes all three
        /// values, not just the requested ones. The method returns true on every path.
        /// </summary>
        public virtual bool InitRecordScope(uint iFlags)
        {
            __Usual uSaved;
            // Example: iFlags 2 gives 2 & 7 = 2, which is nonzero, so top, bottom and EoF are all
            // refreshed.
            if ((iFlags & 7u) != 0u) {
                // For an SQL server, record numbers are positions. The top is record and row 1,
                // the bottom is GetLastRec, and EoF is one past it. Example: 250 rows give bottom
                // 250 and EoF 251, and the server is never moved for the top.
                if (this.symServerType == new __Symbol("SQL")) {
                    this.uTopRecNo = 1;
                    this.uTopRowNo = 1;
                    this.uBottomRecNo = this.GetLastRec();
                    // With record groups, orgiBottom is looked up first from the item list. Only
                    // if that lookup is empty is the server moved to the bottom record so
                    // oRecordGroup.Eval can produce the item; RecordRestore then puts the server
                    // back on the saved record.
                    if (this.ExistRecordGroups()) {
                        this.orgiBottom = this.oRecordGroup.ItemList.ItemFromRecNo(this.uBottomRecNo, 1u);
                        if (XSharp.RT.Functions.Empty(this.orgiBottom)) {
                            BeginSequence();
                            uSaved = this.RecordSave();
                            XSharp.RT.Functions.__InternalSend(this.oServer, "Goto", this.uBottomRecNo);
                            this.orgiBottom = this.oRecordGroup.Eval(0xF0000000u);
                            this.RecordRestore((__Array)uSaved);
                            EndSequence();
                        }
                    }
                    this.uEoFRecNo = this.uBottomRecNo + 1;
                }
                else {
                    // For other servers, the scope is found by actually moving the server. The
                    // current record is saved first and restored at the end, so the caller's
                    // position survives all the GoBottom, Skip and GoTop moves.
                    BeginSequence();
                    uSaved = this.RecordSave();
                    XSharp.RT.Functions.__InternalSend(this.oServer, "GoBottom");
                    this.uBottomRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");
                    if (this.ExistRecordGroups()) {
                        this.orgiBottom = this.oRecordGroup.ItemList.ItemFromRecNo(this.uBottomRecNo, 1u);
                        if (XSharp.RT.Functions.Empty(this.orgiBottom)) {
                            this.orgiBottom = this.oRecordGroup.Eval(0xF0000000u);
                        }
                    }
                    // A server that exposes an EoFRecNo access supplies the end-of-file number
                    // directly; the other ways of finding it are used only when that access is
                    // absent.
                    if (XSharp.RT.Functions.IsAccess(this.oServer, "EoFRecNo")) {
                        this.uEoFRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "EoFRecNo");
                    }
                    else {
                        // For this one RDD name, the end-of-file number is read by skipping one
                        // past the bottom record. The Skip depends on the GoBottom above, and it
                        // runs before GoTop so the server is still on the last record. Other RDDs
                        // use GetLastRec() + 1.
                        if (XSharp.RT.Functions.IsAccess(this.oServer, "RDDName") && XSharp.RT.Functions.IVarGet(this.oServer, "RDDName") == (__Usual)"ADSADT") {
                            XSharp.RT.Functions.__InternalSend(this.oServer, "Skip", 1);
                            this.uEoFRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");
                        }
                        else {
                            this.uEoFRecNo = this.GetLastRec() + 1;
                        }
                    }
                    // The top is read last, after every bottom-relative move, and uTopRowNo is
                    // taken from GetRowNo while the server still sits on that top record.
                    XSharp.RT.Functions.__InternalSend(this.oServer, "GoTop");
                    this.uTopRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");
                    this.uTopRowNo = this.GetRowNo();
                    this.RecordRestore((__Array)uSaved);
                    EndSequence();
                }
            }
            else {
                if (iFlags != 0u) {
                    if (this.symServerType == new __Symbol("SQL")) {
                        if ((iFlags & 1u) != 0u) {
                            this.uTopRecNo = 1;
                            this.uTopRowNo = 1;
                        }
                        if ((iFlags & 2u) != 0u) {
                            this.uBottomRecNo = this.GetLastRec();
                            if (this.ExistRecordGroups()) {
                                this.orgiBottom = this.oRecordGroup.ItemList.ItemFromRecNo(this.uBottomRecNo, 1u);
                                if (XSharp.RT.Functions.Empty(this.orgiBottom)) {
                                    BeginSequence();
                                    uSaved = this.RecordSave();
                                    XSharp.RT.Functions.__InternalSend(this.oServer, "Goto", this.uBottomRecNo);
                                    this.orgiBottom = this.oRecordGroup.Eval(0xF0000000u);
                                    this.RecordRestore((__Array)uSaved);
                                    EndSequence();
                                }
                            }
                        }
                        if ((iFlags & 4u) != 0u) {
                            this.uEoFRecNo = this.GetLastRec() + 1;
                        }
                    }
                    else {
                        BeginSequence();
                        uSaved = this.RecordSave();
                        if ((iFlags & 4u) != 0u) {
                            if (XSharp.RT.Functions.IsAccess(this.oServer, "EoFRecNo")) {
                                this.uEoFRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "EoFRecNo");
                            }
                            else {
                                if (XSharp.RT.Functions.IsAccess(this.oServer, "RDDName") && XSharp.RT.Functions.IVarGet(this.oServer, "RDDName") == (__Usual)"ADSADT") {
                                    XSharp.RT.Functions.__InternalSend(this.oServer, "GoBottom");
                                    XSharp.RT.Functions.__InternalSend(this.oServer, "Skip", 1);
                                    this.uEoFRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");
                                }
                                else {
                                    this.uEoFRecNo = this.GetLastRec() + 1;
                                }
                            }
                        }
                        if ((iFlags & 1u) != 0u) {
                            XSharp.RT.Functions.__InternalSend(this.oServer, "GoTop");
                            this.uTopRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");
                            this.uTopRowNo = this.GetRowNo();
                        }
                        if ((iFlags & 2u) != 0u) {
                            XSharp.RT.Functions.__InternalSend(this.oServer, "GoBottom");
                            this.uBottomRecNo = XSharp.RT.Functions.IVarGet(this.oServer, "RecNo");
                            if (this.ExistRecordGroups()) {
                                this.orgiBottom = this.oRecordGroup.ItemList.ItemFromRecNo(this.uBottomRecNo, 1u);
                                if (XSharp.RT.Functions.Empty(this.orgiBottom)) {
                                    this.orgiBottom = this.oRecordGroup.Eval(0xF0000000u);
                                }
                            }
                        }
                        this.RecordRestore((__Array)uSaved);
                        EndSequence();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// auTheme is a 10 by 5 table. It is created on the first call; on later calls
        /// CloseVisualStyles runs on the existing table before it is filled again. Column 0 holds a
        /// theme handle. Column 1 is 1 for rows 0 to 4, which open their own handle, and 0 for rows
        /// 5 to 9, which copy another row's handle. Columns 2 to 4 hold four-element arrays or
        /// null.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual unsafe bool InitVisualStyles(params __Usual[] args)
        {
            if ((object)this.auTheme == null) {
                this.auTheme = XSharp.RT.Functions.ArrayNew(10, 5);
            }
            else {
                this.CloseVisualStyles();
            }
            // Rows are addressed by index, so the order of assignment does not matter, for example
            // row 3 being filled before row 2. Each opened row passes this control's Handle() with
            // no argument, so the theme is tied to the control window, not to a scrollbar.
            this.auTheme[0, 0] = (__Usual)welveDor.Functions.bvsOpenThemeData(this.Handle(), "BUTTON");
            this.auTheme[0, 1] = 1u;
            this.auTheme[0, 2] = (__Array)null;
            this.auTheme[0, 3] = (__Array)null;
            this.auTheme[0, 4] = (__Array)null;
            this.auTheme[1, 0] = (__Usual)welveDor.Functions.bvsOpenThemeData(this.Handle(), "COMBOBOX");
            this.auTheme[1, 1] = 1u;
            this.auTheme[1, 2] = (__Array)null;
            this.auTheme[1, 3] = (__Array)null;
            this.auTheme[1, 4] = (__Array)null;
            this.auTheme[3, 0] = (__Usual)welveDor.Functions.bvsOpenThemeData(this.Handle(), "GLOBALS");
            this.auTheme[3, 1] = 1u;
            this.auTheme[3, 2] = (__Array)null;
            this.auTheme[3, 3] = (__Array)null;
            this.auTheme[3, 4] = (__Array)null;
            this.auTheme[2, 0] = (__Usual)welveDor.Functions.bvsOpenThemeData(this.Handle(), "HEADER");
            this.auTheme[2, 1] = 1u;
            this.auTheme[2, 2] = (__Array)null;
            this.auTheme[2, 3] = (__Array)null;
            this.auTheme[2, 4] = (__Array)null;
            this.auTheme[4, 0] = (__Usual)welveDor.Functions.bvsOpenThemeData(this.Handle(), "EXPLORERBAR");
            this.auTheme[4, 1] = 1u;
            this.auTheme[4, 2] = (__Array)null;
            this.auTheme[4, 3] = (__Array)null;
            this.auTheme[4, 4] = (__Array)null;
            // Row 5 shares row 4's handle, and rows 6 to 9 share row 2's. This is why only rows 0
            // to 4 carry 1 in column 1.
            this.auTheme[5, 0] = this.auTheme[4, 0];
            this.auTheme[5, 1] = 0u;
            this.auTheme[5, 2] = new __Array(new __Usual[] { 1, 1, 1, 1 });
            this.auTheme[5, 3] = (__Array)null;
            this.auTheme[5, 4] = (__Array)null;
            this.auTheme[7, 0] = this.auTheme[2, 0];
            this.auTheme[7, 1] = 0u;
            // Rows 7 and 8 choose their column 2 to 4 arrays by iOSVersionID: one set for 6, one
            // for 7, and a shared default for every other value.
            if (this.iOSVersionID == 6) {
                this.auTheme[7, 2] = new __Array(new __Usual[] { 0, 0, 3, 3 });
                this.auTheme[7, 3] = new __Array(new __Usual[] { 1, 1, 1, 3 });
                this.auTheme[7, 4] = new __Array(new __Usual[] { 1, 1, 1, 1 });
            }
            else {
                if (this.iOSVersionID == 7) {
                    this.auTheme[7, 2] = new __Array(new __Usual[] { 1, 1, 1, 2 });
                    this.auTheme[7, 3] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                    this.auTheme[7, 4] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                }
                else {
                    this.auTheme[7, 2] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                    this.auTheme[7, 3] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                    this.auTheme[7, 4] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                }
            }
            this.auTheme[8, 0] = this.auTheme[2, 0];
            this.auTheme[8, 1] = 0u;
            if (this.iOSVersionID == 6) {
                this.auTheme[8, 2] = new __Array(new __Usual[] { 0, 3, 3, 0 });
                this.auTheme[8, 3] = new __Array(new __Usual[] { 1, 3, 1, 1 });
                this.auTheme[8, 4] = new __Array(new __Usual[] { 1, 1, 1, 1 });
            }
            else {
                if (this.iOSVersionID == 7) {
                    this.auTheme[8, 2] = new __Array(new __Usual[] { 1, 2, 1, 1 });
                    this.auTheme[8, 3] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                    this.auTheme[8, 4] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                }
                else {
                    this.auTheme[8, 2] = new __Array(new __Usual[] { 2, 2, 2, 2 });
                    this.auTheme[8, 3] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                    this.auTheme[8, 4] = new __Array(new __Usual[] { 1, 1, 1, 1 });
                }
            }
            // Rows 6 and 9 use the same arrays whatever the iOSVersionID.
            this.auTheme[6, 0] = this.auTheme[2, 0];
            this.auTheme[6, 1] = 0u;
            this.auTheme[6, 2] = new __Array(new __Usual[] { 1, 1, 1, 1 });
            this.auTheme[6, 3] = (__Array)null;
            this.auTheme[6, 4] = (__Array)null;
            this.auTheme[9, 0] = this.auTheme[2, 0];
            this.auTheme[9, 1] = 0u;
            this.auTheme[9, 2] = new __Array(new __Usual[] { 1, 1, 1, 1 });
            this.auTheme[9, 3] = (__Array)null;
            this.auTheme[9, 4] = (__Array)null;
            return true;
        }

        /// <summary>
        /// Returns true when the focused window is this control itself or any window under it as
        /// reported by IsChild, so focus held by a cell editor child still counts as active.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual unsafe bool IsActive(params __Usual[] args)
        {
            bool lActive = false;
            void* hFocus;
            void* hSelf = this.Handle();
            hFocus = VOWin32APILibrary.Functions.GetFocus();
            if (hSelf == hFocus || VOWin32APILibrary.Functions.IsChild(hSelf, hFocus)) {
                lActive = true;
            }
            return lActive;
        }

        /// <summary>
        /// Tests bit 9 (value 512) of iFlags.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual bool IsCaptionClickable(params __Usual[] args)
        {
            return (this.iFlags & 512u) != 0u;
        }

        /// <summary>
        /// Tests bit 25 (value 33554432) of iFlags.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual bool IsCaptionSortMarker(params __Usual[] args)
        {
            return (this.iFlags & 33554432u) != 0u;
        }

        /// <summary>
        /// Returns false when either cell is empty. Otherwise the area must pass a row test and
        /// then a column test. The row test passes if either cell's record has a visible position,
        /// or either Row lies within uFirstRow..uLastRow, or the area spans the whole visible
        /// window. The column test starts again from false.
        /// </summary>
        public virtual bool IsCellAreaVisible(bCell oStartCell, bCell oEndCell)
        {
            bool lVisible = false;
            if (!XSharp.RT.Functions.Empty(oStartCell) && !XSharp.RT.Functions.Empty(oEndCell)) {
                if (this.GetVisiblePosFromRecNo(oStartCell.RecNo) > 0) {
                    lVisible = true;
                }
                else {
                    if (this.GetVisiblePosFromRecNo(oEndCell.RecNo) > 0) {
                        lVisible = true;
                    }
                    else {
                        if (oStartCell.Row >= this.uFirstRow && oStartCell.Row <= this.uLastRow) {
                            lVisible = true;
                        }
                        else {
                            if (oEndCell.Row >= this.uFirstRow && oEndCell.Row <= this.uLastRow) {
                                lVisible = true;
                            }
                            else {
                                if (oStartCell.Row <= this.uFirstRow && oEndCell.Row >= this.uLastRow) {
                                    lVisible = true;
                                }
                            }
                        }
                    }
                }
                // Columns pass if either cell lies in the frozen columns (Column up to iFreeze
                // when iFreeze is positive), or falls within iFirstColumn..iLastColumn, or the
                // area spans that range. Example: visible rows 10..30 with cells on rows 5 and 40
                // pass by spanning. Then visible columns 3..8 with iFreeze 0 and cell columns 2
                // and 4 pass because column 4 is inside, so the result is true.
                if (lVisible) {
                    lVisible = false;
                    if (this.iFreeze > 0 && (oStartCell.Column <= this.iFreeze || oEndCell.Column <= this.iFreeze)) {
                        lVisible = true;
                    }
                    else {
                        if (oStartCell.Column >= this.iFirstColumn && oStartCell.Column <= this.iLastColumn) {
                            lVisible = true;
                        }
                        else {
                            if (oEndCell.Column >= this.iFirstColumn && oEndCell.Column <= this.iLastColumn) {
                                lVisible = true;
                            }
                            else {
                                if (oStartCell.Column <= this.iFirstColumn && oEndCell.Column >= this.iLastColumn) {
                                    lVisible = true;
                                }
                            }
                        }
                    }
                }
            }
            return lVisible;
        }
    }
}
