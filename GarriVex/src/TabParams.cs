/*
 * Runs the parameters tab of an import window. It reads and writes controls on the parent window
 * oParentWD by late-bound name, and it enables or disables its own check boxes, path field and
 * saved-import buttons. SaveParams gathers each setting under a four-letter key into one string
 * through SaveVar, and FillParams reads the same keys back into the same controls, so the two key
 * lists must stay matched. ButtonClick and EditChange run the base handler first and then return
 * early while skip-edit is set. PBSaveImport and PBCancelSave switch between browsing saved
 * imports and typing a new import name, and PBOK saves and then returns to browsing.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class TabParams : XSearchTab
{
	// Generated fields:
	protected XCheckBox10 oDCCapsCBX;
	protected XCheckBox10 oDCMultipleCBX;
	protected XCheckBox10 oDCWorkAddrCBX;
	protected XCheckBox10 oDCAbsenteeCBX;
	protected XCheckBox10 oDCUpdateOnlyCBX;
	protected XCheckBox10 oDCSaveUnmatchedCBX;
	protected XTextSLE oDCSaveUnmatchedSLE;
	protected XPushButton10 oCCSelectPB;
	protected VO.RadioButtonGroup oDCContribRBG;
	protected XRadioButton oCCRadioButton1;
	protected XRadioButton oCCRadioButton2;
	protected XPushButton10 oCCPBDelete;
	protected XPushButton10 oCCPBSaveImport;
	protected XPushButton10 oCCPBLoadImport;
	protected XTextSLE oDCImportNameSLE;
	protected XSavedReportSLE oDCSavedImportSLE;
	protected XPushButton10 oCCPBOK;
	protected XPushButton10 oCCPBCancelSave;
	protected VO.GroupBox oDCSavedImportGB;
	protected VO.GroupBox oDCGroupBox1;
	protected XDateSLE oDCDateSLE;
	protected XArraySLE oDCCCISLE;
	protected XFixedText oDCDateFx;
	protected XFixedText oDCFormFx;

	// Variables
	private string cImportName;

	/// <summary>
	/// Each of these read-only properties wraps its control object in a __Usual, so callers reach
	/// the live control itself by property name rather than a snapshot of its state.
	/// </summary>
	public virtual __Usual AbsenteeCBX
	{
		get { return new __Usual((object)oDCAbsenteeCBX); }
	}

	public virtual __Usual CapsCBX
	{
		get { return new __Usual((object)oDCCapsCBX); }
	}

	public virtual __Usual CCISLE
	{
		get { return new __Usual((object)oDCCCISLE); }
	}

	public virtual __Usual ContribRBG
	{
		get { return new __Usual((object)oDCContribRBG); }
	}

	public virtual __Usual DateSLE
	{
		get { return new __Usual((object)oDCDateSLE); }
	}

	public virtual __Usual MultipleCBX
	{
		get { return new __Usual((object)oDCMultipleCBX); }
	}

	public virtual __Usual SavedImportSLE
	{
		get { return new __Usual((object)oDCSavedImportSLE); }
	}

	public virtual __Usual SaveUnmatchedCBX
	{
		get { return new __Usual((object)oDCSaveUnmatchedCBX); }
	}

	public virtual __Usual SaveUnmatchedSLE
	{
		get { return new __Usual((object)oDCSaveUnmatchedSLE); }
	}

	public virtual __Usual SelectPB
	{
		get { return new __Usual((object)oCCSelectPB); }
	}

	public virtual __Usual UpdateOnlyCBX
	{
		get { return new __Usual((object)oDCUpdateOnlyCBX); }
	}

	public virtual __Usual WorkAddrCBX
	{
		get { return new __Usual((object)oDCWorkAddrCBX); }
	}

	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl;
		uint nPos;
		string cPath;
		string cImportFileName;

		oControl = oControlEvent.IsNil ? null : (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		// The base handler runs before the skip-edit check, so it sees every click even when this
		// tab ignores it.
		base.ButtonClick(new __Usual[] { oControlEvent });

		if ((bool)this.SkipEdit)
		{
			return __Usual._NIL;
		}

		// Unchecking update-only shuts down the whole save-unmatched chain and clears its path.
		// Checking it enables only the check box; the path field and Select button wait until
		// save-unmatched is checked too.
		if ((__Symbol)oControl.NameSym == FieldSymbols._updateonlycbx)
		{
			if ((bool)oDCUpdateOnlyCBX.Checked)
			{
				oDCSaveUnmatchedCBX.Enable();
			}
			else
			{
				oDCSaveUnmatchedCBX.Disable();
				oCCSelectPB.Disable();
				oDCSaveUnmatchedSLE.Buffer = Core.Space(0);
				oDCSaveUnmatchedSLE.Disable();
			}
		}
		else if ((__Symbol)oControl.NameSym == FieldSymbols._saveunmatchedcbx)
		{
			if ((bool)oDCSaveUnmatchedCBX.Checked)
			{
				// The default path is built from the import file name held in the parent's
				// FileNameSLE.
				cPath = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "FileNameSLE")), "Buffer");
				cImportFileName = ZipCodes.Functions.GLOcTRANPATH + "Unmatched_" + RT.DToS(RT.Today()) + ".csv";
				// Trace for cPath "C:\data\in.dbf": RAt(".") is 11, so ".dbf" is appended after
				// ".csv". RAt("\\") is 8, so "C:\data\" is put in front, giving "C:\data\" +
				// GLOcTRANPATH + "Unmatched_" + the DToS date + ".csv.dbf".
				nPos = Core.RAt(".", cPath);
				if (nPos != 0)
				{
					cImportFileName += Core.SubStr2(cPath, nPos);
				}
				nPos = Core.RAt("\\", cPath);
				if (nPos != 0)
				{
					cImportFileName = Core.SubStr3(cPath, 1, nPos) + cImportFileName;
				}
				oCCSelectPB.Enable();
				oDCSaveUnmatchedSLE.Enable();
				// A path the user already typed is kept; the built default only fills an empty
				// field.
				if (RT.Empty(oDCSaveUnmatchedSLE.Buffer))
				{
					oDCSaveUnmatchedSLE.Buffer = cImportFileName;
				}
			}
			else
			{
				oCCSelectPB.Disable();
				oDCSaveUnmatchedSLE.Buffer = Core.Space(0);
				oDCSaveUnmatchedSLE.Disable();
			}
		}
		return __Usual._NIL;
	}

	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object oControl;
		object oImportNameFx;

		oControl = oControlEvent.IsNil ? null : __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		base.EditChange(new __Usual[] { oControlEvent });

		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		// Only the saved-import selector is handled; other controls fall through to the shared
		// return.
		if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._savedimportsle)
		{
			oImportNameFx = __Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "TabStruct")), "FxImportName"));
			// An empty selection disables Delete and Load and resets the parent's import-name
			// label to the fixed caption.
			if (RT.Empty(oDCSavedImportSLE.CurrentText))
			{
				oCCPBDelete.Disable();
				oCCPBLoadImport.Disable();
				RT.IVarPut(oImportNameFx, "Buffer", "Import Scheme");
			}
			else
			{
				oCCPBDelete.Enable();
				// Load is enabled only when the text differs from the last name recorded in
				// cImportName, and that name is then copied to the parent's label.
				if (RT.__StringNotEquals((string)oDCSavedImportSLE.CurrentText, cImportName))
				{
					cImportName = (string)oDCSavedImportSLE.CurrentText;
					RT.IVarPut(oImportNameFx, "Buffer", cImportName);
					oCCPBLoadImport.Enable();
				}
			}
		}
		return __Usual._NIL;
	}

	public virtual __Usual FillParams(params __Usual[] args)
	{
		__Usual cFieldStr = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		string cFieldName = "";
		string cFieldKey = "";
		__Array aFields;
		uint n, nLoops;

		// Each element is one saved setting. Characters 2 to 5 are the key, and the text from
		// position 7 onward, right-trimmed, is the value.
		aFields = (__Array)XSearchLn2Arr(new __Usual[] { cFieldStr });
		nLoops = RT.ALen(aFields);
		for (n = 1; n <= nLoops; n++)
		{
			cFieldKey = Core.SubStr3((string)aFields[(int)n - 1], 2, 4);
			cFieldName = Core.RTrim(Core.SubStr2((string)aFields[(int)n - 1], 7));
			// Keys that match none of these branches are ignored. For a check box, only the exact
			// value "Y" checks it, and any other value clears it.
			if (RT.__StringEquals(cFieldKey, "FILE"))
				SetParentBuffer("FileNameSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "GLOT"))
				SetParentBuffer("GlobalTypeSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "GLOC"))
				SetParentBuffer("GlobalCodeSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "CONT"))
				SetParentBuffer("ContCodeSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "DISB"))
				SetParentBuffer("DisbCodeSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "LIST"))
				SetParentBuffer("ListCodeSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "VOTR"))
				SetParentBuffer("VotrCodeSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "WORK"))
				SetParentBuffer("WorkCodeSLE", cFieldName);
			else if (RT.__StringEquals(cFieldKey, "CLLC"))
				oDCCapsCBX.Checked = RT.__StringEquals(cFieldName, "Y");
			else if (RT.__StringEquals(cFieldKey, "MULT"))
				oDCMultipleCBX.Checked = RT.__StringEquals(cFieldName, "Y");
			else if (RT.__StringEquals(cFieldKey, "CRBG"))
				oDCContribRBG.Value = cFieldName;
			else if (RT.__StringEquals(cFieldKey, "WADR"))
				oDCWorkAddrCBX.Checked = RT.__StringEquals(cFieldName, "Y");
			else if (RT.__StringEquals(cFieldKey, "ABSX"))
				oDCAbsenteeCBX.Checked = RT.__StringEquals(cFieldName, "Y");
			else if (RT.__StringEquals(cFieldKey, "UPDT"))
				oDCUpdateOnlyCBX.Checked = RT.__StringEquals(cFieldName, "Y");
		}
		// The date and the payment code are reset after every load, whatever the saved settings
		// hold. "+" is the code paired with "Credit" in the reference array built in PostInit.
		oDCDateSLE.Buffer = ZipCodes.Functions.XDateToday();
		oDCCCISLE.Value = "+";
		return __Usual._NIL;
	}

	private void SetParentBuffer(string cControlName, string cValue)
	{
		// Sets the Buffer of the parent control whose name is given, resolved at run time; the
		// name must match a parent member exactly.
		RT.IVarPut(__Usual.ToObject(RT.IVarGet((object)oParentWD, cControlName)), "Buffer", cValue);
	}

	/// <summary>
	/// Restores the browse view after saving or cancelling, with the Delete button PBSaveImport
	/// hid; EditChange enables or disables it as the selection changes.
	/// </summary>
	public virtual __Usual PBCancelSave(params __Usual[] args)
	{
		oCCPBSaveImport.Show();
		oCCPBLoadImport.Show();
		oCCPBDelete.Show();
		oDCSavedImportSLE.Show();
		oDCImportNameSLE.Hide();
		oCCPBOK.Hide();
		oCCPBCancelSave.Hide();
		oDCSavedImportSLE.SetFocus();
		return __Usual._NIL;
	}

	public virtual __Usual PBDelete(params __Usual[] args)
	{
		string cSeekValue = "";

		// The lookup key is the selected name uppercased and padded to 60 characters, the same
		// form PBOK uses when comparing names.
		cSeekValue = RT.PadR(Core.Upper((string)oDCSavedImportSLE.CurrentText), 60, " ");

		// The record is deleted, and the selector cleared, only when the seek finds the key.
		if ((bool)RT.Send(RT.IVarGet((object)oParentWD, "IvImport"), "Seek", cSeekValue, false, false))
		{
			RT.Send(RT.IVarGet((object)oParentWD, "IvImport"), "LockDelete");
			oDCSavedImportSLE.Buffer = Core.Space(0);
		}

		return __Usual._NIL;
	}

	public virtual __Usual PBLoadImport(params __Usual[] args)
	{
		// An empty selection shows a message and puts focus back on the selector instead of
		// loading.
		if (RT.Empty(oDCSavedImportSLE.CurrentText))
		{
			ZipCodes.Functions.MsgBox("Please enter a name for your import", "Missing Import Name");
			oDCSavedImportSLE.SetFocus();
			return __Usual._NIL;
		}

		// The name is padded to 60 characters but not uppercased before the parent fills its
		// controls.
		RT.Send(new __Usual((object)oParentWD), "FillControls", RT.PadR(oDCSavedImportSLE.CurrentText, 60, " "));

		// Load stays disabled until EditChange sees a different name in the selector.
		oCCPBLoadImport.Disable();
		return __Usual._NIL;
	}

	public virtual __Usual PBOK(params __Usual[] args)
	{
		if (RT.Empty(oDCImportNameSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("Please enter a name for your Import", "Missing Import Name");
			oDCImportNameSLE.SetFocus();
			return __Usual._NIL;
		}

		// Both names are uppercased and padded to 60 characters, so case and trailing blanks do
		// not count. The overwrite prompt appears only when the new name equals the one currently
		// selected.
		if (RT.__StringEquals(RT.PadR(Core.Upper((string)oDCImportNameSLE.CurrentText), 60, " "), RT.PadR(Core.Upper((string)oDCSavedImportSLE.CurrentText), 60, " ")))
		{
			if (!ZipCodes.Functions.YesNoBox("This file already exists.  Do you wish to overwrite?", "Overwrite report?"))
			{
				oDCImportNameSLE.SetFocus();
				return __Usual._NIL;
			}
		}

		// The trimmed name becomes the selection before SaveImport is sent, so the parent receives
		// the same text the selector then shows.
		oDCSavedImportSLE.CurrentText = Core.AllTrim((string)oDCImportNameSLE.CurrentText);
		RT.Send(new __Usual((object)oParentWD), "SaveImport", oDCSavedImportSLE.CurrentText);
		// After saving, the view returns to browsing saved imports.
		this.PBCancelSave();
		return __Usual._NIL;
	}

	public virtual __Usual PBSaveImport(params __Usual[] args)
	{
		// Switches to name entry: the browse controls are hidden and the name field starts with
		// the current selection, so keeping the name leads to the overwrite prompt in PBOK.
		oCCPBSaveImport.Hide();
		oCCPBLoadImport.Hide();
		oDCSavedImportSLE.Hide();
		oCCPBDelete.Hide();
		oDCImportNameSLE.Buffer = oDCSavedImportSLE.CurrentText;
		oDCImportNameSLE.Show();
		oCCPBOK.Show();
		oCCPBCancelSave.Show();
		oDCImportNameSLE.SetFocus();
		return __Usual._NIL;
	}

	public virtual __Usual PBSelect(params __Usual[] args)
	{
		VO.OpenDialog oDlg;
		// The dialog opens in GLOcTEMPPATH. Its filter offers DBF files first as the default
		// (index 1), with CSV as the other choice.
		oDlg = new VO.OpenDialog(new __Usual((object)this), ZipCodes.Functions.GLOcTEMPPATH + "*.DBF");
		oDlg.SetFilter(new __Array(new __Usual[] { "*.DBF", "*.CSV" }), new __Array(new __Usual[] { "FoxPro Files", "Comma-Separated" }), 1);
		oDlg.Show();
		// A cancelled dialog leaves an empty FileName, so the existing path is kept.
		if (!RT.Empty(oDlg.FileName))
		{
			oDCSaveUnmatchedSLE.Buffer = oDlg.FileName;
		}
		oDlg.Destroy();
		return __Usual._NIL;
	}

	public override __Usual PostInit(params __Usual[] args)
	{
		__Array aCCIHelp;

		// Starting cImportName as 60 blanks means the first non-empty selection counts as a change
		// in EditChange and enables Load.
		cImportName = Core.Space(60);
		oDCDateSLE.Buffer = ZipCodes.Functions.XDateToday();
		oDCSavedImportSLE.ParentFx = RT.IVarGet((object)oParentWD, "FxHelp");
		oDCImportNameSLE.ParentFx = RT.IVarGet((object)oParentWD, "FxHelp");

		aCCIHelp = new __Array(new __Usual[0]);
		// Each pair links a one-character code to its label. TheArray below lists the same labels,
		// headed by a single blank for non-monetary entries.
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { " ", " " }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "C", "Check" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "$", "Cash" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "W", "Wire" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "+", "Credit" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "-", "Debit" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "V", "Charge" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "O", "Online" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "P", "PayPal" }));
		RT.AAdd(aCCIHelp, new __Array(new __Usual[] { "E", "EFT/ACH" }));
		oDCCCISLE.TheArray = new __Array(new __Usual[] { Core.Space(1), "Check", "Cash", "Wire", "Credit", "Debit", "Charge", "Online", "PayPal", "EFT/ACH" });
		oDCCCISLE.RefArray = aCCIHelp;
		oDCCCISLE.ParentMs = "Enter one of the following: Check, Cash, Wire, Credit, Debit, Charge Card, Online, PayPal or EFT/ACH.  Or leave it blank for non-monetary transactions.";
		oDCCCISLE.Buffer = "Credit";

		// The save-unmatched controls start disabled and empty; ButtonClick enables them once
		// update-only is checked.
		oDCSaveUnmatchedCBX.Disable();
		oCCSelectPB.Disable();
		oDCSaveUnmatchedSLE.Buffer = Core.Space(0);
		oDCSaveUnmatchedSLE.Disable();

		return __Usual._NIL;
	}

	public virtual __Usual SaveParams(params __Usual[] args)
	{
		string cSettings = Core.Space(0);

		// The keys and their order must match what FillParams recognises; a key added here without
		// a branch there is silently ignored on load.
		SaveVar("FILE", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "FileNameSLE")), "Buffer"), ref cSettings);
		SaveVar("GLOT", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "GlobalTypeSLE")), "Buffer"), ref cSettings);
		SaveVar("GLOC", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "GlobalCodeSLE")), "Buffer"), ref cSettings);
		SaveVar("CONT", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "ContCodeSLE")), "Buffer"), ref cSettings);
		SaveVar("DISB", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "DisbCodeSLE")), "Buffer"), ref cSettings);
		SaveVar("LIST", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "ListCodeSLE")), "Buffer"), ref cSettings);
		SaveVar("VOTR", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "VotrCodeSLE")), "Buffer"), ref cSettings);
		SaveVar("WORK", RT.IVarGet(__Usual.ToObject(RT.IVarGet((object)oParentWD, "WorkCodeSLE")), "Buffer"), ref cSettings);
		SaveVar("CLLC", oDCCapsCBX.Checked, ref cSettings);
		SaveVar("MULT", oDCMultipleCBX.Checked, ref cSettings);
		SaveVar("CRBG", oDCContribRBG.Value, ref cSettings);
		SaveVar("WADR", oDCWorkAddrCBX.Checked, ref cSettings);
		SaveVar("ABSX", oDCAbsenteeCBX.Checked, ref cSettings);
		SaveVar("UPDT", oDCUpdateOnlyCBX.Checked, ref cSettings);

		return cSettings;
	}

	private void SaveVar(string cKey, __Usual uValue, ref string cSettings)
	{
		// The value is passed as a one-element array and the running string as the third argument.
		// The third slot is read back after the call, so whatever SaveVars leaves there becomes
		// the new accumulated settings.
		__Usual[] aArgs = new __Usual[] { cKey, new __Array(new __Usual[] { uValue }), (__Usual)cSettings };
		SaveVars(aArgs);
		cSettings = (string)aArgs[2];
	}
}
