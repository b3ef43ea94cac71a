using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    // Conversions and text helpers.
    public static partial class Functions
    {
        /// <summary>Number to text of nLen characters with nDec decimals, right aligned (Str).</summary>
        public static string NtoC(__Float nNumber, __Usual nLen, __Usual nDec)
        {
            return Str3(nNumber, (uint)nLen, (uint)nDec);
        }

        /// <summary>Logical to "Y" or "N".</summary>
        public static string XLtoC(bool lValue)
        {
            return lValue ? "Y" : "N";
        }

        /// <summary>Logical to "Y" or "N", as the search parameters store it.</summary>
        public static string LogicalToYesNo(bool lValue)
        {
            return lValue ? "Y" : "N";
        }

        /// <summary>
        /// Any value to text for a comma separated line: strings trimmed (quoted, with inner quotes
        /// doubled, when lQuote), numbers without padding, dates as MM/DD/YYYY, logicals Y/N.
        /// </summary>
        public static string XUtoC(__Usual uValue, bool lQuote)
        {
            string cRet;
            if (uValue.IsNil)
            {
                cRet = "";
            }
            else if (IsString(uValue))
            {
                cRet = AllTrim((string)uValue);
                if (lQuote)
                {
                    return "\"" + cRet.Replace("\"", "\"\"") + "\"";
                }
                return cRet;
            }
            else if (uValue.Type == __UsualType.Date)
            {
                __Date dDate = (__Date)uValue;
                cRet = dDate.IsEmpty ? "" : StrZero(Month(dDate), 2) + "/" + StrZero(Day(dDate), 2) + "/" + StrZero(Year(dDate), 4);
            }
            else if (uValue.Type == __UsualType.Logic)
            {
                cRet = (bool)uValue ? "Y" : "N";
            }
            else
            {
                cRet = AllTrim(AsString(uValue));
            }
            return cRet;
        }

        /// <summary>
        /// A number as text without trailing zeros: 1.50 gives "1.5", 2.00 gives "2", and 0, all
        /// zeros, gives blank (CheckParamDiag takes a blank position for a layout never stored).
        /// </summary>
        public static string XNoTrailZero(__Float nNumber)
        {
            string cRet = AllTrim(Str3(nNumber, 20, 4));
            if (Instr(".", cRet))
            {
                cRet = cRet.TrimEnd('0').TrimEnd('.');
            }
            return cRet == "0" ? "" : cRet;
        }

        /// <summary>Rounds to nDec decimals through the text form, so binary noise is removed.</summary>
        public static __Float XFixFloat(__Float nNumber, byte nDec)
        {
            return (__Float)Round(Val(Str3(nNumber, 20, nDec)), nDec);
        }

        /// <summary>Rounds half away from zero to a whole number.</summary>
        public static int XRound2Int(__Float nNumber)
        {
            return (int)Math.Round((double)nNumber, MidpointRounding.AwayFromZero);
        }

        /// <summary>The next whole number up: 2.1 gives 3, 2 gives 2.</summary>
        public static int XRoundup2Int(__Float nNumber)
        {
            return (int)Math.Ceiling(Math.Round((double)nNumber, 6));
        }

        private static readonly Random RandomSource = new Random();

        /// <summary>A random whole number from nLow to nHigh, both included.</summary>
        public static int XRandom(__Usual nLow, __Usual nHigh)
        {
            int nFrom = (int)nLow, nTo = (int)nHigh;
            if (nTo < nFrom)
            {
                return nFrom;
            }
            return RandomSource.Next(nFrom, nTo + 1);
        }

        /// <summary>Median of the numbers in an array; 0 for an empty array.</summary>
        public static __Float XMedian(__Array aNumbers)
        {
            var aList = new System.Collections.Generic.List<double>();
            int nCount;
            for (int i = 1; i <= (int)ALen(aNumbers); i++)
            {
                aList.Add((double)aNumbers[i - 1]);
            }
            nCount = aList.Count;
            if (nCount == 0)
            {
                return 0;
            }
            aList.Sort();
            return nCount % 2 == 1 ? aList[nCount / 2] : (aList[nCount / 2 - 1] + aList[nCount / 2]) / 2;
        }

        /// <summary>True when the trimmed text is not empty and holds only digits.</summary>
        public static bool XIsNumber(string cText)
        {
            cText = AllTrim(cText);
            if (cText.Length == 0)
            {
                return false;
            }
            foreach (char c in cText)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The digits of the text; with lKeepSpace the other characters become spaces instead of
        /// being dropped, so separate numbers stay apart.
        /// </summary>
        public static string XNumOnly(string cText, bool lKeepSpace)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char c in cText ?? "")
            {
                if (c >= '0' && c <= '9')
                {
                    sb.Append(c);
                }
                else if (lKeepSpace)
                {
                    sb.Append(' ');
                }
            }
            return lKeepSpace ? AllTrim(sb.ToString()) : sb.ToString();
        }

        /// <summary>Replaces every cSearch in cString by cReplace, ignoring case.</summary>
        public static string XReplString(string cSearch, string cReplace, string cString)
        {
            int nPos;
            if (string.IsNullOrEmpty(cSearch) || cString == null)
            {
                return cString ?? "";
            }
            nPos = cString.IndexOf(cSearch, StringComparison.OrdinalIgnoreCase);
            while (nPos >= 0)
            {
                cString = cString.Substring(0, nPos) + cReplace + cString.Substring(nPos + cSearch.Length);
                nPos = cString.IndexOf(cSearch, nPos + cReplace.Length, StringComparison.OrdinalIgnoreCase);
            }
            return cString;
        }

        /// <summary>StrTran for a value of any type: only text is changed, other values come back as they are.</summary>
        public static __Usual XStrTran(__Usual uString, string cSearch, string cReplace)
        {
            if (!IsString(uString))
            {
                return uString;
            }
            return StrTran((string)uString, cSearch, cReplace);
        }

        /// <summary>Removes the word cRemove (any case) and trims, e.g. "Home Phone" less "PHONE" gives "Home".</summary>
        public static string XRemoveString(string cString, string cRemove)
        {
            return AllTrim(XReplString(cRemove, "", cString ?? "").Replace("  ", " "));
        }

        /// <summary>Drops a trailing comma (and the blanks after it).</summary>
        public static string XRemoveLastComma(string cString)
        {
            cString = RTrim(cString);
            if (cString.EndsWith(","))
            {
                cString = RTrim(cString.Substring(0, cString.Length - 1));
            }
            return cString;
        }

        /// <summary>
        /// Shortens text to nLen characters. With lAbbrev common words are abbreviated first
        /// (the street words of XFixAddr and the business words below) before the text is cut;
        /// with lPad the result is padded to nLen.
        /// </summary>
        public static string XReduce(string cString, __Usual nLen, bool lAbbrev, bool lPad)
        {
            uint nMax = (uint)nLen;
            cString = AllTrim(cString);
            if (lAbbrev && SLen(cString) > nMax)
            {
                string cWork = " " + cString + " ";
                foreach (var aPair in new[] {
                    new[] { " ASSOCIATION ", " Assn " }, new[] { " COMMITTEE ", " Cmte " }, new[] { " CORPORATION ", " Corp " },
                    new[] { " COMPANY ", " Co " }, new[] { " INCORPORATED ", " Inc " }, new[] { " DEPARTMENT ", " Dept " },
                    new[] { " INTERNATIONAL ", " Intl " }, new[] { " NATIONAL ", " Natl " }, new[] { " POLITICAL ACTION ", " PA " },
                    new[] { " DEMOCRATIC ", " Dem " }, new[] { " REPUBLICAN ", " Rep " }, new[] { " AND ", " & " },
                    new[] { " STREET ", " St " }, new[] { " AVENUE ", " Ave " }, new[] { " BOULEVARD ", " Blvd " },
                    new[] { " DRIVE ", " Dr " }, new[] { " ROAD ", " Rd " }, new[] { " SUITE ", " Ste " } })
                {
                    if (SLen(AllTrim(cWork)) <= nMax)
                    {
                        break;
                    }
                    cWork = XReplString(aPair[0], aPair[1], cWork);
                }
                cString = AllTrim(cWork);
            }
            if (SLen(cString) > nMax)
            {
                cString = RTrim(Left(cString, nMax));
            }
            return lPad ? PadR(cString, nMax) : cString;
        }

        /// <summary>
        /// Keeps the first nLines lines that are not blank, joined by CR LF; the rest of the text
        /// is dropped.
        /// </summary>
        public static string XTrimLines(string cString, int nLines)
        {
            var aKeep = new System.Collections.Generic.List<string>();
            foreach (string cLine in (cString ?? "").Replace("\r", "").Split('\n'))
            {
                if (aKeep.Count >= nLines)
                {
                    break;
                }
                if (cLine.Trim().Length > 0)
                {
                    aKeep.Add(cLine.TrimEnd());
                }
            }
            return string.Join(CRLF, aKeep);
        }

        /// <summary>
        /// Wraps text into lines that fit nWidth pixels; the character width follows the printer
        /// font sizes (7 pixels, 8 bold, italic as plain). Paragraph breaks are kept and an empty
        /// text gives no lines.
        /// </summary>
        public static __Array XMleWordWrap(string cString, int nWidth, bool lBold, bool lItalic, object oFont)
        {
            __Array aLines = new __Array();
            int nChars = Math.Max(10, nWidth / (lBold ? 8 : 7));
            uint nCount;
            cString = RTrim(cString ?? "");
            if (cString.Length == 0)
            {
                return aLines;
            }
            nCount = MLCount(cString, nChars);
            for (uint i = 1; i <= nCount; i++)
            {
                AAdd(aLines, RTrim(MemoLine(cString, nChars, i, 4, true)));
            }
            return aLines;
        }

        /// <summary>
        /// Fills the merge fields of an e-mail text: each "&lt;#NAME&gt;" (or "&lt;#NAME#&gt;") of a field
        /// in aFields (element 3 holds the field name) becomes the trimmed value of that field in
        /// the current record of the merge work file.
        /// </summary>
        public static string XInsertFields(string cString, __Array aFields)
        {
            string cName, cValue;
            if (!Instr("<#", cString) || LetterWorkFile == null)
            {
                return cString;
            }
            for (int i = 1; i <= (int)ALen(aFields); i++)
            {
                cName = Upper(AllTrim((string)aFields[i - 1, 2]));
                if (Empty(cName) || (int)LetterWorkFile.FieldPos(cName) == 0)
                {
                    continue;
                }
                cValue = XUtoC(LetterWorkFile.FIELDGET(cName), false);
                cString = XReplString("<#" + cName + "#>", cValue, cString);
                cString = XReplString("<#" + cName + ">", cValue, cString);
            }
            return cString;
        }

        /// <summary>Splits a tab delimited line, as XComma2Array does for commas.</summary>
        public static __Array XTab2Array(string cString, bool lNumeric, uint nWidth)
        {
            __Array aRet = new __Array();
            if (SLen(RTrim(cString)) == 0)
            {
                return aRet;
            }
            foreach (string cPart in cString.TrimEnd('\r', '\n').Split('\t'))
            {
                string cField = cPart.Trim();
                if (cField.Length >= 2 && cField.StartsWith("\"") && cField.EndsWith("\""))
                {
                    cField = cField.Substring(1, cField.Length - 2).Replace("\"\"", "\"");
                }
                if (lNumeric)
                {
                    AAdd(aRet, Val(cField));
                }
                else
                {
                    AAdd(aRet, nWidth > 0 ? PadR(cField, nWidth) : cField);
                }
            }
            return aRet;
        }

        /// <summary>Keeps letters, digits and blanks only, e.g. an FEC ID "C00-123.456" gives "C00123456".</summary>
        public static string XStrip2PlainText(string cString)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char c in cString ?? "")
            {
                if (char.IsLetterOrDigit(c) || c == ' ')
                {
                    sb.Append(c);
                }
            }
            return AllTrim(sb.ToString());
        }

        /// <summary>An amount typed with "$", commas or a "(...)" negative, as a number.</summary>
        public static __Float XStripCurrency(string cString)
        {
            bool lNegative;
            cString = AllTrim(cString ?? "");
            lNegative = cString.StartsWith("(") && cString.EndsWith(")") || cString.StartsWith("-") || cString.EndsWith("-");
            cString = cString.Replace("$", "").Replace(",", "").Replace("(", "").Replace(")", "").Replace("-", "").Trim();
            __Float nAmount = (__Float)Val(cString);
            return lNegative ? -nAmount : nAmount;
        }

        /// <summary>Position of the last cSearch in cString (1-based, 0 when absent).</summary>
        public static uint XRAt(string cString, string cSearch)
        {
            return RAt(cSearch, cString);
        }

        /// <summary>An e-mail address trimmed, without blanks, "mailto:" or enclosing brackets.</summary>
        public static string XFixEmail(string cEmail)
        {
            cEmail = AllTrim(cEmail ?? "").Replace(" ", "");
            if (cEmail.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
            {
                cEmail = cEmail.Substring(7);
            }
            return cEmail.Trim('<', '>');
        }

        /// <summary>
        /// A phone number in the program's form: ten digits as "999-999-9999", seven as
        /// "999-9999"; an extension after the number is kept after a blank; other entries are only
        /// trimmed.
        /// </summary>
        public static string XFixPhone(string cPhone)
        {
            string cDigits, cRest = "";
            int nCut;
            cPhone = AllTrim(cPhone ?? "");
            nCut = cPhone.IndexOfAny(new[] { 'x', 'X', 'e', 'E' });
            if (nCut > 0)
            {
                cRest = " " + AllTrim(cPhone.Substring(nCut));
                cPhone = cPhone.Substring(0, nCut);
            }
            cDigits = XNumOnly(cPhone, false);
            if (cDigits.Length == 11 && cDigits.StartsWith("1"))
            {
                cDigits = cDigits.Substring(1);
            }
            if (cDigits.Length == 10)
            {
                return cDigits.Substring(0, 3) + "-" + cDigits.Substring(3, 3) + "-" + cDigits.Substring(6) + cRest;
            }
            if (cDigits.Length == 7)
            {
                return cDigits.Substring(0, 3) + "-" + cDigits.Substring(3) + cRest;
            }
            return AllTrim(cPhone) + cRest;
        }

        /// <summary>True when a phone field holds no digit (blank or only the mask characters).</summary>
        public static bool XPhoneEmpty(string cPhone)
        {
            return XNumOnly(cPhone ?? "", false).Length == 0;
        }

        /// <summary>
        /// A zip code in the program's form: nine digits as "99999-9999", five (or four, with the
        /// lost leading zero of the northeastern states put back) as "99999"; a Canadian postal
        /// code is upper-cased as "A9A 9A9"; anything else is trimmed.
        /// </summary>
        public static string XFixZip(string cZip, string cState)
        {
            string cDigits;
            cZip = AllTrim(cZip ?? "");
            if (IsCanadaZip(Upper(cZip.Replace(" ", ""))))
            {
                cZip = Upper(cZip.Replace(" ", ""));
                return cZip.Length == 6 ? cZip.Substring(0, 3) + " " + cZip.Substring(3) : cZip;
            }
            cDigits = XNumOnly(cZip, false);
            if (cDigits.Length == 8 || cDigits.Length == 4)
            {
                cDigits = "0" + cDigits;
            }
            if (cDigits.Length == 9)
            {
                return cDigits.Substring(0, 5) + "-" + cDigits.Substring(5);
            }
            if (cDigits.Length == 5)
            {
                return cDigits;
            }
            return cZip;
        }

        /// <summary>The zip code of the zip entry field in the program's form (see XFixZip).</summary>
        public static string FormatZip(string cZip, string cState)
        {
            return XFixZip(cZip, cState);
        }

        /// <summary>A name suffix in its usual writing: "JR" gives "Jr.", "III" stays, "md" gives "MD".</summary>
        public static string XFixSuffix(string cSuffix)
        {
            string cKey = Upper(AllTrim(cSuffix ?? "")).Replace(".", "").Replace(",", "");
            switch (cKey)
            {
                case "": return "";
                case "JR": return "Jr.";
                case "SR": return "Sr.";
                case "II": case "III": case "IV": case "V": return cKey;
                case "ESQ": return "Esq.";
                case "MD": case "DDS": case "DO": case "DVM": case "PHD": case "CPA": case "RN": return cKey == "PHD" ? "PhD" : cKey;
                default: return AllTrim(cSuffix);
            }
        }

        /// <summary>A social security or voter number: nine digits as "999-99-9999", else trimmed.</summary>
        public static string XFormatSSN(string cSSN)
        {
            string cDigits = XNumOnly(cSSN ?? "", false);
            if (cDigits.Length == 9)
            {
                return cDigits.Substring(0, 3) + "-" + cDigits.Substring(3, 2) + "-" + cDigits.Substring(5);
            }
            return AllTrim(cSSN ?? "");
        }

        /// <summary>The mailing address code as a word: "H" Home, "W" Work, "B" Both, else blank.</summary>
        public static string xHomeWorkMail(string cCode)
        {
            switch (Upper(AllTrim(cCode ?? "")))
            {
                case "H": return "Home";
                case "W": return "Work";
                case "B": return "Both";
                default: return "";
            }
        }

        /// <summary>
        /// Column caption for a field name of a browse table: the leading "B" of the browse
        /// fields is dropped and the rest written with a capital, e.g. "BADDR1" gives "Addr1".
        /// </summary>
        public static string XFieldHeader(string cField)
        {
            cField = Upper(AllTrim(cField ?? ""));
            if (cField.Length > 1 && cField[0] == 'B')
            {
                cField = cField.Substring(1);
            }
            return Proper(cField);
        }

        private static readonly string[] NumOnes = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] NumTens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// An amount in words for a check, e.g. 1234.5 gives "One Thousand Two Hundred Thirty-Four
        /// and 50/100"; with lDollars " Dollars" follows the whole part.
        /// </summary>
        public static string XSayNum(__Float nAmount, bool lDollars)
        {
            long nWhole = (long)Math.Floor(Math.Abs((double)nAmount) + 0.0000001);
            int nCents = (int)Math.Round((Math.Abs((double)nAmount) - nWhole) * 100);
            string cWords;
            if (nCents == 100)
            {
                nWhole++;
                nCents = 0;
            }
            cWords = nWhole == 0 ? "Zero" : XSayNumGroup(nWhole);
            return cWords + (lDollars ? " Dollars" : "") + " and " + nCents.ToString("00") + "/100";
        }

        private static string XSayNumGroup(long n)
        {
            string cRet = "";
            foreach (var aScale in new[] { Tuple.Create(1000000000L, "Billion"), Tuple.Create(1000000L, "Million"), Tuple.Create(1000L, "Thousand") })
            {
                if (n >= aScale.Item1)
                {
                    cRet += XSayNumGroup(n / aScale.Item1) + " " + aScale.Item2 + " ";
                    n %= aScale.Item1;
                }
            }
            if (n >= 100)
            {
                cRet += NumOnes[n / 100] + " Hundred ";
                n %= 100;
            }
            if (n >= 20)
            {
                cRet += NumTens[n / 10] + (n % 10 > 0 ? "-" + NumOnes[n % 10] : "") + " ";
            }
            else if (n > 0)
            {
                cRet += NumOnes[n] + " ";
            }
            return cRet.Trim();
        }

        /// <summary>
        /// Shortens a folder name to nLimit characters for a label: the middle folders are
        /// replaced by "..." so the drive and the last folder stay visible.
        /// </summary>
        public static string __AdjustName(string cName, __Usual nLimit)
        {
            int nMax = (int)nLimit;
            int nFirst, nLast;
            cName = cName ?? "";
            if (nMax <= 0 || cName.Length <= nMax)
            {
                return cName;
            }
            nFirst = cName.IndexOf('\\', Math.Min(3, cName.Length));
            nLast = cName.LastIndexOf('\\', cName.Length - 2);
            if (nFirst > 0 && nLast > nFirst && nFirst + 4 + cName.Length - nLast <= nMax)
            {
                return cName.Substring(0, nFirst + 1) + "..." + cName.Substring(nLast);
            }
            return "..." + cName.Substring(cName.Length - Math.Max(0, nMax - 3));
        }

        /// <summary>
        /// Capitalises a name part with a Mc or O' start the way it is written: "MCDONALD" gives
        /// "McDonald", "O'NEIL" gives "O'Neil".
        /// </summary>
        public static string OddBall(string cPart)
        {
            string cUpper = Upper(cPart ?? "");
            int nStart = cPart.Length - cPart.TrimStart().Length;
            string cWord = cUpper.TrimStart();
            if (cWord.StartsWith("MC") && cWord.Length > 2)
            {
                return cPart.Substring(0, nStart) + "Mc" + cWord.Substring(2, 1) + Lower(cWord.Substring(3));
            }
            if (cWord.StartsWith("O'") && cWord.Length > 2)
            {
                return cPart.Substring(0, nStart) + "O'" + cWord.Substring(2, 1) + Lower(cWord.Substring(3));
            }
            return cPart;
        }

        /// <summary>
        /// Writes the lower-case name particles the way names use them: " VAN ", " VON ", " DE ",
        /// " DER ", " DEN ", " LA ", " DI " and " DA " inside a name are written in lower case.
        /// </summary>
        public static string Van(string cPart)
        {
            foreach (string cWord in new[] { "Van", "Von", "De", "Der", "Den", "La", "Di", "Da", "Du" })
            {
                cPart = XReplString(" " + cWord + " ", " " + Lower(cWord) + " ", cPart ?? "");
            }
            return cPart;
        }

        /// <summary>A late-bound call on a data server: Send with the method name and arguments.</summary>
        public static __Usual CSend(object oServer, string cMethod, params __Usual[] aArgs)
        {
            return Send(XUnwrap(oServer), cMethod, aArgs ?? new __Usual[0]);
        }
    }
}
