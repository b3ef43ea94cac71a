/*
 * Holds the application-wide state of the partial Functions class: lookup arrays, dates, flags,
 * counters, XUseFile data file handles and a long list of constants. Its methods open and close
 * the global files through a short-lived XGlobalFiles object, rebuild the GLOaRPTCAT and PgyrList
 * lookup arrays, wrap Win32 message boxes and MoveToEx, show a calendar dialog, look up an account
 * type and total an account balance. XInitGlobalArrays and XBalanceCalc read the static file
 * fields directly, so CommitteeCodeFile, PgyrFile and GLOoIVGLACCT must already hold open files
 * when they run.
 */
#pragma warning disable CS0108

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// These public static fields are shared by every caller in the process. Each starts as
        /// null, false, zero or an empty date until some code assigns it.
        /// </summary>
        public static XSharp.__Array GLOaCDXLIST;
        public static XSharp.__Array PgyrList;
        public static XSharp.__Array GLOaPUDEF;
        public static XSharp.__Array GLOaRPTCAT;
        public static XSharp.__Array GLOaSTATES;
        public static XSharp.__Date GLOdCLOSDATE;
        public static XSharp.__Date GLOdELECTDATE;
        public static XSharp.__Date GLOdENTRYDATE;
        public static XSharp.__Date GLOdPROGDATE;
        public static bool GLOlALLCMTES;
        public static bool GLOlBATCHPROC;
        public static bool GLOlCANDIDATE;
        public static bool GLOlCLIPPERKEYS;
        public static bool GLOlDEMO;
        public static bool GLOlDISREGARD;
        public static bool GLOlDUPREADY;
        public static bool GLOlENVGREET;
        public static bool GLOlENVSPOUSE;
        public static bool GLOlGREETINGFIX;
        public static bool IsXSharp;
        public static bool GLOlLOCATION;
        public static bool GLOlMULTIBRN;
        public static bool GLOlOWNCNTY;
        public static bool GLOlPRESCAND;
        public static bool GLOlSEARCHCODED;
        public static bool GLOlSSNZEROS;
        public static bool GLOlStreetUnique;
        public static bool GLOlTERMSERV;
        public static int GLOnBATCHNO;
        public static int GLOnMRGLEN;
        public static byte GLOnSSNLEN;
        public static int GLOnULOGREC;
        public static byte GLOnBRANCHNO;
        public static byte BranchRecordNumber;
        public static byte GLOnPASSWORD;
        public static byte GLOnTemFlag;
        public static uint GLOnBUILDNUM;
        public static ushort GLOnPROFILE;
        public static ushort GLOnUSERRECN;
        public static XUseFile GLOoIVBATCH;
        public static XUseFile GLOoIVBRANCH;
        public static XUseFile GLOoIVCODES0;
        public static XUseFile GLOoIVCOUNTY;
        public static XUseFile CommitteeCodeFile;
        public static XUseFile GLOoIVGLACCT;
        public static XUseFile GeneralOpenFile;
        public static XUseFile LetterWorkFile;
        public static XUseFile GLOoIVLOCKSH;
        public static XUseFile GLOoIVMASSUP;
        public static XUseFile GLOoIVMASTER;
        public static XUseFile GLOoIVMASTR2;
        public static XUseFile GLOoIVNUMBER;
        public static XUseFile GLOoIVOPERID;
        public static XUseFile PacKshFile;
        public static XUseFile PgyrFile;
        public static XUseFile OpenTransactionsFile;
        public static XUseFile GLOoIVSETSYS;
        public static XUseFile GLOoIVSOCIAL;
        public static XUseFile VoucherOpenFile;
        public static XUseFile WorkOpenFile;
        public static XUseFile ZipCodeFile;
        public static XIvSystem GLOoIVSYSTEM;
        public static XShellWindow GLOoSHELLWIN;

        public static unsafe void* GLOpHANDLE;

        public const string _LETTERS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
public const string _NUMBERS = "0123456789";
/// <summary>
/// Groups reuse the same small numbers; for example, A_APT, A_HOUSE and A_CANDSOPP are all 7. A
/// value therefore means something only within its own prefix group.
/// </summary>
public const int A_APT = 7, A_AREA = 4, A_CANDDIST = 4, A_CANDID = 1, A_CANDJURIS = 5, A_CANDNAME = 8, A_CANDOFC = 3, A_CANDSOPP = 7, A_CANDSTATE = 2, A_CANDTYPE = 6, A_CONG = 5, A_COUNTY = 3, A_DISTRICT = 8, A_HOUSE = 7, A_HOUSENUM = 1, A_HSUFFIX = 2, A_SENATE = 6, A_STRDIR = 3, A_STREET = 4, A_STRPOST = 6, A_STRTYPE = 5, A_ZCITY = 2, A_ZSTATE = 1;
public const int APP_KEEPDAYS = 15, APP_MAXGROUP = 8, APP_MAXSLOTS = 96, APP_TIMERNUMBER = 1;
public const string ASC28 = "\u001C";
public const string ASSOCIATION_ = "A";
public const int AVERY_5160 = 1, AVERY_5161 = 2, AVERY_5162 = 3, AVERY_5163 = 4, AVERY_5164 = 5, AVERY_5662 = 6;
public const string BACK_DOOR = "YOUR_MASTER_CODE";
public const string BALLOT_ISSUE = "B";
public const int BOARDING_SETUP = 27;
public const int BRD_KEEPDAYS = 15, BRD_KEEPYEARS = 2, BRD_MAXCAGERUN = 8, BRD_MAXRESDAYS = 60, BRD_TIMERNUMBER = 2;
public const int BUTTON_OFF = 0, BUTTON_ON = 1;
public const string CAND_PARTY = "NFOYS";
public const string CAUCUS_FUND = "R";
public const string CDXFILE_EXT = ".CDX";
public const int CODE_SETUP = 22;
public const int COL_PREVIOUS = 999;
public const int COLOR_BLACK = 0, COLOR_BLUE = 8388608, COLOR_BROWN = 32896, COLOR_DGRAY = 3289650, COLOR_DGREEN = 38450, COLOR_GRAY = 8421504, COLOR_GREEN = 2640896, COLOR_LGRAY = 13158600, COLOR_MGRAY = 10526880, COLOR_PURPLE = 13107300, COLOR_RED = 200, COLOR_WHITE = 16777215, COLOR_YELLOW = 65535;
public const int COMMITTEE_SETUP = 21;
public const string CONTINUING_PAC = "K";
public const string COOPERATIVE_ = "V";
public const string CORP_NO_STOCK = "W";
public const string CORPORATION_ = "C";
public const string COUNTY_PARTY = "Y";
public const string CRLF = "\r\n";
public const int DATA_FILE_REORG_FIX = 50;
public const int DATA_PURGE = 16;
public const string DATFILE_EXT = ".KSH";
public const int DBRETRYBYPASS = 10;
public const int DOE_JOHN = 4;
public const int DOE_JOHN_MR = 5;
public const int EDIT_CONTRIBUTIONS = 7;
public const int EDIT_EXPENDITURES = 10;
public const int EDITOR_CANPARAGRAPH = 2;
public const int EXP_CLTFLD = 3, EXP_COD0YN = 7, EXP_CODFLD = 9, EXP_EXPORT = 1, EXP_FORMAT = 10, EXP_NUM_SLOTS = 8, EXP_NUMCOD = 8, EXP_NUMPET = 5, EXP_PET0YN = 4, EXP_PETFLD = 6, EXP_RECPER = 2;
public const int EXPORT_REPORTS = 30;
public const string FAMILY_MEMBER = "D";
/// <summary>
/// The values form consecutive runs: FCR 21 to 23, FAR 30 to 39 and FAN 41 to 48. Entries such as
/// BitsPerDword and GreetingLength hold places inside those runs, so renumbering one can clash with
/// a neighbour.
/// </summary>
public const int FAN06 = 41, FAN08 = 42, FAN09 = 43, FAN10 = 44, FAN12 = 45, GreetingLength = 46, FAN18 = 47, FAN24 = 48, FAR06 = 30, FAR07 = 31, BitsPerDword = 32, FAR09 = 33, Address2Length = 34, FAR12 = 35, FAR14 = 36, FAR16 = 37, OccupationLength = 38, FAR24 = 39, FCR08 = 21, FCR10 = 22, FCR12 = 23;
public const string FED_CAND = "F";
public const string FED_COMM_CODES = "FUMG";
public const int FLU08 = 58, FLU10 = 59, FLU12 = 60;
public const int FORMS_SETUP = 24;
public const string FPWEB_PAS = "YOUR_WEB_FTP_PASSWORD";
public const string FPWEB_SITE = "ftp.vendor.example";
public const string FPWEB_USR = "YOUR_WEB_FTP_USER";
/// <summary>
/// FSW runs from 0 to 6, and CandidateIdMode with FSY runs from 11 to 16, leaving a gap at 7 to 10
/// in this list.
/// </summary>
public const int FSW00 = 0, FSW08 = 1, FSW10 = 2, FSW12 = 3, FSW14 = 4, FSW18 = 5, FSW24 = 6, CandidateIdMode = 11, FSY10 = 12, FSY12 = 13, FSY14 = 14, FSY18 = 15, FSY24 = 16;
public const string FTP_PAS = "YOUR_FTP_PASSWORD";
public const string FTP_SITE = "ftp.vendor.example";
public const string FTP_USR = "YOUR_FTP_USER";
public const int FTR06 = 50, FTR08 = 51, FTR09 = 52, FTR10 = 53, FTR12 = 54, CandInfoLength = 55, FTR18 = 56, FTR24 = 57;
public const int INDEX_WINDOW = 1;
public const string INDIVIDUAL_ = "I";
public const string INI_FILE_NAME = "FPUSER.INI";
public const int INV_KEEPDAYS = 730;
public const int INVOICE_DATE_CHANGE = 2;
public const int J_DOE = 3;
public const int JOHN_DOE = 2;
public const int JOHN_NMN_DOE = 6;
public const int L_ADD = 5, L_AMT = 4, L_BAL = 7, L_DATE = 3, L_PMT = 6, L_TRANS = 2, L_TYPE = 1;
public const int LINE_DN = 0, LINE_UP = 1;
public const string LOCAL_PARTY = "O";
public const bool LOCK_APPEND = true;
public const bool LOCK_ERASE = true;
public const int LOG_EDIT = 17;
public const int MAIN_FILE_DELETION = 13;
public const int MAX_REPDISLINE_LEN = 4096;
/// <summary>
/// MCRLF is CR LF in URL percent-encoding. RCRLF below is the RTF \par paragraph mark followed by a
/// real CR LF.
/// </summary>
public const string MCRLF = "%0D%0A";
public const int MEMBER_CRD = 7;
public const string MEMBER_ORG = "E";
public const int MODE_APPEND = 0, MODE_DELETE = 2, MODE_EDIT = 1;
public const int MR_JOHN_DOE = 1;
public const string MULTI_CAND_PAC = "M";
public const string NATIONAL_PARTY = "G";
public const int NO_CALLS = 4, NO_EMAIL = 3, NO_MAIL = 5;
public const int NOINDEX_WINDOW = 0;
public const bool NOLOCK_APPEND = false;
public const bool NOLOCK_ERASE = false;
public const string NON_FED_CAND = "N";
public const string NON_POLITICAL_TYPES = "OT/MR/MD";
/// <summary>
/// SIXTY_SECONDS is exactly 60 times ONE_SECOND: 60 × 989 = 59340.
/// </summary>
public const int ONE_SECOND = 989;
public const string PAC_ = "P";
public const string PAC_CODES = "UPMK";
public const string PARTNERSHIP_ = "L";
public const string PICFILE_EXT = ".BMP";
public const string POLITICAL_CLUB = "Z";
public const int PROGRAM_SETUP = 20;
public const string PTFFILE_EXT = ".PTF";
public const string RCRLF = "\\par \r\n";
public const int ROUTING_SHEET_SETUP = 26;
public const int SAY_CENTER = 3, SAY_DECIMAL = 4, SAY_LEFT = 1, SAY_RIGHT = 2;
public const int SIXTY_SECONDS = 59340;
public const int STA_TIMERNUMBER = 9;
public const string STATE_PARTY = "S";
public const int SYSTEM_ACCESS = 1;
public const int SYSTEM_CONFIG = 52;
public const string TAB = "\t";
public const int TACT_MAX_ACTION = 12, TACT_NO_ACTION = 0;
/// <summary>
/// The codes fall into three bands: 100 to 104 mark line, data and page boundaries, 201 to 211 are
/// drawing commands, and 1 to 3 are device types.
/// </summary>
public const int TDEV_BEGOFDATA = 101, TDEV_BEGOFPAGE = 103, TDEV_DRAWBOX = 204, TDEV_DRAWBOXOVER = 205, TDEV_DRAWBOXOVER_NOBOT = 207, TDEV_DRAWBOXOVER_NOTOP = 206, TDEV_DRAWCHECKBOX = 208, TDEV_DRAWLABBAR = 209, TDEV_DRAWLABBARRESULT = 210, TDEV_DRAWLINE = 202, TDEV_DRAWLINEBITMAP = 211, TDEV_DRAWLINEUNDER = 203, TDEV_DRAWTEXT = 201, TDEV_ENDOFDATA = 102, TDEV_ENDOFLINE = 100, TDEV_ENDOFPAGE = 104, TDEV_MAX_LINE_LEN = 8192, TDEV_MAX_LINE_NUM = 65536, TDEV_TYPE_DISPLAY = 1, TDEV_TYPE_PRINT = 2, TDEV_TYPE_PRIRILIA = 3;
public const int TOT_INDEX_FILES = 31;
public const int TRANSACTION_DATE_CHANGE = 3;
public const int TRANSACTION_DELETION = 14;
public const string UNCONNECTED_FED_PAC = "U";
public const string UNION_ = "T";
public const int USER_ACCESS_SETUP = 25;
public const int USER_DEF = 99;
public const int VIEW_CONTRIBUTIONS = 6;
public const int VIEW_EXPENDITURES = 9;
public const int VIEW_REPORTS = 29;
public const int WHEREISMY_MOTHER = 122;
public const int WORKER_CONTACT_LIST_DELETE = 15;
public const string XBASE_OBJECT = "XBaseobject";
public const string XLF = "\n";

        internal static XSharp.__Array AddressParts;
        internal static XSharp.__Array InputAddresses;
        internal static XSharp.__Array FormattedParts;
        internal static uint ScanPosition;
        internal static uint OutputLength;
        internal static uint RemainingLength;
        internal static uint ScratchUintH;
        internal static uint ScratchUintI;
        internal static XSharp.__Array ScratchArrayJ;
        internal static bool SwappedUnits;
        internal static bool UseGreeting;
        internal static bool UseSpouse;
        internal static bool Found;
        internal static int FoundRecord;
        internal static int NameMatchRecord;
        internal static int NameMatchCount;
        internal static bool NameMatched;
        internal static uint SsnDigitCount;
        internal static uint CopyIndex;
        internal static uint FieldTotal;
        internal static uint FieldValue;
        internal static bool WorkFlagMz;

		#region Functions

		/// <summary>
		/// Closes every global file through a temporary XGlobalFiles object. When lWarning is true,
		/// it consults XCheckMultiIn(3) first, and a false result returns false with nothing
		/// closed. When lWarning is false, the check is skipped and the result is true.
		/// </summary>
		public static bool XCloseAllFiles ( bool lWarning) {
			if (lWarning && !XCheckMultiIn(3)) {
				return false;
			} else {
				var oGlobals = new XGlobalFiles();
				oGlobals.CloseAllGlobalFiles();
				oGlobals.Destroy();
				return true;
			}
		}

		/// <summary>
		/// Works like XCloseAllFiles but passes nParact both to XCheckMultiIn and to
		/// CloseAllGlobalFiles. The caller thus chooses the value that XCloseAllFiles fixes at 3.
		/// </summary>
		public static bool XCloseTheGlobals ( bool lWarning, byte nParact) {
			if (lWarning && !XCheckMultiIn(nParact)) {
				return false;
			} else {
				var oGlobals = new XGlobalFiles();
				oGlobals.CloseAllGlobalFiles(nParact);
				oGlobals.Destroy();
				if (!XSharp.RT.Functions.InCollect()) {
					oGlobals = null;
				}
				return true;
			}

		}

		/// <summary>
		/// Rebuilds two lookup arrays of {code, trimmed description} pairs. GLOaRPTCAT gets the
		/// type "C" records of CommitteeCodeFile whose branch equals GLOnBRANCHNO. PgyrList gets
		/// every type "P" record of PgyrFile, with no branch filter. Both arrays are replaced, so a
		/// second call drops the old entries.
		/// </summary>
		public static void XInitGlobalArrays() {
			// Ordering by Type lets the seek on "P" land on the first type P record.
			// CommitteeCodeFile gets no SetOrder here and relies on its current order being keyed
			// by type.
			PgyrFile.SetOrder("Type");
			GLOaRPTCAT = new XSharp.__Array();
			CommitteeCodeFile.Seek(new XSharp.__Usual[] {"C",false,false});
			// The scan stops at the first record whose type is no longer "C", or at end of file.
			// This works only because matching records sit together in the index order.
			while ( XSharp.__Usual.__InexactEquals(CommitteeCodeFile.FIELDGET(PersonFields._ftype), "C") && (bool)(!CommitteeCodeFile.EoF) ) {
				if ( XSharp.__Usual.__InexactEquals(CommitteeCodeFile.FIELDGET(PersonFields._fbranch), (XSharp.__Usual)GLOnBRANCHNO) ) {
					// Example: a record with code "07" and description "Finance   " becomes the
					// pair {"07", "Finance"}, with the trailing blanks removed by RTrim.
					XSharp.RT.Functions.AAdd(GLOaRPTCAT, new XSharp.__Array( new XSharp.__Usual[] { CommitteeCodeFile.FIELDGET(PersonFields._fcode), XSharp.Core.Functions.RTrim(((string)CommitteeCodeFile.FIELDGET(PersonFields._fdesc))) } ) );
				}
				CommitteeCodeFile.Skip(1);
			};
			PgyrList = new XSharp.__Array();
			PgyrFile.Seek(new XSharp.__Usual[] {"P",false,false});
			while ( XSharp.__Usual.__InexactEquals(PgyrFile.FIELDGET(PersonFields._ftype), "P") && (bool)(!PgyrFile.EoF) ) {
				XSharp.RT.Functions.AAdd(PgyrList, new XSharp.__Array(new XSharp.__Usual[] { PgyrFile.FIELDGET(PersonFields._fcode), XSharp.Core.Functions.RTrim(((string)PgyrFile.FIELDGET(PersonFields._fdesc))) })  );
				PgyrFile.Skip(1);
			}
		}

		/// <summary>
		/// Opens all global files for nParact through a temporary XGlobalFiles object. If any file
		/// fails, an error box names UnOpenedFile and the method returns false before Destroy and
		/// XCheckMultiOut are reached. On success both of those run and the method returns true.
		/// </summary>
		public static bool XOpenTheGlobals(byte nParact) {

			var oGlbls = new XGlobalFiles();
			oGlbls.OpenAllGlobalFiles(nParact);
			if ( oGlbls.AllFilesOpen == (XSharp.__Usual)false ) {
				// Flags 16 + 4096 combine the Win32 MB_ICONERROR and MB_SYSTEMMODAL values.
				MsgBox((XSharp.__Usual)"Program cannot open " + oGlbls.UnOpenedFile +
						". You cannot run the program.", "File Opening Error", 16 + 4096 );
				return false;
			}
			oGlbls.Destroy();
			XCheckMultiOut();
			return true;
		}
        #endregion

        #region Windows
        /// <summary>
        /// Passes a null POINT pointer to MoveToEx, so the previous position is not returned. Only
        /// the API's success value comes back, wrapped as a usual.
        /// </summary>
        public static unsafe XSharp.__Usual MoveTo(void* hWnd, int x, int y) {
			return VOWin32APILibrary.Functions.MoveToEx(hWnd, x, y, (VO._winPOINT*)System.IntPtr.Zero);
		}

		/// <summary>
		/// Moves the rectangle in place by x horizontally and y vertically without changing its
		/// size. Example: left 10, top 20, right 110, bottom 70 shifted by (5, -10) gives 15, 10,
		/// 115, 60. The checked additions throw OverflowException rather than wrap around.
		/// </summary>
		public static unsafe void ShiftRect(VO._winRECT* lpRect, int x, int y) {
			lpRect->top = checked(lpRect->top + y);
			lpRect->bottom = checked(lpRect->bottom + y);
			lpRect->left = checked(lpRect->left + x);
			lpRect->right = checked(lpRect->right + x);
		}

		/// <summary>
		/// Arguments are owner, date text and origin point. The origin's Y is lowered by the dialog
		/// height before use, so the calendar opens below the given point, its top edge there.
		/// </summary>
		public static XSharp.__Date GetCalendar( params XSharp.__Usual[] args) {
			var nParameters = args != null ? args.Length : 0;
			var oOwner = nParameters >= 1 ? args[0] : XSharp.__Usual._NIL;
			var sDate = nParameters >= 2 ? args[1] : XSharp.__Usual._NIL;
			var pOrigin = nParameters >= 3 ? args[2] : XSharp.__Usual._NIL;
			var oCalendar = new TakvimDiag(oOwner, XSharp.RT.Functions.CToD((string)sDate));
			// Example: an origin Y of 400 and a dialog height of 180 leave Y at 220. IVarPut
			// writes the new Y onto the object held in pOrigin before that object is assigned as
			// the origin.
			XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(pOrigin), "Y", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(pOrigin), "Y") - XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oCalendar.Size), "Height"));
			oCalendar.Origin = pOrigin;
			oCalendar.Show();
			XSharp.__Date retVal = oCalendar.RetDate;
			oCalendar.CloseWindow();
			return retVal;
		}

		/// <summary>
		/// Shows a Win32 message box owned by the active window and returns the button ID the API
		/// reports. The caption defaults to "Message" and the flags to 0, which is the plain OK
		/// box.
		/// </summary>
		public static unsafe int MsgBox( params XSharp.__Usual[] args) {
			var nParameters = args != null ? args.Length : 0;
			var cText = nParameters >= 1 ? args[0] : XSharp.__Usual._NIL;
			var cCaption = nParameters >= 2 ? args[1] : XSharp.__Usual._NIL;
			var iFlags = nParameters >= 3 ? args[2] : XSharp.__Usual._NIL;
			// Each string converted to a native PSZ is recorded here so the finally block can
			// release every one, even when MessageBox throws.
			var _pinned = new System.Collections.Generic.List<System.IntPtr>();
			try {
				XSharp.RT.Functions.Default(ref cCaption, "Message");
																 XSharp.RT.Functions.Default(ref iFlags, 0u);
				return VOWin32APILibrary.Functions.MessageBox(VOWin32APILibrary.Functions.GetActiveWindow(), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz((string)cText, _pinned)), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz((string)cCaption, _pinned)), (uint)(iFlags + 0u));
			} finally {
				XSharp.Internal.CompilerServices.String2PszRelease(_pinned);
				// Writes the defaulted caption and flags back into args, but only into slots the
				// caller actually supplied. A one-argument call leaves args unchanged.
				if (nParameters >= 2) {
					args[1] = cCaption;
					if (nParameters >= 3) args[2] = iFlags;
				}
			}
		}

		/// <summary>
		/// Asks a yes/no question and returns true only when the result is Yes. Any other button,
		/// including No, gives false.
		/// </summary>
		public static unsafe bool YesNoBox( params XSharp.__Usual[] args) {
			var nParameters = args != null ? args.Length : 0;
			var cText = nParameters >= 1 ? args[0] : XSharp.__Usual._NIL;
			var cCaption = nParameters >= 2 ? args[1] : XSharp.__Usual._NIL;
			var iFlags = nParameters >= 3 ? args[2] : XSharp.__Usual._NIL;
			var _pinned = new System.Collections.Generic.List<System.IntPtr>();
			try {
				XSharp.RT.Functions.Default(ref cCaption, "Message");
																 // The default flags value of 36 is MB_YESNO (4) plus
																 // MB_ICONQUESTION (32).
																 XSharp.RT.Functions.Default(ref iFlags, 36u);
				var nResult = VOWin32APILibrary.Functions.MessageBox(VOWin32APILibrary.Functions.GetActiveWindow(), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz((string)cText, _pinned)), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz((string)cCaption, _pinned)), (uint)(iFlags + 0u));
				// 6 is the Win32 IDYES result.
				return nResult == 6;
			} finally {
				XSharp.Internal.CompilerServices.String2PszRelease(_pinned);
				if (nParameters >= 2) {
					args[1] = cCaption;
					if (nParameters >= 3) args[2] = iFlags;
				}
			}
		}

		#endregion

		/// <summary>
		/// Returns the account type field of the record whose CODE key matches cCode, or a single
		/// space when the seek finds nothing. The file's previous order is restored afterwards, but
		/// the record pointer stays wherever the seek left it.
		/// </summary>
		public static string XAccType(string cCode, XUseFile oGlaKsh) {
			// Find Account Type for code
			string cAccType = "";
			string cOldOrder = "";
			cOldOrder = (string)oGlaKsh.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
			// If the file is already ordered by CODE, no order change is made either before or
			// after the seek.
			if (cOldOrder != "CODE") {
				oGlaKsh.SetOrder("CODE");
			}
			if ( (bool)oGlaKsh.Seek(cCode,false,false) ) {
				cAccType = (string)oGlaKsh.FIELDGET(PersonFields._fatype);
			} else {
				cAccType = XSharp.Core.Functions.Space(1);
			}
			if (cOldOrder != "CODE") {
				oGlaKsh.SetOrder(cOldOrder);
			}
			return cAccType;

		}

		/// <summary>
		/// Computes the balance of the accounts in cAccounts as of just before dStartDate. It
		/// starts from the beginning balances in GLOoIVGLACCT, then adds debits and subtracts
		/// credits from the ROPN and EOPN files. Example: a beginning balance of 500, a 200 ROPN
		/// debit and a 50 EOPN credit, all dated before the start, give 650.
		/// </summary>
		public static XSharp.__Float XBalanceCalc(string cAccounts, XSharp.__Date dStartDate) {
			// Opens two XUseFile instances of its own and closes both before returning.
			// GLOoIVGLACCT, by contrast, is left positioned at end of file.
			XUseFile oIvCashIn = new XUseFile("ROPN", "ROPN", true, false, 7);
			XUseFile oIvCashOut = new XUseFile("EOPN", "EOPN", true, false, 7);
			oIvCashIn.SetOrder("DATE");
			oIvCashOut.SetOrder("DATE");
			XSharp.__Float nRunBalance = 0;
			GLOoIVGLACCT.GoTop();
			while ( (bool)(!GLOoIVGLACCT.EoF) ) {
				// Instr tests whether the field text occurs inside cAccounts, so a short code such
				// as "10" also matches a list holding "1010".
				if ( XSharp.Core.Functions.Instr((string)GLOoIVGLACCT.FIELDGET(PersonFields._fdep), cAccounts) || XSharp.Core.Functions.Instr((string)GLOoIVGLACCT.FIELDGET(PersonFields._fcode), cAccounts) ) {
					nRunBalance = (XSharp.__Float)( (XSharp.__Usual)nRunBalance + GLOoIVGLACCT.FIELDGET(PersonFields._fbegbal) );
				}
				GLOoIVGLACCT.Skip(1);
			}
			oIvCashIn.GoTop();
			// Date order lets the loop stop at the first record dated on or after dStartDate, so
			// transactions on the start date itself are excluded.
			while ( (XSharp.__Date)oIvCashIn.FIELDGET(PersonFields._odate) < dStartDate && (bool)(!oIvCashIn.EoF) ) {
				if ( XSharp.Core.Functions.Instr((string)oIvCashIn.FIELDGET(PersonFields._odr), cAccounts) ) {
					nRunBalance += XCashTot(oIvCashIn,true);
				}
				// Both tests run on the same record, so a transfer whose debit and credit accounts
				// are both in the list adds and subtracts the same amount and nets to zero.
				if ( XSharp.Core.Functions.Instr((string)oIvCashIn.FIELDGET(PersonFields._ocr), cAccounts) ) {
					nRunBalance -= XCashTot(oIvCashIn,true);
				}
				oIvCashIn.Skip(1);
			}
			oIvCashOut.GoTop();
			while ( (XSharp.__Date)oIvCashOut.FIELDGET(PersonFields._odate) < dStartDate && (bool)(!oIvCashOut.EoF) ) {
				if ( XSharp.Core.Functions.Instr((string)oIvCashOut.FIELDGET(PersonFields._odr), cAccounts) ) {
					nRunBalance += XCashTot(oIvCashOut,true);
				}
				if ( XSharp.Core.Functions.Instr((string)oIvCashOut.FIELDGET(PersonFields._ocr), cAccounts) ) {
					nRunBalance -= XCashTot(oIvCashOut,true);
				}
				oIvCashOut.Skip(1);
			}
			oIvCashIn.Close();
			oIvCashOut.Close();
			return nRunBalance;

		}
    }
}
