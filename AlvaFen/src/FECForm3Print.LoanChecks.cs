/*
 * Builds schedule rows for a print form from transaction records. LoanCheck2 walks the "LO" rows
 * of a server and works out each loan's overall and in-period balances against the period bounds
 * dDate1 and dDate2. It joins the loan's oLogHis history text and appends one array per reported
 * loan to aSchCArray. LoanCheck3 does the same for "DB" rows, with a shorter row, into aSchDArray.
 * Both add amounts due to nDebtsBy or nDebtsTo depending on cType, so a second call adds them
 * again. LoanCheck_old_2 finds one record by client and plg value and hands its fields back
 * through the argument array.
 */
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using XSharp.RDD;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
#pragma warning disable 1591

public partial class FECForm3Print : FECPrintBase
{
#pragma warning disable CS0219, CS0162
    /// <summary>
    /// Callers may pass fewer than nine arguments, and missing ones become NIL. Positions 3 to 8
    /// act as output parameters: the finally block copies the locals back into x. The caller then
    /// sees the found record's values there, or its own values unchanged when nothing matches.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oXopn", "nClient", "cTemLog", "cPGYR", "cDesc", "nAmount", "dDate", "nTrans", "cCat" })]
    public virtual __Usual LoanCheck_old_2(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;

        var oXopn = nArgs >= 1 ? x[0] : __Usual._NIL;

        var nClient = nArgs >= 2 ? x[1] : __Usual._NIL;

        var cTemLog = nArgs >= 3 ? x[2] : __Usual._NIL;

        var cPGYR = nArgs >= 4 ? x[3] : __Usual._NIL;

        var cDesc = nArgs >= 5 ? x[4] : __Usual._NIL;

        var nAmount = nArgs >= 6 ? x[5] : __Usual._NIL;

        var dDate = nArgs >= 7 ? x[6] : __Usual._NIL;

        var nTrans = nArgs >= 8 ? x[7] : __Usual._NIL;

        var cCat = nArgs >= 9 ? x[8] : __Usual._NIL;
        try
        {
            // Seeks the client number formatted to 7 characters, then walks rows while the client
            // field still equals nClient and end of file is not reached. If the seek fails, the
            // method returns false at once.
            if ((bool)Send(oXopn, "Seek", Str2((__Float)nClient, 7U), false, false))
                while (__Usual.__InexactEquals(Send(oXopn, "FIELDGET", FormSymbols._oano), nClient) &&
                    !(bool)IVarGet(__Usual.ToObject(oXopn), "Eof"))
                {
// Only the first row of this client whose plg field equals cTemLog is used. The description is
// right-trimmed and the other fields are taken as stored.
if (__Usual.__InexactEquals(Send(oXopn, "FIELDGET", FormSymbols._oplg), cTemLog))
                    {
cDesc = RTrim((string)Send(oXopn, "FIELDGET", FormSymbols._odesc));
                        cPGYR = Send(oXopn, "FIELDGET", FormSymbols._opgyr);
                        nAmount = Send(oXopn, "FIELDGET", FormSymbols._oamt);
                        dDate = Send(oXopn, "FIELDGET", FormSymbols._odate);
                        nTrans = Send(oXopn, "FIELDGET", FormSymbols._otrans);
                        cCat = Send(oXopn, "FIELDGET", FormSymbols._ocat);
                        // Returning from inside try still runs finally, and finally is what
                        // delivers these values to the caller.
                        return true;
                    }
else
                        Send(oXopn, "Skip", 1);
                };
            return false;
        }
        finally
        {
            // Each write-back checks nArgs so a short array is never indexed past its end. With
            // five arguments, for example, only x[3] and x[4] are written.
            if (!(nArgs < 4))
                x[3] = cPGYR;
            if (!(nArgs < 5))
                x[4] = cDesc;
            if (!(nArgs < 6))
                x[5] = nAmount;
            if (!(nArgs < 7))
                x[6] = dDate;
            if (!(nArgs < 8))
                x[7] = nTrans;
            if (!(nArgs < 9))
                x[8] = cCat;
        }
#pragma warning restore CS0219, CS0162
    }

#pragma warning disable CS0219, CS0162
    /// <summary>
    /// Takes a type code and the server holding the transactions. Results go to fields, and the
    /// return value is always NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTip", "oServer" })]
    public virtual __Usual LoanCheck2(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;

        var cType = nArgs < 1 ? __Usual._NIL : x[0];

        var oServer = nArgs < 2 ? __Usual._NIL : x[1];

        uint nClient;

        uint nTrans;

        __Float nAmount;

        __Date dDate;

        string cPLG = "";

        string cLog = "";

        string cPGYR = "";

        string cCat = "";

        __Float nLBal;

        __Float nTBal;

        __Float nBal;

        __Float nTBal2;

        __Float nDue;

        bool lClosed;

        __Date dClosed;

        string cTemp = "";

        ((TextControl)oFxHelp).CurrentText = "Checking for Loans";
        // Leaves oServer on the TYPE order afterwards, so the seek for "LO" lands on the first
        // loan row.
        Send(oServer, "SetOrder", "TYPE");
        if ((bool)Send(oServer, "Seek", "LO", false, false))
            while (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "LO") &&
                !(bool)IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
// Rows dated after dDate2 or from a branch other than GLOnBRANCHNO are passed over, but the loop
// still advances past them.
if ((__Date)Send(oServer, "FIELDGET", FormSymbols._odate) <= dDate2 &&
                    __Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._fbranch), GLOnBRANCHNO))
                {
// Only rows with a zero back reference start a loan. The other rows count only through the
// AddPayDraw totals.
if (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._obackref), 0))
                    {
nClient = (uint)Send(oServer, "FIELDGET", FormSymbols._oano);
                        nTrans = (uint)Send(oServer, "FIELDGET", FormSymbols._otrans);
                        nAmount = (__Float)Send(oServer, "FIELDGET", FormSymbols._oamt);
                        dDate = (__Date)Send(oServer, "FIELDGET", FormSymbols._odate);
                        cPLG = (string)Send(oServer, "FIELDGET", FormSymbols._oplg);
                        cPGYR = (string)Send(oServer, "FIELDGET", FormSymbols._opgyr);
                        cCat = (string)Send(oServer, "FIELDGET", FormSymbols._ocat);
                        // nBal is the full balance: the loan amount plus AddPayDraw over all
                        // dates, using the empty date from CToD of blanks, for this transaction
                        // and type.
                        nBal = nAmount + (__Float)AddPayDraw(nTrans, CToD(Space(10)), oServer, "LO");
                        // nLBal starts as AddPayDraw from dDate1. It then gains the loan amount
                        // itself when the loan was made inside the period, so it holds the
                        // period's movement.
                        nLBal = (__Float)AddPayDraw(nTrans, dDate1, oServer, "LO");
                        if (dDate >= dDate1 & dDate <= dDate2)
                            nLBal = nLBal + nAmount;
                        // nTBal and nTBal2 are the same pair of totals taken against refundsFile:
                        // overall, and from dDate1.
                        nTBal = (__Float)AddPayDraw(nTrans, CToD(Space(10)), refundsFile);
                        nTBal2 = (__Float)AddPayDraw(nTrans, dDate1, refundsFile);
                        // Repayments above the balance are capped. With nBal 100, nTBal 120 and
                        // nTBal2 30, the excess of 20 comes off the in-period figure, leaving
                        // nTBal2 at 10 and nTBal at 100, so nDue becomes 0.
                        if (nTBal > nBal)
                        {
if (nTBal2 != (__Float)0)
                                nTBal2 = nTBal2 - (nTBal - nBal);
                            nTBal = nBal;
                        };
                        nDue = ZipCodes.Functions.XFixFloat(nBal - nTBal, 2);
                        // A loan is reported only if it moved in the period, was repaid in the
                        // period, or still has something due after rounding to two decimals.
                        if ((nLBal != (__Float)0) || (nTBal2 != (__Float)0) || (nDue != (__Float)0))
                        {
var aReturn = new __Array(new __Usual[0]);
                            // The key is the 7-character client number followed by cPLG. The text
                            // may span several consecutive oLogHis records, which are joined in
                            // order while the client and plg still match. With no record, cLog
                            // becomes 600 spaces, so every fixed-position read below yields
                            // blanks.
                            if ((bool)oLogHis.Seek((Str2((__Float)nClient, 7U) + cPLG), false, false))
                            {
cLog = (string)oLogHis.FIELDGET(FormSymbols._f17log);
                                oLogHis.Skip(1);
                                while (__Usual.__InexactEquals(oLogHis.FIELDGET(FormSymbols._f17ano), nClient) &&
                                    __Usual.__InexactEquals(oLogHis.FIELDGET(FormSymbols._f17plg), cPLG) &&
                                    !(bool)oLogHis.EoF)
                                {
cLog = (string)(cLog + oLogHis.FIELDGET(FormSymbols._f17log));
                                    oLogHis.Skip(1);
                                };
                            }
                            else
                                cLog = Space(600);
                            // The flag at character 155 decides lClosed, and characters 156 to 163
                            // are read as an SToD date string.
                            lClosed = __StringEquals(SubStr3(cLog, 155U, 1U), "Y");
                            dClosed = SToD(SubStr3(cLog, 156U, 8U));
                            // A closed loan owes nothing, so it never adds to the debt totals even
                            // when it is still listed.
                            if (lClosed)
                                nDue = (__Float)0;
                            // A closed loan is still listed when dClosed falls on or after dDate1.
                            if (!lClosed || dClosed >= dDate1)
                            {
                                // The first element tags the row: "SC/10" for type "C" and "SC9"
                                // for any other type.
                                if (__Usual.__InexactEquals(cType, "C"))
                                    cTemp = ("SC/10");
                                else
                                    cTemp = ("SC9");
                                // The row is positional, so adding, removing or reordering an
                                // element shifts every later column. The base row has 28 elements.
                                AAdd(aReturn, cTemp);
                                AAdd(aReturn, Space(1U));
                                AAdd(aReturn, nClient);
                                AAdd(aReturn, cType);
                                AAdd(aReturn, nAmount);
                                AAdd(aReturn, dDate);
                                AAdd(aReturn, nTBal);
                                // This column is the unrounded balance after repayments. Unlike
                                // nDue, it is not zeroed for a closed loan.
                                AAdd(aReturn, nBal - nTBal);
                                AAdd(aReturn, nLBal);
                                AAdd(aReturn, nTBal2);
                                AAdd(aReturn, SubStr3(cLog, 51U, 15U));
                                AAdd(aReturn, SubStr3(cLog, 66U, 15U));
                                AAdd(aReturn, SubStr3(cLog, 81U, 1U));
                                AAdd(aReturn, LTrim(Str2((__Float)nTrans, 7U)) + ("-") + AllTrim(cPLG));
                                AAdd(aReturn, cPGYR);
                                AAdd(aReturn, cCat);
                                AAdd(aReturn, Val(SubStr3(cLog, 82U, 6U)));
                                AAdd(aReturn, Val(SubStr3(cLog, 88U, 12U)));
                                AAdd(aReturn, Val(SubStr3(cLog, 100U, 6U)));
                                AAdd(aReturn, Val(SubStr3(cLog, 106U, 12U)));
                                AAdd(aReturn, Val(SubStr3(cLog, 118U, 6U)));
                                AAdd(aReturn, Val(SubStr3(cLog, 124U, 12U)));
                                AAdd(aReturn, Val(SubStr3(cLog, 136U, 6U)));
                                AAdd(aReturn, Val(SubStr3(cLog, 142U, 12U)));
                                // A blank at position 154 is reported as "N".
                                AAdd(aReturn, !Empty(SubStr3(cLog, 154U, 1U)) ? SubStr3(cLog, 154U, 1U) : ("N"));
                                AAdd(aReturn, lClosed);
                                AAdd(aReturn, dClosed);
                                AAdd(aReturn, SubStr3(cLog, 200U, 1U));
                                // When character 200 is "Y", twenty more slices from positions 201
                                // to 703 are appended, giving 48 elements. Otherwise the row ends
                                // at this flag.
                                if (__StringEquals(SubStr3(cLog, 200U, 1U), "Y"))
                                {
                                    AAdd(aReturn, SubStr3(cLog, 201U, 7U));
                                    AAdd(aReturn, SubStr3(cLog, 208U, 38U));
                                    AAdd(aReturn, SubStr3(cLog, 246U, 20U));
                                    AAdd(aReturn, SToD(SubStr3(cLog, 266U, 8U)));
                                    AAdd(aReturn, SubStr3(cLog, 274U, 15U));
                                    AAdd(aReturn, SubStr3(cLog, 289U, 15U));
                                    AAdd(aReturn, Val(SubStr3(cLog, 304U, 10U)));
                                    AAdd(aReturn, SubStr3(cLog, 314U, 1U));
                                    AAdd(aReturn, SToD(SubStr3(cLog, 315U, 8U)));
                                    AAdd(aReturn, Val(SubStr3(cLog, 323U, 10U)));
                                    AAdd(aReturn, Val(SubStr3(cLog, 333U, 10U)));
                                    AAdd(aReturn, SubStr3(cLog, 343U, 38U));
                                    AAdd(aReturn, SubStr3(cLog, 381U, 1U));
                                    AAdd(aReturn, SubStr3(cLog, 382U, 100U));
                                    AAdd(aReturn, Val(SubStr3(cLog, 482U, 10U)));
                                    AAdd(aReturn, SubStr3(cLog, 492U, 1U));
                                    AAdd(aReturn, SubStr3(cLog, 493U, 100U));
                                    AAdd(aReturn, SubStr3(cLog, 593U, 1U));
                                    AAdd(aReturn, Val(SubStr3(cLog, 594U, 10U)));
                                    AAdd(aReturn, SubStr3(cLog, 604U, 100U));
                                }
                                AAdd(aSchCArray, aReturn);
                                // Only open loans add their rounded due amount: to nDebtsBy for
                                // type "C", or to nDebtsTo for any other type.
                                if (!lClosed)
                                {
                                    if (__Usual.__InexactEquals(cType, "C"))
                                        nDebtsBy = nDebtsBy + nDue;
                                    else
                                        nDebtsTo = nDebtsTo + nDue;
                                }
                            }
                        }
                    }
                }
                // Skip runs for every row, matched or not, so the loop stops at the first non-"LO"
                // row or at end of file.
                Send(oServer, "Skip", 1);
            }
        return __Usual._NIL;
#pragma warning restore CS0219, CS0162
    }

#pragma warning disable CS0219, CS0162
    /// <summary>
    /// Same calling shape as LoanCheck2, but for debt rows. It fills aSchDArray and the debt totals
    /// and returns NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTip", "oServer" })]
    public virtual __Usual LoanCheck3(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;

        var cType = nArgs >= 1 ? x[0] : __Usual._NIL;

        var oServer = nArgs >= 2 ? x[1] : __Usual._NIL;

        uint nClient;

        uint nTrans;

        __Float nAmount;

        __Date dDate;

        bool lZero;

        string cDesc = "";

        __Float nLBal;

        __Float nTBal;

        __Float nBal;

        __Float nTBal2;

        __Float nPrevBal;

        __Float nDue;

        string cTemp = "";

        ((TextControl)oFxHelp).CurrentText = "Checking for Debts";
        Send(oServer, "SetOrder", "TYPE");
        if ((bool)Send(oServer, "Seek", "DB", false, false))
            while (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "DB") &&
                !(bool)IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
// Uses the same date and branch filter as the loan pass, and only rows with a zero back reference
// are treated as original debts.
if ((__Date)Send(oServer, "FIELDGET", FormSymbols._odate) <= dDate2 &&
                    __Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._fbranch), GLOnBRANCHNO))
                {
if (__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._obackref), 0))
                    {
nClient = (uint)Send(oServer, "FIELDGET", FormSymbols._oano);
                        nTrans = (uint)Send(oServer, "FIELDGET", FormSymbols._otrans);
                        nAmount = (__Float)Send(oServer, "FIELDGET", FormSymbols._oamt);
                        // lZero keeps a zero-amount debt in the report even when no other test
                        // below passes.
                        lZero = nAmount == (__Float)0;
                        cDesc = (string)Send(oServer, "FIELDGET", FormSymbols._odesc);
                        // A non-empty comment is added in brackets after the trimmed description.
                        // For example, "Rent" with "late" gives "Rent (late)".
                        if (!Empty(Send(oServer, "FIELDGET", FormSymbols._ocommnt)))
                            cDesc = AllTrim(cDesc) + " (" + AllTrim((string)Send(oServer, "FIELDGET", FormSymbols._ocommnt)) + ")";
                        dDate = (__Date)Send(oServer, "FIELDGET", FormSymbols._odate);
                        // Balances follow the loan pass, except that repayments are totalled from
                        // oServer with no type argument and are not capped, so nDue can be
                        // negative.
                        nBal = nAmount + (__Float)AddPayDraw(nTrans, CToD(Space(10)), oServer, "DB");
                        nLBal = (__Float)AddPayDraw(nTrans, dDate1, oServer, "DB");
                        if (dDate >= dDate1 & dDate <= dDate2)
                            nLBal = nLBal + nAmount;
                        nTBal = (__Float)AddPayDraw(nTrans, CToD(Space(10)), oServer);
                        nTBal2 = (__Float)AddPayDraw(nTrans, dDate1, oServer);
                        // nPrevBal is the balance before the period. With nBal 500, nLBal 100,
                        // nTBal 300 and nTBal2 50, it is 500 - 100 - 250 = 150.
                        nPrevBal = nBal - nLBal - (nTBal - nTBal2);
                        nDue = ZipCodes.Functions.XFixFloat(nBal - nTBal, 2);
                        // Only a positive nDue counts here. A debt that is paid off or overpaid is
                        // listed only if it moved in the period or has a zero amount.
                        if ((nLBal != (__Float)0) || (nTBal2 != (__Float)0) ||
                            (nDue > (__Float)0) || lZero)
                        {
var aReturn = new __Array(new __Usual[0]);
                            // The tag is "SD10" for type "E" and "SD9" otherwise. The row always
                            // has 11 elements.
                            if (__Usual.__InexactEquals(cType, "E"))
                                cTemp = ("SD10");
                            else
                                cTemp = ("SD9");
                            AAdd(aReturn, cTemp);
                            AAdd(aReturn, Space(1U));
                            AAdd(aReturn, nClient);
                            AAdd(aReturn, cType);
                            AAdd(aReturn, cDesc);
                            AAdd(aReturn, nAmount);
                            AAdd(aReturn, nPrevBal);
                            AAdd(aReturn, nLBal);
                            AAdd(aReturn, nTBal2);
                            AAdd(aReturn, nDue);
                            // The plg part is taken from the current debt row of oServer.
                            AAdd(aReturn, LTrim(Str2((__Float)nTrans, 7U)) + ("-") + AllTrim((string)Send(oServer, "FIELDGET", FormSymbols._oplg)));
                            // Debts have no closed check. nDue goes to nDebtsBy for type "E" or to
                            // nDebtsTo otherwise, and a negative nDue lowers that total.
                            AAdd(aSchDArray, aReturn);
                            if (__Usual.__InexactEquals(cType, "E"))
                                nDebtsBy = nDebtsBy + nDue;
                            else
                                nDebtsTo = nDebtsTo + nDue;
                        }
                    }
                }
                Send(oServer, "Skip", 1);
            }
        return __Usual._NIL;
#pragma warning restore CS0219, CS0162
    }

}
