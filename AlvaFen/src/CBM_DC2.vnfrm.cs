/*
 * Collects the settings for a state campaign finance report (cState "MD"), keeps them in a NOTE
 * record keyed by state and branch, and hands them to an MDRepPrint object. XPreShow opens the
 * NOTE file and either unpacks the saved fixed-width record into the controls or fills in
 * defaults. PrintDisplay checks the dates, writes the fields back through SaveEdits in the same
 * layout, and then builds the print object. It passes that object the open files, the progress
 * controls and the field values before printing. SaveEdits writes through the oIvNoteKsh handle
 * that XPreShow opens, and lStartPrn stops a second report from starting while one is running.
 */
using System;
using System.Linq;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class MDRepWindow : StateRepWindow
{
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XDateSLE oDCDueDateSLE;
	protected XTextSLE oDCRptYearSLE;
	protected XTextSLE oDCEntitySLE;
	protected XCheckBox oDCFinalCBX;
	protected XCheckBox oDCAmendedCBX;
	/// <summary>
	/// Holds the amendment number; it is enabled only while the amended box is checked, and it is
	/// reset to 0 when that box is cleared.
	/// </summary>
	protected XNumberSLE oDCSequenceSLE;
	protected XNumberSLE oDCPriorSLE;
	protected VO.RadioButtonGroup oDCRptTypeRBG;
	protected XRadioButton oCCPrePrimary1RB;
	protected XRadioButton oCCPrePrimary2RB;
	protected XRadioButton oCCPreGeneralRB;
	protected XRadioButton oCCPostGeneralRB;
	protected XRadioButton oCCAnnualRB;
	protected XVendorSLE oDCVendor1SLE;
	protected XLookupCtrl oDCVenDesc1SLE;
	protected XNumberSLE oDCBalance1SLE;
	protected XVendorSLE oDCVendor2SLE;
	protected XLookupCtrl oDCVenDesc2SLE;
	protected XNumberSLE oDCBalance2SLE;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBPrint;
	protected XPushButton oCCPBSave;
	protected XPushButton oCCPBCancelAbort;
	protected VO.GroupBox oDCPeriodGB;
	protected VO.FixedText oDCFixedText4;
	protected VO.FixedText oDCFixedText5;
	protected VO.FixedText oDCEntityFx;
	protected VO.FixedText oDCDueFx;
	protected VO.FixedText oDCRptYearFx;
	protected VO.GroupBox oDCAmendmentGB;
	protected XFixedText oDCSequenceFx;
	protected VO.GroupBox oDCPriorBalGB;
	protected VO.GroupBox oDCAccountGB;
	protected VO.FixedText oDCAccountsFx;
	protected VO.FixedText oDCBegBalFx;
	protected XProgressBar oDCPrintBar;
	/// <summary>
	/// Shared help line: XPreShow makes it the ParentFx of each edit control, and PrintDisplay
	/// passes it to the print object for status text.
	/// </summary>
	protected XFixedText oDCFxHelp;
	protected XFixedText oDCReceiptsFx;
	protected XFixedText oDCExpdFx;
	protected XFixedText oDCFxReceipts;
	protected XFixedText oDCFxExpd;
	protected VO.FixedText oDCFxPrior;
	protected VO.FixedText oDCFxTotal;
	/// <summary>
	/// Shows the sum of the two account balances; XPreShow and EditFocusChange recompute it.
	/// </summary>
	protected XFixedText oDCFxCash;
	/// <summary>
	/// Returns the date control object itself, not its date value.
	/// </summary>
	public virtual XSharp.__Usual Date1SLE
	{
		get
		{
			return oDCDate1SLE;
		}
	}
	public virtual XSharp.__Usual Date2SLE
	{
		get
		{
			return oDCDate2SLE;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] args)
	{
		// A missing or empty argument list is treated as a NIL event.
		XSharp.__Usual uControl = args == null || args.Length < 1 ? XSharp.__Usual._NIL : args[0];
		VO.Control oControl = (VO.Control)XSharp.__Usual.ToObject(RT.IsNil(uControl) ? default(XSharp.__Usual) : RT.IVarGet(XSharp.__Usual.ToObject(uControl), "Control"));
		// The base handler runs first; when SkipEdit is set, the amendment logic below is skipped.
		base.ButtonClick(new XSharp.__Usual[] { uControl });
		if (SkipEdit)
		{
			return XSharp.__Usual._NIL;
		}

		if ((XSharp.__Symbol)oControl.NameSym == FormSymbols._amendedcbx)
		{
			if (XSharp.__Usual.__InexactEquals(oDCAmendedCBX.Checked, true))
			{
				oDCSequenceFx.Enable();
				oDCSequenceSLE.Enable();
			}
			else
			{
				// Zeroing the sequence before disabling it means SaveEdits stores 0 rather than a
				// stale amendment number.
				oDCSequenceSLE.Buffer = 0;
				oDCSequenceFx.Disable();
				oDCSequenceSLE.Disable();
			}
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] args)
	{
		XSharp.__Usual uControl = args == null || args.Length < 1 ? XSharp.__Usual._NIL : args[0];
		VO.Control oControl = (VO.Control)XSharp.__Usual.ToObject(RT.IsNil(uControl) ? default(XSharp.__Usual) : RT.IVarGet(XSharp.__Usual.ToObject(uControl), "Control"));
		base.EditFocusChange(new XSharp.__Usual[] { uControl });
		// Reacts only when a control loses focus, so the total updates once the user has finished
		// typing a balance.
		if (!RT.IVarGet(XSharp.__Usual.ToObject(uControl), "GotFocus"))
		{
			if ((XSharp.__Symbol)oControl.NameSym == FormSymbols._balance1sle || (XSharp.__Symbol)oControl.NameSym == FormSymbols._balance2sle)
			{
				// For example, 1500.25 and 200 give "1700.25", right-aligned in 12 characters with
				// 2 decimals.
				oDCFxCash.Buffer = RT.Str3((XSharp.__Float)(oDCBalance1SLE.Buffer + oDCBalance2SLE.Buffer), 12u, 2u);
			}
		}

		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual HideEm(params XSharp.__Usual[] args)
	{
		// The progress bar and the counters stay hidden until a report starts; ShowEm reverses
		// this.
		oDCPrintBar.Hide();
		oDCFxReceipts.Hide();
		oDCFxExpd.Hide();
		oDCReceiptsFx.Hide();
		oDCExpdFx.Hide();
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
	{
		// Links each vendor edit to its description lookup control.
		oDCVendor1SLE.DescCtrl = oDCVenDesc1SLE;
		oDCVendor2SLE.DescCtrl = oDCVenDesc2SLE;
		oDCVendor1SLE.ClientNo = 0;			// Clear Client's #
		oDCVendor2SLE.ClientNo = 0;			// Clear Client's #
		// cState is used in the NOTE key in XPreShow and SaveEdits and in the window and report
		// captions.
		cState = "MD";

		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override XSharp.__Usual PrintDisplay(params XSharp.__Usual[] args)
	{
		// Stops a second report from starting while one is already running.
		if (lStartPrn)		// Report already in process
		{
			return false;
		}
		if (!XValidFields())
		{
			return false;
		}
		// Sending output straight to the printer needs an explicit confirmation; declining ends
		// the call with nothing saved.
		if (sOutDevice == FormSymbols._print)
		{
			if (!ZipCodes.Functions.YesNoBox(new XSharp.__Usual[] {
						"You're about to PRINT this report without first displaying it." +
						"  (It is recommended that you DISPLAY first to avoid starting a long printout.)" +
						"\r\n\r\nAre you sure this is what you want to do?",
						"Print without displaying" }))
			{
				return false;
			}
		}
		// The settings are saved before the files are opened, so they are kept even if OpenFiles
		// fails and the window closes.
		this.SaveEdits();
		if (!this.OpenFiles(1))
		{
			CloseWindow();
			return false;
		}
		lStartPrn = true;
		oDCFxHelp.Buffer = "Initializing Report";
		this.ShowEm();
		oCCPBDisplay.Disable();
		oDCFxHelp.Buffer = Core.Space(0u);
		// The report number is passed to MDRepPrint along with the output device.
		nReportNo = 322;
		oPrintWindow = new MDRepPrint(this, ZipCodes.Functions.XStateCode(cState) + " Report", sOutDevice, nReportNo);
		if (RT.__InternalSend(oPrintWindow, "IsValid", new XSharp.__Usual[0]))
		{
			// The order matters: files and progress controls, then the counters, then the field
			// values must reach the print object before StartPrinting. Destroy is then called on
			// it.
			RT.__InternalSend(oPrintWindow, "InitValues", new XSharp.__Usual[] { oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh,
					ExpenseFile, oIvLogHis, ComFile, oDCPrintBar, oDCFxHelp });
			RT.__InternalSend(oPrintWindow, "InitCounters", new XSharp.__Usual[] { oDCFxReceipts, oDCFxExpd });
			// Raw control values are passed; the print object gets the vendor descriptions, not
			// the vendor codes.
			RT.__InternalSend(oPrintWindow, "InitVal2", new XSharp.__Usual[] { oDCEntitySLE.Buffer, oDCRptYearSLE.Buffer, oDCDueDateSLE.Buffer,
										oDCRptTypeRBG.Value, oDCPriorSLE.Buffer, oDCVenDesc1SLE.Buffer,
										oDCBalance1SLE.Buffer, oDCVenDesc2SLE.Buffer, oDCBalance2SLE.Buffer,
										oDCFinalCBX.Checked, oDCSequenceSLE.Buffer });
			RT.__InternalSend(oPrintWindow, "StartPrinting", new XSharp.__Usual[] { true });
			RT.__InternalSend(oPrintWindow, "Destroy", new XSharp.__Usual[0]);
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}
		// The flag is cleared and the window closed whether or not the printer object was valid.
		lStartPrn = false;
		CloseWindow();
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override XSharp.__Usual SaveEdits(params XSharp.__Usual[] args)
	{
		string cTemp = "";
		string cData = "";
		// Builds the NOTE key suffix; for branch 7, Str2 gives "  7", LTrim gives "7" and PadL
		// gives "007", so cTemp is "MD007". XSaveNote receives "F" as its first argument, matching
		// the "F" + cState + branch key that XPreShow seeks.
		cTemp = cState + RT.PadL(Core.LTrim(RT.Str2((XSharp.__Float)ZipCodes.Functions.GLOnBRANCHNO, 3u)), 3, "0");
		// Fixed-width layout that XPreShow reads back by position: dates at 1–8 and 9–16, entity
		// 17–28, year 29–32, due date 33–40, amended flag 41, sequence 42–44, final flag 45,
		// vendor 1 at 46–52, balance 1 at 53–64, vendor 2 at 65–71, balance 2 at 72–83, report
		// type 84, and prior balance 85–96.
		cData = RT.DToS((XSharp.__Date)oDCDate1SLE.Buffer) + RT.DToS((XSharp.__Date)oDCDate2SLE.Buffer);
		cData += RT.PadR(oDCEntitySLE.Buffer, 12, " ");
		cData += RT.PadR(oDCRptYearSLE.Buffer, 4, " ");
		cData += RT.DToS((XSharp.__Date)oDCDueDateSLE.Buffer);
		cData += XSharp.__Usual.__InexactEquals(oDCAmendedCBX.Checked, true) ? "X" : Core.Space(1u);
		cData += RT.Str2((XSharp.__Float)oDCSequenceSLE.Buffer, 3u);
		cData += XSharp.__Usual.__InexactEquals(oDCFinalCBX.Checked, true) ? "X" : Core.Space(1u);
		// The vendor fields are written from ClientNo, not from the control's Buffer.
		cData += RT.Str2((XSharp.__Float)oDCVendor1SLE.ClientNo, 7u);
		cData += RT.Str3((XSharp.__Float)oDCBalance1SLE.Buffer, 12u, 2u);
		cData += RT.Str2((XSharp.__Float)oDCVendor2SLE.ClientNo, 7u);
		cData += RT.Str3((XSharp.__Float)oDCBalance2SLE.Buffer, 12u, 2u);
		// The radio group value is appended through a usual concatenation; XPreShow reads back
		// only one character at position 84.
		cData = (string)((XSharp.__Usual)cData + oDCRptTypeRBG.Value);
		cData += RT.Str3((XSharp.__Float)oDCPriorSLE.Buffer, 12u, 2u);
		// Trailing blanks are trimmed before saving; XPreShow pads the text back to 96 characters
		// when it loads the record.
		ZipCodes.Functions.XSaveNote("F", cTemp, Core.Trim(cData), oIvNoteKsh);
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual ShowEm(params XSharp.__Usual[] args)
	{
		oDCPrintBar.Show();
		oDCFxReceipts.Show();
		oDCFxExpd.Show();
		oDCReceiptsFx.Show();
		oDCExpdFx.Show();
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override XSharp.__Usual XPreShow(params XSharp.__Usual[] args)
	{
		string cNote = "";
		string cTemp = "";
		oDCDate1SLE.ParentFx = oDCFxHelp;
		oDCDate2SLE.ParentFx = oDCFxHelp;
		oDCEntitySLE.ParentFx = oDCFxHelp;
		oDCDueDateSLE.ParentFx = oDCFxHelp;
		oDCRptYearSLE.ParentFx = oDCFxHelp;
		oDCSequenceSLE.ParentFx = oDCFxHelp;
		oDCPriorSLE.ParentFx = oDCFxHelp;
		oDCVendor1SLE.ParentFx = oDCFxHelp;
		oDCVenDesc1SLE.ParentFx = oDCFxHelp;
		oDCBalance1SLE.ParentFx = oDCFxHelp;
		oDCVendor2SLE.ParentFx = oDCFxHelp;
		oDCVenDesc2SLE.ParentFx = oDCFxHelp;
		oDCBalance2SLE.ParentFx = oDCFxHelp;
		oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of the Transaction Period.";
		oDCDate2SLE.ParentMs = "Enter the ENDING DATE of the Transaction Period.";
		oDCEntitySLE.ParentMs = "This is a number unique to your committee and assigned by the State Board of Elections.";
		oDCDueDateSLE.ParentMs = "Enter the date the report is due.  If amending, enter the date the original report was due.";
		oDCRptYearSLE.ParentMs = "Enter the YEAR of this report.";
		oDCSequenceSLE.ParentMs = "Enter 1 if this is the first amendment.  Enter 2, 3 and so on for subsequent amendments.";
		oDCPriorSLE.ParentMs = "Enter the calculated cash balance from Part 4 of your prior report.";
		oDCVendor1SLE.ParentMs = "Enter the Vendor code for your primary cash account.  Hit <F3> to Search.";
		oDCVenDesc1SLE.ParentMs = "Enter the name of your primary cash account.  Hit <F3> to Search.";
		oDCBalance1SLE.ParentMs = "Enter the balance for this account as of the ending date of this report.";
		oDCVendor2SLE.ParentMs = "Enter the Vendor code for all secondary cash accounts.  Hit <F3> to Search.";
		oDCVenDesc2SLE.ParentMs = "Enter the name of the vendor used for all secondary cash accounts.  Hit <F3> to Search.";
		oDCBalance2SLE.ParentMs = "Enter the balance for all secondary cash accounts as of the ending date of this report.";

		// If the NOTE file cannot be opened, the form reports failure and nothing is loaded.
		oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
		if (!oIvNoteKsh.Used)
		{
			return false;
		}
		oIvNoteKsh.SetOrder("FILE");
		// The same key that SaveEdits writes under, with the "F" prefix included.
		cNote = "F" + cState + RT.PadL(Core.LTrim(RT.Str2((XSharp.__Float)ZipCodes.Functions.GLOnBRANCHNO, 3u)), 3, "0");
		if (oIvNoteKsh.Seek(cNote, false, false))
		{
			// Padding to 96 characters lets every SubStr3 below read a full slice even when the
			// saved text was trimmed or short.
			cNote = RT.PadR(Core.RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 96, " ");
			oDCDate1SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 1u, 8u));
			oDCDate2SLE.Buffer = RT.SToD(Core.SubStr3(cNote, 9u, 8u));
			oDCEntitySLE.Buffer = Core.RTrim(Core.SubStr3(cNote, 17u, 12u));
			oDCRptYearSLE.Buffer = Core.RTrim(Core.SubStr3(cNote, 29u, 4u));
			oDCDueDateSLE.Buffer = RT.SToD(Core.SubStr3(cNote, 33u, 8u));
			oDCAmendedCBX.Checked = RT.__StringEquals(Core.SubStr3(cNote, 41u, 1u), "X") ? true : false;
			oDCSequenceSLE.Buffer = RT.Val(Core.SubStr3(cNote, 42u, 3u));
			oDCFinalCBX.Checked = RT.__StringEquals(Core.SubStr3(cNote, 45u, 1u), "X") ? true : false;
			oDCVendor1SLE.Buffer = RT.Val(Core.SubStr3(cNote, 46u, 7u));
			oDCBalance1SLE.Buffer = RT.Val(Core.SubStr3(cNote, 53u, 12u));
			oDCVendor2SLE.Buffer = RT.Val(Core.SubStr3(cNote, 65u, 7u));
			oDCBalance2SLE.Buffer = RT.Val(Core.SubStr3(cNote, 72u, 12u));
			oDCRptTypeRBG.Value = Core.SubStr3(cNote, 84u, 1u);
			oDCPriorSLE.Buffer = RT.Val(Core.SubStr3(cNote, 85u, 12u));
		}
		else
		{
			// With no saved record, the period runs from January 1 of the current year to today.
			oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2((XSharp.__Float)RT.Year(RT.Today()), 4u));
			oDCDate2SLE.Buffer = RT.Today();
			oDCEntitySLE.Buffer = Core.Space(0u);
			oDCRptYearSLE.Buffer = Core.Space(0u);
			oDCDueDateSLE.Buffer = RT.CToD(Core.Space(10u));
			oDCAmendedCBX.Checked = false;
			oDCSequenceSLE.Buffer = 0;
			oDCFinalCBX.Checked = false;
			oDCVendor1SLE.ClientNo = 0;
			oDCBalance1SLE.Buffer = 0;
			oDCVendor2SLE.ClientNo = 0;
			oDCBalance2SLE.Buffer = 0;
			// The default report type is the radio value "7".
			oDCRptTypeRBG.Value = "7";
			oDCPriorSLE.Buffer = 0;
		}
		oDCFxCash.Buffer = RT.Str3((XSharp.__Float)(oDCBalance1SLE.Buffer + oDCBalance2SLE.Buffer), 12u, 2u);
		// A blank entity number falls back to the f20cid field of the current branch record.
		if (RT.Empty(oDCEntitySLE.Buffer))
		{
			ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
			oDCEntitySLE.Buffer = Core.Trim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid));
		}
		// The amendment number is editable only for amended reports; ButtonClick keeps this in
		// step afterwards.
		if (XSharp.__Usual.__InexactEquals(oDCAmendedCBX.Checked, false))
		{
			oDCSequenceFx.Disable();
			oDCSequenceSLE.Disable();
		}
		// The progress controls are hidden until printing starts.
		this.HideEm();
		this.Caption = ZipCodes.Functions.XStateCode(cState) + " Campaign Finance Report";
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] args)
	{
		// Validate report dates for missing data
		if (RT.Empty(oDCDate1SLE.Buffer))
		{
			// Only the two period dates are checked; focus moves to the first one that is empty so
			// the user can fill it in.
			ZipCodes.Functions.MsgBox(new XSharp.__Usual[] { "Enter the beginning date of the transaction period.", "Missing Date" });
			oDCDate1SLE.SetFocus();
			return false;
		}
		else if (RT.Empty(oDCDate2SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox(new XSharp.__Usual[] { "Enter the ending date of the transaction period.", "Missing Date" });
			oDCDate2SLE.SetFocus();
			return false;
		}
		else
		{
			return true;
		}
	}
}
