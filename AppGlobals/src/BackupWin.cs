/*
 * A backup dialog that zips the files of the data folder into a dated archive, can copy it to a
 * second and third name and can upload it by FTP. PostInit stores the file extension and makes
 * sure the per-user INI exists. XPreShow then picks the backup folder and the weekday file name
 * from the FBACKUP field of GLOoIVSETSYS. ButtonClick and EditFocusChange keep the three name
 * fields in step with the check boxes and the folder field. PBStart runs only if XValidFields
 * passes, and it reads the folder field through AddPath and cExtension.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using XSharp;
using VO;
using ZipCodes;
using System.IO;
using static ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using CompilerServices = XSharp.Internal.CompilerServices;

public partial class BackupWin : XFTPDiag
{
	#region Protected fields
	protected XFixedText10  oDCFolderFx;
	protected XTextSLE      oDCFolderSLE;
	protected XPushButton10 oCCPBFolder;
	protected XTextSLE      oDCFileName1SLE;
	protected XPushButton10 oCCPBSelect1;
	protected XTextSLE      oDCFileName2SLE;
	protected XCheckBox10   oDCSecFileCBX;
	protected XPushButton10 oCCPBSelect2;
	protected XCheckBox10   oDCThirdFileCBX;
	protected XTextSLE      oDCFileName3SLE;
	protected XPushButton10 oCCPBSelect3;
	protected XCheckBox10   oDCUploadCBX;
	protected XTextSLE      oDCServerSLE;
	protected XTextSLE      oDCUserSLE;
	protected XTextSLE      oDCPasswordSLE;
	protected XPushButton10 oCCPBSaveSetup;
	protected XPushButton   oCCPBStart;
	protected XPushButton   oCCPBCancel;
	protected XHelpText     oDCFxInfo;
	protected XFixedText10  oDCFileNameFx;
	protected XFixedText    oDCUserFx;
	protected XFixedText    oDCPasswordFx;
	protected XFixedText    oDCServerFx;
	protected XGroupBox     oDCUploadGB;

	#endregion

	public virtual __Usual FExtension
	{
		// This sets the same field that PostInit fills from its second argument, so whichever of
		// the two runs last decides the wildcard that PBStart uses.
		set { cExtension = (string)value; }
	}

	/// <summary>
	/// cExePath is set in XPreShow and cBackPath in XPreShow or EditFocusChange. cIni is set in
	/// PostInit, and ButtonClick and SaveSetup skip or fail on FTP setup without it.
	/// </summary>
	private string cExePath, cExeProg, cBackPath, cExtension, cIni;

	/// <summary>
	/// The argument may be empty, and an empty name is returned unchanged apart from trimming.
	/// </summary>
	public virtual __Usual AddPath(params __Usual[] args)
	{
		__Usual cFileName = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		cFileName = Core.AllTrim((string)cFileName);
		if (!RT.Empty(cFileName))
		{
			cFileName = Core.SubStr2((string)cFileName, Core.RAt("\\", (string)cFileName) + 1);
			cFileName = Core.AllTrim((string)oDCFolderSLE.Buffer) + "\\" + (string)cFileName;
		}
		return RT.StrTran(cFileName, "\\\\", "\\");
	}

	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		Control oControl;
		string cPath;
		uint nPos;
		uint nDotPos;

		object oEvent = __Usual.ToObject(oControlEvent);
		oControl = oEvent == null ? null : (Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control"));
		base.ButtonClick(oControlEvent);

		// When SkipEdit is set, the base class has handled the click and no field is rewired.
		if (SkipEdit)
		{
			return __Usual._NIL;
		}

		if (oControl.NameSym == FieldNames._secfilecbx)
		{
			cPath = Core.AllTrim((string)oDCFileName1SLE.Buffer);
			if (oDCSecFileCBX.Checked == true)
			{
				oCCPBSelect2.Enable();
				oDCFileName2SLE.Enable();
				if (!RT.Empty(cPath))
				{
					if (Core.Instr("1.ZIP", Core.Upper(cPath)))
					{
						if (Core.Instr("1.zip", (string)oDCFileName1SLE.Buffer))
						{
							// The case of the "1.zip" found in the buffer decides the case of the
							// replacement, so a mixed-case name keeps its own "1.zip" or "1.ZIP"
							// spelling.
							oDCFileName2SLE.Buffer = RT.StrTran(oDCFileName1SLE.Buffer, "1.zip", "2.zip");
						}
						else if (Core.Instr("1.ZIP", (string)oDCFileName1SLE.Buffer))
						{
							oDCFileName2SLE.Buffer = RT.StrTran(oDCFileName1SLE.Buffer, "1.ZIP", "2.ZIP");
						}
					}
					else if (Core.SubStr3(cPath, Core.SLen(cPath), 1) == "1")
					{
						// For a name whose last character is "1", that digit is swapped for "2"
						// plus an extension in the name's case. For example, "D:\BK\BACK1" becomes
						// "D:\BK\BACK2.ZIP" and "D:\BK\back1" becomes "D:\BK\back2.zip".
						oDCFileName2SLE.Buffer = Core.SubStr3(cPath, 1, Core.SLen(cPath) - 1) + (cPath == Core.Upper(cPath) ? "2.ZIP" : "2.zip");
					}
					else
					{
						nDotPos = Core.RAt(".", cPath);
						// A dot that comes before the last backslash belongs to a folder, so the
						// name is treated as having no extension and the cut point moves past its
						// end.
						if (nDotPos == 0 || nDotPos < Core.RAt("\\", cPath))
						{
							nDotPos = Core.SLen(cPath) + 1;
						}
						nPos = Core.RAt("\\", cPath);
						// A base of up to 7 characters gets "2" appended, and a longer base has
						// its last character replaced, so an 8-character base stays at 8. For
						// example, "D:\BK\FP01_SUN" gives nDotPos 15 and nPos 6. Since 9 > 8, 13
						// characters are kept, giving "D:\BK\FP01_SU2.ZIP". The Max keeps at least
						// one character.
						nPos = Math.Max(1u, nDotPos - nPos <= 8 ? nDotPos - 1 : nDotPos - 2);
						oDCFileName2SLE.Buffer = Core.SubStr3(cPath, 1, nPos) + (cPath == Core.Upper(cPath) ? "2.ZIP" : "2.zip");
					}
				}
			}
			else
			{
				// While the third box is still checked, the second name is kept, because a third
				// copy is only offered together with a second.
				if (oDCThirdFileCBX.Checked == false)
				{
					oDCFileName2SLE.Buffer = Core.Space(0);
					oCCPBSelect2.Disable();
					oDCFileName2SLE.Disable();
				}
			}
		}
		else if (oControl.NameSym == FieldNames._thirdfilecbx)
		{
			cPath = Core.AllTrim((string)oDCFileName1SLE.Buffer);
			if (oDCThirdFileCBX.Checked == true)
			{

				oCCPBSelect2.Enable();
				oCCPBSelect3.Enable();
				oDCFileName2SLE.Enable();
				oDCFileName3SLE.Enable();

				// Checking the third copy also checks the second, so XValidFields will then
				// require a second name.
				oDCSecFileCBX.Checked = true;

				if (!RT.Empty(cPath))
				{
					if (Core.Instr("1.ZIP", Core.Upper(cPath)))
					{
						if (Core.Instr("1.zip", (string)oDCFileName1SLE.Buffer))
						{
							oDCFileName2SLE.Buffer = RT.StrTran(oDCFileName1SLE.Buffer, "1.zip", "2.zip");
							oDCFileName3SLE.Buffer = RT.StrTran(oDCFileName1SLE.Buffer, "1.zip", "3.zip");
						}
						else if (Core.Instr("1.ZIP", (string)oDCFileName1SLE.Buffer))
						{
							oDCFileName2SLE.Buffer = RT.StrTran(oDCFileName1SLE.Buffer, "1.ZIP", "2.ZIP");
							oDCFileName3SLE.Buffer = RT.StrTran(oDCFileName1SLE.Buffer, "1.ZIP", "3.ZIP");
						}
					}
					else if (Core.SubStr3(cPath, Core.SLen(cPath), 1) == "1")
					{
						oDCFileName2SLE.Buffer = Core.SubStr3(cPath, 1, Core.SLen(cPath) - 1) + (cPath == Core.Upper(cPath) ? "2.ZIP" : "2.zip");
						oDCFileName3SLE.Buffer = Core.SubStr3(cPath, 1, Core.SLen(cPath) - 1) + (cPath == Core.Upper(cPath) ? "3.ZIP" : "3.zip");
					}
					else
					{
						nDotPos = Core.RAt(".", cPath);
						if (nDotPos == 0 || nDotPos < Core.RAt("\\", cPath))
						{
							nDotPos = Core.SLen(cPath) + 1;
							// In this branch only, a first name with no extension also gets ".ZIP"
							// or ".zip" written back. Names 2 and 3 are still built from the name
							// as it was trimmed.
							oDCFileName1SLE.Buffer = cPath + (cPath == Core.Upper(cPath) ? ".ZIP" : ".zip");
						}
						nPos = Core.RAt("\\", cPath);
						nPos = Math.Max(1u, nDotPos - nPos <= 8 ? nDotPos - 1 : nDotPos - 2);
						oDCFileName2SLE.Buffer = Core.SubStr3(cPath, 1, nPos) + (cPath == Core.Upper(cPath) ? "2.ZIP" : "2.zip");
						oDCFileName3SLE.Buffer = Core.SubStr3(cPath, 1, nPos) + (cPath == Core.Upper(cPath) ? "3.ZIP" : "3.zip");
					}
				}
			}
			else
			{
				oDCFileName3SLE.Buffer = Core.Space(0);
				oCCPBSelect3.Disable();
				oDCFileName3SLE.Disable();

				// Unchecking the third copy re-checks the second when a second name is still
				// filled in, so that name is not left unused.
				if ((oDCSecFileCBX.Checked == false) &&
					!RT.Empty(oDCFileName2SLE.Buffer))
				{

					oDCSecFileCBX.Checked = true;

				}
			}
		}
		else if (oControl.NameSym == FieldNames._uploadcbx)
		{
			if (oDCUploadCBX.Checked == true)
			{
				oDCServerSLE.Enable();
				oDCUserSLE.Enable();
				oDCPasswordSLE.Enable();

				oDCServerFx.Enable();
				oDCUserFx.Enable();
				oDCPasswordFx.Enable();

				oCCPBSaveSetup.Enable();

				// The FTP fields are filled from the INI only when the server field is empty, so
				// typed values are not overwritten. aSetup slots 3, 0 and 1 hold the server, the
				// user and the password.
				if (RT.Empty(oDCServerSLE.Buffer) &&
					!RT.Empty(cIni))
				{
					aSetup = GetFTPSetup(cIni);

					oDCServerSLE.Buffer = aSetup[3];
					oDCUserSLE.Buffer = aSetup[0];
					oDCPasswordSLE.Buffer = aSetup[1];
				}
			}
			else
			{
				oDCServerSLE.Disable();
				oDCUserSLE.Disable();
				oDCPasswordSLE.Disable();

				oDCServerFx.Disable();
				oDCUserFx.Disable();
				oDCPasswordFx.Disable();

				oCCPBSaveSetup.Disable();
			}
		}

		return __Usual._NIL;
	}

	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		Control oControl;
		bool lGotFocus;

		object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
		oControl = oEvent == null ? null : (Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);
		// GotFocus is read only when an event was passed; otherwise lGotFocus is false and the
		// code goes down the focus-lost path.
		lGotFocus = !RT.IsNil(oEditFocusChangeEvent) && (bool)RT.IVarGet(oEvent, "GotFocus");
		if (!lGotFocus)
		{
			if (oControl.NameSym == FieldNames._foldersle)
			{
				// When focus leaves the folder field, each non-empty file name keeps only its part
				// after the last backslash and is moved into the new folder. For example,
				// "C:\OLD\FP01_SUN" with folder "D:\BK" becomes "D:\BK\FP01_SUN".
				cBackPath = XPlusBackSlash((string)oDCFolderSLE.Buffer);

				if (!RT.Empty(oDCFileName1SLE.Buffer))
				{
					oDCFileName1SLE.Buffer = cBackPath + Core.SubStr2((string)oDCFileName1SLE.Buffer, Core.RAt("\\", (string)oDCFileName1SLE.Buffer) + 1);
				}

				if (!RT.Empty(oDCFileName2SLE.Buffer))
				{
					oDCFileName2SLE.Buffer = cBackPath + Core.SubStr2((string)oDCFileName2SLE.Buffer, Core.RAt("\\", (string)oDCFileName2SLE.Buffer) + 1);
				}

				if (!RT.Empty(oDCFileName3SLE.Buffer))
				{
					oDCFileName3SLE.Buffer = cBackPath + Core.SubStr2((string)oDCFileName3SLE.Buffer, Core.RAt("\\", (string)oDCFileName3SLE.Buffer) + 1);
				}
			}
		}
		return __Usual._NIL;
	}

	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// Only 1 enables the controls, following the check boxes; any other value, including NIL,
		// disables the whole set while a backup runs.
		if (nParAct == 1)
		{
			oCCPBStart.Enable();
			oCCPBSelect1.Enable();
			oDCFileName1SLE.Enable();
			oDCFileNameFx.Enable();
			// The folder button is only disabled here, never enabled, and oCCPBSaveSetup is left
			// as ButtonClick set it.
			if (Core.Upper(GLOcDATAPATH) == "C:\\FILPAC")
			{
				oCCPBFolder.Disable();
			}

			if (oDCSecFileCBX.Checked == true)
			{
				oCCPBSelect2.Enable();
				oDCFileName2SLE.Enable();
			}
			else
			{
				oCCPBSelect2.Disable();
				oDCFileName2SLE.Disable();
			}

			if (oDCThirdFileCBX.Checked == true)
			{
				oCCPBSelect3.Enable();
				oDCFileName3SLE.Enable();
			}
			else
			{
				oCCPBSelect3.Disable();
				oDCFileName3SLE.Disable();
			}

			if (oDCUploadCBX.Checked == true)
			{
				oDCServerSLE.Enable();
				oDCUserSLE.Enable();
				oDCPasswordSLE.Enable();
				oDCServerFx.Enable();
				oDCUserFx.Enable();
				oDCPasswordFx.Enable();
			}
			else
			{
				oDCServerSLE.Disable();
				oDCUserSLE.Disable();
				oDCPasswordSLE.Disable();
				oDCServerFx.Disable();
				oDCUserFx.Disable();
				oDCPasswordFx.Disable();
			}
		}
		else
		{
			oCCPBStart.Disable();
			oCCPBSelect1.Disable();
			oCCPBSelect2.Disable();
			oCCPBSelect3.Disable();
			oDCFileName1SLE.Disable();
			oDCFileName2SLE.Disable();
			oDCFileName3SLE.Disable();
			oDCServerSLE.Disable();
			oDCUserSLE.Disable();
			oDCPasswordSLE.Disable();
			oDCFileNameFx.Disable();
			oDCServerFx.Disable();
			oDCUserFx.Disable();
			oDCPasswordFx.Disable();
		}
		return __Usual._NIL;
	}

	public virtual __Usual PBFolder(params __Usual[] args)
	{
		StandardFolderDialog oFolderDlg;
		string cFolderName;
		uint nPos;

		cFolderName = "";
		// The dialog starts in cBackPath, or in the data path when that is empty.
		oFolderDlg = new StandardFolderDialog(new __Usual(this), "Select Backup Folder", RT.Empty(cBackPath) ? GLOcDATAPATH : cBackPath, 1);
		oFolderDlg.Show();
		cFolderName = Core.AllTrim((string)oFolderDlg.FolderName);
		// An empty folder name means the dialog was cancelled, so the fields are left unchanged.
		if (RT.Empty(cFolderName))
		{
			oFolderDlg.Destroy();
			return __Usual._NIL;
		}
		// The field gets the name without a forced trailing backslash, while the file names below
		// use the form with one. cBackPath is not changed here, so PBSelect still opens in the
		// folder that XPreShow or EditFocusChange last set.
		oDCFolderSLE.Buffer = cFolderName;
		if (Core.SubStr3(cFolderName, Core.SLen(cFolderName), 1) != "\\")
		{
			cFolderName += "\\";
		}
		nPos = Core.RAt("\\", (string)oDCFileName1SLE.Buffer);
		// Only names that contain a backslash are moved into the new folder; a bare file name
		// stays as typed.
		if (nPos != 0)
		{
			oDCFileName1SLE.Buffer = cFolderName + Core.SubStr2((string)oDCFileName1SLE.Buffer, nPos + 1);
		}
		nPos = Core.RAt("\\", (string)oDCFileName2SLE.Buffer);
		if (nPos != 0)
		{
			oDCFileName2SLE.Buffer = cFolderName + Core.SubStr2((string)oDCFileName2SLE.Buffer, nPos + 1);
		}
		nPos = Core.RAt("\\", (string)oDCFileName3SLE.Buffer);
		if (nPos != 0)
		{
			oDCFileName3SLE.Buffer = cFolderName + Core.SubStr2((string)oDCFileName3SLE.Buffer, nPos + 1);
		}
		oFolderDlg.Destroy();
		return __Usual._NIL;
	}

	/// <summary>
	/// The Start button: 7-Zip (cExePath) packs the data files (cExtension) of the data folder
	/// into the first backup file, which the second and third names get copies of; with Upload
	/// checked the file is sent to the FTP server. The shell is told of the success.
	/// </summary>
	public virtual unsafe __Usual PBStart(params __Usual[] args)
	{
		_WINSTARTUPINFO oStartUpInfo;
		_WINPROCESS_INFORMATION oProcessInformation;
		List<IntPtr> aPointers = new List<IntPtr>();
		string cFile, cCommand;

		if (!(bool)XValidFields())
		{
			return false;
		}
		// The archive goes into the folder field's directory, whatever folder the first name field
		// shows. ".ZIP" is added only when the last path segment has no dot.
		cFile = (string)AddPath(oDCFileName1SLE.Buffer);
		if (!Core.Instr(".", Core.SubStr2(cFile, Core.RAt("\\", cFile) + 1)))
		{
			cFile += ".ZIP";
		}
		// 7-Zip's "a" adds to an archive that is there, so an old backup of the name goes first.
		if (Core.File(cFile))
		{
			Core.FErase(cFile);
		}
		// The controls stay disabled while the process runs, and each later exit path enables them
		// again.
		EnableDisableControls(0);
		oDCFxInfo.Buffer = "Compressing the data files into " + cFile;
		try
		{
			oStartUpInfo = default(_WINSTARTUPINFO);
			oProcessInformation = default(_WINPROCESS_INFORMATION);
			// The child process is started with this process's own startup settings.
			VOWin32APILibrary.Functions.GetStartupInfo(&oStartUpInfo);
			// The source wildcard is GLOcDATAPATH + "*" + cExtension, so it relies on GLOcDATAPATH
			// ending in a backslash, as the other paths built from it in this class do. The -y
			// switch answers prompts with yes, and -tzip forces the zip format.
			cCommand = "\"" + cExePath + "\" a \"" + cFile + "\" \"" + GLOcDATAPATH + "*" + cExtension + "\" -y -tzip";
			if (!VOWin32APILibrary.Functions.CreateProcess(IntPtr.Zero, new __Psz(CompilerServices.String2Psz(cCommand, aPointers)), null, null, false, 0x08000000u, null, IntPtr.Zero, &oStartUpInfo, &oProcessInformation))
			{
				MsgBox("File Compression failed.  (" + cExePath + ")", "Backup");
				EnableDisableControls(1);
				return false;
			}
			// The call blocks until the compression process ends; its exit code is not read.
			VOWin32APILibrary.Functions.WaitForSingleObject(oProcessInformation.hProcess, 0xFFFFFFFFu);
		}
		finally
		{
			// This frees the native strings made by String2Psz, including when CreateProcess fails
			// and the method returns early.
			CompilerServices.String2PszRelease(aPointers);
		}
		// Success is judged only by whether the archive file now exists.
		if (!Core.File(cFile))
		{
			MsgBox("The backup file " + cFile + " was not made.", "Backup");
			EnableDisableControls(1);
			return false;
		}
		if (oDCSecFileCBX.Checked == true)
		{
			Core.FCopy(cFile, (string)AddPath(oDCFileName2SLE.Buffer));
		}
		// The third copy also needs a non-empty name, because XValidFields checks only the first
		// and second names.
		if (oDCThirdFileCBX.Checked == true && !RT.Empty(oDCFileName3SLE.Buffer))
		{
			Core.FCopy(cFile, (string)AddPath(oDCFileName3SLE.Buffer));
		}
		// Only the first archive is uploaded. When FtpConnect returns false, the upload is skipped
		// and the backup still counts as made.
		if (oDCUploadCBX.Checked == true && (bool)FtpConnect(oDCServerSLE.TextValue, "", oDCUserSLE.TextValue, oDCPasswordSLE.TextValue, false, oDCFxInfo))
		{
			FtpSendFile(cFile, oDCFxInfo, __Usual._NIL, false);
			FTPDisconnect();
		}
		// This reports success to the parent window; XPreShow set it to false before the dialog
		// was shown.
		RT.IVarPut(oParentWD, "Success", true);
		oDCFxInfo.Buffer = "Finished";
		MsgBox("The backup " + cFile + " was made.", "Backup");
		EnableDisableControls(1);
		return true;
	}

	/// <summary>
	/// The argument is the name field to fill. The dialog opens in cBackPath, and a cancelled
	/// dialog leaves the field unchanged.
	/// </summary>
	public virtual __Usual PBSelect(params __Usual[] args)
	{
		__Usual oFileSLE = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		OpenDialog oFileDlg;

		oFileDlg = new OpenDialog(new __Usual(this), cBackPath + "*.ZIP");

		oFileDlg.Show();
		if (!RT.Empty(oFileDlg.FileName))
		{
			RT.IVarPut(__Usual.ToObject(oFileSLE), "Buffer", oFileDlg.FileName);
		}
		oFileDlg.Destroy();
		return __Usual._NIL;
	}

	/// <summary>
	/// PBSelect1, PBSelect2 and PBSelect3 differ only in which name field PBSelect fills.
	/// </summary>
	public virtual __Usual PBSelect1(params __Usual[] args)
	{
		this.PBSelect(new __Usual(this.oDCFileName1SLE));
		return __Usual._NIL;
	}

	public virtual __Usual PBSelect2(params __Usual[] args)
	{
		this.PBSelect(new __Usual(this.oDCFileName2SLE));
		return __Usual._NIL;
	}

	public virtual __Usual PBSelect3(params __Usual[] args)
	{
		this.PBSelect(new __Usual(this.oDCFileName3SLE));
		return __Usual._NIL;
	}

	public override __Usual PostInit(params __Usual[] args)
	{
		// The extension comes from the second argument, and the first argument is ignored here.
		__Usual uExtra = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

		cExtension = (string)uExtra;
		oDCFolderSLE.ParentFx = new __Usual(oDCFxInfo);
		oDCFileName1SLE.ParentFx = new __Usual(oDCFxInfo);
		oDCFileName2SLE.ParentFx = new __Usual(oDCFxInfo);
		oDCFileName3SLE.ParentFx = new __Usual(oDCFxInfo);

		oDCFileName1SLE.ParentMs = oDCFileName1SLE.ToolTipText +
								   "If you're on a network, it should " +
								   "be a drive other than " + Core.CurDrive() + ".  This " +
								   "helps to ensure data surival in the case of a disk crash.";

		// The INI is created with an "[FTP]" section when it is missing, so cIni always names an
		// existing file for GetFTPSetup and SetFTPSetup.
		cIni = Core.GetEnv("USERPROFILE") + "\\FPUSER.INI";
		if (!Core.File(cIni))
		{
			Core.MemoWrit(cIni, "[FTP]");
		}
		return __Usual._NIL;
	}

	public virtual __Usual SaveSetup(params __Usual[] args)
	{
		// Only slots 0, 1 and 3 are written, so aSetup[2] keeps whatever it held before it is
		// saved.
		aSetup[0] = oDCUserSLE.TextValue;
		aSetup[1] = oDCPasswordSLE.TextValue;
		aSetup[3] = oDCServerSLE.TextValue;

		SetFTPSetup(cIni, aSetup);
		return new __Usual(this);
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		uint nDoW;
		string cFileName;
		string cDoW = "";
		int nResult;
		List<IntPtr> aPointers = new List<IntPtr>();

		try
		{
			RT.IVarPut(oParentWD, "Success", false);

			cExePath = GLOcPROGPATH + "7Z.EXE";

			// Characters 61 to 120 of FBACKUP hold the stored backup folder.
			cBackPath = Core.RTrim(Core.SubStr3((string)((DataServer)GLOoIVSETSYS).FIELDGET(FieldNames._fbackup), 61, 60));

			// DirChange returns 0 on success, so it doubles as a test that the folder exists. The
			// fallbacks are tried in order: the stored folder, FPBACKUP under the data path's
			// drive root (for "D:\DATA\", that is "D:\FPBACKUP\"), BACKUP under the data path,
			// C:\FPBACKUP, and finally GLOcTRANPATH.
			nResult = RT.DirChange(new __Psz(CompilerServices.String2Psz(cBackPath, aPointers)));
			if (nResult != 0)
			{
				cBackPath = Core.Space(0);
				nResult = RT.DirChange(new __Psz(CompilerServices.String2Psz(Core.SubStr3(GLOcDATAPATH, 1, 3) + "FPBACKUP\\", aPointers)));
				if (nResult == 0)
				{
					cBackPath = Core.SubStr3(GLOcDATAPATH, 1, 3) + "FPBACKUP\\";
				}
			}
			if (nResult != 0)
			{
				nResult = RT.DirChange(new __Psz(CompilerServices.String2Psz(GLOcDATAPATH + "BACKUP\\", aPointers)));
				if (nResult == 0)
				{
					cBackPath = GLOcDATAPATH + "BACKUP\\";
				}
			}
			if (nResult != 0)
			{
				nResult = RT.DirChange(new __Psz(CompilerServices.String2Psz("C:\\FPBACKUP\\", aPointers)));
				if (nResult == 0)
				{
					cBackPath = "C:\\FPBACKUP\\";
				}
			}
			if (nResult != 0)
			{
				cBackPath = GLOcTRANPATH;
			}

			if (!RT.Empty(cBackPath))
			{
				cBackPath = XPlusBackSlash(cBackPath);
			}

			if (RT.Empty(Core.SubStr3((string)((DataServer)GLOoIVSETSYS).FIELDGET(FieldNames._fbackup), 61, 60)))
			{
				// The stored folder is written only once, when its slot is empty. The record is
				// rebuilt from characters 1 to 60, the new path padded to 60 characters, and
				// everything from character 121 on, all inside the lock and commit.
				GLOoIVSETSYS.RecLock();
				((DataServer)GLOoIVSETSYS).FIELDPUT(FieldNames._fbackup, Core.SubStr3((string)((DataServer)GLOoIVSETSYS).FIELDGET(FieldNames._fbackup), 1, 60) + RT.PadR(cBackPath, 60, " ") + Core.SubStr2((string)((DataServer)GLOoIVSETSYS).FIELDGET(FieldNames._fbackup), 121));
				GLOoIVSETSYS.RecUnLockCommit();
			}

			// The DirChange probes above changed the current directory, so it is set back to the
			// data path.
			RT.DirChange(new __Psz(CompilerServices.String2Psz(GLOcDATAPATH, aPointers)));

			// Create the backup file name.
			nDoW = RT.DoW(RT.Today()) - 1;
			// DoW gives 1 for Sunday through 7 for Saturday, and each weekday owns an 8-character
			// name slot from character 121. For example, on a Wednesday DoW is 4, nDoW is 3, and
			// the slot is characters 145 to 152.
			cFileName = Core.RTrim(Core.SubStr3((string)((DataServer)GLOoIVSETSYS).FIELDGET(FieldNames._fbackup), 121 + (8 * nDoW), 8));
			if (RT.Empty(cFileName))
			{
				nDoW++;
				switch (nDoW)
				{
					case 1:
						cDoW = "SUN";
						break;
					case 2:
						cDoW = "MON";
						break;
					case 3:
						cDoW = "TUE";
						break;
					case 4:
						cDoW = "WED";
						break;
					case 5:
						cDoW = "THU";
						break;
					case 6:
						cDoW = "FRI";
						break;
					case 7:
						cDoW = "SAT";
						break;
				}
				// With an empty slot, the name is built from the 1-based weekday. For example, a
				// Wednesday gives "FP04_WED", and PBStart later adds ".ZIP".
				cFileName = "FP0" + RT.NTrim(nDoW) + "_" + cDoW;
			}

			EnableDisableControls(1);
			oDCFolderSLE.Buffer = cBackPath;
			oDCFileName1SLE.Buffer = cBackPath + cFileName;

			oDCFileName1SLE.SetFocus();
			return true;
		}
		finally
		{
			CompilerServices.String2PszRelease(aPointers);
		}
	}

	public virtual __Usual XValidFields(params __Usual[] args)
	{
		// The fields are checked in order, and focus moves to the first missing one: folder, then
		// first name, then the second name only when its box is checked.
		if (RT.Empty(oDCFolderSLE.Buffer))
		{
			MsgBox("Please specify or create a backup folder.", "Missing Backup Folder Name");
			oDCFolderSLE.SetFocus();
			return false;
		}
		else
		{
			if (RT.Empty(oDCFileName1SLE.Buffer))
			{
				MsgBox("Please enter a backup file name.", "Missing Backup File Name");
				oDCFileName1SLE.SetFocus();
				return false;
			}
			else if ((oDCSecFileCBX.Checked == true) &&
				RT.Empty(oDCFileName2SLE.Buffer))
			{
				MsgBox("Please enter the second backup file name.", "Missing Backup File Name");
				oDCFileName2SLE.SetFocus();
				return false;
			}
		}
		return true;
	}
}
