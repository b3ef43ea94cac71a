/*
 * Lets the user edit a letter and signature date, save them as a separator-delimited .FEC text
 * file, validate it and print it as a report. ReadFECFile fills the window from an existing file:
 * the letter sits between [BEGINTEXT] and [ENDTEXT], and the date comes from the second line.
 * SaveEdits writes that same layout, taking the committee details from the branch data server.
 * PrintDisplay validates the fields, saves, locks the controls and hands file name, date, letter
 * and signature to FECForm99Print through InitValues before printing. cSignature is set only by
 * SaveEdits, so the report sees it because PrintDisplay always saves first.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public class FECForm99Print : XPrintBase
{
	/// <summary>
	/// Report values, set by InitValues after construction and read by PostPageHeader and
	/// PrinterExpose.
	/// </summary>
	protected __Date dDate;
	protected string cLetter;
	protected string cHandle;
	protected string cSignature;

	/// <summary>
	/// The arguments arrive in the order handle, date, letter, signature, matching the Send call in
	/// PrintDisplay; any argument not supplied is NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cHandle", "dDate", "cletter", "cSignature" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cHandle = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual dDate = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual cLetter = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cSignature = nArgs >= 4 ? args[3] : __Usual._NIL;

		this.dDate = (__Date)dDate;
		this.cLetter = (string)cLetter;
		this.cHandle = (string)cHandle;
		this.cSignature = (string)cSignature;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PostPageHeader(params __Usual[] args)
	{
		// Labels print at nBegCol and their values at column 15, or at column 52 for the output
		// file label at column 40; the committee ID is read live from the branch data server.
		FcSay(nLineNo, nBegCol, "Committee ID", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 15, Upper(Trim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20cid))), __Usual._NIL, 1, false, false, 2);
		FcSay(nLineNo, 40, "Output File:", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 52, cHandle, __Usual._NIL, 1, false, false, 2);
		AddLine(1);

		FcSay(nLineNo, nBegCol, "Signature", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 15, cSignature, __Usual._NIL, 1, false, false, 2);
		AddLine(1);

		FcSay(nLineNo, nBegCol, "Date", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 15, ZipCodes.Functions.XDateSpell(dDate, false, true), __Usual._NIL, 1, false, false, 2);
		AddLine(1);

		Midline(1);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PrinterExpose(params __Usual[] args)
	{
		__Array aMessage;

		// Draws the page header and the filing details block once, then the wrapped letter.
		ReCalc(80);
		cTitle = "FEC Form 99: Miscellaneous Text";

		PageHeader();
		PostPageHeader();

		// The wrap width is the pixel width of the columns between nBegCol + 5 and nEndCol - 5,
		// which is nEndCol - nBegCol - 10 columns; with nBegCol 0 and nEndCol 80 that is 70
		// columns.
		aMessage = ZipCodes.Functions.XMleWordWrap(cLetter, (int)ColToPix(nEndCol - 5 - (nBegCol + 5)), false, false, null);
		if (ALen(aMessage) > 0)
		{
			for (uint i = 1; i <= ALen(aMessage); i++)
			{
				FcSay(nLineNo, nBegCol + 5, aMessage[(int)i - 1], __Usual._NIL, 1, false, false, 2);
				AddLine(1);

				//	Page length check
				if (nLineNo > nMaxLin - 2)
				{
					PageHeader();
					FcSay(nLineNo, nBegCol, "CONTINUED", __Usual._NIL, 1, true, false, 2);
					AddLine(2);
				}
			}
		}

		PageFooter("End of Report");

		// Reports to the caller whether anything reached the output.
		return lSomethingPrinted;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public FECForm99Print(params __Usual[] args) : base(args)
	{
		// The base constructor does not set these fields, so they default to empty strings until
		// InitValues replaces them.
		cLetter = cLetter ?? "";
		cHandle = cHandle ?? "";
		cSignature = cSignature ?? "";
	}
}

public partial class FECForm99Win : FECDataWindow
{
	protected XTextSLE oDCFileNameSLE;
	protected XPushButton oCCPBSelect;
	protected XMultiLineEdit oDCTextMLE;
	protected XDateSLE oDCDateSLE;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBSave;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCFileNameFx;
	protected XFixedText oDCDateFx;
	protected XHelpText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected XPushButton10 oCCPBValidate;
	protected XPushButton10 oCCPBPrintValMsg;
	protected XPushButton oCCPBFECPrint;
	protected XPushButton oCCPBUpload;

	/// <summary>
	/// Built by SaveEdits from the treasurer name, or the assistant treasurer name, and passed to
	/// the report by PrintDisplay.
	/// </summary>
	private string cSignature;

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl = null;
		bool lGotFocus;

		if (!IsNil(oEditFocusChangeEvent))
			oControl = (VO.Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

		base.EditFocusChange(oEditFocusChangeEvent);

		// Leaving the file name box reloads the window from whatever name was typed; ReadFECFile
		// does nothing when that file does not exist.
		lGotFocus = (bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus");
		if (!lGotFocus)
		{
			if ((__Symbol)oControl.NameSym == FormSymbols._filenamesle)
			{
				ReadFECFile(oDCFileNameSLE.Buffer);
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// 0 locks every control while a report runs. Any other value unlocks the editing controls.
		if (nParact == 0)
		{
			oCCPBSelect.Disable();
			oCCPBDisplay.Disable();
			oDCFileNameSLE.Disable();
			oDCTextMLE.Disable();
			oDCDateSLE.Disable();
			oCCPBValidate.Disable();
			oCCPBPrintValMsg.Disable();
			oCCPBFECPrint.Disable();
			oCCPBUpload.Disable();
		}
		else
		{
			oCCPBSelect.Enable();
			oCCPBDisplay.Enable();
			oDCFileNameSLE.Enable();
			oDCTextMLE.Enable();
			oDCDateSLE.Enable();
			// Validate becomes available once a file has been saved or named. The .MSG name is
			// derived by swapping the extension, so C:\X\F990415.FEC gives C:\X\F990415.MSG. In
			// this branch the print, upload and message buttons keep whatever state PBValidate
			// last gave them.
			if (!Empty(cFECFileName))
			{
				cMsgFileName = StrTran(Upper(cFECFileName), ".FEC", ".MSG");
				oCCPBValidate.Enable();
			}
			else
			{
				oCCPBValidate.Disable();
				oCCPBPrintValMsg.Disable();
				oCCPBFECPrint.Disable();
				oCCPBUpload.Disable();
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBPrintValMsg(params __Usual[] args)
	{
		PrintValMsg(oDCPrintBar, oDCFxHelp);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] args)
	{
		VO.OpenDialog oGetFile;

		// Browses the data path for F99*.FEC files, copies the chosen name into the file box and
		// loads it.
		oGetFile = new VO.OpenDialog(this, ZipCodes.Functions.GLOcDCLPPATH + "F99*.FEC");
		oGetFile.Show();
		oDCFileNameSLE.Buffer = oGetFile.FileName;
		ReadFECFile(oGetFile.FileName);
		oGetFile.Destroy();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PBValidate(params __Usual[] args)
	{
		bool r;

		r = (bool)base.PBValidate();

		// Printing, uploading and showing validation messages are only offered after the base
		// validation succeeds.
		if (r)
		{
			oCCPBPrintValMsg.Enable();
			oCCPBFECPrint.Enable();
			oCCPBUpload.Enable();
		}
		else
		{
			oCCPBPrintValMsg.Disable();
			oCCPBFECPrint.Disable();
			oCCPBUpload.Disable();
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		// lStartPrn blocks a second report while one is still running.
		if (lStartPrn)
			return false;

		if (!(bool)xValidFields())
			return false;

		// Saving writes the file and sets cFECFileName and cSignature, both of which the report
		// uses.
		if (!(bool)SaveEdits())
			return false;

		oDCFxHelp.Buffer = "GENERATING REPORT";

		//	Define Report here
		nReportNo = 305;

		//	Don't allow user to screw around with things in the middle of the report
		lStartPrn = true;
		EnableDisableControls(0);

		//	Run the report
		oPrintWindow = new FECForm99Print(this, "FEC Form 99", sOutDevice, nReportNo);
		if ((bool)Send(oPrintWindow, "IsValid"))
		{
			// The report receives the on-screen date and letter rather than values reread from the
			// file.
			Send(oPrintWindow, "InitValues", cFECFileName, oDCDateSLE.Buffer, oDCTextMLE.Buffer, cSignature);
			Send(oPrintWindow, "StartPrinting", true);
			Send(oPrintWindow, "Destroy");
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
		}

		//	Unlock controls and report that printing window is finished
		lStartPrn = false;
		// The status text is cleared and the controls are unlocked whether or not a valid printer
		// object was created.
		oDCFxHelp.Buffer = Space(0);

		//	Unlock controls
		EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { "cFileName" })]
	public virtual __Usual ReadFECFile(params __Usual[] args)
	{
		__Usual uFileName = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		uint nStart, nEnd;
		string cFileName;
		string cMessageText = "";
		string cDiskText = "";
		__Array aFECFile;

		cFileName = RTrim((string)uFileName);
		if (!File(cFileName))
		{
			return __Usual._NIL;
		}

		cDiskText = MemoRead(cFileName);

		if (!Empty(cDiskText))
		{
			// At returns 0 when the marker is missing, which gives 11. A result above 11 means the
			// marker was found, and nStart then points just past its 11 characters.
			if ((nStart = At("[BEGINTEXT]", cDiskText) + 11) > 11)
			{
				cMessageText = SubStr2(cDiskText, nStart);
				if ((nEnd = At("[ENDTEXT]", cMessageText)) != 0)
				{
					// The text keeps the line break written after [BEGINTEXT] and before
					// [ENDTEXT]. If [ENDTEXT] is missing, the text runs to the end of the file.
					cMessageText = SubStr3(cMessageText, 1, nEnd - 1);
				}
				oDCTextMLE.Buffer = cMessageText;
			}

			if (MLCount(cDiskText, 200) > 1)
			{
				cMessageText = MemoLine(cDiskText, 200, 2, 4, true);
			}
			aFECFile = ZipCodes.Functions.XFEC2Array(cMessageText, false, 0);
			if (ALen(aFECFile) > 13) // default date
			{
				oDCDateSLE.Buffer = SToD((string)aFECFile[13]);
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] args)
	{
		IntPtr nHandle;
		string cFileName = "";
		string sLine;

		cFileName = AllTrim((string)oDCFileNameSLE.Buffer);
		if (File(cFileName))
		{
			// Declining the overwrite prompt returns false, which also stops PrintDisplay.
			if (!ZipCodes.Functions.YesNoBox(cFileName + " already exists.  Do you wish to OVERWRITE it?", "Confirm Overwrite"))
			{
				return false;
			}
		}
		cFECFileName = cFileName;

		// Any existing file is removed before it is created again, so nothing from an older save
		// remains.
		FErase(cFileName);
		nHandle = FCreate(cFileName, 0);
		if (nHandle == F_ERROR)
		{
			ZipCodes.Functions.MsgBox("The file " + cFileName + " cannot be created.", "Output File");
			return false;
		}

		// The first line holds the program name, then the version with R and the build number,
		// then empty trailing fields. Fields are separated by character 0x1C.
		sLine = ZipCodes.Functions.GLOcPROGNAME + "\u001C" + ZipCodes.Functions.GLOcVERSION + " R" + LTrim(Str2((__Float)ZipCodes.Functions.GLOnBUILDNUM, 4)) + "\u001C";
		FWrite(nHandle, sLine);

		sLine = Replicate("\u001C", 2) + "\r\n";
		FWrite(nHandle, sLine);

		FWrite(nHandle, "F99\u001C");

		FWrite(nHandle, Upper(Trim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20cid))) + "\u001C");

		FWrite(nHandle, AlvaFen.Functions.FECStr((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn)) + "\u001C");

		// The doubled separator writes an empty field after the street.
		FWrite(nHandle, AlvaFen.Functions.FECStr((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20street)) + "\u001C\u001C");

		FWrite(nHandle, AlvaFen.Functions.FECStr((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20city)) + "\u001C");

		FWrite(nHandle, (string)(((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20st) + "\u001C"));

		// Hyphens are removed from the ZIP code, so 12345-6789 is written as 123456789.
		FWrite(nHandle, AllTrim((string)ZipCodes.Functions.XStrTran(((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20zip), "-", "")) + "\u001C");

		__Array aStuff;

		// The treasurer's name is used when present. Otherwise the assistant treasurer's name is
		// used, and the signature title changes to match.
		if (!Empty(((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas)))
		{
			aStuff = ZipCodes.Functions.XFEC2AName((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas));
			cSignature = ZipCodes.Functions.XFEC2StrName((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas), 0, 2) + ", " + "Treasurer";
		}
		else
		{
			aStuff = ZipCodes.Functions.XFEC2AName((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._fatreas));
			cSignature = ZipCodes.Functions.XFEC2StrName((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._fatreas), 0, 2) + ", " + "Assistant Treasurer";
		}

		// The name parts are written in array order 3, 1, 2, 0, 4.
		FWrite(nHandle, (string)(aStuff[3] + "\u001C"));

		FWrite(nHandle, (string)(aStuff[1] + "\u001C"));

		FWrite(nHandle, (string)(aStuff[2] + "\u001C"));

		FWrite(nHandle, (string)(aStuff[0] + "\u001C"));

		FWrite(nHandle, (string)(aStuff[4] + "\u001C"));

		FWrite(nHandle, DToS((__Date)oDCDateSLE.Buffer) + "\u001C");

		FWrite(nHandle, "MST\r\n");

		FWrite(nHandle, "[BEGINTEXT]\r\n");

		// The letter is trimmed and wrapped in the markers that ReadFECFile searches for.
		FWrite(nHandle, AllTrim((string)oDCTextMLE.Buffer) + "\r\n");

		FWrite(nHandle, "[ENDTEXT]");

		FClose(nHandle);

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		string cHpath = "";

		// DToS gives YYYYMMDD, and characters 5 to 8 are MMDD, so the default file is named F99
		// followed by today's month and day with the .FEC extension.
		cHpath = ZipCodes.Functions.GLOcDCLPPATH + "F99" + SubStr3(DToS(Today()), 5, 4) + ".FEC";
		oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcDCLPPATH + "F99" + SubStr3(DToS(Today()), 5, 4) + ".FEC";
		oDCDateSLE.Buffer = Today();

		oDCFileNameSLE.ParentFx = oDCFxHelp;
		oDCTextMLE.ParentFx = oDCFxHelp;
		oDCDateSLE.ParentFx = oDCFxHelp;

		oDCFileNameSLE.ParentMs = "Enter the name of the FEC output file.  It should end with the " +
			"extension \".FEC\".  Use the SEARCH button to browse.";
		oDCTextMLE.ParentMs = "If your letter was written in another program, go to that program, " +
			"CUT the text and then PASTE the text here.  Use the arrow keys to scroll, if necessary.";
		oDCDateSLE.ParentMs = "Enter the signature date.";

		// If a file of that default name already exists, its letter and date replace the defaults
		// set above.
		ReadFECFile(cHpath);
		EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual xValidFields(params __Usual[] args)
	{
		// The fields are checked in this order, and the first empty one gets focus after its
		// message.
		if (Empty(oDCFileNameSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a file name.", "Missing File Name");
			oDCFileNameSLE.SetFocus();
			return false;
		}

		if (Empty(oDCDateSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a date.", "Missing Date");
			oDCDateSLE.SetFocus();
			return false;
		}

		if (Empty(oDCTextMLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("Can't send a blank letter.", "Missing Letter");
			oDCTextMLE.SetFocus();
			return false;
		}

		return true;
	}
}
