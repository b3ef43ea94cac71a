/*
 * Shows a receipts report form where the user picks a date range, a report type, contributor
 * categories and an optional CSV file, then runs a ContYearPrint report with those choices.
 * XPreShow opens ROPN in DATE order and fills the two date fields from its first and last dated
 * records. PrintDisplay validates the inputs, locks the controls, reopens MASTER and MASTR2, and
 * passes values, progress controls and all three files to the print object. XWindowAxit closes
 * whichever files are open.
 */
using System;
using System.Linq;
using XSharp;

public partial class ContYearWin : XDataWindow
{
	
	/// <summary>
	/// Opened by XPreShow and shared with the print window through InitFiles, so it must be open
	/// before PrintDisplay runs.
	/// </summary>
	private XUseFile oIvRopnKsh;
	
	/// <summary>
	/// Closed and reopened on every print run, so each report gets a new handle.
	/// </summary>
	private XUseFile oIvMaster;
	
	private XUseFile oIvMastr2;
	
	private string cTip = null;
    /// <summary>
    /// These properties hand the checkbox controls themselves to callers as usual values, not their
    /// checked state.
    /// </summary>
    public virtual __Usual AllCmteCBX
    {
        get
        {
            return (__Usual)this.oDCAllCmteCBX;
        }
    }

    public virtual __Usual ExcelCBX
    {
        get
        {
            return (__Usual)this.oDCExcelCBX;
        }
    }

    public virtual __Usual IndCBX
    {
        get
        {
            return (__Usual)this.oDCIndCBX;
        }
    }

    public virtual __Usual InKindCBX
    {
        get
        {
            return (__Usual)this.oDCinKindCBX;
        }
    }

    public virtual __Usual PACCBX
    {
        get
        {
            return (__Usual)this.oDCPACCBX;
        }
    }

    public virtual __Usual VenCBX
    {
        get
        {
            return (__Usual)this.oDCVendorCBX;
        }
    }
    

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] uArgs)
	{
		// The event is the first argument; without one it stays NIL and no Control is read from
		// it.
		__Usual oControlEvent = (uArgs != null && uArgs.Length >= 1) ? uArgs[0] : __Usual._NIL;
		__Usual uControl = default(__Usual);
		if (oControlEvent != __Usual._NIL)
		{
			uControl = XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control");
		}
		var oControl = (VO.Control)__Usual.ToObject(uControl);

		// The base class handles the click first; the Excel logic then runs only when SkipEdit is
		// false.
		base.ButtonClick(oControlEvent);
		if (!SkipEdit)
		{
			if ((__Symbol)oControl.NameSym == FormFieldSymbols._excelcbx)
			{
				if (__Usual.__InexactEquals(oDCExcelCBX.Checked, true))
				{
					// Checking Excel fills an empty file name with a default of the temp path,
					// "REP", the user number and ".CSV", but keeps any name already typed.
					if (XSharp.RT.Functions.Empty(oDCFileNameSLE.CurrentText))
					{
						oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "REP" + ZipCodes.Functions.GLOcUSERNO + ".CSV";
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
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		__Usual nParAct = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// A value of 0 locks every input and shows the progress fields while printing; any other
		// value restores input and hides them.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCTipRBG.Disable();
			oDCinKindCBX.Disable();
			oDCAllCmteCBX.Disable();
			oDCIndCBX.Disable();
			oDCPACCBX.Disable();
			oDCVendorCBX.Disable();
			oDCExcelCBX.Disable();
			oDCFileNameSLE.Disable();
			oCCPBSelect.Disable();
			oDCCheckedFx.Show();
			oDCCountedFx.Show();
			oDCFxChecked.Show();
			oDCFxCounted.Show();
			oDCPrintBar.Show();
		}
		else
		{
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCTipRBG.Enable();
			oDCinKindCBX.Enable();
			oDCAllCmteCBX.Enable();
			oDCIndCBX.Enable();
			oDCPACCBX.Enable();
			oDCVendorCBX.Enable();
			oDCExcelCBX.Enable();
			// The file name and Select button come back only when Excel is checked, the same rule
			// ButtonClick applies.
			if (__Usual.__InexactEquals(oDCExcelCBX.Checked, true))
			{
				oDCFileNameSLE.Enable();
				oCCPBSelect.Enable();
			}
			oDCCheckedFx.Hide();
			oDCCountedFx.Hide();
			oDCFxChecked.Hide();
			oDCFxCounted.Hide();
			oDCPrintBar.Hide();
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] x)
	{
		__Usual uPath;
		// If the current text is not an existing file, the dialog opens on a "*.CSV" pattern in
		// the temp path.
		if (!XSharp.Core.Functions.File((string)oDCFileNameSLE.CurrentText))
		{
			uPath = ZipCodes.Functions.GLOcTEMPPATH + "*.CSV";
		}
		else
		{
			uPath = oDCFileNameSLE.CurrentText;
		}
		var oDlg = new VO.SaveAsDialog(this, uPath);
		oDlg.Show();
		// If the dialog returns an empty file name, the current text is kept.
		if (!XSharp.RT.Functions.Empty(oDlg.FileName))
		{
			oDCFileNameSLE.Buffer = oDlg.FileName;
		}
		oDlg.Destroy();
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] x)
	{
		string sTitle = "";
			
		// Prevent second entry
		if (lStartPrn)
		{
			return false;
		}
		// The report type code chooses the title: "C" gives "Receipts by Election Cycle", "P"
		// gives "Receipts by Election", and any other value gives "Receipts by Year".
		if (!XValidFields())
		{
			return false;
		}
			
		if (__Usual.__InexactEquals(oDCTipRBG.Value, "C"))
		{
			sTitle = "Election Cycle";
		}
		else if (__Usual.__InexactEquals(oDCTipRBG.Value, "P"))
		{
			sTitle = "Election";
		}
		else
		{
			sTitle = "Year";
		}
		// Setting the flag and locking the controls before the files are reopened stops a second
		// click from starting another run.
		lStartPrn = true;
		this.EnableDisableControls(0);
		if (this.oIvMaster != null)
		{
			this.oIvMaster.Close();
		}
		if (this.oIvMastr2 != null)
		{
			this.oIvMastr2.Close();
		}
		this.oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		this.oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);

		nReportNo = 214;
		this.oPrintWindow = new ContYearPrint(this, "Receipts by " + sTitle, sOutDevice, nReportNo);
		// The print window takes its arguments by position. InitValues and InitFiles must run
		// before StartPrinting. An invalid printer object is reported using the window caption.
		if ((bool)XSharp.RT.Functions.__InternalSend(oPrintWindow, "IsValid", new __Usual[0]))
		{
			XSharp.RT.Functions.__InternalSend(oPrintWindow, "InitValues", new __Usual[] {
				this.oDCDate1SLE.Buffer, this.oDCDate2SLE.Buffer,
				oDCTipRBG.Value, this.oDCFileNameSLE.CurrentText,
				this.oDCFxChecked, this.oDCFxCounted, this.oDCPrintBar,
				this.oDCFxHelp });
			XSharp.RT.Functions.__InternalSend(oPrintWindow, "InitFiles", new __Usual[] { this.oIvRopnKsh, this.oIvMaster, this.oIvMastr2 });
			XSharp.RT.Functions.__InternalSend(oPrintWindow, "StartPrinting", new __Usual[] { true });
			XSharp.RT.Functions.__InternalSend(oPrintWindow, "Destroy", new __Usual[0]);
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}
		// The flag is cleared and the controls are re-enabled on both the valid and the invalid
		// printer path.
		lStartPrn = false;
		oDCFxHelp.Buffer = "FINISHED PRINTING";
		this.EnableDisableControls(1);
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x)
	{
		// If ROPN cannot be opened, false is returned before any field is filled.
		oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
		if (!oIvRopnKsh.Used)
		{
			return false;
		}
		oIvRopnKsh.SetOrder("DATE");
		oIvRopnKsh.GoTop();

		// Each leading record with an empty date gets LockDelete and XReplDT and is skipped. This
		// goes on until a dated record or end of file, so the start date is the first dated
		// record.
		if (XSharp.RT.Functions.Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._odate)))
		{
			while (XSharp.RT.Functions.Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._odate)) && !(bool)oIvRopnKsh.EoF)
			{
				oIvRopnKsh.LockDelete();
				oIvRopnKsh.XReplDT();
				oIvRopnKsh.Skip(1);
			}
		}
		oDCDate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);


		// The last record in DATE order supplies the end date.
		oIvRopnKsh.GoBottom();
	
		oDCDate2SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);


		// The three contributor types and in-kind start checked; all-committees is left as
		// designed.
		oDCinKindCBX.Checked = true;
		oDCIndCBX.Checked = true;
		oDCPACCBX.Checked = true;
		oDCVendorCBX.Checked = true;

		this.EnableDisableControls(1);
		// The file name and Select button are disabled after EnableDisableControls, whatever the
		// Excel box shows.
		this.oDCFileNameSLE.Disable();
		this.oCCPBSelect.Disable();
		// Candidate setups default to election cycle ("C"); others default to year ("Y").
		if (ZipCodes.Functions.GLOlCANDIDATE)
		{
			oDCTipRBG.Value = "C";
		}
		else
		{
			oDCTipRBG.Value = "Y";
		}
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x)
	{
		// Checks run in order, and the first failure shows a message and stops. Both dates are
		// required, and equal dates pass.
		if (XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("Enter a Beginning Date", "Missing Date");
			oDCDate1SLE.SetFocus();
			return false;
		}
		if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("Enter an Ending Date");
			oDCDate2SLE.SetFocus();
			return false;
		}
		if (oDCDate2SLE.Buffer < oDCDate1SLE.Buffer)
		{
			ZipCodes.Functions.MsgBox("The ending date must be greater than the beginning date.", "Dates transposed");
			oDCDate2SLE.SetFocus();
			return false;
		}
		// At least one of Individuals, PACs or Vendors must be checked; in-kind and all-committees
		// do not count.
		if (__Usual.__InexactEquals(oDCIndCBX.Checked, false) && __Usual.__InexactEquals(oDCPACCBX.Checked, false) && __Usual.__InexactEquals(oDCVendorCBX.Checked, false))
		{
			ZipCodes.Functions.MsgBox("Please select either Individuals, PACs or Vendors", "Missing Selection");
			return false;
		}
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// The null checks cover a window where a file was never opened, for example when no report
		// was printed.
		if (oIvRopnKsh != null)
		{
			oIvRopnKsh.Close();
		}
	
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvMastr2 != null)
		{
			oIvMastr2.Close();
		}
		return __Usual._NIL;
	}
}
