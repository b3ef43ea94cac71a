/*
 * Counts the voters in a master file, grouped by county or by county, municipality, ward and
 * precinct, who match enough of a set of election criteria to reach each of several thresholds,
 * and prints these counts as a report, optionally also writing them as comma-separated text.
 * InitValues must run first: it stores the selections, builds the county and party filter strings,
 * keeps the election criteria that are set, and opens the export file. PrinterExpose then filters
 * the file and walks it in runs of consecutive records that share a key, using CntyPctLoop to test
 * each record. It passes each run's tallies to CntySave or PctSave, which merge them into shared
 * aDetail rows. It then prints those rows under the headings from PostPageHeader and writes the
 * same figures to the export file.
 */
using System;
using System.Linq;
using XSharp.VO;

public class SupervoterPrint : XPrintBase
{
    /// <summary>
    /// Master voter file; PrinterExpose replaces its filter and moves its record pointer.
    /// </summary>
    private XUseFile oMaster;
    private XSharp.__Array aCounty;
    private XSharp.__Array aParty;
    private string cCounties;
    private string cParties;
    /// <summary>
    /// Pairs of {election slot number, criterion string}, one per election criterion that is set;
    /// slot numbers are 1 to 24 and pick a character of FVOTES.
    /// </summary>
    private XSharp.__Array aElect;
    /// <summary>
    /// Pairs of {threshold, running report total}; the second element collects the grand total
    /// printed on the "Report Total" line.
    /// </summary>
    private XSharp.__Array aOccurs;
    private bool lExcel;
    /// <summary>
    /// Chooses precinct grouping over county grouping; this sets the grouping key, the detail row
    /// layout, the column positions and the export columns.
    /// </summary>
    private bool lPrecinct;
    private XFixedText oFxHelp;
    private XProgressBar oPrintBar;
    /// <summary>
    /// One row per group, in order of first appearance. County rows are {county, voters, 8
    /// threshold counts}; precinct rows are {county, muntwp, ward, precinct, voters, 8 threshold
    /// counts}.
    /// </summary>
    private XSharp.__Array aDetail;
    /// <summary>
    /// Handle of the export file, opened in InitValues and closed at the end of PrinterExpose, only
    /// when lExcel is set.
    /// </summary>
    private unsafe void * pHandle;
    /// <summary>
    /// Static, so every instance shares these row and column indexes; CntySave and PctSave use them
    /// as loop and search variables.
    /// </summary>
    internal static uint CountyRow;
    internal static uint CountyColumn;
    internal static uint PctRow;
    internal static uint PctColumn;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCounty", "cMuntwp", "cWard", "cPrecinct" })]
    public virtual XSharp.__Usual CntyPctLoop(params XSharp.__Usual[] x)
    {
        int xCbCount = x != null ? x.Length : 0;
        XSharp.__Usual cCounty = xCbCount >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual cMuntwp = xCbCount >= 2 ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual cWard = xCbCount >= 3 ? x[2] : XSharp.__Usual._NIL;
        XSharp.__Usual cPrecinct = xCbCount >= 4 ? x[3] : XSharp.__Usual._NIL;
        bool RETURN = false;
        // The record belongs to the current group when its key equals the one passed in, so the
        // caller's inner loop stops at the first record with a different key.
        if (lPrecinct)
        {
            // Compares the concatenated four-field key instead of each field separately. The
            // fields come from fixed-width records, so the concatenation still lines up field by
            // field.
            RETURN = XSharp.__Usual.__InexactEquals(this.oMaster.FIELDGET("FCOUNTY") + this.oMaster.FIELDGET("FMUNTWP") + this.oMaster.FIELDGET("FWARD") + this.oMaster.FIELDGET("FPCT"), cCounty + cMuntwp + cWard + cPrecinct);
        }
        else
        {
            RETURN = XSharp.__Usual.__InexactEquals(this.oMaster.FIELDGET("FCOUNTY"), cCounty);
        }
        return RETURN;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCounty", "aSubTotal", "nSVoters" })]
    public virtual XSharp.__Usual CntySave(params XSharp.__Usual[] x)
    {
        // The helper object holds the county for the AScan callback; the string passed with it is
        // the codeblock's source text.
        CountyTotals totals = new CountyTotals();
        int xCbCount = x != null ? x.Length : 0;
        totals.cCounty = xCbCount >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual aSubTotal = xCbCount >= 2 ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual nSVoters = xCbCount >= 3 ? x[2] : XSharp.__Usual._NIL;
        // Searches for an existing row first, because a county can come up in more than one run
        // when its records are not consecutive; the counts then add up in one row.
        CountyRow = XSharp.RT.Functions.AScan(this.aDetail, new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(totals.MatchesCounty), " { |x| x[1] = cCounty }"));
        // AScan returns 0 when nothing matches, so a new row goes at the end and CountyRow becomes
        // its 1-based position.
        if (CountyRow == 0)
        {
            CountyRow = XSharp.RT.Functions.ALen(this.aDetail) + 1;
            // The new row starts as {county, 0}, and the loop below appends eight zeros, giving
            // ten elements.
            this.aDetail.Add(new XSharp.__Array(new XSharp.__Usual[] { totals.cCounty, (XSharp.__Usual)0 }));
            for (CountyColumn = 1; CountyColumn <= 8; CountyColumn += 1)
            {
                ((XSharp.__Array)this.aDetail[(int)CountyRow - 1]).Add(0);
            }
        }
        // Element 1 holds the voter count; the threshold counts start at element 2, so threshold
        // column 1 lands in element 2 and column 8 in element 9.
        this.aDetail[(int)CountyRow - 1, 1] = this.aDetail[(int)CountyRow - 1, 1] + nSVoters;
        for (CountyColumn = 1; CountyColumn <= 8; CountyColumn += 1)
        {
            this.aDetail[(int)CountyRow - 1, (int)CountyColumn + 2 - 1] = this.aDetail[(int)CountyRow - 1, (int)CountyColumn + 2 - 1] + ((XSharp.__Array)aSubTotal)[(int)CountyColumn - 1];
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMaster", "aCounty", "aParty", "aElections", "aOccurs", "lPrecinct", "lExcel", "cFileName", "oPrintBar", "oFxHelp" })]
    public virtual unsafe XSharp.__Usual InitValues(params XSharp.__Usual[] x)
    {
        int xCbCount = x != null ? x.Length : 0;
        XSharp.__Usual oMaster = xCbCount >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual aCounty = xCbCount >= 2 ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual aParty = xCbCount >= 3 ? x[2] : XSharp.__Usual._NIL;
        XSharp.__Usual aElections = xCbCount >= 4 ? x[3] : XSharp.__Usual._NIL;
        XSharp.__Usual aOccurs = xCbCount >= 5 ? x[4] : XSharp.__Usual._NIL;
        XSharp.__Usual lPrecinct = xCbCount >= 6 ? x[5] : XSharp.__Usual._NIL;
        XSharp.__Usual lExcel = xCbCount >= 7 ? x[6] : XSharp.__Usual._NIL;
        XSharp.__Usual cFileName = xCbCount >= 8 ? x[7] : XSharp.__Usual._NIL;
        XSharp.__Usual oPrintBar = xCbCount >= 9 ? x[8] : XSharp.__Usual._NIL;
        XSharp.__Usual oFxHelp = xCbCount >= 10 ? x[9] : XSharp.__Usual._NIL;
        this.oMaster = (XUseFile)XSharp.__Usual.ToObject(oMaster);
        this.aCounty = (XSharp.__Array)aCounty;
        this.aParty = (XSharp.__Array)aParty;
        this.lExcel = (bool)lExcel;
        this.lPrecinct = (bool)lPrecinct;
        // cCounties and cParties join every selected code, each followed by a comma. The filter then
        // tests FCOUNTY$ or FPARTY$ against that joined string.
        this.cCounties = XSharp.Core.Functions.Space(0);
        int i;
        for (i = 1; i <= XSharp.RT.Functions.ALen((XSharp.__Array)aCounty); i += 1)
        {
            // For example, codes "05" and "12" give "05,12,", which the filter then tests with the
            // substring operator.
            this.cCounties=(string)((XSharp.__Usual)this.cCounties+((XSharp.__Array)aCounty)[i-1]+",");
        }
        this.cParties = XSharp.Core.Functions.Space(0);
        for (i = 1; i <= XSharp.RT.Functions.ALen((XSharp.__Array)aParty); i += 1)
        {
            this.cParties=(string)((XSharp.__Usual)this.cParties+((XSharp.__Array)aParty)[i-1]+",");
        }
        // Each threshold is paired with a zeroed report total, so the caller's array is read but
        // never changed.
        this.aOccurs = new XSharp.__Array();
        for (i = 1; i <= XSharp.RT.Functions.ALen((XSharp.__Array)aOccurs); i += 1)
        {
            this.aOccurs.Add(new XSharp.__Array(new XSharp.__Usual[] { ((XSharp.__Array)aOccurs)[i-1], (XSharp.__Usual)0 }));
        }
        this.oPrintBar = (XProgressBar)XSharp.__Usual.ToObject(oPrintBar);
        this.oFxHelp = (XFixedText)XSharp.__Usual.ToObject(oFxHelp);
        this.aElect = new XSharp.__Array();
        // Reads exactly 24 slots, so aElections needs at least 24 entries. Empty slots are
        // dropped, and each kept criterion carries its original slot number so it can still find
        // its FVOTES position.
        for (i = 1; i <= 24; i += 1)
        {
            if (!XSharp.RT.Functions.Empty(((XSharp.__Array)aElections)[i-1]))
            {
                this.aElect.Add(new XSharp.__Array(new XSharp.__Usual[] { (XSharp.__Usual)i, ((XSharp.__Array)aElections)[i-1] }));
            }
        }
        // The header row is written without a line end. PrinterExpose later adds one ",k of n"
        // column per threshold and then the line break.
        if (this.lExcel)
        {
            this.pHandle = (void*)XSharp.Core.Functions.FCreate(XSharp.Core.Functions.AllTrim((string)cFileName));
            if (this.lPrecinct)
            {
                XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, "County,MunTwp,Ward,Precinct,Voters");
            }
            else
            {
                XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, "County,Voters");
            }
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCounty", "cMuntwp", "cWard", "cPrecinct", "aSubTotal", "nSVoters" })]
    public virtual XSharp.__Usual PctSave(params XSharp.__Usual[] x)
    {
        // Holds the four-part key that the MatchesPct callback reads during AScan.
        PctTotals totals = new PctTotals();
        int xCbCount = x != null ? x.Length : 0;
        totals.cCounty = xCbCount >= 1 ? x[0] : XSharp.__Usual._NIL;
        totals.cMuntwp = xCbCount >= 2 ? x[1] : XSharp.__Usual._NIL;
        totals.cWard = xCbCount >= 3 ? x[2] : XSharp.__Usual._NIL;
        totals.cPrecinct = xCbCount >= 4 ? x[3] : XSharp.__Usual._NIL;
        XSharp.__Usual aSubTotal = xCbCount >= 5 ? x[4] : XSharp.__Usual._NIL;
        XSharp.__Usual nSVoters = xCbCount >= 6 ? x[5] : XSharp.__Usual._NIL;
        // Looks for a row with all four key parts matching; a precinct that comes up again in a
        // later run adds to its first row.
        PctRow = XSharp.RT.Functions.AScan(this.aDetail, new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(totals.MatchesPct), " { |x| x[1] = cCounty  .AND. x[2] = cMuntwp  .AND. x[3] = cWard  .AND. x[4] = cPrecinct}"));
        if (PctRow == 0)
        {
            PctRow = XSharp.RT.Functions.ALen(this.aDetail) + 1;
            // The new row starts as {county, muntwp, ward, precinct, 0}; eight zeros are added
            // below, giving thirteen elements.
            this.aDetail.Add(new XSharp.__Array(new XSharp.__Usual[] { totals.cCounty, totals.cMuntwp, totals.cWard, totals.cPrecinct, (XSharp.__Usual)0 }));
            // Shows the number of precinct rows found so far in the parent window's FxPctFound
            // control, for example "1,234".
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxPctFound")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)PctRow, "999,999"));
            for (PctColumn = 1; PctColumn <= 8; PctColumn += 1)
            {
                ((XSharp.__Array)this.aDetail[(int)PctRow - 1]).Add(0);
            }
        }
        // Element 4 holds the precinct's voter count, and the threshold counts take elements 5 to
        // 12.
        this.aDetail[(int)PctRow - 1, 4] = this.aDetail[(int)PctRow - 1, 4] + nSVoters;
        for (PctColumn = 1; PctColumn <= 8; PctColumn += 1)
        {
            this.aDetail[(int)PctRow - 1, (int)PctColumn + 5 - 1] = this.aDetail[(int)PctRow - 1, (int)PctColumn + 5 - 1] + ((XSharp.__Array)aSubTotal)[(int)PctColumn - 1];
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nStartCol", "nCheckCols", "nFont" })]
    public virtual XSharp.__Usual PostPageHeader(params XSharp.__Usual[] x)
    {
        int xCbCount = x != null ? x.Length : 0;
        XSharp.__Usual nStartCol = xCbCount >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual nCheckCols = xCbCount >= 2 ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual nFont = xCbCount >= 3 ? x[2] : XSharp.__Usual._NIL;
        int i;
        XSharp.__Symbol symDd;
        string cElection = "";
        // The party block is printed only when parties were selected; each party's description
        // takes its own line at column 22.
        if (XSharp.RT.Functions.ALen(this.aParty) != 0)
        {
            // XSayDesc looks up the party codes in this code file, so its order is set to CODE
            // first.
            ZipCodes.Functions.GLOoIVCODES0.SetOrder("CODE");
            FcSay(nLineNo, nBegCol, "Party", XSharp.__Usual._NIL, 1, true, false, nFont);
            for (i = 1; i <= XSharp.RT.Functions.ALen(this.aParty); i += 1)
            {
                FcSay(nLineNo, 22, ZipCodes.Functions.XSayDesc("Y", (string)this.aParty[i-1], ZipCodes.Functions.GLOoIVCODES0), XSharp.__Usual._NIL, 1, false, false, nFont);
                AddLine(1);
            }
            AddLine(1);
        }
        FcSay(nLineNo, nBegCol, "Elections:", XSharp.__Usual._NIL, 1, true, false, nFont);
        for (i = 1; i <= XSharp.RT.Functions.ALen(this.aElect); i += 1)
        {
            cElection = (string)this.aElect[i-1,1];
            // Turns the criterion into readable text, for example "+" becomes "Voted" and "-"
            // becomes "Didn't Vote".
            cElection = XSharp.RT.Functions.StrTran(cElection, "+", "Voted");
            cElection = XSharp.RT.Functions.StrTran(cElection, "-", "Didn't Vote");
            // Builds the field name from the slot number, so slot 3 gives Str2 " 3", trimmed to
            // "DFE3". The election's label is read from that field, starting at character 6.
            symDd = XSharp.RT.Functions.String2Symbol("DFE"+XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((XSharp.__Float)this.aElect[i-1,0],2)));
            FcSay(nLineNo, 22, XSharp.Core.Functions.SubStr2((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(symDd), 6), XSharp.__Usual._NIL, 1, false, false, nFont);
            FcSay(nLineNo, 40, cElection, XSharp.__Usual._NIL, 1, false, false, nFont);
            AddLine(1);
        }
        AddLine(1);
        int nShowColumn;
        // Each value column is 10 wide, so a start of 26 puts "Voters" at 26 and the thresholds at
        // 36, 46 and so on; PrinterExpose uses the same steps for the figures.
        nShowColumn = (int)nStartCol;
        FcSay(nLineNo, nShowColumn, "Voters", XSharp.__Usual._NIL, 2, true, false, 32);
        nShowColumn += 10;
        for (i = 1; i <= XSharp.RT.Functions.ALen(this.aOccurs); i += 1)
        {
            // Each threshold heading reads "k of n", where n is the number of selected elections.
            FcSay(nLineNo, nShowColumn, XSharp.RT.Functions.Str2((XSharp.__Float)this.aOccurs[i-1,0],1) + " of " + XSharp.RT.Functions.Str2((XSharp.__Float)(double)XSharp.RT.Functions.ALen(this.aElect),1), XSharp.__Usual._NIL, 2, true, false, 32);
            nShowColumn += 10;
        }
        // These labels go on the same line as the value headings, to the left of them, before the
        // line is advanced and underlined.
        FcSay(nLineNo, nBegCol, "County", XSharp.__Usual._NIL, 1, true, false, 32);
        if (this.lPrecinct)
        {
            FcSay(nLineNo, 22, "Municipality/Twp", XSharp.__Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 38, "Ward, Precinct", XSharp.__Usual._NIL, 1, true, false, 32);
        }
        AddLine(1);
        Midline(1);
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override unsafe XSharp.__Usual PrinterExpose(params XSharp.__Usual[] x)
    {
        int lbVoted;
        int nAscol;
        int i;
        int nEnd;
        int nStart;
        int nShowColumn;
        int nNumColm;
        int nDetailCol;
        string cFilter = "";
        string cCounty = "";
        string cMuntwp = "";
        string cWard = "";
        string cPct = "";
        string cBuffer1 = "";
        XSharp.__Float nLastPrintLine = 0;
        this.ReCalc(this.lPrecinct ? 128 : 96);
        // nEnd is the column of the voter count, further right in precinct mode to leave room for
        // the location columns. nStart is passed on as the font for the detail lines.
        nEnd = this.lPrecinct ? 58 : 26;
        nStart = this.lPrecinct ? 32 : 0;
        // Rebuilt on every call, so printing again starts from empty rows.
        aDetail=new XSharp.__Array();
        cFilter = XSharp.Core.Functions.Space(0);
        // Builds an expression for the master file's filter: county and party lists joined with
        // .AND., and always a test that FSSN or FVOTES is non-empty.
        if (!XSharp.RT.Functions.Empty(cCounties))
        {
            cFilter = "FCOUNTY$\""+cCounties+"\"";
        }
        if (!XSharp.RT.Functions.Empty(cParties))
        {
            if (!XSharp.RT.Functions.Empty(cFilter))
            {
                cFilter = cFilter+" .AND. FPARTY$\""+cParties+"\"";
            }
            else
            {
                cFilter = "FPARTY$\""+cParties+"\"";
            }
        }
        if (!XSharp.RT.Functions.Empty(cFilter))
        {
            cFilter += " .AND. ((!EMPTY(FSSN)) .OR. !EMPTY(FVOTES))";
        }
        else
        {
            cFilter += "(!EMPTY(FSSN)) .OR. !EMPTY(FVOTES)";
        }
        // Calling SetFilter with no arguments first clears any filter left from earlier, and the
        // call after it sets the new one.
        this.oMaster.SetFilter();
        this.oMaster.SetFilter(XSharp.__Usual._NIL, cFilter);
        // lbVoted first holds the number of election criteria; in the print loops below it is
        // reused as a column counter.
        lbVoted = (int)XSharp.RT.Functions.ALen(this.aElect);
        // The first threshold is the gate: a voter matching fewer elections than it is not added
        // to any threshold column.
        nAscol = (int)this.aOccurs[0,0];
        nNumColm = (int)XSharp.RT.Functions.ALen(this.aOccurs);
        XSharp.__Float nFound1;
        XSharp.__Float nFound2;
        XSharp.__Float nFound3;
        XSharp.__Float nFound4;
        XSharp.__Float nFound5;
        XSharp.__Float nFound6;
        XSharp.__Float nFound7;
        XSharp.__Float nFound8;
        XSharp.__Array aSubTotal;
        XSharp.__Float nSVoters;
        int nV;
        nFound8 = 0;
        nFound7 = nFound8;
        nFound6 = nFound7;
        nFound5 = nFound6;
        nFound4 = nFound5;
        nFound3 = nFound4;
        nFound2 = nFound3;
        nFound1 = nFound2;
        // Per-run tallies, one per threshold; eight slots, matching the eight columns of each
        // aDetail row, so at most eight thresholds fit.
        aSubTotal = new XSharp.__Array(new XSharp.__Usual[] { 0, 0, 0, 0, 0, 0, 0, 0 });
        this.oFxHelp.Buffer = "Checking File";
        XSharp.__Float nCnt;
        // The record count under the filter sets the size of the progress bar, which advances once
        // per record.
        nCnt = (XSharp.__Float)this.oMaster.Count();
        this.oPrintBar.InitShow(nCnt);
        this.oFxHelp.Buffer = "Processing "+XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Transform(nCnt, "9,999,999"))+" records.";
        this.oMaster.GoTop();
        // Each pass of the outer loop handles one run of consecutive records that share the key
        // read from the current record.
        while (!(bool)this.oMaster.EoF)
        {
            XSharp.RT.Functions.DoEvents();
            // An abort stops the scan only between runs. The report is then skipped, but the
            // export file is still closed below.
            if (this.lAbortPrint)
            {
                break;
            }
            cCounty = (string)this.oMaster.FIELDGET("FCOUNTY");
            cMuntwp = (string)this.oMaster.FIELDGET("FMUNTWP");
            cWard = (string)this.oMaster.FIELDGET("FWARD");
            cPct = (string)this.oMaster.FIELDGET("FPCT");
            for (i = 1; i <= 8; i += 1)
            {
                aSubTotal[i - 1] = 0;
            }
            nSVoters = 0;
            // The inner loop moves the pointer with Skip, so the run ends when CntyPctLoop sees a
            // record with a different key.
            while ((bool)this.CntyPctLoop(cCounty, cMuntwp, cWard, cPct))
            {
                nSVoters += 1;
                nV = 0;
                // nV counts how many election criteria this voter matches.
                for (i = 1; i <= lbVoted; i += 1)
                {
                    // FVOTES holds one character per election slot, and the slot number picks the
                    // character.
                    cBuffer1 = XSharp.Core.Functions.SubStr3((string)this.oMaster.FIELDGET("FVOTES"), (uint)this.aElect[i-1,0], 1);
                    // A blank position means no vote in that election, which matches only criteria
                    // containing "-".
                    if (XSharp.RT.Functions.Empty(cBuffer1))
                    {
                        if (XSharp.Core.Functions.Instr("-", (string)this.aElect[i-1,1]))
                        {
                            nV += 1;
                        }
                    }
                    else
                    {
                        // A vote matches when its character appears in the criterion, or when the
                        // criterion contains "+" (any vote).
                        if (XSharp.Core.Functions.Instr(cBuffer1, (string)this.aElect[i-1,1]) || XSharp.Core.Functions.Instr("+", (string)this.aElect[i-1,1]))
                        {
                            nV += 1;
                        }
                    }
                }
                if (nV >= nAscol)
                {
                    // Walks the thresholds from last to first and adds the voter to every
                    // threshold that nV reaches. With thresholds {2,3,4} and nV = 3, the voter is
                    // counted under 3 and 2 but not 4.
                    for (i = nNumColm; i >= 1; i -= 1)
                    {
                        if ((XSharp.__Usual)nV >= this.aOccurs[i-1,0])
                        {
                            // Besides the run tally, the matching on-screen counter FxFound1 to
                            // FxFound8 is updated; these counters keep growing across all runs.
                            aSubTotal[i - 1] += 1;
                            if (i == 1)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound1")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound1 = nFound1 + 1), "9,999,999"));
                            }
                            else if (i == 2)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound2")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound2 = nFound2 + 1), "9,999,999"));
                            }
                            else if (i == 3)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound3")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound3 = nFound3 + 1), "9,999,999"));
                            }
                            else if (i == 4)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound4")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound4 = nFound4 + 1), "9,999,999"));
                            }
                            else if (i == 5)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound5")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound5 = nFound5 + 1), "9,999,999"));
                            }
                            else if (i == 6)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound6")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound6 = nFound6 + 1), "9,999,999"));
                            }
                            else if (i == 7)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound7")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound7 = nFound7 + 1), "9,999,999"));
                            }
                            else if (i == 8)
                            {
                                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oParentWD, "FxFound8")), "Buffer", (XSharp.__Usual)XSharp.RT.Functions.Transform((double)(nFound8 = nFound8 + 1), "9,999,999"));
                            }
                        }
                    }
                }
                this.oPrintBar.Advance(1);
                this.oMaster.Skip(1);
            }
            // The run's tallies go into the report totals before being merged into the detail
            // rows.
            for (i = 1; i <= XSharp.RT.Functions.ALen(this.aOccurs); i += 1)
            {
                this.aOccurs[i-1,1] = this.aOccurs[i-1,1] + aSubTotal[i-1];
            }
            nLastPrintLine = nLastPrintLine + nSVoters;
            if (this.lPrecinct)
            {
                PctSave(cCounty, cMuntwp, cWard, cPct, aSubTotal, nSVoters);
            }
            else
            {
                CntySave(cCounty, aSubTotal, nSVoters);
            }
        }
        // Nothing is printed after an abort, and the partly filled aDetail is dropped.
        if (!this.lAbortPrint)
        {
            PageHeader();
            PostPageHeader(nEnd, nNumColm, nStart);
            // 1-based position of the voter count in a detail row; the code subtracts 1 for the
            // 0-based index, so thresholds follow in the next positions.
            nDetailCol = this.lPrecinct ? 5 : 2;
            for (i = 1; i <= XSharp.RT.Functions.ALen(this.aDetail); i += 1)
            {
                // Starts a new page with headings when fewer than four lines remain.
                if (this.nLineNo > (this.nMaxLin-4))
                {
                    PageHeader();
                    PostPageHeader(nEnd, nNumColm, nStart);
                }
                // The county code is shown as its name, through SayCounty with the branch state.
                FcSay(this.nLineNo, this.nBegCol, ZipCodes.Functions.SayCounty(this.aDetail[i-1,0], ZipCodes.Functions.GLOcBRNSTATE, 0), XSharp.__Usual._NIL, 1, false, false, nStart);
                if (this.lPrecinct)
                {
                    FcSay(this.nLineNo, 22, this.aDetail[i-1,1], XSharp.__Usual._NIL, 1, false, false, 32);
                    FcSay(this.nLineNo, 38, this.aDetail[i-1,2], XSharp.__Usual._NIL, 1, false, false, 32);
                    FcSay(this.nLineNo, 41, this.aDetail[i-1,3], XSharp.__Usual._NIL, 1, false, false, 32);
                }
                nShowColumn = nEnd;
                FnSay(this.nLineNo, nShowColumn, this.aDetail[i-1,nDetailCol - 1], "9,999,999", 2, false, false, nStart);
                nShowColumn += 10;
                // Prints one count per threshold, taken from the row positions right after the
                // voter count.
                for (lbVoted = 1; lbVoted <= XSharp.RT.Functions.ALen(this.aOccurs); lbVoted += 1)
                {
                    FnSay(this.nLineNo, nShowColumn, this.aDetail[i-1,lbVoted + nDetailCol - 1], "9,999,999", 2, false, false, nStart);
                    nShowColumn += 10;
                }
                AddLine(1);
            }
            // The total line shows the sum of every run's voter count and the report totals stored
            // in aOccurs.
            Midline(1);
            FcSay(this.nLineNo, this.nBegCol, "Report Total", XSharp.__Usual._NIL, 1, true, false, nStart);
            nShowColumn = nEnd;
            FnSay(this.nLineNo, nShowColumn, nLastPrintLine, "9,999,999", 2, true, false, nStart);
            nShowColumn += 10;
            for (i = 1; i <= XSharp.RT.Functions.ALen(this.aOccurs); i += 1)
            {
                FnSay(this.nLineNo, nShowColumn, this.aOccurs[i-1,1], "9,999,999", 2, true, false, nStart);
                nShowColumn += 10;
            }
            PageFooter("End of Report");
            if (this.lExcel)
            {
                nDetailCol = this.lPrecinct ? 5 : 2;
                for (i = 1; i <= XSharp.RT.Functions.ALen(this.aOccurs); i += 1)
                {
                    // Finishes the header row from InitValues with one ",k of n" column per
                    // threshold.
                    XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, ","+XSharp.RT.Functions.Str2((XSharp.__Float)this.aOccurs[i-1,0],1)+" of "+XSharp.RT.Functions.Str2((XSharp.__Float)(double)XSharp.RT.Functions.ALen(this.aElect),1));
                }
                XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, "\r\n");
                for (i = 1; i <= XSharp.RT.Functions.ALen(this.aDetail); i += 1)
                {
                    XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, ZipCodes.Functions.SayCounty(this.aDetail[i-1,0], ZipCodes.Functions.GLOcBRNSTATE, 0));
                    if (this.lPrecinct)
                    {
                        XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, ","+XSharp.Core.Functions.AllTrim((string)this.aDetail[i-1,1])+","+XSharp.Core.Functions.AllTrim((string)this.aDetail[i-1,2])+","+XSharp.Core.Functions.AllTrim((string)this.aDetail[i-1,3]));
                    }
                    // Starts at 0 so that the voter count comes first, then the threshold counts:
                    // with county rows and three thresholds this writes elements 1 to 4.
                    for (lbVoted = 0; lbVoted <= XSharp.RT.Functions.ALen(this.aOccurs); lbVoted += 1)
                    {
                        XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, ","+XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC((XSharp.__Float)this.aDetail[i-1,lbVoted + nDetailCol - 1], 10, 0)));
                    }
                    XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, "\r\n");
                }
                XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, "Report Total");
                if (this.lPrecinct)
                {
                    // Three empty fields line the totals up under the Voters column, past the
                    // MunTwp, Ward and Precinct columns.
                    XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, ",,,");
                }
                XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, ","+XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC(nLastPrintLine, 10, 0)));
                for (i = 1; i <= XSharp.RT.Functions.ALen(this.aOccurs); i += 1)
                {
                    XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, ","+XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC((XSharp.__Float)this.aOccurs[i-1,1], 10, 0)));
                }
                XSharp.Core.Functions.FWrite((System.IntPtr)this.pHandle, "\r\n");
            }
        }
        // Closed whenever export was requested, including after an abort.
        if (this.lExcel)
        {
            XSharp.Core.Functions.FClose((System.IntPtr)this.pHandle);
        }
        return this.lSomethingPrinted;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public SupervoterPrint(params XSharp.__Usual[] x) : base(x) {
        // Gives the filter strings an empty default until InitValues fills them.
        cCounties = cCounties ?? "";
        cParties = cParties ?? "";
    }

    /// <summary>
    /// Holds the county for the AScan callback in CntySave; MatchesCounty tests a detail row's
    /// first element.
    /// </summary>
    private sealed class CountyTotals
    {
        public XSharp.__Usual cCounty;

        internal XSharp.__Usual MatchesCounty(XSharp.__Usual x)
        {
            return XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)x)[0], cCounty);
        }
    }

    private sealed class PctTotals
    {
        public XSharp.__Usual cCounty;
        public XSharp.__Usual cMuntwp;
        public XSharp.__Usual cWard;
        public XSharp.__Usual cPrecinct;

        /// <summary>
        /// True only when all four key parts of a detail row match, using the same inexact
        /// comparison that CntyPctLoop uses.
        /// </summary>
        internal XSharp.__Usual MatchesPct(XSharp.__Usual x)
        {
            return XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)x)[0], cCounty) && XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)x)[1], cMuntwp) && XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)x)[2], cWard) && XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)x)[3], cPrecinct);
        }
    }

}
