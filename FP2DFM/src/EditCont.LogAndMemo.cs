/*
 * Two button handlers on the edit form open a child window seeded from the form's own fields and
 * its oIvLogHis server. PBLineLOG picks a modal window by the button caption. PBMemo picks one of
 * five windows by transaction type, cKey, committee type and the lMembers flag. Every branch sets
 * ParentWd to this form, except the reattribution dialog. Each window gets a copy of aMemoArr, so
 * edits there do not touch this form's array unless the child writes back.
 */
using System.Runtime.InteropServices;
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Text;
using global::XSharp;
using static XSharp.RT.Functions;
#pragma warning disable RIN056, RIN024


public partial class EditCont : EditHistory
{

[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual PBLineLOG(params __Usual[] x)
{
	// The button's caption selects the window, so the caption text must match these literals
	// exactly as set elsewhere; any other caption falls through to the general log editor.
	bool y = __Usual.__InexactEquals(oCCPBLineLOG.Caption, "Sched. H3");
	if (y)
	{
		oSchH3Window = new SchH3Window(Owner);
		oSchH3Window.ParentWd = this;
		oSchH3Window.InitValues(oDCDescSLE.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, oIvLogHis, oIvEopnKsh, oIvComKsh);
		oSchH3Window.LogCount = cLogCount;
		oSchH3Window.WindowID = 0;
		oSchH3Window.Icon = new MODALLIGHT();
		oSchH3Window.Modal = true;
		// An empty cLogCount gives EditMode 0, otherwise 1; the same mapping is repeated for each
		// window type.
		if (Empty(cLogCount))
		{
			oSchH3Window.EditMode = 0;
		}
		else
		{
			oSchH3Window.EditMode = 1;
		}
		oSchH3Window.Show();
	}
	else
	{
		y = __Usual.__InexactEquals(oCCPBLineLOG.Caption, "Loan Info");
		if (y)
		{
			oLoanInfoWindow = new LoanInfoWindow(Owner);
			oLoanInfoWindow.ParentWd = this;
			// Only in EditMode 1 is the _btrans field read from the grid's current record;
			// otherwise 0 is passed.
			oLoanInfoWindow.InitValues("C", CategoryEdit.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, nEditMode == 1 ? Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btrans) : (__Usual)0, oIvLogHis);
			oLoanInfoWindow.LogCount = cLogCount;
			oLoanInfoWindow.WindowID = 0;
			oLoanInfoWindow.Icon = new MODALLIGHT();
			oLoanInfoWindow.Modal = true;
			if (Empty(cLogCount))
			{
				oLoanInfoWindow.EditMode = 0;
			}
			else
			{
				oLoanInfoWindow.EditMode = 1;
			}
			oLoanInfoWindow.Show();
		}
		else
		{
			oLogEditWindow = new LogEditWindow(Owner);
			oLogEditWindow.ParentWd = this;
			oLogEditWindow.ClientNo = nClientNo;
			oLogEditWindow.WindowID = 0;
			oLogEditWindow.LogCount = cLogCount;
			oLogEditWindow.InitValues("C", oDCDateSLE.Buffer, oIvLogHis, oDCTypeSLE.Buffer);
			oLogEditWindow.CallerId = 4;
			oLogEditWindow.Icon = new MODALLIGHT();
			oLogEditWindow.Modal = true;
			// With no cLogCount, the log window starts with this form's description text;
			// otherwise LogDesc is set to an empty string.
			if (Empty(cLogCount))
			{
				oLogEditWindow.LogDesc = oDCDescSLE.Buffer;
				oLogEditWindow.EditMode = 0;
			}
			else
			{
				oLogEditWindow.LogDesc = XSharp.Core.Functions.Space(0);
				oLogEditWindow.EditMode = 1;
			}
			oLogEditWindow.Show();
		}
	}
	return __Usual._NIL;
}

[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual PBMemo(params __Usual[] x)
{
	// Every branch receives this clone, not aMemoArr itself.
	__Array y = AClone(aMemoArr);
	// In-kind entries ("IK") use the EMemoEditWin variant, but when lFedCmte is set only if
	// nClientNo equals nCandAno.
	if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK") && (!lFedCmte || nClientNo == nCandAno))
	{
		oMemoEditWindow = new EMemoEditWin(Owner);
		oMemoEditWindow.ParentWd = this;
		oMemoEditWindow.InitValues("M ", cKey, cClient, oDCTypeSLE.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, oIvLogHis, y);
		oMemoEditWindow.Icon = new MODALLIGHT();
		oMemoEditWindow.Caption = "In-Kind Memos for " + XSharp.Core.Functions.Trim((string)oDCDescSLE.Buffer) + " -- " + DToC((__Date)oDCDateSLE.Buffer);
		oMemoEditWindow.Show();
	}
	else
	{
		// This test must come before the next one, which has the same conditions minus lMembers;
		// reversing them would make the member window unreachable.
		if (__StringEquals(cKey, "2") && __StringEquals(cCmteType, "L") && lMembers)
		{
			oMemberWindow = new MemberWindow(Owner);
			oMemberWindow.ParentWd = this;
			oMemberWindow.InitValues("PS", cClient, oDCTypeSLE.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, oIvLogHis, y);
			oMemberWindow.Icon = new MODALLIGHT();
			// Str3 with width 12 and 2 decimals, then LTrim, turns an amount of 150 into "150.00",
			// giving "... --  $150.00 on " plus the date.
			oMemberWindow.Caption = "Memberships for " + XSharp.Core.Functions.Trim((string)oDCDescSLE.Buffer) + " --  $" + XSharp.Core.Functions.LTrim(Str3((__Float)oDCAmountSLE.Buffer, 12, 2)) + " on " + DToC((__Date)oDCDateSLE.Buffer);
			oMemberWindow.Show();
		}
		else
		{
			if (__StringEquals(cKey, "2") && __StringEquals(cCmteType, "L"))
			{
				oPartnerWindow = new PartnerWindow(Owner);
				oPartnerWindow.ParentWd = this;
				oPartnerWindow.InitValues("PS", cClient, oDCTypeSLE.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, oIvLogHis, y);
				oPartnerWindow.Icon = new MODALLIGHT();
				oPartnerWindow.Caption = "Partnerships for " + XSharp.Core.Functions.Trim((string)oDCDescSLE.Buffer) + " --  $" + XSharp.Core.Functions.LTrim(Str3((__Float)oDCAmountSLE.Buffer, 12, 2)) + " on " + DToC((__Date)oDCDateSLE.Buffer);
				oPartnerWindow.Show();
			}
			else
			{
				if (__StringEquals(cKey, "1"))
				{
					// The dialog is created with this form as owner rather than Owner, and is
					// placed at the origin of oDCFxInfo.
					oReattribDiag = new ReattribDiag(this);
					oReattribDiag.Origin = oDCFxInfo.Origin;
					oReattribDiag.InitValues(nClientNo, oIvMainDB.FIELDGET(SymbolTable._fhano), oDCDateSLE.Buffer, oDCAmountSLE.Buffer, y);
					oReattribDiag.Show();
				}
				else
				{
					oMemoEditWindow = new CMemoEditWin(Owner);
					oMemoEditWindow.ParentWd = this;
					oMemoEditWindow.InitValues("M ", cClient, oDCTypeSLE.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, oIvLogHis, y);
					oMemoEditWindow.Icon = new MODALLIGHT();
					// When the item control's ProgCode equals cClient, a fixed caption is used and
					// this form's comment field is also overwritten.
					if (oDCItemCSLE.ProgCode == cClient)
					{
						oMemoEditWindow.Caption = "Joint Fundraiser Memos";
						oDCCommentSLE.Buffer = "Joint Fundraiser";
					}
					else
					{
						oMemoEditWindow.Caption = "Memos for " + XSharp.Core.Functions.Trim((string)oDCDescSLE.Buffer) + " -- " + DToC((__Date)oDCDateSLE.Buffer);
					}
					oMemoEditWindow.Show();
				}
			}
		}
	}
	// Both handlers return NIL whichever window was opened.
	return __Usual._NIL;
}

}
