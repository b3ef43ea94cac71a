/*
 * Keeps the search window's PAC and vendor options in step with the criteria entered on its tabs,
 * and runs, cancels and sets up the search. IndPacVen reads the text buffers and check boxes of
 * the tab pages through late-bound property access. It then calls NoPacNoVendor or NoVendor, which
 * uncheck and disable the options and raise the nSMaster or nSWorker flag. PBSearch and
 * PBCancelAbort share the lStartSea, lStartPrn and lAbortSearch flags, so the cancel button aborts
 * a running search or print and closes the window only when neither is running.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;

public partial class FileSearch : XDataWindow
{

/// <summary>
/// Reads the control's Buffer property by name at run time, so any control object that exposes
/// Buffer works. The result stays a usual, so callers can join several buffers with +.
/// </summary>
private static __Usual ControlBuffer(__Usual control)
{
	return RT.IVarGet(__Usual.ToObject(control), "Buffer");
}

/// <summary>
/// Compares the Checked property to true with inexact usual equality rather than a cast, and
/// returns false when Checked is not true.
/// </summary>
private static bool IsChecked(__Usual control)
{
	return __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(control), "Checked"), true);
}

/// <summary>
/// Recomputes nSMaster from zero on each call. nSWorker is only raised through the helpers and is
/// never cleared in this method, so it keeps any earlier value.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual IndPacVen(params __Usual[] x)
{
			// Criteria on the worker tab pass "W" and all others pass "M", so only the worker
			// codes or worker dates raise nSWorker. The file number pair is the one test made by
			// comparing against zero instead of with Empty. When no criterion matches, both
			// options are enabled again, but their Checked state is left as it was.
			nSMaster = 0;
			// Only the first matching criterion is acted on, so every criterion that disables the
			// committee option is tested before those that disable only the vendor option. The
			// buffers are joined, so the test is non-empty if any one field holds a value.
			if (!RT.Empty(ControlBuffer(oTPTABMAIN1.DOBGLER) + ControlBuffer(oTPTABMAIN1.AgeGLER) + ControlBuffer(oTPTABMAIN1.SexSLE)))// if donor criteria
NoPacNoVendor("M");
else if (IsChecked(oTPTABMAIN1.WorkerIncludeCBX))
NoPacNoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN2.TractSLE) + ControlBuffer(oTPTABMAIN2.BlockMLE)))
NoPacNoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN2.StreetSLE)))
NoPacNoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN4.VoteHist1SLE) + ControlBuffer(oTPTABMAIN4.VoteHist2SLE) + ControlBuffer(oTPTABMAIN4.VoteHist3SLE) + ControlBuffer(oTPTABMAIN4.VoteHist4SLE) + ControlBuffer(oTPTABMAIN4.VoteHist5SLE) + ControlBuffer(oTPTABMAIN4.VoteHist6SLE) + ControlBuffer(oTPTABMAIN4.VoteHist7SLE) + ControlBuffer(oTPTABMAIN4.VoteHist8SLE) + ControlBuffer(oTPTABMAIN4.VoteHist9SLE) + ControlBuffer(oTPTABMAIN4.VoteHist10SLE) + ControlBuffer(oTPTABMAIN4.VoteHist11SLE) + ControlBuffer(oTPTABMAIN4.VoteHist12SLE) + ControlBuffer(oTPTABMAIN4.VoteHist13SLE) + ControlBuffer(oTPTABMAIN4.VoteHist14SLE) + ControlBuffer(oTPTABMAIN4.VoteHist15SLE) + ControlBuffer(oTPTABMAIN4.VoteHist16SLE) + ControlBuffer(oTPTABMAIN4.VoteHist17SLE) + ControlBuffer(oTPTABMAIN4.VoteHist18SLE) + ControlBuffer(oTPTABMAIN4.VoteHist19SLE) + ControlBuffer(oTPTABMAIN4.VoteHist20SLE) + ControlBuffer(oTPTABMAIN4.VoteHist21SLE) + ControlBuffer(oTPTABMAIN4.VoteHist22SLE) + ControlBuffer(oTPTABMAIN4.VoteHist23SLE) + ControlBuffer(oTPTABMAIN4.VoteHist24SLE)))
NoPacNoVendor("M");
else if (!RT.Empty(ControlBuffer(oTPTABMAIN4.PollQ1SLE) + ControlBuffer(oTPTABMAIN4.PollQ2SLE) + ControlBuffer(oTPTABMAIN4.PollQ3SLE) + ControlBuffer(oTPTABMAIN4.PollQ4SLE) + ControlBuffer(oTPTABMAIN4.PollQ5SLE) + ControlBuffer(oTPTABMAIN4.PollQ6SLE) + ControlBuffer(oTPTABMAIN4.PollQ7SLE) + ControlBuffer(oTPTABMAIN4.PollQ8SLE) + ControlBuffer(oTPTABMAIN4.PollQ9SLE) + ControlBuffer(oTPTABMAIN4.PollQ10SLE) + ControlBuffer(oTPTABMAIN4.PollQ11SLE) + ControlBuffer(oTPTABMAIN4.PollQ12SLE) + ControlBuffer(oTPTABMAIN4.PollQ13SLE) + ControlBuffer(oTPTABMAIN4.PollQ14SLE) + ControlBuffer(oTPTABMAIN4.PollQ15SLE) + ControlBuffer(oTPTABMAIN4.PollQ16SLE) + ControlBuffer(oTPTABMAIN4.PollQ17SLE) + ControlBuffer(oTPTABMAIN4.PollQ18SLE) + ControlBuffer(oTPTABMAIN4.PollQ19SLE) + ControlBuffer(oTPTABMAIN4.PollQ20SLE) + ControlBuffer(oTPTABMAIN4.PollQ21SLE) + ControlBuffer(oTPTABMAIN4.PollQ22SLE) + ControlBuffer(oTPTABMAIN4.PollQ23SLE) + ControlBuffer(oTPTABMAIN4.PollQ24SLE)))
NoPacNoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN4.RegDate1SLE)) || !RT.Empty(ControlBuffer(oTPTABMAIN4.RegDate2SLE)))
NoPacNoVendor("M");


else if (IsChecked(oTPTABMAIN4.PureRCBX) || IsChecked(oTPTABMAIN4.PureDCBX))
NoPacNoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABWORK.Code1SLE) + ControlBuffer(oTPTABWORK.Code2SLE) + ControlBuffer(oTPTABWORK.Code3SLE) + ControlBuffer(oTPTABWORK.Code4SLE) + ControlBuffer(oTPTABWORK.Code5SLE) + ControlBuffer(oTPTABWORK.Code6SLE)))
NoPacNoVendor("W");

else if (!RT.Empty(ControlBuffer(oTPTABWORK.Date1SLE)) || !RT.Empty(ControlBuffer(oTPTABWORK.Date2SLE)))
NoPacNoVendor("W");


else if (!RT.Empty(ControlBuffer(oTPTABMAIN2.PctCounty1SLE) + ControlBuffer(oTPTABMAIN2.PctCounty2SLE) + ControlBuffer(oTPTABMAIN2.PctCounty3SLE)))
NoPacNoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN3.EntryDate1SLE)) || !RT.Empty(ControlBuffer(oTPTABMAIN3.EntryDate2SLE)))
NoVendor("M");

else if (ControlBuffer(oTPTABMAIN3.FileNum1SLE) + ControlBuffer(oTPTABMAIN3.FileNum2SLE) > 0)
NoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN1.Party1SLE) + ControlBuffer(oTPTABMAIN1.Party2SLE)))
NoVendor("M");

else if (IsChecked(oTPTABMAIN1.OccMissingCodeCBX) || !RT.Empty(ControlBuffer(oTPTABMAIN1.Occu1SLE) + ControlBuffer(oTPTABMAIN1.Occu2SLE) + ControlBuffer(oTPTABMAIN1.Occu3SLE) + ControlBuffer(oTPTABMAIN1.Occu4SLE)))

NoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN2.County1SLE) + ControlBuffer(oTPTABMAIN2.County2SLE) + ControlBuffer(oTPTABMAIN2.County3SLE) + ControlBuffer(oTPTABMAIN2.County4SLE) + ControlBuffer(oTPTABMAIN2.County5SLE) + ControlBuffer(oTPTABMAIN2.County6SLE) + ControlBuffer(oTPTABMAIN2.County7SLE) + ControlBuffer(oTPTABMAIN2.County8SLE)))
NoVendor("M");

else if (!RT.Empty(ControlBuffer(oTPTABMAIN2.CongSLE) + ControlBuffer(oTPTABMAIN2.SenateSLE) + ControlBuffer(oTPTABMAIN2.HouseSLE)))
NoVendor("M");


else if (((IsChecked(oTPTABMAIN3.NMSelectAllCBX)) || (IsChecked(oTPTABMAIN3.NMExcludeCBX)))
      || !RT.Empty(ControlBuffer(oTPTABMAIN3.NoMail1SLE) + ControlBuffer(oTPTABMAIN3.NoMail2SLE) + ControlBuffer(oTPTABMAIN3.NoMail3SLE) + ControlBuffer(oTPTABMAIN3.NoMail4SLE) + ControlBuffer(oTPTABMAIN3.NoMail5SLE)))

NoVendor("M");


else if (((IsChecked(oTPTABMAIN3.NxSelectAllCBX)) || (IsChecked(oTPTABMAIN3.NxExcludeCBX)))
      || !RT.Empty(ControlBuffer(oTPTABMAIN3.Nixie1SLE) + ControlBuffer(oTPTABMAIN3.Nixie2SLE) + ControlBuffer(oTPTABMAIN3.Nixie3SLE) + ControlBuffer(oTPTABMAIN3.Nixie4SLE) + ControlBuffer(oTPTABMAIN3.Nixie5SLE)))

NoVendor("M");


else
{
	RT.Send(oTPTABSEARCH.PACCBX, "Enable");
	RT.Send(oTPTABSEARCH.VendorCBX, "Enable");

}


// These run after the chain, so donor inclusion or a state or city entry raises nSMaster without
// disabling either option.
if (IsChecked(oTPTABMAIN1.DonorIncludeCBX))
   nSMaster = 1;
if (!RT.Empty(ControlBuffer(oTPTABMAIN1.StatesMLE) + ControlBuffer(oTPTABMAIN1.CityMLE)))
   nSMaster = 1;


 return __Usual._NIL;
}
/// <summary>
/// Unchecks each option before disabling it, so a disabled option never stays selected. A tab code
/// other than "M" or "W" changes neither flag.
/// </summary>
public virtual __Usual NoPacNoVendor(string cTab)
{

			RT.IVarPut(__Usual.ToObject(oTPTABSEARCH.PACCBX), "Checked", false);
			RT.Send(oTPTABSEARCH.PACCBX, "Disable");
			RT.IVarPut(__Usual.ToObject(oTPTABSEARCH.VendorCBX), "Checked", false);
			RT.Send(oTPTABSEARCH.VendorCBX, "Disable");


			if (cTab == "M")
				nSMaster = 1;
			else if (cTab == "W")
				nSWorker = 1;

			return __Usual._NIL;
}
/// <summary>
/// Works like NoPacNoVendor but leaves the PAC option untouched.
/// </summary>
public virtual __Usual NoVendor(string cTab)
{

			RT.IVarPut(__Usual.ToObject(oTPTABSEARCH.VendorCBX), "Checked", false);
			RT.Send(oTPTABSEARCH.VendorCBX, "Disable");

			if (cTab == "M")
				nSMaster = 1;
			else if (cTab == "W")
				nSWorker = 1;

			return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public override __Usual PBCancelAbort(params __Usual[] x)
{
// The printing test comes first. While a print runs, the button only requests the abort through
// the print window's AbortPrint, and during a search it only sets lAbortSearch.
if (lStartPrn)
	RT.IVarPut(oPrintWindow, "AbortPrint", true);
else if (lStartSea)
	lAbortSearch = true;
else
	this.CloseWindow();

return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual PBSearch(params __Usual[] x)
{

			// Controls are disabled with 0 and restored with 1. Each return path below must
			// restore them and clear lStartSea, or the window stays locked and cancel keeps acting
			// as abort instead of closing.
			EnableDisableControls ( 0 );
			lAbortSearch = false;

			lStartSea    = true;
			oDCFxProgress.CurrentText = "Initializing Search";
			// A false result from SearchInit returns here, before any filter is cleared.
			if ((bool)SearchInit ( ) == false)
			{
				lStartSea    = false;
				EnableDisableControls ( 1 );
				return __Usual._NIL;
			}


			// With reprint checked, Search1 is skipped: SearchVarInit prepares the search
			// variables and SOutput runs directly. Otherwise output happens only when Search1
			// returns true.
			lReprint = (bool)RT.IVarGet(__Usual.ToObject(oTPTABSEARCH.ReprintCBX), "Checked");
			if (!lReprint)
			{
			oDCFxProgress.CurrentText = "Searching";
			if ((bool)Search1())

				SOutput ();
			}
			else
			{
			SearchVarInit ();
			SOutput ();

			}
			// Runs whether or not output happened, and removes any filter left on oIvMaster by the
			// search.
			oIvMaster.ClearFilter();
			lAbortSearch = false;
			lStartSea    = false;
			EnableDisableControls ( 1 );

			return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
public override __Usual PostInit(params __Usual[] x)
{
this.nReportNo	= 200;
this.EnableMaxBox(true);


// The fourth main tab, whose controls IndPacVen reads through oTPTABMAIN4, is deleted unless the
// Instr test of GLOcCMTETYPE against "NFOYS" is true.
if	(!XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "NFOYS"))
	oDCTabControl.DeleteTab( FormFieldSymbols._tabmain4 );

return __Usual._NIL;
}

}
