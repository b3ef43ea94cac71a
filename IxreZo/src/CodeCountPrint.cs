/*
 * Builds a code-count report from indexed transaction files, printed through XPrintBase and
 * optionally also written as a comma-separated file. InitValues must run first: it stores the
 * report type, the open files, the date range, an optional search code and the progress controls
 * in fields that the other methods read. PrinterExpose gathers rows with GroupSearch when the type
 * is "T" and with CodeSearch otherwise. It passes the resulting array to PrintGroups or
 * PrintCodes, which call PageHeader and PostPageHeader whenever a page fills. PrinterExpose opens
 * and closes the CSV handle in pHandle, and the other methods write to it only while lExcel is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XSharp;
using XSharp.Internal;
using RtFunctions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;

/// <summary>
/// The CodeCountPrint class.
/// </summary>
public class CodeCountPrint : XPrintBase
{
    /// <summary>
    /// Description lookup file, passed to XSayDesc for each code and, in PrintGroups, for each
    /// group.
    /// </summary>
    protected XUseFile oComKsh;
    /// <summary>
    /// File whose records are counted; CodeSearch uses its CODE and DATE orders, and GroupSearch
    /// reassigns it to one of five files it opens itself, chosen by each member's type.
    /// </summary>
    protected XUseFile oXopnKsh;
    /// <summary>
    /// Group membership file, read through its group, type and code fields; CodeSearch seeks it in
    /// CODE order by type plus code, and GroupSearch walks it in GROUPS order.
    /// </summary>
    protected XUseFile oGroups;
    /// <summary>
    /// Inclusive date limits for counted records; an empty date leaves that end of the range open.
    /// </summary>
    protected __Date dDate1;
    protected __Date dDate2;
    /// <summary>
    /// When not empty, restricts CodeSearch to this one code and GroupSearch to this one group.
    /// </summary>
    protected string cSrchCode;
    /// <summary>
    /// Also write the report as CSV to cFileName; PrinterExpose clears it when the file cannot be
    /// created, which stops every later write to pHandle.
    /// </summary>
    protected bool lExcel;
    protected string cFileName;
    protected XProgressBar oPrintBar;
    protected XFixedText oFxHelp;
    /// <summary>
    /// Report type letter: "T" selects the group report, "C" adds amounts, "F" adds quantities, and
    /// the letters in "CEGVW" also list each code's groups.
    /// </summary>
    protected string cTip;
    /// <summary>
    /// Raw handle from FCreate, cast back to IntPtr for each FWrite and for FClose.
    /// </summary>
    protected unsafe void* pHandle;

    #region "Constructor"
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public CodeCountPrint(params __Usual[] x) : base(x)
    {
        // Empty strings instead of null let Empty checks and string concatenation work before
        // InitValues assigns these fields.
        if (cSrchCode == null) { cSrchCode = ""; }
        if (cFileName == null) { cFileName = ""; }
        if (cTip == null) { cTip = ""; }
    }
    #endregion

    /// <summary>
    /// The CodeSearch method.
    /// </summary>
    /// <param name="x">The x parameter.</param>
    /// <returns>A USUAL value.</returns>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CodeSearch(params __Usual[] x)
    {
        uint uiCnt;
        bool lDate;

        string cCode = "";
        string cDesc = "";
        __Array aStuff;
        uint uiCodePos;

        uint uiCodeCnt, uiDeposit;
        bool lTransChk;

        string cGroup = "";
        __Date dDate;

        __Float fTotalAmt, fTotalQuan, fSubTotAmt;
        uint uiRecPos;

        // Returns one row per counted code. Date order is used only when both dates are set; with
        // one or neither set, the file is read in code order and the inner loop checks each
        // record's date instead.
        if (RtFunctions.Empty(dDate1) || RtFunctions.Empty(dDate2))
        {
            lDate = false;
        }
        else
        {
            lDate = true;
        }
        oGroups.SetOrder("CODE");
        // A search code overrides date order: the range is that code's block of keys, and dates
        // are checked per record.
        if (!RtFunctions.Empty(cSrchCode))
        {
            oXopnKsh.SetOrder("CODE");
            // The first seek finds the first key for the code and keeps its key number and record
            // number as the range start; the second seek differs only in its last argument and
            // marks the end position used to size the progress bar.
            oXopnKsh.Seek(cSrchCode, true, false);
            uiCodePos = (uint)oXopnKsh.OrderKeyNo();
            uiRecPos = (uint)oXopnKsh.RecNo;
            oXopnKsh.Seek(cSrchCode, true, true);
            lDate = false;
        }
        else
        {
            if (lDate)
            {
                // With both dates set, the scan starts at the first key for dDate1 in DATE order
                // and stops at the first counted record after dDate2.
                oXopnKsh.SetOrder("DATE");
                if (!RtFunctions.Empty(dDate1))
                {
                    oXopnKsh.Seek(RtFunctions.DToS(dDate1), true, false);
                }
                else
                {
                    oXopnKsh.GoTop();
                }
                uiCodePos = (uint)oXopnKsh.OrderKeyNo();
                uiRecPos = (uint)oXopnKsh.RecNo;
                if (!RtFunctions.Empty(dDate2))
                {
                    oXopnKsh.Seek(RtFunctions.DToS(dDate2), true, true);
                }
                else
                {
                    oXopnKsh.GoBottom();
                }
            }
            else
            {
                oXopnKsh.SetOrder("CODE");
                oXopnKsh.GoTop();
                uiCodePos = (uint)oXopnKsh.OrderKeyNo();
                uiRecPos = (uint)oXopnKsh.RecNo;
                oXopnKsh.GoBottom();
            }
        }
        // When the end key number differs from the start, the end is stepped back one key before
        // the range size is taken; e.g. start key 40 and end key 47 become 46, giving a bar range
        // of 1 to 7.
        if (__Usual.__InexactNotEquals(oXopnKsh.OrderKeyNo(), (__Usual)uiCodePos))
        {
            oXopnKsh.Skip(-1);
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new VO.Range(1, oXopnKsh.OrderKeyNo() - (__Usual)uiCodePos + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oFxHelp.Buffer = "Checking File";
        // Return to the recorded start record; the positioning above only served to size the
        // progress bar.
        oXopnKsh.GoTo(uiRecPos);
        uiCodeCnt = 0;
        fTotalAmt = (__Float)0;                 // Total Amount
        aStuff = new __Array();

        // Each pass of the outer loop handles one run of consecutive records with the same code,
        // so in DATE order one code can produce several runs.
        while (!(bool)oXopnKsh.EoF)
        {
            if (PrintAbortCheck() == (__Usual)true)
            {
                break;
            }
            uiDeposit = 0;
            fSubTotAmt = fTotalQuan = (__Float)0;

            if (RtFunctions.Empty(cSrchCode))
            {
                cCode = (string)oXopnKsh.FIELDGET(FormFieldSymbols._ocode);
            }
            else
            {
                cCode = cSrchCode;
            }

            cDesc = ZipCodes.Functions.XSayDesc(cTip, cCode, oComKsh);

            // cGroup joins every group the code belongs to with ", ", e.g. groups A and B give "A,
            // B"; it stays empty when cTip does not occur in "CEGVW" or the code has no group
            // record.
            cGroup = CoreFunctions.Space(0);
            if (CoreFunctions.Instr(cTip, "CEGVW"))
            {
                if ((bool)oGroups.Seek(cTip + cCode, false, false))
                {
                    cGroup = CoreFunctions.RTrim((string)oGroups.FIELDGET(FormFieldSymbols._fgroup));
                    oGroups.Skip(1);
                    while (__Usual.__InexactEquals(oGroups.FIELDGET(FormFieldSymbols._ftype) + oGroups.FIELDGET(FormFieldSymbols._fcode), cTip + cCode) && !(bool)oGroups.EoF)
                    {
                        cGroup = cGroup + ", " + CoreFunctions.RTrim((string)oGroups.FIELDGET(FormFieldSymbols._fgroup));
                        oGroups.Skip(1);
                    }
                }
            }

            // CToD of blanks gives an empty date, so the first counted record of the run sets
            // dDate and later ones raise it to the latest date.
            dDate = RtFunctions.CToD(CoreFunctions.Space(10));

            // The inner loop consumes the run; only records whose branch matches GLOnBRANCHNO are
            // counted.
            while (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._ocode), cCode) && !(bool)oXopnKsh.EoF)
            {
                lTransChk = __Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO);
                // Per-record date filter, needed only when the scan order does not already bound
                // the dates.
                if (!lDate)
                {
                    if (!RtFunctions.Empty(dDate1))
                    {
                        if ((__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate) < dDate1)
                        {
                            lTransChk = false;
                        }
                    }
                    if (!RtFunctions.Empty(dDate2))
                    {
                        if ((__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate) > dDate2)
                        {
                            lTransChk = false;
                        }
                    }
                }
                if (lTransChk)
                {
                    // In DATE order the first counted record past dDate2 ends the scan: GoBottom
                    // followed by the Skip below reaches EoF, which ends both loops.
                    if (lDate && !RtFunctions.Empty(dDate2) && (__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate) > dDate2)
                    {
                        oXopnKsh.GoBottom();
                    }
                    else
                    {
                        if ((__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate) > dDate)
                        {
                            dDate = (__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate);
                        }
                        // uiCodeCnt is the running total across all codes for the window display;
                        // uiDeposit counts this run only.
                        uiCodeCnt++;
                        uiDeposit++;
                        // Amounts are summed only for type "C" and quantities only for "F"; other
                        // types keep both at zero.
                        if (cTip == "C")
                        {
                            fTotalAmt = (__Float)((__Usual)fTotalAmt + oXopnKsh.FIELDGET(FormFieldSymbols._oamt));
                            fSubTotAmt = (__Float)((__Usual)fSubTotAmt + oXopnKsh.FIELDGET(FormFieldSymbols._oamt));
                        }
                        else
                        {
                            if (cTip == "F")
                            {
                                fTotalQuan = (__Float)((__Usual)fTotalQuan + oXopnKsh.FIELDGET(FormFieldSymbols._oquan));
                            }
                        }
                    }
                }
                oXopnKsh.Skip(1);
                oPrintBar.Advance(1);
            }

            // Late-bound updates of the parent window's record and total displays after each run.
            RtFunctions.IVarPut(__Usual.ToObject(RtFunctions.IVarGet(oParentWD, "FxRecords")), "Buffer", RtFunctions.Str2((__Float)uiCodeCnt, 7));
            RtFunctions.IVarPut(__Usual.ToObject(RtFunctions.IVarGet(oParentWD, "FxTotal")), "Buffer", RtFunctions.Str3(fTotalAmt, 11, 2));

            // Runs with no counted record add no row.
            if (uiDeposit != 0)
            {
                uiCnt = 0;
                // Only in DATE order can a code come back in a later run, so only then is an
                // existing row searched for and merged; the 1-based AScan result is reduced by one
                // to index the array.
                if (lDate)
                {
                    uiCnt = RtFunctions.AScan(aStuff, new CodeBlock(new Projector<__Usual, __Usual>(row => (__Usual)(((IIndexer)row)[0] == (__Usual)cCode)), " { |x| x[1] == cCode }"));
                }
                if (uiCnt != 0)
                {
                    // Merging adds the count, amount and quantity and replaces the date; in DATE
                    // order a later run holds later dates, so the row keeps the latest one.
                    aStuff[(int)uiCnt - 1, 2] = aStuff[(int)uiCnt - 1, 2] + (__Usual)uiDeposit;
                    aStuff[(int)uiCnt - 1, 3] = aStuff[(int)uiCnt - 1, 3] + (__Usual)fSubTotAmt;
                    aStuff[(int)uiCnt - 1, 5] = dDate;
                    aStuff[(int)uiCnt - 1, 6] = aStuff[(int)uiCnt - 1, 6] + (__Usual)fTotalQuan;
                }
                else
                {
                    // Row layout, indexes 0 to 6: code, description, count, amount, group list,
                    // latest date, quantity; PrintCodes reads these positions.
                    RtFunctions.AAdd(aStuff, new __Array(new __Usual[] { cCode, cDesc, uiDeposit, fSubTotAmt, cGroup, dDate, fTotalQuan }));
                }
            }

            // A search code covers a single run.
            if (!RtFunctions.Empty(cSrchCode))
            {
                break;
            }
        }

        // Rows merged from DATE order are sorted by code; in code order they are already appended
        // in key order.
        if (lDate)
        {
            RtFunctions.ASort(aStuff, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((left, right) => (__Usual)(((IIndexer)left)[0] <= ((IIndexer)right)[0])), " { |x,y| x[1] <= y [1] }"));
        }

        return aStuff;
    }

    /// <summary>
    /// Returns one row per group membership record in GROUPS order. A row is added even when
    /// nothing is counted, so every member of a group appears in the report.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GroupSearch(params __Usual[] x)
    {
        string cCode = "";
        string cGroup = "";
        string cDesc = "";
        string cCurType = "";

        __Array aStuff;
        int nCnt;

        uint uiDeposit;

        __Float fSubTotAmt;
        __Float fTotalAmt = (__Float)0;         // Total Amount

        XUseFile oGVSKsh;
        XUseFile oGVTKsh;
        XUseFile oGVEKsh;
        XUseFile oGVVKsh;
        XUseFile oGVWKsh;
        bool lTransChk;

        oGroups.SetOrder("GROUPS");
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new VO.Range(1, oGroups.OrderKeyCount());
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oFxHelp.Buffer = "Checking File";

        // Type "C" reads ROPN, "E" EOPN, "G" GOPN, "V" VOPN and "W" WOPN; all five are opened here
        // and closed after the loop.
        oGVSKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        oGVEKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
        oGVTKsh = new XUseFile("GOPN", "GOPN", true, false, 7);
        oGVVKsh = new XUseFile("VOPN", "VOPN", true, false, 7);
        oGVWKsh = new XUseFile("WOPN", "WOPN", true, false, 7);

        aStuff = new __Array();

        oGroups.GoTop();
        // With a search group, a linear scan moves to its first membership record; GROUPS order
        // keeps its members together, so the loop below stops once the group changes.
        if (!RtFunctions.Empty(cSrchCode))
        {
            while (!(bool)oGroups.EoF)
            {
                if (__Usual.__InexactEquals(oGroups.FIELDGET(FormFieldSymbols._fgroup), cSrchCode))
                {
                    break;
                }
                oGroups.Skip(1);
            }
        }

        // nCnt is the total counted over all rows, shown in the parent window.
        nCnt = 0;
        while (!(bool)oGroups.EoF)
        {
            if (PrintAbortCheck() == (__Usual)true)
            {
                break;
            }
            uiDeposit = 0;
            fSubTotAmt = (__Float)0;

            if (RtFunctions.Empty(cSrchCode))
            {
                cGroup = (string)oGroups.FIELDGET(FormFieldSymbols._fgroup);
            }
            else
            {
                cGroup = cSrchCode;
            }
            cCurType = (string)oGroups.FIELDGET(FormFieldSymbols._ftype);
            cCode = (string)oGroups.FIELDGET(FormFieldSymbols._fcode);
            cDesc = ZipCodes.Functions.XSayDesc(cCurType, cCode, oComKsh);

            // Selects the file for this member's type; the CODE seek that follows positions at the
            // member's records.
            if (cCurType == "C")
            {
                oXopnKsh = oGVSKsh;
            }
            else if (cCurType == "E")
            {
                oXopnKsh = oGVEKsh;
            }
            else if (cCurType == "G")
            {
                oXopnKsh = oGVTKsh;
            }
            else if (cCurType == "V")
            {
                oXopnKsh = oGVVKsh;
            }
            else if (cCurType == "W")
            {
                oXopnKsh = oGVWKsh;
            }

            oXopnKsh.SetOrder("CODE");
            oXopnKsh.Seek(cCode, false, false);
            while (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._ocode), cCode) && !(bool)oXopnKsh.EoF)
            {
                // Records of other branches are ignored, and both dates are checked per record
                // because CODE order gives no date bounds.
                if (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    lTransChk = true;
                    if (!RtFunctions.Empty(dDate1))
                    {
                        if ((__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate) < dDate1)
                        {
                            lTransChk = false;
                        }
                    }
                    if (!RtFunctions.Empty(dDate2))
                    {
                        if ((__Date)oXopnKsh.FIELDGET(FormFieldSymbols._odate) > dDate2)
                        {
                            lTransChk = false;
                        }
                    }
                    if (lTransChk)
                    {
                        nCnt++;
                        uiDeposit++;
                        // Amounts are summed only for types "C" and "E".
                        if (CoreFunctions.Instr(cCurType, "CE"))
                        {
                            fSubTotAmt = (__Float)((__Usual)fSubTotAmt + oXopnKsh.FIELDGET(FormFieldSymbols._oamt));
                            fTotalAmt = (__Float)((__Usual)fTotalAmt + oXopnKsh.FIELDGET(FormFieldSymbols._oamt));
                        }
                    }
                }
                oXopnKsh.Skip(1);
            }

            RtFunctions.IVarPut(__Usual.ToObject(RtFunctions.IVarGet(oParentWD, "FxRecords")), "Buffer", RtFunctions.Str2((__Float)nCnt, 7));
            RtFunctions.IVarPut(__Usual.ToObject(RtFunctions.IVarGet(oParentWD, "FxTotal")), "Buffer", RtFunctions.Str3(fTotalAmt, 11, 2));

            // Row layout, indexes 0 to 5: group, code, description, count, amount, type letter;
            // PrintGroups reads these positions.
            RtFunctions.AAdd(aStuff, new __Array(new __Usual[] {
                cGroup,
                cCode,
                cDesc,
                uiDeposit,
                fSubTotAmt,
                cCurType }));

            oGroups.Skip(1);

            oPrintBar.Advance(1);

            // Checked after the skip, so the loop stops as soon as the next record belongs to
            // another group.
            if (!RtFunctions.Empty(cSrchCode) && __Usual.__InexactNotEquals(oGroups.FIELDGET(FormFieldSymbols._fgroup), cSrchCode))
            {
                break;
            }
        }
        oGVSKsh.Close();
        oGVEKsh.Close();
        oGVTKsh.Close();
        oGVVKsh.Close();
        oGVWKsh.Close();
        return aStuff;
    }

    /// <summary>
    /// Must be called before PrinterExpose. Takes the report settings as positional arguments, with
    /// missing ones left as NIL, and builds the report title from the type's name.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTip", "oComKsh", "oGroups", "oXopnKsh", "dDate1", "dDate2", "cSrchCode", "lExcel", "cFileName", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual uTip = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual uComKsh = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual uGroups = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual uXopnKsh = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual uDate1 = nArgs >= 5 ? x[4] : __Usual._NIL;
        __Usual uDate2 = nArgs >= 6 ? x[5] : __Usual._NIL;
        __Usual uSrchCode = nArgs >= 7 ? x[6] : __Usual._NIL;
        __Usual uExcel = nArgs >= 8 ? x[7] : __Usual._NIL;
        __Usual uFileName = nArgs >= 9 ? x[8] : __Usual._NIL;
        __Usual uPrintBar = nArgs >= 10 ? x[9] : __Usual._NIL;
        __Usual uFxHelp = nArgs >= 11 ? x[10] : __Usual._NIL;

        cTip = (string)uTip;
        oComKsh = (XUseFile)__Usual.ToObject(uComKsh);
        oGroups = (XUseFile)__Usual.ToObject(uGroups);
        oXopnKsh = (XUseFile)__Usual.ToObject(uXopnKsh);
        dDate1 = (__Date)uDate1;
        dDate2 = (__Date)uDate2;
        cSrchCode = (string)uSrchCode;
        lExcel = (bool)uExcel;
        // The file name is trimmed here, before FCreate uses it.
        cFileName = CoreFunctions.AllTrim((string)uFileName);
        oPrintBar = (XProgressBar)__Usual.ToObject(uPrintBar);
        oFxHelp = (XFixedText)__Usual.ToObject(uFxHelp);
        cTitle = ZipCodes.Functions.XSayType((string)uTip) + " Code Counts";
        return __Usual._NIL;
    }

    /// <summary>
    /// The PostPageHeader method.
    /// </summary>
    /// <param name="x">The x parameter.</param>
    /// <returns>A USUAL value.</returns>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PostPageHeader(params __Usual[] x)
    {
        // Prints the date line and column headings after each PageHeader; on page 1 with lExcel
        // set, it also writes the CSV title, date and heading rows.
        string cText = "";
        cText = CoreFunctions.Space(0);
        // The wording depends on which dates are set; e.g. when only dDate1 is set, the line reads
        // "On or After" followed by that date.
        if (!RtFunctions.Empty(dDate1) || !RtFunctions.Empty(dDate2))
        {
            FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 34);
            if (!RtFunctions.Empty(dDate1) && !RtFunctions.Empty(dDate2))
            {
                cText = "From " + RtFunctions.DToC(dDate1) + " to " + RtFunctions.DToC(dDate2);
            }
            else
            {
                if (!RtFunctions.Empty(dDate1))
                {
                    cText = "On or After " + RtFunctions.DToC(dDate1);
                }
                else
                {
                    if (!RtFunctions.Empty(dDate2))
                    {
                        cText = "On or Before " + RtFunctions.DToC(dDate2);
                    }
                }
            }
            FcSay(nLineNo, 12, cText, __Usual._NIL, 1, true, false, 32);
            AddLine(2);
        }

        // The group report has its own columns; other types share Code, Description and Count, add
        // Amount for "C" or Quantity for "F", and add Group and Last Date when cTip occurs in
        // "CEFGVW".
        if (cTip == "T")
        {
            FcSay(nLineNo, nBegCol, "Group", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 22, "Code", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 32, "Description", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 68, "Count", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, nMaxUnt, "Amount", __Usual._NIL, 2, true, false, 32);
        }
        else
        {
            FcSay(nLineNo, nBegCol, "Code", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 15, "Description", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 54, "Count", __Usual._NIL, 2, true, false, 32);
            if (cTip == "C")
            {
                FcSay(nLineNo, 66, "Amount", __Usual._NIL, 2, true, false, 32);
            }
            else
            {
                if (cTip == "F")
                {
                    FcSay(nLineNo, 66, "Quantity", __Usual._NIL, 2, true, false, 32);
                }
            }
            if (CoreFunctions.Instr(cTip, "CEFGVW"))
            {
                FcSay(nLineNo, 70, "Group", __Usual._NIL, 1, true, false, 32);
                FcSay(nLineNo, nEndCol, "Last Date", __Usual._NIL, 2, true, false, 32);
            }
        }

        // The nPageNo test limits the CSV header to the first page, since this method runs again
        // on each page break.
        if (lExcel && nPageNo == 1)
        {
            // For "T", an extra leading comma puts the title in the third column instead of the
            // second.
            if (cTip == "T")
            {
                CoreFunctions.FWrite((IntPtr)pHandle, ",");
            }
            CoreFunctions.FWrite((IntPtr)pHandle, "," + cTitle + "\r\n");

            // cText is empty when neither date is set, so no date row is written.
            if (!RtFunctions.Empty(cText))
            {
                if (cTip == "T")
                {
                    CoreFunctions.FWrite((IntPtr)pHandle, ",");
                }
                CoreFunctions.FWrite((IntPtr)pHandle, "," + cText + "\r\n");
            }

            if (cTip == "T")
            {
                CoreFunctions.FWrite((IntPtr)pHandle, "Group,Code,Description,Count,Amount\r\n");
            }
            else
            {
                CoreFunctions.FWrite((IntPtr)pHandle, "Code,Description,Count");
                if (cTip == "C")
                {
                    CoreFunctions.FWrite((IntPtr)pHandle, ",Amount");
                }
                else
                {
                    if (cTip == "F")
                    {
                        CoreFunctions.FWrite((IntPtr)pHandle, ",Quantity");
                    }
                }
                if (CoreFunctions.Instr(cTip, "CEFGVW"))
                {
                    CoreFunctions.FWrite((IntPtr)pHandle, ",Group,Last");
                }
                CoreFunctions.FWrite((IntPtr)pHandle, "\r\n");
            }
        }

        AddLine(1);
        Midline(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// The PrintCodes method.
    /// </summary>
    /// <param name="x">The report rows.</param>
    /// <returns>A USUAL value.</returns>
    [ClipperCallingConvention(new string[] { "aRptArr" })]
    public virtual unsafe __Usual PrintCodes(params __Usual[] x)
    {
        // Prints the CodeSearch rows, then a total line with the summed counts and, for "C" or
        // "F", the summed amounts or quantities.
        __Array aRptArr = (__Array)(x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
        uint uiCnt, uiLen;
        uint uiTotalDeposits = 0;
        __Float fTotalAmt = (__Float)0, fTotalQuan = (__Float)0;

        uiLen = RtFunctions.ALen(aRptArr);

        for (uiCnt = 1; uiCnt <= uiLen; uiCnt++)
        {
            if (PrintAbortCheck() == (__Usual)true)
            {
                break;
            }
            // A new page starts when fewer than three lines remain; otherwise a half separator
            // precedes each row once nPageCnt has counted a row.
            if (nLineNo >= nMaxLin - 3)
            {
                PageHeader();
                PostPageHeader();
            }
            else
            {
                if (nPageCnt > 0)
                {
                    Midline(0.5);
                }
            }

            FcSay(nLineNo, nBegCol, aRptArr[(int)uiCnt - 1, 0], __Usual._NIL, 1, false, false, 34);
            FcSay(nLineNo, 15, aRptArr[(int)uiCnt - 1, 1], __Usual._NIL, 1, false, false, 34);
            FnSay(nLineNo, 52, aRptArr[(int)uiCnt - 1, 2], "999,999", 2, false, false, 34);
            // Counts are summed from the rows here for the total line.
            uiTotalDeposits = (uint)((__Usual)uiTotalDeposits + aRptArr[(int)uiCnt - 1, 2]);

            if (cTip == "C")
            {
                FnSay(nLineNo, 66, aRptArr[(int)uiCnt - 1, 3], "99,999,999.99", 2, false, false, 34);
                fTotalAmt = (__Float)((__Usual)fTotalAmt + aRptArr[(int)uiCnt - 1, 3]);
            }
            else
            {
                if (cTip == "F")
                {
                    FnSay(nLineNo, 66, aRptArr[(int)uiCnt - 1, 6], "999,999,999", 2, false, false, 34);
                    fTotalQuan = (__Float)((__Usual)fTotalQuan + aRptArr[(int)uiCnt - 1, 6]);
                }
            }

            FcSay(nLineNo, 70, aRptArr[(int)uiCnt - 1, 4], __Usual._NIL, 1, false, false, 34);
            FcSay(nLineNo, nEndCol, RtFunctions.DToC((__Date)aRptArr[(int)uiCnt - 1, 5]), __Usual._NIL, 2, false, false, 34);

            if (lExcel)
            {
                // The description and the group list go through CommaStr so commas inside them do
                // not split the CSV field.
                CoreFunctions.FWrite((IntPtr)pHandle, (string)(aRptArr[(int)uiCnt - 1, 0] + "," + ZipCodes.Functions.CommaStr((string)aRptArr[(int)uiCnt - 1, 1]) + "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)aRptArr[(int)uiCnt - 1, 2], 12, 0))));
                if (cTip == "C")
                {
                    CoreFunctions.FWrite((IntPtr)pHandle, "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)aRptArr[(int)uiCnt - 1, 3], 12, 2)));
                }
                else
                {
                    if (cTip == "F")
                    {
                        CoreFunctions.FWrite((IntPtr)pHandle, "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)aRptArr[(int)uiCnt - 1, 6], 9, 0)));
                    }
                }
                CoreFunctions.FWrite((IntPtr)pHandle, "," + ZipCodes.Functions.CommaStr((string)aRptArr[(int)uiCnt - 1, 4]));
                CoreFunctions.FWrite((IntPtr)pHandle, "," + RtFunctions.DToC((__Date)aRptArr[(int)uiCnt - 1, 5]) + "\r\n");
            }

            // nPageCnt rises with each printed row, and the separator test above reads it.
            nPageCnt++;
            AddLine(1);
        }

        // The total line needs one more line of room than a row, so the page-break threshold here
        // is four.
        if (nLineNo >= nMaxLin - 4)
        {
            PageHeader();
            PostPageHeader();
        }
        else
        {
            Midline(2);
        }
        AddLine(1);

        FcSay(nLineNo, 15, "Total", __Usual._NIL, 1, true, false, 34);
        // The total uses a wider mask than the rows, which show counts up to 999,999.
        FnSay(nLineNo, 52, uiTotalDeposits, "9,999,999", 2, true, false, 34);
        if (cTip == "C")
        {
            FnSay(nLineNo, 66, fTotalAmt, "99,999,999.99", 2, true, false, 34);
        }
        else
        {
            if (cTip == "F")
            {
                FnSay(nLineNo, 66, fTotalQuan, "99,999,999", 2, true, false, 34);
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The PrinterExpose method.
    /// </summary>
    /// <param name="x">The x parameter.</param>
    /// <returns>A USUAL value.</returns>
    [ClipperCallingConvention(new string[] { })]
    public override unsafe __Usual PrinterExpose(params __Usual[] x)
    {
        // Runs the whole report: search, optional CSV file, printing and footer. It returns
        // lSomethingPrinted; pszList collects the unmanaged strings made by String2Psz and is
        // released in the finally block.
        List<IntPtr> pszList = new List<IntPtr>();
        __Array aDataArr;
        bool lAns;
        __Usual uResult;

        try
        {
            if (cTip == "T")
            {
                aDataArr = (__Array)GroupSearch();
            }
            else
            {
                aDataArr = (__Array)CodeSearch();
            }

            // The CSV file is created after the search but before PostPageHeader, which writes the
            // CSV header on page 1; a failure clears lExcel so printing still proceeds without it.
            if (lExcel)
            {
                pHandle = (void*)CoreFunctions.FCreate(cFileName);
                if ((IntPtr)pHandle == CoreFunctions.F_ERROR)
                {
                    ZipCodes.Functions.MsgBox("The file " + cFileName + " cannot be created.", "Open Excel File");
                    lExcel = false;
                }
            }

            ReCalc(96);
            PageHeader();
            PostPageHeader();

            if (cTip == "T")
            {
                PrintGroups(aDataArr);
            }
            else
            {
                PrintCodes(aDataArr);
            }

            PageFooter("End of Report");

            if (lExcel)
            {
                // Closing before ShellExecute means the opened file holds every row written.
                CoreFunctions.FClose((IntPtr)pHandle);
                lAns = ZipCodes.Functions.YesNoBox(cFileName + " has been created.  Would you like to open it?", "Open Excel File");
                if (lAns)
                {
                    // ShellExecute hands the file name, converted to an unmanaged string tracked
                    // in pszList, to Windows.
                    VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, OpenLiterals.OpenTextOne, new __Psz(CompilerServices.String2Psz(cFileName, pszList)), default(__Psz), default(__Psz), 1);
                }
            }
            uResult = lSomethingPrinted;
        }
        finally
        {
            CompilerServices.String2PszRelease(pszList);
        }
        return uResult;
    }

    /// <summary>
    /// The PrintGroups method.
    /// </summary>
    /// <param name="x">The report rows.</param>
    /// <returns>A USUAL value.</returns>
    [ClipperCallingConvention(new string[] { "aRptArr" })]
    public virtual unsafe __Usual PrintGroups(params __Usual[] x)
    {
        // Expects GroupSearch rows with each group's members adjacent. For each group it prints a
        // heading with the group's summed count and amount, then one line per member, with no
        // grand total at the end.
        __Array aRptArr = (__Array)(x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
        uint uiCnt, uiCnt2, uiLen;
        __Float fTotalAmt, fSubTotAmt;
        string cCurGrp = "";
        string cDesc = "";

        uiLen = RtFunctions.ALen(aRptArr);
        uiCnt = 1;
        while (uiCnt <= uiLen)
        {
            if (PrintAbortCheck() == (__Usual)true)
            {
                break;
            }
            if (nLineNo >= nMaxLin - 3)
            {
                PageHeader();
                PostPageHeader();
            }
            else
            {
                if (nPageCnt > 0)
                {
                    Midline(0.5);
                }
            }

            fTotalAmt = fSubTotAmt = (__Float)0;
            cCurGrp = (string)aRptArr[(int)uiCnt - 1, 0];
            // Heading totals are summed before the detail lines; index 3 holds counts and index 4
            // amounts, so fTotalAmt is the count. E.g. members with counts 3 and 2 and amounts
            // 10.00 and 0 give 5 and 10.00.
            for (uiCnt2 = uiCnt; uiCnt2 <= uiLen; uiCnt2++)
            {
                if (!__Usual.__InexactEquals(cCurGrp, aRptArr[(int)uiCnt2 - 1, 0]))
                {
                    break;
                }
                fTotalAmt = (__Float)((__Usual)fTotalAmt + aRptArr[(int)uiCnt2 - 1, 3]);
                fSubTotAmt = (__Float)((__Usual)fSubTotAmt + aRptArr[(int)uiCnt2 - 1, 4]);
            }
            cDesc = ZipCodes.Functions.XSayDesc("T", cCurGrp, oComKsh);

            FcSay(nLineNo, nBegCol, cCurGrp, __Usual._NIL, 1, true, false, 34);
            FcSay(nLineNo, 12, cDesc, __Usual._NIL, 1, true, false, 34);
            FnSay(nLineNo, 68, fTotalAmt, "999,999", 2, true, false, 34);
            // A zero amount is left blank on paper, but the CSV line still writes it.
            if (fSubTotAmt != (__Float)0)
            {
                FnSay(nLineNo, nMaxUnt, fSubTotAmt, "99,999,999.99", 2, true, false, 34);
            }

            if (lExcel)
            {
                // The empty field places the group totals under the Count and Amount columns of
                // the detail lines.
                CoreFunctions.FWrite((IntPtr)pHandle, cCurGrp + "," + ZipCodes.Functions.CommaStr(cDesc) + ",," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC(fTotalAmt, 12, 0)) + "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC(fSubTotAmt, 12, 2)) + "\r\n");
            }

            nPageCnt++;
            AddLine(1);
            // Consumes every row of the current group, always including the row that set cCurGrp,
            // so the outer loop always advances.
            while (uiCnt <= uiLen && __Usual.__InexactEquals(aRptArr[(int)uiCnt - 1, 0], cCurGrp))
            {
                // After a page break, the group name is repeated with "(continued)" so the detail
                // lines keep their heading.
                if (nLineNo >= nMaxLin - 3)
                {
                    PageHeader();
                    PostPageHeader();
                    FcSay(nLineNo, nBegCol, cCurGrp, __Usual._NIL, 1, true, false, 32);
                    FcSay(nLineNo, 12, CoreFunctions.AllTrim(cDesc) + " (continued)", __Usual._NIL, 1, true, false, 32);
                    AddLine(1);
                }

                // The member's type name is printed left of its code.
                FcSay(nLineNo, 20, ZipCodes.Functions.XSayType((string)aRptArr[(int)uiCnt - 1, 5]), __Usual._NIL, 2, false, false, 32);
                FcSay(nLineNo, 22, aRptArr[(int)uiCnt - 1, 1], __Usual._NIL, 1, false, false, 34);
                FcSay(nLineNo, 32, ZipCodes.Functions.CommaStr((string)aRptArr[(int)uiCnt - 1, 2]), __Usual._NIL, 1, false, false, 34);
                FnSay(nLineNo, 68, aRptArr[(int)uiCnt - 1, 3], "999,999", 2, false, false, 34);

                if (__Usual.__InexactNotEquals(aRptArr[(int)uiCnt - 1, 4], (__Usual)0))
                {
                    FnSay(nLineNo, nMaxUnt, aRptArr[(int)uiCnt - 1, 4], "99,999,999.99", 2, false, false, 34);
                }

                if (lExcel)
                {
                    // Detail CSV rows put the type name in the Group column of the heading row.
                    CoreFunctions.FWrite((IntPtr)pHandle, (string)(ZipCodes.Functions.XSayType((string)aRptArr[(int)uiCnt - 1, 5]) + ","
                        + aRptArr[(int)uiCnt - 1, 1] + ","
                        + ZipCodes.Functions.CommaStr((string)aRptArr[(int)uiCnt - 1, 2]) + ","
                        + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)aRptArr[(int)uiCnt - 1, 3], 12, 0)) + ","
                        + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)aRptArr[(int)uiCnt - 1, 4], 12, 2)) + "\r\n"));
                }
                uiCnt++;
                nPageCnt++;
                AddLine(1);
            }
        }

        // Only a separator or a new page follows; the group report prints no grand total.
        if (nLineNo >= nMaxLin - 4)
        {
            PageHeader();
            PostPageHeader();
        }
        else
        {
            Midline(2);
        }
        return __Usual._NIL;
    }
}
