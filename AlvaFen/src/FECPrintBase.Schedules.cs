// The FECPrintBase methods its callers name and no file held, worked out from the callers, their
// comments and the schedule writers beside them (WriteScheduleA, WriteFecScheduleB/C, H3/H4):
// the year-to-date of a contributor, the 11A fixes of CatSum, the loan records SC1/SC2, the SE
// and SL records, the walk over the itemized work file (FECSchedules) and the close of the
// printed title page.
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static AlvaFen.Functions;
using static ZipCodes.Functions;

/// <summary>The FEC software named in the file header: program name, a blank, its version.</summary>
internal static class FecInfo
{
    internal static string FecApl => GLOcPROGNAME + " " + GLOcVERSION;
}

public partial class FECPrintBase
{
    private const string FecSep = "\u001C";

    /// <summary>Part of a string (FECF3X reads the parts of FecInfo.FecApl with it).</summary>
    protected static string GetSubString(string cText, int nStart, int nLen)
    {
        return SubStr3(cText ?? "", (uint)nStart, (uint)nLen);
    }

    /// <summary>Tells the user the report is being built.</summary>
    protected void PushWait()
    {
        if (oFxHelp != null)
        {
            ((VO.TextControl)oFxHelp).CurrentText = "Printing, please wait...";
        }
    }

    /// <summary>
    /// Calendar year-to-date receipts of file number nFile through dDate2 (this branch, type OT
    /// left out); CatSum and Form 3 compare it with the itemization threshold.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nFile" })]
    public virtual __Usual FECYTD(params __Usual[] args)
    {
        __Usual nFile = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        DataServer oFile = oRopnKsh;
        __Float nTotal = (__Float)0;
        uint nRec = (uint)oFile.RecNo;
        string cOrder = (string)((DbServer)oRopnKsh).OrderInfo(5);
        __Date dFirst = SToD(Str2((__Float)Year(dDate2), 4) + "0101");

        ((DbServer)oRopnKsh).SetOrder("FILE");
        if ((bool)oFile.Seek(Str2((__Float)nFile, 7), false, false))
        {
            while (__Usual.__InexactEquals(oFile.FIELDGET(FormSymbols._oano), nFile) && !(bool)oFile.EoF)
            {
                __Date dEntry = (__Date)oFile.FIELDGET(FormSymbols._odate);
                if (dEntry >= dFirst && dEntry <= dDate2
                    && __Usual.__InexactEquals(oFile.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO)
                    && __Usual.__InexactNotEquals(oFile.FIELDGET(FormSymbols._otype), "OT"))
                {
                    nTotal = (__Float)((__Usual)nTotal + oFile.FIELDGET(FormSymbols._oamt));
                }
                oFile.Skip(1);
            }
        }
        ((DbServer)oRopnKsh).SetOrder(cOrder);
        oFile.GoTo(nRec);
        return nTotal;
    }

    /// <summary>
    /// An unitemized (11A) receipt whose contributor's aggregate exceeds 200: asks whether it is
    /// to be itemized (11AI); true when the user agrees.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oXopn", "nAggregate" })]
    public virtual __Usual Fix11A(params __Usual[] args)
    {
        __Usual oXopn = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual nAggregate = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        uint nFile = (uint)Send(oXopn, "FIELDGET", FormSymbols._oano);
        string cName = XClientName(nFile, oMaster, (byte)5);

        return YesNoBox("The receipt of " + DToC((__Date)Send(oXopn, "FIELDGET", FormSymbols._odate)) + " from " + cName +
            " is categorized 11A (unitemized), but the contributor's aggregate of $" + LTrim(Transform(nAggregate, "9,999,999.99")) +
            " exceeds $200." + "\r\n" + "\r\n" + "Change it to 11AI (itemized)?", "Itemization Required");
    }

    /// <summary>
    /// A receipt dated before the period only adjusts column B: an unitemized (11A) one whose
    /// contributor's year-to-date now exceeds the itemization threshold moves from the unitemized
    /// to the itemized year-to-date line.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "cKind", "oXopn" })]
    public virtual __Usual FixColumnB(params __Usual[] args)
    {
        __Usual cLoop = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual cKind = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        __Usual oXopn = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

        if (__Usual.__InexactEquals(cLoop, "C") && __Usual.__ExactEquals(cKind, "11A  ")
            && (__Date)Send(oXopn, "FIELDGET", FormSymbols._odate) >= dJanuary1
            && (__Float)FECYTD(Send(oXopn, "FIELDGET", FormSymbols._oano)) > nContItemize)
        {
            __Float nAmt = (__Float)Send(oXopn, "FIELDGET", FormSymbols._oamt);
            Y11A = Y11A - nAmt;
            Y11AI = Y11AI + nAmt;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Writes one line-of-credit record (SC1) of loan row nRow of aSchCArray: the lender from
    /// column 3, the draw of dDraw for nAmount, the balance nBalance and paid nPaid, then the
    /// loan terms kept in the row's extended block (columns 29 to 48) in their stored order.
    /// nDraw numbers the draws of the loan.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nRow", "dDraw", "nAmount", "nBalance", "nPaid", "nDraw" })]
    public virtual unsafe __Usual FECSchC1(params __Usual[] args)
    {
        int nRow = (int)args[0];
        __Date dDraw = (__Date)args[1];
        __Usual nAmount = args[2];
        __Usual nBalance = args[3];
        __Usual nPaid = args[4];
        __Usual nDraw = args[5];
        IntPtr handle = (IntPtr)pHandle;
        __Array aRow = (__Array)aSchCArray[nRow - 1];
        string cLoan = RTrim((string)aRow[13]);
        __Array aC = (__Array)FecDataArr(aRow[2]);

        FWrite(handle, (Instr("/10", (string)aRow[0]) ? "SC1/10" : "SC1/9") + FecSep);
        FWrite(handle, cCommID + FecSep);
        FWrite(handle, cLoan + "-" + LTrim(Str2((__Float)nDraw, 3)) + FecSep);
        FWrite(handle, cLoan + FecSep);
        FWrite(handle, FECStr((string)aC[0]) + FecSep);
        FWrite(handle, FECStr(C_ADDR1) + FecSep);
        FWrite(handle, FECStr(C_ADDR2) + FecSep);
        FWrite(handle, FECStr(C_CITY) + FecSep);
        FWrite(handle, FECStr(C_STATE) + FecSep);
        FWrite(handle, FECStr(C_ZIP) + FecSep);
        FWrite(handle, LTrim(Str3((__Float)aRow[4], 12, 2)) + FecSep);
        FWrite(handle, DToS(dDraw) + FecSep);
        FWrite(handle, LTrim(Str3((__Float)nAmount, 12, 2)) + FecSep);
        FWrite(handle, LTrim(Str3((__Float)nBalance, 12, 2)) + FecSep);
        FWrite(handle, LTrim(Str3((__Float)nPaid, 12, 2)) + FecSep);
        for (int n = 28; n <= 47 && n < (int)ALen(aRow); n++)
        {
            __Usual u = aRow[n];
            string cField;
            if (IsDate(u))
            {
                cField = DToS((__Date)u);
            }
            else if (IsNumeric(u))
            {
                cField = LTrim(Str3((__Float)u, 12, 2));
            }
            else
            {
                cField = FECStr(RTrim(AsString(u)));
            }
            FWrite(handle, cField + FecSep);
        }
        FWrite(handle, "\r\n");
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes one guarantor record (SC2) of loan row nRow: the guarantor's file number stands in
    /// column nCol - 1 of the row, the amount guaranteed in column nCol.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nRow", "nCol" })]
    public virtual unsafe __Usual FECSchC2(params __Usual[] args)
    {
        int nRow = (int)args[0];
        int nCol = (int)args[1];
        IntPtr handle = (IntPtr)pHandle;
        __Array aRow = (__Array)aSchCArray[nRow - 1];
        string cLoan = RTrim((string)aRow[13]);
        __Array aC = (__Array)FecDataArr(aRow[nCol - 1]);
        __Array aM;

        FWrite(handle, (Instr("/10", (string)aRow[0]) ? "SC2/10" : "SC2/9") + FecSep);
        FWrite(handle, cCommID + FecSep);
        FWrite(handle, cLoan + "G" + LTrim(Str2((__Float)nCol, 2)) + FecSep);
        FWrite(handle, cLoan + FecSep);
        aM = XFEC2AName((string)aC[0]);
        FWrite(handle, FECStr((string)aM[3]) + FecSep);
        FWrite(handle, FECStr((string)aM[1]) + FecSep);
        FWrite(handle, FECStr((string)aM[2]) + FecSep);
        FWrite(handle, FECStr((string)aM[0]) + FecSep);
        FWrite(handle, FECStr((string)aM[4]) + FecSep);
        FWrite(handle, FECStr(C_ADDR1) + FecSep);
        FWrite(handle, FECStr(C_ADDR2) + FecSep);
        FWrite(handle, FECStr(C_CITY) + FecSep);
        FWrite(handle, FECStr(C_STATE) + FecSep);
        FWrite(handle, FECStr(C_ZIP) + FecSep);
        FWrite(handle, FECStr(C_EMPL) + FecSep);
        FWrite(handle, FECStr((string)aC[2]) + FecSep);
        FWrite(handle, LTrim(Str3((__Float)aRow[nCol], 12, 2)));
        FWrite(handle, "\r\n");
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes the independent expenditure record (SE) of the current row of the itemized work
    /// file, laid out like WriteFecScheduleB; the candidate supported or opposed comes from the
    /// row's candidate info (ID 1-12, office 15, state 16-17, district 18-20, S/O 25, name 26-55).
    /// </summary>
    public virtual unsafe __Usual FECSchE(params __Usual[] args)
    {
        IntPtr handle = (IntPtr)pHandle;
        __Usual Decl(__Symbol name) => ((DataServer)DeclarationFile).FIELDGET(name);
        string cB = (string)Decl(FormSymbols._category);
        string cT = (string)Decl(FormSymbols._candinfo);
        __Array aC;

        FWrite(handle, "SE" + FecSep);
        FWrite(handle, cCommID + FecSep);
        FWrite(handle, Trim((string)Decl(FormSymbols._trans)) + FecSep);
        FWrite(handle, FecSep);
        FWrite(handle, FecSep);
        FWrite(handle, cB + FecSep);
        if (!Instr(cB, "IND/CAN"))
        {
            FWrite(handle, FECStr((string)Decl(FormSymbols._name)) + Replicate(FecSep, 6));
        }
        else
        {
            aC = XFEC2AName(RTrim((string)Decl(FormSymbols._name)));
            FWrite(handle, FecSep + FECStr((string)aC[3]) + FecSep);
            FWrite(handle, FECStr((string)aC[1]) + FecSep);
            FWrite(handle, FECStr((string)aC[2]) + FecSep);
            FWrite(handle, FECStr((string)aC[0]) + FecSep);
            FWrite(handle, FECStr((string)aC[4]) + FecSep);
        }
        FWrite(handle, FECStr((string)Decl(FormSymbols._address1)) + FecSep);
        FWrite(handle, FECStr((string)Decl(FormSymbols._address2)) + FecSep);
        FWrite(handle, FECStr(SubStr3((string)Decl(FormSymbols._city), 1, 18)) + FecSep);
        FWrite(handle, (string)Decl(FormSymbols._state) + FecSep);
        FWrite(handle, RTrim((string)Decl(FormSymbols._zip)) + FecSep);
        FWrite(handle, (string)FECElectSay());
        FWrite(handle, DToS((__Date)Decl(FormSymbols._itemdate)) + FecSep);
        FWrite(handle, LTrim(Str(Decl(FormSymbols._amount), 10, 2)) + FecSep);
        FWrite(handle, DToS((__Date)Decl(FormSymbols._itemdate)) + FecSep);
        FWrite(handle, FECStr(XReduce((string)Decl(FormSymbols._purpose), 40, true, false)) + FecSep);
        FWrite(handle, RTrim((string)FECDisbCat(Decl(FormSymbols._itemcode), Decl(FormSymbols._purpose))) + FecSep);
        FWrite(handle, FecSep);
        if (!Empty(cT))
        {
            FWrite(handle, (SubStr3(cT, 25, 1) == "O" ? "O" : "S") + FecSep);
            FWrite(handle, AllTrim(SubStr3(cT, 1, 12)) + FecSep);
            aC = XFEC2AName(AllTrim(SubStr3(cT, 26, 30)));
            FWrite(handle, FECStr((string)aC[3]) + FecSep);
            FWrite(handle, FECStr((string)aC[1]) + FecSep);
            FWrite(handle, FECStr((string)aC[2]) + FecSep);
            FWrite(handle, FECStr((string)aC[0]) + FecSep);
            FWrite(handle, FECStr((string)aC[4]) + FecSep);
            FWrite(handle, SubStr3(cT, 15, 1) + FecSep);
            FWrite(handle, SubStr3(cT, 16, 2) + FecSep);
            FWrite(handle, PadL(AllTrim(SubStr3(cT, 18, 3)), 2, "0") + FecSep);
        }
        else
        {
            FWrite(handle, Replicate(FecSep, 10));
        }
        FWrite(handle, DToS(Today()) + FecSep);
        FWrite(handle, Trim((string)Decl(FormSymbols._memox)) + FecSep);
        FWrite(handle, FECStr((string)Decl(FormSymbols._memotext)));
        FWrite(handle, "\r\n");
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes the itemized work file to the FEC file: each row goes to the writer of its schedule
    /// (SelectSched of its report line), then the loan records follow.
    /// </summary>
    public virtual __Usual FECSchedules(params __Usual[] args)
    {
        DataServer oDecl = DeclarationFile;
        oDecl.GoTop();
        while (!(bool)oDecl.EoF)
        {
            string cSched = (string)SelectSched(PadR(RTrim((string)oDecl.FIELDGET(FormSymbols._rptform)), 5));
            switch (cSched)
            {
                case "SA":
                    WriteScheduleA();
                    break;
                case "SB":
                    WriteFecScheduleB();
                    break;
                case "H3":
                    WriteSchedH3Lines();
                    break;
                case "H4":
                    WriteSchedH4Record();
                    break;
                case "SE":
                    FECSchE();
                    break;
            }
            oDecl.Skip(1);
        }
        if (aSchCArray != null)
        {
            WriteFecScheduleC();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes the Levin fund summary (SL) of Form 3X: receipts L1A (itemized), L1 (unitemized),
    /// L2 (other), disbursements L4 (transfers) and L5 (other), for the period and the calendar
    /// year, with the cash on hand before and after. Nothing is written without Levin activity.
    /// </summary>
    public virtual unsafe __Usual WriteScheduleL(params __Usual[] args)
    {
        IntPtr handle = (IntPtr)pHandle;
        __Date dYear = SToD(Str2((__Float)Year(dDate2), 4) + "0101");
        __Array aPeriod = LevinTotals(dDate1);
        __Array aYear = LevinTotals(dYear);

        if ((__Float)aYear[5] == (__Float)0 && (__Float)aYear[8] == (__Float)0 && (__Float)aYear[0] == (__Float)0)
        {
            return false;
        }
        FWrite(handle, "SL" + FecSep);
        FWrite(handle, cCommID + FecSep);
        FWrite(handle, "SL" + DToS(dDate2) + FecSep);
        FWrite(handle, "LEVIN FUND" + FecSep);
        FWrite(handle, DToS(dDate1) + FecSep);
        FWrite(handle, DToS(dDate2));
        foreach (__Array aCol in new[] { aPeriod, aYear })
        {
            for (int n = 1; n <= 9; n++)
            {
                FWrite(handle, FecSep + LTrim(Str3((__Float)aCol[n - 1], 12, 2)));
            }
        }
        FWrite(handle, "\r\n");
        return true;
    }

    /// <summary>
    /// Levin totals from dFrom through dDate2: { cash on hand before dFrom, L1A, L1, L1A+L1, L2,
    /// receipts, L4, L5, disbursements } (the last cash on hand is the first plus receipts less
    /// disbursements, written by the caller's reader).
    /// </summary>
    private __Array LevinTotals(__Date dFrom)
    {
        __Float nBefore = LevinSum(oRopnKsh, "L1A /L1  /L2  ", null, dFrom) - LevinSum(refundsFile, "L4  /L5  ", null, dFrom);
        __Float n1A = LevinSum(oRopnKsh, "L1A ", dFrom, dDate2);
        __Float n1 = LevinSum(oRopnKsh, "L1  ", dFrom, dDate2);
        __Float n2 = LevinSum(oRopnKsh, "L2  ", dFrom, dDate2);
        __Float n4 = LevinSum(refundsFile, "L4  ", dFrom, dDate2);
        __Float n5 = LevinSum(refundsFile, "L5  ", dFrom, dDate2);
        return new __Array(new __Usual[] { nBefore, n1A, n1, n1A + n1, n2, n1A + n1 + n2, n4, n5, n4 + n5 });
    }

    /// <summary>Sum of the amounts of this branch in file oFile whose category is in cCats, dated from dFrom (none: any) to before/through dTo.</summary>
    private __Float LevinSum(XUseFile oFile, string cCats, __Date? dFrom, __Date dTo)
    {
        __Float nSum = (__Float)0;
        if (oFile == null)
        {
            return nSum;
        }
        DataServer oServer = oFile;
        uint nRec = (uint)oServer.RecNo;
        oServer.GoTop();
        while (!(bool)oServer.EoF)
        {
            string cCat = PadR(RTrim((string)oServer.FIELDGET(FormSymbols._ocat)), 4);
            __Date dEntry = (__Date)oServer.FIELDGET(FormSymbols._odate);
            bool lInRange = dFrom.HasValue ? (dEntry >= dFrom.Value && dEntry <= dTo) : dEntry < dTo;
            if (lInRange && SubStr3(cCat, 1, 1) == "L" && Instr(cCat, cCats)
                && __Usual.__InexactEquals(oServer.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO))
            {
                nSum = (__Float)((__Usual)nSum + oServer.FIELDGET(FormSymbols._oamt));
            }
            oServer.Skip(1);
        }
        oServer.GoTo(nRec);
        return nSum;
    }

    /// <summary>Closes the printed title page: the FEC file written and the program that wrote it.</summary>
    [ClipperCallingConvention(new string[] { "cFECFileName" })]
    public virtual __Usual FECTitleBot(params __Usual[] args)
    {
        __Usual cFECFileName = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        AddLine(2);
        if (!IsNil(cFECFileName))
        {
            FcSay(nLineNo, 5, "FEC File:", __Usual._NIL, 1, true, false, 34);
            FcSay(nLineNo, 20, cFECFileName, __Usual._NIL, 1, false, false, 34);
            AddLine(1);
        }
        FcSay(nLineNo, 5, "Prepared by " + GLOcPROGNAME + " " + GLOcVERSION + " on " + XDateSpell(Today(), true, false), __Usual._NIL, 1, false, false, 34);
        AddLine(1);
        return __Usual._NIL;
    }
}
