/*
 * A tab page that fills the candidate name and address boxes from the record behind the account
 * control. It also enables or disables the committee controls based on six share amounts.
 * EditChange reloads the candidate boxes only when the number in oDCAccSLE differs from
 * nCandidate, and then updates nCandidate. Together with the Candidate setter, that field
 * therefore decides whether an edit overwrites what is shown. EditFocusChange re-evaluates the
 * committee controls whenever one of the share boxes loses focus. PostInit wires description
 * controls and help text, and the properties expose the controls as __Usual values.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabState : XTabPage
{
	/// <summary>
	/// Its numeric text is the candidate number, and its CtrlFile is the record source EditChange
	/// copies from. PostInit links it to oDCLookupSLE as its description control.
	/// </summary>
	protected XPersonSLE oDCAccSLE;
	protected XLookupCtrl oDCLookupSLE;
	protected XTextSLE oDCCandPrefixSLE;
	protected XTextSLE oDCCandFNameSLE;
	protected XTextSLE oDCCandMNameSLE;
	protected XTextSLE oDCCandLNameSLE;
	protected XTextSLE oDCCandSuffixSLE;
	protected XTextSLE oDCCandAddrSLE;
	protected XTextSLE oDCCandCitySLE;
	protected XStateSLE oDCCandStateSLE;
	protected XTextSLE oDCCandZipSLE;
	protected XTextSLE oDCCandIDSLE;
	protected XArraySLE oDCOfficeSLE;
	protected XArraySLE oDCJurisSLE;
	protected XTextSLE oDCDistrictSLE;
	/// <summary>
	/// Six share amounts. EditFocusChange sums their buffers to decide whether oDCCmteSLE and
	/// oDCDescSLE are usable.
	/// </summary>
	protected XNumberSLE oDCShare1SLE;
	protected XNumberSLE oDCShare2SLE;
	protected XNumberSLE oDCShare3SLE;
	protected XNumberSLE oDCShare4SLE;
	protected XNumberSLE oDCShare5SLE;
	protected XNumberSLE oDCShare6SLE;
	protected XOrgSLE oDCCmteSLE;
	protected XLookupCtrl oDCDescSLE;
	protected XFixedText10 oDCFxShare1;
	protected XFixedText10 oDCFxShare2;
	protected XFixedText10 oDCFxShare3;
	protected XFixedText10 oDCFxShare4;
	protected XFixedText10 oDCFxShare5;
	protected XFixedText10 oDCFxShare6;
	protected XGroupBox oDCCandidateGB;
	protected XFixedText10Bold oDCAddrFx;
	protected XFixedText10Bold oDCCityFx;
	protected XFixedText10Bold oDCCandIDFx;
	protected XGroupBox oDCFedGB;
	protected XFixedText10Bold oDCOfficeFx;
	protected XFixedText10Bold oDCJurisFx;
	protected XFixedText10Bold oDCDistrictFx;
	protected XGroupBox oDCGroupBox1;
	/// <summary>
	/// Candidate number last loaded into the boxes. It starts at 0 and can also be set through the
	/// Candidate property.
	/// </summary>
	private uint nCandidate;

	public override __Usual EditChange(params __Usual[] args)
	{
		// Takes the control event from the first argument, or NIL when none is passed.
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object oControl = null;

		if (!IsNil(oControlEvent))
			oControl = __Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		// The base handler runs before the lSkipEdit check, so it sees every change, even those
		// this page then skips.
		base.EditChange(oControlEvent);

		if (lSkipEdit)
			return __Usual._NIL;

		// Both the account box and its lookup box can change the selected number, so either one
		// triggers the check.
		if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._accsle ||
		    (__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._lookupsle)
		{
			// Val turns the text into a number. If it equals nCandidate, nothing is reloaded:
			// re-entering 42 while 42 is cached keeps any hand edits in the boxes.
			if (Val(oDCAccSLE.CurrentText) != nCandidate)
			{
				nCandidate = (uint)Val(oDCAccSLE.CurrentText);

				// Values come from the current record of CtrlFile with trailing spaces removed.
				// The candidate ID, office, jurisdiction and district boxes are not touched.
				oDCCandPrefixSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._fpref));
				oDCCandLNameSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._flast));
				oDCCandFNameSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._ffirst));
				oDCCandMNameSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._fmiddle));
				oDCCandSuffixSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._fsuff));
				oDCCandAddrSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._faddr1));
				oDCCandCitySLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._fcity));
				oDCCandStateSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._fstate));
				oDCCandZipSLE.Buffer		= RTrim(Send(oDCAccSLE.CtrlFile, "FIELDGET", SymbolTable._fzip));
			}
		}

		return __Usual._NIL;
	}

	//--------------------------------------------------------------
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl = null;

		if (!IsNil(oEditFocusChangeEvent))
			oControl = (VO.Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

		base.EditFocusChange(oEditFocusChangeEvent);

		// GotFocus is read from the event, and only the losing-focus case below does any work.
		bool lGotFocus = IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus");

		if (!lGotFocus)
		{
			if ((__Symbol)oControl.NameSym == SymbolTable._share1sle ||
			    (__Symbol)oControl.NameSym == SymbolTable._share2sle ||
			    (__Symbol)oControl.NameSym == SymbolTable._share3sle ||
			    (__Symbol)oControl.NameSym == SymbolTable._share4sle ||
			    (__Symbol)oControl.NameSym == SymbolTable._share5sle ||
			    (__Symbol)oControl.NameSym == SymbolTable._share6sle)
			{
				// Shares 0, 0, 25, 0, 0, 0 sum to 25, so both committee controls are enabled. All
				// zeros, or amounts that cancel such as 10 and -10, give 0 and take the else
				// branch.
				if (oDCShare1SLE.Buffer + oDCShare2SLE.Buffer + oDCShare3SLE.Buffer + oDCShare4SLE.Buffer + oDCShare5SLE.Buffer + oDCShare6SLE.Buffer != 0)
				{
					oDCCmteSLE.Enable();
					oDCDescSLE.Enable();
				}
				else
				{
					// The committee number is cleared to 0 before disabling, so a disabled box
					// holds no committee.
					oDCCmteSLE.Buffer = 0;
					oDCCmteSLE.Disable();
					oDCDescSLE.Disable();
				}
			}
		}

		return __Usual._NIL;
	}

	//--------------------------------------------------------------
	public override __Usual PostInit(params __Usual[] args)
	{
		// ClientNo is set to 0 and the account control is linked to oDCLookupSLE. oDCCmteSLE is
		// linked to oDCDescSLE the same way.
		oDCAccSLE.Tip 			= "1";
		oDCAccSLE.DescCtrl 		= oDCLookupSLE;
		oDCAccSLE.ClientNo 		= 0;
		oDCCmteSLE.DescCtrl 	= oDCDescSLE;

		// Every editable control gets the parent window's FxHelp value, read from oParentWD by
		// name through late binding. The ParentMs lines below then give each control its own
		// message.
		oDCAccSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCLookupSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCDescSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandPrefixSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandFNameSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandMNameSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandLNameSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandSuffixSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandAddrSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandCitySLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandStateSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandZipSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCandIDSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCOfficeSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCJurisSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCDistrictSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");
		oDCCmteSLE.ParentFx      = IVarGet(oParentWD, "FxHelp");


		oDCCandPrefixSLE.ParentMs		= "Enter the prefix, such as \"Mr.\" or \"Dr.\"";
		oDCCandFNameSLE.ParentMs		= "Enter the candidate's first name.";
		oDCCandMNameSLE.ParentMs		= "Enter the candidate's middle name.";
		oDCCandLNameSLE.ParentMs		= "Enter the candidate's last name";
		oDCCandSuffixSLE.ParentMs		= "Enter the suffix, such as \"Jr.\" or \"MD\"";
		oDCCandAddrSLE.ParentMs			= "Enter the candidate's address.  In most states, this would be the candidate's residence address.";
		oDCCandCitySLE.ParentMs			= "Enter the candidate's city.";
		oDCCandStateSLE.ParentMs		= "Enter the candidate's state.";
		oDCCandZipSLE.ParentMs			= "Enter the candidate's zip code.";
		oDCCandIDSLE.ParentMs			= "This is the ID number, reflected on disclosure reports, that is assigned by the state or FEC.";
		oDCOfficeSLE.ParentMs			= "Enter the office sought.  Hit <F3> for a list or use the up and down arrows.";
		oDCJurisSLE.ParentMs			= "Enter the jurisdiction.  Hit <F3> for a list or use the up and down arrows.";
		oDCDistrictSLE.ParentMs			= "Enter the district number.";
		oDCCmteSLE.ParentMs				= "If you're filing joint Federal/Nonfederal or FEC Schedule H1, then enter the PAC file record of the committee with whom the disbursements are shared.  Use the up and down arrows, or hit <F3> to search.";

		return __Usual._NIL;
	}

	//--------------------------------------------------------------
	public virtual __Usual AccSLE => oDCAccSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandAddrSLE => oDCCandAddrSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandCitySLE => oDCCandCitySLE;


	//--------------------------------------------------------------
	public virtual __Usual CandFNameSLE => oDCCandFNameSLE;


	//--------------------------------------------------------------
	public virtual __Usual Candidate
	{
		// Casts the value to uint and stores it without loading anything. Setting it to the number
		// already in oDCAccSLE keeps the next EditChange from overwriting the boxes.
		set { nCandidate = (uint)value; }
	}


	//--------------------------------------------------------------
	public virtual __Usual CandIDSLE => oDCCandIDSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandLNameSLE => oDCCandLNameSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandMNameSLE => oDCCandMNameSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandPrefixSLE => oDCCandPrefixSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandStateSLE => oDCCandStateSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandSuffixSLE => oDCCandSuffixSLE;


	//--------------------------------------------------------------
	public virtual __Usual CandZipSLE => oDCCandZipSLE;


	//--------------------------------------------------------------
	public virtual __Usual CmteSLE => oDCCmteSLE;


	//--------------------------------------------------------------
	public virtual __Usual DescSLE => oDCDescSLE;


	//--------------------------------------------------------------
	public virtual __Usual DistrictSLE => oDCDistrictSLE;


	//--------------------------------------------------------------
	public virtual __Usual JurisSLE => oDCJurisSLE;


	//--------------------------------------------------------------
	public virtual __Usual OfficeSLE => oDCOfficeSLE;


	//--------------------------------------------------------------
	public virtual __Usual Share1SLE => oDCShare1SLE;


	//--------------------------------------------------------------
	public virtual __Usual Share2SLE => oDCShare2SLE;


	//--------------------------------------------------------------
	public virtual __Usual Share3SLE => oDCShare3SLE;


	//--------------------------------------------------------------
	public virtual __Usual Share4SLE => oDCShare4SLE;


	//--------------------------------------------------------------
	public virtual __Usual Share5SLE => oDCShare5SLE;


	//--------------------------------------------------------------
	public virtual __Usual Share6SLE => oDCShare6SLE;
}
