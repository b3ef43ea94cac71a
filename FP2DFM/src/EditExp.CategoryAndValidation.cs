/*
 * Backs a disbursement-entry window. XPreShow opens the COM, LOGHIS, CREG and BATCH files and can
 * veto the window. XPostShow then builds the grid. StDefCat and CashTot derive a default category
 * and a cash amount from the entry fields and global settings. XValidLine gates a line before it
 * is stored. ShowHideFxInfo keeps the info strip in step with the branch and the memo entries, and
 * UpdateMemo re-runs it after memos change.
 */
using System;
using XSharp;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class EditExp : EditHistory
{
	/// <summary>
	/// The first argument is a record number. A positive value on a row from another branch shows a
	/// read-only notice. Otherwise a non-empty aMemoArr is summarised, e.g. three memos of 10, 20
	/// and 5.50 give "   3 memo entries totaling $35.50". With no memos the strip is cleared and
	/// hidden.
	/// </summary>
	public virtual __Usual ShowHideFxInfo(params __Usual[] x)
	{
		__Usual nTemEle = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		if (nBranchNo != GLOnBRANCHNO && nTemEle > 0)
		{
			oDCFxInfo.Buffer = XGetAnyBranchName((byte)Send(oDCbGrid.Server, "FIELDGET", new __Symbol("bbranch"))) + " disbursement.  Cannot edit.";
			oDCFxInfo.Show();
		}
		else if (!Empty(aMemoArr))
		{
			uint i;
			__Float uTotAmt = 0;
			// The loop counter is 1-based, so rows are read at i - 1, and column 5 holds the
			// amount being summed.
			for (i = 1; i <= ALen(aMemoArr); i++)
			{
				uTotAmt = (__Float)((__Usual)uTotAmt + aMemoArr[(int)i - 1, 5]);
			}
			i = ALen(aMemoArr);
			oDCFxInfo.Buffer = Space(3) + (i == 1 ? "One memo entry of " : LTrim(Str2((__Float)i, 3)) + " memo entries totaling ") + "$" + LTrim(NtoC(uTotAmt, 12, 2));
			oDCFxInfo.Show();
		}
		else
		{
			oDCFxInfo.Buffer = Space(0);
			oDCFxInfo.Hide();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Returns blank when the type is contained in "OT/MR/MD". Otherwise it first uses column 3 of
	/// the aTypeArr row whose first element matches the type. Only when that gives nothing does it
	/// fall back to hard-coded codes, chosen by committee type and candidate flags or else by
	/// branch state. A state not listed below leaves the result blank.
	/// </summary>
	public virtual __Usual StDefCat(params __Usual[] x)
	{
		TypeFilter filter = new TypeFilter();
		uint nRet;
		string cRet = "";
		filter.cType = "";
		if (Instr((string)oDCTypeSLE.Buffer, "OT/MR/MD"))
		{
			return Space(0);
		}
		else
		{
			// filter.cType must be set before AScan, because the scan calls filter.MatchesType.
			// The code-block text only describes the match.
			filter.cType = (string)oDCTypeSLE.Buffer;
			nRet = AScan(aTypeArr, new __Usual(new CodeBlock(new ConvertValue<__Usual, __Usual>(filter.MatchesType), " { |x| x[1] == cType }")));
			cRet = Space(0);
			if (nRet != 0)
			{
				cRet = (string)aTypeArr[(int)nRet - 1, 3];
			}
			if (Empty(cRet))
			{
				// Instr tests whether GLOcCMTETYPE is contained in "FUMG", so only those committee
				// types take this branch.
				if (Instr(GLOcCMTETYPE, "FUMG"))
				{
					if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "TO"))
					{
						// GLOlCANDIDATE false gives "22". True with GLOlPRESCAND false gives "18".
						// Both true gives "24".
						cRet = !GLOlCANDIDATE ? "22" : (!GLOlPRESCAND ? "18" : "24");
					}
					else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO") && !GLOlCANDIDATE)
					{
						cRet = "27";
					}
					else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "RC"))
					{
						// cKey "1" picks the A suffix; any other key picks C.
						if (__StringEquals(cKey, "1"))
						{
							cRet = (!GLOlCANDIDATE || GLOlPRESCAND) ? "28A" : "20A";
						}
						else
						{
							cRet = (!GLOlCANDIDATE || GLOlPRESCAND) ? "28C" : "20C";
						}
					}
					else
					{
						cRet = !GLOlCANDIDATE ? "21B" : (!GLOlPRESCAND ? "17" : "23");
					}
				}
				else
				{
					if (__StringEquals(GLOcBRNSTATE, "AK"))
					{
						cRet = "EXP";
					}
					else if (__StringEquals(GLOcBRNSTATE, "CA"))
					{
						if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
						{
							cRet = "C";
						}
						else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "CX"))
						{
							cRet = "A";
						}
						else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
						{
							cRet = "H";
						}
						else
						{
							cRet = "E";
						}
					}
					else if (__StringEquals(GLOcBRNSTATE, "FL"))
					{
						cRet = "7A";
					}
					else if (__StringEquals(GLOcBRNSTATE, "ID"))
					{
						cRet = "B";
					}
					else if (__StringEquals(GLOcBRNSTATE, "IN"))
					{
						cRet = !__Usual.__InexactEquals(oDCTypeSLE.Buffer, "DB") ? "B" : "D";
					}
					else if (Instr(GLOcBRNSTATE, "MD/DE"))
					{
						cRet = "2";
					}
					else if (__StringEquals(GLOcBRNSTATE, "MS"))
					{
						cRet = "06";
					}
					else if (__StringEquals(GLOcBRNSTATE, "NE"))
					{
						cRet = !__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK") ? "14" : "15";
					}
					else if (__StringEquals(GLOcBRNSTATE, "NJ"))
					{
						cRet = "1D";
					}
					else if (__StringEquals(GLOcBRNSTATE, "NY"))
					{
						if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "TO"))
						{
							cRet = "H";
						}
						else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "RF"))
						{
							cRet = "M";
						}
						else
						{
							// For NY types other than TO and RF, a negative amount gives "E" and
							// anything else gives "F".
							cRet = oDCAmountSLE.Buffer < 0 ? "E" : "F";
						}
					}
					else if (__StringEquals(GLOcBRNSTATE, "OH"))
					{
						if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "DB"))
						{
							cRet = "31N";
						}
						else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
						{
							cRet = "31K";
						}
						else
						{
							cRet = "31B";
						}
					}
					else if (__StringEquals(GLOcBRNSTATE, "PA"))
					{
						cRet = !__Usual.__InexactEquals(oDCTypeSLE.Buffer, "DB") ? "3" : "4";
					}
					else if (__StringEquals(GLOcBRNSTATE, "TN"))
					{
						cRet = "D";
					}
					else if (__StringEquals(GLOcBRNSTATE, "TX"))
					{
						cRet = "F";
					}
					else if (__StringEquals(GLOcBRNSTATE, "VA"))
					{
						cRet = "D";
					}
				}
			}
			return cRet;
		}
	}

	/// <summary>
	/// Calls the base first, then refreshes the info strip with the grid server's current RECNO so
	/// the memo total shown matches the new memos.
	/// </summary>
	public override __Usual UpdateMemo(params __Usual[] x)
	{
		__Usual aArray = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		__Usual cChtype = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
		base.UpdateMemo(aArray, cChtype);
		ShowHideFxInfo(IVarGet(__Usual.ToObject(oDCbGrid.Server), "RECNO"));
		return __Usual._NIL;
	}

	/// <summary>
	/// Runs after a successful XPreShow. The FILE order is set on oIvEopnKsh before BuildGrid fills
	/// the grid.
	/// </summary>
	public override __Usual XPostShow(params __Usual[] x)
	{
		ReNewWindow();
		oIvEopnKsh.SetOrder("FILE");
		BuildGrid();
		LineSECTION1(0);
		return true;
	}

	/// <summary>
	/// Returning false stops the window. That happens with no client, a failed level-9 password
	/// check, or any of the four files failing to open. Each file gets its index order right after
	/// opening. Batch controls are hidden and the event field widened when batch processing is off.
	/// </summary>
	public override __Usual XPreShow(params __Usual[] x)
	{
		if (nClientNo == 0 || !XPassWord(oParentWD, 9))
		{
			return false;
		}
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
		oIvCregKsh = new XUseFile("CREG", "CREG", true, false, 7);
		if (!(bool)oIvCregKsh.Used)
		{
			return false;
		}
		oIvCregKsh.SetOrder("CHECK");
		oIvCregKsh.BranchOnly = true;
		oIvBatch = new XUseFile("BATCH", "BATCH", true, false, 7);
		if (!(bool)oIvBatch.Used)
		{
			return false;
		}
		if (!GLOlBATCHPROC)
		{
			oDCBatchFx.Hide();
			oDCBatchSLE.Hide();
			oDCBatchDSLE.Hide();
			oDCEventDSLE.Size = new __Usual(new Dimension(242, 20));
		}
		// Only after every check passes is the parent flagged with DisbOpen and told to update its
		// search controls.
		IVarPut(oParentWD, "DisbOpen", 1);
		Send(new __Usual(oParentWD), "EnableDisableSearch", 1);
		return true;
	}

	/// <summary>
	/// Checks run in a fixed order. The first failure focuses the offending field and returns
	/// false, so true means every rule passed. A blank description is filled from the item
	/// description. A zero amount is allowed only for type DB.
	/// </summary>
	public virtual __Usual XValidLine(params __Usual[] x)
	{
		if (Empty(oDCItemCSLE.Buffer))
		{
			MsgBox("You must enter a code ..", this.Caption, 16u);
			oDCItemCSLE.SetFocus();
			return false;
		}
		if (Empty(oDCDescSLE.Buffer))
		{
			oDCDescSLE.Buffer = oDCItemDSLE.Buffer;
		}
		if (!XValidDate((string)oDCDateSLE.CharBuffer, 0))
		{
			oDCDateSLE.SetFocus();
			return false;
		}
		if (!XCheckClosing((__Date)oDCDateSLE.Buffer))
		{
			oDCDateSLE.SetFocus();
			return false;
		}
		if (__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0) && __Usual.__InexactNotEquals(oDCTypeSLE.Buffer, "DB"))
		{
			MsgBox("Cannot record zero amounts.", "Missing Amount");
			oDCAmountSLE.SetFocus();
			return false;
		}
		if ((bool)OverTheLimit())
		{
			oDCAmountSLE.SetFocus();
			return false;
		}
		if (Empty(oDCTypeSLE.Buffer))
		{
			MsgBox("The disbursement type cannot be left blank.", "Missing Disbursement Type");
			oDCTypeSLE.SetFocus();
			return false;
		}
		if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "PD") && Empty(CategoryEdit.Buffer))
		{
			MsgBox("If you're entering a political disbursement, then you must also enter the appropriate " + GLOcSCHFORM + ".", "Missing " + GLOcSCHFORM);
			CategoryEdit.SetFocus();
			return false;
		}
		if (oDCCheckSLE.Buffer < 0)
		{
			MsgBox("Check numbers cannot be negative.", "Invalid Check Number");
			oDCCheckSLE.SetFocus();
			return false;
		}
		if ((__Date)oDCDateSLE.Buffer > XDateToday())
		{
			MsgBox("Date for this line item cannot be after " + DToC(XDateToday()), this.Caption, 16u);
			oDCDateSLE.SetFocus();
			return false;
		}
		// A confirmation is asked only when the line already had a back-reference (nRBackRef
		// non-zero) and the control now holds a different one.
		if (__Usual.__InexactNotEquals(oDCBackRefSLE.BackRefTrans, nRBackRef) && nRBackRef != 0)
		{
			if (!YesNoBox("This transaction has been applied to a different loan or debt.  Are you sure you want to do this?", "Back-Reference Change"))
			{
				oDCBackRefSLE.SetFocus();
				return false;
			}
		}
		// The deposit-date comparison runs before the batch lookup, so a batch with an earlier
		// deposit date is rejected without being sought.
		if (oDCBatchSLE.Buffer > 0) //check for deposit date against batch number
		{
			if (oDCBatchSLE.DepositDate < oDCDateSLE.Buffer)
			{
				MsgBox("You cannot add a receipt to a batch with an earlier deposit date.  "
					+ "The deposit date of batch " + LTrim(Str2((__Float)oDCBatchSLE.Buffer, 6)) + " is " + DToC((__Date)oDCBatchSLE.DepositDate)
					+ " while the date entered is " + DToC((__Date)oDCDateSLE.Buffer) + ".", "Invalid Deposit Date");
				oDCBatchSLE.SetFocus();
				return false;
			}
			// BATCH order is set just before the seek, which uses the numeric value of the batch
			// field's current text.
			oIvBatch.SetOrder("BATCH");
			if (!oIvBatch.Seek(Val((string)oDCBatchSLE.CurrentText), false, false))
			{
				MsgBox("This batch number does not exist.  If you wish to add it, click on the Batch button.", "Invalid Batch Number");
				oDCBatchSLE.SetFocus();
				return false;
			}
		}
		return true;
	}

	private __Usual BatchBuffer()
	{
		return new __Usual(oDCBatchSLE);
	}

	private __Usual FxHelpBuffer()
	{
		return new __Usual(HelpText);
	}

	/// <summary>
	/// Arguments not supplied default to the window's amount, CCI, type and category fields. The
	/// amount is returned except for category "OTH " or an empty type. It is also zeroed when CCI
	/// is blank and the type is not IK, OT or RA. E.g. 100 with blank CCI gives 0 for "PD" and 100
	/// for "IK".
	/// </summary>
	public virtual __Usual CashTot(params __Usual[] x)
	{
		__Usual nAmount = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		__Usual cTemCCI = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
		__Usual cTemType = x != null && x.Length >= 3 ? x[2] : __Usual._NIL;
		__Usual cTemCat = x != null && x.Length >= 4 ? x[3] : __Usual._NIL;
		__Float nCashRet;
		nCashRet = 0.00;
		Default(ref nAmount, oDCAmountSLE.Buffer);
		Default(ref cTemCCI, oDCCCISLE.Buffer);
		Default(ref cTemType, oDCTypeSLE.Buffer);
		Default(ref cTemCat, CategoryEdit.Buffer);
		if (__Usual.__InexactNotEquals(cTemCat, "OTH ") && !Empty(cTemType))
		{
			nCashRet = (__Float)nAmount;
			if (Empty(cTemCCI) && !Instr((string)cTemType, "IK/OT/RA"))
			{
				nCashRet = 0.00;
			}
		}
		return nCashRet;
	}

	public virtual __Usual CheckCandInfo(params __Usual[] x)
	{
		string cTemp = "";
		// Acts only when no candidate is linked, the committee type is one of FUMG, and the
		// category (padded to 5) differs from rowCategory.
		if (nCandidate == 0 && Instr(GLOcCMTETYPE, "FUMG") && PadR(CategoryEdit.CurrentText, 5, " ") != rowCategory)
		{
			// GLOlPRESCAND is tested before GLOlCANDIDATE here. If the padded category equals the
			// code chosen, a modal CandInfoWindow opens for the client. The method returns true
			// either way.
			if (GLOlPRESCAND)
			{
				cTemp = "24   ";
			}
			else if (GLOlCANDIDATE)
			{
				cTemp = "18   ";
			}
			else
			{
				cTemp = "23   ";
			}
			if (__StringEquals(PadR(CategoryEdit.CurrentText, 5, " "), cTemp))
			{
				oCandInfoWindow = new CandInfoWindow(this.Owner);
				oCandInfoWindow.ParentWd = new __Usual(this);
				oCandInfoWindow.InitValues(nClientNo, cCandStr, true);
				oCandInfoWindow.WindowID = 0;
				oCandInfoWindow.Icon = new __Usual(new MODALLIGHT());
				oCandInfoWindow.Modal = true;
				oCandInfoWindow.Show();
			}
		}
		return true;
	}

	/// <summary>
	/// Disables the save button and shows the given message as its tooltip. EnableSave undoes this
	/// and restores the "Save and Exit" tooltip.
	/// </summary>
	public virtual __Usual DisableSave(params __Usual[] x)
	{
		__Usual CMessage = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		oCCPBSAVE.Disable();
		oCCPBSAVE.ToolTipText = CMessage;
		return __Usual._NIL;
	}

	public virtual __Usual EnableSave(params __Usual[] x)
	{
		oCCPBSAVE.Enable();
		oCCPBSAVE.ToolTipText = "Save and Exit";
		return __Usual._NIL;
	}
}
