using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    // Election cycles, closing date, federal shares and the totals of the transaction files.
    public static partial class Functions
    {
        /// <summary>Election day (first Tuesday after a Monday in November) of a year.</summary>
        private static __Date XElectDayOfYear(uint nYear)
        {
            return XFirstElectDay(ConDate(nYear, 11, 1));
        }

        /// <summary>
        /// End of the two-year election cycle holding the date: the general election day of the
        /// even year, or of the next even year once that day has passed.
        /// </summary>
        public static __Date XCycleEnd(__Date dDate)
        {
            uint nYear = Year(dDate);
            __Date dElect;
            if (nYear % 2 == 1)
            {
                nYear++;
            }
            dElect = XElectDayOfYear(nYear);
            if (dDate > dElect)
            {
                dElect = XElectDayOfYear(nYear + 2);
            }
            return dElect;
        }

        /// <summary>Start of the election cycle holding the date: the day after the previous general election.</summary>
        public static __Date XCycleStart(__Date dDate)
        {
            __Date dEnd = XCycleEnd(dDate);
            return XElectDayOfYear(Year(dEnd) - 2) + 1;
        }

        /// <summary>
        /// False for a date on or before the closing date of the books (GLOdCLOSDATE); with
        /// nMessage other than 0 the user is told why.
        /// </summary>
        public static bool XCheckClosing(__Date dDate, int nMessage = 1)
        {
            if (!GLOdCLOSDATE.IsEmpty && !dDate.IsEmpty && dDate <= GLOdCLOSDATE)
            {
                if (nMessage != 0)
                {
                    MsgBox("The books are closed through " + DToC(GLOdCLOSDATE) + ".  Entries dated on or before that date cannot be added or changed.", "Closed Period");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves the closing date forward to the end date of a filed report: the global copy and
        /// the date kept at position 25 of the branch settings.
        /// </summary>
        public static void XUpdateCloseDate(__Date dDate)
        {
            string cDefs;
            if (dDate.IsEmpty || (!GLOdCLOSDATE.IsEmpty && dDate <= GLOdCLOSDATE))
            {
                return;
            }
            GLOdCLOSDATE = dDate;
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            cDefs = PadR(GLOoIVBRANCH.FIELDGET("F20MSCDEF"), 32);
            cDefs = Stuff(cDefs, 25, 8, DToS(dDate));
            GLOoIVBRANCH.RecLock();
            GLOoIVBRANCH.FIELDPUT("F20MSCDEF", cDefs);
            GLOoIVBRANCH.XReplDT();
            GLOoIVBRANCH.RecUnLock();
        }

        /// <summary>The elections of the committee as { code, description } pairs (the PGYR list).</summary>
        public static __Array FillElects()
        {
            if (PgyrList == null)
            {
                return new __Array();
            }
            return AClone(PgyrList);
        }

        /// <summary>
        /// The federal share of a code: the code record (type letter and code, e.g. "C" + program)
        /// of the code file gives its activity (FSTYPE) and its own share percent (FSHARE); the
        /// result is { activity, share as a fraction }, the share of the activity in aShares when
        /// the code has none, and { "", 0 } for an unknown code.
        /// </summary>
        public static __Array FedShare(__Array aShares, string cCode, object oCodes)
        {
            XUseFile oComKsh = XUnwrap(oCodes) as XUseFile;
            string cOrder;
            uint nRecNo;
            string cActivity = "";
            double nPct = 0;
            if (oComKsh == null || Empty(cCode))
            {
                return new __Array(new __Usual[] { "", 0 });
            }
            cOrder = (string)oComKsh.OrderInfo(DBOI_NAME);
            nRecNo = (uint)oComKsh.RecNo;
            oComKsh.SetOrder("CODE");
            if ((bool)oComKsh.Seek(Left(cCode, 1) + PadR(SubStr2(cCode, 2), 10, " "), false, false))
            {
                cActivity = AllTrim((string)oComKsh.FIELDGET("FSTYPE"));
                nPct = (double)oComKsh.FIELDGET("FSHARE");
            }
            oComKsh.SetOrder(cOrder);
            oComKsh.GoTo(nRecNo);
            if (nPct == 0 && cActivity.Length > 0 && aShares != null)
            {
                for (int i = 1; i <= (int)ALen(aShares); i++)
                {
                    if (AllTrim(AsString(aShares[i - 1, 0])) == cActivity)
                    {
                        nPct = (double)aShares[i - 1, 1];
                        break;
                    }
                }
            }
            if (cActivity.Length == 0 && nPct == 0)
            {
                return new __Array(new __Usual[] { "", 0 });
            }
            return new __Array(new __Usual[] { cActivity, nPct > 1 ? nPct / 100 : nPct });
        }

        /// <summary>
        /// Splits an allocated amount into { federal part, state part, activity } by the federal share of
        /// the record's code (program code for receipts, expense code otherwise); an unknown code
        /// takes the first share of aFedShare. cIndKind is kept for the callers' kinds.
        /// </summary>
        public static __Array XStateFed(__Float nAmount, __Date dDate, __Array aFedShare, object oFile, object oComKsh, string cIndKind)
        {
            XUseFile oXopn = XUnwrap(oFile) as XUseFile;
            __Array aShare;
            string cCode;
            double nFraction;
            __Float nFed;
            if (Instr(Left((string)oXopn.FIELDGET("OTYPE"), 1), "PMTCR") && !Empty(oXopn.FIELDGET("OPROG")))
            {
                cCode = "C" + AllTrim((string)oXopn.FIELDGET("OPROG"));
            }
            else
            {
                cCode = "E" + AllTrim((string)oXopn.FIELDGET("OCODE"));
            }
            aShare = FedShare(aFedShare, cCode, oComKsh);
            if (Empty(aShare[0]) && aFedShare != null && ALen(aFedShare) > 0)
            {
                aShare = new __Array(new __Usual[] { aFedShare[0, 0], (double)aFedShare[0, 1] > 1 ? (double)aFedShare[0, 1] / 100 : (double)aFedShare[0, 1] });
            }
            nFraction = (double)aShare[1];
            nFed = (__Float)Round(nAmount * nFraction, 2);
            return new __Array(new __Usual[] { nFed, XFixFloat(nAmount - nFed, 2), aShare[0] });
        }

        /// <summary>
        /// Period-to-date total of a file number: its receipts from dStart to dEnd in the
        /// categories of aCategories (all categories when empty), less its expenses coded
        /// cRefundExp (refunds) in the same period. Both files keep their order and record.
        /// </summary>
        public static __Float XPTD(uint nAccNo, __Date dStart, __Date dEnd, __Array aCategories, string cRefundExp, object oReceipts, object oExpenses)
        {
            XUseFile oRopn = XUnwrap(oReceipts) as XUseFile;
            XUseFile oEopn = XUnwrap(oExpenses) as XUseFile;
            __Float nTotal = 0;
            nTotal = XFileTotal(oRopn, nAccNo, dStart, dEnd, aCategories, "");
            if (!Empty(cRefundExp) && oEopn != null)
            {
                nTotal = nTotal - XFileTotal(oEopn, nAccNo, dStart, dEnd, null, cRefundExp);
            }
            return XFixFloat(nTotal, 2);
        }

        private static __Float XFileTotal(XUseFile oXopn, uint nAccNo, __Date dStart, __Date dEnd, __Array aCategories, string cCode)
        {
            string cOrder = (string)oXopn.OrderInfo(DBOI_NAME);
            uint nRecNo = (uint)oXopn.RecNo;
            __Float nTotal = 0;
            __Date dDate;
            oXopn.SetOrder("FILE");
            if ((bool)oXopn.Seek(Str2(nAccNo, 7), false, false))
            {
                while (!(bool)oXopn.EoF && (uint)oXopn.FIELDGET("OANO") == nAccNo)
                {
                    dDate = (__Date)oXopn.FIELDGET("ODATE");
                    if (dDate >= dStart && (dEnd.IsEmpty || dDate <= dEnd) &&
                        (aCategories == null || ALen(aCategories) == 0 || AScan(aCategories, oXopn.FIELDGET("OCAT")) > 0) &&
                        (Empty(cCode) || AllTrim((string)oXopn.FIELDGET("OCODE")) == AllTrim(cCode)))
                    {
                        nTotal = nTotal + (__Float)oXopn.FIELDGET("OAMT");
                    }
                    oXopn.Skip(1);
                }
            }
            oXopn.SetOrder(cOrder);
            oXopn.GoTo(nRecNo);
            return nTotal;
        }

        /// <summary>
        /// Aggregate of the contributor of the current record of oServer from dStart through dDate
        /// (the amounts of the same file number in that period, this record included). cKind "P"
        /// counts only parent and single entries, not the split children. The record and order
        /// are kept.
        /// </summary>
        public static __Float XDCAggr(__Date dStart, __Date dDate, string cCode, string cKind, object oFile)
        {
            XUseFile oServer = XUnwrap(oFile) as XUseFile;
            uint nAccNo = (uint)oServer.FIELDGET("OANO");
            string cOrder = (string)oServer.OrderInfo(DBOI_NAME);
            uint nRecNo = (uint)oServer.RecNo;
            __Float nTotal = 0;
            __Date dThis;
            oServer.SetOrder("FILE");
            if ((bool)oServer.Seek(Str2(nAccNo, 7), false, false))
            {
                while (!(bool)oServer.EoF && (uint)oServer.FIELDGET("OANO") == nAccNo)
                {
                    dThis = (__Date)oServer.FIELDGET("ODATE");
                    if (dThis >= dStart && dThis <= dDate &&
                        (!__StringEquals(cKind, "P") || !__StringEquals(AllTrim((string)oServer.FIELDGET("OCHILD")), "C")) &&
                        (Empty(cCode) || AllTrim((string)oServer.FIELDGET("OCODE")) == AllTrim(cCode)))
                    {
                        nTotal = nTotal + (__Float)oServer.FIELDGET("OAMT");
                    }
                    oServer.Skip(1);
                }
            }
            oServer.SetOrder(cOrder);
            oServer.GoTo(nRecNo);
            return XFixFloat(nTotal, 2);
        }

        /// <summary>
        /// The date an expense paid by a person was reimbursed: the first entry of that file
        /// number on or after the expense date with the same amount; an empty date when none.
        /// </summary>
        public static __Date XReimburseDate(int nFile, __Date dItem, __Float nAmount, object oFile)
        {
            XUseFile oXopn = XUnwrap(oFile) as XUseFile;
            string cOrder = (string)oXopn.OrderInfo(DBOI_NAME);
            uint nRecNo = (uint)oXopn.RecNo;
            __Date dRet = __Date.NullDate();
            oXopn.SetOrder("FILE");
            if ((bool)oXopn.Seek(Str2(nFile, 7), false, false))
            {
                while (!(bool)oXopn.EoF && (int)oXopn.FIELDGET("OANO") == nFile)
                {
                    if ((__Date)oXopn.FIELDGET("ODATE") >= dItem && Math.Abs((double)(__Float)oXopn.FIELDGET("OAMT") - (double)nAmount) < 0.005)
                    {
                        dRet = (__Date)oXopn.FIELDGET("ODATE");
                        break;
                    }
                    oXopn.Skip(1);
                }
            }
            oXopn.SetOrder(cOrder);
            oXopn.GoTo(nRecNo);
            return dRet;
        }

        /// <summary>
        /// The FEC category of a receipt without one: the category set up for its transaction
        /// type (aTypeArr from XBuildTypeArr, column 4); else loans (the loan account) "13A ",
        /// interest (the interest account) "15  ", transfers "12  ", and by the contributor's key
        /// "11AI" for a person or "11C " for a committee.
        /// </summary>
        public static string XCCatFigure(string cPlg, object oFile, string cDefault, __Array aTypeArr, string cLoanAcct, string cIntAcct)
        {
            XUseFile oXopn = XUnwrap(oFile) as XUseFile;
            string cType = Left((string)oXopn.FIELDGET("OTYPE"), 2);
            string cCat = XTypeCategory(cType, aTypeArr);
            string cAccounts = (string)oXopn.FIELDGET("ODR") + (string)oXopn.FIELDGET("OCR");
            if (!Empty(cCat))
            {
                return cCat;
            }
            if (!Empty(cLoanAcct) && Instr(AllTrim(cLoanAcct), cAccounts) || cType == "LO")
            {
                return "13A ";
            }
            if (!Empty(cIntAcct) && Instr(AllTrim(cIntAcct), cAccounts) || cType == "IN")
            {
                return "15  ";
            }
            if (cType == "TI")
            {
                return "12  ";
            }
            if (GLOoIVMASTER != null && (bool)GLOoIVMASTER.Seek(oXopn.FIELDGET("OANO"), false, false))
            {
                return IsIndividual(GLOoIVMASTER) ? "11AI" : "11C ";
            }
            return cDefault;
        }

        /// <summary>
        /// The FEC category of an expense without one: the category of its transaction type;
        /// else loan repayments "19A ", refunds of contributions "20A ", transfers "22  ", and
        /// operating expenditures "17  ".
        /// </summary>
        public static string XECatFigure(string cPlg, object oFile, string cDefault, __Array aTypeArr, string cLoanAcct, string cIntAcct)
        {
            XUseFile oXopn = XUnwrap(oFile) as XUseFile;
            string cType = Left((string)oXopn.FIELDGET("OTYPE"), 2);
            string cCat = XTypeCategory(cType, aTypeArr);
            string cAccounts = (string)oXopn.FIELDGET("ODR") + (string)oXopn.FIELDGET("OCR");
            if (!Empty(cCat))
            {
                return cCat;
            }
            if (!Empty(cLoanAcct) && Instr(AllTrim(cLoanAcct), cAccounts))
            {
                return "19A ";
            }
            if (cType == "RC")
            {
                return "20A ";
            }
            if (cType == "TO")
            {
                return "22  ";
            }
            return Empty(cDefault) ? "17  " : cDefault;
        }

        private static string XTypeCategory(string cType, __Array aTypeArr)
        {
            if (aTypeArr == null)
            {
                return "";
            }
            for (int i = 1; i <= (int)ALen(aTypeArr); i++)
            {
                if (__StringEquals((string)aTypeArr[i - 1, 0], cType) && !Empty(aTypeArr[i - 1, 3]))
                {
                    return PadR(aTypeArr[i - 1, 3], 4);
                }
            }
            return "";
        }
    }
}
