/*
 * Lets a user pick a past import run from the IMPHIS history and undo it by deleting the records
 * that run wrote. XPreShow opens IMPHIS and calls BuildGrid, which copies its rows into an
 * in-memory browser. A double-click calls LineSECTION1, which copies the selected row into the
 * detail fields and enables Start. PBStart takes the raw start/finish stamps, login and master
 * number range from the selected row. It then clears five support tables through
 * CheckXopns/DeleteOpns and afterwards the master range through CheckAdded, with the Start and
 * Clear buttons disabled while it runs.
 */
using XSharp;
using XSharp.Internal;
using solreTor.bServer;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class ImportRewindWin : XDataWindow
{
	protected solreTor.bBrowser.bBrowser oDCbImportHist;
	protected XPushButtonBold oCCPBClear;
	protected XPushButtonBold oCCPBStart;
	protected XPushButtonBold oCCPBCancel;
	protected XFixedTextBold oDCStartFx;
	protected XFixedText oDCFxStart;
	protected XFixedTextBold oDCFinishFx;
	protected XFixedText oDCFxFinish;
	protected XFixedTextBold oDCUserFx;
	protected XFixedText oDCFxUser;
	protected XFixedTextBold oDCFileFx;
	protected XFixedText oDCFxFile;
	protected XFixedTextBold oDCTypeFx;
	protected XFixedTextBold oDCCodeFx;
	protected XFixedTextBold oDCDescFx;
	protected XFixedText oDCFxType;
	protected XFixedText oDCFxCode;
	protected XFixedText oDCFxDesc;
	protected XFixedTextBold oDCCheckedFx;
	protected XFixedTextBold oDCAddedFx;
	protected XFixedTextBold oDCUpdatedFx;
	protected XFixedText oDCFxChecked;
	protected XFixedText oDCFxAdded;
	protected XFixedText oDCFxUpdated;
	protected XHelpText oDCFxHelp;
	protected XFixedText oDCRewindFx;
	protected XFixedText oDCFxSupportCount;
	protected XFixedText oDCSupportFx;
	protected XFixedText oDCFxMasterCount;
	protected XFixedText oDCMasterFx;
	private XUseFile oIvImpHis;
	private string cStart, cFinish, cStartMsg;
	/// <summary>
	/// Running totals of deleted master and support records, shown in the count labels; being
	/// static, they are shared by every instance of this window.
	/// </summary>
	internal static int masterCount;
	internal static int supportCount;

	/// <summary>
	/// Reads an optional positional argument, giving NIL when the caller passed fewer values, e.g.
	/// three args and index 3 yields NIL.
	/// </summary>
	private static __Usual ArgAt(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		aDataArray = new __Array();
		aDataArray = new __Array();
		// Walks IMPHIS from its last record back to the first, so the grid lists runs in reverse
		// of the file's order.
		oIvImpHis.GoBottom();
		while (!(bool)oIvImpHis.BoF)
		{
			// Each row holds 13 values in the same order as the 13 aStructure entries below. Start
			// and finish appear twice: formatted for display, and raw for the later date
			// comparisons.
			AAdd(aDataArray, new __Array(new __Usual[] {
				oIvImpHis.FIELDGET(FieldSymbols.Ftip),
				oIvImpHis.FIELDGET(FieldSymbols.Fcode),
				XDTtoRead((string)oIvImpHis.FIELDGET(FieldSymbols.Fstart)),
				XDTtoRead((string)oIvImpHis.FIELDGET(FieldSymbols.Ffinish)),
				oIvImpHis.FIELDGET(FieldSymbols.Fchecked),
				oIvImpHis.FIELDGET(FieldSymbols.Fadded),
				oIvImpHis.FIELDGET(FieldSymbols.Fupdated),
				oIvImpHis.FIELDGET(FieldSymbols.Flog),
				oIvImpHis.FIELDGET(FieldSymbols.Ffile),
				oIvImpHis.FIELDGET(FieldSymbols.Fstart),
				oIvImpHis.FIELDGET(FieldSymbols.Ffinish),
				oIvImpHis.FIELDGET(FieldSymbols.Fmas1),
				oIvImpHis.FIELDGET(FieldSymbols.Fmas2)
			}));
			oIvImpHis.Skip(-1);
		}
		oDCbImportHist.OwnerAlignment = 3456;
		// create the structure first as this creates the browser columns too
		aStructure = new __Array();
		AAdd(aStructure, new __Array(new __Usual[] { "BTIP", "C", 1, 0, "Type" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BSTART", "C", 22, 0, "Started" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BFINISH", "C", 22, 0, "Finished" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BCHECKED", "N", 7, 0, "Checked" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BADDED", "N", 7, 0, "Added" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BUPDATED", "N", 7, 0, "Updated" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BLOG", "C", 15, 0, "User" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BFILE", "C", 60, 0, "Import\r\nFile" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BSTRTDT", "C", 16, 0, "StartDT" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BFINIDT", "C", 16, 0, "FinishedDT" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BMAS1", "N", 7, 0, "Master 1" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BMAS2", "N", 7, 0, "Master 2" }));
		bArrayServer oServer = new bArrayServer(aStructure, aDataArray);
		XInitBrowser(oDCbImportHist, oServer, "MENU", 10, false);
		// These columns are only hidden from view; they stay in the array server, so LineSECTION1
		// and PBStart can still read them with FIELDGET.
		oDCbImportHist.RemoveColumn("BTIP", false);
		oDCbImportHist.RemoveColumn("BCODE", false);
		oDCbImportHist.RemoveColumn("BSTRTDT", false);
		oDCbImportHist.RemoveColumn("BFINIDT", true);
		oDCbImportHist.CaptionHeight = 44;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEvent" })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		LineSECTION1();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nAno1", "nAno2", "cStart", "cFinish", "cLog" })]
	public virtual __Usual CheckAdded(params __Usual[] args)
	{
		__Usual nAno1 = ArgAt(args, 0);
		__Usual nAno2 = ArgAt(args, 1);
		__Usual cStart = ArgAt(args, 2);
		__Usual cFinish = ArgAt(args, 3);
		__Usual cLog = ArgAt(args, 4);
		bool z;
		int nAno;
		string cAno = "";
		oDCFxHelp.Buffer = "Checking Master File";
		XUseFile oMaster;
		XUseFile oMaster2;
		XUseFile oMassup;
		XUseFile oNote = new XUseFile("NOTE", "NOTE", true, false, 7);
		oNote.SetOrder("FILE");
		oMassup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		oMassup.SetOrder("FILE");
		oMaster2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		oMaster2.SetOrder("FILE");
		oMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		oMaster.SetOrder("FILE");
		// The second argument requests a soft seek, so the scan starts at the first master number
		// at or above nAno1. For example, with nAno1=100 and nAno2=105 only numbers 100 to 105 are
		// examined.
		oMaster.Seek(nAno1, true, false);
		while (!(bool)oMaster.EoF && oMaster.FIELDGET(FieldSymbols.Fano) <= nAno2)
		{
			// A record belongs to the run when its stamp lies inclusively between cStart and
			// cFinish, compared as strings, and its log matches the run's login.
			z = oMaster.FIELDGET(FieldSymbols.Fdt) >= cStart && oMaster.FIELDGET(FieldSymbols.Fdt) <= cFinish && __Usual.__InexactEquals(oMaster.FIELDGET(FieldSymbols.Flog), cLog);
			if (z)
			{
				nAno = (int)oMaster.FIELDGET(FieldSymbols.Fano);
				cAno = Str2(nAno, 7);
				// Notes for a master record are keyed "M" plus its number formatted by Str2. Every
				// consecutive note with that key is deleted.
				if ((bool)oNote.Seek("M" + cAno, false, false))
				{
					while (__Usual.__InexactEquals(oNote.FIELDGET(FieldSymbols.Nkey), "M") && __Usual.__InexactEquals(oNote.FIELDGET(FieldSymbols.Nano), cAno) && !(bool)oNote.EoF)
					{
						oNote.RecLock(); oNote.Delete(); oNote.RecUnLock();
						oNote.Skip(1);
					}
				}
				// MASSUP and MASTR2 are keyed by the plain master number, so a single exact seek
				// deletes at most one record from each.
				if ((bool)oMassup.Seek(nAno, false, false))
				{
					oMassup.RecLock(); oMassup.Delete(); oMassup.RecUnLock();
				}
				if ((bool)oMaster2.Seek(nAno, false, false))
				{
					oMaster2.RecLock(); oMaster2.Delete(); oMaster2.RecUnLock();
				}
			}
			if (z)
			{
				oMaster.RecLock();
				// The log is overwritten with "REWIND" before deletion, so the deleted record
				// shows it was removed by a rewind rather than keeping the import login.
				oMaster.FIELDPUT(FieldSymbols.Flog, "REWIND");
				oMaster.Delete();
				oMaster.RecUnLock();
				// count delete
				oDCFxMasterCount.Buffer = Transform(++masterCount, "999,999");
			}
			oMaster.Skip(1);
		}
		oNote.Close();
		oMassup.Close();
		oMaster2.Close();
		oMaster.Close();
		oDCFxHelp.Buffer = "FINISHED !";
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cStart", "cFinish", "cLog" })]
	public virtual __Usual CheckXopns(params __Usual[] args)
	{
		__Usual cStart = ArgAt(args, 0);
		__Usual cFinish = ArgAt(args, 1);
		__Usual cLog = ArgAt(args, 2);
		DeleteOpns("ROPN", cStart, cFinish, cLog);
		DeleteOpns("EOPN", cStart, cFinish, cLog);
		DeleteOpns("GOPN", cStart, cFinish, cLog);
		DeleteOpns("VOPN", cStart, cFinish, cLog);
		DeleteOpns("WOPN", cStart, cFinish, cLog);
		return true;
	}

	[ClipperCallingConvention(new string[] { "cXopn", "cStart", "cFinish", "cLog" })]
	public virtual __Usual DeleteOpns(params __Usual[] args)
	{
		__Usual cXopn = ArgAt(args, 0);
		__Usual cStart = ArgAt(args, 1);
		__Usual cFinish = ArgAt(args, 2);
		__Usual cLog = ArgAt(args, 3);
		// Unlike the master pass, there is no key range here. The whole table is scanned from the
		// top, matching on date stamp and the Olog field.
		XUseFile oXopn = new XUseFile(cXopn, cXopn, true, false, 7);
		// If the table could not be opened, the method returns false without touching the status
		// text. CheckXopns ignores this and moves on to the next table.
		if (!(bool)oXopn.Used)
		{
			return false;
		}
		oDCFxHelp.Buffer = "Deletions in " + cXopn;
		oXopn.GoTop();
		while (!(bool)oXopn.EoF)
		{
			if (oXopn.FIELDGET(FieldSymbols.Fdt) >= cStart && oXopn.FIELDGET(FieldSymbols.Fdt) <= cFinish &&
				__Usual.__InexactEquals(oXopn.FIELDGET(FieldSymbols.Olog), cLog))
			{
				oXopn.RecLock();
				oXopn.FIELDPUT(FieldSymbols.Olog, "REWIND");
				oXopn.Delete();
				oXopn.RecUnLock();
				// count delete
				oDCFxSupportCount.Buffer = Transform(++supportCount, "999,999");
			}
			oXopn.Skip(1);
		}
		oXopn.Close();
		oDCFxHelp.Buffer = "finished with " + cXopn;
		return true;
	}

	[ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParact = ArgAt(args, 0);
		// Only 1 re-enables the buttons; any other value disables them and reveals the count
		// labels. Those labels are not hidden again on re-enable, so the totals stay visible after
		// a run.
		if (__Usual.__InexactEquals(nParact, 1))
		{
			oCCPBClear.Enable();
			oCCPBStart.Enable();
		}
		else
		{
			oCCPBClear.Disable();
			oCCPBStart.Disable();
			// simpler ux
			oDCRewindFx.Show();
			oDCFxSupportCount.Show();
			oDCSupportFx.Show();
			oDCFxMasterCount.Show();
			oDCMasterFx.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LineSECTION1(params __Usual[] args)
	{
		// Copies the browser's current row, including the hidden type and code columns, into the
		// detail fields.
		oDCFxType.Buffer	= Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Btip);
		oDCFxCode.Buffer	= Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bcode);
		oDCFxDesc.Buffer	= "";
		oDCFxStart.Buffer	= Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bstart);
		oDCFxFinish.Buffer	= Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bfinish);
		// Transform pads the number to the picture width, so AllTrim removes the leading spaces;
		// for example, 1234 shows as "1,234".
		oDCFxChecked.Buffer	= AllTrim(Transform(Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bchecked), "9,999,999"));
		oDCFxAdded.Buffer	= AllTrim(Transform(Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Badded), "9,999,999"));
		oDCFxUpdated.Buffer	= AllTrim(Transform(Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bupdated), "9,999,999"));
		oDCFxUser.Buffer	= Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Blog);
		oDCFxFile.Buffer	= Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bfile);
		// Runs without a code leave the type, code and description fields and their labels greyed
		// out.
		if (Empty(oDCFxCode.Buffer))
		{
			oDCFxType.Disable();
			oDCFxCode.Disable();
			oDCFxDesc.Disable();
			oDCTypeFx.Disable();
			oDCCodeFx.Disable();
			oDCDescFx.Disable();
		}
		else
		{
			oDCFxType.Enable();
			oDCFxCode.Enable();
			oDCFxDesc.Enable();
			oDCTypeFx.Enable();
			oDCCodeFx.Enable();
			oDCDescFx.Enable();
		}
		oCCPBStart.Enable();
		oDCFxHelp.Buffer = "Hit <Start> to rewind";
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBClear(params __Usual[] args)
	{
		oDCFxType.Buffer	= "";
		oDCFxCode.Buffer	= "";
		oDCFxDesc.Buffer	= "";
		oDCFxStart.Buffer	= "";
		oDCFxFinish.Buffer	= "";
		oDCFxChecked.Buffer	= "";
		oDCFxAdded.Buffer	= "";
		oDCFxUpdated.Buffer	= "";
		oDCFxUser.Buffer	= "";
		oDCFxFile.Buffer	= "";
		oDCFxType.Disable();
		oDCFxCode.Disable();
		oDCFxDesc.Disable();
		oDCTypeFx.Disable();
		oDCCodeFx.Disable();
		oDCDescFx.Disable();
		oCCPBStart.Disable();
		// Restores the prompt saved in XPreShow, and keeps Start disabled until another row is
		// selected.
		oDCFxHelp.Buffer = cStartMsg;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		string zStartDT = "";
		string zFinishedDT = "";
		string zUser = "";
		string cMsg = "";
		// The comparisons use the raw BSTRTDT/BFINIDT values rather than the formatted display
		// text. That text only appears in the confirmation message, which is built from the detail
		// fields.
		zStartDT = (string)Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bstrtdt);
		zFinishedDT = (string)Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bfinidt);
		zUser = (string)Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Blog);
		int nAno1 = (int)Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bmas1);
		int nAno2 = (int)Send(oDCbImportHist.Server, "FIELDGET", FieldSymbols.Bmas2);
		cMsg = "Records added or updated by login account " + RTrim((string)oDCFxUser.Buffer) +
			" from " + RTrim((string)oDCFxStart.Buffer) +
			" to " + RTrim((string)oDCFxFinish.Buffer) +
			" will be removed.";
		cMsg += "\r\n";
		cMsg += "\r\n";
		cMsg += "Are you sure you wish to continue ?";
		if (!YesNoBox(cMsg, "Confirm Rewind"))
		{
			return false;
		}
		MsgBox(zStartDT + "/" + zFinishedDT);
		// deactivate as in progress
		EnableDisableControls(0);
		// Support tables are cleared before the master range. Both passes receive the same stamps
		// and login, so they select records by the same rule.
		CheckXopns(zStartDT, zFinishedDT, zUser);
		CheckAdded(nAno1, nAno2, zStartDT, zFinishedDT, zUser);
		EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		// IMPHIS must be open before BuildGrid, which reads it straight away.
		oIvImpHis = new XUseFile("IMPHIS", "IMPHIS", true, false, 7);
		BuildGrid();
		cStartMsg = "Select from the list of past imports.";
		oDCFxHelp.Buffer = cStartMsg;
		// Enables both buttons, then disables Start again so it stays off until LineSECTION1 runs
		// for a selected row.
		EnableDisableControls(1);
		oCCPBStart.Disable();
		// simpler ux
		oDCRewindFx.Hide();
		oDCFxSupportCount.Buffer = "";
		oDCFxSupportCount.Hide();
		oDCSupportFx.Hide();
		oDCFxMasterCount.Buffer = "";
		oDCFxMasterCount.Hide();
		oDCMasterFx.Hide();
		return true;
	}
}
