/*
 * Collects a date range, a report type and optional amendment details, opens a set of indexed data
 * files and passes them to a print window; it also defines a small dialog that offers three
 * choices. XPreShow fills in default dates and button states. PrintDisplay checks the input, opens
 * each file in turn and drives the print window through late-bound calls, with lStartPrn
 * preventing a second run while one is in progress. Each run of PBValidate enables or disables the
 * print and upload buttons according to the base validation result. ProblemDiag keeps its three
 * checkboxes mutually exclusive and ends with a code for the one that is checked.
 */
using System;
using XSharp;
using XSharp.RT;
using VO;
#pragma warning disable RK0010
#pragma warning disable RIP0005
#pragma warning disable 1591 


public partial class FECForm24Win : FECDataWindow
{
	protected XProgressBar oDCPrintBar;
	protected XFixedText HelpLabel;
	protected XPushButton oCCPBCancelAbort;
	protected XPushButton oCCPBSave;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBUpload;
	protected XPushButton oCCPBFECPrint;
	protected XPushButton oCCPBPrintValMsg;
	protected XPushButton oCCPBValidate;
	protected VO.CheckBox oDCAmendedCBX;
	protected XDateSLE oDCOriginalDateSLE;
	protected VO.FixedText oDCOriginalDateFx;
	protected VO.RadioButtonGroup oDCRptTypeRBG;
	protected VO.RadioButton Form24Radio;
	protected VO.RadioButton Form48Radio;
	protected XTextSLE oDCOriginalSLE;
	protected XNumberSLE oDCSequenceSLE;
	protected XFixedText oDCSequenceFx;
	protected XFixedText oDCOriginalFx;
	protected XDateSLE oDCDate2SLE;
	protected XFixedText ToDateLabel;
	protected XDateSLE oDCDate1SLE;
	protected XFixedText oDCFromFx;
	protected VO.GroupBox oDCRptDateGB;
	protected XFixedText ReceiptsLabel;
	protected XFixedText DisbursementsLabel;
	protected XFixedText DisbursementsCaption;
	protected XFixedText ReceiptsCaption;

	protected XUseFile oIvMaster;
	protected XUseFile oIvMastr2;
	protected XUseFile MasterSupFile;
	protected XUseFile oIvRopnKsh;
	protected XUseFile DisbursementsOpenFile;
	protected XUseFile ComFile;
	protected XUseFile oIvLogHis;
	protected XUseFile ElleliaFile;

	public virtual __Usual AmendedCBX
	{
		get { return oDCAmendedCBX; }
	}

	public virtual __Usual AmendSeq
	{
		// The sequence buffer is converted with a width of 3 and 0 decimals, then left-trimmed so
		// that any leading padding is dropped.
		get { return XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC((__Float)oDCSequenceSLE.Buffer, 3, 0)); }
	}

	public virtual __Usual OriginalDateSLE
	{
		get { return oDCOriginalDateSLE; }
	}

	public virtual __Usual OriginalFEC
	{
		get { return oDCOriginalSLE.Buffer; }
	}

	public virtual __Usual RptTypeRBG
	{
		get { return oDCRptTypeRBG; }
	}

	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl;

		// The clicked control is read through the event's late-bound Control property, and is null
		// when no event argument was passed.
		oControl = oControlEvent.IsNil ? null : (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		base.ButtonClick(oControlEvent);
		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}
		// Ticking the amended box enables the original-report and sequence fields, and unticking
		// it disables them again.
		if ((__Symbol)oControl.NameSym == FormSymbols._amendedcbx)
		{
			if (oDCAmendedCBX.Checked == true)
			{
				oDCOriginalSLE.Enable();
				oDCSequenceSLE.Enable();
			}
			else
			{
				oDCOriginalSLE.Disable();
				oDCSequenceSLE.Disable();
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Mode 1 is idle: Display is on, and Validate is on only when a file name exists. Mode 2 is
	/// busy and leaves Display unchanged. Mode 0 also switches Display back on. Any other value
	/// changes nothing.
	/// </summary>
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		if (nParAct == 1)
		{
			oCCPBDisplay.Enable();

			// When a file name is present, only Validate is enabled here, so print, message and
			// upload keep whatever state PBValidate last gave them.
			if (!XSharp.RT.Functions.Empty(cFECFileName))
			{
				oCCPBValidate.Enable();
			}
			else
			{
				oCCPBValidate.Disable();
				oCCPBPrintValMsg.Disable();
				oCCPBFECPrint.Disable();
				oCCPBUpload.Disable();
			}
		}
		else if (nParAct == 2 || nParAct == 0)
		{
			if (nParAct == 0)
			{
				oCCPBDisplay.Enable();
			}
			oCCPBValidate.Disable();
			oCCPBPrintValMsg.Disable();
			oCCPBFECPrint.Disable();
			oCCPBUpload.Disable();
		}
		return __Usual._NIL;
	}

	public virtual __Usual PBPrintValMsg(params __Usual[] args)
	{
		this.PrintValMsg(oDCPrintBar, HelpLabel);
		return __Usual._NIL;
	}

	public override __Usual PBValidate(params __Usual[] args)
	{
		// The print-message, print and upload buttons follow the base validation result, so a
		// failed validation blocks them until the next validation passes.
		if ((bool)base.PBValidate())
		{
			oCCPBPrintValMsg.Enable();
			oCCPBFECPrint.Enable();
			oCCPBUpload.Enable();
		}
		else
		{
			oCCPBPrintValMsg.Disable();
			oCCPBFECPrint.Disable();
			oCCPBUpload.Disable();
		}
		return __Usual._NIL;
	}

	public override __Usual PrintDisplay(params __Usual[] args)
	{
		// A print is already running, so the request is refused until the flag is cleared further
		// down.
		if (lStartPrn)
		{
			return false;
		}

		if (!(bool)this.xValidFields())
		{
			return false;
		}

		// Every step after Display is disabled before any file is opened.
		this.EnableDisableControls(2);

		// Each shared file is opened with the same arguments and given a named order, and the
		// method stops with false as soon as one of them is not in use.
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		if (!(bool)oIvMaster.Used)
		{
			return false;
		}
		oIvMaster.SetOrder("FILE");

		MasterSupFile = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		if (!(bool)MasterSupFile.Used)
		{
			return false;
		}
		MasterSupFile.SetOrder("CODE");

		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		if (!(bool)oIvMastr2.Used)
		{
			return false;
		}
		oIvMastr2.SetOrder("FILE");

		oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
		if (!(bool)oIvRopnKsh.Used)
		{
			return false;
		}
		oIvRopnKsh.SetOrder("DATE");

		DisbursementsOpenFile = new XUseFile("EOPN", "EOPN", true, false, 7);
		if (!(bool)DisbursementsOpenFile.Used)
		{
			return false;
		}
		DisbursementsOpenFile.SetOrder("DATE");

		ComFile = new XUseFile("COM", "COM", true, false, 7);
		if (!(bool)ComFile.Used)
		{
			return false;
		}
		ComFile.SetOrder("CODE");

		oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
		if (!(bool)oIvLogHis.Used)
		{
			return false;
		}
		oIvLogHis.SetOrder("LOG");

		// This file is opened with different arguments and is never checked with Used; XCdxDclxxx
		// runs before its order is set.
		ElleliaFile = new XUseFile("IVDCL000", "IVDCL000", false, false, 0);
		ZipCodes.Functions.XCdxDclxxx(ElleliaFile, 1);
		ElleliaFile.SetOrder("ElleliaOrd01");

		lStartPrn = true;
		// The report number is passed to the print window together with the caption and the output
		// device.
		nReportNo = 302;
		this.EnableDisableControls(0);
		oPrintWindow = new FECForm24Print(this, "FEC Form 24", sOutDevice, nReportNo);
		// After a valid print window is confirmed, it receives the date range and progress
		// controls, then all eight files, then prints, and is destroyed at the end.
		if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
		{
			XSharp.RT.Functions.Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, ReceiptsLabel, DisbursementsLabel, HelpLabel, oDCPrintBar);
			XSharp.RT.Functions.Send(oPrintWindow, "InitFiles", oIvMaster, MasterSupFile, oIvRopnKsh, DisbursementsOpenFile, ComFile, oIvMastr2, ElleliaFile, oIvLogHis);
			XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
			XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
		}
		else
		{
			// When no valid print window exists, the problem is reported with this window's
			// caption.
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}
		lStartPrn = false; // allow startup to do the printing ROUTINE
		// The window returns to the idle state, which re-evaluates Validate against the current
		// file name.
		this.EnableDisableControls(1);
		return true;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		// Defaults: report type 24, a range from yesterday to today, and today as the original
		// date. Each date is filled in only when empty, so earlier entries are kept.
		this.EnableDisableControls(1);
		oDCRptTypeRBG.Value = "24";
		oDCOriginalDateSLE.ParentFx = HelpLabel;
		if (XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
		{
			oDCDate1SLE.Buffer = ZipCodes.Functions.XDateToday() - 1;
		}
		if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
		{
			oDCDate2SLE.Buffer = ZipCodes.Functions.XDateToday();
		}
		if (XSharp.RT.Functions.Empty(oDCOriginalDateSLE.Buffer))
		{
			oDCOriginalDateSLE.Buffer = ZipCodes.Functions.XDateToday();
		}
		return true;
	}

	public virtual __Usual xValidFields(params __Usual[] args)
	{
		// Only the original date is checked here; the two range dates are not.
		if (XSharp.RT.Functions.Empty(oDCOriginalDateSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a date", "Missing Info");
			oDCOriginalDateSLE.SetFocus();
			return false;
		}
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Only the disbursements file is closed here.
		if (DisbursementsOpenFile != null)
		{
			DisbursementsOpenFile.Close();
		}
		return __Usual._NIL;
	}
}

public partial class ProblemDiag : XDialogWindow
{
	protected XCheckBox FixCheckBox;
	protected XCheckBox oDCIgnoreCBX;
	protected XCheckBox ExitCheckBox;
	protected VO.PushButton OkButton;
	protected XFixedText oDCFxProblem;
	protected XFixedText GoToLabel;
	private string cMessage;

	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl;

		oControl = oControlEvent.IsNil ? null : (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		base.ButtonClick(oControlEvent);
		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}
		// Each checkbox clears the other two, so they act like radio buttons. Clicking the checked
		// box can still leave all three clear.
		if ((__Symbol)oControl.NameSym == FormSymbols._fixcbx)
		{
			oDCIgnoreCBX.Checked = false;
			ExitCheckBox.Checked = false;
		}
		else if ((__Symbol)oControl.NameSym == FormSymbols._ignorecbx)
		{
			FixCheckBox.Checked = false;
			ExitCheckBox.Checked = false;
		}
		else if ((__Symbol)oControl.NameSym == FormSymbols._exitcbx)
		{
			FixCheckBox.Checked = false;
			oDCIgnoreCBX.Checked = false;
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Ignore returns 0, fix returns 1 and exit returns 2, tested in that order. When none is
	/// checked, OK leaves the dialog open.
	/// </summary>
	public virtual __Usual PBOK(params __Usual[] args)
	{
		if (oDCIgnoreCBX.Checked == true)
		{
			this.EndDialog(0);
		}
		else if (FixCheckBox.Checked == true)
		{
			this.EndDialog(1);
		}
		else if (ExitCheckBox.Checked == true)
		{
			this.EndDialog(2);
		}
		return __Usual._NIL;
	}

	public override __Usual PostInit(params __Usual[] args)
	{
		__Usual oParent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual uExtra = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		// The second argument becomes the problem text, and Fix is preselected so that OK has a
		// choice available straight away.
		oDCFxProblem.Buffer = uExtra;
		FixCheckBox.Checked = true;
		GoToLabel.Buffer = "Go to the program entitled 'Check FEC Line Numbers' in this section (or 'Reassign Form, Schedule, Line Number' in Tools->Utilities) " +
							"to clear up this and other discrepancies.";
		return __Usual._NIL;
	}
}
