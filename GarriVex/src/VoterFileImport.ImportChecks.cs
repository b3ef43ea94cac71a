/*
 * Decides whether a chosen voter import file may be loaded, and keeps the import form's controls
 * in step with the user's choices. CheckImportFile opens the file as a DBF table or as a text
 * file, stores the handle in the shared Functions.oIMPORT or Functions.pIMPORT, and passes it to
 * CheckImportDBF or CheckImportCSV. Each checker compares the file's fields with GetImportStru and
 * sets nRecords. Each also leaves the file positioned just past any header row, so later import
 * code can read data from there. CheckforPrecinct and CodeSetup add missing lookup records during
 * the import.
 */
using System;
using XSharp;
using XSharp.Internal;
using XSharp.RDD.Enums;
using ZipCodes;
using Functions = WindowCommands.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

    public partial class VoterFileImport : MergeImport
    {
        /// <summary>
        /// Returns true when the fast checkbox is ticked, so no backup is needed. Otherwise it
        /// returns true only if a ZIP file in the configured backup folder carries today's date. It
        /// returns false when no folder is configured or no file matches.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual CheckForBackup(params __Usual[] args)
        {
            bool lBackup;
            string cBackupPath;
            __Array aBackups;
            __Date dTODAY;
            dTODAY = ZipCodes.Functions.XDateToday();
            lBackup = false;
            cBackupPath = "";
            if (__Usual.__InexactEquals(oDCFastCBX.Checked, true))
            {
                return true;
            }
            // Takes 60 characters starting at position 61 of the settings field as the backup
            // folder path, and trims trailing blanks from it.
            cBackupPath = Core.RTrim(Core.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldSymbols._fbackup), 61, 60));
            if (!RT.Empty(cBackupPath))
            {
                // Appends a trailing backslash when missing, so the wildcard below is joined onto
                // the folder rather than onto its last name segment.
                if (Core.SubStr3(cBackupPath, Core.SLen(cBackupPath), 1) != "\\")
                {
                    cBackupPath = cBackupPath + "\\";
                }
                // Each row of the Directory result describes one file; column index 2 holds the
                // file's date, which is compared with today below.
                aBackups = RT.Directory(cBackupPath + "*.ZIP", __Usual._NIL);
                for (ushort i = 1; i <= RT.ALen(aBackups); i++)
                {
                    if (__Usual.__InexactEquals(aBackups[i - 1, 2], dTODAY))
                    {
                        lBackup = true;
                        break;
                    }
                }
            }
            return lBackup;
        }

        /// <summary>
        /// Makes sure a precinct record exists for cPrecCode, and passes precinct details back
        /// through args as if they were by-reference parameters. For a new code it stores the
        /// passed values; for a known code it reads the stored county, municipality, ward and
        /// precinct back into the caller's arguments.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cPrecCode", "cCounty", "cMuntwp", "cWard", "cPrecinct" })]
        public virtual __Usual CheckforPrecinct(params __Usual[] args)
        {
            // Trailing arguments may be omitted; the missing ones default to NIL, and the finally
            // block writes back only into slots the caller supplied.
            int nArgs = args != null ? args.Length : 0;
            __Usual cPrecCode = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual cCounty = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual cMuntwp = nArgs >= 3 ? args[2] : __Usual._NIL;
            __Usual cWard = nArgs >= 4 ? args[3] : __Usual._NIL;
            __Usual cPrecinct = nArgs >= 5 ? args[4] : __Usual._NIL;
            string cDesc;
            try
            {
                // An empty code adds no record; the finally block still runs and writes the
                // arguments back unchanged.
                if (RT.Empty(cPrecCode))
                {
                    return __Usual._NIL;
                }

                // try index first; if can't seek after trying then add record
                if (!(bool)PctFile.Seek(cPrecCode, false, false))
                {
                    PctFile.LockAppend();
                    PctFile.FIELDPUT(FieldSymbols._prec_code, cPrecCode);
                    PctFile.FIELDPUT(FieldSymbols._fcounty, cCounty);
                    PctFile.FIELDPUT(FieldSymbols._fmuntwp, cMuntwp);
                    PctFile.FIELDPUT(FieldSymbols._fward, cWard);
                    PctFile.FIELDPUT(FieldSymbols._fpct, cPrecinct);
                    // The county name is copied only when the county code is found in the county
                    // table; otherwise the new precinct record keeps an empty county name.
                    if ((bool)oIvCounty.Seek(cCounty, false, false))
                    {
                        cDesc = (string)oIvCounty.FIELDGET(FieldSymbols._fdesc);
                        PctFile.FIELDPUT(FieldSymbols._fcntyname, cDesc);
                    }
                    // Stamps the record, then releases the lock taken by LockAppend and commits
                    // it, so other users see the new precinct.
                    PctFile.XReplQ();
                    PctFile.XReplDT();
                    PctFile.RecUnLockCommit();
                }
                else
                {
                    // The stored values replace the caller's arguments, so the caller always ends
                    // up with the data held in the precinct file for this code.
                    cCounty = PctFile.FIELDGET(FieldSymbols._fcounty);
                    cMuntwp = PctFile.FIELDGET(FieldSymbols._fmuntwp);
                    cWard = PctFile.FIELDGET(FieldSymbols._fward);
                    cPrecinct = PctFile.FIELDGET(FieldSymbols._fpct);
                }
                return __Usual._NIL;
            }
            finally
            {
                // The write-back sits in finally, so it runs on every exit from the try block,
                // including the early return for an empty code.
                if (nArgs >= 2)
                {
                    args[1] = cCounty;
                }
                if (nArgs >= 3)
                {
                    args[2] = cMuntwp;
                }
                if (nArgs >= 4)
                {
                    args[3] = cWard;
                }
                if (nArgs >= 5)
                {
                    args[4] = cPrecinct;
                }
            }
        }

        /// <summary>
        /// Validates a delimited text import. It detects the line terminator, checks that the first
        /// line has as many fields as the import structure, counts the remaining lines into
        /// nRecords, then rewinds. It returns false, after showing a message, when the terminator
        /// is not recognised or the field counts differ.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual unsafe __Usual CheckImportCSV(params __Usual[] args)
        {
            string cRecord = "";
            ushort nStructLen;
            __Array aStruct;
            __Array aInputFlds;
            string cMsg;
            IntPtr pFileMake;

            nStructLen = 4096;
            aStruct = (__Array)GetImportStru();

            nRecords = 0;

            nDelimiter = 0;

            // Detects the line terminator by looking at up to 4096 bytes. Only CR+LF or a
            // one-character terminator is accepted.
            cLineTerm = Functions.XCheckTerminator(Functions.pIMPORT, nStructLen);

            if (cLineTerm == "\r\n")
            {
                cRecord = Core.FReadLine2((IntPtr)Functions.pIMPORT, nStructLen);
            }
            else if (Core.SLen(cLineTerm) == 1)
            {
                cRecord = Functions.XReadLine(Functions.pIMPORT, nStructLen, cLineTerm);
            }
            else
            {
                ZipCodes.Functions.MsgBox("The system cannot import a file of this type. Call tech support to see if there's an upgrade available.  You may first need to send Tordanix a sample of this file.", "Unrecognized file type (2)");
                return false;
            }

            // A tab, or failing that character 11, in the first line marks the file as using that
            // delimiter. It is replaced by commas so that the comma parser can count the fields.
            if (Core.Instr(Core.Chr(9), cRecord))
            {
                nDelimiter = 9;
            }
            else if (Core.Instr(Core.Chr(11), cRecord))
            {
                nDelimiter = 11;
            }
            else
            {
                nDelimiter = 0;
            }
            if (nDelimiter > 0)
            {
                cRecord = RT.StrTran(cRecord, Core.Chr(nDelimiter), ",");
            }

            aInputFlds = ZipCodes.Functions.XComma2Array(cRecord, false, 0);
            // Import type VV skips the field-count check and always goes on to count records.
            if (cImportType == "VV" || RT.ALen(aStruct) == RT.ALen(aInputFlds))
            {
                HelpText.Buffer = "Counting records . . . Please wait.";
                // Counts every line after the first one already read, updating the on-screen
                // counter for each line and letting the window process events during long files.
                while (!Core.FEof((IntPtr)Functions.pIMPORT))
                {
                    RT.DoEvents();
                    cRecord = "";
                    if (cLineTerm == "\r\n")
                    {
                        cRecord = Core.FReadLine2((IntPtr)Functions.pIMPORT, nStructLen);
                    }
                    else
                    {
                        cRecord = Functions.XReadLine(Functions.pIMPORT, nStructLen, cLineTerm);
                    }
                    if (nDelimiter > 0)
                    {
                        cRecord = RT.StrTran(cRecord, Core.Chr(nDelimiter), ",");
                    }
                    oDCFxChecked.Buffer = RT.Str2((double)++nRecords, 7);
                }
                // Rewinds to the start and rereads the first line. This time a delimited file is
                // split on its real delimiter, so the field values (not just the count) can be
                // tested for a header.
                XSharp.Core.Functions.FSeek((IntPtr)Functions.pIMPORT, 0, 0);
                cRecord = "";
                if (cLineTerm == "\r\n")
                {
                    cRecord = Core.FReadLine2((IntPtr)Functions.pIMPORT, nStructLen);
                }
                else
                {
                    cRecord = Functions.XReadLine(Functions.pIMPORT, nStructLen, cLineTerm);
                }
                if (nDelimiter > 0)
                {
                    aInputFlds = ZipCodes.Functions.XDelim2Array(cRecord, nDelimiter);
                }
                else
                {
                    aInputFlds = ZipCodes.Functions.XComma2Array(cRecord, false, 0);
                }
                // For the listed types, a first line whose second field is LNAME is taken as a
                // header: the file stays positioned after it and the displayed count drops by one.
                // Any other first line is data, so the file is rewound to the start.
                if (Core.Instr(cImportType, "RPV /VABE/VABU/VABV"))
                {
                    if (Core.Upper((string)aInputFlds[1]) != "LNAME")
                    {
                        XSharp.Core.Functions.FSeek((IntPtr)Functions.pIMPORT, 0, 0);
                    }
                    else
                    {
                        oDCFxChecked.Buffer = RT.Str2((double)--nRecords, 7);
                    }
                }
            }
            else
            {
                // On a field-count mismatch, writes each parsed field of the first line to
                // TEST.CSV in the current directory, one field per line, so the user can see how
                // the line was split.
                pFileMake = Core.FCreate("TEST.CSV", 0);
                for (ushort i = 1; i <= RT.ALen(aInputFlds); i++)
                {
                    Core.FWrite(pFileMake, (string)(aInputFlds[i - 1] + "\r\n"));
                }
                Core.FClose(pFileMake);
                cMsg = "The import file has " +
                    Core.LTrim(RT.Str2((double)RT.ALen(aInputFlds), 3)) + " fields, while the system is looking for " + Core.LTrim(RT.Str2((double)RT.ALen(aStruct), 4)) + ".";
                cMsg = cMsg + "Either you've chosen the wrong file (or an outdated file) or the Tordanix program needs to be updated to accomodate recent changes.  OR the file might be slightly unreadable.  Call the support line if you require assistance.  You may need to email the file to Tordanix support.";
                ZipCodes.Functions.MsgBox(cMsg, "Inconsistent Fields (" + Core.RTrim(cImportType) + ")");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates a DBF import against the expected structure. It compares the name and type of
        /// each expected field position in turn, and allows extra trailing fields in the import
        /// file. Problem texts are collected and shown in one message, and the result is false if
        /// any problem is found.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual CheckImportDBF(params __Usual[] args)
        {
            __Array aImport, aStruct;
            uint i, j;
            string fieldname;
            string fieldtype;
            string fieldmatch;
            ushort problemCount;
            string cMsg;

            aImport = new __Array(new __Usual[0]);
            aStruct = new __Array(new __Usual[0]);
            // nRecords starts at the table's record count and is reduced below only when a header
            // row is skipped.
            nRecords = (uint)Functions.oIMPORT.RecCount;
            aStruct = (__Array)GetImportStru();

            aImport = (__Array)Functions.oIMPORT.DBStruct;

            j = RT.ALen(aStruct);
            fieldmatch = Core.Space(0);
            problemCount = 0;
            if (RT.ALen(aImport) >= j)
            {
                for (i = 1; i <= j; i++)
                {
                    fieldname = Core.RTrim((string)aStruct[(int)i - 1, 0]);
                    // In spite of its name, fieldtype holds the import file's field name at this
                    // position; it is compared with the expected name.
                    fieldtype = Core.RTrim((string)aImport[(int)i - 1, 0]);
                    if (fieldtype != fieldname)
                    {
                        fieldmatch = fieldmatch + "FIELD #" + Core.LTrim(RT.Str2((double)i, 4)) + " in the import file is named " + fieldtype;
                        fieldmatch = fieldmatch + "; System is looking for a field named " + fieldname + ".\r\n\r\n";
                        // Listing stops at the fifth problem, so the message never reports more
                        // than five inconsistencies.
                        if (++problemCount > 4)
                        {
                            break;
                        }
                    }
                    // Compares the import field's type with the expected type at the same
                    // position, and describes both types in words for the message.
                    if (__Usual.__InexactNotEquals(aImport[(int)i - 1, 1], Core.RTrim((string)aStruct[(int)i - 1, 1])))
                    {
                        fieldmatch = fieldmatch + "FIELD #" + Core.LTrim(RT.Str2((double)i, 4)) + " in the import file (" + fieldtype + ") is " + ZipCodes.Functions.XSayFieldType((string)aImport[(int)i - 1, 1]);
                        fieldmatch = fieldmatch + "; Should be " + ZipCodes.Functions.XSayFieldType((string)aStruct[(int)i - 1, 1]) + ".\r\n\r\n";
                        if (++problemCount > 4)
                        {
                            break;
                        }
                    }
                }
                Functions.oIMPORT.GoTop();
                // Lastly, if it's the RPV and the first name is LNAME, remove the first record because it's the header row
                if (Core.Instr(cImportType, "RPV /VABE/VABU/VABV"))
                {
                    // The header test reads the LNAME field of the first record; a value of LNAME
                    // means the record repeats the column titles.
                    if (Core.Upper((string)Functions.oIMPORT.FIELDGET(FieldSymbols._lname)) == "LNAME")
                    {
                        // header row, skip it
                        oDCFxChecked.Buffer = RT.Str2((double)--nRecords, 7);
                        Functions.oIMPORT.Skip(1);
                    }
                }
            }
            else
            {
                // Too few fields counts as a single problem, so the message below uses the
                // singular wording.
                problemCount = 1;
                fieldmatch = "The import file has " +
                    Core.LTrim(RT.Str2((double)RT.ALen(aImport), 3)) + " fields, while the system is looking for " + Core.LTrim(RT.Str2((double)j, 4)) + ".";
            }
            if (problemCount > 0)
            {
                // The introduction is placed before the collected problem lines, and chooses
                // singular or plural wording from problemCount.
                fieldmatch = "The import file does not match the structure stored in " +
                    "the program for this type of import file.  Here " +
                    (problemCount == 1 ? "is the inconsistency" : "are the inconsistencies") +
                    " reported: \r\n\r\n" + fieldmatch;
                cMsg = fieldmatch + "Either you've chosen the wrong file (or an outdated ";
                cMsg = cMsg + "file) or the Tordanix program needs to be updated to accomodate recent changes.  Call the support line if you require assistance.";
                ZipCodes.Functions.MsgBox(cMsg, "Inconsistent File Type (" + Core.RTrim(cImportType) + ")");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the file named in the file-name box and runs the matching structure check. It sets
        /// lIsCSV and the shared import handle for later steps. On any failure it resets the form's
        /// controls and returns focus to the file name so the user can pick again.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual unsafe __Usual CheckImportFile(params __Usual[] args)
        {
            bool lResult;

            lResult = true;

            // A file is treated as a DBF when .DBF appears anywhere in its upper-cased name; every
            // other name is opened as a text file.
            if (Core.Instr(".DBF", Core.Upper((string)oDCFileNameSLE.Buffer)))
            {
                lIsCSV = false;
                Functions.oIMPORT = new XUseFile(Core.RTrim(Core.Upper((string)oDCFileNameSLE.Buffer)), "", false, false, 7);
                if (!(bool)Functions.oIMPORT.Used)
                {
                    ZipCodes.Functions.MsgBox("Couldn't open " + Core.RTrim((string)oDCFileNameSLE.Buffer) +
                        ".  Check to see if the file is correctly named, and " +
                        "that it is a standard FoxPro DBF file.", "File Open Error");
                    lResult = false;
                }
                else
                {
                    lResult = (bool)CheckImportDBF();
                }
            }
            else
            {
                lIsCSV = true;
                // Opens the text file read-only (mode 0); F_ERROR means the open failed.
                Functions.pIMPORT = (void*)Core.FOpen2(Core.RTrim((string)oDCFileNameSLE.Buffer), 0);
                if ((IntPtr)Functions.pIMPORT == Core.F_ERROR)
                {
                    ZipCodes.Functions.MsgBox("Couldn't open " + Core.RTrim((string)oDCFileNameSLE.Buffer) +
                        ".  Check to see if the file is correctly named, and " +
                        "that it is a standard ASCII text file.", "File Open Error");
                    lResult = false;
                }
                else
                {
                    lResult = (bool)CheckImportCSV();
                }
            }
            if (!lResult)
            {
                // Resets the form's controls with mode 1 so the user can choose another file.
                EnableDisableControls(1);
                oDCFileNameSLE.SetFocus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps a code to one letter: empty gives a single space, 3 gives R, 5 gives D, and any
        /// other value gives X.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cVar" })]
        public virtual __Usual ChNum2X(params __Usual[] args)
        {
            __Usual cVar = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            string result;

            if (RT.Empty(cVar))
            {
                result = Core.Space(1);
            }
            else if (__Usual.__InexactEquals(cVar, "3"))
            {
                result = "R";
            }
            else if (__Usual.__InexactEquals(cVar, "5"))
            {
                result = "D";
            }
            else
            {
                result = "X";
            }

            return result;
        }

        /// <summary>
        /// Adds a code record for cType plus cCode with description cDesc when none exists. A code
        /// that already exists is left as is, so its stored description is not changed.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cType", "cCode", "cDesc" })]
        public virtual __Usual CodeSetup(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual cType = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual cCode = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual cDesc = nArgs >= 3 ? args[2] : __Usual._NIL;
            string oldIndex;
            // Saves the table's current order so that it can be restored afterwards. The seek
            // needs the CODE order, whose key is the type followed by the code.
            oldIndex = (string)ZipCodes.Functions.GLOoIVCODES0.OrderInfo((int)DbOrder_Info.DBOI_NAME);
            if (oldIndex != "CODE")
            {
                ZipCodes.Functions.GLOoIVCODES0.SetOrder("CODE");
            }
            if (!(bool)ZipCodes.Functions.GLOoIVCODES0.Seek(cType + cCode, false, false))
            {
                ZipCodes.Functions.GLOoIVCODES0.LockAppend();
                ZipCodes.Functions.GLOoIVCODES0.FIELDPUT(FieldSymbols._ftype, cType);
                ZipCodes.Functions.GLOoIVCODES0.FIELDPUT(FieldSymbols._fcode, cCode);
                ZipCodes.Functions.GLOoIVCODES0.FIELDPUT(FieldSymbols._fdesc, cDesc);

                ZipCodes.Functions.GLOoIVCODES0.XReplQ();
                ZipCodes.Functions.GLOoIVCODES0.XReplDT();
            }
            // Restores the saved order whether or not a record was added, so other code using this
            // shared table keeps its order.
            if (oldIndex != "CODE")
            {
                ZipCodes.Functions.GLOoIVCODES0.SetOrder(oldIndex);
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Enables the Start button only when the needed file name is filled in. The base handler
        /// always runs first; while lSkipEdit is set, nothing else is changed.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oControlEvent" })]
        public override __Usual EditChange(params __Usual[] args)
        {
            __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            object oControl;

            base.EditChange(oControlEvent);

            if (lSkipEdit)
            {
                return __Usual._NIL;
            }

            oControl = __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

            if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._filenamesle)
            {
                if (RT.Empty(oDCFileNameSLE.Buffer))
                {
                    oCCPBStart.Disable();
                }
                else
                {
                    oCCPBStart.Enable();
                }
            }
            // Clearing the history file name disables Start only when the GASS import type is
            // selected, because other types do not use that file; entering a name always enables
            // Start.
            if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._vhistfilenamesle)
            {
                if (RT.Empty(oDCVHistFileNameSLE.Buffer))
                {
                    if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "GASS"))
                    {
                        oCCPBStart.Disable();
                    }
                }
                else
                {
                    oCCPBStart.Enable();
                }
            }

            return __Usual._NIL;
        }

        /// <summary>
        /// When the import-type combo loses focus, enables or disables the option and history-file
        /// controls to suit the selected type.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
        public override __Usual EditFocusChange(params __Usual[] args)
        {
            __Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            VO.Control oControl;

            oControl = RT.IsNil(oEditFocusChangeEvent) ? null : (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

            base.EditFocusChange(oEditFocusChangeEvent);

            // Only focus loss is handled; gaining focus changes nothing here.
            if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
            {
                if ((__Symbol)oControl.NameSym == FieldSymbols._importtypecmb)
                {
                    // For VABU and VABV the fast and delete-old options are cleared and locked.
                    // With fast cleared, CheckForBackup goes on to look for today's backup.
                    if (Core.Instr((string)oDCImportTypeCMB.Value, "VABU/VABV"))
                    {
                        oDCFastCBX.Checked = false;
                        oDCDeleteOldCBX.Checked = false;
                        oDCFastCBX.Disable();
                        oDCDeleteOldCBX.Disable();
                    }
                    else
                    {
                        oDCFastCBX.Enable();
                        oDCDeleteOldCBX.Enable();
                    }
                    // Only GASS uses a history file. Selecting it enables the history controls and
                    // blocks Start until a history file name is entered.
                    if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "GASS"))
                    {
                        oDCVHistFileNameGB.Enable();
                        oDCVHistFileNameSLE.Enable();
                        oCCPBVHistSelect.Enable();
                        if (RT.Empty(oDCVHistFileNameSLE.Buffer))
                        {
                            oCCPBStart.Disable();
                        }
                    }
                    else
                    {
                        oDCVHistFileNameGB.Disable();
                        oDCVHistFileNameSLE.Disable();
                        oCCPBVHistSelect.Disable();
                    }
                }
            }

            return __Usual._NIL;
        }
    }
