/*
 * Drives an accounts snapshot report. It collects a date range, a beginning balance, a summary
 * flag and an optional CSV file path, then passes them, together with five open tables, to a
 * SnapshotPrint object. XPreShow sets the defaults. ButtonClick and EditFocusChange keep the file
 * name field in step with the output checkbox, and PBRecalc fills the balance from the cash
 * accounts. PrintDisplay validates the input, opens the tables through Openfiles and fills empty
 * dates from the ROPN and EOPN tables. It then locks the form, runs the print object and unlocks
 * the form. The tables stay in fields until Openfiles reopens them or XWindowAxit closes them.
 */
using System;
using XSharp;
using XSharp.Internal;
using System.Runtime.CompilerServices;
using XSharp.VO;
using XSharp.RDD;
using XSharp.RDD.Enums;
#pragma warning disable 1591

public partial class SnapshotWin : XDataWindow
{
	#region Controls
	/// <summary>
	/// Report period start; XPreShow defaults it to January 1 of the current year, and PrintDisplay
	/// fills it from the tables if it is left empty.
	/// </summary>
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected VO.GroupBox oDCRptDateGB;
	/// <summary>
	/// Beginning balance handed to the print object; PBRecalc overwrites it, but the user can also
	/// type it.
	/// </summary>
	protected XNumberSLE oDCBegBalSLE;
	protected VO.PushButton oCCPBRecalc;
	protected XCheckBox oDCSummaryCBX;
	/// <summary>
	/// When checked, this enables the file name field and the browse button, both in ButtonClick
	/// and in EnableDisableControls.
	/// </summary>
	protected VO.CheckBox oDCOutputCBX;
	protected XTextSLE oDCFileNameSLE;
	protected VO.PushButton oCCPBSelect;
	protected XFixedText oDCToFx;
	/// <summary>
	/// These labels and the progress bar are visible only while a run is in progress (mode 0), and
	/// they are passed to the print object so it can report its progress.
	/// </summary>
	protected XFixedText oDCRecordsFx;
	protected XFixedText oDCTotalFx;
	protected XFixedText oDCFxRecords;
	protected XFixedText oDCFxTotal;
	protected XFixedText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;

	protected VO.GroupBox oDCBegBalGB;
	#endregion

	/// <summary>
	/// Opened by Openfiles and handed to the print object through InitFiles; they remain open
	/// between runs.
	/// </summary>
	protected XUseFile oIvMaster;
	protected XUseFile oIvComKsh;
	protected XUseFile oIvLogHis;
	protected XUseFile oIvEopnKsh;
	protected XUseFile oIvRopnKsh;

	#region Events
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] args)
	{
		// A missing argument becomes NIL, so ToObject yields null and oControl is null.
		XSharp.__Usual oControlEvent = (args == null || args.Length < 1) ? XSharp.__Usual._NIL : args[0];
		VO.Control oControl;
		oControl = XSharp.__Usual.ToObject(oControlEvent) == null ? null : (VO.Control)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
		base.ButtonClick(oControlEvent);
		if (!(bool)SkipEdit)
		{
			if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._outputcbx)
			{
				// Checking output with an empty name proposes a default of the form temp path +
				// "SnapShot" + user number + ".CSV".
				if (XSharp.__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
				{
					if (XSharp.RT.Functions.Empty(oDCFileNameSLE.CurrentText))
					{
						oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "SnapShot" + ZipCodes.Functions.GLOcUSERNO + ".CSV";
					}
					oDCFileNameSLE.Enable();
					oCCPBSelect.Enable();
				}
				else
				{
					oDCFileNameSLE.Disable();
					oCCPBSelect.Disable();
				}
			}
		}
		return XSharp.__Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] args)
	{
		XSharp.__Usual oEditFocusChangeEvent = (args == null || args.Length < 1) ? XSharp.__Usual._NIL : args[0];
		VO.Control oControl;
		oControl = XSharp.__Usual.ToObject(oEditFocusChangeEvent) == null ? null : (VO.Control)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);
		// Acts only when focus is lost, so the name is completed after the user leaves the field.
		if (!(bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._filenamesle)
			{
				// Appends .CSV only when the text contains no dot anywhere, e.g. "REPORT  "
				// becomes "REPORT.CSV", while "C:\A.B\REPORT" is kept as is because Instr finds
				// the dot in the folder name.
				if (!XSharp.RT.Functions.Empty(oDCFileNameSLE.CurrentText) && !XSharp.Core.Functions.Instr(".", (string)oDCFileNameSLE.CurrentText))
				{
					oDCFileNameSLE.Buffer = XSharp.Core.Functions.RTrim((string)oDCFileNameSLE.CurrentText) + ".CSV";
				}
			}
		}
		return XSharp.__Usual._NIL;
	}
	#endregion

	#region Methods
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] args)
	{
		// Mode 0 locks the inputs and shows the progress widgets; mode 3 locks the inputs without
		// showing progress; any other value, NIL included, restores editing and hides progress.
		XSharp.__Usual nParAct = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;

		if (XSharp.__Usual.__InexactEquals(nParAct, 0) || XSharp.__Usual.__InexactEquals(nParAct, 3))
		{
			oDCBegBalSLE.Disable();
			oCCPBRecalc.Disable();
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCSummaryCBX.Disable();
			oDCFileNameSLE.Disable();
			oCCPBSelect.Disable();
			oCCPBDisplay.Disable();
			if (XSharp.__Usual.__InexactEquals(nParAct, 0))
			{
				oDCFxRecords.Show();
				oDCFxTotal.Show();
				oDCTotalFx.Show();
				oDCRecordsFx.Show();
				oDCPrintBar.Show();
			}
		}
		else
		{
			oDCBegBalSLE.Enable();
			oCCPBRecalc.Enable();
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCSummaryCBX.Enable();
			oDCOutputCBX.Enable();
			// The file field state is taken from the checkbox, so restoring the form does not
			// enable a field the user had switched off.
			if (XSharp.__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
			{
				oDCFileNameSLE.Enable();
				oCCPBSelect.Enable();
			}
			else
			{
				oDCFileNameSLE.Disable();
				oCCPBSelect.Disable();
			}
			oCCPBDisplay.Enable();
			oDCFxRecords.Hide();
			oDCFxTotal.Hide();
			oDCTotalFx.Hide();
			oDCRecordsFx.Hide();
			oDCPrintBar.Hide();
		}
		return XSharp.__Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual Openfiles(params XSharp.__Usual[] args)
	{
		// Tables left from an earlier run are closed before reopening, so repeated runs do not
		// stack handles.
		oIvComKsh?.Close();
		oIvLogHis?.Close();
		oIvEopnKsh?.Close();
		oIvRopnKsh?.Close();
		oIvMaster?.Close();
		// Tables open in a fixed order, and the first failure returns false at once; any tables
		// opened before it stay in their fields until the next Openfiles or XWindowAxit closes
		// them.
		oIvComKsh	= new XUseFile("COM", "COM", true, false, 7);
		if (!oIvComKsh.Used)
		{
			return false;
		}
		oIvLogHis		= new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
		if (!oIvLogHis.Used)
		{
			return false;
		}
		oIvEopnKsh	= new XUseFile("EOPN", "EOPN", true, false, 7);
		if (!oIvEopnKsh.Used)
		{
			return false;
		}
		oIvRopnKsh	= new XUseFile("ROPN", "ROPN", true, false, 7);
		if (!oIvRopnKsh.Used)
		{
			return false;
		}
		oIvMaster		= new XUseFile("MASTER", "MASTER", true, false, 7);
		if (!oIvMaster.Used)
		{
			return false;
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual PBRecalc(params XSharp.__Usual[] args)
	{
		string cAccts = "";

		oDCFxHelp.Buffer = "Checking cash account balances";

		// The inputs stay locked during the account scan and are unlocked with mode 1 afterwards.
		EnableDisableControls(3);
		cAccts   		= XSharp.Core.Functions.Space(0u);
		// Scans the whole account table and collects the codes flagged cash "Y" into a
		// tilde-terminated list, e.g. codes 1000 and 1010 give "1000~1010~".
		ZipCodes.Functions.GLOoIVGLACCT.GoTop();
		while (!ZipCodes.Functions.GLOoIVGLACCT.EoF)
		{
			if (XSharp.__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVGLACCT.FIELDGET(FormFieldSymbols._fcash), "Y"))
			{
				cAccts = (string)((XSharp.__Usual)cAccts + ZipCodes.Functions.GLOoIVGLACCT.FIELDGET(FormFieldSymbols._fcode) + "~");
			}
			ZipCodes.Functions.GLOoIVGLACCT.Skip(1);
		}
		// The balance is computed as of the start date and replaces any value the user typed.
		oDCBegBalSLE.Buffer = (XSharp.__Usual)ZipCodes.Functions.XBalanceCalc(cAccts, (XSharp.__Date)oDCDate1SLE.Buffer);
		EnableDisableControls(1);
		return XSharp.__Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual PBSelect(params XSharp.__Usual[] args)
	{
		string cWildSave = "CSV";
		VO.SaveAsDialog oDlg;

		// The dialog starts at a wildcard in the temp path, unless the current name contains
		// \DATA\ (checked in upper case), in which case it starts from that name.
		oDlg = new VO.SaveAsDialog(new XSharp.__Usual(this), !XSharp.Core.Functions.Instr("\\DATA\\", XSharp.Core.Functions.Upper((string)oDCFileNameSLE.Buffer)) ? ZipCodes.Functions.GLOcTEMPPATH + "*." + cWildSave : XSharp.Core.Functions.Trim((string)oDCFileNameSLE.Buffer));
		oDlg.Caption = "Output File Name";
		oDlg.Show();
		// Cancelling returns an empty name, which leaves the current name unchanged.
		if (!XSharp.RT.Functions.Empty(oDlg.FileName))
		{
			oDCFileNameSLE.Buffer	= oDlg.FileName;
		}
		oDlg.Destroy();
		return XSharp.__Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override XSharp.__Usual PrintDisplay(params XSharp.__Usual[] args)
	{
		// lStartPrn is true only while a run is in progress, so a call during a run returns false
		// and does nothing.
		if (!lStartPrn)
		{
			if (!(bool)XValidFields())         //Valid Fields
			{
				return false;
			}
			if (!(bool)Openfiles())
			{
				ZipCodes.Functions.MsgBox("The system could not open the necessary files.  " +
								"This could be because someone else is in your system and has locked the " +
								"files for exclusive use.  Please exit the program and close any other copies " +
								"of the program that might be open.  If this doesn't work and you're on a " +
								"network, check all workstations and then reboot the server.", "File Problem");
				return false;
			}
			// Summary output prints with orientation 1, and detailed output with orientation 2.
			this.nPrintOrientation = !XSharp.__Usual.__InexactEquals(oDCSummaryCBX.Checked, true) ? 2 : 1;
			// DATE order makes GoTop and GoBottom reach the earliest and latest records.
			oIvRopnKsh.SetOrder("DATE");
			oIvEopnKsh.SetOrder("DATE");
			// An empty start date becomes the earlier of the first dates in ROPN and EOPN, e.g.
			// ROPN 03/01 and EOPN 02/15 give 02/15; if the ROPN date is empty, the EOPN date is
			// used.
			if (XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
			{
				oIvRopnKsh.GoTop();
				oDCDate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
				oIvEopnKsh.GoTop();
				if (XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer) || oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) < oDCDate1SLE.Buffer)
				{
					oDCDate1SLE.Buffer = oIvEopnKsh.FIELDGET(FormFieldSymbols._odate);
				}
			}
			// An empty end date likewise becomes the later of the two last dates.
			if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
			{
				oIvRopnKsh.GoBottom();
				oDCDate2SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
				oIvEopnKsh.GoBottom();
				if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer) || oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) > oDCDate2SLE.Buffer)
				{
					oDCDate2SLE.Buffer = oIvEopnKsh.FIELDGET(FormFieldSymbols._odate);
				}
			}
			lStartPrn         = true;
			this.EnableDisableControls(0);

			nReportNo      = 207;
			this.oPrintWindow = new SnapshotPrint(new XSharp.__Usual(this), "Accounts Snapshot", (XSharp.__Usual)sOutDevice, (XSharp.__Usual)nReportNo, (XSharp.__Usual)nPrintOrientation);
			// Late-bound calls in a required order: InitValues passes the form values and progress
			// controls, InitFiles passes the open tables, then StartPrinting runs and Destroy
			// releases the print object.
			if ((bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oPrintWindow), "IsValid", new XSharp.__Usual[0]))
			{
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oPrintWindow), "InitValues", new XSharp.__Usual[] { oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCBegBalSLE.Buffer, oDCSummaryCBX.Checked, oDCOutputCBX.Checked, oDCFileNameSLE.Buffer, new XSharp.__Usual(oDCPrintBar), new XSharp.__Usual(oDCFxHelp), new XSharp.__Usual(oDCFxRecords), new XSharp.__Usual(oDCFxTotal) });
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oPrintWindow), "InitFiles", new XSharp.__Usual[] { new XSharp.__Usual(oIvComKsh), new XSharp.__Usual(oIvRopnKsh), new XSharp.__Usual(oIvEopnKsh), new XSharp.__Usual(oIvMaster), new XSharp.__Usual(oIvLogHis) });
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oPrintWindow), "StartPrinting", new XSharp.__Usual[] { true });
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(this.oPrintWindow), "Destroy", new XSharp.__Usual[0]);
			}
			else
			{
				ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
			}
			// Reset whether or not the printer object was valid, so the form is always unlocked
			// after this branch.
			lStartPrn         = false;

			this.EnableDisableControls(1);

			return true;
		}
		return false;
	}

	[ClipperCallingConvention(new string[] { })]
	public override XSharp.__Usual XPreShow(params XSharp.__Usual[] args)
	{
		oDCFileNameSLE.Disable();
		oCCPBSelect.Disable();

		// Builds a "01/01/YYYY" string with a four-digit year and parses it with CToD, so the
		// result follows the current date format setting.
		oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD("01/01/" + XSharp.RT.Functions.Str2((XSharp.__Float)XSharp.RT.Functions.Year(ZipCodes.Functions.XDateToday()), 4u));
		oDCDate2SLE.Buffer = XSharp.RT.Functions.Today();
		oDCDate1SLE.ParentFx = new XSharp.__Usual(oDCFxHelp);
		oDCDate2SLE.ParentFx = new XSharp.__Usual(oDCFxHelp);
		this.EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] args)
	{
		// The only check is that output mode has a file name; the dates and the balance pass
		// through unchecked.
		if (XSharp.__Usual.__InexactEquals(oDCOutputCBX.Checked, true) && XSharp.RT.Functions.Empty(oDCFileNameSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You need to enter the output file name.", "Missing File Name");
			return false;
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override XSharp.__Usual XWindowAxit(params XSharp.__Usual[] args)
	{
		// Each table is closed only if it was created, so this also works when Openfiles never ran
		// or stopped partway.
		if (oIvEopnKsh != null)
		{
			oIvEopnKsh.Close();
		}
		if (oIvRopnKsh != null)
		{
			oIvRopnKsh.Close();
		}
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvLogHis != null)
		{
			oIvLogHis.Close();
		}
		if (oIvComKsh != null)
		{
			oIvComKsh.Close();
		}
		return XSharp.__Usual._NIL;
	}
	#endregion
}
