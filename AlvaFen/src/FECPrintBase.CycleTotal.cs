/*
 * Reads rows from the DBF-style servers oRopnKsh, refundsFile and DeclarationFile and turns them
 * into FEC output values: a display name built from caret-delimited text, a client's net cycle
 * total, and one Chr(28)-separated F65 line written to pHandle. The total routine moves the record
 * pointer and index order of oRopnKsh and restores both before returning. It also changes the
 * order of refundsFile and restores only that order, leaving its record pointer where the scan
 * ended.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class FECPrintBase : XPrintBase
{
    /// <summary>
    /// Splits caText on "^" into last, first, middle and suffix parts and joins the non-empty ones,
    /// so "A^B^C^D" gives "A, B, C, D". Under the Clipper convention the finally block copies
    /// caText back into args[0], so a by-reference caller sees the text left over after parsing
    /// rather than the original.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cString" })]
    public virtual __Usual FECNameSay(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual caText = nArgs >= 1 ? args[0] : __Usual._NIL;
        try
        {
            string cFirst, cMiddle, cLast, cPrefix, cSuffix;
            uint nPos;

            cFirst = Space(0);
            cMiddle = Space(0);
            cLast = Space(0);
            cSuffix = Space(0);
            cPrefix = Space(0);

            nPos = At2("^", (string)caText);
            if (nPos == 0)
            {
                // Text with no caret at all is returned as passed in, and args[0] keeps the same
                // value.
                return caText;
            }
            // A caret in position 1 means the last-name part is empty, so cLast stays blank.
            if (nPos > 1)
            {
                cLast = SubStr3((string)caText, 1, nPos - 1);
            }
            // Each step drops the part it consumed. When At2 finds no further caret it returns 0,
            // and SubStr2 from position 1 keeps the whole remainder. So "A^B" never consumes "B",
            // which ends up as the suffix and gives "A,, B".
            caText = SubStr2((string)caText, nPos + 1);
            nPos = At2("^", (string)caText);
            if (nPos > 1)
            {
                cFirst = SubStr3((string)caText, 1, nPos - 1);
            }
            caText = SubStr2((string)caText, nPos + 1);
            nPos = At2("^", (string)caText);
            if (nPos > 1)
            {
                cMiddle = SubStr3((string)caText, 1, nPos - 1);
            }
            caText = SubStr2((string)caText, nPos + 1);
            if (SLen((string)caText) > 0)
            {
                cSuffix = (string)caText;
            }
            if (!Empty(cLast))
            {
                cPrefix = cLast + ",";
            }
            // A space rather than a comma goes before the first name, because cLast already ends
            // with one; with no last name the result starts with a space.
            if (!Empty(cFirst))
            {
                cPrefix = cPrefix + Space(1) + cFirst;
            }
            if (!Empty(cMiddle))
            {
                cPrefix = cPrefix + ", " + cMiddle;
            }
            if (!Empty(cSuffix))
            {
                cPrefix = cPrefix + ", " + cSuffix;
            }
            return cPrefix;
        }
        finally
        {
            if (nArgs >= 1)
            {
                args[0] = caText;
            }
        }
    }

    /// <summary>
    /// Sums the qualifying amounts for client nClient in oRopnKsh, then subtracts the matching rows
    /// in refundsFile. The result can be negative when those rows exceed the sum.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClient" })]
    public virtual __Usual CalculateCycleTotal(params __Usual[] args)
    {
        const int DBOI_NAME = 5;
        __Usual nClient = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        uint nRec;
        __Float nSalesAmt, nRefundAmt;
        bool fLogic;
        string cCategory, cBranch;
        __Date dTest;
        string cOrder = "";
        string cCycle = "";

        nRefundAmt = (__Float)0;
        // Rows dated after the cycle end start the window at the day after dCycleEnd unless the
        // form is F3X; otherwise the window starts at dCycleStart.
        if ((__Date)((DataServer)oRopnKsh).FIELDGET(FormSymbols._odate) > dCycleEnd && cForm != "F3X")
        {
            dTest = dCycleEnd + 1;
        }
        else
        {
            dTest = dCycleStart;
        }

        // Category, branch prefix, cycle and order are taken from the record current on entry, and
        // the filters below compare every scanned row against them.
        nRec = (uint)((DataServer)oRopnKsh).RecNo;
        cCategory = (string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._ocat);
        cBranch = SubStr3((string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._ocat), 1, 3);
        cCycle = (string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._opgyr);
        // Order info code 5 returns the active order's name, so the same order can be set again
        // after the FILE-order scan.
        cOrder = (string)((DbServer)oRopnKsh).OrderInfo(DBOI_NAME);
        ((DbServer)oRopnKsh).SetOrder("FILE");

        // The seek key is the client number formatted 7 wide by Str2, e.g. 1234 becomes "   1234".
        if ((bool)((DataServer)oRopnKsh).Seek(Str2((__Float)nClient, 7), false, false))
        {
            while (__Usual.__InexactEquals(nClient, ((DataServer)oRopnKsh).FIELDGET(FormSymbols._oano)) && !((DataServer)oRopnKsh).EoF)
            {
                if (__Usual.__InexactNotEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._otype), "OT") && __Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                {
                    // && binds tighter than ||. A row passes if it has the saved cycle and dDate2
                    // is before the fixed cutoff, or if dDate1 is on or after the cutoff and the
                    // row's date is at least dTest.
                    if (__Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._opgyr), cCycle) && dDate2 < CToD("11/08/2000") || dDate1 >= CToD("11/08/2000") && (__Date)((DataServer)oRopnKsh).FIELDGET(FormSymbols._odate) >= dTest)
                    {
                        fLogic = true;
                        nSalesAmt = (__Float)((DataServer)oRopnKsh).FIELDGET(FormSymbols._oamt);

                        // The first matching branch decides the row. A cycle starting with S or O
                        // that differs from the saved one is excluded. Type "M " counts only for
                        // charge type CT, or TI with category 12, whatever its branch. Category 14
                        // needs a category-14 entry record, and the remaining rows must pass the
                        // list and branch checks.
                        if (Instr(SubStr3((string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._opgyr), 1, 1), "SO") && __Usual.__InexactNotEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._opgyr), cCycle))
                        {
                            fLogic = false;
                        }
                        else if (__Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._otype), "M "))
                        {
                            if (__Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._ochtype), "CT"))
                            {
                                fLogic = true;
                            }
                            else if (__Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._ocat), "12 ") && __Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._ochtype), "TI"))
                            {
                                fLogic = true;
                            }
                            else
                            {
                                fLogic = false;
                            }
                        }
                        else if (Instr((string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._otype), "PL/CT"))
                        {
                            fLogic = false;
                        }
                        else if (__Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._ocat), "14   ") && cCategory != "14   ")
                        {
                            fLogic = false;
                        }
                        else if (!ZipCodes.Functions.GLOlPRESCAND && !Instr((string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._ocat), "11A  11AI 11B  11C  11D  12   13   13A  13B  14   15   16   17   18   19A  19B  20A  20B  20C  21   ") || ZipCodes.Functions.GLOlPRESCAND && !Instr((string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._ocat), "16   17A  17AI 17B  17C  17D  18   19A  19B  20A  20B  20C  21   23   24   25   26   27A  27B  28A  28B  28C  29   "))
                        {
                            fLogic = false;
                        }
                        else
                        {
                            if (SubStr3((string)((DataServer)oRopnKsh).FIELDGET(FormSymbols._ocat), 1, 3) != cBranch)
                            {
                                fLogic = false;
                            }
                        }
                        if (fLogic)
                        {
                            nRefundAmt = nRefundAmt + nSalesAmt;
                        }
                    }
                }
                // The scan stops after processing the entry record, so same-client rows that
                // follow it in FILE order are not summed.
                if (__Usual.__InexactEquals(nRec, ((DataServer)oRopnKsh).RecNo))
                {
                    break;
                }

                ((DataServer)oRopnKsh).Skip(1);
            }
        }
        ((DbServer)oRopnKsh).SetOrder(cOrder);
        ((DataServer)oRopnKsh).GoTo(nRec);
        // Refunds are looked up only when something was summed, so a zero total returns without
        // touching refundsFile.
        if (nRefundAmt != (__Float)0)
        {
            // cOrder is reused here for refundsFile's own order, because oRopnKsh's order has
            // already been restored.
            cOrder = (string)((DbServer)refundsFile).OrderInfo(DBOI_NAME);
            if (cOrder != "FILE")
            {
                ((DbServer)refundsFile).SetOrder("FILE");
            }
            if ((bool)((DataServer)refundsFile).Seek(Str2((__Float)nClient, 7), false, false))
            {
                while (__Usual.__InexactEquals(nClient, ((DataServer)refundsFile).FIELDGET(FormSymbols._oano)) && !((DataServer)refundsFile).EoF)
                {
                    // A refund row counts only if its code text occurs within cRefundExp.
                    if (Instr((string)((DataServer)refundsFile).FIELDGET(FormSymbols._ocode), cRefundExp))
                    {
                        if (__Usual.__InexactNotEquals(((DataServer)refundsFile).FIELDGET(FormSymbols._otype), "OT") && __Usual.__InexactEquals(((DataServer)refundsFile).FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                        {
                            // Uses the same cycle and date-window test as the sales scan, but
                            // applies no category or branch-prefix filter and does not stop at a
                            // saved record.
                            if (__Usual.__InexactEquals(((DataServer)refundsFile).FIELDGET(FormSymbols._opgyr), cCycle) && dDate2 < CToD("11/08/2000") || dDate1 >= CToD("11/08/2000") && (__Date)((DataServer)refundsFile).FIELDGET(FormSymbols._odate) >= dTest)
                            {
                                nRefundAmt = (__Float)((__Usual)nRefundAmt - ((DataServer)refundsFile).FIELDGET(FormSymbols._oamt));
                            }
                        }
                    }
                    ((DataServer)refundsFile).Skip(1);
                }
            }
            // The order is put back only if it was changed.
            if (cOrder != "FILE")
            {
                ((DbServer)refundsFile).SetOrder(cOrder);
            }
        }
        return nRefundAmt;
    }

    /// <summary>
    /// Writes one F65 line for the current DeclarationFile row to pHandle, with fields ended by
    /// Chr(28) and the line ended by CRLF, and returns NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual WriteForm65Record(params __Usual[] args)
    {
        string cEntity = "";

        // Trimming lets the Instr test and the written entity field work without trailing blanks.
        cEntity = RTrim((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._category));

        FWrite((IntPtr)pHandle, "F65" + Chr(28));
        FWrite((IntPtr)pHandle, cCommID + Chr(28));
        FWrite((IntPtr)pHandle, Trim((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._trans)) + Chr(28));
        FWrite((IntPtr)pHandle, cEntity + Chr(28));
        // Both branches write six name fields. The full name is followed by five empty fields, or
        // an empty field is followed by five name parts.
        if (!Instr(cEntity, "IND/CAN"))
        {
            FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._name)) + Replicate(Chr(28), 6));
        }
        else
        {
            __Array aNames;
            aNames = ZipCodes.Functions.XFEC2AName(RTrim((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._name)));
            // The name parts are written in the array order 3, 1, 2, 0, 4.
            FWrite((IntPtr)pHandle, Chr(28) + AlvaFen.Functions.FECStr((string)aNames[3]) + Chr(28));
            FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)aNames[1]) + Chr(28));
            FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)aNames[2]) + Chr(28));
            FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)aNames[0]) + Chr(28));
            FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)aNames[4]) + Chr(28));
        }
        FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._address1)) + Chr(28));
        FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._address2)) + Chr(28));
        // City is cut to its first 18 characters before FECStr is applied.
        FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr(SubStr3((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._city), 1, 18)) + Chr(28));
        // State is written as stored, without FECStr or trimming.
        FWrite((IntPtr)pHandle, (string)(((DataServer)DeclarationFile).FIELDGET(FormSymbols._state) + (__Usual)Chr(28)));
        FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._zip)) + Chr(28));
        FWrite((IntPtr)pHandle, RTrim((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._regnum)) + Chr(28));
        // itemdate2 is preferred when set; DToS writes the date as YYYYMMDD.
        if (!Empty(((DataServer)DeclarationFile).FIELDGET(FormSymbols._itemdate2)))
        {
            FWrite((IntPtr)pHandle, DToS((__Date)((DataServer)DeclarationFile).FIELDGET(FormSymbols._itemdate2)) + Chr(28));
        }
        else
        {
            FWrite((IntPtr)pHandle, DToS((__Date)((DataServer)DeclarationFile).FIELDGET(FormSymbols._itemdate)) + Chr(28));
        }
        // The amount is formatted to two decimals and left-trimmed, e.g. 1234.5 becomes "1234.50".
        FWrite((IntPtr)pHandle, LTrim(Str(((DataServer)DeclarationFile).FIELDGET(FormSymbols._amount), 10, 2)) + Chr(28));
        FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._employer)) + Chr(28));
        // The last field ends with CRLF instead of the separator, which ends the record line.
        FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)((DataServer)DeclarationFile).FIELDGET(FormSymbols._occupation)) + "\r\n");
        return __Usual._NIL;
    }
}
