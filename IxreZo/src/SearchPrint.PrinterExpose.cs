// The fields of SearchPrint (the printout of FileSearch, output "P"), which no file declared, and
// the members its printing methods call that no file held: worked out from NamePrint, Name12,
// NameDir, PhonePrint, PrintParam, SayNotes and SayTotPrn, from the sibling LabelPrint (FillFields,
// InitValues, PrinterExpose) and InfoPrint (FillPhones, the phone labels), and from the call in
// FileSearch (InitValues with the search file, the parameter file, "S", cKeyStr, cFirst, cSIndex,
// the progress text and bar, then InitSrchValues).
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class SearchPrint : XPrintBase
{
    // The files: the search result (oServer, one row per entry, SANO the file number), the search
    // parameters (oParxxx), the notes (oNoteKsh) and the master file the entries are read from.
    private XUseFile oServer, oParxxx, oNoteKsh, oMaster;
    private XFixedText oFxProgress;
    private XProgressBar oPrintBar;

    private string cFType, cFirst, cKeyStr, cSIndex;
    private string cKey, cClient, cHomeWork;
    private uint nClient;
    private int nCounter;
    private byte nFormat;          // layout 1..8 (PFormCMB of the search tab)
    private byte nStyle;           // name style
    private int nConTreas;         // 1: the entry's own phones, 2: the treasurer/contact set

    // The options of the output and search tabs.
    private bool lSayGreet, lSayOccu, lSayRelated, lSayAffil, lVoteHist, lSayPoll;
    private bool lPhonePrinted, lEmailPrinted;

    // The phone labels from the settings (individuals, others).
    private string cTPhone1, cTPhone2, cTPhone3, cTPhone4;
    private string cPPhone1, cPPhone2, cPPhone3, cPPhone4;

    // The entry being printed.
    private string Nameline;
    private string F_PREF, F_SOY, F_ADI, F_MNAME, F_SUFF, F_ADDR1, F_ADDR2, F_CTY, F_STATE, F_ZIP;
    private string phoneValue1, phoneValue2;
    private string F_GREETING, F_LOG, F_SPOUSE, F_MUNTWP, F_WARD, Precinct, F_TRACT, F_BLOCK, F_SSN;
    private string F_AHW, F_EHW, F_EMPL, F_EMPADD, F_EMPADD2, F_EMPCTY, F_EMPST, F_EMPZIP;
    private string F_TITLE, F_LOOKUP, F_COMPANY, F_TEL, F_FAX, F_ACC, F_CONT, F_SPONSOR, F_TYPE;
    private string T_PREF, T_ADI, T_SOY, T_GREETING, T_TITLE, T_ADDR1, T_ADDR2, T_CITY, T_STATE, T_ZIP;
    private string F_EMAIL, F_DOB, F_OPWARN, F_MAIL, F_OPTIONS;
    private string cGender, cRelation, cParty, cPartyDesc, cCounty, cCountyDesc, cOcc, cOccu;
    private uint F_HANO;

    // Phones {label, number, extension, set} and e-mails {address, set} of the entry.
    private __Array aPhones1, aEmail1, OverflowBuffer;
    private uint PhoneLoopIndex, PhoneBaseRow;

    // The poll questions, printed like the election history.
    private __Array aPollQCode;
    private int nPollQLen;
    private __Float nPInterval;

    // Totals of SayTotPrn.
    private __Float nCRTot, nCRYTD, nDRTot, nDRYTD;

    [ClipperCallingConvention(new string[] { "oServer", "oParxxx", "cFType", "cKeyStr", "cFirst", "cSIndex", "oFxProgress", "oPrintBar" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        oServer = (XUseFile)__Usual.ToObject(ArgAt(args, 0));
        oParxxx = (XUseFile)__Usual.ToObject(ArgAt(args, 1));
        cFType = AsText(ArgAt(args, 2));
        cKeyStr = AsText(ArgAt(args, 3));
        cFirst = AsText(ArgAt(args, 4));
        cSIndex = AsText(ArgAt(args, 5));
        oFxProgress = (XFixedText)__Usual.ToObject(ArgAt(args, 6));
        oPrintBar = (XProgressBar)__Usual.ToObject(ArgAt(args, 7));
        oMaster = (XUseFile)__Usual.ToObject(IVarGet(oParentWD, "MasterFile"));
        oNoteKsh = (XUseFile)__Usual.ToObject(IVarGet(oParentWD, "NoteKshFile"));
        oMaster.SetOrder("FILE");

        // The phone labels: three 15-character slices of each settings field.
        string cLabels = (string)GLOoIVSETSYS.FIELDGET(FormFieldSymbols._ftphones);
        cTPhone1 = RTrim(SubStr3(cLabels, 1, 15));
        cTPhone2 = RTrim(SubStr3(cLabels, 16, 15));
        cTPhone3 = RTrim(SubStr3(cLabels, 31, 15));
        cTPhone4 = RTrim(SubStr3(cLabels, 46, 15));
        cLabels = (string)GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpphones);
        cPPhone1 = RTrim(SubStr3(cLabels, 1, 15));
        cPPhone2 = RTrim(SubStr3(cLabels, 16, 15));
        cPPhone3 = RTrim(SubStr3(cLabels, 31, 15));
        cPPhone4 = RTrim(SubStr3(cLabels, 46, 15));
        return __Usual._NIL;
    }

    /// <summary>
    /// Reads the layout, name style and print options from the search window's tabs.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual InitSrchValues(params __Usual[] args)
    {
        object oSearch = __Usual.ToObject(IVarGet(oParentWD, "TabSearch"));
        object oOutput = __Usual.ToObject(IVarGet(oParentWD, "TabOutput"));
        nStyle = (byte)Val(AsText(IVarGet(__Usual.ToObject(IVarGet(oSearch, "NStyleCMB")), "VALUE")));
        nFormat = (byte)Val(AsText(IVarGet(__Usual.ToObject(IVarGet(oSearch, "PFormCMB")), "VALUE")));
        cHomeWork = AsText(IVarGet(__Usual.ToObject(IVarGet(oSearch, "AddressCMB")), "VALUE"));
        lSayAffil = CheckedOf(oSearch, "AffilInclCBX");
        lSayGreet = CheckedOf(oOutput, "GreetingCBX");
        lSayOccu = CheckedOf(oOutput, "EmployerCBX");
        lSayRelated = CheckedOf(oOutput, "AddRelatedCBX");
        lVoteHist = CheckedOf(oOutput, "VoteWHistCBX");
        lSayPoll = false;
        if (lVoteHist)
        {
            aElectCode = XElectionArray();
            nElectLen = (int)ALen(aElectCode);
            nInterval = 6;
        }
        aPollQCode = new __Array(new __Usual[0]);
        nPollQLen = 0;
        nPInterval = 6;
        SetTitle();
        return __Usual._NIL;
    }

    /// <summary>
    /// The search parameters first, then one entry per file number of the search file (rows of
    /// one file number print once), its notes with the notes option, the totals at the end.
    /// Returns whether anything was printed.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        string cResult = "End of Report";
        PageHeader();
        if (oParxxx != null && oParxxx.RecCount > 0)
        {
            PrintParam();
        }
        oServer.GoTop();
        oPrintBar.Range32 = new __Usual((object)new VO.Range(1, Max(1, oServer.RecCount)));
        oPrintBar.Position = 1;
        nCounter = 0;
        nPageCnt = 0;
        while (!oServer.EoF)
        {
            if ((bool)PrintAbortCheck())
            {
                cResult = "Interrupted";
                break;
            }
            nClient = (uint)oServer.FIELDGET(FormFieldSymbols._sano);
            if (nFormat != 5)
            {
                nCounter++;   // the entry number Name12 prints; the voters directory (NameDir) counts its own
            }
            NamePrint();
            lSomethingPrinted = true;
            if (CheckedOf(__Usual.ToObject(IVarGet(oParentWD, "TabOutput")), "AppendNotesCBX") && oNoteKsh != null)
            {
                SayNotes();
            }
            while (!oServer.EoF && __Usual.__InexactEquals(oServer.FIELDGET(FormFieldSymbols._sano), nClient))
            {
                SkipBar(1);
            }
        }
        SayTotPrn();
        oFxProgress.Buffer = cResult;
        return lSomethingPrinted;
    }

    /// <summary>
    /// Fills the F_, T_ and c fields of the current entry (nClient) from its master record (and,
    /// for key "2", the contact of MASTR2), the way LabelPrint.FillFields does, plus the fields
    /// the search printout shows.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillFields(params __Usual[] args)
    {
        if (__Usual.__InexactNotEquals(oMaster.FIELDGET(FormFieldSymbols._fano), nClient))
        {
            if (!oMaster.Seek(nClient, false, false))
            {
                oMaster.Seek(0, false, false);
            }
        }
        cKey = XGetKey(nClient, oMaster);
        cClient = LTrim(Str2(nClient, 7));
        F_LOOKUP = Text(FormFieldSymbols._flookup);
        F_PREF = Text(FormFieldSymbols._fpref);
        F_ADI = Text(FormFieldSymbols._ffirst);
        F_MNAME = Text(FormFieldSymbols._fmiddle);
        F_SOY = Text(FormFieldSymbols._flast);
        F_SUFF = Text(FormFieldSymbols._fsuff);
        F_TITLE = Text(FormFieldSymbols._ftitle);
        F_COMPANY = Text(FormFieldSymbols._fcompany);
        F_ADDR1 = Text(FormFieldSymbols._faddr1);
        F_ADDR2 = Text(FormFieldSymbols._faddr2);
        F_CTY = Text(FormFieldSymbols._fcity);
        F_STATE = Text(FormFieldSymbols._fstate);
        F_ZIP = Text(FormFieldSymbols._fzip);
        F_GREETING = Text(FormFieldSymbols._fgreeting);
        F_SPOUSE = Text(FormFieldSymbols._fspouse);
        F_MUNTWP = Text(FormFieldSymbols._fmuntwp);
        F_WARD = Text(FormFieldSymbols._fward);
        Precinct = Text(FormFieldSymbols._fpct);
        F_TRACT = Text(FormFieldSymbols._ftract);
        F_BLOCK = Text(FormFieldSymbols._fblock);
        F_SSN = Text(FormFieldSymbols._fssn);
        F_AHW = Text(FormFieldSymbols._fahw);
        F_EHW = Text(FormFieldSymbols._fehw);
        F_TEL = Text(FormFieldSymbols._ft1);
        F_FAX = Text(FormFieldSymbols._ffax);
        F_CONT = Text(FormFieldSymbols._fcont);
        F_SPONSOR = Text(FormFieldSymbols._fsponsor);
        F_TYPE = Text(FormFieldSymbols._ftype);
        F_EMAIL = Text(FormFieldSymbols._femail);
        F_DOB = Text(FormFieldSymbols._fdob);
        F_OPWARN = Text(FormFieldSymbols._fopwarn);
        F_MAIL = Text(FormFieldSymbols._fmail);
        F_OPTIONS = Text(FormFieldSymbols._foptions);
        cGender = Text(FormFieldSymbols._fsex);
        cParty = Text(FormFieldSymbols._fparty);
        cPartyDesc = cParty;
        cCounty = Text(FormFieldSymbols._fcounty);
        cCountyDesc = cCounty;
        cOcc = Text(FormFieldSymbols._focc);
        cOccu = Text(FormFieldSymbols._foccu);
        F_ACC = cKey == "4" ? Text(FormFieldSymbols._focc) : Space(0);
        F_HANO = oMaster.FieldPos(FormFieldSymbols._fhano) > 0 ? (uint)oMaster.FIELDGET(FormFieldSymbols._fhano) : 0u;
        cRelation = Space(0);
        if (F_HANO > 0 && F_HANO != nClient)
        {
            cRelation = XClientName(F_HANO, oMaster, 5);
            oMaster.Seek(nClient, false, false);
        }

        F_EMPL = F_EMPADD = F_EMPADD2 = F_EMPCTY = F_EMPST = F_EMPZIP = Space(0);
        T_PREF = T_ADI = T_SOY = T_GREETING = T_TITLE = T_ADDR1 = T_ADDR2 = T_CITY = T_STATE = T_ZIP = Space(0);
        if (cKey == "1")
        {
            XCAddr(oMaster, cHomeWork);
            F_EMPL = RTrim(F_COMPANY);
            if (GLOoIVMASTR2.Seek(nClient, false, false))
            {
                F_EMPADD = RTrim((string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr1));
                F_EMPADD2 = RTrim((string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr2));
                F_EMPCTY = RTrim((string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fcity));
                F_EMPST = RTrim((string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fstate));
                F_EMPZIP = RTrim((string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fzip));
            }
            Nameline = XMakeName(F_PREF, F_ADI, F_MNAME, F_SOY, F_SUFF, 0, nStyle);
        }
        else
        {
            // Organisations: the contact (treasurer) of MASTR2 is the T_ set.
            if (cKey == "2" && GLOoIVMASTR2.Seek(nClient, false, false))
            {
                T_PREF = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fpref);
                T_ADI = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._ffirst);
                T_SOY = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._flast);
                T_TITLE = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._ftitle);
                T_ADDR1 = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr1);
                T_ADDR2 = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr2);
                T_CITY = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fcity);
                T_STATE = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fstate);
                T_ZIP = (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fzip);
                T_GREETING = GLOoIVMASTR2.FieldPos(FormFieldSymbols._fgreeting) > 0 ? (string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fgreeting) : Space(0);
            }
            Nameline = XMakeName(F_PREF, F_ADI, "", F_SOY, F_TITLE, 0, nStyle);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds aPhones1 {label, number, extension, set} and aEmail1 {address, set} of the entry:
    /// set 1 the entry's own numbers, set 2 those of its MASTR2 contact (key "2"), as
    /// InfoPrint.FillPhones does.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillPhones(params __Usual[] args)
    {
        aPhones1 = new __Array(new __Usual[0]);
        aEmail1 = new __Array(new __Usual[0]);
        bool lPerson = cKey == "1";
        AddPhones(oMaster, 1, lPerson);
        if (!Empty(F_EMAIL))
        {
            AAdd(aEmail1, new __Array(new __Usual[] { RTrim(F_EMAIL), 1 }));
        }
        if (cKey == "2" && GLOoIVMASTR2.Seek(nClient, false, false))
        {
            AddPhones(GLOoIVMASTR2, 2, true);
            string cMail = RTrim((string)GLOoIVMASTR2.FIELDGET(FormFieldSymbols._femail));
            if (!Empty(cMail))
            {
                AAdd(aEmail1, new __Array(new __Usual[] { cMail, 2 }));
            }
        }
        phoneValue1 = ALen(aPhones1) >= 1 ? (string)aPhones1[0, 1] : Space(0);
        phoneValue2 = ALen(aPhones1) >= 2 ? (string)aPhones1[1, 1] : Space(0);
        return __Usual._NIL;
    }

    private void AddPhones(XUseFile oFile, int nSet, bool lPerson)
    {
        __Symbol[] aNumber = { FormFieldSymbols._ft1, FormFieldSymbols._ft2, FormFieldSymbols._ft3 };
        __Symbol[] aDesc = { FormFieldSymbols._ft1desc, FormFieldSymbols._ft2desc, FormFieldSymbols._ft3desc };
        __Symbol[] aExt = { FormFieldSymbols._ft1ext, FormFieldSymbols._ft2ext, FormFieldSymbols._ft3ext };
        string[] aLabel = lPerson ? new[] { cTPhone1, cTPhone2, cTPhone3 } : new[] { cPPhone1, cPPhone2, cPPhone3 };
        for (int i = 0; i < 3; i++)
        {
            string cNumber = RTrim((string)oFile.FIELDGET(aNumber[i]));
            if (!XPhoneEmpty(cNumber))
            {
                string cLabel = RTrim((string)oFile.FIELDGET(aDesc[i]));
                AAdd(aPhones1, new __Array(new __Usual[] { Empty(cLabel) ? aLabel[i] : cLabel, cNumber, RTrim((string)oFile.FIELDGET(aExt[i])), nSet }));
            }
        }
        string cCell = RTrim((string)oFile.FIELDGET(FormFieldSymbols._fcell));
        if (!XPhoneEmpty(cCell))
        {
            AAdd(aPhones1, new __Array(new __Usual[] { "Cell", cCell, "", nSet }));
        }
        string cFax = RTrim((string)oFile.FIELDGET(FormFieldSymbols._ffax));
        if (!XPhoneEmpty(cFax))
        {
            AAdd(aPhones1, new __Array(new __Usual[] { "Fax", cFax, "", nSet }));
        }
    }

    /// <summary>
    /// The number of lines the entry's name and address block takes (at least one), which
    /// NamePrint keeps free on the page before it starts the entry.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual AdrLenCheck(params __Usual[] args)
    {
        if (nFormat == 5)
        {
            return NameDirLen();
        }
        int nLines = 1;
        if (cKey == "1")
        {
            nLines += CountLines(C_COMPANY, C_ADDR1, C_ADDR2, C_CITY + C_STATE + C_ZIP);
        }
        else if (cKey == "2")
        {
            nLines += CountLines(Nameline, F_ADDR1, F_ADDR2, F_CTY + F_STATE + F_ZIP);
            if (nFormat >= 6)
            {
                nLines = Max(nLines, 1 + CountLines(T_PREF + T_ADI + T_SOY + T_TITLE, T_ADDR1, T_ADDR2, T_CITY + T_STATE + T_ZIP));
            }
        }
        else
        {
            nLines += CountLines(F_CONT, F_ADDR1, F_CTY + F_STATE + F_ZIP);
        }
        if (lSayOccu && (!Empty(cOccu) || !Empty(F_EMPL)))
        {
            nLines++;
        }
        return Max(nLines, (int)(ALen(aPhones1) + ALen(aEmail1)));
    }

    private static int CountLines(params string[] aText)
    {
        int n = 0;
        foreach (string c in aText)
        {
            if (!Empty(c))
            {
                n++;
            }
        }
        return n;
    }

    /// <summary>
    /// The headings of the phone column (Type, Number, Ext) at the phone columns of PhonePrint;
    /// in the layouts without a phone list (nCol at the right edge) the entry's nixie code instead.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLine", "nCol", "nJust" })]
    public virtual __Usual SayNixie(params __Usual[] args)
    {
        int nLine = (int)ArgAt(args, 0);
        int nCol = (int)ArgAt(args, 1);
        if (nCol >= nMaxUnt)
        {
            if (!Empty(F_MAIL))
            {
                FcSay(nLine, nCol, "Nixie: " + AllTrim(F_MAIL), __Usual._NIL, ArgAt(args, 2), false, false, 1);
            }
            return __Usual._NIL;
        }
        if (ALen(aPhones1) > 0)
        {
            FcSay(nLine - 1, nMaxUnt - 30, "Type", __Usual._NIL, 1, true, false, 1);
            FcSay(nLine - 1, nMaxUnt - 16, "Number", __Usual._NIL, 1, true, false, 1);
            FcSay(nLine - 1, nMaxUnt - 5, "Ext", __Usual._NIL, 1, true, false, 1);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The groups (affiliations) of the entry: the descriptions of its group codes on one line.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SayAffil(params __Usual[] args)
    {
        __Symbol[] aGroup = { FormFieldSymbols._fgroup1, FormFieldSymbols._fgroup2, FormFieldSymbols._fgroup3, FormFieldSymbols._fgroup4 };
        string cText = Space(0);
        foreach (__Symbol sGroup in aGroup)
        {
            string cCode = AllTrim(Text(sGroup));
            if (!Empty(cCode))
            {
                cText += (Empty(cText) ? "" : ", ") + cCode;
            }
        }
        if (!Empty(cText))
        {
            AddLine(1);
            FcSay(nLineNo, 9, "Affil:", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 16, cText, __Usual._NIL, 1, false, false, 34);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The election history (FVOTES) or the poll answers (FPOLL) of the entry: a row of the codes
    /// (element 1 of aCodes) and under it the entry's mark at each code's position (element 2),
    /// nInterval columns apart.
    /// </summary>
    [ClipperCallingConvention(new string[] { "sField", "aCodes", "nLen", "nInterval" })]
    public virtual __Usual SayElectPoll(params __Usual[] args)
    {
        __Symbol sField = (__Symbol)ArgAt(args, 0);
        __Array aCodes = (__Array)ArgAt(args, 1);
        int nLen = (int)ArgAt(args, 2);
        __Float nStep = (__Float)ArgAt(args, 3);
        if (aCodes == null || nLen == 0 || oMaster.FieldPos(sField) == 0)
        {
            return __Usual._NIL;
        }
        if (nStep <= 0)
        {
            nStep = 6;
        }
        string cMarks = AsText(oMaster.FIELDGET(sField));
        if (nLineNo > nMaxLin - 3)
        {
            PageHeader();
        }
        AddLine(1);
        __Float nCol = 9;
        for (int n = 1; n <= nLen && n <= (int)ALen(aCodes); n++)
        {
            FcSay(nLineNo, nCol, aCodes[n - 1, 0], __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo + 1, nCol, SubStr3(cMarks, (uint)aCodes[n - 1, 1], 1), __Usual._NIL, 1, false, false, 34);
            nCol += nStep;
        }
        AddLine(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// The value of the sort order (cSIndex) of the entry at line nLine, right of the name: the
    /// county, municipality, ward, precinct or tract the list is sorted by.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLine" })]
    public virtual __Usual SayIndexKey(params __Usual[] args)
    {
        int nLine = (int)ArgAt(args, 0);
        string cText;
        switch (cSIndex)
        {
            case "C": cText = "County: " + AllTrim(cCountyDesc); break;
            case "M": cText = "Mun/Twp: " + AllTrim(F_MUNTWP); break;
            case "W": cText = "Ward: " + AllTrim(F_MUNTWP) + " " + AllTrim(F_WARD); break;
            case "P": cText = "Precinct: " + AllTrim(F_MUNTWP) + " " + AllTrim(F_WARD) + " " + AllTrim(Precinct); break;
            case "T": cText = "Tract: " + AllTrim(F_TRACT) + " " + AllTrim(F_BLOCK); break;
            default: cText = Space(0); break;
        }
        if (!Empty(cText))
        {
            FcSay(nLine, nMaxUnt - 32, cText, __Usual._NIL, 1, false, false, 1);
        }
        return __Usual._NIL;
    }

    /// <summary>A master field as text ("" for a field the table lacks; dates as yyyymmdd).</summary>
    private string Text(__Symbol sField)
    {
        if (oMaster.FieldPos(sField) == 0)
        {
            return Space(0);
        }
        return AsText(oMaster.FIELDGET(sField));
    }

    private static string AsText(__Usual u)
    {
        if (IsDate(u))
        {
            return DToS((__Date)u);
        }
        return IsString(u) ? (string)u : (IsNil(u) ? "" : AsString(u));
    }

    private static bool CheckedOf(object oTab, string cControl)
    {
        return oTab != null && __Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(oTab, cControl)), "Checked"), true);
    }

    private static __Usual ArgAt(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }
}
