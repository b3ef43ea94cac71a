using XSharp;

public partial class CodeCodeWindow : XDataWindow
{
	private const int ADD_STATE = 0;
	private const int EDIT_STATE = 1;

	protected XUseFile oIvServer;
	protected XUseFile oIvGroups;
	protected string cCodOrder;
	protected string cDesOrder;
	protected string cCodeType;
	protected string cCodesTip;
	protected string cCtrlName;
	protected XSharp.__Symbol sCaseLine;
	protected int nCodLimit;
	protected int nDesLimit;
	protected bool lCanSave;
	protected bool lCanDelete;
	protected byte nDisabled;
	protected string cRCode;
	protected string cRDesc;
	protected string cRCaption;
	protected bool lGroups;
	protected bool lGroupsChanged;
	protected XSharp.__Array aGroups;
	protected string cGroupCaption;
	protected string cGroupToolTip;

	internal static string groupSummary = "";
	internal static int groupCount;

	public virtual XSharp.__Usual CanDelete
	{
		set { lCanDelete = (bool)value; }
	}

	public virtual XSharp.__Usual CaseLine
	{
		get { return sCaseLine; }
		set { sCaseLine = (XSharp.__Symbol)value; }
	}

	public virtual XSharp.__Usual CodesTip
	{
		get { return cCodesTip; }
		set { cCodesTip = (string)value; }
	}

	public virtual XSharp.__Usual CodeType
	{
		get { return cCodeType; }
		set { cCodeType = (string)value; }
	}

	public virtual XSharp.__Usual CodOrder
	{
		get { return cCodOrder; }
		set { cCodOrder = (string)value; }
	}

	public virtual XSharp.__Usual DesLimit
	{
		get { return nDesLimit; }
		set { nDesLimit = (int)value; }
	}

	public virtual XSharp.__Usual Groups
	{
		get { return aGroups; }
		set { aGroups = XSharp.RT.Functions.AClone((XSharp.__Array)value); }
	}

	public virtual XSharp.__Usual IvServer
	{
		get { return new XSharp.__Usual((object)oIvServer); }
		set { oIvServer = (XUseFile)XSharp.__Usual.ToObject(value); }
	}

	public virtual XSharp.__Usual BatchSeekAppend(params XSharp.__Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		XSharp.__Usual nBatch = count >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual cDesc = count >= 2 ? args[1] : XSharp.__Usual._NIL;
		uint nRecObj;

		oIvServer.SetOrder("BATCH");
		if ((bool)oIvServer.Seek(nBatch, false, false))		// Code exists
		{
			if (nEditMode == ADD_STATE)
			{
				ZipCodes.Functions.MsgBox("You're trying to add a code that, according to the system, already exists.  " +
					"This could be an indexing problem.  Please run File Reorganization and try again.  " +
					"If you get this same message again, call for technical support.", "File Problem");

				return 0;
			}

			nRecObj = (uint)oIvServer.RecNo;
			oIvServer.SetOrder("DESC");
			if ((bool)oIvServer.Seek(XSharp.Core.Functions.Upper((string)cDesc), false, false))		// Same Description
			{
				if (XSharp.__Usual.__InexactNotEquals(oIvServer.FIELDGET(SymbolTable._fbatch), nBatch) &&
					XSharp.__Usual.__InexactNotEquals(oIvServer.RecNo, nRecObj))
				{
					if (!ZipCodes.Functions.YesNoBox("There's already a batch number with the description " + XSharp.Core.Functions.RTrim((string)cDesc) +
						".  The batch number is " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((XSharp.__Float)oIvServer.FIELDGET(SymbolTable._fbatch), 6u)) + ".  Do you wish to continue?", "Duplicate Codes"))
					{
						return 0;
					}
				}
			}

			oIvServer.GoTo(nRecObj);
			oIvServer.RecLock(nRecObj);
		}
		else		// Code doesn't exists
		{
			if (nEditMode == EDIT_STATE)
			{
				ZipCodes.Functions.MsgBox("You're trying to edit an existing code that, according to the system, doesn't exist.  " +
					"This could be an indexing problem.  Please run File Reorganization and try again.  " +
					"If you get this same message again, call for technical support.", "File Problem");

				return 0;
			}

			oIvServer.LockAppend();				// Add new code
			nRecObj = (uint)oIvServer.RecNo;
			oIvServer.FIELDPUT(SymbolTable._fbatch, nBatch);
			oIvServer.XReplQ();
		}
		return nRecObj;
	}

	public virtual XSharp.__Usual ComSeekAppend(params XSharp.__Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		XSharp.__Usual cType = count >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual cCode = count >= 2 ? args[1] : XSharp.__Usual._NIL;
		XSharp.__Usual cDesc = count >= 3 ? args[2] : XSharp.__Usual._NIL;
		XSharp.__Usual cDescription = count >= 4 ? args[3] : XSharp.__Usual._NIL;
		ushort nRecObj;

		oIvServer.SetOrder("CODE");
		if ((bool)oIvServer.Seek(XSharp.RT.Functions.__StringEquals(cCodesTip, "A") ? cCode : cType + cCode, false, false))		// Code exists
		{
			if (nEditMode == ADD_STATE)
			{
				ZipCodes.Functions.MsgBox("You're trying to add a code that, according to the system, already exists.  " +
					"This could be an indexing problem.  Please run File Reorganization and try again.  " +
					"If you get this same message again, call for technical support.", "File Problem");

				return 0;
			}

			nRecObj = (ushort)oIvServer.RecNo;
			oIvServer.SetOrder("DESC");
			XSharp.__Usual cUpperDesc = XSharp.Core.Functions.Upper((string)cDesc);
			if ((bool)oIvServer.Seek(XSharp.RT.Functions.__StringEquals(cCodesTip, "A") ? cUpperDesc : cType + cUpperDesc, false, false))		// Same Description
			{
				if (XSharp.__Usual.__InexactNotEquals(oIvServer.FIELDGET(SymbolTable._fcode), cCode))
				{
					if (!ZipCodes.Functions.YesNoBox((XSharp.__Usual)"There's already a " + cDescription + " code with the description " + XSharp.Core.Functions.RTrim((string)cDesc) +
						".  The code is " + XSharp.Core.Functions.RTrim((string)oIvServer.FIELDGET(SymbolTable._fcode)) + ".  Do you wish to continue?", "Duplicate Codes"))
					{
						return 0;
					}
				}
			}

			oIvServer.GoTo(nRecObj);
			oIvServer.RecLock(nRecObj);
		}
		else		// Code doesn't exists
		{
			if (nEditMode == EDIT_STATE)
			{
				ZipCodes.Functions.MsgBox("You're trying to edit an existing code that, according to the system, doesn't exist.  " +
					"This could be an indexing problem.  Please run File Reorganization and try again.  " +
					"If you get this same message again, call for technical support.", "File Problem");

				return 0;
			}

			oIvServer.LockAppend();				// Add new code
			nRecObj = (ushort)oIvServer.RecNo;
			if (cCodesTip != "A")
			{
				oIvServer.FIELDPUT(SymbolTable._ftype, cType);
			}
			oIvServer.FIELDPUT(SymbolTable._fcode, cCode);
			oIvServer.XReplQ();
		}
		return nRecObj;
	}

	public virtual XSharp.__Usual CpgSeekAppend(params XSharp.__Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		XSharp.__Usual cType = count >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual cCode = count >= 2 ? args[1] : XSharp.__Usual._NIL;
		XSharp.__Usual cDesc = count >= 3 ? args[2] : XSharp.__Usual._NIL;
		XSharp.__Usual cDescription = count >= 4 ? args[3] : XSharp.__Usual._NIL;
		uint nRecObj;

		oIvServer.SetOrder(XSharp.__Usual.__InexactEquals(cType, "C") ? "CatCode" : "PGYRCode");
		if ((bool)oIvServer.Seek(cCode, false, false))		// Code exists
		{
			if (nEditMode == ADD_STATE)
			{
				ZipCodes.Functions.MsgBox("You're trying to add a code that, according to the system, already exists.  " +
					"This could be an indexing problem.  Please run File Reorganization and try again.  " +
					"If you get this same message again, call for technical support.", "File Problem");

				return 0;
			}

			nRecObj = (uint)oIvServer.RecNo;
			oIvServer.SetOrder(XSharp.__Usual.__InexactEquals(cType, "C") ? "CatDesc" : "PGYRDesc");
			if ((bool)oIvServer.Seek(XSharp.Core.Functions.Upper((string)cDesc), false, false))		// Same Description
			{
				if (XSharp.__Usual.__InexactNotEquals(oIvServer.FIELDGET(SymbolTable._fcode), cCode) &&
					XSharp.__Usual.__InexactNotEquals(oIvServer.RecNo, nRecObj))
				{
					if (!ZipCodes.Functions.YesNoBox((XSharp.__Usual)"There's already a " + cDescription + " code with the description " + XSharp.Core.Functions.RTrim((string)cDesc) +
						".  The code is " + XSharp.Core.Functions.RTrim((string)oIvServer.FIELDGET(SymbolTable._fcode)) + ".  Do you wish to continue?", "Duplicate Codes"))
					{
						return 0;
					}
				}
			}

			oIvServer.GoTo(nRecObj);
			oIvServer.RecLock(nRecObj);
		}
		else		// Code doesn't exists
		{
			if (nEditMode == EDIT_STATE)
			{
				ZipCodes.Functions.MsgBox("You're trying to edit an existing code that, according to the system, doesn't exist.  " +
					"This could be an indexing problem.  Please run File Reorganization and try again.  " +
					"If you get this same message again, call for technical support.", "File Problem");

				return 0;
			}

			oIvServer.LockAppend();				// Add new code
			nRecObj = (uint)oIvServer.RecNo;
			oIvServer.FIELDPUT(SymbolTable._ftype, cType);
			oIvServer.FIELDPUT(SymbolTable._fcode, cCode);
			oIvServer.XReplQ();
		}
		return nRecObj;
	}

	public virtual XSharp.__Usual DeleteGroups(params XSharp.__Usual[] args)
	{
		if (!XSharp.Core.Functions.Instr(cCodesTip, "CEWVG"))
		{
			return true;
		}
		oIvGroups.SetOrder("CODE");
		bool lAnswer = (bool)oIvGroups.Seek(cCodesTip + cRCode, false, false);
		if (lAnswer)
		{
			while (XSharp.__Usual.__InexactEquals(oIvGroups.FIELDGET(SymbolTable._ftype) + oIvGroups.FIELDGET(SymbolTable._fcode), cCodesTip + cRCode) && !(bool)oIvGroups.EoF)
			{
				oIvGroups.Skip(1);
			}
		}
		return lAnswer;
	}

	public override XSharp.__Usual PBCancelAbort(params XSharp.__Usual[] args)
	{
		if (lStartPrn)
		{
			XSharp.RT.Functions.IVarPut((object)oPrintWindow, "AbortPrint", true);
		}
		else
		{
			if (lCanSave)
			{
				RenewWindow();
			}
			else
			{
				CloseWindow();
			}
		}
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual PBDelete(params XSharp.__Usual[] args)
	{
		CodeDeleteWindow oDlg = new CodeDeleteWindow(new XSharp.__Usual((object)this));
		oDlg.CodeName = XSharp.RT.Functions.PadR(cRCode, 10, " ");
		oDlg.CaseLine = sCaseLine;
		oDlg.Show();

		if (lCanDelete)
		{
			if (lGroups)
			{
				for (uint nOpt = 1; nOpt <= XSharp.RT.Functions.ALen(aGroups); nOpt++)
				{
					int nGroupRec = (int)aGroups[(int)nOpt - 1, 3];
					if (nGroupRec > 0)
					{
						oIvGroups.GoTo(nGroupRec);
						oIvGroups.XDelete();
					}
				}
			}

			oIvServer.SetOrder(cCodOrder);
			XSharp.__Usual uKey;
			if (sCaseLine == SymbolTable._batch)
			{
				uKey = XSharp.RT.Functions.Val(cRCode);
			}
			else
			{
				uKey = cRCode;
			}
			if ((bool)oIvServer.Seek(uKey, false, false))
			{
				oIvServer.XDelete();
				RenewWindow();
			}
		}
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual PBGroups(params XSharp.__Usual[] args)
	{
		if (!lGroups)
		{
			return XSharp.__Usual._NIL;
		}

		XSharp.__Array aOldGroups = XSharp.RT.Functions.AClone(aGroups);

		CodeGroupWindow oDlg = new CodeGroupWindow(new XSharp.__Usual((object)this));
		oDlg.Caption = "Group Assignments: " + XSharp.Core.Functions.RTrim(cRCode) + "  " + cRDesc;
		oDlg.Show();

		if (XSharp.RT.Functions.ALen(aOldGroups) == XSharp.RT.Functions.ALen(aGroups))
		{
			for (uint nOpt = 1; nOpt <= XSharp.RT.Functions.ALen(aGroups); nOpt++)
			{
				int nIndex = (int)nOpt - 1;
				if (XSharp.__Usual.__InexactNotEquals(aGroups[nIndex, 0], aOldGroups[nIndex, 0]) ||
					XSharp.__Usual.__InexactNotEquals(aGroups[nIndex, 2], aOldGroups[nIndex, 2]) ||
					XSharp.__Usual.__InexactNotEquals(aGroups[nIndex, 4], aOldGroups[nIndex, 4]))
				{
					lGroupsChanged = true;
				}
			}
		}
		else
		{
			lGroupsChanged = true;
		}
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual RenewWindow(params XSharp.__Usual[] args)
	{
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual ResetGroups(params XSharp.__Usual[] args)
	{
		if ((bool)oIvGroups.Seek(cCodesTip + cRCode, false, false))
		{
			groupSummary = "Group Assignments: ";
			groupSummary += XSharp.Core.Functions.RTrim((string)oIvGroups.FIELDGET(SymbolTable._fgroup));
			aGroups = new XSharp.__Array(new XSharp.__Usual[] { NewGroupEntry() });
			groupCount = 1;

			oIvGroups.Skip(1);
			while (XSharp.__Usual.__InexactEquals(oIvGroups.FIELDGET(SymbolTable._ftype) + oIvGroups.FIELDGET(SymbolTable._fcode), cCodesTip + cRCode) && !(bool)oIvGroups.EoF)
			{
				groupSummary += ", " + XSharp.Core.Functions.RTrim((string)oIvGroups.FIELDGET(SymbolTable._fgroup));
				groupCount++;
				XSharp.RT.Functions.AAdd(aGroups, NewGroupEntry());
				oIvGroups.Skip(1);
			}

			cGroupCaption = "Groups (" + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((XSharp.__Float)groupCount, 3u)) + ")";
			cGroupToolTip = groupSummary;
		}
		else
		{
			aGroups = new XSharp.__Array(new XSharp.__Usual[0]);
			cGroupCaption = "Groups";
			cGroupToolTip = "No group memberships assigned.  Go here to assign a group.";
		}
		return XSharp.__Usual._NIL;
	}

	private XSharp.__Usual NewGroupEntry()
	{
		return new XSharp.__Array(new XSharp.__Usual[] {
			oIvGroups.FIELDGET(SymbolTable._fgroup),
			XSharp.Core.Functions.Space(0u),
			XSharp.Core.Functions.Space(1u),
			oIvGroups.RecNo,
			XSharp.Core.Functions.Space(1u) });
	}

	/// <exclude />
	public override XSharp.__Usual XWindowAxit(params XSharp.__Usual[] args)
	{
		if ((object)oIvServer != null)
		{
			oIvServer.Close();
		}
		if ((object)oIvGroups != null)
		{
			oIvGroups.Close();
		}

		return XSharp.__Usual._NIL;
	}
}
