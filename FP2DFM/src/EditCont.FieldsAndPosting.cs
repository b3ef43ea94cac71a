/*
 * Declares the controls, child windows and running totals of the EditCont entry form, plus the
 * methods that keep those totals in step as single fields are edited. CashTot turns the amount,
 * CCI, type and category buffers into the cash value that counts toward totals. PostAmount,
 * PostCCI and PostDate each compare a field with its last posted value (nRAmount, cRCCI, dRDate).
 * On a change they feed old and new cash values into PGYRUpdate, UpdateTotal and UpdateYTD, then
 * store the new value. PGYRUpdate keeps PgyrArray rows of {key, total} and remembers the last
 * touched row in pgyrElement, so its calls depend on the order the posting methods make them.
 * CheckRefunds walks the client's ledger records to take qualifying refunds out of those totals.
 */
using System;
using System.Linq;
using Xs = XSharp;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using XSharp;
using XSharp.RT;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
public partial class EditCont : EditHistory
{
	protected XDonorSLE oDCItemCSLE;
	protected XDescControl oDCItemDSLE;
	protected XTextSLE oDCDescSLE;
	protected XDateSLE oDCDateSLE;
	protected XNumberSLE oDCAmountSLE;
	protected XCCISLE oDCCCISLE;
	protected XArraySLE oDCTypeSLE;
	protected XPushButton oCCPBLINEDONE;
	protected XCheckBox oDCAllCmteCBX;
	protected XTextSLE oDCCommentSLE;
	protected XTextSLE oDCCheckSLE;
	protected XBatchSLE oDCBatchSLE;
	protected XDescControl oDCBatchDSLE;
	protected XCheckBox oDCMailedCBX;
	protected XDateSLE oDCMailDateSLE;
	protected XLetterSLE oDCLetterSLE;
	protected XDescControl oDCLetterDSLE;
	protected XBackRefSLE oDCBackRefSLE;
	protected XCategorySLE CategoryEdit;
	protected XDescControl oDCCatDSLE;
	protected XPGYRSLE PgyrEdit;
	protected XDescControl ElectionDescriptionField;
	protected XGroupBox oDCPoliticalGB;
	protected XGLAcctSLE oDCDebitSLE;
	protected XDescControl oDCDebitDSLE;
	protected XGLAcctSLE oDCCreditSLE;
	protected XDescControl oDCCreditDSLE;
	protected XGroupBox oDCAccountGB;
	protected XPushButtonBold oCCPBAbandon;
	protected XPushButton oCCPBLineDELETE;
	protected XPushButton oCCPBLineCLEAR;
	protected XPushButton oCCPBEarmark;
	protected XPushButton oCCPBMemo;
	protected XPushButton oCCPBLineLOG;
	protected XPushButtonBold oCCPBSAVE;
	protected XPushButton oCCPBDesc;
	protected XHelpText FxHelpText;
	protected XFixedText oDCFxInfo;
	protected XFixedTextBold oDCCommentFx;
	protected XFixedTextBold oDCLetterFx;
	protected XFixedText oDCFxSubtot;
	protected XFixedTextBold oDCCheckFx;
	protected XFixedText YtdControl;
	protected XFixedText oDCFxCurrent;
	protected XFixedText oDCCurrentFx;
	protected XFixedText oDCYTDFx;
	protected XFixedText oDCSystemFx;
	protected XFixedText oDCFxEarmark;
	protected XFixedTextBold oDCApplyFx;
	protected XFixedText oDCFxRefunds;
	protected XFixedText oDCFxTotal;
	protected XFixedText oDCFxLoan;
	protected XFixedText oDCLoanFx;
	protected XFixedText oDCYTDFx1;
	protected XFixedText oDCRefundsFx;
	protected XFixedText oDCPledgeFx;
	protected XFixedText oDCFxPledge;
	protected XFixedText oDCFxPast;
	protected XFixedText oDCPastFx;
	protected solreTor.bBrowser.bBrowser oDCbGrid;
	protected XFixedTextBold oDCBatchFx;
	protected XFixedTextBold oDCFxCat;
	protected XFixedTextBold oDCFixedText4;
	protected XFixedTextBold oDCFxDR;
	protected XFixedTextBold oDCFxCR;
	protected SchH3Window oSchH3Window;
	protected LoanInfoWindow oLoanInfoWindow;
	protected MemberWindow oMemberWindow;
	protected PartnerWindow oPartnerWindow;
	protected ReattribDiag oReattribDiag;
	protected EarmarkWindow oEarmarkWindow;
	protected EditMemo oMemoEditWindow;
	protected CardInfoDiag oCardInfoDiag;
	protected WireInfoDiag oWireInfoDiag;
	private __Array aTypeArr;
	private string cLogTmp;
	private UInt32 nTrans;
	private __Float nSubtot;
	private __Float nTotal;
	/// <summary>
	/// Running cash total for records dated in the current year, lowered by CheckRefunds, moved by
	/// PostDate and shown in YtdControl.
	/// </summary>
	private __Float ytdTotal;
	private __Float Pg1Total;
	/// <summary>
	/// Running cash total for records dated in other years, adjusted the same way and shown in
	/// oDCFxPast.
	/// </summary>
	private __Float nPastTot;
	private string cDefType;
	private string cDefLoan;
	private string cDefInt;
	private string cCmteType;
	private string cRefundExp;
	/// <summary>
	/// CCI value as of the last PostCCI, used to work out the old cash amount after the field has
	/// changed.
	/// </summary>
	private string cRCCI;
	private string cRType;
	private string lastPgyr;
	private string lastCategory;
	/// <summary>
	/// Cash amount as last posted by PostAmount; it becomes the old amount handed to PGYRUpdate on
	/// the next change.
	/// </summary>
	private __Float nRAmount;
	/// <summary>
	/// Rows of {key padded to five characters, running total}; AScan positions are 1-based, so row
	/// n is read at index n-1.
	/// </summary>
	private __Array PgyrArray;
	/// <summary>
	/// 1-based PgyrArray row touched by the last PGYRUpdate, or 0 for none; PGYRUpdate reuses it as
	/// the old row without searching for the old key.
	/// </summary>
	private UInt32 pgyrElement;
	internal static object CurrentControl;
	/// <summary>
	/// Returns the batch edit control wrapped in a usual, as the help text and donor getters below
	/// do for their controls.
	/// </summary>
	private __Usual GetBatchEdit()
	{
		return new __Usual((object)this.oDCBatchSLE);
	}
	private __Usual GetHelpText()
	{
		return new __Usual((object)this.FxHelpText);
	}
	private __Usual GetDonorEdit()
	{
		return new __Usual((object)this.oDCItemCSLE);
	}
	//non-cash gifts (IK/OT/RA) are included in the amount of a candidate contribution
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nAmount", "cTemCCI", "cTemType", "cTemCat" })]
	public virtual __Usual CashTot(params __Usual[] x)
	{
        // Missing trailing arguments stay NIL so Default below fills them from the form's current
        // buffers; PostCCI relies on this to pass only an older CCI.
        int nArgs = x != null ? x.Length : 0;
        __Usual nAmount = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual cTemCCI = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual cTemType = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual cTemCat = nArgs >= 4 ? x[3] : __Usual._NIL;

        Default(ref nAmount, ((XSingleLineEdit)this.oDCAmountSLE).Buffer);
		Default(ref cTemCCI, ((XSingleLineEdit)this.oDCCCISLE).Buffer);
		Default(ref cTemType, ((XSingleLineEdit)this.oDCTypeSLE).Buffer);
		Default(ref cTemCat, ((XSingleLineEdit)this.CategoryEdit).Buffer);
		__Float nCashAmt = 0;
		// An "OTH " category or an empty type always gives zero cash.
		if (__Usual.__InexactNotEquals(cTemCat, "OTH ") && !Empty(cTemType))
		{
			nCashAmt = (__Float)nAmount;
			// With an empty CCI only a type found within the text IK/OT/RA keeps its amount:
			// amount 50 with type IK stays 50, with type CA it becomes 0; any nonempty CCI keeps
			// the amount.
			if (Empty(cTemCCI) && !Instr((string)cTemType, "IK/OT/RA"))
			{
				nCashAmt = 0;
			}
		}
		return (__Usual)nCashAmt;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { "aPGYR" })]
	public virtual __Usual CheckRefunds(params __Usual[] x)
	{
        __Usual aPGYR = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        string PgyrKey = "";

        string cOldOrder =  "";
		UInt32 nLenAPGYR;
		// Remembers the current index order so it can be put back at the end, since the seek below
		// needs the FILE order.
		cOldOrder = (string)((VO.DbServer)this.oIvEopnKsh).OrderInfo(DBOI_NAME);
		bool fSetOrder = (cOldOrder != "FILE");
		if (fSetOrder)
		{
			((VO.DbServer)this.oIvEopnKsh).SetOrder("FILE");
		}
		// Seek lands on the first record for cClient, and the loop walks on while the record's
		// oano matches nClientNo and end of file is not reached.
		if (((VO.DataServer)this.oIvEopnKsh).Seek(cClient, false, false))
		{
			while (__Usual.__InexactEquals((__Usual)nClientNo, ((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._oano)) && (bool)!((VO.DataServer)this.oIvEopnKsh).EoF)
			{
				// A record counts as a refund when its code is found within cRefundExp, its CCI is
				// nonempty, its type is not OT and its branch equals the global branch number.
				if (Instr((string)((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._ocode), cRefundExp) && !Empty(((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._occi))
					&& __Usual.__InexactNotEquals(((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._otype), "OT")
					&& __Usual.__InexactEquals(((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
				{
					//update the refund total
					this.nRefunds = (__Float)((__Usual)this.nRefunds + ((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._oamt));
					//update the appropriate total for system comparison
					if (Year((__Date)((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._odate)) == Year(Today()))
					{
						// The refund lowers the bucket for its own year, so a refund of 40 dated
						// this year raises nRefunds by 40 and lowers ytdTotal by 40, leaving
						// nPastTot untouched.
						this.ytdTotal = (__Float)((__Usual)this.ytdTotal - ((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._oamt));
					}
					else
					{
						this.nPastTot = (__Float)((__Usual)this.nPastTot - ((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._oamt));
					}

	                PgyrKey = (string)((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._opgyr);

	                // Finds the aPGYR row whose first column equals the record's key and takes the
	                // refund off that row's total; a key with no row changes nothing in the array.
	                nLenAPGYR = AScan((__Array)aPGYR, new __Usual((object)new CodeBlock(new ConvertValue<__Usual, __Usual>(row => row[0] == (__Usual)PgyrKey), " { |x| x[1] == cTemPGYR }")));
					if (nLenAPGYR != 0)
					{
						((__Array)aPGYR)[(int)(nLenAPGYR) - 1, 1] = ((__Array)aPGYR)[(int)(nLenAPGYR) - 1, 1] - ((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._oamt);
					}
				}
				((VO.DataServer)this.oIvEopnKsh).Skip(1);
                // After skipping, the next record's key is looked up and, when it has a row, that
                // row's total is written to oDCFxCurrent, so the label is rewritten on each pass.
                PgyrKey = (string)((VO.DataServer)this.oIvEopnKsh).FIELDGET(SymbolTable._opgyr);

                nLenAPGYR = AScan((__Array)aPGYR, new __Usual((object)new CodeBlock(new ConvertValue<__Usual, __Usual>(row => row[0] == (__Usual)PgyrKey), " { |x| x[1] == cTemPGYR }")));
				if (nLenAPGYR != 0)
				{
					oDCFxCurrent.Buffer = (__Usual)ZipCodes.Functions.NtoC((__Float)((__Array)aPGYR)[(int)nLenAPGYR - 1, 1], (byte)12, (byte)2);
				}
			}
		}
		// The previous order is restored only when it was changed above, so the caller sees the
		// order it had.
		if (fSetOrder)
		{
		    ((VO.DbServer)this.oIvEopnKsh).SetOrder(cOldOrder);
		}
		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { "CMessage" })]
	public virtual __Usual DisableSave(params __Usual[] x)
	{
        __Usual CMessage = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

        // The message becomes the button's tooltip so the user sees why saving is blocked;
        // EnableSave puts the normal tooltip back.
        oCCPBSAVE.Disable();
		oCCPBSAVE.ToolTipText = CMessage;
		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual EnableSave(params __Usual[] x)
	{

        oCCPBSAVE.Enable();
		oCCPBSAVE.ToolTipText = "Save and Exit";
		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual MemoCaption(params __Usual[] x)
	{

        // When the global committee type is found within FUMG the button is always shown with a
        // caption chosen by cKey and cCmteType; otherwise it is shown only for cKey 2 with type L
        // and left as it was in every other case.
        if (Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
		{
			if (cKey == "1")
			{
				oCCPBMemo.Caption = "Reattributions";
			}
			else if (cKey == "2" && cCmteType == "L")
			{
				oCCPBMemo.Caption = "Partners *";
			}
			else
			{
				oCCPBMemo.Caption = "Memos";
			}
			oCCPBMemo.Show();
		}
		else if (cKey == "2" && cCmteType == "L")
		{
			oCCPBMemo.Show();
			// lMembers picks between the Members and Partners captions.
			oCCPBMemo.Caption = lMembers ? "Members" : "Partners";
		}
		return __Usual._NIL;
	}

	//memo functions for 2dfms
	[XSharp.Internal.ClipperCallingConvention(new string[] { "cTemCode", "dExpDate", "dTemDate", "nTemAmt", "cTemType" })]
	public virtual __Usual Old_MbrUpdate(params __Usual[] x)
	{
        int nArgs = x != null ? x.Length : 0;
        __Usual cTemCode = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual dExpDate = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual dTemDate = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual nTemAmt = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual cTemType = nArgs >= 5 ? x[4] : __Usual._NIL;

        // The base year is the later of last year and the year of the dExpDate argument; that
        // argument is read here, while the branches below write the field this.dExpDate.
        uint nTemYear = (uint)Max((__Usual)(Year(ZipCodes.Functions.XDateToday()) - 1), (__Usual)Year((__Date)dExpDate));
		//add an extra year when the date falls in July or later
		if (__StringCompare(DToC((__Date)dTemDate), "07") >= 0 && nTemYear < Year(ZipCodes.Functions.XDateToday()))
		{
			nTemYear = nTemYear + 1;
		}
		__Usual nExpYear = (int)nTemYear;
		nTemAmt = Round(nTemAmt, 2);
		if (__Usual.__InexactEquals(cTemCode, "T    ") && cTip == "V")
		{
			//tickets have no expiration date
			this.dExpDate = (__Date)dTemDate;
		}
		else if (Instr(SubStr3((string)cTemCode, 1, 4), "A   M   "))
		{
			// Each full 30 of the amount adds a year to the gift date, so 95 adds 3. The amount is
			// cut to a whole number before dividing.
			nExpYear += (int)nTemAmt / 30;
			this.dExpDate = ZipCodes.Functions.XAddYear((__Date)dTemDate, (int)nTemAmt / 30);
		}
		else if (__Usual.__InexactEquals(cTemCode, "H    "))
		{
			// Here the amount is divided first and then truncated: with base year Y and amount 65,
			// nExpYear becomes Y + 2 and the expiry is the last day of that year.
			nExpYear += (int)(nTemAmt / 30);
			this.dExpDate = CToD("12/31/" + Str2((__Float)nExpYear, 4));
		}
		else if (__Usual.__InexactEquals(cTemCode, "L "))
		{
			//lapsed members and partners are special cases
			this.dExpDate = CToD(Space(10));
		}
		// cMbrCode keeps the code only when IsMbrCode accepts it, otherwise it is set to an empty
		// string.
		if ((bool)IsMbrCode(new __Usual[] {cTemCode}))
		{
			cMbrCode = (string)cTemCode;
		}
		else
		{
			cMbrCode = Space(0);
		}
		return __Usual._NIL;
	}
	//refamt in array for tracking of Political Sub. Codes totals
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nNewAmt", "nOldAmt", "cNewPGYR", "cOldPGYR" })]
	public virtual __Usual PGYRUpdate(params __Usual[] x)
	{
        int nArgs = x != null ? x.Length : 0;
        __Usual nNewAmt = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nOldAmt = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual NewPgyrKey = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual cOldPGYR = nArgs >= 4 ? x[3] : __Usual._NIL;

        UInt32 metn = 0, mets = 0;
		// Both keys are padded to five characters to match the stored row keys; a blank key is
		// still empty to Empty after padding.
		NewPgyrKey = PadR(NewPgyrKey, 5, " ");
		cOldPGYR = PadR(cOldPGYR, 5, " ");
		//select the previous array element when updating refunds
		if (!Empty(cOldPGYR))
		{
			// The old row comes from pgyrElement rather than a search on cOldPGYR, so it is right
			// only if the previous call left pgyrElement on that key's row.
			mets = pgyrElement;
		}
		//If the PGYRs are identical, and not empty, only change the amounts
		if (__Usual.__InexactEquals(NewPgyrKey, cOldPGYR) && !Empty(cOldPGYR))
		{
			metn = mets;
		}
		//Otherwise, process the updating of the array
		else if (!Empty(NewPgyrKey))
		{
			// Looks up the new key; a missing key gets an appended row with total 0 and metn
			// points at it.
			metn = AScan(PgyrArray, new __Usual((object)new CodeBlock(new ConvertValue<__Usual, __Usual>(row => row[0] == NewPgyrKey), " { |x| x[1] == cNewPGYR }")));
			//Added the PGYR if not found in the array
			if (metn == 0)
			{
				AAdd(PgyrArray, (__Usual)new __Array(new __Usual[] {NewPgyrKey, 0}));
				metn = ALen(PgyrArray);
			}
		}
		else
		{
			metn = 0;
		}
		//if there is an "old" (previously saved) element
		if (mets != 0)
		{
			//update amount in array element
			PgyrArray[(int)mets - 1, 1] = PgyrArray[(int)mets - 1, 1] - nOldAmt;
		}
		//if there is a "new" (currently being saved) element
		if (metn != 0)
		{
			//update amount in array element
			PgyrArray[(int)metn - 1, 1] = PgyrArray[(int)metn - 1, 1] + nNewAmt;
		}
		//now update the screen contribution total if needed
		//if the elements differ and there is an old element
		if (mets != metn && mets != 0)
		{
			//if the old element uses the default pg/yr code
			if (__Usual.__InexactEquals(PgyrArray[(int)mets - 1, 0], cDefPGYR))
			{
				// Only a row whose key equals cDefPGYR drives oDCFxCurrent, so leaving the default
				// key still shows its reduced total.
				oDCFxCurrent.Buffer = (__Usual)ZipCodes.Functions.NtoC((__Float)PgyrArray[(int)mets - 1, 1], (byte)12, (byte)2);
			}
		}
		//if the new element has been changed
		if (metn != 0)
		{
			//if the new element uses the default pg/yr code
			if (__Usual.__InexactEquals(PgyrArray[(int)metn - 1, 0], cDefPGYR))
			{
				// When both rows use the default key this later assignment wins and the label ends
				// on the new row's total.
				oDCFxCurrent.Buffer = (__Usual)ZipCodes.Functions.NtoC((__Float)PgyrArray[(int)metn - 1, 1], (byte)12, (byte)2);
			}
		}
		//remember the current array position
		pgyrElement = metn;
		return __Usual._NIL;
	}
	//Method added to allow cont to have a pop-up edit for donations and gift allocations
	//performs the reverse CashTot calculation and only saves the differential
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PostAmount(params __Usual[] x)
	{
        bool lTemPGYRChange = false;

        // Runs only when the amount buffer differs from nRAmount, the cash value stored by the
        // previous post.
        if (__Usual.__InexactNotEquals(((XSingleLineEdit)this.oDCAmountSLE).Buffer, (__Usual)this.nRAmount))
		{
			__Float nTemusAcc = (__Float)(this.CashTot());
			// A zero cash result is still posted when the amount was cleared to 0, so the earlier
			// amount leaves the totals; a nonzero amount that counts as no cash posts nothing.
			if (nTemusAcc != 0 || __Usual.__InexactEquals(((XSingleLineEdit)this.oDCAmountSLE).Buffer, (__Usual)0))
			{
				// Passing the same key as new and old makes PGYRUpdate adjust the row at
				// pgyrElement in place.
				this.PGYRUpdate(new __Usual[] {nTemusAcc, this.nRAmount, ((XSingleLineEdit)this.PgyrEdit).Buffer, ((XSingleLineEdit)this.PgyrEdit).Buffer});
				this.UpdateTotal(new __Usual[] {nTemusAcc});
				this.UpdateYTD(new __Usual[] {nTemusAcc});
			}
			this.nRAmount = nTemusAcc;
			// Only cKey 1 with a category whose first three characters lie within 11A/17A gets the
			// itemization rules; every other case takes GetDefaultCategory's result.
			if (cKey == "1" && Instr(SubStr3((string)((XSingleLineEdit)this.CategoryEdit).Buffer, 1, 3), "11A/17A"))
			{
				// The threshold is nItemize, or 200.01 when it is 0; with nItemize 0 an amount of
				// 250 sets 11AI, or 17AI when GLOlPRESCAND is set.
				if (((XSingleLineEdit)this.oDCAmountSLE).Buffer >= (nItemize != (__Float)0 ? (__Usual)nItemize : (__Usual)200.01))
				{
					((XSingleLineEdit)this.CategoryEdit).Buffer = ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI";
				}
				else
				{
					string cTemData = "";
					if (ZipCodes.Functions.GLOlCANDIDATE)
					{
						cTemData = ZipCodes.Functions.GLOlPRESCAND ? "17A" : "11A";
						//if this election code's total is over the itemize threshold,
						//set it as an itemized record
						if (pgyrElement > 0 && !Empty(PgyrArray[(int)pgyrElement - 1, 0]))
							if (PgyrArray[(int)pgyrElement - 1, 1] >= (nItemize != (__Float)0 ? (__Usual)nItemize : (__Usual)200.01))
							{
								cTemData = ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI";
								lTemPGYRChange = true;
							}
						if (!lTemPGYRChange)
						{
							// Without that row test, a CalculateYtd result above 200 decides
							// between the itemized and unitemized codes.
							cTemData = this.CalculateYtd() > (__Usual)200 ? (ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI") : (ZipCodes.Functions.GLOlPRESCAND ? "17A" : "11A");
						}
					}
					else
					{
						cTemData = this.CalculateYtd() > (__Usual)200 ? (ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI") : (ZipCodes.Functions.GLOlPRESCAND ? "17A" : "11A");
					}
					((XSingleLineEdit)this.CategoryEdit).Buffer = cTemData;
				}
			}
			else
			{
				((XSingleLineEdit)this.CategoryEdit).Buffer = this.GetDefaultCategory(new __Usual[] {true, "PostAmount"});
			}
		}
		return __Usual._NIL;
	}
	//Method added to allow cont to have a pop-up edit for donations and gift allocations
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PostCCI(params __Usual[] x)
	{

        if (__Usual.__InexactNotEquals(((XSingleLineEdit)oDCCCISLE).Buffer, cRCCI))
		{
			// The old cash value reuses CashTot with only the CCI swapped for cRCCI; type CA and
			// amount 100 going from an empty CCI to a filled one gives old 0, new 100 and adds 100
			// to the totals.
			__Float nOldAmount = (__Float)CashTot(new __Usual[] {__Usual._NIL, cRCCI, __Usual._NIL, __Usual._NIL});
			__Float nNewAmount = (__Float)CashTot();
			// Nothing is posted when the CCI change leaves the cash value as it was, as with an
			// IK, OT or RA type.
			if (nOldAmount != nNewAmount)
			{
				PGYRUpdate(new __Usual[] {nNewAmount, nOldAmount, ((VO.TextControl)PgyrEdit).CurrentText, ((VO.TextControl)PgyrEdit).CurrentText});
				UpdateTotal(new __Usual[] {nNewAmount, nOldAmount});
				UpdateYTD(new __Usual[] {nNewAmount, nOldAmount});
			}
			// ShowHideCardCheck and the cRCCI update run on every CCI change, even when the totals
			// did not move.
			ShowHideCardCheck();
			cRCCI = (string)((VO.TextControl)oDCCCISLE).CurrentText;
		}
		return __Usual._NIL;
	}
	//Method added to allow cont to have a pop-up edit for donations and gift allocations
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PostDate(params __Usual[] x)
	{

        // A date on or before the closing date blocks saving and returns before dRDate is updated,
        // so the year totals are not moved for that date.
        if (!Empty(((XSingleLineEdit)oDCDateSLE).Buffer) && (__Date)((XSingleLineEdit)this.oDCDateSLE).Buffer <= ZipCodes.Functions.GLOdCLOSDATE)
		{
			DisableSave(new __Usual[] {"Cannot enter data before the closing date of " + DToC(
				ZipCodes.Functions.GLOdCLOSDATE), "Period Closed"});
			return __Usual._NIL;
		}
		EnableSave();
		//the date may be changed to a different year
		if (__Usual.__InexactNotEquals(((XSingleLineEdit)this.oDCDateSLE).Buffer, (__Usual)dRDate))
		{
			//check whether the YTD values need to be reduced/increased based on the date change
			if (!(Year((__Date)((XSingleLineEdit)this.oDCDateSLE).Buffer) == Year(dRDate)))
			{
				__Float nTemdiff = (__Float)(this.CashTot());
				if (Year((__Date)((XSingleLineEdit)this.oDCDateSLE).Buffer) == Year(Today()))
				{
					this.ytdTotal += nTemdiff;
				}
				else
				{
					this.nPastTot += nTemdiff;
				}
				if (Year(dRDate) == Year(Today()))
				{
					this.ytdTotal -= nTemdiff;
				}
				else
				{
					this.nPastTot -= nTemdiff;
				}
				this.YtdControl.Buffer = (__Usual)ZipCodes.Functions.NtoC(this.ytdTotal, (byte)12, (byte)2);
				this.oDCFxPast.Buffer = (__Usual)ZipCodes.Functions.NtoC(this.nPastTot, (byte)12, (byte)2);
			}
			// dRDate becomes the reference for the next change of year.
			dRDate = (__Date)((XSingleLineEdit)this.oDCDateSLE).Buffer;
		}
		return __Usual._NIL;
	}
}
