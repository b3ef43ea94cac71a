/*
 * Builds a cash-activity report for one branch and date range. It can also write the same rows to
 * a comma-separated file. InitFiles and InitValues must run first, because every other method
 * reads the servers, dates, flags and status widgets they store. PrinterExpose drives the run:
 * PrintTrans prints receipts ("C") and then disbursements ("E"), and LoanCheck and DebtCheck
 * collect open loans and payables, which PrintLoans then prints. AddPayDraw nets back-referenced
 * records into each loan or payable. All sections share nEndBal, nDescCol, nPageCnt and the file
 * handle, and the page layout depends on lSummary.
 */
using System;
using System.Collections.Generic;
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Rpt = ZipCodes.Functions;

/// <summary>
/// Report printer on XPrintBase; the inherited page state (nLineNo, nMaxLin, nBegCol, nEndCol,
/// nPageNo, nPageCnt, lAbortPrint) is driven by the methods below.
/// </summary>
public class SnapshotPrint : XPrintBase
{
    /// <summary>
    /// Code table server, read only through Rpt.XSayDesc to turn a transaction code into a
    /// description for summary rows.
    /// </summary>
    private XUseFile oComKsh;
    /// <summary>
    /// Disbursement server: PrintTrans walks it for the "E" section, DebtCheck scans its "DB"
    /// records, and LoanCheck subtracts its back-referenced amounts.
    /// </summary>
    private XUseFile oEopnKsh;
    /// <summary>
    /// Receipt server: PrintTrans walks it for the "C" section and LoanCheck scans its "LO"
    /// records.
    /// </summary>
    private XUseFile oRopnKsh;
    /// <summary>
    /// Passed to Rpt.XClientName with a file number to print a name on detail rows and in the file.
    /// </summary>
    private XUseFile oMaster;
    /// <summary>
    /// LoanCheck seeks this by file number plus the _oplg value and reads the fixed-position
    /// _f17log text.
    /// </summary>
    private XUseFile oLogHis;
    /// <summary>
    /// Start of the inclusive date range; PrintTrans seeks its first record from this date.
    /// </summary>
    private __Date dDate1;
    /// <summary>
    /// Inclusive end date; it also acts as the cutoff for AddPayDraw, DebtCheck, LoanCheck and the
    /// log date test in LoanCheck.
    /// </summary>
    private __Date dDate2;
    private __Float nBegBal;
    /// <summary>
    /// PrinterExpose copies nBegBal here. The "C" sections add to it and every other section
    /// subtracts, so receipts 500 and disbursements 300 on a 1000 start give 1200.
    /// </summary>
    private __Float nEndBal;
    /// <summary>
    /// True prints one line per transaction code with item count and total; false prints one line
    /// per record. It also picks the page width, column layout, fonts and file header.
    /// </summary>
    private bool lSummary;
    /// <summary>
    /// When true, PrinterExpose creates cFileName and each section appends comma-separated rows
    /// through the handle it passes down.
    /// </summary>
    private bool lOutput;
    private string cFileName = "";
    private XFixedText oFxHelp;
    private XProgressBar oPrintBar;
    private XFixedText oFxRecords;
    private XFixedText oFxTotal;
    /// <summary>
    /// Column of the Purpose/description text, set by PrinterExpose (40 in detail mode, 15 in
    /// summary) before any section prints.
    /// </summary>
    private int nDescCol;

    /// <summary>
    /// These statics are written by CheckParent on every call. Because they are static, every
    /// SnapshotPrint instance shares the same values.
    /// </summary>
    internal static uint SavedTransNo;
    internal static bool ParentFound;
    internal static uint SavedRecno;
    internal static string SavedOrderName = "";

    /// <summary>
    /// Forwards all positional arguments to XPrintBase unchanged.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public SnapshotPrint(params __Usual[] args) : base(args)
    {
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nBackRef", "oServer", "cType" })]
    public virtual __Usual AddPayDraw(params __Usual[] args)
    {
        // Sums the _oamt of records whose _obackref equals nBackRef, dated on or before dDate2 and
        // in branch Rpt.GLOnBRANCHNO. It counts a record when its _otype matches cType or, with
        // cType blank, when its _occi is non-empty. Example for DebtCheck: a 100 item with a 20
        // "DB" child and a 50 child carrying _occi nets 100 + 20 − 50 = 70.
        int nArgs = args != null ? args.Length : 0;
        __Usual nBackRef = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oServer = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cType = nArgs >= 3 ? args[2] : __Usual._NIL;
        uint nRecNo;
        string cOrder;
        __Float nTotal;

        // nBackRef = BackRef, oServer = Open Server (Payable/Loan), cType = DB (Payable), LO (Loan)

        RT.Default(ref cType, Core.Space(2));
        // Record number and order are saved because the caller is usually iterating this same
        // server; without restoring both at the end, the caller's Skip would continue from the
        // wrong place.
        nRecNo = (uint)RT.IVarGet(__Usual.ToObject(oServer), "Recno");
        cOrder = (string)RT.Send(oServer, "OrderInfo", 5);
        // BACKREF order groups all children of one back-reference together, so a single exact Seek
        // followed by a forward scan finds them all.
        RT.Send(oServer, "SetOrder", "BACKREF");

        nTotal = (__Float)0;
        // Soft seek is off: when no record has this back-reference, the loop is skipped and the
        // result is 0.
        if ((bool)RT.Send(oServer, "Seek", nBackRef, false, false))
        {
            // Stops at the first record with a different back-reference or at end of file, since
            // the matching records are contiguous in BACKREF order.
            while (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormFieldSymbols._obackref), nBackRef) && !(bool)RT.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                if ((__Date)RT.Send(oServer, "FIELDGET", FormFieldSymbols._odate) <= dDate2 && __Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormFieldSymbols._fbranch), Rpt.GLOnBRANCHNO))
                {
                    // With cType "DB" only the first test can pass. With a blank cType, any record
                    // whose _occi is filled is counted, including those of type "DB".
                    if (__Usual.__InexactEquals(RT.Send(oServer, "FIELDGET", FormFieldSymbols._otype), cType) || RT.Empty(cType) && !RT.Empty(RT.Send(oServer, "FIELDGET", FormFieldSymbols._occi)))
                    {
                        nTotal += (__Float)RT.Send(oServer, "FIELDGET", FormFieldSymbols._oamt);
                    }
                }
                RT.Send(oServer, "Skip", 1);
            }
        }
        // The order is restored before Goto so the caller's index walk resumes from the same
        // record in its own order.
        RT.Send(oServer, "SetOrder", cOrder);
        RT.Send(oServer, "Goto", nRecNo);
        return nTotal;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oXopn" })]
    public virtual __Usual CheckParent(params __Usual[] args)
    {
        // Checks that a child record (_ochild "X") still has its parent and deletes the child when
        // it does not. Returns true when the parent exists.
        __Usual oXopn = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        ParentFound = true;
        SavedOrderName = (string)RT.Send(oXopn, "OrderInfo", 5);
        // The key looked for is the 7-wide right-justified transaction number plus "P". For
        // example, trans 42 becomes "     42P" in TRANS order.
        SavedTransNo = (uint)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._otrans);
        SavedRecno = (uint)RT.IVarGet(__Usual.ToObject(oXopn), "Recno");
        RT.Send(oXopn, "SetOrder", "TRANS");

        // Exact seek; its result replaces the provisional true set above.
        ParentFound = (bool)RT.Send(oXopn, "Seek", RT.Str2((__Float)SavedTransNo, 7) + "P", false, false);

        // Order and record are restored before any deletion, so the DELETE below acts on the child
        // being checked and not on the record the seek landed on.
        RT.Send(oXopn, "SetOrder", SavedOrderName);
        RT.Send(oXopn, "GoTo", SavedRecno);

        // An orphaned child is marked deleted under a record lock, and XReplDT is sent before
        // unlocking. PrintTrans then leaves it out of the report.
        if (!ParentFound)
        {
            RT.Send(oXopn, "RecLock");
            RT.Send(oXopn, "DELETE");
            RT.Send(oXopn, "XReplDT");
            RT.Send(oXopn, "RecUnlock");
        }

        return ParentFound;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual DebtCheck(params __Usual[] args)
    {
        // Collects top-level "DB" records (back-reference 0) in the branch, dated on or before
        // dDate2, whose amount net of their back-referenced records is not zero. Negative nets are
        // kept too. Each row holds file no, code, description, _occi, date and net amount.
        uint nFileNo;
        string cDesc;
        string cCode;
        string cCheCod;
        __Date dCheDat;
        uint nTranNo;
        __Float nChkAmt;
        __Float nAllAmt;
        __Array aDetail;

        // This function is used to filter out all the items not wanted and return All the good transactions as an Array

        aDetail = new __Array();

        oFxHelp.CurrentText = "Checking for Debts";
        // TYPE order places all "DB" records together, so the loop below starts at the first one
        // and stops at the first other type.
        oEopnKsh.SetOrder("TYPE");

        if ((bool)oEopnKsh.Seek("DB", false, false))
        {
            while (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormFieldSymbols._otype), "DB") && !(bool)oEopnKsh.EoF)
            {
                if ((__Date)oEopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && __Usual.__InexactEquals(oEopnKsh.FIELDGET(FormFieldSymbols._fbranch), Rpt.GLOnBRANCHNO))
                {
                    // Only parent records are collected here; records with a back-reference are
                    // picked up instead through AddPayDraw.
                    if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormFieldSymbols._obackref), 0))
                    {
                        nFileNo = (uint)oEopnKsh.FIELDGET(FormFieldSymbols._oano);
                        nTranNo = (uint)oEopnKsh.FIELDGET(FormFieldSymbols._otrans);
                        nChkAmt = (__Float)oEopnKsh.FIELDGET(FormFieldSymbols._oamt);
                        cCheCod = (string)oEopnKsh.FIELDGET(FormFieldSymbols._ocode);
                        cDesc = (string)oEopnKsh.FIELDGET(FormFieldSymbols._odesc);
                        cCode = (string)oEopnKsh.FIELDGET(FormFieldSymbols._occi);
                        dCheDat = (__Date)oEopnKsh.FIELDGET(FormFieldSymbols._odate);

                        // Net = own amount + "DB" children − children with a filled _occi.
                        // AddPayDraw restores oEopnKsh to this record and order, so the Skip below
                        // continues correctly.
                        nAllAmt = (__Float)((__Usual)nChkAmt + AddPayDraw(nTranNo, new __Usual(oEopnKsh), "DB")) - (__Float)AddPayDraw(nTranNo, new __Usual(oEopnKsh));
                        if (nAllAmt != (__Float)0)
                        {
                            // Row layout read by PrintLoans: [0] file no, [1] code, [2]
                            // description, [4] date, [5] amount.
                            RT.AAdd(aDetail, new __Array(new __Usual[] { nFileNo, cCheCod, cDesc, cCode, dCheDat, nAllAmt }));
                        }
                    }
                }
                oEopnKsh.Skip(1);
            }
        }
        return aDetail;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oComKsh", "oRopnKsh", "oEopnKsh", "oMaster", "oLogHis" })]
    public virtual __Usual InitFiles(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;

        // Positional: receipts-side code table, receipt, disbursement, master and log servers, in
        // that order. The order differs from the field declarations, so callers must follow the
        // argument names.
        this.oComKsh = (XUseFile)__Usual.ToObject(nArgs >= 1 ? args[0] : __Usual._NIL);
        this.oRopnKsh = (XUseFile)__Usual.ToObject(nArgs >= 2 ? args[1] : __Usual._NIL);
        this.oEopnKsh = (XUseFile)__Usual.ToObject(nArgs >= 3 ? args[2] : __Usual._NIL);
        this.oMaster = (XUseFile)__Usual.ToObject(nArgs >= 4 ? args[3] : __Usual._NIL);
        this.oLogHis = (XUseFile)__Usual.ToObject(nArgs >= 5 ? args[4] : __Usual._NIL);

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "dDate1", "dDate2", "nBegBal", "lSummary", "lOutput", "cFileName", "oPrintBar", "oFxHelp", "oFxRecords", "oFxTotal" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;

        // Each argument is cast straight to its field type, so callers pass all ten values in this
        // order.
        this.dDate1 = (__Date)(nArgs >= 1 ? args[0] : __Usual._NIL);
        this.dDate2 = (__Date)(nArgs >= 2 ? args[1] : __Usual._NIL);
        this.nBegBal = (__Float)(nArgs >= 3 ? args[2] : __Usual._NIL);
        this.lSummary = (bool)(nArgs >= 4 ? args[3] : __Usual._NIL);
        this.lOutput = (bool)(nArgs >= 5 ? args[4] : __Usual._NIL);
        this.cFileName = (string)(nArgs >= 6 ? args[5] : __Usual._NIL);
        this.oPrintBar = (XProgressBar)__Usual.ToObject(nArgs >= 7 ? args[6] : __Usual._NIL);
        this.oFxHelp = (XFixedText)__Usual.ToObject(nArgs >= 8 ? args[7] : __Usual._NIL);
        this.oFxRecords = (XFixedText)__Usual.ToObject(nArgs >= 9 ? args[8] : __Usual._NIL);
        this.oFxTotal = (XFixedText)__Usual.ToObject(nArgs >= 10 ? args[9] : __Usual._NIL);

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoanCheck(params __Usual[] args)
    {
        // Same scan as DebtCheck but over "LO" records of oRopnKsh. A loan is dropped when its log
        // shows it closed on or before dDate2, and only positive nets are returned.
        uint nFileNo;
        string cDesc;
        string cCode;
        string cCheCod;
        string cPlg;
        __Date dCheDat;
        uint nTranNo;
        __Float nChkAmt;
        __Float nAllAmt;
        __Array aDetail;

        aDetail = new __Array();

        oFxHelp.CurrentText = "Checking for Loans";
        oRopnKsh.SetOrder("TYPE");

        if ((bool)oRopnKsh.Seek("LO", false, false))
        {
            while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._otype), "LO") && !(bool)oRopnKsh.EoF)
            {
                if ((__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2 && __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._fbranch), Rpt.GLOnBRANCHNO))
                {
                    if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._obackref), 0))
                    {
                        nFileNo = (uint)oRopnKsh.FIELDGET(FormFieldSymbols._oano);
                        nTranNo = (uint)oRopnKsh.FIELDGET(FormFieldSymbols._otrans);
                        nChkAmt = (__Float)oRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                        cCheCod = (string)oRopnKsh.FIELDGET(FormFieldSymbols._ocode);
                        cDesc = (string)oRopnKsh.FIELDGET(FormFieldSymbols._odesc);
                        cCode = (string)oRopnKsh.FIELDGET(FormFieldSymbols._occi);
                        dCheDat = (__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate);
                        cPlg = (string)oRopnKsh.FIELDGET(FormFieldSymbols._oplg);

                        // Adds the loan's "LO" children from oRopnKsh, then subtracts records in
                        // oEopnKsh whose back-reference equals this loan's transaction number and
                        // whose _occi is filled.
                        nAllAmt = (__Float)((__Usual)nChkAmt + AddPayDraw(nTranNo, new __Usual(oRopnKsh), "LO")) - (__Float)AddPayDraw(nTranNo, new __Usual(oEopnKsh));
                        if (nAllAmt != (__Float)0)
                        {
                            // The log key is the 7-wide file number followed by the loan's _oplg
                            // value; without a matching log record the amount is kept.
                            if ((bool)oLogHis.Seek(RT.Str2((__Float)nFileNo, 7) + cPlg, false, false))
                            {
                                // Character 155 of _f17log holds a "Y" flag and characters 156–163
                                // hold a YYYYMMDD date; both must hold for the loan to be treated
                                // as settled by dDate2.
                                if (Core.SubStr3((string)oLogHis.FIELDGET(FormFieldSymbols._f17log), 155, 1) == "Y" &&
                                    RT.SToD(Core.SubStr3((string)oLogHis.FIELDGET(FormFieldSymbols._f17log), 156, 8)) <= dDate2)
                                {
                                    nAllAmt = (__Float)0;
                                }
                            }
                        }

                        // Unlike DebtCheck, zero and negative nets are both left out here.
                        if (nAllAmt > (__Float)0)
                        {
                            RT.AAdd(aDetail, new __Array(new __Usual[] { nFileNo, cCheCod, cDesc, cCode, dCheDat, nAllAmt }));
                        }
                    }
                }
                oRopnKsh.Skip(1);
            }
        }
        return aDetail;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cLoop" })]
    public override __Usual PageHeader(params __Usual[] args)
    {
        // cLoop picks the first heading: "C" gives "Received from", and anything else, including
        // NIL, gives "Payee".
        __Usual cLoop = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        base.PageHeader();

        // The date line appears only on the first page: a single spelled-out date when both ends
        // match, or "from to" otherwise. It is left out if either date is empty.
        if (nPageNo == 1)
        {
            if (!RT.Empty(dDate1) && !RT.Empty(dDate2))
            {
                if (dDate1 == dDate2)
                {
                    FcSay(nLineNo, nBegCol, Rpt.XDateSpell(dDate1, true, false), __Usual._NIL, 1, true, false, 32);
                }
                else
                {
                    FcSay(nLineNo, nBegCol, Rpt.XDateSpell(dDate1, false, false) + " to " + Rpt.XDateSpell(dDate2, false, false), __Usual._NIL, 1, true, false, 32);
                }
                AddLine(1);
            }
            Midline(0.5);
        }

        if (!lSummary)
        {
            FcSay(nLineNo, nBegCol, __Usual.__InexactEquals(cLoop, "C") ? "Received from" : "Payee", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nDescCol, "Purpose", __Usual._NIL, 1, true, false, 32);
            // Column 78 matches the date column used by PrintTrans and PrintLoans detail rows.
            FcSay(nLineNo, 78, "Date", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nEndCol, "Amount", __Usual._NIL, 2, true, false, 32);
        }
        else
        {
            FcSay(nLineNo, nDescCol, "Purpose", __Usual._NIL, 1, true, false, 32);
            // Column 66 is where the summary loops print the item count.
            FcSay(nLineNo, 66, "Items", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, nEndCol, "Total", __Usual._NIL, 2, true, false, 32);
        }
        AddLine(1);
        Midline(1);
        // Zeroing nPageCnt after each header stops the row loops from drawing a separator line
        // above the first row of a new page.
        nPageCnt = 0;

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override unsafe __Usual PrinterExpose(params __Usual[] args)
    {
        // Collects the native strings made by String2Psz so the finally block can release them
        // even when printing throws.
        List<IntPtr> aPsz = new List<IntPtr>();
        int nFont;
        __Float fRecTotal;
        __Float fDisTotal;
        uint nItemCnt;
        IntPtr pHandle = IntPtr.Zero;
        __Array aLoans;
        __Array aDebts;
        __Usual[] aParams;
        __Usual uResult;

        try
        {
            // The page width and the description column are both fixed here, before the first
            // section prints.
            ReCalc(!lSummary ? 96 : 80);
            nDescCol = !lSummary ? 40 : 15;

            if (lOutput)
            {
                // The file header matches the column count of the rows written later: 6 columns in
                // summary mode, 8 in detail mode.
                pHandle = Core.FCreate(cFileName, 0);
                if (lSummary)
                {
                    Core.FWrite(pHandle, "Trans.,Code,Description,Items,Debit,Credit\r\n");
                }
                else
                {
                    Core.FWrite(pHandle, "Trans.,FileNum,Name,Code,Desc,Date,Debit,Credit\r\n");
                }
            }

            // Font 35 for detail rows, 34 for summary rows; the same value is passed to every
            // section.
            nFont = !lSummary ? 35 : 34;
            fRecTotal = (__Float)0;
            fDisTotal = (__Float)0;
            nItemCnt = 0;
            nEndBal = nBegBal;

            oFxHelp.Buffer = "Checking Receipts";
            // The array is passed as PrintTrans's params array, so its write to args[2] lands in
            // aParams[2] and is read back as the section total.
            aParams = new __Usual[] { "C", new __Usual(oRopnKsh), ((__Usual)((__Usual)fRecTotal)), nFont, pHandle };
            nItemCnt = (uint)PrintTrans(aParams);
            fRecTotal = (__Float)aParams[2];

            // Disbursements are skipped once the user aborts during receipts, and they also print
            // the ending balance line inside PrintTrans.
            if (!lAbortPrint)
            {
                oFxHelp.Buffer = "Checking Disbursements";
                aParams = new __Usual[] { "E", new __Usual(oEopnKsh), ((__Usual)((__Usual)fDisTotal)), nFont, pHandle };
                nItemCnt += (uint)PrintTrans(aParams);
                fDisTotal = (__Float)aParams[2];
            }

            // Loans and payables are checked after both transaction sections; their row counts add
            // to nItemCnt, so an empty report gets no footer and no open prompt.
            aLoans = (__Array)LoanCheck();
            if (RT.ALen(aLoans) != 0)
            {
                nItemCnt += RT.ALen(aLoans);
                // Loans print with "L" and payables with "P"; PrintLoans treats any code other
                // than "L" as payables.
                PrintLoans("L", aLoans, nFont, pHandle);
            }

            aDebts = (__Array)DebtCheck();
            if (RT.ALen(aDebts) != 0)
            {
                nItemCnt += RT.ALen(aDebts);
                PrintLoans("P", aDebts, nFont, pHandle);
            }

            if (nItemCnt != 0)
            {
                // The footer text reflects whether printing was aborted part way.
                PageFooter(lAbortPrint ? "* INTERRUPTED *" : "End of Report");
            }

            if (lOutput)
            {
                // The file is closed before the prompt so the opened document has all rows
                // written.
                Core.FClose(pHandle);
                if (nItemCnt != 0)
                {
                    if ((bool)Rpt.YesNoBox(Core.AllTrim(cFileName) + " has been created.  Would you like to open it?", "Open Excel File"))
                    {
                        VOWin32APILibrary.Functions.ShellExecute(null, OpenLiterals.OpenTextFive, new __Psz(XSharp.Internal.CompilerServices.String2Psz(Core.AllTrim(cFileName), aPsz)), default(__Psz), default(__Psz), 1);
                    }
                }
            }

            // Returns the base class flag that records whether anything reached the page.
            uResult = lSomethingPrinted;
        }
        finally
        {
            XSharp.Internal.CompilerServices.String2PszRelease(aPsz);
        }
        return uResult;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cLoop", "aDetail", "nFont", "pHandle" })]
    public virtual __Usual PrintLoans(params __Usual[] args)
    {
        // Prints one section of rows from LoanCheck or DebtCheck (cLoop "L" or "P"). The first
        // pass sums amounts and writes detail file rows or builds per-code summaries. The second
        // pass prints, and the last step prints the section total and adjusts nEndBal.
        int nArgs = args != null ? args.Length : 0;
        __Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Array aDetail = (__Array)(nArgs >= 2 ? args[1] : __Usual._NIL);
        __Usual nFont = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual pHandle = nArgs >= 4 ? args[3] : __Usual._NIL;
        string cTemCod = "";
        string cDesc = "";
        uint nPos;
        int nLoop;
        __Float fAmount;
        __Float fTotal;
        // Each summary row is {cLoop, description, code, item count, amount total}.
        __Array aSummary = new __Array();

        fTotal = (__Float)0;
        for (nLoop = 0; nLoop < (int)RT.ALen(aDetail); nLoop++)
        {
            fAmount = (__Float)aDetail[nLoop, 5];
            if (!lSummary)
            {
                if (lOutput)
                {
                    // Detail file row: "Loan" or "Debt", file number, client name, code,
                    // description, date and the amount. The amount lands in the Debit column of
                    // the 8-column header.
                    Core.FWrite((IntPtr)pHandle, (!__Usual.__InexactEquals(cLoop, "L") ? "Debt," : "Loan,") + Core.LTrim(RT.Str2((__Float)aDetail[nLoop, 0], 7)) + "," + Rpt.CommaStr(Core.AllTrim(Rpt.XClientName((uint)aDetail[nLoop, 0], oMaster, 5))) + ",");
                    Core.FWrite((IntPtr)pHandle, (string)(aDetail[nLoop, 1] + (__Usual)"," + Rpt.CommaStr((string)aDetail[nLoop, 2]) + "," + RT.DToC((__Date)aDetail[nLoop, 4]) + ","));
                    Core.FWrite((IntPtr)pHandle, Core.LTrim(Rpt.NtoC((__Float)aDetail[nLoop, 5], 12, 2)) + ",\r\n");
                }
            }
            else
            {
                cTemCod = (string)aDetail[nLoop, 1];
                // AScan returns a 1-based position or 0; the code block text shows the same test
                // with xBase 1-based index 3, which is [2] here.
                nPos = RT.AScan(aSummary, new __Usual(new CodeBlock(new Projector<__Usual, __Usual>(x => (__Usual)(((__Array)x)[2] == (__Usual)cTemCod)), " {|x| x[3] == cTemCod }")));
                // A new code gets its description and zero counters once; later rows with that
                // code only update the counters.
                if (nPos == 0)
                {
                    cDesc = Rpt.XSayDesc(!__Usual.__InexactEquals(cLoop, "L") ? "E" : "C", cTemCod, oComKsh);
                    RT.AAdd(aSummary, new __Array(new __Usual[] { cLoop, cDesc, cTemCod, 0, 0 }));
                    nPos = RT.ALen(aSummary);
                }
                // Example: codes A, B, A with amounts 10, 5, 7 end as A: 2 items, 17 and B: 1
                // item, 5.
                aSummary[(int)nPos - 1, 3] = aSummary[(int)nPos - 1, 3] + (__Usual)1;
                aSummary[(int)nPos - 1, 4] = aSummary[(int)nPos - 1, 4] + (__Usual)fAmount;
            }
            fTotal += fAmount;
            // Shows the running section total on the status widget while rows are processed.
            oFxTotal.Buffer = RT.Str3(fTotal, 11, 2);
        }

        AddLine(1);

        if (lSummary)
        {
            // Sorts summary rows by code, ascending.
            RT.ASort(aSummary, __Usual._NIL, __Usual._NIL, new __Usual(new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((x, y) => (__Usual)(((__Array)x)[2] < ((__Array)y)[2])), " { |x,y| x[3] < y[3] }")));

            AddLine(1);

            FcSay(nLineNo, nBegCol, !__Usual.__InexactEquals(cLoop, "L") ? "Payables" : "Loans", __Usual._NIL, 1, true, false, 34);
            DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
            AddLine(1);
            nPageCnt = 0;
            for (nLoop = 0; nLoop < (int)RT.ALen(aSummary); nLoop++)
            {
                if (aSummary[nLoop, 0] == cLoop)
                {
                    // A new page is started when fewer than 4 lines remain; PageHeader resets
                    // nPageCnt, so no separator is drawn at the top of the page.
                    if (nLineNo > nMaxLin - 4)
                    {
                        PageHeader(cLoop);
                    }
                    else
                    {
                        if (nPageCnt > 0)
                        {
                            DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                            AddLine(1);
                        }
                    }

                    FcSay(nLineNo, nBegCol, aSummary[nLoop, 2], __Usual._NIL, 1, false, false, 34);
                    FcSay(nLineNo, nDescCol, aSummary[nLoop, 1], __Usual._NIL, 1, false, false, 34);

                    FnSay(nLineNo, 66, aSummary[nLoop, 3], "999,999", 2, false, false, 34);
                    FnSay(nLineNo, nEndCol, aSummary[nLoop, 4], "99,999,999.99", 2, false, false, 34);

                    if (lOutput)
                    {
                        // Summary file row: type, code, description, item count and total, which
                        // fills the Debit column of the 6-column header.
                        Core.FWrite((IntPtr)pHandle, !__Usual.__InexactEquals(aSummary[nLoop, 0], "L") ? "Debt," : "Loan,");
                        Core.FWrite((IntPtr)pHandle, Core.RTrim((string)aSummary[nLoop, 2]) + ",");
                        Core.FWrite((IntPtr)pHandle, Core.RTrim((string)aSummary[nLoop, 1]) + ",");
                        Core.FWrite((IntPtr)pHandle, Rpt.NtoC((__Float)aSummary[nLoop, 3], 6, 0) + ",");
                        Core.FWrite((IntPtr)pHandle, Rpt.NtoC((__Float)aSummary[nLoop, 4], 11, 2) + ",\r\n");
                    }
                }
                nPageCnt += 1;
            }
        }
        else
        {
            for (nLoop = 0; nLoop < (int)RT.ALen(aDetail); nLoop++)
            {
                // Before the first row, the section heading needs about 5 free lines, so it moves
                // to a new page rather than leaving the heading alone at the bottom.
                if (nLoop == 0)
                {
                    if (nLineNo > nMaxLin - 5)
                    {
                        PageHeader(cLoop);
                    }
                    FcSay(nLineNo, nBegCol, !__Usual.__InexactEquals(cLoop, "L") ? "Payables" : "Loans", __Usual._NIL, 1, true, false, 35);
                    AddLine(1);
                }
                // Each later row needs 3 free lines.
                if (nLineNo > nMaxLin - 3)
                {
                    PageHeader(cLoop);
                }
                if (nPageCnt > 0)
                {
                    DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                    AddLine(1);
                }
                nPageCnt += 1;
                // The file number is right-aligned ending at nBegCol + 8, with the client name
                // from column 13, cut to 30 characters.
                FnSay(nLineNo, nBegCol + 8, aDetail[nLoop, 0], "9999999", 2, false, false, nFont);
                FcSay(nLineNo, 13, Rpt.XClientName((uint)aDetail[nLoop, 0], oMaster, 5), 30, 1, false, false, nFont);
                FcSay(nLineNo, nDescCol, aDetail[nLoop, 2], 28, 1, false, false, nFont);
                FcSay(nLineNo, 78, RT.DToC((__Date)aDetail[nLoop, 4]), __Usual._NIL, 1, false, false, nFont);
                FnSay(nLineNo, nEndCol, aDetail[nLoop, 5], "99,999,999.99", 2, false, false, nFont);
                nPageCnt += 1;
            }
        }

        // After an abort, no total is printed and nEndBal is left as it is.
        if (!lAbortPrint)
        {
            if (nLineNo > nMaxLin - 4)
            {
                PageHeader();
            }
            else
            {
                AddLine(1);
                Midline(1);
            }

            FcSay(nLineNo, nDescCol, !__Usual.__InexactEquals(cLoop, "L") ? "Current Payables" : "Outstanding Loans", __Usual._NIL, 1, true, false, nFont);
            FnSay(nLineNo, nEndCol, fTotal, "$99,999,999.99", 2, true, false, nFont);
            // From PrinterExpose this is called with "L" or "P", so the section total is taken off
            // nEndBal.
            if (__Usual.__InexactEquals(cLoop, "C"))
            {
                nEndBal = nEndBal + fTotal;
            }
            else
            {
                nEndBal = nEndBal - fTotal;
            }
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cLoop", "oXopn", "nTotal", "nFont", "pHandle" })]
    public virtual __Usual PrintTrans(params __Usual[] args)
    {
        // Prints the receipts ("C") or disbursements ("E") section from a date-ordered server and
        // returns the number of records included. It also returns the section total through
        // args[2] and updates nEndBal. PrinterExpose calls it with "C" first, because that call
        // starts the page and prints the beginning balance.
        int nArgs = args != null ? args.Length : 0;
        __Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual nTotal = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual nFont = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual pHandle = nArgs >= 5 ? args[4] : __Usual._NIL;
        bool lProceed;
        ushort nRecords;
        uint nOrderKey;
        uint nPos;
        int nLoop;
        __Float fPayAmt;
        string cDesc;
        string cTemCod;
        __Array aSummary;
        __Array aChkTrn;
        __Array aDetail;

        cTemCod = "";
        cDesc = "";
        // Soft seek to the day after dDate2, then one step back, lands on the last record dated on
        // or before dDate2. This relies on the active order being keyed by the DToS date string.
        RT.Send(oXopn, "Seek", RT.DToS(dDate2 + 1), true, false);
        RT.Send(oXopn, "Skip", -1);
        nOrderKey = (uint)RT.Send(oXopn, "OrderKeyNo");
        RT.Send(oXopn, "Seek", RT.DToS(dDate1), true, false);

        // The progress bar length is the key span between the last and first records in range. For
        // example, positions 101 to 120 give 20 steps.
        oPrintBar.InitShow((__Usual)(nOrderKey + 1) - RT.Send(oXopn, "OrderKeyNo"));
        nRecords = 0;
        aSummary = new __Array();
        aDetail = new __Array();
        aChkTrn = new __Array();

        // Only the receipts call opens the report page and prints the beginning balance, so
        // receipts must be printed before disbursements.
        if (__Usual.__InexactEquals(cLoop, "C"))
        {
            PageHeader();
            FcSay(nLineNo, nDescCol, "Beginning Balance", __Usual._NIL, 1, true, false, 34);
            FnSay(nLineNo, nEndCol, nBegBal, "99,999,999.99", 2, true, false, 34);
        }

        AddLine(1);

        // Stops at the first record past dDate2 or at end of file; soft seek has already skipped
        // records before dDate1.
        while ((__Date)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._odate) <= dDate2 && !(bool)RT.IVarGet(__Usual.ToObject(oXopn), "Eof"))
        {
            // DoEvents lets the UI handle input, which can set lAbortPrint and end the loop at the
            // next record.
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            lProceed = true;
            // Records are left out when they belong to another branch, have an empty _occi, or are
            // children ("X") whose parent is missing; CheckParent deletes such orphans.
            if (__Usual.__InexactNotEquals(RT.Send(oXopn, "FIELDGET", FormFieldSymbols._fbranch), Rpt.GLOnBRANCHNO))
            {
                lProceed = false;
            }
            if (lProceed && RT.Empty(RT.Send(oXopn, "FIELDGET", FormFieldSymbols._occi)))
            {
                lProceed = false;
            }
            if (lProceed && __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormFieldSymbols._ochild), "X"))
            {
                if (!(bool)CheckParent(oXopn))
                {
                    lProceed = false;
                }
            }

            if (lProceed)
            {
                nRecords += 1;
                fPayAmt = (__Float)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._oamt);
                oFxRecords.Buffer = RT.Str2((__Float)nRecords, 7);
                // In detail mode each record becomes a row {file no, code, description, method
                // label, date, amount} for the print pass below.
                aChkTrn = new __Array();
                if (!lSummary)
                {
                    RT.AAdd(aChkTrn, RT.Send(oXopn, "FIELDGET", FormFieldSymbols._oano));
                    RT.AAdd(aChkTrn, RT.Send(oXopn, "FIELDGET", FormFieldSymbols._ocode));
                    RT.AAdd(aChkTrn, RT.Send(oXopn, "FIELDGET", FormFieldSymbols._odesc));
                    // Disbursements with _occi "C" and a positive check number show "Chk n". All
                    // other records show the Rpt.XSayCCI text for their _occi.
                    if (__Usual.__InexactEquals(cLoop, "E") && __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormFieldSymbols._occi), "C") && RT.Send(oXopn, "FIELDGET", FormFieldSymbols._ocheck) > (__Usual)0)
                    {
                        RT.AAdd(aChkTrn, "Chk " + Core.LTrim(RT.Str2((__Float)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._ocheck), 7)));
                    }
                    else
                    {
                        RT.AAdd(aChkTrn, Rpt.XSayCCI((string)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._occi), true, 0));
                    }
                    RT.AAdd(aChkTrn, RT.Send(oXopn, "FIELDGET", FormFieldSymbols._odate));
                    RT.AAdd(aChkTrn, fPayAmt);

                    RT.AAdd(aDetail, aChkTrn);

                    if (lOutput)
                    {
                        Core.FWrite((IntPtr)pHandle, (!__Usual.__InexactEquals(cLoop, "C") ? "Disb," : "Receipt,") + Core.LTrim(RT.Str2((__Float)aChkTrn[0], 7)) + "," + Rpt.CommaStr(Core.AllTrim(Rpt.XClientName((uint)aChkTrn[0], oMaster, 5))) + ",");
                        Core.FWrite((IntPtr)pHandle, (string)(RT.Send(oXopn, "FIELDGET", FormFieldSymbols._ocode) + (__Usual)"," + Rpt.CommaStr((string)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._odesc)) + "," + RT.DToC((__Date)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._odate)) + ","));
                        // A receipt gets an extra comma before its amount so it lands in the
                        // Credit column. A disbursement gets a comma after, so its amount stays in
                        // the Debit column.
                        if (__Usual.__InexactEquals(cLoop, "C"))
                        {
                            Core.FWrite((IntPtr)pHandle, ",");
                        }
                        Core.FWrite((IntPtr)pHandle, Rpt.NtoC(fPayAmt, 12, 2));
                        if (__Usual.__InexactEquals(cLoop, "E"))
                        {
                            Core.FWrite((IntPtr)pHandle, ",");
                        }
                        Core.FWrite((IntPtr)pHandle, "\r\n");
                    }
                }
                else
                {
                    // Summary mode groups by code exactly as in PrintLoans, with XSayDesc given
                    // "C" or "E" to pick the description.
                    cTemCod = (string)RT.Send(oXopn, "FIELDGET", FormFieldSymbols._ocode);
                    nPos = RT.AScan(aSummary, new __Usual(new CodeBlock(new Projector<__Usual, __Usual>(x => (__Usual)(((__Array)x)[2] == (__Usual)cTemCod)), " {|x| x[3] == cTemCod }")));
                    if (nPos == 0)
                    {
                        cDesc = Rpt.XSayDesc((string)cLoop, cTemCod, oComKsh);
                        RT.AAdd(aSummary, new __Array(new __Usual[] { cLoop, cDesc, cTemCod, 0, 0 }));
                        nPos = RT.ALen(aSummary);
                    }
                    aSummary[(int)nPos - 1, 3] = aSummary[(int)nPos - 1, 3] + (__Usual)1;
                    aSummary[(int)nPos - 1, 4] = aSummary[(int)nPos - 1, 4] + (__Usual)fPayAmt;
                }

                // nTotal starts from the value the caller passed in (0 from PrinterExpose) and
                // grows by each included amount.
                nTotal = nTotal + (__Usual)fPayAmt;
                oFxTotal.Buffer = RT.Str3((__Float)nTotal, 12, 2);
            }
            // Skip and Advance run for every record, included or not, so the progress bar follows
            // the span worked out above.
            RT.Send(oXopn, "Skip", 1);
            oPrintBar.Advance(1);
        }

        // A section with no included records prints no heading, rows or total, but the ending
        // balance below still prints for "E".
        if (nRecords > 0)
        {
            if (lSummary)
            {
                RT.ASort(aSummary, __Usual._NIL, __Usual._NIL, new __Usual(new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((x, y) => (__Usual)(((__Array)x)[2] < ((__Array)y)[2])), " { |x,y| x[3] < y[3] }")));

                // Print the Summary Receipt

                AddLine(1);

                FcSay(nLineNo, nBegCol, !__Usual.__InexactEquals(cLoop, "C") ? "Disbursements" : "Receipts", __Usual._NIL, 1, true, false, 35);

                DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                AddLine(1);
                nPageCnt = 0;
                for (nLoop = 0; nLoop < (int)RT.ALen(aSummary); nLoop++)
                {
                    if (aSummary[nLoop, 0] == cLoop)
                    {
                        if (nLineNo > nMaxLin - 4)
                        {
                            PageHeader(cLoop);
                        }
                        else
                        {
                            if (nPageCnt > 0)
                            {
                                DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                                AddLine(1);
                            }
                        }

                        FcSay(nLineNo, nBegCol, aSummary[nLoop, 2], __Usual._NIL, 1, false, false, 34);
                        FcSay(nLineNo, nDescCol, aSummary[nLoop, 1], __Usual._NIL, 1, false, false, 34);

                        FnSay(nLineNo, 66, aSummary[nLoop, 3], "999,999", 2, false, false, 34);
                        FnSay(nLineNo, nEndCol, aSummary[nLoop, 4], "99,999,999.99", 2, false, false, 34);

                        if (lOutput)
                        {
                            Core.FWrite((IntPtr)pHandle, !__Usual.__InexactEquals(aSummary[nLoop, 0], "C") ? "Disb," : "Receipt,");
                            Core.FWrite((IntPtr)pHandle, Core.RTrim((string)aSummary[nLoop, 2]) + ",");
                            // Summary file rows repeat the Credit/Debit column rule used for
                            // detail rows.
                            Core.FWrite((IntPtr)pHandle, Rpt.CommaStr((string)aSummary[nLoop, 1]) + ",");
                            Core.FWrite((IntPtr)pHandle, Rpt.NtoC((__Float)aSummary[nLoop, 3], 6, 0) + ",");
                            if (__Usual.__InexactEquals(cLoop, "C"))
                            {
                                Core.FWrite((IntPtr)pHandle, ",");
                            }
                            Core.FWrite((IntPtr)pHandle, Rpt.NtoC((__Float)aSummary[nLoop, 4], 11, 2));
                            if (__Usual.__InexactEquals(cLoop, "E"))
                            {
                                Core.FWrite((IntPtr)pHandle, ",");
                            }
                            Core.FWrite((IntPtr)pHandle, "\r\n");
                        }
                    }
                    nPageCnt += 1;
                }
            }
            else
            {
                for (nLoop = 0; nLoop < (int)RT.ALen(aDetail); nLoop++)
                {
                    if (nLoop == 0)
                    {
                        // The same page-break thresholds as in PrintLoans: 5 lines before the
                        // heading and first row, 3 before each later row.
                        if (nLineNo > nMaxLin - 5)
                        {
                            PageHeader(cLoop);
                        }
                        FcSay(nLineNo, nBegCol, !__Usual.__InexactEquals(cLoop, "C") ? "Disbursements" : "Receipts", __Usual._NIL, 1, true, false, 35);
                        AddLine(1);
                    }
                    if (nLineNo > nMaxLin - 3)
                    {
                        PageHeader(cLoop);
                    }
                    if (nPageCnt > 0)
                    {
                        DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                        AddLine(1);
                    }
                    nPageCnt = nPageCnt + 1;
                    FnSay(nLineNo, nBegCol + 6, aDetail[nLoop, 0], "9999999", 2, false, false, nFont);
                    FcSay(nLineNo, 11, Rpt.XClientName((uint)aDetail[nLoop, 0], oMaster, 5), __Usual._NIL, 1, false, false, nFont);
                    FcSay(nLineNo, nDescCol, aDetail[nLoop, 2], 28, 1, false, false, nFont);
                    // Column 68 shows the check number or payment method text, always in font 32.
                    FcSay(nLineNo, 68, aDetail[nLoop, 3], __Usual._NIL, 1, false, false, 32);
                    FcSay(nLineNo, 78, RT.DToC((__Date)aDetail[nLoop, 4]), __Usual._NIL, 1, false, false, nFont);
                    FnSay(nLineNo, nEndCol, aDetail[nLoop, 5], "99,999,999.99", 2, false, false, nFont);
                    nPageCnt = nPageCnt + 1;
                }
            }
            if (!lAbortPrint)
            {
                if (nLineNo > nMaxLin - 4)
                {
                    PageHeader();
                }
                else
                {
                    AddLine(1);
                    Midline(1);
                }

                FcSay(nLineNo, nDescCol, "Total " + (!__Usual.__InexactEquals(cLoop, "C") ? "Disbursements" : "Receipts"), __Usual._NIL, 1, true, false, nFont);
                FnSay(nLineNo, nEndCol, nTotal, "$99,999,999.99", 2, true, false, nFont);
                AddLine(1);

                // Receipts raise nEndBal and disbursements lower it, but only when the section
                // printed and was not aborted.
                if (__Usual.__InexactEquals(cLoop, "C"))
                {
                    nEndBal = (__Float)((__Usual)nEndBal + nTotal);
                }
                else
                {
                    nEndBal = (__Float)((__Usual)nEndBal - nTotal);
                }
            }
        }

        // The ending balance follows the disbursements section, after both transaction sections
        // have adjusted nEndBal.
        if (__Usual.__InexactEquals(cLoop, "E") && !lAbortPrint)
        {
            AddLine(1);

            FcSay(nLineNo, nDescCol, "Ending Balance", __Usual._NIL, 1, true, false, 34);
            FnSay(nLineNo, nEndCol, nEndBal, "$99,999,999.99", 2, true, false, 34);
        }

        if (nArgs >= 3)
        {
            // Writing into the params array hands the total back to the caller, which reads it
            // from the same array it passed in.
            args[2] = nTotal;
        }
        return nRecords;
    }
}
