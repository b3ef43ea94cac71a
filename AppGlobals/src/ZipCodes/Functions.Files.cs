using System;
using System.Security.Cryptography;
using System.Text;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    // File names, index rebuilds of the work files, file deletion and exports.
    public static partial class Functions
    {
        /// <summary>
        /// Full name of a data table: a bare name such as "MASTER" gives the data folder, the name
        /// and ".KSH"; a name that already holds a folder keeps it, and gets ".KSH" only when it
        /// has no extension.
        /// </summary>
        public static string XGetDatFileName(string cFile)
        {
            return XFullFileName(cFile, DATFILE_EXT);
        }

        /// <summary>Full name of the index of a data table, as XGetDatFileName with ".CDX".</summary>
        public static string XGetCdxFileName(string cFile)
        {
            return XFullFileName(cFile, CDXFILE_EXT);
        }

        private static string XFullFileName(string cFile, string cExt)
        {
            uint nDot;
            cFile = AllTrim(cFile);
            if (!Instr("\\", cFile) && !Instr(":", cFile))
            {
                cFile = GLOcDATAPATH + cFile;
            }
            nDot = RAt(".", cFile);
            if (nDot > RAt("\\", cFile))
            {
                cFile = Left(cFile, nDot - 1);
            }
            return Upper(cFile + cExt);
        }

        /// <summary>
        /// Name of a scratch table in the temp folder, unique for this user; an old copy is
        /// removed first so CopyDB can create it.
        /// </summary>
        public static string XGetIvXxxFileName()
        {
            string cFile = GLOcTEMPPATH + "IVX" + PadL(AllTrim(GLOcUSERNO), 3, "0") + DATFILE_EXT;
            XDelAnyFile(cFile);
            return cFile;
        }

        /// <summary>Erases a file when it exists; true when it is gone afterwards.</summary>
        public static bool XDelAnyFile(string cFile)
        {
            cFile = AllTrim(cFile);
            if (Empty(cFile) || !File(cFile))
            {
                return true;
            }
            XSetReadWriteAttribute(cFile);
            return FErase(cFile);
        }

        public static bool XDelCdxFile(string cFile)
        {
            return XDelAnyFile(XGetCdxFileName(cFile));
        }

        public static bool XDelDatFile(string cFile)
        {
            return XDelAnyFile(XGetDatFileName(cFile));
        }

        /// <summary>Removes the files of former program versions (see XRemoveOldFiles).</summary>
        public static uint XDelOldFiles()
        {
            return XRemoveOldFiles(false);
        }

        /// <summary>
        /// Erases the work tables, indexes and merge files left in the temp folder. Files still
        /// open elsewhere cannot be erased and stay.
        /// </summary>
        public static uint XDelTemFiles()
        {
            __Array aFiles;
            uint nCount = 0;
            if (Empty(GLOcTEMPPATH))
            {
                return 0;
            }
            foreach (string cMask in new string[] { "*.KSH", "*.CDX", "*.WRK", "*.DBF", "*.FPT", "*.TXT", "*.PTF" })
            {
                aFiles = Directory(GLOcTEMPPATH + cMask, __Usual._NIL);
                for (int i = 1; i <= (int)ALen(aFiles); i++)
                {
                    if (XDelAnyFile(GLOcTEMPPATH + (string)aFiles[i - 1, 0]))
                    {
                        nCount++;
                    }
                }
            }
            return nCount;
        }

        /// <summary>
        /// Full name of the newest file matching the mask (folder and wildcard), or the mask's
        /// folder alone when nothing matches.
        /// </summary>
        public static string XGetMostRecent(string cMask)
        {
            __Array aFiles = Directory(cMask, __Usual._NIL);
            string cPath = Left(cMask, RAt("\\", cMask));
            string cNewest = "";
            string cStamp = "";
            string cThis;
            for (int i = 1; i <= (int)ALen(aFiles); i++)
            {
                cThis = DToS((__Date)aFiles[i - 1, 2]) + (string)aFiles[i - 1, 3];
                if (Empty(cNewest) || string.CompareOrdinal(cThis, cStamp) > 0)
                {
                    cStamp = cThis;
                    cNewest = (string)aFiles[i - 1, 0];
                }
            }
            return cPath + cNewest;
        }

        /// <summary>The user's documents folder, ending with a backslash.</summary>
        public static string XGetMyDocuments()
        {
            return XPlusBackSlash(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
        }

        /// <summary>The user's Downloads folder; the documents folder when there is none.</summary>
        public static string XDownLoadDir()
        {
            string cDir = XPlusBackSlash(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)) + "Downloads\\";
            if (System.IO.Directory.Exists(cDir))
            {
                return cDir;
            }
            return XGetMyDocuments();
        }

        /// <summary>
        /// Name of the display file of a report for this user in the temp folder, e.g. report 300
        /// for user 2 gives TEMP\R0300U2.PTF.
        /// </summary>
        public static string XGetReportPtfFile(__Usual nReportNo)
        {
            return GLOcTEMPPATH + "R" + StrZero(nReportNo, 4) + "U" + AllTrim(GLOcUSERNO) + ".PTF";
        }

        #region Index rebuilds of work files

        private static void XCdxBegin(object oIvServer)
        {
            Send(oIvServer, "DeleteOpenIndexFile");
            XDelAnyFile((string)IVarGet(oIvServer, "CdxFileName"));
            IVarPut(oIvServer, "FileDesc", IVarGet(oIvServer, "DatFileName"));
        }

        private static void XCdxEnd(object oIvServer, string cOrder)
        {
            Send(oIvServer, "CreateOrder");
            Send(oIvServer, "Commit");
            Send(oIvServer, "SetIndex", IVarGet(oIvServer, "CdxFileName"));
            if (!Empty(cOrder))
            {
                Send(oIvServer, "SetOrder", cOrder);
            }
        }

        /// <summary>Letter/merge work file (IVLETxxx): the order of CreateLetterIndex for cIndex.</summary>
        public static void XCdxLetxxx(object oIvServer, string cIndex)
        {
            CreateLetterIndex(oIvServer, cIndex);
        }

        /// <summary>Memo work file of the cash report: the orders of CreateReportIndex.</summary>
        public static void XCdxMemxxx(object oIvServer, string cReport)
        {
            CreateReportIndex(oIvServer, cReport);
        }

        /// <summary>Report temp file (DCRA, DCRN, SCHFORM): the orders of RebuildCdxIndexes.</summary>
        public static void XCdxTemxxx(object oIvServer, string cReport)
        {
            RebuildCdxIndexes(oIvServer, cReport);
        }

        /// <summary>Browse work file: with nParAct 1 the name order BrwOrd01 is built and set.</summary>
        public static void XCdxBrwxxx(object oServer, byte nParAct)
        {
            XUseFile oIvServer = XUnwrap(oServer) as XUseFile;
            XCdxBegin(oIvServer);
            if (nParAct == 1)
            {
                OrderIndexBuilder.BuildBrowseOrders(oIvServer, (string)oIvServer.CdxFileName);
            }
            XCdxEnd(oIvServer, "BrwOrd01");
        }

        /// <summary>
        /// Declaration work file (IVDCLxxx): nParAct 1 to 5 builds the order set of that number;
        /// the caller picks the order.
        /// </summary>
        public static void XCdxDclxxx(object oServer, byte nParAct)
        {
            XUseFile oIvServer = XUnwrap(oServer) as XUseFile;
            string cCdx;
            XCdxBegin(oIvServer);
            cCdx = (string)oIvServer.CdxFileName;
            switch (nParAct)
            {
                case 1: OrderIndexBuilder.BuildDeclarationOrders01(oIvServer, cCdx); break;
                case 2: OrderIndexBuilder.BuildDeclarationOrders02(oIvServer, cCdx); break;
                case 3: OrderIndexBuilder.BuildDeclarationOrders03(oIvServer, cCdx); break;
                case 4: OrderIndexBuilder.BuildDeclarationOrders04(oIvServer, cCdx); break;
                case 5: OrderIndexBuilder.BuildDeclarationOrders05(oIvServer, cCdx); break;
            }
            XCdxEnd(oIvServer, "");
        }

        /// <summary>
        /// Adds the search file order built by BuildSeaCdxIndex: the key block, its text and the
        /// order name, hiding deleted records. No block means no order.
        /// </summary>
        public static void Seaxxx(XUseFile oIvServer, string cCdxFileName, Codeblock cKey, string cTag, string cIndexName)
        {
            if (cKey == null)
            {
                return;
            }
            OrderIndexBuilder.TemFileIndex(oIvServer, cCdxFileName, cKey, cTag, cIndexName);
        }

        #endregion

        /// <summary>
        /// Creates the IVSYSTEM table with the structure the program keeps for it and one blank
        /// record; true when the file exists afterwards.
        /// </summary>
        public static bool CreateIvSystemFile(string cSystemFile)
        {
            XUseFile oSystem;
            if (!DbCreate(cSystemFile, XFileStructureArray("IVSYSTEM.KSH"), "DBFCDX"))
            {
                return false;
            }
            oSystem = new XUseFile(cSystemFile, " ", false, false, 0);
            if ((bool)oSystem.Used)
            {
                oSystem.Append();
                oSystem.Commit();
                oSystem.Close();
            }
            return File(cSystemFile);
        }

        #region FTP setup in the user INI file

        // Keys of the [FTP] section, in the order of the setup array.
        private static readonly string[] FtpKeys = { "User", "Password", "Folder", "Server", "Proxy", "Passive" };

        /// <summary>
        /// Reads the FTP setup from the [FTP] section of the INI file into { user, password,
        /// folder, server, proxy, passive ("1" or "0") }; missing keys give empty strings.
        /// </summary>
        public static __Array GetFTPSetup(string cIni)
        {
            __Array aSetup = new __Array();
            foreach (string cKey in FtpKeys)
            {
                AAdd(aSetup, cKey == "Password" ? XFtpUnprotect(XIniRead(cIni, "FTP", cKey)) : XIniRead(cIni, "FTP", cKey));
            }
            return aSetup;
        }

        /// <summary>
        /// Writes the setup array back to the [FTP] section, keeping other sections; the password
        /// is written encrypted for the Windows user.
        /// </summary>
        public static void SetFTPSetup(string cIni, __Array aSetup)
        {
            for (int i = 1; i <= FtpKeys.Length && i <= (int)ALen(aSetup); i++)
            {
                XIniWrite(cIni, "FTP", FtpKeys[i - 1], FtpKeys[i - 1] == "Password" ? XFtpProtect(AsString(aSetup[i - 1])) : AsString(aSetup[i - 1]));
            }
        }

        // The password as the INI file keeps it: encrypted for the Windows user (DPAPI), in base 64.
        private static string XFtpProtect(string cPassword)
        {
            return Empty(cPassword) ? cPassword : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(cPassword), null, DataProtectionScope.CurrentUser));
        }

        // A password that does not decrypt, as one saved by an earlier build, is read as it stands.
        private static string XFtpUnprotect(string cText)
        {
            try
            {
                return Empty(cText) ? cText : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(cText), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException)
            {
                return cText;
            }
            catch (CryptographicException)
            {
                return cText;
            }
        }

        private static string XIniRead(string cIni, string cSection, string cKey)
        {
            string cText = File(cIni) ? MemoRead(cIni) : "";
            bool lIn = false;
            foreach (string cRaw in cText.Replace("\r", "").Split('\n'))
            {
                string cLine = cRaw.Trim();
                if (cLine.StartsWith("["))
                {
                    lIn = string.Equals(cLine, "[" + cSection + "]", StringComparison.OrdinalIgnoreCase);
                }
                else if (lIn && cLine.IndexOf('=') > 0 &&
                    string.Equals(cLine.Substring(0, cLine.IndexOf('=')).Trim(), cKey, StringComparison.OrdinalIgnoreCase))
                {
                    return cLine.Substring(cLine.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        private static void XIniWrite(string cIni, string cSection, string cKey, string cValue)
        {
            var aLines = new System.Collections.Generic.List<string>();
            string cText = File(cIni) ? MemoRead(cIni) : "";
            int nSection = -1, nEnd = -1, nKey = -1;
            if (cText.Length > 0)
            {
                aLines.AddRange(cText.Replace("\r", "").TrimEnd('\n').Split('\n'));
            }
            for (int i = 0; i < aLines.Count; i++)
            {
                string cLine = aLines[i].Trim();
                if (cLine.StartsWith("["))
                {
                    if (nSection >= 0 && nEnd < 0)
                    {
                        nEnd = i;
                    }
                    if (string.Equals(cLine, "[" + cSection + "]", StringComparison.OrdinalIgnoreCase))
                    {
                        nSection = i;
                        nEnd = -1;
                    }
                }
                else if (nSection >= 0 && nEnd < 0 && cLine.IndexOf('=') > 0 &&
                    string.Equals(cLine.Substring(0, cLine.IndexOf('=')).Trim(), cKey, StringComparison.OrdinalIgnoreCase))
                {
                    nKey = i;
                }
            }
            if (nKey >= 0)
            {
                aLines[nKey] = cKey + "=" + cValue;
            }
            else if (nSection >= 0)
            {
                aLines.Insert(nEnd < 0 ? aLines.Count : nEnd, cKey + "=" + cValue);
            }
            else
            {
                aLines.Add("[" + cSection + "]");
                aLines.Add(cKey + "=" + cValue);
            }
            MemoWrit(cIni, string.Join("\r\n", aLines) + "\r\n");
        }

        #endregion

        #region Exports

        /// <summary>
        /// Writes every record of a table to an open CSV file: a header line with the field names
        /// when lHeader is set, then one line per record, text quoted. cPrefix, when not "XX",
        /// starts each line (the form code of the state reports); lDeleted also writes deleted
        /// records. The progress bar advances one unit per record.
        /// </summary>
        public static unsafe bool DBF2CSV(object oServer, void* pHand, bool lHeader, string cPrefix, bool lDeleted, XProgressBar oPrintBar)
        {
            IntPtr hFile = (IntPtr)pHand;
            __Array aStruct;
            string cLine;
            uint nFields;
            oServer = XUnwrap(oServer);
            aStruct = (__Array)Send(oServer, "DbStruct");
            nFields = ALen(aStruct);
            if (lHeader)
            {
                cLine = __StringEquals(cPrefix, "XX") ? "" : "\"FORM\",";
                for (int i = 1; i <= (int)nFields; i++)
                {
                    cLine += (i > 1 ? "," : "") + "\"" + AllTrim((string)aStruct[i - 1, 0]) + "\"";
                }
                FWrite(hFile, cLine + CRLF);
            }
            if (oPrintBar != null)
            {
                oPrintBar.UnitSize = 1;
                oPrintBar.Range32 = new VO.Range(1, Max(1, IVarGet(oServer, "RecCount")));
                oPrintBar.Position = 1;
            }
            Send(oServer, "GoTop");
            while (!(bool)IVarGet(oServer, "EoF"))
            {
                if (lDeleted || !(bool)IVarGet(oServer, "Deleted"))
                {
                    cLine = __StringEquals(cPrefix, "XX") ? "" : "\"" + cPrefix + "\",";
                    for (int i = 1; i <= (int)nFields; i++)
                    {
                        cLine += (i > 1 ? "," : "") + XUtoC(Send(oServer, "FIELDGET", i), true);
                    }
                    FWrite(hFile, cLine + CRLF);
                }
                if (oPrintBar != null)
                {
                    oPrintBar.Advance();
                }
                Send(oServer, "Skip", 1);
            }
            return true;
        }

        /// <summary>
        /// Exports the browse grid to a CSV file Excel opens: the captions of the structure array
        /// (element 5, else the field name) as header, then the rows of the data array, or the
        /// records of the table when the grid was built from a table. Asks before overwriting.
        /// </summary>
        public static bool XBrowser2Excel(__Array aBStruct, __Array aBData, object oBrowseDB, string cFileName, XProgressBar oPrintBar)
        {
            IntPtr hFile;
            string cLine;
            uint nCols = ALen(aBStruct);
            oBrowseDB = XUnwrap(oBrowseDB);
            cFileName = AllTrim(cFileName);
            if (Empty(cFileName))
            {
                MsgBox("You must enter a file name.", "Blank File Name");
                return false;
            }
            if (RAt(".", cFileName) <= RAt("\\", cFileName))
            {
                cFileName += ".CSV";
            }
            if (File(cFileName) && !YesNoBox("File " + cFileName + " exists.  Do you wish to replace it?", "Export"))
            {
                return false;
            }
            hFile = FCreate(cFileName);
            if (hFile == IntPtr.Zero || hFile == (IntPtr)(-1))
            {
                MsgBox("Cannot create " + cFileName, "Export");
                return false;
            }
            cLine = "";
            for (int i = 1; i <= (int)nCols; i++)
            {
                __Array aCol = (__Array)aBStruct[i - 1];
                cLine += (i > 1 ? "," : "") + XUtoC(ALen(aCol) >= 5 && !Empty(aCol[4]) ? aCol[4] : aCol[0], true);
            }
            FWrite(hFile, cLine + CRLF);
            if (aBData != null && ALen(aBData) > 0)
            {
                for (int nRow = 1; nRow <= (int)ALen(aBData); nRow++)
                {
                    cLine = "";
                    for (int i = 1; i <= (int)nCols; i++)
                    {
                        cLine += (i > 1 ? "," : "") + XUtoC(aBData[nRow - 1, i - 1], true);
                    }
                    FWrite(hFile, cLine + CRLF);
                }
            }
            else if (oBrowseDB != null)
            {
                Send(oBrowseDB, "GoTop");
                while (!(bool)IVarGet(oBrowseDB, "EoF"))
                {
                    cLine = "";
                    for (int i = 1; i <= (int)nCols; i++)
                    {
                        cLine += (i > 1 ? "," : "") + XUtoC(Send(oBrowseDB, "FIELDGET", ((__Array)aBStruct[i - 1])[0]), true);
                    }
                    FWrite(hFile, cLine + CRLF);
                    if (oPrintBar != null)
                    {
                        oPrintBar.Advance();
                    }
                    Send(oBrowseDB, "Skip", 1);
                }
            }
            FClose(hFile);
            MsgBox("The data was written to " + cFileName + ".", "Export Complete");
            return true;
        }

        /// <summary>
        /// Writes the merge work file to a text file for a word processor or mail house. cType
        /// "M" (merge) or "Z" (postal file) only changes the message; cFormat: "C" comma
        /// delimited, "CN" comma delimited with the notes field, "D" tab delimited, "F" fixed
        /// width. The first line holds the field names except in the fixed format. lAsk asks
        /// before replacing an existing file.
        /// </summary>
        public static bool XMergeOut(string cType, string cFormat, object oFile, string cFileName, bool lAsk, XProgressBar oPrintBar)
        {
            XUseFile oServer = XUnwrap(oFile) as XUseFile;
            IntPtr hFile;
            __Array aStruct;
            string cLine, cSep, cName;
            bool lFixed, lNotes;
            uint nFields;
            cFormat = Upper(AllTrim(cFormat));
            cFileName = AllTrim(cFileName);
            lFixed = cFormat == "F";
            lNotes = Instr("N", cFormat);
            cSep = cFormat == "D" ? "\t" : ",";
            if (Empty(cFileName) || oServer == null)
            {
                return false;
            }
            if (lAsk && File(cFileName) && !YesNoBox("File " + cFileName + " exists.  Do you wish to replace it?", "Merge File Output"))
            {
                return false;
            }
            hFile = FCreate(cFileName);
            if (hFile == IntPtr.Zero || hFile == (IntPtr)(-1))
            {
                MsgBox("Cannot create " + cFileName, "Merge File Output");
                return false;
            }
            aStruct = (__Array)oServer.DbStruct;
            nFields = ALen(aStruct);
            if (!lFixed)
            {
                cLine = "";
                for (int i = 1; i <= (int)nFields; i++)
                {
                    cName = AllTrim((string)aStruct[i - 1, 0]);
                    if ((string)aStruct[i - 1, 1] == "M" && !lNotes)
                    {
                        continue;
                    }
                    cLine += (cLine.Length > 0 ? cSep : "") + (cSep == "," ? "\"" + cName + "\"" : cName);
                }
                FWrite(hFile, cLine + CRLF);
            }
            if (oPrintBar != null)
            {
                oPrintBar.UnitSize = 1;
                oPrintBar.Range32 = new VO.Range(1, Max(1, oServer.RecCount));
                oPrintBar.Position = 1;
            }
            oServer.GoTop();
            while (!(bool)oServer.EoF)
            {
                if (!(bool)oServer.Deleted)
                {
                    cLine = "";
                    for (int i = 1; i <= (int)nFields; i++)
                    {
                        string cFieldType = (string)aStruct[i - 1, 1];
                        __Usual uValue = oServer.FIELDGET(i);
                        if (cFieldType == "M" && !lNotes)
                        {
                            continue;
                        }
                        if (lFixed)
                        {
                            cLine += PadR(cFieldType == "N" ? Str(uValue, aStruct[i - 1, 2], aStruct[i - 1, 3]) : XUtoC(uValue, false), aStruct[i - 1, 2]);
                        }
                        else if (cSep == ",")
                        {
                            cLine += (i > 1 ? cSep : "") + XUtoC(uValue, true);
                        }
                        else
                        {
                            cLine += (i > 1 ? cSep : "") + StrTran(StrTran(XUtoC(uValue, false), "\t", " "), CRLF, " ");
                        }
                    }
                    FWrite(hFile, cLine + CRLF);
                }
                if (oPrintBar != null)
                {
                    oPrintBar.Advance();
                }
                oServer.Skip(1);
            }
            FClose(hFile);
            MsgBox((cType == "Z" ? "The postal file" : "The merge file") + " was written to " + cFileName + ".", "Merge File Output");
            return true;
        }

        /// <summary>
        /// Checks the merge work file against the structure the program keeps for it; when a
        /// field is missing or differs, the file is erased so the next merge creates it anew.
        /// </summary>
        public static bool XCheckMergeStruct()
        {
            string cFile = XGetDatFileName("IVLET000");
            __Array aWanted = XFileStructureArray("IVLET000.KSH");
            __Array aHave;
            XUseFile oFile;
            bool lSame = true;
            if (!File(cFile))
            {
                return true;
            }
            if (LetterWorkFile != null)
            {
                LetterWorkFile.Close();
                LetterWorkFile = null;
            }
            oFile = new XUseFile(cFile, " ", false, false, 0);
            if (!(bool)oFile.Used)
            {
                return false;
            }
            aHave = (__Array)oFile.DbStruct;
            oFile.Close();
            for (int i = 1; i <= (int)ALen(aWanted) && lSame; i++)
            {
                int nPos = 0;
                for (int j = 1; j <= (int)ALen(aHave) && nPos == 0; j++)
                {
                    if (Upper(AllTrim((string)aHave[j - 1, 0])) == Upper(AllTrim((string)aWanted[i - 1, 0])))
                    {
                        nPos = j;
                    }
                }
                lSame = nPos > 0 && __Usual.__InexactEquals(aHave[nPos - 1, 1], aWanted[i - 1, 1]) && __Usual.__InexactEquals(aHave[nPos - 1, 2], aWanted[i - 1, 2]);
            }
            if (!lSame)
            {
                XDelDatFile(cFile);
                XDelCdxFile(cFile);
            }
            return lSame;
        }

        #endregion

        /// <summary>The object inside a boxed usual, or the object itself.</summary>
        private static object XUnwrap(object o)
        {
            return o is __Usual u ? __Usual.ToObject(u) : o;
        }
    }
}
