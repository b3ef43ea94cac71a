/*
 * Edits one user's outgoing email settings. When the dialog is shown, XPreShow loads them from the
 * GLOoIVOPERID record at GLOnUSERRECN, or blanks them in demo mode. XPreShow also snapshots each
 * control's value into the cR* fields and SavedSmtp. EditChange compares the edited control with
 * its snapshot and enables Save on a difference. SaveEdits writes the values back, packing the
 * secure flag, port and account into one params field, and both SaveEdits and PBClose hand the
 * on-screen values to the parent window as EMailParams.
 */
using VO;
using XSharp;

public partial class EmailSettingsDiag : XDialogWindow
{
	protected XTextSLE oDCNameSLE;
	protected XTextSLE oDCFromSLE;
	protected XTextSLE oDCReplySLE;
	protected XTextSLE SmtpEdit;
	protected XNumberSLE oDCPortSLE;
	protected CheckBox oDCSecureCBX;
	protected XTextSLE oDCAccountSLE;
	protected PushButton oCCPBSave;
	protected FixedText oDCPortFx;
	protected FixedText oDCUserFx;
	protected FixedText oDCFromFx;
	protected FixedText oDCEmailFx;
	protected FixedText oDCReplyFx;
	protected FixedText oDCServerFx;
	protected XFixedText HelpText;
	protected PushButton oCCPBClose;
	protected string cRName, cRFrom, cRReply, SavedSmtp, cRPort;
	protected bool lRSecure;
	protected string cRAccount;

	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
		object oControl;

		// Resolves the control that raised the event before the base handler runs, so the checks
		// below can match it by NameSym.
		oControl = __Usual.ToObject(oControlEvent == new __Usual((object)null) ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		base.EditChange(oControlEvent);

		// While lSkipEdit is set, edits leave the snapshots and the Save button untouched.
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._namesle && __Usual.__InexactNotEquals(cRName, oDCNameSLE.CurrentText))
		{
			cRName = (string)oDCNameSLE.CurrentText;
			oCCPBSave.Enable();
		}

		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._fromsle && __Usual.__InexactNotEquals(cRFrom, oDCFromSLE.CurrentText))
		{
			cRFrom = (string)oDCFromSLE.CurrentText;
			oCCPBSave.Enable();
		}

		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._replysle && __Usual.__InexactNotEquals(cRReply, oDCReplySLE.CurrentText))
		{
			cRReply = (string)oDCReplySLE.CurrentText;
			oCCPBSave.Enable();
		}

		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._smtpsle && __Usual.__InexactNotEquals(SavedSmtp, SmtpEdit.CurrentText))
		{
			SavedSmtp = (string)SmtpEdit.CurrentText;
			oCCPBSave.Enable();
		}

		// The port snapshot holds CurrentText, as XPreShow stores it, so the comparison is text
		// against text.
		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._portsle && __Usual.__InexactNotEquals(cRPort, oDCPortSLE.CurrentText))
		{
			cRPort = (string)oDCPortSLE.CurrentText;
			oCCPBSave.Enable();
		}

		// The checkbox compares its Checked state with the bool snapshot, not with text.
		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._securecbx && __Usual.__InexactNotEquals(lRSecure, oDCSecureCBX.Checked))
		{
			lRSecure = (bool)oDCSecureCBX.Checked;
			oCCPBSave.Enable();
		}

		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._accountsle && __Usual.__InexactNotEquals(cRAccount, oDCAccountSLE.CurrentText))
		{
			cRAccount = (string)oDCAccountSLE.CurrentText;
			oCCPBSave.Enable();
		}

		return __Usual._NIL;
	}

	public override __Usual PBClose(params __Usual[] args)
	{
		// Passes the on-screen values to the parent even if they were never written to the record.
		SaveParentArray();
		base.PBClose();
		return __Usual._NIL;
	}

	public override __Usual SaveEdits(params __Usual[] args)
	{
		string cParam = "";

		// With a user record number of zero or less, nothing is written, but the parent array is
		// still refreshed and Save disabled below.
		if (ZipCodes.Functions.GLOnUSERRECN > 0)
		{
			ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
			// The lock is held across all five field writes and released with a commit only after
			// the last one.
			ZipCodes.Functions.GLOoIVOPERID.RecLock();
			HelpText.Buffer = "Saving Email Info";
			ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(FieldNames._fename, oDCNameSLE.Buffer);
			ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(FieldNames._fefrom, oDCFromSLE.Buffer);
			ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(FieldNames._fereply, oDCReplySLE.Buffer);
			ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(FieldNames._fesmtp, SmtpEdit.Buffer);
			// Params layout: char 1 is Y or N for secure, chars 2-6 hold the port right-justified
			// to width 5, chars 7-10 are spaces, and the account starts at char 11. For example,
			// secure on port 587 with account bob gives "Y  587    bob".
			cParam = (bool)oDCSecureCBX.Checked ? "Y" : "N";
			cParam += XSharp.RT.Functions.Str2((__Float)oDCPortSLE.Buffer, 5);
			cParam = (string)(cParam + XSharp.Core.Functions.Space(4) + oDCAccountSLE.Buffer);
			ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(FieldNames._feparams, cParam);
			ZipCodes.Functions.GLOoIVOPERID.RecUnLockCommit();
		}

		// Runs even when no record was written, so the parent always receives the current screen
		// values.
		SaveParentArray();

		oCCPBSave.Disable();
		oDCNameSLE.SetFocus();
		return __Usual._NIL;
	}

	public virtual __Usual SaveParentArray(params __Usual[] args)
	{
		__Array aEMailParams;

		// Eight positional elements: trimmed name, from, reply and SMTP server, the port value,
		// the secure flag, the trimmed account, and a final empty string.
		aEMailParams = new __Array(new __Usual[] {
			XSharp.Core.Functions.RTrim((string)oDCNameSLE.Buffer),
			XSharp.Core.Functions.RTrim((string)oDCFromSLE.Buffer),
			XSharp.Core.Functions.RTrim((string)oDCReplySLE.Buffer),
			XSharp.Core.Functions.RTrim((string)SmtpEdit.Buffer),
			oDCPortSLE.Buffer,
			oDCSecureCBX.Checked,
			XSharp.Core.Functions.RTrim((string)oDCAccountSLE.Buffer),
			XSharp.Core.Functions.Space(0)});

		// Late-bound assignment by property name, so the parent window object must expose
		// EMailParams.
		XSharp.RT.Functions.IVarPut(oParentWD, "EMailParams", aEMailParams);

		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		oDCPortSLE.Buffer = 25;

		// All six text edits share HelpText as their ParentFx; the checkbox gets none.
		oDCNameSLE.ParentFx = new __Usual(HelpText);
		oDCFromSLE.ParentFx = new __Usual(HelpText);
		oDCReplySLE.ParentFx = new __Usual(HelpText);
		SmtpEdit.ParentFx = new __Usual(HelpText);
		oDCPortSLE.ParentFx = new __Usual(HelpText);
		oDCAccountSLE.ParentFx = new __Usual(HelpText);

		if (ZipCodes.Functions.GLOlDEMO)
		{
			oDCNameSLE.Buffer = XSharp.Core.Functions.Space(0);
			oDCFromSLE.Buffer = XSharp.Core.Functions.Space(0);
			oDCReplySLE.Buffer = XSharp.Core.Functions.Space(0);
			SmtpEdit.Buffer = XSharp.Core.Functions.Space(0);
			oDCPortSLE.Buffer = 0;
			oDCSecureCBX.Checked = false;
			oDCAccountSLE.Buffer = XSharp.Core.Functions.Space(0);
		}
		else
		{
			// Positions on the current user's record. The params field is then re-read for each of
			// its three slices below.
			ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
			oDCNameSLE.Buffer = XSharp.Core.Functions.RTrim((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fename));
			oDCFromSLE.Buffer = XSharp.Core.Functions.RTrim((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fefrom));
			oDCReplySLE.Buffer = XSharp.Core.Functions.RTrim((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fereply));
			SmtpEdit.Buffer = XSharp.Core.Functions.RTrim((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fesmtp));
			// The port comes from chars 2-6 through Val, secure from char 1 being "Y", and the
			// account from chars 11-50 trimmed, matching the layout SaveEdits writes.
			oDCPortSLE.Buffer = XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._feparams), 2, 5));
			oDCSecureCBX.Checked = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._feparams), 1, 1), "Y") ? true : false;
			oDCAccountSLE.Buffer = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._feparams), 11, 40));
		}

		// Snapshots are taken after loading, so loaded values do not count as edits and Save stays
		// disabled until a control differs.
		cRName = (string)oDCNameSLE.Buffer;
		cRFrom = (string)oDCFromSLE.Buffer;
		cRReply = (string)oDCReplySLE.Buffer;
		SavedSmtp = (string)SmtpEdit.Buffer;
		cRPort = (string)oDCPortSLE.CurrentText;
		lRSecure = (bool)oDCSecureCBX.Checked;
		cRAccount = (string)oDCAccountSLE.Buffer;

		return true;
	}
}
