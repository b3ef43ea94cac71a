/*
 * Removes repeated occurrences of one code from a Contact, List or Worker support file, keeping
 * one per record-number group. PostInit wires the controls and loads the type choices, and
 * XPreShow enables the entry controls. Picking a type runs EditChange, which maps the text to a
 * letter and calls EditChange2 to set the shared static TablePrefix and CodeTitle used by the code
 * lookup. PBStart confirms through PBInfo and can reindex. It then walks the file backward,
 * deleting every match after the first in each oano group while counters and a progress bar report
 * totals.
 */
using System;
using XSharp;

public partial class DupCodeWindow : XDataWindow
{
	protected XArraySLE oDCTypeSLE;
	protected XCodesSLE oDCCodeSLE;
	protected XDescControl oDCDescSLE;
	protected XPushButtonBold oCCPBStart;
	protected XProgressBar oDCPrintBar;
	protected XPushButtonBold oCCPBCancel;
	protected VO.FixedText oDCTypeFx;
	protected VO.FixedText oDCCodeFx;
	protected VO.FixedText oDCDescriptionFx;
	protected XPushButton oCCPBInfo;
	protected XHelpText HelpText;
	protected XFixedText10 oDCFxChecked;
	protected XFixedText10 oDCFxFound;
	protected XFixedText10 oDCFxRemoved;
	protected XFixedText10 oDCCheckedFx;
	protected XFixedText10 oDCFoundFx;
	protected XFixedText10 oDCRemovedFx;
	/// <summary>
	/// Static, so it is shared by every instance of this window. EditChange2 sets it and appends
	/// "Code" or "Desc" to build order names, so "G" gives ListCode and ListDesc.
	/// </summary>
	internal static string TablePrefix = "";
	internal static string CodeTitle = "";
	/// <summary>
	/// Holds the one-letter type. Space(1) means no type is chosen, which PBStart treats as empty
	/// and refuses to start.
	/// </summary>
	private string cType;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x)
	{
		// Clipper-style optional argument: when none is passed, the event is NIL and oControl
		// stays null.
		__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		object oControl;

		if (!(oControlEvent == __Usual._NIL))
			oControl = __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		else
			oControl = null;

		// The base handler runs first. When lSkipEdit is set, the type logic below is skipped.
		base.EditChange(oControlEvent);
		if (lSkipEdit)
			return __Usual._NIL;

		// Only edits in the type control change the file selection.
		if ((__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldSymbols._typesle)
		{
			if (XSharp.RT.Functions.Empty(oDCTypeSLE.CurrentText))
			{
				// Clearing the type blanks cType and clears and disables the code box, so PBStart
				// returns at once.
				cType = XSharp.Core.Functions.Space(1);
				oDCCodeSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCodeSLE.Disable();
			}
			else if (__Usual.__InexactEquals(oDCTypeSLE.CurrentText, "List"))
				this.EditChange2("G");
			else if (__Usual.__InexactEquals(oDCTypeSLE.CurrentText, "Contact"))
				this.EditChange2("V");
			else if (__Usual.__InexactEquals(oDCTypeSLE.CurrentText, "Worker"))
				this.EditChange2("W");
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cTemType" })]
	public virtual __Usual EditChange2(params __Usual[] x)
	{
		__Usual cTemType = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

		// cType is stored even for a letter not matched below. Such a letter leaves TablePrefix
		// and CodeTitle as the previous call set them. "C" and "E" are not offered by EditChange,
		// so they are reached only by a direct call.
		cType = (string)cTemType;

		if (__Usual.__InexactEquals(cTemType, "G"))
		{
			TablePrefix = "List";
			CodeTitle = "LIST";
		}
		else if (__Usual.__InexactEquals(cTemType, "V"))
		{
			TablePrefix = "Votr";
			CodeTitle = "CONTACT";
		}
		else if (__Usual.__InexactEquals(cTemType, "W"))
		{
			TablePrefix = "Work";
			CodeTitle = "WORKER";
		}
		else if (__Usual.__InexactEquals(cTemType, "C"))
		{
			TablePrefix = "Cont";
			CodeTitle = "RECEIPT";
		}
		else if (__Usual.__InexactEquals(cTemType, "E"))
		{
			TablePrefix = "Exp";
			CodeTitle = "EXPENSE";
		}

		// Points the code lookup at the chosen prefix's orders, for example "Votr" gives VotrCode
		// and VotrDesc with title CONTACT.
		oDCCodeSLE.ResetOrd(TablePrefix + "Code", TablePrefix + "Desc", CodeTitle);
		oDCCodeSLE.Enable();

		oDCCodeSLE.ParentMs = "Enter the " + CodeTitle + " code to be changed.  Hit <F3> to Search.";
		oDCDescSLE.ParentMs = "Enter the description of the " + CodeTitle + " code to be changed.  Hit <F3> to Search.";

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		__Usual nParAct = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

		// 0 locks the inputs and shows the counters and progress bar for a run. Any other value
		// restores the entry layout.
		if (__Usual.__InexactEquals(nParAct, (__Usual)0))
		{
			oDCTypeSLE.Disable();
			oDCCodeSLE.Disable();
			oDCDescSLE.Disable();
			oCCPBStart.Disable();

			oDCTypeFx.Disable();
			oDCCodeFx.Disable();
			oDCDescriptionFx.Disable();
			HelpText.Disable();

			oCCPBInfo.Hide();
			oDCFxChecked.Show();
			oDCFxFound.Show();
			oDCFxRemoved.Show();
			oDCCheckedFx.Show();
			oDCFoundFx.Show();
			oDCRemovedFx.Show();
			oDCPrintBar.Show();
		}
		else
		{
			oDCTypeSLE.Enable();
			oDCCodeSLE.Enable();
			oDCDescSLE.Enable();
			oCCPBStart.Enable();

			oDCTypeFx.Enable();
			oDCCodeFx.Enable();
			oDCDescriptionFx.Enable();
			HelpText.Enable();

			oCCPBInfo.Show();
			oDCFxChecked.Hide();
			oDCFxFound.Hide();
			oDCFxRemoved.Hide();
			oDCCheckedFx.Hide();
			oDCFoundFx.Hide();
			oDCRemovedFx.Hide();
			oDCPrintBar.Hide();
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBInfo(params __Usual[] x)
	{
		string cMsg;
		bool lRet;

		cMsg = "";
		cMsg = "This program goes through the specified support file and removes all but one of the specified code, keeping the most recent.";
		cMsg += "\r\n\r\nIs this what you want to do?";
		lRet = ZipCodes.Functions.YesNoBox(cMsg, "What this program does");
		if (lRet)
		{
			lRet = ZipCodes.Functions.YesNoBox("This program makes permanent additions and changes to your database.  The changes CANNOT be undone except by restoring your backup.  HAVE YOU BACKED UP YOUR FILPAC DATABASE?  (Those would be all the files in your " + ZipCodes.Functions.GLOcDATAPATH + " folder with the extension *.KSH)", "What about a Backup?");
			if (!lRet)
				ZipCodes.Functions.MsgBox("THEN DO IT NOW !", "Backup First");
		}
		// The result is false if the user declined either question, and in that case the window is
		// closed.
		if (!lRet)
			CloseWindow();
		return lRet;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] x)
	{
		XUseFile oUseFile = null;
		string cMsg = "";

		// Short-circuit: PBInfo runs only once a type has been chosen, so no dialog appears for an
		// empty type.
		if (XSharp.RT.Functions.Empty(cType) || !(bool)this.PBInfo())
			return __Usual._NIL;

		if (ZipCodes.Functions.YesNoBox("Do you wish to reindex?  (Eveyone must be out of the system)", "REINDEX Y/N"))
		{
			// The global handle for the chosen type is closed before XCdxfile and reopened
			// afterwards with the FILE order.
			if (XSharp.RT.Functions.__StringEquals(cType, "G"))
				ZipCodes.Functions.GLOoIVGOPNKSH.Close();
			else if (XSharp.RT.Functions.__StringEquals(cType, "V"))
				ZipCodes.Functions.GLOoIVVOPNKSH.Close();
			else if (XSharp.RT.Functions.__StringEquals(cType, "W"))
				ZipCodes.Functions.GLOoIVWOPNKSH.Close();

			ZipCodes.Functions.XCdxfile(cType + "OPN", 1); //Index

			if (XSharp.RT.Functions.__StringEquals(cType, "G"))
			{
				ZipCodes.Functions.GLOoIVGOPNKSH = new XUseFile("GOPN", "GOPN", true, false, 7);
				ZipCodes.Functions.GLOoIVGOPNKSH.SetOrder("FILE");
			}
			else if (XSharp.RT.Functions.__StringEquals(cType, "V"))
			{
				ZipCodes.Functions.GLOoIVVOPNKSH = new XUseFile("VOPN", "VOPN", true, false, 7);
				ZipCodes.Functions.GLOoIVVOPNKSH.SetOrder("FILE");
			}
			else if (XSharp.RT.Functions.__StringEquals(cType, "W"))
			{
				ZipCodes.Functions.GLOoIVWOPNKSH = new XUseFile("WOPN", "WOPN", true, false, 7);
				ZipCodes.Functions.GLOoIVWOPNKSH.SetOrder("FILE");
			}
		}

		this.EnableDisableControls(0);

		// The scan uses its own handle, separate from the global one.
		if (XSharp.RT.Functions.__StringEquals(cType, "G"))
			oUseFile = new XUseFile("GOPN", "GOPN", true, false, 7);
		else if (XSharp.RT.Functions.__StringEquals(cType, "V"))
			oUseFile = new XUseFile("VOPN", "VOPN", true, false, 7);
		else if (XSharp.RT.Functions.__StringEquals(cType, "W"))
			oUseFile = new XUseFile("WOPN", "WOPN", true, false, 7);

		oUseFile.SetOrder("FILE");

		// The bar's range is the key count, and it advances once per record visited.
		oDCPrintBar.InitShow(oUseFile.OrderKeyCount());

		oUseFile.GoBottom();
		// The entered code is padded to 10 characters to match the ocode field, so "AB" becomes
		// "AB" followed by eight spaces.
		cMsg = XSharp.RT.Functions.PadR(oDCCodeSLE.Buffer, 10, " ");
		// nPasses counts deletions, nTrash counts matches found, and nPasses2 counts records
		// checked.
		int nPasses = 0;
		int nTrash = 0;
		int nPasses2 = 0;

		while (!(bool)oUseFile.BoF)
		{
			// Moving upward, each run of equal oano values forms one group, and lChked resets per
			// group.
			int nThisCont = (int)oUseFile.FIELDGET(FieldSymbols._oano);
			bool lChked = false;
			while (__Usual.__InexactEquals(oUseFile.FIELDGET(FieldSymbols._oano), nThisCont) && !(bool)oUseFile.BoF)
			{
				oDCFxChecked.Buffer = XSharp.RT.Functions.Transform(++nPasses2, "9,999,999");
				if (__Usual.__InexactEquals(oUseFile.FIELDGET(FieldSymbols._ocode), cMsg))
				{
					oDCFxFound.Buffer = XSharp.RT.Functions.Transform(++nTrash, "9,999,999");
					// The first match met in a group is kept and later ones are deleted. A group
					// holding three matches adds 3 to found and 2 to removed.
					if (lChked)
					{
						oUseFile.Delete();
						oDCFxRemoved.Buffer = XSharp.RT.Functions.Transform(++nPasses, "9,999,999");
					}
					else
					{
						lChked = true;
					}
				}
				oDCPrintBar.Advance(1);
				// Skip(-1) moves toward the top. Reaching it sets BoF, which ends both loops.
				oUseFile.Skip(-1);
			}
		}

		oUseFile.Close();

		ZipCodes.Functions.MsgBox("Finished");

		// Restores the entry controls once the run finishes.
		this.EnableDisableControls(1);

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// Links the code box to the description box. All three inputs show their ParentMs prompts
		// in HelpText.
		oDCCodeSLE.DescControl = new __Usual((object)oDCDescSLE);

		oDCTypeSLE.ParentFx = new __Usual((object)HelpText);
		oDCCodeSLE.ParentFx = new __Usual((object)HelpText);
		oDCDescSLE.ParentFx = new __Usual((object)HelpText);

		cType = XSharp.Core.Functions.Space(1);
		// The limit of 7 fits the longest choice, "Contact". The blank choice lets the user clear
		// the type.
		oDCTypeSLE.TextLimit = 7;
		oDCTypeSLE.TheArray = new __Array(new __Usual[] { XSharp.Core.Functions.Space(0), "Contact", "List", "Worker" });
		oDCTypeSLE.ParentMs = "Use the Up/Down arrow keys to select , leave blank or enter " + "\"Contact\"" + ", " + "\"List\"" + " or " + "\"Worker\"" + ".";
		oDCTypeSLE.Editable = false;
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x)
	{
		// The window opens in entry mode, with the counters and progress bar hidden.
		this.EnableDisableControls(1);
		return true;
	}
}
