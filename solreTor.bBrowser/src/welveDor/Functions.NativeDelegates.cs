/*
 * Declares delegate types that describe the shape of native entry points. Handles and buffers are
 * passed as untyped void* pointers, C strings as __Psz, and Win32 structures by pointer. None of
 * these types carries a calling-convention attribute, so marshalling them with
 * Marshal.GetDelegateForFunctionPointer uses the runtime default. A delegate's parameter list must
 * match the native signature exactly, because the marshaller cannot check it.
 */
namespace welveDor
{
    public static partial class Functions
    {
        internal unsafe delegate void* basesalloc(void* p0);
        internal unsafe delegate void* baserealloc(void* p0);
        /// <summary>
        /// A bool return or parameter is marshalled by default as a four-byte Win32 BOOL, where any
        /// nonzero value reads as true.
        /// </summary>
        internal unsafe delegate bool basesheapSize(void* p0);
        internal unsafe delegate bool basessetHeapSize(void* p0);
        internal unsafe delegate void basespacksize(void* p0, double p1, byte p2, double p3);
        internal unsafe delegate void basesgetPackSize(void* p0);
        internal unsafe delegate bool basessetPacksize(void* p0);
        /// <summary>
        /// Delegates without pointer parameters, such as this one and basesgetKind, need no unsafe
        /// modifier.
        /// </summary>
        internal delegate int basesgetSize();
        internal delegate XSharp.__Psz basesgetKind();
        internal unsafe delegate void basessetCodecFormat(void* p0, int p1);
        internal unsafe delegate void basessetColorspace(void* p0);
        /// <summary>
        /// The two trailing ints and the uint are passed by value, so changing their order or width
        /// changes the stack layout that the native side reads.
        /// </summary>
        internal unsafe delegate bool basesinitBrowser(void* p0, void* p1, int p2, int p3, uint p4);
        internal unsafe delegate void basessetFrameEffect(void* p0, int p1, int p2);
        internal unsafe delegate void basessetLeftshadowColor(void* p0, int p1, int p2, double p3);
        internal unsafe delegate void basessetRightshadowColor(void* p0, int p1, int p2, double p3);
        internal unsafe delegate void basessetCaptionshadowColor(void* p0, int p1, int p2, double p3);
        internal unsafe delegate void basessetLeftshadowDepth(void* p0, double p1, uint p2);
        internal unsafe delegate void basessetRightshadowDepth(void* p0, double p1, uint p2);
        internal unsafe delegate void basessetPanelEffect(void* p0, XSharp.__Psz p1);
        internal unsafe delegate void basessetBodyEffect(void* p0, XSharp.__Psz p1);
        internal unsafe delegate void basessetCaptionEffect(void* p0, XSharp.__Psz p1, ushort p2, uint p3, uint p4);
        internal unsafe delegate void basessetPanelTexture(void* p0, XSharp.__Psz p1);
        internal unsafe delegate void basessetCaptionTexture(void* p0, XSharp.__Psz p1);
        internal unsafe delegate void basessetWallpaper(void* p0, uint p1, int p2);
        /// <summary>
        /// The colour key is passed by address, so the caller must keep the _WINRGBQUAD pinned or
        /// on the stack for the length of the call.
        /// </summary>
        internal unsafe delegate bool basessetWallpaperColorKey(void* p0, VO._WINRGBQUAD* p1);
        internal unsafe delegate void basesprepareWallpaper(void* p0);
        internal unsafe delegate void basessetWindowsHook(void* p0, bool p1);
        internal unsafe delegate bool baseswindowsHookAble(void* p0, bool p1);
        internal unsafe delegate void basesgdiLoadRaster(void* p0, void* p1);
        internal unsafe delegate void basesgdiSaveRaster(void* p0, void* p1);
        internal delegate void bbrowsersetDirectx(bool p0);
        /// <summary>
        /// Each bbrowser delegate has the same parameter list as the bases delegate declared beside
        /// it, but C# delegate types are nominal, so an instance of one cannot be assigned to the
        /// other.
        /// </summary>
        internal unsafe delegate void bbrowsergdiLoadBitmap(void* p0, void* p1, int p2, int p3);
        internal unsafe delegate void basesgdiLoadBitmap(void* p0, void* p1, int p2, int p3);
        internal unsafe delegate void bbrowsergdiLoadIcon(void* p0, void* p1, uint p2, uint p3, double p4);
        internal unsafe delegate void basesgdiLoadIcon(void* p0, void* p1, uint p2, uint p3, double p4);

        internal unsafe delegate void bbrowsergdiLoadImage(void* p0, void* p1, int p2, int p3, int p4, int p5);
        internal unsafe delegate void basesgdiLoadImage(void* p0, void* p1, int p2, int p3, int p4, int p5);
        internal unsafe delegate void bbrowsergdiSetBitmapBounds(void* p0, void* p1, VO._winRECT* p2, VO._winRECT* p3);
        internal unsafe delegate void basesgdiSetBitmapBounds(void* p0, void* p1, VO._winRECT* p2, VO._winRECT* p3);
        /// <summary>
        /// This signature mixes two rectangle pointers, a bool and a colour pointer, so each
        /// argument has to follow the declared order exactly.
        /// </summary>
        internal unsafe delegate void basesgdiPaint(void* p0, void* p1, VO._winRECT* p2, VO._winRECT* p3, bool p4, VO._WINRGBQUAD* p5, void* p6);
        internal unsafe delegate void basescallepStore(void* p0);
        internal unsafe delegate int baseshandleThemed(VO._winDLLVERSIONINFO* p0);
        internal unsafe delegate int basesshutDown(void* p0);
        internal unsafe delegate int basesdrawThemeBackground(void* p0, void* p1, int p2, int p3, VO._winRECT* p4, VO._winRECT* p5);

        /// <summary>
        /// The last argument points to a _winDTBGOPTS structure defined in this assembly, so its
        /// field layout must match what the native callee expects.
        /// </summary>
        internal unsafe delegate int basesdrawThemeBackgroundEx(void* p0, void* p1, int p2, int p3, VO._winRECT* p4, solreTor.bBrowser._winDTBGOPTS* p5);

        internal unsafe delegate int basesdrawThemeEdge(void* p0, void* p1, int p2, int p3, VO._winRECT* p4, uint p5, uint p6, VO._winRECT* p7);
        internal unsafe delegate int basesdrawThemeParentBackground(void* p0, void* p1, VO._winRECT* p2);
        internal unsafe delegate int basesenableThemeDialogTexture(void* p0, uint p1);
        internal delegate void basessetThemeAppProperties(uint p0);
        internal unsafe delegate int basesgetThemeBackgroundContentRect(void* p0, void* p1, int p2, int p3, VO._winRECT* p4, VO._winRECT* p5);
        internal unsafe delegate int basesgetThemeBackgroundExtent(void* p0, void* p1, int p2, int p3, VO._winRECT* p4, VO._winRECT* p5);
        /// <summary>
        /// The uint* slot is a raw address, and the delegate type says nothing about whether the
        /// callee reads it or writes to it.
        /// </summary>
        internal unsafe delegate int basesgetThemeColor(void* p0, int p1, int p2, int p3, uint* p4);
        internal unsafe delegate int basesgetThemeMargins(void* p0, void* p1, int p2, int p3, int p4, VO._winRECT* p5, solreTor.bBrowser._winMargins* p6);
        internal unsafe delegate int basesgetThemeMetric(void* p0, void* p1, int p2, int p3, int p4, int* p5);
        internal unsafe delegate int basesgetThemeRect(void* p0, int p1, int p2, int p3, VO._winRECT* p4);
        internal unsafe delegate uint basesgetThemeSysColor(void* p0, int p1);
        /// <summary>
        /// The result is an untyped pointer, and the signature says nothing about who owns or frees
        /// the memory it refers to.
        /// </summary>
        internal unsafe delegate void* basesgetThemeSysString(void* p0, int p1);

        internal unsafe delegate void* basesgetWindowTheme(void* p0);
        internal delegate bool inited();
        internal unsafe delegate void* basessetApplication(void* p0, void* p1);
        /// <summary>
        /// A single uint is passed by value, and the call returns nothing.
        /// </summary>
        internal delegate void basessethandler(uint p0);
        internal unsafe delegate int basessetWindowTheme(void* p0, void* p1, void* p2);
    }
}
