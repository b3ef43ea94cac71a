/*
 * Builds and prints the detailed Cashbook report. DCashSrch3 takes one batch and walks the
 * ropenkasse table from that batch's first record. Each record that passes ValSelect is copied
 * into TempFile, and its count and total are added to the batch's entry in aBatchArr. DCashSubTot
 * then prints the current TempFile record as one report line, breaking pages when needed. Both
 * methods share nCounter, nLineNo, aBatchArr and TempFile, so TempFile must be filled and
 * positioned before the print routine reads it.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class DCashRepPrint : XPrintBase
{
    //
    // DCashSrch3 - Search Ropenkasse and build detailed report as we search.
    //              This was originally a single function shared by cash and bank
    //              reports. But they diverged and now this version is strictly
    //              for the Cashbook.
    //
    public virtual __Usual DCashSrch3(params __Usual[] x)
    {
        // y carries the batch number that is used as the key for both the AScan lookup and the
        // ropenkasse seek.
        BatchInfo y = new BatchInfo();
        string cDesc = "";
        __Float nAmt;
        uint nItem;
        uint cAccount;

        // If we have a batch filter then seek and get batch number from it
        if (nBatchNo > 0)
        {
            // With a batch filter, the seek positions oBatch on that batch, so the later reads of
            // _fdesc and _fbdate come from the filtered batch.
            y.nBatch = nBatchNo;
            oBatch.SetOrder("BATCH");
            oBatch.Seek(y.nBatch, false, false);
        }
        else
        {
            // No filter - just get current batch number from the record
            y.nBatch = (int)oBatch.FIELDGET(FieldNames._fbatch);
        }

        // Lookup this batch in the batch array, if not there, add it
        // aBatchArr has structure:
        //    { {batch_number, description, item_count, total }, ...}
        nItem = AScan(aBatchArr, new __Usual((object)new CodeBlock(new ResultSelector<__Usual, __Usual>(y.MatchesBatch), " { |x|, x[1] = nBatch }")));

        // AScan returns 0 when the batch has no entry yet. The new entry starts with a count of 0
        // and a total of 0, and nItem becomes its 1-based position; for example, with 3 existing
        // entries nItem becomes 4.
        if (nItem == 0)
        {
            AAdd(aBatchArr, new __Array(new __Usual[] { y.nBatch, AllTrim((string)oBatch.FIELDGET(FieldNames._fdesc)), 0, 0 }));
            nItem = ALen(aBatchArr);
        }

        // nAmt is reset on each call, so the total covers only this batch, not the whole run.
        nAmt = 0;

        // Lookup this batch number in ropensak
        if (oRopnKsh.Seek(y.nBatch, false, false, __Usual._NIL))
        {
            // The loop stops at the first record whose batch differs, or at end of file. It
            // therefore depends on the seek having landed on the first of a contiguous run of
            // records for this batch.
            while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FieldNames._obatch), y.nBatch) && !(bool)oRopnKsh.EoF)
            {
                // Records rejected by ValSelect are not copied or totalled, but they still move
                // the cursor and the progress bar further down.
                if (ValSelect())
                {
                    SaveTot();

                    nAmt += (__Float)oRopnKsh.FIELDGET(FieldNames._oamt);                          // Batch total
                    // nItem - 1 turns AScan's 1-based result into the indexer position. Element 2
                    // is the item count, and element 3 (set after the loop) is the batch total.
                    aBatchArr[(int)nItem - 1, 2] = aBatchArr[(int)nItem - 1, 2] + (__Usual)1;      // Count of lines in batch
                    nCounter++;                                                                     // Count of entire report run

                    // Update the status information
                    IVarPut(IVarGet(oParentWD, "FxRecords"), "Buffer", Str2(nCounter, 7));
                    // FxRecords shows the count for the whole run, while FxTotal shows only the
                    // running total of the current batch.
                    IVarPut(IVarGet(oParentWD, "FxTotal"), "Buffer", Str3(nAmt, 10, 2));

                    // Get data for this line
                    cAccount = (uint)oRopnKsh.FIELDGET(FieldNames._oano);
                    cDesc = XClientName(cAccount, oMaster, 5);

                    // Copy that data to the temporary table
                    TempFile.NoLockAppend();
                    TempFile.FIELDPUT(FieldNames._tano, oRopnKsh.FIELDGET(FieldNames._oano));
                    TempFile.FIELDPUT(FieldNames._tcode, oRopnKsh.FIELDGET(FieldNames._ocode));
                    TempFile.FIELDPUT(FieldNames._tcci, oRopnKsh.FIELDGET(FieldNames._occi));
                    TempFile.FIELDPUT(FieldNames._tcat, oRopnKsh.FIELDGET(FieldNames._ocat));
                    TempFile.FIELDPUT(FieldNames._tcr, oRopnKsh.FIELDGET(FieldNames._ocr));
                    TempFile.FIELDPUT(FieldNames._tpgyr, oRopnKsh.FIELDGET(FieldNames._opgyr));
                    TempFile.FIELDPUT(FieldNames._tcounty, oRopnKsh.FIELDGET(FieldNames._ocounty));
                    // Saves the source record number so each temporary line can be traced back to
                    // its ropenkasse row.
                    TempFile.FIELDPUT(FieldNames._trec, oRopnKsh.RecNo);        //rec of original
                    TempFile.FIELDPUT(FieldNames._ttrans, oRopnKsh.FIELDGET(FieldNames._otrans));
                    TempFile.FIELDPUT(FieldNames._tcheck, oRopnKsh.FIELDGET(FieldNames._ocheck));
                    TempFile.FIELDPUT(FieldNames._tcommnt, oRopnKsh.FIELDGET(FieldNames._ocommnt));
                    TempFile.FIELDPUT(FieldNames._tdesc, cDesc);                // Computed
                    TempFile.FIELDPUT(FieldNames._tamt, oRopnKsh.FIELDGET(FieldNames._oamt));
                    TempFile.FIELDPUT(FieldNames._trdtype, oRopnKsh.FIELDGET(FieldNames._otype));
                    TempFile.FIELDPUT(FieldNames._tchtype, oRopnKsh.FIELDGET(FieldNames._ochtype));
                    TempFile.FIELDPUT(FieldNames._tlog, oRopnKsh.FIELDGET(FieldNames._olog));
                    TempFile.FIELDPUT(FieldNames._tcrd, oRopnKsh.FIELDGET(FieldNames._fdt));
                    // _tdate takes the batch date from oBatch, while _tdate2 keeps the line's own
                    // date. _tinv receives the batch number.
                    TempFile.FIELDPUT(FieldNames._tdate, oBatch.FIELDGET(FieldNames._fbdate));
                    TempFile.FIELDPUT(FieldNames._tdate2, oRopnKsh.FIELDGET(FieldNames._odate));
                    TempFile.FIELDPUT(FieldNames._tinv, oRopnKsh.FIELDGET(FieldNames._obatch));
                }

                // The skip sits outside the ValSelect test, so every record advances the loop and
                // cannot cause an endless loop.
                oRopnKsh.Skip(1);
                oPrintBar.Advance(1);
            }

            // Set the total back on the batch
            aBatchArr[(int)nItem - 1, 3] = nAmt;
        }
        else
        {
            // Not found, tell the user
            MsgBox("Nothing found for Batch " + LTrim(Str2(y.nBatch, 6)), "Missing Info");
        }
        // Returns 0 when the seek fails or no record passes ValSelect. In the not-found case the
        // aBatchArr total is left unchanged.
        return nAmt;
    }

    //
    // This is the subtotal printing function for cash reports only
    public virtual __Usual DCashSubTot(params __Usual[] x)
    {
        // A normal line breaks the page on the last usable line. A line whose _tchtype occurs
        // within "PS/RA" breaks 2 lines earlier, because it adds a blank line before itself and
        // calls DCashPrn3 after. For example, with nMaxLin 60 the break happens at 59 for a normal
        // line and from 57 for such a line.
        if (nLineNo >= nMaxLin - 1 || nLineNo >= nMaxLin - 3 && Instr((string)TempFile.FIELDGET(FieldNames._tchtype), "PS/RA"))
        {
            PageHeader("Daily Cash Report");
            PostPageHeader();
        }

        bool lReversed;
        // An empty _tcci makes every field on this line print reversed.
        lReversed = Empty(TempFile.FIELDGET(FieldNames._tcci));

        if (Instr((string)TempFile.FIELDGET(FieldNames._tchtype), "PS/RA"))
        {
            AddLine(1);
        }

        FnSay(nLineNo, nBegCol, TempFile.FIELDGET(FieldNames._tano), "9999999", 1, false, lReversed, nFont);
        // The description is cut to 30 characters in batch processing, leaving room for the line
        // date that prints at column 31.
        FcSay(nLineNo, 11, XTheName((string)TempFile.FIELDGET(FieldNames._tdesc)), GLOlBATCHPROC ? 30 : 40, 1, false, lReversed, nFont);

        if (GLOlBATCHPROC)
        {
            FcSay(nLineNo, 31, DToC((__Date)TempFile.FIELDGET(FieldNames._tdate2)), __Usual._NIL, 1, false, lReversed, nFont);
        }
        FnSay(nLineNo, 45, TempFile.FIELDGET(FieldNames._tamt), "99,999,999.99", 2, false, lReversed, nFont);

        // Column 47 shows one of three things: "Check" with the first 8 characters of the check
        // number when _tcci is "C", the CCI text for any other non-empty _tcci, or the transaction
        // type when _tcci is empty.
        if (__Usual.__InexactEquals(TempFile.FIELDGET(FieldNames._tcci), "C"))
        {
            // string is first characters of the check number
            FcSay(nLineNo, 47, "Check " + LTrim(SubStr3((string)TempFile.FIELDGET(FieldNames._tcheck), 1, 8)), __Usual._NIL, 1, false, lReversed, nFont);
        }
        else if (!Empty(TempFile.FIELDGET(FieldNames._tcci)))
        {
            FcSay(nLineNo, 47, XSayCCI((string)TempFile.FIELDGET(FieldNames._tcci), true, 0), __Usual._NIL, 1, false, lReversed, nFont);
        }
        else
        {
            FcSay(nLineNo, 47, XSayTransType((string)TempFile.FIELDGET(FieldNames._trdtype), true, 0), __Usual._NIL, 1, false, lReversed, nFont);
        }

        if (GLOlBATCHPROC)
        {
            FnSay(nLineNo, 64, TempFile.FIELDGET(FieldNames._tinv), __Usual._NIL, 2, false, lReversed, nFont);
        }

        // The SubtotalRBG radio group chooses which code prints here: _tcr when its value is "C",
        // otherwise _tcode.
        FcSay(nLineNo, 66, __Usual.__InexactEquals(IVarGet(IVarGet(oParentWD, "SubtotalRBG"), "Value"), "C") ? Trim((string)TempFile.FIELDGET(FieldNames._tcr)) : Trim((string)TempFile.FIELDGET(FieldNames._tcode)), __Usual._NIL, 1, false, lReversed, nFont);
        FcSay(nLineNo, 80, TempFile.FIELDGET(FieldNames._tcat), __Usual._NIL, 2, false, lReversed, nFont);

        if (lTimePrint)
        {
            FcSay(nLineNo, 84, TempFile.FIELDGET(FieldNames._tlog), __Usual._NIL, 1, false, lReversed, nFont);
            // _tcrd holds a YYYYMMDD date in its first 8 characters, converted here with SToD,
            // followed by the remainder printed as text.
            FcSay(nLineNo, nEndCol, DToC(SToD(SubStr3((string)TempFile.FIELDGET(FieldNames._tcrd), 1, 8))) + " " + RTrim(SubStr2((string)TempFile.FIELDGET(FieldNames._tcrd), 9)), __Usual._NIL, 2, false, lReversed, nFont);
        }

        // nPageCnt is incremented once for each detail line printed.
        nPageCnt++;

        AddLine(1);

        if (Instr((string)TempFile.FIELDGET(FieldNames._tchtype), "PS/RA"))
        {
            DCashPrn3();
        }

        return __Usual._NIL;
    }
}
