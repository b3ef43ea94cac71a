/*
 * Wraps a native DIB object, held as the raw pointer pDibObject, and forwards image work to bDIB*
 * functions. IsValid (pointer not null) guards nearly every call. Each Create* method first
 * releases any current object through Destroy and then adopts the new pointer, so one instance
 * owns at most one native image. The finalizer also releases it. Filters, resizes and rotations
 * first swap a non-32-bit image for a 32-bit copy and then change that copy in place. Header
 * properties read BITMAPINFOHEADER fields and report zero when no image is loaded.
 */
using System;
using System.Runtime.InteropServices;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static welveDor.Functions;

#pragma warning disable 1591 // Disable missing XML comment warning

namespace solreTor.bBrowser
{
	///<summary>
	///The bDIBImage class.
	///</summary>
	public unsafe class bDIBImage
	{
		/// <summary>
		/// Read from the header on each access; the filter and resize methods compare this value
		/// with 32 to decide whether to convert first.
		/// </summary>
		public virtual ushort BitPerPixel
		{
			get
			{
				_WINBITMAPINFO* info;
				ushort n = 0;
				if (IsValid())
				{
					info = bDIBGetInfo(pDibObject);
					n = info->bmiHeader.biBitCount;
				}
				return n;
			}
		}

		public virtual string Filename
		{
			get
			{
				return cFilename;
			}
		}

		public virtual int Height
		{
			get
			{
				_WINBITMAPINFO* info;
				int n = 0;
				if (IsValid())
				{
					info = bDIBGetInfo(pDibObject);
					// Returned as stored in the header, so a negative height, which
					// BITMAPINFOHEADER uses for top-down rows, reaches the caller unchanged.
					n = info->bmiHeader.biHeight;
				}
				return n;
			}
		}

		/// <summary>
		/// Width and height come from the same header; an empty image yields a 0 by 0 Dimension
		/// rather than null.
		/// </summary>
		public virtual Dimension Size
		{
			get
			{
				Dimension size;
				if (!IsValid())
				{
					size = new Dimension(0, 0);
				}
				else
				{
					int i;
					int j;
					_WINBITMAPINFO* info;
					info = bDIBGetInfo(pDibObject);
					i = info->bmiHeader.biWidth;
					j = info->bmiHeader.biHeight;
					size = new Dimension(i, j);
				}
				return size;
			}
		}

		public virtual bool UseGDI
		{
			get
			{
				bool useGdi = false;
				if (IsValid())
				{
					useGdi = bDIBGetUseGDI(pDibObject);
				}
				return useGdi;
			}
			// Setting while no image is loaded is dropped, and the getter then returns false.
			set
			{
				if (IsValid())
				{
					bDIBSetUseGDI(pDibObject, value);
				}
			}
		}

		public virtual int Width
		{
			get
			{
				_WINBITMAPINFO* info;
				int n = 0;
				if (IsValid())
				{
					info = bDIBGetInfo(pDibObject);
					n = info->bmiHeader.biWidth;
				}
				return n;
			}
		}

		/// <summary>
		/// Native image owned by this instance; null means no image, which is what IsValid tests.
		/// Destroy resets it to null after deletion, so a second Destroy does nothing.
		/// </summary>
		protected void* pDibObject;
		protected string cFilename;

		/// <summary>
		/// A string argument loads that file. A pointer argument is adopted as it is, so this
		/// instance deletes it in Destroy or the finalizer. Any other or missing argument leaves an
		/// empty image, and extra arguments are ignored.
		/// </summary>
		public bDIBImage(params __Usual[] ptrOrFile)
		{
			cFilename = "";
			int c = ptrOrFile != null ? ptrOrFile.Length : 0;
			__Usual n = c >= 1 ? ptrOrFile[0] : __Usual._NIL;
			// Runs on every construction path, before any bDIB function is used.
			bFabPaintInit();
			if (IsString(n))
			{
				CreateFromFile((string)n);
			}
			else if (IsPtr(n))
			{
				pDibObject = (void*)(IntPtr)n;
			}
		}

		/// <summary>
		/// Releases the native image if Destroy was never called; an earlier Destroy makes this a
		/// no-op because the pointer is already null.
		/// </summary>
		~bDIBImage()
		{
			Destroy();
		}

		public virtual void ChangeContrast(double rContrast, byte bOffset)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					// The copy must be made before Destroy, which deletes the source and nulls the
					// field; the 32-bit copy is then adopted, so an 8-bit image, for example, is
					// contrast-adjusted as 32-bit.
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBContrast(pDibObject, rContrast, bOffset);
			}
		}

		public virtual void ChangeIntensity(double rIntensity, byte bOffset, double rExponent)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBIntensity(pDibObject, rIntensity, bOffset, rExponent);
			}
		}

		public virtual void ChangeLightness(int iLightness)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBLightness(pDibObject, iLightness);
			}
		}

		/// <summary>
		/// Returns a separate wrapper that owns the new native copy, or null when this image is
		/// empty; bpp goes straight through to bDIBCreateCopy.
		/// </summary>
		public virtual bDIBImage Copy(int bpp = 0)
		{
			void* copy;
			bDIBImage image = null;
			if (IsValid())
			{
				copy = bDIBCreateCopy(pDibObject, bpp);
				image = new bDIBImage((__Usual)(IntPtr)copy);
			}

			return image;
		}

		/// <summary>
		/// The current image is released even if the new creation fails, which leaves the instance
		/// empty; the result only says whether the new pointer is non-null.
		/// </summary>
		public virtual bool Create(int nWidth = 16, int nHeight = 16, ushort nBpp = 8, bool lAlpha = false)
		{
			Destroy();
			pDibObject = bDIBCreate(nWidth, nHeight, nBpp, lAlpha);
			return IsValid();
		}

		public virtual bool CreateFromFile(string cFile)
		{
			IntPtr pszFile = IntPtr.Zero;
			try
			{
				Destroy();
				// Swaps in a break-raising error block, so runtime errors during loading become
				// exceptions that the empty catch absorbs. The old block is restored afterwards,
				// and success is judged only by IsValid.
				__Usual oldErrorBlock = ErrorBlock(new BreakBlock());
				try
				{
					pszFile = Marshal.StringToHGlobalAnsi(cFile);
					pDibObject = bDIBCreateFromFile(new __Psz(pszFile));
					// Reached whenever the create call returns without throwing, so the name is
					// recorded even if that call returned null.
					cFilename = cFile;
				}
				catch (Exception)
				{
				}

				ErrorBlock((Codeblock)oldErrorBlock);
				return IsValid();
			}
			finally
			{
				// The pointer is still zero if Destroy or the marshalling threw first, so only a
				// buffer that was allocated is freed.
				if (pszFile != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(pszFile);
				}
			}
		}

		public virtual bool CreateFromHBitmap(void* hBitmap, void* hPalette)
		{
			Destroy();
			pDibObject = bDIBCreateFromHBitmap(hBitmap);
			return IsValid();
		}

		public virtual bool CreateFromHDib(void* hDib)
		{
			Destroy();
			pDibObject = bDIBCreateFromHDIB(hDib);
			return IsValid();
		}

		public virtual bool CreateFromPtr(byte* pbImage, int nSize)
		{
			Destroy();
			pDibObject = bDIBCreateFromPTR(pbImage, nSize);
			return IsValid();
		}

		public virtual bool CreateFromResourceID(void* hInst, uint nID)
		{
			Destroy();
			// The numeric ID travels in the pointer value itself, the Win32 integer-resource
			// convention. No string buffer is allocated, so unlike CreateFromResourceName nothing
			// needs freeing.
			pDibObject = bDIBCreateFromResource(hInst, new __Psz((IntPtr)(int)nID));
			return IsValid();
		}

		public virtual bool CreateFromResourceName(void* hInst, string cResName)
		{
			IntPtr pszResName = Marshal.StringToHGlobalAnsi(cResName);
			try
			{
				Destroy();
				pDibObject = bDIBCreateFromResource(hInst, new __Psz(pszResName));
				return IsValid();
			}
			finally
			{
				Marshal.FreeHGlobal(pszResName);
			}
		}

		public virtual void Crop(int XMin, int YMin, int XMax, int YMax)
		{
			if (IsValid())
			{
				bDIBCrop(pDibObject, XMin, XMax, YMin, YMax);
			}
		}

		/// <summary>
		/// The params array is ignored. cFilename is not cleared, so Filename can still name a file
		/// after the image is gone.
		/// </summary>
		public virtual void Destroy(params __Usual[] args)
		{
			if (IsValid())
			{
				bDIBDelete(pDibObject);
				pDibObject = null;
			}
		}

		public virtual void FromClipboard(uint dwFormat = 2)
		{
			if (IsValid())
			{
				bDIBFromClipboard(pDibObject, dwFormat);
			}
		}

		public virtual void GrayScale(params __Usual[] args)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBMakeGrayscale(pDibObject);
			}
		}

		/// <summary>
		/// Returns null when no image is loaded, otherwise whatever handle the native object
		/// reports.
		/// </summary>
		public virtual void* Handle(params __Usual[] args)
		{
			void* handle = null;
			if (IsValid())
			{
				handle = bDIBGetHandle(pDibObject);
			}

			return handle;
		}

		public virtual void Invert(params __Usual[] args)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBInvert(pDibObject);
			}
		}

		public virtual bool IsValid(params __Usual[] args)
		{
			return pDibObject != null;
		}

		public virtual void ResizeBilinear(int NewXSize, int NewYSize)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBResizeBilinear(pDibObject, NewXSize, NewYSize);
			}
		}

		public virtual void ResizeBox(int NewXSize, int NewYSize, double NewRadius)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBResizeBox(pDibObject, NewXSize, NewYSize, NewRadius);
			}
		}

		public virtual void ResizeGaussian(int NewXSize, int NewYSize, double NewRadius)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBResizeGaussian(pDibObject, NewXSize, NewYSize, NewRadius);
			}
		}

		public virtual void ResizeHamming(int NewXSize, int NewYSize, double NewRadius)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBResizeHamming(pDibObject, NewXSize, NewYSize, NewRadius);
			}
		}

		public virtual void Rotate(double angle, uint color)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBRotate(pDibObject, angle, color);
			}
		}

		public virtual void RotateDeg(double angle, uint color)
		{
			if (IsValid())
			{
				if (BitPerPixel != 32)
				{
					void* copy = bDIBCreateCopy(pDibObject, 32);
					Destroy();
					pDibObject = copy;
				}

				bDIBRotateDeg(pDibObject, angle, color);
			}
		}

		public virtual void SaveAs(string cFilename)
		{
			// The ANSI copy of the name is allocated before the validity check and always freed in
			// finally. cFilename changes only when an image is present, whatever the save call
			// itself did.
			IntPtr ptrSaveAsFile = Marshal.StringToHGlobalAnsi(cFilename);
			try
			{
				if (IsValid())
				{
					bDIBSaveAs(pDibObject, new __Psz(ptrSaveAsFile));
					this.cFilename = cFilename;
				}
			}
			finally
			{
				Marshal.FreeHGlobal(ptrSaveAsFile);
			}
		}

		public virtual void SaveAsJPEG(string cFilename)
		{
			// Same buffer handling as SaveAs: allocated up front, freed in finally, and the name
			// is recorded only when an image exists.
			IntPtr pszJPEG = Marshal.StringToHGlobalAnsi(cFilename);
			try
			{
				if (IsValid())
				{
					bDIBSaveAsJPEG(pDibObject, new __Psz(pszJPEG));
					this.cFilename = cFilename;
				}
			}
			finally
			{
				Marshal.FreeHGlobal(pszJPEG);
			}
		}

		public virtual void SaveAsPNG(string cFilename)
		{
			IntPtr pszPNG = Marshal.StringToHGlobalAnsi(cFilename);
			try
			{
				if (IsValid())
				{
					bDIBSaveAsPNG(pDibObject, new __Psz(pszPNG));
					this.cFilename = cFilename;
				}
			}
			finally
			{
				Marshal.FreeHGlobal(pszPNG);
			}
		}

		public virtual void SaveAsTIFF(string cFilename)
		{
			IntPtr pszTiff = Marshal.StringToHGlobalAnsi(cFilename);
			try
			{
				if (IsValid())
				{
					bDIBSaveAsTIFF(pDibObject, new __Psz(pszTiff));
					this.cFilename = cFilename;
				}
			}
			finally
			{
				Marshal.FreeHGlobal(pszTiff);
			}
		}

		/// <summary>
		/// The display methods do nothing when no image is loaded; the DC variants draw into a
		/// caller-supplied device context instead of a window handle.
		/// </summary>
		public virtual void Show(void* hWnd)
		{
			if (IsValid())
			{
				bDIBShow(pDibObject, hWnd);
			}
		}

		public virtual void ShowDC(void* hDC)
		{
			if (IsValid())
			{
				bDIBShowDC(pDibObject, hDC);
			}
		}

		public virtual void ShowEx(void* hWnd, int XPos, int YPos)
		{
			if (IsValid())
			{
				bDIBShowEx(pDibObject, hWnd, XPos, YPos);
			}
		}

		public virtual void ShowExDC(void* hDC, int XPos, int YPos)
		{
			if (IsValid())
			{
				bDIBShowExDC(pDibObject, hDC, XPos, YPos);
			}
		}

		public virtual void ShowFitToWindow(void* hWnd)
		{
			if (IsValid())
			{
				bDIBShowFitToWindow(pDibObject, hWnd);
			}
		}

		public virtual void ShowFitToWindowInDC(void* hWnd, void* hDC)
		{
			if (IsValid())
			{
				bDIBShowFitToWindowInDC(pDibObject, hWnd, hDC);
			}
		}

		/// <summary>
		/// Forwards the target size and factor unchanged; no scaling happens on this side.
		/// </summary>
		public virtual void Stretch(void* hWnd, uint nWidth, uint nHeight, double r8Factor)
		{
			if (IsValid())
			{
				bDIBStretch(pDibObject, hWnd, nWidth, nHeight, r8Factor);
			}
		}

		public virtual void StretchDC(void* hDC, uint nCx, uint nCy, double r8Factor)
		{
			if (IsValid())
			{
				bDIBStretchDC(pDibObject, hDC, nCx, nCy, r8Factor);
			}
		}

		public virtual void StretchDraw(void* hWnd, int x, int y, int w, int h)
		{
			if (IsValid())
			{
				bDIBStretchDraw(pDibObject, hWnd, x, y, w, h);
			}
		}

		public virtual void StretchDrawDC(void* hDC, int x, int y, int w, int h)
		{
			if (IsValid())
			{
				bDIBStretchDrawDC(pDibObject, hDC, x, y, w, h);
			}
		}

		public virtual void StretchEx(void* hWnd, _winRECT* pRectDest, _winRECT* pRectSrc)
		{
			if (IsValid())
			{
				bDIBStretchEx(pDibObject, hWnd, pRectDest, pRectSrc);
			}
		}

		public virtual void StretchExDC(void* hDC, _winRECT* pRectDest, _winRECT* pRectSrc)
		{
			if (IsValid())
			{
				bDIBStretchExDC(pDibObject, hDC, pRectDest, pRectSrc);
			}
		}

		public virtual void ToClipboard(params __Usual[] args)
		{
			if (IsValid())
			{
				bDIBToClipboard(pDibObject);
			}
		}

		/// <summary>
		/// One-parameter codeblock used as the error block in CreateFromFile. Eval hands the error
		/// value, or NIL when none is passed, to _Break, which unwinds into the catch there.
		/// </summary>
		private sealed class BreakBlock : Codeblock
		{
			public BreakBlock() : base(1)
			{
			}

			public override __Usual Eval(params __Usual[] args)
			{
				__Usual uError = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
				return _Break(uError);
			}
		}
	}
}
