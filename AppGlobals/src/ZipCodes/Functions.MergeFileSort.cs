/*
 * Rebuilds the shared LetterWorkFile in a chosen record order and also provides small helpers for
 * files, notes, numbering and drawing. XMergeFileSort copies the work file to a sibling temp file,
 * empties it and appends the records back, either in index order or in a pairwise swapped order,
 * then erases the temp file. XOpenLetWrk and XMergeFileZap open the same shared work file on first
 * use, and the zap asks for confirmation before clearing it. The other helpers rename files after
 * resetting attributes, split note text into fixed-size records, list work files from the data and
 * temp paths, convert LF line endings to CRLF, and hand out counters from a shared numbering
 * record under a lock.
 */
using System;
using System.Collections.Generic;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Win32 = VOWin32APILibrary.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// A cSort of "4" selects the shuffle path. Any other code is mapped to an order name,
        /// indexed and used for sorting. On both paths the work file ends up holding the same
        /// records in a new physical order.
        /// </summary>
        public static void XMergeFileSort(string cSort, XFixedText oFxHelp, FileSpec oFileSpec)
        {
            string cLetMrg, cLetTem, cName, cPath;

            // INITIALLY SORT INDEXED LETWRK MERGE DATAFILE

            if (cSort != "4")			// NOT SHUFFLE
            {
                // The order name stays in the global GLOcLETORDER after return. With this order
                // active, CopyDB below writes the records in index order, so appending them back
                // leaves the work file physically sorted.
                GLOcLETORDER = (string)XLetOrdName(cSort);
                oFxHelp.Buffer = "... INDEXING " + GLOcLETORDER + " ...";
                CreateLetterIndex(LetterWorkFile, cSort);
                LetterWorkFile.SetOrder(GLOcLETORDER);
            }

            // COPY LETSORT MERGE DATA FILE TO TEMP FILE

            cName   = (string)oFileSpec.FileName;
            cPath   = (string)oFileSpec.FullPath;
            cLetMrg = cName + ".WRK is the program's internal mail merge file, in Foxpro 2.6 format.  You can rename this file and give it a \".DBF\" extension, which will allow it to be opened in other programs such as Word or Excel.";
            oFxHelp.Buffer = "... SORTING ..." + CRLF + cLetMrg;

            // The temp name puts "TEM" after the last backslash. For example, C:\DATA\LET01.WRK
            // becomes C:\DATA\TEMLET01.WRK. With no backslash RAt gives 0, so "TEM" is put in
            // front of the whole path.
            uint nAt = RAt("\\", cPath);
            cLetTem = SubStr3(cPath, 1, nAt) + "TEM" + SubStr2(cPath, nAt + 1);

            // Copy, then zap, then clear the index, all before any append. The shuffle loop relies
            // on the work file starting empty, because its RecCount is compared with the temp
            // file's count to know when all records are written. ClearIndex leaves appended
            // records in the order they arrive.
            LetterWorkFile.CopyDB(cLetTem);
            LetterWorkFile.Zap();
            LetterWorkFile.ClearIndex();
            oFxHelp.Buffer = "appending from " + cLetTem + CRLF + cLetMrg;

            if (__StringEquals(cSort, "4"))				// SHUFFLE
            {
                // CHOP-UP WITHOUT TEMP FILE DUPLICATION

                XUseFile oIvlet = new XUseFile(cLetTem, __Usual._NIL, false, false);
                DataServer oTemp = oIvlet;
                DataServer oLetWrk = LetterWorkFile;

                // DBStruct has one row per field, so its length is the field count. Fields are
                // copied by position, which works because the temp file is a CopyDB copy of the
                // work file with the same layout.
                __Array aFieldNames = (__Array)oTemp.DBStruct;
                uint nFieldCount = ALen(aFieldNames);
                __Array aFieldValues = ArrayNew(nFieldCount);

                // Each pass reads and appends four records, two pairs each taken second record
                // first: forward to the next pair, back one, forward three, back one. Records come
                // out as 2, 1, 4, 3, 6, 5 and so on, every temp record once; the shuffle ends when
                // all of them are written.
                while ((int)oLetWrk.RecCount < (int)oTemp.RecCount)
                {
                    // soft sequential pull from temp-file

                    for (byte nPhase = 1; nPhase <= 4; nPhase++)
                    {
                        // When a skip runs past the last record, or every record is written
                        // already, nothing is copied for that phase. The first pass starts on
                        // record 1, later passes on the first record of the last pair written.
                        if (nPhase == 1)
                            oTemp.Skip((int)oLetWrk.RecCount > 0 ? 3 : 1);
                        else if (nPhase == 2)		// chop temp-file back 1 record
                            oTemp.Skip(-1);
                        else if (nPhase == 3)		// chop forward 3 records
                            oTemp.Skip(3);
                        else if (nPhase == 4)		// chop back 1 record
                            oTemp.Skip(-1);

                        if ((bool)oTemp.EoF || (int)oLetWrk.RecCount == (int)oTemp.RecCount)
                        {
                            continue;
                        }

                        // use four modes to roughly imitate a many-deck shuffle
                        // move from temp file into muffling bucket

                        for (uint nFieldNum = 1; nFieldNum <= nFieldCount; nFieldNum++)
                        {
                            // The buffer is overwritten in full for each record, so it can be
                            // reused across phases and passes.
                            aFieldValues[(int)nFieldNum - 1] = oTemp.FIELDGET(nFieldNum);
                        }

                        // write out temp record to randomize disk file

                        LetterWorkFile.NoLockAppend();
                        for (uint nFieldNum = 1; nFieldNum <= nFieldCount; nFieldNum++)
                        {
                            __Usual uFieldValue = aFieldValues[(int)nFieldNum - 1];
                            oLetWrk.FIELDPUT(nFieldNum, uFieldValue);
                        }

                        // blank-out company field when the key is "I"

                        if (__Usual.__InexactEquals(oLetWrk.FIELDGET(FieldNames._key), "I"))
                        {
                            // The test uses the xBase "=" comparison. Under SetExact(false) it
                            // also matches longer key values that begin with I.
                            oLetWrk.FIELDPUT(PersonFields._company, Space(0));
                        }
                    }
                }
                // The temp file is closed here so that the FErase below acts on a file this method
                // no longer holds open.
                oTemp.Close();

                // END CHOP-UP
            }
            else
            {
                // Records come back in the order CopyDB wrote them, which is the indexed order
                // chosen above.
                LetterWorkFile.AppendDB(cLetTem);
            }

            // Runs on both paths, so the TEM copy never outlives this call when the erase
            // succeeds.
            FErase(cLetTem);
        }

        /// <summary>
        /// Returns true when the file is already empty, because nothing needs clearing. Returns
        /// false when the user declines, and otherwise returns the result of Zap. The work file is
        /// opened lazily, as in XOpenLetWrk.
        /// </summary>
        public static bool XMergeFileZap()
        {
            if (LetterWorkFile is null)
                LetterWorkFile = new XUseFile("IVLET000", "", false, false, 0, false);

            if (__Usual.__InexactEquals(((DataServer)LetterWorkFile).RecCount, 0))		// empty file
            {
                MsgBox("Merge File is Blank", "Empty Merge File");
                return true;
            }

            bool lOK = false;
            // The picture "9,999,999" with LTrim turns a count of 12345 into "12,345" in the
            // prompt.
            if (YesNoBox("The current merge file contains " + LTrim(Transform(((DataServer)LetterWorkFile).RecCount, "9,999,999")) + " records.  Are you sure you wish to clear these records from the merge file?", "Confirm Merge File Deletion"))
                lOK = (bool)LetterWorkFile.Zap();
            return lOK;
        }

        /// <summary>
        /// Repeated calls keep the existing LetterWorkFile instance. Only the first call opens it.
        /// </summary>
        public static void XOpenLetWrk()
        {
            if (LetterWorkFile is null)
                LetterWorkFile = new XUseFile("IVLET000", "", false, false, 0, false);
        }

        #region Rename files

        /// <summary>
        /// Both names are trimmed first. The rename is refused when the target already exists and
        /// fails when the source is missing. The source's attributes are reset before renaming.
        /// True is returned only after a successful FRename.
        /// </summary>
        public static bool XRenAnyFile(string cOldFile, string cNewFile)
        {
            cOldFile = AllTrim(cOldFile);
            cNewFile = AllTrim(cNewFile);
            if (!File(cNewFile))				// target file does not exist yet on this path
            {
                if (File(cOldFile))			// source file exists
                {
                    if (XSetReadWriteAttribute(cOldFile))
                    {
                        if (!FRename(cOldFile, cNewFile))			// source to target
                        {
                            MsgBox(cOldFile + " -> " + cNewFile + " .. Cannot rename file", "File Rename Error");
                            return false;
                        }
                    }
                    else
                    {
                        // XSetReadWriteAttribute has already shown its own error message, so none
                        // is shown here.
                        return false;
                    }
                }
                else
                {
                    MsgBox(cOldFile + " .. does not exist. Cannot rename file", "File Rename Error");
                    return false;
                }
            }
            else
            {
                MsgBox(cNewFile + " .. exists. Cannot rename to this file", "File Rename Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the note text as 240-character blocks, one record per block, keyed by key plus
        /// client number and numbered by a three-wide counter. Existing records for the key are
        /// overwritten in place, new ones are appended when they run out, and leftover old records
        /// are deleted. For example, 500 characters give blocks of 240, 240 and 20 with counts "
        /// 1", "  2" and "  3". The result is true on every path.
        /// </summary>
        public static bool XSaveNote(string cKey, string cClientNo, string cNotPad, XUseFile oNotePad)
        {
            uint nLenNot, nPos = 1, nBytes;
            int nLineNum = 1;
            uint nBlockSize = 240;
            string cBlock;
            DataServer oNote = oNotePad;

            nLenNot = SLen(cNotPad);
            oNotePad.SetOrder("FILE");
            oNote.Seek(cKey + cClientNo, false, false);
            while (nPos <= nLenNot)
            {
                // Once the scan passes the key's records, every later block is appended. After an
                // append, Skip(1) moves to EoF, so this branch keeps being taken.
                if ((bool)oNote.EoF || __Usual.__InexactNotEquals(oNote.FIELDGET(PersonFields._nkey) + oNote.FIELDGET(PersonFields._nano), cKey + cClientNo))
                {
                    oNotePad.LockAppend();
                    oNotePad.XReplQ();	// initialize ^Q, ^DT, ^UID, ^MID, ^TS, ^CLASS, & ^DELETED
                }
                else
                {
                    oNotePad.RecLock();
                }

                // The last block takes only what remains. With 500 characters and nPos at 481,
                // nBytes is 500 + 1 - 481 = 20.
                nBytes = Math.Min(nBlockSize, nLenNot + 1 - nPos);
                cBlock = SubStr3(cNotPad, nPos, nBytes);
                oNote.FIELDPUT(PersonFields._nkey, cKey);
                oNote.FIELDPUT(PersonFields._nano, cClientNo);
                oNote.FIELDPUT(PersonFields._ncnt, Str2(nLineNum, 3));
                oNote.FIELDPUT(PersonFields._npad, cBlock);
                oNotePad.XReplDT();
                oNotePad.RecUnLockCommit();

                nLineNum++;
                nPos += nBytes;
                oNote.Skip(1);
            }
            // Removes records left over from a longer earlier note. If it used five records and
            // the new text needs three, records four and five are deleted.
            while (__Usual.__InexactEquals(oNote.FIELDGET(PersonFields._nkey) + oNote.FIELDGET(PersonFields._nano), cKey + cClientNo) && !(bool)oNote.EoF)
            {
                oNotePad.XDelete();
                oNote.Skip(1);
            }

            return true;
        }

        #endregion

        #region Client / Project / Distributor file manipulation security/permissions

        /// <summary>
        /// The path is converted to a native string. The list records the allocations so that the
        /// finally block can release them. A missing file returns true, since there is nothing to
        /// change.
        /// </summary>
        public static bool XSetReadWriteAttribute(string cTarget)
        {
            List<IntPtr> upFilePathAndName = new List<IntPtr>();
            try
            {
                cTarget = AllTrim(cTarget);
                if (File(cTarget))
                {
                    if (!Win32.SetFileAttributes(new __Psz(CompilerServices.String2Psz(cTarget, upFilePathAndName)), 128))	// FILE_ATTRIBUTE_NORMAL
                    {
                        MsgBox(cTarget + " .. Cannot set Read-Write attribute", "File Attribute Set Error");
                        return false;
                    }
                }
            }
            finally
            {
                CompilerServices.String2PszRelease(upFilePathAndName);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Returns Directory() rows with the full path put in front of each name in the first
        /// column. For "PTF", the *.PTF files from the data path come before those from the temp
        /// path. For "LET", the patterns are LET*.WRK and LET*.CDX. Any other prefix uses *.KSH and
        /// *.CDX. The order is data-path work files, data-path indexes, temp-path work files, then
        /// temp-path indexes.
        /// </summary>
        public static __Array XTempDir(string cFileName)
        {
            __Array aDirectory;

            if (__StringEquals(cFileName, "PTF"))		// project transfer files
            {
                aDirectory = Directory(GLOcDATAPATH + "*.PTF", __Usual._NIL);			// in DATAPATH
                for (ushort nDir = 1; nDir <= ALen(aDirectory); nDir++)
                {
                    aDirectory[nDir - 1, 0] = GLOcDATAPATH + aDirectory[nDir - 1, 0];
                }

                // AND IN TEMPPATH
                __Array aDirectoryPTF = Directory(GLOcTEMPPATH + "*.PTF", __Usual._NIL);		// in TEMPPATH
                for (ushort nDir = 1; nDir <= ALen(aDirectoryPTF); nDir++)
                {
                    aDirectoryPTF[nDir - 1, 0] = GLOcTEMPPATH + aDirectoryPTF[nDir - 1, 0];
                    // AAdd appends the whole row, so each added entry keeps all the Directory()
                    // columns.
                    AAdd(aDirectory, aDirectoryPTF[nDir - 1]);
                }
            }
            else
            {
                // First, gather *.WRK/*.KSH files and indexes
                aDirectory = Directory(GLOcDATAPATH + cFileName + (__StringEquals(cFileName, "LET") ? "*.WRK" : "*.KSH"), __Usual._NIL);   	// in DATAPATH
                for (ushort nDir = 1; nDir <= ALen(aDirectory); nDir++)
                {
                    aDirectory[nDir - 1, 0] = GLOcDATAPATH + aDirectory[nDir - 1, 0];
                }
                __Array aDirectoryCDX = Directory(GLOcDATAPATH + cFileName + "*.CDX", __Usual._NIL);   	// in DATAPATH
                for (ushort nDir = 1; nDir <= ALen(aDirectoryCDX); nDir++)
                {
                    aDirectoryCDX[nDir - 1, 0] = GLOcDATAPATH + aDirectoryCDX[nDir - 1, 0];
                    AAdd(aDirectory, aDirectoryCDX[nDir - 1]);
                }

                // Now gather files from TEMPPATH
                __Array aDirectoryWRK = Directory(GLOcTEMPPATH + cFileName + (__StringEquals(cFileName, "LET") ? "*.WRK" : "*.KSH"), __Usual._NIL);  // in TEMPPATH
                for (ushort nDirWrk = 1; nDirWrk <= ALen(aDirectoryWRK); nDirWrk++)
                {
                    aDirectoryWRK[nDirWrk - 1, 0] = GLOcTEMPPATH + aDirectoryWRK[nDirWrk - 1, 0];
                    AAdd(aDirectory, aDirectoryWRK[nDirWrk - 1]);
                }
                __Array aDirectoryWRKCDX = Directory(GLOcTEMPPATH + cFileName + "*.CDX", __Usual._NIL);           // in TEMPPATH
                for (ushort nDirWrk = 1; nDirWrk <= ALen(aDirectoryWRKCDX); nDirWrk++)
                {
                    aDirectoryWRKCDX[nDirWrk - 1, 0] = GLOcTEMPPATH + aDirectoryWRKCDX[nDirWrk - 1, 0];
                    AAdd(aDirectory, aDirectoryWRKCDX[nDirWrk - 1]);
                }
            }

            return aDirectory;
        }

        #region Utility for Listing

        /// <summary>
        /// A first pass reads 2048-byte chunks until a short read and flags the file as LF-only. If
        /// it is not flagged, the file is left untouched and false is returned. Otherwise every LF
        /// is rewritten as CRLF into a temp file, the original is erased, and the temp file is
        /// renamed into its place.
        /// </summary>
        public static bool XUnix2DOS(string cInFile)
        {
            IntPtr nInHandle, nOutHandle;
            uint nAt, nBytesIn, nChunk;
            bool lUnix;
            string cLine, cOutLine, cTempFile;

            nChunk = 2048;
            // The first dot sets the base name, so C:\LIST\OUT.TXT gives C:\LIST\OUT.XXU. A name
            // with no dot simply gets ".XXU" added.
            nAt = At(".", cInFile);
            if (nAt == 0)
            {
                nAt = SLen(cInFile) + 1;
            }
            cTempFile = SubStr3(cInFile, 1, nAt - 1) + ".XXU";
            nInHandle = FOpen(cInFile, 0);
            cLine = Space(nChunk);
            lUnix = false;
            nBytesIn = nChunk;
            while (nBytesIn == nChunk)
            {
                DoEvents();
                nBytesIn = FRead(nInHandle, ref cLine, nChunk);
                // Each chunk is tested on its own. A chunk that contains any CRLF does not set the
                // flag, even if it also holds bare LFs.
                if (At("\n", cLine) > 0 && At(CRLF, cLine) == 0)
                {
                    lUnix = true;
                }
            }
            if (!lUnix)
            {
                FClose(nInHandle);
                return false;
            }
            FSeek(nInHandle, 0, FS_SET);
            nOutHandle = FCreate(cTempFile, 0);
            while (!FEof(nInHandle))
            {
                DoEvents();
                cLine = FReadStr(nInHandle, nChunk);
                cOutLine = StrTran(cLine, "\n", CRLF);
                FWrite(nOutHandle, cOutLine);
                cOutLine = Space(0);
            }
            FClose(nInHandle);
            FClose(nOutHandle);
            // If the erase fails, the .XXU file stays on disk and false is returned.
            if (FErase(cInFile))
            {
                FRename(cTempFile, cInFile);
                return true;
            }

            return false;
        }

        #endregion

        #region Number Generator

        /// <summary>
        /// Returns 0 when the symbol matches none of the four counters, but the record is still
        /// locked and unlocked. Output and letter numbers wrap from 999999 back to 1. For example,
        /// a stored 999999 yields 1 and stores 1. Group and communication numbers keep counting up.
        /// </summary>
        public static uint XGiveMeANumber(__Symbol sNumTip)
        {
            // generate a number for database use
            uint nRet = 0;
            DataServer oNumber = GLOoIVNUMBER;

            // The read, increment and write happen under one record lock, so concurrent callers
            // each get a distinct value.
            GLOoIVNUMBER.RecLock();
            if (sNumTip == PersonFields._plg)				/* project group numbers.	*/
            {
                nRet = (uint)(oNumber.FIELDGET(PersonFields._f70plg) + 1);
                oNumber.FIELDPUT(PersonFields._f70plg, nRet);
            }
            else if (sNumTip == PersonFields._unq)			/* universal communication numbers.	*/
            {
                nRet = (uint)(oNumber.FIELDGET(PersonFields._f70unq) + 1);
                oNumber.FIELDPUT(PersonFields._f70unq, nRet);
            }
            else if (sNumTip == PersonFields._ino)			/* output records.      		*/
            {
                nRet = (uint)(oNumber.FIELDGET(PersonFields._f70ino) + 1);
                if (nRet > 999999)
                {
                    nRet = 1;
                }
                oNumber.FIELDPUT(PersonFields._f70ino, nRet);
            }
            else if (sNumTip == PersonFields._tno)         /* letter numbers.    */
            {
                nRet = (uint)(oNumber.FIELDGET(PersonFields._f70tno) + 1);
                if (nRet > 999999)
                {
                    nRet = 1;
                }
                oNumber.FIELDPUT(PersonFields._f70tno, nRet);
            }
            GLOoIVNUMBER.RecUnLockCommit();

            return nRet;
        }

        #endregion

        #region GDI functions

        /// <summary>
        /// Draws the bitmap stretched over the window's whole client area. The steps are: select it
        /// into a memory DC with the target's mapping mode, read its size, StretchBlt, restore the
        /// old object, and release the DC and the struct buffer.
        /// </summary>
        public static unsafe void StrechedBitMap(void* hWnd, void* hDC, void* hBmp)
        {
            _winRECT cClientRect;
            void* cMemDC, cOldBMP;

            _WINBITMAP* pBitMap = (_WINBITMAP*)(void*)MemAlloc((uint)sizeof(_WINBITMAP));

            Win32.GetClientRect(hWnd, &cClientRect);
            cMemDC = Win32.CreateCompatibleDC(hDC);
            // The previous object is kept so that it can be selected back before DeleteDC.
            cOldBMP = Win32.SelectObject(cMemDC, hBmp);
            Win32.SetMapMode(cMemDC, Win32.GetMapMode(hDC));
            Win32.GetObject(hBmp, sizeof(_WINBITMAP), pBitMap);
            // GetClientRect gives left and top as 0, so right and bottom serve directly as the
            // destination width and height.
            Win32.StretchBlt(hDC, cClientRect.left, cClientRect.top, cClientRect.right, cClientRect.bottom,
                cMemDC, 0, 0, pBitMap->bmWidth, pBitMap->bmHeight, 0x00CC0020);	// SRCCOPY

            Win32.SelectObject(cMemDC, cOldBMP);
            Win32.DeleteDC(cMemDC);
            MemFree((IntPtr)pBitMap);
        }

        #endregion

        #region Federal elections

        /// <summary>
        /// Only four fixed state and district pairs match. A match shows a message titled with
        /// XStateCode's result and the trimmed district. For example, "PA" and 5 give Str2 "  5",
        /// which is trimmed to "5". The method returns true only for a match.
        /// </summary>
        public static bool XCustomerOpponent(string cState, int nDistrict)
        {
            string cOpponent = "";

            if (__StringEquals(cState, "PA") && nDistrict == 5)
                cOpponent = "Hartwell";
            else if (__StringEquals(cState, "OH") && nDistrict == 7)
                cOpponent = "Pendleton";
            else if (__StringEquals(cState, "FL") && nDistrict == 15)
                cOpponent = "Calloway";
            else if (__StringEquals(cState, "IA") && nDistrict == 1)
                cOpponent = "Ainsworth";
            else
                cOpponent = Space(0);

            if (!Empty(cOpponent))
            {
                MsgBox(cOpponent + " opponent.", XStateCode(cState) + " " + LTrim(Str2(nDistrict, 3)));
            }

            return !Empty(cOpponent);
        }

        #endregion
    }
}
