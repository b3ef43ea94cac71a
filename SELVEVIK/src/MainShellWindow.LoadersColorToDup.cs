/*
 * Each loader opens one child window of the main shell or brings back one that is already open. It
 * passes MenuID to FindChildWindows, unwraps the result with __Usual.ToObject and casts it to that
 * loader's window type. If nothing came back, it builds a new window with this shell as owner and
 * shows it. Otherwise it calls Show on a minimized window and SetFocus on any other. A few loaders
 * set a property on a new window before Show, and LoadCombineClients may first replace the MASTER
 * file handle kept in ZipCodes.Functions. Every loader ignores its arguments and returns NIL.
 */
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class MainShellWindow
{
	/// <summary>
	/// The attribute has an empty name list, and the params array i is never read, so callers may
	/// pass any arguments or none and the result does not change.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadColorSetupWin(params __Usual[] i)
    {
				// The result of FindChildWindows is cast directly rather than with as. A null
				// result stays null and leads to a new window, but an object of another type would
				// make the cast throw.
				ColorSetupWin oColorSetupWin= (ColorSetupWin)__Usual.ToObject(FindChildWindows(MenuID));
			// A null here means no matching window was found, so a new one is created, which keeps
			// to at most one window per lookup result.
			if (oColorSetupWin == null)
			{
				oColorSetupWin=new ColorSetupWin(this);
				oColorSetupWin.Show();
            }
			else
			{
				// The existing-window branch is split in two: a minimized window is brought back
				// with Show, while a visible one only gets focus, so its size and position stay as
				// they are.
				if (oColorSetupWin.IsIconic())
				{
					oColorSetupWin.Show();
                }
				else
				{
					oColorSetupWin.SetFocus();
                }
            }
		// NIL is returned on every path, so callers get no sign of whether a window was created or
		// reused.
		return __Usual._NIL;
	} // LoadColorSetupWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadCombineClients(params __Usual[] i)
    {
				// This lookup also uses MenuID, so the window found can be one that
				// LoadCombineOrgs created with a different Key.
				CombineClients oCombineClients= (CombineClients)__Usual.ToObject(FindChildWindows(MenuID));
			if (oCombineClients == null)
			{
				// This check runs only when a new CombineClients is about to be built. If XOrderNo
				// on the global handle returns 0 for "RELATED", the MASTER file is rebuilt first.
				// Any nonzero result skips the block.
				if (ZipCodes.Functions.GLOoIVMASTER.XOrderNo("RELATED")==0)
				{
					// The global handle is closed before XCdxfile runs on "MASTER", so the old
					// handle is not open while that call works on the same name.
					ZipCodes.Functions.GLOoIVMASTER.Close();
					ZipCodes.Functions.XCdxfile("MASTER", 4);
					// The global field is then replaced with a newly opened XUseFile. The window
					// built below therefore sees the new object, while any other holder of the old
					// reference keeps the closed one.
					ZipCodes.Functions.GLOoIVMASTER=new XUseFile("MASTER","MASTER", true, false, 7);
                }
				oCombineClients=new CombineClients(this);
				// Key is set only on a new window, before Show. Here it is "1", and
				// LoadCombineOrgs sets "2" on the same window type. A window that is already open
				// keeps the Key it was created with.
				oCombineClients.Key="1";
				oCombineClients.Show();
            }
			else
			{
				if (oCombineClients.IsIconic())
				{
					oCombineClients.Show();
                }
				else
				{
					oCombineClients.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadCombineClients 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadCombineOrgs(params __Usual[] i)
    {
				// The same CombineClients type is reused here. Unlike LoadCombineClients, this
				// path runs no MASTER file check before building the window.
				CombineClients oCombineClients= (CombineClients)__Usual.ToObject(FindChildWindows(MenuID));
			if (oCombineClients == null)
			{
				oCombineClients=new CombineClients(this);
				// "2" is what separates this loader from LoadCombineClients, which sets "1". The
				// value is set only when the window is newly created.
				oCombineClients.Key="2";
				oCombineClients.Show();
            }
			else
			{
				// An existing window is restored or focused as it is; its Key is not changed, even
				// if LoadCombineClients created it.
				if (oCombineClients.IsIconic())
				{
					oCombineClients.Show();
                }
				else
				{
					oCombineClients.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadCombineOrgs 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContactCodes(params __Usual[] i)
    {
				// ContactCodeWindow follows the plain pattern, with no property set before Show.
				ContactCodeWindow oContactCodeWindow= (ContactCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oContactCodeWindow == null)
			{
				oContactCodeWindow=new ContactCodeWindow(this);
				oContactCodeWindow.Show();
            }
			else
			{
				if (oContactCodeWindow.IsIconic())
				{
					oContactCodeWindow.Show();
                }
				else
				{
					oContactCodeWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContactCodes 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContCodeCountWin(params __Usual[] i)
    {
				// Tip is assigned only on the creation path, so reusing an open window never
				// changes its Tip.
				ContCodeCountWin oContCodeCountWin= (ContCodeCountWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oContCodeCountWin == null)
			{
				oContCodeCountWin=new ContCodeCountWin(this);
				// The same Tip value "C" is also given to CodeSumDateWin in
				// LoadContCodeSumDateWin.
				oContCodeCountWin.Tip="C";
				oContCodeCountWin.Show();
            }
			else
			{
				if (oContCodeCountWin.IsIconic())
				{
					oContCodeCountWin.Show();
                }
				else
				{
					oContCodeCountWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContCodeCountWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContCodes(params __Usual[] i)
    {
				// ContCodeWindow is a different type from the ContactCodeWindow opened by
				// LoadContactCodes, and each loader casts to its own type.
				ContCodeWindow oContCodeWindow= (ContCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oContCodeWindow == null)
			{
				oContCodeWindow=new ContCodeWindow(this);
				oContCodeWindow.Show();
            }
			else
			{
				if (oContCodeWindow.IsIconic())
				{
					oContCodeWindow.Show();
                }
				else
				{
					oContCodeWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContCodes 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContCodeSumDateWin(params __Usual[] i)
    {
				CodeSumDateWin oCodeSumDateWin= (CodeSumDateWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oCodeSumDateWin == null)
			{
				oCodeSumDateWin=new CodeSumDateWin(this);
				// As in LoadContCodeCountWin, Tip is set to "C" before the first Show.
				oCodeSumDateWin.Tip="C";
				oCodeSumDateWin.Show();
            }
			else
			{
				if (oCodeSumDateWin.IsIconic())
				{
					oCodeSumDateWin.Show();
                }
				else
				{
					oCodeSumDateWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContCodeSumDateWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContLevelWin(params __Usual[] i)
    {
				// ContLevelWin follows the plain pattern: it is created and shown, or restored, or
				// focused.
				ContLevelWin oContLevelWin= (ContLevelWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oContLevelWin == null)
			{
				oContLevelWin=new ContLevelWin(this);
				oContLevelWin.Show();
            }
			else
			{
				if (oContLevelWin.IsIconic())
				{
					oContLevelWin.Show();
                }
				else
				{
					oContLevelWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContLevelWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContLocWin(params __Usual[] i)
    {
				// ContLocWin uses the same create-or-reuse steps with no extra setup.
				ContLocWin oContLocWin= (ContLocWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oContLocWin == null)
			{
				oContLocWin=new ContLocWin(this);
				oContLocWin.Show();
            }
			else
			{
				if (oContLocWin.IsIconic())
				{
					oContLocWin.Show();
                }
				else
				{
					oContLocWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContLocWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContSummaryWin(params __Usual[] i)
    {
				// ContSummaryWin is opened the same way, with nothing set between construction and
				// Show.
				ContSummaryWin oContSummaryWin= (ContSummaryWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oContSummaryWin == null)
			{
				oContSummaryWin=new ContSummaryWin(this);
				oContSummaryWin.Show();
            }
			else
			{
				if (oContSummaryWin.IsIconic())
				{
					oContSummaryWin.Show();
                }
				else
				{
					oContSummaryWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContSummaryWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadContYearWin(params __Usual[] i)
    {
				// ContYearWin follows the plain pattern.
				ContYearWin oContYearWin= (ContYearWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oContYearWin == null)
			{
				oContYearWin=new ContYearWin(this);
				oContYearWin.Show();
            }
			else
			{
				if (oContYearWin.IsIconic())
				{
					oContYearWin.Show();
                }
				else
				{
					oContYearWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadContYearWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadCustomBackup(params __Usual[] i)
    {
				// CustomBackWin is only opened or brought forward here, and nothing else runs
				// before it is shown.
				CustomBackWin oCustomBackWin= (CustomBackWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oCustomBackWin == null)
			{
				oCustomBackWin=new CustomBackWin(this);
				oCustomBackWin.Show();
            }
			else
			{
				if (oCustomBackWin.IsIconic())
				{
					oCustomBackWin.Show();
                }
				else
				{
					oCustomBackWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadCustomBackup 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDataFileFix(params __Usual[] i)
    {
				// DataFileFixWindow is opened with the plain pattern.
				DataFileFixWindow oDataFileFixWindow= (DataFileFixWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDataFileFixWindow == null)
			{
				oDataFileFixWindow=new DataFileFixWindow(this);
				oDataFileFixWindow.Show();
            }
			else
			{
				if (oDataFileFixWindow.IsIconic())
				{
					oDataFileFixWindow.Show();
                }
				else
				{
					oDataFileFixWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDataFileFix 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDataFileReor(params __Usual[] i)
    {
				// DataFileReorWindow is opened with the plain pattern.
				DataFileReorWindow oDataFileReorWindow= (DataFileReorWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDataFileReorWindow == null)
			{
				oDataFileReorWindow=new DataFileReorWindow(this);
				oDataFileReorWindow.Show();
            }
			else
			{
				if (oDataFileReorWindow.IsIconic())
				{
					oDataFileReorWindow.Show();
                }
				else
				{
					oDataFileReorWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDataFileReor 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDCashRepWin(params __Usual[] i)
    {
				// DCashRepWin is opened with the plain pattern.
				DCashRepWin oDCashRepWin= (DCashRepWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDCashRepWin == null)
			{
				oDCashRepWin=new DCashRepWin(this);
				oDCashRepWin.Show();
            }
			else
			{
				if (oDCashRepWin.IsIconic())
				{
					oDCashRepWin.Show();
                }
				else
				{
					oDCashRepWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDCashRepWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDefaultCatWindow(params __Usual[] i)
    {
				// DefaultCatWindow is opened with the plain pattern.
				DefaultCatWindow oDefaultCatWindow= (DefaultCatWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDefaultCatWindow == null)
			{
				oDefaultCatWindow=new DefaultCatWindow(this);
				oDefaultCatWindow.Show();
            }
			else
			{
				if (oDefaultCatWindow.IsIconic())
				{
					oDefaultCatWindow.Show();
                }
				else
				{
					oDefaultCatWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDefaultCatWindow 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDefaultGLWindow(params __Usual[] i)
    {
				// DefaultGLWindow is opened with the plain pattern.
				DefaultGLWindow oDefaultGLWindow= (DefaultGLWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDefaultGLWindow == null)
			{
				oDefaultGLWindow=new DefaultGLWindow(this);
				oDefaultGLWindow.Show();
            }
			else
			{
				if (oDefaultGLWindow.IsIconic())
				{
					oDefaultGLWindow.Show();
                }
				else
				{
					oDefaultGLWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDefaultGLWindow 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDERepWindow(params __Usual[] i)
    {
				// The method name does not match the window type: this loader opens an
				// MDRepWindow.
				MDRepWindow oMDRepWindow= (MDRepWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oMDRepWindow == null)
			{
				oMDRepWindow=new MDRepWindow(this);
				// RptState is set to "DE" only on the creation path. An MDRepWindow that is
				// already open keeps whatever RptState it had when it was created.
				oMDRepWindow.RptState = "DE";
				oMDRepWindow.Show();
            }
			else
			{
				if (oMDRepWindow.IsIconic())
				{
					oMDRepWindow.Show();
                }
				else
				{
					oMDRepWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDERepWindow 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDisbOfficeWin(params __Usual[] i)
    {
				// DisbOfficeWin is opened with the plain pattern.
				DisbOfficeWin oDisbOfficeWin= (DisbOfficeWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDisbOfficeWin == null)
			{
				oDisbOfficeWin=new DisbOfficeWin(this);
				oDisbOfficeWin.Show();
            }
			else
			{
				if (oDisbOfficeWin.IsIconic())
				{
					oDisbOfficeWin.Show();
                }
				else
				{
					oDisbOfficeWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDisbOfficeWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDonorLevelWin(params __Usual[] i)
    {
				// DonorLevelWin is opened with the plain pattern.
				DonorLevelWin oDonorLevelWin= (DonorLevelWin)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDonorLevelWin == null)
			{
				oDonorLevelWin=new DonorLevelWin(this);
				oDonorLevelWin.Show();
            }
			else
			{
				if (oDonorLevelWin.IsIconic())
				{
					oDonorLevelWin.Show();
                }
				else
				{
					oDonorLevelWin.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDonorLevelWin 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDosPrintWindow(params __Usual[] i)
    {
				// DosPrintWindow is opened with the plain pattern.
				DosPrintWindow oDosPrintWindow= (DosPrintWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDosPrintWindow == null)
			{
				oDosPrintWindow=new DosPrintWindow(this);
				oDosPrintWindow.Show();
            }
			else
			{
				if (oDosPrintWindow.IsIconic())
				{
					oDosPrintWindow.Show();
                }
				else
				{
					oDosPrintWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDosPrintWindow 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDupCheckWindow(params __Usual[] i)
    {
				// DupCheckWindow is opened with the plain pattern.
				DupCheckWindow oDupCheckWindow= (DupCheckWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDupCheckWindow == null)
			{
				oDupCheckWindow=new DupCheckWindow(this);
				oDupCheckWindow.Show();
            }
			else
			{
				if (oDupCheckWindow.IsIconic())
				{
					oDupCheckWindow.Show();
                }
				else
				{
					oDupCheckWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDupCheckWindow 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDupCodeWindow(params __Usual[] i)
    {
				// DupCodeWindow is opened with the plain pattern.
				DupCodeWindow oDupCodeWindow= (DupCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDupCodeWindow == null)
			{
				oDupCodeWindow=new DupCodeWindow(this);
				oDupCodeWindow.Show();
            }
			else
			{
				if (oDupCodeWindow.IsIconic())
				{
					oDupCodeWindow.Show();
                }
				else
				{
					oDupCodeWindow.SetFocus();
                }
            }
		return __Usual._NIL;
	} // LoadDupCodeWindow 

	[ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadDupEmailWindow(params __Usual[] i)
    {
				// The method name spells Email while the type it opens is DupEMailWindow. The
				// steps are otherwise the same plain pattern.
				DupEMailWindow oDupEMailWindow= (DupEMailWindow)__Usual.ToObject(FindChildWindows(MenuID));
			if (oDupEMailWindow == null)
			{
				oDupEMailWindow=new DupEMailWindow(this);
				oDupEMailWindow.Show();
            }
			else
			{
				if (oDupEMailWindow.IsIconic())
				{
					oDupEMailWindow.Show();
                }
				else
				{
					oDupEMailWindow.SetFocus();
                }
            }
		// As in every loader here, NIL is returned whether the window was created, restored or
		// focused.
		return __Usual._NIL;
	} // LoadDupEmailWindow 
}
