using System;

namespace AlvaFen
{
	internal static class IdRepWindowIds
	{
		internal const Int32 IDREPWINDOW_CONTFX = 111;
		internal const Int32 IDREPWINDOW_CTHRESHOLDFX = 133;
		internal const Int32 IDREPWINDOW_CTHRESHOLDSLE = 102;
		internal const Int32 IDREPWINDOW_DATE1SLE = 100;
		internal const Int32 IDREPWINDOW_DATE2SLE = 101;
		internal const Int32 IDREPWINDOW_ETHRESHOLDFX = 134;
		internal const Int32 IDREPWINDOW_ETHRESHOLDSLE = 103;
		internal const Int32 IDREPWINDOW_EXPDFX = 123;
		internal const Int32 IDREPWINDOW_FIXEDTEXT4 = 109;
		internal const Int32 IDREPWINDOW_FIXEDTEXT5 = 110;
		internal const Int32 IDREPWINDOW_FXCKCOUNT = 121;
		internal const Int32 IDREPWINDOW_FXCKTOTAL = 122;
		internal const Int32 IDREPWINDOW_FXDKCOUNT = 131;
		internal const Int32 IDREPWINDOW_FXDKTOTAL = 132;
		internal const Int32 IDREPWINDOW_FXHELP = 107;
		internal const Int32 IDREPWINDOW_FXITEMCCOUNT = 118;
		internal const Int32 IDREPWINDOW_FXITEMCTOTAL = 119;
		internal const Int32 IDREPWINDOW_FXITEMDCOUNT = 128;
		internal const Int32 IDREPWINDOW_FXITEMDTOTAL = 129;
		internal const Int32 IDREPWINDOW_FXUNCCOUNT = 115;
		internal const Int32 IDREPWINDOW_FXUNCTOTAL = 116;
		internal const Int32 IDREPWINDOW_FXUNDCOUNT = 125;
		internal const Int32 IDREPWINDOW_FXUNDTOTAL = 126;
		internal const Int32 IDREPWINDOW_GROUPBOX1 = 108;
		internal const Int32 IDREPWINDOW_IKEXPFX = 130;
		internal const Int32 IDREPWINDOW_IKRECEIPTSFX = 120;
		internal const Int32 IDREPWINDOW_ITEMEXPFX = 127;
		internal const Int32 IDREPWINDOW_ITEMIZEDFX = 117;
		internal const Int32 IDREPWINDOW_NUMBERFX = 112;
		internal const Int32 IDREPWINDOW_PBCANCELABORT = 105;
		internal const Int32 IDREPWINDOW_PBDISPLAY = 104;
		internal const Int32 IDREPWINDOW_PRINTBAR = 106;
		internal const Int32 IDREPWINDOW_THRESHOLDGB = 135;
		internal const Int32 IDREPWINDOW_TOTALFX = 113;
		internal const Int32 IDREPWINDOW_UNEXPFX = 124;
		internal const Int32 IDREPWINDOW_UNITEMIZEDFX = 114;
	}
}
