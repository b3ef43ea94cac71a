// TransRepPrint: the transaction report of TransRepWin (report 206), which no file held, written from
// the window: it hands over the date range, the beginning balance (box and amount), the cash
// account, expense or revenue code, election, category and location, whether receipts (ROPN) and
// disbursements (EOPN) are listed, summary, skipping of memo entries (OCHILD "X"), the two sort
// keys of its combo boxes (N none, E account, A cash account, I item, C check number, D date,
// H location), the payment types (letters of OCHTYPE: C $ V - + W O P), the running balance and
// the CSV output with its file name. Receipts count plus, disbursements minus.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// TransRepPrint reads its settings and open files from fields, so InitValues and InitFiles must
/// both be called before PrinterExpose runs.
/// </summary>
public class TransRepPrint : XPrintBase
{
    /// <summary>
    /// A null date from InitValues leaves that end of the range open in Selected.
    /// </summary>
    private __Date dDate1;
    private __Date dDate2;
    /// <summary>
    /// When lBegBal is set, nBegBal starts the running balance and prints as its own line.
    /// Otherwise the balance starts at zero and nBegBal is ignored.
    /// </summary>
    private bool lBegBal;
    private __Float nBegBal;
    /// <summary>
    /// An empty filter string (cAccount through cLocation) turns that filter off in Selected. A
    /// non-empty one must equal the trimmed field exactly.
    /// </summary>
    private string cAccount = "";
    private string cECode = "";
    private string cPGYR = "";
    private string cCat = "";
    private string cLocation = "";
    private bool lReceipts;
    private bool lDisb;
    private bool lSummary;
    private bool lMemoSkip;
    /// <summary>
    /// These are sort codes read by SortKey. Any code it does not know, including N, gives an empty
    /// key.
    /// </summary>
    private string cSort1 = "N";
    private string cSort2 = "N";
    private string cItemType = "";
    private bool lRunBal;
    private bool lOutput;
    private string cFileName = "";
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;
    private XFixedText oFxRecords;
    private XFixedText oFxTotal;
    /// <summary>
    /// Receipts come from oRopnKsh and disbursements from oEopnKsh. PrinterExpose skips either one
    /// that is null.
    /// </summary>
    private XUseFile oGlaKsh;
    private XUseFile oComKsh;
    private XUseFile oRopnKsh;
    private XUseFile oEopnKsh;
    private XUseFile oMaster;
    private XUseFile oLocKsh;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public TransRepPrint(params __Usual[] x) : base(x)
    {
    }

    /// <summary>
    /// Returns argument i as a trimmed string, so a blank entry from the window becomes empty and
    /// turns its filter off.
    /// </summary>
    private static string Text(__Usual[] x, int i)
    {
        return Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, i)));
    }

    /// <summary>
    /// Only a value that compares equal to true reads as set. Anything else reads as false.
    /// </summary>
    private static bool Logic(__Usual[] x, int i)
    {
        return __Usual.__InexactEquals(ReportPrintHelp.Arg(x, i), true);
    }

    [ClipperCallingConvention(new string[] { "dDate1", "dDate2", "lBegBal", "nBegBal", "cAccount", "cECode", "cPGYR", "cCat", "cLocation", "lReceipts", "lDisb", "lSummary", "lMemoSkip", "cSort1", "cSort2", "cItemType", "lRunBal", "lOutput", "cFileName", "oPrintBar", "oFxHelp", "oFxRecords", "oFxTotal" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        // A non-date argument gives NullDate, which Selected treats as no bound on that side.
        dDate1 = RT.IsDate(ReportPrintHelp.Arg(x, 0)) ? (__Date)x[0] : __Date.NullDate();
        dDate2 = RT.IsDate(ReportPrintHelp.Arg(x, 1)) ? (__Date)x[1] : __Date.NullDate();
        lBegBal = Logic(x, 2);
        // A non-numeric beginning balance falls back to zero.
        nBegBal = RT.IsNumeric(ReportPrintHelp.Arg(x, 3)) ? (__Float)x[3] : (__Float)0;
        cAccount = Text(x, 4);
        cECode = Text(x, 5);
        cPGYR = Text(x, 6);
        cCat = Text(x, 7);
        cLocation = Text(x, 8);
        lReceipts = Logic(x, 9);
        lDisb = Logic(x, 10);
        lSummary = Logic(x, 11);
        lMemoSkip = Logic(x, 12);
        cSort1 = Text(x, 13);
        cSort2 = Text(x, 14);
        // This value is not trimmed. Selected only looks for a single letter inside it, and that
        // letter comes from a trimmed OCHTYPE, so spaces never match. An empty value admits only
        // rows whose type is blank.
        cItemType = RT.AsString(ReportPrintHelp.Arg(x, 15));
        lRunBal = Logic(x, 16);
        lOutput = Logic(x, 17);
        cFileName = Text(x, 18);
        // The as casts leave a field null when the argument is not that control type, and
        // ReportPrintHelp receives it as it is.
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 19)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 20)) as XFixedText;
        oFxRecords = __Usual.ToObject(ReportPrintHelp.Arg(x, 21)) as XFixedText;
        oFxTotal = __Usual.ToObject(ReportPrintHelp.Arg(x, 22)) as XFixedText;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oGlaKsh", "oComKsh", "oRopnKsh", "oEopnKsh", "oMaster", "oLocKsh" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        // Slots follow the order in the attribute above. A wrong object type in any slot leaves
        // that field null.
        oGlaKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 0)) as XUseFile;
        oComKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 1)) as XUseFile;
        oRopnKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 2)) as XUseFile;
        oEopnKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 3)) as XUseFile;
        oMaster = __Usual.ToObject(ReportPrintHelp.Arg(x, 4)) as XUseFile;
        oLocKsh = __Usual.ToObject(ReportPrintHelp.Arg(x, 5)) as XUseFile;
        return __Usual._NIL;
    }

    /// <summary>True when the current row of oFile passes the window's choices.</summary>
    private bool Selected(XUseFile oFile, bool lReceipt)
    {
        __Date dDate = (__Date)oFile.FIELDGET("ODATE");
        string cType = Core.AllTrim((string)oFile.FIELDGET("OCHTYPE"));
        // The cash side is the debit account ODR for a receipt and the credit account OCR for a
        // disbursement. PrinterExpose uses the same split for its Cash Account and Account
        // columns.
        string cCash = Core.AllTrim((string)oFile.FIELDGET(lReceipt ? "ODR" : "OCR"));
        // Rows of other branches are always dropped, whatever the other choices are.
        if (!__Usual.__InexactEquals(oFile.FIELDGET("FBRANCH"), ZipCodes.Functions.GLOnBRANCHNO))
        {
            return false;
        }
        // Each bound applies only when it is set, and both ends are inclusive. With dDate1 empty
        // and dDate2 set, every row up to dDate2 passes.
        if ((!RT.Empty(dDate1) && dDate < dDate1) || (!RT.Empty(dDate2) && dDate > dDate2))
        {
            return false;
        }
        if (lMemoSkip && __Usual.__InexactEquals(oFile.FIELDGET("OCHILD"), "X"))
        {
            return false;
        }
        // The account may match on either side of the entry. Example: a receipt with ODR 1000 and
        // OCR 4000 passes when cAccount is 1000 and also when it is 4000.
        if (cAccount.Length > 0 && cCash != cAccount && Core.AllTrim((string)oFile.FIELDGET(lReceipt ? "OCR" : "ODR")) != cAccount)
        {
            return false;
        }
        if (cECode.Length > 0 && Core.AllTrim((string)oFile.FIELDGET("OCODE")) != cECode)
        {
            return false;
        }
        if (cPGYR.Length > 0 && Core.AllTrim((string)oFile.FIELDGET("OPGYR")) != cPGYR)
        {
            return false;
        }
        if (cCat.Length > 0 && Core.AllTrim((string)oFile.FIELDGET("OCAT")) != cCat)
        {
            return false;
        }
        if (cLocation.Length > 0 && Core.AllTrim((string)oFile.FIELDGET("OLCODE")) != cLocation)
        {
            return false;
        }
        // A blank type always passes. Otherwise the type's first letter must occur in cItemType.
        // Example: type V passes with cItemType C$V and fails with C$.
        return cType.Length == 0 || Core.Instr(Core.SubStr3(cType, 1, 1), cItemType);
    }

    /// <summary>The sort key of a row for one sort choice.</summary>
    private static string SortKey(string cSort, __Array aRow)
    {
        // The indexes follow the row layout built in PrinterExpose, so changing that layout means
        // changing these indexes too.
        switch (cSort)
        {
            case "E": return (string)aRow[4];
            case "A": return (string)aRow[3];
            case "I": return (string)aRow[5];
            // The check number is padded to width 10, so string order matches numeric order for
            // non-negative numbers. Example: 7 pads to nine spaces and a 7, which sorts before 12
            // because a space sorts before a digit.
            case "C": return RT.Str2((__Float)aRow[6], 10);
            // DToS gives YYYYMMDD, which sorts in date order as a string.
            case "D": return RT.DToS((__Date)aRow[0]);
            case "H": return (string)aRow[7];
            // N and unknown codes give an empty key, which leaves the later keys to decide the
            // order.
            default: return "";
        }
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        // Each row: {date, kind R/D, file #, cash account, account, item code, check #, location, description, amount}.
        __Array aRows = new __Array(new __Usual[0]);
        // The first CSV row is the header, and its ten names line up with the values added for
        // each row below. The row's location (index 7) is not written to the CSV.
        __Array aCsv = new __Array(new __Usual[] { new __Array(new __Usual[] { "Date", "Type", "File #", "Cash Account", "Account", "Item", "Check", "Description", "Amount", "Balance" }) });
        // Example: a beginning balance of 100, then a receipt of 50, then a disbursement of 30,
        // gives balances of 150 and 120.
        __Float nReceipts = 0, nDisb = 0, nBalance = lBegBal ? nBegBal : (__Float)0;
        int nCount = 0, nReceiptCount = 0;

        // Summary pages print no detail columns and pass 80. Detail lines reach nBegCol + 64 plus
        // a 24-wide description and pass 120.
        ReCalc(lSummary ? 80 : 120);
        ReportPrintHelp.Say(oFxHelp, "Selecting");
        // Pass 1 reads receipts and pass 2 reads disbursements. A kind that is switched off or has
        // no file is skipped, so its totals stay zero.
        for (int nKind = 1; nKind <= 2; nKind++)
        {
            XUseFile oFile = nKind == 1 ? oRopnKsh : oEopnKsh;
            if ((nKind == 1 && !lReceipts) || (nKind == 2 && !lDisb) || oFile == null)
            {
                continue;
            }
            ReportPrintHelp.BarInit(oPrintBar, oFile.RecCount);
            oFile.GoTop();
            while (!(bool)oFile.EoF)
            {
                // DoEvents lets the window set lAbortPrint between records. Returning here prints
                // nothing further and writes no CSV.
                RT.DoEvents();
                if (lAbortPrint)
                {
                    return lSomethingPrinted;
                }
                // The nKind == 1 flag tells Selected which side holds the cash account.
                if (Selected(oFile, nKind == 1))
                {
                    RT.AAdd(aRows, new __Array(new __Usual[] {
                        oFile.FIELDGET("ODATE"), nKind == 1 ? "R" : "D", oFile.FIELDGET("OANO"),
                        Core.AllTrim((string)oFile.FIELDGET(nKind == 1 ? "ODR" : "OCR")),
                        Core.AllTrim((string)oFile.FIELDGET(nKind == 1 ? "OCR" : "ODR")),
                        Core.AllTrim((string)oFile.FIELDGET("OCODE")), oFile.FIELDGET("OCHECK"),
                        Core.AllTrim((string)oFile.FIELDGET("OLCODE")), Core.AllTrim((string)oFile.FIELDGET("ODESC")),
                        oFile.FIELDGET("OAMT") }));
                    // nCount counts every selected row, receipts and disbursements alike. The
                    // disbursement total line later derives its count from it.
                    ReportPrintHelp.Say(oFxRecords, RT.Str2((__Float)(++nCount), 7));
                }
                ReportPrintHelp.BarStep(oPrintBar);
                oFile.Skip(1);
            }
        }

        // All rows are sorted in memory before printing, so the report order never depends on file
        // order. The key joins cSort1, cSort2 and the date with a bar so one key cannot run into
        // the next. With both sorts set to N, rows come out by date alone.
        RT.ASort(aRows, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((a, b) =>
            RT.__StringCompare(SortKey(cSort1, (__Array)a) + "|" + SortKey(cSort2, (__Array)a) + "|" + RT.DToS((__Date)((__Array)a)[0]),
                SortKey(cSort1, (__Array)b) + "|" + SortKey(cSort2, (__Array)b) + "|" + RT.DToS((__Date)((__Array)b)[0])) < 0), "{|a,b| sort keys}"));

        ReportPrintHelp.Say(oFxHelp, "Generating Report");
        Heads();
        // The beginning balance prints before any row because the running balance starts from it.
        if (lBegBal)
        {
            FcSay(nLineNo, nBegCol, "Beginning balance", __Usual._NIL, 1, true, false, 32);
            FnSay(nLineNo, nEndCol, nBalance, "999,999,999.99", 2, true, false, 32);
            AddLine(1);
        }
        // Totals and CSV rows are built in sorted order, so the running balance follows the
        // printed order.
        foreach (__Usual u in aRows)
        {
            __Array aRow = (__Array)u;
            __Float nAmt = (__Float)aRow[9];
            bool lReceipt = (string)aRow[1] == "R";
            // Receipts add to the balance and disbursements subtract from it. The two totals each
            // stay positive.
            if (lReceipt)
            {
                nReceiptCount++;
                nReceipts = nReceipts + nAmt;
                nBalance = nBalance + nAmt;
            }
            else
            {
                nDisb = nDisb + nAmt;
                nBalance = nBalance - nAmt;
            }
            // The CSV gets every row, even in summary mode. Each row carries its signed amount and
            // the balance after that row.
            RT.AAdd(aCsv, new __Array(new __Usual[] { RT.DToC((__Date)aRow[0]), aRow[1], aRow[2], aRow[3], aRow[4], aRow[5], aRow[6], aRow[8], lReceipt ? nAmt : -nAmt, nBalance }));
            // Summary mode stops here, leaving only the totals below to print.
            if (lSummary)
            {
                continue;
            }
            // Starts a new page with headings when fewer than three lines remain before nMaxLin.
            if (nLineNo >= nMaxLin - 3)
            {
                Heads();
            }
            FcSay(nLineNo, nBegCol, RT.DToC((__Date)aRow[0]), __Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, nBegCol + 11, aRow[1], __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, nBegCol + 20, aRow[2], "9999999", 2, false, false, 32);
            FcSay(nLineNo, nBegCol + 22, aRow[3], 10, 1, false, false, 32);
            FcSay(nLineNo, nBegCol + 33, aRow[4], 10, 1, false, false, 32);
            FcSay(nLineNo, nBegCol + 44, aRow[5], 10, 1, false, false, 32);
            FnSay(nLineNo, nBegCol + 62, aRow[6], "9999999", 2, false, false, 32);
            FcSay(nLineNo, nBegCol + 64, aRow[8], 24, 1, false, false, 32);
            // With a running balance, the amount moves 16 columns left so the balance can take
            // nEndCol. Heads shifts the Amount heading the same way.
            FnSay(nLineNo, nEndCol - (lRunBal ? 16 : 0), lReceipt ? nAmt : -nAmt, "999,999,999.99", 2, false, false, 32);
            if (lRunBal)
            {
                FnSay(nLineNo, nEndCol, nBalance, "999,999,999.99", 2, false, false, 32);
            }
            AddLine(1);
        }
        Midline(1);
        FcSay(nLineNo, nBegCol, "Receipts (" + Core.LTrim(RT.Str2((__Float)nReceiptCount, 7)) + " items)", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, nEndCol, nReceipts, "999,999,999.99", 2, true, false, 32);
        AddLine(1);
        // The disbursement count is nCount minus the receipts. Example: 12 rows with 5 receipts
        // show 7 disbursements.
        FcSay(nLineNo, nBegCol, "Disbursements (" + Core.LTrim(RT.Str2((__Float)(nCount - nReceiptCount), 7)) + " items)", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, nEndCol, nDisb, "999,999,999.99", 2, true, false, 32);
        AddLine(1);
        // Without a beginning balance the figure is receipts minus disbursements, so it is
        // labelled Net. Example: receipts of 500 and disbursements of 200 give Net 300.
        FcSay(nLineNo, nBegCol, lBegBal ? "Ending balance" : "Net", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, nEndCol, nBalance, "999,999,999.99", 2, true, false, 32);
        AddLine(1);
        ReportPrintHelp.Say(oFxTotal, RT.Str(nBalance, 14, 2));
        PageFooter("End of Report");
        // The CSV is written after the printed report, and only when output is ticked and a file
        // name was given.
        if (lOutput && cFileName.Length > 0)
        {
            Exp2CSV(aCsv, cFileName);
        }
        return lSomethingPrinted;
    }

    private void Heads()
    {
        // Heads runs at the start and at each page break, so the title and headings repeat on
        // every page.
        PageHeader();
        FcSay(nLineNo, nBegCol, "Transactions " + ZipCodes.Functions.XDateSpell(dDate1, false, false) + " to " + ZipCodes.Functions.XDateSpell(dDate2, false, false)
            + (cAccount.Length > 0 ? "  Account " + cAccount : ""), __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        Midline(1);
        // Heading columns use the same offsets, and the same fifth argument, as the detail FcSay
        // and FnSay calls in PrinterExpose. Change both together.
        if (!lSummary)
        {
            FcSay(nLineNo, nBegCol, "Date", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nBegCol + 11, "R/D", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nBegCol + 20, "File #", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, nBegCol + 22, "Cash", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nBegCol + 33, "Account", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nBegCol + 44, "Item", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nBegCol + 62, "Check", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, nBegCol + 64, "Description", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, nEndCol - (lRunBal ? 16 : 0), "Amount", __Usual._NIL, 2, true, false, 32);
            if (lRunBal)
            {
                FcSay(nLineNo, nEndCol, "Balance", __Usual._NIL, 2, true, false, 32);
            }
            AddLine(1);
            Midline(1);
        }
    }
}
