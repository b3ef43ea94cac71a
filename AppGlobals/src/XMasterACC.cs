/*
 * Ties a numeric entry control to the records of oCtrlFile under the cCdxOrder order, keeping the
 * typed text, nRecordNo and the status bar in step with the record found. Dispatch handles digits,
 * arrow keys, Backspace and Delete itself: digits and Delete rebuild the text left of the caret
 * and seek it through MasterSeekAcc, while the arrow keys move the record pointer and show its
 * field. FocusChange checks the current text again by seeking it, and on losing focus it puts back
 * the file's previous order and record. CallGridMe opens a list over the same file, and the list
 * reports the chosen record back through CallBackFromGridMe.
 */
using VO;
using XSharp;
using ZipCodes;
using XSharp.Internal;
using CoreFunc = XSharp.Core.Functions;
using RtFunc = XSharp.RT.Functions;

public class XMasterACC : XCodeBASE
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XMasterACC(params XSharp.__Usual[] args) : base(args) { }

	private const int WM_KEYDOWN = 256;
	private const int WM_CHAR = 258;
	private const int VK_BACK = 8;
	private const int VK_UP = 38;
	private const int VK_DOWN = 40;
	private const int VK_DELETE = 46;

	/// <summary>
	/// Kept as a plain bool; the DeceasedFlag setter casts the incoming usual to bool, and the
	/// getter returns it as a usual.
	/// </summary>
	protected bool lDeceasedFlag;

	public virtual __Usual DeceasedFlag
	{
		get
		{
			return lDeceasedFlag;
		}
		set
		{
			lDeceasedFlag = (bool)value;
		}
	}

	/// <summary>
	/// The file moves to nParRecno only when nParResult is 1 and the record number is positive;
	/// otherwise the text, nRecordNo and status bar are refreshed from whatever record the file is
	/// already on.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nParResult", "nParRecno" })]
	public virtual __Usual CallBackFromGridMe(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual nParResult = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual nParRecno = nArgs >= 2 ? args[1] : __Usual._NIL;
		if (nParResult == 1 && nParRecno > 0)
		{
			oCtrlFile.GoTo(nParRecno);
		}
		// The key handlers set lF3Scroll to true; returning from the grid clears it.
		lF3Scroll = false;
		this.TextValue = CoreFunc.AllTrim(RtFunc.Str(oCtrlFile.FIELDGET(sDatField)));
		nRecordNo = (uint)oCtrlFile.RecNo;
		SYNCHRONIZE();
		StatBar(1);
		return __Usual._NIL;
	}

	/// <summary>
	/// The grid width is PControl's width plus its DescCtrl's width, for example 120 + 200 gives
	/// 320; this control is passed to the grid so that it can call back.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual CallGridMe(params __Usual[] args)
	{
		int nWidth = (int)(RtFunc.IVarGet(__Usual.ToObject(RtFunc.IVarGet(__Usual.ToObject(PControl), "Size")), "Width")
			+ RtFunc.IVarGet(__Usual.ToObject(RtFunc.IVarGet(__Usual.ToObject(RtFunc.IVarGet(__Usual.ToObject(PControl), "DescCtrl")), "Size")), "Width"));
		ListGrid = new __Usual(new XF3ListBase(PControl, new __Usual(this), nWidth, 8, 2, new __Usual(oCtrlFile), cCdxOrder, cCtrlName, 7));
		RtFunc.Send(ListGrid, "GetReady");
		RtFunc.Send(ListGrid, "Show");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Dispatch(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual oEvent = nArgs >= 1 ? args[0] : __Usual._NIL;
		short nKey;
		string cTemStr = "";
		uint nCursor;
		uint nRes;
		if (RtFunc.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_CHAR)
		{
			nKey = (short)RtFunc.IVarGet(__Usual.ToObject(oEvent), "wParam");
			cTemStr = CoreFunc.Space(0);
			nCursor = (uint)RtFunc.IVarGet(__Usual.ToObject(this.Selection), "start");
			// Once the caret reaches TextLimit, every character is swallowed, because returning 1
			// marks the event as handled, so the text cannot grow beyond the limit.
			if (nCursor >= this.TextLimit)
			{
				return 1;
			}
			else if ((nKey >= 48) && (nKey <= 57))
			{
				// Only the digits '0' to '9' (codes 48 to 57) are handled here.
				lF3Scroll = true;
				if (nCursor != 0)
				{
					// Keeps the text to the left of the caret and appends the digit. For example,
					// "1234" with the caret at 2 gives "12", and typing 5 makes "125". Characters
					// to the right of the caret are dropped.
					cTemStr = CoreFunc.Upper(CoreFunc.LTrim(CoreFunc.SubStr3((string)this.TextValue, 1, nCursor)));
				}
				cTemStr = CoreFunc.Upper(cTemStr + CoreFunc.Chr(checked((uint)nKey)));
				if (RtFunc.Empty(cTemStr))
				{
					this.GotoEof();
					this.TextValue = CoreFunc.Space(0);
					SYNCHRONIZE();
					this.Selection = new __Usual(new Selection(0, 0));
				}
				else
				{
					oCtrlFile.SetOrder(cCdxOrder);
					// A result of 1 means the record was found and its field replaces the text; a
					// result of 2 means it was not found, so the file goes to EOF and the typed
					// text is kept.
					nRes = (uint)this.MasterSeekAcc(cTemStr);
					if (nRes == 1)
					{
						this.TextValue = CoreFunc.AllTrim(RtFunc.Str(oCtrlFile.FIELDGET(sDatField)));
						SYNCHRONIZE();
						this.StatBar(1);
					}
					if (nRes == 2)
					{
						this.GotoEof();
						this.TextValue = cTemStr;
						this.StatBar(0);
					}
					// Puts the caret just after the digit that was inserted.
					this.Selection = new __Usual(new Selection(checked(nCursor + 1), checked(nCursor + 1)));
					return 1;
				}
			}
		}
		else if (RtFunc.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_KEYDOWN)
		{
			nKey = (short)RtFunc.IVarGet(__Usual.ToObject(oEvent), "wParam");
			nCursor = (uint)RtFunc.IVarGet(__Usual.ToObject(this.Selection), "start");
			if (nKey == VK_UP)
			{
				// Steps back one record unless the file is already at BoF, then shows that record
				// with the caret at the start.
				if (!(bool)oCtrlFile.BoF)
				{
					oCtrlFile.Skip(-1);
				}
				nRecordNo = (uint)oCtrlFile.RecNo;
				this.TextValue = CoreFunc.AllTrim(RtFunc.Str(oCtrlFile.FIELDGET(sDatField)));
				SYNCHRONIZE();
				this.StatBar(1);
				this.Selection = new __Usual(new Selection(0, 0));
				lF3Scroll = true;
				return 1;
			}
			else if (nKey == VK_DOWN)
			{
				oCtrlFile.Skip(1);
				if ((bool)oCtrlFile.EoF)
				{
					// Stepping back off EoF leaves the pointer on the last record instead of the
					// phantom one.
					oCtrlFile.Skip(-1);
				}
				nRecordNo = (uint)oCtrlFile.RecNo;
				this.TextValue = CoreFunc.AllTrim(RtFunc.Str(oCtrlFile.FIELDGET(sDatField)));
				SYNCHRONIZE();
				this.StatBar(1);
				this.Selection = new __Usual(new Selection(0, 0));
				lF3Scroll = true;
				return 1;
			}
			else if (nKey == VK_BACK)
			{
				if (nCursor != 0)
				{
					// With the caret at 1, erasing the only character empties the text and moves
					// the file to EOF. Otherwise the text is cut to the characters left of the new
					// caret, so "1234" with the caret at 3 gives "12". No seek is done here.
					if (nCursor == 1)
					{
						this.GotoEof();
						this.TextValue = CoreFunc.Space(0);
						nCursor = 0;
					}
					else
					{
						nCursor = checked(nCursor - 1);
						this.TextValue = CoreFunc.AllTrim(CoreFunc.SubStr3((string)this.TextValue, 1, nCursor));
					}
					SYNCHRONIZE();
					this.Selection = new __Usual(new Selection(nCursor, nCursor));
				}
				lF3Scroll = true;
				return 1;
			}
			else if (nKey == VK_DELETE)
			{
				// Keeps the nCursor-1 characters left of the caret, so "1234" with the caret at 3
				// gives "12". nCursor becomes the trimmed length, here 2, which places the caret
				// at 3 after the seek.
				cTemStr = nCursor <= 1 ? CoreFunc.Space(0) : CoreFunc.AllTrim(CoreFunc.SubStr3((string)this.TextValue, 1, checked(nCursor - 1)));
				nCursor = CoreFunc.SLen(CoreFunc.AllTrim(cTemStr));
				if (RtFunc.Empty(cTemStr))
				{
					this.GotoEof();
					this.TextValue = CoreFunc.Space(0);
					SYNCHRONIZE();
					this.Selection = new __Usual(new Selection(0, 0));
				}
				else
				{
					oCtrlFile.SetOrder(cCdxOrder);
					nRes = (uint)this.MasterSeekAcc(cTemStr);
					if (nRes == 1)
					{
						this.TextValue = CoreFunc.AllTrim(RtFunc.Str(oCtrlFile.FIELDGET(sDatField)));
						SYNCHRONIZE();
						this.StatBar(1);
					}
					if (nRes == 2)
					{
						this.GotoEof();
						this.TextValue = cTemStr;
						this.StatBar(0);
					}
					this.Selection = new __Usual(new Selection(checked(nCursor + 1), checked(nCursor + 1)));
				}
				lF3Scroll = true;
				return 1;
			}
		}
		return base.Dispatch(oEvent);
	}

	[ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
	public override __Usual FocusChange(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual oFocusChangeEvent = nArgs >= 1 ? args[0] : __Usual._NIL;
		// Acts only when the file exists and is open; the base FocusChange is called in every
		// case.
		if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
		{
			if ((bool)RtFunc.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
			{
				oCtrlFile.SetOrder(cCdxOrder);
				if (!RtFunc.Empty(this.TextValue) && (bool)oCtrlFile.Seek(RtFunc.Val((string)this.TextValue), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
					this.TextValue = CoreFunc.AllTrim(RtFunc.Str(oCtrlFile.FIELDGET(sDatField)));
					this.StatBar(1);
				}
				else
				{
					this.GotoEof();
					this.TextValue = CoreFunc.Space(0);
				}
				SYNCHRONIZE();
				this.Selection = new __Usual(new Selection(0, 0));
			}
			else
			{
				// On losing focus, the file's current order name and record number are saved, the
				// text is checked under cCdxOrder, and then both are restored, so the file is left
				// as it was found.
				cOrgOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
				nOrgRecno = (uint)oCtrlFile.RecNo;
				oCtrlFile.SetOrder(cCdxOrder);
				if (!RtFunc.Empty(this.TextValue) && (bool)oCtrlFile.Seek(RtFunc.Val((string)this.TextValue), false, false))
				{
					nRecordNo = (uint)oCtrlFile.RecNo;
					this.TextValue = CoreFunc.AllTrim(RtFunc.Str(oCtrlFile.FIELDGET(sDatField)));
				}
				else
				{
					this.GotoEof();
					this.TextValue = CoreFunc.Space(0);
				}
				this.StatBar(0);
				SYNCHRONIZE();
				oCtrlFile.SetOrder(cOrgOrder);
				oCtrlFile.GoTo(nOrgRecno);
			}
		}
		base.FocusChange(oFocusChangeEvent);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cTemStr" })]
	public virtual __Usual MasterSeekAcc(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cTemStr = nArgs >= 1 ? args[0] : __Usual._NIL;
		// Seeks Val of the text on the file's current order, which the callers set to cCdxOrder
		// beforehand.
		if ((bool)oCtrlFile.Seek(RtFunc.Val((string)cTemStr), false, false))
		{
			nRecordNo = (uint)oCtrlFile.RecNo;
			return 1;
		}
		else
		{
			// On a miss, the text followed by " Not Found" is written into oPControl's DescCtrl,
			// and nRecordNo is reset to 0.
			RtFunc.IVarPut(__Usual.ToObject(RtFunc.IVarGet(oPControl, "DescCtrl")), "TextValue", cTemStr + " Not Found");
			nRecordNo = 0;
			return 2;
		}
	}
}
