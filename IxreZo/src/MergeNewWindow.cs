/*
 * Builds a mail-merge file from the records of a search file and then optionally converts it to
 * CSV, FoxPro or fixed-length text. PBStart reads the option boxes, clears and re-indexes the
 * shared work file, creates the master and link handles through OpenFiles, builds an XMergeFileRec
 * writer, and calls AddTem once per search record. After the loop it runs the chosen
 * post-processing, the sort and the conversion. While the loop runs it calls DoEvents, so a Cancel
 * click can reach PBCancelAbort, which sets lAbortWindow for the loop to read; lStartUtl tells
 * PBCancelAbort whether a run is active. ButtonClick, ButtonClick2 and EditChange keep the
 * include/exclude pairs from both being checked and keep the output file name's extension in line
 * with the merge type.
 */
#pragma warning disable 1591

using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class MergeNewWindow : XDataWindow
{
	protected XMergeTypeSLE oDCMergeTypeSLE;
	protected XComboBox oDCSortCMB;
	protected RadioButtonGroup oDCAddressRBG;
	protected XRadioButton oCCPrimaryRB;
	protected XRadioButton oCCBothRB;
	protected XRadioButton oCCHomeRB;
	protected XRadioButton oCCWorkRB;
	protected XRadioButton oCCMailRB;
	protected XCheckBox10 oDCBothCBX;
	protected XCheckBox10 oDCNoDupCBX;
	protected XCheckBox10 oDCSpellCBX;
	protected XCheckBox10 oDCSpouseCBX;
	protected XCheckBox10 oDCElimDupsCBX;
	protected XCheckBox10 oDCAddRelatedCBX;
	protected XCheckBox10 oDCCombHouseholdCBX;
	protected XCheckBox10 oDCCommentCBX;
	protected XCheckBox10 oDCEmployerCBX;
	protected XCheckBox10 oDCFirstGreetingCBX;
	protected XCheckBox10 oDCAffilInclCBX;
	protected XCheckBox10 oDCAddFamilyCBX;
	protected XCheckBox10 oDCHistoryCBX;
	protected XCheckBox10 oDCAppendNotesCBX;
	protected PushButton oCCPBMergeParam;
	protected GroupBox oDCEmailGB;
	protected XCheckBox10 oDCEMailIncludeCBX;
	protected XCheckBox10 oDCEmailExcludeCBX;
	protected XCheckBox10 oDCPhoneIncludeCBX;
	protected XCheckBox10 oDCPhoneExcludeCBX;
	protected XCheckBox10 oDCFaxIncludeCBX;
	protected XCheckBox10 oDCFaxExcludeCBX;
	protected GroupBox oDCFileNameGB;
	protected XTextSLE oDCFileNameSLE;
	protected XPushButton oCCPBSelect;
	protected XFixedText10Bold oDCMergeTypeFx;
	protected XFixedText10Bold oDCSortOrderFx;
	protected XPushButton oCCPBStart;
	protected XPushButton oCCPBCancelAbort;
	protected XProgressBar oDCPrintBar;
	protected XHelpText oDCFxHelp;
	protected XFixedText10 oDCCurrentFx;
	protected XFixedText10 oDCFxCurrent;
	protected XFixedText10 oDCCreatedFx;
	protected XFixedText10 oDCFxCreated;
	protected XFixedText10 oDCEmailFx;
	protected XFixedText10 oDCPhoneFx;
	protected XFixedText10 oDCSortFx;
	protected XFixedText10 oDCFaxFx;
	protected XFixedText10 oDCFxSort;
	protected XFixedText10 oDCRecordsFX;
	protected XFixedText10 oDCFxRecords;
	protected XPushButton10 oCCPBHelp;

	/// <summary>
	/// Per-window table handles: XPreShow creates oIvSeaxxx, OpenFiles creates the other four, and
	/// XWindowAxit closes all five. PBStart walks oIvSeaxxx record by record, and AddTem reads the
	/// current record and looks up related master and link rows.
	/// </summary>
	private XUseFile oIvMaster;
	private XUseFile oIvMasSup;
	private XUseFile oIvMastr2;
	private XUseFile oIvLinkKsh;
	private XUseFile oIvSeaxxx;
	/// <summary>
	/// Set by PBStart from the shared work file and passed to XMergeFileSort after the generating
	/// loop.
	/// </summary>
	private FileSpec oFileSpec;
	/// <summary>
	/// Replaced on every PBStart, so each run writes through a writer bound to the handles that
	/// OpenFiles provided for that run.
	/// </summary>
	private XMergeFileRec oMerge;

	/// <summary>
	/// Writes zero or more work-file records for the search record that PBStart has positioned. It
	/// returns 1 when the primary record was written and 0 otherwise, and the affiliate and family
	/// steps run only after a primary write.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cEMailInclude", "cPhoneInclude", "cFaxInclude", "lAffilInclude", "lAddFamily" })]
	public virtual __Usual AddTem(params __Usual[] x)
	{
		int y = x == null ? 0 : x.Length;
		__Usual cEMailInclude = y < 1 ? __Usual._NIL : x[0];
		__Usual cPhoneInclude = y < 2 ? __Usual._NIL : x[1];
		__Usual cFaxInclude = y < 3 ? __Usual._NIL : x[2];
		__Usual lAffilInclude = y < 4 ? __Usual._NIL : x[3];
		__Usual lAddFamily = y < 5 ? __Usual._NIL : x[4];
		bool lStatus;
		string cType = "";
		string cFile = "";
		uint nAdd;
		string cLast = "";
		byte nX;
		__Symbol nZ;
		string cStreet = "";
		string cFileNo = "";
		string cZip = "";
		uint nRecNo;
		lStatus = true;
		nX = 0;

		// nAdd is the number in the search record; it is the key sought in the master (_fano) and
		// in the link table.
		nAdd = (uint)oIvSeaxxx.FIELDGET(FormFieldSymbols._sano);
		// Only the first character of the search type picks the duplicate-test branch below; any
		// other type writes nothing and returns 0.
		cType = SubStr3((string)oIvSeaxxx.FIELDGET(FormFieldSymbols._stype), 1, 1);

		// When the e-mail/phone/fax filter rejects the number, the method returns 0 at once, so no
		// affiliate or family rows are added either.
		if (!ZipCodes.Functions.XCheckEMailTelFax(nAdd, (string)cEMailInclude, (string)cPhoneInclude, (string)cFaxInclude, oIvMaster))
		{
			return nX;
		}

		// Seeks only when the master is not already on this number. lStatus keeps the seek result
		// and later gates the family step.
		if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(FormFieldSymbols._fano), nAdd))
		{
			lStatus = (bool)oIvMaster.Seek(nAdd, false, false);
		}

		cFile = (string)oIvMaster.FIELDGET(FormFieldSymbols._fkey);
		// Loads the writer from the search record before any of the branches below call
		// MakeNewRec.
		oMerge.InitValues(new __Usual((object)oIvSeaxxx),
			cType,
			cFile,
			nAdd);

		// Instr here asks whether cType occurs in "CVWG", so types C, V, W and G share one test.
		// Only "C" passes the search amount; the others pass 0.
		if (Instr(cType, "CVWG"))
		{
			__Usual nAmount = __StringEquals(cType, "C") ? oIvSeaxxx.FIELDGET(FormFieldSymbols._samt) : (__Usual)0;
			if (ZipCodes.Functions.XDupOrNot(Str2(nAdd, 7), (__Date)oIvSeaxxx.FIELDGET(FormFieldSymbols._sdate), (__Float)nAmount, (bool)oDCNoDupCBX.Checked))
			{
				nX = 1;
				oMerge.MakeNewRec();
			}
		}
		else if (__StringEquals(cType, "M"))
		{
			// Membership-type records have no date or amount, so a blank date from CToD(Space(10))
			// and zero are passed to the duplicate test.
			if (ZipCodes.Functions.XDupOrNot(Str2(nAdd, 7), CToD(Space(10)), 0, (bool)oDCNoDupCBX.Checked))
			{
				nX = 1;
				oMerge.MakeNewRec();
			}
		}
		else if (__StringEquals(cType, "E"))
		{
			if (ZipCodes.Functions.XDupOrNot(Str2(nAdd, 7), (__Date)oIvSeaxxx.FIELDGET(FormFieldSymbols._sdate), (__Float)oIvSeaxxx.FIELDGET(FormFieldSymbols._samt), (bool)oDCNoDupCBX.Checked))
			{
				nX = 1;
				oMerge.MakeNewRec();
			}
		}

		// Affiliates are added only when the primary row was written and the file key is not "4".
		// Key "2" searches LINK1 and matches the number in _lano1; any other key uses LINK2 and
		// _lano2.
		if ((bool)lAffilInclude && nX == 1 && cFile != "4")
		{
			oIvLinkKsh.SetOrder(__StringEquals(cFile, "2") ? "LINK1" : "LINK2");
			if ((bool)oIvLinkKsh.Seek(nAdd, false, false))
			{
				nZ = __StringEquals(cFile, "2") ? FormFieldSymbols._lano1 : FormFieldSymbols._lano2;
				// Every consecutive link row whose matching side equals nAdd yields one "A" row
				// for the number on the other side of the link.
				while (__Usual.__InexactEquals(oIvLinkKsh.FIELDGET(nZ), nAdd) && !(bool)oIvLinkKsh.EoF)
				{
					oMerge.InitValues(__Usual._NIL,
						"A",
						ZipCodes.Functions.XOldKey(cFile),
						oIvLinkKsh.FIELDGET(__StringEquals(cFile, "2") ? FormFieldSymbols._lano2 : FormFieldSymbols._lano1));
					oMerge.MakeNewRec();
					oIvLinkKsh.Skip(1);
				}
			}
		}

		// Instr(cFile, "15") is true when the key occurs in "15", for example "1" or "5". The
		// master seek must also have succeeded, because the address is read from the current
		// master row.
		if ((bool)lAddFamily && nX == 1 && Instr(cFile, "15") && lStatus)
		{
			cLast = Upper((string)oIvMaster.FIELDGET(FormFieldSymbols._flast));
			cZip = SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fzip), 1, 5);
			// The uppercased concatenation of all street parts is both the STREET-order seek key
			// and the value each scanned row must equal to stay in the loop.
			cStreet = Upper((string)(oIvMaster.FIELDGET(FormFieldSymbols._fstreet) +
				oIvMaster.FIELDGET(FormFieldSymbols._fstrtype) +
				oIvMaster.FIELDGET(FormFieldSymbols._fstrdir) +
				oIvMaster.FIELDGET(FormFieldSymbols._fstrpost) +
				oIvMaster.FIELDGET(FormFieldSymbols._fhousenum) +
				oIvMaster.FIELDGET(FormFieldSymbols._fhsuffix) +
				oIvMaster.FIELDGET(FormFieldSymbols._fapt)));

			// The order is switched for the scan and set back to FILE at the end of this block,
			// which other code here relies on when it seeks by number.
			oIvMaster.SetOrder("STREET");
			if ((bool)oIvMaster.Seek(cStreet, false, false))
			{
				while (__StringEquals(Upper((string)(oIvMaster.FIELDGET(FormFieldSymbols._fstreet) +
						oIvMaster.FIELDGET(FormFieldSymbols._fstrtype) +
						oIvMaster.FIELDGET(FormFieldSymbols._fstrdir) +
						oIvMaster.FIELDGET(FormFieldSymbols._fstrpost) +
						oIvMaster.FIELDGET(FormFieldSymbols._fhousenum) +
						oIvMaster.FIELDGET(FormFieldSymbols._fhsuffix) +
						oIvMaster.FIELDGET(FormFieldSymbols._fapt))), cStreet)
					&& !(bool)oIvMaster.EoF)
				{
					// A row counts as family when it is another number at the same address and zip
					// and shares the last name or names this number in _fhano. The zip is compared
					// inexactly against the five-character cZip.
					if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(FormFieldSymbols._fano), nAdd)
						&& __Usual.__InexactEquals(oIvMaster.FIELDGET(FormFieldSymbols._fzip), cZip)
						&& (__StringEquals(Upper((string)oIvMaster.FIELDGET(FormFieldSymbols._flast)), cLast)
							|| __Usual.__InexactEquals(oIvMaster.FIELDGET(FormFieldSymbols._fhano), nAdd)))
					{
						cFileNo = Str2((__Float)oIvMaster.FIELDGET(FormFieldSymbols._fano), 7);
						cFile = (string)oIvMaster.FIELDGET(FormFieldSymbols._fkey);
						// The work file is in FILENUM order (set in PBStart), so this seek skips
						// numbers already written, such as a person already added as an affiliate.
						if (!(bool)ZipCodes.Functions.GLOoIVLETWRK.Seek(cFileNo, false, false))
						{
							// The record number is saved and the order set to FILE while the "M"
							// row is built. The STREET order and record are then restored so the
							// Skip below continues the street scan from the same row.
							nRecNo = (uint)oIvMaster.RecNo;
							oIvMaster.SetOrder("FILE");
							oMerge.InitValues(__Usual._NIL,
								"M",
								"I",
								Val(cFileNo));
							oMerge.MakeNewRec();
							oIvMaster.SetOrder("STREET");
							oIvMaster.GoTo(nRecNo);
						}
					}
					oIvMaster.Skip(1);
				}
			}
			oIvMaster.SetOrder("FILE");
		}

		return nX;
	}

	/// <summary>
	/// Runs the base handler first and stops if SkipEdit is set. It then acts on the clicked
	/// control's name symbol.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] x)
	{
		int y = x == null ? 0 : x.Length;
		__Usual oControlEvent = y < 1 ? __Usual._NIL : x[0];
		Control oControl;
		if (__Usual.ToObject(oControlEvent) != null)
		{
			oControl = (Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}
		else
		{
			oControl = null;
		}

		base.ButtonClick(oControlEvent);

		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		if ((__Symbol)oControl.NameSym == FormFieldSymbols._nodupcbx)
		{
			// Checking "no duplicates" unchecks and disables the eliminate-duplicates box;
			// unchecking it only re-enables the box, leaving it unchecked.
			if ((bool)oDCNoDupCBX.Checked)
			{
				oDCElimDupsCBX.Checked = false;
				oDCElimDupsCBX.Disable();
			}
			else
			{
				oDCElimDupsCBX.Enable();
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._emailincludecbx)
		{
			// Each include/exclude pair is kept exclusive here: checking one side unchecks the
			// other. PBStart still gives exclude priority if both end up checked.
			if ((bool)oDCEMailIncludeCBX.Checked)
			{
				oDCEmailExcludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._emailexcludecbx)
		{
			if ((bool)oDCEmailExcludeCBX.Checked)
			{
				oDCEMailIncludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._phoneincludecbx)
		{
			if ((bool)oDCPhoneIncludeCBX.Checked)
			{
				oDCPhoneExcludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._phoneexcludecbx)
		{
			if ((bool)oDCPhoneExcludeCBX.Checked)
			{
				oDCPhoneIncludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._faxincludecbx)
		{
			if ((bool)oDCFaxIncludeCBX.Checked)
			{
				oDCFaxExcludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._faxexcludecbx)
		{
			if ((bool)oDCFaxExcludeCBX.Checked)
			{
				oDCFaxIncludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._standardrb)
		{
			// The format radio buttons map to one-letter codes: S standard, C delimited, D FoxPro,
			// F fixed.
			this.ButtonClick2("S");
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._delimitedrb)
		{
			this.ButtonClick2("C");
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._foxprorb)
		{
			this.ButtonClick2("D");
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._fixedrb)
		{
			this.ButtonClick2("F");
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Adjusts the dependent boxes and the file name for a format code. History and notes apply
	/// only to CSV, so any other code clears and disables them.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cValue" })]
	public virtual __Usual ButtonClick2(params __Usual[] x)
	{
		int y = x != null ? x.Length : 0;
		__Usual cValue = y >= 1 ? x[0] : __Usual._NIL;

		string cExt = "";
		string cCurrent = "";

		if (__Usual.__InexactEquals(cValue, "C"))
		{
			oDCHistoryCBX.Enable();
			oDCAppendNotesCBX.Enable();
		}
		else
		{
			oDCHistoryCBX.Checked = false;
			oDCAppendNotesCBX.Checked = false;
			oDCHistoryCBX.Disable();
			oDCAppendNotesCBX.Disable();
		}

		if (__Usual.__InexactEquals(cValue, "S"))
		{
			// Standard output always goes to the fixed temp-path work file name, ignoring what the
			// user typed.
			oDCFileNameSLE.CurrentText = ZipCodes.Functions.GLOcTEMPPATH + "LET" + ZipCodes.Functions.GLOcUSERNO + ".WRK";
			return __Usual._NIL;
		}

		if (__Usual.__InexactEquals(cValue, "C"))
		{
			cExt = ".CSV";
		}
		else if (__Usual.__InexactEquals(cValue, "D"))
		{
			cExt = ".DBF";
		}
		else if (__Usual.__InexactEquals(cValue, "F"))
		{
			cExt = ".TXT";
		}

		cCurrent = AllTrim((string)oDCFileNameSLE.CurrentText);

		// With an empty name a default under the data path is used. Otherwise the text after the
		// last dot is replaced: "C:\X\LET5.WRK" with code "D" has its dot at 10, keeps characters
		// 1–9 and becomes "C:\X\LET5.DBF".
		if (Empty(cCurrent))
		{
			oDCFileNameSLE.CurrentText = ZipCodes.Functions.GLOcDATAPATH + "LET" + ZipCodes.Functions.GLOcUSERNO + cExt;
		}
		else
		{
			uint nPos = RAt(".", cCurrent);
			// A name with no dot (RAt returns 0) or only a leading dot gets the extension appended
			// instead.
			if (nPos > 1)
			{
				oDCFileNameSLE.CurrentText = SubStr3(cCurrent, 1, nPos - 1) + cExt;
			}
			else
			{
				oDCFileNameSLE.CurrentText = RTrim((string)oDCFileNameSLE.CurrentText) + cExt;
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Same extension swap as ButtonClick2, but it is driven by the merge-type field's display text
	/// and keeps the user's path even for Standard (.WRK).
	/// </summary>
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x)
	{
		int y = x == null ? 0 : x.Length;
		__Usual oEditControlEvent = y < 1 ? __Usual._NIL : x[0];
		object oControl;
		string cExt = "";
		string cCurrent = "";
		uint nAt;
		if (__Usual.ToObject(oEditControlEvent) != null)
		{
			oControl = __Usual.ToObject(IVarGet(__Usual.ToObject(oEditControlEvent), "Control"));
		}
		else
		{
			oControl = null;
		}

		base.EditChange(oEditControlEvent);

		if ((__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._mergetypesle)
		{
			cExt = Space(0);
			cCurrent = RTrim((string)oDCMergeTypeSLE.CurrentText);
			if (__StringEquals(cCurrent, "Delimited (.csv)"))
			{
				cExt = ".CSV";
			}
			else if (__StringEquals(cCurrent, "Standard"))
			{
				cExt = ".WRK";
			}
			else if (__StringEquals(cCurrent, "Foxpro (.dbf)"))
			{
				cExt = ".DBF";
			}
			else if (__StringEquals(cCurrent, "Fixed-length Text (.txt)"))
			{
				cExt = ".TXT";
			}

			// Text that matches none of the four captions leaves the file name untouched.
			if (!Empty(cExt))
			{
				nAt = RAt(".", (string)oDCFileNameSLE.CurrentText);
				if (nAt != 0)
				{
					oDCFileNameSLE.CurrentText = SubStr3((string)oDCFileNameSLE.CurrentText, 1, nAt - 1) + cExt;
				}
				else
				{
					oDCFileNameSLE.CurrentText = RTrim((string)oDCFileNameSLE.CurrentText) + cExt;
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Argument 0 locks the option controls and shows the progress bar for a run. Any other value
	/// unlocks them, hides the bar and clears the help text. The affiliate, family, history and
	/// notes boxes and the file-name controls are not changed here.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		int y = x != null ? x.Length : 0;
		__Usual nParAct = y >= 1 ? x[0] : __Usual._NIL;

		// no
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			oDCBothCBX.Disable();
			oDCNoDupCBX.Disable();
			oDCSpellCBX.Disable();
			oDCEmployerCBX.Disable();
			oDCSpouseCBX.Disable();
			oDCFirstGreetingCBX.Disable();
			oDCElimDupsCBX.Disable();
			oDCAddRelatedCBX.Disable();
			oDCCombHouseholdCBX.Disable();

			oDCAddressRBG.Disable();
			oDCMergeTypeSLE.Disable();
			oDCEmailGB.Disable();
			oDCEMailIncludeCBX.Disable();
			oDCEmailExcludeCBX.Disable();
			oDCPhoneIncludeCBX.Disable();
			oDCPhoneExcludeCBX.Disable();
			oDCFaxIncludeCBX.Disable();
			oDCFaxExcludeCBX.Disable();
			oDCSortCMB.Disable();
			oCCPBStart.Disable();
			oDCPrintBar.Show();
		}
		// yes
		else
		{
			oDCBothCBX.Enable();
			oDCNoDupCBX.Enable();
			oDCSpellCBX.Enable();
			oDCEmployerCBX.Enable();
			oDCSpouseCBX.Enable();
			oDCFirstGreetingCBX.Enable();
			oDCElimDupsCBX.Enable();
			oDCAddRelatedCBX.Enable();
			oDCCombHouseholdCBX.Enable();

			oDCAddressRBG.Enable();
			oDCMergeTypeSLE.Enable();
			oDCEmailGB.Enable();
			oDCEMailIncludeCBX.Enable();
			oDCEmailExcludeCBX.Enable();
			oDCPhoneIncludeCBX.Enable();
			oDCPhoneExcludeCBX.Enable();
			oDCFaxIncludeCBX.Enable();
			oDCFaxExcludeCBX.Enable();
			oDCSortCMB.Enable();
			oCCPBStart.Enable();
			oDCPrintBar.Hide();
			oDCFxHelp.Buffer = Space(0);
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Builds the user prompt for the chosen format, adds the H/N suffixes for CSV history and
	/// notes, and runs XMergeOut from the work file into cFileName.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cMrgType", "cFileName", "cPrompt" })]
	public virtual __Usual MergeFormat(params __Usual[] x)
	{
		int y = x != null ? x.Length : 0;
		__Usual cMrgType = y >= 1 ? x[0] : __Usual._NIL;
		__Usual cFileName = y >= 2 ? x[1] : __Usual._NIL;
		__Usual cPrompt = y >= 3 ? x[2] : __Usual._NIL;

		try
		{
			string cExt = "";
			if (__Usual.__InexactEquals(cMrgType, "C"))
			{
				cPrompt = cFileName + " is a \"Comma Delimited\" or \"Comma-Separated Values\" (CSV) file.  " +
					"When your Excel or Word program asks for the name of your data file, enter " + cExt + " .";
			}
			else if (__Usual.__InexactEquals(cMrgType, "F"))
			{
				cPrompt = cFileName + " is an ASCII \"Fixed-Field\" file.  " +
					"When your third-party program asks for the name of your secondary file, enter " + cExt + " .";
			}
			else if (__Usual.__InexactEquals(cMrgType, "D"))
			{
				cPrompt = cFileName + " is a FoxPro 2.6 file.  " +
					"When your Excel or Word program asks for the name of your data file, enter or browse to " + cExt + " .";
			}

			// The suffixes are added to the code only after the prompt is chosen, so they affect
			// what XMergeOut receives, not the message text.
			if (__Usual.__InexactEquals(cMrgType, "C") && (bool)oDCHistoryCBX.Checked)
			{
				cMrgType += "H";
			}

			if (__Usual.__InexactEquals(cMrgType, "C") && (bool)oDCAppendNotesCBX.Checked)
			{
				cMrgType += "N";
			}

			oDCFxHelp.Buffer = "... CONVERTING ...\r\n" + cPrompt;

			ZipCodes.Functions.XMergeOut("M", (string)cMrgType, ZipCodes.Functions.GLOoIVLETWRK, (string)cFileName, false, oDCPrintBar);

			return __Usual._NIL;
		}
		finally
		{
			// Arguments are written back into the caller's array, which is how PBStart reads the
			// final prompt from aFormatArgs[2] after the call.
			if (y >= 1)
			{
				x[0] = cMrgType;
				if (y >= 3)
				{
					x[2] = cPrompt;
				}
			}
		}
	}

	/// <summary>
	/// Creates each handle only if it is still null, so repeated runs in the same window reuse the
	/// handles already created.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OpenFiles(params __Usual[] x)
	{
		if (oIvMastr2 == null)
		{
			oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		}
		if (oIvMasSup == null)
		{
			oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		}
		if (oIvMaster == null)
		{
			oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		}
		if (oIvLinkKsh == null)
		{
			oIvLinkKsh = new XUseFile("LINK", "LINK", true, false, 7);
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PBCancelAbort(params __Usual[] x)
	{
		// During a run, Cancel only raises the abort flag that PBStart checks after each DoEvents;
		// otherwise it closes the window without asking for confirmation.
		if (lStartUtl)
		{
			lAbortWindow = true;
			lStartUtl = false;
		}
		else
		{
			lConfirmWindowExit = false;
			lConfirmChildClose = true;
			XW_CloseWindowMessage();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBMergeParam(params __Usual[] x)
	{
		// The parameter dialog gets this window and the sort combo box, so it can work with the
		// sort choice directly.
		MergeParamDiag oMergeParamDiag = new MergeParamDiag(new __Usual((object)this));
		oMergeParamDiag.SortCMB = new __Usual((object)oDCSortCMB);
		oMergeParamDiag.Show();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] x)
	{
		SaveAsDialog oSaveAsDialog;
		string cExt = "";
		// The extension for the dialog's wildcard follows the merge-type code; for an unknown code
		// it stays empty.
		if (__Usual.__InexactEquals(oDCMergeTypeSLE.Value, "S"))
		{
			cExt = "WRK";
		}
		else if (__Usual.__InexactEquals(oDCMergeTypeSLE.Value, "C"))
		{
			cExt = "CSV";
		}
		else if (__Usual.__InexactEquals(oDCMergeTypeSLE.Value, "D"))
		{
			cExt = "DBF";
		}
		else if (__Usual.__InexactEquals(oDCMergeTypeSLE.Value, "F"))
		{
			cExt = "TXT";
		}

		string cStartFile;
		// If the current name contains "\DATA\" in any letter case, it becomes the dialog's start
		// file; otherwise the dialog opens on a wildcard in the temp path.
		if (Instr("\\DATA\\", Upper((string)oDCFileNameSLE.Buffer)))
		{
			cStartFile = Trim((string)oDCFileNameSLE.Buffer);
		}
		else
		{
			cStartFile = ZipCodes.Functions.GLOcTEMPPATH + "*." + cExt;
		}

		oSaveAsDialog = new SaveAsDialog(new __Usual((object)this), cStartFile);
		oSaveAsDialog.Show();

		// An empty FileName leaves the current name unchanged.
		if (!Empty(oSaveAsDialog.FileName))
		{
			oDCFileNameSLE.Buffer = oSaveAsDialog.FileName;
		}

		oSaveAsDialog.Destroy();

		return __Usual._NIL;
	}

	/// <summary>
	/// Runs a full merge. The order matters: validate, lock controls, clear the work file, create
	/// the handles, index, build the writer, loop, post-process, sort and convert; controls are
	/// unlocked and lStartUtl reset even after an abort.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual PBStart(params __Usual[] x)
	{
		string cFileNam = "";
		string cLabelTyp = "";
		string cPrompt = "";

		string cEMail = "";
		string cFax = "";
		string cPhone = "";

		bool lAffilInclude;
		bool lAddFamily;
		XMergeDiag oMergDiag;

		lStartUtl = true;
		lAbortWindow = false;

		cEMail = Space(0);
		if ((bool)oDCEMailIncludeCBX.Checked)
		{
			cEMail = "Y";
		}
		// Each exclude box is read after its include box, so "N" wins over "Y"; with neither
		// checked the code stays empty.
		if ((bool)oDCEmailExcludeCBX.Checked)
		{
			cEMail = "N";
		}

		cFax = Space(0);
		if ((bool)oDCFaxIncludeCBX.Checked)
		{
			cFax = "Y";
		}
		if ((bool)oDCFaxExcludeCBX.Checked)
		{
			cFax = "N";
		}

		cPhone = Space(0);
		if ((bool)oDCPhoneIncludeCBX.Checked)
		{
			cPhone = "Y";
		}
		if ((bool)oDCPhoneExcludeCBX.Checked)
		{
			cPhone = "N";
		}

		lAffilInclude = (bool)oDCAffilInclCBX.Checked;
		lAddFamily = (bool)oDCAddFamilyCBX.Checked;

		// The type is checked before controls are locked, so a missing type needs no unlocking.
		if (Empty(oDCMergeTypeSLE.Value))
		{
			ZipCodes.Functions.MsgBox("Please choose a FORMAT TYPE", "Missing value");
			lStartUtl = false;
			return __Usual._NIL;
		}

		EnableDisableControls(0);

		// If the work file cannot be cleared, the controls are unlocked again and the method
		// returns false rather than NIL.
		if (!(bool)ZipCodes.Functions.GLOoIVLETWRK.Zap())
		{
			ZipCodes.Functions.MsgBox("The system cannot clear out " + IVarGet(__Usual.ToObject(ZipCodes.Functions.GLOoIVLETWRK.FileSpec), "FullPath") + ".  " +
				"Try exiting the Filpac program and starting over.  " +
				"If the problem persists, call tech support.", "File Error");
			EnableDisableControls(1);
			lStartUtl = false;
			return false;
		}

		OpenFiles();

		// The old index is dropped and one is built for the chosen sort. FILENUM order is then set
		// because AddTem seeks the work file by file number.
		ZipCodes.Functions.GLOoIVLETWRK.ClearIndex();
		oDCFxHelp.Buffer = "... INDEXING ...";
		ZipCodes.Functions.GLOcLETORDER = (string)ZipCodes.Functions.XLetOrdName(oDCSortCMB.Value);
		ZipCodes.Functions.XCdxLetxxx(ZipCodes.Functions.GLOoIVLETWRK, (string)oDCSortCMB.Value);
		ZipCodes.Functions.GLOoIVLETWRK.SetOrder("FILENUM");

		// OpenFiles must run first, since the writer is handed the master, MASTR2 and MASSUP
		// handles.
		oMerge = new XMergeFileRec("1",
			new __Usual((object)ZipCodes.Functions.GLOoIVLETWRK),
			"SEA",
			new __Usual((object)oIvMaster),
			new __Usual((object)oIvMastr2),
			new __Usual((object)oIvMasSup));

		oMerge.SpCounty = oDCSpellCBX.Checked;
		oMerge.AddSpouse = oDCSpouseCBX.Checked;
		oMerge.FirstGreeting = oDCFirstGreetingCBX.Checked;
		oMerge.EmpIncl = oDCEmployerCBX.Checked;
		oMerge.BothPAddr = oDCBothCBX.Checked;
		oMerge.AllEmail = oDCEMailIncludeCBX.Checked;
		oMerge.HomeWork = oDCAddressRBG.Value;

		oFileSpec = (FileSpec)__Usual.ToObject(ZipCodes.Functions.GLOoIVLETWRK.FileSpec);
		cFileNam = (string)oFileSpec.FileName;
		cLabelTyp = (string)oDCMergeTypeSLE.Value;

		oDCPrintBar.UnitSize = 1;
		// One progress unit per search record, from 1 to RecCount.
		oDCPrintBar.Range32 = new __Usual((object)new VO.Range(1, oIvSeaxxx.RecCount));
		oDCPrintBar.Position = 1;
		oDCPrintBar.Show();

		cPrompt = cFileNam + ".WRK is Filpac's internal mail merge file, in Foxpro 2.6 format.  " +
			"You can rename this file and give it a \".DBF\"" +
			" extension, which will allow it to be opened in other programs such as Word or Excel.";

		oDCFxHelp.Buffer = "GENERATING MERGE FILE . . ." + cPrompt;
		oIvSeaxxx.GoTop();
		// DoEvents on each pass lets a Cancel click run PBCancelAbort; the loop leaves at the next
		// check and skips all later steps.
		while (!(bool)oIvSeaxxx.EoF)
		{
			DoEvents();
			if (lAbortWindow)
			{
				break;
			}

			AddTem(cEMail, cPhone, cFax, lAffilInclude, lAddFamily);

			oDCPrintBar.Advance(1);
			oIvSeaxxx.Skip(1);
		}
		oDCFxHelp.Buffer = Space(0);
		if (!lAbortWindow)
		{
			oDCFxHelp.Buffer = cPrompt;
			oDCPrintBar.UnitSize = 1;
			oDCPrintBar.Range32 = new __Usual((object)new VO.Range(1, ZipCodes.Functions.GLOoIVLETWRK.RecCount));
			oDCPrintBar.Position = 1;
			oDCPrintBar.Show();

			// Post-processing runs in this fixed order: duplicates, related persons, then
			// households in two CombineEm passes, 1 and 2.
			if ((bool)oDCElimDupsCBX.Checked || (bool)oDCAddRelatedCBX.Checked || (bool)oDCCombHouseholdCBX.Checked)
			{
				oMergDiag = new XMergeDiag(new __Usual((object)this));
				oMergDiag.FirstGreeting = oDCFirstGreetingCBX.Checked;

				if ((bool)oDCElimDupsCBX.Checked)
				{
					oMergDiag.Caption = "Eliminating Duplicates";
					oMergDiag.Show();
					Send(oMergDiag.MergeComb, "RemoveDups");
				}
				if ((bool)oDCAddRelatedCBX.Checked)
				{
					oMergDiag.Caption = "Adding Related Persons";
					oMergDiag.Show();
					Send(oMergDiag.MergeComb, "AddRelated");
				}
				if ((bool)oDCCombHouseholdCBX.Checked)
				{
					oMergDiag.Caption = "Combining Households";
					oMergDiag.Show();
					Send(oMergDiag.MergeComb, "CombineEm", 1);
					Send(oMergDiag.MergeComb, "CombineEm", 2);
				}
				oMergDiag.Caption = "Finished";
				oMergDiag.Show();
			}

			ZipCodes.Functions.XMergeFileSort((string)oDCSortCMB.Value, oDCFxHelp, oFileSpec);

			cFileNam = RTrim((string)oDCFileNameSLE.Buffer);
			// Instr(cLabelTyp, "CFD") is true for C, F or D, so only these types are converted;
			// for Standard the work file itself is the result.
			if (Instr(cLabelTyp, "CFD"))
			{
				__Usual[] aFormatArgs = new __Usual[] { cLabelTyp, cFileNam, cPrompt };
				this.MergeFormat(aFormatArgs);
				cPrompt = (string)aFormatArgs[2];
			}

			oDCFxHelp.Buffer = Space(0);
			if (__StringEquals(cLabelTyp, "C"))
			{
				if (ZipCodes.Functions.YesNoBox(
						"Merge file " + cFileNam + " created with " +
						LTrim(Str2((__Float)ZipCodes.Functions.GLOoIVLETWRK.RecCount, 7)) + " records.  " +
						"Would you like to open it?", "Open Excel File"))
				{
					// The native string is freed in finally so it is released even if ShellExecute
					// throws.
					__Psz pszFile = new __Psz(cFileNam);
					try
					{
						VOWin32APILibrary.Functions.ShellExecute(null, OpenLiterals.OpenTextNine, pszFile, default(__Psz), default(__Psz), 1);
					}
					finally
					{
						pszFile.Free();
					}
				}
			}
			else
			{
				ZipCodes.Functions.MsgBox(
					"Merge file " + cFileNam + " created with " +
					LTrim(Str2((__Float)ZipCodes.Functions.GLOoIVLETWRK.RecCount, 7)) + " records.  " +
					cPrompt, "FINISHED");
			}
		}
		EnableDisableControls(1);

		lStartUtl = false;

		return __Usual._NIL;
	}

	/// <summary>
	/// Links the input fields to the help text, creates the search-file handle and, if still null,
	/// the global work-file handle, shows the search file's path, date, count and order, and sets
	/// the defaults.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x)
	{
		oDCMergeTypeSLE.ParentFx = new __Usual((object)oDCFxHelp);
		oDCSortCMB.ParentFx = new __Usual((object)oDCFxHelp);
		oDCFileNameSLE.ParentFx = new __Usual((object)oDCFxHelp);

		if (oIvSeaxxx == null)
		{
			oIvSeaxxx = new XUseFile("IVSEA000", "IVSEA000", true, false, 0, false);
		}

		// The search file is switched to its first order only when it has any index.
		if (oIvSeaxxx.INDEXORD() > 0)
		{
			oIvSeaxxx.SetOrderNumeric(1);
		}

		// The work file is a global; it is created only when none exists, and XWindowAxit does not
		// close it.
		if (ZipCodes.Functions.GLOoIVLETWRK == null)
		{
			ZipCodes.Functions.GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
		}

		FileSpec oSeaFileSpec = (FileSpec)__Usual.ToObject(oIvSeaxxx.FileSpec);
		oDCFxCurrent.Buffer = oSeaFileSpec.FullPath;
		oDCFxCreated.Buffer = DToC((__Date)oSeaFileSpec.DateChanged) + " at " + oSeaFileSpec.TimeChanged;
		oDCFxRecords.Buffer = Str2((__Float)oIvSeaxxx.RecCount, 7);
		oDCFxSort.Buffer = oIvSeaxxx.OrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_NAME);
		oDCSortCMB.Value = "0";
		oDCMergeTypeSLE.Value = "S";
		oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "LET" + ZipCodes.Functions.GLOcUSERNO + ".WRK";
		oDCAddressRBG.Value = "P";

		ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
		// The three post-processing boxes start from the first three characters of the operator's
		// _f43params field; each is checked when its character is "Y" or "X".
		oDCElimDupsCBX.Checked = Instr(SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 1, 1), "YX");
		oDCAddRelatedCBX.Checked = Instr(SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 2, 1), "YX");
		oDCCombHouseholdCBX.Checked = Instr(SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 3, 1), "YX");
		this.EnableDisableControls(1);

		return true;
	}

	/// <summary>
	/// Closes the five per-window handles that exist. The shared work file stays as it is.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x)
	{
		if (oIvMaster != null) { oIvMaster.Close(); }
		if (oIvMasSup != null) { oIvMasSup.Close(); }
		if (oIvMastr2 != null) { oIvMastr2.Close(); }
		if (oIvLinkKsh != null) { oIvLinkKsh.Close(); }
		if (oIvSeaxxx != null) { oIvSeaxxx.Close(); }

		return __Usual._NIL;
	}
}

#pragma warning restore 1591
