/*
 * Imports donor transactions from a delimited text file, either a web merge file or a PayPal
 * export, into the master name file and the receipt table. PBStart validates the form, works out
 * the bank-close window in seconds, checks the file and closes the global files. It then runs
 * MergeImport4, which counts the lines and then reads each one, splits it into fields, tidies
 * names and zip, and calls ChangeAdd to pick add or update. AddChange4 or AddChange4P then writes
 * the row. The FPFunctions A_* column positions, set by MergeImport4 for each mode, plus
 * nGMTClose, nGMTStart, lCllC and the counters are state that these methods share. In PayPal mode
 * with a vendor, fees are totalled per date and written as expense records after the loop.
 */
#pragma warning disable 1591
using System;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using FPFunctions = WindowCommands.Functions;

public partial class WebImport : MergeImport
{
    protected XTextSLE oDCFileNameSLE;
    protected VO.FixedText oDCImportNameFx;
    protected XPushButton oCCPBSelect;
    protected VO.CheckBox oDCPayPalCBX;
    protected XVendorSLE oDCVendorSLE;
    protected XDescControl oDCVenDescSLE;
    protected XFixedText oDCVendorFx;
    protected XExpenseSLE oDCExpCodeSLE;
    protected XDescControl oDCExpDescSLE;
    protected VO.FixedText oDCExpenseFx;
    protected XCheckBox oDCCapsCBX;
    protected XCheckBox oDCMultipleCBX;
    protected XTimeZoneSLE oDCTimeZoneSLE;
    protected XDateTimePicker oDCBankTimeSLE;
    protected VO.FixedText oDCTimezoneFx;
    protected VO.FixedText oDCBankCloseFx;
    protected VO.GroupBox oDCTimeGB;
    protected XDonorSLE oDCContCodeSLE;
    protected XDescControl oDCContDSLE;
    protected VO.FixedText oDCReceiptFx;
    protected XPushButton oCCPBStart;
    protected VO.PushButton oCCPBCancel;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCInFileFx;
    protected XFixedText oDCFxInFile;
    protected XFixedText oDCProcessedFx;
    protected XFixedText oDCFxProcessed;
    protected XFixedText oDCAddedFx;
    protected XFixedText oDCFxAdded;
    protected XFixedText oDCUpdatedFx;
    protected XFixedText oDCFxUpdated;
    /// <summary>
    /// Bank close time as seconds after midnight, plus the time zone offset from oDCTimeZoneSLE
    /// multiplied by 3600; set by PBStart. AddChange4 moves a non-PayPal transaction to the next
    /// day when its time of day in seconds is greater than this value.
    /// </summary>
    protected uint nGMTClose;
    /// <summary>
    /// nGMTClose minus 86400, floored at 0 by PBStart. For example, an offset of 3 with a 22:07
    /// close gives 79620 + 10800 = 90420, so this is 4020 and a 00:50 time (3000 s) moves back one
    /// day. Whenever nGMTClose is at most 86400 this is 0, and the earlier-day branch can never
    /// fire.
    /// </summary>
    protected uint nGMTStart;

    /// <summary>
    /// Writes one non-PayPal row (aTemArr, read through the 1-based A_* columns) into oIvMaster and
    /// appends a receipt to oIvRopnKsh. nAdd 0 appends a new master record numbered after the last
    /// one. Any other nAdd merges into the master record the table is currently on. nNewTrans
    /// becomes the receipt's transaction number, and lPayPal picks the date handling and the _ocrd
    /// layout.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nAdd", "aTemArr", "nNewTrans", "lPayPal" })]
    public virtual __Usual AddChange4(params __Usual[] args)
    {
        // Clipper calling convention: arguments that were not passed become NIL rather than
        // raising an error.
        int argCount = args != null ? args.Length : 0;
        __Usual nAdd = argCount >= 1 ? args[0] : __Usual._NIL;
        __Array aTemArr = (__Array)(argCount >= 2 ? args[1] : __Usual._NIL);
        __Usual nNewTrans = argCount >= 3 ? args[2] : __Usual._NIL;
        __Usual lPayPal = argCount >= 4 ? args[3] : __Usual._NIL;

        string recordNumberText = "";
        string prefixName = "";
        // The A_* values are 1-based column numbers assigned by MergeImport4, hence the -1 for the
        // zero-based array.
        string firstName = (string)aTemArr[FPFunctions.A_FIRSTNAME - 1];
        string middleName = (string)aTemArr[FPFunctions.A_MNAME - 1];
        string lastName = (string)aTemArr[FPFunctions.A_LASTNAME - 1];
        string nameSuffix = (string)aTemArr[FPFunctions.A_SUFFIX - 1];
        string greeting = "";
        string addressLine1 = (string)aTemArr[FPFunctions.A_ADDRESS1 - 1];
        string addressLine2 = (string)aTemArr[FPFunctions.A_ADDRESS2 - 1];
        string cityName = (string)aTemArr[FPFunctions.A_RCITY - 1];
        // XFixZip gets both the zip and the state column; only the first five characters of its
        // result are used for the zip lookup below.
        string zipCode = ZipCodes.Functions.XFixZip((string)aTemArr[FPFunctions.A_ZIP5 - 1], (string)aTemArr[FPFunctions.A_RSTATE - 1]);
        string emailAddress = LTrim((string)aTemArr[FPFunctions.A_EMAILADDR - 1]);
        // The phone text is built as "(" + area code padded to 3 + ")" + number before XFixPhone.
        // An area code "212" and number "5551234" go in as "(212)5551234".
        string phoneNumber = ZipCodes.Functions.XFixPhone((string)((__Usual)("(" + PadR(aTemArr[FPFunctions.A_AREACODE - 1], 3, " ") + ")") + aTemArr[FPFunctions.A_PHONE1 - 1]));
        string countyCode;
        ushort CongressDistrict, SenateDistrict, HouseDistrict;
        bool anyFieldChanged = false;
        string typeMarker;
        __Array currentFieldArray;
        __Array originalFieldArray = default;
        __Array zipLookupArray;
        __Float amount;
        __Date transactionDate;
        string transactionDateText;
        string transactionTimeText;
        uint spacePosition;
        string spareText;
        string transactionCodeText;
        string occupationCode;
        string occupationName;
        string employerName;
        string phoneSearchText;

        if (lCllC)
        {
            if (__StringEquals(firstName, Lower(firstName)) || __StringEquals(lastName, Lower(lastName)) || __StringEquals(addressLine1, Lower(addressLine1)) || __StringEquals(cityName, Lower(cityName)))
            {
                firstName = Upper(firstName); middleName = Upper(middleName); lastName = Upper(lastName); nameSuffix = Upper(nameSuffix);
                addressLine1 = Upper(addressLine1); addressLine2 = Upper(addressLine2); cityName = Upper(cityName);
            }
        }
        // County and district numbers stay empty or 0 when AZipFind returns nothing for the zip.
        countyCode = Space(0);
        CongressDistrict = 0; SenateDistrict = 0; HouseDistrict = 0;

        // Only the first five characters are looked up. Element 2 supplies the county, and
        // elements 4, 5 and 6 supply the three district numbers stored on the master record.
        zipLookupArray = ZipCodes.Functions.AZipFind(SubStr3(zipCode, 1, 5));
        if (!Empty(zipLookupArray))
        {
            countyCode = (string)zipLookupArray[2];
            CongressDistrict = (ushort)zipLookupArray[4];
            SenateDistrict = (ushort)zipLookupArray[5];
            HouseDistrict = (ushort)zipLookupArray[6];
        }

        // A_DT can hold a date and a time separated by a space. The part before the first space is
        // parsed with CToD. If that gives an empty date, it is retried with SToD after the hyphens
        // are removed, so a yyyy-mm-dd value becomes yyyymmdd.
        spacePosition = At(Space(1), (string)aTemArr[FPFunctions.A_DT - 1]);
        if (spacePosition != 0)
        {
            transactionDateText = SubStr3((string)aTemArr[FPFunctions.A_DT - 1], 1, spacePosition - 1);
            transactionDate = CToD(transactionDateText);
            if (Empty(transactionDate))
            {
                transactionDate = SToD(StrTran(transactionDateText, "-"));
            }
            // This text keeps the date before any day shift. The shift below changes only
            // transactionDate, so Fdt later combines the unshifted date with the time text.
            transactionDateText = DToS(transactionDate);
            transactionTimeText = LTrim(SubStr2((string)aTemArr[FPFunctions.A_DT - 1], spacePosition + 1));
            // The day shift applies only when lPayPal is false. It compares the time of day in
            // seconds with the window that PBStart computed.
            if (__Usual.__InexactEquals(lPayPal, false))
            {
                if (Secs(transactionTimeText) > nGMTClose)
                {
                    transactionDate = transactionDate + 1;
                    // A message box showing the shifted date and the seconds value appears for
                    // each row moved forward, and the loop waits until it is closed.
                    ZipCodes.Functions.MsgBox(DToC(transactionDate) + Str2((__Float)Secs(transactionTimeText), 7), transactionTimeText);
                }
                else if (Secs(transactionTimeText) < nGMTStart)
                {
                    transactionDate = transactionDate - 1;
                }
            }
        }
        else
        {
            // With no space in A_DT, the whole field is read as a date. An unreadable date falls
            // back to today, and the time comes from the bank-close picker instead of the file.
            transactionDate = CToD((string)aTemArr[FPFunctions.A_DT - 1]);
            if (Empty(transactionDate))
            {
                transactionDate = ZipCodes.Functions.XDateToday();
            }
            transactionDateText = DToS(transactionDate);
            transactionTimeText = (string)oDCBankTimeSLE.SelectedTime;
        }
        // Val is applied to the raw text here. AddChange4P strips commas first, but this path does
        // not.
        amount = (__Float)Val((string)aTemArr[FPFunctions.A_AMOUNT - 1]);
        // The receipt's reference is the PayPal transaction id column when lPayPal is true, and
        // the A_AUTH_SINGLE column otherwise.
        transactionCodeText = LTrim((string)(__Usual.__InexactEquals(lPayPal, true) ? aTemArr[FPFunctions.A_PP_TRANS_ID - 1] : aTemArr[FPFunctions.A_AUTH_SINGLE - 1]));
        employerName = RTrim((string)aTemArr[FPFunctions.A_EMPLOYER - 1]);
        occupationName = RTrim((string)aTemArr[FPFunctions.A_OCCUPATION - 1]);
        // The occupation code is looked up under the OccuDesc order using the upper-cased name; a
        // miss or an empty name gives an empty code. The order is set back to CODE afterwards
        // because the contribution-code seek further down searches oIvComKsh by "C" plus the code.
        oIvComKsh.SetOrder("OccuDesc");
        if (!Empty(occupationName) && (bool)oIvComKsh.Seek(Upper(occupationName), false, false))
        {
            occupationCode = RTrim((string)oIvComKsh.FIELDGET(FieldSymbols._fcode));
        }
        else
        {
            occupationCode = Space(0);
        }
        oIvComKsh.SetOrder("CODE");

        // ~~~ FIXES: ~~~~~~~~
        if (lCllC)
        {
            // LowCaseFields works on this array, and the results are read back by position. Slots
            // 5 and 6 are placeholders that are not read back.
            __Usual[] caseFields = new __Usual[] { prefixName, firstName, middleName, lastName, nameSuffix, Space(0), Space(0), addressLine1, addressLine2, cityName, occupationName, employerName };
            this.LowCaseFields(caseFields);
            prefixName = (string)caseFields[0];
            firstName = (string)caseFields[1];
            middleName = (string)caseFields[2];
            lastName = (string)caseFields[3];
            nameSuffix = (string)caseFields[4];
            addressLine1 = (string)caseFields[7];
            addressLine2 = (string)caseFields[8];
            cityName = (string)caseFields[9];
            occupationName = (string)caseFields[10];
            employerName = (string)caseFields[11];
        }
        // After the case pass, occupation and employer are passed through XReduce with widths 30
        // and 40 before they are stored.
        occupationName = ZipCodes.Functions.XReduce(occupationName, 30, true, false);
        employerName = ZipCodes.Functions.XReduce(employerName, 40, true, false);

        // ~~~~ CHECK & REUSE: ~~~~~~~~
        if (__Usual.__InexactEquals(nAdd, 0))
        {
            // New record: GoBottom in FILE order finds the highest _fano, and the new number is
            // one more, kept as width-7 text. A last number of 1041 gives "   1042", which Val
            // turns back into 1042 for _fano and the receipt.
            oIvMaster.SetOrder("FILE");
            oIvMaster.GoBottom();
            recordNumberText = Str2((__Float)(oIvMaster.FIELDGET(FieldSymbols._fano) + 1), 7);
            oIvMaster.NoLockAppend();
            oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
            // _flookup is built by XMakeName from the five name parts with arguments 50 and 5; the
            // update path rebuilds it only when a name part changed.
            oIvMaster.FIELDPUT(FieldSymbols._flookup, ZipCodes.Functions.XMakeName(prefixName, firstName, middleName, lastName, nameSuffix, 50, 5));
            oIvMaster.FIELDPUT(FieldSymbols._fano, Val(recordNumberText));
            oIvMaster.FIELDPUT(FieldSymbols._fpref, prefixName);
            oIvMaster.FIELDPUT(FieldSymbols._ffirst, firstName);
            oIvMaster.FIELDPUT(FieldSymbols._fmiddle, middleName);
            oIvMaster.FIELDPUT(FieldSymbols._flast, lastName);
            oIvMaster.FIELDPUT(FieldSymbols._fsuff, nameSuffix);
            oIvMaster.FIELDPUT(FieldSymbols._fgreeting, greeting);
            oIvMaster.FIELDPUT(FieldSymbols._faddr1, addressLine1);
            oIvMaster.FIELDPUT(FieldSymbols._faddr2, addressLine2);
            oIvMaster.FIELDPUT(FieldSymbols._fcity, cityName);
            oIvMaster.FIELDPUT(FieldSymbols._fstate, aTemArr[FPFunctions.A_RSTATE - 1]);
            oIvMaster.FIELDPUT(FieldSymbols._fzip, zipCode);
            // Clearing phoneNumber after storing it in _ft1 keeps the extra-phone block below from
            // adding the same number again.
            oIvMaster.FIELDPUT(FieldSymbols._ft1, phoneNumber); phoneNumber = Space(0);
            oIvMaster.FIELDPUT(FieldSymbols._fcounty, countyCode);
            // dToday is set by PBStart before the import starts.
            oIvMaster.FIELDPUT(FieldSymbols._fedate, dToday);
            oIvMaster.FIELDPUT(FieldSymbols._fhouse, HouseDistrict);
            oIvMaster.FIELDPUT(FieldSymbols._fsenate, SenateDistrict);
            oIvMaster.FIELDPUT(FieldSymbols._fcong, CongressDistrict);
            oIvMaster.FIELDPUT(FieldSymbols._fahw, "H");
            oIvMaster.FIELDPUT(FieldSymbols._fcompany, employerName);
            oIvMaster.FIELDPUT(FieldSymbols._focc, occupationCode);
            oIvMaster.FIELDPUT(FieldSymbols._foccu, occupationName);
            oIvMaster.XReplQ(true, true);
        }
        else
        {
            // Update path: a snapshot of every field is taken before any change. At the end it is
            // compared with the record so that XReplDT is called only if something differs. City,
            // state, zip and both address lines are always overwritten from the file. Raw columns
            // are used, not the case-adjusted copies.
            originalFieldArray = ZipCodes.Functions.dbFldArr(oIvMaster);
            anyFieldChanged = false;

            oIvMaster.FIELDPUT(FieldSymbols._fcity, aTemArr[FPFunctions.A_RCITY - 1]);
            oIvMaster.FIELDPUT(FieldSymbols._fstate, aTemArr[FPFunctions.A_RSTATE - 1]);
            oIvMaster.FIELDPUT(FieldSymbols._fzip, zipCode);
            // The existing record number is reused as width-7 text for the receipt and the
            // secondary-file seeks.
            recordNumberText = Str2((__Float)oIvMaster.FIELDGET(FieldSymbols._fano), 7);
            oIvMaster.FIELDPUT(FieldSymbols._faddr1, aTemArr[FPFunctions.A_ADDRESS1 - 1]);
            oIvMaster.FIELDPUT(FieldSymbols._faddr2, aTemArr[FPFunctions.A_ADDRESS2 - 1]);
            // Prefix is filled only when the stored one is empty and the file has one. Otherwise
            // the local copy takes the stored value, so the lookup rebuild below uses what is on
            // the record.
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._fpref)) && !Empty(prefixName))
            {
                anyFieldChanged = true;
                oIvMaster.FIELDPUT(FieldSymbols._fpref, prefixName);
            }
            else
            {
                prefixName = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fpref));
            }
            // First name is replaced only when the file's trimmed value is longer. A stored "J"
            // gives way to "JOHN", but a stored "JOHN" is kept over "J".
            if (SLen(RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffirst))) < SLen(RTrim(firstName)))
            {
                anyFieldChanged = true;
                oIvMaster.FIELDPUT(FieldSymbols._ffirst, firstName);
            }
            else
            {
                firstName = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffirst));
            }
            // A county already on the record wins and is carried into the receipt; an empty one is
            // filled from the zip lookup.
            if (!Empty(oIvMaster.FIELDGET(FieldSymbols._fcounty)))
            {
                countyCode = (string)oIvMaster.FIELDGET(FieldSymbols._fcounty);
            }
            else
            {
                oIvMaster.FIELDPUT(FieldSymbols._fcounty, countyCode);
            }
            // Last name is never overwritten on an update; the stored value is used for the lookup
            // rebuild.
            lastName = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._flast));
            // Middle name follows the same longer-wins rule as first name.
            if (SLen(RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fmiddle))) < SLen(RTrim(middleName)))
            {
                anyFieldChanged = true;
                oIvMaster.FIELDPUT(FieldSymbols._fmiddle, middleName);
            }
            else
            {
                middleName = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fmiddle));
            }
            // Suffix is written whenever the stored one is empty, even if the file's suffix is
            // also empty, and that alone marks the name as changed.
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._fsuff)))
            {
                anyFieldChanged = true;
                oIvMaster.FIELDPUT(FieldSymbols._fsuff, nameSuffix);
            }
            else
            {
                nameSuffix = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fsuff));
            }
            // _flookup is rebuilt only when prefix, first, middle or suffix was written above.
            if (anyFieldChanged)
            {
                oIvMaster.FIELDPUT(FieldSymbols._flookup, ZipCodes.Functions.XMakeName(prefixName, firstName, middleName, lastName, nameSuffix, 50, 5));
            }
            // The file's phone goes into _ft1 only when that slot is empty; otherwise it stays in
            // phoneNumber for the extra-phone block.
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft1)))
            {
                oIvMaster.FIELDPUT(FieldSymbols._ft1, phoneNumber); phoneNumber = Space(0);
            }
            // Employer, occupation code and occupation name are overwritten when they differ from
            // the stored value and the new value is not empty, so an empty value in the file never
            // clears a stored one.
            if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(FieldSymbols._fcompany), employerName) && !Empty(employerName))
            {
                oIvMaster.FIELDPUT(FieldSymbols._fcompany, employerName);
            }
            if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(FieldSymbols._focc), occupationCode) && !Empty(occupationCode))
            {
                oIvMaster.FIELDPUT(FieldSymbols._focc, occupationCode);
            }
            if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(FieldSymbols._foccu), occupationName) && !Empty(occupationName))
            {
                oIvMaster.FIELDPUT(FieldSymbols._foccu, occupationName);
            }
        }
        // Text of the first two phone slots, used to detect a phone number the record already
        // holds.
        phoneSearchText = (string)(oIvMaster.FIELDGET(FieldSymbols._ft1) + oIvMaster.FIELDGET(FieldSymbols._ft2));

        // _fupdate only moves forward: it is replaced when this transaction's date is later than
        // the stored one.
        if (transactionDate > (__Date)oIvMaster.FIELDGET(FieldSymbols._fupdate))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fupdate, transactionDate);
        }

        // In CODE order, the contribution code is padded to 10 and prefixed with "C", so "WEB2010"
        // becomes "CWEB2010   ". Its _facct supplies the credit account; a miss or an empty
        // account falls back to cDefRev.
        spareText = (bool)oIvComKsh.Seek("C" + PadR(oDCContCodeSLE.CurrentText, 10, " "), false, false) ? RTrim((string)oIvComKsh.FIELDGET(FieldSymbols._facct)) : Space(0);
        if (Empty(spareText)) { spareText = cDefRev; }
        // Each processed row appends exactly one receipt, linked to the master record by number
        // and dated with the possibly shifted transaction date.
        oIvRopnKsh.NoLockAppend();
        oIvRopnKsh.FIELDPUT(FieldSymbols._oano, Val(recordNumberText));
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocode, oDCContCodeSLE.CurrentText);
        oIvRopnKsh.FIELDPUT(FieldSymbols._odesc, oDCContDSLE.CurrentText);
        oIvRopnKsh.FIELDPUT(FieldSymbols._odate, transactionDate);
        oIvRopnKsh.FIELDPUT(FieldSymbols._oamt, amount);
        // In both layouts of _ocrd the reference starts at position 31. PayPal rows have 20 spaces
        // plus "P" padded to 10 before it; other rows have 30 spaces.
        if (__Usual.__InexactEquals(lPayPal, true))
        {
            oIvRopnKsh.FIELDPUT(FieldSymbols._ocrd, Space(20) + PadR("P", 10, " ") + transactionCodeText);
        }
        else
        {
            oIvRopnKsh.FIELDPUT(FieldSymbols._ocrd, Space(30) + transactionCodeText);
        }
        oIvRopnKsh.FIELDPUT(FieldSymbols._otype, cDefCType);
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocounty, countyCode);
        oIvRopnKsh.FIELDPUT(FieldSymbols._otrans, nNewTrans);
        // A_ABROAD "1" adds a comment. MergeImport4 has already replaced the state column with
        // "ZZ" for such rows, so _fstate above received "ZZ".
        if (__Usual.__InexactEquals(aTemArr[FPFunctions.A_ABROAD - 1], "1"))
        {
            oIvRopnKsh.FIELDPUT(FieldSymbols._ocommnt, "US Citizen Living Abroad");
        }
        // When cDefCType is "OT", the receipt gets no marker and none of the fields below. Any
        // other type sets the marker and fills those fields.
        if (__StringEquals(cDefCType, "OT"))
        {
            typeMarker = Space(1);
        }
        else
        {
            typeMarker = "*";
            oIvRopnKsh.FIELDPUT(FieldSymbols._occi, "V");
            oIvRopnKsh.FIELDPUT(FieldSymbols._opgyr, cDefPGYR);
            // The category is the first three characters of cDefCat, with "I" appended when the
            // amount is over 200. With cDefCat "ABCD", 250.00 gives "ABCI" and 200.00 gives "ABC".
            oIvRopnKsh.FIELDPUT(FieldSymbols._ocat, amount > (__Float)200 ? SubStr3(cDefCat, 1, 3) + "I" : SubStr3(cDefCat, 1, 3));
            oIvRopnKsh.FIELDPUT(FieldSymbols._odr, cDefChk);
            oIvRopnKsh.FIELDPUT(FieldSymbols._ocr, spareText);
        }
        oIvRopnKsh.FIELDPUT(FieldSymbols._olog, ZipCodes.Functions.GLOcOPERATOR);
        oIvRopnKsh.XReplQ(true, true);
        // Fdt is set after the XReplQ call. It is the DToS date text followed by the time text, as
        // in "yyyymmdd" + "10:15 PM".
        oIvRopnKsh.FIELDPUT(FieldSymbols.Fdt, transactionDateText + transactionTimeText);
        if (!Empty(typeMarker))
        {
            // _frecpt is refreshed from XopnCount for this record number only when the receipt
            // type is not "OT".
            oIvMaster.FIELDPUT(FieldSymbols._frecpt, ZipCodes.Functions.XopnCount((int)Val(recordNumberText), oIvRopnKsh, false));
        }
        // A new email is stored only when the master already has a different one, compared without
        // regard to case. It goes to the oIvMastr2 record with the same number, which is appended
        // if the seek fails. When the master email is empty, nothing is written here.
        if (!Empty(emailAddress))
        {
            if (!Empty(oIvMaster.FIELDGET(FieldSymbols._femail)) && Upper(emailAddress) != Upper((string)oIvMaster.FIELDGET(FieldSymbols._femail)))
            {
                if (!(bool)oIvMastr2.Seek(Val(recordNumberText), false, false))
                {
                    oIvMastr2.NoLockAppend();
                    oIvMastr2.FIELDPUT(FieldSymbols._fano, Val(recordNumberText));
                    oIvMastr2.XReplQ();
                }
                oIvMastr2.FIELDPUT(FieldSymbols._femail, emailAddress);
                oIvMastr2.XReplDT();
            }
        }
        // phoneNumber is still set only when _ft1 was already taken. It is added when it does not
        // occur in the text of _ft1, _ft2, _ft3 and _ffax. It goes to the first empty slot of
        // _ft3, _ft2 or _ffax; when all three are filled it is dropped.
        if (!Empty(phoneNumber))
        {
            phoneSearchText = (string)((__Usual)phoneSearchText + oIvMaster.FIELDGET(FieldSymbols._ft3) + oIvMaster.FIELDGET(FieldSymbols._ffax));
            if (!Instr(AllTrim(phoneNumber), phoneSearchText))
            {
                if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft3)))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._ft3, phoneNumber);
                    oIvMaster.FIELDPUT(FieldSymbols._ft3desc, "Website Entry");
                }
                else if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft2)))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._ft2, phoneNumber);
                    oIvMaster.FIELDPUT(FieldSymbols._ft2desc, "Website Entry");
                }
                else if (Empty(oIvMaster.FIELDGET(FieldSymbols._ffax)))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._ffax, phoneNumber);
                }
            }
        }
        // When nAdd is 1, the record is written only if the field snapshot changed. For 0 and
        // every other value, XReplDT is always called.
        if (__Usual.__InexactEquals(nAdd, 1))
        {
            currentFieldArray = ZipCodes.Functions.dbFldArr(oIvMaster);
            if (!ZipCodes.Functions.ACompare(originalFieldArray, currentFieldArray))
            {
                oIvMaster.XReplDT();
            }
        }
        else
        {
            oIvMaster.XReplDT();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// PayPal version of AddChange4. aName comes from SepName, aAddress from AddressParse, aOption2
    /// from Option2Parse, and aTemArr supplies date, amount, id and email. Locals are filled by
    /// position: aName[1..4] into lastNameP..address1P, aAddress[0..4] into cityP..zipRawP. The
    /// master fields receive them in that same order, so aName[1] reaches _ffirst and aAddress[0]
    /// reaches _faddr1. The date is not shifted by time of day.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nAdd", "aTemArr", "aName", "aAddress", "aOption2", "nNewTrans" })]
    public virtual __Usual AddChange4P(params __Usual[] args)
    {
        int argCount = args != null ? args.Length : 0;
        __Usual nAdd = argCount >= 1 ? args[0] : __Usual._NIL;
        __Array aTemArr = (__Array)(argCount >= 2 ? args[1] : __Usual._NIL);
        __Array aName = (__Array)(argCount >= 3 ? args[2] : __Usual._NIL);
        __Array aAddress = (__Array)(argCount >= 4 ? args[3] : __Usual._NIL);
        __Array aOption2 = (__Array)(argCount >= 5 ? args[4] : __Usual._NIL);
        __Usual nNewTrans = argCount >= 6 ? args[5] : __Usual._NIL;

        string firstNameP = "";
        string middleNameP = "";
        string lastNameP = (string)aName[1];
        string suffixP = (string)aName[2];
        string greetingP = (string)aName[3];
        string address1P = (string)aName[4];
        string address2P = "";
        string cityP = (string)aAddress[0];
        string zipCodeP = (string)aAddress[1];
        string countyP = (string)aAddress[2];
        string stateP = (string)aAddress[3];
        string zipRawP = (string)aAddress[4];
        // phoneP holds the trimmed A_EMAILADDR column and is used below as the email value;
        // phoneSearchP is item 3 of aOption2, passed through XFixPhone.
        string phoneP = LTrim((string)aTemArr[FPFunctions.A_EMAILADDR - 1]);
        string phoneSearchP = ZipCodes.Functions.XFixPhone((string)aOption2[3]);
        string countyCodeP;
        ushort CongressDistrictP, SenateDistrictP, HouseDistrictP;
        bool rowChanged;
        string typeMarkerP;
        __Array fieldArrayP;
        __Array originalArrayP = default;
        __Array zipLookupArrayP;
        __Float amountP;
        __Date transactionDateP;
        string dateTextP;
        string transactionDateTextP;
        string occupationCodeP;
        string occupationNameP;
        string employerCodeP;
        string emailP;
        string occupationP;
        string phoneAllP;

        if (lCllC)
        {
            // Same all-lower-case test as AddChange4, but applied to the aName[1], aName[3],
            // aAddress[0] and aAddress[2] values.
            if (__StringEquals(lastNameP, Lower(lastNameP)) || __StringEquals(greetingP, Lower(greetingP)) || __StringEquals(cityP, Lower(cityP)) || __StringEquals(countyP, Lower(countyP)))
            {
                lastNameP = Upper(lastNameP); suffixP = Upper(suffixP); greetingP = Upper(greetingP); address1P = Upper(address1P);
                cityP = Upper(cityP); zipCodeP = Upper(zipCodeP); countyP = Upper(countyP);
            }
        }

        countyCodeP = Space(0);
        CongressDistrictP = 0; SenateDistrictP = 0; HouseDistrictP = 0;
        // The zip lookup uses zipRawP (aAddress[4]). A hit also replaces stateP with element 0 of
        // the result, so the parsed state text is used only when the zip is unknown.
        zipLookupArrayP = ZipCodes.Functions.AZipFind(SubStr3(zipRawP, 1, 5));
        if (!Empty(zipLookupArrayP))
        {
            stateP = (string)zipLookupArrayP[0];
            countyCodeP = (string)zipLookupArrayP[2];
            CongressDistrictP = (ushort)zipLookupArrayP[4];
            SenateDistrictP = (ushort)zipLookupArrayP[5];
            HouseDistrictP = (ushort)zipLookupArrayP[6];
        }
        // The date comes from A_DATE, trying CToD first and then SToD with hyphens removed. The
        // raw A_DT column is appended unchanged to the DToS text for Fdt.
        transactionDateP = CToD((string)aTemArr[FPFunctions.A_DATE - 1]);
        if (Empty(transactionDateP))
        {
            transactionDateP = SToD(StrTran(aTemArr[FPFunctions.A_DATE - 1], "-"));
        }
        dateTextP = DToS(transactionDateP);
        transactionDateTextP = (string)aTemArr[FPFunctions.A_DT - 1];
        // Commas are removed before Val, so "1,250.00" becomes 1250.00 instead of stopping at the
        // comma.
        amountP = (__Float)Val(StrTran(aTemArr[FPFunctions.A_AMOUNT - 1], ","));
        // occupationNameP holds the PayPal transaction id column and ends up in the receipt's
        // _ocrd.
        occupationNameP = LTrim((string)aTemArr[FPFunctions.A_PP_TRANS_ID - 1]);
        occupationP = RTrim((string)aOption2[0]);
        emailP = RTrim((string)aOption2[1]);
        // emailP (aOption2[1]) is the text searched in the OccuDesc order, and a hit gives
        // employerCodeP from _fcode. The order is put back to CODE for the contribution-code seek.
        oIvComKsh.SetOrder("OccuDesc");
        if (!Empty(emailP) && (bool)oIvComKsh.Seek(Upper(emailP), false, false))
        {
            employerCodeP = RTrim((string)oIvComKsh.FIELDGET(FieldSymbols._fcode));
        }
        else
        {
            employerCodeP = Space(0);
        }
        oIvComKsh.SetOrder("CODE");

        if (lCllC)
        {
            // Case pass over the same positional values; slots 5 and 6 are placeholders and are
            // not read back.
            __Usual[] caseFields = new __Usual[] { middleNameP, lastNameP, suffixP, greetingP, address1P, Space(0), Space(0), cityP, zipCodeP, countyP, emailP, occupationP };
            this.LowCaseFields(caseFields);
            middleNameP = (string)caseFields[0];
            lastNameP = (string)caseFields[1];
            suffixP = (string)caseFields[2];
            greetingP = (string)caseFields[3];
            address1P = (string)caseFields[4];
            cityP = (string)caseFields[7];
            zipCodeP = (string)caseFields[8];
            countyP = (string)caseFields[9];
            emailP = (string)caseFields[10];
            occupationP = (string)caseFields[11];
        }
        // emailP and occupationP are passed through XReduce with widths 30 and 40, then stored in
        // _foccu and oIvMastr2's _fempl respectively.
        emailP = ZipCodes.Functions.XReduce(emailP, 30, true, false);
        occupationP = ZipCodes.Functions.XReduce(occupationP, 40, true, false);

        if (__Usual.__InexactEquals(nAdd, 0))
        {
            oIvMaster.SetOrder("FILE");
            oIvMaster.GoBottom();
            // firstNameP carries the new record number as width-7 text, one more than the last
            // _fano in FILE order.
            firstNameP = Str2((__Float)(oIvMaster.FIELDGET(FieldSymbols._fano) + 1), 7);
            oIvMaster.NoLockAppend();
            oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
            oIvMaster.FIELDPUT(FieldSymbols._fano, Val(firstNameP));
            oIvMaster.FIELDPUT(FieldSymbols._fpref, middleNameP);
            oIvMaster.FIELDPUT(FieldSymbols._ffirst, lastNameP);
            oIvMaster.FIELDPUT(FieldSymbols._fmiddle, suffixP);
            oIvMaster.FIELDPUT(FieldSymbols._flast, greetingP);
            oIvMaster.FIELDPUT(FieldSymbols._fsuff, address1P);
            oIvMaster.FIELDPUT(FieldSymbols._fgreeting, address2P);
            oIvMaster.FIELDPUT(FieldSymbols._faddr1, cityP);
            oIvMaster.FIELDPUT(FieldSymbols._faddr2, zipCodeP);
            oIvMaster.FIELDPUT(FieldSymbols._fcity, countyP);
            oIvMaster.FIELDPUT(FieldSymbols._fstate, stateP);
            oIvMaster.FIELDPUT(FieldSymbols._fzip, zipRawP);
            // phoneSearchP is cleared once it is stored in _ft1, so the extra-phone block below
            // skips it.
            oIvMaster.FIELDPUT(FieldSymbols._ft1, phoneSearchP); phoneSearchP = Space(0);
            oIvMaster.FIELDPUT(FieldSymbols._fcounty, countyCodeP);
            oIvMaster.FIELDPUT(FieldSymbols._fedate, dToday);
            oIvMaster.FIELDPUT(FieldSymbols._fhouse, HouseDistrictP);
            oIvMaster.FIELDPUT(FieldSymbols._fsenate, SenateDistrictP);
            oIvMaster.FIELDPUT(FieldSymbols._fcong, CongressDistrictP);
            oIvMaster.FIELDPUT(FieldSymbols._fahw, "H");
            oIvMaster.XReplQ(true, true);
            // A new record always has its lookup built after the date check below.
            rowChanged = true;
        }
        else
        {
            // Update path: snapshot first, then address fields overwritten from aAddress[0], [1]
            // and [2], with state and zip taken from the lookup or the parse.
            originalArrayP = ZipCodes.Functions.dbFldArr(oIvMaster);
            rowChanged = false;
            oIvMaster.FIELDPUT(FieldSymbols._fcity, aAddress[2]);
            oIvMaster.FIELDPUT(FieldSymbols._fstate, stateP);
            oIvMaster.FIELDPUT(FieldSymbols._fzip, zipRawP);
            firstNameP = Str2((__Float)oIvMaster.FIELDGET(FieldSymbols._fano), 7);
            oIvMaster.FIELDPUT(FieldSymbols._faddr1, aAddress[0]);
            oIvMaster.FIELDPUT(FieldSymbols._faddr2, aAddress[1]);
            // The same merge rules as AddChange4 apply by position: empty prefix filled, longer
            // first and middle win, last (greetingP) taken from the record, and an empty suffix
            // slot always written.
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._fpref)) && !Empty(middleNameP))
            {
                oIvMaster.FIELDPUT(FieldSymbols._fpref, middleNameP);
                rowChanged = true;
            }
            else
            {
                middleNameP = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fpref));
            }
            if (SLen(RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffirst))) < SLen(RTrim(lastNameP)))
            {
                oIvMaster.FIELDPUT(FieldSymbols._ffirst, lastNameP);
                rowChanged = true;
            }
            else
            {
                lastNameP = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffirst));
            }
            if (!Empty(oIvMaster.FIELDGET(FieldSymbols._fcounty)))
            {
                countyCodeP = (string)oIvMaster.FIELDGET(FieldSymbols._fcounty);
            }
            else
            {
                oIvMaster.FIELDPUT(FieldSymbols._fcounty, countyCodeP);
            }
            greetingP = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._flast));
            if (SLen(RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fmiddle))) < SLen(RTrim(suffixP)))
            {
                oIvMaster.FIELDPUT(FieldSymbols._fmiddle, suffixP);
                rowChanged = true;
            }
            else
            {
                suffixP = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fmiddle));
            }
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._fsuff)))
            {
                oIvMaster.FIELDPUT(FieldSymbols._fsuff, address1P);
                rowChanged = true;
            }
            else
            {
                address1P = RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fsuff));
            }
            if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft1)))
            {
                oIvMaster.FIELDPUT(FieldSymbols._ft1, phoneSearchP); phoneSearchP = Space(0);
            }
        }
        // Text of the first two phone slots, used for the duplicate test below.
        phoneAllP = (string)(oIvMaster.FIELDGET(FieldSymbols._ft1) + oIvMaster.FIELDGET(FieldSymbols._ft2));
        if (transactionDateP > (__Date)oIvMaster.FIELDGET(FieldSymbols._fupdate))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fupdate, transactionDateP);
        }
        if (rowChanged)
        {
            // The lookup is rebuilt from the five positional values, which now hold stored values
            // wherever the record kept its own.
            oIvMaster.FIELDPUT(FieldSymbols._flookup, ZipCodes.Functions.XMakeName(middleNameP, lastNameP, suffixP, greetingP, address1P, 50, 5));
        }
        // The contribution code's account is looked up under the CODE order restored above,
        // falling back to cDefRev.
        occupationCodeP = (bool)oIvComKsh.Seek("C" + PadR(oDCContCodeSLE.CurrentText, 10, " "), false, false) ? RTrim((string)oIvComKsh.FIELDGET(FieldSymbols._facct)) : Space(0);
        if (Empty(occupationCodeP)) { occupationCodeP = cDefRev; }
        oIvRopnKsh.NoLockAppend();
        oIvRopnKsh.FIELDPUT(FieldSymbols._oano, Val(firstNameP));
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocode, oDCContCodeSLE.CurrentText);
        oIvRopnKsh.FIELDPUT(FieldSymbols._odesc, oDCContDSLE.CurrentText);
        oIvRopnKsh.FIELDPUT(FieldSymbols._odate, transactionDateP);
        oIvRopnKsh.FIELDPUT(FieldSymbols._oamt, amountP);
        // The PayPal layout is always used here: 20 spaces, "P" padded to 10, then the transaction
        // id.
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocrd, Space(20) + PadR("P", 10, " ") + occupationNameP);
        oIvRopnKsh.FIELDPUT(FieldSymbols._otype, cDefCType);
        oIvRopnKsh.FIELDPUT(FieldSymbols._ocounty, countyCodeP);
        oIvRopnKsh.FIELDPUT(FieldSymbols._otrans, nNewTrans);
        // Same rule as AddChange4: "OT" receipts get no marker and no extra fields, and any other
        // type gets "V", year, category, debit and credit.
        if (__StringEquals(cDefCType, "OT"))
        {
            typeMarkerP = Space(1);
        }
        else
        {
            typeMarkerP = "*";
            oIvRopnKsh.FIELDPUT(FieldSymbols._occi, "V");
            oIvRopnKsh.FIELDPUT(FieldSymbols._opgyr, cDefPGYR);
            oIvRopnKsh.FIELDPUT(FieldSymbols._ocat, amountP > (__Float)200 ? SubStr3(cDefCat, 1, 3) + "I" : SubStr3(cDefCat, 1, 3));
            oIvRopnKsh.FIELDPUT(FieldSymbols._odr, cDefChk);
            oIvRopnKsh.FIELDPUT(FieldSymbols._ocr, occupationCodeP);
        }
        oIvRopnKsh.FIELDPUT(FieldSymbols._olog, ZipCodes.Functions.GLOcOPERATOR);
        oIvRopnKsh.XReplQ(true, true);
        oIvRopnKsh.FIELDPUT(FieldSymbols.Fdt, dateTextP + transactionDateTextP);
        if (!Empty(typeMarkerP))
        {
            oIvMaster.FIELDPUT(FieldSymbols._frecpt, ZipCodes.Functions.XopnCount((int)Val(firstNameP), oIvRopnKsh, false));
        }
        // A non-empty occupationP guarantees an oIvMastr2 record for this number, appending one if
        // the seek fails, and stores occupationP in _fempl when it differs.
        if (!Empty(occupationP))
        {
            if (!(bool)oIvMastr2.Seek(Val(firstNameP), false, false))
            {
                oIvMastr2.NoLockAppend();
                oIvMastr2.FIELDPUT(FieldSymbols._fano, Val(firstNameP));
                oIvMastr2.XReplQ(true);
            }
            if (__Usual.__InexactNotEquals(oIvMastr2.FIELDGET(FieldSymbols._fempl), occupationP) && !Empty(occupationP))
            {
                oIvMastr2.FIELDPUT(FieldSymbols._fempl, occupationP);
                oIvMastr2.XReplDT();
            }
        }
        // _focc and _foccu are each written with their own XReplDT when they differ and the new
        // value is not empty.
        if (!Empty(employerCodeP + emailP))
        {
            if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(FieldSymbols._focc), employerCodeP) && !Empty(employerCodeP))
            {
                oIvMaster.FIELDPUT(FieldSymbols._focc, employerCodeP);
                oIvMaster.XReplDT();
            }
            if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(FieldSymbols._foccu), emailP) && !Empty(emailP))
            {
                oIvMaster.FIELDPUT(FieldSymbols._foccu, emailP);
                oIvMaster.XReplDT();
            }
        }
        // The email value (phoneP) is handled as in AddChange4: it goes to oIvMastr2 only when the
        // master already holds a different email.
        if (!Empty(phoneP))
        {
            if (!Empty(oIvMaster.FIELDGET(FieldSymbols._femail)) && Upper(phoneP) != Upper((string)oIvMaster.FIELDGET(FieldSymbols._femail)))
            {
                if (!(bool)oIvMastr2.Seek(Val(firstNameP), false, false))
                {
                    oIvMastr2.NoLockAppend();
                    oIvMastr2.FIELDPUT(FieldSymbols._fano, Val(firstNameP));
                    oIvMastr2.XReplQ();
                }
                oIvMastr2.FIELDPUT(FieldSymbols._femail, phoneP);
                oIvMastr2.XReplDT();
            }
        }
        if (!Empty(phoneSearchP))
        {
            // The duplicate test covers _ft1, _ft2, _ft3 and _ft4. A new number fills _ft3 first,
            // then _ffax, then _ft2, and is dropped when all three are filled.
            phoneAllP = (string)((__Usual)phoneAllP + oIvMaster.FIELDGET(FieldSymbols._ft3) + oIvMaster.FIELDGET(FieldSymbols._ft4));
            if (!Instr(AllTrim(phoneSearchP), phoneAllP))
            {
                if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft3)))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._ft3, phoneSearchP);
                    oIvMaster.FIELDPUT(FieldSymbols._ft3desc, "Website Entry");
                }
                else if (Empty(oIvMaster.FIELDGET(FieldSymbols._ffax)))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._ffax, phoneSearchP);
                }
                else if (Empty(oIvMaster.FIELDGET(FieldSymbols._ft2)))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._ft2, phoneSearchP);
                    oIvMaster.FIELDPUT(FieldSymbols._ft2desc, "Website Entry");
                }
            }
        }
        // The snapshot comparison limits the final write to changed records only when nAdd is 1.
        if (__Usual.__InexactEquals(nAdd, 1))
        {
            fieldArrayP = ZipCodes.Functions.dbFldArr(oIvMaster);
            if (!ZipCodes.Functions.ACompare(originalArrayP, fieldArrayP))
            {
                oIvMaster.XReplDT();
            }
        }
        else
        {
            oIvMaster.XReplDT();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Splits a PayPal address cell into at least six items. Everything up to the first colon is
    /// dropped, and the rest is split on commas. For "X, Y, ST 12345" the three parts move right
    /// one slot, giving [0] "X", [1] "", [2] "Y", [3] "ST ", [4] "12345". With four comma parts no
    /// move happens.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cAddress" })]
    public virtual __Usual AddressParse(params __Usual[] args)
    {
        __Usual cAddress = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Array aTemArr;
        uint nIdx;
        string crest = "";

        // When there is no colon, At returns 0 and the whole string is kept.
        cAddress = LTrim(SubStr2((string)cAddress, At(":", (string)cAddress) + 1));
        aTemArr = ZipCodes.Functions.XComma2Array((string)cAddress, false, 0);
        nIdx = ALen(aTemArr);
        // The array is padded with empty strings until it has five items, so the indexing below
        // cannot go out of range.
        while (nIdx <= 4)
        {
            AAdd(aTemArr, Space(0)); nIdx = nIdx + 1;
        }
        // With only three parts, [3] is empty, and [1] and [2] move to [2] and [3], leaving [1]
        // empty.
        if (Empty(aTemArr[3]) && !Empty(aTemArr[1]))
        {
            aTemArr[3] = aTemArr[2];
            aTemArr[2] = aTemArr[1];
            aTemArr[1] = Space(0);
        }

        // A sixth item is appended, and [3] is then split at its last space: the text up to and
        // including that space stays in [3], and the trimmed remainder goes to [4].
        AAdd(aTemArr, Space(1));
        crest = AllTrim((string)aTemArr[3]);

        if (Instr(Space(1), crest))
        {
            aTemArr[3] = SubStr3(crest, 1, RAt(" ", crest));
            aTemArr[4] = LTrim(SubStr2(crest, RAt(" ", crest)));
        }
        else
        {
            // A value with no space, such as a lone zip, goes entirely to [4], and [3] becomes
            // empty.
            aTemArr[4] = crest;
            aTemArr[3] = Space(0);
        }
        return aTemArr;
    }

    /// <summary>
    /// The base handler runs first. Then, unless SkipEdit is set, a click on the PayPal checkbox
    /// calls SwitchForm to reapply the mode's defaults.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl = (VO.Control)__Usual.ToObject(__Usual.ToObject(oControlEvent) != null ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
        base.ButtonClick(oControlEvent);
        if (!(bool)SkipEdit)
        {
            if ((__Symbol)oControl.NameSym == FieldSymbols._paypalcbx)
            {
                SwitchForm();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// After the base handler, edits to the vendor code or vendor description clear and disable the
    /// expense code while the vendor code is empty, and enable it again once a vendor is entered.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object oControl = __Usual.ToObject(__Usual.ToObject(oControlEvent) != null ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
        base.EditChange(oControlEvent);
        if (!lSkipEdit)
        {
            if ((__Symbol)IVarGet(oControl, "NameSym") == FieldSymbols._vendorsle || (__Symbol)IVarGet(oControl, "NameSym") == FieldSymbols._vendescsle)
            {
                if (Empty(oDCVendorSLE.CurrentText))
                {
                    oDCExpCodeSLE.Buffer = Space(0);
                    oDCExpCodeSLE.Disable();
                }
                else
                {
                    oDCExpCodeSLE.Enable();
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// nParact 1 puts the form in its editable state for the current mode and hides the progress
    /// controls. Any other value disables every input and shows the progress bar and counters, as
    /// MergeImport4 does with 0 before its loop.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParact, 1))
        {
            oDCPayPalCBX.Enable();
            oDCFileNameSLE.Enable();
            oDCImportNameFx.Enable();
            oCCPBSelect.Enable();
            oDCCapsCBX.Enable();
            oDCMultipleCBX.Enable();
            // Non-PayPal mode enables only the time zone group. PayPal mode enables the vendor
            // controls, and the expense code only when a vendor is already entered.
            if (__Usual.__InexactEquals(oDCPayPalCBX.Checked, false))
            {
                oDCTimeZoneSLE.Enable();
                oDCBankTimeSLE.Enable();
                oDCTimezoneFx.Enable();
                oDCBankCloseFx.Enable();
                oDCTimeGB.Enable();
            }
            else
            {
                oDCVendorFx.Enable();
                oDCVendorSLE.Enable();
                oDCVenDescSLE.Enable();
                oDCExpenseFx.Enable();
                if (!Empty(oDCVendorSLE.CurrentText))
                {
                    oDCExpCodeSLE.Enable();
                }
            }
            oDCContCodeSLE.Enable();
            oDCContDSLE.Enable();
            oCCPBStart.Enable();
            oDCPrintBar.Hide();
            oDCInFileFx.Hide();
            oDCFxInFile.Hide();
            oDCProcessedFx.Hide();
            oDCFxProcessed.Hide();
            oDCAddedFx.Hide();
            oDCFxAdded.Hide();
            oDCUpdatedFx.Hide();
            oDCFxUpdated.Hide();
        }
        else
        {
            oDCPayPalCBX.Disable();
            oDCVendorFx.Disable();
            oDCVendorSLE.Disable();
            oDCVenDescSLE.Disable();
            oDCExpenseFx.Disable();
            oDCExpCodeSLE.Disable();
            oDCFileNameSLE.Disable();
            oDCImportNameFx.Disable();
            oCCPBSelect.Disable();
            oDCCapsCBX.Disable();
            oDCMultipleCBX.Disable();
            oDCTimeZoneSLE.Disable();
            oDCBankTimeSLE.Disable();
            oDCTimezoneFx.Disable();
            oDCBankCloseFx.Disable();
            oDCTimeGB.Disable();
            oDCContCodeSLE.Disable();
            oDCContDSLE.Disable();
            oCCPBStart.Disable();
            oDCPrintBar.Show();
            oDCInFileFx.Show();
            oDCFxInFile.Show();
            oDCProcessedFx.Show();
            oDCFxProcessed.Show();
            oDCAddedFx.Show();
            oDCFxAdded.Show();
            oDCUpdatedFx.Show();
            oDCFxUpdated.Show();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Two passes over the import file. The first counts lines to size the progress bar. The second
    /// parses, matches and writes each row and logs it to TEM.TXT. Afterwards it writes one expense
    /// record per PayPal fee date when a vendor is set, and saves the last transaction number. It
    /// returns false when the file cannot be opened or read, otherwise true unless aborted.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual MergeImport4(params __Usual[] args)
    {
        __Array aNames = default, aAddr = default, aNote = default;
        __Date dTemDate = default;
        void* pTemFile;
        uint nGone;
        string lcData = "";
        ushort nMaxField;
        bool lPayPal;
        __Array aDTArray;
        string lcDate = "";
        __Float _Fee, _Amount;
        int add;
        uint nPos;
        uint nTemTrans;
        __Array aTemArr;
        string lcTemp = "";
        string lcQ1 = "";
        string svLLast = "", svFFirst = "", svMidd = "", svPrefix = "", svSuffix = "", svAddress1 = "", svCity = "", svPServer = "";
        uint nVendor;
        string cExpCode = "";
        string lcTerm = "";

        // ~~~ ZERO THINGS: ~~~~~~~~
        nTemTrans = ZipCodes.Functions.XGiveMeANumber(FieldSymbols._tno);
        lPayPal = (bool)oDCPayPalCBX.Checked;
        nVendor = (uint)oDCVendorSLE.Buffer;
        cExpCode = (string)oDCExpCodeSLE.CurrentText;
        aDTArray = new __Array(new __Usual[0]);
        // nMaxField is 22 for web files and 40 for PayPal; the column-count check below applies
        // only to web files.
        nMaxField = (ushort)(!lPayPal ? 22 : 40);
        // These A_* globals are the column positions that AddChange4 and AddChange4P read, so they
        // must be assigned before the loop. The PayPal map sets only the columns that PayPal rows
        // use.
        if (!lPayPal)
        {
            FPFunctions.A_PREFIX = 2;
            FPFunctions.A_FIRSTNAME = 3;
            FPFunctions.A_MNAME = 4;
            FPFunctions.A_LASTNAME = 5;
            FPFunctions.A_SUFFIX = 6;
            FPFunctions.A_ADDRESS1 = 7;
            FPFunctions.A_ADDRESS2 = 8;
            FPFunctions.A_RCITY = 9;
            FPFunctions.A_RSTATE = 10;
            FPFunctions.A_ZIP5 = 11;
            FPFunctions.A_EMPLOYER = 12;
            FPFunctions.A_OCCUPATION = 13;
            FPFunctions.A_DT = 14;
            FPFunctions.A_AMOUNT = 15;
            FPFunctions.A_AUTH_SINGLE = 16;
            FPFunctions.A_EMAILADDR = 17;
            FPFunctions.A_UDEF1 = 18;
            FPFunctions.A_AREACODE = 19;
            FPFunctions.A_PHONE1 = 20;
            FPFunctions.A_COUNTRY = 21;
            FPFunctions.A_ABROAD = 22;
            FPFunctions.A_T_NUMBER = 1;
        }
        else
        {
            FPFunctions.A_DATE = 1;
            FPFunctions.A_DT = 2;
            FPFunctions.A_FULLNAME = 4;
            FPFunctions.A_AMOUNT = 7;
            FPFunctions.A_PP_FEE = 8;
            FPFunctions.A_EMAILADDR = 10;
            FPFunctions.A_PP_TRANS_ID = 12;
            FPFunctions.A_UDEF1 = 21;
            FPFunctions.A_UDEF2 = 23;
            FPFunctions.A_ADDRESS1 = 34;
            FPFunctions.A_ADDRESS2 = 35;
            FPFunctions.A_RCITY = 36;
            FPFunctions.A_RSTATE = 37;
            FPFunctions.A_ZIP5 = 38;
        }
        nRecords = 0;

        // ~~~~ CREATE TEMP FILE & OPEN IMPORT FILE: ~~~~~~~~
        lcTemp = AllTrim((string)oDCFileNameSLE.Buffer);
        // TEM.TXT receives one "last,first,amount" line for each row that passes the header check.
        pTemFile = (void*)FCreate("TEM.TXT");
        FPFunctions.pIMPORT = (void*)FOpen2(lcTemp, 0);
        if ((IntPtr)FPFunctions.pIMPORT != F_ERROR)
        {
            // XCheckTerminator decides the line ending. CRLF files are counted with FReadLine2 and
            // single-character endings with XReadLine; any other result stops the import with a
            // message.
            lcTerm = FPFunctions.XCheckTerminator(FPFunctions.pIMPORT, 2048);
            oDCFxHelp.Buffer = "Counting Records";
            oDCFxInFile.Show();
            if (__StringEquals(lcTerm, "\r\n"))
            {
                while (!FEof((IntPtr)FPFunctions.pIMPORT))
                {
                    DoEvents();
                    lcQ1 = FReadLine2((IntPtr)FPFunctions.pIMPORT, 2048);
                    // nRecords counts every line, header included, and sizes the progress bar.
                    nRecords++;
                    oDCFxInFile.Buffer = Str2((__Float)nRecords, 7);
                }
            }
            else if (SLen(lcTerm) == 1)
            {
                while (!FEof((IntPtr)FPFunctions.pIMPORT))
                {
                    DoEvents();
                    lcQ1 = FPFunctions.XReadLine(FPFunctions.pIMPORT, 2048, lcTerm);
                    nRecords++;
                    oDCFxInFile.Buffer = Str2((__Float)nRecords, 7);
                }
            }
            else
            {
                ZipCodes.Functions.MsgBox("The system cannot import a file of this type.  Call tech support to see if there's an upgrade available.  You may first need to send Tordanix a sample of this file.", "Unrecognized file type (3)");
                oDCFxInFile.Hide();
                return false;
            }
        }
        else
        {
            ZipCodes.Functions.MsgBox("Couldn't open " + lcTemp, "File Open Error");
            oDCFileNameSLE.SetFocus();
            return false;
        }

        // The counters are reset, the progress bar is sized, and the controls switch to the
        // running state before the file is rewound for the second pass.
        nGone = 0;
        nAdded = 0; nChanged = 0;
        oDCPrintBar.InitShow(nRecords);
        EnableDisableControls(0);
        oDCFxInFile.Buffer = Str2((__Float)nRecords, 7);
        lcData = "Processing " + LTrim(Str2((__Float)nRecords, 7)) + " records in " + RTrim((string)oDCFileNameSLE.Buffer);
        oDCFxHelp.Buffer = lcData;
        lStartPrn = true; lAbortPrint = false;
        FSeek((__Usual)FPFunctions.pIMPORT, 0);

        while (!FEof((IntPtr)FPFunctions.pIMPORT))
        {
            // DoEvents keeps the window responsive during the loop, and it ends at the next row
            // once lAbortPrint is true.
            DoEvents();
            if (lAbortPrint) { break; }
            if (!__StringEquals(lcTerm, "\r\n"))
            {
                lcQ1 = FPFunctions.XReadLine(FPFunctions.pIMPORT, 2048, lcTerm);
            }
            else
            {
                lcQ1 = FReadLine((IntPtr)FPFunctions.pIMPORT, 2048);
            }
            aTemArr = ZipCodes.Functions.XComma2Array(lcQ1, false, 0);
            if (!lPayPal)
            {
                // Web rows with 20 or 21 fields are padded with empty strings to 22. Rows with
                // fewer than 20 fields are skipped without being logged, counted or advancing the
                // progress bar.
                if (ALen(aTemArr) < nMaxField)
                {
                    if (ALen(aTemArr) >= nMaxField - 2)
                    {
                        while (ALen(aTemArr) < nMaxField)
                        {
                            AAdd(aTemArr, "");
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            if (!lPayPal)
            {
                svLLast = AllTrim((string)aTemArr[FPFunctions.A_LASTNAME - 1]); svMidd = AllTrim((string)aTemArr[FPFunctions.A_MNAME - 1]); svFFirst = AllTrim((string)aTemArr[FPFunctions.A_FIRSTNAME - 1]);
                svPrefix = AllTrim((string)aTemArr[FPFunctions.A_PREFIX - 1]); svSuffix = AllTrim((string)aTemArr[FPFunctions.A_SUFFIX - 1]);
                svAddress1 = AllTrim((string)aTemArr[FPFunctions.A_ADDRESS1 - 1]); svCity = AllTrim((string)aTemArr[FPFunctions.A_RCITY - 1]);
                svPServer = ZipCodes.Functions.XFixZip(AllTrim((string)aTemArr[FPFunctions.A_ZIP5 - 1]), (string)aTemArr[FPFunctions.A_RSTATE - 1]);

                // An A_ABROAD value of "1" replaces the state column with "ZZ", which AddChange4
                // later stores as the state.
                if (__Usual.__InexactEquals(aTemArr[FPFunctions.A_ABROAD - 1], "1"))
                {
                    aTemArr[FPFunctions.A_RSTATE - 1] = "ZZ";
                }
                // With no middle name, the first name is split at its first space: "AB CD" becomes
                // first "AB" and middle "CD", and both are written back into the row.
                if (Empty(svMidd))
                {
                    nPos = At(Space(1), svFFirst);
                    if (nPos != 0)
                    {
                        lcQ1 = AllTrim(SubStr2(svFFirst, nPos));
                        svMidd = lcQ1;
                        svFFirst = SubStr3(svFFirst, 1, nPos - 1);
                        aTemArr[FPFunctions.A_FIRSTNAME - 1] = svFFirst;
                        aTemArr[FPFunctions.A_MNAME - 1] = svMidd;
                    }
                }
                //suffix
                if (Empty(svSuffix))
                {
                    // With no suffix, the last word of the last name is tested against the "~"
                    // list. "JR" matches through "JR~". A word that is the tail of a list entry,
                    // such as "I" inside "II~", matches as well.
                    nPos = RAt(Space(1), svLLast);
                    if (nPos != 0)
                    {
                        lcQ1 = AllTrim(SubStr2(svLLast, nPos));
                        if (Instr(Upper(lcQ1) + "~", "JR~SR~JR.~SR.~III~II~IV~PHD~"))
                        {
                            svSuffix = lcQ1;
                            svLLast = SubStr3(svLLast, 1, nPos - 1);
                            aTemArr[FPFunctions.A_LASTNAME - 1] = svLLast;
                            aTemArr[FPFunctions.A_SUFFIX - 1] = svSuffix;
                        }
                    }
                }
            }
            else
            {
                // PayPal rows take the five name parts from SepName on the full-name column.
                // Address, city and zip come from AddressParse on A_UDEF1 (items 0, 3 and 4), and
                // the extra items from Option2Parse on A_UDEF2.
                aNames = ZipCodes.Functions.SepName(AllTrim((string)aTemArr[FPFunctions.A_FULLNAME - 1]));
                svPrefix = (string)aNames[0];
                svFFirst = (string)aNames[1];
                svMidd = (string)aNames[2];
                svLLast = (string)aNames[3];
                svSuffix = (string)aNames[4];

                aAddr = (__Array)AddressParse(aTemArr[FPFunctions.A_UDEF1 - 1]);
                svAddress1 = (string)aAddr[0]; svCity = (string)aAddr[3];
                svPServer = (string)aAddr[4];
                aNote = (__Array)Option2Parse(aTemArr[FPFunctions.A_UDEF2 - 1]);
            }
            // A four-digit zip gets a leading zero, so "2134" becomes "02134".
            if (SLen(svPServer) == 4)
            {
                svPServer = "0" + svPServer;
            }
            // While no row has been processed, a row whose prefix reads "PREFIX" is treated as a
            // header and skipped without logging or counting.
            if (nGone == 0 && __StringEquals(Upper(svPrefix), "PREFIX"))
            {
            }
            else
            {
                // ChangeAdd searches oIvMaster in NAME order. A negative result writes no master
                // record or receipt, although the row is still logged and counted as processed. 0
                // adds a new record, and any positive value updates a matched one.
                add = ZipCodes.Functions.ChangeAdd(oIvMaster, "1", svFFirst, svMidd, svLLast, svSuffix, svAddress1, svCity, FPFunctions.cState, svPServer, Space(0), Space(0), true, "NAME");
                if (add >= 0)
                {
                    if (lPayPal)
                    {
                        AddChange4P(add, aTemArr, aNames, aAddr, aNote, ++nTemTrans);
                    }
                    else
                    {
                        AddChange4(add, aTemArr, ++nTemTrans, lPayPal);
                    }
                    if (add == 0)
                    {
                        oDCFxAdded.Buffer = Str2((__Float)(++nAdded), 7);
                    }
                    else if (add > 0)
                    {
                        oDCFxUpdated.Buffer = Str2((__Float)(++nChanged), 7);
                    }
                    // PayPal fees are added up per day. The date is the first 10 characters of
                    // A_DT, and the fee is rounded to 2 places. A fee above a quarter of the
                    // amount is divided by 100: amount 20.00 with fee 59 becomes 0.59.
                    if (lPayPal && nVendor != 0)
                    {
                        lcDate = SubStr3((string)aTemArr[FPFunctions.A_DT - 1], 1, 10);
                        dTemDate = CToD(lcDate);
                        if (Empty(dTemDate)) { dTemDate = SToD(StrTran(lcDate, "-")); }
                        _Amount = (__Float)Val((string)aTemArr[FPFunctions.A_AMOUNT - 1]);
                        _Fee = (__Float)Round(Val((string)aTemArr[FPFunctions.A_PP_FEE - 1]), 2);
                        if (_Fee > _Amount / (__Float)4) { _Fee = (__Float)Round((__Usual)(_Fee / (__Float)100), 2); }
                        // aDTArray holds {date, fee total} pairs, and AScan returns a 1-based
                        // position or 0, so a new date appends a pair and an existing date adds to
                        // its total.
                        nPos = AScan(aDTArray, new __Usual((object)new CodeBlock(new ValueMapper<__Usual, __Usual>(x => (__Date)((__Array)x)[0] == dTemDate), " { |x| x[1] == dTemDate }")));
                        if (nPos == 0)
                        {
                            AAdd(aDTArray, (__Usual)new __Array(new __Usual[] { dTemDate, _Fee }));
                        }
                        else
                        {
                            aDTArray[(int)nPos - 1, 1] = (__Float)aDTArray[(int)nPos - 1, 1] + _Fee;
                        }
                    }
                }
                // The log line is written for every row that gets past the header check, whatever
                // ChangeAdd returned.
                FWrite((IntPtr)pTemFile, (string)((__Usual)(Trim(svLLast) + "," + Trim(svFFirst) + ",") + aTemArr[FPFunctions.A_AMOUNT - 1] + "\r\n"));
                oDCFxProcessed.Buffer = Str2((__Float)(++nGone), 7);
                oDCPrintBar.Advance(1);
            }
        }
        FClose((IntPtr)pTemFile); FClose((IntPtr)FPFunctions.pIMPORT);
        // One expense record is written per distinct fee date. Each gets the vendor number, the
        // expense code and description, the day's fee total and its own transaction number.
        if (lPayPal && nVendor != 0)
        {
            for (nGone = 1; nGone <= ALen(aDTArray); nGone++)
            {
                oIvEopnKsh.NoLockAppend();
                oIvEopnKsh.XReplQ();
                oIvEopnKsh.FIELDPUT(FieldSymbols._oano, nVendor);
                oIvEopnKsh.FIELDPUT(FieldSymbols._ocode, cExpCode);
                oIvEopnKsh.FIELDPUT(FieldSymbols._odesc, oDCExpDescSLE.Buffer);
                oIvEopnKsh.FIELDPUT(FieldSymbols._odate, aDTArray[(int)nGone - 1, 0]);
                oIvEopnKsh.FIELDPUT(FieldSymbols._oamt, aDTArray[(int)nGone - 1, 1]);
                oIvEopnKsh.FIELDPUT(FieldSymbols._occi, "-");
                oIvEopnKsh.FIELDPUT(FieldSymbols._ocat, cDefECat);
                oIvEopnKsh.FIELDPUT(FieldSymbols._opgyr, cDefPGYR);
                oIvEopnKsh.FIELDPUT(FieldSymbols._odr, cDefExp);
                oIvEopnKsh.FIELDPUT(FieldSymbols._ocr, cDefChk);
                oIvEopnKsh.FIELDPUT(FieldSymbols._otype, cDefEType);
                oIvEopnKsh.FIELDPUT(FieldSymbols._otrans, ++nTemTrans);
                oIvEopnKsh.XReplDT();
            }
            oIvEopnKsh.Commit();
        }
        // The last transaction number used is saved under a record lock.
        ZipCodes.Functions.GLOoIVNUMBER.RecLock();
        ZipCodes.Functions.GLOoIVNUMBER.FIELDPUT(FieldSymbols._f70tno, nTemTrans);
        ZipCodes.Functions.GLOoIVNUMBER.RecUnLockCommit();
        return !lAbortPrint;
    }

    /// <summary>
    /// Splits a semicolon list into at least five items. An item at position 2, 1 or 0 that equals
    /// "PHONE", "EMAIL:" or "OCC:" exactly is moved one slot right, replacing that slot, and its
    /// own slot is emptied. The first four items then lose everything up to their first colon; an
    /// item without a colon keeps its full text.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cOption2" })]
    public virtual __Usual Option2Parse(params __Usual[] args)
    {
        __Usual cOption2 = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Array aTemArr;
        uint parsedFieldCount;

        aTemArr = ZipCodes.Functions.XSemi2Array((string)cOption2);
        parsedFieldCount = ALen(aTemArr);
        // The array is padded with empty strings to five items.
        while (parsedFieldCount <= 4)
        {
            AAdd(aTemArr, Space(0)); parsedFieldCount = parsedFieldCount + 1;
        }
        // The checks run from position 2 down to 0, so a later move can overwrite the slot an
        // earlier move filled.
        if (__StringEquals(Upper((string)aTemArr[2]), "PHONE"))
        {
            aTemArr[3] = aTemArr[2];
            aTemArr[2] = Space(0);
        }
        if (__StringEquals(Upper((string)aTemArr[1]), "EMAIL:"))
        {
            aTemArr[2] = aTemArr[1];
            aTemArr[1] = Space(0);
        }
        if (__StringEquals(Upper((string)aTemArr[0]), "OCC:"))
        {
            aTemArr[1] = aTemArr[0];
            aTemArr[0] = Space(0);
        }
        // Only items 0 to 3 are stripped; item 4 and any later items are left as split.
        parsedFieldCount = 1;
        while (parsedFieldCount <= 4)
        {
            int i = (int)parsedFieldCount - 1;
            aTemArr[i] = LTrim(SubStr2((string)aTemArr[i], At(":", (string)aTemArr[i]) + 1));
            parsedFieldCount = parsedFieldCount + 1;
        }
        return aTemArr;
    }

    /// <summary>
    /// Opens a file dialog in the transfer path filtered to CSV, offering four filters with 2 as
    /// the initial index, and copies the chosen FileName into the file name field.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        string cFilter = "CSV";
        VO.OpenDialog oDialog = new VO.OpenDialog(new __Usual((object)this), ZipCodes.Functions.GLOcTRANPATH + "*." + cFilter);
        oDialog.SetFilter(
            (__Usual)new __Array(new __Usual[] { "*.*", "*.CSV", "*.DAT", "*.TXT" }),
            (__Usual)new __Array(new __Usual[] { "All Files", "Comma-Separated", "Pay Pal (Delimited)", "Text Files" }),
            2);
        oDialog.Show();
        oDCFileNameSLE.Buffer = oDialog.FileName;
        oDialog.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Validates the form, computes the day window, checks the import file and closes the global
    /// files. It then runs MergeImport4, reports the added and updated counts, restores the
    /// controls and reopens the globals. The window closes when MergeImport4 returned true. Early
    /// returns after validation or the file check leave the globals open and the controls
    /// unchanged.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PBStart(params __Usual[] args)
    {
        bool replace;
        ushort provice;
        if (!(bool)XValidFields())
        {
            return false;
        }
        lMultiple = (bool)oDCMultipleCBX.Checked;
        // The RefArray row selected by ArrayIdx supplies the time zone offset in hours in column
        // 0. A 22:07 close with offset 0 gives 79620 seconds.
        nGMTClose = (uint)((__Usual)Secs((string)oDCBankTimeSLE.SelectedTime) +
            ((__Array)oDCTimeZoneSLE.RefArray)[(int)oDCTimeZoneSLE.ArrayIdx - 1, 0] * (__Usual)3600);
        nGMTStart = (uint)Max((__Usual)((long)nGMTClose - 86400), 0);
        oDCFxHelp.Buffer = "Checking Import File";
        // pIMPORT is cleared before CheckImportFile, whose result 0 stops the import and returns
        // focus to the file name.
        FPFunctions.pIMPORT = (void*)IntPtr.Zero;
        provice = (ushort)CheckImportFile(AllTrim(Upper((string)oDCFileNameSLE.Buffer)), new __Usual((object)oDCFxHelp));
        if (provice == 0)
        {
            oDCFileNameSLE.SetFocus();
            return false;
        }
        oDCFxInFile.Buffer = Str2((__Float)nRecords, 7);
        // lCllC is read here and used by both AddChange methods for the case handling.
        lCllC = (bool)oDCCapsCBX.Checked;

        dToday = ZipCodes.Functions.XDateToday();
        SetDefaults();

        oDCFxHelp.Buffer = "Closing Global Files";

        // The global files are closed before OpenFiles opens the import's own tables. A failure
        // ends the run before any file is processed.
        if (!ZipCodes.Functions.XCloseTheGlobals(false, 1))
        {
            return false;
        }
        oDCFxHelp.Buffer = "Opening Files";
        OpenFiles();
        cDefCCode = (string)oDCContCodeSLE.CurrentText;
        cDefCDesc = (string)oDCContDSLE.CurrentText;
        nAdded = 0; nChanged = 0;

        // MergeImport4 returns true only when the file was processed and not aborted; in that case
        // the window closes after the globals are reopened.
        replace = (bool)MergeImport4();
        lStartPrn = false;
        if (lAbortPrint)
        {
            ZipCodes.Functions.MsgBox("ABORTED.  " + LTrim(Str2((__Float)nAdded, 7)) + " records added, " + LTrim(Str2((__Float)nChanged, 7)) + " records updated.", "Merge File Import");
        }
        else
        {
            ZipCodes.Functions.MsgBox("FINISHED.  " + LTrim(Str2((__Float)nAdded, 7)) + " records added, " + LTrim(Str2((__Float)nChanged, 7)) + " records updated.", "Merge File Import");
        }
        EnableDisableControls(1);
        oDCFxHelp.Buffer = "Opening Global Files";

        XWindowAxit();
        ZipCodes.Functions.XOpenTheGlobals(1);

        if (replace)
        {
            CloseWindow();
        }
        return true;
    }

    /// <summary>
    /// Links each code field to its description control, sets the bank time format, ticks the caps
    /// and multiple checkboxes by default, and points every input's ParentFx at the help text.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Runs after Init and with all controls created - BEFORE initial display on the screen
        oDCContCodeSLE.DescControl = new __Usual((object)oDCContDSLE);
        oDCExpCodeSLE.DescControl = new __Usual((object)oDCExpDescSLE);
        oDCVendorSLE.DescCtrl = new __Usual((object)oDCVenDescSLE);
        oDCBankTimeSLE.Format = "hh:mm tt";
        oDCCapsCBX.Checked = true;
        oDCMultipleCBX.Checked = true;
        oDCFileNameSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCTimeZoneSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCBankTimeSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCContCodeSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCContDSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCExpCodeSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCExpDescSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCVendorSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCVenDescSLE.ParentFx = new __Usual((object)oDCFxHelp);
        return __Usual._NIL;
    }

    /// <summary>
    /// Applies the defaults for the mode chosen by the PayPal checkbox. Web mode sets a
    /// contribution code, time zone and bank time, clears the vendor and disables the vendor and
    /// expense controls. PayPal mode disables the time controls and enables the vendor controls.
    /// Both modes then preselect the newest CSV in the transfer path.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SwitchForm(params __Usual[] args)
    {
        __Array aCSVArr;
        string cFilter = "CSV";
        if (__Usual.__InexactEquals(oDCPayPalCBX.Checked, false))
        {
            oDCTimeZoneSLE.Enable();
            oDCBankTimeSLE.Enable();
            oDCTimezoneFx.Enable();
            oDCBankCloseFx.Enable();
            oDCTimeGB.Enable();
            oDCContCodeSLE.Buffer = "WEB2010";
            oDCTimeZoneSLE.Buffer = "Pacific";
            oDCBankTimeSLE.SelectedTime = "22:07:00";
            this.Caption = "Web Merge";
            oDCVendorSLE.Buffer = "";
            oDCVendorFx.Disable();
            oDCVendorSLE.Disable();
            oDCVenDescSLE.Disable();
            oDCExpenseFx.Disable();
            oDCExpCodeSLE.Disable();
            oDCExpDescSLE.Disable();
        }
        else
        {
            oDCTimeZoneSLE.Disable();
            oDCBankTimeSLE.Disable();
            oDCTimezoneFx.Disable();
            oDCBankCloseFx.Disable();
            oDCTimeGB.Disable();
            oDCContCodeSLE.Buffer = "WEBPP";
            this.Caption = "Web Merge: PAY PAL";
            oDCVendorFx.Enable();
            oDCVendorSLE.Enable();
            oDCVenDescSLE.Enable();
            oDCExpenseFx.Enable();
            if (!Empty(oDCVendorSLE.CurrentText))
            {
                oDCExpCodeSLE.Enable();
            }
        }
        // Directory entries hold name, size, date and time in items 0 to 3. Sorting on DToS(date)
        // plus time with ">" puts the newest first, so item [0,0] is the most recent file. Two
        // files of the same day at "09:00:00" and "14:30:00" sort with the later one first.
        aCSVArr = Directory(ZipCodes.Functions.GLOcTRANPATH + "*." + cFilter, __Usual._NIL);
        if (!Empty(aCSVArr))
        {
            ASort(aCSVArr, __Usual._NIL, __Usual._NIL, new __Usual((object)new CodeBlock2(
                new ValueCombiner<__Usual, __Usual, __Usual>((x, y) => (__Usual)DToS((__Date)((__Array)x)[2]) + ((__Array)x)[3] > (__Usual)DToS((__Date)((__Array)y)[2]) + ((__Array)y)[3]),
                " {|x,y|, DToS(x[3]) + x[4] > DToS(y[3]) + y[4] }")));
            oDCFileNameSLE.Buffer = (__Usual)ZipCodes.Functions.GLOcTRANPATH + aCSVArr[0, 0];
        }
        else
        {
            // With no CSV files in the transfer path, the file name is cleared.
            oDCFileNameSLE.Buffer = Space(0);
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // The mode's defaults are applied first, and then the controls are set to their editable
        // state before the window is shown.
        SwitchForm();
        EnableDisableControls(1);
        return true;
    }

    /// <summary>
    /// Stops on a missing file name or contribution code. In PayPal mode it asks for confirmation
    /// when no vendor is given, since fees then cannot be recorded, and it requires an expense code
    /// whenever a vendor is given.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if (Empty(oDCFileNameSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You need to enter a FILE NAME before we can continue.", "Earth Calling");
            oDCFileNameSLE.SetFocus();
            return false;
        }
        else if (Empty(oDCContCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("This program works only with a valid CONTRIBUTION code.");
            oDCContCodeSLE.SetFocus();
            return false;
        }
        if ((bool)oDCPayPalCBX.Checked && Empty(oDCVendorSLE.Buffer))
        {
            if (!ZipCodes.Functions.YesNoBox("No vendor code entered.  You will not be able to process Pay Pal transaction fees.  (These can be entered manually from your Pay Pal report.)" + "\r\n" + "\r\n" + "Are sure you wish to continue?", "Confirm Vendor Omission"))
            {
                oDCVendorSLE.SetFocus();
                return false;
            }
        }
        if ((bool)oDCPayPalCBX.Checked && !Empty(oDCVendorSLE.Buffer) && Empty(oDCExpCodeSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You need to enter an expense code to process PayPal transaction fees.", "Missing Expense Code");
            oDCExpCodeSLE.SetFocus();
            return false;
        }
        return true;
    }
}
