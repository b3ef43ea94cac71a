/*
 * Maintains group codes in a modal window, where each group is a header row in the COM file plus
 * member rows in the GROUPS file. XPreShow opens both files and builds an in-memory grid. New or
 * Edit swaps the lookup fields for editable code and description fields and shows the grid, and
 * Edit first loads the group's members from GROUPS. Member lines are added, updated or deleted
 * only in the grid's array, with each touched row flagged "X". PBSave then writes the header and
 * copies only the flagged rows back to GROUPS before PBCancel resets the form.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using App = ZipCodes.Functions;

public partial class GroupCodeWindow : XDataWindowModal
{
	protected XGroupSLE oDCItemCSLE;
	protected XDescControl oDCItemDSLE;
	protected XTextSLE oDCCodeSLE;
	protected XTextSLE oDCDescSLE;
	protected XPushButton oCCPBNew;
	protected XPushButton oCCPBEdit;
	protected XPushButton oCCPBCancel;
	protected solreTor.bBrowser.bBrowser oDCbCodeGrid;
	protected XArraySLE oDCGlobalTypeSLE;
	protected XCodesSLE oDCGlobalCodeSLE;
	protected XDescControl oDCGlobalDSLE;
	protected XPushButton10 oCCPBLineDelete;
	protected XPushButton10 oCCPBLINEDONE;
	protected XPushButton oCCPBSave;
	protected XPushButton oCCPBDelete;
	protected XPushButton oCCPBDisplay;
	protected XHelpText oDCFxHelp;
	protected XFixedTextBold oDCFxCode;
	protected XFixedTextBold oDCFxDesc;
	protected XGroupBox oDCCodesGB;

	/// <summary>
	/// Files opened in XPreShow and closed in XWindowAxit. COM holds group headers and GROUPS holds
	/// their member lines.
	/// </summary>
	private XUseFile oIvComKsh;
	private XUseFile oIvGroups;

	/// <summary>
	/// Type letter chosen for the member line being entered (G, V, W, C or E from EditChange2), or
	/// a single space when no type is selected.
	/// </summary>
	private string cGlobalType;
	/// <summary>
	/// Line editor mode set by LineSECTION1: 0 adds a new grid row, and 1 updates the current grid
	/// row.
	/// </summary>
	private byte nNewOrEdit;
	/// <summary>
	/// True after PBEdit and false after PBNew. PBSave uses it to decide whether an existing COM
	/// code may be overwritten.
	/// </summary>
	private bool lEdit;

	/// <summary>
	/// Static, so the values set by EditChange2 are shared by every instance of this window.
	/// </summary>
	internal static string CodePrefix = "";
	internal static string CodeLabel = "";

	/// <summary>
	/// Returns NIL for a missing argument. For example, PBLineDONE() leaves lSaving NIL, and
	/// RT.Default then turns it into false.
	/// </summary>
	private static __Usual Arg(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		solreTor.bServer.bArrayServer oAServer;

		// Six columns are defined, but only the first three stay visible. The hidden BTYPE,
		// BCHANGED and BREC columns carry the type letter, the pending-change flag and the GROUPS
		// record number that PBSave needs.
		aDataArray = new __Array(new __Usual[0]);
		aStructure = new __Array(new __Usual[0]);
		oDCbCodeGrid.OwnerAlignment = 3456;
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BTYPEDESC", "C", 7, 0, "Type" }));
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Description" }));
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BTYPE", "C", 1, 0, "T" }));  //  type
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "X" }));     //  changed? X if yes space if no
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BREC", "N", 7, 0, "Recno" }));     // rec # in the group

		oAServer = new solreTor.bServer.bArrayServer(aStructure, aDataArray);
		App.XInitBrowser(oDCbCodeGrid, oAServer, "GROUP", 12, false);
		oDCbCodeGrid.RemoveColumn("BTYPE", false);
		oDCbCodeGrid.RemoveColumn("BCHANGED", false);
		oDCbCodeGrid.RemoveColumn("BREC", false);
		App.XMaxFitLen(oDCbCodeGrid, "BTYPEDESC/BCODE/BDESC");
		// Starts in lookup mode with the grid and member-line fields hidden and cleared.
		this.GridHide();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		// A double-click loads the current grid row into the line fields in update mode.
		this.LineSECTION1(1);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = Arg(args, 0);
		object oControl = null;

		if (!RT.IsNil(oControlEvent))
		{
			oControl = __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}
		base.EditChange(oControlEvent);
		// When the inherited lSkipEdit flag is set, the change is ignored.
		if (lSkipEdit)
		{
		}
		else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
		{
			// A non-empty item code offers Edit. An empty one offers New and withdraws Edit.
			if (!RT.Empty(oDCItemCSLE.Buffer))
			{
				oCCPBEdit.Enable();
			}
			else
			{
				oCCPBNew.Enable();
				oCCPBEdit.Disable();
			}
		}
		else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._globaltypesle)
		{
			// A blank type clears the code field and blocks code entry until a type is picked.
			// Each type name maps to the one-letter type stored in GROUPS.
			if (RT.Empty(oDCGlobalTypeSLE.CurrentText))
			{
				oDCGlobalCodeSLE.Buffer = Core.Space(0);
				cGlobalType = Core.Space(1);
				oDCGlobalCodeSLE.Disable();
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "List"))
			{
				this.EditChange2("G");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Contact"))
			{
				this.EditChange2("V");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Worker"))
			{
				this.EditChange2("W");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Receipt"))
			{
				this.EditChange2("C");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Expense"))
			{
				this.EditChange2("E");
			}
		}
		else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._globalcodesle || (__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._globaldescsle)
		{
			// Add/Update is allowed only while a member code is present.
			if (RT.Empty(oDCGlobalCodeSLE.CurrentText))
			{
				oCCPBLINEDONE.Disable();
			}
			else
			{
				oCCPBLINEDONE.Enable();
			}
		}
		else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._codesle || (__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._descsle)
		{
			// Save is enabled once both the code and the description are filled. Nothing here
			// disables it again.
			if (!RT.Empty(oDCCodeSLE.Buffer) && !RT.Empty(oDCDescSLE.Buffer))
			{
				oCCPBSave.Enable();
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cType" })]
	public virtual __Usual EditChange2(params __Usual[] args)
	{
		__Usual cType = Arg(args, 0);

		// Each letter selects a lookup prefix and label. For example, "G" gives
		// ResetOrd("ListCode", "ListDesc", "LIST"). An unmatched letter keeps the prefix and label
		// from the previous call.
		cGlobalType = (string)cType;
		if (__Usual.__InexactEquals(cType, "G"))
		{
			CodePrefix = "List";
			CodeLabel = "LIST";
		}
		else if (__Usual.__InexactEquals(cType, "V"))
		{
			CodePrefix = "Votr";
			CodeLabel = "CONTACT";
		}
		else if (__Usual.__InexactEquals(cType, "W"))
		{
			CodePrefix = "Work";
			CodeLabel = "WORKER";
		}
		else if (__Usual.__InexactEquals(cType, "C"))
		{
			CodePrefix = "Cont";
			CodeLabel = "RECEIPT";
		}
		else if (__Usual.__InexactEquals(cType, "E"))
		{
			CodePrefix = "Exp";
			CodeLabel = "EXPENSE";
		}
		oDCGlobalCodeSLE.ResetOrd(CodePrefix + "Code", CodePrefix + "Desc", CodeLabel);
		oDCGlobalCodeSLE.Enable();
		oDCGlobalCodeSLE.ParentMs = "Enter the " + CodeLabel + " code.  Hit <F3> to Search.";
		oDCGlobalDSLE.ParentMs = "Enter the description of the " + CodeLabel + " code.  Hit <F3> to Search.";
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = Arg(args, 0);

		// Parameter 0 disables every control, and any other value re-enables them. PrintDisplay
		// brackets printing with these two calls.
		if (__Usual.__InexactEquals(nParAct, 0)) // DISABLES************************************************
		{
			oDCItemCSLE.Disable();
			oDCItemDSLE.Disable();
			oDCCodeSLE.Disable();
			oDCDescSLE.Disable();
			oCCPBNew.Disable();
			oCCPBEdit.Disable();
			oDCbCodeGrid.Disable();
			oDCGlobalTypeSLE.Disable();
			oDCGlobalCodeSLE.Disable();
			oDCGlobalDSLE.Disable();
			oCCPBLineDelete.Disable();
			oCCPBLINEDONE.Disable();
			oCCPBSave.Disable();
			oCCPBDelete.Disable();
			oCCPBDisplay.Disable();
			oDCFxCode.Disable();
			oDCFxDesc.Disable();
			oDCCodesGB.Disable();
		}
		else // ENABLES***************************************************
		{
			oDCItemCSLE.Enable();
			oDCItemDSLE.Enable();
			oDCCodeSLE.Enable();
			oDCDescSLE.Enable();
			// Re-enabling offers Edit or New depending on whether an item code is entered, as
			// EditChange does.
			if (!RT.Empty(oDCItemCSLE.CurrentText))
			{
				oCCPBEdit.Enable();
			}
			else
			{
				oCCPBNew.Enable();
			}

			oDCbCodeGrid.Enable();
			oDCGlobalTypeSLE.Enable();
			oDCGlobalCodeSLE.Enable();
			oDCGlobalDSLE.Enable();
			oCCPBLineDelete.Enable();
			oCCPBLINEDONE.Enable();
			oCCPBSave.Enable();
			oCCPBDelete.Enable();
			oCCPBDisplay.Enable();
			oDCFxCode.Enable();
			oDCFxDesc.Enable();
			oDCCodesGB.Enable();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oAServer" })]
	public virtual __Usual FillArray(params __Usual[] args)
	{
		__Usual oAServer = Arg(args, 0);
		string cCode = "";
		string cType = "";
		string cDescriptn = "";

		// The array is cleared first so rows from a previous group never remain.
		if (RT.IVarGet(__Usual.ToObject(oAServer), "RecCount") > 0)
		{
			RT.Send(oAServer, "Zap");
		}
		// The group code is padded to 10 characters to match the key width, so "ABC" is sought as
		// "ABC" followed by seven spaces.
		cCode = RT.PadR(oDCCodeSLE.Buffer, 10, " ");
		oIvComKsh.SetOrder("CODE");
		oIvGroups.SetOrder("GROUPS");
		oIvGroups.Seek(cCode, false, false);
		// The loop reads consecutive GROUPS rows in GROUPS order while their FGROUP still equals
		// the padded code.
		while (__Usual.__InexactEquals(oIvGroups.FIELDGET(SymbolTable._fgroup), cCode) && !oIvGroups.EoF)
		{
			cType = (string)oIvGroups.FIELDGET(SymbolTable._ftype);
			cDescriptn = (string)oIvGroups.FIELDGET(SymbolTable._fcode);
			RT.Send(oAServer, "Append");
			RT.Send(oAServer, "FIELDPUT", SymbolTable._btypedesc, App.XSayType(cType));  // TYPE
			RT.Send(oAServer, "FIELDPUT", SymbolTable._bcode, cDescriptn);           // CODE
			RT.Send(oAServer, "FIELDPUT", SymbolTable._bdesc, App.XSayDesc(cType, cDescriptn, oIvComKsh));   // DESCRIPTION
			RT.Send(oAServer, "FIELDPUT", SymbolTable._btype, cType);                // TYPE T
			RT.Send(oAServer, "FIELDPUT", SymbolTable._bchanged, " ");
			// The GROUPS record number is stored so PBSave can go back to this exact row. Rows
			// appended later have no number here, and PBSave treats a BREC of 0 as a row to
			// append.
			RT.Send(oAServer, "FIELDPUT", SymbolTable._brec, oIvGroups.RecNo);
			oIvGroups.Skip(1);
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual GridHide(params __Usual[] args)
	{
		// The array is emptied only when the grid is visible and holds rows.
		if ((bool)oDCbCodeGrid.IsVisible())
		{
			if (RT.IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "Reccount") > 0)
			{
				RT.Send(oDCbCodeGrid.Server, "Zap");
			}
		}
		oDCbCodeGrid.Refresh(true);
		oDCCodesGB.Hide();
		oDCbCodeGrid.Hide();
		cGlobalType = Core.Space(1);
		oDCGlobalTypeSLE.Buffer = Core.Space(0);
		oDCGlobalCodeSLE.Buffer = Core.Space(0);
		oDCGlobalDSLE.Buffer = Core.Space(0);
		oDCGlobalTypeSLE.Hide();
		oDCGlobalCodeSLE.Hide();
		oDCGlobalDSLE.Hide();
		oCCPBLineDelete.Hide();
		oCCPBLINEDONE.Hide();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual GridShow(params __Usual[] args)
	{
		oDCCodesGB.Show();
		oDCbCodeGrid.Show();
		oDCGlobalTypeSLE.Show();
		oDCGlobalCodeSLE.Show();
		oDCGlobalDSLE.Show();
		oCCPBLineDelete.Show();
		oCCPBLINEDONE.Show();
		oDCGlobalTypeSLE.SetFocus();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nLineType" })]
	public virtual __Usual LineSECTION1(params __Usual[] args)
	{
		__Usual nLineType = Arg(args, 0);

		// Line Delete is only useful when the grid has a row to act on.
		if (RT.IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "RecCount") > 0)
		{
			oCCPBLineDelete.Enable();
		}
		else
		{
			oCCPBLineDelete.Disable();
		}
		nNewOrEdit = (byte)nLineType;
		// An empty grid forces add mode, even when update mode was requested, because there is no
		// row to load.
		if (__Usual.__InexactEquals(nLineType, 0) || __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "RecCount"), 0))
		{
			oCCPBLINEDONE.Disable();
			oCCPBLINEDONE.Caption = "Add";
			nNewOrEdit = 0;
			oDCGlobalCodeSLE.Buffer = 0;
		}
		else
		{
			oCCPBLINEDONE.Caption = "Update";

			// Update mode copies the current grid row into the line fields so PBLineDONE can
			// compare against it.
			oDCGlobalTypeSLE.Buffer = RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._btypedesc);
			oDCGlobalCodeSLE.Buffer = RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bcode);
			oDCGlobalDSLE.Buffer = RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bdesc);
		}
		// In add mode, Add stays disabled until EditChange sees a code typed.
		if (__Usual.__InexactEquals(nLineType, 0))
		{
			oCCPBLINEDONE.Disable();
		}
		oDCGlobalCodeSLE.SetFocus();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PBCancel(params __Usual[] args)
	{
		// Cancel with no group code being edited closes the window. Otherwise the form returns to
		// the item-lookup state.
		if (RT.Empty(oDCCodeSLE.Buffer))
		{
			this.CloseWindow();
		}
		oDCItemCSLE.Buffer = Core.Space(0);
		this.GridHide();
		oDCCodeSLE.Buffer = Core.Space(0);
		oDCDescSLE.Buffer = Core.Space(0);
		oDCCodeSLE.Hide();
		oDCDescSLE.Hide();
		oDCItemCSLE.Show();
		oDCItemCSLE.SetFocus();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBDelete(params __Usual[] args)
	{
		bool lOk = false;
		string cKey = "";

		// The key is padded to the 10-character key width, as in FillArray.
		cKey = RT.PadR(oDCItemCSLE.CurrentText, 10, " ");

		if (App.YesNoBox("Are you sure you wish to delete this code?", "Confirm Deletion"))
		{
			oIvComKsh.SetOrder("GroupCode");
			if ((bool)oIvComKsh.Seek(cKey, false, false))
			{
				// The COM header row is locked, deleted, stamped and unlocked. lOk becomes true
				// only when this header was found.
				oIvComKsh.RecLock();
				oIvComKsh.Delete();
				oIvComKsh.XReplDT();
				oIvComKsh.RecUnLock();
				lOk = true;
			}

			oIvGroups.SetOrder("GROUPS");
			oIvGroups.Seek(cKey, false, false);

			// All GROUPS member rows of the group are deleted directly, without going through the
			// grid.
			while (__Usual.__InexactEquals(oIvGroups.FIELDGET(SymbolTable._fgroup), cKey) && !oIvGroups.EoF)
			{
				oIvGroups.RecLock();
				oIvGroups.Delete();
				oIvGroups.XReplDT();
				oIvGroups.RecUnLock();
				oIvGroups.Skip(1);
			}
		}
		// The form is reset whether or not the user confirmed.
		this.PBCancel();
		return lOk;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBEdit(params __Usual[] args)
	{
		lEdit = true;
		oCCPBNew.Disable();
		// The looked-up code and description are copied into the editable fields, which sit at the
		// same position (see PostInit).
		oDCCodeSLE.Buffer = oDCItemCSLE.CurrentText;
		oDCDescSLE.Buffer = oDCItemDSLE.CurrentText;
		oDCItemCSLE.Hide();
		oDCItemDSLE.Hide();
		oDCCodeSLE.Show();
		oDCDescSLE.Show();
		// This reverses the SetExStyle(2048, true) call made by PBNew.
		oDCCodeSLE.SetExStyle(2048, false);

		// The existing members are loaded before the grid is shown.
		this.FillArray(oDCbCodeGrid.Server);
		this.GridShow();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBLineDELETE(params __Usual[] args)
	{
		if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "RecCount"), 0))
		{
			return __Usual._NIL;
		}
		// The row is removed from the grid view but kept in the server and flagged "X". PBSave
		// later sees its DELETED flag and deletes the matching GROUPS row.
		oDCbCodeGrid.Disable();
		oDCbCodeGrid.Delete();
		RT.Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bchanged, "X");
		oDCbCodeGrid.Enable();
		this.LineSECTION1(0);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "lSaving" })]
	public virtual __Usual PBLineDONE(params __Usual[] args)
	{
		__Usual lSaving = Arg(args, 0);

		RT.Default(ref lSaving, false);

		// Only modes 0 and 1 are handled. A nNewOrEdit outside these values skips the update and
		// only resets the line editor.
		if (nNewOrEdit == 1 || nNewOrEdit == 0)
		{
			if (RT.Empty(oDCGlobalCodeSLE.Buffer))
			{
				App.MsgBox("Enter a Code", "No Code, Cannot Save");
				return false;
			}
			if (nNewOrEdit == 0)
			{
				RT.Send(oDCbCodeGrid.Server, "Append");
			}
			// In update mode the row is rewritten only when the type letter plus padded code
			// differs from the row's BTYPE plus BCODE. For example, "G" + "A1" padded to 10 is
			// compared with the stored "G" and "A1". If they match, the row is neither rewritten
			// nor flagged.
			if (nNewOrEdit == 0 ||
				__Usual.__InexactNotEquals((__Usual)(cGlobalType + RT.PadR(oDCGlobalCodeSLE.CurrentText, 10, " ")),
				RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._btype) + RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bcode)))
			{
				RT.Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._btypedesc, oDCGlobalTypeSLE.Buffer);    	// type
				RT.Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bcode, oDCGlobalCodeSLE.Buffer);  	// code
				RT.Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bdesc, oDCGlobalDSLE.Buffer);  		  	// description
				RT.Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._btype, cGlobalType);   	      	 		// type
				RT.Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bchanged, "X");
			}
			oDCbCodeGrid.Refresh(true);
		}
		// When lSaving is true, the line editor is not reset to add mode.
		if (!(bool)lSaving)
		{
			this.LineSECTION1(0);
		}
		// Returns false only when the code is empty.
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBNew(params __Usual[] args)
	{
		// With lEdit false, PBSave refuses a code that already exists in COM.
		lEdit = false;
		oCCPBEdit.Disable();
		// Each step writes a label to the help text before running, so the last label shown marks
		// how far the method got.
		oDCFxHelp.Buffer = "ItemC CurrentText";
		oDCItemCSLE.CurrentText = Core.Space(0);
		oDCFxHelp.Buffer = "ItemC Hide";
		oDCItemCSLE.Hide();
		oDCFxHelp.Buffer = "ItemD Hide";
		oDCItemDSLE.Hide();
		oDCFxHelp.Buffer = "Code Show";
		oDCCodeSLE.Show();
		oDCFxHelp.Buffer = "Desc Show";
		oDCDescSLE.Show();
		oDCFxHelp.Buffer = "Code Setfocus";
		oDCCodeSLE.SetFocus();
		oDCCodeSLE.SetExStyle(2048, true);
		this.GridShow();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PBSave(params __Usual[] args)
	{
		int nRec;
		string cDescriptn = "";
		string cType = "";
		// The COM header is found by the padded code. If it is missing, a new "T" row is appended.
		// If it exists, the row is reused only in edit mode; a new code that matches an existing
		// one is rejected with nothing written.
		oIvComKsh.SetOrder("GroupCode");
		if (!(bool)oIvComKsh.Seek(RT.PadR(oDCCodeSLE.CurrentText, 10, " "), false, false))
		{
			oIvComKsh.LockAppend();
			oIvComKsh.FIELDPUT(SymbolTable._ftype, "T");  // Te Type
			oIvComKsh.FIELDPUT(SymbolTable._fcode, oDCCodeSLE.CurrentText); // The code
			oIvComKsh.XReplQ();
		}
		else if (!lEdit)
		{
			App.MsgBox("This code already exists (" + Core.RTrim((string)oDCCodeSLE.CurrentText) + ").", Core.RTrim((string)oDCCodeSLE.CurrentText) + " already exists");
			return false;
		}
		else
		{
			oIvComKsh.RecLock();
		}

		// The description is written for both new and existing headers. The row is then stamped
		// and unlocked with a commit.
		oIvComKsh.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.CurrentText); // The desc
		oIvComKsh.XReplDT();
		oIvComKsh.RecUnLockCommit();
		// The Group
		oDCbCodeGrid.SetDeleted(false);
		oDCbCodeGrid.GoTop();
		// Every grid row is walked, but only rows flagged "X" touch GROUPS. A BREC of 0 appends a
		// new member row under this group, and any other value goes to that stored record.
		while (!(bool)RT.IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "Eof"))
		{
			nRec = (int)RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._brec);
			cType = (string)RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._btype);
			cDescriptn = (string)RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bcode);
			if (__Usual.__InexactEquals(RT.Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bchanged), "X"))
			{
				// The Detail
				if (nRec == 0)
				{
					oIvGroups.LockAppend();
					oIvGroups.FIELDPUT(SymbolTable._fgroup, oDCCodeSLE.CurrentText); // The group
					oIvGroups.XReplQ();
				}
				else
				{
					oIvGroups.GoTo(nRec);
					oIvGroups.RecLock();
				}
				// Rows removed by PBLineDELETE are still walked here, and their DELETED flag
				// deletes the matching GROUPS row instead of rewriting it.
				if ((bool)RT.IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "DELETED"))
				{
					oIvGroups.Delete();
				}
				else
				{
					oIvGroups.FIELDPUT(SymbolTable._ftype, cType); // The type
					oIvGroups.FIELDPUT(SymbolTable._fcode, cDescriptn); // The code
				}

				oIvGroups.XReplDT();
				oIvGroups.RecUnLock();
			}

			RT.Send(oDCbCodeGrid.Server, "Skip", 1);
		}
		oDCbCodeGrid.SetDeleted(false);

		// After saving, the form returns to the lookup state, which also clears the grid.
		this.PBCancel();
		return true;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		oDCItemCSLE.DescControl = new __Usual(oDCItemDSLE);
		oDCItemCSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCItemDSLE.ParentFx = new __Usual(oDCFxHelp);
		//
		// GROUP Code Line
		oDCCodeSLE.Origin = oDCItemCSLE.Origin;
		oDCDescSLE.Origin = oDCItemDSLE.Origin;
		oDCCodeSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCDescSLE.ParentFx = new __Usual(oDCFxHelp);
		//
		// GROUP Code Details
		oDCGlobalCodeSLE.DescControl = new __Usual(oDCGlobalDSLE);
		// The type field cycles through the array with arrow keys rather than free typing. The
		// first entry is blank, and the 7-character limit fits the longest names and the BTYPEDESC
		// column.
		oDCGlobalTypeSLE.OverWrite = 2;
		oDCGlobalTypeSLE.TextLimit = 7;
		oDCGlobalTypeSLE.TheArray = new __Array(new __Usual[] { Core.Space(0), "Contact", "Expense", "List", "Receipt", "Worker" });
		oDCGlobalTypeSLE.ParentMs = "Use the Up/Down arrow keys to select , leave blank or enter " +
			"\"" + "Contact" + "\"" + ", " + "\"" + "Expense" + "\"" + ", " + "\"" + "List" + "\"" + ", " + "\"" + "Receipt" + "\"" + " or " + "\"" + "Worker" + "\"";
		oDCGlobalTypeSLE.Editable = false;
		oDCGlobalTypeSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCGlobalCodeSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCGlobalDSLE.ParentFx = new __Usual(oDCFxHelp);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		// lStartPrn blocks a second print run while one is in progress.
		if (lStartPrn)
		{
			return false;
		}
		nReportNo = 167;
		lStartPrn = true;
		this.EnableDisableControls(0);
		oCCPBDisplay.Disable();
		oCCPBDelete.Disable();
		// The print window receives both open files and the help text through InitValues and is
		// destroyed after printing.
		oPrintWindow = new GroupCodePrint(new __Usual(this), "Group Codes", sOutDevice, nReportNo);
		if ((bool)RT.Send(new __Usual(oPrintWindow), "IsValid"))
		{
			RT.Send(new __Usual(oPrintWindow), "InitValues", new __Usual(oIvComKsh), new __Usual(oIvGroups), new __Usual(oDCFxHelp));
			RT.Send(new __Usual(oPrintWindow), "StartPrinting", true);
			RT.Send(new __Usual(oPrintWindow), "Destroy");
		}
		else
		{
			App.XNotValidPrinterObject((string)this.Caption);
		}
		// The flag is cleared and the controls re-enabled even when the printer object was
		// invalid. The method returns true either way.
		lStartPrn = false;
		this.EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		oDCCodeSLE.Hide();
		oDCDescSLE.Hide();
		oDCItemCSLE.Show();
		oDCItemDSLE.Show();
		//
		oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
		oIvGroups = new XUseFile("GROUPS", "GROUPS", true, false, 7);
		this.BuildGrid();
		oDCItemCSLE.SetFocus();
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// The null checks cover a window closed before XPreShow opened the files.
		if (oIvComKsh != null)
		{
			oIvComKsh.Close();
		}
		if (oIvGroups != null)
		{
			oIvGroups.Close();
		}
		return __Usual._NIL;
	}
}
