// DonorLevelPrint: the report of DonorLevelWin, which no file held, written from the window (what it
// hands over in InitValues and InitFiles, its exclude boxes) and from ContYearPrint beside it.
// The window chooses receipts by date and category and donors by state and by the three district
// levels the master file holds (FCONG congressional, FSENATE state senate, FHOUSE state house),
// each list with its own exclude box. The report counts, level by level, the donors who gave in
// the range, their receipts and the amount: one section for the states and one for each district
// level (a district is shown with its state). The window has no amount brackets; the "levels"
// are these district levels.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// Used through two setup calls before printing. InitValues takes the selections and display
/// controls, and InitFiles takes the receipt and master files. PrinterExpose then counts and prints
/// in one pass, and it reads every field these calls fill.
/// </summary>
public class DonorLevelPrint : XPrintBase
{
    private XUseFile oRopnKsh;
    private XUseFile oMaster;
    private XUseFile oMastr2;
    /// <summary>
    /// dDate1 and dDate2 bound the receipt date, both ends inclusive. A null date leaves that side
    /// open.
    /// </summary>
    private __Date dDate1;
    private __Date dDate2;
    private string cCat = "";
    /// <summary>
    /// The four lists are built from the window's comma-separated text. An empty list lets every
    /// donor through at that level.
    /// </summary>
    private __Array aStates;
    private __Array aCong;
    private __Array aSenate;
    private __Array aHouse;
    /// <summary>
    /// Each exclude flag turns its list from "only these" into "all but these". It has no effect
    /// while its list is empty.
    /// </summary>
    private bool lStateExcl;
    private bool lCongExcl;
    private bool lSenateExcl;
    private bool lHouseExcl;
    private string cFileName = "";
    private XFixedText oFxChecked;
    private XFixedText oFxCounted;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public DonorLevelPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "dDate1", "dDate2", "cCat", "cStates", "cCong", "cSenate", "cHouse", "cFileName", "oFxChecked", "oFxCounted", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        // Any argument that is not a date becomes the null date, which PrinterExpose treats as no
        // bound.
        dDate1 = RT.IsDate(ReportPrintHelp.Arg(x, 0)) ? (__Date)x[0] : __Date.NullDate();
        dDate2 = RT.IsDate(ReportPrintHelp.Arg(x, 1)) ? (__Date)x[1] : __Date.NullDate();
        cCat = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 2)));
        // States are upper-cased here, and the master's FSTATE is upper-cased in KeySelect, so
        // "tx" typed in the window still matches TX on file.
        aStates = ZipCodes.Functions.XComma2Array(Core.Upper(RT.AsString(ReportPrintHelp.Arg(x, 3))), false, 2);
        aCong = ZipCodes.Functions.XComma2Array(RT.AsString(ReportPrintHelp.Arg(x, 4)), true, 0);
        aSenate = ZipCodes.Functions.XComma2Array(RT.AsString(ReportPrintHelp.Arg(x, 5)), true, 0);
        aHouse = ZipCodes.Functions.XComma2Array(RT.AsString(ReportPrintHelp.Arg(x, 6)), true, 0);
        cFileName = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 7)));
        oFxChecked = __Usual.ToObject(ReportPrintHelp.Arg(x, 8)) as XFixedText;
        oFxCounted = __Usual.ToObject(ReportPrintHelp.Arg(x, 9)) as XFixedText;
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 10)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 11)) as XFixedText;
        // The exclude boxes are read from the parent window by name rather than passed in, so they
        // reflect the window as it stands at this call.
        lStateExcl = ReportPrintHelp.Checked(oParentWD, "StateExcludeCBX");
        lCongExcl = ReportPrintHelp.Checked(oParentWD, "CongExcludeCBX");
        lSenateExcl = ReportPrintHelp.Checked(oParentWD, "SenateExcludeCBX");
        lHouseExcl = ReportPrintHelp.Checked(oParentWD, "HouseExcludeCBX");
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oRopnKsh", "oMaster", "oMastr2" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        // The first two files are cast directly, so an argument of another type throws. oMastr2
        // uses as and stays null instead.
        oRopnKsh = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 0));
        oMaster = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 1));
        oMastr2 = __Usual.ToObject(ReportPrintHelp.Arg(x, 2)) as XUseFile;
        // FILE order on the receipts keeps each donor's receipts together for the grouping loop in
        // PrinterExpose. On the master, it is the order Seek uses when PrinterExpose looks a donor
        // up by OANO.
        oRopnKsh.SetOrder("FILE");
        oMaster.SetOrder("FILE");
        return __Usual._NIL;
    }

    /// <summary>True when cValue passes a list with its exclude box (an empty list passes all).</summary>
    private static bool InList(__Array aList, bool lExclude, __Usual cValue)
    {
        if (RT.ALen(aList) == 0)
        {
            return true;
        }
        // Example: with the list {TX, OK} and the value TX, lFound is true, so the result is true
        // with the exclude box clear and false with it checked.
        bool lFound = RT.AScan(aList, cValue) > 0;
        return lExclude ? !lFound : lFound;
    }

    /// <summary>True when the donor of the current master record lives where the window asks.</summary>
    public virtual __Usual KeySelect(params __Usual[] x)
    {
        // All four filters must pass. The district fields are compared exactly as they come from
        // the master, with no trimming or case change.
        return InList(aStates, lStateExcl, Core.Upper((string)oMaster.FIELDGET("FSTATE")))
            && InList(aCong, lCongExcl, oMaster.FIELDGET("FCONG"))
            && InList(aSenate, lSenateExcl, oMaster.FIELDGET("FSENATE"))
            && InList(aHouse, lHouseExcl, oMaster.FIELDGET("FHOUSE"));
    }

    /// <summary>Adds a donor's receipts and amount to the row of cKey in aLevel: {key, donors, receipts, amount}.</summary>
    private static void AddTo(__Array aLevel, string cKey, int nCount, __Float nAmount)
    {
        // nAt is a 1-based row number, and 0 means cKey is not there yet. The loop stops at the
        // first match.
        uint nAt = 0;
        for (uint i = 1; i <= RT.ALen(aLevel) && nAt == 0; i++)
        {
            if ((string)aLevel[(int)i - 1, 0] == cKey)
            {
                nAt = i;
            }
        }
        // A new key starts at zero, so the lines below treat new and existing rows alike. Example:
        // a TX donor with 3 receipts totalling 150 makes {TX,1,3,150}; a second TX donor with 2
        // receipts of 50 makes {TX,2,5,200}.
        if (nAt == 0)
        {
            RT.AAdd(aLevel, new __Array(new __Usual[] { cKey, 0, 0, (__Float)0 }));
            nAt = RT.ALen(aLevel);
        }
        __Array aRow = (__Array)aLevel[(int)nAt - 1];
        aRow[1] = aRow[1] + 1;
        aRow[2] = aRow[2] + nCount;
        aRow[3] = (__Float)aRow[3] + nAmount;
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        // Each level is {heading, rows}. AddTo fills the rows, and the sections print in this
        // order.
        __Array aLevels = new __Array(new __Usual[] {
            new __Array(new __Usual[] { "State", new __Array(new __Usual[0]) }),
            new __Array(new __Usual[] { "Congressional District", new __Array(new __Usual[0]) }),
            new __Array(new __Usual[] { "State Senate District", new __Array(new __Usual[0]) }),
            new __Array(new __Usual[] { "State House District", new __Array(new __Usual[0]) }) });
        // The CSV starts with its header row. The printed rows are appended later, and so is a
        // total row when a file is named.
        __Array aCsv = new __Array(new __Usual[] { new __Array(new __Usual[] { "Level", "District", "Donors", "Receipts", "Amount" }) });
        int nChecked = 0, nCounted = 0, nDonors = 0, nReceipts = 0;
        __Float nTotal = 0;

        ReCalc(96);
        ReportPrintHelp.Say(oFxHelp, "Counting");
        ReportPrintHelp.BarInit(oPrintBar, oRopnKsh.RecCount);
        oRopnKsh.GoTop();
        // One outer pass per donor. The inner loop always skips at least the record it starts on
        // and ends at the first change of OANO, so the scan always moves forward.
        while (!(bool)oRopnKsh.EoF)
        {
            RT.DoEvents();
            // Breaking here still prints the report, using the counts gathered so far.
            if (lAbortPrint)
            {
                break;
            }
            __Usual nAno = oRopnKsh.FIELDGET("OANO");
            int nCount = 0;
            __Float nAmount = 0;
            // The master is sought once per donor. A donor missing from the master, or failing
            // KeySelect, has every receipt stepped over but none counted.
            bool lDonor = (bool)oMaster.Seek(nAno, false, false) && (bool)KeySelect();
            while (!(bool)oRopnKsh.EoF && __Usual.__InexactEquals(oRopnKsh.FIELDGET("OANO"), nAno))
            {
                // A receipt counts only in branch GLOnBRANCHNO and within the dates. When cCat is
                // given, the receipt's trimmed category must also equal it.
                if (lDonor && __Usual.__InexactEquals(oRopnKsh.FIELDGET("FBRANCH"), ZipCodes.Functions.GLOnBRANCHNO)
                    && (RT.Empty(dDate1) || (__Date)oRopnKsh.FIELDGET("ODATE") >= dDate1)
                    && (RT.Empty(dDate2) || (__Date)oRopnKsh.FIELDGET("ODATE") <= dDate2)
                    && (cCat.Length == 0 || __Usual.__InexactEquals(Core.AllTrim((string)oRopnKsh.FIELDGET("OCAT")), cCat)))
                {
                    nCount++;
                    nAmount = nAmount + (__Float)oRopnKsh.FIELDGET("OAMT");
                    ReportPrintHelp.Say(oFxCounted, RT.Str2((__Float)(++nCounted), 7));
                }
                oRopnKsh.Skip(1);
                ReportPrintHelp.Say(oFxChecked, RT.Str2((__Float)(++nChecked), 7));
                ReportPrintHelp.BarStep(oPrintBar);
            }
            // Donors with no counted receipt are left out of every level and out of the totals.
            if (nCount > 0)
            {
                string cState = Core.Upper((string)oMaster.FIELDGET("FSTATE"));
                nDonors++;
                nReceipts += nCount;
                nTotal = nTotal + nAmount;
                AddTo((__Array)aLevels[0, 1], cState, nCount, nAmount);
                // District keys put the state first, so equal district numbers in different states
                // stay apart. Str2 right-justifies the number: TX with FCONG 7 gives "TX" + " " +
                // " 7" = "TX  7". House districts use width 3.
                AddTo((__Array)aLevels[1, 1], cState + " " + RT.Str2((__Float)oMaster.FIELDGET("FCONG"), 2), nCount, nAmount);
                AddTo((__Array)aLevels[2, 1], cState + " " + RT.Str2((__Float)oMaster.FIELDGET("FSENATE"), 2), nCount, nAmount);
                AddTo((__Array)aLevels[3, 1], cState + " " + RT.Str2((__Float)oMaster.FIELDGET("FHOUSE"), 3), nCount, nAmount);
            }
        }

        ReportPrintHelp.Say(oFxHelp, "Generating Report");
        PageHeader();
        FcSay(nLineNo, nBegCol, "Donors with receipts between " + ZipCodes.Functions.XDateSpell(dDate1, false, false) + " and " + ZipCodes.Functions.XDateSpell(dDate2, false, false)
            + (cCat.Length > 0 ? "  Category " + cCat : ""), __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        for (int nLevel = 1; nLevel <= 4; nLevel++)
        {
            __Array aRows = (__Array)aLevels[nLevel - 1, 1];
            // Rows are sorted by their key text, which keeps each state's districts together.
            RT.ASort(aRows, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((a, b) => RT.__StringCompare((string)((__Array)a)[0], (string)((__Array)b)[0]) < 0), "{|a,b| a[1] < b[1]}"));
            // A section heading starts a new page when fewer than six lines remain, so it is not
            // left alone at the foot of a page.
            if (nLineNo >= nMaxLin - 6)
            {
                PageHeader();
            }
            Midline(1);
            FcSay(nLineNo, nBegCol, aLevels[nLevel - 1, 0], __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 50, "Donors", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, 62, "Receipts", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, 78, "Amount", __Usual._NIL, 2, true, false, 32);
            AddLine(1);
            for (int i = 1; i <= (int)RT.ALen(aRows); i++)
            {
                if (nLineNo >= nMaxLin - 3)
                {
                    PageHeader();
                }
                // A blank key, such as a donor with no FSTATE on the State level, prints as
                // (none).
                FcSay(nLineNo, nBegCol + 2, RT.Empty(aRows[i - 1, 0]) ? "(none)" : aRows[i - 1, 0], __Usual._NIL, 1, false, false, 32);
                FnSay(nLineNo, 50, aRows[i - 1, 1], "9,999,999", 2, false, false, 32);
                FnSay(nLineNo, 62, aRows[i - 1, 2], "9,999,999", 2, false, false, 32);
                FnSay(nLineNo, 78, aRows[i - 1, 3], "999,999,999.99", 2, false, false, 32);
                AddLine(1);
                RT.AAdd(aCsv, new __Array(new __Usual[] { aLevels[nLevel - 1, 0], aRows[i - 1, 0], aRows[i - 1, 1], aRows[i - 1, 2], aRows[i - 1, 3] }));
            }
        }
        // Every counted donor is in exactly one row of each level, so each section's Donors column
        // adds up to this total.
        Midline(1);
        FcSay(nLineNo, nBegCol, "Totals", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 50, nDonors, "9,999,999", 2, true, false, 32);
        FnSay(nLineNo, 62, nReceipts, "9,999,999", 2, true, false, 32);
        FnSay(nLineNo, 78, nTotal, "999,999,999.99", 2, true, false, 32);
        AddLine(1);
        PageFooter("End of Report");

        if (cFileName.Length > 0)
        {
            RT.AAdd(aCsv, new __Array(new __Usual[] { "Total", "", nDonors, nReceipts, nTotal }));
            Exp2CSV(aCsv, cFileName);
        }
        return lSomethingPrinted;
    }
}
