// CustomBackWin, Tools > Backup > Copy Files (MainShellWindow.LoadCustomBackup): copies the files named
// by the masks in the files field from the source folder (and its subfolders when that box is
// checked) to the destination folder, counting the files and kilobytes copied, skipped (the copy in
// the destination is already as new and as large) and remaining. No file of the program held it:
// it is written beside BackupWin from its caller and the control names of the program's symbol
// list (FOLDER1SLE, FOLDER2SLE, FILESMLE, SUBFOLDERCBX, PROGRESSBAR, FXFILESC ... FXKBYTESR).
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// Copies every file matching one or more name masks from a source folder, optionally through its
/// subfolders, into the same relative paths under a destination folder, and reports files and
/// kilobytes copied, skipped and remaining. XPreShow fills in defaults, and the Browse buttons fill
/// the two folder boxes through SelectFolder. PBStart validates the folders, builds the full list
/// with CollectFiles, then copies entry by entry, creating missing folders with MakeFolder and
/// refreshing the counters through ShowCounts after each file. The name list and the size list are
/// filled together and share one index per file.
/// </summary>
public class CustomBackWin : XDialogWindow
{
	protected XFixedText10  oDCSourceFx;
	protected XTextSLE      oDCFolder1SLE;
	protected XPushButton10 oCCPBFolder1;
	protected XFixedText10  oDCDestinationFx;
	protected XTextSLE      oDCFolder2SLE;
	protected XPushButton10 oCCPBFolder2;
	protected XFixedText10  oDCFilesToBeCopiedFx;
	protected XMultiLineEdit oDCFilesMLE;
	protected XCheckBox10   oDCSubFolderCBX;
	protected XGroupBox     oDCProgressGB;
	protected XFixedText10  oDCFilesFx;
	protected XFixedText10  oDCKBytesFx;
	protected XFixedText10  oDCCopiedFx;
	protected XFixedText10  oDCSkippedFx;
	protected XFixedText10  oDCRemainingFx;
	protected XFixedText10  oDCFxFilesC;
	protected XFixedText10  oDCFxKBytesC;
	protected XFixedText10  oDCFxFilesSkipped;
	protected XFixedText10  oDCFxKBytesSkipped;
	protected XFixedText10  oDCFxFilesR;
	protected XFixedText10  oDCFxKBytesR;
	protected XProgressBar  oDCProgressBar;
	protected XPushButton   oCCPBStart;
	protected XPushButton   oCCPBCancel;

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CustomBackWin(params __Usual[] args) : base(args)
	{
		Caption = "Copy Files";
		// Each caption comes from Label. The progress grid rows sit 24 pixels apart (260, 284,
		// 308), with file counts at x 140 and kilobytes at x 260.
		oDCSourceFx = Label(100, "SourceFx", "Source folder", 12, 12, 120);
		oDCFolder1SLE = new XTextSLE(this, 101, new Point(140, 10), new Dimension(300, 22));
		oDCFolder1SLE.HyperLabel = new HyperLabel(new __Symbol("Folder1SLE"), "Source folder");
		oCCPBFolder1 = new XPushButton10(this, 102, new Point(450, 8), new Dimension(90, 26), "Browse");
		oCCPBFolder1.HyperLabel = new HyperLabel(new __Symbol("PBFolder1"), "Browse");
		oDCDestinationFx = Label(103, "DestinationFx", "Destination folder", 12, 44, 120);
		oDCFolder2SLE = new XTextSLE(this, 104, new Point(140, 42), new Dimension(300, 22));
		oDCFolder2SLE.HyperLabel = new HyperLabel(new __Symbol("Folder2SLE"), "Destination folder");
		oCCPBFolder2 = new XPushButton10(this, 105, new Point(450, 40), new Dimension(90, 26), "Browse");
		oCCPBFolder2.HyperLabel = new HyperLabel(new __Symbol("PBFolder2"), "Browse");
		oDCFilesToBeCopiedFx = Label(106, "FilesToBeCopiedFx", "Files to be copied (one name or mask a line)", 12, 76, 428);
		oDCFilesMLE = new XMultiLineEdit(this, 107, new Point(12, 98), new Dimension(428, 80));
		oDCFilesMLE.HyperLabel = new HyperLabel(new __Symbol("FilesMLE"), "Files to be copied");
		oDCSubFolderCBX = new XCheckBox10(this, 108, new Point(12, 186), new Dimension(300, 20), "Include subfolders");
		oDCSubFolderCBX.HyperLabel = new HyperLabel(new __Symbol("SubFolderCBX"), "Include subfolders");
		oDCProgressGB = new XGroupBox(this, 109, new Point(12, 214), new Dimension(428, 130), "Progress");
		oDCProgressGB.HyperLabel = new HyperLabel(new __Symbol("ProgressGB"), "Progress");
		oDCFilesFx = Label(110, "FilesFx", "Files", 140, 236, 100);
		oDCKBytesFx = Label(111, "KBytesFx", "KBytes", 260, 236, 100);
		oDCCopiedFx = Label(112, "CopiedFx", "Copied", 24, 260, 110);
		oDCFxFilesC = Label(113, "FxFilesC", "0", 140, 260, 100);
		oDCFxKBytesC = Label(114, "FxKBytesC", "0", 260, 260, 100);
		oDCSkippedFx = Label(115, "SkippedFx", "Skipped", 24, 284, 110);
		oDCFxFilesSkipped = Label(116, "FxFilesSkipped", "0", 140, 284, 100);
		oDCFxKBytesSkipped = Label(117, "FxKBytesSkipped", "0", 260, 284, 100);
		oDCRemainingFx = Label(118, "RemainingFx", "Remaining", 24, 308, 110);
		oDCFxFilesR = Label(119, "FxFilesR", "0", 140, 308, 100);
		oDCFxKBytesR = Label(120, "FxKBytesR", "0", 260, 308, 100);
		oDCProgressBar = new XProgressBar(this, 121, new Point(12, 352), new Dimension(428, 20));
		oDCProgressBar.HyperLabel = new HyperLabel(new __Symbol("ProgressBar"), "Progress");
		oCCPBStart = new XPushButton(this, 122, new Point(450, 98), new Dimension(90, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, 123, new Point(450, 130), new Dimension(90, 26), "Close");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Close");
		Size = new Dimension(568, 420);
	}

	/// <summary>
	/// Creates a 20-pixel-high fixed text at the given place whose HyperLabel carries the same
	/// caption, so the constructor passes only id, name, caption and placement.
	/// </summary>
	private XFixedText10 Label(int nID, string cName, string cCaption, int nX, int nY, int nWidth)
	{
		var oText = new XFixedText10(this, nID, new Point(nX, nY), new Dimension(nWidth, 20), cCaption);
		oText.HyperLabel = new HyperLabel(new __Symbol(cName), cCaption);
		return oText;
	}

	/// <summary>The data folder is copied by default, all of its files, to the backup folder BackupWin keeps.</summary>
	public override __Usual XPreShow(params __Usual[] args)
	{
		// GLOcDATAPATH is also where SelectFolder starts when a box is empty.
		oDCFolder1SLE.TextValue = GLOcDATAPATH;
		// SubStr3 is 1-based, so start 61 and length 60 take characters 61 to 120 of the _fbackup
		// field of GLOoIVSETSYS, with trailing blanks trimmed.
		oDCFolder2SLE.TextValue = Core.RTrim(Core.SubStr3((string)((DataServer)GLOoIVSETSYS).FIELDGET(FieldNames._fbackup), 61, 60));
		// One mask matching every file. The box may hold several masks separated by line breaks,
		// commas or semicolons.
		oDCFilesMLE.TextValue = "*.*";
		return true;
	}

	public virtual __Usual PBFolder1(params __Usual[] args)
	{
		SelectFolder(oDCFolder1SLE, "Select Source Folder");
		return __Usual._NIL;
	}

	public virtual __Usual PBFolder2(params __Usual[] args)
	{
		SelectFolder(oDCFolder2SLE, "Select Destination Folder");
		return __Usual._NIL;
	}

	private void SelectFolder(XTextSLE oSLE, string cCaption)
	{
		// The dialog opens at the box's current text, or at the data folder when the box is empty.
		var oFolderDlg = new StandardFolderDialog(new __Usual(this), cCaption, RT.Empty(oSLE.TextValue) ? GLOcDATAPATH : oSLE.TextValue, 1);
		oFolderDlg.Show();
		// An empty FolderName leaves the box's text as it was.
		if (!RT.Empty(oFolderDlg.FolderName))
		{
			oSLE.TextValue = Core.AllTrim((string)oFolderDlg.FolderName);
		}
		oFolderDlg.Destroy();
	}

	/// <summary>
	/// Lists the files first (so the remaining counts start full), then copies them one by one;
	/// a file whose copy in the destination has the same size and is not older is skipped.
	/// </summary>
	public virtual __Usual PBStart(params __Usual[] args)
	{
		// The relative names from CollectFiles are appended to these prefixes, so an entry
		// sub\a.dbf is read from cSource + sub\a.dbf and written to cDest + sub\a.dbf.
		string cSource = XPlusBackSlash(Core.AllTrim((string)oDCFolder1SLE.TextValue));
		string cDest = XPlusBackSlash(Core.AllTrim((string)oDCFolder2SLE.TextValue));
		// Emptiness is tested on the trimmed box text, and existence on the built path through
		// FolderExists.
		if (RT.Empty(Core.AllTrim((string)oDCFolder1SLE.TextValue)) || !FolderExists(cSource))
		{
			MsgBox("Please select an existing source folder.", "Missing Source Folder");
			oDCFolder1SLE.SetFocus();
			return false;
		}
		if (RT.Empty(Core.AllTrim((string)oDCFolder2SLE.TextValue)))
		{
			MsgBox("Please specify a destination folder.", "Missing Destination Folder");
			oDCFolder2SLE.SetFocus();
			return false;
		}
		// Upper-casing makes the test case-insensitive, so c:\data\ and C:\DATA\ count as the same
		// folder.
		if (Core.Upper(cSource) == Core.Upper(cDest))
		{
			MsgBox("The destination folder must differ from the source folder.", "Copy Files");
			oDCFolder2SLE.SetFocus();
			return false;
		}

		// Empty pieces are dropped, so a.dbf, followed by a line break and *.cdx gives a.dbf and
		// *.cdx. Surrounding blanks are trimmed later in CollectFiles. An empty box gives no masks
		// and therefore no files.
		string[] aMasks = ((string)oDCFilesMLE.TextValue).Split(new[] { '\r', '\n', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
		var aFiles = new System.Collections.Generic.List<string>();
		var aSizes = new System.Collections.Generic.List<long>();
		CollectFiles(cSource, "", aMasks, oDCSubFolderCBX.Checked, aFiles, aSizes);

		// Remaining starts at the whole list and drops only after a file is copied or skipped, so
		// copied plus skipped plus remaining equals the list count throughout.
		long nFilesR = aFiles.Count, nBytesR = 0;
		foreach (long nSize in aSizes) nBytesR += nSize;
		long nFilesC = 0, nBytesC = 0, nFilesS = 0, nBytesS = 0;
		// Math.Max keeps the range at least 0 to 1 when nothing matched. In that case the loop
		// does not run and the bar stays at 0.
		oDCProgressBar.Range = new Range(0, Math.Max(1, aFiles.Count));
		oDCProgressBar.Position = 0;
		ShowCounts(nFilesC, nBytesC, nFilesS, nBytesS, nFilesR, nBytesR);
		// Start stays disabled while the loop runs and is enabled again after it, whether the loop
		// finished or stopped on a failed copy.
		oCCPBStart.Disable();
		for (int n = 0; n < aFiles.Count; n++)
		{
			string cTarget = cDest + aFiles[n];
			// RAt gives the 1-based position of the last backslash, and the text up to it is the
			// target folder. For D:\Bak\sub\a.dbf the position is 11, giving D:\Bak\sub\.
			string cFolder = Core.SubStr3(cTarget, 1, Core.RAt("\\", cTarget));
			if (!FolderExists(cFolder))
			{
				MakeFolder(cFolder);
			}
			// Directory returns one row per match, with name, size and date in columns 0, 1 and 2.
			// The target exists when exactly one row comes back.
			__Array aOld = RT.Directory(cTarget, __Usual._NIL);
			__Array aNew = RT.Directory(cSource + aFiles[n], __Usual._NIL);
			// A file is skipped only when the target exists, has the same size and carries the
			// same or a later date. Times of day are not compared, so a same-size target dated the
			// same day as the source is skipped.
			if (RT.ALen(aOld) == 1 && (int)aOld[0, 1] == (int)aNew[0, 1] && (__Date)aOld[0, 2] >= (__Date)aNew[0, 2])
			{
				nFilesS++;
				nBytesS += aSizes[n];
			}
			else if (Core.FCopy(cSource + aFiles[n], cTarget))
			{
				nFilesC++;
				nBytesC += aSizes[n];
			}
			else
			{
				// The first failed copy ends the whole run, and that file stays counted as
				// remaining.
				MsgBox("Could not copy " + cSource + aFiles[n] + " to " + cTarget + ".", "Copy Files");
				break;
			}
			nFilesR--;
			nBytesR -= aSizes[n];
			oDCProgressBar.Position = n + 1;
			ShowCounts(nFilesC, nBytesC, nFilesS, nBytesS, nFilesR, nBytesR);
			// Lets pending window messages run so the counters and the bar repaint during a long
			// copy.
			VOGUIClasses.Functions.ApplicationExec(1);
		}
		oCCPBStart.Enable();
		return true;
	}

	/// <summary>Adds the files of cFolder + cSub matching a mask (names relative to the source folder).</summary>
	private void CollectFiles(string cFolder, string cSub, string[] aMasks, bool lSubFolders, System.Collections.Generic.List<string> aFiles, System.Collections.Generic.List<long> aSizes)
	{
		foreach (string cMask in aMasks)
		{
			// cFolder stays the source root while cSub grows by one folder per recursion level,
			// for example empty, then sub\, then sub\deep\.
			__Array aDir = RT.Directory(cFolder + cSub + Core.AllTrim(cMask), __Usual._NIL);
			for (int n = 0; n < (int)RT.ALen(aDir); n++)
			{
				string cName = cSub + (string)aDir[n, 0];
				// A name matched by two masks is added once. Sizes are added only together with
				// names, which keeps both lists index-aligned.
				if (!aFiles.Contains(cName))
				{
					aFiles.Add(cName);
					aSizes.Add((int)aDir[n, 1]);
				}
			}
		}
		if (lSubFolders)
		{
			// The D attribute makes Directory include folders. The attribute column (index 4) is
			// then tested so that plain files are passed over.
			__Array aDir = RT.Directory(cFolder + cSub + "*.*", "D");
			for (int n = 0; n < (int)RT.ALen(aDir); n++)
			{
				string cName = (string)aDir[n, 0];
				// Dot and dot-dot are skipped so the walk never re-enters the same folder or
				// climbs to its parent.
				if (Core.Instr("D", (string)aDir[n, 4]) && cName != "." && cName != "..")
				{
					CollectFiles(cFolder, cSub + cName + "\\", aMasks, true, aFiles, aSizes);
				}
			}
		}
	}

	private static bool FolderExists(string cFolder)
	{
		// One trailing backslash is cut off so the folder's own name is the pattern, and C:\Data\
		// is looked up as C:\Data. The folder exists only when exactly one entry returns and that
		// entry carries D.
		__Array aDir = RT.Directory(Core.SubStr3(cFolder, 1, Core.SLen(cFolder) - (Core.SubStr3(cFolder, Core.SLen(cFolder), 1) == "\\" ? 1u : 0u)), "D");
		return RT.ALen(aDir) == 1 && Core.Instr("D", (string)aDir[0, 4]);
	}

	private static void MakeFolder(string cFolder)
	{
		string cPath = "";
		// Each prefix is built in turn and created when missing, so parents come before children:
		// D:\Bak\sub\ yields D:\, then D:\Bak\, then D:\Bak\sub\.
		foreach (string cPart in cFolder.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
		{
			cPath += cPart + "\\";
			if (!FolderExists(cPath))
			{
				Core.DirMake(cPath);
			}
		}
	}

	private void ShowCounts(long nFilesC, long nBytesC, long nFilesS, long nBytesS, long nFilesR, long nBytesR)
	{
		oDCFxFilesC.TextValue = RT.NTrim(nFilesC);
		// Adding 1023 before dividing rounds up to whole kilobytes: 0 bytes shows 0, 1 shows 1,
		// 1024 shows 1 and 1025 shows 2.
		oDCFxKBytesC.TextValue = RT.NTrim((nBytesC + 1023) / 1024);
		oDCFxFilesSkipped.TextValue = RT.NTrim(nFilesS);
		oDCFxKBytesSkipped.TextValue = RT.NTrim((nBytesS + 1023) / 1024);
		oDCFxFilesR.TextValue = RT.NTrim(nFilesR);
		oDCFxKBytesR.TextValue = RT.NTrim((nBytesR + 1023) / 1024);
	}
}
