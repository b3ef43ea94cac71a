/*
 * Draws a month calendar in a custom control with GDI calls and lets the user move a selected date
 * with keys and clicks. Expose paints the whole month: grid lines, arrow buttons, title and
 * weekday row, day numbers, then the highlight on dCurrent. Moves that stay inside the displayed
 * month repaint only two cells: UnHighlightDay redraws the old cell, dCurrent changes, then
 * HighlightDay draws the new one. Moves to another month invalidate the window so Expose repaints
 * everything. Every drawing helper uses the shared DeviceContext field, which must hold a valid DC
 * before any of them is called.
 */
using System;
using System.Collections.Generic;
using Win32 = VOWin32APILibrary.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public unsafe partial class TakvimControl : VO.CustomControl
{
	/// <summary>
	/// Dispatch answers this query with DLGC_WANTALLKEYS, so arrow, Enter and Escape keys reach
	/// KeyDown instead of driving dialog navigation.
	/// </summary>
	private const int WM_GETDLGCODE = 0x0087;
	private const int DLGC_WANTALLKEYS = 0x0004;

	/// <summary>
	/// Virtual-key codes that KeyDown compares against the message wParam.
	/// </summary>
	private const uint VK_RETURN = 13;
	private const uint VK_ESCAPE = 27;
	private const uint VK_PRIOR = 33;
	private const uint VK_NEXT = 34;
	private const uint VK_END = 35;
	private const uint VK_HOME = 36;
	private const uint VK_LEFT = 37;
	private const uint VK_UP = 38;
	private const uint VK_RIGHT = 39;
	private const uint VK_DOWN = 40;

	/// <summary>
	/// Stock object indices passed to GetStockObject.
	/// </summary>
	private const int WHITE_BRUSH = 0;
	private const int GRAY_BRUSH = 2;
	private const int BLACK_BRUSH = 4;
	private const int NULL_BRUSH = 5;
	private const int WHITE_PEN = 6;
	private const int BLACK_PEN = 7;
	private const int ANSI_VAR_FONT = 12;

	/// <summary>
	/// System colour indices: the active caption colour fills the highlighted cell, and button face
	/// clears it when no brush is set.
	/// </summary>
	private const int COLOR_ACTIVECAPTION = 2;
	private const int COLOR_CAPTIONTEXT = 9;
	private const int COLOR_BTNFACE = 15;

	/// <summary>
	/// TRANSPARENT keeps cell fills visible behind the text, and WINDING is the polygon fill mode
	/// used for the arrow triangles.
	/// </summary>
	private const int TRANSPARENT = 1;
	private const int WINDING = 2;

	private const uint DT_CENTER = 0x0001;
	private const uint DT_RIGHT = 0x0002;
	private const uint DT_VCENTER = 0x0004;
	private const uint DT_WORDBREAK = 0x0010;
	private const uint DT_SINGLELINE = 0x0020;

	/// <summary>
	/// Bounds of the 7-by-7 day grid; every cell is nWidth / 7 wide and nHeight / 7 high, using
	/// integer division.
	/// </summary>
	protected int Top;
	protected int Left;
	protected int Bottom;
	protected int Right;
	/// <summary>
	/// Outer content area; the header band above the grid uses ContentLeft and ContentRight for the
	/// month title.
	/// </summary>
	protected int ContentLeft;
	protected int ContentRight;
	protected int ContentTop;
	protected int ContentBottom;
	protected int nHeight;
	protected int nWidth;
	/// <summary>
	/// dCurrent is the selected date, and dFirst/dLast bound the month last painted by Expose;
	/// moves compare against them to choose a full or partial repaint.
	/// </summary>
	protected XSharp.__Date dCurrent;
	protected XSharp.__Date dFirst;
	protected XSharp.__Date dLast;
	protected int nMonth;
	protected int nYear;
	protected int nStartDay;
	protected int nNumberDays;
	/// <summary>
	/// Height of the header band holding the title and arrows; mouse clicks at or above it are
	/// treated as arrow clicks.
	/// </summary>
	protected int nHead;
	/// <summary>
	/// Set by BeginPaint in Expose or by a temporary GetDC around partial repaints; the helpers
	/// draw into it but never obtain one.
	/// </summary>
	protected void* DeviceContext;
	/// <summary>
	/// When this holds a Brush, UnHighlightDay clears cells with it instead of the button face
	/// colour.
	/// </summary>
	protected VO.Brush brush;
	/// <summary>
	/// Inclusive range for selectable dates; the upper limit defaults to twenty years after the day
	/// the control is constructed.
	/// </summary>
	protected XSharp.__Date dminDate;
	protected XSharp.__Date dmaxdate = (XSharp.__Date)System.DateTime.Today.AddYears(20);
	/// <summary>
	/// GDI objects selected before LineTo calls, so they act as the light and dark pens for edges;
	/// Close deletes them.
	/// </summary>
	protected void* pWhite;
	protected void* pGrey;
	/// <summary>
	/// Set only when the last mouse-down selected a valid day, so a double-click applies only after
	/// a successful selection.
	/// </summary>
	protected bool lClickOkey;

	/// <summary>
	/// Returns NIL for a missing positional argument, letting Clipper-convention methods be called
	/// with fewer arguments.
	/// </summary>
	private static XSharp.__Usual Arg(XSharp.__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : XSharp.__Usual._NIL;
	}

	/// <summary>
	/// The native string is recorded in pszList; the caller must release that list, which each
	/// caller does in a finally block.
	/// </summary>
	private void DrawCellText(string text, int length, VO._winRECT* rect, uint format, List<IntPtr> pszList)
	{
		Win32.DrawText(DeviceContext, new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz(text, pszList)), length, rect, format);
	}

	public virtual XSharp.__Usual CurrentDate
	{
		get
		{
			return (XSharp.__Usual)dCurrent;
		}
		set
		{
			XSharp.__Date dValue = (XSharp.__Date)value;
			// Dates outside the range, or equal to the current one, are ignored and nothing is
			// repainted.
			if (dValue >= dminDate && dValue <= dmaxdate && dValue != dCurrent)
			{
				// A date outside the painted month needs a full repaint; Expose then recomputes
				// dFirst and dLast.
				if ((dValue > dLast) || (dValue < dFirst))
				{
					dCurrent = dValue; // a new month
					Win32.InvalidateRect(this.Handle(), null, true);
				}
				else
				{
					// UnHighlightDay must run while dCurrent still holds the old date, because
					// both helpers locate their cell from dCurrent.
					DeviceContext = Win32.GetDC(this.Handle());
					this.UnHighlightDay();
					dCurrent = dValue; // new day same month
					this.HighlightDay();
					Win32.ReleaseDC(this.Handle(), DeviceContext);
					DeviceContext = null;
				}
			}
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual Close(params XSharp.__Usual[] args)
	{
		// Frees the two pen objects created for the 3D edges.
		Win32.DeleteObject(pGrey);
		Win32.DeleteObject(pWhite);
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public override XSharp.__Usual Dispatch(params XSharp.__Usual[] args)
	{
		XSharp.__Usual oEvent = Arg(args, 0);

		// Any other message goes to the base dispatcher unchanged.
		if (RT.IVarGet(XSharp.__Usual.ToObject(oEvent), "uMsg") == (XSharp.__Usual)WM_GETDLGCODE)
		{
			EventReturnValue = DLGC_WANTALLKEYS;
			return 1;
		}

		return base.Dispatch(new XSharp.__Usual[] { oEvent });
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "x1", "y1", "x2", "y2" })]
	public virtual XSharp.__Usual Draw3DBox(params XSharp.__Usual[] args)
	{
		// Draws a light line up the left side and across the top, then a grey line down the right
		// side and back along the bottom, starting from the bottom-left corner.
		int x1 = (int)Arg(args, 0);
		int y1 = (int)Arg(args, 1);
		int x2 = (int)Arg(args, 2);
		int y2 = (int)Arg(args, 3);
		Win32.SelectObject(DeviceContext, pWhite);
		ZipCodes.Functions.MoveTo(DeviceContext, x1, y2);
		Win32.LineTo(DeviceContext, x1, y1);
		Win32.LineTo(DeviceContext, x2, y1);
		Win32.SelectObject(DeviceContext, pGrey);
		Win32.LineTo(DeviceContext, x2, y2);
		Win32.LineTo(DeviceContext, x1, y2);
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual DrawArrows(params XSharp.__Usual[] args)
	{
		VO._winRECT rect1, rect2;
		VO._winPOINT* pnts = stackalloc VO._winPOINT[3];
		// Two 19-pixel square buttons at the left and right ends of the header, each framed in
		// grey and then in white shifted one pixel for a bevel.
		Win32.SetRect(&rect1, 2, 3, 21, 22);
		Win32.FrameRect(DeviceContext, &rect1, Win32.GetStockObject(GRAY_BRUSH));
		ZipCodes.Functions.ShiftRect(&rect1, 1, 1);
		Win32.FrameRect(DeviceContext, &rect1, Win32.GetStockObject(WHITE_BRUSH));
		Win32.SetRect(&rect2, Right - 23, 3, Right - 4, 22);
		Win32.FrameRect(DeviceContext, &rect2, Win32.GetStockObject(GRAY_BRUSH));
		ZipCodes.Functions.ShiftRect(&rect2, 1, 1);
		Win32.FrameRect(DeviceContext, &rect2, Win32.GetStockObject(WHITE_BRUSH));
		// Left triangle: tip at x 10, base at x 14, so it points left; the second set mirrors it
		// from Right to point right.
		pnts[0].x = 10;
		pnts[0].y = 13;
		pnts[1].x = 14;
		pnts[1].y = 9;
		pnts[2].x = 14;
		pnts[2].y = 17;
		Win32.SelectObject(DeviceContext, Win32.GetStockObject(BLACK_PEN));
		Win32.SelectObject(DeviceContext, Win32.GetStockObject(BLACK_BRUSH));
		Win32.SetPolyFillMode(DeviceContext, WINDING);
		Win32.Polygon(DeviceContext, pnts, 3);
		pnts[0].x = Right - 10;
		pnts[0].y = 13;
		pnts[1].x = Right - 14;
		pnts[1].y = 9;
		pnts[2].x = Right - 14;
		pnts[2].y = 17;
		Win32.Polygon(DeviceContext, pnts, 3);
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "top", "left", "bottom", "right", "oPen" })]
	public virtual XSharp.__Usual DrawBox(params XSharp.__Usual[] args)
	{
		XSharp.__Usual top = Arg(args, 0);
		XSharp.__Usual left = Arg(args, 1);
		XSharp.__Usual bottom = Arg(args, 2);
		XSharp.__Usual right = Arg(args, 3);
		// A null brush leaves the inside untouched, so only the outline is drawn with the current
		// pen.
		Win32.SelectObject(DeviceContext, Win32.GetStockObject(NULL_BRUSH));
		Win32.Rectangle(DeviceContext, (int)left, (int)top, (int)right, (int)bottom);
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual DrawDays(params XSharp.__Usual[] args)
	{
		List<IntPtr> pszList = new List<IntPtr>();
		try
		{
			XSharp.__Date dDate = dCurrent;
			string cText = "";
			XSharp.__Date dFirst, dLast;
			int nNumberDays, nStartDay, nRow;
			VO._winRECT rect;
			XSharp.__Date dCount;
			string cDay = "";
			Win32.SetBkMode(DeviceContext, TRANSPARENT);
			dFirst = RT.ConDate(RT.Year(dDate), RT.Month(dDate), 1u);
			dLast = (XSharp.__Date)this.LastDayofMonth(dDate);
			// Title is the first three letters of the month name and the four-digit year, centred
			// in the header band.
			cText = Core.SubStr3(RT.CMonth(dFirst), 1u, 3u) + " " + RT.Str2((XSharp.__Float)(int)RT.Year(dFirst), 4u);
			rect.left = ContentLeft;
			rect.right = ContentRight;
			rect.top = 0;
			rect.bottom = nHead;
			DrawCellText(cText, (int)Core.SLen(cText), &rect, DT_VCENTER | DT_CENTER | DT_SINGLELINE, pszList);
			// Day count comes from the date difference, e.g. for March dLast - dFirst is 30,
			// giving 31.
			nNumberDays = (dLast - dFirst) + 1;
			nStartDay = (int)RT.DoW(dFirst);
			nRow = 1;
			Win32.SelectObject(DeviceContext, Win32.GetStockObject(ANSI_VAR_FONT));
			// Weekday headings use the first letter of seven consecutive days from a fixed
			// reference date; column 0 is drawn in red.
			dCount = RT.CToD("10/20/96");
			for (int y = 0; y <= 6; y++)
			{
				cDay = Core.Left(RT.CDoW(dCount + y), 1u);
				// Column placement uses integer cell width, e.g. nWidth 210 gives 30-pixel cells
				// with a 27-pixel text rectangle.
				rect.left = Left + y * (nWidth / 7);
				rect.top = Top + 2;
				rect.right = rect.left + nWidth / 7 - 3;
				rect.bottom = rect.top + nHeight / 7;
				Win32.SetTextColor(DeviceContext, Core.RGB(y == 0 ? (byte)255 : (byte)0, (byte)0, (byte)0));
				DrawCellText(cDay, (int)Core.SLen(cDay), &rect, DT_WORDBREAK | DT_CENTER, pszList);
			}
			Win32.SetTextColor(DeviceContext, Core.RGB((byte)0, (byte)0, (byte)0));
			// Day 1 starts in column DoW(first) - 1 of row 1; after a day whose DoW is 7 the
			// column wraps to 0 on the next row. E.g. if the 1st has DoW 5, days 1 to 3 fill
			// columns 4 to 6 and day 4 starts row 2.
			for (int y = 1; y <= nNumberDays; y++)
			{
				rect.left = Left + (nStartDay - 1) * (nWidth / 7);
				rect.top = Top + nRow * (nHeight / 7) + 2;
				rect.right = rect.left + nWidth / 7 - 3;
				rect.bottom = rect.top + nHeight / 7;
				// Str3 with width 2 pads single digits so numbers right-align in the cell.
				DrawCellText(RT.Str3((XSharp.__Float)y, 2u, 0u), 2, &rect, DT_WORDBREAK | DT_RIGHT, pszList);
				if (RT.DoW(dFirst + y - 1) == 7u)
				{
					nStartDay = 1;
					nRow++;
				}
				else
				{
					nStartDay++;
				}
			}
			return XSharp.__Usual._NIL;
		}
		finally
		{
			XSharp.Internal.CompilerServices.String2PszRelease(pszList);
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual DrawOutLine(params XSharp.__Usual[] args)
	{
		// Draws the frame and bevels, then six double lines each way (white plus grey) to split
		// the grid into 7 by 7 cells.
		this.DrawBox(ContentLeft, ContentTop, Bottom + 2, Right + 2, XSharp.__Usual._NIL, true);
		this.Draw3DBox(ContentTop, ContentLeft, Right, Top - 1);
		this.Draw3DBox(Left, Top, Right, Bottom);
		for (int nLoop = 1; nLoop <= 6; nLoop++)
		{
			Win32.SelectObject(DeviceContext, Win32.GetStockObject(WHITE_PEN));
			ZipCodes.Functions.MoveTo(DeviceContext, Left, Top + nLoop * (nHeight / 7));
			Win32.LineTo(DeviceContext, Right, Top + nLoop * (nHeight / 7));
			Win32.SelectObject(DeviceContext, pGrey);
			ZipCodes.Functions.MoveTo(DeviceContext, Left, Top + nLoop * (nHeight / 7) - 1);
			Win32.LineTo(DeviceContext, Right, Top + nLoop * (nHeight / 7) - 1);
		}
		for (int nLoop = 1; nLoop <= 6; nLoop++)
		{
			Win32.SelectObject(DeviceContext, pGrey);
			ZipCodes.Functions.MoveTo(DeviceContext, Left + nLoop * (nWidth / 7), Top);
			Win32.LineTo(DeviceContext, Left + nLoop * (nWidth / 7), Bottom);
			Win32.SelectObject(DeviceContext, Win32.GetStockObject(WHITE_PEN));
			ZipCodes.Functions.MoveTo(DeviceContext, Left + nLoop * (nWidth / 7) + 1, Top);
			Win32.LineTo(DeviceContext, Left + nLoop * (nWidth / 7) + 1, Bottom);
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEE" })]
	public override XSharp.__Usual Expose(params XSharp.__Usual[] args)
	{
		VO._winPAINTSTRUCT paintStruct;
		// Order matters: the background layers are drawn first, and dFirst/dLast are refreshed
		// before the highlight so later moves compare against the month now shown.
		DeviceContext = Win32.BeginPaint(this.Handle(), &paintStruct);
		this.DrawOutLine();
		this.DrawArrows();
		this.DrawDays();
		dFirst = RT.ConDate(RT.Year(dCurrent), RT.Month(dCurrent), 1u);
		dLast = (XSharp.__Date)this.LastDayofMonth(dCurrent);
		// Highlight the current date
		this.HighlightDay();
		Win32.EndPaint(this.Handle(), &paintStruct);
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "ddate" })]
	public virtual XSharp.__Usual Fdow(params XSharp.__Usual[] args)
	{
		XSharp.__Date ddate = (XSharp.__Date)Arg(args, 0);
		// Returns the DoW number of the first day of the given date's month.
		return (XSharp.__Usual)RT.DoW(RT.ConDate(RT.Year(ddate), RT.Month(ddate), 1u));
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual HighlightDay(params XSharp.__Usual[] args)
	{
		List<IntPtr> pszList = new List<IntPtr>();
		try
		{
			XSharp.__Date dboard = dCurrent;
			int dow = (int)RT.DoW(dboard);
			XSharp.__Date dtFirst = RT.ConDate(RT.Year(dboard), RT.Month(dboard), 1u);
			// Row of the day, matching DrawDays: e.g. if the 1st has DoW 5, day 3 gives (3 + 5 -
			// 2) / 7 = 0, so row 1, and day 4 gives 7 / 7 = 1, so row 2; the column is dow - 1.
			int rowCount = (int)((RT.Day(dboard) + RT.DoW(dtFirst) - 2u) / 7u) + 1;
			// The fill rectangle is inset by a pixel so it stays inside the grid lines; the text
			// rectangle below matches DrawDays so the number lands in the same spot.
			int x1 = Left + (dow - 1) * (nWidth / 7) + 1;
			int y1 = Top + rowCount * (nHeight / 7) + 1;
			VO._winRECT rect;
			rect.top = y1;
			rect.bottom = y1 + nHeight / 7 - 2;
			rect.left = x1 + 1;
			rect.right = x1 + nWidth / 7 - 1;
			// The brush is created and deleted on each call.
			void* borderBrush = Win32.CreateSolidBrush(Win32.GetSysColor(COLOR_ACTIVECAPTION));
			Win32.FillRect(DeviceContext, &rect, borderBrush);
			Win32.SelectObject(DeviceContext, Win32.GetStockObject(ANSI_VAR_FONT));
			Win32.SetBkMode(DeviceContext, TRANSPARENT);
			Win32.SetTextColor(DeviceContext, Win32.GetSysColor(COLOR_CAPTIONTEXT));
			rect.left = Left + (dow - 1) * (nWidth / 7);
			rect.top = Top + rowCount * (nHeight / 7) + 2;
			rect.right = rect.left + nWidth / 7 - 3;
			rect.bottom = rect.top + nHeight / 7;
			DrawCellText(RT.Str3((XSharp.__Float)(int)RT.Day(dboard), 2u, 0u), 2, &rect, DT_WORDBREAK | DT_RIGHT, pszList);
			Win32.DeleteObject(borderBrush);
			return XSharp.__Usual._NIL;
		}
		finally
		{
			XSharp.Internal.CompilerServices.String2PszRelease(pszList);
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oE" })]
	public override XSharp.__Usual KeyDown(params XSharp.__Usual[] args)
	{
		XSharp.__Usual oE = Arg(args, 0);
		// wParam carries the virtual-key code of the pressed key.
		uint uKey = (uint)RT.IVarGet(XSharp.__Usual.ToObject(oE), "wParam");
		if (uKey == VK_RIGHT)
		{
			// Left/right move one day and up/down seven days, the same weekday one row away; Page
			// Up/Down change month, and Home/End jump to the range limits through CurrentDate.
			this.MoveDays(1);
		}
		else if (uKey == VK_LEFT)
		{
			this.MoveDays(-1);
		}
		else if (uKey == VK_UP)
		{
			this.MoveDays(-7);
		}
		else if (uKey == VK_DOWN)
		{
			this.MoveDays(7);
		}
		else if (uKey == VK_PRIOR)
		{
			this.MoveMonths(-1);
		}
		else if (uKey == VK_NEXT)
		{
			this.MoveMonths(1);
		}
		else if (uKey == VK_HOME)
		{
			this.CurrentDate = dminDate;
		}
		else if (uKey == VK_END)
		{
			this.CurrentDate = dmaxdate;
		}
		else if (uKey == VK_ESCAPE)
		{
			// Escape and Enter are forwarded to the owner only if it defines the matching method.
			if (RT.IsMethod(XSharp.__Usual.ToObject(this.Owner), "PBCLOSE"))
			{
				RT.Send(this.Owner, "PBCLOSE");
			}
		}
		else if (uKey == VK_RETURN)
		{
			if (RT.IsMethod(XSharp.__Usual.ToObject(this.Owner), "PBAPPLY"))
			{
				RT.Send(this.Owner, "PBAPPLY");
			}
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "dDate" })]
	public virtual XSharp.__Usual LastDayofMonth(params XSharp.__Usual[] args)
	{
		// Last day is the first of the next month minus one, with December rolling to January of
		// the next year; e.g. February 2024 gives March 1 - 1 = February 29.
		XSharp.__Date dDate = (XSharp.__Date)Arg(args, 0);
		uint month = RT.Month(dDate);
		uint year = RT.Year(dDate);
		month = month + 1u;
		if (month > 12u)
		{
			year = year + 1u;
			month = 1u;
		}
		return (XSharp.__Usual)(RT.ConDate(year, month, 1u) - 1);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oME" })]
	public override XSharp.__Usual MouseButtonDoubleClick(params XSharp.__Usual[] args)
	{
		XSharp.__Usual oME = Arg(args, 0);
		// The apply request is sent only when the preceding mouse-down selected an in-range day.
		base.MouseButtonDoubleClick(new XSharp.__Usual[] { oME });
		if (lClickOkey)
		{
			if (RT.IsMethod(XSharp.__Usual.ToObject(this.Owner), "PBAPPLY"))
			{
				RT.Send(this.Owner, "PBAPPLY");
			}
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oME" })]
	public override XSharp.__Usual MouseButtonDown(params XSharp.__Usual[] args)
	{
		XSharp.__Usual oME = Arg(args, 0);
		// Cleared first so a click that selects nothing cannot trigger apply on a double-click.
		lClickOkey = false;
		Win32.SetFocus(this.Handle());
		int nX, nY;
		int nRect, nCol, dHD;
		XSharp.__Date dActDay, dRT;
		XSharp.__Usual position = RT.IVarGet(XSharp.__Usual.ToObject(oME), "Position");
		nX = (int)RT.IVarGet(XSharp.__Usual.ToObject(position), "x");
		// Turns the mouse y into a distance from the top of the control by subtracting it from the
		// control height.
		nY = (int)(RT.IVarGet(XSharp.__Usual.ToObject(this.Size), "height") - RT.IVarGet(XSharp.__Usual.ToObject(position), "y"));
		dActDay = (XSharp.__Date)this.CurrentDate;
		// Row index counted from below the header and a 1-based column; e.g. nHead 25, cell height
		// 30 and nY 70 give row (70 - 25) / 30 = 1.
		nRect = (nY - nHead) / (nHeight / 7);
		nCol = nX / (nWidth / 7) + 1;
		if (nY <= nHead)
		{
			// In the header only the outer 20 pixels act as the previous and next arrows; clicks
			// between them do nothing.
			if (nX < 20)
			{
				this.MoveMonths(-1);
			}
			else if (nX > Right - 20)
			{
				this.MoveMonths(1);
			}
		}
		else if (nRect > 0 && nCol > 0)
		{
			// Date under the cursor is first + 7 * (row - 1) + (col - DoW(first)); e.g. with
			// DoW(first) 5, row 2 column 1 gives first + 3, the 4th.
			dHD = (int)this.Fdow(dActDay);
			dRT = RT.ConDate(RT.Year(dActDay), RT.Month(dActDay), 1u) + (7 * (nRect - 1)) + (nCol - dHD);
			// Blank cells before the 1st or after the last day fall outside this check and are
			// ignored.
			if (dRT <= (XSharp.__Date)this.LastDayofMonth(dActDay) && dRT >= RT.ConDate(RT.Year(dActDay), RT.Month(dActDay), 1u))
			{
				if (dRT >= dminDate && dRT <= dmaxdate)
				{
					lClickOkey = true;
					DeviceContext = Win32.GetDC(this.Handle());
					this.UnHighlightDay();
					dCurrent = dRT; // Setting a new date
					this.HighlightDay();
					Win32.ReleaseDC(this.Handle(), DeviceContext);
				}
			}
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "n" })]
	public virtual XSharp.__Usual MoveDays(params XSharp.__Usual[] args)
	{
		XSharp.__Usual n = Arg(args, 0);
		// Adds n days to the current date; only results inside the allowed range are applied.
		XSharp.__Date dNew = (XSharp.__Date)((XSharp.__Usual)dCurrent + n);
		if (dNew >= dminDate && dNew <= dmaxdate)
		{
			if ((dNew > dLast) || (dNew < dFirst))
			{
				this.CurrentDate = dNew; // a new month
				Win32.InvalidateRect(this.Handle(), null, true);
			}
			else
			{
				DeviceContext = Win32.GetDC(this.Handle());
				this.UnHighlightDay();
				dCurrent = dNew; // new day same month
				this.HighlightDay();
				Win32.ReleaseDC(this.Handle(), DeviceContext);
			}
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "n" })]
	public virtual XSharp.__Usual MoveMonths(params XSharp.__Usual[] args)
	{
		XSharp.__Usual n = Arg(args, 0);
		XSharp.__Date dNew;
		// A month below 1 rolls to December of the previous year, and a month above 12 rolls to
		// January of the next year.
		XSharp.__Usual newMonth = (XSharp.__Usual)RT.Month(dCurrent) + n;
		if (newMonth < 1)
		{
			dNew = RT.ConDate(RT.Year(dCurrent) - 1u, 12u, RT.Day(dCurrent));
			if (dNew == XSharp.__Date.NullDate())
			{
				dNew = RT.ConDate(RT.Year(dCurrent) - 1u, 12u, 31u);
			}
		}
		else
		{
			if (newMonth > 12)
			{
				dNew = RT.ConDate(RT.Year(dCurrent) + 1u, 1u, RT.Day(dCurrent));
				if (dNew == XSharp.__Date.NullDate())
				{
					dNew = RT.ConDate(RT.Year(dCurrent) + 1u, 1u, 31u);
				}
			}
			else
			{
				dNew = RT.ConDate(RT.Year(dCurrent), (uint)newMonth, RT.Day(dCurrent));
				if (dNew == XSharp.__Date.NullDate())
				{
					// ConDate returned a null date because the day does not exist in the target
					// month, e.g. March 31 moved back one month, so the last day of that month
					// (February 28 or 29) is used.
					dNew = RT.ConDate(RT.Year(dCurrent), (uint)(newMonth + 1), 1u) - 1;
				}
			}
		}
		// The setter still applies the range check; the invalidate repaints even when the date was
		// rejected.
		this.CurrentDate = dNew;
		Win32.InvalidateRect(this.Handle(), null, true);
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual UnHighlightDay(params XSharp.__Usual[] args)
	{
		List<IntPtr> pszList = new List<IntPtr>();
		try
		{
			XSharp.__Date dboard = dCurrent;
			int dow = (int)RT.DoW(dboard);
			XSharp.__Date dtFirst = RT.ConDate(RT.Year(dboard), RT.Month(dboard), 1u);
			int rowCount = (int)((RT.Day(dboard) + RT.DoW(dtFirst) - 2u) / 7u) + 1;
			int x1 = Left + (dow - 1) * (nWidth / 7) + 1;
			int y1 = Top + rowCount * (nHeight / 7) + 1;
			VO._winRECT rect;
			rect.top = y1;
			rect.bottom = y1 + nHeight / 7 - 2;
			rect.left = x1 + 1;
			rect.right = x1 + (nWidth / 7 - 1);
			// Clears the cell with the configured brush, or with a temporary button-face brush
			// that is deleted right after use.
			if (RT.IsInstanceOf(brush, "Brush"))
			{
				Win32.FillRect(DeviceContext, &rect, brush.Handle());
			}
			else
			{
				void* borderBrush = Win32.CreateSolidBrush(Win32.GetSysColor(COLOR_BTNFACE));
				Win32.FillRect(DeviceContext, &rect, borderBrush);
				Win32.DeleteObject(borderBrush);
			}
			Win32.SelectObject(DeviceContext, Win32.GetStockObject(ANSI_VAR_FONT));
			Win32.SetBkMode(DeviceContext, TRANSPARENT);
			// Redraws the number at the same place as DrawDays, using the text colour currently
			// selected in the DC.
			rect.left = Left + (dow - 1) * (nWidth / 7);
			rect.top = Top + rowCount * (nHeight / 7) + 2;
			rect.right = rect.left + nWidth / 7 - 3;
			rect.bottom = rect.top + nHeight / 7;
			DrawCellText(RT.Str3((XSharp.__Float)(int)RT.Day(dboard), 2u, 0u), 2, &rect, DT_WORDBREAK | DT_RIGHT, pszList);
			return XSharp.__Usual._NIL;
		}
		finally
		{
			XSharp.Internal.CompilerServices.String2PszRelease(pszList);
		}
	}
}
