/*
 * Drives an expense-entry window: each line is edited in single-line controls, listed in a
 * bBrowser grid over an array server, and the checks that pay for the lines are tracked in memory.
 * BuildGrid loads and lays out the grid from aStructure and aDataArray. CellDoubleClick picks the
 * LineSECTION1 mode for the clicked row, EditChange keeps the line buttons in step with the
 * fields, and BlankAll clears the fields for a new line. CheckUpdate moves a line's amount between
 * rows of aChecks as its check number or amount changes, and refuses a check already in the check
 * file. DeleteCheck deletes or reduces the stored check for the current open record.
 */
#pragma warning disable 1591

using System;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using solreTor.bBrowser;
using solreTor.bServer;
using CoreFunc = XSharp.Core.Functions;
using RTFunc = XSharp.RT.Functions;
using AppFunc = ZipCodes.Functions;

public partial class EditExp : EditHistory
{
	protected XExpenseSLE oDCItemCSLE;
	protected XDescControl oDCItemDSLE;
	protected XTextSLE oDCDescSLE;
	protected XDateSLE oDCDateSLE;
	protected XNumberSLE oDCAmountSLE;
	protected XCCISLE oDCCCISLE;
	protected XArraySLE oDCTypeSLE;
	protected XPushButtonBold oCCPBLINEDONE;
	protected XTextSLE oDCCommentSLE;
	protected XNumberSLE oDCCheckSLE;
	protected XDonorSLE oDCEventSLE;
	protected XDescControl oDCEventDSLE;
	protected XBatchSLE oDCBatchSLE;
	protected XBackRefSLE oDCBackRefSLE;
	protected XCategorySLE CategoryEdit;
	protected XDescControl oDCCatDSLE;
	protected XPGYRSLE ElectionEdit;
	protected XDescControl ElectionDescControl;
	protected XGLAcctSLE oDCDebitSLE;
	protected XDescControl oDCDebitDSLE;
	protected XGLAcctSLE oDCCreditSLE;
	protected XDescControl oDCCreditDSLE;
	protected XPushButtonBold oCCPBAbandon;
	protected XPushButton oCCPBLineDELETE;
	protected XPushButton oCCPBLineCLEAR;
	protected XPushButton oCCPBMemo;
	protected XPushButton oCCPBLineLOG;
	protected XPushButtonBold oCCPBSAVE;
	protected XPushButton oCCPBDesc;
	protected XHelpText HelpText;
	protected XFixedText oDCFxInfo;
	protected XGroupBox oDCPoliticalGB;
	protected XGroupBox oDCAccountGB;
	protected XFixedText CategoryLabel;
	protected XFixedText oDCFixedText4;
	protected XFixedText oDCFxDR;
	protected XFixedText oDCFxCR;
	protected XFixedText oDCCommentFx;
	protected XFixedText oDCEventFx;
	protected XFixedText oDCCheckFx;
	protected XFixedText oDCApplyFx;
	protected XGroupBox oDCTotalsGB;
	protected XFixedText oDCFxTotal;
	protected XFixedText YtdTotalText;
	protected XFixedText oDCFxCurrent;
	protected XFixedText oDCCurrentFx;
	protected XFixedText oDCYTDFx;
	protected XFixedText oDCSystemFx;
	protected XCheckBox AllCommitteeCheckBox;
	protected solreTor.bBrowser.bBrowser oDCbGrid;
	protected XDescControl oDCBatchDSLE;
	protected XFixedText oDCBatchFx;
	protected LoanInfoWindow oLoanInfoWindow;
	protected DebtInfoWindow oDebtInfoWindow;
	protected EMemoEditWin oMemoEditWindow;
	protected CandInfoWindow oCandInfoWindow;

	// Internal Variable Declarations
	private XUseFile oIvCregKsh;
	private __Array aTypeArr;
	/// <summary>
	/// Rows added by CheckUpdate: element 1 check number, 2 account, 3 client, 4 date, 5 running
	/// amount, 6 non-empty once the check is treated as issued, 9 a flag set to "D" when the amount
	/// reaches zero and "*" otherwise.
	/// </summary>
	private __Array aChecks;
	private string cLogTmp;
	private uint nTrans;
	private uint nNextCheck;
	private __Float nTotal;
	private __Float ytdTotal;
	private __Float page1Total;
	private string cDefType;
	private string cDefLoan;
	private string defaultInterest;
	private string cCmteType;
	private string cVendor;
	private string cVAddr1;
	private string cVAddr2;
	private string cVCity;
	private string cVState;
	private string vendorZip;
	private string cRType;
	private string rowCategory;
	private uint nRCheck;
	private __Float nRAmount;

	[ClipperCallingConvention(new string[] { })]
	public override __Usual Activate(params __Usual[] x)
	{
		// Activating only refreshes the window through ReNewWindow.
		ReNewWindow();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BlankAll(params __Usual[] x)
	{
		// Numeric fields go to 0, the date to CToD of blanks (an empty date) and the
		// back-reference to its first entry. The line's memo array is emptied and cLogCount
		// becomes eight spaces.
		oDCItemCSLE.Buffer = CoreFunc.Space(0);
		oDCDescSLE.Buffer = CoreFunc.Space(0);
		oDCDateSLE.Buffer = RTFunc.CToD(CoreFunc.Space(10));
		oDCAmountSLE.Buffer = 0;
		oDCTypeSLE.Buffer = CoreFunc.Space(0);
		oDCCCISLE.Buffer = CoreFunc.Space(0);
		CategoryEdit.Buffer = CoreFunc.Space(0);
		ElectionEdit.Buffer = CoreFunc.Space(0);
		oDCDebitSLE.Buffer = CoreFunc.Space(0);
		oDCCreditSLE.Buffer = CoreFunc.Space(0);
		oDCCommentSLE.Buffer = CoreFunc.Space(0);
		oDCCheckSLE.Buffer = 0;
		oDCBatchSLE.Buffer = 0;
		oDCEventSLE.Buffer = CoreFunc.Space(0);
		oDCBackRefSLE.ArrayIdx = 1;
		aMemoArr = new __Array(new __Usual[0]);
		cLogCount = CoreFunc.Space(8);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] x)
	{
		bArrayServer oBrowser;
		bool lBrowseRetFlag;
		uint nWidth, nWidthDesc;
		int nColCount;
		bDataColumn oColumn;

		// The server is filled before XInitBrowser, so the grid is initialised over the loaded
		// rows.
		oBrowser = new bArrayServer(aStructure, aDataArray);
		// Load and display bBrowser information
		FillArray(new __Usual(oBrowser));
		// Process and Create bBrowse
		lBrowseRetFlag = AppFunc.XInitBrowser(oDCbGrid, oBrowser, "STANDARD", 12, false);
		// Remove columns not for display
		oDCbGrid.RemoveColumn(SymbolTable._brecn, false);
		oDCbGrid.RemoveColumn(SymbolTable._bchanged, false);
		oDCbGrid.RemoveColumn(SymbolTable._brcheck, false);
		oDCbGrid.RemoveColumn(SymbolTable._bplg, false);
		oDCbGrid.RemoveColumn(SymbolTable._bchild, false);
		oDCbGrid.RemoveColumn(SymbolTable._bchtype, false);
		oDCbGrid.RemoveColumn(SymbolTable._bbackref, false);
		// Add a displayable CHECKBOX column
		AppFunc.XAddCheckColumn(oDCbGrid, "Log", SymbolTable._logcheck, SymbolTable._bplg, 8);
		// Resize the Browser columns to nicely fill the Browser Window
		nWidth = (uint)RTFunc.IVarGet(oDCbGrid.DataArea, "Width");
		// nWidthDesc sums the widths of the fixed columns: those whose trimmed field name occurs
		// in the slash list, plus the column with field number 7. Every column is also made
		// read-only.
		nWidthDesc = 0;
		for (nColCount = 1; nColCount <= oDCbGrid.ColumnCount; nColCount++)
		{
			oColumn = (bDataColumn)oDCbGrid.GetColumn(nColCount);
			if (CoreFunc.Instr(CoreFunc.RTrim(oColumn.FieldName), "BCODE/BDATE/BAMT/BCCI/BTYPE") ||
				oColumn.FieldNo == 7)
			{
				nWidthDesc += oColumn.Width;
			}
			oColumn.Editable = false;
		}
		oColumn = (bDataColumn)oDCbGrid.GetColumn(SymbolTable._bdesc);
		// BDESC takes the width left over. For example, with a data area 900 wide and fixed
		// columns totalling 620, BDESC gets 280.
		oColumn.Width = nWidth - nWidthDesc;
		oDCbGrid.Recalculate();
		AppFunc.XMaxFitLen(oDCbGrid, "BCODE/BDESC/BDATE/BAMT/BCCI/BCAT/BTYPE/LOGCHECK");

		// Starts on the last row; the return value is XInitBrowser's flag.
		oDCbGrid.GoBottom();

		return lBrowseRetFlag;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] x)
	{
		__Usual server = ((VO.Control)oDCbGrid).Server;

		// Get current ELEMENT

		nCurrEle = (ushort)RTFunc.IVarGet(__Usual.ToObject(server), "RECNO");
		// nCurrEle and nBranchNo come from the clicked row; EditChange later compares nBranchNo
		// with this branch.
		nBranchNo = (byte)RTFunc.Send(server, "FIELDGET", SymbolTable._bbranch);

		// Call LineSection

		if ((__Date)RTFunc.Send(server, "FIELDGET", SymbolTable._bdate) <= AppFunc.GLOdCLOSDATE)
		{
			LineSECTION1(3);
		}
		else if (nBranchNo != AppFunc.GLOnBRANCHNO)
		{
			LineSECTION1(3);
		}
		else if (__Usual.__InexactEquals(RTFunc.Send(server, "FIELDGET", SymbolTable._btype), "M ") &&
			__Usual.__InexactEquals(RTFunc.Send(server, "FIELDGET", SymbolTable._bchild), "X"))
		{
			LineSECTION1(2);
		}
		else if (CoreFunc.Instr((string)RTFunc.Send(server, "FIELDGET", SymbolTable._btype), "PS/RA/ ") ||
			__Usual.__InexactEquals(RTFunc.Send(server, "FIELDGET", SymbolTable._bchild), "X"))
		{
			LineSECTION1(3);
		}
		else
		{
			LineSECTION1(1);
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cAccount", "nCheck", "nAmount", "dDate", "nLastCheck", "nLastAmount" })]
	public virtual __Usual CheckUpdate(params __Usual[] x)
	{
		// Arguments are positional; any not passed are NIL.
		int argCount = x == null ? 0 : x.Length;
		CheckAccountFilter filter = new CheckAccountFilter();
		filter.cAccount = argCount >= 1 ? x[0] : __Usual._NIL;
		filter.nCheck = argCount >= 2 ? x[1] : __Usual._NIL;
		__Usual nAmount = argCount >= 3 ? x[2] : __Usual._NIL;
		__Usual dDate = argCount >= 4 ? x[3] : __Usual._NIL;
		__Usual nLastCheck = argCount >= 5 ? x[4] : __Usual._NIL;
		__Usual nLastAmount = argCount >= 6 ? x[5] : __Usual._NIL;

		string cMsg = "";
		uint ii, nALen, jj;

		// With both the current and previous check numbers zero there is nothing to track, so the
		// line is accepted at once.
		if (__Usual.__InexactEquals(filter.nCheck + nLastCheck, 0))
		{
			return true;
		}

		HelpText.Buffer = "Saving Checks";
		// ii is the 1-based index of the row with the same check number and account, or 0 when
		// there is none.
		ii = RTFunc.AScan(aChecks, new __Usual(new CodeBlock(new ConvertValue<__Usual, __Usual>(filter.MatchesCheckAccount), " {|x|, x[1] = nCheck  .AND. x[2] = cAccount }")));

		if (filter.nCheck > 0)
		{
			if (ii == 0)
			{
				// A new check row is added only for a positive amount. If the file already holds
				// that account and number, the payee, date and amount are shown and the line is
				// refused.
				if (nAmount > 0)
				{
					if (!(bool)oIvCregKsh.Seek(filter.cAccount + RTFunc.Str2((__Float)filter.nCheck, 7), false, false))
					{
						RTFunc.AAdd(aChecks, new __Array(new __Usual[] { filter.nCheck, filter.cAccount, cClient, dDate, nAmount, "", "", RTFunc.CToD(CoreFunc.Space(10)), "", 0 }));
					}
					else
					{
						cMsg += "Check " +
							CoreFunc.LTrim(RTFunc.Str2((__Float)filter.nCheck, 7)) +
							" already has been written." +
							"\r\n\r\n";
						cMsg += "Payee:  " +
							CoreFunc.RTrim((string)oIvCregKsh.FIELDGET(SymbolTable._vendor)) +
							"\r\n";
						cMsg += "Date:   " +
							RTFunc.DToC((__Date)oIvCregKsh.FIELDGET(SymbolTable._chkdate)) +
							"\r\n";
						cMsg += "Amount: " +
							CoreFunc.LTrim(RTFunc.Str3((__Float)oIvCregKsh.FIELDGET(SymbolTable._amount), 12, 2)) +
							"\r\n\r\n";
						AppFunc.MsgBox(cMsg, "Duplicate check entry");

						return false;
					}
				}

				// When the line moves off a previous check, nLastAmount is taken from the first
				// row with that number, whatever its account.
				if (nLastCheck > 0)
				{
					// Take the line off the previous check
					nALen = RTFunc.ALen(aChecks);
					for (jj = 1; jj <= nALen; jj++)
					{
						if (__Usual.__InexactEquals(aChecks[(int)jj - 1, 0], nLastCheck))
						{
							aChecks[(int)jj - 1, 4] = aChecks[(int)jj - 1, 4] - nLastAmount;
							aChecks[(int)jj - 1, 8] = __Usual.__InexactEquals(aChecks[(int)jj - 1, 4], 0) ? "D" : "*";
							break;
						}
					}
				}
			}
			else
			{
				// Changing a row whose sixth element is filled needs the user's confirmation;
				// declining refuses the line.
				if (!RTFunc.Empty(aChecks[(int)ii - 1, 5]))
				{
					if (!AppFunc.YesNoBox("You should not change an entry for a check that's already been issued." +
						"\r\n" +
						"\r\n" +
						"ARE YOU SURE you wish to make change to this entry?", "Change inadvisable (1)"))
					{
						return false;
					}
				}

				// Same check as before: only the difference is applied. For example, a row at 100
				// with last 40 and new 55 becomes 115, flagged "*".
				if (__Usual.__InexactEquals(nLastCheck, filter.nCheck))
				{
					// Previous and current checks match
					aChecks[(int)ii - 1, 4] = aChecks[(int)ii - 1, 4] - nLastAmount + nAmount;
					aChecks[(int)ii - 1, 8] = __Usual.__InexactEquals(aChecks[(int)ii - 1, 4], 0) ? "D" : "*";
				}
				else
				{
					// Previous and current checks not matched

					if (nLastCheck > 0)
					{
						// Take the line off the previous check
						nALen = RTFunc.ALen(aChecks);
						for (jj = 1; jj <= nALen; jj++)
						{
							if (__Usual.__InexactEquals(aChecks[(int)jj - 1, 0], nLastCheck))
							{
								aChecks[(int)jj - 1, 4] = aChecks[(int)jj - 1, 4] - nLastAmount;
								aChecks[(int)jj - 1, 8] = __Usual.__InexactEquals(aChecks[(int)jj - 1, 4], 0) ? "D" : "*";
								break;
							}
						}
					}

					// Update current found check
					aChecks[(int)ii - 1, 4] = aChecks[(int)ii - 1, 4] + nAmount;
					aChecks[(int)ii - 1, 8] = __Usual.__InexactEquals(aChecks[(int)ii - 1, 4], 0) ? "D" : "*";
				}

				// A later line date moves the check's date forward and flags the row "*".
				if (nAmount > 0 && aChecks[(int)ii - 1, 3] < dDate)
				{
					aChecks[(int)ii - 1, 3] = dDate;
					aChecks[(int)ii - 1, 8] = "*";
				}
			}
		}
		else
		{
			// A zero or negative check number means the line leaves its previous check. Only the
			// first row with nLastCheck is reduced, so 40 minus 40 leaves 0, flagged "D".
			nALen = RTFunc.ALen(aChecks);
			for (jj = 1; jj <= nALen; jj++)
			{
				if (__Usual.__InexactEquals(aChecks[(int)jj - 1, 0], nLastCheck))
				{
					if (!RTFunc.Empty(aChecks[(int)jj - 1, 5]))
					{
						if (!AppFunc.YesNoBox("You should not change an entry for a check that's already been issued." +
							"\r\n" +
							"\r\n" +
							"ARE YOU SURE you wish to make change to this entry?", "Change inadvisable (2)"))
						{
							return false;
						}
					}
					aChecks[(int)jj - 1, 4] = aChecks[(int)jj - 1, 4] - nLastAmount;
					aChecks[(int)jj - 1, 8] = __Usual.__InexactEquals(aChecks[(int)jj - 1, 4], 0) ? "D" : "*";
					break;
				}
			}
		}

		// True tells the caller the line's check changes were accepted.
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual DeleteCheck(params __Usual[] x)
	{
		uint nChk;
		string cVend, cAmt;

		// Nothing is done unless the open record carries a check number; every path except a
		// declined confirmation returns true.
		if (oIvEopnKsh.FIELDGET(SymbolTable._ocheck) > 0)
		{
			nChk = (uint)oIvEopnKsh.FIELDGET(SymbolTable._ocheck);
			cVend = (string)oIvEopnKsh.FIELDGET(SymbolTable._odr);
			cAmt = RTFunc.Str3((__Float)oIvEopnKsh.FIELDGET(SymbolTable._oamt), 12, 2);

			// The CHECK order is set before seeking on vendor plus the seven-wide check number.
			oIvCregKsh.SetOrder("CHECK");
			if ((bool)oIvCregKsh.Seek(cVend + RTFunc.Str2((__Float)nChk, 7), false, false))
			{
				if (!AppFunc.YesNoBox(
					"Are you sure you wish to delete Check " +
					CoreFunc.LTrim(RTFunc.Str2((__Float)nChk, 7)) + "?",
					"Confirm Check " + CoreFunc.LTrim(RTFunc.Str2((__Float)nChk, 7)) + " Deletion"))
				{
					return false;
				}

				// Only a record belonging to this branch is changed; one from another branch is
				// left as it is.
				if (__Usual.__InexactEquals(oIvCregKsh.FIELDGET(SymbolTable._fbranch), AppFunc.GLOnBRANCHNO))
				{
					oIvCregKsh.RecLock();

					// Amounts are compared as 12.2 strings. When they are equal the record is
					// deleted; otherwise the line's amount is subtracted, so 250.00 less 100.00
					// leaves 150.00.
					if (RTFunc.__StringEquals(RTFunc.Str3((__Float)oIvCregKsh.FIELDGET(SymbolTable._amount), 12, 2), cAmt))
					{
						oIvCregKsh.Delete();
					}
					else
					{
						oIvCregKsh.FIELDPUT(SymbolTable._amount,
							oIvCregKsh.FIELDGET(SymbolTable._amount) - RTFunc.Val(cAmt));
					}
					// The stamp from XReplDT is written while the lock is still held.
					oIvCregKsh.XReplDT();
					oIvCregKsh.RecUnLock();
				}
			}
		}

		return true;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x)
	{
		__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		// The changed control comes from the event's Control property; a NIL event gives NIL.
		object control = __Usual.ToObject(RTFunc.IsNil(oControlEvent) ? __Usual._NIL : RTFunc.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		// The base handler always runs first. The rest runs only when edits are not being skipped
		// and the line belongs to this branch.
		base.EditChange(oControlEvent);
		if (!lSkipEdit && nBranchNo == AppFunc.GLOnBRANCHNO)
		{
			if ((__Symbol)RTFunc.IVarGet(control, "NameSym") == SymbolTable._typesle)
			{
				// The LOG button caption follows the type: "LO" shows "Loan Info", and "DB" shows
				// "Debt Info" unless the category is "24".
				if (__Usual.__InexactEquals(oDCTypeSLE.CurrentText, "LO"))
				{
					oCCPBLineLOG.Caption = "Loan Info";
				}
				else if (__Usual.__InexactEquals(oDCTypeSLE.CurrentText, "DB"))
				{
					oCCPBLineLOG.Caption = __Usual.__InexactEquals(CategoryEdit.CurrentText, "24") ? "Log" : "Debt Info";
				}
				else
				{
					oCCPBLineLOG.Caption = "Log";
				}
				MemButtonEnableDisable();
			}
			// Setting the category to "24" on a "DB" line puts the caption back to "Log".
			if ((__Symbol)RTFunc.IVarGet(control, "NameSym") == SymbolTable._catsle &&
				__Usual.__InexactEquals(CategoryEdit.CurrentText, "24"))
			{
				if (__Usual.__InexactEquals(oDCTypeSLE.CurrentText, "DB"))
				{
					oCCPBLineLOG.Caption = "Log";
				}
			}
			// Done and LOG are enabled only when the item code text, type and date are non-empty
			// and the amount is non-zero.
			if (!RTFunc.Empty(oDCItemCSLE.TextValue) && !RTFunc.Empty(oDCTypeSLE.Buffer) &&
				!RTFunc.Empty(oDCDateSLE.Buffer) && !__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0))
			{
				oCCPBLINEDONE.Enable();
				oCCPBLineLOG.Enable();
			}
			else
			{
				oCCPBLINEDONE.Disable();
				oCCPBLineLOG.Disable();
			}
		}
		return __Usual._NIL;
	}
}
