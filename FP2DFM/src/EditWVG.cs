/*
 * Edits one client's coded entries of a single type in a grid. The type letter in cTip is W, V, G
 * or F, and it decides the lookup orders, the columns shown and the main-file total that gets
 * updated. InitValues supplies the key, the type and the open files. XPreShow configures the
 * lookups and opens COM and LOGHIS, PostInit builds the array structure, and XPostShow loads the
 * grid and starts in new-line mode. Each line is edited in the form fields and copied into the
 * in-memory grid row by PBLineDONE, which flags the row in BCHANGED. Nothing reaches the entry
 * file until SaveEdits walks the grid, writing new and changed rows and deleting removed ones.
 * Rows owned by another branch (BBRANCH different from GLOnBRANCHNO) are read-only throughout.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bServer;
using solreTor.bBrowser;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// Edits the worker (W), contact (V), list (G) or item (F) entries of a client file.
/// </summary>
public partial class EditWVG : EditHistory
{
	/// <summary>
	/// Code lookup field; XPreShow points its DescControl at oDCItemDSLE so a code and its
	/// looked-up description travel together.
	/// </summary>
	protected XListSLE oDCItemCSLE;
	/// <summary>
	/// Lookup description, shown while the code has focus; it swaps places with oDCDescSLE, which
	/// holds the free text actually saved.
	/// </summary>
	protected XDescControl oDCItemDSLE;
	protected XTextSLE oDCDescSLE;
	/// <summary>
	/// Shown only for type F (XPreShow), and read or written only when cTip is "F".
	/// </summary>
	protected XNumberSLE oDCQuantitySLE;
	protected XDateSLE oDCDateSLE;
	protected XPushButton oCCPBLINEDONE;
	protected XPushButton oCCPBDesc;
	/// <summary>
	/// Reminder and cleared fields are shown only for type V, but FillFromGrid and PBLineDONE copy
	/// them for every type.
	/// </summary>
	protected XDateSLE oDCReminderSLE;
	protected XCheckBox oDCClearCBX;
	protected XCheckBox oDCAllCmteCBX;
	protected XPushButton oCCPBLineDELETE;
	protected XPushButton oCCPBLineCLEAR;
	protected XPushButton oCCPBLineLOG;
	protected XPushButtonBold oCCPBSAVE;
	protected XPushButtonBold oCCPBAbandon;
	protected XHelpText oDCFxHelp;
	protected XFixedText oDCFxInfo;
	/// <summary>
	/// In-memory grid over a bArrayServer whose fields come from aStructure; its rows are the
	/// working copy that SaveEdits writes back.
	/// </summary>
	protected solreTor.bBrowser.bBrowser oDCbGrid;
	protected XFixedText oDCReminderFx;

	/// <summary>
	/// Backs the write-only Tip property; the value is cast straight to string and becomes the type
	/// letter every other method tests.
	/// </summary>
	private void SetTip(__Usual cValue)
	{
		cTip = (string)cValue;
	}

	public virtual __Usual Tip
	{
		set { SetTip(value); }
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual Activate(params __Usual[] args)
	{
		// Activation only refreshes the caption through ReNewWindow; the grid is not reloaded
		// here.
		ReNewWindow();
		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BlankAll(params __Usual[] args)
	{
		// Resets the form for a fresh line; the reminder and cleared fields are left as they were.
		oDCItemCSLE.Buffer = Core.Space(0);
		oDCDescSLE.Buffer = Core.Space(0);
		// CToD on blanks yields an empty date, which EditChange later replaces with today once a
		// code is entered.
		oDCDateSLE.Buffer = RT.CToD(Core.Space(10));

		if (cTip == "F")
		{
			oDCQuantitySLE.Buffer = 0;
		}

		// Eight spaces matches the BPLG width, so an empty log key still compares equal to an
		// untouched grid field.
		cLogCount = Core.Space(8);

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		bArrayServer oAServer;
		bool lOK;
		bDataColumn oDCWork;
		uint n, cTotWidth;
		int i;

		// The server is built from aStructure, which PostInit fills, so this must run after
		// PostInit; FillArray then appends one row per matching entry record.
		oAServer = new bArrayServer(aStructure, aDataArray);
		lOK = false;
		FillArray(oAServer);

		lOK = ZipCodes.Functions.XInitBrowser(oDCbGrid, oAServer, "STANDARD", 12, false);

		// Unneeded columns are removed and Mailed, Log and Cleared are re-added below as check
		// columns with their own display symbols, so the raw character fields never show.
		if (cTip != "V")
		{
			oDCbGrid.RemoveColumn(SymbolTable._bremind, false);
		}

		if (cTip != "F")
		{
			oDCbGrid.RemoveColumn(SymbolTable._bquan, false);
		}

		oDCbGrid.RemoveColumn(SymbolTable._bclr, false);
		oDCbGrid.RemoveColumn(SymbolTable._bmail, false);
		oDCbGrid.RemoveColumn(SymbolTable._bplg, false);
		oDCbGrid.RemoveColumn(SymbolTable._brec, false);
		oDCbGrid.RemoveColumn(SymbolTable._bchanged, false);
		oDCbGrid.RemoveColumn(SymbolTable._bbranch, false);

		if (cTip != "F")
		{
			// do not show mail column for item
			ZipCodes.Functions.XAddCheckColumn(oDCbGrid, "Mailed", SymbolTable._mailcheck, SymbolTable._bmail, 4);
		}
		ZipCodes.Functions.XAddCheckColumn(oDCbGrid, "Log", SymbolTable._logcheck, SymbolTable._bplg, 5);

		if (cTip == "V")
		{
			ZipCodes.Functions.XAddCheckColumn(oDCbGrid, "Cleared", SymbolTable._remindchk, SymbolTable._bclr, 7);
			ZipCodes.Functions.XMaxFitLen(oDCbGrid, "BCODE/BDESC/BDATE/BREMIND/REMINDCHK");
		}
		else
		{
			// Set up the Default Colwidths. Note the necessity of doing it in this fashion
			// due to the colwidth setup utilizing a fixed bDesc column and not an autofit.
			n = (uint)RT.IVarGet(oDCbGrid.DataArea, "Width");
			cTotWidth = 0;

			for (i = 1; i <= oDCbGrid.ColumnCount; i++)
			{
				oDCWork = (bDataColumn)oDCbGrid.GetColumn(i);
				if (oDCWork.FieldName != "BDESC")
				{
					cTotWidth += oDCWork.Width;
				}
				oDCWork.Editable = false;
			}

			oDCWork = (bDataColumn)oDCbGrid.GetColumn(SymbolTable._bdesc);
			oDCWork.Width = n - cTotWidth;
		}

		oDCbGrid.Recalculate();
		return lOK;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "oEvent" })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		// The branch and record number of the clicked row are kept: nCurrEle lets PBLineDONE
		// return to this row later, and nBranchNo decides whether the line can be edited.
		nBranchNo = (byte)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbranch);
		nCurrEle = (ushort)RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RECNO");

		// Rows of the current branch open for editing (mode 1); rows of any other branch open in
		// view mode 2, where PBLineDONE stays disabled.
		if (nBranchNo == ZipCodes.Functions.GLOnBRANCHNO)
		{
			LineSECTION1(1);
		}
		else
		{
			LineSECTION1(2);
		}

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oControl;

		// The control that changed is read before the base handler runs; a NIL event leaves it
		// null.
		oControl = RT.IsNil(oControlEvent) ? null : __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		base.EditChange(oControlEvent);

		// Reactions are suppressed while lSkipEdit is set and while a foreign-branch row is shown.
		if (!lSkipEdit && nBranchNo == ZipCodes.Functions.GLOnBRANCHNO)
		{
			if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._itemcsle ||
				(__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._itemdsle)
			{
				// Without a code, neither Done nor Log may be pressed, because a line cannot be
				// stored without one.
				if (RT.Empty(oDCItemCSLE.TextValue))
				{
					oCCPBLINEDONE.Disable();
					oCCPBLineLOG.Disable();
				}
				else		// if Empty(oDCItemCSLE:TextValue)
				{
					if (RT.Empty(oDCDateSLE.Buffer))
					{
						// A new code with no date gets today as its default.
						oDCDateSLE.Buffer = RT.Today();
					}

					// For contacts the reminder is the date plus the day count in the current code
					// record; a count of 14 on a date of the 1st gives the 15th. A zero count
					// leaves the reminder alone.
					if (cTip == "V" &&
						ZipCodes.Functions.GLOoIVCODES0.FIELDGET(SymbolTable._fnumber) > 0)
					{
						oDCReminderSLE.Buffer = oDCDateSLE.Buffer + ZipCodes.Functions.GLOoIVCODES0.FIELDGET(SymbolTable._fnumber);
					}

					oCCPBLINEDONE.Enable();
					oCCPBLineLOG.Enable();

					// The globals record the latest entry so that LineSECTION1(-1) can prefill it
					// the next time the window opens for this type.
					ZipCodes.Functions.GLOcENTRYDESC = Core.RTrim((string)oDCItemDSLE.CurrentText);
					ZipCodes.Functions.GLOcENTRYCODE = (string)oDCItemCSLE.CurrentText;
				}		// if Empty(oDCItemCSLE:TextValue)

				// cRCode tracks the last code seen; EditFocusChange compares against it to detect
				// a changed code.
				cRCode = Core.RTrim((string)oDCItemCSLE.CurrentText);
			}
			else		// if oControl == oDCItemCSLE or oDCItemDSLE
			{
				// Done is allowed only when both the code and the date are filled; it also becomes
				// the default button so Enter commits the line.
				if (RT.Empty(oDCItemCSLE.TextValue) || RT.Empty(oDCDateSLE.Buffer))
				{
					oCCPBLINEDONE.Disable();
				}
				else
				{
					oCCPBLINEDONE.Enable();
					oCCPBLINEDONE.SetDefault();
				}
			}		// if oControl == oDCItemCSLE or oDCItemDSLE
		}		// if ! lSkipEdit

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl;

		oControl = (VO.Control)(RT.IsNil(oEditFocusChangeEvent) ? null : __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control")));
		base.EditFocusChange(oEditFocusChangeEvent);

		// This branch handles focus loss; the else branch handles focus gain.
		if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
			{
				// The code changed since last seen, so the looked-up description replaces the free
				// text and the new code becomes the reference. In new mode an unchanged code still
				// re-enables Done.
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = Core.RTrim((string)oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = (string)oDCItemCSLE.Buffer;
				}
				else if (nNewOrEdit == 0)
				{
					ResetInfo();
				}
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._itemdsle)
			{
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = Core.RTrim((string)oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = (string)oDCItemCSLE.Buffer;
				}

				// Leaving the lookup description swaps back to the free-text field and disables
				// the description button until the lookup regains focus.
				oDCItemDSLE.Hide();
				oDCDescSLE.Show();
				oCCPBDesc.Disable();
			}
		}
		else
		{
			if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
			{
				// While the code has focus, the lookup description is shown in place of the free
				// text.
				oDCItemDSLE.Show();
				oDCDescSLE.Hide();
				oCCPBLINEDONE.SetDefault();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._itemdsle)
			{
				oCCPBDesc.Enable();
				oCCPBLINEDONE.SetDefault();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._itemdsle || (__Symbol)oControl.NameSym == SymbolTable._itemcsle ||
				(__Symbol)oControl.NameSym == SymbolTable._codesle || (__Symbol)oControl.NameSym == SymbolTable._descsle ||
				(__Symbol)oControl.NameSym == SymbolTable._datesle)
			{
				oCCPBLINEDONE.SetDefault();
			}
		}		// if ! GotFocus

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "oAServer" })]
	public virtual __Usual FillArray(params __Usual[] args)
	{
		__Usual oAServer = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cCodeKey;

		// The window cannot be closed while loading; CanCloseWindow at the end releases it. The
		// three log arrays are started empty for this load.
		CannotCloseWindow();
		aLogArr = new __Array(new __Usual[0]);
		aLogNew = new __Array(new __Usual[0]);
		aLogDel = new __Array(new __Usual[0]);

		oDCFxHelp.Buffer = "One moment ... Loading";
		oIvComKsh.SetOrder("CODE");
		oIvXopnKsh.SetOrder("FILE");

		// A failed seek leaves the grid empty.
		if ((bool)oIvXopnKsh.Seek(cClient, false, false))
		{
			// The index is ordered by file, so once the client number changes no later record
			// belongs to this client.
			while (__Usual.__InexactEquals(oIvXopnKsh.FIELDGET(SymbolTable._oano), nClientNo) && !(bool)oIvXopnKsh.EoF)
			{
				// LoadLoop accepts the record when it belongs to this client and either comes from
				// the current branch or lAllCmtes is set; Instr is true when cTip is one of G, V,
				// W or F.
				if ((bool)LoadLoop() && Core.Instr(cTip, "GVWF"))
				{
					RT.Send(oAServer, "Append");
					RT.Send(oAServer, "FIELDPUT", SymbolTable._bcode, oIvXopnKsh.FIELDGET(SymbolTable._ocode));
					cCodeKey = (string)oIvXopnKsh.FIELDGET(SymbolTable._ocode);

					if (cTip == "G")
					{
						// List descriptions are looked up in COM under the type letter plus the
						// code, for example "G" followed by the code. Entries with no match show "
						// ** not found **" instead of a stored description.
						if ((bool)oIvComKsh.Seek(cTip + cCodeKey, false, false))
						{
							RT.Send(oAServer, "FIELDPUT", SymbolTable._bdesc, oIvComKsh.FIELDGET(SymbolTable._fdesc));
						}
						else
						{
							RT.Send(oAServer, "FIELDPUT", SymbolTable._bdesc, " ** not found **");
						}
					}
					else
					{
						RT.Send(oAServer, "FIELDPUT", SymbolTable._bdesc, oIvXopnKsh.FIELDGET(SymbolTable._odesc));
					}

					if (cTip == "V")
					{
						RT.Send(oAServer, "FIELDPUT", SymbolTable._bremind, oIvXopnKsh.FIELDGET(SymbolTable._oremind));
						RT.Send(oAServer, "FIELDPUT", SymbolTable._bclr, oIvXopnKsh.FIELDGET(SymbolTable._oclr));
					}

					if (cTip == "F")
					{
						RT.Send(oAServer, "FIELDPUT", SymbolTable._bquan, oIvXopnKsh.FIELDGET(SymbolTable._oquan));
					}
					else
					{
						RT.Send(oAServer, "FIELDPUT", SymbolTable._bmail, oIvXopnKsh.FIELDGET(SymbolTable._omail));
					}

					RT.Send(oAServer, "FIELDPUT", SymbolTable._bdate, oIvXopnKsh.FIELDGET(SymbolTable._odate));

					RT.Send(oAServer, "FIELDPUT", SymbolTable._bplg, oIvXopnKsh.FIELDGET(SymbolTable._oplg));

					// BREC keeps the entry-file record number, which SaveEdits uses to tell
					// existing rows (non-zero) from rows added in this session (zero).
					RT.Send(oAServer, "FIELDPUT", SymbolTable._brec, oIvXopnKsh.RecNo);

					// Loaded rows begin unflagged; only PBLineDONE or GetPlgNumber set the "X"
					// that makes SaveEdits rewrite them.
					RT.Send(oAServer, "FIELDPUT", SymbolTable._bchange, Core.Space(1));
					RT.Send(oAServer, "FIELDPUT", SymbolTable._bbranch, oIvXopnKsh.FIELDGET(SymbolTable._fbranch));

					if (!RT.Empty(oIvXopnKsh.FIELDGET(SymbolTable._oplg)))
					{
						// Collects the log keys found for this client.
						RT.AAdd(aLogArr, oIvXopnKsh.FIELDGET(SymbolTable._oplg));
					}
				}

				oIvXopnKsh.Skip(1);
			}
		}

		oDCFxHelp.Buffer = Core.Space(0);
		CanCloseWindow();

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FillFromGrid(params __Usual[] args)
	{
		string logtext = "";
		// Copies the current grid row into the form and shows the free-text description rather
		// than the lookup.
		oDCItemCSLE.Buffer = RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcode);
		oDCDescSLE.Buffer = RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdesc);

		oDCItemDSLE.Hide();
		oDCDescSLE.Show();

		if (cTip == "F")
		{
			oDCQuantitySLE.Buffer = RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bquan);
		}

		oDCDateSLE.Buffer = RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate);
		oDCReminderSLE.Buffer = RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bremind);
		oDCClearCBX.Checked = !RT.Empty(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bclr));
		cLogCount = (string)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg);

		if (!RT.Empty(cLogCount))
		{
			oIvLogHis.SetOrder("LOG");
			logtext = Core.Space(0);
			// Log lines are keyed by the client number right-aligned to 7 characters plus the
			// 8-character log key; for client 123 the key begins with four spaces and then 123.
			if ((bool)oIvLogHis.Seek(RT.Str2((__Float)nClientNo, 7) + cLogCount, false, false))
			{
				// The first log line contributes its text from position 41 onward. The following
				// lines with the same client and key are appended whole until the key changes or
				// the file ends.
				logtext = Core.AllTrim(Core.SubStr2((string)oIvLogHis.FIELDGET(SymbolTable._f17log), 41));
				oIvLogHis.Skip(1);
				while (oIvLogHis.FIELDGET(SymbolTable._f17ano) == nClientNo
					&& __Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17plg), cLogCount)
					&& !(bool)oIvLogHis.EoF)
				{
					logtext += Core.AllTrim((string)oIvLogHis.FIELDGET(SymbolTable._f17log));
					oIvLogHis.Skip(1);
				}
			}
			else
			{
				// A log key with no LOGHIS record shows "Missing Log" as the tooltip, and the
				// button still reads "Log *".
				logtext = "Missing Log";
			}
			oCCPBLineLOG.ToolTipText = logtext;
			oCCPBLineLOG.Caption = "Log *";
		}
		else // if ! Empty(cLogCount)
		{
			oCCPBLineLOG.ToolTipText = "Enter an additional description or notes for this code entry.";
			oCCPBLineLOG.Caption = "Log";
		} // if ! Empty(cLogCount)

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "cParPlg" })]
	public virtual __Usual GetPlgNumber(params __Usual[] args)
	{
		__Usual cParPlg = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// Receives a log key; in new mode it is only held here and PBLineDONE stores it when the
		// line is added.
		cLogCount = (string)cParPlg;

		if (nNewOrEdit == 1) // edit
		{
			// In edit mode the grid row is updated at once and flagged, so a log attached to an
			// unchanged line is still saved.
			if (__Usual.__InexactNotEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg), cParPlg))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bplg, cParPlg);
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bchanged, "X");
			}
		}

		return __Usual._NIL;
	}

	/// <exclude />
	// Set up Codes to be displayed and edited for the instance of Client References.
	[ClipperCallingConvention(new string[] { "cKey", "cTip", "cCounty", "cState", "oIvMainDB", "oIvXopnKsh", "oIvMasSup" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		// Arguments are positional: the key, the type letter, county, state, then the main, entry
		// and master files. Any argument not passed is taken as NIL.
		int nArgs = args != null ? args.Length : 0;

		cKey = (string)(nArgs >= 1 ? args[0] : __Usual._NIL);
		cTip = (string)(nArgs >= 2 ? args[1] : __Usual._NIL);
		cCounty = (string)(nArgs >= 3 ? args[2] : __Usual._NIL);
		cState = (string)(nArgs >= 4 ? args[3] : __Usual._NIL);
		oIvMainDB = (XUseFile)__Usual.ToObject(nArgs >= 5 ? args[4] : __Usual._NIL);
		oIvXopnKsh = (XUseFile)__Usual.ToObject(nArgs >= 6 ? args[5] : __Usual._NIL);
		oIvMasSup = (XUseFile)__Usual.ToObject(nArgs >= 7 ? args[6] : __Usual._NIL);

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "nLineType" })]
	public override __Usual LineSECTION1(params __Usual[] args)
	{
		__Usual nLineType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// The delete button follows the grid's record count.
		if (RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecCount") >= 0)
		{
			oCCPBLineDELETE.Enable();
		}
		else
		{
			oCCPBLineDELETE.Disable();
		}

		// The line type becomes the mode: 1 edits a row, 2 views a foreign-branch row, and 0 or -1
		// start a new line.
		nNewOrEdit = (int)nLineType;

		// An empty grid always falls into new-line mode, whatever line type was asked for.
		if (nLineType <= 0 || __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecCount"), 0))
		{
			oCCPBLineCLEAR.Disable();
			oCCPBLINEDONE.Disable();
			oCCPBLineLOG.Disable();
			oDCFxInfo.Hide();
			oCCPBLINEDONE.Caption = "Add";
			oDCDescSLE.Hide();

			// A value of -1 (from XPostShow) prefills the last entry made for this same type from
			// the globals that PBLineDONE sets. Lists leave the description to the lookup. Done is
			// enabled only when a code was carried over.
			if (__Usual.__InexactEquals(nLineType, -1) && ZipCodes.Functions.GLOcENTRYTYPE == cTip)
			{
				oDCItemCSLE.Buffer = ZipCodes.Functions.GLOcENTRYCODE;
				if (cTip != "G")
				{
					oDCDescSLE.Buffer = ZipCodes.Functions.GLOcENTRYDESC;
				}
				oDCDateSLE.Buffer = ZipCodes.Functions.GLOdENTRYDATE;
				if (!RT.Empty(ZipCodes.Functions.GLOcENTRYCODE))
				{
					oCCPBLINEDONE.Enable();
				}
			}
			else
			{
				BlankAll();
			}

			// Both 0 and -1 end up as mode 0, which PBLineDONE treats as adding a row.
			nNewOrEdit = 0;
		}
		else
		{
			oCCPBLineCLEAR.Enable();
			oCCPBLineLOG.Enable();
			oCCPBLINEDONE.Caption = "Update";
			FillFromGrid();
			ShowHideFxInfo(RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RECCOUNT"));
		}

		oCCPBSAVE.Enable();
		if (nNewOrEdit == 2)
		{
			// Viewing a row from another branch never allows writing it back.
			oCCPBLINEDONE.Disable();
		}
		// This runs after both branches, so Clear ends up enabled in every mode.
		oCCPBLineCLEAR.Enable();
		cRCode = (string)oDCItemCSLE.Buffer;
		oCCPBSAVE.SetDefault();

		// When the saved description differs from the lookup text, the free-text field is opened
		// for editing. Lists never do this, since their description comes from COM.
		if (cTip != "G" && !RT.Empty(oDCItemCSLE.Buffer)
			&& __Usual.__InexactNotEquals(oDCDescSLE.Buffer, oDCItemDSLE.Buffer))
		{
			PBDesc();
		}
		else
		{
			oDCItemCSLE.SetFocus();
			oDCFxHelp.Buffer = oDCItemCSLE.ParentMs;
		}

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadLoop(params __Usual[] args)
	{
		// The loop in FillArray already stops on the client number; this adds the branch filter,
		// which lAllCmtes lifts.
		return __Usual.__InexactEquals(oIvXopnKsh.FIELDGET(SymbolTable._oano), nClientNo)
			&& (__Usual.__InexactEquals(oIvXopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO)
				|| lAllCmtes);
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBDesc(params __Usual[] args)
	{
		oDCItemDSLE.Hide();
		// An empty free-text description starts from the lookup description, so the user edits a
		// copy rather than a blank.
		if (RT.Empty(oDCDescSLE.Buffer))
		{
			oDCDescSLE.Buffer = oDCItemDSLE.Buffer;
		}

		oDCDescSLE.Show();
		oDCDescSLE.SetFocus();

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBLineDELETE(params __Usual[] args)
	{
		if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecCount"), 0))
		{
			// Returns false with nothing to delete, or when the user declines to delete the
			// attached log.
			return false;
		}

		if (!RT.Empty(cLogCount))
		{
			if (!(bool)ZipCodes.Functions.YesNoBox("A Log is attached to this line .. Do you wish to delete the Log too ?",
				"Confirm Log Deletion"))
			{
				return false;
			}
		}

		oDCbGrid.Disable();
		// The row is only marked deleted in the grid. SaveEdits removes the matching entry record
		// and its log later, and abandoning the window leaves the file as it was.
		oDCbGrid.Delete();
		oDCbGrid.Enable();
		LineSECTION1(0);
		return true;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "lSaving" })]
	public virtual __Usual PBLineDONE(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual lSaving = nArgs >= 1 ? args[0] : __Usual._NIL;
		bool lChanged = false;

		try
		{
			// lSaving is true only when SaveEdits commits a pending line; it then keeps the grid
			// row and skips the reset to new-line mode.
			RT.Default(ref lSaving, false);

			// Mode 2 (foreign branch) writes nothing and falls through to the reset.
			if (nNewOrEdit == 1 || nNewOrEdit == 0)
			{
				if (!(bool)XValidLine())
				{
					return false;
				}

				if (nNewOrEdit == 1)
				{
					// Edit mode returns to the row chosen on double-click, because the grid cursor
					// may have moved since then; PBLineLOG, for one, moves it to the bottom.
					RT.Send(oDCbGrid.Server, "GoTo", nCurrEle);
				}
				else // must be nNewOrEdit == 0
				{
					oDCbGrid.Append();
				}

				// New rows take every field. Edited rows take only the fields that differ, and
				// lChanged records whether anything did.
				if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCItemCSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcode)))
				{
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bcode, oDCItemCSLE.Buffer);
					lChanged = true;
				}

				if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCDescSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdesc)))
				{
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bdesc, oDCDescSLE.Buffer);
					lChanged = true;
				}

				if (cTip == "F")
				{
					if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCQuantitySLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bquan)))
					{
						RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bquan, oDCQuantitySLE.Buffer);
						lChanged = true;
					}
				}

				// Dates are compared through their text form, so two empty dates count as equal.
				if (nNewOrEdit == 0 || RT.DToC((__Date)oDCDateSLE.Buffer) != RT.DToC((__Date)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate)))
				{
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bdate, oDCDateSLE.Buffer);
					lChanged = true;
				}

				if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(cLogCount, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg)))
				{
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bplg, cLogCount);
					lChanged = true;
				}

				if (nNewOrEdit == 0 || RT.DToC((__Date)oDCReminderSLE.Buffer) != RT.DToC((__Date)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bremind)))
				{
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bremind, oDCReminderSLE.Buffer);
					lChanged = true;
				}

				// The cleared flag is stored as "1" or a space; it is rewritten only when the
				// checkbox and the stored flag disagree.
				if (nNewOrEdit == 0 ||
					(__Usual.__InexactEquals(oDCClearCBX.Checked, false) &&
					 !RT.Empty(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bclr))) ||
					(__Usual.__InexactEquals(oDCClearCBX.Checked, true) &&
					 RT.Empty(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bclr))))
				{
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bclr, (bool)oDCClearCBX.Checked ? "1" : " ");
					lChanged = true;
				}

				// The line just entered becomes the default for the next new line of the same
				// type.
				ZipCodes.Functions.GLOcENTRYTYPE = cTip;
				ZipCodes.Functions.GLOcENTRYCODE = (string)oDCItemCSLE.Buffer;
				ZipCodes.Functions.GLOcENTRYDESC = (string)oDCDescSLE.Buffer;
				ZipCodes.Functions.GLOdENTRYDATE = (__Date)oDCDateSLE.Buffer;

				if (lChanged)
				{
					// A changed row is stamped with the current branch and the "X" flag; SaveEdits
					// writes only rows carrying both, or new rows of this branch.
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bbranch, ZipCodes.Functions.GLOnBRANCHNO);
					RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bchanged, "X");
				}
			}		// if (nNewOrEdit == 1 .OR. nNewOrEdit == 0)

			if (!(bool)lSaving)
			{
				LineSECTION1(0);
			}

			return true;
		}
		finally
		{
			// The possibly defaulted lSaving is copied back into the argument array.
			if (nArgs >= 1)
			{
				args[0] = lSaving;
			}
		}
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBLineLOG(params __Usual[] args)
	{
		// Opens the log editor as a modal window for this client and line. It receives the type,
		// date and log file, and CallerId is 4.
		oLogEditWindow = new LogEditWindow(Owner);

		oLogEditWindow.ParentWd = this;
		oLogEditWindow.ClientNo = nClientNo;
		oLogEditWindow.WindowID = 0;
		oLogEditWindow.LogCount = cLogCount;
		oLogEditWindow.InitValues(cTip, oDCDateSLE.Buffer, oIvLogHis);

		oLogEditWindow.CallerId = 4;
		oLogEditWindow.Icon = new MODALLIGHT();

		oLogEditWindow.Modal = true;

		// A line without a log starts a new log (mode 0), prefilled with the line description. An
		// existing key opens that log in mode 1 with an empty description.
		if (RT.Empty(cLogCount))
		{
			oLogEditWindow.LogDesc = oDCDescSLE.Buffer;
			oLogEditWindow.EditMode = 0;
		}
		else
		{
			oLogEditWindow.LogDesc = Core.Space(0);
			oLogEditWindow.EditMode = 1;
		}
		oLogEditWindow.Show();

		// In edit and view modes the grid is moved to its bottom after the log window is shown.
		if (nNewOrEdit == 1 || nNewOrEdit == 2)
		{
			oDCbGrid.GoBottom(5u);
		}

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		oDCbGrid.OwnerAlignment = 65408;

		if (ZipCodes.Functions.GLOlMULTIBRN)
		{
			// With several branches, the all-branches switch comes from character 8 of the system
			// user settings being "Y". The checkbox stays hidden either way, and lAllCmtes takes
			// its value for LoadLoop.
			oDCAllCmteCBX.Checked = Core.SubStr3((string)ZipCodes.Functions.GLOoIVSYSTEM.FIELDGET(SymbolTable._fuservars), 8, 1) == "Y";
			oDCAllCmteCBX.Hide();
		}
		else
		{
			oDCAllCmteCBX.Checked = false;
			oDCAllCmteCBX.Hide();
		}
		lAllCmtes = (bool)oDCAllCmteCBX.Checked;

		oCCPBLineCLEAR.Disable();
		oCCPBSAVE.Disable();
		oCCPBDesc.Disable();
		// Starts on the current branch, so EditChange reacts until a foreign row is picked.
		nBranchNo = ZipCodes.Functions.GLOnBRANCHNO;
		nNewOrEdit = 0;
		oDCItemCSLE.ParentFx = oDCFxHelp;
		oDCItemDSLE.ParentFx = oDCFxHelp;
		oDCDescSLE.ParentFx = oDCFxHelp;
		oDCDateSLE.ParentFx = oDCFxHelp;

		oDCItemCSLE.ParentMs = "Enter the " + ZipCodes.Functions.XSayType(cTip) +
			"Code.  Hit <F3> to Search or <Tab> to search by the description.";

		oDCItemDSLE.ParentMs = "Enter the " + ZipCodes.Functions.XSayType(cTip) +
			"Description.  Hit <F3> to Search or <Shift><Tab> to search by the code.";

		oDCDescSLE.ParentMs = "Enter the Description.";

		oDCDateSLE.ParentMs = "Enter the DATE.";

		// Defines the grid's array fields as name, type, length, decimals and caption. BREC,
		// BCHANGED and BBRANCH are bookkeeping that BuildGrid removes from view.
		aStructure = new __Array(new __Usual[0]);
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Desc" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BQUAN", "N", 12, 2, "Quantity" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BDATE", "D", 10, 0, "Date" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BMAIL", "C", 1, 0, "Mailed" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BPLG", "C", 8, 0, "Log" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BREMIND", "D", 10, 0, "Reminder" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BCLR", "C", 1, 0, "Cleared" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BREC", "N", 7, 0, "Record" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "Changed" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BBRANCH", "N", 3, 0, "Branch" }));

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ReNewWindow(params __Usual[] args)
	{
		SetCaption();

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ResetInfo(params __Usual[] args)
	{
		// Re-enables the Done button only; EditFocusChange calls it after a code change.
		oCCPBLINEDONE.Enable();
		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] args)
	{
		uint nRecord;
		bool lHadDeletions = false;
		uint nSaved;
		string cLogKey;
		__Symbol cType = default(__Symbol);

		// A client number of zero is refused before anything is disabled or written.
		if (nClientNo == 0)
		{
			ZipCodes.Functions.MsgBox("Cannot save a record with blank file number.", "Save Failed");
			return false;
		}

		oCCPBSAVE.Disable();
		oCCPBAbandon.Disable();

		// Text still in the code field is committed as a line first, with lSaving true so the grid
		// row is kept; if validation fails, the buttons are restored and the save stops.
		if (!RT.Empty(oDCItemCSLE.CurrentText))
		{
			if (!(bool)PBLineDONE(true))
			{
				oCCPBSAVE.Enable();
				oCCPBAbandon.Enable();
				return false;
			}
		}

		oDCItemCSLE.Disable();
		oDCDescSLE.Disable();
		oDCDateSLE.Disable();
		oDCbGrid.Disable();
		CannotCloseWindow();
		oDCFxHelp.Buffer = Core.Space(0);
		oDCFxInfo.Buffer = "One moment ... Saving";

		aLogDel = new __Array(new __Usual[0]);

		lHadDeletions = false;
		// Deleted rows are made visible for the walk so the Deleted check can find them;
		// SetDeleted(true) restores the normal view afterwards.
		oDCbGrid.SetDeleted(false);

		RT.Send(oDCbGrid.Server, "GoTop");
		nSaved = 0;

		while (!(bool)RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "Eof"))
		{
			if ((bool)RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "Deleted"))
			{
				nRecord = (uint)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brec);
				// A deleted row with a record number removes the entry record and its log. A
				// deleted row that was never saved only queues its log key in aLogDel.
				if (nRecord != 0)
				{
					oIvXopnKsh.GoTo(nRecord);

					oIvXopnKsh.RecLock();
					oIvXopnKsh.Delete();
					oIvXopnKsh.XReplDT();
					oIvXopnKsh.RecUnLock();

					DeleteLog(oIvXopnKsh.FIELDGET(SymbolTable._oano), oIvXopnKsh.FIELDGET(SymbolTable._oplg));
				}
				else if (!RT.Empty(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg)))
				{
					RT.AAdd(aLogDel, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg));
				}
			}
			else
			{
				// The count covers every row kept in the grid, and it is later stored in the main
				// file as the entry total for this type.
				nSaved++;
				// Only rows of the current branch that are new (BREC zero) or flagged "X" are
				// written. lHadDeletions is set whenever such a row is written.
				if ((__Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brec), 0)
					|| __Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchanged), "X"))
					&& __Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					lHadDeletions = true;

					if (__Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brec), 0))
					{
						// New rows append a locked record carrying the client number and commit it
						// before the fields are filled in.
						oIvXopnKsh.LockAppend();
						oIvXopnKsh.FIELDPUT(SymbolTable._oano, nClientNo);
						oIvXopnKsh.XReplQ();
						oIvXopnKsh.Commit();
					}
					else // if nRecord == 0
					{
						oIvXopnKsh.GoTo(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brec));
						oIvXopnKsh.RecLock();
					} // if nRecord == 0

					oIvXopnKsh.FIELDPUT(SymbolTable._ocode, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcode));
					// List rows keep no description in the entry file, since FillArray reads it
					// from COM.
					if (cTip != "G")
					{
						oIvXopnKsh.FIELDPUT(SymbolTable._odesc, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdesc));
					}

					if (cTip == "V")
					{
						oIvXopnKsh.FIELDPUT(SymbolTable._oremind, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bremind));
						oIvXopnKsh.FIELDPUT(SymbolTable._oclr, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bclr));
					}

					if (cTip == "F")
					{
						oIvXopnKsh.FIELDPUT(SymbolTable._oquan, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bquan));
					}

					oIvXopnKsh.FIELDPUT(SymbolTable._odate, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate));
					oIvXopnKsh.FIELDPUT(SymbolTable._ocounty, cCounty);
					oIvXopnKsh.FIELDPUT(SymbolTable._oplg, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg));

					oIvXopnKsh.XReplDT();
					oIvXopnKsh.RecUnLock();

					// A line's log carries the line date. When the date differs, the log record is
					// updated and LOGERB is broadcast. A log key that cannot be found is blanked
					// in the entry record.
					if (!RT.Empty(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg)))
					{
						oIvLogHis.SetOrder("LOG");
						cLogKey = (string)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg);
						if ((bool)oIvLogHis.Seek(cClient + cLogKey, false, false))
						{
							if (__Usual.__InexactNotEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate), oIvLogHis.FIELDGET(SymbolTable._f17date)))
							{
								oIvLogHis.RecLock();
								oIvLogHis.FIELDPUT(SymbolTable._f17date, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate));
								oIvLogHis.RecUnLock();
								RT.Send(Owner, "BroadCastMessage", this, "LOGERB");
							}
						}
						else
						{
							oIvXopnKsh.RecLock();
							oIvXopnKsh.FIELDPUT(SymbolTable._oplg, Core.Space(8));
							oIvXopnKsh.XReplDT();
							oIvXopnKsh.RecUnLock();
						}
					}
				}
			}		// if oDCbGrid:Server:Deleted

			RT.Send(oDCbGrid.Server, "Skip", 1);
		}

		oDCbGrid.SetDeleted(true);
		DeleteLogArr();

		oIvXopnKsh.Commit();

		// The number of kept rows goes into the main-file field for this type: W worker, V
		// contact, G list, F item. Three kept rows and one deleted row store 3.
		if (cTip == "W")
		{
			cType = SymbolTable._fworker;
		}
		else if (cTip == "V")
		{
			cType = SymbolTable._fcontact;
		}
		else if (cTip == "G")
		{
			cType = SymbolTable._flist;
		}
		else if (cTip == "F")
		{
			cType = SymbolTable._fitem;
		}

		if ((bool)oIvMainDB.Seek(nClientNo, false, false))
		{
			oIvMainDB.RecLock();
			oIvMainDB.FIELDPUT(cType, nSaved);
			oIvMainDB.XReplDT();
			oIvMainDB.RecUnLock();
		}
		RT.Send(Owner, "BroadCastMessage", this, "HISERB");
		CanCloseWindow();

		// The parent window is renewed when at least one row was written.
		if (lHadDeletions)
		{
			RT.Send(oParentWD, "ReNewWindow");
		}
		return true;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { "nTemEle" })]
	public virtual __Usual ShowHideFxInfo(params __Usual[] args)
	{
		__Usual nTemEle = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// Shows which branch owns a row that cannot be edited; the message appears only when the
		// shown branch differs and the grid has rows.
		if (nBranchNo != ZipCodes.Functions.GLOnBRANCHNO && nTemEle > 0)
		{
			oDCFxInfo.Buffer = ZipCodes.Functions.XGetAnyBranchName((byte)RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbranch)) +
				" entry.  Cannot edit.";
			oDCFxInfo.Show();
		}
		else
		{
			oDCFxInfo.Buffer = Core.Space(0);
			oDCFxInfo.Hide();
		}

		return __Usual._NIL;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPostShow(params __Usual[] args)
	{
		ReNewWindow();
		// The entry file must be in FILE order, client-grouped, for FillArray's seek and loop;
		// BuildGrid loads the rows and LineSECTION1(-1) starts a prefilled new line.
		oIvXopnKsh.SetOrder("FILE");
		BuildGrid();
		LineSECTION1(-1);
		return true;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		// Returning false stops the window when there is no client number or when COM or LOGHIS
		// cannot be opened.
		if (nClientNo == 0)
		{
			return false;
		}

		// Each type points the code lookup at its own code and description orders. Item and list
		// types also hide the description button below, because their description comes from the
		// lookup.
		if (cTip == "F")
		{
			oDCItemCSLE.CodOrder = "ItemCode";
			oDCItemCSLE.CodField = SymbolTable._fcode;
			oDCItemCSLE.DesOrder = "ItemDesc";
			oDCItemCSLE.DesField = SymbolTable._fdesc;
			oDCItemCSLE.CtrlName = "ITEM";
			oDCItemCSLE.ParentMs = "Enter the Item Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
			oDCItemDSLE.ParentMs = "Enter the Description of the Item Code.  Hit <F3> to SEARCH.";
			oDCQuantitySLE.Show();
		}
		else if (cTip == "G")    // list
		{
			oDCItemCSLE.CodOrder = "ListCode";
			oDCItemCSLE.CodField = SymbolTable._fcode;
			oDCItemCSLE.DesOrder = "ListDesc";
			oDCItemCSLE.DesField = SymbolTable._fdesc;
			oDCItemCSLE.CtrlName = "LIST";
			oDCItemCSLE.ParentMs = "Enter the List Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
			oDCItemDSLE.ParentMs = "Enter the Description of the List Code.  Hit <F3> to SEARCH.";
		}
		else if (cTip == "V")
		{
			oDCReminderFx.Show();
			oDCReminderSLE.Show();
			oDCClearCBX.Show();
			oDCItemCSLE.CodOrder = "VotrCode";
			oDCItemCSLE.CodField = SymbolTable._fcode;
			oDCItemCSLE.DesOrder = "VotrDesc";
			oDCItemCSLE.DesField = SymbolTable._fdesc;
			oDCItemCSLE.CtrlName = "VOTR";
			oDCItemCSLE.ParentMs = "Enter the Contact Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
			oDCItemDSLE.ParentMs = "Enter the Description of the Contact Code.  Hit <F3> to SEARCH.";
		}
		else if (cTip == "W")
		{
			oDCItemCSLE.CodOrder = "WorkCode";
			oDCItemCSLE.CodField = SymbolTable._fcode;
			oDCItemCSLE.DesOrder = "WorkDesc";
			oDCItemCSLE.DesField = SymbolTable._fdesc;
			oDCItemCSLE.CtrlName = "WORK";
			oDCItemCSLE.ParentMs = "Enter the Worker Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
			oDCItemDSLE.ParentMs = "Enter the Description of the Worker Code.  Hit <F3> to SEARCH.";
		}

		oDCItemCSLE.DescControl = oDCItemDSLE;

		oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
		if (!(bool)oIvComKsh.Used)
		{
			return false;
		}
		oIvComKsh.SetOrder("CODE");

		oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
		if (!(bool)oIvLogHis.Used)
		{
			return false;
		}
		oIvLogHis.SetOrder("FILE");

		if (cTip == "F")
		{
			// Tells the parent which entry window of this type is open and turns its search on.
			RT.IVarPut(oParentWD, "ItemOpen", 1);
			oCCPBDesc.Hide();
		}
		else if (cTip == "G")
		{
			RT.IVarPut(oParentWD, "ListOpen", 1);
			oCCPBDesc.Hide();
		}
		else if (cTip == "V")
		{
			RT.IVarPut(oParentWD, "VotrOpen", 1);
		}
		else if (cTip == "W")
		{
			RT.IVarPut(oParentWD, "WorkOpen", 1);
		}

		RT.Send(oParentWD, "enabledisablesearch", 1);

		return true;
	}

	/// <exclude />
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidLine(params __Usual[] args)
	{
		if (RT.Empty(oDCItemCSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a code ..", Caption, 16u);
			oDCItemCSLE.SetFocus();
			return false;
		}

		if (RT.Empty(oDCDescSLE.Buffer))
		{
			// A missing free-text description defaults to the lookup description, so a valid line
			// always has one.
			oDCDescSLE.Buffer = oDCItemDSLE.Buffer;
		}

		// XValidDate decides whether the date is acceptable; on failure the focus returns to the
		// date.
		if (!ZipCodes.Functions.XValidDate((string)oDCDateSLE.CharBuffer, 1))
		{
			oDCDateSLE.SetFocus();
			return false;
		}

		return true;
	}
}
