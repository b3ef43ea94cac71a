/*
 * Exposes the browser control's settings and derived state as properties. Most setters only store
 * a field. Some also redraw one region or recompute a scrollbar, and RowMode and ServerType both
 * overwrite the row-count mode, so whichever is set last decides it. Several getters read the
 * record cache auRecord: column 0 is the record number (negative for a group header), column 4 the
 * row number, column 6 the group item and column 10 the flag bits. FirstVisibleRecNo moves the
 * server, rebuilds that cache and puts the server back. Freeze moves per-column entries between
 * the frozen list auFreeze and the scrolling list auData. Helper objects such as condition lists,
 * the image cache and the RTF interface are created lazily on first read.
 */
using System.Linq;
using VO;
using VOWin32APILibrary;

namespace solreTor.bBrowser
{
	public unsafe partial class bBrowser : VO.CustomControl
	{
		#region Properties

		#region Anzeigemodus

		/// <summary>
		/// Setting ABSOLUTE switches the row-count mode to RECCOUNT, and any other value switches
		/// it to AUTO. Either way a value set earlier through RowCountMode or ServerType is
		/// replaced, and the vertical scrollbar is then recomputed for the new mode.
		/// </summary>
		public virtual XSharp.__Symbol RowMode
		{
			get
			{
				return symRowMode;
			}
			set
			{
				XSharp.__Symbol symValue = value;
				symRowMode = symValue;
				if (symRowMode == SymbolTable.ABSOLUTE)
					symRowCountMode = SymbolTable.RECCOUNT;
				else
					symRowCountMode = SymbolTable.AUTO;
				UpdateVerticalScrollValues(true, true);
			}
		}

		#endregion

		#region Titlebereich

		public virtual object TitleArea
		{
			get
			{
				// Converts the stored left/top/right/bottom rectangle into origin plus size; a
				// rectangle of 0,0,200,20 gives Point(0,0) and Dimension(200,20).
				BoundingBox oRet = new BoundingBox(
				XSharp.__Usual.FromObject(new Point(srcTitleArea.left, srcTitleArea.top)),
				XSharp.__Usual.FromObject(new Dimension(
				srcTitleArea.right - srcTitleArea.left,
				srcTitleArea.bottom - srcTitleArea.top)));
				return oRet;
			}
		}

		public virtual int TitleHeight
		{
			get
			{
				return iTitleHeight;
			}
			// Only stores the height; nothing here recalculates the layout or redraws.
			set
			{
				int iValue = value;
				iTitleHeight = iValue;
			}
		}

		public virtual bViewStyle TitleView
		{
			get
			{
				return oTitleView;
			}
			// Storing a new style repaints only the title region, not the whole control.
			set
			{
				bViewStyle oValue = value;
				oTitleView = oValue;
				Redraw(SymbolTable.TITLE);
			}
		}

		public virtual XSharp.__Usual Title
		{
			get
			{
				return uTitle;
			}
			set
			{
				XSharp.__Usual uValue = value;
				uTitle = uValue;
			}
		}

		#endregion

		#region Contents

		public virtual bViewStyle WallpaperView
		{
			get
			{
				return oWallpaperView;
			}
			set
			{
				bViewStyle oValue = value;
				oWallpaperView = oValue;
			}
		}

		// Cells
		public virtual object GridCondition
		{
			// Created on first read, so callers never receive null and can add conditions straight
			// away.
			get
			{
				if (oGridCondition == null)
					oGridCondition = new bGridConditionList();
				return oGridCondition;
			}
		}

		/// <summary>
		/// Stored as bit 0x2 of iFlags; clearing uses the mask 0xFFFFFFFD, so every other flag bit
		/// is kept.
		/// </summary>
		public virtual bool GridInEmptyArea
		{
			get
			{
				return ((iFlags & 0x00000002U) != 0);
			}
			set
			{
				bool lValue = value;
				if (lValue)
					iFlags = iFlags | 0x00000002U;
				else
					iFlags = iFlags & 0xFFFFFFFD;
			}
		}

		public virtual object FontCondition
		{
			get
			{
				if (oFontCondition == null)
					oFontCondition = new bFontConditionList();
				return oFontCondition;
			}
		}

		public virtual VO.Color InactiveCurrentRowForeground
		{
			get
			{
				return oInactiveCurrentRowForeground;
			}
			set
			{
				VO.Color oValue = value;
				oInactiveCurrentRowForeground = oValue;
			}
		}

		public virtual VO.Brush InactiveCurrentRowBackground
		{
			get
			{
				return oInactiveCurrentRowBackground;
			}
			set
			{
				VO.Brush oValue = value;
				oInactiveCurrentRowBackground = oValue;
			}
		}

		public virtual VO.Color SelectedForeground
		{
			get
			{
				return oSelectedForeground;
			}
			set
			{
				VO.Color oValue = value;
				oSelectedForeground = oValue;
			}
		}

		public virtual VO.Brush SelectedBackground
		{
			get
			{
				return oSelectedBackground;
			}
			set
			{
				VO.Brush oValue = value;
				oSelectedBackground = oValue;
			}
		}

		public virtual VO.Color InactiveSelectedForeground
		{
			get
			{
				return oInactiveSelectedForeground;
			}
			set
			{
				VO.Color oValue = value;
				oInactiveSelectedForeground = oValue;
			}
		}

		public virtual VO.Brush InactiveSelectedBackground
		{
			get
			{
				return oInactiveSelectedBackground;
			}
			set
			{
				VO.Brush oValue = value;
				oInactiveSelectedBackground = oValue;
			}
		}

		public virtual bViewStyle InfoView
		{
			get
			{
				return oInfoView;
			}
			set
			{
				bViewStyle oValue = value;
				oInfoView = oValue;
			}
		}

		/// <summary>
		/// Both accessors go through the data view style. The getter returns null when there is
		/// none. The setter creates a data view with the grid as its fifth argument only for a
		/// non-null grid, so assigning null without a data view changes nothing.
		/// </summary>
		public virtual bGrid Grid
		{
			get
			{
				bGrid gRet = null;
				if (oDataView != null)
					gRet = oDataView.Grid;
				return gRet;
			}
			set
			{
				bGrid gValue = value;
				if (oDataView != null)
					oDataView.Grid = gValue;
				else if (gValue != null)
					oDataView = new bViewStyle(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual.FromObject(gValue));
			}
		}

		/// <summary>
		/// The getter tests only bit 0x2 of the data view options. Turning it on sets both 0x2 and
		/// 0x1, and a new style is created with 0x3. Turning it off clears both bits, even if 0x1
		/// had been set for another reason.
		/// </summary>
		public virtual bool WordBreakInMemo
		{
			get
			{
				bool lRet = false;
				if (oDataView != null)
				{
					if ((oDataView.Options & 0x00000002U) != 0)
						lRet = true;
				}
				return lRet;
			}
			set
			{
				bool lValue = value;
				if (lValue)
				{
					if (oDataView == null)
						oDataView = new bViewStyle(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(0x00000003U));
					else
						oDataView.Options = oDataView.Options | 0x00000002U | 0x00000001U;
				}
				else
				{
					if (oDataView != null)
						oDataView.Options = oDataView.Options & 0xFFFFFFFD & 0xFFFFFFFE;
				}
			}
		}

		#endregion

		#region Footer

		public virtual object FooterArea
		{
			get
			{
				// Same rectangle-to-BoundingBox conversion as TitleArea, here for the footer
				// rectangle.
				BoundingBox oRet = new BoundingBox(
				XSharp.__Usual.FromObject(new Point(srcFooterArea.left, srcFooterArea.top)),
				XSharp.__Usual.FromObject(new Dimension(
				srcFooterArea.right - srcFooterArea.left,
				srcFooterArea.bottom - srcFooterArea.top)));
				return oRet;
			}
		}

		public virtual int FooterHeight
		{
			get
			{
				return iFooterHeight;
			}
			set
			{
				int iValue = value;
				iFooterHeight = iValue;
			}
		}

		public virtual bViewStyle FooterView
		{
			get
			{
				return oFooterView;
			}
			// Repaints only the footer region after storing the style.
			set
			{
				bViewStyle oValue = value;
				oFooterView = oValue;
				Redraw(SymbolTable.FOOTER);
			}
		}

		#endregion

		#region Selector

		public virtual object SelectorArea
		{
			get
			{
				// Same conversion as TitleArea, here for the selector column rectangle.
				BoundingBox oRet = new BoundingBox(
				XSharp.__Usual.FromObject(new Point(srcSelectorArea.left, srcSelectorArea.top)),
				XSharp.__Usual.FromObject(new Dimension(
				srcSelectorArea.right - srcSelectorArea.left,
				srcSelectorArea.bottom - srcSelectorArea.top)));
				return oRet;
			}
		}

		public virtual int SelectorWidth
		{
			get
			{
				return iSelectorWidth;
			}
			set
			{
				int iValue = value;
				iSelectorWidth = iValue;
			}
		}

		public virtual object SelectorColorCondition
		{
			get
			{
				// Lazily created like GridCondition, so it is never null once read.
				if (oSelectorColorCondition == null)
					oSelectorColorCondition = new bColorConditionList();
				return oSelectorColorCondition;
			}
		}

		public virtual bViewStyle SelectorView
		{
			get
			{
				return oSelectorView;
			}
			set
			{
				bViewStyle oValue = value;
				oSelectorView = oValue;
				Redraw(SymbolTable.SELECTOR);
			}
		}

		#endregion

		#region SavedCoordinates

		/// <summary>
		/// False when no server is attached. Otherwise it reads the server's Used value late-bound
		/// and casts it to bool.
		/// </summary>
		public virtual bool Used
		{
			get
			{
				bool lRet = false;
				if ((oServer != null)&& ((bool)XSharp.RT.Functions.IVarGet(oServer, "Used")))
					lRet = true;
				return lRet;
			}
		}

		public virtual XSharp.__Symbol ServerType
		{
			get
			{
				return symServerType;
			}
			// SQL switches the row-count mode to LASTREC and every other type switches it to AUTO,
			// overwriting what RowMode chose. Unlike RowMode, it does not recompute the scrollbar.
			set
			{
				XSharp.__Symbol symValue = value;
				symServerType = symValue;
				if (symServerType == SymbolTable.SQL)
					symRowCountMode = SymbolTable.LASTREC;
				else
					symRowCountMode = SymbolTable.AUTO;
			}
		}

		public override XSharp.__Usual Server
		{
			get
			{
				return oServer;
			}
		}

		#endregion

		#region DataBuffers

		public virtual XSharp.__Symbol RowCountMode
		{
			get
			{
				return symRowCountMode;
			}
			set
			{
				XSharp.__Symbol symValue = value;
				symRowCountMode = symValue;
			}
		}

		public virtual int RowHeight
		{
			get
			{
				return iRowHeight;
			}
			set
			{
				int iValue = value;
				iRowHeight = iValue;
			}
		}

		public virtual int RowHeightMax
		{
			get
			{
				return iRowHeightMax;
			}
			set
			{
				int iValue = value;
				iRowHeightMax = iValue;
			}
		}

		public virtual int VisibleRowCount
		{
			get
			{
				return iRowVisible;
			}
		}

		public virtual int VisibleColumnCount
		{
			// Counts the scrolling columns from iFirstColumn to iLastColumn inclusive; first 3 and
			// last 7 give 5.
			get
			{
				return iLastColumn - iFirstColumn + 1;
			}
		}

		#endregion

		#region SelectionBehaviour

		public virtual XSharp.__Symbol SelectionBlockMode
		{
			// Decides whether selection entries are single rows (SINGLE) or row ranges (BLOCK).
			// SelectionRowCount uses this to pick its counting formula.
			get
			{
				XSharp.__Symbol symRet;
				if (symSelectMode == SymbolTable.SIMPLE || symRowMode == SymbolTable.ABSOLUTE)    // nicht im VFP-Stil 'absolute' markierbar!
					symRet = SymbolTable.SINGLE;
				else
					symRet = SymbolTable.BLOCK;
				return symRet;
			}
		}

		public virtual XSharp.__Symbol SelectionMode
		{
			get
			{
				return symSelectMode;
			}
			// After storing the mode, it reports a selection change with flag 32 for the current
			// column, row and record, so existing selection state is updated to the new mode.
			set
			{
				XSharp.__Symbol symValue = value;
				symSelectMode = symValue;
				SelectionChange(32U, iCurrentColumn, uCurrentRow, uCurrentRecNo);
			}
		}

		/// <summary>
		/// Returns 0 when nothing is selected. In SINGLE mode each entry is one row, so the count
		/// is just the number of entries. In BLOCK mode it sums end minus start plus one from
		/// columns 2 and 0 of each entry; ranges 3..5 and 10..10 give 3 + 1 = 4.
		/// </summary>
		public virtual XSharp.__Usual SelectionRowCount
		{
			get
			{
				XSharp.__Usual uRet = new XSharp.__Usual(0);
				if (iSelectCount > 0)
				{
					int iSel;
					if (SelectionBlockMode == SymbolTable.SINGLE)
					{
						uRet = iSelectCount;
					}
					else
					{
						for (iSel = 1; iSel <= iSelectCount; iSel++)
						{
							uRet += (aiSelect[iSel - 1, 2] - aiSelect[iSel - 1, 0] + 1);
						}
					}
				}
				return uRet;
			}
		}

		/// <summary>
		/// For each selection entry, multiplies its row span by its column count. Column 5 holds
		/// the selected columns, and an empty list means all open columns. Rows 3..5 with two
		/// columns give 6; one row with an empty list and 8 open columns adds 8, for a total of 14.
		/// Unlike SelectionRowCount, it does not branch on the block mode.
		/// </summary>
		public virtual XSharp.__Usual SelectionCellCount
		{
			get
			{
				XSharp.__Usual uRet = new XSharp.__Usual(0);
				if (iSelectCount > 0)
				{
					int iSel;
					int iSelCol;
					XSharp.__Usual uRowCountItem;
					for (iSel = 1; iSel <= iSelectCount; iSel++)
					{
						iSelCol = (int)XSharp.RT.Functions.ALen((XSharp.__Array)aiSelect[iSel - 1, 5]);
						if (iSelCol == 0)
							iSelCol = iColumnOpenCount;
						uRowCountItem = (aiSelect[iSel - 1, 2] - aiSelect[iSel - 1, 0] + 1);
						uRet += (iSelCol * uRowCountItem);
					}
				}
				return uRet;
			}
		}

		#endregion

		#region FocusHandling

		public virtual bFocusStyle FocusView
		{
			get
			{
				return oFocusView;
			}
			set
			{
				bFocusStyle oValue = value;
				oFocusView = oValue;
			}
		}

		#endregion

		#region Cache
		
		/// <summary>
		/// The row number stored in column 4 of the top cache entry, or 0 when the cache is empty.
		/// </summary>
		public virtual XSharp.__Usual FirstVisibleRowNo
		{
			get
			{
				XSharp.__Usual uRet;
				if (XSharp.RT.Functions.Empty(auRecord))
					uRet = new XSharp.__Usual(0);
				else
					uRet = auRecord[0, 4];
				return uRet;
			}
		}

		public virtual XSharp.__Usual FirstVisibleRecNo
		{
			get
			{
				XSharp.__Usual uRet;
				if (XSharp.RT.Functions.Empty(auRecord))
					uRet = new XSharp.__Usual(0);
				else
					uRet = auRecord[0, 0];
				return uRet;
			}
			// The order matters. The server position is saved before moving and restored only
			// after CacheUpdate, so the caller's current record is unchanged. Abs is applied to
			// the target, so 5 and -5 both go to record 5, and Goto is skipped when the server is
			// already there. The whole update runs between BeginSequence and EndSequence.
			set
			{
				int iWaitState = 0;
				XSharp.__Usual uValue = value;
				// Info : we don't check for valid RecNo because the move operation will do the job !
				BeginSequence();
				XSharp.__Array aSave = (XSharp.__Array)RecordSave();
				if ((XSharp.RT.Functions.IVarGet(oServer, "RecNo") != XSharp.RT.Functions.Abs(uValue)))
				{
					XSharp.RT.Functions.__InternalSend(oServer, "Goto", XSharp.RT.Functions.Abs(uValue));
				}
				StabilizeServer(true, ref iWaitState);
				uFirstRecNo = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
				uFirstRow = GetFirstVisibleRow();
				CacheUpdate();
				RecordRestore(aSave);
				UpdateVerticalScrollValues(true, true);
				// When the new top cache entry is a group header for the requested record
				// (negative record number whose absolute value equals the value as passed) and its
				// group is open, a line-down scroll message is sent once per group level before
				// the redraw.
				if (ExistRecordGroupHeaders())
				{
					if (!XSharp.RT.Functions.Empty(auRecord))
					{
						if ((auRecord[0, 0] < 0) && XSharp.RT.Functions.Abs(auRecord[0, 0]) == uValue)
						{
							bRecordGroupItem oGroup;
							oGroup = (bRecordGroupItem)XSharp.__Usual.ToObject(auRecord[0, 6]);
							if (!XSharp.RT.Functions.Empty(XSharp.__Usual.FromObject(oGroup)) && oGroup.IsOpen())
							{
								int i;
								for (i = 1; i <= oRecordGroup.LevelList.Count; i++)
									VOWin32APILibrary.Functions.SendMessage(Handle(), (uint)VOWin32APILibrary.Functions.WM_VSCROLL, VOWin32APILibrary.Functions.MAKEWPARAM((ushort)VOWin32APILibrary.Functions.SB_LINEDOWN, (ushort)0), 0);
							}
						}
					}
				}
				Redraw();
				EndSequence();
			}
		}

		/// <summary>
		/// The row number from column 4 of the last cache entry, or 0 for an empty cache.
		/// </summary>
		public virtual XSharp.__Usual LastVisibleRowNo  // nur im RecordGroup-Kontext
		{
			get
			{
				XSharp.__Usual uRet;
				uint wLen = XSharp.RT.Functions.ALen(auRecord);
				if (wLen == 0)
					uRet = new XSharp.__Usual(0);
				else
					uRet = auRecord[(int)(wLen - 1), 4];
				return uRet;
			}
		}

		/// <summary>
		/// The record number from column 0 of the last cache entry, or 0 for an empty cache.
		/// </summary>
		public virtual XSharp.__Usual LastVisibleRecNo
		{
			get
			{
				XSharp.__Usual uRet;
				uint wLen = XSharp.RT.Functions.ALen(auRecord);
				if (wLen == 0)
					uRet = new XSharp.__Usual(0);
				else
					uRet = auRecord[(int)(wLen - 1), 0];
				return uRet;
			}
		}

		public virtual XSharp.__Usual LastRecNo
		{
			get
			{
				return uBottomRecNo;
			}
		}

		/// <summary>
		/// If the cache holds an end-of-file entry, only the entries above it are counted; an EoF
		/// marker at position 4 gives 3. Otherwise the whole cache length is returned, and an empty
		/// cache gives 0.
		/// </summary>
		public virtual int VisibleRecCount
		{
			get
			{
				int iRet = 0;
				if (!XSharp.RT.Functions.Empty(auRecord))
				{
					int iVisTop = (int)GetVisiblePosFromEoF();
					if (iVisTop > 0)
						iRet = (iVisTop - 1);
					else
						iRet = (int)XSharp.RT.Functions.ALen(auRecord);
				}
				return iRet;
			}
		}

		public virtual int LastVisibleColumn
		{
			get
			{
				return iLastColumn;
			}
		}

		/// <summary>
		/// Counts the cache entries whose column 10 has flag 0x0008 set.
		/// </summary>
		public virtual int VisibleRecordGroupHeaderCount
		{
			get
			{
				int iRet = 0;
				if (!XSharp.RT.Functions.Empty(auRecord))
				{
					uint i;
					uint wLen = XSharp.RT.Functions.ALen(auRecord);
					for (i = 1; i <= wLen; i++)
					{
						if (((int)auRecord[(int)(i - 1), 10] & 0x0008) != 0)
							iRet += 1;
					}
				}
				return iRet;
			}
		}

		/// <summary>
		/// Created once, on first read, from the class named by the IMAGECACHECLASS property,
		/// falling back to BIMAGECACHE. Changing that property afterwards has no effect on an
		/// existing cache.
		/// </summary>
		public virtual bImageCache ImageCache
		{
			get
			{
				if (XSharp.RT.Functions.Empty(XSharp.__Usual.FromObject(oImageCache)))
				{
					XSharp.__Symbol symClass = (XSharp.__Symbol)PropertyGet(SymbolTable.IMAGECACHECLASS, SymbolTable.BIMAGECACHE);
					oImageCache = (bImageCache)(object)XSharp.RT.Functions.CreateInstance(symClass);
				}
				return oImageCache;
			}
		}

		#endregion

		#region BackgroundVisualization

		/// <summary>
		/// Created on first read and bound to whatever server is attached at that moment.
		/// </summary>
		public virtual bRecordGroup RecordGroup
		{
			get
			{
				if (oRecordGroup == null)
					oRecordGroup = new bRecordGroup(oServer, false);
				return oRecordGroup;
			}
		}

		public virtual bViewStyle RecordGroupView
		{
			get
			{
				return oRecordGroupView;
			}
			set
			{
				// Storing a new style repaints only the record-group region.
				bViewStyle oValue = value;
				oRecordGroupView = oValue;
				Redraw(SymbolTable.RECORDGROUPS);
			}
		}

		public virtual bCellGroupItemStyle SelectedCellGroupStyle
		{
			get
			{
				return oSelectedCellGroupStyle;
			}
			set
			{
				// Storing a new style repaints only the cell groups.
				bCellGroupItemStyle oValue = value;
				oSelectedCellGroupStyle = oValue;
				Redraw(SymbolTable.CELLGROUPS);
			}
		}

		#endregion

		#region ProcessStatus

		public virtual uint ProcessFlags
		{
			get
			{
				return iProcessFlags;
			}
			set
			{
				uint wValue = value;
				iProcessFlags = wValue;
			}
		}

		public virtual uint ProcessState
		{
			get
			{
				return iProcessState;
			}
			set
			{
				uint wValue = value;
				iProcessState = wValue;
			}
		}

		public virtual XSharp.__Symbol TabKeyMode
		{
			get
			{
				return symTabKeyMode;
			}
			set
			{
				XSharp.__Symbol symValue = value;
				symTabKeyMode = symValue;
			}
		}

		public virtual XSharp.__Symbol ToolTipMode
		{
			get
			{
				return symToolTipMode;
			}
			set
			{
				XSharp.__Symbol symValue = value;
				symToolTipMode = symValue;
			}
		}

		/// <summary>
		/// Lazily created like ImageCache. The class comes from RTFINTERFACECLASS, with
		/// BRTFDOCUMENT as the default.
		/// </summary>
		public virtual object RTFInterface
		{
			get
			{
				if (XSharp.RT.Functions.Empty(XSharp.__Usual.FromObject(oRTFInterface)))
				{
					XSharp.__Symbol symClass = (XSharp.__Symbol)PropertyGet(SymbolTable.RTFINTERFACECLASS, SymbolTable.BRTFDOCUMENT);
					oRTFInterface = XSharp.RT.Functions.CreateInstance(symClass);
				}
				return oRTFInterface;
			}
		}

		#endregion

		#region ScrollbarBehaviour

		public virtual XSharp.__Symbol HorizontalScrollbarMode
		{
			get
			{
				return symScrollbarHorizontalMode;
			}
			// The horizontal scrollbar is recomputed at once so the new mode takes effect without
			// a separate refresh.
			set
			{
				XSharp.__Symbol symValue = value;
				symScrollbarHorizontalMode = symValue;
				UpdateHorizontalScrollValues(true, true);
			}
		}

		public virtual XSharp.__Symbol VerticalScrollbarMode
		{
			get
			{
				return symScrollbarVerticalMode;
			}
			// The vertical scrollbar is recomputed at once so the new mode takes effect without a
			// separate refresh.
			set
			{
				XSharp.__Symbol symValue = value;
				symScrollbarVerticalMode = symValue;
				UpdateVerticalScrollValues(true, true);
			}
		}

		#endregion

		#region Freeze

		public virtual int Freeze
		{
			get
			{
				return iFreeze;
			}
			set
			{
				int iValue = value;
				int iFreezeOld;
				bool lInProcessOld;
				// lInProcess is forced on for the whole rebuild and restored to its previous value
				// at the end, so a call made during another process does not end that process
				// early.
				lInProcessOld = lInProcess;
				lInProcess = true;
				if (iFreeze != iValue)
				{
					// When the view is scrolled past the old frozen block, it first scrolls back
					// to the column right after it. This keeps the front of auData lined up with
					// the freeze boundary before entries are moved.
					if ((iValue > 0) && (iFirstColumn > (iFreeze + 1)))
						SetFirstColumn(iFreeze + 1);
					iFreezeOld = iFreeze;
					iFreeze = iValue;
					if (iColumnOpenCount > 0)
					{
						int i;
						// Unfreezing all columns grows auData and inserts clones of the frozen
						// entries at its front in reverse order, so their order is kept. With old
						// freeze 2 and 3 scrolling entries, auData ends up with 5 entries.
						if (iFreeze == 0)
						{
							XSharp.RT.Functions.ASize(auData, (uint)(XSharp.RT.Functions.ALen(auData) + XSharp.RT.Functions.Max(0, XSharp.RT.Functions.Min(iFreezeOld, iColumnOpenCount) - iFreeze)));
							for (i = (int)XSharp.RT.Functions.Min(iFreezeOld, iColumnOpenCount); i >= 1; i--)
							{
								XSharp.RT.Functions.AIns(auData, 1);
								auData[0] = XSharp.RT.Functions.AClone((XSharp.__Array)auFreeze[i - 1]);
							}
							auFreeze = new XSharp.__Array();
							iFirstColumnOffset = 0;
							if (iColumnOpenCount > 0)
							{
								iFirstColumn = 1;
								iLastColumn = (int)XSharp.RT.Functions.ALen(auData);
							}
							else
							{
								iFirstColumn = 0;
								iLastColumn = 0;
							}
							int iNewCur;
							// If the current column fell outside the new visible range, a
							// replacement is picked and the selection change is reported before
							// iCurrentColumn is updated.
							if (XSharp.RT.Functions.Between(iCurrentColumn, iFirstColumn, iLastColumn))
								iNewCur = iCurrentColumn;
							else
								iNewCur = (int)GetNewSelectableColumn(SymbolTable.AUTO, iFirstColumn);
							if (iNewCur != iCurrentColumn)
							{
								SelectionChange(SelectionFlags(false, true, false), iNewCur, uCurrentRow, uCurrentRecNo);
								iCurrentColumn = iNewCur;
							}
						}
						else if (iFreeze > iFreezeOld) // vorher waren weniger Spalten frozen
						{
							// When the first scrolling column lies beyond the new freeze count,
							// the scrolling list is emptied and the column range reset to 0.
							if (iFirstColumn > iFreeze)
							{
								auData = new XSharp.__Array();
								iFirstColumnOffset = 0;
								iFirstColumn = 0;
								iLastColumn = 0;
								int iNewCur;
								if (XSharp.RT.Functions.Between(iCurrentColumn, iFirstColumn, iLastColumn))
									iNewCur = iCurrentColumn;
								else
									iNewCur = (int)GetNewSelectableColumn(SymbolTable.AUTO, iFirstColumn);
								if (iNewCur != iCurrentColumn)
								{
									SelectionChange(SelectionFlags(false, true, false), iNewCur, uCurrentRow, uCurrentRecNo);
									iCurrentColumn = iNewCur;
								}
							}
							else
							{
								// Moves entries from the front of auData into freeze slots after
								// the old count, capped at the old count plus the auData length.
								// With old freeze 1, new 3 and 4 entries, two entries move, auData
								// keeps 2, and the columns become 4 to 5.
								uint wOpenCountTemp = XSharp.RT.Functions.ALen(auData);
								int iCountToCopy = (int)XSharp.RT.Functions.Min(iFreeze, iFreezeOld + (int)wOpenCountTemp);
								XSharp.RT.Functions.ASize(auFreeze, (uint)iCountToCopy);
								wOpenCountTemp = XSharp.RT.Functions.ALen(auData);
								for (i = iFreezeOld + 1; i <= iCountToCopy; i++)
								{
									auFreeze[i - 1] = XSharp.RT.Functions.AClone((XSharp.__Array)auData[0]);
									XSharp.RT.Functions.ADel(auData, 1);
									wOpenCountTemp -= 1;
								}
								XSharp.RT.Functions.ASize(auData, wOpenCountTemp);
								iFirstColumnOffset = 0;
								iFirstColumn = wOpenCountTemp != 0U ? iFreeze + 1 : 0;
								iLastColumn = (int)XSharp.RT.Functions.Max(0, iFirstColumn + (int)XSharp.RT.Functions.ALen(auData) - 1);
							}
						}
						else
						{
							// Reducing the freeze moves the frozen entries above the new count
							// back to the front of auData and truncates auFreeze. With old 3, new
							// 1, 6 open columns and 3 entries, auData grows to 5 and the columns
							// become 2 to 6.
							XSharp.RT.Functions.ASize(auData, (uint)(XSharp.RT.Functions.ALen(auData) + XSharp.RT.Functions.Max(0, XSharp.RT.Functions.Min(iFreezeOld, iColumnOpenCount) - iFreeze)));
							for (i = (int)XSharp.RT.Functions.Min(iFreezeOld, iColumnOpenCount); i >= iFreeze + 1; i--)
							{
								XSharp.RT.Functions.AIns(auData, 1);
								auData[0] = XSharp.RT.Functions.AClone((XSharp.__Array)auFreeze[i - 1]);
							}
							XSharp.RT.Functions.ASize(auFreeze, (uint)XSharp.RT.Functions.Min(iFreeze, iColumnOpenCount));
							iFirstColumnOffset = 0;
							iFirstColumn = iFreeze < iColumnOpenCount ? iFreeze + 1 : 0;
							iLastColumn = (int)XSharp.RT.Functions.Max(0, iFirstColumn + (int)XSharp.RT.Functions.ALen(auData) - 1);
						}
						Recalculate();
						Redraw();
					}
					// Linked browsers are notified with code 0x00080000 and the new count whenever
					// the value changed, even when no columns are open.
					if (oCollection != null)
					{
						oCollection.Synchronize(0x00080000U, XSharp.__Usual.FromObject(this), iFreeze);
					}
				}
				lInProcess = lInProcessOld;
			}
		}

		#endregion

		#region Logical VO/VFP-Behaviour

		public virtual XSharp.__Symbol ViewLogicAs
		{
			get
			{
				return symViewLogicAs;
			}
			set
			{
				XSharp.__Symbol symValue = value;
				symViewLogicAs = symValue;
			}
		}

		/// <summary>
		/// Created on first read; assigning null makes the next read create a fresh empty list.
		/// </summary>
		public virtual bKeyCommandList KeyCommand
		{
			get
			{
				if (oKeyCommand == null)
					oKeyCommand = new bKeyCommandList();
				return oKeyCommand;
			}
			set
			{
				bKeyCommandList oValue = value;
				oKeyCommand = oValue;
			}
		}
		#endregion

		#region Wallpaper

		public virtual object Wallpaper
		{
			get
			{
				return oWallpaper;
			}
			set
			{
				object oValue = value;
				oWallpaper = oValue;
			}
		}

		#endregion

		#endregion

		~bBrowser()
		{
			// The finalizer delegates cleanup to Destruct.
			Destruct();
		}
	}
}
