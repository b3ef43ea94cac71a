/*
 * Imports voter rows from either an open table (oIMPORT) or a delimited text file handle (pIMPORT)
 * into the master table oIvMaster, a second address table oIvMastr2 and a precinct lookup table
 * PctFile. VVImport first chooses an end-of-input test for the source, seeds party codes, and
 * finds the highest file number already used. It then loops one row at a time. Each row is turned
 * into a field array, a county code and precinct key are derived, and the precinct is found or
 * added. A master record is then matched or appended and filled, and a differing mailing address
 * is stored in oIvMastr2. Counters and a progress bar are updated on each pass, and a summary box
 * is shown at the end.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.RDD;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static WindowCommands.Functions;

public partial class VoterFileImport : MergeImport
{
    /// <summary>
    /// The arguments are not read. The method returns true whether the loop finishes or is aborted.
    /// </summary>
    public virtual unsafe __Usual VVImport(params __Usual[] x)
    {
        string cYear, cCntyName, cFips = "", cRegNum, cIdInfo, cPrecName;
        string cState, cZip, cHouse, cType, cPost, cUnit, cCity;
        string cGender, cFirst, cMiddle, cLast, cSuffix, cExtra;
        string cBuf, cBirth, cAddr, cNoAddr1, cFrac, cPre, cStreet;
        string cPhone1, cPhone3, cMailCart, cMailDpt, cMailCheckDgt;
        string cMailAddr, cMailAddr2, cMailCity, cMailState, cMailZip, cMailExtra;
        string cMunTwp, cPrecNum, cPct, cWard, cParty, cPoll, cVotes, cQ;
        __Date dRegDate;
        uint nRec, nFileNo, nHse, nRecAdd, nRecUpdate, nChecked;
        int nCong, nSenate, nHouse, nRecKey;
        uint GLOnNEW;
        Func<bool> cbEOF;
        __Array aLine;
        string cAdds, cLetter, cEMail;
        bool lStrongPw, lSink;
        bool lFastImport;

        // The current year as a four-character string, passed with the vote-date column to
        // ParseElString when cVotes is built.
        cYear = Str2(Year(XDateToday()), 4);

        // lStrongPw comes from the caps checkbox and switches on the mixed-case conversion of
        // names, suffixes and addresses further down.
        lStrongPw = (bool)oDCCapsCBX.Checked;
        // The same value is passed to VVaultInit and later used as the read length for each line
        // of a CSV source.
        GLOnNEW = 1024;
        VVaultInit(GLOnNEW);

        // Does Import Master have fields we don't normally add?
        lFastImport = (bool)oDCFastCBX.Checked;

        /////////////////////
        // Read voter file //
        /////////////////////
        aLine = ArrayNew();

        // For a table source, a first row whose last-name field inexactly equals "LASTNAME" is a
        // header. It is skipped and nRecords is reduced by one, so the progress range counts only
        // data rows.
        if (!lIsCSV)
        {
            // Traditional comma-delimited
            cbEOF = () => !(bool)oIMPORT.EoF;
            if (__Usual.__InexactEquals(oIMPORT.FIELDGET(FieldSymbols._lastname), "LASTNAME"))
            {
                oIMPORT.Skip(1);
                --nRecords;
            }
        }
        else
        {
            // Despite its name, cbEOF returns true while input remains, and the loop runs on that
            // result.
            cbEOF = () => !FEof((IntPtr)pIMPORT);
        }

        // Load Lookup table
        GLOoIVCODES0.SetOrder("CODE");
        // The other seven codes are checked, and the table committed, only when the check for code
        // "1 " returns false.
        if (!XPartyCodeCheck("1 ", "Strong Republican", GLOoIVCODES0))
        {
            XPartyCodeCheck("2 ", "Mostly Republican", GLOoIVCODES0);
            XPartyCodeCheck("3 ", "Independent", GLOoIVCODES0);
            XPartyCodeCheck("4 ", "Mostly Democrat", GLOoIVCODES0);
            XPartyCodeCheck("5 ", "Strong Democrat", GLOoIVCODES0);
            XPartyCodeCheck("6 ", "No Response", GLOoIVCODES0);
            XPartyCodeCheck("7 ", "Lean Republican", GLOoIVCODES0);
            XPartyCodeCheck("8 ", "Lean Democrat", GLOoIVCODES0);
            GLOoIVCODES0.Commit();
        }

        // Get next voter unique key
        if (oIvMaster.RecCount == 0)
        {
            // With an empty master the counter starts at 0, so the first appended record gets file
            // number 1.
            nRec = 0;
        }
        else
        {
            // New file numbers continue from the FANO of the last record in FILE order. This
            // assumes that order places the highest number at the bottom.
            oIvMaster.SetOrder("FILE");
            oIvMaster.GoBottom();
            nRec = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
        }

        // Setup
        if (!lFastImport)
        {
            // NAME order is set only for matching through ChangeAdd. In fast mode nothing is
            // matched, and every row is appended as a new record.
            oIvMaster.SetOrder("NAME");
        }
        nHse = 0;
        nChecked = nRecAdd = nRecUpdate = 0;
        oDCPrintBar.UnitSize = 1;
        // The range runs from 1 to nRecords, which already excludes a skipped header row.
        oDCPrintBar.Range32 = new __Usual(new VO.Range(1, nRecords));
        oDCPrintBar.Position = 1;
        oDCPrintBar.Show();
        oDCFxAdded.Show();

        HelpText.Buffer = "Processing " + LTrim(Str2(nRecords, 7)) + " records in " + RTrim((string)oDCFileNameSLE.Buffer);

        // CORE PROCESS LOOP ---------------------------
        lStartPrn = true;
        lAbortPrint = false;
        while (cbEOF())
        {
            // DoEvents lets the window process input, and lAbortPrint is checked before any
            // reading. An abort therefore takes effect only between rows.
            DoEvents();
            if (lAbortPrint)
            {
                break;
            }

            // READ PROCESS - get the line
            if (lIsCSV)
            {
                // A line is read up to GLOnNEW characters and split on commas. CSV fields are not
                // trimmed here, unlike table fields, which are right-trimmed.
                cBuf = FReadLine2((IntPtr)pIMPORT, GLOnNEW);

                // PARSE PROCESS - Parse the line
                aLine = XComma2Array(cBuf, false, 0);
            }
            else
            {
                // A table row gives its fields in layout order, the columns VVaultInit placed.
                aLine = ArrayNew();
                for (uint i = 1; i <= (uint)oIMPORT.FCount; i++)
                {
                    AAdd(aLine, RTrim((string)oIMPORT.FIELDGET(i)));
                }
            }
            cAdds = PadL(AllTrim((string)XIfElement(aLine, A_IDINFO)), 36, " ");
            cCntyName = AllTrim((string)XIfElement(aLine, A_CNTYNAME));
            if (A_FIPS > 0)
            {
                // A configured FIPS column holds an odd-numbered county code that is mapped to a
                // sequence number. For example, "17" gives (17+1)/2 = 9, which is zero-padded to
                // nCntyLen: with a length of 3 the result is "009".
                cFips = PadL(LTrim(Str2((__Float)((Val((string)XIfElement(aLine, A_FIPS)) + 1) / 2), (uint)nCntyLen)), nCntyLen, "0");
            }
            else
            {
                // When there is no FIPS column, the county name is compared case-insensitively
                // against the second column of aCounty, and the first match supplies the code from
                // the first column. With an empty name or no match, cFips keeps the value left by
                // the previous row.
                if (!Empty(cCntyName))
                {
                    nHse = 0;
                    for (uint i = 1; i <= ALen(aCounty); i++)
                    {
                        if (Upper((string)aCounty[(int)i - 1, 1]) == Upper(cCntyName))
                        {
                            nHse = i;
                            break;
                        }
                    }
                    if (nHse != 0)
                    {
                        cFips = (string)aCounty[(int)nHse - 1, 0];
                    }
                }
            }
            // For example, registration number "12345" becomes "000012345".
            cRegNum = PadL(AllTrim((string)XIfElement(aLine, A_REGNUM)), 9, "0");
            // The identity string is "VV", then the registration number padded to 12, then the ID
            // column padded to 10, then the household record column.
            cIdInfo = "VV" + PadR(AllTrim(cRegNum), 12, " ") + PadR(XIfElement(aLine, A_IDINFO), 10, " ") + (string)XIfElement(aLine, A_HHREC);
            // A district column that is non-numeric or empty gives 0 through Val.
            nCong = (int)Val((string)XIfElement(aLine, A_CD));
            nSenate = (int)Val((string)XIfElement(aLine, A_SD));
            nHouse = (int)Val((string)XIfElement(aLine, A_LD));
            cFirst = (string)XIfElement(aLine, A_FIRSTNAME);
            cMiddle = (string)XIfElement(aLine, A_MIDDLENAME);
            cLast = (string)XIfElement(aLine, A_LASTNAME);
            cSuffix = (string)XIfElement(aLine, A_SUFNAME);
            cGender = (string)XIfElement(aLine, A_SEX);
            // The birth date is parsed with CToD under the current date format and rendered by
            // DToS as YYYYMMDD. A value that does not parse trims to an empty string, so no birth
            // date is written later.
            cBirth = AllTrim(DToS(CToD((string)XIfElement(aLine, A_BIRTHDATE))));
            dRegDate = CToD((string)XIfElement(aLine, A_REGDATE));
            cAddr = RTrim((string)XIfElement(aLine, A_REGADDR));
            cHouse = (string)XIfElement(aLine, A_REGHOUSE);
            cFrac = (string)XIfElement(aLine, A_REGFRAC);
            cPre = (string)XIfElement(aLine, A_REGPRE);  // prepended direction
            cStreet = (string)XIfElement(aLine, A_REGSTREET);
            cType = (string)XIfElement(aLine, A_REGSTYPE);
            cPost = (string)XIfElement(aLine, A_REGPOST);  // appended direction
            // The unit is the unit designator followed by the unit number with leading blanks
            // removed.
            cUnit = (string)XIfElement(aLine, A_REGU) + LTrim((string)XIfElement(aLine, A_REGUN));
            cCity = (string)XIfElement(aLine, A_REGCITY);
            cState = (string)XIfElement(aLine, A_REGSTATE);
            cZip = (string)XIfElement(aLine, A_REGZIP);
            cExtra = (string)XIfElement(aLine, A_REGZIP4);
            cPhone1 = XFixPhone((string)XIfElement(aLine, A_PHONE1));
            cPhone3 = XFixPhone((string)XIfElement(aLine, A_PHONE3));
            cMailCart = AllTrim((string)XIfElement(aLine, A_MAILCART));
            // The delivery-point column is split: its first two characters are the delivery point,
            // and its third is the check digit.
            cMailDpt = SubStr3((string)XIfElement(aLine, A_MAILDPT), 1, 2);
            cMailCheckDgt = SubStr3((string)XIfElement(aLine, A_MAILDPT), 3, 1);
            cEMail = LTrim((string)XIfElement(aLine, A_EMAILADDR));
            cMailAddr = RTrim((string)XIfElement(aLine, A_MAILADDR1));
            cMailAddr2 = RTrim((string)XIfElement(aLine, A_MAILADDR2));
            cMailCity = RTrim((string)XIfElement(aLine, A_MAILCITY));
            cMailState = (string)XIfElement(aLine, A_MAILSTATE);
            cMailZip = (string)XIfElement(aLine, A_MAILZIP);
            cMailExtra = (string)XIfElement(aLine, A_MAILZIP4);
            // The municipality column is used when it is non-empty; otherwise the township column
            // is used.
            if (!Empty(XIfElement(aLine, A_MUNI)))
            {
                cMunTwp = AllTrim((string)XIfElement(aLine, A_MUNI));
            }
            else
            {
                cMunTwp = AllTrim((string)XIfElement(aLine, A_TOWNSHIP));
            }
            cPrecNum = AllTrim((string)XIfElement(aLine, A_PRECNUM));
            // A one-digit precinct is zero-padded, so "7" becomes "07" and the precinct key
            // becomes, for example, "009-07".
            if (SLen(cPrecNum) == 1)
            {
                cPrecNum = "0" + cPrecNum;
            }
            // Build keys
            cPct = cFips + "-" + cPrecNum;
            cWard = AllTrim((string)XIfElement(aLine, A_WARD));
            cPrecName = AllTrim((string)XIfElement(aLine, A_PRECNAME));
            // Only the first character of the party column is kept.
            cParty = SubStr3((string)XIfElement(aLine, A_PARTYNUM), 1, 1);
            // The poll string starts with one blank, followed by the four rating columns in this
            // order.
            cPoll = Space(1) + (string)XIfElement(aLine, A_TELREL) + (string)XIfElement(aLine, A_GENFREQ) + (string)XIfElement(aLine, A_PRIFREQ) + (string)XIfElement(aLine, A_OVERALL);
            cVotes = (string)ParseElString(XIfElement(aLine, A_LVDATES), cYear);

            // A value of "0" for municipality or ward means none. This is cleared after cPct is
            // built, so the precinct key is not affected.
            if (cMunTwp == "0")
            {
                cMunTwp = Space(0);
            }
            if (__StringEquals(cWard, "00") || cWard == "0")
            {
                cWard = Space(0);
            }
            if (cPrecNum == "0")
            {
                cPrecNum = Space(0);
            }

            // Make new precinct lookup if doesn't exist in our table
            if (!(bool)PctFile.Seek(cPct, false, false))
            {
                PctFile.NoLockAppend();
                PctFile.FIELDPUT(FieldSymbols._prec_code, cPct);
                PctFile.FIELDPUT(FieldSymbols._fcounty, cFips);
                PctFile.FIELDPUT(FieldSymbols._fcntyname, SayCounty(cFips, GLOcBRNSTATE, 0));
                PctFile.FIELDPUT(FieldSymbols._fmuntwp, cMunTwp);
                PctFile.FIELDPUT(FieldSymbols._fward, cWard);
                PctFile.FIELDPUT(FieldSymbols._fpct, cPrecNum);
                PctFile.FIELDPUT(FieldSymbols._flocation, cPrecName);
                PctFile.XReplQ();
                PctFile.FIELDPUT(FieldSymbols.Fdt, cDATETIME);
            }
            else
            {
                cFips = (string)PctFile.FIELDGET(FieldSymbols._fcounty);
                cMunTwp = (string)PctFile.FIELDGET(FieldSymbols._fmuntwp);
                cWard = (string)PctFile.FIELDGET(FieldSymbols._fward);
                cPrecNum = (string)PctFile.FIELDGET(FieldSymbols._fpct);
            }

            // fix a few fields
            if (!Empty(cExtra))
            {
                // For example, zip "12345" with extension "6789" becomes "12345-6789". The mailing
                // zip is handled the same way.
                cZip = SubStr(cZip, 1, 5) + "-" + cExtra;
            }
            if (!Empty(cMailExtra))
            {
                cMailZip = SubStr(cMailZip, 1, 5) + "-" + cMailExtra;
            }
            // A third phone equal to the first is dropped so that the same number is not stored
            // twice.
            if (__StringEquals(cPhone3, cPhone1))
            {
                cPhone3 = Space(0);
            }
            // A last name such as "MC DONALD" becomes "McDONALD": the three-character prefix is
            // replaced and the rest is kept from position 4. An "O " prefix becomes "O'" in the
            // same way.
            if (__StringEquals(cLast, "MC "))
            {
                cLast = "Mc" + SubStr2(cLast, 4);
            }
            if (__StringEquals(cLast, "O "))
            {
                cLast = "O'" + SubStr2(cLast, 3);
            }
            // A gender value that is not found inside "MF " is reduced to a single blank.
            if (!Instr(cGender, "MF "))
            {
                cGender = Space(1);
            }

            cNoAddr1 = Space(0);

            if (lStrongPw)
            {
                cFirst = LowFld(cFirst);
                cMiddle = LowFld(cMiddle);
                cLast = LowFld(cLast);
                if (!Empty(cSuffix))
                {
                    if (__StringEquals(cSuffix, "JR") || __StringEquals(cSuffix, "SR"))
                    {
                        cSuffix = SubStr3(cSuffix, 1, 1) + Lower(SubStr2(cSuffix, 2));
                    }
                }
                if (SLen(cAddr) > 34)
                {
                    nHse = RAt(",", cAddr);
                    if (nHse != 0)
                    {
                        cNoAddr1 = SubStr3(cAddr, 1, nHse - 1);
                        cAddr = LTrim(SubStr2(cAddr, nHse + 1));
                    }
                    else
                    {
                        cAddr = XReduce(cAddr, 34, true, false);
                    }
                }
                cAddr = LowFld(cAddr);
                if (!Empty(cNoAddr1))
                {
                    cNoAddr1 = LowFld(cNoAddr1);
                }
                cCity = RTrim(LowFld(cCity));
            }


            // Add/update NAME/KEY index
            if (!lFastImport)
            {
                // A result of 0 means no match, so a record is appended. A positive result counts
                // as an update, and the update path reads FANO from whatever record oIvMaster is
                // on afterwards, so a match must leave that record current.
                nRecKey = ChangeAdd(oIvMaster,
                    "1",  //KeySearch
                    cFirst,  //Name1
                    cMiddle,  //Name2
                    cLast,  //Name3
                    cSuffix,  //Name4
                    cAddr,  //Addr5
                    cCity,  //Addr8
                    cState,  //Addr9
                    cZip,  //AddrA
                    cRegNum,  //SSN
                    WindowCommands.Functions.cLocation,  //Location
                    true,  // SimpleAdd
                    "NAME");  //szOrder
            }
            else
            {
                nRecKey = 0;
            }

            // Voter permanent records INSERT mode - Add New Records
            if (nRecKey == 0)
            {
                // Only new records get a file number, entry date, key, lookup name and name
                // fields. Matched records keep their existing ones.
                oIvMaster.NoLockAppend();
                ++nRec;
                nFileNo = nRec;
                oIvMaster.FIELDPUT(FieldSymbols._fano, nFileNo);
                oIvMaster.FIELDPUT(FieldSymbols._fedate, Today());
                oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
                oIvMaster.FIELDPUT(FieldSymbols._flookup, XMakeName(Space(0), cFirst, cMiddle, cLast, cSuffix, 50, 5));
                // Fast lookups
                oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFirst);
                oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMiddle);
                oIvMaster.FIELDPUT(FieldSymbols._flast, cLast);
                oIvMaster.FIELDPUT(FieldSymbols._fsuff, cSuffix);
                oIvMaster.XOldReplQ(cLast, cFirst, cMiddle);
            }
            else
            {
                nFileNo = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
            }

            // Update master general info (Insert or Update)
            oIvMaster.FIELDPUT(FieldSymbols._fcounty, cFips);
            oIvMaster.FIELDPUT(FieldSymbols._fssn, cRegNum);   // Registration number - made unique
            oIvMaster.FIELDPUT(FieldSymbols._fpctcode, cPct);
            oIvMaster.FIELDPUT(FieldSymbols._fcong, nCong);
            oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSenate);
            oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
            oIvMaster.FIELDPUT(FieldSymbols._fidinfo, cIdInfo);
            oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, cMunTwp);
            oIvMaster.FIELDPUT(FieldSymbols._fward, cWard);
            oIvMaster.FIELDPUT(FieldSymbols._fpct, cPrecNum);
            oIvMaster.FIELDPUT(FieldSymbols._fvotes, cVotes);
            oIvMaster.FIELDPUT(FieldSymbols._fpoll, cPoll);
            oIvMaster.FIELDPUT(FieldSymbols._fparty, cParty);
            oIvMaster.FIELDPUT(FieldSymbols._fregdate, dRegDate);
            oIvMaster.FIELDPUT(FieldSymbols._fupdate, Today());
            oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAddr);
            oIvMaster.FIELDPUT(FieldSymbols._faddr2, cNoAddr1);
            oIvMaster.FIELDPUT(FieldSymbols._fcity, cCity);
            oIvMaster.FIELDPUT(FieldSymbols._fstate, cState);
            oIvMaster.FIELDPUT(FieldSymbols._fzip, cZip);
            oIvMaster.FIELDPUT(FieldSymbols._fahw, "H");
            // The house number is trimmed and right-aligned in 6 characters, so "12" is stored as
            // four blanks followed by "12".
            oIvMaster.FIELDPUT(FieldSymbols._fhousenum, PadL(AllTrim(cHouse), 6, " "));
            oIvMaster.FIELDPUT(FieldSymbols._fhsuffix, cFrac);
            oIvMaster.FIELDPUT(FieldSymbols._fstrdir, cPre);
            oIvMaster.FIELDPUT(FieldSymbols._fstreet, cStreet);
            oIvMaster.FIELDPUT(FieldSymbols._fstrtype, cType);
            oIvMaster.FIELDPUT(FieldSymbols._fstrpost, cPost);
            oIvMaster.FIELDPUT(FieldSymbols._fapt, cUnit);
            // When a birth date was parsed, it is written if the field is empty or the stored value
            // is longer than the newly parsed one, so a shorter DToS result replaces a longer one.
            if (!Empty(cBirth) && (Empty(oIvMaster.FIELDGET(FieldSymbols._fdob)) ||
                SLen(AllTrim((string)oIvMaster.FIELDGET(FieldSymbols._fdob))) > SLen(cBirth)))
            {
                oIvMaster.FIELDPUT(FieldSymbols._fdob, cBirth);
            }
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._fsex)) && !Empty(cGender))
            {
                oIvMaster.FIELDPUT(FieldSymbols._fsex, cGender);
            }
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft1)) && !Empty(cPhone1))
            {
                oIvMaster.FIELDPUT(FieldSymbols._ft1, cPhone1);
            }
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft3)) && !Empty(cPhone3))
            {
                oIvMaster.FIELDPUT(FieldSymbols._ft3, cPhone3);
                oIvMaster.FIELDPUT(FieldSymbols._ft3desc, "Primary");
            }
            // A moved flag that inexactly equals "TRUE" sets the mail field to "NOV".
            if (__Usual.__InexactEquals(XIfElement(aLine, A_MOVED), "TRUE"))
            {
                oIvMaster.FIELDPUT(FieldSymbols._fmail, "NOV");
            }
            oIvMaster.FIELDPUT(FieldSymbols.Fdt, cDATETIME);

            oIvMaster.FIELDPUT(FieldSymbols._flog, "VVAULT");


            // Update Address2 (T file) with addresss info, if address 2 <> address 1
            if (Upper(cMailAddr) != Upper(cAddr))
            {
                if (lStrongPw)
                {
                    cMailAddr = LowFld(cMailAddr);
                    if (!Empty(cMailAddr2))
                    {
                        cMailAddr2 = LowFld(cMailAddr2);
                    }
                    cMailCity = RTrim(LowFld(cMailCity));
                }
                // The second table is keyed by file number. When no row exists, one is appended
                // carrying the master's FANO and Q values.
                lSink = (bool)oIvMastr2.Seek(nFileNo, false, false);
                if (!lSink)
                {
                    oIvMastr2.NoLockAppend();
                    cQ = (string)oIvMaster.FIELDGET(FieldSymbols._fq);
                    oIvMastr2.FIELDPUT(FieldSymbols._fano, nFileNo);
                    oIvMastr2.FIELDPUT(FieldSymbols._fq, cQ);
                }
                // An existing second-table row with either address line filled is left untouched.
                // Otherwise the mailing address is written there and the master's EHW field is set
                // to "M".
                if (lSink && (!Empty(oIvMastr2.FIELDGET(FieldSymbols._faddr1) + oIvMastr2.FIELDGET(FieldSymbols._faddr2))))
                {
                    // One of three addresses exists, leave this mailing address
                }
                else
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fehw, "M");
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr1, cMailAddr);
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr2, cMailAddr2);
                    oIvMastr2.FIELDPUT(FieldSymbols._fcity, cMailCity);
                    oIvMastr2.FIELDPUT(FieldSymbols._fstate, cMailState);
                    oIvMastr2.FIELDPUT(FieldSymbols._fzip, cMailZip);
                    oIvMastr2.FIELDPUT(FieldSymbols.Fdt, cDATETIME);
                }
            }
            else
            {
                // Update general mail info
                oIvMaster.FIELDPUT(FieldSymbols._fdp, cMailDpt);
                oIvMaster.FIELDPUT(FieldSymbols._fchkdgt, cMailCheckDgt);
                oIvMaster.FIELDPUT(FieldSymbols._fcrrt, cMailCart);
            }
            if (!Empty(cEMail))
            {
                oIvMaster.FIELDPUT(FieldSymbols._femail, cEMail);
            }

            // nRecAdd counts appended records and nRecUpdate counts matched ones, while nChecked
            // counts every processed row. In fast mode every row counts as added.
            if (nRecKey == 0)
            {
                cLetter = Transform((__Float)(++nRecAdd), "9,999,999");
                oDCFxAdded.Buffer = cLetter;
            }
            else if (nRecKey > 0)
            {
                oDCFxUpdate.Buffer = Transform((__Float)(++nRecUpdate), "9,999,999");
            }

            oDCFxChecked.Buffer = Transform((__Float)(++nChecked), "9,999,999");

            // A table source is advanced here, while a CSV source advances by reading its next
            // line at the top of the loop.
            if (!lIsCSV)
            {
                oIMPORT.Skip(1);
            }

            // update progress bar
            oDCPrintBar.Advance(1);
        }

        lStartPrn = false;

        // Only the CSV source is closed here. The table is left open.
        if (lIsCSV)
        {
            FClose((IntPtr)pIMPORT);
        }

        oDCPrintBar.Hide();
        oDCFxAdded.Hide();
        if (lAbortPrint)
        {
            // The "added" figure shown is nChecked, the count of all processed rows, not nRecAdd.
            MsgBox("ABORTED.  " + LTrim(Transform((__Float)nChecked, "9,999,999")) + " records added.  " +
                                  LTrim(Transform((__Float)nRecUpdate, "9,999,999")) + " records updated.",
                                  "Voter Vault Import");
        }
        else
        {
            MsgBox("FINISHED.  " + LTrim(Transform((__Float)nChecked, "9,999,999")) + " records added.  " +
                                   LTrim(Transform((__Float)nRecUpdate, "9,999,999")) + " records updated.",
                                   "Voter Vault Import");
        }
        // Only true is returned, even after an abort.
        return true;
    }
}
