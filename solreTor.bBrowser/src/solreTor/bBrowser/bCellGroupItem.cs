/*
 * Holds a range of grid cells, bounded by a start and an end bCell, that can sit under a parent
 * item and carries a style, a value, a selection flag and a named property store. Corners are
 * stored in one coordinate form and converted on request through
 * welveDor.Functions.bcgiTransformPosition against the parent. The EQUALPOINTRIGHTBOTTOM bit of
 * the item's own options decides which conversion applies. GetStartCell and GetEndCell hand out
 * new bCell objects, so CompareCell and IsCellInside can clear percentages without touching stored
 * state. Move works out the new end from the old span and then stores both corners through
 * SetPosition.
 */
using System;
using XSharp;

namespace solreTor.bBrowser
{
	public class bCellGroupItem
	{
		// Stored in and cast back from USUAL by the code.
		public static implicit operator XSharp.__Usual(bCellGroupItem o) => XSharp.__Usual.FromObject(o);
		public static explicit operator bCellGroupItem(XSharp.__Usual u) => (bCellGroupItem)XSharp.__Usual.ToObject(u);

		/// <summary>
		/// Several flags share the same bit value: ABSOLUTE, COMPARESTART, CELLSTART, RECURSIVE and
		/// COMPLETE1 are all 1, and DONTCONSIDERPERCENTAGE equals COMPAREABSOLUTE. A bit only means
		/// something in the method whose parameter tests it.
		/// </summary>
		private const uint ABSOLUTE = 1u;
		private const uint RELATIVE = 2u;
		private const uint COMPARESTART = 1u;
		private const uint COMPAREEND = 2u;
		private const uint COMPAREABSOLUTE = 4u;
		private const uint COMPARERELATIVE = 8u;
		private const uint COMPAREROWONLY = 16u;
		private const uint DONTCONSIDERPERCENTAGE = 4u;
		private const uint CELLSTART = 1u;
		private const uint CELLEND = 2u;
		private const uint RECURSIVE = 1u;
		private const uint LOOKINDIRECT = 0u;
		private const uint LOOKRECURSIVE = 1u;
		private const uint MOVEABSOLUTE = 2u;
		private const uint COMPLETE1 = 1u;
		private const uint COMPLETE2 = 2u;
		private const uint EQUALPOINTLEFTTOP = 16u;
		private const uint EQUALPOINTRIGHTBOTTOM = 32u;
		private const uint STARTPOSITION = 5u;
		private const uint ENDPOSITION = 6u;
		private const uint ABSTORELATIVESTART = 9u;
		private const uint ABSTORELATIVEEND = 10u;
		private const uint RELATIVEPOINTTOCR = 25u;

		/// <summary>
		/// Stored corners; whether they are relative to the parent or absolute depends on the
		/// EQUALPOINTRIGHTBOTTOM bit in iOptions.
		/// </summary>
		protected bCell oStartCell;
		
		protected bCell oEndCell;
		
		protected bCellGroupItemStyle oViewStyle;
		
		protected __Usual uValue;
		
		/// <summary>
		/// Created in the constructor with this item as its owner, so it is never null for an
		/// instance built there; IsChildFrom and IsParentFrom search it.
		/// </summary>
		protected bCellGroupList oItemList;
		
		protected bCellGroupItem oParent;
		
		/// <summary>
		/// Created lazily by the first PropertyPut; the other property methods treat null as an
		/// empty store.
		/// </summary>
		protected bNameArray onaProperty;
		
		/// <summary>
		/// The item's own flags, set to EQUALPOINTLEFTTOP unless the constructor gets a number.
		/// Methods take a parameter of the same name, so this field is always reached as
		/// this.iOptions.
		/// </summary>
		protected uint iOptions;
		
		protected bool lSelected;
		
		public virtual bool __SetParent(bCellGroupItem oParent)
		{
			this.oParent = oParent;
			return true;
		}
		
		/// <summary>
		/// COMPARESTART is checked before COMPAREEND, so when both are set only the start corner is
		/// compared; with neither set the result is 0. COMPAREABSOLUTE wins over COMPARERELATIVE,
		/// and with neither the corner is fetched with options 0.
		/// </summary>
		public virtual uint CompareCell(bCell oCell, uint iOptions)
		{
			uint functionReturnValue;
			
			
			bCell oComparedCell = default;
			
			if ((iOptions & COMPARESTART) > 0)
			{
				
				if ((iOptions & COMPAREABSOLUTE) > 0)
				{
					oComparedCell = GetStartCell(ABSOLUTE);
				}
				else if ((iOptions & COMPARERELATIVE) > 0)
				{
					oComparedCell = GetStartCell(RELATIVE);
				}
				else
				{
					oComparedCell = GetStartCell(0u);
				}
				
				// Row-only comparison zeroes the percentages on both sides. The fetched corner is
				// already a copy, and the caller's cell is copied only when it has percentages to
				// clear, so the caller's object is never changed.
				if ((iOptions & COMPAREROWONLY) > 0)
				{
					oComparedCell.ColumnPercentage = 0d;
					oComparedCell.RowPercentage = 0d;
					if (oCell.ColumnPercentage != 0 || oCell.RowPercentage != 0)
					{
						oCell = new bCell(oCell);
						oCell.ColumnPercentage = 0d;
						oCell.RowPercentage = 0d;
					}
				}
				
				functionReturnValue = oComparedCell.Compare(oCell, COMPARESTART);
			}
			else if ((iOptions & COMPAREEND) > 0)
			{
				
				if ((iOptions & COMPAREABSOLUTE) > 0)
				{
					oComparedCell = GetEndCell(ABSOLUTE);
				}
				else if ((iOptions & COMPARERELATIVE) > 0)
				{
					oComparedCell = GetEndCell(RELATIVE);
				}
				else
				{
					oComparedCell = GetEndCell(0u);
				}
				
				if ((iOptions & COMPAREROWONLY) > 0)
				{
					oComparedCell.ColumnPercentage = 0d;
					oComparedCell.RowPercentage = 0d;
					if (oCell.ColumnPercentage != 0 || oCell.RowPercentage != 0)
					{
						oCell = new bCell(oCell);
						oCell.ColumnPercentage = 0d;
						oCell.RowPercentage = 0d;
					}
				}
				
				functionReturnValue = oComparedCell.Compare(oCell, COMPAREEND);
			}
			else
			{
				functionReturnValue = 0u;
			}
			
			return functionReturnValue;
		}
		
		public virtual bCell EndCell
		{
			set
			{
				bCell oEndCell = value;
				
				this.oEndCell = oEndCell;
			}
			
			get
			{
				return this.oEndCell;
			}
		}
		
		/// <summary>
		/// Starts from a copy of the stored end, so callers may modify the result freely. A
		/// conversion against the parent happens only when the requested form and the
		/// EQUALPOINTRIGHTBOTTOM bit match one of the two branches and a parent exists; otherwise
		/// the copy is returned as stored.
		/// </summary>
		public virtual bCell GetEndCell(uint iOptions)
		{
			bCell oReturn;
			
			
			oReturn = new bCell(oEndCell);
			if ((iOptions & ABSOLUTE) > 0 && (this.iOptions & EQUALPOINTRIGHTBOTTOM) == 0)
			{
				if (oParent != null)
				{
					oReturn = welveDor.Functions.bcgiTransformPosition(ABSTORELATIVEEND, oReturn, oParent);
				}
			}
			else if ((iOptions & RELATIVE) > 0 && (this.iOptions & EQUALPOINTRIGHTBOTTOM) != 0)
			{
				if (oParent != null)
				{
					oReturn = welveDor.Functions.bcgiTransformPosition(ENDPOSITION, oReturn, oParent);
				}
			}
			
			return oReturn;
		}
		
		public virtual bCell GetStartCell(uint iOptions)
		{
			bCell oReturn;
			
			
			oReturn = new bCell(oStartCell);
			if ((iOptions & ABSOLUTE) > 0 && (this.iOptions & EQUALPOINTRIGHTBOTTOM) == 0)
			{
				if (oParent != null)
				{
					oReturn = welveDor.Functions.bcgiTransformPosition(ABSTORELATIVESTART, oReturn, oParent);
				}
			}
			else if ((iOptions & RELATIVE) > 0 && (this.iOptions & EQUALPOINTRIGHTBOTTOM) != 0)
			{
				if (oParent != null)
				{
					oReturn = welveDor.Functions.bcgiTransformPosition(STARTPOSITION, oReturn, oParent);
				}
			}
			
			return oReturn;
		}
		
		public virtual uint Options
		{
			get
			{
				return iOptions;
			}
			
			set
			{
				uint iOptions = value;
				
				this.iOptions = iOptions;
			}
		}
		
		/// <summary>
		/// The RELATIVE bit selects relative corners, anything else absolute ones;
		/// DONTCONSIDERPERCENTAGE reduces every cell to whole columns and rows. Each axis is
		/// classed as 4 when the cell ends at or before the range start, 2 when it starts at or
		/// after the range end, and 1 when it overlaps.
		/// </summary>
		public virtual uint IsCellInside(bCell oCell, uint iOptions)
		{
			uint functionReturnValue = 0;
			
			
			ushort swColumn = default;
			ushort swRow = default;
			bCell oceStartCell = default;
			bCell oceEndCell = default;
			
			if ((iOptions & RELATIVE) != 0)
			{
				oceStartCell = GetStartCell(RELATIVE);
				oceEndCell = GetEndCell(RELATIVE);
			}
			else
			{
				oceStartCell = GetStartCell(ABSOLUTE);
				oceEndCell = GetEndCell(ABSOLUTE);
			}
			if ((iOptions & DONTCONSIDERPERCENTAGE) != 0)
			{
				oceStartCell.RowPercentage = 0d;
				oceStartCell.ColumnPercentage = 0d;
				oceEndCell.RowPercentage = 0d;
				oceEndCell.ColumnPercentage = 0d;
				if (oCell.ColumnPercentage != 0 || oCell.RowPercentage != 0)
				{
					oCell = new bCell(oCell);
					oCell.RowPercentage = 0d;
					oCell.ColumnPercentage = 0d;
				}
			}
			if (oCell.GetColumnValue(CELLEND) <= oceStartCell.GetColumnValue(CELLSTART)) // unter dem Anfang
			{
				swColumn = 4;
			}
			else if (oCell.GetColumnValue(CELLSTART) >= oceEndCell.GetColumnValue(CELLEND)) // über dem Ende
			{
				swColumn = 2;
			}
			else
			{
				swColumn = 1;
			}
			if (oCell.GetRowValue(CELLEND) <= oceStartCell.GetRowValue(CELLSTART)) // unter dem Anfang
			{
				swRow = 4;
			}
			else if (oCell.GetRowValue(CELLSTART) >= oceEndCell.GetRowValue(CELLEND)) // über dem Ende
			{
				swRow = 2;
			}
			else
			{
				swRow = 1;
			}
			// Inside returns 1; otherwise the column code goes in the low word and the row code in
			// the high word. For example, column 4 and row 1 give MAKEWPARAM(4, 1) = 0x00010004 =
			// 65540. Even (1, 2) gives 0x00020001, so no outside result equals 1.
			if (swColumn == 1 && swRow == 1)
			{
				// mitten im Object
				functionReturnValue = (uint) 1;
			}
			else
			{
				// ausserhalb des Object
				functionReturnValue = VOWin32APILibrary.Functions.MAKEWPARAM(swColumn, swRow);
			}
			return functionReturnValue;
		}
		
		/// <summary>
		/// True when the item is this very object, or when it appears in ocgiItem's list. RECURSIVE
		/// searches nested lists, otherwise only direct children. A null argument, or an item with
		/// no list, gives false.
		/// </summary>
		public virtual bool IsChildFrom(bCellGroupItem ocgiItem, uint iOptions)
		{
			
			bool lReturn = false;
			
			uint dwLook = 0u;
			
			if (ocgiItem != null)
			{
				if (ReferenceEquals(this, ocgiItem))
				{
					lReturn = true;
				}
				else if (ocgiItem.ItemList != null)
				{
					if ((iOptions & RECURSIVE) != 0)
					{
						dwLook = LOOKRECURSIVE;
					}
					else
					{
						dwLook = LOOKINDIRECT;
					}
					lReturn = (bool) ocgiItem.ItemList.Exist(this, dwLook);
				}
			}
			
			return lReturn;
		}
		
		/// <summary>
		/// Mirror of IsChildFrom, searching this item's own list for ocgiItem; unlike IsChildFrom
		/// it does not count the item itself as a match.
		/// </summary>
		public virtual bool IsParentFrom(bCellGroupItem ocgiItem, uint iOptions)
		{
			
			bool lReturn = false;
			
			uint dwLook = 0u;
			
			if (ItemList != null && ocgiItem != null)
			{
				if ((iOptions & RECURSIVE) != 0)
				{
					dwLook = LOOKRECURSIVE;
				}
				else
				{
					dwLook = LOOKINDIRECT;
				}
				lReturn = (bool) ItemList.Exist(ocgiItem, dwLook);
			}
			
			return lReturn;
		}
		
		/// <summary>
		/// Moves the item so that its start lands on oCell while keeping the size it had between
		/// its absolute corners. A percentage of -999 is a marker: on the start it counts as 0, on
		/// the end as 99 with a full flag. The markers are restored afterwards if both start-side
		/// and end-side flags agree.
		/// </summary>
		public virtual bool Move(bCell oCell, uint iOptions)
		{
			
			bool lReturn = default;
			
			bCell oStartCell = default;
			bCell oEndCell = default;
			bCell oNewCell = default;
			int nColumn = default, nRow = default;
			double fColumnPercentage = default, fRowPercentage = default;
			bool lFullEndColumn = false, lFullEndRow = false;
			bool lZeroStartColumn = default, lZeroStartRow = default;
			
			oStartCell = GetStartCell(ABSOLUTE);
			oEndCell = GetEndCell(ABSOLUTE);
			
			if (System.Convert.ToDouble(oStartCell.ColumnPercentage) == System.Convert.ToDouble(-999))
			{
				oStartCell.ColumnPercentage = 0d;
			}
			if (System.Convert.ToDouble(oStartCell.RowPercentage) == System.Convert.ToDouble(-999))
			{
				oStartCell.RowPercentage = 0d;
			}
			if (System.Convert.ToDouble(oEndCell.ColumnPercentage) == System.Convert.ToDouble(-999))
			{
				oEndCell.ColumnPercentage = 100d - System.Convert.ToDouble(1);
				lFullEndColumn = true;
			}
			if (System.Convert.ToDouble(oEndCell.RowPercentage) == System.Convert.ToDouble(-999))
			{
				oEndCell.RowPercentage = 100d - System.Convert.ToDouble(1);
				lFullEndRow = true;
			}
			
			// With MOVEABSOLUTE and a parent, the target is converted from the parent's
			// coordinates and only the markers are noted; otherwise a copy is taken and its
			// markers are zeroed for the arithmetic.
			if ((iOptions & MOVEABSOLUTE) > 0 && oParent != null)
			{
				oNewCell = welveDor.Functions.bcgiTransformPosition(RELATIVEPOINTTOCR, oCell, this.Parent);
				if (System.Convert.ToDouble(oCell.ColumnPercentage) == System.Convert.ToDouble(-999))
				{
					lZeroStartColumn = true;
				}
				if (System.Convert.ToDouble(oCell.RowPercentage) == System.Convert.ToDouble(-999))
				{
					lZeroStartRow = true;
				}
			}
			else
			{
				oNewCell = new bCell(oCell);
				if (System.Convert.ToDouble(oNewCell.ColumnPercentage) == System.Convert.ToDouble(-999))
				{
					oNewCell.ColumnPercentage = 0d;
					lZeroStartColumn = true;
				}
				if (System.Convert.ToDouble(oNewCell.RowPercentage) == System.Convert.ToDouble(-999))
				{
					oNewCell.RowPercentage = 0d;
					lZeroStartRow = true;
				}
			}
			
			// Span is whole columns plus a percentage; a non-positive difference borrows one
			// column. Example: start 2/30%, end 5/10% gives 3 columns and -20%, borrowed to 2 and
			// 80%. Moving to 10/50% gives 12 and 130%, carried to 13/30%.
			nColumn = System.Convert.ToInt32(System.Convert.ToInt64(oEndCell.Column) - System.Convert.ToInt64(oStartCell.Column));
			fColumnPercentage = oEndCell.ColumnPercentage - oStartCell.ColumnPercentage;
			if (fColumnPercentage <= 0d)
			{
				nColumn--;
				fColumnPercentage = System.Convert.ToDouble(100 - Math.Abs(fColumnPercentage));
			}
			oEndCell.Column = oNewCell.Column + nColumn;
			fColumnPercentage += oNewCell.ColumnPercentage;
			if (lZeroStartColumn && lFullEndColumn)
			{
				oEndCell.ColumnPercentage = -999;
			}
			else if (fColumnPercentage > 100d)
			{
				oEndCell.Column = oEndCell.Column + 1;
				oEndCell.ColumnPercentage = fColumnPercentage - 100d;
			}
			else
			{
				oEndCell.ColumnPercentage = fColumnPercentage;
			}
			// The same borrow and carry as for columns, with RecNo shifted in step with Row so
			// record number and row stay the same distance apart.
			nRow = (int) (oEndCell.Row - oStartCell.Row);
			fRowPercentage = oEndCell.RowPercentage - oStartCell.RowPercentage;
			if (fRowPercentage <= 0d)
			{
				nRow--;
				fRowPercentage = System.Convert.ToDouble(100 - Math.Abs(fRowPercentage));
			}
			oEndCell.Row = oNewCell.Row + nRow;
			oEndCell.RecNo = oNewCell.RecNo + nRow;
			fRowPercentage += oNewCell.RowPercentage;
			if (lZeroStartRow && lFullEndRow)
			{
				oEndCell.RowPercentage = -999;
			}
			else if (fRowPercentage > 100d)
			{
				oEndCell.Row = oEndCell.Row + 1;
				oEndCell.RecNo = oEndCell.RecNo + 1;
				oEndCell.RowPercentage = fRowPercentage - 100d;
			}
			else
			{
				oEndCell.RowPercentage = fRowPercentage;
			}
			if (lZeroStartColumn)
			{
				oNewCell.ColumnPercentage = -999;
			}
			if (lZeroStartRow)
			{
				oNewCell.RowPercentage = -999;
			}
			// COMPLETE1 asks SetPosition to convert these absolute corners back to stored form
			// when the item uses EQUALPOINTLEFTTOP storage.
			lReturn = SetPosition(oNewCell, oEndCell, COMPLETE1);
			
			return lReturn;
		}
		

		public virtual bCellGroupList ItemList
		{
			get
			{
				return oItemList;
			}
		}

		public virtual bool PropertyDelete(__Symbol symProperty)
		{
			
			bool lReturn = false;
			
			if (onaProperty != null)
			{
				lReturn = onaProperty.Delete((__Usual)symProperty);
			}
			
			return lReturn;
		}
		
		public virtual bool PropertyExist(__Symbol symProperty)
		{
			
			bool lReturn = false;
			
			if (onaProperty != null)
			{
				lReturn = onaProperty.Exist((__Usual)symProperty);
			}
			
			return lReturn;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { "symProperty", "uDefault" })]
		public virtual __Usual PropertyGet(params __Usual[] args)
		{
			int count = args != null ? args.Length : 0;
			__Usual symProperty = count >= 1 ? args[0] : __Usual._NIL;
			__Usual uDefault = count >= 2 ? args[1] : __Usual._NIL;
			
			__Usual uReturn = default;
			
			if (onaProperty != null)
			{
				uReturn = onaProperty.Get(symProperty);
			}
			if (XSharp.RT.Functions.IsNil(uReturn) && !XSharp.RT.Functions.IsNil(uDefault))
			{
				uReturn = uDefault;
			}
			
			return uReturn;
		}
		
		public virtual bool PropertyPut(__Symbol symProperty, __Usual uProperty)
		{
			
			bool lReturn = default;
			
			if (onaProperty == null)
			{
				onaProperty = new bNameArray();
			}
			
			lReturn = onaProperty.Put(symProperty, uProperty);
			
			return lReturn;
		}
		
		/// <summary>
		/// Converts only when the item's storage bit matches the option: COMPLETE1 for
		/// EQUALPOINTLEFTTOP storage, COMPLETE2 for EQUALPOINTRIGHTBOTTOM storage, and only with a
		/// parent. Copies are stored so later changes to the arguments do not move the item. Always
		/// returns true.
		/// </summary>
		public virtual bool SetPosition(bCell oStartCell, bCell oEndCell, uint iOptions)
		{
			
			if ((this.iOptions & EQUALPOINTRIGHTBOTTOM) == 0)
			{
				if ((iOptions & COMPLETE1) != 0)
				{
					if (oParent != null)
					{
						oStartCell = welveDor.Functions.bcgiTransformPosition(STARTPOSITION, oStartCell, oParent);
						oEndCell = welveDor.Functions.bcgiTransformPosition(ENDPOSITION, oEndCell, oParent);
					}
				}
			}
			else if ((this.iOptions & EQUALPOINTRIGHTBOTTOM) != 0)
			{
				if ((iOptions & COMPLETE2) != 0)
				{
					if (oParent != null)
					{
						oStartCell = welveDor.Functions.bcgiTransformPosition(ABSTORELATIVESTART, oStartCell, oParent);
						oEndCell = welveDor.Functions.bcgiTransformPosition(ABSTORELATIVEEND, oEndCell, oParent);
					}
				}
			}
			this.oStartCell = new bCell(oStartCell);
			this.oEndCell = new bCell(oEndCell);
			return true;
		}
		
		public virtual bCell StartCell
		{
			set
			{
				bCell oStartCell = value;
				
				this.oStartCell = oStartCell;
			}
			
			get
			{
				return this.oStartCell;
			}
		}
		
		public virtual bool Selected
		{
			get
			{
				return this.lSelected;
			}
			
			set
			{
				bool lSelected = value;
				
				this.lSelected = lSelected;
			}
		}
		
		public virtual __Usual Value
		{
			get
			{
				return uValue;
			}
			
			set
			{
				__Usual uValue = value;
				
				this.uValue = uValue;
			}
		}
		
		public virtual bCellGroupItemStyle ViewStyle
		{
			get
			{
				return oViewStyle;
			}
			
			set
			{
				bCellGroupItemStyle oViewStyle = value;
				
				this.oViewStyle = oViewStyle;
			}
		}
		
		public virtual bCellGroupItem Parent
		{
			get
			{
				return this.oParent;
			}
		}
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oStartCell", "oEndCell", "oViewStyle", "uValue", "iOptions" })]
		public bCellGroupItem(params __Usual[] args)
		
		// Konstruktor
		{
			int count = args != null ? args.Length : 0;
			__Usual oStartCellPassed = count >= 1 ? args[0] : __Usual._NIL;
			__Usual oEndCellPassed = count >= 2 ? args[1] : __Usual._NIL;
			__Usual oViewStylePassed = count >= 3 ? args[2] : __Usual._NIL;
			__Usual uValuePassed = count >= 4 ? args[3] : __Usual._NIL;
			__Usual iOptionsPassed = count >= 5 ? args[4] : __Usual._NIL;
			
			oItemList = new bCellGroupList(this);
			oStartCell = (bCell) __Usual.ToObject(oStartCellPassed);
			oEndCell = (bCell) __Usual.ToObject(oEndCellPassed);
			if (!XSharp.RT.Functions.Empty(oViewStylePassed))
			{
				oViewStyle = (bCellGroupItemStyle) __Usual.ToObject(oViewStylePassed);
			}
			if (!XSharp.RT.Functions.IsNil(uValuePassed))
			{
				uValue = uValuePassed;
			}
			if (XSharp.RT.Functions.IsNumeric(iOptionsPassed))
			{
				iOptions = (uint) iOptionsPassed;
			}
			else
			{
				iOptions = EQUALPOINTLEFTTOP;
			}
			
			return;
		}
	}
}
