/*
 * Runs a tab page that edits two sets of contact data (name, address, phones, email) on a parent
 * window held in oParentWD, plus checkboxes for no calls, no email, no mail and two address
 * nixies. ButtonClick picks which checkbox was clicked by comparing the control's name symbol with
 * the static symbols, then enables or disables the matching fields, or shows or hides their reason
 * boxes. EditFocusChange acts only when a field loses focus: it rebuilds the parent caption, or
 * copies the zip lookup results into city, state and the TabPac2 page's county and district boxes.
 * PostInit links the zip boxes to their state boxes, sets help text and clears the cached email
 * state. Private string fields hold the text of blanked boxes, so that unchecking and then
 * rechecking a box brings its contents back.
 */
using XSharp;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class TABPAC1 : XTabPage
{
	/// <summary>
	/// The fields that end in 1 belong to the primary address set and those that end in 2 to the
	/// secondary set, as PostInit's help messages say. Phones 1 to 3 and FaxSLE go with set 1;
	/// phones 5 to 7 and Fax2SLE go with set 2.
	/// </summary>
	protected XNumberSLE oDCAccSLE;
	protected XTextSLE oDCLookupSLE;
	protected XTextSLE oDCDescSLE;
	protected XPrefixSLE oDCPrefix1SLE;
	protected XTextSLE oDCFName1SLE;
	protected XTextSLE oDCMiddle1SLE;
	protected XTextSLE oDCLName1SLE;
	protected XTextSLE oDCSuffix1SLE;
	protected XTextSLE oDCTitle1SLE;
	protected VO.PushButton oCCPBRemove1;
	protected VO.PushButton oCCPBMaster1;
	protected XTextSLE oDCAddr11SLE;
	protected XTextSLE oDCAddr21SLE;
	protected XZipcodeSLE oDCZip1SLE;
	protected XTextSLE oDCCity1SLE;
	protected XStateSLE oDCState1SLE;
	protected XTextSLE oDCGreeting1SLE;
	protected XTextSLE oDCPh1DescSLE;
	protected XPhoneSLE oDCPhone1SLE;
	protected XTextSLE oDCPh1ExtSLE;
	protected XTextSLE oDCPh2DescSLE;
	protected XPhoneSLE oDCPhone2SLE;
	protected XTextSLE oDCPh2ExtSLE;
	protected XTextSLE oDCPh3DescSLE;
	protected XPhoneSLE oDCPhone3SLE;
	protected XTextSLE oDCPh3ExtSLE;
	protected XPhoneSLE oDCFaxSLE;
	protected XTextSLE oDCEMail1SLE;
	protected XPrefixSLE oDCPrefix2SLE;
	protected XTextSLE oDCFName2SLE;
	protected XTextSLE oDCMiddle2SLE;
	protected XTextSLE oDCLName2SLE;
	protected XTextSLE oDCSuffix2SLE;
	protected XTextSLE oDCTitle2SLE;
	protected VO.PushButton oCCPBRemove2;
	protected VO.PushButton oCCPBMaster2;
	protected XTextSLE oDCAddr12SLE;
	protected XTextSLE oDCAddr22SLE;
	protected XZipcodeSLE oDCZip2SLE;
	protected XTextSLE oDCCity2SLE;
	protected XStateSLE oDCState2SLE;
	protected XTextSLE oDCGreeting2SLE;
	protected XTextSLE oDCPh5DescSLE;
	protected XPhoneSLE oDCPhone5SLE;
	protected XTextSLE oDCPh5ExtSLE;
	protected XTextSLE oDCPh6DescSLE;
	protected XPhoneSLE oDCPhone6SLE;
	protected XTextSLE oDCPh6ExtSLE;
	protected XTextSLE oDCPh7DescSLE;
	protected XPhoneSLE oDCPhone7SLE;
	protected XTextSLE oDCPh7ExtSLE;
	protected XPhoneSLE oDCFax2SLE;
	protected XTextSLE oDCEMail2SLE;
	protected XFixedTextBold oDCFileFx;
	protected XFixedTextBold oDCOrgNameFx;
	protected XFixedTextBold oDCLookupFx;
	protected XFixedTextBold oDCPrefix1Fx;
	protected XFixedTextBold oDCFirst1Fx;
	protected XFixedTextBold oDCMiddle1Fx;
	protected XFixedTextBold oDCLast1Fx;
	protected XFixedTextBold oDCSuffix1Fx;
	protected XFixedTextBold oDCTitle1Fx;
	protected XFixedTextBold oDCGreeting1Fx;
	protected XFixedTextBold oDCGreeting2Fx;
	protected XFixedTextBold oDCTitle2Fx;
	protected XFixedTextBold oDCPrefix2Fx;
	protected XFixedTextBold oDCFirst2Fx;
	protected XFixedTextBold oDCMiddle2Fx;
	protected XFixedTextBold oDCLast2Fx;
	protected XFixedTextBold oDCSuffix2Fx;
	protected XFixedTextBold oDCEmail2Fx;
	protected XFixedTextBold oDCEmail1Fx;
	protected XCheckBox oDCNoEmailCBX;
	protected XCheckBox oDCNoCallsCBX;
	protected XTextSLE oDCOpWarnSLE;
	protected VO.GroupBox oDCTreasGB;
	protected XFixedText oDCFxFax2;
	protected XFixedText oDCFxFax3;
	protected XFixedText oDCFxCounty;
	protected XFixedTextBold oDCExt1Fx;
	protected XFixedTextBold oDCNumber1Fx;
	protected XFixedTextBold oDCPhDesc1Fx;
	protected XCheckBox oDCNixie1CBX;
	protected XCheckBox oDCNixie2CBX;
	protected XGroupBox oDCNixieGB;
	/// <summary>
	/// Holds the no-mail reason. It is enabled only while NoMailCBX is checked.
	/// </summary>
	protected XSNoMailSLE oDCNoMailSLE;
	protected XCheckBox oDCNoMailCBX;
	/// <summary>
	/// The two nixie reason boxes are shown only while their checkbox is checked or their buffer
	/// holds text. DisableAddr and ButtonClick keep them in step with the address fields they lock.
	/// </summary>
	protected XSNixieSLE oDCNixie2SLE;
	protected XSNixieSLE oDCNixie1SLE;

	private bool lNoEmail;
	/// <summary>
	/// These hold the last non-empty email addresses that EnableDisableEmails saved before blanking
	/// the boxes, so that re-enabling can refill them.
	/// </summary>
	private string cEmail1;
	private string cEmail2;
	/// <summary>
	/// Holds the opt-out stamp: eight date characters in DToS form, two spaces, then the email
	/// address. It is written only while empty, so the first opt-out date is kept.
	/// </summary>
	private string cEmailOE;
	private string cPrefix;
	private string cFirst;
	private string cLast;
	private string cTitle;
	private string cAddr1;
	private string cAddr2;
	private string cCity;
	private string cState;
	private string cZip;
	private string cEmail;
	private string cGreeting;
	private string cPhone1;
	private string cPhone2;
	private string cPhone3;
	private string cPh1Desc;
	private string cPh2Desc;
	private string cPh3Desc;
	private string cPh4Desc;
	private string cPh1Ext;
	private string cPh2Ext;
	private string cPh3Ext;
	private string cPh4Ext;
	/// <summary>
	/// These hold the reason texts while their checkbox is unchecked. The box is then blank, and
	/// rechecking copies the cached text back.
	/// </summary>
	private string cRNoMail;
	private string cRNixie1;
	private string cRNixie2;

	/// <summary>
	/// The handlers compare these symbols with a control's NameSym to dispatch events. Each string
	/// must match the control name in upper case.
	/// </summary>
	private static readonly __Symbol symNoCallsCbx = new __Symbol("NOCALLSCBX");
	private static readonly __Symbol symNoEmailCbx = new __Symbol("NOEMAILCBX");
	private static readonly __Symbol symNoMailCbx = new __Symbol("NOMAILCBX");
	private static readonly __Symbol symNixie1Cbx = new __Symbol("NIXIE1CBX");
	private static readonly __Symbol symNixie2Cbx = new __Symbol("NIXIE2CBX");
	private static readonly __Symbol symAccSle = new __Symbol("ACCSLE");
	private static readonly __Symbol symDescSle = new __Symbol("DESCSLE");
	private static readonly __Symbol symZip1Sle = new __Symbol("ZIP1SLE");
	private static readonly __Symbol symZip2Sle = new __Symbol("ZIP2SLE");

	// --------------------------------------
	//  ButtonClick
	// --------------------------------------
	public override __Usual ButtonClick(params __Usual[] args)
	{
		// Uses the first argument as the event, or NIL when no arguments are passed.
		__Usual oControlEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		VO.Control oCtrl;
		// get the control from the parameter
		oCtrl = __Usual.ToObject(oControlEvent) == null ? null : (VO.Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		// The base handler runs before the SkipEdit test, so it runs even when this page ignores
		// the click.
		base.ButtonClick(oControlEvent);
		// While SkipEdit is true, no checkbox branch runs and the click changes no field state
		// here.
		if ((bool)SkipEdit)
		{
		}
		// NOCALLSCBX
		else if ((__Symbol)oCtrl.NameSym == symNoCallsCbx)
		{
			// NO CALL & NO EMAIL CHECKBOXES. CALL CONTROL ROUTINE WHICH CONTROLS
			// PHONE AND EMAIL ENTRY ACCESS.
			if (__Usual.__InexactEquals(oDCNoCallsCBX.Checked, true))
			{
				// A checked box passes 0, which disables all twenty phone, extension, description
				// and fax fields in both sets. Unchecking passes 1, which enables them again.
				this.EnableDisablePhones(0);
			}
			else
			{
				this.EnableDisablePhones(1);
			}
		}
		// NOEMAILCBX
		else if ((__Symbol)oCtrl.NameSym == symNoEmailCbx)
		{
			// The same pattern applies to email: 0 blanks and disables both email boxes and keeps
			// their text, and 1 re-enables them and refills any empty box.
			if (__Usual.__InexactEquals(oDCNoEmailCBX.Checked, true))
			{
				this.EnableDisableEmails(0);
			}
			else
			{
				this.EnableDisableEmails(1);
			}
		}
		// NOMAILCBX
		else if ((__Symbol)oCtrl.NameSym == symNoMailCbx)
		{
			// NO MAIL CHECKBOX SELECTED. DISPLAY REASON FOR NO MAIL SLE BOX
			if (__Usual.__InexactEquals(oDCNoMailCBX.Checked, true))
			{
				// Checking the box restores the reason saved at the last uncheck, then enables the
				// box and focuses it so the user can type the reason.
				oDCNoMailSLE.Buffer = cRNoMail;
				oDCNoMailSLE.Enable();
				oDCNoMailSLE.SetFocus();
			}
			else
			{
				// The reason is saved before the box is blanked; otherwise rechecking would lose
				// it.
				cRNoMail = (string)oDCNoMailSLE.Buffer;
				// The disabled box is left holding five spaces, not an empty string.
				oDCNoMailSLE.Buffer = Space(5);
				oDCNoMailSLE.Disable();
			}
		}
		// NIXIE1CBX
		else if ((__Symbol)oCtrl.NameSym == symNixie1Cbx)
		{
			// DISABLE ENTRY OF ADDRESS INFORMATION IF NIXED.
			if (__Usual.__InexactEquals(oDCNixie1CBX.Checked, true))
			{
				// A nixied primary address locks all five address fields. The reason box appears,
				// filled with any earlier cached reason.
				oDCAddr11SLE.Disable();
				oDCAddr21SLE.Disable();
				oDCCity1SLE.Disable();
				oDCState1SLE.Disable();
				oDCZip1SLE.Disable();
				oDCNixie1SLE.Buffer = cRNixie1;
				oDCNixie1SLE.Show();
				oDCNixie1SLE.SetFocus();
			}
			else
			{
				oDCAddr11SLE.Enable();
				oDCAddr21SLE.Enable();
				oDCCity1SLE.Enable();
				oDCState1SLE.Enable();
				oDCZip1SLE.Enable();
				// Unnixing unlocks the fields, then saves the reason before clearing and hiding
				// it. Focus moves back to the first address line.
				cRNixie1 = (string)oDCNixie1SLE.Buffer;
				oDCNixie1SLE.Buffer = Space(0);
				oDCNixie1SLE.Hide();
				oDCAddr11SLE.SetFocus();
			}
		}
		// NIXIE2CBX
		else if ((__Symbol)oCtrl.NameSym == symNixie2Cbx)
		{
			// DISABLE ENTRY OF ADDRESS INFORMATION IF NIXED.
			if (__Usual.__InexactEquals(oDCNixie2CBX.Checked, true))
			{
				// This mirrors the Nixie1 branch for the secondary address fields and cRNixie2.
				oDCAddr12SLE.Disable();
				oDCAddr22SLE.Disable();
				oDCCity2SLE.Disable();
				oDCState2SLE.Disable();
				oDCZip2SLE.Disable();
				oDCNixie2SLE.Buffer = cRNixie2;
				oDCNixie2SLE.Show();
				oDCNixie2SLE.SetFocus();
			}
			else
			{
				oDCAddr12SLE.Enable();
				oDCAddr22SLE.Enable();
				oDCCity2SLE.Enable();
				oDCState2SLE.Enable();
				oDCZip2SLE.Enable();
				cRNixie2 = (string)oDCNixie2SLE.Buffer;
				oDCNixie2SLE.Buffer = Space(0);
				oDCNixie2SLE.Hide();
				oDCAddr12SLE.SetFocus();
			}
		}

		// Every path returns NIL.
		return __Usual._NIL;
	}

	// --------------------------------------
	//  DisableAddr
	// --------------------------------------
	public virtual __Usual DisableAddr(params __Usual[] args)
	{
		// DISABLE THE NO MAIL REASON IF "NO MAIL" IS NOT CHECKED.
		if (__Usual.__InexactEquals(oDCNoMailCBX.Checked, false))
		{
			// Sets the initial state from data already in the boxes. The no-mail reason stays
			// disabled unless its checkbox is checked.
			oDCNoMailSLE.Disable();
		}
		// DISABLE ADDRESS ENTRY IF NIXED.
		if (!Empty(oDCNixie1SLE.Buffer))
		{
			// Any text in the nixie reason means the address is nixied. The code locks the address
			// fields and ticks the checkbox to match, so the checkbox follows the stored reason
			// and not the other way round.
			oDCNixie1SLE.Show();
			oDCAddr11SLE.Disable();
			oDCAddr21SLE.Disable();
			oDCCity1SLE.Disable();
			oDCState1SLE.Disable();
			oDCZip1SLE.Disable();
			oDCNixie1SLE.Show();
			oDCNixie1CBX.Checked = true;
		}
		else
		{
			oDCNixie1SLE.Hide();
		}
		// This applies the same rule to the secondary address. An empty reason leaves the fields
		// as they are and only hides the reason box.
		if (!Empty(oDCNixie2SLE.Buffer))
		{
			oDCAddr12SLE.Disable();
			oDCAddr22SLE.Disable();
			oDCCity2SLE.Disable();
			oDCState2SLE.Disable();
			oDCZip2SLE.Disable();
			oDCNixie2SLE.Show();
			oDCNixie2CBX.Checked = true;
		}
		else
		{
			oDCNixie2SLE.Hide();
		}
		return __Usual._NIL;
	}

	// --------------------------------------
	//  EditFocusChange
	// --------------------------------------
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		// Uses the first argument as the focus event, or NIL when none is passed.
		__Usual oEditFocusChangeEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		VO.Control oCtrl;
		string cMS = "";
		bool lChgCo = false;
		// get the control from the parameter
		oCtrl = __Usual.ToObject(oEditFocusChangeEvent) == null ? null : (VO.Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);
		// Only focus loss is handled; gaining focus does nothing beyond the base call.
		if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			// ACCSLE|DESCSLE
			if ((__Symbol)oCtrl.NameSym == symAccSle || (__Symbol)oCtrl.NameSym == symDescSle)
			{
				// Stores the account number on the parent, then rebuilds the caption as CapFixed,
				// the trimmed seven-wide number, four spaces and the right-trimmed description.
				// For example, account 1234 gives "   1234", which AllTrim turns into "1234", and
				// a description of "Smith Co   " becomes "Smith Co".
				IVarPut(oParentWD, "TemAccNo", oDCAccSLE.Buffer);
				IVarPut(oParentWD, "caption", IVarGet(oParentWD, "CapFixed") + AllTrim(Str2((__Float)IVarGet(oParentWD, "TemAccNo"), 7)) + Space(4) + RTrim((string)oDCDescSLE.Buffer));
			}
			// ZIP1SLE
			else if ((__Symbol)oCtrl.NameSym == symZip1Sle)
			{
				// City and state are overwritten only when NewZipData returns true. Otherwise the
				// user's typed values stay.
				if ((bool)oDCZip1SLE.NewZipData())
				{
					oDCCity1SLE.Buffer = oDCZip1SLE.City;
					oDCState1SLE.Buffer = oDCZip1SLE.State;
					// When the zip's county differs from the parent's CountyCode, the change is
					// applied by default. A Yes/No prompt replaces that default only when
					// CountyWarn is true and EditMode equals 1.
					if (__Usual.__InexactNotEquals(oDCZip1SLE.County, IVarGet(oParentWD, "CountyCode")))
					{
						lChgCo = true;
						if (__Usual.__InexactEquals(IVarGet(oParentWD, "CountyWarn"), true) && __Usual.__InexactEquals(IVarGet(oParentWD, "EditMode"), 1))
						{
							cMS = "Change the county?" + "\r\n" + "\r\n" + "(If you answer YES, you'll also change the default congressional and legislative district info.)";
							lChgCo = YesNoBox(cMS, "County Warning");
						}
					}
					if (lChgCo)
					{
						// Marks the county as changed, records the new code and writes county and
						// districts into TabPac2's boxes. Each district is formatted two wide with
						// no decimals and then left-trimmed, so 7 becomes " 7" and then "7".
						IVarPut(oParentWD, "CountyChanged", true);
						IVarPut(oParentWD, "CountyCode", oDCZip1SLE.County);
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "CountySLE")), "Buffer", oDCZip1SLE.County);
						// The county label is read from TabPac2's CountyDSLE text after the county
						// code has been written, and trimmed on the right.
						oDCFxCounty.Buffer = RTrim((string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "CountyDSLE")), "CurrentText"));
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "CongSLE")), "Buffer", LTrim(NtoC((__Float)oDCZip1SLE.Cong, 2, 0)));
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "SenateSLE")), "Buffer", LTrim(NtoC((__Float)oDCZip1SLE.Senate, 2, 0)));
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "HouseSLE")), "Buffer", LTrim(NtoC((__Float)oDCZip1SLE.House, 2, 0)));
					}
				}
			}
			// ZIP2SLE
			else if ((__Symbol)oCtrl.NameSym == symZip2Sle)
			{
				// For zip 2, city and state are always filled on new zip data. County and district
				// boxes are set only when zip 1 is empty, and with no prompt, no CountyChanged
				// flag, no CountyCode update and no county label change.
				if ((bool)oDCZip2SLE.NewZipData())
				{
					oDCCity2SLE.Buffer = oDCZip2SLE.City;
					oDCState2SLE.Buffer = oDCZip2SLE.State;
					// ONLY APPLY COUNTY INFO OF PACKAGE 2 ADDRESS IF THERE'S NO PACKAGE 1 ADDRESS
					if (Empty(oDCZip1SLE.Buffer))
					{
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "CountySLE")), "Buffer", oDCZip2SLE.County);
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "CongSLE")), "Buffer", LTrim(NtoC((__Float)oDCZip2SLE.Cong, 2, 0)));
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "SenateSLE")), "Buffer", LTrim(NtoC((__Float)oDCZip2SLE.Senate, 2, 0)));
						IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabPac2")), "HouseSLE")), "Buffer", LTrim(NtoC((__Float)oDCZip2SLE.House, 2, 0)));
					}
				}
			}
		}
		return __Usual._NIL;
	}

	// --------------------------------------
	//  EnableDisable2
	// --------------------------------------
	public virtual __Usual EnableDisable2(params __Usual[] args)
	{
		// Section 1 shows the name fields and enables the primary address, phones 1 to 3, fax,
		// email 1 and their labels. Any other value shows the same name fields and enables the
		// address, phones 5 to 7 and Fax2. Neither branch hides or disables anything.
		__Usual nSection = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		if (__Usual.__InexactEquals(nSection, 1))
		{
			oDCPrefix1SLE.Show();
			oDCFName1SLE.Show();
			oDCMiddle1SLE.Show();
			oDCLName1SLE.Show();
			oDCPrefix1Fx.Show();
			oDCFirst1Fx.Show();
			oDCMiddle1Fx.Show();
			oDCLast1Fx.Show();
			oDCTitle1SLE.Enable();
			oDCAddr11SLE.Enable();
			oDCAddr21SLE.Enable();
			oDCZip1SLE.Enable();
			oDCCity1SLE.Enable();
			oDCState1SLE.Enable();
			oDCPh1DescSLE.Enable();

			oDCGreeting1SLE.Enable();
			oDCPhone1SLE.Enable();
			oDCPh1ExtSLE.Enable();
			oDCPh2DescSLE.Enable();
			oDCPhone2SLE.Enable();
			oDCPh2ExtSLE.Enable();
			oDCPh3DescSLE.Enable();
			oDCPhone3SLE.Enable();
			oDCPh3ExtSLE.Enable();
			oDCFaxSLE.Enable();
			oDCEMail1SLE.Enable();
			oDCGreeting1Fx.Enable();
			oDCTitle1Fx.Enable();
			oDCGreeting2Fx.Enable();
			oDCTitle2Fx.Enable();
			oDCPhDesc1Fx.Enable();
			oDCNumber1Fx.Enable();
			oDCExt1Fx.Enable();
			oDCEmail1Fx.Enable();
		}
		else
		{
			oDCPrefix1SLE.Show();
			oDCFName1SLE.Show();
			oDCMiddle1SLE.Show();
			oDCLName1SLE.Show();
			oDCPrefix1Fx.Show();
			oDCFirst1Fx.Show();
			oDCMiddle1Fx.Show();
			oDCLast1Fx.Show();
			oDCTitle1SLE.Enable();
			oDCAddr11SLE.Enable();
			oDCAddr21SLE.Enable();
			oDCZip1SLE.Enable();
			oDCCity1SLE.Enable();
			oDCState1SLE.Enable();
			oDCGreeting1SLE.Enable();
			oDCPh5DescSLE.Enable();
			oDCPhone5SLE.Enable();
			oDCPh5ExtSLE.Enable();
			oDCPh6DescSLE.Enable();
			oDCPhone6SLE.Enable();
			oDCPh6ExtSLE.Enable();
			oDCPh7DescSLE.Enable();
			oDCPhone7SLE.Enable();
			oDCPh7ExtSLE.Enable();
			// The non-1 branch enables oDCEMail1SLE and the Email2Fx label.
			oDCFax2SLE.Enable();
			oDCEMail1SLE.Enable();
			oDCGreeting1Fx.Enable();
			oDCTitle1Fx.Enable();
			oDCGreeting2Fx.Enable();
			oDCTitle2Fx.Enable();
			oDCEmail2Fx.Enable();
		}
		return __Usual._NIL;
	}

	// --------------------------------------
	//  EnableDisableEmails
	// --------------------------------------
	public virtual __Usual EnableDisableEmails(params __Usual[] args)
	{
		// THIS METHOD WILL ENABLE/DISABLE THE EMAIL ADDRESSES IN PACKAGE 1
		// AND BLANK THEM OUT WHEN DONE. WHEN RE-ENABLED THEY'LL FILL BACK IN
		// AS NECESSARY.
		__Usual nParAct = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		// An argument of 0 disables the boxes; any other value, NIL included, enables them.
		string cText = "";
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			// The stamp is built only once, from the current date in DToS form, two spaces and
			// email box 1.
			if (Empty(cEmailOE))
			{
				cEmailOE = (string)(DToS(Today()) + Space(2) + oDCEMail1SLE.Buffer);
				if (Empty(cEmailOE))
				{
					cEmailOE = (string)(DToS(Today()) + Space(2) + oDCEMail2SLE.Buffer);
				}
			}
			// Only non-empty boxes are cached, so an earlier saved address is not overwritten with
			// blank text.
			if (!Empty(oDCEMail1SLE.Buffer))
			{
				cEmail1 = (string)oDCEMail1SLE.Buffer;
			}
			if (!Empty(oDCEMail2SLE.Buffer))
			{
				cEmail2 = (string)oDCEMail2SLE.Buffer;
			}
			oDCEMail1SLE.Buffer = Space(0);
			oDCEMail2SLE.Buffer = Space(0);
			oDCEMail1SLE.Disable();
			oDCEMail2SLE.Disable();
			// Builds the tooltip from the stamp. Text from position 11 onward is the address,
			// after eight date characters and two spaces, and the first eight characters are
			// turned back into a date shown in the current date format.
			cText = AllTrim(SubStr2(cEmailOE, 11)) + " OPTED OUT on " + DToC(SToD(SubStr3(cEmailOE, 1, 8)));
			oDCEMail1SLE.ToolTipText = cText;
			oDCEMail2SLE.ToolTipText = cText;
		}
		else
		{
			cText = "Enter the email address";
			oDCEMail1SLE.Enable();
			oDCEMail2SLE.Enable();
			// Restores a cached address only into a box that is still empty, so text already typed
			// is kept.
			if (Empty(oDCEMail1SLE.Buffer) && !Empty(cEmail1))
			{
				oDCEMail1SLE.Buffer = cEmail1;
			}
			if (Empty(oDCEMail2SLE.Buffer) && !Empty(cEmail2))
			{
				oDCEMail2SLE.Buffer = cEmail2;
			}
		}
		// Both branches end here, so the tooltip always shows cText: the opt-out text when
		// disabled and the entry prompt when enabled.
		oDCEMail1SLE.ToolTipText = cText;
		oDCEMail2SLE.ToolTipText = cText;
		return __Usual._NIL;
	}

	// --------------------------------------
	//  EnableDisablePhones
	// --------------------------------------
	public virtual __Usual EnableDisablePhones(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		// 0 disables the phone, extension, description and fax fields of both sets together. Any
		// other value, NIL included, enables all of them.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			oDCPh1DescSLE.Disable();
			oDCPh2DescSLE.Disable();
			oDCPh3DescSLE.Disable();
			oDCPhone1SLE.Disable();
			oDCPhone2SLE.Disable();
			oDCPhone3SLE.Disable();
			oDCFaxSLE.Disable();
			oDCPh1ExtSLE.Disable();
			oDCPh2ExtSLE.Disable();
			oDCPh3ExtSLE.Disable();
			oDCPh5DescSLE.Disable();
			oDCPh6DescSLE.Disable();
			oDCPh7DescSLE.Disable();
			oDCPhone5SLE.Disable();
			oDCPhone6SLE.Disable();
			oDCPhone7SLE.Disable();
			oDCFax2SLE.Disable();
			oDCPh5ExtSLE.Disable();
			oDCPh6ExtSLE.Disable();
			oDCPh7ExtSLE.Disable();
		}
		else
		{
			oDCPh1DescSLE.Enable();
			oDCPh2DescSLE.Enable();
			oDCPh3DescSLE.Enable();
			oDCPhone1SLE.Enable();
			oDCPhone2SLE.Enable();
			oDCPhone3SLE.Enable();
			oDCFaxSLE.Enable();
			oDCPh1ExtSLE.Enable();
			oDCPh2ExtSLE.Enable();
			oDCPh3ExtSLE.Enable();
			oDCPh5DescSLE.Enable();
			oDCPh6DescSLE.Enable();
			oDCPh7DescSLE.Enable();
			oDCPhone5SLE.Enable();
			oDCPhone6SLE.Enable();
			oDCPhone7SLE.Enable();
			oDCFax2SLE.Enable();
			oDCPh5ExtSLE.Enable();
			oDCPh6ExtSLE.Enable();
			oDCPh7ExtSLE.Enable();
		}
		return __Usual._NIL;
	}

	// --------------------------------------
	//  PostInit
	// --------------------------------------
	public override __Usual PostInit(params __Usual[] args)
	{
		// Each zip box gets its own state box; set 1 and set 2 are never crossed.
		oDCZip1SLE.StateSLE = oDCState1SLE;
		oDCZip2SLE.StateSLE = oDCState2SLE;
		// TOOL TIP TEXTS
		oDCOpWarnSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// ADD - PACKAGE
		oDCAccSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// Every entry box shares the parent's FxHelp control as the target for its help text.
		oDCDescSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLookupSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPrefix1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFName1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCMiddle1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLName1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSuffix1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCTitle1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCGreeting1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAddr11SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAddr21SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCZip1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCity1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCState1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh1DescSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPhone1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh1ExtSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh2DescSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPhone2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh2ExtSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh3DescSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPhone3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh3ExtSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFaxSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// ADD - NIXIED
		oDCPrefix2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFName2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCMiddle2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLName2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSuffix2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCTitle2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCGreeting2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAddr12SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAddr22SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCZip2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCity2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCState2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh5DescSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPhone5SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh5ExtSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh6DescSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPhone6SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh6ExtSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh7DescSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPhone7SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPh7ExtSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFax2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// ADD - NIXING
		oDCNixie1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCNixie2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCNoMailSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// GENERIC MESSAGES
		oDCPrefix1SLE.ParentMs = "Enter the prefix, i.e. " + '"' + "Mr." + '"' + ", " + '"' + "Mrs." + '"' + ", " + '"' + "Dr." + '"' + ", etc.";
		oDCFName1SLE.ParentMs = "Enter the FIRST NAME.";
		oDCMiddle1SLE.ParentMs = "Enter the MIDDLE NAME.";
		oDCLName1SLE.ParentMs = "Enter the person's LAST NAME";
		oDCTitle1SLE.ParentMs = "Enter the person's title or position";
		oDCGreeting1SLE.ParentMs = "Enter the GREETING (25 spaces).  This will default to PREFIX+LAST NAME or, if no prefix, FIRST NAME.";
		oDCAddr11SLE.ParentMs = "Enter the first line of the primary address (34 spaces).";
		oDCAddr21SLE.ParentMs = "Enter the second line of the primary address (34 spaces).";
		oDCCity1SLE.ParentMs = "Enter the city.  (If you enter the zip code first, it will default to a city.)";
		oDCZip1SLE.ParentMs = "Enter the ZIP code.";
		oDCPh1DescSLE.ParentMs = "Enter the phone description (15 spaces).";
		oDCPhone1SLE.ParentMs = "Enter the 10-digit phone number.";
		oDCPh1ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
		oDCPh2DescSLE.ParentMs = "Enter the phone description (15 spaces).";
		oDCPhone2SLE.ParentMs = "Enter the 10-digit phone number.";
		oDCPh2ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
		oDCPh3DescSLE.ParentMs = "Enter the phone description (15 spaces).";
		oDCPhone3SLE.ParentMs = "Enter the 10-digit phone number.";
		oDCPh3ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
		oDCFaxSLE.ParentMs = "Enter the 10-digit phone number.";
		oDCPrefix2SLE.ParentMs = "Enter the prefix, i.e. " + '"' + "Mr." + '"' + ", " + '"' + "Mrs." + '"' + ", " + '"' + "Dr." + '"' + ", etc.";
		oDCFName2SLE.ParentMs = "Enter the FIRST NAME.";
		oDCMiddle2SLE.ParentMs = "Enter the MIDDLE NAME.";
		oDCLName2SLE.ParentMs = "Enter the person's LAST NAME";
		oDCTitle2SLE.ParentMs = "Enter the person's title or position";
		oDCGreeting2SLE.ParentMs = "Enter the GREETING (25 spaces).  This will default to PREFIX+LAST NAME or, if no prefix, FIRST NAME.";
		oDCAddr12SLE.ParentMs = "Enter the first line of the secondary address (34 spaces).";
		oDCAddr22SLE.ParentMs = "Enter the second line of the secondary address (34 spaces).";
		oDCCity2SLE.ParentMs = "Enter the city (18 spaces).";
		oDCZip2SLE.ParentMs = "Enter the ZIP code.";
		oDCPh5DescSLE.ParentMs = "Enter the phone description (15 spaces).";
		oDCPhone5SLE.ParentMs = "Enter the 10-digit phone number.";
		oDCPh5ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
		oDCPh6DescSLE.ParentMs = "Enter the phone description (15 spaces).";
		oDCPhone6SLE.ParentMs = "Enter the 10-digit phone number.";
		oDCPh6ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
		oDCPh7DescSLE.ParentMs = "Enter the phone description (15 spaces).";
		oDCPhone7SLE.ParentMs = "Enter the 10-digit phone number.";
		oDCPh7ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
		oDCFax2SLE.ParentMs = "Enter the 10-digit phone number.";
		// The email boxes get the help target but no ParentMs message.
		oDCEMail1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCEMail2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// Resets the email state through the properties, so nothing is restored before the first
		// disable. The first opt-out also stamps the current date, because EmailOE starts empty.
		NoEmail = false;
		Email1 = Space(0);
		Email2 = Space(0);
		EmailOE = Space(0);
		return __Usual._NIL;
	}

	// --------------------------------------
	//  ACCESS ASSIGN METHODS FOR THE CONTROLS ON THIS WINDOW
	// --------------------------------------

	public virtual __Usual AccSLE => oDCAccSLE;

	public virtual __Usual Addr11SLE => oDCAddr11SLE;

	public virtual __Usual Addr12SLE => oDCAddr12SLE;

	public virtual __Usual Addr21SLE => oDCAddr21SLE;

	public virtual __Usual Addr22SLE => oDCAddr22SLE;

	public virtual __Usual City1SLE => oDCCity1SLE;

	public virtual __Usual City2SLE => oDCCity2SLE;

	public virtual __Usual DescSLE => oDCDescSLE;

	/// <summary>
	/// Exposes the cached primary address that EnableDisableEmails restores. The setter casts the
	/// value to string.
	/// </summary>
	public virtual __Usual Email1
	{
		get { return cEmail1; }
		set { cEmail1 = (string)value; }
	}

	public virtual __Usual EMail1SLE => oDCEMail1SLE;

	public virtual __Usual Email2
	{
		get { return cEmail2; }
		set { cEmail2 = (string)value; }
	}

	public virtual __Usual EMail2SLE => oDCEMail2SLE;

	/// <summary>
	/// Exposes the opt-out stamp in the form described at cEmailOE. The setter casts the value to
	/// string.
	/// </summary>
	public virtual __Usual EmailOE
	{
		get { return cEmailOE; }
		set { cEmailOE = (string)value; }
	}

	public virtual __Usual Fax2SLE => oDCFax2SLE;

	public virtual __Usual FaxSLE => oDCFaxSLE;

	public virtual __Usual FName1SLE => oDCFName1SLE;

	public virtual __Usual FName2SLE => oDCFName2SLE;

	public virtual __Usual FxCounty => oDCFxCounty;

	public virtual __Usual Greeting1SLE => oDCGreeting1SLE;

	public virtual __Usual Greeting2SLE => oDCGreeting2SLE;

	public virtual __Usual LName1SLE => oDCLName1SLE;

	public virtual __Usual LName2SLE => oDCLName2SLE;

	public virtual __Usual LookupSLE => oDCLookupSLE;

	public virtual __Usual Middle1SLE => oDCMiddle1SLE;

	public virtual __Usual Middle2SLE => oDCMiddle2SLE;

	public virtual __Usual Nixie1CBX => oDCNixie1CBX;

	public virtual __Usual Nixie1SLE => oDCNixie1SLE;

	public virtual __Usual Nixie2CBX => oDCNixie2CBX;

	public virtual __Usual Nixie2SLE => oDCNixie2SLE;

	public virtual __Usual NoCallsCBX => oDCNoCallsCBX;

	/// <summary>
	/// Wraps lNoEmail and casts the value to bool on assignment. PostInit resets it to false.
	/// </summary>
	public virtual __Usual NoEmail
	{
		get { return lNoEmail; }
		set { lNoEmail = (bool)value; }
	}

	public virtual __Usual NoEmailCBX => oDCNoEmailCBX;

	public virtual __Usual NoMailCBX => oDCNoMailCBX;

	public virtual __Usual NoMailSLE => oDCNoMailSLE;

	public virtual __Usual OpWarnSLE => oDCOpWarnSLE;

	public virtual __Usual Ph1DescSLE => oDCPh1DescSLE;

	public virtual __Usual Ph1ExtSLE => oDCPh1ExtSLE;

	public virtual __Usual Ph2DescSLE => oDCPh2DescSLE;

	public virtual __Usual Ph2ExtSLE => oDCPh2ExtSLE;

	public virtual __Usual Ph3DescSLE => oDCPh3DescSLE;

	public virtual __Usual Ph3ExtSLE => oDCPh3ExtSLE;

	public virtual __Usual Ph5DescSLE => oDCPh5DescSLE;

	public virtual __Usual Ph5ExtSLE => oDCPh5ExtSLE;

	public virtual __Usual Ph6DescSLE => oDCPh6DescSLE;

	public virtual __Usual Ph6ExtSLE => oDCPh6ExtSLE;

	public virtual __Usual Ph7DescSLE => oDCPh7DescSLE;

	public virtual __Usual Ph7ExtSLE => oDCPh7ExtSLE;

	public virtual __Usual Phone1SLE => oDCPhone1SLE;

	public virtual __Usual Phone2SLE => oDCPhone2SLE;

	public virtual __Usual Phone3SLE => oDCPhone3SLE;

	public virtual __Usual Phone5SLE => oDCPhone5SLE;

	public virtual __Usual Phone6SLE => oDCPhone6SLE;

	public virtual __Usual Phone7SLE => oDCPhone7SLE;

	public virtual __Usual Prefix1SLE => oDCPrefix1SLE;

	public virtual __Usual Prefix2SLE => oDCPrefix2SLE;

	public virtual __Usual State1SLE => oDCState1SLE;

	public virtual __Usual State2SLE => oDCState2SLE;

	public virtual __Usual Suffix1SLE => oDCSuffix1SLE;

	public virtual __Usual Suffix2SLE => oDCSuffix2SLE;

	public virtual __Usual Title1SLE => oDCTitle1SLE;

	public virtual __Usual Title2SLE => oDCTitle2SLE;

	public virtual __Usual Zip1SLE => oDCZip1SLE;

	public virtual __Usual Zip2SLE => oDCZip2SLE;
}
