/*
 * Runs one tab page of default settings: ledger accounts, categories, itemization thresholds,
 * election and budget periods, a closing date and a grid of up to ten reimbursement expense codes.
 * PostInit pairs each code entry with its description control, sets help text, binds a grid key to
 * record deletion and starts the grid's entry line in add mode. BuildGrid loads the grid from an
 * array through a bArrayServer. CellDoubleClick, the focus and edit-change handlers and PBLineDONE
 * share nNewOrEdit and cRExpCode to switch the entry line between adding a row and updating one.
 * PBLineDONE validates the code, writes it to the grid's server and marks the row changed.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using XSharp;
using VO;
using solreTor.bBrowser;
using solreTor.bServer;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
#pragma warning disable RS0016
public partial class TabAcct : XTabPage
{

    // Class Data
	protected XGLCheckSLE oDCCheckingSLE;
	protected XDescControl oDCCheckingDSLE;
	protected XGLAcctSLE oDCRevenueSLE;
	protected XDescControl oDCRevenueDSLE;
	protected XGLAcctSLE oDCExpenseSLE;
	protected XDescControl oDCExpenseDSLE;
	protected XGLAcctSLE oDCLoansSLE;
	protected XDescControl oDCLoansDSLE;
	protected XGLAcctSLE oDCInterestSLE;
	protected XDescControl oDCInterestDSLE;
	protected XGroupBox oDCGroupBox1;
	protected XCategorySLE oDCCatCSLE;
	protected XDescControl oDCCatCDSLE;
	protected XNumberSLE oDCContItemizeSLE;
	protected XCategorySLE oDCCatESLE;
	protected XDescControl oDCCatEDSLE;
	protected XNumberSLE oDCExpItemizeSLE;
	protected XGroupBox oDCPGYRCatGB;
	protected XPGYRSLE oDCPGYRSLE;
	protected XDescControl oDCPGYRDSLE;
	protected XGroupBox oDCPeriodDefaultGB;
	protected XCCISLE oDCContCCISLE;
	protected XCCISLE oDCDisbCCISLE;
	protected XGroupBox oDCCCIGB;
	protected ComboBox oDCBudgetCMB;
	protected XTextSLE oDCPGYR1SLE;
	protected XTextSLE oDCPGYR2SLE;
	protected bBrowser oDCbReimbExp;
	protected XExpenseSLE oDCExpCodeSLE;
	protected XDescControl oDCExpDescSLE;
	protected XGroupBox oDCReimbursementGB;
	protected XDateSLE oDCClosingDateSLE;
	protected GroupBox oDCClosingGB;
	protected XNumberSLE oDCTax1SLE;
	protected GroupBox oDCSalesTaxGB;
	protected XPushButton oCCPBLINEDONE;
	protected XFixedText10 oDCFixedText2;
	protected XFixedText10 oDCFixedText3;
	protected XFixedText10 oDCFixedText4;
	protected XFixedText10 oDCFixedText5;
	protected XFixedText10 oDCFixedText6;
	protected XFixedText10 oDCCatDFx;
	protected XFixedText10 oDCCatRFx;
	protected FixedText oDCSTaxPctFx;
	protected XFixedText10 oDCItemizeFx;
	protected XFixedText10 oDCContCCIFx;
	protected XFixedText10 oDCDisbCCIFx;
	protected FixedText oDCBudgetFx;
	/// <summary>
	/// Mode of the reimbursement entry line: 0 means PBLineDONE appends a new row, and 1 means it
	/// overwrites the current grid row. CellDoubleClick sets 1. PostInit sets 0, and
	/// EditFocusChange sets 0 when the code entry is empty. PBLineDONE acts on no other value.
	/// </summary>
	private byte nNewOrEdit;

	/// <summary>
	/// Holds the last seen text of the expense code entry, padded to 10 characters, the BCODE
	/// width. EditChange compares the live text with it to notice edits, so PostInit seeds it
	/// before any edit arrives.
	/// </summary>
	private string cRExpCode;		// Expense codes are alpha-numeric

	[XSharp.Internal.ClipperCallingConvention(new string[] { "aReimbArr" })]
	public virtual __Usual BuildGrid(params __Usual[] x)
	{
		// Builds three character columns over aDataArray, each row giving field name, type, width,
		// decimals and heading, so rows the grid appends or changes land in that array. BCHANGED
		// stays in the structure so PBLineDONE can flag rows.
		__Usual aReimbArr = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		aDataArray = (__Array)aReimbArr;
		aStructure = new __Array(new __Usual[0]);
		oDCbReimbExp.OwnerAlignment = 3456;
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Exp Code" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BNAME", "C", 60, 0, "Description" }));
		RT.AAdd(aStructure, (__Usual)new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "Changed" }));
		bArrayServer oServer = new bArrayServer(new __Usual[] { (__Usual)aStructure, (__Usual)aDataArray });
		ZipCodes.Functions.XInitBrowser(oDCbReimbExp, oServer, "STANDARD", 12, false);
		// The column leaves only the browser view; the server keeps the field, and FIELDPUT on it
		// still works.
		oDCbReimbExp.RemoveColumn("BCHANGED", false);
		ZipCodes.Functions.XMaxFitLen(oDCbReimbExp, "BCODE/BNAME");
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] x)
	{
		// The mode and the code are set before SetFocus because the focus handler returns to Add
		// mode and blanks the entry when the code is empty or the mode is 0. With a code loaded
		// and mode 1, a grid that has rows keeps the loaded code and the Update caption.
		nNewOrEdit = 1;
		// Reads BCODE from the server's current record, the row double-clicked, which PBLineDONE
		// later overwrites in edit mode.
		oDCExpCodeSLE.Buffer = RT.__InternalSend(((Control)oDCbReimbExp).Server, "FIELDGET", new __Usual[] { SymbolTable._bcode });
		oCCPBLINEDONE.Caption = "Update";
		oDCExpCodeSLE.SetFocus();
		return __Usual._NIL;
	}

	/// <summary>
	/// Each of these read-only properties hands out one child control wrapped in a __Usual, so
	/// other code can reach the controls by name through late-bound access.
	/// </summary>
	public virtual __Usual BudgetCMB
	{
		get { return new __Usual((object)oDCBudgetCMB); }
	}

	public virtual __Usual CatCDSLE
	{
		get { return new __Usual((object)oDCCatCDSLE); }
	}

	public virtual __Usual CatCSLE
	{
		get { return new __Usual((object)oDCCatCSLE); }
	}

	public virtual __Usual CatEDSLE
	{
		get { return new __Usual((object)oDCCatEDSLE); }
	}

	public virtual __Usual CatESLE
	{
		get { return new __Usual((object)oDCCatESLE); }
	}

	public virtual __Usual CheckingSLE
	{
		get { return new __Usual((object)oDCCheckingSLE); }
	}

	public virtual __Usual ClosingDateSLE
	{
		get { return new __Usual((object)oDCClosingDateSLE); }
	}

	public virtual __Usual ContCCISLE
	{
		get { return new __Usual((object)oDCContCCISLE); }
	}

	public virtual __Usual ContItemizeSLE
	{
		get { return new __Usual((object)oDCContItemizeSLE); }
	}

	public virtual __Usual DisbCCISLE
	{
		get { return new __Usual((object)oDCDisbCCISLE); }
	}

	public virtual __Usual ExpCodeSLE
	{
		get { return new __Usual((object)oDCExpCodeSLE); }
	}

	public virtual __Usual ExpenseSLE
	{
		get { return new __Usual((object)oDCExpenseSLE); }
	}

	public virtual __Usual ExpItemizeSLE
	{
		get { return new __Usual((object)oDCExpItemizeSLE); }
	}

	public virtual __Usual InterestSLE
	{
		get { return new __Usual((object)oDCInterestSLE); }
	}

	public virtual __Usual LoansSLE
	{
		get { return new __Usual((object)oDCLoansSLE); }
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x)
	{
		__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		object oControl = oControlEvent != __Usual._NIL ? __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control")) : null;
		// Base handling runs before the lSkipEdit check, so only this tab's own reactions are held
		// back during initialization.
		base.EditChange(oControlEvent);
		if (lSkipEdit)
		{
			return __Usual._NIL;	// We don't want to process any of this while form is initializing
		}
		// Instr(search, target) is true when the combo value occurs within "AP". With the codes
		// from FillBudgetPeriods, Annual (A) and Election Period (P) enable the two period fields,
		// and M, Q or N disable them.
		if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._budgetcmb)
		{
			// (850)FILL BUDGET PERIOD FIELDS
			if (Core.Instr((string)oDCBudgetCMB.Value, "AP"))
			{
				oDCPGYR1SLE.Enable();
				oDCPGYR2SLE.Enable();
			}
			else
			{
				oDCPGYR1SLE.Disable();
				oDCPGYR2SLE.Disable();
			}
		}
		else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._expcodesle)
		{
			// Make sure when the expenditure category is modified that the save button changes it's value and signals and update and not an add
			if (__Usual.__InexactNotEquals(((TextControl)oDCExpCodeSLE).CurrentText, cRExpCode))
			{
				// Expenditure category has been modified
				if (RT.Empty(((TextControl)oDCExpCodeSLE).CurrentText))
				{
					// The Add/Update button follows the code text: it is disabled while the code
					// is empty and enabled otherwise.
					oCCPBLINEDONE.Disable();
				}
				else
				{
					oCCPBLINEDONE.Enable();
				}
				// Stores the new text padded to 10 so the next change is compared against it. For
				// example, typing "TRV" stores "TRV" followed by seven spaces.
				cRExpCode = RT.PadR(((TextControl)oDCExpCodeSLE).CurrentText, 10, " ");
			}
		}
		return __Usual._NIL;
	}

	public virtual __Usual Tax1SLE
	{
		get { return new __Usual((object)oDCTax1SLE); }
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		// This catches the exit from the SLEs or entry to them
		__Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		Control oControl = (Control)(oEditFocusChangeEvent != __Usual._NIL ? __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control")) : null);
		base.EditFocusChange(oEditFocusChangeEvent);
		// Only focus gain is handled here. Entering the closing date copies its value, as it stood
		// before this edit, into the global GLOdCLOSDATE and shows it as text in TabMisc's
		// FxClosing.
		if ((bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			// Got focus on this field
			if ((__Symbol)oControl.NameSym == SymbolTable._closingdatesle)
			{
				// Data preservation for companies
				ZipCodes.Functions.GLOdCLOSDATE = (__Date)oDCClosingDateSLE.Buffer;
				// Duplicate on title
				RT.IVarPut(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "TabMisc")), "FxClosing")), "Buffer", RT.DToC(ZipCodes.Functions.GLOdCLOSDATE));
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._expcodesle || (__Symbol)oControl.NameSym == SymbolTable._expdescsle)
			{
				// When either reimbursement field gains focus with an empty code, no row is being
				// edited, so the mode drops back to 0 even after a double-click.
				if (RT.Empty(((TextControl)oDCExpCodeSLE).CurrentText))
				{
					// If the SLE is empty, we're still editing... we did not hit one of the
					// buttons on the grid
					nNewOrEdit = 0;		// Normal editing
				}
				// Entering the code field in add mode, or with an empty grid in either mode,
				// prepares a fresh Add. The button stays disabled until EditChange sees non-empty
				// text, and the entry is blanked for the next code.
				if ((__Symbol)oControl.NameSym == SymbolTable._expcodesle && (nNewOrEdit == 0 || __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(((Control)oDCbReimbExp).Server), "RecCount"), 0)))
				{
					// This may change in the future, but for now, this is best interface design.
					// Move into editing phase, user is familiar with grid and buttons
					oCCPBLINEDONE.Disable();
					oCCPBLINEDONE.Caption = "Add";
					// Clear out data... we are adding the next one...
					oDCExpCodeSLE.Buffer = Core.Space(0);
				}
			}
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual FillBudgetPeriods(params __Usual[] x)
	{
		// Builds a new array of display text and one-letter code pairs on each call. Nothing in
		// this method stores the array or fills the combo.
		__Array aTempArray;
		aTempArray = new __Array(new __Usual[0]);
		RT.AAdd(aTempArray, (__Usual)new __Array(new __Usual[] { "Monthly", "M" }));
		RT.AAdd(aTempArray, (__Usual)new __Array(new __Usual[] { "Quarterly", "Q" }));
		RT.AAdd(aTempArray, (__Usual)new __Array(new __Usual[] { "Election Period", "P" }));
		RT.AAdd(aTempArray, (__Usual)new __Array(new __Usual[] { "Annual", "A" }));
		RT.AAdd(aTempArray, (__Usual)new __Array(new __Usual[] { "None", "N" }));
		return (__Usual)aTempArray;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "lSaving" })]
	public virtual __Usual PBLineDONE(params __Usual[] x)
	{
		__Usual lSaving = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		// lSaving defaults to false. Passing true skips the final SetFocus, so a caller can save
		// without moving focus.
		RT.Default(ref lSaving, false);
		// Any other mode value skips validation and writing, and the method still returns true.
		if (nNewOrEdit == 1 || nNewOrEdit == 0)	// Normal window update or editing... both end up here
		{
			// Returns false without touching the server when the code is empty, in edit mode as
			// well.
			if (RT.Empty(oDCExpCodeSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox("Enter a Vendor Code", "No Vendor Code, Cannot Save");
				return false;
			}
			if (nNewOrEdit == 0)
			{
				// New item to the list...
				if (RT.IVarGet(__Usual.ToObject(((Control)oDCbReimbExp).Server), "Reccount") >= 10)
				{
					// This message is reached when the grid already holds ten rows, so adding caps
					// the list at ten. Edits of existing rows are not counted.
					ZipCodes.Functions.MsgBox("The maximum is ten disbursement codes.  " +
						"Call tech support if you require more.", "Over the max");
					return false;
				}
				if (RT.IVarGet(__Usual.ToObject(((Control)oDCbReimbExp).Server), "Reccount") > 0)
				{
					// The record number is saved because the duplicate scan moves the server
					// pointer. It is restored only when a duplicate is found. Otherwise the scan
					// ends at Eof, and Append then positions on the new record.
					int nCurrentRecord = (int)RT.IVarGet(__Usual.ToObject(((Control)oDCbReimbExp).Server), "RecNo");
					// Check for double category....
					RT.__InternalSend(((Control)oDCbReimbExp).Server, "GoTop", new __Usual[0]);
					while (!(bool)RT.IVarGet(__Usual.ToObject(((Control)oDCbReimbExp).Server), "Eof"))
					{
						// Compares each row's BCODE with the entry buffer. For example, with rows
						// "A1" and "B2", entering "B2" stops at the second row with a message and
						// returns false.
						if (RT.__InternalSend(((Control)oDCbReimbExp).Server, "FIELDGET", new __Usual[] { SymbolTable._bcode }) == oDCExpCodeSLE.Buffer)
						{
							// This is a duplicate CODE
							ZipCodes.Functions.MsgBox((__Usual)"You cannot add a duplicate expenditure code (" +
								RT.__InternalSend(((Control)oDCbReimbExp).Server, "FIELDGET", new __Usual[] { SymbolTable._bcode }) + (__Usual)").",
								"Invalid Duplicate CODE");
							RT.__InternalSend(((Control)oDCbReimbExp).Server, "GoTo", new __Usual[] { nCurrentRecord });
							return false;
						}
						RT.__InternalSend(((Control)oDCbReimbExp).Server, "Skip", new __Usual[] { 1 });
					}
				}
				// The only way this can come about, no point in a CASE
				RT.__InternalSend(((Control)oDCbReimbExp).Server, "Append", new __Usual[0]);
			}
			// This is an edit... no need to check anything...
			RT.__InternalSend(((Control)oDCbReimbExp).Server, "FIELDPUT", new __Usual[] { SymbolTable._bcode, oDCExpCodeSLE.Buffer });
			// The code and description go to the server's current record. That is the freshly
			// appended row in add mode, or in edit mode whichever row the pointer is on, normally
			// the one CellDoubleClick read.
			RT.__InternalSend(((Control)oDCbReimbExp).Server, "FIELDPUT", new __Usual[] { SymbolTable._bname, oDCExpDescSLE.Buffer });
			// Sets the hidden BCHANGED column to X on every added or edited row.
			RT.__InternalSend(((Control)oDCbReimbExp).Server, "FIELDPUT", new __Usual[] { SymbolTable._bchanged, "X" });
		}
		if (!(bool)lSaving)
		{
			oDCExpCodeSLE.SetFocus();
		}
		// True means the line was accepted; each failed check above returns false.
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// Both threshold entries take five integer digits and two decimals, so the largest value
		// is 99999.99.
		oDCContItemizeSLE.Picture = "99999.99";
		oDCExpItemizeSLE.Picture = "99999.99";
		// (850)400-Series of Codes, full hookup
		oDCCheckingSLE.DescControl = new __Usual((object)oDCCheckingDSLE);
		// Each code entry is paired with its description control. The expense code entry is paired
		// with oDCExpDescSLE, whose Buffer PBLineDONE writes as BNAME.
		oDCRevenueSLE.DescControl = new __Usual((object)oDCRevenueDSLE);
		oDCExpenseSLE.DescControl = new __Usual((object)oDCExpenseDSLE);
		oDCLoansSLE.DescControl = new __Usual((object)oDCLoansDSLE);
		oDCInterestSLE.DescControl = new __Usual((object)oDCInterestDSLE);
		oDCCatCSLE.DescControl = new __Usual((object)oDCCatCDSLE);
		oDCCatESLE.DescControl = new __Usual((object)oDCCatEDSLE);
		oDCExpCodeSLE.DescControl = new __Usual((object)oDCExpDescSLE);
		oDCPGYRSLE.DescControl = new __Usual((object)oDCPGYRDSLE);
		// For the Help System
		oDCCheckingSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		// Each field gets the parent window's FxHelp and a message. For account and category codes
		// the message sits on the description control; for thresholds it sits on the entry itself,
		// and for the election period on both.
		oDCCheckingDSLE.ParentMs = "Enter the default CHECKING or CASH account " +
			"that will be used when you enter income and expenses.  Use the up and " +
			"down arrows or hit <F3> to SEARCH.";
		oDCRevenueSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCRevenueDSLE.ParentMs = "Enter the default REVENUE account " +
			"that will be used " +
			"when you enter receipts.  Use the up and down arrows or hit <F3> to SEARCH.";
		oDCExpenseSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExpenseDSLE.ParentMs = "Enter the default EXPENSE account " +
			"that will be used " +
			"when you enter disbursements.  Use the up and down arrows or hit <F3> to SEARCH.";
		oDCLoansSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCLoansDSLE.ParentMs = "Enter the default account for LOANS.  " +
			"Use the up and down arrows or hit <F3> to SEARCH.";
		oDCInterestSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCInterestDSLE.ParentMs = "Enter the default account for INTEREST.  " +
			"Use the up and down arrows or hit <F3> to SEARCH.";
		oDCCatCSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCatCDSLE.ParentMs = "Enter the default FORM, SCHEDULE or LINE NUMBER " +
			"that will be used when you enter RECEIPTS." +
			"  Use the up and down arrows or hit <F3> to SEARCH.";
		oDCCatESLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCatEDSLE.ParentMs = "Enter the default FORM, SCHEDULE or LINE NUMBER " +
			"that will be used when you enter EXPENDITURES.  " +
			"Use the up and down arrows or hit <F3> to SEARCH.";
		oDCContItemizeSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCContItemizeSLE.ParentMs = "Enter the itemization threshold for " +
			"CONTRIBUTION disclosure reports.  Leave " +
			"blank to accept the default, " +
			"which for Federal campaigns would be $200.01.";
		oDCExpItemizeSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExpItemizeSLE.ParentMs = "Enter the itemization threshold for " +
			"EXPENDITURE disclosure reports.  Leave " +
			"blank to accept the default, " +
			"which for Federal campaigns would be $200.";
		// Reimbursement grid
		oDCExpCodeSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		// The reimbursement entries, closing date, period text fields and CCI entries get FxHelp
		// but no ParentMs here.
		oDCExpDescSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		// Closing date SLE for "year selector" for data cleanup for company files...
		oDCClosingDateSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		// (900)ELECTION CHARACTERISTICS
		oDCPGYR1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCPGYR2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCPGYRSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCPGYRSLE.ParentMs = "Enter the default election period that will be used " +
			"when you enter political receipts and disbursements.  " +
			"Use the up and down arrows or hit <F3> to SEARCH.  To add " +
			"an election that doesn't appear in the search, go to " +
			"Data File Maintenance->Support Codes->Elections.";
		oDCPGYRDSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCPGYRDSLE.ParentMs = "Enter the default election period that will be used " +
			"when you enter political receipts and disbursements.  " +
			"Use the up and down arrows or hit <F3> to SEARCH.   " +
			" To add an election that doesn't appear in the search, go to " +
			"Data File Maintenance->Support Codes->Elections.";
		// (902)CYCLE DEFAULT CCI CODES
		oDCContCCISLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDisbCCISLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		((bItemList)oDCbReimbExp.KeyCommand).Add(new __Usual((object)new bKeyCommand(46, __Usual._NIL, true, __Usual._NIL,
			__Usual._NIL, new __Usual((object)this), SymbolTable._recorddelete)));
		// Set to NEW, not EDIT
		nNewOrEdit = 0;
		// Just before this, key code 46 on the grid is bound to send RecordDelete to this tab. The
		// tab then starts in add mode, with cRExpCode seeded from the entry's current text so that
		// EditChange reacts only once the text differs.
		cRExpCode = RT.PadR(((TextControl)oDCExpCodeSLE).CurrentText, 10, " ");
		return __Usual._NIL;
	}

	public virtual __Usual PGYR1SLE
	{
		get { return new __Usual((object)oDCPGYR1SLE); }
	}

	public virtual __Usual PGYR2SLE
	{
		get { return new __Usual((object)oDCPGYR2SLE); }
	}

	public virtual __Usual PGYRDSLE
	{
		get { return new __Usual((object)oDCPGYRDSLE); }
	}

	public virtual __Usual PGYRSLE
	{
		get { return new __Usual((object)oDCPGYRSLE); }
	}

	/// <summary>
	/// Exposes the browser under a name that differs from its field name.
	/// </summary>
	public virtual __Usual ReimbGrid
	{
		get { return new __Usual((object)oDCbReimbExp); }
	}

	public virtual __Usual RevenueSLE
	{
		get { return new __Usual((object)oDCRevenueSLE); }
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cCmteType" })]
	public virtual __Usual SetThresholds(params __Usual[] x)
	{
		// Instr(search, target) applies the defaults when the committee type occurs within "FUMG":
		// "U" does and "N" does not. Other types leave the thresholds as entered.
		__Usual cCmteType = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		// The three orphaned types (NP,Gubernatorial Candidate Committee,
		// and Statewide Candidate Committee should take defaults)
		if (Core.Instr((string)cCmteType, "FUMG"))	// House, Senate, Presidential, PAC
		{
			// Set the default threadholds
			if (__Usual.__InexactEquals(oDCContItemizeSLE.Buffer, 0))
			{
				// Only zero-valued thresholds are replaced, so a value the user entered, such as
				// 500, is kept. Contributions default to 200.01 and expenditures to 200.
				oDCContItemizeSLE.Buffer = 200.01;
			}
			if (__Usual.__InexactEquals(oDCExpItemizeSLE.Buffer, 0))
			{
				oDCExpItemizeSLE.Buffer = 200;
			}
		}
		return __Usual._NIL;
	}

}

#pragma warning restore 1591
