public partial class AboutWindow : XDialogWindow
{
   /// <summary>
   /// oCCPBDisplay (declared below) stays in the form's initial state unless PostInit shows it for
   /// a demo build or one specific operator; PrintDisplay is the print path it appears to serve.
   /// </summary>
   protected XPushButton10 oCCPBOK;
   protected XFixedText10 oDCFxContactInfo;
   protected XFixedText10Bold oDCFxVersion;
   protected XFixedText10Bold oDCFxPrgDate;
   protected XFixedText10Bold oDCFxBuild;
   protected XFixedText10 oDCVersionFx;
   protected XFixedText10 oDCPrgDateFx;
   protected XFixedText10 oDCBuildFx;
   protected XFixedText10 oDCFxCopyright;
   protected XPushButton10 oCCPBDisplay;
   protected XPushButton10 oCCPBSupport;
   [XSharp.Internal.ClipperCallingConvention(new string[] { })]
	   public virtual XSharp.__Usual PBOK([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] uArgs) {
		// Closes the dialog and returns NIL; nothing else needs doing on OK.
		this.CloseWindow( );
		return XSharp.__Usual._NIL;
	}
   [XSharp.Internal.ClipperCallingConvention(new string[] { })]
	   public virtual unsafe XSharp.__Usual PBSupport([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] uArgs) {
		// String2Psz registers each native string it allocates in this list. The finally block
		// frees them after ShellExecute returns, so the buffer lives through the call and is
		// released even if the call throws.
		System.Collections.Generic.List<System.IntPtr> __vostrings = new System.Collections.Generic.List<System.IntPtr>();
		try {
			// Opens the support page with the shell's open verb and show command 1, using no
			// parent window. The handle ShellExecute returns is ignored, so a failed launch fails
			// silently.
			VOWin32APILibrary.Functions.ShellExecute((void*)System.IntPtr.Zero, StringConstants.OpenText, new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("https://www.vendor.example/support/warranty.htm", __vostrings)), default(XSharp.__Psz), default(XSharp.__Psz), 1);
			return XSharp.__Usual._NIL;
		}
		finally {
			XSharp.Internal.CompilerServices.String2PszRelease(__vostrings);
		}
	}
   [XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	   public override XSharp.__Usual PostInit([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] uArgs) {
		// Arguments are positional and any missing one falls back to NIL; oParent and uExtra are
		// read but not used below.
		int nArgs = uArgs != null ? uArgs.Length : 0;
		XSharp.__Usual oParent = nArgs >= 1 ? uArgs[0] : XSharp.__Usual._NIL;
		XSharp.__Usual uExtra = nArgs >= 2 ? uArgs[1] : XSharp.__Usual._NIL;
		// For example, a profile of 7 formats through Str2 as "  7", LTrim makes it "7", and then
		// come three spaces and ".NET" or "Win32", depending on GLOlISXSHARP.
		this.oDCFxContactInfo.Buffer = (XSharp.__Usual)(((((XSharp.__Usual)"vendor.example     555-010-0199\r\n\r\nProfile: " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((XSharp.__Float)ZipCodes.Functions.GLOnPROFILE, (System.UInt32)3))) + XSharp.Core.Functions.Space(3)) + ((ZipCodes.Functions.GLOlISXSHARP ? (XSharp.__Usual)".NET" : (XSharp.__Usual)"Win32"))));
		// The year of GLOdPROGDATE is formatted to width 4.
		this.oDCFxCopyright.Buffer = (XSharp.__Usual)(((XSharp.__Usual)"Copyright (c) " + XSharp.RT.Functions.Str2((XSharp.__Float)XSharp.RT.Functions.Year(ZipCodes.Functions.GLOdPROGDATE), (System.UInt32)4) + "    (all rights reserved)"));
		// A demo build shows "DEMO" in place of the version string.
		this.oDCFxVersion.Buffer = (XSharp.__Usual)((XSharp.__Usual)(ZipCodes.Functions.GLOlDEMO ? (XSharp.__Usual)"DEMO" : (XSharp.__Usual)ZipCodes.Functions.GLOcVERSION));
		this.oDCFxPrgDate.Buffer = (XSharp.__Usual)ZipCodes.Functions.XDateSpell(ZipCodes.Functions.GLOdPROGDATE, false, false);
		// Str1 pads the build number, so AllTrim strips both sides.
		this.oDCFxBuild.Buffer = (XSharp.__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str1((XSharp.__Usual)ZipCodes.Functions.GLOnBUILDNUM));
		if (ZipCodes.Functions.GLOlDEMO || XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcOPERATOR, "SAMPLE.OPERATOR")) {
			this.oCCPBDisplay.Show();
		}
		return XSharp.__Usual._NIL;
	}
   [XSharp.Internal.ClipperCallingConvention(new string[] { })]
	   public override XSharp.__Usual PrintDisplay([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] uArgs) {
		// Report 400 is stored on the instance before PricePrint is constructed, because the
		// constructor reads this.nReportNo.
		this.nReportNo = 400;
		this.oPrintWindow = new PricePrint(new XSharp.__Usual[] { new XSharp.__Usual((object)this), (XSharp.__Usual)"Prices", (XSharp.__Usual)this.sOutDevice, (XSharp.__Usual)this.nReportNo });
		// The calls go through late-bound sends by name. Destroy runs only after a valid print; an
		// invalid printer is reported under the window caption. Either way, lStartPrn is cleared
		// and the window closes.
		if ((bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oPrintWindow), "IsValid", new XSharp.__Usual[0])) {
			XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oPrintWindow), "StartPrinting", new XSharp.__Usual[] { (XSharp.__Usual)true });
			XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)this.oPrintWindow), "Destroy", new XSharp.__Usual[0]);
		}
		else {
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
		}
		this.lStartPrn = false;
		this.CloseWindow();
		return (XSharp.__Usual)true;
	}
}
