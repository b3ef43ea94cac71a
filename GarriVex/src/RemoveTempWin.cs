/*
 * Dialog that deletes the temporary files of nine file sets and shows, for each set, how many
 * files were found and how many were removed. PostInit must run first because it creates oInfoBox,
 * which the other methods use. XPreShow fills the help text with a warning built from the temp
 * path and the user number. PBStart lists each set with XTempDir and hands each list to RemTemp2.
 * RemTemp2 erases the files and writes the two counts on that set's row. If the removed total
 * falls short of the found total, PBStart warns the user.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class RemoveTempWin : XDialogWindow
{
	
	protected XPushButtonBold oCCPBCancel;
	protected XPushButtonBold oCCPBStart;
	protected XFixedText oDCFxInfo;
	protected XFixedText oDCFxHelp;
	/// <summary>
	/// Created in PostInit. XPreShow, PBStart and RemTemp2 all read it, so they need PostInit to
	/// have run.
	/// </summary>
	private XInfoDisplayControl oInfoBox;

	
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		__Array aTemLET, aTemTEM, aTemMEM, aTemSEA, aTemELLELIA, aTemNOF, aTemPAR, aTemPTF,
			aTemBRW;
		uint nFndLET, nFndTEM, nFndMEM, nFndSEA, nFndELLELIA, nFndNOF, nFndPAR, nFndPTF,
			nFndBRW;
		ushort nRemLET, nRemTEM, nRemMEM, nRemSEA, nRemELLELIA, nRemNOF, nRemPAR, nRemPTF,
			nRemBRW;
		string c2Message = "";
		uint uColor = RGB(0, 0, 128);

		// Nothing in this class enables Start again, so removal runs at most once per dialog.
		oCCPBStart.Disable();
		oDCFxHelp.Hide();
		oInfoBox.BackColor = (__Usual)7;
		oInfoBox.FcSay(1, oInfoBox.MaxCols / 2, "Removing Temporary Files", __Usual._NIL, 3, uColor, __Usual._NIL, true, false);
		oInfoBox.Show();

		// RemTemp2 reads each element's first column as the path of the file to erase.
		aTemLET = XTempDir("LET");		// Get arrays of files
		aTemTEM = XTempDir("TEM");
		aTemMEM = XTempDir("MEM");
		aTemSEA = XTempDir("SEA");
		aTemELLELIA = XTempDir("ELLELIA");
		aTemNOF = XTempDir("NOF");
		aTemPAR = XTempDir("PAR");
		aTemPTF = XTempDir("PTF");
		aTemBRW = XTempDir("BRW");

		nFndLET = ALen(aTemLET);		// Get # of files in each array
		nFndTEM = ALen(aTemTEM);
		nFndMEM = ALen(aTemMEM);
		nFndSEA = ALen(aTemSEA);
		nFndELLELIA = ALen(aTemELLELIA);
		nFndNOF = ALen(aTemNOF);
		nFndPAR = ALen(aTemPAR);
		nFndPTF = ALen(aTemPTF);
		nFndBRW = ALen(aTemBRW);

		// Headings go on row 3; the sets use rows 4 through 12 below them, and column 45 holds
		// Found and column 58 holds Removed.
		oInfoBox.FcSay(3, 10, "File Set", __Usual._NIL, 1, uColor, __Usual._NIL, true, false);
		oInfoBox.FcSay(3, 43, "Found", __Usual._NIL, 3, uColor, __Usual._NIL, true, false);
		oInfoBox.FcSay(3, 56, "Removed", __Usual._NIL, 3, uColor, __Usual._NIL, true, false);

		// RemTemp2 writes the counts for the row first, and then the set's label is written at
		// column 10.
		nRemLET = (ushort)RemTemp2(aTemLET, 4, nFndLET);				// Erase daily mail merge files
		oInfoBox.FcSay(4, 10, "Merge Temp. (LET)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);

		nRemTEM = (ushort)RemTemp2(aTemTEM, 5, nFndTEM);				// Erase temporary input files
		oInfoBox.FcSay(5, 10, "Input (TEM)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);

		nRemMEM = (ushort)RemTemp2(aTemMEM, 6, nFndMEM);				// Erase input support files
		oInfoBox.FcSay(6, 10, "Input Support (MEM)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);

		nRemSEA = (ushort)RemTemp2(aTemSEA, 7, nFndSEA);				// Erase temporary search results
		oInfoBox.FcSay(7, 10, "Search (SEA)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);

		nRemELLELIA = (ushort)RemTemp2(aTemELLELIA, 8, nFndELLELIA);				// Erase temporary donor disclosure and
		oInfoBox.FcSay(8, 10, "Disclosure (ELLELIA)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);    	// Notification of findings results

		nRemNOF = (ushort)RemTemp2(aTemNOF, 9, nFndNOF);				// Erase search support files
		oInfoBox.FcSay(9, 10, "Search Suppt. (NOF)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);

		nRemPAR = (ushort)RemTemp2(aTemPAR, 10, nFndPAR);				// Erase temporary reports and
		oInfoBox.FcSay(10, 10, "Parameters (PAR)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);    	// parameter files

		nRemPTF = (ushort)RemTemp2(aTemPTF, 11, nFndPTF);				// Erase printout files in temporary directory
		oInfoBox.FcSay(11, 10, "Printouts (*.PTF)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);

		nRemBRW = (ushort)RemTemp2(aTemBRW, 12, nFndBRW);				// Erase *.BRW files in temporary directory
		oInfoBox.FcSay(12, 10, "Browses (BRW)", __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);

		// Any file that fails to erase makes the totals differ. For example, 5 found and 4 removed
		// in one set shows this message even after RemTemp2 has already reported that file.
		if (nRemLET + nRemTEM + nRemMEM + nRemSEA + nRemELLELIA + nRemNOF + nRemPAR + nRemPTF +
			nRemBRW != nFndLET + nFndTEM + nFndMEM + nFndSEA + nFndELLELIA + nFndNOF +
			nFndPAR + nFndPTF + nFndBRW)
		{
			c2Message = "The system cannot Remove all temporary files, probably because another user has an open FILPAC session or because there is more than one FILPAC session active on your desktop.";
			c2Message += "  Make sure all other users have closed the program.  Then re-enter FILPAC and try again.";
			MsgBox(c2Message, "File Problem");
		}

		// Finished goes on row 15, centred, and RefreshData redraws the box with all the rows
		// written above.
		oInfoBox.FcSay(15, oInfoBox.MaxCols / 2, "Finished", __Usual._NIL, 3, uColor, 7, true, false);
		oInfoBox.RefreshData();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{

		oInfoBox = new XInfoDisplayControl(new __Usual((object)this), new __Usual((object)oDCFxInfo));

		return __Usual._NIL;
	}



	/// <summary>
	/// nFound, not the array's own length, is the loop bound, so the caller must pass the count of
	/// that same array.
	/// </summary>
	[ClipperCallingConvention(new string[] { "aTemArr", "nRow", "nFound" })]
	public virtual __Usual RemTemp2(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual aTemArr = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual nRow = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual nFound = nArgs >= 3 ? args[2] : __Usual._NIL;

		ushort i, nRemove = 0;
		string cFileTem = "";
		string cError = "";

		oInfoBox.FnSay(nRow, 45, nFound, "999", 2, 1, __Usual._NIL, true, false);

		// When nFound is 0 the loop does not run, and 0 is shown as removed.
		for (i = 1; (__Usual)i <= nFound; i++)					// For each file found in TEM
		{
			cFileTem = (string)((__Array)aTemArr)[i - 1, 0];
			if (!FErase(cFileTem))		   		// Erase it
			{
				// A file that fails to erase is not counted. Its error text is shown only when not
				// empty, and the loop goes on to the next file.
				cError = DosErrString(FError());
				if (!Empty(cError))
				{
					MsgBox("Couldn't erase " + cFileTem + ".  " + cError + ".", "File Problem");
				}
			}
			else
			{
				nRemove++;
			}
		}

		// Both counts use the picture 999, which allows three digits.
		oInfoBox.FnSay(nRow, 58, nRemove, "999", 2, 1, __Usual._NIL, true, false);

		return (__Usual)nRemove;
	}
		
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		string cMemo;
		// Each of the two files named in the warning is built as the temp path plus a prefix, the
		// user number and an extension. The prefixes LET and SEA match two of the sets that
		// PBStart removes.
		cMemo = "WARNING: This program Removes from your " + GLOcTEMPPATH;
		cMemo += " folder all the files that the program uses on a temporary basis during certain functions.  These files are overwritten everytime the function, such as a search";
		cMemo += " or a donor entry, is run again.  There should be no problem with deleting these files UNLESS you wish to save your default mail merge file (";
		cMemo += GLOcTEMPPATH + "LET" + GLOcUSERNO + ".WRK) or your previous search results (";
		cMemo += GLOcTEMPPATH + "SEA" + GLOcUSERNO + ".KSH), both of which";
		cMemo += " can be regenerated.";
		oDCFxHelp.Buffer = (__Usual)cMemo;
		// PBStart sets the same background again before it writes into the box.
		oInfoBox.BackColor = (__Usual)7;
		return (__Usual)true;
	}
}
