/*
 * Gathers search criteria in four groups: 24 poll-answer boxes, 24 vote-history boxes, a
 * registration date range with an exclusion flag, and R and D loyalty checkboxes that each have an
 * exclude box. PostInit labels the poll and vote-history rows from the global system-settings
 * record and hides rows that end up without a label. ButtonClick, EditFocusChange and
 * EnableDisableControls keep the dependent checkboxes consistent. XValidFields clamps the two
 * "any" selectors and raises the parent's sMaster flag when a criterion is filled. SaveParams
 * writes the tab into a tagged string, and FillParams reads the same tags back.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class TabMain4 : XSearchTab
{
	/// <summary>
	/// Vote-history entry boxes, numbered 1 to 24. Box n pairs with label oDCFxVoteHistn: PostInit
	/// hides both together, XValidFields concatenates the boxes in this order, and SaveParams and
	/// FillParams map box n to list entry n-1 of the VHIS group.
	/// </summary>
	protected XTextSLE oDCVoteHist1SLE;
	protected XTextSLE oDCVoteHist2SLE;
	protected XTextSLE oDCVoteHist3SLE;
	protected XTextSLE oDCVoteHist4SLE;
	protected XTextSLE oDCVoteHist5SLE;
	protected XTextSLE oDCVoteHist6SLE;
	protected XTextSLE oDCVoteHist7SLE;
	protected XTextSLE oDCVoteHist8SLE;
	protected XTextSLE oDCVoteHist9SLE;
	protected XTextSLE oDCVoteHist10SLE;
	protected XTextSLE oDCVoteHist11SLE;
	protected XTextSLE oDCVoteHist12SLE;
	protected XTextSLE oDCVoteHist13SLE;
	protected XTextSLE oDCVoteHist14SLE;
	protected XTextSLE oDCVoteHist15SLE;
	protected XTextSLE oDCVoteHist16SLE;
	protected XTextSLE oDCVoteHist17SLE;
	protected XTextSLE oDCVoteHist18SLE;
	protected XTextSLE oDCVoteHist19SLE;
	protected XTextSLE oDCVoteHist20SLE;
	protected XTextSLE oDCVoteHist21SLE;
	protected XTextSLE oDCVoteHist22SLE;
	protected XTextSLE oDCVoteHist23SLE;
	protected XTextSLE oDCVoteHist24SLE;
	/// <summary>
	/// Labels for the vote-history rows. PostInit fills label n from system setting DFEn, starting
	/// at character 6. An empty result hides the label together with its entry box.
	/// </summary>
	protected XFixedText oDCFxVoteHist1;
	protected XFixedText oDCFxVoteHist2;
	protected XFixedText oDCFxVoteHist3;
	protected XFixedText oDCFxVoteHist4;
	protected XFixedText oDCFxVoteHist5;
	protected XFixedText oDCFxVoteHist6;
	protected XFixedText oDCFxVoteHist7;
	protected XFixedText oDCFxVoteHist8;
	protected XFixedText oDCFxVoteHist9;
	protected XFixedText oDCFxVoteHist10;
	protected XFixedText oDCFxVoteHist11;
	protected XFixedText oDCFxVoteHist12;
	protected XFixedText oDCFxVoteHist13;
	protected XFixedText oDCFxVoteHist14;
	protected XFixedText oDCFxVoteHist15;
	protected XFixedText oDCFxVoteHist16;
	protected XFixedText oDCFxVoteHist17;
	protected XFixedText oDCFxVoteHist18;
	protected XFixedText oDCFxVoteHist19;
	protected XFixedText oDCFxVoteHist20;
	protected XFixedText oDCFxVoteHist21;
	protected XFixedText oDCFxVoteHist22;
	protected XFixedText oDCFxVoteHist23;
	protected XFixedText oDCFxVoteHist24;
	/// <summary>
	/// Selector whose ArrayIdx XValidFields keeps within one past the number of non-blank
	/// characters in the vote-history boxes. Its text is saved and restored on its own as the ANYV
	/// group.
	/// </summary>
	protected XVPSelectSLE oDCAnyVSLE;
	protected XGroupBox oDCVoteHistGB;
	protected XFixedText10 oDCVSelectFx;
	protected XFixedText10 oDCVMatchedFx;
	/// <summary>
	/// Start and end of the registration date range. SaveParams stores them through DtoSBuffer, and
	/// FillParams turns the stored strings back into dates with SToD.
	/// </summary>
	protected XDateSLE oDCRegDate1SLE;
	protected XDateSLE oDCRegDate2SLE;
	/// <summary>
	/// Exclusion flag for the date range. EditFocusChange disables and clears it once both dates
	/// are empty, EnableDisableControls enables it unconditionally, and it is saved as the third
	/// argument of the REGD group.
	/// </summary>
	protected XCheckBox10 oDCRegDateExclCBX;
	protected XFixedText10 oDCFromFx;
	protected XFixedText10 oDCToFx;
	protected XGroupBox oDCRegdateGB;
	/// <summary>
	/// Loyalty checkboxes and their exclude boxes form two pairs, R and D. ButtonClick couples each
	/// exclude box to its own loyalty box and also ties the two exclude boxes to each other.
	/// </summary>
	protected CheckBox oDCPureRCBX;
	protected XCheckBox oDCPureRExcludeCBX;
	protected CheckBox oDCPureDCBX;
	protected XCheckBox oDCPureDExcludeCBX;
	protected XFixedText10 oDCExcludeFx;
	protected XGroupBox oDCLoyaltyGB;
	/// <summary>
	/// Poll-answer boxes, numbered 1 to 24. They are handled exactly like the vote-history boxes,
	/// but are labeled from the DPQ settings and saved under the POLQ tag.
	/// </summary>
	protected XTextSLE oDCPollQ1SLE;
	protected XTextSLE oDCPollQ2SLE;
	protected XTextSLE oDCPollQ3SLE;
	protected XTextSLE oDCPollQ4SLE;
	protected XTextSLE oDCPollQ5SLE;
	protected XTextSLE oDCPollQ6SLE;
	protected XTextSLE oDCPollQ7SLE;
	protected XTextSLE oDCPollQ8SLE;
	protected XTextSLE oDCPollQ9SLE;
	protected XTextSLE oDCPollQ10SLE;
	protected XTextSLE oDCPollQ11SLE;
	protected XTextSLE oDCPollQ12SLE;
	protected XTextSLE oDCPollQ13SLE;
	protected XTextSLE oDCPollQ14SLE;
	protected XTextSLE oDCPollQ15SLE;
	protected XTextSLE oDCPollQ16SLE;
	protected XTextSLE oDCPollQ17SLE;
	protected XTextSLE oDCPollQ18SLE;
	protected XTextSLE oDCPollQ19SLE;
	protected XTextSLE oDCPollQ20SLE;
	protected XTextSLE oDCPollQ21SLE;
	protected XTextSLE oDCPollQ22SLE;
	protected XTextSLE oDCPollQ23SLE;
	protected XTextSLE oDCPollQ24SLE;
	/// <summary>
	/// Labels for the poll rows. Label n is filled from setting DPQn, starting at character 6, and
	/// is hidden together with its box when that text is empty.
	/// </summary>
	protected XFixedText oDCFxQuestion1;
	protected XFixedText oDCFxQuestion2;
	protected XFixedText oDCFxQuestion3;
	protected XFixedText oDCFxQuestion4;
	protected XFixedText oDCFxQuestion5;
	protected XFixedText oDCFxQuestion6;
	protected XFixedText oDCFxQuestion7;
	protected XFixedText oDCFxQuestion8;
	protected XFixedText oDCFxQuestion9;
	protected XFixedText oDCFxQuestion10;
	protected XFixedText oDCFxQuestion11;
	protected XFixedText oDCFxQuestion12;
	protected XFixedText oDCFxQuestion13;
	protected XFixedText oDCFxQuestion14;
	protected XFixedText oDCFxQuestion15;
	protected XFixedText oDCFxQuestion16;
	protected XFixedText oDCFxQuestion17;
	protected XFixedText oDCFxQuestion18;
	protected XFixedText oDCFxQuestion19;
	protected XFixedText oDCFxQuestion20;
	protected XFixedText oDCFxQuestion21;
	protected XFixedText oDCFxQuestion22;
	protected XFixedText oDCFxQuestion23;
	protected XFixedText oDCFxQuestion24;
	/// <summary>
	/// Poll counterpart of oDCAnyVSLE. XValidFields clamps its ArrayIdx against the poll characters
	/// entered, and its text is saved and restored as the ANYP group.
	/// </summary>
	protected XVPSelectSLE oDCAnyPSLE;
	protected XFixedText10 oDCPSelectFx;
	protected XFixedText10 oDCPMatchedFx;
	protected XGroupBox oDCPollQGB;

	/// <summary>
	/// Reads one named field from the current record of the global system-settings server.
	/// </summary>
	private static __Usual SysField(string cName)
	{
		// The global is cast to DataServer and the field is fetched by symbol. The value therefore
		// comes from whatever record that server is positioned on when PostInit runs. PostInit
		// reads each DPQ and DFE field twice: once in the group-wide emptiness test and once for
		// the label text.
		return ((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET(new __Symbol(cName));
	}

	/// <summary>
	/// Keeps each exclude box consistent with its loyalty box, and keeps the two exclude boxes in
	/// step with each other. Then notifies the parent window so it can refresh.
	/// </summary>
	public override __Usual ButtonClick(params __Usual[] args)
	{
		// The control event arrives as the first argument. A missing or null argument list is read
		// as NIL, so the handler does not index into an empty array.
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oControlEvent);
		// The name comparisons below read oControl.NameSym, so each click that gets past the
		// SkipEdit check must carry an event with a Control.
		Control oControl = oEvent == null ? null : (Control)__Usual.ToObject(IVarGet(oEvent, "Control"));
		// The base handler runs before the SkipEdit check. It therefore sees every click, even
		// when the coupling and the parent notification below are suppressed.
		base.ButtonClick(oControlEvent);

		// While SkipEdit is set, neither the coupling below nor the parent notification runs.
		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		// Controls are told apart by their upper-case name symbol. Renaming a control in the form
		// means updating the matching symbol here and in EditFocusChange.
		if ((__Symbol)oControl.NameSym == new __Symbol("PURERCBX"))
		{
			// An exclude box is only usable while its loyalty box is checked. Unchecking the
			// loyalty box also clears the exclude box, so a hidden exclusion cannot stay in
			// effect.
			if (oDCPureRCBX.Checked == true)
			{
				oDCPureRExcludeCBX.Enable();
			}
			else
			{
				oDCPureRExcludeCBX.Checked = false;
				oDCPureRExcludeCBX.Disable();
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("PUREDCBX"))
		{
			// Same rule as the R pair. For example, unchecking D while exclude D is set clears
			// exclude D and then disables it.
			if (oDCPureDCBX.Checked == true)
			{
				oDCPureDExcludeCBX.Enable();
			}
			else
			{
				oDCPureDExcludeCBX.Checked = false;
				oDCPureDExcludeCBX.Disable();
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("PUREREXCLUDECBX"))	 // exclude Rs
		{
			// Checking exclude R forces R on. If D is also selected, exclude D is set as well, so
			// both selected parties are excluded together.
			if (oDCPureRExcludeCBX.Checked == true)
			{
				if (oDCPureRCBX.Checked == false)
				{
					oDCPureRCBX.Checked = true;
				}
				if (oDCPureDCBX.Checked == true)
				{
					// Trace: R and D are both checked and the user ticks exclude R. R is already
					// on, so it is left as is, and exclude D becomes checked too.
					oDCPureDExcludeCBX.Checked = true;
				}
			}
			else
			{
				// Unchecking exclude R also clears exclude D. The two exclusions are switched off
				// as a pair.
				oDCPureDExcludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("PUREDEXCLUDECBX"))	 // exclude Ds
		{
			// Mirror of the R case. Checking exclude D forces D on, and also sets exclude R when R
			// is selected.
			if (oDCPureDExcludeCBX.Checked == true)
			{
				if (oDCPureDCBX.Checked == false)
				{
					// Forcing D on also makes exclude D usable again in terms of the rule above,
					// although this branch itself does not call Enable on it.
					oDCPureDCBX.Checked = true;
				}
				if (oDCPureRCBX.Checked == true)
				{
					oDCPureRExcludeCBX.Checked = true;
				}
			}
			else
			{
				// Unchecking exclude D clears exclude R as well.
				oDCPureRExcludeCBX.Checked = false;
			}
		}
		// Runs after every click that is not skipped. This includes clicks on controls other than
		// the four checkboxes, and happens after the coupling has settled their states.
		Send(oParentWD, "IndPacVen");
		return __Usual._NIL;
	}

	/// <summary>
	/// Acts only when a control loses focus. Leaving either registration date box re-evaluates the
	/// exclusion box. Any focus loss notifies the parent window.
	/// </summary>
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		// Same argument unpacking as in ButtonClick. The focus event is the first argument, and it
		// becomes NIL when no arguments are passed.
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
		Control oControl = oEvent == null ? null : (Control)__Usual.ToObject(IVarGet(oEvent, "Control"));
		// The base handler is called before the GotFocus test, so it runs for both gaining and
		// losing focus.
		base.EditFocusChange(oEditFocusChangeEvent);

		// Only focus loss does anything here. Gaining focus returns right after the base call,
		// without touching the exclusion box or notifying the parent.
		if (!(bool)IVarGet(oEvent, "GotFocus"))
		{
			// Only the two date boxes affect the exclusion box. Focus loss on any other control
			// goes straight to the parent notification.
			if ((__Symbol)oControl.NameSym == new __Symbol("REGDATE1SLE")
				|| (__Symbol)oControl.NameSym == new __Symbol("REGDATE2SLE"))
			{
				// Exclusion needs at least one date. With both boxes empty, the box is cleared and
				// disabled so an exclusion flag cannot remain without a range.
				if (Empty(oDCRegDate1SLE.Buffer)
					&& Empty(oDCRegDate2SLE.Buffer))
				{
					oDCRegDateExclCBX.Checked = false;
					oDCRegDateExclCBX.Disable();
				}
				else
				{
					// One filled date is enough. For example, a range with only an end date still
					// lets the user tick the exclusion box.
					oDCRegDateExclCBX.Enable();
				}
			}
			// The parent is told about every focus loss on the tab, whether or not the exclusion
			// box changed.
			Send(oParentWD, "IndPacVen");
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// nParact equal to 0 disables every criterion on the tab. Any other value enables them.
	/// </summary>
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		// Only a value equal to 0 takes the disable path. Any other argument, including a missing
		// one that becomes NIL, is compared against 0 and otherwise leads to enabling.
		__Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		if (nParact == 0)
		{
			// The disable path covers the entry boxes, the date boxes and all four checkboxes. It
			// leaves the two selectors, the labels and every Checked value and buffer as they are.
			oDCPollQ1SLE.Disable();
			oDCPollQ2SLE.Disable();
			oDCPollQ3SLE.Disable();
			oDCPollQ4SLE.Disable();
			oDCPollQ5SLE.Disable();
			oDCPollQ6SLE.Disable();
			oDCPollQ7SLE.Disable();
			oDCPollQ8SLE.Disable();
			oDCPollQ9SLE.Disable();
			oDCPollQ10SLE.Disable();
			oDCPollQ11SLE.Disable();
			oDCPollQ12SLE.Disable();
			oDCPollQ13SLE.Disable();
			oDCPollQ14SLE.Disable();
			oDCPollQ15SLE.Disable();
			oDCPollQ16SLE.Disable();
			oDCPollQ17SLE.Disable();
			oDCPollQ18SLE.Disable();
			oDCPollQ19SLE.Disable();
			oDCPollQ20SLE.Disable();
			oDCPollQ21SLE.Disable();
			oDCPollQ22SLE.Disable();
			oDCPollQ23SLE.Disable();
			oDCPollQ24SLE.Disable();
			oDCVoteHist1SLE.Disable();
			oDCVoteHist2SLE.Disable();
			oDCVoteHist3SLE.Disable();
			oDCVoteHist4SLE.Disable();
			oDCVoteHist5SLE.Disable();
			oDCVoteHist6SLE.Disable();
			oDCVoteHist7SLE.Disable();
			oDCVoteHist8SLE.Disable();
			oDCVoteHist9SLE.Disable();
			oDCVoteHist10SLE.Disable();
			oDCVoteHist11SLE.Disable();
			oDCVoteHist12SLE.Disable();
			oDCVoteHist13SLE.Disable();
			oDCVoteHist14SLE.Disable();
			oDCVoteHist15SLE.Disable();
			oDCVoteHist16SLE.Disable();
			oDCVoteHist17SLE.Disable();
			oDCVoteHist18SLE.Disable();
			oDCVoteHist19SLE.Disable();
			oDCVoteHist20SLE.Disable();
			oDCVoteHist21SLE.Disable();
			oDCVoteHist22SLE.Disable();
			oDCVoteHist23SLE.Disable();
			oDCVoteHist24SLE.Disable();
			oDCRegDate1SLE.Disable();
			oDCRegDate2SLE.Disable();
			oDCRegDateExclCBX.Disable();
			oDCPureRCBX.Disable();
			oDCPureRExcludeCBX.Disable();
			oDCPureDCBX.Disable();
			oDCPureDExcludeCBX.Disable();
		}
		else
		{
			// The enable path does not reapply PostInit's hiding. A row hidden for lack of a label
			// is enabled here but stays hidden.
			oDCPollQ1SLE.Enable();
			oDCPollQ2SLE.Enable();
			oDCPollQ3SLE.Enable();
			oDCPollQ4SLE.Enable();
			oDCPollQ5SLE.Enable();
			oDCPollQ6SLE.Enable();
			oDCPollQ7SLE.Enable();
			oDCPollQ8SLE.Enable();
			oDCPollQ9SLE.Enable();
			oDCPollQ10SLE.Enable();
			oDCPollQ11SLE.Enable();
			oDCPollQ12SLE.Enable();
			oDCPollQ13SLE.Enable();
			oDCPollQ14SLE.Enable();
			oDCPollQ15SLE.Enable();
			oDCPollQ16SLE.Enable();
			oDCPollQ17SLE.Enable();
			oDCPollQ18SLE.Enable();
			oDCPollQ19SLE.Enable();
			oDCPollQ20SLE.Enable();
			oDCPollQ21SLE.Enable();
			oDCPollQ22SLE.Enable();
			oDCPollQ23SLE.Enable();
			oDCPollQ24SLE.Enable();
			oDCVoteHist1SLE.Enable();
			oDCVoteHist2SLE.Enable();
			oDCVoteHist3SLE.Enable();
			oDCVoteHist4SLE.Enable();
			oDCVoteHist5SLE.Enable();
			oDCVoteHist6SLE.Enable();
			oDCVoteHist7SLE.Enable();
			oDCVoteHist8SLE.Enable();
			oDCVoteHist9SLE.Enable();
			oDCVoteHist10SLE.Enable();
			oDCVoteHist11SLE.Enable();
			oDCVoteHist12SLE.Enable();
			oDCVoteHist13SLE.Enable();
			oDCVoteHist14SLE.Enable();
			oDCVoteHist15SLE.Enable();
			oDCVoteHist16SLE.Enable();
			oDCVoteHist17SLE.Enable();
			oDCVoteHist18SLE.Enable();
			oDCVoteHist19SLE.Enable();
			oDCVoteHist20SLE.Enable();
			oDCVoteHist21SLE.Enable();
			oDCVoteHist22SLE.Enable();
			oDCVoteHist23SLE.Enable();
			oDCVoteHist24SLE.Enable();
			oDCRegDate1SLE.Enable();
			oDCRegDate2SLE.Enable();
			// Here the exclusion box is enabled whether or not a date is filled in.
			// EditFocusChange only narrows this when a date box loses focus.
			oDCRegDateExclCBX.Enable();
			oDCPureRCBX.Enable();
			// Each exclude box follows the state of its loyalty box, matching the rule in
			// ButtonClick. It is not simply enabled.
			if (oDCPureRCBX.Checked == true)
			{
				oDCPureRExcludeCBX.Enable();
			}
			else
			{
				oDCPureRExcludeCBX.Disable();
			}
			// Same follow rule for D as for R above. A D exclude box that is still checked while D
			// is unchecked ends up disabled but keeps its check.
			oDCPureDCBX.Enable();
			if (oDCPureDCBX.Checked == true)
			{
				oDCPureDExcludeCBX.Enable();
			}
			else
			{
				oDCPureDExcludeCBX.Disable();
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Links every entry box to the parent window's help text, then labels the poll and
	/// vote-history rows from system settings and hides the rows that have no label.
	/// </summary>
	public override __Usual PostInit(params __Usual[] args)
	{
		// Each entry box is given the parent window's FxHelp object. The value is read from the
		// parent separately for every box.
		oDCPollQ1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ5SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ6SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ7SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ8SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ9SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ10SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ11SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ12SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ13SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ14SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ15SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ16SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ17SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ18SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ19SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ20SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ21SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ22SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ23SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPollQ24SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist5SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist6SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist7SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist8SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist9SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist10SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist11SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist12SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist13SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist14SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist15SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist16SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist17SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist18SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist19SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist20SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist21SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist22SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist23SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCVoteHist24SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		// Poll Positions
		if (!Empty(SysField("DPQ1") + SysField("DPQ2") + SysField("DPQ3") + SysField("DPQ4") + SysField("DPQ5") + SysField("DPQ6") +
				SysField("DPQ7") + SysField("DPQ8") + SysField("DPQ9") + SysField("DPQ10") + SysField("DPQ11") + SysField("DPQ12") +
				SysField("DPQ13") + SysField("DPQ14") + SysField("DPQ15") + SysField("DPQ16") + SysField("DPQ17") + SysField("DPQ18") +
				SysField("DPQ19") + SysField("DPQ20") + SysField("DPQ21") + SysField("DPQ22") + SysField("DPQ23") + SysField("DPQ24")))
		{
			// The label is the setting text from character 6 on, with trailing blanks removed. The
			// first five characters are not shown.
			oDCFxQuestion1.CurrentText = RTrim(SubStr2((string)SysField("DPQ1"), 6));
			// Reached when the 24 DPQ settings joined together are not all blank. Each label takes
			// its setting from character 6 with trailing blanks cut, so "12345Age   " would show
			// as "Age".
			oDCFxQuestion2.CurrentText = RTrim(SubStr2((string)SysField("DPQ2"), 6));
			oDCFxQuestion3.CurrentText = RTrim(SubStr2((string)SysField("DPQ3"), 6));
			oDCFxQuestion4.CurrentText = RTrim(SubStr2((string)SysField("DPQ4"), 6));
			oDCFxQuestion5.CurrentText = RTrim(SubStr2((string)SysField("DPQ5"), 6));
			oDCFxQuestion6.CurrentText = RTrim(SubStr2((string)SysField("DPQ6"), 6));
			oDCFxQuestion7.CurrentText = RTrim(SubStr2((string)SysField("DPQ7"), 6));
			oDCFxQuestion8.CurrentText = RTrim(SubStr2((string)SysField("DPQ8"), 6));
			oDCFxQuestion9.CurrentText = RTrim(SubStr2((string)SysField("DPQ9"), 6));
			oDCFxQuestion10.CurrentText = RTrim(SubStr2((string)SysField("DPQ10"), 6));
			oDCFxQuestion11.CurrentText = RTrim(SubStr2((string)SysField("DPQ11"), 6));
			oDCFxQuestion12.CurrentText = RTrim(SubStr2((string)SysField("DPQ12"), 6));
			oDCFxQuestion13.CurrentText = RTrim(SubStr2((string)SysField("DPQ13"), 6));
			oDCFxQuestion14.CurrentText = RTrim(SubStr2((string)SysField("DPQ14"), 6));
			oDCFxQuestion15.CurrentText = RTrim(SubStr2((string)SysField("DPQ15"), 6));
			oDCFxQuestion16.CurrentText = RTrim(SubStr2((string)SysField("DPQ16"), 6));
			oDCFxQuestion17.CurrentText = RTrim(SubStr2((string)SysField("DPQ17"), 6));
			oDCFxQuestion18.CurrentText = RTrim(SubStr2((string)SysField("DPQ18"), 6));
			oDCFxQuestion19.CurrentText = RTrim(SubStr2((string)SysField("DPQ19"), 6));
			oDCFxQuestion20.CurrentText = RTrim(SubStr2((string)SysField("DPQ20"), 6));
			oDCFxQuestion21.CurrentText = RTrim(SubStr2((string)SysField("DPQ21"), 6));
			oDCFxQuestion22.CurrentText = RTrim(SubStr2((string)SysField("DPQ22"), 6));
			oDCFxQuestion23.CurrentText = RTrim(SubStr2((string)SysField("DPQ23"), 6));
			oDCFxQuestion24.CurrentText = RTrim(SubStr2((string)SysField("DPQ24"), 6));
			// A row whose label ends up empty is hidden together with its entry box. This also
			// applies to a setting that has content only in its first five characters.
			if (Empty(oDCFxQuestion1.CurrentText))
			{
				// The entry box is hidden first and its label second. Both are hidden in each
				// case, so a row never shows an unlabeled box or a label with no box.
				oDCPollQ1SLE.Hide();
				oDCFxQuestion1.Hide();
			}
			if (Empty(oDCFxQuestion2.CurrentText))
			{
				oDCPollQ2SLE.Hide();
				oDCFxQuestion2.Hide();
			}
			if (Empty(oDCFxQuestion3.CurrentText))
			{
				oDCPollQ3SLE.Hide();
				oDCFxQuestion3.Hide();
			}
			if (Empty(oDCFxQuestion4.CurrentText))
			{
				oDCPollQ4SLE.Hide();
				oDCFxQuestion4.Hide();
			}
			if (Empty(oDCFxQuestion5.CurrentText))
			{
				oDCPollQ5SLE.Hide();
				oDCFxQuestion5.Hide();
			}
			if (Empty(oDCFxQuestion6.CurrentText))
			{
				oDCPollQ6SLE.Hide();
				oDCFxQuestion6.Hide();
			}
			if (Empty(oDCFxQuestion7.CurrentText))
			{
				oDCPollQ7SLE.Hide();
				oDCFxQuestion7.Hide();
			}
			if (Empty(oDCFxQuestion8.CurrentText))
			{
				oDCPollQ8SLE.Hide();
				oDCFxQuestion8.Hide();
			}
			if (Empty(oDCFxQuestion9.CurrentText))
			{
				oDCPollQ9SLE.Hide();
				oDCFxQuestion9.Hide();
			}
			if (Empty(oDCFxQuestion10.CurrentText))
			{
				oDCPollQ10SLE.Hide();
				oDCFxQuestion10.Hide();
			}
			if (Empty(oDCFxQuestion11.CurrentText))
			{
				oDCPollQ11SLE.Hide();
				oDCFxQuestion11.Hide();
			}
			if (Empty(oDCFxQuestion12.CurrentText))
			{
				oDCPollQ12SLE.Hide();
				oDCFxQuestion12.Hide();
			}
			if (Empty(oDCFxQuestion13.CurrentText))
			{
				oDCPollQ13SLE.Hide();
				oDCFxQuestion13.Hide();
			}
			if (Empty(oDCFxQuestion14.CurrentText))
			{
				oDCPollQ14SLE.Hide();
				oDCFxQuestion14.Hide();
			}
			if (Empty(oDCFxQuestion15.CurrentText))
			{
				oDCPollQ15SLE.Hide();
				oDCFxQuestion15.Hide();
			}
			if (Empty(oDCFxQuestion16.CurrentText))
			{
				oDCPollQ16SLE.Hide();
				oDCFxQuestion16.Hide();
			}
			if (Empty(oDCFxQuestion17.CurrentText))
			{
				oDCPollQ17SLE.Hide();
				oDCFxQuestion17.Hide();
			}
			if (Empty(oDCFxQuestion18.CurrentText))
			{
				oDCPollQ18SLE.Hide();
				oDCFxQuestion18.Hide();
			}
			if (Empty(oDCFxQuestion19.CurrentText))
			{
				oDCPollQ19SLE.Hide();
				oDCFxQuestion19.Hide();
			}
			if (Empty(oDCFxQuestion20.CurrentText))
			{
				oDCPollQ20SLE.Hide();
				oDCFxQuestion20.Hide();
			}
			if (Empty(oDCFxQuestion21.CurrentText))
			{
				oDCPollQ21SLE.Hide();
				oDCFxQuestion21.Hide();
			}
			if (Empty(oDCFxQuestion22.CurrentText))
			{
				oDCPollQ22SLE.Hide();
				oDCFxQuestion22.Hide();
			}
			if (Empty(oDCFxQuestion23.CurrentText))
			{
				oDCPollQ23SLE.Hide();
				oDCFxQuestion23.Hide();
			}
			if (Empty(oDCFxQuestion24.CurrentText))
			{
				oDCPollQ24SLE.Hide();
				oDCFxQuestion24.Hide();
			}
		}
		else
		{
			// All 24 DPQ settings are blank here. Every poll label and box is hidden without any
			// label text being set.
			oDCFxQuestion1.Hide();
			oDCFxQuestion2.Hide();
			oDCFxQuestion3.Hide();
			oDCFxQuestion4.Hide();
			oDCFxQuestion5.Hide();
			oDCFxQuestion6.Hide();
			oDCFxQuestion7.Hide();
			oDCFxQuestion8.Hide();
			oDCFxQuestion9.Hide();
			oDCFxQuestion10.Hide();
			oDCFxQuestion11.Hide();
			oDCFxQuestion12.Hide();
			oDCFxQuestion13.Hide();
			oDCFxQuestion14.Hide();
			oDCFxQuestion15.Hide();
			oDCFxQuestion16.Hide();
			oDCFxQuestion17.Hide();
			oDCFxQuestion18.Hide();
			oDCFxQuestion19.Hide();
			oDCFxQuestion20.Hide();
			oDCFxQuestion21.Hide();
			oDCFxQuestion22.Hide();
			oDCFxQuestion23.Hide();
			oDCFxQuestion24.Hide();
			oDCPollQ1SLE.Hide();
			oDCPollQ2SLE.Hide();
			oDCPollQ3SLE.Hide();
			oDCPollQ4SLE.Hide();
			oDCPollQ5SLE.Hide();
			oDCPollQ6SLE.Hide();
			oDCPollQ7SLE.Hide();
			oDCPollQ8SLE.Hide();
			oDCPollQ9SLE.Hide();
			oDCPollQ10SLE.Hide();
			oDCPollQ11SLE.Hide();
			oDCPollQ12SLE.Hide();
			oDCPollQ13SLE.Hide();
			oDCPollQ14SLE.Hide();
			oDCPollQ15SLE.Hide();
			oDCPollQ16SLE.Hide();
			oDCPollQ17SLE.Hide();
			oDCPollQ18SLE.Hide();
			oDCPollQ19SLE.Hide();
			oDCPollQ20SLE.Hide();
			oDCPollQ21SLE.Hide();
			oDCPollQ22SLE.Hide();
			oDCPollQ23SLE.Hide();
			oDCPollQ24SLE.Hide();
		}

		// Vote history
		if (!Empty(SysField("DFE1") + SysField("DFE2") + SysField("DFE3") + SysField("DFE4") + SysField("DFE5") + SysField("DFE6") +
				SysField("DFE7") + SysField("DFE8") + SysField("DFE9") + SysField("DFE10") + SysField("DFE11") + SysField("DFE12") +
				SysField("DFE13") + SysField("DFE14") + SysField("DFE15") + SysField("DFE16") + SysField("DFE17") + SysField("DFE18") +
				SysField("DFE19") + SysField("DFE20") + SysField("DFE21") + SysField("DFE22") + SysField("DFE23") + SysField("DFE24")))
		{
			// Same labeling as the poll rows, now driven by the DFE settings: text from character
			// 6 on, with trailing blanks removed.
			oDCFxVoteHist1.CurrentText = RTrim(SubStr2((string)SysField("DFE1"), 6));
			oDCFxVoteHist2.CurrentText = RTrim(SubStr2((string)SysField("DFE2"), 6));
			oDCFxVoteHist3.CurrentText = RTrim(SubStr2((string)SysField("DFE3"), 6));
			oDCFxVoteHist4.CurrentText = RTrim(SubStr2((string)SysField("DFE4"), 6));
			oDCFxVoteHist5.CurrentText = RTrim(SubStr2((string)SysField("DFE5"), 6));
			oDCFxVoteHist6.CurrentText = RTrim(SubStr2((string)SysField("DFE6"), 6));
			oDCFxVoteHist7.CurrentText = RTrim(SubStr2((string)SysField("DFE7"), 6));
			oDCFxVoteHist8.CurrentText = RTrim(SubStr2((string)SysField("DFE8"), 6));
			oDCFxVoteHist9.CurrentText = RTrim(SubStr2((string)SysField("DFE9"), 6));
			oDCFxVoteHist10.CurrentText = RTrim(SubStr2((string)SysField("DFE10"), 6));
			oDCFxVoteHist11.CurrentText = RTrim(SubStr2((string)SysField("DFE11"), 6));
			oDCFxVoteHist12.CurrentText = RTrim(SubStr2((string)SysField("DFE12"), 6));
			oDCFxVoteHist13.CurrentText = RTrim(SubStr2((string)SysField("DFE13"), 6));
			oDCFxVoteHist14.CurrentText = RTrim(SubStr2((string)SysField("DFE14"), 6));
			oDCFxVoteHist15.CurrentText = RTrim(SubStr2((string)SysField("DFE15"), 6));
			oDCFxVoteHist16.CurrentText = RTrim(SubStr2((string)SysField("DFE16"), 6));
			oDCFxVoteHist17.CurrentText = RTrim(SubStr2((string)SysField("DFE17"), 6));
			oDCFxVoteHist18.CurrentText = RTrim(SubStr2((string)SysField("DFE18"), 6));
			oDCFxVoteHist19.CurrentText = RTrim(SubStr2((string)SysField("DFE19"), 6));
			oDCFxVoteHist20.CurrentText = RTrim(SubStr2((string)SysField("DFE20"), 6));
			oDCFxVoteHist21.CurrentText = RTrim(SubStr2((string)SysField("DFE21"), 6));
			oDCFxVoteHist22.CurrentText = RTrim(SubStr2((string)SysField("DFE22"), 6));
			oDCFxVoteHist23.CurrentText = RTrim(SubStr2((string)SysField("DFE23"), 6));
			oDCFxVoteHist24.CurrentText = RTrim(SubStr2((string)SysField("DFE24"), 6));

			// Each vote-history row is checked on its own. An empty label hides only that row, and
			// filled rows stay visible in their fixed positions.
			if (Empty(oDCFxVoteHist1.CurrentText))
			{
				oDCVoteHist1SLE.Hide();
				oDCFxVoteHist1.Hide();
			}
			if (Empty(oDCFxVoteHist2.CurrentText))
			{
				oDCVoteHist2SLE.Hide();
				oDCFxVoteHist2.Hide();
			}
			if (Empty(oDCFxVoteHist3.CurrentText))
			{
				oDCVoteHist3SLE.Hide();
				oDCFxVoteHist3.Hide();
			}
			if (Empty(oDCFxVoteHist4.CurrentText))
			{
				oDCVoteHist4SLE.Hide();
				oDCFxVoteHist4.Hide();
			}
			if (Empty(oDCFxVoteHist5.CurrentText))
			{
				oDCVoteHist5SLE.Hide();
				oDCFxVoteHist5.Hide();
			}
			if (Empty(oDCFxVoteHist6.CurrentText))
			{
				oDCVoteHist6SLE.Hide();
				oDCFxVoteHist6.Hide();
			}
			if (Empty(oDCFxVoteHist7.CurrentText))
			{
				oDCVoteHist7SLE.Hide();
				oDCFxVoteHist7.Hide();
			}
			if (Empty(oDCFxVoteHist8.CurrentText))
			{
				oDCVoteHist8SLE.Hide();
				oDCFxVoteHist8.Hide();
			}
			if (Empty(oDCFxVoteHist9.CurrentText))
			{
				oDCVoteHist9SLE.Hide();
				oDCFxVoteHist9.Hide();
			}
			if (Empty(oDCFxVoteHist10.CurrentText))
			{
				oDCVoteHist10SLE.Hide();
				oDCFxVoteHist10.Hide();
			}
			if (Empty(oDCFxVoteHist11.CurrentText))
			{
				oDCVoteHist11SLE.Hide();
				oDCFxVoteHist11.Hide();
			}
			if (Empty(oDCFxVoteHist12.CurrentText))
			{
				oDCVoteHist12SLE.Hide();
				oDCFxVoteHist12.Hide();
			}
			if (Empty(oDCFxVoteHist13.CurrentText))
			{
				oDCVoteHist13SLE.Hide();
				oDCFxVoteHist13.Hide();
			}
			if (Empty(oDCFxVoteHist14.CurrentText))
			{
				oDCVoteHist14SLE.Hide();
				oDCFxVoteHist14.Hide();
			}
			if (Empty(oDCFxVoteHist15.CurrentText))
			{
				oDCVoteHist15SLE.Hide();
				oDCFxVoteHist15.Hide();
			}
			if (Empty(oDCFxVoteHist16.CurrentText))
			{
				oDCVoteHist16SLE.Hide();
				oDCFxVoteHist16.Hide();
			}
			if (Empty(oDCFxVoteHist17.CurrentText))
			{
				oDCVoteHist17SLE.Hide();
				oDCFxVoteHist17.Hide();
			}
			if (Empty(oDCFxVoteHist18.CurrentText))
			{
				oDCVoteHist18SLE.Hide();
				oDCFxVoteHist18.Hide();
			}
			if (Empty(oDCFxVoteHist19.CurrentText))
			{
				oDCVoteHist19SLE.Hide();
				oDCFxVoteHist19.Hide();
			}
			if (Empty(oDCFxVoteHist20.CurrentText))
			{
				oDCVoteHist20SLE.Hide();
				oDCFxVoteHist20.Hide();
			}
			if (Empty(oDCFxVoteHist21.CurrentText))
			{
				oDCVoteHist21SLE.Hide();
				oDCFxVoteHist21.Hide();
			}
			if (Empty(oDCFxVoteHist22.CurrentText))
			{
				oDCVoteHist22SLE.Hide();
				oDCFxVoteHist22.Hide();
			}
			if (Empty(oDCFxVoteHist23.CurrentText))
			{
				oDCVoteHist23SLE.Hide();
				oDCFxVoteHist23.Hide();
			}
			if (Empty(oDCFxVoteHist24.CurrentText))
			{
				oDCVoteHist24SLE.Hide();
				oDCFxVoteHist24.Hide();
			}
		}
		else
		{
			// All 24 DFE settings are blank. The whole vote-history grid is hidden, labels first
			// and then boxes.
			oDCFxVoteHist1.Hide();
			oDCFxVoteHist2.Hide();
			oDCFxVoteHist3.Hide();
			oDCFxVoteHist4.Hide();
			oDCFxVoteHist5.Hide();
			oDCFxVoteHist6.Hide();
			oDCFxVoteHist7.Hide();
			oDCFxVoteHist8.Hide();
			oDCFxVoteHist9.Hide();
			oDCFxVoteHist10.Hide();
			oDCFxVoteHist11.Hide();
			oDCFxVoteHist12.Hide();
			oDCFxVoteHist13.Hide();
			oDCFxVoteHist14.Hide();
			oDCFxVoteHist15.Hide();
			oDCFxVoteHist16.Hide();
			oDCFxVoteHist17.Hide();
			oDCFxVoteHist18.Hide();
			oDCFxVoteHist19.Hide();
			oDCFxVoteHist20.Hide();
			oDCFxVoteHist21.Hide();
			oDCFxVoteHist22.Hide();
			oDCFxVoteHist23.Hide();
			oDCFxVoteHist24.Hide();
			oDCVoteHist1SLE.Hide();
			oDCVoteHist2SLE.Hide();
			oDCVoteHist3SLE.Hide();
			oDCVoteHist4SLE.Hide();
			oDCVoteHist5SLE.Hide();
			oDCVoteHist6SLE.Hide();
			oDCVoteHist7SLE.Hide();
			oDCVoteHist8SLE.Hide();
			oDCVoteHist9SLE.Hide();
			oDCVoteHist10SLE.Hide();
			oDCVoteHist11SLE.Hide();
			oDCVoteHist12SLE.Hide();
			oDCVoteHist13SLE.Hide();
			oDCVoteHist14SLE.Hide();
			oDCVoteHist15SLE.Hide();
			oDCVoteHist16SLE.Hide();
			oDCVoteHist17SLE.Hide();
			oDCVoteHist18SLE.Hide();
			oDCVoteHist19SLE.Hide();
			oDCVoteHist20SLE.Hide();
			oDCVoteHist21SLE.Hide();
			oDCVoteHist22SLE.Hide();
			oDCVoteHist23SLE.Hide();
			oDCVoteHist24SLE.Hide();
		}

		// The date boxes get the same help link as the other entry boxes. They are never hidden by
		// the labeling logic above.
		oDCRegDate1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRegDate2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		return __Usual._NIL;
	}

	/// <summary>
	/// Clamps the "any" selectors to the number of characters actually entered, and flags the
	/// parent window when any criterion on this tab is in use. Always returns true, so this tab
	/// never blocks validation.
	/// </summary>
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		string cVoteHist, cPolQ;
		cVoteHist = "";
		// The 24 buffers are joined in box order, split across two statements of 12 boxes each.
		// The result is one string from which the typed characters are counted.
		cVoteHist = (string)(oDCVoteHist1SLE.Buffer + oDCVoteHist2SLE.Buffer + oDCVoteHist3SLE.Buffer +
			oDCVoteHist4SLE.Buffer + oDCVoteHist5SLE.Buffer + oDCVoteHist6SLE.Buffer + oDCVoteHist7SLE.Buffer + oDCVoteHist8SLE.Buffer +
			oDCVoteHist9SLE.Buffer + oDCVoteHist10SLE.Buffer + oDCVoteHist11SLE.Buffer + oDCVoteHist12SLE.Buffer);
		cVoteHist += (string)(oDCVoteHist13SLE.Buffer + oDCVoteHist14SLE.Buffer + oDCVoteHist15SLE.Buffer +
			oDCVoteHist16SLE.Buffer + oDCVoteHist17SLE.Buffer + oDCVoteHist18SLE.Buffer + oDCVoteHist19SLE.Buffer + oDCVoteHist20SLE.Buffer +
			oDCVoteHist21SLE.Buffer + oDCVoteHist22SLE.Buffer + oDCVoteHist23SLE.Buffer + oDCVoteHist24SLE.Buffer);
		// Spaces are removed so the length counts only the characters typed into the boxes. For
		// example, "1", "2" and "3" in three boxes with the rest blank give "123", a length of 3.
		cVoteHist = StrTran(AllTrim(cVoteHist), Space(1), "");
		// ArrayIdx must not point past one beyond the entered characters. With a length of 3 and
		// ArrayIdx 6, it is reset to 4.
		if (SLen(cVoteHist) < oDCAnyVSLE.ArrayIdx - 1)
		{
			// When the index is already in range it is left alone. With a length of 3 and ArrayIdx
			// 4, the test 3 < 3 fails. With nothing entered, an ArrayIdx of 2 gives 0 < 1 and is
			// reset to 1.
			oDCAnyVSLE.ArrayIdx = SLen(cVoteHist) + 1;
		}

		// Built the same way as cVoteHist, from the 24 poll buffers in box order.
		cPolQ = "";
		cPolQ = (string)(oDCPollQ1SLE.Buffer + oDCPollQ2SLE.Buffer + oDCPollQ3SLE.Buffer +
			oDCPollQ4SLE.Buffer + oDCPollQ5SLE.Buffer + oDCPollQ6SLE.Buffer + oDCPollQ7SLE.Buffer + oDCPollQ8SLE.Buffer +
			oDCPollQ9SLE.Buffer + oDCPollQ10SLE.Buffer + oDCPollQ11SLE.Buffer + oDCPollQ12SLE.Buffer);
		cPolQ += (string)(oDCPollQ13SLE.Buffer + oDCPollQ14SLE.Buffer + oDCPollQ15SLE.Buffer +
			oDCPollQ16SLE.Buffer + oDCPollQ17SLE.Buffer + oDCPollQ18SLE.Buffer + oDCPollQ19SLE.Buffer + oDCPollQ20SLE.Buffer +
			oDCPollQ21SLE.Buffer + oDCPollQ22SLE.Buffer + oDCPollQ23SLE.Buffer + oDCPollQ24SLE.Buffer);
		// Same clamp for the poll answers. Here the spaces are removed without a prior AllTrim.
		cPolQ = StrTran(cPolQ, Space(1), "");
		if (SLen(cPolQ) < oDCAnyPSLE.ArrayIdx - 1)
		{
			// Example: answers "A B" in one box and blanks elsewhere give "AB", a length of 2. An
			// ArrayIdx of 5 gives 2 < 4 and is reset to 3.
			oDCAnyPSLE.ArrayIdx = SLen(cPolQ) + 1;
		}

		// Any one filled criterion sets sMaster to 1. The branches only decide whether it is set.
		// This method never clears it back to 0, so a value set elsewhere survives an empty tab.
		if (!Empty(cVoteHist))
		{
			// The branches are checked in order: vote history, poll answers, loyalty boxes, then
			// dates. The first criterion found sets the flag, and the rest are not checked.
			IVarPut(oParentWD, "sMaster", 1);
		}
		else if (!Empty(cPolQ))
		{
			IVarPut(oParentWD, "sMaster", 1);
		}
		else if (oDCPureRCBX.Checked == true
				|| oDCPureDCBX.Checked == true)
		{
			// Only the loyalty boxes count here. An exclude box checked on its own does not set
			// the flag.
			IVarPut(oParentWD, "sMaster", 1);
		}
		else if (!Empty(oDCRegDate1SLE.Buffer)
				|| !Empty(oDCRegDate2SLE.Buffer))
		{
			IVarPut(oParentWD, "sMaster", 1);
		}
		// The result is always true. Callers cannot use it to reject input on this tab.
		return true;
	}

	/// <summary>
	/// Restores the controls from a string written by SaveParams. Each element holds a
	/// four-character id at positions 2 to 5 and its value from position 7 on. Positions 1 and 6
	/// are skipped. Elements whose id matches no case are ignored, so an unknown group leaves the
	/// controls untouched.
	/// </summary>
	public virtual __Usual FillParams(string cFieldStr)
	{
		string cPart, cFieldID;
		__Array aField;
		__Array aP;
		uint i;

		// The saved string is split into elements by XSearchLn2Arr. Each element is decoded on its
		// own, so the groups may appear in any order.
		aField = (__Array)XSearchLn2Arr(cFieldStr);
		// The loop counts from 1 while the array index starts at 0, hence i - 1. An empty array
		// skips the loop and leaves every control unchanged.
		for (i = 1; i <= ALen(aField); i++)
		{
			// Example: an element "xVHISy1,2" yields the id "VHIS" from positions 2 to 5 and the
			// value "1,2" from position 7 on.
			cFieldID = SubStr3((string)aField[(int)i - 1], 2, 4);
			// Only trailing blanks are cut from the value. Leading blanks are kept and passed on
			// to the parser or buffer.
			cPart = RTrim(SubStr2((string)aField[(int)i - 1], 7));
			switch (cFieldID)
			{
			case "VHIS":
				// The list is read by fixed index 0 to 23, one entry per box. It must hold all 24
				// entries, empty ones included, which SaveParams produces by always writing every
				// box.
				aP = ZipCodes.Functions.XComma2Array(cPart, false, 0);
				oDCVoteHist1SLE.Buffer = aP[0];
				oDCVoteHist2SLE.Buffer = aP[1];
				oDCVoteHist3SLE.Buffer = aP[2];
				oDCVoteHist4SLE.Buffer = aP[3];
				oDCVoteHist5SLE.Buffer = aP[4];
				oDCVoteHist6SLE.Buffer = aP[5];
				oDCVoteHist7SLE.Buffer = aP[6];
				oDCVoteHist8SLE.Buffer = aP[7];
				oDCVoteHist9SLE.Buffer = aP[8];
				oDCVoteHist10SLE.Buffer = aP[9];
				oDCVoteHist11SLE.Buffer = aP[10];
				oDCVoteHist12SLE.Buffer = aP[11];
				oDCVoteHist13SLE.Buffer = aP[12];
				oDCVoteHist14SLE.Buffer = aP[13];
				oDCVoteHist15SLE.Buffer = aP[14];
				oDCVoteHist16SLE.Buffer = aP[15];
				oDCVoteHist17SLE.Buffer = aP[16];
				oDCVoteHist18SLE.Buffer = aP[17];
				oDCVoteHist19SLE.Buffer = aP[18];
				oDCVoteHist20SLE.Buffer = aP[19];
				oDCVoteHist21SLE.Buffer = aP[20];
				oDCVoteHist22SLE.Buffer = aP[21];
				oDCVoteHist23SLE.Buffer = aP[22];
				oDCVoteHist24SLE.Buffer = aP[23];
				break;
			case "ANYV":
				// The selector's buffer gets the raw saved text, with no splitting.
				oDCAnyVSLE.Buffer = cPart;
				break;
			case "POLQ":
				// Same fixed 24-entry layout as VHIS, filling the poll boxes in order.
				aP = ZipCodes.Functions.XComma2Array(cPart, false, 0);
				oDCPollQ1SLE.Buffer = aP[0];
				oDCPollQ2SLE.Buffer = aP[1];
				oDCPollQ3SLE.Buffer = aP[2];
				oDCPollQ4SLE.Buffer = aP[3];
				oDCPollQ5SLE.Buffer = aP[4];
				oDCPollQ6SLE.Buffer = aP[5];
				oDCPollQ7SLE.Buffer = aP[6];
				oDCPollQ8SLE.Buffer = aP[7];
				oDCPollQ9SLE.Buffer = aP[8];
				oDCPollQ10SLE.Buffer = aP[9];
				oDCPollQ11SLE.Buffer = aP[10];
				oDCPollQ12SLE.Buffer = aP[11];
				oDCPollQ13SLE.Buffer = aP[12];
				oDCPollQ14SLE.Buffer = aP[13];
				oDCPollQ15SLE.Buffer = aP[14];
				oDCPollQ16SLE.Buffer = aP[15];
				oDCPollQ17SLE.Buffer = aP[16];
				oDCPollQ18SLE.Buffer = aP[17];
				oDCPollQ19SLE.Buffer = aP[18];
				oDCPollQ20SLE.Buffer = aP[19];
				oDCPollQ21SLE.Buffer = aP[20];
				oDCPollQ22SLE.Buffer = aP[21];
				oDCPollQ23SLE.Buffer = aP[22];
				oDCPollQ24SLE.Buffer = aP[23];
				break;
			case "ANYP":
				oDCAnyPSLE.Buffer = cPart;
				break;
			case "REGD":
				// The two dates are stored as date strings and converted back with SToD. Entry 0
				// is the start of the range and entry 1 is the end.
				aP = ZipCodes.Functions.XComma2Array(cPart, false, 0);
				// The dates are written to Buffer, while SaveParams read them back through
				// DtoSBuffer. Each date goes through a string round-trip.
				oDCRegDate1SLE.Buffer = SToD((string)aP[0]);
				oDCRegDate2SLE.Buffer = SToD((string)aP[1]);
				// The flag is checked only when a third entry exists and is exactly "Y". A list
				// with two entries, or any other third value, leaves the box unchecked.
				oDCRegDateExclCBX.Checked = ALen(aP) > 2 && __StringEquals((string)aP[2], "Y");
				break;
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Builds the saved parameter string one criteria group at a time. The tags written here
	/// ("VHIS", "ANYV", "POLQ", "ANYP", "REGD") are the ids FillParams switches on, so a tag
	/// renamed in one method must be renamed in the other. The order of the blocks sets the order
	/// of the groups in the result.
	/// </summary>
	public virtual __Usual SaveParams(params __Usual[] args)
	{
		string cFieldStr;
		__Usual[] aArgs;

		// The string starts empty. Each SaveVars or SaveVarExcl call receives everything written
		// so far and returns it extended.
		cFieldStr = Space(0);

		// The accumulated string goes in as the last argument, marked by reference, and is read
		// back from that same slot after the call. Each block therefore extends the string built
		// so far. Reading a different index, or dropping the by-reference flag, would lose the
		// earlier groups.
		aArgs = new __Usual[] { "VHIS", new __Array(new __Usual[] { oDCVoteHist1SLE.CurrentText, oDCVoteHist2SLE.CurrentText, oDCVoteHist3SLE.CurrentText,
			oDCVoteHist4SLE.CurrentText, oDCVoteHist5SLE.CurrentText, oDCVoteHist6SLE.CurrentText, oDCVoteHist7SLE.CurrentText, oDCVoteHist8SLE.CurrentText,
			oDCVoteHist9SLE.CurrentText, oDCVoteHist10SLE.CurrentText, oDCVoteHist11SLE.CurrentText, oDCVoteHist12SLE.CurrentText,
			oDCVoteHist13SLE.CurrentText, oDCVoteHist14SLE.CurrentText, oDCVoteHist15SLE.CurrentText, oDCVoteHist16SLE.CurrentText, oDCVoteHist17SLE.CurrentText, oDCVoteHist18SLE.CurrentText,
			oDCVoteHist19SLE.CurrentText, oDCVoteHist20SLE.CurrentText, oDCVoteHist21SLE.CurrentText, oDCVoteHist22SLE.CurrentText, oDCVoteHist23SLE.CurrentText, oDCVoteHist24SLE.CurrentText }), ((__Usual)(cFieldStr)) };
		SaveVars(aArgs);
		cFieldStr = (string)aArgs[2];

		// A single-entry group holding the selector text. FillParams restores it without
		// splitting.
		aArgs = new __Usual[] { "ANYV", new __Array(new __Usual[] { oDCAnyVSLE.CurrentText }), ((__Usual)(cFieldStr)) };
		SaveVars(aArgs);
		cFieldStr = (string)aArgs[2];

		// Same layout as VHIS, using the poll boxes and the POLQ tag.
		aArgs = new __Usual[] { "POLQ", new __Array(new __Usual[] { oDCPollQ1SLE.CurrentText, oDCPollQ2SLE.CurrentText, oDCPollQ3SLE.CurrentText,
			oDCPollQ4SLE.CurrentText, oDCPollQ5SLE.CurrentText, oDCPollQ6SLE.CurrentText, oDCPollQ7SLE.CurrentText, oDCPollQ8SLE.CurrentText,
			oDCPollQ9SLE.CurrentText, oDCPollQ10SLE.CurrentText, oDCPollQ11SLE.CurrentText, oDCPollQ12SLE.CurrentText,
			oDCPollQ13SLE.CurrentText, oDCPollQ14SLE.CurrentText, oDCPollQ15SLE.CurrentText, oDCPollQ16SLE.CurrentText, oDCPollQ17SLE.CurrentText, oDCPollQ18SLE.CurrentText,
			oDCPollQ19SLE.CurrentText, oDCPollQ20SLE.CurrentText, oDCPollQ21SLE.CurrentText, oDCPollQ22SLE.CurrentText, oDCPollQ23SLE.CurrentText, oDCPollQ24SLE.CurrentText }), ((__Usual)(cFieldStr)) };
		SaveVars(aArgs);
		cFieldStr = (string)aArgs[2];

		aArgs = new __Usual[] { "ANYP", new __Array(new __Usual[] { oDCAnyPSLE.CurrentText }), ((__Usual)(cFieldStr)) };
		SaveVars(aArgs);
		cFieldStr = (string)aArgs[2];

		// The registration group carries the exclusion flag as an extra argument. That pushes the
		// accumulated string to index 3, and SaveVarExcl is used in place of SaveVars.
		aArgs = new __Usual[] { "REGD", new __Array(new __Usual[] { oDCRegDate1SLE.DtoSBuffer, oDCRegDate2SLE.DtoSBuffer }), oDCRegDateExclCBX.Checked, ((__Usual)(cFieldStr)) };
		SaveVarExcl(aArgs);
		cFieldStr = (string)aArgs[3];

		// The finished string holds the groups in the order VHIS, ANYV, POLQ, ANYP, REGD. It is
		// the input FillParams expects.
		return cFieldStr;
	}

	/// <summary>
	/// Read-only accessors that return the control objects themselves as __Usual values. Callers
	/// that use them act on the live controls rather than on copies of their values.
	/// </summary>
	public virtual __Usual AnyPSLE => oDCAnyPSLE;
	public virtual __Usual AnyVSLE => oDCAnyVSLE;
	public virtual __Usual PollQ10SLE => oDCPollQ10SLE;
	public virtual __Usual PollQ11SLE => oDCPollQ11SLE;
	public virtual __Usual PollQ12SLE => oDCPollQ12SLE;
	public virtual __Usual PollQ13SLE => oDCPollQ13SLE;
	public virtual __Usual PollQ14SLE => oDCPollQ14SLE;
	public virtual __Usual PollQ15SLE => oDCPollQ15SLE;
	public virtual __Usual PollQ16SLE => oDCPollQ16SLE;
	public virtual __Usual PollQ17SLE => oDCPollQ17SLE;
	public virtual __Usual PollQ18SLE => oDCPollQ18SLE;
	public virtual __Usual PollQ19SLE => oDCPollQ19SLE;
	public virtual __Usual PollQ1SLE => oDCPollQ1SLE;
	public virtual __Usual PollQ20SLE => oDCPollQ20SLE;
	public virtual __Usual PollQ21SLE => oDCPollQ21SLE;
	public virtual __Usual PollQ22SLE => oDCPollQ22SLE;
	public virtual __Usual PollQ23SLE => oDCPollQ23SLE;
	public virtual __Usual PollQ24SLE => oDCPollQ24SLE;
	public virtual __Usual PollQ2SLE => oDCPollQ2SLE;
	public virtual __Usual PollQ3SLE => oDCPollQ3SLE;
	public virtual __Usual PollQ4SLE => oDCPollQ4SLE;
	public virtual __Usual PollQ5SLE => oDCPollQ5SLE;
	public virtual __Usual PollQ6SLE => oDCPollQ6SLE;
	public virtual __Usual PollQ7SLE => oDCPollQ7SLE;
	public virtual __Usual PollQ8SLE => oDCPollQ8SLE;
	public virtual __Usual PollQ9SLE => oDCPollQ9SLE;
	public virtual __Usual PureDCBX => oDCPureDCBX;
	public virtual __Usual PureDExcludeCBX => oDCPureDExcludeCBX;
	public virtual __Usual PureRCBX => oDCPureRCBX;
	public virtual __Usual PureRExcludeCBX => oDCPureRExcludeCBX;
	public virtual __Usual RegDate1SLE => oDCRegDate1SLE;
	public virtual __Usual RegDate2SLE => oDCRegDate2SLE;
	public virtual __Usual RegDateExclCBX => oDCRegDateExclCBX;
	public virtual __Usual VoteHist10SLE => oDCVoteHist10SLE;
	public virtual __Usual VoteHist11SLE => oDCVoteHist11SLE;
	public virtual __Usual VoteHist12SLE => oDCVoteHist12SLE;
	public virtual __Usual VoteHist13SLE => oDCVoteHist13SLE;
	public virtual __Usual VoteHist14SLE => oDCVoteHist14SLE;
	public virtual __Usual VoteHist15SLE => oDCVoteHist15SLE;
	public virtual __Usual VoteHist16SLE => oDCVoteHist16SLE;
	public virtual __Usual VoteHist17SLE => oDCVoteHist17SLE;
	public virtual __Usual VoteHist18SLE => oDCVoteHist18SLE;
	public virtual __Usual VoteHist19SLE => oDCVoteHist19SLE;
	public virtual __Usual VoteHist1SLE => oDCVoteHist1SLE;
	public virtual __Usual VoteHist20SLE => oDCVoteHist20SLE;
	public virtual __Usual VoteHist21SLE => oDCVoteHist21SLE;
	public virtual __Usual VoteHist22SLE => oDCVoteHist22SLE;
	public virtual __Usual VoteHist23SLE => oDCVoteHist23SLE;
	public virtual __Usual VoteHist24SLE => oDCVoteHist24SLE;
	public virtual __Usual VoteHist2SLE => oDCVoteHist2SLE;
	public virtual __Usual VoteHist3SLE => oDCVoteHist3SLE;
	public virtual __Usual VoteHist4SLE => oDCVoteHist4SLE;
	public virtual __Usual VoteHist5SLE => oDCVoteHist5SLE;
	public virtual __Usual VoteHist6SLE => oDCVoteHist6SLE;
	public virtual __Usual VoteHist7SLE => oDCVoteHist7SLE;
	public virtual __Usual VoteHist8SLE => oDCVoteHist8SLE;
	public virtual __Usual VoteHist9SLE => oDCVoteHist9SLE;
}
