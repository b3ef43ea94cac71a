/*
 * Checks whether a PC line pushes its contributor over a contribution limit, and lets the user
 * save anyway. The limit comes from the branch state, the global type ownType and the
 * contributor's cCmteType, and so does the choice of counting per calendar year or per election
 * period. The method then walks every record in the grid server and totals cash from the same
 * branch and period through CashTot. It adds the new amount and subtracts RA memo rows. Returns
 * true only when the save should stop, and it moves the server's record pointer, afterwards
 * returning it to nCurrEle.
 */
using System;

public partial class EditCont : EditHistory
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual OverTheLimit(params XSharp.__Usual[] x)
	{
		bool y, lRes, lYear;
		XSharp.__Float limit, amount, lcAmt;
		string error = "";
		string mecomm = "";
		string colName = "";

		// FieldGet reads from whichever record the grid server is positioned on, so RecordCash and
		// the scan loop depend on the current pointer.
		XSharp.__Usual FieldGet(XSharp.__Usual field)
		{
			return XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] { field });
		}

		// RecordCash passes the record's amount, payment method, type and category to CashTot, and
		// its result is what counts toward the total.
		XSharp.__Usual RecordCash()
		{
			return this.CashTot(FieldGet(SymbolTable._bamt), FieldGet(SymbolTable._bcci), FieldGet(SymbolTable._btype), FieldGet(SymbolTable._bcat));
		}

		void SetPointer(int kind)
		{
			this.Pointer = new XSharp.__Usual((object)new VO.Pointer(new XSharp.__Usual[] { kind }));
		}

		// Matches is true when value equals any of the given options, and false when there are
		// none.
		bool Matches(string value, params string[] options)
		{
			foreach (string option in options)
			{
				if (XSharp.RT.Functions.__StringEquals(value, option))
				{
					return true;
				}
			}
			return false;
		}

		lRes = false;
		lYear = false;
		y = false;
		limit = 0;

		amount = ZipCodes.Functions.XFixFloat((XSharp.__Float)((XSingleLineEdit)oDCAmountSLE).Buffer, (byte)2);
		// colName is the period code that records must share in _bpgyr when the limit is counted
		// per election period.
		colName = (string)((XSingleLineEdit)PgyrEdit).Buffer;
		XSharp.__Date lcDate = (XSharp.__Date)((XSingleLineEdit)oDCDateSLE).Buffer;
		error = XSharp.Core.Functions.Space(0u);
		mecomm = XSharp.Core.Functions.Space(0u);

		// record number of the contribution being edited
		uint currRec;
		// A new line uses 0, so the scan skips only a stored record whose _brecn is 0.
		if (nNewOrEdit != 0)
		{
			currRec = (uint)FieldGet(SymbolTable._brecn);
		}
		else
		{
			currRec = 0;
		}

		// Only type PC is checked, and other types return false before the pointer is changed.
		if (XSharp.__Usual.__InexactNotEquals(((XSingleLineEdit)oDCTypeSLE).Buffer, "PC"))
		{
			return false;
		}

		// SetPointer(5) here is paired with SetPointer(6) before every later return.
		SetPointer(5);

		string state = ZipCodes.Functions.GLOcBRNSTATE;
		string ownType = ZipCodes.Functions.GLOcCMTETYPE;

		// When ownType occurs within FUMG, the limit counts per election period with a default of
		// 5000. Candidates with cKey 1 get a limit stepped by the year of the line date; for
		// example, a 2020 date passes the 2019 test and gives 2800.
		if (XSharp.Core.Functions.Instr(ownType, "FUMG"))
		{
			limit = 5000;
			lRes = false;
			lYear = true;

			if (ZipCodes.Functions.GLOlCANDIDATE)
			{
				if (cKey == "1")
				{
					if (XSharp.RT.Functions.Year(lcDate) >= 2023)
						limit = 3300;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2021)
						limit = 2900;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2019)
						limit = 2800;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2015)
						limit = 2700;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2013)
						limit = 2600;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2011)
						limit = 2500;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2009)
						limit = 2400;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2007)
						limit = 2300;
					else if (XSharp.RT.Functions.Year(lcDate) >= 2005)
						limit = 2100;
					else
						limit = 2000;
				}
			}
		}
		else
		{
			// Arizona
			if (Matches(state, "AZ"))
			{
				limit = 610;
				lYear = true;
			}
			// Mississippi
			else if (Matches(state, "MS"))
			{
				if (Matches(ownType, "C"))
				{
					limit = 1000;
					lRes = true;
				}
			}
			// New Jersey
			else if (Matches(state, "NJ"))
			{
				if (Matches(cCmteType, "I", "C", "T", "A"))
				{
					if (Matches(ownType, "N"))
					{
						limit = 1800;
						lYear = true;
					}
					else if (Matches(ownType, "R", "S", "Y"))
					{
						limit = 30000;
						lRes = true;
					}
					else if (Matches(ownType, "O"))
					{
						limit = 5900;
						lRes = true;
					}
				}
				else if (Matches(cCmteType, "P", "K"))
				{
					if (Matches(ownType, "N", "P"))
					{
						limit = 5900;
						lYear = true;
					}
					else if (Matches(ownType, "K", "O"))
					{
						limit = 5900;
						lRes = true;
					}
					else if (Matches(ownType, "R", "S", "Y"))
					{
						limit = 30000;
						lRes = true;
					}
				}
				else if (Matches(cCmteType, "G"))
				{
					if (Matches(ownType, "N", "P"))
					{
						limit = 5900;
						lYear = true;
					}
					else if (Matches(ownType, "K", "O"))
					{
						limit = 5900;
						lRes = true;
					}
					else if (Matches(ownType, "R", "Y"))
					{
						limit = 30000;
						lRes = true;
					}
					else if (Matches(ownType, "S"))
					{
						limit = 59000;
						lRes = true;
					}
				}
			}
			// Ohio
			else if (Matches(state, "OH"))
			{
				if (Matches(ownType, "N"))
				{
					lYear = true;
					if (Matches(cCmteType, "I", "P", "K", "U"))
					{
						limit = 13292.35;
					}
					else if (Matches(cCmteType, "Y"))
					{
						limit = 13292.35;
					}
					else if (Matches(cCmteType, "S"))
					{
						limit = 39877.05;
					}
				}
				else if (Matches(ownType, "S"))
				{
					lRes = true;
					if (Matches(cCmteType, "I", "P", "K", "U"))
					{
						limit = 39877.05;
					}
					else if (Matches(cCmteType, "Y"))
					{
						limit = 0;
					}
				}
				else if (Matches(ownType, "R"))
				{
					lRes = true;
					if (Matches(cCmteType, "I", "P", "K", "U"))
					{
						limit = 19938.53;
					}
					else if (Matches(cCmteType, "R"))
					{
						// Answering yes leaves limit at 0, so the method returns false and the
						// save goes ahead. Answering no returns true and stops it.
						if (!ZipCodes.Functions.YesNoBox("A Legislative Campaign Fund cannot contribute to another Legislative Campaign Fund.  Are you sure you want to save this?", "CONTRIBUTION PROHIBITED"))
						{
							SetPointer(6);
							return true;
						}
					}
					else if (Matches(cCmteType, "Y"))
					{
						limit = 0;
					}
				}
				else if (Matches(ownType, "Y"))
				{
					lRes = true;
					if (Matches(cCmteType, "I", "P", "K", "U"))
					{
						limit = 13292.35;
					}
					else if (Matches(cCmteType, "Y"))
					{
						limit = 0;
					}
				}
				else if (Matches(ownType, "P", "K"))
				{
					lRes = true;
					if (Matches(cCmteType, "I"))
					{
						limit = 13292.35;
					}
					else if (Matches(cCmteType, "R"))
					{
						// Same handling as the prohibited case above: yes falls through with limit
						// 0 and returns false, and no returns true.
						if (!ZipCodes.Functions.YesNoBox("A Legislative Campaign Fund cannot contribute to a PAC.  Are you sure you want to save this?", "CONTRIBUTION PROHIBITED"))
						{
							SetPointer(6);
							return true;
						}
					}
					else if (Matches(cCmteType, "P", "K", "S", "U", "Y"))
					{
						limit = 13292.35;
					}
				}
			}
		}

		// Any combination not matched above, and the cases explicitly set to 0, leave limit at 0
		// and skip the check.
		if (limit == 0)
		{
			SetPointer(6);
			return false;
		}

		lcAmt = 0;
		// The scan starts at the top and visits every record. It counts only other records whose
		// branch equals the global branch number.
		XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "GoTop", new XSharp.__Usual[0]);

		while (!(bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(((VO.Control)oDCbGrid).Server), "Eof"))
		{
			if (XSharp.__Usual.__InexactNotEquals(FieldGet(SymbolTable._brecn), (XSharp.__Usual)currRec)
				&& XSharp.__Usual.__InexactEquals(FieldGet(SymbolTable._bbranch), (XSharp.__Usual)ZipCodes.Functions.GLOnBRANCHNO))
			{
				if (lYear)
				{
					// same election period
					if (XSharp.__Usual.__InexactEquals(FieldGet(SymbolTable._bpgyr), colName))
					{
						lcAmt = (XSharp.__Float)((XSharp.__Usual)lcAmt + RecordCash());
					}
				}
				else
				{
					// same calendar year
					if (XSharp.RT.Functions.Year((XSharp.__Date)FieldGet(SymbolTable._bdate)) == XSharp.RT.Functions.Year(lcDate))
					{
						lcAmt = (XSharp.__Float)((XSharp.__Usual)lcAmt + RecordCash());
					}
				}
			}
			XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "Skip", new XSharp.__Usual[] { 1 });
		}

		// The pointer goes back to nCurrEle afterwards. When nCurrEle is 0 it is left at end of
		// file.
		if (nCurrEle > 0)
		{
			XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "GoTo", new XSharp.__Usual[] { nCurrEle });
		}

		// Example: a prior total of 4000 plus a new amount of 1500, minus one RA memo row of 300,
		// gives 5200, which exceeds a 5000 limit.
		lcAmt = lcAmt + amount;

		if (XSharp.RT.Functions.ALen(aMemoArr) != 0u)
		{
			for (int memline = 1; memline <= XSharp.RT.Functions.ALen(aMemoArr); memline++)
			{
				// Memo rows whose eighth element is RA have their sixth element subtracted from
				// the total.
				if (XSharp.__Usual.__InexactEquals(aMemoArr[memline - 1, 7], "RA"))
				{
					lcAmt = (XSharp.__Float)((XSharp.__Usual)lcAmt - aMemoArr[memline - 1, 5]);
				}
			}
		}

		// y becomes true when the total exceeds the limit and returns to false only if the user
		// confirms, so a true result means stop the save.
		if (lcAmt > limit)
		{
			y = true;
			mecomm = ZipCodes.Functions.XSayCommType(cCmteType);
			if (XSharp.Core.Functions.Instr(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(mecomm, 1, 1)), "AEIO"))
			{
				mecomm = "an " + mecomm;
			}
			else
			{
				mecomm = "a " + mecomm;
			}
			// lRes selects annual wording with the year of the line date. Otherwise the message
			// uses election-period wording with ElectionDescriptionField.
			if (lRes)
			{
				error = "The maximum annual donation from " + mecomm + " is $" +
					XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(limit, 7)) + ".  This donation places the contributor at " +
					XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(lcAmt, 12, 2)) + " for " +
					XSharp.RT.Functions.Str(XSharp.RT.Functions.Year((XSharp.__Date)((XSingleLineEdit)oDCDateSLE).Buffer), 4) + ".";
			}
			else
			{
				error = "The maximum donation from " + mecomm + " during an election period is $" +
					XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(limit, 7)) + ".  This donation places the contributor at " +
					XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(lcAmt, 12, 2)) + " for the " +
					XSharp.Core.Functions.RTrim((string)((XSingleLineEdit)ElectionDescriptionField).Buffer) + " election.";
			}
			error = error + "  ENTER ANYWAY?";
			if (ZipCodes.Functions.YesNoBox(error, "Over the Limit"))
			{
				y = false;
			}
		}

		SetPointer(6);
		return y;
	}

	/// <summary>
	/// Replaces the item-description control with the free-text description control and moves focus
	/// to it.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual PBDesc(params XSharp.__Usual[] x)
	{
		oDCItemDSLE.Hide();
		oDCDescSLE.Show();
		oDCDescSLE.SetFocus();
		return XSharp.__Usual._NIL;
	}
}
