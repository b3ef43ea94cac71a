/*
 * Sets up the disbursement edit window after it is created, then refreshes the vendor details it
 * shows. PostInit fixes the committee flags and pairs each code edit with its description control.
 * It also reads the current branch's default codes, builds the transaction-type choices and their
 * prompt, and fills help text for each field. Finally it reuses aStructure to lay out the browse
 * grid's columns. ReNewWindow reads name and address fields from oIvMainDB's current record, so
 * that record must be positioned first, and then calls SetCaption.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class EditExp : EditHistory
{
	public override __Usual PostInit(params __Usual[] args)
	{
		// In a multi-branch setup, the checkbox is checked only when the eighth character of the
		// system user-vars field is "Y". Otherwise it is forced off. It is hidden either way, so
		// only its Checked value matters afterwards.
		if (ZipCodes.Functions.GLOlMULTIBRN)
		{
			this.AllCommitteeCheckBox.Checked = SubStr3(ZipCodes.Functions.GLOoIVSYSTEM.FIELDGET(SymbolTable._fuservars), 8, 1) == "Y" ? true : false;
			this.AllCommitteeCheckBox.Hide();
		}
		else
		{
			this.AllCommitteeCheckBox.Checked = false;
			this.AllCommitteeCheckBox.Hide();
		}

		// lAllCmtes takes its value from the checkbox state fixed just above.
		lAllCmtes = this.AllCommitteeCheckBox.Checked;
		lUpdateLoans = false;

		// Instr is true when the committee type string occurs within "FUMG", for example a type of
		// "F".
		lFedCmte = Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG");

		nCandidate = 0;
		cCandStr = Space(0);

		// Each code edit gets its matching description control. The batch description is then
		// hidden, leaving only the batch code visible.
		this.oDCItemCSLE.DescControl = this.oDCItemDSLE;
		this.CategoryEdit.DescControl = this.oDCCatDSLE;
		this.ElectionEdit.DescControl = this.ElectionDescControl;
		this.oDCDebitSLE.DescControl = this.oDCDebitDSLE;
		this.oDCCreditSLE.DescControl = this.oDCCreditDSLE;
		this.oDCEventSLE.DescControl = this.oDCEventDSLE;
		this.oDCBatchSLE.DescControl = this.oDCBatchDSLE;
		this.oDCBatchDSLE.Hide();

		// Clear, save and description buttons start disabled.
		this.oCCPBLineCLEAR.Disable();
		this.oCCPBSAVE.Disable();
		this.oCCPBDesc.Disable();

		// The same committee-type test picks the category label: federal types show "FEC Line",
		// others show the schedule form name.
		if (Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
		{
			this.CategoryLabel.CurrentText = "FEC Line";
		}
		else
		{
			this.CategoryLabel.CurrentText = ZipCodes.Functions.GLOcSCHFORM;
		}

		nBranchNo = ZipCodes.Functions.GLOnBRANCHNO;

		nNewOrEdit = 0;
		cTip = "E";

		// The amount mask allows up to seven integer digits and two decimals.
		oDCAmountSLE.Picture = "9999999.99";

		// Moves the branch table to this branch's record, so every FIELDGET below reads from the
		// right row.
		ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);

		// The default type comes from characters 3 and 4 of the misc-defaults field. It falls back
		// to "PD" when blank.
		this.cDefType = SubStr3(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20mscdef), 3, 2);
		if (Empty(cDefType))
		{
			cDefType = "PD";
		}
		this.cDefCR = ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20chk);
		this.cDefDR = ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20exp);
		this.cDefLoan = ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20loan);
		this.defaultInterest = ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20int);
		// The setup field packs fixed-position defaults: category at positions 13 to 17, election
		// at 18 to 22, and a one-character form code at 60 that falls back to "C".
		this.cDefCat = SubStr3(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20setup), 13, 5);
		this.cDefPGYR = SubStr3(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20setup), 18, 5);
		this.cDefCCI = SubStr3(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._f20setup), 60, 1);

		if (Empty(cDefCCI))
		{
			cDefCCI = "C";
		}
		this.nCandAno = ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymbolTable._fcandano);

		aTypeArr = ZipCodes.Functions.XBuildTypeArr("E");

		int n;
		string cMess = "Your choices are: ";
		// The type list starts with a two-space blank entry, followed by each type code. Element 0
		// of a type row is its code and element 1 its description.
		aStructure = new __Array(new __Usual[] { Space(2) });
		for (n = 1; n <= ALen(aTypeArr); n++)
		{
			AAdd(aStructure, aTypeArr[n - 1, 0]);
			cMess += RTrim(aTypeArr[n - 1, 0]) + " (" + RTrim(aTypeArr[n - 1, 1]) + ")";
			// The separator depends on the position. With three types A, B and C: n=1 adds ", ",
			// n=2 equals ALen-1 and adds " and ", and n=3 adds "." This gives "A (..), B (..) and
			// C (..)." With one type, n=1 matches neither test and ends with ".". With no types,
			// the message stays at "Your choices are: ".
			if (n < ALen(aTypeArr) - 1)
			{
				cMess += ", ";
			}
			else if (n == ALen(aTypeArr) - 1)
			{
				cMess += " and ";
			}
			else
			{
				cMess += ".";
			}
		}

		this.oDCTypeSLE.TheArray = aStructure;
		this.oDCTypeSLE.ParentMs = cMess;

		// Every data-entry control shares the same HelpText target. Each one's ParentMs message
		// below is the text for that field.
		oDCItemCSLE.ParentFx = HelpText;
		oDCItemDSLE.ParentFx = HelpText;
		oDCDescSLE.ParentFx = HelpText;
		oDCDateSLE.ParentFx = HelpText;
		oDCAmountSLE.ParentFx = HelpText;
		oDCCCISLE.ParentFx = HelpText;
		oDCTypeSLE.ParentFx = HelpText;
		oDCDebitSLE.ParentFx = HelpText;
		oDCDebitDSLE.ParentFx = HelpText;
		oDCCreditSLE.ParentFx = HelpText;
		oDCCreditDSLE.ParentFx = HelpText;
		CategoryEdit.ParentFx = HelpText;
		oDCCatDSLE.ParentFx = HelpText;
		ElectionEdit.ParentFx = HelpText;
		ElectionDescControl.ParentFx = HelpText;
		oDCCommentSLE.ParentFx = HelpText;
		oDCEventSLE.ParentFx = HelpText;
		oDCEventDSLE.ParentFx = HelpText;
		oDCCheckSLE.ParentFx = HelpText;
		oDCBatchSLE.ParentFx = HelpText;
		oDCBackRefSLE.ParentFx = HelpText;

		// Description Controls
		oDCItemCSLE.ParentMs = "Enter the Disbursement Code.  " +
						"Hit <F3> to SEARCH or hit the <Tab> key to Search " +
						"by Description.";

		oDCItemDSLE.ParentMs = "Enter the Description of the Disbursement Code.  " +
						"Hit <F3> to SEARCH.";

		oDCDateSLE.ParentMs = "Enter the DATE of the disbursement.";

		oDCAmountSLE.ParentMs = "Enter the disbursement AMOUNT.";

		oDCDebitSLE.ParentMs = "Enter the Account Code for the expense item.  " +
						"Hit <F3> to SEARCH.  " +
						"Hit <F3> to SEARCH or hit the <Tab> key to Search " +
						"by Description.";

		oDCDebitDSLE.ParentMs = "Enter the Description of the Expense " +
						"Account Code.  " +
						"Hit <F3> to SEARCH.";

		oDCCreditSLE.ParentMs = "Enter the Cash Account Code.  " +
						"Hit <F3> to SEARCH.  " +
						"Hit <F3> to SEARCH or hit the <Tab> key to Search " +
						"by Description.";

		oDCCreditDSLE.ParentMs = "Enter the Description of the Cash Account " +
						"Code.  " +
						"Hit <F3> to SEARCH.";

		CategoryEdit.ParentMs = "Enter the " + ZipCodes.Functions.GLOcSCHFORM + " Code.  " +
						"Hit <F3> to SEARCH or hit the <Tab> key to Search " +
						"by Description.";

		oDCCatDSLE.ParentMs = "Enter the Description of the " + ZipCodes.Functions.GLOcSCHFORM +
						" Code.  " +
						"Hit <F3> to SEARCH.";

		ElectionEdit.ParentMs = "Enter the Election Period Code.  " +
						"Hit <F3> to SEARCH.  " +
						"Hit <F3> to SEARCH or hit the <Tab> key to Search " +
						"by Description.  " +
						"To change the default election, go to " +
						"Setup->Committee->Accounting.";

		ElectionDescControl.ParentMs = "Enter the Description of the Election " +
						"Period Code.  " +
						"Hit <F3> to SEARCH.  " +
						"To change the default election, go to " +
						"Setup->Committee->Accounting.";

		oDCCommentSLE.ParentMs = "Enter a comment or explanation for this item.";

		oDCEventSLE.ParentMs = "Enter the Contribution Code that represents " +
						"the event.  " +
						"Hit <F3> to SEARCH or hit the <Tab> key to Search " +
						"by Description.";

		oDCEventDSLE.ParentMs = "Enter the Description of the Contribution " +
						"Code representing the event.  " +
						"Hit <F3> to SEARCH.";

		oDCCheckSLE.ParentMs = "Enter the check number.";

		// BROWSE
		aStructure = new __Array();
		oDCbGrid.OwnerAlignment = 65408;
		// Each column row is field name, type (C, D or N), width, decimals and header. BAMT is
		// numeric with width 12 and 2 decimals. The BCAT header follows the schedule form name.
		AAdd(aStructure, new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Description" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BDATE", "D", 10, 0, "Date" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BAMT", "N", 12, 2, "Amount" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCCI", "C", 6, 0, "Form" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCAT", "C", 5, 0, ZipCodes.Functions.GLOcSCHFORM }));
		AAdd(aStructure, new __Array(new __Usual[] { "BTYPE", "C", 2, 0, "Type" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BRECN", "N", 7, 0, "Record" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "Changed" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BDR", "C", 10, 0, "Exp Acct" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCR", "C", 10, 0, "Cash Acct" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BPGYR", "C", 5, 0, "Election" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCOMMNT", "C", 50, 0, "Comment" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BPROG", "C", 10, 0, "Event" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCHECK", "N", 7, 0, "Check" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BRCHECK", "N", 7, 0, "R Check" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BBATCH", "N", 6, 0, "Batch" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BTRANS", "N", 7, 0, "Trans ID" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BPLG", "C", 8, 0, "Log" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCHILD", "C", 1, 0, "Child" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCHTYPE", "C", 2, 0, "Ch Type" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BBACKREF", "N", 7, 0, "Back-Ref" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BMEMOS", "C", 1, 0, "Memos" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BBRANCH", "N", 3, 0, "Branch" }));

		return __Usual._NIL;
	}

	/// <summary>
	/// The vendor name source depends on cKey. If cKey occurs within "15", the name is assembled
	/// from first, middle, last and suffix. If cKey equals "4", the lookup field is used. Any other
	/// key falls back to the company name.
	/// </summary>
	public virtual __Usual ReNewWindow(params __Usual[] args)
	{
		// Set the Parent window caption
		if (Instr(cKey, "15"))
		{
			cVendor = ZipCodes.Functions.XMakeName("",
					oIvMainDB.FIELDGET(SymbolTable._ffirst),
					oIvMainDB.FIELDGET(SymbolTable._fmiddle),
					oIvMainDB.FIELDGET(SymbolTable._flast),
					oIvMainDB.FIELDGET(SymbolTable._fsuff),
					0, 2);
		}
		else if (__StringEquals(cKey, "4"))
		{
			cVendor = AllTrim(oIvMainDB.FIELDGET(SymbolTable._flookup));
		}
		else
		{
			cVendor = AllTrim(oIvMainDB.FIELDGET(SymbolTable._fcompany));
		}

		// Address parts are trimmed copies of the same current record.
		cVAddr1 = AllTrim(oIvMainDB.FIELDGET(SymbolTable._faddr1));
		cVAddr2 = AllTrim(oIvMainDB.FIELDGET(SymbolTable._faddr2));
		cVCity = AllTrim(oIvMainDB.FIELDGET(SymbolTable._fcity));
		cVState = AllTrim(oIvMainDB.FIELDGET(SymbolTable._fstate));
		vendorZip = AllTrim(oIvMainDB.FIELDGET(SymbolTable._fzip));
		// SetCaption runs last, after every vendor field has been refreshed.
		this.SetCaption();

		return __Usual._NIL;
	}
}
