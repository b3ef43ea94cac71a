/*
 * Shows a tab page where the user keeps a list of banks in a grid and adds, edits or deletes its
 * rows through a vendor code field, a description field and two buttons. BuildGrid loads the rows
 * into an in-memory array server with three columns. LineSECTION1 sets the shared nNewOrEdit mode
 * and fills or clears the entry fields. PBLineDONE reads that mode to decide whether to append a
 * row or overwrite the current one. Deleting, showing the page and finishing a line all return the
 * page to add mode through LineSECTION1(0).
 */
using XSharp;
using static XSharp.RT.Functions;

public partial class TabForm7 : XTabPage
{
	protected XVendorSLE oDCVendorSLE;
	protected XLookupCtrl oDCVenDescSLE;
	protected XPushButtonBold oCCPBLineDelete;
	protected XPushButton oCCPBLINEDONE;
	protected XFixedText10Bold oDCInstructionsFx;
	protected solreTor.bBrowser.bBrowser oDCbForm7;
	protected XFixedTextBold oDCBanksFx;

	/// <summary>
	/// Set by LineSECTION1 and read by PBLineDONE. A value of 0 appends a row on save, and 1
	/// overwrites the current row. For any other value, PBLineDONE writes nothing.
	/// </summary>
	private byte nNewOrEdit;

	#region Defines
	public virtual __Usual bForm7 	// oDCbForm7
	{
		get { return new __Usual(new __Usual((object)oDCbForm7)); }
	}
	public virtual __Usual VenDescSLE 	// oDCVenDescSLE
	{
		get { return new __Usual(new __Usual((object)oDCVenDescSLE)); }
	}
	public virtual __Usual VendorSLE 	// oDCVendorSLE
	{
		get { return new __Usual(new __Usual((object)oDCVendorSLE)); }
	}
	#endregion

	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		__Usual aBankArr = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Array aDataArray;
		__Array aStructure;

		// The cast expects an array of rows that match the three-column structure built below.
		aDataArray = (__Array)aBankArr;
		aStructure = new __Array(new __Usual[0]);

		oDCbForm7.OwnerAlignment = 3456;

		AAdd(aStructure, new __Array(new __Usual[] { "BANO", "N", 7, 0, "Vendor Account" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BNAME", "C", 50, 0, "Bank Name" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "Changed" }));

		ZipCodes.Functions.XInitBrowser(oDCbForm7, new solreTor.bServer.bArrayServer(aStructure, aDataArray), "MENU", 10, false);

		// BCHANGED stays in the server as a flag that PBLineDONE sets, but it is hidden from the
		// grid.
		oDCbForm7.RemoveColumn("BCHANGED", false);
		ZipCodes.Functions.XMaxFitLen(oDCbForm7, "BANO/BNAME");
		return __Usual._NIL;
	}

	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		this.LineSECTION1(1);
		return __Usual._NIL;
	}

	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		base.EditChange(oControlEvent);
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		// The Add or Update button stays disabled until a vendor code has been typed.
		if (Empty(oDCVendorSLE.CurrentText))
		{
			oCCPBLINEDONE.Disable();
		}
		else
		{
			oCCPBLINEDONE.Enable();
		}
		return __Usual._NIL;
	}

	public virtual __Usual LineSECTION1(params __Usual[] args)
	{
		__Usual nLineType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		nNewOrEdit = (byte)nLineType;
		// Delete can only be used when the server holds at least one row.
		if (IVarGet(__Usual.ToObject(oDCbForm7.Server), "RecCount") > 0)
		{
			oCCPBLineDelete.Enable();
		}
		else
		{
			oCCPBLineDelete.Disable();
		}
		nNewOrEdit = (byte)nLineType;
		// An edit request on an empty grid falls back to add mode. For example, when
		// CellDoubleClick passes 1 with RecCount 0, the mode ends as 0 and the caption reads
		// "Add".
		if (nNewOrEdit == 0 || IVarGet(__Usual.ToObject(oDCbForm7.Server), "RecCount") == 0)
		{
			oCCPBLINEDONE.Disable();
			oCCPBLINEDONE.Caption = "Add";
			nNewOrEdit = 0;
			oDCVendorSLE.Buffer = 0;
		}
		else
		{
			oCCPBLINEDONE.Caption = "Update";
			// Edit mode copies the browser's current row into the two entry fields.
			oDCVendorSLE.Buffer = Send(oDCbForm7.Server, "FieldGet", FormSymbols._bano);
			oDCVenDescSLE.Buffer = Send(oDCbForm7.Server, "FieldGet", FormSymbols._bname);
		}
		if (nNewOrEdit == 2)  // delete mode
		{
			oCCPBLINEDONE.Disable();
		}
		oDCVendorSLE.SetFocus();
		return __Usual._NIL;
	}

	public virtual __Usual PBLineDELETE(params __Usual[] args)
	{
		if (IVarGet(__Usual.ToObject(oDCbForm7.Server), "RecCount") == 0)
		{
			return __Usual._NIL;
		}
		oDCbForm7.Disable();
		oDCbForm7.Delete();
		oDCbForm7.Enable();
		// After deletion the page returns to add mode with the code field cleared.
		this.LineSECTION1(0);
		return __Usual._NIL;
	}

	public virtual __Usual PBLineDONE(params __Usual[] args)
	{
		__Usual lSaving = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		Default(ref lSaving, false);
		if (nNewOrEdit == 1 || nNewOrEdit == 0)
		{

			if (Empty(oDCVendorSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox("Enter a Vendor Code", "No Vendor Code, Cannot Save");
				// Returns false and leaves the server unchanged.
				return false;
			}

			if (nNewOrEdit == 0)
			{
				// In add mode this new row receives the FieldPut calls below. In edit mode they
				// overwrite the row the browser is on.
				Send(oDCbForm7.Server, "Append");
			}

			Send(oDCbForm7.Server, "FieldPut", FormSymbols._bano, oDCVendorSLE.Buffer);
			Send(oDCbForm7.Server, "FieldPut", FormSymbols._bname, oDCVenDescSLE.Buffer);
			// Marks the row as added or edited.
			Send(oDCbForm7.Server, "FieldPut", FormSymbols._bchanged, "X");

		}
		// When lSaving is true, the entry fields keep their contents and mode. Otherwise they
		// reset for a new entry.
		if (!(bool)lSaving)
		{
			this.LineSECTION1(0);
		}

		return true;
	}

	public override __Usual PostInit(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual oWindow = count >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = count >= 2 ? args[1] : __Usual._NIL;
		__Usual oServer = count >= 3 ? args[2] : __Usual._NIL;
		__Usual uExtra = count >= 4 ? args[3] : __Usual._NIL;
		base.PostInit(oWindow, iCtlID, oServer, uExtra);
		oDCVendorSLE.DescCtrl = new __Usual((object)this.oDCVenDescSLE);
		oDCVendorSLE.ClientNo = 0;
		oDCInstructionsFx.Buffer = "List all banks or other depositories " +
		"in which the committee deposits funds, " +
		"holds accounts, " +
		"rents safety deposit boxes or maintains funds.";
		return __Usual._NIL;
	}

	public virtual __Usual XPostShow(params __Usual[] args)
	{
		// Each time the page is shown, it starts in add mode.
		this.LineSECTION1(0);
		return __Usual._NIL;
	}
}
