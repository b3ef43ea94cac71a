/*
 * Handles the FileSearch window's saved searches, its setup on show, its shutdown and its result
 * counters. XPreShow opens the RPT file into oIvRptKsh, and SaveSearch later writes each tab
 * page's criteria into its current record, split across fixed fields. XWindowAxit closes every
 * data server the window may have opened. CounterInit clears all counters and recounts them from
 * the search results, and the one-letter Found/Check methods each add to one counter and echo its
 * new value into a matching display control.
 */
using XSharp;
using System.Linq;
using VO;
using System.Windows.Forms;

public partial class FileSearch : XDataWindow
{
	/// <summary>
	/// Every tab is validated first, but only sections whose nS* flag is exactly 1 have their
	/// parameters saved. Other sections stay empty strings and are still written, so a saved record
	/// never keeps criteria from an earlier save.
	/// </summary>
	public virtual __Usual SaveSearch(params __Usual[] x)
	{
		string cGroup = "";

		string cMaster1 = "";
		string cMaster2 = "";
		string cMaster3 = "";
		string cMaster4 = "";

		string cDonor1 = "";
		string cDonor2 = "";

		string cExp1 = "";
		string cExp2 = "";

		string cWorker = "";
		string cContact = "";
		string cList = "";
		string cSearch = "";

		string cOutput = "";

		string cBuffer = "";
		int nCtr = 0;

		// Space(0) is an empty string, so each section again starts empty before the flags are
		// checked.
		cMaster1 = XSharp.Core.Functions.Space(0); cMaster2 = XSharp.Core.Functions.Space(0); cMaster3 = XSharp.Core.Functions.Space(0); cMaster4 = XSharp.Core.Functions.Space(0);
		cGroup = XSharp.Core.Functions.Space(0); cDonor1 = XSharp.Core.Functions.Space(0); cDonor2 = XSharp.Core.Functions.Space(0); cExp1 = XSharp.Core.Functions.Space(0); cExp2 = XSharp.Core.Functions.Space(0);
		cWorker = XSharp.Core.Functions.Space(0); cContact = XSharp.Core.Functions.Space(0); cList = XSharp.Core.Functions.Space(0); cSearch = XSharp.Core.Functions.Space(0); cOutput = XSharp.Core.Functions.Space(0);

		//VALIDATE EVERYTHING
		oTPTABMAIN1.XValidFields();
		oTPTABMAIN2.XValidFields();
		oTPTABMAIN3.XValidFields();
		oTPTABMAIN4.XValidFields();

		oTPTABGROUP.XValidFields();

		oTPTABCONT1.XValidFields();
		oTPTABCONT2.XValidFields();

		oTPTABEXP1.XValidFields();
		oTPTABEXP2.XValidFields();

		oTPTABLIST.XValidFields();

		oTPTABVOTER.XValidFields();

		oTPTABWORK.XValidFields();
		oTPTABSEARCH.XValidFields();


		// Each flag gates a fixed set of tabs: master uses four tabs, donor and expense use two
		// each, and the rest use one.
		if (nSMaster == 1)
		{
			cMaster1 = oTPTABMAIN1.SaveParams();
			cMaster2 = oTPTABMAIN2.SaveParams();
			cMaster3 = oTPTABMAIN3.SaveParams();
			cMaster4 = oTPTABMAIN4.SaveParams();
		}
		if (nSGroup == 1)
		{
			cGroup = oTPTABGROUP.SaveParams();
		}
		if (nSDonor == 1)
		{
			cDonor1 = oTPTABCONT1.SaveParams();
			cDonor2 = oTPTABCONT2.SaveParams();
		}
		if (nSExp == 1)
		{
			cExp1 = oTPTABEXP1.SaveParams();
			cExp2 = oTPTABEXP2.SaveParams();
		}
		if (nSWorker == 1)
		{
			cWorker = oTPTABWORK.SaveParams();
		}
		if (nSContact == 1)
		{
			cContact = oTPTABVOTER.SaveParams();
		}
		if (nSList == 1)
		{
			cList = oTPTABLIST.SaveParams();
		}

		// Search and output parameters are saved whatever the section flags are.
		cSearch = oTPTABSEARCH.SaveParams();
		cOutput = oTPTABOUTPUT.SaveParams();

		oIvRptKsh.FIELDPUT(FormFieldSymbols._fmain1, cMaster1);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._fmain2, cMaster2);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._fmain3, cMaster3);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._fmain4, cMaster4);

		// With no group criteria the FGROUP fields are written as empty strings, so the saved
		// record keeps no group text from an earlier save.
		if (!XSharp.RT.Functions.Empty(cGroup))
		{
			// The check uses the trimmed length, but the message shows the untrimmed length. The
			// save still goes ahead, and only 960 characters (four fields of 240) can be stored,
			// so anything past that is dropped.
			if (XSharp.Core.Functions.SLen(XSharp.Core.Functions.AllTrim(cGroup)) > 960)
			{
				cBuffer = "The system cannot store your entire search in the Group-All Codes section." + "\r\n" + "\r\n" +
				"That" + "'" + "s because the system is designed for handling large numbers of codes by assigning them to Groups.  " +
				"In that case you" + "'" + "d need to select only a few group codes rather than dozens of individual codes." + "\r\n" + "\r\n" +
				"Nevertheless, if you don" + "'" + "t feel that assigning these codes to a group will work for you, " +
				"call tech support and see if there" + "'" + "s a solution.  When you call, give them the following number: " + XSharp.RT.Functions.Str2(XSharp.Core.Functions.SLen(cGroup), 4);
				ZipCodes.Functions.MsgBox(cBuffer, "Unusually large search");
			}
			cBuffer = cGroup;

			// The group text is cut into 240-character chunks written to FGROUP1 through FGROUP4.
			// For example, 500 characters give FGROUP1 characters 1–240, FGROUP2 characters
			// 241–480 and FGROUP3 the last 20. FGROUP4 gets an empty string because cGroup was
			// emptied on the third pass.
			for (nCtr = 1; nCtr <= 4; nCtr++)
			{
				// A remainder of exactly 240 characters or fewer is written whole and leaves
				// cGroup empty for the passes after it.
				if (XSharp.Core.Functions.SLen(cGroup) < 241)
				{
					cBuffer = cGroup;
					cGroup = XSharp.Core.Functions.Space(0);
				}
				else
				{
					cBuffer = XSharp.Core.Functions.SubStr3(cGroup, 1, 240);
					cGroup = XSharp.Core.Functions.SubStr2(cGroup, 241);
				}

				// Str2 with width 1 gives the single digit, so the field is looked up by the name
				// FGROUP1 to FGROUP4.
				__Symbol cFld = XSharp.RT.Functions.String2Symbol("FGROUP" + XSharp.RT.Functions.Str2(nCtr, 1));
				oIvRptKsh.FIELDPUT(cFld, cBuffer);
			}

		}
		else
		{
			// With no group criteria, all four group fields are blanked.
			for (nCtr = 1; nCtr <= 4; nCtr++)
			{
				oIvRptKsh.FIELDPUT(XSharp.RT.Functions.String2Symbol("FGROUP" + XSharp.RT.Functions.Str2(nCtr, 1)), XSharp.Core.Functions.Space(0));
			}
		}

		oIvRptKsh.FIELDPUT(FormFieldSymbols._fcont1, cDonor1);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._fcont2, cDonor2);

		oIvRptKsh.FIELDPUT(FormFieldSymbols._fexp1, cExp1);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._fexp2, cExp2);

		oIvRptKsh.FIELDPUT(FormFieldSymbols._fwork, cWorker);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._fvoter, cContact);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._flist, cList);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._fsearch, cSearch);
		oIvRptKsh.FIELDPUT(FormFieldSymbols._foutput, cOutput);
		// This commits the fields set above to the current RPT record and releases its lock.
		oIvRptKsh.RecUnLockCommit();

		return __Usual._NIL;
	}

	/// <summary>
	/// Reads three 10-character slices of the system record's preclnt field: characters 41–50,
	/// 51–60 and 61–70. The third slice is parsed as a date into the global election date before
	/// the checkbox logic below compares against it.
	/// </summary>
	public override __Usual XPreShow(params __Usual[] x)
	{
		const int pointerArrow = 6;

		cAbsReturn = XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpreclnt), 41, 10);
		cEarlyVote = XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpreclnt), 51, 10);
		ZipCodes.Functions.GLOdELECTDATE = XSharp.RT.Functions.SToD(XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpreclnt), 61, 10));

		// When both slices are blank, the absentee/early checkbox is unchecked and disabled.
		if (XSharp.RT.Functions.Empty(cAbsReturn + cEarlyVote))
		{
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oTPTABSEARCH.AbsEarlyCBX), "Checked", false);
			XSharp.RT.Functions.Send(oTPTABSEARCH.AbsEarlyCBX, "Disable");
		}

		//If any absentee data exists, and today's date is less than or equal to the 
		//election date...

		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe1), 1, 5))
			&& XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe1), 1, 5), ZipCodes.Functions.GLOcELECTCODE)
			&& ZipCodes.Functions.XDateToday() <= ZipCodes.Functions.GLOdELECTDATE)
		{
			// The checkbox is turned on only when all three conditions hold. The first five
			// characters of dfe1 must be non-blank and match the global election code, and today
			// must fall on or before the election date read above.
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oTPTABSEARCH.AbsEarlyCBX), "Checked", true);
		}


		// oIvRptKsh is the server that SaveSearch writes to and that XWindowAxit closes. It is
		// also handed to the saved-report field through its IvServer property, so that field works
		// over the RPT file in DESC order.
		oIvRptKsh = new XUseFile("RPT", "RPT", true, false, 7);
		oIvRptKsh.SetOrder("DESC");
		XSharp.RT.Functions.IVarPut(__Usual.ToObject(oTPTABSEARCH.SavedReportSLE), "IvServer", new __Usual(oIvRptKsh));

		// The controls are put into state 1, and the parent window's pointer is set to the arrow
		// pointer.
		EnableDisableControls(1);
		XSharp.RT.Functions.IVarPut(oParentWD, "Pointer", new __Usual(new Pointer(pointerArrow)));
		return true;
	}

	/// <summary>
	/// Each server is closed only if it was created, so a window that never opened some of them can
	/// still exit.
	/// </summary>
	public override __Usual XWindowAxit(params __Usual[] x)
	{

		if (oIvMaster != null) { oIvMaster.Close(); } if (oIvMastr2 != null) { oIvMastr2.Close(); }
		if (oIvMasSup != null) { oIvMasSup.Close(); } if (oIvComKsh != null) { oIvComKsh.Close(); }
		if (oIvLogHis != null) { oIvLogHis.Close(); } if (oIvRopnKsh != null) { oIvRopnKsh.Close(); }
		if (ExpenseServer != null) { ExpenseServer.Close(); } if (oIvWopnKsh != null) { oIvWopnKsh.Close(); }
		if (VoterServer != null) { VoterServer.Close(); } if (DataFile != null) { DataFile.Close(); }
		if (oIvIopnKsh != null) { oIvIopnKsh.Close(); } if (oIvLinkKsh != null) { oIvLinkKsh.Close(); }
		if (oIvRptKsh != null) { oIvRptKsh.Close(); } if (oIvGroup != null) { oIvGroup.Close(); }
		if (oIvNoteKsh != null) { oIvNoteKsh.Close(); } if (oIvSeaxxx != null) { oIvSeaxxx.Close(); }
		if (oIvNofxxx != null) { oIvNofxxx.Close(); } if (uspsFile != null) { uspsFile.Close(); }
		if (oIvParxxx != null) { oIvParxxx.Close(); } if (oIvPctKsh != null) { oIvPctKsh.Close(); }
		if (browseFile != null) { browseFile.Close(); }

		return __Usual._NIL;
	}

	/// <summary>
	/// Adds nValue to the running C-check total and shows the result at width 7. For example, a
	/// total of 5 after CCheck(3) displays 8.
	/// </summary>
	public virtual __Usual CCheck(int nValue)
	{
		nCCheck += nValue;
		oDCFxCCheck.CurrentText = XSharp.RT.Functions.Str2(nCCheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Shares nCFound with CounterInit, so a call after it continues from the recounted value.
	/// </summary>
	public virtual __Usual CFound(int nValue)
	{
		nCFound += nValue;
		oDCFxCFound.CurrentText = XSharp.RT.Functions.Str2(nCFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Resets every Found/Check counter and the section flags, then sets the overall found count
	/// nSCounter. The count comes from a different source depending on the output mode in cOutPut.
	/// </summary>
	public virtual __Usual CounterInit(params __Usual[] x)
	{

		string cGLOtgltm = "";
		string cTransVar = "";

		nIFound = 0; nMFound = 0; nPFound = 0; nCFound = 0; nEFound = 0;
		nWFound = 0; nVFound = 0; nGFound = 0; nFFound = 0;
		nICheck = 0; nMCheck = 0; nPCheck = 0; nCCheck = 0; nECheck = 0;
		nWCheck = 0; nVCheck = 0; nGCheck = 0; nFCheck = 0;

		nSMaster = 0; nSExp = 0; nSDonor = 0; nSWorker = 0; nSContact = 0;
		nSList = 0; nSearches = 0; nSDeleted = 0;

		// If the output mode contains MS, the count is the last record number of the global
		// letter-work file.
		if (XSharp.Core.Functions.Instr(cOutPut, "MS"))
		{

			nSCounter = ZipCodes.Functions.GLOoIVLETWRK.LastRec;

		}
		else if (XSharp.RT.Functions.__StringEquals(cOutPut, "Z"))
		{
			nSCounter = uspsFile.LastRec;
		}
		else
		{
			nSCounter = 0;
			// Otherwise, each record of oIvSeaxxx is walked and counted once in nSCounter. The
			// progress bar is sized to the record count, advanced once per record, and reset to 1
			// afterwards.
			if (oIvSeaxxx.RecCount > 0)
			{
				oDCPrintBar.InitShow(oIvSeaxxx.RecCount);
				oIvSeaxxx.GoTop();
				while (!oIvSeaxxx.EoF)
				{
					// DoEvents lets the window repaint and respond while a long result set is
					// walked.
					XSharp.RT.Functions.DoEvents();
					cGLOtgltm = XSharp.Core.Functions.SubStr3(oIvSeaxxx.FIELDGET(FormFieldSymbols._stype), 1, 1);
					// The key looked up in oIvMaster for the record's sano field decides the first
					// tally: 1 counts as I, 4 as M and 2 as P. Any other value counts in none of
					// these three.
					cTransVar = ZipCodes.Functions.XGetKey(oIvSeaxxx.FIELDGET(FormFieldSymbols._sano), oIvMaster);
					if (XSharp.RT.Functions.__StringEquals(cTransVar, "1"))
					{
						nIFound += 1;
					}
					else if (XSharp.RT.Functions.__StringEquals(cTransVar, "4"))
					{
						nMFound += 1;
					}
					else if (XSharp.RT.Functions.__StringEquals(cTransVar, "2"))
					{
						nPFound += 1;
					}

					// The first character of the stype field gives a separate tally: C, E, W, V or
					// G. A record can therefore be counted once in each of the two groups.
					if (XSharp.RT.Functions.__StringEquals(cGLOtgltm, "C"))
					{
						nCFound += 1;
					}
					else if (XSharp.RT.Functions.__StringEquals(cGLOtgltm, "E"))
					{
						nEFound += 1;
					}
					else if (XSharp.RT.Functions.__StringEquals(cGLOtgltm, "W"))
					{
						nWFound += 1;
					}
					else if (XSharp.RT.Functions.__StringEquals(cGLOtgltm, "V"))
					{
						nVFound += 1;
					}
					else if (XSharp.RT.Functions.__StringEquals(cGLOtgltm, "G"))
					{
						nGFound += 1;
					}

					nSCounter += 1;

					oIvSeaxxx.Skip(1);
					oDCPrintBar.Advance(1);

				}
				oDCPrintBar.InitShow(1);

			}

		}

		// The Found displays show the new totals at width 7 and the Check displays are cleared.
		// The F counters are reset above, but their displays are not touched here.
		oDCFxSFound.CurrentText = ZipCodes.Functions.NtoC(nSCounter, 7, 0);
		oDCFxIFound.CurrentText = ZipCodes.Functions.NtoC(nIFound, 7, 0);
		oDCFxMFound.CurrentText = ZipCodes.Functions.NtoC(nMFound, 7, 0);
		oDCFxPFound.CurrentText = ZipCodes.Functions.NtoC(nPFound, 7, 0);
		oDCFxCFound.CurrentText = ZipCodes.Functions.NtoC(nCFound, 7, 0);
		oDCFxEFound.CurrentText = ZipCodes.Functions.NtoC(nEFound, 7, 0);
		oDCFxWFound.CurrentText = ZipCodes.Functions.NtoC(nWFound, 7, 0);
		oDCFxVFound.CurrentText = ZipCodes.Functions.NtoC(nVFound, 7, 0);
		oDCFxGFound.CurrentText = ZipCodes.Functions.NtoC(nGFound, 7, 0);
		oDCFxICheck.CurrentText = XSharp.Core.Functions.Space(0);
		oDCFxMCheck.CurrentText = XSharp.Core.Functions.Space(0);
		oDCFxPCheck.CurrentText = XSharp.Core.Functions.Space(0);
		oDCFxCCheck.CurrentText = XSharp.Core.Functions.Space(0);
		oDCFxECheck.CurrentText = XSharp.Core.Functions.Space(0);
		oDCFxWCheck.CurrentText = XSharp.Core.Functions.Space(0);
		oDCFxVCheck.CurrentText = XSharp.Core.Functions.Space(0);
		oDCFxGCheck.CurrentText = XSharp.Core.Functions.Space(0);

		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the E-check total and shows it at width 7.
	/// </summary>
	public virtual __Usual ECheck(int nValue)
	{
		nECheck += nValue;
		oDCFxECheck.CurrentText = XSharp.RT.Functions.Str2(nECheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Continues the E-found total that CounterInit recounted.
	/// </summary>
	public virtual __Usual EFound(int nValue)
	{
		nEFound += nValue;
		oDCFxEFound.CurrentText = XSharp.RT.Functions.Str2(nEFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// The F-check display is not cleared by CounterInit, so it keeps its old text until this
	/// method runs.
	/// </summary>
	public virtual __Usual FCheck(int nValue)
	{
		nFCheck += nValue;
		oDCFxFCheck.CurrentText = XSharp.RT.Functions.Str2(nFCheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the F-found total and refreshes its display.
	/// </summary>
	public virtual __Usual FFound(int nValue)
	{
		nFFound += nValue;
		oDCFxFFound.CurrentText = XSharp.RT.Functions.Str2(nFFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the G-check total and shows it at width 7.
	/// </summary>
	public virtual __Usual GCheck(int nValue)
	{
		nGCheck += nValue;
		oDCFxGCheck.CurrentText = XSharp.RT.Functions.Str2(nGCheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the G-found total that CounterInit counted from stype G.
	/// </summary>
	public virtual __Usual GFound(int nValue)
	{
		nGFound += nValue;
		oDCFxGFound.CurrentText = XSharp.RT.Functions.Str2(nGFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the I-check total and shows it at width 7.
	/// </summary>
	public virtual __Usual ICheck(int nValue)
	{
		nICheck += nValue;
		oDCFxICheck.CurrentText = XSharp.RT.Functions.Str2(nICheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the I-found total that CounterInit counted from key 1.
	/// </summary>
	public virtual __Usual IFound(int nValue)
	{
		nIFound += nValue;
		oDCFxIFound.CurrentText = XSharp.RT.Functions.Str2(nIFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the M-check total and shows it at width 7.
	/// </summary>
	public virtual __Usual MCheck(int nValue)
	{
		nMCheck += nValue;
		oDCFxMCheck.CurrentText = XSharp.RT.Functions.Str2(nMCheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the M-found total that CounterInit counted from key 4.
	/// </summary>
	public virtual __Usual MFound(int nValue)
	{
		nMFound += nValue;
		oDCFxMFound.CurrentText = XSharp.RT.Functions.Str2(nMFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the P-check total and shows it at width 7.
	/// </summary>
	public virtual __Usual PCheck(int nValue)
	{
		nPCheck += nValue;
		oDCFxPCheck.CurrentText = XSharp.RT.Functions.Str2(nPCheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the P-found total that CounterInit counted from key 2.
	/// </summary>
	public virtual __Usual PFound(int nValue)
	{
		nPFound += nValue;
		oDCFxPFound.CurrentText = XSharp.RT.Functions.Str2(nPFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to nSCounter, the overall count that CounterInit set from the output mode.
	/// </summary>
	public virtual __Usual SFound(int nValue)
	{
		nSCounter += nValue;
		oDCFxSFound.CurrentText = XSharp.RT.Functions.Str2(nSCounter, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the V-check total and shows it at width 7.
	/// </summary>
	public virtual __Usual VCheck(int nValue)
	{
		nVCheck += nValue;
		oDCFxVCheck.CurrentText = XSharp.RT.Functions.Str2(nVCheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the V-found total that CounterInit counted from stype V.
	/// </summary>
	public virtual __Usual VFound(int nValue)
	{
		nVFound += nValue;
		oDCFxVFound.CurrentText = XSharp.RT.Functions.Str2(nVFound, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the W-check total and shows it at width 7.
	/// </summary>
	public virtual __Usual WCheck(int nValue)
	{
		nWCheck += nValue;
		oDCFxWCheck.CurrentText = XSharp.RT.Functions.Str2(nWCheck, 7);
		return __Usual._NIL;
	}

	/// <summary>
	/// Adds to the W-found total that CounterInit counted from stype W.
	/// </summary>
	public virtual __Usual WFound(int nValue)
	{
		nWFound += nValue;
		oDCFxWFound.CurrentText = XSharp.RT.Functions.Str2(nWFound, 7);
		return __Usual._NIL;
	}

}
