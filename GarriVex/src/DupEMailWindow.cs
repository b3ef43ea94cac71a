/*
 * Runs a duplicate email address report from a window. PrintDisplay closes the shared global
 * files, opens IVBRANCH, MASTER and MASTR2 itself, and hands the two master files and the progress
 * controls to a DupEmailPrint object. When that object finishes, the routine closes its files and
 * reopens the globals. EnableDisableControls shows the progress controls for the run and hides
 * them afterwards. XWindowAxit closes whichever window-owned files were opened.
 */
using System;
using XSharp;
using VO;
using static ZipCodes.Functions;
using static XSharp.RT.Functions;

public partial class DupEMailWindow : DupWindow
{
	private const int XDbfDriver = 7;
	private const byte OpenReadWrite = 3;
	private const int ReportLandscape = 2;
	private const uint MbOk = 0u;
	private const uint MbIconHand = 0x10u;
	private const uint MbSystemModal = 0x1000u;

	protected XProgressBar oDCPrintBar;
	protected XPushButton oCCPBPrint;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCFxChecked;
	protected XFixedText oDCFxDups;
	protected XFixedText oDCDupsFx;
	protected XFixedText oDCCheckedFx;
	protected XFixedText oDCFxHelp;
	private XUseFile oIvMaster;

	private XUseFile oIvMastr2;

	// nParAct is the parametric action and can take the following values :
	//		0 = there is data printing
	//		1 = there is no data printing
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		// A value of 0 shows the progress bar and counters; any other value hides them.
		if (nParAct == 0)
		{
			oDCPrintBar.Show();
			oDCCheckedFx.Show();
			oDCFxChecked.Show();
			oDCDupsFx.Show();
			oDCFxDups.Show();
		}
		else
		{
			oDCPrintBar.Hide();
			oDCCheckedFx.Hide();
			oDCFxChecked.Hide();
			oDCDupsFx.Hide();
			oDCFxDups.Hide();
		}

		return __Usual._NIL;
	}

	public override __Usual PrintDisplay(params __Usual[] args)
	{
		XGlobalFiles oGlobalFile;

		// Guards against re-entry: while a run is still printing, a second call returns false and
		// does nothing else.
		if (this.lStartPrn)
		{
			return false;
		}

		this.EnableDisableControls(0);

		oGlobalFile = new XGlobalFiles();

		// The globals are closed so this routine can open MASTER and IVBRANCH under its own
		// handles; they are reopened once printing ends.
		this.oDCFxHelp.Buffer = "Closing Files";
		oGlobalFile.CloseAllGlobalFiles();
		oGlobalFile.Destroy();
		if (!InCollect())
		{
			oGlobalFile = null;
		}

		GLOoIVBRANCH = new XUseFile("IVBRANCH", "IVBRANCH", true, false, XDbfDriver);
		GLOoIVBRANCH.GoTo(GLOnBRANCHNO + 1);

		this.oIvMaster = new XUseFile("MASTER", "MASTER", true, false, XDbfDriver);

		this.oIvMaster.SetOrder("NAME");

		// XOrderNo returning 0 means there is no DUP order. If the user accepts, MASTER is closed,
		// passed to XCdxfile, reopened with false as its third argument and switched to DUP.
		// Otherwise it stays in NAME order.
		if (this.oIvMaster.XOrderNo("DUP") == 0)
		{
			if (YesNoBox("It is recommended that you REINDEX the master file.  Do you wish to do so?"))
			{
				oIvMaster.Close();
				XCdxfile("MASTER", OpenReadWrite);
				this.oIvMaster = new XUseFile("MASTER", "MASTER", false, false, XDbfDriver);
				this.oIvMaster.SetOrder("DUP");
			}
		}
		this.oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, XDbfDriver);
		this.oIvMastr2.SetOrder("FILE");

		this.nReportNo = 101;
		// Set before the print object is built and cleared only after it is destroyed.
		this.lStartPrn = true;

		this.oPrintWindow = new DupEmailPrint(this,
												"Potential Duplicates",
												sOutDevice,
												this.nReportNo,
												ReportLandscape);

		// Methods on the print object are invoked by name through Send at runtime.
		if ((bool)Send(this.oPrintWindow, "IsValid"))
		{
			Send(this.oPrintWindow, "InitValues",
												this.oIvMaster,
												this.oIvMastr2,
												this.oDCFxChecked,
												this.oDCFxDups,
												this.oDCFxHelp,
												this.oDCPrintBar);

			Send(this.oPrintWindow, "StartPrinting", true);
			Send(this.oPrintWindow, "Destroy");
		}
		else
		{
			XNotValidPrinterObject((string)this.Caption);
		}

		this.lStartPrn = false;

		GLOoIVBRANCH.Close();
		this.oIvMaster.Close();

		oGlobalFile = new XGlobalFiles();
		oGlobalFile.OpenAllGlobalFiles();
		// A failed reopen only shows an error naming the file; the method still goes on to hide
		// the controls and return true.
		if (oGlobalFile.AllFilesOpen == false)
		{
			// The flags have no bits in common, so adding them combines them: 0x10 + 0 + 0x1000 =
			// 0x1010.
			MsgBox("Program cannot open " + oGlobalFile.UnOpenedFile + ". You cannot run the program.",
					this.Caption,
					MbIconHand + MbOk + MbSystemModal);
		}
		oGlobalFile.Destroy();
		if (!InCollect())
		{
			oGlobalFile = null;
		}

		this.EnableDisableControls(1);

		return true;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		this.oDCFxHelp.Buffer = "This program helps you find duplicates in your system by displaying records with the same email addresses.  It will also point out those records where the same email address has been entered twice.";
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Both files stay null until PrintDisplay has run, so the checks cover a window closed
		// without printing.
		if (this.oIvMaster != null)
		{
			this.oIvMaster.Close();
		}
		if (this.oIvMastr2 != null)
		{
			this.oIvMastr2.Close();
		}
		return __Usual._NIL;
	}
}
