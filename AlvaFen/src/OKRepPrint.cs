/*
 * Builds an export of CSV files and a printed summary for a chosen date range. PrinterExpose
 * drives the run. It walks the receipts file and then the disbursements file by date, and passes
 * each record to OKSelect, which keeps per-schedule totals in aTotals and hands some records to
 * Itemize. OKOutput then erases old CSV files, writes control.csv, and turns the oDclxxx records
 * into contribution and expenditure rows, which OKArrOutput writes and records in aFiles.
 * PrintSummaryPage reads aTotals and aFiles, so it must run after OKOutput.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public class OKRepPrint : StateRepPrint
{
	/// <summary>
	/// One row per schedule code, laid out as {code, description, amount slot 2, amount slot 3}.
	/// PrinterExpose resets it, OKSelect fills it and PrintSummaryPage prints it.
	/// </summary>
	private __Array aTotals;
	/// <summary>
	/// Bare names of the CSV files written in this run, starting with control.csv. OKOutput resets
	/// it and OKArrOutput appends to it.
	/// </summary>
	private __Array aFiles;
	/// <summary>
	/// Stamped once per run in PrinterExpose, so control.csv and the summary page show the same
	/// value.
	/// </summary>
	private string cDateTime;
	/// <summary>
	/// Loaded from the branch record in PrinterExpose. An individual expenditure whose file number
	/// equals it is typed SLF instead of IND.
	/// </summary>
	private int nCandAno;

	public OKRepPrint(params __Usual[] args) : base(args)
	{
		// Keeps the stamp non-null until PrinterExpose sets the real value.
		cDateTime = cDateTime ?? "";
	}

	/// <summary>
	/// Returns NIL when args is null or too short, so callers may leave out trailing arguments;
	/// OKOutput() and PrintSummaryPage() are called with none.
	/// </summary>
	private static __Usual GetArg(__Usual[] args, int nIndex)
	{
		return args != null && args.Length > nIndex ? args[nIndex] : __Usual._NIL;
	}

	private static __Usual ServerField(__Usual oServer, __Usual symField)
	{
		return Send(oServer, "FIELDGET", symField);
	}

	/// <summary>
	/// Late-bound read of a property of a named control on the parent window, such as an edit
	/// buffer or checkbox state.
	/// </summary>
	private __Usual ParentControlValue(string cControl, string cProperty)
	{
		return IVarGet(__Usual.ToObject(IVarGet(oParentWD, cControl)), cProperty);
	}

	/// <summary>
	/// The column-labels checkbox decides whether every CSV file starts with a header row.
	/// </summary>
	private bool ColumnLabelsChecked()
	{
		return __Usual.__InexactEquals(ParentControlValue("ColumnLabelsCBX", "Checked"), true);
	}

	public virtual __Usual ColumnLabels(params __Usual[] args)
	{
		string cHeader = Space(0);
		// Lowercased, so any mixed-case full path still matches. Each test checks whether the
		// literal occurs inside cFile, so "C:\Data\Contribution.csv" matches "contribution.csv".
		// "contribution.csv" does not occur inside "contributionrefund.csv", so the similar names
		// do not collide.
		string cFile = Lower((string)GetArg(args, 0));

		// Control
		if (Instr("control.csv", cFile))
		{
			cHeader = "committeeId,committeeName,fileCreateDateTime,description";
		}
		// Contribution
		else if (Instr("contribution.csv", cFile))
		{
			cHeader = "contributionID,ContributionType,OtherFundsType,Date,Amount,Description,ContributorType,OrgID,ContributorID,OrgName,CommitteeNumber,FirstName,MiddleName,LastName,Suffix,Address1,Address2,City,State,Zip,Employer,Occupation";
		}
		// Contribution Refund
		else if (Instr("contributionrefund.csv", cFile))
		{
			cHeader = "contributionRefundID,contributionID,Date,Amount,Explanation";
		}
		// Transfer In
		else if (Instr("transferin.csv", cFile))
		{
			cHeader = "transferInID,TransferInType,Date,Amount,Description,SourceType,OrgID,SourceID,OrgName,CommitteeNumber,FirstName,MiddleName,LastName,NameSuffix,Address1,Address2,City,State,Zip";
		}
		// Expenditure
		else if (Instr("expenditure.csv", cFile))
		{
			cHeader = "expenditureID,ExpenditureType,SurplusFundsType,Date,Amount,Description,RecipientType,OrgID,RecipientID,OrgName,CommitteeNumber,FirstName,MiddleName,LastName,Suffix,Address1,Address2,City,State,Zip";
		}
		// Associated Candidate
		else if (Instr("assoccandidate.csv", cFile))
		{
			cHeader = "assocCandidateID,expenditureID,OrgID,FullName,Office,District,SuppOpp";
		}
		// Expenditure Refund (Return)
		else if (Instr("expenditurerefund.csv", cFile))
		{
			cHeader = "RefundID,expenditureID,Amount,Date,Explanation";
		}
		// Transfer Out
		else if (Instr("transferout.csv", cFile))
		{
			cHeader = "transferOutID,TransferOutType,Date,Amount,Description,RecipientType,OrgID,RecipientID,OrgName,CommitteeNumber,FirstName,MiddleName,LastName,NameSuffix,Address1,Address2,City,State,Zip";
		}
		// Loan
		else if (Instr("loan.csv", cFile))
		{
			cHeader = "loanID,Date,Amount,InterestRate,Terms,SourceType,OrgID,SourceID,OrgName,FirstName,MiddleName,LastName,Suffix,Address1,Address2,City,State,Zip,Employer,Occupation";
		}
		// Loan Payment
		else if (Instr("loanpayment.csv", cFile))
		{
			cHeader = "loanPaymentID,loanID,Date,PrincipalPaymentAmt,InterestPaymentAmt";
		}
		// Loan Forgive
		else if (Instr("loanforgive.csv", cFile))
		{
			cHeader = "contributionID,ContributionType,OtherFundsType,Date,Amount,Description,ContributorType,OrgID,ContributorID,OrgName,CommitteeNumber,FirstName,MiddleName,LastName,Suffix,Address1,Address2,City,State,Zip,Employer,Occupation";
		}
		// An unrecognised file name gives an empty header line.
		return cHeader;
	}

	public virtual unsafe __Usual OKArrOutput(params __Usual[] args)
	{
		__Usual cFile = GetArg(args, 0);
		__Usual aOutput = GetArg(args, 1);
		bool lRtn = false;

		// aOutput must be an array of row arrays. With no rows, no file is created and false is
		// returned.
		uint nLen1 = ALen((__Array)aOutput);
		if (nLen1 != 0)
		{
			// pHandle is an inherited member, reused for every file this class writes.
			pHandle = (void*)FCreate((string)cFile);
			if (ColumnLabelsChecked())
			{
				FWrite((IntPtr)pHandle, (string)ColumnLabels(cFile) + "\r\n");
			}
			__Array aRows = (__Array)aOutput;
			// The column count comes from the first row, so every row must have at least that many
			// elements.
			uint nLen2 = ALen((__Array)aRows[0]);
			for (int l1 = 0; l1 < nLen1; l1++)
			{
				// The first cell is written bare and the rest are prefixed with a comma, so a row
				// {"A","B","C"} becomes "A,B,C" followed by CRLF. Cells are not quoted here.
				FWrite((IntPtr)pHandle, (string)aRows[l1, 0]);
				for (int l2 = 1; l2 < nLen2; l2++)
				{
					FWrite((IntPtr)pHandle, "," + (string)aRows[l1, l2]);
				}
				FWrite((IntPtr)pHandle, "\r\n");
			}
			FClose((IntPtr)pHandle);
			// Keeps only the text after the last backslash. For "C:\Data\contribution.csv", RAt
			// gives 8, so SubStr2 from 9 yields "contribution.csv". With no backslash, RAt gives 0
			// and the whole string is kept.
			AAdd(aFiles, SubStr2((string)cFile, RAt("\\", (string)cFile) + 1));
			lRtn = true;
		}
		return lRtn;
	}

	public virtual unsafe __Usual OKOutput(params __Usual[] args)
	{
		string cTrans = "", cType = "", cFundsType = "", cSurplusType = "", cRcpTyp = "";
		string cDate = "", cAmt = "", cPurp = "", cSchedule = "", cNum = "", cFiler = "";
		string cOrgName = "", cCmteNum = "", cFirst = "", cMiddle = "", cLast = "", cSuffix = "";
		bool lExportContributions = false;
		bool lExportExpenditures = false;
		__Array aContributions = new __Array(new __Usual[0]);
		__Array aExpenditures = new __Array(new __Usual[0]);

		// Create the csv files and add the Control file
		FErase(GLOcDCLPPATH + "control.csv");
		// Erasing all eleven files first stops files from an earlier run lingering. Below, only
		// control.csv is always rewritten, and contribution.csv and expenditure.csv are rewritten
		// only when rows exist.
		FErase(GLOcDCLPPATH + "contribution.csv");
		FErase(GLOcDCLPPATH + "contributionRefund.csv");
		FErase(GLOcDCLPPATH + "transferIn.csv");
		FErase(GLOcDCLPPATH + "expenditure.csv");
		FErase(GLOcDCLPPATH + "assocCandidate.csv");
		FErase(GLOcDCLPPATH + "expenditureRefund.csv");
		FErase(GLOcDCLPPATH + "transferOut.csv");
		FErase(GLOcDCLPPATH + "loan.csv");
		FErase(GLOcDCLPPATH + "loanPayment.csv");
		FErase(GLOcDCLPPATH + "loanForgive.csv");

		pHandle = (void*)FCreate(GLOcDCLPPATH + "control.csv");

		if (ColumnLabelsChecked())
		{
			FWrite((IntPtr)pHandle, (string)ColumnLabels("control.csv") + "\r\n");
		}

		// The four fields line up with the control header: committee ID, committee name, run stamp
		// and description. CommaStr is applied to the two text fields, while the ID is only
		// right-trimmed.
		FWrite((IntPtr)pHandle, RTrim((string)ParentControlValue("GuardianIDSLE", "Buffer")) + "," + CommaStr((string)XBranchName()) + "," + cDateTime + "," + CommaStr(RTrim((string)ParentControlValue("DescSLE", "Buffer"))) + "\r\n");
		// aFiles is restarted here, so each run lists only its own files.
		aFiles = new __Array(new __Usual[] { "control.csv" });
		FClose((IntPtr)pHandle);

		// One pass over every oDclxxx record in its current order. A util value of "C" marks a
		// contribution row, and anything else goes to the expenditure branch.
		oDclxxx.GoTop();

		while (!(bool)oDclxxx.EoF)
		{
			// The numeric file number is the key used to seek oMaster for names and filer type.
			int iCand = (int)Val((string)oDclxxx.FIELDGET(FormSymbols._filenum));
			cDate = DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate));
			// Right-aligned in 12 characters with 2 decimals and then left-trimmed, so 1234.5
			// becomes "1234.50".
			cAmt = LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2));

			string cStreet = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1));
			string cStreet2 = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2));
			string cCity = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._city));
			string cState = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._state));
			string cZip = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._zip));
			// Name and org fields are cleared per record because only some key branches fill them.
			cOrgName = cCmteNum = cFirst = cMiddle = cLast = cSuffix = Space(0);
			string cEmp, cOcc;

			if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), "C"))
			{
				cSchedule = cFundsType = cType = cTrans = Space(0);
				cFiler = cNum = cEmp = cOcc = Space(0);
				cNum = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._filenum));
				cFiler = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._regnum));
				cTrans = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._trans));
				// A non-empty form field makes the row monetary (MON). Otherwise type IK makes it
				// in-kind (INK), and anything else is OFA.
				if (!Empty(oDclxxx.FIELDGET(FormSymbols._form)))
				{
					cType = "MON";
				}
				else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
				{
					cType = "INK";
				}
				else
				{
					cType = "OFA";
				}
				// Purpose and funds type are kept only for OFA rows. Type IN gives INT and OT
				// gives OTR; other types leave the funds type empty.
				if (cType == "OFA")
				{
					cPurp = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose));
					if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IN"))
					{
						cFundsType = "INT";
					}
					else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "OT"))
					{
						cFundsType = "OTR";
					}
				}
				else
				{
					cPurp = Space(0);
				}
				// Individual
				if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "1"))
				{
					cSchedule = "IND";
					oMaster.Seek(iCand, false, false);
					cFirst = CommaStr((string)oMaster.FIELDGET(FormSymbols._ffirst));
					cMiddle = CommaStr((string)oMaster.FIELDGET(FormSymbols._fmiddle));
					cLast = CommaStr((string)oMaster.FIELDGET(FormSymbols._flast));
					cSuffix = CommaStr((string)oMaster.FIELDGET(FormSymbols._fsuff));
					cEmp = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._employer));
					cOcc = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._occupation));
				}
				// Business and Committee
				else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "4"))
				{
					cSchedule = "BUS";
					cOrgName = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._name));
				}
				else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "2"))
				{
					cOrgName = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._name));
					oMaster.Seek(iCand, false, false);
					// For key "2", the filer type on oMaster chooses the family: N gives CAN, any
					// of O, Y or S gives PPC, and anything else gives PAC. The NR variant is used
					// when the record has no registration number.
					if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "N"))
					{
						cSchedule = !Empty(cFiler) ? "CAN" : "NRCAN"; // NonAffiliated
					}
					else if (Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "OYS"))
					{
						cSchedule = !Empty(cFiler) ? "PPC" : "NRPPC";  // Political Party
					}
					else
					{
						cSchedule = !Empty(cFiler) ? "PAC" : "NRPAC";  // PAC
					}
				}
				lExportContributions = true;
				// 22 values in the same order as the contribution header. The schedule fills
				// ContributorType, the registration number fills OrgID, and the file number fills
				// ContributorID.
				AAdd(aContributions, new __Array(new __Usual[] { cTrans, cType, cFundsType, cDate, cAmt, cPurp, cSchedule, cFiler, cNum, cOrgName, cCmteNum, cFirst, cMiddle, cLast, cSuffix, cStreet, cStreet2, cCity, cState, cZip, cEmp, cOcc }));
			}
			else
			{
				// Expenditure section
				cSchedule = cSurplusType = cType = cRcpTyp = cTrans = Space(0);
				cFiler = cNum = cEmp = cOcc = Space(0);
				cNum = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._filenum));
				cFiler = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._regnum));
				cTrans = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._trans));
				// Individual
				if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "1"))
				{
					// A file number equal to nCandAno marks the expenditure as going to the
					// candidate; this relies on PrinterExpose loading nCandAno first.
					cSchedule = iCand == nCandAno ? "SLF" : "IND";
					oMaster.Seek(iCand, false, false);
					cFirst = CommaStr((string)oMaster.FIELDGET(FormSymbols._ffirst));
					cMiddle = CommaStr((string)oMaster.FIELDGET(FormSymbols._fmiddle));
					cLast = CommaStr((string)oMaster.FIELDGET(FormSymbols._flast));
					cSuffix = CommaStr((string)oMaster.FIELDGET(FormSymbols._fsuff));
					cEmp = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._employer));
					cOcc = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._occupation));
				}
				// Business and Committee
				else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "4"))
				{
					cSchedule = "BUS";
					cOrgName = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._name));
				}
				else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "2"))
				{
					cOrgName = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._name));
					oMaster.Seek(iCand, false, false);
					if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "N"))
					{
						cSchedule = !Empty(cFiler) ? "CAN" : "NRCAN"; // NonAffiliated
					}
					else if (Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "OYS"))
					{
						cSchedule = !Empty(cFiler) ? "PPC" : "NRPPC";  // Political Party
					}
					else
					{
						cSchedule = !Empty(cFiler) ? "PAC" : "NRPAC";  // PAC
					}
				}

				// The committee type picks the recipient-type table and decides which recipient
				// types keep a purpose. The schedule matches a table entry when it occurs inside a
				// slash list, such as "NRCAN" inside "CAN/NRCAN". In every branch, cPurp ends up
				// set for this record.
				if (Instr(GLOcCMTETYPE, "NF"))
				{
					if (Instr(cSchedule, "CAN/NRCAN"))
					{
						cRcpTyp = "CAN";
					}
					else
					{
						cRcpTyp = "ONE";
					}
					if (Instr(cRcpTyp, "ONE/OFE"))
					{
						cPurp = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose));
					}
					else
					{
						cPurp = Space(0);
					}
				}
				else if (Instr(GLOcCMTETYPE, "OYS"))
				{
					if (Instr(cSchedule, "ONE/INE"))
					{
						cPurp = (string)oDclxxx.FIELDGET(FormSymbols._purpose);
					}
					if (Instr(cSchedule, "CAN/NRCAN"))
					{
						cRcpTyp = "CAN";
					}
					else if (Instr(cSchedule, "PPC/NRPPC"))
					{
						cRcpTyp = "PPC";
					}
					else if (Instr(cSchedule, "PAC/NRPAC"))
					{
						cRcpTyp = "PAC";
					}
					else
					{
						cRcpTyp = "ONE";
					}
					if (Instr(cRcpTyp, "ONE/ELC/INE"))
					{
						cPurp = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose));
					}
					else
					{
						cPurp = Space(0);
					}
				}
				else
				{
					if (Instr(cSchedule, "CAN/NRCAN"))
					{
						cRcpTyp = "CAN";
					}
					else if (Instr(cSchedule, "PPC/NRPPC"))
					{
						cRcpTyp = "PPC";
					}
					else if (Instr(cSchedule, "PAC/NRPAC"))
					{
						cRcpTyp = "PAC";
					}
					else
					{
						cRcpTyp = "OPE";
					}
					if (Instr(cRcpTyp, "OPE/ELC/INE"))
					{
						cPurp = CommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose));
					}
					else
					{
						cPurp = Space(0);
					}
				}

				// Expenditure type: Monetary vs. In-Kind
				if (!Empty(oDclxxx.FIELDGET(FormSymbols._form)))
				{
					cType = "MON";
				}
				else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
				{
					cType = "INK";
				}
				else
				{
					cType = "OFA";
				}
				cSurplusType = Space(0);
				lExportExpenditures = true;
				// 20 values in the same order as the expenditure header, with the schedule in the
				// RecipientType column.
				AAdd(aExpenditures, new __Array(new __Usual[] { cTrans, cType, cSurplusType, cDate, cAmt, cPurp, cSchedule, cFiler, cNum, cOrgName, cCmteNum, cFirst, cMiddle, cLast, cSuffix, cStreet, cStreet2, cCity, cState, cZip }));
			}
			// Without this step the EoF test would never change.
			oDclxxx.Skip(1);
		}

		// Drops any filter on oDclxxx once the pass ends.
		oDclxxx.ClearFilter();

		// A file is created only when at least one row of that kind was seen.
		if (lExportContributions)
		{
			OKArrOutput(GLOcDCLPPATH + "contribution.csv", aContributions);
		}
		if (lExportExpenditures)
		{
			OKArrOutput(GLOcDCLPPATH + "expenditure.csv", aExpenditures);
		}

		return __Usual._NIL;
	}

	public virtual __Usual PrintSummaryPage(params __Usual[] args)
	{
		// These local totals are separate from the nRcptTotal and nDisbTotal that OKSelect
		// updates. They add up slot 2 and slot 3 of aTotals for the Total line.
		__Float nRcptTotal = 0.0;
		__Float nDisbTotal = 0.0;
		string cFileStr;

		PageHeader("Oklahoma Guardian System Report");

		FcSay(nLineNo, nBegCol, "Guardian ID:", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 20, ParentControlValue("GuardianIDsle", "Buffer"), __Usual._NIL, 1, false, false, 22);
		AddLine(2);

		FcSay(nLineNo, nBegCol, "Committee:", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 20, XBranchName(), __Usual._NIL, 1, false, false, 22);
		AddLine(2);

		FcSay(nLineNo, nBegCol, "Date/Time:", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 20, cDateTime, __Usual._NIL, 1, false, false, 22);
		AddLine(2);

		FcSay(nLineNo, nBegCol, "Description:", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 20, ParentControlValue("DescSLE", "Buffer"), __Usual._NIL, 1, false, false, 22);
		AddLine(2);

		Midline(1);

		FcSay(nLineNo, nBegCol, "Subtotals", __Usual._NIL, 1, true, false, 35);
		AddLine(2);

		FcSay(nLineNo, 5, "Schedule", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 35, "Unitemized", __Usual._NIL, 2, true, false, 32);
		FcSay(nLineNo, 50, "Itemized", __Usual._NIL, 2, true, false, 32);
		AddLine(1);

		// Slot 2 is printed under Unitemized and slot 3 under Itemized. OKSelect adds every
		// selected amount to slot 3, but adds to slot 2 only when the aggregate is negative.
		for (int n1 = 0; n1 < ALen(aTotals); n1++)
		{
			FcSay(nLineNo, 5, aTotals[n1, 0], __Usual._NIL, 1, false, false, 22);
			FcSay(nLineNo, 10, aTotals[n1, 1], __Usual._NIL, 1, false, false, 22);
			FnSay(nLineNo, 35, aTotals[n1, 2], "99,999,999.99", 2, false, false, 22);
			FnSay(nLineNo, 50, aTotals[n1, 3], "99,999,999.99", 2, false, false, 22);
			nRcptTotal += (__Float)aTotals[n1, 2];
			nDisbTotal += (__Float)aTotals[n1, 3];
			AddLine(1);
		}
		AddLine(1);
		FcSay(nLineNo, 10, "Total", __Usual._NIL, 1, true, false, 32);
		FnSay(nLineNo, 35, nRcptTotal, "$99,999,999.99", 2, false, false, 22);
		FnSay(nLineNo, 50, nDisbTotal, "$99,999,999.99", 2, false, false, 22);
		AddLine(1);
		Midline(1);
		AddLine(1);

		FcSay(nLineNo, 5, "The following files have been saved in " + GLOcDCLPPATH + ":", __Usual._NIL, 1, false, false, 34);
		AddLine(2);
		// Reads aFiles[0] without a guard, so OKOutput must have run first. Names are joined as
		// "control.csv, contribution.csv".
		cFileStr = (string)aFiles[0];
		for (int n1 = 1; n1 < ALen(aFiles); n1++)
		{
			cFileStr += ", " + (string)aFiles[n1];
		}
		FcSay(nLineNo, 5, cFileStr, __Usual._NIL, 1, false, false, 22);
		AddLine(2);
		FcSay(nLineNo, 5, "(You can access this folder by going to Tools->Windows Explorer->Disclosure Uploads.)", __Usual._NIL, 1, false, false, 34);
		AddLine(2);

		// FMleSay's return value becomes the new nLineNo. The FcSay lines leave advancing to
		// AddLine.
		nLineNo = (int)FMleSay(nLineNo, 10, "Open the Excel workbook included in the Guardian campaign finance software. Do the following for each of the files listed above.", 80, 1, false, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "1. Open the file in Excel.  Go to Cell A1.  Hit Ctrl-A to SELECT ALL, and then Ctrl-C to COPY.", __Usual._NIL, 1, false, false, 34);
		AddLine(2);
		nLineNo = (int)FMleSay(nLineNo, 10, "2. Go to the appropriate worksheet in Excel.  (Named the same as the file).  Go to Cell A2.  (The first row should be the column headings.)  Hit Ctrl-V to PASTE.", 80, 1, false, false, 34);
		AddLine(2);
		nLineNo = (int)FMleSay(nLineNo, 10, "When finished, save the workbook and follow the import (also called EDI) instructions.", 80, 1, false, false, 34);

		return __Usual._NIL;
	}

	public virtual __Usual OKSelect(params __Usual[] args)
	{
		__Usual cLoop = GetArg(args, 0);
		__Usual oServer = GetArg(args, 1);
		ScheduleMatcher matcher = new ScheduleMatcher();
		matcher.cSchedule = "";
		bool lUnitemized = true;

		// A record from another branch is skipped. A record of this branch with an empty occi
		// field is kept only when it is a receipt ("C") of type IK; otherwise it is kept.
		if (__Usual.__InexactNotEquals(ServerField(oServer, FormSymbols._fbranch), GLOnBRANCHNO))		// Subdivision Branches
		{
			lUnitemized = false;
		}
		else if (Empty(ServerField(oServer, FormSymbols._occi)))
		{
			if (!__Usual.__InexactEquals(cLoop, "C") || !__Usual.__InexactEquals(ServerField(oServer, FormSymbols._otype), "IK"))
			{
				lUnitemized = false;
			}
		}
		if (lUnitemized)
		{
			__Float nAmt = (__Float)ServerField(oServer, FormSymbols._oamt);
			// Padded to two characters so a one-letter category such as "A" becomes "A ", the form
			// DescribeCategory tests for.
			matcher.cSchedule = PadR(ServerField(oServer, FormSymbols._ocat), 2, " ");
			string cType = (string)ServerField(oServer, FormSymbols._otype);
			// Receipts add to nRcptTotal and disbursements to nDisbTotal.
			if (__Usual.__InexactEquals(cLoop, "C"))
			{
				nRcptTotal = nRcptTotal + nAmt;
			}
			else
			{
				nDisbTotal = nDisbTotal + nAmt;
			}
			// AScan returns the 1-based row position whose first element equals the padded
			// schedule, or 0 when there is none. The text form uses 1-based x[1]; the delegate
			// reads index 0 of the same array.
			uint nPos = AScan(aTotals, new __Usual(new CodeBlock(new ValueConverter<__Usual, __Usual>(matcher.MatchesSchedule), " { |x| x[1] = cSchedule }")));
			if (nPos == 0)		// Add new Schedule
			{
				// A new schedule row starts slot 2 at 0 and slot 3 at this amount. nPos then
				// points at the row just appended, so the code after the if can use nPos - 1
				// either way.
				AAdd(aTotals, new __Array(new __Usual[] { matcher.cSchedule, DescribeCategory(matcher.cSchedule, cType), 0, ServerField(oServer, FormSymbols._oamt) }));
				nPos = ALen(aTotals);
			}
			else
			{
				aTotals[(int)nPos - 1, 3] = aTotals[(int)nPos - 1, 3] + ServerField(oServer, FormSymbols._oamt);
			}
			__Float nAggr = XDCAggr(dCycle1, (__Date)ServerField(oServer, FormSymbols._odate), "", "Y", (XUseFile)__Usual.ToObject(oServer));
			// A non-negative aggregate sends the record to Itemize. Otherwise the amount is also
			// added to slot 2.
			if ((double)nAggr >= 0)
			{
				Itemize(cLoop, oServer, matcher.cSchedule, nAggr);
			}
			else
			{
				aTotals[(int)nPos - 1, 2] = aTotals[(int)nPos - 1, 2] + ServerField(oServer, FormSymbols._oamt);
			}
		}
		return __Usual._NIL;
	}

	public override __Usual PrinterExpose(params __Usual[] args)
	{
		uint n1;

		// State that OKOutput and PrintSummaryPage read is set here, before any pass runs.
		nCandAno = (int)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandano);
		dDate1 = (__Date)ParentControlValue("Date1SLE", "Buffer");
		dDate2 = (__Date)ParentControlValue("Date2SLE", "Buffer");

		aTotals = new __Array(new __Usual[0]);
		// The run stamp is the current date in the active date format, then a space, then
		// Time24().
		cDateTime = DToC(Today()) + Space(1) + Time24();
		ReCalc(96);  // Recalculate all data

		// OKOutput later walks oDclxxx from GoTop in this order.
		oDclxxx.SetOrder("FILEFORM");

		// RECEIPTS

		oRopnKsh.SetOrder("DATE");   // Re-establish original order
		// Soft seeks bound the range. n1 is the key number of the first record on or after Date1.
		// The seek to the day after Date2 is backed up one record when it moved, so the pointer
		// rests on the last record within the range. Example: n1 = 10 and the second seek lands on
		// 25, backs up to 24, so the bar range is 1 to 15.
		oRopnKsh.Seek(DToS(dDate1), true, false);
		n1 = (uint)oRopnKsh.OrderKeyNo();   // Find first spot
		oRopnKsh.Seek(DToS(dDate2 + 1), true, false);
		if (__Usual.__InexactNotEquals(oRopnKsh.OrderKeyNo(), n1))
		{
			oRopnKsh.Skip(-1);  // Back up one
		}
		oPrintBar.UnitSize = 1;
		oPrintBar.Range32 = new __Usual(new VO.Range(1, oRopnKsh.OrderKeyNo() - (__Usual)n1 + 1));
		oPrintBar.Position = 1;
		oPrintBar.Show();

		// Repositions to Date1 because the range calculation left the pointer at the end.
		oRopnKsh.Seek(DToS(dDate1), true, false);   // Reset file pointer
		oFxHelp.CurrentText = "Searching Receipts File.";
		// Stops at the first record dated after Date2 or at end of file. An abort from
		// PrintAbortCheck returns at once, before OKOutput runs.
		while ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
		{
			if (__Usual.__InexactEquals(PrintAbortCheck(), true))
			{
				return lSomethingPrinted;
			}
			OKSelect("C", new __Usual(oRopnKsh));
			oPrintBar.Advance(1);
			oRopnKsh.Skip(1);
		}

		// DISBURSEMENTS

		oEopnKsh.SetOrder("DATE");   // Re-establish original order
		// Same range and walk as the receipts pass, applied to the disbursements file with loop
		// code "D".
		oEopnKsh.Seek(DToS(dDate1), true, false);
		n1 = (uint)oEopnKsh.OrderKeyNo();   // Find first spot
		oEopnKsh.Seek(DToS(dDate2 + 1), true, false);
		if (__Usual.__InexactNotEquals(oEopnKsh.OrderKeyNo(), n1))
		{
			oEopnKsh.Skip(-1);  // Back up one
		}
		oPrintBar.UnitSize = 1;
		oPrintBar.Range32 = new __Usual(new VO.Range(1, oEopnKsh.OrderKeyNo() - (__Usual)n1 + 1));
		oPrintBar.Position = 1;
		oPrintBar.Show();

		oEopnKsh.Seek(DToS(dDate1), true, false);   // Reset file pointer
		oFxHelp.CurrentText = "Searching Disbursements File.";
		while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
		{
			if (__Usual.__InexactEquals(PrintAbortCheck(), true))
			{
				return lSomethingPrinted;
			}
			OKSelect("D", new __Usual(oEopnKsh));
			oPrintBar.Advance(1);
			oEopnKsh.Skip(1);
		}

		oFxHelp.CurrentText = "Generating Report";
		// Order matters: OKOutput fills aFiles, which PrintSummaryPage reads.
		OKOutput();
		PrintSummaryPage();
		PageFooter("End of Report");

		return lSomethingPrinted;
	}

	public virtual __Usual DescribeCategory(params __Usual[] args)
	{
		__Usual cCat = GetArg(args, 0);
		__Usual cType = GetArg(args, 1);
		// Every path below overwrites this initial value.
		string cCatSay = Space(1);

		// Exact two-character codes from OKSelect are expected here. "A " and "A1" also check for
		// type RF to tell refunds from contributions.
		if (__Usual.__InexactEquals(cCat, "A "))
		{
			if (__Usual.__InexactEquals(cType, "RF"))
			{
				cCatSay = "Refunds";
			}
			else
			{
				cCatSay = "Contributions";
			}
		}
		else if (__Usual.__InexactEquals(cCat, "A1"))
		{
			if (__Usual.__InexactEquals(cType, "RF"))
			{
				cCatSay = "Refunds from PACs";
			}
			else
			{
				cCatSay = "Contributions from PACs";
			}
		}
		else if (__Usual.__InexactEquals(cCat, "B"))
		{
			cCatSay = "Loans";
		}
		else if (__Usual.__InexactEquals(cCat, "C"))
		{
			cCatSay = "Loan Payments";
		}
		else if (__Usual.__InexactEquals(cCat, "D"))
		{
			cCatSay = "In-Kind";
		}
		else if (__Usual.__InexactEquals(cCat, "E"))
		{
			cCatSay = "Expenditures";
		}
		else
		{
			// An unknown code is shown as-is, with the type's description from XSayType appended
			// when the type is not empty, for example "Other: Z9" plus that description.
			cCatSay = "Other: " + (string)cCat;
			if (!Empty(cType))
			{
				cCatSay = cCatSay + " " + XSayType((string)cType);
			}
		}
		return cCatSay;
	}

	/// <summary>
	/// Holds the schedule that OKSelect sets before AScan, so the code-block delegate can compare
	/// each row against it.
	/// </summary>
	private sealed class ScheduleMatcher
	{
		public string cSchedule;

		internal __Usual MatchesSchedule(__Usual x)
		{
			return __Usual.__InexactEquals(((__Array)x)[0], cSchedule);
		}
	}
}
