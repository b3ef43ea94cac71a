/*
 * Holds named integer constants, grouped by the prefix on each name: STATWINDOW, ABOUTWINDOW and
 * SYSTEMINFOWINDOW. The class has no state or methods. Callers read the values directly, and the
 * values are not unique, even within one prefix.
 */
#region DEFINES
namespace SELVEVIK.Exe
{
	/// <summary>
	/// Every member is a C# const, so each value is built into the code that uses it at compile
	/// time. Since the class is internal, changing a value means rebuilding the assembly that holds
	/// it.
	/// </summary>
	internal static class WindowControlIds
	{
		/// <summary>
		/// STATWINDOW_FXMASTER and STATWINDOW_FXBMP are both 101. Code that switches or compares on
		/// the number alone cannot tell these two names apart.
		/// </summary>
		internal const int STATWINDOW_FXMASTER = 101;
		internal const int STATWINDOW_FXPAC = 102;
		/// <summary>
		/// STATWINDOW_PBCALC shares 100 with STATWINDOW_PBCANCEL, which is declared last in the
		/// class.
		/// </summary>
		internal const int STATWINDOW_PBCALC = 100;
		internal const int STATWINDOW_FXBMP = 101;
		internal const int STATWINDOW_FXRECEIPT = 104;
		internal const int STATWINDOW_FXCONTACT = 105;
		internal const int STATWINDOW_FXLIST = 106;
		internal const int STATWINDOW_FXVENDOR = 103;
		internal const int STATWINDOW_FXWORKER = 107;
		internal const int STATWINDOW_MAINFX = 109;
		internal const int STATWINDOW_MASTERFX = 110;
		internal const int STATWINDOW_PACFX = 111;
		internal const int STATWINDOW_VENDORFX = 112;
		internal const int STATWINDOW_SUPPORTFX = 113;
		internal const int STATWINDOW_RECEIPTFX = 114;
		internal const int STATWINDOW_CONTACTFX = 115;
		internal const int STATWINDOW_LISTFX = 116;
		internal const int STATWINDOW_WORKERFX = 117;
		internal const int STATWINDOW_FXDISB = 108;
		internal const int STATWINDOW_DISBFX = 118;
		internal const int STATWINDOW_JOBFX = 127;
		/// <summary>
		/// These four values are not consecutive: 128, 129 and 130 are followed by 133.
		/// STATWINDOW_FXPROCESS1 (129) also equals STATWINDOW_EMAILFX.
		/// </summary>
		internal const int STATWINDOW_FXPROCESS0 = 128;
		internal const int STATWINDOW_FXPROCESS1 = 129;
		internal const int STATWINDOW_FXPROCESS2 = 130;
		internal const int STATWINDOW_FXPROCESS3 = 133;
		internal const int STATWINDOW_PHONEMATCHFX = 126;
		/// <summary>
		/// STATWINDOW_FXPHONEMATCH1 (112) and STATWINDOW_FXPHONEMATCH2 (114) reuse the values of
		/// STATWINDOW_VENDORFX and STATWINDOW_RECEIPTFX.
		/// </summary>
		internal const int STATWINDOW_FXPHONEMATCH1 = 112;
		internal const int STATWINDOW_FXPHONEMATCH2 = 114;
		internal const int STATWINDOW_FXPHONEMATCH3 = 134;
		internal const int STATWINDOW_FXPHONEMIN = 136;
		internal const int STATWINDOW_FXPHONEPRICE = 141;
		internal const int STATWINDOW_FXPHONESETUP = 142;
		internal const int STATWINDOW_NCOAFX = 125;
		/// <summary>
		/// The NCOA values 111 and 113 also belong to STATWINDOW_PACFX and STATWINDOW_SUPPORTFX,
		/// and 113 is STATWINDOW_FXEMAIL1 as well.
		/// </summary>
		internal const int STATWINDOW_FXNCOA1 = 111;
		internal const int STATWINDOW_FXNCOA2 = 113;
		internal const int STATWINDOW_FXNCOA3 = 135;
		internal const int STATWINDOW_FXNCOAMIN = 137;
		internal const int STATWINDOW_FXNCOAPRICE = 140;
		internal const int STATWINDOW_FXNCOASETUP = 143;
		internal const int STATWINDOW_EMAILFX = 129;
		internal const int STATWINDOW_FXEMAIL1 = 113;
		internal const int STATWINDOW_FXEMAIL2 = 116;
		/// <summary>
		/// STATWINDOW_FXEMAILMIN and STATWINDOW_FXNCOAPRICE are both 140.
		/// </summary>
		internal const int STATWINDOW_FXEMAILMIN = 140;
		internal const int STATWINDOW_FXMINIMUM = 138;
		internal const int STATWINDOW_FXPRICE = 139;
		internal const int STATWINDOW_FXEMAILPRICE = 147;
		internal const int STATWINDOW_FXSETUP = 144;
		internal const int STATWINDOW_FXEMAILSETUP = 148;
		internal const int STATWINDOW_NCOA0SLE = 145;
		internal const int STATWINDOW_PHONE0SLE = 146;
		internal const int STATWINDOW_EMAIL0SLE = 154;
		/// <summary>
		/// The ABOUTWINDOW numbers start again at 100. Their values therefore overlap the
		/// STATWINDOW range, so the prefix is what separates the groups, not the number.
		/// </summary>
		internal const int ABOUTWINDOW_PBOK = 100;
		internal const int ABOUTWINDOW_FXBMP = 102;
		internal const int ABOUTWINDOW_FXCONTACTINFO = 101;
		internal const int ABOUTWINDOW_FXVERSION = 103;
		internal const int ABOUTWINDOW_FXBUILD = 105;
		internal const int ABOUTWINDOW_FXPRGDATE = 104;
		internal const int ABOUTWINDOW_PRGDATEFX = 107;
		internal const int ABOUTWINDOW_VERSIONFX = 106;
		internal const int ABOUTWINDOW_BUILDFX = 108;
		internal const int ABOUTWINDOW_FXCOPYRIGHT = 109;
		internal const int ABOUTWINDOW_PBDISPLAY = 110;
		internal const int ABOUTWINDOW_PBSUPPORT = 111;
		/// <summary>
		/// The SYSTEMINFOWINDOW numbers also run through the 100 to 130 range shared by the other
		/// prefixes.
		/// </summary>
		internal const int SYSTEMINFOWINDOW_MASTERFX = 125;
		internal const int SYSTEMINFOWINDOW_UNDELETEDFX = 126;
		internal const int SYSTEMINFOWINDOW_FXMASTER = 127;
		internal const int SYSTEMINFOWINDOW_GROUPBOX1 = 116;
		internal const int SYSTEMINFOWINDOW_GROUPBOX2 = 118;
		internal const int SYSTEMINFOWINDOW_FXDATA1 = 102;
		internal const int SYSTEMINFOWINDOW_FXDATA2 = 103;
		internal const int SYSTEMINFOWINDOW_FXTEMP1 = 104;
		internal const int SYSTEMINFOWINDOW_FXTEMP2 = 105;
		/// <summary>
		/// The UPDT, IFVC and PICT pairs all use 106 and 107, so three name pairs map to the same
		/// two numbers.
		/// </summary>
		internal const int SYSTEMINFOWINDOW_FXUPDT1 = 106;
		internal const int SYSTEMINFOWINDOW_FXUPDT2 = 107;
		internal const int SYSTEMINFOWINDOW_FXIFVC1 = 106;
		internal const int SYSTEMINFOWINDOW_FXIFVC2 = 107;
		internal const int SYSTEMINFOWINDOW_FXPICT1 = 106;
		internal const int SYSTEMINFOWINDOW_FXPICT2 = 107;
		internal const int SYSTEMINFOWINDOW_FXMEMO1 = 108;
		internal const int SYSTEMINFOWINDOW_FXMEMO2 = 122;
		internal const int SYSTEMINFOWINDOW_FXRESO1 = 109;
		internal const int SYSTEMINFOWINDOW_FXRESO2 = 110;
		internal const int SYSTEMINFOWINDOW_FXMAINP1 = 111;
		internal const int SYSTEMINFOWINDOW_FXMAINP2 = 112;
		internal const int SYSTEMINFOWINDOW_FXLBLP1 = 114;
		internal const int SYSTEMINFOWINDOW_FXLBLP2 = 113;
		internal const int SYSTEMINFOWINDOW_FXCKLBP1 = 120;
		internal const int SYSTEMINFOWINDOW_FXCKLBP2 = 121;
		internal const int SYSTEMINFOWINDOW_FXMBRP1 = 124;
		internal const int SYSTEMINFOWINDOW_FXMBRP2 = 123;
		/// <summary>
		/// The value 123 is shared by SYSTEMINFOWINDOW_FXMBRP2, SYSTEMINFOWINDOW_FXOS2 and
		/// SYSTEMINFOWINDOW_FXCERTP2.
		/// </summary>
		internal const int SYSTEMINFOWINDOW_FXOS2 = 123;
		internal const int SYSTEMINFOWINDOW_FXCOMPUTERNAME = 130;
		internal const int SYSTEMINFOWINDOW_FXIPADDRESS = 129;
		internal const int SYSTEMINFOWINDOW_FXPROG1 = 100;
		internal const int SYSTEMINFOWINDOW_FXPROG2 = 101;
		internal const int SYSTEMINFOWINDOW_FXNETNAME = 124;
		internal const int SYSTEMINFOWINDOW_FXENVP2 = 120;
		internal const int SYSTEMINFOWINDOW_FXENVP1 = 121;
		internal const int SYSTEMINFOWINDOW_GROUPBOX3 = 117;
		internal const int SYSTEMINFOWINDOW_FXRXLBP1 = 118;
		internal const int SYSTEMINFOWINDOW_FXUNDELETED = 128;
		internal const int SYSTEMINFOWINDOW_FXCERTP2 = 123;
		internal const int SYSTEMINFOWINDOW_PBOK = 115;
		internal const int SYSTEMINFOWINDOW_GROUPBOX4 = 119;
		internal const int SYSTEMINFOWINDOW_FXCERTP1 = 122;
		/// <summary>
		/// This STATWINDOW constant comes after the SYSTEMINFOWINDOW block and repeats the value
		/// 100 of STATWINDOW_PBCALC.
		/// </summary>
		internal const int STATWINDOW_PBCANCEL = 100;
	}
}
#endregion
