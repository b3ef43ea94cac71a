/*
 * Runs a potential-duplicates report over the master file from criteria entered in this window.
 * XPreShow asks the user to confirm exclusive access and loads defaults from the setup and branch
 * records. PrintDisplay checks the dates, locks the inputs and closes the global files. It then
 * opens the master and supporting files itself and passes them, with the criteria and progress
 * controls, to a DupCheckPrint object. Afterwards it reopens the global files. The file handles
 * are fields shared between PrintDisplay and XWindowAxit, which closes any that are still set when
 * the window exits.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using Functions = XSharp.RT.Functions;

public partial class DupCheckWindow : DupWindow
{
	protected XNumberSLE oDCThresholdSLE;
	protected XCheckBox oDCThresholdFx;
	protected XCheckBox oDCEmailCBX;
	protected XCheckBox oDCSupportCBX;
	protected XCheckBox oDCZip4CBX;
	protected XNumberSLE oDCCongSLE;
	protected XNumberSLE oDCSenateSLE;
	protected XNumberSLE oDCHouseSLE;
	protected XTextSLE oDCToSLE;
	protected XTextSLE oDCFromSLE;
	protected XGroupBox oDCNamesGB;
	protected XStateSLE oDCStateSLE;
	protected XGroupBox oDCStateGB;
	protected XCountySLE oDCCountySLE;
	protected XDescControl oDCCountyDSLE;
	protected XGroupBox oDCCountyGB;
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XNumberSLE oDCYTDSLE;
	protected XDateSLE oDCCycleStartSLE;
	protected XCheckBox10 oDCSelectBothCBX;
	protected XGroupBox oDCDateGB;
	protected XHelpText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected XPushButton oCCPBPrint;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText10 oDCFxChecked;
	protected XFixedText10 oDCFxDups;
	protected XFixedText10 oDCDupsFx;
	protected XFixedText10 oDCCheckedFx;
	protected XFixedText10 oDCFromFx;
	protected XFixedText10 oDCToFx;
	protected XFixedText10 oDCCongFx;
	protected XFixedText10 oDCSenateFx;
	protected XFixedText10 oDCHouseFx;
	protected XFixedText10 oDCDateFromFx;
	protected XFixedText10 oDCDateToFx;
	protected XFixedText10 oDCYTDFx;
	protected XFixedText oDCFxClosing;
	protected XGroupBox oDCItemizationGB;
	protected XFixedText10 oDCFxItemization;
	protected XFixedText10 oDCCycleStartFx;
	protected XFixedText10 oDCClosingFx;
	protected XFixedText10 oDCSetupChangeFx;
	protected XFixedText10Bold oDCFxDisregard;
	protected XFixedText10 oDCFxInfo;
	/// <summary>
	/// Opened by PrintDisplay and handed to the print object; only this one is closed at the end of
	/// a run, so the others stay open until XWindowAxit.
	/// </summary>
	private XUseFile oIvMaster;
	private XUseFile oIvMasSup;

	private XUseFile oIvMastr2;

	/// <summary>
	/// This and the five handles below are opened only when the support or ZIP+4 box is checked or
	/// an end date is filled. Otherwise they keep whatever an earlier run left, which may be null,
	/// and are passed on to InitFiles as they are.
	/// </summary>
	private XUseFile oIvComKsh;

	private XUseFile oIvRopnKsh;

	private XUseFile oIvGopnKsh;

	private XUseFile oIvVopnKsh;

	private XUseFile oIvWopnKsh;

	private XUseFile oIvEopnKsh;
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] argx)
	{
		// Clipper-style methods receive their parameters as an array; a missing argument becomes
		// NIL.
		var oControlEvent = argx != null && argx.Length >= 1 ? argx[0] : __Usual._NIL;
		base.EditChange(oControlEvent);
		// Reacts only when the changed control is the end-date field. A blank or mask-only end
		// date zeroes and disables the YTD amount, so YTD can be used only with an end date, the
		// same rule EnableDisableControls applies.
		if ((__Symbol)Functions.IVarGet(__Usual.ToObject(oControlEvent), "NameSym") == FieldSymbols._date2sle)
		{
			if (Functions.Empty(oDCDate2SLE.CurrentText) || __Usual.__InexactEquals(oDCDate2SLE.CurrentText, "  /  /  "))
			{
				oDCYTDSLE.Buffer = 0;
				oDCYTDSLE.Disable();
			}
			else
			{
				oDCYTDSLE.Enable();
			}
		}

		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] argx)
	{
		var x = argx != null && argx.Length >= 1 ? argx[0] : __Usual._NIL;
		base.EditFocusChange(x);

		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] argx)
	{
		var nParAct = argx != null && argx.Length >= 1 ? argx[0] : __Usual._NIL;
		// 0 means a run is starting: the progress bar and counters are shown and the criteria are
		// locked. Any other value hides the progress controls and unlocks the criteria. The email,
		// ZIP+4 and state controls are not touched by either branch.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			oDCPrintBar.Show();
			oDCCheckedFx.Show();
			oDCFxChecked.Show();
			oDCDupsFx.Show();
			oDCFxDups.Show();
			oDCThresholdSLE.Disable();
			oDCFromSLE.Disable();
			oDCToSLE.Disable();
			oDCSupportCBX.Disable();
			oDCCountySLE.Disable();
			oDCCountyDSLE.Disable();
			oDCCongSLE.Disable();
			oDCSenateSLE.Disable();
			oDCHouseSLE.Disable();
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCYTDSLE.Disable();
			oDCSelectBothCBX.Disable();
		}
		else
		{
			oDCPrintBar.Hide();
			oDCCheckedFx.Hide();
			oDCFxChecked.Hide();
			oDCDupsFx.Hide();
			oDCFxDups.Hide();
			oDCThresholdSLE.Enable();
			oDCFromSLE.Enable();
			oDCToSLE.Enable();
			oDCSupportCBX.Enable();
			oDCCountySLE.Enable();
			oDCCountyDSLE.Enable();
			oDCCongSLE.Enable();
			oDCSenateSLE.Enable();
			oDCHouseSLE.Enable();
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			// YTD is re-enabled only if an end date exists, matching EditChange.
			if (!Functions.Empty(oDCDate2SLE.Buffer))
			{
				oDCYTDSLE.Enable();
			}

			oDCSelectBothCBX.Enable();
		}

		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] argx)
	{
		XGlobalFiles oIvAllFiles;
		bool lCheckPressed = false;
		// lStartPrn is true for the whole print run, so a second call made during a run returns
		// false at once.
		if (lStartPrn)
		{
			return false;
		}

		if (!xValidFields())
		{
			return false;
		}

		// The inputs are locked before the files change hands; EnableDisableControls(1) at the end
		// unlocks them again.
		EnableDisableControls(0);
		oIvAllFiles = new XGlobalFiles();
		oDCFxHelp.Buffer = "Closing Files";
		// The global files are closed here and reopened with OpenAllGlobalFiles once the print
		// object has finished.
		oIvAllFiles.CloseAllGlobalFiles();
		oIvAllFiles.Destroy();
		if (!Functions.InCollect())
		{
			oIvAllFiles = null;
		}

		ZipCodes.Functions.GLOoIVBRANCH = new XUseFile("IVBRANCH", "IVBRANCH", true, false, 7);
		// The branch file is reopened and positioned at record GLOnBRANCHNO + 1, so branch 0 maps
		// to record 1. The checked arithmetic throws on overflow instead of wrapping.
		ZipCodes.Functions.GLOoIVBRANCH.GoTo(checked(ZipCodes.Functions.GLOnBRANCHNO + 1));
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		oIvMaster.SetOrder("NAME");
		// XOrderNo returning 0 means the master has no DUP order, and the user is offered a
		// reindex. If that order exists, or the user declines, the master stays on the NAME order
		// set above.
		if (__Usual.__InexactEquals(oIvMaster.XOrderNo("DUP"), 0))
		{
			lCheckPressed = ZipCodes.Functions.YesNoBox("It is recommended that you REINDEX the master file.  Do you wish to do so?");
		}

		if (lCheckPressed)
		{
			// The master is closed, rebuilt by XCdxfile, reopened with the third argument false
			// instead of true, and switched to the DUP order.
			oIvMaster.Close();
			ZipCodes.Functions.XCdxfile("MASTER", 3);
			oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
			oIvMaster.SetOrder("DUP");
		}

		oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		oIvMasSup.SetOrder("FILE");
		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		oIvMastr2.SetOrder("FILE");
		if (__Usual.__InexactEquals(oDCSupportCBX.Checked, true) || __Usual.__InexactEquals(oDCZip4CBX.Checked, true) || !Functions.Empty(oDCDate2SLE.Buffer))
		{
			oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
			oIvComKsh.SetOrder("CODE");
			oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
			oIvRopnKsh.SetOrder("FILE");
			oIvGopnKsh = new XUseFile("GOPN", "GOPN", true, false, 7);
			oIvGopnKsh.SetOrder("FILE");
			oIvVopnKsh = new XUseFile("VOPN", "VOPN", true, false, 7);
			oIvVopnKsh.SetOrder("FILE");
			oIvWopnKsh = new XUseFile("WOPN", "WOPN", true, false, 7);
			oIvWopnKsh.SetOrder("FILE");
			oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
			oIvEopnKsh.SetOrder("FILE");
		}

		nReportNo = 101;
		lStartPrn = true;
		// The last argument is 2 when the email box is checked and 1 otherwise. The print object
		// is driven by name: InitValues, InitFiles, StartPrinting, then Destroy. InitValues
		// receives the counter labels, help text and progress bar so it can report progress while
		// it runs.
		oPrintWindow = new DupCheckPrint(this, "Potential Duplicates", sOutDevice, nReportNo, oDCEmailCBX.Checked ? 2 : 1);
		if (Functions.__InternalSend(oPrintWindow, "IsValid"))
		{
			Functions.__InternalSend(oPrintWindow, "InitValues", oDCThresholdSLE.Buffer, oDCFromSLE.Buffer, oDCToSLE.Buffer, oDCEmailCBX.Checked, oDCSupportCBX.Checked, oDCStateSLE.CurrentText, oDCCountySLE.CurrentText, oDCCongSLE.Buffer, oDCSenateSLE.Buffer, oDCHouseSLE.Buffer, oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCYTDSLE.Buffer, oDCSelectBothCBX.Checked, oDCZip4CBX.Checked, oDCFxChecked,
				oDCFxDups, oDCFxHelp, oDCPrintBar);
			Functions.__InternalSend(oPrintWindow, "InitFiles", oIvMaster, oIvMasSup, oIvMastr2, oIvComKsh, oIvRopnKsh, oIvGopnKsh, oIvVopnKsh, oIvWopnKsh, oIvEopnKsh);
			Functions.__InternalSend(oPrintWindow, "StartPrinting", true);
			Functions.__InternalSend(oPrintWindow, "Destroy");
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject(Caption);
		}

		// These cleanup steps run whether or not the print object was valid. A failure to reopen
		// the global files is only reported; the controls are still unlocked and the method
		// returns true.
		lStartPrn = false;
		ZipCodes.Functions.GLOoIVBRANCH.Close();
		oIvMaster.Close();
		oIvAllFiles = new XGlobalFiles();
		oIvAllFiles.OpenAllGlobalFiles();
		if (oIvAllFiles.AllFilesOpen == false)
		{
			ZipCodes.Functions.MsgBox("Program cannot open " + oIvAllFiles.UnOpenedFile + ". You cannot run the program.", Caption, 4112u);
		}

		oIvAllFiles.Destroy();
		if (!Functions.InCollect())
		{
			oIvAllFiles = null;
		}

		EnableDisableControls(1);
		return true;
	}
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] argx)
	{
		// Declining returns false before any control is wired or any default is loaded.
		if (!ZipCodes.Functions.YesNoBox("This program requires exclusive access to the database.  All other users must be out of the Filpac program.  DO YOU WISH TO CONTINUE?", "Exclusive Access Required"))
		{
			return false;
		}

		// Each field shares the one help-text control; ParentMs supplies the message for the three
		// fields that are given one.
		oDCCountySLE.DescControl = oDCCountyDSLE;
		oDCThresholdSLE.ParentFx = oDCFxHelp;
		oDCFromSLE.ParentFx = oDCFxHelp;
		oDCToSLE.ParentFx = oDCFxHelp;
		oDCStateSLE.ParentFx = oDCFxHelp;
		oDCCountySLE.ParentFx = oDCFxHelp;
		oDCCountyDSLE.ParentFx = oDCFxHelp;
		oDCCongSLE.ParentFx = oDCFxHelp;
		oDCSenateSLE.ParentFx = oDCFxHelp;
		oDCHouseSLE.ParentFx = oDCFxHelp;
		oDCDate1SLE.ParentFx = oDCFxHelp;
		oDCDate2SLE.ParentFx = oDCFxHelp;
		oDCYTDSLE.ParentFx = oDCFxHelp;
		oDCThresholdSLE.ParentMs = "The system will examine only those records with file numbers GREATER than what you enter here.  Choose this option if your database includes a voter list or if you've run this program before.";
		oDCFromSLE.ParentMs = "Enter the last name or initial to START searching.";
		oDCToSLE.ParentMs = "Enter the last name or initial to finish searching.  Leave blank to start and finish with the value in the FROM field.";
		// The threshold defaults to the numeric value of the first 8 characters of the setup
		// field. Itemization is on when character 154 of the branch field is "Y", and the level is
		// read from characters 43 to 50 of another branch field.
		oDCThresholdSLE.Buffer = Functions.Val(XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._fsetboard), 1, 8));
		lItemization = XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20mscdef), 154, 1) == "Y";
		nItemLevel = Functions.Val(XSharp.Core.Functions.SubStr3(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20setup), 43, 8));
		oDCStateSLE.Buffer = ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20state);
		if (lItemization)
		{
			// For example, if those characters are "  250.00", nItemLevel is 250. Str3 gives "
			// 250.00", and LTrim makes the text end in "250.00 for the cycle before the closing
			// date below."
			oDCFxItemization.Buffer = XSharp.Core.Functions.RTrim(oDCFxItemization.Buffer) + XSharp.Core.Functions.LTrim(Functions.Str3(nItemLevel, 8, 2)) + " for the cycle before the closing date below.";
			oDCFxClosing.Buffer = Functions.DToC(ZipCodes.Functions.GLOdCLOSDATE);
			oDCCycleStartSLE.Buffer = ZipCodes.Functions.XCycleStart(ZipCodes.Functions.XDateToday());
		}
		else
		{
			oDCFxItemization.Buffer = "This process could change itemization levels when two records are merged.  This might require an amended report.  (Change this in Setup)";
			oDCFxClosing.Hide();
			oDCCycleStartSLE.Hide();
			oDCCycleStartFx.Hide();
			oDCClosingFx.Hide();
		}

		// The disregard notices are shown or hidden to follow the global GLOlDISREGARD flag.
		if (ZipCodes.Functions.GLOlDISREGARD)
		{
			oDCFxDisregard.Show();
			oDCSetupChangeFx.Show();
		}
		else
		{
			oDCFxDisregard.Hide();
			oDCSetupChangeFx.Hide();
		}

		EnableDisableControls(1);
		return true;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual xValidFields(params __Usual[] argx)
	{
		// If only the start date is filled, the end date becomes the later of today and the start
		// date. A start date next month therefore sets the end to that same date, and an earlier
		// start date sets it to today.
		if (Functions.Empty(oDCDate2SLE.Buffer) && !Functions.Empty(oDCDate1SLE.Buffer))
		{
			oDCDate2SLE.Buffer = Functions.Max(ZipCodes.Functions.XDateToday(), oDCDate1SLE.Buffer);
		}

		// Both comparisons test the same thing: a start date after the end date. Focus is sent
		// back to the start date and PrintDisplay stops.
		if (oDCDate2SLE.Buffer < oDCDate1SLE.Buffer || oDCDate1SLE.Buffer > oDCDate2SLE.Buffer)
		{
			ZipCodes.Functions.MsgBox("Please fill in the correct span of dates.", "ERROR: Invalid Date Range");
			oDCDate1SLE.SetFocus();
			return false;
		}

		return true;
	}
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] argx)
	{
		// Each handle is closed only if it was ever assigned. The global branch file opened in
		// PrintDisplay is not closed here.
		if (!(oIvMaster == null))
		{
			oIvMaster.Close();
		}

		if (!(oIvMastr2 == null))
		{
			oIvMastr2.Close();
		}

		if (!(oIvMasSup == null))
		{
			oIvMasSup.Close();
		}

		if (!(oIvComKsh == null))
		{
			oIvComKsh.Close();
		}

		if (!(oIvRopnKsh == null))
		{
			oIvRopnKsh.Close();
		}

		if (!(oIvEopnKsh == null))
		{
			oIvEopnKsh.Close();
		}

		if (!(oIvGopnKsh == null))
		{
			oIvGopnKsh.Close();
		}

		if (!(oIvVopnKsh == null))
		{
			oIvVopnKsh.Close();
		}

		if (!(oIvWopnKsh == null))
		{
			oIvWopnKsh.Close();
		}

		return __Usual._NIL;
	}
}
