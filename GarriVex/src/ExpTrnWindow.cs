/*
 * Exports the application's data files to a transfer file whose mode is set through Tip: "TRN"
 * writes comma-separated lines directly, while "CSV" and "SUPER" hand each selected record to a
 * merge or SalesForce writer object. XPreShow restores the last run's cutoff date, file name and
 * checkbox choices from a saved parameter string, and PBStart rebuilds that string after a
 * successful run. PBStart walks the fixed file list from ExpFileArray and calls Ksh2Trn or Ksh2Csv
 * for each checked file. In TRN mode, support records queue their master file keys in aFileNum,
 * and CheckFileNums later writes those master records regardless of the date cutoff. Exp2Trn
 * formats one record per line, and the shared pHandle, cExpDT and aFileNum fields carry state
 * between these calls during a run.
 */
using System;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class ExpTrnWindow : XDataWindow
{
	protected VO.CheckBox oDCExportCBX;
	protected XDateSLE oDCDateSLE;
	protected XDateTimePicker oDCTimeSLE;
	protected VO.FixedText oDCFixedText2;
	protected XTextSLE oDCFileNameSLE;
	protected XPushButton oCCPBSelect;
	protected VO.FixedText oDCFileNameFx;
	protected VO.CheckBox oDCAllDataCBX;
	protected VO.CheckBox oDCMainCBX;
	protected VO.CheckBox oDCNotepadCBX;
	protected VO.CheckBox oDCReceiptsCBX;
	protected VO.CheckBox oDCDisbCBX;
	protected VO.CheckBox oDCWorkerCBX;
	protected VO.CheckBox oDCContactCBX;
	protected VO.CheckBox oDCListCBX;
	protected XSingleLineEdit oDCFTPServer;
	protected XSingleLineEdit oDCFTPUser;
	protected XSingleLineEdit oDCFTPPassword;
	protected VO.PushButton oCCPBCancel;
	protected XPushButton oCCPBStart;
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCFxHelp;
	protected XFixedText oDCCheckedFx;
	protected XFixedText oDCExportedFx;
	protected XFixedText oDCFxChecked;
	protected XFixedText oDCFxExported;
	protected XFixedText oDCFxCheckedR;
	protected XFixedText oDCFxExportedR;
	protected XFixedText oDCFxCheckedD;
	protected XFixedText oDCFxExportedD;
	protected XFixedText oDCFxCheckedW;
	protected XFixedText oDCFxExportedW;
	protected XFixedText oDCFxCheckedV;
	protected XFixedText oDCFxExportedV;
	protected XFixedText oDCFxCheckedG;
	protected XFixedText oDCFxExportedG;
	protected XFixedText oDCCheckedFx1;
	protected XFixedText oDCExportedFx1;
	protected XFixedText oDCFxCheckedI;
	protected XFixedText oDCFxExportedI;
	protected XFixedText oDCFxCheckedN;
	protected XFixedText oDCFxExportedN;
	protected VO.GroupBox oDCUploadGB;
	protected VO.FixedText oDCPasswordFx;
	protected VO.FixedText oDCUserFx;
	protected VO.FixedText oDCServerFx;
	protected VO.CheckBox oDCAllCmteCBX;
	/// <summary>
	/// Output file handle from FCreate; Exp2Trn, CheckFileNums and Ksh2Trn write to it, and SUPER
	/// mode passes it to XSuperFileCSV. CSV mode never creates it.
	/// </summary>
	private unsafe void* pHandle;
	/// <summary>
	/// Cutoff text for incremental export: DToS of the date box followed by the time picker's text;
	/// record FDT values are compared against it as strings.
	/// </summary>
	private string cExpDT;
	/// <summary>
	/// True only while PBStart is running, so PBCancel then requests an abort instead of closing
	/// the window.
	/// </summary>
	private bool lGenerate;
	/// <summary>
	/// Queue of master keys, without duplicates, gathered from support records by Ksh2Trn and
	/// consumed by the MASTER pass and CheckFileNums; PBStart resets it for each run.
	/// </summary>
	private XSharp.__Array aFileNum;
	private VO.SaveAsDialog oFileSaveDiag;
	/// <summary>
	/// Export mode, "TRN", "CSV" or "SUPER", set through Tip before the window is shown; captions,
	/// default file names, notepad visibility and the export path all branch on it.
	/// </summary>
	private string cTip;
	private XMergeFileRec oMerge;
	private XSuperFileCSV oSuper;
	private XUseFile oIvMaster;
	private XUseFile oIvMastr2;
	private XUseFile oIvMasSup;
	/// <summary>
	/// Set once MASTER has been processed by Ksh2Trn, so PBStart does not run CheckFileNums a
	/// second time.
	/// </summary>
	private bool lICheck;
	/// <summary>
	/// These three are static, so every instance of the window shares them while Exp2Trn builds a
	/// line.
	/// </summary>
	internal static uint CurrentFieldIndex;
	internal static string FieldValue = "";
	internal static string OutputLine = "";

	/// <summary>
	/// Write-only, with no getter: the value is stored as a string and read back only through cTip.
	/// </summary>
	public virtual XSharp.__Usual Tip
	{
		set { cTip = (string)value; }
	}

	public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] args)
	{
		// The event's Control property is read late-bound so the handler can tell which checkbox
		// was clicked.
		XSharp.__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
		VO.Control oControl;
		if (!RT.IsNil(oControlEvent))
			oControl = (VO.Control)XSharp.__Usual.ToObject(RT.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
		else
			oControl = null;
		base.ButtonClick(oControlEvent);
		// When SkipEdit is set, the checkbox interlocks below are not applied.
		if (!(bool)SkipEdit)
		{
			if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._exportcbx)
			{
				// Checking the incremental-export box makes the cutoff date and time editable
				// again.
				if ((bool)oDCExportCBX.Checked)
				{
					oDCDateSLE.Enable();
					oDCTimeSLE.Enable();
				}
				else
				{
					// if they uncheck the export concept, then set the date to "" because
					// export all records; this will allow us to have proper code on the export
					// so that it does not have to have code to deal with empty date.
					oDCDateSLE.Buffer = RT.CToD(Core.Space(10));
					oDCTimeSLE.SelectedTime = "00:00:00";
					oDCDateSLE.Disable();
					oDCTimeSLE.Disable();
				}
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._alldatacbx)
			{
				// Checking AllData pushes a check down to all seven file boxes, but unchecking it
				// leaves them as they are.
				if ((bool)oDCAllDataCBX.Checked)
				{
					oDCReceiptsCBX.Checked = true;
					oDCDisbCBX.Checked = true;
					oDCWorkerCBX.Checked = true;
					oDCContactCBX.Checked = true;
					oDCListCBX.Checked = true;
					oDCMainCBX.Checked = true;
					oDCNotepadCBX.Checked = true;
				}
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._receiptscbx)
			{
				// Clearing any single file box also clears AllData, so AllData stays checked only
				// while every file is selected.
				if (!(bool)oDCReceiptsCBX.Checked)
					oDCAllDataCBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._disbcbx)
			{
				if (!(bool)oDCDisbCBX.Checked)
					oDCAllDataCBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._workercbx)
			{
				if (!(bool)oDCWorkerCBX.Checked)
					oDCAllDataCBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._contactcbx)
			{
				if (!(bool)oDCContactCBX.Checked)
					oDCAllDataCBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._listcbx)
			{
				if (!(bool)oDCListCBX.Checked)
					oDCAllDataCBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._maincbx)
			{
				if (!(bool)oDCMainCBX.Checked)
					oDCAllDataCBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FieldSymbols._notepadcbx)
			{
				if (!(bool)oDCNotepadCBX.Checked)
					oDCAllDataCBX.Checked = false;
			}
		}
		return XSharp.__Usual._NIL;
	}

	public virtual unsafe XSharp.__Usual CheckFileNums(params XSharp.__Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		XSharp.__Usual oServer = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual cFileName = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;
		XSharp.__Usual oExported = nArgs >= 3 ? args[2] : XSharp.__Usual._NIL;
		uint n;
		uint m;
		string cFileNum = "";
		string cLine = "";
		XSharp.__Array aStruct;
		uint nFieldsExps;
		int nExported;
		uint nFilesExport;
		aStruct = (XSharp.__Array)RT.IVarGet(XSharp.__Usual.ToObject(oServer), "DbStruct");
		nFieldsExps = RT.ALen(aStruct);
		// A blank counter text gives 0, which is what triggers the header row below.
		nExported = (int)RT.Val((string)RT.IVarGet(XSharp.__Usual.ToObject(oExported), "Buffer"));
		nFilesExport = RT.ALen(aFileNum);
		// Each queued key is re-sought in the master file, taking the text from the second
		// character onward, up to seven characters, as the numeric seek value.
		for (n = 1; n <= nFilesExport; n++)
		{
			cFileNum = Core.SubStr3((string)aFileNum[(int)n - 1], 2, 7);
			// The header is written while nothing has yet been counted for this output, so a
			// MASTER pass that already wrote rows does not repeat it.
			if (nExported == 0)
			{
				RT.Send(oExported, "Show");
				cLine = (string)(cFileName + (XSharp.__Usual)",H");
				for (m = 1; m <= nFieldsExps; m++)
				{
					cLine = cLine + "," + Core.Trim((string)aStruct[(int)m - 1, 0]);
				}
				Core.FWrite((IntPtr)pHandle, cLine + "\r\n");
			}

			// A hit writes the master row through Exp2Trn and bumps the shared counter; a miss
			// only shows a message and the loop continues.
			if ((bool)RT.Send(oServer, "Seek", RT.Val(cFileNum), false, false))
			{
				Exp2Trn(cFileName, oServer, aStruct, nFieldsExps);
				RT.IVarPut(XSharp.__Usual.ToObject(oExported), "Buffer", RT.Str2(++nExported, 7));
			}
			else
			{
				ZipCodes.Functions.MsgBox("Master file " + Core.SubStr3((string)aFileNum[(int)n - 1], 2, 7) +
					" cannot be found, even though there's a support code record for this file number.",
					(XSharp.__Usual)"Missing from " + cFileName);
			}
		}
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] args)
	{
		XSharp.__Usual nParAct = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
		// Argument 1 puts the window into running mode and locks every input; any other value
		// restores the idle layout.
		if (nParAct == 1)
		{
			oDCDateSLE.Disable();
			oDCTimeSLE.Disable();
			oDCExportCBX.Disable();
			oDCFixedText2.Disable();
			oDCFileNameSLE.Disable();
			oCCPBSelect.Disable();
			oDCFileNameFx.Disable();
			oDCAllCmteCBX.Disable();
			oDCAllDataCBX.Disable();
			oDCReceiptsCBX.Disable();
			oDCDisbCBX.Disable();
			oDCWorkerCBX.Disable();
			oDCContactCBX.Disable();
			oDCListCBX.Disable();
			oDCMainCBX.Disable();
			oDCNotepadCBX.Disable();
			oCCPBStart.Disable();
			// The first pair of counter captions appears when a transaction-type file is selected,
			// and the second pair when MASTER or NOTE is selected.
			if ((bool)oDCAllDataCBX.Checked || (bool)oDCReceiptsCBX.Checked || (bool)oDCDisbCBX.Checked || (bool)oDCWorkerCBX.Checked || (bool)oDCContactCBX.Checked || (bool)oDCListCBX.Checked)
			{
				oDCCheckedFx.Show();
				oDCExportedFx.Show();
			}
			if ((bool)oDCAllDataCBX.Checked || (bool)oDCMainCBX.Checked || (bool)oDCNotepadCBX.Checked)
			{
				oDCCheckedFx1.Show();
				oDCExportedFx1.Show();
			}
		}
		else
		{
			oDCPrintBar.Hide();
			oCCPBStart.Enable();
			oDCFxHelp.SetStandardStyle(0);
			oDCCheckedFx.Hide();
			oDCExportedFx.Hide();
			oDCFxChecked.Hide();
			oDCFxExported.Hide();
			oDCFxCheckedR.Hide();
			oDCFxExportedR.Hide();
			oDCFxCheckedD.Hide();
			oDCFxExportedD.Hide();
			oDCFxCheckedW.Hide();
			oDCFxExportedW.Hide();
			oDCFxCheckedV.Hide();
			oDCFxExportedV.Hide();
			oDCFxCheckedG.Hide();
			oDCFxExportedG.Hide();
			oDCCheckedFx1.Hide();
			oDCExportedFx1.Hide();
			oDCFxCheckedI.Hide();
			oDCFxExportedI.Hide();
			oDCFxCheckedN.Hide();
			oDCFxExportedN.Hide();
			oDCExportCBX.Enable();
			// Date and time become editable only when incremental export is checked, matching the
			// ButtonClick rule.
			if ((bool)oDCExportCBX.Checked)
			{
				oDCDateSLE.Enable();
				oDCTimeSLE.Enable();
			}
			oDCFixedText2.Enable();
			oDCFileNameSLE.Enable();
			oCCPBSelect.Enable();
			oDCFileNameFx.Enable();
			oDCAllCmteCBX.Enable();
			oDCAllDataCBX.Enable();
			oDCReceiptsCBX.Enable();
			oDCDisbCBX.Enable();
			oDCWorkerCBX.Enable();
			oDCContactCBX.Enable();
			oDCListCBX.Enable();
			oDCMainCBX.Enable();
			oDCNotepadCBX.Enable();
			oCCPBCancel.Enable();
			oCCPBStart.Enable();
			// Notepad entries exist only in TRN output, so in other modes the box is cleared and
			// hidden, which also keeps the NOTE flag out of the saved string.
			if (cTip == "TRN")
			{
				oDCNotepadCBX.Enable();
			}
			else
			{
				oDCNotepadCBX.Checked = false;
				oDCNotepadCBX.Hide();
			}
			oDCDateSLE.SetFocus();
		}
		return XSharp.__Usual._NIL;
	}

	public virtual unsafe XSharp.__Usual Exp2Trn(params XSharp.__Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		XSharp.__Usual cFileName = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual oIvServer = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;
		XSharp.__Array aFieldArr = nArgs >= 3 ? (XSharp.__Array)args[2] : null;
		XSharp.__Usual nLen = nArgs >= 4 ? args[3] : XSharp.__Usual._NIL;
		// The second column marks the row: "*" for a deleted record and empty otherwise, with "H"
		// used only by header rows. A deleted ROPN record begins "ROPN,*".
		if ((bool)RT.IVarGet(XSharp.__Usual.ToObject(oIvServer), "Deleted"))
			OutputLine = (string)(cFileName + (XSharp.__Usual)",*");
		else
			OutputLine = (string)(cFileName + (XSharp.__Usual)",");
		// aFieldArr rows follow the DbStruct layout of name, type, length and decimals, and nLen
		// is the field count; the loop appends one column per field.
		for (CurrentFieldIndex = 1; (XSharp.__Usual)CurrentFieldIndex <= nLen; CurrentFieldIndex++)
		{
			// Datatype C

			if (aFieldArr[(int)CurrentFieldIndex - 1, 1] == "C")
			{
				FieldValue = Core.RTrim((string)RT.Send(oIvServer, "FIELDGET", CurrentFieldIndex));
				// Only the NOTE NPAD field and the LOGHIS F17LOG field are multi-line: CRLF pairs
				// become the literal "<CRLF>" and any remaining line feeds are removed, so each
				// record stays on one line.
				if (cFileName == "NOTE" && RT.Send(oIvServer, "FieldName", CurrentFieldIndex) == "NPAD" || cFileName == "LOGHIS" && RT.Send(oIvServer, "FieldName", CurrentFieldIndex) == "F17LOG")
				{
					FieldValue = RT.StrTran(FieldValue, "\r\n", "<CRLF>");
					FieldValue = RT.StrTran(FieldValue, "\n");
				}
				// Only values containing a comma are quoted, and their double quotes are removed
				// first. For example, the text Smith, "Jr" becomes "Smith, Jr" with quotes around
				// it. A value with quotes but no comma is left as is.
				if (Core.Instr(",", FieldValue))
				{
					if (Core.Instr("\"", FieldValue))
						FieldValue = RT.StrTran(FieldValue, "\"");
					FieldValue = "\"" + FieldValue + "\"";
				}
			}

			// Datatype N

			else if (aFieldArr[(int)CurrentFieldIndex - 1, 1] == "N")
			{
				// A zero numeric is written as an empty column and not as 0.
				if (RT.Send(oIvServer, "FIELDGET", CurrentFieldIndex) == 0)
					FieldValue = Core.Space(0);
				else
					FieldValue = Core.LTrim(RT.Str3((XSharp.__Float)RT.Send(oIvServer, "FIELDGET", CurrentFieldIndex), (uint)aFieldArr[(int)CurrentFieldIndex - 1, 2], (uint)aFieldArr[(int)CurrentFieldIndex - 1, 3]));
			}

			// Datatype D

			else if (aFieldArr[(int)CurrentFieldIndex - 1, 1] == "D")
			{
				// Dates are written as DToS text, and leading spaces are trimmed away.
				FieldValue = Core.LTrim(RT.DToS((XSharp.__Date)RT.Send(oIvServer, "FIELDGET", CurrentFieldIndex)));
			}

			//Datatype L
			else if (aFieldArr[(int)CurrentFieldIndex - 1, 1] == "L")
			{
				if ((bool)RT.Send(oIvServer, "FIELDGET", CurrentFieldIndex))
					FieldValue = "Y";
				else
					FieldValue = "N";
			}
			else
			{
				// Any other field type is exported as an empty column, so the column count still
				// matches the header.
				FieldValue = Core.Space(0);
			}
			OutputLine = OutputLine + "," + FieldValue;
		}
		Core.FWrite((IntPtr)pHandle, OutputLine + "\r\n");
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual ExpFileArray(params XSharp.__Usual[] args)
	{
		// The order matters in TRN mode: every file that queues master keys comes before MASTER,
		// so aFileNum is complete when MASTER is scanned. IVBRANCH comes after MASTER and queues
		// nothing, because SeekSetup has no key for it.
		XSharp.__Array avFileArray = new XSharp.__Array();
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "COM", "Support Codes" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "CPG", "System Codes" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "GLA", "GL Account Files" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "LOC", "Location Codes" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "PCT", "Precincts" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "CREG", "Check Register" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "ROPN", "Receipts" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "EOPN", "Expenditures" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "GOPN", "List Entries" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "VOPN", "Contacts" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "WOPN", "Worker Entries" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "LOGHIS", "Log Histories" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "NOTE", "Notepad Entries" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "MASTR2", "Secondary Addresses" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "MASSUP", "Master Support" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "MASTER", "Names and Addresses" }));
		RT.AAdd(avFileArray, new XSharp.__Array(new XSharp.__Usual[] { "IVBRANCH", "Branch Records" }));
		return avFileArray;
	}

	public virtual XSharp.__Usual Ksh2Csv(params XSharp.__Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		XSharp.__Usual cFileName = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual cFileDesc = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;
		XSharp.__Usual oChecked = nArgs >= 3 ? args[2] : XSharp.__Usual._NIL;
		XSharp.__Usual oExported = nArgs >= 4 ? args[3] : XSharp.__Usual._NIL;
		uint nChecked = 0;
		uint nExports = 0;
		XUseFile oFileBip;
		bool lOpLK;
		bool lPass;
		bool lFbranch;
		bool lDel;
		string cFond = "";
		string cAbbr = "";
		string cAbbr2 = "";

		// The open file is handed to whichever writer object PBStart created for this mode before
		// any record is passed on.
		oFileBip = new XUseFile(cFileName, Core.Space(0), true, false, 7);
		if (cTip == "CSV")
			oMerge.XopnKsh = new XSharp.__Usual(oFileBip);
		else
			oSuper.XopnKsh = new XSharp.__Usual(oFileBip);

		// MASTER records take their client number from FANO with the kind letter "M"; every other
		// file uses OANO.
		lPass = cFileName == "MASTER";
		// The branch filter applies only when the file has an FBRANCH field and "all committees"
		// is unchecked; records from other branches are counted as checked but not exported.
		lFbranch = oFileBip.FieldPos("FBRANCH") > 0 && !(bool)oDCAllCmteCBX.Checked;
		lDel = (bool)oDCExportCBX.Checked;
		oDCPrintBar.InitShow(oFileBip.RecCount);
		oDCFxHelp.CurrentText = cFileDesc + (XSharp.__Usual)"\r\n" +
			Core.LTrim(RT.Str2((XSharp.__Float)oFileBip.RecCount, 7)) + " records in file.";
		RT.IVarPut(XSharp.__Usual.ToObject(oExported), "Buffer", Core.Space(0));
		RT.IVarPut(XSharp.__Usual.ToObject(oChecked), "Buffer", Core.Space(0));
		oFileBip.GoTop();
		while (!(bool)oFileBip.EoF)
		{
			RT.DoEvents();
			if (lAbortWindow)
				break;
			RT.IVarPut(XSharp.__Usual.ToObject(oChecked), "Buffer", RT.Str2(++nChecked, 7));
			if (lFbranch && oFileBip.FIELDGET(FieldSymbols._fbranch) != (XSharp.__Usual)ZipCodes.Functions.GLOnBRANCHNO)
			{
				lOpLK = false;
			}
			else if (lDel)
			{
				// With incremental export on, a record qualifies when its FDT text sorts at or
				// after cExpDT; otherwise every record in the branch qualifies.
				lOpLK = oFileBip.FIELDGET(FieldSymbols.Fdt) >= (XSharp.__Usual)cExpDT;
			}
			else
			{
				lOpLK = true;
			}

			if (lOpLK)
			{
				cAbbr = (string)oFileBip.FIELDGET(FieldSymbols.Fdt);
				cAbbr2 = (string)oFileBip.FIELDGET(FieldSymbols._fq);

				// this changes the master 'affiliate number' to 'master committee number'
				// and suppportcode has 'others affiliate number' in oano and FCI are 'fcai number'

				if (!lPass)
				{
					// The record kind is the file name's first letter, except that "R" maps to
					// "C". For example, ROPN gives "C", EOPN gives "E" and VOPN gives "V".
					cFond = Core.SubStr3((string)cFileName, 1, 1) == "R" ? "C" : Core.SubStr3((string)cFileName, 1, 1);
					nClientNo = (uint)oFileBip.FIELDGET(FieldSymbols._oano);
				}
				else
				{
					cFond = "M";
					nClientNo = (uint)oFileBip.FIELDGET(FieldSymbols._fano);
				}

				if (cTip == "CSV")
				{
					oMerge.InitValues(new XSharp.__Usual(oFileBip), cFond, "I", nClientNo);
					oMerge.MakeNewRec(cAbbr, cAbbr2);
				}
				else
				{
					oSuper.InitValues(cFond, nClientNo);
					oSuper.MakeNewRec(cAbbr, cAbbr2);
				}

				++nExports;
				RT.IVarPut(XSharp.__Usual.ToObject(oExported), "Buffer", RT.Str2(nExports, 7));
			}

			// Skip and Advance run for every record, exported or not, so the progress bar reaches
			// RecCount when the scan finishes.
			oFileBip.Skip(1);
			oDCPrintBar.Advance(1);
		}
		oFileBip.Close();
		oDCPrintBar.Hide();
		// Returns false when the user cancelled during this file's scan.
		return !lAbortWindow;
	}

	public virtual unsafe XSharp.__Usual Ksh2Trn(params XSharp.__Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		XSharp.__Usual cFileName = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual cFileDesc = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;
		XSharp.__Usual oChecked = nArgs >= 3 ? args[2] : XSharp.__Usual._NIL;
		XSharp.__Usual oExported = nArgs >= 4 ? args[3] : XSharp.__Usual._NIL;
		uint n;
		XSharp.__Array aStruct;
		uint nFieldsExps;
		uint nExports = 0;
		uint nChecked = 0;
		XUseFile oFileBip;
		string cLine = "";
		bool lOpLK;
		bool lPass;
		bool lFbranch;
		bool t1;
		string cMe = "";
		uint nFalt;
		string cExpDTDate = "";

		// The filter block reads this local copy, which is fixed for the whole scan.
		cExpDTDate = cExpDT;

		oFileBip = new XUseFile(cFileName, Core.Space(0), true, false, 7);

		if ((bool)oDCExportCBX.Checked)
		{
			// Unlike Ksh2Csv, the cutoff here is a file filter, so records older than the cutoff
			// are never visited or counted.
			oFileBip.SetFilter(new XSharp.__Usual(new CodeBlock3(new ResultFactory<XSharp.__Usual>(() => (XSharp.__Usual)(RT.__FieldGet("FDT") >= (XSharp.__Usual)cExpDTDate)), " {|| _FIELD->FDT >= cExpDTDate }")), XSharp.__Usual._NIL);
		}

		// The previous SetAnsi state is kept and restored before returning, including after a
		// cancel, because the break leaves the loop before the restore.
		t1 = Core.SetAnsi(true);

		aStruct = (XSharp.__Array)oFileBip.DBStruct;
		nFieldsExps = RT.ALen(aStruct);

		if (cFileName == "MASTER")
			lPass = true;
		else
			lPass = false;

		// This uses the same branch rule as Ksh2Csv: with "all committees" unchecked, only records
		// for GLOnBRANCHNO are written.
		lFbranch = oFileBip.FieldPos("FBRANCH") > 0 && !(bool)oDCAllCmteCBX.Checked;

		oDCPrintBar.InitShow(oFileBip.RecCount);
		oDCFxHelp.CurrentText = cFileDesc + (XSharp.__Usual)"\r\n" +
			Core.LTrim(RT.Str2((XSharp.__Float)oFileBip.RecCount, 7)) + " records in file.";
		RT.IVarPut(XSharp.__Usual.ToObject(oExported), "Buffer", Core.Space(0));
		RT.IVarPut(XSharp.__Usual.ToObject(oChecked), "Buffer", Core.Space(0));

		RT.Send(oChecked, "Show");
		RT.Send(oExported, "Show");

		oFileBip.GoTop();
		while (!(bool)oFileBip.EoF)
		{
			RT.DoEvents();
			if (lAbortWindow)
				break;
			RT.IVarPut(XSharp.__Usual.ToObject(oChecked), "Buffer", RT.Str2(++nChecked, 7));

			if (lFbranch && oFileBip.FIELDGET(FieldSymbols._fbranch) != (XSharp.__Usual)ZipCodes.Functions.GLOnBRANCHNO)
			{
				lOpLK = false;
			}
			else
			{
				lOpLK = true;

				if (lPass)
				{
					// A master already queued by a support record is skipped here because
					// CheckFileNums writes it after the scan. Keys use the same seven-wide Str2
					// form as SeekSetup, so an FANO of 42 matches the key "     42".
					cMe = RT.Str2((XSharp.__Float)oFileBip.FIELDGET(FieldSymbols._fano), 7);
					if (RT.AScan(aFileNum, cMe) != 0)
						lOpLK = false;
				}
			}

			if (lOpLK)
			{
				nExports++;
				// The header row of file name, "H" and the trimmed field names is written just
				// before the first qualifying record, so a file with no qualifying records
				// produces no lines.
				if (nExports == 1)
				{
					RT.Send(oExported, "Show");
					cLine = (string)(cFileName + (XSharp.__Usual)",H");
					for (n = 1; n <= nFieldsExps; n++)
					{
						cLine = cLine + "," + Core.Trim((string)aStruct[(int)n - 1, 0]);
					}
					Core.FWrite((IntPtr)pHandle, cLine + "\r\n");
				}

				if (!lPass)
				{
					// If the datafile is not the master file, then the support file
					// from the master file has to be included in the output without
					// regard to date.

					cMe = (string)SeekSetup(cFileName, new XSharp.__Usual(oFileBip));

					if (!RT.Empty(cMe))
					{
						nFalt = RT.AScan(aFileNum, cMe);

						if (nFalt == 0)
							RT.AAdd(aFileNum, cMe);
					}
				}
				Exp2Trn(cFileName, new XSharp.__Usual(oFileBip), aStruct, nFieldsExps);
				RT.IVarPut(XSharp.__Usual.ToObject(oExported), "Buffer", RT.Str2(nExports, 7));
			}
			oFileBip.Skip(1);
			oDCPrintBar.Advance(1);
		}
		oFileBip.Close();
		// After MASTER, queued masters that the scan skipped are written; passing the same counter
		// keeps the header from repeating when rows already exist.
		if (lPass)
		{
			CheckFileNums(new XSharp.__Usual(oIvMaster), "MASTER", oExported); // Affiliate Masters
			lICheck = true;
		}
		Core.SetAnsi(t1);
		return !lAbortWindow;
	}

	public virtual XSharp.__Usual OpenFiles(params XSharp.__Usual[] args)
	{
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		oIvMaster.SetOrder("FILE");
		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		oIvMastr2.SetOrder("FILE");
		// MASSUP is opened only when the mode text appears in "CSV/SUPER/", so in TRN mode
		// oIvMasSup stays null and XWindowAxit skips it.
		if (Core.Instr(cTip, "CSV/SUPER/"))
		{
			oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
			oIvMasSup.SetOrder("FILE");
		}
		return XSharp.__Usual._NIL;
	}

	public override XSharp.__Usual PBCancel(params XSharp.__Usual[] args)
	{
		// During a run this flag is polled after DoEvents in each scan loop, which then breaks;
		// PBStart erases the output and clears the flag afterwards.
		lAbortWindow = true;
		if (!lGenerate)
			CloseWindow();
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual PBSelect(params XSharp.__Usual[] args)
	{
		// The dialog starts in the transfer folder with a "*.<mode>" mask unless the current name
		// already contains "\DATA\", in which case it starts from that name.
		oFileSaveDiag = new VO.SaveAsDialog(new XSharp.__Usual(this), !Core.Instr("\\DATA\\", Core.Upper((string)oDCFileNameSLE.Buffer)) ? ZipCodes.Functions.GLOcTRANPATH + "*." + cTip : Core.Trim((string)oDCFileNameSLE.Buffer));
		oFileSaveDiag.Show();
		// Cancelling the dialog leaves an empty FileName, so the typed name is kept.
		if (!RT.Empty(oFileSaveDiag.FileName))
			oDCFileNameSLE.Buffer = oFileSaveDiag.FileName;
		oFileSaveDiag.Destroy();
		return XSharp.__Usual._NIL;
	}

	public virtual unsafe XSharp.__Usual PBStart(params XSharp.__Usual[] args)
	{
		XSharp.__Array Ma;
		XSharp.__Array cStruct;
		XSharp.__Array aFileArray;
		uint n;
		uint wSalary;
		uint nArraySize;
		string cFileNumbers = "";
		string cTime = "";
		XSharp.__Date cToday;
		string cFm = "";
		string cFileDesc = "";
		string cFileBip = "";
		XUseFile oFileBip = null;
		if (!(bool)XValidFields())
			return XSharp.__Usual._NIL;
		lICheck = false;
		cFileNumbers = Core.Trim((string)oDCFileNameSLE.Buffer);
		// Only TRN and SUPER write through pHandle; CSV output is built later from the work file.
		if (cTip != "CSV")
			pHandle = (void*)Core.FCreate(cFileNumbers, 0);
		OpenFiles();
		if (cTip == "SUPER")
		{
			oSuper = new XSuperFileCSV((XSharp.__Usual)pHandle, new XSharp.__Usual(oIvMaster), new XSharp.__Usual(oIvMastr2), new XSharp.__Usual(oIvMasSup), new XSharp.__Usual(oDCFxHelp));
		}
		else if (cTip == "CSV")
		{
			// The work file takes the output name up to and including its last dot, plus "WRK".
			// For example, EXPORT.CSV gives EXPORT.WRK. A name with no dot yields just "WRK".
			cFileBip = Core.SubStr3(cFileNumbers, 1, Core.RAt(".", cFileNumbers)) + "WRK";
			Ma = RT.AClone(ZipCodes.Functions.XMergeFields());
			cStruct = new XSharp.__Array();
			for (wSalary = 1; wSalary <= RT.ALen(Ma); wSalary++)
			{
				// Each work-file column takes its name, length and decimals from the third, fourth
				// and fifth entries of an XMergeFields row and is always typed "C".
				RT.AAdd(cStruct, new XSharp.__Array(new XSharp.__Usual[] { Ma[(int)wSalary - 1, 2], "C", Ma[(int)wSalary - 1, 3], Ma[(int)wSalary - 1, 4] }));
			}
			RT.DbCreate(cFileBip, cStruct);
			oFileBip = new XUseFile(cFileBip, "", false, false, 7);
			oMerge = new XMergeFileRec("1", new XSharp.__Usual(oFileBip),
				"XOPN", new XSharp.__Usual(oIvMaster), new XSharp.__Usual(oIvMastr2), new XSharp.__Usual(oIvMasSup), new XSharp.__Usual(oDCFxHelp));
		}

		// Start time and date are captured before the scan, so the next run's saved cutoff covers
		// records changed while this one ran.
		cTime = Core.Time24();
		cToday = RT.Today();
		// For example, a cleared export box leaves an empty date and the time "00:00:00"; the
		// cutoff is unused then because lDel and the filter both depend on the box.
		cExpDT = (string)(RT.DToS((XSharp.__Date)oDCDateSLE.Buffer) + oDCTimeSLE.SelectedTime);
		aFileArray = (XSharp.__Array)ExpFileArray();
		lGenerate = true;
		aFileNum = new XSharp.__Array();
		EnableDisableControls(1); // see the method for more info

		// The window cannot be closed while the scan runs; CanCloseWindow undoes this once the
		// output is closed.
		CannotCloseWindow();

		oDCFxHelp.SetStandardStyle(1);
		// Deleted records stay visible during the scan so Exp2Trn can flag them with "*"; the
		// setting is turned back on after the loop.
		Core.SetDeleted(false);
		nArraySize = RT.ALen(aFileArray);
		for (n = 1; n <= nArraySize; n++)
		{
			cFileDesc = (string)aFileArray[(int)n - 1, 0];

			if (cTip == "TRN")
			{
				// In TRN mode each named file follows its own checkbox, and any list entry that no
				// earlier branch matched is exported only when AllData is checked.
				if (cFileDesc == "ROPN" && (bool)oDCReceiptsCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedR), new XSharp.__Usual(oDCFxExportedR));
				else if (cFileDesc == "EOPN" && (bool)oDCDisbCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedD), new XSharp.__Usual(oDCFxExportedD));
				else if (cFileDesc == "WOPN" && (bool)oDCWorkerCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedW), new XSharp.__Usual(oDCFxExportedW));
				else if (cFileDesc == "VOPN" && (bool)oDCContactCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedV), new XSharp.__Usual(oDCFxExportedV));
				else if (cFileDesc == "GOPN" && (bool)oDCListCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedG), new XSharp.__Usual(oDCFxExportedG));
				else if (cFileDesc == "NOTE" && (bool)oDCNotepadCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedN), new XSharp.__Usual(oDCFxExportedN));
				else if (cFileDesc == "MASTER" && (bool)oDCMainCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedI), new XSharp.__Usual(oDCFxExportedI));
				else if ((bool)oDCAllDataCBX.Checked)
					Ksh2Trn(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxChecked), new XSharp.__Usual(oDCFxExported));
			}
			else
			{
				// CSV and SUPER modes export only these six files; NOTE and the remaining list
				// entries are never exported in these modes.
				if (cFileDesc == "ROPN" && (bool)oDCReceiptsCBX.Checked)
					Ksh2Csv(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedR), new XSharp.__Usual(oDCFxExportedR));
				else if (cFileDesc == "EOPN" && (bool)oDCDisbCBX.Checked)
					Ksh2Csv(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedD), new XSharp.__Usual(oDCFxExportedD));
				else if (cFileDesc == "WOPN" && (bool)oDCWorkerCBX.Checked)
					Ksh2Csv(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedW), new XSharp.__Usual(oDCFxExportedW));
				else if (cFileDesc == "VOPN" && (bool)oDCContactCBX.Checked)
					Ksh2Csv(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedV), new XSharp.__Usual(oDCFxExportedV));
				else if (cFileDesc == "GOPN" && (bool)oDCListCBX.Checked)
					Ksh2Csv(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedG), new XSharp.__Usual(oDCFxExportedG));
				else if (cFileDesc == "MASTER" && (bool)oDCMainCBX.Checked)
					Ksh2Csv(cFileDesc, aFileArray[(int)n - 1, 1], new XSharp.__Usual(oDCFxCheckedI), new XSharp.__Usual(oDCFxExportedI));
			}

			// A cancel stops the walk after the current file finishes its loop.
			if (lAbortWindow)
				break;
		}

		if (cTip == "TRN")
		{
			// Runs when MASTER was not selected or was never reached, so the master for each
			// queued support record is still written. Its counter is cleared first, as Ksh2Trn
			// does, so a count from an earlier run does not stop the header row.
			if (!lICheck)
			{
				oDCFxExportedI.Buffer = Core.Space(0);
				CheckFileNums(new XSharp.__Usual(oIvMaster), "MASTER", new XSharp.__Usual(oDCFxExportedI)); // Affiliate Masters
			}
		}

		Core.SetDeleted(true);
		if (cTip != "CSV")
		{
			Core.FCommit((IntPtr)pHandle);
			// A failed close is reported with the OS error text, but the run still continues to
			// save its parameters.
			if (!Core.FClose((IntPtr)pHandle))
				ZipCodes.Functions.MsgBox(Core.DosErrString(Core.FError()), "Closing Error: " + cFileNumbers);
		}
		CanCloseWindow();
		lGenerate = false;
		// An interrupted run deletes the partial output and does not save parameters, so the next
		// run still starts from the previous cutoff.
		if (lAbortWindow)
		{
			Core.FErase(cFileNumbers);
			ZipCodes.Functions.MsgBox("Interrupted.", "Interrupted");
			lAbortWindow = false;
		}
		else
		{
			oDCFxHelp.Buffer = "Saving Parameters";
			// Layout that XPreShow reads back: 8 date digits and the 8-character Time24 text
			// padded to 16, the file name padded to 60 (positions 17 to 76), then one "X" or space
			// each for AllCmte, AllData, Receipts, Disbursements, Worker, Contact, List, Main and
			// Notepad, at positions 77 to 85.
			cFm = RT.PadR(RT.DToS(cToday) + cTime, 16, " ") + RT.PadR(oDCFileNameSLE.Buffer, 60, " ");
			cFm = cFm + ((bool)oDCAllCmteCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCAllDataCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCReceiptsCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCDisbCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCWorkerCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCContactCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCListCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCMainCBX.Checked ? "X" : Core.Space(1));
			cFm = cFm + ((bool)oDCNotepadCBX.Checked ? "X" : Core.Space(1));
			oDCFxHelp.Buffer = oDCFxHelp.Buffer + (XSharp.__Usual)" ... Finished";
			// The shared system record is locked around the write, so the saved parameters are
			// committed in one step.
			ZipCodes.Functions.GLOoIVSETSYS.RecLock();
			ZipCodes.Functions.GLOoIVSETSYS.FIELDPUT(FieldSymbols._flastexp, cFm);
			ZipCodes.Functions.GLOoIVSETSYS.RecUnLockCommit();
			if (cTip == "CSV")
				ZipCodes.Functions.XMergeOut("M", "C", oFileBip, cFileNumbers, true, oDCPrintBar);
			else if (cTip == "TRN")
				ZipCodes.Functions.MsgBox("Export file " + cFileNumbers + " created.", "Finished");
		}
		if (cTip == "CSV")
		{
			oFileBip.Close();
			// The temporary work file is erased whether or not the run was interrupted.
			Core.FErase(cFileBip);
		}
		// An interrupted run has erased the file above, so it is offered only when it is there.
		if (cTip == "SUPER" && Core.File(cFileNumbers))
		{
			if (ZipCodes.Functions.YesNoBox(Core.AllTrim(cFileNumbers) + " has been created.  Would you like to open it?",
				"Open Excel File"))
			{
				VOWin32APILibrary.Functions.ShellExecute(null, OpenKeywords.OpenKeyword3, new XSharp.__Psz(Core.AllTrim(cFileNumbers)), default(XSharp.__Psz), default(XSharp.__Psz), 1);
			}
		}
		// The date and time boxes are reset to this run's start time, rounded down to the minute.
		// For example, a Time24 of "14:37:52" gives "14:37:00", which matches the five time
		// characters saved in the parameter string.
		oDCDateSLE.Buffer = cToday;
		oDCTimeSLE.SelectedTime = Core.SubStr3(cTime, 1, 5) + ":00";
		EnableDisableControls(0); // see the method for more info
		return XSharp.__Usual._NIL;
	}

	public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
	{
		// The picker shows a 12-hour time with AM/PM; SelectedTime is still set and read as
		// 24-hour text elsewhere.
		oDCTimeSLE.Format = "hh:mm tt";
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual SeekSetup(params XSharp.__Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		XSharp.__Usual cFile = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual oServer = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;
		string cFileSeek;
		cFileSeek = "";
		// Each file's master key is built here: CREG uses its FILENUM text as is, NOTE joins its
		// NKEY and NANO values, and the rest format a number seven wide. Files not listed return
		// an empty key, which Ksh2Trn does not queue.
		if (cFile == "CREG")
			cFileSeek = (string)RT.Send(oServer, "FIELDGET", FieldSymbols._filenum);
		else if (Core.Instr((string)cFile, "ROPN/EOPN/GOPN/VOPN/WOPN"))
			cFileSeek = RT.Str2((XSharp.__Float)RT.Send(oServer, "FIELDGET", FieldSymbols._oano), 7);
		else if (cFile == "LOGHIS")
			cFileSeek = RT.Str2((XSharp.__Float)RT.Send(oServer, "FIELDGET", FieldSymbols._f17ano), 7);
		else if (cFile == "NOTE")
			cFileSeek = (string)(RT.Send(oServer, "FIELDGET", FieldSymbols._nkey) + RT.Send(oServer, "FIELDGET", FieldSymbols._nano));
		else if (cFile == "MASTR2" || cFile == "MASSUP")
			cFileSeek = RT.Str2((XSharp.__Float)RT.Send(oServer, "FIELDGET", FieldSymbols._fano), 7);
		else
			cFileSeek = Core.Space(0);
		return cFileSeek;
	}

	public override XSharp.__Usual XPreShow(params XSharp.__Usual[] args)
	{
		// This is the parameter string saved by PBStart: the date is read from positions 1 to 8,
		// the time from 9 to 13, and the checkbox flags from 77 to 85.
		string str = (string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._flastexp);
		uint nLen;
		if (cTip == "SUPER")
			this.Caption = "EXPORT Data to SalesForce";
		else if (cTip == "CSV")
			this.Caption = "EXPORT Data to CSV File";
		oDCDateSLE.Buffer = RT.SToD(Core.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._flastexp), 1, 8));
		// Only "HH:MM" was saved, and a blank time falls back to midnight.
		oDCTimeSLE.SelectedTime = RT.Empty(Core.SubStr3(str, 9, 5)) ? "00:00" : Core.SubStr3(str, 9, 5);
		// A blank saved date turns incremental export off, so the first run exports everything.
		if (RT.Empty(oDCDateSLE.Buffer))
		{
			oDCExportCBX.Checked = false;
			oDCDateSLE.Disable();
			oDCTimeSLE.Disable();
		}
		else
		{
			oDCExportCBX.Checked = true;
		}

		if (cTip == "SUPER")
		{
			// SUPER names include the month and day, then the start time. For example, a time of
			// "09:05:07" adds "_090507" before ".CSV".
			oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTRANPATH + "FP2SF_" +
				Core.SubStr3(RT.DToS(ZipCodes.Functions.XDateToday()), 5, 4) + "_" +
				Core.SubStr3(Core.Time24(), 1, 2) + Core.SubStr3(Core.Time24(), 4, 2) + Core.SubStr3(Core.Time24(), 7, 2) + ".CSV";
		}
		else
		{
			oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTRANPATH + "EXPT" + Core.SubStr3(RT.DToS(ZipCodes.Functions.XDateToday()), 5, 4) +
				"." + cTip;
		}
		oDCDateSLE.ParentFx = new XSharp.__Usual(oDCFxHelp);
		oDCTimeSLE.ParentFx = new XSharp.__Usual(oDCFxHelp);
		oDCFileNameSLE.ParentFx = new XSharp.__Usual(oDCFxHelp);
		oDCDateSLE.ParentMs = "Enter the starting date.  Use the up and down arrows or hit <F3> for a calendar.";
		oDCFileNameSLE.ParentMs = "Enter the EXPORT file name.  It must have a " + cTip +
			" extension with a name no more than 8 spaces.  It will be stored in the " +
			ZipCodes.Functions.GLOcTRANPATH + " folder.";
		oDCAllCmteCBX.Checked = Core.SubStr3(str, 77, 1) == "X";
		oDCAllDataCBX.Checked = Core.SubStr3(str, 78, 1) == "X";
		oDCReceiptsCBX.Checked = Core.SubStr3(str, 79, 1) == "X";
		oDCDisbCBX.Checked = Core.SubStr3(str, 80, 1) == "X";
		oDCWorkerCBX.Checked = Core.SubStr3(str, 81, 1) == "X";
		oDCContactCBX.Checked = Core.SubStr3(str, 82, 1) == "X";
		oDCListCBX.Checked = Core.SubStr3(str, 83, 1) == "X";
		oDCMainCBX.Checked = Core.SubStr3(str, 84, 1) == "X";
		oDCNotepadCBX.Checked = Core.SubStr3(str, 85, 1) == "X";
		// AllData is re-derived rather than trusted: TRN needs all seven file flags at positions
		// 79 to 85, while other modes check only six because notepad is hidden there. For example,
		// "XXXXXX " in TRN mode clears AllData but keeps the six checks as read.
		nLen = cTip == "TRN" ? 7u : 6u;
		if (Core.SubStr3(str, 79, nLen) != Core.Replicate("X", nLen))
		{
			oDCAllDataCBX.Checked = false;
		}
		else
		{
			oDCAllDataCBX.Checked = true;
			oDCReceiptsCBX.Checked = true;
			oDCDisbCBX.Checked = true;
			oDCWorkerCBX.Checked = true;
			oDCContactCBX.Checked = true;
			oDCListCBX.Checked = true;
			oDCMainCBX.Checked = true;
			oDCNotepadCBX.Checked = true;
		}
		// Restoring the idle layout also unchecks and hides Notepad outside TRN mode, even if it
		// was just checked above.
		EnableDisableControls(0); // see the method for more info
		return true;
	}

	public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] args)
	{
		string cMessage = "";
		// With no file name, the user is offered a default built from the month and day; declining
		// cancels the start.
		if (RT.Empty(oDCFileNameSLE.Buffer))
		{
			cMessage = ZipCodes.Functions.GLOcTRANPATH + "EXPT" + Core.SubStr3(RT.DToS(ZipCodes.Functions.XDateToday()), 5, 4) +
				".TRN";
			if (ZipCodes.Functions.YesNoBox("You must enter the name of the file into which you will save your export info.  The default is " + cMessage +
				".  Do you wish to go ahead with this file name?", "Missing File Name"))
				oDCFileNameSLE.Buffer = cMessage;
			else
				return false;
		}
		// An incremental export needs a cutoff date; without one, focus returns to the date box
		// and the run does not start.
		if ((bool)oDCExportCBX.Checked && RT.Empty(oDCDateSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a date.", "Blank Date");
			oDCDateSLE.SetFocus();
			return false;
		}
		return true;
	}

	public override XSharp.__Usual XWindowAxit(params XSharp.__Usual[] args)
	{
		// The master files exist only after a run has called OpenFiles, hence the null checks.
		if (oIvMaster != null)
			oIvMaster.Close();
		if (oIvMastr2 != null)
			oIvMastr2.Close();
		if (oIvMasSup != null)
			oIvMasSup.Close();
		return XSharp.__Usual._NIL;
	}
}
