/*
 * Drives a report window with five tab pages that loads, edits, saves and prints one form built
 * from a fixed-column note record. On show, FillControls reads the saved note from the NOTE file
 * into the tab controls, or fills default report periods when no note exists, and then the tabs
 * are trimmed to suit the committee type. SaveEdits writes the controls back into a single string
 * in the same column layout that FillControls reads, so the two methods must change together.
 * PrintDisplay opens the data files, hands them and the entered values to a print window, and
 * resets the buttons afterwards. XWindowAxit closes whichever files were opened.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
#pragma warning disable RCS1109 // Avoid empty region
#pragma warning disable RCS1110 // Declare type inside namespace.
#pragma warning disable RCS1124 // Inline local variable
#pragma warning disable RCS1169 // Make field read-only.
#pragma warning disable RCS1159 // Use EventHandler<T>.
#pragma warning disable CA1050 // Declare types in namespaces
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable RCS1135 // Declare enum member with zero value (when enum has FlagsAttribute).
#pragma warning disable RCS1018 // Add default access modifier.
#pragma warning disable IDE0009 // Member access should be qualified.

public partial class FECRepWindow : FECDataWindow
{
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBSave;
	protected XPushButton oCCPBCancelAbort;
	protected XProgressBar oDCPrintBar;
	protected XHelpText FxHelpText;
	protected XFixedText ReceiptsFxLabel;
	protected XFixedText FxReceiptsLabel;
	protected XFixedText DisbursementsFxLabel;
	protected XFixedText FxDisbursementsLabel;
	protected XTabControl oDCTabControl;
	protected FECTab1 oTPFECTAB1;
	protected FECTab2 oTPFECTAB2;
	protected FECTab3 oTPFECTAB3;
	protected FECTab4 oTPFECTAB4;
	protected FECTab5 oTPFECTAB5;
	protected XPushButton oCCPBValidate;
	protected XPushButton10 oCCPBPrintValMsg;
	protected XPushButton oCCPBFECPrint;
	protected XPushButton oCCPBUpload;
	/// <summary>
	/// Opened by PrintDisplay and stays open until XWindowAxit closes it; the same holds for the
	/// other files declared here, except oIvNotePad, which FillControls opens.
	/// </summary>
	protected XUseFile oIvMaster;
	protected XUseFile oIvMastr2;
	protected XUseFile MasterSupportFile;
	protected XUseFile oIvRopnKsh;
	protected XUseFile OpenEndFile;
	protected XUseFile oIvNotePad;
	protected XUseFile CommitteeFile;
	protected XUseFile DeclarationFile;
	protected XUseFile oIvLogHis;
	protected XUseFile GlaFile;

	/// <summary>
	/// Each tab page and the help text are exposed wrapped in a __Usual so that late-bound code can
	/// reach them.
	/// </summary>
	public virtual __Usual FECTab1 => new __Usual(oTPFECTAB1);
	public virtual __Usual FECTab2 => new __Usual(oTPFECTAB2);
	public virtual __Usual FECTab3 => new __Usual(oTPFECTAB3);
	public virtual __Usual FECTab4 => new __Usual(oTPFECTAB4);
	public virtual __Usual FECTab5 => new __Usual(oTPFECTAB5);
	public virtual __Usual FxHelp => new __Usual(FxHelpText);

	/// <summary>
	/// Sends a method name to a late-bound control, for example "Enable" or "SetFocus", because the
	/// tab members are held as __Usual values.
	/// </summary>
	private static void Call(__Usual control, string method)
	{
		RT.Send(control, method);
	}

	/// <summary>
	/// Reads a named instance variable such as "Buffer", "Checked" or "Value" from a late-bound
	/// control.
	/// </summary>
	private static __Usual Get(__Usual control, string name)
	{
		return RT.IVarGet(__Usual.ToObject(control), name);
	}

	private static void Put(__Usual control, string name, __Usual value)
	{
		RT.IVarPut(__Usual.ToObject(control), name, value);
	}

	/// <summary>
	/// Turns a check box into the one-character flag used in the saved note: "X" when checked,
	/// otherwise a space; NoteMarked reads it back.
	/// </summary>
	private static string Flag(__Usual control)
	{
		return Get(control, "Checked") == true ? "X" : " ";
	}

	/// <summary>
	/// Formats a numeric buffer right-aligned in a fixed width with two decimals, so 1234.5 at
	/// width 11 becomes "    1234.50"; the width must match the length that FillControls passes to
	/// NoteNumber for that field.
	/// </summary>
	private static string Amount(__Usual control, uint width)
	{
		return RT.Str3((__Float)Get(control, "Buffer"), width, 2);
	}

	/// <summary>
	/// Uses an ordinal comparison and treats a null value as empty, so a null never matches a
	/// non-empty prefix.
	/// </summary>
	private static bool BeginsWith(string value, string prefix)
	{
		return (value ?? "").StartsWith(prefix, StringComparison.Ordinal);
	}

	/// <summary>
	/// The Note helpers take 1-based start positions, as SubStr3 does, to match the column layout
	/// that SaveEdits writes.
	/// </summary>
	private static __Usual NoteNumber(string note, uint start, uint length)
	{
		return RT.Val(Core.SubStr3(note, start, length));
	}

	private static string NoteText(string note, uint start, uint length)
	{
		return Core.RTrim(Core.SubStr3(note, start, length));
	}

	/// <summary>
	/// Dates are stored as eight DToS characters, so each date field takes exactly eight columns.
	/// </summary>
	private static __Date NoteDate(string note, uint start)
	{
		return RT.SToD(Core.SubStr3(note, start, 8));
	}

	private static bool NoteMarked(string note, uint position)
	{
		return Core.SubStr3(note, position, 1) == "X";
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		// FillControls runs first so that EnableDisableControls(1) can read the loaded Amended
		// check box when it decides whether the Original and Sequence fields are editable.
		FillControls();
		EnableDisableControls(1);
		// For candidates, the caption depends on GLOlPRESCAND, the year-begin cash field and its
		// button are disabled, and tabs 2 and 3 are removed; otherwise the 3X caption is used and
		// those controls are enabled.
		if (ZipCodes.Functions.GLOlCANDIDATE)
		{
			if (!ZipCodes.Functions.GLOlPRESCAND)
			{
				Caption = "Form 3: Receipts and Disbursements";
			}
			else
			{
				Caption = "Form 3P: Receipts and Disbursements";
			}

			Call(oTPFECTAB1.YrBeginCashSLE, "Disable");
			Call(oTPFECTAB1.YrBeginCashPB, "Disable");

			oDCTabControl.DeleteTab(FormSymbols._fectab2);
			oDCTabControl.DeleteTab(FormSymbols._fectab3);
		}
		else
		{
			Caption = "Form 3X: Receipts and Disbursements";
			Call(oTPFECTAB1.YrBeginCashSLE, "Enable");
			Call(oTPFECTAB1.YrBeginCashPB, "Enable");
		}

		// Tab 4 is removed when the concatenation of the branch's relcmte and relcid fields is
		// empty, that is, when both are blank.
		if (RT.Empty(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._frelcmte) + ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._frelcid)))
		{
			oDCTabControl.DeleteTab(FormSymbols._fectab4);
		}

		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Each file is closed only if it was created, because PrintDisplay can return early and
		// leave the later files unopened.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvMastr2 != null)
		{
			oIvMastr2.Close();
		}
		if (MasterSupportFile != null)
		{
			MasterSupportFile.Close();
		}
		if (oIvRopnKsh != null)
		{
			oIvRopnKsh.Close();
		}
		if (OpenEndFile != null)
		{
			OpenEndFile.Close();
		}
		if (oIvNotePad != null)
		{
			oIvNotePad.Close();
		}
		if (CommitteeFile != null)
		{
			CommitteeFile.Close();
		}
		if (oIvLogHis != null)
		{
			oIvLogHis.Close();
		}
		if (DeclarationFile != null)
		{
			DeclarationFile.Close();
		}
		if (GlaFile != null)
		{
			GlaFile.Close();
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual FillControls(params __Usual[] args)
	{
		// noteLength is the length of the fixed-column part of the note: the last Tab 4 field
		// starts at 387 and is 12 wide, so it ends at 398; any text after that belongs to the Tab
		// 5 memo.
		string note = "";
		string monthDay = "";
		bool evenYear;
		string year = "";
		string reportType = "";
		string cycleStart = "";
		uint noteLength = 398;

		oIvNotePad = new XUseFile("NOTE", "NOTE", true, false, 7);
		// If the NOTE file cannot be opened, the method returns false without filling any control.
		if (!(bool)oIvNotePad.Used)
		{
			return false;
		}

		if (BeginsWith(ZipCodes.Functions.GLOcOPERATOR, "TEST.OPERATOR"))
		{
			Call(oTPFECTAB1.Audit, "Show");
		}

		// lDataExecPrevent is set when GLOlTERMSERV is true or when the ninth character of the
		// system setboard field is "Y".
		lDataExecPrevent = ZipCodes.Functions.GLOlTERMSERV || Core.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormSymbols._fsetboard), 9, 1) == "Y";

		// The note can span several records: the first is found by the key "FFECF3 ", and the loop
		// then appends the pad of each following record while its key starts with "F", its ano
		// starts with "FECF3", and the end of file has not been reached.
		if ((bool)oIvNotePad.Seek("FFECF3 ", false, false))
		{
			note = (string)oIvNotePad.FIELDGET(FormSymbols._npad);
			oIvNotePad.Skip(1);
			while (BeginsWith((string)oIvNotePad.FIELDGET(FormSymbols._nkey), "F") && BeginsWith((string)oIvNotePad.FIELDGET(FormSymbols._nano), "FECF3") && !(bool)oIvNotePad.EoF)
			{
				note += (string)oIvNotePad.FIELDGET(FormSymbols._npad);
				oIvNotePad.Skip(1);
			}
			note = Core.AllTrim(note);
			if (Core.SLen(note) == noteLength)
			{
				note = RT.PadR(note, noteLength, " ");
			}

			// RDate1 keeps its own copy of the loaded first date alongside the Date1 field buffer.
			oTPFECTAB1.RDate1 = NoteDate(note, 1);
			Put(oTPFECTAB1.Date1SLE, "Buffer", NoteDate(note, 1));
			Put(oTPFECTAB1.Date2SLE, "Buffer", NoteDate(note, 9));
			Put(oTPFECTAB1.CycleSLE, "Buffer", NoteText(note, 17, 5));
			Put(oTPFECTAB1.AmendedCBX, "Checked", NoteMarked(note, 22));
			Put(oTPFECTAB1.OriginalSLE, "Buffer", NoteText(note, 23, 12));
			Put(oTPFECTAB1.SequenceSLE, "Buffer", NoteNumber(note, 35, 3));
			Put(oTPFECTAB1.OnHandSLE, "Buffer", NoteNumber(note, 38, 11));
			Put(oTPFECTAB1.TypeRBG, "Value", NoteText(note, 49, 3));
			Put(oTPFECTAB1.ElDateSLE, "Buffer", NoteDate(note, 52));
			Put(oTPFECTAB1.StateSLE, "Buffer", NoteText(note, 60, 2));
			// Tab 1 occupies columns 1 to 72: two dates, cycle (5), amended flag, original (12),
			// sequence (3), on-hand (11), type (3), election date, state (2) and year-begin cash
			// (11).
			Put(oTPFECTAB1.YrBeginCashSLE, "Buffer", NoteNumber(note, 62, 11));

			// Tab 2 occupies columns 73 to 126 and uses the same widths that SaveEdits passes to
			// Amount for these fields.
			Put(oTPFECTAB2.NationalCBX, "Checked", NoteMarked(note, 73));
			Put(oTPFECTAB2.NationalRBG, "Value", NoteText(note, 74, 1));
			Put(oTPFECTAB2.HouseSenCBX, "Checked", NoteMarked(note, 75));
			Put(oTPFECTAB2.SeparateCBX, "Checked", NoteMarked(note, 76));
			Put(oTPFECTAB2.MinFedCBX, "Checked", NoteMarked(note, 77));
			Put(oTPFECTAB2.MinFedSLE, "Buffer", NoteNumber(note, 78, 6));
			Put(oTPFECTAB2.FundsExpCBX, "Checked", NoteMarked(note, 84));
			Put(oTPFECTAB2.EstFedSLE, "Buffer", NoteNumber(note, 85, 6));
			Put(oTPFECTAB2.EstNonFedSLE, "Buffer", NoteNumber(note, 91, 6));
			Put(oTPFECTAB2.FedPctSLE, "Buffer", NoteNumber(note, 97, 6));
			Put(oTPFECTAB2.FedSupportSLE, "Buffer", NoteNumber(note, 103, 12));
			Put(oTPFECTAB2.NonFedSupportSLE, "Buffer", NoteNumber(note, 115, 12));

			Put(oTPFECTAB3.PartyCBX, "Checked", NoteMarked(note, 127));
			// PercentageRBG is read as a single character at 128, but SaveEdits pads it to 9, so
			// the next field starts at 137 rather than 129.
			Put(oTPFECTAB3.PercentageRBG, "Value", Core.SubStr3(note, 128, 1));

			// These Tab 1 fields come after the Tab 3 block at columns 137 to 146, so the note
			// layout does not follow the tab order.
			Put(oTPFECTAB1.CycleStartSLE, "Buffer", NoteDate(note, 137));
			Put(oTPFECTAB1.AddrChangeCBX, "Checked", NoteMarked(note, 145));
			Put(oTPFECTAB1.PostElectionCBX, "Checked", NoteMarked(note, 146));

			Put(oTPFECTAB4.Line11aSLE, "Buffer", NoteNumber(note, 147, 12));
			Put(oTPFECTAB4.Line11aiSLE, "Buffer", NoteNumber(note, 159, 12));
			Put(oTPFECTAB4.Line11bSLE, "Buffer", NoteNumber(note, 171, 12));
			Put(oTPFECTAB4.Line11cSLE, "Buffer", NoteNumber(note, 183, 12));
			Put(oTPFECTAB4.Line11dSLE, "Buffer", NoteNumber(note, 195, 12));
			Put(oTPFECTAB4.Line12SLE, "Buffer", NoteNumber(note, 207, 12));
			Put(oTPFECTAB4.Line13aSLE, "Buffer", NoteNumber(note, 219, 12));
			Put(oTPFECTAB4.Line13bSLE, "Buffer", NoteNumber(note, 231, 12));
			Put(oTPFECTAB4.Line14SLE, "Buffer", NoteNumber(note, 243, 12));
			Put(oTPFECTAB4.Line15SLE, "Buffer", NoteNumber(note, 255, 12));
			Put(oTPFECTAB4.Line9SLE, "Buffer", NoteNumber(note, 267, 12));
			Put(oTPFECTAB4.Line10SLE, "Buffer", NoteNumber(note, 279, 12));
			Put(oTPFECTAB4.Line17SLE, "Buffer", NoteNumber(note, 291, 12));
			Put(oTPFECTAB4.Line18SLE, "Buffer", NoteNumber(note, 303, 12));
			Put(oTPFECTAB4.Line19aSLE, "Buffer", NoteNumber(note, 315, 12));
			Put(oTPFECTAB4.Line19bSLE, "Buffer", NoteNumber(note, 327, 12));
			Put(oTPFECTAB4.Line20aSLE, "Buffer", NoteNumber(note, 339, 12));
			Put(oTPFECTAB4.Line20bSLE, "Buffer", NoteNumber(note, 351, 12));
			Put(oTPFECTAB4.Line20cSLE, "Buffer", NoteNumber(note, 363, 12));
			Put(oTPFECTAB4.Line21SLE, "Buffer", NoteNumber(note, 375, 12));
			Put(oTPFECTAB4.Line23SLE, "Buffer", NoteNumber(note, 387, 12));

			// Only characters beyond the fixed 398 go to the memo; a note of 398 characters or
			// fewer leaves the memo unchanged.
			if (Core.SLen(note) > noteLength)
			{
				Put(oTPFECTAB5.MiscTextMLE, "Buffer", Core.SubStr2(note, noteLength + 1));
			}
		}
		else
		{
			Put(oTPFECTAB1.AddrChangeCBX, "Checked", false);
			Put(oTPFECTAB1.PostElectionCBX, "Checked", false);

			// When no note exists, default dates come from today: monthDay is the MMDD part of the
			// DToS string, and the year counts as even when its fourth digit is one of 0, 2, 4, 6,
			// 8.
			monthDay = Core.SubStr2(RT.DToS(RT.Today()), 5);
			year = RT.Str2((__Float)RT.Year(RT.Today()), 4);
			evenYear = Core.Instr(Core.SubStr3(year, 4, 1), "02468");
			reportType = "YE";

			// In an even year the period normally runs from January 1 of that year to today, and
			// the type steps through "12P", "12G" and "30G" at the "0601" and "1108" thresholds.
			// Before "0301", the period instead becomes the second half of the previous year with
			// type "YE".
			if (evenYear)
			{
				Put(oTPFECTAB1.Date1SLE, "Buffer", RT.CToD("01/01/" + year));
				Put(oTPFECTAB1.Date2SLE, "Buffer", RT.Today());
				if (string.CompareOrdinal(monthDay, "0301") < 0)
				{
					year = RT.Str2((__Float)(RT.Val(year) - 1), 4);
					Put(oTPFECTAB1.Date1SLE, "Buffer", RT.CToD("07/01/" + year));
					Put(oTPFECTAB1.Date2SLE, "Buffer", RT.CToD("12/31/" + year));
					reportType = "YE";
				}
				else if (string.CompareOrdinal(monthDay, "0601") <= 0)
				{
					reportType = "12P";
				}
				else if (string.CompareOrdinal(monthDay, "1108") <= 0)
				{
					reportType = "12G";
				}
				else
				{
					reportType = "30G";
				}
			}
			else
			{
				// In an odd year, the quarter is chosen by the first threshold that monthDay falls
				// below. For example, a monthDay of "0801" is not below "0715" but is at or below
				// "0815", so it gives January 1 to June 30 with type "MY".
				if (string.CompareOrdinal(monthDay, "0601") < 0)
				{
					Put(oTPFECTAB1.Date1SLE, "Buffer", RT.CToD("01/01/" + year));
					Put(oTPFECTAB1.Date2SLE, "Buffer", RT.CToD("03/31/" + year));
					reportType = "Q1";
				}
				else if (string.CompareOrdinal(monthDay, "0715") < 0)
				{
					Put(oTPFECTAB1.Date1SLE, "Buffer", RT.CToD("04/01/" + year));
					Put(oTPFECTAB1.Date2SLE, "Buffer", RT.CToD("06/30/" + year));
					reportType = "Q2";
				}
				else if (string.CompareOrdinal(monthDay, "0815") <= 0)
				{
					Put(oTPFECTAB1.Date1SLE, "Buffer", RT.CToD("01/01/" + year));
					Put(oTPFECTAB1.Date2SLE, "Buffer", RT.CToD("06/30/" + year));
					reportType = "MY";
				}
				else if (string.CompareOrdinal(monthDay, "1115") <= 0)
				{
					Put(oTPFECTAB1.Date1SLE, "Buffer", RT.CToD("07/01/" + year));
					Put(oTPFECTAB1.Date2SLE, "Buffer", RT.CToD("09/30/" + year));
					reportType = "Q3";
				}
				else
				{
					Put(oTPFECTAB1.Date1SLE, "Buffer", RT.CToD("10/01/" + year));
					Put(oTPFECTAB1.Date2SLE, "Buffer", RT.CToD("12/31/" + year));
					reportType = "YE";
				}
			}

			// RDate1 is taken from the buffer just filled, so it follows whichever branch set the
			// first date.
			oTPFECTAB1.RDate1 = Get(oTPFECTAB1.Date1SLE, "Buffer");
			Put(oTPFECTAB1.TypeRBG, "Value", reportType);

			Put(oTPFECTAB2.NationalCBX, "Checked", false);
			Put(oTPFECTAB2.NationalRBG, "Value", "");
			Put(oTPFECTAB2.HouseSenCBX, "Checked", false);
			Put(oTPFECTAB2.SeparateCBX, "Checked", false);
			Put(oTPFECTAB2.MinFedCBX, "Checked", false);
			Put(oTPFECTAB2.MinFedSLE, "Buffer", 0);
			Put(oTPFECTAB2.FundsExpCBX, "Checked", false);
			Put(oTPFECTAB2.EstFedSLE, "Buffer", 0);
			Put(oTPFECTAB2.EstNonFedSLE, "Buffer", 0);
			Put(oTPFECTAB2.FedPctSLE, "Buffer", 0);
			Put(oTPFECTAB2.FedSupportSLE, "Buffer", 0);
			Put(oTPFECTAB2.NonFedSupportSLE, "Buffer", 0);

			Put(oTPFECTAB3.PartyCBX, "Checked", false);
			Put(oTPFECTAB3.PercentageRBG, "Value", "4");

			Put(oTPFECTAB4.Line23SLE, "Buffer", 0);
		}

		// This default applies in both branches. When the cycle start is blank, it becomes the day
		// after the latest threshold that the first period date falls after; if the date falls
		// after none of them, the earliest value is used.
		if (RT.Empty(Get(oTPFECTAB1.CycleStartSLE, "Buffer")))
		{
			string firstDate = RT.DToS((__Date)Get(oTPFECTAB1.Date1SLE, "Buffer"));
			if (string.CompareOrdinal(firstDate, "20081104") > 0)
			{
				cycleStart = "20081105";
			}
			else if (string.CompareOrdinal(firstDate, "20061107") > 0)
			{
				cycleStart = "20061108";
			}
			else if (string.CompareOrdinal(firstDate, "20041102") > 0)
			{
				cycleStart = "20041103";
			}
			else if (string.CompareOrdinal(firstDate, "20021105") > 0)
			{
				cycleStart = "20021106";
			}
			else
			{
				cycleStart = "20001108";
			}
			Put(oTPFECTAB1.CycleStartSLE, "Buffer", RT.SToD(cycleStart));
		}

		// A blank cycle becomes "P" followed by the cycle-start year plus 2, so a start in 2004
		// gives "P2006".
		if (RT.Empty(Get(oTPFECTAB1.CycleSLE, "Buffer")))
		{
			string startYear = Core.SubStr3(RT.DToS((__Date)Get(oTPFECTAB1.CycleStartSLE, "Buffer")), 1, 4);
			Put(oTPFECTAB1.CycleSLE, "Buffer", "P" + RT.Str2((__Float)(RT.Val(startYear) + 2), 4));
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		// lStartPrn blocks a second print from starting while one is already running;
		// PBCancelAbort also reads it to decide between aborting and closing.
		if (lStartPrn)
		{
			return false;
		}

		if (!(bool)oTPFECTAB1.XValidFields())
		{
			return false;
		}

		// Any *.FEC and *.MSG files left in GLOcDCLPPATH are removed first; if either removal is
		// refused by the user, printing stops before any file is opened.
		if (!(bool)RemoveTemps("FEC"))
		{
			return false;
		}

		if (!(bool)RemoveTemps("MSG"))
		{
			return false;
		}

		EnableDisableControls(2);

		// Each file is opened and ordered in turn. A failure restores the mode 1 controls and
		// returns false, but files already opened stay open until XWindowAxit.
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		if (!(bool)oIvMaster.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		oIvMaster.SetOrder("FILE");

		MasterSupportFile = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		if (!(bool)MasterSupportFile.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		MasterSupportFile.SetOrder("FILE");

		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		if (!(bool)oIvMastr2.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		oIvMastr2.SetOrder("FILE");

		oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
		if (!(bool)oIvRopnKsh.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		oIvRopnKsh.SetOrder("DATE");

		OpenEndFile = new XUseFile("EOPN", "EOPN", true, false, 7);
		if (!(bool)OpenEndFile.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		// If EOPN has no "TYPE" order, the file is closed, XCdxfile is run on it, and the file is
		// reopened before the "DATE" order is set.
		if (OpenEndFile.XOrderNo("TYPE") == 0)
		{
			OpenEndFile.Close();
			ZipCodes.Functions.XCdxfile("EOPN", 0);
			OpenEndFile = new XUseFile("EOPN", "EOPN", true, false, 7);
		}
		OpenEndFile.SetOrder("DATE");

		CommitteeFile = new XUseFile("COM", "COM", true, false, 7);
		if (!(bool)CommitteeFile.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		CommitteeFile.SetOrder("CODE");

		oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
		if (!(bool)oIvLogHis.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		oIvLogHis.SetOrder("LOG");

		GlaFile = new XUseFile("GLA", "GLA", true, false, 7);
		if (!(bool)GlaFile.Used)
		{
			EnableDisableControls(1);
			return false;
		}
		GlaFile.SetOrder("CODE");

		// The declaration file is opened with arguments that differ from the other files and is
		// not checked with Used; it is closed right after printing, while the other files stay
		// open.
		DeclarationFile = new XUseFile("IVDCL000", "IVDCL000", false, false, 0);
		ZipCodes.Functions.XCdxDclxxx(DeclarationFile, 1);
		DeclarationFile.SetOrder("ElleliaOrd01");
		nReportNo = 300;

		lStartPrn = true;
		// EnableDisableControls(2) has already shown the progress labels; mode 0 then disables the
		// inputs again for the length of the run.
		EnableDisableControls(0);
		oPrintWindow = new FECForm3Print(new __Usual(this), "FEC Report", sOutDevice, nReportNo);
		__Usual printWindow = new __Usual(oPrintWindow);
		// The print window needs its calls in this order: InitValues passes the entered values
		// plus the labels, help text and progress bar it updates; InitFiles passes the open files;
		// StartPrinting runs the report; and Destroy releases the window.
		if ((bool)RT.Send(printWindow, "IsValid"))
		{
			RT.Send(printWindow, "InitValues",
				Get(oTPFECTAB1.Date1SLE, "Buffer"),
				Get(oTPFECTAB1.Date2SLE, "Buffer"),
				Get(oTPFECTAB1.CycleSLE, "Buffer"),
				Get(oTPFECTAB1.CycleStartSLE, "Buffer"),
				Get(oTPFECTAB1.TypeRBG, "Value"),
				Get(oTPFECTAB1.OnHandSLE, "Buffer"),
				Get(oTPFECTAB1.YrBeginCashSLE, "Buffer"),
				new __Usual(FxReceiptsLabel),
				new __Usual(FxDisbursementsLabel),
				new __Usual(FxHelpText),
				new __Usual(oDCPrintBar));
			RT.Send(printWindow, "InitFiles",
				new __Usual(oIvMaster),
				new __Usual(MasterSupportFile),
				new __Usual(oIvRopnKsh),
				new __Usual(OpenEndFile),
				new __Usual(CommitteeFile),
				new __Usual(oIvMastr2),
				new __Usual(DeclarationFile),
				new __Usual(oIvLogHis),
				new __Usual(GlaFile));
			RT.Send(printWindow, "StartPrinting", true);
			RT.Send(printWindow, "Destroy");
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
		}
		DeclarationFile.Close();

		lStartPrn = false;
		EnableDisableControls(1);

		// Validate is enabled only when cFECFileName is non-empty; EnableDisableControls(1) on the
		// line above applies the same rule and also derives cMsgFileName.
		if (!RT.Empty(cFECFileName))
		{
			oCCPBValidate.Enable();
		}
		else
		{
			oCCPBValidate.Disable();
		}

		// When the memo is non-empty, focus moves to it and the user is shown its trimmed text to
		// review.
		if (!RT.Empty(Get(oTPFECTAB5.MiscTextMLE, "Buffer")))
		{
			Call(oTPFECTAB5.MiscTextMLE, "SetFocus");
			ZipCodes.Functions.MsgBox(
				"THE FOLLOWING TEXT will display on the FEC report after the cover pages and will be included in the upload file.  If you change it, you must regenerate the report." + "\r\n\r\n" + Core.RTrim((string)Get(oTPFECTAB5.MiscTextMLE, "Buffer")),
				"PLEASE REVIEW the text.");
		}

		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] args)
	{
		string cString = "";
		// CannotCloseWindow and CanCloseWindow bracket the save so the window cannot close while
		// the note is being written.
		CannotCloseWindow();

		// The string is built in exactly the column layout that FillControls reads: each value is
		// padded or formatted to a fixed width, so changing any width shifts every field after it.
		cString = RT.DToS((__Date)Get(oTPFECTAB1.Date1SLE, "Buffer")) + RT.DToS((__Date)Get(oTPFECTAB1.Date2SLE, "Buffer"));
		cString += RT.PadR(Get(oTPFECTAB1.CycleSLE, "Buffer"), 5, " ");
		cString += Flag(oTPFECTAB1.AmendedCBX);
		cString += RT.PadR(Get(oTPFECTAB1.OriginalSLE, "Buffer"), 12, " ");
		cString += RT.Str2((__Float)Get(oTPFECTAB1.SequenceSLE, "Buffer"), 3);
		cString += Amount(oTPFECTAB1.OnHandSLE, 11);
		cString += RT.PadR(Get(oTPFECTAB1.TypeRBG, "Value"), 3, " ");
		cString += RT.DToS((__Date)Get(oTPFECTAB1.ElDateSLE, "Buffer"));
		cString += RT.PadR(Get(oTPFECTAB1.StateSLE, "Buffer"), 2, " ");
		cString += Amount(oTPFECTAB1.YrBeginCashSLE, 11);

		// Tab 2 validation runs before its values are read, so the saved Tab 2 fields reflect
		// whatever XValidFields(0) does to them.
		oTPFECTAB2.XValidFields(0);

		cString += Flag(oTPFECTAB2.NationalCBX);
		cString += RT.PadR(Get(oTPFECTAB2.NationalRBG, "Value"), 1, " ");
		cString += Flag(oTPFECTAB2.HouseSenCBX);
		cString += Flag(oTPFECTAB2.SeparateCBX);
		cString += Flag(oTPFECTAB2.MinFedCBX);
		cString += Amount(oTPFECTAB2.MinFedSLE, 6);
		cString += Flag(oTPFECTAB2.FundsExpCBX);
		cString += Amount(oTPFECTAB2.EstFedSLE, 6);
		cString += Amount(oTPFECTAB2.EstNonFedSLE, 6);
		cString += Amount(oTPFECTAB2.FedPctSLE, 6);
		cString += Amount(oTPFECTAB2.FedSupportSLE, 12);
		cString += Amount(oTPFECTAB2.NonFedSupportSLE, 12);

		cString += Flag(oTPFECTAB3.PartyCBX);
		// This value is padded to 9 columns so that the cycle-start date lands at column 137,
		// where FillControls expects it.
		cString += RT.PadR(Get(oTPFECTAB3.PercentageRBG, "Value"), 9, " ");

		cString += RT.DToS((__Date)Get(oTPFECTAB1.CycleStartSLE, "Buffer"));

		cString += Flag(oTPFECTAB1.AddrChangeCBX);

		cString += Flag(oTPFECTAB1.PostElectionCBX);

		cString += Amount(oTPFECTAB4.Line11aSLE, 12);
		cString += Amount(oTPFECTAB4.Line11aiSLE, 12);
		cString += Amount(oTPFECTAB4.Line11bSLE, 12);
		cString += Amount(oTPFECTAB4.Line11cSLE, 12);
		cString += Amount(oTPFECTAB4.Line11dSLE, 12);
		cString += Amount(oTPFECTAB4.Line12SLE, 12);
		cString += Amount(oTPFECTAB4.Line13aSLE, 12);
		cString += Amount(oTPFECTAB4.Line13bSLE, 12);
		cString += Amount(oTPFECTAB4.Line14SLE, 12);
		cString += Amount(oTPFECTAB4.Line15SLE, 12);
		cString += Amount(oTPFECTAB4.Line9SLE, 12);
		cString += Amount(oTPFECTAB4.Line10SLE, 12);
		cString += Amount(oTPFECTAB4.Line17SLE, 12);
		cString += Amount(oTPFECTAB4.Line18SLE, 12);
		cString += Amount(oTPFECTAB4.Line19aSLE, 12);
		cString += Amount(oTPFECTAB4.Line19bSLE, 12);
		cString += Amount(oTPFECTAB4.Line20aSLE, 12);
		cString += Amount(oTPFECTAB4.Line20bSLE, 12);
		cString += Amount(oTPFECTAB4.Line20cSLE, 12);
		cString += Amount(oTPFECTAB4.Line21SLE, 12);
		cString += Amount(oTPFECTAB4.Line23SLE, 12);

		// The memo text is appended after column 398; FillControls puts everything past that point
		// back into the memo.
		cString += Core.AllTrim((string)Get(oTPFECTAB5.MiscTextMLE, "Buffer"));

		// Trailing spaces are trimmed before the note is saved under the "F" and "FECF3 " keys,
		// the same keys FillControls searches for.
		ZipCodes.Functions.XSaveNote("F", "FECF3 ", Core.Trim(cString), oIvNotePad);

		CanCloseWindow();
		// Returns false on every save.
		return false;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PBCancelAbort(params __Usual[] args)
	{
		// While printing, setting AbortPrint on the print window asks it to stop; otherwise the
		// button closes the window.
		if (lStartPrn)
		{
			RT.IVarPut(oPrintWindow, "AbortPrint", true);
		}
		else
		{
			CloseWindow();
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBPrintValMsg(params __Usual[] args)
	{
		PrintValMsg(new __Usual(oDCPrintBar), new __Usual(FxHelpText));
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PBUpload(params __Usual[] args)
	{
		// The close date is updated with the second period date before the inherited upload runs.
		ZipCodes.Functions.XUpdateCloseDate((__Date)Get(oTPFECTAB1.Date2SLE, "Buffer"));

		base.PBUpload();

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PBValidate(params __Usual[] args)
	{
		// The buttons for printing messages, printing and uploading are enabled only when the
		// inherited validation returns a true value; otherwise their state is left as it is.
		if ((bool)base.PBValidate())
		{
			oCCPBPrintValMsg.Enable();
			oCCPBFECPrint.Enable();
			oCCPBUpload.Enable();
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		//01	This is what will be operable when the window first opens
		//02	This is what will be operable while printing/displaying the report
		__Usual uiControl = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// Mode 1 is the idle state used at open and after printing or a failed open. Original and
		// Sequence are editable only when Amended is checked, and for a non-candidate the
		// post-election box is cleared and disabled.
		if (uiControl == 1)
		{
			oCCPBDisplay.Enable();

			ReceiptsFxLabel.Hide();
			FxReceiptsLabel.Hide();
			DisbursementsFxLabel.Hide();
			FxDisbursementsLabel.Hide();

			Call(oTPFECTAB1.Date1SLE, "Enable");
			Call(oTPFECTAB1.Date2SLE, "Enable");
			Call(oTPFECTAB1.CycleSLE, "Enable");
			Call(oTPFECTAB1.CycleStartSLE, "Enable");
			Call(oTPFECTAB1.AmendedCBX, "Enable");
			if (Get(oTPFECTAB1.AmendedCBX, "Checked") == true)
			{
				Call(oTPFECTAB1.OriginalSLE, "Enable");
				Call(oTPFECTAB1.SequenceSLE, "Enable");
			}
			else
			{
				Call(oTPFECTAB1.OriginalSLE, "Disable");
				Call(oTPFECTAB1.SequenceSLE, "Disable");
			}
			Call(oTPFECTAB1.TypeRBG, "Enable");
			Call(oTPFECTAB1.ElDateSLE, "Enable");
			Call(oTPFECTAB1.StateSLE, "Enable");
			Call(oTPFECTAB1.OnHandSLE, "Enable");
			Call(oTPFECTAB1.OnHandPB, "Enable");
			if (!ZipCodes.Functions.GLOlCANDIDATE)
			{
				Call(oTPFECTAB1.YrBeginCashSLE, "Enable");
				Call(oTPFECTAB1.YrBeginCashPB, "Enable");
				Put(oTPFECTAB1.PostElectionCBX, "Checked", false);
				Call(oTPFECTAB1.PostElectionCBX, "Disable");
			}
			else
			{
				Call(oTPFECTAB1.PostElectionCBX, "Enable");
			}
			Call(oTPFECTAB1.AddrChangeCBX, "Enable");

			// cMsgFileName is cFECFileName in upper case with ".FEC" replaced by ".MSG", so
			// "report.fec" gives "REPORT.MSG".
			if (!RT.Empty(cFECFileName))
			{
				cMsgFileName = RT.StrTran(Core.Upper(cFECFileName), ".FEC", ".MSG");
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
		else if (uiControl == 2 || uiControl == 0)
		{
			if (uiControl == 2)
			{
				ReceiptsFxLabel.Show();
				FxReceiptsLabel.Show();
				DisbursementsFxLabel.Show();
				FxDisbursementsLabel.Show();
			}
			else if (uiControl == 0)
			{
				oCCPBDisplay.Enable();
			}

			oCCPBDisplay.Disable();

			Call(oTPFECTAB1.Date1SLE, "Disable");
			Call(oTPFECTAB1.Date2SLE, "Disable");
			Call(oTPFECTAB1.CycleSLE, "Disable");
			Call(oTPFECTAB1.CycleStartSLE, "Disable");
			Call(oTPFECTAB1.AmendedCBX, "Disable");
			Call(oTPFECTAB1.OriginalSLE, "Disable");
			Call(oTPFECTAB1.SequenceSLE, "Disable");
			Call(oTPFECTAB1.TypeRBG, "Disable");
			Call(oTPFECTAB1.ElDateSLE, "Disable");
			Call(oTPFECTAB1.StateSLE, "Disable");
			Call(oTPFECTAB1.OnHandSLE, "Disable");
			Call(oTPFECTAB1.YrBeginCashSLE, "Disable");
			Call(oTPFECTAB1.OnHandPB, "Disable");
			Call(oTPFECTAB1.YrBeginCashPB, "Disable");
			Call(oTPFECTAB1.PostElectionCBX, "Disable");
			Call(oTPFECTAB1.AddrChangeCBX, "Disable");

			oCCPBValidate.Disable();
			oCCPBPrintValMsg.Disable();
			oCCPBFECPrint.Disable();
			oCCPBUpload.Disable();
		}

		// Tabs 2 and 3 receive the same mode value, including values this method itself does not
		// handle.
		oTPFECTAB2.EnableDisableControls(uiControl);
		oTPFECTAB3.EnableDisableControls(uiControl);

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cExtension" })]
	public virtual __Usual RemoveTemps(params __Usual[] args)
	{
		__Usual cExtension = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		bool lGood = true;
		__Array aFiles;
		string cPath = "";
		string cError = "";

		lGood = true;
		// Matches every file with the given extension in GLOcDCLPPATH; an empty match list skips
		// the loop and returns true.
		aFiles = RT.Directory(ZipCodes.Functions.GLOcDCLPPATH + "*." + (string)cExtension, __Usual._NIL);
		for (uint i = 1; i <= RT.ALen(aFiles); i++)
		{
			cPath = ZipCodes.Functions.GLOcDCLPPATH + (string)aFiles[(int)i - 1, 0];
			// The user is asked only when erasing fails and DosErrString gives a non-empty
			// message. Answering no returns false; answering yes stops trying the remaining files
			// and returns true.
			if (!Core.FErase(cPath))
			{
				cError = Core.DosErrString(Core.FError());
				if (!RT.Empty(cError))
				{
					if (!ZipCodes.Functions.YesNoBox("Couldn't remove the previous report's " +
						"temporary file:" + cPath + ".  " + cError + ".  The most likely solution is to " +
						"exit the Filpac program and try again.  Do you wish to continue?", "File Problem"))
					{
						return false;
					}
					break;
				}
			}
		}
		return lGood;
	}
}
