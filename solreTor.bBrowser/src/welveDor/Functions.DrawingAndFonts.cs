/*
 * Groups static helpers for the bBrowser code: GDI drawing routines, font and text measurement,
 * moving cell positions relative to a cell group item, converting between logical flags and other
 * values, and small lookups for edit options, alignment and the OS version. The drawing helpers
 * share one lifecycle: bdcCreateMemoryDC builds an off-screen DC with its own bitmap, and
 * bdcDestroyMemoryDC must be called on it to release both, as bdcAlphaBlendFromBrush and
 * bdcFlipBits do. bfntSizeText calls bfntGetLogFont to learn a font's escapement before measuring.
 * bGetOSVersionID and bbmpDrawStateProcPtr keep their results in static fields, so the work done
 * on the first call is reused afterwards.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;
using System.Runtime.InteropServices;
using VOWin32APILibrary;
using System.Runtime.CompilerServices;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace welveDor
{
public static partial class Functions
{
    /// <summary>
    /// Returns a native function pointer to bbmpDrawState and creates the delegate on first use.
    /// Keeping the delegate in the static field bmpDrawStateProc keeps it reachable, so the pointer
    /// handed to native code stays valid. Every later call returns a pointer for the same delegate.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public static unsafe void* bbmpDrawStateProcPtr(params __Usual[] args)
    {
        if (bmpDrawStateProc == null)
        {
            bmpDrawStateProc = bbmpDrawState;
        }
        return (void*)Marshal.GetFunctionPointerForDelegate(bmpDrawStateProc);

    } 
    /// <summary>
    /// Callback for native drawing code. The lData value is treated as a pointer and passed to
    /// bbmpDraw with the wParam options, drawn at 0,0 with the given size. It always reports
    /// success.
    /// </summary>
    public static unsafe bool bbmpDrawState(void* hDC, int iLData, uint iWParam, int iWidth, int iHeight)
    {

        bbmpDraw(hDC, (void*)iLData, 0, 0, iWidth, iHeight, iWParam);
        return true;

    }
    /// <summary>
    /// Returns a new bCell built from oCell and leaves the input unchanged. Bit 16 replaces
    /// undefined percentages. Bit 4 makes the cell relative to the start cell of ocgiItem by
    /// subtracting it. Bit 8, used only when bit 4 is clear, makes it absolute again by adding.
    /// With no item, or with neither bit 4 nor bit 8, only the bit-16 step applies.
    /// </summary>
    public static bCell bcgiTransformPosition(uint iOptions ,bCell oCell , [XSharp.Internal.DefaultParameterValue(null, 0)] bCellGroupItem ocgiItem )
    {

        bCell oCell1;
        bCell o;
        double w;

        oCell1 = new bCell(oCell);

        if ((iOptions & 16u) != 0)
        {
            // Undefined percentages become 0 when bit 1 is set and BCELL_PERCENTAGE_MAX otherwise,
            // so the arithmetic below works on real numbers.
            if (oCell1.ColumnPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
            {
                if ((iOptions & 1u) != 0)
                {
                    oCell1.ColumnPercentage = 0;
                }
                else
                {
                    oCell1.ColumnPercentage = BCELL_PERCENTAGE_MAX;;
                }
            }
            if (oCell1.RowPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
            {
                if ((iOptions & 1u) != 0)
                {
                    oCell1.RowPercentage = 0;
                }
                else
                {
                    oCell1.RowPercentage = BCELL_PERCENTAGE_MAX;;
                }
            }
        }

        if ((iOptions & 4u) != 0)
        {
            if (!Empty(ocgiItem))
            {
                // Under bit 16, undefined percentages on the group's start cell are also set to 0
                // before that cell is used as an offset.
                o = ocgiItem.GetStartCell(1u);
                if ((iOptions & 16u) != 0)
                {
                    if (o.ColumnPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        o.ColumnPercentage = 0;
                    }
                    if (o.RowPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        o.RowPercentage = 0;
                    }
                }
                oCell1.Column -= o.Column;
                if (o.ColumnPercentage != Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                {
                    // When the cell has no percentage but the start cell has one, the result is
                    // set to 0 rather than left undefined.
                    if (oCell1.ColumnPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        oCell1.ColumnPercentage = 0;
                    }
                    else
                    {
                        // Percentages act as the fractional part of a column, and one whole column
                        // is borrowed when the difference goes negative. Example: column 5 at 20
                        // minus start column 2 at 30 gives w = -10, so the result is column 2 at
                        // BCELL_PERCENTAGE_MAX - 10. The magnitude of the cell's percentage is
                        // used, so a negative value counts as positive.
                        w = Math.Abs(oCell1.ColumnPercentage)- o.ColumnPercentage;
                        if (w < 0.0)
                        {
                            oCell1.Column -= 1;
                            oCell1.ColumnPercentage = BCELL_PERCENTAGE_MAX - Math.Abs(w);
                        }
                        else
                        {
                            oCell1.ColumnPercentage = w;
                        }
                    }
                }
                oCell1.Row -= o.Row;
                oCell1.RecNo -= o.RecNo;
                if (o.RowPercentage != Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                {
                    if (oCell1.RowPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        oCell1.RowPercentage = 0;
                    }
                    else
                    {
                        // Rows borrow the same way, and RecNo moves together with Row so the two
                        // stay aligned when a row is borrowed.
                        w = Math.Abs(oCell1.RowPercentage)- o.RowPercentage;
                        if (w < 0.0)
                        {
                            oCell1.Row -= 1;
                            oCell1.RecNo -= 1;
                            oCell1.RowPercentage = BCELL_PERCENTAGE_MAX -Math.Abs(w);
                        }
                        else
                        {
                            oCell1.RowPercentage = w;
                        }
                    }
                }
            }
        }
        else if ((iOptions & 8u) != 0)
        {
            if (!Empty(ocgiItem))
            {
                o = ocgiItem.GetStartCell(1u);
                if ((iOptions & 16u) != 0)
                {
                    if (o.ColumnPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        o.ColumnPercentage = 0;
                    }
                    if (o.RowPercentage == Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        o.RowPercentage = 0;
                    }
                }
                oCell1.Column += o.Column;
                if (o.ColumnPercentage != Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                {
                    // Unlike the subtract branch, a cell with an undefined percentage keeps it
                    // undefined here.
                    if (oCell1.ColumnPercentage != Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        // Adding carries into the next column once the sum reaches
                        // BCELL_PERCENTAGE_MAX. Example: column 3 at MAX - 10 plus start column 2
                        // at 30 gives w = MAX + 20, so the result is column 6 at 20.
                        w = Math.Abs(oCell1.ColumnPercentage) + o.ColumnPercentage;
                        if (w >= BCELL_PERCENTAGE_MAX)
                        {
                            oCell1.Column += 1;
                            oCell1.ColumnPercentage = w - BCELL_PERCENTAGE_MAX;
                        }
                        else
                        {
                            oCell1.ColumnPercentage = w;
                        }
                    }
                }
                oCell1.Row += o.Row;
                oCell1.RecNo += o.RecNo;
                if (o.RowPercentage != Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                {
                    if (oCell1.RowPercentage != Convert.ToDouble(BCELL_PERCENTAGE_UNDEFINED))
                    {
                        // Rows carry the same way, and RecNo advances alongside Row.
                        w = Math.Abs(oCell1.RowPercentage) + o.RowPercentage;
                        if (w >= BCELL_PERCENTAGE_MAX)
                        {
                            oCell1.Row  += 1;
                            oCell1.RecNo += 1;
                            oCell1.RowPercentage = w - BCELL_PERCENTAGE_MAX;
                        }
                        else
                        {
                            oCell1.RowPercentage = w;
                        }
                    }
                }
            }
        }
        return oCell1;
    } 

    /// <summary>
    /// Packs horizontal and vertical alignment into one value, which bGetHorizontalAlignment and
    /// bGetVerticalAlignment split again by masking. Example: 2 combined with 0x0100 gives 0x0102.
    /// The parts are ORed, so they must not share bits.
    /// </summary>
    public static int bCombineAlignment(int iHorizontal, int iVertical)
    {

        return iHorizontal | iVertical;

    }
    /// <summary>
    /// Writes lValue into uValue in the form uValue already has, and a logical uValue simply takes
    /// the flag. Otherwise uConvertRule must be an array of two-element {value, logic} pairs. A
    /// pair matches when its logic equals lValue and its value has the same ValType as the current
    /// uValue. If nothing matches, it returns false and leaves uValue unchanged.
    /// </summary>
    public static bool bConvertLogicToUsual(bool lValue, __Usual uConvertRule, ref __Usual uValue)
    {

        bool lSuccess;
        string cType = "";

        lSuccess = false;

        // When the current value is already logical, the flag is stored as is. This counts as
        // success.
        if (IsLogic(uValue))
        {
            uValue =lValue;
            lSuccess =true;
        }
        else if ( !Empty(uConvertRule) )
        {
            if ( IsArray(uConvertRule) )
            {
                cType = ValType(uValue);
                // The loop does not stop on a match, so when several pairs match, the last one
                // wins. Example: rules {{"Y", true}, {"N", false}} with uValue "N" and lValue true
                // set uValue to "Y".
                for (var i = 1; i <= ALen((__Array)uConvertRule); i++)
                {
                    if (IsArray(((__Array)uConvertRule)[i - 1]) && !Empty(((__Array) uConvertRule)[i-1]) && ALen((__Array)((__Array) uConvertRule)[i-1]) == 2 )
                    {
                        if ( lValue == ((__Array)((__Array)uConvertRule)[i -1 ])[1] && cType == ValType(((__Array)((__Array)uConvertRule)[i -1 ])[0]) )
                        {
                            uValue =((__Array)((__Array)uConvertRule)[i -1 ])[0];
                            lSuccess =true;
                        }
                    }
                }
            }
        }

        return lSuccess;

    } 
    /// <summary>
    /// Reverse of bConvertLogicToUsual. It finds the pair whose value has the same type as uValue
    /// and equals it, and returns that pair's logic in lValue. lValue is reset to false first, so a
    /// failed conversion always leaves false.
    /// </summary>
    public static bool bConvertUsualToLogic( __Usual uValue, __Usual uConvertRule, ref bool lValue)
    {
        bool lSuccess;
        string cType = "";

        lSuccess = false;

        lValue =false;

        if (IsLogic(uValue))
        {
            lValue =(bool)uValue;
            lSuccess =true;
        }
        else if ( !Empty(uConvertRule) )
        {
            if ( IsArray(uConvertRule) )
            {
                cType = ValType(uValue);
                // Strings are right-trimmed before comparison, so a padded value such as "Y  "
                // matches a rule value "Y". Only the local copy changes, since uValue is passed by
                // value.
                if ( cType == "C" )
                {
                    uValue = RTrim((string)uValue);
                }
                for (var i = 1; i <= ALen((__Array)uConvertRule); i++)
                {
                    if (IsArray(((__Array)uConvertRule)[i -1 ]) && !Empty(((__Array)uConvertRule)[i -1 ]) && ALen((__Array)((__Array) uConvertRule)[i-1]) == 2 )
                    {
                        if ( cType == ValType(((__Array)((__Array)uConvertRule)[i -1 ])[0]) && uValue == ((__Array)((__Array)uConvertRule)[i -1 ])[0] )
                        {
                            lValue =(bool)((__Array)((__Array)uConvertRule)[i -1 ])[1];
                            lSuccess =true;
                            // Unlike the reverse conversion, the first matching pair wins.
                            break;
                        }
                    }
                }
            }
        }

        return lSuccess;

    }

    /// <summary>
    /// Blends a solid brush over a rectangle of hDC at a constant opacity. The brush is painted
    /// into a temporary memory DC of the rectangle's size, which is blended onto hDC at iX, iY and
    /// then destroyed. Returns the AlphaBlend result.
    /// </summary>
    public static unsafe bool bdcAlphaBlendFromBrush(void* hDC, int iX, int iY, int iWidth, int iHeight, void* hBrush, uint iBlendRatio)
    {

        bool lSuccess;
        void* hDCMemory;
        _winBlendFunction sBlendFunction;
        int iAlpha;
        VO._winRECT sRectangle;

        hDCMemory = bdcCreateMemoryDC(hDC, iWidth, iHeight);

        VOWin32APILibrary.Functions.SetRect(&sRectangle, 0, 0, iWidth, iHeight);
        VOWin32APILibrary.Functions.FillRect(hDCMemory, &sRectangle, hBrush);

        // iBlendRatio is on the 0 to BCELL_PERCENTAGE_MAX scale and is rescaled to 0..255. A ratio
        // of BCELL_PERCENTAGE_MAX gives full opacity, and half of it gives about 127. Values above
        // the maximum are cut to their low byte by the mask below.
        iAlpha = (int)(Convert.ToSingle((double)(255 / (__Float)BCELL_PERCENTAGE_MAX)) * iBlendRatio);

        sBlendFunction.BlendOp = 0x00;
        sBlendFunction.BlendFlags = 0x00;
        sBlendFunction.SourceConstantAlpha = (byte)(iAlpha & 0xFF);
        // With an AlphaFormat of 0 only the constant alpha is applied, and any per-pixel alpha in
        // the source bitmap is ignored.
        sBlendFunction.AlphaFormat =  0x00;

        lSuccess = AlphaBlend(hDC, (int) iX, (int) iY, (int) iWidth, (int) iHeight, hDCMemory, 0, 0, (int) iWidth, (int) iHeight, sBlendFunction);

        bdcDestroyMemoryDC(hDCMemory);

        return lSuccess;

    }

    /// <summary>
    /// Creates an off-screen DC compatible with hDC and selects a bitmap of iWidth by iHeight into
    /// it, so drawing has a surface in hDC's format. The map mode is copied so coordinates mean the
    /// same in both DCs. The caller owns the result and releases it with bdcDestroyMemoryDC.
    /// </summary>
    public static unsafe void* bdcCreateMemoryDC( void* hDC, int iWidth, int iHeight)
    {
        var hDCMemory = VOWin32APILibrary.Functions.CreateCompatibleDC(hDC);
        VOWin32APILibrary.Functions.SetMapMode(hDCMemory, VOWin32APILibrary.Functions.GetMapMode(hDC));
	    var hBitmap =VOWin32APILibrary.Functions.CreateCompatibleBitmap(hDC, (int) iWidth, (int) iHeight);
	    VOWin32APILibrary.Functions.SelectObject(hDCMemory, hBitmap);

	    return hDCMemory;
    }
        /// <summary>
        /// Releases a DC made by bdcCreateMemoryDC. A bitmap cannot be deleted while it is
        /// selected, so a 1x1 placeholder is selected first. Then the working bitmap returned by
        /// SelectObject is deleted, followed by the DC and the placeholder. Always returns true.
        /// </summary>
        public static unsafe bool bdcDestroyMemoryDC(void* hDCMemory)
        {
            var hBitmap = VOWin32APILibrary.Functions.CreateBitmap(0, 0, 1, 1, null);
            VOWin32APILibrary.Functions.DeleteObject(VOWin32APILibrary.Functions.SelectObject(hDCMemory, hBitmap));
            VOWin32APILibrary.Functions.DeleteDC(hDCMemory);
            VOWin32APILibrary.Functions.DeleteObject(hBitmap);
            return true;
        }
    /// <summary>
    /// Draws the border described by oBorderStyle around srcArea. Negative styles use system
    /// drawing: -1 draws a focus rectangle, -2 to -4 call DrawEdge with different edge types, and
    /// -5 draws an outer and an inner edge. Other styles are used as pen styles, with lines drawn
    /// per side thickness. A null style draws a focus rectangle. Always returns true.
    /// </summary>
    public static unsafe bool bdcDrawBorder(void* hDC, _winRECT* srcArea , bBorderStyle oBorderStyle)
    {

        int iPen;
        uint iColor;

        if ((object)oBorderStyle!=null)
        {
            switch (oBorderStyle.Style)
            {
                case -1:
                    VOWin32APILibrary.Functions.DrawFocusRect(hDC, srcArea);
                    break;

                case -2:
                    VOWin32APILibrary.Functions.DrawEdge(hDC, srcArea, 0x05, 0x0F);
                    break;

                case -3:
                    VOWin32APILibrary.Functions.DrawEdge(hDC, srcArea, 0x0A, 0x0F);
                    break;

                case -4:
                    VOWin32APILibrary.Functions.DrawEdge(hDC, srcArea, 0x06, 0x0F);
                    break;

                case -5:
                    if (oBorderStyle.Thickness!=null)
                    {
                        VOWin32APILibrary.Functions.DrawEdge(hDC, srcArea, 0x04, 0x0F);
                        // For -5 the rectangle is shrunk by each thickness minus one before the
                        // inner edge is drawn. The shrink is written through the pointer, so the
                        // caller's rectangle changes too.
                        srcArea->left += oBorderStyle.Thickness.Left -1;
                        srcArea->top += oBorderStyle.Thickness.Top - 1;
                        srcArea->right -= oBorderStyle.Thickness.Right - 1;
                        srcArea->bottom -= oBorderStyle.Thickness.Bottom - 1;
                        VOWin32APILibrary.Functions.DrawEdge(hDC, srcArea, 0x08, 0x0F);
                    }
                    break;

                default:
                    // Style 5 draws nothing, and neither does a missing Thickness.
                    if ( oBorderStyle.Style != 5 && (object)oBorderStyle.Thickness!=null )
                    {
                        iPen = oBorderStyle.Style;
                        if ((object)oBorderStyle.Foreground!=null)
                        {
                            // Lines default to black when no Foreground is set. The pen is one
                            // pixel wide, so thickness comes from drawing one line per pixel.
                            iColor = Functions.bRGB(oBorderStyle.Foreground);
                        }
                        else
                        {
                            iColor = RGB(0 , 0 , 0);
                        }
                        var hPen = VOWin32APILibrary.Functions.CreatePen((int)iPen, 1, (uint)iColor);
                        var hOldPen = VOWin32APILibrary.Functions.SelectObject(hDC, hPen);
                        if ( oBorderStyle.Thickness.Left > 0 )
                        {
                            for (var iThickness = 0 ; iThickness <= oBorderStyle.Thickness.Left - 1 ; iThickness++)
                            {
                                // LineTo stops one pixel short of its end point, so ending at top
                                // - 1 includes the top row. A side of thickness n draws n parallel
                                // lines moving inward from its edge.
                                VOWin32APILibrary.Functions.MoveToEx(hDC, srcArea->left + iThickness, srcArea->bottom - 1, null);
                                VOWin32APILibrary.Functions.LineTo(hDC, srcArea->left + iThickness, srcArea->top - 1);
                            }
                        }
                        if ( oBorderStyle.Thickness.Top  > 0 )
                        {
                            for (var iThickness = 0 ; iThickness <= oBorderStyle.Thickness.Top - 1 ; iThickness++)
                            {
                                VOWin32APILibrary.Functions.MoveToEx(hDC, srcArea->left, srcArea->top + iThickness, null);
                                VOWin32APILibrary.Functions.LineTo(hDC, srcArea->right, srcArea->top + iThickness);
                            }
                        }
                        if ( oBorderStyle.Thickness.Right > 0 )
                        {
                            for (var iThickness = 0 ; iThickness <= oBorderStyle.Thickness.Right - 1 ; iThickness++)
                            {
                                // right and bottom are exclusive, so the right and bottom sides
                                // start one pixel inside them.
                                VOWin32APILibrary.Functions.MoveToEx(hDC, srcArea->right - iThickness - 1, srcArea->top, null);
                                VOWin32APILibrary.Functions.LineTo(hDC, srcArea->right - iThickness - 1, srcArea->bottom);
                            }
                        }
                        if ( oBorderStyle.Thickness.Bottom > 0 )
                        {
                            for (var iThickness = 0 ; iThickness <= oBorderStyle.Thickness.Bottom - 1 ; iThickness++)
                            {
                                VOWin32APILibrary.Functions.MoveToEx(hDC, srcArea->right - 1, srcArea->bottom - iThickness - 1, null);
                                VOWin32APILibrary.Functions.LineTo(hDC, srcArea->left - 1, srcArea->bottom - iThickness - 1);
                            }
                        }

                        // The previous pen is selected back before hPen is deleted, so no pen is
                        // deleted while still selected.
                        VOWin32APILibrary.Functions.SelectObject(hDC, hOldPen);
                        VOWin32APILibrary.Functions.DeleteObject(hPen);
                    }
                    break;
            }
        }
        else
        {
            VOWin32APILibrary.Functions.DrawFocusRect(hDC, srcArea);
        }

        return true;

    } 
    /// <summary>
    /// Draws a dotted line by setting every second pixel from iX, iY. Bit 1 draws downward, bit 2
    /// draws to the right, and bit 1 wins when both are set. Example: a length of 5 sets offsets 0,
    /// 2 and 4. When neither bit is set, nothing is drawn and the result is false.
    /// </summary>
    public static unsafe bool bdcDrawLineDot(void* hDC, int iX, int iY, int iLength, uint iColor, uint iOptions)
    {
        bool lSuccess = default(bool);
        int i;

	    if ((iOptions & 1u) != 0)
	    {
		    for (i = iY; i <= iY + iLength - 1; i += 2)
		    {
			    VOWin32APILibrary.Functions.SetPixel(hDC, iX, i, (uint) iColor);
		    }
		    lSuccess = true;
	    }
	    else if ( (iOptions & 2u) !=0 )
        {
            for (i = iX; i <= iX + iLength - 1; i += 2)
            {
                VOWin32APILibrary.Functions.SetPixel(hDC, i, iY, (uint) iColor);
            }
            lSuccess = true;
        }

        return lSuccess;

    } 
    /// <summary>
    /// Copies a rectangle from hDCSrc to hDCDest mirrored, one-pixel strip at a time: mode 2
    /// reverses the columns and mode 1 reverses the rows. Example: with a width of 3 in mode 2,
    /// source column 0 lands in destination column 2. Any other mode returns false.
    /// </summary>
    public static unsafe bool bdcFlipBits(void* hDCDest, int iXDest, int iYDest, int iWidth, int iHeight, void* hDCSrc, int iXSrc, int iYSrc, uint iMode)
    {

        void* hDCFlip;
        int iXFlip;
	    int iYFlip;
        int i;
        bool lSuccess = default(bool);

        // When source and destination are the same DC, flipping in place would overwrite strips
        // not yet read. The flip therefore goes into a temporary memory DC at 0,0 and is copied
        // back in one block afterwards.
        if (hDCSrc != hDCDest)
        {
            hDCFlip = hDCDest;
            iXFlip = iXDest;
            iYFlip = iYDest;
        }
        else
        {
            hDCFlip = bdcCreateMemoryDC(hDCSrc, iWidth, iHeight);
            iXFlip = 0;
            iYFlip = 0;
        }

        if ((iMode == 2u))
        {
            for (i = 0; i <= iWidth - 1; i++)
            {
                VOWin32APILibrary.Functions.BitBlt(hDCFlip, iXFlip + iWidth - 1 - i, iYFlip, 1, iHeight, hDCSrc, iXSrc + i, iYSrc, 0x00CC0020u);
            }

            lSuccess = true;
        }
        else if ( iMode == 1u )
        {
            for (i = 0; i <= iHeight - 1; i++)
            {
                VOWin32APILibrary.Functions.BitBlt(hDCFlip, iXFlip, iYFlip + iHeight - 1 - i, iWidth, 1, hDCSrc, iXSrc, iYSrc + i, 0x00CC0020u);
            }

            lSuccess = true;
        }

        if (hDCFlip != hDCDest)
        {
            VOWin32APILibrary.Functions.BitBlt(hDCDest, iXDest, iYDest, iWidth, iHeight, hDCFlip, iXFlip, iYFlip, 0x00CC0020u);
            bdcDestroyMemoryDC(hDCFlip);
        }

        return lSuccess;

    }
    /// <summary>
    /// Returns the absolute path for cFile, or cFile unchanged when GetFullPathName returns 0. The
    /// result buffer of 260 is allocated with MemAlloc and freed before returning, and the native
    /// copy of the input is released in the finally block.
    /// </summary>
    public static unsafe string bfileGetFullPathName(string cFile)
    {
        var handles = new List<IntPtr>();
        try
        {
            __Psz lpBuffer;
            uint iResult;
            bool lSuccess;

            lpBuffer = new __Psz(MemAlloc(260u));

            iResult = VOWin32APILibrary.Functions.GetFullPathName(new __Psz(CompilerServices.String2Psz(cFile, handles)), 260u, lpBuffer, null);

            lSuccess = iResult != 0;

            if (lSuccess)
            {
                cFile = (string)Psz2String(lpBuffer);
            }

            MemFree((IntPtr)lpBuffer); 
            return cFile;
        }
        finally
        {
            CompilerServices.String2PszRelease(handles);
        }
    }
    /// <summary>
    /// Fills sLogFont from a font given in one of these forms: NIL, which uses the stock object
    /// WP_MAXBUTTON; a stock object number; a raw handle; or a FONT object, which supplies its
    /// Handle. Any other type leaves the handle null, so GetObject fails and the result is false.
    /// </summary>
    public static unsafe bool bfntGetLogFont([XSharp.Internal.DefaultParameterValue(0L, 1)] __Usual uFont, VO._winLOGFONT* sLogFont)
    {

        bool lSuccess;
        void* hFont;
        int iLogFontSize;

        lSuccess = false;

        hFont = null;

        if (IsNil(uFont))
        {
            hFont = VOWin32APILibrary.Functions.GetStockObject((int)WP_MAXBUTTON);
        }
        else if (IsNumeric(uFont))
        {
            hFont = VOWin32APILibrary.Functions.GetStockObject((int)uFont);
        }
        else if (IsPtr(uFont))
        {
            hFont =(void*)uFont;
        }
        else if ( IsInstanceOfUsual(uFont, "FONT") )
        {
            hFont = (void*)__InternalSend(uFont, "Handle");
        }

        iLogFontSize = sizeof(_winLOGFONT);

        if (VOWin32APILibrary.Functions.GetObject(hFont, iLogFontSize, sLogFont) > 0)
        {

            lSuccess = true;
        }

        return lSuccess;

    }

    /// <summary>
    /// Fills sTextMetric for a font selected into hDC, then selects the previous font back. uFont
    /// accepts NIL, a handle or a FONT object, but not a number. Without hDC, the desktop window's
    /// DC is borrowed and released afterwards.
    /// </summary>
    public static unsafe bool bfntGetTextMetric([XSharp.Internal.DefaultParameterValue(0L, 1)] __Usual uFont, VO._WINTEXTMETRIC* sTextMetric, [XSharp.Internal.DefaultParameterValue(0L, 5)] void* hDC)
    {

        bool lSuccess;
        void* hFont;
        void* hOldFont;

        lSuccess = false;

        hFont = null;

        if (IsNil(uFont))
        {
            hFont = VOWin32APILibrary.Functions.GetStockObject((int)WP_MAXBUTTON);
        }
        else if (IsPtr(uFont))
        {
            hFont =(void*)uFont;
        }
        else if ( IsInstanceOfUsual(uFont, "FONT") )
        {
            hFont = (void*)__InternalSend(uFont, "Handle");
        }

        if (hDC==null)
        {
            hDC = VOWin32APILibrary.Functions.GetDC(VOWin32APILibrary.Functions.GetDesktopWindow());
            // lSuccess here only records that the DC was fetched locally and must be released. The
            // function returns true whatever GetTextMetrics does.
            lSuccess = true;
        }

        hOldFont = VOWin32APILibrary.Functions.SelectObject(hDC, hFont);

        VOWin32APILibrary.Functions.GetTextMetrics(hDC, sTextMetric);

        VOWin32APILibrary.Functions.SelectObject(hDC, hOldFont);

        if ( lSuccess )
        {
            VOWin32APILibrary.Functions.ReleaseDC(VOWin32APILibrary.Functions.GetDesktopWindow(), hDC);
        }

        return true;

    } 

    /// <summary>
    /// Measures cText in the given font and returns its width and height, letting DrawText fill the
    /// rectangle. Empty text returns 0 by 0 without touching a DC. For a rotated font, the size is
    /// adjusted by the font's angle afterwards. When hDC is null, the desktop DC is borrowed and
    /// released.
    /// </summary>
    public static unsafe Dimension bfntSizeText(string cText, [XSharp.Internal.DefaultParameterValue(0L, 1)] __Usual uFont, [XSharp.Internal.DefaultParameterValue(false, 0)] bool lWordBreak, [XSharp.Internal.DefaultParameterValue(false, 0)] bool lPrefix, [XSharp.Internal.DefaultParameterValue(0u, 0)] uint iWidthMax, [XSharp.Internal.DefaultParameterValue(0L, 5)] void* hDC)
    {
        var handles = new List<IntPtr>();
        try
        {
            Dimension oSize;
            uint iLen;
            bool lLocalDC = false;
            void* hFont;
            void* hOldFont;
            uint iFormat = 9280u;
            VO._winRECT sTextMetric;
            VO._winLOGFONT sLogFont;
            int iAngle = 0;

            iLen =SLen(cText);
            if (iLen == 0)
            {
                oSize = new Dimension(0 , 0);
            }
            else
            {
                if (hDC==null)
                {
                    hDC = VOWin32APILibrary.Functions.GetDC(VOWin32APILibrary.Functions.GetDesktopWindow());
                    lLocalDC = true;
                }

                // An empty value, or one that is neither an object nor a pointer, falls back to
                // the stock object WP_MAXBUTTON. Any object is asked for its Handle without a
                // check of its class.
                if (Empty(uFont))
                {
                    hFont = VOWin32APILibrary.Functions.GetStockObject((int)WP_MAXBUTTON);
                }
                else if (IsObject(uFont))
                {
                    hFont = (void*)__InternalSend(uFont, "Handle");
                }
                else if (IsPtr(uFont))
                {
                    hFont =(void*)uFont;
                }
                else
                {
                    hFont = VOWin32APILibrary.Functions.GetStockObject((int)WP_MAXBUTTON);
                }

                hOldFont = VOWin32APILibrary.Functions.SelectObject(hDC, hFont);

                // The flag added when lPrefix is false shapes how DrawText handles the text. So do
                // the flag and the iWidthMax rectangle width set when lWordBreak is true.
                if (!lPrefix)
                {
                    iFormat = iFormat + 2048u;
                }

                if (lWordBreak)
                {
                    iFormat = iFormat + 16u;
                    VOWin32APILibrary.Functions.SetRect(&sTextMetric, 0, 0, (int)iWidthMax, 0);
                }

                if ( bfntGetLogFont((__Usual)hFont, &sLogFont) )
                {
                    // lfEscapement is in tenths of a degree, so dividing by 10 gives degrees, and
                    // angles above 180 are reduced modulo 180.
                    if (sLogFont.lfEscapement > 0)
                    {
                        iFormat = iFormat + 32u;
                    }
                    iAngle = sLogFont.lfEscapement / 10;
                    if ( iAngle > 180 )
                    {
                        iAngle = iAngle % 180;
                    }
                }

                VOWin32APILibrary.Functions.DrawText(hDC, new __Psz(CompilerServices.String2Psz(cText, handles)), (int)iLen, &sTextMetric, iFormat);

                oSize = new Dimension(sTextMetric.right, sTextMetric.bottom);

                // At 90 degrees, width and height are swapped. At other angles, the height grows
                // by the width times the sine of the angle, with degrees converted to radians.
                // Example: a 100 by 20 extent at 30 degrees gets a height of 20 + 50 = 70. Widths
                // of 20 or less gain 3 pixels.
                if (iAngle > 0)
                {
                    int iHeight;
                    int iWidth;
                    if (iAngle == 90)
                    {
                        iHeight = oSize.Width;
                        iWidth = oSize.Height;
                    }
                    else
                    {
                        iHeight = (int)(oSize.Height + Integer(oSize.Width * Convert.ToSingle((double)Sin(iAngle / (Convert.ToDouble(180) / Math.PI)))));
                        iWidth = (int)Integer(oSize.Width * Convert.ToSingle((double)(Sin(Convert.ToDouble(90) - iAngle / (Convert.ToDouble(180) / Math.PI)) + 0.9)));
                        if (iWidth <= 20)
                        {
                            iWidth += 3;
                        }
                    }
                    oSize.Height = iHeight;
                    oSize.Width = iWidth;
                }

                VOWin32APILibrary.Functions.SelectObject(hDC, hOldFont);

                if (lLocalDC)
                {
                    VOWin32APILibrary.Functions.ReleaseDC(VOWin32APILibrary.Functions.GetDesktopWindow(), hDC);
                }
            }

            return oSize;
        }
        finally
        {
            CompilerServices.String2PszRelease(handles);
        }

    } // bfntSizeText

    /// <summary>
    /// Calls the DllGetVersion export of cDLL to fill pDLLVersionInfo. A module that is already
    /// loaded is used as is. Otherwise the DLL is loaded for the call and freed afterwards, leaving
    /// its load state as before. cbSize is set before the call because the export reads it to learn
    /// the structure size. Only a return of 0 counts as success.
    /// </summary>
    public static unsafe bool bGetDLLVersionInfo(string cDLL , VO._winDLLVERSIONINFO *pDLLVersionInfo)
    {
        var handles = new List<IntPtr>();
        try
        {
            bool lSuccess;

            void* hDLL;
            void* pDLLGetVersion;
            bool lLoaded = false;

            lSuccess =false;

            hDLL =VOWin32APILibrary.Functions.GetModuleHandle(new __Psz(CompilerServices.String2Psz(cDLL, handles)));
            if ( hDLL==null )
            {
                hDLL =VOWin32APILibrary.Functions.LoadLibrary(new __Psz(CompilerServices.String2Psz(cDLL, handles)));
                lLoaded =true;
            }
            if ( (hDLL!=null) )
            {
                pDLLGetVersion =VOWin32APILibrary.Functions.GetProcAddress(hDLL, new __Psz(CompilerServices.String2Psz("DllGetVersion", handles)));
                if ( pDLLGetVersion!= null )
                {
                    pDLLVersionInfo->cbSize = (uint)sizeof(VO._winDLLVERSIONINFO);
                    var p = DelegateFromPointer<pfnDllGetVersion>((IntPtr)pDLLGetVersion);
                    int val = p(pDLLVersionInfo);
                    if ( val == 0 )
                    {
                        lSuccess =true;
                    }

                }
                if ( lLoaded )
                {
                    VOWin32APILibrary.Functions.FreeLibrary(hDLL);
                }
            }

            return lSuccess;
        }
        finally
        {
            CompilerServices.String2PszRelease(handles);
        }
    }

    /// <summary>
    /// Maps an auto-edit symbol to a fixed option mask. PERMANENT, SENSITIVE and EXCEL each have
    /// their own value, and any other symbol gives 0.
    /// </summary>
    public static uint bGetECFFromAutoEdit(__Symbol  symAutoEdit)
    {

        uint iOptions;

        switch (Symbol2String(symAutoEdit))
        {
            case "PERMANENT":
                iOptions = 576983114u;
                break;
            case "SENSITIVE":
                iOptions = 2u;
                break;
            case "EXCEL":
                iOptions = 7356492u;
                break;
            default:
                iOptions = 0;
                break;
        }

        return iOptions;

    }

    /// <summary>
    /// Companion of bGetECFFromAutoEdit that returns a style mask for the same symbols. Unknown
    /// symbols get 33 rather than 0.
    /// </summary>
    public static uint bGetESFFromAutoEdit(__Symbol symAutoEdit)
    {

        uint iStyle;

        switch (Symbol2String(symAutoEdit))
        {
            case "PERMANENT":
                iStyle = 2147483648u;
                break;
            case "SENSITIVE":
                iStyle = 57u;
                break;
            case "EXCEL":
                iStyle = 56u;
                break;
            default:
                iStyle = 33u;
                break;
        }

        return iStyle;

    }

    /// <summary>
    /// Keeps the low byte, which is where bCombineAlignment packs the horizontal part.
    /// </summary>
    public static int bGetHorizontalAlignment(int iAlignment)
    {

        return iAlignment & 0xFF;

    }

    public static unsafe int bGetOSVersionID()
    {

        // The result is cached in iCachedOSVersionID after the first call, and 0 means not yet detected. NT
        // versions 6.1 and later all map to 8.
        if (iCachedOSVersionID == 0)
        {
            VO._WINOSVERSIONINFO stOSVersionInfo = new VO._WINOSVERSIONINFO();
            stOSVersionInfo.dwOSVersionInfoSize = (uint)sizeof(VO._WINOSVERSIONINFO);
            VOWin32APILibrary.Functions.GetVersionEx(&stOSVersionInfo);

            if (stOSVersionInfo.dwPlatformId == 2u)
            {
                if (stOSVersionInfo.dwMajorVersion == 6 && stOSVersionInfo.dwMinorVersion >= 2)		// Windows 8 or later
                {
                    iCachedOSVersionID = 8;
                }
                else if (stOSVersionInfo.dwMajorVersion == 6 && stOSVersionInfo.dwMinorVersion == 1)	// Windows 7
                {
                    iCachedOSVersionID = 8;
                }
                else if (stOSVersionInfo.dwMajorVersion == 6 && stOSVersionInfo.dwMinorVersion == 0)	// Windows Vista
                {
                    iCachedOSVersionID = 7;
                }
                else if (stOSVersionInfo.dwMajorVersion == 5 && stOSVersionInfo.dwMinorVersion > 0)		// Windows XP
                {
                    iCachedOSVersionID = 6;
                } else if ( stOSVersionInfo.dwMajorVersion == 5 && stOSVersionInfo.dwMinorVersion == 0)
                {
                    iCachedOSVersionID = 5;
                }
                else if (stOSVersionInfo.dwMajorVersion <= 4)
                {
                    iCachedOSVersionID = 4;
                }
                else
                {
                    // A major version above 6 matches none of the branches above and also lands
                    // here.
                    iCachedOSVersionID = -1;
                }
            }
            else if (stOSVersionInfo.dwPlatformId == 1u)
            {
                // On platform 1, version 4 with a nonzero minor, or any later major version, gives
                // 3, and anything older gives 2. Platform 0 gives 1, and any other platform gives
                // -1.
                if ( stOSVersionInfo.dwMajorVersion > 4 || stOSVersionInfo.dwMajorVersion == 4 && stOSVersionInfo.dwMinorVersion != 0 )
                {
                    iCachedOSVersionID = 3;
                }
                else
                {
                    iCachedOSVersionID = 2;
                }
            }
            else if (stOSVersionInfo.dwPlatformId == 0u)
            {
                iCachedOSVersionID = 1;
            }
            else 
            {
                iCachedOSVersionID = -1;
            }
        }

        return iCachedOSVersionID;

    } // bGetOSVersionID

    /// <summary>
    /// Keeps the second byte unshifted, so the result compares directly with the vertical values
    /// passed to bCombineAlignment.
    /// </summary>
    public static int bGetVerticalAlignment(int iAlignment)
    {

        return iAlignment & 0xFF00;

    } 
    
} // class 
}
