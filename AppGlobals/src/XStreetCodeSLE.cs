/*
 * Edits the street name of an address against the shared master file and drives four companion
 * controls: street type, pre-direction, post-direction and house number. StreetCode links each
 * companion back to this control and gives each a turn number from 1 to 5, the same file, an
 * order, a data field and a text limit. It then shows everything and assigns Buffer. Buffer seeks
 * the typed text in the file and records the matching record number. RefreshControls copies the
 * current record into whichever controls did not trigger the refresh. The companions must be
 * assigned through their properties before StreetCode, Show, Hide, Enable or Disable run, because
 * these call into them directly.
 */
using System;

using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public class XStreetCodeSLE : XStreetCodeACC
{
	/// <summary>The street of an address over the master file, whose STUNIQUE order StreetCode searches.</summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XStreetCodeSLE(params XSharp.__Usual[] args) : base(args)
	{
		// cCtrlName is passed on to every companion in StreetCode.
		oCtrlFile = ZipCodes.Functions.GLOoIVMASTER;
		cCtrlName = "STREET";
	}

	protected XStrTypeControl oStrTypeCtrl;
	protected XPreDirControl oPreDirCtrl;
	protected XPostDirControl oPostDirCtrl;
	protected XHouseNumControl oHouseNumCtrl;

	public override __Usual Buffer
	{
		get
		{
			string cBuffer;
			// An empty text moves the file to end-of-file and yields an empty string instead of
			// seeking.
			if (Empty(this.TextValue))
			{
				this.GotoEof();
				cBuffer = Space(0);
			}
			else
			{
				// Reading Buffer moves the file pointer, and nRecordNo follows wherever the seek
				// lands.
				oCtrlFile.Seek(this.TextValue, false, false);
				nRecordNo = (uint)oCtrlFile.RecNo;
				cBuffer = (string)oCtrlFile.FIELDGET(this.sDatField);
			}
			return cBuffer;
		}
		set
		{
			__Usual uTemp = value;
			// The text is cleared first, so a closed file, an empty value or a failed seek all
			// leave the control blank.
			TextValue = Space(0);
			if (oCtrlFile != null && (bool)(!oCtrlFile.Closed))
			{
				if (!Empty(uTemp) && (bool)this.oCtrlFile.Seek(uTemp, false, false))
				{
					this.TextValue = AllTrim((string)oCtrlFile.FIELDGET(this.sDatField));
					nRecordNo = (uint)oCtrlFile.RecNo;
				}
				else
				{
					this.GotoEof();
				}
				this.SYNCHRONIZE();
			}
			// The caret is reset to the start even when the file is closed.
			this.Selection = new __Usual(new VO.Selection(0, 0));
		}
	}

	public virtual __Usual StrtypeControl
	{
		get { return new __Usual(oStrTypeCtrl); }
		set { oStrTypeCtrl = (XStrTypeControl)__Usual.ToObject(value); }
	}

	public virtual __Usual HouseNumControl
	{
		get { return new __Usual(oHouseNumCtrl); }
		set { oHouseNumCtrl = (XHouseNumControl)__Usual.ToObject(value); }
	}

	public virtual __Usual IvServer
	{
		get
		{
			uint nTemp;
			// nRecordNo is refreshed only when there is text and a record was found earlier.
			// Otherwise the file is moved to end-of-file and left there.
			if (!Empty(this.TextValue) && nRecordNo != 0)
			{
				nTemp = (uint)oCtrlFile.RecNo;
				if ((bool)oCtrlFile.Seek(TextValue, false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
				}
				else
				{
					// Zero marks that the current text no longer matches a record.
					nRecordNo = 0;
				}
				// The earlier position is restored, so callers get the file without the lookup
				// having moved it.
				oCtrlFile.GoTo(nTemp);
			}
			else
			{
				this.GotoEof();
			}

			return new __Usual(oCtrlFile);
		}
	}

	public virtual __Usual PostDirControl
	{
		get { return new __Usual(oPostDirCtrl); }
		set { oPostDirCtrl = (XPostDirControl)__Usual.ToObject(value); }
	}

	public virtual __Usual PreDirControl
	{
		get { return new __Usual(oPreDirCtrl); }
		set { oPreDirCtrl = (XPreDirControl)__Usual.ToObject(value); }
	}

	public virtual __Usual Street
	{
		set
		{
			// Each assignment repeats the full companion wiring in StreetCode, not just the value.
			this.StreetCode(value);
		}
	}

	public override __Usual Disable(params __Usual[] a)
	{
		base.Disable();
		oStrTypeCtrl.Disable();
		oPreDirCtrl.Disable();
		oPostDirCtrl.Disable();

		oHouseNumCtrl.Disable();

		return __Usual._NIL;
	}

	public override __Usual Enable(params __Usual[] a)
	{
		base.Enable();
		oStrTypeCtrl.Enable();
		oPreDirCtrl.Enable();
		oPostDirCtrl.Enable();

		oHouseNumCtrl.Enable();

		return __Usual._NIL;
	}

	public override __Usual Hide(params __Usual[] a)
	{
		base.Hide();
		oStrTypeCtrl.Hide();
		oPreDirCtrl.Hide();
		oPostDirCtrl.Hide();

		oHouseNumCtrl.Hide();

		return __Usual._NIL;
	}

	/// <summary>
	/// nTurn names the control that triggered the refresh, using the turn numbers set in
	/// StreetCode. Turn 1 fills all four companions but keeps the street text. Any other value,
	/// including NIL, rewrites the street text from the record. Turns 2 to 5 then refresh every
	/// companion except their own. For example, with turn 3 the typed pre-direction stays, while
	/// the street, street type, post-direction and house number come from the record.
	/// </summary>
	public virtual __Usual RefreshControls(params __Usual[] a)
	{
		__Usual nTurn = (a != null && a.Length >= 1) ? a[0] : __Usual._NIL;
		// The caller must already have positioned the file on the wanted record.
		nRecordNo = (uint)oCtrlFile.RecNo;
		if (__Usual.__InexactNotEquals(nTurn, 1))
		{
			this.TextValue = AllTrim((string)oCtrlFile.FIELDGET(FieldNames._fstreet));
		}
		if (__Usual.__InexactEquals(nTurn, 1))
		{
			oStrTypeCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrtype);
			oPreDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrdir);
			oPostDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrpost);

			oHouseNumCtrl.TextValue = LTrim((string)oCtrlFile.FIELDGET(FieldNames._fhousenum));
			// With turn 1 and a blank street, the companions are emptied and the record number is
			// dropped.
			if (Empty(this.TextValue))
			{
				nRecordNo = 0;
				oStrTypeCtrl.TextValue = Space(0);
				oPreDirCtrl.TextValue = Space(0);
				oPostDirCtrl.TextValue = Space(0);
				oHouseNumCtrl.TextValue = Space(0);
			}
		}
		else if (__Usual.__InexactEquals(nTurn, 2))
		{
			oPreDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrdir);
			oPostDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrpost);

			oHouseNumCtrl.TextValue = LTrim((string)oCtrlFile.FIELDGET(FieldNames._fhousenum));
		}
		else if (__Usual.__InexactEquals(nTurn, 3))
		{
			oStrTypeCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrtype);
			oPostDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrpost);

			oHouseNumCtrl.TextValue = LTrim((string)oCtrlFile.FIELDGET(FieldNames._fhousenum));
		}
		else if (__Usual.__InexactEquals(nTurn, 4))
		{
			oStrTypeCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrtype);
			oPreDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrdir);

			oHouseNumCtrl.TextValue = LTrim((string)oCtrlFile.FIELDGET(FieldNames._fhousenum));
		}
		else if (__Usual.__InexactEquals(nTurn, 5))
		{
			oStrTypeCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrtype);
			oPreDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrdir);
			oPostDirCtrl.TextValue = oCtrlFile.FIELDGET(FieldNames._fstrpost);
		}

		return __Usual._NIL;
	}

	public override __Usual Show(params __Usual[] a)
	{
		base.Show();
		oStrTypeCtrl.Show();
		oPreDirCtrl.Show();
		oPostDirCtrl.Show();

		oHouseNumCtrl.Show();

		return __Usual._NIL;
	}

	public virtual __Usual StreetCode(params __Usual[] a)
	{
		__Usual cValue = (a != null && a.Length >= 1) ? a[0] : __Usual._NIL;
		// Turn numbers 1 to 5 here must match the branches in RefreshControls.
		this.oPControl = this;
		this.CtrlTurn = 1;
		this.CdxOrder = "STUNIQUE";
		this.DatField = FieldNames._fstreet;
		this.TextLimit = 28;
		oStrTypeCtrl.PControl = new __Usual(this);
		oStrTypeCtrl.CtrlTurn = 2;
		oStrTypeCtrl.IvServer = new __Usual(oCtrlFile);
		oStrTypeCtrl.CdxOrder = cCdxOrder;
		oStrTypeCtrl.CtrlName = cCtrlName;
		oStrTypeCtrl.DatField = FieldNames._fstrtype;
		oStrTypeCtrl.TextLimit = 4;
		oPreDirCtrl.PControl = new __Usual(this);
		oPreDirCtrl.CtrlTurn = 3;
		oPreDirCtrl.IvServer = new __Usual(oCtrlFile);
		oPreDirCtrl.CdxOrder = cCdxOrder;
		oPreDirCtrl.CtrlName = cCtrlName;
		oPreDirCtrl.DatField = FieldNames._fstrdir;
		oPreDirCtrl.TextLimit = 2;
		oPostDirCtrl.PControl = new __Usual(this);
		oPostDirCtrl.CtrlTurn = 4;
		oPostDirCtrl.IvServer = new __Usual(oCtrlFile);
		oPostDirCtrl.CdxOrder = cCdxOrder;
		oPostDirCtrl.CtrlName = cCtrlName;
		oPostDirCtrl.DatField = FieldNames._fstrpost;
		oPostDirCtrl.TextLimit = 2;
		oHouseNumCtrl.PControl = new __Usual(this);
		oHouseNumCtrl.CtrlTurn = 5;
		oHouseNumCtrl.IvServer = new __Usual(oCtrlFile);
		oHouseNumCtrl.CdxOrder = cCdxOrder;
		oHouseNumCtrl.CtrlName = cCtrlName;
		oHouseNumCtrl.DatField = FieldNames._fhousenum;
		oHouseNumCtrl.TextLimit = 6;

		oStrTypeCtrl.SetStyle(65536, true);
		oPreDirCtrl.SetStyle(65536, true);
		oPostDirCtrl.SetStyle(65536, true);
		oHouseNumCtrl.SetStyle(65536, true);
		// The value is assigned last, after every companion has its file and field. A NIL or empty
		// value leaves the control blank and the file at end-of-file.
		this.Show();
		this.Buffer = cValue;
		return __Usual._NIL;
	}
}
