/*
 * Lets a user change a client record's key type, either for one record or for the whole MASTER
 * file at once. XPreShow resets cKey and nClientNo, opens MASTER and MASTR2 in FILE order and
 * enables the controls. When the account or lookup box changes, EditChange takes the new client
 * number and key, and LoadAddr copies that record's fields into the edit boxes. PBStart then
 * checks the chosen key against the edited fields and rewrites the MASTER record, clearing
 * MASTR2's second name when the new key is "1". If the global box is checked, GlobalKeyChange
 * walks every record instead, and XWindowAxit closes both files.
 */
#pragma warning disable 1591
#pragma warning disable 1634, 1572, 1573

using XSharp;
using XSharp.Internal;
using VO;

public partial class KeyChangeWindow : XDataWindow
{
	protected XFixedText oDCFxType;
	protected XLookupCtrl oDCLookupSLE;
	protected XFixedText oDCNameFx;
	protected XMainSLE oDCAccSLE;
	protected XFixedText oDCFileFx;
	protected XTextSLE oDCCompanySLE;
	protected FixedText oDCCompanyFx;
	protected XTextSLE oDCNewLookupSLE;
	protected XPrefixSLE oDCPrefixSLE;
	protected XTextSLE oDCFNameSLE;
	protected XTextSLE oDCMNameSLE;
	protected XTextSLE oDCLNameSLE;
	protected XTextSLE oDCSuffixSLE;
	protected FixedText oDCPrefixFx;
	protected FixedText oDCFirstNameFx;
	protected FixedText oDCMidNameFx;
	protected FixedText oDCLastNameFx;
	protected FixedText oDCSuffixFx;
	protected XFixedText oDCAddrFx;
	protected XKeyTypeSLE oDCKeyTypeSLE;
	protected FixedText oDCKeyTypeFx;
	protected PushButton oCCPBStart;
	protected PushButton oCCPBCancel;
	protected FixedText oDCLookupFx;
	protected XFixedText oDCFxHelp;
	protected CheckBox oDCGlobalCBX;
	protected XProgressBar oDCPrintBar;
	/// <summary>
	/// MASTER file opened by XPreShow in FILE order. PBStart seeks it by client number,
	/// GlobalKeyChange scans it, and XWindowAxit closes it.
	/// </summary>
	private XUseFile oIvMaster;
	/// <summary>
	/// MASTR2 file holding a second name per client number, read and cleared by PBStart only when
	/// the new key is "1".
	/// </summary>
	private XUseFile oIvMastr2;
	/// <summary>
	/// Company field as LoadAddr read it, padded to 70 characters so EditChange can compare it with
	/// the edit box padded the same way; for example, "Acme" is stored as "Acme" plus 66 spaces.
	/// </summary>
	private string cRCompany;


	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		Control oControl;

		// Let Parent handle the event first
		base.ButtonClick(oControlEvent);
		// When SkipEdit is set, the event goes only to the base class and the user code below is
		// skipped.
		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}
		oControl = __Usual.ToObject(oControlEvent) != null ? (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control")) : null;
		// User Code Starts Here (DO NOT remove this line)
		if ((__Symbol)oControl.NameSym == FieldSymbols._globalcbx)
		{
			// Checking the global box disables every per-record control (any argument other than 1
			// does that); unchecking it enables them again.
			if (oDCGlobalCBX.Checked == true)
			{
				EnableDisableControls(0);
			}
			else
			{
				EnableDisableControls(1);
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oControl;

		// Let Parent handle the event first
		base.EditChange(oControlEvent);
		oControl = __Usual.ToObject(oControlEvent) != null ? __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control")) : null;
		// User Code Starts Here (DO NOT remove this line)
		if (((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldSymbols._accsle || (__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldSymbols._lookupsle) && nClientNo != XSharp.RT.Functions.Val((string)oDCAccSLE.CurrentText))
		{
			// Reached when the account or lookup box changed and the account text's numeric value
			// differs from the remembered client number; Val turns "00123" into 123.
			nClientNo = (uint)XSharp.RT.Functions.Val((string)oDCAccSLE.CurrentText);
			// Takes the key from the changed control's CtrlFile, which LoadAddr then reads for the
			// name, company and address fields.
			cKey = (string)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oControl, "CtrlFile"), "FIELDGET", FieldSymbols._fkey);
			oDCFxType.CurrentText = ZipCodes.Functions.XSayKey(cKey);
			LoadAddr(new __Usual(oControl));
			// The global option is offered only while no account number is entered.
			if (XSharp.RT.Functions.Empty(oDCAccSLE.CurrentText))
			{
				oDCGlobalCBX.Enable();
			}
			else
			{
				oDCGlobalCBX.Disable();
			}
		}
		else if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldSymbols._companysle)
		{
			// When type isn't personal, the lookup follows the company name, so it only needs resetting if the company changes.
			// The User has changed a company name.  Does the cRCompany variable match the companySLE?
			if (cKey != "1" && cRCompany != XSharp.RT.Functions.PadR(oDCCompanySLE.CurrentText, 70, " "))
			{
				// An empty new lookup makes PBStart offer the company name as the lookup when the
				// key changes to a non-individual type.
				oDCNewLookupSLE.CurrentText = XSharp.Core.Functions.Space(0);
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		Control oControl;
		oControl = __Usual.ToObject(oEditFocusChangeEvent) != null ? (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control")) : null;
		// Let Parent handle the event first
		base.EditFocusChange(oEditFocusChangeEvent);

		// Acts only when a control loses focus, not when it gains it.
		if (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			// User Code Starts Here (DO NOT remove this line)
			if (cKey == "1" && ((__Symbol)oControl.NameSym == FieldSymbols._fnamesle || (__Symbol)oControl.NameSym == FieldSymbols._lnamesle || (__Symbol)oControl.NameSym == FieldSymbols._prefixsle))
			{
				// Rebuilds the lookup preview from all five name parts with the same arguments
				// PBStart uses when it saves an individual. Leaving the middle name or suffix box
				// does not trigger a rebuild, but their values are included whenever one of the
				// three listed boxes does.
				oDCNewLookupSLE.Buffer = ZipCodes.Functions.XMakeName((string)oDCPrefixSLE.Buffer, (string)oDCFNameSLE.Buffer, (string)oDCMNameSLE.Buffer, (string)oDCLNameSLE.Buffer, (string)oDCSuffixSLE.Buffer, 50, 5);
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// An argument of 1 enables the per-record controls and shows the key-type pair; any other
	/// value disables them and hides that pair. The progress bar is hidden only on the enable path.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		if (nParAct == 1)
		{
			oDCFxType.Enable();
			oDCLookupSLE.Enable();
			oDCNameFx.Enable();
			oDCAccSLE.Enable();
			oDCFileFx.Enable();
			oDCCompanySLE.Enable();
			oDCCompanyFx.Enable();
			oDCNewLookupSLE.Enable();
			oDCPrefixSLE.Enable();
			oDCFNameSLE.Enable();
			oDCMNameSLE.Enable();
			oDCLNameSLE.Enable();
			oDCSuffixSLE.Enable();
			oDCPrefixFx.Enable();
			oDCFirstNameFx.Enable();
			oDCMidNameFx.Enable();
			oDCLastNameFx.Enable();
			oDCSuffixFx.Enable();
			oDCAddrFx.Enable();
			oDCKeyTypeSLE.Show();
			oDCKeyTypeFx.Show();
			oDCLookupFx.Enable();
			oDCPrintBar.Hide();
			// The global box is unchecked and re-enabled only when the lookup box is empty;
			// otherwise its state is left alone.
			if (XSharp.RT.Functions.Empty(oDCLookupSLE.CurrentText))
			{
				oDCGlobalCBX.Checked = false;
				oDCGlobalCBX.Enable();
			}
		}
		else
		{
			oDCFxType.Disable();
			oDCLookupSLE.Disable();
			oDCNameFx.Disable();
			oDCAccSLE.Disable();
			oDCFileFx.Disable();
			oDCCompanySLE.Disable();
			oDCCompanyFx.Disable();
			oDCNewLookupSLE.Disable();
			oDCPrefixSLE.Disable();
			oDCFNameSLE.Disable();
			oDCMNameSLE.Disable();
			oDCLNameSLE.Disable();
			oDCSuffixSLE.Disable();
			oDCPrefixFx.Disable();
			oDCFirstNameFx.Disable();
			oDCMidNameFx.Disable();
			oDCLastNameFx.Disable();
			oDCSuffixFx.Disable();
			oDCAddrFx.Disable();
			oDCLookupFx.Disable();
			oDCKeyTypeSLE.Hide();
			oDCKeyTypeFx.Hide();
		}


		return __Usual._NIL;
	}

	/// <summary>
	/// Scans every MASTER record and converts key "1" records that have no first or last name but
	/// do have a company into key "2", using the company as the lookup.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual GlobalKeyChange(params __Usual[] args)
	{
		int nKeysTotal, nChecked, nFound, nFixed;
		string cReportOut;
		bool lContinue;

		lContinue = true;
		nChecked = 0;
		nFound = 0;
		nFixed = 0;
		cReportOut = "This program goes through your master file and changes to ORGANIZATIONS all individual records with the following conditions:" + "\r\n" + "\r\n";
		cReportOut += "1. Blank FIRST NAME" + "\r\n" + "2. Blank LAST NAME" + "\r\n" + "3. Something in the COMPANY field." + "\r\n" + "\r\n";
		cReportOut += "These changes cannot be undone, so make sure you have a backup before continuing." + "\r\n" + "\r\n";
		cReportOut += "DO WISH TO CONTINUE?";
		// Declining returns false before any file is touched and leaves the controls as they are.
		if (!ZipCodes.Functions.YesNoBox(cReportOut, "** READ THIS FIRST **"))
		{
			return false;
		}
		// Uses the FILE order so that OrderKeyCount, which sets the progress bar length, counts
		// the same records the loop visits.
		oIvMaster.SetOrder("FILE");
		nKeysTotal = (int)oIvMaster.OrderKeyCount();
		oDCPrintBar.InitShow(nKeysTotal);

		oIvMaster.GoTop();
		while (!(bool)oIvMaster.EoF)
		{
			// Lets pending window messages run so that lAbortWindow can change between records;
			// when it is set, the loop stops and the report is titled INTERRUPTED.
			XSharp.RT.Functions.DoEvents();
			if (lAbortWindow)
			{
				lContinue = false;
				break;
			}
			nChecked++;
			// Empty on the joined last and first names is true only when both are blank, so a
			// record with just a first name is left alone.
			if (oIvMaster.FIELDGET(FieldSymbols._fkey) == "1" && XSharp.RT.Functions.Empty(oIvMaster.FIELDGET(FieldSymbols._flast) + oIvMaster.FIELDGET(FieldSymbols._ffirst)))
			{
				nFound++;
				// Records with a blank company are counted as found but are not changed.
				if (!XSharp.RT.Functions.Empty(oIvMaster.FIELDGET(FieldSymbols._fcompany)))
				{
					// Each fix locks the record, copies the company into the lookup, sets key "2",
					// stamps it with XReplDT and unlocks it.
					oIvMaster.RecLock();
					oIvMaster.FIELDPUT(FieldSymbols._flookup, oIvMaster.FIELDGET(FieldSymbols._fcompany));
					oIvMaster.FIELDPUT(FieldSymbols._fkey, "2");
					oIvMaster.XReplDT();
					oIvMaster.RecUnLock();
					nFixed++;
				}
			}
			oDCPrintBar.Advance(1);

			oIvMaster.Skip(1);
		}

		cReportOut = XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nChecked, 7)) + " checked" + "\r\n" +
			XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nFound, 7)) + " found" + "\r\n" +
			XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nFixed, 7)) + " fixed.";
		// For example, 10 found and 7 fixed adds a line saying 3 records had a blank company.
		if (nFixed < nFound)
		{
			cReportOut += "\r\n" + "\r\n" + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nFound - nFixed, 7)) + " records weren't fixed because the Company field was blank.";
		}
		ZipCodes.Functions.MsgBox(cReportOut, lContinue ? "FINISHED" : "INTERRUPTED");
		EnableDisableControls(1);

		// Returns true when the scan ran to the end and false when it was aborted.
		return lContinue;
	}

	/// <summary>
	/// Fills the edit boxes from the control's CtrlFile and builds a one-line address display.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oControl" })]
	public virtual __Usual LoadAddr(params __Usual[] args)
	{
		__Usual oControl = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual oCtrlFile = XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControl), "CtrlFile");
		string cLandLineAddr;

		// Kept padded and untrimmed so it can be compared with what the user types later.
		cRCompany = XSharp.RT.Functions.PadR(XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fcompany), 70, " ");
		oDCCompanySLE.CurrentText = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fcompany));
		oDCNewLookupSLE.CurrentText = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._flookup));
		oDCPrefixSLE.CurrentText = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fpref));
		oDCFNameSLE.CurrentText = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._ffirst));
		oDCMNameSLE.CurrentText = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fmiddle));
		oDCLNameSLE.CurrentText = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._flast));
		oDCSuffixSLE.CurrentText = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fsuff));
		// Starts with a line break. For example, addr1 "12 Main St", a blank addr2, city
		// "Springfield", state "IL" and zip "62701" give a line break followed by "12 Main St,
		// Springfield IL 62701". State and zip are not trimmed, so any padding they hold stays in
		// the text.
		cLandLineAddr = "\r\n" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._faddr1));
		if (!XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._faddr2)))
		{
			cLandLineAddr += ", " + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._faddr2));
		}
		cLandLineAddr += ", " + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fcity)) + " " + (string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fstate) + " " + (string)XSharp.RT.Functions.Send(oCtrlFile, "FIELDGET", FieldSymbols._fzip);
		oDCAddrFx.Buffer = cLandLineAddr;

		return __Usual._NIL;
	}

	/// <summary>
	/// Returns true only when a record was rewritten; each rejected case shows a message and
	/// returns false, usually moving focus to the box that needs input.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		uint nAnsIdx;
		string cNewKey, cReportOut;


		// A checked global box skips all single-record checks and returns the scan's result.
		if (oDCGlobalCBX.Checked == true)
		{
			return GlobalKeyChange();
		}

		if (nClientNo == 0)
		{
			ZipCodes.Functions.MsgBox("The client number is 0", "Invalid Record");
			return false;
		}

		nAnsIdx = (uint)oDCKeyTypeSLE.ArrayIdx;
		// ArrayIdx counts from 1 and 0 means nothing is selected. Index 2 reads row 1, column 0 of
		// RefArray, and 0 yields an empty key.
		cNewKey = nAnsIdx == 0 ? "" : (string)((__Array)oDCKeyTypeSLE.RefArray)[(int)nAnsIdx - 1, 0];
		// The rest runs only when the chosen key differs from the loaded one; otherwise the user
		// sees "Nothing to do!".
		if (cNewKey != cKey)
		{
			if (cNewKey == "1")
			{
				if (XSharp.RT.Functions.Empty(oDCLNameSLE.Buffer))
				{
					ZipCodes.Functions.MsgBox("In order to save a record as an Individual, there must be a last name.", "Missing Last Name");
					oDCLNameSLE.SetFocus();
					return false;
				}
			}
			else if (cNewKey == "2")
			{
				if (XSharp.RT.Functions.Empty(oDCCompanySLE.Buffer))
				{
					ZipCodes.Functions.MsgBox("In order to save a record as an Organization, there must be an Organization Name.", "Missing Organization Name");
					oDCCompanySLE.SetFocus();
					return false;
				}
			}
			else if (cNewKey == "4")
			{
				if (XSharp.RT.Functions.Empty(oDCCompanySLE.Buffer))
				{
					ZipCodes.Functions.MsgBox("In order to save a record as a Vendor, there must be a Company Name.", "Missing Company Name");
					oDCCompanySLE.SetFocus();
					return false;
				}
			}
			// Any new key other than "1" needs a lookup. Answering YES copies the company into it;
			// NO returns false with focus on the lookup box.
			if (cNewKey != "1" && XSharp.RT.Functions.Empty(oDCNewLookupSLE.Buffer))
			{
				cReportOut = "You need a lookup name that is separate from the company name.  Answer YES to accept " + XSharp.Core.Functions.AllTrim((string)oDCCompanySLE.Buffer) +
					" as the lookup name, or answer NO to enter your own.";
				if (ZipCodes.Functions.YesNoBox(cReportOut))
				{
					oDCNewLookupSLE.Buffer = oDCCompanySLE.Buffer;
				}
				else
				{
					oDCNewLookupSLE.SetFocus();
					return false;
				}
			}
		}
		else
		{
			ZipCodes.Functions.MsgBox("Nothing to do!");
			return false;
		}

		// Manage the second name if there is one
		if (cNewKey == "1")
		{
			// The warning appears only when MASTR2 has a record for this client with a non-blank
			// last name; other second-name parts are cleared below without a prompt.
			if ((bool)oIvMastr2.Seek(nClientNo, false, false))
			{
				if (!XSharp.RT.Functions.Empty(oIvMastr2.FIELDGET(FieldSymbols._flast)))
				{
					cReportOut = "This record stores a second name:" + "\r\n" + "\r\n";
					cReportOut += ZipCodes.Functions.XMakeName((string)oIvMastr2.FIELDGET(FieldSymbols._fpref), (string)oIvMastr2.FIELDGET(FieldSymbols._ffirst), (string)oIvMastr2.FIELDGET(FieldSymbols._fmiddle), XSharp.Core.Functions.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._flast)) + " " + (string)oIvMastr2.FIELDGET(FieldSymbols._fsuff), (string)oIvMastr2.FIELDGET(FieldSymbols._ftitle), 0, 1);
					cReportOut += "\r\n" + "\r\n" + "It will be lost if you make this an individual record.  DO YOU WISH TO CONTINUE?";
					if (!ZipCodes.Functions.YesNoBox(cReportOut, "Potentially Lost Information"))
					{
						return false;
					}
				}
			}
		}

		// Rewrite the master record
		if ((bool)oIvMaster.Seek(nClientNo, false, false))
		{
			oIvMaster.RecLock();
			oIvMaster.FIELDPUT(FieldSymbols._fkey, cNewKey);
			oIvMaster.FIELDPUT(FieldSymbols._fcompany, oDCCompanySLE.Buffer);
			if (cNewKey == "1")
			{
				// For key "1", the lookup is rebuilt from the name boxes rather than taken from
				// the lookup box, and the type field is blanked.
				oIvMaster.FIELDPUT(FieldSymbols._flookup, ZipCodes.Functions.XMakeName((string)oDCPrefixSLE.Buffer, (string)oDCFNameSLE.Buffer, (string)oDCMNameSLE.Buffer, (string)oDCLNameSLE.Buffer, (string)oDCSuffixSLE.Buffer, 50, 5));
				oIvMaster.FIELDPUT(FieldSymbols._ftype, XSharp.Core.Functions.Space(0));
				// MASTR2 is locked and blanked only when one of its six name fields holds
				// something, so an already empty record is not written.
				if ((bool)oIvMastr2.Seek(nClientNo, false, false) &&
					!XSharp.RT.Functions.Empty(oIvMastr2.FIELDGET(FieldSymbols._fpref) +
						oIvMastr2.FIELDGET(FieldSymbols._ffirst) +
						oIvMastr2.FIELDGET(FieldSymbols._fmiddle) +
						oIvMastr2.FIELDGET(FieldSymbols._flast) +
						oIvMastr2.FIELDGET(FieldSymbols._fsuff) +
						oIvMastr2.FIELDGET(FieldSymbols._ftitle)))
				{
					oIvMastr2.RecLock();
					oIvMastr2.FIELDPUT(FieldSymbols._fpref, XSharp.Core.Functions.Space(0));
					oIvMastr2.FIELDPUT(FieldSymbols._ffirst, XSharp.Core.Functions.Space(0));
					oIvMastr2.FIELDPUT(FieldSymbols._fmiddle, XSharp.Core.Functions.Space(0));
					oIvMastr2.FIELDPUT(FieldSymbols._flast, XSharp.Core.Functions.Space(0));
					oIvMastr2.FIELDPUT(FieldSymbols._fsuff, XSharp.Core.Functions.Space(0));
					oIvMastr2.FIELDPUT(FieldSymbols._ftitle, XSharp.Core.Functions.Space(0));
					oIvMastr2.XReplDT();
					oIvMastr2.RecUnLockCommit();
				}
			}
			else
			{
				// Other keys store the lookup box as it is, which may hold the company copied in
				// above.
				oIvMaster.FIELDPUT(FieldSymbols._flookup, oDCNewLookupSLE.Buffer);
			}
			// The name parts are written for every key, so an organization keeps whatever the name
			// boxes held.
			oIvMaster.FIELDPUT(FieldSymbols._fpref, oDCPrefixSLE.Buffer);
			oIvMaster.FIELDPUT(FieldSymbols._ffirst, oDCFNameSLE.Buffer);
			oIvMaster.FIELDPUT(FieldSymbols._fmiddle, oDCMNameSLE.Buffer);
			oIvMaster.FIELDPUT(FieldSymbols._flast, oDCLNameSLE.Buffer);
			oIvMaster.FIELDPUT(FieldSymbols._fsuff, oDCSuffixSLE.Buffer);
			oIvMaster.XReplDT();

			oIvMaster.RecUnLockCommit();

			// and to reset for the next pass
			oDCAccSLE.ClientNo = 0;
			// Clears the remembered key and type label after the save; nClientNo keeps its value.
			cKey = XSharp.Core.Functions.Space(0);
			oDCFxType.Buffer = XSharp.Core.Functions.Space(0);
		}
		else
		{
			// The window keeps its edits and shows the client number it could not find.
			ZipCodes.Functions.MsgBox("Couldn't find Client Number " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nClientNo, 7)), "File Number Not Found");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Runs before the window is shown: it clears the shared state, connects the help label to each
	/// input box, opens both files and enables the controls.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		cKey = XSharp.Core.Functions.Space(0);
		// to make it possible to find them:
		nClientNo = 0;
		oDCAccSLE.Tip = XSharp.Core.Functions.Space(0);
		oDCAccSLE.DescCtrl = oDCLookupSLE;

		// And set up for quick Lookup Changing
		oDCAccSLE.ClientNo = 0;
		// The lookup box's file is put in NAME order so that names can be searched while MASTER
		// itself stays in FILE order.
		XSharp.RT.Functions.Send(oDCLookupSLE.CtrlFile, "SetOrder", "NAME");
		oDCLookupSLE.Buffer = XSharp.Core.Functions.Space(0);

		// And some hints
		oDCAccSLE.ParentFx = oDCFxHelp;
		oDCLookupSLE.ParentFx = oDCFxHelp;
		oDCLookupSLE.ParentMs = "Enter the Name and then, if necessary,  hit <F3> to search.  Or use the arrow keys to move up" +
			" and down.";
		oDCCompanySLE.ParentFx = oDCFxHelp;
		oDCPrefixSLE.ParentFx = oDCFxHelp;
		oDCFNameSLE.ParentFx = oDCFxHelp;
		oDCMNameSLE.ParentFx = oDCFxHelp;
		oDCLNameSLE.ParentFx = oDCFxHelp;
		oDCSuffixSLE.ParentFx = oDCFxHelp;
		oDCKeyTypeSLE.ParentFx = oDCFxHelp;

		// Both files are ordered by FILE, which PBStart's Seek on the client number relies on.
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		oIvMaster.SetOrder("FILE");
		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		oIvMastr2.SetOrder("FILE");
		// Move the Report Bar
		oDCPrintBar.Origin = new Point((int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCPrintBar.Origin), "X"), XSharp.RT.Functions.IVarGet(__Usual.ToObject(oCCPBStart.Origin), "Y"));

		// Starts with the per-record controls enabled and the progress bar hidden.
		EnableDisableControls(1);

		oDCLookupSLE.SetFocus();
		return true;
	}

	/// <summary>
	/// Both file fields stay null until XPreShow assigns them, so each is closed only if it was
	/// opened.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvMastr2 != null)
		{
			oIvMastr2.Close();
		}

		return __Usual._NIL;
	}
}
