// VoterFileImport: the run of the window, which no file held (the Start button calls PBStart, the
// history button PBVHistSelect), worked out from the pieces it strings together (XValidFields,
// CheckForBackup, TempBackup, CheckImportFile, VoterImport, XWindowAxit, RestoreGlobals,
// TempErase), from what the importers expect to be open and set before they run, and from the
// sibling MergeFrom.PBStart; and the helpers the importers call with their fields by reference
// (LowCaseFields) and EnableDisableControls.
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Globals = WindowCommands.Functions;
using Helpers = ZipCodes.Functions;

public partial class VoterFileImport
{
	/// <summary>
	/// The Start button: checks the fields, keeps the type as the default of the next run, asks
	/// before running without today's backup, closes the global tables the import writes (the
	/// ones RestoreGlobals opens again), copies them aside (TempBackup), opens the import's own
	/// tables, checks the file against the type's layout and runs the type's importer. The copies
	/// are erased after a run that went through.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		bool lOK = false;

		if (!(bool)XValidFields())
		{
			return false;
		}
		cImportType = PadR(AsString(oDCImportTypeCMB.Value), 4, " ");
		if (Helpers.GLOoIVSETSYS != null)
		{
			string cPref = PadR((string)Helpers.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 14, " ");
			Helpers.GLOoIVSETSYS.RecLock();
			Helpers.GLOoIVSETSYS.FIELDPUT(FieldSymbols._fpreclnt, Stuff(cPref, 11, 4, cImportType));
			Helpers.GLOoIVSETSYS.RecUnLockCommit();
		}
		if (!(bool)CheckForBackup() && !Helpers.YesNoBox("No backup of your data was made today.  Do you wish to import the voter file anyway?", "No Backup Today"))
		{
			return false;
		}
		EnableDisableControls(0);

		HelpText.Buffer = "Closing Global Files";
		CloseGlobals();
		TempBackup();
		HelpText.Buffer = "Opening Files";
		OpenVoterFiles();
		if ((bool)oDCDeleteOldCBX.Checked)
		{
			DeleteOldVoters();
		}
		HistoryStart();
		if ((bool)CheckImportFile())
		{
			lOK = (bool)VoterImport();
		}
		if (lOK)
		{
			HistoryFinish(oDCFileNameSLE.Buffer);
		}

		HelpText.Buffer = "Opening Global Files";
		XWindowAxit();
		if (Globals.oVOTES != null)
		{
			Globals.oVOTES.Close();
			Globals.oVOTES = null;
		}
		RestoreGlobals();
		if (lOK)
		{
			TempErase();
		}
		EnableDisableControls(1);
		return lOK;
	}

	/// <summary>The history button: picks the voter history table a Georgia (or Carolina, Florida) import reads the votes from.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBVHistSelect(params __Usual[] args)
	{
		OpenDialog oFileSpec = new OpenDialog(this, Helpers.GLOcTEMPPATH + "*.DBF");

		oFileSpec.SetFilter(new __Array(new __Usual[] { "*.DBF" }), new __Array(new __Usual[] { "FoxPro Files" }), 1);
		oFileSpec.Show();
		oDCVHistFileNameSLE.Buffer = oFileSpec.FileName;
		oFileSpec.Destroy();
		if (!Empty(oDCVHistFileNameSLE.Buffer) && !Empty(oDCFileNameSLE.Buffer))
		{
			oCCPBStart.Enable();
		}
		return __Usual._NIL;
	}

	/// <summary>0 locks the window while a file is imported; 1 opens it for the next one (the history file only for the types that read one).</summary>
	[ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		bool lOn = args != null && args.Length >= 1 && __Usual.__InexactEquals(args[0], 1);
		bool lHist = lOn && Instr(PadR(AsString(oDCImportTypeCMB.Value), 4, " "), "GASS/NCBE/FLBE");
		Control[] aControls = { oDCImportTypeCMB, oDCFileNameSLE, oDCCountySLE, oDCCongSLE, oDCSenateSLE, oDCHouseSLE, oDCCapsCBX, oDCFastCBX, oDCDeleteOldCBX };

		foreach (Control oControl in aControls)
		{
			if (lOn)
			{
				oControl.Enable();
			}
			else
			{
				oControl.Disable();
			}
		}
		if (lHist)
		{
			oDCVHistFileNameGB.Enable();
			oDCVHistFileNameSLE.Enable();
			oCCPBVHistSelect.Enable();
		}
		else
		{
			oDCVHistFileNameGB.Disable();
			oDCVHistFileNameSLE.Disable();
			oCCPBVHistSelect.Disable();
		}
		if (lOn && !Empty(oDCFileNameSLE.Buffer))
		{
			oCCPBStart.Enable();
		}
		else
		{
			oCCPBStart.Disable();
		}
		return __Usual._NIL;
	}

	/// <summary>Closes the global tables an import writes: the ones RestoreGlobals opens again afterwards.</summary>
	protected virtual void CloseGlobals()
	{
		XUseFile[] aGlobals = { Helpers.GLOoIVMASTER, Helpers.GLOoIVPCTKSH, Helpers.GLOoIVCOUNTY, Helpers.GLOoIVROPNKSH,
			Helpers.GLOoIVVOPNKSH, Helpers.GLOoIVWOPNKSH, Helpers.GLOoIVGOPNKSH };
		foreach (XUseFile oServer in aGlobals)
		{
			if (oServer != null)
			{
				oServer.Close();
			}
		}
	}

	/// <summary>
	/// Opens the tables the importers work on: the master (FILE order; the importers set the
	/// order they match on), the mailing addresses and master support by file number, the
	/// precincts by code, the counties by code and the group list by file; and sets what the
	/// importers read from the run: the county code length, the time stamp, the log tag.
	/// </summary>
	protected virtual void OpenVoterFiles()
	{
		oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
		oIvMaster.SetOrder("FILE");
		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false, false, 7);
		oIvMastr2.SetOrder("FILE");
		oIvMasSup = new XUseFile("MASSUP", "MASSUP", false, false, 7);
		oIvMasSup.SetOrder("FILE");
		PctFile = new XUseFile("PCT", "PCT", false, false, 7);
		PctFile.SetOrder("CODE");
		oIvCounty = new XUseFile("COUNTY", "COUNTY", false, false, 7);
		oIvCounty.SetOrder("CODE");
		oIvGopnKsh = new XUseFile("GOPN", "GOPN", false, false, 7);
		oIvGopnKsh.SetOrder("FILE");
		oIvCounty.GoTop();
		nCntyLen = (int)SLen(RTrim(AsString(oIvCounty.FIELDGET(FieldSymbols._fcode))));
		if (nCntyLen == 0)
		{
			nCntyLen = oIvCounty.RecCount > 99 ? 3 : 2;
		}
		dToday = Helpers.XDateToday();
		Globals.cDATETIME = DToS(dToday) + Time24();
		cLog = RTrim(cImportType);
		lAbortPrint = false;
	}

	/// <summary>
	/// "Delete old": the voters (key "1") of the master are deleted before the file is read, so
	/// the file replaces them (a fast import then adds no duplicates).
	/// </summary>
	protected virtual void DeleteOldVoters()
	{
		HelpText.Buffer = "Deleting the old voter records";
		oIvMaster.GoTop();
		while (!(bool)oIvMaster.EoF)
		{
			if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fkey), "1"))
			{
				oIvMaster.Delete();
			}
			oIvMaster.Skip(1);
		}
		oIvMaster.Commit();
	}

	/// <summary>
	/// Under the caps option the names, addresses and cities of a record are turned from capitals
	/// into mixed case, in place (the importers pass their fields by reference).
	/// </summary>
	public virtual void LowCaseFields(ref string cPrefix, ref string cFirst, ref string cMiddle, ref string cLast, ref string cSuffix,
		ref string cAddr1, ref string cAddr2, ref string cCity, ref string cMAddr1, ref string cMAddr2, ref string cMCity)
	{
		cPrefix = Helpers.LowFld(cPrefix ?? "");
		cFirst = Helpers.LowFld(cFirst ?? "");
		cMiddle = Helpers.LowFld(cMiddle ?? "");
		cLast = Helpers.LowFld(cLast ?? "");
		// A suffix like JR or SR keeps its capital; II, III and the like stay as they are.
		if (__StringEquals(cSuffix ?? "", "JR") || __StringEquals(cSuffix ?? "", "SR"))
		{
			cSuffix = SubStr3(cSuffix, 1, 1) + Lower(SubStr2(cSuffix, 2));
		}
		cAddr1 = Helpers.LowFld(cAddr1 ?? "");
		cAddr2 = Helpers.LowFld(cAddr2 ?? "");
		cCity = Helpers.LowFld(cCity ?? "");
		cMAddr1 = Helpers.LowFld(cMAddr1 ?? "");
		cMAddr2 = Helpers.LowFld(cMAddr2 ?? "");
		cMCity = Helpers.LowFld(cMCity ?? "");
	}
}
