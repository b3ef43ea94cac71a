/*
 * Gathers general helpers and readers for branch records. Array helpers join typed values into a
 * comma list, copy to a fixed length, scan for a matching row and look up descriptions. LongBeep
 * and ShortBeep sound beeps, and XDIBFromBitmap turns a bitmap handle into a packed
 * device-independent bitmap in global memory. The remaining functions read the shared GLOoIVBRANCH
 * server, moving its record pointer to BranchRecordNumber or to nBranchNo + 1 before each read.
 * XBranchArray, XBranchCount and XBranchSingle restore the pointer afterwards, but the others
 * leave it moved. XBranchGlobals and XBranchSingle set global flags that other code reads.
 */
using System;
using VO;
using XSharp;
using static VOWin32APILibrary.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Joins aParams into one comma-separated string with no spaces, formatting each value by
        /// its code in aTypes: C is trimmed through CommaStr, N goes through XNoTrailZero, D is
        /// DToS (YYYYMMDD) and L goes through LogicalToYesNo. The element count comes from aParams,
        /// so aTypes must be at least as long. An empty aParams gives an empty string.
        /// </summary>
        public static string XArray2String(__Array aParams, __Array aTypes)
        {
            string cTemp = "";
            string cReturn = "";
            if (ACount(aParams) == 0)
            {
                return Space(0);
            }
            if (__Usual.__InexactEquals(aTypes[0], "C"))
            {
                cReturn = RTrim(CommaStr((string)aParams[0]));
            }
            else if (__Usual.__InexactEquals(aTypes[0], "N"))
            {
                cReturn = XNoTrailZero((__Float)aParams[0]);
            }
            else if (__Usual.__InexactEquals(aTypes[0], "D"))
            {
                cReturn = RTrim(DToS((__Date)aParams[0]));
            }
            else if (__Usual.__InexactEquals(aTypes[0], "L"))
            {
                cReturn = LogicalToYesNo((bool)aParams[0]);
            }
            // The first element is handled above with no leading comma, so the loop starts at the
            // second and puts a comma before each later value.
            for (uint nEle = 2; nEle <= ALen(aParams); nEle++)
            {
                if (__Usual.__InexactEquals(aTypes[(int)nEle - 1], "C"))
                {
                    cTemp = RTrim(CommaStr((string)aParams[(int)nEle - 1]));
                }
                else if (__Usual.__InexactEquals(aTypes[(int)nEle - 1], "N"))
                {
                    cTemp = XNoTrailZero((__Float)aParams[(int)nEle - 1]);
                }
                else if (__Usual.__InexactEquals(aTypes[(int)nEle - 1], "D"))
                {
                    cTemp = RTrim(DToS((__Date)aParams[(int)nEle - 1]));
                }
                else if (__Usual.__InexactEquals(aTypes[(int)nEle - 1], "L"))
                {
                    cTemp = LogicalToYesNo((bool)aParams[(int)nEle - 1]);
                }
                cReturn += ("," + cTemp);
            }
            return cReturn;
        }
 
        /// <summary>
        /// Returns a new array of exactly nParNum elements. It copies the first elements of aParAry
        /// up to that length; when the source is shorter, the remaining slots keep the NIL that
        /// ASize fills in.
        /// </summary>
        public static __Array XArrayCopy(__Array aParAry, uint nParNum)
        {
            uint nEle;
            __Array aTemp = new __Array(new __Usual[0]);
            ASize(aTemp, nParNum);
            uint dwSize = ALen(aParAry);
            for (nEle = 1; nEle <= nParNum; nEle++)
            {
                if (nEle <= dwSize)
                {
                    aTemp[(int)nEle - 1] = aParAry[(int)nEle - 1];
                }
            }
            return aTemp;
        }
 
        /// <summary>
        /// Returns the 1-based row of the first sub-array in aTarget whose first ALen(aSearch)
        /// elements all equal the matching elements of aSearch, or 0 when no row matches. For
        /// example, with search {5, "A"}, a row {5, "A", x} matches but {5, "B"} does not. An empty
        /// aSearch leaves lMatch true, so any non-empty target returns 1.
        /// </summary>
        public static uint XAScanArray(__Array aTarget, __Array aSearch)
        {
            uint nEle;
            uint nSearch;
            uint nElements = ALen(aTarget);
            uint nEleSrch = ALen(aSearch);
            uint nRow = 0;
            
            // The nRow == 0 condition stops the scan at the first matching row.
            for (nEle = 1; nEle <= nElements && nRow == 0; nEle++)
            {
                bool lMatch = true;
                for (nSearch = 1; nSearch <= nEleSrch; nSearch++)
                {
                    lMatch = lMatch && ((IIndexer)aTarget[(int)nEle - 1])[(int)nSearch - 1] == aSearch[(int)nSearch - 1];
                }
                if (lMatch)
                {
                    nRow = nEle;
                }
            }
 
            return nRow;
        }
 
        /// <summary>
        /// Builds a list of {code, text} pairs from the GLOoIVSETSYS fields DFE1 through DFE24.
        /// Str2 pads k to width 2 and LTrim removes the pad, giving "DFE1" rather than "DFE 1".
        /// </summary>
        public static __Array XElectionArray()
        {
            __Array aTemp;
            uint k;
            string cTemp = "";
            aTemp = new __Array(new __Usual[0]);
            for (k = 1; k <= 24; k++)
            {
                __Symbol symFieldName = String2Symbol("DFE" + LTrim(Str2((__Float)k, 2)));
                cTemp = RTrim((string)GLOoIVSETSYS.FIELDGET(symFieldName));
                // After RTrim, a field is kept only if its first five characters are not blank and
                // something follows them. The five characters become the code, and everything from
                // position 6 becomes the text.
                if (!Empty(SubStr3(cTemp, 1, 5)) && SLen(cTemp) > 5)
                {
                    AAdd(aTemp, new __Array(new __Usual[]
                        {
                            SubStr3(cTemp, 1, 5),
                            SubStr2(cTemp, 6)
                        }));
                }
            }
 
            return aTemp;
        }
 
        /// <summary>
        /// Uses Clipper calling, so arguments the caller leaves out become NIL. Returns the element
        /// at 1-based position nElement of aArr, or an empty string when nElement is not positive.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "aArr", "nElement" })]
        public static __Usual XIfElement(params __Usual[] args)
        {
            int nCount = args != null ? args.Length : 0;
            __Usual aArr = nCount >= 1 ? args[0] : __Usual._NIL;
            __Usual nElement = nCount >= 2 ? args[1] : __Usual._NIL;
            return (nElement > 0 ? ((IIndexer)aArr)[(int)nElement - 1] : (__Usual)Space(0));
        }
 
        /// <summary>
        /// Finds the first row of aTwoDimArr whose first column inexactly equals uVar and returns
        /// that row's column nDescEle, right-trimmed. An nDescEle of 0 means column 2. If no row
        /// matches, the result is an empty string.
        /// </summary>
        public static string XSayADesc(__Usual uVar, __Array aTwoDimArr, short nDescEle)
        {
            string cDesc = "";
            cDesc = Space(0);
            uint nPos = AScan(aTwoDimArr, (__Usual)new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => __Usual.__InexactEquals(((IIndexer)x)[0], uVar)), "{|x| x[1]=uVar}"));
            bool lSave = nDescEle == 0;
            if (lSave)
            {
                nDescEle = 2;
            }
            if (nPos != 0)
            {
                cDesc = RTrim((string)aTwoDimArr[(int)nPos - 1, nDescEle - 1]);
            }
            return cDesc;
        }
 
        /// <summary>
        /// Beeps three times with 250 ms pauses; the thread blocks for about half a second.
        /// </summary>
        public static void LongBeep()
        {
            MessageBeep(uint.MaxValue);
            Sleep(250);
            MessageBeep(uint.MaxValue);
            Sleep(250);
            MessageBeep(uint.MaxValue);
        }
 
        public static void ShortBeep()
        {
            MessageBeep(uint.MaxValue);
            return;
        }
 
        /// <summary>
        /// Returns a global memory handle holding a BITMAPINFOHEADER, the palette and the pixel
        /// bits of hbm, or null on failure. Every return restores the previously selected palette
        /// and releases the screen DC. The caller owns the returned handle.
        /// </summary>
        public static unsafe void* XDIBFromBitmap(void* hbm)
        {
            _WINBITMAP Bitmap;
            _WINBITMAPINFOHEADER Bi;
            _WINBITMAPINFOHEADER* pBi;
            uint dwLen;
            void* h;
            void* hNew;
            void* hDC;
            int dwBmBitsSize;
            void* hPal = GetStockObject(15);
            GetObject(hbm, sizeof(_WINBITMAP), &Bitmap);
            uint dwBytes = 0;
            // Bits per pixel is planes times bits per plane. The checked cast throws
            // OverflowException if the product exceeds a ushort.
            ushort wBitPerPix = (ushort)checked(Bitmap.bmPlanes * Bitmap.bmBitsPixel);
            Bi.biSize = (uint)sizeof(_WINBITMAPINFOHEADER);
            Bi.biWidth = Bitmap.bmWidth;
            Bi.biHeight = Bitmap.bmHeight;
            Bi.biPlanes = 1;
            Bi.biBitCount = wBitPerPix;
            Bi.biCompression = dwBytes;
            Bi.biSizeImage = 0;
            Bi.biXPelsPerMeter = 0;
            Bi.biYPelsPerMeter = 0;
            Bi.biClrUsed = 0;
            Bi.biClrImportant = 0;
            // The first allocation holds only the header and palette. The bits are sized once
            // GetDIBits has reported biSizeImage.
            dwLen = Bi.biSize + XPaletteSize(&Bi);
            hDC = GetDC(null);
            hPal = SelectPalette(hDC, hPal, false);
            RealizePalette(hDC);
            h = GlobalAlloc(66u, dwLen);
            if (h == null)
            {
                SelectPalette(hDC, hPal, false);
                ReleaseDC(0, hDC);
                return null;
            }
            pBi = (_WINBITMAPINFOHEADER*)GlobalLock(h);
            MemCopy((IntPtr)pBi, (IntPtr)(&Bi), (uint)sizeof(_WINBITMAPINFOHEADER));
            // Passing null for the bits buffer makes GetDIBits fill in the header fields,
            // including biSizeImage, without copying pixels. The next line copies the updated
            // header back into Bi.
            int nExtrax = GetDIBits(hDC, hbm, 0, (uint)Bi.biHeight, null, (_WINBITMAPINFO*)pBi, 0);
            MemCopy((IntPtr)(&Bi), (IntPtr)pBi, (uint)sizeof(_WINBITMAPINFOHEADER));
            GlobalUnlock(h);
            // If the driver left biSizeImage at 0, the size is computed as the row length in bits
            // rounded up to whole words, converted to bytes, then multiplied by the height.
            if (Bi.biSizeImage == 0)
            {
                dwBmBitsSize = Bitmap.bmWidth * wBitPerPix;
                dwBmBitsSize += 31;
                dwBmBitsSize /= BitsPerDword;
                dwBmBitsSize *= 4;
                Bi.biSizeImage = (uint)(dwBmBitsSize * Bitmap.bmHeight);
                if (dwBytes != 0)
                {
                    Bi.biSizeImage = Bi.biSizeImage * 3 / 2;
                }
            }
            dwLen = Bi.biSize + XPaletteSize(&Bi) + Bi.biSizeImage;
            // Grows the block to header + palette + bits. On failure the original block is freed
            // and null is returned.
            hNew = GlobalReAlloc(h, dwLen, 0);
            if (hNew != null)
            {
                h = hNew;
            }
            else
            {
                GlobalFree(h);
                h = null;
                SelectPalette(hDC, hPal, false);
                ReleaseDC(0, hDC);
                return h;
            }
            pBi = (_WINBITMAPINFOHEADER*)GlobalLock(h);
            // The pixel bits go straight after the header and the palette table. The header size
            // and palette size are read back from the locked block.
            void* lpBInfo = (byte*)pBi + pBi->biSize + XPaletteSize(pBi);
            int nExtraxx = GetDIBits(hDC, hbm, 0, (uint)Bi.biHeight, lpBInfo, (_WINBITMAPINFO*)pBi, 0);
            if (nExtraxx == 0)
            {
                GlobalUnlock(h);
                h = null;
                SelectPalette(hDC, hPal, false);
                ReleaseDC(0, hDC);
                return null;
            }
            MemCopy((IntPtr)(&Bi), (IntPtr)pBi, (uint)sizeof(_WINBITMAPINFOHEADER));
            GlobalUnlock(h);
            SelectPalette(hDC, hPal, false);
            ReleaseDC(0, hDC);
            return h;
        }
 
        /// <summary>
        /// Returns the current branch's street, right-trimmed.
        /// </summary>
        public static string XBranchAddress1()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20street));
        }
        /// <summary>
        /// Returns the current branch's city, state and zip, separated by single spaces. City and
        /// zip are right-trimmed; state is used as stored.
        /// </summary>
        public static string XBranchAddress2()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return (string)(RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20city)) + Space(1) + GLOoIVBRANCH.FIELDGET(FieldNames._f20state) + Space(1) + RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20zip)));
        }
        /// <summary>
        /// Returns the phone number, followed by "  Fax: " and the fax number when one is present.
        /// AllTrim removes the leading spaces when there is no phone, so only "Fax: ..." remains.
        /// </summary>
        public static string XBranchAddress3()
        {
            string cReturn = "";
            cReturn = Space(0);
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            if (!Empty(GLOoIVBRANCH.FIELDGET(FieldNames._f20tel1)))
            {
                cReturn = RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20tel1));
            }
            if (!Empty(GLOoIVBRANCH.FIELDGET(FieldNames._f20fax)))
            {
                cReturn = AllTrim((string)(cReturn + "  Fax: " + GLOoIVBRANCH.FIELDGET(FieldNames._f20fax)));
            }
            return cReturn;
        }
 
        /// <summary>
        /// Returns one {number, name, abbreviation} row per branch record, with name and
        /// abbreviation trimmed. The record pointer is saved first and restored afterwards, so
        /// callers keep their position.
        /// </summary>
        public static __Array XBranchArray()
        {
            __Array aTemp;
            uint nRec = (uint)GLOoIVBRANCH.RecNo;
            GLOoIVBRANCH.GoTop();
            aTemp = new __Array(new __Usual[0]);
            while (!(bool)GLOoIVBRANCH.EoF)
            {
                AAdd(aTemp, new __Array(new __Usual[]
                    {
                        GLOoIVBRANCH.FIELDGET(FieldNames._f20number),
                        AllTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20brn)),
                        AllTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20abbrv))
                    }));
                GLOoIVBRANCH.Skip(1);
            }
 
            GLOoIVBRANCH.GoTo(nRec);
            return aTemp;
        }
 
        /// <summary>
        /// Counts branch records whose name field is not empty, restoring the record pointer
        /// afterwards. The counters are bytes with checked arithmetic, so too many records raise
        /// OverflowException.
        /// </summary>
        public static byte XBranchCount()
        {
            byte n;
            byte nTemp;
            uint nRec = (uint)GLOoIVBRANCH.RecNo;
            GLOoIVBRANCH.GoTop();
            nTemp = 0;
            n = 1;
            while (!(bool)GLOoIVBRANCH.EoF)
            {
                if (!Empty(GLOoIVBRANCH.FIELDGET(FieldNames._f20brn)))
                {
                    nTemp = checked((byte)(nTemp + 1));
                }
                n = checked((byte)(n + 1));
                GLOoIVBRANCH.Skip(1);
            }
            GLOoIVBRANCH.GoTo(nRec);
            return nTemp;
        }
 
        /// <summary>
        /// Loads global settings from the current branch record and always returns true. Call it
        /// after BranchRecordNumber is set. GLOcSCHFORM is "Line" when the fed code is contained in
        /// FED_COMM_CODES or the state is NE, "Sect" for PA, "Form" for a state contained in
        /// "GA/OH", and "Sch" otherwise.
        /// </summary>
        public static bool XBranchGlobals()
        {
            int x;
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            GLOcBRNSTATE = (string)GLOoIVBRANCH.FIELDGET(FieldNames._f20state);
            if (Instr((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20fed), FED_COMM_CODES) || __StringEquals(GLOcBRNSTATE, "NE"))
            {
                GLOcSCHFORM = "Line";
            }
            else if (__StringEquals(GLOcBRNSTATE, "PA"))
            {
                GLOcSCHFORM = "Sect";
            }
            else if (Instr(GLOcBRNSTATE, "GA/OH"))
            {
                GLOcSCHFORM = "Form";
            }
            else
            {
                GLOcSCHFORM = "Sch";
            }
            GLOcCMTETYPE = (string)GLOoIVBRANCH.FIELDGET(FieldNames._f20fed);
            // True when the committee type string is contained in "FN", so for "F" or "N".
            GLOlCANDIDATE = Instr(GLOcCMTETYPE, "FN");
            // GLOlPRESCAND is set only for type "F" together with an office code that inexactly
            // matches "P  ".
            if (__StringEquals(GLOcCMTETYPE, "F") && __Usual.__InexactEquals(GLOoIVBRANCH.FIELDGET(FieldNames._fofccode), "P  "))
            {
                x = 1;
            }
            else
            {
                x = 0;
            }
            GLOlPRESCAND = x != 0;
            GLOcASSOC = (string)GLOoIVBRANCH.FIELDGET(FieldNames._f20assoc);
            // Characters 25 to 32 of the misc-definition field are read as a YYYYMMDD date for
            // GLOdCLOSDATE.
            GLOdCLOSDATE = SToD(SubStr3((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20mscdef), 25, 8));
            // Any association value not contained in "YN" becomes "N".
            if (!Instr(GLOcASSOC, "YN"))
            {
                GLOcASSOC = "N";
            }
            CommitteeCodeFile.BranchOnly = true;
            GLOoIVGLACCT.BranchOnly = true;
            return true;
        }
 
        public static string XBranchName()
        {
            string cReturn = Space(0);
            // Outside the Tordanix program (XAPP.Start's GLOcPROGNAME) an empty string is always returned.
            if (__StringEquals(GLOcPROGNAME, "Tordanix"))
            {
                GLOoIVBRANCH.GoTo(BranchRecordNumber);
                cReturn = RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20brn));
                if (!Empty(GLOoIVBRANCH.FIELDGET(FieldNames._f20abbrv)))
                {
                    cReturn += " (" + RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20abbrv)) + ")";
                }
            }
            return cReturn;
        }
 
        /// <summary>
        /// Unlike the address readers, these Rx readers return the field untrimmed.
        /// </summary>
        public static string XBranchRx01()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return (string)GLOoIVBRANCH.FIELDGET(FieldNames._f20rx01);
        }
        public static string XBranchRx02()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return (string)GLOoIVBRANCH.FIELDGET(FieldNames._f20rx02);
        }
        public static string XBranchRx03()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return (string)GLOoIVBRANCH.FIELDGET(FieldNames._f20rx03);
        }
 
        /// <summary>
        /// Returns true when the first nine branch records hold at most one non-empty name, and
        /// false otherwise. The scan stops at nine records or as soon as a second named branch is
        /// found, and the record pointer is restored. It resets the multi-branch, all-committees
        /// and demo flags, then sets them from what the scan finds.
        /// </summary>
        public static bool XBranchSingle()
        {
            byte x;
            byte nEntryCount;
            bool lDemoAvail;
            uint nRec;
            string cBranch = "";
            nRec = (uint)GLOoIVBRANCH.RecNo;
            lDemoAvail = GLOlDEMO;
            GLOlMULTIBRN = false;
            GLOlALLCMTES = false;
            GLOlDEMO = false;
            GLOoIVBRANCH.GoTop();
            nEntryCount = 0;
            x = 1;
            while (x <= 9 && !(bool)GLOoIVBRANCH.EoF)
            {
                cBranch = Upper((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20brn));
                if (!Empty(cBranch))
                {
                    nEntryCount = checked((byte)(nEntryCount + 1));
                    // Names are upper-cased first because XDemoName compares against upper-case
                    // text. The demo bitmap is drawn only when demo mode was not already on, so
                    // repeat calls don't redraw it.
                    if (XDemoName(cBranch))
                    {
                        if (!lDemoAvail)
                        {
                            GLOoSHELLWIN.DrawShellBitmap("DEMOSHELLBITMAP", COLOR_WHITE);
                        }
                        GLOlDEMO = true;
                        lDemoAvail = true;
                    }
                }
                if (nEntryCount > 1)
                {
                    break;
                }
                x = checked((byte)(x + 1));
                GLOoIVBRANCH.Skip(1);
            }
            GLOoIVBRANCH.GoTo(nRec);
            if (nEntryCount > 1)
            {
                GLOlMULTIBRN = true;
                // With several branches, the all-committees flag comes from the eighth character
                // of the system user-variables field being "Y".
                GLOlALLCMTES = (SubStr3((string)GLOoIVSYSTEM.FIELDGET(FieldNames._fuservars), 8, 1) == "Y");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the tax fields of the current branch record; the tax method is stored in the tax0
        /// field.
        /// </summary>
        public static __Float XBranchTax1()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return (__Float)GLOoIVBRANCH.FIELDGET(FieldNames._f20tax1);
        }
        public static __Float XBranchTax2()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return (__Float)GLOoIVBRANCH.FIELDGET(FieldNames._f20tax2);
        }
        public static byte XBranchTaxMethod()
        {
            GLOoIVBRANCH.GoTo(BranchRecordNumber);
            return (byte)GLOoIVBRANCH.FIELDGET(FieldNames._f20tax0);
        }
 
        /// <summary>
        /// Computes a number from a fixed base plus the character codes at positions 1, 4, 9, 12,
        /// 15, 20, 24, 29, 35 and 40 of cBrn. Only those ten characters affect the result.
        /// </summary>
        public static uint XBranchVopNumber(string cBrn)
        {
            uint nNum;
            uint dwBrnVop = 71052;
            nNum = dwBrnVop + Asc(SubStr3(cBrn, 1, 1)) + Asc(SubStr3(cBrn, 4, 1)) + Asc(SubStr3(cBrn, 9, 1));
            nNum += Asc(SubStr3(cBrn, 12, 1)) + Asc(SubStr3(cBrn, 15, 1)) + Asc(SubStr3(cBrn, 20, 1));
            nNum += Asc(SubStr3(cBrn, 24, 1)) + Asc(SubStr3(cBrn, 29, 1));
            nNum += Asc(SubStr3(cBrn, 35, 1)) + Asc(SubStr3(cBrn, 40, 1));
            return nNum;
        }
 
        /// <summary>
        /// True when the given name is contained in one of the literals. This is a substring test
        /// of cBranch inside each literal, not of the literal inside cBranch.
        /// </summary>
        public static bool XDemoName(string cBranch)
        {
            return Instr("DEMONSTRATION", cBranch) || Instr("JORDAN SAMPLE", cBranch) || Instr("(DEMO)", cBranch);
        }
 
        /// <summary>
        /// These readers take a zero-based branch index and go to record nBranchNo + 1, so index 0
        /// is record 1. The addition happens in int, so 255 becomes record 256 without wrapping.
        /// They leave the record pointer on that record.
        /// </summary>
        public static string XGetAnyBranchAddress1(byte nBranchNo)
        {
            GLOoIVBRANCH.GoTo(nBranchNo + 1);
            return RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20street));
        }
        public static string XGetAnyBranchAddress2(byte nBranchNo)
        {
            GLOoIVBRANCH.GoTo(nBranchNo + 1);
            return (string)(RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20city)) + Space(1) + GLOoIVBRANCH.FIELDGET(FieldNames._f20state) + Space(1) + RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20zip)));
        }
        /// <summary>
        /// Same phone-and-fax rule as XBranchAddress3, applied to the chosen record.
        /// </summary>
        public static string XGetAnyBranchAddress3(byte nBranchNo)
        {
            string cReturn = "";
            cReturn = Space(0);
            GLOoIVBRANCH.GoTo(nBranchNo + 1);
            if (!Empty(GLOoIVBRANCH.FIELDGET(FieldNames._f20tel1)))
            {
                cReturn = RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20tel1));
            }
            if (!Empty(GLOoIVBRANCH.FIELDGET(FieldNames._f20fax)))
            {
                cReturn = AllTrim((string)(cReturn + "  Fax: " + GLOoIVBRANCH.FIELDGET(FieldNames._f20fax)));
            }
            return cReturn;
        }
        public static string XGetAnyBranchName(byte nBranchNo)
        {
            GLOoIVBRANCH.GoTo(nBranchNo + 1);
            return RTrim((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20brn));
        }
        public static __Float XGetAnyBranchTax1(byte nBranchNo)
        {
            GLOoIVBRANCH.GoTo(nBranchNo + 1);
            return (__Float)GLOoIVBRANCH.FIELDGET(FieldNames._f20tax1);
        }
        public static __Float XGetAnyBranchTax2(byte nBranchNo)
        {
            GLOoIVBRANCH.GoTo(nBranchNo + 1);
            return (__Float)GLOoIVBRANCH.FIELDGET(FieldNames._f20tax2);
        }
        public static byte XGetAnyBranchTaxMethod(byte nBranchNo)
        {
            GLOoIVBRANCH.GoTo(nBranchNo + 1);
            return (byte)GLOoIVBRANCH.FIELDGET(FieldNames._f20tax0);
        }
    }
}
