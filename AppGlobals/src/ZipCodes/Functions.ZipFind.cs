/*
 * Looks up United States zip code details and returns them as one eight-element array: state,
 * description, county, area, three district numbers and a district code. AZipFind first seeks an
 * exact match in ZipCodeFile and joins that record's fields into a tilde-delimited string. If
 * there is no match, it derives the state from the zip prefix and asks AZIPTABLE for a string in
 * the same layout. ParseIt then splits the string into the array and fixes each slot's width or
 * type. AZipFind3 and SCFFind cut tilde segments out of pipe-delimited strings and pad them to
 * eight tildes, the shape ParseIt expects, and Zip2State maps a zip prefix to a two-letter code.
 * DOSERR and XAddCheckColumn stand apart: one turns an error number into text, the other adds a
 * read-only check column to a bBrowser grid.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using solreTor.bBrowser;
using System.IO;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace ZipCodes
{
    public static partial class Functions			// functions
    {
        // Returns eight element array of usable zip code information
        // Checks the zip code file for an exact match, if there is none, goes to the zip code table
        // and returns sensible structure for that particular zip code
        public static __Array AZipFind(string cZipCode)		  // zip code
        {
            string cTemp = "";
            __Array aRetVal;
            string cState = "";

            cTemp = Space(0);
            cState = Space(2);

            bool lFound = false;
            // The zip is padded to five characters so the seek key has a fixed width; "123"
            // becomes "123  ". PadR also cuts longer input down to five characters.
            cZipCode = PadR(cZipCode, 5, " ");
            // Seek moves ZipCodeFile's record pointer, and every FIELDGET below reads the record
            // it lands on. Nothing may move the pointer between the seek and the last read.
            lFound = (bool)ZipCodeFile.Seek(cZipCode, false, false);
            if (lFound)
            {
                // The four text fields go in ParseIt's slot order, state, description, county and
                // area. Each is right-trimmed and followed by a tilde.
                cTemp = RTrim((string)ZipCodeFile.FIELDGET(PersonFields._fstate)) + "~" + RTrim((string)ZipCodeFile.FIELDGET(PersonFields._fdesc)) + "~" + RTrim((string)ZipCodeFile.FIELDGET(PersonFields._fcounty)) + "~" + RTrim((string)ZipCodeFile.FIELDGET(PersonFields._farea)) + "~";
                // A zero value leaves its slot empty rather than writing "0". ParseIt's Val later
                // turns the empty slot into 0 anyway.
                if (ZipCodeFile.FIELDGET(PersonFields._fcong) > 0)
                {
                    // Str2 formats at width 2 and LTrim strips the leading space, so 5 becomes "
                    // 5" and then "5".
                    cTemp += LTrim(Str2(ZipCodeFile.FIELDGET(PersonFields._fcong), 2));
                }
                // The tilde is added even when the number was skipped, so later fields keep their
                // slot positions.
                cTemp += "~";
                if (ZipCodeFile.FIELDGET(PersonFields._fsenate) > 0)
                {
                    cTemp += LTrim(Str2(ZipCodeFile.FIELDGET(PersonFields._fsenate), 2));
                }
                cTemp += "~";
                if (ZipCodeFile.FIELDGET(PersonFields._fhouse) > 0)
                {
                    // The house number is formatted three wide, where the other two numbers use
                    // two.
                    cTemp += LTrim(Str2(ZipCodeFile.FIELDGET(PersonFields._fhouse), 3));
                }
                // The closing tilde makes eight in all, one after each of the eight fields.
                cTemp += "~" + RTrim((string)ZipCodeFile.FIELDGET(PersonFields._fdistrict)) + "~";
			}
            else
            {
                /* Not found in zip code table look for a SCF match */
                cState = SCF2STATE(cZipCode);
                // This fallback is expected to return the same tilde layout, or an empty string
                // when it has nothing for the zip.
                cTemp = AZIPTABLE(cState, cZipCode);
            }
            // An empty string means neither the zip code file nor the fallback produced anything.
            if (Empty(cTemp))
            {
                // The default has the same shape ParseIt produces: strings in slots 1 to 4 and 8,
                // zeros in slots 5 to 7.
                aRetVal = new __Array { Space(2), Space(20), Space(3), Space(3), 0, 0, 0, Space(3) };		// not found
			}
			else
            {
                aRetVal = (__Array)ParseIt(cTemp);
                // When GLOlOWNCNTY is set, only an exact file match keeps its county. A fallback
                // result has slot 3 (index 2) blanked to three spaces.
                if (GLOlOWNCNTY)
                {
                    if (!lFound)
                    {
                        aRetVal[2] = Space(3);
                    }
                }
            }
            return aRetVal;
        }

        /// <summary>
        /// Returns cState followed by the text that comes after cZipCode's entry in the
        /// pipe-delimited cZipStr, padded to eight tildes. Returns an empty string when the entry
        /// is not found.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cState", "cZipCode", "cZipStr" })]
        public static __Usual AZipFind3(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual cState = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual cZipCode = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual cZipStr = nArgs >= 3 ? args[2] : __Usual._NIL;
            uint i;
            string cString = "";
            cString = Space(0);
            // At2 gives the 1-based position of "|" plus the zip, or 0 when it is absent. cZipCode
            // is not padded here, so it must match the stored key exactly as given.
            uint nPos = At2((string)((__Usual)"|" + cZipCode), (string)cZipStr);
            if (nPos != 0)
            {
                // Adding 6 skips the pipe and five zip characters. For example, with cZipStr
                // "|12345~A~B|" the match is at 1, nPos becomes 7 (the first "~"), and with cState
                // "NY" the result is "NY~A~B".
                nPos = nPos + 6;
                uint cbString = SLen((string)cZipStr);
                cString = (string)cState;
                // Copying stops at the next "|". Because the loop runs only while i is less than
                // the string's length, it also stops before the final character.
                for (i = nPos; i < cbString; i += 1)
                {
                    if ((string)SubStr3((string)cZipStr, i, 1) == "|")
                    {
                        break;
                    }
                    cString += SubStr3((string)cZipStr, i, 1);
                }
                // Tildes are appended until there are eight. In the example "NY~A~B" has two, so
                // six are added.
                for (i = Occurs("~", cString); i < 8; i += 1)
                {
                    cString += "~";
                }
            }
            return cString;
        }

        /// <summary>
        /// Splits a tilde-delimited string into an eight-element array. Slots 1 to 4 and 8 are
        /// padded as strings and slots 5 to 7 become numbers. For example,
        /// "NY~Town~001~ARA~12~5~100~D1~" gives {"NY", "Town" padded, "001", "ARA", 12, 5, 100, "D1
        /// "}.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cString" })]
        public static __Usual ParseIt(params __Usual[] args)			   // character
        {
            __Usual cString = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            __Array a;
            byte c = 0;
            uint d = 0;
            string x = "";

            byte et = 0;

            c = 1;
            a = ArrayNew(8);
            d = SLen((string)cString);
            // Every slot starts as an empty string so the concatenation below works. A field that
            // never appears stays "".
            AFill(a, Space(0), __Usual._NIL, __Usual._NIL);
            // et is a byte under checked arithmetic, so the counter cannot pass 255. A string of
            // 255 characters or more raises an overflow instead of parsing.
            for (et = 1; et <= d; et = checked((byte)(et + 1)))
            {
                x = (string)SubStr3((string)cString, (uint)et, 1);
                if ((string)x == "~")
                {
                    // Each tilde moves on to the next slot, so the eighth tilde points past slot
                    // 8. Input must carry no text after it.
                    c = (byte)((__Usual)c + 1);
                }
                else
                {
                    // c counts slots from 1, and the array index is c - 1.
                    a[c - 1] = a[c - 1] + x;
                }
            }
            // This second pass fixes each slot's width or type once every character has been
            // placed.
            for (c = 1; c <= 8; c += 1)
            {
                if (c == 1)
                {
                    // The state is forced to two characters. PadR pads shorter text and truncates
                    // longer text.
                    a[c - 1] = PadR(a[c - 1], 2, " ");
                }
                else
                {
                    if ((byte)c == 2)
                    {
                        // The description width comes from PROGRAM_SETUP.
                        a[c - 1] = PadR(a[c - 1], PROGRAM_SETUP, " ");
                    }
                    else
                    {
                        if (c == 1 || c == 3 || c == 4 || c == 8)
                        {
                            // Slots 3, 4 and 8 are forced to three characters.
                            a[c - 1] = PadR(a[c - 1], 3, " ");
                        }
                        else
                        {
                            // Slots 5, 6 and 7 become numbers through Val. An empty slot gives 0
                            // and "12" gives 12.
                            a[c - 1] = Val(a[c - 1]);
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Finds the segment keyed by the zip's first three digits in the string SCFZIPS returns.
        /// The segment is padded to eight tildes, and an empty string is returned when there is no
        /// entry.
        /// </summary>
        public static string SCFFind(string cZipCode)
        {
            string cRetVal = "";
            uint i = 0;
            uint cbString = 0;
            string cString = "";
            cRetVal = Space(0);
            // The key is "|" plus the three-digit prefix, so "12345" searches for "|123".
            cZipCode = "|" + SubStr3(cZipCode, 1, 3);
            cString = SCFZIPS();
            i = At(cZipCode, cString);
            if (i != 0)
            {
                // Adding 5 starts copying one character past the four-character key, so the
                // character right after the prefix is skipped.
                i = i + 5;
                cbString = (uint)SLen(cString);
                cRetVal = Space(0);
                // As in AZipFind3, copying stops at the next "|" or before the last character of
                // the string.
                for (; i < cbString; i += 1)
                {
                    if ((string)SubStr3(cString, i, 1) == "|")
                    {
                        break;
                    }
                    cRetVal += SubStr3(cString, i, 1);
                }
                for (i = Occurs("~", cRetVal); i < 8; i += 1)
                {
                    cRetVal += "~";
                }
            }
            return cRetVal;
        }
        /// <summary>
        /// Maps a zip code to a two-letter code through a chain of range tests. The first matching
        /// branch wins, so overlapping ranges depend on their order.
        /// </summary>
        public static string Zip2State(string cZip)			  // character
        {
            string cState = "";
            string cZipNum;
            // The first three digits decide the state, compared as strings, so "005" sorts below
            // "010"; American Samoa, which shares Hawaii's prefix, and the islands that share 969
            // are told by all five.
            cZipNum = SubStr(cZip, 1, 3);
            if (__StringCompare(cZipNum, "995") >= 0 && __StringCompare(cZipNum, "999") <= 0)
            {
                cState = "AK";
            }
            else if (__StringCompare(cZipNum, "350") >= 0 && __StringCompare(cZipNum, "369") <= 0)
            {
                cState = "AL";
            }
            else if (__StringCompare(cZipNum, "716") >= 0 && __StringCompare(cZipNum, "729") <= 0)
            {
                cState = "AR";
            }
            else if (SubStr(cZip, 1, 5) == "96799")
            {
                // This test comes before Hawaii's 967 to 968 range, which would otherwise claim
                // 96799.
                cState = "AS";
            }
            else if (__StringCompare(cZipNum, "850") >= 0 && __StringCompare(cZipNum, "865") <= 0)
            {
                cState = "AZ";
            }
            else if (__StringCompare(cZipNum, "900") >= 0 && __StringCompare(cZipNum, "961") <= 0)
            {
                cState = "CA";
            }
            else if (__StringCompare(cZipNum, "800") >= 0 && __StringCompare(cZipNum, "816") <= 0)
            {
                cState = "CO";
            }
            else if (__StringCompare(cZipNum, "060") >= 0 && __StringCompare(cZipNum, "069") <= 0)
            {
                cState = "CT";
            }
            else if (__StringCompare(cZipNum, "200") >= 0 && __StringCompare(cZipNum, "205") <= 0)
            {
                cState = "DC";
            }
            else if (__StringCompare(cZipNum, "197") >= 0 && __StringCompare(cZipNum, "199") <= 0)
            {
                cState = "DE";
            }
            else if (__StringCompare(cZipNum, "320") >= 0 && __StringCompare(cZipNum, "349") <= 0)
            {
                cState = "FL";
            }
            else if (__StringCompare(SubStr(cZip, 1, 5), "96941") >= 0 && __StringCompare(SubStr(cZip, 1, 5), "96944") <= 0)
            {
                cState = "FM";
            }
            else if ((__StringCompare(cZipNum, "300") >= 0 && __StringCompare(cZipNum, "319") <= 0) || (__StringCompare(cZipNum, "398") >= 0 && __StringCompare(cZipNum, "399") <= 0))
            {
                cState = "GA";
            }
            else if (__StringCompare(SubStr(cZip, 1, 5), "96910") >= 0 && __StringCompare(SubStr(cZip, 1, 5), "96932") <= 0)
            {
                cState = "GU";
            }
            else if (__StringCompare(cZipNum, "967") >= 0 && __StringCompare(cZipNum, "968") <= 0)
            {
                cState = "HI";
            }
            else if (__StringCompare(cZipNum, "500") >= 0 && __StringCompare(cZipNum, "528") <= 0)
            {
                cState = "IA";
            }
            else if (__StringCompare(cZipNum, "832") >= 0 && __StringCompare(cZipNum, "838") <= 0)
            {
                cState = "ID";
            }
            else if (__StringCompare(cZipNum, "600") >= 0 && __StringCompare(cZipNum, "629") <= 0)
            {
                cState = "IL";
            }
            else if (__StringCompare(cZipNum, "460") >= 0 && __StringCompare(cZipNum, "479") <= 0)
            {
                cState = "IN";
            }
            else if (__StringCompare(cZipNum, "660") >= 0 && __StringCompare(cZipNum, "679") <= 0)
            {
                cState = "KS";
            }
            else if (__StringCompare(cZipNum, "400") >= 0 && __StringCompare(cZipNum, "427") <= 0)
            {
                cState = "KY";
            }
            else if (__StringCompare(cZipNum, "700") >= 0 && __StringCompare(cZipNum, "714") <= 0)
            {
                cState = "LA";
            }
            else if ((__StringCompare(cZipNum, "010") >= 0 && __StringCompare(cZipNum, "027") <= 0) || cZipNum == "055")
            {
                // "055" is claimed here before Vermont's 050 to 059 range further down, so it maps
                // to MA.
                cState = "MA";
            }
            else if (__StringCompare(cZipNum, "206") >= 0 && __StringCompare(cZipNum, "219") <= 0)
            {
                cState = "MD";
            }
            else if (__StringCompare(cZipNum, "039") >= 0 && __StringCompare(cZipNum, "049") <= 0)
            {
                cState = "ME";
            }
            else if (__StringCompare(SubStr(cZip, 1, 5), "96960") >= 0 && __StringCompare(SubStr(cZip, 1, 5), "96970") <= 0)
            {
                cState = "MH";
            }
            else if (__StringCompare(cZipNum, "480") >= 0 && __StringCompare(cZipNum, "499") <= 0)
            {
                cState = "MI";
            }
            else if (__StringCompare(cZipNum, "550") >= 0 && __StringCompare(cZipNum, "567") <= 0)
            {
                cState = "MN";
            }
            else if (__StringCompare(cZipNum, "630") >= 0 && __StringCompare(cZipNum, "658") <= 0)
            {
                cState = "MO";
            }
            else if (__StringCompare(SubStr(cZip, 1, 5), "96950") >= 0 && __StringCompare(SubStr(cZip, 1, 5), "96952") <= 0)
            {
                cState = "MP";
            }
            else if (__StringCompare(cZipNum, "386") >= 0 && __StringCompare(cZipNum, "397") <= 0)
            {
                cState = "MS";
            }
            else if (__StringCompare(cZipNum, "590") >= 0 && __StringCompare(cZipNum, "599") <= 0)
            {
                cState = "MT";
            }
            else if (__StringCompare(cZipNum, "270") >= 0 && __StringCompare(cZipNum, "289") <= 0)
            {
                cState = "NC";
            }
            else if (__StringCompare(cZipNum, "580") >= 0 && __StringCompare(cZipNum, "588") <= 0)
            {
                cState = "ND";
            }
            else if (__StringCompare(cZipNum, "680") >= 0 && __StringCompare(cZipNum, "693") <= 0)
            {
                cState = "NE";
            }
            else if (__StringCompare(cZipNum, "030") >= 0 && __StringCompare(cZipNum, "038") <= 0)
            {
                cState = "NH";
            }
            else if (__StringCompare(cZipNum, "070") >= 0 && __StringCompare(cZipNum, "089") <= 0)
            {
                cState = "NJ";
            }
            else if (__StringCompare(cZipNum, "870") >= 0 && __StringCompare(cZipNum, "884") <= 0)
            {
                cState = "NM";
            }
            else if (__StringCompare(cZipNum, "889") >= 0 && __StringCompare(cZipNum, "898") <= 0)
            {
                cState = "NV";
            }
            else if (cZipNum == "005" || (__StringCompare(cZipNum, "090") >= 0 && __StringCompare(cZipNum, "149") <= 0))
            {
                cState = "NY";
            }
            else if (__StringCompare(cZipNum, "430") >= 0 && __StringCompare(cZipNum, "458") <= 0)
            {
                cState = "OH";
            }
            else if (__StringCompare(cZipNum, "730") >= 0 && __StringCompare(cZipNum, "749") <= 0)
            {
                cState = "OK";
            }
            else if (__StringCompare(cZipNum, "970") >= 0 && __StringCompare(cZipNum, "979") <= 0)
            {
                cState = "OR";
            }
            else if (__StringCompare(cZipNum, "150") >= 0 && __StringCompare(cZipNum, "196") <= 0)
            {
                cState = "PA";
            }
            else if ((__StringCompare(cZipNum, "006") >= 0 && __StringCompare(cZipNum, "007") <= 0) || cZipNum == "009")
            {
                cState = "PR";
            }
            else if (__StringCompare(SubStr(cZip, 1, 5), "96939") >= 0 && __StringCompare(SubStr(cZip, 1, 5), "96940") <= 0)
            {
                cState = "PW";
            }
            else if (__StringCompare(cZipNum, "028") >= 0 && __StringCompare(cZipNum, "029") <= 0)
            {
                cState = "RI";
            }
            else if (__StringCompare(cZipNum, "290") >= 0 && __StringCompare(cZipNum, "299") <= 0)
            {
                cState = "SC";
            }
            else if (__StringCompare(cZipNum, "570") >= 0 && __StringCompare(cZipNum, "577") <= 0)
            {
                cState = "SD";
            }
            else if (__StringCompare(cZipNum, "370") >= 0 && __StringCompare(cZipNum, "385") <= 0)
            {
                cState = "TN";
            }
            else if ((__StringCompare(cZipNum, "750") >= 0 && __StringCompare(cZipNum, "799") <= 0) || cZipNum == "885")
            {
                // "885" lies between NM's 870 to 884 and NV's 889 to 898, and it is added to TX on
                // its own.
                cState = "TX";
            }
            else if (__StringCompare(cZipNum, "840") >= 0 && __StringCompare(cZipNum, "847") <= 0)
            {
                cState = "UT";
            }
            else if (__StringCompare(cZipNum, "201") >= 0 && __StringCompare(cZipNum, "246") <= 0)
            {
                // DC's 200 to 205 and MD's 206 to 219 overlap this range but are tested first. So
                // "203" gives DC, "210" gives MD, and only "201" to "246" outside those ranges,
                // such as "220", reach VA.
                cState = "VA";
            }
            else if (__StringCompare(cZipNum, "008") >= 0 && __StringCompare(cZipNum, "008") <= 0)
            {
                // Both bounds are "008", so this matches that one prefix only.
                cState = "VI";
            }
            else if (__StringCompare(cZipNum, "050") >= 0 && __StringCompare(cZipNum, "059") <= 0)
            {
                cState = "VT";
            }
            else if (__StringCompare(cZipNum, "980") >= 0 && __StringCompare(cZipNum, "994") <= 0)
            {
                cState = "WA";
            }
            else if (__StringCompare(cZipNum, "530") >= 0 && __StringCompare(cZipNum, "549") <= 0)
            {
                cState = "WI";
            }
            else if (__StringCompare(cZipNum, "247") >= 0 && __StringCompare(cZipNum, "268") <= 0)
            {
                cState = "WV";
            }
            else if (__StringCompare(cZipNum, "820") >= 0 && __StringCompare(cZipNum, "831") <= 0)
            {
                cState = "WY";
            }
            // When no range matches, the empty string from the start is returned; "000" is one
            // such case.
            return cState;
        }

        /// <summary>
        /// Turns an error number into text from a table where entry n holds the text for error n.
        /// </summary>
        [ClipperCallingConvention(new string[] { "nErrNum" })]
        public static __Usual DOSERR(params __Usual[] args)			   // numeric
        {
            __Usual nErrNum = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            __Array aErrors = new __Array {	"Invalid FUNCTION number","File not found", "Path not found", "Too many files open", "Access denied", "Invalid file handle", "Memory control blocks destroyed", "Insufficient memory", "Invalid memory block address", "Invalid environment", "Invalid format", "Invalid access code", "Invalid data", __Usual._NIL, "Invalid drive specification", "Cannot remove current directory", "Not same device", "No more files", "Write protect error", "Unknown unit", "Drive not ready", "Unknown command", "CRC Data Error", "Bad request structure length", "Seek error", "Unknown media type", "Sector not found", "Printer out of paper", "Write fault error", "Read fault error", "General failure", "Sharing violation", "Lock violation", "Invalid disk change", "File Control Block Unavailable", "Sharing buffer overflow", __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Network request not supported", "Remote compute not ready", "Duplicate name on network", "Network name not found", "Network busy", "Network device no longer exists", "Network BIOS command limit exceeded", "Network adapter hardware error", "Incorrect response from network", "Unexpected network error", "Incompatible remove adapter", "Print queue full", "Not enough space for print file", "Print file deleted", "Network name deleted", "Access denied", "Network device type incorrect", "Network name not found", "Network name limit exceeded", "Network BIOS session limit exceeded", "Temporarily paused", "Network request not accepted", "Print or disk redirection paused", __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, "File already exists", __Usual._NIL, "Unable to create directory", "Fail on INT 24h", "Too many redirections", "Duplicate redirection", "Invalid password", "Invalid parameter", "Network device fault" };
            if (nErrNum == 0)
            {
                return "<none>";
            }
            // A number beyond the table, or one whose entry is NIL, gives "<unknown>". For
            // example, 14 falls on a NIL entry.
            if (nErrNum > Len(aErrors) || Empty(aErrors[(int)nErrNum - 1]))
            {
                return "<unknown>";
            }
            // A known number gets an exclamation mark added, so 2 returns "File not found!".
            return aErrors[(int)nErrNum - 1] + "!";
        }
        /// <summary>
        /// Adds a read-only check column bound to sField on the grid's server, then sets its state
        /// for each record from sSourceField. The method always returns true.
        /// </summary>
        public static bool XAddCheckColumn(bBrowser bGrid, string cCaption, __Symbol sField, __Symbol sSourceField, int nColumn)
        {
            var showCheckCol = new bCheckColumn(bGrid, bGrid.Server, sField);
            showCheckCol.Editable = false;
            showCheckCol.Caption = cCaption;
            showCheckCol.CalculateWidth();
            bGrid.AddColumn(showCheckCol);
            // The column is added to the grid and then opened at position nColumn.
            bGrid.OpenColumn(showCheckCol, nColumn);

            // The walk starts at the first record and runs until the server reports Eof, calling
            // Check or Uncheck while each record is current.
            Send(bGrid.Server, "GoTop");
            while (!(bool)IVarGet(__Usual.ToObject(bGrid.Server), "Eof"))
            {
                // Any non-empty value in sSourceField checks the record, and an empty value
                // unchecks it.
                if (!Empty(Send(bGrid.Server, "FIELDGET", sSourceField)))
                {
                    showCheckCol.Check();
                }
                else
                {
                    showCheckCol.Uncheck();
                }
                Send(bGrid.Server, "Skip");
            }
            // ViewValueAs is set only after the walk has given every record its state.
            showCheckCol.ViewValueAs = PersonFields._check;
            // The server is left at its first record, not at the position it had before the call.
            Send(bGrid.Server, "GoTop");

            return true;
        }

    }
}
