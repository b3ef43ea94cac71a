/*
 * Works out which record should be the first one shown in the browser so that the current record
 * lands at a chosen row or height. It walks backwards through the server's records and restores
 * the server position afterwards. It also closes or restarts the in-place cell editor when the
 * owner window is hidden or shown, and forwards Paste to the active edit cell. A name-value
 * property store is created on first write, and lookups fall back to defaults.
 */
using System;

using XSharp;
using static XSharp.RT.Functions;

namespace solreTor.bBrowser
{
	public unsafe partial class bBrowser{
		/// <summary>
		/// Bit 1 of iOptions keeps the current record at its present visible row instead of the
		/// last-but-one row. Bit 2 halves the usable height so the record sits near the middle.
		/// Non-numeric options count as 0. The server is walked backwards and then restored, so
		/// only uFirstRecNo and uFirstRow change.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iOptions" })]
		public virtual __Usual OptimizeFirstVisibleRecord(params __Usual[] args)
		{
			int       iWhich                       = 0;
			int       iRealWhich                   = 0;
			int       i                            = 0;
			int       i1                           = 0;
			int       iHeight                      = 0;
			int       iGroupRowHeight              = 0;
			__Usual   uRecord                      = __Usual._NIL;
			__Usual   uOptionList                  = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Array   a_Position                   = null;
			__Usual   uRecNo                       = __Usual._NIL;
			__Usual   uSkipRecNo                   = __Usual._NIL;
			bRecordGroupItem oItem                 = null;
			bRecordGroupItem oPrevItem             = null;

			if (!IsNumeric(uOptionList))
			{
				uOptionList = 0u;
			}

			BeginSequence();

			// The position is restored at the end, so every __Skip and Goto below serves only to
			// find the first record.
			a_Position = RecordSave();

			uRecNo = IVarGet(oServer, "RecNo");

			// When the current record already equals uTopRecNo, nothing is skipped and it becomes
			// the first visible record.
			if (__Usual.__InexactNotEquals(uRecNo, uTopRecNo))
			{
				if (((uint)uOptionList & 1u) == 0u)
				{
					iRealWhich = iRowVisible - 1;
				}
				else
				{
					iWhich = (int)GetVisiblePosFromRecNo(uRecNo);
					// A result of 0 means the record is not among the visible rows, so the default
					// last-but-one row is used. Example: iRowVisible 10 and iWhich 3 give
					// iRealWhich 3.
					if (iWhich == 0)
					{
						iRealWhich = iRowVisible - 1;
					}
					else
					{
						iRealWhich = (int)Min(iRowVisible - 1, iWhich);
					}
				}

				if (ExistRecordGroups() && ExistRecordGroupHeaders())
				{
					if (((uint)uOptionList & 2u) == 0u)
					{
						iHeight = (int)(srcDataArea.bottom - srcDataArea.top);
					}
					else
					{
						iHeight = (int)(srcDataArea.bottom - srcDataArea.top) / 2;
					}

					oPrevItem = null;
					// When no item maps to the record and the record lies inside the server's
					// range, an item is taken from oRecordGroup.Eval instead.
					oItem = oRecordGroup.ItemList.ItemFromRecNo(uRecNo, 1);
					if (oItem == null)
					{
						if (uRecNo > 0 && uRecNo < uEoFRecNo)
						{
							oItem = oRecordGroup.Eval(4026531840u);
						}
					}
					// A record inside a collapsed group is not drawn. The walk climbs to the
					// nearest ancestor whose parents are open, moves there through Goto and
					// rereads the record number.
					if (!Empty((__Usual) oItem) && !oItem.IsParentOpen(true))
					{
						while (!oItem.IsParentOpen(true))
						{
							oItem = (bRecordGroupItem)oItem.Parent;
						}
						oItem = (bRecordGroupItem)__Usual.ToObject(oRecordGroup.Goto(2u, uRecNo, oItem.LevelNo));
						uRecNo = IVarGet(oServer, "RecNo");
					}
					if (!Empty((__Usual) oItem) && oItem.IsParentOpen(true))
					{
						// The current row and the header rows of all enclosing levels are
						// subtracted first. A level without a header, or with GroupRowHeight -1,
						// uses iRowHeight.
						iHeight -= (int)GetRowHeight();

						if (oItem.LevelNo > 1)
						{
							for (i = 1; i <= oItem.LevelNo - 1; ++i)
							{
								bRecordGroupLevel oItemLevel =
									(bRecordGroupLevel)
									oRecordGroup.LevelList.Get(i);
								if (Empty((__Usual) oItemLevel.GroupHeader))
								{
									iGroupRowHeight = this.iRowHeight;
								}
								else
								{
									iGroupRowHeight = oItemLevel.GroupRowHeight;
									if (iGroupRowHeight == -1)
									{
										iGroupRowHeight = this.iRowHeight;
									}
								}
								iHeight -= iGroupRowHeight;
							}
						}
					}
					uRecord = 0;
					uSkipRecNo = uRecNo;
					// Each backward step subtracts the row's height when its parents are open. It
					// also subtracts a group header height when the previous item is not in that
					// parent's item list, meaning a group boundary was crossed. An unchanged
					// record number after the skip means the start of the data was reached.
					while (iRealWhich > 1 && iHeight > 0)
					{
						uRecord = uSkipRecNo;
						oPrevItem = oItem;
						__Skip(-1);
						uSkipRecNo = IVarGet(oServer, "RecNo");
						if (__Usual.__InexactEquals(uRecord, uSkipRecNo))
						{
							break;
						}

						oItem = oRecordGroup.ItemList.ItemFromRecNo(uSkipRecNo, 1);
						if (oItem == null)
						{
							if (uSkipRecNo > 0 && uSkipRecNo < uEoFRecNo)
							{
								oItem = oRecordGroup.Eval(4026531840u);
							}
						}

						if (oItem.IsParentOpen(true))
						{
							iHeight -= (int)GetRowHeight();
							--iRealWhich;
						}
						for (i1 = 1; i1 <= oItem.LevelNo - 1; ++i1)
						{
							bRecordGroupItem oParent = oItem.GetParent(i1);
							bRecordGroupLevel oItemLevel =
								(bRecordGroupLevel)
								oRecordGroup.LevelList.Get(i1);
							if (!Empty((__Usual) oItemLevel.GroupHeader))
							{
								if (!(bool)oParent.ItemList.Exist(
									(__Usual) oPrevItem, 1u))
								{
									oItemLevel = oParent.Level;
									if (Empty((__Usual) oItemLevel.GroupHeader))
									{
										iGroupRowHeight = this.iRowHeight;
									}
									else
									{
										iGroupRowHeight = oItemLevel.GroupRowHeight;
										if (iGroupRowHeight == -1)
										{
											iGroupRowHeight = this.iRowHeight;
										}
									}
									iHeight -= iGroupRowHeight;
									--iRealWhich;
								}
								if (!oParent.IsOpen())
								{
									break;
								}
							}
						}
					}
					// If the loop ended without hitting the start, the server returns to the
					// record held before the last skip, which drops the overshooting row. If the
					// start was hit but the height went negative, it moves one record forward
					// instead.
					if (uRecord > 0 && __Usual.__InexactNotEquals(uRecord, uSkipRecNo))
					{
						Send(oServer, "Goto", uRecord);
					}
					else if (iHeight < 0 && __Usual.__InexactNotEquals(IVarGet(oServer, "RecNo"), uRecNo))
					{
						__Skip(1);
					}
				}
				else if (ExistRowsWithVariableHeight())
				{
					if (((uint)uOptionList & 2u) == 0u)
					{
						// This is the height left after the current row; bit 2 halves it.
						iHeight = (int)(srcDataArea.bottom - srcDataArea.top - GetRowHeight());
					}
					else
					{
						iHeight = (int)((srcDataArea.bottom - srcDataArea.top - GetRowHeight()) / 2);
					}

					// Each step takes off the height of the row reached. The loop stops at the
					// start of the data or when the height or the row count runs out.
					for (;
                    iRealWhich > 1 && iHeight > 0;
                        iHeight -= (int) GetRowHeight(), --iRealWhich)
					{
						uRecord = IVarGet(oServer, "RecNo");
						__Skip(-1);
						if (__Usual.__InexactEquals(uRecord, IVarGet(oServer, "RecNo")))
						{
							break;
						}
					}
					// A negative height means the last row reached does not fit, so the walk steps
					// forward one record unless it is back on the original one.
					if (iHeight < 0 && __Usual.__InexactNotEquals(IVarGet(oServer, "RecNo"), uRecNo))
					{
						__Skip(1);
					}
				}
				else if (iWhich == 0)
				{
					if (((uint)uOptionList & 2u) == 0u)
					{
						iHeight = (int)(srcDataArea.bottom - srcDataArea.top - GetRowHeight());
					}
					else
					{
						iHeight = (int)((srcDataArea.bottom - srcDataArea.top - GetRowHeight()) / 2);
					}
					// With fixed rows the step count comes from the height. Example: a data area
					// of 200 and iRowHeight 20 give 180 and 9 steps back; with bit 2 they give 90
					// and 4 steps.
					iRealWhich = iHeight / iRowHeight;
					for (;
                    iRealWhich > 0 && iHeight > 0;
                        iHeight -= iRowHeight, --iRealWhich)
					{
						uRecord = IVarGet(oServer, "RecNo");
						__Skip(-1);
						if (__Usual.__InexactEquals(uRecord, IVarGet(oServer, "RecNo")))
						{
							break;
						}
					}
					if (iHeight < 0 && __Usual.__InexactNotEquals(IVarGet(oServer, "RecNo"), uRecNo))
					{
						__Skip(1);
					}
				}
				else
				{
					// The record is visible at row iWhich, so skipping back iRealWhich - 1 records
					// keeps it at that row. For example, iWhich 3 skips two records.
					iRealWhich = (int)Min(iRowVisible - 1, iWhich);
					for (;
                    iRealWhich > 1;
                        --iRealWhich)
					{
						uRecord = IVarGet(oServer, "RecNo");
						__Skip(-1);
						if (__Usual.__InexactEquals(uRecord, IVarGet(oServer, "RecNo")))
						{
							break;
						}
					}
				}
			}

			// These are read before RecordRestore, so they hold the computed first record, not the
			// restored position.
			uFirstRecNo = IVarGet(oServer, "RecNo");
			uFirstRow = GetFirstVisibleRow();

			RecordRestore(a_Position);
			EndSequence();
			return true;
		}

		/// <summary>
		/// On hide, a running edit is closed, or cancelled if closing fails. On show, editing
		/// restarts when this control has focus and the current cell is editable. lInProcess is set
		/// around both paths and then put back to its earlier value. The handler returns NIL for
		/// every message.
		/// </summary>
		public virtual __Usual OwnerEventHandler(VO.Event oEvent)
		{
			bool lSavedInProcess = false;
			switch (oEvent.uMsg)
			{
				case 24: // WM_SHOWWINDOW
				{
					if (oEvent.wParam == 0)
					{
						if (InEdit())
						{
							lSavedInProcess = lInProcess;
							lInProcess = true;
							if (!(bool)EditClose())
							{
								EditCancel();
							}
							lInProcess = lSavedInProcess;
						}
					}
					else
					{
						if (!InEdit() && (nint)VOWin32APILibrary.Functions.GetFocus() == (nint)Handle())
						{
							if (Editable && (bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, 2147483648u, false))
							{
								lSavedInProcess = lInProcess;
								lInProcess = true;
								Edit();
								lInProcess = lSavedInProcess;
							}
						}
					}
					break;
				}
			}
			return __Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual Paste(params __Usual[] args)
		{

			// Does nothing outside edit mode or when the edit cell has no Paste method, and
			// returns the browser either way.
			if ((bool)InEdit())
			{
				if (IsMethod(oEditSpec.EditCell, "Paste"))
				{
					Send(oEditSpec.EditCell, "Paste");
				}
			}
			return this;
		}

		/// <summary>
		/// Without a property store nothing can be deleted, so this returns false.
		/// </summary>
		public virtual bool PropertyDelete(XSharp.__Symbol symProperty)
		{
			bool lDelete = false;
			if (onaProperty != null)
			{
				lDelete = (bool)onaProperty.Delete(symProperty);
			}
			return lDelete;
		}

		public virtual __Usual PropertyExist(__Symbol symProperty)
		{
			bool lExist = false;
			if (onaProperty != null)
			{
				lExist = (bool)onaProperty.Exist(symProperty);
			}
			return lExist;
		}

		/// <summary>
		/// A missing store or a stored NIL yields uDefault when one is given. For VIEWLOGICVALUES,
		/// if the result is still not an array, a two-entry list is built pairing a display letter
		/// with true and false, with the letters chosen by iLanguageID.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "symProperty", "uDefault" })]
		public virtual __Usual PropertyGet(params __Usual[] args)
		{
			int iCount = args != null ? args.Length : 0;
			__Usual symProperty = iCount >= 1 ? args[0] : __Usual._NIL;
			__Usual uDefault     = iCount >= 2 ? args[1] : __Usual._NIL;
			__Usual uRetVal 	= __Usual._NIL;

			if (onaProperty != null)
			{
				uRetVal = (__Usual)onaProperty.Get(symProperty);
			}

			if (IsNil(uRetVal) && ! IsNil(uDefault))
			{
				uRetVal = uDefault;
			}

			if (__Usual.__InexactEquals(symProperty, String2Symbol("VIEWLOGICVALUES")) && ! IsArray(uRetVal))
			{
				if (iLanguageID==7)
				{
					uRetVal = new __Array{new __Array{"J",true},new __Array{"N",false}};
				}
				else
				{
					uRetVal = new __Array{new __Array{"Y",true},new __Array{"N",false}};
				}
			}
			return uRetVal;
		}

		/// <summary>
		/// The store is created on the first put, so Get, Exist and Delete see nothing until then.
		/// </summary>
		public virtual bool PropertyPut(__Symbol symProperty, __Usual uProperty)
		{
			if (onaProperty == null)
			{
				onaProperty = new bNameArray();
			}

			return (bool)onaProperty.Put(symProperty, uProperty);
		}
	}
}
