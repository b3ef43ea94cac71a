/*
 * A control that paints a bitmap scaled to fill its client area. Expose, through BeginPaint and
 * EndPaint, and ShowPicture, through GetDC and ReleaseDC, each get a device context and pass it to
 * DisplayPetPicture. DisplayPetPicture loads the bitmap and draws it. Close and Destroy both call
 * ReleaseItems before the base class, which destroys oControl and forces a collection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using XSharp;
using XSharp.Internal;
using VO;

using global::System.Reflection;


public class XPictureControl : ControlWindow
{
	/// <summary>
	/// Keeps the first argument, the owner, as oParentWD, or null when no argument is passed.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XPictureControl(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

protected object oParentWD;
protected object oControl;
protected string cPictFile;

#region Properties
public virtual __Usual ParentWD
{
	get { return new __Usual(oParentWD); }
}
public virtual __Usual PictFile
{
	get { return cPictFile; }
	set { cPictFile = (string)value; }
}
#endregion

#region Methods
	[ClipperCallingConvention(new string[] { "oEvent" })]
		public override __Usual Close(params __Usual[] uArgList)
{
	__Usual oEvent = __Usual._NIL;
	if (uArgList != null && uArgList.Length != 0)
		oEvent = uArgList[0];

	this.ReleaseItems();
	base.Close(oEvent);
	return __Usual._NIL;
}


		[ClipperCallingConvention(new string[] { "oEvent" })]
		public override __Usual Destroy(params __Usual[] uArgList)
{
	__Usual oEvent = __Usual._NIL;
	if (uArgList != null && uArgList.Length != 0)
		oEvent = uArgList[0];

	this.ReleaseItems();
	base.Destroy(oEvent);
	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { "hBmpDC" })]
public virtual unsafe __Usual DisplayPetPicture(params __Usual[] uArgList)
{
	__Usual hBmpDC = __Usual._NIL;
	if (uArgList != null && uArgList.Length != 0)
		hBmpDC = uArgList[0];
	List<IntPtr> pszList = new List<IntPtr>();
	try
	{
	VO._winRECT aRect;
	void* pBmp;
	void* pBmpDC;
	void* pOldBmp;
	VO._WINBITMAP* info;
	void* hInstance = (void*)Marshal.GetHINSTANCE(typeof(ZipCodes.Functions).Module);

	// A PictFile path that exists is loaded from disk. Otherwise the bitmap resource named
	// PICTURECONTROL is loaded from the module that holds ZipCodes.Functions.
	if (XSharp.Core.Functions.File(cPictFile))
        pBmp = VOWin32APILibrary.Functions.LoadImage(hInstance, new __Psz(CompilerServices.String2Psz(cPictFile, pszList)), 0u, 0, 0, 16u);
	else
		pBmp		 = VOWin32APILibrary.Functions.LoadBitmap(hInstance, new __Psz(CompilerServices.String2Psz("PICTURECONTROL", pszList)));

	// The client rectangle's left and top are 0, so its right and bottom serve as the destination
	// width and height in StretchBlt.
	VOWin32APILibrary.Functions.GetClientRect(this.Handle(), &aRect);

	info		 = (VO._WINBITMAP*)XSharp.Core.Functions.MemAlloc((uint)sizeof(VO._WINBITMAP));
	// A memory DC compatible with the target holds the bitmap, and the target's map mode is copied
	// to it so both DCs use the same units.
	pBmpDC		 = VOWin32APILibrary.Functions.CreateCompatibleDC((void*)hBmpDC);
	pOldBmp		 = VOWin32APILibrary.Functions.SelectObject(pBmpDC, pBmp);
	VOWin32APILibrary.Functions.SetMapMode(pBmpDC, VOWin32APILibrary.Functions.GetMapMode((void*)hBmpDC));
	VOWin32APILibrary.Functions.GetObject(pBmp, sizeof(VO._WINBITMAP), (void*)info);
	// GetObject filled info with the bitmap's size, so the whole bitmap is stretched over the
	// client area. For example, a 64x48 bitmap in a 200x150 client area is scaled 3.125 times in
	// each direction.
	VOWin32APILibrary.Functions.StretchBlt((void*)hBmpDC, aRect.left, aRect.top, aRect.right, aRect.bottom, pBmpDC, 0, 0, info->bmWidth, info->bmHeight, 0x00CC0020u);

	// The original bitmap goes back into the DC before DeleteDC. The loaded bitmap is then
	// deleted.
	VOWin32APILibrary.Functions.SelectObject(pBmpDC, pOldBmp);
	VOWin32APILibrary.Functions.DeleteDC(pBmpDC);
	VOWin32APILibrary.Functions.DeleteObject(pBmp);
	XSharp.Core.Functions.MemFree((IntPtr)info);

	return __Usual._NIL;
	}
	finally
	{
		// Runs even when drawing throws, and frees every string that String2Psz converted into
		// pszList.
		CompilerServices.String2PszRelease(pszList);
	}
}


	[ClipperCallingConvention(new string[] { "oEvent" })]
		public override unsafe __Usual Expose(params __Usual[] uArgList)
{
	__Usual oEvent = __Usual._NIL;
	if (uArgList != null && uArgList.Length != 0)
		oEvent = uArgList[0];

	void* hDC;
	VO._winPAINTSTRUCT pStruct;

	// BeginPaint and EndPaint must bracket the drawing during Expose so the paint region is
	// validated after painting.
	hDC		 = VOWin32APILibrary.Functions.BeginPaint(this.Handle(), &pStruct);
	this.DisplayPetPicture(new __Usual[] { (__Usual)hDC });
	VOWin32APILibrary.Functions.EndPaint(this.Handle(), &pStruct);

	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual ReleaseItems(
	params __Usual[] uArgList)
{
	XSharp.RT.Functions.Send(new __Usual(oControl), "Destroy");
	// The reference is dropped only when no garbage collection is under way; a collection is then
	// forced.
	if (!XSharp.RT.Functions.InCollect())
		oControl = null;
	XSharp.RT.Functions.CollectForced();
	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual unsafe __Usual ShowPicture(
	params __Usual[] uArgList)
{
	void* hDC;
	hDC		 = VOWin32APILibrary.Functions.GetDC(this.Handle());

	this.DisplayPetPicture(new __Usual[] { (__Usual)hDC });

	VOWin32APILibrary.Functions.ReleaseDC(this.Handle(), hDC);
	return __Usual._NIL;
}
#endregion

}
