/*
 * Collects a date range and an output file name for a report. It keeps the dates in the current
 * user's record of a shared file and passes the open files and summary labels to a print object
 * that builds the report. XPreShow runs first: it hides the summary controls, opens the file, goes
 * to the user's record and loads the saved dates from fixed positions of one field. PrintDisplay
 * writes the dates back to the same positions. It then calls the print object's InitValues,
 * InitCounters, StartPrinting and Destroy in that order and closes the window.
 */
using System;
using XSharp;
using VO;
using ZipCodes;

public partial class MSRepWindow : StateRepWindow
{

	protected XDateSLE oDCDate1SLE;

	protected XDateSLE oDCDate2SLE;

	protected XNumberSLE oDCOnHandSLE;

	protected XTextSLE oDCFileNameSLE;

	protected XPushButton oCCPBSelect;

	protected XPushButton oCCPBDisplay;

	protected XPushButton oCCPBCancelAbort;

	protected XProgressBar oDCPrintBar;

	protected XFixedText oDCFxHelp;

	protected GroupBox oDCGroupBox1;

	protected FixedText oDCFixedText4;

	protected FixedText oDCFixedText5;

	protected XFixedText oDCContFx;

	protected XFixedText oDCItemsFx;

	protected XFixedText oDCTotalFx;

	protected XFixedText oDCUnitemizedFx;

	/// <summary>
	/// This is one of eight count and total labels handed to the print object through InitCounters.
	/// </summary>
	protected XFixedText oDCFxUnCCount;

	protected XFixedText oDCFxUnCTotal;

	protected XFixedText oDCItemizedFx;

	protected XFixedText oDCFxItemCCount;

	protected XFixedText oDCFxItemCTotal;

	protected XFixedText oDCExpdFx;

	protected XFixedText oDCUnExpFx;

	protected XFixedText oDCFxUnDCount;

	protected XFixedText oDCFxUnDTotal;

	protected XFixedText oDCItemExpFx;

	protected XFixedText oDCFxItemDCount;

	protected XFixedText oDCFxItemDTotal;

	protected GroupBox oDCFileNameGB;

	protected FixedText oDCOnHandFx;

	/// <summary>
	/// These properties wrap the input controls as __Usual values, so callers get the control
	/// objects themselves, not their buffers.
	/// </summary>
	public virtual __Usual Date1SLE
		=> oDCDate1SLE;

	public virtual __Usual Date2SLE
		=> oDCDate2SLE;

	public virtual __Usual FileNameSLE
		=> oDCFileNameSLE;

	public virtual __Usual OnHandSLE
		=> oDCOnHandSLE;

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual HideEm(params __Usual[] x)
	{
		// This hides the same eighteen controls that ShowEm shows. XPreShow calls it so the
		// progress bar and totals stay out of sight until a report starts.
		oDCPrintBar.Hide();
		oDCGroupBox1.Hide();
		oDCContFx.Hide();
		oDCItemsFx.Hide();
		oDCTotalFx.Hide();
		oDCUnitemizedFx.Hide();
		oDCFxUnCCount.Hide();
		oDCFxUnCTotal.Hide();
		oDCItemizedFx.Hide();
		oDCFxItemCCount.Hide();
		oDCFxItemCTotal.Hide();
		oDCExpdFx.Hide();
		oDCUnExpFx.Hide();
		oDCFxUnDCount.Hide();
		oDCFxUnDTotal.Hide();
		oDCItemExpFx.Hide();
		oDCFxItemDCount.Hide();
		oDCFxItemDTotal.Hide();
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] x)
	{
		// The dialog opens in the default path and lists CSV files.
		OpenDialog oDlg = new OpenDialog(this, ZipCodes.Functions.GLOcDCLPPATH + "*.CSV");
		oDlg.Show();

		// Prefix the default path when the chosen name has no directory.
		if (!XSharp.RT.Functions.Empty(oDlg.FileName))
		{
			if (!XSharp.Core.Functions.Instr("\\", (string)oDlg.FileName))
			{
				oDCFileNameSLE.Buffer = (__Usual)ZipCodes.Functions.GLOcDCLPPATH + oDlg.FileName;
			}
			else
			{
				oDCFileNameSLE.Buffer = oDlg.FileName;
			}
		}
		// The dialog is destroyed whether or not a name was chosen. An empty selection leaves the
		// file name buffer as it was.
		oDlg.Destroy();
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] x)
	{
		string uTemp = "";

		// lStartPrn blocks a second run while a report is in progress. It is set below and cleared
		// once printing returns.
		if (lStartPrn)
		{
			return false;
		}

		// If OpenFiles(2) fails, the window closes and nothing is written or printed.
		if (!(bool)OpenFiles(2))
		{
			CloseWindow();
			return false;
		}

		// the following statement is needed because I used the same handling of
		// variables in all the reports, except these.
		uTemp = (string)MultiFile.FIELDGET(FormSymbols._fdcvar1);
		// The record is locked only for the single write of the field.
		MultiFile.RecLock();
		// Characters 1 to 20 are kept. Each DToS gives 8 characters, so the start date fills 21 to
		// 28 and the end date fills 29 to 36. The rest of the field resumes at 37.
		MultiFile.FIELDPUT(FormSymbols._fdcvar1,
			XSharp.Core.Functions.SubStr3(uTemp, 1, 20)
			+ XSharp.RT.Functions.DToS((__Date)oDCDate1SLE.Buffer)
			+ XSharp.RT.Functions.DToS((__Date)oDCDate2SLE.Buffer)
			+ XSharp.Core.Functions.SubStr2(uTemp, 37));
		MultiFile.RecUnLock();

		lStartPrn = true;

		oDCFxHelp.Buffer = "Generating Report";
		ShowEm();
		oCCPBDisplay.Disable();

		oDCFxHelp.Buffer = XSharp.Core.Functions.Space(0);

		// send information to Print Module
		nReportNo = 330;

		// Report number 330 and the output device are passed to the print object's constructor.
		oPrintWindow = new MSRepPrint(this, "Mississippi Disclosure Report", sOutDevice, nReportNo);
		if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
		{
			// send currently open files
			XSharp.RT.Functions.Send(oPrintWindow, "InitValues",
				oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile,
				oIvRopnKsh, ExpenseFile, oIvLogHis, oDCPrintBar, oDCFxHelp);

			// send control counter fields
			XSharp.RT.Functions.Send(oPrintWindow, "InitCounters",
				oDCFxUnCCount,
				oDCFxUnCTotal,
				oDCFxItemCCount,
				oDCFxItemCTotal,
				oDCFxUnDCount,
				oDCFxUnDTotal,
				oDCFxItemDCount,
				oDCFxItemDTotal);

			// Destroy comes right after StartPrinting returns, so the print object is released
			// once printing ends.
			XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);

			XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
		}
		else
		{
			// When the print object is not valid, only a message naming this window's caption is
			// shown. The window still closes below.
			ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
		}

		lStartPrn = false;

		// The window closes and true is returned, whether or not the print object was valid.
		CloseWindow();
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual ShowEm(params __Usual[] x)
	{
		oDCPrintBar.Show();
		oDCGroupBox1.Show();
		oDCContFx.Show();
		oDCItemsFx.Show();
		oDCTotalFx.Show();
		oDCUnitemizedFx.Show();
		oDCFxUnCCount.Show();
		oDCFxUnCTotal.Show();
		oDCItemizedFx.Show();
		oDCFxItemCCount.Show();
		oDCFxItemCTotal.Show();
		oDCExpdFx.Show();
		oDCUnExpFx.Show();
		oDCFxUnDCount.Show();
		oDCFxUnDTotal.Show();
		oDCItemExpFx.Show();
		oDCFxItemDCount.Show();
		oDCFxItemDTotal.Show();
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x)
	{
		// Opens the user file, loads the saved report dates and sets the
		// prompt lines associated with the control fields.

		// Hide stuff
		HideEm();
		// If the file cannot be opened, false is returned before any dates are loaded.
		MultiFile = new XUseFile("MLT", __Usual._NIL, true, false, 7);
		if (!(bool)MultiFile.Used)
		{
			return false;
		}

		// Obtain valid users number
		MultiFile.GoTo(XSharp.RT.Functions.Val(ZipCodes.Functions.GLOcUSERNO) + (__Usual)1);

		// The record chosen above is the user number plus one, so user "3" reads record 4. Each
		// date is the 8 characters at positions 21 and 29, the same layout that PrintDisplay
		// writes.
		oDCDate1SLE.Buffer = XSharp.RT.Functions.SToD(XSharp.Core.Functions.SubStr3((string)MultiFile.FIELDGET(FormSymbols._fdcvar1), 21, 8));
		oDCDate2SLE.Buffer = XSharp.RT.Functions.SToD(XSharp.Core.Functions.SubStr3((string)MultiFile.FIELDGET(FormSymbols._fdcvar1), 29, 8));

		// initialize help line variables
		oDCDate1SLE.ParentFx = oDCFxHelp;
		// Both date fields share one help label, which shows the message set for each field below.
		oDCDate2SLE.ParentFx = oDCFxHelp;

		// set data field names (help lines)
		oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report." +
								"  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";
		oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report." +
								"  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";

		// to PC directory
		oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcDCLPPATH + "export_" + XSharp.RT.Functions.DToS(ZipCodes.Functions.XDateToday()) + ".csv";

		// Unlike the dates, the default file name is not loaded from the record. It is rebuilt
		// from today's date each time this method runs.
		return true;
	}
}
