/*
 * Changes the grid's cell and row selection and starts a walk over the selected rows.
 * SelectionChange may move the server to the target record to find its row number, then put it
 * back. One option bit then picks how SelectionRemove and SelectionSet change the selection. Last,
 * it updates the anchor cells oSelectBlockFrom and oSelectBlockTo, which later calls read to
 * extend a block, and tells oCollection. SelectionFirstRow and SelectionFirstColumn reset the
 * shared query cursors, which the matching Next methods then advance.
 */
using System.Linq;
using System.Dynamic;
using XSharp;
using VO;


namespace solreTor.bBrowser
{
	public partial class bBrowser : CustomControl
	{

		/// <summary>
		/// These symbols are built once and reused in every mode comparison and every
		/// SelectionRemove or SelectionSet call below.
		/// </summary>
		private static readonly __Symbol symbolLine = new __Symbol("LINE");
		private static readonly __Symbol symbolSimple = new __Symbol("SIMPLE");
		private static readonly __Symbol symbolAll = new __Symbol("ALL");
		private static readonly __Symbol symbolAllWithout = new __Symbol("ALLWITHOUT");
		private static readonly __Symbol symbolSingle = new __Symbol("SINGLE");
		private static readonly __Symbol symbolBlock = new __Symbol("BLOCK");
		private static readonly __Symbol symbolNone = new __Symbol("NONE");
		private static readonly __Symbol symbolFirstCell = new __Symbol("FIRSTCELL");
		private static readonly __Symbol symbolClear = new __Symbol("CLEAR");
		private static readonly __Symbol symbolSet = new __Symbol("SET");
		private static readonly __Symbol symbolFrom = new __Symbol("FROM");
		private static readonly __Symbol symbolTo = new __Symbol("TO");


		/// <summary>
		/// Bits 1 and 32 are tested on their own, but from bit 32 down the tests form one else-if
		/// chain, so only the first matching bit acts. Bit 32 wins over bit 2. Undocumented bits:
		/// 128 and 256 select top to bottom, 512 selects a whole row, 1024 selects a row from start
		/// to end, and 4096 removes a row. Bits 8192 and 16384 refine bit 8. The method always
		/// returns true.
		/// </summary>
		public virtual bool SelectionChange(uint iFlags, int iColumn, __Usual uRowNo, __Usual uRecNo)
		{

			// ### OPTIONS ###
			//
			// Bit 0  (1)    return SELECTION_NEW,     else  return SELECTION_SET
			// Bit 1  (2)    remove selection only
			// Bit 2  (4)    select to cell
			// Bit 3  (8)    select (from) to (to) cell
			// Bit 4  (16)   toogle selection
			// Bit 5  (32)   set selection from or to cell


			__Array aSelectBlock ;
			__Symbol symAction = default(__Symbol);
			bool lSelected = false;

			// In line mode the column is forced to 0, so the selection covers the whole row.
			if (symCurrentMode == symbolLine)
			{
				iColumn = 0;
			}
			else if (symSelectMode == symbolSimple && iColumn == 0 && iColumnOpenCount > 0)
			{
					iColumn = iCurrentColumn;
			}

			if (oServer != null)
			{
				// save status
				if (XSharp.RT.Functions.IVarGet(oServer, "Used"))
				{
					BeginSequence();
					// If the server is already on the record, no move is needed. Otherwise
					// RecordSave, Goto and RecordRestore find the row number and leave the
					// caller's position unchanged.
					if (XSharp.RT.Functions.IVarGet(oServer, "RecNo") == uRecNo) 
					{
						uRowNo = GetRowNo();
						// This is true only for record 0 or the EoF record. Later branches then
						// clear everything unless the control's own flag 4096 is set.
						lSelected = (uRecNo == 0 || uRecNo == uEoFRecNo);
					}
					else
					{
						aSelectBlock = RecordSave();

						XSharp.RT.Functions.Send(oServer, "Goto", uRecNo);
						uRowNo = GetRowNo();
						lSelected = (uRecNo == 0 || uRecNo == uEoFRecNo);

						RecordRestore(aSelectBlock);
					}
					EndSequence();
				}
			}
			
			// In line mode, ALLWITHOUT keeps the given row while every other selection is dropped.
			if ((iFlags & 1u) != 0u) // Return SELECTION_NEW, else SELECTION_SET
			{
				if (lSelected && (this.iFlags & 4096u) == 0u)
				{
					this.SelectionRemove(symbolAll);
				}
				else if (symCurrentMode == symbolLine)
				{
					this.SelectionRemove(symbolAllWithout, 0, uRowNo, uRecNo);
				}
				else
				{
					this.SelectionRemove(symbolAll);
				}

				// A later branch may overwrite this action, for example bit 32 sets FROM.
				symAction = symbolClear;
			}

			if ((iFlags & 32u) != 0u) // Set selection from or to cell
			{
				if (lSelected && (this.iFlags & 4096u) == 0u)
				{
					this.SelectionRemove(symbolAll);
				}
				else
				{
					if (symCurrentMode == symbolLine)
					{
						this.SelectionRemove(symbolAllWithout, 0, uRowNo, uRecNo);
					}
					else 
					{
						this.SelectionRemove(symbolAll);
					}


					if (symCurrentMode == symbolNone) // no selection
					{
						symAction = symbolClear;
					}
					else
					{
						// In column mode, column 0 selects no cell, but the action still becomes
						// FROM.
						if (iColumn > 0 || symCurrentMode == symbolLine)
						{
							this.SelectionSet(symbolSingle, iColumn, uRowNo, uRecNo);
						}
					}
				}

				// The action is FROM even when nothing was set, so the clicked cell becomes the
				// new anchor.
				symAction = symbolFrom; 
			}
			else if ((iFlags & 2u) != 0u) // Remove selection only
			{
				this.SelectionRemove(symbolSingle, iColumn, uRowNo, uRecNo);
			}
			else if ((iFlags & 4096u) != 0u)
				{
				// Column 0 is passed, so the row as a whole is removed.
				this.SelectionRemove(symbolSingle, 0, uRowNo, uRecNo);
			}
			else if ((iFlags & 16u) != 0u) // toogle selection
			{
				if (this.IsCellSelected(iColumn, uRowNo, uRecNo))
				{
					this.SelectionRemove(symbolSingle, iColumn, uRowNo, uRecNo);

					symAction = symbolClear;
				}
				else
				{	
					if (symCurrentMode == symbolNone) // no selection
					{
						symAction = symbolClear;
					}
					else if (symCurrentMode == symbolFirstCell && iColumn != 1) // full cell selection -> first cell only selection
					{  
						symAction = symbolClear;
					}
					else
					{
					this.SelectionSet(symbolSingle, iColumn, uRowNo, uRecNo);
					symAction = symbolFrom; 
					}
				}
			}
			else if ((iFlags & 4u) != 0u) // Select to cell
			{
				if (symCurrentMode == symbolNone) // no selection
				{
					symAction = symbolClear;
				}
				else if (symCurrentMode == symbolFirstCell && iColumn != 1) // full cell selection -> first cell only selection
				{  
					symAction = symbolClear;
				}
				else
				{
					if (iColumn > 0 || symCurrentMode == symbolLine)
					{
						// A cell that is already selected is skipped. Record 0 or EoF is skipped
						// too, unless flag 4096 is set.
						if (!(this.IsCellSelected(iColumn, uRowNo, uRecNo)) && (!lSelected || (this.iFlags & 4096u) != 0u))
							{
							this.SelectionSet(symbolSingle, iColumn, uRowNo, uRecNo);
						}
					}
				}

				symAction = symbolFrom; 
			}
			else if ((iFlags & 8u) != 0u) // Select from to cell
			{
				// With no anchor yet, the cell is selected singly and becomes the anchor.
				if (oSelectBlockFrom == null)
				{
					this.SelectionSet(symbolSingle, iColumn, uRowNo, uRecNo);
					symAction = symbolFrom; 
				}
				else if ((iFlags & 8192u) > 0u && oSelectBlockFrom.RecNo != uRecNo)
				{
					this.SelectionSet(symbolBlock, oSelectBlockFrom  , new bCell(iColumn           , oSelectBlockFrom.Row, oSelectBlockFrom.RecNo), oSelectBlockTo  );
					symAction = symbolTo; 
				}
				else if ((iFlags & 16384u) > 0u && oSelectBlockFrom.Column != iColumn)
				{
					this.SelectionSet(symbolBlock, oSelectBlockFrom  , new bCell(oSelectBlockFrom.Column, uRowNo, uRecNo), oSelectBlockTo  );
					symAction = symbolTo; 
			 }
				else
				{
					this.SelectionSet(symbolBlock, oSelectBlockFrom  , new bCell(iColumn           , uRowNo, uRecNo), oSelectBlockTo  );
					symAction = symbolTo; 
				}
			}
			else if ((iFlags & 128u) > 0u || (iFlags & 256u) != 0u) // Top to Bottom
			{
				// The row number of uBottomRecNo is looked up with the server position saved and
				// restored around it.
				BeginSequence();
				aSelectBlock = this.RecordSave();

				XSharp.RT.Functions.Send(oServer, "Goto", uBottomRecNo);

				uRecNo = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

				uRowNo = GetRowNo();

				this.RecordRestore(aSelectBlock);
				EndSequence();

				// Bit 128 sets the anchor column to the given one. Bit 256 keeps the old anchor's
				// column if an anchor exists. Either way the anchor moves to the top record.
				if ((iFlags & 128u) > 0u || oSelectBlockFrom == null)
				{
					oSelectBlockFrom = new bCell(iColumn, uTopRowNo, uTopRecNo);
				}
				else
				{
					oSelectBlockFrom = new bCell(oSelectBlockFrom.Column, uTopRowNo, uTopRecNo);
				}

				if ((iFlags & 1u) != 0u) // select new
				{
					// With bit 1, the previous block end is not passed to SelectionSet.
					oSelectBlockTo = null;
				}

				this.SelectionSet(symbolBlock, oSelectBlockFrom  , new bCell(iColumn           , uRowNo, uRecNo), oSelectBlockTo  );

				oSelectBlockTo = new bCell(iColumn           , uRowNo, uBottomRecNo);

				// NONE leaves the anchors as set in this branch, untouched by the final
				// bookkeeping.
				symAction = symbolNone; 
			}
			else if ((iFlags & 512u) != 0u) // select whole row
			{
				oSelectBlockFrom = new bCell(1, uRowNo, uRecNo);
				// Columns 1 to iColumnOpenCount of the row are selected, and the anchor is reset
				// to column 1.
				this.SelectionSet(symbolBlock, oSelectBlockFrom  , new bCell(iColumnOpenCount  , uRowNo, uRecNo), (object)null);

				symAction = symbolFrom;
			}
			else if ((iFlags & 1024u) != 0u) // select row from start to end
			{
				if (oSelectBlockFrom == null)
				{
					oSelectBlockFrom = new bCell(1, uRowNo, uRecNo);
				}
				else
				{
					// This changes the existing anchor object in place. symAction stays unset, so
					// the final bookkeeping leaves both anchors as set here.
					oSelectBlockFrom.Column = 1;
				}

				this.SelectionSet(symbolBlock, oSelectBlockFrom  , new bCell(iColumnOpenCount  , uRowNo, uRecNo), oSelectBlockTo  );

				oSelectBlockTo = new bCell(iColumnOpenCount  , uRowNo, uRecNo);
			}
			else if (symSelectMode == symbolSimple)
			{
				// When no bit is given, simple mode replaces any selection with the one cell.
				this.SelectionRemove(symbolAll);

				if (symCurrentMode == symbolNone) // no selection
				{
					symAction = symbolClear;
				}
				else if (symCurrentMode == symbolFirstCell && iColumn != 1) // full cell selection -> first cell only selection
				{  
					symAction = symbolClear;
				}
				else
				{
					if (iColumn > 0 || symCurrentMode == symbolLine)
					{
						if (!lSelected || (this.iFlags & 4096u) != 0u)
							{
							this.SelectionSet(symbolSingle, iColumn, uRowNo, uRecNo);
						}
					}

					symAction = symbolSet; 
				}
			}

			// Anchor bookkeeping: CLEAR drops both anchors, and SET makes the cell the anchor with
			// no end.
			if (symAction == symbolClear)
			{
				oSelectBlockFrom = oSelectBlockTo = null;
			}
			else if (symAction == symbolSet)
			{
				oSelectBlockFrom = new bCell(iColumn           , uRowNo, uRecNo);
				oSelectBlockTo   = null;
			}
			else if (symAction == symbolFrom)
			{
				// FROM replaces the anchor only when the row, record or column differ, and it
				// always drops the block end.
				if (oSelectBlockFrom == null)
				{
					oSelectBlockFrom = new bCell(iColumn           , uRowNo, uRecNo);
				}
				else if (uRowNo != oSelectBlockFrom.Row || uRecNo != oSelectBlockFrom.RecNo)
				{
					oSelectBlockFrom = new bCell(iColumn          , uRowNo, uRecNo);
				}
				else if (iColumn           != oSelectBlockFrom.Column)
				{
					oSelectBlockFrom = new bCell(iColumn          , uRowNo, uRecNo);
				}
				oSelectBlockTo = null;
			}
			else if (symAction == symbolTo)
			{
				// TO keeps the anchor and records the cell as the block end.
				oSelectBlockTo = new bCell(iColumn          , uRowNo, uRecNo);
			} 

			if (!(oCollection == null))
			{
				// Code 16 passes the call's arguments, with the row number resolved here, to the
				// linked collection.
				oCollection.Synchronize(16u, this, new __Array(new __Usual[] { iFlags, iColumn, uRowNo, uRecNo }));
			}
			return true;
		}


		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual int SelectionFirstColumn( params __Usual[] a)
		{

			// The column cursor is reset to 0, so SelectionNextColumn starts from the first
			// column.
			iSelectQueryColumn = 0;
		 
			return this.SelectionNextColumn();
		}


		/// <summary>
		/// The optional options come in a[0]. With no selection the method returns 0. Otherwise it
		/// returns the first selected record and stores the record after it in
		/// uSelectQueryNextRecNo.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iOptions" })]
		public virtual __Usual SelectionFirstRow( params __Usual[] a)
		{

			int iActualPCount;
			__Usual iOptions;
			__Usual iReturn;

			__Usual uCurrentRecNo;
			__Array aSelectBlock;
			bool lOldDeleted;
			bRecordGroupItem oItem;
			iActualPCount = (a == null) ? 0 : a.Length;
			iOptions = (iActualPCount < 1) ? __Usual._NIL : a[0];

			try
			{
				if (!XSharp.RT.Functions.IsNumeric(iOptions))
				{
					// An options value that is not numeric is treated as 0.
					iOptions = 0u;
				}

				iReturn   = 0;

				if (iSelectCount  > 0)
				{
					// The result of the select condition check is cached for the row walk.
					lSelectQueryCondition = this.ExistSelectConditions(4u);

					iSelectQueryBlock = 1;

					// The walk starts at block 1, taking its record number from aiSelect.
					uSelectQueryRecNo = aiSelect[iSelectQueryBlock - 1, 1];
				
					iSelectQueryColumn = 0;

					iReturn = uSelectQueryRecNo;

					if (iReturn  > 0)
					{
						BeginSequence();
						aSelectBlock = this.RecordSave();
						// The deleted setting is taken from the block's own entry. The old value
						// is restored before the position is restored.
						lOldDeleted = XSharp.Core.Functions.SetDeleted(aiSelect[iSelectQueryBlock - 1, 4]);

						if (iReturn != XSharp.RT.Functions.IVarGet(oServer, "RecNo"))
						{
							XSharp.RT.Functions.Send(oServer, "Goto", iReturn);
						}

						// Without record groups, or when options bit 1 is clear, the next record
						// is a plain one-record skip.
						if (!(ExistRecordGroups()) || ((uint)iOptions & 1u) == 0u)
						{
							XSharp.RT.Functions.Send(oServer, "Skip", 1);
						
							uSelectQueryNextRecNo = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
						}
						else
						{
							uCurrentRecNo = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
							this.__Skip(1);

							if (ExistRecordGroupHeaders())
							{
								// Records whose group parent is closed are skipped. The loop stops
								// when RecNo no longer changes, as at EoF, or when an open or
								// groupless record is reached.
								while (XSharp.RT.Functions.IVarGet(oServer, "RecNo") != uCurrentRecNo) // distinguish EoF and no record issues
								{
									oItem = oRecordGroup.ItemList.ItemFromRecNo(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), 1u);

									if (XSharp.RT.Functions.Empty(oItem))
									{
										oItem = oRecordGroup.Eval(0xF0000000u);
									}
									if (XSharp.RT.Functions.Empty(oItem) || oItem.IsParentOpen(true))
									{
										break;
									}
									else
									{
										uCurrentRecNo = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
										this.__Skip(1);
									}
								
								}
							}

							uSelectQueryNextRecNo = XSharp.RT.Functions.IVarGet(oServer, "RecNo");

							oItem = oRecordGroup.ItemList.ItemFromRecNo(iReturn, 1u);

							if (XSharp.RT.Functions.Empty(oItem))
							{
								oItem = oRecordGroup.Eval(0xF0000000u);
							}
							// If the first record itself lies in a closed group, SelectionNextRow
							// moves on to the next visible selected row.
							if (!XSharp.RT.Functions.Empty(oItem) && oItem.IsParentOpen(true) == false)
							{
								iReturn = this.SelectionNextRow(iOptions);
							}
						}
						XSharp.Core.Functions.SetDeleted(lOldDeleted);
						this.RecordRestore(aSelectBlock);
						EndSequence();
					}
				} 
			
				return iReturn;
			}
			finally
			{
				// The normalized options are written back to a[0], so a value passed by reference
				// sees the default of 0.
				if (iActualPCount  >= 1)
				{
					a[0] = iOptions;
				}
			}
		}
	}
}
