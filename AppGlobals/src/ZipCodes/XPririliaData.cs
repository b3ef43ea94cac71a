/*
 * Builds a buffer of fixed-width drawing records (text, lines, boxes, check boxes, bars and
 * bitmaps), indexed by row, for a screen, printer or file output stream. High-level calls such as
 * SayText, SayNumber and the TDraw* methods fill in defaults from the working colours and pass a
 * three-digit record code to one of the Add_*ToArray builders. Those builders clamp rows and
 * columns, pack the fields at fixed widths and hand the string to Add_FormatData. Add_FormatData
 * stamps the record length and appends the record to the element chosen by Add_ArrayElement, which
 * offsets the row by nLineNoDelta, grows aFormatArray (and aActionArray for screens) and enforces
 * the 65536-element cap. A run opens with Beg_FormatData, pages are framed through TPageHeader,
 * TPageFooter and TNewPage, End_FormatData writes the trailer, and Release_Items frees the printer
 * handles.
 */
using System;
using XSharp;
using CoreFunc = XSharp.Core.Functions;
using RtFunc = XSharp.RT.Functions;

namespace ZipCodes
{
    public class XPririliaData : XBaseClass
    {
        /// <summary>
        /// Device kinds held in nDeviceType. Screen output skips page records and is the only kind
        /// that fills aActionArray.
        /// </summary>
        private const int DATASTREAM_NAME_FILE = 1;
        private const int DATASTREAM_NAME_PRINTER = 2;
        private const int DATASTREAM_NAME_SCREEN = 3;

        /// <summary>
        /// Record type codes, written through Str2 at width 3 as the first three characters of each
        /// record. Add_LineBoxToArray compares the parsed code against 205 and 207.
        /// </summary>
        private const int DGA_DISPLAY_TEXT = 201;
        private const int DGA_DISPLAY_LINE = 202;
        private const int DGA_DISPLAY_LINEUNDER = 203;
        private const int DGA_DISPLAY_BOX = 204;
        private const int DGA_DISPLAY_BOXOVER = 205;
        private const int DGA_DISPLAY_BOXOVERNOTOP = 206;
        private const int DGA_DISPLAY_BOXOVERNOBOT = 207;
        private const int DGA_DISPLAY_CHKBOX = 208;
        private const int DGA_DISPLAY_LABBAR = 209;
        private const int DGA_DISPLAY_LABBARRESULT = 210;
        private const int DGA_DISPLAY_BITMAP = 211;

        /// <summary>
        /// Device default colours set by Set_ColorValues and used for headers, footers and status
        /// messages. TResetColorValues leaves them untouched.
        /// </summary>
        protected uint TextForeColorFixed;
        protected uint TextBackColorFixed;
        protected uint TextLineColorFixed;

        /// <summary>
        /// Working colours behind the TextForeColor, TextBackColor and TextLineColor properties.
        /// They supply the defaults for SayText, SayNumber and the TDraw* methods.
        /// </summary>
        protected uint CurrentTextForeColor;
        protected uint CurrentTextBackColor;
        protected uint CurrentTextLineColor;


        /// <summary>
        /// Fixed palette filled by Set_ColorValues. The loop-box methods draw with TCOLOR_MGRAY, so
        /// it must be set before they run.
        /// </summary>
        protected uint TCOLOR_BLACK;
        protected uint TCOLOR_WHITE;
        protected uint TCOLOR_LGRAY;
        protected uint TCOLOR_MGRAY;
        protected uint TCOLOR_DGRAY;

        protected uint TCOLOR_LRED;
        protected uint TCOLOR_RED;

        protected uint TCOLOR_GREEN;
        protected uint TCOLOR_DGREEN;

        protected uint TCOLOR_BLUE;
        protected uint TCOLOR_YELLOW;

        protected uint TCOLOR_BROWN;
        protected uint TCOLOR_LBROWN;

        protected uint TCOLOR_PURPLE;


        protected int nClientNo;
        protected string cAPetName;
        protected int nCallerId;


        /// <summary>
        /// Printer handle, device mode block and device context. For printer and file devices,
        /// Release_Items closes or frees each one that is non-null.
        /// </summary>
        protected unsafe void* hPrinter;
        protected unsafe VO._WINDEVMODE* pDevMode;
        protected unsafe void* hPrinterDC;
        protected string cDeviceName;
        protected int nDeviceType;
        protected string cDataName;
        /// <summary>
        /// Returned by TIsValidDevice and one of the three conditions checked by TIsDataPrintable.
        /// </summary>
        protected bool lDeviceValid;
        protected string cStartTime;
        protected bool lAbortTData;
        protected bool lDataAdded;
        protected int nPagePixelW;
        protected int nPagePixelH;
        protected int nXPixsPI;
        protected int nYPixsPI;

        protected int nPhysicalW;
        protected int nPhysicalH;
        protected int nOffsetL;
        protected int nOffsetR;
        protected int nOffsetT;
        protected int nOffsetB;
        protected int nPageL;
        protected int nPageR;
        protected int nPageT;
        protected int nPageB;

        protected int nLinePI;
        protected int LinePixels;

        /// <summary>
        /// One string per row element (1-based), each a concatenation of length-stamped records.
        /// Only Add_ArrayElement grows it.
        /// </summary>
        protected __Array aFormatArray;
        /// <summary>
        /// Parallel per-row sub-arrays of strings, kept only for screen output. When it is null,
        /// action data is ignored.
        /// </summary>
        protected __Array aActionArray;
        /// <summary>
        /// Width of each action sub-array. Values of 1 or less yield one slot.
        /// </summary>
        protected int aSubElements;
        /// <summary>
        /// Highest element index reached by Add_ArrayElement. TAbortTDataCheck and End_FormatData
        /// place their rows relative to it.
        /// </summary>
        protected int nMaxElements;
        /// <summary>
        /// Added to every requested row. TNewPage raises it by nMaxLinePP so that page-relative
        /// rows land on later elements.
        /// </summary>
        protected int nLineNoDelta;
        /// <summary>
        /// Set once an element passes the cap. After that every unforced add is refused, and
        /// TAbortTDataCheck reports an abort.
        /// </summary>
        protected bool lLimitPassed;
        /// <summary>
        /// Headroom below 65536 kept back for forced adds such as the trailer and the limit notice.
        /// </summary>
        protected int nLimitOffset;
        /// <summary>
        /// One-shot force flag. Callers pass it into Add_FormatData, which clears the field on
        /// entry after taking the argument, so setting it true affects only the next add.
        /// </summary>
        protected bool lParForceAdd;

        /// <summary>
        /// Rows per page. It is the upper clamp in Fix_Row and the row used for page-end records
        /// and the footer.
        /// </summary>
        protected int nMaxLinePP;
        protected int nLastPLine;

        protected int nStartLine;
        /// <summary>
        /// Upper clamp for Fix_Col; it is also written into the data header.
        /// </summary>
        protected int nMaxColumn;
        /// <summary>
        /// Left and right columns used for headers, footers, rules and status messages.
        /// </summary>
        protected int nBegCol;
        protected int nEndCol;
        protected int nMaxCol;

        /// <summary>
        /// Page-relative row cursor, moved by TSetLine and TAddLine. Beg_FormatPage writes at it.
        /// </summary>
        protected int nLineNo;
        /// <summary>
        /// Page counter, changed only for non-screen devices. TPageHeader and TPageFooter treat 0
        /// as no page started yet.
        /// </summary>
        protected int nPageNo;

        /// <summary>
        /// Loop-box state. A mode of 0 means idle, 1 means begun with nothing drawn yet, and 2
        /// means the open-bottom part has already been drawn.
        /// </summary>
        protected int nBoxTop;
        protected int nBoxMod;
        /// <summary>
        /// Line weight passed to the loop boxes.
        /// </summary>
        protected __Float nBPoint;
        protected __Float nBColor;



        /// <summary>
        /// TAbortTDataCheck returns this flag after pumping GUI events, so an event handler can set
        /// it between checks.
        /// </summary>
        public virtual __Usual AbortTData
        {
            get { return lAbortTData; }
            set { lAbortTData = (bool)value; }
        }

        public virtual __Usual DataAdded
        {
            get { return lDataAdded; }
            set { lDataAdded = (bool)value; }
        }


        /// <summary>
        /// Working colours exposed as usual values. Changing them affects defaults for later draw
        /// calls only, not records already buffered.
        /// </summary>
        public virtual __Usual TextBackColor
        {
            get { return (__Usual)CurrentTextBackColor; }
            set { CurrentTextBackColor = (uint)value; }
        }

        public virtual __Usual TextForeColor
        {
            get { return (__Usual)CurrentTextForeColor; }
            set { CurrentTextForeColor = (uint)value; }
        }

        public virtual __Usual TextLineColor
        {
            get { return (__Usual)CurrentTextLineColor; }
            set { CurrentTextLineColor = (uint)value; }
        }



        /// <summary>
        /// A missing trailing argument or a null args array both read as NIL, which lets the
        /// RtFunc.Default calls in the callers substitute their defaults.
        /// </summary>
        private static __Usual Arg(__Usual[] args, int index)
        {
            return args != null && index < args.Length ? args[index] : __Usual._NIL;
        }



        public virtual __Usual Add_ActionData(params __Usual[] args)
        {
            __Usual nParElement = Arg(args, 0);
            __Usual nParSubElement = Arg(args, 1);
            __Usual cParString = Arg(args, 2);
            int nElement;

            if (nDeviceType == DATASTREAM_NAME_SCREEN && aActionArray != null)
            {
                // Unforced and with the data-added flag false, so action rows alone never make
                // data printable.
                nElement = (int)Add_ArrayElement(nParElement, false, false);
                if (nElement > 0)
                {
                    ((__Array)aActionArray[nElement - 1])[(int)nParSubElement - 1] = cParString;
                    return true;
                }
            }

            return false;
        }



        public virtual __Usual Add_ArrayElement(params __Usual[] args)
        {
            __Usual nParElement = Arg(args, 0);
            __Usual lParDataAdded = Arg(args, 1);
            __Usual lParForceAdd = Arg(args, 2);
            int nX;

            // Converts the page-relative row to an absolute element. For example, with nMaxLinePP
            // 60 and a starting delta of 0, row 5 after two TNewPage calls gives 125.
            nParElement += nLineNoDelta;

            // Rows at or below zero after the offset are dropped and reported as 0, which every
            // caller treats as failure.
            if (nParElement < 1)
            {
                return 0;
            }

            if (lParForceAdd == false && lLimitPassed)
            {
                return 0;
            }


            // Unforced adds stop at 65536 - nLimitOffset; with an offset of 100, element 65437
            // trips the limit. Forced adds may go up to 65536, so the reserved headroom stays open
            // for closing records.
            if (lParForceAdd == false && nParElement > (65536 - nLimitOffset))
            {
                lLimitPassed = true;
                return 0;
            }

            if (lParForceAdd == true && nParElement > 65536)
            {
                lLimitPassed = true;
                return 0;
            }


            // Grows the arrays one empty row at a time until index nParElement exists. Existing
            // elements are never shrunk or cleared.
            if (nParElement > nMaxElements)
            {
                for (nX = 1; nX <= (int)(nParElement - nMaxElements); nX++)
                {
                    RtFunc.AAdd(aFormatArray, CoreFunc.Space(0));
                    if (nDeviceType == DATASTREAM_NAME_SCREEN && aActionArray != null)
                    {
                        RtFunc.AAdd(aActionArray, Make_Action_SubArray());
                    }
                    // Only growth marks data as added. Appending to a row that already exists does
                    // not set lDataAdded here.
                    if (lParDataAdded == true)
                    {
                        lDataAdded = true;
                    }
                }
                nMaxElements = (int)nParElement;
            }

            // Returns the absolute 1-based element, not the caller's row.
            return nParElement;
        }



        public virtual __Usual Add_BitmapToArray(params __Usual[] args)
        {
            string cParTip = (string)Arg(args, 0);
            __Usual nParT = Arg(args, 1);
            __Usual nParL = Arg(args, 2);
            __Usual nParB = Arg(args, 3);
            __Usual nParR = Arg(args, 4);
            string cParBitMapLoadType = (string)Arg(args, 5);
            string cParBitmap = (string)Arg(args, 6);

            string cString;

            cString = "";

            if (CoreFunc.Upper(cParBitMapLoadType) == "R" || CoreFunc.Upper(cParBitMapLoadType) == "F")
            {
                cString = cParTip + "000" + RtFunc.Str2((__Float)Fix_Row(nParT), 3) + RtFunc.Str2((__Float)Fix_Col(nParL), 3) + RtFunc.Str2((__Float)Fix_Row(nParB), 3) + RtFunc.Str2((__Float)Fix_Col(nParR), 3) + CoreFunc.Upper(cParBitMapLoadType) + "\u000E" + RtFunc.Str2((__Float)CoreFunc.SLen(cParBitmap), 3) + cParBitmap;
                Add_FormatData(Fix_Row(nParB), cString, true, lParForceAdd);
            }

            return __Usual._NIL;
        }



        public virtual __Usual Add_CheckBoxToArray(params __Usual[] args)
        {
            string cParTip = (string)Arg(args, 0);
            __Usual nPoint = Arg(args, 1);
            __Usual nParFColor = Arg(args, 2);
            __Usual nParBColor = Arg(args, 3);
            __Usual nParRow = Arg(args, 4);
            __Usual nParCol = Arg(args, 5);
            __Usual lFullCBox = Arg(args, 6);

            string cString;

            cString = "";

            // After the code and length placeholder come the point size as 5.2, the row and column
            // at width 3, two colours at width 8, and then T or F for the full-box flag.
            cString = cParTip + "000" + RtFunc.Str3((__Float)nPoint, 5, 2) + RtFunc.Str2((__Float)Fix_Row(nParRow), 3) + RtFunc.Str2((__Float)Fix_Col(nParCol), 3) + RtFunc.Str2((__Float)nParFColor, 8) + RtFunc.Str2((__Float)nParBColor, 8) + (lFullCBox == true ? "T" : "F");

            Add_FormatData(Fix_Row(nParRow), cString, true, lParForceAdd);

            return __Usual._NIL;
        }



        public virtual __Usual Add_FormatData(params __Usual[] args)
        {
            __Usual nParElement = Arg(args, 0);
            string cParString = (string)Arg(args, 1);
            __Usual lParDataAdded = Arg(args, 2);
            __Usual lParForceAdd = Arg(args, 3);
            int nElement;
            uint nLen;

            // Clears the one-shot field. The parameter of the same name already holds the caller's
            // value, so this affects only later calls.
            this.lParForceAdd = false;

            nElement = (int)Add_ArrayElement(nParElement, lParDataAdded, lParForceAdd);

            if (nElement > 0)
            {
                // Characters 4-6 of every record are a placeholder replaced by the total record
                // length at width 3. For example, a 50-character record starting "201000" becomes
                // "201 50", so every record must carry the three-character code and the
                // placeholder.
                nLen = CoreFunc.SLen(cParString);
                cParString = CoreFunc.SubStr3(cParString, 1, 3) + RtFunc.Str2((__Float)nLen, 3) + CoreFunc.SubStr3(cParString, 7, nLen - 6);   // Data Filler optimize

                // Appends, so several records can share one row element in call order.
                aFormatArray[nElement - 1] = aFormatArray[nElement - 1] + cParString;

                return true;
            }

            return false;
        }



        public virtual __Usual Add_LabBarResultToArray(params __Usual[] args)
        {
            string cParTip = (string)Arg(args, 0);
            __Usual nPoint = Arg(args, 1);
            __Usual nParFColor = Arg(args, 2);
            __Usual nParBColor = Arg(args, 3);
            __Usual nParRangeL = Arg(args, 4);
            __Usual nParRangeR = Arg(args, 5);
            __Usual nParT = Arg(args, 6);
            __Usual nParL = Arg(args, 7);
            __Usual nParB = Arg(args, 8);
            __Usual nParR = Arg(args, 9);
            string cString;

            cString = "";

            // Filed under the top row, unlike Add_LabBarToArray, which uses the bottom. The range
            // ends are clamped as columns.
            cString = cParTip + "000" + RtFunc.Str3((__Float)nPoint, 5, 2) + RtFunc.Str2((__Float)Fix_Row(nParT), 3) + RtFunc.Str2((__Float)Fix_Col(nParL), 3) + RtFunc.Str2((__Float)Fix_Row(nParB), 3) + RtFunc.Str2((__Float)Fix_Col(nParR), 3) + RtFunc.Str2((__Float)Fix_Col(nParRangeL), 3) + RtFunc.Str2((__Float)Fix_Col(nParRangeR), 3) + RtFunc.Str2((__Float)nParFColor, 8) + RtFunc.Str2((__Float)nParBColor, 8);

            Add_FormatData(Fix_Row(nParT), cString, true, lParForceAdd);

            return __Usual._NIL;
        }



        public virtual __Usual Add_LabBarToArray(params __Usual[] args)
        {
            string cParTip = (string)Arg(args, 0);
            __Usual nPoint = Arg(args, 1);
            __Usual nParFColor = Arg(args, 2);
            __Usual nParBColor = Arg(args, 3);
            __Usual nParT = Arg(args, 4);
            __Usual nParL = Arg(args, 5);
            __Usual nParB = Arg(args, 6);
            __Usual nParR = Arg(args, 7);

            string cString;

            cString = "";

            // Layout after the placeholder: point as 5.2; top, left, bottom and right at width 3;
            // then fore and back colours at width 8.
            cString = cParTip + "000" + RtFunc.Str3((__Float)nPoint, 5, 2) + RtFunc.Str2((__Float)Fix_Row(nParT), 3) + RtFunc.Str2((__Float)Fix_Col(nParL), 3) + RtFunc.Str2((__Float)Fix_Row(nParB), 3) + RtFunc.Str2((__Float)Fix_Col(nParR), 3) + RtFunc.Str2((__Float)nParFColor, 8) + RtFunc.Str2((__Float)nParBColor, 8);

            Add_FormatData(Fix_Row(nParB), cString, true, lParForceAdd);

            return __Usual._NIL;
        }



        public virtual __Usual Add_LineBoxToArray(params __Usual[] args)
        {
            string cParTip = (string)Arg(args, 0);
            __Usual nParPoint = Arg(args, 1);
            __Usual nParT = Arg(args, 2);
            __Usual nParL = Arg(args, 3);
            __Usual nParB = Arg(args, 4);
            __Usual nParR = Arg(args, 5);
            __Usual nParFColor = Arg(args, 6);
            __Usual nParBColor = Arg(args, 7);

            int nRow, nElement;
            string cString;

            cString = "";

            nParT = Fix_Row(nParT);
            nParB = Fix_Row(nParB);

            // For codes 205 and 207, with the top below row 1, the loop starts one row above the
            // top, adding a record on the row just above the box.
            if (nParT > 1 && (RtFunc.Val(cParTip) == 205 || RtFunc.Val(cParTip) == 207))
            {
                nRow = -1;
            }
            else
            {
                nRow = 0;
            }

            // One record per covered row, each tagged with its offset from the top. Code 205 with
            // top 5 and bottom 7 emits offsets -1..2 on rows 4 to 7, while code 204 emits 0..2 on
            // rows 5 to 7.
            for (; nRow <= (nParB - nParT); nRow++)
            {
                cString = cParTip + "000" + RtFunc.Str3((__Float)nParPoint, 5, 2) + RtFunc.Str2((__Float)Fix_Row(nParT), 3) + RtFunc.Str2((__Float)Fix_Col(nParL), 3) + RtFunc.Str2((__Float)Fix_Row(nParB), 3) + RtFunc.Str2((__Float)Fix_Col(nParR), 3) + RtFunc.Str2((__Float)nRow, 3) + RtFunc.Str2((__Float)nParFColor, 8) + RtFunc.Str2((__Float)nParBColor, 8);

                // The row is used directly here; Add_FormatData still applies nLineNoDelta.
                nElement = (int)(nParT + nRow);
                Add_FormatData(nElement, cString, true, lParForceAdd);
            }

            return __Usual._NIL;
        }



        public virtual __Usual Add_TextToArray(params __Usual[] args)
        {
            string cParTip = (string)Arg(args, 0);
            __Usual nParRow = Arg(args, 1);
            __Usual nParCol = Arg(args, 2);
            string cParString = (string)Arg(args, 3);
            __Usual nParTxtMax = Arg(args, 4);
            __Usual nParJust = Arg(args, 5);
            __Usual lParBold = Arg(args, 6);
            __Usual lParItalic = Arg(args, 7);
            __Usual nParFontPoint = Arg(args, 8);
            __Usual nParFColor = Arg(args, 9);
            __Usual nParBColor = Arg(args, 10);

            string cString;

            cString = "";

            cString = cParTip + "000" + RtFunc.Str2((__Float)Fix_Row(nParRow), 3) + RtFunc.Str2((__Float)Fix_Col(nParCol), 3) + RtFunc.Str2((__Float)nParJust, 1) + RtFunc.Str2((__Float)nParTxtMax, 3) + RtFunc.Str2((__Float)nParFontPoint, 2) + (lParBold == true ? "T" : "F") + (lParItalic == true ? "T" : "F") + RtFunc.Str2((__Float)nParFColor, 8) + RtFunc.Str2((__Float)nParBColor, 8) + "\u000E" + RtFunc.Str2((__Float)CoreFunc.SLen(cParString), 3) + cParString;

            Add_FormatData(Fix_Row(nParRow), cString, true, lParForceAdd);

            return __Usual._NIL;
        }



        public virtual __Usual Beg_FormatData(params __Usual[] args)
        {
            string cString;
            int nElement;

            cString = "";
            // Builds the stream header from the device name, data name, device type, column count
            // and lines per inch, writes it to row 1 (plus nLineNoDelta), then opens the first
            // page.
            cString = Functions.XPririliaBegDataString(cDeviceName, cDataName, nDeviceType, nMaxColumn, nLinePI);
            nElement = 1;
            Add_FormatData(nElement, cString, false, lParForceAdd);

            Beg_FormatPage();

            return __Usual._NIL;
        }



        public virtual __Usual Beg_FormatPage(params __Usual[] args)
        {
            string cString;
            int nElement;

            cString = "";
            cString = Functions.XPririliaBegPageString(nPageNo);

            // Page-start records are written only for printer and file output, at the current line
            // but no lower than 1; screen output is one pageless stream.
            if (nDeviceType != DATASTREAM_NAME_SCREEN)
            {
                nElement = Math.Max(1, nLineNo);
                Add_FormatData(nElement, cString, false, lParForceAdd);
            }

            return __Usual._NIL;
        }



        public override __Usual Destroy(params __Usual[] args)
        {
            // Releases printer resources before XWindowAxit, which is an empty hook here.
            Release_Items();
            XWindowAxit();

            return __Usual._NIL;
        }



        public virtual __Usual End_FormatData(params __Usual[] args)
        {
            string cString;
            int nElement = 0;

            // If rows were lost to the cap, a forced notice is written that requests a row two
            // past the limit; Add_TextToArray still clamps that row through Fix_Row.
            if (lLimitPassed)
            {
                nElement = 65536 - nLimitOffset + 2;
                lParForceAdd = true;
                SayText(nElement, nBegCol, "Maximum total line limit of " + CoreFunc.AllTrim(RtFunc.Str1(65536 - nLimitOffset)) + " is reached. Rest of the data is truncated.", 0, 1, true, false, TextForeColorFixed, TextBackColorFixed, 0);
            }

            cString = Functions.XPririliaEndDataString();

            // The trailer goes on the last buffered row for screens, and on the page's last row
            // for printer and file output.
            if (nDeviceType == DATASTREAM_NAME_SCREEN)
            {
                nElement = Math.Max(1, nMaxElements);
            }
            if (nDeviceType == DATASTREAM_NAME_PRINTER || nDeviceType == DATASTREAM_NAME_FILE)
            {
                nElement = Math.Max(1, nMaxLinePP);
            }

            lParForceAdd = true;   // Always add the BEG format ender element

            Add_FormatData(nElement, cString, false, lParForceAdd);

            return __Usual._NIL;
        }



        public virtual __Usual End_FormatPage(params __Usual[] args)
        {
            string cString;
            int nElement;

            cString = "";
            cString = Functions.XPririliaEndPageString(nPageNo);

            // The page-end record goes on the last row of the page; screen output has none.
            if (nDeviceType != DATASTREAM_NAME_SCREEN)
            {
                nElement = Math.Max(1, nMaxLinePP);
                Add_FormatData(nElement, cString, false, lParForceAdd);
            }

            return __Usual._NIL;
        }



        public virtual __Usual Fix_Col(params __Usual[] args)
        {
            __Usual nParCol = Arg(args, 0);

            // Clamps to 1..nMaxColumn but lets 999 through unchanged. With nMaxColumn 80, 0
            // becomes 1, 95 becomes 80 and 999 stays 999.
            if (nParCol < 1)
            {
                nParCol = 1;
            }

            if (nParCol > nMaxColumn && nParCol != 999)
            {
                nParCol = nMaxColumn;
            }

            return nParCol;
        }



        public virtual __Usual Fix_Row(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);

            // Clamps to 1..nMaxLinePP, so rows beyond the page fold onto its last row instead of
            // spilling over. With 60 rows, 75 becomes 60.
            if (nParRow < 1)
            {
                nParRow = 1;
            }

            if (nParRow > nMaxLinePP)
            {
                nParRow = nMaxLinePP;
            }

            return nParRow;
        }



        public virtual __Usual Make_Action_SubArray(params __Usual[] args)
        {
            __Array aNewSubArray = null;
            // Yields max(1, aSubElements) empty strings, or null when aSubElements exceeds 12.
            int nCount = aSubElements <= 1 ? 1 : aSubElements;

            if (nCount <= 12)
            {
                __Usual[] aItems = new __Usual[nCount];
                for (int nX = 0; nX < nCount; nX++)
                {
                    aItems[nX] = "";
                }
                aNewSubArray = new __Array(aItems);
            }

            return aNewSubArray;
        }



        public virtual unsafe __Usual Release_Items(params __Usual[] args)
        {
            // Only printer and file devices hold handles; for the screen this does nothing.
            if (nDeviceType == DATASTREAM_NAME_PRINTER || nDeviceType == DATASTREAM_NAME_FILE)
            {
                if (hPrinter != null)
                {
                    VOWin32APILibrary.Functions.ClosePrinter(hPrinter);
                }

                if (pDevMode != null)
                {
                    CoreFunc.MemFree((IntPtr)pDevMode);
                }

                if (hPrinterDC != null)
                {
                    VOWin32APILibrary.Functions.DeleteDC(hPrinterDC);
                }

                // The pointers are cleared only outside a garbage-collection pass, as reported by
                // InCollect; the close and free calls above run either way.
                if (!RtFunc.InCollect())
                {
                    hPrinter = null;
                    pDevMode = null;
                    hPrinterDC = null;
                }
            }

            return __Usual._NIL;
        }



        public virtual __Usual Set_ColorValues(params __Usual[] args)
        {
            // Fixed and working colours both start from the device-type defaults. Call this before
            // drawing, because the Default calls read the working colours and the loop boxes read
            // TCOLOR_MGRAY.
            TextForeColorFixed = Functions.XTextForeColor(nDeviceType);
            TextBackColorFixed = Functions.XTextBackColor(nDeviceType);
            TextLineColorFixed = Functions.XTextLineColor(nDeviceType);

            CurrentTextForeColor = Functions.XTextForeColor(nDeviceType);
            CurrentTextBackColor = Functions.XTextBackColor(nDeviceType);
            CurrentTextLineColor = Functions.XTextLineColor(nDeviceType);

            TCOLOR_BLACK = CoreFunc.RGB(0, 0, 0);
            TCOLOR_WHITE = CoreFunc.RGB(255, 255, 255);
            TCOLOR_LGRAY = CoreFunc.RGB(200, 200, 200);
            TCOLOR_MGRAY = CoreFunc.RGB(160, 160, 160);
            TCOLOR_DGRAY = CoreFunc.RGB(50, 50, 50);

            TCOLOR_LRED = CoreFunc.RGB(255, 120, 120);
            TCOLOR_RED = CoreFunc.RGB(255, 0, 0);

            TCOLOR_GREEN = CoreFunc.RGB(0, 255, 0);
            TCOLOR_DGREEN = CoreFunc.RGB(0, 150, 50);

            TCOLOR_BLUE = CoreFunc.RGB(0, 0, 255);
            TCOLOR_YELLOW = CoreFunc.RGB(255, 255, 0);

            TCOLOR_BROWN = CoreFunc.RGB(128, 64, 0);
            TCOLOR_LBROWN = CoreFunc.RGB(208, 144, 80);

            TCOLOR_PURPLE = CoreFunc.RGB(100, 0, 200);

            return __Usual._NIL;
        }



        public virtual __Usual TAbortTDataCheck(params __Usual[] args)
        {
            // Pumps pending GUI events once so an abort request can arrive, then reports the flag.
            VOGUIClasses.Functions.ApplicationExec(1);

            // Reaching the row cap is treated as an abort.
            if (lLimitPassed)
            {
                lAbortTData = true;
            }
            else
            {
                // The notice is written only when something was already buffered. It moves the
                // cursor one line and requests row nMaxElements + 2.
                if (lAbortTData == true && lDataAdded == true)
                {
                    TAddLine(1);
                    SayText(nMaxElements + 2, nBegCol, "Aborted .........", 0, 1, true, false, TextForeColorFixed, TextBackColorFixed, 0);
                }
            }

            return lAbortTData;
        }



        public virtual __Usual TAction(params __Usual[] args)
        {
            // The result of Add_ActionData is dropped, so callers always get NIL.
            Add_ActionData(Arg(args, 0), Arg(args, 1), Arg(args, 2));

            return __Usual._NIL;
        }



        public virtual __Usual TAddLine(params __Usual[] args)
        {
            // Relative move of the row cursor; returns the new row.
            nLineNo = (int)(nLineNo + Arg(args, 0));

            return nLineNo;
        }



        public virtual __Usual TAddPage(params __Usual[] args)
        {
            // Screen output keeps its page number unchanged.
            if (nDeviceType != DATASTREAM_NAME_SCREEN)
            {
                nPageNo = (int)(nPageNo + Arg(args, 0));
            }

            return nPageNo;
        }



        public virtual __Usual TBegLoopBoxUnder(params __Usual[] args)
        {
            // Mode 1 arms TMidLoopBoxUnder and TEndLoopBoxUnder to draw from this top row with
            // this line weight.
            nBoxMod = 1;

            nBoxTop = (int)Arg(args, 0);
            nBPoint = (__Float)Arg(args, 1);
            nBColor = (__Float)Arg(args, 2);

            return true;
        }



        public virtual __Usual TClientSay(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);
            __Usual nParCol = Arg(args, 1);
            __Usual cParPrefix = Arg(args, 2);
            __Usual cParFirst = Arg(args, 3);
            __Usual cParLast = Arg(args, 4);
            __Usual nParTxtMax = Arg(args, 5);
            __Usual nParJust = Arg(args, 6);
            __Usual lParBold = Arg(args, 7);
            __Usual lParItalic = Arg(args, 8);
            __Usual nParFColor = Arg(args, 9);
            __Usual nParBColor = Arg(args, 10);
            __Usual nParFontPoint = Arg(args, 11);
            __Usual nParStyle = Arg(args, 12);
            string cString;

            cString = "";

            // Uses the same defaults as SayText, plus name style 1 for XMakeName, which builds the
            // name from the prefix, first and last parts; trailing spaces are trimmed before
            // writing.
            RtFunc.Default(ref nParTxtMax, 0);
            RtFunc.Default(ref nParJust, 1);
            RtFunc.Default(ref lParBold, false);
            RtFunc.Default(ref lParItalic, false);
            RtFunc.Default(ref nParFontPoint, 2);

            RtFunc.Default(ref nParFColor, CurrentTextForeColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);
            RtFunc.Default(ref nParStyle, 1);

            cString = Functions.XMakeName((string)cParPrefix, (string)cParFirst, "", (string)cParLast, "", 0, (byte)nParStyle);

            cString = CoreFunc.RTrim(cString);

            SayText(nParRow, nParCol, cString, nParTxtMax, nParJust, lParBold, lParItalic, nParFColor, nParBColor, nParFontPoint);

            return __Usual._NIL;
        }



        public virtual __Usual SayText(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);
            __Usual nParCol = Arg(args, 1);
            __Usual cParString = Arg(args, 2);
            __Usual nParTxtMax = Arg(args, 3);
            __Usual nParJust = Arg(args, 4);
            __Usual lParBold = Arg(args, 5);
            __Usual lParItalic = Arg(args, 6);
            __Usual nParFColor = Arg(args, 7);
            __Usual nParBColor = Arg(args, 8);
            __Usual nParFontPoint = Arg(args, 9);

            // Only NIL arguments take these defaults: no text max, justification 1, plain style,
            // font point 2, and the working colours. Explicit values, including 0, pass through.
            RtFunc.Default(ref nParTxtMax, 0);
            RtFunc.Default(ref nParJust, 1);
            RtFunc.Default(ref lParBold, false);
            RtFunc.Default(ref lParItalic, false);

            RtFunc.Default(ref nParFontPoint, 2);

            RtFunc.Default(ref nParFColor, CurrentTextForeColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            Add_TextToArray(RtFunc.Str2((__Float)DGA_DISPLAY_TEXT, 3), nParRow, nParCol, cParString, nParTxtMax, nParJust, lParBold, lParItalic, nParFontPoint, nParFColor, nParBColor);

            return __Usual._NIL;
        }



        public virtual __Usual TDataExpose(params __Usual[] args)
        {
            // Returns false and buffers nothing; TStartData calls it between the header and the
            // trailer.
            return false;
        }



        public virtual __Usual TDrawBox(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            // Draws a box over rows T..B, one record per row, with line weight 1 and the working
            // line and back colours by default.
            RtFunc.Default(ref nParPoint, 1);

            RtFunc.Default(ref nParFColor, CurrentTextLineColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            Add_LineBoxToArray(RtFunc.Str2((__Float)DGA_DISPLAY_BOX, 3), nParPoint, nParT, nParL, nParB, nParR, nParFColor, nParBColor);

            return __Usual._NIL;
        }



        public virtual __Usual TDrawBoxOver(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RtFunc.Default(ref nParPoint, 1);

            RtFunc.Default(ref nParFColor, CurrentTextLineColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            // Code 205 also emits a record on the row above the top when the top is past row 1.
            Add_LineBoxToArray(RtFunc.Str2((__Float)DGA_DISPLAY_BOXOVER, 3), nParPoint, nParT, nParL, nParB, nParR, nParFColor, nParBColor);

            return __Usual._NIL;
        }



        public virtual __Usual TDrawBoxOverNoBot(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RtFunc.Default(ref nParPoint, 1);

            RtFunc.Default(ref nParFColor, CurrentTextLineColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            // Code 207 also starts one row above the top; TMidLoopBoxUnder uses it for a box whose
            // bottom is still open.
            Add_LineBoxToArray(RtFunc.Str2((__Float)DGA_DISPLAY_BOXOVERNOBOT, 3), nParPoint, nParT, nParL, nParB, nParR, nParFColor, nParBColor);

            return __Usual._NIL;
        }



        public virtual __Usual TDrawBoxOverNoTop(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RtFunc.Default(ref nParPoint, 1);

            RtFunc.Default(ref nParFColor, CurrentTextLineColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            // Code 206 covers rows T..B only; TEndLoopBoxUnder uses it to close a box whose top
            // was drawn by an earlier call.
            Add_LineBoxToArray(RtFunc.Str2((__Float)DGA_DISPLAY_BOXOVERNOTOP, 3), nParPoint, nParT, nParL, nParB, nParR, nParFColor, nParBColor);

            return __Usual._NIL;
        }



        public virtual __Usual TDrawCheckBox(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);
            __Usual nParCol = Arg(args, 1);
            __Usual nParPoint = Arg(args, 2);
            __Usual lParFullCBox = Arg(args, 3);

            RtFunc.Default(ref nParPoint, 1);
            RtFunc.Default(ref lParFullCBox, false);

            // Point sizes of zero or less become 1. The box uses the working line colour with a
            // back colour of 0.
            nParPoint = nParPoint <= 0 ? (__Usual)1 : nParPoint;

            Add_CheckBoxToArray(RtFunc.Str2((__Float)DGA_DISPLAY_CHKBOX, 3), nParPoint, CurrentTextLineColor, 0, nParRow, nParCol, lParFullCBox);

            return __Usual._NIL;
        }



        public virtual __Usual TDrawLabBar(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParPoint = Arg(args, 4);

            RtFunc.Default(ref nParPoint, 1);

            nParPoint = nParPoint <= 0 ? (__Usual)1 : nParPoint;

            // Single-row bar: the bottom is forced to the top, and both colour fields get the
            // working line colour.
            nParB = nParT;

            Add_LabBarToArray(RtFunc.Str2((__Float)DGA_DISPLAY_LABBAR, 3), nParPoint, CurrentTextLineColor, CurrentTextLineColor, nParT, nParL, nParB, nParR);

            return __Usual._NIL;
        }



        public virtual __Usual TDrawLabBarResult(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParPoint = Arg(args, 4);
            __Usual nParRangeL = Arg(args, 5);
            __Usual nParRangeR = Arg(args, 6);
            __Usual nParColor = Arg(args, 7);

            RtFunc.Default(ref nParPoint, 1);

            nParPoint = nParPoint <= 0 ? (__Usual)1 : nParPoint;

            // Single-row result bar. nParColor fills both colour fields and has no default.
            nParB = nParT;

            Add_LabBarResultToArray(RtFunc.Str2((__Float)DGA_DISPLAY_LABBARRESULT, 3), nParPoint, nParColor, nParColor, nParRangeL, nParRangeR, nParT, nParL, nParB, nParR);

            return __Usual._NIL;
        }



        public virtual __Usual TDrawLine(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RtFunc.Default(ref nParPoint, 1);

            RtFunc.Default(ref nParFColor, CurrentTextLineColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            // Horizontal rule on one row: any bottom passed in is replaced by the top.
            nParB = nParT;

            Add_LineBoxToArray(RtFunc.Str2((__Float)DGA_DISPLAY_LINE, 3), nParPoint, nParT, nParL, nParB, nParR, nParFColor, nParBColor);

            return __Usual._NIL;
        }


        public virtual __Usual TDrawLineBitmap(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual cParBitMapLoadType = Arg(args, 4);
            __Usual cParBitmap = Arg(args, 5);

            // The bottom is forced to the top; the load type decides in Add_BitmapToArray whether
            // anything is added.
            nParB = nParT;

            Add_BitmapToArray(RtFunc.Str2((__Float)DGA_DISPLAY_BITMAP, 3), nParT, nParL, nParB, nParR, cParBitMapLoadType, cParBitmap);

            return __Usual._NIL;
        }


        public virtual __Usual TDrawLineUnder(params __Usual[] args)
        {
            __Usual nParT = Arg(args, 0);
            __Usual nParL = Arg(args, 1);
            __Usual nParB = Arg(args, 2);
            __Usual nParR = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RtFunc.Default(ref nParPoint, 1);

            RtFunc.Default(ref nParFColor, CurrentTextLineColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            // Same as TDrawLine but with code 203.
            nParB = nParT;

            Add_LineBoxToArray(RtFunc.Str2((__Float)DGA_DISPLAY_LINEUNDER, 3), nParPoint, nParT, nParL, nParB, nParR, nParFColor, nParBColor);

            return __Usual._NIL;
        }



        public virtual __Usual TEndLoopBoxUnder(params __Usual[] args)
        {
            __Usual nParLineNo = Arg(args, 0);
            __Usual nParBegCol = Arg(args, 1);
            __Usual nParEndCol = Arg(args, 2);

            bool lRetVal;

            lRetVal = false;

            // Returns false with nothing drawn when no loop box is active.
            if (nBoxMod == 0)
            {
                return lRetVal;
            }

            // Mode 1 means TMidLoopBoxUnder has not drawn yet, so a complete box from nBoxTop to
            // this line is drawn and false is returned. Otherwise an open-bottom part already
            // exists, so only a topless part is drawn and true is returned.
            if (nBoxMod == 1)
            {
                TDrawBoxOver(nBoxTop, nParBegCol, nParLineNo, nParEndCol, TCOLOR_MGRAY, CurrentTextBackColor, nBPoint);
            }
            else
            {
                TDrawBoxOverNoTop(nBoxTop, nParBegCol, nParLineNo, nParEndCol, TCOLOR_MGRAY, CurrentTextBackColor, nBPoint);
                lRetVal = true;
            }

            // Back to idle, so later Mid and End calls do nothing until TBegLoopBoxUnder runs
            // again.
            nBoxMod = 0;

            return lRetVal;
        }



        public virtual __Usual TInitValues(params __Usual[] args)
        {
            return __Usual._NIL;
        }



        public virtual __Usual TIsDataPrintable(params __Usual[] args)
        {
            // True only when rows were added, the device is valid and no abort is pending.
            if (lDataAdded && TIsValidDevice() == true && !lAbortTData)
            {
                return true;
            }

            return false;
        }



        public virtual __Usual TIsValidDevice(params __Usual[] args)
        {
            return lDeviceValid;
        }



        public virtual __Usual TMidLoopBoxUnder(params __Usual[] args)
        {
            __Usual nParLineNo = Arg(args, 0);
            __Usual nParBegCol = Arg(args, 1);
            __Usual nParEndCol = Arg(args, 2);

            if (nBoxMod == 0)
            {
                return false;
            }

            // Draws the open-bottom part from nBoxTop down to the given line only on the first
            // call after TBegLoopBoxUnder. Later calls just return true.
            if (nBoxMod == 1)
            {
                TDrawBoxOverNoBot(nBoxTop, nParBegCol, nParLineNo, nParEndCol, TCOLOR_MGRAY, CurrentTextBackColor, nBPoint);
                nBoxMod += 1;
            }

            return true;
        }



        public virtual __Usual TNewPage(params __Usual[] args)
        {
            if (nDeviceType != DATASTREAM_NAME_SCREEN)
            {
                End_FormatPage();

                TSetLine(1);
                TAddPage(1);

                // With 60 rows per page, row 1 of page 2 lands on element 61 plus any starting
                // delta.
                nLineNoDelta += (nMaxLinePP);

                Beg_FormatPage();
            }

            return __Usual._NIL;
        }



        public virtual __Usual SayNumber(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);
            __Usual nParCol = Arg(args, 1);
            __Usual nParValue = Arg(args, 2);
            __Usual cParPict = Arg(args, 3);
            __Usual nParJust = Arg(args, 4);
            __Usual lParBold = Arg(args, 5);
            __Usual lParItalic = Arg(args, 6);
            __Usual nParFColor = Arg(args, 7);
            __Usual nParBColor = Arg(args, 8);
            __Usual nParFontPoint = Arg(args, 9);
            string cString;
            uint nLen;
            uint nDec;

            cString = "";

            RtFunc.Default(ref nParJust, 1);
            RtFunc.Default(ref lParBold, false);
            RtFunc.Default(ref lParItalic, false);

            RtFunc.Default(ref nParFontPoint, 2);
            RtFunc.Default(ref nParFColor, CurrentTextForeColor);
            RtFunc.Default(ref nParBColor, CurrentTextBackColor);

            // Under the runtime's inexact string comparison, pictures beginning with @Z suppress
            // zero values entirely, and the @Z and any leading blanks are removed.
            if (__Usual.__InexactEquals(cParPict, "@Z"))
            {
                if (nParValue == 0)
                {
                    return __Usual._NIL;
                }
                cParPict = CoreFunc.LTrim(CoreFunc.SubStr2((string)cParPict, 3));
            }

            // The field width is the picture length, and the decimals are the characters after its
            // last dot; other picture characters are not applied. "9,999.99" gives width 8, a dot
            // at 6 and 2 decimals, so 1234.567 becomes " 1234.57".
            nLen = CoreFunc.SLen((string)cParPict);

            if ((nDec = CoreFunc.RAt(".", (string)cParPict)) != 0)
            {
                nDec = nLen - nDec;
            }
            else
            {
                nDec = 0;
            }

            nParValue = RtFunc.Round(nParValue, (int)nDec);

            cString = RtFunc.Str3((__Float)nParValue, nLen, nDec);

            // The text max is fixed at 0 and the plain text code is used.
            Add_TextToArray(RtFunc.Str2((__Float)DGA_DISPLAY_TEXT, 3), nParRow, nParCol, cString, 0, nParJust, lParBold, lParItalic, nParFontPoint, nParFColor, nParBColor);

            return __Usual._NIL;
        }



        public virtual __Usual TPageFooter(params __Usual[] args)
        {
            string cParTxt = (string)Arg(args, 0);

            // Non-screen only. Draws a rule one row above the page's last row, then writes the
            // print date and cStartTime at nBegCol and the caller's text with the page number,
            // justification 2, at nEndCol.
            if (nDeviceType != DATASTREAM_NAME_SCREEN)
            {
                if (nPageNo == 0)
                {
                    TSetPage(1);
                }

                // "Continued" on page 3 becomes "Continued", eight spaces, then "Page 3".
                cParTxt = CoreFunc.AllTrim(cParTxt) + CoreFunc.Space(8) + "Page " + CoreFunc.LTrim(RtFunc.Str2((__Float)nPageNo, 4));

                TDrawLine(nMaxLinePP - 1, nBegCol, nMaxLinePP - 1, nEndCol, TextLineColorFixed, TextBackColorFixed, 1);

                SayText(nMaxLinePP, nBegCol, "Printed " + Functions.XDateSpell(Functions.XDateToday(), false, false) + "  at " + cStartTime, 0, 1, false, false, TextForeColorFixed, TextBackColorFixed, 1);

                SayText(nMaxLinePP, nEndCol, cParTxt, 0, 2, false, false, TextForeColorFixed, TextBackColorFixed, 1);
            }

            return __Usual._NIL;
        }



        public virtual __Usual TPageHeader(params __Usual[] args)
        {
            __Usual cParTxt = Arg(args, 0);

            if (nDeviceType != DATASTREAM_NAME_SCREEN)
            {
                // The first call only sets page 1. Every later call closes the current page with a
                // "Continued" footer and starts a new one.
                if (nPageNo == 0)
                {
                    TSetPage(1);
                }
                else
                {
                    TPageFooter("Continued");
                    TNewPage();
                }

                TSetLine(2);

                SayText(nLineNo, nBegCol, cParTxt, 0, 1, true, false, TextForeColorFixed, TextBackColorFixed, 2);

                SayText(nLineNo, nEndCol, CoreFunc.RTrim(Functions.XBranchName()), 0, 2, true, false, TextForeColorFixed, TextBackColorFixed, 2);

                TSetLine(3);

                TDrawLine(nLineNo, nBegCol, nLineNo, nEndCol, CurrentTextLineColor, CurrentTextBackColor, 1);

                TSetLine(4);
            }

            return __Usual._NIL;
        }



        public virtual __Usual TResetColorValues(params __Usual[] args)
        {
            // Restores only the working colours; the fixed colours and the palette stay as they
            // are.
            CurrentTextForeColor = Functions.XTextForeColor(nDeviceType);
            CurrentTextBackColor = Functions.XTextBackColor(nDeviceType);
            CurrentTextLineColor = Functions.XTextLineColor(nDeviceType);

            return __Usual._NIL;
        }



        public virtual __Usual TSetLine(params __Usual[] args)
        {
            // Sets an absolute, page-relative row and returns it.
            nLineNo = (int)Arg(args, 0);

            return nLineNo;
        }



        public virtual __Usual TSetLoopBoxUnder(params __Usual[] args)
        {
            // Moves the box top without changing the mode. For example, Beg at 5 and Mid at 60
            // draw rows 5..60 open-bottomed; after TSetLoopBoxUnder(4), End at 20 draws rows 4..20
            // without a top.
            nBoxTop = (int)Arg(args, 0);

            return true;
        }



        public virtual __Usual TSetPage(params __Usual[] args)
        {
            // Ignored for screen output; returns the page number in force.
            if (nDeviceType != DATASTREAM_NAME_SCREEN)
            {
                nPageNo = (int)Arg(args, 0);
            }

            return nPageNo;
        }



        public virtual __Usual TStartData(params __Usual[] args)
        {
            __Usual lBegEndFormatData = Arg(args, 0);

            // When the argument is true, TDataExpose is framed by the header (with the first page
            // start) and the trailer; otherwise it runs alone and the caller does the framing.
            if (lBegEndFormatData == true)
            {
                Beg_FormatData();
            }

            TDataExpose();

            if (lBegEndFormatData == true)
            {
                End_FormatData();
            }

            return __Usual._NIL;
        }




        /// <summary>
        /// Empty hook, called last by Destroy.
        /// </summary>
        public virtual __Usual XWindowAxit(params __Usual[] args)
        {
            return __Usual._NIL;
        }
    }
}
