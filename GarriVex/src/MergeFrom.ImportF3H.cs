/*
 * Imports filer records from delimited files into the master table, either from the one file named
 * in the file box or from every .FEC file in that file's folder. For each file only the first two
 * non-empty lines are read: the first is a header row and the second is the record. Depending on
 * the form type in the record, the code picks a set of column positions, then looks the filer up
 * by id under the FEDID order. A filer that is not found is appended with the next free number,
 * and one that is found is updated. The same number then links global list codes and a
 * supplementary record. Progress boxes and shared counters are updated for each accepted file, and
 * the master is committed at the end.
 */
using System;
using XSharp;
using Functions = WindowCommands.Functions;
#pragma warning disable 1591

    public partial class MergeFrom : MergeImport
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual unsafe __Usual MergeImportF3H(params __Usual[] x)
        {
            string cFilerId = "";
            string cLast = "";
            string cLine = "";
            string cCompany = "";
            string cDumpField = "";
            string cAddressLine = "";
            string cCity = "";
            string cState = "";
            string cZip = "";
            string cType = "";
            string cFullName = "";
            string cFirst;
            string cMiddle;
            string cSuff;
            string cGender = "";
            __Date dUpdate;
            string cPref = "";
            string cPrtFullName = "";
            string cImport = "";
            string cHold = "";
            string cGuess = "";
            __Array aMerge;
            __Array aMiddleName;
            __Array aLines;
            __Array aTemp;
            string cPrs = "";
            string cCascii;
            bool lM3;
            bool lNew;
            bool lGoodDelim;
            int nMFE;
            int nAdd;
            uint nRecNo;
            string bNames = "";
            string gNames = "";
            uint nCount = 0;
            int nMNo;
            uint nnx;
            int nFirst;
            int nLast;
            int nMiddle;
            int nPref;
            int nSuff;
            int nDate;

            // Later steps switch to the FEDID order and Seek on filer ids. If XOrderNo reports 0
            // for that order, the master is closed, XCdxfile is run on it, and the master is
            // reopened before any of that happens.
            if (oIvMaster.XOrderNo("FEDID") == 0)
            { 
                oIvMaster.Close();
                ZipCodes.Functions.XCdxfile("MASTER", 10);
                oIvMaster = new XUseFile("MASTER","MASTER",true,false,7);
            }
            // With the FILE order set, the later Seek on nMNo finds a supplementary row by its
            // master number.
            oIvMasSup.SetOrder("FILE");

            // Both checkbox states are read once here, so they hold for every file in the run.
            lCllC = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABPARAMS.CapsCBX), "Checked");
            lGoodDelim = false;
            lMultiple = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABPARAMS.MultipleCBX), "Checked");

            // By default the list holds a single entry, the trimmed file name box.
            aLines = new __Array(new __Usual[] { XSharp.Core.Functions.AllTrim((string)oDCFileNameSLE.Buffer) });
            if (oDCFolderCBX.Checked == true)
            {
                // RAt gives the position of the last backslash, or 0 if there is none. For
                // example, "C:\data\a.fec" gives 8, and SubStr3(...,1,8) yields "C:\data\" as the
                // folder prefix.
                nnx = XSharp.Core.Functions.RAt(@"\", (string)oDCFileNameSLE.CurrentText);
                if (nnx != 0)
                {
                    // Directory returns one row per matching file with the name in its first
                    // column, and each name is joined to the folder prefix. If nothing matches,
                    // aLines keeps the single typed file.
                    aMerge =
                        XSharp.RT.Functions.Directory(
                            XSharp.Core.Functions.SubStr3((string)oDCFileNameSLE.CurrentText, 1u, nnx) + @"*.FEC", __Usual._NIL);
                    if (!XSharp.RT.Functions.Empty(aMerge))
                    {
                        aLines = new __Array(new __Usual[0]);
                        for (uint i = 1; i <= XSharp.RT.Functions.ALen(aMerge); i++)
                        {
                            XSharp.RT.Functions.AAdd(aLines, XSharp.Core.Functions.SubStr3((string)oDCFileNameSLE.CurrentText, 1u, nnx) + (string)aMerge[(int)i - 1, 0]);
                        }
                    }
                }
            }
            // Tilde-separated degree suffixes; a trimmed, upper-cased suffix is tested as a
            // substring of this whole string.
            cHold = "MD~DDS~DVM~VMD~DO~OD~DC~PHD~PH.D~M.D.~D.D.S.~D.V.M.~V.M.D.~D.O.~O.D.~D.C.";

            // Both name lists are loaded once and passed to XGender for every record.
            bNames = ZipCodes.Functions.XBoyNames();
            gNames = ZipCodes.Functions.XGirlNames();

            EnableDisableControls(0);
            // nRecords counts files, not lines, so the progress bar advances once per accepted
            // file.
            nRecords = XSharp.RT.Functions.ALen(aLines);
            oDCFxInFile.Buffer = XSharp.RT.Functions.Str2((__Float)nRecords, 7u);
            cLine = "Processing " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)nRecords, 7u)) + 
                " records in " + XSharp.Core.Functions.RTrim((string)oDCFileNameSLE.Buffer);
            HelpText.Buffer = cLine;
            lStartPrn = true;
            lAbortPrint = false;
            nAdded = 0;
            nChanged = 0;

            oDCPrintBar.InitShow(nRecords);

            // GoBottom under the FILE order reads the highest existing number into nMFE, and each
            // new record takes the next one. For example, if the last number is 500, the first new
            // filer gets 501. The order is then switched back to FEDID so the loop can seek by
            // filer id.
            oIvMaster.SetOrder("FILE");
            oIvMaster.GoBottom();
            nMFE = (int)oIvMaster.FIELDGET(FieldSymbols._fano);
            oIvMaster.SetOrder("FEDID");
            for (nRecNo = 1; nRecNo <= nRecords; nRecNo++)
            {
                // DoEvents lets the UI run, so the abort control can set lAbortPrint. Breaking out
                // still reaches the Commit after the loop.
                XSharp.RT.Functions.DoEvents();
                if (lAbortPrint)
                {
                    break;
                }
                cImport = (string)aLines[(int)nRecNo - 1];
                oDCImportNameFx.Buffer = cImport;
                ZipCodes.Functions.XUnix2DOS(cImport);
                HelpText.Buffer = cImport;
                aMerge = new __Array(new __Usual[0]);
                // The handle is kept in the shared Functions.pIMPORT and checked against F_ERROR
                // before any read.
                Functions.pIMPORT = (void*)XSharp.Core.Functions.FOpen2(cImport, 0u);
                if ((IntPtr)Functions.pIMPORT != XSharp.Core.Functions.F_ERROR)
                {
                    lGoodDelim = true;
                    while (!XSharp.Core.Functions.FEof((IntPtr)Functions.pIMPORT))
                    {
                        // Each line is read with a 4096-byte limit and trimmed, and blank lines
                        // are skipped. A line containing character 28 is split on that character,
                        // which matches the 28 passed to XDelim2Array; any other line is parsed as
                        // comma-separated.
                        cLine = XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.FReadLine2((IntPtr)Functions.pIMPORT, 4096u));
                        if (!XSharp.RT.Functions.Empty(cLine))
                        {
                            if (XSharp.Core.Functions.Instr("\u001C", cLine))
                            {
                                aTemp = ZipCodes.Functions.XDelim2Array(cLine, 28u);
                            }
                            else
                            {
                                aTemp = ZipCodes.Functions.XComma2Array(cLine, false, 0u);
                            }
                            XSharp.RT.Functions.AAdd(aMerge, aTemp);
                        }
                        // Reading stops once two non-empty rows are collected, so the rest of the
                        // file is never read.
                        if (XSharp.RT.Functions.ALen(aMerge) >= 2)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    ZipCodes.Functions.MsgBox("Couldn't open " + cImport, "File Open Error");
                }
                XSharp.Core.Functions.FClose((IntPtr)Functions.pIMPORT);
                if (lGoodDelim == false)
                {
                    continue;
                }
                // A file with fewer than two rows adds nothing. A header row with under four
                // columns is skipped, because column index 3 is read below.
                if (XSharp.RT.Functions.ALen(aMerge) >= 2)
                {
                    if (XSharp.RT.Functions.ALen((__Array)aMerge[0]) < 4)
                    {
                        continue;
                    }

                    // The header's third column is compared inexactly. When it matches, lM3 is set
                    // and that same column becomes cCascii; otherwise the fourth column is used.
                    // lM3 also selects a column layout below.
                    if (__Usual.__InexactEquals(aMerge[0, 2], "ILM'S FEC SYSTEM"))
                    {
                        lM3 = true;
                        cCascii = (string)(aMerge[0, 2]);
                    }
                    else
                    {
                        lM3 = false;
                        cCascii = (string)(aMerge[0, 3]);
                    }
                    // The record's first column is the form type. An "X" in its fourth column sets
                    // lNew, which lets an existing filer's address be overwritten.
                    cType = (string)(aMerge[1, 0]);
                    lNew = __Usual.__InexactEquals(aMerge[1, 3], "X");
                    // Instr checks whether the type is a substring of the slash-separated list, so
                    // "F3XN" is accepted. Any other type shows a message and the file adds
                    // nothing.
                    if (!XSharp.Core.Functions.Instr(cType, "F3A/F3N/F3XA/F3XN/F3PA/F3PN/F3LA/F3LN"))
                    {
                        ZipCodes.Functions.MsgBox("Appears to be " + cType, cImport + " not Form 3 or Form 1 (" + cType + ")");
                    }
                    else
                    {
                        // aMiddleName holds the record row, and the indices below are written
                        // one-based minus one.
                        aMiddleName = (__Array)aMerge[1];

                        cFilerId = (string)aMiddleName[2 - 1];
                        cCompany = (string)aMiddleName[3 - 1];
                        cAddressLine = (string)aMiddleName[5 - 1];
                        cDumpField = (string)aMiddleName[6 - 1];
                        cCity = (string)aMiddleName[7 - 1];
                        cState = (string)aMiddleName[8 - 1];
                        cZip = (string)aMiddleName[9 - 1];
                        // A nine-character zip such as "123456789" becomes "12345-6789"; any other
                        // length is kept as is.
                        if (XSharp.Core.Functions.SLen(cZip) == 9)
                        {
                            cZip = XSharp.Core.Functions.SubStr3(cZip, 1u, 5u) + "-" + XSharp.Core.Functions.SubStr2(cZip, 6u);
                        }
                        // F3XA and F3XN are the only accepted types that fall through to "M". The
                        // value ends up in the _ftype field.
                        if (XSharp.Core.Functions.Instr(cType, "F3A/F3N/F3PA/F3PN/F3LA/F3LN"))
                        {
                            cGender = "F";
                        }
                        else
                        {
                            cGender = "M";
                        }
                        cPrtFullName = cCompany;
                        Functions.cParty = "R";
                        // Every layout has six consecutive columns in the same order: last, first,
                        // middle, prefix, suffix, date. F3LA and F3LN use 22 to 27; F3XA, F3XN or
                        // a matched header use 17 to 22; all other accepted types use 18 to 23.
                        if (XSharp.Core.Functions.Instr(cType, "F3LA/F3LN"))
                        {
                            nLast = 22;
                            nFirst = 23;
                            nMiddle = 24;
                            nPref = 25;
                            nSuff = 26;
                            nDate = 27;
                        }
                        else if (XSharp.Core.Functions.Instr(cType, "F3XA/F3XN") || lM3)
                        {
                            nLast = 17;
                            nFirst = 18;
                            nMiddle = 19;
                            nPref = 20;
                            nSuff = 21;
                            nDate = 22;
                        }
                        else
                        {
                            nLast = 18;
                            nFirst = 19;
                            nMiddle = 20;
                            nPref = 21;
                            nSuff = 22;
                            nDate = 23;
                        }

                        cLast = (string)aMiddleName[nLast - 1];
                        cFirst = (string)aMiddleName[nFirst - 1];
                        cPref = (string)aMiddleName[nPref - 1];
                        cMiddle = (string)aMiddleName[nMiddle - 1];
                        cSuff = (string)aMiddleName[nSuff - 1];
                        cFullName = "Treasurer";
                        // The parsed date is stored as the update date and is also passed to
                        // AddGlobalCode.
                        dUpdate = XSharp.RT.Functions.SToD((string)aMiddleName[nDate - 1]);


                        if (lCllC)
                        {
                            // Only slots 1, 3, 6, 7, 8 and 9 carry values. LowCaseFields works on
                            // this array, and the results are read back from the same slots, so
                            // state, zip, middle, prefix and suffix are left unchanged.
                            __Usual[] aCaseArgs = new __Usual[] {
                                XSharp.Core.Functions.Space(0u),
                                cFirst,
                                XSharp.Core.Functions.Space(0u),
                                cLast,
                                XSharp.Core.Functions.Space(0u),
                                XSharp.Core.Functions.Space(0u),
                                cCompany,
                                cAddressLine,
                                cDumpField,
                                cCity,
                                XSharp.Core.Functions.Space(0u),
                                XSharp.Core.Functions.Space(0u) };
                            LowCaseFields(aCaseArgs);
                            cFirst = (string)aCaseArgs[1];
                            cLast = (string)aCaseArgs[3];
                            cCompany = (string)aCaseArgs[6];
                            cAddressLine = (string)aCaseArgs[7];
                            cDumpField = (string)aCaseArgs[8];
                            cCity = (string)aCaseArgs[9];
                        }

                        // When no filer has this id, nMFE is advanced and the new record gets that
                        // number, key "2" and today's date; nAdd 0 marks it as new. When a filer
                        // is found, its existing number is reused and nAdd is 1.
                        if (!(bool)oIvMaster.Seek(cFilerId, false, false))
                        {
                            nAdd = 0;
                            nMFE++;
                            nMNo = nMFE;
                            oIvMaster.NoLockAppend();
                            oIvMaster.FIELDPUT(FieldSymbols._fano, nMNo);
                            oIvMaster.FIELDPUT(FieldSymbols._fkey, "2");
                            oIvMaster.FIELDPUT(FieldSymbols._fedate, ZipCodes.Functions.XDateToday());
                        }
                        else
                        {
                            nAdd = 1;
                            nMNo = (int)oIvMaster.FIELDGET(FieldSymbols._fano);
                        }

                        // A first name with a space and no middle name is split by XMIDDLE. The
                        // aMerge variable is reused for the result, since the file rows are no
                        // longer needed.
                        if (XSharp.RT.Functions.Empty(cMiddle) && XSharp.Core.Functions.Instr(" ", XSharp.Core.Functions.RTrim(cFirst)))
                        {
                            aMerge = ZipCodes.Functions.XMIDDLE(cFirst, cMiddle);
                            cFirst = (string)aMerge[0];
                            cMiddle = (string)aMerge[1];
                        }
                        if (XSharp.RT.Functions.Empty(cPref))
                        {
                            if (XSharp.Core.Functions.Instr(XSharp.Core.Functions.Upper(XSharp.Core.Functions.AllTrim(cSuff)), cHold))
                            {
                                cPref = XSharp.Core.Functions.Space(0u);
                                cPrs = "Dr. " + cLast;
                            }
                            else
                            {
                                // The gender guessed from the first name gives "Mr." or "Ms.". Any
                                // other result leaves the prefix empty.
                                cGuess = ZipCodes.Functions.XGender(cFirst, bNames, gNames);
                                if (cGuess == "M")
                                {
                                    cPref = "Mr.";
                                }
                                else if (cGuess == "F")
                                {
                                    cPref = "Ms.";
                                }
                            }
                        }
                        // The greeting is the prefix plus the last name, for example "Mr. Smith".
                        // With no prefix it is empty.
                        if (!XSharp.RT.Functions.Empty(cPref))
                        {
                            cPrs = XSharp.Core.Functions.RTrim(cPref) + " " + cLast;
                        }
                        else
                        {
                            cPrs = XSharp.Core.Functions.Space(0u);
                        }
                        // Name, company, lookup, title, greeting and id are written only to new
                        // records; existing ones keep their values.
                        if (nAdd == 0)
                        {
                            oIvMaster.FIELDPUT(FieldSymbols._fcompany, cCompany);
                            oIvMaster.FIELDPUT(FieldSymbols._flookup, cPrtFullName);
                            oIvMaster.FIELDPUT(FieldSymbols._fpref, cPref);
                            oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFirst);
                            oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMiddle);
                            oIvMaster.FIELDPUT(FieldSymbols._flast, cLast);
                            oIvMaster.FIELDPUT(FieldSymbols._fsuff, cSuff);
                            oIvMaster.FIELDPUT(FieldSymbols._ftitle, cFullName);
                            oIvMaster.FIELDPUT(FieldSymbols._fgreeting, cPrs);
                            oIvMaster.FIELDPUT(FieldSymbols._fidinfo, cFilerId);
                        }
                        // The address is written for new records, or for existing ones when the
                        // record's fourth column was "X".
                        if (nAdd == 0 || lNew)
                        {
                            oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAddressLine);
                            oIvMaster.FIELDPUT(FieldSymbols._faddr2, cDumpField);
                            oIvMaster.FIELDPUT(FieldSymbols._fcity, cCity);
                            oIvMaster.FIELDPUT(FieldSymbols._fstate, cState);
                            oIvMaster.FIELDPUT(FieldSymbols._fzip, cZip);
                        }
                        // The update date and type are written for every accepted file, whether
                        // new or existing.
                        oIvMaster.FIELDPUT(FieldSymbols._fupdate, dUpdate);
                        oIvMaster.FIELDPUT(FieldSymbols._ftype, cGender);
                        // New records are finished with XReplQ and existing ones with XReplDT.
                        if (nAdd == 0)
                        {
                            oIvMaster.XReplQ();
                        }
                        else
                        {
                            oIvMaster.XReplDT();
                        }
                        // cGlobalType picks both the list table and the master field that receives
                        // XopnCount for this number. For "G", the flag passed is true only when
                        // cGlobalCode equals "F3". Any other letter adds no code.
                        if (!XSharp.RT.Functions.Empty(cGlobalType))
                        {
                            if (cGlobalType == "G")
                            {
                                AddGlobalCode(nMNo, Functions.cCounty, oIvGopnKsh, 1, XSharp.RT.Functions.__StringEquals(cGlobalCode, "F3"), dUpdate);
                                oIvMaster.FIELDPUT(FieldSymbols._flist, ZipCodes.Functions.XopnCount(nMNo, oIvGopnKsh, false));
                            }
                            else if (cGlobalType == "V")
                            {
                                AddGlobalCode(nMNo, Functions.cCounty, oIvVopnKsh, 1, false, dUpdate);
                                oIvMaster.FIELDPUT(FieldSymbols._fcontact, ZipCodes.Functions.XopnCount(nMNo, oIvVopnKsh, false));
                            }
                            else if (cGlobalType == "W")
                            {
                                AddGlobalCode(nMNo, Functions.cCounty, oIvWopnKsh, 1, false, dUpdate);
                                oIvMaster.FIELDPUT(FieldSymbols._fworker, ZipCodes.Functions.XopnCount(nMNo, oIvWopnKsh, false));
                            }
                        }

                        // A non-empty cCascii either finds the supplementary row by master number
                        // or appends one with that number, and then writes _fopwarn.
                        if (!XSharp.RT.Functions.Empty(cCascii))
                        {
                            if (!(bool)oIvMasSup.Seek(nMNo, false, false))
                            {
                                oIvMasSup.NoLockAppend();
                                oIvMasSup.FIELDPUT(FieldSymbols._fano, nMNo);
                                oIvMasSup.XReplQ();
                            }
                            oIvMasSup.FIELDPUT(FieldSymbols._fopwarn, cCascii);
                        }
                        

                        // nAdd is only ever 0 or 1 here, so exactly one of the added or updated
                        // counters rises per accepted file.
                        if (nAdd == 0)
                        {
                            oDCFxAdded.Buffer = XSharp.RT.Functions.Str2((__Float)(++nAdded), 7u);
                        }
                        else
                        {
                            if (nAdd > 0)
                            {
                                oDCFxUpdated.Buffer = XSharp.RT.Functions.Str2((__Float)(++nChanged), 7u);
                            }
                        }
                        oDCFxProcessed.Buffer = XSharp.RT.Functions.Str2((__Float)(++nCount), 7u);
                        oDCPrintBar.Advance(1);
                    }
                }
            }
            // The commit runs once after the loop, including after an abort.
            oIvMaster.Commit();

            lStartPrn = false;
            oDCFileNameSLE.SetFocus();
            // The method returns true in every case, whatever was skipped.
            return (true);
        }
    }
