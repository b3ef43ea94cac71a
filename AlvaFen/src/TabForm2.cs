/*
 * Runs a tab page of committee-type checkboxes that act as one exclusive choice, where each box's
 * letter A to J decides which name, office, party and organization-type fields are usable.
 * ButtonClick first lets the base class handle the click. Unless SkipEdit is set, it finds which
 * box was clicked and, if that box is now checked, enables its fields and passes its letter to
 * DisableBoxes. DisableBoxes then unchecks every other type box and disables the fields that
 * letter does not use. GetCmteType reads the letter back from the checkboxes, and the Get methods
 * and properties expose each control as a __Usual.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabForm2 : XTabPage
{
	/// <summary>
	/// These ten type checkboxes map to letters in fixed order: Principal A, Auth B, NotAuth C,
	/// PartyComm D, Segregated E, PAC F, SuperPAC G, HybridPAC H, JFRAuth I, JFRNotAuth J.
	/// </summary>
	protected XCheckBox10Bold oDCPrincipalCBX;
	protected XCheckBox10Bold oDCSegregatedCBX;
	protected XCheckBox10Bold oDCAuthCBX;
	protected XCheckBox10Bold oDCNotAuthCBX;
	/// <summary>
	/// Office, candidate state, district and candidate ID stay enabled only for letters A and B,
	/// because DisableBoxes tests the letter against "AB".
	/// </summary>
	protected XArraySLE oDCOfficeSLE;
	protected XStateSLE oDCCandStateSLE;
	protected XNumberSLE oDCDistrictSLE;
	/// <summary>
	/// The five name fields and their labels stay enabled only for letters A, B and C.
	/// </summary>
	protected XTextSLE oDCPrefixSLE;
	protected XTextSLE oDCFNameSLE;
	protected XTextSLE oDCMNameSLE;
	protected XTextSLE oDCLNameSLE;
	protected XTextSLE oDCSuffixSLE;

	protected XTextSLE oDCCandIDSLE;
	protected XCheckBox10Bold oDCPartyCommCBX;
	/// <summary>
	/// The group itself is never enabled or disabled here; only its three buttons are, and only
	/// letter D keeps them enabled.
	/// </summary>
	protected VO.RadioButtonGroup oDCPartyCommRBG;
	protected XRadioButton oCCNationalRB;
	protected XRadioButton oCCStateRB;
	protected XRadioButton oCCSubordinateRB;
	protected XFedPartySLE oDCPartySLE;
	protected XCheckBox10Bold oDCPACCBX;
	protected XCheckBox10Bold oDCSuperPACCBX;

	protected XCheckBox10Bold oDCHybridPACCBX;
	/// <summary>
	/// Leadership stays usable only for F, while Lobbyist stays usable for F, G and H.
	/// </summary>
	protected XCheckBox10 oDCLeadershipCBX;
	protected XCheckBox10 oDCLobbyistCBX;
	protected XCheckBox10 oDCJFRAuthCBX;
	protected XCheckBox10 oDCJFRNotAuthCBX;

	/// <summary>
	/// Each label is enabled and disabled together with the field it describes.
	/// </summary>
	protected XFixedText10 oDCOfficeFx;
	protected XFixedText10 oDCCandStateFx;
	protected XFixedText10 oDCDistrictFx;
	protected XFixedText10 oDCCandIDFx;
	protected XFixedText10Bold oDCJFRFx;
	protected XComboBox oDCOrgTypeCMB;
	protected XFixedText10 oDCOrgTypeFx;
	protected XFixedText10 oDCPartyFx;
	protected XFixedText10 oDCSuffixFx;
	protected XFixedText10 oDCLNameFx;
	protected XFixedText10 oDCMNameFx;
	protected XFixedText10 oDCFNameFx;
	protected XFixedText10 oDCPrefixFx;

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		// Under the Clipper calling convention, a missing first argument becomes NIL instead of
		// raising an error.
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl;
		__Usual control = default(__Usual);

		// The control is read through the late-bound "Control" member only when the event holds an
		// object; otherwise control stays at its default value.
		if (__Usual.ToObject(oControlEvent) != null)
		{
			control = IVarGet(__Usual.ToObject(oControlEvent), "Control");
		}
		oControl = (VO.Control)__Usual.ToObject(control);

		// The base handler runs before the SkipEdit test, so it runs even when no field states are
		// changed.
		base.ButtonClick(oControlEvent);

		// Every branch below acts only when the clicked box becomes checked. Unchecking a box
		// leaves all checkboxes and field states unchanged.
		if (!(bool)SkipEdit)
		{
			if ((__Symbol)oControl.NameSym == FormSymbols._principalcbx)
			{
				// Checked is read late-bound through the PrincipalCBX property and compared
				// inexactly with true.
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(PrincipalCBX), "Checked"), true))
				{
					oDCPrefixSLE.Enable();
					oDCFNameSLE.Enable();
					oDCMNameSLE.Enable();
					oDCLNameSLE.Enable();
					oDCSuffixSLE.Enable();

					oDCCandIDSLE.Enable();
					oDCOfficeSLE.Enable();
					oDCCandStateSLE.Enable();
					oDCDistrictSLE.Enable();
					oDCPartySLE.Enable();

					oDCPrefixFx.Enable();
					oDCFNameFx.Enable();
					oDCMNameFx.Enable();
					oDCLNameFx.Enable();
					oDCSuffixFx.Enable();

					oDCCandIDFx.Enable();
					oDCOfficeFx.Enable();
					oDCCandStateFx.Enable();
					oDCDistrictFx.Enable();
					oDCPartyFx.Enable();

					// Passing "A" keeps the name, office and party fields enabled, because "A"
					// appears in "ABC", "AB" and "ABD". All other type boxes are cleared.
					this.DisableBoxes("A");
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._authcbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(AuthCBX), "Checked"), true))
				{
					oDCPrefixSLE.Enable();
					oDCFNameSLE.Enable();
					oDCMNameSLE.Enable();
					oDCLNameSLE.Enable();
					oDCSuffixSLE.Enable();

					oDCCandIDSLE.Enable();
					oDCOfficeSLE.Enable();
					oDCCandStateSLE.Enable();
					// The party field is not enabled here, and DisableBoxes("B") does not disable
					// it because "B" is in "ABD". The field therefore keeps whatever state it
					// already had.
					oDCDistrictSLE.Enable();

					oDCPrefixFx.Enable();
					oDCFNameFx.Enable();
					oDCMNameFx.Enable();
					oDCLNameFx.Enable();
					oDCSuffixFx.Enable();

					oDCCandIDFx.Enable();
					oDCOfficeFx.Enable();
					oDCCandStateFx.Enable();
					oDCDistrictFx.Enable();

					this.DisableBoxes("B");
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._notauthcbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(NotAuthCBX), "Checked"), true))
				{
					oDCPrefixSLE.Enable();
					oDCFNameSLE.Enable();
					oDCMNameSLE.Enable();
					oDCLNameSLE.Enable();
					oDCSuffixSLE.Enable();
					oDCPrefixFx.Enable();
					oDCFNameFx.Enable();
					oDCMNameFx.Enable();
					oDCLNameFx.Enable();
					oDCSuffixFx.Enable();
					// With "C", only the name group survives DisableBoxes; the office and party
					// fields are disabled.
					this.DisableBoxes("C");
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._partycommcbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(PartyCommCBX), "Checked"), true))
				{
					oCCNationalRB.Enable();
					oCCStateRB.Enable();
					oCCSubordinateRB.Enable();
					oDCPartySLE.Enable();
					oDCPartyFx.Enable();
					// Letter D is the only code that keeps the three radio buttons enabled, and it
					// also keeps the party field enabled.
					this.DisableBoxes("D");
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._segregatedcbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(SegregatedCBX), "Checked"), true))
				{
					oDCOrgTypeCMB.Enable();
					oDCOrgTypeFx.Enable();
					// Letter E is the only code that keeps the organization-type combo box and its
					// label enabled.
					this.DisableBoxes("E");
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._paccbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(PACCBX), "Checked"), true))
				{
					// DisableBoxes("F") already leaves Lobbyist and Leadership enabled, so
					// enabling them afterwards keeps them usable whatever their earlier state was.
					this.DisableBoxes("F");
					oDCLobbyistCBX.Enable();
					oDCLeadershipCBX.Enable();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._superpaccbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(SuperPACCBX), "Checked"), true))
				{
					// For G, Leadership is cleared and disabled by DisableBoxes while Lobbyist
					// stays usable. Letter H follows the same path.
					this.DisableBoxes("G");
					oDCLobbyistCBX.Enable();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._hybridpaccbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(HybridPACCBX), "Checked"), true))
				{
					this.DisableBoxes("H");
					oDCLobbyistCBX.Enable();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._jfrauthcbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(JFRAuthCBX), "Checked"), true))
				{
					this.DisableBoxes("I");
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._jfrnotauthcbx)
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(JFRNotAuthCBX), "Checked"), true))
				{
					this.DisableBoxes("J");
				}
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cCmteType" })]
	public virtual __Usual DisableBoxes(params __Usual[] args)
	{
		// The argument is expected to be a single letter. Every block below resets the controls
		// that do not belong to it. Example: "G" clears all type boxes except SuperPAC, clears and
		// disables Leadership, keeps Lobbyist, and disables the name, office and party fields.
		__Usual cCmteType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		if (__Usual.__InexactNotEquals(cCmteType, "A"))
		{
			oDCPrincipalCBX.Checked = false;
			// oDCCandIdSLE is located further below
		}

		if (__Usual.__InexactNotEquals(cCmteType, "B"))
		{
			oDCAuthCBX.Checked = false;
		}

		if (__Usual.__InexactNotEquals(cCmteType, "C"))
		{
			oDCNotAuthCBX.Checked = false;
		}

		if (__Usual.__InexactNotEquals(cCmteType, "D"))
		{
			oDCPartyCommCBX.Checked = false;
			oCCNationalRB.Disable();
			oCCStateRB.Disable();
			oCCSubordinateRB.Disable();
		}

		if (__Usual.__InexactNotEquals(cCmteType, "E"))
		{
			oDCSegregatedCBX.Checked = false;
			oDCOrgTypeCMB.Disable();
			oDCOrgTypeFx.Disable();
		}

		if (__Usual.__InexactNotEquals(cCmteType, "F"))
		{
			oDCPACCBX.Checked = false;
			oDCLeadershipCBX.Checked = false;
			oDCLeadershipCBX.Disable();
		}

		// X#'s Instr(needle, haystack) returns true when the code occurs inside the list, so
		// Lobbyist is cleared and disabled for every code except F, G and H.
		if (!Instr((string)cCmteType, "FGH"))
		{
			oDCLobbyistCBX.Checked = false;
			oDCLobbyistCBX.Disable();
		}

		if (__Usual.__InexactNotEquals(cCmteType, "G"))
		{
			oDCSuperPACCBX.Checked = false;
		}

		if (__Usual.__InexactNotEquals(cCmteType, "H"))
		{
			oDCHybridPACCBX.Checked = false;
		}

		if (__Usual.__InexactNotEquals(cCmteType, "I"))
		{
			oDCJFRAuthCBX.Checked = false;
		}

		if (__Usual.__InexactNotEquals(cCmteType, "J"))
		{
			oDCJFRNotAuthCBX.Checked = false;
		}

		// The name fields are only disabled here, never enabled. ButtonClick enables them before
		// calling, and this order keeps them enabled for A, B and C.
		if (!Instr((string)cCmteType, "ABC"))
		{
			oDCPrefixSLE.Disable();
			oDCFNameSLE.Disable();
			oDCMNameSLE.Disable();
			oDCLNameSLE.Disable();
			oDCSuffixSLE.Disable();
			oDCPrefixFx.Disable();
			oDCFNameFx.Disable();
			oDCMNameFx.Disable();
			oDCLNameFx.Disable();
			oDCSuffixFx.Disable();
		}

		if (!Instr((string)cCmteType, "AB"))
		{
			oDCOfficeSLE.Disable();
			oDCCandStateSLE.Disable();
			oDCDistrictSLE.Disable();
			oDCCandIDSLE.Disable();

			oDCOfficeFx.Disable();
			oDCCandStateFx.Disable();
			oDCDistrictFx.Disable();
			oDCCandIDFx.Disable();
		}

		// The party field is shared by candidate codes A and B and by party code D.
		if (!Instr((string)cCmteType, "ABD"))
		{
			oDCPartySLE.Disable();
			oDCPartyFx.Disable();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// The getters hand out the control objects boxed as __Usual. ButtonClick relies on this when
	/// it reads Checked through IVarGet on the matching property.
	/// </summary>
	private __Usual GetAuthCBX()
	{
		return oDCAuthCBX;
	}

	private __Usual GetCandIDSLE()
	{
		return oDCCandIDSLE;
	}

	private __Usual GetCandStateSLE()
	{
		return oDCCandStateSLE;
	}

	/// <summary>
	/// Checks the boxes in the fixed order A to J and returns the first checked one. If several are
	/// checked, the earliest letter wins. If none is checked, the result is a one-character space
	/// rather than an empty string.
	/// </summary>
	private __Usual GetCmteType()
	{
		string cmteType = "";
		if (__Usual.__InexactEquals(oDCPrincipalCBX.Checked, true))
		{
			cmteType = "A";
		}
		else if (__Usual.__InexactEquals(oDCAuthCBX.Checked, true))
		{
			cmteType = "B";
		}
		else if (__Usual.__InexactEquals(oDCNotAuthCBX.Checked, true))
		{
			cmteType = "C";
		}
		else if (__Usual.__InexactEquals(oDCPartyCommCBX.Checked, true))
		{
			cmteType = "D";
		}
		else if (__Usual.__InexactEquals(oDCSegregatedCBX.Checked, true))
		{
			cmteType = "E";
		}
		else if (__Usual.__InexactEquals(oDCPACCBX.Checked, true))
		{
			cmteType = "F";
		}
		else if (__Usual.__InexactEquals(oDCSuperPACCBX.Checked, true))
		{
			cmteType = "G";
		}
		else if (__Usual.__InexactEquals(oDCHybridPACCBX.Checked, true))
		{
			cmteType = "H";
		}
		else if (__Usual.__InexactEquals(oDCJFRAuthCBX.Checked, true))
		{
			cmteType = "I";
		}
		else if (__Usual.__InexactEquals(oDCJFRNotAuthCBX.Checked, true))
		{
			cmteType = "J";
		}
		else
		{
			cmteType = Space(1u);
		}
		return cmteType;
	}

	private __Usual GetDistrictSLE()
	{
		return oDCDistrictSLE;
	}

	private __Usual GetFNameSLE()
	{
		return oDCFNameSLE;
	}

	private __Usual GetHybridPACCBX()
	{
		return oDCHybridPACCBX;
	}

	private __Usual GetJFRAuthCBX()
	{
		return oDCJFRAuthCBX;
	}

	private __Usual GetJFRNotAuthCBX()
	{
		return oDCJFRNotAuthCBX;
	}

	private __Usual GetLeadershipCBX()
	{
		return oDCLeadershipCBX;
	}

	private __Usual GetLNameSLE()
	{
		return oDCLNameSLE;
	}

	private __Usual GetLobbyistCBX()
	{
		return oDCLobbyistCBX;
	}

	private __Usual GetMNameSLE()
	{
		return oDCMNameSLE;
	}

	private __Usual GetNotAuthCBX()
	{
		return oDCNotAuthCBX;
	}

	private __Usual GetOfficeSLE()
	{
		return oDCOfficeSLE;
	}

	private __Usual GetOrgTypeCMB()
	{
		return oDCOrgTypeCMB;
	}

	private __Usual GetPACCBX()
	{
		return oDCPACCBX;
	}

	private __Usual GetPartyCommCBX()
	{
		return oDCPartyCommCBX;
	}

	private __Usual GetPartyCommRBG()
	{
		return oDCPartyCommRBG;
	}

	private __Usual GetPartySLE()
	{
		return oDCPartySLE;
	}

	private __Usual GetPrefixSLE()
	{
		return oDCPrefixSLE;
	}

	private __Usual GetPrincipalCBX()
	{
		return oDCPrincipalCBX;
	}

	private __Usual GetSegregatedCBX()
	{
		return oDCSegregatedCBX;
	}

	private __Usual GetSuffixSLE()
	{
		return oDCSuffixSLE;
	}

	private __Usual GetSuperPACCBX()
	{
		return oDCSuperPACCBX;
	}

	/// <summary>
	/// CmteType is recomputed from the checkboxes on every read, and the other properties simply
	/// return the stored controls.
	/// </summary>
	public virtual __Usual CmteType { get { return this.GetCmteType(); } }
	public virtual __Usual AuthCBX { get { return this.GetAuthCBX(); } }
	public virtual __Usual CandIDSLE { get { return this.GetCandIDSLE(); } }
	public virtual __Usual CandStateSLE { get { return this.GetCandStateSLE(); } }
	public virtual __Usual DistrictSLE { get { return this.GetDistrictSLE(); } }
	public virtual __Usual FNameSLE { get { return this.GetFNameSLE(); } }
	public virtual __Usual HybridPACCBX { get { return this.GetHybridPACCBX(); } }
	public virtual __Usual JFRAuthCBX { get { return this.GetJFRAuthCBX(); } }
	public virtual __Usual JFRNotAuthCBX { get { return this.GetJFRNotAuthCBX(); } }
	public virtual __Usual LeadershipCBX { get { return this.GetLeadershipCBX(); } }
	public virtual __Usual LNameSLE { get { return this.GetLNameSLE(); } }
	public virtual __Usual LobbyistCBX { get { return this.GetLobbyistCBX(); } }
	public virtual __Usual MNameSLE { get { return this.GetMNameSLE(); } }
	public virtual __Usual NotAuthCBX { get { return this.GetNotAuthCBX(); } }
	public virtual __Usual OfficeSLE { get { return this.GetOfficeSLE(); } }
	public virtual __Usual OrgTypeCMB { get { return this.GetOrgTypeCMB(); } }
	public virtual __Usual PACCBX { get { return this.GetPACCBX(); } }
	public virtual __Usual PartyCommCBX { get { return this.GetPartyCommCBX(); } }
	public virtual __Usual PartyCommRBG { get { return this.GetPartyCommRBG(); } }
	public virtual __Usual PartySLE { get { return this.GetPartySLE(); } }
	public virtual __Usual PrefixSLE { get { return this.GetPrefixSLE(); } }
	public virtual __Usual PrincipalCBX { get { return this.GetPrincipalCBX(); } }
	public virtual __Usual SegregatedCBX { get { return this.GetSegregatedCBX(); } }
	public virtual __Usual SuffixSLE { get { return this.GetSuffixSLE(); } }
	public virtual __Usual SuperPACCBX { get { return this.GetSuperPACCBX(); } }

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OrgTypeArray(params __Usual[] args)
	{
		__Array aOrgType;

		// Each row pairs a display name with a one-letter code. A new array is built on every
		// call, so callers can change it without affecting later calls.
		aOrgType = new __Array(new __Usual[] {
			new __Array(new __Usual[] { "Corporation", "C" }),
			new __Array(new __Usual[] { "Trade Association", "T" }),
			new __Array(new __Usual[] { "Labor Union", "L" }),
			new __Array(new __Usual[] { "Membership Organization", "M" }),
			new __Array(new __Usual[] { "Cooperative", "V" }),
			new __Array(new __Usual[] { "Corporation without Capital Stock", "W" }) });
		return aOrgType;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// All PostInit arguments are ignored. The only step copies the party field's ParentMs
		// value into its tooltip.
		this.oDCPartySLE.ToolTipText = this.oDCPartySLE.ParentMs;
		return __Usual._NIL;
	}
}
