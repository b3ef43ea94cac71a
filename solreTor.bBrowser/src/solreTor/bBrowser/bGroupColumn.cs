/*
 * Groups browser columns under one header column that holds an ordered list of child columns, and
 * a child may itself be a group, so the columns form a tree. The group's width is the grid size
 * from GetGridSize plus the widths of its visible children. AddColumn and RemoveColumn adjust that
 * width one column at a time, and CalculateWidth rebuilds it whenever a view style or the grid is
 * replaced. Most members resolve their column argument through GetColumnNo, which accepts a column
 * object, a 1-based index or a name. GetColumnList flattens the tree in several modes, and
 * ResizeColumns spreads a width change over the children, recursing into nested groups.
 */
using System;
using XSharp;
using XSharp.RT;

namespace solreTor.bBrowser
{
	public class bGroupColumn : bBrowserColumn
	{
		/// <summary>
		/// These symbols are built once and reused. DATA selects the grid size that starts every
		/// width sum, the three column symbols select the GetColumnList mode, and the two width
		/// names are asked of the owner as fallbacks.
		/// </summary>
		private static readonly __Symbol symData = Functions.String2Symbol("DATA");
		private static readonly __Symbol symOpenColumn = Functions.String2Symbol("OPENCOLUMN");
		private static readonly __Symbol symOpenDataColumn = Functions.String2Symbol("OPENDATACOLUMN");
		private static readonly __Symbol symDataColumn = Functions.String2Symbol("DATACOLUMN");
		private static readonly __Symbol symColumnWidthMax = Functions.String2Symbol("COLUMNWIDTHMAX");
		private static readonly __Symbol symColumnWidthMin = Functions.String2Symbol("COLUMNWIDTHMIN");

		/// <summary>
		/// Children in display order, held in a 1-based runtime array. AddColumn and RemoveColumn
		/// keep iColumnCount equal to its length, and every loop here walks from 1 to iColumnCount.
		/// </summary>
		protected __Array aoColumn;
		protected int iColumnCount;

		public override bViewStyle CaptionView
		{
			set
			{
				base.CaptionView = value;
				// Replacing a view style or the grid can change the grid size counted into the
				// width, so the width is rebuilt after each base setter.
				CalculateWidth();
			}
		}

		public virtual int ColumnCount
		{
			get
			{
				return iColumnCount;
			}
		}

		public virtual __Usual ColumnList
		{
			get
			{
				return aoColumn;
			}
		}

		public virtual int ColumnOpenCount
		{
			get
			{
				// Counts the visible children, plus the open descendants of each visible nested
				// group, so a hidden group hides its whole subtree. Example: a visible data column
				// and a visible group holding two visible columns give 1 + (1 + 2) = 4.
				int j = 0;
				for (int i = 1; i <= iColumnCount; i++)
				{
					object oColumn = __Usual.ToObject(aoColumn[i - 1]);
					if ((bool)Functions.IVarGet(oColumn, "Visible"))
					{
						j += 1;
						if (oColumn is bGroupColumn)
						{
							j += ((bGroupColumn)oColumn).ColumnOpenCount;
						}
					}
				}
				return j;
			}
		}

		public override bViewStyle DataView
		{
			set
			{
				base.DataView = value;
				CalculateWidth();
			}
		}

		public override bViewStyle FooterView
		{
			set
			{
				base.FooterView = value;
				CalculateWidth();
			}
		}

		public override bGrid Grid
		{
			set
			{
				base.Grid = value;
				CalculateWidth();
			}
		}

		public override uint WidthMax
		{
			get
			{
				uint iRetVal = (uint)GetGridSize(symData, 3u);
				for (int i = 1; i <= iColumnCount; i++)
				{
					bBrowserColumn oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
					if (oBrowserColumn.Visible)
					{
						uint iColumnWidth = oBrowserColumn.WidthMax;
						// A child reporting 0 falls back to the owner's ColumnWidthMax setting. If
						// that is also 0, the whole group returns 0 at once instead of a partial
						// sum.
						if (iColumnWidth == 0u)
						{
							iColumnWidth = (uint)Functions.__InternalSend(new __Usual(oOwner), "PropertyGet", new __Usual[] { symColumnWidthMax, 0 });
							if (iColumnWidth == 0u)
							{
								return 0u;
							}
						}
						iRetVal += iColumnWidth;
					}
				}
				return iRetVal;
			}
		}

		public override uint WidthMin
		{
			get
			{
				uint iRetVal = (uint)GetGridSize(symData, 3u);
				for (int i = 1; i <= iColumnCount; i++)
				{
					bBrowserColumn oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
					if (oBrowserColumn.Visible)
					{
						uint iColumnWidth = oBrowserColumn.WidthMin;
						if (iColumnWidth == 0u)
						{
							// This is the same fallback as in WidthMax, but here a zero result is
							// simply added, so the loop never stops early.
							iColumnWidth = (uint)Functions.__InternalSend(new __Usual(oOwner), "PropertyGet", new __Usual[] { symColumnWidthMin, 4 });
						}
						iRetVal += iColumnWidth;
					}
				}
				return iRetVal;
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "oColumn", "iPosition" })]
		public virtual __Usual AddColumn(params __Usual[] args)
		{
			int iArgCount = args == null ? 0 : args.Length;
			__Usual oColumn = iArgCount >= 1 ? args[0] : __Usual._NIL;
			__Usual iPosition = iArgCount >= 2 ? args[1] : __Usual._NIL;
			bool lRetCode = false;
			if (!Functions.Empty(oColumn))
			{
				// A column already in this group is refused with false, as is an empty value.
				if (GetColumnNo(oColumn) == 0)
				{
					object oColumnObject = __Usual.ToObject(oColumn);
					__Usual oOldGroup = Functions.IVarGet(oColumnObject, "GroupColumn");
					// The column is first taken out of any group it already belongs to, and that
					// group's RemoveColumn lowers that group's width.
					if (__Usual.ToObject(oOldGroup) != null)
					{
						Functions.__InternalSend(oOldGroup, "RemoveColumn", new __Usual[] { oColumn });
					}
					// A missing, non-positive or too-large position appends the column. A position
					// equal to iColumnCount inserts it before the last child.
					if (Functions.IsNil(iPosition) || iPosition <= (__Usual)0 || iPosition > (__Usual)iColumnCount)
					{
						Functions.AAdd(aoColumn, oColumn);
						iColumnCount += 1;
					}
					else
					{
						// The array grows by one NIL slot, AIns shifts the entries from iPosition
						// onward and drops that trailing NIL, and then the freed slot is filled.
						// Example: with 3 columns and position 2, the size becomes 4, the old
						// entries 2 and 3 move to 3 and 4, and the new column sits at 2.
						iColumnCount += 1;
						Functions.ASize(aoColumn, (uint)iColumnCount);
						Functions.AIns(aoColumn, (uint)iPosition);
						aoColumn[(int)iPosition - 1] = oColumn;
					}
					Functions.IVarPut(oColumnObject, "GroupColumn", new __Usual((object)this));
					// Only a visible column adds to the group's width, matching how CalculateWidth
					// counts.
					if ((bool)Functions.IVarGet(oColumnObject, "Visible"))
					{
						Width += (uint)Functions.IVarGet(oColumnObject, "Width");
					}
					lRetCode = true;
				}
			}
			return lRetCode;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual AdjustColumnList(params __Usual[] args)
		{
			if (oOwner != null)
			{
				// Children are sorted into the owner's open-column order by OpenColumnOrder. The
				// parent group is then re-sorted the same way, so the chain up to the top group
				// stays in order.
				Functions.ASort(aoColumn, __Usual._NIL, __Usual._NIL, new __Usual(new OpenColumnOrder(oOwner)));
			}
			if (oGroupColumn != null)
			{
				oGroupColumn.AdjustColumnList();
			}
			return true;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual uint CalculateWidth(params __Usual[] args)
		{
			bBrowserColumn oBrowserColumn;
			// The width is rebuilt from scratch from the grid size and the Width of each visible
			// child. Hidden children add nothing.
			iWidth = (uint)GetGridSize(symData, 3u);
			for (int i = 1; i <= iColumnCount; i++)
			{
				oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
				if (oBrowserColumn.Visible)
				{
					iWidth += oBrowserColumn.Width;
				}
			}
			return iWidth;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "symMode", "iOptions" })]
		public virtual __Usual GetColumnList(params __Usual[] args)
		{
			int iArgCount = args == null ? 0 : args.Length;
			__Usual symMode = iArgCount >= 1 ? args[0] : __Usual._NIL;
			__Usual iOptions = iArgCount >= 2 ? args[1] : __Usual._NIL;

			if (Functions.IsNil(iOptions))
			{
				// Options default to 0, which turns off both OPENDATACOLUMN filters.
				iOptions = 0u;
			}

			__Array aCol = new __Array(new __Usual[0]);
			int iColCnt = 0;
			int iColCnt3;
			__Array aFoundCol;
			object oColumn;

			// OPENCOLUMN returns the visible direct children only, and a nested group is returned
			// as one entry rather than expanded.
			if (symMode == (__Usual)symOpenColumn)
			{
				for (int i = 1; i <= iColumnCount; i++)
				{
					if ((bool)Functions.IVarGet(__Usual.ToObject(aoColumn[i - 1]), "Visible"))
					{
						iColCnt += 1;
						Functions.AAdd(aCol, aoColumn[i - 1]);
					}
				}
			}
			else if (symMode == (__Usual)symOpenDataColumn)
			{
				// OPENDATACOLUMN flattens the visible data columns of nested groups. Option bit 1
				// drops columns that are not Resizable, and bit 2 drops columns without flag 1024.
				// These filters also test a group itself before its children are reached, and the
				// options are passed down so every level filters the same way.
				for (int i = 1; i <= iColumnCount; i++)
				{
					oColumn = __Usual.ToObject(aoColumn[i - 1]);
					if (!(bool)Functions.IVarGet(oColumn, "Visible"))
					{
						continue;
					}
					else if ((((uint)iOptions) & 1u) > 0u && !(bool)Functions.IVarGet(oColumn, "Resizable"))
					{
						continue;
					}
					else if ((((uint)iOptions) & 2u) > 0u && (((uint)Functions.IVarGet(oColumn, "Flags")) & 1024u) == 0u)
					{
						continue;
					}

					if (oColumn is bDataColumn)
					{
						iColCnt += 1;
						Functions.AAdd(aCol, aoColumn[i - 1]);
					}
					else if (oColumn is bGroupColumn)
					{
						aFoundCol = (__Array)((bGroupColumn)oColumn).GetColumnList(symMode, iOptions);
						if (!Functions.Empty(aFoundCol))
						{
							iColCnt3 = (int)Functions.ALen(aFoundCol);
							Functions.ASize(aCol, (uint)(iColCnt + iColCnt3));	// avoid unecessary memory allocation
							// Example: with 2 entries already collected and 3 found below, aCol is
							// sized to 5 and the found columns land in slots 3 to 5.
							Functions.ACopy(aFoundCol, aCol, 1, iColCnt3, (uint)(iColCnt + 1));
							iColCnt += iColCnt3;
						}
					}
				}
			}
			else if (symMode == (__Usual)symDataColumn)
			{
				// DATACOLUMN flattens every data column in the subtree, visible or not, and its
				// nested calls pass no options. Any other mode returns an empty array.
				for (int i = 1; i <= iColumnCount; i++)
				{
					oColumn = __Usual.ToObject(aoColumn[i - 1]);
					if (oColumn is bDataColumn)
					{
						iColCnt += 1;
						Functions.AAdd(aCol, aoColumn[i - 1]);
					}
					else if (oColumn is bGroupColumn)
					{
						aFoundCol = (__Array)((bGroupColumn)oColumn).GetColumnList(symMode);
						if (!Functions.Empty(aFoundCol))
						{
							iColCnt3 = (int)Functions.ALen(aFoundCol);
							Functions.ASize(aCol, (uint)(iColCnt + iColCnt3));	// avoid unecessary memory allocation
							Functions.ACopy(aFoundCol, aCol, 1, iColCnt3, (uint)(iColCnt + 1));
							iColCnt += iColCnt3;
						}
					}
				}
			}
			return aCol;
		}

		public virtual int GetColumnNo(__Usual uColumn)
		{
			// The result is a 1-based position among the direct children, or 0. A column object is
			// compared with each entry, a number must lie in 1..iColumnCount, and a string or
			// symbol is matched against each child's NameSym. Deeper descendants are never
			// searched.
			int iRetVal = 0;
			bBrowserColumn oBrowserColumn;
			__Symbol symColumn;
			if (__Usual.ToObject(uColumn) is bBrowserColumn)
			{
				for (int i = 1; i <= iColumnCount; i++)
				{
					if (aoColumn[i - 1] == uColumn)
					{
						iRetVal = i;
						break;
					}
				}
			}
			else if (Functions.IsNumeric(uColumn))
			{
				if (uColumn > (__Usual)0 && uColumn <= (__Usual)iColumnCount)
				{
					iRetVal = (int)uColumn;
				}
			}
			else if (Functions.IsString(uColumn) || Functions.IsSymbol(uColumn))
			{
				if (Functions.IsString(uColumn))
				{
					symColumn = Functions.String2Symbol((string)uColumn);
				}
				else
				{
					symColumn = (__Symbol)uColumn;
				}
				for (int i = 1; i <= iColumnCount; i++)
				{
					oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
					if (oBrowserColumn.NameSym == symColumn)
					{
						iRetVal = i;
						break;
					}
				}
			}
			return iRetVal;
		}

		public virtual object GetOpenColumn(__Usual uColumn)
		{
			int nPos = 0;
			bBrowserColumn oBrowserColumn;
			if (Functions.IsNumeric(uColumn) && uColumn == (__Usual)(-1))			// first() open
			{
				for (int i = 1; i <= iColumnCount; i++)
				{
					oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
					if (oBrowserColumn.Visible)
					{
						nPos = i;
						break;
					}
				}
			}
			else if (Functions.IsNumeric(uColumn) && uColumn == (__Usual)(-2))		// last() open
			{
				for (int i = iColumnCount; i >= 1; i--)
				{
					oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
					if (oBrowserColumn.Visible)
					{
						nPos = i;
						break;
					}
				}
			}
			else if (Functions.IsNumeric(uColumn) && uColumn == (__Usual)(-3))		// current column open
			{
				// The owner's column at FirstVisibleColumn is mapped back to a direct child of
				// this group. If that column is nested deeper or not in this group, nPos stays 0
				// and null is returned.
				int iFirstVisible = (int)Functions.IVarGet(oOwner, "FirstVisibleColumn");
				if (iFirstVisible > 0)
				{
					bBrowserColumn oC = (bBrowserColumn)__Usual.ToObject(Functions.__InternalSend(new __Usual(oOwner), "GetOpenColumn", new __Usual[] { iFirstVisible }));
					for (int i = 1; i <= iColumnCount; i++)
					{
						oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
						if ((object)oBrowserColumn == (object)oC)
						{
							nPos = i;
							break;
						}
					}
				}
			}
			else
			{
				// Every other argument goes through GetColumnNo, which does not check visibility.
				nPos = GetColumnNo(uColumn);
			}
			if (nPos > 0)
			{
				oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[nPos - 1]);
			}
			else
			{
				oBrowserColumn = null;
			}
			return oBrowserColumn;
		}

		public virtual int GetOpenColumnOffset(__Usual uColumn)
		{
			// The offset is the summed width of the visible children placed before the given one.
			// It is 0 when the column is first, when only hidden children precede it, or when it
			// is not found.
			int iRetVal = 0;
			int iInd = GetColumnNo(uColumn);
			bBrowserColumn oBrowserColumn;
			if (iInd > 0)
			{
				for (int i = 1; i <= iInd - 1; i++)
				{
					oBrowserColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
					if (oBrowserColumn.Visible)
					{
						iRetVal += (int)oBrowserColumn.Width;
					}
				}
			}
			return iRetVal;
		}

		public virtual bool MoveColumn(__Usual uColumn, int iPosition)
		{
			bool lRetCode = false;
			bBrowserColumn oTemp;

			int iColumnNo = GetColumnNo(uColumn);
			if (iColumnNo > 0)
			{
				// iPosition counts slots before the removal, and any out-of-range value means the
				// end. ADel shifts later entries left, so a target after the current slot is one
				// less. Example: moving A in A B C D to position 3 sets iPosition to 2 and gives B
				// A C D. Membership does not change, so the width is left as it is.
				if (iPosition <= 0 || iPosition > iColumnCount + 1)
				{
					iPosition = iColumnCount + 1;
				}
				if (iPosition > iColumnNo)
				{
					iPosition = iPosition - 1;
				}

				oTemp = (bBrowserColumn)__Usual.ToObject(aoColumn[iColumnNo - 1]);
				Functions.ADel(aoColumn, (uint)iColumnNo);
				Functions.AIns(aoColumn, (uint)iPosition);
				aoColumn[iPosition - 1] = new __Usual((object)oTemp);

				lRetCode = true;
			}

			return lRetCode;
		}

		public virtual bool RemoveColumn(__Usual uColumn)
		{
			bool lRetCode = false;

			bBrowserColumn oTemp;

			int iColNo = GetColumnNo(uColumn);
			if (iColNo > 0)
			{
				oTemp = (bBrowserColumn)__Usual.ToObject(aoColumn[iColNo - 1]);
				// The back-reference is cleared and the width reduced before removal. ADel leaves
				// a trailing NIL, which the ASize below trims.
				oTemp.GroupColumn = null;
				if (oTemp.Visible)
				{
					Width -= oTemp.Width;
				}

				iColumnCount -= 1;
				Functions.ADel(aoColumn, (uint)iColNo);
				Functions.ASize(aoColumn, (uint)iColumnCount);

				lRetCode = true;
			}

			return lRetCode;
		}

		public virtual int ResizeColumns(int iOffsetTotal, uint iOptions, __Array aoColumn)
		{
			int iRetCode = 0;
			object oBrowserColumn;
			int iDir, i, iOldWidth;
			uint iPos, iPosMax;
			uint iRecalculate = 0u;

			bool lProp;
			__Array aResizeArr;

			// Option bit 2 makes each SetWidth call pass 2 as its recalculate argument, and bit 4
			// turns on proportional mode. The return value is the total width change that was
			// actually applied.
			if ((iOptions & 2u) != 0u)
			{
				iRecalculate = iRecalculate + 2u;
			}

			lProp = (iOptions & 4u) != 0u;

			// The list is cloned because columns are deleted from this pool as they stop changing,
			// which leaves the caller's array untouched.
			aoColumn = Functions.AClone(aoColumn);
			iPosMax = Functions.ALen(aoColumn);

			while (iOffsetTotal != 0 && iPosMax != 0u)
			{
				// Each pass gives the columns an equal share, walking from the last to the first.
				// A share that rounds to 0 becomes the whole remainder. Example: 10 over 3 columns
				// gives +3 each, while 1 over 3 gives the last column 1 and ends the loop.
				iDir = iOffsetTotal / (int)iPosMax;
				if (iDir == 0)
				{
					iDir = iOffsetTotal;
				}

				for (iPos = iPosMax; iPos > 0u && iOffsetTotal != 0; iPos--)
				{
					oBrowserColumn = __Usual.ToObject(aoColumn[(int)iPos - 1]);
					// In proportional mode, columns without flag 1024 leave the pool for good. The
					// pool only shrinks, so the loop can stop once it is empty.
					if (lProp && (((uint)Functions.IVarGet(oBrowserColumn, "Flags")) & 1024u) == 0u)
					{
						Functions.ADel(aoColumn, iPos);
						iPosMax -= 1u;
						continue;
					}

					i = (int)Functions.IVarGet(oBrowserColumn, "Width") + iDir;
					i = ((bBrowserColumn)oBrowserColumn).AdjustWidth(i);
					iOldWidth = (int)Functions.IVarGet(oBrowserColumn, "Width");
					// Only a width that AdjustWidth leaves different from the current one is
					// applied.
					if (iOldWidth != i)
					{
						if (oBrowserColumn is bGroupColumn)
						{
							// A group hands the step to its open children with only the
							// proportional bit, and its own new width is its current width plus
							// what those children took.
							aResizeArr = (__Array)((bGroupColumn)oBrowserColumn).GetColumnList(symOpenColumn);
							iDir = (int)Functions.__InternalSend(new __Usual(oBrowserColumn), "ResizeColumns", new __Usual[] { iDir, iOptions & 4u, aResizeArr });
							i = (int)Functions.IVarGet(oBrowserColumn, "Width") + iDir;
						}

						if ((bool)Functions.__InternalSend(new __Usual(oBrowserColumn), "SetWidth", new __Usual[] { (uint)i, iRecalculate }))
						{
							// Only a change that SetWidth accepts counts, so the result and the
							// remaining offset both track real widths.
							iDir = i - iOldWidth;
							iRetCode = iRetCode + iDir;
							iOffsetTotal -= iDir;	// compensate for column min/max width
						}
					}
					if (iOldWidth == i)
					{
						// A column already at its limit, or a nested group that took none of the
						// change, leaves the pool, so the loop ends once no column can change.
						Functions.ADel(aoColumn, iPos);
						iPosMax -= 1u;
					}
				}
			}
			return iRetCode;
		}

		/// <summary>
		/// A two-argument codeblock for ASort that returns true when x's open-column number on the
		/// owner is not greater than y's, which sorts the children in ascending open order.
		/// </summary>
		private sealed class OpenColumnOrder : Codeblock
		{
			private readonly object oOwner;

			public OpenColumnOrder(object oOwner) : base(2)
			{
				this.oOwner = oOwner;
			}

			public override __Usual Eval(params __Usual[] args)
			{
				int iArgCount = args == null ? 0 : args.Length;
				__Usual x = iArgCount >= 1 ? args[0] : __Usual._NIL;
				__Usual y = iArgCount >= 2 ? args[1] : __Usual._NIL;
				__Usual uOwner = new __Usual(oOwner);
				return Functions.__InternalSend(uOwner, "GetOpenColumnNo", new __Usual[] { x }) <= Functions.__InternalSend(uOwner, "GetOpenColumnNo", new __Usual[] { y });
			}
		}
	}
}
