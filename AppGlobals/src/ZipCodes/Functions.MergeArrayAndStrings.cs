/*
 * Builds the field layout of an import table and checks an open table against it, and supplies
 * string helpers for comma-delimited output, punctuation removal, finding the nth occurrence of a
 * character and classifying text as a company name, state or province, or US or Canadian postal
 * code. XMergeArray returns rows of name, type, length, decimals and label; XStructureCompare
 * takes such an array and tests an XDBServer's DBStruct against the first four columns of each
 * row. CommaStrSpace builds on CommaStr and IsState on IsCanadaProv. XMergeArray reads the global
 * GLOaPUDEF; the other helpers work only on their arguments.
 */
using System;
using System.Collections.Generic;

using XSharp;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;


namespace ZipCodes
{	
    public static partial class Functions
    {
        /// <summary>
        /// Returns one row per import field, in table order: a name padded to nine characters, a
        /// type code, a length, a decimal count, a label and sometimes a note listing the allowed
        /// codes. When nParact is 2, three extra fields are appended after NIXIE; any other value
        /// gives the base list. The result can be passed to XStructureCompare as aNewStru.
        /// </summary>
        public static __Array XMergeArray(byte nParact)
        {
            // Build importfile field array

            __Array aImport;
            aImport = new __Array();

            AAdd(aImport, new __Array(new __Usual[] { "FILENUM  ", "C", 7, 0, "File Number" }));
            AAdd(aImport, new __Array(new __Usual[] { "KEY      ", "C", 1, 0, "Key", "I=Individual, P=Organization, M=Vendor" }));

            // Several lengths come from named values such as PROGRAM_SETUP rather than literals,
            // so these field widths follow whatever those values hold.
            AAdd(aImport, new __Array(new __Usual[] { "PREFIX   ", "C", PROGRAM_SETUP, 0, "Name Prefix" }));
            AAdd(aImport, new __Array(new __Usual[] { "FIRSTNAME", "C", 30, 0, "First Name" }));
            AAdd(aImport, new __Array(new __Usual[] { "MNAME    ", "C", PROGRAM_SETUP, 0, "Middle Name" }));
            AAdd(aImport, new __Array(new __Usual[] { "LASTNAME ", "C", PROGRAM_SETUP, 0, "Last Name" }));
            AAdd(aImport, new __Array(new __Usual[] { "SUFFIX   ", "C", 15, 0, "Name Suffix" }));
            AAdd(aImport, new __Array(new __Usual[] { "ENVNAME  ", "C", 50, 0, "Full Name" }));
            AAdd(aImport, new __Array(new __Usual[] { "TITLE    ", "C", 30, 0, "Title" }));
            AAdd(aImport, new __Array(new __Usual[] { "GREETING ", "C", GreetingLength, 0, "Greeting" }));
            AAdd(aImport, new __Array(new __Usual[] { "COMPANY  ", "C", 70, 0, "Company Name" }));
            AAdd(aImport, new __Array(new __Usual[] { "ADDRESS1 ", "C", 40, 0, "Address Line 1" }));
            AAdd(aImport, new __Array(new __Usual[] { "ADDRESS2 ", "C", Address2Length, 0, "Address Line 2" }));
            AAdd(aImport, new __Array(new __Usual[] { "CITY     ", "C", PROGRAM_SETUP, 0, "City" }));
            AAdd(aImport, new __Array(new __Usual[] { "STATE    ", "C", 2, 0, "State" }));
            AAdd(aImport, new __Array(new __Usual[] { "ZIP      ", "C", 10, 0, "Zip" }));
            AAdd(aImport, new __Array(new __Usual[] { "AMOUNT   ", "C", 12, 0, "Item Amount" }));
            AAdd(aImport, new __Array(new __Usual[] { "TYPE     ", "C", 2, 0, "Item Type", "C=Receipt, W=Worker, V=Contact, G=List, E=Expenditure, M=Master File" }));
            AAdd(aImport, new __Array(new __Usual[] { "ITEMCODE ", "C", 10, 0, "Item Code" }));
            AAdd(aImport, new __Array(new __Usual[] { "DESC     ", "C", 40, 0, "Item Description" }));
            AAdd(aImport, new __Array(new __Usual[] { "ITEMDATE ", "C", 10, 0, "Item Date" }));
            AAdd(aImport, new __Array(new __Usual[] { "EMPLOYER ", "C", 40, 0, "Employer" }));
            AAdd(aImport, new __Array(new __Usual[] { "OCC      ", "C", OccupationLength, 0, "Occupation" }));
            AAdd(aImport, new __Array(new __Usual[] { "PHONE1   ", "C", 13, 0, "Home Phone" }));
            AAdd(aImport, new __Array(new __Usual[] { "PHONE2   ", "C", 13, 0, "Work Phone" }));
            AAdd(aImport, new __Array(new __Usual[] { "PHONE3   ", "C", 13, 0, "Other Phone" }));
            AAdd(aImport, new __Array(new __Usual[] { "CELL     ", "C", 13, 0, "Cell" }));
            AAdd(aImport, new __Array(new __Usual[] { "FAX      ", "C", 13, 0, "Fax" }));
            AAdd(aImport, new __Array(new __Usual[] { "EMAIL    ", "C", 40, 0, "Email" }));
            AAdd(aImport, new __Array(new __Usual[] { "COUNTY   ", "C", 3, 0, "County Code" }));
            AAdd(aImport, new __Array(new __Usual[] { "GEO1     ", "C", PROGRAM_SETUP, 0, "Municipality" }));
            AAdd(aImport, new __Array(new __Usual[] { "GEO2     ", "C", 2, 0, "Ward" }));
            AAdd(aImport, new __Array(new __Usual[] { "GEO3     ", "C", 15, 0, "Precinct" }));
            AAdd(aImport, new __Array(new __Usual[] { "TRACT    ", "C", CandidateIdMode, 0, "Census Tract.Block" }));
            // The five user-defined fields take their type, length and decimals from columns 2, 3
            // and 4 of rows 0 to 4 of GLOaPUDEF, so that array must have at least five rows and
            // five columns when this runs.
            AAdd(aImport, new __Array(new __Usual[] { "UDEF1    ", GLOaPUDEF[0, 2], GLOaPUDEF[0, 3], GLOaPUDEF[0, 4], "user-defined 1" }));
            AAdd(aImport, new __Array(new __Usual[] { "UDEF2    ", GLOaPUDEF[1, 2], GLOaPUDEF[1, 3], GLOaPUDEF[1, 4], "user-defined 2" }));
            AAdd(aImport, new __Array(new __Usual[] { "UDEF3    ", GLOaPUDEF[2, 2], GLOaPUDEF[2, 3], GLOaPUDEF[2, 4], "user-defined 3" }));
            AAdd(aImport, new __Array(new __Usual[] { "UDEF4    ", GLOaPUDEF[3, 2], GLOaPUDEF[3, 3], GLOaPUDEF[3, 4], "user-defined 4" }));
            AAdd(aImport, new __Array(new __Usual[] { "UDEF5    ", GLOaPUDEF[4, 2], GLOaPUDEF[4, 3], GLOaPUDEF[4, 4], "user-defined 5" }));
            AAdd(aImport, new __Array(new __Usual[] { "UTIL     ", "C", 8, 0, "utility field" }));
            AAdd(aImport, new __Array(new __Usual[] { "POS      ", "C", 1, 0, "Primary (1) / Secondary (2)" }));
            AAdd(aImport, new __Array(new __Usual[] { "HWM      ", "C", 1, 0, "(H)ome, (W)ork or (M)ail" }));
            AAdd(aImport, new __Array(new __Usual[] { "DP       ", "C", 2, 0, "Delivery Point" }));
            AAdd(aImport, new __Array(new __Usual[] { "CHKDIGIT ", "C", 1, 0, "DP Check-Digit" }));
            AAdd(aImport, new __Array(new __Usual[] { "CRRT     ", "C", 4, 0, "Carrier Route" }));
            AAdd(aImport, new __Array(new __Usual[] { "NIXIE    ", "C", 5, 0, "Nixie Code" }));

            if (nParact == 2)
            {
                // These names are padded to ten characters, one more than the base rows.
                AAdd(aImport, new __Array(new __Usual[] { "DATE_TIME ", "C", 13, 0, "Date/Time Stamp" }));
                AAdd(aImport, new __Array(new __Usual[] { "UNIQUE    ", "C", CandidateIdMode, 0, "Unique ID" }));
                AAdd(aImport, new __Array(new __Usual[] { "BANK_TRANS", "C", 10, 0, "Bank Transaction Code" }));
            }
            return aImport;

        }



        /// <summary>
        /// Returns false when oServer is null, its table is not in use, the field counts differ, or
        /// any field differs from the matching row of aNewStru in name, type, length or decimals;
        /// the label column is not compared. An empty structure on both sides returns true.
        /// </summary>
        public static bool XStructureCompare(XDBServer oServer, __Array aNewStru)
        {
            __Array aCurrentStru;
            uint uMaxFields, i;

            if (oServer == null)  // Not an open table
                return false;

            if (!oServer.Used)
            {
                return false;
            }

            aCurrentStru = (__Array)oServer.DBStruct;
            uMaxFields = ALen(aCurrentStru);

            if (uMaxFields != ALen(aNewStru))
            {
                return false;
            }

            // The loop counter is 1-based while the array indexer is 0-based, hence the i - 1 on
            // each access.
            for (i = 1; i <= uMaxFields; i++)
            {
                // The uppercased, ten-character name is written back into the array from DBStruct
                // before the comparison, so names compare without regard to case.
                aCurrentStru[(int)i - 1, 0] = Upper(PadR(aCurrentStru[(int)i - 1, 0], 10));  // Force Uppercase Field Name
                // Inexact equality compares strings over the length of the right operand, so a
                // ten-character table name still matches a nine-character name from XMergeArray.
                if (__Usual.__InexactNotEquals(aCurrentStru[(int)i - 1, 0], aNewStru[(int)i - 1, 0]))
                    return false;

                if (__Usual.__InexactNotEquals(aCurrentStru[(int)i - 1, 1], aNewStru[(int)i - 1, 1]))
                    return false;

                if (__Usual.__InexactNotEquals(aCurrentStru[(int)i - 1, 2], aNewStru[(int)i - 1, 2]))
                    return false;

                if (__Usual.__InexactNotEquals(aCurrentStru[(int)i - 1, 3], aNewStru[(int)i - 1, 3]))
                    return false;

            }

            return true;
        }
        
        /// <summary>
        /// Returns the 1-based position of occurrence nOccur of cChar in cString, or 0 when there
        /// are fewer occurrences or nOccur is 0. Each pass searches only the text after the last
        /// match and adds the offset found. For example, AtNext(",", "a,b,c", 2) finds 2 in
        /// "a,b,c", then 2 in "b,c", and returns 4.
        /// </summary>
        public static uint AtNext(string cChar, string cString, uint nOccur)

        {
            uint nPtr = 0;

            for (uint iE = 1; iE <= nOccur; iE += 1)
            {
                uint nFound = At2(cChar, SubStr2(cString, (nPtr + 1)));
                if (nFound == 0)
                {
                    // Running out of matches resets the result to 0 rather than returning the last
                    // position found.
                    nPtr = 0;
                    break;
                }
                nPtr += nFound;
            }
            return nPtr;
        }

        /// <summary>
        /// Trims the value, removes all single and double quotes, and wraps the result in double
        /// quotes only when it contains a comma, so it can sit as one comma-separated column. For
        /// example, " Smith, John " becomes "Smith, John" with surrounding quotes, while "Bob's"
        /// becomes Bobs.
        /// </summary>
        public static string CommaStr(string cString)

        {
            cString = AllTrim(cString);
            if (!Empty(cString))
            {
                cString = StrTran(cString, "\x22");
                cString = StrTran(cString, "\x27");
                if (Instr(",", cString))
                {
                    cString = "\x22" + cString + "\x22";
                }
            }
            return cString;
        }

        /// <summary>
        /// Same as CommaStr but returns a single space instead of an empty string, so a blank value
        /// still yields a nonblank column.
        /// </summary>
        public static string CommaStrSpace(string cXString)

        {
            string cString;

            cString = CommaStr(cXString);
            if (Empty(cString))
            {
                cString = Space(1);
            }

            return cString;
        }



        public static bool IsCanadaProv(string cProv)

        {
            // Checks whether cProv occurs as a substring of the listed province codes, so the test
            // is containment in the list rather than an exact match with one code.
            return Instr(cProv, @"AB,BC,MB,NF,NL,NS,NT,NU,ON,PE,PI,PQ,QC,SK,YK,YT") ? true : false;
        }



        /// <summary>
        /// Accepts seven characters with a space or hyphen at position 4 in the pattern
        /// letter-digit-letter, separator, digit-letter-digit (for example "K1A 0B1"), or six
        /// characters in the same pattern without the separator. Any other length returns false.
        /// </summary>
        public static bool IsCanadaZip(string cZip)

        {
            if ((SLen(cZip)== 7) && Instr(SubStr3(cZip, 4, 1), @" -"))
            {
                // Digit positions are checked against _NUMBERS and letter positions against
                // _LETTERS, one character at a time.
                if ((Instr(SubStr3(cZip, 2, 1), _NUMBERS )
                      && Instr(SubStr3(cZip, 5, 1), _NUMBERS )
                      && Instr(SubStr3(cZip, 7, 1), _NUMBERS )))
                {
                    if ((Instr(SubStr3(cZip, 1, 1), _LETTERS )
                          && Instr(SubStr3(cZip, 3, 1), _LETTERS)
                          && Instr(SubStr3(cZip, 6, 1), _LETTERS )))
                    {
                        return true;
                    }
                }
            }

            else if (SLen(cZip)== 6)
            {
                if ((Instr(SubStr3(cZip, 2, 1), _NUMBERS)
                      && Instr(SubStr3(cZip, 4, 1), _NUMBERS )
                      && Instr(SubStr3(cZip, 6, 1), _NUMBERS )))
                {
                    if ((Instr(SubStr3(cZip, 1, 1), _LETTERS)
                          && Instr(SubStr3(cZip, 3, 1), _LETTERS )
                          && Instr(SubStr3(cZip, 5, 1), _LETTERS )))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Pads the uppercased, trimmed value with a space on each side so that keywords written
        /// with surrounding spaces can match at the start or end. Returns true if any listed
        /// keyword occurs: " Acme Corp " contains " CORP " and gives true, while "John Smith" gives
        /// false.
        /// </summary>
        public static bool IsCompany(string cString)

        {
            bool xReturn;

            cString = " " + Upper(AllTrim(cString)) + " ";
            // The form !(!a && !b ...) is true when any one term is found. Terms without a space
            // on both sides, such as "ELECT" or "CITIZENS", also match inside longer words.
            if (!(!Instr(" COMM. ", cString) && !Instr(" COUNTY ", cString) && !Instr(" EXEC", cString) && !Instr("COMM ", cString) && !Instr(" P.A.C. ", cString) && !Instr(" PAC ", cString)  && !Instr(" OF ", cString) && !Instr(" FUND ", cString) && !Instr(" COMMITTE", cString) && !Instr(" FOR ", cString) && !Instr(" & ASSOC", cString) && !Instr(" CORP.", cString) && !Instr(" CORP ", cString) && !Instr(" CO.", cString) && !Instr(" CO ", cString) && !Instr("CITIZENS", cString) && !Instr("PARTNERS", cString) && !Instr(" GOVT", cString) && !Instr("GOV'T", cString) && !Instr("ELECT", cString)) || Instr(" LOCAL ", cString))
            {
                xReturn = true;
            }
            else if (!(!Instr(" TRUST ", cString) && !Instr(" THE ", cString) && !Instr(" BANK ", cString) && !Instr(" COMMUNITY ", cString) && !Instr(" COMPANY ", cString) && !Instr(" FEDERAL ", cString) && !Instr(" CITIZENS ", cString) && !Instr(" BANKERS ", cString) && !Instr(" CAUCUS ", cString) && !Instr(" DEMOCRATIC ", cString) && !Instr(" STATE ", cString) && !Instr(" NATIONAL ", cString) && !Instr(" ASSOCIATION ", cString) && !Instr(" SENATE ", cString) && !Instr(" REPUBLICAN ", cString) && !Instr(" AMERICA ", cString) && !Instr(" FINANCIAL ", cString) && !Instr(" INC ", cString) && !Instr(" SAVINGS ", cString) && !Instr(" BANKING ", cString) && !Instr(" SUNTRUST ", cString) && !Instr(" AMERICAN ", cString) && !Instr(" POLITICAL ", cString) && !Instr(" FIRSTBANK ", cString) && !Instr(" COMMERCE ", cString) && !Instr(" CORP ", cString) && !Instr(" PLLC ", cString)  && !Instr(" GOVT ", cString) && !Instr(" INAUGURAL ", cString) && !Instr(" CAMPAIGN ", cString) && !Instr(" COMMERCIAL ", cString) && !Instr(" BANCORP ", cString) && !Instr(" SOUTHEAST ", cString) && !Instr(" VOLUNTEER ", cString) && !Instr(" FINANCE ", cString) && !Instr(" ACTION ", cString) && !Instr(" CITY ", cString) && !Instr(" INC. ", cString) && !Instr(" CORPORATION ", cString) && !Instr(" MIDSOUTH ", cString) && !Instr(" LLC ", cString) && !Instr(" AFFAIRS ", cString) && !Instr(" CONGRESS ", cString) && !Instr(" INDEPENDENT ", cString) && !Instr(" PARTICIPATION ", cString)) || Instr(" PROGRAM ", cString))
            {
                xReturn = true;
            }
            else
            {
                xReturn = false;
            }

            return xReturn;
        }



        /// <summary>
        /// An empty value counts as valid. Otherwise the code is looked up as a substring of three
        /// lists of US codes and then of the Canadian province list; "TX", for example, is found in
        /// the third list.
        /// </summary>
        public static bool IsState(string cState)
        {
            bool lResult = false;

            if (Empty(cState) || Instr(cState, @"AL,AK,AS,AZ,AR,CA,CO,CT,DE,DC,FM,FL,GA,GU,HI,ID,IL,IN,IA,KS") || Instr(cState, @"KY,LA,ME,MH,MD,MA,MI,MN,MS,MO,MT,NE,NV,NH,NJ,NM,NY,NC,ND,MP,OH,OK,OR") || Instr(cState, "PW,PA,PR,RI,SC,SD,TN,TX,UT,VT,VI,VA,WA,WV,WI,WY") || IsCanadaProv(cState))
            {
                lResult = true;
            }

            return lResult;
        }



        /// <summary>
        /// True only when the string XNumOnly returns for cZip is exactly 5 or 9 characters long;
        /// every other length is false.
        /// </summary>
        public static bool IsUSZip(string cZip)

        {
            switch (SLen(XNumOnly(cZip, false)))
            {
                case 5:
                case 9:
                    return true;
                default:
                    break;
            }
            return false;
        }



        /// <summary>
        /// Trims the value and strips single quotes, double quotes and commas, giving text that
        /// needs no quoting in comma-separated output, unlike CommaStr, which keeps commas and
        /// quotes the value.
        /// </summary>
        public static string NoCommaStr(string cString)

        {
            cString = AllTrim(cString);
            if (!Empty(cString))
            {
                cString = StrTran(cString, "\x27");
                cString = StrTran(cString, "\x22");
                cString = StrTran(cString, ",");
            }

            return cString;
        }



        /// <summary>
        /// Does what NoCommaStr does and also removes periods and semicolons.
        /// </summary>
        public static string NoPunct(string cString)

        {
            cString = AllTrim(cString);
            if (!Empty(cString))
            {
                cString = StrTran(cString, "\x27");
                cString = StrTran(cString, "\x22");
                cString = StrTran(cString, ",");
                cString = StrTran(cString, ".");
                cString = StrTran(cString, ";");
            }

            return cString;
        }



        /// <summary>
        /// A zero value gives nLen spaces, so zeros print as blank columns of the same width. Any
        /// other value is formatted by Str3 to width nLen with nDecimal decimals, right-justified:
        /// 12.5 with 8 and 2 gives "   12.50".
        /// </summary>
        public static string NumberToString(__Float nVar, byte nLen, byte nDecimal)

        {
            string cX = "";
            if (nVar == 0.00)
            {
                cX = Space(nLen);
            }

            else
            {
                cX = Str3(nVar, nLen, nDecimal);
            }
            return cX;
        }
    }
}
