/*
 * Overrides the VO DbServer moves (GoTop, GoBottom, GoTo, Locate), key counting and numbering,
 * notification handling and dynamic field access for a server that may be limited by a record
 * filter (aiRecordFilter) or a selection (oSelection). The move methods check in a fixed order:
 * record filter first, then a stored GoTop/GoBottom code block, then the selection, and otherwise
 * the base class. The non-base paths ask Notify(2) before moving and send a later notify only on
 * success: 3 for GoTo, 4 for GoBottom, 5 for GoTop. Locate's paths send 3 whether or not a match
 * was found. Around the move they select this server's work area, restore the caller's area
 * afterwards, and let __ProcessConcurrency turn success into failure. Notify also re-seeks related
 * child servers after moves and refreshes the selection for some codes.
 */
#pragma warning disable 1591

using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static solsaVex.Functions;

namespace solreTor.bServer
{
	public partial class bDBServer : VO.DbServer
	{

		/// <exclude/>
		public override __Usual GoBottom(params __Usual[] o)
		{
			// Cleared on entry so the flag reflects only this call.
			this.lErrorFlag = false;
			__Usual u=false;
			uint oldwa;
			if (this.aiRecordFilter != null)
			{
				if ((bool)this.Notify(2))
				{
					// The current record number is stored before the filtered move, as GoTo, GoTop
					// and Locate also do.
					this.iRecordFilterLastRecNo = (int)this.RecNo;
					u = RecordFilterGoBottom(false, true);
					if ((bool)u)
					{
						this.Notify(4);
					}
				}
			}
			else
			{
				// A non-empty uSBGoBottom code block replaces the normal move to the bottom.
				if (!Empty(this.uSBGoBottom))
				{
					if ((bool) this.Notify(2))
					{
						this.BoFAfterSkip=false;
						// Notifications stay suspended while the block moves the cursor, and are
						// resumed before the closing Notify(4).
						this.SuspendNotification();
						VoDbSelect(this.wWorkArea,out oldwa);
						__Usual eResult=XSharp.RT.Functions.Eval(this.uSBGoBottom,this);
						// Any non-logic block result counts as success; only a logic false fails.
						if(IsLogic(eResult))
						{
							u=(bool)eResult;
						}
						else
						{
							u=true;
						}
						// A false from concurrency processing skips Notify(4), but the record
						// stays where the block left it.
						if (!this.__ProcessConcurrency(false))
						{
							u=false;
						}
						// Puts back the work area that was current before the select at the top of
						// this branch.
						bdbRestoreSelect(oldwa);
						this.ResetNotification();
						if ((bool) u)
						{
							this.Notify(4);
						}
					}
				}
				else
				{
					if (this.oSelection == null)
					{
						u = base.GoBottom();
					}
					else
					{
						if ((bool) this.Notify(2))
						{
							u = true;
							VoDbSelect(this.wWorkArea,out oldwa);
							// The seek's own result is not used, so u stays true unless
							// concurrency processing fails.
							bdbSeek((dynamic) this.oSelection.SelectionValue,false,true);
							// Refreshes the selection's state for the new position.
							this.oSelection.Update(true, false);
							if (!this.__ProcessConcurrency(false))
							{
								u = false;
							}
							bdbRestoreSelect(oldwa);
							if ((bool) u)
							{
								this.Notify(4);
							}

						}
					}
				}
			}
			return u;
		}

		/// <exclude/>
		public override __Usual GoTo(params __Usual[] o)
		{
			// With no arguments, or a null array, iRecNo stays NIL.
			__Usual iRecNo=__Usual._NIL;if (o!=null && o.Length>0) iRecNo= o[0];
			this.lErrorFlag = false;
			// Stays null when Notify(2) refuses the move; the return statement maps that to false.
			Boolean? lOk = null;
			if (this.aiRecordFilter != null)
			{
				if ((bool) this.Notify(2))
				{
					this.iRecordFilterLastRecNo=(int)this.RecNo;
					lOk=(bool) RecordFilterGoTo(iRecNo,false,true);
					if (lOk!=null && (bool)lOk)
					{
						this.Notify(3);
					}
				}
			}
			else
			{
				if (this.oSelection==null)
				{
					lOk=(bool)base.GoTo(iRecNo);
				}
				else
				{
					if ((bool) this.Notify(2))
					{
						uint dwArea;
						VoDbSelect(this.wWorkArea,out dwArea);
						// The selection path moves by raw record number in this server's work
						// area; Update then runs whether or not the move succeeded.
						lOk=(bool) VoDbGoto(iRecNo);
						this.oSelection.Update(true,false);
						if (lOk!=null && (bool)lOk)
						{
							// Concurrency is only checked after a successful move.
							if (!this.__ProcessConcurrency(false))
							{
								lOk=false;
							}
						}
						bdbRestoreSelect(dwArea);
						if (lOk!=null && (bool)lOk)
						{
							this.Notify(3);
						}
					}
				}
			}
			return lOk??false;
		}

		/// <exclude/>
		public override __Usual GoTop(params __Usual[] o)
		{
			this.lErrorFlag = false;
			__Usual u=false;uint oldwa;
			if (this.aiRecordFilter != null)
			{
				if ((bool)this.Notify(2))
				{
					this.iRecordFilterLastRecNo=(int)this.RecNo;
					u=(bool) RecordFilterGoTop(false,true);
					if ((bool)u)
					{
						this.Notify(5);
					}
				}
			}
			else
			{
				__Usual uResult;
				if (!Empty(this.uSBGoTop))
				{
					if ((bool) this.Notify(2))
					{
						this.BoFAfterSkip=false;
						this.SuspendNotification();
						VoDbSelect(this.wWorkArea,out oldwa);
						// Same block handling as GoBottom: a non-logic result counts as success.
						uResult=XSharp.RT.Functions.Eval(this.uSBGoTop,this);
						if(IsLogic(uResult))
						{
							u=(bool)uResult;
						}
						else
						{
							u=true;
						}
						if (!this.__ProcessConcurrency(false))
						{
							u=false;
						}
						bdbRestoreSelect(oldwa);
						this.ResetNotification();
						if ((bool) u)
						{
							this.Notify(5);
						}
					}
				}
				else
				{
					if (this.oSelection == null)
					{
						u = base.GoTop();
					}
					else
					{
						if ((bool) this.Notify(2))
						{
							VoDbSelect(this.wWorkArea,out oldwa);
							// Unlike GoBottom, the seek's return value becomes the result here.
							u = VoDbSeek((dynamic) this.oSelection.SelectionValue,false);
							this.oSelection.Update(true, false);
							if (!this.__ProcessConcurrency(false))
							{
								u = false;
							}
							bdbRestoreSelect(oldwa);
							if ((bool) u)
							{
								this.Notify(5);
							}
						}
					}
				}
			}
			return u;
		}

		/// <exclude/>
		public override __Usual Locate(params __Usual[] o)
		{
			__Usual uForBlock=__Usual._NIL;if (o!=null && o.Length>0) uForBlock= o[0];
			__Usual uWhileBlock=__Usual._NIL;if (o!=null && o.Length>1) uWhileBlock= o[1];
			__Usual uScope=__Usual._NIL;if (o!=null && o.Length>2) uScope= o[2];
			bool lResult=false;		// return value
			this.lErrorFlag = false;
			if (this.aiRecordFilter != null)
			{
				if ((bool) this.Notify(2))
				{
					this.iRecordFilterLastRecNo=(int)this.RecNo;
					lResult=(bool)RecordFilterLocate(uForBlock,uWhileBlock,uScope,false,true);
					// Notify(3) is sent after a filtered locate even if nothing was found.
					this.Notify(3);
				}
			}
			else
			{
				if (this.oSelection == null)
				{  // standard DBServer
					lResult = base.Locate(uForBlock,uWhileBlock,uScope);
				}
				else
				{ // this is a search on a subset of data
					// The logic false description makes Notify skip its RecordFlush for code 2.
					if ((bool) this.Notify(2, __Usual._NIL, false))
					{
						uint oldwa;
						VoDbSelect(this.wWorkArea,out oldwa);
						// A logic false scope is turned into a seek to the start of the selection
						// followed by a rest-of-file locate, by setting uScope to true.
						if (IsLogic(uScope) && (bool)!uScope)
						{
							VoDbSeek((dynamic) this.oSelection.SelectionValue,false);
							uScope = true;
						}
						else if (lActiveScope && IsNil(cbStoredWhileBlock) && !lStoredRestOfFile)
						{
							VoDbSeek((dynamic) this.oSelection.SelectionValue,false);
							uScope = true;
						}
						this.SuspendNotification();
						// Notifications are suspended during the base locate, and a hit is then
						// checked against the selection's status.
						lResult = base.Locate(uForBlock,uWhileBlock,uScope);
						this.ResetNotification();
						if (lResult)
						{
							this.oSelection.Update(true, false);
							if (this.oSelection.Status == 1)
							{
								lResult = false;		// no more records
							}
							else if (this.oSelection.Status == -2)
							{
								// the WHILE Condition is no longer true, hence move to the last record
								lResult=false;
								VoDbGoBottom();
								VoDbSkip(1);	// put us EOF
								this.oSelection.Update(true, false);
								if (!this.__ProcessConcurrency(false))
								{
									lResult=false;
								}
							}
						}
						bdbRestoreSelect(oldwa);
						this.Notify(3);
					}
				}
			}
			// The possibly rewritten scope is written back into the argument array, so the
			// caller's array holds true after a repositioning.
			if (o!=null && o.Length>2) o[2] = uScope;
			return lResult;
		}

		/// <exclude/>
		public override __Usual NoIVarGet(params __Usual[] o)
		{
			__Usual symField=__Usual._NIL;if (o!=null && o.Length>0) symField= o[0];
			__Usual uResult=__Usual._NIL;
			// FieldPos gives 0 for an unknown name, and the method then returns NIL.
			uint widField =(uint)this.FieldPos(symField);
			if (widField != 0)
			{
				uResult = this.FIELDGET(widField);
			}
			return uResult;
		}

		/// <exclude/>
		public override __Usual NoIVarPut(params __Usual[] o)
		{
			__Usual symField=__Usual._NIL;if (o!=null && o.Length>0) symField= o[0];
			__Usual uValue=__Usual._NIL;if (o!=null && o.Length>1) uValue= o[1];
			__Usual uResult=__Usual._NIL;
			uint widField =(uint)this.FieldPos(symField);
			if (widField != 0)
			{
				// For an unknown field nothing is written and NIL is returned.
				uResult = this.FIELDPUT(widField, uValue);
			}
			return uResult;
		}

		/// <exclude/>
		public override __Usual Notify(params __Usual[] o)
		{
			__Usual kNotify=__Usual._NIL;if (o!=null && o.Length>0) kNotify= o[0];
			__Usual uDescription=__Usual._NIL;if (o!=null && o.Length>1) uDescription= o[1];
			__Usual uResult;
			// Codes 20, 7 and 10 refresh the selection first; 7 and 10 also go on through the
			// relation branch below.
			if (InList(kNotify,20,7,10))
			{
				if (this.oSelection!=null)
				{
					this.oSelection.Update(true,true);
				}
			}
			if (kNotify==2)
			{
				uResult=base.Notify(kNotify ,uDescription);
				if ((bool) uResult)
				{
					// A pending record is flushed only when the base allows code 2 and the
					// description is NIL or logic true; false or any other value skips the flush.
					if (IsNil(uDescription) || (IsLogic(uDescription) && (bool)uDescription))
					{
						this.RecordFlush();
					}
				}
			}
			else if (kNotify == 25)
			{
				// Code 25 drops the selection before the base handles it.
				if (this.oSelection != null)
				{
					this.oSelection=null;
				}
				uResult = base.Notify(kNotify ,uDescription);
			}
			else if (InList(kNotify,3,5,4,7,10))
			{
				// After a move, each in-use child in auRelation is re-seeked to the key from that
				// relation's code block in its third column, evaluated against this server, with
				// the child's notifications suspended.
				uint lRelations=ALen(auRelation);
				for(uint i=1U;i<=lRelations;i++)
				{
					if (!Empty(auRelation[(int)i-1,0]))
					{
						object oChild = (object)auRelation[(int)i-1,0];
						if ((bool)IVarGet(oChild,"Used"))
						{
							__InternalSend(oChild,"SuspendNotification");
							__InternalSend(oChild,"Seek",XSharp.RT.Functions.Eval(auRelation[(int)i-1,2],this));
							__InternalSend(oChild,"ResetNotification");
						}
					}
				}
				uResult = base.Notify(kNotify ,uDescription);
				// While this server's notifications are suspended and relations are active, the
				// relation children also get notify 20.
				if (siSuspendNotification!=0)
				{
					if (lRelationsActive)
					{
						ASend(aRelationChildren,"notify",(__Usual)20);
					}
				}
			}
			else
			{
				uResult = base.Notify(kNotify ,uDescription);
			}
			return uResult;
		}

		/// <exclude/>
		public override __Usual OrderInfo(params __Usual[] o)
		{
			__Usual kOrderInfoType=__Usual._NIL;if (o!=null && o.Length>0) kOrderInfoType= o[0];
			__Usual oFSIndex=__Usual._NIL;if (o!=null && o.Length>1) oFSIndex= o[1];
			__Usual uOrder=__Usual._NIL;if (o!=null && o.Length>2) uOrder= o[2];
			__Usual uOrdVal=__Usual._NIL;if (o!=null && o.Length>3) uOrdVal= o[3];
			__Usual uResult=false;
			string RddName;
			if ((kOrderInfoType == 3) || (kOrderInfoType == 26))
			{ // key number or key count in record filter order
				if (this.aiRecordFilter == null)
				{
					RddName = (string)this.RddName;
					// For these two RDD names the base is called directly. For other RDDs SET
					// DELETED is turned off for the call so deleted records are not skipped, then
					// restored.
					if (RddName=="ADSADT" || RddName=="AXDBF")
						uResult = base.OrderInfo(kOrderInfoType ,oFSIndex , uOrder , uOrdVal );
					else
					{
						bool oldSet=SetDeleted(false);
						uResult = base.OrderInfo(kOrderInfoType ,oFSIndex , uOrder , uOrdVal );
						SetDeleted(oldSet);
					}

				}
				else if (kOrderInfoType == 3)
				{
					// The order is first resolved through base OrderInfo type 6, and that value
					// goes to the record filter routine.
					var order=(int)base.OrderInfo(6,oFSIndex,uOrder);
					uResult = this.RecordFilterOrderKeyNo(order);
				}
				else if (kOrderInfoType == 26)
				{
					var order=(int)base.OrderInfo(6,oFSIndex,uOrder);
					uResult = this.RecordFilterOrderKeyCount(order);
				}
			}
			else
			{
				uResult = base.OrderInfo(kOrderInfoType ,oFSIndex , uOrder , uOrdVal );
			}
			return uResult;
		}

		/// <exclude/>
		public override __Usual OrderKeyCount(params __Usual[] o)
		{
			__Usual uOrder=__Usual._NIL;if (o!=null && o.Length>0) uOrder= o[0];
			__Usual uIndex=__Usual._NIL;if (o!=null && o.Length>1) uIndex= o[1];
			__Usual uResult = 0;
			__Usual uOldRecord=__Usual._NIL;
			uint wa;
			this.lErrorFlag = false;
			// the following code depends on valid record contents !
			if (this.aiRecordFilter != null)
			{
				// Calls this class's OrderInfo; type 6 falls through to the base there.
				uint order=(uint)this.OrderInfo(6u ,uIndex,uOrder);
				uResult=this.RecordFilterOrderKeyCount(order,false);
			}
			else
			{
				if (this.oSelection == null)
				{
					bool oldSet=SetDeleted(false);
					// keep pending record values (e.g. for memo) with Advantage
					if (!Empty(this.aRelationChildren) && (this.Driver=="AX")) {
						uOldRecord=this.RecordSave();
					}
					uResult = base.OrderKeyCount(uOrder ,uIndex);
					// Empty uOldRecord means no record was saved, so there is nothing to restore.
					if (!Empty(uOldRecord))
					{
						this.RecordRestore(uOldRecord);
					}
					SetDeleted(oldSet);
				}
				else
				{
					uResult=0;

					// The selection path counts the keys matching SelectionValue itself.
					// Afterwards it restores the record and the work area.
					VoDbSelect(this.wWorkArea,out wa);
					uint stored_rec=VoDbRecno();

					int iLast=0;
					// A soft seek; counting only proceeds when VoDbFound reports a match.
					VoDbSeek(this.oSelection.SelectionValue,true);	// move near the first matching 
					if (VoDbFound())
					{
						// Tables with more than 1000 records count by walking from the first match
						// to the last. Smaller ones subtract key numbers.
						if (VoDbLastRec() > 1000)
						{
							// start with the first record that matches
							int iCurr = (int)VoDbRecno();
							if (bdbSeek(this.oSelection.SelectionValue,false,true))
							{
								// check for the last record that matches
								iLast=(int)VoDbRecno();
								VoDbGoto(iCurr);
								uResult = 1;
								// The count starts at 1, and the eval block adds 1 for each record
								// visited while RecNo differs from iLast. Matches a, b, c give 1 +
								// a + b = 3, stopping at c. A single match gives 1.
								VoDbEval(new CodeBlock2(new Producer<__Usual>(() => uResult += 1), "{|| uValue += 1}"), __Usual._NIL, new CodeBlock2(new Producer<__Usual>(() => VoDbRecno() != iLast), " {|| VODBRecNo()<>iLast}"), __Usual._NIL, __Usual._NIL, true);
							}
						}
						else 
						{
							int iCurrent=(int)bdbOrderInfo(3,__Usual._NIL,0);
							bdbSeek(this.oSelection.SelectionValue,false,true);   
							iLast=(int)bdbOrderInfo(3,__Usual._NIL,0);
							// Example: first match at key number 5, last at 9, gives 9 - 5 + 1 =
							// 5.
							if (iCurrent <= iLast)
							{
								uResult=Max((__Usual)0 ,(__Usual)(iLast - iCurrent + 1));
							}
						}

					}
					VoDbGoto(stored_rec);
					bdbRestoreSelect(wa);

				}
			}
			// A NIL from any path is returned as 0.
			if (IsNil(uResult))
			{
				uResult = 0;
			}
			return uResult;
		}

		/// <exclude/>
		public override __Usual OrderKeyNo(params __Usual[] o)
		{
			__Usual uOrder=__Usual._NIL;if (o!=null && o.Length>0) uOrder= o[0];
			__Usual uIndexFile=__Usual._NIL;if (o!=null && o.Length>1) uIndexFile= o[1];
			__Usual uResult;
			if (this.aiRecordFilter != null)
			{
				// Same order resolution as OrderKeyCount.
				uint u=(uint)this.OrderInfo(6u,uIndexFile,uOrder);
				uResult = this.RecordFilterOrderKeyNo(u);
			}
			else
			{
				uResult = base.OrderKeyNo(uOrder ,uIndexFile );
			}
			return uResult;
		}

		/// <exclude/>
		public virtual __Usual PropertyDelete(params __Usual[] o)
		{
			__Usual symProperty=__Usual._NIL;if (o!=null && o.Length>0) symProperty= o[0];
			__Usual uResult=false;
			// auProperty holds arrays whose first element is the property symbol. AScan gives the
			// 1-based position of the first match, or 0 if there is none.
			uint n = AScan(this.auProperty, new CodeBlock(new Mapper<__Usual, __Usual>((__Usual e) => ((__Array)e)[0] == symProperty), " {|auProperty| auProperty[1]=symProperty}"));
			if (n>0)
			{
				// ADel shifts the later entries down and leaves a NIL at the end, which ASize then
				// trims. Only the first matching entry is removed.
				ADel(this.auProperty, n);
				ASize(this.auProperty, ALen(this.auProperty) - 1);
				uResult= true;
			}
			return uResult;
		}

		/// <exclude/>
		public virtual __Usual PropertyExist(__Symbol symProperty)
		{
			__Usual uResult=false;
			// The same scan as PropertyDelete; any hit returns true.
			uint n = AScan(this.auProperty, new CodeBlock(new Mapper<__Usual, __Usual>((__Usual e) => ((__Array)e)[0] == symProperty), " {|auProperty| auProperty[1] = symProperty}"));
			if (n>0)
			{
				uResult = true;
			}
			return uResult;
		}

	}
}
