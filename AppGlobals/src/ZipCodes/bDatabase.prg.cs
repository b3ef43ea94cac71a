/*
 * Collects, in the ZipCodes namespace, named integer constants grouped by prefix for several
 * dialogs and windows, code values for a report display, field positions for voter records, and
 * lists of name prefixes and suffixes. The constants are compile-time values; the only run-time
 * state is the two static affix fields. The one method, XGetTimeZoneDiff, asks Windows for
 * time-zone information, chooses a bias in minutes from the return code, and formats it as a
 * space, a sign and four hhmm digits.
 */
using XSharp;
using static XSharp.RT.Functions;

namespace ZipCodes {
	/// <summary>
	/// The same numbers recur under different prefixes here, so a value alone does not identify
	/// which name it came from.
	/// </summary>
	internal static class WindowIdsAndTimeZone {
		internal const int _DLGGETUSERPASSWORD_FT_I = 107;
		internal const int _DLGGETUSERPASSWORD_FT_L = 105;
		internal const int _DLGGETUSERPASSWORD_FT_P = 106;
		internal const int _DLGGETUSERPASSWORD_FT_STATUS = 104;
		internal const int _DLGGETUSERPASSWORD_PBACCEPT = 102;
		internal const int _DLGGETUSERPASSWORD_PBEXIT = 103;
		internal const int _DLGGETUSERPASSWORD_SLEPASSWORD = 101;
		internal const int _DLGGETUSERPASSWORD_SLEUSERNAME = 100;
		internal const int EMAILSETTINGSDIAG_ACCOUNTSLE = 106;
		internal const int EMAILSETTINGSDIAG_EMAILFX = 111;
		internal const int EMAILSETTINGSDIAG_FROMFX = 110;
		internal const int EMAILSETTINGSDIAG_FROMSLE = 101;
		internal const int EMAILSETTINGSDIAG_FXHELP = 114;
		internal const int EMAILSETTINGSDIAG_NAMESLE = 100;
		internal const int EMAILSETTINGSDIAG_PBCLOSE = 115;
		internal const int EMAILSETTINGSDIAG_PBSAVE = 107;
		internal const int EMAILSETTINGSDIAG_PORTFX = 108;
		internal const int EMAILSETTINGSDIAG_PORTSLE = 104;
		internal const int EMAILSETTINGSDIAG_REPLYFX = 112;
		internal const int EMAILSETTINGSDIAG_REPLYSLE = 102;
		internal const int EMAILSETTINGSDIAG_SECURECBX = 105;
		internal const int EMAILSETTINGSDIAG_SERVERFX = 113;
		internal const int EMAILSETTINGSDIAG_SMTPSLE = 103;
		internal const int EMAILSETTINGSDIAG_USERFX = 109;
		/// <summary>
		/// The XEMAILWINDOW_ values fall between 100 and 119 and are listed by name, not by number.
		/// </summary>
		internal const int XEMAILWINDOW_BGRIDBROWSER = 117;
		internal const int XEMAILWINDOW_COMPOSEMLE = 104;
		internal const int XEMAILWINDOW_FXGRID = 114;
		internal const int XEMAILWINDOW_FXHELP = 111;
		internal const int XEMAILWINDOW_FXLABEL1 = 112;
		internal const int XEMAILWINDOW_FXLABEL2 = 113;
		internal const int XEMAILWINDOW_FXTO = 114;
		internal const int XEMAILWINDOW_GREETINGCBX = 100;
		internal const int XEMAILWINDOW_MERGEFIELDCBX = 101;
		internal const int XEMAILWINDOW_PASSWORDFX = 115;
		internal const int XEMAILWINDOW_PASSWORDSLE = 108;
		internal const int XEMAILWINDOW_PBADDATTACHMENT = 106;
		internal const int XEMAILWINDOW_PBCLOSE = 110;
		internal const int XEMAILWINDOW_PBCOMPOSE = 105;
		internal const int XEMAILWINDOW_PBDELATTACHMENT = 107;
		internal const int XEMAILWINDOW_PBSEND = 109;
		internal const int XEMAILWINDOW_PBSETTINGS = 116;
		internal const int XEMAILWINDOW_SUBJECTSLE = 103;
		internal const int XEMAILWINDOW_TOSLE = 102;
		internal const int XEMAILWINDOW_USER_GB = 119;

		/// <summary>
		/// Returns the local offset from UTC, e.g. " -0500" or " +0530". Windows reports Bias as
		/// the minutes added to local time to reach UTC, so a positive bias means the zone is
		/// behind UTC and gets the minus sign.
		/// </summary>
		internal static unsafe string XGetTimeZoneDiff() {
			// Determines the time zone offset for sending e-mails with correct time zone information
			VO._WINTIME_ZONE_INFORMATION it;
			uint iRes;
			int iDeltaInMin = 0;

			string xRet = "";
			// The struct is left unset and filled by the API through its address; the return code
			// then selects which bias fields apply.
			iRes = VOWin32APILibrary.Functions.GetTimeZoneInformation(&it);
			// Any return other than 1 or 2, including the unknown-zone and failure codes, leaves
			// the offset at zero and yields " +0000".
			if (iRes == 1) {
				// Standard Time, the non-daylight saving time of this time zone. 
				iDeltaInMin = it.Bias;
			} else if (iRes == 2) {
				// Daylight Saving Time is in effect. 
				iDeltaInMin = it.Bias + it.DaylightBias;
			} else {
				// Time Zone information cannot be found so deltaInMin = 0 or no adjustment is made
				iDeltaInMin = 0;
			}
			// Zero takes the else branch, so a zero offset prints as " +0000" rather than with a
			// minus.
			if (iDeltaInMin > 0) {
				// Converts minutes to an hhmm number: a bias of 300 gives 5*100 + 0 = 500, which
				// StrZero pads to "0500", giving " -0500"; a daylight bias of 300 + (-60) = 240
				// gives " -0400".
				iDeltaInMin = iDeltaInMin / 60 * 100 + iDeltaInMin % 60;
				xRet = " -" + StrZero(iDeltaInMin, 4, 0); // negative delta from GMT
			} else {
				// Negating makes the count non-negative so the same hhmm arithmetic works: a bias
				// of -330 becomes 330, then 5*100 + 30 = 530, giving " +0530".
				iDeltaInMin = -iDeltaInMin;
				iDeltaInMin = iDeltaInMin / 60 * 100 + iDeltaInMin % 60;
				xRet = " +" + StrZero(iDeltaInMin, 4, 0); // positive delta from GMT
			}
			return xRet;
		}
	}
	/// <summary>
	/// FILESTRUCTWIN_ values fall between 100 and 107, listed by name rather than by number.
	/// </summary>
	internal static class FileStructWindowIds {
		internal const int FILESTRUCTWIN_FXLABEL2 = 105;
		internal const int FILESTRUCTWIN_FXLABEL3 = 106;
		internal const int FILESTRUCTWIN_FXMSG2 = 100;
		internal const int FILESTRUCTWIN_FXMSG3 = 101;
		internal const int FILESTRUCTWIN_FXPROCESSED = 106;
		internal const int FILESTRUCTWIN_FXRECORDS = 103;
		internal const int FILESTRUCTWIN_INDEXBAR = 102;
		internal const int FILESTRUCTWIN_PROCESSEDFX = 107;
		internal const int FILESTRUCTWIN_RECORDSFX = 104;
		internal const int FILESTRUCTWIN_RECORDSFX1 = 107;
	}
	/// <summary>
	/// Holds both window IDs and DR_ code values; IDM_VSBAR at 6008 sits well apart from the
	/// 100-range of the other IDs.
	/// </summary>
	internal static class DisplayReportWindowIds {
		/// <summary>
		/// The DISPLAYREPORTWINDOW_ values cover 100 to 108 with each number used once.
		/// </summary>
		internal const int DISPLAYREPORTWINDOW_FINDSLE = 101;
		internal const int DISPLAYREPORTWINDOW_FROMFX = 108;
		internal const int DISPLAYREPORTWINDOW_FROMSLE = 107;
		internal const int DISPLAYREPORTWINDOW_PBCLOSE = 103;
		internal const int DISPLAYREPORTWINDOW_PBFINDTEXT = 100;
		internal const int DISPLAYREPORTWINDOW_PBPRINTABORT = 102;
		internal const int DISPLAYREPORTWINDOW_PRINTBAR = 104;
		internal const int DISPLAYREPORTWINDOW_TOFX = 106;
		internal const int DISPLAYREPORTWINDOW_TOSLE = 105;
		/// <summary>
		/// The DR_ values form three small code sets that reuse the same numbers: check codes 1 to
		/// 4, position modes 0 and 1, and movement codes 1 to 7. So DR_CHECK_TT, DR_KEEP_POSITION
		/// and DR_LINE_UP are all 1, and a value only has meaning within its own set.
		/// </summary>
		internal const int DR_CHECK_TB = 2;
		internal const int DR_CHECK_TL = 3;
		internal const int DR_CHECK_TR = 4;
		internal const int DR_CHECK_TT = 1;
		internal const int DR_INIT_POSITION = 0;
		internal const int DR_KEEP_POSITION = 1;
		internal const int DR_LINE_DN = 2;
		internal const int DR_LINE_UP = 1;
		internal const int DR_PAGE_DN = 4;
		internal const int DR_PAGE_UP = 3;
		internal const int DR_REP_BOT = 6;
		internal const int DR_REP_TOP = 5;
		internal const int DR_THUMBDRAG = 7;
		internal const int IDM_VSBAR = 6008;
	}
	/// <summary>
	/// Positions run 1 through 8 with no gaps, matching the 1-based indexing of X# arrays.
	/// </summary>
	internal static class VoterFieldIndexes {
		internal const int A_AGE = 3;
		internal const int A_APT = 8;
		internal const int A_HOUSENUM = 7;
		internal const int A_NAME = 2;
		internal const int A_PARTY = 5;
		internal const int A_PHONE = 6;
		internal const int A_SEX = 4;
		internal const int A_VOTERID = 1;
	}
	/// <summary>
	/// Holds the title prefixes as an X# array and the suffixes as one delimited string.
	/// </summary>
	internal static class NameAffixes {
		/// <summary>
		/// Seventy entries: 35 titles given once padded with spaces and then once wrapped in
		/// parentheses, both halves in the same order, with each dotted form listed ahead of its
		/// undotted form and the two-person forms ahead of single titles.
		/// </summary>
		internal static XSharp.__Array A_PREFIXES = new XSharp.__Array(new XSharp.__Usual[] {
			(XSharp.__Usual)" MR & MRS"
			, (XSharp.__Usual)" MR. & MRS."
			, (XSharp.__Usual)" MR. AND MRS."
			, (XSharp.__Usual)" MR AND MRS "
			, (XSharp.__Usual)" DR & MRS"
			, (XSharp.__Usual)" DR. & MRS."
			, (XSharp.__Usual)" DR. AND MRS."
			, (XSharp.__Usual)" DR AND MRS "
			, (XSharp.__Usual)" SR. Y SRA."
			, (XSharp.__Usual)" SR Y SRA"
			, (XSharp.__Usual)" REP. "
			, (XSharp.__Usual)" REP "
			, (XSharp.__Usual)" MISS "
			, (XSharp.__Usual)" MAYOR "
			, (XSharp.__Usual)" THE HONORABLE "
			, (XSharp.__Usual)" SENATOR "
			, (XSharp.__Usual)" REPRESENTATIVE "
			, (XSharp.__Usual)" MR. "
			, (XSharp.__Usual)" DR. "
			, (XSharp.__Usual)" HON. "
			, (XSharp.__Usual)" MRS. "
			, (XSharp.__Usual)" MS. "
			, (XSharp.__Usual)" MR "
			, (XSharp.__Usual)" HON "
			, (XSharp.__Usual)" MRS "
			, (XSharp.__Usual)" MS "
			, (XSharp.__Usual)" DR "
			, (XSharp.__Usual)" REV. "
			, (XSharp.__Usual)" REV "
			, (XSharp.__Usual)" GEN. "
			, (XSharp.__Usual)" GEN "
			, (XSharp.__Usual)" ADM. "
			, (XSharp.__Usual)" ADM "
			, (XSharp.__Usual)" COL. "
			, (XSharp.__Usual)" COL "
			, (XSharp.__Usual)"(MR & MRS)"
			, (XSharp.__Usual)"(MR. & MRS.)"
			, (XSharp.__Usual)"(MR. AND MRS.)"
			, (XSharp.__Usual)"(MR AND MRS)"
			, (XSharp.__Usual)"(DR & MRS)"
			, (XSharp.__Usual)"(DR. & MRS.)"
			, (XSharp.__Usual)"(DR. AND MRS.)"
			, (XSharp.__Usual)"(DR AND MRS)"
			, (XSharp.__Usual)"(SR. Y SRA.)"
			, (XSharp.__Usual)"(SR Y SRA)"
			, (XSharp.__Usual)"(REP.)"
			, (XSharp.__Usual)"(REP)"
			, (XSharp.__Usual)"(MISS)"
			, (XSharp.__Usual)"(MAYOR)"
			, (XSharp.__Usual)"(THE HONORABLE)"
			, (XSharp.__Usual)"(SENATOR)"
			, (XSharp.__Usual)"(REPRESENTATIVE)"
			, (XSharp.__Usual)"(MR.)"
			, (XSharp.__Usual)"(DR.)"
			, (XSharp.__Usual)"(HON.)"
			, (XSharp.__Usual)"(MRS.)"
			, (XSharp.__Usual)"(MS.)"
			, (XSharp.__Usual)"(MR)"
			, (XSharp.__Usual)"(HON)"
			, (XSharp.__Usual)"(MRS)"
			, (XSharp.__Usual)"(MS)"
			, (XSharp.__Usual)"(DR)"
			, (XSharp.__Usual)"(REV.)"
			, (XSharp.__Usual)"(REV)"
			, (XSharp.__Usual)"(GEN.)"
			, (XSharp.__Usual)"(GEN)"
			, (XSharp.__Usual)"(ADM.)"
			, (XSharp.__Usual)"(ADM)"
			, (XSharp.__Usual)"(COL.)"
			, (XSharp.__Usual)"(COL)"
		});
		/// <summary>
		/// Every token has a single space on each side, including the first and last, so searching
		/// for a word wrapped in spaces matches whole tokens only: " II " is found but does not
		/// match inside " III ", and " JR " does not match " JR. ".
		/// </summary>
		internal static string C_SUFFIXES = " III II IV JR JR. SR SR. MD DDS DVM VMD DO OD PD M.D. D.D.S. D.V.M. V.M.D. D.O. O.D. PH.D PHD C.P.A. CPA CLU C.L.U. ESQ ESQ. C.F.O. CFO C.E.O. CEO MC TREASURER ";
	}
	/// <summary>
	/// PASSWORDWINDOW_ values cover 100 to 106 with each number used once.
	/// </summary>
	internal static class PasswordWindowIds {
		internal const int PASSWORDWINDOW_FXBMP = 105;
		internal const int PASSWORDWINDOW_FXINFO = 106;
		internal const int PASSWORDWINDOW_FXLABEL = 101;
		internal const int PASSWORDWINDOW_GBOX = 104;
		internal const int PASSWORDWINDOW_PBCANCEL = 103;
		internal const int PASSWORDWINDOW_PBOK = 102;
		internal const int PASSWORDWINDOW_PWSLE = 100;
	}
	/// <summary>
	/// Names here do not have distinct values: 100, 101, 102, 103, 104 and 107 each belong to two
	/// or more names.
	/// </summary>
	internal static class StateChangeDialogIds {
		internal const int STATECHANGEDIAG_CMTENAMESLE = 101;
		internal const int STATECHANGEDIAG_CMTETYPERBG = 103;
		internal const int STATECHANGEDIAG_CODEFX = 100;
		internal const int STATECHANGEDIAG_CODESLE = 102;
		internal const int STATECHANGEDIAG_DATACODECBX = 100;
		internal const int STATECHANGEDIAG_DATACODEGB = 104;
		internal const int STATECHANGEDIAG_FXHELP = 126;
		internal const int STATECHANGEDIAG_FXNEWSTATE = 125;
		internal const int STATECHANGEDIAG_NEWSTATEFX = 124;
		internal const int STATECHANGEDIAG_NEWSTATESLE = 102;
		internal const int STATECHANGEDIAG_ORGANIZATIONGB = 107;
		internal const int STATECHANGEDIAG_ORGNAMEFX = 100;
		/// <summary>
		/// The values after the radio buttons continue in sequence from 122 to 127.
		/// </summary>
		internal const int STATECHANGEDIAG_PBCANCEL = 123;
		internal const int STATECHANGEDIAG_PBCHANGESTATE = 122;
		internal const int STATECHANGEDIAG_PBCODE = 103;
		internal const int STATECHANGEDIAG_PROGRESSBAR = 127;
		/// <summary>
		/// RBTYPEn is always 103 + n for n from 1 to 18, e.g. RBTYPE10 = 113; sorting by name
		/// places RBTYPE10 to RBTYPE18 ahead of RBTYPE2.
		/// </summary>
		internal const int STATECHANGEDIAG_RBTYPE1 = 104;
		internal const int STATECHANGEDIAG_RBTYPE10 = 113;
		internal const int STATECHANGEDIAG_RBTYPE11 = 114;
		internal const int STATECHANGEDIAG_RBTYPE12 = 115;
		internal const int STATECHANGEDIAG_RBTYPE13 = 116;
		internal const int STATECHANGEDIAG_RBTYPE14 = 117;
		internal const int STATECHANGEDIAG_RBTYPE15 = 118;
		internal const int STATECHANGEDIAG_RBTYPE16 = 119;
		internal const int STATECHANGEDIAG_RBTYPE17 = 120;
		internal const int STATECHANGEDIAG_RBTYPE18 = 121;
		internal const int STATECHANGEDIAG_RBTYPE2 = 105;
		internal const int STATECHANGEDIAG_RBTYPE3 = 106;
		internal const int STATECHANGEDIAG_RBTYPE4 = 107;
		internal const int STATECHANGEDIAG_RBTYPE5 = 108;
		internal const int STATECHANGEDIAG_RBTYPE6 = 109;
		internal const int STATECHANGEDIAG_RBTYPE7 = 110;
		internal const int STATECHANGEDIAG_RBTYPE8 = 111;
		internal const int STATECHANGEDIAG_RBTYPE9 = 112;
		internal const int STATECHANGEDIAG_STATECODESLE = 101;
	}
}
