/*
 * Edits one log entry that is stored as a run of history records keyed by client number plus an
 * 8-character log number, each record holding up to 240 characters of text. The caller sets the
 * window up with InitValues and the property setters, then XPreShow loads any existing entry
 * through LoadTheLog and shows either the description or the candidate line. SaveEdits puts a
 * 40-character description header, a memo marker or a 70-character candidate header in front of
 * the text, erases the old records when editing, and writes the result back in chunks. Saving and
 * deleting report back to the parent window through GetPlgNumber and a broadcast message.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class LogEditWindow : XDataWindowModal
{
	protected XTextSLE oDCDescSLE;
	protected XDateSLE oDCDateSLE;
	protected XMultiLineEdit oDCLogMLE;
	protected XPushButton10 oCCPBSAVE;
	protected XPushButton10 oCCPBCLOSE;
	protected XPushButton10 oCCPBPrintAbort;
	protected XPushButton10 oCCPBDelete;
	protected XHelpText oDCFxHelp;
	protected XPushButton10 oCCPBCandidate;
	protected XFixedText10 oDCFxCandidate;
	protected XFixedText10Bold oDCDescFx;
	protected XFixedText10Bold oDCDateFx;
	protected CheckBox oDCFECMemoCBX;
	protected CandInfoWindow oCandInfoWindow;
	protected XUseFile oIvLogTmp;
	protected XUseFile oIvLogHis;

	protected string cTip;
	protected string cType;
	protected string cLogCount;
	protected uint nCandidate;
	/// <summary>
	/// Candidate detail string; ShowHideCandInfo reads state, office, district, level, opposition
	/// flag and name from fixed positions in it.
	/// </summary>
	protected string cCandStr;
	/// <summary>
	/// Description handed in through LogDesc, kept so it can be put back when the description field
	/// was showing a candidate header instead.
	/// </summary>
	protected string cRDesc;
	protected byte nCallerId;
	protected string cOriginal;
	protected int nClient;

	public virtual __Usual CallerId
	{
		set { nCallerId = (byte)value; }
	}

	public virtual __Usual Candidate
	{
		set { nCandidate = (uint)value; }
	}

	public virtual __Usual CandStr
	{
		set { cCandStr = (string)value; }
	}

	public virtual __Usual LogCount
	{
		// Right-aligns the trimmed value in 8 characters, so "42" becomes six spaces followed by
		// "42", which matches the log-number part of the LOG seek key.
		set { cLogCount = RT.PadL(Core.AllTrim((string)value), 8, " "); }
	}

	public virtual __Usual LogDesc
	{
		set
		{
			cRDesc = (string)value;
			oDCDescSLE.Buffer = value;
		}
	}

	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		Control IsWhat = null;
		if (__Usual.ToObject(oControlEvent) != null)
			IsWhat = (Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		base.ButtonClick(oControlEvent);
		if (!(bool)this.SkipEdit)
		{
			// Ticking the memo box limits the text to 100 characters, which is the most LoadTheLog
			// reads back after a MEMOTEXT header; unticked, the limit is 4000.
			if ((__Symbol)IsWhat.NameSym == SymbolTable._fecmemocbx)
			{
				if (oDCFECMemoCBX.Checked == true)
				{
					oDCLogMLE.TextLimit = 100;
					oDCLogMLE.ParentMs = "Enter the text to be submitted with your disclosure report.  (100 character max)";
				}
				else
				{
					oDCLogMLE.TextLimit = 4000;
					oDCLogMLE.ToolTipText = oDCLogMLE.ToolTipText;
				}
			}
		}
		return __Usual._NIL;
	}

	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		Control IsWhat = null;
		if (__Usual.ToObject(oEditFocusChangeEvent) != null)
			IsWhat = (Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

		base.EditFocusChange(oEditFocusChangeEvent);
		// Leaving or entering the description field refreshes the caption, which shows the
		// description.
		if ((__Symbol)IsWhat.NameSym == SymbolTable._descsle)
		{
			this.ReNewWindow();
		}

		return __Usual._NIL;
	}

	public virtual __Usual InitValues(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cTip = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual dDate = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual oLogHis = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cType = nArgs >= 4 ? args[3] : __Usual._NIL;

		// A missing type becomes two spaces, so XPreShow's check against the type list still gets
		// a string.
		RT.Default(ref cType, Core.Space(2));
		this.cTip = (string)cTip;
		this.cType = (string)cType;
		oDCDateSLE.Buffer = dDate;
		oIvLogHis = (XUseFile)__Usual.ToObject(oLogHis);
		// Also resets the candidate to 0, so Candidate has to be set after this call or its value
		// is lost.
		this.nClientNo = (uint)RT.IVarGet(oParentWD, "ClientNo");
		this.nCandidate = 0;
		return __Usual._NIL;
	}

	public virtual __Usual LoadTheLog(params __Usual[] args)
	{
		oDCLogMLE.Buffer = Core.Space(0);

		if (nEditMode == 1)
		{
			oIvLogHis.SetOrder("LOG");
			// The key is the client number from Str2 with width 7 followed by the 8-character log
			// number. If no first record is found, the parent's log number is cleared and the
			// window closes.
			if (!(bool)oIvLogHis.Seek(RT.Str2(this.nClientNo, 7) + cLogCount, false, false))
			{
				RT.Send(this.ParentWd, "GetPlgNumber", Core.Space(8));
				this.CloseWindow();
				return __Usual._NIL;
			}
			if (RT.Empty(oDCDateSLE.Buffer))
			{
				oDCDateSLE.Buffer = oIvLogHis.FIELDGET(SymbolTable._f17date);
			}
			// Inexact comparison is a prefix test here: a first record that starts with MEMOTEXT
			// holds the memo text from character 41, at most 100 characters.
			if (__Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17log), "MEMOTEXT"))
			{
				if (RT.Empty(oDCDescSLE.Buffer))
				{
					oDCDescSLE.Buffer = RT.SubStr(oIvLogHis.FIELDGET(SymbolTable._f17log), 1, 40);
				}
				oDCFECMemoCBX.Checked = true;
				oDCLogMLE.Buffer = Core.RTrim(RT.SubStr(oIvLogHis.FIELDGET(SymbolTable._f17log), 41, 100));
			}
			else if (__Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17log), "CANDINFO:"))
			{
				// The saved header is "CANDINFO:" (characters 1-9), then the candidate number 8
				// wide (10-17), then the candidate string padded to character 70. Characters 11-17
				// therefore give the last seven positions of the number, 18-70 give the
				// 53-character string, and the text starts at 71.
				this.nCandidate = (uint)RT.Val(Core.SubStr3((string)oIvLogHis.FIELDGET(SymbolTable._f17log), 11, 7));
				this.cCandStr = Core.SubStr3((string)oIvLogHis.FIELDGET(SymbolTable._f17log), 18, 53);
				oDCLogMLE.Buffer = Core.RTrim(RT.SubStr(oIvLogHis.FIELDGET(SymbolTable._f17log), 71, 170));
			}
			else
			{
				if (RT.Empty(oDCDescSLE.Buffer))
				{
					oDCDescSLE.Buffer = RT.SubStr(oIvLogHis.FIELDGET(SymbolTable._f17log), 1, 40);
				}
				// A plain first record has the description in characters 1-40 and the text in
				// 41-240. The description is taken only if the caller did not set one.
				oDCLogMLE.Buffer = Core.RTrim(RT.SubStr(oIvLogHis.FIELDGET(SymbolTable._f17log), 41, 200));
			}
			this.CannotCloseWindow();
			oIvLogHis.Skip(1);
			// Records that follow with the same client and log number are continuation chunks and
			// are added untrimmed, so text across chunk boundaries is rebuilt exactly. Only the
			// end is trimmed, after the loop.
			while (oIvLogHis.FIELDGET(SymbolTable._f17ano) == this.nClientNo &&
				oIvLogHis.FIELDGET(SymbolTable._f17plg) == cLogCount && !(bool)oIvLogHis.EoF)
			{
				oDCLogMLE.Buffer = oDCLogMLE.Buffer + oIvLogHis.FIELDGET(SymbolTable._f17log);
				oIvLogHis.Skip(1);
			}
			this.CanCloseWindow();
			oCCPBDelete.Enable();
			oDCDateSLE.Disable();
			oDCDescSLE.Disable();
			oDCLogMLE.SetFocus();
		}
		else
		{
			oCCPBDelete.Disable();
		}
		oDCLogMLE.Buffer = Core.RTrim((string)oDCLogMLE.Buffer);
		return __Usual._NIL;
	}

	public virtual __Usual PBCandidate(params __Usual[] args)
	{
		oCandInfoWindow = new CandInfoWindow(this.Owner);
		oCandInfoWindow.ParentWd = new __Usual(this);
		oCandInfoWindow.InitValues(nCandidate, cCandStr);
		oCandInfoWindow.WindowID = 0;
		oCandInfoWindow.Icon = new __Usual(new MODALLIGHT());
		oCandInfoWindow.Modal = true;
		oCandInfoWindow.Show();
		return this.ShowHideCandInfo();
	}

	public virtual __Usual PBDelete(params __Usual[] args)
	{
		if (nEditMode == 1)
		{
			if (ZipCodes.Functions.YesNoBox("Are you sure you wish to delete this Log ?", "Confirm Deletion") == false)
			{
				// Cancelling only returns focus; nothing is recorded.
				RT.Send(this.PreviousControl, "SetFocus");
				return __Usual._NIL;
			}
			// No records are erased here. The log number is added to the parent's LogDel list, and
			// other windows are told through the broadcast with the client number appended.
			RT.AAdd((__Array)RT.IVarGet(oParentWD, "LogDel"), cLogCount);
			this.CanCloseWindow();

			RT.Send(this.Owner, "BroadCastMessage", new __Usual(this), "LOGERB" + RT.Str2(nClientNo, 7));
			RT.Send(this.ParentWd, "GetPlgNumber", Core.Space(8));
			this.CloseWindow();
		}
		return __Usual._NIL;
	}

	public virtual __Usual PBPrintAbort(params __Usual[] args)
	{
		oCCPBSAVE.Disable();
		nReportNo = 101;
		// The same button starts printing and, while printing runs, sets the print window's abort
		// flag. The save button stays disabled in between.
		if (lStartPrn)
		{
			RT.IVarPut(oPrintWindow, "AbortPrint", true);
			oCCPBPrintAbort.Caption = "Print";
		}
		else
		{
			if (RT.Empty(oDCLogMLE.Buffer))
			{
				oCCPBSAVE.Enable();
				// Empty text is not printed.
				return false;
			}
			lStartPrn = true;
			oCCPBPrintAbort.Caption = "Abort Print";
			oPrintWindow = new LogPrintBase(new __Usual(this), "Log", sOutDevice, nReportNo);
			if ((bool)RT.Send(new __Usual(oPrintWindow), "IsValid"))
			{
				RT.Send(new __Usual(oPrintWindow), "InitValues", nClientNo, new __Usual(oDCLogMLE), oDCDescSLE.Buffer, oDCDateSLE.Buffer);
				RT.Send(new __Usual(oPrintWindow), "StartPrinting", true);
				RT.Send(new __Usual(oPrintWindow), "Destroy");
			}
			else
			{
				ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
			}
			oCCPBPrintAbort.Caption = "Print";
			lStartPrn = false;
		}
		oCCPBSAVE.Enable();
		return true;
	}

	public virtual __Usual ReNewWindow(params __Usual[] args)
	{
		string cTemp;

		cTemp = "";
		if (nCandidate == 0)
		{
			// For example, a description "Visit" gives the client number, spaces and " / Visit",
			// with outer blanks trimmed. With no description the caption is just the client
			// number.
			cTemp = Core.AllTrim((string)(RT.Str2(nClientNo, 7) + Core.Space(4) +
				(!RT.Empty(oDCDescSLE.Buffer) ? " / " + oDCDescSLE.Buffer : (__Usual)Core.Space(0))));
		}
		else
		{
			cTemp = RT.Str2(nClientNo, 7) + " /  Candidate";
		}

		this.Caption = (nEditMode == 1 ? "Log Edit ... " : "New Log ... ") + cTemp;
		return __Usual._NIL;
	}

	public override __Usual SaveEdits(params __Usual[] args)
	{
		uint nLenTxt, nBegin, nTake, nCount, nRecord;
		byte nMax;
		string cLogText, cStr;
		__Date dDate;

		if (!ZipCodes.Functions.XValidDate((string)oDCDateSLE.CharBuffer, 1))
		{
			oDCDateSLE.SetFocus();
			return false;
		}
		if (RT.Empty(oDCDescSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a Description ..", "Missing Data ..", 16u);
			oDCDescSLE.SetFocus();
			return false;
		}
		dDate = (__Date)oDCDateSLE.Buffer;
		// An empty log with no candidate is not written and nothing is erased, even in edit mode;
		// for an existing log the parent's log number is cleared instead.
		if (RT.Empty(oDCLogMLE.Buffer) && nCandidate == 0)
		{
			if (nEditMode == 0)
			{
				return true;
			}
			RT.Send(new __Usual(oParentWD), "GetPlgNumber", Core.Space(8));
			return true;
		}
		this.CannotCloseWindow();
		oIvLogHis.SetOrder("LOG");
		cLogText = Core.RTrim((string)oDCLogMLE.Buffer);
		// Total stored length includes the header. For example, 300 characters of text with a
		// 40-character description give 340, which the loop below writes as chunks of 240 and 100
		// numbered "  1" and "  2".
		nLenTxt = Core.SLen(cLogText) + 40;
		if (nCandidate != 0)
		{
			nLenTxt = Core.SLen(cLogText) + 70;
			cLogText = RT.PadR("CANDINFO:" + RT.Str2(nCandidate, 8) + cCandStr, 70, " ") + cLogText;
		}
		else
		{
			if (oDCFECMemoCBX.Checked == true)
			{
				cLogText = RT.PadR("MEMOTEXT", 40, " ") + cLogText;
			}
			else if (nCandidate == 0)
			{
				cLogText = RT.PadR(oDCDescSLE.Buffer, 40, " ") + cLogText;
			}
		}
		nBegin = 1;
		nCount = 1;
		nMax = 240;
		if (nEditMode == 0)
		{
			// A new log gets a fresh number, padded like LogCount, and is added to the parent's
			// LogNew list.
			cLogCount = RT.PadL(Core.AllTrim(RT.Str(ZipCodes.Functions.XGiveMeANumber(SymbolTable._plg))), 8, " ");
			RT.AAdd((__Array)RT.IVarGet(oParentWD, "LogNew"), cLogCount);
		}
		else
		{
			if ((bool)oIvLogHis.Seek(RT.Str2(nClientNo, 7) + cLogCount, false, false))
			{
				nRecord = (uint)oIvLogHis.RecNo;
				oIvLogHis.Skip(1);
				// After each erase the loop goes back to the first chunk and skips again, instead
				// of skipping on from the erased record. The first chunk is erased last, because
				// it is the anchor for this walk.
				while (oIvLogHis.FIELDGET(SymbolTable._f17ano) == nClientNo &&
					oIvLogHis.FIELDGET(SymbolTable._f17plg) == cLogCount && !(bool)oIvLogHis.EoF)
				{
					oIvLogHis.LockEraseRecord();
					oIvLogHis.GoTo(nRecord);
					oIvLogHis.Skip(1);
				}
				oIvLogHis.GoTo(nRecord);
				oIvLogHis.LockEraseRecord();
			}
		}
		while (nBegin <= nLenTxt)
		{
			oIvLogHis.GoTop();
			// If the top record in LOG order has client number 0, it is locked and overwritten in
			// place; otherwise, or when the file has no records, a new record is appended.
			if (oIvLogHis.FIELDGET(SymbolTable._f17ano) != 0 || oIvLogHis.LastRec == 0)
			{
				oIvLogHis.LockAppend();
				oIvLogHis.XReplQ();
			}
			else
			{
				oIvLogHis.RecLock();
			}
			// nTake is at most 240 and never goes past the end of the text, so the last chunk
			// holds the remainder.
			nTake = (uint)RT.Min(nMax, nLenTxt + 1 - nBegin);
			cStr = RT.SubStr(cLogText, nBegin, nTake);
			oIvLogHis.FIELDPUT(SymbolTable._f17ano, nClientNo);
			oIvLogHis.FIELDPUT(SymbolTable._f17tip, cTip);
			oIvLogHis.FIELDPUT(SymbolTable._f17date, dDate);
			oIvLogHis.FIELDPUT(SymbolTable._f17plg, cLogCount);
			oIvLogHis.FIELDPUT(SymbolTable._f17cnt, RT.Str(nCount, 3));
			oIvLogHis.FIELDPUT(SymbolTable._f17log, cStr);
			oIvLogHis.XReplDT();
			oIvLogHis.RecUnLock();
			nCount++;
			nBegin += nTake;
		}
		oIvLogHis.Commit();

		RT.Send(this.Owner, "BroadCastMessage", new __Usual(this), "LOGERB");

		// Passing the saved log number lets the parent take up the new or updated entry. A
		// PBRefresh follows only for a new log when CallerId is 0.
		RT.Send(this.ParentWd, "GetPlgNumber", cLogCount);
		if (nCallerId == 0)
		{
			if (nEditMode == 0)
			{
				RT.Send(this.ParentWd, "PBRefresh");
			}
		}
		this.CanCloseWindow();
		return true;
	}

	public virtual __Usual ShowHideCandInfo(params __Usual[] args)
	{
		string cOffice, cState, cDistrict, cLevel, cOppo, cFecName;

		// With a candidate set, the description field is hidden and given the CANDINFO header, so
		// SaveEdits' check for a description passes.
		if (nCandidate != 0)
		{
			oDCDescSLE.Hide();
			oDCDescFx.Buffer = "Candidate";
			cOppo = Core.SubStr3(cCandStr, 25, 1);
			cLevel = Core.SubStr3(cCandStr, 24, 1);
			cState = Core.SubStr3(cCandStr, 13, 2);
			cDistrict = Core.SubStr3(cCandStr, 18, 3);
			cOffice = Core.SubStr3(cCandStr, 15, 3);
			cFecName = Core.SubStr2(cCandStr, 26);
			cFecName = ZipCodes.Functions.XFEC2StrName(Core.RTrim(cFecName), 0, 2);
			oDCDescSLE.Buffer = "CANDINFO:" + RT.Str2(nCandidate, 7) + cCandStr;
			// The opposition flag "O" at position 25 chooses the wording. Level "F" with office "H
			// ", "S " or "P " adds a federal office; any other level is described as a state
			// office.
			oDCFxCandidate.Buffer = "Disbursement made " + (RT.__StringEquals(cOppo, "O") ? "IN OPPOSITION TO " : "on behalf of ") + cFecName + ", candidate for ";
			if (RT.__StringEquals(cLevel, "F"))
			{
				if (RT.__StringEquals(cOffice, "H "))
				{
					oDCFxCandidate.Buffer += "Congress in " + ZipCodes.Functions.XStateCode(cState) + " " + Core.RTrim(cDistrict) + ".";
				}
				else if (RT.__StringEquals(cOffice, "S "))
				{
					oDCFxCandidate.Buffer += "US Senate in " + ZipCodes.Functions.XStateCode(cState) + ".";
				}
				else if (RT.__StringEquals(cOffice, "P "))
				{
					oDCFxCandidate.Buffer += "President.";
				}
			}
			else
			{
				oDCFxCandidate.Buffer += "state office in " + ZipCodes.Functions.XStateCode(cState) + ".";
			}
			oDCFxCandidate.Show();
		}
		else
		{
			// Only a description field still holding a candidate header is put back to the
			// caller's description; otherwise the field is left as it is.
			if (__Usual.__InexactEquals(oDCDescSLE.Buffer, "CANDINFO:"))
			{
				oDCDescSLE.Buffer = cRDesc;
				oDCDescSLE.Show();
				oDCDescFx.Buffer = "Description";
				oDCFxCandidate.Buffer = Core.Space(0);
				oDCFxCandidate.Hide();
			}
		}
		this.ReNewWindow();
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		if (nEditMode == 1)
		{
			if (!ZipCodes.Functions.XPassWord(this, 17u))
			{
				return false;
			}
		}
		this.LoadTheLog();
		// The candidate button stays visible only when the tip is "E" and the type appears in the
		// list string; otherwise it is hidden and only the caption is refreshed.
		if (!(RT.__StringEquals(cTip, "E") && Core.Instr(cType, "PD/M /DB")))
		{
			oCCPBCandidate.Hide();
			this.ReNewWindow();
		}
		else
		{
			this.ShowHideCandInfo();
		}
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// The history file came from the caller through InitValues and is not closed here; only
		// the temporary file is closed.
		if (oIvLogTmp != null)
		{
			oIvLogTmp.Close();
		}
		return __Usual._NIL;
	}
}
