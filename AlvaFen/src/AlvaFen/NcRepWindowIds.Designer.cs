using System;

namespace AlvaFen
{
	internal static class NcRepWindowIds
	{
		internal const Int32 NCREPWINDOW_CONTFX = 112;
		internal const Int32 NCREPWINDOW_DATE1SLE = 100;
		internal const Int32 NCREPWINDOW_DATE2SLE = 101;
		internal const Int32 NCREPWINDOW_EXPDFX = 121;
		internal const Int32 NCREPWINDOW_FILENAMEGB = 128;
		internal const Int32 NCREPWINDOW_FILENAMESLE = 103;
		internal const Int32 NCREPWINDOW_FIXEDTEXT4 = 110;
		internal const Int32 NCREPWINDOW_FIXEDTEXT5 = 111;
		internal const Int32 NCREPWINDOW_FXHELP = 108;
		internal const Int32 NCREPWINDOW_FXITEMCCOUNT = 119;
		internal const Int32 NCREPWINDOW_FXITEMCTOTAL = 120;
		internal const Int32 NCREPWINDOW_FXITEMDCOUNT = 126;
		internal const Int32 NCREPWINDOW_FXITEMDTOTAL = 127;
		internal const Int32 NCREPWINDOW_FXUNCCOUNT = 116;
		internal const Int32 NCREPWINDOW_FXUNCTOTAL = 117;
		internal const Int32 NCREPWINDOW_FXUNDCOUNT = 123;
		internal const Int32 NCREPWINDOW_FXUNDTOTAL = 124;
		internal const Int32 NCREPWINDOW_GROUPBOX1 = 109;
		internal const Int32 NCREPWINDOW_ITEMEXPFX = 125;
		internal const Int32 NCREPWINDOW_ITEMIZEDFX = 118;
		internal const Int32 NCREPWINDOW_ITEMSFX = 113;
		internal const Int32 NCREPWINDOW_ONHANDFX = 129;
		internal const Int32 NCREPWINDOW_ONHANDSLE = 102;
		internal const Int32 NCREPWINDOW_PBCANCELABORT = 106;
		internal const Int32 NCREPWINDOW_PBDISPLAY = 105;
		internal const Int32 NCREPWINDOW_PBSELECT = 104;
		internal const Int32 NCREPWINDOW_PRINTBAR = 107;
		internal const Int32 NCREPWINDOW_TOTALFX = 114;
		internal const Int32 NCREPWINDOW_UNEXPFX = 122;
		internal const Int32 NCREPWINDOW_UNITEMIZEDFX = 115;
	}
}
