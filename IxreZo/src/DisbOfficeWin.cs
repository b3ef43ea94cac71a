/*
 * A report-setup window that collects a date range, expense codes, an office, a party choice and
 * an optional CSV output file, then hands these to a DisbOfficePrint object that produces report
 * 214. XPreShow opens the EOPN file and fills in defaults, and it must run first because
 * PrintDisplay passes that file on. The click and edit handlers keep the paired options
 * consistent. PrintDisplay validates the dates, reopens MASTER, MASSUP and COM, and drives the
 * print object through a fixed sequence of calls. XWindowAxit closes whichever files were opened.
 */
using System;
using XSharp;

#pragma warning disable 105
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 649
#pragma warning disable 1591
#pragma warning disable 169
#pragma warning disable 628

public partial class DisbOfficeWin : XDataWindow
{
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected VO.GroupBox oDCRptDateGB;
	protected VO.CheckBox oDCDetailCBX;
	protected VO.CheckBox oDCSummaryCBX;
	protected VO.CheckBox oDCPartyCBX;
	protected XArraySLE oDCOfficeSLE;
	protected VO.GroupBox oDCOfficeGB;
	protected XPartySLE oDCPartySLE;
	protected XDescControl oDCPartyDSLE;
	protected VO.GroupBox oDCPartyGB;
	protected XExpenseSLE oDCExpCode1SLE;
	protected XDescControl oDCExpCode1DSLE;
	protected XExpenseSLE oDCExpCode2SLE;
	protected XDescControl oDCExpCode2DSLE;
	protected VO.GroupBox oDCExpenseGB;
	protected VO.CheckBox oDCExcelCBX;
	protected XTextSLE oDCFileNameSLE;
	protected VO.PushButton oCCPBSelect;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCToFx;
	protected XFixedText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCFxRecords;
	protected XFixedText oDCRecordsFx;
	protected XFixedText oDCFxTotal;
	protected XFixedText oDCTotalFx;
	/// <summary>
	/// EOPN is opened once, in XPreShow. The other three files are closed and reopened on every
	/// print run, and all four stay open until XWindowAxit.
	/// </summary>
	private XUseFile oIvMaster;
	private XUseFile oIvMassup;
	private XUseFile oIvEopnKsh;
	private XUseFile oIvComKsh;
	/// <summary>
	/// Each of these properties returns its control as a usual, so other code can reach the control
	/// by name.
	/// </summary>
	public virtual __Usual DetailCBX { get { return this.oDCDetailCBX; } }
	public virtual __Usual ExpCode1SLE { get { return this.oDCExpCode1SLE; } }
	public virtual __Usual ExpCode2SLE { get { return this.oDCExpCode2SLE; } }
	public virtual __Usual OfficeSLE { get { return this.oDCOfficeSLE; } }
	public virtual __Usual PartyCBX { get { return this.oDCPartyCBX; } }
	public virtual __Usual PartySLE { get { return this.oDCPartySLE; } }
	public virtual __Usual SummaryCBX { get { return this.oDCSummaryCBX; } }
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args == null || args.Length < 1 ? __Usual._NIL : args[0];
		// The control is read late-bound from the event's Control variable, then dispatched on by
		// its NameSym.
		VO.Control oControl = (VO.Control)__Usual.ToObject(oControlEvent == __Usual._NIL ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		base.ButtonClick(oControlEvent);
		// The base handler has already run by this point, so skipping only bypasses the
		// window-specific reactions below.
		if (this.SkipEdit)
		{
			return __Usual._NIL;
		}
		// Detail and summary act as a pair: checking one unchecks the other, and unchecking one
		// checks the other, so a click on either leaves exactly one of them checked.
		if ((__Symbol)oControl.NameSym == FormFieldSymbols._detailcbx)
		{
			if (__Usual.__InexactEquals(this.oDCDetailCBX.Checked, true))
			{
				this.oDCSummaryCBX.Checked = false;
			}
			else
			{
				this.oDCSummaryCBX.Checked = true;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._summarycbx)
		{
			if (__Usual.__InexactEquals(this.oDCSummaryCBX.Checked, true))
			{
				this.oDCDetailCBX.Checked = false;
			}
			else
			{
				this.oDCDetailCBX.Checked = true;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._excelcbx)
		{
			if (__Usual.__InexactEquals(this.oDCExcelCBX.Checked, true))
			{
				// A default name is only supplied when the field is empty, so a name chosen
				// earlier survives toggling the box on again.
				if (XSharp.RT.Functions.Empty(this.oDCFileNameSLE.CurrentText))
				{
					// For example, the default is the temp path followed by "REP", the user number
					// and ".CSV".
					this.oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "REP" + ZipCodes.Functions.GLOcUSERNO + ".CSV";
				}
				this.oDCFileNameSLE.Enable();
				this.oCCPBSelect.Enable();
			}
			else
			{
				// Unchecking clears the name, so checking the box again regenerates the default
				// name.
				this.oDCFileNameSLE.Disable();
				this.oDCFileNameSLE.Buffer = XSharp.Core.Functions.Space(0u);
				this.oCCPBSelect.Disable();
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._partycbx)
		{
			// The party checkbox and the party code are alternatives: checking the box clears the
			// code, and EditChange unchecks the box once a code is typed.
			if (__Usual.__InexactEquals(this.oDCPartyCBX.Checked, true))
			{
				this.oDCPartySLE.Buffer = XSharp.Core.Functions.Space(0u);
			}
		}

		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args == null || args.Length < 1 ? __Usual._NIL : args[0];
		object oControl = __Usual.ToObject(oControlEvent == __Usual._NIL ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		base.EditChange(oControlEvent);
		// This reads the lSkipEdit field directly, while ButtonClick uses the SkipEdit property.
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}
		// oControl is typed as object here, so NameSym has to be fetched late-bound.
		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._partysle)
		{
			if (!XSharp.RT.Functions.Empty(this.oDCPartySLE.Buffer))
			{
				this.oDCPartyCBX.Checked = false;
			}
		}
		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// Zero puts the window into its busy state: inputs are disabled and the record, total and
		// progress displays are shown. Any other value reverses this. The party code field is not
		// touched in either branch.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			this.oDCDate1SLE.Disable();
			this.oDCDate2SLE.Disable();
			this.oDCExpCode1SLE.Disable();
			this.oDCExpCode2SLE.Disable();
			this.oDCOfficeSLE.Disable();
			this.oDCDetailCBX.Disable();
			this.oDCSummaryCBX.Disable();
			this.oDCExcelCBX.Disable();
			this.oDCPartyCBX.Disable();
			this.oDCFileNameSLE.Disable();
			this.oCCPBSelect.Disable();
			this.oDCRecordsFx.Show();
			this.oDCTotalFx.Show();
			this.oDCFxRecords.Show();
			this.oDCFxTotal.Show();
			this.oDCPrintBar.Show();
		}
		else
		{
			this.oDCDate1SLE.Enable();
			this.oDCDate2SLE.Enable();
			this.oDCExpCode1SLE.Enable();
			this.oDCExpCode2SLE.Enable();
			this.oDCOfficeSLE.Enable();
			this.oDCDetailCBX.Enable();
			this.oDCSummaryCBX.Enable();
			this.oDCExcelCBX.Enable();
			// The file name and Select button come back only if Excel output is still checked,
			// matching ButtonClick.
			if (__Usual.__InexactEquals(this.oDCExcelCBX.Checked, true))
			{
				this.oDCFileNameSLE.Enable();
				this.oCCPBSelect.Enable();
			}
			this.oDCPartyCBX.Enable();
			this.oDCRecordsFx.Hide();
			this.oDCTotalFx.Hide();
			this.oDCFxRecords.Hide();
			this.oDCFxTotal.Hide();
			this.oDCPrintBar.Hide();
		}
		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] args)
	{
		// The dialog starts at the current file name if that file exists, and otherwise at a
		// "*.CSV" pattern in the temp path.
		VO.SaveAsDialog oDlg = new VO.SaveAsDialog(new __Usual[] { this, XSharp.Core.Functions.File((string)this.oDCFileNameSLE.CurrentText) ? (__Usual)this.oDCFileNameSLE.CurrentText : (__Usual)(ZipCodes.Functions.GLOcTEMPPATH + "*.CSV") });
		oDlg.Show();
		// An empty FileName is treated as a cancel, so the previous name is kept.
		if (!XSharp.RT.Functions.Empty(oDlg.FileName))
		{
			this.oDCFileNameSLE.Buffer = oDlg.FileName;
		}
		oDlg.Destroy();
		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		__Usual uExtra = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Each code field gets the control that shows its description. The ParentFx targets are
		// the help text for the office field and the description controls for the expense codes.
		this.oDCPartySLE.DescControl = this.oDCPartyDSLE;
		this.oDCExpCode1SLE.DescControl = this.oDCExpCode1DSLE;
		this.oDCExpCode2SLE.DescControl = this.oDCExpCode2DSLE;
		this.oDCOfficeSLE.ParentFx = this.oDCFxHelp;
		this.oDCExpCode1SLE.ParentFx = this.oDCExpCode1DSLE;
		this.oDCExpCode2SLE.ParentFx = this.oDCExpCode2DSLE;

		return __Usual._NIL;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		// Prevent multi-tasking
		if (lStartPrn)
		{
			// Returns false without touching controls when a run is already in progress or
			// validation fails.
			return false;
		}

		// Validate all fields on the window before printing
		if (!this.XValidFields())
		{
			return false;
		}

		// The flag is cleared again after the print object finishes, whether or not it was valid.
		lStartPrn = true;
		this.EnableDisableControls(0);
		// Copies left open by a previous run are closed before new ones are opened.
		oIvMaster?.Close();
		oIvMassup?.Close();
		oIvComKsh?.Close();
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		oIvMassup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		oIvComKsh = new XUseFile("COM", "COM", true, false, 7);

		nReportNo = 214;
		oPrintWindow = new DisbOfficePrint(this, this.Caption, sOutDevice, nReportNo);
		// The print object is driven by late-bound sends in a fixed order: IsValid, then
		// InitValues with the dates, file name and progress controls, then InitFiles, then
		// StartPrinting, and finally Destroy.
		if (XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
		{
			// Initialize the Printing Window
			XSharp.RT.Functions.Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer,
			this.oDCFileNameSLE.CurrentText, this.oDCFxRecords,
			this.oDCFxTotal, this.oDCPrintBar, this.oDCFxHelp);

			XSharp.RT.Functions.Send(oPrintWindow, "InitFiles", oIvEopnKsh, oIvMaster, oIvMassup, oIvComKsh);

			// Start the Printing process
			XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
			XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}

		lStartPrn = false;
		// This message and the re-enabling of controls happen even when the printer object was not
		// valid.
		this.oDCFxHelp.Buffer = "FINISHED PRINTING";
		this.EnableDisableControls(1);
		return true;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		// Open eopn.ksh
		this.oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
		// If EOPN could not be opened, false is returned before any defaults are set.
		if (!this.oIvEopnKsh.Used)
		{
			// The File is not open
		return false;
		}

		// Builds "01/01/" plus the four-digit current year, so the range starts on the first of
		// January of this year. CToD parses it under the current date setting.
		this.oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD("01/01/" + XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year(ZipCodes.Functions.XDateToday()), 4u));
		this.oDCDate2SLE.Buffer = ZipCodes.Functions.XDateToday();
		this.oDCDate1SLE.ParentFx = this.oDCFxHelp;
		this.oDCDate2SLE.ParentFx = this.oDCFxHelp;
		this.oDCDetailCBX.Checked = true;
		this.oDCPartyCBX.Checked = true;

		// The office field is seeded from two global settings.
		ZipCodes.Functions.XSetOffice(ZipCodes.Functions.GLOcBRNSTATE, ZipCodes.Functions.GLOcCMTETYPE, this.oDCOfficeSLE);

		// Excel output starts unchecked, so the file name and Select button are disabled again
		// straight after the general enable.
		this.EnableDisableControls(1);
		this.oDCFileNameSLE.Disable();
		this.oCCPBSelect.Disable();
		return true;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		// Validate the required fields are not blank
		if (XSharp.RT.Functions.Empty(this.oDCDate1SLE.Buffer))
		{
			// Checks run in order, and the first failure shows a message, focuses the offending
			// field and returns false.
			ZipCodes.Functions.MsgBox("Enter a Beginning Date", "Missing Date");
			this.oDCDate1SLE.SetFocus();
			return false;
		}

		if (XSharp.RT.Functions.Empty(this.oDCDate2SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("Enter an Ending Date");
			this.oDCDate2SLE.SetFocus();
			return false;
		}

		// Equal dates pass; only an end date strictly earlier than the start date is rejected.
		if (this.oDCDate2SLE.Buffer < this.oDCDate1SLE.Buffer)
		{
			ZipCodes.Functions.MsgBox("The ending date must be greater than the beginning date.", "Dates transposed");
			this.oDCDate2SLE.SetFocus();
			return false;
		}

		return true;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Close all files
		if (this.oIvEopnKsh != null)
		{
			// Each file is closed only if it was created, since a window closed before any print
			// run has only EOPN open.
			this.oIvEopnKsh.Close();
		}
		if (this.oIvMaster != null)
		{
			this.oIvMaster.Close();
		}
		if (this.oIvMassup != null)
		{
			this.oIvMassup.Close();
		}
		if (this.oIvComKsh != null)
		{
			this.oIvComKsh.Close();
		}

		return __Usual._NIL;
	}
}
