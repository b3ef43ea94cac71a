namespace VO
{
    public struct _winRECT { }
    public struct _winPOINT { }
    public struct _WINBITMAPINFO { }
    public struct _winLOGFONT { }
    public struct _winDLLVERSIONINFO { }
    public struct _WINOSVERSIONINFO { }
    public struct _WINCHARFORMAT { }
    public struct _winNCCALCSIZE_PARAMS { }
    public struct _winMSG { }
    public struct _WINTEXTMETRIC { }
    public struct _WINRGBQUAD { }
    public struct _WINBITMAP { }
    public struct _wineditstream { }
    public struct _WINcharrange { }
}
