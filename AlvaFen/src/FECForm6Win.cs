/*
 * A report window collects a date range, an amount filter and amendment details, then hands them
 * to a print window to produce a report. XPreShow fills in defaults and EnableDisableControls(1)
 * puts the form in its editable state. The focus and click handlers show or hide the second amount
 * and the amendment fields as the user edits. PrintDisplay checks the inputs with xValidFields,
 * opens eight data files and passes the values and files to a FECForm6Print. The Validate button
 * then turns the print, upload and message buttons on or off. EnableDisableControls switches the
 * controls between the idle, preparing and printing states.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class FECForm6Win : FECDataWindow
{
	protected XGroupBox oDCRptDateGB;

	protected XFixedText10 oDCFromFx;

	protected XDateSLE oDCDate1SLE;

	protected XFixedText10 oDCToFx;

	protected XDateSLE oDCDate2SLE;

	protected XProgressBar oDCPrintBar;

	protected XHelpText oDCFxHelp;

	protected XFixedText10 oDCRcptFx;

	protected XFixedText10 oDCFxRcpt;

	protected XFixedText10 oDCDisbFx;

	protected XFixedText10 oDCFxDisb;

	protected XNumberSLE oDCAmount2SLE;

	protected VO.FixedText oDCAmttoFx;

	protected XNumberSLE oDCAmount1SLE;

	protected XGLERSLE oDCAmtGLER;

	protected XGroupBox oDCAmountGB;

	protected XPushButton oCCPBCancelAbort;

	protected XPushButton oCCPBSave;

	protected XPushButton oCCPBDisplay;

	protected XPushButton oCCPBUpload;

	protected XPushButton oCCPBFECPrint;

	protected XPushButton10 oCCPBPrintValMsg;

	protected XPushButton oCCPBValidate;

	protected XCheckBox10 oDCAmendedCBX;

	protected XDateSLE oDCOriginalDateSLE;

	protected XFixedText10 oDCOriginalDateFx;

	protected XTextSLE oDCOriginalSLE;

	protected XNumberSLE oDCSequenceSLE;

	protected XFixedText10 oDCSequenceFx;

	protected XFixedText10 oDCOriginalFx;

	/// <summary>
	/// Data file handles are kept as fields so PrintDisplay can open them in turn and pass all
	/// eight to the print window through InitFiles.
	/// </summary>
	protected XUseFile oIvMaster;
	protected XUseFile oIvMasSup;
	protected XUseFile oIvRopnKsh;
	protected XUseFile oIvEopnKsh;
	protected XUseFile oIvComKsh;
	protected XUseFile oIvMastr2;
	protected XUseFile oIvDclxxx;
	protected XUseFile oIvLogHis;

	public virtual __Usual AmendedCBX
	{
		get
		{
			return new __Usual(new __Usual((object)oDCAmendedCBX));
		}
	}

	/// <summary>
	/// Returns the sequence number as left-trimmed text, formatted with width 3 and no decimals.
	/// </summary>
	public virtual __Usual AmendSeq
	{
		get
		{
			return LTrim(ZipCodes.Functions.NtoC((__Float)oDCSequenceSLE.Buffer, 3, 0));
		}
	}

	public virtual __Usual OriginalDateSLE
	{
		get
		{
			return new __Usual(new __Usual((object)oDCOriginalDateSLE));
		}
	}

	public virtual __Usual OriginalFEC
	{
		get
		{
			return oDCOriginalSLE.Buffer;
		}
	}

	/// <summary>
	/// The base handler runs first, and nothing more happens while SkipEdit is set.
	/// </summary>
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
		VO.Control oControl = __Usual.ToObject(oControlEvent) == null ? null : (VO.Control)__Usual.ToObject(IVarGet(oControlEvent, "Control"));
		base.ButtonClick(oControlEvent);
		if (SkipEdit)
		{
			return __Usual._NIL;
		}
		if (oControl.NameSym == FormSymbols._amendedcbx)
		{
			// Checking Amended enables the original-filing fields and defaults the original date
			// to the report's ending date. Unchecking blanks that date with an empty CToD result
			// and disables all three fields.
			if (__Usual.__InexactEquals(oDCAmendedCBX.Checked, true))
			{
				oDCOriginalDateSLE.Enable();
				oDCOriginalDateSLE.Buffer = oDCDate2SLE.Buffer;
				oDCOriginalSLE.Enable();
				oDCSequenceSLE.Enable();
			}
			else
			{
				oDCOriginalDateSLE.Buffer = CToD(Space(10));
				oDCOriginalDateSLE.Disable();
				oDCOriginalSLE.Disable();
				oDCSequenceSLE.Disable();
			}
		}
		return __Usual._NIL;
	}

	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
		VO.Control oControl = __Usual.ToObject(oEditFocusChangeEvent) == null ? null : (VO.Control)__Usual.ToObject(IVarGet(oEditFocusChangeEvent, "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);
		// Acts only when a control loses focus, so the amount fields change once the comparison
		// choice is final.
		if (!(bool)IVarGet(oEditFocusChangeEvent, "GotFocus"))
		{
			if (oControl.NameSym == FormSymbols._amtgler)
			{
				// An empty comparison resets both amounts to 0 and shows the second amount. The
				// value "R" keeps the second amount visible. Any other value zeroes and hides it,
				// so a stale upper amount never reaches the report.
				if (Empty(oDCAmtGLER.Buffer))
				{
					oDCAmount1SLE.Buffer = 0;
					oDCAmount2SLE.Buffer = 0;
					oDCAmttoFx.Show();
					oDCAmount2SLE.Show();
				}
				else
				{
					if (__Usual.__InexactEquals(oDCAmtGLER.Buffer, "R"))
					{
						oDCAmttoFx.Show();
						oDCAmount2SLE.Show();
					}
					else
					{
						oDCAmount2SLE.Buffer = 0;
						oDCAmttoFx.Hide();
						oDCAmount2SLE.Hide();
					}
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Mode 1 is the idle, editable state. Mode 2 is used while files are being opened and shows
	/// the receipt and disbursement labels. Mode 0 is used while printing and re-enables Display.
	/// Both 2 and 0 lock all inputs and the downstream buttons.
	/// </summary>
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;

		if (__Usual.__InexactEquals(nParAct, 1))
		{
			oCCPBDisplay.Enable();
			oDCRcptFx.Hide();
			oDCFxRcpt.Hide();
			oDCDisbFx.Hide();
			oDCFxDisb.Hide();
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCAmount1SLE.Enable();
			oDCAmount2SLE.Enable();
			oDCAmtGLER.Enable();
			// Validate needs an output file name, so without one every step after it is disabled
			// too.
			if (!Empty(cFECFileName))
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
		else
		{
			if (__Usual.__InexactEquals(nParAct, 2) || __Usual.__InexactEquals(nParAct, 0))
			{
				if (__Usual.__InexactEquals(nParAct, 2))
				{
					oDCRcptFx.Show();
					oDCFxRcpt.Show();
					oDCDisbFx.Show();
					oDCFxDisb.Show();
				}
				else
				{
					oCCPBDisplay.Enable();
				}
				oDCDate1SLE.Disable();
				oDCDate2SLE.Disable();
				oDCAmount1SLE.Disable();
				oDCAmount2SLE.Disable();
				oDCAmtGLER.Disable();
				oCCPBValidate.Disable();
				oCCPBPrintValMsg.Disable();
				oCCPBFECPrint.Disable();
				oCCPBUpload.Disable();
			}
		}
		return __Usual._NIL;
	}

	public virtual __Usual PBPrintValMsg(params __Usual[] args)
	{
		PrintValMsg(new __Usual((object)oDCPrintBar), new __Usual((object)oDCFxHelp));
		return __Usual._NIL;
	}

	public override __Usual PBValidate(params __Usual[] args)
	{
		// Print, FEC print and upload become usable only after the base validation returns true. A
		// failed validation disables them again.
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
		// lStartPrn blocks a second run while one is already printing, because it is set before
		// the print window starts and cleared only after it is destroyed.
		if (lStartPrn)
		{
			return false;
		}
		if (!(bool)xValidFields())
		{
			return false;
		}
		// Inputs are locked before the files are opened. Each file must report Used and gets the
		// index order the print window relies on, otherwise the method returns false.
		EnableDisableControls(2);
		this.oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		if (!(bool)oIvMaster.Used)
		{
			return false;
		}
		oIvMaster.SetOrder("FILE");
		this.oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		if (!(bool)oIvMasSup.Used)
		{
			return false;
		}
		oIvMasSup.SetOrder("CODE");
		this.oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		if (!(bool)oIvMastr2.Used)
		{
			return false;
		}
		oIvMastr2.SetOrder("FILE");
		this.oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
		if (!(bool)oIvRopnKsh.Used)
		{
			return false;
		}
		oIvRopnKsh.SetOrder("DATE");
		this.oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
		if (!(bool)oIvEopnKsh.Used)
		{
			return false;
		}
		oIvEopnKsh.SetOrder("DATE");
		this.oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
		if (!(bool)oIvComKsh.Used)
		{
			return false;
		}
		oIvComKsh.SetOrder("CODE");
		this.oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
		if (!(bool)oIvLogHis.Used)
		{
			return false;
		}
		oIvLogHis.SetOrder("LOG");
		// This file is opened with different flags and is not checked for Used. XCdxDclxxx is
		// called on it before its order is set.
		this.oIvDclxxx = new XUseFile("IVDCL000", "IVDCL000", false, false, 0);
		ZipCodes.Functions.XCdxDclxxx(oIvDclxxx, 1);
		oIvDclxxx.SetOrder("ElleliaOrd01");
		lStartPrn = true;
		nReportNo = 301;
		EnableDisableControls(0);
		this.oPrintWindow = new FECForm6Print(new __Usual((object)this), "FEC Form 6", sOutDevice, nReportNo);
		if ((bool)Send(oPrintWindow, "IsValid"))
		{
			// Only the first character of the comparison text is sent. For example, the default
			// "Greater than or Equal to" sends "G". The receipt and disbursement labels, help text
			// and progress bar are passed along so the print window can update them.
			Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, SubStr3((string)oDCAmtGLER.Buffer, 1, 1), oDCAmount1SLE.Buffer, oDCAmount2SLE.Buffer, new __Usual((object)oDCFxRcpt), new __Usual((object)oDCFxDisb), new __Usual((object)oDCFxHelp), new __Usual((object)oDCPrintBar));
			Send(oPrintWindow, "InitFiles", new __Usual((object)oIvMaster), new __Usual((object)oIvMasSup), new __Usual((object)oIvRopnKsh), new __Usual((object)oIvEopnKsh), new __Usual((object)oIvComKsh), new __Usual((object)oIvMastr2), new __Usual((object)oIvDclxxx), new __Usual((object)oIvLogHis));
			Send(oPrintWindow, "StartPrinting", true);
			// The print window is destroyed right after StartPrinting returns, so each run creates
			// a fresh one.
			Send(oPrintWindow, "Destroy");
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}
		// The guard is cleared and the form returns to mode 1 whether or not the printer object
		// was valid.
		lStartPrn = false;
		EnableDisableControls(1);
		return true;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		EnableDisableControls(1);
		// The default period runs from two days before today through today. For example, if today
		// is the 10th, it covers the 8th to the 10th.
		oDCDate1SLE.Buffer = Today() - 2;
		oDCDate2SLE.Buffer = Today();
		oDCDate1SLE.ParentFx = new __Usual(new __Usual((object)oDCFxHelp));
		oDCDate2SLE.ParentFx = new __Usual(new __Usual((object)oDCFxHelp));
		oDCAmtGLER.ParentFx = new __Usual(new __Usual((object)oDCFxHelp));
		// The default filter is "greater than or equal to 1000". The second amount starts at 0 and
		// hidden, matching what EditFocusChange does for any choice other than "R".
		oDCAmtGLER.Buffer = "Greater than or Equal to";
		oDCAmount1SLE.Buffer = 1000;
		oDCAmount2SLE.Buffer = 0;
		oDCAmttoFx.Hide();
		oDCAmount2SLE.Hide();
		oDCDate1SLE.ParentMs = "Enter the starting date of your reporting period.  Use the up and down arrows or hit <F3> for a calendar.";
		oDCDate2SLE.ParentMs = "Enter the ending date of your reporting period.  Use the up and down arrows or hit <F3> for a calendar.";
		oDCOriginalDateSLE.ParentFx = new __Usual(new __Usual((object)oDCFxHelp));
		oDCOriginalSLE.ParentFx = new __Usual(new __Usual((object)oDCFxHelp));
		oDCSequenceSLE.ParentFx = new __Usual(new __Usual((object)oDCFxHelp));
		return true;
	}

	public virtual __Usual xValidFields(params __Usual[] args)
	{
		if (Empty(oDCDate1SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a beginning date", "Missing Info");
			oDCDate1SLE.SetFocus();
			return false;
		}
		if (Empty(oDCDate2SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter an ending date", "Missing Info");
			oDCDate2SLE.SetFocus();
			return false;
		}
		// The two amounts are added, so the check fails only when they sum to zero. For example,
		// 1000 and 0 passes, but 0 and 0 fails, as does -5 and 5.
		if (Empty(oDCAmtGLER.Buffer) || __Usual.__InexactEquals(oDCAmount1SLE.Buffer + oDCAmount2SLE.Buffer, 0))
		{
			ZipCodes.Functions.MsgBox("You must enter an amount", "Missing Info");
			oDCAmtGLER.SetFocus();
			return false;
		}
		return true;
	}
}
