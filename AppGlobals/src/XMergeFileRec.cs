/*
 * Turns one client record at a time into rows of a merge-letter output file (oLetxxx). InitValues
 * must run first: it sets the source file, type, key and client number, and blanks the shared C_
 * address fields. MakeNewRec2 then finds the client in oMaster and oMastr2 and gathers phones and
 * e-mails through AlphaPhone. It fills column 8 of the shared aMergeFields table with name,
 * address, code and custom values, appends one row, or a second work-address row, to oLetxxx and
 * clears column 8 again. Each row's field index is a 1-based row number in aMergeFields, and
 * InitDiscards points every unmapped index at a row that is never written out.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class XMergeFileRec : XOutputFile
{

    /// <summary>
    /// Second character of the type argument given to InitValues; it is appended to cType in the
    /// type field of every output row, so "C2" is written as "C2" while cType itself is only "C".
    /// </summary>
    private string cCombSeq;
    /// <summary>
    /// Output file that receives the appended merge rows; SpCounty inspects its structure and
    /// SpellCounty writes its GEO fields.
    /// </summary>
    private XUseFile oLetxxx;
    /// <summary>
    /// When true, MakeNewRec2 fills the name, greeting and full-name columns according to cKey.
    /// </summary>
    protected bool lNameFields;
    /// <summary>
    /// When true, MakeNewRec2 fills the address columns, choosing between oMaster and oMastr2 by
    /// key and treasurer status.
    /// </summary>
    protected bool lAddrFields;
    protected bool lPhonesSeek;

    /// <summary>
    /// Each nXxxFld below is a 1-based row number in aMergeFields; code reads and writes row n-1.
    /// Zero means no row has been assigned yet.
    /// </summary>
    private uint nCompanyFld;
    private uint nAddr1Fld;
    private uint nAddr2Fld;
    private uint nAmountFld;
    private uint nCityFld;
    private uint nCodeFld;
    private uint nDateFld;
    private uint nDescFld;
    private uint nEmplFld;
    private uint nFileNumFld;
    private uint nFirstFld;
    private uint nFullFld;
    private uint nGreetFld;
    private uint nHWMFld;
    private uint nKeyFld;
    private uint nLookupFld;
    private uint nLastFld;
    private uint nMiddleFld;
    private uint nPosFld;
    private uint nPrefixFld;
    private uint nStateFld;
    private uint nSuffixFld;
    private uint nTitleFld;
    private uint nTypeFld;
    private uint nUtilFld;
    private uint nZipFld;
    /// <summary>
    /// The phone and e-mail indexes are not given a default by InitDiscards, so MakeNewRec2 tests
    /// each one for zero before writing to it.
    /// </summary>
    private uint nPhone1Fld;
    private uint nPhone2Fld;
    private uint nPhone3Fld;
    private uint nCellFld;
    private uint nFaxFld;
    private uint nEMail1Fld;
    private uint nEMail2Fld;

    /// <summary>
    /// Accepts the requested setting but stores false whenever oLetxxx is open and lacks any one of
    /// COUNTY, GEO1, GEO2 or GEO3. SpellCounty reads COUNTY and writes the three GEO fields, so it
    /// would fail on such a file. With oLetxxx still null the value passes through unchanged.
    /// </summary>
    public override __Usual SpCounty
    {
        set
        {
            __Usual xx = value;
            if (oLetxxx != null &&
                !(((DataServer)oLetxxx).FieldPos("COUNTY") != 0 && ((DataServer)oLetxxx).FieldPos("GEO1") != 0 &&
                  ((DataServer)oLetxxx).FieldPos("GEO2") != 0 && ((DataServer)oLetxxx).FieldPos("GEO3") != 0))
            {
                // Overrides the caller's value; the cast on the next line then stores plain false.
                xx = false;
            }
            lSpCounty = (bool)xx;
        }
    }

    /// <summary>
    /// Gives every listed field index that is still zero the value nLength + 1. The loops that copy
    /// values to oLetxxx and clear them only run from 1 to nLength, so anything MakeNewRec2 stores
    /// there is silently dropped. This lets the later code write name, address and code values
    /// without testing each index. It relies on aMergeFields having a row at that position, and it
    /// must run after the real indexes are assigned, or those indexes would be overwritten.
    /// </summary>
    public virtual __Usual InitDiscards(params __Usual[] xx)
    {
        uint nFld;

        // checked makes an nLength of uint.MaxValue throw OverflowException instead of wrapping to
        // zero, which would look unassigned.
        nFld = checked(nLength + 1);

        if (nCompanyFld == 0)
        {
            nCompanyFld = nFld;
        }
        if (nAddr1Fld == 0)
        {
            nAddr1Fld = nFld;
        }
        if (nAddr2Fld == 0)
        {
            nAddr2Fld = nFld;
        }
        if (nAmountFld == 0)
        {
            nAmountFld = nFld;
        }
        if (nCityFld == 0)
        {
            nCityFld = nFld;
        }
        if (nCodeFld == 0)
        {
            nCodeFld = nFld;
        }
        if (nDateFld == 0)
        {
            nDateFld = nFld;
        }
        if (nDescFld == 0)
        {
            nDescFld = nFld;
        }
        if (nEmplFld == 0)
        {
            nEmplFld = nFld;
        }
        if (nFileNumFld == 0)
        {
            nFileNumFld = nFld;
        }
        if (nFirstFld == 0)
        {
            nFirstFld = nFld;
        }
        if (nFullFld == 0)
        {
            nFullFld = nFld;
        }
        if (nGreetFld == 0)
        {
            nGreetFld = nFld;
        }
        if (nHWMFld == 0)
        {
            nHWMFld = nFld;
        }
        if (nKeyFld == 0)
        {
            nKeyFld = nFld;
        }
        if (nLastFld == 0)
        {
            nLastFld = nFld;
        }
        if (nMiddleFld == 0)
        {
            nMiddleFld = nFld;
        }
        if (nPosFld == 0)
        {
            nPosFld = nFld;
        }
        if (nPrefixFld == 0)
        {
            nPrefixFld = nFld;
        }
        if (nStateFld == 0)
        {
            nStateFld = nFld;
        }
        if (nSuffixFld == 0)
        {
            nSuffixFld = nFld;
        }
        if (nTitleFld == 0)
        {
            nTitleFld = nFld;
        }
        if (nTypeFld == 0)
        {
            nTypeFld = nFld;
        }
        if (nUtilFld == 0)
        {
            nUtilFld = nFld;
        }
        if (nZipFld == 0)
        {
            nZipFld = nFld;
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Positional arguments are source file, type string, key and client number; missing ones
    /// become NIL, so the casts that follow expect all four. It resets the per-client code,
    /// description, date, amount and record state.
    /// </summary>
    public virtual __Usual InitValues(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oXopnKsh = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cType = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cKey = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual nClient = nArgs >= 4 ? args[3] : __Usual._NIL;

        this.oXopnKsh = (XUseFile)__Usual.ToObject(oXopnKsh);

        // Only the first character is the record type; for example "F3" gives cType "F" and
        // cCombSeq "3".
        this.cType = SubStr3((string)cType, 1, 1);
        this.cKey = (string)cKey;
        this.nClient = (uint)nClient;
        this.cCombSeq = SubStr3((string)cType, 2, 1);
        this.cCode = Space(10);
        this.cDesc = Space(0);
        this.cDate = Space(10);
        this.nAmount = 0;
        this.nRecord = 0;

        // The C_ fields are blank-padded to fixed widths and are later refilled by XCAddr for key
        // "I". C_POS starts as "1".
        C_TITLE = Space(25);
        C_COMPANY = Space(34);
        C_ADDR1 = Space(34);
        C_ADDR2 = Space(34);
        C_CITY = Space(20);
        C_STATE = Space(2);
        C_ZIP = Space(10);
        C_EMPL = Space(34);
        C_POS = "1";
        C_HWM = Space(1);

        // Type "F" takes its amount from the quantity field. Any other type uses the order amount,
        // except under alias "SEA", where sAmt keeps its previous value.
        if (this.cType == "F")
        {
            sAmt = FieldNames._oquan;
        }
        else if (cAlias != "SEA")
        {
            sAmt = FieldNames.OrderAmount;
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Only the third argument (nDoRec) is read: 1 is the first pass for a client and 2 the
    /// additional-e-mail pass. It returns 0 when the client is skipped. Otherwise it returns the
    /// address source: 1 for oMaster, 2 for oMastr2, and one more when a second work-address row
    /// was appended.
    /// </summary>
    public override __Usual MakeNewRec2(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual nDoRec = nArgs >= 3 ? args[2] : __Usual._NIL;

        bool lFoundC;
        bool lFoundT;
        bool lAddrOk;

        uint n;
        uint nx;
        uint nHWdx;
        byte nAddrSource;

        string cFlag;
        string cFoundC;
        string cTreas;

        string cPhone1;
        string cPhone2;
        string cPhone3;
        string cCell;
        string cFax;
        string cOEmail;
        string cAddEMail;

        string cAddr1;
        string cAddr2;
        string cCity;
        string cState;
        string cZip;

        // Default is the master address; the branches below switch it to 2 when oMastr2 data is
        // used.
        nAddrSource = 1;

        // For non-"M" types the master file is searched by client number under the "FILE" order.
        // The previous order, held in cFoundC, is restored afterwards so the caller's navigation
        // is not disturbed.
        if (cType != "M")
        {
            // An empty type is treated as "M" from here on, which also decides the code and
            // utility fields below.
            if (Empty(cType))
            {
                cType = "M";
            }
            cFoundC = (string)oMaster.OrderInfo(DBOI_NAME);
            if (cFoundC != "FILE")
            {
                oMaster.SetOrder("FILE");   // Client # Order
            }
            lFoundC = (bool)((DataServer)oMaster).Seek(nClient, false, false);
            if (cFoundC != "FILE")
            {
                oMaster.SetOrder(cFoundC);
            }
        }
        else if (__Usual.__InexactEquals(((DataServer)oMaster).FIELDGET(FieldNames._fano), nClient))
        {
            // For type "M" the master is normally already positioned on the client, so the seek is
            // skipped when the current file number matches.
            lFoundC = true;
        }
        else
        {
            lFoundC = (bool)((DataServer)oMaster).Seek(nClient, false, false);
        }

        // Seek Appropriate Phone File

        lFoundT = (bool)((DataServer)oMastr2).Seek(nClient, false, false);

        // Find Proper Key

        cKey = XGetOldKey(nClient, oMaster);

        // The seven values are packed into an array because AlphaPhone fills the array's elements;
        // they are read back by position, so the order here must match the order AlphaPhone uses.
        cPhone1 = cPhone2 = cPhone3 = cCell = cFax = cOEmail = cAddEMail = Space(0);
        __Usual[] aPhones = new __Usual[]
        {
            (__Usual)cPhone1,
            (__Usual)cPhone2,
            (__Usual)cPhone3,
            (__Usual)cCell,
            (__Usual)cFax,
            (__Usual)cOEmail,
            (__Usual)cAddEMail
        };
        __Usual uAddrOk = AlphaPhone(aPhones);
        cPhone1 = (string)aPhones[0];
        cPhone2 = (string)aPhones[1];
        cPhone3 = (string)aPhones[2];
        cCell = (string)aPhones[3];
        cFax = (string)aPhones[4];
        cOEmail = (string)aPhones[5];
        cAddEMail = (string)aPhones[6];
        lAddrOk = (bool)uAddrOk;

        // Check for valid EMAIL address
        if (lFaxList && !lAddrOk)
        {
            // In a fax list, a client whose contact check fails produces no row.
            return 0;
        }
        else if (lAllEmail && Empty(cOEmail + cAddEMail))
        {
            // With e-mail-only output, a client with neither a primary nor an additional e-mail is
            // skipped.
            return 0;
        }
        else if (lAllEmail && __Usual.__InexactEquals(nDoRec, 2) && Empty(cAddEMail))
        {
            // The second pass exists only for the additional e-mail, so it is skipped when that
            // address is empty.
            return 0;
        }

        if (nPhone1Fld != 0)
        {
            aMergeFields[(int)nPhone1Fld - 1, 8] = cPhone1;
        }
        if (nPhone2Fld != 0)
        {
            aMergeFields[(int)nPhone2Fld - 1, 8] = cPhone2;
        }
        if (nPhone3Fld != 0)
        {
            aMergeFields[(int)nPhone3Fld - 1, 8] = cPhone3;
        }
        if (nCellFld != 0)
        {
            aMergeFields[(int)nCellFld - 1, 8] = cCell;
        }
        if (nFaxFld != 0)
        {
            aMergeFields[(int)nFaxFld - 1, 8] = cFax;
        }
        if (nEMail1Fld != 0)
        {
            // Put E Mail in 1st available EMail field
            aMergeFields[(int)nEMail1Fld - 1, 8] = __Usual.__InexactEquals(nDoRec, 2) ? cAddEMail : cOEmail;
            // If only one e-mail field is mapped and an individual has both addresses, they are
            // joined as "primary;additional" so neither is lost; with no primary only the
            // additional address is used.
            if (nEMail2Fld == 0 && cKey == "I" && !Empty(cAddEMail))
            {
                if (!Empty(cOEmail))
                {
                    aMergeFields[(int)nEMail1Fld - 1, 8] = AllTrim(cOEmail) + ";" + cAddEMail;
                }
                else
                {
                    aMergeFields[(int)nEMail1Fld - 1, 8] = cAddEMail;
                }
            }
        }
        // A second e-mail field gets the additional address for individuals whatever nDoRec is.
        if (nEMail2Fld > 0 && cKey == "I")
        {
            aMergeFields[(int)nEMail2Fld - 1, 8] = cAddEMail;
        }

        // Only key "P" asks TreasCont for a status; "C" sends the first pass to the master
        // contact, anything else to oMastr2.
        cTreas = cKey == "P" ? TreasCont(oMaster, oMastr2) : Space(0);
        if (lAddrFields) // Position (Home / Work)
        {
            if (cKey == "I")
            {
                // XCAddr loads the home or work address into the C_ fields according to cHomeWork,
                // and these are copied straight into the merge table.
                XCAddr(oMaster, cHomeWork);
                aMergeFields[(int)nTitleFld - 1, 8] = C_TITLE;
                aMergeFields[(int)nAddr1Fld - 1, 8] = C_ADDR1;
                aMergeFields[(int)nAddr2Fld - 1, 8] = C_ADDR2;
                aMergeFields[(int)nCityFld - 1, 8] = C_CITY;
                aMergeFields[(int)nStateFld - 1, 8] = C_STATE;
                aMergeFields[(int)nZipFld - 1, 8] = C_ZIP;
                aMergeFields[(int)nEmplFld - 1, 8] = C_EMPL;
                aMergeFields[(int)nPosFld - 1, 8] = C_POS;
                aMergeFields[(int)nHWMFld - 1, 8] = C_HWM;
            }
            else
            {
                // Every key other than "I" comes here. For "M" cTreas is empty, so the address
                // always takes the oMastr2 path with the master fallback.
                cAddr1 = cAddr2 = cCity = cState = cZip = Space(0);

                // The master address is used only on the first pass for a "C" contact when
                // treasurer output is off and, in e-mail-only mode, a primary e-mail exists. The
                // same test is repeated in the "P" name block below, so the names and addresses
                // stay matched.
                if (__Usual.__InexactEquals(nDoRec, 1) && cTreas == "C" && !lDoTreas && (!lAllEmail || !Empty(cOEmail)))
                {
                    cAddr1 = (string)((DataServer)oMaster).FIELDGET(FieldNames._faddr1);
                    cAddr2 = (string)((DataServer)oMaster).FIELDGET(FieldNames._faddr2);
                    cCity = (string)((DataServer)oMaster).FIELDGET(FieldNames._fcity);
                    cState = (string)((DataServer)oMaster).FIELDGET(FieldNames._fstate);
                    cZip = (string)((DataServer)oMaster).FIELDGET(FieldNames._fzip);
                    aMergeFields[(int)nPosFld - 1, 8] = "1";
                }
                else
                {
                    // Marks the record as using the secondary contact, which keeps the name block
                    // below on the same source.
                    cTreas = "T";
                    if (lFoundT)
                    {
                        cAddr1 = (string)((DataServer)oMastr2).FIELDGET(FieldNames._faddr1);
                        cAddr2 = (string)((DataServer)oMastr2).FIELDGET(FieldNames._faddr2);
                        cCity = (string)((DataServer)oMastr2).FIELDGET(FieldNames._fcity);
                        cState = (string)((DataServer)oMastr2).FIELDGET(FieldNames._fstate);
                        cZip = (string)((DataServer)oMastr2).FIELDGET(FieldNames._fzip);
                        nAddrSource = 2;
                    }

                    // When oMastr2 was not found, or all five of its address parts are blank, the
                    // master address is used and the source reverts to 1.
                    if (Empty(cAddr1 + cAddr2 + cCity + cState + cZip))
                    {
                        nAddrSource = 1;
                        cAddr1 = (string)((DataServer)oMaster).FIELDGET(FieldNames._faddr1);
                        cAddr2 = (string)((DataServer)oMaster).FIELDGET(FieldNames._faddr2);
                        cCity = (string)((DataServer)oMaster).FIELDGET(FieldNames._fcity);
                        cState = (string)((DataServer)oMaster).FIELDGET(FieldNames._fstate);
                        cZip = (string)((DataServer)oMaster).FIELDGET(FieldNames._fzip);
                    }
                    // Position "2" records that this row uses the second-contact path, even when
                    // the address fell back to the master.
                    aMergeFields[(int)nPosFld - 1, 8] = "2";
                }
                aMergeFields[(int)nAddr1Fld - 1, 8] = cAddr1;
                aMergeFields[(int)nAddr2Fld - 1, 8] = cAddr2;
                aMergeFields[(int)nCityFld - 1, 8] = cCity;
                aMergeFields[(int)nStateFld - 1, 8] = cState;
                aMergeFields[(int)nZipFld - 1, 8] = cZip;
            }
        }

        // Stays zero unless an individual's household number is read below; type "M" writes it
        // into the utility field.
        nHWdx = 0;

        aMergeFields[(int)nKeyFld - 1, 8] = cKey;
        // Str2 right-justifies to 7 characters, so client 42 becomes "     42".
        aMergeFields[(int)nFileNumFld - 1, 8] = Str2((__Float)nClient, 7);
        aMergeFields[(int)nLookupFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._flookup);

        if (lNameFields)
        {
            // Add Name Fields
            if (lFoundC)
            {
                // Individuals: the name parts, title and greeting all come from the master record.
                if (cKey == "I")
                {
                    aMergeFields[(int)nPrefixFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fpref);
                    aMergeFields[(int)nFirstFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._ffirst);
                    aMergeFields[(int)nMiddleFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fmiddle);
                    aMergeFields[(int)nLastFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._flast);
                    aMergeFields[(int)nSuffixFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fsuff);
                    aMergeFields[(int)nTitleFld - 1, 8] = C_TITLE;
                    // Assign Name field for file number
                    nHWdx = (uint)((DataServer)oMaster).FIELDGET(FieldNames._fhano);

                    aMergeFields[(int)nGreetFld - 1, 8] = MakeGreeting((string)((DataServer)oMaster).FIELDGET(FieldNames._fpref),
                        (string)((DataServer)oMaster).FIELDGET(FieldNames._ffirst),
                        (string)((DataServer)oMaster).FIELDGET(FieldNames._fmiddle),
                        (string)((DataServer)oMaster).FIELDGET(FieldNames._flast),
                        (string)((DataServer)oMaster).FIELDGET(FieldNames._fsuff),
                        (string)((DataServer)oMaster).FIELDGET(FieldNames._fsex),
                        (string)((DataServer)oMaster).FIELDGET(FieldNames._fgreeting), lFirstGreeting);

                    // The spouse is added when the run asks for spouses, or the record's options
                    // allow it. That means a "Y" in option position 2, or the global spouse flag
                    // set without an "N" there. The spouse field must not be empty.
                    if ((lAddSpouse || SubStr3((string)((DataServer)oMaster).FIELDGET(FieldNames._foptions), 2, 1) == "Y" ||
                         GLOlENVSPOUSE && SubStr3((string)((DataServer)oMaster).FIELDGET(FieldNames._foptions), 2, 1) != "N") &&
                        !Empty(((DataServer)oMaster).FIELDGET(FieldNames._fspouse)))
                    {
                        // For example a greeting "X" and spouse "Y" become "X and Y", with
                        // trailing blanks trimmed from both.
                        aMergeFields[(int)nGreetFld - 1, 8] = RTrim((string)aMergeFields[(int)nGreetFld - 1, 8]) + " and " + RTrim((string)((DataServer)oMaster).FIELDGET(FieldNames._fspouse));
                    }

                    aMergeFields[(int)nFullFld - 1, 8] = LTrim(XEnvName(oMaster, nStyle));

                    // Under inexact string comparison a value beginning with ", " matches, so ",
                    // Smith" is cut to "Smith" by dropping the comma and trimming.
                    if (__Usual.__InexactEquals(aMergeFields[(int)nFullFld - 1, 8], ", "))
                    {
                        aMergeFields[(int)nFullFld - 1, 8] = LTrim(SubStr2((string)aMergeFields[(int)nFullFld - 1, 8], 2));
                    }

                    // HWM check makes sure the employee title is only added when HWM is W
                    if (!Empty(C_TITLE) && C_HWM == "W")
                    {
                        aMergeFields[(int)nFullFld - 1, 8] = AllTrim((string)(aMergeFields[(int)nFullFld - 1, 8] + ", " + C_TITLE));
                    }
                }
                else if (cKey == "P")
                {
                    // Same first-pass contact test as the address block, so names follow the
                    // address source chosen there.
                    if (__Usual.__InexactEquals(nDoRec, 1) && cTreas == "C" && !lDoTreas && (!lAllEmail || !Empty(cOEmail)))
                    {
                        aMergeFields[(int)nPrefixFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fpref);
                        aMergeFields[(int)nFirstFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._ffirst);
                        aMergeFields[(int)nMiddleFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fmiddle);
                        aMergeFields[(int)nLastFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._flast);
                        aMergeFields[(int)nTitleFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._ftitle);
                        aMergeFields[(int)nPosFld - 1, 8] = "1";

                        // The middle name is passed empty for the greeting and as a single space
                        // for XMakeName; 55 is passed as its length argument.
                        aMergeFields[(int)nGreetFld - 1, 8] = MakeGreeting((string)((DataServer)oMaster).FIELDGET(FieldNames._fpref),
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._ffirst),
                            "",
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._flast),
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._fsuff),
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._fsex),
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._fgreeting), lFirstGreeting);
                        aMergeFields[(int)nFullFld - 1, 8] = XMakeName(
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._fpref),
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._ffirst),
                            Space(1),
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._flast),
                            (string)((DataServer)oMaster).FIELDGET(FieldNames._fsuff), 55, nStyle);
                        nAddrSource = 1;
                    }
                    else
                    {
                        // Secondary-contact path; if oMastr2 was not found, all name columns are
                        // blanked so no values from the master contact leak in.
                        cTreas = "T";
                        if (lFoundT)
                        {
                            aMergeFields[(int)nPrefixFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._fpref);
                            aMergeFields[(int)nFirstFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._ffirst);
                            aMergeFields[(int)nMiddleFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._fmiddle);
                            aMergeFields[(int)nLastFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._flast);
                            aMergeFields[(int)nTitleFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._ftitle);
                            aMergeFields[(int)nGreetFld - 1, 8] = MakeGreeting((string)((DataServer)oMastr2).FIELDGET(FieldNames._fpref),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._ffirst),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._fmiddle),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._flast),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._fsuff),
                                "",
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._fgreeting), lFirstGreeting);
                            aMergeFields[(int)nFullFld - 1, 8] = XMakeName((string)((DataServer)oMastr2).FIELDGET(FieldNames._fpref),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._ffirst),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._fmiddle),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._flast),
                                (string)((DataServer)oMastr2).FIELDGET(FieldNames._fsuff),
                                55, nStyle);
                        }
                        else
                        {
                            aMergeFields[(int)nPrefixFld - 1, 8] = Space(0);
                            aMergeFields[(int)nFirstFld - 1, 8] = Space(0);
                            aMergeFields[(int)nMiddleFld - 1, 8] = Space(0);
                            aMergeFields[(int)nLastFld - 1, 8] = Space(0);
                            aMergeFields[(int)nTitleFld - 1, 8] = Space(0);
                            aMergeFields[(int)nGreetFld - 1, 8] = Space(0);
                            aMergeFields[(int)nFullFld - 1, 8] = Space(0);
                        }
                        // This overrides the e-mail chosen earlier; an additional address wins
                        // whenever one exists or on the second pass.
                        aMergeFields[(int)nEMail1Fld - 1, 8] = __Usual.__InexactEquals(nDoRec, 2) || !Empty(cAddEMail) ? cAddEMail : cOEmail;
                        aMergeFields[(int)nPosFld - 1, 8] = "2";
                        nAddrSource = 2;
                    }

                    // The company name comes from the master for "P" in both paths.
                    aMergeFields[(int)nCompanyFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fcompany);
                    aMergeFields[(int)nFullFld - 1, 8] = LTrim((string)aMergeFields[(int)nFullFld - 1, 8]);
                    if (__Usual.__InexactEquals(aMergeFields[(int)nFullFld - 1, 8], ", "))
                    {
                        aMergeFields[(int)nFullFld - 1, 8] = LTrim(SubStr2((string)aMergeFields[(int)nFullFld - 1, 8], 2));
                    }
                }
                else if (cKey == "M")
                {
                    // For key "M" the lookup value stands in as the full name.
                    aMergeFields[(int)nCompanyFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fcompany);
                    aMergeFields[(int)nFullFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._flookup);
                }
            }
            else
            {
                if (cKey == "I")
                {
                    // A missing individual is flagged in the full-name column, for example "** 42
                    // NOT FOUND **".
                    aMergeFields[(int)nFullFld - 1, 8] = "** " + LTrim(Str2((__Float)nClient, 7)) + " NOT FOUND **";
                }
            }
        }

        // Code Fields

        if (lCodeFields)
        {
            // Type "M" has no transaction row. AlphaDate is called and the master record number is
            // used as the record reference.
            if (cType == "M")
            {
                AlphaDate();
                nRecord = (uint)((DataServer)oMaster).RecNo;
            }
            else if (Instr(cType, "CVWEF"))
            {
                // Transaction types read code, date and amount from oXopnKsh through the field
                // names held in sCode, sDate and sAmt.
                cCode = (string)((DataServer)oXopnKsh).FIELDGET(sCode);

                if (cAlias == "SEA")
                {
                    cDesc = XSayDesc(cType, cCode, GLOoIVCODES0);
                }
                else
                {
                    // For types C and E the comment, with double quotes removed, replaces the
                    // description. This happens when comments are requested or the order type is
                    // "IK", and only if the comment is not empty.
                    if (Instr(cType, "CE") && (lComments || __Usual.__InexactEquals(((DataServer)oXopnKsh).FIELDGET(FieldNames._otype), "IK")) && !Empty(((DataServer)oXopnKsh).FIELDGET(FieldNames._ocommnt)))
                    {
                        cDesc = StrTran(((DataServer)oXopnKsh).FIELDGET(FieldNames._ocommnt), "\"");   // removes double quotes
                    }
                    else
                    {
                        cDesc = (string)((DataServer)oXopnKsh).FIELDGET(FieldNames._odesc);
                    }
                }
                cDate = DToC((__Date)((DataServer)oXopnKsh).FIELDGET(sDate));

                // Only types C, E and F carry an amount; V and W write 0.
                if (Instr(cType, "CEF"))
                {
                    nAmount = (__Float)((DataServer)oXopnKsh).FIELDGET(sAmt);
                }
                else
                {
                    nAmount = 0;
                }

                // When the code comes from the _scode field, the stored _srec value is the record
                // reference; otherwise the physical record number of oXopnKsh is used.
                nRecord = (uint)(sCode == FieldNames._scode ? ((DataServer)oXopnKsh).FIELDGET(FieldNames._srec) : ((DataServer)oXopnKsh).RecNo);
            }
            else if (cType == "G")
            {
                cCode = (string)((DataServer)oXopnKsh).FIELDGET(sCode);
                cDate = DToC((__Date)((DataServer)oXopnKsh).FIELDGET(sDate));
                cDesc = XSayDesc("G", cCode, GLOoIVCODES0);
                nAmount = 0;
                nRecord = (uint)(sCode == FieldNames._scode ? ((DataServer)oXopnKsh).FIELDGET(FieldNames._srec) : ((DataServer)oXopnKsh).RecNo);
            }

            aMergeFields[(int)nCodeFld - 1, 8] = cCode;
            aMergeFields[(int)nDateFld - 1, 8] = cDate;
            aMergeFields[(int)nDescFld - 1, 8] = cDesc;
            // The amount is written 12 wide with 2 decimals, so 15.5 becomes "       15.50".
            aMergeFields[(int)nAmountFld - 1, 8] = Str3(nAmount, 12, 2);
        }

        // For individuals the employer and home/work flag come from XCAddr. Other keys show the
        // master company as employer only when lEmpIncl is set.
        if (cKey == "I")
        {
            aMergeFields[(int)nEmplFld - 1, 8] = C_EMPL;
            aMergeFields[(int)nHWMFld - 1, 8] = C_HWM;
        }
        else if (lEmpIncl)
        {
            aMergeFields[(int)nEmplFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fcompany);
        }

        aMergeFields[(int)nTypeFld - 1, 8] = cType + cCombSeq;

        // The utility field holds a prefix and a 7-wide number. For "M" it is "R" and the
        // household number, otherwise the type and the record reference, for example "C    123".
        if (cType == "M")
        {
            aMergeFields[(int)nUtilFld - 1, 8] = "R" + Str2((__Float)nHWdx, 7);
        }
        else
        {
            aMergeFields[(int)nUtilFld - 1, 8] = cType + Str2((__Float)nRecord, 7);
        }

        // Custom rows 1..nLen1 are tested in this order and the first match wins. Column 5 holds a
        // kind code (100, 101 and 102 copy a master field, 103 formats a number), column 4 a
        // category and column 6 the master field name.
        for (nx = 1; nx <= nLen1; nx++)
        {
            if (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 5], 100))
            {
                aMergeFields[(int)nx - 1, 8] = ((DataServer)oMaster).FIELDGET(aMergeFields[(int)nx - 1, 6]);
            }
            else if (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 4], 4))
            {
                aMergeFields[(int)nx - 1, 8] = ((DataServer)oMaster).FIELDGET(aMergeFields[(int)nx - 1, 6]);
            }
            else if (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 5], 101) && cKey == "I")
            {
                aMergeFields[(int)nx - 1, 8] = ((DataServer)oMaster).FIELDGET(aMergeFields[(int)nx - 1, 6]);
            }
            else if (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 4], 3))
            {
                // For category 3, column 5 is a 1-based row in GLOaPUDEF whose columns 2 to 4 are
                // passed to GetAsString as formatting arguments.
                n = (uint)aMergeFields[(int)nx - 1, 5];
                aMergeFields[(int)nx - 1, 8] = oMaster.GetAsString(aMergeFields[(int)nx - 1, 6], GLOaPUDEF[(int)n - 1, 2], GLOaPUDEF[(int)n - 1, 3], GLOaPUDEF[(int)n - 1, 4]);
            }
            else if (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 5], 102) && Instr(cKey, "IP"))
            {
                aMergeFields[(int)nx - 1, 8] = ((DataServer)oMaster).FIELDGET(aMergeFields[(int)nx - 1, 6]);
            }
            else if (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 5], 103) && Instr(cKey, "IP"))
            {
                // Numeric values are converted with Str2 using the width in column 3.
                aMergeFields[(int)nx - 1, 8] = Str2((__Float)((DataServer)oMaster).FIELDGET(aMergeFields[(int)nx - 1, 6]), (uint)aMergeFields[(int)nx - 1, 3]);
            }
            else if (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 2], "OCC"))
            {
                aMergeFields[(int)nx - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._foccu);
            }
        }

        // Process Electronic selectors

        if (lElectToAdd && cKey == "I")
        {
            // Selector rows follow the custom rows and are read only while they name the votes or
            // poll field; the first other row stops the loop.
            nx = nLen1 + 1;
            while (nx <= nLength &&
                   (__Usual.__InexactEquals(aMergeFields[(int)nx - 1, 6], FieldNames._fvotes) || __Usual.__InexactEquals(aMergeFields[(int)nx - 1, 6], FieldNames._fpoll)))
            {
                // Column 5 gives the 1-based character position of this selector's flag inside the
                // field.
                cFlag = SubStr3((string)((DataServer)oMaster).FIELDGET(aMergeFields[(int)nx - 1, 6]), (uint)aMergeFields[(int)nx - 1, 5], 1);
                aMergeFields[(int)nx - 1, 8] = cFlag;
                nx++;
            }
        }

        // The first output row is appended before the loop, so every FIELDPUT fills that new
        // record by the name in column 2.
        oLetxxx.NoLockAppend();
        for (nx = 1; nx <= nLength; nx++)
        {
            if (ValType(aMergeFields[(int)nx - 1, 8]) != "C")
            {
                // A non-character value writes a diagnostic into oFxInfo.Buffer (name, row number,
                // client, value) and is still stored.
                oFxInfo.Buffer = aMergeFields[(int)nx - 1, 2] + Str2((__Float)nx, 2) + Str2((__Float)nClient, 7) + " " +
                                 LTrim(Str(aMergeFields[(int)nx - 1, 8]));
            }
            ((DataServer)oLetxxx).FIELDPUT(aMergeFields[(int)nx - 1, 2], aMergeFields[(int)nx - 1, 8]);
        }

        // if home/work and work data, append work
        if ((cKey == "I" && C_POS != "2" && cHomeWork == "B") && lFoundT &&
            !Empty(((DataServer)oMastr2).FIELDGET(FieldNames._faddr1) + ((DataServer)oMastr2).FIELDGET(FieldNames._faddr2) + ((DataServer)oMastr2).FIELDGET(FieldNames._fcity) + ((DataServer)oMastr2).FIELDGET(FieldNames._fstate) + ((DataServer)oMastr2).FIELDGET(FieldNames._fzip)))
        {
            // A second row is added for an individual when both home and work are wanted, the
            // first row was not already position 2, and oMastr2 has a non-blank address. Only the
            // address, position, home/work flag and employer are replaced; every other column
            // repeats the first row.
            aMergeFields[(int)nTitleFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._ftitle);
            aMergeFields[(int)nAddr1Fld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._faddr1);
            aMergeFields[(int)nAddr2Fld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._faddr2);
            aMergeFields[(int)nCityFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._fcity);
            aMergeFields[(int)nStateFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._fstate);
            aMergeFields[(int)nZipFld - 1, 8] = ((DataServer)oMastr2).FIELDGET(FieldNames._fzip);
            aMergeFields[(int)nPosFld - 1, 8] = "2";
            aMergeFields[(int)nHWMFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fehw);

            // The employer name is kept only when the master home/work flag is "W".
            if (__Usual.__InexactEquals(((DataServer)oMaster).FIELDGET(FieldNames._fehw), "W"))
            {
                aMergeFields[(int)nEmplFld - 1, 8] = ((DataServer)oMaster).FIELDGET(FieldNames._fcompany);
            }
            else
            {
                aMergeFields[(int)nEmplFld - 1, 8] = Space(0);
            }

            oLetxxx.NoLockAppend();
            for (nx = 1; nx <= nLength; nx++)
            {
                ((DataServer)oLetxxx).FIELDPUT(aMergeFields[(int)nx - 1, 2], aMergeFields[(int)nx - 1, 8]);
            }
            // Raises the return value by one, so callers can tell that a second row was written.
            nAddrSource++;
        }

        // Clears column 8 for rows 1..nLength so the next client starts blank. The discard row
        // past nLength is not cleared.
        for (nx = 1; nx <= nLength; nx++)
        {
            aMergeFields[(int)nx - 1, 8] = Space(0);
        }

        // This runs once, on oLetxxx's current record, which is the last row appended.
        if (lSpCounty)
        {
            SpellCounty();
        }

        // Returns 0 on the early exits above; otherwise the address source as adjusted above.
        return nAddrSource;
    }

    /// <summary>
    /// Returns the text for merge row nTemCnt (1-based): the 7-wide client number for FILENUM, the
    /// key for KEY, and the field name itself for any other row.
    /// </summary>
    public virtual __Usual SpecialFields(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual nTemCnt = nArgs >= 1 ? args[0] : __Usual._NIL;

        string cFieldName;
        string cResult;

        cFieldName = (string)aMergeFields[(int)nTemCnt - 1, 2];
        if (cFieldName == "FILENUM")
        {
            cResult = Str2((__Float)nClient, 7);
        }
        else if (cFieldName == "KEY")
        {
            cResult = cKey;
        }
        else
        {
            cResult = cFieldName;
        }
        return cResult;
    }

    /// <summary>
    /// Fills GEO1 of the current output record with a county description and always blanks GEO2 and
    /// GEO3. It returns true in every case.
    /// </summary>
    public virtual __Usual SpellCounty(params __Usual[] args)
    {
        string cCounty = "";
        string cCountyDescr = "";
        uint nCnt;

        // The county file lookup applies whenever that global flag is on and the record has a
        // county code; a failed seek writes a single space.
        if (GLOlOWNCNTY && !Empty(((DataServer)oLetxxx).FIELDGET(FieldNames._county)))
        {
            cCounty = (string)((DataServer)oLetxxx).FIELDGET(FieldNames._county);
            cCountyDescr = (string)((bool)((DataServer)GLOoIVCOUNTY).Seek(cCounty, false, false)
                ? ((DataServer)GLOoIVCOUNTY).FIELDGET(FieldNames._fdesc)
                : (__Usual)Space(1));
            ((DataServer)oLetxxx).FIELDPUT(FieldNames._geo1, cCountyDescr);
        }
        else if (__Usual.__InexactEquals(GLOcBRNSTATE, ((DataServer)oLetxxx).FIELDGET(FieldNames._state)) &&
                 !Empty(((DataServer)oLetxxx).FIELDGET(FieldNames._county)))
        {
            // Otherwise only records in the branch's state are described, using the in-memory
            // aCounty table and the trimmed county code.
            cCounty = RTrim((string)((DataServer)oLetxxx).FIELDGET(FieldNames._county));

            // The code block compares each row's first element with the code; a zero result means
            // no match, and GEO1 is then left unchanged.
            nCnt = AScan(aCounty, new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => ((IIndexer)x)[0] == (__Usual)cCounty), " { |x| x[1] == cCounty}"));
            if (nCnt != 0)
            {
                ((DataServer)oLetxxx).FIELDPUT(FieldNames._geo1, aCounty[(int)nCnt - 1, 1]);
            }
        }
        else
        {
            ((DataServer)oLetxxx).FIELDPUT(FieldNames._geo1, Space(0));
        }
        ((DataServer)oLetxxx).FIELDPUT(FieldNames._geo2, Space(0));
        ((DataServer)oLetxxx).FIELDPUT(FieldNames._geo3, Space(0));
        return true;
    }
}
