// The members of FileSearch that no file held, worked out from their callers, their names and the
// methods beside them: the opening of the files (OpenFiles), the search variables read from the tab
// pages (SearchVarInit), the search run (Search1) with the per-file record tests of workers,
// contacts and lists (SearchLW, SearchLV, SearchLG, after SearchLF and SearchLE), the code tests
// (MatchAllCodes, LookDisq, SearchLWVG2), the filter pieces (OrFilter, ElecPollFilter, beside
// AddFilter and SearchFilter), the work-file orders (ReindexTemps, TemFileSort) and the outputs
// SpecialOutput and WalkListAssigns.
using System.Linq;
using System.Reflection;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class FileSearch : XDataWindow
{
    #region Files

    /// <summary>
    /// Opens the data files of the search (each once), sets the FILE orders the per-client seeks
    /// rely on, and opens the work files: the search file (emptied unless the last search is
    /// reprinted), the parameter file and the note-of-found file. Also takes the output type.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenFiles(params __Usual[] x)
    {
        cOutPut = OutputType();
        oIvMaster = oIvMaster ?? new XUseFile("MASTER", "MASTER", true, false, 7);
        oIvMastr2 = oIvMastr2 ?? new XUseFile("MASTR2", "MASTR2", true, false, 7);
        oIvMasSup = oIvMasSup ?? new XUseFile("MASSUP", "MASSUP", true, false, 7);
        oIvLogHis = oIvLogHis ?? new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
        oIvComKsh = oIvComKsh ?? new XUseFile("COM", "COM", true, false, 7);
        oIvCPGKsh = oIvCPGKsh ?? new XUseFile("CPG", "CPG", true, false, 7);
        oIvPctKsh = oIvPctKsh ?? new XUseFile("PCT", "PCT", true, false, 7);
        oIvGroup = oIvGroup ?? new XUseFile("GROUPS", "GROUPS", true, false, 7);
        oIvNoteKsh = oIvNoteKsh ?? new XUseFile("NOTE", "NOTE", true, false, 7);
        oIvRopnKsh = oIvRopnKsh ?? new XUseFile("ROPN", "ROPN", true, false, 7);
        ExpenseServer = ExpenseServer ?? new XUseFile("EOPN", "EOPN", true, false, 7);
        oIvWopnKsh = oIvWopnKsh ?? new XUseFile("WOPN", "WOPN", true, false, 7);
        VoterServer = VoterServer ?? new XUseFile("VOPN", "VOPN", true, false, 7);
        DataFile = DataFile ?? new XUseFile("GOPN", "GOPN", true, false, 7);
        oIvIopnKsh = oIvIopnKsh ?? new XUseFile("IOPN", "IOPN", true, false, 7);
        oIvLinkKsh = oIvLinkKsh ?? new XUseFile("LINK", "LINK", true, false, 7);
        oIvMaster.SetOrder("FILE");
        foreach (XUseFile oServer in new[] { oIvMastr2, oIvMasSup, oIvRopnKsh, ExpenseServer, oIvWopnKsh, VoterServer, DataFile, oIvIopnKsh })
        {
            oServer.SetOrder("FILE");
        }

        bool lReprint = __Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABSEARCH.ReprintCBX), "Checked"), true);
        // The walk list closes the search file it prints (and opens its own), so a closed one is opened anew.
        oIvSeaxxx = oIvSeaxxx != null && (bool)oIvSeaxxx.Used ? oIvSeaxxx : new XUseFile("IVSEA000", "IVSEA000", false, false, 0, false);
        if (!lReprint)
        {
            oIvSeaxxx.Zap();
        }
        oIvParxxx = oIvParxxx ?? new XUseFile("IVPAR000", "IVPAR000", false, false, 0, false);
        oIvNofxxx = oIvNofxxx ?? new XUseFile("IVNOF000", "IVNOF000", false, false, 0, false);
        if (!lReprint)
        {
            oIvParxxx.Zap();
            oIvNofxxx.Zap();
        }
        ReindexTemps(true);
        if (cOutPut == "Z")
        {
            uspsFile = uspsFile ?? new XUseFile("IVPSF000", "IVPSF000", false, false, 0, false);
            if (!lReprint)
            {
                uspsFile.Zap();
            }
        }
        if (Instr(cOutPut, "MS"))
        {
            GLOoIVLETWRK = GLOoIVLETWRK ?? new XUseFile("IVLET000", "", false, false, 0, false);
            if (!lReprint)
            {
                GLOoIVLETWRK.Zap();
            }
            MergeRecInit();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The merge record writer of the merge and special outputs: it fills the merge work file from
    /// the master files, one row per record found (AddTem), with the merge options of the output
    /// tab, as MergeNewWindow fills it from the search file.
    /// </summary>
    private void MergeRecInit()
    {
        object oTab = oTPTABOUTPUT;
        oMerge = new XMergeFileRec("1", GLOoIVLETWRK, "SEA", oIvMaster, oIvMastr2, oIvMasSup);
        oMerge.SpCounty = IsChecked(oTab, "SpellCBX");
        oMerge.AddSpouse = IsChecked(oTab, "SpouseCBX");
        oMerge.FirstGreeting = IsChecked(oTab, "FirstGreetingCBX");
        oMerge.EmpIncl = IsChecked(oTab, "EmployerCBX");
        oMerge.BothPAddr = IsChecked(oTab, "BothCBX");
        oMerge.AllEmail = IsChecked(oTPTABSEARCH, "EmailIncludeCBX");
        oMerge.HomeWork = IVarGet(__Usual.ToObject(oTPTABSEARCH.AddressCMB), "Value");
    }

    /// <summary>The output chosen on the output tab, as the one letter SOutput dispatches on.</summary>
    private string OutputType()
    {
        object oTab = oTPTABOUTPUT;
        if (IsChecked(oTab, "BrowseCBX")) return "B";
        if (IsChecked(oTab, "PrintDisplayCBX")) return "P";
        if (IsChecked(oTab, "LabelsCBX")) return "L";
        if (IsChecked(oTab, "MergeCBX")) return "M";
        if (IsChecked(oTab, "USPSCBX")) return "Z";
        if (IsChecked(oTab, "WalkListCBX")) return "W";
        if (IsChecked(oTab, "GroupBrowserCBX")) return "G";
        if (IsChecked(oTab, "SpecialOutputCBX")) return "S";
        if (IsChecked(oTab, "NoOutputCBX")) return "N";
        return Space(0);
    }

    /// <summary>
    /// Builds the orders of the work files anew: the client order SeaOrd01 of the search file
    /// (file number, type, date) and, with lAll, the order of the note-of-found file (search set
    /// and file number, as MakeItX and CumulativeSearch seek it). Used after the search file changed (a sample
    /// removed records).
    /// </summary>
    [ClipperCallingConvention(new string[] { "lAll" })]
    public virtual __Usual ReindexTemps(params __Usual[] x)
    {
        bool lAll = x != null && x.Length > 0 && IsLogic(x[0]) && (bool)x[0];
        string cCdx = CdxOf(oIvSeaxxx, "IVSEA000");
        oIvSeaxxx.DeleteOpenIndexFile();
        XDelAnyFile(cCdx);
        AddWorkOrder(oIvSeaxxx, cCdx, "SeaOrd01", "STR(SANO,7)+STYPE+DTOS(SDATE)",
            () => Str2((__Float)__FieldGet("SANO"), 7) + AsString(__FieldGet("STYPE")) + DToS((__Date)__FieldGet("SDATE")));
        if (lAll && oIvNofxxx != null)
        {
            cCdx = CdxOf(oIvNofxxx, "IVNOF000");
            oIvNofxxx.DeleteOpenIndexFile();
            XDelAnyFile(cCdx);
            AddWorkOrder(oIvNofxxx, cCdx, "NofOrd01", "OSEQ+STR(OANO,7)",
                () => AsString(__FieldGet("OSEQ")) + Str2((__Float)__FieldGet("OANO"), 7));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds one order of a work file the way the program's orders are built (queued with
    /// OrderListAdd, made by CreateOrder), opens its index file and makes the order current.
    /// </summary>
    private static void AddWorkOrder(XUseFile oServer, string cCdx, string cName, string cExpr, System.Func<string> fKey)
    {
        oServer.OrderListAdd(new XOrderSpec(cName, cCdx, cExpr, new CodeBlock((System.Func<__Usual>)(() => fKey()), "{|| " + cExpr + " }")));
        oServer.CreateOrder();
        oServer.SetIndex(cCdx);
        oServer.SetOrder(cName);
    }

    /// <summary>The index file of a work file: the one it has open, else the one of its name.</summary>
    private static string CdxOf(XUseFile oServer, string cName)
    {
        string cCdx = AsString(oServer.CdxFileName);
        return Empty(cCdx) ? XGetCdxFileName(cName) : cCdx;
    }

    /// <summary>
    /// Puts a work file in the output order cOrder (the order name of the sort choice cSIndex):
    /// the search file gets the order of BuildSeaCdxIndex, the letter work file that of
    /// XCdxLetxxx, the postal file that of BuildPsfCdxIndex. Leaves the file at its first record.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oServer", "cOrder" })]
    public virtual __Usual TemFileSort(params __Usual[] x)
    {
        XUseFile oServer = (XUseFile)__Usual.ToObject(x[0]);
        string cOrder = x.Length > 1 ? AsString(x[1]) : Space(0);
        if (oServer == null || Empty(cSIndex) || Empty(cOrder))
        {
            return __Usual._NIL;
        }
        if (oServer == GLOoIVLETWRK)
        {
            XCdxLetxxx(oServer, cSIndex);
        }
        else if (oServer == uspsFile)
        {
            BuildPsfCdxIndex(oServer, cSIndex);   // sets its order, named by XPsfOrdName
            oServer.GoTop();
            return __Usual._NIL;
        }
        else
        {
            BuildSeaCdxIndex(oServer, cSIndex, cOutPut);
        }
        oServer.SetOrder(cOrder);
        oServer.GoTop();
        return __Usual._NIL;
    }

    #endregion

    #region The search run

    /// <summary>
    /// Runs the search: walks the leading file (cFirst, chosen by SearchInit) and tests each record
    /// with its Search… method, which adds the passing ones to the search file (a group-led search,
    /// "T", walks the filtered master file like "M"; "N" the notes); then adds the
    /// related records the search tab asks for. Returns false when the user aborted or nothing was
    /// found.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Search1(params __Usual[] x)
    {
        XUseFile oLead = LeadFile(cFirst);
        oDCPrintBar.InitShow(Max(1, oLead.RecCount));
        oLead.GoTop();
        if (cFirst == "N")
        {
            SearchNotes();
        }
        else
        {
            while (!oLead.EoF)
            {
                System.Windows.Forms.Application.DoEvents();
                if (lAbortSearch)
                {
                    return false;
                }
                TestLead(oLead);
                oLead.Skip(1);
                oDCPrintBar.Advance(1);
            }
        }

        // Related records of the found clients, as the search tab's include boxes ask.
        if (IsChecked(oTPTABSEARCH, "DonorInclCBX") && !(bool)AddSuppData("C", oIvRopnKsh)) return false;
        if (IsChecked(oTPTABSEARCH, "ExpdInclCBX") && !(bool)AddSuppData("E", ExpenseServer)) return false;
        if (IsChecked(oTPTABSEARCH, "WorkerInclCBX") && !(bool)AddSuppData("W", oIvWopnKsh)) return false;
        if (IsChecked(oTPTABSEARCH, "ContactInclCBX") && !(bool)AddSuppData("V", VoterServer)) return false;
        if (IsChecked(oTPTABSEARCH, "ListInclCBX") && !(bool)AddSuppData("G", DataFile)) return false;
        if (IsChecked(oTPTABSEARCH, "FamilyInclCBX"))
        {
            AddFamily();
        }
        oIvSeaxxx.Commit();
        return oIvSeaxxx.RecCount > 0;
    }

    private XUseFile LeadFile(string cLead)
    {
        switch (cLead)
        {
            case "C": return oIvRopnKsh;
            case "E": return ExpenseServer;
            case "W": return oIvWopnKsh;
            case "V": return VoterServer;
            case "G": return DataFile;
            case "F": return oIvIopnKsh;
            case "N": return oIvNoteKsh;
            default: return oIvMaster;
        }
    }

    private void TestLead(XUseFile oLead)
    {
        switch (cFirst)
        {
            case "C": SearchLC(true); break;
            case "E": SearchLE(true, true); break;
            case "W": SearchLW(true); break;
            case "V": SearchLV(true); break;
            case "G": SearchLG(true); break;
            case "F": SearchLF(true); break;
            default: SearchLM(true, oLead); break;
        }
    }

    /// <summary>Notepad-led search: the clients whose notes hold the notepad text.</summary>
    private void SearchNotes()
    {
        string cText = Upper(AllTrim(AsString(IVarGet(__Usual.ToObject(oTPTABMAIN3.NotepadMLE), "Buffer"))));
        uint nLast = 0;
        while (!oIvNoteKsh.EoF)
        {
            System.Windows.Forms.Application.DoEvents();
            if (lAbortSearch)
            {
                return;
            }
            // Note keys are "M" plus the file number in seven places (NKEY + NANO).
            string cKeyText = AsString(oIvNoteKsh.FIELDGET(FormFieldSymbols._nkey)) + AsString(oIvNoteKsh.FIELDGET(FormFieldSymbols._nano));
            if (SubStr3(cKeyText, 1, 1) == "M" && Instr(cText, Upper(AsString(oIvNoteKsh.FIELDGET(FormFieldSymbols._npad)))))
            {
                nClient = (uint)Val(SubStr2(cKeyText, 2));
                if (nClient != nLast && oIvMaster.Seek(nClient, false, false))
                {
                    nLast = nClient;
                    SearchLM(true, oIvMaster);
                }
            }
            oIvNoteKsh.Skip(1);
            oDCPrintBar.Advance(1);
        }
    }

    /// <summary>Screens the current worker record (oIvWopnKsh) against the worker tab, as SearchLF does for items.</summary>
    public virtual __Usual SearchLW(bool lAddRec)
    {
        return SearchRelated("W", oIvWopnKsh, oTPTABWORK, lAddRec, aWCode, aWSkip, aWExcl, aWDate, aWMailDate, aWEntryDT,
            lWMatchAll, aWMatchAll, lAllWorker, lDWorker, lWCum);
    }

    /// <summary>Screens the current contact record (VoterServer) against the contact tab.</summary>
    public virtual __Usual SearchLV(bool lAddRec)
    {
        return SearchRelated("V", VoterServer, oTPTABVOTER, lAddRec, aVCode, aVSkip, aVExcl, aVDate, aVMailDate, aVEntryDT,
            lVMatchAll, aVMatchAll, lAllContact, lDContact, lVCum);
    }

    /// <summary>Screens the current list record (DataFile) against the list tab.</summary>
    public virtual __Usual SearchLG(bool lAddRec)
    {
        return SearchRelated("G", DataFile, oTPTABLIST, lAddRec, aGCode, aGSkip, aGExcl, aGDate, aGMailDate, aGEntryDT,
            lGMatchAll, aGMatchAll, lAllList, lDList, Cumulative);
    }

    /// <summary>
    /// The record test shared by the worker, contact and list files, step for step that of
    /// SearchLF: branch, key, turned-down clients, entry time, the match-all codes, then (unless
    /// all records of the file are wanted) the exclusions, the date range, skip and include codes
    /// and the cumulative code test, and when this file leads, the disqualifications and the final
    /// cross-file check. A passing record is added with lAddRec.
    /// </summary>
    private bool SearchRelated(string cType, XUseFile oServer, object oTab, bool lAddRec, __Array aCode, __Array aSkip, __Array aExcl,
        __Array aDate, __Array aMailDate, __Array aEntryDT, bool lMatchAll, __Array aMatchAll, bool lAll, bool lDisq, bool lCum)
    {
        bool lGo = true;
        DoEvents();
        if (lAddRec)
        {
            if (cType == "W") WCheck(1);
            else if (cType == "V") VCheck(1);
            else GCheck(1);
        }
        if (!(bool)BranchQual(oServer))
        {
            return false;
        }
        if (cFirst != "M" && lCheckTheKey && !(bool)KeyCheck(oServer))
        {
            return false;
        }
        nClient = (uint)oServer.FIELDGET(FormFieldSymbols._oano);
        if (!(bool)LookForX())
        {
            return false;
        }
        if (!(bool)CheckForD(cType))
        {
            return false;
        }
        if (ALen(aEntryDT) != 0)
        {
            if (oServer.FIELDGET(FormFieldSymbols._fdt) < aEntryDT[0] || (__Usual)SubStr3(AsString(oServer.FIELDGET(FormFieldSymbols._fdt)), 1, 13) > aEntryDT[1])
            {
                return false;
            }
        }
        if (ALen(aMailDate) != 0 && oServer.FieldPos(FormFieldSymbols._omail) > 0)
        {
            bool lInside = oServer.FIELDGET(FormFieldSymbols._omail) >= aMailDate[0] && oServer.FIELDGET(FormFieldSymbols._omail) <= aMailDate[1];
            if (lInside == IsChecked(oTab, "MailDateSkipCBX"))
            {
                return false;
            }
        }
        if (lMatchAll && !(bool)MatchAllCodes(cType, oServer, aMatchAll, aDate))
        {
            return false;
        }
        if (!lAll)
        {
            if (lDisq)
            {
                if (ALen(aExcl) > 0 && AScan(aExcl, oServer.FIELDGET(FormFieldSymbols._ocode)) != 0)
                {
                    MakeItX("N");
                    return false;
                }
                if (ALen(aDate) != 0 && IsChecked(oTab, "DateExcludeCBX")
                    && oServer.FIELDGET(FormFieldSymbols._odate) >= aDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aDate[1])
                {
                    MakeItX("N");
                    return false;
                }
            }
            if (ALen(aDate) != 0)
            {
                bool lInside = oServer.FIELDGET(FormFieldSymbols._odate) >= aDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aDate[1];
                if (lInside == IsChecked(oTab, "DateSkipCBX"))
                {
                    return false;
                }
            }
            if (ALen(aSkip) > 0 && AScan(aSkip, oServer.FIELDGET(FormFieldSymbols._ocode)) != 0)
            {
                return false;
            }
            if (!lByCode && ALen(aCode) > 0 && AScan(aCode, oServer.FIELDGET(FormFieldSymbols._ocode)) == 0)
            {
                return false;
            }
            if (lCum)
            {
                lGo = (bool)SearchLWVG2(cType, aCode, oServer);
            }
        }
        if (Instr(cFirst, cType + "T"))
        {
            if (lGo && lByCode && ALen(aExcl) != 0)
            {
                lGo = (bool)LookDisq(oServer, cType, "CODE", aExcl);
            }
            if (lGo && lByDate && IsChecked(oTab, "DateExcludeCBX"))
            {
                lGo = (bool)LookDisq(oServer, cType, "DATE", aDate);
            }
            if (lGo && !lAlreadyF)
            {
                lGo = (bool)SearchFinal(cType, oServer);
            }
        }
        if (lGo && lAddRec)
        {
            AddTem(cType, oServer);
        }
        return lGo;
    }

    /// <summary>
    /// The first and last code tests of the worker, contact, list and item tabs for the current
    /// client: the client's first record (by date) in oServer must be dated inside the tab's
    /// first-date window (FDateAfterSLE..FDateBeforeSLE), and its last one inside the last-date
    /// window (LDateAfterSLE..LDateBeforeSLE); with aCodes only records of those codes count.
    /// The record position of oServer is kept.
    /// </summary>
    public virtual __Usual SearchLWVG2(string cType, __Array aCodes, XUseFile oServer)
    {
        object oTab = TabOf(cType);
        __Usual dFAfter = BufferOf(oTab, "FDateAfterSLE"), dFBefore = BufferOf(oTab, "FDateBeforeSLE");
        __Usual dLAfter = BufferOf(oTab, "LDateAfterSLE"), dLBefore = BufferOf(oTab, "LDateBeforeSLE");
        if (Empty(dFAfter) && Empty(dFBefore) && Empty(dLAfter) && Empty(dLBefore))
        {
            return true;
        }
        uint nRec = (uint)oServer.RecNo;
        uint nThis = (uint)oServer.FIELDGET(FormFieldSymbols._oano);
        __Usual dFirst = __Usual._NIL, dLast = __Usual._NIL;
        if (oServer.Seek(Str2((__Float)nThis, 7), false, false))
        {
            while (!oServer.EoF && __Usual.__InexactEquals(oServer.FIELDGET(FormFieldSymbols._oano), nThis))
            {
                if (ALen(aCodes) == 0 || AScan(aCodes, oServer.FIELDGET(FormFieldSymbols._ocode)) != 0)
                {
                    __Usual dDate = oServer.FIELDGET(FormFieldSymbols._odate);
                    if (IsNil(dFirst) || dDate < dFirst) dFirst = dDate;
                    if (IsNil(dLast) || dDate > dLast) dLast = dDate;
                }
                oServer.Skip(1);
            }
        }
        oServer.GoTo(nRec);
        if (IsNil(dFirst))
        {
            return false;
        }
        return InWindow(dFirst, dFAfter, dFBefore) && InWindow(dLast, dLAfter, dLBefore);
    }

    private static bool InWindow(__Usual dDate, __Usual dAfter, __Usual dBefore)
    {
        return (Empty(dAfter) || dDate >= dAfter) && (Empty(dBefore) || dDate <= dBefore);
    }

    /// <summary>
    /// The disqualification of a client by any of its records in oServer: with cWhat "CODE" a
    /// record with one of the codes of aArray, with "DATE" one dated inside the range aArray. A
    /// disqualified client is marked turned down (MakeItX "N") and false returned. The record
    /// position of oServer is kept.
    /// </summary>
    public virtual __Usual LookDisq(XUseFile oServer, string cType, string cWhat, __Array aArray)
    {
        if (ALen(aArray) == 0)
        {
            return true;
        }
        uint nRec = (uint)oServer.RecNo;
        uint nThis = (uint)oServer.FIELDGET(FormFieldSymbols._oano);
        bool lOk = true;
        string cOrder = AsString(oServer.OrderInfo(5));
        oServer.SetOrder("FILE");
        if (oServer.Seek(Str2((__Float)nThis, 7), false, false))
        {
            while (lOk && !oServer.EoF && __Usual.__InexactEquals(oServer.FIELDGET(FormFieldSymbols._oano), nThis))
            {
                if (cWhat == "CODE")
                {
                    lOk = AScan(aArray, oServer.FIELDGET(FormFieldSymbols._ocode)) == 0;
                }
                else
                {
                    lOk = !(oServer.FIELDGET(FormFieldSymbols._odate) >= aArray[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aArray[1]);
                }
                oServer.Skip(1);
            }
        }
        oServer.SetOrder(cOrder);
        oServer.GoTo(nRec);
        if (!lOk)
        {
            nClient = nThis;
            MakeItX("N");
        }
        return lOk;
    }

    /// <summary>
    /// The match-all rule: the current client must have at least one record in oServer for every
    /// code of aCodes (inside the date range aDate when one is set). The record position is kept.
    /// </summary>
    public virtual __Usual MatchAllCodes(string cType, XUseFile oServer, __Array aCodes, __Array aDate)
    {
        if (ALen(aCodes) == 0)
        {
            return true;
        }
        uint nRec = (uint)oServer.RecNo;
        uint nThis = (uint)oServer.FIELDGET(FormFieldSymbols._oano);
        bool[] aFound = new bool[ALen(aCodes)];
        if (oServer.Seek(Str2((__Float)nThis, 7), false, false))
        {
            while (!oServer.EoF && __Usual.__InexactEquals(oServer.FIELDGET(FormFieldSymbols._oano), nThis))
            {
                bool lDateOk = ALen(aDate) == 0 || (oServer.FIELDGET(FormFieldSymbols._odate) >= aDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aDate[1]);
                uint nPos = lDateOk ? AScan(aCodes, oServer.FIELDGET(FormFieldSymbols._ocode)) : 0;
                if (nPos > 0)
                {
                    aFound[nPos - 1] = true;
                }
                oServer.Skip(1);
            }
        }
        oServer.GoTo(nRec);
        foreach (bool lFound in aFound)
        {
            if (!lFound)
            {
                return false;
            }
        }
        return true;
    }

    #endregion

    #region Filter pieces

    /// <summary>
    /// Joins cFilter to cInitFilter with .OR. (the counterpart of AddFilter) and writes the result
    /// back through args[0].
    /// </summary>
    [ClipperCallingConvention(new string[] { "cInitFilter", "cFilter" })]
    public virtual __Usual OrFilter(params __Usual[] args)
    {
        int argCount = args != null ? args.Length : 0;
        __Usual cInitFilter = argCount >= 1 ? args[0] : __Usual._NIL;
        __Usual cFilter = argCount >= 2 ? args[1] : __Usual._NIL;
        if (!Empty(cInitFilter))
        {
            cInitFilter = "(" + cInitFilter + ") .OR. (" + cFilter + ")";
        }
        else
        {
            cInitFilter = cFilter;
        }
        if (argCount >= 1)
        {
            args[0] = cInitFilter;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Adds to cInitFilter (with .AND.) the test of the election history (cType "E", field FVOTES)
    /// or the poll answers ("Q", FPOLL): aArray rows {position, accepted marks}, "-" accepting a
    /// blank position and "+" any mark; a record passes with at least nMatches hits (the same
    /// rule as SearchLM). Sets lESearchFilter or lQSearchFilter, so SearchLM leaves the test to
    /// the filter.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cInitFilter", "cType", "aArray", "nMatches" })]
    public virtual __Usual ElecPollFilter(params __Usual[] args)
    {
        __Usual cInitFilter = args[0];
        string cType = AsString(args[1]);
        __Array aArray = (__Array)args[2];
        uint nMatches = (uint)args[3];
        string cField = cType == "E" ? "FVOTES" : "FPOLL";
        string cSum = Space(0);
        for (int i = 1; i <= (int)ALen(aArray); i++)
        {
            string cPos = "SUBSTR(" + cField + "," + LTrim(Str2((__Float)aArray[i - 1, 0], 3)) + ",1)";
            string cMarks = AsString(aArray[i - 1, 1]);
            string cTest;
            if (Instr("+", cMarks))
            {
                cTest = "!EMPTY(" + cPos + ")";
            }
            else
            {
                string cChars = StrTran(cMarks, "-", "");
                cTest = Empty(cChars) ? "" : "(!EMPTY(" + cPos + ") .AND. " + cPos + "$\"" + cChars + "\")";
            }
            if (Instr("-", cMarks))
            {
                cTest = Empty(cTest) ? "EMPTY(" + cPos + ")" : "(" + cTest + " .OR. EMPTY(" + cPos + "))";
            }
            cSum += (Empty(cSum) ? "" : "+") + "IIF(" + cTest + ",1,0)";
        }
        if (!Empty(cSum))
        {
            __Usual[] call = new __Usual[] { cInitFilter, "(" + cSum + ")>=" + LTrim(Str2((__Float)Max(1, nMatches), 3)) };
            AddFilter(call);
            cInitFilter = call[0];
            if (cType == "E")
            {
                lESearchFilter = true;
            }
            else
            {
                lQSearchFilter = true;
            }
        }
        args[0] = cInitFilter;
        return __Usual._NIL;
    }

    #endregion

    #region Outputs

    /// <summary>
    /// The special output (output tab, SpecialOutputCMB): a CSV file named in FileNameSLE, written
    /// from the merge work file by Special3 (receipt summaries, choices 1 to 3) or Special4 (codes
    /// in columns, choice 4).
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SpecialOutput(params __Usual[] x)
    {
        string cFile = AllTrim(AsString(IVarGet(__Usual.ToObject(oTPTABOUTPUT.FileNameSLE), "Buffer")));
        string cChoice = AllTrim(AsString(IVarGet(__Usual.ToObject(oTPTABOUTPUT.SpecialOutputCMB), "Value")));
        if (Empty(cFile))
        {
            cFile = GLOcTEMPPATH + "SPECIAL" + GLOcUSERNO + ".CSV";
        }
        System.IntPtr hFile = FCreate(cFile);
        if (hFile == F_ERROR)
        {
            MsgBox("The file " + cFile + " cannot be created.", "Special Output");
            return false;
        }
        __Usual nLines = cChoice == "4" ? Special4(hFile) : Special3(hFile);
        FClose(hFile);
        oDCFxProgress.Buffer = LTrim(Str2((__Float)nLines, 7)) + " lines written to " + cFile;
        return true;
    }

    /// <summary>
    /// The election columns of the walk list: aElectCode rows {election code, position in FVOTES}
    /// from the settings' elections (DFE1…DFE24), only those with a history criterion when the
    /// output tab's selected-elections box is checked.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual WalkListAssigns(params __Usual[] x)
    {
        bool lSelected = IsChecked(oTPTABOUTPUT, "SelectedElectCBX");
        aElectCode = new __Array(new __Usual[0]);
        for (uint k = 1; k <= 24; k++)
        {
            string cTemp = RTrim(AsString(GLOoIVSETSYS.FIELDGET(String2Symbol("DFE" + LTrim(Str2((__Float)k, 2))))));
            if (Empty(SubStr3(cTemp, 1, 5)))
            {
                continue;
            }
            if (lSelected && ALen(aElect) > 0 && AScan(aElect, new CodeBlock((System.Func<__Usual, __Usual>)(r => __Usual.__InexactEquals(((__Array)r)[0], k)), "{|r| r[1] = k}")) == 0)
            {
                continue;
            }
            AAdd(aElectCode, new __Array(new __Usual[] { SubStr3(cTemp, 1, 5), k }));
        }
        nElectLen = (int)ALen(aElectCode);
        return __Usual._NIL;
    }

    #endregion

    #region The search variables

    /// <summary>
    /// Sets the search variables from the tab pages: for each file its include, skip and exclude
    /// lists (a code row goes to the exclude list when its exclude box is checked, else to the
    /// skip list when its skip box is checked, else to the include list), its date ranges and
    /// options. The per-area counters nS… are set before, by the tabs' XValidFields (sMaster, …).
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SearchVarInit(params __Usual[] x)
    {
        MasterVars();
        DonorVars();
        ExpenseVars();
        RelatedVars();
        GroupVars();
        SearchTabVars();
        return __Usual._NIL;
    }

    private void SearchTabVars()
    {
        object oTab = oTPTABSEARCH;
        cKeyStr = Space(0);
        if (IsChecked(oTab, "IndividualCBX")) cKeyStr += "1";
        if (IsChecked(oTab, "PACCBX")) cKeyStr += "2";
        if (IsChecked(oTab, "CustomerCBX")) cKeyStr += "3";
        if (IsChecked(oTab, "VendorCBX")) cKeyStr += "4";
        if (IsChecked(oTab, "EmployeeCBX")) cKeyStr += "5";
        if (IsChecked(oTab, "ProspectCBX")) cKeyStr += "6";
        lCheckTheKey = SLen(cKeyStr) < 3;
        lAlreadyF = IsChecked(oTab, "AlreadySeleCBX");
        cCombo = IsChecked(oTab, "ComboCBX") ? "Y" : "N";
        cCombSeq = PadR("1", 10, " ");   // OSEQ of the NOF work file is ten wide
        cSIndex = AllTrim(AsString(IVarGet(__Usual.ToObject(oTPTABOUTPUT.SortCMB), "Value")));
        cEmailInclude = IncludeFlag(oTab, "EmailIncludeCBX", "EmailExcludeCBX");
        cFaxInclude = IncludeFlag(oTab, "FaxIncludeCBX", "FaxExcludeCBX");
        cSSNInclude = IncludeFlag(oTab, "SSNIncludeCBX", "SSNExcludeCBX");
        cPhoneInclude = IncludeFlag(oTab, "PhoneIncludeCBX", "PhoneExcludeCBX");
        lFederal = Instr(GLOcCMTETYPE, "FN");
        cOutPut = OutputType();
        aElectCode = new __Array(new __Usual[0]);
        nElectLen = 0;
    }

    private void MasterVars()
    {
        object t1 = oTPTABMAIN1, t2 = oTPTABMAIN2, t3 = oTPTABMAIN3, t4 = oTPTABMAIN4;

        // Main tab 1: employer, occupations, party, location, zip, birth date, update dates, city
        // and state lists, the related-file include/exclude flags.
        aEmployer = Values(Upper(Text(t1, "EmployerSLE")));
        nEmplen = ALen(aEmployer);
        Occupations = Values(Text(t1, "Occu1SLE"), Text(t1, "Occu2SLE"), Text(t1, "Occu3SLE"), Text(t1, "Occu4SLE"));
        lOccMissingCode = IsChecked(t1, "OccMissingCodeCBX");
        aParty = Padded(Values(Text(t1, "Party1SLE"), Text(t1, "Party2SLE")), 3);
        cLocation = Text(t1, "LocationSLE");
        gZip = Text(t1, "ZipGLER");
        cZip1 = Text(t1, "Zip1SLE");
        cZip2 = Text(t1, "Zip2SLE");
        if (gZip != "R")
        {
            cZip2 = Space(0);
        }
        DobVars(t1);
        aUpdate = DateRange(t1, "ActiveDate1SLE", "ActiveDate2SLE");
        aCity = Lines(Upper(Text(t1, "CityMLE")));
        aState = Lines(Upper(Text(t1, "StatesMLE")));
        cPState = GLOcBRNSTATE;
        lCandidate = IsChecked(t1, "CandidateCBX");
        lAllCmtes = IsChecked(t1, "AllCmteCBX");
        cDonors = IncludeFlag(t1, "DonorIncludeCBX", "DonorExcludeCBX");
        cWorkers = IncludeFlag(t1, "WorkerIncludeCBX", "WorkerExcludeCBX");
        cContacts = IncludeFlag(t1, "ContactIncludeCBX", "ContactExcludeCBX");
        cLists = IncludeFlag(t1, "ListIncludeCBX", "ListExcludeCBX");
        cItems = IncludeFlag(t1, "ItemIncludeCBX", "ItemExcludeCBX");

        // Main tab 2: counties, districts, census block, streets, precinct.
        aCounty = Padded(Values(Text(t2, "County1SLE"), Text(t2, "County2SLE"), Text(t2, "County3SLE"), Text(t2, "County4SLE"),
            Text(t2, "County5SLE"), Text(t2, "County6SLE"), Text(t2, "County7SLE"), Text(t2, "County8SLE")), 3);
        aCongress = XComma2Array(Text(t2, "CongSLE"), true, 0);
        aSenate = XComma2Array(Text(t2, "SenateSLE"), true, 0);
        aHouse = XComma2Array(Text(t2, "HouseSLE"), true, 0);
        aBlock = Padded(Lines(Text(t2, "BlockMLE")), 5);
        aStreet = Lines(Upper(Text(t2, "StreetListMLE")));
        nCaptain = (uint)Val(Text(t2, "CaptainSLE"));
        cCountyPct = Text(t2, "PctCounty1SLE");
        cMuntwp = Text(t2, "MunTwp1SLE");
        cWard = Text(t2, "Ward1SLE");
        cPrecinct = Text(t2, "Precinct1SLE");

        // Main tab 3: file numbers, names, entry dates, no-mail and nixie codes, notes, warnings,
        // committees, user fields.
        aClient = Pair(Upper(Text(t3, "Client1SLE")), Upper(Text(t3, "Client2SLE")));
        aFileNum = NumberRange(Text(t3, "FileNum1SLE"), Text(t3, "FileNum2SLE"));
        aEntryDate = DateRange(t3, "EntryDate1SLE", "EntryDate2SLE");
        aNoMail = Padded(Values(Text(t3, "NoMail1SLE"), Text(t3, "NoMail2SLE"), Text(t3, "NoMail3SLE"), Text(t3, "NoMail4SLE"), Text(t3, "NoMail5SLE")), 5);
        aNixie = Padded(Values(Text(t3, "Nixie1SLE"), Text(t3, "Nixie2SLE"), Text(t3, "Nixie3SLE"), Text(t3, "Nixie4SLE"), Text(t3, "Nixie5SLE")), 5);
        aNotes = Lines(Upper(Text(t3, "NotepadMLE")));
        aWarnings = Values(Upper(Text(t3, "OpWarnSLE")));
        aBrnSelect = new __Array(new __Usual[0]);
        for (int i = 1; i <= 3; i++)
        {
            string cCmte = Text(t3, "Cmte" + i + "SLE");
            if (!Empty(cCmte))
            {
                AAdd(aBrnSelect, new __Array(new __Usual[] { Val(cCmte), IsChecked(t3, "Skip" + i + "CBX") ? "N" : "Y" }));
            }
        }
        aUdef1 = Values(Upper(Text(t3, "UDef1CSLE")));
        aUdef2 = Values(Upper(Text(t3, "UDef2CSLE")));
        aUdef3 = Values(Upper(Text(t3, "UDef3CSLE")));
        aUdef4 = Values(Upper(Text(t3, "UDef4CSLE")));
        aUdef5 = Values(Upper(Text(t3, "UDef5CSLE")));

        // Main tab 4: election history, poll answers, registration dates.
        aElect = MarkRows(t4, "VoteHist");
        aPollQ = MarkRows(t4, "PollQ");
        nVMatches = Matches(Text(t4, "AnyVSLE"), aElect);
        nPMatches = Matches(Text(t4, "AnyPSLE"), aPollQ);
        aRegDate = DateRange(t4, "RegDate1SLE", "RegDate2SLE");

    }

    /// <summary>
    /// The birth date criterion: DobOperator from DOBGLER, the values as the parts of the
    /// YYYYMMDD text entered (year, year and month, full date, month, month and day).
    /// </summary>
    private void DobVars(object t1)
    {
        string cY1 = Text(t1, "Year1SLE"), cM1 = PadNum(Text(t1, "Month1SLE")), cD1 = PadNum(Text(t1, "Day1SLE"));
        string cY2 = Text(t1, "Year2SLE"), cM2 = PadNum(Text(t1, "Month2SLE")), cD2 = PadNum(Text(t1, "Day2SLE"));
        lBYear = !Empty(cY1) && Empty(cM1);
        lBYearMonth = !Empty(cY1) && !Empty(cM1) && Empty(cD1);
        lBYearMonthDay = !Empty(cY1) && !Empty(cM1) && !Empty(cD1);
        lBMonth = Empty(cY1) && !Empty(cM1) && Empty(cD1);
        lBMonthDay = Empty(cY1) && !Empty(cM1) && !Empty(cD1);
        DobValue1 = cY1 + cM1 + (Empty(cM1) ? "" : cD1);
        DobValue2 = cY2 + cM2 + (Empty(cM2) ? "" : cD2);
        DobOperator = Empty(DobValue1) ? Space(0) : Text(t1, "DOBGLER");
    }

    private void DonorVars()
    {
        object t1 = oTPTABCONT1, t2 = oTPTABCONT2;
        XUseFile oServer = oIvRopnKsh;
        __Array[] a = CodeRows(t1, oServer, FormFieldSymbols._ocode, "Code", "Skip", "Exclude", 7);
        aCCode = a[0]; aCSkip = a[1]; aCExcl = a[2];
        aCAcct = CodeRows(t1, oServer, FormFieldSymbols._ocr, "ACode", "ASkip", "AExclude", 3)[0];
        a = CodeRows(t1, oServer, FormFieldSymbols._ocat, "Cat", "CatSkip", "CatExclude", 4);
        categoryList = a[0]; aCCatSkip = a[1]; aCCatExcl = a[2];
        a = CodeRows(t1, oServer, FormFieldSymbols._opgyr, "PGYR", "PgSkip", "PgExclude", 4);
        pgyrList = a[0]; pgyrSkipList = a[1]; aCPGYRExcl = a[2];
        aCDate = DateRange(t1, "Date1SLE", "Date2SLE");
        aCMailDate = DateRange(t1, "MailDate1SLE", "MailDate2SLE");
        aCEntryDT = EntryRange(t1);
        aLCode = Values(Text(t1, "LetrCodeSLE"));
        lCMatchAll = IsChecked(t1, "MatchAllCBX") && ALen(aCCode) > 0;
        aCMatchAll = lCMatchAll ? AClone(aCCode) : new __Array(new __Usual[0]);

        aPDate1 = Pair(BufferOf(t2, "Date1ASLE"), BufferOf(t2, "Date1BSLE"));
        aPDate2 = Pair(BufferOf(t2, "Date2ASLE"), BufferOf(t2, "Date2BSLE"));
        aCForm = Flags(t2, new[] { "CheckCBX", "C", "CashCBX", "$", "CCardCBX", "V", "DebitCBX", "-", "CreditCBX", "+", "WireCBX", "W", "WireCBX", "E", "WebCBX", "O", "PayPalCBX", "P" });
        aCType = Flags(t2, new[] { "PCCBX", "PC", "TICBX", "TI", "MRCBX", "MR", "RACBX", "RA", "RDCBX", "RD", "EACBX", "EA", "PLCBX", "PL", "LOCBX", "LO",
            "FLCBX", "FL", "IKCBX", "IK", "X3CBX", "X3", "TKCBX", "TK", "DBCBX", "DB", "RFCBX", "RF", "INCBX", "IN", "PSCBX", "PS", "OTCBX", "OT" });
        aCFirst = Values(Text(t2, "FirstCode1SLE"), Text(t2, "FirstCode2SLE"));
        aCLast = Values(Text(t2, "LastCode1SLE"), Text(t2, "LastCode2SLE"));
        lFirstCodes = ALen(aCFirst) > 0;
        lLastCodes = ALen(aCLast) > 0;
        lRelated = IsChecked(t2, "RelatedCBX");
        lAllDonor = IsChecked(oTPTABSEARCH, "AllDonorCBX");
        lDDonor = ALen(aCExcl) + ALen(aCCatExcl) + ALen(aCPGYRExcl) > 0 || (ALen(aCDate) > 0 && IsChecked(t1, "DateExcludeCBX"))
            || (ALen(aCMailDate) > 0 && IsChecked(t1, "MailDateExcludeCBX"));
        cumulative = false;
    }

    private void ExpenseVars()
    {
        object t1 = oTPTABEXP1, t2 = oTPTABEXP2;
        XUseFile oServer = ExpenseServer;
        __Array[] a = CodeRows(t1, oServer, FormFieldSymbols._ocode, "Code", "Skip", "Exclude", 6);
        aECode = a[0]; aESkip = a[1]; aEExcl = a[2];
        aEAcct = CodeRows(t1, oServer, FormFieldSymbols._odr, "ACode", "ASkip", "AExclude", 3)[0];
        a = CodeRows(t1, oServer, FormFieldSymbols._oprog, "Event", "EventSkip", "EventExclude", 3);
        aEvent = a[0]; aEventSkip = a[1]; aEventExcl = a[2];
        a = CodeRows(t1, oServer, FormFieldSymbols._ocat, "Cat", "CatSkip", "CatExclude", 3);
        aECat = a[0]; aECatSkip = a[1]; aECatExcl = a[2];
        a = CodeRows(t1, oServer, FormFieldSymbols._opgyr, "PGYR", "PgSkip", "PgExclude", 3);
        aEPGYR = a[0]; aEPGYRSkip = a[1]; aEPGYRExcl = a[2];
        aEDate = DateRange(t1, "Date1SLE", "Date2SLE");
        lEMatchAll = IsChecked(t1, "MatchAllCBX") && ALen(aECode) > 0;
        aEMatchAll = lEMatchAll ? AClone(aECode) : new __Array(new __Usual[0]);
        aEForm = Flags(t2, new[] { "CheckCBX", "C", "CashCBX", "$", "CCardCBX", "V", "DebitCBX", "-", "CreditCBX", "+", "WireCBX", "W", "WireCBX", "E", "WebCBX", "O", "PayPalCBX", "P" });
        aEType = Flags(t2, new[] { "PDCBX", "PD", "TOCBX", "TO", "MDCBX", "MD", "RCCBX", "RC", "CCCBX", "CC", "CPCBX", "CP", "LOCBX", "LO", "FLCBX", "FL",
            "IKCBX", "IK", "X3CBX", "X3", "TKCBX", "TK", "DBCBX", "DB", "RFCBX", "RF", "INCBX", "IN", "M_CBX", "M ", "OTCBX", "OT" });
        lPoliticalExp = IsChecked(t2, "PoliticalCBX");
        lCandExp = IsChecked(t2, "CandidateCBX");
        lDExp = ALen(aEExcl) + ALen(aECatExcl) + ALen(aEPGYRExcl) + ALen(aEventExcl) > 0 || (ALen(aEDate) > 0 && IsChecked(t1, "DateExcludeCBX"));
        lECum = false;
    }

    /// <summary>Workers (W), contacts (V), lists (G) and items (F): the same set of variables each.</summary>
    private void RelatedVars()
    {
        __Array[] a;
        object t = oTPTABWORK;
        a = CodeRows(t, oIvWopnKsh, FormFieldSymbols._ocode, "Code", "Skip", "Exclude", 12);
        aWCode = a[0]; aWSkip = a[1]; aWExcl = a[2];
        aWDate = DateRange(t, "Date1SLE", "Date2SLE");
        aWMailDate = DateRange(t, "MailDate1SLE", "MailDate2SLE");
        aWEntryDT = EntryRange(t);
        lWMatchAll = IsChecked(t, "MatchAllCBX") && ALen(aWCode) > 0;
        aWMatchAll = lWMatchAll ? AClone(aWCode) : new __Array(new __Usual[0]);
        lWCum = HasFirstLast(t);
        lAllWorker = IsChecked(oTPTABSEARCH, "AllWorkerCBX");
        lDWorker = ALen(aWExcl) > 0 || (ALen(aWDate) > 0 && IsChecked(t, "DateExcludeCBX"));

        t = oTPTABVOTER;
        a = CodeRows(t, VoterServer, FormFieldSymbols._ocode, "Code", "Skip", "Exclude", 12);
        aVCode = a[0]; aVSkip = a[1]; aVExcl = a[2];
        aVDate = DateRange(t, "Date1SLE", "Date2SLE");
        aVMailDate = DateRange(t, "MailDate1SLE", "MailDate2SLE");
        aVEntryDT = EntryRange(t);
        lVMatchAll = IsChecked(t, "MatchAllCBX") && ALen(aVCode) > 0;
        aVMatchAll = lVMatchAll ? AClone(aVCode) : new __Array(new __Usual[0]);
        lVCum = HasFirstLast(t);
        lAllContact = IsChecked(oTPTABSEARCH, "AllContactCBX");
        lDContact = ALen(aVExcl) > 0 || (ALen(aVDate) > 0 && IsChecked(t, "DateExcludeCBX"));

        t = oTPTABLIST;
        a = CodeRows(t, DataFile, FormFieldSymbols._ocode, "List", "Skip", "Exclude", 4);
        aGCode = a[0]; aGSkip = a[1]; aGExcl = a[2];
        aGDate = DateRange(t, "Date1SLE", "Date2SLE");
        aGMailDate = DateRange(t, "MailDate1SLE", "MailDate2SLE");
        aGEntryDT = new __Array(new __Usual[0]);
        lGMatchAll = IsChecked(t, "MatchAllCBX") && ALen(aGCode) > 0;
        aGMatchAll = lGMatchAll ? AClone(aGCode) : new __Array(new __Usual[0]);
        Cumulative = false;
        lAllList = IsChecked(oTPTABSEARCH, "AllListCBX");
        lDList = ALen(aGExcl) > 0 || (ALen(aGDate) > 0 && IsChecked(t, "DateExcludeCBX"));

        t = oTPTABITEM;
        a = CodeRows(t, oIvIopnKsh, FormFieldSymbols._ocode, "Code", "Skip", "Exclude", 12);
        aFCode = a[0]; aFSkip = a[1]; aFExcl = a[2];
        aFDate = DateRange(t, "Date1SLE", "Date2SLE");
        aFEntryDT = EntryRange(t);
        lFMatchAll = IsChecked(t, "MatchAllCBX") && ALen(aFCode) > 0;
        aFMatchAll = lFMatchAll ? AClone(aFCode) : new __Array(new __Usual[0]);
        lFCum = HasFirstLast(t);
        lAllItem = IsChecked(oTPTABSEARCH, "AllItemCBX");
        lDItem = ALen(aFExcl) > 0 || (ALen(aFDate) > 0 && IsChecked(t, "DateExcludeCBX"));
    }

    private void GroupVars()
    {
        object t = oTPTABGROUP;
        __Array[] a = CodeRows(t, oIvGroup, FormFieldSymbols._fgroup, "Group", "Skip", null, 4);
        aGroup = a[0];
        aCodeList = AClone(aGroup);
        aTDate = new __Array(new __Usual[0]);
        lDGroup = false;
        lTMatchAll = false;
        aTMatchAll = new __Array(new __Usual[0]);
    }

    #endregion

    #region Control helpers

    private object TabOf(string cType)
    {
        switch (cType)
        {
            case "W": return oTPTABWORK;
            case "V": return oTPTABVOTER;
            case "G": return oTPTABLIST;
            case "F": return oTPTABITEM;
            case "E": return oTPTABEXP1;
            default: return oTPTABCONT2;
        }
    }

    /// <summary>The control cName of a tab page: its oDC…/oCC… field, else its access of that name.</summary>
    private static object Ctl(object oTab, string cName)
    {
        if (oTab == null)
        {
            return null;
        }
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;
        for (System.Type t = oTab.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField("oDC" + cName, flags | BindingFlags.DeclaredOnly) ?? t.GetField("oCC" + cName, flags | BindingFlags.DeclaredOnly);
            if (f != null)
            {
                return f.GetValue(oTab);
            }
        }
        PropertyInfo p = oTab.GetType().GetProperty(cName, flags);
        return p == null ? null : __Usual.ToObject((__Usual)p.GetValue(oTab));
    }

    private static __Usual BufferOf(object oTab, string cName)
    {
        object oCtl = Ctl(oTab, cName);
        return oCtl == null ? __Usual._NIL : IVarGet(oCtl, "Buffer");
    }

    /// <summary>
    /// The entry of a control as text: for a code box what was typed (CurrentText, as the tabs'
    /// XValidFields read it; its Buffer is the looked-up description), else its Buffer.
    /// </summary>
    private static string Text(object oTab, string cName)
    {
        object oCtl = Ctl(oTab, cName);
        __Usual u = oCtl is ZipCodes.XCodeBASE ? IVarGet(oCtl, "CurrentText") : BufferOf(oTab, cName);
        if (IsNil(u) || (IsNumeric(u) && u == 0))
        {
            return Space(0);
        }
        return AllTrim(IsString(u) ? (string)u : AsString(u));
    }

    private static bool IsChecked(object oTab, string cName)
    {
        object oCtl = Ctl(oTab, cName);
        return oCtl != null && __Usual.__InexactEquals(IVarGet(oCtl, "Checked"), true);
    }

    /// <summary>"Y" when the include box is checked, "N" when the exclude box is, else blank.</summary>
    private static string IncludeFlag(object oTab, string cInclude, string cExclude)
    {
        return IsChecked(oTab, cInclude) ? "Y" : (IsChecked(oTab, cExclude) ? "N" : Space(0));
    }

    private static __Array Values(params string[] aText)
    {
        __Array a = new __Array(new __Usual[0]);
        foreach (string c in aText)
        {
            if (!Empty(c))
            {
                AAdd(a, c);
            }
        }
        return a;
    }

    /// <summary>
    /// The entries of a list padded to the width of the value SearchLM looks up in it (FCOUNTY and
    /// FPARTY three, FBLOCK and the no-mail and nixie codes five), as the supervoter window pads its counties.
    /// </summary>
    private static __Array Padded(__Array a, int nWidth)
    {
        for (int i = 0; i < (int)ALen(a); i++)
        {
            a[i] = PadR(a[i], nWidth, " ");
        }
        return a;
    }

    /// <summary>The non-blank lines (or comma-separated entries) of a multi-line entry.</summary>
    private static __Array Lines(string cText)
    {
        return Values(cText.Replace("\r", "").Split(new[] { '\n', ',' }, System.StringSplitOptions.RemoveEmptyEntries)
            .Select(s => s.Trim()).ToArray());
    }

    /// <summary>{from, to}: one value alone stands for both ends; nothing gives an empty array.</summary>
    private static __Array Pair(__Usual uFrom, __Usual uTo)
    {
        if (Empty(uFrom) && Empty(uTo))
        {
            return new __Array(new __Usual[0]);
        }
        return new __Array(new __Usual[] { Empty(uFrom) ? uTo : uFrom, Empty(uTo) ? uFrom : uTo });
    }

    private static __Array DateRange(object oTab, string cFrom, string cTo)
    {
        __Usual d1 = BufferOf(oTab, cFrom), d2 = BufferOf(oTab, cTo);
        if (!IsDate(d1)) d1 = Empty(d1) ? (__Usual)__Date.NullDate() : CToD(AsString(d1));
        if (!IsDate(d2)) d2 = Empty(d2) ? (__Usual)__Date.NullDate() : CToD(AsString(d2));
        return Pair(d1, d2);
    }

    private static __Array NumberRange(string cFrom, string cTo)
    {
        if (Empty(cFrom) && Empty(cTo))
        {
            return new __Array(new __Usual[0]);
        }
        return Pair(Val(cFrom), Val(cTo));
    }

    /// <summary>The entry-time window {DToS(date)+time from, DToS(date)+time to} compared with FDT.</summary>
    private static __Array EntryRange(object oTab)
    {
        __Array aDates = DateRange(oTab, "EntryDate1SLE", "EntryDate2SLE");
        if (ALen(aDates) == 0)
        {
            return aDates;
        }
        string cT1 = Text(oTab, "EntryTime1SLE"), cT2 = Text(oTab, "EntryTime2SLE");
        return new __Array(new __Usual[] { DToS((__Date)aDates[0]) + (Empty(cT1) ? "00:00" : cT1), DToS((__Date)aDates[1]) + (Empty(cT2) ? "23:59" : cT2) });
    }

    private static bool HasFirstLast(object oTab)
    {
        return !Empty(BufferOf(oTab, "FDateAfterSLE")) || !Empty(BufferOf(oTab, "FDateBeforeSLE"))
            || !Empty(BufferOf(oTab, "LDateAfterSLE")) || !Empty(BufferOf(oTab, "LDateBeforeSLE"));
    }

    /// <summary>
    /// The code rows cCode1…cCodeN of a tab: {include, skip, exclude} lists, each code padded to
    /// the width of the field it is compared with.
    /// </summary>
    private static __Array[] CodeRows(object oTab, XUseFile oServer, __Symbol sField, string cCode, string cSkip, string cExclude, int nRows)
    {
        __Array aInclude = new __Array(new __Usual[0]), aSkip = new __Array(new __Usual[0]), aExclude = new __Array(new __Usual[0]);
        int nWidth = oServer != null && oServer.FieldPos(sField) > 0 ? (int)SLen(AsString(oServer.FIELDGET(sField))) : 0;
        for (int i = 1; i <= nRows; i++)
        {
            string c = Text(oTab, cCode + i + "SLE");
            if (Empty(c))
            {
                continue;
            }
            __Usual uCode = nWidth > (int)SLen(c) ? PadR(c, nWidth, " ") : c;
            if (cExclude != null && IsChecked(oTab, cExclude + i + "CBX"))
            {
                AAdd(aExclude, uCode);
            }
            else if (IsChecked(oTab, cSkip + i + "CBX"))
            {
                AAdd(aSkip, uCode);
            }
            else
            {
                AAdd(aInclude, uCode);
            }
        }
        return new[] { aInclude, aSkip, aExclude };
    }

    /// <summary>The checked boxes of pairs {box, value}: their values.</summary>
    private static __Array Flags(object oTab, string[] aPairs)
    {
        __Array a = new __Array(new __Usual[0]);
        for (int i = 0; i + 1 < aPairs.Length; i += 2)
        {
            if (IsChecked(oTab, aPairs[i]))
            {
                AAdd(a, aPairs[i + 1]);
            }
        }
        return a;
    }

    /// <summary>Rows {position, accepted marks} of the entries cPrefix1SLE…cPrefix24SLE that hold marks.</summary>
    private static __Array MarkRows(object oTab, string cPrefix)
    {
        __Array a = new __Array(new __Usual[0]);
        for (int i = 1; i <= 24; i++)
        {
            string c = Upper(Text(oTab, cPrefix + i + "SLE"));
            if (!Empty(c))
            {
                AAdd(a, new __Array(new __Usual[] { i, c }));
            }
        }
        return a;
    }

    /// <summary>The hits needed: the number entered, else every row.</summary>
    private static uint Matches(string cAny, __Array aRows)
    {
        uint n = (uint)Val(cAny);
        return n > 0 ? Min(n, ALen(aRows)) : ALen(aRows);
    }

    private static string PadNum(string c)
    {
        return Empty(c) ? c : StrZero(Val(c), 2, 0);
    }

    #endregion
}
