/*
 * Prints a report of itemized contributions and disbursements for one date range, grouped by
 * category and then by client, building on StateRepPrint. PrinterExpose drives the run. RptSearch
 * first scans oRopnKsh and then oEopnKsh in DATE order, filters rows by amount, type, PGYR and
 * category, and asks ChkThreshold before calling Itemize; ChkThreshold sums the client's history
 * through ContExpAccum. RptPrn then walks oDclxxx once for "C" and once for "D", starting a page
 * for each category, and RptPrn2 prints each client's block with optional totals from GetAggr and
 * ContExpAccum. InitValues must run before printing, because it loads the settings and column
 * layout that every later step reads.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VOGUIClasses.Functions;
using static ZipCodes.Functions;


/// <summary>
/// Holds three kinds of data: the form settings InitValues reads (thresholds, column switches,
/// cycle start), the column layout derived from them, and the running state of a print pass. That
/// state covers the current client's cClient and cKey, the client counter nLoopCnt, and the page
/// and report totals nPTotal and nRptTot. RptSearch, RptPrn2, ContExpAccum and GetAggr all share
/// cClient, so it must be set before either totalling method is called.
/// </summary>
public class STRepPrint : StateRepPrint {
    /// <summary>
    /// Class Member: cCat
    /// </summary>
    private string cCat;
    /// <summary>
    /// Class Member: cPGYR
    /// </summary>
    private string cPGYR;
    /// <summary>
    /// Class Member: nItemC
    /// </summary>
    private __Float nItemC;
    /// <summary>
    /// Class Member: nItemE
    /// </summary>
    private __Float nItemE;
    /// <summary>
    /// Class Member: nPeriodE
    /// </summary>
    private __Float nPeriodE;
    /// <summary>
    /// Class Member: nPeriodC
    /// </summary>
    private __Float nPeriodC;
    /// <summary>
    /// Class Member: nElectionC
    /// </summary>
    private __Float nElectionC;
    /// <summary>
    /// Class Member: nElectionE
    /// </summary>
    private __Float nElectionE;
    /// <summary>
    /// Class Member: nYearC
    /// </summary>
    private __Float nYearC;
    /// <summary>
    /// Class Member: nYearE
    /// </summary>
    private __Float nYearE;
    /// <summary>
    /// Class Member: nCycleC
    /// </summary>
    private __Float nCycleC;
    /// <summary>
    /// Class Member: nCycleE
    /// </summary>
    private __Float nCycleE;
    /// <summary>
    /// Class Member: cElleliaOrder
    /// </summary>
    private string cElleliaOrder;
    /// <summary>
    /// Class Member: lAlpha
    /// </summary>
    private bool lAlpha;
    /// <summary>
    /// Class Member: nStartPage
    /// </summary>
    private ushort nStartPage;
    /// <summary>
    /// Class Member: lOccupation
    /// </summary>
    private bool lOccupation;
    /// <summary>
    /// Class Member: lEmployer
    /// </summary>
    private bool lEmployer;
    /// <summary>
    /// Class Member: lEmplAddr
    /// </summary>
    private bool lEmplAddr;
    /// <summary>
    /// Class Member: lPgyr
    /// </summary>
    private bool lPgyr;
    /// <summary>
    /// Class Member: lContDesc
    /// </summary>
    private bool lContDesc;
    /// <summary>
    /// Class Member: lInKindDesc
    /// </summary>
    private bool lInKindDesc;
    /// <summary>
    /// Class Member: lInKindTot
    /// </summary>
    private bool lInKindTot;
    /// <summary>
    /// Class Member: lUnitemizedTot
    /// </summary>
    private bool lUnitemizedTot;
    /// <summary>
    /// Class Member: lReportAggr
    /// </summary>
    private bool lReportAggr;
    /// <summary>
    /// Class Member: lElectionAggr
    /// </summary>
    private bool lElectionAggr;
    /// <summary>
    /// Class Member: lYearAggr
    /// </summary>
    private bool lYearAggr;
    /// <summary>
    /// Class Member: lCycleAggr
    /// </summary>
    private bool lCycleAggr;
    /// <summary>
    /// Class Member: lCThreshold
    /// </summary>
    private bool lCThreshold;
    /// <summary>
    /// Class Member: lEThreshold
    /// </summary>
    private bool lEThreshold;
    /// <summary>
    /// Class Member: dCycleStart
    /// </summary>
    private __Date dCycleStart;
    /// <summary>
    /// Class Member: cKey
    /// </summary>
    private string cKey;
    /// <summary>
    /// Class Member: cClient
    /// </summary>
    private string cClient;
    /// <summary>
    /// Class Member: cABCString
    /// </summary>
    private string cABCString;
    /// <summary>
    /// Class Member: nRptTot
    /// </summary>
    private __Float nRptTot;
    /// <summary>
    /// Class Member: nLoopCnt
    /// </summary>
    private uint nLoopCnt;
    /// <summary>
    /// Class Member: nPTotal
    /// </summary>
    private __Float nPTotal;
    /// <summary>
    /// Class Member: nAdrLen
    /// </summary>
    private ushort nAdrLen;
    /// <summary>
    /// Class Member: nEmpLen
    /// </summary>
    private ushort nEmpLen;
    /// <summary>
    /// Class Member: nPGYRLen
    /// </summary>
    private ushort nPGYRLen;
    /// <summary>
    /// Class Member: nTypeLen
    /// </summary>
    private ushort nTypeLen;
    /// <summary>
    /// Class Member: nContCol
    /// </summary>
    private int nContCol;
    /// <summary>
    /// Class Member: nAdrCol
    /// </summary>
    private int nAdrCol;
    /// <summary>
    /// Class Member: nEmpCol
    /// </summary>
    private int nEmpCol;
    /// <summary>
    /// Class Member: nDescCol
    /// </summary>
    private int nDescCol;
    /// <summary>
    /// Class Member: nPGYRCol
    /// </summary>
    private int nPGYRCol;
    /// <summary>
    /// Class Member: nAmtCol
    /// </summary>
    private int nAmtCol;
    /// <summary>
    /// Class Member: nAggrCol
    /// </summary>
    private int nAggrCol;
    /// <summary>
    /// Class Member: nTypeCol
    /// </summary>
    private int nTypeCol;
    /// <summary>
    /// Class Member: nDateCol
    /// </summary>
    private int nDateCol;

    /// <summary>
    /// Check the various thresholds to see whether the activity is to be itemized
    /// </summary>
    /// <param name="cLoop">C=Contributions, D=Disbursements</param>
    /// <returns>False if a threshold is set and its accumulated total is below it - Activity is not itemized; otherwise true</returns>
    [ClipperCallingConvention(new string[] { "cLoop" })]
    public virtual __Usual ChkThreshold(params __Usual[] x) {
        __Usual cLoop = (x?.Length ?? 0) < 1 ? __Usual._NIL : x[0];
        Boolean lItemize;

        // Itemizing is the default; only a threshold that is switched on and not reached turns it
        // off.
        lItemize = true;
        // Any cLoop other than "C" falls to the else branch and is judged against the expenditure
        // thresholds and oEopnKsh.
        if (__Usual.__InexactEquals(cLoop, "C")) {
            if (lCThreshold) {
                // This is an else-if chain, so the first non-zero threshold whose accumulated
                // total falls short suppresses itemizing, and the later thresholds are not
                // checked. A zero threshold is skipped, which is how a threshold is switched off.
                // For example, with nPeriodC 200 and nElectionC 0, a client whose total for the
                // date range is 150 is not itemized.
                if (nPeriodC > 0 && (__Float) ContExpAccum("D", oRopnKsh) < nPeriodC) {   
                    lItemize = false;
                } else if (nElectionC > 0 && (__Float) ContExpAccum("E", oRopnKsh) < nElectionC) {
                    lItemize = false;
                } else if (nYearC > 0 && (__Float) ContExpAccum("Y", oRopnKsh) < nYearC) {
                    lItemize = false;
                } else if (nCycleC > 0 && (__Float) ContExpAccum("L", oRopnKsh) < nCycleC) {
                    lItemize = false;
                }
            }
        } else {
            // The expenditure side mirrors the contribution chain with the E thresholds.
            // InitValues sets lEThreshold only when their sum is above zero, so with all four at
            // zero oEopnKsh is not scanned here at all.
            if (lEThreshold) {
                if (nPeriodE > 0 && (__Float) ContExpAccum("D", oEopnKsh) < nPeriodE) {
                    lItemize = false;
                } else if (nElectionE > 0 && (__Float) ContExpAccum("E", oEopnKsh) < nElectionE) {
                    lItemize = false;
                } else if (nYearE > 0 && (__Float) ContExpAccum("Y", oEopnKsh) < nYearE) {
                    lItemize = false;
                } else if (nCycleE > 0 && (__Float) ContExpAccum("L", oEopnKsh) < nCycleE) {
                    lItemize = false;
                }
            }
        }
        return lItemize;
    }

    /// <summary>
    /// Calculate the period total
    /// </summary>
    /// <param name="cSearch">The period code</param>
    /// <param name="oServer">Names the server with the data</param>
    /// <returns>The total for the period code</returns>
    [ClipperCallingConvention(new string[] { "cSearch", "oServer" })]
    public virtual __Usual ContExpAccum(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual cSearch = xPCount >= 1 ? x[0] : __Usual._NIL;
        __Usual oServer = xPCount >= 2 ? x[1] : __Usual._NIL;
        __Float fTotal;
        Int32 nOldRec;
        String cOrder;
        Boolean lSkip;

        // fTotal starts at zero, so a client with no rows, or none on the current branch, yields 0
        // and falls short of any threshold above zero.
        fTotal = 0;
        // The record number and order are saved so the caller's own scan of this server resumes
        // where it was; RptSearch walks oRopnKsh and oEopnKsh in DATE order while ChkThreshold
        // calls in here.
        nOldRec = (Int32) IVarGet(__Usual.ToObject(oServer), "Recno");
        cOrder = (String) Send(oServer, "OrderInfo", 5);
        // The scan needs FILE order, where the client's rows follow the point Seek finds. The
        // order is switched only when it differs, and it is put back after the loop.
        if (cOrder != "FILE") {
            Send(oServer, "SetOrder", "FILE");
        }
        // The seek uses the string cClient while the loop test compares _oano with Val(cClient);
        // the loop stops at the first row of another client or at end of file.
        Send(oServer, "Seek", cClient, false, false);
        while (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._oano), Val(cClient)) && ! (Boolean) IVarGet(__Usual.ToObject(oServer), "Eof")) {
            // lSkip true means the row's amount is added, and each period code clears it for rows
            // outside its window. A code without a window, such as "S", keeps every row it
            // reaches.
            lSkip = true;
            // Rows of other branches are stepped over without being counted.
            if (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._fbranch), GLOnBRANCHNO)) {
                // Code "E" keeps only rows whose _opgyr matches cPGYR, the PGYR value InitValues
                // read from the form.
                if (__Usual.__InexactEquals(cSearch, "E")) {
                    if (__Usual.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._opgyr), cPGYR)) {
                        lSkip = false;
                    }
                } else if (__Usual.__InexactEquals(cSearch, "D")) {
                    // Code "D" keeps rows dated from dDate1 through dDate2 inclusive; for example,
                    // with a row of 100 inside the range and one of 50 after dDate2, the total is
                    // 100.
                    if ((__Date) Send(oServer, "FIELDGET", FormSymbols._odate) < dDate1 || (__Date) Send(oServer, "FIELDGET", FormSymbols._odate) > dDate2) {
                        lSkip = false;
                    }
                } else if (__Usual.__InexactEquals(cSearch, "Y")) {
                    // Code "Y" keeps rows in the same calendar year as dDate2, including rows that
                    // year dated after dDate2.
                    if (Year((__Date) Send(oServer, "FIELDGET", FormSymbols._odate)) != Year(dDate2)) {
                        lSkip = false;
                    }
                } else if (__Usual.__InexactEquals(cSearch, "L")) {
                    // Code "L" keeps rows from dCycleStart through dDate2.
                    if ((__Date) Send(oServer, "FIELDGET", FormSymbols._odate) < dCycleStart || (__Date) Send(oServer, "FIELDGET", FormSymbols._odate) > dDate2) {
                        lSkip = false;
                    }
                } else if (__Usual.__InexactEquals(cSearch, "S") && __Usual.__InexactEquals(IVarGet(__Usual.ToObject(oServer), "Recno"), nOldRec)) {
                    break;
                }
                if (lSkip == true) {
                    fTotal = fTotal + (__Float) Send(oServer, "FIELDGET", FormSymbols._oamt);
                }
            }
            // Skip(1) runs for every row, counted or not, so the loop moves on unless "S" breaks
            // out.
            Send(oServer, "Skip", 1);
        }
        // The order is restored before GoTo, which puts the caller back on the same record in its
        // own order.
        if (cOrder != "FILE") {
         Send(oServer, "SetOrder", cOrder);
        }
        Send(oServer, "GoTo", nOldRec);
        return fTotal;
    }

    /// <summary>
    /// Compute the client's aggregate total, reading the server backwards from the detail record
    /// </summary>
    /// <param name="cSearch">The period code</param>
    /// <param name="oServer">Names the server with the data</param>
    [ClipperCallingConvention(new string[] { "cSearch", "oServer" })]
    public virtual __Usual GetAggr(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual cSearch = xPCount >= 1 ? x[0] : __Usual._NIL;
        __Usual oServer = xPCount >= 2 ? x[1] : __Usual._NIL;
        __Float fTotal;
        Boolean lSkip;
        UInt32 nOldRecCnt;

        // The walk starts at the record number stored in the _record field of oDclxxx's current
        // detail row. The caller must therefore have oDclxxx on a row of this client, which is why
        // RptPrn2 calls this before its row loop moves oDclxxx.
        fTotal = 0;
        nOldRecCnt = (UInt32) oDclxxx.FIELDGET(FormSymbols._record);
        // No order is set here: walking backward relies on the server's current order keeping a
        // client's rows together, and PrinterExpose sets both open servers to FILE before
        // printing.
        Send(oServer, "GoTo", nOldRecCnt);
        // The walk stops at the first earlier row of another client or at beginning of file, and
        // the starting row itself is counted. For example, if one client has rows of 40, 60 and
        // 100 and the detail row points at the 60 row, code "E" with matching elections gives 100.
        while (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._oano), Val(cClient)) && ! (Boolean) IVarGet(__Usual.ToObject(oServer), "Bof")) {
            // The inclusion rules are the same as in ContExpAccum, except that there is no "S"
            // code.
            lSkip = true;
            if (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._fbranch), GLOnBRANCHNO)) {
                if (__Usual.__InexactEquals(cSearch, "E")) {
                    if (__Usual.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._opgyr), cPGYR)) {
                            lSkip = false;
                    }
                } else if (__Usual.__InexactEquals(cSearch, "D")) {
                    if ((__Date) Send(oServer, "FIELDGET", FormSymbols._odate) < dDate1 || (__Date) Send(oServer, "FIELDGET", FormSymbols._odate) > dDate2) {
                            lSkip = false;
                    }
                } else if (__Usual.__InexactEquals(cSearch, "Y")) {
                    if (Year((__Date) Send(oServer, "FIELDGET", FormSymbols._odate)) != Year(dDate2)) {
                            lSkip = false;
                    }
                } else if (__Usual.__InexactEquals(cSearch, "L")) {
                    if ((__Date) Send(oServer, "FIELDGET", FormSymbols._odate) < dCycleStart || (__Date) Send(oServer, "FIELDGET", FormSymbols._odate) > dDate2) {
                            lSkip = false;
                    }
                }
                if (lSkip == true) {
                    fTotal = fTotal + (__Float) Send(oServer, "FIELDGET", FormSymbols._oamt);
                }
            }
            // The server is left where the walk stopped; code that needs a position afterwards
            // sets it again itself.
            Send(oServer, "Skip", -1);
        }
        return fTotal;
    }

    /// <summary>
    /// Initialize contribution and Expenditure Reports
    /// </summary>
    /// <param name="oMaster">Names the Master Server</param>
    /// <param name="oMastr2">Names the Master2 Server</param>
    /// <param name="oMasSup">Names the MasterSUP Server</param>
    /// <param name="oDclxxx">Names the receipts or disbursements detail dataserver</param>
    /// <param name="oRopnKsh">Names the contribution dataserver</param>
    /// <param name="oEopnKsh">Names the expenditures dataserver</param>
    /// <param name="oLogHis">Names the receipts or disbursements logical history dataserver</param>
    /// <param name="oComKsh">Names the committee master dataserver</param>
    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public override __Usual InitValues(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual oMaster = xPCount >= 1 ? x[0] : __Usual._NIL;
        __Usual oMastr2 = xPCount >= 2 ? x[1] : __Usual._NIL;
        __Usual oMasSup = xPCount >= 3 ? x[2] : __Usual._NIL;
        __Usual oDclxxx = xPCount >= 4 ? x[3] : __Usual._NIL;
        __Usual oRopnKsh = xPCount >= 5 ? x[4] : __Usual._NIL;
        __Usual oEopnKsh = xPCount >= 6 ? x[5] : __Usual._NIL;
        __Usual oLogHis = xPCount >= 7 ? x[6] : __Usual._NIL;
        __Usual oComKsh = xPCount >= 8 ? x[7] : __Usual._NIL;
        __Usual oPrintBar = xPCount >= 9 ? x[8] : __Usual._NIL;
        __Usual oFxHelp = xPCount >= 10 ? x[9] : __Usual._NIL;

        // Base initialisation comes first; everything after it reads from oParentWD, a member this
        // class does not declare.
        base.InitValues(oMaster, oMastr2, oMasSup, oDclxxx, oRopnKsh, oEopnKsh, oLogHis, oComKsh, oPrintBar, oFxHelp);

        // Each setting is read by name from a control on oParentWD, with SLE Buffer values cast to
        // the field's type.
        nAmtFwd = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "AmtFwdSLE")), "Buffer");
        cRptState = (String) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "StateSLE")), "Buffer");
        cCmteID = (String) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "CmteIDSLE")), "Buffer");
        cCat = (String) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "CatSLE")), "Buffer");
        cPGYR = (String) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "PGYRSLE")), "Buffer");
        nItemC = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ItemCSLE")), "Buffer");
        nItemE = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ItemESLE")), "Buffer");
        // The eight threshold amounts feed ChkThreshold; a zero amount switches that single test
        // off.
        nPeriodE = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "PeriodESLE")), "Buffer");
        nPeriodC = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "PeriodCSLE")), "Buffer");
        nElectionC = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ElectionCSLE")), "Buffer");
        nElectionE = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ElectionESLE")), "Buffer");
        nYearC = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "YearCSLE")), "Buffer");
        nYearE = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "YearESLE")), "Buffer");
        nCycleC = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"CycleCSLE")),"Buffer");
        nCycleE = (__Float) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"CycleESLE")),"Buffer");
        // A threshold side is switched on only when its four amounts sum above zero. For example,
        // PeriodC 200 with the other three at 0 turns on lCThreshold, and ChkThreshold then tests
        // only the period total.
        if (nPeriodC + nElectionC + nYearC + nCycleC > 0) {
           lCThreshold = true;
        }
        if (nPeriodE+nElectionE+nYearE+nCycleE > 0) {
           lEThreshold = true;
        }
        // lAlpha later picks FORMNAME rather than FORMDATE as the order of oDclxxx, and it
        // suppresses the earmark note in RptPrn2.
        lAlpha = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"AlphaCBX")),"Checked");
        nStartPage = (ushort) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "StartPageSLE")), "Buffer");
        // nStyle takes the numeric value of the radio group's Value and is handed to XMakeName in
        // PacInfo.
        nStyle = (byte) Val((String) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"NStyleRBG")),"Value"));
        lOccupation = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"OccupationCBX")),"Checked");
        lEmployer = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"EmployerCBX")),"Checked");
        lEmplAddr = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"EmplAddrCBX")),"Checked");
        lPgyr = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"PGYRCBX")),"Checked");
        lContDesc = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"ContDescCBX")),"Checked");
        lInKindDesc = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"InKindDescCBX")),"Checked");
        lInKindTot = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"InKindTotCBX")),"Checked");
        lUnitemizedTot = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"UnitemizedTotCBX")),"Checked");
        lReportAggr = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"ReportAggrCBX")),"Checked");
        lElectionAggr = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"ElectionAggrCBX")),"Checked");
        lYearAggr = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"YearAggrCBX")),"Checked");
        lCycleAggr = (bool) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"CycleAggrCBX")),"Checked");
        // dCycleStart opens the window for the "L" code in ContExpAccum and GetAggr; the window
        // runs through dDate2.
        dCycleStart = (__Date) IVarGet(__Usual.ToObject(IVarGet(oParentWD,"CycleStartSLE")),"Buffer");

        // The column positions below are derived from nEndCol as it stands after ReCalc(96).
        ReCalc(96);
        // Address text starts at column 6, and disbursement purposes use column 36, the same
        // column as occupation and employer lines.
        nAdrCol = 6;
        nDescCol = 36;
        // nEmpCol 0 means no occupation or employer column is printed; RptPrn2 and PostPageHeader
        // test it for above zero.
        if (lEmployer || lEmplAddr || lOccupation) {
            nEmpCol = 36;
        } else {
         nEmpCol = 0;
        }
        // The right-hand columns count back from the amount column. With nEndCol 120, the date is
        // at 90, PGYR at 99 and type at 104.
        nAmtCol = nEndCol;
        nDateCol = nAmtCol - 30;
        if (lPgyr) {
            nPGYRCol = nAmtCol - 21;
        } else {
            nPGYRCol = 0;
        }
        if (lContDesc) {
            nTypeCol = nAmtCol - 16;
        } else {
         nTypeCol = 0;
        }
        // nAggrCol stays 0, so PostPageHeader prints neither of its aggregate headings.
        nAggrCol = 0;
        // These widths drive the padding in RptPrn2 and MakeLine; with nPGYRLen and nTypeLen above
        // zero, MakeLine adds both of those columns.
        nAdrLen = 34;
        nEmpLen = 34;
        nPGYRLen = 5;
        nTypeLen = 5;
        // nContCol equals nAmtCol, so the amount headings and page totals line up with the printed
        // amounts.
        nContCol = nEndCol;
        return __Usual._NIL;
    }

    /// <summary>
    /// Put a 2-line contribution onto the report
    /// </summary>
    /// <param name="nTemCnt">Names the array element to be printed</param>
    /// <param name="aAddr">Names the contributor name & address array</param>
    /// <param name="aEmpl">Names the employer name & address array</param>
    /// <param name="aDate">Names the date array</param>
    /// <param name="aPGYR">Names the year-election array</param>
    /// <param name="aType">Names the contribution description array</param>
    /// <param name="aAmnt">Names the amount or election array</param>
    /// <param name="aAggr">Names the aggregated amount received or disbursed this election</param>
    [ClipperCallingConvention(new string[] { "nTemCnt", "aAddr", "aEmpl", "aDate", "aPGYR", "aType", "aAmnt", "aAggr" })]
    public virtual __Usual MakeLine(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual nTemCnt = xPCount >= 1 ? x[0] : __Usual._NIL;
        __Usual aAddr = xPCount >= 2 ? x[1] : __Usual._NIL;
        __Usual aEmpl = xPCount >= 3 ? x[2] : __Usual._NIL;
        __Usual aDate = xPCount >= 4 ? x[3] : __Usual._NIL;
        __Usual aPGYR = xPCount >= 5 ? x[4] : __Usual._NIL;
        __Usual aType = xPCount >= 6 ? x[5] : __Usual._NIL;
        __Usual aAmnt = xPCount >= 7 ? x[6] : __Usual._NIL;
        __Usual aAggr = xPCount >= 8 ? x[7] : __Usual._NIL;
        String cLine;

        // Builds one fixed-width text row from element nTemCnt (1-based) of each array. An array
        // shorter than nTemCnt contributes spaces of that column's width instead, which keeps the
        // columns aligned from row to row.
        cLine = Space(0);
        // Example: with nTemCnt 3 and aAddr holding two lines, the row starts with 36 spaces,
        // which is nAdrLen 34 plus the two-space gap.
        if ((__Usual) ALen((__Array) aAddr) >= nTemCnt) {
            cLine = (String) (((__Array) aAddr)[(int) nTemCnt - 1] + (__Usual) Space(2));
        } else {
            cLine = Space((uint) (nAdrLen + 2));
        }
        if (nEmpLen > 0) {
            cLine = (String) ((__Usual) cLine + ((__Usual) ALen((__Array) aEmpl) >= nTemCnt ? ((__Array) aEmpl)[(int) nTemCnt - 1] + (__Usual) Space(2) : (__Usual) Space((uint) (nEmpLen + 2))));
        }
        // A missing date falls back to 10 spaces.
        cLine = (String) ((__Usual) cLine + ((__Usual) ALen((__Array) aDate) >= nTemCnt ? ((__Array) aDate)[(int) nTemCnt - 1] : (__Usual) Space(10)));
        if (nPGYRLen > 0) {
            cLine = (String) ((__Usual) (cLine + Space(2)) + ((__Usual) ALen((__Array) aPGYR) >= nTemCnt ? ((__Array) aPGYR)[(int) nTemCnt - 1] : (__Usual) Space(nPGYRLen)));
        }
        // The gap before the type column is one space when a PGYR column comes before it, and two
        // otherwise.
        if (nTypeLen > 0) {
            if (nPGYRLen > 0) {
                cLine += Space(1);
            } else {
                cLine += Space(2);
            }
            cLine = (String) ((__Usual) cLine + ((__Usual) ALen((__Array) aType) >= nTemCnt ? ((__Array) aType)[(int) nTemCnt - 1] : (__Usual) Space(nTypeLen)));
        }
        // Amounts are formatted by Str3 to width 10 with two decimals, or given 10 spaces when
        // absent; the aggregate column is added only when lElectionAggr is set.
        cLine += (__Usual) ALen((__Array) aAmnt) >= nTemCnt ? Str3((__Float) ((__Array) aAmnt)[(int) nTemCnt - 1], 10, 2) : Space(10);
        if (lElectionAggr) {
            cLine += (__Usual) ALen((__Array) aAggr) >= nTemCnt ? Str3((__Float) ((__Array) aAggr)[(int) nTemCnt - 1], 10, 2) : Space(10);
        }
        return cLine;
    }

    /// <summary>
    /// Compute each client's name & address
    /// </summary>
    /// <param name="nClient">Names the FORMNO to locate the client in MASTER2 or MASTER</param>
    [ClipperCallingConvention(new string[] { "nClient" })]
    public virtual __Usual PacInfo(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual nClient = xPCount >= 1 ? x[0] : __Usual._NIL;
        String cName;

        // A name is returned only when the client is found in oMastr2 and at least one of its
        // address fields is non-empty. In both branches the address goes into the C_ADDR1 to C_ZIP
        // members.
        cName = "";
        // The five address fields are joined and tested with Empty, so blank padding alone counts
        // as no address.
        if ((Boolean) Send(oMastr2, "Seek", nClient, false, false) && !Empty((String) Send(oMastr2, "FIELDGET", FormSymbols._faddr1) + (String) Send(oMastr2, "FIELDGET", FormSymbols._faddr2) + (String) Send(oMastr2, "FIELDGET", FormSymbols._fcity) + (String) Send(oMastr2, "FIELDGET", FormSymbols._fstate) + (String) Send(oMastr2, "FIELDGET", FormSymbols._fzip))) {
            cName = XMakeName("", (String) Send(oMastr2, "FIELDGET", FormSymbols._ffirst), "", (String) Send(oMastr2, "FIELDGET", FormSymbols._flast), (String) Send(oMastr2, "FIELDGET", FormSymbols._ftitle), 0, nStyle);
            C_ADDR1 = RTrim((String) Send(oMastr2, "FIELDGET", FormSymbols._faddr1));
            C_ADDR2 = RTrim((String) Send(oMastr2, "FIELDGET", FormSymbols._faddr2));
            C_CITY = RTrim((String) Send(oMastr2, "FIELDGET", FormSymbols._fcity));
            C_STATE = RTrim((String) Send(oMastr2, "FIELDGET", FormSymbols._fstate));
            C_ZIP = RTrim((String) Send(oMastr2, "FIELDGET", FormSymbols._fzip));
        } else {
            // In the fallback the name is empty and the address comes from whatever record oMaster
            // is on, since no seek is done here. RptPrn2 calls this with 0 just after seeking
            // oMaster, so the address used is that record's.
            cName = Space(0);
            C_ADDR1 = RTrim((String) Send(oMaster, "FIELDGET", FormSymbols._faddr1));
            C_ADDR2 = RTrim((String) Send(oMaster, "FIELDGET", FormSymbols._faddr2));
            C_CITY = RTrim((String) Send(oMaster, "FIELDGET", FormSymbols._fcity));
            C_STATE = RTrim((String) Send(oMaster, "FIELDGET", FormSymbols._fstate));
            C_ZIP = RTrim((String) Send(oMaster, "FIELDGET", FormSymbols._fzip));
        }
        return cName;
    }

    /// <summary>
    /// Prepare and print a report page header
    /// </summary>
    /// <param name="cLoop">'C' or 'D'</param>
    [ClipperCallingConvention(new string[] { "cLoop" })]
    public override __Usual PageHeader(params __Usual[] x) {
        __Usual cLoop = (x?.Length ?? 0) < 1 ? __Usual._NIL : x[0];

        // A page-total footer closes the previous page only if a page has been printed and this
        // pass has printed at least one client. RptPrn zeroes nLoopCnt at the start of each pass,
        // so the first page of a pass gets no footer for the previous pass, whose total RptPrn
        // prints itself.
        if (nPageNo > 0 && nLoopCnt != 0) {
            Midline(2);
            // The label sits 9 columns left of nContCol with the total at nContCol; nPTotal is
            // then zeroed for the new page.
            FcSay(nLineNo, nContCol - 9, "Total " + (__Usual.__InexactEquals(cLoop, "C") ? "Contributions" : "Expenditures") + " this Page:", __Usual._NIL, 2, true, false, 2);
            FnSay(nLineNo, nContCol, nPTotal, "9999999.99", 2, true, false, 2);
            nPTotal = 0;
        }
        // base.PageHeader is called without cLoop.
        base.PageHeader();
        return __Usual._NIL;
    }

    /// <summary>
    /// Print the report page header
    /// </summary>
    /// <param name="cLoop">C or D</param>
    [ClipperCallingConvention(new string[] { "cLoop", "cTemCat" })]
    public virtual __Usual PostPageHeader(params __Usual[] x) {
        __Usual cLoop = (x?.Length ?? 0) < 1 ? __Usual._NIL : x[0];
        __Usual cTemCat = (x?.Length ?? 0) < 2 ? __Usual._NIL : x[1];

        // Prints the period, then the PGYR line when cPGYR is set, then two heading rows. Their
        // labels depend on cLoop and on which columns InitValues enabled, and a column set to 0 is
        // left out.
        BoldOn();
        FcSay(nLineNo, 6, "Period:   " + XDateSpell(dDate1, false, false) + " to " + XDateSpell(dDate2, false, false), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        if (! Empty(cPGYR)) {
            FcSay(nLineNo, 6, "Election: " + XSayPGYR(cPGYR), __Usual._NIL, 1, false, false, 2);
            AddLine(1);
        }
        Midline(1);
        // Contributions get the contributor heading. With both occupation and employer set, the
        // first row says "Occupation" and the second says "and Employer".
        if (__Usual.__InexactEquals(cLoop, "C")) {
            FcSay(nLineNo, nAdrCol, "Contributor's", __Usual._NIL, 1, true, false, 1);
            if (lOccupation && lEmployer) {
                FcSay(nLineNo, nEmpCol, "Occupation", __Usual._NIL, 1, true, false, 1);
            }
        }
        if (nTypeCol > 0) {
           FcSay(nLineNo, nTypeCol, "Type of", __Usual._NIL, 1, true, false, 1);
        }
        FcSay(nLineNo, nContCol, "Amount", __Usual._NIL, 2, true, false, 1);
        if (nAggrCol > 0) {
           FcSay(nLineNo, nAggrCol + 9, "this", __Usual._NIL, 2, true, false, 1);
        }
        AddLine(1);
        FcSay(nLineNo, nAdrCol, "Name and Address", __Usual._NIL, 1, true, false, 1);
        if (nEmpCol > 0 && __Usual.__InexactEquals(cLoop, "C")) {
            // When lEmplAddr alone makes nEmpCol non-zero, neither flag holds and the else branch
            // prints "and Employer".
            if (lOccupation && !lEmployer) {
                FcSay(nLineNo, nEmpCol, "Occupation", __Usual._NIL, 1, true, false, 1);
            } else if (! lOccupation && lEmployer) {
                FcSay(nLineNo, nEmpCol, "Employer", __Usual._NIL, 1, true, false, 1);
            } else {
                FcSay(nLineNo, nEmpCol, "and Employer", __Usual._NIL, 1, true, false, 1);
            }
        }
        if (__Usual.__InexactEquals(cLoop, "D")) {
            FcSay(nLineNo, nDescCol, "Purpose of Disbursement", __Usual._NIL, 1, true, false, 1);
        }
        // The date heading is indented 3 columns past nDateCol.
        FcSay(nLineNo, nDateCol+3, "Date", __Usual._NIL, 1, true, false, 1);
        if (nPGYRCol > 0) {
            FcSay(nLineNo, nPGYRCol, "For", __Usual._NIL, 1, true, false, 1);
        }
        if (nTypeCol > 0) {
            FcSay(nLineNo, nTypeCol, (__Usual.__InexactEquals(cLoop, "C") ? "Receipt":"Disbursement"), __Usual._NIL, 1, true, false, 1);
        }
        if (__Usual.__InexactEquals(cLoop, "C")) {
            FcSay(nLineNo, nContCol, "Received", __Usual._NIL, 2, true, false, 1);
        }
        if (nAggrCol > 0) {
            FcSay(nLineNo, nAggrCol+2, "Election", __Usual._NIL, 2, true, false, 1);
        }
        BoldOff();
        AddLine(1);
        Midline(2);
        // nPTotal is also zeroed here, so each page's total counts only what is printed after the
        // headings.
        nPTotal = 0;
        return __Usual._NIL;
    }

    /// <summary>
    /// Control the execution of a printed report
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] x) {
        
        // The search runs first. If it returns false after an abort, nothing is printed and
        // lSomethingPrinted is returned unchanged.
        if (! (Boolean) RptSearch()) {
            return lSomethingPrinted;
        }
        // The master servers are put in FILE order for the client-number seeks done in RptPrn2 and
        // PacInfo.
        oMaster.SetOrder("FILE");
        oMastr2.SetOrder("FILE");
        oMasSup.SetOrder("FILE");
        // cElleliaOrder is kept in a field so that RptPrn2 can return oDclxxx to this order after
        // summing a client in FILE order.
        cElleliaOrder = lAlpha ? "FORMNAME" : "FORMDATE";
        oDclxxx.SetOrder(cElleliaOrder);
        oDclxxx.GoTop();
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new Range(1, oDclxxx.RecCount);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oFxHelp.Buffer = "Generating Report";
        // A start page of 0 keeps the base page number; otherwise nPageNo is set one below
        // nStartPage.
        if (nStartPage > 0) {
            nPageNo = nStartPage - 1;
        }
        // Both open servers go to FILE order, which ContExpAccum and GetAggr rely on during
        // printing.
        oRopnKsh.SetOrder("FILE");
        oEopnKsh.SetOrder("FILE");
        // The disbursement pass runs only when the contribution pass returns true, so finding no
        // contributions, or an abort, skips it; the end-of-report footer prints in every case.
        if ((Boolean) RptPrn("C")) {
            RptPrn("D");
        }
        PageFooter("End of Report");
        return lSomethingPrinted;
    }

    /// <summary>
    /// Print the contributions or disbursements of the detail dataserver, category by category
    /// </summary>
    /// <param name="cLoop">C=Contribution, D=Disbursement</param>
    [ClipperCallingConvention(new string[] { "cLoop" })]
    public virtual __Usual RptPrn(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual cLoop = xPCount >= 1 ? x[0] : __Usual._NIL;
        String cTemCat;

        // Each pass zeroes nLoopCnt, so PageHeader prints no page total before the first client;
        // cABCString supplies the letters RptPrn2 uses to label its blocks.
        cTemCat = "";
        nLoopCnt = 0;
        cABCString = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        // Seek finds the first oDclxxx row for cLoop in the current order. When none exists, a
        // message is shown and false is returned, which also stops PrinterExpose from running the
        // disbursement pass.
        if (! (Boolean) oDclxxx.Seek(cLoop, false, false)) {
            MsgBox("No " + (__Usual.__InexactEquals(cLoop, "C") ? "Contributions" : "Disbursements") + " Found");
            return false;
        }
        // The outer loop makes one pass per _rptform category among rows whose _util equals cLoop.
        // Each category gets its title from StateHeader and starts on a fresh page.
        while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), cLoop) && ! (Boolean) oDclxxx.EoF) {
            cTemCat = (String) oDclxxx.FIELDGET(FormSymbols._rptform);
            StateHeader(cLoop, cTemCat);
            PageHeader(cLoop);
            PostPageHeader(cLoop, cTemCat);
            // In the inner loop, RptPrn2 prints one client and moves oDclxxx past all of that
            // client's rows, so this loop advances without a Skip of its own.
            while (__Usual.__InexactEquals(cTemCat, oDclxxx.FIELDGET(FormSymbols._rptform)) && __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), cLoop) && ! (Boolean) oDclxxx.EoF) {
                // ApplicationExec lets the window handle events between clients; an abort then
                // returns false with no closing total.
                ApplicationExec(1);
                if ((Boolean) lAbortPrint) {
                    return false;
                }
                // A new page starts when fewer than four lines remain. RptPrn2 makes its own
                // fuller check once it knows how tall the client's block is.
                if (nLineNo > nMaxLin - 4) {
                    PageHeader(cLoop);
                    PostPageHeader(cLoop, cTemCat);
                }
                RptPrn2(cLoop, cTemCat);
            }
        }
        // After the last category the final page total is printed directly, because no later
        // PageHeader call will print it.
        Midline(2);
        FcSay(nLineNo, nContCol - 9, "Total " +(__Usual.__InexactEquals(cLoop, "C") ? "Contributions" : "Expenditures") + " this Page:", __Usual._NIL, 2, true, false, 2);
        FnSay(nLineNo, nContCol, nPTotal, "9999999.99", 2, true, false, 2);
        return true;
    }

    /// <summary>
    /// Print cursor data lines
    /// </summary>
    /// <param name="cLoop">C or D</param>
    /// <param name="cTemCat">Category for the current print pass</param>
    [ClipperCallingConvention(new string[] { "cLoop", "cTemCat" })]
    public virtual __Usual RptPrn2(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual cLoop = xPCount >= 1 ? x[0] : __Usual._NIL;
        __Usual cTemCat = xPCount >= 2 ? x[1] : __Usual._NIL;
        __Float nTotal, nRptAggr, nEmpReqd;
        ushort nTemCnt;
        __Array aAdr, aName;
        __Array aOccu;
        __Array aDate;
        __Array aDesc;
        __Array aAmnt;
        __Array aAggr;
        __Array aCate;
        __Array aPGYR;
        UInt32 nAggTot, nEarmark;
        UInt32 nPos;
        Int32 nLineStart, nLine;
        String cStr;
        String cLabel;
        String cValue;

        // aName starts with three empty entries so that aName[0] can be assigned for the earmark
        // note even when the name is padded straight into aAdr.
        aName = new __Array(new __Usual[] { "", "", "" });
        aAdr = new __Array();
        aOccu = new __Array();
        aDate = new __Array();
        aDesc = new __Array();
        aAmnt = new __Array();
        aAggr = new __Array();
        aPGYR = new __Array();
        aCate = new __Array();
        // cClient becomes the _filenum of the current row; GetAggr, ContExpAccum and the row loop
        // below all read it.
        cKey = (String) oDclxxx.FIELDGET(FormSymbols._key);
        cClient = (String) oDclxxx.FIELDGET(FormSymbols._filenum);
        // nLoopCnt counts the clients printed in this pass, which lets PageHeader print a page
        // total.
        nLoopCnt = nLoopCnt + 1;
        nTotal = 0;
        nEarmark = 0;
        // When cKey occurs within "15", the name is a single line padded to nAdrLen. Otherwise
        // XSepDesc returns an array for the name, and each entry is padded to nAdrLen (34) so the
        // address column keeps a fixed width.
        if (Instr(cKey, "15")) {
            AAdd(aAdr, PadR(oDclxxx.FIELDGET(FormSymbols._name), nAdrLen, " "));
        } else {
            aName = XSepDesc(RTrim((String) oDclxxx.FIELDGET(FormSymbols._name)), nAdrLen);
            aAdr = AClone(aName);
            for (UInt16 wCnt = 1; wCnt <= ALen(aName); wCnt++) {
                aAdr[wCnt - 1] = PadR(aAdr[wCnt - 1], nAdrLen, " ");
            }
        }
        if (! Empty(oDclxxx.FIELDGET(FormSymbols._address1))) {
            AAdd(aAdr, PadR(oDclxxx.FIELDGET(FormSymbols._address1), nAdrLen, " "));
        }
        AAdd(aAdr, PadR(RTrim((String) oDclxxx.FIELDGET(FormSymbols._city)) + " " + (String) oDclxxx.FIELDGET(FormSymbols._state) + " " + (String) oDclxxx.FIELDGET(FormSymbols._zip), nAdrLen, " "));
        if (__Usual.__InexactEquals(cLoop, "C")) {
            if (lOccupation) {
                AAdd(aOccu, PadR(oDclxxx.FIELDGET(FormSymbols._occupation), nEmpLen, " "));
            }
            if (lEmployer) {
                AAdd(aOccu, PadR(oDclxxx.FIELDGET(FormSymbols._employer), nEmpLen, " "));
            }
            // The employer address is looked up in oMaster by client number. When _fahw is "W" the
            // oMaster address is used; otherwise, if _fehw is not "H", the oMastr2 address is
            // used. Each line is cut to nEmpLen by XReduce, and the zip to its first five
            // characters.
            if (lEmplAddr && Instr(cKey, "15")) {
                if ((Boolean) oMaster.Seek(Val(cClient), false, false)) {
                    if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._fahw), "W")) {
                        if (! Empty(oMaster.FIELDGET(FormSymbols._faddr1))) {
                           AAdd(aOccu, XReduce((String) oMaster.FIELDGET(FormSymbols._faddr1), nEmpLen, true, false));
                        }
                        if (! Empty(oMaster.FIELDGET(FormSymbols._faddr2))) {
                            AAdd(aOccu, XReduce((String) oMaster.FIELDGET(FormSymbols._faddr2), nEmpLen, true, false));
                        }
                        if (! Empty((String) oMaster.FIELDGET(FormSymbols._fcity) + (String) oMaster.FIELDGET(FormSymbols._fstate) + (String) oMaster.FIELDGET(FormSymbols._fzip))) {
                            AAdd(aOccu, XReduce(RTrim((String) oMaster.FIELDGET(FormSymbols._fcity)) + " " + (String) oMaster.FIELDGET(FormSymbols._fstate) + " " + SubStr3((String) oMaster.FIELDGET(FormSymbols._fzip), 1, 5), nEmpLen, true, false));
                        }
                    } else if (__Usual.__InexactNotEquals(oMaster.FIELDGET(FormSymbols._fehw), "H")) {
                        if ((Boolean) oMastr2.Seek(Val(cClient), false, false)) {
                            if (! Empty(oMastr2.FIELDGET(FormSymbols._faddr1))) {
                                AAdd(aOccu, XReduce((String) oMastr2.FIELDGET(FormSymbols._faddr1), nEmpLen, true, false));
                            }
                            if (! Empty(oMastr2.FIELDGET(FormSymbols._faddr2))) {
                                AAdd(aOccu, XReduce((String) oMastr2.FIELDGET(FormSymbols._faddr2), nEmpLen, true, false));
                            }
                            if (! Empty((String) oMastr2.FIELDGET(FormSymbols._fcity) + (String) oMastr2.FIELDGET(FormSymbols._fstate) + (String) oMastr2.FIELDGET(FormSymbols._fzip))) {
                                AAdd(aOccu, XReduce(RTrim((String) oMastr2.FIELDGET(FormSymbols._fcity)) + " " + (String) oMastr2.FIELDGET(FormSymbols._fstate) + " " + SubStr3((String) oMastr2.FIELDGET(FormSymbols._fzip), 1, 5), nEmpLen, true, false));
                            }
                        }
                    }
                }
            }
        }
        // The PGYR aggregate is taken before the loop below moves oDclxxx, because GetAggr starts
        // from the _record value of the current detail row.
        if (lElectionAggr) {
            AAdd(aAggr, GetAggr("E", (__Usual.__InexactEquals(cLoop, "C") ? oRopnKsh : oEopnKsh)));
        }
        // Collects one date and one amount per detail row of this client, plus purpose, form and
        // election when those are enabled. The loop ends on the next client's first row, where
        // RptPrn continues.
        while ((String) oDclxxx.FIELDGET(FormSymbols._filenum) == cClient && ! (Boolean) oDclxxx.EoF) {
            AAdd(aDate, DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)));
            AAdd(aAmnt, oDclxxx.FIELDGET(FormSymbols._amount));
            nTotal = nTotal + (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
            if (__Usual.__InexactEquals(cLoop, "D")) {
                AAdd(aDesc, oDclxxx.FIELDGET(FormSymbols._purpose));
            }
            if (lContDesc) {
                AAdd(aCate, oDclxxx.FIELDGET(FormSymbols._form));
            }
            if (lPgyr) {
                AAdd(aPGYR, oDclxxx.FIELDGET(FormSymbols._election));
            }
            // nEarmark keeps the _record value of the last row of this client whose _form is "E";
            // zero means there is none.
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._form), "E")) {
                nEarmark = (UInt32) oDclxxx.FIELDGET(FormSymbols._record);
            }
            oDclxxx.Skip(1);
        }
        // For the report aggregate, the position is saved, the client's rows are summed in FILE
        // order, and then cElleliaOrder and the saved record are restored so that RptPrn resumes
        // at the next client. "Rpt. Total" and the sum are appended to aDate and aAmnt together,
        // which keeps them on the same printed line.
        if (lReportAggr) {
            nRptAggr = 0;
            AAdd(aDate, "Rpt. Total");
            nAggTot = (UInt32) oDclxxx.RecNo;
            oDclxxx.SetOrder("FILE");
            if ((Boolean) oDclxxx.Seek(cClient, false, false)) {
                while ((String) oDclxxx.FIELDGET(FormSymbols._filenum) == cClient && ! (Boolean) oDclxxx.EoF) {
                    nRptAggr = nRptAggr + (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
                    oDclxxx.Skip(1);
                }
            }
            AAdd(aAmnt, nRptAggr);
            oDclxxx.SetOrder(cElleliaOrder);
            oDclxxx.GoTo(nAggTot);
        }
        // The year-to-date and cycle totals for contributions go into aDate only, as label text
        // with the amount embedded; the printing loop later splits such entries at "Total:".
        if (__Usual.__InexactEquals(cLoop, "C") && lYearAggr) {
            nEmpReqd = (__Float) ContExpAccum("Y", oRopnKsh);
            AAdd(aDate, "YTD Total: " + Str3(nEmpReqd, 10, 2));
        }
        if (__Usual.__InexactEquals(cLoop, "C") && lCycleAggr) {
            nEmpReqd = (__Float) ContExpAccum("L", oRopnKsh);
            AAdd(aDate, "Election Cycle Total: " + Str3(nEmpReqd, 10, 2));
        }
        nTemCnt = (ushort) Max(ALen(aAdr), ALen(aAmnt));
        nTemCnt = (ushort) Max(nTemCnt, ALen(aOccu));
        // The block height nTemCnt is the longest of the address, occupation, date, PGYR, type,
        // amount and aggregate arrays.
        nTemCnt = (ushort) Max(ALen(aAdr), Max(ALen(aOccu), Max(ALen(aDate), ALen(aPGYR))));
        nTemCnt = (ushort) Max(nTemCnt, Max(ALen(aCate), Max(ALen(aAmnt), ALen(aAggr))));
        // If the block would run past nMaxLin - 2, a new page with headings is started first, so
        // the block begins on a fresh page.
        if (nLineNo + nTemCnt > nMaxLin - 2) {
            PageHeader(cLoop);
            PostPageHeader(cLoop,cTemCat);
        }
        // A rule separates each block from the one before it, and nPageCnt also numbers the
        // blocks.
        if (nPageCnt > 0) {
            Midline(1);
        }
        nPageCnt = nPageCnt + 1;
        // Blocks are lettered "A." to "Z." for counts 1 to 26, then "AA.", "AB." and so on; for
        // example, count 28 gives "AB.".
        if (nPageCnt <= 26) {
            BaseCSay(nLineNo, nBegCol, SubStr3(cABCString, (uint) nPageCnt, 1) + ".");
        } else {
            BaseCSay(nLineNo, nBegCol, "A" + SubStr3(cABCString, (uint) (nPageCnt - 26), 1) + ".");
        }
        // Each column is printed downward from nLineStart on its own, so columns of different
        // lengths all share the block's first line.
        nLineStart = nLineNo;
        nLine = nLineStart;
        for (UInt16 wCnt = 1; wCnt <= ALen(aAdr); wCnt++) {
            FcSay(nLine++, nAdrCol, aAdr[wCnt - 1], __Usual._NIL, 1, false, false, 2);
        }
        // Disbursements print their purposes at nDescCol in place of occupation lines.
        if (__Usual.__InexactEquals(cLoop, "C")) {
            if (nEmpCol > 0) {
                nLine = nLineStart;
                for (UInt16 wCnt = 1; wCnt <= ALen(aOccu); wCnt++) {
                    FcSay(nLine++, nEmpCol, aOccu[wCnt - 1], __Usual._NIL, 1, false, false, 2);
                }
            }
        } else {
            nLine = nLineStart;
            for (UInt16 wCnt = 1; wCnt <= ALen(aDesc); wCnt++) {
                FcSay(nLine++, nDescCol, aDesc[wCnt - 1], __Usual._NIL, 1, false, false, 2);
            }
        }
        nLine = nLineStart;
        for (UInt16 wCnt = 1; wCnt <= ALen(aDate); wCnt++) {
            // For entries containing "Total:", At gives the 1-based position, and adding 5 reaches
            // the colon. For "YTD Total:    1234.50", At gives 5, so nPos is 10, the label is "YTD
            // Total:" and the value "1234.50"; they print at nAmtCol - 20 and nAmtCol - 10.
            nPos = At("Total:", (String) aDate[wCnt - 1]);
            if (nPos != 0) {
                nPos = nPos + 5;
                cLabel = SubStr3((String) aDate[wCnt - 1], 1, nPos);
                cValue = LTrim(SubStr2((String) aDate[wCnt - 1], nPos + 1));
                FcSay(nLine, nAmtCol - 20, cLabel, __Usual._NIL, 2, false, false, 2);
                FcSay(nLine++, nAmtCol - 10, cValue, __Usual._NIL, 2, false, false, 2);
            } else {
                // Other entries, such as dates and "Rpt. Total", which has no colon, print at
                // nDateCol.
                FcSay(nLine++, nDateCol, aDate[wCnt - 1], __Usual._NIL, 1, false, false, 2);
            }
        }
        if (lPgyr) {
            nLine = nLineStart;
            for (UInt16 wCnt = 1; wCnt <= ALen(aPGYR); wCnt++) {
                FcSay(nLine++, nPGYRCol, aPGYR[wCnt - 1], __Usual._NIL, 1, false, false, 2);
            }
        }
        if (lContDesc) {
            nLine = nLineStart;
            for (UInt16 wCnt = 1; wCnt <= ALen(aCate); wCnt++) {
                FcSay(nLine++, nTypeCol, aCate[wCnt - 1], __Usual._NIL, 1, false, false, 2);
            }
        }
        nLine = nLineStart;
        // Amounts, including any report aggregate, print at nAmtCol with width 10 and two
        // decimals.
        for (UInt16 wCnt = 1; wCnt <= ALen(aAmnt); wCnt++) {
            FcSay(nLine++, nAmtCol, Str3((__Float) aAmnt[wCnt - 1], 10, 2), __Usual._NIL, 2, false, false, 2);
        }
        // Only nTotal, the sum of the detail rows, goes into the page and report totals; aggregate
        // figures are not added.
        nPTotal = nPTotal + nTotal;
        nRptTot = nRptTot + nTotal;
        // nLineNo moves past the whole block, even when some columns were shorter than others.
        nLineNo = nLineNo + nTemCnt;
        // The earmark note prints for contributions that have an "E" row, and only when lAlpha is
        // off. It reads oRopnKsh at nEarmark, takes _oano2 as a 7-wide number string, and looks
        // that up in oMaster for the company name, or shows a not-found text instead.
        if (__Usual.__InexactEquals(cLoop, "C") && nEarmark > 0 && ! lAlpha) {
            if (nLineNo > nMaxLin - 4) {
                PageHeader(cLoop);
                PostPageHeader(cLoop, cTemCat);
            }
            FcSay(nLineNo, 6, "NOTE: Above contribution earmarked through:");
            AddLine(1);
            oRopnKsh.GoTo(nEarmark);
            cStr = Str2((__Float) oRopnKsh.FIELDGET(FormSymbols._oano2), 7);
            if ((Boolean) oMaster.Seek(Val(cStr), false, false)) {
                aName[0] = oMaster.FIELDGET(FormSymbols._fcompany);
            } else {
                aName[0] = "** FILE " + LTrim(cStr) + " NOT FOUND **";
            }
            // PacInfo(0) fills C_ADDR1 to C_ZIP: from oMastr2 when a seek for 0 there finds an
            // address, otherwise from the oMaster record just found.
            PacInfo(0);
            FcSay(nLineNo, 12, aName[0], __Usual._NIL, 1, false, false, 2);
            AddLine(1);
            if (! Empty(C_ADDR1)) {
                cStr = RTrim(C_ADDR1) + ", ";
            } else {
                cStr = Space(0);
            }
            if (! Empty(C_ADDR2)) {
                cStr = cStr + RTrim(C_ADDR2) + ", ";
            }
            // The street part is cut to 47 characters by XReduce before city, state and zip are
            // appended.
            if (SLen(cStr) > 47) {
                cStr = XReduce(cStr, 47, true, false);
            }
            FcSay(nLineNo, 12, cStr + " " + RTrim(C_CITY) + " " + C_STATE + " " + C_ZIP);
            AddLine(1);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Scan the contributions and expenditures of the report period and itemize them
    /// </summary>
    /// <returns>False if the print was aborted, otherwise true</returns>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RptSearch(params __Usual[] x) {

        // oDclxxx goes to FILE order for the itemizing calls; both open servers are then read in
        // DATE order.
        oDclxxx.SetOrder("FILE");
        oRopnKsh.SetOrder("DATE");
        // Soft seeks bracket the date range. OrderKeyNo at dDate1 is kept, the seek to the day
        // after dDate2 lands on the first later row, and one step back gives the last row in
        // range. With positions 120 and 171, Skip(-1) lands on 170 and the bar spans 1 to 51; with
        // no rows in range both positions match and the bar spans 1 to 1.
        oRopnKsh.Seek(DToS(dDate1), true, false);
        uint dwTot = (uint) oRopnKsh.OrderKeyNo();
        oRopnKsh.Seek(DToS(dDate2 + 1), true, false);
        if (__Usual.__InexactNotEquals(oRopnKsh.OrderKeyNo(), dwTot)) {
            oRopnKsh.Skip(-1);
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new Range(1, oRopnKsh.OrderKeyNo() - dwTot + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oRopnKsh.Seek(DToS(dDate1), true, false);
        // Rows are read from dDate1 until a date after dDate2 or end of file, and each row
        // advances the progress bar.
        while ((__Date) oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && ! (Boolean) oRopnKsh.EoF) {
            ApplicationExec(1);
            if ((Boolean) lAbortPrint) {
                return false;
            }
            // Only rows of the current branch are considered, and the first failing test excludes
            // a row. The tests are: an amount below nItemC; an _otype that occurs within "MR/OT/
            // "; an empty _occi unless the type is "IK"; or a mismatch with cPGYR or cCat when
            // those are set.
            if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO)) {
                bool lOkay = true;
                if ((__Float) oRopnKsh.FIELDGET(FormSymbols._oamt) < nItemC) {
                    lOkay = false;
                } else if (Instr((String) oRopnKsh.FIELDGET(FormSymbols._otype), "MR/OT/  ")) {
                    lOkay = false;
                } else if (Empty(oRopnKsh.FIELDGET(FormSymbols._occi)) && __Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK")) {
                    lOkay = false;
                } else if (! Empty(cPGYR) && __Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._opgyr), cPGYR)) {
                    lOkay = false;
                } else if (! Empty(cCat) && __Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), cCat)) {
                    lOkay = false;
                }
                if (lOkay) {
                    // cClient must be set before ChkThreshold, whose totals seek by it.
                    // ContExpAccum restores this server's DATE order and record, so the scan
                    // continues from the same row.
                    cClient = Str2((__Float) oRopnKsh.FIELDGET(FormSymbols._oano), 7);
                    if ((Boolean) ChkThreshold("C")) {
                        Itemize("C", oRopnKsh);
                    }
                    // The receipt total and its display grow for every qualifying row, whether
                    // itemized or not.
                    nRcptTotal = (__Float) (nRcptTotal + oRopnKsh.FIELDGET(FormSymbols._oamt));
                    oFxReceipts.Buffer = Str(nRcptTotal, 10, 2);
                }
            }
            oPrintBar.Advance(1);
            oRopnKsh.Skip(1);
        }
        // The expenditure scan repeats the same bracketing and filters, using nItemE and "MD/OT/
        // "; here the total is added before the threshold check.
        oEopnKsh.SetOrder("DATE");
        oEopnKsh.Seek(DToS(dDate1), true, false);
        dwTot = (uint) oEopnKsh.OrderKeyNo();
        oEopnKsh.Seek(DToS(dDate2 + 1), true, false);
        if (__Usual.__InexactNotEquals(oEopnKsh.OrderKeyNo(), dwTot)) {
            oEopnKsh.Skip(-1);
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new Range(1, oEopnKsh.OrderKeyNo() - dwTot + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oEopnKsh.Seek(DToS(dDate1),true,false);
        while ((__Date) oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && ! (Boolean) oEopnKsh.EoF) {
            ApplicationExec(1);
            if ((Boolean) lAbortPrint) {
                return false;
            }
            if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO)) {
                Boolean lOkay = true;
                if ((__Float) oEopnKsh.FIELDGET(FormSymbols._oamt) < nItemE) {
                    lOkay = false;
                } else if (Instr((String) oEopnKsh.FIELDGET(FormSymbols._otype), "MD/OT/  ")) {
                    lOkay = false;
                } else if (Empty(oEopnKsh.FIELDGET(FormSymbols._occi)) && __Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._otype), "IK")) {
                    lOkay = false;
                } else if (! Empty(cPGYR) && __Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._opgyr), cPGYR)) {
                    lOkay = false;
                } else if (! Empty(cCat) && __Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._ocat), cCat)) {
                    lOkay = false;
                }
                if (lOkay == true) {
                    nDisbTotal = (__Float) (nDisbTotal + oEopnKsh.FIELDGET(FormSymbols._oamt));
                    oFxDisb.Buffer = Str(nDisbTotal,10,2);
                    cClient = Str2((__Float) oEopnKsh.FIELDGET(FormSymbols._oano), 7);
                    if ((Boolean) ChkThreshold("D")) {
                        Itemize("D", oEopnKsh);
                    }
                }
            }
            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }
        // Returns true when both scans finish without an abort.
        return true;
    }

    /// <summary>
    /// Set the report title for the category
    /// </summary>
    /// <param name="cLoop">C=Contribution, D=Disbursement</param>
    /// <param name="cTemCat">Category Code</param>
    [ClipperCallingConvention(new string[] { "cLoop", "cTemCat" })]
    public virtual __Usual StateHeader(params __Usual[] x) {
        Int32 xPCount = (x?.Length) ?? 0;
        __Usual cLoop = xPCount >= 1 ? x[0] : __Usual._NIL;
        __Usual cTemCat = xPCount >= 2 ? x[1] : __Usual._NIL;

        String cDesc;

        cDesc = "";
        // An empty category gets a "with no" title built from GLOcSCHFORM and returns at once, so
        // none of the state titles below apply to it.
        if (Empty(cTemCat)) {
            cTitle = (__Usual.__InexactEquals(cLoop, "C") ? "Receipts" : "Disbursements") + " with no " + GLOcSCHFORM;
            return __Usual._NIL;
        }
        // Otherwise the title is built from the category's description in GLOoIVCPGKSH, in CatCode
        // order; without a match, the code alone follows GLOcSCHFORM.
        GLOoIVCPGKSH.SetOrder("CatCode");
        if ((Boolean) GLOoIVCPGKSH.Seek(cTemCat, false, false)) {
            cDesc = RTrim((String) GLOoIVCPGKSH.FIELDGET(FormSymbols._fdesc));
            cTitle = GLOcSCHFORM + " " + RTrim((String) cTemCat) + ": " + cDesc;
        } else {
            cTitle = (String) ((__Usual) (GLOcSCHFORM + " ") + cTemCat);
        }
        // State titles come last. FL replaces the title for every category, while IL, NY, PA and
        // WV replace it only for the listed codes and keep the generic title for any other code.
        if (__StringEquals(cRptState, "FL")) {
            if (__Usual.__InexactEquals(cLoop, "C")) {
                cTitle = "Itemized Contributions  (DS-DE 13)";
            } else {
             cTitle = "Itemized Expenditures  (DS-DE 13)";
            }
        } else if (__StringEquals(cRptState, "IL")) {
            if (__Usual.__InexactEquals(cTemCat, "A1")) {
            cTitle = "Schedule A (Part 1) -- Individual Contributions";
            } else if (__Usual.__InexactEquals(cTemCat, "A2")) {
                cTitle = "Schedule A (Part 2) -- Transfers In";
            } else if (__Usual.__InexactEquals(cTemCat, "A3")) {
                cTitle = "Schedule A (Part 3) -- Loans Received";
            } else if (__Usual.__InexactEquals(cTemCat, "A4")) {
                cTitle = "Schedule A (Part 4) -- Other Rectipts";
            }
        } else if (__StringEquals(cRptState, "NY")) {
            if (__Usual.__InexactEquals(cTemCat, "2A ")) {
                cTitle = "Schedule 2A: Monetary Contributions";
            } else if (__Usual.__InexactEquals(cTemCat, "2E ")) {
                cTitle = "Schedule 2E: Transfers In";
            } 
        } else if (__StringEquals(cRptState, "PA")) {
            if (__Usual.__InexactEquals(cTemCat, "2.2")) {
                cTitle = "All Contributions and Receipts -- over $250 (Except PACs)";
            } 
        } else if (__StringEquals(cRptState, "WV")) {
            if (__Usual.__InexactEquals(cTemCat, "2A  ")) {
                cTitle = "Schedule 2A: Itemized Contributions from Political Committees";
            } else if (__Usual.__InexactEquals(cTemCat, "3A  ")) {
                cTitle = "Schedule 3A: Itemized Individual Contributions";
            } else if (__Usual.__InexactEquals(cTemCat, "4A  ")) {
                cTitle = "Schedule 4A: Fund-Raising Events";
            } 
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// All arguments pass straight to StateRepPrint; InitValues loads the settings later.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public STRepPrint(params __Usual[] x) : base(x) {
    }
}
