using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class DCashRepPrint : XPrintBase
{
    /// <summary>
    /// Prints the totals page of the daily cash report and returns a usual: true when the subtotal
    /// option is "N", false when DCashPT2("A") fails, otherwise whatever DCashPT2("C") returns. The
    /// steps run in order: optional batch totals, then the receipt-type summary, then detail
    /// sections A and C.
    /// </summary>
    public virtual __Usual DCashPTot(params __Usual[] x)
    {
#pragma warning disable 219, 414
    // Sets the format radio group on the parent window to "T" before anything is printed,
    // whichever branch follows.
    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "FormatRBG")), "Value", "T");
        // With subtotal "N", the page only continues when more than ten lines remain. For example,
        // with nMaxLin 60, nLineNo 49 passes 49 < 50 and adds a spacing line, while nLineNo 50
        // starts a new page with the full header.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "SubtotalRBG")), "Value"), "N") && nLineNo < nMaxLin - 10)
        {
            AddLine(1);
        }
        else
        {
            PageHeader("Daily Cash Report");
            PostPageHeader("Daily Cash Report", true);
        }

        // i serves first as the 1-based batch index and later as a counter of the receipt-type
        // rows printed.
        uint i;
        // Process Batch Totals
        if (ZipCodes.Functions.GLOlBATCHPROC)
        {
            __Float nBTot=0;
            int nItem=0;
            DrawLineUnder(nLineNo, 21, nLineNo, 59, 0.5);
            AddLine(1);
            FcSay(nLineNo, 21, "Batch", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 49, "Amount", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, 59, "Items", __Usual._NIL, 2, true, false, 32);
            DrawLineUnder(nLineNo, 21, nLineNo, 59, 0.5);
            // Each aBatchArr row is read 1-based and indexed as i - 1. Column 0 is the batch
            // number, column 1 is text, column 2 is the item count and column 3 is the amount.
            for (i = 1; i <= ALen(aBatchArr); i++)
            {
                // Checks before every batch row whether it would fall on the last usable line. If
                // so, it prints a fresh header titled "Totals by Batch Number" without calling
                // PostPageHeader.
                if (nLineNo >= nMaxLin - 1)
                {
                    PageHeader("Totals by Batch Number");
                }

                // Batches with a zero item count print nothing and add nothing to nItem or nBTot.
                if (aBatchArr[(int)i - 1, 2] > 0)
                {
                    AddLine(1);
                    // The batch number is formatted to six digits with no decimals, followed by
                    // two spaces and the trimmed column 1 text.
                    FcSay(nLineNo, 21, ZipCodes.Functions.NtoC((__Float)aBatchArr[(int)i - 1, 0], 6, 0) + "  " + AllTrim((string)aBatchArr[(int)i - 1, 1]));
                    FnSay(nLineNo, 49, aBatchArr[(int)i - 1, 3], "99,999,999.99", 2);
                    FnSay(nLineNo, 59, aBatchArr[(int)i - 1, 2], "999999", 2);
                    nItem += (int)aBatchArr[(int)i - 1, 2];
                    nBTot += (__Float)aBatchArr[(int)i - 1, 3];
                }
            }

            // The batch TOTAL row and its double rules appear only when at least one batch had
            // items.
            if (nItem > 0)
            {
                DrawLineUnder(nLineNo, 21, nLineNo, 59, 2);
                AddLine(1);
                FcSay(nLineNo, 21, "TOTAL", __Usual._NIL, 1, true, false, 32);
                FnSay(nLineNo, 49, nBTot, "99,999,999.99", 2, true, false, 32);
                FnSay(nLineNo, 59, nItem, "999,999", 2, true, false, 32);
                DrawLineUnder(nLineNo, 21, nLineNo, 59, 2);
                AddLine(2);
            }
        }

        // Summary text
        DrawLineUnder(nLineNo, 21, nLineNo, 59, 0.5);

        AddLine(1);
        FcSay(nLineNo, 21, "Type of", __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        FcSay(nLineNo, 21, "Receipt", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 49, "Amount", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 59, "Items", __Usual._NIL, 2, true, false, 32);
        DrawLineUnder(nLineNo, 21, nLineNo, 59, 0.5);

        __Usual rVal1 = __Usual._NIL;
        // Resets i so it counts how many of the receipt-type rows below are printed.
        i = 0;
        // Each receipt type prints a row only when its count is positive. The amount comes from
        // its own total field, such as CheckTotal or nCashTot, not from the batch data.
        if (nChkCnt > 0)
        {
            AddLine(1);
            i++;
            FcSay(nLineNo, 21, "CHECKS", __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 49, CheckTotal, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, nChkCnt, "999,999", 2, false, false, 32);
        }

        if (nCashCnt > 0)
        {
            AddLine(1);
            i++;
            FcSay(nLineNo, 21, "CASH", __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 49, nCashTot, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, nCashCnt, "999,999", 2, false, false, 32);
        }

        if (nCRCnt > 0)
        {
            AddLine(1);
            i++;
            FcSay(nLineNo, 21, "DEBIT / CREDIT", __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 49, DebitCreditTotal, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, nCRCnt, "999,999", 2, false, false, 32);
        }

        if (nCardCnt > 0)
        {
            AddLine(1);
            i++;
            FcSay(nLineNo, 21, "CREDIT CARD", __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 49, nCardTot, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, nCardCnt, "999,999", 2, false, false, 32);
        }

        if (WebCount > 0)
        {
            AddLine(1);
            i++;
            FcSay(nLineNo, 21, "WEB (ONLINE)", __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 49, nWebTot, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, WebCount, "999,999", 2, false, false, 32);
        }

        if (nPalCnt > 0)
        {
            AddLine(1);
            i++;
            FcSay(nLineNo, 21, "PAYPAL", __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 49, PayPalTotal, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, nPalCnt, "999,999", 2, false, false, 32);
        }

        if (nInkCnt > 0)
        {
            AddLine(1);
            i++;
            FcSay(nLineNo, 21, "IN-KIND / NON-CASH", __Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 49, InKindTotal, "99,999,999.99", 2, false, false, 32);
            FnSay(nLineNo, 59, nInkCnt, "999,999", 2, false, false, 32);
        }

        // The grand total row appears only when at least one type row was printed. It shows nTotal
        // and nCounter as stored fields rather than summing the rows printed above.
        if (i != 0)
        {
            DrawLineUnder(nLineNo, 21, nLineNo, 59, 2);
            AddLine(1);
            FcSay(nLineNo, 21, "TOTAL", __Usual._NIL, 1, true, false, 32);
            FnSay(nLineNo, 49, nTotal, "99,999,999.99", 2, true, false, 32);
            FnSay(nLineNo, 59, nCounter, "999,999", 2, true, false, 32);
            DrawLineUnder(nLineNo, 21, nLineNo, 59, 2);
        }

        // Subtotal "N" ends the page here with true, so neither detail section is printed.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "SubtotalRBG")), "Value"), "N"))
        {
            rVal1 = true;
            return rVal1;
        }
        // Print Details 

        AddLine(1);
        // Detail section "A" prints first. If it returns false, the method stops with false and
        // section "C" is never reached.
        if (!(bool)DCashPT2("A"))
        {
            rVal1 = false;
            return rVal1;
        }

        // Starts a new page before section "C" when fewer than four lines remain. For example,
        // with nMaxLin 60 and nLineNo 57, 57 > 56 forces a new page.
        if (nLineNo > nMaxLin - 4)
        {
            PageHeader( "Daily Cash Report");
            PostPageHeader();
        }
#pragma warning restore 219, 414
        return DCashPT2("C");
    }


    /// <summary>
    /// Appends one TempFile record built from the current oRopnKsh record, plus the client name
    /// and, when locations are enabled, the client's location code and description. Always returns
    /// NIL.
    /// </summary>
    public virtual __Usual DCashSrch2(params __Usual[] x)
    {
#pragma warning disable 219, 414
                  string clName = "";
        uint nAno;
        string cLoc = "";
        // The account number drives both the client-name lookup and the oMaster seek below.
        nAno = (uint) oRopnKsh.FIELDGET(FormFieldSymbols._oano);
        clName = ZipCodes.Functions.XClientName(nAno, oMaster, 5);
        // NoLockAppend adds a blank record. Every FIELDPUT that follows writes into that new
        // record.
        TempFile.NoLockAppend();
        TempFile.FIELDPUT(FormFieldSymbols._tano, nAno);
        TempFile.FIELDPUT(FormFieldSymbols._tcode, oRopnKsh.FIELDGET(FormFieldSymbols._ocode));
        TempFile.FIELDPUT(FormFieldSymbols._tdate, oRopnKsh.FIELDGET(FormFieldSymbols._odate));
        TempFile.FIELDPUT(FormFieldSymbols._tcci, oRopnKsh.FIELDGET(FormFieldSymbols._occi));
        TempFile.FIELDPUT(FormFieldSymbols._tcat, oRopnKsh.FIELDGET(FormFieldSymbols._ocat));
        TempFile.FIELDPUT(FormFieldSymbols._tcr, oRopnKsh.FIELDGET(FormFieldSymbols._ocr));
        TempFile.FIELDPUT(FormFieldSymbols._tpgyr, oRopnKsh.FIELDGET(FormFieldSymbols._opgyr));
        TempFile.FIELDPUT(FormFieldSymbols._tcounty, oRopnKsh.FIELDGET(FormFieldSymbols._ocounty));
        // Stores oRopnKsh's record number rather than a field value.
        TempFile.FIELDPUT(FormFieldSymbols._trec, oRopnKsh.RecNo);
        TempFile.FIELDPUT(FormFieldSymbols._ttrans, oRopnKsh.FIELDGET(FormFieldSymbols._otrans));
        TempFile.FIELDPUT(FormFieldSymbols._tcheck, oRopnKsh.FIELDGET(FormFieldSymbols._ocheck));
        TempFile.FIELDPUT(FormFieldSymbols._tcommnt, oRopnKsh.FIELDGET(FormFieldSymbols._ocommnt));
        TempFile.FIELDPUT(FormFieldSymbols._tdesc, clName);
        TempFile.FIELDPUT(FormFieldSymbols._tamt, oRopnKsh.FIELDGET(FormFieldSymbols._oamt));
        TempFile.FIELDPUT(FormFieldSymbols._trdtype, oRopnKsh.FIELDGET(FormFieldSymbols._otype));
        TempFile.FIELDPUT(FormFieldSymbols._tchtype, oRopnKsh.FIELDGET(FormFieldSymbols._ochtype));
        TempFile.FIELDPUT(FormFieldSymbols._tlog, oRopnKsh.FIELDGET(FormFieldSymbols._olog));
        // _tcrd is filled from the _fdt field of oRopnKsh.
        TempFile.FIELDPUT(FormFieldSymbols._tcrd, oRopnKsh.FIELDGET(FormFieldSymbols._fdt));
        // Find Client Location

        if (ZipCodes.Functions.GLOlLOCATION)
        {
            // oMaster is repositioned only when its current record's account number differs from
            // nAno.
            if (oMaster.FIELDGET(FormFieldSymbols._fano) != nAno)
            {
                oMaster.Seek(nAno, false, false);
            }

            // _fploc is used when it is not empty. Otherwise _fsloc is taken, even if it is empty
            // too.
            if (!Empty(oMaster.FIELDGET(FormFieldSymbols._fploc)))
            {
                cLoc = (string) oMaster.FIELDGET(FormFieldSymbols._fploc);
            }
            else
            {
                cLoc = (string) oMaster.FIELDGET(FormFieldSymbols._fsloc);
            }

            TempFile.FIELDPUT(FormFieldSymbols._tlcode, cLoc);
            // The location description is looked up in LocationFile with the "H" code and the
            // chosen cLoc.
            TempFile.FIELDPUT(FormFieldSymbols._tldesc, ZipCodes.Functions.XSayDesc("H", cLoc, LocationFile));
        }
#pragma warning restore 219, 414
        return __Usual._NIL;
    }
}
