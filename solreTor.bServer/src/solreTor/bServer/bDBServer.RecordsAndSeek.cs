/*
 * Keeps per-record bookkeeping for a DbServer subclass in the auRecord array, and wraps saving,
 * restoring, seeking and index changes around it. RecordInfo uses these slots: a logic flag in
 * slot 0, a list of {recno, values} pairs in slot 1, a list of {recno, count} counters in slot 2,
 * a list of record numbers in slot 3, a logic value in slot 4, and slot 5. RecordSave builds a
 * snapshot and raises the counter for the current record; RecordRestore and RecordRelease take
 * that snapshot back and lower the counter. Seek, SetIndex and SetOrder go through the
 * record-filter routines when aiRecordFilter is set, and otherwise through the base class or
 * oSelection.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static solsaVex.Functions;

namespace solreTor.bServer
{
	public partial class bDBServer : DbServer
	{
		[ClipperCallingConvention(new string[] { "kInfoType", "iRecNo", "uValueNew" })]
		public override __Usual RecordInfo(params __Usual[] args)
		{
			__Usual result = default;
			// AScan results are 1-based, and 0 means not found, so every array access below uses z
			// - 1.
			uint z = 0;
			int argCount = args != null ? args.Length : 0;
			__Usual iInfoType = argCount >= 1 ? args[0] : __Usual._NIL;
			__Usual iRecNo = argCount >= 2 ? args[1] : __Usual._NIL;
			__Usual uValueNew = argCount >= 3 ? args[2] : __Usual._NIL;
			try
			{
				// Returns the slot 0 flag. Setting it to false also empties the slot 1 list.
				if ((iInfoType == 6001))
				{
					result = auRecord[0];
					if (IsLogic(uValueNew))
					{
						auRecord[0] = uValueNew;
						if (!(__Usual)uValueNew)
						{
							auRecord[1] = new __Array();
						}
					}
				}
				else if ((iInfoType == 6002))
				{
					// The slot 1 lookup returns the values array stored for the record, or a null
					// array if there is none. For example, with slot 1 = {{5, a}, {9, b}} and
					// iRecNo 9, z is 2 and the result is b.
					result = (__Array)null;
					if (!Empty(auRecord[1]))
					{
						if (IsNil(iRecNo))
						{
							iRecNo = RecNo;
						}
						z = AScan((__Array)auRecord[1], (object)new CodeBlock(new Mapper<__Usual, __Usual>(auBuffer => auBuffer[0] == iRecNo), " {|auRecord| auRecord[DBR_BUFFEREDDATA_RECNO]=iRecNo}"));
						if ((z != 0))
						{
							result = auRecord[1, (int)(z - 1), 1];
						}
					}
					// Passing true asks for an entry. If one already exists, uValueNew becomes
					// NIL, so nothing is written and the existing array is returned. Otherwise a
					// new array with FCount elements is created, returned and stored by the branch
					// below.
					if (IsLogic(uValueNew) && (bool)uValueNew)
					{
						if (result != (__Usual)(__Array)null)
						{
							uValueNew = __Usual._NIL;
						}
						else
						{
							uValueNew = ArrayCreate((uint)FCount);
							result = uValueNew;
						}
					}
					if (IsArray(uValueNew))
					{
						if (!Empty(uValueNew))
						{
							if ((z != 0))
							{
								auRecord[1, (int)(z - 1), 1] = uValueNew;
							}
							else
							{
								if (IsNil(iRecNo))
								{
									iRecNo = RecNo;
								}
								AAdd((__Array)auRecord[1], new __Array(new __Usual[] { iRecNo, uValueNew }));
							}
						}
						else if (Empty(uValueNew) && (z != 0))
						{
							ADel((__Array)auRecord[1], z);
							ASize((__Array)auRecord[1], (ALen((__Array)auRecord[1]) - 1));
						}
					}
				}
				else if ((iInfoType == 6004))
				{
					// Returns whether the record has a counter in slot 2. Passing true adds 1 and
					// passing false subtracts 1. For example, two saves give a count of 2, and one
					// release leaves 1, which still reports true.
					result = false;
					if (!Empty(auRecord[2]))
					{
						if (IsNil(iRecNo))
						{
							iRecNo = RecNo;
						}
						z = AScan((__Array)auRecord[2], (object)new CodeBlock(new Mapper<__Usual, __Usual>(auInfo => auInfo[0] == iRecNo), " {|auInfo| auInfo[DBR_SAVED_RECNO]=iRecNo}"));
						if ((z != 0))
						{
							result = true;
						}
					}
					if (IsLogic(uValueNew))
					{
						if ((bool)uValueNew)
						{
							if ((z != 0))
							{
								auRecord[2, (int)(z - 1), 1] = (auRecord[2, (int)(z - 1), 1] + 1);
							}
							else
							{
								if (IsNil(iRecNo))
								{
									iRecNo = RecNo;
								}
								AAdd((__Array)auRecord[2], new __Array(new __Usual[] { iRecNo, 1 }));
							}
						}
						else if (!(bool)uValueNew && (z != 0))
						{
							auRecord[2, (int)(z - 1), 1] = (auRecord[2, (int)(z - 1), 1] - 1);
							// The pair is removed once the count reaches zero, so finding a pair
							// always means the count is at least 1.
							if (auRecord[2, (int)(z - 1), 1] <= 0)
							{
								ADel((__Array)auRecord[2], z);
								ASize((__Array)auRecord[2], (ALen((__Array)auRecord[2]) - 1));
							}
						}
					}
				}
				else if ((iInfoType == 6003))
				{
					// When the slot 0 flag is empty, slot 4 is read and optionally set. Otherwise
					// the result is true only if the record's stored values hold at least one
					// non-NIL element.
					result = false;
					if (Empty(auRecord[0]))
					{
						result = auRecord[4];
						if (IsLogic(uValueNew))
						{
							auRecord[4] = uValueNew;
						}
					}
					else if (!Empty(auRecord[1]))
					{
						if (IsNil(iRecNo))
						{
							iRecNo = RecNo;
						}
						z = AScan((__Array)auRecord[1], (object)new CodeBlock(new Mapper<__Usual, __Usual>(auBuffer => auBuffer[0] == iRecNo), " {|auRecord| auRecord[DBR_BUFFEREDDATA_RECNO]=iRecNo}"));
						if ((z != 0))
						{
							if (AScan((__Array)auRecord[1, (int)(z - 1), 1], (object)new CodeBlock(new Mapper<__Usual, __Usual>(uValue => uValue != __Usual._NIL), " {|uValue| uValue<>NIL}")) != 0)
							{
								result = true;
							}
						}
					}
				}
				else if ((iInfoType == 6005))
				{
					// Slot 3 is a list of record numbers without duplicates. True adds the record
					// only if it is not already there, and false removes it.
					result = false;
					if (!Empty(auRecord[3]))
					{
						if (IsNil(iRecNo))
						{
							iRecNo = RecNo;
						}
						z = AScan((__Array)auRecord[3], iRecNo);
						if ((z != 0))
						{
							result = true;
						}
					}
					if (IsLogic(uValueNew))
					{
						if ((bool)uValueNew && (z == 0))
						{
							if (IsNil(iRecNo))
							{
								iRecNo = RecNo;
							}
							AAdd((__Array)auRecord[3], iRecNo);
						}
						else if (!(bool)uValueNew && (z != 0))
						{
							ADel((__Array)auRecord[3], z);
							ASize((__Array)auRecord[3], (ALen((__Array)auRecord[3]) - 1));
						}
					}
				}
				else if ((iInfoType == 6006))
				{
					// Gives true only when the slot 0 flag is set and the record appears both in
					// slot 3 and in the slot 1 list.
					result = false;
					if (auRecord[0])
					{
						if (!Empty(auRecord[3]) && !Empty(auRecord[1]))
						{
							if (IsNil(iRecNo))
							{
								iRecNo = RecNo;
							}
							if (AScan((__Array)auRecord[3], iRecNo) != 0)
							{
								if (AScan((__Array)auRecord[1], (object)new CodeBlock(new Mapper<__Usual, __Usual>(auBuffer => auBuffer[0] == iRecNo), " {|auRecord| auRecord[DBR_BUFFEREDDATA_RECNO]=iRecNo}")) != 0)
								{
									result = true;
								}
							}
						}
					}
				}
				else if ((iInfoType == 6007))
				{
					// Counts how many record numbers in slot 3 also have a slot 1 entry. For
					// example, slot 3 = {2, 7} with only 7 present in slot 1 gives 1.
					result = 0;
					if (auRecord[0])
					{
						if (!Empty(auRecord[3]) && !Empty(auRecord[1]))
						{
							var count = ALen((__Array)auRecord[3]);
							for (z = 1; z <= count; z++)
							{
								iRecNo = auRecord[3, (int)(z - 1)];
								if (AScan((__Array)auRecord[1], (object)new CodeBlock(new Mapper<__Usual, __Usual>(auBuffer => auBuffer[0] == iRecNo), " {|auRecord| auRecord[DBR_BUFFEREDDATA_RECNO]=iRecNo}")) != 0)
								{
									result += 1;
								}
							}
						}
					}
				}
				else if ((iInfoType == 16008))
				{
					// Slot 0 is created as false only when auRecord does not exist yet, so a reset
					// keeps an existing flag and clears slots 1 to 5.
					if (auRecord is null)
					{
						auRecord = ArrayCreate((uint)6);
						auRecord[0] = false;
					}
					auRecord[1] = new __Array();
					auRecord[2] = new __Array();
					auRecord[3] = new __Array();
					auRecord[4] = false;
					auRecord[5] = __Usual._NIL;
				}
				else
				{
					result = base.RecordInfo(iInfoType, iRecNo, uValueNew);
				}
				return result;
			}
			finally
			{
				// Writes the possibly replaced record number and value back into args. When a NIL
				// record number was replaced by RecNo, the caller can see that after the call.
				if (argCount >= 2)
				{
					args[1] = iRecNo;
					if (argCount >= 3)
					{
						args[2] = uValueNew;
					}
				}
			}
		}

		[ClipperCallingConvention(new string[] { "uRecord" })]
		public virtual __Usual RecordRelease(params __Usual[] args)
		{
			__Usual uRecord = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			// Element 1 of the snapshot is {RecNo, BoF, EoF}, so this lowers the counter that
			// RecordSave raised for that record.
			RecordInfo(6004, uRecord[0, 0], false);
			uint i;
			var count = ALen((__Array)uRecord);
			// Starts at 2 to skip the header. Each later element is {child server, child state},
			// and the release is passed on only to children that are in use and have
			// RecordRelease.
			for (i = 2; i <= count; i++)
			{
				if ((bool)IVarGet(__Usual.ToObject(uRecord[(int)i - 1, 0]), "Used"))
				{
					if (IsMethod(__Usual.ToObject(uRecord[(int)i - 1, 0]), (string)SymbolTable._recordrelease))
					{
						__InternalSend(uRecord[(int)i - 1, 0], "RecordRelease", new __Usual[] { uRecord[(int)i - 1, 1] });
					}
				}
			}
			return true;
		}

		[ClipperCallingConvention(new string[] { "uRecord" })]
		public virtual __Usual RecordRestore(params __Usual[] args)
		{
			__Usual uRecord = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			// Notifications are suspended here and resumed at the end on both the success and the
			// failure path.
			SuspendNotification();
			// GoTo is skipped when the position and both BoF and EoF already match the snapshot.
			bool result = (RecNo == uRecord[0, 0]) && (BoF == uRecord[0, 1]) && (EoF == uRecord[0, 2]) ? true : (bool)GoTo(uRecord[0, 0]);
			if (result)
			{
				// Recreates a saved BoF state by skipping back. If the skip landed on a different
				// record, GoTo returns to the saved one.
				if ((bool)uRecord[0, 1] && (bool)!BoF)
				{
					Skip(-1);
					if (RecNo != uRecord[0, 0])
					{
						GoTo(uRecord[0, 0]);
					}
				}
				RecordInfo(6004, uRecord[0, 0], false);
				uint i;
				var count = ALen((__Array)uRecord);
				for (i = 2; i <= count; i++)
				{
					if ((bool)IVarGet(__Usual.ToObject(uRecord[(int)i - 1, 0]), "Used"))
					{
						if (IsMethod(__Usual.ToObject(uRecord[(int)i - 1, 0]), (string)SymbolTable._recordrestore))
						{
							__InternalSend(uRecord[(int)i - 1, 0], "RecordRestore", new __Usual[] { uRecord[(int)i - 1, 1] });
						}
						else
						{
							// A child without RecordRestore is given its saved record number
							// directly, with its own notifications suspended around the move.
							__InternalSend(uRecord[(int)i - 1, 0], "SuspendNotification", new __Usual[0]);
							__InternalSend(uRecord[(int)i - 1, 0], "Goto", new __Usual[] { uRecord[(int)i - 1, 1] });
							__InternalSend(uRecord[(int)i - 1, 0], "ResetNotification", new __Usual[0]);
						}
					}
				}
			}
			ResetNotification();
			return result;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual RecordSave(params __Usual[] args)
		{
			// Every save raises the counter for the current record, so each snapshot should be
			// passed to RecordRelease or RecordRestore to bring the counter back down.
			RecordInfo(6004, __Usual._NIL, true);
			__Array uRecord = new __Array(new __Usual[] { new __Array(new __Usual[] { RecNo, BoF, EoF }) });
			__Array children = (__Array)Children;
			uint i;
			var count = ALen(children);
			for (i = 1; i <= count; i++)
			{
				// A child that has RecordSave stores a nested snapshot, which RecordRestore hands
				// back to it. Any other child stores only its RecNo.
				if (IsMethod(__Usual.ToObject(children[(int)i - 1]), (string)SymbolTable._recordsave))
				{
					AAdd(uRecord, new __Array(new __Usual[] { children[(int)i - 1], __InternalSend(children[(int)i - 1], "RecordSave", new __Usual[0]) }));
				}
				else
				{
					AAdd(uRecord, new __Array(new __Usual[] { children[(int)i - 1], IVarGet(__Usual.ToObject(children[(int)i - 1]), "RecNo") }));
				}
			}
			return uRecord;
		}

		[ClipperCallingConvention(new string[] { })]
		public override __Usual Refresh(params __Usual[] args)
		{
			// If the slot 0 flag is false, slot 4 is cleared. Otherwise a null array is passed for
			// the current record's slot 1 entry. Both happen before the base refresh.
			if (!RecordInfo(6001))
			{
				RecordInfo(6003, __Usual._NIL, false);
			}
			else
			{
				RecordInfo(6002, __Usual._NIL, (__Array)null);
			}
			return base.Refresh();
		}

		[ClipperCallingConvention(new string[] { })]
		public override __Usual ResetNotification(params __Usual[] args)
		{
			if (lRelationsActive)
			{
				// Relation children are resumed before this server itself.
				AEval(aRelationChildren,
				new CodeBlock(new Mapper<__Usual, __Usual>(
					oServer => __InternalSend(oServer, "ResetNotification", new __Usual[0])), " {|oServer| oServer:ResetNotification()}"));
			}
			base.ResetNotification();
			return siSuspendNotification;
		}

		[ClipperCallingConvention(new string[] { "uSearch", "lSoftSeek", "lLast" })]
		public override __Usual Seek(params __Usual[] args)
		{
			int argCount = args != null ? args.Length : 0;
			__Usual uSearch = argCount >= 1 ? args[0] : __Usual._NIL;
			__Usual lSoftSeek = argCount >= 2 ? args[1] : __Usual._NIL;
			__Usual lLast = argCount >= 3 ? args[2] : __Usual._NIL;
			bool result = default;
			try
			{
				// The filter path replaces a soft-seek or last argument that is not logic, while
				// the oSelection path below replaces only NIL values.
				lErrorFlag = false;
				if (aiRecordFilter != null)
				{
					if ((bool)Notify(2))
					{
						if (!IsLogic(lSoftSeek))
						{
							lSoftSeek = XSharp.Core.Functions.SetSoftSeek();
						}
						if (!IsLogic(lLast))
						{
							lLast = false;
						}
						// Stores the position before the seek for RecordFilterSeek. Notify(3) then
						// follows whatever that seek returns.
						iRecordFilterLastRecNo = (int)RecNo;
						result = (bool)RecordFilterSeek(uSearch, lSoftSeek, lLast, false, true);
						Notify(3);
					}
				}
				else if (oSelection is null)
				{
					result = (bool)base.Seek(uSearch, lSoftSeek, lLast);
				}
				else if ((bool)Notify(2))
				{
					uint dbSelect;
					// Saves the currently selected work area and selects this server's area, and
					// bdbRestoreSelect puts the saved one back afterwards.
					VoDbSelect((uint)wWorkArea, out dbSelect);
					if (IsNil(uSearch))
					{
						uSearch = "";
					}
					if (IsNil(lSoftSeek))
					{
						lSoftSeek = XSharp.Core.Functions.SetSoftSeek();
					}
					if (IsNil(lLast))
					{
						lLast = false;
					}
					// result is only set from VoDbFound when VoDbSeek itself succeeds, so a failed
					// seek gives false.
					if ((bool)VoDbSeek(uSearch, (bool)lSoftSeek, (bool)lLast))
					{
						result = VoDbFound();
					}
					oSelection.Update(true, false);
					// On status -2 the record pointer is moved past the last record, the selection
					// is updated again, and the seek is reported as not found.
					if ((int)oSelection.Status == -2)
					{
						VoDbGoBottom();
						VoDbSkip(1);
						oSelection.Update(true, false);
						result = false;
					}
					if (!__ProcessConcurrency(false))
					{
						result = false;
					}
					bdbRestoreSelect(dbSelect);
					// On this path Notify(3) is sent only when the seek found a record.
					if ((bool)result)
					{
						Notify(3);
					}
				}
				return result;
			}
			finally
			{
				// Writes the defaulted search arguments back into args so the caller can see them.
				if (argCount >= 1)
				{
					args[0] = uSearch;
					if (argCount >= 2)
					{
						args[1] = lSoftSeek;
						if (argCount >= 3)
							args[2] = lLast;
					}
				}
			}
		}

		[ClipperCallingConvention(new string[] { "uIndexFileName" })]
		public override __Usual SetIndex(params __Usual[] args)
		{
			__Usual uIndexFileName = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			bool result = default;
			// Without a record filter the base class handles the index. If Notify(2) is false, the
			// method returns false and nothing is changed.
			if (aiRecordFilter is null)
			{
				result = (bool)base.SetIndex(uIndexFileName);
			}
			else if ((bool)Notify(2))
			{
				iRecordFilterLastRecNo = (int)RecNo;
				result = (bool)RecordFilterSetIndex(uIndexFileName, false, true);
				if (result)
				{
					Notify(10);
				}
			}
			return result;
		}

		[ClipperCallingConvention(new string[] { "uOrder", "uIndexFileName" })]
		public override __Usual SetOrder(params __Usual[] args)
		{
			int argCount = args != null ? args.Length : 0;
			__Usual uOrder = argCount >= 1 ? args[0] : __Usual._NIL;
			__Usual uIndexFileName = argCount >= 2 ? args[1] : __Usual._NIL;
			bool result = default;
			if (aiRecordFilter is null)
			{
				result = (bool)base.SetOrder(uOrder, uIndexFileName);
			}
			else if ((bool)Notify(2))
			{
				int lastOrder = (int)INDEXORD();
				// Unlike Seek and SetIndex, the saved position is reset to 0 before the filtered
				// order change.
				iRecordFilterLastRecNo = 0;
				result = (bool)RecordFilterSetOrder(uOrder, uIndexFileName, false, true);
				// Notify(10) is sent only when the active order number actually changed, not just
				// because the call succeeded.
				if (INDEXORD() != (__Usual)lastOrder)
				{
					Notify(10);
				}
			}
			return result;
		}
	}
}
