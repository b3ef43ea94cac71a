/*
 * Search window for occupations and employers whose print run validates fields, opens files, fills
 * in missing date bounds, then drives a print window through InitValues, StartPrinting and
 * Destroy. It can afterwards build a merge file from that window's SelectArray. PostInit only
 * retitles the window and its two check boxes after base setup.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;

public class SpecOccWin : MissingOccWin
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public SpecOccWin(params __Usual[] args) : base(args)
	{
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// Arguments are taken by position, and any missing one becomes NIL, so base.PostInit
		// always receives three values.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		__Usual uExtra = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
		base.PostInit(oWindow, iCtlID, uExtra);
		this.Caption = "Search for Specific Occupations and Employers";
		oDCEmployerCBX.Caption = "Search for Employers";
		oDCOccupationCBX.Caption = "Search for Occupations";
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		__Array aArray;
		__Array saskred = default;
		bool lOk;

		lOk = false;
		// lStartPrn blocks a second print run while one is in progress; it is reset after the
		// print window is destroyed, or when OpenFiles fails.
		if (!lStartPrn && (bool)XValidFields())
		{
			// comma list
			aArray = ZipCodes.Functions.XComma2Array(oDCElectionsSLE.Buffer, false, 5);
			lStartPrn = true;
			this.EnableDisableControls(0);
			if ((bool)this.OpenFiles())
			{
				if (Empty(oDCADate1SLE.Buffer))
				{
					// With no start date, the DATE order is searched from key "1900" and the
					// _odate of the record reached becomes the default start.
					oIvRopnKsh.SetOrder("DATE");
					oIvRopnKsh.Seek("1900", true, false);
					oDCADate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
				}
				if (Empty(oDCADate2SLE.Buffer))
				{
					// A blank end date defaults to today.
					oDCADate2SLE.Buffer = Today();
				}
				nReportNo = 213;
				this.oPrintWindow = new SpecOccPrint(new __Usual(this), this.Caption, sOutDevice, nReportNo);
				if ((bool)Send(new __Usual(oPrintWindow), "IsValid"))
				{
					Send(new __Usual(oPrintWindow), "InitValues",
						oDCADate1SLE.Buffer, oDCADate2SLE.Buffer, oDCDate1SLE.Buffer, oDCDate2SLE.Buffer,
						oDCAmountSLE.Buffer, aArray, oDCOccuSLE.CurrentText, oDCOccuDSLE.CurrentText, oDCEmployerSLE.CurrentText,
						new __Usual(oIvMaster), new __Usual(oIvRopnKsh), new __Usual(oDCPrintBar), new __Usual(oDCFxHelp));
					Send(new __Usual(oPrintWindow), "StartPrinting", true);
					// SelectArray is read before Destroy; if the printer object was invalid,
					// saskred keeps its default value.
					saskred = (__Array)IVarGet(oPrintWindow, "SelectArray");
					Send(new __Usual(oPrintWindow), "Destroy");
				}
				else
				{
					ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
				}
				// Reset on both the valid and invalid printer paths, so another print can start.
				lStartPrn = false;
				oDCFxHelp.Buffer = "FINISHED PRINTING";
				if ((bool)oDCMergeCBX.Checked)
				{
					this.MakeMergeFile(saskred);
				}
				this.EnableDisableControls(1);
				lOk = true;
			}
			else
			{
				lStartPrn = false;
				this.EnableDisableControls(1);
			}
		}

		// True only when OpenFiles succeeded; false if printing was already running or validation
		// failed.
		return lOk;
	}
}
