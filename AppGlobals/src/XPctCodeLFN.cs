/*
 * Makes an edit control look up records in oCtrlFile as the user types, keeping the control's
 * text, nRecordNo and the status bar in step with the file's current record. Dispatch turns
 * printable keys into an uppercase prefix seek through PrecinctSeekLFN, steps records on Up and
 * Down, and trims text on Backspace and Delete; handled keys return 1 so the base Dispatch does
 * not see them. FocusChange repositions the file from the parent control's text. CallGridMe opens
 * an XF3BrowseWin list, whose pick comes back through CallBackFromGridMe.
 */
using XSharp;
using ZipCodes;
using VO;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;

public class XPctCodeLFN : XCodeBASE
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XPctCodeLFN(params XSharp.__Usual[] args) : base(args) { }

	private const int WM_CHAR = 258;
	private const int WM_KEYDOWN = 256;
	private const int VK_BACK = 8;
	private const int VK_UP = 38;
	private const int VK_DOWN = 40;
	private const int VK_DELETE = 46;

	protected string cCounty;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParResult", "nParRecno" })]
	public virtual __Usual CallBackFromGridMe(params __Usual[] args)
	{
		// Arguments arrive as a Clipper-style array, so missing trailing ones default to NIL
		// instead of failing.
		int argCount = args != null ? args.Length : 0;
		__Usual nParResult = argCount >= 1 ? args[0] : __Usual._NIL;
		__Usual nParRecno = argCount >= 2 ? args[1] : __Usual._NIL;

		// Only a result of 1 with a positive record number moves the file; otherwise the control
		// reloads from whatever record is already current.
		if (__Usual.__InexactEquals(nParResult, 1) && nParRecno > 0)
		{
			oCtrlFile.GoTo(nParRecno);
		}
		lF3Scroll = true;
		this.TextValue = oCtrlFile.FIELDGET(sDatField);
		nRecordNo = (uint)oCtrlFile.RecNo;
		SYNCHRONIZE();
		StatBar(1);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual CallGridMe(params __Usual[] args)
	{
		// The list is as wide as the parent control plus its LControl and FControl children,
		// summed from each one's Size.Width.
		int listWidth = (int)(
			RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "Size")), "Width")
			+ RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "LControl")), "Size")), "Width")
			+ RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "FControl")), "Size")), "Width"));

		// The parent window's pointer is set to one shape while the grid is built and to another
		// before it is shown, so InitValues and GetReady must run before Show.
		RtFn.IVarPut(oParentWD, "Pointer", new __Usual(new Pointer(5)));
		ListGrid = new __Usual(new XF3BrowseWin(this.Owner));
		// InitValues gets the parent control, this control as the callback target, the computed
		// width, the file and cCtrlName; the other numbers pass as they stand.
		RtFn.__InternalSend(ListGrid, "InitValues", new __Usual[] { PControl, new __Usual(this), listWidth, 8, 4, new __Usual(oCtrlFile), cCtrlName, 10 });
		RtFn.__InternalSend(ListGrid, "GetReady", new __Usual[0]);
		RtFn.IVarPut(oParentWD, "Pointer", new __Usual(new Pointer(6)));
		RtFn.__InternalSend(ListGrid, "Show", new __Usual[0]);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		__Usual oEvent = argCount >= 1 ? args[0] : __Usual._NIL;

		short wPar;
		string cTemStr = "";
		uint nCurPos;
		uint nCurrRec;

		if (RtFn.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_CHAR)
		{
			wPar = (short)RtFn.IVarGet(__Usual.ToObject(oEvent), "wParam");
			cTemStr = CoreFn.Space(0);
			nCurrRec = (uint)oCtrlFile.RecNo;
			// The caret position is the start of the current selection.
			nCurPos = (uint)RtFn.IVarGet(__Usual.ToObject(this.Selection), "start");

			// Once the caret reaches TextLimit, further characters are swallowed.
			if (nCurPos >= this.TextLimit)
			{
				return 1;
			}

			// Only characters 32 to 127 are handled here; any other character falls through to the
			// base Dispatch.
			if (wPar >= 32 && wPar <= 127)
			{
				lF3Scroll = true;
				if (nCurPos != 0)
				{
					// The prefix is the text left of the caret, left-trimmed, plus the typed
					// character, uppercased; for example text 'ABC' with caret 2 and key 'x' gives
					// 'ABX'.
					cTemStr = CoreFn.Upper(CoreFn.LTrim(CoreFn.SubStr3((string)this.TextValue, 1, nCurPos)));
				}
				cTemStr = CoreFn.Upper(cTemStr + CoreFn.Chr((uint)wPar));

				// A blank prefix, such as a space typed at caret 0, empties the control and parks
				// the file at EOF.
				if (RtFn.Empty(cTemStr))
				{
					GotoEof();
					this.TextValue = CoreFn.Space(0);
					SYNCHRONIZE();
					this.Selection = new __Usual(new Selection(0, 0));
				}
				else
				{
					oCtrlFile.SetOrder(cCdxOrder);
					if ((bool)PrecinctSeekLFN(cTemStr))
					{
						nRecordNo = (uint)oCtrlFile.RecNo;
						this.TextValue = oCtrlFile.FIELDGET(sDatField);
						SYNCHRONIZE();
						// On a match the field value replaces the typed text and the caret moves
						// just past the typed character.
						this.Selection = new __Usual(new Selection(nCurPos + 1, nCurPos + 1));
						StatBar(1);
						return 1;
					}
					else
					{
						// On a miss the file goes back to the record it was on and its field is
						// shown again with the caret unchanged, so the keystroke is effectively
						// rejected.
						oCtrlFile.GoTo(nCurrRec);
						nRecordNo = (uint)oCtrlFile.RecNo;
						this.TextValue = oCtrlFile.FIELDGET(sDatField);
						SYNCHRONIZE();
						this.Selection = new __Usual(new Selection(nCurPos, nCurPos));
					}
				}
				return 1;
			}
		}
		else if (RtFn.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_KEYDOWN)
		{
			wPar = (short)RtFn.IVarGet(__Usual.ToObject(oEvent), "wParam");
			nCurPos = (uint)RtFn.IVarGet(__Usual.ToObject(this.Selection), "start");

			if (wPar == VK_UP)
			{
				// Up stops at BOF with a beep instead of skipping.
				if (!(bool)oCtrlFile.BoF)
				{
					oCtrlFile.Skip(-1);
				}
				else
				{
					ZipCodes.Functions.ShortBeep();
				}
				nRecordNo = (uint)oCtrlFile.RecNo;
				this.TextValue = oCtrlFile.FIELDGET(sDatField);
				SYNCHRONIZE();
				StatBar(1);

				this.Selection = new __Usual(new Selection(0, 0));
				lF3Scroll = true;
				return 1;
			}
			else if (wPar == VK_DOWN)
			{
				// Down skips first and, on reaching EOF, beeps and steps back so the last record
				// stays current.
				oCtrlFile.Skip(1);
				if ((bool)oCtrlFile.EoF)
				{
					ZipCodes.Functions.ShortBeep();
					oCtrlFile.Skip(-1);
				}
				nRecordNo = (uint)oCtrlFile.RecNo;
				this.TextValue = oCtrlFile.FIELDGET(sDatField);
				SYNCHRONIZE();
				StatBar(1);

				this.Selection = new __Usual(new Selection(0, 0));
				lF3Scroll = true;
				return 1;
			}
			else if (wPar == VK_BACK)
			{
				// Backspace at caret 0 does nothing; at caret 1 it clears the control and moves to
				// EOF; otherwise it keeps the text left of the new caret, so 'ABCD' with caret 3
				// becomes 'AB' with caret 2, without a new seek.
				if (nCurPos != 0)
				{
					if (nCurPos == 1)
					{
						GotoEof();
						this.TextValue = CoreFn.Space(0);
						nCurPos = 0;
					}
					else
					{
						nCurPos = nCurPos - 1;
						this.TextValue = CoreFn.AllTrim(CoreFn.SubStr3((string)this.TextValue, 1, nCurPos));
					}

					SYNCHRONIZE();
					this.Selection = new __Usual(new Selection(nCurPos, nCurPos));
				}
				lF3Scroll = true;
				return 1;
			}
			else if (wPar == VK_DELETE)
			{
				DoDelete(nCurPos);
				lF3Scroll = true;
				return 1;
			}
		}
		return base.Dispatch(oEvent);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
	public override __Usual FocusChange(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		__Usual oFocusChangeEvent = argCount >= 1 ? args[0] : __Usual._NIL;

		// With no file or a closed file nothing is repositioned, but the base handler still runs.
		if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
		{
			// On gaining focus the file is positioned from the parent control's TextValue in the
			// parent's CdxOrder, then switched to cCdxOrder for typing.
			if ((bool)RtFn.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
			{
				oCtrlFile.SetOrder(RtFn.IVarGet(oPControl, "CdxOrder"));
				if (!RtFn.Empty(RtFn.IVarGet(oPControl, "TextValue")) && (bool)oCtrlFile.Seek(RtFn.IVarGet(oPControl, "TextValue"), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
					StatBar(1);
				}
				else
				{
					GotoEof();
					this.TextValue = CoreFn.Space(0);
				}
				SYNCHRONIZE();
				this.Selection = new __Usual(new Selection(0, 0));
				oCtrlFile.SetOrder(cCdxOrder);
			}
			else
			{
				// On losing focus the current order and record are saved first and restored at the
				// end, so the display is refreshed without moving the file.
				this.cOrgOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
				nOrgRecno = (uint)oCtrlFile.RecNo;
				oCtrlFile.SetOrder(RtFn.IVarGet(oPControl, "CdxOrder"));
				if (!RtFn.Empty(RtFn.IVarGet(oPControl, "TextValue")) && (bool)oCtrlFile.Seek(RtFn.IVarGet(oPControl, "TextValue"), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
				}
				else
				{
					GotoEof();
					this.TextValue = CoreFn.Space(0);
				}

				StatBar(0);
				SYNCHRONIZE();

				oCtrlFile.SetOrder(cOrgOrder);
				oCtrlFile.GoTo(nOrgRecno);
			}
		}

		base.FocusChange(oFocusChangeEvent);

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cTemStr" })]
	public virtual __Usual PrecinctSeekLFN(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		// Returns true and stores nRecordNo when a seek finds the key; otherwise returns false,
		// with positioning left to the failed seek.
		__Usual cTemStr = argCount >= 1 ? args[0] : __Usual._NIL;

		if (RtFn.Empty(cTemStr))
		{
			if ((bool)oCtrlFile.Seek(CoreFn.Upper(CoreFn.RTrim((string)cTemStr)), false, false))
			{
				nRecordNo = (uint)oCtrlFile.RecNo;
				return true;
			}
		}
		else
		{
			// nCtrlTurn sets how much of the key comes from sibling controls: 2 and 3 seek the
			// typed text alone, 4 prefixes the CntyControl text, 5 adds the LControl text, and 6
			// also adds the WControl text.
			if (nCtrlTurn == 2 || nCtrlTurn == 3)
			{
				if ((bool)oCtrlFile.Seek(CoreFn.Upper(CoreFn.RTrim((string)cTemStr)), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
					return true;
				}
			}
			else if (nCtrlTurn == 4)
			{
				// Padding gives each part a fixed width, so the typed text starts at the same
				// offset in the combined key.
				string countyText = RtFn.PadR(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "CntyControl")), "TextValue"), 3, " ");
				if ((bool)oCtrlFile.Seek(CoreFn.Upper(countyText + CoreFn.RTrim((string)cTemStr)), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
					return true;
				}
			}
			else if (nCtrlTurn == 5)
			{
				string countyText = RtFn.PadR(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "CntyControl")), "TextValue"), 3, " ");
				string localityText = RtFn.PadR(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "LControl")), "TextValue"), 20, " ");
				if ((bool)oCtrlFile.Seek(CoreFn.Upper(countyText + localityText + CoreFn.RTrim((string)cTemStr)), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
					return true;
				}
			}
			else if (nCtrlTurn == 6)
			{
				string countyText = RtFn.PadR(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "CntyControl")), "TextValue"), 3, " ");
				string localityText = RtFn.PadR(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "LControl")), "TextValue"), 20, " ");
				string wardText = RtFn.PadR(RtFn.IVarGet(__Usual.ToObject(RtFn.IVarGet(__Usual.ToObject(PControl), "WControl")), "TextValue"), 2, " ");
				// For example county 'AB', locality 'X', ward '1' and typed 'q' seek 'AB ' plus
				// 'X' and 19 spaces plus '1 ' plus 'Q'.
				if ((bool)oCtrlFile.Seek(CoreFn.Upper(countyText + localityText + wardText + CoreFn.RTrim((string)cTemStr)), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
					return true;
				}
			}
		}

		// Reached when no seek matched or nCtrlTurn is none of 2 to 6.
		return false;
	}
}
