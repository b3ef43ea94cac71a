// The CalPrintBase members CalF460Print and CalRecpt call and no file held, worked out from their
// callers and from CalOpen / CalStru beside them: the CAL tables of the export (opened empty by
// CalOpen, the summary table CALTOT with its REC_TYPE+FORM_TYPE+LINE_ITEM order that
// CalF460Print seeks as "SMRYF460    2 "), the summary rows (CaSumry), a contributor's
// cumulative year-to-date and the per-election split of a contributor's receipts.
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class CalPrintBase
{
    /// <summary>
    /// Opens the program's tables the run reads (master, second master, receipts, expenses, log
    /// history and codes, in the orders the state windows' OpenFiles sets), then (empty) the CAL
    /// tables in the CAL folder of the data folder, making the folder first.
    /// </summary>
    public virtual __Usual OpenCalFiles(params __Usual[] args)
    {
        XUseFile Open(string cName, string cOrder)
        {
            XUseFile oFile = new XUseFile(cName, cName, true, false, 7);
            oFile.SetOrder(cOrder);
            return oFile;
        }
        oMaster = Open("MASTER", "FILE");
        oMastr2 = Open("MASTR2", "FILE");
        oRopnKsh = Open("ROPN", "DATE");
        oEopnKsh = Open("EOPN", "DATE");
        oLogHis = Open("LOGHIS", "LOG");
        oComKsh = Open("COM", "CODE");
        string cFolder = ZipCodes.Functions.GLOcDATAPATH + "CAL";
        // Made when missing (an existing folder leaves DirMake without effect).
        DirMake(cFolder);
        CalTotalsFile = (XUseFile)__Usual.ToObject(CalOpen("CALTOT"));
        oCalRecpt = (XUseFile)__Usual.ToObject(CalOpen("CALRECPT"));
        oCalExp = (XUseFile)__Usual.ToObject(CalOpen("CALEXP"));
        oCalLoan = (XUseFile)__Usual.ToObject(CalOpen("CALLOAN"));
        oCalPay = (XUseFile)__Usual.ToObject(CalOpen("CALPAY"));
        oCalSplit = (XUseFile)__Usual.ToObject(CalOpen("CALSPLIT"));

        // The summary rows are read back by record type, form and line.
        XOrderSpec oOrder = new XOrderSpec("CALTOT", cFolder + "\\CALTOT.CDX", "REC_TYPE+FORM_TYPE+LINE_ITEM",
            new CodeBlock(new Func<__Usual>(() => __FieldGet("REC_TYPE") + __FieldGet("FORM_TYPE") + __FieldGet("LINE_ITEM")),
                " { || _FIELD->REC_TYPE+_FIELD->FORM_TYPE+_FIELD->LINE_ITEM }"));
        CalTotalsFile.OrderListAdd(oOrder);
        CalTotalsFile.CreateOrder();
        // CreateOrder builds the index file and closes it: it is opened again, as RebuildCdxIndexes does.
        CalTotalsFile.SetIndex(cFolder + "\\CALTOT.CDX");
        CalTotalsFile.SetOrder("CALTOT");
        return true;
    }

    /// <summary>Closes the tables OpenCalFiles opened.</summary>
    public virtual __Usual CloseCalFiles(params __Usual[] args)
    {
        foreach (XUseFile oFile in new[] { CalTotalsFile, oCalRecpt, oCalExp, oCalLoan, oCalPay, oCalSplit, oMaster, oMastr2, oRopnKsh, oEopnKsh, oLogHis, oComKsh })
        {
            if (oFile != null)
            {
                ((DataServer)oFile).Close();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>Adds one summary row: record type, form, line, column A and (when given) column B.</summary>
    [ClipperCallingConvention(new string[] { "cRecType", "cFormType", "cLine", "nAmountA", "nAmountB" })]
    public virtual __Usual CaSumry(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        DataServer oTotals = CalTotalsFile;
        ((XDBServer)CalTotalsFile).NoLockAppend();
        oTotals.FIELDPUT(FormSymbols._rec_type, args[0]);
        oTotals.FIELDPUT(FormSymbols._form_type, args[1]);
        oTotals.FIELDPUT(FormSymbols._line_item, args[2]);
        oTotals.FIELDPUT(FormSymbols._amount_a, nArgs >= 4 && !args[3].IsNil ? args[3] : (__Usual)0);
        if (nArgs >= 5 && !args[4].IsNil)
        {
            oTotals.FIELDPUT(FormSymbols._amount_b, args[4]);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The current receipt's contributor's contributions (categories A and C, this branch) from
    /// January 1 of the receipt's year through its date, the receipt itself included; the receipt
    /// file's order and record are kept.
    /// </summary>
    public virtual __Usual CalculateCumulativeYtd(params __Usual[] args)
    {
        DataServer oFile = oRopnKsh;
        uint nRec = (uint)oFile.RecNo;
        string cOrder = (string)oRopnKsh.OrderInfo(5);
        __Usual nFile = oFile.FIELDGET(FormSymbols._oano);
        __Date dEntry = (__Date)oFile.FIELDGET(FormSymbols._odate);
        __Date dFirst = SToD(Str2((__Float)Year(dEntry), 4) + "0101");
        __Float nTotal = (__Float)0;

        oRopnKsh.SetOrder("FILE");
        if ((bool)oFile.Seek(Str2((__Float)nFile, 7), false, false))
        {
            while (__Usual.__InexactEquals(oFile.FIELDGET(FormSymbols._oano), nFile) && !(bool)oFile.EoF)
            {
                __Date d = (__Date)oFile.FIELDGET(FormSymbols._odate);
                string cCat = Left((string)oFile.FIELDGET(FormSymbols._ocat), 1);
                if (d >= dFirst && d <= dEntry && (cCat == "A" || cCat == "C")
                    && __Usual.__InexactEquals(oFile.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    nTotal = (__Float)((__Usual)nTotal + oFile.FIELDGET(FormSymbols._oamt));
                }
                oFile.Skip(1);
            }
        }
        oRopnKsh.SetOrder(cOrder);
        oFile.GoTo(nRec);
        return nTotal;
    }

    /// <summary>
    /// The receipts of file number nClient through dDate2 per election of aElection (the code in
    /// the receipt's PGYR field): rows { election code, date of the last receipt as yyyymmdd,
    /// amount }, elections without receipts left out.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClient" })]
    public virtual __Usual ElecToDate(params __Usual[] args)
    {
        __Usual nFile = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Array aResult = new __Array();
        DataServer oFile = oRopnKsh;
        if (aElection == null || ALen(aElection) == 0)
        {
            return aResult;
        }
        uint nRec = (uint)oFile.RecNo;
        string cOrder = (string)oRopnKsh.OrderInfo(5);

        oRopnKsh.SetOrder("FILE");
        for (int n = 1; n <= (int)ALen(aElection); n++)
        {
            string cCode = AllTrim(AsString(aElection[n - 1, 0]));
            __Float nAmount = (__Float)0;
            __Date dLast = CToD(Space(10));
            if ((bool)oFile.Seek(Str2((__Float)nFile, 7), false, false))
            {
                while (__Usual.__InexactEquals(oFile.FIELDGET(FormSymbols._oano), nFile) && !(bool)oFile.EoF)
                {
                    __Date d = (__Date)oFile.FIELDGET(FormSymbols._odate);
                    if (d <= dDate2 && AllTrim((string)oFile.FIELDGET(FormSymbols._opgyr)) == cCode
                        && __Usual.__InexactEquals(oFile.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                    {
                        nAmount = (__Float)((__Usual)nAmount + oFile.FIELDGET(FormSymbols._oamt));
                        if (d > dLast)
                        {
                            dLast = d;
                        }
                    }
                    oFile.Skip(1);
                }
            }
            if (nAmount != (__Float)0)
            {
                AAdd(aResult, new __Array(new __Usual[] { cCode, DToS(dLast), nAmount }));
            }
        }
        oRopnKsh.SetOrder(cOrder);
        oFile.GoTo(nRec);
        return aResult;
    }
}

public partial class CalF460Win
{
    /// <summary>The report number of the California statement: the page files and the viewer use it (XGetReportPtfFile).</summary>
    protected int ReportNo()
    {
        return 334;
    }
}
