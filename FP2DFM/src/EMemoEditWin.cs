/*
 * Lets the user edit a list of expense lines held in an array and shown in a grid, and hands the
 * finished array back to the parent window. InitValues copies the caller's lines, looks up each
 * code and adds up the starting total. XPostShow builds the grid and puts the form into new-line
 * mode. LineSECTION1 switches between adding and editing: FillFromGrid loads a row into the edit
 * fields, and PBLineDONE writes the fields back through the grid's server. SaveEdits checks the
 * running total against the allowed amount, stores any pending line, commits, and calls the
 * parent's UpdateMemo.
 */
using System;
using XSharp;
using VO;
using solreTor.bServer;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class EMemoEditWin : EditMemo
{
	// child variables
	protected XHelpText oDCFxHelp;
	protected XClientNameSLE oDCClientSLE;
	protected XExpenseSLE oDCItemCSLE;
	protected XDescControl oDCItemDSLE;
	protected XDateSLE oDCDateSLE;
	protected XNumberSLE oDCAmountSLE;
	protected XPushButton oCCPBLINEDONE;
	protected XPushButton oCCPBDesc;
	protected XGLAcctSLE oDCACodeSLE;
	protected XDescControl oDCADescSLE;
	protected XTextSLE oDCCommentSLE;
	protected XPushButton oCCPBClose;
	protected XPushButton oCCPBLineDELETE;
	protected XPushButton oCCPBLineCLEAR;
	protected XPushButton oCCPBLineLOG;
	protected XPushButtonBold oCCPBSAVE;
	protected XFixedText oDCTotalFx;
	protected XFixedText oDCFxTotal;
	protected XTextSLE oDCDescSLE;
	protected XFixedTextBold oDCAccountFx;
	protected XFixedTextBold oDCCommentFx;
	protected solreTor.bBrowser.bBrowser oDCbGridBrowser;

	/// <summary>
	/// Result codes compared with the value MsgBox returns from the three-button prompt in
	/// PBLineDelete.
	/// </summary>
	private const int IDCANCEL = 2;
	private const int IDYES = 6;

	/// <summary>
	/// Returns NIL when args is null or too short, so callers may leave out trailing arguments; for
	/// example, with two args, index 2 gives NIL.
	/// </summary>
	private static __Usual GetArg(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	/// <summary>
	/// Clears the edit fields for a new line. The date gets CToD of ten spaces, an empty date, and
	/// cLogCount gets eight spaces, which Empty treats as empty, so PBLineLOG then opens in new-log
	/// mode.
	/// </summary>
	public virtual __Usual BlankAll(params __Usual[] args)
	{
		oDCClientSLE.ClientNo = 0;
		oDCItemCSLE.Buffer = Space(0);
		oDCDescSLE.Buffer = Space(0);
		oDCDateSLE.Buffer = CToD(Space(10));
		oDCAmountSLE.Buffer = 0;
		oDCACodeSLE.Buffer = Space(0);
		oDCCommentSLE.Buffer = Space(0);
		cLogCount = Space(8);
		return __Usual._NIL;
	}

	/// <summary>
	/// Wraps aDataArray in an array server with structure "E" and binds it to the grid, returning
	/// what XInitBrowser reports.
	/// </summary>
	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		bArrayServer oServer;
		bool lRef;

		InitStruct("E");                                                     // <=== STRUCTURE TO USE
		oServer = new bArrayServer(aStructure, aDataArray);           		// <=== FILE/ARRAY TO USE

		lRef = XInitBrowser(oDCbGridBrowser, oServer, "STANDARD", 12, false); 	// table format
		// The Log check column is bound to the _bplg field and is added before the raw _bplg
		// column is removed from view.
		XAddCheckColumn(oDCbGridBrowser, "Log", SymbolTable._logcheck, SymbolTable._bplg, 13);

		// These columns are only removed from the grid. FillFromGrid and PBLineDONE still read and
		// write fields such as _bano and _bplg through the server.
		oDCbGridBrowser.RemoveColumn(SymbolTable._bano, false);	// <=== COLUMN FIELDS TO HIDE
		oDCbGridBrowser.RemoveColumn(SymbolTable._bcat, false);	// <=== COLUMN FIELDS TO HIDE
		oDCbGridBrowser.RemoveColumn(SymbolTable._btype, false);	// <=== COLUMN FIELDS TO HIDE
		oDCbGridBrowser.RemoveColumn(SymbolTable._brec, false);	// <=== COLUMN FIELDS TO HIDE
		oDCbGridBrowser.RemoveColumn(SymbolTable._bchange, false);	// <=== COLUMN FIELDS TO HIDE
		oDCbGridBrowser.RemoveColumn(SymbolTable._bcr, false);	// <=== COLUMN FIELDS TO HIDE
		oDCbGridBrowser.RemoveColumn(SymbolTable._bplg, false);	// <=== COLUMN FIELDS TO HIDE
		oDCbGridBrowser.RemoveColumn(SymbolTable._bprog, false);	// <=== COLUMN FIELDS TO HIDE

		// Max fit column headings
		XMaxFitLen(oDCbGridBrowser, "BCLIENT/BCODE/BDESC/BDATE/BAMT/LOGCHECK");

		return lRef;
	}

	/// <summary>
	/// Mode 1 opens the row under the grid cursor for editing.
	/// </summary>
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		LineSECTION1(1);

		return __Usual._NIL;
	}

	/// <summary>
	/// Lets the base class handle the change first, then stops if lSkipEdit is set. Done and Log
	/// are enabled only when code, date and a nonzero amount are all present; an amount of 0
	/// disables both.
	/// </summary>
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = GetArg(args, 0);
		object oControl = null;

		if (__Usual.ToObject(oControlEvent) != null)
		{
			oControl = __Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}
		base.EditChange(oControlEvent);

		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		if (!Empty(oDCItemCSLE.TextValue) && !Empty(oDCDateSLE.Buffer) &&
			!__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0))
		{
			oCCPBLINEDONE.Enable();
			oCCPBLineLOG.Enable();
		}
		else
		{
			oCCPBLINEDONE.Disable();
			oCCPBLineLOG.Disable();
		}
		if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._clientsle)
		{
			// Keeps the current client number whenever the client box changes.
			nRClient = (uint)oDCClientSLE.ClientNo;			// SAVE FOR COMPARISON
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Reacts to focus moving between the lookup fields and keeps the description and account in
	/// step with the code.
	/// </summary>
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = GetArg(args, 0);
		Control oControl = null;

		if (__Usual.ToObject(oEditFocusChangeEvent) != null)
		{
			oControl = (Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		}
		base.EditFocusChange(oEditFocusChangeEvent);

		// Check for losing focus
		if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if (oControl.NameSym == SymbolTable._itemcsle)
			{
				// The lookup runs only when the code differs from cRCode, the value saved by
				// LineSECTION1 or by the last lookup. Updating cRCode afterwards stops the same
				// code from being looked up again on the next focus loss.
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = RTrim((string)oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = (string)oDCItemCSLE.Buffer;	// save for comparison
				}
			}
			else if (oControl.NameSym == SymbolTable._itemdsle)
			{
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = RTrim((string)oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = (string)oDCItemCSLE.Buffer;	// save for comparison
				}

				// for custom descriptions
				oDCItemDSLE.Hide();
				oDCDescSLE.Show();
				oCCPBDesc.Disable();					// custom only
			}
			else if (oControl.NameSym == SymbolTable._amountsle)
			{
				// Leaving the amount passes the amount box and the total display to PostAmount.
				PostAmount(new __Usual(oDCAmountSLE), new __Usual(oDCFxTotal));
			}
		}
		else
		{
			if (oControl.NameSym == SymbolTable._itemcsle)		// SHOW DESC IN DESC SLE
			{
				// Entering the code box shows the lookup description instead of the free-text box.
				oDCItemDSLE.Show();
				oDCDescSLE.Hide();
			}
			else if (oControl.NameSym == SymbolTable._itemdsle)
			{
				oCCPBDesc.Enable();
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Reads the server record under the grid cursor into the edit fields; the argument passed by
	/// LineSECTION1 is not used.
	/// </summary>
	public virtual __Usual FillFromGrid(params __Usual[] args)
	{
		oDCClientSLE.ClientNo = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bano);
		oDCItemCSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bcode);
		oDCDescSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bdesc);
		oDCDateSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bdate);
		oDCAmountSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bamt);
		oDCACodeSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bdr);
		oDCCommentSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bcommnt);
		cLogCount = (string)Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bplg);
		return __Usual._NIL;
	}

	public virtual __Usual GetPlgNumber(params __Usual[] args)
	{
		__Usual cParPlg = GetArg(args, 0);

		// The stored log number is what the next PBLineDONE writes into _bplg and what PBLineLOG
		// passes to the log window.
		cLogCount = (string)cParPlg;
		MsgBox(cParPlg, "GetPlgNumber");
		return __Usual._NIL;
	}

	/// <summary>
	/// Arguments by position: 0 tip, 1 key, 2 client, 3 type, 4 date (also kept as the entry date),
	/// 5 allowed total, 6 log history file, 7 line array.
	/// </summary>
	public override __Usual InitValues(params __Usual[] args)
	{
		cTip = (string)GetArg(args, 0);
		cKey = (string)GetArg(args, 1);
		cClient = GetArg(args, 2);
		cParType = (string)GetArg(args, 3);
		dParDate = (__Date)GetArg(args, 4);
		nParAmt = (__Float)GetArg(args, 5);
		oLogHis = (XUseFile)__Usual.ToObject(GetArg(args, 6));
		aLogNew = (__Array)IVarGet(oParentWD, "LogNew");
		aLogDel = (__Array)IVarGet(oParentWD, "LogDel");

		lExpense = true;
		GLOdENTRYDATE = (__Date)GetArg(args, 4);

		// INIT ARRAY
		aDataArray = AClone((__Array)GetArg(args, 7));
		aStructure = new __Array();
		nTotal = 0;

		// get codes
		GLOoIVMASTER.SetOrder("FILE");
		// Each row's column 0 is sought in the master file by "FILE" order. On a hit, column 1
		// gets the lookup name and column 5 is added to nTotal; rows not found add nothing.
		// Example: two found rows of 10.00 and 5.50 show "15.50".
		for (uint nCnt = 1; nCnt <= ALen(aDataArray); nCnt++)
		{
			if ((bool)GLOoIVMASTER.Seek(aDataArray[(int)nCnt - 1, 0], false, false))
			{
				aDataArray[(int)nCnt - 1, 1] = RTrim((string)GLOoIVMASTER.FIELDGET(SymbolTable._flookup));
				nTotal = (__Float)((__Usual)nTotal + aDataArray[(int)nCnt - 1, 5]);
			}
		}

		oDCFxTotal.Buffer = LTrim(NtoC(nTotal, 10, 2));
		BuildGrid();
		return __Usual._NIL;
	}

	/// <summary>
	/// Mode 0 sets up a new line and 1 edits the current row. An empty grid forces new mode, so
	/// mode 1 on an empty grid still shows "Add" with nNewOrEdit 0.
	/// </summary>
	public virtual __Usual LineSECTION1(params __Usual[] args)
	{
		__Usual nLineType = GetArg(args, 0);
		uint nRec;
		nRec = (uint)IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecNo");

		nNewOrEdit = (byte)nLineType;
		if (IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") >= 0)
		{
			oCCPBLineDELETE.Enable();
		}
		else
		{
			oCCPBLineDELETE.Disable();
		}

		nNewOrEdit = (byte)nLineType;		// SAVE
		if (__Usual.__InexactEquals(nLineType, 0) || __Usual.__InexactEquals(IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
		{
			oCCPBLineCLEAR.Disable();
			oCCPBLINEDONE.Disable();
			oCCPBLineLOG.Disable();
			oCCPBLINEDONE.Caption = "Add";
			nNewOrEdit = 0;
			BlankAll();
		}
		else
		{
			oCCPBLineCLEAR.Enable();									// EDIT/VIEW
			oCCPBLineLOG.Enable();									// EDIT/VIEW
			oCCPBLINEDONE.Caption = "Update";						// EDIT/VIEW
			FillFromGrid(nRec);									// SHOW CURRENT LINE VALUES
		}
		oCCPBSAVE.Enable();

		oDCItemCSLE.Show();
		oDCItemCSLE.Enable();
		oDCDescSLE.Hide();
		oDCItemDSLE.Show();

		oCCPBLineCLEAR.Enable();
		// Baseline amount and code for later comparison; EditFocusChange compares against cRCode
		// to decide whether a lookup is needed.
		nRAmount = (__Float)oDCAmountSLE.Buffer;			// SAVE
		cRCode = (string)oDCItemCSLE.Buffer;					// SAVE

		oDCClientSLE.SetFocus();	  // move to first field
		return __Usual._NIL;
	}

	/// <summary>
	/// Needs password level 14 and does nothing on an empty grid. If a log is attached, Cancel
	/// aborts, and Yes or No decides lDel.
	/// </summary>
	public virtual __Usual PBLineDelete(params __Usual[] args)
	{
		bool lDel = false;

		if (!XPassWord(this, 14))
		{
			return __Usual._NIL;
		}

		if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
		{
			return __Usual._NIL;
		}

		if (!Empty(cLogCount))
		{
			int nAnswer = MsgBox("A Log is attached to this line .. Do you wish to delete the Log too ?",
				Caption, 35);
			if (nAnswer == IDCANCEL)
			{
				return __Usual._NIL;
			}
			lDel = (nAnswer == IDYES);
		}

		oDCbGridBrowser.Disable();
		if (lDel)
		{
			CannotCloseWindow();
			CanCloseWindow();
		}
		// The amount is read before Delete, while the row is still current, and taken off the
		// running total.
		nTotal -= (__Float)Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bamt);
		oDCFxTotal.Buffer = NtoC(nTotal, 10, 2);

		oDCbGridBrowser.Delete();

		oDCbGridBrowser.Enable();
		// After a delete the form returns to new-line mode.
		LineSECTION1(0);
		return __Usual._NIL;
	}

	/// <summary>
	/// Returns false when XValidLine fails and true otherwise. A new line (mode 0) is appended and
	/// every field is written. In edit mode only fields that differ from the record are written.
	/// Modes 3 and above write nothing. Passing true keeps the form filled, which SaveEdits relies
	/// on.
	/// </summary>
	public virtual __Usual PBLineDONE(params __Usual[] args)
	{
		__Usual lSaving = GetArg(args, 0);
		bool lChg = false;

		Default(ref lSaving, false);

		if (!(bool)XValidLine())
		{
			return false;
		}

		// New or Change
		if (nNewOrEdit == 0)
		{
			Send(oDCbGridBrowser.Server, "Append");
		}

		if (nNewOrEdit < 3)
		{
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCClientSLE.ClientNo, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bano)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bano, oDCClientSLE.ClientNo);
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bclient, oDCClientSLE.TextValue);
				lChg = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCItemCSLE.Buffer, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bcode)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bcode, oDCItemCSLE.Buffer);
				lChg = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCDescSLE.Buffer, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bdesc)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bdesc, oDCDescSLE.Buffer);
				lChg = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCACodeSLE.Buffer, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bdr)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bdr, oDCACodeSLE.Buffer);
				lChg = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCDateSLE.Buffer, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bdate)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bdate, oDCDateSLE.Buffer);
				lChg = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCAmountSLE.Buffer, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bamt)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bamt, oDCAmountSLE.Buffer);
				lChg = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(cLogCount, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bplg)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bplg, cLogCount);
				lChg = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCCommentSLE.Buffer, Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bcommnt)))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bcommnt, oDCCommentSLE.Buffer);
				lChg = true;
			}
			// For type "IK" when the global type code is found within "FUMG", the category is set
			// on every pass to "17" for a candidate or "21B" otherwise; this write does not set
			// lChg.
			if (cParType == "IK" && Instr(GLOcCMTETYPE, "FUMG"))
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bcat, GLOlCANDIDATE ? "17" : "21B");
			}
			// Any changed field marks the row with _bchange set to 1.
			if (lChg)
			{
				Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bchange, 1);
			}
		}

		if (!(bool)lSaving)
		{
			LineSECTION1(0);
		}
		return true;
	}

	/// <summary>
	/// Opens a modal log editor for the line in the edit fields, with this window as its parent.
	/// </summary>
	public virtual __Usual PBLineLOG(params __Usual[] args)
	{
		LogEditWindow oLog;

		oLog = new LogEditWindow(Owner);
		oLog.ParentWd = new __Usual(this);
		oLog.WindowID = 0;

		oLog.LogCount = cLogCount;
		oLog.InitValues("E", oDCDateSLE.Buffer, new __Usual(oLogHis), cParType);

		oLog.ClientNo = oDCClientSLE.ClientNo;
		oLog.Key = ((XSCodeSLE)oDCClientSLE).HintText;

		oLog.CallerId = 5;
		oLog.Icon = new __Usual(new MODALLIGHT());
		oLog.Modal = true;

		// With no log number, the log window starts in mode 0 with the line description filled in.
		// With a number in cLogCount, it starts in mode 1 with a blank description.
		if (Empty(cLogCount))
		{
			oLog.LogDesc = oDCDescSLE.Buffer;
			oLog.EditMode = 0;
		}
		else
		{
			oLog.LogDesc = Space(0);
			oLog.EditMode = 1;
		}
		oLog.Show();
		return __Usual._NIL;
	}

	/// <summary>
	/// Links the code boxes to their description controls and routes each field's help text to
	/// oDCFxHelp. The amount picture allows seven whole digits and two decimals.
	/// </summary>
	public override __Usual PostInit(params __Usual[] args)
	{
		oDCbGridBrowser.OwnerAlignment = 65408;
		// Expense Code StaticSLE control settings
		oDCItemCSLE.DescControl = new __Usual(oDCItemDSLE);
		// Account StaticSLE control settings
		oDCACodeSLE.DescControl = new __Usual(oDCADescSLE);
		oDCAmountSLE.Picture = "9999999.99";

		// setup help
		oDCClientSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCItemCSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCDescSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCDateSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCAmountSLE.ParentFx = new __Usual(oDCFxHelp);

		oDCACodeSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCADescSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCCommentSLE.ParentFx = new __Usual(oDCFxHelp);

		oDCClientSLE.ParentMs = "Enter the Payee name.  Hit <F3> to SEARCH.";
		oDCItemCSLE.ParentMs = "Enter the Disbursement Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
		oDCItemDSLE.ParentMs = "Enter the Description of the Disbursement Code.  Hit <F3> to SEARCH.";
		oDCDateSLE.ParentMs = "Enter the DATE of the disbursement.";
		oDCAmountSLE.ParentMs = "Enter the disbursement AMOUNT.";

		oDCACodeSLE.ParentMs = "Enter the Account Code for the expense item.  Hit <F3> to SEARCH.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
		oDCADescSLE.ParentMs = "Enter the Description of the Expense Account Code.  Hit <F3> TO SEARCH.";
		oDCCommentSLE.ParentMs = "Enter a comment or explanation for this item.";
		return __Usual._NIL;
	}

	/// <summary>
	/// Seeks "E" plus the code in the codes file by "CODE" order. On a miss it shows a message and
	/// returns before enabling Done and Log. On a hit it fills the account and defaults an empty
	/// date to the entry date. The pointer is set to 6 on both exits.
	/// </summary>
	public virtual __Usual ResetInfo(params __Usual[] args)
	{
		this.Pointer = new __Usual(new Pointer(5));

		GLOoIVCODES0.SetOrder("CODE");
		if (!(bool)GLOoIVCODES0.Seek((__Usual)"E" + oDCItemCSLE.Buffer))
		{
			MsgBox((__Usual)"Cannot find  E" + oDCItemCSLE.Buffer);
			this.Pointer = new __Usual(new Pointer(6));
			return __Usual._NIL;
		}
		else
		{
			oDCACodeSLE.Buffer = RTrim((string)GLOoIVCODES0.FIELDGET(SymbolTable._facct));
			if (Empty(oDCDateSLE.Buffer))
			{
				oDCDateSLE.Buffer = GLOdENTRYDATE;
			}
		}
		oCCPBLINEDONE.Enable();
		oCCPBLineLOG.Enable();
		this.Pointer = new __Usual(new Pointer(6));
		return __Usual._NIL;
	}

	/// <summary>
	/// Refuses to save when the total is more than the allowed amount; for example, a limit of
	/// 100.00 and a total of 100.50 is refused, while 100.00 is accepted.
	/// </summary>
	public override __Usual SaveEdits(params __Usual[] args)
	{
		if (XFixFloat(nTotal, 2) > XFixFloat(nParAmt, 2))
		{
			MsgBox("You cannot enter more than $" + LTrim(Str3(nParAmt, 10, 2)) + " in total items.", "Unbalanced Entry");
			oDCAmountSLE.SetFocus();
			return __Usual._NIL;
		}

		oCCPBSAVE.Disable();
		oCCPBClose.Disable();
		oDCItemCSLE.Disable();
		oDCDescSLE.Disable();
		oDCDateSLE.Disable();
		oDCbGridBrowser.Disable();

		oDCFxHelp.Buffer = "One moment ... Saving";
		// A line still in the edit fields is stored before saving, but only when a payee is
		// entered. Passing true stops PBLineDONE from blanking the form, and a failed check enables
		// the controls above again.
		if (!Empty(oDCClientSLE.CurrentText) && !(bool)PBLineDONE(true))
		{
			oCCPBSAVE.Enable();
			oCCPBClose.Enable();
			oDCItemCSLE.Enable();
			oDCDescSLE.Enable();
			oDCDateSLE.Enable();
			oDCbGridBrowser.Enable();
			oDCFxHelp.Buffer = Space(0);
			return __Usual._NIL;
		}

		// Pack and Commit run before the server's Data is passed to the parent, so the parent
		// receives the array after both. ReNewWindow follows only when lChange is set.
		Send(oDCbGridBrowser.Server, "Pack");
		Send(oDCbGridBrowser.Server, "Commit");
		Send(new __Usual(oParentWD), "UpdateMemo", IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "Data"), cTip);
		if (lChange)
		{
			Send(new __Usual(oParentWD), "ReNewWindow");
		}
		CloseWindow();

		return __Usual._NIL;
	}

	/// <summary>
	/// Builds the grid and starts in new-line mode once the window is shown.
	/// </summary>
	public override __Usual XPostShow(params __Usual[] args)
	{
		BuildGrid();

		LineSECTION1(0);

		return true;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		// Returns false when OpenFiles fails.
		if (!(bool)OpenFiles())
		{
			return false;
		}
		return true;
	}
}
