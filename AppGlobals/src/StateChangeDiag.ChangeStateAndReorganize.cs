/*
 * Switches the committee to a new state and committee type, resets the category codes of its
 * records to sample settings, and rebuilds the index files. PBChangeState validates the input,
 * opens the files and clears the committee categories. It then runs one per-state routine over the
 * oIvRopnKsh and expendituresFile servers, calls StateChange, closes the files, and writes the new
 * state, the type and, in demo mode, a demo name into branch record 1. OCatRepl stamps one code on
 * every record of a server, and PostInit sets the values PBChangeState starts from.
 */
using System;
using XSharp;
using XSharp.Internal;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Globals = ZipCodes.Functions;

public partial class StateChangeDiag : XDialogWindow
{
	[ClipperCallingConvention(new string[] { "oServer", "cCat", "cPGYR1", "cPGYR2", "lClearAcct" })]
	public virtual __Usual OCatRepl(params __Usual[] args)
	{
		// Arguments are positional, and any that are missing become NIL. oServer and cCat get no
		// default.
		int count = args != null ? args.Length : 0;
		__Usual oServer = count >= 1 ? args[0] : __Usual._NIL;
		__Usual cCat = count >= 2 ? args[1] : __Usual._NIL;
		__Usual cPGYR1 = count >= 3 ? args[2] : __Usual._NIL;
		__Usual cPGYR2 = count >= 4 ? args[3] : __Usual._NIL;
		__Usual lClearAcct = count >= 5 ? args[4] : __Usual._NIL;

		// An empty cPGYR1 turns the _opgyr replacement off, and lClearAcct defaults to false, so a
		// two-argument call only stamps the category.
		Rt.Default(ref cPGYR1, Core.Space(0));
		Rt.Default(ref cPGYR2, Core.Space(0));
		Rt.Default(ref lClearAcct, false);

		// Every record from the top to end of file gets cCat, whatever it held before. The calls
		// are late-bound, so any server answering GoTop, FIELDGET, FIELDPUT, Skip and Eof can be
		// passed.
		Rt.Send(oServer, "GoTop");
		while (!(bool)Rt.IVarGet(__Usual.ToObject(oServer), "Eof"))
		{
			Rt.Send(oServer, "FIELDPUT", FieldNames.OrderCategory, cCat);
			if (!Rt.Empty(cPGYR1))
			{
				if (__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FieldNames._opgyr), cPGYR1))
				{
					Rt.Send(oServer, "FIELDPUT", FieldNames._opgyr, cPGYR2);
				}
			}
			if ((bool)lClearAcct)
			{
				Rt.Send(oServer, "FIELDPUT", FieldNames._ocr, Core.Space(0));
				Rt.Send(oServer, "FIELDPUT", FieldNames._odr, Core.Space(0));
			}
			Rt.Send(oServer, "Skip", 1);
		}
		return __Usual._NIL;
	}

	// OHDemoUtil()
	// Sample RkeyCat settings for Ohio
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OHDemoUtil(params __Usual[] args)
	{
		__Usual cType = __Usual._NIL;

		oIvRopnKsh.GoTop();
		while ((bool)!oIvRopnKsh.EoF)
		{
			// The tests run in order and the first match wins, so a record passing FundRaiser gets
			// 31E even when its type is IK.
			if ((bool)FundRaiser(oIvRopnKsh.FIELDGET(FieldNames._ocode)))   // fundraising expense
				cType = "31E";
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK"))   	// indirect contributions out
				cType = "31J1";
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct))		// pay back to candidate
				cType = "31C";
			else													// other disbursements
				cType = "31A";
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cType);
			oIvRopnKsh.Skip(1);
		}

		expendituresFile.GoTop();
		while ((bool)!expendituresFile.EoF)
		{
			if (__Usual.__InexactEquals(expendituresFile.FIELDGET(FieldNames._occi), "I"))		// loan
				cType = "31J2";
			else if (!Rt.Empty(expendituresFile.FIELDGET(FieldNames._oprog)))	// payment to creditor
				cType = "31F";
			else
				cType = "31B";
			expendituresFile.FIELDPUT(FieldNames.OrderCategory, cType);
			expendituresFile.Skip(1);
		}

		return __Usual._NIL;
	}

	// ORDemoUtil()
	// Sample RkeyCat settings for Oregon
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ORDemoUtil(params __Usual[] args)
	{
		// oIvRopnKsh is positioned here but walked only after the committee loop, which leaves it
		// in place.
		oIvRopnKsh.GoTop();
		committeeFile.GoTop();
		while ((bool)!committeeFile.EoF)
		{
			// Only committee records of type E change; all others keep their _fprog value.
			if (__Usual.__InexactEquals(committeeFile.FIELDGET("FTYPE"), "E"))
				committeeFile.FIELDPUT(FieldNames._fprog, "CE");
			committeeFile.Skip(1);
		}

		while ((bool)!oIvRopnKsh.EoF)
		{
			if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "PC"))
				oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "C");
			else
				oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "OR");
			oIvRopnKsh.Skip(1);
		}

		expendituresFile.GoTop();
		while ((bool)!expendituresFile.EoF)
		{
			if (__Usual.__InexactEquals(expendituresFile.FIELDGET(FieldNames._otype), "PD"))
				expendituresFile.FIELDPUT(FieldNames.OrderCategory, "E");
			else
				expendituresFile.FIELDPUT(FieldNames.OrderCategory, "OD");
			expendituresFile.Skip(1);
		}

		return __Usual._NIL;
	}

	// PADemoUtil()
	// Sample RkeyCat settings for Pennsylvania
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PADemoUtil(params __Usual[] args)
	{
		string cCat = "";
		__Float cAmt;
		string cPAPri = "";

		oIvRopnKsh.GoTop();
		while ((bool)!oIvRopnKsh.EoF)
		{
			cAmt = (__Float)oIvRopnKsh.FIELDGET(FieldNames.OrderAmount);
			int nAno = (int)oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo);
			// The master record is sought by client number so that its _fkey can choose between
			// the PC categories.
			oIvMaster.Seek(nAno, false, false);
			cPAPri = (string)oIvMaster.FIELDGET(FieldNames._fkey);

			if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK"))
			{
				// The bands are inclusive at 50 and 250: an IK of 50 gets 2, one of 120 gets 2F,
				// and one of 300 gets 2G.
				if (cAmt <= 50)
					cCat = "2";
				else if (cAmt > 50 && cAmt <= 250)
					cCat = "2F";
				else
					cCat = "2G";
			}
			else
			{
				// Types other than IK and PC get 1E whatever the amount. PC uses the same bands,
				// split by _fkey: 120 gives 1A when _fkey is 2 and 1B otherwise, and 300 gives 1C
				// or 1D.
				if (__Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "PC"))
					cCat = "1E";
				else
				{
					if (cAmt <= 50)
						cCat = "1";
					else if (cAmt > 50 && cAmt <= 250)
						cCat = Rt.__StringEquals(cPAPri, "2") ? "1A" : "1B";
					else
						cCat = Rt.__StringEquals(cPAPri, "2") ? "1C" : "1D";
				}
			}
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
			oIvRopnKsh.Skip(1);
		}
		// Every expenditure gets category 3, with no year replacement and no account clearing.
		this.OCatRepl(new __Usual(expendituresFile), "3");

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBChangeState(params __Usual[] args)
	{
		string cAcct = "";
		string cTemp = "";
		string cMessage = "";

		// cState starts as the branch state, set in PostInit.
		if (Rt.Empty(cState))
		{
			Globals.MsgBox("Please enter a valid state.", "Missing State");
			oDCNewStateSLE.SetFocus();
			return false;
		}
		if (Rt.Empty(oDCCmteNameSLE.Buffer))
		{
			Globals.MsgBox("Please enter the organization name.", "Missing Organization Name");
			oDCCmteNameSLE.SetFocus();
			return false;
		}

		this.EnableDisableControls(0);
		oDCProgressBar.UnitSize = 1;
		// The range is 1 to 5 starting at 1. The four Advance calls, after the committee reset,
		// the state routine, the close and the branch update, bring the bar to 5.
		oDCProgressBar.Range32 = new __Usual(new VO.Range(1, 5));
		oDCProgressBar.Position = 1;
		oDCProgressBar.Show();
		oDCFxHelp.Buffer = "Opening Files";
		// These are read before the per-state routine, because OHDemoUtil compares records against
		// cLoanAcct.
		this.cLoanAcct = (string)Globals.GLOoIVBRANCH.FIELDGET(FieldNames._f20loan);
		this.cIntAcct = (string)Globals.GLOoIVBRANCH.FIELDGET(FieldNames._f20int);
		cAcct = (string)Globals.GLOoIVBRANCH.FIELDGET(FieldNames._f20state);
		Globals.GLOcCMTETYPE = (string)oDCCmteTypeRBG.Value;

		// The confirmation is asked only outside demo mode and only when PostInit did not set
		// lChangeCmte.
		if (!Globals.GLOlDEMO && !lChangeCmte)		// Ignore for demos or for change committee type
		{
			cMessage = "You're changing your state to " + Globals.XStateCode(cState) +
				"  and your committee type to " + Globals.XSayCommType(Globals.GLOcCMTETYPE) +
				".\r\n\r\nThis is a function normally reserved for demo programs.  It changes your counties and your " +
				Globals.GLOcSCHFORM + " file.\r\n\r\nAre you sure you want to do this?";

			if (!Globals.YesNoBox(cMessage, "Please Confirm"))
				return false;
		}

		if (!(bool)XOpenFiles())
			return false;

		// Every committee record loses its _fcat and _facct values before categories are
		// reassigned.
		committeeFile.GoTop();
		while ((bool)!committeeFile.EoF)
		{
			committeeFile.FIELDPUT(FieldNames._fcat, Core.Space(0));
			committeeFile.FIELDPUT(FieldNames._facct, Core.Space(0));
			committeeFile.Skip(1);
		}

		if (!Globals.GLOlDEMO)
			this.StateChange(cAcct, false);
		oDCFxHelp.Buffer = "Receipts and Disbursements";
		oDCProgressBar.Advance(1);

		// The committee type is tested before the state, so a type found in FUMG runs FEDDemoUtil
		// whatever the state. A state with no routine of its own falls through to STDemoUtil.
		if (Core.Instr(Globals.GLOcCMTETYPE, "FUMG"))
			this.FEDDemoUtil();
		else if (cState == "AK")
			this.AKDemoUtil();
		else if (cState == "AZ")
			this.AZDemoUtil();
		else if (cState == "CA")
			this.CADemoUtil();
		else if (cState == "FL")
			this.FLDemoUtil();
		else if (cState == "IL")
			this.ILDemoUtil();
		else if (cState == "NE")
			this.NEDemoUtil();
		else if (cState == "NJ")
			this.NJDemoUtil();
		else if (cState == "NY")
			this.NYDemoUtil();
		else if (cState == "OH")
			this.OHDemoUtil();
		else if (cState == "PA")
			this.PADemoUtil();
		else if (cState == "TX")
			this.TXDemoUtil();
		else if (cState == "VA")
			this.VADemoUtil();
		else
			this.STDemoUtil();

		oDCFxHelp.Buffer = "Changing Zip Codes and Counties";
		oDCProgressBar.Advance(1);
		// The result of this second StateChange call is stored in the parent's StateChanged
		// property.
		Rt.IVarPut(oParent, "StateChanged", this.StateChange(cAcct));
		oDCFxHelp.Buffer = "Closing";
		oDCProgressBar.Advance(1);
		// The files are closed before branch record 1 is locked. The lock is held through the
		// demo-name writes until RecUnLockCommit.
		this.XCloseFiles(1);
		Globals.GLOcBRNSTATE = cState;
		Globals.GLOoIVBRANCH.GoTo(1);
		Globals.GLOoIVBRANCH.RecLock(1);
		Globals.GLOoIVBRANCH.FIELDPUT(FieldNames._f20state, cState);
		Globals.GLOoIVBRANCH.FIELDPUT(FieldNames._f20fed, oDCCmteTypeRBG.Value);
		this.SaveDefaultCats();

		if (Globals.GLOlDEMO)
		{
			if (!Rt.Empty(oDCCmteNameSLE.Buffer))
			{
				cTemp = Core.AllTrim((string)oDCCmteNameSLE.Buffer);

				// A name not yet marked is cut to 43 characters and gets the 7-character suffix,
				// so it is at most 50 characters, the width it is padded to for XBranchVopNumber.
				if (!Core.Instr("(DEMO)", Core.Upper(cTemp)))
				{
					if (Core.SLen(cTemp) > 43)
						cTemp = Core.SubStr3(cTemp, 1, 43);
					cTemp += " (DEMO)";
				}
			}
			else
			{
				// With no name typed, a sample name is chosen first from the committee type and
				// then from the state.
				if (!Core.Instr(Globals.GLOcCMTETYPE, "FN"))
					cTemp = "Tordanix Demonstration System";
				else if (Core.Instr(Globals.GLOcCMTETYPE, "FUMG"))
					cTemp = "Jordan Ellery for Congress";
				else if (Core.Instr(Globals.GLOcBRNSTATE, "CA/NY/NJ/WI"))
					cTemp = "Jordan Ellery for Assemblyman";
				else if (Rt.__StringEquals(Globals.GLOcBRNSTATE, "VA"))
					cTemp = "Jordan Ellery for Delegate";
				else if (Rt.__StringEquals(Globals.GLOcBRNSTATE, "NE"))
					cTemp = "Jordan Ellery for State Senator";
				else
					cTemp = "Jordan Ellery for State Representative";
			}
			Globals.GLOoIVBRANCH.FIELDPUT(FieldNames._f20brn, cTemp);
			Globals.GLOoIVBRANCH.FIELDPUT(FieldNames._f20vop, Globals.XBranchVopNumber(Rt.PadR(cTemp, 50, " ")));
		}
		Globals.GLOoIVBRANCH.RecUnLockCommit();
		// Outside demo mode cTemp stays empty, so the caption is the program name followed by six
		// spaces.
		Globals.GLOoSHELLWIN.Caption = Globals.GLOcPROGNAME + Core.Space(6) + cTemp;

		oDCProgressBar.Advance(1);
		this.CloseWindow();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual uExtra = count >= 2 ? args[1] : __Usual._NIL;

		// The state box is bound to a two-character buffer holding the current state, padded with
		// blanks.
		oDCNewStateSLE.Ref2Buffer(Rt.PadR(Globals.GLOcBRNSTATE, 2, " "), 1);
		oDCNewStateSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCCmteNameSLE.ParentFx = new __Usual(oDCFxHelp);
		oDCCmteNameSLE.Buffer = Globals.XBranchName();
		oDCFxNewState.CurrentText = Globals.GLOcBRNSTATE;

		oDCCmteTypeRBG.Value = "F";

		cState = Globals.GLOcBRNSTATE;
		// A true second argument makes PBChangeState skip its confirmation.
		lChangeCmte = (bool)uExtra;
		return __Usual._NIL;
	}

	// Reorganize()
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Reorganize(params __Usual[] args)
	{
		string cFile = "";
		string cCdx = "";

		oDCProgressBar.InitShow(33);
		// Every index in GLOaCDXLIST is rebuilt. The 1-based counter is turned into a 0-based
		// array index.
		uint nFiles = Rt.ALen(Globals.GLOaCDXLIST);		// When restructuring the cdx files, all are rebuilt

		for (uint i = 1; i <= nFiles; i++)
		{
			// Window messages are processed before each file so that lAbortWindow can be set, and
			// the method then returns false.
			VOGUIClasses.Functions.ApplicationExec(1);
			if (lAbortWindow)
				return false;
			cFile = (string)Globals.GLOaCDXLIST[(int)i - 1];

			if (!Rt.Empty(cFile) && Core.File(Globals.XGetDatFileName(cFile)))		// if the file is there
			{
				cCdx = Globals.XGetCdxFileName(cFile);		// get the cdx name
				// A failed erase shows the error message and code, but XCdxfile still runs for
				// that file.
				if (!Core.FErase(cCdx))						// if there is an error erasing the cdx
					Globals.MsgBox(Core.DosErrString(Core.FError()), "DOS Error " + Rt.Str2((__Float)Core.FError(), 3));
				Globals.XCdxfile(cFile, 1);						// otherwise, rebuild it
			}
			// The bar advances once per list entry, including empty names and entries whose data
			// file is absent.
			oDCProgressBar.Advance(1);
		}

		return __Usual._NIL;
	}
}
