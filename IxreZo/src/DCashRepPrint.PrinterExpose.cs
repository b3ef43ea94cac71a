using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

/// <summary>
/// A one-argument selection, as the code blocks of DCashSrch3 wrap it (AScan over the batch
/// array).
/// </summary>
internal delegate TResult ResultSelector<T, TResult>(T arg);

public partial class DCashRepPrint : XPrintBase
{
    /// <summary>
    /// Adds the current receipt (oRopnKsh) to the report totals: its amount to nTotal and to the
    /// total and count of its payment form (the CCI letters as DCashTot groups them), and to the
    /// per-day rows of MemoFile, one for its cash account (TCHILD "A") and one for its code
    /// (TCHILD "C"), each keyed by date, code and form, holding the amount and the item count
    /// (TREC) that DCashDTot, DCashTot and DCashPT2 print.
    /// </summary>
    public virtual __Usual SaveTot(params __Usual[] x)
    {
        __Usual nAmt = oRopnKsh.FIELDGET(FieldNames._oamt);
        string cCci = (string)oRopnKsh.FIELDGET(FieldNames._occi);
        __Usual dDate = GLOlBATCHPROC ? oBatch.FIELDGET(FieldNames._fbdate) : oRopnKsh.FIELDGET(FieldNames._odate);

        nTotal = (__Float)((__Usual)nTotal + nAmt);
        if (Instr(cCci, "CEY"))
        {
            nChkCnt++;
            CheckTotal = (__Float)((__Usual)CheckTotal + nAmt);
        }
        else if (__Usual.__InexactEquals(cCci, "$"))
        {
            nCashCnt++;
            nCashTot = (__Float)((__Usual)nCashTot + nAmt);
        }
        else if (__Usual.__InexactEquals(cCci, "V"))
        {
            nCardCnt++;
            nCardTot = (__Float)((__Usual)nCardTot + nAmt);
        }
        else if (Instr(cCci, "+-"))
        {
            nCRCnt++;
            DebitCreditTotal = (__Float)((__Usual)DebitCreditTotal + nAmt);
        }
        else if (__Usual.__InexactEquals(cCci, "O"))
        {
            WebCount++;
            nWebTot = (__Float)((__Usual)nWebTot + nAmt);
        }
        else if (__Usual.__InexactEquals(cCci, "P"))
        {
            nPalCnt++;
            PayPalTotal = (__Float)((__Usual)PayPalTotal + nAmt);
        }
        else if (__Usual.__InexactEquals(cCci, "I"))
        {
            nInkCnt++;
            InKindTotal = (__Float)((__Usual)InKindTotal + nAmt);
        }

        string cAccount = (string)oRopnKsh.FIELDGET(FieldNames._ocr);
        string cCode = (string)oRopnKsh.FIELDGET(FieldNames._ocode);
        SaveMemoRow((__Date)dDate, "A", cAccount, XSayDesc("A", cAccount, GlAccountFile), cCci, nAmt);
        SaveMemoRow((__Date)dDate, "C", cCode, XSayDesc("C", cCode, ReceiptCodeFile), cCci, nAmt);
        return __Usual._NIL;
    }

    /// <summary>
    /// Adds nAmt and one item to the MemoFile row of (dDate, cChild, cCode, cCci), appending the
    /// row when it is not there yet.
    /// </summary>
    private void SaveMemoRow(__Date dDate, string cChild, string cCode, string cDesc, string cCci, __Usual nAmt)
    {
        bool lFound = false;
        MemoFile.SetOrder("DATEKEY");
        if (MemoFile.Seek(DToS(dDate) + cChild, true, false))
        {
            while (!MemoFile.EoF && __Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tdate), dDate)
                && __Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tchild), cChild))
            {
                if (Trim((string)MemoFile.FIELDGET(FieldNames._tcode)) == Trim(cCode)
                    && Trim((string)MemoFile.FIELDGET(FieldNames._tcci)) == Trim(cCci))
                {
                    lFound = true;
                    break;
                }
                MemoFile.Skip(1);
            }
        }
        if (!lFound)
        {
            MemoFile.NoLockAppend();
            MemoFile.FIELDPUT(FieldNames._tdate, dDate);
            MemoFile.FIELDPUT(FieldNames._tchild, cChild);
            MemoFile.FIELDPUT(FieldNames._tcode, cCode);
            MemoFile.FIELDPUT(FieldNames._tcci, cCci);
            MemoFile.FIELDPUT(FieldNames._tdesc, cDesc);
            MemoFile.FIELDPUT(FieldNames._tamt, 0);
            MemoFile.FIELDPUT(FieldNames._trec, 0);
        }
        MemoFile.FIELDPUT(FieldNames._tamt, MemoFile.FIELDGET(FieldNames._tamt) + nAmt);
        MemoFile.FIELDPUT(FieldNames._trec, MemoFile.FIELDGET(FieldNames._trec) + (__Usual)1);
        MemoFile.SetOrder("CODE");
    }

    /// <summary>
    /// Prints the detail block of the totals page for one kind of MemoFile row: cChild "A" lists
    /// the totals by cash account, "C" by source code, one line per code with its description,
    /// amount and item count. Returns false when the user aborted the print.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cChild" })]
    public virtual __Usual DCashPT2(params __Usual[] x)
    {
        string cChild = x != null && x.Length >= 1 ? (string)x[0] : "A";
        string cHeading = "Totals by " + (cChild == "C" ? "Source" : "Account");
        __Usual currentCode;

        MemoFile.SetOrder("KEYCODE");
        if (!MemoFile.Seek(cChild, true, false) || !__Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tchild), cChild))
        {
            MemoFile.SetOrder("CODE");
            return true;
        }

        if (nLineNo >= nMaxLin - 3)
        {
            PageHeader("Daily Cash Report");
            PostPageHeader(__Usual._NIL, true);
        }
        DrawLineUnder(nLineNo, 5, nLineNo, 59, 0.5);
        AddLine(1);
        FcSay(nLineNo, 5, cHeading, __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 49, "Amount", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 59, "Items", __Usual._NIL, 2, true, false, 32);
        DrawLineUnder(nLineNo, 5, nLineNo, 59, 0.5);

        while (!MemoFile.EoF && __Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tchild), cChild))
        {
            if ((bool)PrintAbortCheck())
            {
                MemoFile.SetOrder("CODE");
                return false;
            }
            if (nLineNo >= nMaxLin - 1)
            {
                PageHeader(cHeading);
            }
            currentCode = MemoFile.FIELDGET(FieldNames._tcode);
            nCodeCount = 0;
            nCodeAmt = 0;
            AddLine(1);
            FcSay(nLineNo, 5, Trim((string)currentCode), __Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 13, SubStr3((string)MemoFile.FIELDGET(FieldNames._tdesc), 1, 26), __Usual._NIL, 1, false, false, 32);
            // KEYCODE keeps all days and forms of one code together.
            while (!MemoFile.EoF && __Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tchild), cChild)
                && __Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tcode), currentCode))
            {
                nCodeCount = (uint)((__Usual)nCodeCount + MemoFile.FIELDGET(FieldNames._trec));
                nCodeAmt = (__Float)((__Usual)nCodeAmt + MemoFile.FIELDGET(FieldNames._tamt));
                MemoFile.Skip(1);
            }
            FnSay(nLineNo, 49, nCodeAmt, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, nCodeCount, "999,999", 2, false, false, 32);
        }
        DrawLineUnder(nLineNo, 5, nLineNo, 59, 2);
        AddLine(2);
        MemoFile.SetOrder("CODE");
        return true;
    }

    /// <summary>
    /// The report. The receipts that ValSelect keeps -- of the date range in receipt date order, or
    /// with batch processing of the batch chosen or of the batches deposited in the range -- go to
    /// the work file (DCashSrch2, DCashSrch3) and into the totals (SaveTot). The work file is then
    /// printed in its date order a day at a time: in the detail format each receipt's line
    /// (DCashSubTot), in both formats the day's total (DCashDTot). The report total (DCashTot)
    /// follows and, with the Totals box checked, the totals page (DCashPTot).
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        __Date dDate1 = (__Date)ParentControlValue("Date1SLE", "Buffer");
        __Date dDate2 = (__Date)ParentControlValue("Date2SLE", "Buffer");
        __Usual dDay;

        nFont = 32;
        cLocation = AllTrim(AsString(ParentControlValue("LCodeSLE", "Buffer")));
        cADesc = AsString(ParentControlValue("AccountDSLE", "TextValue"));
        cCDesc = AsString(ParentControlValue("ItemDSLE", "TextValue"));
        if (lSummary)
        {
            // Day, date, items, then a column of each form of payment and the total.
            ReCalc(128);
            nCntCol = 25;
            nChkCol = 39;
            nCashCol = 52;
            nCRCol = 64;
            nPalCol = 76;
            nWebCol = 88;
            nCardCol = 100;
            nInkCol = 112;
            nTotCol = (byte)nEndCol;
        }
        else
        {
            ReCalc(lTimePrint ? 112 : 96);
            nTotCol = 45;
        }

        oFxHelp.Buffer = "Selecting Receipts";
        oPrintBar.Range32 = new __Usual((object)new VO.Range(1, System.Math.Max(1, (int)oRopnKsh.RecCount)));
        oPrintBar.Position = 1;
        if (GLOlBATCHPROC)
        {
            if (nBatchNo > 0)
            {
                DCashSrch3();
            }
            else
            {
                oBatch.SetOrder("DATE");
                oBatch.Seek(DToS(dDate1), true, false);
                while (!oBatch.EoF && (__Date)oBatch.FIELDGET(FieldNames._fbdate) <= dDate2)
                {
                    DCashSrch3();
                    oBatch.Skip(1);
                }
            }
        }
        else
        {
            oRopnKsh.SetOrder("DATE");
            oRopnKsh.Seek(DToS(dDate1), true, false);
            while (!oRopnKsh.EoF && (__Date)oRopnKsh.FIELDGET(FieldNames._odate) <= dDate2)
            {
                if ((bool)PrintAbortCheck())
                {
                    return lSomethingPrinted;
                }
                if ((bool)ValSelect())
                {
                    SaveTot();
                    DCashSrch2();
                    nCounter++;
                    IVarPut(IVarGet(oParentWD, "FxRecords"), "Buffer", Str2(nCounter, 7));
                    IVarPut(IVarGet(oParentWD, "FxTotal"), "Buffer", Str3(nTotal, 12, 2));
                }
                oRopnKsh.Skip(1);
                oPrintBar.Advance(1);
            }
        }

        oFxHelp.Buffer = "Printing";
        PageHeader("Daily Cash Report");
        PostPageHeader();
        MemoFile.SetOrder("DATEKEY");
        TempFile.SetOrder("DATENAME");
        TempFile.GoTop();
        while (!TempFile.EoF)
        {
            dDay = TempFile.FIELDGET(FieldNames._tdate);
            nChkDay = nPalDay = nWebDay = nCashDay = nCardDay = nCRDay = nInkDay = nTotDay = 0;
            int nDayCount = 0;
            while (!TempFile.EoF && TempFile.FIELDGET(FieldNames._tdate) == dDay)
            {
                if ((bool)PrintAbortCheck())
                {
                    return lSomethingPrinted;
                }
                if (!lSummary)
                {
                    DCashSubTot();
                }
                // The forms of payment as DCashTot groups them.
                string cCci = (string)TempFile.FIELDGET(FieldNames._tcci);
                __Float nAmt = (__Float)TempFile.FIELDGET(FieldNames._tamt);
                if (Instr(cCci, "CEY"))
                {
                    nChkDay += nAmt;
                }
                else if (__Usual.__InexactEquals(cCci, "O"))
                {
                    nWebDay += nAmt;
                }
                else if (__Usual.__InexactEquals(cCci, "P"))
                {
                    nPalDay += nAmt;
                }
                else if (__Usual.__InexactEquals(cCci, "$"))
                {
                    nCashDay += nAmt;
                }
                else if (__Usual.__InexactEquals(cCci, "V"))
                {
                    nCardDay += nAmt;
                }
                else if (Instr(cCci, "+-"))
                {
                    nCRDay += nAmt;
                }
                else if (__Usual.__InexactEquals(cCci, "I"))
                {
                    nInkDay += nAmt;
                }
                nTotDay += nAmt;
                nDayCount++;
                TempFile.Skip(1);
            }
            nCntDay = nDayCount;
            DCashDTot(dDay);
        }
        DCashTot();
        if (__Usual.__InexactEquals(ParentControlValue("TotalsCBX", "Checked"), true))
        {
            DCashPTot();
        }
        PageFooter("End of Report");
        oFxHelp.Buffer = "End of Report";
        return lSomethingPrinted;
    }

    /// <summary>
    /// The line after a "PS/RA" entry of the detail list: its comment, indented under the name.
    /// </summary>
    public virtual __Usual DCashPrn3(params __Usual[] x)
    {
        string cComment = AllTrim((string)TempFile.FIELDGET(FieldNames._tcommnt));
        if (!Empty(cComment))
        {
            FcSay(nLineNo, 11, cComment, __Usual._NIL, 1, false, false, nFont);
            AddLine(1);
        }
        return __Usual._NIL;
    }
}
