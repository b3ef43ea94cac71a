/*
 * Backs a tab page for editing a committee's name, abbreviation, sponsor, street and mailing
 * addresses, phones, fax, email and website. PostInit wires the controls after they exist: it
 * pairs each zip field with its state field, then gives the text fields the parent window's FxHelp
 * value and a help message. PBUnlock enables the committee-name field only when the protection
 * check passes. The read-only properties return the controls wrapped as __Usual, so late-bound
 * code can reach them by name.
 */
using XSharp;
using XSharp.Internal;
using System.Runtime.CompilerServices;
#nullable disable
#pragma warning disable RCS1036

public partial class TabMain  : XTabPage
{
        /// <summary>
        /// Edit fields for committee data; state, zip and phone entries use specialized control
        /// types, the rest are plain text fields.
        /// </summary>
        protected XTextSLE oDCBrnSLE;
        protected XTextSLE oDCAbbrvSLE;
        protected XTextSLE oDCSponsorSLE;
        protected XTextSLE oDCStreetSLE;
        protected XTextSLE oDCCitySLE;
        protected XStateSLE oDCStateSLE;
        protected XZipcodeSLE oDCZipSLE;
        protected XPhoneSLE oDCPhone1SLE;
        protected XTextSLE oDCMailSLE;
        protected XTextSLE oDCMailCitySLE;
        protected XStateSLE oDCMailStateSLE;
        protected XZipcodeSLE oDCMailZipSLE;
        protected XPhoneSLE oDCPhone2SLE;
        protected XPhoneSLE oDCFaxSLE;
        protected XTextSLE oDCEMailSLE;
        protected XTextSLE oDCWebsiteSLE;
        protected XGroupBox oDCGroupBox1;
        protected XGroupBox oDCGroupBox2;
        /// <summary>
        /// Unlock button; PBUnlock disables it once the name field has been enabled.
        /// </summary>
        protected XPushButton oCCPBUnlock;

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBUnlock(params __Usual[] x)
	{
		// Only a result of exactly 1 unlocks; any other value leaves every control unchanged.
		if (ZipCodes.Functions.XProtectNumber(this) == 1)
		{
			// The name field is enabled before it takes focus, because a disabled control cannot
			// receive focus.
			oCCPBUnlock.Disable();
			oDCBrnSLE.Enable();
			oDCBrnSLE.SetFocus();
		}

		// NIL is returned whether or not the unlock happened, so the caller cannot tell the two
		// cases apart.
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// The street zip is linked to StateSLE and the mailing zip to MailStateSLE, so each zip
		// control knows which state field belongs with it.
		oDCZipSLE.StateSLE = new __Usual((object)oDCStateSLE);
		oDCMailZipSLE.StateSLE = new __Usual((object)oDCMailStateSLE);

		// FxHelp is read by name from oParentWD through late binding, once for each field, so
		// oParentWD must already be set when PostInit runs.
		oDCBrnSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCAbbrvSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCSponsorSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCStreetSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCCitySLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCStateSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCZipSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPhone1SLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCMailSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCMailCitySLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCMailStateSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCMailZipSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPhone2SLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCFaxSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCEMailSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCWebsiteSLE.ParentFx	= XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

		// Help text for each field; the abbreviation field is given none here.
		oDCBrnSLE.ParentMs	= "Enter the committee name.";
		oDCSponsorSLE.ParentMs	= "Enter the committee's sponsoring organization, if any.";
		oDCStreetSLE.ParentMs	= "Enter the committee's street address.";
		oDCCitySLE.ParentMs	= "Enter the city.";
		oDCStateSLE.ParentMs	= "Enter the state.";
		oDCZipSLE.ParentMs	= "Enter the committee's zip code.";
		oDCPhone1SLE.ParentMs	= "Enter the committee's phone number.";
		oDCMailSLE.ParentMs	= "Enter the committee's mailing address.";
		oDCMailCitySLE.ParentMs	= "Enter the committee's mailing address CITY.";
		oDCMailStateSLE.ParentMs	= "Enter the committee's mailing address STATE.";
		oDCMailZipSLE.ParentMs	= "Enter the committee's mailing address ZIP CODE.";
		oDCPhone2SLE.ParentMs	= "Enter the committee's phone number.";
		oDCFaxSLE.ParentMs	= "Enter the fax number.";
		oDCEMailSLE.ParentMs	= "Enter the committee's email address, if you wish it to appear on your financial disclosure reports.";
		oDCWebsiteSLE.ParentMs	= "Enter the committee's web site, if you wish for it to appear on your financial disclosure reports.";
		return __Usual._NIL;
	}

	/// <summary>
	/// Each property wraps one protected control in a new __Usual on every read. For example,
	/// BranchSLE returns oDCBrnSLE and UnlockPB returns oCCPBUnlock.
	/// </summary>
	public virtual __Usual AbbrvSLE
	{
		get { return new __Usual((object)this.oDCAbbrvSLE); }
	}
	public virtual __Usual BranchSLE
	{
		get { return new __Usual((object)this.oDCBrnSLE); }
	}
	public virtual __Usual CitySLE
	{
		get { return new __Usual((object)this.oDCCitySLE); }
	}
	public virtual __Usual EmailSLE
	{
		get { return new __Usual((object)this.oDCEMailSLE); }
	}
	public virtual __Usual FaxSLE
	{
		get { return new __Usual((object)this.oDCFaxSLE); }
	}
	public virtual __Usual MailCitySLE
	{
		get { return new __Usual((object)this.oDCMailCitySLE); }
	}
	public virtual __Usual MailSLE
	{
		get { return new __Usual((object)this.oDCMailSLE); }
	}
	public virtual __Usual MailStateSLE
	{
		get { return new __Usual((object)this.oDCMailStateSLE); }
	}
	public virtual __Usual MailZipSLE
	{
		get { return new __Usual((object)this.oDCMailZipSLE); }
	}
	public virtual __Usual Phone1SLE
	{
		get { return new __Usual((object)this.oDCPhone1SLE); }
	}
	public virtual __Usual Phone2SLE
	{
		get { return new __Usual((object)this.oDCPhone2SLE); }
	}
	public virtual __Usual SponsorSLE
	{
		get { return new __Usual((object)this.oDCSponsorSLE); }
	}
	public virtual __Usual StateSLE
	{
		get { return new __Usual((object)this.oDCStateSLE); }
	}
	public virtual __Usual StreetSLE
	{
		get { return new __Usual((object)this.oDCStreetSLE); }
	}
	public virtual __Usual UnlockPB
	{
		get { return new __Usual((object)this.oCCPBUnlock); }
	}
	public virtual __Usual WebsiteSLE
	{
		get { return new __Usual((object)this.oDCWebsiteSLE); }
	}
	public virtual __Usual ZipSLE
	{
		get { return new __Usual((object)this.oDCZipSLE); }
	}
}
