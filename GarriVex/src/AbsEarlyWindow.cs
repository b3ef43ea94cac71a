using System;
using ZipCodes;
using XSharp;
using System.Runtime.CompilerServices;

public partial class AbsEarlyWindow : XDataWindow
{
	#region Controls
	/// <summary>
	/// Field lines from here to 40 pair an absentee-return group with an early-voting group, each
	/// with a flag checkbox, list code, two-character election value, date range and captions, plus
	/// shared progress counters shown only while a run is in progress.
	/// </summary>
	protected XPushButton oCCPBInfo;
	protected VO.CheckBox oDCReturnCBX;
	protected XTextSLE oDCReturnValueSLE;
	protected XListSLE oDCReturnSLE;
	protected XDescControl oDCReturnDSLE;
	protected XDateSLE oDCReturnDate1SLE;
	protected XDateSLE oDCReturnDate2SLE;
	protected VO.CheckBox oDCEarlyCBX;
	protected XTextSLE oDCEarlyValueSLE;
	protected XListSLE oDCEarlySLE;
	protected XDescControl oDCEarlyDSLE;
	protected XDateSLE oDCEarlyDate1SLE;
	protected XDateSLE oDCEarlyDate2SLE;
	protected XPushButton oCCPBStart;
	protected VO.PushButton oCCPBCancel;
	protected XFixedText oDCUpdatedFx;
	protected XFixedText oDCFxUpdated;
	protected XFixedText oDCProcessedFx;
	protected XFixedText oDCFxProcessed;
	protected XFixedText oDCFxInFile;
	protected XFixedText oDCInFileFx;
	protected XHelpText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected VO.FixedText oDCReturnDateFx;
	protected VO.FixedText oDCReturnToFx;
	protected VO.FixedText oDCEarlyDateFx;
	protected VO.FixedText oDCEarlyToFx;
	protected VO.FixedText oDCReturnValueFx;
	protected VO.FixedText oDCEarlyValueFx;
	protected VO.GroupBox oDCReturnGB;
	protected VO.GroupBox oDCEarlyGB;
	/// <summary>
	/// Opened with order FILE in PBStart, each time Start is clicked, and closed in XWindowAxit;
	/// MarkRecords seeks voter numbers in it.
	/// </summary>
	protected XUseFile oIvMaster;
	/// <summary>
	/// Opened in XPreShow with order CODE and used both to prefill date ranges and to drive the
	/// MarkRecords loop.
	/// </summary>
	protected XUseFile oIvGopnKsh;
	#endregion
	#region Methods
	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] x) 
	{
		var oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		var uCtl = oControlEvent != __Usual._NIL ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual);
		var oCtl = (VO.Control)__Usual.ToObject(uCtl);
		// The base class handles the click first; the group toggling below only runs when SkipEdit
		// is not true.
		base.ButtonClick(oControlEvent);
		if (SkipEdit == true)
		{}
		else if ((XSharp.__Symbol)oCtl.NameSym == FieldSymbols._returncbx)
		{
			// Checking the box makes its group editable, and an empty value is seeded with "A" so
			// a run always has a value to write.
			if (oDCReturnCBX.Checked == true)
			{
				oDCReturnSLE.Enable();
				oDCReturnDate1SLE.Enable();
				oDCReturnDate2SLE.Enable();
				oDCReturnValueSLE.Enable();
				oDCReturnDateFx.Enable();
				oDCReturnToFx.Enable();
				oDCReturnValueFx.Enable();
				if (XSharp.RT.Functions.Empty(oDCReturnValueSLE.Buffer))
				{
					oDCReturnValueSLE.Buffer="A";
				}
			}
			else
			{
				oDCReturnSLE.Disable();
				oDCReturnDate1SLE.Disable();
				oDCReturnDate2SLE.Disable();
				oDCReturnValueSLE.Disable();
				oDCReturnDateFx.Disable();
				oDCReturnToFx.Disable();
				oDCReturnValueFx.Disable();

			}
		}
		else if ((XSharp.__Symbol)oCtl.NameSym == FieldSymbols._earlycbx)
		{
			if (oDCEarlyCBX.Checked == true)
			{
				oDCEarlySLE.Enable();
				oDCEarlyDate1SLE.Enable();
				oDCEarlyDate2SLE.Enable();
				oDCEarlyValueSLE.Enable();
				oDCEarlyDateFx.Enable();
				oDCEarlyToFx.Enable();
				oDCEarlyValueFx.Enable();
				if (XSharp.RT.Functions.Empty(oDCEarlyValueSLE.Buffer))
				{
					// Same default logic as the return group, seeding "E" for early voting.
					oDCEarlyValueSLE.Buffer="E";
				}
			}
			else
			{
				oDCEarlySLE.Disable();
				oDCEarlyDate1SLE.Disable();
				oDCEarlyDate2SLE.Disable();
				oDCEarlyValueSLE.Disable();
				oDCEarlyDateFx.Disable();
				oDCEarlyToFx.Disable();
				oDCEarlyValueFx.Disable();

			}
		}

		return __Usual._NIL;
	}
	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x) 
	{
		__Usual nParAct;
		nParAct = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// A value of 1 returns the window to its idle state; any other value, including NIL, locks
		// all inputs and shows the progress counters for a run.
		if (nParAct == 1)
		{
			oDCReturnCBX.Enable();

			// Group fields are re-enabled only when their box is checked, so unchecked groups stay
			// greyed after a run.
			if (oDCReturnCBX.Checked == true)
			{
				oDCReturnValueSLE.Enable();
				oDCReturnSLE.Enable();
				oDCReturnDSLE.Enable();
				oDCReturnDate1SLE.Enable();
				oDCReturnDate2SLE.Enable();
				oDCReturnValueFx.Enable();
				oDCReturnDateFx.Enable();
				oDCReturnToFx.Enable();

			}

			oDCEarlyCBX.Enable();

			if (oDCEarlyCBX.Checked == true)
			{
				oDCEarlyValueSLE.Enable();
				oDCEarlySLE.Enable();
				oDCEarlyDSLE.Enable();
				oDCEarlyDate1SLE.Enable();
				oDCEarlyDate2SLE.Enable();
				oDCEarlyDateFx.Enable();
				oDCEarlyToFx.Enable();
				oDCEarlyValueFx.Enable();

			}

			oDCReturnGB.Enable();
			oDCEarlyGB.Enable();
			oCCPBStart.Enable();
			oDCPrintBar.Hide();
			oDCUpdatedFx.Hide();
			oDCFxUpdated.Hide();
			oDCProcessedFx.Hide();
			oDCFxProcessed.Hide();
			oDCFxInFile.Hide();
			oDCInFileFx.Hide();
		}
		else
		{
			oDCReturnCBX.Disable();
			oDCReturnValueSLE.Disable();
			oDCReturnSLE.Disable();
			oDCReturnDSLE.Disable();
			oDCReturnDate1SLE.Disable();
			oDCReturnDate2SLE.Disable();
			oDCEarlyCBX.Disable();
			oDCEarlyValueSLE.Disable();
			oDCEarlySLE.Disable();
			oDCEarlyDSLE.Disable();
			oDCEarlyDate1SLE.Disable();
			oDCEarlyDate2SLE.Disable();
			oCCPBStart.Disable();
			oDCReturnDateFx.Disable();
			oDCReturnToFx.Disable();
			oDCEarlyDateFx.Disable();
			oDCEarlyToFx.Disable();
			oDCReturnValueFx.Disable();
			oDCEarlyValueFx.Disable();
			oDCReturnGB.Disable();
			oDCEarlyGB.Disable();
			oDCPrintBar.Show();
			oDCUpdatedFx.Show();
			oDCFxUpdated.Show();
			oDCProcessedFx.Show();
			oDCFxProcessed.Show();
			oDCFxInFile.Show();
			oDCInFileFx.Show();
		}

		return __Usual._NIL;
	}
	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { "cCode", "cValue", "dDate1", "dDate2" })]
	public virtual __Usual MarkRecords(params __Usual[] x) 
	{
		int nArgs = x != null ? x.Length : 0;

		__Usual cCode = nArgs >= 1 ? x[0] : __Usual._NIL;
		__Usual cValue = nArgs >= 2 ? x[1] : __Usual._NIL;
		__Usual dDate1 = nArgs >= 3 ? x[2] : __Usual._NIL;
		__Usual dDate2 = nArgs >= 4 ? x[3] : __Usual._NIL;


		uint nCount;
		uint nProcessed;
		uint  nChanged;
		uint nRecno;

		// The code is padded to 10 characters so it lines up with the code part of the
		// code-plus-date key built from DToS.
		cCode = XSharp.RT.Functions.PadR(cCode, 10, " ");

		oIvGopnKsh.SetOrder("CODE");
		// The seek with dDate2 and the last-flag set gives the upper key position; the seek with
		// dDate1 leaves the file on the first entry of the range where the loop starts.
		oIvGopnKsh.Seek(cCode + XSharp.RT.Functions.DToS((XSharp.__Date)dDate2),true, true);
		nRecno =(uint) oIvGopnKsh.OrderKeyNo("CODE");
		oIvGopnKsh.Seek(cCode + XSharp.RT.Functions.DToS((XSharp.__Date)dDate1),true, false);

		// The record count is the span of key positions, for example upper 120 and lower 101 give
		// 20, shown in the In File counter.
		nCount =(uint) (nRecno - oIvGopnKsh.OrderKeyNo("CODE") + 1);

		nProcessed = nChanged = 0;

		oDCFxInFile.Buffer = XSharp.RT.Functions.Str2((double)nCount,7);
		// The loop keeps going while the code still matches, the date has not passed dDate2, and
		// end of file is not reached.
		while(__Usual.__InexactEquals(oIvGopnKsh.FIELDGET(FieldSymbols._ocode), cCode) && oIvGopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2 && !(bool)oIvGopnKsh.EoF)
		{
			// Lets the window repaint the counters and process messages during long runs.
			XSharp.RT.Functions.DoEvents();
			oDCFxProcessed.Buffer = XSharp.RT.Functions.Str2((double) ++nProcessed, 7);
			uint ano = (uint)oIvGopnKsh.FIELDGET(FieldSymbols._oano);
			// The voter number from the list entry is looked up in MASTER, which relies on PBStart
			// having set order FILE.
			if ((bool)oIvMaster.Seek(ano,false,false))
			{
				// Only records whose first votes character differs are rewritten, so the Updated
				// counter counts actual changes, not matches.
				if (__Usual.__InexactNotEquals(XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fvotes), 1, 1), cValue))
				{
					oDCFxUpdated.Buffer =XSharp.RT.Functions.Str2((double) ++nChanged, 7);
					oIvMaster.RecLock();
					// Only the first character is replaced and the rest is kept from position 2,
					// for example "N12" with value "A" becomes "A12".
					oIvMaster.FIELDPUT(FieldSymbols._fvotes, cValue + XSharp.Core.Functions.SubStr2((string)oIvMaster.FIELDGET(FieldSymbols._fvotes), 2));
					oIvMaster.XReplDT();
					oIvMaster.RecUnLock();
				}
			}
			oIvGopnKsh.Skip(1);

		}

		ZipCodes.Functions.MsgBox("Finished");
		return __Usual._NIL;
	}
	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] x) 
	{
		// A failed open leaves the controls as they are and does nothing else.
		oIvMaster = new XUseFile("MASTER", "MASTER",true, false, 7);
		if (!(bool)oIvMaster.Used)
		{
			return __Usual._NIL;
		}
		oIvMaster.SetOrder("FILE");
		// Inputs are locked before processing and unlocked at the end by the call with 1.
		EnableDisableControls(0);
		// Leading blanks are trimmed and the value is padded or cut to one character, so " E"
		// becomes "E" and an empty box becomes one space.
		oDCReturnValueSLE.Buffer=XSharp.RT.Functions.PadR(XSharp.Core.Functions.LTrim((string)oDCReturnValueSLE.Buffer), 1, " ");
		oDCEarlyValueSLE.Buffer = XSharp.RT.Functions.PadR(XSharp.Core.Functions.LTrim((string)oDCEarlyValueSLE.Buffer), 1, " ");
		if (oDCReturnCBX.Checked == true)
		{
			// Return and early runs are separate passes; if both reach the same voter, the early
			// pass writes last and its value wins.
			MarkRecords(oDCReturnSLE.Buffer, oDCReturnValueSLE.Buffer, oDCReturnDate1SLE.Buffer, oDCReturnDate2SLE.Buffer);
		}
		if (oDCEarlyCBX.Checked == true)
		{
			MarkRecords(oDCEarlySLE.Buffer, oDCEarlyValueSLE.Buffer, oDCEarlyDate1SLE.Buffer, oDCEarlyDate2SLE.Buffer);
		}
		EnableDisableControls(1);

		return __Usual._NIL;
	}
	#endregion

	#region Overridden Methods

	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// Links each list code box to its description control so the chosen code shows its
		// description.
		oDCReturnSLE.DescControl = oDCReturnDSLE;
		oDCEarlySLE.DescControl = oDCEarlyDSLE;



		return __Usual._NIL;
	}
	#endregion

	#region Overridden Methods
	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x) 
	{
		// Characters 21 to 40 of the setup field must hold list codes; if they are empty, XPreShow
		// returns false after the reminder.
		if (XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 21, 40)))
		{
			ZipCodes.Functions.MsgBox("You must first set up your system with the appropriate list codes for ballots requested, mailed and returned, and for early voting. Go to Setup->Program->Political.", "Setup Reminder");
			return false;
		}
		else if (ZipCodes.Functions.GLOcELECTCODE != XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._dfe1), 1, 5))
		{
			ZipCodes.Functions.MsgBox("The installed election code (" + XSharp.Core.Functions.LTrim(ZipCodes.Functions.GLOcELECTCODE) + ") is different from the first election code in the master file (" + XSharp.Core.Functions.LTrim(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._dfe1), 1, 5)) + ").  This needs to be set up before continuing.", "Setup Reminder");
			return false;
		}
		else
		{
			// GOPN is opened only after both checks pass, so XWindowAxit checks it for null.
			oIvGopnKsh = new XUseFile("GOPN", "GOPN", true, false, 7);
			oIvGopnKsh.SetOrder("CODE");
			oDCReturnValueFx.CurrentText=ZipCodes.Functions.GLOcELECTCODE + " Value:";
			oDCEarlyValueFx.CurrentText=ZipCodes.Functions.GLOcELECTCODE + " Value:";
			// A non-empty code at characters 41 to 80 turns on the return group and prefills it.
			if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 41, 40)))
			{
				oDCReturnCBX.Checked=true;
				oDCReturnSLE.Buffer=XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 41, 40);
				// The soft seek to the code plus the date 30 days before today gives the first
				// list date in that window as the start date; the seek on the code alone with the
				// last-flag gives the latest date as the end.
				oIvGopnKsh.Seek(XSharp.RT.Functions.PadR(oDCReturnSLE.CurrentText, 10, " ") + XSharp.RT.Functions.DToS(XSharp.RT.Functions.Today() - 30),true, false);
				// At end of file the dates stay blank, and XValidFields later fills them with
				// defaults.
				if (!(bool)oIvGopnKsh.EoF)
				{
					oDCReturnDate1SLE.Buffer = oIvGopnKsh.FIELDGET(FieldSymbols._odate);
					oIvGopnKsh.Seek(oDCReturnSLE.CurrentText,false,true);
					oDCReturnDate2SLE.Buffer = oIvGopnKsh.FIELDGET(FieldSymbols._odate);
				}
				oDCReturnValueSLE.Buffer = "A";
			}
			// The early-voting group is prefilled the same way from characters 51 to 90.
			if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 51, 40)))
			{
				oDCEarlyCBX.Checked=true;
				oDCEarlySLE.Buffer=XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 51, 40);
				oIvGopnKsh.Seek(XSharp.RT.Functions.PadR(oDCEarlySLE.CurrentText, 10, " ") + XSharp.RT.Functions.DToS(XSharp.RT.Functions.Today() - 30),true, false);
				if (!(bool)oIvGopnKsh.EoF)
				{
					oDCEarlyDate1SLE.Buffer = oIvGopnKsh.FIELDGET(FieldSymbols._odate);
					oIvGopnKsh.Seek(oDCEarlySLE.CurrentText,false,true);
					oDCEarlyDate2SLE.Buffer = oIvGopnKsh.FIELDGET(FieldSymbols._odate);
				}
				oDCEarlyValueSLE.Buffer = "E";
			}
			EnableDisableControls(1);
			return true;
		}

	}
	#endregion

	#region Methods
	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x) 
	{
		// Each group is checked only when its box is ticked; a group that fails returns false with
		// focus on the field that needs input.
		if (oDCReturnCBX.Checked == true)
		{
			if (XSharp.RT.Functions.Empty(oDCReturnSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox("Enter an absentee return code.", "Missing Absentee Return Code");
				oDCReturnSLE.SetFocus();
				return false;
			}
			if (XSharp.RT.Functions.Empty(oDCReturnValueSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox("Enter a value for whatever you want to display in the " + XSharp.Core.Functions.Trim(ZipCodes.Functions.GLOcELECTCODE) + " field.  (Example: [A] for Voted (A)bsentee.)", "Need election value");
				oDCReturnValueSLE.SetFocus();
				return false;
			}
			if (XSharp.RT.Functions.Empty(oDCReturnDate2SLE.Buffer))
			{
				// A blank end date defaults to today.
				oDCReturnDate2SLE.Buffer = ZipCodes.Functions.XDateToday();
			}
			if (XSharp.RT.Functions.Empty(oDCReturnDate1SLE.Buffer))
			{
				// A blank start date takes the earlier of the end date and 45 days before today;
				// with the end date at today this gives a 45-day range, and with an end date 60
				// days back both dates are the same.
				oDCReturnDate1SLE.Buffer = XSharp.RT.Functions.Min(oDCReturnDate2SLE.Buffer, ZipCodes.Functions.XDateToday()-45);
			}

		}
		if (oDCEarlyCBX.Checked == true)
		{
			if (XSharp.RT.Functions.Empty(oDCEarlySLE.Buffer))
			{
				ZipCodes.Functions.MsgBox("Enter an absentee return code.", "Missing Absentee Return Code");
				oDCEarlySLE.SetFocus();
				return false;
			}
			if (XSharp.RT.Functions.Empty(oDCEarlyValueSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox("Enter a value for whatever you want to display in the " + XSharp.Core.Functions.Trim(ZipCodes.Functions.GLOcELECTCODE) + " field.  (Example: [E] for Voted (E)arly.)", "Need election value");
				oDCEarlySLE.SetFocus();
				return false;
			}
			if (XSharp.RT.Functions.Empty(oDCEarlyDate2SLE.Buffer))
			{
				oDCEarlyDate2SLE.Buffer = ZipCodes.Functions.XDateToday();
			}
			if (XSharp.RT.Functions.Empty(oDCEarlyDate1SLE.Buffer))
			{
				oDCEarlyDate1SLE.Buffer = XSharp.RT.Functions.Min(oDCEarlyDate2SLE.Buffer, (ZipCodes.Functions.XDateToday()-45));
			}
		}

		return true;
	}
	/// <exclude />
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x) 
	{
		// Either file may never have been opened, since MASTER opens only on Start and GOPN only
		// after XPreShow passes, so each is closed only if set.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvGopnKsh != null)
		{
			oIvGopnKsh.Close();
		}
		return __Usual._NIL;
	}
	#endregion
}
