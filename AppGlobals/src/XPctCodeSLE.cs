/*
 * Keeps a primary edit and five linked child edits in step with one shared control file,
 * oCtrlFile. PctCode wires each child to that file with a turn number from 2 to 6, an index order,
 * a field and a text limit. It then loads the starting value through Buffer, which seeks the value
 * under cCdxOrder and restores the file's previous order afterwards. RefreshControls takes the
 * turn of the control that moved the record and copies the current record's fields into the other
 * controls. Enable and Disable reach all five children, while Show and Hide reach only three of
 * them.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

public class XPctCodeSLE : XPctCodeACC
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XPctCodeSLE(params XSharp.__Usual[] args) : base(args) { }

	/// <summary>
	/// Only read back through the IVCLIENT getter; nothing in this class assigns it.
	/// </summary>
	protected XUseFile IvClientFile;

	/// <summary>
	/// Child edits wired in PctCode: FirstNameEdit is turn 6, WardEdit turn 5, MunicipalityEdit
	/// turn 4, oCntyCtrl turn 2 and oCntyDCtrl turn 3.
	/// </summary>
	protected XPctCodeLFN FirstNameEdit;

	protected XPctCodeLFN WardEdit;

	protected XPctCodeLFN MunicipalityEdit;

	protected XPctCodeLFN oCntyCtrl;

	protected XPctCodeLFN oCntyDCtrl;

	public override __Usual Buffer
	{
		get
		{
			// The active order is saved before switching to cCdxOrder and restored after the read,
			// so callers keep whatever index they had.
			string cOrder = "";
			string cBuffer = "";
			// With no text there is nothing to look up, so the file is sent to EOF and an empty
			// string is returned.
			if (XSharp.RT.Functions.Empty(TextValue))
			{
				GotoEof();
				cBuffer = XSharp.Core.Functions.Space(0);
			}
			else
			{
				cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
				oCtrlFile.SetOrder(cCdxOrder);
				((DataServer)oCtrlFile).Seek(TextValue, false, false);
				// nRecordNo takes whatever record the seek leaves current, and the returned buffer
				// is that record's sDatField value.
				nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
				cBuffer = (string)((DataServer)oCtrlFile).FIELDGET(sDatField);
				oCtrlFile.SetOrder(cOrder);
			}

			return cBuffer;
		}

		set
		{
			__Usual cBuffer = value;
			string cOrder = "";
			// TextValue is cleared first so that a failed seek, or a closed file, leaves the
			// control empty.
			TextValue = XSharp.Core.Functions.Space(0);
			if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
			{
				cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
				oCtrlFile.SetOrder(cCdxOrder);
				// Empty is tested before Seek, so an empty buffer never searches and goes straight
				// to GotoEof.
				if (!XSharp.RT.Functions.Empty(cBuffer) && (bool)((DataServer)oCtrlFile).Seek(cBuffer, false, false))
				{
					TextValue = XSharp.Core.Functions.AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sDatField));
					nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
				}
				else
				{
					GotoEof();
				}

				// The previous order is restored before SYNCHRONIZE runs, so the sync sees the
				// caller's index rather than cCdxOrder.
				oCtrlFile.SetOrder(cOrder);
				SYNCHRONIZE();
			}

			((Edit)this).Selection = new Selection(0, 0);
		}
	}

	public override __Usual ClientNo
	{
		set
		{
			// Each assignment reruns all of PctCode, so the children are rewired and the value is
			// sought again.
			PctCode(value);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual Disable(params __Usual[] uArgs)
	{
		// All five children follow the primary control, including the two county controls.
		base.Disable();
		((Control)oCntyCtrl).Disable();
		((Control)oCntyDCtrl).Disable();
		((Control)MunicipalityEdit).Disable();
		((Control)WardEdit).Disable();
		((Control)FirstNameEdit).Disable();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual Enable(params __Usual[] uArgs)
	{
		base.Enable();
		((Control)oCntyCtrl).Enable();
		((Control)oCntyDCtrl).Enable();
		((Control)MunicipalityEdit).Enable();
		((Control)WardEdit).Enable();
		((Control)FirstNameEdit).Enable();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual Hide(params __Usual[] uArgs)
	{
		// Only three children are hidden; oCntyCtrl and oCntyDCtrl keep their visibility.
		base.Hide();
		((Control)MunicipalityEdit).Hide();
		((Control)WardEdit).Hide();
		((Control)FirstNameEdit).Hide();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cValue" })]
	public virtual __Usual PctCode(params __Usual[] args)
	{
		// A missing argument becomes NIL, which Buffer treats as empty and so sends the file to
		// EOF.
		__Usual cValue = ((args != null && args.Length >= 1) ? args[0] : __Usual._NIL);
		// The primary control is turn 1 and seeks with cAccnoOrd against sAccnoFld, with a
		// 10-character limit.
		oPControl = this;
		CtrlTurn = 1;
		CdxOrder = cAccnoOrd;
		DatField = sAccnoFld;
		((Edit)this).TextLimit = 10;
		// Every child gets this control as PControl and shares oCtrlFile as IvServer, but each
		// keeps its own order and field. The county code uses order "COUNTY", field _fcounty and a
		// limit of 3.
		oCntyCtrl.PControl = this;
		oCntyCtrl.CtrlTurn = 2;
		oCntyCtrl.IvServer = oCtrlFile;
		oCntyCtrl.CdxOrder = "COUNTY";
		oCntyCtrl.CtrlName = cCtrlName;
		oCntyCtrl.DatField = FieldNames._fcounty;
		((Edit)oCntyCtrl).TextLimit = 3;
		oCntyCtrl.PControl = this;
		oCntyDCtrl.PControl = this;
		oCntyDCtrl.CtrlTurn = 3;
		oCntyDCtrl.IvServer = oCtrlFile;
		oCntyDCtrl.CdxOrder = "CntyDesc";
		oCntyDCtrl.CtrlName = cCtrlName;
		oCntyDCtrl.DatField = FieldNames._fcntyname;
		((Edit)oCntyDCtrl).TextLimit = 20;
		oCntyDCtrl.PControl = this;
		// MunicipalityEdit, WardEdit and FirstNameEdit all use cLNameOrd, but each reads a
		// different field: sLNameFld, sWNameFld and sFNameFld.
		MunicipalityEdit.PControl = this;
		MunicipalityEdit.CtrlTurn = 4;
		MunicipalityEdit.IvServer = oCtrlFile;
		MunicipalityEdit.CdxOrder = cLNameOrd;
		MunicipalityEdit.CtrlName = cCtrlName;
		MunicipalityEdit.DatField = sLNameFld;
		((Edit)MunicipalityEdit).TextLimit = 20;
		WardEdit.PControl = this;
		WardEdit.CtrlTurn = 5;
		WardEdit.IvServer = oCtrlFile;
		WardEdit.CdxOrder = cLNameOrd;
		WardEdit.CtrlName = cCtrlName;
		WardEdit.DatField = sWNameFld;
		((Edit)WardEdit).TextLimit = 2;
		FirstNameEdit.PControl = this;
		FirstNameEdit.CtrlTurn = 6;
		FirstNameEdit.IvServer = oCtrlFile;
		FirstNameEdit.CdxOrder = cLNameOrd;
		FirstNameEdit.CtrlName = cCtrlName;
		FirstNameEdit.DatField = sFNameFld;
		((Edit)FirstNameEdit).TextLimit = 15;
		((Control)oCntyCtrl).SetStyle(65536, true);
		((Control)oCntyDCtrl).SetStyle(65536, true);
		((Control)MunicipalityEdit).SetStyle(65536, true);
		((Control)WardEdit).SetStyle(65536, true);
		((Control)FirstNameEdit).SetStyle(65536, true);
		// Show runs before Buffer is set, so the children are visible when the first lookup fills
		// the primary text.
		Show();
		Buffer = cValue;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nTurn" })]
	public virtual __Usual RefreshControls(params __Usual[] args)
	{
		__Usual nTurn = ((args != null && args.Length >= 1) ? args[0] : __Usual._NIL);
		// The current record of oCtrlFile is the source for every value copied below.
		nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
		// For any turn but 1, the primary text is refilled, trimmed, from sAccnoFld. For example,
		// turn 3 updates the primary, county code, municipality, ward and first name, but leaves
		// oCntyDCtrl as the user typed it.
		if (nTurn != 1)
		{
			TextValue = XSharp.Core.Functions.AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sAccnoFld));
		}

		if (nTurn == 1)
		{
			((Control)oCntyCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcounty);
			((Control)oCntyDCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcntyname);
			((Control)MunicipalityEdit).TextValue = XSharp.Core.Functions.AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sLNameFld));
			((Control)WardEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sWNameFld);
			((Control)FirstNameEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sFNameFld);
			// An empty primary text marks no valid record, so nRecordNo is reset to 0 and the
			// municipality and first-name edits are cleared.
			if (XSharp.RT.Functions.Empty(TextValue))
			{
				nRecordNo = 0;
				((Control)MunicipalityEdit).TextValue = XSharp.Core.Functions.Space(0);
				((Control)FirstNameEdit).TextValue = XSharp.Core.Functions.Space(0);
			}
		}
		else if (nTurn == 2)
		{
			((Control)oCntyDCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcntyname);
			((Control)MunicipalityEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sLNameFld);
			((Control)WardEdit).TextValue = XSharp.Core.Functions.AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sWNameFld));
			((Control)FirstNameEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sFNameFld);
		}
		else if (nTurn == 3)
		{
			((Control)oCntyCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcounty);
			((Control)MunicipalityEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sLNameFld);
			((Control)WardEdit).TextValue = XSharp.Core.Functions.AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sWNameFld));
			((Control)FirstNameEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sFNameFld);
		}
		else if (nTurn == 4)
		{
			((Control)oCntyCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcounty);
			((Control)oCntyDCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcntyname);
			((Control)WardEdit).TextValue = XSharp.Core.Functions.AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sWNameFld));
			((Control)FirstNameEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sFNameFld);
		}
		else if (nTurn == 5)
		{
			((Control)oCntyCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcounty);
			((Control)oCntyDCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcntyname);
			((Control)MunicipalityEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sLNameFld);
			((Control)FirstNameEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sFNameFld);
		}
		else if (nTurn == 6)
		{
			((Control)oCntyCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcounty);
			((Control)oCntyDCtrl).TextValue = ((DataServer)oCtrlFile).FIELDGET(FieldNames._fcntyname);
			((Control)MunicipalityEdit).TextValue = ((DataServer)oCtrlFile).FIELDGET(sLNameFld);
			((Control)WardEdit).TextValue = XSharp.Core.Functions.AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sWNameFld));
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual Show(params __Usual[] uArgs)
	{
		// Mirrors Hide: only the municipality, ward and first-name edits are shown along with the
		// primary control.
		base.Show();
		((Control)MunicipalityEdit).Show();
		((Control)WardEdit).Show();
		((Control)FirstNameEdit).Show();
		return __Usual._NIL;
	}

	public virtual __Usual FCONTROL
	{
		get
		{
			return FirstNameEdit;
		}

		set
		{
			// The value is unwrapped with ToObject and then cast, so an object that is not an
			// XPctCodeLFN throws InvalidCastException.
			FirstNameEdit = (XPctCodeLFN)__Usual.ToObject(value);
		}
	}

	public virtual __Usual CntyControl
	{
		get
		{
			return oCntyCtrl;
		}

		set
		{
			oCntyCtrl = (XPctCodeLFN)__Usual.ToObject(value);
		}
	}

	public virtual __Usual CntyDControl
	{
		get
		{
			return oCntyDCtrl;
		}

		set
		{
			oCntyDCtrl = (XPctCodeLFN)__Usual.ToObject(value);
		}
	}

	public virtual __Usual IVCLIENT
	{
		get
		{
			return IvClientFile;
		}
	}

	public virtual __Usual IvServer
	{
		get
		{
			uint RecordNo = 0;
			string cOrder = "";
			// An empty text or a record number of 0 counts as no selection and parks the file at
			// EOF.
			if (XSharp.RT.Functions.Empty(TextValue) || nRecordNo == 0)
			{
				GotoEof();
			}
			else
			{
				// The caller's record number is saved here and restored by GoTo below, so the seek
				// only refreshes nRecordNo and does not move the caller's position.
				RecordNo = (uint)((DataServer)oCtrlFile).RecNo;
				cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
				oCtrlFile.SetOrder(cCdxOrder);
				if ((bool)((DataServer)oCtrlFile).Seek(TextValue, false, false))
				{
					nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
				}
				else
				{
					// If TextValue is no longer found, nRecordNo drops to 0, so the next call
					// takes the EOF branch.
					nRecordNo = 0;
				}

				oCtrlFile.SetOrder(cOrder);
				((DataServer)oCtrlFile).GoTo(RecordNo);
			}

			return oCtrlFile;
		}
	}

	public virtual __Usual LControl
	{
		get
		{
			return MunicipalityEdit;
		}

		set
		{
			MunicipalityEdit = (XPctCodeLFN)__Usual.ToObject(value);
		}
	}

	public virtual __Usual WControl
	{
		get
		{
			return WardEdit;
		}

		set
		{
			WardEdit = (XPctCodeLFN)__Usual.ToObject(value);
		}
	}
}
