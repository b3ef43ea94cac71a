/*
 * Builds index orders, loads candidate rows from pipe-delimited import lines, uploads a file over
 * FTP, and merges header values from .FEC files into master support records. FedIDIndex rebuilds a
 * master or support index file when its order lookup returns 0, and creates CANDID and CMTEID
 * orders on the data servers passed in. MergeFHeaders reads each chosen .FEC file and seeks the
 * master table on a value from the file's second line. It then writes the expiry value from the
 * first line into the support record keyed by the master's _fano. The methods share the oIvMaster
 * and oIvMasSup servers, the lAbortPrint flag, the nAdded, nChanged and nSkipped counters, and the
 * progress controls.
 */
using System;
using System.Diagnostics;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;
using Commands = WindowCommands.Functions;
// _Merge_From parser

public partial class MergeFrom : MergeImport
{
    /// <summary>
    /// Takes positional Clipper-style arguments, and either may be absent. It makes sure the master
    /// and support tables are ordered by FEDID and CANDID, then adds orders to the candidate and
    /// committee servers when given. Any exception inside the try block ends the work early, but
    /// the method still returns NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oCandMaster", "oDemCmte" })]
    public virtual __Usual FedIDIndex(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual oCandMaster = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oDemCmte = nArgs >= 2 ? args[1] : __Usual._NIL;
        XOrderSpec cOrder;
        string cFileName = "";
        bool lResult;

        try
        {
            // A NIL candidate argument becomes a null usual, so the inexact null comparison below
            // skips the candidate block.
            RT.Default(ref oCandMaster, new __Usual((object)null));

            // XOrderNo returning 0 means the FEDID order is not there. The server is closed, the
            // CDX is rebuilt and the file is reopened, and the field is reassigned so later calls
            // use the new server.
            lResult = __Usual.__InexactEquals(oIvMaster.XOrderNo("FEDID"), 0);
            if (lResult)
            {
                ((XFixedText)HelpText).Buffer = "Reindexing the master file on FEC ID";
                ((VO.DataServer)oIvMaster).Close();
                Helpers.XCdxfile("MASTER", 10);
                oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
            }
            ((VO.DbServer)oIvMaster).SetOrder("FEDID");
            lResult = __Usual.__InexactEquals(oIvMasSup.XOrderNo("CANDID"), 0);
            if (lResult)
            {
                ((XFixedText)HelpText).Buffer = "reindexing the Master Support file on Candidate ID";
                ((VO.DataServer)oIvMasSup).Close();
                Helpers.XCdxfile("MASSUP", 11);
                oIvMasSup = new XUseFile("MASSUP", "MASSUP", false, false, 7);
            }
            ((VO.DbServer)oIvMasSup).SetOrder("CANDID");
            // Only runs when the caller supplied a candidate data server.
            if (__Usual.__InexactNotEquals(oCandMaster, new __Usual((object)null)))
            {
                ((XFixedText)HelpText).Buffer = "reindexing the Candidate file on Candidate ID";
                // For example, a server Name of "cand" gives "CAND.DBF", then "CAND.CDX" after
                // StrTran, and finally "cand.cdx" after Lower. Both orders go into that one index
                // file.
                cFileName = Core.Upper((string)RT.IVarGet(__Usual.ToObject(oCandMaster), "Name")) + ".DBF";
                cFileName = Core.Lower(RT.StrTran(cFileName, ".DBF", ".CDX"));
                // The code block reads the CANDID field of each record as the index key, and the
                // string is that block's source text.
                cOrder = new XOrderSpec("CANDID", cFileName, "CANDID", new CodeBlock3(new ResultFactory<__Usual>(blockArgs => RT.__FieldGet("CANDID")), " { || _FIELD->CANDID }"));
                cOrder.FileDesc = cFileName;
                cOrder.OrderDesc = "Candidate ID Number";
                RT.__InternalSend(oCandMaster, "OrderListAdd", cOrder);
                cOrder = new XOrderSpec("CMTEID", cFileName, "CMTEID", new CodeBlock3(new ResultFactory<__Usual>(blockArgs => RT.__FieldGet("CMTEID")), " { || _FIELD->CMTEID }"));
                cOrder.FileDesc = cFileName;
                cOrder.OrderDesc = "Committee ID Number";
                RT.__InternalSend(oCandMaster, "OrderListAdd", cOrder);
                // CreateOrder runs after both OrderListAdd calls, so both tags are built in a
                // single pass.
                RT.__InternalSend(oCandMaster, "CreateOrder");
            }

            if (__Usual.__InexactNotEquals(oDemCmte, new __Usual((object)null)))
            {
                ((XFixedText)HelpText).Buffer = "reindexing the democrat committee file on Committee ID";
                cFileName = Core.Upper((string)RT.IVarGet(__Usual.ToObject(oDemCmte), "Name")) + ".DBF";
                cFileName = Core.Lower(RT.StrTran(cFileName, ".DBF", ".CDX"));
                cOrder = new XOrderSpec("CMTEID", cFileName, "CMTEID", new CodeBlock3(new ResultFactory<__Usual>(blockArgs => RT.__FieldGet("CMTEID")), " { || _FIELD->CMTEID }"));
                cOrder.FileDesc = cFileName;
                cOrder.OrderDesc = "Committee ID Number";
                RT.__InternalSend(oDemCmte, "OrderListAdd", cOrder);
                RT.__InternalSend(oDemCmte, "CreateOrder");
                // Only the committee server is left set to its new order; the candidate server's
                // order is not changed here.
                RT.__InternalSend(oDemCmte, "SetOrder", "CMTEID");
            }
        }
        catch
        {
        }
        finally
        {
            // Writes the possibly defaulted candidate argument back into args, so the caller's
            // array sees null instead of NIL.
            if (nArgs >= 1)
            {
                args[0] = oCandMaster;
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Reads the already open import handle from the start and splits each line on character 124.
    /// It appends a candidate record only when the party field contains "REP/CRV".
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pIMPORT", "oCandMaster", "nCorrectLen" })]
    public virtual __Usual FillCandMaster(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual pIMPORT = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oCandMaster = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual nCorrectLen = nArgs >= 3 ? args[2] : __Usual._NIL;
        uint nCnt;
        string cImport = "";
        __Array aLine;
        __Array aName;

        // Rewinds the handle, so the whole file is read even if an earlier pass moved the pointer.
        XSharp.Core.Functions.FSeek(pIMPORT, 0);
        while (!Core.FEof((IntPtr)pIMPORT))
        {
            // Lets the window process events, so an abort request that sets lAbortPrint is seen
            // between lines.
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            cImport = Core.FReadLine((IntPtr)pIMPORT, 2048);
            aLine = Helpers.XDelim2Array(cImport, 124);
            // Short lines are padded with empty strings up to nCorrectLen, so every fixed-position
            // index below exists. For example, a 20-field line with nCorrectLen 25 gets 5 blanks.
            if (RT.ALen(aLine) < nCorrectLen)
            {
                for (nCnt = RT.ALen(aLine) + 1; nCnt <= nCorrectLen; nCnt++)
                {
                    RT.AAdd(aLine, Core.Space(0));
                }
            }
            // The Commands.A_ constants are 1-based field positions, so each one is reduced by 1
            // for the 0-based array.
            if (Core.Instr((string)aLine[Commands.A_PARTY - 1], "REP/CRV"))
            {
                // NoLockAppend adds the new record first, and every FIELDPUT after it fills that
                // record.
                RT.__InternalSend(oCandMaster, "NoLockAppend");
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._candid, aLine[Commands.A_CANDIDNUM - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._fullname, aLine[Commands.A_FULLNAME - 1]);
                // SepName splits the full name, and its elements 0 to 4 fill the prefix, first,
                // middle, last and suffix fields in that order.
                aName = Helpers.SepName((string)aLine[Commands.A_FULLNAME - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._prefix, Helpers.LowFld((string)aName[0]));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._firstname, Helpers.LowFld((string)aName[1]));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._mname, Helpers.LowFld((string)aName[2]));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._lastname, Helpers.LowFld((string)aName[3]));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._suffix, Helpers.XFixSuffix((string)aName[4]));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._office, aLine[Commands.A_CANDOFFICE - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._candst, aLine[Commands.A_CANDST - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._district, aLine[Commands.A_CANDDISTR - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._party, aLine[Commands.A_PARTY - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._candici, aLine[Commands.A_INCUMBENT - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._itemdate, aLine[Commands.A_DATE - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._address1, Helpers.XFixAddr(Helpers.LowFld((string)aLine[Commands.A_ADDRESS1 - 1])));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._address2, Helpers.XFixAddr(Helpers.LowFld((string)aLine[Commands.A_ADDRESS2 - 1])));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._city, Helpers.LowFld((string)aLine[Commands.A_CITY - 1]));
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._state, aLine[Commands.A_STATE - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._zip, aLine[Commands.A_ZIP - 1]);
                RT.__InternalSend(oCandMaster, "FIELDPUT", FieldSymbols._cmteid, aLine[Commands.A_FECID - 1]);
                // The counter is incremented before it is displayed, in a 7-character string.
                oDCFxAdded.Buffer = RT.Str2(nAdded += 1, 7);
            }
            ((XFixedText)oDCFxCurrent).Buffer = aLine[Commands.A_FULLNAME - 1];
        }
        // Returns true whether the loop ended at end of file or on abort.
        return true;
    }

    /// <summary>
    /// An empty file name skips all FTP work. Otherwise it connects, enters demodata and then the
    /// subfolder named by cCmteState, and uploads through PutLowLevel. Each failed step records a
    /// message in cbuffer and calls RaiseFTPError with a label naming that step.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cFile", "cCmteState" })]
    public virtual __Usual FtpPutFile(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual cFile = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cCmteState = nArgs >= 2 ? args[1] : __Usual._NIL;
        int nSize;
        string cbuffer = "";
        VO.FileSpec oFS;

        oFTP = new VO.CFtp("Demo File Retrieve");
        oFS = new VO.FileSpec(cFile);
        // The size is read from the file spec before the empty-name check, and PutLowLevel
        // receives it.
        nSize = (int)oFS.Size;
        cbuffer = Core.Space(0);
        if (Core.SLen((string)cFile) != 0)
        {
            // ConnectRemote's result is cast to bool, and false leads to the Login error branch.
            if ((bool)oFTP.ConnectRemote("ftp.uploads.example", "<ftp-user>", "<ftp-password>"))
            {
                if (oFTP.SetCurDir("demodata"))
                {
                    if (oFTP.SetCurDir(cCmteState))
                    {
                        if (this.PutLowLevel(cFile, nSize, HelpText, oDCPrintBar))
                        {
                            Helpers.MsgBox("Upload successful", "Success!");
                        }
                        else
                        {
                            this.RaiseFTPError("putfile");
                        }
                    }
                    else
                    {
                        cbuffer = (string)("Couldn't switch to " + cCmteState + ".  Current folder is " + oFTP.GetCurDir());
                        this.RaiseFTPError("Switch to " + cCmteState);
                    }
                }
                else
                {
                    cbuffer = (string)("Couldn't switch to the correct folder.  Current folder is " + oFTP.GetCurDir());
                    this.RaiseFTPError("Switch to demodata");
                }
            }
            else
            {
                cbuffer = "Couldn't connect to the server";
                this.RaiseFTPError("Login");
            }
        }
        // Only failure branches fill cbuffer, so this message box shows only errors; success has
        // its own box above.
        if (!RT.Empty(cbuffer))
        {
            Helpers.MsgBox(cbuffer);
        }
        return true;
    }

    /// <summary>
    /// Reads no arguments. It uses the on-screen file name, or every *.FEC file in that name's
    /// folder, as the list of files to merge.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual MergeFHeaders(params __Usual[] args)
    {
        string cCmteFile = "", cProcessInfo = "", cFileName = "", cLine = "";
        string cFECExp = "", cExpireNotice = "";
        __Array aFile;
        __Array aLine;
        bool HasContent = false;
        __Array pArray;
        uint nCnt, nProc = 0;
        uint nSlash;
        string cTextBuffer = "";
        int nFound;
        __Usual nCorrectLen;

        // Same FEDID rebuild as in FedIDIndex, since the Seek below needs that order.
        if (__Usual.__InexactEquals(oIvMaster.XOrderNo("FEDID"), 0))
        {
            ((VO.DataServer)oIvMaster).Close();
            Helpers.XCdxfile("MASTER", 10);
            oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        }
        ((VO.DbServer)oIvMasSup).SetOrder("FILE");
        lCllC = (bool)RT.IVarGet(__Usual.ToObject(oTPTABPARAMS.CapsCBX), "Checked");
        HasContent = false;
        lMultiple = (bool)RT.IVarGet(__Usual.ToObject(oTPTABPARAMS.MultipleCBX), "Checked");
        // By default the list holds only the trimmed file name from the edit box.
        aFile = new __Array(new __Usual[] { Core.AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer) });
        if (__Usual.__InexactEquals(((VO.CheckBox)oDCFolderCBX).Checked, true))
        {
            // RAt finds the last backslash. For "C:\data\a.fec" it returns 8, so the folder
            // "C:\data\" gives the pattern "C:\data\*.FEC" and prefixes each name found.
            nSlash = Core.RAt("\\", (string)((VO.TextControl)oDCFileNameSLE).CurrentText);
            if (nSlash != 0)
            {
                pArray = RT.Directory(Core.SubStr3((string)((VO.TextControl)oDCFileNameSLE).CurrentText, 1, nSlash) + "*.FEC", __Usual._NIL);
                // An empty directory result keeps the single typed file.
                if (!RT.Empty(pArray))
                {
                    aFile = new __Array(new __Usual[0]);
                    for (nCnt = 1; nCnt <= RT.ALen(pArray); nCnt++)
                    {
                        RT.AAdd(aFile, Core.SubStr3((string)((VO.TextControl)oDCFileNameSLE).CurrentText, 1, nSlash) + (string)pArray[(int)nCnt - 1, 0]);
                    }
                }
            }
        }
        EnableDisableControls(0);
        // nRecords counts files, and it also sets the progress bar range.
        nRecords = RT.ALen(aFile);
        oDCFxInFile.Buffer = RT.Str2(nRecords, 7);
        cTextBuffer = "Processing " + Core.LTrim(RT.Str2(nRecords, 7)) + " records in " + Core.RTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
        ((XFixedText)HelpText).Buffer = cTextBuffer;
        lStartPrn = true;
        lAbortPrint = false;
        nProc = 0;
        nAdded = 0;
        nChanged = 0;
        oDCPrintBar.InitShow(nRecords);
        ((VO.DbServer)oIvMaster).SetOrder("FILE");
        ((VO.DataServer)oIvMaster).GoBottom();
        ((VO.DbServer)oIvMaster).SetOrder("FEDID");
        // The master is positioned at its bottom record in FILE order and then switched to FEDID
        // for the seeks in this loop.
        for (nCnt = 1; nCnt <= nRecords; nCnt++)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            cFileName = (string)aFile[(int)nCnt - 1];
            oDCImportNameFx.Buffer = cFileName;
            Helpers.XUnix2DOS(cFileName);
            ((XFixedText)HelpText).Buffer = cFileName;
            aLine = new __Array(new __Usual[0]);
            // The handle is stored in the shared Commands.pIMPORT and opened with mode 0. It is
            // closed after reading, whether or not the open succeeded.
            Commands.pIMPORT = (void*)Core.FOpen2(cFileName, 0);		// Open the import file
            if ((IntPtr)Commands.pIMPORT != Core.F_ERROR)
            {
                HasContent = true;
                while (!Core.FEof((IntPtr)Commands.pIMPORT))
                {
                    // Each line is read up to 4096 characters and trimmed, and blank lines are not
                    // stored.
                    cLine = Core.AllTrim(Core.FReadLine2((IntPtr)Commands.pIMPORT, 4096));
                    if (!RT.Empty(cLine))
                    {
                        // Lines containing the ASCII file separator character (28) are split on
                        // it, and all other lines are parsed as comma-separated.
                        if (Core.Instr(Core.Chr(28), cLine))
                        {
                            pArray = Helpers.XDelim2Array(cLine, 28);
                        }
                        else
                        {
                            pArray = Helpers.XComma2Array(cLine, false, 0);
                        }
                        RT.AAdd(aLine, pArray);
                    }
                }
            }
            else
            {
                Helpers.MsgBox("Couldn't open " + cFileName, "File Open Error");
            }
            Core.FClose((IntPtr)Commands.pIMPORT);
            // A file with fewer than two non-empty lines counts as skipped.
            if (!HasContent || RT.ALen(aLine) < 2)
            {
                oDCFxSkipped.Buffer = RT.Str2(nSkipped += 1, 7);
                continue;
            }
            // The first line needs at least four fields, because fields 2 and 3 are read from it.
            if (RT.ALen((__Array)aLine[0]) < 4)
            {
                oDCFxSkipped.Buffer = RT.Str2(nSkipped += 1, 7);
                continue;
            }
            // The first line supplies the expire notice and the expiry value, and the second line
            // supplies the committee file and the key sought in the master.
            cExpireNotice = (string)aLine[0, 2];
            cFECExp = (string)aLine[0, 3];
            cCmteFile = (string)aLine[1, 0];
            cProcessInfo = (string)aLine[1, 1];
            // On a match, nCorrectLen takes the master's _fano value; with no match it is 0, which
            // blocks the support update below.
            if (((VO.DataServer)oIvMaster).Seek(cProcessInfo, false, false))
            {
                nFound = 1;
                nCorrectLen = ((VO.DataServer)oIvMaster).FIELDGET(FieldSymbols._fano);
            }
            else
            {
                nFound = 2;
                nCorrectLen = 0;
            }
            // The support table is written only for a positive _fano and a non-empty expiry value.
            if (nCorrectLen > 0 && !RT.Empty(cFECExp))
            {
                // If no support record has this _fano, one is appended and keyed with it before
                // the expiry value is stored.
                if (!((VO.DataServer)oIvMasSup).Seek(nCorrectLen, false, false))
                {
                    ((XDBServer)oIvMasSup).NoLockAppend();
                    ((VO.DataServer)oIvMasSup).FIELDPUT(FieldSymbols._fano, nCorrectLen);
                    oIvMasSup.XReplQ();
                }
                ((VO.DataServer)oIvMasSup).FIELDPUT(FieldSymbols._fopwarn, cFECExp);
                oIvMasSup.XReplDT();
            }
            // A file that found its master record counts as updated, and one that did not counts
            // as skipped.
            if (nFound == 1)
            {
                oDCFxUpdated.Buffer = RT.Str2(nChanged += 1, 7);
            }
            else if (nFound == 2)
            {
                oDCFxSkipped.Buffer = RT.Str2(nSkipped += 1, 7);
            }
            // Only files that reach this point advance the progress bar; files skipped by continue
            // do not.
            oDCFxProcessed.Buffer = RT.Str2(nProc += 1, 7);
            ((VO.ProgressBar)oDCPrintBar).Advance(1);
        }
        ((VO.DataServer)oIvMaster).Commit();
        // The master is committed after the loop and lStartPrn is cleared.
        lStartPrn = false;
        ((VO.Control)oDCFileNameSLE).SetFocus();

        return true;
    }
}
