/*
 * Edits one client's master record. It also coordinates the related open-item tables and the child
 * edit windows for that client. OpenFiles either borrows the parent window's master file (when
 * lActionCall is set) or opens its own, then opens about a dozen companion tables; when cTip is
 * "B" it also pushes per-table row counts to the parent through CountemUp. The PB button handlers
 * either forward the click to the parent window or open a child window keyed by window ID and
 * client number, passing it the shared file objects. ChangeCounties rewrites the county code
 * across the open-item tables.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

/// <summary>
/// The CamRecordMain data window class.
/// </summary>
public class CamRecordMain : XDataWindow
{
	// Persistent Properties
	protected bool lActionCall;
	/// <summary>
	/// Child window references, either reused from FindLevelOneWindows or newly created by the
	/// matching PB handler.
	/// </summary>
	protected CamLinkWindow oCamLinkWin;
	protected EditCont oCamDonorWin;
	protected EditExp oCamExpWin;
	protected EditWVG oCamWorkerWin;
	protected EditWVG oCamContactWin;
	protected EditWVG oCamListWin;
	protected EditWVG oCamItemWin;
	protected XDetailsDiag oDetailsDiag;
	protected string cRCounty = "";
	protected bool lCountyChanged;
	protected bool lCountyWarn;
	/// <summary>
	/// In OpenFiles this becomes the next file number when nEditMode is 0; otherwise, when
	/// lActionCall is set, it is the key used to seek the master record.
	/// </summary>
	protected uint nTemAccNo;
	protected uint nRelated;
	protected string cCapFixed = "";

	// Database Properties
	protected XUseFile oIvMaster;
	protected XUseFile oIvMastr2;
	protected XUseFile oIvMasSup;
	protected XUseFile oIvZipKsh;
	protected XUseFile oIvDocKsh;
	protected XUseFile oIvNotePad;
	protected XUseFile oIvRopnKsh;
	protected XUseFile oIvVopnKsh;
	protected XUseFile oIvGopnKsh;
	protected XUseFile oIvWopnKsh;
	protected XUseFile oIvEopnKsh;
	protected XUseFile oIvIopnKsh;
	protected XUseFile oIvLinkKsh;
	protected XUseFile oIvSocial;

	protected string cTemAccNo = "";
	protected string cPhone1 = "";
	protected string cPhone2 = "";
	protected string cPhone3 = "";
	/// <summary>
	/// When set to "B", OpenFiles runs CountemUp and PBSave tells the parent to re-enable its
	/// controls.
	/// </summary>
	protected string cTip = "";
	protected __Array aPudef;
	protected string cCountyCode = "";
	protected string cState = "";
	protected string cRNotePad = "";

	// Persistent Properties
	protected byte nEditOpen;
	protected byte nContOpen;
	protected byte nDisbOpen;
	protected byte nVotrOpen;
	protected byte nListOpen;
	protected byte nWorkOpen;
	protected byte nItemOpen;
	protected byte nLinkOpen;

	// Properties
	public virtual __Usual ActionCall
	{
		set { lActionCall = (bool)value; }
	}

	public virtual __Usual ContCnt
	{
		// Count setters store nothing here; they write straight into the parent window's instance
		// variable of the same name.
		set { IVarPut(oParentWD, "ContCnt", value); }
	}

	public virtual __Usual ContOpen
	{
		set { nContOpen = (byte)value; }
	}

	public virtual __Usual CountyChanged
	{
		get { return (__Usual)lCountyChanged; }
		set { lCountyChanged = (bool)value; }
	}

	public virtual __Usual CountyCode
	{
		get { return (__Usual)cCountyCode; }
		set { cCountyCode = (string)value; }
	}

	public virtual __Usual CountyWarn
	{
		get { return (__Usual)lCountyWarn; }
	}

	public virtual __Usual DisbCnt
	{
		set { IVarPut(oParentWD, "DisbCnt", value); }
	}

	public virtual __Usual DisbOpen
	{
		set { nDisbOpen = (byte)value; }
	}

	public override __Usual EditMode
	{
		// A value of 0 tells OpenFiles that a new file number must be worked out.
		get { return (__Usual)nEditMode; }
	}

	public virtual __Usual EditOpen
	{
		set { nEditOpen = (byte)value; }
	}

	public virtual __Usual IvMaster
	{
		get { return new __Usual(oIvMaster); }
		// Lets a parent share its master file; when lActionCall is set, OpenFiles reads the
		// parent's IvMaster instead of opening MASTER.
		set { oIvMaster = (XUseFile)__Usual.ToObject(value); }
	}

	public virtual __Usual ItemOpen
	{
		set { nItemOpen = (byte)value; }
	}

	public virtual __Usual LinkCnt
	{
		set { IVarPut(oParentWD, "LinkCnt", value); }
	}

	public virtual __Usual LinkOpen
	{
		set { nLinkOpen = (byte)value; }
	}

	public virtual __Usual ListCnt
	{
		set { IVarPut(oParentWD, "ListCnt", value); }
	}

	public virtual __Usual ListOpen
	{
		set { nListOpen = (byte)value; }
	}

	public virtual __Usual Tip
	{
		set { cTip = (string)value; }
	}

	public virtual __Usual VotrCnt
	{
		set { IVarPut(oParentWD, "VotrCnt", value); }
	}

	public virtual __Usual VotrOpen
	{
		set { nVotrOpen = (byte)value; }
	}

	public virtual __Usual WorkCnt
	{
		set { IVarPut(oParentWD, "WorkCnt", value); }
	}

	public virtual __Usual WorkOpen
	{
		set { nWorkOpen = (byte)value; }
	}

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CamRecordMain(params __Usual[] x) : base(x)
	{
		// PostInit runs only when this is the exact runtime type, so a subclass's constructor body
		// is not preempted by it here.
		if (GetType() == typeof(CamRecordMain)) PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "oServer" })]
	public virtual __Usual ChangeCnty2(params __Usual[] x)
	{
		// oServer is a table wrapper that supports the order, seek and field calls below.
		__Usual oSrv = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		int i = 0;
		string cOrd = "";

		// The current order is saved so it can be restored once the FILE-ordered scan is done.
		cOrd = (string)Send(oSrv, "OrderInfo", 5);
		if (cOrd != "FILE")
		{
			Send(oSrv, "SetOrder", "FILE");
		}
		// If the seek finds no row for the client, xBase leaves the pointer at end of file and the
		// loop does not run. Otherwise the scan walks every consecutive row whose ano equals
		// nClientNo.
		Send(oSrv, "Seek", (__Usual)cClientNo, false, false);
		while (__Usual.__InexactEquals(Send(oSrv, "FIELDGET", SymbolTable._oano), (__Usual)nClientNo)
			&& !(bool)IVarGet(__Usual.ToObject(oSrv), "Eof"))
		{
			// Only rows whose county differs from cCountyCode are locked, written, unlocked and
			// stamped with XReplDT. Example: a client with 4 rows, 1 already holding the new code,
			// gives a count of 3.
			if (__Usual.__InexactNotEquals(Send(oSrv, "FIELDGET", SymbolTable._ocounty), cCountyCode))
			{
				Send(oSrv, "Reclock");
				Send(oSrv, "FIELDPUT", SymbolTable._ocounty, cCountyCode);
				Send(oSrv, "RecUnlock");
				Send(oSrv, "XReplDT");
				i++;
			}
			Send(oSrv, "Skip", 1);
		}
		if (cOrd != "FILE")
		{
			Send(oSrv, "SetOrder", cOrd);
		}
		return i;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ChangeCounties(params __Usual[] x)
	{
		int i = 0;

		// Returns the total number of rows changed across ROPN, VOPN, GOPN, IOPN and WOPN; EOPN is
		// not among them. All five wrappers must already be open, so OpenFiles must have succeeded
		// first.
		i = (int)ChangeCnty2(new __Usual(oIvRopnKsh));
		i = (int)(i + ChangeCnty2(new __Usual(oIvVopnKsh)));
		i = (int)(i + ChangeCnty2(new __Usual(oIvGopnKsh)));
		i = (int)(i + ChangeCnty2(new __Usual(oIvIopnKsh)));
		i = (int)(i + ChangeCnty2(new __Usual(oIvWopnKsh)));
		return i;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CountemUp(params __Usual[] x)
	{
		int i = 0;

		// Each block below follows the same pattern: switch to FILE order, seek the client, then
		// count the client's contiguous rows whose branch matches GLOnBRANCHNO. The total is
		// written to one of the parent's count variables.
		oIvRopnKsh.SetOrder("FILE");
		if ((bool)oIvRopnKsh.Seek(cClient, false, false))
		{
			while (oIvRopnKsh.FIELDGET(SymbolTable._oano) == (__Usual)nClientNo && !(bool)oIvRopnKsh.EoF)
			{
				// ROPN is the only table that also skips rows of type "RD" from its count.
				if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO)
					&& __Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(SymbolTable._otype), "RD"))
				{
					i++;
				}
				oIvRopnKsh.Skip(1);
			}
		}
		IVarPut(oParentWD, "ContCnt", i);

		i = 0;
		oIvEopnKsh.SetOrder("FILE");
		if ((bool)oIvEopnKsh.Seek(cClient, false, false))
		{
			while (oIvEopnKsh.FIELDGET(SymbolTable._oano) == (__Usual)nClientNo && !(bool)oIvEopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
				{
					i++;
				}
				oIvEopnKsh.Skip(1);
			}
		}
		IVarPut(oParentWD, "DisbCnt", i);

		i = 0;
		oIvGopnKsh.SetOrder("FILE");
		if ((bool)oIvGopnKsh.Seek(cClient, false, false))
		{
			while (oIvGopnKsh.FIELDGET(SymbolTable._oano) == (__Usual)nClientNo && !(bool)oIvGopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIvGopnKsh.FIELDGET(SymbolTable._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
				{
					i++;
				}
				oIvGopnKsh.Skip(1);
			}
		}
		IVarPut(oParentWD, "ListCnt", i);

		i = 0;
		oIvVopnKsh.SetOrder("FILE");
		if ((bool)oIvVopnKsh.Seek(cClient, false, false))
		{
			while (oIvVopnKsh.FIELDGET(SymbolTable._oano) == (__Usual)nClientNo && !(bool)oIvVopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIvVopnKsh.FIELDGET(SymbolTable._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
				{
					i++;
				}
				oIvVopnKsh.Skip(1);
			}
		}
		IVarPut(oParentWD, "VotrCnt", i);

		i = 0;
		oIvIopnKsh.SetOrder("FILE");
		if ((bool)oIvIopnKsh.Seek(cClient, false, false))
		{
			while (oIvIopnKsh.FIELDGET(SymbolTable._oano) == (__Usual)nClientNo && !(bool)oIvIopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIvIopnKsh.FIELDGET(SymbolTable._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
				{
					i++;
				}
				oIvIopnKsh.Skip(1);
			}
		}
		// The IOPN total goes into the parent's ItemCnt variable; this class has no ItemCnt
		// setter.
		IVarPut(oParentWD, "ItemCnt", i);

		// WOPN rows are counted only when cKey is exactly "1", so for other keys the parent's
		// WorkCnt is left as it was.
		if (__StringEquals(cKey, "1"))
		{
			i = 0;
			oIvWopnKsh.SetOrder("FILE");
			if ((bool)oIvWopnKsh.Seek(cClient, false, false))
			{
				while (oIvWopnKsh.FIELDGET(SymbolTable._oano) == (__Usual)nClientNo && !(bool)oIvWopnKsh.EoF)
				{
					if (__Usual.__InexactEquals(oIvWopnKsh.FIELDGET(SymbolTable._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
					{
						i++;
					}
					oIvWopnKsh.Skip(1);
				}
			}
			IVarPut(oParentWD, "WorkCnt", i);
		}

		// Instr tests whether cKey occurs within "12", so keys such as "1", "2" or "12" publish
		// the length of the parent's LinkData array as LinkCnt.
		if (XSharp.Core.Functions.Instr(cKey, "12"))
		{
			IVarPut(oParentWD, "LinkCnt", (int)ALen((__Array)IVarGet(oParentWD, "LinkData")));
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual DetailsTip(params __Usual[] x)
	{
		string cTip = "";
		// Str2 pads the file number to width 7 and LTrim drops the padding, so 42 appears as "42".
		cTip = "File Number: " + XSharp.Core.Functions.LTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fano), 7)) + "\r\n";
		cTip += "Entered: " + DToC((__Date)oIvMaster.FIELDGET(SymbolTable._fedate)) + "\r\n";
		cTip += "Updated: " + DToC((__Date)oIvMaster.FIELDGET(SymbolTable._fupdate)) + "\r\n";
		// The fdt field holds an eight-character yyyymmdd date, shown through SToD and DToC,
		// followed from character 9 by the time text.
		cTip += "Edited: " + DToC(SToD(XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fdt), 1, 8))) + " at " + XSharp.Core.Functions.SubStr2((string)oIvMaster.FIELDGET(SymbolTable._fdt), 9) + "\r\n";
		// The flog field comes back as a usual, so this part is joined as usuals and converted
		// back to string.
		cTip = (string)((__Usual)cTip + ((__Usual)"by " + oIvMaster.FIELDGET(SymbolTable._flog) + (__Usual)"\r\n"));
		// RecNo is the physical row number of the current master record, not the file number.
		cTip += "Row Data Number: " + XSharp.Core.Functions.LTrim(Str2((__Float)oIvMaster.RecNo, 7));
		return cTip;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableSearch(params __Usual[] x)
	{
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nWindowID" })]
	public virtual __Usual FindLevelOneWindows(params __Usual[] x)
	{
		__Usual nWindowID = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		// Scans the parent-level window list and matches on both WindowID and ClientNo, so the
		// same kind of window can be open for different clients at once. It returns NIL when
		// nothing matches, and the PB handlers turn that into null.
		IIndexer aWindows = (__Array)LevelOneWindows;
		uint nCount = ALen((__Array)LevelOneWindows);
		for (uint i = 1; i <= nCount; i++)
		{
			if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(aWindows[(int)i - 1]), "WindowID"), nWindowID)
				&& __Usual.__InexactEquals(IVarGet(__Usual.ToObject(aWindows[(int)i - 1]), "ClientNo"), (__Usual)nClientNo))
			{
				return aWindows[(int)i - 1];
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OpenFiles(params __Usual[] x)
	{
		string cOrd = "";

		if (lActionCall)
		{
			// With lActionCall set, the master file and its record position belong to the parent
			// window.
			oIvMaster = (XUseFile)__Usual.ToObject(IVarGet(oParentWD, "IvMaster"));
		}
		else
		{
			oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
			oIvMaster.SetOrder("FILE");
		}
		if (!(bool)oIvMaster.Used)
		{
			return false;
		}
		if (nEditMode == 0)		//	Need a new file number
		{
			// The record number and order are saved first so that finding the last file number
			// leaves the master cursor where it was. Example: if the last row under FILE order has
			// fano 1200, nTemAccNo becomes 1201.
			int nRecNo = (int)oIvMaster.RecNo;
			cOrd = (string)oIvMaster.OrderInfo(DBOI_NAME);
			oIvMaster.SetOrder("FILE");
			oIvMaster.GoBottom();
			nTemAccNo = (uint)(oIvMaster.FIELDGET(SymbolTable._fano) + 1);
			oIvMaster.SetOrder(cOrd);
			oIvMaster.GoTo(nRecNo);
		}
		else if (lActionCall && !(bool)oIvMaster.Seek(nTemAccNo, false, false))	//	Not a new file request
		{
			// Editing an existing record via an action call fails when nTemAccNo is not found in
			// the master file.
			return false;
		}

		// Tables open in a fixed order, and the first one that fails to open makes the method
		// return false at once.
		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
		if (!(bool)oIvMastr2.Used)
		{
			return false;
		}
		oIvMastr2.SetOrder("FILE");

		oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
		if (!(bool)oIvMasSup.Used)
		{
			return false;
		}
		oIvMasSup.SetOrder("FILE");

		oIvDocKsh = new XUseFile("DOC", "DOC", true, false, 7);
		if (!(bool)oIvDocKsh.Used)
		{
			return false;
		}
		oIvDocKsh.SetOrder("FILE");

		oIvNotePad = new XUseFile("NOTE", "NOTE", true, false, 7);
		if (!(bool)oIvNotePad.Used)
		{
			return false;
		}
		oIvNotePad.SetOrder("FILE");

		oIvZipKsh = new XUseFile("ZIP", "ZIP", true, false, 7);
		if (!(bool)oIvZipKsh.Used)
		{
			return false;
		}
		// ZIP is the only table opened under the CODE order.
		oIvZipKsh.SetOrder("CODE");

		oIvSocial = new XUseFile("SOC", "SOC", true, false, 7);
		if (!(bool)oIvSocial.Used)
		{
			return false;
		}
		oIvSocial.SetOrder("FILE");

		oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
		if (!(bool)oIvRopnKsh.Used)
		{
			return false;
		}
		oIvRopnKsh.SetOrder("FILE");

		oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
		if (!(bool)oIvEopnKsh.Used)
		{
			return false;
		}
		oIvEopnKsh.SetOrder("FILE");

		oIvGopnKsh = new XUseFile("GOPN", "GOPN", true, false, 7);
		if (!(bool)oIvGopnKsh.Used)
		{
			return false;
		}
		oIvGopnKsh.SetOrder("FILE");

		oIvVopnKsh = new XUseFile("VOPN", "VOPN", true, false, 7);
		if (!(bool)oIvVopnKsh.Used)
		{
			return false;
		}
		oIvVopnKsh.SetOrder("FILE");

		oIvIopnKsh = new XUseFile("IOPN", "IOPN", true, false, 7);
		if (!(bool)oIvIopnKsh.Used)
		{
			return false;
		}
		oIvIopnKsh.SetOrder("FILE");

		oIvWopnKsh = new XUseFile("WOPN", "WOPN", true, false, 7);
		if (!(bool)oIvWopnKsh.Used)
		{
			return false;
		}
		oIvWopnKsh.SetOrder("FILE");

		// CountemUp reads every open-item table, so it can only run after all of them have opened.
		if (__StringEquals(cTip, "B"))
		{
			CountemUp();
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBContact(params __Usual[] x)
	{
		int nWindowID;

		// With lActionCall set, the parent handles the button; otherwise this window manages its
		// own child window.
		if (lActionCall)
		{
			Send(new __Usual((object)oParentWD), "PBContact");
		}
		else
		{
			// Window ID 414 identifies this client's contact window. An existing one is restored
			// when minimised or focused otherwise, so no second copy is created.
			nWindowID = 414;
			oCamContactWin = (EditWVG)__Usual.ToObject(FindLevelOneWindows(nWindowID));
			if (oCamContactWin != null)
			{
				if ((bool)oCamContactWin.IsIconic())
				{
					oCamContactWin.Show();
				}
				else
				{
					oCamContactWin.SetFocus();
				}
				return __Usual._NIL;
			}
			// A new window is owned by the parent's owner but reports back to this window. It
			// receives type "V" with the VOPN table, plus the master and MASSUP files.
			oCamContactWin = new EditWVG(IVarGet(oParentWD, "Owner"));
			oCamContactWin.ParentWd = new __Usual(this);
			oCamContactWin.ClientNo = (__Usual)nClientNo;
			oCamContactWin.InitValues(cKey, "V", cCountyCode, cState, new __Usual(oIvMaster), new __Usual(oIvVopnKsh), new __Usual(oIvMasSup));
			oCamContactWin.WindowID = nWindowID;
			oCamContactWin.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBDetails(params __Usual[] x)
	{
		oDetailsDiag = new XDetailsDiag(new __Usual(this));
		oDetailsDiag.InitValues(new __Usual(oIvMaster));
		oDetailsDiag.Show();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBDonor(params __Usual[] x)
	{
		int nWindowID;

		if (lActionCall)
		{
			Send(new __Usual((object)oParentWD), "PBDonor");
		}
		else
		{
			nWindowID = 416;
			oCamDonorWin = (EditCont)__Usual.ToObject(FindLevelOneWindows(nWindowID));
			if (oCamDonorWin != null)
			{
				if ((bool)oCamDonorWin.IsIconic())
				{
					oCamDonorWin.Show();
				}
				else
				{
					oCamDonorWin.SetFocus();
				}
				return __Usual._NIL;
			}
			this.Pointer = new __Usual(new VO.Pointer(5));
			oCamDonorWin = new EditCont(IVarGet(oParentWD, "Owner"));
			oCamDonorWin.ParentWd = new __Usual(this);
			oCamDonorWin.ClientNo = (__Usual)nClientNo;
			// The donor window receives both ROPN and EOPN, along with the county code and state.
			oCamDonorWin.InitValues(cKey, cCountyCode, cState, new __Usual(oIvMaster), new __Usual(oIvRopnKsh), new __Usual(oIvEopnKsh),
				new __Usual(oIvMasSup));
			oCamDonorWin.WindowID = nWindowID;
			oCamDonorWin.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBExpense(params __Usual[] x)
	{
		int nWindowID;

		if (lActionCall)
		{
			Send(new __Usual((object)oParentWD), "PBExpense");
		}
		else
		{
			nWindowID = 417;
			oCamExpWin = (EditExp)__Usual.ToObject(FindLevelOneWindows(nWindowID));
			if (oCamExpWin != null)
			{
				if ((bool)oCamExpWin.IsIconic())
				{
					oCamExpWin.Show();
				}
				else
				{
					oCamExpWin.SetFocus();
				}
				return __Usual._NIL;
			}
			oCamExpWin = new EditExp(IVarGet(oParentWD, "Owner"));
			oCamExpWin.ParentWd = new __Usual(this);
			oCamExpWin.ClientNo = (__Usual)nClientNo;
			// The expense window gets no county code; it is given EOPN first and ROPN last.
			oCamExpWin.InitValues(cKey, cState, new __Usual(oIvMaster), new __Usual(oIvEopnKsh), new __Usual(oIvMasSup), new __Usual(oIvRopnKsh));
			oCamExpWin.WindowID = nWindowID;
			oCamExpWin.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBItem(params __Usual[] x)
	{
		int nWindowID;

		if (lActionCall)
		{
			Send(new __Usual((object)oParentWD), "PBItem");
		}
		else
		{
			nWindowID = 415;
			oCamItemWin = (EditWVG)__Usual.ToObject(FindLevelOneWindows(nWindowID));
			if (oCamItemWin != null)
			{
				if ((bool)oCamItemWin.IsIconic())
				{
					oCamItemWin.Show();
				}
				else
				{
					oCamItemWin.SetFocus();
				}
				return __Usual._NIL;
			}
			oCamItemWin = new EditWVG(IVarGet(oParentWD, "Owner"));
			oCamItemWin.ParentWd = new __Usual(this);
			oCamItemWin.ClientNo = (__Usual)nClientNo;
			// Window ID 415 is the item window, given type "F" and the IOPN table.
			oCamItemWin.InitValues(cKey, "F", cCountyCode, cState, new __Usual(oIvMaster), new __Usual(oIvIopnKsh), new __Usual(oIvMasSup));
			oCamItemWin.WindowID = nWindowID;
			oCamItemWin.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBLink(params __Usual[] x)
	{
		int nWindowID;
		string cTip;

		// This local hides the cTip field, so the link window always receives an empty tip.
		cTip = "";
		if (lActionCall)
		{
			Send(new __Usual((object)oParentWD), "PBLink");
		}
		else
		{
			nWindowID = 418;
			oCamLinkWin = (CamLinkWindow)__Usual.ToObject(FindLevelOneWindows(nWindowID));
			if (oCamLinkWin != null)
			{
				if ((bool)oCamLinkWin.IsIconic())
				{
					oCamLinkWin.Show();
				}
				else
				{
					oCamLinkWin.SetFocus();
				}
				return __Usual._NIL;
			}
			oCamLinkWin = new CamLinkWindow(IVarGet(oParentWD, "Owner"));
			oCamLinkWin.ParentWd = new __Usual(this);
			oCamLinkWin.ClientNo = (__Usual)nClientNo;
			// The link window gets the client number in both numeric and string form, plus the
			// parent's LinkData array, instead of table wrappers.
			oCamLinkWin.cClient = (__Usual)cClientNo;
			oCamLinkWin.WindowID = nWindowID;
			oCamLinkWin.Key = (__Usual)cKey;
			oCamLinkWin.Tip = cTip;
			oCamLinkWin.LinkData = IVarGet(oParentWD, "LinkData");
			oCamLinkWin.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBList(params __Usual[] x)
	{
		int nWindowID;

		if (lActionCall)
		{
			Send(new __Usual((object)oParentWD), "PBList");
		}
		else
		{
			nWindowID = 412;
			oCamListWin = (EditWVG)__Usual.ToObject(FindLevelOneWindows(nWindowID));
			if (oCamListWin != null)
			{
				if ((bool)oCamListWin.IsIconic())
				{
					oCamListWin.Show();
				}
				else
				{
					oCamListWin.SetFocus();
				}
				return __Usual._NIL;
			}
			oCamListWin = new EditWVG(IVarGet(oParentWD, "Owner"));
			oCamListWin.ParentWd = new __Usual(this);
			oCamListWin.ClientNo = (__Usual)nClientNo;
			// Window ID 412 is the list window, given type "G" and the GOPN table.
			oCamListWin.InitValues(cKey, "G", cCountyCode, cState, new __Usual(oIvMaster), new __Usual(oIvGopnKsh), new __Usual(oIvMasSup));
			oCamListWin.WindowID = nWindowID;
			oCamListWin.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PBSave(params __Usual[] x)
	{
		bool lOK;
		// Nothing happens unless SaveEdits returns true, and on failure the window stays open.
		lOK = SaveEdits() == (__Usual)true;
		if (lOK)
		{
			// lConfirmWindowExit is cleared first, and only then do the dialog close, window exit
			// and close-message calls run.
			lConfirmWindowExit = false;
			XCloseDiags();
			XWindowAxit();
			XW_CloseWindowMessage();
			if (__StringEquals(cTip, "B"))
			{
				// For the "B" tip, the parent is told to re-enable its controls with argument 1
				// after this window closes.
				Send(new __Usual((object)oParentWD), "EnableDisableControls", 1);
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBWorker(params __Usual[] x)
	{
		int nWindowID;

		if (lActionCall)
		{
			Send(new __Usual((object)oParentWD), "PBWorker");
		}
		else
		{
			// Window ID 413 is the worker window, given type "W" and the WOPN table.
			nWindowID = 413;
			oCamWorkerWin = (EditWVG)__Usual.ToObject(FindLevelOneWindows(nWindowID));
			if (oCamWorkerWin != null)
			{
				if ((bool)oCamWorkerWin.IsIconic())
				{
					oCamWorkerWin.Show();
				}
				else
				{
					oCamWorkerWin.SetFocus();
				}
				return __Usual._NIL;
			}
			oCamWorkerWin = new EditWVG(IVarGet(oParentWD, "Owner"));
			oCamWorkerWin.ParentWd = new __Usual(this);
			oCamWorkerWin.ClientNo = (__Usual)nClientNo;
			oCamWorkerWin.InitValues(cKey, "W", cCountyCode, cState, new __Usual(oIvMaster), new __Usual(oIvWopnKsh), new __Usual(oIvMasSup));
			oCamWorkerWin.WindowID = nWindowID;
			oCamWorkerWin.Show();
		}
		return __Usual._NIL;
	}
}
