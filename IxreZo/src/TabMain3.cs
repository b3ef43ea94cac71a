/*
 * Drives one search-criteria tab. It keeps the tab's controls enabled, visible and checked in step
 * as the operator clicks, types and leaves fields, and it moves the criteria to and from a tagged
 * text string. PostInit runs first: it links the help and description controls and builds aPudef,
 * the five-row table that InitUdef, EditFocusChange and XValid1 all read by row. ButtonClick and
 * EditChange keep paired control groups consistent, and EditFocusChange reacts only when a field
 * loses focus and then notifies the parent window. EnableDisableControls switches the whole tab on
 * or off, and XValidFields rejects incomplete committee rows and raises the parent's sMaster flag.
 * SaveParams and FillParams write and read the same tags, with the values in the same order.
 */
using System;
using System.Linq;
using XSharp;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class TabMain3 : XSearchTab
{
	protected XClientNameSLE oDCClient1SLE;
	protected XClientNameSLE oDCClient2SLE;
	protected XFixedText10 oDCStartFx;
	protected XFixedText10 oDCFinishFx;
	protected XGroupBox oDCStartFinishGB;
	protected XTextSLE oDCMemberCode1SLE;
	protected XDateSLE oDCMemberDate1SLE;
	protected XTextSLE oDCMemberCode2SLE;
	protected XDateSLE oDCMemberDate2SLE;
	protected XTextSLE oDCMemberCode3SLE;
	protected XDateSLE oDCMemberDate3SLE;
	protected XTextSLE oDCMemberCode4SLE;
	protected XDateSLE oDCMemberDate4SLE;
	protected XGroupBox oDCMemberGB;
	/// <summary>
	/// From/to pair with an exclude box. EditFocusChange enables the box only while either bound is
	/// filled, and unchecks it when both are empty.
	/// </summary>
	protected XNumberSLE oDCFileNum1SLE;
	protected XNumberSLE oDCFileNum2SLE;
	protected XFixedText10 oDCFileNumFromFx;
	protected XFixedText10 oDCFileNumToFx;
	protected XCheckBox10 oDCFileNumExclCBX;
	protected XGroupBox oDCFileNumGB;
	/// <summary>
	/// Entry date range, handled the same way as the file number pair: the exclude box follows
	/// whether either date is set.
	/// </summary>
	protected XDateSLE oDCEntryDate1SLE;
	protected XDateSLE oDCEntryDate2SLE;
	protected XCheckBox10 oDCEntryDateExclCBX;
	protected XFixedText10 oDCEntryToFx;
	protected XFixedText10 oDCEntryFromFx;
	protected XGroupBox oDCEntryDateGB;
	/// <summary>
	/// The select-all box and the exclude box for the five NoMail code fields. ButtonClick and
	/// EditChange keep these three kinds of control consistent with each other.
	/// </summary>
	protected XCheckBox10 oDCNMSelectAllCBX;
	protected XCheckBox10 oDCNMExcludeCBX;
	/// <summary>
	/// Five NoMail code fields. PostInit pairs each one with the description control declared
	/// beside it.
	/// </summary>
	protected XNoMailSLE oDCNoMail1SLE;
	protected XDescControl oDCNoMail1DSLE;
	protected XNoMailSLE oDCNoMail2SLE;
	protected XDescControl oDCNoMail2DSLE;
	protected XNoMailSLE oDCNoMail3SLE;
	protected XGroupBox oDCNoMailGB;
	protected XDescControl oDCNoMail3DSLE;
	protected XNoMailSLE oDCNoMail4SLE;
	protected XDescControl oDCNoMail4DSLE;
	protected XNoMailSLE oDCNoMail5SLE;
	protected XDescControl oDCNoMail5DSLE;
	protected XCheckBox10 oDCNxSelectAllCBX;
	protected XCheckBox10 oDCNxExcludeCBX;
	protected XNixieSLE oDCNixie1SLE;
	protected XDescControl oDCNixie1DSLE;
	protected XNixieSLE oDCNixie2SLE;
	protected XDescControl oDCNixie2DSLE;
	protected XNixieSLE oDCNixie3SLE;
	protected XDescControl oDCNixie3DSLE;
	protected XNixieSLE oDCNixie4SLE;
	protected XDescControl oDCNixie4DSLE;
	protected XNixieSLE oDCNixie5SLE;
	protected XDescControl oDCNixie5DSLE;
	protected XGroupBox oDCNixieGB;
	/// <summary>
	/// ButtonClick and EditChange enable this box only when both the NoMail and the Nixie group
	/// carry a selection. Otherwise they uncheck and disable it.
	/// </summary>
	protected XCheckBox oDCNoMailORNixieCBX;
	protected XMultiLineEdit oDCNotepadMLE;
	protected XGroupBox oDCNotepadGB;
	protected XMultiLineEdit oDCOpWarnSLE;
	protected XGroupBox oDCOpWarnGB;
	/// <summary>
	/// Three committee rows. Each has a Sele box and a Skip box, and ButtonClick keeps them from
	/// both being ticked when one is clicked.
	/// </summary>
	protected XBrnSelectSLE oDCCmte1SLE;
	protected XCheckBox10 oDCSele1CBX;
	protected XCheckBox10 oDCSkip1CBX;
	protected XBrnSelectSLE oDCCmte2SLE;
	protected XCheckBox10 oDCSele2CBX;
	protected XCheckBox10 oDCSkip2CBX;
	protected XBrnSelectSLE oDCCmte3SLE;
	protected XCheckBox10 oDCSele3CBX;
	protected XCheckBox10 oDCSkip3CBX;
	protected XGroupBox oDCCmteGB;
	/// <summary>
	/// One of five identical sets of controls, one set per user-defined field: a GLER field, a text
	/// field, two date fields, two number fields, the label and a To label. InitUdef shows the part
	/// that matches the field's type.
	/// </summary>
	protected XGLERSLE oDCUdef1GLER;
	protected XTextSLE oDCUdef1CSLE;
	protected XDateSLE oDCUdef1D1SLE;
	protected XDateSLE oDCUdef1D2SLE;
	protected XNumberSLE oDCUdef1N1SLE;
	protected XNumberSLE oDCUdef1N2SLE;
	protected XFixedText oDCUdef1Fx;
	protected VO.FixedText oDCTo1Fx;
	protected XGLERSLE oDCUdef2GLER;
	protected XTextSLE oDCUdef2CSLE;
	protected XDateSLE oDCUdef2D1SLE;
	protected XDateSLE oDCUdef2D2SLE;
	protected XNumberSLE oDCUdef2N1SLE;
	protected XNumberSLE oDCUdef2N2SLE;
	protected XFixedText oDCUdef2Fx;
	protected VO.FixedText oDCTo2Fx;
	protected XGLERSLE oDCUdef3GLER;
	protected XTextSLE oDCUdef3CSLE;
	protected XDateSLE oDCUdef3D1SLE;
	protected XDateSLE oDCUdef3D2SLE;
	protected XNumberSLE oDCUdef3N1SLE;
	protected XNumberSLE oDCUdef3N2SLE;
	protected XFixedText oDCUdef3Fx;
	protected VO.FixedText oDCTo3Fx;
	protected XGLERSLE oDCUdef4GLER;
	protected XTextSLE oDCUdef4CSLE;
	protected XDateSLE oDCUdef4D1SLE;
	protected XDateSLE oDCUdef4D2SLE;
	protected XNumberSLE oDCUdef4N1SLE;
	protected XNumberSLE oDCUdef4N2SLE;
	protected XFixedText oDCUdef4Fx;
	protected VO.FixedText oDCTo4Fx;
	protected XGLERSLE oDCUdef5GLER;
	protected XTextSLE oDCUdef5CSLE;
	protected XDateSLE oDCUdef5D1SLE;
	protected XDateSLE oDCUdef5D2SLE;
	protected XNumberSLE oDCUdef5N1SLE;
	protected XNumberSLE oDCUdef5N2SLE;
	protected XFixedText oDCUdef5Fx;
	protected VO.FixedText oDCTo5Fx;
	/// <summary>
	/// Five rows, one per user-defined field. Each row holds type, include flag (0 or 1), first
	/// value, second value and GLER text. PostInit creates it, XValid1 updates it, and
	/// EditFocusChange reads the type from slot 0.
	/// </summary>
	protected __Array aPudef;

	/// <summary>
	/// Each of these properties wraps its control in a __Usual so other code can reach the control
	/// by name through late-bound calls. EnableDisableControls, for instance, sends Disable and
	/// Enable through NxSelectAllCBX and NoMailORNixieCBX.
	/// </summary>
	public virtual __Usual Client1SLE => new __Usual((object)oDCClient1SLE);

	public virtual __Usual Client2SLE => new __Usual((object)oDCClient2SLE);

	public virtual __Usual Cmte1SLE => new __Usual((object)oDCCmte1SLE);

	public virtual __Usual Cmte2SLE => new __Usual((object)oDCCmte2SLE);

	public virtual __Usual Cmte3SLE => new __Usual((object)oDCCmte3SLE);

	public virtual __Usual EntryDate1SLE => new __Usual((object)oDCEntryDate1SLE);

	public virtual __Usual EntryDate2SLE => new __Usual((object)oDCEntryDate2SLE);

	public virtual __Usual EntryDateExclCBX => new __Usual((object)oDCEntryDateExclCBX);

	public virtual __Usual FileNum1SLE => new __Usual((object)oDCFileNum1SLE);

	public virtual __Usual FileNum2SLE => new __Usual((object)oDCFileNum2SLE);

	public virtual __Usual FileNumExclCBX => new __Usual((object)oDCFileNumExclCBX);

	public virtual __Usual MemberCode1SLE => new __Usual((object)oDCMemberCode1SLE);

	public virtual __Usual MemberCode2SLE => new __Usual((object)oDCMemberCode2SLE);

	public virtual __Usual MemberCode3SLE => new __Usual((object)oDCMemberCode3SLE);

	public virtual __Usual MemberCode4SLE => new __Usual((object)oDCMemberCode4SLE);

	public virtual __Usual MemberDate1SLE => new __Usual((object)oDCMemberDate1SLE);

	public virtual __Usual MemberDate2SLE => new __Usual((object)oDCMemberDate2SLE);

	public virtual __Usual MemberDate3SLE => new __Usual((object)oDCMemberDate3SLE);

	public virtual __Usual MemberDate4SLE => new __Usual((object)oDCMemberDate4SLE);

	public virtual __Usual Nixie1SLE => new __Usual((object)oDCNixie1SLE);

	public virtual __Usual Nixie2SLE => new __Usual((object)oDCNixie2SLE);

	public virtual __Usual Nixie3SLE => new __Usual((object)oDCNixie3SLE);

	public virtual __Usual Nixie4SLE => new __Usual((object)oDCNixie4SLE);

	public virtual __Usual Nixie5SLE => new __Usual((object)oDCNixie5SLE);

	public virtual __Usual NMExcludeCBX => new __Usual((object)oDCNMExcludeCBX);

	public virtual __Usual NMSelectAllCBX => new __Usual((object)oDCNMSelectAllCBX);

	public virtual __Usual NoMail1SLE => new __Usual((object)oDCNoMail1SLE);

	public virtual __Usual NoMail2SLE => new __Usual((object)oDCNoMail2SLE);

	public virtual __Usual NoMail3SLE => new __Usual((object)oDCNoMail3SLE);

	public virtual __Usual NoMail4SLE => new __Usual((object)oDCNoMail4SLE);

	public virtual __Usual NoMail5SLE => new __Usual((object)oDCNoMail5SLE);

	public virtual __Usual NoMailORNixieCBX => new __Usual((object)oDCNoMailORNixieCBX);

	public virtual __Usual NotepadMLE => new __Usual((object)oDCNotepadMLE);

	public virtual __Usual NxExcludeCBX => new __Usual((object)oDCNxExcludeCBX);

	public virtual __Usual NxSelectAllCBX => new __Usual((object)oDCNxSelectAllCBX);

	public virtual __Usual OpWarnSLE => new __Usual((object)oDCOpWarnSLE);

	/// <summary>
	/// Returns aPudef itself, so it holds no rows until PostInit has built the table.
	/// </summary>
	public virtual __Usual Pudef => (__Usual)aPudef;

	public virtual __Usual Sele1CBX => new __Usual((object)oDCSele1CBX);

	public virtual __Usual Sele2CBX => new __Usual((object)oDCSele2CBX);

	public virtual __Usual Sele3CBX => new __Usual((object)oDCSele3CBX);

	public virtual __Usual Skip1CBX => new __Usual((object)oDCSkip1CBX);

	public virtual __Usual Skip2CBX => new __Usual((object)oDCSkip2CBX);

	public virtual __Usual Skip3CBX => new __Usual((object)oDCSkip3CBX);

	public virtual __Usual UDef1CSLE => new __Usual((object)oDCUdef1CSLE);

	public virtual __Usual Udef1D1SLE => new __Usual((object)oDCUdef1D1SLE);

	public virtual __Usual Udef1D2SLE => new __Usual((object)oDCUdef1D2SLE);

	public virtual __Usual Udef1Fx => new __Usual((object)oDCUdef1Fx);

	public virtual __Usual Udef1GLER => new __Usual((object)oDCUdef1GLER);

	public virtual __Usual Udef1N1SLE => new __Usual((object)oDCUdef1N1SLE);

	public virtual __Usual Udef1N2SLE => new __Usual((object)oDCUdef1N2SLE);

	public virtual __Usual UDef2CSLE => new __Usual((object)oDCUdef2CSLE);

	public virtual __Usual Udef2D1SLE => new __Usual((object)oDCUdef2D1SLE);

	public virtual __Usual Udef2D2SLE => new __Usual((object)oDCUdef2D2SLE);

	public virtual __Usual Udef2Fx => new __Usual((object)oDCUdef2Fx);

	public virtual __Usual Udef2GLER => new __Usual((object)oDCUdef2GLER);

	public virtual __Usual Udef2N1SLE => new __Usual((object)oDCUdef2N1SLE);

	public virtual __Usual Udef2N2SLE => new __Usual((object)oDCUdef2N2SLE);

	public virtual __Usual UDef3CSLE => new __Usual((object)oDCUdef3CSLE);

	public virtual __Usual Udef3D1SLE => new __Usual((object)oDCUdef3D1SLE);

	public virtual __Usual Udef3D2SLE => new __Usual((object)oDCUdef3D2SLE);

	public virtual __Usual Udef3Fx => new __Usual((object)oDCUdef3Fx);

	public virtual __Usual Udef3GLER => new __Usual((object)oDCUdef3GLER);

	public virtual __Usual Udef3N1SLE => new __Usual((object)oDCUdef3N1SLE);

	public virtual __Usual Udef3N2SLE => new __Usual((object)oDCUdef3N2SLE);

	public virtual __Usual UDef4CSLE => new __Usual((object)oDCUdef4CSLE);

	public virtual __Usual Udef4D1SLE => new __Usual((object)oDCUdef4D1SLE);

	public virtual __Usual Udef4D2SLE => new __Usual((object)oDCUdef4D2SLE);

	public virtual __Usual Udef4Fx => new __Usual((object)oDCUdef4Fx);

	public virtual __Usual Udef4GLER => new __Usual((object)oDCUdef4GLER);

	public virtual __Usual Udef4N1SLE => new __Usual((object)oDCUdef4N1SLE);

	public virtual __Usual Udef4N2SLE => new __Usual((object)oDCUdef4N2SLE);

	public virtual __Usual UDef5CSLE => new __Usual((object)oDCUdef5CSLE);

	public virtual __Usual Udef5D1SLE => new __Usual((object)oDCUdef5D1SLE);

	public virtual __Usual Udef5D2SLE => new __Usual((object)oDCUdef5D2SLE);

	public virtual __Usual Udef5Fx => new __Usual((object)oDCUdef5Fx);

	public virtual __Usual Udef5GLER => new __Usual((object)oDCUdef5GLER);

	public virtual __Usual Udef5N1SLE => new __Usual((object)oDCUdef5N1SLE);

	public virtual __Usual Udef5N2SLE => new __Usual((object)oDCUdef5N2SLE);

	/// <summary>
	/// Handles clicks on the tab's check boxes. The select-all boxes of the NoMail and Nixie groups
	/// blank and lock their own code fields and exclude box. The Sele and Skip boxes of each
	/// committee row are kept from both being ticked.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl;
		// The clicked control comes from the event's Control member. The branches below compare
		// its NameSym with upper-case symbols.
		oControl = __Usual.ToObject(oControlEvent) == null ? null : (VO.Control)__Usual.ToObject(Rt.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		// The base handler runs before the SkipEdit check, so it sees every click even when this
		// tab's own reactions are suppressed.
		base.ButtonClick(oControlEvent);

		if ((bool)this.SkipEdit)
		{
			return __Usual._NIL;
		}

		if ((__Symbol)oControl.NameSym == new __Symbol("NMSELECTALLCBX"))
		{
			if ((bool)oDCNMSelectAllCBX.Checked)
			{
				// Ticking select-all also unchecks and disables NixieSkipCBX, which lives on the
				// search tab and is reached through the parent window's TabSearch member.
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabSearch")), "NixieSkipCBX"), "UncheckDisable");
				oDCNoMail1SLE.BlankDisable();
				oDCNoMail2SLE.BlankDisable();
				oDCNoMail3SLE.BlankDisable();
				oDCNoMail4SLE.BlankDisable();
				oDCNoMail5SLE.BlankDisable();
				oDCNMExcludeCBX.UncheckDisable();

				// The five Nixie codes are joined into one string so a single Empty test covers
				// them all. If that string is blank and the Nixie select-all is off, the OR box is
				// unchecked and disabled; otherwise it is enabled.
				if ((bool)oDCNxSelectAllCBX.Checked || !Rt.Empty(oDCNixie1SLE.CurrentText + oDCNixie2SLE.CurrentText + oDCNixie3SLE.CurrentText + oDCNixie4SLE.CurrentText + oDCNixie5SLE.CurrentText))
				{
					oDCNoMailORNixieCBX.Enable();
				}
				else
				{
					oDCNoMailORNixieCBX.UncheckDisable();
				}
			}
			else
			{
				// Unticking restores NixieSkipCBX, the code fields and the exclude box. The OR box
				// is unchecked and disabled whatever the Nixie group holds; typing a NoMail code
				// later lets EditChange enable it again.
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabSearch")), "NixieSkipCBX"), "Enable");
				oDCNoMail1SLE.Enable();
				oDCNoMail2SLE.Enable();
				oDCNoMail3SLE.Enable();
				oDCNoMail4SLE.Enable();
				oDCNoMail5SLE.Enable();
				oDCNMExcludeCBX.Enable();
				oDCNoMailORNixieCBX.UncheckDisable();
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("NXSELECTALLCBX"))
		{
			// Mirror of the NoMail branch with the two groups swapped. NixieSkipCBX is locked or
			// released in the same way.
			if ((bool)oDCNxSelectAllCBX.Checked)
			{
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabSearch")), "NixieSkipCBX"), "UncheckDisable");
				oDCNixie1SLE.BlankDisable();
				oDCNixie2SLE.BlankDisable();
				oDCNixie3SLE.BlankDisable();
				oDCNixie4SLE.BlankDisable();
				oDCNixie5SLE.BlankDisable();
				oDCNxExcludeCBX.UncheckDisable();

				if ((bool)oDCNMSelectAllCBX.Checked || !Rt.Empty(oDCNoMail1SLE.CurrentText + oDCNoMail2SLE.CurrentText + oDCNoMail3SLE.CurrentText + oDCNoMail4SLE.CurrentText + oDCNoMail5SLE.CurrentText))
				{
					oDCNoMailORNixieCBX.Enable();
				}
				else
				{
					oDCNoMailORNixieCBX.UncheckDisable();
				}
			}
			else
			{
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabSearch")), "NixieSkipCBX"), "Enable");
				oDCNixie1SLE.Enable();
				oDCNixie2SLE.Enable();
				oDCNixie3SLE.Enable();
				oDCNixie4SLE.Enable();
				oDCNixie5SLE.Enable();
				oDCNxExcludeCBX.Enable();
				oDCNoMailORNixieCBX.UncheckDisable();
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("SELE1CBX"))
		{
			// Ticking Sele on a committee row clears that row's Skip box. Unticking changes
			// nothing, so a row can end up with neither box ticked, and XValidFields then rejects
			// the row if it has a committee.
			if ((bool)oDCSele1CBX.Checked)
			{
				oDCSkip1CBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("SELE2CBX"))
		{
			if ((bool)oDCSele2CBX.Checked)
			{
				oDCSkip2CBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("SELE3CBX"))
		{
			if ((bool)oDCSele3CBX.Checked)
			{
				oDCSkip3CBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("SKIP1CBX"))
		{
			// Reverse rule: ticking Skip clears the same row's Sele box.
			if ((bool)oDCSkip1CBX.Checked)
			{
				oDCSele1CBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("SKIP2CBX"))
		{
			if ((bool)oDCSkip2CBX.Checked)
			{
				oDCSele2CBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("SKIP3CBX"))
		{
			if ((bool)oDCSkip3CBX.Checked)
			{
				oDCSele3CBX.Checked = false;
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Reacts to typing in the member code fields and in the NoMail and Nixie code fields. The base
	/// handler runs first, and nothing here happens while lSkipEdit is set.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object oControl;
		// The control is kept as a plain object here, so every comparison below reads NameSym
		// late-bound through IVarGet.
		oControl = __Usual.ToObject(oControlEvent) == null ? null : __Usual.ToObject(Rt.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		base.EditChange(oControlEvent);

		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		if ((__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("MEMBERCODE1SLE"))
		{
			// A non-empty member code enables its date field and clears and disables Udef1CSLE.
			// All four member rows act on that same first user-defined text field, not on one of
			// their own.
			if (!Rt.Empty(oDCMemberCode1SLE.CurrentText))
			{
				oDCMemberDate1SLE.Enable();
				oDCUdef1CSLE.CurrentText = Core.Space(0u);
				oDCUdef1CSLE.Disable();
				// Instr looks up the code's first two characters in the literal list M H A. A code
				// starting with M and a blank matches, for example, while MX does not; a match
				// presets the date.
				if (Core.Instr(Core.SubStr3((string)oDCMemberCode1SLE.CurrentText, 1u, 2u), "M H A "))
				{
					// The date text is 01/01/ plus the current year minus one as four digits. A
					// current year of N therefore gives 01/01/ and N-1, which CToD parses under
					// the active date format.
					oDCMemberDate1SLE.Buffer = Rt.CToD("01/01/" + Rt.Str2((__Float)(Rt.Year(ZipCodes.Functions.XDateToday()) - 1u), 4u));
				}
			}
			else
			{
				// Parsing ten blanks with CToD yields an empty date, so clearing the code empties
				// its date before the field is locked.
				oDCMemberDate1SLE.Buffer = Rt.CToD(Core.Space(10u));
				oDCMemberDate1SLE.Disable();
				// Udef1CSLE is re-enabled only when the other three member codes are blank too.
				// With code 1 cleared but code 3 still filled, it stays disabled.
				if (Rt.Empty(oDCMemberCode2SLE.CurrentText + oDCMemberCode3SLE.CurrentText + oDCMemberCode4SLE.CurrentText))
				{
					oDCUdef1CSLE.Enable();
				}
			}
		}
		else if ((__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("MEMBERCODE2SLE"))
		{
			// Rows two to four repeat the first row's logic with their own code and date fields,
			// and test the other three codes before re-enabling Udef1CSLE.
			if (!Rt.Empty(oDCMemberCode2SLE.CurrentText))
			{
				oDCMemberDate2SLE.Enable();
				oDCUdef1CSLE.CurrentText = Core.Space(0u);
				oDCUdef1CSLE.Disable();
				if (Core.Instr(Core.SubStr3((string)oDCMemberCode2SLE.CurrentText, 1u, 2u), "M H A "))
				{
					oDCMemberDate2SLE.Buffer = Rt.CToD("01/01/" + Rt.Str2((__Float)(Rt.Year(ZipCodes.Functions.XDateToday()) - 1u), 4u));
				}
			}
			else
			{
				oDCMemberDate2SLE.Buffer = Rt.CToD(Core.Space(10u));
				oDCMemberDate2SLE.Disable();
				if (Rt.Empty(oDCMemberCode1SLE.CurrentText + oDCMemberCode3SLE.CurrentText + oDCMemberCode4SLE.CurrentText))
				{
					oDCUdef1CSLE.Enable();
				}
			}
		}
		else if ((__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("MEMBERCODE3SLE"))
		{
			if (!Rt.Empty(oDCMemberCode3SLE.CurrentText))
			{
				oDCMemberDate3SLE.Enable();
				oDCUdef1CSLE.CurrentText = Core.Space(0u);
				oDCUdef1CSLE.Disable();
				if (Core.Instr(Core.SubStr3((string)oDCMemberCode3SLE.CurrentText, 1u, 2u), "M H A "))
				{
					oDCMemberDate3SLE.Buffer = Rt.CToD("01/01/" + Rt.Str2((__Float)(Rt.Year(ZipCodes.Functions.XDateToday()) - 1u), 4u));
				}
			}
			else
			{
				oDCMemberDate3SLE.Buffer = Rt.CToD(Core.Space(10u));
				oDCMemberDate3SLE.Disable();
				if (Rt.Empty(oDCMemberCode1SLE.CurrentText + oDCMemberCode2SLE.CurrentText + oDCMemberCode4SLE.CurrentText))
				{
					oDCUdef1CSLE.Enable();
				}
			}
		}
		else if ((__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("MEMBERCODE4SLE"))
		{
			if (!Rt.Empty(oDCMemberCode4SLE.CurrentText))
			{
				oDCMemberDate4SLE.Enable();
				oDCUdef1CSLE.CurrentText = Core.Space(0u);
				oDCUdef1CSLE.Disable();
				if (Core.Instr(Core.SubStr3((string)oDCMemberCode4SLE.CurrentText, 1u, 2u), "M H A "))
				{
					oDCMemberDate4SLE.Buffer = Rt.CToD("01/01/" + Rt.Str2((__Float)(Rt.Year(ZipCodes.Functions.XDateToday()) - 1u), 4u));
				}
			}
			else
			{
				oDCMemberDate4SLE.Buffer = Rt.CToD(Core.Space(10u));
				oDCMemberDate4SLE.Disable();
				if (Rt.Empty(oDCMemberCode1SLE.CurrentText + oDCMemberCode2SLE.CurrentText + oDCMemberCode3SLE.CurrentText))
				{
					oDCUdef1CSLE.Enable();
				}
			}
		}
		else if ((__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NOMAIL1SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NOMAIL2SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NOMAIL3SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NOMAIL4SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NOMAIL5SLE"))
		{
			// All five NoMail codes are joined into one string, so the group counts as filled as
			// soon as any single code has text.
			if (!Rt.Empty(oDCNoMail1SLE.CurrentText + oDCNoMail2SLE.CurrentText + oDCNoMail3SLE.CurrentText + oDCNoMail4SLE.CurrentText + oDCNoMail5SLE.CurrentText))
			{
				oDCNMExcludeCBX.Enable();
				// The OR box is offered here only when the undeliverable group also has "select all"
				// or codes.
				if ((bool)oDCNxSelectAllCBX.Checked || !Rt.Empty(oDCNixie1SLE.CurrentText + oDCNixie2SLE.CurrentText + oDCNixie3SLE.CurrentText + oDCNixie4SLE.CurrentText + oDCNixie5SLE.CurrentText))
				{
					oDCNoMailORNixieCBX.Enable();
				}
			}
			else
			{
				// Clearing the last NoMail code unchecks and disables the exclude box. The OR box
				// is turned off only if the Nixie side has neither select-all nor codes, so a
				// remaining Nixie selection leaves it as it was.
				oDCNMExcludeCBX.UncheckDisable();
				if (!(bool)oDCNxSelectAllCBX.Checked && Rt.Empty(oDCNixie1SLE.CurrentText + oDCNixie2SLE.CurrentText + oDCNixie3SLE.CurrentText + oDCNixie4SLE.CurrentText + oDCNixie5SLE.CurrentText))
				{
					oDCNoMailORNixieCBX.UncheckDisable();
				}
			}
		}
		else if ((__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NIXIE1SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NIXIE2SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NIXIE3SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NIXIE4SLE") || (__Symbol)Rt.IVarGet(oControl, "NameSym") == new __Symbol("NIXIE5SLE"))
		{
			// Same rules as the NoMail branch, with the two groups swapped.
			if (!Rt.Empty(oDCNixie1SLE.CurrentText + oDCNixie2SLE.CurrentText + oDCNixie3SLE.CurrentText + oDCNixie4SLE.CurrentText + oDCNixie5SLE.CurrentText))
			{
				oDCNxExcludeCBX.Enable();
				if ((bool)oDCNMSelectAllCBX.Checked || !Rt.Empty(oDCNoMail1SLE.CurrentText + oDCNoMail2SLE.CurrentText + oDCNoMail3SLE.CurrentText + oDCNoMail4SLE.CurrentText + oDCNoMail5SLE.CurrentText))
				{
					oDCNoMailORNixieCBX.Enable();
				}
			}
			else
			{
				oDCNxExcludeCBX.UncheckDisable();
				if (!(bool)oDCNMSelectAllCBX.Checked && Rt.Empty(oDCNoMail1SLE.CurrentText + oDCNoMail2SLE.CurrentText + oDCNoMail3SLE.CurrentText + oDCNoMail4SLE.CurrentText + oDCNoMail5SLE.CurrentText))
				{
					oDCNoMailORNixieCBX.UncheckDisable();
				}
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Runs its checks only when a field loses focus. Afterwards it asks the parent window to run
	/// IndPacVen for any field, including fields no branch handles.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl;
		oControl = __Usual.ToObject(oEditFocusChangeEvent) == null ? null : (VO.Control)__Usual.ToObject(Rt.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);

		if (!(bool)Rt.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == new __Symbol("ENTRYDATE1SLE") || (__Symbol)oControl.NameSym == new __Symbol("ENTRYDATE2SLE"))
			{
				// With both entry dates empty, the exclude box is unchecked and disabled, so no
				// exclude flag stays set without a range. One filled date is enough to enable it.
				if (Rt.Empty(oDCEntryDate1SLE.Buffer) && Rt.Empty(oDCEntryDate2SLE.Buffer))
				{
					oDCEntryDateExclCBX.Checked = false;
					oDCEntryDateExclCBX.Disable();
				}
				else
				{
					oDCEntryDateExclCBX.Enable();
				}
			}
			else if ((__Symbol)oControl.NameSym == new __Symbol("FILENUM1SLE") || (__Symbol)oControl.NameSym == new __Symbol("FILENUM2SLE"))
			{
				// Same rule for the file number pair: the exclude box is unchecked and disabled
				// only when both numbers are empty.
				if (Rt.Empty(oDCFileNum1SLE.Buffer) && Rt.Empty(oDCFileNum2SLE.Buffer))
				{
					oDCFileNumExclCBX.Checked = false;
					oDCFileNumExclCBX.Disable();
				}
				else
				{
					oDCFileNumExclCBX.Enable();
				}
			}
			else if ((__Symbol)oControl.NameSym == new __Symbol("UDEF1GLER"))
			{
				// Row 0 of aPudef holds the type InitUdef returned for field 1. N selects the
				// numeric pair; any other type selects the date pair.
				if (__Usual.__InexactEquals(aPudef[0, 0], "N"))
				{
					// An empty GLER buffer zeroes both values and shows the second field and its
					// To label. The value R shows them but keeps the values. Any other value
					// zeroes N2 and hides it with the label, so that entry keeps a single value.
					if (Rt.Empty(oDCUdef1GLER.Buffer))
					{
						oDCUdef1N1SLE.Buffer = 0;
						oDCUdef1N2SLE.Buffer = 0;
						oDCTo1Fx.Show();
						oDCUdef1N2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef1GLER.Buffer, "R"))
					{
						oDCTo1Fx.Show();
						oDCUdef1N2SLE.Show();
					}
					else
					{
						oDCUdef1N2SLE.Buffer = 0;
						oDCTo1Fx.Hide();
						oDCUdef1N2SLE.Hide();
					}
				}
				else
				{
					// Date variant of the same three cases. Blanking means parsing ten spaces into
					// an empty date, and only D2 is cleared and hidden in the last case.
					if (Rt.Empty(oDCUdef1GLER.Buffer))
					{
						oDCUdef1D1SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCUdef1D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo1Fx.Show();
						oDCUdef1D2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef1GLER.Buffer, "R"))
					{
						oDCTo1Fx.Show();
						oDCUdef1D2SLE.Show();
					}
					else
					{
						oDCUdef1D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo1Fx.Hide();
						oDCUdef1D2SLE.Hide();
					}
				}
			}
			else if ((__Symbol)oControl.NameSym == new __Symbol("UDEF2GLER"))
			{
				// Fields two to five follow the same pattern, each reading its own row of aPudef
				// and touching only its own controls.
				if (__Usual.__InexactEquals(aPudef[1, 0], "N"))
				{
					if (Rt.Empty(oDCUdef2GLER.Buffer))
					{
						oDCUdef2N1SLE.Buffer = 0;
						oDCUdef2N2SLE.Buffer = 0;
						oDCTo2Fx.Show();
						oDCUdef2N2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef2GLER.Buffer, "R"))
					{
						oDCTo2Fx.Show();
						oDCUdef2N2SLE.Show();
					}
					else
					{
						oDCUdef2N2SLE.Buffer = 0;
						oDCTo2Fx.Hide();
						oDCUdef2N2SLE.Hide();
					}
				}
				else
				{
					if (Rt.Empty(oDCUdef2GLER.Buffer))
					{
						oDCUdef2D1SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCUdef2D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo2Fx.Show();
						oDCUdef2D2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef2GLER.Buffer, "R"))
					{
						oDCTo2Fx.Show();
						oDCUdef2D2SLE.Show();
					}
					else
					{
						oDCUdef2D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo2Fx.Hide();
						oDCUdef2D2SLE.Hide();
					}
				}
			}
			else if ((__Symbol)oControl.NameSym == new __Symbol("UDEF3GLER"))
			{
				if (__Usual.__InexactEquals(aPudef[2, 0], "N"))
				{
					if (Rt.Empty(oDCUdef3GLER.Buffer))
					{
						oDCUdef3N1SLE.Buffer = 0;
						oDCUdef3N2SLE.Buffer = 0;
						oDCTo3Fx.Show();
						oDCUdef3N2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef3GLER.Buffer, "R"))
					{
						oDCTo3Fx.Show();
						oDCUdef3N2SLE.Show();
					}
					else
					{
						oDCUdef3N2SLE.Buffer = 0;
						oDCTo3Fx.Hide();
						oDCUdef3N2SLE.Hide();
					}
				}
				else
				{
					if (Rt.Empty(oDCUdef3GLER.Buffer))
					{
						oDCUdef3D1SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCUdef3D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo3Fx.Show();
						oDCUdef3D2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef3GLER.Buffer, "R"))
					{
						oDCTo3Fx.Show();
						oDCUdef3D2SLE.Show();
					}
					else
					{
						oDCUdef3D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo3Fx.Hide();
						oDCUdef3D2SLE.Hide();
					}
				}
			}
			else if ((__Symbol)oControl.NameSym == new __Symbol("UDEF4GLER"))
			{
				if (__Usual.__InexactEquals(aPudef[3, 0], "N"))
				{
					if (Rt.Empty(oDCUdef4GLER.Buffer))
					{
						oDCUdef4N1SLE.Buffer = 0;
						oDCUdef4N2SLE.Buffer = 0;
						oDCTo4Fx.Show();
						oDCUdef4N2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef4GLER.Buffer, "R"))
					{
						oDCTo4Fx.Show();
						oDCUdef4N2SLE.Show();
					}
					else
					{
						oDCUdef4N2SLE.Buffer = 0;
						oDCTo4Fx.Hide();
						oDCUdef4N2SLE.Hide();
					}
				}
				else
				{
					if (Rt.Empty(oDCUdef4GLER.Buffer))
					{
						oDCUdef4D1SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCUdef4D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo4Fx.Show();
						oDCUdef4D2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef4GLER.Buffer, "R"))
					{
						oDCTo4Fx.Show();
						oDCUdef4D2SLE.Show();
					}
					else
					{
						oDCUdef4D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo4Fx.Hide();
						oDCUdef4D2SLE.Hide();
					}
				}
			}
			else if ((__Symbol)oControl.NameSym == new __Symbol("UDEF5GLER"))
			{
				if (__Usual.__InexactEquals(aPudef[4, 0], "N"))
				{
					if (Rt.Empty(oDCUdef5GLER.Buffer))
					{
						oDCUdef5N1SLE.Buffer = 0;
						oDCUdef5N2SLE.Buffer = 0;
						oDCTo5Fx.Show();
						oDCUdef5N2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef5GLER.Buffer, "R"))
					{
						oDCTo5Fx.Show();
						oDCUdef5N2SLE.Show();
					}
					else
					{
						oDCUdef5N2SLE.Buffer = 0;
						oDCTo5Fx.Hide();
						oDCUdef5N2SLE.Hide();
					}
				}
				else
				{
					if (Rt.Empty(oDCUdef5GLER.Buffer))
					{
						oDCUdef5D1SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCUdef5D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo5Fx.Show();
						oDCUdef5D2SLE.Show();
					}
					else if (__Usual.__InexactEquals(oDCUdef5GLER.Buffer, "R"))
					{
						oDCTo5Fx.Show();
						oDCUdef5D2SLE.Show();
					}
					else
					{
						oDCUdef5D2SLE.Buffer = Rt.CToD(Core.Space(10u));
						oDCTo5Fx.Hide();
						oDCUdef5D2SLE.Hide();
					}
				}
			}
			else if ((__Symbol)oControl.NameSym == new __Symbol("NOTEPADMLE"))
			{
				// Leaving a non-empty notepad ticks NotepadCBX on the output tab. Clearing the
				// notepad does not untick it.
				if (!Rt.Empty(oDCNotepadMLE.Buffer))
				{
					Rt.IVarPut(__Usual.ToObject(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabOutput")), "NotepadCBX")), "Checked", true);
				}
			}

			// Runs after every lost-focus branch, whichever field lost focus.
			Rt.Send(new __Usual((object)oParentWD), "IndPacVen");
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Turns the tab's input controls off when nParact compares equal to 0, and on otherwise.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParact = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

		if (__Usual.__InexactEquals(nParact, 0))
		{
			oDCNixie1SLE.Disable();
			oDCNixie2SLE.Disable();
			oDCNixie3SLE.Disable();
			oDCNixie4SLE.Disable();
			oDCNixie5SLE.Disable();
			oDCNxExcludeCBX.Disable();
			Rt.Send(NxSelectAllCBX, "Disable");

			oDCNoMail1SLE.Disable();
			oDCNoMail2SLE.Disable();
			oDCNoMail3SLE.Disable();
			oDCNoMail4SLE.Disable();
			oDCNoMail5SLE.Disable();
			oDCNMExcludeCBX.Disable();
			oDCNMSelectAllCBX.Disable();
			oDCNoMailORNixieCBX.Disable();

			// Committee fields and their Sele and Skip boxes are touched only when GLOlMULTIBRN is
			// true. They are reached through the parent window's TabMain3 member rather than
			// through this object's fields.
			if (ZipCodes.Functions.GLOlMULTIBRN)
			{
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Cmte1SLE"), "Disable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Cmte2SLE"), "Disable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Cmte3SLE"), "Disable");

				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Sele1CBX"), "Disable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Sele2CBX"), "Disable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Sele3CBX"), "Disable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Skip1CBX"), "Disable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Skip2CBX"), "Disable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Skip3CBX"), "Disable");
			}

			oDCClient1SLE.Disable();
			oDCClient2SLE.Disable();
			oDCEntryDate1SLE.Disable();
			oDCEntryDate2SLE.Disable();
			oDCEntryDateExclCBX.Disable();
			oDCFileNum1SLE.Disable();
			oDCFileNum2SLE.Disable();
			oDCFileNumExclCBX.Disable();
			oDCNotepadMLE.Disable();
			oDCOpWarnSLE.Disable();
			oDCMemberCode1SLE.Disable();
			oDCMemberCode2SLE.Disable();
			oDCMemberCode3SLE.Disable();
			oDCMemberCode4SLE.Disable();
		}
		else
		{
			// Enabling switches every control on without applying the select-all and exclude rules
			// that ButtonClick and EditChange keep. Those rules apply again on the next click or
			// edit.
			oDCNixie1SLE.Enable();
			oDCNixie2SLE.Enable();
			oDCNixie3SLE.Enable();
			oDCNixie4SLE.Enable();
			oDCNixie5SLE.Enable();
			oDCNxExcludeCBX.Enable();
			oDCNxSelectAllCBX.Enable();

			oDCNoMail1SLE.Enable();
			oDCNoMail2SLE.Enable();
			oDCNoMail3SLE.Enable();
			oDCNoMail4SLE.Enable();
			oDCNoMail5SLE.Enable();
			oDCNMExcludeCBX.Enable();
			oDCNMSelectAllCBX.Enable();
			Rt.Send(NoMailORNixieCBX, "Enable");

			if (ZipCodes.Functions.GLOlMULTIBRN)
			{
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Cmte1SLE"), "Enable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Cmte2SLE"), "Enable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Cmte3SLE"), "Enable");
				// Sele boxes come back only when AllCmteCBX on the first main tab reads unchecked.
				// Skip boxes are enabled either way.
				if (__Usual.__InexactEquals(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain1")), "AllCmteCBX")), "Checked"), false))
				{
					Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Sele1CBX"), "Enable");
					Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Sele2CBX"), "Enable");
					Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Sele3CBX"), "Enable");
				}
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Skip1CBX"), "Enable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Skip2CBX"), "Enable");
				Rt.Send(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabMain3")), "Skip3CBX"), "Enable");
			}

			oDCClient1SLE.Enable();
			oDCClient2SLE.Enable();
			oDCEntryDate1SLE.Enable();
			oDCEntryDate2SLE.Enable();
			oDCEntryDateExclCBX.Enable();
			oDCFileNum1SLE.Enable();
			oDCFileNum2SLE.Enable();
			oDCFileNumExclCBX.Enable();
			oDCNotepadMLE.Enable();
			oDCOpWarnSLE.Enable();
			oDCMemberCode1SLE.Enable();
			oDCMemberCode2SLE.Enable();
			oDCMemberCode3SLE.Enable();
			oDCMemberCode4SLE.Enable();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Sets up the controls of one user-defined field from row nElement-1 of GLOaPUDEF, where
	/// nElement counts from 1 and columns 0, 2, 3 and 4 hold label, type, length and decimals. It
	/// returns the type, which PostInit stores in aPudef.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nElement", "oFxLabel", "oCharSLE", "oGLERSLE", "oDate1SLE", "oDate2SLE", "oNum1SLE", "oNum2SLE", "oToFx" })]
	public virtual __Usual InitUdef(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual nElement = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual oFxLabel = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual oCharSLE = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual oGLERSLE = nArgs >= 4 ? args[3] : __Usual._NIL;
		__Usual oDate1SLE = nArgs >= 5 ? args[4] : __Usual._NIL;
		__Usual oDate2SLE = nArgs >= 6 ? args[5] : __Usual._NIL;
		__Usual oNum1SLE = nArgs >= 7 ? args[6] : __Usual._NIL;
		__Usual oNum2SLE = nArgs >= 8 ? args[7] : __Usual._NIL;
		__Usual oToFx = nArgs >= 9 ? args[8] : __Usual._NIL;
		string cType = "";
		byte nMember, nDecimal;
		string cPicture = "";
		// A blank label, or one reading USER-DEFINED in any letter case, hides all eight controls
		// and returns a single space. Empty treats that space as blank, so XValid1 skips the row.
		if (Rt.Empty(ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]) || Rt.__StringEquals(Core.Upper((string)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]), "USER-DEFINED"))
		{
			Rt.Send(oFxLabel, "Hide");
			Rt.Send(oCharSLE, "Hide");
			Rt.Send(oDate1SLE, "Hide");
			Rt.Send(oDate2SLE, "Hide");
			Rt.Send(oNum1SLE, "Hide");
			Rt.Send(oNum2SLE, "Hide");
			Rt.Send(oGLERSLE, "Hide");
			Rt.Send(oToFx, "Hide");
			cType = Core.Space(1u);
		}
		else
		{
			Rt.IVarPut(__Usual.ToObject(oFxLabel), "Buffer", ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]);		// Label for the user-defined field
			cType = (string)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 2];		// field type
			nMember = (byte)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 3];		// length
			nDecimal = (byte)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 4];		// decimals

			Rt.Send(oFxLabel, "Show");

			// The GLER control gets the parent's FxHelp for every defined type, though it is only
			// shown for D and N.
			Rt.IVarPut(__Usual.ToObject(oGLERSLE), "ParentFx", Rt.IVarGet(oParentWD, "FxHelp"));

			if (Rt.__StringEquals(cType, "C"))
			{
				// A C field moves its text box onto the GLER control's position and shows only
				// that box. Its status message copies the tool tip built on the previous line.
				Rt.IVarPut(__Usual.ToObject(oCharSLE), "Origin", Rt.IVarGet(__Usual.ToObject(oGLERSLE), "Origin"));
				Rt.IVarPut(__Usual.ToObject(oCharSLE), "ParentFx", Rt.IVarGet(oParentWD, "FxHelp"));
				Rt.IVarPut(__Usual.ToObject(oCharSLE), "ToolTipText", "Enter the " + Core.RTrim((string)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]) + ".  Separate multiple codes with commas.");
				Rt.IVarPut(__Usual.ToObject(oCharSLE), "ParentMs", Rt.IVarGet(__Usual.ToObject(oCharSLE), "ToolTipText"));
				Rt.Send(oCharSLE, "Show");
				Rt.Send(oGLERSLE, "Hide");
				Rt.Send(oToFx, "Hide");
				Rt.Send(oDate1SLE, "Hide");
				Rt.Send(oDate2SLE, "Hide");
				Rt.Send(oNum1SLE, "Hide");
				Rt.Send(oNum2SLE, "Hide");
			}
			else if (Rt.__StringEquals(cType, "D"))
			{
				Rt.Send(oGLERSLE, "Show");
				Rt.IVarPut(__Usual.ToObject(oDate1SLE), "ParentFx", Rt.IVarGet(oParentWD, "FxHelp"));
				// Date fields keep their own positions and get a fixed 80 by 20 size. The To label
				// is neither shown nor hidden on this path, so it keeps whatever visibility it had
				// until EditFocusChange acts.
				Rt.IVarPut(__Usual.ToObject(oDate1SLE), "Size", new __Usual((object)new VO.Dimension(80, 20)));
				Rt.IVarPut(__Usual.ToObject(oDate1SLE), "ToolTipText", "Enter the " + Core.RTrim((string)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]) + ".  Hit <F3> for a calendar.");
				Rt.Send(oDate1SLE, "Show");
				Rt.IVarPut(__Usual.ToObject(oDate2SLE), "ParentFx", Rt.IVarGet(oParentWD, "FxHelp"));
				Rt.IVarPut(__Usual.ToObject(oDate2SLE), "Size", new __Usual((object)new VO.Dimension(80, 20)));
				Rt.IVarPut(__Usual.ToObject(oDate2SLE), "ToolTipText", "Enter the " + Core.RTrim((string)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]) + ".  Hit <F3> for a calendar.");
				Rt.Send(oDate2SLE, "Show");
				Rt.Send(oCharSLE, "Hide");
				Rt.Send(oNum1SLE, "Hide");
				Rt.Send(oNum2SLE, "Hide");
			}
			else if (Rt.__StringEquals(cType, "N"))
			{
				// The picture has one 9 per digit plus a decimal part. Length 5 with 2 decimals
				// gives 99999.99; with 0 decimals it is just 99999.
				cPicture = Core.Replicate("9", (uint)nMember);
				if (nDecimal > 0)
				{
					cPicture = cPicture + "." + Core.Replicate("9", (uint)nDecimal);
				}
				Rt.Send(oGLERSLE, "Show");
				Rt.IVarPut(__Usual.ToObject(oNum1SLE), "Picture", cPicture);
				Rt.IVarPut(__Usual.ToObject(oNum1SLE), "ParentFx", Rt.IVarGet(oParentWD, "FxHelp"));
				// Width grows with the length: (length + 1) * 8, so length 5 gives 48 by 20.
				Rt.IVarPut(__Usual.ToObject(oNum1SLE), "Size", new __Usual((object)new VO.Dimension((nMember + 1) * 8, 20)));
				Rt.IVarPut(__Usual.ToObject(oNum1SLE), "ToolTipText", "Enter the " + Core.RTrim((string)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]) + ".");
				// Number fields move onto the positions of the two date fields, which are hidden a
				// few lines below.
				Rt.IVarPut(__Usual.ToObject(oNum1SLE), "Origin", Rt.IVarGet(__Usual.ToObject(oDate1SLE), "Origin"));
				Rt.Send(oNum1SLE, "Show");
				Rt.IVarPut(__Usual.ToObject(oNum2SLE), "Picture", cPicture);
				Rt.IVarPut(__Usual.ToObject(oNum2SLE), "ParentFx", Rt.IVarGet(oParentWD, "FxHelp"));
				Rt.IVarPut(__Usual.ToObject(oNum2SLE), "Size", new __Usual((object)new VO.Dimension((nMember + 1) * 8, 20)));
				Rt.IVarPut(__Usual.ToObject(oNum2SLE), "ToolTipText", "Enter the " + Core.RTrim((string)ZipCodes.Functions.GLOaPUDEF[(int)nElement - 1, 0]) + ".");
				Rt.IVarPut(__Usual.ToObject(oNum2SLE), "Origin", Rt.IVarGet(__Usual.ToObject(oDate2SLE), "Origin"));
				Rt.Send(oNum2SLE, "Show");
				Rt.Send(oCharSLE, "Hide");
				Rt.Send(oDate1SLE, "Hide");
				Rt.Send(oDate2SLE, "Hide");
			}
			else
			{
				// An unknown type hides everything, as a blank label does, but the type letter is
				// still returned and stored in aPudef.
				Rt.Send(oFxLabel, "Hide");
				Rt.Send(oCharSLE, "Hide");
				Rt.Send(oDate1SLE, "Hide");
				Rt.Send(oDate2SLE, "Hide");
				Rt.Send(oNum1SLE, "Hide");
				Rt.Send(oNum2SLE, "Hide");
				Rt.Send(oGLERSLE, "Hide");
				Rt.Send(oToFx, "Hide");
			}
		}

		return cType;
	}

	/// <summary>
	/// Finishes setup after the base PostInit. It links code fields to their description controls,
	/// gives the fields the parent window's FxHelp control, builds aPudef and hides the member
	/// group for some committee types. aPudef must exist before EditFocusChange or XValid1 index
	/// into it.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual oWindow = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual oServer = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual uExtra = nArgs >= 4 ? args[3] : __Usual._NIL;
		base.PostInit(oWindow, iCtlID, oServer, uExtra);

		// Each Nixie and NoMail code field is linked to the description control declared beside
		// it.
		oDCNixie1SLE.DescControl = new __Usual((object)oDCNixie1DSLE);
		oDCNixie2SLE.DescControl = new __Usual((object)oDCNixie2DSLE);
		oDCNixie3SLE.DescControl = new __Usual((object)oDCNixie3DSLE);
		oDCNixie4SLE.DescControl = new __Usual((object)oDCNixie4DSLE);
		oDCNixie5SLE.DescControl = new __Usual((object)oDCNixie5DSLE);

		oDCNixie1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie3SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie4SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie5SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie1DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie2DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie3DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie4DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNixie5DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");

		oDCNxExcludeCBX.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		// Both exclude boxes start disabled. EditChange enables them once a code is typed in their
		// group.
		oDCNxExcludeCBX.Disable();

		oDCNoMail1SLE.DescControl = new __Usual((object)oDCNoMail1DSLE);
		oDCNoMail2SLE.DescControl = new __Usual((object)oDCNoMail2DSLE);
		oDCNoMail3SLE.DescControl = new __Usual((object)oDCNoMail3DSLE);
		oDCNoMail4SLE.DescControl = new __Usual((object)oDCNoMail4DSLE);
		oDCNoMail5SLE.DescControl = new __Usual((object)oDCNoMail5DSLE);

		oDCNoMail1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail3SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail4SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail5SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail1DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail2DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail3DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail4DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNoMail5DSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");

		oDCNMExcludeCBX.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNMExcludeCBX.Disable();

		oDCClient1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCClient2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		// ParentMs takes the tool tip text, so the status message matches the tip.
		oDCClient1SLE.ParentMs = oDCClient1SLE.ToolTipText;
		oDCClient2SLE.ParentMs = oDCClient2SLE.ToolTipText;
		oDCEntryDate1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCEntryDate2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCFileNum1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCFileNum2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCNotepadMLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCOpWarnSLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCCmte1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCCmte2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCCmte3SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCCmte1SLE.ParentMs = oDCCmte1SLE.ToolTipText;
		oDCCmte2SLE.ParentMs = oDCCmte2SLE.ToolTipText;
		oDCCmte3SLE.ParentMs = oDCCmte3SLE.ToolTipText;
		oDCMemberCode1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCMemberDate1SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCMemberCode2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCMemberDate2SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCMemberCode3SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCMemberDate3SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCMemberCode4SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");
		oDCMemberDate4SLE.ParentFx = Rt.IVarGet(oParentWD, "FxHelp");

		// Initialize array of user-defined information:
		// field type, flag to include field, first value, second value, GLER code
		this.aPudef = Rt.ArrayNew(5);

		// Each row starts as type, flag 0 and three empty strings, and XValid1 fills in the flag
		// and values later. InitUdef also lays out the controls, so these five calls set each
		// field's initial visibility.
		aPudef[0] = (__Usual)new __Array(new __Usual[] {
			this.InitUdef(1, new __Usual((object)oDCUdef1Fx), new __Usual((object)oDCUdef1CSLE), new __Usual((object)oDCUdef1GLER), new __Usual((object)oDCUdef1D1SLE), new __Usual((object)oDCUdef1D2SLE), new __Usual((object)oDCUdef1N1SLE), new __Usual((object)oDCUdef1N2SLE), new __Usual((object)oDCTo1Fx)),
			0,
			"",
			"",
			"" });
		aPudef[1] = (__Usual)new __Array(new __Usual[] {
			this.InitUdef(2, new __Usual((object)oDCUdef2Fx), new __Usual((object)oDCUdef2CSLE), new __Usual((object)oDCUdef2GLER), new __Usual((object)oDCUdef2D1SLE), new __Usual((object)oDCUdef2D2SLE), new __Usual((object)oDCUdef2N1SLE), new __Usual((object)oDCUdef2N2SLE), new __Usual((object)oDCTo2Fx)),
			0,
			"",
			"",
			"" });
		aPudef[2] = (__Usual)new __Array(new __Usual[] {
			this.InitUdef(3, new __Usual((object)oDCUdef3Fx), new __Usual((object)oDCUdef3CSLE), new __Usual((object)oDCUdef3GLER), new __Usual((object)oDCUdef3D1SLE), new __Usual((object)oDCUdef3D2SLE), new __Usual((object)oDCUdef3N1SLE), new __Usual((object)oDCUdef3N2SLE), new __Usual((object)oDCTo3Fx)),
			0,
			"",
			"",
			"" });
		aPudef[3] = (__Usual)new __Array(new __Usual[] {
			this.InitUdef(4, new __Usual((object)oDCUdef4Fx), new __Usual((object)oDCUdef4CSLE), new __Usual((object)oDCUdef4GLER), new __Usual((object)oDCUdef4D1SLE), new __Usual((object)oDCUdef4D2SLE), new __Usual((object)oDCUdef4N1SLE), new __Usual((object)oDCUdef4N2SLE), new __Usual((object)oDCTo4Fx)),
			0,
			"",
			"",
			"" });
		aPudef[4] = (__Usual)new __Array(new __Usual[] {
			this.InitUdef(5, new __Usual((object)oDCUdef5Fx), new __Usual((object)oDCUdef5CSLE), new __Usual((object)oDCUdef5GLER), new __Usual((object)oDCUdef5D1SLE), new __Usual((object)oDCUdef5D2SLE), new __Usual((object)oDCUdef5N1SLE), new __Usual((object)oDCUdef5N2SLE), new __Usual((object)oDCTo5Fx)),
			0,
			"",
			"",
			"" });
		// Instr tests whether GLOcCMTETYPE occurs within NFOYS. On a match, all four member code
		// and date pairs and their group box are hidden.
		if (Core.Instr(ZipCodes.Functions.GLOcCMTETYPE, "NFOYS"))
		{
			oDCMemberCode1SLE.Hide();
			oDCMemberDate1SLE.Hide();
			oDCMemberCode2SLE.Hide();
			oDCMemberDate2SLE.Hide();
			oDCMemberCode3SLE.Hide();
			oDCMemberDate3SLE.Hide();
			oDCMemberCode4SLE.Hide();
			oDCMemberDate4SLE.Hide();
			oDCMemberGB.Hide();
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Copies the user-defined entries into aPudef, one row per field. A row is written only when
	/// its type is set and its entry is filled. Otherwise the row keeps its earlier contents,
	/// including the include flag.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValid1(params __Usual[] args)
	{
		if (!Rt.Empty(aPudef[0, 0]))
		{
			// C rows store the trimmed text in slot 2 and leave slots 3 and 4 as they were.
			if (__Usual.__InexactEquals(aPudef[0, 0], "C"))
			{
				if (!Rt.Empty(oDCUdef1CSLE.Buffer))
				{
					aPudef[0, 1] = 1;
					aPudef[0, 2] = Core.AllTrim((string)oDCUdef1CSLE.Buffer);
				}
			}
			else if (Core.Instr((string)aPudef[0, 0], "ND"))
			{
				// Instr treats the type as a substring of ND, so both N and D qualify. For these
				// rows the GLER entry decides inclusion: with type N, GLER filled and values 10
				// and 20, the row becomes N, 1, 10, 20 and the GLER text.
				if (!Rt.Empty(oDCUdef1GLER.Buffer))
				{
					aPudef[0, 1] = 1;
					// The row's type picks numeric or date controls, so slots 2 and 3 hold numbers
					// for N and dates for D.
					aPudef[0, 2] = __Usual.__InexactEquals(aPudef[0, 0], "N") ? oDCUdef1N1SLE.Buffer : oDCUdef1D1SLE.Buffer;
					aPudef[0, 3] = __Usual.__InexactEquals(aPudef[0, 0], "N") ? oDCUdef1N2SLE.Buffer : oDCUdef1D2SLE.Buffer;
					aPudef[0, 4] = oDCUdef1GLER.Buffer;
				}
			}
		}

		// Rows two to five repeat the pattern with their own controls and rows.
		if (!Rt.Empty(aPudef[1, 0]))
		{
			if (__Usual.__InexactEquals(aPudef[1, 0], "C"))
			{
				if (!Rt.Empty(oDCUdef2CSLE.Buffer))
				{
					aPudef[1, 1] = 1;
					aPudef[1, 2] = Core.AllTrim((string)oDCUdef2CSLE.Buffer);
				}
			}
			else if (Core.Instr((string)aPudef[1, 0], "ND"))
			{
				if (!Rt.Empty(oDCUdef2GLER.Buffer))
				{
					aPudef[1, 1] = 1;
					aPudef[1, 2] = __Usual.__InexactEquals(aPudef[1, 0], "N") ? oDCUdef2N1SLE.Buffer : oDCUdef2D1SLE.Buffer;
					aPudef[1, 3] = __Usual.__InexactEquals(aPudef[1, 0], "N") ? oDCUdef2N2SLE.Buffer : oDCUdef2D2SLE.Buffer;
					aPudef[1, 4] = oDCUdef2GLER.Buffer;
				}
			}
		}

		if (!Rt.Empty(aPudef[2, 0]))
		{
			if (__Usual.__InexactEquals(aPudef[2, 0], "C"))
			{
				if (!Rt.Empty(oDCUdef3CSLE.Buffer))
				{
					aPudef[2, 1] = 1;
					aPudef[2, 2] = Core.AllTrim((string)oDCUdef3CSLE.Buffer);
				}
			}
			else if (Core.Instr((string)aPudef[2, 0], "ND"))
			{
				if (!Rt.Empty(oDCUdef3GLER.Buffer))
				{
					aPudef[2, 1] = 1;
					aPudef[2, 2] = __Usual.__InexactEquals(aPudef[2, 0], "N") ? oDCUdef3N1SLE.Buffer : oDCUdef3D1SLE.Buffer;
					aPudef[2, 3] = __Usual.__InexactEquals(aPudef[2, 0], "N") ? oDCUdef3N2SLE.Buffer : oDCUdef3D2SLE.Buffer;
					aPudef[2, 4] = oDCUdef3GLER.Buffer;
				}
			}
		}

		if (!Rt.Empty(aPudef[3, 0]))
		{
			if (__Usual.__InexactEquals(aPudef[3, 0], "C"))
			{
				if (!Rt.Empty(oDCUdef4CSLE.Buffer))
				{
					aPudef[3, 1] = 1;
					aPudef[3, 2] = Core.AllTrim((string)oDCUdef4CSLE.Buffer);
				}
			}
			else if (Core.Instr((string)aPudef[3, 0], "ND"))
			{
				if (!Rt.Empty(oDCUdef4GLER.Buffer))
				{
					aPudef[3, 1] = 1;
					aPudef[3, 2] = __Usual.__InexactEquals(aPudef[3, 0], "N") ? oDCUdef4N1SLE.Buffer : oDCUdef4D1SLE.Buffer;
					aPudef[3, 3] = __Usual.__InexactEquals(aPudef[3, 0], "N") ? oDCUdef4N2SLE.Buffer : oDCUdef4D2SLE.Buffer;
					aPudef[3, 4] = oDCUdef4GLER.Buffer;
				}
			}
		}

		if (!Rt.Empty(aPudef[4, 0]))
		{
			if (__Usual.__InexactEquals(aPudef[4, 0], "C"))
			{
				if (!Rt.Empty(oDCUdef5CSLE.Buffer))
				{
					aPudef[4, 1] = 1;
					aPudef[4, 2] = Core.AllTrim((string)oDCUdef5CSLE.Buffer);
				}
			}
			else if (Core.Instr((string)aPudef[4, 0], "ND"))
			{
				if (!Rt.Empty(oDCUdef5GLER.Buffer))
				{
					aPudef[4, 1] = 1;
					aPudef[4, 2] = __Usual.__InexactEquals(aPudef[4, 0], "N") ? oDCUdef5N1SLE.Buffer : oDCUdef5D1SLE.Buffer;
					aPudef[4, 3] = __Usual.__InexactEquals(aPudef[4, 0], "N") ? oDCUdef5N2SLE.Buffer : oDCUdef5D2SLE.Buffer;
					aPudef[4, 4] = oDCUdef5GLER.Buffer;
				}
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Checks the tab before a search and sets the parent window's sMaster to 1 when any criterion
	/// on this tab is filled. It returns false only for a committee row that has text but neither
	/// Sele nor Skip ticked, and it never sets sMaster back to 0.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		string cMsg = "";

		if (!Rt.Empty(oDCCmte1SLE.CurrentText + oDCCmte2SLE.CurrentText + oDCCmte3SLE.CurrentText))
		{
			cMsg = "A committee has been specified, but the system needs to know whether to include or skip.";
			// Rows are checked in order, and the first incomplete row gets the message and the
			// focus. The early return then skips every sMaster test below.
			if (!Rt.Empty(oDCCmte1SLE.CurrentText)
				&& !(bool)oDCSele1CBX.Checked
				&& !(bool)oDCSkip1CBX.Checked)
			{
				ZipCodes.Functions.MsgBox(cMsg, "Incomplete info");
				oDCCmte1SLE.SetFocus();
				return false;
			}
			else if (!Rt.Empty(oDCCmte2SLE.CurrentText)
				&& !(bool)oDCSele2CBX.Checked
				&& !(bool)oDCSkip2CBX.Checked)
			{
				ZipCodes.Functions.MsgBox(cMsg, "Incomplete info");
				oDCCmte2SLE.SetFocus();
				return false;
			}
			else if (!Rt.Empty(oDCCmte3SLE.CurrentText)
				&& !(bool)oDCSele3CBX.Checked
				&& !(bool)oDCSkip3CBX.Checked)
			{
				ZipCodes.Functions.MsgBox(cMsg, "Incomplete info");
				oDCCmte3SLE.SetFocus();
				return false;
			}
			else
			{
				// sMaster is set here only after every filled committee row has a Sele or Skip
				// choice.
				Rt.IVarPut(oParentWD, "sMaster", 1);
			}
		}

		// The four buffers are joined so one Empty test covers them all.
		if (!Rt.Empty(oDCClient1SLE.Buffer + oDCClient2SLE.Buffer + oDCNotepadMLE.Buffer + oDCOpWarnSLE.Buffer))
		{
			Rt.IVarPut(oParentWD, "sMaster", 1);
		}

		if (!Rt.Empty(oDCNixie1SLE.Buffer + oDCNixie2SLE.Buffer + oDCNixie3SLE.Buffer + oDCNixie4SLE.Buffer + oDCNixie5SLE.Buffer)
			|| (bool)oDCNxSelectAllCBX.Checked)
		{
			Rt.IVarPut(oParentWD, "sMaster", 1);
			// Any NoMail or Nixie selection, codes or select-all, also unchecks NixieSkipCBX on
			// the search tab.
			Rt.IVarPut(__Usual.ToObject(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabSearch")), "NixieSkipCBX")), "Checked", false);
		}
		if (!Rt.Empty(oDCNoMail1SLE.Buffer + oDCNoMail2SLE.Buffer + oDCNoMail3SLE.Buffer + oDCNoMail4SLE.Buffer + oDCNoMail5SLE.Buffer)
			|| (bool)oDCNMSelectAllCBX.Checked)
		{
			Rt.IVarPut(oParentWD, "sMaster", 1);
			Rt.IVarPut(__Usual.ToObject(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "TabSearch")), "NixieSkipCBX")), "Checked", false);
		}

		if (!Rt.Empty(oDCEntryDate1SLE.Buffer) || !Rt.Empty(oDCEntryDate2SLE.Buffer))
		{
			Rt.IVarPut(oParentWD, "sMaster", 1);
		}
		if (!Rt.Empty(oDCFileNum1SLE.Buffer) || !Rt.Empty(oDCFileNum2SLE.Buffer))
		{
			Rt.IVarPut(oParentWD, "sMaster", 1);
		}
		// True when any of the four member codes has text. The grouping differs from the other
		// tests but checks the same four buffers.
		if (!(Rt.Empty(oDCMemberCode1SLE.Buffer) && Rt.Empty(oDCMemberCode2SLE.Buffer)
			&& Rt.Empty(oDCMemberCode3SLE.Buffer)) || !Rt.Empty(oDCMemberCode4SLE.Buffer))
		{
			Rt.IVarPut(oParentWD, "sMaster", 1);
		}
		// Stops at the first user-defined row whose include flag XValid1 set to 1, since one such
		// row is enough.
		for (byte nFor = 1; nFor <= 5; nFor++)
		{
			if (__Usual.__InexactEquals(aPudef[nFor - 1, 1], 1))
			{
				Rt.IVarPut(oParentWD, "sMaster", 1);
				break;
			}
		}

		return true;
	}

	/// <summary>
	/// Loads the tab from a saved parameter string, the reverse of SaveParams. Lines whose tag is
	/// not listed below are ignored, and controls with no matching line keep their current
	/// contents.
	/// </summary>
	public virtual __Usual FillParams(string cFieldStr)
	{
		__Array aTmpArr;
		__Array aValArr;
		uint nEntries = 0, nFor;
		string cTag = "";
		string cValue = "";

		// Split the parameter string into its lines
		aTmpArr = (__Array)this.XSearchLn2Arr(cFieldStr);

		// Each line holds a tag in characters 2-5 and its value from character 7 to the end.
		// Since a tag/value pair can contain multiple values, the
		// length of the string is not a valid way to determine number of tag/value combinations.

		nEntries = Rt.ALen(aTmpArr);
		// A line with CMTE in the tag positions and A,B,C from the value position fills the three
		// committee fields with A, B and C.
		for (nFor = 1; nFor <= nEntries; nFor++)
		{
			cTag = Core.SubStr3((string)aTmpArr[(int)nFor - 1], 2u, 4u);
			cValue = Core.RTrim(Core.SubStr2((string)aTmpArr[(int)nFor - 1], 7u));

			if (Rt.__StringEquals(cTag, "CLNT"))
			{
				// Comma-separated values map by position onto the controls, in the order
				// SaveParams wrote them.
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCClient1SLE.Buffer = aValArr[0];
				oDCClient2SLE.Buffer = aValArr[1];
			}
			else if (Rt.__StringEquals(cTag, "ENTD"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				// Dates come back through SToD, matching the DtoSBuffer text SaveParams stores. A
				// third value of Y ticks the exclude box.
				oDCEntryDate1SLE.Buffer = Rt.SToD((string)aValArr[0]);
				oDCEntryDate2SLE.Buffer = Rt.SToD((string)aValArr[1]);
				oDCEntryDateExclCBX.Checked = __Usual.__InexactEquals(aValArr[2], "Y");
			}
			else if (Rt.__StringEquals(cTag, "FILE"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				// File numbers are stored as text and turned back into numbers with Val.
				oDCFileNum1SLE.Buffer = Rt.Val((string)aValArr[0]);
				oDCFileNum2SLE.Buffer = Rt.Val((string)aValArr[1]);
				oDCFileNumExclCBX.Checked = __Usual.__InexactEquals(aValArr[2], "Y");
			}
			else if (Rt.__StringEquals(cTag, "NXOR"))
			{
				// Single-flag tags compare the whole value with Y; any other value unticks the
				// box.
				oDCNoMailORNixieCBX.Checked = Rt.__StringEquals(cValue, "Y");
			}
			else if (Rt.__StringEquals(cTag, "NIXA"))
			{
				oDCNxSelectAllCBX.Checked = Rt.__StringEquals(cValue, "Y");
			}
			else if (Rt.__StringEquals(cTag, "NIX "))
			{
				// The tag carries a trailing space to fill four characters, so it cannot be
				// confused with NIXA or NIXX. The same holds for NML against NMLA and NMLX.
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCNixie1SLE.Buffer = aValArr[0];
				oDCNixie2SLE.Buffer = aValArr[1];
				oDCNixie3SLE.Buffer = aValArr[2];
				oDCNixie4SLE.Buffer = aValArr[3];
				oDCNixie5SLE.Buffer = aValArr[4];
			}
			else if (Rt.__StringEquals(cTag, "NIXX"))
			{
				oDCNxExcludeCBX.Checked = Rt.__StringEquals(cValue, "Y");
			}
			else if (Rt.__StringEquals(cTag, "NMLA"))
			{
				oDCNMSelectAllCBX.Checked = Rt.__StringEquals(cValue, "Y");
			}
			else if (Rt.__StringEquals(cTag, "NML "))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCNoMail1SLE.Buffer = aValArr[0];
				oDCNoMail2SLE.Buffer = aValArr[1];
				oDCNoMail3SLE.Buffer = aValArr[2];
				oDCNoMail4SLE.Buffer = aValArr[3];
				oDCNoMail5SLE.Buffer = aValArr[4];
			}
			else if (Rt.__StringEquals(cTag, "NMLX"))
			{
				oDCNMExcludeCBX.Checked = Rt.__StringEquals(cValue, "Y");
			}
			else if (Rt.__StringEquals(cTag, "NOTE"))
			{
				oDCNotepadMLE.Buffer = cValue;
			}
			else if (Rt.__StringEquals(cTag, "WARN"))
			{
				oDCOpWarnSLE.Buffer = cValue;
			}
			else if (Rt.__StringEquals(cTag, "CMTE"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCCmte1SLE.Buffer = aValArr[0];
				oDCCmte2SLE.Buffer = aValArr[1];
				oDCCmte3SLE.Buffer = aValArr[2];
			}
			else if (Rt.__StringEquals(cTag, "MSEL"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCSele1CBX.Checked = __Usual.__InexactEquals(aValArr[0], "Y");
				oDCSele2CBX.Checked = __Usual.__InexactEquals(aValArr[1], "Y");
				oDCSele3CBX.Checked = __Usual.__InexactEquals(aValArr[2], "Y");
			}
			else if (Rt.__StringEquals(cTag, "MEXC"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCSkip1CBX.Checked = __Usual.__InexactEquals(aValArr[0], "Y");
				oDCSkip2CBX.Checked = __Usual.__InexactEquals(aValArr[1], "Y");
				oDCSkip3CBX.Checked = __Usual.__InexactEquals(aValArr[2], "Y");
			}
			else if (Rt.__StringEquals(cTag, "UDFG"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				// GLER codes pass through XSayGLER before they reach the buffers, while SaveParams
				// writes the controls' CurrentText.
				oDCUdef1GLER.Buffer = ZipCodes.Functions.XSayGLER((string)aValArr[0]);
				oDCUdef2GLER.Buffer = ZipCodes.Functions.XSayGLER((string)aValArr[1]);
				oDCUdef3GLER.Buffer = ZipCodes.Functions.XSayGLER((string)aValArr[2]);
				oDCUdef4GLER.Buffer = ZipCodes.Functions.XSayGLER((string)aValArr[3]);
				oDCUdef5GLER.Buffer = ZipCodes.Functions.XSayGLER((string)aValArr[4]);
			}
			else if (Rt.__StringEquals(cTag, "UDFC"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCUdef1CSLE.Buffer = aValArr[0];
				oDCUdef2CSLE.Buffer = aValArr[1];
				oDCUdef3CSLE.Buffer = aValArr[2];
				oDCUdef4CSLE.Buffer = aValArr[3];
				oDCUdef5CSLE.Buffer = aValArr[4];
			}
			else if (Rt.__StringEquals(cTag, "UDD1"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCUdef1D1SLE.Buffer = Rt.SToD((string)aValArr[0]);
				oDCUdef2D1SLE.Buffer = Rt.SToD((string)aValArr[1]);
				oDCUdef3D1SLE.Buffer = Rt.SToD((string)aValArr[2]);
				oDCUdef4D1SLE.Buffer = Rt.SToD((string)aValArr[3]);
				oDCUdef5D1SLE.Buffer = Rt.SToD((string)aValArr[4]);
			}
			else if (Rt.__StringEquals(cTag, "UDD2"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, false, 0u);
				oDCUdef1D2SLE.Buffer = Rt.SToD((string)aValArr[0]);
				oDCUdef2D2SLE.Buffer = Rt.SToD((string)aValArr[1]);
				oDCUdef3D2SLE.Buffer = Rt.SToD((string)aValArr[2]);
				oDCUdef4D2SLE.Buffer = Rt.SToD((string)aValArr[3]);
				oDCUdef5D2SLE.Buffer = Rt.SToD((string)aValArr[4]);
			}
			else if (Rt.__StringEquals(cTag, "UDN1"))
			{
				// The two numeric tags are the only ones that pass true to XComma2Array.
				aValArr = ZipCodes.Functions.XComma2Array(cValue, true, 0u);
				oDCUdef1N1SLE.Buffer = aValArr[0];
				oDCUdef2N1SLE.Buffer = aValArr[1];
				oDCUdef3N1SLE.Buffer = aValArr[2];
				oDCUdef4N1SLE.Buffer = aValArr[3];
				oDCUdef5N1SLE.Buffer = aValArr[4];
			}
			else if (Rt.__StringEquals(cTag, "UDN2"))
			{
				aValArr = ZipCodes.Functions.XComma2Array(cValue, true, 0u);
				oDCUdef1N2SLE.Buffer = aValArr[0];
				oDCUdef2N2SLE.Buffer = aValArr[1];
				oDCUdef3N2SLE.Buffer = aValArr[2];
				oDCUdef4N2SLE.Buffer = aValArr[3];
				oDCUdef5N2SLE.Buffer = aValArr[4];
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Builds the tab's parameter string tag by tag and returns it; FillParams reads the same tags.
	/// The string is passed in the last slot of each argument array and read back from that slot
	/// after the call. Each call's result thus becomes the next call's input, and the tags appear
	/// in this order.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual SaveParams(params __Usual[] args)
	{
		string cTmp = Core.Space(0u);
		__Usual[] aArgs;

		aArgs = new __Usual[] { "CLNT", (__Usual)new __Array(new __Usual[] { oDCClient1SLE.CurrentText, oDCClient2SLE.CurrentText }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		// Tags with an exclude flag go through SaveVarExcl with the flag as a third item, so the
		// string sits in slot 3 instead of slot 2.
		aArgs = new __Usual[] { "ENTD", (__Usual)new __Array(new __Usual[] { oDCEntryDate1SLE.DtoSBuffer, oDCEntryDate2SLE.DtoSBuffer }), oDCEntryDateExclCBX.Checked, ((__Usual)((__Usual)cTmp)) };
		this.SaveVarExcl(aArgs);
		cTmp = (string)aArgs[3];
		// File numbers are passed as raw buffers, while dates go in as DtoS text that FillParams
		// reads back with SToD.
		aArgs = new __Usual[] { "FILE", (__Usual)new __Array(new __Usual[] { oDCFileNum1SLE.Buffer, oDCFileNum2SLE.Buffer }), oDCFileNumExclCBX.Checked, ((__Usual)((__Usual)cTmp)) };
		this.SaveVarExcl(aArgs);
		cTmp = (string)aArgs[3];
		// Single check boxes are passed as one-item arrays of their Checked state.
		aArgs = new __Usual[] { "NXOR", (__Usual)new __Array(new __Usual[] { oDCNoMailORNixieCBX.Checked }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "NIXA", (__Usual)new __Array(new __Usual[] { oDCNxSelectAllCBX.Checked }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "NIX ", (__Usual)new __Array(new __Usual[] { oDCNixie1SLE.CurrentText, oDCNixie2SLE.CurrentText, oDCNixie3SLE.CurrentText, oDCNixie4SLE.CurrentText, oDCNixie5SLE.CurrentText }), oDCNxExcludeCBX.Checked, ((__Usual)((__Usual)cTmp)) };
		this.SaveVarExcl(aArgs);
		cTmp = (string)aArgs[3];
		aArgs = new __Usual[] { "NMLA", (__Usual)new __Array(new __Usual[] { oDCNMSelectAllCBX.Checked }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "NML ", (__Usual)new __Array(new __Usual[] { oDCNoMail1SLE.CurrentText, oDCNoMail2SLE.CurrentText, oDCNoMail3SLE.CurrentText, oDCNoMail4SLE.CurrentText, oDCNoMail5SLE.CurrentText }), oDCNMExcludeCBX.Checked, ((__Usual)((__Usual)cTmp)) };
		this.SaveVarExcl(aArgs);
		cTmp = (string)aArgs[3];
		aArgs = new __Usual[] { "NOTE", (__Usual)new __Array(new __Usual[] { oDCNotepadMLE.CurrentText }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "WARN", (__Usual)new __Array(new __Usual[] { oDCOpWarnSLE.CurrentText }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "CMTE", (__Usual)new __Array(new __Usual[] { oDCCmte1SLE.CurrentText, oDCCmte2SLE.CurrentText, oDCCmte3SLE.CurrentText }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "MSEL", (__Usual)new __Array(new __Usual[] { oDCSele1CBX.Checked, oDCSele2CBX.Checked, oDCSele3CBX.Checked }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "MEXC", (__Usual)new __Array(new __Usual[] { oDCSkip1CBX.Checked, oDCSkip2CBX.Checked, oDCSkip3CBX.Checked }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		// GLER fields are saved from CurrentText, the form FillParams sends through XSayGLER on
		// the way back.
		aArgs = new __Usual[] { "UDFG", (__Usual)new __Array(new __Usual[] { oDCUdef1GLER.CurrentText, oDCUdef2GLER.CurrentText, oDCUdef3GLER.CurrentText, oDCUdef4GLER.CurrentText, oDCUdef5GLER.CurrentText }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "UDFC", (__Usual)new __Array(new __Usual[] { oDCUdef1CSLE.CurrentText, oDCUdef2CSLE.CurrentText, oDCUdef3CSLE.CurrentText, oDCUdef4CSLE.CurrentText, oDCUdef5CSLE.CurrentText }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "UDD1", (__Usual)new __Array(new __Usual[] { oDCUdef1D1SLE.DtoSBuffer, oDCUdef2D1SLE.DtoSBuffer, oDCUdef3D1SLE.DtoSBuffer, oDCUdef4D1SLE.DtoSBuffer, oDCUdef5D1SLE.DtoSBuffer }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "UDD2", (__Usual)new __Array(new __Usual[] { oDCUdef1D2SLE.DtoSBuffer, oDCUdef2D2SLE.DtoSBuffer, oDCUdef3D2SLE.DtoSBuffer, oDCUdef4D2SLE.DtoSBuffer, oDCUdef5D2SLE.DtoSBuffer }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		// Numeric user-defined values pass their buffers rather than their text.
		aArgs = new __Usual[] { "UDN1", (__Usual)new __Array(new __Usual[] { oDCUdef1N1SLE.Buffer, oDCUdef2N1SLE.Buffer, oDCUdef3N1SLE.Buffer, oDCUdef4N1SLE.Buffer, oDCUdef5N1SLE.Buffer }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];
		aArgs = new __Usual[] { "UDN2", (__Usual)new __Array(new __Usual[] { oDCUdef1N2SLE.Buffer, oDCUdef2N2SLE.Buffer, oDCUdef3N2SLE.Buffer, oDCUdef4N2SLE.Buffer, oDCUdef5N2SLE.Buffer }), ((__Usual)((__Usual)cTmp)) };
		this.SaveVars(aArgs);
		cTmp = (string)aArgs[2];

		// The returned value is the string left by the last call, holding every tag written above.
		return cTmp;
	}
}
