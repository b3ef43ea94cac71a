/*
 * Lays out printed labels in a grid, keeps the attributes of a Windows GDI font, and drives a
 * printer device context through a print job. XPrintLabel counts labels across and down a page:
 * PageHeader resets the grid to the top-left label, and each LIncrement call moves one label
 * right, wraps to the next row, or starts a new page once the last label on the page is passed.
 * XFont's setters only record attribute changes and set lFontChanged, and Handle builds the GDI
 * font when it is next asked for. XPrintClass needs BeginPrinting (StartDoc, StartPage, InitDC)
 * before drawing, PrinterNewPage between pages, and Destroy at the end to close the job and free
 * GDI objects. InitDC is applied again after every StartPage so that logical coordinates stay
 * bottom-up in page pixels.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using static VOWin32APILibrary.Functions;

/// <summary>
/// Places labels on a grid of nLAcross columns by nLRows rows per page; nLCol and nRCol are the
/// left and right columns of the current label, nTLine is its top line, and nRowCnt and nColCnt are
/// 1-based grid counters.
/// </summary>
public class XPrintLabel : XPrintBase
{
	/// <summary>
	/// Passes every argument to the base constructor unchanged; the label geometry is set through
	/// the properties below.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public XPrintLabel(params __Usual[] args) : base(args)
	{
	}

	/// <summary>
	/// Stored by the LabelForm setter and not read elsewhere in this class.
	/// </summary>
	protected int nLabelForm;
	protected int nLHeight;
	protected int nLWidth;
	protected int nLSpaces;
	protected int nLLines;
	protected int nLAcross;
	protected int nLOffset;
	protected int nTOffset;
	protected int nLRows;
	protected int nLCol;
	protected int nRCol;
	/// <summary>
	/// Top line of the current label row; LIncrement copies it into nLineNo when it wraps to a new
	/// row.
	/// </summary>
	protected int nTLine;
	protected int nRowCnt;
	protected int nColCnt;

	public virtual __Usual LabelForm
	{
		set { nLabelForm = (int)value; }
	}

	public virtual __Usual LAcross
	{
		set { nLAcross = (int)value; }
	}

	public virtual __Usual LHeight
	{
		set { nLHeight = (int)value; }
	}

	public virtual __Usual LLines
	{
		set { nLLines = (int)value; }
	}

	/// <summary>
	/// Right column is derived from the current nLWidth, so LWidth must be set before LOffset; with
	/// width 30 and offset 5, nLCol becomes 5 and nRCol becomes 33.
	/// </summary>
	public virtual __Usual LOffset
	{
		set
		{
			nLCol = (int)value;
			nRCol = nLCol + nLWidth - 2;
			nLOffset = (int)value;
		}
	}

	public virtual __Usual LRows
	{
		set { nLRows = (int)value; }
	}

	public virtual __Usual LSpaces
	{
		set { nLSpaces = (int)value; }
	}

	public virtual __Usual LWidth
	{
		set { nLWidth = (int)value; }
	}

	public virtual __Usual TOffset
	{
		set { nTOffset = (int)value; }
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LIncrement(params __Usual[] args)
	{
		// Steps one label to the right; with nLCol 5, width 30 and spacing 2 the next label starts
		// at 37 and ends at 65.
		nLCol = nLCol + nLWidth + nLSpaces;
		nRCol = nLCol + nLWidth - 2;
		nColCnt = nColCnt + 1;

		// Past the last column of the last row the page is full, so PageHeader starts a fresh page
		// and the new page number is written into the parent window's LastPage variable.
		if (nRowCnt == nLRows && nColCnt > nLAcross)
		{
			this.PageHeader();
			XSharp.RT.Functions.IVarPut(this.oParentWD, "LastPage", this.nPageNo);
		}
		else
		{
			// Past the last column on any other row, return to the left offset and move down by
			// one label height plus the lines between labels.
			if (nColCnt > nLAcross)
			{
				nColCnt = 1;
				nRowCnt = nRowCnt + 1;
				nLCol = nLOffset;
				nRCol = nLCol + nLWidth - 2;
				nTLine = nTLine + nLHeight + nLLines;
				nLineNo = nTLine;
			}
		}

		// Returns true on every path, including a page break.
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PageHeader(params __Usual[] args)
	{
		// Page 0 means nothing has been printed yet, so the first call does not eject a blank
		// page.
		if (this.nPageNo > 0)
		{
			this.NewPage();
		}

		this.nPageNo = this.nPageNo + 1;
		// Line counting restarts one line below the top offset, and the grid goes back to row 1,
		// column 1.
		this.nLineNo = this.nTOffset + 1;
		this.nLCol = this.nLOffset;
		this.nRCol = this.nLCol + this.nLWidth - 2;
		this.nTLine = this.nTOffset + 1;
		this.nRowCnt = 1;
		this.nColCnt = 1;

		return __Usual._NIL;
	}
}


public partial class XFont : XBaseClass
{
	/// <summary>
	/// Standard GDI font weights; Bold toggles between exactly these two.
	/// </summary>
	private const int FW_NORMAL = 400;
	private const int FW_BOLD = 700;

	// Classvars
	protected int iStdFontType;
	protected string cFaceName;
	protected int nFontPoint;
	// Instancevars
	protected int nYPixsPI;

	/// <summary>
	/// GDI font handle built by CreateFont and deleted in Destroy.
	/// </summary>
	protected unsafe void* hFont;

	/// <summary>
	/// Set by every setter that changes an attribute; Handle checks it to decide whether the font
	/// has to be rebuilt.
	/// </summary>
	protected bool lFontChanged;

	// Windows Variables
	protected int ilFHeight;
	protected int ilFWidth;
	protected int ilFEscapement;
	protected int ilFOrientation;
	protected int ilFWeight;
	protected byte ilFItalic;
	protected byte ilFUnderline;
	protected byte ilFStrikeOut;
	protected byte ilFCharSet;
	protected byte ilFOutPrecision;
	protected byte ilFClipPrecision;
	protected byte ilFQuality;
	protected byte ilFPitchAndFamily;

	public virtual __Usual Bold
	{
		get
		{
			// Only exactly FW_BOLD counts as bold; any other weight reads as false.
			if (ilFWeight == FW_BOLD)
			{
				return true;
			}
			return false;
		}
		set
		{
			int liType;

			// Any value other than true selects normal weight; the changed flag is set only if the
			// weight really changes.
			if (value == true)
			{
				liType = FW_BOLD;
			}
			else
			{
				liType = FW_NORMAL;
			}

			if (ilFWeight != liType)
			{
				ilFWeight = liType;
				lFontChanged = true;
			}
		}
	}

	public virtual __Usual FaceName
	{
		set
		{
			// Marks the font as changed even when the trimmed name is the same as before.
			lFontChanged = true;
			cFaceName = XSharp.Core.Functions.AllTrim((string)value);
		}
	}

	public virtual __Usual FontType
	{
		set
		{
			// Zero and the current preset are ignored. Codes 1–6 are Microsoft Sans Serif, 11–16
			// Symbol, 21–23 Courier New, 30–39 Arial, 41–48 Arial Narrow, 50–57 Times New Roman
			// and 58–60 Lucida Console, with sizes rising within each range, so 34 gives Arial 10
			// point. Any other nonzero code leaves face and size as they were but is still stored
			// and still marks the font changed.
			if (value != 0)
			{
				if (iStdFontType != value)
				{
					// MS Sans Serif
					if (value == 1)
					{
						cFaceName = "Microsoft Sans Serif";
						nFontPoint = 8;
					}
					else if (value == 2)
					{
						cFaceName = "Microsoft Sans Serif";
						nFontPoint = 10;
					}
					else if (value == 3)
					{
						cFaceName = "Microsoft Sans Serif";
						nFontPoint = 12;
					}
					else if (value == 4)
					{
						cFaceName = "Microsoft Sans Serif";
						nFontPoint = 14;
					}
					else if (value == 5)
					{
						cFaceName = "Microsoft Sans Serif";
						nFontPoint = 18;
					}
					else if (value == 6)
					{
						cFaceName = "Microsoft Sans Serif";
						nFontPoint = 24;
					}
					// Symbol
					else if (value == 11)
					{
						cFaceName = "Symbol";
						nFontPoint = 8;
					}
					else if (value == 12)
					{
						cFaceName = "Symbol";
						nFontPoint = 10;
					}
					else if (value == 13)
					{
						cFaceName = "Symbol";
						nFontPoint = 12;
					}
					else if (value == 14)
					{
						cFaceName = "Symbol";
						nFontPoint = 14;
					}
					else if (value == 15)
					{
						cFaceName = "Symbol";
						nFontPoint = 18;
					}
					else if (value == 16)
					{
						cFaceName = "Symbol";
						nFontPoint = 24;
					}
					// Courier New
					else if (value == 21)
					{
						cFaceName = "Courier New";
						nFontPoint = 8;
					}
					else if (value == 22)
					{
						cFaceName = "Courier New";
						nFontPoint = 10;
					}
					else if (value == 23)
					{
						cFaceName = "Courier New";
						nFontPoint = 12;
					}
					// Lucida Console
					else if (value == 58)
					{
						cFaceName = "Lucida Console";
						nFontPoint = 8;
					}
					else if (value == 59)
					{
						cFaceName = "Lucida Console";
						nFontPoint = 10;
					}
					else if (value == 60)
					{
						cFaceName = "Lucida Console";
						nFontPoint = 12;
					}
					// Arial
					else if (value == 30)
					{
						cFaceName = "Arial";
						nFontPoint = 6;
					}
					else if (value == 31)
					{
						cFaceName = "Arial";
						nFontPoint = 7;
					}
					else if (value == 32)
					{
						cFaceName = "Arial";
						nFontPoint = 8;
					}
					else if (value == 33)
					{
						cFaceName = "Arial";
						nFontPoint = 9;
					}
					else if (value == 34)
					{
						cFaceName = "Arial";
						nFontPoint = 10;
					}
					else if (value == 35)
					{
						cFaceName = "Arial";
						nFontPoint = 12;
					}
					else if (value == 36)
					{
						cFaceName = "Arial";
						nFontPoint = 14;
					}
					else if (value == 37)
					{
						cFaceName = "Arial";
						nFontPoint = 16;
					}
					else if (value == 38)
					{
						cFaceName = "Arial";
						nFontPoint = 18;
					}
					else if (value == 39)
					{
						cFaceName = "Arial";
						nFontPoint = 24;
					}
					// Arial Narrow
					else if (value == 41)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 6;
					}
					else if (value == 42)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 8;
					}
					else if (value == 43)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 9;
					}
					else if (value == 44)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 10;
					}
					else if (value == 45)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 12;
					}
					else if (value == 46)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 14;
					}
					else if (value == 47)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 18;
					}
					else if (value == 48)
					{
						cFaceName = "Arial Narrow";
						nFontPoint = 24;
					}
					// Times New Roman
					else if (value == 50)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 6;
					}
					else if (value == 51)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 8;
					}
					else if (value == 52)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 9;
					}
					else if (value == 53)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 10;
					}
					else if (value == 54)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 12;
					}
					else if (value == 55)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 14;
					}
					else if (value == 56)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 18;
					}
					else if (value == 57)
					{
						cFaceName = "Times New Roman";
						nFontPoint = 24;
					}
					iStdFontType = (int)value;
					lFontChanged = true;
				}
			}
		}
	}

	public virtual __Usual Italic
	{
		get
		{
			// Any nonzero italic byte reads as true.
			if (ilFItalic != 0)
			{
				return true;
			}
			return false;
		}
		set
		{
			// The value is compared first and then stored as a byte; the change flag is set only
			// when it differs.
			if (ilFItalic != value)
			{
				ilFItalic = (byte)value;
				lFontChanged = true;
			}
		}
	}

	public virtual __Usual YPixsPI
	{
		set { nYPixsPI = (int)value; }
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual Destroy(params __Usual[] args)
	{
		// After the base cleanup the GDI font is deleted; the field is cleared only when not
		// running inside garbage collection.
		base.Destroy();

		if (hFont != null)
		{
			DeleteObject(hFont);
			if (!XSharp.RT.Functions.InCollect())
			{
				hFont = null;
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual Handle(params __Usual[] args)
	{
		// Builds the font on demand when an attribute has changed since the last build, then
		// returns the current handle.
		if (lFontChanged)
		{
			CreateFont();
		}

		return hFont;
	}
}

/// <summary>
/// Wraps a Windows printer device context: it starts and ends the document and its pages, sets a
/// bottom-up pixel coordinate system, and keeps the selected font and pen.
/// </summary>
public class XPrintClass : XBaseClass
{
	/// <summary>
	/// Standard GDI mapping-mode, text-alignment and pen-style values used with the printer DC.
	/// </summary>
	private const int MM_TEXT = 1;
	private const int MM_ANISOTROPIC = 8;
	private const uint TA_BOTTOM = 8;
	private const int PS_SOLID = 0;

	protected XPrintDevice oPrintDevice;
	protected string cPrinterName;
	protected string cJobName;

	/// <summary>
	/// lDocStarted is true once StartDoc has succeeded; lprnValid turns false when starting the
	/// document or a later page fails, and after that PrinterNewPage does nothing.
	/// </summary>
	protected bool lDocStarted;
	protected bool lprnValid;

	protected unsafe void* hPrinterDC;

	protected XFont oFont;
	/// <summary>
	/// hInitFont and hInitPen are selected back into the DC before the class's own font and pen are
	/// replaced or deleted.
	/// </summary>
	protected unsafe void* hInitFont;

	protected unsafe void* hPen;
	protected unsafe void* hInitPen;

	protected int nPagePixelW;
	protected int nPagePixelH;

	protected int nXPixsPI;
	protected int nYPixsPI;
	protected int nPhysicalW;
	protected int nPhysicalH;
	protected int nOffsetL;
	protected int nOffsetR;
	protected int nOffsetT;
	protected int nOffsetB;
	/// <summary>
	/// SetLinesPerInch takes nPageT minus nPageB as the printable height, which matches the upward
	/// y-axis that InitDC sets.
	/// </summary>
	protected int nPageL;
	protected int nPageR;
	protected int nPageT;
	protected int nPageB;

	protected __Float nColPix;
	protected __Float nColSize;

	public int nMaxUnt;
	protected int nLinePI;
	/// <summary>
	/// Pixels per printed line, derived in SetLinesPerInch.
	/// </summary>
	protected int nLinPix;
	public int nMaxLin;
	public int nLastLine;


	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual BeginPrinting(params __Usual[] args)
	{
		int lnStartResult;
		VO._winDOCINFO DI1;
		List<IntPtr> allocations = new List<IntPtr>();
		try
		{
			// DOCINFO is zeroed so any unset member stays zero; the job name is converted to a
			// native string that the finally block frees once StartDoc has returned.
			XSharp.Core.Functions.MemSet((IntPtr)(&DI1), 0, (uint)sizeof(VO._winDOCINFO));
			DI1.cbSize = sizeof(VO._winDOCINFO);
			DI1.lpszDocName = new __Psz(XSharp.Internal.CompilerServices.String2Psz(cJobName, allocations));
			lnStartResult = StartDoc(hPrinterDC, &DI1);
			// StartDoc returns a positive job identifier on success; only then is a page opened
			// and the coordinate system applied.
			if (lnStartResult > 0)
			{
				lprnValid = true;
				lDocStarted = true;
				StartPage(hPrinterDC);
				this.InitDC();
			}
			else
			{
				// On failure the DC field is cleared, so Destroy skips EndDoc and DeleteDC for it.
				lprnValid = false;
				hPrinterDC = null;
			}
			return lprnValid;
		}
		finally
		{
			XSharp.Internal.CompilerServices.String2PszRelease(allocations);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual Destroy(params __Usual[] args)
	{
		// The page and document are closed only when the job really started. The initial font and
		// pen go back into the DC before the font object and pen are destroyed and before the DC
		// itself is deleted.
		base.Destroy();

		if (oPrintDevice != null)
		{
			oPrintDevice.Destroy();
		}

		if (hPrinterDC != null)
		{
			if (lprnValid)
			{
				if (lDocStarted)
				{
					EndPage(hPrinterDC);
					EndDoc(hPrinterDC);
				}
			}
		}

		SelectObject(hPrinterDC, hInitFont);
		SelectObject(hPrinterDC, hInitPen);

		if (oFont != null)
		{
			oFont.Destroy();
		}

		if (hPen != null)
		{
			DeleteObject(hPen);
		}

		if (hPrinterDC != null)
		{
			DeleteDC(hPrinterDC);
		}
		// Fields are cleared only outside garbage collection.
		if (!XSharp.RT.Functions.InCollect())
		{
			hPen = null;
			oFont = null;
			hInitFont = null;
			hPrinterDC = null;
			oPrintDevice = null;
		}
		return __Usual._NIL;
	}


	[ClipperCallingConvention(new string[] { "aOutput", "cFileName" })]
	public virtual unsafe __Usual Exp2CSV(params __Usual[] args)
	{
		// aOutput must be an array; each element becomes one CRLF-terminated line.
		__Usual aOutput = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		__Usual cFileName = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;

		uint j, lnLen, i;
		IntPtr lnTargetHandle;

		string lcWriteString;
		__Array aValues;
		__Array aTest;

		__Psz psz_Edit;
		__Psz p_NIL;
		List<IntPtr> allocations = new List<IntPtr>();
		try
		{
			lcWriteString = "";

			aValues = (__Array)aOutput;
			lnLen = XSharp.RT.Functions.ALen(aValues);
			lnTargetHandle = XSharp.Core.Functions.FCreate((string)cFileName);

			for (i = 1; i <= lnLen; i++)
			{
				// Each line starts empty, so an empty sub-array writes a blank line.
				lcWriteString = XSharp.Core.Functions.Space(0);

				if (XSharp.RT.Functions.ValType(aValues[(int)i - 1]) == "A")
				{
					aTest = (__Array)aValues[(int)i - 1];

					for (j = 1; j <= XSharp.RT.Functions.ALen(aTest); j++)
					{
						if (j == 1)
						{
							lcWriteString = ZipCodes.Functions.XUtoC(aTest[0], true);
						}
						else
						{
							lcWriteString = lcWriteString + "," + ZipCodes.Functions.XUtoC(aTest[(int)j - 1], true);
						}
					}
				}
				else
				{
					// Both branches convert the same element.
					if (i == 1)
					{
						lcWriteString = ZipCodes.Functions.XUtoC(aValues[0], true);
					}
					else
					{
						lcWriteString = ZipCodes.Functions.XUtoC(aValues[(int)i - 1], true);
					}
				}
				XSharp.Core.Functions.FWrite(lnTargetHandle, lcWriteString + "\r\n");
			}
			XSharp.Core.Functions.FClose(lnTargetHandle);

			// When the user agrees, the new file is opened through the shell's open verb in a
			// normal window.
			if (ZipCodes.Functions.YesNoBox(XSharp.Core.Functions.AllTrim((string)cFileName) + " has been created.  Would you like to open it?", "Open Comma-Delimited (CSV) File"))
			{
				psz_Edit = new __Psz(XSharp.Internal.CompilerServices.String2Psz(XSharp.Core.Functions.AllTrim((string)cFileName), allocations));
				p_NIL = default(__Psz);
				ShellExecute(null, CommandNames.OpenCommand, psz_Edit, p_NIL, p_NIL, 1);
			}
			return __Usual._NIL;
		}
		finally
		{
			XSharp.Internal.CompilerServices.String2PszRelease(allocations);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual InitDC(params __Usual[] args)
	{
		// Anisotropic mapping with the window height negated flips the y-axis, and the origin sits
		// on the bottom pixel row; with a height of 6600, logical y 0 maps to device row 6599 and
		// y 6599 to row 0.
		SetMapMode(hPrinterDC, MM_TEXT);
		SetMapMode(hPrinterDC, MM_ANISOTROPIC);
		SetViewportExtEx(hPrinterDC, nPagePixelW, nPagePixelH, null);
		SetWindowExtEx(hPrinterDC, nPagePixelW, 0 - nPagePixelH, null);

		SetViewportOrgEx(hPrinterDC, 0, nPagePixelH - 1, null);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual IsValid(params __Usual[] args)
	{
		return lprnValid;
	}

	[ClipperCallingConvention(new string[] { "oPoint" })]
	public virtual unsafe __Usual LineTo(params __Usual[] args)
	{
		// Draws from the DC's current position to the point's x and Y values, in the coordinates
		// set by InitDC.
		__Usual oPoint = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

		/* Output the line */
		VOWin32APILibrary.Functions.LineTo(hPrinterDC, (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oPoint), "x"), (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oPoint), "Y"));

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual PrinterNewPage(params __Usual[] args)
	{
		int index;
		string lcError = "";

		if (lprnValid)
		{
			// EndPage returns a negative code on failure. The codes -4 and -5 get a message box,
			// other negative codes do not, and the coordinates are reapplied in either case.
			index = EndPage(hPrinterDC);
			if (index < 0)
			{
				if (index == -4 || index == -5)
				{
					if (index == -4)
					{
						lcError = "Out of disk space for temporary print files.";
					}
					if (index == -5)
					{
						lcError = "Out of memory.";
					}
					ZipCodes.Functions.MsgBox(lcError, "Printer Error");
				}
				this.InitDC();
			}
			// The next page is started only if the previous one ended cleanly, and InitDC is run
			// again for it.
			if (index >= 0)
			{
				index = StartPage(hPrinterDC);
				this.InitDC();
			}
			// A failure to end or start a page aborts the whole document and marks the printer
			// invalid, so later page calls do nothing.
			if (index < 0)
			{
				lprnValid = false;
				AbortDoc(hPrinterDC);
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual SelectNewFont(params __Usual[] args)
	{
		/* Use the New Font */
		SelectObject(hPrinterDC, hInitFont);
		// The initial font is selected back before the current font is chosen; Handle rebuilds the
		// font first if any attribute changed.
		SelectObject(hPrinterDC, (void*)oFont.Handle());
		/* Align text to the bottom of the current position */
		SetTextAlign(hPrinterDC, TA_BOTTOM);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nPoint", "nColor" })]
	public virtual unsafe __Usual SelectSolidLinePen(params __Usual[] args)
	{
		__Usual nPoint = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		__Usual nColor = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;

		// The current pen is taken out of the DC before it is deleted and replaced by a solid pen
		// of nPoint width in colour nColor.
		SelectObject(hPrinterDC, hInitPen);

		/* Create the pen */
		DeleteObject(hPen);
		hPen = CreatePen(PS_SOLID, (int)nPoint, (uint)nColor);

		/* Use the Pen */
		SelectObject(hPrinterDC, hPen);

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParLinePI" })]
	public virtual __Usual SetLinesPerInch(params __Usual[] args)
	{
		__Usual nParLinePI = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

		nLinePI = (int)nParLinePI;
		// nParLinePI must be nonzero. At 600 pixels per inch and 6 lines per inch, each line is
		// 100 pixels; a 6000-pixel printable height gives nMaxLin 60 and nLastLine 59, and Max
		// keeps nLastLine at least 1.
		nLinPix = nYPixsPI / nLinePI;
		nMaxLin = (nPageT - nPageB) / nLinPix;
		nLastLine = (int)XSharp.RT.Functions.Max(1, nMaxLin - 1);

		return __Usual._NIL;
	}
}
