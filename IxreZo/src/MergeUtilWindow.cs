/*
 * Fills fields of the mail-merge work file (GLOoIVLETWRK) from the ROPN receipts table, one merge
 * record at a time. The pass is chosen by the mode letter in cTip: highest gift ("H"), last gift
 * ("L") or the total within a date range ("C"). XPreShow opens ROPN in "FILE" order and sets up
 * the captions and default dates. PBStart shows the progress controls, runs the chosen pass and
 * hides the controls again. Each pass walks the work file from the top, seeks that record's file
 * number in ROPN and scans the matching receipts, polling lAbortWindow so it can stop early.
 * XWindowAxit closes the tables.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class MergeUtilWindow : XDialogWindow
{
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected GroupBox oDCContGB;
	protected RadioButtonGroup oDCDateRBG;
	protected RadioButton oCCDateRB;
	protected RadioButton oCCRecentRB;
	protected XCheckBox oDCAllCmteCBX;
	protected XPushButton oCCPBStart;
	protected XPushButton oCCPBCancelAbort;
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCFxInfo;
	protected XFixedText oDCFxChecked;
	protected XFixedText oDCFxFound;
	protected XFixedText oDCFoundFx;
	protected XFixedText oDCCheckedFx;
	protected XFixedText oDCInFileFx;
	protected XFixedText oDCFxInFile;
	protected XFixedText oDCFxSort;
	protected XFixedText oDCFxRecords;
	protected XFixedText oDCRecordsFX;
	protected XFixedText oDCSortFx;
	protected XFixedText oDCFxCurrent;
	protected XFixedText oDCFxCreated;
	protected XFixedText oDCCreatedFx;
	protected XFixedText oDCCurrentFx;
	protected XFixedText oDCToFx;
	protected XFixedText oDCFromFx;
	protected XFixedText oDCFxHelp;
	protected FileSpec oFileSpec;
	protected XMergeComb oMergeComb;
	protected XUseFile oIvMaster;
	protected XUseFile oIvRopnKsh;
	/// <summary>
	/// Mode letter read by XPreShow, EnableDisableControls and PBStart; only "H", "L" and "C"
	/// select a pass, so any other value makes Start run nothing.
	/// </summary>
	protected string cTip;

	/// <summary>
	/// Write-only; it must be set before XPreShow runs, because XPreShow decides from it whether
	/// ROPN is opened at all.
	/// </summary>
	public virtual __Usual Tip
	{
		set { cTip = (string)value; }
	}

	/// <summary>
	/// A receipt counts only if its branch matches (unless the all-branches box is checked), its
	/// date lies in the inclusive From..To range, its type occurs within "PS/PC/MR" and _occi is
	/// not empty. Amounts are summed; the code and date kept are those of the last qualifying
	/// receipt in scan order. Every person found gets written, so one with no qualifying receipt
	/// gets "0 receipts", an empty date and amount 0.00. Two receipts of 25.00 and 10.50 give "2
	/// receipts &lt;from&gt; to &lt;to&gt;" and 35.50 in a 12-wide field.
	/// </summary>
	public virtual __Usual ContAccum(params __Usual[] args)
	{
		uint nRecCount, nLen, nFileNum;
		string cHoldCode = "";
		__Float nAmount;
		__Date dFrom = (__Date)oDCDate1SLE.Buffer;
		__Date dTo = (__Date)oDCDate2SLE.Buffer;
		__Date dLastDate;
		ushort nReceiptCount;
		bool lAll = (bool)oDCAllCmteCBX.Checked;
		ZipCodes.Functions.GLOoIVLETWRK.GoTop();
		nRecCount = 0;
		nLen = 0;
		while (!(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF)
		{
			VOGUIClasses.Functions.ApplicationExec(1);
			if (lAbortWindow)
			{
				return false;
			}
			nFileNum = (uint)Val((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum));
			cHoldCode = Space(0);
			nAmount = 0;
			nReceiptCount = 0;
			dLastDate = CToD(Space(10));
			// The file number is reformatted to width 7 for the seek, whereas the other two passes
			// seek the raw field text.
			if ((bool)oIvRopnKsh.Seek(Str2(nFileNum, 7), false, false))
			{
				// The scan stops at the first receipt for another account or at end of file, so it
				// relies on the "FILE" order keeping each account's receipts together.
				while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._oano), nFileNum) && !(bool)oIvRopnKsh.EoF)
				{
					if ((lAll || __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
						&& (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) >= dFrom
						&& (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dTo
						&& Instr((string)oIvRopnKsh.FIELDGET(FormFieldSymbols._otype), "PS/PC/MR")
						&& !Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._occi)))
					{
						nAmount = (__Float)(nAmount + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						cHoldCode = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._ocode);
						dLastDate = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
						// A checked cast, so more than 65535 qualifying receipts for one person
						// throws an OverflowException.
						nReceiptCount = checked((ushort)(nReceiptCount + 1));
					}
					oIvRopnKsh.Skip(1);
				}
				// Counts every person found in ROPN, not only those with qualifying receipts, so
				// the final message can exceed the number of actual changes.
				oDCFxFound.Buffer = Str2(++nRecCount, 7);
				ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._itemcode, cHoldCode);
				ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._desc, LTrim(Str2(nReceiptCount, 4)) + (nReceiptCount != 1 ? " receipts " : " receipt ") + DToC(dFrom) + " to " + DToC(dTo));
				ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._itemdate, DToC(dLastDate));
				ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._amount, Str3(nAmount, 12, 2));
			}
			ZipCodes.Functions.GLOoIVLETWRK.Skip(1);
			oDCPrintBar.Advance(1);
			oDCFxChecked.Buffer = Str2(++nLen, 7);
		}
		ZipCodes.Functions.MsgBox("FINISHED.  " + LTrim(Str2(nRecCount, 7)) + " records updated.", "Checking for Accumulative Contributions");
		return true;
	}

	/// <summary>
	/// An argument of 1 shows the counters and fills in the record count. In "C" mode it also locks
	/// the date inputs so the range cannot change mid-pass. Any other argument, including none,
	/// hides the counters and unlocks the inputs.
	/// </summary>
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		if (__Usual.__InexactEquals(nParAct, 1))
		{
			oDCPrintBar.Show();
			oDCRecordsFX.Show();
			oDCInFileFx.Show();
			oDCCheckedFx.Show();
			oDCFoundFx.Show();
			oDCFxRecords.Show();
			oDCFxInFile.Buffer = Str2((__Float)ZipCodes.Functions.GLOoIVLETWRK.RecCount, 7);
			oDCFxInFile.Show();
			oDCFxChecked.Show();
			oDCFxFound.Show();
			if (cTip == "C")
			{
				oDCContGB.Disable();
				oDCDate1SLE.Disable();
				oDCDate2SLE.Disable();
				oDCAllCmteCBX.Disable();
				oDCFromFx.Disable();
				oDCToFx.Disable();
			}
		}
		else
		{
			oDCPrintBar.Hide();
			oDCRecordsFX.Hide();
			oDCInFileFx.Hide();
			oDCCheckedFx.Hide();
			oDCFoundFx.Hide();
			oDCFxRecords.Hide();
			oDCFxInFile.Hide();
			oDCFxChecked.Hide();
			oDCFxFound.Hide();
			if (cTip == "C")
			{
				oDCContGB.Enable();
				oDCDate1SLE.Enable();
				oDCDate2SLE.Enable();
				oDCFromFx.Enable();
				oDCToFx.Enable();
				oDCAllCmteCBX.Enable();
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Looks for the largest _oamt among receipts that pass the branch and _occi tests; there is no
	/// date range here. The comparison is strictly greater, so on a tie the first receipt in scan
	/// order keeps the description and date. cAcct, however, is overwritten by every qualifying
	/// receipt, so the code written comes from the last one scanned.
	/// </summary>
	public virtual __Usual HighCont(params __Usual[] args)
	{
		uint nRecCount, nLen;
		string cLenName = "";
		uint nFileNum;
		string cAcct = "";
		string cDesc = "";
		string cDate = "";
		__Date dLastDate;
		__Float nAmount, nMaxAmount;
		string cDateOption = "";
		bool lAll = (bool)oDCAllCmteCBX.Checked;
		// Holds "R" by default (set in XPreShow); it decides which date the pass writes back.
		cDateOption = (string)oDCDateRBG.Value;
		ZipCodes.Functions.GLOoIVLETWRK.GoTop();
		nRecCount = 0;
		nLen = 0;
		while (!(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF)
		{
			DoEvents();
			if (lAbortWindow)
			{
				return false;
			}
			cLenName = (string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum);
			nFileNum = (uint)Val(cLenName);
			nAmount = 0;
			nMaxAmount = nAmount;
			cDate = Space(0);
			// Starts from the date already in the merge record. If the seek succeeds, this is
			// replaced at once by an empty date, which only qualifying receipts raise.
			dLastDate = CToD((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._itemdate));
			if ((bool)oIvRopnKsh.Seek(cLenName, false, false))
			{
				dLastDate = CToD(Space(10));
				while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._oano), nFileNum) && !(bool)oIvRopnKsh.EoF)
				{
					if ((lAll || __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO)) && !Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._occi)))
					{
						cAcct = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._ocode);
						if ((__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt) > nMaxAmount)
						{
							cDesc = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._odesc);
							cDate = DToC((__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate));
							nMaxAmount = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
						}
						if ((__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) > dLastDate)
						{
							dLastDate = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
						}
					}
					oIvRopnKsh.Skip(1);
				}
				// nMaxAmount starts at 0, so code, description and amount change only when some
				// qualifying gift is positive. For example, gifts of 40, 75 and 75 write 75 with
				// the first 75's description.
				if (nMaxAmount > nAmount)
				{
					oDCFxFound.Buffer = Str2(++nRecCount, 7);
					ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._itemcode, cAcct);
					ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._desc, cDesc);
					ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._amount, Str3(nMaxAmount, 12, 2));
				}
				// This is written whenever the person is found. With option "R" it holds the
				// latest qualifying date; otherwise it holds the date of the highest gift. Either
				// stays empty if no gift qualified.
				ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._itemdate, cDateOption == "R" ? DToC(dLastDate) : cDate);
			}
			ZipCodes.Functions.GLOoIVLETWRK.Skip(1);
			oDCPrintBar.Advance(1);
			oDCFxChecked.Buffer = Str2(++nLen, 7);
		}
		ZipCodes.Functions.MsgBox("FINISHED.  " + LTrim(Str2(nRecCount, 7)) + " records updated.", "Checking for Highest Contribution");
		return true;
	}

	/// <summary>
	/// Keeps the qualifying receipt with the latest _odate. Because the test is strictly greater,
	/// the first of several receipts sharing the latest date wins. dLastDate starts as an empty
	/// date, and the record is written only if it was raised, so people without a qualifying
	/// receipt are left untouched.
	/// </summary>
	public virtual __Usual LastCont(params __Usual[] args)
	{
		uint nRecCount, nLen;
		string cLenName = "";
		uint nFileNum;
		string cAcct = "";
		string cDesc = "";
		ZipCodes.Functions.GLOoIVLETWRK.GoTop();
		__Float nAmount = default;
		__Date dBlank, dLastDate;
		bool lAll = (bool)oDCAllCmteCBX.Checked;
		nRecCount = 0;
		nLen = 0;
		while (!(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF)
		{
			VOGUIClasses.Functions.ApplicationExec(1);
			if (lAbortWindow)
			{
				return false;
			}
			cLenName = (string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum);
			nFileNum = (uint)Val((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum));
			dBlank = CToD(Space(10));
			dLastDate = dBlank;
			if ((bool)oIvRopnKsh.Seek(cLenName, false, false))
			{
				while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._oano), nFileNum) && !(bool)oIvRopnKsh.EoF)
				{
					if ((lAll || __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
						&& (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) > dLastDate
						&& !Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._occi)))
					{
						cAcct = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._ocode);
						cDesc = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._odesc);
						dLastDate = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
						nAmount = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
					}
					oIvRopnKsh.Skip(1);
				}
				if (dLastDate > dBlank)
				{
					oDCFxFound.Buffer = Str2(++nRecCount, 7);
					ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._itemcode, cAcct);
					ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._desc, cDesc);
					ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._itemdate, DToC(dLastDate));
					ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._amount, Str3(nAmount, 12, 2));
				}
			}
			ZipCodes.Functions.GLOoIVLETWRK.Skip(1);
			oDCPrintBar.Advance(1);
			oDCFxChecked.Buffer = Str2(++nLen, 7);
		}
		ZipCodes.Functions.MsgBox("FINISHED.  " + LTrim(Str2(nRecCount, 7)) + " records updated.", "Checking for Last Contribution");
		return true;
	}

	/// <summary>
	/// Order matters: the controls are shown and the bar range (1 to the work-file record count) is
	/// set before the pass, and each pass advances the bar once per record. The pass result is
	/// ignored, so an aborted pass still restores the controls.
	/// </summary>
	public virtual __Usual PBStart(params __Usual[] args)
	{
		EnableDisableControls(1);
		oDCPrintBar.UnitSize = 1;
		// Range and position are both set from 1, so the bar ends full after exactly RecCount
		// advances.
		oDCPrintBar.Range32 = new __Usual((object)new Range(1, ZipCodes.Functions.GLOoIVLETWRK.RecCount));
		oDCPrintBar.Position = 1;
		if (cTip == "H")
		{
			HighCont();
		}
		else if (cTip == "L")
		{
			LastCont();
		}
		else if (cTip == "C")
		{
			ContAccum();
		}
		EnableDisableControls(0);
		return __Usual._NIL;
	}

	/// <summary>
	/// Runs before the window shows. It calls XOpenLetWrk and then reads the work file's path,
	/// change time, record count and sort order into the info labels.
	/// </summary>
	public override __Usual XPreShow(params __Usual[] args)
	{
		string cInfoMessage = "";
		ZipCodes.Functions.XOpenLetWrk();
		oFileSpec = (FileSpec)__Usual.ToObject(ZipCodes.Functions.GLOoIVLETWRK.FileSpec);
		oDCFxCurrent.Buffer = oFileSpec.FullPath;
		oDCFxCreated.Buffer = (__Usual)(DToC((__Date)oFileSpec.DateChanged) + " at ") + oFileSpec.TimeChanged;
		oDCFxRecords.Buffer = Str2((__Float)ZipCodes.Functions.GLOoIVLETWRK.RecCount, 7);
		oDCFxSort.Buffer = ZipCodes.Functions.GLOcLETORDER;
		// ROPN is opened and put in "FILE" order here because every pass seeks on it; without
		// this, oIvRopnKsh stays null and Start would fail.
		if (Instr(cTip, "HLC"))
		{
			oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
			oIvRopnKsh.SetOrder("FILE");
		}
		if (cTip == "H")
		{
			oDCDateRBG.Show();
			oDCDateRBG.Value = "R";
			this.Caption = "Highest Contribution in Mail Merge File";
			cInfoMessage = "This program goes through your mail-merge file and places the person's HIGHEST contribution in the AMOUNT field.";
			oDCFxInfo.Buffer = cInfoMessage;
			oDCFoundFx.Buffer = "Changed";
		}
		else if (cTip == "L")
		{
			this.Caption = "Last Contribution in Mail Merge File";
			cInfoMessage = "This program goes through your mail-merge file and places the person's LAST contribution in the AMOUNT field.";
			cInfoMessage = cInfoMessage + "  You can choose to replace the DATE field with the date of the last contribution.";
			oDCFxInfo.Buffer = cInfoMessage;
			oDCFoundFx.Buffer = "Changed";
		}
		else if (cTip == "C")
		{
			this.Caption = "Aggregate contributions in Mail Merge File";
			cInfoMessage = "This program goes through your mail-merge file and places the person's AGGREGATE monetary receipts between the specified dates in the AMOUNT field.";
			cInfoMessage = cInfoMessage + "  The DATE field will be replaced with the date of the last contribution.";
			oDCFxInfo.Buffer = cInfoMessage;
			oDCFoundFx.Buffer = "Changed";
			oDCContGB.Show();
			oDCDate1SLE.Show();
			oDCDate2SLE.Show();
			oDCFromFx.Show();
			oDCToFx.Show();
			// Prefills the date range with the earliest and latest receipt dates by reading the
			// first and last records in "DATE" order. It then restores "FILE" order, which the
			// passes' Seek calls depend on.
			oIvRopnKsh.SetOrder("DATE");
			oIvRopnKsh.GoTop();
			oDCDate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
			oIvRopnKsh.GoBottom();
			oDCDate2SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
			oIvRopnKsh.SetOrder("FILE");
		}
		// On single-branch setups the all-branches box is hidden, but the passes still read its
		// Checked state.
		if (!ZipCodes.Functions.GLOlMULTIBRN)
		{
			oDCAllCmteCBX.Hide();
		}
		// Starts with the progress counters hidden and the inputs enabled.
		EnableDisableControls(0);
		return true;
	}

	/// <summary>
	/// Closes whichever tables are open, checking each for null, and clears the work file's index.
	/// </summary>
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvRopnKsh != null)
		{
			oIvRopnKsh.Close();
		}
		ZipCodes.Functions.GLOoIVLETWRK.ClearIndex();
		return __Usual._NIL;
	}
}
