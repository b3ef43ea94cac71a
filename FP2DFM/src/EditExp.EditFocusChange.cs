/*
 * Handles focus changes for the edit controls of an entry window and loads one client's records
 * into a target server. EditFocusChange acts mainly when a control loses focus: it syncs the
 * description, category and check fields, and keeps cRCode and cRType so that work is repeated
 * only when a value changes. FillArray resets the totals and all arrays, then walks the client's
 * records in FILE order. It copies each accepted record into the server and adds a grid entry,
 * while summing totals for the current branch. It then fills checks and the next check number,
 * bracketed by CannotCloseWindow and CanCloseWindow.
 */
using XSharp;
using VO;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;

public partial class EditExp : EditHistory
{
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		// Only the first argument is read; with no arguments the event is NIL.
		__Usual oEditFocusChangeEvent = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
		Control oControl = null;

		if (!RtFunctions.IsNil(oEditFocusChangeEvent))
		{
			oControl = (Control)__Usual.ToObject(RtFunctions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		}
		// The base handler runs first, whatever the control, before any control-specific logic
		// here.
		base.EditFocusChange(oEditFocusChangeEvent);

		__Symbol nameSym = oControl.NameSym;

		// This branch handles a control losing focus; the else branch handles a control gaining
		// it.
		if (!(bool)RtFunctions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if (nameSym == SymbolTable._datesle)
			{
				PostDate();
			}
			else if (nameSym == SymbolTable._itemcsle)
			{
				// Work runs only when the code buffer no longer inexactly matches cRCode; saving
				// cRCode afterwards makes a second exit with the same code do nothing.
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = CoreFunctions.RTrim(oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = oDCItemCSLE.Buffer;
					ZipCodes.Functions.GLOcENTRYCODE = cRCode;
				}
			}
			else if (nameSym == SymbolTable._itemdsle)
			{
				// The test compares the item code, not the description, so an edited description
				// is copied only when the code has also changed.
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = CoreFunctions.RTrim(oDCItemDSLE.CurrentText);
					ZipCodes.Functions.GLOcENTRYDESC = CoreFunctions.RTrim(oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = oDCItemCSLE.Buffer;
				}
				// These steps run on every exit from the description control and undo the
				// focus-gain steps: the ItemC gain shows ItemD and hides Desc, and the ItemD gain
				// enables oCCPBDesc.
				oDCItemDSLE.Hide();
				oDCDescSLE.Show();
				oCCPBDesc.Disable();
			}
			else if (nameSym == SymbolTable._ccisle)
			{
				// A non-"Check" value disables the check field and zeroes it; a "Check" value
				// enables it and uses nNextCheck only when the field is still 0, so an entered
				// number is kept.
				if (__Usual.__InexactNotEquals(oDCCCISLE.Buffer, "Check"))
				{
					oDCCheckSLE.Disable();
					oDCCheckSLE.Buffer = 0;
				}
				else
				{
					oDCCheckSLE.Enable();
					if (__Usual.__InexactEquals(oDCCheckSLE.Buffer, 0))
					{
						oDCCheckSLE.Buffer = nNextCheck;
					}
				}
			}
			else if (nameSym == SymbolTable._typesle)
			{
				// When the type text occurs within the listed string, the CCI field is set to one
				// space and disabled.
				if (CoreFunctions.Instr((string)oDCTypeSLE.Buffer, "/RD/EA/DB/OT/IK"))
				{
					oDCCCISLE.Buffer = CoreFunctions.Space(1);
					oDCCCISLE.Disable();
				}
				else
				{
					oDCCCISLE.Enable();
				}
				// The default category is recomputed only when the type differs from the last one
				// stored in cRType.
				if (__Usual.__InexactNotEquals(cRType, oDCTypeSLE.Buffer))
				{
					CategoryEdit.Buffer = StDefCat(oDCTypeSLE.Buffer);
					cRType = oDCTypeSLE.Buffer;
				}
			}
		}
		else
		{
			if (nameSym == SymbolTable._itemcsle)
			{
				oDCItemDSLE.Show();
				oDCDescSLE.Hide();
			}
			else if (nameSym == SymbolTable._itemdsle)
			{
				oCCPBDesc.Enable();
			}
		}

		return __Usual._NIL;
	}

	public virtual __Usual FillArray(params __Usual[] args)
	{
		__Usual oAServer = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
		uint li = 0;

		// Totals and every working array are reset, so repeated calls start from empty.
		nTotal = 0.0;
		ytdTotal = 0.0;
		page1Total = 0.0;
		CannotCloseWindow();
		aGridArr = new __Array();
		aMemoArr = new __Array();
		aDelArr = new __Array();
		aChecks = new __Array();
		aLogArr = new __Array();
		aLogNew = new __Array();
		aLogDel = new __Array();

		HelpText.Buffer = "One moment ... Loading";
		oIvComKsh.SetOrder("CODE");
		oIvEopnKsh.SetOrder("FILE");
		if ((bool)oIvEopnKsh.Seek(cClient, false, false))
		{
			// The loop stops at the first record whose _oano differs from nClientNo, so it depends
			// on a client's records sitting together in FILE order.
			while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._oano), nClientNo) && !(bool)oIvEopnKsh.EoF)
			{
				// Other branches' records are copied only when lAllCmtes is set, but totals and
				// logs below count the current branch alone.
				if (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO) || lAllCmtes)
				{
					RtFunctions.Send(oAServer, "Append");
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bcode, oIvEopnKsh.FIELDGET(SymbolTable._ocode));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bdesc, oIvEopnKsh.FIELDGET(SymbolTable._odesc));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bdate, oIvEopnKsh.FIELDGET(SymbolTable._odate));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bamt, oIvEopnKsh.FIELDGET(SymbolTable._oamt));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bcci, ZipCodes.Functions.XSayCCI((string)oIvEopnKsh.FIELDGET(SymbolTable._occi), false, 8));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._btype, oIvEopnKsh.FIELDGET(SymbolTable._otype));
					// The source record number is stored so the copied row can be traced back to
					// its record.
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._brecn, oIvEopnKsh.RecNo);
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bchanged, CoreFunctions.Space(1));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bdr, oIvEopnKsh.FIELDGET(SymbolTable._odr));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bcr, oIvEopnKsh.FIELDGET(SymbolTable._ocr));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bcat, oIvEopnKsh.FIELDGET(SymbolTable._ocat));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bpgyr, oIvEopnKsh.FIELDGET(SymbolTable._opgyr));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bcommnt, oIvEopnKsh.FIELDGET(SymbolTable._ocommnt));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bprog, oIvEopnKsh.FIELDGET(SymbolTable._oprog));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bcheck, oIvEopnKsh.FIELDGET(SymbolTable._ocheck));
					// The same check value fills both _bcheck and _brcheck.
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._brcheck, oIvEopnKsh.FIELDGET(SymbolTable._ocheck));
					// This value is read from the record being copied.
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bbatch, oIvEopnKsh.FIELDGET(SymbolTable._obatch));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._btrans, oIvEopnKsh.FIELDGET(SymbolTable._otrans));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bplg, oIvEopnKsh.FIELDGET(SymbolTable._oplg));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bchild, oIvEopnKsh.FIELDGET(SymbolTable._ochild));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bchtype, oIvEopnKsh.FIELDGET(SymbolTable._ochtype));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bbackref, oIvEopnKsh.FIELDGET(SymbolTable._obackref));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bchild, oIvEopnKsh.FIELDGET(SymbolTable._ochild));
					RtFunctions.Send(oAServer, "FIELDPUT", SymbolTable._bbranch, oIvEopnKsh.FIELDGET(SymbolTable._fbranch));
					RtFunctions.AAdd(aGridArr, new __Array());
					li++;
					// li counts copied rows, so li - 1 indexes the new entry; on the third copied
					// record li becomes 3 and the entry is aGridArr[2], holding FillMemArray() and
					// 0.
					RtFunctions.AAdd((__Array)aGridArr[(int)li - 1], FillMemArray());
					RtFunctions.AAdd((__Array)aGridArr[(int)li - 1], 0);
					if (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
					{
						nTotal += ZipCodes.Functions.XCashTot(oIvEopnKsh, false);
						// Year-to-date takes only records dated in today's calendar year.
						if (RtFunctions.Year((__Date)oIvEopnKsh.FIELDGET(SymbolTable._odate)) == RtFunctions.Year(RtFunctions.Today()))
						{
							ytdTotal += ZipCodes.Functions.XCashTot(oIvEopnKsh, false);
						}
						if (!RtFunctions.Empty(oIvEopnKsh.FIELDGET(SymbolTable._oplg)))
						{
							RtFunctions.AAdd(aLogArr, oIvEopnKsh.FIELDGET(SymbolTable._oplg));
						}
					}
				}

				// Skipping sits outside the branch filter, so rejected records still advance the
				// loop.
				oIvEopnKsh.Skip(1);
			}
		}
		// The back-reference control is disabled when its own fill returns false.
		if (!(bool)oDCBackRefSLE.FillArray("E", nClientNo, oIvLogHis, oIvRopnKsh, oIvEopnKsh))
		{
			oDCBackRefSLE.Disable();
		}
		HelpText.Buffer = "Filling Checks";
		FillChecks(oAServer);
		HelpText.Buffer = "Get Next Check Number";
		GetNextCheck(cDefCR);
		HelpText.Buffer = CoreFunctions.Space(0);
		// Both totals are formatted to width 11 with 2 decimals.
		oDCFxTotal.Buffer = ZipCodes.Functions.NtoC(nTotal, 11, 2);
		YtdTotalText.Buffer = ZipCodes.Functions.NtoC(ytdTotal, 11, 2);
		CanCloseWindow();
		return __Usual._NIL;
	}
}
