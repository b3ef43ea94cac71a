/*
 * Imports a delimited FEC data file of the type picked in oDCFECTypeCMB into the client master
 * oIvMaster and its contact and support tables. The file is read twice: once to count lines for
 * the progress bar, then again from the start to process rows. CAND builds feccand.dbf and returns
 * at once. Every other type needs feccand.dbf before any row is read, and CMTE also needs
 * demcmte.dbf. Each row is split, padded, mapped into locals and the shared Globals fields,
 * matched by FEC ID, passed through a chain of skip rules, and then updated, appended or counted
 * as skipped.
 */
using System;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;
using Globals = WindowCommands.Functions;
using Helpers = ZipCodes.Functions;

#pragma warning disable 1591

public partial class MergeFrom : MergeImport
{
    ///<returns>USUAL</returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nCorrectLen" })]
    public virtual unsafe XSharp.__Usual MergeImportFEC(params XSharp.__Usual[] args)
    {
        // Clipper-style arguments: the optional first argument is nCorrectLen, which stays NIL
        // when the caller passes nothing; the finally block copies it back.
        int nArgs = args == null ? 0 : args.Length;
        XSharp.__Usual nCorrectLen = nArgs < 1 ? XSharp.__Usual._NIL : args[0];

        XUseFile oCandMaster = null;
        XUseFile oDemCmte = null;

        // Each skip reason is written as one line to the file handle held in Helpers.GLOpHANDLE,
        // so skipped rows can be traced after the run.
        void Log(string cText) => Core.FWrite((IntPtr)Helpers.GLOpHANDLE, cText);

        // Seeks the server's active order with both flags false and turns the result into a bool,
        // so callers must set the right order before seeking.
        bool SeekKey(XUseFile oServer, XSharp.__Usual uKey) => (bool)((VO.DataServer)oServer).Seek(uKey, false, false);

        XSharp.__Usual GetField(XUseFile oServer, XSharp.__Usual uField) => ((VO.DataServer)oServer).FIELDGET(uField);

        void PutField(XUseFile oServer, XSharp.__Usual uField, XSharp.__Usual uValue) => ((VO.DataServer)oServer).FIELDPUT(uField, uValue);

        // Writes the six name columns in a fixed order; the treasurer and candidate calls below
        // rely on it: prefix, first, middle, last, suffix, title.
        void PutName(XUseFile oServer, XSharp.__Usual uPrefix, XSharp.__Usual uFirst, XSharp.__Usual uMiddle, XSharp.__Usual uLast, XSharp.__Usual uSuffix, XSharp.__Usual uTitle)
        {
            PutField(oServer, FieldSymbols._fpref, uPrefix);
            PutField(oServer, FieldSymbols._ffirst, uFirst);
            PutField(oServer, FieldSymbols._fmiddle, uMiddle);
            PutField(oServer, FieldSymbols._flast, uLast);
            PutField(oServer, FieldSymbols._fsuff, uSuffix);
            PutField(oServer, FieldSymbols._ftitle, uTitle);
        }

        void PutAddress(XUseFile oServer, XSharp.__Usual uAddr1, XSharp.__Usual uAddr2, XSharp.__Usual uCity, XSharp.__Usual uState, XSharp.__Usual uZip)
        {
            PutField(oServer, FieldSymbols._faddr1, uAddr1);
            PutField(oServer, FieldSymbols._faddr2, uAddr2);
            PutField(oServer, FieldSymbols._fcity, uCity);
            PutField(oServer, FieldSymbols._fstate, uState);
            PutField(oServer, FieldSymbols._fzip, uZip);
        }

        // A contact without phone, fax or e-mail is deleted, otherwise its name and address are cleared
        void DropOrClearContact()
        {
            // The six reach fields are concatenated, so the sum is empty only when every phone,
            // cell, fax and e-mail field is blank. The contact record must already be current in
            // oIvMastr2.
            XSharp.__Usual uReach = GetField(oIvMastr2, FieldSymbols._ft1)
                + GetField(oIvMastr2, FieldSymbols._ft2)
                + GetField(oIvMastr2, FieldSymbols._ft3)
                + GetField(oIvMastr2, FieldSymbols._fcell)
                + GetField(oIvMastr2, FieldSymbols._ffax)
                + GetField(oIvMastr2, FieldSymbols._femail);
            if (Rt.Empty(uReach))
            {
                oIvMastr2.XDelete();
            }
            else
            {
                // A contact that still has a way to reach it is kept, but its stale name and
                // address are blanked.
                PutName(oIvMastr2, "", "", "", "", "", "");
                PutAddress(oIvMastr2, "", "", "", "", "");
            }
        }

        try
        {
            string cCandID = "", cCmteName = "", cFecID = "", cCmteType = "", cFilingFreq = "";
            string cTreasurer = "", cOrgType = "", cSponsor = "", cEmail = "";
            string cCandPrefix = "", cCandFirst = "", cCandMiddle = "", cCandLast = "", cCandSuffix = "";
            string cCandAddr1 = "", cCandAddr2 = "", cCandCity = "", cCandState = "", cCandZip = "";

            // These Globals persist between runs. F1FILERS and LPAC rows never set cParty, so this
            // reset keeps the party filter from seeing a value left by an earlier import.
            Globals.cZip = Globals.cState = Globals.cCity = Globals.cAddress2 = Globals.cAddress1 = Globals.cParty = Globals.cFullname = Core.Space(0u);
            Globals.cIDInfo = Core.Space(0u);
            XSharp.__Date dDate = Rt.CToD(Core.Space(10u));
            Globals.nAmount = (XSharp.__Float)0;
            bool lFound = false;

            string cFecType = (string)((VO.Control)oDCFECTypeCMB).Value;    // which one

            // The three checkbox states are copied into instance fields before the import starts.
            lWorkAddr = (bool)Rt.IVarGet(XSharp.__Usual.ToObject(oTPTABPARAMS.WorkAddrCBX), "Checked");
            lUpdateOnly = (bool)Rt.IVarGet(XSharp.__Usual.ToObject(oTPTABPARAMS.UpdateOnlyCBX), "Checked");
            lCllC = (bool)Rt.IVarGet(XSharp.__Usual.ToObject(oTPTABPARAMS.CapsCBX), "Checked");

            string cInputFile = Core.AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
            // The directory is everything up to and including the last backslash, e.g.
            // "folder\fec.txt" gives "folder\". feccand.dbf and demcmte.dbf are expected there.
            string cDir = Core.SubStr3(cInputFile, 1u, Core.RAt("\\", cInputFile));

            // count the lines to process
            uint nLines = 0u;
            // Mode 0 opens the file read-only. This first pass only counts lines, each read up to
            // 2048 characters, to size the progress bar.
            IntPtr hFile = Core.FOpen2(cInputFile, 0u);
            while (!Core.FEof(hFile))
            {
                Rt.DoEvents();
                if (lAbortPrint)
                {
                    break;
                }
                Core.FReadLine(hFile, 2048u);
                nLines++;
            }

            // Instr tests whether cFecType occurs inside the list string, so CAND and CMTE match
            // as substrings of SUMCAND and SUMCMTE. All four types therefore get "FEDBAL"; the
            // rest use the padded global code from the form.
            string cGlobalCode = Core.Instr(cFecType, "SUMCAND/SUMCMTE")
                ? "FEDBAL"
                : Rt.PadR(((VO.Control)oDCGlobalCodeSLE).TextValue, 10, " ");

            nRecords = nLines;
            if (!Core.Instr(cFecType, "CAND/CMTE/SUMCAND/SUMCMTE"))
            {
                // Only the comma-separated types have a header, e.g. 501 lines give 500 records.
                nRecords--;     // header line
            }

            ((VO.DbServer)oIvMaster).SetOrder("FILE");
            ((VO.DataServer)oIvMaster).GoBottom();
            // In FILE order the bottom record holds the highest file number, so new records number
            // on from it, e.g. a last number of 1041 gives 1042.
            uint nNextFileNo = (uint)(GetField(oIvMaster, FieldSymbols._fano) + 1);

            ((VO.ProgressBar)oDCPrintBar).UnitSize = 1;
            oDCPrintBar.Range32 = new XSharp.__Usual((object)new VO.Range(1, nRecords));
            ((VO.ProgressBar)oDCPrintBar).Position = 1;
            ((VO.Control)oDCPrintBar).Show();

            EnableDisableControls(0);
            FECElements(cFecType);

            // Each type has a fixed number of columns that rows are padded to. Types not listed
            // keep the value the caller passed.
            if (Rt.__StringEquals(cFecType, "CAND"))
            {
                nCorrectLen = 15;
            }
            else if (Rt.__StringEquals(cFecType, "CMTE"))
            {
                nCorrectLen = 15;
            }
            else if (Rt.__StringEquals(cFecType, "SUMCMTE"))
            {
                nCorrectLen = 27;
            }
            else if (Rt.__StringEquals(cFecType, "SUMCAND"))
            {
                nCorrectLen = 28;
            }
            else if (Rt.__StringEquals(cFecType, "F1FILERS"))
            {
                nCorrectLen = 15;
            }
            else if (Rt.__StringEquals(cFecType, "F2FILERS"))
            {
                nCorrectLen = 28;
            }
            else if (Rt.__StringEquals(cFecType, "LPAC"))
            {
                nCorrectLen = 8;
            }

            if (Rt.__StringEquals(cFecType, "CAND"))
            {
                // CAND rebuilds the candidate master from the input file and ends the import here.
                // Every other type depends on that master.
                Rt.DbCreate(cDir + "feccand.dbf", FECStruct(cFecType));
                oCandMaster = new XUseFile(cDir + "feccand.dbf", XSharp.__Usual._NIL, false, false, 7);
                FillCandMaster((XSharp.__Usual)(void*)hFile, new XSharp.__Usual((object)oCandMaster), nCorrectLen);
                ((VO.DataServer)oCandMaster).Close();
                return true;
            }

            // All non-CAND types look candidates up in feccand.dbf, so without it the file is
            // closed and the import stops before any change.
            if (!Core.File(cDir + "feccand.dbf"))
            {
                Helpers.MsgBox("You need to first create the candidate master: " + cDir + "feccand.dbf", "Missing Candidate Master");
                Core.FClose(hFile);
                return false;
            }
            oCandMaster = new XUseFile(cDir + "feccand.dbf", XSharp.__Usual._NIL, false, false, 7);

            if (Rt.__StringEquals(cFecType, "CMTE"))
            {
                // Only CMTE rows are checked against demcmte.dbf (see the DemCmte test below), so
                // only that type requires it.
                if (!Core.File(cDir + "demcmte.dbf"))
                {
                    Helpers.MsgBox("You need to first create the DemCmte file: " + cDir + "demcmte.dbf", "Missing DemCmte file");
                    ((VO.DataServer)oCandMaster).Close();
                    Core.FClose(hFile);
                    return false;
                }
                oDemCmte = new XUseFile(cDir + "demcmte.dbf", XSharp.__Usual._NIL, false, false, 7);
            }

            // oDemCmte is still null here unless the type is CMTE.
            FedIDIndex(new XSharp.__Usual((object)oCandMaster), new XSharp.__Usual((object)oDemCmte));

            // F2FILERS and SUMCAND rows carry a candidate ID and seek the candidate master by
            // CANDID. The other types seek it by committee ID in CMTEID order.
            if (Core.Instr(cFecType, "F2FILERS/SUMCAND"))
            {
                ((VO.DbServer)oCandMaster).SetOrder("CANDID");
                ((VO.DataServer)oCandMaster).GoBottom();
                ((VO.DataServer)oCandMaster).GoTop();
            }
            else
            {
                ((VO.DbServer)oCandMaster).SetOrder("CMTEID");
            }

            oDCFxInFile.Buffer = Rt.Str2((XSharp.__Float)nRecords, 7u);
            string cHelp = "Processing " + Core.LTrim(Rt.Str2((XSharp.__Float)nRecords, 7u)) + " records in " + cInputFile;
            ((XFixedText)HelpText).Buffer = cHelp;

            // Counters and flags are reset before the second pass. The file pointer is moved back
            // to the start because the counting pass left it at the end.
            lStartPrn = true;
            lAbortPrint = false;
            lIsCSV = true;
            nLines = 0u;
            nSkipped = 0u;
            bool lFirstLine = true;
            XSharp.Core.Functions.FSeek((XSharp.__Usual)(void*)hFile, 0);

            while (!Core.FEof(hFile))
            {
                Rt.DoEvents();
                if (lAbortPrint)
                {
                    break;
                }

                string cLine = Core.FReadLine(hFile, 2048u);
                XSharp.__Array aLine;
                // The four master and summary types are split on character 124 by XDelim2Array.
                // The others are parsed as comma-separated values.
                if (Core.Instr(cFecType, "CMTE/CAND/SUMCMTE/SUMCAND"))
                {
                    aLine = Helpers.XDelim2Array(cLine, 124u);
                }
                else
                {
                    aLine = Helpers.XComma2Array(cLine, false, 0u);
                }

                if (lFirstLine)
                {
                    lFirstLine = false;
                    // The header row of comma-separated files is discarded. Because of the
                    // continue, it is not counted as processed.
                    if (!Core.Instr(cFecType, "CAND/CMTE/SUMCMTE/SUMCAND"))
                    {
                        Helpers.MsgBox("Looping", cFecType);
                        continue;
                    }
                }

                // Short rows are padded with empty strings up to nCorrectLen, so the fixed column
                // indexes below never read past the end of the array.
                while ((XSharp.__Usual)Rt.ALen(aLine) < nCorrectLen)
                {
                    Rt.AAdd(aLine, Core.Space(0u));
                }

                if (Rt.__StringEquals(cFecType, "CMTE"))
                {
                    // The Globals.A_ constants are 1-based column numbers, hence the minus one for
                    // the zero-based array.
                    cFecID = (string)aLine[Globals.A_FECID - 1];
                    cCmteName = Helpers.LowFld((string)aLine[Globals.A_CMTENAME - 1]);
                    cTreasurer = Helpers.LowFld((string)aLine[Globals.A_TREAS - 1]);
                    Globals.cAddress1 = Helpers.XFixAddr(Helpers.LowFld((string)aLine[Globals.A_ADDRESS1 - 1]));
                    Globals.cAddress2 = Helpers.XFixAddr(Helpers.LowFld((string)aLine[Globals.A_ADDRESS2 - 1]));
                    Globals.cCity = Helpers.LowFld((string)aLine[Globals.A_CITY - 1]);
                    Globals.cState = (string)aLine[Globals.A_STATE - 1];
                    Globals.cZip = Helpers.XFixZip((string)aLine[Globals.A_ZIP - 1], (string)aLine[Globals.A_STATE - 1]);
                    cCmteType = (string)aLine[Globals.A_CMTETYPE - 1];
                    Globals.cParty = (string)aLine[Globals.A_PARTY - 1];
                    cFilingFreq = (string)aLine[Globals.A_FFREQ - 1];
                    cSponsor = Helpers.LowFld((string)aLine[Globals.A_SPONSOR - 1]);
                    cCandID = (string)aLine[Globals.A_CANDIDNUM - 1];
                    // lFound records whether the master already holds this FEC ID. It decides
                    // between update, append and skip later.
                    lFound = SeekKey(oIvMaster, cFecID);
                    ((XFixedText)oDCFxCurrent).Buffer = aLine[Globals.A_SPONSOR - 1];
                }
                else if (Rt.__StringEquals(cFecType, "SUMCMTE"))
                {
                    // Org type and party are set to one blank, which Empty treats as empty, so the
                    // party and org-type skip rules never fire for SUMCMTE.
                    cOrgType = Core.Space(1u);
                    Globals.cParty = Core.Space(1u);
                    cFecID = (string)aLine[Globals.A_FECID - 1];
                    cCmteName = (string)aLine[Globals.A_CMTENAME - 1];
                    cCmteType = (string)aLine[Globals.A_CMTETYPE - 1];
                    cFilingFreq = (string)aLine[Globals.A_FFREQ - 1];
                    Globals.nAmount = (XSharp.__Float)Rt.Val((string)aLine[Globals.A_AMOUNT - 1]);
                    dDate = Rt.CToD((string)aLine[Globals.A_DATE - 1]);
                    lFound = SeekKey(oIvMaster, cFecID);
                    ((XFixedText)oDCFxCurrent).Buffer = aLine[Globals.A_CMTENAME - 1];
                }
                else if (Rt.__StringEquals(cFecType, "LPAC"))
                {
                    cFecID = (string)aLine[Globals.A_FECID - 1];
                    cCmteName = (string)aLine[Globals.A_CMTENAME - 1];
                    cSponsor = (string)aLine[Globals.A_SPONSOR - 1];
                    lFound = SeekKey(oIvMaster, cFecID);
                    ((XFixedText)oDCFxCurrent).Buffer = aLine[Globals.A_CMTENAME - 1];
                }
                else if (Rt.__StringEquals(cFecType, "F1FILERS"))
                {
                    cFecID = (string)aLine[Globals.A_FECID - 1];
                    cCmteName = (string)aLine[Globals.A_CMTENAME - 1];
                    Globals.cAddress1 = Helpers.XFixAddr((string)aLine[Globals.A_ADDRESS1 - 1]);
                    Globals.cAddress2 = Helpers.XFixAddr((string)aLine[Globals.A_ADDRESS2 - 1]);
                    Globals.cCity = (string)aLine[Globals.A_CITY - 1];
                    Globals.cState = (string)aLine[Globals.A_STATE - 1];
                    Globals.cZip = Helpers.XFixZip((string)aLine[Globals.A_ZIP - 1], (string)aLine[Globals.A_STATE - 1]);
                    cCmteType = (string)aLine[Globals.A_CMTETYPE - 1];
                    cFilingFreq = (string)aLine[Globals.A_FFREQ - 1];
                    cOrgType = (string)aLine[Globals.A_ORGTYPE - 1];
                    cTreasurer = (string)aLine[Globals.A_TREAS - 1];
                    dDate = Helpers.XStr2Date((string)aLine[Globals.A_DATE - 1]);
                    cEmail = Core.Lower((string)aLine[Globals.A_EMAIL - 1]);
                    lFound = SeekKey(oIvMaster, cFecID);
                    ((XFixedText)oDCFxCurrent).Buffer = aLine[Globals.A_CMTENAME - 1];
                }
                else if (Rt.__StringEquals(cFecType, "F2FILERS"))
                {
                    // A blank committee type keeps F2FILERS rows out of the candidate name and
                    // address block below.
                    cCmteType = Core.Space(1u);
                    cCandID = Core.RTrim((string)aLine[Globals.A_CANDIDNUM - 1]);
                    Globals.cFullname = (string)aLine[Globals.A_CANDFULLN - 1];
                    Globals.cParty = (string)aLine[Globals.A_PARTY - 1];
                    Globals.cCity = Helpers.LowFld((string)aLine[Globals.A_CITY - 1]);
                    Globals.cState = (string)aLine[Globals.A_STATE - 1];
                    Globals.cZip = Helpers.XFixZip((string)aLine[Globals.A_ZIP - 1], (string)aLine[Globals.A_STATE - 1]);
                    dDate = Helpers.XStr2Date((string)aLine[Globals.A_DATE - 1]);
                    // The candidate row supplies the committee ID, and that ID is then looked up
                    // in the master. If the candidate is unknown, the row ends up skipped.
                    if (SeekKey(oCandMaster, cCandID))
                    {
                        cFecID = (string)GetField(oCandMaster, FieldSymbols._cmteid);
                        lFound = SeekKey(oIvMaster, cFecID);
                    }
                    else
                    {
                        lFound = false;
                    }
                    ((XFixedText)oDCFxCurrent).Buffer = aLine[Globals.A_CANDFULLN - 1];
                }
                else if (Rt.__StringEquals(cFecType, "SUMCAND"))
                {
                    cCmteType = Core.Space(1u);
                    cCmteName = Core.Space(1u);
                    cOrgType = Core.Space(1u);
                    cCandID = Core.RTrim((string)aLine[Globals.A_CANDIDNUM - 1]);
                    Globals.cFullname = (string)aLine[Globals.A_CANDFULLN - 1];
                    Globals.cParty = (string)aLine[Globals.A_PARTY - 1];
                    Globals.nAmount = (XSharp.__Float)Rt.Val((string)aLine[Globals.A_AMOUNT - 1]);
                    dDate = Rt.CToD((string)aLine[Globals.A_DATE - 1]);
                    if (SeekKey(oCandMaster, cCandID))
                    {
                        cFecID = (string)GetField(oCandMaster, FieldSymbols._cmteid);
                        lFound = SeekKey(oIvMaster, cFecID);
                    }
                    else if ((bool)((VO.DbServer)oCandMaster).Locate("CANDID=\"" + (cCandID ?? "").Replace("\"", "") + "\""))
                    {
                        Log(cCandID + " located " + Rt.Str2((XSharp.__Float)((VO.DataServer)oCandMaster).RecNo, 7u) + "\r\n");
                        cFecID = (string)GetField(oCandMaster, FieldSymbols._cmteid);
                        lFound = SeekKey(oIvMaster, cFecID);
                    }
                    else
                    {
                        Log((string)((XSharp.__Usual)(cCandID + " couldn't even locate ") + ((VO.DbServer)oCandMaster).OrderInfo(5) + "\r\n"));
                        lFound = false;
                    }
                    ((XFixedText)oDCFxCurrent).Buffer = aLine[Globals.A_CANDFULLN - 1];
                }

                // rows to leave out
                bool lSkip;
                // A non-blank party outside the listed codes skips the row. Rows whose party is
                // blank pass this test.
                if (!Rt.Empty(Globals.cParty) && !Core.Instr(Globals.cParty, "REP/UNK/NNE/CRV"))
                {
                    lSkip = true;
                    Log(cFecID + " party\r\n");
                }
                else if (!lFound && Core.Instr(cFecType + "/", "CAND/LPAC/F1FILERS/F2FILERS/SUMCAND/SUMCMTE"))
                {
                    lSkip = true;
                    Log(cFecID + " seek failed\r\n");
                }
                else if (Rt.__StringEquals(cOrgType, "L")
                    || Core.Instr("DEMOCRAT", Core.Upper(cCmteName))
                    || Core.Instr("PROGRESSIVE", Core.Upper(cCmteName))
                    || Core.Instr("AFL-CIO", Core.Upper(cCmteName)))
                {
                    lSkip = true;
                    Log(cFecID + " dem\r\n");
                }
                else if (!Core.Instr(cFecType + "/", "F2FILERS/SUMCAND/") && !Core.Instr(cFilingFreq, "MQ"))
                {
                    lSkip = true;
                    Log(cFecID + " freq\r\n");
                }
                else
                {
                    lSkip = false;
                }

                // Only CMTE rows that are not already "REP" get this check. A hit in demcmte.dbf
                // skips the row.
                if (!lSkip && Rt.__StringEquals(cFecType, "CMTE") && Globals.cParty != "REP")
                {
                    if (SeekKey(oDemCmte, cFecID))
                    {
                        lSkip = true;
                        Log(cFecID + " DemCmte\r\n");
                    }
                }

                // House, Senate and Presidential committees take their name and address from the candidate
                if (Core.Instr(cCmteType, "HSP") && !lSkip)
                {
                    // oCandMaster is in CMTEID order for these types, so the seek uses the
                    // committee's FEC ID.
                    if (!SeekKey(oCandMaster, cFecID))
                    {
                        lSkip = true;
                        Log(cFecID + " no candidate record\r\n");
                    }
                    else if (!Core.Instr((string)GetField(oCandMaster, FieldSymbols._party), "REP/CRV"))
                    {
                        lSkip = true;
                        Log(cFecID + " wrong candidate party\r\n");
                    }
                    if (!lSkip)
                    {
                        // Candidate name and address are trimmed. Zip and suffix are normalized
                        // with the state passed along.
                        cCandPrefix = Core.AllTrim((string)GetField(oCandMaster, FieldSymbols._prefix));
                        cCandFirst = Core.AllTrim((string)GetField(oCandMaster, FieldSymbols._firstname));
                        cCandMiddle = Core.AllTrim((string)GetField(oCandMaster, FieldSymbols._mname));
                        cCandLast = Core.AllTrim((string)GetField(oCandMaster, FieldSymbols._lastname));
                        cCandSuffix = Helpers.XFixSuffix((string)GetField(oCandMaster, FieldSymbols._suffix));
                        cCandAddr1 = Core.AllTrim((string)GetField(oCandMaster, FieldSymbols._address1));
                        cCandAddr2 = Core.AllTrim((string)GetField(oCandMaster, FieldSymbols._address2));
                        cCandCity = Core.AllTrim((string)GetField(oCandMaster, FieldSymbols._city));
                        cCandState = (string)GetField(oCandMaster, FieldSymbols._state);
                        cCandZip = Helpers.XFixZip((string)GetField(oCandMaster, FieldSymbols._zip), (string)GetField(oCandMaster, FieldSymbols._state));
                    }
                }
                else
                {
                    // Cleared for every other row, so one row's candidate data never reaches the
                    // next row's check on whether candidate data exists.
                    cCandPrefix = cCandFirst = cCandMiddle = cCandLast = cCandSuffix = Core.Space(0u);
                    cCandAddr1 = cCandAddr2 = cCandCity = cCandState = cCandZip = Core.Space(0u);
                }

                if (!lSkip)
                {
                    if (lFound)
                    {
                        // The matched record's file number becomes nClientNo, which keys the
                        // contact and support tables below.
                        nClientNo = (uint)GetField(oIvMaster, FieldSymbols._fano);
                        // Records whose first three characters of _fudef1 occur in the listed
                        // codes are left unchanged and counted as skipped.
                        if (Core.Instr(Core.SubStr3((string)GetField(oIvMaster, FieldSymbols._fudef1), 1u, 3u), "FR FP "))
                        {
                            lSkip = true;
                        }
                        if (!lSkip)
                        {
                            nChanged++;
                            oDCFxUpdated.Buffer = Rt.Str2((XSharp.__Float)nChanged, 7u);
                        }
                    }
                    else if (Rt.__StringEquals(cFecType, "CMTE"))
                    {
                        // Only CMTE rows create new master records. Any other type that reaches
                        // here without a match is skipped.
                        nAdded++;
                        oDCFxAdded.Buffer = Rt.Str2((XSharp.__Float)nAdded, 7u);
                        ((XDBServer)oIvMaster).NoLockAppend();
                        // The new record is stamped with key "2", the next file number, the FEC ID
                        // and today's date before XReplQ is called.
                        PutField(oIvMaster, FieldSymbols._fkey, "2");
                        PutField(oIvMaster, FieldSymbols._fano, nNextFileNo);
                        PutField(oIvMaster, FieldSymbols._fidinfo, cFecID);
                        PutField(oIvMaster, FieldSymbols._fedate, Rt.Today());
                        oIvMaster.XReplQ();
                        // The new number becomes the current client, and the counter moves on,
                        // e.g. 1042 is used and the next append gets 1043.
                        nClientNo = nNextFileNo;
                        nNextFileNo++;
                    }
                    else
                    {
                        lSkip = true;
                    }
                }

                if (!lSkip)
                {
                    if (Rt.__StringEquals(cFecType, "CMTE"))
                    {
                        cCmteName = Helpers.LowFld(cCmteName);
                        // The lookup name is written only for new records or rows without a
                        // candidate ID. Otherwise the existing lookup is kept.
                        if (!lFound || Rt.Empty(cCandID))
                        {
                            PutField(oIvMaster, FieldSymbols._flookup, cCmteName);
                        }
                        PutField(oIvMaster, FieldSymbols._fcompany, cCmteName);
                        if (Rt.__StringEquals(Core.Upper(cSponsor), "NONE"))
                        {
                            cSponsor = Core.Space(0u);
                        }
                        // A zero client number ends the whole loop, not just this row. The files
                        // are still closed after the loop.
                        if (nClientNo == 0u)
                        {
                            break;
                        }
                        if (!Rt.Empty(cSponsor))
                        {
                            ((VO.DbServer)oIvMasSup).SetOrder("FILE");
                            if (!SeekKey(oIvMasSup, nClientNo))
                            {
                                ((XDBServer)oIvMasSup).NoLockAppend();
                                PutField(oIvMasSup, FieldSymbols._fano, nClientNo);
                                oIvMasSup.XReplQ();
                            }
                            PutField(oIvMasSup, FieldSymbols._fsponsor, cSponsor);
                            ((VO.DbServer)oIvMasSup).SetOrder("CANDID");
                        }
                        PutField(oIvMaster, FieldSymbols._ftype, FEC2FPCmteType(cCmteType, cCmteName));
                        if (Rt.__StringEquals(Globals.cParty, "REP"))
                        {
                            PutField(oIvMaster, FieldSymbols._fparty, "R");
                        }
                    }
                    else if (Rt.__StringEquals(cFecType, "F1FILERS"))
                    {
                        // The add count goes up only when Add2Gopn returns true.
                        if ((bool)Add2Gopn(cGlobalCode, dDate))
                        {
                            nAdded++;
                            oDCFxAdded.Buffer = Rt.Str2((XSharp.__Float)nAdded, 7u);
                        }
                        nClientNo = (uint)GetField(oIvMaster, FieldSymbols._fano);
                        if (!Rt.Empty(cEmail))
                        {
                            // the e-mail goes to the treasurer contact if there is one
                            bool lEmailSaved = false;
                            // The e-mail is written to the first contact of this client only if
                            // that contact's title is "Treasurer". Otherwise it goes on the master
                            // record.
                            if (SeekKey(oIvMastr2, nClientNo))
                            {
                                if (Rt.__StringEquals(Core.Upper((string)GetField(oIvMastr2, FieldSymbols._ftitle)), "TREASURER"))
                                {
                                    PutField(oIvMastr2, FieldSymbols._femail, cEmail);
                                    oIvMastr2.XReplDT();
                                    lEmailSaved = true;
                                }
                            }
                            if (!lEmailSaved)
                            {
                                PutField(oIvMaster, FieldSymbols._femail, cEmail);
                                oIvMaster.XReplDT();
                            }
                        }
                    }

                    // oIvMaster is set back to the FEDID order before the next row, whose master
                    // lookups pass the FEC ID as the key.
                    if (Core.Instr(cFecType, "CAND/CMTE/F2FILERS/F1FILERS/SUMCAND/SUMCMTE"))
                    {
                        ((VO.DbServer)oIvMaster).SetOrder("FEDID");
                    }

                    if (Rt.__StringEquals(cFecType, "F2FILERS"))
                    {
                        // When the candidate record carries this ID, its _candici value picks the
                        // global code: "I" gives F2_INC, "C" gives F2_CHAL, "O" gives F2_OPEN.
                        // cGlobalCode is not reset per row, so a later row without a match keeps
                        // the last code chosen.
                        CheckCandRecord(new XSharp.__Usual((object)oCandMaster), cCandID, "CANDID");
                        if (XSharp.__Usual.__InexactEquals(GetField(oCandMaster, FieldSymbols._candid), cCandID))
                        {
                            if (XSharp.__Usual.__InexactEquals(GetField(oCandMaster, FieldSymbols._candici), "I"))
                            {
                                cGlobalCode = "F2_INC";
                            }
                            else if (XSharp.__Usual.__InexactEquals(GetField(oCandMaster, FieldSymbols._candici), "C"))
                            {
                                cGlobalCode = "F2_CHAL";
                            }
                            else if (XSharp.__Usual.__InexactEquals(GetField(oCandMaster, FieldSymbols._candici), "O"))
                            {
                                cGlobalCode = "F2_OPEN";
                            }
                        }
                        if ((bool)Add2Gopn(cGlobalCode, dDate))
                        {
                            nAdded++;
                            oDCFxAdded.Buffer = Rt.Str2((XSharp.__Float)nAdded, 7u);
                        }
                    }

                    if (Core.Instr(cFecType, "SUMCMTE/SUMCAND"))
                    {
                        // The summary types also record the row's amount and date under the global
                        // code.
                        Add2Iopn(cGlobalCode, dDate, Globals.nAmount);
                    }

                    if (Rt.__StringEquals(cFecType, "CMTE"))
                    {
                        // SepName parts 0 to 4 are used as prefix, first, middle, last and suffix,
                        // matching PutName's order.
                        XSharp.__Array aTreasurer = Helpers.SepName(cTreasurer);
                        // A title found in the list is recased, e.g. "MRS." becomes "Mrs.".
                        if (!Rt.Empty(aTreasurer[0]) && Core.Instr(Core.Upper(Core.RTrim((string)aTreasurer[0])), "MR.MRS.DR.SEN.HON."))
                        {
                            aTreasurer[0] = Core.SubStr3((string)aTreasurer[0], 1u, 1u) + Core.Lower(Core.SubStr2((string)aTreasurer[0], 2u));
                        }
                        if (!Rt.Empty(aTreasurer[4]))
                        {
                            aTreasurer[4] = Helpers.XFixSuffix((string)aTreasurer[4]);
                        }
                        bool lHasContact = SeekKey(oIvMastr2, nClientNo);

                        // With candidate data, the candidate's name and address go on the master
                        // and the treasurer is handled as a contact.
                        if (!Rt.Empty(cCandLast + cCandAddr1))
                        {
                            PutName(oIvMaster, cCandPrefix, cCandFirst, cCandMiddle, cCandLast, cCandSuffix, "");
                            PutAddress(oIvMaster, cCandAddr1, cCandAddr2, cCandCity, cCandState, cCandZip);

                            if (Rt.__StringEquals(Core.Upper(cCandAddr1), Core.Upper(Globals.cAddress1))
                                && Rt.__StringEquals(Core.SubStr3(cCandZip, 1u, 5u), Core.SubStr3(Globals.cZip, 1u, 5u)))
                            {
                                PutName(oIvMastr2, aTreasurer[0], aTreasurer[1], aTreasurer[2], aTreasurer[3], aTreasurer[4], "Treasurer");
                                if (lHasContact)
                                {
                                    DropOrClearContact();
                                }
                            }
                            else
                            {
                                // If the treasurer is at another address, a contact keyed by the
                                // client's file number is created when needed and given the
                                // treasurer's name and the committee address.
                                if (!lHasContact)
                                {
                                    ((XDBServer)oIvMastr2).NoLockAppend();
                                    PutField(oIvMastr2, FieldSymbols._fano, nClientNo);
                                    oIvMastr2.XReplQ();
                                    lHasContact = true;
                                }
                                PutName(oIvMastr2, aTreasurer[0], aTreasurer[1], aTreasurer[2], aTreasurer[3], aTreasurer[4], "Treasurer");
                                PutAddress(oIvMastr2, Globals.cAddress1, Globals.cAddress2, Globals.cCity, Globals.cState, Globals.cZip);
                            }
                        }
                        else
                        {
                            // Without candidate data, the treasurer and committee address go
                            // straight on the master. Any existing contact is deleted or cleared.
                            PutName(oIvMaster, aTreasurer[0], aTreasurer[1], aTreasurer[2], aTreasurer[3], aTreasurer[4], "Treasurer");
                            PutAddress(oIvMaster, Globals.cAddress1, Globals.cAddress2, Globals.cCity, Globals.cState, Globals.cZip);
                            if (lHasContact)
                            {
                                DropOrClearContact();
                            }
                        }
                    }

                    if (Rt.__StringEquals(cFecType, "CMTE") && !Rt.Empty(cCandID))
                    {
                        // The candidate master record for this committee is checked with the
                        // candidate's name parts. These are empty unless the committee type took
                        // the candidate block above.
                        CheckCandRecord(new XSharp.__Usual((object)oCandMaster), cFecID, "CMTEID",
                            (XSharp.__Usual)new XSharp.__Array(new XSharp.__Usual[] { cCandPrefix, cCandFirst, cCandMiddle, cCandLast, cCandSuffix }));
                    }
                }
                else
                {
                    nSkipped++;
                    oDCFxSkipped.Buffer = Rt.Str2((XSharp.__Float)nSkipped, 7u);
                }

                // Every row read after the header counts as processed, whether it was updated,
                // added or skipped.
                nLines++;
                oDCFxProcessed.Buffer = Rt.Str2((XSharp.__Float)nLines, 7u);
            }

            // The input file and the feccand/demcmte tables are closed only on this normal exit
            // path.
            Core.FClose(hFile);
            if (oCandMaster != null)
            {
                ((VO.DataServer)oCandMaster).Close();
            }
            if (oDemCmte != null)
            {
                ((VO.DataServer)oDemCmte).Close();
            }
            return true;
        }
        finally
        {
            // Copying nCorrectLen back lets a caller that passed it by reference see the column
            // count chosen for the file type. This runs on every exit, including the early
            // returns.
            if (nArgs >= 1)
            {
                args[0] = nCorrectLen;
            }
        }
    }
}
