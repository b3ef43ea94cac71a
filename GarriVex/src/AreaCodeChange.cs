/*
 * Dialog that builds a list of area-code changes, each keyed by a phone prefix, in an in-memory
 * grid, then rewrites the area part of matching number fields in five tables. XPreShow checks
 * access and open windows, then calls BuildGrid to create the empty three-column grid. PbAddToList
 * validates entries and either appends a row or overwrites one, CellDoubleClick loads a row for
 * editing through FillControls, and PbTakeOut deletes rows. PBStart locks the controls, closes the
 * global files, opens the five tables with OpenCloseFiles(1), runs ChangeCodes, then closes the
 * tables and reopens the globals before closing the window. nCodeMode is shared by FillControls
 * and PbAddToList and decides whether the next save appends a row or overwrites one.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

///<summary>Form AreaCodeChange<br/>Class to represent the VO Dialog Window AreaCodeChange</summary>
public partial class AreaCodeChange : XDialogWindow
{
	protected XTextSLE oDCOldCodeSLE;
	protected XTextSLE oDCNewCodeSLE;
	protected XTextSLE oDCPrefixSLE;
	protected XPushButton oCCPbAddToList;
	protected XPushButton oCCPbTakeOut;
	protected XPushButton oCCPBStart;
	protected XPushButton oCCPBClose;
	protected XProgressBar oDCProgressBar;
	protected XFixedText oDCFxInfo;
	protected XFixedText oDCFxHelp;
	protected solreTor.bBrowser.bBrowser oDCbGridBrowse;

	/// <summary>
	/// 0 means the next PbAddToList appends a new grid row; 1 means it overwrites the row loaded by
	/// a double-click. FillControls sets it, and PbAddToList resets it to 0 after every save.
	/// </summary>
	protected int nCodeMode;
	/// <summary>
	/// The five tables handled by ChangeCodes; OpenCloseFiles(1) assigns them and OpenCloseFiles(0)
	/// closes whichever are non-null.
	/// </summary>
	protected XUseFile oIvMaster;
	protected XUseFile oIvDoctor;
	protected XUseFile oIvVendor;
	protected XUseFile oIvRefDoc;
	protected XUseFile oIvStable;

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		// Each spec is name, type, length, decimals and column caption, giving three 5-character
		// character columns: old area code, new area code and prefix.
		__Array cFieldSpecs = new __Array(new __Usual[0]);
		AAdd(cFieldSpecs, new __Array(new __Usual[] { "B_OLDAREA", "C", 5, 0, "Area Code" }));
		AAdd(cFieldSpecs, new __Array(new __Usual[] { "B_NEWAREA", "C", 5, 0, "NEW Area Code" }));
		AAdd(cFieldSpecs, new __Array(new __Usual[] { "B_PREFIX", "C", 5, 0, "Exchange" }));

		__Array cFieldInfo = new __Array(new __Usual[0]);

		// The array server starts with no rows, so the grid is empty until PbAddToList appends
		// entries.
		solreTor.bServer.bArrayServer thisServer = new solreTor.bServer.bArrayServer(cFieldSpecs, cFieldInfo);
		ZipCodes.Functions.XInitBrowser(oDCbGridBrowse, thisServer, "STANDARD", 10, false);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		// Passing 1 loads the current grid row into the three edit fields and sets nCodeMode to 1,
		// so the next PbAddToList overwrites this row instead of appending one.
		FillControls(1);
		oDCPrefixSLE.SetFocus();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ChangeCodes(params __Usual[] args)
	{
		__Array aTemAry;
		string cCode;
		string cPhoneNum;
		string cNewCode;
		int nResult;

		// Collects element 2 of each aDataArray row into a parallel list, so an AScan position in
		// aTemAry indexes the same row of aDataArray (1-based position, hence the nResult - 1
		// below).
		aTemAry = new __Array(new __Usual[0]);
		foreach (__Usual element in aDataArray)
		{
			AAdd(aTemAry, ((IIndexer)element)[2]);
		}

		// start progress meter
		nResult = (int)(oIvMaster.RecCount + oIvDoctor.RecCount + oIvVendor.RecCount + oIvRefDoc.RecCount +
						oIvStable.RecCount + 1);
		// The range is one more than the total record count of the five tables, and each loop
		// advances the bar once per record. Example: 100 + 20 + 10 + 5 + 3 records gives the range
		// 1 to 139.
		oDCProgressBar.UnitSize = 1;
		oDCProgressBar.Range32 = new __Usual((object)new VO.Range(1, nResult));
		oDCProgressBar.Position = 1;
		oDCProgressBar.Show();

		// Each table is walked from the top to EoF, and every field is tested on its own, so one
		// record can have several numbers rewritten.
		oIvMaster.GoTop();
		while (!oIvMaster.EoF)
		{
			cPhoneNum = (string)oIvMaster.FIELDGET(FieldSymbols._ft1);
			// Characters 6 to 8 (1-based) are taken as the prefix. For "(555)123-4567" this gives
			// "123", and characters 2 to 4 give "555". A blank prefix is skipped.
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				// AScan returns the first matching position or 0, so when a prefix appears in
				// several rows only the first of them is ever tested.
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					// Only numbers whose characters 2 to 4 equal element 0 of the matched row are
					// changed. Numbers with the same prefix under another area code stay as they
					// are.
					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						// Stuff replaces those three characters with element 1. With element 1 =
						// "666", "(555)123-4567" becomes "(666)123-4567". The record is written
						// only when a replacement happened.
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvMaster.FIELDPUT(FieldSymbols._ft1, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvMaster.FIELDGET(FieldSymbols._ft2);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvMaster.FIELDPUT(FieldSymbols._ft2, cPhoneNum);
					}
				}
			}

			// Unlike the other tables, this one has four number fields tested per record.
			cPhoneNum = (string)oIvMaster.FIELDGET(FieldSymbols._faphone);
			cCode = SubStr3(cPhoneNum, 6, 3);
			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvMaster.FIELDPUT(FieldSymbols._faphone, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvMaster.FIELDGET(FieldSymbols._fldemg);
			cCode = SubStr3(cPhoneNum, 6, 3);
			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvMaster.FIELDPUT(FieldSymbols._fldemg, cPhoneNum);
					}
				}
			}

			oIvMaster.Skip(1);
			oDCProgressBar.Advance(1);
		}

		// The doctor table has only two number fields tested per record.
		oIvDoctor.GoTop();
		while (!oIvDoctor.EoF)
		{
			cPhoneNum = (string)oIvDoctor.FIELDGET(FieldSymbols._ftel1);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvDoctor.FIELDPUT(FieldSymbols._ftel1, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvDoctor.FIELDGET(FieldSymbols._ftel2);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvDoctor.FIELDPUT(FieldSymbols._ftel2, cPhoneNum);
					}
				}
			}

			oIvDoctor.Skip(1);
			oDCProgressBar.Advance(1);
		}

		// The vendor, referring-doctor and stable tables each get the same three fields tested:
		// _ftel1, _ftel2 and _ffax.
		oIvVendor.GoTop();
		while (!oIvVendor.EoF)
		{
			cPhoneNum = (string)oIvVendor.FIELDGET(FieldSymbols._ftel1);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvVendor.FIELDPUT(FieldSymbols._ftel1, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvVendor.FIELDGET(FieldSymbols._ftel2);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvVendor.FIELDPUT(FieldSymbols._ftel2, cPhoneNum);
					}
				}
			}
			cPhoneNum = (string)oIvVendor.FIELDGET(FieldSymbols._ffax);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvVendor.FIELDPUT(FieldSymbols._ffax, cPhoneNum);
					}
				}
			}

			oIvVendor.Skip(1);
			oDCProgressBar.Advance(1);
		}
		oIvRefDoc.GoTop();
		while (!oIvRefDoc.EoF)
		{
			cPhoneNum = (string)oIvRefDoc.FIELDGET(FieldSymbols._ftel1);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvRefDoc.FIELDPUT(FieldSymbols._ftel1, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvRefDoc.FIELDGET(FieldSymbols._ftel2);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvRefDoc.FIELDPUT(FieldSymbols._ftel2, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvRefDoc.FIELDGET(FieldSymbols._ffax);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvRefDoc.FIELDPUT(FieldSymbols._ffax, cPhoneNum);
					}
				}
			}

			oIvRefDoc.Skip(1);
			oDCProgressBar.Advance(1);

		}

		oIvStable.GoTop();
		while (!oIvStable.EoF)
		{
			cPhoneNum = (string)oIvStable.FIELDGET(FieldSymbols._ftel1);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvStable.FIELDPUT(FieldSymbols._ftel1, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvStable.FIELDGET(FieldSymbols._ftel2);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvStable.FIELDPUT(FieldSymbols._ftel2, cPhoneNum);
					}
				}
			}

			cPhoneNum = (string)oIvStable.FIELDGET(FieldSymbols._ffax);
			cCode = SubStr3(cPhoneNum, 6, 3);

			if (!Empty(cCode))
			{
				nResult = (int)AScan(aTemAry, cCode);
				if (nResult != 0)
				{
					cNewCode = (string)((IIndexer)aDataArray[nResult - 1])[0];

					if (SubStr3(cPhoneNum, 2, 3) == cNewCode)
					{
						cPhoneNum = Stuff(cPhoneNum, 2, 3, (string)((IIndexer)aDataArray[nResult - 1])[1]);
						oIvStable.FIELDPUT(FieldSymbols._ffax, cPhoneNum);
					}
				}
			}

			oIvStable.Skip(1);
			oDCProgressBar.Advance(1);
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual FillControls(params __Usual[] args)
	{
		// A missing argument becomes NIL. Only 0 takes the clearing branch, and every other value
		// loads the current grid row.
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		if (nParAct == 0)
		{
			this.nCodeMode = 0;
			this.oDCOldCodeSLE.Buffer = Space(0);
			this.oDCNewCodeSLE.Buffer = Space(0);
			this.oDCPrefixSLE.Buffer = Space(0);
			this.oDCFxInfo.Buffer = Space(0);
		}
		else
		{
			// The values come from the grid server's current record, so they reflect whichever row
			// the user double-clicked.
			this.nCodeMode = 1;
			this.oDCOldCodeSLE.Buffer = Send(oDCbGridBrowse.Server, "FIELDGET", FieldSymbols._b_oldarea);
			this.oDCNewCodeSLE.Buffer = Send(oDCbGridBrowse.Server, "FIELDGET", FieldSymbols._b_newarea);
			this.oDCPrefixSLE.Buffer = Send(oDCbGridBrowse.Server, "FIELDGET", FieldSymbols._b_prefix);
			this.oDCFxInfo.Buffer = Space(0);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual GridRowChanged(params __Usual[] args)
	{
		// PostInit disables the remove button; it is enabled only here, once a row has been
		// selected.
		this.oCCPbTakeOut.Enable();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual OpenCloseFiles(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		if (nParAct == 1)
		{
			// The tables open in a fixed order, and the method returns false at the first one that
			// fails. Tables opened before it stay open until OpenCloseFiles(0) runs.
			oIvMaster = new XUseFile("IVCLIENT", " ", false, false, 7);
			if (oIvMaster.Used == false)
			{
				return false;
			}

			oIvDoctor = new XUseFile("IVDOCTOR", " ", false, false, 7);
			if (oIvDoctor.Used == false)
			{
				return false;
			}

			oIvVendor = new XUseFile("IVVENDOR", " ", false, false, 7);
			if (oIvVendor.Used == false)
			{
				return false;
			}

			oIvRefDoc = new XUseFile("IVREFDOC", " ", false, false, 7);
			if (oIvRefDoc.Used == false)
			{
				return false;
			}

			oIvStable = new XUseFile("IVSTABLE", " ", false, false, 7);
			if (oIvStable.Used == false)
			{
				return false;
			}

		}
		// The null checks let this run when no table was opened or only some were, for example
		// when the window exits without a run.
		if (nParAct == 0)
		{
			if (oIvMaster != null)
			{
				oIvMaster.Close();
			}
			if (oIvDoctor != null)
			{
				oIvDoctor.Close();
			}
			if (oIvVendor != null)
			{
				oIvVendor.Close();
			}
			if (oIvRefDoc != null)
			{
				oIvRefDoc.Close();
			}
			if (oIvStable != null)
			{
				oIvStable.Close();
			}
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PbAddToList(params __Usual[] args)
	{
		string cOldCode, cNewCode, cPrefix;
		int nRecNo;

		cOldCode = (string)oDCOldCodeSLE.Buffer;
		cNewCode = (string)oDCNewCodeSLE.Buffer;
		cPrefix = (string)oDCPrefixSLE.Buffer;

		// Each value must be exactly three characters after trimming. The first field that fails
		// gets a message and the focus, and nothing is saved.
		if (SLen(AllTrim(cOldCode)) != 3)
		{
			ZipCodes.Functions.MsgBox("You cannot add to the list without the [Change Area Code From] field.", this.Caption, 16u);
			oDCOldCodeSLE.SetFocus();
			return __Usual._NIL;
		}
		else if (SLen(AllTrim(cNewCode)) != 3)
		{
			ZipCodes.Functions.MsgBox("You cannot add to the list without the [Change Area Code To] field.", this.Caption, 16u);
			oDCNewCodeSLE.SetFocus();
			return __Usual._NIL;
		}
		else if (SLen(AllTrim(cPrefix)) != 3)
		{
			ZipCodes.Functions.MsgBox("You cannot add to the list without the [For Prefix] field.", this.Caption, 16u);
			oDCPrefixSLE.SetFocus();
			return __Usual._NIL;
		}

		// check for duplicate records..
		nRecNo = (int)IVarGet(__Usual.ToObject(this.oDCbGridBrowse.Server), "RecNo");
		Send(this.oDCbGridBrowse.Server, "GoTop");
		while (!IVarGet(__Usual.ToObject(this.oDCbGridBrowse.Server), "Eof"))
		{
			// Rejects a second entry for the same prefix and old code with a different new code.
			// The same combination with the same new code is allowed and appends another identical
			// row. In mode 1 the row being edited is not a second entry.
			if (__Usual.__InexactEquals(Send(this.oDCbGridBrowse.Server, "FIELDGET", FieldSymbols._b_prefix), cPrefix) &&
				__Usual.__InexactEquals(Send(this.oDCbGridBrowse.Server, "FIELDGET", FieldSymbols._b_oldarea), cOldCode) &&
				__Usual.__InexactNotEquals(Send(this.oDCbGridBrowse.Server, "FIELDGET", FieldSymbols._b_newarea), cNewCode) &&
				!(this.nCodeMode == 1 && IVarGet(__Usual.ToObject(this.oDCbGridBrowse.Server), "RecNo") == nRecNo))
			{
				ZipCodes.Functions.MsgBox("You cannot assign two different area codes to the same prefix.", this.Caption, 16u);
				oDCPrefixSLE.SetFocus();
				return __Usual._NIL;
			}
			Send(this.oDCbGridBrowse.Server, "Skip", 1);
		}


		// In mode 1 the row chosen by double-click is overwritten in place, the scan above having
		// left the server at its end; in mode 0 a new row is appended first.
		if (this.nCodeMode == 0)
		{
			Send(this.oDCbGridBrowse.Server, "Append");
		}
		else
		{
			Send(this.oDCbGridBrowse.Server, "GoTo", nRecNo);
		}
		Send(this.oDCbGridBrowse.Server, "FIELDPUT", FieldSymbols._b_oldarea, cOldCode);
		Send(this.oDCbGridBrowse.Server, "FIELDPUT", FieldSymbols._b_newarea, cNewCode);
		Send(this.oDCbGridBrowse.Server, "FIELDPUT", FieldSymbols._b_prefix, cPrefix);
		// Refresh makes the browser show the values just written to the server.
		oDCbGridBrowse.Refresh();

		// Only the prefix field is cleared, so the same old and new codes stay in place for
		// entering the next prefix. The mode returns to append.
		this.nCodeMode = 0;
		oDCPrefixSLE.Buffer = Space(0);
		oDCPrefixSLE.SetFocus();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		XGlobalFiles oXGlobals;

		// The run is refused while the grid has no rows, and nothing is locked or opened in that
		// case.
		if (IVarGet(__Usual.ToObject(oDCbGridBrowse.Server), "RecCount") == 0)
		{
			ZipCodes.Functions.MsgBox("No Codes have been entered yet.", this.Caption, 16u);
			return __Usual._NIL;
		}

		// Clearing through FillControls(0) also sets nCodeMode back to 0. The inputs, grid and
		// close button are disabled so the list cannot change during the run.
		this.FillControls(0);
		oCCPbTakeOut.Disable();

		this.oDCOldCodeSLE.Disable();
		this.oDCNewCodeSLE.Disable();
		this.oDCPrefixSLE.Disable();
		this.oCCPbAddToList.Disable();
		this.oCCPBStart.Hide();
		oCCPBClose.Disable();
		this.oDCbGridBrowse.Disable();

		// If this check fails, the window closes before any file is touched, and XCheckMultiOut is
		// not called.
		if (!ZipCodes.Functions.XCheckMultiIn(1))
		{
			CloseWindow();
			return __Usual._NIL;
		}


		// The global files are closed before the five tables are opened, and reopened after they
		// are closed further down.
		oXGlobals = new XGlobalFiles();
		oXGlobals.CloseAllGlobalFiles();
		oXGlobals.Destroy();
		// The reference is cleared only when InCollect() returns false.
		if (!InCollect())
		{
			oXGlobals = null;
		}


		// Closing the window is blocked from here until CanCloseWindow, after the tables are
		// closed and the globals reopened.
		this.CannotCloseWindow();

		// A file that cannot be opened leaves every code unchanged; the files that did open are
		// closed and the globals reopened as after a run.
		if (this.OpenCloseFiles(1) == false)
		{
			ZipCodes.Functions.MsgBox("Program cannot open the files to change. No codes were changed.", this.Caption, 16u);
		}
		else
		{
			this.ChangeCodes();
		}
		// This runs on both paths, so tables opened before a failed open are closed as well.
		this.OpenCloseFiles(0);

		// If a global file fails to reopen, the message names it, but the steps that follow still
		// run.
		oXGlobals = new XGlobalFiles();
		oXGlobals.OpenAllGlobalFiles();
		if (oXGlobals.AllFilesOpen == false)
		{
			ZipCodes.Functions.MsgBox("Program cannot open " + oXGlobals.UnOpenedFile + ". You cannot run the program.", "File Opening Error", this.Caption, 16u);
		}
		oXGlobals.Destroy();
		if (!InCollect())
		{
			oXGlobals = null;
		}

		// Paired with the XCheckMultiIn(1) call above; it is reached only when that check
		// succeeded.
		ZipCodes.Functions.XCheckMultiOut();
		this.CanCloseWindow();
		this.CloseWindow();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PbTakeOut(params __Usual[] args)
	{
		// An empty grid only disables the button, so Delete is never called on an empty server.
		if (IVarGet(__Usual.ToObject(this.oDCbGridBrowse.Server), "RecCount") == 0)
		{
			oCCPbTakeOut.Disable();
			return __Usual._NIL;
		}

		// After the delete, the button is disabled again if the grid is now empty, and the prefix
		// field is cleared.
		oDCbGridBrowse.Delete();
		if (IVarGet(__Usual.ToObject(this.oDCbGridBrowse.Server), "RecCount") == 0)
		{
			oCCPbTakeOut.Disable();
		}
		this.oDCPrefixSLE.Buffer = Space(0);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// The remove button waits for GridRowChanged, and the progress bar stays disabled;
		// ChangeCodes only sets its range, position and visibility.
		this.oCCPbTakeOut.Disable();
		this.oDCProgressBar.Disable();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		// Returning false here stops the setup before the help text and grid are built.
		if (!ZipCodes.Functions.XPassWord(this, 75u))
		{
			return false;
		}

		if (CheckOpenWindows() == false)
		{
			return false;
		}

		oDCFxHelp.Buffer = "This utility will allow you to change the area code for phone numbers " +
			"and fax numbers of clients, vendors, doctors, referring doctors, referring clinics, and " +
			"stables based on the phone prefix (first three digits of a 7-digit number). " +
			"It is recommended that you backup the database before starting this utility.";

		// The grid server is created here, so PbAddToList, PbTakeOut and PBStart depend on
		// XPreShow having reached this point.
		this.BuildGrid();

		oDCOldCodeSLE.SetFocus();

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Closes any tables still referenced when the window exits. The null checks in
		// OpenCloseFiles cover the case where they were never opened.
		this.OpenCloseFiles(0);

		return __Usual._NIL;
	}
}
