using System;

namespace AlvaFen
{
	internal static class MdRepWindowIds
	{
		internal const Int32 MDREPWINDOW_ACCOUNTGB = 134;
		internal const Int32 MDREPWINDOW_ACCOUNTSFX = 135;
		internal const Int32 MDREPWINDOW_AMENDEDCBX = 106;
		internal const Int32 MDREPWINDOW_AMENDMENTGB = 131;
		internal const Int32 MDREPWINDOW_ANNUALRB = 114;
		internal const Int32 MDREPWINDOW_BALANCE1SLE = 117;
		internal const Int32 MDREPWINDOW_BALANCE2SLE = 120;
		internal const Int32 MDREPWINDOW_BEGBALFX = 136;
		internal const Int32 MDREPWINDOW_DATE1SLE = 100;
		internal const Int32 MDREPWINDOW_DATE2SLE = 101;
		internal const Int32 MDREPWINDOW_DUEDATESLE = 102;
		internal const Int32 MDREPWINDOW_DUEFX = 129;
		internal const Int32 MDREPWINDOW_ENTITYFX = 128;
		internal const Int32 MDREPWINDOW_ENTITYSLE = 104;
		internal const Int32 MDREPWINDOW_EXPDFX = 140;
		internal const Int32 MDREPWINDOW_FINALCBX = 105;
		internal const Int32 MDREPWINDOW_FIXEDTEXT4 = 126;
		internal const Int32 MDREPWINDOW_FIXEDTEXT5 = 127;
		internal const Int32 MDREPWINDOW_FXCASH = 145;
		internal const Int32 MDREPWINDOW_FXEXPD = 142;
		internal const Int32 MDREPWINDOW_FXHELP = 138;
		internal const Int32 MDREPWINDOW_FXPRIOR = 143;
		internal const Int32 MDREPWINDOW_FXRECEIPTS = 141;
		internal const Int32 MDREPWINDOW_FXTOTAL = 144;
		internal const Int32 MDREPWINDOW_PBCANCELABORT = 124;
		internal const Int32 MDREPWINDOW_PBDISPLAY = 121;
		internal const Int32 MDREPWINDOW_PBPRINT = 122;
		internal const Int32 MDREPWINDOW_PBSAVE = 123;
		internal const Int32 MDREPWINDOW_PERIODGB = 125;
		internal const Int32 MDREPWINDOW_POSTGENERALRB = 113;
		internal const Int32 MDREPWINDOW_PREGENERALRB = 112;
		internal const Int32 MDREPWINDOW_PREPRIMARY1RB = 110;
		internal const Int32 MDREPWINDOW_PREPRIMARY2RB = 111;
		internal const Int32 MDREPWINDOW_PRINTBAR = 137;
		internal const Int32 MDREPWINDOW_PRIORBALFX = 135;
		internal const Int32 MDREPWINDOW_PRIORBALGB = 133;
		internal const Int32 MDREPWINDOW_PRIORSLE = 108;
		internal const Int32 MDREPWINDOW_RECEIPTSFX = 139;
		internal const Int32 MDREPWINDOW_RPTTYPERBG = 109;
		internal const Int32 MDREPWINDOW_RPTYEARFX = 130;
		internal const Int32 MDREPWINDOW_RPTYEARSLE = 103;
		internal const Int32 MDREPWINDOW_SEQUENCEFX = 132;
		internal const Int32 MDREPWINDOW_SEQUENCESLE = 107;
		internal const Int32 MDREPWINDOW_VENDESC1SLE = 116;
		internal const Int32 MDREPWINDOW_VENDESC2SLE = 119;
		internal const Int32 MDREPWINDOW_VENDOR1SLE = 115;
		internal const Int32 MDREPWINDOW_VENDOR2SLE = 118;
	}
}
