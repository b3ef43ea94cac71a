/*
 * Prints code lists from an indexed code table, with the layout, column headings and row content
 * chosen by the symbol held in sCaseLine. InitValues has to run first: it stores the tables and
 * options, passes a width value to ReCalc, sets the printable columns and last line, and sets the
 * progress bar range to the key count of cCdxOrder. PrinterExpose then loads group descriptions
 * and opens a per-type open-item file when groups or items are involved. It either hands several
 * list types to Print2Col, which buffers codes into one or two columns per page, or walks the
 * table itself, printing one row per record with counts, totals, goal amounts or group codes.
 * PostPageHeader follows each PageHeader call, PrintGroups prints the groups a code belongs to,
 * and location lists can also be written row by row to a comma-separated file.
 */
using System;

using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

/// <summary>
/// State is shared through fields: InitValues fills them, PrinterExpose and Print2Col read them
/// while moving the table and progress bar, and PageInit and PostPageHeader derive the per-page
/// layout from them.
/// </summary>
public class SimpleCodePrintBase : XPrintBase
{
    /// <summary>
    /// Passed as the last argument of FcSay and FnSay; PrintGroups and descriptions longer than 40
    /// characters in two-column lists use RIGHT, all other text uses LEFT.
    /// </summary>
    private const int LEFT = 32;
    private const int RIGHT = 42;

    /// <summary>
    /// Code table being listed; PrinterExpose reads it first in "GroupCode" order to collect group
    /// descriptions, then in cCdxOrder order for the report itself.
    /// </summary>
    protected XUseFile oServer;
    /// <summary>
    /// Group membership table searched by cCodesTip plus a code, with the group in FGROUP; for
    /// locations it is searched by location code and read through OCODE, OUDEF and OAMT.
    /// PrinterExpose has a local of the same name that refers to a different file.
    /// </summary>
    protected XUseFile oGroupFopn;
    protected string cCdxOrder;
    protected string cCodeType;
    protected string cCodesTip;
    /// <summary>
    /// Report kind; compared against SymbolTable symbols in InitValues, PostPageHeader,
    /// PrinterExpose and PrintGroups to choose widths, headings, row layout and group formatting.
    /// </summary>
    protected __Symbol sCaseLine;
    protected object oFxInfo;
    protected object oPrintBar;
    /// <summary>
    /// Page buffers for Print2Col, rebuilt by PostPageHeader: one element per printed row, holding
    /// a string when nColPage is 1 or a two-element array (left and right column) when it is 2.
    /// </summary>
    protected __Array aCodeArr;
    protected __Array aDescArr;
    protected __Array aGrpArr;
    /// <summary>
    /// Five year labels, newest first, built by InitValues for landscape location lists; slot i
    /// matches slot i of the goal amounts and the heading at column 128 + i*8.
    /// </summary>
    protected __Array aGoalArr;
    /// <summary>
    /// Count of records not yet placed in a buffer: set to the key count in PrinterExpose and
    /// reduced by one per record in Print2Col, so each new page sizes its buffers to what is left.
    /// </summary>
    protected __Float nRemaining;
    /// <summary>
    /// 1 or 2: how many code columns each buffered page uses, fixed at the first page by PageInit.
    /// </summary>
    protected __Float nColPage;
    /// <summary>
    /// Rows available for one column below the heading, computed by PageInit.
    /// </summary>
    protected __Float nLinPCol;
    /// <summary>
    /// Column positions for the two code columns, set in PageInit as offsets from nBegCol.
    /// </summary>
    protected Int32 nCodCol1;
    protected Int32 nDesCol1;
    protected Int32 nGrpCol1;
    protected Int32 nCodCol2;
    protected Int32 nDesCol2;
    protected Int32 nGrpCol2;
    /// <summary>
    /// True when cCodesTip is found within "CEWVG"; turns on group lookups and the opening of the
    /// local open-item file in PrinterExpose.
    /// </summary>
    protected Boolean lGroups;
    /// <summary>
    /// Pairs of group code and description, filled by PrinterExpose and searched by PrintGroups to
    /// label a lone group.
    /// </summary>
    protected __Array aGroups;
    protected Boolean lCountySummary;

    /// <summary>
    /// Passes all arguments on to XPrintBase, then replaces a null in the three string fields with
    /// an empty string so comparisons and concatenations made before InitValues have a value.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public SimpleCodePrintBase([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x) : base(x)
    {
        cCdxOrder = cCdxOrder ?? "";
        cCodeType = cCodeType ?? "";
        cCodesTip = cCodesTip ?? "";
    }

    /// <summary>
    /// Takes up to eight positional arguments; any not passed become NIL. Must run before
    /// PrinterExpose, which relies on the tables, sCaseLine, the page bounds and the progress bar
    /// set here.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oServer", "oGroupFopn", "cCdxOrder", "cCodeType", "cCodesTip", "sCaseLine", "oFxInfo", "oPrintBar" })]
    public virtual __Usual InitValues([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        var oServer        = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        var oGroupFopn     = x == null || x.Length < 2 ? __Usual._NIL : x[1];
        var cCdxOrder      = x == null || x.Length < 3 ? __Usual._NIL : x[2];
        var cCodeType      = x == null || x.Length < 4 ? __Usual._NIL : x[3];
        var cCodesTip      = x == null || x.Length < 5 ? __Usual._NIL : x[4];
        var sCaseLine      = x == null || x.Length < 6 ? __Usual._NIL : x[5];
        var oFxInfo        = x == null || x.Length < 7 ? __Usual._NIL : x[6];
        var oPrintBar      = x == null || x.Length < 8 ? __Usual._NIL : x[7];

        this.oServer      = (XUseFile)__Usual.ToObject(oServer);
        this.oGroupFopn   = (XUseFile)__Usual.ToObject(oGroupFopn);
        this.cCodeType    = (string)cCodeType;
        this.cCdxOrder    = (string)cCdxOrder;
        this.cCodesTip    = (string)cCodesTip;
        this.sCaseLine    = (__Symbol)sCaseLine;
        this.oFxInfo      = __Usual.ToObject(oFxInfo);
        this.oPrintBar    = __Usual.ToObject(oPrintBar);

        // Value handed to ReCalc: 80 for category and election period, 126 for contributions, 128
        // for expenditures, 128 or 168 for locations, and 96 for every other kind.
        byte nByte = 80;

        if (this.sCaseLine == SymbolTable._category || this.sCaseLine == SymbolTable._electperiod)
        {
            nByte = 80;
        }
        else if (this.sCaseLine == SymbolTable._contribution)
        {
            nByte = 126;
        }
        else if (this.sCaseLine == SymbolTable._expenditure)
        {
            nByte = 128;
        }
        else if (this.sCaseLine == SymbolTable._location)
        {
            // Locations use 168 only when the inherited nOrientation is 2; that is also the only
            // case in which the year labels are built.
            if (nOrientation != 2)
            {
                nByte = 128;
            }
            else
            {
                nByte = 168;
            }
            if (nOrientation == 2) /* REPLACE THE HEADERS 1-4 */
            {
                // If the current year is Y, the search first looks for records whose OUDEF equals
                // Y+1; when none exist the labels start at Y. The array then holds the start year
                // and the four before it, for example Y, Y-1, Y-2, Y-3, Y-4.
                uint nYear = Year(Today()) + 1;
                string cNextYear = Str2((__Float)nYear, 4);
                // Locate runs on oGroupFopn, so for landscape location lists that argument has to
                // be an open table.
                if (!(bool)this.oGroupFopn.Locate("OUDEF=" + "\"" + cNextYear + "\""))
                {
                    nYear--;
                    cNextYear = Str2((__Float)nYear, 4);
                }
                this.aGoalArr = new __Array(new __Usual[] { cNextYear });
                for (int i = 1; i <= 4; i++)
                {
                    nYear--;
                    cNextYear = Str2((__Float)nYear, 4);
                    AAdd(this.aGoalArr, cNextYear);
                }
            }
        }
        else
        {
            nByte = 96;
        }

        // ReCalc is called before nMaxUnt and nMaxLin are read below to set the right margin and
        // the last printable line.
        ReCalc(nByte);

        this.nBegCol    = 5;
        this.nEndCol    = this.nMaxUnt;
        // Row loops start a new page once nLineNo reaches nLastLine, two lines short of nMaxLin.
        this.nLastLine  = this.nMaxLin - 2;

        // Instr tests whether cCodesTip occurs in "CEWVG", so a single letter C, E, W, V or G
        // turns group printing on.
        this.lGroups    = Instr(this.cCodesTip, "CEWVG");
        // Emptied here; PrinterExpose fills it from oServer before any row is printed.
        this.aGroups    = new __Array(new __Usual[0]);

        // The bar runs from 1 to the number of keys in cCdxOrder and is advanced by one for each
        // record read, including batch and category records passed over for another branch.
        IVarPut(this.oPrintBar, "UnitSize", 1);
        IVarPut(this.oPrintBar, "Range32", new Range(1, this.oServer.OrderKeyCount(this.cCdxOrder)));
        IVarPut(this.oPrintBar, "Position", 1);
        Send(this.oPrintBar, "Show");
        return __Usual._NIL;
    }

    /// <summary>
    /// Computes how many codes fit per column and whether one or two columns are needed;
    /// PostPageHeader calls it on the first page only, so later pages reuse these values.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PageInit([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        // Rows left below the heading: with nLastLine 60 and nLineNo 8, 60 + 1 - 10 gives 51.
        this.nLinPCol = (__Float)(this.nLastLine + 1 - (this.nLineNo + 2));
        // One column while the remaining codes number fewer than nLinPCol, otherwise two, never
        // more: 30 codes over 51 rows give 0 + 1 = 1, 80 codes give 1 + 1 = 2, and exactly 51
        // codes already give 2.
        this.nColPage = (__Float)Min(2, (int)(double)(nRemaining / nLinPCol) + 1);

        // The right column repeats the left layout 47 positions further on: code, description 12
        // after it, group 37 after it.
        this.nCodCol1 = this.nBegCol;
        this.nDesCol1 = this.nBegCol + 12;
        this.nGrpCol1 = this.nBegCol + 37;

        this.nCodCol2 = this.nBegCol + 47;
        this.nDesCol2 = this.nBegCol + 59;
        this.nGrpCol2 = this.nBegCol + 84;
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes the heading for the current sCaseLine at nLineNo right after PageHeader, then moves
    /// down one line so rows begin below it. For lists handled by Print2Col it also rebuilds the
    /// page buffers.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PostPageHeader([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        // Contribution headings take two lines: the first holds the upper words of the stacked
        // titles at offsets 78, 94, 104 and 108, then AddLine moves down for the second.
        if (this.sCaseLine == SymbolTable._contribution)
        {
            this.FcSay(this.nLineNo, this.nBegCol + 78, "Event", __Usual._NIL, 3, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 94, "Actv.", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 104, "Fed.", __Usual._NIL, 2, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 108, "Ratio", __Usual._NIL, 1, true, false, LEFT);
            this.AddLine(1);
            this.FcSay(this.nLineNo, this.nBegCol, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 12, "Description", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 50, "Items", __Usual._NIL, 2, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 62, "Total", __Usual._NIL, 2, true, false, LEFT);
            // The heading is "Line #" when GLOcSCHFORM is "Line", otherwise the setting's own
            // text.
            this.FcSay(this.nLineNo, this.nBegCol + 66, ZipCodes.Functions.GLOcSCHFORM == "Line" ? "Line #" : ZipCodes.Functions.GLOcSCHFORM, __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 78, "Date", __Usual._NIL, 3, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 84, "Account", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 94, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 104, "Share", __Usual._NIL, 2, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 108, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nEndCol, "Groups", __Usual._NIL, 2, true, false, LEFT);
        }
        else if (this.sCaseLine == SymbolTable._expenditure)
        {
            this.FcSay(this.nLineNo, this.nBegCol, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 12, "Description", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 54, "Items", __Usual._NIL, 2, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 66, "Total", __Usual._NIL, 2, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 70, ZipCodes.Functions.GLOcSCHFORM == "Line" ? "Line #" : ZipCodes.Functions.GLOcSCHFORM, __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 78, "Account", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 88, "Disb. Cat", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nEndCol, "Groups", __Usual._NIL, 2, true, false, LEFT);
        }
        else if (this.sCaseLine == SymbolTable._electperiod)
        {
            this.FcSay(this.nLineNo, this.nBegCol, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 10, "Description", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 52, "Event Date", __Usual._NIL, 3, true, false, LEFT);
        }
        else if (this.sCaseLine == SymbolTable._category)
        {
            this.FcSay(this.nLineNo, this.nBegCol, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 10, "Description", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 52, "Account", __Usual._NIL, 1, true, false, LEFT);
        }
        else if (this.sCaseLine == SymbolTable._batch)
        {
            this.FcSay(this.nLineNo, this.nBegCol, "Number", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 10, "Description", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 52, "Deposited", __Usual._NIL, 1, true, false, LEFT);
        }
        else if (this.sCaseLine == SymbolTable._location)
        {
            this.FcSay(this.nLineNo, this.nBegCol, "Code", __Usual._NIL, 1, true, false, LEFT);
            // Location columns are absolute positions, not offsets from nBegCol, and match those
            // used for location rows in PrinterExpose.
            this.FcSay(this.nLineNo, 15, "Organization", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, 53, "Work Address", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, 98, "City", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, 118, "State, Zip", __Usual._NIL, 1, true, false, LEFT);
            // Year headings appear only in landscape, the only orientation in which InitValues
            // filled aGoalArr.
            if (nOrientation == 2)
            {
                for (int x2 = 1; x2 <= 5; x2++)
                {
                    // Goal headers sit at 136, 144, ... 168. They line up with the amounts printed
                    // at 128 + i*8 when the location rows are written.
                    this.FcSay(this.nLineNo, 128 + (x2 * 8), this.aGoalArr[x2 - 1], __Usual._NIL, 2, true, false, LEFT);
                }
            }
        }
        else if (sCaseLine == SymbolTable._item || sCaseLine == SymbolTable._list || sCaseLine == SymbolTable._contact || sCaseLine == SymbolTable._worker)
        {
            // Count and Groups headings sit at offsets 54 and 58, where PrinterExpose prints the
            // count and calls PrintGroups for these kinds.
            this.FcSay(this.nLineNo, this.nBegCol, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 12, "Description", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 54, "Count", __Usual._NIL, 2, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nBegCol + 58, "Groups", __Usual._NIL, 1, true, false, LEFT);
        }
        else
        {
            // Every other kind is a buffered list for Print2Col. PageInit runs on page 1 only, so
            // the nColPage and nLinPCol computed there are kept for every later page.
            if (this.nPageNo == 1)
            {
                PageInit();
            }
            // Buffers are rebuilt on each page so cells not reached before the end of the table
            // print as empty strings.
            this.aCodeArr = new __Array(new __Usual[0]);
            this.aDescArr = new __Array(new __Usual[0]);
            this.aGrpArr  = new __Array(new __Usual[0]);

            // Rows per column are the remaining codes split evenly over the columns, capped at
            // nLinPCol: 80 codes in two columns with 51 rows give Ceil(40) = 40 rows, while 150
            // codes give Min(51, 75) = 51 rows.
            int nFill = (int)Ceil(nRemaining / this.nColPage);
            for (int x2 = 1; x2 <= (int)Min(this.nLinPCol, nFill); x2++)
            {
                // Row shape must match nColPage, since Print2Col indexes the buffers with one or
                // two subscripts accordingly.
                if (this.nColPage == 1)
                {
                    AAdd(this.aCodeArr, "");
                    AAdd(this.aDescArr, "");
                    AAdd(this.aGrpArr, "");
                }
                else if (this.nColPage == 2)
                {
                    AAdd(this.aCodeArr, new __Array(new __Usual[] { "", "" }));
                    AAdd(this.aDescArr, new __Array(new __Usual[] { "", "" }));
                    AAdd(this.aGrpArr, new __Array(new __Usual[] { "", "" }));
                }
            }

            this.FcSay(this.nLineNo, this.nCodCol1, "Code", __Usual._NIL, 1, true, false, LEFT);
            this.FcSay(this.nLineNo, this.nDesCol1, "Description", __Usual._NIL, 1, true, false, LEFT);
            // Right-hand headings appear only when two columns are in use and more codes remain
            // than one column can hold.
            if (this.nColPage > 1 && nRemaining > this.nLinPCol)
            {
                this.FcSay(this.nLineNo, this.nCodCol2, "Code", __Usual._NIL, 1, true, false, LEFT);
                this.FcSay(this.nLineNo, this.nDesCol2, "Description", __Usual._NIL, 1, true, false, LEFT);
                // Group headings are printed only for type "A" and only together with the second
                // column headings.
                if (cCodesTip == "A")
                {
                    this.FcSay(this.nLineNo, this.nGrpCol1, "Group", __Usual._NIL, 1, true, false, LEFT);
                    this.FcSay(this.nLineNo, this.nGrpCol2, "Group", __Usual._NIL, 1, true, false, LEFT);
                }
            }
        }
        this.AddLine(1);

        return __Usual._NIL;
    }

    /// <summary>
    /// Prints a code list in one or two columns per page. Records are copied into the page buffers
    /// down the first column, then down the second; when the buffers are full or the table ends,
    /// the page is printed row by row, and a new page with fresh buffers follows if records remain.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Print2Col([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        this.PageHeader(cCodeType + " Code List");
        this.PostPageHeader();

        // nLine and nCol are 1-based cursors into the buffers; nArrLen is their row count, reread
        // after each new page.
        uint nLine   = 1;
        uint nCol    = 1;
        uint nArrLen = ALen(aCodeArr);
        while (!(bool)this.oServer.EoF)
        {
            // A user abort returns at once, before the footer.
            if (this.PrintAbortCheck() == true)
            {
                return lSomethingPrinted;
            }
            if (this.nColPage == 1)
            {
                this.aCodeArr[(int)nLine - 1] = this.oServer.FIELDGET(SymbolTable._fcode);
                this.aDescArr[(int)nLine - 1] = this.oServer.FIELDGET(SymbolTable._fdesc);
            }
            else
            {
                this.aCodeArr[(int)nLine - 1, (int)nCol - 1] = this.oServer.FIELDGET(SymbolTable._fcode);
                this.aDescArr[(int)nLine - 1, (int)nCol - 1] = this.oServer.FIELDGET(SymbolTable._fdesc);
                // Group codes are stored in the buffer only for type "A" in two-column mode;
                // otherwise groups are looked up when the row is printed.
                if (cCodesTip == "A")
                {
                    this.aGrpArr[(int)nLine - 1, (int)nCol - 1] = this.oServer.FIELDGET(SymbolTable._fgroup);
                }
            }
            Send(this.oPrintBar, "Advance", 1);
            this.oServer.Skip(1);

            // Lowering nRemaining lets the next PostPageHeader size the new buffers to the records
            // left.
            this.nRemaining = this.nRemaining - 1;
            nLine++;
            // Filling goes down a column first: with 40 rows, record 41 lands in row 1 of column
            // 2, and after record 80 nCol becomes 3, which exceeds nColPage and triggers printing.
            if (nLine > nArrLen)
            {
                nLine = 1;
                nCol++;
            }

            // The page is printed when the table runs out or every column is full; in one-column
            // mode nCol reaches 2 as soon as the last row is filled.
            if ((bool)this.oServer.EoF || (__Float)nCol > this.nColPage)
            {
                nLine = 1;
                // All nArrLen rows are printed even if only some were filled, so unfilled cells
                // come out as blank text.
                while (nLine <= nArrLen)
                {
                    int nIdx = (int)nLine - 1;
                    if (this.nColPage == 1)
                    {
                        this.FcSay(this.nLineNo, this.nCodCol1, this.aCodeArr[nIdx], __Usual._NIL, 1, false, false, LEFT);
                        this.FcSay(this.nLineNo, this.nDesCol1, this.aDescArr[nIdx], __Usual._NIL, 1, false, false, LEFT);

                        // The Seek checks that the code has group records before PrintGroups,
                        // which seeks again itself.
                        if (this.lGroups && (bool)this.oGroupFopn.Seek((__Usual)this.cCodesTip + this.aCodeArr[nIdx], false, false))
                        {
                            this.PrintGroups(this.aCodeArr[nIdx], this.nDesCol1, 1);
                        }
                    }
                    else
                    {
                        this.FcSay(this.nLineNo, this.nCodCol1, this.aCodeArr[nIdx, 0], __Usual._NIL, 1, false, false, LEFT);
                        // Descriptions up to 40 characters after trimming use LEFT; longer ones
                        // use RIGHT.
                        this.FcSay(this.nLineNo, this.nDesCol1, this.aDescArr[nIdx, 0], __Usual._NIL, 1, false, false, SLen(RTrim((string)this.aDescArr[nIdx, 0])) <= 40 ? LEFT : RIGHT);
                        this.FcSay(this.nLineNo, this.nCodCol2, this.aCodeArr[nIdx, 1], __Usual._NIL, 1, false, false, LEFT);
                        this.FcSay(this.nLineNo, this.nDesCol2, this.aDescArr[nIdx, 1], __Usual._NIL, 1, false, false, SLen(RTrim((string)this.aDescArr[nIdx, 1])) <= 40 ? LEFT : RIGHT);

                        if (this.cCodesTip == "A")
                        {
                            this.FcSay(this.nLineNo, this.nGrpCol1, this.aGrpArr[nIdx, 0], __Usual._NIL, 1, false, false, LEFT);
                            this.FcSay(this.nLineNo, this.nGrpCol2, this.aGrpArr[nIdx, 1], __Usual._NIL, 1, false, false, LEFT);
                        }

                        // When both codes on a row have groups, the right-hand groups go on the
                        // same printed line: PrintGroups moves the line only for contribution
                        // codes, which are never listed in two columns.
                        if (this.lGroups && (bool)this.oGroupFopn.Seek((__Usual)this.cCodesTip + this.aCodeArr[nIdx, 0], false, false))
                        {
                            this.PrintGroups(this.aCodeArr[nIdx, 0], this.nDesCol1, 1);
                            if (this.lGroups && (bool)this.oGroupFopn.Seek((__Usual)this.cCodesTip + this.aCodeArr[nIdx, 1], false, false))
                            {
                                this.PrintGroups(this.aCodeArr[nIdx, 1], this.nDesCol2, 1);
                            }
                        }
                        else if (this.lGroups && (bool)this.oGroupFopn.Seek((__Usual)this.cCodesTip + this.aCodeArr[nIdx, 1], false, false))
                        {
                            this.PrintGroups(this.aCodeArr[nIdx, 1], this.nDesCol2, 1);
                        }
                    }
                    this.AddLine(1);
                    nLine++;
                }
                // A fresh heading and buffers are needed only when records remain; nArrLen is
                // reread because PostPageHeader has resized the buffers to the remaining count.
                if (!(bool)this.oServer.EoF)
                {
                    this.PageHeader(cCodeType + " Code List");
                    this.PostPageHeader();
                    nArrLen = ALen(aCodeArr);
                }
                // Both cursors restart at the top of the first column of the new page.
                nLine = 1;
                nCol  = 1;
            }
        }

        // The footer is printed even when the table had no records, after the single heading
        // printed above.
        this.PageFooter("End of List");

        return lSomethingPrinted;
    }

    /// <summary>
    /// Entry point for printing. It optionally opens the comma-separated output, opens a local
    /// open-item file, loads group descriptions and positions oServer on the report order. It then
    /// hands off to Print2Col, prints one short line per record for batch, category and election
    /// period lists, or prints a detailed line for the other kinds. On the row-by-row paths it
    /// closes the files it opened and prints the footer once the table is done.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        XUseFile oGroupFopn = null;
        __Array aGrp;
        __Array aGoalAmt = null;
        bool lWrite = false;
        IntPtr fHandle = IntPtr.Zero;

        string cGroup = "";
        string cFileName = "";
        int nCount = 0;
        __Float nAmt = 0.00;
        string cDisbCat = "";
        uint nFill;
        uint nRow;

        // Location lists read two controls of the parent window: the ExcelCBX check box decides
        // whether rows are also written to a file, and FileNameSLE gives that file's name.
        if (sCaseLine == SymbolTable._location)
        {
            lWrite = (bool)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ExcelCBX")), "Checked");
            // Five goal amounts, one per year label in aGoalArr, reset and refilled for every
            // location row.
            aGoalAmt = ArrayNew(5);
            AFill(aGoalAmt, 0, __Usual._NIL, __Usual._NIL);
            if (lWrite)
            {
                cFileName = (string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FileNameSLE")), "Buffer");
                fHandle = FCreate(cFileName, 0);
                // The header row names each column; the five year columns are added only when
                // GLOcLOCIDXYN is "Y", matching the five amounts appended to each row under the
                // same setting.
                FWrite(fHandle, "Code," + ZipCodes.Functions.GLOcLOCLABEL + ",Address1,Address2,City,State,Zip,Phone");
                if (ZipCodes.Functions.GLOcLOCIDXYN == "Y")
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        FWrite(fHandle, (string)((__Usual)"," + this.aGoalArr[i - 1]));
                    }
                }
                FWrite(fHandle, Chr(13) + Chr(10));
            }
        }

        // Group printing or the item type ("F") needs the local open-item file opened below.
        if (this.lGroups || cCodesTip == "F")
        {
            nCount = 0;
            nAmt = 0.00;
            // Type "C" maps to the "R" open-item file and the items ("F") to IOPN; every other
            // type uses its own letter plus "OPN". This local file is separate from
            // this.oGroupFopn, which holds the group membership records.
            string cBase = cCodesTip == "C" ? "R" : cCodesTip == "F" ? "I" : cCodesTip;
            cBase += "OPN";
            // Opened with the same name as file and alias, set to its "CODE" order, and closed at
            // the end of the row-by-row paths; it supplies the counts and totals for contribution,
            // expenditure, item, list, worker and contact rows.
            oGroupFopn = new XUseFile(cBase, cBase, true, false, 7);
            oGroupFopn.SetOrder("CODE");
        }

        if (this.oGroupFopn != null)
        {
            /* GET THE GROUP DESCRIPTIONS */
            this.oGroupFopn.SetOrder("CODE");
            // Collects every record of oServer in "GroupCode" order as a code and description
            // pair; order and position are reset below before the report pass.
            this.oServer.SetOrder("GroupCode");
            this.oServer.GoTop();
            while (!(bool)this.oServer.EoF)
            {
                AAdd(this.aGroups, new __Array(new __Usual[] { this.oServer.FIELDGET(SymbolTable._fcode), this.oServer.FIELDGET(SymbolTable._fdesc) }));
                this.oServer.Skip(1);
            }
        }

        this.oServer.SetOrder(cCdxOrder);
        this.oServer.GoTop();
        // nRemaining starts at the number of keys in the report order, the same count used for the
        // progress bar range.
        this.nRemaining = (__Float)this.oServer.OrderKeyCount(this.cCdxOrder);

        // County, letter, occupation, nixie and lists whose symbol name is "USER" are
        // code-and-description lists printed by Print2Col, which prints its own footer.
        if (sCaseLine == SymbolTable._county || sCaseLine == SymbolTable._letter || sCaseLine == SymbolTable._occupation || sCaseLine == SymbolTable._nixie || Symbol2String(sCaseLine) == "USER")
        {
            this.Print2Col();
            return lSomethingPrinted;
        }

        if (sCaseLine == SymbolTable._batch)
        {
            this.oServer.GoTop();
            while (!(bool)this.oServer.EoF)
            {
                if (this.PrintAbortCheck() == true)
                {
                    return lSomethingPrinted;
                }
                // A new page starts before the first record and whenever nLineNo has reached
                // nLastLine.
                if (nPageNo == 0 || nLineNo >= this.nLastLine)
                {
                    this.PageHeader("Batch List");
                    this.PostPageHeader();
                }
                // Only records whose FBRANCH matches GLOnBRANCHNO are printed; the others still
                // advance the progress bar and are skipped.
                if (__Usual.__InexactEquals(this.oServer.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    this.Midline(1);

                    // Batch numbers are formatted with the picture "999999".
                    this.FnSay(this.nLineNo, this.nBegCol, this.oServer.FIELDGET(SymbolTable._fbatch), "999999", 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 10, this.oServer.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 52, ZipCodes.Functions.XDtoC((__Date)this.oServer.FIELDGET(SymbolTable._fbdate)), __Usual._NIL, 1, false, false, LEFT);
                    this.AddLine(1);
                }
                Send(this.oPrintBar, "Advance", 1);
                this.oServer.Skip(1);
            }
        }
        else if (sCaseLine == SymbolTable._category || sCaseLine == SymbolTable._electperiod)
        {
            this.oServer.GoTop();
            while (!(bool)this.oServer.EoF)
            {
                if (this.PrintAbortCheck() == true)
                {
                    return lSomethingPrinted;
                }
                if (nPageNo == 0 || nLineNo >= this.nLastLine)
                {
                    this.PageHeader(cCodeType + " Code List");
                    this.PostPageHeader();
                }
                if (__Usual.__InexactEquals(this.oServer.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    this.Midline(1);

                    this.FcSay(this.nLineNo, this.nBegCol, this.oServer.FIELDGET(SymbolTable._fcode), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 10, this.oServer.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, false, false, LEFT);
                    // The third column is the period's date for election periods and the account
                    // for categories.
                    if (sCaseLine == SymbolTable._electperiod)
                    {
                        this.FcSay(this.nLineNo, this.nBegCol + 52, ZipCodes.Functions.XDtoC((__Date)this.oServer.FIELDGET(SymbolTable._fdate)), __Usual._NIL, 1, false, false, LEFT);
                    }
                    else
                    {
                        this.FcSay(this.nLineNo, this.nBegCol + 52, this.oServer.FIELDGET(SymbolTable._facct), __Usual._NIL, 1, false, false, LEFT);
                    }
                    this.AddLine(1);
                }
                Send(this.oPrintBar, "Advance", 1);
                this.oServer.Skip(1);
            }
        }
        else /* EXPENDITURE OR CONTRIBUTIONS OR LOCATIONS OR ITEMS OR LIST OR WORKER */
        {
            // nFill is the length of the first category code in aGrp; each record's FPROG value is
            // cut to that length before it is looked up.
            aGrp = ZipCodes.Functions.XDisbCatArray(false);
            nFill = SLen((string)aGrp[0, 0]);

            while (!(bool)this.oServer.EoF)
            {
                if (this.PrintAbortCheck() == true)
                {
                    return lSomethingPrinted;
                }

                if (this.nPageNo == 0 || this.nLineNo >= this.nLastLine)
                {
                    this.PageHeader(cCodeType + " Code List");
                    this.PostPageHeader();
                }

                // While nPageCnt is zero the record is introduced with Midline; otherwise
                // DrawLineUnder draws from nBegCol to nEndCol under the current line, left out
                // when nLineNo is within one line of nLastLine, and a new line follows.
                if (this.nPageCnt == 0)
                {
                    this.Midline(1);
                }
                else
                {
                    if (this.nLineNo < (this.nLastLine - 1))
                    {
                        this.DrawLineUnder(this.nLineNo, this.nBegCol, this.nLineNo, this.nEndCol, 0.5);
                    }
                    this.AddLine(1);
                }

                if (sCaseLine == SymbolTable._contribution)
                {
                    // The description is shown in oFxInfo while the record is printed; the buffer
                    // is cleared after the loop.
                    IVarPut(oFxInfo, "Buffer", this.oServer.FIELDGET(SymbolTable._fdesc));
                    cGroup = (string)this.oServer.FIELDGET(SymbolTable._fcode);
                    /* GET THE NBR OF ITEMS CONTRIBUTED TO AND THE AMT*/
                    oGroupFopn.Seek(cGroup, false, false);
                    // The branch number is formatted with Str2 to three places and left-trimmed,
                    // so branch 7 gives the condition FBRANCH=7; the OCODE condition is built from
                    // the same code.
                    nCount = (int)oGroupFopn.Count("FBRANCH=" + LTrim(Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), "OCODE=\"" + cGroup + "\"");
                    // Seek runs again before Sum so the totals start from the first record of this
                    // code, as Count leaves the pointer where its scan ended.
                    oGroupFopn.Seek(cGroup, false, false);
                    // Sum returns an array with one total per field named; element 0 is the OAMT
                    // total.
                    nAmt = (__Float)((__Array)oGroupFopn.Sum(new __Array(new __Usual[] { SymbolTable._oamt }), "FBRANCH=" + LTrim(Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), "OCODE=\"" + cGroup + "\""))[0];

                    this.FcSay(this.nLineNo, this.nBegCol, this.oServer.FIELDGET(SymbolTable._fcode), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 12, this.oServer.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, false, false, LEFT);
                    this.FnSay(this.nLineNo, this.nBegCol + 50, nCount, "999,999", 2, false, false, LEFT);
                    this.FnSay(this.nLineNo, this.nBegCol + 62, nAmt, "99,999,999.99", 2, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 66, this.oServer.FIELDGET(SymbolTable._fcat), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 74, ZipCodes.Functions.XDtoC((__Date)this.oServer.FIELDGET(SymbolTable._fdate)), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 84, this.oServer.FIELDGET(SymbolTable._facct), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 94, this.oServer.FIELDGET(SymbolTable._fstype), __Usual._NIL, 1, false, false, LEFT);
                    this.FnSay(this.nLineNo, this.nBegCol + 104, this.oServer.FIELDGET(SymbolTable._fshare), "999.99", 2, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 108, this.oServer.FIELDGET(SymbolTable._fratiocd), __Usual._NIL, 1, false, false, LEFT);
                    // For contributions PrintGroups prints each group on its own line at nEndCol,
                    // moving nLineNo down one line per extra group.
                    this.PrintGroups(cGroup, this.nEndCol, 2);
                }
                else if (sCaseLine == SymbolTable._expenditure)
                {
                    IVarPut(oFxInfo, "Buffer", this.oServer.FIELDGET(SymbolTable._fdesc));
                    cGroup = (string)this.oServer.FIELDGET(SymbolTable._fcode);
                    /* GET THE NBR OF ITEMS CONTRIBUTED TO AND THE AMT*/
                    oGroupFopn.Seek(cGroup, false, false);
                    nCount = (int)oGroupFopn.Count("FBRANCH=" + LTrim(Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), "OCODE=\"" + cGroup + "\"");
                    oGroupFopn.Seek(cGroup, false, false);
                    nAmt = (__Float)((__Array)oGroupFopn.Sum(new __Array(new __Usual[] { SymbolTable._oamt }),
                        "FBRANCH=" + LTrim(Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), "OCODE=\"" + cGroup + "\""))[0];
                    // With three-character category codes, an FPROG value "ABCDE" is cut to "ABC"
                    // and compared with the first element of each aGrp row.
                    cDisbCat = (string)this.oServer.FIELDGET(SymbolTable._fprog);
                    cDisbCat = SubStr3(cDisbCat, 1, nFill);
                    nRow = AScan(aGrp, new CodeBlock(new ConvertValue<__Usual, __Usual>(uRow => ((IIndexer)uRow)[0] == (__Usual)cDisbCat), " { |X| X[1] == cDisbCat }"));
                    // A match prints the row's second element; an empty value prints nothing; any
                    // other value is printed followed by " * not found *".
                    if (nRow != 0)
                    {
                        cDisbCat = (string)aGrp[(int)nRow - 1, 1];
                    }
                    else if (Empty(cDisbCat))
                    {
                        cDisbCat = Space(0);
                    }
                    else
                    {
                        cDisbCat = cDisbCat + " * not found *";
                    }
                    this.FcSay(this.nLineNo, this.nBegCol, this.oServer.FIELDGET(SymbolTable._fcode), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 12, this.oServer.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, false, false, LEFT);
                    this.FnSay(this.nLineNo, this.nBegCol + 54, nCount, "999,999", 2, false, false, LEFT);
                    this.FnSay(this.nLineNo, this.nBegCol + 66, nAmt, "99,999,999.99", 2, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 70, this.oServer.FIELDGET(SymbolTable._fcat), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 78, this.oServer.FIELDGET(SymbolTable._facct), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 88, cDisbCat, __Usual._NIL, 1, false, false, LEFT);
                    this.PrintGroups(cGroup, this.nEndCol, 2);
                }
                else if (sCaseLine == SymbolTable._location)
                {
                    string cOCode = (string)this.oServer.FIELDGET(SymbolTable._fcode);
                    this.FcSay(this.nLineNo, this.nBegCol, cOCode, __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, 15, this.oServer.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, false, false, LEFT);
                    string cAddress;
                    // The address is the trimmed first line, a comma and the trimmed second line
                    // when a second line exists, otherwise the first line as stored.
                    if (!Empty(this.oServer.FIELDGET(SymbolTable._faddr2)))
                    {
                        /* GET ADDRESS 1 & 2 */
                        cAddress = RTrim((string)this.oServer.FIELDGET(SymbolTable._faddr1)) + ", " + RTrim((string)this.oServer.FIELDGET(SymbolTable._faddr2));
                    }
                    else
                    {
                        cAddress = (string)this.oServer.FIELDGET(SymbolTable._faddr1);
                    }
                    this.FcSay(this.nLineNo, 53, cAddress, __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, 98, this.oServer.FIELDGET(SymbolTable._fcity), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, 114, this.oServer.FIELDGET(SymbolTable._fstate), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, 118, this.oServer.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, false, false, LEFT);

                    // Goal amounts come from the member oGroupFopn, not the local file: its
                    // records for this location code are scanned and each amount goes to the slot
                    // whose year label equals the record's trimmed OUDEF.
                    if (ZipCodes.Functions.GLOcLOCIDXYN == "Y")
                    {
                        // Reset for each location so amounts from the previous row never carry
                        // over.
                        AFill(aGoalAmt, 0, __Usual._NIL, __Usual._NIL);
                        if ((bool)this.oGroupFopn.Seek(cOCode, false, false))
                        {
                            // Stops at the first record with another OCODE or at end of file; a
                            // later record for the same year replaces an earlier amount.
                            while (__Usual.__InexactEquals(this.oGroupFopn.FIELDGET(SymbolTable._ocode), cOCode) && !(bool)this.oGroupFopn.EoF)
                            {
                                nRow = AScan(this.aGoalArr, RTrim((string)this.oGroupFopn.FIELDGET(SymbolTable._oudef)));
                                if (nRow != 0)
                                {
                                    aGoalAmt[(int)nRow - 1] = this.oGroupFopn.FIELDGET(SymbolTable._oamt);
                                }

                                this.oGroupFopn.Skip(1);
                            }

                            // Amounts print only when the location has goal records, at the same
                            // positions as the year headings.
                            for (int i = 1; i <= 5; i++)
                            {
                                this.FnSay(this.nLineNo, 128 + (i * 8), aGoalAmt[i - 1], "9,999,999.99", 2, false, false, LEFT);
                            }
                        }
                    }

                    // The file row holds code, description, both address lines, city, state, zip
                    // and phone; the description and address lines go through CommaStr, the rest
                    // are only trimmed.
                    if (lWrite)
                    {
                        FWrite(fHandle, AllTrim((string)this.oServer.FIELDGET(SymbolTable._fcode)) + ",");
                        FWrite(fHandle, ZipCodes.Functions.CommaStr((string)this.oServer.FIELDGET(SymbolTable._fdesc)) + ",");
                        FWrite(fHandle, ZipCodes.Functions.CommaStr((string)this.oServer.FIELDGET(SymbolTable._faddr1)) + ",");
                        FWrite(fHandle, ZipCodes.Functions.CommaStr((string)this.oServer.FIELDGET(SymbolTable._faddr2)) + ",");
                        FWrite(fHandle, AllTrim((string)this.oServer.FIELDGET(SymbolTable._fcity)) + ",");
                        FWrite(fHandle, AllTrim((string)this.oServer.FIELDGET(SymbolTable._fstate)) + ",");
                        FWrite(fHandle, AllTrim((string)this.oServer.FIELDGET(SymbolTable._fzip)) + ",");
                        FWrite(fHandle, AllTrim((string)this.oServer.FIELDGET(SymbolTable._ftel)));
                        if (ZipCodes.Functions.GLOcLOCIDXYN == "Y")
                        {
                            for (int i = 1; i <= 5; i++)
                            {
                                // Amounts are formatted by NtoC with 10 places and 2 decimals and
                                // left-trimmed; when the location has no goal records the five
                                // values are written as zero.
                                FWrite(fHandle, "," + LTrim(ZipCodes.Functions.NtoC((__Float)aGoalAmt[i - 1], 10, 2)));
                            }
                        }
                        FWrite(fHandle, Chr(13) + Chr(10));
                    }
                }
                else if (sCaseLine == SymbolTable._item || sCaseLine == SymbolTable._list ||
                         sCaseLine == SymbolTable._worker || sCaseLine == SymbolTable._contact)
                {
                    IVarPut(oFxInfo, "Buffer", this.oServer.FIELDGET(SymbolTable._fdesc));
                    cGroup = (string)this.oServer.FIELDGET(SymbolTable._fcode);
                    oGroupFopn.Seek(cGroup, false, false);
                    // Unlike contributions and expenditures, the code and branch tests are
                    // combined into one condition passed as the second argument, with NIL as the
                    // first.
                    nCount = (int)oGroupFopn.Count(__Usual._NIL, "OCODE=\"" + cGroup + "\" .AND. FBRANCH=" + LTrim(Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)));
                    this.FcSay(this.nLineNo, this.nBegCol, this.oServer.FIELDGET(SymbolTable._fcode), __Usual._NIL, 1, false, false, LEFT);
                    this.FcSay(this.nLineNo, this.nBegCol + 12, this.oServer.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, false, false, LEFT);
                    this.FnSay(this.nLineNo, this.nBegCol + 54, nCount, "999,999", 2, false, false, LEFT);
                    // Group codes for these kinds are comma-joined on the same line, starting at
                    // offset 58.
                    this.PrintGroups(cGroup, this.nBegCol + 58, 1);
                }

                // nPageCnt is raised once per record processed in this loop and decides, at the
                // next record, between Midline and the drawn separator.
                this.nPageCnt++;
                Send(this.oPrintBar, "Advance", 1);
                this.oServer.Skip(1);
            }
        }

        IVarPut(oFxInfo, "Buffer", Space(0));

        // Only the local file opened above is closed; the member oGroupFopn is left open.
        if (oGroupFopn != null)
        {
            oGroupFopn.Close();
        }

        // The output file exists only when a location list was asked to write one.
        if (lWrite)
        {
            FClose(fHandle);
        }

        this.PageFooter("End of List");

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints the groups that cCode belongs to at nColumn with justification nJust. It seeks
    /// cCodesTip plus the code in oGroupFopn and reads each following record with the same FTYPE
    /// and FCODE. Contributions get one group per line, adding lines below the current one; other
    /// kinds get a single comma-joined string. Nothing is printed for an empty code or one with no
    /// group records.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCode", "nColumn", "nJust" })]
    public virtual __Usual PrintGroups([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        __Usual cCode   = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        __Usual nColumn = x == null || x.Length < 2 ? __Usual._NIL : x[1];
        __Usual nJust   = x == null || x.Length < 3 ? __Usual._NIL : x[2];

        string cString = "";
        string cStringDesc = "";
        // The key is the type letter followed by the code, matching the FTYPE + FCODE test used to
        // walk the records.
        if (!Empty(cCode) && (bool)this.oGroupFopn.Seek((__Usual)cCodesTip + cCode, false, false))
        {
            cString = (string)this.oGroupFopn.FIELDGET(SymbolTable._fgroup);
            // The description is looked up only for the first group and is printed only when that
            // is the sole group.
            uint nT = AScan(this.aGroups, new CodeBlock(new ConvertValue<__Usual, __Usual>(uGroup => ((IIndexer)uGroup)[0] == (__Usual)cString), " { |x| x[1] == cString }"));
            if (nT != 0)
            {
                cStringDesc = RTrim((string)this.aGroups[(int)nT - 1, 1]);
            }
            else
            {
                cStringDesc = "* not found *";
            }

            cString = RTrim(cString);
            __Array aArr = new __Array(new __Usual[] { cString });
            int nCount = 1;
            // The first record has already been taken, so the walk starts with the next one and
            // stops at a different type or code or at end of file.
            this.oGroupFopn.Skip(1);
            while (__Usual.__InexactEquals(this.oGroupFopn.FIELDGET(SymbolTable._ftype) + this.oGroupFopn.FIELDGET(SymbolTable._fcode), (__Usual)cCodesTip + cCode) && !(bool)this.oGroupFopn.EoF)
            {
                if (sCaseLine == SymbolTable._contribution)
                {
                    AAdd(aArr, RTrim((string)this.oGroupFopn.FIELDGET(SymbolTable._fgroup)));
                }
                else
                {
                    cString = cString + ", " + RTrim((string)this.oGroupFopn.FIELDGET(SymbolTable._fgroup));
                }
                nCount++;
                this.oGroupFopn.Skip(1);
            }
            if (sCaseLine == SymbolTable._contribution)
            {
                // Each group after the first goes on a new line, so the caller's nLineNo ends on
                // the last group's line.
                for (nT = 1; nT <= ALen(aArr); nT++)
                {
                    if (nT > 1)
                    {
                        this.AddLine(1);
                    }
                    this.FcSay(this.nLineNo, nColumn, aArr[(int)nT - 1], __Usual._NIL, nJust, false, false, RIGHT);
                }
            }
            else
            {
                // With groups "A1" and "B2" the text is "A1, B2"; with only "A1", whose
                // description is "Alpha", it is "A1 (Alpha)".
                if (nCount == 1)
                {
                    cString = cString + " (" + cStringDesc + ")";
                }
                this.FcSay(this.nLineNo, nColumn, cString, __Usual._NIL, nJust, false, false, RIGHT);
            }
        }

        return __Usual._NIL;
    }
}
