/*
 * Answers yes/no questions about the browser's state and handles two events: character keys and
 * menu commands. The questions are whether a cell can be edited or selected, whether rows, records
 * or record group items lie in the visible data area, and which option bits are set in iFlags.
 * Editability and selectability checks for a record other than the server's current one move the
 * server there inside BeginSequence/EndSequence, saving the position with RecordSave and restoring
 * it with RecordRestore. IsCellEditable calls IsCellSelectable, and KeyChar calls IsCellEditable
 * before it starts an edit. The visibility tests walk auRecord, one entry per displayed row,
 * summing row heights against the height of srcDataArea.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using VOWin32APILibrary;
using Functions = XSharp.RT.Functions;

namespace solreTor.bBrowser
{
    public partial class bBrowser : CustomControl
    {
        /// <summary>
        /// Decides whether a cell may be edited by applying these checks in order: column range,
        /// selectability, the column's Editable property, the browser's edit spec, the column's
        /// edit spec, then the start flags. The first failing check leaves the result false.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{"iColumn", "uRowNo", "uRecNo", "iEditStartFlags", "lSelectableCheck"})]
        public virtual __Usual IsCellEditable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            // Arguments are positional, and any missing from the end become NIL, so a call with
            // only iColumn treats row, record, start flags and selectable check as NIL.
            __Usual iColumn = (args == null ? 0 : args.Length) >= 1 ? args[0] : (__Usual._NIL);
            __Usual uRowNo = (args == null ? 0 : args.Length) >= 2 ? args[1] : (__Usual._NIL);
            __Usual uRecNo = (args == null ? 0 : args.Length) >= 3 ? args[2] : (__Usual._NIL);
            __Usual iEditStartFlags = (args == null ? 0 : args.Length) >= 4 ? args[3] : (__Usual._NIL);
            __Usual lSelectableCheck = (args == null ? 0 : args.Length) >= 5 ? args[4] : (__Usual._NIL);
            // Columns are 1-based within the open columns; an out-of-range column returns false
            // without touching the server.
            Boolean lValidColumn = iColumn >= 1 && iColumn <= iColumnOpenCount;
            Boolean lReturn = false;
            __Usual uSelect = default(__Usual);
            if (lValidColumn)
            {
                Boolean lMoveRecord;
                // The server moves only when the requested record differs, by inexact comparison,
                // from its current RecNo.
                lMoveRecord = __Usual.__InexactNotEquals(Functions.IVarGet(oServer, "RecNo"), uRecNo);
                if (lMoveRecord)
                {
                    // Saving the position and moving to uRecNo lets the spec callbacks below run
                    // with the asked record as the current one; the restore at the end puts the
                    // server back.
                    BeginSequence();
                    uSelect = RecordSave();
                    Functions.__InternalSend(oServer, "Goto", uRecNo);
                }
                Boolean lSkipSelectableCheck;
                // Only a logical true skips the selectable check; NIL or any non-logic value runs
                // it. KeyChar passes false, so its check always runs.
                if (Functions.IsLogic(lSelectableCheck))
                    lSkipSelectableCheck = (Boolean)lSelectableCheck;
                else
                    lSkipSelectableCheck = false;
                Boolean lSelectable;
                if (lSkipSelectableCheck)
                    lSelectable = true;
                else
                    lSelectable = IsCellSelectable((Int32)iColumn, uRowNo, uRecNo);
                if (lSelectable)
                {
                    bDataColumn oDataColumn;
                    // aoColumnOpen is indexed from 0 while iColumn counts from 1, hence the minus
                    // one.
                    oDataColumn = ((bDataColumn)__Usual.ToObject(aoColumnOpen[(Int32)iColumn - 1]));
                    Boolean lColumnEditable;
                    lColumnEditable = oDataColumn.Editable;
                    if (lColumnEditable)
                    {
                        __Usual uEditSpec;
                        // The browser-level spec follows a three-way rule: NIL allows editing, a
                        // logic value decides, and any other type denies. A spec that returns a
                        // string therefore blocks the edit.
                        uEditSpec = GetEditSpec(iColumn, uRowNo, uRecNo);
                        Boolean lEditAllowed;
                        if (!Functions.IsNil(uEditSpec))
                        {
                            if (Functions.IsLogic(uEditSpec))
                                lEditAllowed = (Boolean)uEditSpec;
                            else
                                lEditAllowed = false;
                        }
                        else
                            lEditAllowed = true;
                        if (lEditAllowed)
                        {
                            __Usual uColumnEditSpec;
                            // The column-level spec is asked only after the browser-level spec
                            // allowed editing, and follows the same NIL, logic or deny rule.
                            uColumnEditSpec = oDataColumn.GetEditSpec(iColumn, uRowNo, uRecNo);
                            Boolean lColumnEditAllowed;
                            if (!Functions.IsNil(uColumnEditSpec))
                            {
                                if (Functions.IsLogic(uColumnEditSpec))
                                    lColumnEditAllowed = (Boolean)uColumnEditSpec;
                                else
                                    lColumnEditAllowed = false;
                            }
                            else
                                lColumnEditAllowed = true;
                            if (lColumnEditAllowed)
                            {
                                Boolean lNoStartFlags;
                                // With no start flags the caller is asking only whether editing is
                                // possible at all, so no flag test is made.
                                lNoStartFlags = Functions.IsNil(iEditStartFlags);
                                if (lNoStartFlags)
                                {
                                    lReturn = true;
                                }
                                else
                                {
                                    UInt32 iColumnStartFlags;
                                    iColumnStartFlags = oDataColumn.EditStartFlags;
                                    Boolean lNoColumnStartFlags;
                                    // A column whose EditStartFlags is zero falls back to the
                                    // browser's EditStartFlags.
                                    lNoColumnStartFlags = iColumnStartFlags == 0;
                                    if (lNoColumnStartFlags)
                                    {
                                        iColumnStartFlags = EditStartFlags;
                                    }
                                    UInt32 iStartFlags;
                                    iStartFlags = (UInt32)iEditStartFlags;
                                    Boolean lFlagsMatch;
                                    // Every requested bit must be present in the effective flags.
                                    // Column flags 12 with a request of 8 give 12 & 8 = 8, a
                                    // match; a request of 1 gives 0, no match. A request of 0
                                    // always matches.
                                    lFlagsMatch = (iColumnStartFlags & iStartFlags) == iStartFlags;
                                    if (lFlagsMatch)
                                    {
                                        lReturn = true;
                                    }
                                }
                            }
                        }
                    }
                }
                Boolean lRestore;
                // uSelect keeps its default unless the record was moved above, so the restore and
                // EndSequence run only after a move.
                lRestore = !Functions.Empty(uSelect);
                if (lRestore)
                {
                    RecordRestore((__Array)uSelect);
                    EndSequence();
                }
            }
            return lReturn;
        }

        /// <summary>
        /// True only when bit value 4194304 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsCellGroupMovable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 4194304) == 4194304)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 8388608 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsCellGroupResizable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 8388608) == 8388608)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 268435456 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsCellGroupSelectable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 268435456) == 268435456)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// A cell is selectable when its column is in range, its column's Selectable property is
        /// true, and any select conditions allow it. The select spec is evaluated with uRecNo as
        /// the server's current record.
        /// </summary>
        public virtual Boolean IsCellSelectable(Int32 iColumn, __Usual uRowNo, __Usual uRecNo)
        {
            Boolean lReturn = false;
            __Usual uSelect = default(__Usual);
            // In FIRSTCELL mode only column 1 qualifies, so column 2 returns false there even if
            // its column is Selectable.
            if (iColumn >= 1 && iColumn <= iColumnOpenCount && (symCurrentMode == SymbolTable.FIRSTCELL ? (iColumn <= 1) : true))
            {
                bDataColumn oDataColumn;
                Boolean lSelectable;
                oDataColumn = ((bDataColumn)__Usual.ToObject(aoColumnOpen[iColumn - 1]));
                lSelectable = oDataColumn.Selectable;
                if (lSelectable)
                {
                    // A column without select conditions is selectable outright, and the server is
                    // never moved for it.
                    if (!(Boolean)oDataColumn.ExistSelectConditions())
                    {
                        lReturn = true;
                    }
                    else
                    {
                        Boolean lMoveRecord;
                        lMoveRecord = __Usual.__InexactNotEquals(Functions.IVarGet(oServer, "RecNo"), uRecNo);
                        if (lMoveRecord)
                        {
                            BeginSequence();
                            uSelect = RecordSave();
                            Functions.__InternalSend(oServer, "Goto", uRecNo);
                        }
                        Boolean lNoRow;
                        // A row number of 0 means the caller gave no row, so GetRowNo supplies one
                        // before the select spec is asked.
                        lNoRow = __Usual.__InexactEquals(uRowNo, ((__Usual)0));
                        if (lNoRow)
                        {
                            uRowNo = GetRowNo();
                        }
                        __Usual uSelectSpec;
                        // The select spec uses the same rule as the edit specs: NIL allows, a
                        // logic value decides, and any other type denies.
                        uSelectSpec = oDataColumn.GetSelectSpec(iColumn, uRowNo);
                        Boolean lSelectAllowed;
                        if (!Functions.IsNil(uSelectSpec))
                        {
                            if (Functions.IsLogic(uSelectSpec))
                                lSelectAllowed = (Boolean)uSelectSpec;
                            else
                                lSelectAllowed = false;
                        }
                        else
                            lSelectAllowed = true;
                        if (lSelectAllowed)
                        {
                            lReturn = true;
                        }
                        // The restore runs only when the record was moved above, and it pairs with
                        // the BeginSequence there.
                        Boolean lRestore;
                        lRestore = !Functions.Empty(uSelect);
                        if (lRestore)
                        {
                            RecordRestore((__Array)uSelect);
                            EndSequence();
                        }
                    }
                }
            }
            return lReturn;
        }

        /// <summary>
        /// Delegates to __IsCellSelected with the current selection block mode, selection array and
        /// selection count.
        /// </summary>
        public virtual Boolean IsCellSelected(Int32 iColumn, __Usual uRowNo, __Usual uRecNo)
        {
            return __IsCellSelected(iColumn, uRowNo, uRecNo, SelectionBlockMode, aiSelect, iSelectCount);
        }

        /// <summary>
        /// A cell is visible only if both its column and its row are; lFractal is passed to both,
        /// so partly shown cells count only when it is true.
        /// </summary>
        public virtual Boolean IsCellVisible(Int32 iColumn, __Usual uRowNo, __Usual uRecNo, Boolean lFractal)
        {
            Boolean lReturn = false;
            if (IsColumnVisible(iColumn, lFractal) && IsRowVisible(uRowNo, uRecNo, lFractal))
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 128 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsColumnMovable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 128) == 128)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 256 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsColumnResizable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 256) == 256)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// auContextMenu holds one entry per menu; the 1-based index picks the entry and its second
        /// element is read as the enabled flag. For example, 3 reads auContextMenu[2,1]. An empty
        /// array or an out-of-range index gives false.
        /// </summary>
        public virtual Boolean IsContextMenuEnabled(Int32 iContextMenu)
        {
            Boolean lReturn = false;
            if (!Functions.Empty(auContextMenu) && Functions.Between(iContextMenu, 1, Functions.ALen(auContextMenu)))
            {
                lReturn = (Boolean)auContextMenu[iContextMenu - 1, 1];
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 1048576 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsDragSelectionEnabled([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 1048576) == 1048576)
            {
                lReturn = true;
            }

            return lReturn;
        }

        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual unsafe Boolean IsHorizontalScrollbarVisible([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            // The result comes straight from bwinIsVisible on the horizontal scrollbar handle.
            return welveDor.Functions.bwinIsVisible(hScrollbarHorizontal);
        }

        /// <summary>
        /// True only when bit value 4 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsInactiveSelectionEnabled([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 4) == 4)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// A string counts as empty only when its length is zero, so a string of blanks, which
        /// Empty would report as empty, counts here as a value. Values of any other type follow
        /// Empty.
        /// </summary>
        public virtual Boolean IsInfoValueEmpty(__Usual uValue)
        {
            Boolean lReturn;
            if (Functions.IsString(uValue))
            {
                lReturn = XSharp.Core.Functions.SLen((String)uValue) == 0;
            }
            else
            {
                lReturn = Functions.Empty(uValue);
            }

            return lReturn;
        }

        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsInfoVisible([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            // iInfoVisible is a 1-based index into auInfo. The chosen entry must be a non-empty
            // array of exactly four elements whose first element is not empty by IsInfoValueEmpty.
            // For example, index 2 whose entry starts with "" returns false.
            Boolean lReturn = false;
            if (!Functions.Empty(auInfo) && iInfoVisible >= 1 && !(iInfoVisible > Functions.ALen(auInfo)))
            {
                if (Functions.IsArray(auInfo[iInfoVisible - 1]) && !Functions.Empty(auInfo[iInfoVisible - 1]) && Functions.ALen(((__Array)((__Usual)auInfo[iInfoVisible - 1]))) == 4)
                {
                    if (!IsInfoValueEmpty(auInfo[iInfoVisible - 1, 0]))
                    {
                        lReturn = true;
                    }
                }
            }

            return lReturn;
        }

        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsMultipleColorInGrid([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            bBrowserColumn oColumn;
            __Array aLoops = default(__Array);
            // A background on the browser's own data view grid decides at once, before any column
            // is looked at.
            if (oDataView != null && oDataView.Grid != null && (oDataView.Grid.BackgroundList.Count > 0))
            {
                return true;
            }
            else
            {
                UInt32 uNr;
                Int32 i;
                Int32 iLoops;
                // aLoops is read as pairs of first and last 1-based column numbers, with iLoops
                // the pair count. Pairs {1,2} and {5,7} check columns 1, 2, 5, 6 and 7, stopping
                // at the first column grid that has a background.
                iLoops = GetColumnLoops(ref aLoops);
                for (i = 1; i <= iLoops; i += 1)
                {
                    for (uNr = (UInt32)aLoops[i - 1, 0]; uNr <= aLoops[i - 1, 1]; uNr += 1)
                    {
                        oColumn = ((bBrowserColumn)__Usual.ToObject(aoColumnOpen[(Int32)uNr - 1]));
                        if ((oColumn.DataView != null) && (oColumn.DataView.Grid != null) && (oColumn.DataView.Grid.BackgroundList.Count > 0))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Walks auRecord from the top, adding each row's height (element 2) until it finds the row
        /// whose element 6 equals the item. With lFractal any found row counts as visible.
        /// Otherwise the height summed through that row must fit in the data area's height, bottom
        /// - top + 1.
        /// </summary>
        public virtual Boolean IsRecordGroupItemVisible(bRecordGroupItem oRecordGroupItem, Boolean lFractal)
        {
            Boolean lReturn = false;
            Int32 iHeight;
            Int32 iLoop;
            Int32 iRows;
            if (!Functions.Empty(auRecord))
            {
                iHeight = 0;
                iRows = (Int32)Functions.ALen(auRecord);
                for (iLoop = 1; iLoop <= iRows; iLoop += 1)
                {
                    iHeight = (Int32)(iHeight + auRecord[iLoop - 1, 2]);
                    if (__Usual.__InexactEquals(auRecord[iLoop - 1, 6], oRecordGroupItem))
                    {
                        if (lFractal)
                        {
                            lReturn = true;
                        }
                        else if (iHeight <= srcDataArea.bottom - srcDataArea.top + 1)
                        {
                            // Heights 20, 20 and 20 in a data area 50 pixels tall put the third
                            // row's end at 60, so only the first two rows count as fully visible.
                            lReturn = true;
                        }

                        break;
                    }
                }
            }

            return lReturn;
        }

        /// <summary>
        /// The record counts as stable as long as lFieldChanged is false.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsRecordStable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if (!lFieldChanged)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// Works from the count of auRecord entries rather than pixel heights. Without lFractal the
        /// last displayed row is left out of the search: ten rows search positions 1 to 9, and a
        /// single row leaves nothing to search, giving false.
        /// </summary>
        public virtual Boolean IsRecordVisible(__Usual uRecNo, Boolean lFractal)
        {
            Boolean lReturn = false;
            Int32 iHeight;
            if (!Functions.Empty(auRecord))
            {
                iHeight = (Int32)Functions.ALen(auRecord);
                if (!lFractal)
                {
                    // iHeight is here the number of rows.
                    iHeight = Math.Max(0, iHeight - 1);
                }

                if (iHeight > 0)
                {
                    // A nonzero position from GetVisiblePosFromRecNo within rows 1 to iHeight
                    // means the record was found there.
                    if (GetVisiblePosFromRecNo(uRecNo, 1, iHeight) != 0)
                    {
                        lReturn = true;
                    }
                }
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 64 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsRowHeightVariable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 64) == 64)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 1024 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsRowResizable([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 1024) == 1024)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// Delegates to __IsRowSelected with the current selection block mode, selection array and
        /// selection count.
        /// </summary>
        public virtual Boolean IsRowSelected(__Usual uRowNo, __Usual uRecNo)
        {
            return __IsRowSelected(uRowNo, uRecNo, SelectionBlockMode, aiSelect, iSelectCount);
        }

        /// <summary>
        /// Uses the same height walk as IsRecordGroupItemVisible, but matches each row's element 0
        /// against uRecNo; the search stops at the first match.
        /// </summary>
        public virtual Boolean IsRowVisible(__Usual uRowNo, __Usual uRecNo, Boolean lFractal)
        {
            Boolean lReturn = false;
            Int32 iHeight;
            Int32 iLoop;
            Int32 iRows;
            if (!Functions.Empty(auRecord))
            {
                iHeight = 0;
                iRows = (Int32)Functions.ALen(auRecord);
                for (iLoop = 1; iLoop <= iRows; iLoop += 1)
                {
                    iHeight = (Int32)(iHeight + auRecord[iLoop - 1, 2]);
                    if (__Usual.__InexactEquals(auRecord[iLoop - 1, 0], uRecNo))
                    {
                        if (lFractal)
                        {
                            lReturn = true;
                        }
                        else if (iHeight <= srcDataArea.bottom - srcDataArea.top + 1)
                        {
                            lReturn = true;
                        }

                        break;
                    }
                }
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 1 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsSelectorEnabled([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 1) == 1)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// True only when bit value 4096 is set in iFlags.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual Boolean IsSkipEoFEnabled([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lReturn = false;
            if ((iFlags & 4096) == 4096)
            {
                lReturn = true;
            }

            return lReturn;
        }

        /// <summary>
        /// Every bit of iPart must be in iThemeParts: with iThemeParts 6, part 2 matches while part
        /// 3 gives 2 &amp; 3 = 2, no match. When lCheckForThemeSupport is true, themes must also be
        /// supported and enabled and auTheme present.
        /// </summary>
        public virtual Boolean IsThemePartEnabled(UInt32 iPart, Boolean lCheckForThemeSupport)
        {
            Boolean lReturn = false;

            if ((iThemeParts & iPart) == iPart)
            {
                if (! lCheckForThemeSupport)
                {
                    lReturn = true;
                }
                else if (lThemeSupported && lThemeEnabled && (auTheme != null))
                {
                    lReturn = true;
                }
            }

            return lReturn;

        }

        [ClipperCallingConventionAttribute(new string[]{})]
        public virtual unsafe Boolean IsVerticalScrollbarVisible([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            // The result comes straight from bwinIsVisible on the vertical scrollbar handle.
            return welveDor.Functions.bwinIsVisible(hScrollbarVertical);
        }

        /// <summary>
        /// Handles a WM_CHAR message outside an edit. A plain character key on an editable cell
        /// starts an edit and is forwarded to the edit control, and KeyChar returns 0. Other keys
        /// with neither Alt nor Control down, except Return, Tab and Escape, that do not start an
        /// edit notify the collection. Every other path returns 1 through EventReturnValue.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{"oKeyEvent"})]
        public virtual unsafe __Usual KeyChar([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lProcessStart = default(Boolean);
            Int32 iKey;
            Boolean lAltKey;
            Boolean lControlKey;
            Boolean lEdited;
            __Usual oKeyEvent = (args == null ? 0 : args.Length) >= 1 ? args[0] : (__Usual._NIL);

            // lInProcess is set while Edit() runs, so a key arriving during that call returns 0 at
            // once without touching iProcessState.
            if (lInProcess)
            {
                return 0;
            }

            // BEGIN: prevent processing that was not started from View/Grid/Column object.
            if (!((iProcessState & 2) == 2))
            {
                // The bit is added only when no caller set it already; lProcessStart marks this
                // call as its owner, so only the owner removes it, on either return path.
                iProcessState += 2;
                lProcessStart = true;
            }

            // 258 is the Win32 WM_CHAR message; any other message goes straight to the final
            // return of 1.
            if (__Usual.__InexactEquals(Functions.IVarGet(__Usual.ToObject(oKeyEvent), "Message"), 258))
            {
                if (!InEdit())
                {
                    // ignore the key if control or alt was pressed
                    // ignore return, tab and escape
                    iKey = (Int32)Functions.IVarGet(__Usual.ToObject(oKeyEvent), "KeyCode");
                    // GetKeyState's high bit marks a key that is down, so the value shifted right
                    // by 15 is nonzero exactly then; 18 and 17 are the Alt and Control virtual
                    // keys.
                    lAltKey = (Int16)(VOWin32APILibrary.Functions.GetKeyState(18) >> 15) != 0;
                    lControlKey = (Int16)(VOWin32APILibrary.Functions.GetKeyState(17) >> 15) != 0;
                    if (!lAltKey && !lControlKey && iKey != 13 && iKey != 9 && iKey != 27)
                    {
                        // Start flag 8 is passed with lSelectableCheck false, so the cell must
                        // also be selectable, and the column's flags, or the browser's when the
                        // column has none, must contain bit 8.
                        if (Editable && (Boolean)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, 8u, false))
                        {
                            lInProcess = true;
                            lEdited = Edit();
                            lInProcess = false;
                            if (lEdited)
                            {
                                // If edit object is checkbox or pushbutton then post WM_KEYDOWN first.
                                // This makes it possible to toggle a checkbox or press a pushbutton
                                // by simply pressing the space key.
                                if (Functions.IsInstanceOf(oEditSpec.Edit, (String)SymbolTable.CHECKBOX) || Functions.IsInstanceOf(oEditSpec.Edit, (String)SymbolTable.PUSHBUTTON))
                                {
                                    // 256 is WM_KEYDOWN and reuses the character's WParam and
                                    // LParam; both messages are queued, so the edit control sees
                                    // the key-down and then the character after KeyChar returns.
                                    VOWin32APILibrary.Functions.PostMessage((void*)Functions.__InternalSend(oEditSpec.Edit, "Handle"), 256u, ((UInt32)Functions.IVarGet(__Usual.ToObject(oKeyEvent), "WParam")), ((Int32)Functions.IVarGet(__Usual.ToObject(oKeyEvent), "LParam")));
                                }
                                // Send the key to the Edit object.
                                VOWin32APILibrary.Functions.PostMessage((void*)Functions.__InternalSend(oEditSpec.Edit, "Handle"), ((UInt32)Functions.IVarGet(__Usual.ToObject(oKeyEvent), "Message")), ((UInt32)Functions.IVarGet(__Usual.ToObject(oKeyEvent), "WParam")), ((Int32)Functions.IVarGet(__Usual.ToObject(oKeyEvent), "LParam")));
                            }

                            if (lProcessStart)
                            {
                                iProcessState -= 2;
                            }

                            // The edit path clears its process-state bit and returns 0 before the
                            // collection could be notified.
                            EventReturnValue = 0;
                            return EventReturnValue;
                        }

                        // Collection-specific
                        // notify collection so all gridviews can respond
                        if (oCollection != null)
                        {
                            // The collection is reached only when the key did not start an edit
                            // here, either because the browser or the cell was not editable.
                            oCollection.Synchronize(65536u, this, new __Array(new __Usual[] { 8u, oKeyEvent }));
                        }
                    }
                }
            }

            if (lProcessStart)
            {
                iProcessState -= 2;
            }

            EventReturnValue = 1;
            return EventReturnValue;
        }

        /// <summary>
        /// Dispatches a menu command by its NameSym. A method of that name on this browser is
        /// called. Otherwise a Window subclass is created for the nearest owner that is a Window
        /// but not a ChildAppWindow and shown, and a ReportQueue subclass is created with this
        /// browser and shown. The result tells whether one of these branches handled it.
        /// </summary>
        [ClipperCallingConventionAttribute(new string[]{"oMenuCommandEvent"})]
        public virtual __Usual MenuCommand([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] args)
        {
            Boolean lMenu = default(Boolean);
            __Symbol symMenu;
            Object oOwner = default(Object);
            Object oReportQueue;
            __Usual oMenuCommandEvent = (args == null ? 0 : args.Length) >= 1 ? args[0] : (__Usual._NIL);
            symMenu = ((__Symbol)Functions.IVarGet(__Usual.ToObject(oMenuCommandEvent), "NameSym"));
            if (Functions.IsMethod(this, (String)symMenu))
            {
                Functions.Send(this, symMenu);
                lMenu = true;
            }
            else if (Functions.IsClassOf((String)symMenu, (String)SymbolTable.WINDOW))
            {
                oOwner = __Usual.ToObject(this.Owner);
                // Climbs the Owner chain; if no owner qualifies, nothing is shown and the result
                // stays false.
                while (oOwner != null)
                {
                    if (Functions.IsInstanceOf(oOwner, (String)SymbolTable.WINDOW) && !Functions.IsInstanceOf(oOwner, (String)SymbolTable.CHILDAPPWINDOW))
                    {
                        Functions.__InternalSend(Functions.CreateInstance(symMenu, new __Usual(oOwner)), "Show");
                        lMenu = true;
                        break;
                    }

                    oOwner = __Usual.ToObject(Functions.IVarGet(oOwner, "Owner"));
                }
            }
            else if (Functions.IsClassOf((String)symMenu, (String)SymbolTable.REPORTQUEUE))
            {
                oReportQueue = Functions.CreateInstance(symMenu, this);
                if (oReportQueue != null)
                {
                    Functions.__InternalSend(oReportQueue, "Show");
                }

                // The command counts as handled in this branch even when CreateInstance returns
                // null and nothing is shown.
                lMenu = true;
            }

            return lMenu;
        }

    }

}
