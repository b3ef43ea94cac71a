/*
 * Maps columns of imported records to positions in shared global index fields, keeps one client's
 * candidate summary in the support table, and records the newest imported report date in a notepad
 * table. CheckCandRecord reads a candidate from the master passed in and writes its name, party,
 * district and a fixed-width summary into oIvMaster and oIvMasSup. F3Elements and FECElements only
 * set the process-wide A_ index globals in WindowCommands.Functions, so each call replaces the
 * layout left by the one before. CheckLastRpt compares a report's date with the saved one and,
 * when the report is newer, saves a new note.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class MergeFrom : MergeImport
{
    /// <summary>
    /// Looks up candidate cID in oCandMaster under order cOrder; on a hit it copies name and party
    /// data into oIvMaster and stores a padded summary string against the candidate in oIvMasSup.
    /// Returns false only when the seek finds no candidate.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oCandMaster", "cID", "cOrder", "aCandidate" })]
    public virtual __Usual CheckCandRecord([CompilerGenerated] params __Usual[] x)
    {
        // Arguments come in as a params array, so any that are missing become NIL rather than
        // raising an error.
        var n = x != null ? x.Length : 0;
        var oCandMaster = n >= 1 ? x[0] : __Usual._NIL;
        var cID = n >= 2 ? x[1] : __Usual._NIL;
        var cOrder = n >= 3 ? x[2] : __Usual._NIL;
        var aCandidate = n >= 4 ? x[3] : __Usual._NIL;
        var lRet = false;
        string EmphName = "";
        string EmphCandID = "";
        string EmphSt = "";
        string EmphOffice = "";
        string EmphParty = "";

        // The order is switched only when the active one differs from cOrder, which saves a
        // reorder on repeated calls with the same order.
        if (__Usual.__InexactNotEquals(RT.__InternalSend(oCandMaster, "OrderInfo", 5), cOrder))
        {
            RT.__InternalSend(oCandMaster, "SetOrder", cOrder);
        }
        if ((bool)RT.__InternalSend(oCandMaster, "Seek", cID, false, false))
        {
            // The lookup name is built from the five name parts; the suffix is first passed
            // through XFixSuffix.
            oIvMaster.FIELDPUT(FieldSymbols._flookup,
                    ZipCodes.Functions.XMakeName(
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._prefix),
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._firstname),
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._mname),
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._lastname),
                    ZipCodes.Functions.XFixSuffix(
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._suffix)), 40, 5));
            EmphParty = (string)RT.__InternalSend(oCandMaster, "FIELDGET",
                    FieldSymbols._cmteid);
            EmphCandID = (string)RT.__InternalSend(oCandMaster, "FIELDGET",
                    FieldSymbols._candid);
            EmphSt = (string)RT.__InternalSend(oCandMaster, "FIELDGET",
                    FieldSymbols._candst);
            EmphOffice = (string)RT.__InternalSend(oCandMaster,
                    "FIELDGET", FieldSymbols._office);
            int iDistrict;
            iDistrict = (int)RT.Val((string)RT.__InternalSend(oCandMaster,
                    "FIELDGET", FieldSymbols._district));
            // cParty is a global, so every later reader sees the party of the most recently
            // matched candidate: "R" when the party field matches "REP" by inexact comparison,
            // otherwise a single space.
            WindowCommands.Functions.cParty = __Usual.__InexactEquals(RT.__InternalSend(
                    oCandMaster, "FIELDGET", FieldSymbols._party), "REP") ?
                    "R" : Core.Space(1u);
            oIvMaster.FIELDPUT(FieldSymbols._ftype, "F");
            // iDistrict comes from Val on the district text, so a blank or non-numeric district is
            // stored as 0.
            oIvMaster.FIELDPUT(FieldSymbols._fcong, iDistrict);
            oIvMaster.FIELDPUT(FieldSymbols._fparty, WindowCommands.Functions.cParty);
            string CandInfo;
            // Fixed-width layout: candidate id in 12 columns, state in 2, office in 3, the
            // district through NtoC with width 3, then "CD " only when the office is exactly "H"
            // (three spaces otherwise), then the literal "FS" and a 25-wide name from XFECName.
            // For id "AB1", state "NY" and office "H", the string starts "AB1" followed by 9
            // spaces, then "NYH  ", then the district text and "CD FS".
            CandInfo = RT.PadR(EmphCandID, 12, " ") + RT.PadR(EmphSt, 2, " ") +
                    RT.PadR(EmphOffice, 3, " ") +
                    ZipCodes.Functions.NtoC(iDistrict, 3, 0) +
                    (RT.__StringEquals(EmphOffice, "H") ? "CD " : Core.Space(3u)) + "FS" +
                    ZipCodes.Functions.XFECName(
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._prefix),
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._firstname),
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._mname),
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._lastname),
                    (string)RT.__InternalSend(oCandMaster, "FIELDGET", FieldSymbols._suffix), 25);
            // The loop runs until a branch sets lRet true. Only the branch that finds the
            // candidate under a different client number leaves it false, and in that case the same
            // seek is repeated.
            while (!lRet)
            {
                // This seek by candidate id relies on oIvMasSup being under the CANDID order; the
                // not-found branch puts that order back before it leaves.
                if ((bool)oIvMasSup.Seek(EmphCandID, false, false))
                {
                    lRet = true;
                    // The row belongs to another client, so its candidate info is cleared rather
                    // than overwritten.
                    if (__Usual.__InexactNotEquals(oIvMasSup.FIELDGET(FieldSymbols._fano), nClientNo))
                    {
                        oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, Core.Space(0u));
                        lRet = false;
                    }
                    else
                    {
                        oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, CandInfo);
                    }
                }
                else
                {
                    // The candidate has no row, so the client's own row is found by client number
                    // under the FILE order.
                    oIvMasSup.SetOrder("FILE");
                    if (!(bool)oIvMasSup.Seek(nClientNo, false, false))
                    {
                        // No row exists for the client yet, so one is appended and tagged with
                        // nClientNo before the summary is written.
                        oIvMasSup.NoLockAppend();
                        oIvMasSup.FIELDPUT(FieldSymbols._fano, nClientNo);
                        oIvMasSup.XReplQ();
                    }
                    oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, CandInfo);
                    // Restoring CANDID here keeps the order that the seek at the top of the loop
                    // and later calls depend on.
                    oIvMasSup.SetOrder("CANDID");
                    lRet = true;
                }
            }
        }
        return lRet;
    }

    /// <summary>
    /// Compares the report date in aTemArr with the date kept in the "FECF3 " note. Returns -1 when
    /// the dates are equal and 0 when the stored date is later. Otherwise it returns 1 after saving
    /// a new note built from the report.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aTemArr", "aHeader" })]
    public virtual __Usual CheckLastRpt([CompilerGenerated] params __Usual[] x)
    {
        int i;
        bool lFound;
        var n = x != null ? x.Length : 0;
        var aTemArr = n >= 1 ? x[0] : __Usual._NIL;
        var aHeader = n >= 2 ? x[1] : __Usual._NIL;
        string cRec = "";
        string cTemp = "";
        ushort i1;
        // Side effect: cFECVer is set from header element 2 even when the report is not saved.
        cFECVer = (string)((IIndexer)aHeader)[2];
        __Date dDate;
        // i1 points one past the date column: for form "F3X" the date is element 13 and for any
        // other form element 15, because the array index is i1 - 1.
        i1 = __Usual.__InexactEquals(((IIndexer)aTemArr)[0], "F3X") ? (ushort)14 : (ushort)16;
        i = 0;
        dDate = RT.SToD((string)((IIndexer)aTemArr)[i1 - 1]);
        // The seek key is "F" followed by "FECF3 ", the same type and key that XSaveNote receives
        // when the note is saved below.
        lFound = (bool)oIvNotePad.Seek("FFECF3 ", false, false);
        if (lFound)
        {
            // Padding to 145 characters keeps the 8-character substring at position 9 within
            // bounds even when the stored note is short.
            cRec = RT.PadR(oIvNotePad.FIELDGET(FieldSymbols._npad), 145, " ");
            dLastFECDate = RT.SToD(Core.SubStr3(cRec, 9u, 8u));
        }
        else
        {
            cRec = Core.Space(0u);
            // With no saved note, the comparison below is made against a blank date.
            dLastFECDate = RT.CToD(Core.Space(10u));
        }
        if (dLastFECDate == dDate)
        {
            i = -1;
        }
        else if (dLastFECDate > dDate)
        {
            i = 0;
        }
        else
        {
            i = 1;
            // The note begins with the raw date text, the element after it, the element at i1 - 3
            // padded to 5, and an "X" flag that is set only for form "F3A".
            cRec = (string)(((IIndexer)aTemArr)[i1 - 1] + ((IIndexer)aTemArr)[i1] +
                    (__Usual)RT.PadR(((IIndexer)aTemArr)[i1 - 3], 5, " ") +
                    (__Usual)(__Usual.__InexactEquals(((IIndexer)aTemArr)[0], "F3A") ? "X" : Core.Space(1u)));
            cRec += RT.PadR(((IIndexer)aHeader)[5], 12, " ");
            // Header element 6 is optional; when present it is trimmed and right-aligned in 3
            // columns.
            if (RT.ALen((__Array)aHeader) > 6u)
            {
                cRec += RT.PadL(Core.AllTrim((string)((IIndexer)aHeader)[6]), 3, " ");
            }
            // The amount is element 22 for "F3X" and element 64 for the other forms, right-aligned
            // in 11 columns in both cases.
            if (__Usual.__InexactEquals(((IIndexer)aTemArr)[0], "F3X"))
            {
                cRec += RT.PadL(((IIndexer)aTemArr)[22], 11, " ") + RT.PadR(((IIndexer)aTemArr)[i1 - 5], 3, " ");
            }
            else
            {
                cRec += RT.PadL(((IIndexer)aTemArr)[64], 11, " ") + RT.PadR(((IIndexer)aTemArr)[i1 - 5], 3, " ");
            }
            cRec += RT.PadR(((IIndexer)aTemArr)[i1 - 3], 8, " ") + RT.PadR(((IIndexer)aTemArr)[i1 - 2], 2, " ");
            // Together these append 75 blank columns, which places the normalized date after them
            // at a fixed offset.
            cRec += Core.Space(11u);
            cRec += Core.Space(64u);
            // Passing the date through SToD and DToS gives it the canonical 8-character form,
            // whatever the spacing of the raw text.
            cTemp = RT.DToS(RT.SToD((string)((IIndexer)aTemArr)[i1 - 1]));
            cRec += cTemp;
            // Trailing blanks are trimmed before saving, so the stored note can be shorter than
            // its full layout; the padding at the read above allows for this.
            ZipCodes.Functions.XSaveNote("F", "FECF3 ", Core.Trim(cRec), oIvNotePad);
        }
        return i;
    }

    /// <summary>
    /// Sets the column indexes for schedule "SA" or "SB" rows and returns a one-letter description:
    /// "C" for SA, "E" for SB, a single space otherwise. For any other schedule it changes only
    /// A_CANDFULLN.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cSchedule" })]
    public virtual __Usual F3Elements([CompilerGenerated] params __Usual[] x)
    {
        var n = x != null ? x.Length : 0;
        var cSchedule = n >= 1 ? x[0] : __Usual._NIL;
        string tDescription = "";
        // A_CANDFULLN is zeroed on every call. The other indexes keep their previous values unless
        // a branch below assigns them.
        WindowCommands.Functions.A_CANDFULLN = 0;
        if (__Usual.__InexactEquals(cSchedule, "SA"))
        {
            tDescription = "C";
            // The version test is a string comparison against "8". When it holds, each index from
            // A_ODESC onward is one lower: for example A_ODESC is 23 instead of 24.
            bool lVersion8 = RT.__StringCompare(cFECVersion, "8") >= 0;
            // Columns 6 to 21, from entity through amount, are at the same positions in both
            // versions and in both schedules.
            WindowCommands.Functions.A_ENTITY = 6;
            WindowCommands.Functions.A_FULLNAME = 7;
            WindowCommands.Functions.A_LASTNAME = 8;
            WindowCommands.Functions.A_FIRSTNAME = 9;
            WindowCommands.Functions.A_MNAME = 10;
            WindowCommands.Functions.A_PREFIX = 11;
            WindowCommands.Functions.A_SUFFIX = 12;
            WindowCommands.Functions.A_ADDRESS1 = 13;
            WindowCommands.Functions.A_ADDRESS2 = 14;
            WindowCommands.Functions.A_RCITY = 15;
            WindowCommands.Functions.A_RSTATE = 16;
            WindowCommands.Functions.A_ZIP5 = 17;
            WindowCommands.Functions.A_PGYR = 18;
            WindowCommands.Functions.A_PGYRD = 19;
            WindowCommands.Functions.A_DATE = 20;
            WindowCommands.Functions.A_AMOUNT = 21;
            WindowCommands.Functions.A_ODESC = lVersion8 ? (byte)23 : (byte)24;
            WindowCommands.Functions.A_EMPLOYER = lVersion8 ? (byte)24 : (byte)25;
            WindowCommands.Functions.A_OCCUPATION = lVersion8 ? (byte)25 : (byte)26;
            WindowCommands.Functions.A_FECID = lVersion8 ? (byte)26 : (byte)27;
            WindowCommands.Functions.A_DESC = lVersion8 ? (byte)27 : (byte)28;
            WindowCommands.Functions.A_CANDIDNUM = lVersion8 ? (byte)28 : (byte)29;
            WindowCommands.Functions.A_CANDLNAME = lVersion8 ? (byte)29 : (byte)30;
            WindowCommands.Functions.A_CANDFNAME = lVersion8 ? (byte)30 : (byte)31;
            WindowCommands.Functions.A_CANDMNAME = lVersion8 ? (byte)31 : (byte)32;
            WindowCommands.Functions.A_CANDPREF = lVersion8 ? (byte)32 : (byte)33;
            WindowCommands.Functions.A_CANDSUFF = lVersion8 ? (byte)33 : (byte)34;
            WindowCommands.Functions.A_CANDOFFICE = lVersion8 ? (byte)34 : (byte)35;
            WindowCommands.Functions.A_CANDST = lVersion8 ? (byte)35 : (byte)36;
            WindowCommands.Functions.A_CANDDISTR = lVersion8 ? (byte)36 : (byte)37;
        }
        else if (__Usual.__InexactEquals(cSchedule, "SB"))
        {
            tDescription = "E";
            bool lVersion8 = RT.__StringCompare(cFECVersion, "8") >= 0;
            WindowCommands.Functions.A_ENTITY = 6;
            WindowCommands.Functions.A_FULLNAME = 7;
            WindowCommands.Functions.A_LASTNAME = 8;
            WindowCommands.Functions.A_FIRSTNAME = 9;
            WindowCommands.Functions.A_MNAME = 10;
            WindowCommands.Functions.A_PREFIX = 11;
            WindowCommands.Functions.A_SUFFIX = 12;
            WindowCommands.Functions.A_ADDRESS1 = 13;
            WindowCommands.Functions.A_ADDRESS2 = 14;
            WindowCommands.Functions.A_RCITY = 15;
            WindowCommands.Functions.A_RSTATE = 16;
            WindowCommands.Functions.A_ZIP5 = 17;
            WindowCommands.Functions.A_PGYR = 18;
            WindowCommands.Functions.A_PGYRD = 19;
            WindowCommands.Functions.A_DATE = 20;
            WindowCommands.Functions.A_AMOUNT = 21;
            WindowCommands.Functions.A_ODESC = lVersion8 ? (byte)23 : (byte)24;
            // Schedule SB rows have no employer or occupation columns, so those indexes are set to
            // 0. A_FECCAT takes the position that employer holds in SA.
            WindowCommands.Functions.A_EMPLOYER = 0;
            WindowCommands.Functions.A_OCCUPATION = 0;
            WindowCommands.Functions.A_FECCAT = lVersion8 ? (byte)24 : (byte)25;
            WindowCommands.Functions.A_FECID = lVersion8 ? (byte)25 : (byte)26;
            WindowCommands.Functions.A_DESC = lVersion8 ? (byte)26 : (byte)27;
            WindowCommands.Functions.A_CANDIDNUM = lVersion8 ? (byte)27 : (byte)28;
            WindowCommands.Functions.A_CANDLNAME = lVersion8 ? (byte)28 : (byte)29;
            WindowCommands.Functions.A_CANDFNAME = lVersion8 ? (byte)29 : (byte)30;
            WindowCommands.Functions.A_CANDMNAME = lVersion8 ? (byte)30 : (byte)31;
            WindowCommands.Functions.A_CANDPREF = lVersion8 ? (byte)31 : (byte)32;
            WindowCommands.Functions.A_CANDSUFF = lVersion8 ? (byte)32 : (byte)33;
            WindowCommands.Functions.A_CANDOFFICE = lVersion8 ? (byte)33 : (byte)34;
            WindowCommands.Functions.A_CANDST = lVersion8 ? (byte)34 : (byte)35;
            WindowCommands.Functions.A_CANDDISTR = lVersion8 ? (byte)35 : (byte)36;
            // A_MEMOX is set only for SB; after an SA call it keeps whatever value it held before.
            WindowCommands.Functions.A_MEMOX = lVersion8 ? (byte)42 : (byte)43;
        }
        else
        {
            tDescription = Core.Space(1u);
        }
        return tDescription;
    }

    /// <summary>
    /// Maps a code to one letter. Any code found inside "HSP" gives "F", "Z" gives "G", any code
    /// found inside "XY" gives "S", and everything else gives "P". The order of the tests matters
    /// only for codes that more than one test accepts. cCDesc is not read.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cCode", "cCDesc" })]
    public virtual __Usual FEC2FPCmteType([CompilerGenerated] params __Usual[] x)
    {
        var n = x != null ? x.Length : 0;
        var cCode = n >= 1 ? x[0] : __Usual._NIL;
        var cCDesc = n >= 2 ? x[1] : __Usual._NIL;
        string cCat = "";
        // Instr tests whether cCode occurs within "HSP", so a single letter H, S or P matches, and
        // so does a run such as "HS".
        if (Core.Instr((string)cCode, "HSP"))
        {
            cCat = "F";
        }
        else if (__Usual.__InexactEquals(cCode, "Z"))
        {
            cCat = "G";
        }
        else if (Core.Instr((string)cCode, "XY"))
        {
            cCat = "S";
        }
        else
        {
            cCat = "P";
        }
        return cCat;
    }

    [ClipperCallingConvention(new string[] { "cFECType" })]
    public virtual __Usual FECElements([CompilerGenerated] params __Usual[] x)
    {
        // Sets the column layout for one of seven record types named by cFECType and returns NIL.
        // For an unknown type, only the resets below take effect.
        var n = x != null ? x.Length : 0;
        var cFECType = n >= 1 ? x[0] : __Usual._NIL;
        // This reset covers the address, candidate, committee and filing indexes. A_FULLNAME and
        // A_AMOUNT are not reset here, so they keep earlier values unless the chosen branch sets
        // them.
        WindowCommands.Functions.A_CANDIDNUM = 0;
        WindowCommands.Functions.A_CANDFULLN = 0;
        WindowCommands.Functions.A_CANDDISTR = 0;
        WindowCommands.Functions.A_ZIP = 0;
        WindowCommands.Functions.A_STATE = 0;
        WindowCommands.Functions.A_CITY = 0;
        WindowCommands.Functions.A_ADDRESS2 = 0;
        WindowCommands.Functions.A_ADDRESS1 = 0;

        WindowCommands.Functions.A_FECID = 0;
        WindowCommands.Functions.A_EMAIL = 0;
        WindowCommands.Functions.A_DATE = 0;
        WindowCommands.Functions.A_CMTETYPE = 0;
        WindowCommands.Functions.A_CMTENAME = 0;
        WindowCommands.Functions.A_CMTEDSGN = 0;
        WindowCommands.Functions.A_CANDST = 0;
        WindowCommands.Functions.A_CANDOFFICE = 0;

        WindowCommands.Functions.A_URL = 0;
        WindowCommands.Functions.A_TREAS = 0;
        WindowCommands.Functions.A_SPONSOR = 0;
        WindowCommands.Functions.A_PARTY = 0;
        WindowCommands.Functions.A_ORGTYPE = 0;
        WindowCommands.Functions.A_INCUMBENT = 0;
        WindowCommands.Functions.A_FFREQ = 0;
        // Candidate records: column 9 is not mapped. A_FULLNAME is set only here, while the
        // summary and F2 types use A_CANDFULLN for the name.
        if (__Usual.__InexactEquals(cFECType, "CAND"))
        {
            WindowCommands.Functions.A_CANDIDNUM = 1;
            WindowCommands.Functions.A_FULLNAME = 2;
            WindowCommands.Functions.A_PARTY = 3;
            WindowCommands.Functions.A_DATE = 4;
            WindowCommands.Functions.A_CANDST = 5;
            WindowCommands.Functions.A_CANDOFFICE = 6;
            WindowCommands.Functions.A_CANDDISTR = 7;
            WindowCommands.Functions.A_INCUMBENT = 8;
            WindowCommands.Functions.A_FECID = 10;
            WindowCommands.Functions.A_ADDRESS1 = 11;
            WindowCommands.Functions.A_ADDRESS2 = 12;
            WindowCommands.Functions.A_CITY = 13;
            WindowCommands.Functions.A_STATE = 14;
            WindowCommands.Functions.A_ZIP = 15;
        }
        else if (__Usual.__InexactEquals(cFECType, "CMTE"))
        {
            WindowCommands.Functions.A_FECID = 1;
            WindowCommands.Functions.A_CMTENAME = 2;
            WindowCommands.Functions.A_TREAS = 3;
            WindowCommands.Functions.A_ADDRESS1 = 4;
            WindowCommands.Functions.A_ADDRESS2 = 5;
            WindowCommands.Functions.A_CITY = 6;
            WindowCommands.Functions.A_STATE = 7;
            WindowCommands.Functions.A_ZIP = 8;
            WindowCommands.Functions.A_CMTEDSGN = 9;
            WindowCommands.Functions.A_CMTETYPE = 10;
            WindowCommands.Functions.A_PARTY = 11;
            WindowCommands.Functions.A_FFREQ = 12;
            WindowCommands.Functions.A_ORGTYPE = 13;
            WindowCommands.Functions.A_SPONSOR = 14;
            WindowCommands.Functions.A_CANDIDNUM = 15;
        }
        else if (__Usual.__InexactEquals(cFECType, "SUMCMTE"))
        {
            WindowCommands.Functions.A_FECID = 1;
            WindowCommands.Functions.A_CMTENAME = 2;
            WindowCommands.Functions.A_CMTETYPE = 3;
            WindowCommands.Functions.A_CMTEDSGN = 4;
            WindowCommands.Functions.A_FFREQ = 5;
            WindowCommands.Functions.A_AMOUNT = 20;
            WindowCommands.Functions.A_DATE = 27;
        }
        else if (__Usual.__InexactEquals(cFECType, "SUMCAND"))
        {
            WindowCommands.Functions.A_CANDIDNUM = 1;
            WindowCommands.Functions.A_CANDFULLN = 2;
            WindowCommands.Functions.A_INCUMBENT = 3;
            WindowCommands.Functions.A_PARTY = 5;
            WindowCommands.Functions.A_AMOUNT = 11;
            WindowCommands.Functions.A_CANDST = 19;
            WindowCommands.Functions.A_CANDDISTR = 20;
            WindowCommands.Functions.A_DATE = 28;
        }
        else if (__Usual.__InexactEquals(cFECType, "LPAC"))
        {
            WindowCommands.Functions.A_FECID = 1;
            WindowCommands.Functions.A_CMTENAME = 2;
            WindowCommands.Functions.A_SPONSOR = 4;
        }
        else if (__Usual.__InexactEquals(cFECType, "F1FILERS"))
        {
            WindowCommands.Functions.A_FECID = 1;
            WindowCommands.Functions.A_CMTENAME = 2;
            WindowCommands.Functions.A_ADDRESS1 = 3;
            WindowCommands.Functions.A_ADDRESS2 = 4;
            WindowCommands.Functions.A_CITY = 5;
            WindowCommands.Functions.A_STATE = 6;
            WindowCommands.Functions.A_ZIP = 7;
            WindowCommands.Functions.A_CMTETYPE = 9;
            WindowCommands.Functions.A_CMTEDSGN = 10;
            WindowCommands.Functions.A_FFREQ = 11;
            WindowCommands.Functions.A_ORGTYPE = 12;
            WindowCommands.Functions.A_TREAS = 13;
            WindowCommands.Functions.A_DATE = 14;
            WindowCommands.Functions.A_EMAIL = 15;
            WindowCommands.Functions.A_URL = 16;
        }
        else if (__Usual.__InexactEquals(cFECType, "F2FILERS"))
        {
            WindowCommands.Functions.A_CANDIDNUM = 1;
            WindowCommands.Functions.A_CANDFULLN = 2;
            WindowCommands.Functions.A_PARTY = 4;
            WindowCommands.Functions.A_CANDOFFICE = 6;
            WindowCommands.Functions.A_CANDST = 8;
            WindowCommands.Functions.A_CANDDISTR = 9;
            WindowCommands.Functions.A_CITY = 10;
            WindowCommands.Functions.A_STATE = 11;
            WindowCommands.Functions.A_ZIP = 12;
            WindowCommands.Functions.A_DATE = 14;
        }
        return __Usual._NIL;
    }
}
