/*
 * A dialog for choosing codes: the left grid lists codes from a shared code table for five type
 * letters, and the right grid holds the chosen codes, which are handed back to the owning window.
 * PostInit builds both grids with the same four-field layout. XPreShow then loads the owner's
 * current code grid into the right grid and resets the row counter, which RecordDelete keeps in
 * step with the title. SaveEdits walks the right grid and passes its rows to the owner through
 * SetCodeList. CaptionClick toggles a sort order on a clicked column, and RowSelect selects every
 * row sharing the current code.
 */
#pragma warning disable 1591

using System;
using Usual = XSharp.__Usual;
using XArray = XSharp.__Array;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class CodeSelectDiag : XDialogWindow
{
	/// <summary>
	/// Selectors passed to the server's OrderInfo in CaptionClick: one returns an order's key
	/// expression, one its direction, and one the number of orders.
	/// </summary>
	private const int OrderInfoExpression = 2;
	private const int OrderInfoDirection = 22;
	private const int OrderInfoCount = 44;

	protected XCheckBox oDCSameCodeCBX;
	protected solreTor.bBrowser.bBrowser oDCbCodeGrid;
	protected solreTor.bBrowser.bBrowser oDCbSelected;
	protected XPushButton oCCPBSave;
	protected VO.PushButton oCCPBCancel;
	protected XHelpText helpText;
	/// <summary>
	/// Header arrays hold one entry per field; data arrays hold one four-element row per code:
	/// type, type description, code and description.
	/// </summary>
	private XArray aIHeader;
	private XArray aBHeader;
	private XArray aIData;
	private XArray aBData;
	/// <summary>
	/// Reset to true in XPreShow each time the dialog is shown.
	/// </summary>
	private bool lSameCode;
	/// <summary>
	/// Count of rows in the selected grid, set by XPreShow and decremented by RecordDelete; it only
	/// feeds the grid title.
	/// </summary>
	private int nRowCount;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public virtual Usual CaptionClick(params Usual[] args)
	{
		Usual oEvent = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
		Usual oTempControl;
		string cTempOrder = "";
		uint nTempCount;
		uint nOrderCount;
		bool lTempAscend;
		XArray aColumns;
		uint nColumnCount;
		// Builds the key expression for the clicked column, e.g. a column on field BCODE gives
		// Server:FieldGet("BCODE"). The same text is both searched for among existing orders and
		// used to create a new one.
		cTempOrder = (string)((Usual)"Server:FieldGet(\"" + RT.IVarGet(Usual.ToObject(RT.IVarGet(Usual.ToObject(oEvent), "Column")), "FieldName") + (Usual)"\")");
		oTempControl = RT.IVarGet(Usual.ToObject(RT.IVarGet(Usual.ToObject(oEvent), "CONTROL")), "Server");
		nOrderCount = (uint)RT.Send(oTempControl, "OrderInfo", (Usual)OrderInfoCount);
		// Linear search over the existing orders; if nothing matches, nTempCount ends at
		// nOrderCount + 1, which the test below relies on.
		for (nTempCount = 1; nTempCount <= nOrderCount; nTempCount++)
		{
			if ((Usual)cTempOrder == RT.Send(oTempControl, "OrderInfo", (Usual)OrderInfoExpression, Usual._NIL, (Usual)nTempCount))
			{
				break;
			}
		}
		if (nTempCount <= nOrderCount)
		{
			// A matching order is flipped: its direction is read and negated, the order is cleared
			// and recreated with the opposite direction, and order number nOrderCount is then
			// selected.
			lTempAscend = !(bool)RT.Send(oTempControl, "OrderInfo", (Usual)OrderInfoDirection, Usual._NIL, (Usual)nTempCount);
			RT.Send(oTempControl, "ClearOrder", (Usual)nTempCount);
			RT.Send(oTempControl, "CreateOrder", (Usual)cTempOrder, Usual._NIL, Usual._NIL, (Usual)lTempAscend);
			RT.Send(oTempControl, "SetOrder", (Usual)nOrderCount);
		}
		else
		{
			// A column with no order yet gets a new order with lTempAscend false; SetOrder is
			// skipped when the server had no orders before.
			lTempAscend = false;
			RT.Send(oTempControl, "CreateOrder", (Usual)cTempOrder, Usual._NIL, Usual._NIL, (Usual)lTempAscend);
			if (nOrderCount != 0)
			{
				RT.Send(oTempControl, "SetOrder", (Usual)(nOrderCount + 1));
			}
		}
		// Marks the captions: the clicked column gets "6" when the new order ascends and "5" when
		// it descends, and every other column gets an empty value. Field names are compared
		// inexactly.
		aColumns = (XArray)RT.IVarGet(Usual.ToObject(RT.IVarGet(Usual.ToObject(oEvent), "CONTROL")), "ColumnList");
		nColumnCount = RT.ALen(aColumns);
		for (nTempCount = 1; nTempCount <= nColumnCount; nTempCount++)
		{
			Usual oColumn = aColumns[(int)nTempCount - 1];
			Usual oCaptionValue = ((XSharp.IIndexer)Usual.ToObject(RT.IVarGet(Usual.ToObject(RT.IVarGet(Usual.ToObject(oColumn), "CAPTION")), "ValueList")))[1];
			if (Usual.__InexactNotEquals(RT.IVarGet(Usual.ToObject(oColumn), "FieldName"), RT.IVarGet(Usual.ToObject(RT.IVarGet(Usual.ToObject(oEvent), "Column")), "FieldName")))
			{
				RT.IVarPut(Usual.ToObject(oCaptionValue), "Value", (Usual)"");
			}
			else if (lTempAscend)
			{
				RT.IVarPut(Usual.ToObject(oCaptionValue), "Value", (Usual)"6");
			}
			else
			{
				RT.IVarPut(Usual.ToObject(oCaptionValue), "Value", (Usual)"5");
			}
		}
		// Only the caption area is redrawn, not the data rows.
		RT.Send(RT.IVarGet(Usual.ToObject(oEvent), "CONTROL"), "Redraw", (Usual)FormFieldSymbols._caption);
		return (Usual)true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "iColumn", "iRow" })]
	public virtual Usual CheckDragColor(params Usual[] args)
	{
		bool lAnswer = false;
		XArray aTempData;
		// Reads the selected grid's drag record list, defaulting to an empty array. The answer is
		// true only when the selected server's current RECNO appears in that list.
		aTempData = (XArray)oDCbSelected.PropertyGet((Usual)FormFieldSymbols._dragrecordlist, (Usual)new XArray(new Usual[0]));
		if (!RT.Empty((Usual)aTempData))
		{
			if (RT.AScan(aTempData, RT.IVarGet(Usual.ToObject(((VO.Control)oDCbSelected).Server), "RECNO")) != 0)
			{
				lAnswer = true;
			}
		}
		return (Usual)lAnswer;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oServer", "iRecTo" })]
	public virtual Usual DoRecordMove(params Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		Usual oServer = nArgs >= 1 ? args[0] : Usual._NIL;
		Usual iRecTo = nArgs >= 2 ? args[1] : Usual._NIL;
		bool lAnswer = false;
		XArray aTemp;
		// The current record is copied before it is deleted, then appended at iRecTo and refilled
		// from the copy. The result is true only when both DELETE and Append succeed.
		aTemp = (XArray)RT.Send(oServer, "RecordGet");
		if ((bool)RT.Send(oServer, "DELETE", (Usual)true))
		{
			if ((bool)RT.Send(oServer, "Append", iRecTo))
			{
				RT.Send(oServer, "RecordPut", (Usual)aTemp);
				RT.Send(oServer, "Commit");
				lAnswer = true;
			}
		}
		return (Usual)lAnswer;
	}

	/// <summary>
	/// Appends to aBData, so aBData must already be an array; PostInit creates it before the calls.
	/// </summary>
	public virtual Usual FillCodes(string cType)
	{
		((VO.DbServer)ZipCodes.Functions.GLOoIVCODES0).SetOrder((Usual)"DESC");
		((VO.DataServer)ZipCodes.Functions.GLOoIVCODES0).Seek((Usual)cType, (Usual)false, (Usual)false);
		// Seeks cType on the DESC order, then appends rows until the type field stops matching or
		// end of file. Code and description are right-trimmed, and the type description comes from
		// XSayType.
		while (Usual.__InexactEquals(((VO.DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET((Usual)FormFieldSymbols._ftype), cType) && !(bool)((VO.DataServer)ZipCodes.Functions.GLOoIVCODES0).EoF)
		{
			RT.AAdd(aBData, (Usual)new XArray(new Usual[] {
				(Usual)cType,
				(Usual)ZipCodes.Functions.XSayType(cType),
				(Usual)Core.RTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET((Usual)FormFieldSymbols._fcode)),
				(Usual)Core.RTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET((Usual)FormFieldSymbols._fdesc)) }));
			((VO.DataServer)ZipCodes.Functions.GLOoIVCODES0).Skip((Usual)1);
		}
		return Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override Usual PBCancel(params Usual[] args)
	{
		// Re-enables the owner's controls with argument 1 before the base cancel runs.
		RT.Send(new Usual((object)oParentWD), "EnableDisableControls", (Usual)1);
		base.PBCancel();
		return Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override Usual PostInit(params Usual[] args)
	{
		// Changes the pointer on the window two levels above the owner; XPreShow sets it to
		// another pointer at its end.
		RT.IVarPut(Usual.ToObject(RT.IVarGet(Usual.ToObject(RT.IVarGet(oParentWD, "ParentWd")), "ParentWd")), "Pointer", new Usual((object)new VO.Pointer((Usual)5)));
		aBHeader = new XArray(new Usual[0]);
		// Each header entry gives field name, type "C", length, decimals and caption; the lengths
		// are 1, 7, 10 and 60.
		RT.AAdd(aBHeader, (Usual)new XArray(new Usual[] { (Usual)"BTYPE", (Usual)"C", (Usual)1, (Usual)0, (Usual)"Tip " }));
		RT.AAdd(aBHeader, (Usual)new XArray(new Usual[] { (Usual)"BTYPEDESC", (Usual)"C", (Usual)7, (Usual)0, (Usual)"Type" }));
		RT.AAdd(aBHeader, (Usual)new XArray(new Usual[] { (Usual)"BCODE", (Usual)"C", (Usual)10, (Usual)0, (Usual)"Code" }));
		RT.AAdd(aBHeader, (Usual)new XArray(new Usual[] { (Usual)"BDESC", (Usual)"C", (Usual)60, (Usual)0, (Usual)"Description" }));
		aBData = new XArray(new Usual[0]);
		// The call order fixes the row order in the left grid: all C codes first, then E, V, W and
		// G.
		this.FillCodes("C");
		this.FillCodes("E");
		this.FillCodes("V");
		this.FillCodes("W");
		this.FillCodes("G");
		ZipCodes.Functions.XBuildGrid(oDCbCodeGrid, aBHeader, aBData);
		oDCbCodeGrid.DragDropMode = 5u;
		((VO.Control)oDCbCodeGrid).OwnerAlignment = (Usual)12672;
		oDCbCodeGrid.Title = (Usual)"Codes to Select -->>";
		oDCbCodeGrid.TitleView.Foreground = new VO.Color((Usual)4);
		oDCbCodeGrid.TitleView.Background = new solreTor.bBrowser.bBrush(new Usual((object)new VO.Color((Usual)7)));
		oDCbCodeGrid.TitleView.Options = 4u;
		oDCbCodeGrid.Editable = false;
		oDCbCodeGrid.CurrentMode = FormFieldSymbols._line;
		oDCbCodeGrid.SelectionMode = FormFieldSymbols._multiple;
		// Only the visible column is removed; the BTYPE field remains in the data and SaveEdits
		// still reads it.
		oDCbCodeGrid.RemoveColumn((Usual)"BTYPE", false);
		solreTor.bBrowser.bKeyCommand oXCMD;
		solreTor.bBrowser.bDataColumn oScrBrowser;
		for (int nI = 1; nI <= oDCbCodeGrid.ColumnCount; nI++)
		{
			oScrBrowser = (solreTor.bBrowser.bDataColumn)oDCbCodeGrid.GetColumn((Usual)nI);
			oScrBrowser.Editable = false;
		}
		// The key command routes to RecordDelete on this window. The left grid gets one too, but
		// RecordDelete always acts on the selected grid's server.
		oXCMD = new solreTor.bBrowser.bKeyCommand((Usual)46, Usual._NIL, (Usual)true, Usual._NIL, Usual._NIL, new Usual((object)this), (Usual)FormFieldSymbols._recorddelete);
		((solreTor.bBrowser.bItemList)oDCbCodeGrid.KeyCommand).Add(new Usual((object)oXCMD));
		// The right grid uses a copy of the left header, so the two layouts match without sharing
		// one array.
		aIHeader = RT.AClone(aBHeader);
		aIData = new XArray(new Usual[0]);
		ZipCodes.Functions.XBuildGrid(oDCbSelected, aIHeader, aIData);
		oDCbSelected.Title = (Usual)" -->> Selected Codes";
		oDCbSelected.TitleView.Foreground = new VO.Color((Usual)4);
		oDCbSelected.TitleView.Background = new solreTor.bBrowser.bBrush(new Usual((object)new VO.Color((Usual)7)));
		oDCbSelected.TitleView.Options = 4u;
		oDCbSelected.Editable = false;
		oDCbSelected.CurrentMode = FormFieldSymbols._line;
		oDCbSelected.SelectionMode = FormFieldSymbols._multiple;
		oDCbSelected.DragDropMode = 3u;
		oDCbSelected.RemoveColumn((Usual)"BTYPE", false);
		oXCMD = new solreTor.bBrowser.bKeyCommand((Usual)46, Usual._NIL, (Usual)true, Usual._NIL, Usual._NIL, new Usual((object)this), (Usual)FormFieldSymbols._recorddelete);
		((solreTor.bBrowser.bItemList)oDCbSelected.KeyCommand).Add(new Usual((object)oXCMD));
		oDCbSelected.ToolTipMode = FormFieldSymbols._control;
		((VO.Control)oDCbSelected).ToolTipText = (Usual)"Hit <Ctrl><Del> to DELETE a record.";
		ZipCodes.Functions.XMaxFitLen(oDCbCodeGrid, "BTYPEDESC,BCODE,BDESC");
		ZipCodes.Functions.XMaxFitLen(oDCbSelected, "BTYPEDESC,BCODE,BDESC");
		// Compound values are set only when the global GLOlISXSHARP flag is false.
		if (!ZipCodes.Functions.GLOlISXSHARP)
		{
			ZipCodes.Functions.XSetCompoundValue(oDCbCodeGrid);
			ZipCodes.Functions.XSetCompoundValue(oDCbSelected);
		}
		return Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual Usual RecordDelete(params Usual[] args)
	{
		// Deletion is offered only when the selected server is in use and holds records, and only
		// after the user confirms.
		if (RT.IVarGet(Usual.ToObject(((VO.Control)oDCbSelected).Server), "RecCount") > (Usual)0 && (bool)RT.IVarGet(Usual.ToObject(((VO.Control)oDCbSelected).Server), "Used"))
		{
			if (ZipCodes.Functions.YesNoBox((Usual)"Are you sure you wish to delete this record?", (Usual)"Confirm Deletion"))
			{
				RT.Send(((VO.Control)oDCbSelected).Server, "DELETE");
				// Keeps the title count in step, e.g. four rows become " -->> Selected Codes (3)".
				nRowCount--;
				oDCbSelected.Title = (Usual)(" -->> Selected Codes (" + Core.LTrim(RT.Str2((XSharp.__Float)nRowCount, 4u)) + ")");
				oDCbSelected.Refresh();
			}
		}
		return Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public virtual Usual RowSelect(params Usual[] args)
	{
		string cSearchCode = "";
		string cAddString = "";
		// Works only while the same-code option is on. It reads the code of the current left-grid
		// row and selects every aBData row whose code (element index 2) matches inexactly.
		if (lSameCode)
		{
			solreTor.bServer.bArrayServer oTempControl;
			XArray aTempL;
			// nRowcount is a local holding the length of aBData, distinct from the field
			// nRowCount.
			uint nRow, nRowcount;
			oTempControl = (solreTor.bServer.bArrayServer)Usual.ToObject(((VO.Control)oDCbCodeGrid).Server);
			aTempL = new XArray(new Usual[0]);
			nRowcount = RT.ALen(aBData);
			cSearchCode = (string)((VO.DataServer)oTempControl).FIELDGET((Usual)FormFieldSymbols._bcode);
			cAddString = Core.Space(0);
			// Notification is suspended while many rows are selected, so the grid updates once at
			// Refresh and ResetNotification.
			oDCbCodeGrid.SuspendNotification();
			for (nRow = 1; nRow <= nRowcount; nRow++)
			{
				if (Usual.__InexactEquals(aBData[(int)nRow - 1, 2], cSearchCode))
				{
					cAddString += RT.Empty((Usual)cAddString) ? Core.LTrim(RT.Str2((XSharp.__Float)nRow, 5u)) : ", " + Core.LTrim(RT.Str2((XSharp.__Float)nRow, 5u));
					// For each match the help text gets the row number and the converted result of
					// SelectionSet, e.g. "Record Selection: 3 …, 7 …".
					cAddString = cAddString + Core.Space(1) + ZipCodes.Functions.XLtoC((bool)oDCbCodeGrid.SelectionSet((Usual)FormFieldSymbols._single, (Usual)1, Usual._NIL, (Usual)nRow));
					RT.AAdd(aTempL, (Usual)nRow);
				}
			}
			((VO.Control)helpText).TextValue = (Usual)("Record Selection: " + cAddString);
			oDCbCodeGrid.Refresh();
			oDCbCodeGrid.ResetNotification();
		}
		return (Usual)0;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override Usual SaveEdits(params Usual[] args)
	{
		XArray aTempEdits = new XArray(new Usual[0]);
		// Walks the selected server from top to end of file and collects all four fields per row,
		// including the hidden BTYPE, in header order.
		RT.Send(((VO.Control)oDCbSelected).Server, "GoTop");
		while (!(bool)RT.IVarGet(Usual.ToObject(((VO.Control)oDCbSelected).Server), "eof"))
		{
			RT.AAdd(aTempEdits, (Usual)new XArray(new Usual[] {
				RT.Send(((VO.Control)oDCbSelected).Server, "FIELDGET", (Usual)FormFieldSymbols._btype),
				RT.Send(((VO.Control)oDCbSelected).Server, "FIELDGET", (Usual)FormFieldSymbols._btypedesc),
				RT.Send(((VO.Control)oDCbSelected).Server, "FIELDGET", (Usual)FormFieldSymbols._bcode),
				RT.Send(((VO.Control)oDCbSelected).Server, "FIELDGET", (Usual)FormFieldSymbols._bdesc) }));
			RT.Send(((VO.Control)oDCbSelected).Server, "Skip", (Usual)1);
		}
		// The owner receives the collected rows as one array through SetCodeList.
		RT.Send(new Usual((object)oParentWD), "SetCodeList", (Usual)aTempEdits);
		return (Usual)true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override Usual SetFocus(params Usual[] args)
	{
		// Puts a short hint in the owner's help buffer before focusing.
		RT.IVarPut(Usual.ToObject(RT.IVarGet(oParentWD, "FxHelp")), "Buffer", (Usual)"Drag and Drop");
		base.SetFocus();
		return Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override Usual XPreShow(params Usual[] args)
	{
		XArray aOldCodes;
		// The counter is reset and the selected server zapped before reloading, so repeated
		// showings never pile up rows.
		nRowCount = 0;
		aOldCodes = (XArray)RT.IVarGet(Usual.ToObject(RT.IVarGet(Usual.ToObject(RT.IVarGet(oParentWD, "CodeGrid")), "Server")), "Data");
		RT.Send(((VO.Control)oDCbSelected).Server, "Zap");
		uint dwRow;
		uint dwCol;
		uint dwCounter;
		dwCounter = RT.ALen(aOldCodes);
		if (dwCounter > 0)
		{
			for (dwRow = 1; dwRow <= dwCounter; dwRow++)
			{
				RT.Send(((VO.Control)oDCbSelected).Server, "Append");
				for (dwCol = 1; dwCol <= 4; dwCol++)
				{
					// Copies the first four columns of each owner row by position, so the owner's
					// data must use the same column order: type, type description, code and
					// description.
					RT.Send(((VO.Control)oDCbSelected).Server, "FIELDPUT", (Usual)dwCol, aOldCodes[(int)dwRow - 1, (int)dwCol - 1]);
				}
			}
			nRowCount = (int)dwCounter;
			// The title is updated only when rows were loaded; with none, it keeps the text it
			// already had.
			oDCbSelected.Title = (Usual)(" -->> Selected Codes (" + Core.LTrim(RT.Str2((XSharp.__Float)nRowCount, 4u)) + ")");
		}
		oDCbSelected.Refresh();
		((XFixedText)helpText).Buffer = (Usual)"Hold down the mouse button and drag from left to right.  Hit <Ctrl><Del> to delete lines from the Selected list.";
		((VO.CheckBox)oDCSameCodeCBX).Checked = (Usual)true;
		// The same-code option is turned on at every showing, both on the checkbox and in the
		// field RowSelect reads.
		lSameCode = true;
		RT.IVarPut(Usual.ToObject(RT.IVarGet(Usual.ToObject(RT.IVarGet(oParentWD, "ParentWd")), "ParentWd")), "Pointer", new Usual((object)new VO.Pointer((Usual)6)));
		return (Usual)true;
	}
}
