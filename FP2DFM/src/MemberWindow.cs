/*
 * Edits the lines of a membership or contribution entry. The lines arrive as an array, are cloned,
 * and are shown in a grid through an array server. InitValues opens the MASTER and COM files,
 * fills in names and the starting total, and builds the grid. XPreShow wires up the controls and
 * XPostShow resets the line editor. LineSECTION1 switches the editor between Add and Update mode
 * through nNewOrEdit, which PBLineDONE later reads. SaveEdits checks nTotal against nParAmt,
 * commits the grid data, hands it to the parent window's UpdateMemo and closes the window.
 * XWindowAxit closes the two files.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class MemberWindow : EditMemo
{
	protected XNumberSLE oDCAmountSLE;
	protected XPushButton oCCPBLINEDONE;
	protected XPushButtonBold oCCPBClose;
	protected XPushButton oCCPBLineDELETE;
	protected XPushButton oCCPBLineCLEAR;
	protected XPushButtonBold oCCPBSAVE;
	protected XFixedText oDCFxTotal;
	protected XHelpText oDCfxverify;
	protected XHelpText oDCFxHelp;
	/// <summary>
	/// Shows the cloned line array. Its server is the current row that FillFromGrid, PBLineDONE and
	/// PBLineDelete read and write.
	/// </summary>
	protected solreTor.bBrowser.bBrowser oDCbGridBrowser;
	protected XLookupCtrl oDCLookupSLE;
	protected XMainSLE oDCAccSLE;
	protected XDonorSLE oDCItemCSLE;
	protected XDescControl oDCItemDSLE;
	/// <summary>
	/// Set in XPreShow from the parent window's ItemCSLE text. With "DUES" and GLOnPROFILE 2,
	/// BlankAll and EditChange prefill the amount from GLOoIVCODES0.
	/// </summary>
	private string cParentCode;

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BlankAll(params __Usual[] args)
	{
		// Tip is "1" only when cTip is "PS", otherwise a single blank. XPreShow applies the same
		// rule.
		oDCAccSLE.Tip = !__StringEquals(cTip, "PS") ? Space(1) : "1";
		oDCAccSLE.ClientNo = 0;

		nRAmount = 0;

		// In profile 2 under a DUES parent, a blank line starts with item code "M" and the charge
		// from GLOoIVCODES0 rather than zero.
		if (GLOnPROFILE == 2 &&
				__StringEquals(cParentCode, "DUES"))
		{
			oDCItemCSLE.Buffer = "M";
			oDCAmountSLE.Buffer = GLOoIVCODES0.FIELDGET(SymbolTable._fchrg);
		}
		else
		{
			oDCAmountSLE.Buffer = 0;
		}

		// Blanking cLogCount means PBLineDelete will not ask about a log for this line.
		cLogCount = Space(8);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		bool lOk;

		// InitStruct runs before the server is created, which uses aStructure and aDataArray.
		InitStruct("C");

		var oServer = new solreTor.bServer.bArrayServer(aStructure, aDataArray);

		lOk = XInitBrowser(oDCbGridBrowser, oServer, "STANDARD", 12, false);

		// Removing these columns leaves BANO, BCLIENT and BAMT visible, the same three that
		// XMaxFitLen sizes.
		oDCbGridBrowser.RemoveColumn(SymbolTable._bcode, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._bdesc, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._bdate, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._bcat, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._btype, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._brec, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._bchange, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._bcr, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._bcommnt, false);
		oDCbGridBrowser.RemoveColumn(SymbolTable._bplg, false);

		XMaxFitLen(oDCbGridBrowser, "BANO/BCLIENT/BAMT");
		// Moves the grid to its last row, so the current row starts at the end of the list.
		oDCbGridBrowser.GoBottom();

		return lOk;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		// Loads the clicked row and then enters Update mode. LineSECTION1(1) reloads the same row
		// through FillFromGrid.
		FillFromGrid();
		LineSECTION1(1);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cAddr;
		string cCounty;

		base.EditChange(oControlEvent);

		// Lets other code change fields without running the lookup-driven refresh below.
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		// An empty name zeroes the amount, clears the verify text and disables Done, so a nameless
		// line cannot be posted.
		if (Empty(oDCLookupSLE.TextValue))
		{
			oDCAmountSLE.Buffer = 0;
			oDCfxverify.Buffer = Space(0);
			oCCPBLINEDONE.Disable();
		}
		else
		{
			// Dues are prefilled only while the amount is still zero, so an amount the user typed
			// is kept.
			if (__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0) &&
					__StringEquals(cParentCode, "DUES") &&
					GLOnPROFILE == 2)
			{
				oDCAmountSLE.Buffer = GLOoIVCODES0.FIELDGET(SymbolTable._fchrg);
			}

			cAddr = RTrim((string)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr1));
			if (!Empty(Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr2)))
			{
				cAddr += ", " + RTrim((string)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr2));
			}
			cAddr = cAddr + "\r\n" +
				RTrim((string)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcity)) + " " +
				(string)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fstate) + " " +
				(string)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fzip);

			// The county is looked up only when GLOlOWNCNTY is set or the member's state matches
			// GLOcBRNSTATE, and a county code is present. A code missing from GLOoIVCOUNTY leaves
			// the county blank.
			if ((GLOlOWNCNTY ||
					__Usual.__InexactEquals(Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fstate), GLOcBRNSTATE)) &&
					!Empty(Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcounty)))
			{
				cCounty = (string)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcounty);
				if (GLOoIVCOUNTY.Seek(cCounty, false, false))
				{
					cCounty = RTrim((string)GLOoIVCOUNTY.FIELDGET(SymbolTable._fdesc));
				}
				else
				{
					cCounty = "";
				}
			}
			else
			{
				cCounty = "";
			}

			if (GLOnPROFILE == 2)
			{
				cAddr += "\r\n";
				if (!Empty(cCounty))
				{
					cAddr += cCounty + " County";
				}

				// A udef1 of "L" shows LIFE MEMBER and skips the expiry. Any other non-empty udef1
				// is shown through its description in oComKsh.
				if (__Usual.__InexactEquals(Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1), "L"))
				{
					cAddr += "  LIFE MEMBER";
				}
				else
				{
					if (!Empty(Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1)))
					{
						cAddr += Space(2) + RTrim(XSayDesc("1", (string)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1), oComKsh));
					}
					if (!Empty(Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)))
					{
						// Takes characters 1-3 and 7-10 of the date text. Under an MM/DD/YYYY
						// format this gives "MM/YYYY".
						cAddr += " Exp. " +
							SubStr3(DToC((__Date)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)), 1, 3) +
							SubStr3(DToC((__Date)Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)), 7, 4);
					}
				}
			}

			oDCfxverify.Buffer = cAddr;

			// Done is enabled only when both a name and an amount are present.
			if (!Empty(oDCAmountSLE.TextValue))
			{
				oCCPBLINEDONE.Enable();
			}
			else
			{
				oCCPBLINEDONE.Disable();
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FillFromGrid(params __Usual[] args)
	{
		oDCAccSLE.ClientNo = Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bano);
		oDCAmountSLE.Buffer = Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt);

		// Shows the tip followed by the account number, formatted to width 7.
		oDCfxverify.TextValue = oDCAccSLE.Tip + Space(2) + Str2((__Float)oDCAccSLE.Buffer, 7);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cTip", "cClient", "cParType", "dParDate", "nParAmt", "oLogHis", "aDataArray" })]
	public override __Usual InitValues(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cTip = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cClient = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual cParType = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual dParDate = nArgs >= 4 ? args[3] : __Usual._NIL;
		__Usual nParAmt = nArgs >= 5 ? args[4] : __Usual._NIL;
		__Usual oLogHis = nArgs >= 6 ? args[5] : __Usual._NIL;
		__Usual aDataArray = nArgs >= 7 ? args[6] : __Usual._NIL;

		this.cTip = (string)cTip;
		this.cClient = cClient;
		this.cParType = (string)cParType;
		this.dParDate = (__Date)dParDate;
		this.nParAmt = (__Float)nParAmt;
		// Stored only. The other parameters feed the total check in SaveEdits and the tip logic.
		this.oLogHis = (XUseFile)__Usual.ToObject(oLogHis);

		lExpense = false;

		// Also sets the global entry date from the parent's date.
		GLOdENTRYDATE = (__Date)dParDate;

		aStructure = ArrayNew(0);
		// Works on a copy, so edits in the grid do not change the caller's array until SaveEdits
		// hands the data back.
		this.aDataArray = AClone((__Array)aDataArray);
		nTotal = 0;
		nRAmount = 0;

		oMaster = new XUseFile("MASTER", "MASTER", true, false, 7);

		// Returns false before the grid is built if either file fails to open. XWindowAxit's null
		// checks cover the file that was never opened.
		if (!oMaster.Used)
		{
			return false;
		}

		oMaster.SetOrder("FILE");

		oComKsh = new XUseFile("COM", "COM", true, false, 7);

		if (!oComKsh.Used)
		{
			return false;
		}
		oComKsh.SetOrder("CODE");

		// Only rows whose column 0 is found in MASTER get their name refreshed and their column 5
		// amount added. Rows that are not found add nothing to nTotal.
		for (uint anStatus = 1; anStatus <= ALen(this.aDataArray); anStatus++)
		{
			if (oMaster.Seek(this.aDataArray[(int)anStatus - 1, 0], false, false))
			{
				this.aDataArray[(int)anStatus - 1, 1] = RTrim((string)oMaster.FIELDGET(SymbolTable._flookup));
				nTotal = (__Float)((__Usual)nTotal + this.aDataArray[(int)anStatus - 1, 5]);
			}
		}

		oDCFxTotal.Buffer = LTrim(NtoC(nTotal, 10, 2));

		BuildGrid();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nLineType" })]
	public virtual __Usual LineSECTION1(params __Usual[] args)
	{
		__Usual nLineType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		uint nRecord = 0;

		// 0 means Add and 1 means Update. PBLineDONE writes to the grid only while this is below
		// 3.
		nNewOrEdit = (byte)nLineType;

		if (IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") >= 0)
		{
			oCCPBLineDELETE.Enable();
		}
		else
		{
			oCCPBLineDELETE.Disable();
		}

		// An empty grid forces Add mode even when 1 is passed, because there is no row to edit.
		if (__Usual.__InexactEquals(nLineType, 0) ||
				__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
		{
			oCCPBLineCLEAR.Disable();
			oCCPBLINEDONE.Disable();

			oCCPBLINEDONE.Caption = "Add";
			nNewOrEdit = 0;

			BlankAll();
		}
		else
		{
			oCCPBLineCLEAR.Enable();
			oCCPBLINEDONE.Caption = "Update";

			FillFromGrid(nRecord);
			// Keeps the amount of the line being edited as it was on entry.
			nRAmount = (__Float)oDCAmountSLE.Buffer;
		}

		oCCPBSAVE.Enable();

		oDCAccSLE.Show();
		oCCPBLineCLEAR.Enable();

		oDCLookupSLE.SetFocus();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBLineDelete(params __Usual[] args)
	{
		const int IDCANCEL = 2;
		const int IDYES = 6;

		int nDeleted;
		bool lDelLog;

		// Returns without action unless XPassWord(this, 14) succeeds.
		if (!XPassWord(this, 14))
		{
			return __Usual._NIL;
		}

		if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
		{
			return __Usual._NIL;
		}

		lDelLog = false;
		if (!Empty(cLogCount))
		{
			nDeleted = MsgBox("A Log is attached to this line .. Do you wish to delete the Log too ?",
				Caption, 35);

			// Cancel aborts the whole delete. No keeps the line delete but leaves the log alone.
			if (nDeleted == IDCANCEL)
			{
				return __Usual._NIL;
			}

			if (nDeleted == IDYES)
			{
				lDelLog = true;
			}
		}

		oDCbGridBrowser.Disable();

		if (lDelLog)
		{
			CannotCloseWindow();
			CanCloseWindow();
		}

		// The row's amount is read and subtracted before Delete moves the server. For example, a
		// total of 100.00 with a 25.00 row leaves 75.00.
		nTotal = XFixFloat((__Float)((__Usual)nTotal - Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt)), 2);
		oDCFxTotal.Buffer = NtoC(nTotal, 10, 2);

		oDCbGridBrowser.Delete();

		oDCbGridBrowser.Enable();

		LineSECTION1(0);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "lSaving" })]
	public virtual __Usual PBLineDONE(params __Usual[] args)
	{
		__Usual lParSaving = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		bool lChanged = false;

		// SaveEdits passes true, so the editor is not reset on a window that is about to close.
		Default(ref lParSaving, false);

		// Runs before validation, so it happens even when the line is then rejected.
		PostAmount(oDCAmountSLE, oDCFxTotal);

		if (!XValidLine())
		{
			return false;
		}

		if (__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0))
		{
			MsgBox("You must enter an amount.",
				"Missing Amount");
			return false;
		}

		if (Empty(oDCLookupSLE.CurrentText))
		{
			MsgBox("You must enter a name.",
				"Missing Name");
			return false;
		}

		if (nNewOrEdit < 3)
		{
			if (nNewOrEdit == 0)
			{
				// A new row is appended with type "PS" and the item code and description. Edited
				// rows keep theirs.
				Send(oDCbGridBrowser.Server, "Append");
				Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._btype, "PS");
				Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bcode, oDCItemCSLE.Buffer);

				Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bdesc, oDCItemDSLE.Buffer);
			}

			// The account and client name are rewritten only for new rows or when the account
			// number differs from the row.
			if (nNewOrEdit == 0 ||
					__Usual.__InexactNotEquals(oDCAccSLE.Buffer, Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bano)))
			{
				Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bano, oDCAccSLE.Buffer);
				Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bclient, oDCLookupSLE.CurrentText);

				lChanged = true;
			}

			if (__Usual.__InexactNotEquals(oDCAmountSLE.Buffer,
					Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt)))
			{
				Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bamt, oDCAmountSLE.Buffer);
				lChanged = true;
			}

			if (lChanged)
			{
				// Rows that change are flagged with bchange = 1. Unchanged updates leave the flag
				// as it was.
				Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bchange, 1);
			}
		}

		if (!lParSaving)
		{
			LineSECTION1(0);
		}

		return true;
	}

	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		oDCbGridBrowser.OwnerAlignment = 65408;

		oDCItemCSLE.DescControl = oDCItemDSLE;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] args)
	{
		// Only "PS" entries must balance. In profile 2 a shortfall can be confirmed: a total of 30
		// against 50 asks about the missing 20.00. A total of 60 against 50 falls to the else
		// branch and is blocked, as is any mismatch outside profile 2.
		if (__StringEquals(cTip, "PS"))
		{
			if (GLOnPROFILE == 2 &&
					XFixFloat(nTotal, 2) < XFixFloat(nParAmt, 2))
			{
				if (!YesNoBox("Are you sure that you wish to save with only " +
						LTrim(Str3(nTotal, 10, 2)) +
						" in Membership entries?  (Still missing " +
						LTrim(Str3(nParAmt - nTotal, 10, 2)) + ".)",
						"Unbalanced Entry"))
				{
					oDCAmountSLE.SetFocus();
					return __Usual._NIL;
				}
			}
			else if (XFixFloat(nTotal, 2) != XFixFloat(nParAmt, 2))
			{
				MsgBox("You must enter $" +
						LTrim(Str3(nParAmt, 10, 2)) +
						" in Membership entries.",
						"Unbalanced Entry");

				oDCAmountSLE.SetFocus();
				return __Usual._NIL;
			}
		}

		oCCPBSAVE.Disable();
		oCCPBClose.Disable();
		oDCbGridBrowser.Disable();
		oDCFxHelp.Buffer = "One moment ... Saving";

		// A line still in the editor is posted first. If it fails validation, the controls are
		// re-enabled and nothing is saved.
		if (!Empty(oDCLookupSLE.CurrentText) &&
				!PBLineDONE(true))
		{
			oDCFxHelp.Buffer = Space(0);
			oDCbGridBrowser.Enable();
			oCCPBClose.Enable();
			oCCPBSAVE.Enable();
			return __Usual._NIL;
		}

		// The grid data is packed and committed before its data is handed to the parent, so the
		// parent receives the final array.
		Send(oDCbGridBrowser.Server, "Pack");

		Send(oDCbGridBrowser.Server, "Commit");

		Send(oParentWD, "UpdateMemo", IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "Data"), cTip);

		if (lChange)
		{
			Send(oParentWD, "ReNewWindow");
		}

		CloseWindow();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPostShow(params __Usual[] args)
	{
		// Builds the grid again after the window is shown, then starts in Add mode.
		BuildGrid();
		LineSECTION1(0);

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		oDCAccSLE.Tip = !__StringEquals(cTip, "PS") ? Space(1) : "1";
		oDCAccSLE.DescCtrl = oDCLookupSLE;
		oDCAccSLE.ClientNo = 0;
		oDCAmountSLE.Picture = "9999999.99";

		// Reads the parent's item code text, which later decides the DUES behaviour.
		cParentCode = (string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ItemCSLE")), "CurrentText");

		oDCAccSLE.ParentFx = oDCFxHelp;
		oDCLookupSLE.ParentFx = oDCFxHelp;
		oDCAmountSLE.ParentFx = oDCFxHelp;

		oDCAccSLE.ParentMs = "Enter the file number.  Hit <F3> to SEARCH or <Tab> to search by name.";
		// Only "EA" says Contributor. Every other tip says Member.
		oDCLookupSLE.ParentMs = "Enter the " + (!__StringEquals(cTip, "EA") ? "Member" : "Contributor") +
			" name.  Hit <F3> TO SEARCH.";
		oDCAmountSLE.ParentMs = "Enter the contribution AMOUNT.";

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Closes only the files that InitValues opened. For example, if MASTER failed to open,
		// oComKsh is never created and stays null.
		if (oMaster != null)
		{
			oMaster.Close();
		}

		if (oComKsh != null)
		{
			oComKsh.Close();
		}

		return __Usual._NIL;
	}
}
