using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static AlvaFen.Functions;

public unsafe partial class FECForm3Print : FECPrintBase
{
    /// <summary>
    /// Up to three column positions are taken from the argument array and any extra arguments are
    /// ignored. A missing argument stays NIL and is passed unchanged to FnSay as the column, so a
    /// call with only two arguments still prints columns A and B.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nColumnA", "nColumnB", "nColumnC" })]
    public virtual __Usual FECF3(params __Usual[] x)
    {
        // A null argument array is treated as zero arguments, so all three columns become NIL
        // instead of raising an exception.
        var nArgs = x != null ? x.Length : 0;
        var nColumnA = nArgs >= 1 ? x[0] : __Usual._NIL;
        var nColumnB = nArgs >= 2 ? x[1] : __Usual._NIL;
        var nColumnC = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Array aModeAbb;
        string cAddress;
        string cAddressB;
        // Each row is a label at a fixed indent followed by amounts on the same nLineNo. AddLine
        // is called only between rows, so the label and its amounts always share one row.
        FcSay(nLineNo, 8, "d) The Candidate ", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M11D, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y11D, "99,999,999.99", 2,false,false,44);
        // Column C is drawn only when lElSplit is true; otherwise that column is simply left blank
        // on every amount row of the page.
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total11D, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "e) TOTAL CONTRIBUTIONS ", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M11AI+M11A+M11B+M11C+M11D, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y11AI+Y11A+Y11B+Y11C+Y11D, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total11AI+Total11A+Total11B+Total11C+Total11D, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "12. TRANSFERS FROM OTHER AUTHORIZED COMMITTEES ", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M12, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y12, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total12, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "13. LOANS:", __Usual._NIL,1,false,false,44);
        AddLine(1);
        FcSay(nLineNo, 8, "a) Made or Guaranteed by the Candidate", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M13A, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y13A, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total13A, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "b) All Other Loans", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M13B, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y13B, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total13B, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "c) TOTAL LOANS", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M13B+M13A, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y13B+Y13A, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total13B+Total13A, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "14. OFFSETS TO OPERATING EXPENDITURES (Refunds, Rebates, etc.)", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M14, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y14, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total14, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "15. OTHER RECEIPTS (Dividends, Interest, etc.)", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M15, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y15, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total15, "99,999,999.99", 2,false,false,44);
        }
        // AddLine(2) leaves a blank row before each total and section heading; AddLine(1) only
        // steps to the next row.
        AddLine(2);
        FcSay(nLineNo, 4, "16. TOTAL RECEIPTS", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, TCONTS, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, YCONTS, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, YECONTS, "99,999,999.99", 2,false,false,44);
        }
        AddLine(2);
        FcSay(nLineNo, 15, "II. DISBURSEMENTS", __Usual._NIL,1,false,false,44);
        AddLine(2);
        FcSay(nLineNo, 4, "17. OPERATING TRANSACTIONS ", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M17, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, YtdLine17, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total17, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "18. TRANSFERS TO OTHER AUTHORIZED COMMITTEES", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M18, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, YtdLine18, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total18, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "19. LOAN REPAYMENTS:", __Usual._NIL,1,false,false,44);
        AddLine(1);
        FcSay(nLineNo, 8, "a) Of Loans Made or Guaranteed by the Candidate", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M19A, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y19A, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total19A, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "b) Of All Other Loans", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M19B, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y19B, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total19B, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "c) TOTAL LOAN REPAYMENTS", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M19A+M19B, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y19A+Y19B, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total19A+Total19B, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "20. REFUNDS OF CONTRIBUTIONS TO:", __Usual._NIL,1,false,false,44);
        AddLine(1);
        FcSay(nLineNo, 8, "a) Individuals/Persons other than Political Committees", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M20A, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y20A, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total20A, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "b) Political Party Committees", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M20B, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y20B, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total20B, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "c) Other Political Committees (such as PACs)", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M20C, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y20C, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total20C, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 8, "d) TOTAL CONTRIBUTION REFUNDS", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M20A+M20B+M20C, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y20A+Y20B+Y20C, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total20A+Total20B+Total20C, "99,999,999.99", 2,false,false,44);
        }
        AddLine(1);
        FcSay(nLineNo, 4, "21. OTHER DISBURSEMENTS", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, M21, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, Y21, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, Total21, "99,999,999.99", 2,false,false,44);
        }
        AddLine(2);
        FcSay(nLineNo, 4, "22. TOTAL DISBURSEMENTS", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnA, TDISB, "99,999,999.99", 2,false,false,44);
        FnSay(nLineNo, nColumnB, YDISB, "99,999,999.99", 2,false,false,44);
        if (lElSplit)
        {
            FnSay(nLineNo, nColumnC, YEDISB, "99,999,999.99", 2,false,false,44);
        }
        AddLine(2);
        FcSay(nLineNo, 14, "III. CASH SUMMARY", __Usual._NIL,1,false,false,44);
        AddLine(2);
        FcSay(nLineNo, 4, "23. CASH ON HAND AT BEGINNING OF REPORTING PERIOD", __Usual._NIL,1,false,false,44);
        // The cash summary prints only in column B and ignores lElSplit. It uses the period values
        // nBegBal, TCONTS and TDISB, not the year-to-date ones.
        FnSay(nLineNo, nColumnB, nBegBal, "99,999,999.99", 2,false,false,44);
        AddLine(1);
        FcSay(nLineNo, 4, "24. TOTAL RECEIPTS THIS PERIOD (from Line 16)", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnB, TCONTS, "99,999,999.99", 2,false,false,44);
        AddLine(1);
        FcSay(nLineNo, 4, "25. SUBTOTAL (add Line 23 and Line 24)", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnB, nBegBal+TCONTS, "99,999,999.99", 2,false,false,44);
        AddLine(1);
        FcSay(nLineNo, 4, "26. TOTAL DISBURSEMENTS THIS PERIOD (from Line 22)", __Usual._NIL,1,false,false,44);
        FnSay(nLineNo, nColumnB, TDISB, "99,999,999.99", 2,false,false,44);
        AddLine(1);
        FcSay(nLineNo, 4, "27. CASH ON HAND AT CLOSE OF REPORTING PERIOD (Line 25 minus Line 26)", __Usual._NIL,1,false,false,44);
        // Closing cash is opening balance plus receipts minus disbursements. For example, a
        // 1,000.00 opening balance with 500.00 received and 300.00 spent prints 1,200.00.
        FnSay(nLineNo, nColumnB, nBegBal+TCONTS-TDISB, "99,999,999.99", 2,false,false,44);
        // The record type is "F3T" only when the election code equals "TER" and the Amendment
        // value compares as "N" under the runtime's inexact equality. In every other case it is
        // "F3" followed by whatever Amendment holds.
        if (__StringEquals(cElCode, "TER") && __Usual.__InexactEquals(IVarGet((object) IVarGet((object) oParentWD, "FECTab1"), "Amendment"), "N"))
        {
            FWrite(pHandle, "F3T" + Chr(Asc("\x1C")));
        }
        else
        {
            FWrite(pHandle, (string) ((__Usual) "F3" + IVarGet((object) IVarGet((object) oParentWD, "FECTab1"), "Amendment") + Chr(Asc("\x1C"))));
        }
        // Every field is followed by the same one-character separator built with Chr(Asc(...)). An
        // empty value therefore still produces a separator and keeps later fields in position.
        FWrite(pHandle, cCommID + Chr(Asc("\x1C")));
        FWrite(pHandle, FECStr((String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn)) + Chr(Asc("\x1C")));
        // The field is "X" when the address-change check box reports Checked as true; otherwise
        // only the separator is written, leaving the field empty.
        FWrite(pHandle, (__Usual.__InexactEquals(IVarGet((object) IVarGet((object) IVarGet((object) oParentWD, "FECTab1"), "AddrChangeCBX"), "Checked"), true)) ? ("X" + Chr(Asc("\x1C"))) : (Chr(Asc("\x1C"))));
        // The street is always split into two fields. The second field stays empty unless the
        // street is longer than 34 characters.
        cAddress = FECStr((String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._f20street));
        cAddressB = Space(Convert.ToUInt32(0));
        if (SLen(cAddress) > 34)
        {
            // At gives the 1-based position of the first comma. For example, "100 North Riverside
            // Boulevard East, Suite 12" has its comma at 35. The first part becomes "100 North
            // Riverside Boulevard East" and the second becomes "Suite 12".
            var nCommaP = At(",", cAddress);
            if (nCommaP != 0)
            {
                cAddressB = AllTrim(SubStr2(cAddress, checked(nCommaP+1)));
                cAddress = AllTrim(SubStr3(cAddress, 1, checked(nCommaP-1)));
            }
            // XReduce with 34 is applied to the first part whenever the street was over 34
            // characters, whether or not a comma was found. The second part goes through XReduce
            // only when it is itself longer than 34.
            cAddress = XReduce(cAddress, 34, true, false);
            if (SLen(cAddressB) > 34)
            {
                cAddressB = XReduce(cAddressB, 34, true, false);
            }
        }
        FWrite(pHandle, cAddress + Chr(Asc("\x1C")) + cAddressB + Chr(Asc("\x1C")));
        FWrite(pHandle, FECStr((String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._f20city)) + Chr(Asc("\x1C")));
        FWrite(pHandle, (String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._f20st) + Chr(Asc("\x1C")));
        // Hyphens in the zip are replaced with an empty string and the result is trimmed, so
        // "12345-6789" is written as "123456789".
        FWrite(pHandle, AllTrim((String) XStrTran(((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._f20zip), "-", Space(
            Convert.ToUInt32(0)))) + Chr(Asc("\x1C")));
        // The _f20state field is used when it is not empty; otherwise the _f20st value, already
        // written in the field before the zip, is repeated here.
        FWrite(pHandle, ((!Empty(((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._f20state))) ? (String) ((DataServer) GLOoIVBRANCH).FIELDGET(
            FormSymbols._f20state) : (String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._f20st)) + Chr(Asc("\x1C")));
        // The district is trimmed and left-padded with zeros to two characters, so "7" becomes
        // "07". A value that is already two characters long is written as it is.
        FWrite(pHandle, PadL(AllTrim((String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._fdistrict)), 2, "0") + Chr(
            Asc("\x1C")));
        FWrite(pHandle, AllTrim(cElCode) + Chr(Asc("\x1C")));
        FWrite(pHandle, AllTrim(cCycle) + Chr(Asc("\x1C")));
        // Instr tests whether the election code occurs anywhere in the slash-joined list. Codes
        // such as "12G" or "30S" therefore write the election date and election state. Other codes
        // write two empty fields so the record keeps the same field count.
        if (Instr(cElCode, "12P/12G/12S/12R/30G/30S/30R"))
        {
            // DToS writes the date held in the ElDateSLE buffer as yyyymmdd text, the same format
            // as the coverage dates and the signing date below.
            FWrite(pHandle, DToS((__Date) IVarGet((object) IVarGet((object) IVarGet((object) oParentWD, "FECTab1"), "ElDateSLE"), "Buffer")) + Chr(Asc("\x1C")));
            FWrite(pHandle, (String) (IVarGet((object) IVarGet((object) oParentWD, "FECTab1"), "ElState") + Chr(Asc("\x1C"))));
        }
        else
        {
            FWrite(pHandle, "" + Chr(Asc("\x1C")) + Chr(Asc("\x1C")));
        }
        // The two report dates dDate1 and dDate2 are written back to back as two fields.
        FWrite(pHandle, DToS(dDate1) + Chr(Asc("\x1C")) + DToS(dDate2) + Chr(Asc("\x1C")));
        // The treasurer name comes from _ftreas when it is filled and from _fatreas otherwise.
        // Both are split by XFEC2AName into an array.
        if (!Empty(((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas)))
        {
            aModeAbb = (__Array) ZipCodes.Functions.XFEC2AName((String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas));
        }
        else
        {
            aModeAbb = (__Array) ZipCodes.Functions.XFEC2AName((String) ((DataServer) GLOoIVBRANCH).FIELDGET(FormSymbols._fatreas));
        }
        // The name parts are written in element order 3, 1, 2, 0, 4, not in array order. The array
        // must therefore hold at least five elements, and this order decides which part lands in
        // which record field.
        FWrite(pHandle, (String) aModeAbb[3] + Chr(Asc("\x1C")));
        FWrite(pHandle, (String) aModeAbb[1] + Chr(Asc("\x1C")));
        FWrite(pHandle, (String) aModeAbb[2] + Chr(Asc("\x1C")));
        FWrite(pHandle, (String) aModeAbb[0] + Chr(Asc("\x1C")));
        FWrite(pHandle, (String) aModeAbb[4] + Chr(Asc("\x1C")));
        // The signing date is the current system date at the moment the record is written, not a
        // report date.
        FWrite(pHandle, DToS(Today()) + Chr(Asc("\x1C")));
        // Each amount is formatted by Str3 to width 12 with two decimals, and LTrim then removes
        // the leading padding. For example, 1234.5 becomes "1234.50".
        FWrite(pHandle, LTrim(Str3(M11AI+M11A+M11B+M11C+M11D, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M20A+M20B+M20C, 12, 2)) + Chr(Asc("\x1C")));
        // Net contributions are the 11e total minus the 20d refunds. For example, 5,000.00 in
        // contributions and 200.00 in refunds writes 4800.00.
        FWrite(pHandle, LTrim(Str3(M11AI+M11A+M11B+M11C+M11D-(M20A+M20B+M20C), 12, 2)) + Chr(
            Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M17, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M14, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M17-M14, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(nBegBal+TCONTS-TDISB, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(nDebtsTo, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(nDebtsBy, 12, 2)) + Chr(Asc("\x1C")));
        // From here the period column is written line by line, from 11a(i) through 27. Each
        // subtotal is summed inline in the same way as on the printed page.
        FWrite(pHandle, LTrim(Str3(M11AI, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M11A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M11A+M11AI, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M11B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M11C, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M11D, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M11A+M11AI+M11B+M11C+M11D, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M12, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M13A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M13B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M13A+M13B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M14, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M15, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(TCONTS, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M17, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M18, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M19A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M19B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M19A+M19B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M20A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M20B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M20C, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M20A+M20B+M20C, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(M21, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(TDISB, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(nBegBal, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(TCONTS, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(nBegBal+TCONTS, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(TDISB, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(nBegBal+TCONTS-TDISB, 12, 2)) + Chr(Asc("\x1C")));
        // The year-to-date block repeats the period block's structure from the net-contribution
        // fields onward, using Y fields and YtdLine17/YtdLine18. It has no cash-on-hand fields,
        // since those exist only for the period.
        FWrite(pHandle, LTrim(Str3(Y11AI+Y11A+Y11B+Y11C+Y11D, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y20A+Y20B+Y20C, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11AI+Y11A+Y11B+Y11C+Y11D-(Y20A+Y20B+Y20C), 12, 2)) + Chr(
            Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(YtdLine17, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y14, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(YtdLine17-Y14, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11AI, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11A+Y11AI, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11C, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11D, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y11A+Y11AI+Y11B+Y11C+Y11D, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y12, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y13A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y13B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y13A+Y13B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y14, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y15, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(YCONTS, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(YtdLine17, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(YtdLine18, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y19A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y19B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y19A+Y19B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y20A, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y20B, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y20C, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y20A+Y20B+Y20C, 12, 2)) + Chr(Asc("\x1C")));
        FWrite(pHandle, LTrim(Str3(Y21, 12, 2)) + Chr(Asc("\x1C")));
        // The last field ends with a carriage return and line feed instead of the separator, which
        // closes this record in the file.
        FWrite(pHandle, LTrim(Str3(YDISB, 12, 2)) + Chr(Asc("\r")) + Chr(Asc("\n")));
        // The method always returns NIL; its effects are only the printed rows and the record
        // written to pHandle.
        return __Usual._NIL;
    }
}
