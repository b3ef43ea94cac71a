using static XSharp.RT.Functions;

public partial class TabMain2 : XSearchTab
{
	/// <summary>
	/// The eight county code fields come in pairs with a description control of the same number;
	/// PostInit links each pair and EditChange reads them as one block.
	/// </summary>
	protected XCountySLE oDCCounty1SLE;
	protected XDescControl oDCCounty1DSLE;
	protected XCountySLE oDCCounty2SLE;
	protected XDescControl oDCCounty2DSLE;
	protected XCountySLE oDCCounty3SLE;
	protected XDescControl oDCCounty3DSLE;
	protected XCountySLE oDCCounty4SLE;
	protected XDescControl oDCCounty4DSLE;
	protected XCountySLE oDCCounty5SLE;
	protected XDescControl oDCCounty5DSLE;
	protected XCountySLE oDCCounty6SLE;
	protected XDescControl oDCCounty6DSLE;
	protected XCountySLE oDCCounty7SLE;
	protected XDescControl oDCCounty7DSLE;
	protected XCountySLE oDCCounty8SLE;
	protected XDescControl oDCCounty8DSLE;
	/// <summary>
	/// One exclude box serves all eight counties. Both EditChange and FillParams set or clear it
	/// together with the county fields.
	/// </summary>
	protected XCheckBox10 oDCCntyExcludeCBX;
	protected XGroupBox oDCCountyGB;
	protected XTextSLE oDCCntyGrpSLE;
	protected XCheckBox10 oDCCntyGrpExcludeCBX;
	protected XGroupBox oDCCntyGrpGB;
	/// <summary>
	/// Each of the three range groups (rank, ARP, ARP rank) has a GLER selector and two number
	/// boxes. SaveParams stores the selector as text and the boxes from their buffers.
	/// </summary>
	protected XGLERSLE oDCRankGLER;
	protected XNumberSLE oDCRank1SLE;
	protected XNumberSLE oDCRank2SLE;
	protected XGLERSLE oDCARPGLER;
	protected XNumberSLE oDCARP1SLE;
	protected XNumberSLE oDCARP2SLE;
	protected XGLERSLE oDCARPRankGLER;
	protected XNumberSLE oDCARPRank1SLE;
	protected XNumberSLE oDCARPRank2SLE;
	protected XTextSLE oDCCatSLE;
	protected XGroupBox oDCTargetingGB;
	protected XTextSLE oDCCongSLE;
	protected XCheckBox10 oDCCongExcludeCBX;
	protected XTextSLE oDCSenateSLE;
	protected XCheckBox10 oDCSenateExcludeCBX;
	protected XTextSLE oDCHouseSLE;
	protected XCheckBox10 oDCHouseExcludeCBX;
	protected XGroupBox oDCDistrictsGB;
	protected XClientNameSLE oDCCaptainSLE;
	protected XGroupBox oDCCaptainGB;
	protected XTextSLE oDCTractSLE;
	protected XMultiLineEdit oDCBlockMLE;
	protected XCheckBox10 oDCCensusExcludeCBX;
	protected XGroupBox oDCCensusGB;
	/// <summary>
	/// Three precinct rows of five controls each. Within a row, PostInit chains county,
	/// municipality, ward and precinct, so each row works on its own.
	/// </summary>
	protected XCntyPctSLE oDCPctCounty1SLE;
	protected XDescControl oDCPctCntyDesc1SLE;
	protected XMunySLE oDCMunTwp1SLE;
	protected XWardSLE oDCWard1SLE;
	protected XPrecinctSLE oDCPrecinct1SLE;
	protected XCntyPctSLE oDCPctCounty2SLE;
	protected XDescControl oDCPctCntyDesc2SLE;
	protected XMunySLE oDCMunTwp2SLE;
	protected XWardSLE oDCWard2SLE;
	protected XPrecinctSLE oDCPrecinct2SLE;
	protected XCntyPctSLE oDCPctCounty3SLE;
	protected XDescControl oDCPctCntyDesc3SLE;
	protected XMunySLE oDCMunTwp3SLE;
	protected XWardSLE oDCWard3SLE;
	protected XPrecinctSLE oDCPrecinct3SLE;
	protected XGroupBox oDCCountyMuntwpGB;
	protected XHouseNumControl oDCHousenumSLE;
	protected XPreDirControl oDCPreDirSLE;
	protected XStreetCodeSLE oDCStreetSLE;
	protected XStrTypeControl oDCStrTypeSLE;
	protected XPostDirControl oDCPostDirSLE;
	protected XGroupBox oDCAddressGB;
	protected XMultiLineEdit oDCStreetListMLE;
	protected XCheckBox10 oDCStreetExcludeCBX;
	protected XGroupBox oDCStreetListGB;
	protected XFixedText10 oDCRankFx;
	protected XFixedText10 oDCRankToFx;
	protected XFixedText10 oDCARPFx;
	protected XFixedText10 oDCARPToFx;
	protected XFixedText10 oDCARPRankFx;
	protected XFixedText10 oDCARPRankToFx;
	protected XFixedText10 oDCCatFx;
	protected XFixedText10 oDCHouseFx;
	protected XFixedText10 oDCSenateFx;
	protected XFixedText10 oDCCongFx;
	protected XFixedText10 oDCWardFx;
	protected XFixedText10 oDCMuntTwpFx;
	protected XFixedText10 oDCCountyCodeFx;
	protected XFixedText10 oDCPrecinctFx;
	protected XFixedText10 oDCHousenumFx;
	protected XFixedText10 oDCDirFx;
	protected XFixedText10 oDCStreetFx;
	protected XFixedText10 oDCStrTypeFx;
	protected XFixedText10 oDCPostDirFx;
	protected XFixedText10 oDCStreetListFx;

	/// <summary>
	/// All three stay zero until PostInit runs. Only EnableDisableTargets reads them.
	/// </summary>
	private byte nRank;
	private byte nARP;
	private byte nARP_Rank;
	/// <summary>
	/// Lets EnableDisableTargets open the category field even when all three rank flags are zero.
	/// </summary>
	private bool lCatSearch;

	/// <summary>
	/// Each of these read-only properties returns the matching control field wrapped as a usual, so
	/// late-bound code can reach a control by name. The value is whatever the field holds at the
	/// moment of the call.
	/// </summary>
	public virtual XSharp.__Usual ARP1SLE { get { return oDCARP1SLE; } }

	public virtual XSharp.__Usual ARP2SLE { get { return oDCARP2SLE; } }

	public virtual XSharp.__Usual ARPGLER { get { return oDCARPGLER; } }

	public virtual XSharp.__Usual ARPRank1SLE { get { return oDCARPRank1SLE; } }

	public virtual XSharp.__Usual ARPRank2SLE { get { return oDCARPRank2SLE; } }

	public virtual XSharp.__Usual ARPRankGLER { get { return oDCARPRankGLER; } }

	public virtual XSharp.__Usual BlockMLE { get { return oDCBlockMLE; } }

	public virtual XSharp.__Usual CaptainSLE { get { return oDCCaptainSLE; } }

	public virtual XSharp.__Usual CatSLE { get { return oDCCatSLE; } }

	public virtual XSharp.__Usual CensusExcludeCBX { get { return oDCCensusExcludeCBX; } }

	public virtual XSharp.__Usual CntyExcludeCBX { get { return oDCCntyExcludeCBX; } }

	public virtual XSharp.__Usual CntyGrpExcludeCBX { get { return oDCCntyGrpExcludeCBX; } }

	public virtual XSharp.__Usual CntyGrpSLE { get { return oDCCntyGrpSLE; } }

	public virtual XSharp.__Usual CongExcludeCBX { get { return oDCCongExcludeCBX; } }

	public virtual XSharp.__Usual CongSLE { get { return oDCCongSLE; } }

	public virtual XSharp.__Usual County1DSLE { get { return oDCCounty1DSLE; } }

	public virtual XSharp.__Usual County1SLE { get { return oDCCounty1SLE; } }

	public virtual XSharp.__Usual County2DSLE { get { return oDCCounty2DSLE; } }

	public virtual XSharp.__Usual County2SLE { get { return oDCCounty2SLE; } }

	public virtual XSharp.__Usual County3DSLE { get { return oDCCounty3DSLE; } }

	public virtual XSharp.__Usual County3SLE { get { return oDCCounty3SLE; } }

	public virtual XSharp.__Usual County4DSLE { get { return oDCCounty4DSLE; } }

	public virtual XSharp.__Usual County4SLE { get { return oDCCounty4SLE; } }

	public virtual XSharp.__Usual County5DSLE { get { return oDCCounty5DSLE; } }

	public virtual XSharp.__Usual County5SLE { get { return oDCCounty5SLE; } }

	public virtual XSharp.__Usual County6DSLE { get { return oDCCounty6DSLE; } }

	public virtual XSharp.__Usual County6SLE { get { return oDCCounty6SLE; } }

	public virtual XSharp.__Usual County7DSLE { get { return oDCCounty7DSLE; } }

	public virtual XSharp.__Usual County7SLE { get { return oDCCounty7SLE; } }

	public virtual XSharp.__Usual County8DSLE { get { return oDCCounty8DSLE; } }

	public virtual XSharp.__Usual County8SLE { get { return oDCCounty8SLE; } }

	public virtual XSharp.__Usual HouseExcludeCBX { get { return oDCHouseExcludeCBX; } }

	public virtual XSharp.__Usual HouseNumSLE { get { return oDCHousenumSLE; } }

	public virtual XSharp.__Usual HouseSLE { get { return oDCHouseSLE; } }

	public virtual XSharp.__Usual MunTwp1SLE { get { return oDCMunTwp1SLE; } }

	public virtual XSharp.__Usual MunTwp2SLE { get { return oDCMunTwp2SLE; } }

	public virtual XSharp.__Usual MunTwp3SLE { get { return oDCMunTwp3SLE; } }

	public virtual XSharp.__Usual PctCntyDesc1SLE { get { return oDCPctCntyDesc1SLE; } }

	public virtual XSharp.__Usual PctCntyDesc2SLE { get { return oDCPctCntyDesc2SLE; } }

	public virtual XSharp.__Usual PctCntyDesc3SLE { get { return oDCPctCntyDesc3SLE; } }

	public virtual XSharp.__Usual PctCounty1SLE { get { return oDCPctCounty1SLE; } }

	public virtual XSharp.__Usual PctCounty2SLE { get { return oDCPctCounty2SLE; } }

	public virtual XSharp.__Usual PctCounty3SLE { get { return oDCPctCounty3SLE; } }

	public virtual XSharp.__Usual PostDirSLE { get { return oDCPostDirSLE; } }

	public virtual XSharp.__Usual Precinct1SLE { get { return oDCPrecinct1SLE; } }

	public virtual XSharp.__Usual Precinct2SLE { get { return oDCPrecinct2SLE; } }

	public virtual XSharp.__Usual Precinct3SLE { get { return oDCPrecinct3SLE; } }

	public virtual XSharp.__Usual PreDirSLE { get { return oDCPreDirSLE; } }

	public virtual XSharp.__Usual Rank1SLE { get { return oDCRank1SLE; } }

	public virtual XSharp.__Usual Rank2SLE { get { return oDCRank2SLE; } }

	public virtual XSharp.__Usual RankGLER { get { return oDCRankGLER; } }

	public virtual XSharp.__Usual SenateExcludeCBX { get { return oDCSenateExcludeCBX; } }

	public virtual XSharp.__Usual SenateSLE { get { return oDCSenateSLE; } }

	public virtual XSharp.__Usual StreetExcludeCBX { get { return oDCStreetExcludeCBX; } }

	public virtual XSharp.__Usual StreetListMLE { get { return oDCStreetListMLE; } }

	public virtual XSharp.__Usual StreetSLE { get { return oDCStreetSLE; } }

	public virtual XSharp.__Usual StrTypeSLE { get { return oDCStrTypeSLE; } }

	public virtual XSharp.__Usual TractSLE { get { return oDCTractSLE; } }

	public virtual XSharp.__Usual Ward1SLE { get { return oDCWard1SLE; } }

	public virtual XSharp.__Usual Ward2SLE { get { return oDCWard2SLE; } }

	public virtual XSharp.__Usual Ward3SLE { get { return oDCWard3SLE; } }

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override XSharp.__Usual EditChange(params XSharp.__Usual[] x)
	{
		// Under the Clipper calling convention the event arrives as the first element of the
		// params array; a null or empty array gives NIL.
		XSharp.__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
		object oControl = null;

		if (!IsNil(oControlEvent))
		{
			// The control that raised the event is read late-bound through the event's Control
			// property. Every branch below compares that control's NameSym.
			oControl = XSharp.__Usual.ToObject(IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
		}

		base.EditChange(oControlEvent);

		// lSkipEdit lets bulk buffer loads pass without firing these linkage rules. The base
		// handler has still run by this point.
		if (lSkipEdit)
		{
			return XSharp.__Usual._NIL;
		}

		// Editing any of the eight county fields decides whether precinct county 1 is allowed.
		// Counties and precincts exclude each other, so as soon as any county has text, the
		// precinct county is cleared and locked.
		if ((XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county1sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county2sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county3sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county4sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county5sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county6sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county7sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._county8sle)
		{
			// Only counties 1 to 5 are checked here, while the precinct branch below checks all
			// eight.
			if (!Empty(
				oDCCounty1SLE.CurrentText +
				oDCCounty2SLE.CurrentText +
				oDCCounty3SLE.CurrentText +
				oDCCounty4SLE.CurrentText +
				oDCCounty5SLE.CurrentText
				))
			{
				// The buffer is blanked before the field is disabled, so no precinct county value
				// is left sitting in a field that is locked.
				oDCPctCounty1SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCPctCounty1SLE.Disable();
			}
			else
			{
				// Enabling does not refill anything, so a value cleared earlier stays cleared.
				oDCPctCounty1SLE.Enable();
			}
		}
		else if ((XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._pctcounty1sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._pctcntydesc1sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._muntwp1sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._ward1sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._precinct1sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._pctcounty2sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._pctcntydesc2sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._muntwp2sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._ward2sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._precinct2sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._pctcounty3sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._pctcntydesc3sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._muntwp3sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._ward3sle ||
			(XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._precinct3sle)
		{
			// The reverse rule applies: once precinct county 1 has text, all eight counties and
			// their exclude box are cleared and disabled. They come back only after that field is
			// emptied again.
			if (!Empty(oDCPctCounty1SLE.CurrentText))
			{
				// Clearing happens only when some county actually has text. The disabling below
				// happens every time precinct county 1 is filled, whether or not anything was
				// cleared.
				if (!Empty(
					oDCCounty1SLE.CurrentText +
					oDCCounty2SLE.CurrentText +
					oDCCounty3SLE.CurrentText +
					oDCCounty4SLE.CurrentText +
					oDCCounty5SLE.CurrentText +
					oDCCounty6SLE.CurrentText +
					oDCCounty7SLE.CurrentText +
					oDCCounty8SLE.CurrentText
					))
				{
					oDCCounty1SLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCCounty2SLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCCounty3SLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCCounty4SLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCCounty5SLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCCounty6SLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCCounty7SLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCCounty8SLE.Buffer = XSharp.Core.Functions.Space(0);
					// The exclude box is unchecked together with the counties, so no exclude
					// setting is left behind on an empty county list.
					oDCCntyExcludeCBX.Checked = false;
				}

				// Edits in precinct rows 2 and 3 also land in this branch, but only precinct
				// county 1 decides the outcome. Rows 2 and 3 on their own never lock the counties.
				oDCCounty1SLE.Disable();
				oDCCounty2SLE.Disable();
				oDCCounty3SLE.Disable();
				oDCCounty4SLE.Disable();
				oDCCounty5SLE.Disable();
				oDCCounty6SLE.Disable();
				oDCCounty7SLE.Disable();
				oDCCounty8SLE.Disable();
				oDCCntyExcludeCBX.Disable();
			}
			else
			{
				// Enabling does not restore any county text or exclude setting that was cleared
				// above.
				oDCCounty1SLE.Enable();
				oDCCounty2SLE.Enable();
				oDCCounty3SLE.Enable();
				oDCCounty4SLE.Enable();
				oDCCounty5SLE.Enable();
				oDCCounty6SLE.Enable();
				oDCCounty7SLE.Enable();
				oDCCounty8SLE.Enable();
				oDCCntyExcludeCBX.Enable();
			}
		}
		else if ((XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._streetsle)
		{
			// Without a street, the house number, direction and type fields have nothing to
			// qualify, so they stay disabled until a street is entered.
			if (Empty(oDCStreetSLE.CurrentText))
			{
				oDCHousenumSLE.Disable();
				oDCPreDirSLE.Disable();
				oDCStrTypeSLE.Disable();
				oDCPostDirSLE.Disable();
			}
			else
			{
				oDCHousenumSLE.Enable();
				oDCPreDirSLE.Enable();
				oDCStrTypeSLE.Enable();
				oDCPostDirSLE.Enable();
			}
		}

		// Every path returns NIL; callers get no status from this handler.
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] x)
	{
		// The single event argument is taken from the params array the same way as in EditChange.
		XSharp.__Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;

		// The base handler runs first on every focus change, whether focus is gained or lost.
		base.EditFocusChange(oEditFocusChangeEvent);

		// The parent window's IndPacVen is refreshed only when focus is lost, not when it is
		// gained.
		if (!(bool)IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			// Send calls IndPacVen on the parent window late-bound by name, so that method must
			// exist on the parent at run time.
			Send(oParentWD, "IndPacVen");
		}

		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
	public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] x)
	{
		// nParact is compared with 0 as a usual value, so only a true zero reaches the disable
		// branch.
		XSharp.__Usual nParact = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;

		// A zero disables every area field. Any other value, including NIL, enables them and
		// leaves the address parts off until a street is typed.
		if (nParact == 0)
		{
			// Census
			oDCBlockMLE.Disable();
			// Fields not listed in either branch, such as the county group text and its exclude
			// box, keep whatever state they had.
			oDCCensusExcludeCBX.Disable();

			// County
			oDCCntyExcludeCBX.Disable();

			// Congress
			oDCCongExcludeCBX.Disable();
			oDCCongSLE.Disable();

			// Countys
			oDCCounty1SLE.Disable();
			oDCCounty2SLE.Disable();
			oDCCounty3SLE.Disable();
			oDCCounty4SLE.Disable();
			oDCCounty5SLE.Disable();
			oDCCounty6SLE.Disable();
			oDCCounty7SLE.Disable();
			oDCCounty8SLE.Disable();

			// House
			oDCHouseExcludeCBX.Disable();
			oDCHouseSLE.Disable();

			// Senate
			oDCSenateExcludeCBX.Disable();
			oDCSenateSLE.Disable();

			// Census
			oDCTractSLE.Disable();

			// PCT
			oDCPctCounty1SLE.Disable();
			oDCPctCounty2SLE.Disable();
			oDCPctCounty3SLE.Disable();

			// This branch turns off the street but not the house number, direction and type
			// fields, which keep their current state.
			oDCStreetSLE.Disable();
			oDCCaptainSLE.Disable();
			oDCStreetListMLE.Disable();
			oDCStreetExcludeCBX.Disable();
		}
		else
		{
			oDCBlockMLE.Enable();
			oDCCensusExcludeCBX.Enable();

			// Enabling here opens the counties and the precinct counties together and does not
			// apply the exclusion that EditChange keeps; that exclusion returns only on the next
			// edit of one of those fields.
			oDCCntyExcludeCBX.Enable();

			oDCCongExcludeCBX.Enable();
			oDCCongSLE.Enable();

			oDCCounty1SLE.Enable();
			oDCCounty2SLE.Enable();
			oDCCounty3SLE.Enable();
			oDCCounty4SLE.Enable();
			oDCCounty5SLE.Enable();
			oDCCounty6SLE.Enable();
			oDCCounty7SLE.Enable();
			oDCCounty8SLE.Enable();

			oDCHouseExcludeCBX.Enable();
			oDCHouseSLE.Enable();

			oDCSenateExcludeCBX.Enable();
			oDCSenateSLE.Enable();

			oDCTractSLE.Enable();

			oDCPctCounty1SLE.Enable();
			oDCPctCounty2SLE.Enable();
			oDCPctCounty3SLE.Enable();

			oDCStreetSLE.Enable();
			// These four are turned off even though the street is enabled, and any street text
			// already present is not checked. They come back on through EditChange once the street
			// field is edited and has text.
			oDCHousenumSLE.Disable();
			oDCPreDirSLE.Disable();
			oDCStrTypeSLE.Disable();
			oDCPostDirSLE.Disable();

			oDCCaptainSLE.Enable();
			oDCStreetListMLE.Enable();
			oDCStreetExcludeCBX.Enable();
		}

		// The targeting fields follow the same switch, but enabling them also depends on which
		// rank orders exist.
		this.EnableDisableTargets(nParact);

		// Returns NIL after both the area fields and the targets have been switched.
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
	public virtual XSharp.__Usual EnableDisableTargets(params XSharp.__Usual[] x)
	{
		// The argument is read like in EnableDisableControls, so a call with no argument takes the
		// enable branch.
		XSharp.__Usual nParact = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;

		if (nParact == 0)
		{
			// The Fx label controls are switched along with their inputs, so each range row
			// changes state as a whole.
			oDCRankGLER.Disable();
			oDCRank1SLE.Disable();
			oDCRank2SLE.Disable();
			oDCRankFx.Disable();
			oDCRankToFx.Disable();

			oDCARPGLER.Disable();
			oDCARP1SLE.Disable();
			oDCARP2SLE.Disable();
			oDCARPFx.Disable();
			oDCARPToFx.Disable();

			oDCARPRankGLER.Disable();
			oDCARPRank1SLE.Disable();
			oDCARPRank2SLE.Disable();
			oDCARPRankFx.Disable();
			oDCARPRankToFx.Disable();

			oDCCatSLE.Disable();
			oDCCatFx.Disable();
		}
		else
		{
			// nRank, nARP and nARP_Rank are 0 or 1 flags set in PostInit. They are 1 only when the
			// matching order has at least one key, so a range cannot be picked on an empty order.
			if (nRank == 1)
			{
				// Both ends of the range, the selector and both labels are enabled together;
				// partial enabling of a row does not happen here.
				oDCRankGLER.Enable();
				oDCRank1SLE.Enable();
				oDCRank2SLE.Enable();
				oDCRankFx.Enable();
				oDCRankToFx.Enable();
			}
			else
			{
				oDCRankGLER.Disable();
				oDCRank1SLE.Disable();
				oDCRank2SLE.Disable();
				oDCRankFx.Disable();
				oDCRankToFx.Disable();
			}

			if (nARP == 1)
			{
				oDCARPGLER.Enable();
				oDCARP1SLE.Enable();
				oDCARP2SLE.Enable();
				oDCARPFx.Enable();
				oDCARPToFx.Enable();
			}
			else
			{
				oDCARPGLER.Disable();
				oDCARP1SLE.Disable();
				oDCARP2SLE.Disable();
				oDCARPFx.Disable();
				oDCARPToFx.Disable();
			}

			if (nARP_Rank == 1)
			{
				oDCARPRankGLER.Enable();
				oDCARPRank1SLE.Enable();
				oDCARPRank2SLE.Enable();
				oDCARPRankFx.Enable();
				oDCARPRankToFx.Enable();
			}
			else
			{
				oDCARPRankGLER.Disable();
				oDCARPRank1SLE.Disable();
				oDCARPRank2SLE.Disable();
				oDCARPRankFx.Disable();
				oDCARPRankToFx.Disable();
			}

			// The category field opens if any ranking order exists or if the category search flag
			// is set. For example, flags 0+1+0 give 1, so it is enabled.
			if ((nRank + nARP + nARP_Rank) > 0 || lCatSearch)
			{
				// With nRank, nARP and nARP_Rank all zero and lCatSearch false, the sum is 0 and
				// the category field is turned off.
				oDCCatSLE.Enable();
				oDCCatFx.Enable();
			}
			else
			{
				oDCCatSLE.Disable();
				oDCCatFx.Disable();
			}
		}

		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
	{
		// cHint is filled only inside the demo branch below and is reused there for two different
		// hint texts.
		string cHint = "";

		// Note: the oDCCaptainSLE can only search the IND file so it's OK to set the Tip to "1"
		oDCCaptainSLE.HintText = "1";
		// Captain lookups go through the INDNAME order.
		oDCCaptainSLE.CdxOrder = "INDNAME";
		// ParentFx is read from the parent window's FxHelp by name, late-bound, each time it is
		// assigned. The same value goes to every control that gets help below.
		oDCCaptainSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCaptainSLE.ParentMs = "Enter the name of the person to whom the donation is reattributed.";

		// Pairs each county field with the description control of the same number, County1 with
		// County1D and so on.
		oDCCounty1SLE.DescControl = oDCCounty1DSLE;
		oDCCounty2SLE.DescControl = oDCCounty2DSLE;
		oDCCounty3SLE.DescControl = oDCCounty3DSLE;
		oDCCounty4SLE.DescControl = oDCCounty4DSLE;
		oDCCounty5SLE.DescControl = oDCCounty5DSLE;
		oDCCounty6SLE.DescControl = oDCCounty6DSLE;
		oDCCounty7SLE.DescControl = oDCCounty7DSLE;
		oDCCounty8SLE.DescControl = oDCCounty8DSLE;

		// Each precinct row links its county to its own municipality, ward and precinct fields,
		// and each level links downward. A change higher up can then reach the fields below it
		// within the same row only.
		oDCPctCounty1SLE.DescControl = oDCPctCntyDesc1SLE;
		// Row 1 gets every lower level linked from the county down, then from the municipality and
		// then from the ward. Rows 2 and 3 repeat the same pattern with their own controls.
		oDCPctCounty1SLE.MunySLE = oDCMunTwp1SLE;
		oDCPctCounty1SLE.WardSLE = oDCWard1SLE;
		oDCPctCounty1SLE.PrecinctSLE = oDCPrecinct1SLE;
		oDCMunTwp1SLE.WardSLE = oDCWard1SLE;
		oDCMunTwp1SLE.PrecinctSLE = oDCPrecinct1SLE;
		oDCWard1SLE.PrecinctSLE = oDCPrecinct1SLE;

		oDCPctCounty2SLE.DescControl = oDCPctCntyDesc2SLE;
		oDCPctCounty2SLE.MunySLE = oDCMunTwp2SLE;
		oDCPctCounty2SLE.WardSLE = oDCWard2SLE;
		oDCPctCounty2SLE.PrecinctSLE = oDCPrecinct2SLE;
		oDCMunTwp2SLE.WardSLE = oDCWard2SLE;
		oDCMunTwp2SLE.PrecinctSLE = oDCPrecinct2SLE;
		oDCWard2SLE.PrecinctSLE = oDCPrecinct2SLE;

		oDCPctCounty3SLE.DescControl = oDCPctCntyDesc3SLE;
		oDCPctCounty3SLE.MunySLE = oDCMunTwp3SLE;
		oDCPctCounty3SLE.WardSLE = oDCWard3SLE;
		oDCPctCounty3SLE.PrecinctSLE = oDCPrecinct3SLE;
		oDCMunTwp3SLE.WardSLE = oDCWard3SLE;
		oDCMunTwp3SLE.PrecinctSLE = oDCPrecinct3SLE;
		oDCWard3SLE.PrecinctSLE = oDCPrecinct3SLE;

		// The street field is given its four companion controls; these are the same four that
		// EditChange enables and disables with the street.
		oDCStreetSLE.StrtypeControl = oDCStrTypeSLE;
		oDCStreetSLE.PreDirControl = oDCPreDirSLE;
		oDCStreetSLE.PostDirControl = oDCPostDirSLE;
		oDCStreetSLE.HouseNumControl = oDCHousenumSLE;

		// StreetCode is called with an empty code, after the linked controls are attached, to
		// start the street field with no street chosen.
		oDCStreetSLE.StreetCode(XSharp.Core.Functions.Space(0));

		// Help is attached to the address fields after the street has been set to empty.
		oDCStrTypeSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCStreetSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPreDirSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPostDirSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCHousenumSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		// The demo hint is added only for an OH branch in demo mode. It is appended to the
		// right-trimmed tooltip so there is no double spacing.
		if (ZipCodes.Functions.GLOlDEMO && ZipCodes.Functions.GLOcBRNSTATE == "OH")
		{
			// The code fields and the description fields get different hints, and each hint is
			// reused for all three precinct rows.
			cHint = "  HINT: Try '25'  (Franklin County).";
			oDCPctCounty1SLE.ParentMs = XSharp.Core.Functions.RTrim((string)oDCPctCounty1SLE.ToolTipText) + cHint;
			oDCPctCounty2SLE.ParentMs = XSharp.Core.Functions.RTrim((string)oDCPctCounty2SLE.ToolTipText) + cHint;
			oDCPctCounty3SLE.ParentMs = XSharp.Core.Functions.RTrim((string)oDCPctCounty3SLE.ToolTipText) + cHint;

			cHint = "  HINT: Try 'Franklin'.";
			oDCPctCntyDesc1SLE.ParentMs = XSharp.Core.Functions.RTrim((string)oDCPctCntyDesc1SLE.ToolTipText) + cHint;
			oDCPctCntyDesc2SLE.ParentMs = XSharp.Core.Functions.RTrim((string)oDCPctCntyDesc2SLE.ToolTipText) + cHint;
			oDCPctCntyDesc3SLE.ParentMs = XSharp.Core.Functions.RTrim((string)oDCPctCntyDesc3SLE.ToolTipText) + cHint;
		}

		// Help for the remaining area fields. The county group text and its exclude box do not
		// appear in this list.
		oDCBlockMLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCensusExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCntyExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCongExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCongSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty3DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty4DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty5DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty5SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty6DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty6SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty7DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty7SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty8DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCounty8SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCHouseExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCHouseSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSenateExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSenateSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCTractSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCStreetListMLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCPctCounty1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPctCntyDesc1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCMunTwp1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCWard1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPrecinct1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCPctCounty2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPctCntyDesc2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCMunTwp2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCWard2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPrecinct2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCPctCounty3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPctCntyDesc3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCMunTwp3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCWard3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPrecinct3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		// Each range group's selector and both number boxes get help; the Fx labels do not.
		oDCRankGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRank1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRank2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCARPGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCARP1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCARP2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCARPRankGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCARPRank1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCARPRank2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCCatSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		// These are computed once, when the tab is set up. Orders added later are not seen until
		// the tab is built again.
		nRank = (byte)(ZipCodes.Functions.GLOoIVPCTKSH.OrderKeyCount("RANK") > 0 ? 1 : 0);
		nARP = (byte)(ZipCodes.Functions.GLOoIVPCTKSH.OrderKeyCount("ARP") > 0 ? 1 : 0);
		nARP_Rank = (byte)(ZipCodes.Functions.GLOoIVPCTKSH.OrderKeyCount("ARPRANK") > 0 ? 1 : 0);

		// Character 24 of the _fudfclnt system setting turns on the category search when it is
		// "Y".
		lCatSearch = XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fudfclnt), 24, 1) == "Y";
		// The targeting group is hidden unless the committee type appears in "NFOYS". Instr here
		// checks whether the first string occurs within the second.
		if (!XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "NFOYS"))
		{
			// Hiding is separate from enabling. EnableDisableTargets does not check visibility, so
			// it can still enable these hidden controls.
			oDCTargetingGB.Hide();
			oDCRankGLER.Hide();
			oDCRank1SLE.Hide();
			oDCRank2SLE.Hide();
			oDCARPGLER.Hide();
			oDCARP1SLE.Hide();
			oDCARP2SLE.Hide();
			oDCARPRankGLER.Hide();
			oDCARPRank1SLE.Hide();
			oDCARPRank2SLE.Hide();
			oDCCatSLE.Hide();
			oDCRankFx.Hide();
			oDCRankToFx.Hide();
			oDCARPFx.Hide();
			oDCARPToFx.Hide();
			oDCARPRankFx.Hide();
			oDCARPRankToFx.Hide();
			oDCCatFx.Hide();
		}

		// Returns NIL. The parameters named in the attribute are not read by this override.
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] x)
	{
		// Any area criterion marks the search as needing the master file through sMaster. The
		// branches stop at the first match, so sPTarget is set only when no area field is filled
		// and a targeting field is.
		if (!Empty(
			oDCCounty1SLE.Buffer +
			oDCCounty2SLE.Buffer +
			oDCCounty3SLE.Buffer +
			oDCCounty4SLE.Buffer +
			oDCCounty5SLE.Buffer +
			oDCCounty6SLE.Buffer +
			oDCCounty7SLE.Buffer +
			oDCCounty8SLE.Buffer
			))
		{
			// The flag is set late-bound by name on the parent window. Nothing here clears sMaster
			// or sPTarget, so a flag set by an earlier call stays set.
			IVarPut(oParentWD, "sMaster", 1);
		}
		else if (!Empty(
			oDCCongSLE.Buffer +
			oDCSenateSLE.Buffer +
			oDCHouseSLE.Buffer
			))
		{
			IVarPut(oParentWD, "sMaster", 1);
		}
		else if (!Empty(
			oDCTractSLE.Buffer +
			oDCBlockMLE.Buffer +
			oDCStreetSLE.CurrentText +
			oDCStreetListMLE.Buffer
			))
		{
			// The street is tested through CurrentText, while the other fields in these tests are
			// read through Buffer.
			IVarPut(oParentWD, "sMaster", 1);
		}
		else if (!Empty(
			oDCPctCounty1SLE.Buffer +
			oDCPctCounty2SLE.Buffer +
			oDCPctCounty3SLE.Buffer +
			oDCCntyGrpSLE.Buffer
			))
		{
			// The county group is tested together with the precinct counties, so on its own it
			// also leads to sMaster.
			IVarPut(oParentWD, "sMaster", 1);
		}
		else if (!Empty(
			oDCCaptainSLE.Buffer +
			oDCCatSLE.Buffer +
			oDCRankGLER.Buffer +
			oDCARPGLER.Buffer +
			oDCARPRankGLER.Buffer
			))
		{
			// Only the captain, the category and the three GLER selectors are tested here, not the
			// range number boxes. A range typed without its selector does not set sPTarget.
			IVarPut(oParentWD, "sPTarget", 1);
		}

		// This always returns true. Its job is only to set the flags on the parent window, not to
		// reject input.
		return true;
	}

	/// <summary>
	/// Takes the saved string as a typed parameter, unlike the other methods here, which read their
	/// arguments from a params array. Fields whose section is absent from the string keep their
	/// current values, because nothing is cleared first.
	/// </summary>
	public virtual XSharp.__Usual FillParams(string cFieldStr)
	{
		XSharp.__Array aTemp;
		XSharp.__Array aArr = null;
		string cType = "";
		string cValue = "";

		// aTemp is indexed from zero while the loop counts from 1, which is why each read uses i -
		// 1.
		aTemp = (XSharp.__Array)XSearchLn2Arr(cFieldStr);

		// Each line from XSearchLn2Arr holds the four-letter section code at characters 2 to 5 and
		// its value from character 7 on. For example, a line whose code is "CONG" gives cValue as
		// the right-trimmed text from position 7.
		for (uint i = 1; i <= ALen(aTemp); i++)
		{
			// With any characters at positions 1 and 6, a line such as *CONG*12,Y gives cType CONG
			// and cValue 12,Y.
			cType = XSharp.Core.Functions.SubStr3((string)aTemp[(int)i - 1], 2, 4);
			cValue = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2((string)aTemp[(int)i - 1], 7));

			// A line whose code matches none of the branches is skipped without error.
			if (cType == "CNTY")
			{
				// The value is split at commas. The branch expects at least nine items, one for
				// each county and one for the exclude flag.
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);

				// The CNTY value is read as nine comma-separated items: eight county codes and
				// then the exclude flag. This matches the eight fields plus the checkbox written
				// by SaveParams.
				oDCCounty1SLE.Buffer = aArr[0];
				oDCCounty2SLE.Buffer = aArr[1];
				oDCCounty3SLE.Buffer = aArr[2];
				oDCCounty4SLE.Buffer = aArr[3];
				oDCCounty5SLE.Buffer = aArr[4];
				oDCCounty6SLE.Buffer = aArr[5];
				oDCCounty7SLE.Buffer = aArr[6];
				oDCCounty8SLE.Buffer = aArr[7];
				// Only an exact "Y" checks the box; any other text clears it.
				oDCCntyExcludeCBX.Checked = (aArr[8] == "Y");
			}
			else if (cType == "CGRP")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				// CGRP holds two items: the group text and its exclude flag.
				oDCCntyGrpSLE.Buffer = aArr[0];
				oDCCntyGrpExcludeCBX.Checked = (aArr[1] == "Y");
			}
			else if (cType == "RANK")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				// The stored GLER text is converted by XSayGLER before it goes into the buffer.
				// SaveParams stores CurrentText, so this conversion must stay in step with
				// SaveGLER.
				oDCRankGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aArr[0]);
				// The two range ends go into the buffers as read, with no conversion. Only the
				// selector goes through XSayGLER.
				oDCRank1SLE.Buffer = aArr[1];
				oDCRank2SLE.Buffer = aArr[2];
			}
			else if (cType == "ARPC")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				// ARPC and ARPR follow the same three-item layout as RANK, each filling its own
				// group.
				oDCARPGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aArr[0]);
				oDCARP1SLE.Buffer = aArr[1];
				oDCARP2SLE.Buffer = aArr[2];
			}
			else if (cType == "ARPR")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				oDCARPRankGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aArr[0]);
				oDCARPRank1SLE.Buffer = aArr[1];
				oDCARPRank2SLE.Buffer = aArr[2];
			}
			else if (cType == "CATE")
			{
				// CATE is the only section stored here without splitting, so any commas in the
				// category text stay part of the value.
				oDCCatSLE.Buffer = cValue;
			}
			else if (cType == "CENS")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				oDCTractSLE.Buffer = aArr[0];
				// The census section fills the tract, then the block list, then the exclude box
				// from the third item.
				oDCBlockMLE.Buffer = aArr[1];
				oDCCensusExcludeCBX.Checked = (aArr[2] == "Y");
			}
			else if (cType == "PCT1")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				// Each precinct row is filled in the order county, municipality, ward, precinct.
				// The description field is neither stored nor filled.
				oDCPctCounty1SLE.Buffer = aArr[0];
				oDCMunTwp1SLE.Buffer = aArr[1];
				oDCWard1SLE.Buffer = aArr[2];
				oDCPrecinct1SLE.Buffer = aArr[3];
			}
			else if (cType == "PCT2")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				oDCPctCounty2SLE.Buffer = aArr[0];
				oDCMunTwp2SLE.Buffer = aArr[1];
				oDCWard2SLE.Buffer = aArr[2];
				oDCPrecinct2SLE.Buffer = aArr[3];
			}
			else if (cType == "PCT3")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				oDCPctCounty3SLE.Buffer = aArr[0];
				oDCMunTwp3SLE.Buffer = aArr[1];
				oDCWard3SLE.Buffer = aArr[2];
				oDCPrecinct3SLE.Buffer = aArr[3];
			}
			else if (cType == "ADDR")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				// ADDR uses the order house number, pre-direction, street, type, post-direction,
				// which is the same order SaveParams writes.
				oDCHousenumSLE.Buffer = aArr[0];
				oDCPreDirSLE.Buffer = aArr[1];
				oDCStreetSLE.Buffer = aArr[2];
				oDCStrTypeSLE.Buffer = aArr[3];
				oDCPostDirSLE.Buffer = aArr[4];
			}
			else if (cType == "CONG")
			{
				// For cValue 12,Y the split gives two items: the district text 12 and the flag Y,
				// which checks the box.
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				oDCCongSLE.Buffer = aArr[0];
				oDCCongExcludeCBX.Checked = (aArr[1] == "Y");
			}
			else if (cType == "SENA")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				oDCSenateSLE.Buffer = aArr[0];
				oDCSenateExcludeCBX.Checked = (aArr[1] == "Y");
			}
			else if (cType == "HOUS")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				oDCHouseSLE.Buffer = aArr[0];
				oDCHouseExcludeCBX.Checked = (aArr[1] == "Y");
			}
			else if (cType == "STRT")
			{
				aArr = ZipCodes.Functions.XComma2Array(cValue, false, 0);
				// The street list box gets the first item only, so the list text is expected to
				// hold no commas of its own.
				oDCStreetListMLE.Buffer = aArr[0];
				oDCStreetExcludeCBX.Checked = (aArr[1] == "Y");
			}
		}

		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual SaveParams(params XSharp.__Usual[] x)
	{
		// sRtn starts empty and is passed into each save call, then read back from that call's
		// argument array.
		string sRtn = XSharp.Core.Functions.Space(0);
		XSharp.__Usual[] aArgs;

		// Each section appends to the same sRtn, so the order of sections here is the order of the
		// lines in the saved string. FillParams matches sections by their four-letter code, so it
		// does not depend on this order.
		aArgs = new XSharp.__Usual[] {
			"CNTY",
			new XSharp.__Array(new XSharp.__Usual[] { oDCCounty1SLE.CurrentText, oDCCounty2SLE.CurrentText, oDCCounty3SLE.CurrentText, oDCCounty4SLE.CurrentText,
				oDCCounty5SLE.CurrentText, oDCCounty6SLE.CurrentText, oDCCounty7SLE.CurrentText, oDCCounty8SLE.CurrentText }),
			oDCCntyExcludeCBX.Checked,
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVarExcl(aArgs);
		// SaveVarExcl hands the grown result back through the by-reference slot at index 3, so
		// sRtn must be read back from aArgs after each call or the next section starts from the
		// old string.
		sRtn = (string)aArgs[3];

		// CGRP stores the group text with its exclude box in the same layout that FillParams reads
		// back.
		aArgs = new XSharp.__Usual[] {
			"CGRP",
			new XSharp.__Array(new XSharp.__Usual[] { oDCCntyGrpSLE.CurrentText }),
			oDCCntyGrpExcludeCBX.Checked, ((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVarExcl(aArgs);
		sRtn = (string)aArgs[3];

		// The RANK, ARPC and ARPR sections save the selector's CurrentText but the number boxes'
		// Buffer, unlike the other sections, which save CurrentText.
		aArgs = new XSharp.__Usual[] {
			"RANK",
			oDCRankGLER.CurrentText,
			oDCRank1SLE.Buffer,
			oDCRank2SLE.Buffer,
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveGLER(aArgs);
		// SaveGLER takes four values before the by-reference slot, so the result comes back at
		// index 4; SaveVars takes two and returns at index 2. Read back the wrong index and sRtn
		// loses what was added.
		sRtn = (string)aArgs[4];

		aArgs = new XSharp.__Usual[] {
			"ARPC",
			oDCARPGLER.CurrentText,
			oDCARP1SLE.Buffer,
			oDCARP2SLE.Buffer,
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveGLER(aArgs);
		sRtn = (string)aArgs[4];

		aArgs = new XSharp.__Usual[] {
			"ARPR",
			oDCARPRankGLER.CurrentText,
			oDCARPRank1SLE.Buffer,
			oDCARPRank2SLE.Buffer,
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveGLER(aArgs);
		sRtn = (string)aArgs[4];

		// The category goes through SaveVars with no exclude flag, so its result comes back at
		// index 2.
		aArgs = new XSharp.__Usual[] {
			"CATE",
			new XSharp.__Array(new XSharp.__Usual[] { oDCCatSLE.CurrentText }),
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVars(aArgs);
		sRtn = (string)aArgs[2];

		// The census section saves the tract and the block list with one exclude flag, matching
		// the three items FillParams expects.
		aArgs = new XSharp.__Usual[] {
			"CENS",
			new XSharp.__Array(new XSharp.__Usual[] { oDCTractSLE.CurrentText, oDCBlockMLE.CurrentText }),
			oDCCensusExcludeCBX.Checked,
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVarExcl(aArgs);
		sRtn = (string)aArgs[3];

		// Each precinct row is saved through SaveVars with four values and no exclude flag; the
		// description field is left out.
		aArgs = new XSharp.__Usual[] {
			"PCT1",
			new XSharp.__Array(new XSharp.__Usual[] { oDCPctCounty1SLE.CurrentText, oDCMunTwp1SLE.CurrentText, oDCWard1SLE.CurrentText, oDCPrecinct1SLE.CurrentText }),
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVars(aArgs);
		sRtn = (string)aArgs[2];

		aArgs = new XSharp.__Usual[] {
			"PCT2",
			new XSharp.__Array(new XSharp.__Usual[] { oDCPctCounty2SLE.CurrentText, oDCMunTwp2SLE.CurrentText, oDCWard2SLE.CurrentText, oDCPrecinct2SLE.CurrentText }),
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVars(aArgs);
		sRtn = (string)aArgs[2];
		aArgs = new XSharp.__Usual[] {
			"PCT3",
			new XSharp.__Array(new XSharp.__Usual[] { oDCPctCounty3SLE.CurrentText, oDCMunTwp3SLE.CurrentText, oDCWard3SLE.CurrentText, oDCPrecinct3SLE.CurrentText }),
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVars(aArgs);
		sRtn = (string)aArgs[2];

		// The address is saved as five values in a fixed order, which FillParams relies on item by
		// item.
		aArgs = new XSharp.__Usual[] {
			"ADDR",
			new XSharp.__Array(new XSharp.__Usual[] { oDCHousenumSLE.CurrentText, oDCPreDirSLE.CurrentText, oDCStreetSLE.CurrentText, oDCStrTypeSLE.CurrentText, oDCPostDirSLE.CurrentText }),
			((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVars(aArgs);
		sRtn = (string)aArgs[2];

		// The three district sections each save one value and one exclude flag, in the two-item
		// layout FillParams reads.
		aArgs = new XSharp.__Usual[] {
			"CONG",
			new XSharp.__Array(new XSharp.__Usual[] { oDCCongSLE.CurrentText }),
			oDCCongExcludeCBX.Checked, ((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVarExcl(aArgs);
		sRtn = (string)aArgs[3];

		aArgs = new XSharp.__Usual[] {
			"SENA",
			new XSharp.__Array(new XSharp.__Usual[] { oDCSenateSLE.CurrentText }),
			oDCSenateExcludeCBX.Checked, ((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVarExcl(aArgs);
		sRtn = (string)aArgs[3];

		aArgs = new XSharp.__Usual[] {
			"HOUS",
			new XSharp.__Array(new XSharp.__Usual[] { oDCHouseSLE.CurrentText }),
			oDCHouseExcludeCBX.Checked, ((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVarExcl(aArgs);
		sRtn = (string)aArgs[3];

		// The street list is saved as a single value plus its exclude flag.
		aArgs = new XSharp.__Usual[] {
			"STRT",
			new XSharp.__Array(new XSharp.__Usual[] { oDCStreetListMLE.CurrentText }),
			oDCStreetExcludeCBX.Checked, ((XSharp.__Usual)((XSharp.__Usual)sRtn))
			};
		this.SaveVarExcl(aArgs);
		sRtn = (string)aArgs[3];

		// Returns the string with every section appended, in the order written above. FillParams
		// takes such a string back.
		return sRtn;
	}
}
