/*
 * Builds in-memory orders for an array-backed data server, gives empty default values per field
 * type, deletes records either by flag or by physically removing them, and routes errors to the
 * first client. CreateOrder appends an 11-slot descriptor to auOrder, moves iRecNo over every
 * record with notifications suspended, collects record/key pairs filtered by FOR and WHILE blocks,
 * sorts them, then restores the cursor. If anything fails, it removes the descriptor again and
 * calls Error. Delete reads slot 5 of the current order's descriptor to reposition after a
 * physical removal. Each method writes defaulted arguments back into the caller's params array.
 */
using System;
using XSharp;
using XSharp.RT;
using XSharp.VO;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using __Array = XSharp.__Array;

namespace solreTor.bServer
{
	/// <exclude />
	public partial class bArrayServer : DataServer
	{

		/// <summary>
		/// Positional arguments are key expression, FOR condition, WHILE condition, descend flag,
		/// progress block and interval. Returns false if there is no usable key or the
		/// pre-notification is refused. After an error has been passed to Error, ret is still
		/// false.
		/// </summary>
		public virtual XSharp.__Usual CreateOrder(params XSharp.__Usual[] o)
		{
			Boolean ret = false;
			// Missing trailing arguments become NIL, so every later test works on a defined value.
			int x = o == null ? 0 : o.Length;
			XSharp.__Usual uExpression = x < 1 ? XSharp.__Usual._NIL : o[0];
			XSharp.__Usual uForCondition = x < 2 ? XSharp.__Usual._NIL : o[1];
			XSharp.__Usual uWhileCondition = x < 3 ? XSharp.__Usual._NIL : o[2];
			XSharp.__Usual lDescend = x < 4 ? XSharp.__Usual._NIL : o[3];
			XSharp.__Usual cbEval = x < 5 ? XSharp.__Usual._NIL : o[4];
			XSharp.__Usual iInterval = x < 6 ? XSharp.__Usual._NIL : o[5];

			String cExpression = ""; String cForCondition = ""; XSharp.__Usual bForCondition; bool lForCondition; XSharp.__Usual bWhileCondition; bool lWhileCondition; XSharp.__Array auOrderFind; uint iCnt; int iNextFind = 0, iMaxRec, iRecord; XSharp.__Usual bCondition, uResult; XSharp.__Usual uErrHdl; bool lWasEof = false, lSuspended = false;

			try
			{
				// A string key is compiled into a block with one parameter, the server. For
				// example, "Upper(Name)" becomes "{|Server| Upper(Name)}". The raw text is kept
				// for slot 0 of the descriptor.
				if (IsString(uExpression))
				{
					cExpression = (String)uExpression;
					bCondition = Evaluate((String)((XSharp.__Usual)"{|Server| " + uExpression + "}"));
				}
				else if (IsCodeBlock(uExpression))
				{
					cExpression = "";
					bCondition = uExpression;
				}
				else if (IsInstanceOfUsual(uExpression, (String)SymbolTable._bcodeblock))
				{
					cExpression = (String)IVarGet(XSharp.__Usual.ToObject(uExpression), "Expression");
					bCondition = uExpression;
				}
				else if (IsObject(uExpression))
				{
					cExpression = "";
					bCondition = uExpression;
				}
				else
				{
					cExpression = "";
					bCondition = XSharp.__Usual._NIL;
				}
				// No key block means no descriptor is added and no state has changed yet.
				if (Empty(bCondition))
				{
					return false;
				}

				if (IsString(uForCondition))
				{
					cForCondition = (String)uForCondition;
					bForCondition = Evaluate((String)((XSharp.__Usual)"{|Server| " + uForCondition + "}"));
				}
				else if (IsCodeBlock(uForCondition))
				{
					cForCondition = "";
					bForCondition = uForCondition;
				}
				else if (IsInstanceOfUsual(uForCondition, (String)SymbolTable._bcodeblock))
				{
					cForCondition = (String)IVarGet(XSharp.__Usual.ToObject(uForCondition), "Expression");
					bForCondition = uForCondition;
				}
				else if (IsObject(uForCondition))
				{
					cForCondition = "";
					bForCondition = uForCondition;
				}
				else
				{
					cForCondition = "";
					bForCondition = XSharp.__Usual._NIL;
				}
				lForCondition = !Empty(bForCondition);

				// Only the block of the WHILE condition is kept; its text is not stored in the
				// descriptor.
				if (IsString(uWhileCondition))
				{
					bWhileCondition = Evaluate((String)((XSharp.__Usual)"{|Server| " + uWhileCondition + "}"));
					lWhileCondition = true;
				}
				else if (IsCodeBlock(uWhileCondition))
				{
					bWhileCondition = uWhileCondition;
					lWhileCondition = true;
				}
				else if (IsObject(uWhileCondition))
				{
					bWhileCondition = uWhileCondition;
					lWhileCondition = true;
				}
				else
				{
					bWhileCondition = XSharp.__Usual._NIL;
					lWhileCondition = false;
				}

				// Any non-logical descend value means ascending. The resolved value is written
				// back to the caller in the outer finally.
				if (!IsLogic(lDescend))
				{
					lDescend = false;
				}
				// If no interval is given, it becomes 1 when a progress block exists, so the block
				// runs on every record. Otherwise it becomes 0, which turns progress calls off.
				if (IsNil(iInterval))
				{
					if (!IsNil(cbEval))
					{
						iInterval = 1;
					}
					else
					{
						iInterval = 0;
					}
				}
				// A false reply to this notification stops the build before anything is changed.
				if (!(bool)Notify(2))
				{
					return false;
				}
				Commit();
				lErrorFlag = false;
				// Installs an error block that throws a WrappedException, so runtime errors raised
				// inside evaluated blocks reach the catch below. The previous handler is saved in
				// uErrHdl and restored on both success and failure.
				uErrHdl = ErrorBlock((XSharp.Codeblock)new CodeBlock(new Mapper<XSharp.__Usual, XSharp.__Usual>(uError => { throw new XSharp.Internal.WrappedException(XSharp.__Usual.ToObject(uError)); }), "{|oError| _Break(oError)}"));
				try
				{
					try
					{
						XSharp.Internal.CompilerServices.EnterBeginSequence();
						// Only the first order becomes current automatically; later orders leave
						// iOrderNo unchanged.
						if (iOrderCount == 0)
						{
							iOrderNo = 1;
						}
						iOrderCount = iOrderCount + 1;
						// The descriptor is appended before the scan, so the catch must remove it
						// if the scan throws.
						AAdd(this.auOrder, ArrayCreate(11u));
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 0] = cExpression;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 1] = bCondition;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 2] = cForCondition;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 3] = bForCondition;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 4] = lDescend;
						// Slots 5 and 6 stay zero and slot 7 stays unset until the scan is done.
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 5] = 0;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 6] = 0;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 8] = "";
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 9] = XSharp.__Usual._NIL;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 10] = XSharp.__Usual._NIL;
						// Saves the EOF state and the cursor, because the scan moves iRecNo.
						// lSuspended tells the catch that both must be restored.
						SuspendNotification();
						lWasEof = (bool)AtEof;
						AtEof = false;
						iNextFind = iRecNo;
						lSuspended = true;
						iMaxRec = iLastRec;
						if (iMaxRec == 0)
						{
							iCnt = 0;
							auOrderFind = new XSharp.__Array(new XSharp.__Usual[0]);
						}
						else
						{
							iCnt = 0;
							// Allocates one row per record, holding the record number at index 0
							// and the key value at index 1. It is trimmed to iCnt after the scan.
							auOrderFind = ArrayNew(iMaxRec, 2);
							for (iRecord = 1; iRecord <= iMaxRec; iRecord++)
							{
								// Relations are synchronized after each move, so blocks that read
								// related servers see the rows that match this record.
								iRecNo = iRecord;
								__UpdateRelations(SymbolTable._synchronize);
								// The scan stops at the first record that fails WHILE; later
								// records are never indexed, even if they would match.
								if (lWhileCondition && !(bool)XSharp.RT.Functions.Eval(bWhileCondition, this))
								{
									break;
								}
								// With interval 3, the progress block runs at records 3, 6 and 9.
								// If it returns false, the scan ends and keeps the keys collected
								// so far.
								if (iInterval > 0 && (XSharp.__Usual)iRecord % iInterval == 0)
								{
									if (!(bool)XSharp.RT.Functions.Eval(cbEval))
									{
										break;
									}
								}
								// A NIL key raises an error that the catch turns into a rollback
								// of the whole order.
								if (!lForCondition || (bool)XSharp.RT.Functions.Eval(bForCondition, this))
								{
									uResult = XSharp.RT.Functions.Eval(bCondition, this);
									if (IsNil(uResult))
									{
										throw new XSharp.Internal.WrappedException(XSharp.__Usual.ToObject(__CreateErrorObject(SymbolTable._createorder, SymbolTable._eval, "Order expression returns NIL")));
									}
									iCnt = iCnt + 1;
									auOrderFind[checked((int)((long)(iCnt))) - 1,1] = uResult;
									auOrderFind[checked((int)((long)(iCnt))) - 1,0] = iRecord;
								}
							}
							ASize(auOrderFind, iCnt);
							if (iCnt != 0)
							{
								// The comparator is chosen by the type of the first key only.
								// Logical keys are compared as numbers from Logic2Bin and symbols
								// as strings. Equal keys are ordered by record number, so the sort
								// is stable.
								if ((bool)lDescend)
								{
									// Descending puts larger keys first and, for equal keys,
									// higher record numbers first. Record/key pairs 5/2, 3/2 and
									// 1/7 sort as 1, 5, 3.
									if (IsLogic(auOrderFind[0, 1]))
									{
										ASort(auOrderFind, 1, iCnt, (XSharp.__Usual) new ComparerCodeblock(new Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual>((uFirst, uSecond) =>
										{
											XSharp.__Usual uFirstValue = Logic2Bin((bool)((XSharp.__Array)uFirst)[1]);
											XSharp.__Usual uSecondValue = Logic2Bin((bool)((XSharp.__Array)uSecond)[1]);
											return (uFirstValue == uSecondValue && ((XSharp.__Array)uFirst)[0] > ((XSharp.__Array)uSecond)[0]) || uFirstValue > uSecondValue;
										}), " {|x, y| (Logic2Bin(x[BASOI_KEYLIST_VALUE])==Logic2Bin(y[BASOI_KEYLIST_VALUE])  .and. x[BASOI_KEYLIST_RECNO]>y[BASOI_KEYLIST_RECNO])  .or. Logic2Bin(x[BASOI_KEYLIST_VALUE])>Logic2Bin(y[BASOI_KEYLIST_VALUE])}"));
									}
									else if (IsSymbol(auOrderFind[0, 1]))
									{
										ASort(auOrderFind, 1, iCnt, (XSharp.__Usual) new ComparerCodeblock(new Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual>((uFirst, uSecond) =>
										{
											XSharp.__Usual uFirstValue = Symbol2String((XSharp.__Symbol)((XSharp.__Array)uFirst)[1]);
											XSharp.__Usual uSecondValue = Symbol2String((XSharp.__Symbol)((XSharp.__Array)uSecond)[1]);
											return (uFirstValue == uSecondValue && ((XSharp.__Array)uFirst)[0] > ((XSharp.__Array)uSecond)[0]) || uFirstValue > uSecondValue;
										}), " {|x, y| (Symbol2String(x[BASOI_KEYLIST_VALUE])==Symbol2String(y[BASOI_KEYLIST_VALUE])  .and. x[BASOI_KEYLIST_RECNO]>y[BASOI_KEYLIST_RECNO])  .or. Symbol2String(x[BASOI_KEYLIST_VALUE])>Symbol2String(y[BASOI_KEYLIST_VALUE])}"));
									}
									else
									{
										ASort(auOrderFind, 1, iCnt, (XSharp.__Usual) new ComparerCodeblock(new Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual>((uFirst, uSecond) =>
										{
											XSharp.__Usual uFirstValue = ((XSharp.__Array)uFirst)[1];
											XSharp.__Usual uSecondValue = ((XSharp.__Array)uSecond)[1];
											return (uFirstValue == uSecondValue && ((XSharp.__Array)uFirst)[0] > ((XSharp.__Array)uSecond)[0]) || uFirstValue > uSecondValue;
										}), " {|x, y| (x[BASOI_KEYLIST_VALUE]==y[BASOI_KEYLIST_VALUE]  .and. x[BASOI_KEYLIST_RECNO]>y[BASOI_KEYLIST_RECNO])  .or. x[BASOI_KEYLIST_VALUE]>y[BASOI_KEYLIST_VALUE]}"));
									}
								}
								else
								{
									// Ascending puts smaller keys first and, for equal keys, lower
									// record numbers first. Record/key pairs 5/2, 3/2 and 1/7 sort
									// as 3, 5, 1.
									if (IsLogic(auOrderFind[0, 1]))
									{
										ASort(auOrderFind, 1, iCnt, (XSharp.__Usual) new ComparerCodeblock(new Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual>((uFirst, uSecond) =>
										{
											XSharp.__Usual uFirstValue = Logic2Bin((bool)((XSharp.__Array)uFirst)[1]);
											XSharp.__Usual uSecondValue = Logic2Bin((bool)((XSharp.__Array)uSecond)[1]);
											return (uFirstValue == uSecondValue && ((XSharp.__Array)uFirst)[0] < ((XSharp.__Array)uSecond)[0]) || uFirstValue < uSecondValue;
										}), " {|x, y| (Logic2Bin(x[BASOI_KEYLIST_VALUE])==Logic2Bin(y[BASOI_KEYLIST_VALUE])  .and. x[BASOI_KEYLIST_RECNO]<y[BASOI_KEYLIST_RECNO])  .or. Logic2Bin(x[BASOI_KEYLIST_VALUE])<Logic2Bin(y[BASOI_KEYLIST_VALUE])}"));
									}
									else if (IsSymbol(auOrderFind[0, 1]))
									{
										ASort(auOrderFind, 1, iCnt, (XSharp.__Usual) new ComparerCodeblock(new Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual>((uFirst, uSecond) =>
										{
											XSharp.__Usual uFirstValue = Symbol2String((XSharp.__Symbol)((XSharp.__Array)uFirst)[1]);
											XSharp.__Usual uSecondValue = Symbol2String((XSharp.__Symbol)((XSharp.__Array)uSecond)[1]);
											return (uFirstValue == uSecondValue && ((XSharp.__Array)uFirst)[0] < ((XSharp.__Array)uSecond)[0]) || uFirstValue < uSecondValue;
										}), " {|x, y| (Symbol2String(x[BASOI_KEYLIST_VALUE])==Symbol2String(y[BASOI_KEYLIST_VALUE])  .and. x[BASOI_KEYLIST_RECNO]<y[BASOI_KEYLIST_RECNO])  .or. Symbol2String(x[BASOI_KEYLIST_VALUE])<Symbol2String(y[BASOI_KEYLIST_VALUE])}"));
									}
									else
									{
										ASort(auOrderFind, 1, iCnt, (XSharp.__Usual) new ComparerCodeblock(new Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual>((uFirst, uSecond) =>
										{
											XSharp.__Usual uFirstValue = ((XSharp.__Array)uFirst)[1];
											XSharp.__Usual uSecondValue = ((XSharp.__Array)uSecond)[1];
											return (uFirstValue == uSecondValue && ((XSharp.__Array)uFirst)[0] < ((XSharp.__Array)uSecond)[0]) || uFirstValue < uSecondValue;
										}), " {|x, y| (x[BASOI_KEYLIST_VALUE]==y[BASOI_KEYLIST_VALUE]  .and. x[BASOI_KEYLIST_RECNO]<y[BASOI_KEYLIST_RECNO])  .or. x[BASOI_KEYLIST_VALUE]<y[BASOI_KEYLIST_VALUE]}"));
									}
								}
							}
						}
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 6] = iCnt;
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 7] = auOrderFind;
						// Returns the cursor to the record that was current before the scan, then
						// resyncs relations.
						iRecNo = iNextFind;
						__UpdateRelations(SymbolTable._synchronize);
						// Slot 5 holds the position of the restored record within the new order.
						// Delete reads it later.
						this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 5] = OrderKeyNoToRecord(iOrderCount, iRecNo);
						// If the first order does not contain the current record (position 0), the
						// cursor goes to the top. Otherwise EOF is set again when it was set
						// before or when the record is past the end.
						if (iOrderCount == 1 && this.auOrder[checked((int)((long)(this.iOrderCount))) - 1, 5] == 0)
						{
							GoTop();
						}
						else
						{
							if (lWasEof || iRecNo > (checked(this.iLastRec + 1)))
							{
								AtEof = true;
							}
						}
						// lSuspended is cleared once notifications resume, so a later failure does
						// not resume them a second time.
						ResetNotification();
						lSuspended = false;
						Notify(10);
						ret = true;
						ErrorBlock((XSharp.Codeblock)uErrHdl);
					}
					finally
					{
						XSharp.Internal.CompilerServices.ExitBeginSequence();
					}
				}
				catch (System.Exception __wrappedException1)
				{
					XSharp.__Usual oError;
					// Turns the exception into an error value: the wrapped value, the XSharp.Error
					// itself, or a wrapped raw exception.
					if (__wrappedException1 is XSharp.Internal.WrappedException)
						oError = ((XSharp.Internal.WrappedException)__wrappedException1).Value;
					else
						if (__wrappedException1 is XSharp.Error)
							oError = (XSharp.__Usual)(__wrappedException1);
						else
							oError = XSharp.Error.WrapRawException(__wrappedException1);
					// Undoes the append. The length check covers failures that happen before AAdd
					// ran. iOrderNo is then clamped, so a failed first order leaves it at 0.
					this.iOrderCount = checked(this.iOrderCount - 1);
					if ((long)ALen(this.auOrder) > (long)this.iOrderCount)
					{
						ADel(this.auOrder, checked(this.iOrderCount + 1)); ASize(this.auOrder, this.iOrderCount);
					}
					if (this.iOrderNo > (long)this.iOrderCount)
					{
						this.iOrderNo = iOrderCount;
					}
					// The cursor, relations and EOF are restored only if the scan phase had
					// already begun.
					if (lSuspended)
					{
						iRecNo = iNextFind;
						__UpdateRelations(SymbolTable._synchronize);
						AtEof = lWasEof;
						ResetNotification();
					}
					ErrorBlock((XSharp.Codeblock)uErrHdl);
					__CreateErrorInfo(oError);
					// Error forwards the error to the first client that handles it; CreateOrder
					// then returns false.
					Error(oError, SymbolTable._createorder);
				}
				return ret;
			}
			finally
			{
				if (x>=4)
				{
					o[3] = lDescend;
					if (x>=6)
					{
						o[5] = iInterval;
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty value suited to the field's type. An unknown field, or a type not
		/// handled here, returns the default usual.
		/// </summary>
		public virtual XSharp.__Usual DefaultValue(params XSharp.__Usual[] o)
		{
			int x = o == null ? 0 : o.Length;
			XSharp.__Usual uField = x < 1 ? XSharp.__Usual._NIL : o[0];

			VO.FieldSpec fs; uint num; String type=""; XSharp.__Usual ret=default(XSharp.__Usual);
			num=(uint)FieldPos(uField);
			if (num != 0)
			{
				fs = (VO.FieldSpec)XSharp.__Usual.ToObject(IVarGet(XSharp.__Usual.ToObject(DataField(num)), "FieldSpec"));
				type = (String)fs.ValType;
				// Instr is true when the type letter occurs in "CM", so both C and M fields take
				// this branch.
				if (Instr(type, "CM"))
				{
					ret = EmptyUsual(7u);
				}
				else if (type=="N")
				{
					int iDecimal = (int)fs.Decimals;
					if (iDecimal > 0)
					{
						// Numeric fields with decimals get a zero formatted to the field's length
						// and decimals. For example, length 8 with 2 decimals gives a zero with
						// two decimal places.
						ret = (XSharp.__Usual) FloatFormat((XSharp.__Float)0, (int)fs.Length, iDecimal);
					}
					else
					{
						ret = EmptyUsual(1);
					}
				}
				else if (type=="D")
				{
					ret = EmptyUsual(2);
				}
				else if (type=="L")
				{
					ret = EmptyUsual(8);
				}
			}
			return ret;
		}

		/// <summary>
		/// Does nothing and returns false on a read-only server or at EOF.
		/// </summary>
		public override XSharp.__Usual Delete(params XSharp.__Usual[] o)
		{
			int x = o == null ? 0 : o.Length;
			XSharp.__Usual lIrrevocable = x < 1 ? XSharp.__Usual._NIL : o[0];

			bool ret = false; uint i; uint iRecNoOrd=default(uint);
			try
			{
				if (!lReadOnly && !AtEof)
				{
					ret = true;
					if (IsNil(lIrrevocable))
					{
						// If not given, deletion is irrevocable unless iDeletedScope is 0 or 1.
						// The resolved value is written back to the caller.
						lIrrevocable = iDeletedScope != 0 && iDeletedScope != 1;
					}
					if (!(bool)lIrrevocable)
					{
						// A soft delete only sets the flag of the current record; its data and
						// keys stay.
						this.alDeleted[checked((int)((long)(this.iRecNo))) - 1] = true;
						Notify(6);
					}
					else
					{
						// The key position is read before the keys are removed, so the cursor can
						// return to about the same place in the order.
						if (iOrderNo != 0)
						{
							iRecNoOrd = (uint)(this.auOrder[checked((int)((long)(this.iOrderNo))) - 1, 5]);
						}
						for (i = 1; i <= iOrderCount; i++)
						{
							// ret turns false when any OrderKeyDel fails with lErrorFlag set, but
							// the removal below still runs.
							if (!(bool)(OrderKeyDel(i, iRecNo, true)) && lErrorFlag)
							{
								ret = false;
							}
						}
						iLastRec = checked(iLastRec - 1);
						// alDeleted and auData shrink together, so later records move down by one
						// and stay aligned with each other.
						ADel(this.alDeleted, (uint)iRecNo); ASize(this.alDeleted, (uint)this.iLastRec);
						ADel(this.auData, (uint)iRecNo); ASize(this.auData, (uint)this.iLastRec);
						auRecord = null;
						lRecordChanged = false;
						if (iOrderNo == 0)
						{
							// Without an order, deleting the last record leaves the cursor on the
							// new last record with EOF set.
							if (iRecNo > iLastRec)
							{
								iRecNo = iLastRec;
								AtEof = true;
							}
						}
						else
						{
							SuspendNotification();
							// The old key position is clamped by the OrderInfo result before
							// moving to it.
							OrderKeyGoTo(Min((XSharp.__Usual)(iRecNoOrd), OrderInfo(26, XSharp.__Usual._NIL, iOrderNo)));
							ResetNotification();
						}
						Notify(10);
					}
				}
				return ret;
			}
			finally
			{
				if (x>=1)
				{
					o[0] = lIrrevocable;
				}
			}
		}

		/// <summary>
		/// Completes the error object and sends it to the first client that has an Error method. It
		/// always returns the server itself.
		/// </summary>
		public virtual XSharp.__Usual Error(params XSharp.__Usual[] o)
		{
			int x = o == null ? 0 : o.Length;
			XSharp.__Usual oError = x < 1 ? XSharp.__Usual._NIL : o[0];
			XSharp.__Usual symMethod = x < 2 ? XSharp.__Usual._NIL : o[1];

			XSharp.__Usual ret; string cType;
			try
			{
				// The InErrorHandler flag blocks re-entry: a nested call while it is set changes
				// nothing.
				if (! InErrorHandler)
				{
					InErrorHandler = true;
					// A non-error argument is replaced by a new Error whose description names the
					// type of the argument received. The caller gets the replacement through the
					// write-back in finally.
					if (!IsInstanceOfUsual(oError, (string)SymbolTable._error))
					{
						cType = ValType(oError);
						oError = (XSharp.__Usual) new XSharp.Error();
						IVarPut(XSharp.__Usual.ToObject(oError), "GenCode", 53u);
						IVarPut(XSharp.__Usual.ToObject(oError), "Description", (XSharp.__Usual)"Fehler im ErrorHandler" + (XSharp.__Usual)Environment.NewLine + (XSharp.__Usual)"Argument: " + (XSharp.__Usual)cType + (XSharp.__Usual)Environment.NewLine + (XSharp.__Usual)"Erwartet: Error-Objekt");
					}
					IVarPut(XSharp.__Usual.ToObject(oError), "SubSystem", Symbol2String((XSharp.__Symbol)ClassName(this)));
					// FuncSym falls back to the unknown symbol whenever symMethod is not a symbol.
					if (IsNil(symMethod) || !IsSymbol(symMethod))
					{
						IVarPut(XSharp.__Usual.ToObject(oError), "FuncSym", SymbolTable._unknown);
					}
					else
					{
						IVarPut(XSharp.__Usual.ToObject(oError), "FuncSym", symMethod);
					}
					IVarPut(XSharp.__Usual.ToObject(oError), "MethodSelf", this);
					if (nClients > 0 && IsMethod(XSharp.__Usual.ToObject(aClients[0]), (string)SymbolTable._error))
					{
						__InternalSend(aClients[0], "Error", oError);
					}
					else
					{
						InErrorHandler = false;
					}
					InErrorHandler = false;
				}
				ret = this;
			}
			finally
			{
				if (x>=1)
				{
					o[0] = oError;
				}
			}
			return ret;
		}
	}
}
