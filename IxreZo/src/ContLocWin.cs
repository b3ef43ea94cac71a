// ContLocWin.cs


#region USINGS

using System;
using XSharp;
using XSharp.Internal;

#endregion

#pragma warning disable RS0016

public partial class ContLocWin : XDataWindow
{
	/// <summary>
	/// Symbols compared against a control's NameSym in ButtonClick and EditChange to tell which
	/// control raised the event; LOCATIONSLE is the location entry field.
	/// </summary>
	private static readonly __Symbol SymGoalsCbx = new __Symbol("GOALSCBX");
	private static readonly __Symbol SymAllCmteCbx = new __Symbol("ALLCMTECBX");
	private static readonly __Symbol SymDetailCbx = new __Symbol("DETAILCBX");
	private static readonly __Symbol SymSummaryCbx = new __Symbol("SUMMARYCBX");
	private static readonly __Symbol SymExcelCbx = new __Symbol("EXCELCBX");
	private static readonly __Symbol SymLocationSle = new __Symbol("LOCATIONSLE");
	/// <summary>
	/// Field symbols read from each row of the shared branch table while PrintDisplay builds the
	/// branch list.
	/// </summary>
	private static readonly __Symbol SymF20Fed = new __Symbol("F20FED");
	private static readonly __Symbol SymF20Number = new __Symbol("F20NUMBER");

	/// <summary>
	/// Table handles passed to the print window. ROPN is opened once in XPreShow and kept, while
	/// the other three are reopened on each PrintDisplay run; XWindowAxit closes whichever of them
	/// are open.
	/// </summary>
	private XUseFile oIvMaster;
	private XUseFile oIvRopnKsh;
	private XUseFile oIvLocKsh;
	private XUseFile oIvFopnKsh;
	/// <summary>
	/// Rows returned by XLocationTotals for the current location. PostInit starts it as an empty
	/// array, EditChange replaces it, and PBReceipts sorts it in place and shows it.
	/// </summary>
	private __Array aReceipts;

	/// <summary>
	/// Exposes the detail checkbox wrapped in a usual value; SummaryCBX below does the same for the
	/// summary checkbox.
	/// </summary>
	public virtual __Usual DetailCBX
	{
		get { return new __Usual(oDCDetailCBX); }
	}

	public virtual __Usual SummaryCBX
	{
		get { return new __Usual(oDCSummaryCBX); }
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl = null;
		if (__Usual.ToObject(oControlEvent) != null)
		{
			oControl = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}

		// The base handler runs first, and its SkipEdit state can stop all of the checkbox rules
		// below.
		base.ButtonClick(oControlEvent);
		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}
		// Checking the goals box forces the all-committee box on, and unchecking all-committee
		// clears goals, so goals is never left checked on its own.
		if ((__Symbol)oControl.NameSym == SymGoalsCbx)
		{
			if (oDCGoalsCBX.Checked == true)
			{
				oDCAllCmteCBX.Checked = true;
			}
		}
		else if ((__Symbol)oControl.NameSym == SymAllCmteCbx)
		{
			if (oDCAllCmteCBX.Checked == false)
			{
				oDCGoalsCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == SymDetailCbx)
		{
			// Detail and summary act as a pair: toggling either one sets the other to the opposite
			// state, so exactly one of them stays checked.
			if (oDCDetailCBX.Checked == true)
			{
				oDCSummaryCBX.Checked = false;
			}
			else
			{
				oDCSummaryCBX.Checked = true;
			}
		}
		else if ((__Symbol)oControl.NameSym == SymSummaryCbx)
		{
			if (oDCSummaryCBX.Checked == true)
			{
				oDCDetailCBX.Checked = false;
			}
			else
			{
				oDCDetailCBX.Checked = true;
			}
		}
		else if ((__Symbol)oControl.NameSym == SymExcelCbx)
		{
			if (oDCExcelCBX.Checked == true)
			{
				// A default name built from the temp path and the user number is filled in only
				// when the box is empty, so a name the user typed is kept.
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
				// Unchecking clears the file name; PrintDisplay passes this text to the print
				// window, so an empty name goes with export off.
				oDCFileNameSLE.Buffer = XSharp.Core.Functions.Space(0);
				oCCPBSelect.Disable();
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oControl = null;
		if (__Usual.ToObject(oControlEvent) != null)
		{
			oControl = __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}

		base.EditChange(oControlEvent);

		if (lSkipEdit)
		{
			return __Usual._NIL;
		}
		// The totals are recomputed on every keystroke in the location field. XLocationTotals gets
		// the new text and the four total labels and receipts button to update, and the rows it
		// returns are kept for PBReceipts.
		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymLocationSle)
		{
			aReceipts = ZipCodes.Functions.XLocationTotals((string)oDCLocationSLE.CurrentText, oDCFxReceipts, oDCFxSum, oDCFxLast, oDCFxLastYr, oCCPBReceipts);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// Zero locks every input and shows the progress bar and record and total counters while
		// printing. Any other value unlocks the inputs and hides those counters again.
		if (nParAct == 0)
		{
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCLocationSLE.Disable();
			oDCDetailCBX.Disable();
			oDCSummaryCBX.Disable();
			oDCYearTotalCBX.Disable();
			oDCGoalsCBX.Disable();
			oDCAllCmteCBX.Disable();
			oDCExcelCBX.Disable();
			oDCFileNameSLE.Disable();
			oCCPBSelect.Disable();
			oDCRecordsFx.Show();
			oDCTotalFx.Show();
			oDCFxRecords.Show();
			oDCFxTotal.Show();
			oDCPrintBar.Show();
		}
		else
		{
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCLocationSLE.Enable();
			oDCDetailCBX.Enable();
			oDCSummaryCBX.Enable();
			oDCGoalsCBX.Enable();
			oDCYearTotalCBX.Enable();
			oDCAllCmteCBX.Enable();
			oDCExcelCBX.Enable();
			// The file name and browse button are unlocked only when export is checked, which
			// matches the ButtonClick rule for that box.
			if (oDCExcelCBX.Checked == true)
			{
				oDCFileNameSLE.Enable();
				oCCPBSelect.Enable();
			}
			oDCRecordsFx.Hide();
			oDCTotalFx.Hide();
			oDCFxRecords.Hide();
			oDCFxTotal.Hide();
			oDCPrintBar.Hide();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBReceipts(params __Usual[] args)
	{
		// Sorts on the second element of each row with larger values first, so the dialog lists
		// the biggest rows at the top.
		XSharp.RT.Functions.ASort(aReceipts, __Usual._NIL, __Usual._NIL, new __Usual(new DescendingAmountBlock()));

		LocationDiag oDiag = new LocationDiag(new __Usual(this));
		oDiag.ReceiptArr = aReceipts;
		oDiag.Show();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] args)
	{
		__Usual defaultName;
		// If the typed name is not an existing file, the dialog opens on a wildcard in the temp
		// path instead.
		if (!XSharp.Core.Functions.File((string)oDCFileNameSLE.CurrentText))
		{
			defaultName = ZipCodes.Functions.GLOcTEMPPATH + "*.CSV";
		}
		else
		{
			defaultName = oDCFileNameSLE.CurrentText;
		}
		VO.SaveAsDialog oDlg = new VO.SaveAsDialog(new __Usual(this), defaultName);
		oDlg.Show();

		// An empty FileName leaves the current name unchanged.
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
		this.Caption = "Receipts by " + ZipCodes.Functions.GLOcLOCLABEL;
		oDCLocationFx.TextValue = ZipCodes.Functions.GLOcLOCLABEL;
		// Gives aReceipts a value before any location edit, so PBReceipts still has an array to
		// sort if it is pressed first.
		aReceipts = new __Array(new __Usual[0]);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		int nYears;
		int nLength;
		__Array aBranches;

		// Guards against a second run while one is in progress; lStartPrn is cleared only at the
		// end of this method.
		if (lStartPrn)
		{
			// Prevent Multiple Firings of this method from OnEvent() CheckButton NIL
			return false;
		}
		if (!(bool)XValidFields())
		{
			return false;
		}
		lStartPrn = true;
		this.EnableDisableControls(0);

		// Any handles left from an earlier run are closed before fresh ones are opened. FOPN is
		// opened only when the location index flag is "Y", otherwise null is passed to InitFiles.
		this.oIvMaster?.Close();
		this.oIvLocKsh?.Close();
		this.oIvFopnKsh?.Close();
		this.oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);

		this.oIvLocKsh = new XUseFile("LOC", "LOC", true, false, 7);
		if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcLOCIDXYN, "Y"))
		{
			this.oIvFopnKsh = new XUseFile("FOPN", "FOPN", true, false, 7);
		}
		else
		{
			oIvFopnKsh = null;
		}

		aBranches = new __Array(new __Usual[0]);
		// Collects, from every branch row whose field contains the literal checked here, that
		// branch number minus one. The list stays empty unless all-committee is checked.
		if (oDCAllCmteCBX.Checked == true)
		{
			ZipCodes.Functions.GLOoIVBRANCH.GoTop();
			while (!(bool)ZipCodes.Functions.GLOoIVBRANCH.EoF)
			{
				if (XSharp.Core.Functions.Instr((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymF20Fed), "FUMG"))
				{
					XSharp.RT.Functions.AAdd(aBranches, ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(SymF20Number) - 1);
				}
				ZipCodes.Functions.GLOoIVBRANCH.Skip(1);
			}
		}
		if ((bool)oDCYearTotalCBX.Checked || oDCGoalsCBX.Checked == true)
		{
			// Report width is a fixed base (94, or 124 with a branch list) plus 10 per year
			// column, capped at 174 by dropping years. For example, 2015 to 2024 with branches
			// gives 10 years and 224, reduced to 5 years and 174. Without branches, 2020 to 2024
			// gives 144.
			nYears = (int)(XSharp.RT.Functions.Year((__Date)oDCDate2SLE.Buffer) - XSharp.RT.Functions.Year((__Date)oDCDate1SLE.Buffer)) + 1;
			if (XSharp.RT.Functions.ALen(aBranches) == 0)
			{
				nLength = 94 + (nYears * 10);
			}
			else
			{
				nLength = 124 + (nYears * 10);
			}
			while (nLength > 174)
			{
				nYears -= 1;
				if (XSharp.RT.Functions.ALen(aBranches) == 0)
				{
					nLength = 94 + (nYears * 10);
				}
				else
				{
					nLength = 124 + (nYears * 10);
				}
			}
		}
		else
		{
			nYears = 0;
			if (XSharp.RT.Functions.ALen(aBranches) == 0)
			{
				nLength = 94;
			}
			else
			{
				nLength = 124;
			}
		}
		// Widths over 128 select orientation 2. Both the 144 and 174 examples do, while 94 and 124
		// stay at 1.
		this.nPrintOrientation = nLength > 128 ? 2 : 1;
		nReportNo = 214;
		this.oPrintWindow = new ContLocPrint(new __Usual(this), this.Caption, sOutDevice, nReportNo, nPrintOrientation);
		if ((bool)XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "IsValid"))
		{
			// The print window is called in this order: InitValues, InitFiles, StartPrinting, then
			// Destroy. The counter labels, progress bar and help label are handed over so the
			// print window can update them.
			XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "InitValues",
				oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCLocationSLE.Buffer, oDCSummaryCBX.Checked,
				oDCYearTotalCBX.Checked, oDCGoalsCBX.Checked, oDCAllCmteCBX.Checked, aBranches,
				oDCFileNameSLE.CurrentText, new __Usual(oDCFxRecords), new __Usual(oDCFxTotal), nYears, new __Usual(oDCPrintBar), new __Usual(oDCFxHelp));
			XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "InitFiles",
				new __Usual(oIvRopnKsh), new __Usual(oIvMaster), new __Usual(oIvLocKsh), new __Usual(oIvFopnKsh));
			XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "StartPrinting", true);
			XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "Destroy");
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}
		// Reached whether or not the printer was valid, so the guard is cleared and the inputs are
		// unlocked in both cases.
		lStartPrn = false;
		oDCFxHelp.Buffer = "FINISHED PRINTING";
		this.EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		this.oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
		// Returning false when ROPN cannot be opened leaves the other setup undone.
		if (!(bool)oIvRopnKsh.Used)
		{
			return false;
		}
		// The start date defaults to January 1 of the current year, built as text and parsed by
		// CToD under the date format in effect. The end date defaults to today.
		oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD("01/01/" + XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year(ZipCodes.Functions.XDateToday()), 4));
		oDCDate2SLE.Buffer = ZipCodes.Functions.XDateToday();
		oDCDate1SLE.ParentFx = new __Usual(oDCFxHelp);
		oDCDate2SLE.ParentFx = new __Usual(oDCFxHelp);
		oDCLocationSLE.DescControl = new __Usual(oDCLocationDSLE);
		oDCLocationSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCLocationDSLE.ParentFx = new __Usual(oDCFxHelp);
		// The all-committee option is hidden when multiple branches are off, so the branch list in
		// PrintDisplay stays empty.
		if (!ZipCodes.Functions.GLOlMULTIBRN)
		{
			oDCAllCmteCBX.Hide();
		}
		oDCSummaryCBX.Checked = true;
		// With the location index flag "N", the per-location totals and receipts button are
		// hidden; PrintDisplay also skips opening FOPN in that case.
		if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcLOCIDXYN, "N"))
		{
			oDCReceiptsFx.Hide();
			oDCFxReceipts.Hide();
			oDCSumFx.Hide();
			oDCFxSum.Hide();
			oDCLastFx.Hide();
			oDCFxLast.Hide();
			oDCLastYrFx.Hide();
			oDCFxLastYr.Hide();
			oCCPBReceipts.Hide();
		}
		this.EnableDisableControls(1);
		// Export starts unchecked, so the file name and browse button are locked after the general
		// enable.
		oDCFileNameSLE.Disable();
		oCCPBSelect.Disable();
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		// The checks run in order and stop at the first failure, moving focus to that field. Equal
		// dates pass, because only an end date strictly before the start is rejected.
		if (XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox(new __Usual[] { "Enter a Beginning Date", "Missing Date" });
			oDCDate1SLE.SetFocus();
			return false;
		}
		else if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox(new __Usual[] { "Enter an Ending Date" });
			oDCDate2SLE.SetFocus();
			return false;
		}
		else if (oDCDate2SLE.Buffer < oDCDate1SLE.Buffer)
		{
			ZipCodes.Functions.MsgBox(new __Usual[] { "The ending date must be greater than the beginning date.", "Dates transposed" });
			oDCDate2SLE.SetFocus();
			return false;
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Each handle is closed only if it was created, since FOPN and the PrintDisplay handles
		// may never have been opened.
		if (oIvRopnKsh != null)
		{
			oIvRopnKsh.Close();
		}
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvLocKsh != null)
		{
			oIvLocKsh.Close();
		}
		if (oIvFopnKsh != null)
		{
			oIvFopnKsh.Close();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Two-argument sort block used by PBReceipts. It compares element 1 of each row through the
	/// indexer, and its ToString gives the matching source-style form with x[2].
	/// </summary>
	private sealed class DescendingAmountBlock : XSharp.Codeblock
	{
		public DescendingAmountBlock() : base(2)
		{
		}

		public override __Usual Eval(params __Usual[] args)
		{
			return ((IIndexer)__Usual.ToObject(args[0]))[1] > ((IIndexer)__Usual.ToObject(args[1]))[1];
		}

		public override string ToString()
		{
			return " { |x,y| x[2] > y[2] }";
		}
	}
}
