/*
 * Binds native entry points on first use and keeps the results in static state, so later calls
 * skip the loading work: bFabPaintInit fills the DibGlobals function pointers from FabPaint.DLL,
 * and AlphaBlend caches the msimg32 export in pAlphaBlendProc. Event-handler setup registers a
 * global atom once behind a flag in EventHandlerGlobals and hands out a native pointer to a cached
 * callback delegate. The other helpers pump the Windows message queue, step usual values up or
 * down by type using a shared character table, compare nested arrays by position, build UTF-16
 * buffers and draw bitmaps with optional stretching and colour-key transparency. The DibGlobals
 * pointers hold resolved addresses only after bFabPaintInit has returned true.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using XSharp.RDD;
using XSharp.Internal;
using VOWin32APILibrary;
using solreTor.bBrowser;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using System;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using static XSharp.Internal.CompilerServices;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

namespace welveDor
{
	public static unsafe partial class Functions
	{
		public static Boolean bFabPaintInit()
		{
			// Every unmanaged string made by String2Psz is added to this list and freed in the
			// finally block, including on the early returns.
			List<IntPtr> __psz_list = new List<IntPtr>();
			try
			{
				// A loaded module handle means the pointers were already resolved, so repeated
				// calls return true without loading or resolving again.
				if ((IntPtr)DibGlobals.__bhFabPaint != IntPtr.Zero)
					return true;
				DibGlobals.__bhFabPaint = LoadLibrary(String2Psz("FabPaint.DLL",__psz_list));
				// Each GetProcAddress result is stored as is, and a missing export yields NULL, so
				// a true result does not promise that every pointer is usable.
				if ((IntPtr)DibGlobals.__bhFabPaint != IntPtr.Zero)
				{
					DibGlobals.__bpfDIBAcquireMemStream = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBAcquireMemStream",__psz_list));
					DibGlobals.__bpfDIBComposite = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBComposite",__psz_list));
					DibGlobals.__bpfDIBContrast = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBContrast",__psz_list));
					DibGlobals.__bpfDIBCreate = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreate",__psz_list));
					DibGlobals.__bpfDIBCreateCopy = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreateCopy",__psz_list));
					DibGlobals.__bpfDIBCreateFromFile = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreateFromFile",__psz_list));
					DibGlobals.__bpfDIBCreateFromFileEx = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreateFromFileEx",__psz_list));
					DibGlobals.__bpfDIBCreateFromHBitmap = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreateFromHBitmap",__psz_list));
					DibGlobals.__bpfDIBCreateFromHDib = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreateFromHDib",__psz_list));
					DibGlobals.__bpfDIBCreateFromPTR = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreateFromPTR",__psz_list));
					DibGlobals.__bpfDIBCreateMemStream = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCreateMemStream",__psz_list));
					DibGlobals.__bpfDIBCrop = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBCrop",__psz_list));
					DibGlobals.__bpfDIBDelete = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBDelete",__psz_list));
					DibGlobals.__bpfDIBDeleteMemStream = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBDeleteMemStream",__psz_list));
					DibGlobals.__bpfDIBFromClipboard = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBFromClipboard",__psz_list));
					DibGlobals.__bpfDIBGetBackgroundColor = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBGetBackgroundColor",__psz_list));
					DibGlobals.__bpfDIBGetBits = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBGetBits",__psz_list));
					DibGlobals.__bpfDIBGetHandle = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBGetHandle",__psz_list));
					DibGlobals.__bpfDIBGetInfo = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBGetInfo",__psz_list));
					DibGlobals.__bpfDIBGetUseGDI = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBGetUseGDI",__psz_list));
					DibGlobals.__bpfDIBHasBackgroundColor = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBHasBackgroundColor",__psz_list));
					DibGlobals.__bpfDIBIntensity = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBIntensity",__psz_list));
					DibGlobals.__bpfDIBInvert = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBInvert",__psz_list));
					DibGlobals.__bpfDIBIsTransparent = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBIsTransparent",__psz_list));
					DibGlobals.__bpfDIBLastError = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBLastError",__psz_list));
					DibGlobals.__bpfDIBLastErrorMsg = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBLastErrorMsg",__psz_list));
					DibGlobals.__bpfDIBLightness = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBLightness",__psz_list));
					DibGlobals.__bpfDIBMakeGrayscale = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBMakeGrayscale",__psz_list));
					DibGlobals.__bpfDIBPasteSub = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBPasteSub",__psz_list));
					DibGlobals.__bpfDIBResizeBilinear = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBResizeBilinear",__psz_list));
					DibGlobals.__bpfDIBResizeBox = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBResizeBox",__psz_list));
					DibGlobals.__bpfDIBResizeGaussian = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBResizeGaussian",__psz_list));
					DibGlobals.__bpfDIBResizeHamming = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBResizeHamming",__psz_list));
					DibGlobals.__bpfDIBRotate = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBRotate",__psz_list));
					DibGlobals.__bpfDIBRotateDeg = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBRotateDeg",__psz_list));
					DibGlobals.__bpfDIBSaveAs = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSaveAs",__psz_list));
					DibGlobals.__bpfDIBSaveAsJPEG = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSaveAsJPEG",__psz_list));
					DibGlobals.__bpfDIBSaveAsJPEGEx2 = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSaveAsJPEGEx2",__psz_list));
					DibGlobals.__bpfDIBSaveAsPNG = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSaveAsPNG",__psz_list));
					DibGlobals.__bpfDIBSaveAsTIFF = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSaveAsTIFF",__psz_list));
					DibGlobals.__bpfDIBSaveToMemStream = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSaveToMemStream",__psz_list));
					DibGlobals.__bpfDIBSetBackgroundColor = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSetBackgroundColor",__psz_list));
					DibGlobals.__bpfDIBSetProgressControl = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSetProgressControl",__psz_list));
					DibGlobals.__bpfDIBSetTransparent = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSetTransparent",__psz_list));
					DibGlobals.__bpfDIBSetUseGDI = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBSetUseGDI",__psz_list));
					DibGlobals.__bpfDIBShow = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBShow",__psz_list));
					DibGlobals.__bpfDIBShowDC = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBShowDC",__psz_list));
					DibGlobals.__bpfDIBShowErrors = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBShowErrors",__psz_list));
					DibGlobals.__bpfDIBShowEx = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBShowEx",__psz_list));
					DibGlobals.__bpfDIBShowExDC = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBShowExDC",__psz_list));
					DibGlobals.__bpfDIBStretch = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBStretch",__psz_list));
					DibGlobals.__bpfDIBStretchDC = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBStretchDC",__psz_list));
					DibGlobals.__bpfDIBStretchDraw = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBStretchDraw",__psz_list));
					DibGlobals.__bpfDIBStretchDrawDC = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBStretchDrawDC",__psz_list));
					DibGlobals.__bpfDIBStretchEx = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBStretchEx",__psz_list));
					DibGlobals.__bpfDIBStretchExDC = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBStretchExDC",__psz_list));
					DibGlobals.__bpfDIBStretchExDrawDCBackground = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBStretchExDrawDCBackground",__psz_list));
					DibGlobals.__bpfDIBToClipboard = GetProcAddress(DibGlobals.__bhFabPaint,String2Psz("FabDIBToClipboard",__psz_list));
					return true;
				}
				// Reached only when LoadLibrary fails; the pointer fields are left as they were.
				return false;
			}
			finally
			{
				String2PszRelease(__psz_list);
			}
		}

		/// <summary>
		/// Sets the flag after adding the atom, so the atom is created only on the first call; the
		/// result is true whether or not the atom was added.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual bEventHandlerInit(params __Usual[] args)
		{
			if (EventHandlerGlobals.__biEventHandlerInit < 1)
			{
				EventHandlerGlobals.__batomEventHandlerList = GlobalAddAtom(EventHandlerGlobals.__cPropName);
				EventHandlerGlobals.__biEventHandlerInit = 1;
			}
			return true;
		}

		public static Boolean bIsEventHandlerInit()
		{
			return EventHandlerGlobals.__biEventHandlerInit >= 1;
		}

		/// <summary>
		/// The delegate is kept in a static field so it stays reachable while native code holds the
		/// pointer, and every call returns a pointer to that same delegate.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static void* bEventHandlerProcPtr(params __Usual[] args)
		{
			if (eventHandlerProc == null) { eventHandlerProc = new __bEventHandlerProcDelegate(bEventHandler); }
			return Marshal.GetFunctionPointerForDelegate(eventHandlerProc).ToPointer();
		}

		/// <summary>
		/// Pumps queued messages either for iDuration milliseconds or, with zero, only until the
		/// queue is empty, stopping early with true when hWindow receives iEndMessage.
		/// </summary>
		public static Boolean bDispatchMessages(void* hWindow, UInt32 iEndMessage, UInt32 iDuration)
		{
			_winMSG oMsg;
			if (iDuration > 0)
			{
				// For example, a tick count of 1000 with iDuration 500 gives an end time of 1500.
				UInt32 iEndTime = GetTickCount() + iDuration;
				while (GetTickCount() < iEndTime)
				{
					// Flag 1 (PM_REMOVE) takes each message off the queue; when nothing is queued
					// the loop keeps polling instead of waiting, until the time runs out.
					if (PeekMessage(&oMsg, 0, 0, 0, 1))
					{
						DispatchMessage(&oMsg);
						if (iEndMessage < 0)
						{
							return true;
						}
						// A match needs a nonzero message id and the same window handle, so zero
						// disables early exit.
						if (iEndMessage > 0 && hWindow == oMsg.hwnd && oMsg.message == iEndMessage)
						{
							return true;
						}
					}
				}
			}
			else
			{
				// Only messages already queued, or posted while draining, are handled; the loop
				// ends as soon as PeekMessage finds none.
				while (PeekMessage(&oMsg, 0, 0, 0, 1))
				{
					DispatchMessage(&oMsg);
					if (iEndMessage > 0 && hWindow == oMsg.hwnd && oMsg.message == iEndMessage)
					{
						return true;
					}
				}
			}
			// False means the time ran out or the queue emptied without the end message being
			// seen.
			return false;
		}

		/// <summary>
		/// Steps a value one unit down according to its type: logic values flip, numbers and dates
		/// drop by one, floats by their last decimal place, strings by their last character. Other
		/// types give NIL.
		/// </summary>
		public static __Usual _bValueDecrease(__Usual uValue)
		{
			__Usual uResult=__Usual._NIL;
			UInt32 iType;
			iType = UsualType(uValue);
			if (iType == (UInt32)__UsualType.Logic )
			{
				uResult = !uValue;
			}
			else
			if (iType == (UInt32)__UsualType.Long )
			{
				uResult = uValue - 1;
			}
			else
			if (iType == (UInt32)__UsualType.Date )
			{
				uResult = uValue - 1;
			}
			else
			if (iType == (UInt32)__UsualType.Float )
			{
				UInt32 _AIP_iFractal;
				// The step is 10 to the power of minus the number of decimal digits NTrim shows;
				// for 2.75 the fraction prints as "0.75", the digits after "0." are "75", so 0.01
				// is subtracted, giving 2.74.
				_AIP_iFractal = SLen(SubStr2(NTrim((__Usual)Frac((__Float)uValue)),3));
				uResult = (Double)uValue - ((Convert.ToDouble(1)) / (Math.Pow(Convert.ToDouble(10), Convert.ToDouble(_AIP_iFractal))));
			}
			else
			if (iType == (UInt32)__UsualType.String )
			{
				UInt32 iLen;
				byte iAsc;
				__Array aASCIITable;
				Int32 iPos;
				iLen = SLen((String)uValue);
				if (iLen == 0)
				{
					// An empty string cannot step down and stays empty.
					uResult = "";
				}
				else
				{
					aASCIITable = AsciiTable._bGetASCIITable();
					uResult = uValue;
					iAsc =(byte) (Asc(CharPos((String)uResult,iLen)) & (UInt32)byte.MaxValue);
					// AScan gives the 1-based position of the last character in the table, which
					// sets the order used for stepping.
					iPos = (Int32)AScan(aASCIITable, iAsc);
					// At the first table entry there is nothing lower, so the character is dropped
					// and the string gets shorter.
					if (iPos == 1)
					{
						uResult = Left((String)uResult,iLen - 1);
					}
					else
					{
						// The index iPos - 2 is zero-based, so this picks the table entry just
						// before the current one; for the 5th entry it takes the 4th.
						uResult = (Left((String)uResult,iLen - 1) + Chr((UInt32)aASCIITable[(iPos - 1) - 1]));
					}
				}
			}
			return uResult;
		}

		/// <summary>
		/// Steps a value one unit up, mirroring _bValueDecrease: logic flips, numbers and dates
		/// rise by one, floats by their last decimal place, strings by stepping the rightmost
		/// character that can still rise.
		/// </summary>
		public static __Usual _bValueIncrease(__Usual uValue)
		{
			__Usual uResult=__Usual._NIL;
			UInt32 iType;
			byte iAsc;
			__Array aASCIITable;
			Int32 iPos=0;
			Boolean bGotIt=false;
			iType=UsualType(uValue);
			if (iType == (UInt32)__UsualType.Logic)
			{
				uResult = !uValue;
			}
			else
			if (iType == (UInt32)__UsualType.Long)
			{
				uResult = uValue + 1;
			}
			else
			if (iType == (UInt32)__UsualType.Date)
			{
				uResult = uValue + 1;
			}
			else
			if (iType == (UInt32)__UsualType.Float )
			{
				UInt32 _AIP_iFractal;
				_AIP_iFractal = SLen(SubStr2(NTrim((__Usual)Frac((__Float)uValue)),3));
				uResult = (Double)uValue + ((Convert.ToDouble(1)) / (Math.Pow(Convert.ToDouble(10), Convert.ToDouble(_AIP_iFractal))));
			}
			else
			if (iType == (UInt32)__UsualType.String)
			{
				UInt32 iLen;
				UInt32 iFor;
				iLen=SLen((String)uValue);
				if (iLen == 0)
				{
					aASCIITable = AsciiTable._bGetASCIITable();
					// An empty string becomes the single first character of the table.
					uResult = Chr((UInt32)aASCIITable[1 - 1]);
				}
				else
				{
					aASCIITable = AsciiTable._bGetASCIITable();
					uResult = uValue;
					// Scans from the right, so the last character changes first, like the low
					// digit of a counter.
					for(iFor = iLen ; iFor >= 1; iFor--)
					{
						iAsc =(byte) (Asc(CharPos((String)uResult,iFor)) & (UInt32)byte.MaxValue);
						iPos = (Int32)AScan(aASCIITable, iAsc);
						// Only positions below BALIGN_TOP count as able to rise; characters at or
						// past it are skipped and the scan moves one place left.
						if (iPos < BALIGN_TOP)
						{
							bGotIt = true;
							break;
						}
					}
					if (!( bGotIt) )
					{
						// When no character can rise, the first table character is appended,
						// making the string one longer.
						uResult = uResult + Chr((UInt32)aASCIITable[1 - 1]);
					}
					else
					{
						// The zero-based index iPos is the next table entry; characters right of
						// iFor are kept as they are, not reset.
						uResult = (Left((String)uResult,iFor - 1) + Chr((UInt32)aASCIITable[( iPos + 1 - 1 * 1)]) + SubStr2((String)uResult,iFor + 1));
					}
				}
			}
			return uResult;
		}

		/// <summary>
		/// Calls the AlphaBlend export of msimg32.dll through a cached pointer and returns false
		/// when that export cannot be found.
		/// </summary>
		public static Boolean AlphaBlend(void* hDCDest, int iXDest, int iYDest, int iWidthDest, int iHeightDest, void* hDCSrc, int iXSrc, int iYSrc, int iWidthSrc, int iHeightSrc, _winBlendFunction sBlendFunction)
		{
			List<IntPtr> __psz_list = new List<IntPtr>();
			try
			{
				void* hModule;
				Boolean result=false;
				// Lookup runs only on the first call; the module is never freed, so the cached
				// pointer stays valid.
				if (pAlphaBlendProc == null)
				{
					hModule = LoadLibrary(String2Psz("msimg32.dll",__psz_list));
					if (hModule != null)
					{
						pAlphaBlendProc = GetProcAddress(hModule,String2Psz("AlphaBlend",__psz_list));
					}
					if (pAlphaBlendProc == null)
					{
						// -1 marks a failed lookup so later calls skip loading again and return
						// false straight away.
						pAlphaBlendProc = (void*)(IntPtr)(-1);
					}
				}
				if ((IntPtr)pAlphaBlendProc != (IntPtr)(-1))
				{
					result=((__caAlphaBlendCallFunction)Marshal.GetDelegateForFunctionPointer((IntPtr)pAlphaBlendProc, typeof(__caAlphaBlendCallFunction)))(hDCDest,iXDest,iYDest,iWidthDest,iHeightDest,hDCSrc,iXSrc,iYSrc,iWidthSrc,iHeightSrc,sBlendFunction);
				}
				return result;
			}
			finally
			{
				String2PszRelease(__psz_list);
			}
		}

		/// <summary>
		/// Returns a newly allocated UTF-16 copy of cValue, which the caller owns; null is returned
		/// if the allocation fails.
		/// </summary>
		public static void* bAllocUnicodeString(String cValue)
		{
			List<IntPtr> __psz_list = new List<IntPtr>();
			try
			{
				void* _AIP_pValue;
				UInt32 iLength;
				iLength = SLen(cValue);
				// Two bytes per character plus two for a terminator; "abc" takes 8 bytes.
				_AIP_pValue = (void*)(IntPtr)MemAlloc((iLength + 1) * 2);
				if (_AIP_pValue != null)
				{
					// Code page 0 is the ANSI code page and flag 1 is MB_PRECOMPOSED; with an
					// explicit length the conversion writes iLength characters and no terminator.
					MultiByteToWideChar(0,1,String2Psz(cValue,__psz_list),(Int32)iLength,(__Psz)(IntPtr)_AIP_pValue,(Int32)iLength);
				}
				return _AIP_pValue;
			}
			finally
			{
				String2PszRelease(__psz_list);
			}
		}

		/// <summary>
		/// Returns 0 when the compared range matches, otherwise the 1-based index of the first
		/// differing element.
		/// </summary>
		public static UInt32 bArrayCompare(__Array aSource, __Array aTarget, __Usual iStart=default(__Usual), __Usual iCount=default(__Usual))
		{
			UInt32 iLenSrc=ALen(aSource);
			UInt32 iLenTrg=ALen(aTarget);
			// Without a count, arrays of different lengths are not scanned at all; lengths 3 and 5
			// give 4, the first index present in only one array.
			if (iLenSrc != iLenTrg && IsNil(iCount))
			{
				return (UInt32)(Min(iLenSrc,iLenTrg) + 1);
			}
			else
			{
				if (IsNil(iStart))
				{
					iStart = 1;
				}
				UInt32 iFor;
				UInt32 iLast;
				if (IsNil(iCount))
				{
					iLast = iLenSrc;
				}
				else
				if (((Int64)iStart + (Int64)iCount - (Int64)1) > iLenSrc)
				{
					iLast = iLenSrc;
				}
				else
				{
					// With iStart 2 and iCount 3 the last index is 4, unless the source or target
					// is shorter.
					iLast = (UInt32)((Int64)iStart + (Int64)iCount - (Int64)1);
				}
				// Capping at the target length stops the loop reading past its end when a count
				// was given.
				if (iLast > iLenTrg)
				{
					iLast = iLenTrg;
				}
				for(iFor = (UInt32)iStart ; iFor <= iLast; iFor++)
				{
					if (IsArray(aSource[(Int32)iFor - 1]))
					{
						if (!( IsArray(aTarget[(Int32)iFor - 1])) )
						{
							return iFor;
						}
						// Nested arrays are compared in full, and any difference inside reports
						// the outer index.
						if (bArrayCompare((__Array)aSource[(Int32)iFor - 1], (__Array)aTarget[(Int32)iFor - 1]) != 0)
						{
							return iFor;
						}
					}
					else
					{
						// A type mismatch counts as a difference before values are compared, so
						// values of different types are never compared with ==.
						if (ValType(aSource[(Int32)iFor - 1]) != ValType(aTarget[(Int32)iFor - 1]))
						{
							return iFor;
						}
						else
						if (!(aSource[(Int32)iFor - 1] == aTarget[(Int32)iFor - 1]))
						{
							return iFor;
						}
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Draws hBitmap at the given position, stretched when a width or height is passed, and
		/// leaves pixels of iColorTransparent showing the background. Always returns true.
		/// </summary>
		public static Boolean bbmpDraw(void* hDC, void* hBitmap, int iXPos, int iYPos, int iWidth=-(1), int iHeight=-(1), UInt32 iColorTransparent=UInt32.MaxValue)
		{
			void* hdcTemp;
			hdcTemp = CreateCompatibleDC(hDC);
			UInt32 crOldBack;
			SelectObject(hdcTemp,hBitmap);
			_WINBITMAP bmpInfo;
			GetObject(hBitmap,sizeof(_WINBITMAP),&bmpInfo);
			void* hdcTotal=null;
			void* hdcMem;
			void* hdcMem2;
			void* hdcSave;
			void* hdcTemp2;
			void* hbmpMask;
			void* hbmpTrans;
			void* hbmpTrans2;
			void* hbmpTemp2;
			void* hbmpOldMem;
			void* hbmpOldMem2;
			void* hbmpOldSave;
			void* hbmpOldTemp2;
			void* hbmpOldTotal=null;
			Boolean lStretched=false;
			_winPOINT ptSize;
			ptSize.x = bmpInfo.bmWidth;
			ptSize.y = bmpInfo.bmHeight;
			// Converts the bitmap's pixel size to logical units of the memory DC so it matches the
			// blit coordinates.
			DPtoLP(hdcTemp,&ptSize,1);
			// -1 means natural size; passing either dimension marks the draw as stretched, the
			// other keeping its natural size.
			if (iWidth == -1)
			{
				iWidth = ptSize.x;
			}
			else
			{
				lStretched = true;
			}
			if (iHeight == -1)
			{
				iHeight = ptSize.y;
			}
			else
			{
				lStretched = true;
			}
			// UInt32.MaxValue means no transparent colour, so a plain SRCCOPY (0xCC0020) copy is
			// enough.
			if (iColorTransparent == UInt32.MaxValue )
			{
				if (!( lStretched) )
				{
					BitBlt(hDC,iXPos,iYPos,ptSize.x,ptSize.y,hdcTemp,0,0,0xCC0020);
				}
				else
				{
					StretchBlt(hDC,iXPos,iYPos,iWidth,iHeight,hdcTemp,0,0,ptSize.x,ptSize.y,0xCC0020);
				}
			}
			else
			{
				if (lStretched)
				{
					// Stretches first into a bitmap of the target size so the mask is built at the
					// final size; ptSize and hdcTemp then refer to the stretched copy.
					hdcTotal = CreateCompatibleDC(hDC);
					void* hbmpTotal;
					hbmpTotal = CreateCompatibleBitmap(hDC,iWidth,iHeight);
					hbmpOldTotal = SelectObject(hdcTotal,hbmpTotal);
					StretchBlt(hdcTotal,0,0,iWidth,iHeight,hdcTemp,0,0,ptSize.x,ptSize.y,0xCC0020);
					ptSize.x=iWidth;
					ptSize.y=iHeight;
					DeleteDC(hdcTemp);
					hdcTemp = hdcTotal;
				}
				hdcMem = CreateCompatibleDC(hDC);
				hdcMem2 = CreateCompatibleDC(hDC);
				hdcSave = CreateCompatibleDC(hDC);
				hdcTemp2= CreateCompatibleDC(hDC);
				// Monochrome bitmaps hold the mask and its inverse.
				hbmpMask = CreateBitmap(ptSize.x , ptSize.y , 1, 1, (void*)(IntPtr)IntPtr.Zero);
				hbmpTrans = CreateBitmap(ptSize.x , ptSize.y , 1, 1, (void*)(IntPtr)IntPtr.Zero);
				hbmpTrans2 = CreateCompatibleBitmap(hDC,ptSize.x,ptSize.y);
				hbmpTemp2 = CreateCompatibleBitmap(hDC,ptSize.x,ptSize.y);
				hbmpOldMem = SelectObject(hdcMem,hbmpMask);
				hbmpOldMem2 = SelectObject(hdcMem2,hbmpTrans);
				hbmpOldSave = SelectObject(hdcSave,hbmpTrans2);
				hbmpOldTemp2 = SelectObject(hdcTemp2,hbmpTemp2);
				SetMapMode(hdcTemp,GetMapMode(hDC));
				// Backs up the source, because the SRCAND step below changes it in place and could
				// otherwise alter the caller's bitmap.
				BitBlt(hdcTemp2,0,0,ptSize.x,ptSize.y,hdcTemp,0,0,0xCC0020);
				crOldBack = SetBkColor(hdcTemp,iColorTransparent);
				// Copying colour to monochrome turns pixels equal to the background colour white
				// and all others black, giving a mask where white is transparent.
				BitBlt(hdcMem2,0,0,ptSize.x,ptSize.y,hdcTemp,0,0,0xCC0020);
				SetBkColor(hdcTemp,crOldBack);
				// NOTSRCCOPY makes the inverse mask, white where the image is opaque.
				BitBlt(hdcMem,0,0,ptSize.x,ptSize.y,hdcMem2,0,0,0x330008);
				// Captures the destination area so the background shows through transparent
				// pixels.
				BitBlt(hdcSave,0,0,ptSize.x,ptSize.y,hDC,iXPos,iYPos,0xCC0020);
				// SRCAND keeps the background under white mask pixels and blacks it out where the
				// image is opaque.
				BitBlt(hdcSave,0,0,ptSize.x,ptSize.y,hdcMem2,0,0,0x8800C6);
				// Blacks out the image's transparent pixels so only opaque pixels remain.
				BitBlt(hdcTemp,0,0,ptSize.x,ptSize.y,hdcMem,0,0,0x8800C6);
				// SRCPAINT ORs the two, placing opaque pixels over the kept background.
				BitBlt(hdcSave,0,0,ptSize.x,ptSize.y,hdcTemp,0,0,0xEE0086);
				if (!( lStretched) )
				{
					BitBlt(hDC,iXPos,iYPos,ptSize.x,ptSize.y,hdcSave,0,0,0xCC0020);
				}
				else
				{
					StretchBlt(hDC,iXPos,iYPos,iWidth,iHeight,hdcSave,0,0,ptSize.x,ptSize.y,0xCC0020);
				}
				// Restores the source from the backup made before masking.
				BitBlt(hdcTemp,0,0,ptSize.x,ptSize.y,hdcTemp2,0,0,0xCC0020);
				// Selecting the old bitmap back releases the temporary one so DeleteObject can
				// free it.
				DeleteObject(SelectObject(hdcMem,hbmpOldMem));
				DeleteObject(SelectObject(hdcMem2,hbmpOldMem2));
				DeleteObject(SelectObject(hdcSave,hbmpOldSave));
				DeleteObject(SelectObject(hdcTemp2,hbmpOldTemp2));
				if (lStretched)
				{
					DeleteObject(SelectObject(hdcTotal,hbmpOldTotal));
				}
				DeleteDC(hdcSave);
				DeleteDC(hdcMem);
				DeleteDC(hdcMem2);
				DeleteDC(hdcTemp2);
			}
			// Frees the source DC, which after stretching is the hdcTotal DC.
			DeleteDC(hdcTemp);
			return true;
		}

	}

}
