/*
 * A dialog that deletes one of two fixed lists of program files from the program folder and
 * reports how many were expected, found and erased. A single global flag chooses the list and also
 * sets the dialog captions and help text. PostInit must run before XPreShow, because XPreShow uses
 * the info box that PostInit creates. The Start button runs the removal.
 */
using System;
using XSharp;
using ZipCodes;

public partial class RemoveOldNewWin : XDialogWindow {
 protected XPushButton oCCPBCancel;
 protected XPushButton oCCPBStart;
 protected XFixedText oDCFxInfo;
 protected XFixedText HelpText;
 /// <summary>
 /// Assigned only in PostInit, wrapping oDCFxInfo; it stays null until PostInit has run.
 /// </summary>
 private XInfoDisplayControl oInfoBox; // declare InfoControl variable

 [XSharp.Internal.ClipperCallingConvention(new string[] { })]
 public virtual __Usual PBStart(params __Usual[] x) {
	// Hands the whole removal and report to RemoveOldWin32 and ignores its boolean result.
	this.RemoveOldWin32();
	return __Usual._NIL;
 }

 [XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
 public override __Usual PostInit(params __Usual[] x) {
	// Arguments arrive by position, so any that are missing default to NIL instead of causing an
	// index error.
	int argCount = x == null ? 0 : x.Length;
	__Usual oParent = argCount > 0 ? x[0] : __Usual._NIL;
	__Usual uExtra = argCount > 1 ? x[1] : __Usual._NIL;
	oInfoBox = new XInfoDisplayControl(this, oDCFxInfo); // instantiate InfoBar

	return __Usual._NIL;
 }

 [XSharp.Internal.ClipperCallingConvention(new string[] { })]
 public virtual __Usual RemoveOldWin32(params __Usual[] x) {
	string[] files;
	string cFile = "";
	uint nTotal, nFound, nErased, nCount;

	// The same flag sets the captions in XPreShow, so the list chosen here must stay in step with
	// the wording shown there.
	if (ZipCodes.Functions.GLOlISXSHARP) {
		files = new string[] {
			"BBRW40.DLL",
			"BSERV40.DLL",
			"CATO3CNT.DLL",
			"CATO3DAT.DLL",
			"CATO3MSK.DLL",
			"CATO3NBR.DLL",
			"CATO3SPL.DLL",
			"CATO3TIM.DLL",
			"CAVODBF.RDD",
			"DBFCDX.RDD",
			"DELIM.RDD",
			"FILPAC.CHM",
			"FILPAC.CHW",
			"VO28GUI.DLL",
			"VO28INET.DLL",
			"VO28OLE.DLL",
			"VO28ORUN.DLL",
			"VO28RDD.DLL",
			"VO28RUN.DLL",
			"VO28SQL.DLL",
			"VO28SYS.DLL",
			"VOERROR.LOG",
			"WORDLIST.DBF",
			"_DBFCDX.RDD" };
	} else { // new .NET version
		files = new string[] { "solreTor.bBrowser.dll", "solreTor.bBrowser.pdb", "solreTor.bServer.dll", "solreTor.bServer.pdb", "VoterHelpers.dll", "VoterHelpers.pdb", "FP2DFM.dll", "FP2DFM.pdb", "IxreZo.dll", "IxreZo.pdb", "AlvaFen.dll", "AlvaFen.pdb", "ImportUtilities.dll", "ImportUtilities.pdb", "SELVEVIK.pdb", "System.dll", "VOGUIClasses.dll", "VOGUIClasses.pdb", "VOInternetClasses.dll", "VOInternetClasses.pdb", "VORDDClasses.dll", "VORDDClasses.pdb", "VOSystemClasses.dll", "VOSystemClasses.pdb", "VOWin32APILibrary.dll", "VOWin32APILibrary.pdb", "Windows.Forms.dll", "Windows.Forms.pdb", "XSharp.Core.dll", "XSharp.Core.pdb", "XSharp.MacroCompiler.dll", "XSharp.MacroCompiler.pdb", "XSharp.MacroCompiler.Full.dll", "XSharp.MacroCompiler.Full.pdb", "XSharp.RT.dll", "XSharp.RT.pdb", "XSharp.Rdd.dll", "XSharp.Rdd.pdb", "XSharp.VO.dll", "XSharp.VO.pdb" };
	}
	nTotal = (uint)files.Length;
	nFound = 0;
	nErased = 0;
	// The loop index starts at one, so the file is read at nCount - 1; with 24 names, indexes 0 to
	// 23 are visited.
	for (nCount = 1; nCount <= nTotal; nCount++) {
		// The program path is joined straight onto the name, so it must already end with a folder
		// separator.
		cFile = ZipCodes.Functions.GLOcPROGPATH + files[nCount - 1];
		// A file that does not exist is skipped without being counted; only files that exist can
		// add to nErased.
		if (XSharp.Core.Functions.File(cFile)) {
			nFound++;
			if (XSharp.Core.Functions.FErase(cFile)) {
				nErased++;
			}
		}
	}

	// Each count is formatted with Str2 and then left-trimmed, so 7 shows as "7" and not " 7".
	ZipCodes.Functions.MsgBox(
		XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nTotal, 2u)) + " files expected.\r\n" +
		XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nFound, 2u)) + " files found.\r\n" +
		XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nErased, 2u)) + " files erased.",
		"FINISHED");

	// Returns true when every file found was erased, and also when no file was found at all.
	return nFound == nErased;
 }

 [XSharp.Internal.ClipperCallingConvention(new string[] { })]
 public override __Usual XPreShow(params __Usual[] x) {
	string cInfo = "";

	if (ZipCodes.Functions.GLOlISXSHARP) {
		this.Caption = "Remove Old Program Files";
		oCCPBStart.Caption = "Remove Old Program Files";
	} else {
		this.Caption = "Remove New Program Files";
		oCCPBStart.Caption = "Remove New Program Files";
	}
	cInfo = "This program removes from your " +
			ZipCodes.Functions.GLOcPROGPATH + " folder " +
			"all the program files associated with the " +
			(ZipCodes.Functions.GLOlISXSHARP ? "old Windows" : "new 'dot.net'");
	cInfo = cInfo + " Filpac version. Reverting to the " +
			(ZipCodes.Functions.GLOlISXSHARP ? "older" : "newer") +
			" version is easy so there's " +
			"no problem with running this utility.";
	HelpText.Buffer = cInfo;
	// This dereferences oInfoBox, so it fails if PostInit has not run first.
	oInfoBox.BackColor = 7;
	return true;
 }
}
