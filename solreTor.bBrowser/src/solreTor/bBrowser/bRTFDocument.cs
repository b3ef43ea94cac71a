/*
 * Measures the size of plain or RTF text by loading it into one of two hidden RichEdit 2.0
 * controls, created as children of the desktop window, and reading their scroll ranges. hRTF1
 * measures with a zero formatting rectangle and hRTF2 with word wrap inside a given width. Each
 * control loads Value lazily through __SetValue, and the lowest bit of iFlags1 or iFlags2 records
 * that the matching control already holds the current value; assigning Value clears both bits.
 * __SetValue streams the string in through a shared static callback delegate, with the buffer
 * exposed in pStream and the instance passed as a GCHandle cookie. Destroy, also run by the
 * finalizer, destroys both windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using XSharp;
using VO;
using XSharp.RDD;

using System.Runtime.InteropServices;
using VOWin32APILibrary;
using welveDor;
namespace solreTor.bBrowser
{
	public class bRTFDocument  
	{
		/// <summary>
		/// Control measured with a zero formatting rectangle, used by GetSize when word break is
		/// off.
		/// </summary>
		protected unsafe void* hRTF1;
		/// <summary>
		/// Control measured with word wrap at a given width, used by GetSize when word break is on.
		/// </summary>
		protected unsafe void* hRTF2;

		/// <summary>
		/// Set only for the duration of the EM_STREAMIN call in __SetValue, and zeroed after it.
		/// </summary>
		protected unsafe byte* pStream;

        /// <summary>
        /// Lowest bit set means the matching control holds the current Value.
        /// </summary>
        protected UInt32 iFlags1;
        protected UInt32 iFlags2;

    	protected Font ofntDefault;
    	protected Font ofntValue;
		protected String cValue;

		/// <summary>
		/// Created once, under the lock with a second check, and kept in a static field so it stays
		/// reachable while native code calls through its pointer.
		/// </summary>
		internal static __bRTFDocumentSetValue_delegate oStreamInCallback;
		internal static bool lStreamInCallbackPending = true;
		internal static object oStreamInCallbackLock = new object();

		public virtual unsafe void* __Stream
		{
			get
			{
				return (void*) this.pStream;
			}
			set
			{
                void* vv = value;
				this.pStream = (byte*) vv;
			}
		}

		public virtual VO.Font DefaultFont
		{
			get
			{
				return this.ofntDefault; 
			}
			set
			{
                VO.Font vv = value;
                this.ofntDefault = vv;
            }
		}

		public virtual VO.Font Font
		{
			get
			{
				return this.ofntValue; 
			}
			set
			{
                VO.Font vv = value;
                this.ofntValue = vv;
            }
		}

		public virtual string Value
		{
			get
			{
				return this.cValue; 
			}
			set
			{
                string vv = value;
                this.cValue = vv;

            	// Clearing both bits makes each control reload the text on its next GetSize.
            	this.iFlags1 &= 0xfffffffe;  // ~1
				this.iFlags2 &= 0xfffffffe;  // ~1
			}
		}

        //---[x::01] Constructors & Destructor

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public unsafe bRTFDocument([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            this.cValue = this.cValue ?? "";

            Int32 nArgCount = args != null ? args.Length : 0;
            List<IntPtr> __strings_to_release = new System.Collections.Generic.List<IntPtr>();

			try
			{
				// The library registers the RichEdit20A window class used by CreateWindowEx below.
				VOWin32APILibrary.Functions.LoadLibrary(new __Psz(XSharp.Internal.CompilerServices.String2Psz("RICHED20.DLL", __strings_to_release)));

                unchecked
                {
                	UInt32 iStyle = (UInt32) 0x40302084;
                    hRTF1 = VOWin32APILibrary.Functions.CreateWindowEx(
												0x20,
												new __Psz(XSharp.Internal.CompilerServices.String2Psz("RichEdit20A", __strings_to_release)),
												new __Psz(XSharp.Internal.CompilerServices.String2Psz("bRTFDocument1", __strings_to_release)),
												iStyle,
												0,0,0,0,
												VOWin32APILibrary.Functions.GetDesktopWindow(),
												8000,
												(void*) Marshal.GetHINSTANCE(typeof(welveDor.Functions).Module),
												0);

					iStyle = (UInt32) 0x40202004;
                    hRTF2 = VOWin32APILibrary.Functions.CreateWindowEx(
												0x20,
												new __Psz(XSharp.Internal.CompilerServices.String2Psz("RichEdit20A", __strings_to_release)),
												new __Psz(XSharp.Internal.CompilerServices.String2Psz("bRTFDocument2", __strings_to_release)),
												iStyle,
												0,0,0,0,
												VOWin32APILibrary.Functions.GetDesktopWindow(),
												8001,
												(void*) Marshal.GetHINSTANCE(typeof(welveDor.Functions).Module),
												0);                    
				}

				_winRECT oRect;

				// Sets each control's formatting rectangle to its own client area.
				VOWin32APILibrary.Functions.GetClientRect( hRTF1, &oRect);
				VOWin32APILibrary.Functions.SendMessage( hRTF1, 179, 0, (int)&oRect);  // EM_SETRECT

				VOWin32APILibrary.Functions.GetClientRect( hRTF2, &oRect);
				VOWin32APILibrary.Functions.SendMessage( hRTF2, 179, 0, (int)&oRect);  // EM_SETRECT

				// Used for plain text when no Font has been assigned.
				this.ofntDefault = new VO.Font(XSharp.__Usual._NIL, 8, "MS Sans Serif");              

			}
			finally 
           {
                // Frees the native strings converted for the calls above.
                XSharp.Internal.CompilerServices.String2PszRelease(__strings_to_release);     }

         }

		~bRTFDocument( )
		{
            this.Destroy();
           }

		//---[x::21] Methods

		public virtual unsafe bool __SetFont(void* hRTF, Font oFont, UInt32 iRange)
         {
	        Boolean __retval = default(Boolean);

			_WINCHARFORMAT oFmt = default(_WINCHARFORMAT);
			String cFontFaceName = "";

			oFmt.cbSize = (UInt32) sizeof(_WINCHARFORMAT);
			oFmt.dwMask = 0xA000000F;  // 1010_0000_0000_0000_0000_0000_0000_1111
			
			// dwEffects starts at zero, so each XOR sets its bit.
			if ((Boolean) oFont.Bold    ) {oFmt.dwEffects  = oFmt.dwEffects ^ 0x00000001;  //CFE_BOLD       
			                              }
			if ((Boolean) oFont.Italic  ) {oFmt.dwEffects  = oFmt.dwEffects ^ 0x00000002;  //CFE_ITALIC     
			                              }
			if ((Boolean) oFont.Strikethru) {oFmt.dwEffects  = oFmt.dwEffects ^ 0x00000008; //CFE_STRIKEOUT  
			                              }
			if ((Boolean) oFont.Underline ) {oFmt.dwEffects  = oFmt.dwEffects ^ 0x00000004; //CFE_UNDERLINE  
			                              }
			oFmt.bCharSet = (byte)(oFont.__FontCharSet & 0x000000FF);
			oFmt.bPitchAndFamily = (byte)(oFont.__FontPitchAndFamily & 0x000000FF);

			oFmt.yHeight = (UInt32) (oFont.__PointSize * 20);

			cFontFaceName = oFont.__FontFaceName;
			if (cFontFaceName != "")
            {
            // Encoded with the default code page. At most 31 bytes are copied into the cleared
            // 32-byte buffer, so a terminating zero remains.
            byte[] aFaceName = System.Text.Encoding.Default.GetBytes(cFontFaceName);
            XSharp.Core.Functions.MemClear( (IntPtr)  (&oFmt.szFaceName[0]), (UInt32) 32);
            Marshal.Copy( aFaceName, 0, (IntPtr)  (&oFmt.szFaceName[0]), Math.Min(aFaceName.Length, 31)); }
			else
			{
				XSharp.Core.Functions.MemClear( (IntPtr)  (&oFmt.szFaceName[0]), (UInt32) 32);
			}
			
			if (VOWin32APILibrary.Functions.SendMessage( hRTF, 1092, iRange, (int)&oFmt) == 0)  // EM_SETCHARFORMAT
			{
				__retval = (Boolean) false;			
			}
			else
			{
				__retval = (Boolean) true;		
			}
			
			
			return __retval;
        }

		/// <summary>
		/// Returns false only when the text buffer cannot be allocated. bIsRTFText decides whether
		/// the string is streamed in as RTF or as plain text.
		/// </summary>
		public virtual unsafe bool __SetValue(void* hRTF, string cValue)
         {
	        Boolean __retval = default(Boolean);

			byte* lpBuffer;
			_wineditstream oStm;
			Boolean lIsRTF;
			Boolean lIsText;
			
			lIsRTF=welveDor.Functions.bIsRTFText(cValue);
			if ( lIsRTF == true ) { lIsText = (Boolean) false; } else { lIsText = (Boolean) true; }
			lpBuffer = (byte*) (void*) XSharp.Core.Functions.StringAlloc(cValue);
			if ((IntPtr) (lpBuffer) != IntPtr.Zero)
		
			{
                // The handle lets the stream callback reach this instance through dwCookie; it is
                // freed right after streaming.
                var o_gch = GCHandle.Alloc(this);
                oStm.dwCookie = (UInt32) (Int32) GCHandle.ToIntPtr( o_gch);

                if (lStreamInCallbackPending)
                {
                    lock (oStreamInCallbackLock)
                    {
                        if (lStreamInCallbackPending)
                        {
                            oStreamInCallback = new __bRTFDocumentSetValue_delegate(welveDor.Functions.__bRTFDocumentSetValue);
                            lStreamInCallbackPending = false;
                        }
                    }
                }

				oStm.pfnCallback =  (void*) Marshal.GetFunctionPointerForDelegate(oStreamInCallback);
                oStm.dwError = 0;

				pStream = lpBuffer;
				if ( lIsRTF == true )
				{
					VOWin32APILibrary.Functions.SendMessage( hRTF, 1097, 2, (int)&oStm);  // EM_STREAMIN, SF_RTF
				}
				else
				{
					VOWin32APILibrary.Functions.SendMessage( hRTF, 1097, 1, (int)&oStm);  // EM_STREAMIN, SF_TEXT
				}
				pStream = (byte*)IntPtr.Zero;

                o_gch.Free();
                
				// The buffer is freed only after EM_STREAMIN has returned and pStream has been
				// cleared.
				XSharp.Core.Functions.MemFree( (IntPtr) (lpBuffer));
			
				// Only plain text gets a font applied; RTF keeps its own formatting.
				if ( lIsText == true )
				{
					if ( this.ofntValue != null )
					{
						this.__SetFont( hRTF, this.ofntValue, 4);
					}
					else if ( this.ofntDefault != null )
					{
						this.__SetFont( hRTF, this.ofntDefault, 4);
					}
				}

				__retval = (Boolean) true;
			}
			

			
			return __retval;
        }

		/// <summary>
		/// Handles already zero are skipped, so calling it again after the finalizer or an earlier
		/// call destroys nothing twice.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual unsafe __Usual Destroy([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {

			if ( !XSharp.RT.Functions.Empty( this.hRTF1))
			{
                unsafe
                {
				VOWin32APILibrary.Functions.DestroyWindow( this.hRTF1);
				this.hRTF1 = (void*)IntPtr.Zero;
                }
			}

			if ( !XSharp.RT.Functions.Empty( this.hRTF2))
			{
                unsafe
                {
				    VOWin32APILibrary.Functions.DestroyWindow( this.hRTF2);
				    this.hRTF2 = (void*)IntPtr.Zero;
                }

			}
            return __Usual.FromObject(null);

         }

		/// <summary>
		/// Returns a Dimension built from the scroll ranges of the chosen control. With word break
		/// and a width of 300, the rectangle is 300 plus the width of a vertical scroll bar and 0
		/// high; without word break it is 0 by 0.
		/// </summary>
		public virtual unsafe object GetSize(Boolean lWordBreak, int iWidthMax)
{
_winRECT oRect;
Dimension oDim;
void* hRTF;
Int32 lMin, lMax; 

if ( lWordBreak )
{
	hRTF = this.hRTF2;
	if ( (this.iFlags2 & 0x00000001) == 0 )
	{
		this.__SetValue( hRTF, this.cValue);
		this.iFlags2 = this.iFlags2 | 0x00000001;
	}

	VOWin32APILibrary.Functions.SetRect( &oRect, 0, 0, iWidthMax + VOWin32APILibrary.Functions.GetSystemMetrics( 2), 0);  // SM_CXVSCROLL
}
else
{
	hRTF = this.hRTF1;
	if ( (this.iFlags1 & 0x00000001) == 0 )
	{
		this.__SetValue( hRTF, this.cValue);
		this.iFlags1 = this.iFlags1 | 0x00000001;
	}

	VOWin32APILibrary.Functions.SetRect( &oRect, 0, 0, 0, 0);
}

VOWin32APILibrary.Functions.SetWindowPos( hRTF, 0, 0, 0, oRect.right, oRect.bottom, 22);  // SWP_NOMOVE+SWP_NOZORDER+SWP_NOACTIVATE

VOWin32APILibrary.Functions.SendMessage( hRTF, 179, 0, (int)&oRect);  // EM_SETRECT

// Selects the whole text, then collapses the selection to the start, before the scroll ranges are
// read.
_WINcharrange oChr;
oChr.cpMin = 0;
oChr.cpMax = -1;
VOWin32APILibrary.Functions.SendMessage( hRTF, 1079, 0, (int)&oChr);  // EM_EXSETSEL

oChr.cpMin = 0;
oChr.cpMax = 0;
VOWin32APILibrary.Functions.SendMessage( hRTF, 1079, 0, (int)&oChr);  // EM_EXSETSEL

// Each side stays 0 when its GetScrollRange call fails.
oDim = new Dimension(0, 0);

if ( VOWin32APILibrary.Functions.GetScrollRange( hRTF, 1, &lMin, &lMax) )  // SB_VERT
{
	oDim.Height = lMax - lMin;
}

if ( VOWin32APILibrary.Functions.GetScrollRange( hRTF, 0, &lMin, &lMax) )  // SB_HORZ
{
	oDim.Width = lMax - lMin;
}

return oDim;
}
} // bRTFDocument


} // solreTor.bBrowser
