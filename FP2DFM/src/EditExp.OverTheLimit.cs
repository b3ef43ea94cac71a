/*
 * Event handlers for an entry-edit window whose rows come from a grid server.
 * MemButtonEnableDisable sets the memo button and an info line from the current row type.
 * OverTheLimit totals other rows against a limit and asks before accepting an entry that goes over
 * it. PBDesc swaps which description field is shown. PBLineDELETE runs a series of checks and
 * prompts before deleting a grid row and queuing it for deletion.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using App = ZipCodes.Functions;

#pragma warning disable 1591

public partial class EditExp : EditHistory
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual MemButtonEnableDisable(params __Usual[] x)
	{
		const int DBOI_NAME = 5;
		string c80;
		int nIvNo;
		uint nMember;

		// Instr tests whether the first string occurs inside the second, so a type of "MD" matches
		// here, and so does any shorter part of "PD/MD/CP".
		if (Core.Instr((string)oDCTypeSLE.TextValue, "PD/MD/CP"))
		{
			oCCPBMemo.Enable();
			ShowHideFxInfo(RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RECNO"));
		}
		else if (__Usual.__InexactEquals(oDCTypeSLE.TextValue, "M "))
		{
			oCCPBMemo.Disable();
			oDCFxInfo.Buffer = "* No connected receipt *";
			// Only rows whose child flag is "X" look up a connected receipt; otherwise the info
			// line keeps its placeholder text.
			if (__Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchild), "X"))
			{
				nIvNo = (int)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btrans);
				// The current order name is saved so the order can be restored after the seek,
				// leaving the shared server's order as the caller had it.
				c80 = (string)oIvRopnKsh.OrderInfo(DBOI_NAME);
				if (c80 != "TRANS")
				{
					oIvRopnKsh.SetOrder("TRANS");
				}
				// Key example: trans 123 becomes "    123P", a seven-wide right-justified number
				// followed by "P".
				if ((bool)oIvRopnKsh.Seek(RT.Str2((__Float)nIvNo, 7) + "P", false, false))
				{
					nMember = (uint)oIvRopnKsh.FIELDGET(SymbolTable._oano);
					oDCFxInfo.Buffer = App.XSayTransType((string)oIvRopnKsh.FIELDGET(SymbolTable._otype), false, 0) +
						" from " + App.XClientName(nMember, oIvMainDB, 6) + " (" + Core.LTrim(RT.Str2((__Float)nMember, 7)) +
						") on " + RT.DToC((__Date)oIvRopnKsh.FIELDGET(SymbolTable._odate));
				}
				if (c80 != "TRANS")
				{
					oIvRopnKsh.SetOrder(c80);
				}
			}
			oDCFxInfo.Show();
		}
		else
		{
			oCCPBMemo.Disable();
			oDCFxInfo.Buffer = Core.Space(0);
			oDCFxInfo.Hide();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OverTheLimit(params __Usual[] x)
	{
		bool uAns, lSwitchMenLand, lConfirm;
		__Float nTotal, nLimit, nMenPgyrTot;
		string cThis2Text, cEleType;
		__Date cDate;
		uint nBRec;
		string cPGyr;
		nLimit = 0;
		lSwitchMenLand = false;
		lConfirm = false;
		uAns = false;
		// Returns true only when the total exceeds the limit and the user declines to enter
		// anyway; every other path returns false.
		nTotal = App.XFixFloat((__Float)oDCAmountSLE.Buffer, 2);
		cPGyr = (string)ElectionEdit.Buffer;
		cDate = (__Date)oDCDateSLE.Buffer;
		cEleType = Core.Space(0);
		cThis2Text = Core.Space(0);
		if (nNewOrEdit == 0)
		{
			// New entries have no stored row, so 0 is used and no row is left out of the sum.
			nBRec = 0;
		}
		else
		{
			nBRec = (uint)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn);
		}

		if (__Usual.__InexactNotEquals(oDCTypeSLE.Buffer, "PD"))
		{
			return false;
		}

		// The pointer is changed before the scan and set back on each exit after this point.
		Pointer = new __Usual((object)new VO.Pointer(5));

		// Instr makes any committee type that occurs inside "FUMG" qualify, such as "F" or "UM".
		if (Core.Instr(App.GLOcCMTETYPE, "FUMG") && Core.Instr(cCmteType, "FUMG"))
		{
			// get applicable limit
			nLimit = 5000;			 // covers fund, unity
			lSwitchMenLand = false;
			lConfirm = true;
			if (RT.__StringEquals(cCmteType, "F"))// fund
			{
				nLimit = 5000;
			}
		}

		// A zero limit means no limit applies, so the scan is skipped.
		if (nLimit == 0)
		{
			Pointer = new __Usual((object)new VO.Pointer(6));
			return false;			// must be other type of committee
		}

		nMenPgyrTot = 0;
		RT.Send(oDCbGrid.Server, "GoTop");

		while (!(bool)RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "Eof"))
		{
			// The row being edited is left out so that its old amount is not counted alongside the
			// new one, and only rows of the global branch count.
			if (__Usual.__InexactNotEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn), nBRec) &&
				__Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbranch), App.GLOnBRANCHNO))
			{
				if (lConfirm)
				{
					// With lConfirm set, rows count when their election-cycle field matches this
					// entry; otherwise they count when their date falls in the same year.
					if (__Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bpgyr), cPGyr))
					{
						nMenPgyrTot += (__Float)CashTot(
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bamt),
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcci),
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype),
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcat)
							);
					}
				}
				else
				{
					if (RT.Year((__Date)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate)) == RT.Year(cDate))
					{
						nMenPgyrTot += (__Float)CashTot(
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bamt),
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcci),
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype),
							RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcat)
							);
					}
				}
			}
			RT.Send(oDCbGrid.Server, "Skip", 1);
		}

		// The scan moves the server to end of file, so the grid goes back to the current element
		// when one is set.
		if (nCurrEle > 0)
		{
			RT.Send(oDCbGrid.Server, "Goto", nCurrEle);
		}

		nTotal = nMenPgyrTot + nTotal;

		// Example: 4,200.00 already given plus 900.00 now is 5,100.00, which is over 5000 and
		// triggers the prompt.
		if (nTotal > nLimit)
		{
			uAns = true;

			cEleType = App.XSayCommType(cCmteType);

			if (Core.Instr(Core.Upper(RT.SubStr(cEleType, 1, 1)), "AEIO"))
			{
				cEleType = "an " + cEleType;
			}
			else
			{
				cEleType = "a " + cEleType;
			}

			if (lSwitchMenLand)
			{
				cThis2Text = "The maximum annual donation to " +
					cEleType + " is $" +
					Core.LTrim(RT.Str(nLimit, 7)) +
					".  This donation places you at " +
					Core.LTrim(RT.Str(nTotal, 12, 2)) +
					" for " +
					RT.Str(RT.Year((__Date)oDCDateSLE.Buffer), 4) +
					".";
			}
			else
			{
				cThis2Text = "The maximum donation to " +
					cEleType + " during an election period is $" +
					Core.LTrim(RT.Str(nLimit, 7)) +
					".  This donation places you at " +
					Core.LTrim(RT.Str(nTotal, 12, 2)) +
					" for the " +
					Core.RTrim((string)ElectionDescControl.Buffer) +
					" election.";
			}

			cThis2Text = cThis2Text +
				"  ENTER ANYWAY?";
			// Answering yes clears uAns, letting the entry through despite the limit.
			if (App.YesNoBox(cThis2Text, "Over the Limit"))
			{
				uAns = false;
			}
		}

		Pointer = new __Usual((object)new VO.Pointer(6));
		return uAns;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBDesc(params __Usual[] x)
	{
		oDCItemDSLE.Hide();
		oDCDescSLE.Show();
		oDCDescSLE.SetFocus();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBLineDELETE(params __Usual[] x)
	{
		int ni;
		uint nL;
		string cWarning;

		// The record number is read before any prompt, and the delete below works on this row.
		ni = (int)RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RECNO");

		// Check the password
		if (!App.XPassWord(this, 14))
		{
			return false;
		}

		if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecCount"), 0))
		{
			return false;
		}

		// Rows dated before the global closing date cannot be deleted.
		if ((__Date)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate) < App.GLOdCLOSDATE)
		{
			App.MsgBox("Cannot delete records with dates prior to the closing date of " + App.XDateSpell(App.GLOdCLOSDATE, false, false) + ".",
				"Closing date is " + RT.DToC(App.GLOdCLOSDATE));
			return false;
		}

		if (!RT.Empty(cLogCount))
		{
			if (!App.YesNoBox("A Log is attached to this line .. Do you wish to delete the Log too ?", "Confirm Log Deletion"))
			{
				return false;
			}
		}

		if (!(bool)CheckUpdate(
				RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcr),
				RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcheck),
				0,
				RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate),
				RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcheck),
				RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bamt)
				))
		{
			return false;
		}

		oDCbGrid.Disable();
		// aGridArr is indexed by record number minus one; its first element holds the supporting
		// records for the row.
		nL = RT.ALen((__Array)aGridArr[ni - 1, 0]);
		if (nL != 0)
		{
			cWarning = "If you delete this record, you'll also delete " +
				Core.LTrim(RT.Str2((__Float)nL, 4)) + " supporting records.\r\n\r\n" +
				"ARE YOU SURE this is what you want to do?";
			if (!App.YesNoBox(cWarning, "Confirm Deletion of Supporting Records"))
			{
				oDCbGrid.Enable();
				return false;
			}
		}

		// The row is added to aDelArr before the grid deletion, so its contents are still there
		// when it is queued.
		RT.AAdd(aDelArr, aGridArr[ni - 1]);
		oDCbGrid.Delete();

		// The grid is disabled from the warning check until here and is also re-enabled when the
		// user cancels.
		oDCbGrid.Enable();
		LineSECTION1(0);
		return true;
	}
}
