using System;

namespace AlvaFen
{
	internal static class FlRepWindowIds
	{
		internal const Int32 FLREPWINDOW_AMENDEDCBX = 102;
		internal const Int32 FLREPWINDOW_AMENDFILEGB = 135;
		internal const Int32 FLREPWINDOW_AMENDFILESLE = 134;
		internal const Int32 FLREPWINDOW_AUGUSTRB = 120;
		internal const Int32 FLREPWINDOW_DATE1SLE = 100;
		internal const Int32 FLREPWINDOW_DATE2SLE = 101;
		internal const Int32 FLREPWINDOW_DATESGB = 106;
		internal const Int32 FLREPWINDOW_DISBFX = 125;
		internal const Int32 FLREPWINDOW_ENTITYFX = 129;
		internal const Int32 FLREPWINDOW_ENTITYSLE = 128;
		internal const Int32 FLREPWINDOW_FILENAMEGB = 131;
		internal const Int32 FLREPWINDOW_FILENAMESLE = 132;
		internal const Int32 FLREPWINDOW_FROM1FX = 107;
		internal const Int32 FLREPWINDOW_FXDISB = 127;
		internal const Int32 FLREPWINDOW_FXHELP = 123;
		internal const Int32 FLREPWINDOW_FXRECEIPTS = 126;
		internal const Int32 FLREPWINDOW_GENERAL1RB = 120;
		internal const Int32 FLREPWINDOW_GENERAL2RB = 121;
		internal const Int32 FLREPWINDOW_INDEPENDENTCBX = 104;
		internal const Int32 FLREPWINDOW_JULYRB = 119;
		internal const Int32 FLREPWINDOW_PBAMENDSELECT = 133;
		internal const Int32 FLREPWINDOW_PBCANCELABORT = 110;
		internal const Int32 FLREPWINDOW_PBDISPLAY = 109;
		internal const Int32 FLREPWINDOW_PBSELECT = 130;
		internal const Int32 FLREPWINDOW_PRIM1RB = 116;
		internal const Int32 FLREPWINDOW_PRIM2RB = 117;
		internal const Int32 FLREPWINDOW_PRIM3RB = 118;
		internal const Int32 FLREPWINDOW_PRIMA1RB = 115;
		internal const Int32 FLREPWINDOW_PRIMA2RB = 116;
		internal const Int32 FLREPWINDOW_PRIMA3RB = 117;
		internal const Int32 FLREPWINDOW_PRIMB1RB = 118;
		internal const Int32 FLREPWINDOW_PRIMB2RB = 119;
		internal const Int32 FLREPWINDOW_PRINTBAR = 122;
		internal const Int32 FLREPWINDOW_QTR1RB = 111;
		internal const Int32 FLREPWINDOW_QTR2RB = 112;
		internal const Int32 FLREPWINDOW_QTR3RB = 113;
		internal const Int32 FLREPWINDOW_QTR4RB = 114;
		internal const Int32 FLREPWINDOW_RECEIPTSFX = 124;
		internal const Int32 FLREPWINDOW_RPTTYPERBG = 105;
		internal const Int32 FLREPWINDOW_SEPTEMBERRB = 121;
		internal const Int32 FLREPWINDOW_SPECIALCBX = 103;
		internal const Int32 FLREPWINDOW_TERMRB = 122;
		internal const Int32 FLREPWINDOW_TO1FX = 108;
	}
}
