/*
 * Runs a pop-up window that splits an amount from a parent record into lines, each with a file
 * number, a looked-up name and an amount, held in a grid over an in-memory array. InitValues
 * stores the parent's values, opens the MASTER and COM files and totals the starting rows.
 * XPreShow wires the controls, and XPostShow builds the grid and enters add mode. The line buttons
 * edit the grid's array server and keep nTotal in step. SaveEdits checks nTotal against the parent
 * amount nParAmt, commits the array, hands it back to the parent through UpdateMemo, and closes
 * the window.
 */
using XSharp;
using XSharp.Internal;
using ZipCodes;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using App = ZipCodes.Functions;

public partial class PartnerWindow : EditMemo
{
	/// <summary>
	/// Controls of the line editor; oDCfxverify shows the name and address read from the lookup
	/// record, and oDCFxTotal shows the running total.
	/// </summary>
	protected XNumberSLE oDCAmountSLE;
	protected XPushButton oCCPBLINEDONE;
	protected XPushButton oCCPBClose;
	protected XPushButton oCCPBLineDELETE;
	protected XPushButton oCCPBLineCLEAR;
	protected XPushButton oCCPBSAVE;
	protected XFixedText oDCFxTotal;
	protected XFixedText oDCfxverify;
	protected XHelpText helpText;
	protected solreTor.bBrowser.bBrowser oDCbGridBrowser;
	protected XLookupCtrl oDCLookupSLE;
	protected XMainSLE accountEdit;
	private string cParentCode;

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BlankAll(params __Usual[] x)
	{
		// Tip is "1" for partnership ("PS") entries and a single space for every other type.
		accountEdit.Tip = !RT.__StringEquals(cTip, "PS") ? Core.Space(1) : "1";
		accountEdit.ClientNo = 0;
		oDCAmountSLE.Buffer = 0;
		// Eight spaces count as empty, so PBLineDelete will not ask about an attached log for the
		// blanked line.
		cLogCount = Core.Space(8);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] x)
	{
		solreTor.bServer.bArrayServer oServer;
		bool lExit;

		// InitStruct fills aStructure, which describes the columns the array server lays over
		// aDataArray.
		InitStruct("C");
		oServer = new solreTor.bServer.bArrayServer(aStructure, aDataArray);
		lExit = App.XInitBrowser(oDCbGridBrowser, oServer, "STANDARD", 12, false);
		// Only the file number, client name and amount columns stay visible; those three are then
		// sized by XMaxFitLen.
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
		App.XMaxFitLen(oDCbGridBrowser, "BANO/BCLIENT/BAMT");
		// Opens with the cursor on the last row; the result of XInitBrowser is passed back to the
		// caller.
		oDCbGridBrowser.GoBottom();
		return lExit;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] x)
	{
		// Loads the clicked row, and LineSECTION1(1) then switches to update mode.
		FillFromGrid();
		LineSECTION1(1);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x)
	{
		__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		string cName = "";
		string cStateCountry = "";
		string cCountryDesc = "";

		base.EditChange(oControlEvent);

		// Returns before any lookup work while the inherited lSkipEdit flag is set.
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		if (RT.Empty(oDCLookupSLE.TextValue))
		{
			oDCAmountSLE.Buffer = 0;
			oDCfxverify.Buffer = Core.Space(0);
			oCCPBLINEDONE.Disable();
		}
		else
		{
			// to set 30 dollars for Professional Dues
			if (oDCAmountSLE.Buffer == 0 && RT.__StringEquals(cParentCode, "DUES") &&
				App.GLOnPROFILE == 2)
			{
				// Only fills in the amount while it is still zero, so a typed amount is never
				// overwritten.
				oDCAmountSLE.Buffer = 30;
				PostAmount(oDCAmountSLE, oDCFxTotal);
			}

			cName = Core.RTrim((string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr1));
			if (!RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr2)))
			{
				cName += ", " + Core.RTrim((string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr2));
			}

			cName = (string)(cName + "\r\n" + Core.RTrim((string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcity)) + " " +
				RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fstate) + " " +
				RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fzip));

			// The county is looked up when the own-county flag is set or the record's state
			// matches the branch state, and only if the record has a county code.
			if ((App.GLOlOWNCNTY || __Usual.__InexactEquals(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fstate), App.GLOcBRNSTATE))
				&& !RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcounty)))
			{
				cStateCountry = (string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcounty);
				if ((bool)App.GLOoIVCOUNTY.Seek(cStateCountry, false, false))
				{
					cCountryDesc = Core.RTrim((string)App.GLOoIVCOUNTY.FIELDGET(SymbolTable._fdesc));
				}
			}

			if (App.GLOnPROFILE == 2)
			{
				cName += "\r\n";
				if (!RT.Empty(cCountryDesc))
				{
					cName += cCountryDesc + " County";
				}
				// A udef1 of "L" shows LIFE MEMBER; any other non-empty code shows its description
				// from the COM file.
				if (__Usual.__InexactEquals(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1), "L"))
				{
					cName += "  LIFE MEMBER";
				}
				else
				{
					if (!RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1)))
					{
						cName += Core.Space(2) +
							Core.RTrim(App.XSayDesc("1", (string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1), oComKsh));
					}
					if (!RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)))
					{
						// Takes characters 1–3 and 7–10 of the date string; for a
						// month/day/four-digit-year format this leaves the month, the slash and
						// the year.
						cName += " Exp. " + Core.SubStr3(RT.DToC((__Date)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)), 1, 3) +
							Core.SubStr3(RT.DToC((__Date)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)), 7, 4);
					}
				}
			}

			oDCfxverify.Buffer = cName;

			// The Done button is enabled only when both a name and an amount are present.
			if (!RT.Empty(oDCAmountSLE.TextValue))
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
	public virtual __Usual FillFromGrid(params __Usual[] x)
	{
		accountEdit.ClientNo = RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bano);
		oDCAmountSLE.Buffer = RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt);
		// Shows the tip, two spaces and the file number right-aligned in seven characters.
		oDCfxverify.TextValue = accountEdit.Tip + Core.Space(2) + RT.Str2((__Float)accountEdit.Buffer, 7);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cTip", "cClient", "cParType", "dParDate", "nParAmt", "oLogHis", "aDataArray" })]
	public override __Usual InitValues(params __Usual[] x)
	{
		int nArgs = x != null ? x.Length : 0;
		__Usual cTip = nArgs >= 1 ? x[0] : __Usual._NIL;
		__Usual cClient = nArgs >= 2 ? x[1] : __Usual._NIL;
		__Usual cParType = nArgs >= 3 ? x[2] : __Usual._NIL;
		__Usual dParDate = nArgs >= 4 ? x[3] : __Usual._NIL;
		__Usual nParAmt = nArgs >= 5 ? x[4] : __Usual._NIL;
		__Usual oLogHis = nArgs >= 6 ? x[5] : __Usual._NIL;
		__Usual aDataArray = nArgs >= 7 ? x[6] : __Usual._NIL;

		this.cTip = (string)cTip;
		this.cClient = cClient;
		this.cParType = (string)cParType;
		this.dParDate = (__Date)dParDate;
		this.nParAmt = (__Float)nParAmt;
		this.oLogHis = (XUseFile)__Usual.ToObject(oLogHis);		// object to use for log files
		lExpense = false;
		App.GLOdENTRYDATE = (__Date)dParDate;
		aStructure = new __Array(new __Usual[0]);
		// Later edits change this copy, which only reaches the parent when SaveEdits passes the
		// server data to UpdateMemo.
		this.aDataArray = RT.AClone((__Array)aDataArray);
		nTotal = 0;
		nRAmount = 0;

		// Returns false if either lookup file cannot be opened; XWindowAxit checks both handles
		// for null.
		oMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		if (!(bool)oMaster.Used)
		{
			return false;
		}
		oMaster.SetOrder("FILE");

		oComKsh = new XUseFile("COM", "COM", true, false, 7);
		if (!(bool)oComKsh.Used)
		{
			return false;
		}
		oComKsh.SetOrder("CODE");

		// Column 0 holds the file number; a row found in MASTER gets its name in column 1 and adds
		// its column-5 amount. For example, amounts of 40 and 60 on found rows give a total of
		// 100.00, and a row not found adds nothing.
		for (int nX = 0; nX < RT.ALen(this.aDataArray); nX++)
		{
			if ((bool)oMaster.Seek(this.aDataArray[nX, 0], false, false))
			{
				this.aDataArray[nX, 1] = Core.RTrim((string)oMaster.FIELDGET(SymbolTable._flookup));
				nTotal = (__Float)(nTotal + this.aDataArray[nX, 5]);
			}
		}
		oDCFxTotal.Buffer = Core.LTrim(App.NtoC(nTotal, 10, 2));
		BuildGrid();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nLineType" })]
	public virtual __Usual LineSECTION1(params __Usual[] x)
	{
		__Usual nLineType = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		nNewOrEdit = (byte)nLineType;

		if (RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") >= 0)
		{
			oCCPBLineDELETE.Enable();
		}
		else
		{
			oCCPBLineDELETE.Disable();
		}

		// Mode 0 or an empty grid means add mode, and nNewOrEdit is forced back to 0 even if a row
		// was asked for.
		if (nLineType == 0 || RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") == 0)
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
			FillFromGrid(0u);
		}

		oCCPBSAVE.Enable();
		accountEdit.Show();

		oCCPBLineCLEAR.Enable();
		// nRAmount keeps the line's amount as it was when the line was entered.
		nRAmount = (__Float)oDCAmountSLE.Buffer;

		oDCLookupSLE.SetFocus();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBLineDelete(params __Usual[] x)
	{
		if (!App.XPassWord(this, 14))
		{
			return __Usual._NIL;
		}

		// An empty grid has no current row to remove.
		if (RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") == 0)
		{
			return __Usual._NIL;
		}

		int iAnswer;
		byte lDeleteLog = 0;

		if (!RT.Empty(cLogCount))
		{
			iAnswer = App.MsgBox("A Log is attached to this line .. Do you wish to delete the Log too ?", Caption, 35u);
			// An answer of 2 abandons the delete, 6 also removes the log, and any other answer
			// deletes only the line.
			if (iAnswer == 2)
			{
				return __Usual._NIL;
			}
			else if (iAnswer == 6)
			{
				lDeleteLog = 1;
			}
		}

		oDCbGridBrowser.Disable();

		if (lDeleteLog == 1)
		{
			CannotCloseWindow();
			CanCloseWindow();
		}

		// The amount is read before Delete removes the row. For example, a total of 100.00 with a
		// 30.00 row becomes 70.00, rounded to two decimals.
		nTotal = App.XFixFloat((__Float)(nTotal - RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt)), 2);
		oDCFxTotal.Buffer = App.NtoC(nTotal, 10, 2);

		oDCbGridBrowser.Delete();

		oDCbGridBrowser.Enable();

		LineSECTION1(0);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "lSaving" })]
	public virtual __Usual PBLineDONE(params __Usual[] x)
	{
		__Usual lSaving = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		bool lChange = false;

		RT.Default(ref lSaving, false);

		// Posts the amount before validating, so the total reflects the current entry even when
		// the line is rejected.
		PostAmount(oDCAmountSLE, oDCFxTotal);

		// Returning false lets SaveEdits stop the save.
		if (!(bool)XValidLine()) // TO ALLOW STOP, IF INVALID
		{
			return false;
		}

		if (oDCAmountSLE.Buffer == 0)
		{
			App.MsgBox("You must enter an amount.", "Missing Amount");
			return false;
		}

		if (RT.Empty(oDCLookupSLE.CurrentText))
		{
			App.MsgBox("You must enter a name.", "Missing Name");
			return false;
		}

		if (nNewOrEdit <= 2)
		{
			if (nNewOrEdit == 0)
			{
				// New lines are appended with type "PS" whatever the window's tip is.
				RT.Send(oDCbGridBrowser.Server, "Append");
				RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._btype, "PS");
			}

			// The file number and name are written only for a new line or a changed file number,
			// and the amount only when it differs; any write sets the row's change flag to 1.
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(accountEdit.Buffer, RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bano)))
			{
				RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bano, accountEdit.Buffer);
				RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bclient, oDCLookupSLE.CurrentText);
				lChange = true;
			}
			if (__Usual.__InexactNotEquals(oDCAmountSLE.Buffer, RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt)))
			{
				RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bamt, oDCAmountSLE.Buffer);
				lChange = true;
			}
			if (lChange)
			{
				RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bchange, 1);
			}
		}

		// When called from SaveEdits (lSaving true), the editor is not reset, because the window
		// is about to close.
		if (!(bool)lSaving)
		{
			LineSECTION1(0);
		}

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] x)
	{
		if (RT.__StringEquals(cTip, "PS"))
		{
			// partnership
			if (App.GLOnPROFILE == 2 &&
				App.XFixFloat(nTotal, 2) < App.XFixFloat(nParAmt, 2))
			{
				if (!App.YesNoBox("Are you sure that you wish to save with only "
					+ Core.LTrim(RT.Str3(nTotal, 10, 2)) + " in partnership entries?  (Still missing "
					+ Core.LTrim(RT.Str3(nParAmt - nTotal, 10, 2)) + ".)", "Unbalanced Entry"))
				{
					oDCAmountSLE.SetFocus();
					return __Usual._NIL;
				}
			}
			else
			{
				if (App.XFixFloat(nTotal, 2) != App.XFixFloat(nParAmt, 2))
				{
					App.MsgBox("You must enter $" + Core.LTrim(RT.Str3(nParAmt, 10, 2)) +
						" in partnership entries.", "Unbalanced Entry");
					oDCAmountSLE.SetFocus();
					return __Usual._NIL;
				}
			}
		}
		else if (RT.__StringEquals(cTip, "EA"))
		{
			// enhanced accounting
			if (App.XFixFloat(nTotal, 2) > App.XFixFloat(nParAmt, 2))
			{
				if (!App.YesNoBox("The total entered thus far is $" +
					Core.LTrim(App.NtoC(nTotal, 10, 2)) +
					" and the number entered in the main record is $" +
					Core.LTrim(App.NtoC(nParAmt, 10, 2)) +
					".  Do you wish to update the main record's amount with $" +
					Core.LTrim(App.NtoC(nTotal, 10, 2)) + "?", "Unbalanced entries"))
				{
					return false;
				}
				else
				{
					RT.IVarPut(oParentWD, "Amount", nTotal);
					nParAmt = nTotal;
				}
			}
		}

		oCCPBSAVE.Disable();
		oCCPBClose.Disable();
		oDCbGridBrowser.Disable();

		helpText.Buffer = "One moment ... Saving";

		// A name left in the editor is committed as a pending line first. If that fails, the
		// controls are re-enabled and the save stops.
		if (!RT.Empty(oDCLookupSLE.CurrentText) && !(bool)PBLineDONE(true))
		{
			oCCPBSAVE.Enable();
			oCCPBClose.Enable();
			oDCbGridBrowser.Enable();
			helpText.Buffer = Core.Space(0);
			return __Usual._NIL;
		}

		RT.Send(oDCbGridBrowser.Server, "Pack");
		RT.Send(oDCbGridBrowser.Server, "Commit");

		// The parent receives the whole array through the server's Data together with the tip.
		RT.Send(oParentWD, "UpdateMemo", RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "Data"), cTip);

		// lChange here is the class member, not the local of PBLineDONE.
		if (lChange)
		{
			RT.Send(oParentWD, "ReNewWindow");
		}

		CloseWindow();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPostShow(params __Usual[] x)
	{
		BuildGrid();
		LineSECTION1(0);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x)
	{
		accountEdit.Tip = !RT.__StringEquals(cTip, "PS") ? Core.Space(1) : "1";
		accountEdit.DescCtrl = oDCLookupSLE;
		accountEdit.ClientNo = 0;
		// Allows up to seven whole digits and two decimals.
		oDCAmountSLE.Picture = "9999999.99";

		// The parent item code is read once here; EditChange compares it against "DUES".
		cParentCode = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "ItemCSLE")), "CurrentText");

		// All three editors report their prompts to the same help text control.
		accountEdit.ParentFx = helpText;
		oDCLookupSLE.ParentFx = helpText;
		oDCAmountSLE.ParentFx = helpText;

		accountEdit.ParentMs = "Enter the file number.  Hit <F3> to SEARCH or <Tab> to search by name.";
		oDCLookupSLE.ParentMs = "Enter the " + (!RT.__StringEquals(cTip, "EA") ? "Partner" : "Contributor") +
			" name.  Hit <F3> TO SEARCH.";
		oDCAmountSLE.ParentMs = "Enter the contribution AMOUNT.";
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// The null checks cover an InitValues that returned before opening a file.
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
