/*
 * Builds a vote or polling-question count report from up to 24 configured field labels and hands
 * it to an ElectCountPrint window. PrintDisplay collects the non-empty labels and appends one
 * numeric column per label to aStructure. It passes the county filter, up to two party codes, the
 * exclude flag, the progress bar and the help text on to the print window. XPreShow must run
 * first: it links each entry box to its description control and opens the MASTER file that
 * InitValues later receives. cTip picks the label set, and XWindowAxit closes the file.
 */
using System.Linq;
using XSharp;
using VO;

using XSharp.Internal;

#pragma warning disable 1591
#pragma warning disable 0219
#pragma warning disable 0169
#pragma warning disable 0162
#pragma warning disable 0414
#pragma warning disable 9009 // xs-ctor in structures
#pragma warning disable 0108 // new MEMBER hides inherited member; missing new keyword


/// <summary>
/// The ElectCountWin party of the IXREZO application.
/// </summary>
public partial class ElectCountWin : XDataWindow
{
	protected VO.CheckBox oDCCountyCBX;
	protected XCountySLE oDCCountySLE;
	protected XDescControl oDCCountyDSLE;
	protected XPartySLE oDCParty1SLE;
	protected XDescControl oDCParty1DSLE;
	protected XPartySLE oDCParty2SLE;
	protected XDescControl oDCParty2DSLE;
	protected XCheckBox oDCPartyExcludeCBX;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected VO.GroupBox oDCCountyGB;
	protected VO.GroupBox oDCPartyGB;
	protected XPushButton oCCPBBrowse;
	protected XUseFile oIvMaster;

	/// <summary>
	/// Holds "E" by default, set in PostInit; any other value switches PrintDisplay to the "DPQ"
	/// labels and its no-data message text.
	/// </summary>
	protected string cTip;

	public virtual __Usual Tip
	{
		set
		{
			cTip = (string)value;
		}
	}

	/// <param name="nParact">
	/// 0 DISABLE STATUS
	/// 1 ENABLE STATUS</param>
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		// A missing argument gives NIL; a value of 0 locks the selection controls and shows the
		// progress bar, and any other value reverses both.
		__Usual nParact = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		if (nParact == 0)
		{
			// disable status
			oDCCountyCBX.Disable();
			oDCCountyGB.Disable();
			oDCCountySLE.Disable();
			oDCCountyDSLE.Disable();

			oDCPartyGB.Disable();
			oDCParty1SLE.Disable();
			oDCParty1DSLE.Disable();
			oDCParty2SLE.Disable();
			oDCParty2DSLE.Disable();
			oDCPartyExcludeCBX.Disable();
			// enable print bar
			oDCPrintBar.Show();
		}
		else
		{
			// enable status
			oDCCountyCBX.Enable();
			oDCCountyGB.Enable();
			oDCCountySLE.Enable();
			oDCCountyDSLE.Enable();

			oDCPartyGB.Enable();
			oDCParty1SLE.Enable();
			oDCParty1DSLE.Enable();
			oDCParty2SLE.Enable();
			oDCParty2DSLE.Enable();
			oDCPartyExcludeCBX.Enable();
			// disable print bar
			oDCPrintBar.Hide();
		}
		return __Usual._NIL;
	}

	/// <param name="oWindow">Window or Dialog to initialize controls from</param>
	/// <param name="iCtlID">Control to initialize</param>
	/// <param name="uExtra">Extra Information</param>
	public override __Usual PostInit(params __Usual[] x)
	{
		cTip = "E";

		return __Usual._NIL;
	}

	/// <param name="lBrowser">Display in browser (.T.) or print directly (.F.)</param>
	public override __Usual PrintDisplay(params __Usual[] x)
	{
		__Usual lBrowser = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Array aPrev;
		int nI;
		string cStr;
		string cValue;
		__Symbol symField;
		__Array aPrint;

		if (lStartPrn)
		{
			return false;
		}
		lStartPrn = true;
		this.EnableDisableControls(0);

		aPrint = new __Array();

		cExcelFileName = "VoteCount";
		aStructure = new __Array(new __Usual[] {
			new __Array(new __Usual[] { "BCOUNTY", "C", 20, 0, "County" }),
			new __Array(new __Usual[] { "BVOTE", "C", 5, 0, "Vote" })
		});

		for (nI = 1; nI <= 24; nI++)
		{
			// Builds the settings field name. For example, nI = 3 gives Str2 " 3", trimmed to
			// "DFE3" when cTip is "E", and nI = 12 gives "DFE12".
			cStr = (!XSharp.RT.Functions.__StringEquals(cTip, "E") ? "DPQ" : "DFE") + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nI, 2));
			symField = XSharp.RT.Functions.String2Symbol(cStr);
			if (!XSharp.RT.Functions.Empty(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(symField)))
			{
				// The first five characters, trimmed, act as the short code. The remainder from
				// position 6 is the label, stored with the field number in aPrint.
				cValue = (string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(symField);
				XSharp.RT.Functions.AAdd(aPrint, new __Array(new __Usual[] {
					nI,
					XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3(cValue, 1, 5)),
					XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr2(cValue, 6))
				}));
				// The column name is "B", the zero-padded field number and the code; field 3 with
				// code "ABC" gives "B03ABC", an 8-digit numeric column.
				XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] {
					"B" + XSharp.RT.Functions.PadL(XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(nI)), 2, "0") + XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3(cValue, 1, 5)),
					"N",
					8,
					0,
					XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3(cValue, 1, 5))
				}));
			}
		}
		// No labels filled in means no columns to count, so the run is undone before returning
		// false.
		if (XSharp.RT.Functions.ALen(aPrint) == 0)
		{
			// Write a report when no fields reporting is in effect
			ZipCodes.Functions.MsgBox(
				"There are no election fields to report." +
				"  If you believe this is incorrect, go to the setup section and fill in the " +
				(!XSharp.RT.Functions.__StringEquals(cTip, "E") ? "Polling Question" : "Election") +
				" field Labels.",
				"Nothing to report");
			lStartPrn = false;
			this.EnableDisableControls(1);
			return false;
		}
		aPrev = new __Array();
		// aPrev keeps only non-empty party codes, so it may hold zero, one or two entries.
		if (!XSharp.RT.Functions.Empty(oDCParty1SLE.CurrentText))
		{
			XSharp.RT.Functions.AAdd(aPrev, oDCParty1SLE.CurrentText);
		}
		if (!XSharp.RT.Functions.Empty(oDCParty2SLE.CurrentText))
		{
			XSharp.RT.Functions.AAdd(aPrev, oDCParty2SLE.CurrentText);
		}

		nReportNo = 201;
		// With 16 or fewer labelled fields the print window gets orientation 1; with 17 or more it
		// gets 2.
		if (XSharp.RT.Functions.ALen(aPrint) < 17)
		{
			nPrintOrientation = 1;
		}
		else
		{
			nPrintOrientation = 2;
		}
		oPrintWindow = new ElectCountPrint(this, "Election Count", sOutDevice, nReportNo, nPrintOrientation, lBrowser);
		// InitValues, StartPrinting and Destroy are sent in that order, only to a valid print
		// window.
		if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
		{
			XSharp.RT.Functions.Send(oPrintWindow, "InitValues", oIvMaster, oDCCountyCBX.Checked, oDCCountySLE.CurrentText, cTip, aPrev, oDCPartyExcludeCBX.Checked, aPrint, oDCPrintBar, oDCFxHelp);
			XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
			XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
		}
		else
		{
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}
		lStartPrn = false;
		this.EnableDisableControls(1);

		return true;
	}

	/// <summary>
	///  The WindowInit method of the parent window calls this method 
	/// PreInit	 
	/// </summary>
	public override __Usual XPreShow(params __Usual[] x)
	{
		oDCCountySLE.DescControl = oDCCountyDSLE;
		oDCParty1SLE.DescControl = oDCParty1DSLE;
		oDCParty2SLE.DescControl = oDCParty2DSLE;
		oDCFxHelp.CurrentText = "Click " + "\"" + "Generate Report" + "\"" + " to start the count.";
		oDCCountySLE.ParentFx = oDCFxHelp;
		oDCCountyDSLE.ParentFx = oDCFxHelp;
		oDCParty1SLE.ParentFx = oDCFxHelp;
		oDCParty1DSLE.ParentFx = oDCFxHelp;
		oDCParty2SLE.ParentFx = oDCFxHelp;
		oDCParty2DSLE.ParentFx = oDCFxHelp;
		// If MASTER cannot be opened, returning false signals the caller; oIvMaster stays assigned
		// but unused.
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		if (!oIvMaster.Used)
		{
			return false;
		}
		else
		{
			oIvMaster.SetOrder("COUNTY");
			if (XSharp.RT.Functions.__StringEquals(cTip, "Q"))
			{
				this.Caption = "Polling Question Count";
			}
		}

		return true;
	}

	/// <summary>
	/// The Exit event of the parent window calls this method.
	/// </summary>
	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// oIvMaster is null until XPreShow has run, so the close is guarded.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		return __Usual._NIL;
	}
}
