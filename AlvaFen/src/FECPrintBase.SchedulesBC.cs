/*
 * Writes delimited filing records to the open file handle pHandle, with fields separated by the
 * ASCII file-separator character U+001C and each line ended by CRLF. WriteFecScheduleB builds one
 * record from the current record of DeclarationFile. WriteFecScheduleC writes one record per row
 * of aSchCArray, then follow-up lines through FECSchC2 and FECSchC1. Both methods either split a
 * name into five parts with XFEC2AName or write it whole followed by five empty fields, so the
 * column count stays the same. Callers must have pHandle open and, for Schedule C, aSchCArray,
 * dDate1, dDate2 and oRopnKsh set up.
 */
using System;
using XSharp;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static AlvaFen.Functions;
using static ZipCodes.Functions;

public partial class FECPrintBase : XPrintBase
{
    /// <summary>
    /// Writes one Schedule B line from the current record of DeclarationFile, so the caller must
    /// position that record first; the arguments in x are ignored and NIL is returned.
    /// </summary>
    public virtual unsafe __Usual WriteFecScheduleB(params __Usual[] x)
    {
        // U+001C is the ASCII file separator; empty fields are written as a lone Sep, so the
        // column count depends on every write below keeping its separator.
        const string Sep = "\u001C";
        IntPtr handle = (IntPtr)pHandle;
        // Reads one field from the current record of DeclarationFile by symbol.
        __Usual Ellelia(__Symbol name) => ((DataServer)DeclarationFile).FIELDGET(name);

        string cT = "";
        __Array aR;
        __Array aC;
        string cB = "";

        cB = (string)Ellelia(FormSymbols._category);
        FWrite(handle, "SB" + RTrim((string)Ellelia(FormSymbols._rptform)) + Sep);
        FWrite(handle, cCommID + Sep);
        FWrite(handle, Trim((string)Ellelia(FormSymbols._trans)) + Sep);
        FWrite(handle, Sep);
        FWrite(handle, Sep);
        FWrite(handle, cB + Sep);
        // Instr tests whether its first string occurs within its second, so a category such as
        // IND, CAN or IND/CAN takes the split-name branch.
        if (!Instr(cB, "IND/CAN"))
        {
            FWrite(handle, FECStr((string)Ellelia(FormSymbols._name)) + Replicate(Sep, 6));
        }
        else
        {
            // The split parts are written in the order 3, 1, 2, 0, 4 after one empty field, which
            // matches the six fields of the other branch.
            aC = XFEC2AName(RTrim((string)Ellelia(FormSymbols._name)));
            FWrite(handle, Sep + FECStr((string)aC[3]) + Sep);
            FWrite(handle, FECStr((string)aC[1]) + Sep);
            FWrite(handle, FECStr((string)aC[2]) + Sep);
            FWrite(handle, FECStr((string)aC[0]) + Sep);
            FWrite(handle, FECStr((string)aC[4]) + Sep);
        }
        FWrite(handle, FECStr((string)Ellelia(FormSymbols._address1)) + Sep);
        FWrite(handle, FECStr((string)Ellelia(FormSymbols._address2)) + Sep);
        // Only the first 18 characters of the city are kept.
        FWrite(handle, FECStr(SubStr3((string)Ellelia(FormSymbols._city), 1, 18)) + Sep);
        FWrite(handle, (string)Ellelia(FormSymbols._state) + Sep);
        FWrite(handle, RTrim((string)Ellelia(FormSymbols._zip)) + Sep);
        // No separator is appended here, so FECElectSay's result must carry its own.
        FWrite(handle, (string)FECElectSay());

        // The second item date takes precedence, and the first is used only when it is empty; DToS
        // writes the date as YYYYMMDD.
        if (!Empty(Ellelia(FormSymbols._itemdate2)))
        {
            FWrite(handle, DToS((__Date)Ellelia(FormSymbols._itemdate2)) + Sep);
        }
        else
        {
            FWrite(handle, DToS((__Date)Ellelia(FormSymbols._itemdate)) + Sep);
        }

        // Str with width 10 and 2 decimals pads on the left, which LTrim removes, e.g. 125.5
        // becomes 125.50.
        FWrite(handle, LTrim(Str(Ellelia(FormSymbols._amount), 10, 2)) + Sep);
        FWrite(handle, Sep);
        FWrite(handle, FECStr(XReduce((string)Ellelia(FormSymbols._purpose), 40, true, false)) + Sep);
        FWrite(handle, RTrim((string)FECDisbCat(Ellelia(FormSymbols._itemcode), Ellelia(FormSymbols._purpose))) + Sep);
        // Without a registration number both the number field and the repeated name field are
        // written empty.
        if (!Empty(Ellelia(FormSymbols._regnum)))
        {
            FWrite(handle, XStrip2PlainText((string)Ellelia(FormSymbols._regnum)) + Sep);
            FWrite(handle, FECStr((string)Ellelia(FormSymbols._name)) + Sep);
        }
        else
        {
            FWrite(handle, Sep + Sep);
        }
        cT = (string)Ellelia(FormSymbols._candinfo);
        // Candidate columns are filled only when the character at position 15 of the candidate
        // info is H, S or P and the three characters there are not SEN; otherwise nine empty
        // fields keep the layout.
        if (Instr(SubStr3(cT, 15, 1), "HSP") && SubStr3(cT, 15, 3) != "SEN")
        {
            aR = XCandInfoArr(cT);
            FWrite(handle, AllTrim((string)aR[0]) + Sep);
            // The candidate name is taken from the 30 characters starting at position 26 of the
            // same string.
            aC = XFEC2AName(AllTrim(SubStr3(cT, 26, 30)));
            FWrite(handle, FECStr((string)aC[3]) + Sep);
            FWrite(handle, FECStr((string)aC[1]) + Sep);
            FWrite(handle, FECStr((string)aC[2]) + Sep);
            FWrite(handle, FECStr((string)aC[0]) + Sep);
            FWrite(handle, FECStr((string)aC[4]) + Sep);
            FWrite(handle, (string)aR[2] + Sep);
            FWrite(handle, (string)aR[1] + Sep);
            // Pads the value to two digits with a leading zero, e.g. 5 becomes 05.
            FWrite(handle, PadL(AllTrim((string)aR[3]), 2, "0") + Sep);
        }
        else
        {
            FWrite(handle, Replicate(Sep, 9));
        }
        // Six empty columns come before the memo code and memo text.
        FWrite(handle, Sep);
        FWrite(handle, Sep);
        FWrite(handle, Sep);
        FWrite(handle, Sep);
        FWrite(handle, Sep);
        FWrite(handle, Sep);
        FWrite(handle, Trim((string)Ellelia(FormSymbols._memox)) + Sep);        // Original -OR- Supplemental
        FWrite(handle, FECStr((string)Ellelia(FormSymbols._memotext)) + Sep);   // Where it goes into rpt file as explanation
        FWrite(handle, "\r\n");
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes every row of aSchCArray; y counts from 1 while the array index uses y - 1.
    /// </summary>
    public virtual unsafe __Usual WriteFecScheduleC(params __Usual[] x)
    {
        const string Sep = "\u001C";
        IntPtr handle = (IntPtr)pHandle;

        int y = 1;
        while (y <= ALen(aSchCArray))
        {
            __Array aC;
            uint i;
            __Float n;
            __Date d;
            __Array aM;
            bool lForg;
            int nPrevIt;

            // A blank line is written only once, before the first row.
            if (y == 1)
            {
                FWrite(handle, "\r\n");
            }
            // Column 25 marks a forgiven loan; while true, the paid amount is written as 0.00 and
            // a forgiveness memo ends the line.
            lForg = aSchCArray[y - 1, 25]; // Amended, Supplemental or Original
            // Original Transaction
            FWrite(handle, (string)aSchCArray[y - 1, 0] + Sep);
            FWrite(handle, cCommID + Sep);
            FWrite(handle, RTrim((string)aSchCArray[y - 1, 13]) + Sep);
            FWrite(handle, FECStr(RTrim((string)aSchCArray[y - 1, 15])) + Sep);
            // FecDataArr turns column 2 into the name in element 0, the category in element 1 and
            // a value in element 3 used later in the line.
            aC = (__Array)FecDataArr(aSchCArray[y - 1, 2]);
            FWrite(handle, (string)aC[1] + Sep);
            if (Instr((string)aC[1], "IND/CAN"))
            {
                aM = XFEC2AName((string)aC[0]);
                FWrite(handle, Sep + FECStr((string)aM[3]) + Sep);
                FWrite(handle, FECStr((string)aM[1]) + Sep);
                FWrite(handle, FECStr((string)aM[2]) + Sep);
                FWrite(handle, FECStr((string)aM[0]) + Sep);
                FWrite(handle, FECStr((string)aM[4]) + Sep);
            }
            else
            {
                FWrite(handle, FECStr((string)aC[0]) + Replicate(Sep, 6));
            }
            FWrite(handle, FECStr(C_ADDR1) + Sep);
            FWrite(handle, FECStr(C_ADDR2) + Sep);
            FWrite(handle, FECStr(C_CITY) + Sep);
            FWrite(handle, FECStr(C_STATE) + Sep);
            FWrite(handle, FECStr(C_ZIP) + Sep);
            // Two separators follow this field, leaving the next column empty.
            FWrite(handle, FECStr(RTrim((string)aSchCArray[y - 1, 14])) + Replicate(Sep, 2));
            FWrite(handle, LTrim(Str3((__Float)aSchCArray[y - 1, 4], 12, 2)) + Sep);        // Pay to List
            FWrite(handle, LTrim(Str3((__Float)aSchCArray[y - 1, 6], 12, 2)) + Sep);        // Amount BL Incurred
            FWrite(handle, (!lForg ? LTrim(Str3((__Float)aSchCArray[y - 1, 7], 12, 2)) : "0.00") + Sep); // Amount BL Paid (Original)
            FWrite(handle, DToS((__Date)aSchCArray[y - 1, 5]) + Sep);
            FWrite(handle, FECStr(RTrim((string)aSchCArray[y - 1, 10])) + Sep);
            FWrite(handle, FECStr(RTrim((string)aSchCArray[y - 1, 11])) + Sep);
            FWrite(handle, (string)aSchCArray[y - 1, 12] + Sep);
            FWrite(handle, (string)aSchCArray[y - 1, 24] + Sep);
            FWrite(handle, (string)aC[3] + Sep);
            // Nine empty columns come before the memo flag.
            FWrite(handle, Replicate(Sep, 9));
            if (__Usual.__InexactEquals(aSchCArray[y - 1, 25], true))
            {
                FWrite(handle, "X" + Sep);
                // This memo text has no trailing separator, so a forgiven-loan line ends with it
                // rather than with an empty field.
                FWrite(handle, "Loan Balance of $" + LTrim(Transform(aSchCArray[y - 1, 7], "9,999,999.99")) +
                               " forgiven on " + DToC((__Date)aSchCArray[y - 1, 26]) + ".");
            }
            else
            {
                FWrite(handle, Sep);
            }
            FWrite(handle, "\r\n");
            // Reciept List
            // FEC doesn't say what happens to "Amount BL Paid" w/ a Amended or Supplemental, so here goes...
            if (aSchCArray[y - 1, 16] > 0)
            {
                // Columns 16, 18, 20 and 22 act as counts; each positive count makes FECSchC2
                // write the column that follows it.
                FECSchC2(y, 17);
            }
            if (aSchCArray[y - 1, 18] > 0)
            {
                FECSchC2(y, 19);
            }
            if (aSchCArray[y - 1, 20] > 0)
            {
                FECSchC2(y, 21);
            }
            if (aSchCArray[y - 1, 22] > 0)
            {
                FECSchC2(y, 23);
            }
            // The AddPayDraw code below is EXCEPTIONAL!  All others must be derived in AmnLine !!!!!
            if (__Usual.__InexactEquals(aSchCArray[y - 1, 27], "Y"))
            {
                nPrevIt = 0;
                // Column 13 holds the transaction number as text, which Val converts for the
                // lookup.
                i = (uint)Val((string)aSchCArray[y - 1, 13]);
                // CToD of ten spaces yields an empty date for AddPayDraw; the result n is added to
                // the amount in column 4 for each FECSchC1 line.
                n = (__Float)AddPayDraw(i, CToD(Space(10)), new __Usual(oRopnKsh));
                FECSchC1(y, aSchCArray[y - 1, 5], aSchCArray[y - 1, 4],
                         aSchCArray[y - 1, 4] + n, aSchCArray[y - 1, 7], ++nPrevIt);
                ((DbServer)oRopnKsh).SetOrder("BACKREF");
                // After switching to the BACKREF order, the loop reads every record whose back
                // reference equals i; the order is set back to DATE afterwards, even when the seek
                // finds nothing.
                if (((DataServer)oRopnKsh).Seek(i, false, false))
                {
                    while (__Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET(FormSymbols._obackref), i) &&
                           !(bool)((DataServer)oRopnKsh).EoF)
                    {
                        d = (__Date)((DataServer)oRopnKsh).FIELDGET(FormSymbols._odate);
                        // Only payments dated from dDate1 through dDate2 inclusive are written,
                        // and nPrevIt advances only for those, so the first loop line gets 2.
                        lForg = (d >= dDate1 && d <= dDate2);
                        if (lForg)
                        {
                            FECSchC1(y, d, ((DataServer)oRopnKsh).FIELDGET(FormSymbols._oamt),
                                     aSchCArray[y - 1, 4] + n, aSchCArray[y - 1, 7], ++nPrevIt);
                        }
                        ((DataServer)oRopnKsh).Skip(1);
                    }
                }
                ((DbServer)oRopnKsh).SetOrder("DATE");
            }
            // The loop ends after the last row; an empty aSchCArray writes nothing.
            y++;
        }
        return __Usual._NIL;
    }
}
