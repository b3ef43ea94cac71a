// XPrintBase: the base of the program's print classes (reports, labels, walk lists, state and FEC
// forms), worked out from its subclasses and the windows that run them.
using System;
using System.Collections.Generic;
using System.Text;
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// A report built line by line: a window creates it with (oWindow, cJobName, sOutDevice,
/// nReportNo, nOrientation, lBrowser), checks IsValid, hands over its data (InitValues of the
/// subclass) and calls StartPrinting, which runs PrinterExpose of the subclass.
/// The output device is a text page: a column unit is one character cell (ColToPix pixels wide),
/// or more on a page whose texts need them not to run into each other (XPrintPage), and a line
/// is one text row. Text is placed at a column left (nJust 1), right (2) or centred (3);
/// lines and boxes fill the cells the text leaves blank. Display and print both write the pages
/// to the report's printout file (XGetReportPtfFile of nReportNo), one text line per report line,
/// nMaxLin lines a page, pages parted by a form feed line; the display window shows that file.
/// </summary>
public class XPrintBase : XPrintClass
{
    // Cell and paper geometry of the text device: 96 pixels an inch, 6 lines an inch, letter
    // paper with a quarter inch unprintable at each edge (63 lines portrait, 48 landscape).
    private const int CellPixels = 7;
    private const int PixelsPerInch = 96;
    private const int LinesPerInch = 6;
    private const int PaperShort = 816;
    private const int PaperLong = 1056;
    private const int PaperOffset = 24;

    protected object oParentWD;
    protected __Symbol sOutDevice;
    protected int nReportNo;
    protected int nOrientation;
    protected string cTitle;
    protected string cStartTime;
    protected bool lAbortPrint;
    protected bool lSomethingPrinted;
    protected int nLineNo;
    protected __Float fLineNo;
    protected int nPageNo;
    protected int nPageCnt;
    protected int nBegCol;
    protected int nEndCol;
    protected int nFontNum;
    protected __Float nInterval;
    protected __Array aElectCode;
    protected int nElectLen;

    private bool lBoldFont;
    private bool lDocOpen;
    private string cPrintFile;
    private readonly List<XPrintPage> aPages = new List<XPrintPage>();
    private XPrintPage oPage;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public XPrintBase(params __Usual[] args)
    {
        __Usual oWindow = Arg(args, 0);
        __Usual cJob = Arg(args, 1);
        __Usual sDevice = Arg(args, 2);
        __Usual nReport = Arg(args, 3);
        __Usual nOrient = Arg(args, 4);
        IntPtr hFile;

        oParentWD = __Usual.ToObject(oWindow);
        cJobName = RT.IsString(cJob) ? (string)cJob : "";
        cTitle = cJobName;
        sOutDevice = RT.IsSymbol(sDevice) ? (__Symbol)sDevice : FieldNames._display;
        nReportNo = RT.IsNumeric(nReport) ? (int)nReport : 0;
        nOrientation = RT.IsNumeric(nOrient) && (int)nOrient == 2 ? 2 : 1;
        cStartTime = Core.Time();
        nFontNum = 32;
        nInterval = 0;
        aElectCode = new __Array(new __Usual[0]);
        fLineNo = 1;
        nLineNo = 1;

        // The paper: portrait letter, or turned for landscape.
        nXPixsPI = PixelsPerInch;
        nYPixsPI = PixelsPerInch;
        nPhysicalW = nOrientation == 2 ? PaperLong : PaperShort;
        nPhysicalH = nOrientation == 2 ? PaperShort : PaperLong;
        nOffsetL = nOffsetR = nOffsetT = nOffsetB = PaperOffset;
        nPageL = nOffsetL;
        nPageR = nPhysicalW - nOffsetR;
        nPageB = nOffsetB;
        nPageT = nPhysicalH - nOffsetT;
        nPagePixelW = nPageR - nPageL;
        nPagePixelH = nPageT - nPageB;
        SetLinesPerInch(LinesPerInch);
        ReCalc(80);

        // The device is ready when its printout file can be written.
        cPrintFile = ZipCodes.Functions.XGetReportPtfFile(nReportNo);
        hFile = Core.FCreate(cPrintFile);
        lprnValid = hFile != Core.F_ERROR;
        if (lprnValid)
        {
            Core.FClose(hFile);
        }
    }

    private static __Usual Arg(__Usual[] args, int index)
    {
        return args != null && index < args.Length ? args[index] : __Usual._NIL;
    }

    public virtual __Usual AbortPrint
    {
        get { return lAbortPrint; }
        set { lAbortPrint = (bool)value; }
    }

    public virtual __Usual FontNum
    {
        set { nFontNum = (int)value; }
    }

    public virtual __Usual Title
    {
        get { return cTitle; }
        set { cTitle = (string)value; }
    }

    #region Printing run

    /// <summary>
    /// Opens the first page, runs PrinterExpose, closes the document (writes the printout file)
    /// and tells the window the last page reached. Returns the result of PrinterExpose.
    /// </summary>
    [ClipperCallingConvention(new string[] { "lEvents" })]
    public virtual __Usual StartPrinting(params __Usual[] args)
    {
        __Usual uResult;
        if (!lprnValid)
        {
            return false;
        }
        aPages.Clear();
        oPage = new XPrintPage();
        lDocOpen = true;
        lAbortPrint = false;
        lSomethingPrinted = false;
        nPageNo = 0;
        nPageCnt = 0;
        nLineNo = 1;
        fLineNo = 1;
        try
        {
            uResult = PrinterExpose(__Usual._NIL);
        }
        finally
        {
            EndDocument();
        }
        if (oParentWD != null && RT.IsAssign(oParentWD, "LastPage"))
        {
            RT.IVarPut(oParentWD, "LastPage", Math.Max(1, nPageNo));
        }
        return uResult;
    }

    /// <summary>The subclass prints its report here; the result tells whether anything was printed.</summary>
    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public virtual __Usual PrinterExpose(params __Usual[] args)
    {
        return false;
    }

    /// <summary>Lets pending window messages run (the Abort button); true when printing was aborted.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrintAbortCheck(params __Usual[] args)
    {
        RT.DoEvents();
        return lAbortPrint;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Destroy(params __Usual[] args)
    {
        EndDocument();
        return base.Destroy(args);
    }

    private void EndDocument()
    {
        IntPtr hFile;
        if (!lDocOpen)
        {
            return;
        }
        lDocOpen = false;
        if (oPage != null && (oPage.Used || aPages.Count == 0))
        {
            aPages.Add(oPage);
        }
        oPage = null;
        hFile = Core.FCreate(cPrintFile);
        if (hFile == Core.F_ERROR)
        {
            return;
        }
        for (int i = 0; i < aPages.Count; i++)
        {
            if (i > 0)
            {
                Core.FWrite(hFile, "\f\r\n");
            }
            Core.FWrite(hFile, aPages[i].Render(nMaxLin));
        }
        Core.FClose(hFile);
    }

    #endregion

    #region Pages and lines

    /// <summary>Ends the current page, if anything is on it, and starts a blank one at line 1; the page number is the caller's.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NewPage(params __Usual[] args)
    {
        if (oPage != null && oPage.Used)
        {
            aPages.Add(oPage);
            oPage = new XPrintPage();
        }
        nLineNo = 1;
        fLineNo = 1;
        return __Usual._NIL;
    }

    /// <summary>
    /// The standard page head: the previous page of the run (if any) gets its "Continued" footer,
    /// and the page printed on so far is ended; then the title (cParTxt, else cTitle) and the
    /// committee name on line 2 and a rule on line 3. Printing goes on at line 4.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cParTxt" })]
    public virtual __Usual PageHeader(params __Usual[] args)
    {
        __Usual cParTxt = Arg(args, 0);
        if (!RT.IsString(cParTxt))
        {
            cParTxt = cTitle;
        }
        if (nPageNo > 0)
        {
            PageFooter("Continued");
        }
        NewPage();
        nPageNo++;
        nPageCnt = 0;
        FcSay(2, nBegCol, cParTxt, __Usual._NIL, 1, true, false, 3);
        FcSay(2, nEndCol, Core.RTrim(ZipCodes.Functions.XBranchName()), __Usual._NIL, 2, false, false, 2);
        DrawLine(3, nBegCol, 3, nEndCol, 1);
        nLineNo = 4;
        fLineNo = 4;
        return __Usual._NIL;
    }

    /// <summary>
    /// The standard page foot on the last line: a rule above it, the print date and time at the
    /// left, cText (e.g. "Continued", "End of Report") in the middle and the page number at the right.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cText" })]
    public virtual __Usual PageFooter(params __Usual[] args)
    {
        __Usual cText = Arg(args, 0);
        if (nPageNo == 0)
        {
            nPageNo = 1;
        }
        DrawLine(nMaxLin - 1, nBegCol, nMaxLin - 1, nEndCol, 1);
        FcSay(nMaxLin, nBegCol, "Printed " + ZipCodes.Functions.XDateSpell(ZipCodes.Functions.XDateToday(), false, false) + "  at " + cStartTime, __Usual._NIL, 1, false, false, 1);
        if (RT.IsString(cText) && !RT.Empty(cText))
        {
            FcSay(nMaxLin, (nBegCol + nEndCol) / 2, cText, __Usual._NIL, 3, false, false, 1);
        }
        FcSay(nMaxLin, nEndCol, "Page " + Core.LTrim(RT.Str(nPageNo, 4)), __Usual._NIL, 2, false, false, 1);
        return __Usual._NIL;
    }

    /// <summary>Moves down nLines lines (1 by default); past the last line a new page with its head starts.</summary>
    [ClipperCallingConvention(new string[] { "nLines" })]
    public virtual __Usual AddLine(params __Usual[] args)
    {
        __Usual nLines = Arg(args, 0);
        nLineNo += RT.IsNumeric(nLines) ? (int)nLines : 1;
        if (nLineNo > nMaxLin && lDocOpen)
        {
            PageHeader();
        }
        return __Usual._NIL;
    }

    /// <summary>Moves the fractional line position fLineNo down by nLines (may be a fraction).</summary>
    [ClipperCallingConvention(new string[] { "nLines" })]
    public virtual __Usual FLineAdd(params __Usual[] args)
    {
        __Usual nLines = Arg(args, 0);
        fLineNo = (double)fLineNo + (RT.IsNumeric(nLines) ? (double)nLines : 1.0);
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the page width to nUnits columns: nMaxUnt, the text columns nBegCol 1 to nEndCol
    /// nUnits - 1, and the lines of the page again (nMaxLin, nLastLine).
    /// </summary>
    [ClipperCallingConvention(new string[] { "nUnits" })]
    public virtual __Usual ReCalc(params __Usual[] args)
    {
        __Usual nUnits = Arg(args, 0);
        nMaxUnt = RT.IsNumeric(nUnits) && (int)nUnits > 1 ? (int)nUnits : 80;
        nColPix = CellPixels;
        nBegCol = 1;
        nEndCol = nMaxUnt - 1;
        SetLinesPerInch(LinesPerInch);
        return __Usual._NIL;
    }

    /// <summary>Width in pixels of nCols columns.</summary>
    [ClipperCallingConvention(new string[] { "nCols" })]
    public virtual __Usual ColToPix(params __Usual[] args)
    {
        __Usual nCols = Arg(args, 0);
        return (int)Math.Round((RT.IsNumeric(nCols) ? (double)nCols : 0.0) * CellPixels);
    }

    /// <summary>Columns covered by nPix pixels.</summary>
    [ClipperCallingConvention(new string[] { "nPix" })]
    public virtual __Usual PixToCol(params __Usual[] args)
    {
        __Usual nPix = Arg(args, 0);
        return (int)Math.Ceiling((RT.IsNumeric(nPix) ? (double)nPix : 0.0) / CellPixels);
    }

    /// <summary>Size (Width, Height in pixels) of cText on the page: a cell for each character, a line high.</summary>
    [ClipperCallingConvention(new string[] { "cText" })]
    public virtual __Usual SizeText(params __Usual[] args)
    {
        string cText = TextOf(Arg(args, 0), __Usual._NIL);
        return new __Usual((object)new Dimension(cText.Length * CellPixels, nLinPix));
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BoldOn(params __Usual[] args)
    {
        lBoldFont = true;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BoldOff(params __Usual[] args)
    {
        lBoldFont = false;
        return __Usual._NIL;
    }

    #endregion

    #region Text

    /// <summary>
    /// Prints uText on line nLine at column nCol: nJust 1 starts it there, 2 ends it there, 3
    /// centres it there. cPicture formats the value (Transform; a picture without template
    /// characters, like "C", leaves the text as it is); a number there cuts the text to that many
    /// columns. lBold, lItalic and nFont choose the font.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "uText", "cPicture", "nJust", "lBold", "lItalic", "nFont" })]
    public virtual __Usual FcSay(params __Usual[] args)
    {
        PlaceText(Arg(args, 0), Arg(args, 1), TextOf(Arg(args, 2), Arg(args, 3)), Arg(args, 4));
        return __Usual._NIL;
    }

    /// <summary>Prints the number nValue formatted with cPicture (Str without one), placed as FcSay.</summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "nValue", "cPicture", "nJust", "lBold", "lItalic", "nFont" })]
    public virtual __Usual FnSay(params __Usual[] args)
    {
        __Usual nValue = Arg(args, 2);
        __Usual cPicture = Arg(args, 3);
        string cText;
        if (RT.IsString(cPicture) && !RT.Empty(cPicture))
        {
            cText = RT.Transform(nValue, (string)cPicture);
        }
        else
        {
            cText = RT.IsNumeric(nValue) ? RT.Str(nValue) : TextOf(nValue, __Usual._NIL);
        }
        PlaceText(Arg(args, 0), Arg(args, 1), cText, Arg(args, 4));
        return __Usual._NIL;
    }

    /// <summary>FcSay at a fractional line and column (fLineNo positions).</summary>
    [ClipperCallingConvention(new string[] { "fLine", "fCol", "uText", "cPicture", "nJust", "lBold", "lItalic", "nFont" })]
    public virtual __Usual FcSayPix(params __Usual[] args)
    {
        return FcSay(args);
    }

    /// <summary>Text in the chosen font; placed as FcSay.</summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "uText", "cPicture", "nJust", "lBold", "lItalic", "nFont" })]
    public virtual __Usual SayWithFont(params __Usual[] args)
    {
        return FcSay(args);
    }

    /// <summary>SayWithFont at a fractional column.</summary>
    [ClipperCallingConvention(new string[] { "nLine", "fCol", "uText", "cPicture", "nJust", "lBold", "lItalic", "nFont" })]
    public virtual __Usual SayWithFontPix(params __Usual[] args)
    {
        return FcSay(args);
    }

    /// <summary>Text in the base font (BoldOn/BoldOff), left at nCol unless nJust says otherwise.</summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "uText", "cPicture", "nJust" })]
    public virtual __Usual BaseCSay(params __Usual[] args)
    {
        return FcSay(Arg(args, 0), Arg(args, 1), Arg(args, 2), Arg(args, 3), Arg(args, 4), lBoldFont, false, nFontNum);
    }

    /// <summary>
    /// Prints cText word-wrapped to nWidth columns (to nEndCol without one) from line nLine down;
    /// returns the line after the last one printed. nLineNo is left as it was.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "cText", "nWidth", "nJust", "lBold", "lItalic", "nFont" })]
    public virtual __Usual FMleSay(params __Usual[] args)
    {
        __Usual nLine = Arg(args, 0);
        __Usual nCol = Arg(args, 1);
        __Usual nWidth = Arg(args, 3);
        string cText = Core.RTrim(TextOf(Arg(args, 2), __Usual._NIL));
        int nLeft = Cell(nCol);
        int nRow = Cell(nLine);
        int nChars = RT.IsNumeric(nWidth) && (int)nWidth > 0 ? (int)nWidth : nEndCol - nLeft + 1;
        uint nCount;
        nChars = Math.Max(1, Math.Min(nChars, nMaxUnt - nLeft + 1));
        if (cText.Length == 0)
        {
            return nRow;
        }
        nCount = RT.MLCount(cText, nChars);
        for (uint i = 1; i <= nCount; i++)
        {
            PlaceText(nRow, nLeft, Core.RTrim(RT.MemoLine(cText, nChars, i, 4, true)), Arg(args, 4));
            nRow++;
        }
        return nRow;
    }

    /// <summary>A memo field printed as FMleSay.</summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "cText", "nWidth", "nJust", "lBold", "lItalic", "nFont" })]
    public virtual __Usual FMemoLine(params __Usual[] args)
    {
        return FMleSay(args);
    }

    /// <summary>A check box at nLine, nCol: "[X]" when lChecked, else "[ ]".</summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "nPoint", "lChecked" })]
    public virtual __Usual DrawCheckBox(params __Usual[] args)
    {
        __Usual lChecked = Arg(args, 3);
        CurrentPage().PutText(Cell(Arg(args, 0)), Cell(Arg(args, 1)), 0, RT.IsLogic(lChecked) && (bool)lChecked ? "[X]" : "[ ]", true);
        lSomethingPrinted = true;
        return __Usual._NIL;
    }

    private void PlaceText(__Usual nLine, __Usual nCol, string cText, __Usual nJust)
    {
        int nJ = RT.IsNumeric(nJust) ? (int)nJust : 1;
        int nRow = Cell(nLine);
        int nBack = 0;
        if (nJ == 2)
        {
            cText = Core.RTrim(cText);
            nBack = cText.Length - 1;
        }
        else if (nJ == 3)
        {
            cText = Core.AllTrim(cText);
            nBack = cText.Length / 2;
        }
        CurrentPage().PutText(nRow, Cell(nCol), nBack, cText, false);
        lSomethingPrinted = true;
    }

    // A picture formats the value only when it holds a template or function character.
    private static readonly char[] PictureChars = "@9#X!ANLY".ToCharArray();

    private static string TextOf(__Usual uText, __Usual cPicture)
    {
        string cText;
        if (RT.IsString(cPicture) && ((string)cPicture).IndexOfAny(PictureChars) >= 0)
        {
            cText = RT.Transform(uText, (string)cPicture);
        }
        else if (uText.IsNil)
        {
            cText = "";
        }
        else if (RT.IsString(uText))
        {
            cText = (string)uText;
        }
        else if (RT.IsDate(uText))
        {
            cText = RT.DToC((__Date)uText);
        }
        else if (RT.IsNumeric(uText))
        {
            cText = Core.LTrim(RT.Str(uText));
        }
        else
        {
            cText = RT.AsString(uText);
        }
        if (RT.IsNumeric(cPicture) && (int)cPicture >= 0 && cText.Length > (int)cPicture)
        {
            cText = cText.Substring(0, (int)cPicture);
        }
        return cText ?? "";
    }

    #endregion

    #region Lines and boxes

    /// <summary>A rule across the current line from nBegCol to nEndCol; printing goes on at the next line.</summary>
    [ClipperCallingConvention(new string[] { "nPoint" })]
    public virtual __Usual Midline(params __Usual[] args)
    {
        CurrentPage().PutRule(nLineNo, nBegCol, nEndCol);
        lSomethingPrinted = true;
        AddLine(1);
        return __Usual._NIL;
    }

    /// <summary>A rule inside a box along the top of the current line; the line stays.</summary>
    [ClipperCallingConvention(new string[] { "nPoint" })]
    public virtual __Usual BoxMidline(params __Usual[] args)
    {
        CurrentPage().PutRuleBetween(nLineNo - 1, nBegCol, nEndCol);
        lSomethingPrinted = true;
        return __Usual._NIL;
    }

    /// <summary>A line from (nLine1, nCol1) to (nLine2, nCol2): across a line or down a column.</summary>
    [ClipperCallingConvention(new string[] { "nLine1", "nCol1", "nLine2", "nCol2", "nPoint" })]
    public virtual __Usual DrawLine(params __Usual[] args)
    {
        int nTop = Cell(Arg(args, 0)), nLeft = Cell(Arg(args, 1)), nBottom = Cell(Arg(args, 2)), nRight = Cell(Arg(args, 3));
        if (nTop == nBottom)
        {
            CurrentPage().PutRule(nTop, nLeft, nRight);
        }
        else if (nLeft == nRight)
        {
            CurrentPage().PutBar(nLeft, nTop, nBottom);
        }
        lSomethingPrinted = true;
        return __Usual._NIL;
    }

    /// <summary>A line along the bottom of line nLine1 (under its text).</summary>
    [ClipperCallingConvention(new string[] { "nLine1", "nCol1", "nLine2", "nCol2", "nPoint" })]
    public virtual __Usual DrawLineUnder(params __Usual[] args)
    {
        CurrentPage().PutRuleBetween(Cell(Arg(args, 0)), Cell(Arg(args, 1)), Cell(Arg(args, 3)));
        lSomethingPrinted = true;
        return __Usual._NIL;
    }

    /// <summary>A box with its corners at (nTop, nLeft) and (nBottom, nRight).</summary>
    [ClipperCallingConvention(new string[] { "nTop", "nLeft", "nBottom", "nRight", "nPoint" })]
    public virtual __Usual DrawBox(params __Usual[] args)
    {
        int nTop = Cell(Arg(args, 0)), nLeft = Cell(Arg(args, 1)), nBottom = Cell(Arg(args, 2)), nRight = Cell(Arg(args, 3));
        XPrintPage o = CurrentPage();
        if (nBottom < nTop)
        {
            int n = nTop; nTop = nBottom; nBottom = n;
        }
        o.PutRule(nTop, nLeft, nRight);
        o.PutRule(nBottom, nLeft, nRight);
        o.PutBar(nLeft, nTop, nBottom);
        o.PutBar(nRight, nTop, nBottom);
        lSomethingPrinted = true;
        return __Usual._NIL;
    }

    #endregion

    /// <summary>
    /// The cell of a line or column position, taken to a tenth (the code's thirds, as 0.33 + 0.66,
    /// make a whole line); fractions fall in the cell they start in.
    /// </summary>
    private static int Cell(__Usual nPos)
    {
        return RT.IsNumeric(nPos) ? (int)Math.Floor(Math.Round((double)nPos, 1)) : 1;
    }

    private XPrintPage CurrentPage()
    {
        // Output outside StartPrinting goes to a page that is not kept.
        return oPage ?? (oPage = new XPrintPage());
    }

    /// <summary>
    /// One page of the text device: a text layer and a layer of rules and bars, in rows (lines)
    /// and cells counted from 1. Text goes over rules; blanks of a text leave what is under them.
    /// The code's columns are a pitch of cells apart: one, or more where the page's texts (in
    /// fonts narrower than a column, as the code sets them) would else run into each other.
    /// </summary>
    private sealed class XPrintPage
    {
        private readonly List<StringBuilder> aText = new List<StringBuilder>();
        private readonly List<StringBuilder> aGraph = new List<StringBuilder>();
        private readonly List<Tuple<int, int, int>> aBetween = new List<Tuple<int, int, int>>();
        private readonly List<Action> aDrawing = new List<Action>();
        private double nPitch = 1;
        private int nClashes;

        public bool Used { get; private set; }

        /// <summary>The first cell of column nCol.</summary>
        private int At(int nCol)
        {
            return (int)Math.Floor((nCol - 1) * nPitch) + 1;
        }

        private static bool Inked(StringBuilder sb, int nCell)
        {
            return nCell >= 1 && nCell <= sb.Length && sb[nCell - 1] != '\0' && sb[nCell - 1] != ' ';
        }

        private static bool Joins(StringBuilder sb, int nCell, char c)
        {
            return char.IsLetterOrDigit(c) && nCell >= 1 && nCell <= sb.Length && char.IsLetterOrDigit(sb[nCell - 1]);
        }

        private static StringBuilder Row(List<StringBuilder> aRows, int nRow)
        {
            while (aRows.Count < nRow)
            {
                aRows.Add(new StringBuilder());
            }
            return aRows[nRow - 1];
        }

        private static void Put(StringBuilder sb, int nCell, char c, bool lOver)
        {
            int i = nCell - 1;
            if (i < 0)
            {
                return;
            }
            while (sb.Length <= i)
            {
                sb.Append('\0');
            }
            if (lOver || sb[i] == '\0' || sb[i] == ' ')
            {
                sb[i] = c;
            }
        }

        /// <summary>cText on row nRow from the first cell of column nCol, nBack cells back (right or centred text).</summary>
        public void PutText(int nRow, int nCol, int nBack, string cText, bool lSpaces)
        {
            aDrawing.Add(() => DrawText(nRow, nCol, nBack, cText, lSpaces));
            Used = true;
        }

        private void DrawText(int nRow, int nCol, int nBack, string cText, bool lSpaces)
        {
            StringBuilder sb = Row(aText, Math.Max(1, nRow));
            // Column 0 (a left offset of 0) is the page's left edge, the first cell, as row 0 is the first row.
            int nCell = Math.Max(1, At(nCol) - nBack);
            string cInk = lSpaces ? cText : cText.Trim(' ');
            int nInk = nCell + (lSpaces ? 0 : cText.Length - cText.TrimStart(' ').Length);
            // A text clashes with another one under it, or right beside it where a word or figure would run into another.
            if (cInk.Length > 0 && (Joins(sb, nInk - 1, cInk[0]) || Joins(sb, nInk + cInk.Length, cInk[cInk.Length - 1])))
            {
                nClashes++;
            }
            for (int i = 0; i < cText.Length; i++)
            {
                if (cText[i] != ' ' || lSpaces)
                {
                    nClashes += Inked(sb, nCell + i) && sb[nCell + i - 1] != cText[i] ? 1 : 0;
                    Put(sb, nCell + i, cText[i] < ' ' ? ' ' : cText[i], true);
                }
            }
        }

        public void PutRule(int nRow, int nFrom, int nTo)
        {
            aDrawing.Add(() => DrawRule(nRow, nFrom, nTo));
            Used = true;
        }

        private void DrawRule(int nRow, int nFrom, int nTo)
        {
            StringBuilder sb = Row(aGraph, Math.Max(1, nRow));
            for (int i = At(Math.Min(nFrom, nTo)); i <= At(Math.Max(nFrom, nTo)); i++)
            {
                Put(sb, i, '-', false);
            }
        }

        public void PutBar(int nCell, int nFrom, int nTo)
        {
            aDrawing.Add(() =>
            {
                for (int nRow = Math.Max(1, Math.Min(nFrom, nTo)); nRow <= Math.Max(nFrom, nTo); nRow++)
                {
                    StringBuilder sb = Row(aGraph, nRow);
                    bool lEnd = nRow == nFrom || nRow == nTo;
                    Put(sb, At(nCell), lEnd ? '+' : '|', lEnd);
                }
            });
            Used = true;
        }

        /// <summary>A rule between row nRow and the next: drawn on whichever of the two holds no text.</summary>
        public void PutRuleBetween(int nRow, int nFrom, int nTo)
        {
            aBetween.Add(Tuple.Create(nRow, nFrom, nTo));
            Used = true;
        }

        private void Draw()
        {
            aText.Clear();
            aGraph.Clear();
            nClashes = 0;
            foreach (Action a in aDrawing)
            {
                a();
            }
        }

        private bool HasText(int nRow)
        {
            return nRow >= 1 && nRow <= aText.Count && aText[nRow - 1].ToString().Replace('\0', ' ').Trim().Length > 0;
        }

        /// <summary>The page as text: at least nLines lines, each ending in CR LF.</summary>
        public string Render(int nLines)
        {
            var sbOut = new StringBuilder();
            int nRows;
            double nBest = 1;
            int nFewest = int.MaxValue;
            // The least pitch, in eighths of a cell up to two cells a column, with the fewest clashes.
            for (nPitch = 1; nPitch <= 2 && nFewest > 0; nPitch += 0.125)
            {
                Draw();
                if (nClashes < nFewest)
                {
                    nFewest = nClashes;
                    nBest = nPitch;
                }
            }
            nPitch = nBest;
            Draw();
            foreach (Tuple<int, int, int> t in aBetween)
            {
                if (!HasText(t.Item1) && t.Item1 >= 1)
                {
                    DrawRule(t.Item1, t.Item2, t.Item3);
                }
                else if (!HasText(t.Item1 + 1))
                {
                    DrawRule(t.Item1 + 1, t.Item2, t.Item3);
                }
            }
            nRows = Math.Max(nLines, Math.Max(aText.Count, aGraph.Count));
            for (int nRow = 1; nRow <= nRows; nRow++)
            {
                StringBuilder sbText = nRow <= aText.Count ? aText[nRow - 1] : null;
                StringBuilder sbGraph = nRow <= aGraph.Count ? aGraph[nRow - 1] : null;
                int nLen = Math.Max(sbText?.Length ?? 0, sbGraph?.Length ?? 0);
                var sbLine = new StringBuilder(nLen);
                for (int i = 0; i < nLen; i++)
                {
                    char c = sbText != null && i < sbText.Length ? sbText[i] : '\0';
                    if (c == '\0' || c == ' ')
                    {
                        char g = sbGraph != null && i < sbGraph.Length ? sbGraph[i] : '\0';
                        c = g == '\0' ? ' ' : g;
                    }
                    sbLine.Append(c);
                }
                sbOut.Append(sbLine.ToString().TrimEnd()).Append("\r\n");
            }
            return sbOut.ToString();
        }
    }
}
