/*
 * Turns saved search settings into one-line readable summaries, drives status bar items on a
 * window, and handles 12-hour "H:MM AM" clock strings. The summary builders split the saved text
 * into lines with XSearchLn2Arr, read a four-letter key and a value from each line, and join the
 * text they build with " | ". XIsTimeCorrect guards the time helpers. XParseTime turns a valid
 * time into a three-element array of hour, minute and "AM"/"PM". XDeltaTime, XAddTime and
 * XDetermineTimeSlots work on that array. Hour arithmetic is done modulo 12, and the AM/PM suffix
 * is flipped or compared explicitly.
 */
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Style value given to every item that XAddStatusBarItem creates.
        /// </summary>
        private const int SbItemText = 0;

        /// <summary>
        /// Builds the summary for general search options. Each recognised key adds a fixed label,
        /// and FORM and ADDR also add their value. Labels appear in the order of the saved lines.
        /// Unknown keys and values that do not qualify add nothing.
        /// </summary>
        public static string SrchPSearch(string cFieldStr)
        {
            string cFieldName = "";
            string cFieldNum = "";
            string cFieldDesc = "";
            string cString = "";
            if (RT.Empty(cFieldStr))
            {
                // Empty or blank input gives an empty string without splitting anything.
                return Core.Space(0);
            }
            XSharp.__Array aSave;
            uint dwCnt;
            uint dwLen;
            aSave = XSearchLn2Arr(cFieldStr);
            dwLen = RT.ALen(aSave);
            for (dwCnt = 1; dwCnt <= dwLen; dwCnt++)
            {
                // Each saved line holds a four-letter key at characters 2 to 5 and its value from
                // character 7 on. Most keys add text only when their value is "Y"; FORM and ADDR add
                // any non-empty value.
                cFieldNum = Core.SubStr3((string)aSave[(int)dwCnt - 1], 2, 4);
                cFieldName = Core.RTrim(Core.SubStr2((string)aSave[(int)dwCnt - 1], 7));
                // Reset for each line so that a line with an unmatched key, or one that does not
                // qualify, leaves the joined result unchanged.
                cFieldDesc = Core.Space(0);
                if (RT.__StringEquals(cFieldNum, "INDX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Indiv";
                }
                else if (RT.__StringEquals(cFieldNum, "PACX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "PACs";
                }
                else if (RT.__StringEquals(cFieldNum, "VENX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Vendors";
                }
                else if (RT.__StringEquals(cFieldNum, "FORM"))
                {
                    if (!RT.Empty(cFieldName))
                        cFieldDesc = "Addr Form:" + cFieldName;
                }
                else if (RT.__StringEquals(cFieldNum, "NSTY"))
                {
                    // The text is added only when the value is "Y", so this entry always reads
                    // "Name Style:Y".
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Name Style:" + cFieldName;
                }
                else if (RT.__StringEquals(cFieldNum, "COMB"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Combo Search";
                }
                else if (RT.__StringEquals(cFieldNum, "ALRX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Already Selected";
                }
                else if (RT.__StringEquals(cFieldNum, "DELX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Delete Excluded";
                }
                else if (RT.__StringEquals(cFieldNum, "DELS"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Delete Selected";
                }
                else if (RT.__StringEquals(cFieldNum, "ALLC"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl all Donors";
                }
                else if (RT.__StringEquals(cFieldNum, "ALLV"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl all Contacts";
                }
                else if (RT.__StringEquals(cFieldNum, "ALLW"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl all Workers";
                }
                else if (RT.__StringEquals(cFieldNum, "ALLG"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl all Lists";
                }
                else if (RT.__StringEquals(cFieldNum, "DONR"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add Donor Recs";
                }
                else if (RT.__StringEquals(cFieldNum, "VOTR"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add Contact Recs";
                }
                else if (RT.__StringEquals(cFieldNum, "WORK"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add Worker Recs";
                }
                else if (RT.__StringEquals(cFieldNum, "ITEM"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add Item Recs";
                }
                else if (RT.__StringEquals(cFieldNum, "LIST"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add List Recs";
                }
                else if (RT.__StringEquals(cFieldNum, "MEMO"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add Memos";
                }
                else if (RT.__StringEquals(cFieldNum, "RELA"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add Related Person";
                }
                else if (RT.__StringEquals(cFieldNum, "AFFL"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Add Affiliates";
                }
                else if (RT.__StringEquals(cFieldNum, "CONS"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Skip Conduit Donors";
                }
                else if (RT.__StringEquals(cFieldNum, "NIXS"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Skip Nixies and No Mails";
                }
                else if (RT.__StringEquals(cFieldNum, "SUMM"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Summary Report";
                }
                else if (RT.__StringEquals(cFieldNum, "EMLI"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl Email Recs";
                }
                else if (RT.__StringEquals(cFieldNum, "EMLX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Skip Email Recs";
                }
                else if (RT.__StringEquals(cFieldNum, "PHOI"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl Recs w/Phones";
                }
                else if (RT.__StringEquals(cFieldNum, "PHOX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Skip Recs w/Phones";
                }
                else if (RT.__StringEquals(cFieldNum, "FAXI"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl Recs w/Faxes";
                }
                else if (RT.__StringEquals(cFieldNum, "FAXX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Skip Recs w/Faxes";
                }
                else if (RT.__StringEquals(cFieldNum, "SSNI"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Incl Recs w/Voter ID";
                }
                else if (RT.__StringEquals(cFieldNum, "SSNX"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Skip Recs w/Voter ID";
                }
                else if (RT.__StringEquals(cFieldNum, "REPR"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Reprint Last Search";
                }
                else if (RT.__StringEquals(cFieldNum, "ABSE"))
                {
                    if (RT.__StringEquals(cFieldName, "Y"))
                        cFieldDesc = "Skip Early Voters";
                }
                else if (RT.__StringEquals(cFieldNum, "ADDR"))
                {
                    if (!RT.Empty(cFieldName))
                        cFieldDesc = "Address: " + cFieldName;
                }
                if (!RT.Empty(cFieldDesc))
                {
                    // The first description is taken as it is, and later ones are appended after "
                    // | ". For example, INDX=Y and then PACX=Y gives "Indiv | PACs".
                    cString = RT.Empty(cString) ? cFieldDesc : cString + " | " + cFieldDesc;
                }
            }
            // If no line qualifies, the result is an empty string.
            return cString;
        }

        /// <summary>
        /// Builds the summary for code and date criteria and looks up code descriptions with the
        /// "V" type. The CODE line depends on the CODS and CODX lines of the same saved text, which
        /// hold skip and exclude flags by position.
        /// </summary>
        public static string SrchPVoter(string cFieldStr)
        {
            string cFieldName = "";
            string cFieldNum = "";
            string cFieldDesc = "";
            string cString = "";
            if (RT.Empty(cFieldStr))
            {
                return Core.Space(0);
            }
            XSharp.__Array aSave;
            XSharp.__Array aTmpArray, aSkipArray, aExcldArray;
            uint dwCnt, dwCnt2;
            uint dwLen;
            aSave = XSearchLn2Arr(cFieldStr);
            dwLen = RT.ALen(aSave);
            for (dwCnt = 1; dwCnt <= dwLen; dwCnt++)
            {
                cFieldNum = Core.SubStr3((string)aSave[(int)dwCnt - 1], 2, 4);
                cFieldName = Core.RTrim(Core.SubStr2((string)aSave[(int)dwCnt - 1], 7));
                cFieldDesc = Core.Space(0);
                if (RT.__StringEquals(cFieldNum, "MTCH"))
                {
                    // Added whenever an MTCH line is present, whatever its value.
                    cFieldDesc = "Match All Codes";
                }
                else if (RT.__StringEquals(cFieldNum, "CODE"))
                {
                    // AScan returns the 1-based position of the matching line, or 0 if there is
                    // none. A missing flags line becomes an empty array, so no markers are added.
                    dwCnt2 = RT.AScan(aSave, "#CODS");
                    if (dwCnt2 != 0)
                    {
                        aSkipArray = XComma2Array(Core.SubStr2((string)aSave[(int)dwCnt2 - 1], 7), false, 0u);
                    }
                    else
                    {
                        aSkipArray = new XSharp.__Array();
                    }
                    dwCnt2 = RT.AScan(aSave, "#CODX");
                    if (dwCnt2 != 0)
                    {
                        aExcldArray = XComma2Array(Core.SubStr2((string)aSave[(int)dwCnt2 - 1], 7), false, 0u);
                    }
                    else
                    {
                        aExcldArray = new XSharp.__Array();
                    }
                    // The CODE value is a comma list of codes. Element n of the skip and exclude
                    // arrays is the flag for code n.
                    aTmpArray = XComma2Array(cFieldName, false, 0u);
                    cFieldDesc = "Codes:";
                    for (dwCnt2 = 1; dwCnt2 <= RT.ALen(aTmpArray); dwCnt2++)
                    {
                        if (!RT.Empty(aTmpArray[(int)dwCnt2 - 1]))
                        {
                            // The separator depends on position in the list, not on how many codes
                            // were written. The first element gets " " and later ones get ", ".
                            // Each code is shown as "code:description".
                            cFieldDesc = cFieldDesc + (dwCnt2 == 1 ? " " : ", ") + (string)aTmpArray[(int)dwCnt2 - 1] + ":" + XSayDesc("V", (string)aTmpArray[(int)dwCnt2 - 1], GLOoIVCODES0);
                            if (!RT.Empty(aSkipArray))
                            {
                                // A "Y" in the same position of the CODS list marks this code "
                                // (Skip)". For example, codes "A,B" with CODS "N,Y" gives "Codes:
                                // A:…, B:… (Skip)".
                                if (XSharp.__Usual.__InexactEquals(aSkipArray[(int)dwCnt2 - 1], "Y"))
                                {
                                    cFieldDesc += " (Skip)";
                                }
                            }
                            if (!RT.Empty(aExcldArray))
                            {
                                if (XSharp.__Usual.__InexactEquals(aExcldArray[(int)dwCnt2 - 1], "Y"))
                                {
                                    cFieldDesc += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                else if (RT.__StringEquals(cFieldNum, "DATE"))
                {
                    aTmpArray = XComma2Array(cFieldName, false, 0u);
                    // The DATE value is a comma list. Elements 1 and 2 are start and end dates in
                    // SToD form, and DToC shows them in the current date format.
                    cFieldDesc = "Dates: " + RT.DToC(RT.SToD((string)aTmpArray[0])) + " to " + RT.DToC(RT.SToD((string)aTmpArray[1]));
                    // Element 3 is the skip flag and element 4 is the exclude flag, and each is
                    // shown only when it equals "Y".
                    if (XSharp.__Usual.__InexactEquals(aTmpArray[2], "Y"))
                    {
                        cFieldDesc += " (Skip)";
                    }
                    if (XSharp.__Usual.__InexactEquals(aTmpArray[3], "Y"))
                    {
                        cFieldDesc += " (Exclude)";
                    }
                }
                if (!RT.Empty(cFieldDesc))
                {
                    cString = RT.Empty(cString) ? cFieldDesc : cString + " | " + cFieldDesc;
                }
            }
            return cString;
        }

        /// <summary>
        /// Same layout and flag handling as SrchPVoter, except that code descriptions are looked up
        /// with the "W" type instead of "V".
        /// </summary>
        public static string SrchPWork(string cFieldStr)
        {
            string cFieldName = "";
            string cFieldNum = "";
            string cFieldDesc = "";
            string cString = "";
            if (RT.Empty(cFieldStr))
            {
                return Core.Space(0);
            }
            XSharp.__Array aSave;
            XSharp.__Array aTmpArray, aSkipArray, aExcldArray;
            uint dwCnt, dwCnt2;
            uint dwLen;
            aSave = XSearchLn2Arr(cFieldStr);
            dwLen = RT.ALen(aSave);
            for (dwCnt = 1; dwCnt <= dwLen; dwCnt++)
            {
                cFieldNum = Core.SubStr3((string)aSave[(int)dwCnt - 1], 2, 4);
                cFieldName = Core.RTrim(Core.SubStr2((string)aSave[(int)dwCnt - 1], 7));
                cFieldDesc = Core.Space(0);
                if (RT.__StringEquals(cFieldNum, "MTCH"))
                {
                    cFieldDesc = "Match All Codes";
                }
                else if (RT.__StringEquals(cFieldNum, "CODE"))
                {
                    dwCnt2 = RT.AScan(aSave, "#CODS");
                    if (dwCnt2 != 0)
                    {
                        aSkipArray = XComma2Array(Core.SubStr2((string)aSave[(int)dwCnt2 - 1], 7), false, 0u);
                    }
                    else
                    {
                        aSkipArray = new XSharp.__Array();
                    }
                    dwCnt2 = RT.AScan(aSave, "#CODX");
                    if (dwCnt2 != 0)
                    {
                        aExcldArray = XComma2Array(Core.SubStr2((string)aSave[(int)dwCnt2 - 1], 7), false, 0u);
                    }
                    else
                    {
                        aExcldArray = new XSharp.__Array();
                    }
                    aTmpArray = XComma2Array(cFieldName, false, 0u);
                    cFieldDesc = "Codes:";
                    for (dwCnt2 = 1; dwCnt2 <= RT.ALen(aTmpArray); dwCnt2++)
                    {
                        if (!RT.Empty(aTmpArray[(int)dwCnt2 - 1]))
                        {
                            cFieldDesc = cFieldDesc + (dwCnt2 == 1 ? " " : ", ") + (string)aTmpArray[(int)dwCnt2 - 1] + ":" + XSayDesc("W", (string)aTmpArray[(int)dwCnt2 - 1], GLOoIVCODES0);
                            if (!RT.Empty(aSkipArray))
                            {
                                if (XSharp.__Usual.__InexactEquals(aSkipArray[(int)dwCnt2 - 1], "Y"))
                                {
                                    cFieldDesc += " (Skip)";
                                }
                            }
                            if (!RT.Empty(aExcldArray))
                            {
                                if (XSharp.__Usual.__InexactEquals(aExcldArray[(int)dwCnt2 - 1], "Y"))
                                {
                                    cFieldDesc += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                else if (RT.__StringEquals(cFieldNum, "DATE"))
                {
                    aTmpArray = XComma2Array(cFieldName, false, 0u);
                    cFieldDesc = "Dates: " + RT.DToC(RT.SToD((string)aTmpArray[0])) + " to " + RT.DToC(RT.SToD((string)aTmpArray[1]));
                    if (XSharp.__Usual.__InexactEquals(aTmpArray[2], "Y"))
                    {
                        cFieldDesc += " (Skip)";
                    }
                    if (XSharp.__Usual.__InexactEquals(aTmpArray[3], "Y"))
                    {
                        cFieldDesc += " (Exclude)";
                    }
                }
                if (!RT.Empty(cFieldDesc))
                {
                    cString = RT.Empty(cString) ? cFieldDesc : cString + " | " + cFieldDesc;
                }
            }
            return cString;
        }

        /// <summary>
        /// Appends a "-desc" fragment to cString for one parameter of aVars, and leaves cString
        /// unchanged when the parameter is missing, blank or "N".
        /// </summary>
        public static void SrchScan(XSharp.__Array aVars, string cParam, string cDesc, ref string cString)
        {
            uint dwCnt;
            string cTmpStr = "";
            // Finds the first entry matching "#", the parameter and ":". With a four-letter
            // parameter that prefix fills characters 1 to 6, which is why the value is read from
            // character 7.
            dwCnt = RT.AScan(aVars, "#" + cParam + ":");
            if (dwCnt != 0)
            {
                cTmpStr = Core.RTrim(Core.SubStr2((string)aVars[(int)dwCnt - 1], 7));
                if (!RT.Empty(cTmpStr))
                {
                    if (cTmpStr != "N")
                    {
                        // Instr tests whether the value occurs inside "YX", so "Y", "X" or "YX"
                        // add only "-desc". Any other value, such as "3", adds "-desc:3".
                        if (Core.Instr(cTmpStr, "YX"))
                        {
                            cString = cString + "-" + cDesc;
                        }
                        else
                        {
                            cString = cString + "-" + cDesc + ":" + cTmpStr;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Treats the last element of a comma list as an exclude flag and the elements before it as
        /// values. A list with fewer than two elements gives an empty string.
        /// </summary>
        public static string XSayExclude(string cDesc, string cVar)
        {
            XSharp.__Array aArr;
            uint dwALen, dwCnt;
            string cRetVal = "";
            cRetVal = Core.Space(0);
            aArr = XComma2Array(cVar, false, 0u);
            if (RT.ALen(aArr) > 1)
            {
                cRetVal = cDesc + ":";
                dwALen = RT.ALen(aArr);
                // Every element except the last is added as " value,". For example, "A,B,Y"
                // becomes "Desc: A, B," before the flag is handled.
                for (dwCnt = 1; dwCnt <= dwALen - 1; dwCnt++)
                {
                    cRetVal = cRetVal + " " + (string)aArr[(int)dwCnt - 1] + ",";
                }
                // With the flag "Y", " (Exclude)" follows the trailing comma, giving "Desc: A, B,
                // (Exclude)". Otherwise XRemoveLastComma is applied to the text built so far.
                if (XSharp.__Usual.__InexactEquals(aArr[(int)dwALen - 1], "Y"))
                {
                    cRetVal += " (Exclude)";
                }
                else
                {
                    cRetVal = XRemoveLastComma(cRetVal);
                }
            }
            return cRetVal;
        }

        /// <summary>
        /// Adds a named text item to the StatusBar of oOwner through late-bound calls, so oOwner
        /// needs a StatusBar property. Width defaults to 0 and text defaults to "".
        /// </summary>
        public static void XAddStatusBarItem(object oOwner, XSharp.__Symbol symName, XSharp.__Usual nWidth, XSharp.__Usual cText)
        {
            RT.Default(ref nWidth, 0);
            RT.Default(ref cText, "");
            VO.StatusBarItem oStatusBarItem;
            oStatusBarItem = new VO.StatusBarItem();
            oStatusBarItem.NameSym = symName;
            oStatusBarItem.Width = nWidth;
            oStatusBarItem.Style = SbItemText;
            // AddItem must run before SetText, because SetText addresses the item by symName and
            // needs that item to exist.
            RT.Send(RT.IVarGet(oOwner, "StatusBar"), "AddItem", oStatusBarItem);
            RT.Send(RT.IVarGet(oOwner, "StatusBar"), "SetText", cText, symName);
        }

        public static void XRefreshStatusBarDate(object oOwner)
        {
            // Writes today's date, formatted by XDtoC, into the status bar item named by
            // PersonFields._statusdate. The item must already have been added.
            RT.Send(RT.IVarGet(oOwner, "StatusBar"), "SetText", XDtoC(RT.Today()), (XSharp.__Usual)PersonFields._statusdate);
        }

        /// <summary>
        /// Adds minutes to a [hour, minute, "AM"/"PM"] array and returns a new array. At most one
        /// hour is carried, so the minute plus nParMinutes must stay below 120. XDetermineTimeSlots
        /// keeps to this because it uses intervals of 60 or less.
        /// </summary>
        public static XSharp.__Array XAddTime(XSharp.__Array nParTime, uint nParMinutes)
        {
            int nRetMins;
            int nHour;
            XSharp.__Array aRetTime = RT.ArrayNew(3);

            nRetMins = (int)(nParTime[1] + (XSharp.__Usual)nParMinutes);
            aRetTime[1] = nRetMins % 60;
            // The hour goes up by one when the minutes reach 60. For example, 11:45 plus 30 gives
            // 75 minutes, so minute 15 and hour 12.
            nHour = (int)(nParTime[0] + (nRetMins >= 60 ? 1 : 0));
            aRetTime[0] = nHour % 12;
            // Hour 12 modulo 12 is 0. If the starting hour was not 12, the clock has just passed
            // 11 to 12, so the suffix flips. So 11:45 AM plus 30 becomes 12:15 PM, while 12:50 PM
            // plus 20 becomes 1:10 PM.
            if (aRetTime[0] == 0 && nParTime[0] != 12)
            {
                if (nParTime[2] == "AM")
                {
                    aRetTime[2] = "PM";
                }
                else
                {
                    aRetTime[2] = "AM";
                }
            }
            else
            {
                aRetTime[2] = nParTime[2];
            }
            // A 0 hour is shown as 12 on the 12-hour clock.
            if (aRetTime[0] == 0)
            {
                aRetTime[0] = 12;
            }
            return aRetTime;
        }

        /// <summary>
        /// Computes an age in whole years from a YYYYMMDD string and returns it right-aligned in
        /// three characters. Birth years of 1880 or earlier, or later than the current year, give
        /// three spaces.
        /// </summary>
        public static string XAgeCalc(string cDOB)
        {
            uint nAge;
            string cRetVal;
            uint dwYear;
            string cDOM = "";
            string cCurMon = "";
            uint dwCurYear;
            cRetVal = Core.Space(3);
            dwYear = (uint)RT.Val(Core.SubStr3(cDOB, 1, 4));
            cDOM = Core.SubStr2(cDOB, 5);
            dwCurYear = RT.Year(RT.Today());
            cCurMon = Core.SubStr2(RT.DToS(RT.Today()), 5);
            if (dwYear > 1880 && dwYear <= dwCurYear)
            {
                nAge = dwCurYear - dwYear;
                // The month-day parts are compared as MMDD strings. If the birthday is still ahead
                // this year, one year is subtracted. For example, a birth 30 years back whose MMDD
                // is later than today's gives 29.
                if (RT.__StringCompare(cDOM, cCurMon) > 0)
                {
                    nAge -= 1;
                }
                cRetVal = RT.Str2((XSharp.__Float)nAge, 3);
            }
            return cRetVal;
        }

        /// <summary>
        /// Converts a 24-hour "HH:MM" string to 12-hour text with " AM" or " PM". Different
        /// branches pad the hour differently.
        /// </summary>
        public static string XAmPmTime(string cTimeStr)
        {
            string cXMitTime = "";
            string cTimeAm = "";
            if (Core.SubStr3(cTimeStr, 1, 2) == "00")
            {
                // Midnight hour: "00:15" becomes "12:15 AM".
                cTimeStr = "12" + Core.SubStr3(cTimeStr, 3, 3);
                cTimeAm = "AM";
            }
            else if (Core.SubStr3(cTimeStr, 1, 1) == "0")
            {
                // Single-digit morning hours keep a leading space, so "07:30" becomes " 7:30 AM".
                cTimeStr = Core.Space(1) + Core.SubStr3(cTimeStr, 2, 4);
                cTimeAm = "AM";
            }
            else
            {
                if (RT.Val(Core.SubStr3(cTimeStr, 1, 2)) > 12)
                {
                    // Afternoon hours lose their padding, so "15:05" becomes "3:05 PM".
                    cTimeStr = Core.LTrim(RT.Str2((XSharp.__Float)(RT.Val(Core.SubStr3(cTimeStr, 1, 2)) - 12), 2)) + Core.SubStr3(cTimeStr, 3, 3);
                    cTimeAm = "PM";
                }
                else
                {
                    cTimeStr = Core.SubStr3(cTimeStr, 1, 5);
                    // Covers hours 10 to 12, where only 12 is PM. For example, "12:10" becomes
                    // "12:10 PM" and "10:00" becomes "10:00 AM".
                    cTimeAm = RT.Val(Core.SubStr3(cTimeStr, 1, 2)) == 12 ? "PM" : "AM";
                }
            }
            cXMitTime = cTimeStr + " " + cTimeAm;
            return cXMitTime;
        }

        /// <summary>
        /// Returns the minutes from the first time forward to the second time, wrapping past
        /// midnight when needed. Returns -1 when either string fails XIsTimeCorrect.
        /// </summary>
        public static int XDeltaTime(string cParTime1, string cParTime2)
        {
            int nHours, nMinutes;
            XSharp.__Array aBegTime, aEndTime;
            int nRetTime;

            aBegTime = RT.ArrayNew(3);
            aEndTime = RT.ArrayNew(3);
            if (!XIsTimeCorrect(cParTime1))
            {
                return -1;
            }
            if (!XIsTimeCorrect(cParTime2))
            {
                return -1;
            }

            aBegTime = XParseTime(cParTime1);
            aEndTime = XParseTime(cParTime2);

            // The minute difference may be negative. It is added to the hour total at the end,
            // which borrows from it.
            nMinutes = (int)(aEndTime[1] - aBegTime[1]);
            if (aBegTime[2] != aEndTime[2])
            {
                // Across AM/PM, 12 hours are added. For example, 11:30 AM to 1:15 PM gives (1 - 11
                // + 12) × 60 - 15 = 105.
                nHours = (int)(RT.Mod(aEndTime[0], 12) - RT.Mod(aBegTime[0], 12) + 12);
            }
            else
            {
                // In the same half of the day, the plain difference is used only when the end is
                // strictly later.
                if (RT.Mod(aBegTime[0], 12) < RT.Mod(aEndTime[0], 12) || (RT.Mod(aBegTime[0], 12) == RT.Mod(aEndTime[0], 12) && nMinutes > 0))
                {
                    nHours = (int)(RT.Mod(aEndTime[0], 12) - RT.Mod(aBegTime[0], 12));
                }
                else
                {
                    // Otherwise the end is taken as the next day. Identical times give 1440, and
                    // 2:30 PM to 2:10 PM gives 1420.
                    nHours = (int)(RT.Mod(aEndTime[0], 12) - RT.Mod(aBegTime[0], 12) + 24);
                }
            }
            nRetTime = (nHours * 60) + nMinutes;
            return nRetTime;
        }

        /// <summary>
        /// Lists start times, as "H:MM AM" strings, from cParBeg in steps of nParInt minutes.
        /// Invalid times, or a step outside 1 to 60, give an empty array.
        /// </summary>
        public static XSharp.__Array XDetermineTimeSlots(string cParBeg, string cParEnd, uint nParInt)
        {
            XSharp.__Array aCurrTime = RT.ArrayNew(3);
            XSharp.__Array aSendArray;
            uint dwNoInt, cCnt;
            string cTMS, cRetTime = "";

            nParInt = (uint)RT.Integer(nParInt);
            aSendArray = new XSharp.__Array();
            if (!XIsTimeCorrect(cParBeg))
            {
                return aSendArray;
            }
            if (!XIsTimeCorrect(cParEnd))
            {
                return aSendArray;
            }
            if (nParInt < 1 || nParInt > 60)
            {
                return aSendArray;
            }

            // Integer division gives the number of full steps before the end. For example, 9:00 AM
            // to 10:00 AM with 15 gives 4 slots: 9:00, 9:15, 9:30 and 9:45. Equal begin and end
            // times count as a full 1440-minute day.
            dwNoInt = (uint)XDeltaTime(cParBeg, cParEnd);
            dwNoInt = dwNoInt / nParInt;
            RT.ACopy(XParseTime(cParBeg), aCurrTime);
            for (cCnt = 1; cCnt <= dwNoInt; cCnt++)
            {
                cTMS = Core.AllTrim(RT.Str2((XSharp.__Float)aCurrTime[1], 2));
                // The hour is unpadded and the minute is zero-padded to two digits.
                cRetTime = Core.AllTrim(RT.Str2((XSharp.__Float)aCurrTime[0], 2)) + ":" + XLeadZero(cTMS) + " " + (string)aCurrTime[2];
                RT.AAdd(aSendArray, cRetTime);
                aCurrTime = XAddTime(aCurrTime, nParInt);
            }
            return aSendArray;
        }

        /// <summary>
        /// Checks for "H:MM AM" or "HH:MM PM" without regard to case. Spaces around the parts are
        /// allowed. After the first check, the remaining checks still run but can only clear the
        /// result.
        /// </summary>
        public static bool XIsTimeCorrect(string cParStr)
        {
            bool lRetVal;
            string cStr = "";
            cParStr = Core.Upper(cParStr);
            lRetVal = true;

            // Uses 1-based positions. The colon must be at position 2 to 4, and the first "M" must
            // be at position 6 or later, which leaves room for at least a minute and a suffix.
            if (Core.At(":", cParStr) < 2 || Core.At(":", cParStr) > 4 || Core.At("M", cParStr) < 6)
            {
                lRetVal = false;
                return lRetVal;
            }
            cStr = Core.AllTrim(Core.SubStr3(cParStr, 1, Core.At(":", cParStr) - 1));
            // The hour must be 1 to 12, and formatting its value back at the original width must
            // match the text. This rejects strings such as "1a", and accepts both "9" and "09".
            if (XRound2Int((XSharp.__Float)RT.Val(cStr)) < 1 || XRound2Int((XSharp.__Float)RT.Val(cStr)) > 12 ||
                XLeadZero(RT.Str2((XSharp.__Float)XRound2Int((XSharp.__Float)RT.Val(cStr)), Core.SLen(cStr))) != XLeadZero(cStr))
            {
                lRetVal = false;
            }

            // The minutes are the text between the colon and the character before "M". For "9:30
            // AM" that is 3 characters, "30 ", trimmed to "30".
            cStr = Core.AllTrim(Core.SubStr3(cParStr, Core.At(":", cParStr) + 1, Core.At("M", cParStr) - Core.At(":", cParStr) - 2));
            // Exactly two digits are required, 00 to 59, so "12:5 PM" fails.
            if (!(Core.SLen(cStr) == 2 && (cStr == "00" ||
                    (XRound2Int((XSharp.__Float)RT.Val(cStr)) > 0 && XRound2Int((XSharp.__Float)RT.Val(cStr)) < 60))) ||
                XLeadZero(RT.Str(XRound2Int((XSharp.__Float)RT.Val(cStr)))) != XLeadZero(cStr))
            {
                lRetVal = false;
            }

            // The two characters ending at the first "M" must be "AM" or "PM".
            cStr = Core.SubStr3(cParStr, Core.At("M", cParStr) - 1, 2);
            if (!(cStr == "AM"))
            {
                if (!(cStr == "PM"))
                {
                    lRetVal = false;
                }
            }
            return lRetVal;
        }

        public static string XLeadZero(string cParStr)
        {
            cParStr = Core.AllTrim(cParStr);
            // Pads to at least two characters after trimming. For example, "7" becomes "07", ""
            // becomes "0", and "123" is unchanged.
            return Core.SLen(cParStr) < 2 ? "0" + cParStr : cParStr;
        }

        /// <summary>
        /// Rewrites a valid time as "H:MM" immediately followed by AM/PM, with no space. For
        /// example, "09:05 pm" becomes "9:05PM". Invalid input gives "".
        /// </summary>
        public static string XMakeBoardingTime(string cParTime)
        {
            XSharp.__Array aParsedTime;
            string cNewTime = "";
            if (!XIsTimeCorrect(cParTime))
            {
                return "";
            }
            aParsedTime = XParseTime(cParTime);
            cNewTime = Core.AllTrim(RT.Str2((XSharp.__Float)aParsedTime[0], 2)) + ":" + XLeadZero(RT.Str2((XSharp.__Float)aParsedTime[1], 2)) + (string)aParsedTime[2];
            return cNewTime;
        }

        /// <summary>
        /// Returns [hour, minute] as numbers plus the "AM"/"PM" text. Invalid input gives three
        /// empty strings, so callers validate first before doing arithmetic on the result.
        /// </summary>
        public static XSharp.__Array XParseTime(string cParTime)
        {
            XSharp.__Array aRetTimes = RT.ArrayNew(3);
            cParTime = Core.Upper(cParTime);
            if (!XIsTimeCorrect(cParTime))
            {
                return new XSharp.__Array(new XSharp.__Usual[] { "", "", "" });
            }
            aRetTimes[0] = RT.Val(Core.SubStr3(cParTime, 1, Core.At(":", cParTime) - 1));
            // Reads exactly two characters after the colon, which XIsTimeCorrect has already
            // required.
            aRetTimes[1] = RT.Val(Core.SubStr3(cParTime, Core.At(":", cParTime) + 1, 2));
            aRetTimes[2] = Core.SubStr3(cParTime, Core.At("M", cParTime) - 1, 2);
            return aRetTimes;
        }

        public static int XTime2Secs(string cParTime)
        {
            int nTmpTime;
            if (!XIsTimeCorrect(cParTime))
            {
                return -1;
            }
            // Measures from midnight. "1:30 AM" gives 90 minutes, so 5400 seconds, but "12:00 AM"
            // itself wraps to 1440 minutes in XDeltaTime, giving 86400. Invalid input gives -1.
            nTmpTime = XDeltaTime("12:00 AM", cParTime);
            return nTmpTime * 60;
        }

        /// <summary>
        /// Converts a valid 12-hour time to zero-padded 24-hour "HH:MM". Invalid input gives an
        /// empty string.
        /// </summary>
        public static string XTimePick2Str(string cParTime)
        {
            XSharp.__Array aParsedTimes = RT.ArrayNew(3);
            string cTmpTime = "";
            cParTime = Core.Upper(cParTime);
            if (!XIsTimeCorrect(cParTime))
            {
                return Core.Space(0);
            }
            aParsedTimes[0] = RT.Val(Core.SubStr3(cParTime, 1, Core.At(":", cParTime) - 1));
            aParsedTimes[1] = RT.Val(Core.SubStr3(cParTime, Core.At(":", cParTime) + 1, 2));
            aParsedTimes[2] = Core.SubStr3(cParTime, Core.At("M", cParTime) - 1, 2);
            // PM hours other than 12 gain 12, and 12 AM becomes 0. So "3:07 PM" becomes "15:07"
            // and "12:15 AM" becomes "00:15".
            if (XSharp.__Usual.__InexactEquals(aParsedTimes[2], "PM") && aParsedTimes[0] != 12)
            {
                aParsedTimes[0] = aParsedTimes[0] + 12;
            }
            if (XSharp.__Usual.__InexactEquals(aParsedTimes[0], 12) && XSharp.__Usual.__InexactEquals(aParsedTimes[2], "AM"))
            {
                aParsedTimes[0] = 0;
            }
            cTmpTime = RT.PadL(Core.LTrim(RT.Str2((XSharp.__Float)aParsedTimes[0], 2)), 2, "0") + ":" + RT.PadL(Core.LTrim(RT.Str2((XSharp.__Float)aParsedTimes[1], 2)), 2, "0");
            return cTmpTime;
        }
    }
}
