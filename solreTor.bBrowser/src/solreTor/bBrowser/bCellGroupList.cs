/*
 * Keeps an ordered list of cell group items that all belong to one owner item. When bit 1 of the
 * list's Options is set, items are kept sorted by start cell: GetPosFromCell binary-searches the
 * list, Add uses it to pick insertion points, and GetPos, Exist, GetFromArea and GetFromCell use
 * it to limit their scans to a sub-range. Add and Put make the owner the parent of each stored
 * item, and Delete clears it again. aoAddList records items added in sorted mode in the order they
 * were added, and ExportItems writes it out as comma-separated text. The search and selection
 * methods can recurse into each item's own ItemList, so they work over a whole tree of groups.
 */
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace solreTor.bBrowser
{
	public class bCellGroupList : bItemList
	{
		/// <summary>
		/// Every item stored through Add or Put gets this as its parent. Add also passes it to
		/// bcgiTransformPosition when it rewrites an item's cells.
		/// </summary>
		protected bCellGroupItem oOwner;
		/// <summary>
		/// Only bit 1 is read from this field. It switches on sorted mode, which every position
		/// search in this class checks first.
		/// </summary>
		protected uint iOptions;
		/// <summary>
		/// Stays null until the first sorted Add into an empty list. From then on, items are
		/// appended here in the order they were added, and Delete removes them by reference.
		/// </summary>
		protected __Array aoAddList;

		// Made for the cell group item that owns the list.
		[ClipperCallingConvention(new string[] { "oOwner" })]
		public bCellGroupList(params __Usual[] args)
		{
			// Only the first argument is used. Anything that is not a bCellGroupItem leaves oOwner
			// null.
			if (args != null && args.Length >= 1) oOwner = __Usual.ToObject(args[0]) as bCellGroupItem;
		}

		/// <summary>
		/// Changing bit 1 does not reorder items that are already stored, so set it before adding
		/// items.
		/// </summary>
		public virtual uint Options
		{
			get { return iOptions; }
			set { iOptions = value; }
		}

		public virtual bCellGroupItem Owner
		{
			get { return oOwner; }
		}

		/// <summary>
		/// Returns false and changes nothing when the item is empty. Otherwise it inserts the item,
		/// adjusts its cells and makes the owner its parent.
		/// </summary>
		[ClipperCallingConvention(new string[] { "oCellGroupItem", "iPosition" })]
		public override __Usual Add(params __Usual[] args)
		{
			__Usual oCellGroupItem = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual iPosition = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
			bool ret = false;
			bCell oCell;
			uint iMode;
			int iPos;

			if (!RT.Empty(oCellGroupItem))
			{
				// sort by StartCell
				if ((iOptions & 1u) != 0u)
				{
					// Whenever the list is empty, a sorted Add starts a fresh aoAddList, so any
					// earlier record is dropped.
					if (iItemCount == 0)
					{
						aoAddList = new __Array(new __Usual[0]);
					}
					// Items with Options bit 32 search with mode 12 (4|8) using GetStartCell(1).
					// Other items use mode 4 with GetStartCell(2). Both modes take
					// GetPosFromCell's insertion branch, which returns 1 for an empty list, 1 if
					// the cell lies before the first item, and Count+1 if it lies in or after the
					// last.
					if (((uint)RT.IVarGet(__Usual.ToObject(oCellGroupItem), "Options") & 32u) != 0u)
					{
						iMode = 12u;
						// get a copy of the cell
						oCell = (bCell)__Usual.ToObject(RT.__InternalSend(oCellGroupItem, "GetStartCell", new __Usual[] { 1u }));
					}
					else
					{
						iMode = 4u;
						// get a copy of the cell
						oCell = (bCell)__Usual.ToObject(RT.__InternalSend(oCellGroupItem, "GetStartCell", new __Usual[] { 2u }));
					}
					iPos = GetPosFromCell(oCell, iMode);
					// The computed position replaces any iPosition the caller passed.
					ret = (bool)base.Add(new __Usual[] { oCellGroupItem, (__Usual)iPos });
					if (ret)
					{
						// The item is recorded only if the base list accepted it, so aoAddList
						// never holds rejected items.
						RT.AAdd(aoAddList, oCellGroupItem);
					}
				}
				else
				{
					// In unsorted mode the caller's position, which may be NIL, goes straight to
					// the base list.
					ret = (bool)base.Add(new __Usual[] { oCellGroupItem, iPosition });
				}

				// Items without bit 32 have their start and end cells rewritten in transform modes
				// 5 and 6 relative to the owner. Items with bit 32 keep their cells, and Delete
				// follows the same split.
				if (ret)
				{
					// update the position if necessary
					if (((uint)RT.IVarGet(__Usual.ToObject(oCellGroupItem), "Options") & 32u) == 0u)
					{
						// calculate ncol and nrow in percent
						bCell oStartCell = (bCell)__Usual.ToObject(RT.__InternalSend(oCellGroupItem, "GetStartCell", new __Usual[] { 1u }));
						// The end cell is read only after StartCell has been replaced, so it is
						// fetched after that change.
						RT.IVarPut(__Usual.ToObject(oCellGroupItem), "StartCell", new __Usual(welveDor.Functions.bcgiTransformPosition(5u, oStartCell, oOwner)));
						bCell oEndCell = (bCell)__Usual.ToObject(RT.__InternalSend(oCellGroupItem, "GetEndCell", new __Usual[] { 1u }));
						RT.IVarPut(__Usual.ToObject(oCellGroupItem), "EndCell", new __Usual(welveDor.Functions.bcgiTransformPosition(6u, oEndCell, oOwner)));
					}

					// set owner
					RT.__InternalSend(oCellGroupItem, "__SetParent", new __Usual[] { new __Usual(oOwner) });
				}
			}
			return (__Usual)ret;
		}

		/// <summary>
		/// Builds a new list of the same runtime class, with the same block size and options,
		/// holding the same item references.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public override __Usual Clone(params __Usual[] args)
		{
			bCellGroupList oCellGroupList;

			// Only the class name is passed, so the clone's constructor gets no owner argument.
			oCellGroupList = (bCellGroupList)RT.CreateInstance(new __Usual[] { (__Usual)RT.ClassName(this) });
			oCellGroupList.BlockSize = iBlockSize;
			// Options is set before the loop, so in sorted mode each re-added item gets its
			// position recomputed and enters the clone's aoAddList.
			oCellGroupList.Options = iOptions;
			for (int iPos = 1; iPos <= iItemCount; iPos++)
			{
				// Each Add also runs the parent and cell updates on the shared item object.
				oCellGroupList.Add(new __Usual[] { aoItem[iPos - 1] });
			}
			return new __Usual(oCellGroupList);
		}

		/// <summary>
		/// Accepts either a 1-based index in 1..Count or the item itself. Any other value leaves
		/// iPos at 0 and returns false.
		/// </summary>
		public override bool Delete(__Usual uItem)
		{
			bool ret = false;
			bCellGroupItem oCellGroupItem = null;
			int iPos = 0;

			if (RT.IsNumeric(uItem))
			{
				if (uItem > (__Usual)0 && uItem <= (__Usual)Count)
				{
					iPos = (int)uItem;
					oCellGroupItem = (bCellGroupItem)Get(iPos);
				}
			}
			else if (RT.IsInstanceOfUsual(uItem, "bcellgroupitem"))
			{
				oCellGroupItem = (bCellGroupItem)__Usual.ToObject(uItem);
				// GetPos returns 0 when the item is not in this list, and then nothing is deleted.
				iPos = GetPos(oCellGroupItem);
			}

			if (iPos > 0)
			{
				ret = base.Delete((__Usual)iPos);
				if (ret)
				{
					if (aoAddList != null)
					{
						// The scan runs from the end and stops at the first reference match. ADel
						// shifts the later entries down, and ASize then drops the leftover last
						// slot.
						for (int k = (int)RT.ALen(aoAddList); k >= 1; k--)
						{
							if (__Usual.ToObject(aoAddList[k - 1]) == (object)oCellGroupItem)
							{
								RT.ADel(aoAddList, (uint)k);
								RT.ASize(aoAddList, RT.ALen(aoAddList) - 1u);
								break;
							}
						}
					}
					// remove owner
					if (oCellGroupItem.Parent != null)
					{
						// reset startcell and endcell if item has no fixed position
						if ((oCellGroupItem.Options & 32u) == 0u)
						{
							// Mirrors Add: only items without bit 32 get StartCell and EndCell
							// reset, here from GetStartCell(1) and GetEndCell(1).
							oCellGroupItem.StartCell = oCellGroupItem.GetStartCell(1u);
							oCellGroupItem.EndCell = oCellGroupItem.GetEndCell(1u);
						}
						// Clears the parent whatever owner it pointed to, but only when the item
						// had a parent.
						oCellGroupItem.__SetParent(null);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// The iOptions parameter hides the field here, so the list's own sorted flag is read
		/// through this.iOptions.
		/// </summary>
		[ClipperCallingConvention(new string[] { "ocgiItem", "iOptions" })]
		public override __Usual Exist(params __Usual[] args)
		{
			__Usual ocgiItem = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual iOptions = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
			bool ret;
			int i, iStartPos, iEndPos;
			bCellGroupItem oCellGroupItem;
			bCell oCell;

			// Direct membership is checked first. Sub-lists are searched only when that fails and
			// the caller's bit 1 is set.
			ret = (bool)base.Exist(new __Usual[] { ocgiItem });
			if (!ret && ((uint)iOptions & 1u) != 0u)
			{
				if ((this.iOptions & 1u) != 0u)
				{
					oCell = (bCell)__Usual.ToObject(RT.__InternalSend(ocgiItem, "GetStartCell", new __Usual[] { 1u }));
					// In sorted mode the scan covers positions max(1, GetPosFromCell(cell, 26))
					// through GetPosFromCell(cell, 28) - 1. Both are computed with percentages
					// zeroed (bit 16). For example, results of 3 and 6 scan items 3 to 5.
					iStartPos = (int)RT.Max((__Usual)1, (__Usual)GetPosFromCell(oCell, 26u));
					iEndPos = GetPosFromCell(oCell, 28u) - 1;
				}
				else
				{
					iStartPos = 1;
					iEndPos = Count;
				}

				for (i = iStartPos; i <= iEndPos; i++)
				{
					// Each sub-list gets the same options, so the search continues through every
					// nested level until a match breaks the loop.
					oCellGroupItem = (bCellGroupItem)Get(i);
					// check in sub groups
					if (oCellGroupItem.ItemList != null && (bool)oCellGroupItem.ItemList.Exist(new __Usual[] { ocgiItem, iOptions }))
					{
						ret = true;
						break;
					}
				}
			}
			return (__Usual)ret;
		}

		/// <summary>
		/// Writes a header line "maxRow,maxCol" and then one line per item: value, then RecNo, Row,
		/// RowPercentage, Column and ColumnPercentage for the start cell and again for the end
		/// cell.
		/// </summary>
		[ClipperCallingConvention(new string[] { "cFilename" })]
		public virtual __Usual ExportItems(params __Usual[] args)
		{
			__Usual cFilename = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			IntPtr fHandle;
			string itm, cDat;
			uint i, iLen;
			int iMaxRow, iMaxCol;
			bCellGroupItem ocgiItem;
			bCell ocStart, ocEnd;

			cDat = "";
			itm = "";

			iMaxRow = 0;
			iMaxCol = 0;

			// Iterates aoAddList rather than the stored items, so only items added in sorted mode
			// are exported, in the order they were added.
			iLen = RT.ALen(aoAddList);
			for (i = 1; i <= iLen; i++)
			{
				ocgiItem = (bCellGroupItem)__Usual.ToObject(aoAddList[(int)i - 1]);
				ocStart = ocgiItem.GetStartCell(1u);
				ocEnd = ocgiItem.GetEndCell(1u);
				// The maxima start at 0 and are taken from end cells only, so a list with nothing
				// recorded gets the header "0,0".
				if (ocEnd.Row > (__Usual)iMaxRow)
				{
					iMaxRow = (int)ocEnd.Row;
				}
				if (ocEnd.Column > iMaxCol)
				{
					iMaxCol = ocEnd.Column;
				}
				itm = RT.AsString(ocgiItem.Value) + "," + RT.NTrim(ocStart.RecNo) + "," + RT.NTrim(ocStart.Row) + "," + RT.NTrim((__Usual)ocStart.RowPercentage) + "," +
					RT.NTrim((__Usual)ocStart.Column) + "," + RT.NTrim((__Usual)ocStart.ColumnPercentage) + "," + RT.NTrim(ocEnd.RecNo) + "," + RT.NTrim(ocEnd.Row) + "," +
					RT.NTrim((__Usual)ocEnd.RowPercentage) + "," + RT.NTrim((__Usual)ocEnd.Column) + "," + RT.NTrim((__Usual)ocEnd.ColumnPercentage);
				cDat += itm + "\r\n";
			}
			cDat = RT.NTrim((__Usual)iMaxRow) + "," + RT.NTrim((__Usual)iMaxCol) + "\r\n" + cDat;

			// FCreate is called with attribute 0, so the output overwrites any existing file of
			// that name. CRLF line breaks come from cDat itself.
			fHandle = Core.FCreate((string)cFilename, 0u);
			RT.FWriteText(new __Usual[] { (__Usual)fHandle, (__Usual)cDat });
			Core.FClose(fHandle);
			return (__Usual)true;
		}

		/// <summary>
		/// Modes 1 and 3 return the item whose start cell has the smallest column or row minimum.
		/// Modes 2 and 4 return the item whose end cell has the largest column or row maximum. Any
		/// other mode, or an empty list, yields a NIL-wrapped null.
		/// </summary>
		[ClipperCallingConvention(new string[] { "iMode" })]
		public virtual __Usual Find(params __Usual[] args)
		{
			__Usual iMode = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			bCellGroupItem oFoundCgi = null;
			bCellGroupItem oCgi;
			bCell oCell;
			int i, iLen;
			double nValue, nDiff = 0d;

			if (__Usual.__InexactEquals(iMode, (__Usual)1))
			{
				iLen = Count;
				for (i = 1; i <= iLen; i++)
				{
					oCgi = (bCellGroupItem)Get(i);
					// get startcell
					oCell = oCgi.GetStartCell(1u);
					// get virtual minimum for column
					nValue = oCell.GetColumnValue(1u);
					// The first item seeds nDiff. Strict comparison keeps the earliest item on
					// ties: with column values 3.5, 2.0 and 2.0, the second item is returned.
					if (i == 1 || nValue < nDiff)
					{
						oFoundCgi = oCgi;
						nDiff = nValue;
					}
				}
			}
			else if (__Usual.__InexactEquals(iMode, (__Usual)2))
			{
				iLen = Count;
				for (i = 1; i <= iLen; i++)
				{
					oCgi = (bCellGroupItem)Get(i);
					// get endcell
					oCell = oCgi.GetEndCell(1u);
					// get virtual maximum for column
					nValue = oCell.GetColumnValue(2u);
					if (i == 1 || nValue > nDiff)
					{
						oFoundCgi = oCgi;
						nDiff = nValue;
					}
				}
			}
			else if (__Usual.__InexactEquals(iMode, (__Usual)3))
			{
				iLen = Count;
				for (i = 1; i <= iLen; i++)
				{
					oCgi = (bCellGroupItem)Get(i);
					// get startcell
					oCell = oCgi.GetStartCell(1u);
					// get virtual minimum for row
					nValue = oCell.GetRowValue(1u);
					if (i == 1 || nValue < nDiff)
					{
						oFoundCgi = oCgi;
						nDiff = nValue;
					}
				}
			}
			else if (__Usual.__InexactEquals(iMode, (__Usual)4))
			{
				iLen = Count;
				for (i = 1; i <= iLen; i++)
				{
					oCgi = (bCellGroupItem)Get(i);
					// get endcell
					oCell = oCgi.GetEndCell(1u);
					// get virtual maximum for row
					nValue = oCell.GetRowValue(2u);
					if (i == 1 || nValue > nDiff)
					{
						oFoundCgi = oCgi;
						nDiff = nValue;
					}
				}
			}
			return new __Usual(oFoundCgi);
		}

		/// <summary>
		/// Returns the first item, in list order, whose start-to-end rectangle overlaps the area
		/// from oStartCell's minimum to oEndCell's maximum. The top-level test runs only when
		/// parameter bit 2 is set.
		/// </summary>
		public virtual bCellGroupItem GetFromArea(bCell oStartCell, bCell oEndCell, uint iOptions, bCellGroupItem ocgiIgnore)
		{
			bCellGroupItem oCellGroupItem;
			bCellGroupItem oFoundGroupitem = null;
			bCell oCell;
			int iStartPos, iEndPos;
			double nStartCol, nEndCol, nStartRow, nEndRow;
			double nGetStartCol, nGetEndCol, nGetStartRow, nGetEndRow;

			if (oStartCell != null && oEndCell != null)
			{
				nStartCol = oStartCell.GetColumnValue(1u);
				nStartRow = oStartCell.GetRowValue(1u);
				nEndCol = oEndCell.GetColumnValue(2u);
				nEndRow = oEndCell.GetRowValue(2u);

				// The lower scan bound comes from the area's start cell and the upper bound from
				// its end cell, using the same 26/28 range rule as Exist.
				if ((this.iOptions & 1u) != 0u)
				{
					iStartPos = (int)RT.Max((__Usual)1, (__Usual)GetPosFromCell(oStartCell, 26u));
					iEndPos = GetPosFromCell(oEndCell, 28u) - 1;
				}
				else
				{
					iStartPos = 1;
					iEndPos = Count;
				}

				for (int i = iStartPos; i <= iEndPos; i++)
				{
					oCellGroupItem = (bCellGroupItem)Get(i);

					// Skips ocgiIgnore itself and any item for which IsParentFrom(ocgiIgnore, 1)
					// is true.
					if (ocgiIgnore == null || (oCellGroupItem != ocgiIgnore && !oCellGroupItem.IsParentFrom(ocgiIgnore, 1u)))
					{
						oCell = oCellGroupItem.GetStartCell(1u);
						nGetStartCol = oCell.GetColumnValue(1u);
						nGetStartRow = oCell.GetRowValue(1u);

						oCell = oCellGroupItem.GetEndCell(1u);
						nGetEndCol = oCell.GetColumnValue(2u);
						nGetEndRow = oCell.GetRowValue(2u);

						if ((iOptions & 2u) != 0u)
						{
							// Per axis, the area overlaps when its start falls in [itemStart,
							// itemEnd), its end falls in (itemStart, itemEnd], or it covers the
							// item. For example, area columns 2 to 4 against item columns 3 to 6
							// pass because 4 > 3 and 4 <= 6. Areas that only touch an edge do not
							// pass.
							if ((nStartCol >= nGetStartCol && nStartCol < nGetEndCol) ||
								(nEndCol > nGetStartCol && nEndCol <= nGetEndCol) ||
								(nStartCol <= nGetStartCol && nEndCol >= nGetEndCol))
							{
								if ((nStartRow >= nGetStartRow && nStartRow < nGetEndRow) ||
									(nEndRow > nGetStartRow && nEndRow <= nGetEndRow) ||
									(nStartRow <= nGetStartRow && nEndRow >= nGetEndRow))
								{
									oFoundGroupitem = oCellGroupItem;
									break;
								}
							}
						}
					}
				}
			}

			if (oFoundGroupitem != null)
			{
				// With bit 1, the search moves to the hit's sub-list using the same area and
				// options. It keeps the deeper hit if there is one, otherwise the hit from this
				// level.
				if ((iOptions & 1u) != 0u)
				{
					if (oFoundGroupitem.ItemList != null && oFoundGroupitem.ItemList.Count > 0)
					{
						bCellGroupItem oCgi;
						oCgi = oFoundGroupitem.ItemList.GetFromArea(oStartCell, oEndCell, iOptions, ocgiIgnore);
						if (oCgi != null)
						{
							oFoundGroupitem = oCgi;
						}
					}
				}
			}
			return oFoundGroupitem;
		}

		/// <summary>
		/// Modes are taken in priority order: bit 1 matches at a start cell, bit 2 at an end cell,
		/// bit 4 anywhere inside. Bit 16 allows nested lists to be searched first, and bit 8
		/// refines a hit one level deeper.
		/// </summary>
		public virtual bCellGroupItem GetFromCell(bCell oCell, uint iOptions)
		{
			bCellGroupItem oCgi, oRetCgi = null;
			int iStartPos, iEndPos;
			bCell oGetCell;

			if (oCell != null)
			{
				// The scan range is computed from the searched cell only, using the same 26/28
				// rule as Exist.
				if ((this.iOptions & 1u) != 0u)
				{
					iStartPos = (int)RT.Max((__Usual)1, (__Usual)GetPosFromCell(oCell, 26u));
					iEndPos = GetPosFromCell(oCell, 28u) - 1;
				}
				else
				{
					iStartPos = 1;
					iEndPos = Count;
				}

				for (int i = iStartPos; i <= iEndPos; i++)
				{
					oCgi = (bCellGroupItem)Get(i);

					if ((iOptions & 1u) != 0u)
					{
						// search in sub list if any match, exit search
						if ((iOptions & 16u) > 0u && oCgi.ItemList != null && oCgi.IsCellInside(oCell, 1u) == 1u)
						{
							bCellGroupItem oCgiSub;
							// Only groups with a nested list are searched here.
							oCgiSub = oCgi.ItemList.GetFromCell(oCell, iOptions);
							if (oCgiSub != null)
							{
								oRetCgi = oCgiSub;
								break;
							}
						}

						// confirm cell if it equals the start cell and is not before it
						oGetCell = oCgi.GetStartCell(1u);
						// Column is compared as a number and Row as a usual. A match needs the
						// same column and row, with percentages at or past the start cell's.
						if (oCell.Column == oGetCell.Column &&
							oCell.GetColumnPercentage(1u) >= oGetCell.GetColumnPercentage(1u) &&
							__Usual.__InexactEquals(oCell.Row, oGetCell.Row) &&
							oCell.GetRowPercentage(1u) >= oGetCell.GetRowPercentage(1u))
						{
							oRetCgi = oCgi;
							break;
						}
					}
					else if ((iOptions & 2u) != 0u)
					{
						// search in sub list if any match, exit search
						if ((iOptions & 16u) > 0u && oCgi.ItemList != null && oCgi.IsCellInside(oCell, 1u) == 1u)
						{
							bCellGroupItem oCgiSub;
							oCgiSub = oCgi.ItemList.GetFromCell(oCell, iOptions);
							if (oCgiSub != null)
							{
								oRetCgi = oCgiSub;
								break;
							}
						}

						// confirm cell if it equals the end cell and is not after it
						oGetCell = oCgi.GetEndCell(1u);
						// Reverse of the start-cell test: the same column and row, with
						// percentages at or before the end cell's.
						if (oCell.Column == oGetCell.Column &&
							oCell.GetColumnPercentage(2u) <= oGetCell.GetColumnPercentage(2u) &&
							__Usual.__InexactEquals(oCell.Row, oGetCell.Row) &&
							oCell.GetRowPercentage(2u) <= oGetCell.GetRowPercentage(2u))
						{
							oRetCgi = oCgi;
							break;
						}
					}
					else if ((iOptions & 4u) != 0u)
					{
						// confirm cell
						if (oCgi.IsCellInside(oCell, 1u) == 1u)
						{
							// search in subitems
							if ((iOptions & 16u) > 0u && oCgi.ItemList != null)
							{
								oRetCgi = oCgi.ItemList.GetFromCell(oCell, iOptions);
							}

							// The first item that contains the cell ends the loop, even when its
							// sub-list search returns nothing. In that case the item itself is the
							// result.
							if (oRetCgi == null)
							{
								oRetCgi = oCgi;
							}
							break;
						}
					}
				}

				// get the quality of match
				if (oRetCgi != null)
				{
					// With bit 8, a non-null sub-list result replaces the hit. That nested call
					// uses the same options, so it can go deeper still.
					if ((iOptions & 8u) != 0u && oRetCgi.ItemList != null && oRetCgi.ItemList.Count > 0)
					{
						bCellGroupItem oSubCgi;
						oSubCgi = oRetCgi.ItemList.GetFromCell(oCell, iOptions);
						if (oSubCgi != null)
						{
							oRetCgi = oSubCgi;
						}
					}
				}
			}
			return oRetCgi;
		}

		/// <summary>
		/// Finds an item by reference and returns its 1-based position. It returns 0 for null, an
		/// empty list, or an item that is not present.
		/// </summary>
		public override int GetPos(object oCellGroupItem)
		{
			bCell oCell;
			int i, iStartPos, iEndPos;
			int iPos = 0;

			if (oCellGroupItem != null && Count > 0)
			{
				// In sorted mode only the range around the item's own start cell is scanned. An
				// item whose cells changed after it was inserted may fall outside that range.
				if ((iOptions & 1u) != 0u)
				{
					oCell = (bCell)__Usual.ToObject(RT.__InternalSend(new __Usual(oCellGroupItem), "GetStartCell", new __Usual[] { 1u }));
					iStartPos = (int)RT.Max((__Usual)1, (__Usual)GetPosFromCell(oCell, 26u));
					iEndPos = GetPosFromCell(oCell, 28u) - 1;
				}
				else
				{
					iStartPos = 1;
					iEndPos = Count;
				}

				for (i = iStartPos; i <= iEndPos; i++)
				{
					if (Get(i) == oCellGroupItem)
					{
						iPos = i;
						break;
					}
				}
			}
			return iPos;
		}

		/// <summary>
		/// Returns -1 when the list is unsorted, or when it is non-empty and the option has none of
		/// bits 1, 2 or 4. The code treats a comparison code as "cell before" when the high word is
		/// 4, or the high word is 1 and the low word is 4. It treats high 2, or high 1 with low 2,
		/// as "cell after", and 1 as a match.
		/// </summary>
		public virtual int GetPosFromCell(bCell oCell, uint iOptions)
		{
			int iPos = -1;
			int iStartPos, iEndPos, iMid;
			uint iMode, iEnd, iRet, iHigh, iLow;
			bCellGroupItem oCgi;

			// get position of cellgroupitem containing the cell.
			// returns the insertation-position if the cell isn't included into a cellgroupitem
			if ((this.iOptions & 1u) != 0u)
			{
				// For an empty list, only the insertion mode (bit 4) returns 1. Every other option
				// returns 0.
				if (Count == 0)
				{
					if ((iOptions & 4u) != 0u)
					{
						iPos = 1;
					}
					else
					{
						iPos = 0;
					}
				}
				else if ((iOptions & 1u) != 0u)
				{
					// use a copy of the cell without percentages
					if ((iOptions & 16u) != 0u)
					{
						// Percentages are zeroed on a new bCell built from oCell, so the caller's
						// cell keeps its values.
						oCell = new bCell(new __Usual(oCell));
						oCell.ColumnPercentage = 0d;
						oCell.RowPercentage = 0d;
					}

					// Bit 8 selects mode 1 with end flags 5; otherwise mode 2 with end flags 9.
					// Bit 16 then ORs in 4 and 16.
					if ((iOptions & 8u) != 0u)
					{
						iMode = 1u;
						iEnd = 5u;
					}
					else
					{
						iMode = 2u;
						iEnd = 9u;
					}
					if ((iOptions & 16u) != 0u)
					{
						iMode = iMode | 4u;
						iEnd = iEnd | 16u;
					}

					// get first item
					oCgi = (bCellGroupItem)Get(1);
					// test first item, if it matches return pos 1, if it is before return 0
					iRet = oCgi.CompareCell(oCell, iEnd);
					iHigh = Core.HiWord(iRet);
					iLow = Core.LoWord(iRet);
					if (iRet == 1u)
					{
						iPos = 1;
					}
					else if (iHigh == 4u || (iHigh == 1u && iLow == 4u))
					{
						iPos = 0;
					}
					else
					{
						// test last item, if it is after return 0
						oCgi = (bCellGroupItem)Get(Count);
						iRet = oCgi.CompareCell(oCell, iEnd);
						iHigh = Core.HiWord(iRet);
						iLow = Core.LoWord(iRet);
						if (iHigh == 2u || (iHigh == 1u && iLow == 2u))
						{
							iPos = 0;
						}
						else
						{
							// search for start position
							iStartPos = 1;
							iEndPos = Count;

							// Invariant: the cell is after the item at iStartPos and not after the
							// item at iEndPos. Example with Count 8 and the cell in item 5: mid 4
							// gives after, so start becomes 4. Mid 6 does not, so end becomes 6.
							// Mid 5 does not, so end becomes 5. Then Get(5) is checked.
							while (iEndPos - iStartPos > 1)
							{
								iMid = (iStartPos + iEndPos) / 2;
								oCgi = (bCellGroupItem)Get(iMid);
								iRet = oCgi.CompareCell(oCell, iEnd);
								iHigh = Core.HiWord(iRet);
								iLow = Core.LoWord(iRet);
								if (iHigh == 2u || (iHigh == 1u && iLow == 2u))
								{
									iStartPos = iMid;
								}
								else
								{
									iEndPos = iMid;
								}
							}

							// return last match if loop is overstepped
							iPos = 0;
							// Only the item at iEndPos is tested. A cell lying between two items
							// therefore yields 0.
							if (iEndPos >= iStartPos)
							{
								oCgi = (bCellGroupItem)Get(iEndPos);
								iRet = oCgi.CompareCell(oCell, iEnd);
								if (iRet == 1u)
								{
									iPos = iEndPos;
								}
							}
						}
					}
				}
				else if ((iOptions & 2u) != 0u)
				{
					// use a copy of the cell without percentages
					if ((iOptions & 16u) != 0u)
					{
						oCell = new bCell(new __Usual(oCell));
						oCell.ColumnPercentage = 0d;
						oCell.RowPercentage = 0d;
					}

					if ((iOptions & 8u) != 0u)
					{
						iMode = 1u;
						iEnd = 5u;
					}
					else
					{
						iMode = 2u;
						iEnd = 9u;
					}
					if ((iOptions & 16u) != 0u)
					{
						iMode = iMode | 4u;
						iEnd = iEnd | 16u;
					}

					// get first item
					oCgi = (bCellGroupItem)Get(1);
					// test first item, if it contains the cell or is before return 0
					iRet = oCgi.IsCellInside(oCell, iMode);
					iHigh = Core.HiWord(iRet);
					iLow = Core.LoWord(iRet);
					// Here 0 means the cell lies in or before the first item, and Count means it
					// lies after the last.
					if (iRet == 1u || iHigh == 4u || (iHigh == 1u && iLow == 4u))
					{
						iPos = 0;
					}
					else
					{
						// test last item, if it is after return count
						oCgi = (bCellGroupItem)Get(Count);
						iRet = oCgi.IsCellInside(oCell, iMode);
						iHigh = Core.HiWord(iRet);
						iLow = Core.LoWord(iRet);
						if (iHigh == 2u || (iHigh == 1u && iLow == 2u))
						{
							iPos = Count;
						}
						else
						{
							// search for start position
							iStartPos = 1;
							iEndPos = Count;

							// High word 2 moves the start up and other non-1 codes move the end
							// down. A high word of 1 is settled by CompareCell. For example, with
							// Count 8 and the cell between items 3 and 4, the loop settles on 3.
							while (iEndPos - iStartPos > 1)
							{
								iMid = (iStartPos + iEndPos) / 2;
								oCgi = (bCellGroupItem)Get(iMid);
								iRet = oCgi.IsCellInside(oCell, iMode);
								iHigh = Core.HiWord(iRet);
								iLow = Core.LoWord(iRet);
								if (iHigh == 2u)
								{
									iStartPos = iMid;
								}
								else if (iHigh == 1u)
								{
									// another check for the ends
									iRet = oCgi.CompareCell(oCell, iEnd);
									iHigh = Core.HiWord(iRet);
									iLow = Core.LoWord(iRet);
									if (iHigh == 2u || (iHigh == 1u && iLow == 2u))
									{
										iStartPos = iMid;
									}
									else
									{
										iEndPos = iMid;
									}
								}
								else
								{
									iEndPos = iMid;
								}
							}

							// The result is the last item the search found before the cell.
							// Callers clamp it with Max(1, ...) to use it as a scan start.
							iPos = iStartPos;
						}
					}
				}
				else if ((iOptions & 4u) != 0u)
				{
					// use a copy of the cell without percentages
					if ((iOptions & 16u) != 0u)
					{
						oCell = new bCell(new __Usual(oCell));
						oCell.ColumnPercentage = 0d;
						oCell.RowPercentage = 0d;
					}

					if ((iOptions & 8u) != 0u)
					{
						iMode = 1u;
						iEnd = 5u;
					}
					else
					{
						iMode = 2u;
						iEnd = 9u;
					}
					if ((iOptions & 16u) != 0u)
					{
						iMode = iMode | 4u;
						iEnd = iEnd | 16u;
					}

					// get first item
					oCgi = (bCellGroupItem)Get(1);
					// test first item, if it is before return pos 1
					iRet = oCgi.IsCellInside(oCell, iMode);
					iHigh = Core.HiWord(iRet);
					iLow = Core.LoWord(iRet);
					if (iHigh == 4u || (iHigh == 1u && iLow == 4u))
					{
						iPos = 1;
					}
					else
					{
						// test last item, if it contains the cell or is after return count+1
						oCgi = (bCellGroupItem)Get(Count);
						iRet = oCgi.IsCellInside(oCell, iMode);
						iHigh = Core.HiWord(iRet);
						iLow = Core.LoWord(iRet);
						// A cell inside the last item also maps to Count+1, so Add places an item
						// that starts within the last item after it.
						if (iRet == 1u || iHigh == 2u || (iHigh == 1u && iLow == 2u))
						{
							iPos = Count + 1;
						}
						else
						{
							// search for start position
							iStartPos = 1;
							iEndPos = Count;

							while (iEndPos - iStartPos > 1)
							{
								iMid = (iStartPos + iEndPos) / 2;
								oCgi = (bCellGroupItem)Get(iMid);
								iRet = oCgi.IsCellInside(oCell, iMode);
								iHigh = Core.HiWord(iRet);
								iLow = Core.LoWord(iRet);

								// Inside or after moves the start up. For example, with Count 8
								// and the cell between items 5 and 6, the loop ends at start 5,
								// end 6.
								if (iRet == 1u || iHigh == 2u || (iHigh == 1u && iLow == 2u))
								{
									iStartPos = iMid;
								}
								else if (iHigh == 1u && iLow == 4u)
								{
									// another check for the ends
									iRet = oCgi.CompareCell(oCell, iEnd);
									if (Core.HiWord(iRet) == 2u)
									{
										iStartPos = iMid;
									}
									else
									{
										iEndPos = iMid;
									}
								}
								else
								{
									iEndPos = iMid;
								}
							}

							// iEndPos is the 1-based insertion index, here 6 in that example.
							iPos = iEndPos;
						}
					}
				}
			}
			return iPos;
		}

		[ClipperCallingConvention(new string[] { "iOptions", "aocgiItem" })]
		public virtual __Usual GetSelectedItems(params __Usual[] args)
		{
			__Usual iOptions = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual aocgiItem = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
			bCellGroupItem oCgi;
			int i, iLen;

			// Default 3 combines bit 2, which requires item Options bit 128 before checking
			// Selected, with bit 1, which recurses into sub-lists.
			if (!RT.IsNumeric(iOptions))
			{
				iOptions = (__Usual)3u; // Default
			}

			// Callers may pass an array to collect into. Each recursive call receives that array
			// and returns it, so results come back in pre-order, each parent ahead of its
			// sub-items.
			if (__Usual.__InexactEquals(aocgiItem, __Usual._NIL))
			{
				aocgiItem = (__Usual)new __Array(new __Usual[0]);
			}

			iLen = Count;
			for (i = 1; i <= iLen; i++)
			{
				oCgi = (bCellGroupItem)Get(i);
				if (oCgi != null)
				{
					// Bit 2 filters only which items are collected. Recursion still visits the
					// sub-list of every item.
					if (((uint)iOptions & 2u) == 0u || (oCgi.Options & 128u) != 0u)
					{
						if (oCgi.Selected)
						{
							RT.AAdd((__Array)aocgiItem, new __Usual(oCgi));
						}
					}

					if (((uint)iOptions & 1u) != 0u)
					{
						if (oCgi.ItemList != null)
						{
							aocgiItem = oCgi.ItemList.GetSelectedItems(new __Usual[] { iOptions, aocgiItem });
						}
					}
				}
			}
			return aocgiItem;
		}

		/// <summary>
		/// Unlike Add, this neither records the item in aoAddList nor rewrites its start and end
		/// cells.
		/// </summary>
		public override bool Put(int iItem, object oCellGroupItem)
		{
			bool ret;
			bCellGroupItem oPrevCellGroupItem;

			// remove and set parent
			oPrevCellGroupItem = (bCellGroupItem)Get(iItem);
			// The old item is read before the base Put replaces it.
			ret = base.Put(iItem, oCellGroupItem);
			if (ret)
			{
				// remove parent from old cgi
				if (oPrevCellGroupItem != null && (object)oPrevCellGroupItem.Parent == (object)oOwner)
				{
					// The old item's parent is cleared only if it still points at this owner, so
					// an item that has since been given another parent keeps it.
					oPrevCellGroupItem.__SetParent(null);
				}

				// set new parent
				RT.__InternalSend(new __Usual(oCellGroupItem), "__SetParent", new __Usual[] { new __Usual(oOwner) });
			}
			return ret;
		}

		[ClipperCallingConvention(new string[] { "lSelect", "iOptions" })]
		public virtual __Usual SetSelectState(params __Usual[] args)
		{
			__Usual lSelect = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual iOptions = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
			bCellGroupItem oCgi;
			int i, iLen;

			// The option bits mean the same as in GetSelectedItems, with the same default of 3.
			// The method always returns true.
			if (!RT.IsNumeric(iOptions))
			{
				iOptions = (__Usual)3u; // Default
			}

			iLen = Count;
			for (i = 1; i <= iLen; i++)
			{
				oCgi = (bCellGroupItem)Get(i);
				if (oCgi != null)
				{
					// Bit 2 limits the change to items with Options bit 128. The sub-list of every
					// item is still visited when bit 1 is set.
					if (((uint)iOptions & 2u) == 0u || (oCgi.Options & 128u) != 0u)
					{
						oCgi.Selected = (bool)lSelect;
					}

					if (((uint)iOptions & 1u) != 0u)
					{
						if (oCgi.ItemList != null)
						{
							oCgi.ItemList.SetSelectState(new __Usual[] { lSelect, iOptions });
						}
					}
				}
			}
			return (__Usual)true;
		}
	}
}
