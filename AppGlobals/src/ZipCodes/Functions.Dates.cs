/*
 * Date helpers that spell dates as text, convert between date values and the yyyymmdd, yyyy-mm-dd
 * and dd-MMM-yy string forms, count months, quarters and weeks between two dates, check dates
 * typed into entry controls, find the earliest or latest date in a DATE-ordered table, and pause
 * for a number of seconds. XMonth2Num feeds both text parsers, XQuarters builds on XMonths, and
 * the lock and update dates are read from the current record of the shared GLOoIVSETSYS server.
 * The tick-based delay does the work for both seconds-based wrappers.
 */
using System;
using System.Linq;
using XSharp;
using VO;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Builds "Month D, YYYY", with the weekday name in front when lDOW is set. When lSpell is
        /// false, month names longer than five letters are cut and given a period, so "August"
        /// becomes "Aug." while "March" or "July" stay whole.
        /// </summary>
        public static string XDateSpell(XSharp.__Date dDate, bool lDOW, bool lSpell)
        {
            string cMonth = XSharp.RT.Functions.CMonth(dDate);
            if (!lSpell && XSharp.Core.Functions.SLen(cMonth) > 5)
            {
                // September keeps four letters and becomes "Sept.". Every other long name keeps
                // three.
                uint nKeep = cMonth == "September" ? 4u : 3u;
                cMonth = XSharp.Core.Functions.SubStr3(cMonth, 1, nKeep) + ".";
            }
            // Str pads the day on the left, so LTrim takes out the padding and leaves "5" rather
            // than "  5". The year is formatted four characters wide.
            string cResult = cMonth + " " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Day(dDate)))
                + ", " + XSharp.RT.Functions.Str(XSharp.RT.Functions.Year(dDate), 4);
            if (lDOW)
            {
                // CDoW is trimmed before ", " is added, so the result reads like "Monday, Sept. 5,
                // ...".
                cResult = XSharp.Core.Functions.Trim(XSharp.RT.Functions.CDoW(dDate)) + ", " + cResult;
            }
            return cResult;
        }

        /// <summary>
        /// Works like XDateSpell, except the year is added only for dates more than 365 days away
        /// from today, in either direction.
        /// </summary>
        public static string XDateSpellNoYear(XSharp.__Date dDate, bool lDOW, bool lSpell)
        {
            string cMonth = XSharp.RT.Functions.CMonth(dDate);
            if (!lSpell && XSharp.Core.Functions.SLen(cMonth) > 5)
            {
                uint nKeep = cMonth == "September" ? 4u : 3u;
                cMonth = XSharp.Core.Functions.SubStr3(cMonth, 1, nKeep) + ".";
            }
            string cResult = cMonth + " " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Day(dDate)));
            // Subtracting two dates gives a day count, and Math.Abs lets past and future dates be
            // treated alike.
            if (Math.Abs(XDateToday() - dDate) > 365)
            {
                cResult += ", " + XSharp.RT.Functions.Str(XSharp.RT.Functions.Year(dDate), 4);
            }
            if (lDOW)
            {
                cResult = XSharp.Core.Functions.Trim(XSharp.RT.Functions.CDoW(dDate)) + ", " + cResult;
            }
            return cResult;
        }

        /// <summary>
        /// Turns text shaped like "Mar 5 YYYY hh:mm" into "YYYY0305". Step one drops everything
        /// after the last space, so the input needs a word after the year. An unknown month gives
        /// two spaces in the month position.
        /// </summary>
        public static string XDateTime2String(string cString)
        {
            uint nPos = XSharp.Core.Functions.RAt(" ", cString);
            if (nPos > 1)
            {
                cString = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(cString, 1, nPos - 1));
            }
            nPos = XSharp.Core.Functions.RAt(" ", cString);
            // The year is whatever follows the remaining last space, padded on the right to four
            // characters.
            string cYear = XSharp.RT.Functions.PadR(XSharp.Core.Functions.LTrim(XSharp.Core.Functions.SubStr2(cString, nPos)), 4, " ");
            cString = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(cString, 1, nPos));
            nPos = XSharp.Core.Functions.At(" ", cString);
            // The day is the text after the first space, left-padded with "0", so "5" becomes
            // "05".
            string cDay = XSharp.RT.Functions.PadL(XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr2(cString, nPos)), 2, "0");
            string cMonth = XMonth2Num(XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3(cString, 1, nPos)));
            return cYear + cMonth + cDay;
        }

        /// <summary>
        /// Keeps only the text before the first space, such as a trailing time, and parses it with
        /// CToD under the current date format.
        /// </summary>
        public static XSharp.__Date XDateTimetoDate(string cFullDate)
        {
            cFullDate = XSharp.Core.Functions.AllTrim(cFullDate);
            if (XSharp.Core.Functions.Instr(" ", cFullDate))
            {
                return XSharp.RT.Functions.CToD(XSharp.Core.Functions.SubStr3(cFullDate, 1, XSharp.Core.Functions.At(" ", cFullDate) - 1));
            }
            return XSharp.RT.Functions.CToD(cFullDate);
        }

        public static XSharp.__Date XDateToday()
        {
            return XSharp.RT.Functions.Today();
        }

        /// <summary>
        /// Returns 0 for any month outside 1 to 12. February asks XIsLeapYear.
        /// </summary>
        public static int XDaysOfMonth(int nMonth, uint nYear)
        {
            switch (nMonth)
            {
                case 2:
                    return XIsLeapYear(nYear) ? 29 : 28;
                case 4:
                case 6:
                case 9:
                case 11:
                    return 30;
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return 31;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// A year of 0 marks an empty or unparsable date, which gives "" instead of a formatted
        /// blank.
        /// </summary>
        public static string XDtoC(XSharp.__Date dDate)
        {
            if (XSharp.RT.Functions.Year(dDate) != 0)
            {
                return XSharp.RT.Functions.DToC(dDate);
            }
            return "";
        }

        /// <summary>
        /// DToS yields yyyymmdd, which is cut into yyyy-mm-dd. An empty date gives "".
        /// </summary>
        public static string XDtoDT(XSharp.__Date dDate)
        {
            if (XSharp.RT.Functions.Year(dDate) == 0)
            {
                return "";
            }
            string cStamp = XSharp.RT.Functions.DToS(dDate);
            return XSharp.Core.Functions.SubStr3(cStamp, 1, 4) + "-" + XSharp.Core.Functions.SubStr3(cStamp, 5, 2) + "-" + XSharp.Core.Functions.SubStr3(cStamp, 7, 2);
        }

        public static string XDtoSQL(XSharp.__Date dDate)
        {
            string cStamp = XSharp.RT.Functions.DToS(dDate);
            // A blank stamp means an empty date. AllTrim turns it into "", so no hyphens are put
            // into blank text.
            if (XSharp.RT.Functions.Empty(cStamp))
            {
                return XSharp.Core.Functions.AllTrim(cStamp);
            }
            return XSharp.Core.Functions.SubStr3(cStamp, 1, 4) + "-" + XSharp.Core.Functions.SubStr3(cStamp, 5, 2) + "-" + XSharp.Core.Functions.SubStr3(cStamp, 7, 2);
        }

        /// <summary>
        /// Expects yyyymmdd followed by a 24-hour time. Hours whose first two characters sort above
        /// "11" get " pm", and those above "12" have 12 taken off, so "1405" reads " 205 pm" and
        /// "1230" reads "1230 pm".
        /// </summary>
        public static string XDTtoRead(string cDateTime)
        {
            // The first eight characters are read as yyyymmdd and shown in the current date
            // format. The rest is the time.
            string cDate = XSharp.RT.Functions.DToC(XSharp.RT.Functions.SToD(XSharp.Core.Functions.SubStr3(cDateTime, 1, 8)));
            string cTime = XSharp.Core.Functions.SubStr2(cDateTime, 9);
            string cSuffix;
            if (XSharp.RT.Functions.__StringCompare(XSharp.Core.Functions.SubStr3(cTime, 1, 2), "11") > 0)
            {
                cSuffix = " pm";
                XSharp.__Float nHour = (XSharp.__Float)(XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3(cTime, 1, 2)) - (XSharp.Core.Functions.SubStr3(cTime, 1, 2) == "12" ? 0 : 12));
                cTime = XSharp.RT.Functions.PadL(XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nHour, 2)), 2, "0") + XSharp.Core.Functions.SubStr2(cTime, 3);
            }
            else
            {
                cSuffix = " am";
            }
            cTime += cSuffix;
            // A leading zero becomes a space, so "0930" reads " 930 am", the same width as "1030
            // am".
            if (XSharp.Core.Functions.SubStr3(cTime, 1, 1) == "0")
            {
                cTime = " " + XSharp.Core.Functions.SubStr2(cTime, 2);
            }
            return cDate + " " + cTime;
        }

        public static bool XIsLeapYear(uint nYear)
        {
            // This is the Gregorian rule: 1900 is not a leap year and 2000 is.
            return nYear % 4 == 0 && (nYear % 100 != 0 || nYear % 400 == 0);
        }

        /// <summary>
        /// Returns the Monday on or before the date. Tuesday at index 0 goes back one day and
        /// Sunday at index 5 goes back six. A Monday, or any name not in the list, comes back
        /// unchanged.
        /// </summary>
        public static XSharp.__Date XMakeMon(XSharp.__Date dDate)
        {
            string[] aDays = { "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            string cDay = XSharp.RT.Functions.CDoW(dDate);
            for (int nIndex = 0; nIndex < aDays.Length; nIndex++)
            {
                if (XSharp.RT.Functions.__StringEquals(cDay, aDays[nIndex]))
                {
                    return dDate - (nIndex + 1);
                }
            }
            return dDate;
        }

        /// <summary>
        /// Matches case-insensitively against three-letter abbreviations, so "sep" gives "09". No
        /// match gives two spaces, which keeps the width of a month number.
        /// </summary>
        public static string XMonth2Num(string cMonth)
        {
            string[] aMonths = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };
            cMonth = XSharp.Core.Functions.Upper(cMonth);
            for (int nIndex = 0; nIndex < aMonths.Length; nIndex++)
            {
                if (XSharp.RT.Functions.__StringEquals(cMonth, aMonths[nIndex]))
                {
                    return (nIndex + 1).ToString("00");
                }
            }
            return "  ";
        }

        /// <summary>
        /// Counts months inclusively. From day 10 to day 15 two months later gives 2 + 1 = 3, and
        /// from day 20 to day 15 it stays 2. A start later than the end gives 0.
        /// </summary>
        public static int XMonths(XSharp.__Date dDate1, XSharp.__Date dDate2)
        {
            if (dDate1 > dDate2)
            {
                return 0;
            }
            int nYears = (int)(XSharp.RT.Functions.Year(dDate2) - XSharp.RT.Functions.Year(dDate1));
            int nMonth1 = (int)XSharp.RT.Functions.Month(dDate1);
            int nMonth2 = (int)XSharp.RT.Functions.Month(dDate2);
            int nCount = nYears * 12 + (nMonth2 - nMonth1);
            if (XSharp.RT.Functions.Day(dDate2) >= XSharp.RT.Functions.Day(dDate1) && nCount > 0)
            {
                nCount++;
            }
            // A count of 0 with equal months only happens within a single calendar month, which
            // counts as one month.
            if (nMonth1 == nMonth2 && nCount == 0)
            {
                nCount = 1;
            }
            return nCount;
        }

        /// <summary>
        /// cNum has to match a two-digit string "01" to "12". Anything else gives "".
        /// </summary>
        public static string XNum2Month(string cNum, bool lAbbrv)
        {
            string[] aNames = lAbbrv
                ? new[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" }
                : new[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
            for (int nIndex = 0; nIndex < aNames.Length; nIndex++)
            {
                if (XSharp.RT.Functions.__StringEquals(cNum, (nIndex + 1).ToString("00")))
                {
                    return aNames[nIndex];
                }
            }
            return "";
        }

        /// <summary>
        /// With nMinMax 1, returns the first non-empty date in DATE order. Any other value returns
        /// the last one. The record pointer stays on that record.
        /// </summary>
        public static XSharp.__Date XOpnDate(byte nMinMax, XUseFile oServer)
        {
            // The active order name is saved before switching to DATE and put back afterwards. It
            // is only reset when it differs.
            string cOrder = (string)oServer.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
            XSharp.__Date dEmpty = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            // With no DATE keys, an empty date is returned before the order is touched.
            if (oServer.OrderKeyCount("DATE") == 0)
            {
                return dEmpty;
            }
            oServer.SetOrder("DATE");
            if (nMinMax == 1)
            {
                oServer.GoTop();
                // Empty dates sort first, so they are skipped until a filled one is reached or the
                // end of file.
                while (oServer.FIELDGET(PersonFields._odate) == (XSharp.__Usual)dEmpty && !(bool)oServer.EoF)
                {
                    oServer.Skip(1);
                }
            }
            else
            {
                oServer.GoBottom();
            }
            XSharp.__Date dResult = (XSharp.__Date)oServer.FIELDGET(PersonFields._odate);
            if (cOrder != "DATE")
            {
                oServer.SetOrder(cOrder);
            }
            return dResult;
        }

        /// <summary>
        /// Integer division of the inclusive month count, so 5 months gives 1 quarter.
        /// </summary>
        public static int XQuarters(XSharp.__Date dDate1, XSharp.__Date dDate2)
        {
            return XMonths(dDate1, dDate2) / 3;
        }

        public static XSharp.__Date XSQLtoD(string cDate)
        {
            // Taking out every hyphen turns yyyy-mm-dd into the yyyymmdd form SToD reads.
            return XSharp.RT.Functions.SToD(XSharp.RT.Functions.StrTran(cDate, "-"));
        }

        /// <summary>
        /// Parses day-month-year text such as "5-Mar-98". Text over 12 characters, or with no
        /// hyphen, gives an empty date.
        /// </summary>
        public static XSharp.__Date XStr2Date(string cVar)
        {
            cVar = XSharp.Core.Functions.AllTrim(cVar);
            if (XSharp.Core.Functions.SLen(cVar) > 12 || !XSharp.Core.Functions.Instr("-", cVar))
            {
                return XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            }
            uint nFirst = XSharp.Core.Functions.At("-", cVar);
            uint nLast = XSharp.Core.Functions.RAt("-", cVar);
            string cDay = XSharp.Core.Functions.SubStr3(cVar, 1, nFirst - 1);
            string cYear = XSharp.Core.Functions.SubStr2(cVar, nLast + 1);
            if (XSharp.Core.Functions.SLen(cYear) == 2)
            {
                // The cutoff is the last two digits of next year. If the current year ends in 24,
                // "25" becomes 2025 and "26" becomes 1926.
                string cCutoff = XSharp.Core.Functions.SubStr3(XSharp.RT.Functions.Str2((XSharp.__Float)(XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()) + 1), 4), 3, 2);
                cYear = (XSharp.RT.Functions.__StringCompare(cYear, cCutoff) <= 0 ? "20" : "19") + cYear;
            }
            // The month is the text between the two hyphens. In "5-Mar-98" the hyphens are at 2
            // and 6, so three characters from position 3 give "Mar".
            string cMonth = XMonth2Num(XSharp.Core.Functions.SubStr3(cVar, nFirst + 1, nLast - 1 - nFirst));
            // The date is rebuilt as mm/dd/yyyy for CToD, so it parses as intended only under a
            // month-first date format.
            return XSharp.RT.Functions.CToD(cMonth + "/" + cDay + "/" + cYear);
        }

        public static XSharp.__Date XSysLockDate()
        {
            return (XSharp.__Date)GLOoIVSETSYS.FIELDGET(PersonFields._fsyslock);
        }

        public static XSharp.__Date XUpdateDate()
        {
            return (XSharp.__Date)GLOoIVSETSYS.FIELDGET(PersonFields._fupddate);
        }

        /// <summary>
        /// Checks the begin control and then the end control by their CharBuffer text. Focus goes
        /// to the first one that fails. The order check runs only when both values are filled.
        /// </summary>
        public static bool XValidBegEndDate(object oBegSLE, object oEndSLE, byte nMode)
        {
            if (!XValidDate((string)XSharp.RT.Functions.IVarGet(oBegSLE, "CharBuffer"), nMode))
            {
                XSharp.RT.Functions.Send(oBegSLE, "SetFocus");
                return false;
            }
            if (!XValidDate((string)XSharp.RT.Functions.IVarGet(oEndSLE, "CharBuffer"), nMode))
            {
                XSharp.RT.Functions.Send(oEndSLE, "SetFocus");
                return false;
            }
            XSharp.__Usual uBegin = XSharp.RT.Functions.IVarGet(oBegSLE, "Buffer");
            XSharp.__Usual uEnd = XSharp.RT.Functions.IVarGet(oEndSLE, "Buffer");
            if (!XSharp.RT.Functions.Empty(uBegin) && !XSharp.RT.Functions.Empty(uEnd) && uBegin > uEnd)
            {
                MsgBox("Ending date must be same as or later than the beginning date", "Warning ..", 16u);
                XSharp.RT.Functions.Send(oBegSLE, "SetFocus");
                return false;
            }
            return true;
        }

        /// <summary>
        /// nMode 2 accepts an empty entry. nMode 1 also rejects dates XAfterSysLockDate refuses.
        /// Any other mode only checks that the date parses.
        /// </summary>
        public static bool XValidDate(string cDate, byte nMode)
        {
            XSharp.__Date dValue = XSharp.RT.Functions.CToD(cDate);
            if (nMode == 2 && XSharp.RT.Functions.Empty(dValue))
            {
                return true;
            }
            if (XSharp.RT.Functions.Year(dValue) == 0)
            {
                MsgBox("Invalid Date Entry is not Allowed ....", "Warning ..", 16u);
                return false;
            }
            if (nMode == 1 && !XAfterSysLockDate(dValue))
            {
                MsgBox("Date Cannot be on or before the System Lock Date ...  " + XDtoC(XSysLockDate()), "System Lock Date ..", 16u);
                return false;
            }
            return true;
        }

        public static int XWeeks(XSharp.__Date dDate1, XSharp.__Date dDate2)
        {
            if (dDate1 > dDate2)
            {
                return 0;
            }
            // The day count is inclusive, so a single day gives 1.
            int nDays = dDate2 - dDate1 + 1;
            // Rounding to two decimals and then rounding up gives 7 days → 1.00 → 1 and 8 days →
            // 1.14 → 2.
            double nExact = (double)XSharp.RT.Functions.Round(nDays / 7.0, 2);
            int nWeeks = (int)nExact;
            if (nExact > nWeeks)
            {
                nWeeks++;
            }
            MsgBox(XSharp.RT.Functions.Str2((XSharp.__Float)nWeeks, 2), "nWeeks");
            return nWeeks;
        }

        public static void XYearEndYearWarning()
        {
            if (XSharp.RT.Functions.Year(XDateToday()) < XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()))
            {
                MsgBox("To be able to run the program with a " + XSharp.RT.Functions.Str2((XSharp.__Float)XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()), 4) + " date;   you must run END-OF-YEAR closing", "Year Change Warning ...", 48u);
            }
            if (XSharp.RT.Functions.Year(XDateToday()) > XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()))
            {
                MsgBox("Computers internal date must be set for year " + XSharp.RT.Functions.Str2((XSharp.__Float)XCurrentYear(), 4), "Computer Date Error ...", 16u);
            }
        }

        public static void XDelayBySeconds(XSharp.__Float nWaitSeconds)
        {
            XDelayByTicks(nWaitSeconds);
        }

        /// <summary>
        /// Runs nWaitSeconds × 10 steps of 100 ms, calling ApplicationExec before each sleep. Zero
        /// or negative seconds do not wait.
        /// </summary>
        public static void XDelayBySleep(int nWaitSeconds)
        {
            int nSteps = nWaitSeconds * 10;
            for (int nStep = 1; nStep <= nSteps; nStep++)
            {
                VOGUIClasses.Functions.ApplicationExec(1);
                VOWin32APILibrary.Functions.SleepEx(100u, false);
            }
        }

        public static void XDelayByTicks(XSharp.__Float nWaitSeconds)
        {
            // Seconds are scaled by ONE_SECOND into ticks and truncated to uint.
            uint nTicks = (uint)(double)(nWaitSeconds * (XSharp.__Float)ONE_SECOND);
            uint nStart = VOWin32APILibrary.Functions.GetTickCount();
            // Busy-waits on the tick counter. Unsigned subtraction keeps the elapsed time right
            // even when the counter wraps past zero.
            while (VOWin32APILibrary.Functions.GetTickCount() - nStart < nTicks)
            {
            }
        }

        /// <summary>
        /// Another entry point onto the same tick-based busy wait as XDelayBySeconds.
        /// </summary>
        public static void XIntentionalDelays(XSharp.__Float nWaitSeconds)
        {
            XDelayByTicks(nWaitSeconds);
        }
    }
}
