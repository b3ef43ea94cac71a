/*
 * Lets the user move every entry filed under one code to another code, and possibly another type
 * (List, Contact, Worker, Receipt or Expense). EditChange reacts to the two type boxes and hands
 * off to EditChange2 (source) or EditChange3 (target). Those methods set cGlobalType and cToType
 * and point the code lookups at the matching tables. PBStart reads the chosen codes and asks for
 * confirmation. It then either rewrites the open-items file in place (same type) or moves records
 * to the target type's file, adjusting MASTER and LOGHIS counters on the way. Finally it re-keys
 * GROUPS entries under both the new branch and the same-type branch.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class CodeChangeWindow : XDataWindow
{
	protected XArraySLE oDCGlobalTypeSLE;
	protected XCodesSLE oDCFromCodeSLE;
	protected XDescControl oDCFromDescSLE;
	protected XArraySLE oDCToTypeSLE;
	protected XCodesSLE oDCToCodeSLE;
	protected XDescControl oDCToDescSLE;
	protected XHelpText HelpText;
	protected XPushButton10 oCCPBStart;
	protected XProgressBar oDCPrintBar;
	protected XPushButton10 oCCPBCancel;
	protected XFixedText10Bold oDCTypeFx;
	protected XFixedText10Bold oDCCodeFx;
	protected XFixedText10Bold oDCDescriptionFx;
	protected XFixedText10 oDCToTypeFx;
	protected XFixedText10 oDCToCodeFx;
	protected XFixedText10 oDCToDescFx;
	protected VO.FixedText oDCChangeToFx;
	/// <summary>
	/// Single-letter source type (G, V, W, C or E), or Space(1) until a type is chosen. PBStart
	/// uses it to pick the file name and the MASTER counter field.
	/// </summary>
	private string cGlobalType;
	/// <summary>
	/// Single-letter target type, kept in step with cGlobalType by EditChange2 and set directly by
	/// EditChange3.
	/// </summary>
	private string cToType;

	/// <summary>
	/// Dispatches on which control changed. Each known type label is mapped to its letter: List=G,
	/// Contact=V, Worker=W, Receipt=C, Expense=E.
	/// </summary>
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oControl = IsNil(oControlEvent) ? null : __Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		base.EditChange(oControlEvent);

		// Set while text is changed in code; returning early keeps those programmatic updates from
		// re-running the type handling below.
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		if ((__Symbol)IVarGet(oControl, "NameSym") == FieldSymbols._globaltypesle)
		{
			// A blank type leaves nothing to look codes up in, so the code field is emptied and
			// disabled.
			if (Empty(oDCGlobalTypeSLE.CurrentText))
			{
				oDCFromCodeSLE.Buffer = Space(0);
				oDCFromCodeSLE.Disable();
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "List"))
			{
				EditChange2("G");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Contact"))
			{
				EditChange2("V");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Worker"))
			{
				EditChange2("W");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Receipt"))
			{
				EditChange2("C");
			}
			else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Expense"))
			{
				EditChange2("E");
			}
		}
		else if ((__Symbol)IVarGet(oControl, "NameSym") == FieldSymbols._totypesle)
		{
			if (Empty(oDCToTypeSLE.CurrentText))
			{
				oDCToCodeSLE.Buffer = Space(0);
				oDCToCodeSLE.Disable();
			}
			else if (__Usual.__InexactEquals(oDCToTypeSLE.CurrentText, "List"))
			{
				EditChange3("G");
			}
			else if (__Usual.__InexactEquals(oDCToTypeSLE.CurrentText, "Contact"))
			{
				EditChange3("V");
			}
			else if (__Usual.__InexactEquals(oDCToTypeSLE.CurrentText, "Worker"))
			{
				EditChange3("W");
			}
			else if (__Usual.__InexactEquals(oDCToTypeSLE.CurrentText, "Receipt"))
			{
				EditChange3("C");
			}
			else if (__Usual.__InexactEquals(oDCToTypeSLE.CurrentText, "Expense"))
			{
				EditChange3("E");
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Applies a new source type. It points the From code lookup at that type's Code/Desc tables
	/// and narrows the target choices. G, V and W may move between each other, while C and E may
	/// only stay as they are.
	/// </summary>
	public virtual __Usual EditChange2(params __Usual[] args)
	{
		__Usual cType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string oControl = "";
		string cTemp = "";
		string cType2 = "";
		string cTemp2 = "";

		// Saved before branching so PBStart sees the source type even if the target is later
		// changed.
		cGlobalType = (string)cType;
		if (__Usual.__InexactEquals(cType, "G"))
		{
			oControl = "List";
			cTemp = "LIST";
		}
		else if (__Usual.__InexactEquals(cType, "V"))
		{
			oControl = "Votr";
			cTemp = "CONTACT";
		}
		else if (__Usual.__InexactEquals(cType, "W"))
		{
			oControl = "Work";
			cTemp = "WORKER";
		}
		else if (__Usual.__InexactEquals(cType, "C"))
		{
			oControl = "Cont";
			cTemp = "RECEIPT";
		}
		else if (__Usual.__InexactEquals(cType, "E"))
		{
			oControl = "Exp";
			cTemp = "EXPENSE";
		}

		// The prefix and label pair gives names such as "VotrCode"/"VotrDesc" with the label
		// "CONTACT" for type V.
		oDCFromCodeSLE.ResetOrd(oControl + "Code", oControl + "Desc", cTemp);
		oDCFromCodeSLE.Enable();
		oDCFromCodeSLE.ParentMs = "Enter the " + cTemp + " code to be changed.  Hit <F3> to Search.";
		oDCFromDescSLE.ParentMs = "Enter the description of the " + cTemp + " code to be changed.  Hit <F3> to Search.";

		// Instr tests whether cType occurs within "GVW", so this branch takes List, Contact and
		// Worker.
		if (Instr((string)cType, "GVW"))
		{
			oDCToTypeSLE.TheArray = new __Array(new __Usual[] { Space(0), "Contact", "List", "Worker" });
			oDCToTypeSLE.ParentMs = "Use the Up/Down arrow keys to select , leave blank or enter " +
				"\"Contact\", \"List\" or \"Worker\".";
			// A receipt or expense target left over from an earlier choice is invalid here, so it
			// is cleared and the target falls back to the source type.
			if (Instr(cToType, "CE"))
			{
				cToType = Space(1);
			}
			// An existing G/V/W target is kept. Otherwise the target defaults to the source: e.g.
			// source V with cToType reset to a space falls through to the V branch, giving cToType
			// "V" and To text "Contact".
			if (cToType == "G")
			{
				cType2 = "List";
				cTemp2 = "LIST";
			}
			else if (cToType == "V")
			{
				cType2 = "Votr";
				cTemp2 = "CONTACT";
			}
			else if (cToType == "W")
			{
				cType2 = "Work";
				cTemp2 = "WORKER";
			}
			else if (__Usual.__InexactEquals(cType, "G"))
			{
				cToType = "G";
				cType2 = "List";
				cTemp2 = "LIST";
				oDCToTypeSLE.CurrentText = "List";
			}
			else if (__Usual.__InexactEquals(cType, "V"))
			{
				cToType = "V";
				cType2 = "Votr";
				cTemp2 = "CONTACT";
				oDCToTypeSLE.CurrentText = "Contact";
			}
			else if (__Usual.__InexactEquals(cType, "W"))
			{
				cToType = "W";
				cType2 = "Work";
				cTemp2 = "WORKER";
				oDCToTypeSLE.CurrentText = "Worker";
			}
		}
		else if (__Usual.__InexactEquals(cType, "C"))
		{
			// Receipts and expenses can only be renumbered within their own type, so the target is
			// forced to match the source.
			cToType = "C";
			cType2 = "Cont";
			cTemp2 = "RECEIPT";
			oDCToTypeSLE.TheArray = new __Array(new __Usual[] { Space(0), "Receipt" });
			oDCToTypeSLE.ParentMs = "Leave blank or enter " +
				"\"Receipt\".";
			oDCToTypeSLE.CurrentText = "Receipt";
		}
		else if (__Usual.__InexactEquals(cType, "E"))
		{
			cToType = "E";
			cType2 = "Exp";
			cTemp2 = "EXPENSE";
			oDCToTypeSLE.TheArray = new __Array(new __Usual[] { Space(0), "Expense" });
			oDCToTypeSLE.ParentMs = "Leave blank or enter " +
				"\"Expense\".";
			oDCToTypeSLE.CurrentText = "Expense";
		}
		// cType2 stays empty when no target was chosen, and then the To code lookup is left
		// untouched.
		if (!Empty(cType2))
		{
			oDCToCodeSLE.ResetOrd(cType2 + "Code",
				cType2 + "Desc", cTemp2);
			oDCToCodeSLE.Enable();
			oDCToCodeSLE.ParentMs = "Enter the new " + cTemp2 + " code.  Hit <F3> to Search.";
			oDCToDescSLE.ParentMs = "Enter the description of the new " + cTemp2 + " code.  Hit <F3> to Search.";
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Applies a new target type: it records cToType and points the To code lookup at that type's
	/// tables, with matching help messages.
	/// </summary>
	public virtual __Usual EditChange3(params __Usual[] args)
	{
		__Usual cType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string oControl = "";
		string cTemp = "";

		cToType = (string)cType;
		if (__Usual.__InexactEquals(cType, "G"))
		{
			oControl = "List";
			cTemp = "LIST";
		}
		else if (__Usual.__InexactEquals(cType, "V"))
		{
			oControl = "Votr";
			cTemp = "CONTACT";
		}
		else if (__Usual.__InexactEquals(cType, "W"))
		{
			oControl = "Work";
			cTemp = "WORKER";
		}
		else if (__Usual.__InexactEquals(cType, "C"))
		{
			oControl = "Cont";
			cTemp = "RECEIPT";
		}
		else if (__Usual.__InexactEquals(cType, "E"))
		{
			oControl = "Exp";
			cTemp = "EXPENSE";
		}

		oDCToCodeSLE.ResetOrd(oControl + "Code", oControl + "Desc", cTemp);
		oDCToCodeSLE.Enable();
		oDCToCodeSLE.ParentMs = "Enter the new " + cTemp + " code.  Hit <F3> to Search.";
		oDCToDescSLE.ParentMs = "Enter the description of the new " + cTemp + " code.  Hit <F3> to Search.";
		return __Usual._NIL;
	}

	/// <summary>
	/// Runs the change after a Yes/No confirmation. Returns false if declined, true when finished,
	/// and NIL if the user aborts during the move loop.
	/// </summary>
	public virtual __Usual PBStart(params __Usual[] args)
	{
		OldCodeScope scope = new OldCodeScope();
		string cNewCode = "";
		string cNewDesc = "";
		scope.cOldCode = "";
		string cMessage = "";
		string cDesc = "";
		__Usual lRet;

		// Codes are padded to 10 characters, so "AB" becomes "AB" followed by eight spaces and
		// compares against stored codes of that width.
		cNewCode = PadR(oDCToCodeSLE.CurrentText, 10, " ");
		cNewDesc = AllTrim((string)oDCToDescSLE.CurrentText);
		scope.cOldCode = PadR(oDCFromCodeSLE.CurrentText, 10, " ");
		// Timestamp of today's DToS date followed by Time24(), written to the Fdt field of every
		// touched record.
		cDesc = DToS(Today()) + Time24();
		cMessage = "Please confirm that you're changing " + XSayType(cGlobalType) + " code " + RTrim(scope.cOldCode) + " (" +
			RTrim((string)oDCFromDescSLE.CurrentText) + ") to " + XSayType(cToType) + " code " + RTrim(cNewCode) + " (" +
			RTrim(cNewDesc) + ").  The only way to \"rewind\" this procedure would be to involve tech support, " +
			"or to restore from your backup.\r\n\r\n";
		cMessage = cMessage + "Are you sure you want to do this?";
		if (!YesNoBox(cMessage, "Confirm Replacement"))
		{
			lRet = false;
		}
		else
		{
			XUseFile oUseFile1, oUseFile2 = null, oUseFile3, oUseFile4, oUseFile5;
			__Symbol FilX17 = default(__Symbol);
			__Symbol Fil17X = default(__Symbol);
			int NRECNO = 0;
			int DBCOUNT = 0;
			int ID = 0;
			string cLogin = "";

			// Source file name is the type letter plus "OPN", except receipts use "R": V gives
			// "VOPN", C gives "ROPN".
			oUseFile1 = new XUseFile((cGlobalType == "C" ? "R" : cGlobalType) + "OPN", (cGlobalType == "C" ? "R" : cGlobalType) + "OPN", true, false, 7);
			// Same type means records stay in their file and only fields are rewritten.
			if (cGlobalType == cToType)
			{
				// changing descriptions
				if (cGlobalType != "G")
				{
					HelpText.Buffer = "Changing Descriptions";
					oUseFile1.Replace(cNewDesc, FieldSymbols._odesc,
						new __Usual(new CodeBlock3(scope.OcodeMatchesDesc, " {||_FIELD->OCODE=cOldCode .AND. !DELETED()}")));
				}
				// changing codes
				HelpText.Buffer = "Changing Codes";
				// Fdt is stamped before OCODE is changed because every condition block tests OCODE
				// against the old code. Once OCODE is rewritten those records would no longer
				// match.
				oUseFile1.Replace(cDesc, FieldSymbols.Fdt,
					new __Usual(new CodeBlock3(scope.OcodeMatchesCode, " {||_FIELD->OCODE=cOldCode .AND. !DELETED()}")));
				oUseFile1.Replace(cNewCode, FieldSymbols._ocode,
					new __Usual(new CodeBlock3(scope.OcodeMatchesRecord, " {||_FIELD->OCODE=cOldCode .AND. !DELETED()}")));
				// For receipts, EOPN records whose OPROG holds the old code are re-pointed too,
				// with the stamp again written before the field the condition tests.
				if (cGlobalType == "C")
				{
					oUseFile2 = new XUseFile("EOPN", "EOPN", true, false, 7);
					HelpText.Buffer = "Checking Events";
					oUseFile2.Replace(cDesc, FieldSymbols.Fdt,
						new __Usual(new CodeBlock3(scope.OprogMatchesEvent, " {||_FIELD->OPROG=cOldCode .AND. !DELETED()}")));
					oUseFile2.Replace(cNewCode, FieldSymbols._oprog,
						new __Usual(new CodeBlock3(scope.OprogMatchesRecord, " {||_FIELD->OPROG=cOldCode .AND. !DELETED()}")));
				}
			}
			else
			{
				// FilX17 is the MASTER counter field for the source type and Fil17X the one for
				// the target. Receipts and expenses never reach this branch.
				if (cGlobalType == "G")
				{
					FilX17 = FieldSymbols._flist;
				}
				else if (cGlobalType == "V")
				{
					FilX17 = FieldSymbols._fcontact;
				}
				else if (cGlobalType == "W")
				{
					FilX17 = FieldSymbols._fworker;
				}
				if (cToType == "G")
				{
					Fil17X = FieldSymbols._flist;
				}
				else if (cToType == "V")
				{
					Fil17X = FieldSymbols._fcontact;
				}
				else if (cToType == "W")
				{
					Fil17X = FieldSymbols._fworker;
				}
				oUseFile3 = new XUseFile("MASTER", "MASTER", true, false, 7);
				oUseFile3.SetOrder("FILE");
				oUseFile4 = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
				oUseFile4.SetOrder("LOG");

				oUseFile2 = new XUseFile((cToType == "C" ? "R" : cToType) + "OPN", (cToType == "C" ? "R" : cToType) + "OPN", true, false, 7);
				// The record number is saved and restored around Count, so the loop below starts
				// at the first old-code record found by Seek. DBCOUNT sizes the progress bar.
				oUseFile1.SetOrder("CODE");
				oUseFile1.BranchOnly = true;
				oUseFile1.Seek(scope.cOldCode, false, false);
				NRECNO = (int)oUseFile1.RecNo;
				DBCOUNT = (int)oUseFile1.Count(__Usual._NIL,
					new __Usual(new CodeBlock3(scope.OcodeEquals, "{||_FIELD->OCODE=cOldCode}")));
				oUseFile1.GoTo(NRECNO);
				oDCPrintBar.InitShow(DBCOUNT);
				HelpText.Buffer = "Moving " + LTrim(Str2(DBCOUNT, 7)) + " code entries.";
				// Walks the CODE order while OCODE still matches, copying each entry to the target
				// file.
				while (__Usual.__InexactEquals(oUseFile1.FIELDGET(FieldSymbols._ocode), scope.cOldCode) && !(bool)oUseFile1.EoF)
				{
					DoEvents();
					// Checked after DoEvents so a cancel click stops the move between records.
					if (lAbortWindow)
					{
						return __Usual._NIL;
					}
					ID = (int)oUseFile1.FIELDGET(FieldSymbols._oano);
					cLogin = (string)oUseFile1.FIELDGET(FieldSymbols._oplg);
					// MASTER counters move one entry from source to target, never dropping below
					// zero. E.g. List 3/Contact 0 becomes 2/1 for a G-to-V move.
					if ((bool)oUseFile3.Seek(ID, false, false))
					{
						oUseFile3.RecLock();
						if ((bool)(oUseFile3.FIELDGET(FilX17) > 0))
						{
							oUseFile3.FIELDPUT(FilX17, oUseFile3.FIELDGET(FilX17) - 1);
						}
						oUseFile3.FIELDPUT(Fil17X, oUseFile3.FIELDGET(Fil17X) + 1);
						oUseFile3.RecUnLock();
					}
					// LOGHIS rows for this ID and login are found by the combined key and retagged
					// with the target type until either key part stops matching.
					if (!Empty(cLogin))
					{
						oUseFile4.Seek(Str2(ID, 7) + cLogin, false, false);
						while (__Usual.__InexactEquals(oUseFile4.FIELDGET(FieldSymbols._f17ano), ID) &&
							__Usual.__InexactEquals(oUseFile4.FIELDGET(FieldSymbols._f17log), cLogin) &&
							!(bool)oUseFile4.EoF)
						{
							oUseFile4.RecLock();
							oUseFile4.FIELDPUT(FieldSymbols._f17tip, cToType);
							oUseFile4.UnLock();
							oUseFile4.Skip(1);
						}
					}
					// The copied record gets the new code and description and keeps the source's
					// account, date, county, mail and log values.
					oUseFile2.LockAppend();
					oUseFile2.FIELDPUT(FieldSymbols._oano, oUseFile1.FIELDGET(FieldSymbols._oano));
					oUseFile2.FIELDPUT(FieldSymbols._ocode, cNewCode);
					oUseFile2.FIELDPUT(FieldSymbols._odate, oUseFile1.FIELDGET(FieldSymbols._odate));
					if (cToType != "G")
					{
						oUseFile2.FIELDPUT(FieldSymbols._odesc, cNewDesc);
					}
					oUseFile2.FIELDPUT(FieldSymbols._ocounty, oUseFile1.FIELDGET(FieldSymbols._ocounty));
					oUseFile2.FIELDPUT(FieldSymbols._omail, oUseFile1.FIELDGET(FieldSymbols._omail));
					oUseFile2.FIELDPUT(FieldSymbols._oplg, cLogin);
					oUseFile2.FIELDPUT(FieldSymbols._olog, oUseFile1.FIELDGET(FieldSymbols._olog));
					oUseFile2.XReplQ();
					oUseFile2.FIELDPUT(FieldSymbols.Fdt, cDesc);
					oUseFile2.RecUnLock();
					oDCPrintBar.Advance(1);
					oUseFile1.Skip(1);
				}
				HelpText.Buffer = "Cleaning up file";
				// The source copies are removed only after all of them are appended, by scanning
				// in natural order for the old code.
				oUseFile1.SetOrder(0);
				oUseFile1.Delete(new __Usual(new CodeBlock3(scope.OcodeEquals, "{||_FIELD->OCODE=cOldCode}")));
				oDCPrintBar.Hide();
				oUseFile2.Close();
				oUseFile3.Close();
			}
			oUseFile1.Close();
			// GROUPS entries keyed by source type plus old code, e.g. "V" + "AB        ", are
			// rewritten to the new type and code.
			oUseFile5 = new XUseFile("GROUPS", "GROUPS", true, false, 7);
			oUseFile5.SetOrder("CODE");
			// When neither type nor code changes, the rewritten record would keep the same key and
			// the seek would find it forever, so the loop is skipped.
			bool lSameKey = cGlobalType == cToType && cNewCode == scope.cOldCode;
			while (!lSameKey)
			{
				// Each pass re-seeks because the rewritten record leaves the old key. The loop
				// ends when no record remains under it.
				if (!(bool)oUseFile5.Seek(cGlobalType + scope.cOldCode))
				{
					break;
				}
				oUseFile5.RecLock();
				oUseFile5.FIELDPUT(FieldSymbols._fcode, cNewCode);
				oUseFile5.FIELDPUT(FieldSymbols._ftype, cToType);
				oUseFile5.XReplDT();
				oUseFile5.RecUnLockCommit();
			}
			oUseFile5.Close();
			HelpText.Buffer = "Finished!";
			lRet = true;
		}
		return lRet;
	}

	/// <summary>
	/// Links each code field to its description control and routes help messages to HelpText. It
	/// then starts both type boxes with a one-space type, so no letter comparison matches before
	/// the user picks.
	/// </summary>
	public override __Usual PostInit(params __Usual[] args)
	{
		oDCFromCodeSLE.DescControl = new __Usual(oDCFromDescSLE);
		oDCToCodeSLE.DescControl = new __Usual(oDCToDescSLE);

		oDCGlobalTypeSLE.ParentFx = new __Usual(HelpText);
		oDCFromCodeSLE.ParentFx = new __Usual(HelpText);
		oDCFromDescSLE.ParentFx = new __Usual(HelpText);
		oDCToTypeSLE.ParentFx = new __Usual(HelpText);
		oDCToCodeSLE.ParentFx = new __Usual(HelpText);
		oDCToDescSLE.ParentFx = new __Usual(HelpText);

		cGlobalType = Space(1);
		// Seven characters fits the longest labels, "Contact", "Receipt" and "Expense".
		oDCGlobalTypeSLE.TextLimit = 7;
		oDCGlobalTypeSLE.TheArray = new __Array(new __Usual[] { Space(0), "Contact", "List", "Worker", "Receipt", "Expense" });
		oDCGlobalTypeSLE.ParentMs = "Use the Up/Down arrow keys to select , leave blank " +
			"or enter \"Contact\", \"List\", \"Worker\", \"Receipt\" or \"Expense\".";
		oDCGlobalTypeSLE.Editable = false;

		cToType = Space(1);
		oDCToTypeSLE.TextLimit = 7;
		oDCToTypeSLE.TheArray = new __Array(new __Usual[] { Space(0), "Contact", "List", "Worker", "Receipt", "Expense" });
		oDCToTypeSLE.ParentMs = "Use the Up/Down arrow keys to select , leave blank or enter " +
			"\"Contact\", \"List\", \"Worker\", \"Receipt\" or \"Expense\".";
		oDCToTypeSLE.Editable = false;

		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		return true;
	}

	/// <summary>
	/// Holds the old code that the condition blocks passed to XUseFile compare against. The string
	/// given to each CodeBlock3 is the textual form of the same test.
	/// </summary>
	private sealed class OldCodeScope
	{
		public string cOldCode;

		internal __Usual OcodeMatchesDesc() => __Usual.__InexactEquals(__FieldGet("OCODE"), cOldCode) && !Deleted();
		internal __Usual OcodeMatchesCode() => __Usual.__InexactEquals(__FieldGet("OCODE"), cOldCode) && !Deleted();
		internal __Usual OcodeMatchesRecord() => __Usual.__InexactEquals(__FieldGet("OCODE"), cOldCode) && !Deleted();
		internal __Usual OprogMatchesEvent() => __Usual.__InexactEquals(__FieldGet("OPROG"), cOldCode) && !Deleted();
		internal __Usual OprogMatchesRecord() => __Usual.__InexactEquals(__FieldGet("OPROG"), cOldCode) && !Deleted();
		/// <summary>
		/// Unlike the other blocks this one does not exclude deleted records. Count and the final
		/// Delete both use it.
		/// </summary>
		internal __Usual OcodeEquals() => __Usual.__InexactEquals(__FieldGet("OCODE"), cOldCode);
	}
}
