/*
 * Stamps one contact (V), worker (W) or list (G) code, with a date, onto every person listed in a
 * chosen merge file. XPreShow prefills the newest internal work file and disables the code section
 * until EditChange sees a file name. When one of the three code checkboxes is checked, ButtonClick
 * and ButtonClick2 clear the other two and record the chosen letter in cTip. PBStart validates
 * through XValidFields and reads the merge file (internal, FoxPro or comma-separated) into an
 * array of file numbers, optionally marking source rows through MarkSourceRec. It then appends or
 * updates entries in the table named cTip + "OPN" for each number found in MASTER.
 * EnableDisableControls switches the form between input mode and the progress view used during a
 * run, and XWindowAxit closes the tables PBStart leaves open.
 */
using System;
using XSharp;
using RT = XSharp.RT;
using Core = XSharp.Core;
using Functions = ZipCodes.Functions;

public partial class MergeMarkWindow : XDataWindow {

	/// <summary>
	/// Holds the merge format as "1" internal .WRK, "2" FoxPro .DBF or "3" comma-separated .CSV;
	/// PBSelect, ButtonClick2 and PBStart all branch on this value.
	/// </summary>
	protected VO.RadioButtonGroup oDCMergeTypeRBG;

	protected XRadioButton oCCInternalRB;

	protected XRadioButton oCCFoxProRB;

	protected XRadioButton oCCDelimitedRB;

	protected XTextSLE oDCFileNameSLE;

	protected XPushButton oCCPBSelect;

	protected VO.GroupBox oDCFileNameGB;

	protected XPushButton oCCPBCancelAbort;

	protected XProgressBar oDCPrintBar;

	protected XFixedText oDCFxHelp;

	protected XPushButton oCCPBStart;

	protected VO.CheckBox oDCListCBX;

	protected VO.CheckBox oDCWorkerCBX;

	protected VO.GroupBox oDCMarkGB;

	protected XListSLE oDCGCodeSLE;

	protected XDescControl oDCGCodeDSLE;

	protected XContactSLE oDCVCodeSLE;

	protected XDescControl oDCVCodeDSLE;

	protected XTextSLE oDCVDescSLE;

	protected XWorkerSLE oDCWCodeSLE;

	protected XDescControl oDCWCodeDSLE;

	protected XTextSLE oDCWDescSLE;

	protected XDateSLE oDCDateSLE;

	/// <summary>
	/// When checked, PBStart rewrites the date on an existing entry with the same code instead of
	/// appending a new one.
	/// </summary>
	protected VO.CheckBox oDCUpdateCBX;

	/// <summary>
	/// When checked, PBStart marks matching rows in ROPN, GOPN, VOPN and WOPN through MarkSourceRec
	/// and also stores the run date in OMAIL of each new entry.
	/// </summary>
	protected XCheckBox oDCMarkCBX;

	protected XFixedText oDCDateFx;

	protected XPushButton oCCPBInfo;

	protected XFixedText oDCInFileFx;

	protected XFixedText oDCFxInFile;

	protected XFixedText oDCCheckedFx;

	protected XFixedText oDCFxChecked;

	protected XFixedText oDCAddedFx;

	protected XFixedText oDCFxAdded;

	protected VO.CheckBox oDCContactCBX;

	protected VO.FixedText oDCVDescFx;

	protected VO.FixedText oDCWDescFx;

	/// <summary>
	/// MASTER table in FILE order; PBStart seeks each merge file number here and skips numbers it
	/// cannot find.
	/// </summary>
	private XUseFile oIvMaster;

	/// <summary>
	/// Target table named from cTip (for example "V" gives VOPN); after a confirmed run it stays
	/// open until XWindowAxit closes it.
	/// </summary>
	private XUseFile oIvXopnKsh;

	/// <summary>
	/// ROPN, GOPN, VOPN and WOPN are open only while a run with marking on reads the merge file,
	/// and are closed before any entries are added.
	/// </summary>
	private XUseFile oIvRopnKsh;

	private XUseFile oIvVopnKsh;

	private XUseFile oIvGopnKsh;

	private XUseFile oIVWopnKsh;

	/// <summary>
	/// Letter of the chosen code kind: "V" contact, "W" worker, "G" list; PBStart derives the
	/// target table name, where the code and description come from, and the ODESC rule from it.
	/// </summary>
	private string cTip;

	private string cRVCode;

	private string cRWCode;

	/// <summary>
	/// Write-only way to set cTip from outside the window; the value is cast to string with no
	/// check against V, W or G.
	/// </summary>
	public virtual __Usual Tip {
		set {
			cTip = (string)value;
		}
	}

	/// <summary>
	/// Routes checkbox and radio-button clicks after the base handler runs, unless SkipEdit is set.
	/// Checking Contact, Worker or List enables its fields, calls ButtonClick2 with the other two
	/// letters to clear and disable them, and stores its letter in cTip; unchecking clears and
	/// disables its own fields. The three format radio buttons pass "1", "2" or "3" to ButtonClick2
	/// so the file name follows the chosen format.
	/// </summary>
	public override __Usual ButtonClick(params __Usual[] args) {
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl = null;
		if (!RT.Functions.IsNil(oControlEvent)) {
			// The clicked control is read from the event's Control property; it stays null when no
			// event was passed.
			oControl = (VO.Control)__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}
		base.ButtonClick(oControlEvent);
		bool skipEdit = SkipEdit;
		if (!skipEdit) {
			bool isContact = (__Symbol)oControl.NameSym == FormFieldSymbols._contactcbx;
			if (isContact) {
				bool isChecked = __Usual.__InexactEquals(oDCContactCBX.Checked, true);
				if (isChecked) {
					((VO.Control)oDCVCodeSLE).Enable();
					((VO.Control)oDCVCodeDSLE).Enable();
					((VO.Control)oDCVDescSLE).Enable();
					// cTip is set before the other kinds are cleared here and after in the worker
					// and list branches; ButtonClick2 works only on its own argument, so the order
					// does not change the outcome.
					cTip = "V";
					ButtonClick2("G");
					ButtonClick2("W");
				} else {
					bool hasCode = !RT.Functions.Empty(((VO.Control)oDCVCodeSLE).TextValue);
					if (hasCode) {
						// Space(0) is an empty string, so the code field is cleared only when it
						// holds text.
						oDCVCodeSLE.Buffer = Core.Functions.Space(0u);
					}
					((VO.Control)oDCVCodeSLE).Disable();
					// The description is cleared without the emptiness check used for the code.
					oDCVDescSLE.Buffer = Core.Functions.Space(0u);
					((VO.Control)oDCVDescSLE).Disable();
				}
			} else {
				bool isWorker = (__Symbol)oControl.NameSym == FormFieldSymbols._workercbx;
				if (isWorker) {
					bool isChecked = __Usual.__InexactEquals(oDCWorkerCBX.Checked, true);
					if (isChecked) {
						((VO.Control)oDCWCodeSLE).Enable();
						((VO.Control)oDCWDescSLE).Enable();
						ButtonClick2("G");
						ButtonClick2("V");
						cTip = "W";
					} else {
						bool hasCode = !RT.Functions.Empty(((VO.Control)oDCWCodeSLE).TextValue);
						if (hasCode) {
							oDCWCodeSLE.Buffer = Core.Functions.Space(0u);
						}
						((VO.Control)oDCWCodeSLE).Disable();
						oDCWDescSLE.Buffer = Core.Functions.Space(0u);
						((VO.Control)oDCWDescSLE).Disable();
					}
				} else {
					bool isList = (__Symbol)oControl.NameSym == FormFieldSymbols._listcbx;
					if (isList) {
						bool isChecked = __Usual.__InexactEquals(oDCListCBX.Checked, true);
						if (isChecked) {
							((VO.Control)oDCGCodeSLE).Enable();
							ButtonClick2("V");
							ButtonClick2("W");
							cTip = "G";
						} else {
							bool hasCode = !RT.Functions.Empty(((VO.Control)oDCGCodeSLE).TextValue);
							if (hasCode) {
								oDCGCodeSLE.Buffer = Core.Functions.Space(0u);
							}
							((VO.Control)oDCGCodeSLE).Disable();
						}
					} else {
						// The letter passed for each format button matches the RadioButtonGroup
						// value, e.g. the FoxPro button passes "2" and loads the newest .DBF name.
						bool isInternal = (__Symbol)oControl.NameSym == FormFieldSymbols._internalrb;
						if (isInternal) {
							ButtonClick2("1");
						} else {
							bool isFoxPro = (__Symbol)oControl.NameSym == FormFieldSymbols._foxprorb;
							if (isFoxPro) {
								ButtonClick2("2");
							} else {
								bool isDelimited = (__Symbol)oControl.NameSym == FormFieldSymbols._delimitedrb;
								if (isDelimited) {
									ButtonClick2("3");
								}
							}
						}
					}
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Resets one part of the form by letter. "W", "V" and "G" uncheck that kind's checkbox, clear
	/// its code when not empty and disable its fields; "1", "2" and "3" put the newest merge file
	/// of that format into the file name field.
	/// </summary>
	public virtual __Usual ButtonClick2(params __Usual[] args) {
		// The parameter shadows the cTip field, so this method never reads or writes the field;
		// @cTip in the body is the parameter.
		__Usual cTip = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		string extension = "";
		bool isWorker = __Usual.__InexactEquals(@cTip, "W");
		if (isWorker) {
			oDCWorkerCBX.Checked = false;
			bool hasCode = !RT.Functions.Empty(((VO.Control)oDCWCodeSLE).TextValue);
			if (hasCode) {
				oDCWCodeSLE.Buffer = Core.Functions.Space(0u);
			}
			((VO.Control)oDCWCodeSLE).Disable();
			oDCWDescSLE.Buffer = Core.Functions.Space(0u);
			((VO.Control)oDCWDescSLE).Disable();
		} else {
			bool isContact = __Usual.__InexactEquals(@cTip, "V");
			if (isContact) {
				oDCContactCBX.Checked = false;
				bool hasCode = !RT.Functions.Empty(((VO.Control)oDCVCodeSLE).TextValue);
				if (hasCode) {
					oDCVCodeSLE.Buffer = Core.Functions.Space(0u);
				}
				((VO.Control)oDCVCodeSLE).Disable();
				oDCVDescSLE.Buffer = Core.Functions.Space(0u);
				((VO.Control)oDCVDescSLE).Disable();
			} else {
				bool isList = __Usual.__InexactEquals(@cTip, "G");
				if (isList) {
					oDCListCBX.Checked = false;
					bool hasCode = !RT.Functions.Empty(((VO.Control)oDCGCodeSLE).TextValue);
					if (hasCode) {
						oDCGCodeSLE.Buffer = Core.Functions.Space(0u);
					}
					((VO.Control)oDCGCodeSLE).Disable();
				} else {
					// Instr tests whether the letter occurs within "123", so "1", "2" and "3" all
					// take this branch.
					bool isMergeType = Core.Functions.Instr((string)@cTip, "123");
					if (isMergeType) {
						// Maps the format to an extension: "1" gives .WRK, "2" gives .DBF and
						// anything else reaching here gives .CSV.
						extension = (__Usual.__InexactEquals(@cTip, "1") ? ".WRK" : (__Usual.__InexactEquals(@cTip, "2") ? ".DBF" : ".CSV"));
						// XGetMostRecent receives the temp path plus "LET", the user number and
						// the extension; its result replaces the file name, so changing format
						// discards any name typed earlier.
						oDCFileNameSLE.Buffer = Functions.XGetMostRecent(Functions.GLOcTEMPPATH + "LET" + Functions.GLOcUSERNO + extension);
					}
				}
			}
		}

		// Runs after the branches above: selecting a code kind also defaults an empty date to
		// today, while format letters leave the date alone.
		bool isCodeType = Core.Functions.Instr((string)@cTip, "WVG");
		if (isCodeType) {
			bool noDate = RT.Functions.Empty(((VO.TextControl)oDCDateSLE).CurrentText);
			if (noDate) {
				oDCDateSLE.Buffer = Functions.XDateToday();
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Reacts to typing in the file name field only. A non-empty name enables the mark group, the
	/// three checkboxes and the date, plus the fields of the first checked kind in the order
	/// contact, worker, list; an empty name disables all of them so no code can be entered without
	/// a file.
	/// </summary>
	public override __Usual EditChange(params __Usual[] args) {
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object oControl = null;
		if (!RT.Functions.IsNil(oControlEvent)) {
			oControl = __Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}
		base.EditChange(oControlEvent);
		// NameSym is fetched through IVarGet on the untyped control rather than through a typed
		// cast.
		bool isFileName = (__Symbol)RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._filenamesle;
		if (isFileName) {
			bool hasFileName = !RT.Functions.Empty(((VO.Control)oDCFileNameSLE).TextValue);
			if (hasFileName) {
				((VO.Control)oDCMarkGB).Enable();
				((VO.Control)oDCContactCBX).Enable();
				((VO.Control)oDCListCBX).Enable();
				((VO.Control)oDCWorkerCBX).Enable();
				((VO.Control)oDCDateFx).Enable();
				((VO.Control)oDCDateSLE).Enable();
				// Only the first checked kind in the order contact, worker, list has its code
				// fields enabled.
				bool contactChecked = __Usual.__InexactEquals(oDCContactCBX.Checked, true);
				if (contactChecked) {
					((VO.Control)oDCVCodeSLE).Enable();
					((VO.Control)oDCVCodeDSLE).Enable();
					((VO.Control)oDCVDescSLE).Enable();
				} else {
					bool workerChecked = __Usual.__InexactEquals(oDCWorkerCBX.Checked, true);
					if (workerChecked) {
						((VO.Control)oDCWCodeSLE).Enable();
						((VO.Control)oDCWCodeDSLE).Enable();
						((VO.Control)oDCWDescSLE).Enable();
					} else {
						bool listChecked = __Usual.__InexactEquals(oDCListCBX.Checked, true);
						if (listChecked) {
							((VO.Control)oDCGCodeSLE).Enable();
							((VO.Control)oDCGCodeDSLE).Enable();
						}
					}
				}
			} else {
				((VO.Control)oDCMarkGB).Disable();
				((VO.Control)oDCContactCBX).Disable();
				((VO.Control)oDCListCBX).Disable();
				((VO.Control)oDCWorkerCBX).Disable();
				((VO.Control)oDCDateFx).Disable();
				((VO.Control)oDCDateSLE).Disable();
				((VO.Control)oDCVCodeSLE).Disable();
				((VO.Control)oDCVCodeDSLE).Disable();
				((VO.Control)oDCVDescSLE).Disable();
				((VO.Control)oDCWCodeSLE).Disable();
				((VO.Control)oDCWCodeDSLE).Disable();
				((VO.Control)oDCWDescSLE).Disable();
				((VO.Control)oDCGCodeSLE).Disable();
				((VO.Control)oDCGCodeDSLE).Disable();
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// When a description field gains focus and is empty, it is prefilled from the matching code's
	/// description control so the looked-up text can be edited. Other controls and focus loss only
	/// run the base handler.
	/// </summary>
	public override __Usual EditFocusChange(params __Usual[] args) {
		__Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl = null;
		if (!RT.Functions.IsNil(oEditFocusChangeEvent)) {
			oControl = (VO.Control)__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		}
		base.EditFocusChange(oEditFocusChangeEvent);
		bool gotFocus = (bool)RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus");
		if (gotFocus) {
			bool isVDesc = (__Symbol)oControl.NameSym == FormFieldSymbols._vdescsle;
			if (isVDesc) {
				bool noDesc = RT.Functions.Empty(((VO.TextControl)oDCVDescSLE).CurrentText);
				if (noDesc) {
					oDCVDescSLE.Buffer = ((VO.TextControl)oDCVCodeDSLE).CurrentText;
				}
			} else {
				bool isWDesc = (__Symbol)oControl.NameSym == FormFieldSymbols._wdescsle;
				if (isWDesc) {
					bool noDesc = RT.Functions.Empty(((VO.TextControl)oDCWDescSLE).CurrentText);
					if (noDesc) {
						oDCWDescSLE.Buffer = ((VO.TextControl)oDCWCodeDSLE).CurrentText;
					}
				}
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Switches the form between run mode and input mode. An argument equal to 0 shows the progress
	/// bar and the in-file, checked and added counters and disables every input; any other value
	/// hides them and re-enables inputs, with code fields only for the first checked kind in the
	/// order contact, worker, list. PBStart calls it with 0 before reading the file and with 1 to
	/// restore.
	/// </summary>
	public virtual __Usual EnableDisableControls(params __Usual[] args) {
		__Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		bool disable = __Usual.__InexactEquals(nParAct, 0);
		if (disable) {
			((VO.Control)oDCPrintBar).Show();
			((VO.Control)oDCMergeTypeRBG).Disable();
			((VO.Control)oDCFileNameGB).Disable();
			((VO.Control)oDCFileNameSLE).Disable();
			((VO.Control)oCCPBSelect).Disable();
			((VO.Control)oDCMarkGB).Disable();
			((VO.Control)oDCContactCBX).Disable();
			((VO.Control)oDCVCodeSLE).Disable();
			((VO.Control)oDCVCodeDSLE).Disable();
			((VO.Control)oDCVDescSLE).Disable();
			((VO.Control)oDCWorkerCBX).Disable();
			((VO.Control)oDCWCodeSLE).Disable();
			((VO.Control)oDCWCodeDSLE).Disable();
			((VO.Control)oDCWDescSLE).Disable();
			((VO.Control)oDCListCBX).Disable();
			((VO.Control)oDCGCodeSLE).Disable();
			((VO.Control)oDCGCodeDSLE).Disable();
			((VO.Control)oDCDateFx).Disable();
			((VO.Control)oDCDateSLE).Disable();
			((VO.Control)oDCMarkCBX).Disable();
			((VO.Control)oCCPBStart).Disable();
			((VO.Control)oDCInFileFx).Show();
			((VO.Control)oDCFxInFile).Show();
			((VO.Control)oDCCheckedFx).Show();
			((VO.Control)oDCFxChecked).Show();
			((VO.Control)oDCAddedFx).Show();
			((VO.Control)oDCFxAdded).Show();
		} else {
			((VO.Control)oDCPrintBar).Hide();
			((VO.Control)oDCMergeTypeRBG).Enable();
			((VO.Control)oDCFileNameGB).Enable();
			((VO.Control)oDCFileNameSLE).Enable();
			((VO.Control)oCCPBSelect).Enable();
			((VO.Control)oDCMarkGB).Enable();
			((VO.Control)oDCContactCBX).Enable();
			((VO.Control)oDCWorkerCBX).Enable();
			((VO.Control)oDCListCBX).Enable();
			bool contactChecked = __Usual.__InexactEquals(oDCContactCBX.Checked, true);
			if (contactChecked) {
				((VO.Control)oDCVCodeSLE).Enable();
				((VO.Control)oDCVCodeDSLE).Enable();
				((VO.Control)oDCVDescSLE).Enable();
			} else {
				bool workerChecked = __Usual.__InexactEquals(oDCWorkerCBX.Checked, true);
				if (workerChecked) {
					((VO.Control)oDCWCodeSLE).Enable();
					((VO.Control)oDCWCodeDSLE).Enable();
					((VO.Control)oDCWDescSLE).Enable();
				} else {
					bool listChecked = __Usual.__InexactEquals(oDCListCBX.Checked, true);
					if (listChecked) {
						((VO.Control)oDCGCodeSLE).Enable();
						((VO.Control)oDCGCodeDSLE).Enable();
					}
				}
			}

			((VO.Control)oDCDateFx).Enable();
			((VO.Control)oDCDateSLE).Enable();
			((VO.Control)oDCMarkCBX).Enable();
			((VO.Control)oCCPBStart).Enable();
			((VO.Control)oDCInFileFx).Hide();
			((VO.Control)oDCFxInFile).Hide();
			((VO.Control)oDCCheckedFx).Hide();
			((VO.Control)oDCFxChecked).Hide();
			((VO.Control)oDCAddedFx).Hide();
			((VO.Control)oDCFxAdded).Hide();
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Marks the source row that one merge record came from. It reads FILENUM, ITEMCODE, ITEMDATE,
	/// the first letter of TYPE and the record number in UTIL from the current merge row, jumps to
	/// that record in the given source table and, only when OANO, OCODE and ODATE there equal the
	/// merge values, writes the mark date into OMAIL. Returns whether the row matched; PBStart
	/// ignores the result.
	/// </summary>
	public virtual __Usual MarkSourceRec(params __Usual[] args) {
		int count = args != null ? args.Length : 0;
		__Usual oDBFFile = count >= 1 ? args[0] : __Usual._NIL;
		__Usual oXopn = count >= 2 ? args[1] : __Usual._NIL;
		__Usual dMark = count >= 3 ? args[2] : __Usual._NIL;
		string itemCode = "";
		string itemType = "";
		// FILENUM arrives as text and is turned into a number with Val before the comparison with
		// OANO.
		uint fileNumber = (uint)RT.Functions.Val((string)RT.Functions.__InternalSend(oDBFFile, "FIELDGET", new __Usual[] { FormFieldSymbols._filenum }));
		itemCode = (string)RT.Functions.__InternalSend(oDBFFile, "FIELDGET", new __Usual[] { FormFieldSymbols._itemcode });
		// ITEMDATE is text; CToD converts it using the current date format before the comparison
		// with ODATE.
		__Date itemDate = RT.Functions.CToD((string)RT.Functions.__InternalSend(oDBFFile, "FIELDGET", new __Usual[] { FormFieldSymbols._itemdate }));
		itemType = Core.Functions.SubStr3((string)RT.Functions.__InternalSend(oDBFFile, "FIELDGET", new __Usual[] { FormFieldSymbols._type }), 1u, 1u);
		// The record number is the UTIL text from its second character on, e.g. a UTIL of "X123"
		// gives Val("123") = 123.
		uint recordNumber = (uint)RT.Functions.Val(Core.Functions.SubStr2((string)RT.Functions.__InternalSend(oDBFFile, "FIELDGET", new __Usual[] { FormFieldSymbols._util }), 2u));
		bool found = false;
		// The jump is by record number alone; the three-field check below decides whether the row
		// at that position is the one described by the merge record.
		RT.Functions.__InternalSend(oXopn, "GoTo", new __Usual[] { recordNumber });
		if (__Usual.__InexactEquals(RT.Functions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormFieldSymbols._oano }), fileNumber) && __Usual.__InexactEquals(RT.Functions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormFieldSymbols._ocode }), itemCode) && __Usual.__InexactEquals(RT.Functions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormFieldSymbols._odate }), itemDate)) {
			found = true;
		}

		if (found) {
			// The row is locked only for the writes below and unlocked straight after.
			RT.Functions.__InternalSend(oXopn, "Reclock", new __Usual[0]);
			RT.Functions.__InternalSend(oXopn, "FIELDPUT", new __Usual[] { FormFieldSymbols._omail, dMark });
			// Only rows whose merge TYPE begins with C also get "*" in OLTR.
			if (RT.Functions.__StringEquals(itemType, "C")) {
				RT.Functions.__InternalSend(oXopn, "FIELDPUT", new __Usual[] { FormFieldSymbols._oltr, "*" });
			}

			RT.Functions.__InternalSend(oXopn, "XReplDT", new __Usual[0]);
			RT.Functions.__InternalSend(oXopn, "RecUnlock", new __Usual[0]);
		}

		return found;
	}

	/// <summary>
	/// Shows a fixed explanation of the process in a message box; nothing on the form changes.
	/// </summary>
	public virtual __Usual PBInfo(params __Usual[] args) {
		string text = "";
		text = "This program adds the specified Contact, Worker OR List Code under the name of each person contained in the merge file that you select.  ";
		text += "\r\n\r\nFor example, if you've created a merge file from several file selects for a direct mailing, you can use this program to mark each record with the contact code identifying the mailing.";
		text += "\r\n\r\nThe program adds ONLY ONE code per person per day, so if you run the program and it doesn't add codes, it's because the same code/date combinations already exist for each person in the merge file.";
		text += "\r\n\r\nThis program cannot be easily undone, so make sure you have a good backup of your system before continuing.";
		Functions.MsgBox(text, "What this program does");
		return __Usual._NIL;
	}

	/// <summary>
	/// Lets the user browse for a merge file. The filter list offers .WRK, .DBF and .CSV with the
	/// entry preselected by Val of the merge type (1 to 3), the dialog starts in the temp path, and
	/// the chosen name goes into the file name field.
	/// </summary>
	public virtual __Usual PBSelect(params __Usual[] args) {
		VO.OpenDialog openDialog;
		string extension = "";
		string mergeType = (string)((VO.Control)oDCMergeTypeRBG).Value;
		// Starts as *.* and stays so if the merge type is outside 1 to 3.
		extension = "*.*";
		bool isInternal = RT.Functions.__StringEquals(mergeType, "1");
		if (isInternal) {
			extension = ".WRK";
		} else {
			bool isFoxPro = RT.Functions.__StringEquals(mergeType, "2");
			if (isFoxPro) {
				extension = ".DBF";
			} else {
				bool isDelimited = RT.Functions.__StringEquals(mergeType, "3");
				if (isDelimited) {
					extension = ".CSV";
				}
			}
		}

		openDialog = new VO.OpenDialog(this, Functions.GLOcTEMPPATH + extension);
		((VO.StandardFileDialog)openDialog).SetFilter(new __Usual[] {
			new __Array(new __Usual[] { "*.WRK", "*.DBF", "*.CSV" }),
			new __Array(new __Usual[] { "Filpac Internal Merge", "FoxPro", "Comma-Separated Values" }),
			RT.Functions.Val(mergeType)
		});
		((VO.StandardFileDialog)openDialog).InitialDirectory = Functions.GLOcTEMPPATH;
		((VO.StandardFileDialog)openDialog).Caption = "Available Merge Files";
		((VO.StandardFileDialog)openDialog).Show();
		// The dialog's FileName is copied before Destroy releases the dialog.
		oDCFileNameSLE.Buffer = ((VO.StandardFileDialog)openDialog).FileName;
		((VO.StandardFileDialog)openDialog).Destroy();
		return __Usual._NIL;
	}

	/// <summary>
	/// Runs the whole process. After XValidFields passes, it captures the file name, date and
	/// update flag, switches to run mode, optionally opens the four source tables, then loads every
	/// merge record's file number into records, marking source rows on the way for the table
	/// formats. With the count known it opens the cTip table and MASTER, asks for confirmation, and
	/// for each number found in MASTER updates or appends one entry. Returns false only when
	/// validation fails or the TYPE field is missing.
	/// </summary>
	public virtual __Usual PBStart(params __Usual[] args) {
		bool invalid = !(bool)XValidFields();
		__Usual result;
		if (invalid) {
			result = false;
		} else {
			// AllTrim removes padding around the name before it is opened.
			string fileName = Core.Functions.AllTrim((string)oDCFileNameSLE.Buffer);
			__Date date = (__Date)oDCDateSLE.Buffer;
			bool updateExisting = (bool)oDCUpdateCBX.Checked;
			// Run mode starts before any file is opened; every exit below restores input mode with
			// EnableDisableControls(1) except a confirmed run, which leaves the form in run mode.
			EnableDisableControls(0);
			bool markSource = (bool)((VO.CheckBox)oDCMarkCBX).Checked;
			// Marking opens all four source tables because each merge row's TYPE letter selects
			// one of them.
			if (markSource) {
				oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
				((VO.DbServer)oIvRopnKsh).SetOrder("FILE");
				oIvGopnKsh = new XUseFile("GOPN", "GOPN", true, false, 7);
				((VO.DbServer)oIvGopnKsh).SetOrder("FILE");
				oIvVopnKsh = new XUseFile("VOPN", "VOPN", true, false, 7);
				((VO.DbServer)oIvVopnKsh).SetOrder("FILE");
				oIVWopnKsh = new XUseFile("WOPN", "WOPN", true, false, 7);
				((VO.DbServer)oIVWopnKsh).SetOrder("FILE");
			}

			__Array records = new __Array();
			uint added = 0u;
			uint inFile = 0u;
			// Comma-separated files are read line by line with low-level file calls; the other two
			// formats are opened as tables.
			bool isDelimited = __Usual.__InexactEquals(((VO.Control)oDCMergeTypeRBG).Value, "3");
			if (isDelimited) {
				// SetAnsi returns the previous setting, which is put back after the file is
				// closed.
				bool ansi = Core.Functions.SetAnsi(true);
				IntPtr handle = Core.Functions.FOpen2(fileName, 0u);

				bool opened = handle != Core.Functions.F_ERROR;
				if (opened) {
					while (!Core.Functions.FEof(handle)) {
						// Each line is read up to 2048 characters and split into an array of
						// fields; only the first field is used later as the file number.
						string line = Core.Functions.FReadLine(handle, 2048u);
						// Rows from a comma-separated file are not passed to MarkSourceRec.
						__Array fields = Functions.XComma2Array(line, false, 0u);
						RT.Functions.AAdd(records, fields);
						oDCFxInFile.Buffer = RT.Functions.Str2(checked((double)(inFile += 1u)), 7u);
					}
				} else {
					Functions.MsgBox("Couldn't open " + fileName, "File Open Error");
				}

				Core.Functions.FClose(handle);
				Core.Functions.SetAnsi(ansi);
			} else {
				// For the internal format the shared work file GLOoIVLETWRK is closed before the
				// chosen file is opened, and IVLET000 is reopened on each exit from this branch.
				if (__Usual.__InexactEquals(((VO.Control)oDCMergeTypeRBG).Value, "1") && Functions.GLOoIVLETWRK != null) {
					((VO.DataServer)Functions.GLOoIVLETWRK).Close();
				}

				XUseFile mergeFile = new XUseFile(fileName, "", false, false, 7);
				((VO.DataServer)mergeFile).GoTop();
				// FieldPos of 0 means no TYPE field; the run is refused even when marking is off.
				bool noTypeField = __Usual.__InexactEquals(((VO.DataServer)mergeFile).FieldPos("TYPE"), 0);
				if (noTypeField) {
					Functions.MsgBox("In order to run this program, the TYPE field must be present in the merge file.  The solution is to re-generate your merge file but first add the TYPE field.", "Missing Field");
					// Before returning, the merge file and any source tables opened for marking are
					// closed, the shared merge file is reopened and the controls are restored.
					((VO.DataServer)mergeFile).Close();
					if (markSource) {
						((VO.DataServer)oIvRopnKsh).Close();
						((VO.DataServer)oIvGopnKsh).Close();
						((VO.DataServer)oIvVopnKsh).Close();
						((VO.DataServer)oIVWopnKsh).Close();
					}

					if (__Usual.__InexactEquals(((VO.Control)oDCMergeTypeRBG).Value, "1")) {
						Functions.GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
					}

					EnableDisableControls(1);
					return false;
				}

				while (!(bool)((VO.DataServer)mergeFile).EoF) {
					// First letter of TYPE: C, G, V or W picks ROPN, GOPN, VOPN or WOPN; rows with
					// any other letter are not marked.
					string recordType = Core.Functions.SubStr3((string)((VO.DataServer)mergeFile).FIELDGET((__Usual)FormFieldSymbols._type), 1u, 1u);
					// Each row becomes a one-element array holding the trimmed FILENUM, so the
					// processing loop reads element 0 for both read paths.
					RT.Functions.AAdd(records, new __Array(new __Usual[] { Core.Functions.AllTrim((string)((VO.DataServer)mergeFile).FIELDGET((__Usual)FormFieldSymbols._filenum)) }));
					oDCFxInFile.Buffer = RT.Functions.Str2(checked((double)(inFile += 1u)), 7u);
					if (markSource) {
						if (RT.Functions.__StringEquals(recordType, "C")) {
							MarkSourceRec(mergeFile, oIvRopnKsh, date);
						} else if (RT.Functions.__StringEquals(recordType, "G")) {
							MarkSourceRec(mergeFile, oIvGopnKsh, date);
						} else if (RT.Functions.__StringEquals(recordType, "V")) {
							MarkSourceRec(mergeFile, oIvVopnKsh, date);
						} else if (RT.Functions.__StringEquals(recordType, "W")) {
							MarkSourceRec(mergeFile, oIVWopnKsh, date);
						}
					}

					((VO.DataServer)mergeFile).Skip(1);
				}

				((VO.DataServer)mergeFile).Close();
				if (__Usual.__InexactEquals(((VO.Control)oDCMergeTypeRBG).Value, "1")) {
					Functions.GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
				}
			}

			// The count is taken again from the array length, which equals the running counter on
			// both read paths.
			inFile = RT.Functions.ALen(records);
			oDCFxInFile.Buffer = RT.Functions.Str2(checked((double)inFile), 7u);
			((VO.ProgressBar)oDCPrintBar).UnitSize = 1;
			// The range runs from 1 to the record count; with zero records the run stops at the
			// empty-file message before the bar is advanced.
			oDCPrintBar.Range32 = new VO.Range(1, (int)inFile);
			((VO.ProgressBar)oDCPrintBar).Position = 1;
			if (markSource) {
				((VO.DataServer)oIvRopnKsh).Close();
				((VO.DataServer)oIvGopnKsh).Close();
				((VO.DataServer)oIvVopnKsh).Close();
				((VO.DataServer)oIVWopnKsh).Close();
			}

			// The target table name joins cTip with OPN, e.g. "G" opens GOPN; both tables are put
			// in FILE order so Seek can look up a file number.
			oIvXopnKsh = new XUseFile(cTip + "OPN", cTip + "OPN", true, false, 7);
			((VO.DbServer)oIvXopnKsh).SetOrder("FILE");
			oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
			((VO.DbServer)oIvMaster).SetOrder("FILE");
			string code = "";
			string description = "";
			// For V and W the description comes from the editable description field; for G it is
			// the list code's description control, which is never written to ODESC.
			if (RT.Functions.__StringEquals(cTip, "V")) {
				code = (string)((VO.TextControl)oDCVCodeSLE).CurrentText;
				description = (string)((VO.TextControl)oDCVDescSLE).CurrentText;
			} else if (RT.Functions.__StringEquals(cTip, "G")) {
				code = (string)((VO.TextControl)oDCGCodeSLE).CurrentText;
				description = (string)((VO.TextControl)oDCGCodeDSLE).CurrentText;
			} else if (RT.Functions.__StringEquals(cTip, "W")) {
				code = (string)((VO.TextControl)oDCWCodeSLE).CurrentText;
				description = (string)((VO.TextControl)oDCWDescSLE).CurrentText;
			}

			// The date is read again from the field after the file work.
			date = (__Date)oDCDateSLE.Buffer;
			bool proceed;
			if (inFile == 0u) {
				Functions.MsgBox("No records found in " + fileName, "Empty File");
				proceed = false;
			} else {
				// The confirmation names the kind via XSayType, the trimmed code and description,
				// and the record count, e.g. 250 records shows "250" after LTrim of the seven-wide
				// Str2 result.
				string message = "You're about to add the " + Functions.XSayType(cTip) + " code " + Core.Functions.AllTrim(code) + " (" + Core.Functions.AllTrim(description) + ")  to the profiles of the " + Core.Functions.LTrim(RT.Functions.Str2(checked((double)inFile), 7u)) + " records found in " + fileName + ".\r\n\r\n(Reminder: everyone else needs to be OUT of the Filpac program)\r\n\r\nIS THIS WHAT YOU WANT TO DO?";
				proceed = Functions.YesNoBox(message, "Confirm Process");
			}

			if (proceed) {
				oDCFxHelp.Buffer = "Processing " + Core.Functions.LTrim(RT.Functions.Str2(checked((double)inFile), 7u)) + " records in " + fileName + ".";
				// i is 1-based, so element i - 1 of records is read for each of the inFile
				// records.
				for (uint i = 1u; i <= inFile; i = checked(i + 1u)) {
					// Left-pads the file number to seven characters, e.g. "42" becomes five spaces
					// plus "42", used as the string key on the target table, while Val of the same
					// text gives 42 for the MASTER seek.
					string fileKey = RT.Functions.PadL(records[checked((int)i) - 1, 0], 7, " ");
					uint fileNumber = (uint)RT.Functions.Val(fileKey);
					// Numbers absent from MASTER are skipped but still counted as checked.
					if ((bool)((VO.DataServer)oIvMaster).Seek(fileNumber, false, false)) {
						string county = (string)((VO.DataServer)oIvMaster).FIELDGET((__Usual)FormFieldSymbols._fcounty);
						bool addEntry = true;
						// Positions the target table on the first entry for this file number; the
						// loop walks that person's entries until OANO changes or the end of file.
						bool hasEntries = (bool)((VO.DataServer)oIvXopnKsh).Seek(fileKey, false, false);
						if (hasEntries) {
							while (__Usual.__InexactEquals(((VO.DataServer)oIvXopnKsh).FIELDGET((__Usual)FormFieldSymbols._oano), fileNumber) && !(bool)((VO.DataServer)oIvXopnKsh).EoF) {
								bool sameCode = __Usual.__InexactEquals(((VO.DataServer)oIvXopnKsh).FIELDGET((__Usual)FormFieldSymbols._ocode), code);
								if (sameCode) {
									// With update on, the first entry carrying the same code has
									// its ODATE replaced by the run date and no new entry is
									// added, whatever date it held before.
									if (updateExisting) {
										((XDBServer)oIvXopnKsh).RecLock();
										((VO.DataServer)oIvXopnKsh).FIELDPUT((__Usual)FormFieldSymbols._odate, date);
										oIvXopnKsh.XReplQ();
										oIvXopnKsh.XReplDT();
										((XDBServer)oIvXopnKsh).RecUnLock();
										addEntry = false;
										break;
									}

									// With update off, only an entry with the same code and the
									// same date blocks the append, limiting a code to one entry
									// per person per day; e.g. the same code on an earlier date
									// still gets a new entry.
									bool sameDate = __Usual.__InexactEquals(((VO.DataServer)oIvXopnKsh).FIELDGET((__Usual)FormFieldSymbols._odate), date);
									if (sameDate) {
										addEntry = false;
										break;
									}
								}

								((VO.DataServer)oIvXopnKsh).Skip(1);
							}
						}

						// A new entry gets the file number, code, date and the person's county
						// from MASTER; the row added by LockAppend is released by RecUnLock after
						// XReplQ and XReplDT.
						if (addEntry) {
							((XDBServer)oIvXopnKsh).LockAppend();
							((VO.DataServer)oIvXopnKsh).FIELDPUT((__Usual)FormFieldSymbols._oano, fileNumber);
							((VO.DataServer)oIvXopnKsh).FIELDPUT((__Usual)FormFieldSymbols._ocode, code);
							// List entries get no ODESC; contact and worker entries store the
							// description.
							if (cTip != "G") {
								((VO.DataServer)oIvXopnKsh).FIELDPUT((__Usual)FormFieldSymbols._odesc, description);
							}

							((VO.DataServer)oIvXopnKsh).FIELDPUT((__Usual)FormFieldSymbols._odate, date);
							((VO.DataServer)oIvXopnKsh).FIELDPUT((__Usual)FormFieldSymbols._ocounty, county);
							// With marking on, OMAIL of the new entry is also set to the run date.
							if (markSource) {
								((VO.DataServer)oIvXopnKsh).FIELDPUT((__Usual)FormFieldSymbols._omail, date);
							}

							oIvXopnKsh.XReplQ();
							oIvXopnKsh.XReplDT();
							((XDBServer)oIvXopnKsh).RecUnLock();
							oDCFxAdded.Buffer = RT.Functions.Str2(checked((double)(added += 1u)), 7u);
						}
					}

					// The checked counter and progress bar advance for every record, found in
					// MASTER or not.
					oDCFxChecked.Buffer = RT.Functions.Str2((double)i, 7u);
					((VO.ProgressBar)oDCPrintBar).Advance(1);
				}
			}

			// For the internal format XOpenLetWrk is called once processing ends, confirmed or
			// not.
			if (__Usual.__InexactEquals(((VO.Control)oDCMergeTypeRBG).Value, "1")) {
				Functions.XOpenLetWrk();
			}

			// On a confirmed run the target table is committed but left open with MASTER and the
			// controls stay in run mode, so XWindowAxit closes the tables; a cancelled or empty
			// run closes both here and restores the inputs.
			if (proceed) {
				((VO.DataServer)oIvXopnKsh).Commit();
				Functions.MsgBox(new __Usual[] {
					"Finished.  " + Core.Functions.LTrim(RT.Functions.Str2(checked((double)added), 7u)) + " " + Functions.XSayType(cTip) + " entries added.",
					"FINISHED"
				});
			} else {
				((VO.DataServer)oIvXopnKsh).Close();
				((VO.DataServer)oIvMaster).Close();
				EnableDisableControls(1);
			}

			// true is returned for cancelled and empty runs as well.
			result = true;
		}

		return result;
	}

	/// <summary>
	/// Prepares the window before display: the internal format is selected, each code field is tied
	/// to its description control, help text for the edit fields goes to the shared help line, and
	/// the mark section is disabled until EditChange sees a file name. The file name is prefilled
	/// with the newest internal work file for this user.
	/// </summary>
	public override __Usual XPreShow(params __Usual[] args) {
		((VO.Control)oDCMergeTypeRBG).Value = "1";
		((XDCodeSLE)oDCVCodeSLE).DescControl = oDCVCodeDSLE;
		((XDCodeSLE)oDCWCodeSLE).DescControl = oDCWCodeDSLE;
		oDCGCodeSLE.DescControl = oDCGCodeDSLE;
		((XSingleLineEdit)oDCFileNameSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCDateSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCWCodeSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCWCodeDSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCWDescSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCVCodeSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCVDescSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCGCodeSLE).ParentFx = oDCFxHelp;
		((XSingleLineEdit)oDCGCodeDSLE).ParentFx = oDCFxHelp;
		((VO.Control)oDCMarkGB).Disable();
		((VO.Control)oDCContactCBX).Disable();
		((VO.Control)oDCListCBX).Disable();
		((VO.Control)oDCWorkerCBX).Disable();
		((VO.Control)oDCDateFx).Disable();
		((VO.Control)oDCDateSLE).Disable();
		((VO.Control)oDCVCodeSLE).Disable();
		((VO.Control)oDCVDescSLE).Disable();
		((VO.Control)oDCWCodeSLE).Disable();
		((VO.Control)oDCWDescSLE).Disable();
		((VO.Control)oDCGCodeSLE).Disable();
		((XSingleLineEdit)oDCFileNameSLE).Buffer = Functions.XGetMostRecent(Functions.GLOcTEMPPATH + "LET" + Functions.GLOcUSERNO + ".WRK");
		cRVCode = Core.Functions.Space(10u);
		cRWCode = Core.Functions.Space(10u);
		return true;
	}

	/// <summary>
	/// Checks in order that a file name, a date and a code are present, showing a message and
	/// focusing the field on the first failure and returning false. On success it fills empty
	/// contact and worker descriptions from their description controls before returning true.
	/// </summary>
	public virtual __Usual XValidFields(params __Usual[] args) {
		bool noFileName = RT.Functions.Empty(((XSingleLineEdit)oDCFileNameSLE).Buffer);
		__Usual valid;
		if (noFileName) {
			Functions.MsgBox("Please choose a file first.", "Missing File Name");
			((VO.Control)oDCFileNameSLE).SetFocus();
			valid = false;
		} else {
			bool noDate = RT.Functions.Empty(((XSingleLineEdit)oDCDateSLE).Buffer);
			if (noDate) {
				Functions.MsgBox("Please enter a date.", "Missing Date");
				((VO.Control)oDCDateSLE).SetFocus();
				valid = false;
			} else {
				// The three code texts are concatenated, so any one non-empty code passes; the
				// check does not look at which kind cTip names.
				bool noCode = RT.Functions.Empty(((VO.Control)oDCVCodeSLE).TextValue + ((VO.Control)oDCGCodeSLE).TextValue + ((VO.Control)oDCWCodeSLE).TextValue);
				if (noCode) {
					Functions.MsgBox("Please enter a CODE.", "Missing Code");
					// Focus goes to the code field of the first checked kind; with none checked,
					// focus stays where it is.
					bool contactChecked = __Usual.__InexactEquals(oDCContactCBX.Checked, true);
					if (contactChecked) {
						((VO.Control)oDCVCodeSLE).SetFocus();
					} else if (__Usual.__InexactEquals(oDCWorkerCBX.Checked, true)) {
						((VO.Control)oDCWCodeSLE).SetFocus();
					} else if (__Usual.__InexactEquals(oDCListCBX.Checked, true)) {
						((VO.Control)oDCGCodeSLE).SetFocus();
					}

					valid = false;
				} else {
					bool noVDesc = RT.Functions.Empty(((XSingleLineEdit)oDCVDescSLE).Buffer);
					if (noVDesc) {
						oDCVDescSLE.Buffer = ((VO.TextControl)oDCVCodeDSLE).CurrentText;
					}

					bool noWDesc = RT.Functions.Empty(((XSingleLineEdit)oDCWDescSLE).Buffer);
					if (noWDesc) {
						oDCWDescSLE.Buffer = ((VO.TextControl)oDCWCodeDSLE).CurrentText;
					}

					valid = true;
				}
			}
		}

		return valid;
	}

	/// <summary>
	/// Closes MASTER and the target table if PBStart opened them; the source tables are already
	/// closed within PBStart.
	/// </summary>
	public override __Usual XWindowAxit(params __Usual[] args) {
		if (oIvMaster != null) {
			((VO.DataServer)oIvMaster).Close();
		}

		if (oIvXopnKsh != null) {
			((VO.DataServer)oIvXopnKsh).Close();
		}

		return __Usual._NIL;
	}
}
