/*
 * Turns one imported row, held as an array of column values, into the record fields of this
 * MergeFrom instance. Each A_ constant holds the 1-based column of a field, and a value of zero or
 * less means the import has no such column. In that case the field keeps the blank, zero or
 * empty-date value set at the start of the method. A second pass then fills gaps and normalizes
 * data: payment code, employer, ZIP+4, state from ZIP, county for the home state, name splitting
 * and the record key, plus mixed-case conversion when lCLLC is true. Results are left in instance
 * fields and the method returns NIL.
 */
#pragma warning disable 105, 108, 162, 219, 162, 164, 168, 169, 219, 162, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219, 219
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static WindowCommands.Functions;

public partial class MergeFrom : MergeImport
{
    /// <summary>
    /// aTemArr is read with 0-based indexing, so each A_ column number has one subtracted. lCLLC
    /// switches on the case conversion of names, addresses, city, company and employer near the
    /// end.
    /// </summary>
    public virtual __Usual CollectTheVars(__Array aTemArr, bool lCLLC)
    {
        // These are working locals for character positions, name parts and the date strings
        // below.
        uint x = 0; uint y = 0; __Array holdarr = null; string cYear = Space(0); string cYY = Space(0); string cChkYR = Space(0); string cDate = Space(0);
        // A single blank rather than an empty string. Empty() still treats it as empty, so the key
        // defaults at the end and the company test in the name split still apply when no key
        // column exists.
        cKey = Space(1);
        // Resets the fields listed here on every call, so a row without a column does not inherit
        // the previous row's value for these fields.
        cGreeting = cFullname = cSuffix = cLName = cMName = cFName = cPrefix = cFileNum = cSSN = Space(0);
        cZip4 = cZip = cState = cCity = cAddress2 = cAddress1 = cEmployer = cTitle = Space(0);
        cApt = cSecApt = cSecZip4 = cSecZip = cSecState = cSecCity = cSecAddress2 = cSecAddress1 = Space(0);
        cEMail2 = cEMail = cOccupation = cOccuCode = cDesc = cItemCode = cType = cCheck = cCCI = cCat = Space(0);
        cFax = cCell = cPhone3 = cPhone2 = cPhone1 = Space(0);
        cPoll = cVotes = cTract = cGeo3 = cGeo2 = cGeo1 = cCntyName = cCounty = Space(0);
        cUDef5 = cUDef4 = cUDef3 = cUDef2 = cUdef1 = Space(0);
        cHHRecID = cSTID = cIDInfo = cClientID = cNixie = cCRRT = cChkDgt = cDP = cHWM = cPos = cUtil = cLocDesc = cLocCode = Space(0);
        cNotes = cParty = cSpouse = cDOB = cGender = Space(0);
        cPh3Ext = cPh3Desc = cPh2Ext = cPh2Desc = cPh1Ext = cPh1Desc = Space(0);
        // CToD of blanks yields an empty date, which the Empty(dItemDate) retry below relies on.
        dItemDate = dRegdate = CToD(Space(10));
        nHouse = nSenate = nCongress = 0;
        nAmount = nFee = 0;
        if ((long)A_REGNUM > 0)
        {
            cSSN = XFormatSSN((string)aTemArr[(int)A_REGNUM - 1]);
        }
        if ((long)A_FILENUM > 0)
        {
            cFileNum = (string)aTemArr[(int)A_FILENUM - 1];
        }
        if ((long)A_KEY > 0)
        {
            // The checks run in order. An inexact match on "ORG" gives key 4. A value contained in
            // "CAN/CCM", such as "CAN" or "CCM", gives key 2. An inexact match on "IND" gives key
            // 1.
            if (__Usual.__InexactEquals(aTemArr[(int)A_KEY - 1], "ORG"))
            {
                cKey = "4";
            }
            else if (Instr((string)aTemArr[(int)A_KEY - 1], "CAN/CCM"))
            {
                cKey = "2";
            }
            else if (__Usual.__InexactEquals(aTemArr[(int)A_KEY - 1], "IND"))
            {
                cKey = "1";
            }
            else
            {
                // Any other value is kept only if it occurs inside "12345", for example "3".
                // Anything else, such as "9" or "X", falls back to key 1.
                cKey = (string)aTemArr[(int)A_KEY - 1];
                if (!Instr(cKey, "12345"))
                {
                    cKey = "1";
                }
            }
        }
        if ((long)A_PREFIX > 0)
        {
            cPrefix = AllTrim((string)aTemArr[(int)A_PREFIX - 1]);
        }
        if ((long)A_FNAME > 0)
        {
            cFName = AllTrim((string)aTemArr[(int)A_FNAME - 1]);
        }
        if ((long)A_MNAME > 0)
        {
            cMName = AllTrim((string)aTemArr[(int)A_MNAME - 1]);
        }
        if ((long)A_LNAME > 0)
        {
            cLName = AllTrim((string)aTemArr[(int)A_LNAME - 1]);
        }
        if ((long)A_SUFFIX > 0)
        {
            cSuffix = AllTrim((string)aTemArr[(int)A_SUFFIX - 1]);
        }
        if ((long)A_FULLNAME > 0)
        {
            cFullname = AllTrim((string)aTemArr[(int)A_FULLNAME - 1]);
        }
        if ((long)A_TITLE > 0)
        {
            cTitle = (string)aTemArr[(int)A_TITLE - 1];
        }
        if ((long)A_PERSONAL > 0)
        {
            cGreeting = (string)aTemArr[(int)A_PERSONAL - 1];
        }
        if ((long)A_COMPANY > 0)
        {
            cCompany = AllTrim((string)aTemArr[(int)A_COMPANY - 1]);
        }
        if ((long)A_ADDRESS1 > 0)
        {
            cAddress1 = AllTrim((string)aTemArr[(int)A_ADDRESS1 - 1]);
        }
        if ((long)A_ADDRESS2 > 0)
        {
            cAddress2 = AllTrim((string)aTemArr[(int)A_ADDRESS2 - 1]);
        }
        if ((long)A_APT_NAME > 0)
        {
            cApt = AllTrim((string)aTemArr[(int)A_APT_NAME - 1]);
        }
        if ((long)A_APT_NUM > 0)
        {
            // Appends the apartment number to any apartment name with a space, then trims. This
            // leaves no leading blank when the name column is absent.
            cApt = AllTrim((string)(cApt + " " + aTemArr[(int)A_APT_NUM - 1]));
        }
        if ((long)A_RCITY > 0)
        {
            cCity = AllTrim((string)aTemArr[(int)A_RCITY - 1]);
        }
        if ((long)A_RSTATE > 0)
        {
            // Values are uppercased. Anything IsState rejects, for example a spelled-out name, is
            // passed to XStateAbbrv for conversion.
            cState = Upper((string)aTemArr[(int)A_RSTATE - 1]);
            if (!Empty(cState) && !IsState(cState))
            {
                cState = XStateAbbrv(cState);
            }
        }
        if ((long)A_ZIP5 > 0)
        {
            cZip = AllTrim((string)aTemArr[(int)A_ZIP5 - 1]);
            if (!Empty(cZip) && cZip.Length < 5)
            {
                // Restores leading zeros lost by numeric spreadsheets: "123" becomes "00123".
                cZip = PadL(cZip, 5, "0");
            }
        }
        if ((long)A_ZIP4 > 0)
        {
            cZip4 = (string)aTemArr[(int)A_ZIP4 - 1];
        }
        if ((long)A_MONETARY > 0)
        {
            cCCI = Upper(AllTrim((string)aTemArr[(int)A_MONETARY - 1]));
        }
        if ((long)A_AMOUNT > 0)
        {
            nAmount = XStripCurrency((string)aTemArr[(int)A_AMOUNT - 1]);
        }
        if ((long)A_TYPE > 0)
        {
            cType = (string)aTemArr[(int)A_TYPE - 1];
        }
        if ((long)A_ITEMCODE > 0)
        {
            cItemCode = AllTrim(Upper((string)aTemArr[(int)A_ITEMCODE - 1]));
        }
        if ((long)A_DESC > 0)
        {
            cDesc = AllTrim((string)aTemArr[(int)A_DESC - 1]);
        }
        if ((long)A_ITEMDATE > 0)
        {
            // A hyphen in position 5 marks a year-first form (YYYY-MM-DD). The hyphens are removed
            // and SToD parses the remaining 8 digits.
            if (__StringEquals(SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 5, 1), "-"))
            {
                dItemDate = SToD(StrTran(aTemArr[(int)A_ITEMDATE - 1], "-"));
            }
            else if (__StringEquals(SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 3, 1), "-") && __StringEquals(SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 6, 1), "-"))
            {
                dItemDate = CToD(StrTran(aTemArr[(int)A_ITEMDATE - 1], "/", "-"));
            }
            else if (__StringEquals(SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 3, 1), "-") && __StringEquals(SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 7, 1), "-"))
            {
                // Hyphens in positions 3 and 7 mark a DD-Mon-YY form. Characters 4 to 6 are a
                // month name that XMonth2Num converts, so cYear actually holds the month here.
                cYear = XMonth2Num(SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 4, 3));
                cYY = AllTrim(SubStr2((string)aTemArr[(int)A_ITEMDATE - 1], 8));
                if (cYY.Length == 2)
                {
                    // A two-digit year is always placed in the 2000s in this branch.
                    cYY = "20" + cYY;
                }
                // Rebuilds the value as month/day/year for CToD, taking the day from characters 1
                // and 2.
                cDate = cYear + "/" + SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 1, 2) + "/" + cYY;
                dItemDate = CToD(cDate);
            }
            else if (Instr("/", (string)aTemArr[(int)A_ITEMDATE - 1]))
            {
                cDate = AllTrim((string)aTemArr[(int)A_ITEMDATE - 1]);
                x = XAt(cDate, "/");
                y = XRAt(cDate, "/");
                // y is the 1-based position of the last slash. When it equals length minus 2, only
                // two year digits follow. For an 8-character value with its last slash at 6,
                // characters 7 and 8 are the year.
                if (y == cDate.Length - 2)
                {
                    cYY = Str2(XDateToday().Year, 4);
                    cChkYR = SubStr3(cDate, y + 1, 2);
                    // Two-digit years not greater than the current year's last two digits get
                    // "20"; larger ones get "19". The comparison is a plain string compare, which
                    // works because both sides are two digits.
                    cDate = SubStr3(cDate, 1, y) + (string.Compare(cChkYR, SubStr3(cYY, 3, 2)) <= 0 ? "20" : "19") + cChkYR;
                }
                dItemDate = CToD(cDate);
            }
            else
            {
                // Any value without these separators is treated as compact YYYYMMDD digits.
                dItemDate = SToD((string)aTemArr[(int)A_ITEMDATE - 1]);
            }
            if (Empty(dItemDate))
            {
                // If every parse failed, the text before the first space is tried with CToD. This
                // handles a date followed by a time. The check on y requires the space to be
                // neither absent nor the last character.
                y = At((string)" ", (string)aTemArr[(int)A_ITEMDATE - 1]);
                if (y > 0 && y < ((string)aTemArr[(int)A_ITEMDATE - 1]).Length)
                {
                    dItemDate = CToD(SubStr3((string)aTemArr[(int)A_ITEMDATE - 1], 1, y - 1));
                }
            }
        }
        else
        {
            // With no item-date column, every row gets the default date in dDefDate.
            dItemDate = dDefDate;
        }
        if ((long)A_FECCAT > 0)
        {
            // An inexact match on "SB" sets type "E". The category is taken from character 3
            // onward, so "SB28A" gives "28A". This overrides any value read from the A_TYPE
            // column.
            if (__Usual.__InexactEquals(aTemArr[(int)A_FECCAT - 1], "SB"))
            {
                cType = "E";
                cCat = Upper(SubStr2((string)aTemArr[(int)A_FECCAT - 1], 3));
            }
            else
            {
                // All other categories set type "C", again dropping the first two characters. The
                // result "11A1" is folded into "11A".
                cType = "C";
                cCat = Upper(SubStr2((string)aTemArr[(int)A_FECCAT - 1], 3));
                if (__StringEquals(cCat, "11A1"))
                {
                    cCat = "11A";
                }
            }
        }
        if ((long)A_EMPLOYER > 0)
        {
            cEmployer = (string)aTemArr[(int)A_EMPLOYER - 1];
        }
        if ((long)A_OCCU_CODE > 0)
        {
            cOccuCode = (string)aTemArr[(int)A_OCCU_CODE - 1];
        }
        if ((long)A_OCCUPATION > 0)
        {
            cOccupation = (string)aTemArr[(int)A_OCCUPATION - 1];
        }
        if ((long)A_PHONE1 > 0)
        {
            cPhone1 = XFixPhone((string)aTemArr[(int)A_PHONE1 - 1]);
        }
        if ((long)A_PHONE2 > 0)
        {
            cPhone2 = XFixPhone((string)aTemArr[(int)A_PHONE2 - 1]);
        }
        if ((long)A_PHONE3 > 0)
        {
            cPhone3 = XFixPhone((string)aTemArr[(int)A_PHONE3 - 1]);
        }
        if ((long)A_CELL > 0)
        {
            cCell = XFixPhone((string)aTemArr[(int)A_CELL - 1]);
        }
        if ((long)A_FAX > 0)
        {
            cFax = XFixPhone((string)aTemArr[(int)A_FAX - 1]);
        }
        if ((long)A_EMAILADDR > 0)
        {
            cEMail = (string)aTemArr[(int)A_EMAILADDR - 1];
        }
        if ((long)A_RCOUNTY > 0)
        {
            // County can come from the county column here, but a FIPS column read afterwards
            // overrides it.
            cCounty = (string)CountyResolve((string)aTemArr[(int)A_RCOUNTY - 1]);
        }
        if ((long)A_CNTYNAME > 0)
        {
            // Pads the county name to 20 characters and uppercases it. It is later used as a Seek
            // key on oIvCounty.
            cCntyName = Upper(PadR(aTemArr[(int)A_CNTYNAME - 1], 20, (string)" "));
        }
        if ((long)A_FIPS > 0)
        {
            cCounty = AllTrim((string)aTemArr[(int)A_FIPS - 1]);
            if (cCounty.Length == 5)
            {
                // A 5-character code is cut to its last three characters, so "12345" becomes
                // "345". XFIPS2County then converts it using nCntyLen.
                cCounty = SubStr2(cCounty, 3);
            }
            cCounty = XFIPS2County(cCounty, (uint)nCntyLen);
        }
        if ((long)A_GEO1 > 0)
        {
            cGeo1 = (string)aTemArr[(int)A_GEO1 - 1];
        }
        if ((long)A_GEO2 > 0)
        {
            cGeo2 = (string)aTemArr[(int)A_GEO2 - 1];
        }
        if ((long)A_GEO3 > 0)
        {
            cGeo3 = (string)aTemArr[(int)A_GEO3 - 1];
        }
        if ((long)A_TRACT > 0)
        {
            cTract = (string)aTemArr[(int)A_TRACT - 1];
        }
        if ((long)A_UDEF1 > 0)
        {
            cUdef1 = (string)aTemArr[(int)A_UDEF1 - 1];
        }
        if ((long)A_UDEF2 > 0)
        {
            cUDef2 = (string)aTemArr[(int)A_UDEF2 - 1];
        }
        if ((long)A_UDEF3 > 0)
        {
            cUDef3 = (string)aTemArr[(int)A_UDEF3 - 1];
        }
        if ((long)A_UDEF4 > 0)
        {
            cUDef4 = (string)aTemArr[(int)A_UDEF4 - 1];
        }
        if ((long)A_UDEF5 > 0)
        {
            cUDef5 = (string)aTemArr[(int)A_UDEF5 - 1];
        }
        if ((long)A_UTIL > 0)
        {
            cUtil = (string)aTemArr[(int)A_UTIL - 1];
        }
        if ((long)A_POS > 0)
        {
            cPos = (string)aTemArr[(int)A_POS - 1];
        }
        if ((long)A_HWM > 0)
        {
            cHWM = (string)aTemArr[(int)A_HWM - 1];
        }
        if ((long)A_DP > 0)
        {
            cDP = (string)aTemArr[(int)A_DP - 1];
        }
        if ((long)A_CHKDGT > 0)
        {
            cChkDgt = (string)aTemArr[(int)A_CHKDGT - 1];
        }
        if ((long)A_CRRT > 0)
        {
            cCRRT = (string)aTemArr[(int)A_CRRT - 1];
        }
        if ((long)A_NIXIE > 0)
        {
            cNixie = (string)aTemArr[(int)A_NIXIE - 1];
        }
        else if (!Empty(((VO.TextControl)oDCNixieCodeSLE).CurrentText))
        {
            cNixie = (string)((VO.TextControl)oDCNixieCodeSLE).CurrentText;
        }
        if ((long)A_ID > 0)
        {
            cClientID = (string)aTemArr[(int)A_ID - 1];
        }
        if ((long)A_IDINFO > 0)
        {
            cIDInfo = (string)aTemArr[(int)A_IDINFO - 1];
        }
        if ((long)A_STID > 0)
        {
            cSTID = (string)aTemArr[(int)A_STID - 1];
        }
        if ((long)A_HHREC > 0)
        {
            cHHRecID = (string)aTemArr[(int)A_HHREC - 1];
        }
        if ((long)A_EMAIL2 > 0)
        {
            cEMail2 = (string)aTemArr[(int)A_EMAIL2 - 1];
        }
        if ((long)A_GENDER > 0)
        {
            cGender = (string)aTemArr[(int)A_GENDER - 1];
        }
        if ((long)A_DOB > 0)
        {
            cDOB = (string)aTemArr[(int)A_DOB - 1];
            // A DOB that CToD can parse is stored as an 8-character DToS string. An unparseable
            // DOB is kept as raw text.
            if (!Empty(CToD(cDOB)))
            {
                cDOB = DToS(CToD(cDOB));
            }
        }
        if ((long)A_SPOUSE > 0)
        {
            cSpouse = (string)aTemArr[(int)A_SPOUSE - 1];
        }
        if ((long)A_PARTY > 0)
        {
            cParty = (string)aTemArr[(int)A_PARTY - 1];
        }
        if ((long)A_CD > 0)
        {
            // Val yields 0 for non-numeric text, so a bad district value becomes 0. The districts
            // are congressional, senate and house.
            nCongress = (int)(Val((string)aTemArr[(int)A_CD - 1]));
        }
        if ((long)A_SD > 0)
        {
            nSenate = (int)(Val((string)aTemArr[(int)A_SD - 1]));
        }
        if ((long)A_LD > 0)
        {
            nHouse = (int)(Val((string)aTemArr[(int)A_LD - 1]));
        }
        if ((long)A_PH1DESC > 0)
        {
            cPh1Desc = (string)aTemArr[(int)A_PH1DESC - 1];
        }
        if ((long)A_PH1EXT > 0)
        {
            cPh1Ext = (string)aTemArr[(int)A_PH1EXT - 1];
        }
        if ((long)A_PH2DESC > 0)
        {
            cPh2Desc = (string)aTemArr[(int)A_PH2DESC - 1];
        }
        if ((long)A_PH2EXT > 0)
        {
            cPh2Ext = (string)aTemArr[(int)A_PH2EXT - 1];
        }
        if ((long)A_PH3DESC > 0)
        {
            cPh3Desc = (string)aTemArr[(int)A_PH3DESC - 1];
        }
        if ((long)A_PH3EXT > 0)
        {
            cPh3Ext = (string)aTemArr[(int)A_PH3EXT - 1];
        }
        if ((long)A_NOTES > 0)
        {
            cNotes = (string)aTemArr[(int)A_NOTES - 1];
        }
        if ((long)A_CHECK > 0)
        {
            cCheck = (string)aTemArr[(int)A_CHECK - 1];
        }
        if ((long)A_FEE_AMT > 0)
        {
            nFee = XStripCurrency((string)aTemArr[(int)A_FEE_AMT - 1]);
        }
        if ((long)A_LOCCODE > 0)
        {
            cLocCode = (string)aTemArr[(int)A_LOCCODE - 1];
        }
        else if (!Empty(((VO.TextControl)oDCLocCodeSLE).CurrentText))
        {
            cLocCode = (string)((VO.TextControl)oDCLocCodeSLE).CurrentText;
        }
        if ((long)A_LOCDESC > 0)
        {
            cLocDesc = (string)aTemArr[(int)A_LOCDESC - 1];
        }
        if ((long)A_REGDATE > 0)
        {
            // Text containing "/" or "-" goes to CToD. Anything else is treated as YYYYMMDD digits
            // for SToD.
            if (Instr("/", (string)aTemArr[(int)A_REGDATE - 1]) || Instr("-", (string)aTemArr[(int)A_REGDATE - 1]))
            {
                dRegdate = CToD((string)aTemArr[(int)A_REGDATE - 1]);
            }
            else
            {
                dRegdate = SToD((string)aTemArr[(int)A_REGDATE - 1]);
            }
        }
        if ((long)A_MADDR1 > 0)
        {
            cSecAddress1 = AllTrim((string)aTemArr[(int)A_MADDR1 - 1]);
        }
        if ((long)A_MADDR2 > 0)
        {
            cSecAddress2 = AllTrim((string)aTemArr[(int)A_MADDR2 - 1]);
        }
        if ((long)A_MCITY > 0)
        {
            cSecCity = AllTrim((string)aTemArr[(int)A_MCITY - 1]);
        }
        if ((long)A_MSTATE > 0)
        {
            cSecState = AllTrim((string)aTemArr[(int)A_MSTATE - 1]);
        }
        if ((long)A_MZIP > 0)
        {
            cSecZip = AllTrim((string)aTemArr[(int)A_MZIP - 1]);
            cSecZip = AllTrim((string)aTemArr[(int)A_MZIP - 1]);
            if (!Empty(cSecZip) && cSecZip.Length < 5)
            {
                cSecZip = PadL(cSecZip, 5, "0");
            }
        }
        if ((long)A_MZIP4 > 0)
        {
            cSecZip4 = AllTrim((string)aTemArr[(int)A_MZIP4 - 1]);
        }
        if ((long)A_MAPT > 0)
        {
            cSecApt = AllTrim((string)aTemArr[(int)A_MAPT - 1]);
        }
        if ((long)A_MAPTNUM > 0)
        {
            cSecApt = AllTrim((string)(cSecApt + " " + aTemArr[(int)A_MAPTNUM - 1]));
        }
        // If no state was found, the first two characters of cSTID are used when IsState accepts
        // them.
        if (Empty(cState) && !Empty(cSTID) && IsState(SubStr3(cSTID, 1, 2)))
        {
            cState = SubStr3(cSTID, 1, 2);
        }
        if (!Empty(cCCI))
        {
            // Instr tests whether cCCI occurs inside the longer literal. So "W", "WIRE" or "EFT"
            // all map to "W". "C" is excluded because the literal contains a C.
            if (Instr(cCCI, "WIRE TRANSFER/EFT/ACH") && !__StringEquals(cCCI, "C"))
            {
                cCCI = "W";
            }
            else if (Instr(cCCI, "WEB DONATION "))
            {
                cCCI = "O";
            }
            else if (__StringEquals(cCCI, "CREDIT CARD") || __StringEquals(cCCI, "CC"))
            {
                cCCI = "V";
            }
            else if (__StringEquals(cCCI, "CHARGE"))
            {
                cCCI = "V";
            }
            else if (__StringEquals(cCCI, "CHECK"))
            {
                cCCI = "C";
            }
            else if (__StringEquals(cCCI, "PAYPAL") || __StringEquals(cCCI, "PAY PAL"))
            {
                cCCI = "P";
            }
            else if (__StringEquals(cCCI, "CASH"))
            {
                cCCI = "$";
            }
            else
            {
                // An unrecognized value keeps its first character if that character is one of the
                // codes C $ W + - V O P. Otherwise the code is blanked.
                if (Instr(SubStr3(cCCI, 1, 1), "C$W+-VOP"))
                {
                    cCCI = SubStr3(cCCI, 1, 1);
                }
                else
                {
                    cCCI = Space(0);
                }
            }
        }
        else
        {
            // A blank or missing payment column takes the default code cDefCCI.
            cCCI = cDefCCI;
        }
        if (Empty(cEmployer))
        {
            // Employer falls back first to the location description, then to the company.
            if (!Empty(cLocDesc))
            {
                cEmployer = cLocDesc;
            }
            else
            {
                cEmployer = cCompany;
            }
        }
        if ((double)Val(cZip4) > 0)
        {
            // A positive ZIP+4 is joined to the first five ZIP characters, padded to 4 digits. For
            // example, "00123" with "45" gives "00123-0045". Otherwise XFixZip normalizes the ZIP
            // using the state.
            cZip = SubStr3(cZip, 1, 5) + "-" + PadL(AllTrim(cZip4), 4, "0");
        }
        else
        {
            cZip = XFixZip(cZip, cState);
        }
        if (Empty(cState) && !Empty(cZip))
        {
            // Runs after ZIP normalization, so Zip2State sees the final ZIP.
            cState = Zip2State(cZip);
        }
        // County is kept only for records whose state equals GLOcBRNSTATE; every other state is
        // blanked. Within that state, a missing code is looked up by the padded county name, and
        // the code is read from field _fcode when Seek succeeds.
        if (__StringEquals(cState, GLOcBRNSTATE))
        {
            if (Empty(cCounty) && !Empty(cCntyName))
            {
                if ((bool)(((VO.DataServer)oIvCounty).Seek(cCntyName, false, false)))
                {
                    cCounty = (string)((VO.DataServer)oIvCounty).FIELDGET(FieldSymbols._fcode);
                }
            }
        }
        else
        {
            cCounty = Space(0);
        }
        if (!Empty(cSecApt))
        {
            // The mailing apartment is appended to the mailing address line itself.
            cSecAddress1 = AllTrim(cSecAddress1) + " " + cSecApt;
        }
        if ((double)Val(cSecZip4) > 0)
        {
            cSecZip = SubStr3(cSecZip, 1, 5) + "-" + PadL(AllTrim(cSecZip4), 4, "0");
        }
        else if (!Empty(cSecZip))
        {
            // The mailing ZIP follows the same ZIP+4 rule as the residential one. XFixZip is
            // called only when a ZIP is present.
            cSecZip = XFixZip(cSecZip, cSecState);
        }
        if (Empty(cSecState) && !Empty(cSecZip))
        {
            cSecState = Zip2State(cSecZip);
        }
        if (!Empty(cFullname) && Empty(cLName))
        {
            // A full name without a last name becomes a company record when no key was given and
            // IsCompany accepts it. The whole name is stored as the last name and the key is set
            // to 2.
            if (Empty(cKey) && IsCompany(cFullname))
            {
                cLName = cFullname;
                cKey = "2";
            }
            else
            {
                // SepName returns the name parts at indexes 0 to 4: prefix, first, middle, last
                // and suffix. Each part fills only a field that is still blank, so separately
                // imported parts win.
                holdarr = SepName(cFullname);
                if (Empty(cPrefix))
                {
                    cPrefix = (string)holdarr[0];
                }
                if (Empty(cFName))
                {
                    cFName = (string)holdarr[1];
                }
                if (Empty(cMName))
                {
                    cMName = (string)holdarr[2];
                }
                if (Empty(cLName))
                {
                    cLName = (string)holdarr[3];
                }
                if (Empty(cSuffix))
                {
                    cSuffix = (string)holdarr[4];
                }
            }
        }
        // Gender must occur inside "MF ". Any other value, such as "X", becomes a single blank.
        if (!Instr(cGender, "MF "))
        {
            cGender = Space(1);
        }
        if (cParty.Length > 1)
        {
            // Party is cut to its first character.
            cParty = SubStr3(cParty, 1, 1);
        }
        if (lCLLC)
        {
            cFName = LowFld(cFName);
            cMName = LowFld(cMName);
            cLName = LowFld(cLName);
            if (!Empty(cSuffix))
            {
                if (__StringEquals(cSuffix, "JR") || __StringEquals(cSuffix, "SR"))
                {
                    // JR and SR become "Jr" and "Sr". Other suffixes are left unchanged.
                    cSuffix = SubStr3(cSuffix, 1, 1) + Lower(SubStr2(cSuffix, 2));
                }
            }
            cGreeting = LowFld(cGreeting);
            // Addresses longer than 34 characters are split at the last comma. The text before it
            // goes to cAddress2, replacing any imported value, and the left-trimmed rest goes to
            // cAddress1. With no comma, XReduce shortens the line to 34 characters.
            if (cAddress1.Length > 34)
            {
                y = RAt(",", cAddress1);
                if (y != 0)
                {
                    cAddress2 = SubStr3(cAddress1, 1, y - 1);
                    cAddress1 = LTrim(SubStr2(cAddress1, y + 1));
                }
                else
                {
                    cAddress1 = XReduce(cAddress1, 34, true, false);
                }
            }
            cAddress1 = LowFld(cAddress1);
            if (!Empty(cAddress2))
            {
                cAddress2 = LowFld(cAddress2);
            }
            cCity = RTrim(LowFld(cCity));
            cCompany = LowFld(cCompany);
            cEmployer = LowFld(cEmployer);
            cSecAddress1 = LowFld(cSecAddress1);
            cSecAddress2 = LowFld(cSecAddress2);
            cSecCity = LowFld(cSecCity);
        }
        if (Empty(cKey))
        {
            // A record whose key is still blank gets key 2 when it has a company and no personal
            // name parts. Otherwise it gets key 1.
            if (Empty(cFName + cMName + cLName) && !Empty(cCompany))
            {
                cKey = "2";
            }
            else
            {
                cKey = "1";
            }
        }
        // For OK records, when cGeo3 is longer than 4 characters and starts with the trimmed
        // county code, that two-character prefix is removed. For example, county "07" and geo
        // "07123" give "123".
        if (__StringEquals(cState, "OK") && SubStr3(cGeo3, 1, 2).Equals(RTrim(cCounty)) && RTrim(cGeo3).Length > 4)
        {
            cGeo3 = SubStr2(cGeo3, 3);
        }
        // Always NIL; callers read the results from the instance fields set above.
        return __Usual._NIL;
    }

}
