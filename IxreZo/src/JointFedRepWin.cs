/*
 * Runs a report window that collects a date range, a format choice and an optional CSV export
 * path, then passes five open data files to a print class. PrintDisplay blocks a second run while
 * one is in progress using lStartPrn, and validates the fields. It locks the inputs, shows the
 * progress controls, and opens the four shared files and the exclusive work file, keeping them for
 * later runs. It then calls the print object's InitValues, StartPrinting and Destroy, in that
 * order. XWindowAxit closes whichever files are still held.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

public partial class JointFedRepWin : XDataWindow
{
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected GroupBox oDCRptDateGB;
	protected XFixedText oDCFromFx;
	protected XFixedText oDCToFx;
	protected XRadioButton oCCDetailRB;
	protected XRadioButton oCCSummaryRB;
	protected RadioButtonGroup oDCFormatRBG;
	protected CheckBox oDCExcelCBX;
	protected XTextSLE oDCFileNameSLE;
	protected PushButton oCCPBSelect;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBPrint;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCFxRecords;
	protected XFixedText oDCFxTotal;
	protected XFixedText oDCTotalFx;
	protected XFixedText oDCRecordsFx;

	/// <summary>
	/// Each file stays null until PrintDisplay opens it successfully, so later runs reuse it and
	/// XWindowAxit closes only the ones that were opened.
	/// </summary>
	private XUseFile oIvMaster;
	private XUseFile oIvRopnKsh;
	private XUseFile oIvEopnKsh;
	private XUseFile oIvComKsh;
	private XUseFile oIvTemxxx;

	public virtual __Usual Date1SLE
	{
		get
		{
			return new __Usual(oDCDate1SLE);
		}
		set
		{
			oDCDate1SLE = (XDateSLE)__Usual.ToObject(value);
		}
	}

	public virtual __Usual Date2SLE
	{
		get
		{
			return new __Usual(oDCDate2SLE);
		}
		set
		{
			oDCDate2SLE = (XDateSLE)__Usual.ToObject(value);
		}
	}

	public virtual __Usual FormatRBG
	{
		get
		{
			return new __Usual(oDCFormatRBG);
		}
	}

	public virtual __Usual FxRecords
	{
		get
		{
			return new __Usual(oDCFxRecords);
		}
	}

	public virtual __Usual FxTotal
	{
		get
		{
			return new __Usual(oDCFxTotal);
		}
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

		object eventObject = __Usual.ToObject(oControlEvent);
		// The clicked control is read through the late-bound Control property of the event object.
		Control oControl = eventObject == null ? null : (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(eventObject, "Control"));

		// The base handler runs before the SkipEdit check, so it still runs when this method
		// returns early.
		base.ButtonClick(oControlEvent);

		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		if ((__Symbol)oControl.NameSym == FormFieldSymbols._excelcbx)	// "Excel" Checkbox
		{
			if ((bool)oDCExcelCBX.Checked)
			{
				// The default path is filled in only when the field is empty, so a path the user
				// typed survives unchecking and rechecking the box.
				if (XSharp.RT.Functions.Empty(oDCFileNameSLE.CurrentText))
				{
					oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "JointFed.csv";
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
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

		// A value of 0 locks the criteria and shows the progress controls. Any other value, such
		// as the 1 passed by PrintDisplay and XPreShow, unlocks the criteria and hides them.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			oDCDate1SLE.Disable();		// Beginning Date
			oDCDate2SLE.Disable();		// Ending Date
			oDCFormatRBG.Disable();
			oDCRecordsFx.Show();
			oDCTotalFx.Show();
			oDCFxRecords.Show();
			oDCFxTotal.Show();
			oDCPrintBar.Show();
		}
		else
		{
			oDCDate1SLE.Enable();		// Beginning Date
			oDCDate2SLE.Enable();		// Ending Date
			oDCFormatRBG.Enable();
			oDCRecordsFx.Hide();
			oDCTotalFx.Hide();
			oDCFxRecords.Hide();
			oDCFxTotal.Hide();
			oDCPrintBar.Hide();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] args)
	{
		StandardFileDialog oDlg;

		// The dialog opens at the current path if that file exists, otherwise at the temp folder
		// with a *.CSV pattern.
		oDlg = new SaveAsDialog(new __Usual(this), XSharp.Core.Functions.File((string)oDCFileNameSLE.CurrentText) ? oDCFileNameSLE.CurrentText : (__Usual)(ZipCodes.Functions.GLOcTEMPPATH + "*.CSV"));
		oDlg.Show();
		// An empty file name from the dialog leaves the field unchanged.
		if (!XSharp.RT.Functions.Empty(oDlg.FileName))
		{
			oDCFileNameSLE.Buffer = oDlg.FileName;
		}
		oDlg.Destroy();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		oDCFormatRBG.Value = "D";

		// Both date fields send their help messages to the same help text control.
		oDCDate1SLE.ParentFx = new __Usual(oDCFxHelp);
		oDCDate2SLE.ParentFx = new __Usual(oDCFxHelp);

		oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report.";
		oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report.";

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		// Returns at once if a run is already in progress, for example after a second click.
		if (lStartPrn)
		{
			return false;
		}

		if (!(bool)XValidFields())
		{
			return false;
		}

		lStartPrn = true;

		// The inputs are locked before any file opens. Every failure branch below resets lStartPrn
		// and unlocks the inputs, so the window becomes editable again.
		EnableDisableControls(0);

		if (oIvMaster == null)
		{
			oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);	// Shared
			if (!(bool)oIvMaster.Used)
			{
				// Setting the field back to null makes the next run try to open this file again.
				oIvMaster = null;
				lStartPrn = false;
				EnableDisableControls(1);
				return false;
			}
		}

		if (oIvRopnKsh == null)
		{
			oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);	// Shared
			if (!(bool)oIvRopnKsh.Used)
			{
				oIvRopnKsh = null;
				lStartPrn = false;
				EnableDisableControls(1);
				return false;
			}
		}

		if (oIvEopnKsh == null)
		{
			oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);	// Shared
			if (!(bool)oIvEopnKsh.Used)
			{
				oIvEopnKsh = null;
				lStartPrn = false;
				EnableDisableControls(1);
				return false;
			}
		}

		if (oIvComKsh == null)
		{
			oIvComKsh = new XUseFile("COM", "COM", true, false, 7);	// Shared
			if (!(bool)oIvComKsh.Used)
			{
				oIvComKsh = null;
				lStartPrn = false;
				EnableDisableControls(1);
				return false;
			}
		}

		if (oIvTemxxx == null)
		{
			// On the first run the work file is opened exclusively and indexed. On later runs it
			// is emptied with Zap instead, so no rows from a previous run remain.
			oIvTemxxx = new XUseFile("IVTEM000", "IVTEM000", false, false, 0);	// Exclusive
			ZipCodes.Functions.XCdxTemxxx(oIvTemxxx, "DCRA");
		}
		else
		{
			oIvTemxxx.Zap();
		}
		oIvTemxxx.SetOrder("DATENAME");

		// The report number is passed to the print class.
		nReportNo = 210;

		// Print jobs - Report Class:
		oPrintWindow = new JointFedRepPrint(new __Usual(this), "Joint Federal", sOutDevice, nReportNo, 2, false);
		if ((bool)XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "IsValid"))
		{
			// InitValues must run before StartPrinting. It receives the Excel flag and path, all
			// five files, the progress bar and the help text control.
			XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "InitValues", oDCExcelCBX.Checked, oDCFileNameSLE.Buffer, new __Usual(oIvMaster), new __Usual(oIvRopnKsh), new __Usual(oIvEopnKsh), new __Usual(oIvComKsh), new __Usual(oIvTemxxx), new __Usual(oDCPrintBar), new __Usual(oDCFxHelp));
			XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "StartPrinting", true);
			XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "Destroy");
		}
		else
		{
			// When the print object is not valid, the problem is reported, but the code still
			// falls through to the reset below and returns true.
			ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
		}

		lStartPrn = false;

		// Enable Report Button:
		oDCFxHelp.Buffer = "FINISHED PRINTING";
		EnableDisableControls(1);

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Each file is closed only if a run has opened it.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}

		if (oIvRopnKsh != null)
		{
			oIvRopnKsh.Close();
		}

		if (oIvEopnKsh != null)
		{
			oIvEopnKsh.Close();
		}

		if (oIvComKsh != null)
		{
			oIvComKsh.Close();
		}

		if (oIvTemxxx != null)
		{
			oIvTemxxx.Close();
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		// If Excel is checked but the path is empty, the box is unchecked without a message. This
		// method always returns true, so printing goes ahead without an export.
		if ((bool)oDCExcelCBX.Checked)
		{
			if (XSharp.RT.Functions.Empty(oDCFileNameSLE.Buffer))
			{
				oDCExcelCBX.Checked = false;
			}
		}
		return true;
	}
}
