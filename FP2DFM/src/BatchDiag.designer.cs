using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class BatchDiag : XDialogWindow
{
	protected XBatchSLE oDCItemCSLE;

	protected XDescControl oDCItemDSLE;

	protected XTextSLE oDCCodeSLE;

	protected XClientNameSLE oDCDescSLE;

	protected XDateSLE oDCDateSLE;

	protected XPushButton oCCPBCancel;

	protected XPushButton oCCPBEdit;

	protected XPushButton oCCPBSaveNew;

	protected FixedText oDCBatchFx;

	protected FixedText oDCDescFx;

	protected FixedText oDCDateFx;

	protected XFixedText HelpFixedText;

	private XUseFile ivBatch;
	private string cRCode;
	private string cRDesc;
	private bool lCanSave;
	private byte nEnabled;
	private string cRCaption;

	public virtual __Usual BatchCode
	{
		set
		{
			oDCCodeSLE.Buffer = value;
		}
	}

	public virtual __Usual BatchNumber
	{
		set
		{
			oDCItemCSLE.Buffer = value;
		}
	}

	public virtual __Usual IvServer
	{
		set
		{
			ivBatch = (XUseFile)__Usual.ToObject(value);
		}
	}

	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oControl;
		base.EditChange(oEvent);
		if (lSkipEdit)    // simply get rid of the currently annoying diagnostics
		{
			return __Usual._NIL;
		}

		oControl = !IsNil(oEvent) ? __Usual.ToObject(IVarGet(__Usual.ToObject(oEvent), "Control")) : null;
		if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
		{
			if (!Empty(oDCItemCSLE.Buffer))
			{
				oCCPBEdit.Enable();
			}
			else
			{
				oCCPBEdit.Disable();
			}
		}
		if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._codesle || (__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._descsle)
		{
			if (!Empty(oDCCodeSLE.Buffer) && !Empty(oDCDescSLE.Buffer))
			{
				oCCPBSaveNew.Enable();
				lCanSave = true;
				if (nEnabled == 0)
				{
					this.EnableDisableControls(1);
				}
			}
		}
		return __Usual._NIL;
	}

	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		Control oControl;
		oControl = !IsNil(oEditFocusChangeEvent) ? (Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control")) : null;
		base.EditFocusChange(oEditFocusChangeEvent);
		if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
			{
				cRCode = (string)oDCItemCSLE.TextValue;
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._codesle)
			{
				cRCode = (string)oDCCodeSLE.TextValue;
			}
		}
		return __Usual._NIL;
	}

	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		if (nParAct == 0)
		{
			oDCDateSLE.Disable();
		}
		else if (nParAct == 1)
		{
			oDCDateSLE.Enable();
		}
		else
		{
			oDCDateSLE.Enable();
			oCCPBEdit.Enable();
		}
		nEnabled = (byte)nParAct;
		return __Usual._NIL;
	}

	public virtual __Usual PBEdit(params __Usual[] args)
	{
		oCCPBSaveNew.Caption = "Save";
		lCanSave = true;
		oCCPBEdit.Disable();
		oDCCodeSLE.Buffer = oDCItemCSLE.TextValue;
		cRCode = (string)oDCCodeSLE.Buffer;
		oDCDescSLE.Buffer = oDCItemDSLE.TextValue;
		ivBatch.SetOrder("BATCH");
		if (!(bool)ivBatch.Seek(Val((string)oDCCodeSLE.Buffer)))
		{
			ZipCodes.Functions.MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
			return __Usual._NIL;
		}
		oDCDateSLE.Buffer = ivBatch.FIELDGET(SymbolTable._fbdate);
		oDCItemDSLE.Hide();
		oDCItemCSLE.Hide();
		oDCCodeSLE.Show();
		oDCCodeSLE.Disable();
		this.Caption = (__Usual)(cCaption + ": ") + oDCCodeSLE.Buffer;
		oDCDescSLE.Show();
		EnableDisableControls(1);
		oDCDescSLE.SetFocus();
		nEditMode = 1;
		return __Usual._NIL;
	}

	public virtual __Usual PBSaveNew(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cNewCode = nArgs >= 1 ? args[0] : __Usual._NIL;
		try
		{
			Default(ref cNewCode, Space(0));
			if (lCanSave)
			{
				if ((bool)this.SaveEdits())
				{
					this.RenewWindow();
				}
			}
			else
			{
				oDCItemDSLE.Hide();
				oDCItemCSLE.Hide();
				oDCCodeSLE.Show();
				oDCDescSLE.Show();
				EnableDisableControls(1);
				oCCPBSaveNew.Caption = "Add New Batch Code";
				oCCPBSaveNew.Disable();
				nEditMode = 0;
				this.Caption = cRCaption;
				oDCCodeSLE.Buffer = cNewCode;
				oDCCodeSLE.SetFocus();
			}
			return __Usual._NIL;
		}
		finally
		{
			if (nArgs >= 1)
			{
				args[0] = cNewCode;
			}
		}
	}

	public override __Usual PostInit(params __Usual[] args)
	{
		cRCaption = (string)this.Caption;
		oDCItemCSLE.DescControl = new __Usual(oDCItemDSLE);
		oDCItemCSLE.Buffer = 0;
		oDCCodeSLE.Buffer = Space(0);
		oDCDescSLE.Buffer = Space(0);
		oDCDateSLE.Buffer = CToD(Space(10));
		oDCDateSLE.ParentFx = new __Usual(HelpFixedText);
		oDCDateSLE.ParentMs = "Enter the deposit date";
		return __Usual._NIL;
	}

	public virtual __Usual RenewWindow(params __Usual[] args)
	{
		oCCPBSaveNew.Caption = "Add New";
		this.Caption = cRCaption;
		lCanSave = false;
		oDCItemCSLE.Buffer = 0;
		oDCCodeSLE.Buffer = Space(0);
		oDCDescSLE.Buffer = Space(0);
		oDCDateSLE.Buffer = CToD(Space(10));
		oCCPBEdit.Disable();
		oDCItemDSLE.Show();
		oDCItemCSLE.Show();
		oDCCodeSLE.Hide();
		oDCDescSLE.Hide();
		EnableDisableControls(0);
		oDCItemCSLE.SetFocus();
		cRCode = Space(10);
		return __Usual._NIL;
	}

	public override __Usual SaveEdits(params __Usual[] args)
	{
		bool lValidFields;
		uint nNewRec;
		lValidFields = (bool)xValidFields();
		if (!lValidFields)
		{
			return false;
		}
		CannotCloseWindow();
		nNewRec = 0;
		ivBatch.SetOrder("BATCH");
		if ((bool)ivBatch.Seek(Val((string)oDCCodeSLE.Buffer), false, false))
		{
			if (nEditMode == 0)
			{
				ZipCodes.Functions.MsgBox("You're trying to add a code that, according to the system, already exists.  This could be an indexing problem.  Please run File Reorganization and try again.  If you get this same message again, call for technical support.", "File Problem");
			}
			else
			{
				nNewRec = (uint)ivBatch.RecNo;
				ivBatch.RecLock(nNewRec);
			}
		}
		else
		{
			if (nEditMode == 1)
			{
				ZipCodes.Functions.MsgBox("You're trying to edit an existing code that, according to the system, doesn't exist.  This could be an indexing problem.  Please run File Reorganization and try again.  If you get this same message again, call for technical support.", "File Problem");
			}
			else
			{
				ivBatch.LockAppend();
				nNewRec = (uint)ivBatch.RecNo;
				ivBatch.FIELDPUT(SymbolTable._fbatch, Val((string)oDCCodeSLE.Buffer));
				ivBatch.XReplQ();
			}
		}
		if (nNewRec == 0)
		{
			CanCloseWindow();
			return false;
		}
		ivBatch.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);
		ivBatch.FIELDPUT(SymbolTable._fbdate, oDCDateSLE.Buffer);
		ivBatch.XReplDT();
		ivBatch.RecUnLockCommit(nNewRec);
		CanCloseWindow();
		return true;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		bool lSecurity;
		lSecurity = ZipCodes.Functions.XPassWord(this, 22);
		if (!lSecurity)
		{
			return false;
		}
		lCanSave = false;
		cRCode = Space(10);
		oDCItemDSLE.Show();
		oDCItemCSLE.Show();
		oDCCodeSLE.Hide();
		oDCDescSLE.Hide();
		EnableDisableControls(0);
		oCCPBEdit.Disable();
		this.Caption = "Batch Codes";
		ivBatch = new XUseFile("BATCH", "BATCH", true, false, 7);
		ivBatch.BranchOnly = true;
		ivBatch.SetOrder("BATCH");
		oDCItemCSLE.SetFocus();
		return true;
	}

	public virtual __Usual xValidFields(params __Usual[] args)
	{
		if (Empty(oDCCodeSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a code.", "Missing Code");
			oDCCodeSLE.SetFocus();
			return false;
		}
		if (Empty(oDCDescSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a description.", "Missing Description");
			oDCDescSLE.SetFocus();
			return false;
		}
		if (Empty(oDCDateSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a deposit date.", "Missing Deposit Date");
			oDCDateSLE.SetFocus();
			return false;
		}
		return true;
	}
}
