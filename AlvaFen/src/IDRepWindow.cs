/*
 * Collects a date range and two numeric thresholds, then runs report 329 and shows its running
 * counts in this window. XPreShow hides the results panel, opens the MLT file and loads the saved
 * begin and end dates from the current user's record, so it has to run before PrintDisplay, which
 * uses that open MultiFile. PrintDisplay writes the chosen dates back into the same record, shows
 * the counters and hands the open files and counter labels to an IDRepPrint object. It prints,
 * destroys that object and closes the window.
 */
using System;
using XSharp;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

#pragma warning disable RCS1036 // Remove empty lines as they are written in the original VO file

public partial class IDRepWindow : StateRepWindow
{
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XNumberSLE oDCCThresholdSLE;
	protected XNumberSLE oDCEThresholdSLE;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCFxHelp;
	protected VO.GroupBox oDCGroupBox1;
	protected VO.FixedText oDCFixedText4;
	protected VO.FixedText oDCFixedText5;
	protected XFixedText oDCContFx;
	protected XFixedText oDCNumberFx;
	protected XFixedText oDCTotalFx;
	protected XFixedText oDCUnitemizedFx;
	protected XFixedText oDCFxUnCCount;
	protected XFixedText oDCFxUnCTotal;
	protected XFixedText oDCItemizedFx;
	protected XFixedText oDCFxItemCCount;
	protected XFixedText oDCFxItemCTotal;
	protected XFixedText oDCIKReceiptsFx;
	protected XFixedText oDCFxCKCount;
	protected XFixedText oDCFxCKTotal;
	protected XFixedText oDCExpdFx;
	protected XFixedText oDCUnExpFx;
	protected XFixedText oDCFxUnDCount;
	protected XFixedText oDCFxUnDTotal;
	protected XFixedText oDCItemExpFx;
	protected XFixedText oDCFxItemDCount;
	protected XFixedText oDCFxItemDTotal;
	protected XFixedText oDCIKExpFx;
	protected XFixedText oDCFxDKCount;
	protected XFixedText oDCFxDKTotal;
	protected VO.FixedText oDCCThresholdFx;
	protected VO.FixedText oDCEThresholdFx;
	protected VO.GroupBox oDCThresholdGB;

	public virtual __Usual CThresholdSLE => oDCCThresholdSLE;
	public virtual __Usual Date1SLE => oDCDate1SLE;
	public virtual __Usual Date2SLE => oDCDate2SLE;
	public virtual __Usual EThresholdSLE => oDCEThresholdSLE;

	/// <summary>
	/// Hides the progress bar, group box and every heading and counter label; ShowEm shows exactly
	/// the same set, so a control added to one list belongs in the other.
	/// </summary>
	public virtual __Usual HideEm(params __Usual[] x)
	{
		oDCPrintBar.Hide();
		oDCGroupBox1.Hide();
		oDCContFx.Hide();
		oDCNumberFx.Hide();
		oDCTotalFx.Hide();
		oDCUnitemizedFx.Hide();
		oDCFxUnCCount.Hide();
		oDCFxUnCTotal.Hide();
		oDCItemizedFx.Hide();
		oDCFxItemCCount.Hide();
		oDCFxItemCTotal.Hide();
		oDCIKReceiptsFx.Hide();
		oDCFxCKCount.Hide();
		oDCFxCKTotal.Hide();
		oDCExpdFx.Hide();
		oDCUnExpFx.Hide();
		oDCFxUnDCount.Hide();
		oDCFxUnDTotal.Hide();
		oDCItemExpFx.Hide();
		oDCFxItemDCount.Hide();
		oDCFxItemDTotal.Hide();
		oDCIKExpFx.Hide();
		oDCFxDKCount.Hide();
		oDCFxDKTotal.Hide();
		return __Usual._NIL;
	}

	public override __Usual PrintDisplay(params __Usual[] x)
	{
		string c = "";
		// lStartPrn stays true while a report runs, so a repeated click returns false instead of
		// starting a second report.
		if (lStartPrn)
		{
			return false;
		}
		else
		{
			if (!(bool)OpenFiles(4))
			{
				CloseWindow();
				return false;
			}
			c = (string)MultiFile.FIELDGET(FormSymbols._fdcvar1);
			MultiFile.RecLock();
			// The field keeps characters 1-20, then DToS writes each date as 8 characters
			// (YYYYMMDD) into positions 21-28 and 29-36, and the rest from 37 on is kept; for
			// example 2023-01-05 becomes "20230105". XPreShow reads the dates back from these same
			// offsets.
			MultiFile.FIELDPUT(FormSymbols._fdcvar1, SubStr3(c, 1, 20) + DToS((__Date)oDCDate1SLE.Buffer) + DToS((__Date)oDCDate2SLE.Buffer) + SubStr2(c, 37));
			MultiFile.RecUnLock();
			lStartPrn = true;
			oDCFxHelp.Buffer = "Generating Report";
			ShowEm();
			oCCPBDisplay.Disable();
			oDCFxHelp.Buffer = Space(0);
			nReportNo = 329;
			this.oPrintWindow = new IDRepPrint(this, "Idaho Report", sOutDevice, nReportNo);
			if ((bool)Send(oPrintWindow, "IsValid"))
			{
				// Calls are made in this order: files, progress bar and help label first, then the
				// twelve counter labels it updates, then printing, then Destroy.
				Send(oPrintWindow, "InitValues", oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh, ExpenseFile, oIvLogHis, ComFile, oDCPrintBar, oDCFxHelp);
				Send(oPrintWindow, "InitCounters", oDCFxUnCCount, oDCFxUnCTotal, oDCFxItemCCount, oDCFxItemCTotal, oDCFxCKCount, oDCFxCKTotal, oDCFxUnDCount, oDCFxUnDTotal, oDCFxItemDCount, oDCFxItemDTotal, oDCFxDKCount, oDCFxDKTotal);
				Send(oPrintWindow, "StartPrinting", true);
				Send(oPrintWindow, "Destroy");
			}
			else
			{
				XNotValidPrinterObject((string)Caption);
			}
			// Runs whether or not the print object was valid, so the flag is cleared and the
			// window closes in both cases.
			lStartPrn = false;
			CloseWindow();
			return true;
		}
	}

	public virtual __Usual ShowEm(params __Usual[] x)
	{
		oDCPrintBar.Show();
		oDCGroupBox1.Show();
		oDCContFx.Show();
		oDCNumberFx.Show();
		oDCTotalFx.Show();
		oDCUnitemizedFx.Show();
		oDCFxUnCCount.Show();
		oDCFxUnCTotal.Show();
		oDCItemizedFx.Show();
		oDCFxItemCCount.Show();
		oDCFxItemCTotal.Show();
		oDCIKReceiptsFx.Show();
		oDCFxCKCount.Show();
		oDCFxCKTotal.Show();
		oDCExpdFx.Show();
		oDCUnExpFx.Show();
		oDCFxUnDCount.Show();
		oDCFxUnDTotal.Show();
		oDCItemExpFx.Show();
		oDCFxItemDCount.Show();
		oDCFxItemDTotal.Show();
		oDCIKExpFx.Show();
		oDCFxDKCount.Show();
		oDCFxDKTotal.Show();
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] x)
	{
		HideEm();
		// MultiFile is kept on the window for PrintDisplay; if it cannot be opened, XPreShow
		// returns false.
		this.MultiFile = new XUseFile("MLT", __Usual._NIL, true, false, 7);
		if (!(bool)MultiFile.Used)
		{
			return false;
		}
		else
		{
			// Each user's record is at user number plus one, so user "3" reads record 4.
			MultiFile.GoTo(Val(GLOcUSERNO) + 1);
			oDCDate1SLE.Buffer = SToD(SubStr3((string)MultiFile.FIELDGET(FormSymbols._fdcvar1), 21, 8));
			oDCDate2SLE.Buffer = SToD(SubStr3((string)MultiFile.FIELDGET(FormSymbols._fdcvar1), 29, 8));
			// The thresholds reset to 50 and 25 on every opening; unlike the dates they are not
			// read from the file.
			oDCCThresholdSLE.Buffer = 50;
			oDCEThresholdSLE.Buffer = 25;
			oDCDate1SLE.ParentFx = oDCFxHelp;
			oDCDate2SLE.ParentFx = oDCFxHelp;
			oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report.  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";
			oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report.  Use the up and down arrows, or the PgUp and PgDn keys.  Hit <F3> for a calendar.";
			// The threshold fields get the shared help label but no message of their own here.
			oDCEThresholdSLE.ParentFx = oDCFxHelp;
			oDCCThresholdSLE.ParentFx = oDCFxHelp;
			return true;
		}
	}
}
