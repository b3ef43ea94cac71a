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
        SaveMemoRow((__Date)dDate, "C", cCode, XSayDesc("G", cCode, ReceiptCodeFile), cCci, nAmt);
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
