/*
 * Merges address records into oIvMaster, taking them from the open import table, from a
 * comma-separated file, or, in MergeImport1, from the filtered import table together with three
 * companion tables opened from the import table's folder. Each record is handed to ChangeAdd,
 * whose result decides the path: 0 is counted as an addition, a positive value as an update, and a
 * negative value is neither recorded nor counted. The two methods share the fields cKey, cClient,
 * nAdded, nChanged, lUpdateOnly and lAbortPrint and the progress controls. MergeImport1 reads
 * lUpdateOnly without setting it, so it uses whatever value MergeImport or other code last left
 * there.
 */
using System;
using XSharp;
using XSharp.RDD;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using ZipCodes;
using static WindowCommands.Functions;

public partial class MergeFrom : MergeImport
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nCorrect" })]
    public virtual XSharp.__Usual MergeImport(params XSharp.__Usual[] args)
    {
        // The first argument gives the column count that each CSV row is padded to; when no
        // argument is passed it is NIL.
        var nCorrect = (args == null || args.Length < 1) ? XSharp.__Usual._NIL : args[0];
        var nChange = 0;

        // Get parameters from dialogs:
        lWorkAddr   = IVarGet(XSharp.__Usual.ToObject(oTPTABPARAMS.WorkAddrCBX), "Checked");
        // Update-only mode later stops records whose result is 0 (new) from being recorded or
        // counted as added.
        lUpdateOnly = IVarGet(XSharp.__Usual.ToObject(oTPTABPARAMS.UpdateOnlyCBX), "Checked");
        lCllC       = IVarGet(XSharp.__Usual.ToObject(oTPTABPARAMS.CapsCBX), "Checked");
        var cFile = AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);

        // Counts the records read by this call; nAdded and nChanged are not reset here, so they
        // continue from their current values.
        var nood = 0U;
        oDCPrintBar.UnitSize = 1;
        // The bar spans 1 to nRecords and is advanced once per table record; the CSV loop does not
        // advance it.
        oDCPrintBar.Range32 = new VO.Range(1, nRecords);
        oDCPrintBar.Position = 1;
        oDCPrintBar.Show();
        EnableDisableControls(0);
        var cString = "Processing " + LTrim(Str2(nRecords, 7)) + " records in " + cFile;
        ((XFixedText)HelpText).Buffer = cString;
        lStartPrn = true;
        lAbortPrint = false;

        if (!lIsCSV)
        {
            while (!oIMPORT.EoF)
            {
                // DoEvents lets the UI set lAbortPrint while the loop runs; a break leaves the
                // remaining records unread, and the method still returns true.
                DoEvents();
                if (lAbortPrint)
                {
                    break;
                }
                cKey = (string)oIMPORT.FIELDGET(FieldSymbols._key);
                cClient = oIMPORT.FIELDGET(FieldSymbols._filenum);
                // A record with no key but with a last name is treated as key "1" so it goes
                // through the personal-name branch.
                if (Empty(cKey) && !Empty(oIMPORT.FIELDGET(FieldSymbols._lastname)))
                {
                    cKey = "1";
                }
                // Instr checks whether cKey occurs within "15", so keys such as "1", "5" or "15"
                // use the name fields and every other key goes to the company branch.
                if (Instr(cKey, "15"))
                {
                    nChange = ZipCodes.Functions.ChangeAdd(oIvMaster, cKey, (string)oIMPORT.FIELDGET(sFNAME),
                        (string)oIMPORT.FIELDGET(sMNAME), (string)oIMPORT.FIELDGET(sLNAME),
                        (string)oIMPORT.FIELDGET(sSUFF), (string)oIMPORT.FIELDGET(sADDR1),
                        (string)oIMPORT.FIELDGET(sCITY), (string)oIMPORT.FIELDGET(sSTATE),
                        (string)oIMPORT.FIELDGET(sZIP), "", "",
                        false, "NAME");
                }
                else
                {
                    // Company addressee processing:
                    nChange = ZipCodes.Functions.ChangeAdd(oIvMaster,
                                                cKey,
                                                "",
                                                "",
                                                (string)oIMPORT.FIELDGET(sCOMPANY),
                                                "",
                                                (string)oIMPORT.FIELDGET(sADDR1),
                                                (string)oIMPORT.FIELDGET(sCITY),
                                                (string)oIMPORT.FIELDGET(sSTATE),
                                                (string)oIMPORT.FIELDGET(sZIP),
                                                "",
                                                "",
                                                false,
                                                "NAME"
                                        );
                }

                // Worked cases: in update-only mode a result of 0 is skipped and a result of 3 is
                // recorded as an update, while outside that mode both are recorded.
                if (nChange >= 0 && (nChange > 0 || lUpdateOnly == false))
                {
                    AddChange(nChange, cKey);
                    if (nChange == 0)
                    {
                        oDCFxAdded.Buffer = Str2(++nAdded, 7);
                    }
                    else if (nChange > 0)
                    {
                        oDCFxUpdated.Buffer = Str2(++nChanged, 7);
                    }
                }
                oDCFxProcessed.Buffer = Str2(++nood, 7);
                // Skip and Advance run for every record, including those not recorded, so the bar
                // keeps pace with the table.
                oIMPORT.Skip(1);
                oDCPrintBar.Advance(1);
            }
        }
        else
        {
            // Comma-separated file processing:
            nood = 0U;
            var hFile = FOpen2(cFile, 0);
            // A user's file whose first row names its columns starts on the second row.
            if (cTip == "U" && (bool)IVarGet(XSharp.__Usual.ToObject(oMergeBrowseWin.FieldNamesCBX), "Checked"))
            {
                // Reads and discards the header line so that it is never merged as data.
                FReadLine(hFile, 2048);
            }
            while (!FEof(hFile))
            {
                DoEvents();
                if (lAbortPrint)
                {
                    break;
                }
                // Each line is read with a 2048-character limit and split on commas into an array
                // of fields.
                var cLine = FReadLine(hFile, 2048);
                var aFields = ZipCodes.Functions.XComma2Array(cLine, false, 0);
                // Pads short rows with empty strings so the fixed column indexes below can be
                // read; for example, a 5-field row with nCorrect of 12 gains 7 empty fields.
                while (ALen(aFields) < nCorrect)
                {
                    AAdd(aFields, Space(0));
                }
                ((XFixedText)oDCFxCurrent).Buffer = aFields[A_LASTNAME - 1];
                cClient = aFields[A_FILENUM - 1];
                cKey = (string)aFields[A_KEY - 1];
                if (Empty(cKey) && !Empty(aFields[A_LASTNAME - 1]))
                {
                    cKey = "1";
                }
                if (Instr(cKey, "15"))
                {
                    nChange = ZipCodes.Functions.ChangeAdd(oIvMaster, cKey, (string)aFields[A_FIRSTNAME - 1],
                        (string)aFields[A_MNAME - 1], (string)aFields[A_LASTNAME - 1],
                        (string)aFields[A_SUFFIX - 1], (string)aFields[A_ADDRESS1 - 1],
                        (string)aFields[A_RCITY - 1], (string)aFields[A_RSTATE - 1],
                        (string)aFields[A_ZIP5 - 1], "", "",
                        false, "NAME");
                }
                else if (Instr(cKey, "24"))
                {
                    // Company addressee processing:
                    nChange = ZipCodes.Functions.ChangeAdd(oIvMaster,
                                                cKey,
                                                "",
                                                "",
                                                (string)aFields[A_COMPANY - 1],
                                                "",
                                                (string)aFields[A_ADDRESS1 - 1],
                                                (string)aFields[A_RCITY - 1],
                                                (string)aFields[A_RSTATE - 1],
                                                (string)aFields[A_ZIP5 - 1],
                                                "",
                                                "",
                                                false,
                                                "NAME"
                                        );
                }
                else
                {
                    // Rows whose key matches neither "15" nor "24" get -1, so they are counted as
                    // processed but are not recorded or counted as added or updated.
                    nChange = -1;
                }

                if (nChange >= 0 && (nChange > 0 || lUpdateOnly == false))
                {
                    // Unlike the table path, the whole field array is passed on together with
                    // oIvMaster.
                    AddChCSV(nChange, oIvMaster, cKey, aFields);
                    if (nChange == 0)
                    {
                        oDCFxAdded.Buffer = Str2(++nAdded, 7);
                    }
                    else if (nChange > 0)
                    {
                        oDCFxUpdated.Buffer = Str2(++nChanged, 7);
                    }
                }
                oDCFxProcessed.Buffer = Str2(++nood, 7);
            }
            // The file is closed after the loop ends, whether it reached end of file or broke on
            // an abort.
            FClose(hFile);
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual MergeImport1(params XSharp.__Usual[] args)
    {
        uint nood = 0U;
        int nChange;
        var cPath = (string)oIMPORT.Info(24);
        // Keeps the text returned by Info(24) up to and including its last backslash; for example,
        // C:\Data\IMP.DBF gives C:\Data\, and a value with no backslash gives an empty prefix.
        var cString = SubStr3(cPath, 1, RAt("\\", cPath));

        oIvFMastr2 = (XUseFile)XSharp.__Usual.ToObject(FIndexes("FMASTR2"));
        oIvFopn    = (XUseFile)XSharp.__Usual.ToObject(FIndexes("FOPN"));
        oIvFNote   = (XUseFile)XSharp.__Usual.ToObject(FIndexes("FNOTE"));

        // The three companion tables are opened from that same folder, and their handles replace
        // the ones returned by FIndexes just above.
        oIvFMastr2 = new XUseFile(cString + "FMASTR2.DBF", cString + "FMASTR2.CDX", false, false, 5);
        oIvFopn    = new XUseFile(cString + "FOPN.DBF", cString + "FOPN.CDX", false, false, 5);
        oIvFNote   = new XUseFile(cString + "FNOTE.DBF", cString + "FNOTE.CDX", false, false, 5);

        oIvFMastr2.SetOrder("FILE");
        oIvFopn.SetOrder("FILE");
        oIvFNote.SetOrder("FILE");

        EnableDisableControls(0);

        var cString2 = "Processing " + LTrim(Str2(nRecords, 7)) + " records in " + RTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
        ((XFixedText)HelpText).Buffer = cString2;
        oDCPrintBar.InitShow(nRecords);
        lStartPrn = true;
        lAbortPrint = false;
        // Hides records whose key is "1" and whose first and last names are both empty; it is set
        // before GoTop so the first position already obeys the filter.
        oIMPORT.SetFilter(XSharp.__Usual._NIL, "!(FKEY=\"1\" .AND. EMPTY(FFIRST+FLAST))");
        oIMPORT.GoTop();
        oIvMaster.SetOrder("NAME");

        while (!oIMPORT.EoF)
        {
            DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            cKey = (string)oIMPORT.FIELDGET(FieldSymbols._fkey);
            // The number field is turned into a 7-wide string before it is stored in cClient.
            cClient = Str2(oIMPORT.FIELDGET(FieldSymbols._fano), 7);

            // The personal branch also passes the SSN and a location, taking _fploc unless it is
            // empty and otherwise _fsloc, with the flag set to true.
            if (Instr(cKey, "15"))
            {
                // Personal Address processing:
                nChange = ZipCodes.Functions.ChangeAdd(oIvMaster, cKey, (string)oIMPORT.FIELDGET(FieldSymbols._ffirst),
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fmiddle), (string)oIMPORT.FIELDGET(FieldSymbols._flast),
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fsuff), (string)oIMPORT.FIELDGET(FieldSymbols._faddr1),
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fcity), (string)oIMPORT.FIELDGET(FieldSymbols._fstate),
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fzip), (string)oIMPORT.FIELDGET(FieldSymbols._fssn),
                                            (string)(!Empty(oIMPORT.FIELDGET(FieldSymbols._fploc)) ? oIMPORT.FIELDGET(FieldSymbols._fploc) : oIMPORT.FIELDGET(FieldSymbols._fsloc)), true, "NAME"
                                           );
            }
            else
            {
                // Company addressee processing:
                nChange = ZipCodes.Functions.ChangeAdd(oIvMaster,
                                            cKey,
                                            "",
                                            "",
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fcompany),
                                            "",
                                            (string)oIMPORT.FIELDGET(FieldSymbols._faddr1),
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fcity),
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fstate),
                                            (string)oIMPORT.FIELDGET(FieldSymbols._fzip),
                                            "",
                                            "",
                                            false,
                                            "NAME"
                                    );


            }
            // Every non-negative result is recorded here, whatever the update-only setting is;
            // that setting only affects the counting and the field write below.
            if (nChange >= 0)
            {
                AddChange(nChange, cKey);
                if (nChange == 0)
                {
                    // A new record counts as added only outside update-only mode.
                    if (lUpdateOnly == false)
                    {
                        oDCFxAdded.Buffer = Str2(++nAdded, 7);
                    }
                    else if (lSaveFileNum)
                    {
                        // In update-only mode with lSaveFileNum set, the unmatched import record
                        // gets 0 written to its _fhano field.
                        oIMPORT.FIELDPUT(FieldSymbols._fhano, 0);
                    }
                }
                else if (nChange > 0)
                {
                    oDCFxUpdated.Buffer = Str2(++nChanged, 7);
                }
            }
            // The processed count, the skip and the bar advance run for every filtered record,
            // including skipped ones.
            oDCFxProcessed.Buffer = Str2(++nood, 7);
            oIMPORT.Skip(1);
            oDCPrintBar.Advance(1);
        }
        return true;
    }
}
