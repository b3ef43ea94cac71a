/*
 * Builds report totals and a printed and file-based itemization from three dBASE-style tables.
 * RptSearch walks oRopnKsh and then oEopnKsh over the dDate1..dDate2 window on their DATE orders,
 * keeping only rows for the current branch. It may rewrite _ocat on some rows, then either hands
 * rows to VAItemize ("C" or "D") or adds them to running totals. PrintScheduleA then reads oDclxxx
 * rows keyed "A", prints one block per party, and writes one comma-separated row per item to the
 * open file handle pHandle. It relies on the order RptSearch sets on oDclxxx.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static VOGUIClasses.Functions;

public unsafe partial class VARepPrint : StateRepPrint
{
    /// <summary>
    /// Returns false as soon as lAbortPrint is seen set inside either loop, otherwise true once
    /// both tables have been walked.
    /// </summary>
    public virtual __Usual RptSearch(params __Usual[] x)
    {
        uint nTempdclKey = 0, nTempokey = 0;
        __Array mySearch = new __Array() {}, myOnbOSearch = new __Array() {};

        // PrintScheduleA seeks oDclxxx in whatever order is active, and this is the only place in
        // the class that sets it.
        oDclxxx.SetOrder(new __Usual[] { "ElleliaOrd03" });
        oRopnKsh.SetOrder(new __Usual[] { "DATE" });
        oRopnKsh.Seek(new __Usual[] { DToS(dDate1), true, false });

        // Set nTempdclKey to the current order key number
        nTempdclKey = (uint)oRopnKsh.OrderKeyNo();
        // Soft-seeking the day after dDate2 lands just past the window; stepping back one key
        // makes OrderKeyNo the last row in range. Example: first key 40 and the seek lands on 58,
        // so the skip gives 57 and the bar range is 1..18.
        oRopnKsh.Seek(new __Usual[] { DToS(dDate2 + 1), true, false });
        // If the second seek lands on the same key as the first, the window is empty and the bar
        // range stays 1..1.
        if (oRopnKsh.OrderKeyNo() != nTempdclKey)
        {
            oRopnKsh.Skip(new __Usual[] { -1 });
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new VO.Range(1, oRopnKsh.OrderKeyNo() - nTempdclKey + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // Re-seeks to the window start, because the range calculation above moved the record
        // pointer.
        oRopnKsh.Seek(new __Usual[] { DToS(dDate1), true, false });

        while ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !oRopnKsh.EoF)
        {
            // Processes pending window events before the abort flag is checked, so the loop can be
            // stopped part way.
            ApplicationExec(1);
            if (lAbortPrint)
            {
                return false;
            }
            // Rows from other branches are skipped but still advance the progress bar.
            if ((__Usual)oRopnKsh.FIELDGET(FormSymbols._fbranch) == ZipCodes.Functions.GLOnBRANCHNO)
            {
                bool lItemize = true;
                nTempokey = (uint)oRopnKsh.FIELDGET(FormSymbols._oano);
                // A row with an empty _occi is only kept if its _otype is "IK".
                if (Empty(oRopnKsh.FIELDGET(FormSymbols._occi)))
                {
                    lItemize = false;
                    if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                    {
                        // For such "IK" rows, _ocat is corrected from the amount. Example: 150
                        // with "A" becomes "B", and 50 with "A" becomes "UN"; 50 with "C" is left
                        // alone.
                        if ((__Usual)oRopnKsh.FIELDGET(FormSymbols._oamt) > 100 && __Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), "B    ") || (__Usual)oRopnKsh.FIELDGET(FormSymbols._oamt) <= 100 && __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), "A    "))
                        {
                            oRopnKsh.RecLock();
                            oRopnKsh.FIELDPUT(FormSymbols._ocat, (__Usual)oRopnKsh.FIELDGET(FormSymbols._oamt) > 100 ? (__Usual)"B" : (__Usual)"UN");
                            oRopnKsh.RecUnLock();
                        }
                        lItemize = true;
                    }
                }
                if (lItemize)
                {
                    // _ocat is read again here, so the value written above counts. A 150 row goes
                    // to VAItemize. A 50 row recoded to "UN" is not in the padded list, so it
                    // falls to the unitemized "IK" branch.
                    if ((__Usual)oRopnKsh.FIELDGET(FormSymbols._oamt) > 100 || Instr((string)oRopnKsh.FIELDGET(FormSymbols._ocat), "A    C    D    E    "))
                    {
                        VAItemize("C", oRopnKsh);
                    }
                    else if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                    {
                        // The key arrays hold each _oano once, so the counts taken after the loop
                        // are distinct keys, while the sums add every row.
                        if (AScan(mySearch, nTempokey) == 0)
                        {
                            AAdd(mySearch, nTempokey);
                        }
                        nSumInkU = (__Float)((__Usual)nSumInkU + oRopnKsh.FIELDGET(FormSymbols._oamt));
                    }
                    else
                    {
                        if (AScan(myOnbOSearch, nTempokey) == 0)
                        {
                            AAdd(myOnbOSearch, nTempokey);
                        }
                        nSumContU = (__Float)((__Usual)nSumContU + oRopnKsh.FIELDGET(FormSymbols._oamt));
                    }
                    // nRcptTotal counts every kept row, whether or not it was itemized.
                    nRcptTotal = (__Float)((__Usual)nRcptTotal + oRopnKsh.FIELDGET(FormSymbols._oamt));
                    oFxReceipts.Buffer = Str(nRcptTotal, 10, 2);
                }
            }
            oPrintBar.Advance(1);
            oRopnKsh.Skip(1);
        }
        // ALen of each key array gives the number of distinct keys collected.
        inKindUnitemizedCount = ALen(mySearch);
        nTotContU = ALen(myOnbOSearch);

        // Set nTempdclKey to the current order key number
        oEopnKsh.SetOrder(new __Usual[] { "DATE" });
        oEopnKsh.Seek(new __Usual[] { DToS(dDate1), true, false });
        nTempdclKey = (uint)oEopnKsh.OrderKeyNo();
        oEopnKsh.Seek(new __Usual[] { DToS(dDate2 + 1), true, false });
        if (oEopnKsh.OrderKeyNo() != nTempdclKey)
        {
            oEopnKsh.Skip(new __Usual[] { -1 });
        }
        oPrintBar.UnitSize = 1;
        oPrintBar.Range32 = new VO.Range(1, oEopnKsh.OrderKeyNo() - nTempdclKey + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();

        oEopnKsh.Seek(new __Usual[] { DToS(dDate1), true, false });
        // Same windowing and filtering as the first loop, but every kept row is itemized as "D".
        while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !oEopnKsh.EoF)
        {
            ApplicationExec(1);
            if (lAbortPrint)
            {
                return false;
            }
            if ((__Usual)oEopnKsh.FIELDGET(FormSymbols._fbranch) == ZipCodes.Functions.GLOnBRANCHNO)
            {
                bool lItemize = true;
                if (Empty(oEopnKsh.FIELDGET(FormSymbols._occi)))
                {
                    lItemize = false;
                    if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                    {
                        // Here every "IK" row with an empty _occi is forced to "B", whatever its
                        // amount.
                        if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._ocat), "B    "))
                        {
                            oEopnKsh.RecLock();
                            oEopnKsh.FIELDPUT(FormSymbols._ocat, "B");
                            oEopnKsh.RecUnLock();
                        }
                        lItemize = true;
                    }
                }
                if (lItemize)
                {
                    nDisbTotal = (__Float)((__Usual)nDisbTotal + oEopnKsh.FIELDGET(FormSymbols._oamt));
                    oFxDisb.Buffer = Str3(nDisbTotal, 10, 2);
                    VAItemize("D", oEopnKsh);
                }
            }
            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }

        return true;
    } // RptSearch

    // (X99) Output Schedule A... 
    public virtual __Usual PrintScheduleA(params __Usual[] x)
    {
        // cPartyAddress joins both address lines for the file, while the printout shows them on
        // separate lines.
        string cPartyAddress = "", cPartyName = "", cPartyId = "", cBCat = "";

        // Exact (non-soft) seek, so if no "A" rows exist the loop below does not run and only the
        // closing marker is written.
        oDclxxx.Seek(new __Usual[] { "A  ", false, false });
        while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "A  ") && (__Usual)!oDclxxx.EoF)
        {
            // A fresh page is started before the first item ever written, or when fewer than 8
            // lines remain; otherwise a rule separates parties.
            if (nTotContI == 0 || nLineNo > (nMaxLin - 7))
            {
                PageHeader("A ");
            }
            else
            {
                DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.1);
                AddLine(1);
            }
            cBCat = (string)oDclxxx.FIELDGET(FormSymbols._key);
            cPartyId = (string)oDclxxx.FIELDGET(FormSymbols._filenum);
            // Built from the row's _key and _filenum; it fills the employer column and the
            // place-of-business field of the file row.
            cPartyName = (string)BusCitySt(cBCat, cPartyId);
            cPartyAddress = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address1));
            // Remembers the line of the party's name so item lines can be printed alongside the
            // party block.
            int nSaveOrdKey = nLineNo;
            FcSay(nLineNo, nAddrCol, RTrim((string)oDclxxx.FIELDGET(FormSymbols._name)), __Usual._NIL, 1, false, false, 1);
            FcSay(nLineNo, nEmplCol, RTrim((string)oDclxxx.FIELDGET(FormSymbols._employer)), __Usual._NIL, 1, false, false, 1);
            AddLine(1);
            FcSay(nLineNo, nAddrCol, cPartyAddress, __Usual._NIL, 1, false, false, 1);
            FcSay(nLineNo, nEmplCol, RTrim((string)oDclxxx.FIELDGET(FormSymbols._occupation)), __Usual._NIL, 1, false, false, 1);
            AddLine(1);
            if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
            {
                if (!Empty(cPartyAddress))
                {
                    cPartyAddress += ", " + AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address2));
                }
                else
                {
                    cPartyAddress = AllTrim((string)oDclxxx.FIELDGET(FormSymbols._address2));
                }
                FcSay(nLineNo, nAddrCol, RTrim((string)oDclxxx.FIELDGET(FormSymbols._address2)), __Usual._NIL, 1, false, false, 1);
                AddLine(1);
            }
            FcSay(nLineNo, nAddrCol, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + " " + oDclxxx.FIELDGET(FormSymbols._state) + " " + RTrim((string)oDclxxx.FIELDGET(FormSymbols._zip)), __Usual._NIL, 1, false, false, 1);
            FcSay(nLineNo, nEmplCol, cPartyName, __Usual._NIL, 1, false, false, 1);
            // Starting one above the name line means the pre-increment puts the first item on the
            // name line itself.
            int nItemLine = nSaveOrdKey - 1;
            // Consumes every consecutive row with the same _key plus _filenum, so the outer loop
            // sees one pass per party.
            while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "A ") && __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key) + oDclxxx.FIELDGET(FormSymbols._filenum), cBCat + cPartyId) && (__Usual)!oDclxxx.EoF)
            {
                FcSay(++nItemLine, nDateCol, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 1);
                FnSay(nItemLine, nAmtCol, oDclxxx.FIELDGET(FormSymbols._amount), "9,999,999.99", 2, false, false, 1);
                FnSay(nItemLine, nAggrCol, oDclxxx.FIELDGET(FormSymbols._amount2), "9,999,999.99", 2, false, false, 1);
                nSumContI = (__Float)((__Usual)nSumContI + oDclxxx.FIELDGET(FormSymbols._amount));
                // The comment marker and column header go to the file only once, before the very
                // first item of the whole schedule.
                if (++nTotContI == 1)
                {
                    FWrite((IntPtr)pHandle, "/* Begin Schedule A = Itemization of contributions over $100 ... 14 fields" + Chr(13) + Chr(10));
                    FWrite((IntPtr)pHandle, "{sched_id, Sched_Version,entity_name,entity_address,entity_city,entity_state,entity_zip,entity_occupation, entity_place_of_business, trans_type, trans_date, trans_amnt, trans_agg_to_date, entity_employer," + Chr(13) + Chr(10));
                }
                // Writes 14 values in header order. Text fields go through NoCommaStr so embedded
                // commas cannot shift columns, and each row ends with a trailing comma before
                // CRLF.
                FWrite((IntPtr)pHandle, "A,");
                FWrite((IntPtr)pHandle, cVersion + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr(cPartyAddress) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._zip)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._occupation)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr(cPartyName) + ",");
                FWrite((IntPtr)pHandle, "R,");
                FWrite((IntPtr)pHandle, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 10, 2)) + ",");
                FWrite((IntPtr)pHandle, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount2), 10, 2)) + ",");
                FWrite((IntPtr)pHandle, ZipCodes.Functions.NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._employer)) + ",");
                FWrite((IntPtr)pHandle, Chr(13) + Chr(10));
                oPrintBar.Advance(1);
                oDclxxx.Skip(1);
            }
            // When a party has more items than its address block has lines, the cursor moves down
            // to the last item line. Example: name on 20, block to 22, five items end on 24.
            if (nItemLine > nLineNo)
            {
                nLineNo = nItemLine;
            }
        }
        // Closes the schedule section in the file even when no items were written.
        FWrite((IntPtr)pHandle, "/*" + Chr(13) + Chr(10));
        return true;
    }
}
