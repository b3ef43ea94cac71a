/*
 * Holds shared, read-only X# symbols, each built from an uppercase string literal before any of
 * its fields is first read, so other code in the assembly reads a field rather than building the
 * symbol from text at each use. Every field is named by lowercasing its text and putting one
 * underscore in front, so text that already starts with an underscore, such as "_FILE", gets a
 * field with two leading underscores. No field reads another, so the order of the lines carries no
 * meaning and no initialization sequence has to be kept. The class is internal, so only code in
 * this assembly can reach these fields.
 */
using XSharp;

internal static class WindowSymbols
{
    /// <summary>
    /// A string literal can be assigned to a __Symbol field only through an implicit
    /// string-to-symbol conversion on that runtime type. Because the field is static readonly, the
    /// conversion runs once in the type initializer, and any later assignment outside it fails to
    /// compile.
    /// </summary>
    internal static readonly __Symbol _pbok = "PBOK";
    internal static readonly __Symbol _fxcontactinfo = "FXCONTACTINFO";
    /// <summary>
    /// The text is the whole value. The field name only mirrors it, so changing the literal changes
    /// what every reader of _fxversion gets, while renaming the field breaks callers at compile
    /// time.
    /// </summary>
    internal static readonly __Symbol _fxversion = "FXVERSION";
    internal static readonly __Symbol _fxprgdate = "FXPRGDATE";
    internal static readonly __Symbol _fxbuild = "FXBUILD";
    /// <summary>
    /// VERSIONFX, PRGDATEFX and BUILDFX reverse FXVERSION, FXPRGDATE and FXBUILD by moving FX to
    /// the end. They are separate symbols with different text, so code matching one form will not
    /// match the other.
    /// </summary>
    internal static readonly __Symbol _versionfx = "VERSIONFX";
    internal static readonly __Symbol _prgdatefx = "PRGDATEFX";
    internal static readonly __Symbol _buildfx = "BUILDFX";
    /// <summary>
    /// FXCOPYRIGHT has no FX-suffixed counterpart in this class, unlike the version, date and build
    /// entries just above.
    /// </summary>
    internal static readonly __Symbol _fxcopyright = "FXCOPYRIGHT";
    internal static readonly __Symbol _pbdisplay = "PBDISPLAY";
    internal static readonly __Symbol _pbsupport = "PBSUPPORT";
    internal static readonly __Symbol _aboutwindow = "ABOUTWINDOW";
    internal static readonly __Symbol _pbcancel = "PBCANCEL";
    /// <summary>
    /// FXMASTER through FXDISB form a run of eight FX-prefixed names. Most of them reappear below
    /// with FX as a suffix.
    /// </summary>
    internal static readonly __Symbol _fxmaster = "FXMASTER";
    internal static readonly __Symbol _fxpac = "FXPAC";
    internal static readonly __Symbol _fxvendor = "FXVENDOR";
    internal static readonly __Symbol _fxreceipt = "FXRECEIPT";
    internal static readonly __Symbol _fxcontact = "FXCONTACT";
    internal static readonly __Symbol _fxlist = "FXLIST";
    internal static readonly __Symbol _fxworker = "FXWORKER";
    internal static readonly __Symbol _fxdisb = "FXDISB";
    /// <summary>
    /// MAINFX through DISBFX mirror the FX-prefixed run above with the prefix moved to the end.
    /// MAINFX and SUPPORTFX have no FX-prefixed twin here, and FXCONTACTINFO has no suffixed one,
    /// so the two runs do not pair up one to one.
    /// </summary>
    internal static readonly __Symbol _mainfx = "MAINFX";
    internal static readonly __Symbol _masterfx = "MASTERFX";
    internal static readonly __Symbol _pacfx = "PACFX";
    internal static readonly __Symbol _vendorfx = "VENDORFX";
    internal static readonly __Symbol _supportfx = "SUPPORTFX";
    internal static readonly __Symbol _receiptfx = "RECEIPTFX";
    internal static readonly __Symbol _contactfx = "CONTACTFX";
    internal static readonly __Symbol _listfx = "LISTFX";
    internal static readonly __Symbol _workerfx = "WORKERFX";
    internal static readonly __Symbol _disbfx = "DISBFX";
    internal static readonly __Symbol _statwindow = "STATWINDOW";
    /// <summary>
    /// In these entries the trailing 2 is part of the text and is kept in the field name, so
    /// _fxprog2 holds "FXPROG2". A field with "2" dropped would hold a different symbol.
    /// </summary>
    internal static readonly __Symbol _fxprog2 = "FXPROG2";
    internal static readonly __Symbol _fxdata2 = "FXDATA2";
    internal static readonly __Symbol _fxtemp2 = "FXTEMP2";
    internal static readonly __Symbol _fxpict2 = "FXPICT2";
    internal static readonly __Symbol _fxreso2 = "FXRESO2";
    internal static readonly __Symbol _fxmainp2 = "FXMAINP2";
    internal static readonly __Symbol _fxlblp2 = "FXLBLP2";
    /// <summary>
    /// The group box entries appear in the order 1, 3, 2, 4. Each value comes only from its own
    /// literal, so where a line sits has no effect on the value it holds.
    /// </summary>
    internal static readonly __Symbol _groupbox1 = "GROUPBOX1";
    internal static readonly __Symbol _groupbox3 = "GROUPBOX3";
    internal static readonly __Symbol _groupbox2 = "GROUPBOX2";
    internal static readonly __Symbol _groupbox4 = "GROUPBOX4";
    internal static readonly __Symbol _fxenvp2 = "FXENVP2";
    internal static readonly __Symbol _fxmemo2 = "FXMEMO2";
    internal static readonly __Symbol _fxos2 = "FXOS2";
    internal static readonly __Symbol _fxnetname = "FXNETNAME";
    /// <summary>
    /// UNDELETEDFX and FXUNDELETED are another prefix/suffix pair. They are two distinct symbols
    /// even though they share every letter.
    /// </summary>
    internal static readonly __Symbol _undeletedfx = "UNDELETEDFX";
    internal static readonly __Symbol _fxundeleted = "FXUNDELETED";
    internal static readonly __Symbol _fxipaddress = "FXIPADDRESS";
    internal static readonly __Symbol _fxcomputername = "FXCOMPUTERNAME";
    internal static readonly __Symbol _systeminfowindow = "SYSTEMINFOWINDOW";
    internal static readonly __Symbol _receivebroadcastmessage = "RECEIVEBROADCASTMESSAGE";
    internal static readonly __Symbol _mainshellwindow = "MAINSHELLWINDOW";
    internal static readonly __Symbol _statuscontrol = "STATUSCONTROL";
    internal static readonly __Symbol _statuslogin = "STATUSLOGIN";
    internal static readonly __Symbol _statususer = "STATUSUSER";
    internal static readonly __Symbol _statusdate = "STATUSDATE";
    internal static readonly __Symbol _precinct = "PRECINCT";
    internal static readonly __Symbol _street = "STREET";
    internal static readonly __Symbol _tbgray = "TBGRAY";
    internal static readonly __Symbol _imagelist = "IMAGELIST";
    internal static readonly __Symbol _hotimagelist = "HOTIMAGELIST";
    /// <summary>
    /// "_FILE" shows the double-underscore case: the text's own leading underscore plus the one the
    /// naming rule adds gives __file. Writing _file would not reach this field.
    /// </summary>
    internal static readonly __Symbol __file = "_FILE";
    internal static readonly __Symbol _loadprintersetup = "LOADPRINTERSETUP";
    internal static readonly __Symbol _loadbrnselediag = "LOADBRNSELEDIAG";
    internal static readonly __Symbol _loadupdatediag = "LOADUPDATEDIAG";
    internal static readonly __Symbol _shellprogramexit = "SHELLPROGRAMEXIT";
    /// <summary>
    /// "_DATA_FILE_MAINTENANCE" begins with an underscore, so its field is __data_file_maintenance.
    /// The entry at the next group, "DATA_FILE_MAINTENANCE_SUPPORT_CODES", has no leading
    /// underscore in its text, so its field starts with only one.
    /// </summary>
    internal static readonly __Symbol __data_file_maintenance = "_DATA_FILE_MAINTENANCE";
    internal static readonly __Symbol _loadclientaccountmain = "LOADCLIENTACCOUNTMAIN";
    internal static readonly __Symbol _loadmasaccountmain = "LOADMASACCOUNTMAIN";
    internal static readonly __Symbol _loadpacaccountmain = "LOADPACACCOUNTMAIN";
    internal static readonly __Symbol _loadvenaccountmain = "LOADVENACCOUNTMAIN";
    internal static readonly __Symbol _data_file_maintenance_support_codes = "DATA_FILE_MAINTENANCE_SUPPORT_CODES";
    internal static readonly __Symbol _loadcontcodes = "LOADCONTCODES";
    internal static readonly __Symbol _loadexpdcodes = "LOADEXPDCODES";
    internal static readonly __Symbol _loadcatcodes = "LOADCATCODES";
    internal static readonly __Symbol _loadelectperiodcodes = "LOADELECTPERIODCODES";
    internal static readonly __Symbol _loadcontactcodes = "LOADCONTACTCODES";
    internal static readonly __Symbol _loaditemcodes = "LOADITEMCODES";
    internal static readonly __Symbol _loadlettercodes = "LOADLETTERCODES";
    internal static readonly __Symbol _loadlistcodes = "LOADLISTCODES";
    internal static readonly __Symbol _loadworkercodes = "LOADWORKERCODES";
    internal static readonly __Symbol _loadgroupcodes = "LOADGROUPCODES";
    internal static readonly __Symbol _loadlocationcodes = "LOADLOCATIONCODES";
    internal static readonly __Symbol _loadnixiecodes = "LOADNIXIECODES";
    internal static readonly __Symbol _loadnomailcodes = "LOADNOMAILCODES";
    internal static readonly __Symbol _loadoccupationcodes = "LOADOCCUPATIONCODES";
    internal static readonly __Symbol _loadprecinctcodes = "LOADPRECINCTCODES";
    /// <summary>
    /// LOADUSER1CODES through LOADUSER5CODES differ only in the digit. A new entry in this series
    /// would follow the same rule, for example "LOADUSER6CODES" as _loaduser6codes.
    /// </summary>
    internal static readonly __Symbol _loaduser1codes = "LOADUSER1CODES";
    internal static readonly __Symbol _loaduser2codes = "LOADUSER2CODES";
    internal static readonly __Symbol _loaduser3codes = "LOADUSER3CODES";
    internal static readonly __Symbol _loaduser4codes = "LOADUSER4CODES";
    internal static readonly __Symbol _loaduser5codes = "LOADUSER5CODES";
    /// <summary>
    /// "_REPORTS" is a leading-underscore entry like "_FILE", so its field carries two underscores.
    /// Later entries such as "REPORTS_COUNTS" lack the leading underscore in their text and keep a
    /// single one.
    /// </summary>
    internal static readonly __Symbol __reports = "_REPORTS";
    internal static readonly __Symbol _loadfilesearch = "LOADFILESEARCH";
    internal static readonly __Symbol _reports_counts = "REPORTS_COUNTS";
    internal static readonly __Symbol _loadcontcodecountwin = "LOADCONTCODECOUNTWIN";
    internal static readonly __Symbol _loadvotrcodecountwin = "LOADVOTRCODECOUNTWIN";
    internal static readonly __Symbol _loadelectcountwin = "LOADELECTCOUNTWIN";
    internal static readonly __Symbol _loadgroupcodecountwin = "LOADGROUPCODECOUNTWIN";
    internal static readonly __Symbol _loaditemcodecountwin = "LOADITEMCODECOUNTWIN";
    internal static readonly __Symbol _loadlistcodecountwin = "LOADLISTCODECOUNTWIN";
    /// <summary>
    /// Multi-word text joined by underscores keeps every underscore when lowercased. For example,
    /// "REPORTS_COUNTS_SUMMARIES_BY_DATE" becomes _reports_counts_summaries_by_date, with no change
    /// beyond case and the added prefix.
    /// </summary>
    internal static readonly __Symbol _reports_counts_summaries_by_date = "REPORTS_COUNTS_SUMMARIES_BY_DATE";
    internal static readonly __Symbol _loadcontcodesumdatewin = "LOADCONTCODESUMDATEWIN";
    internal static readonly __Symbol _loadexpcodesumdatewin = "LOADEXPCODESUMDATEWIN";
    internal static readonly __Symbol _loaditemcodesumdatewin = "LOADITEMCODESUMDATEWIN";
    internal static readonly __Symbol _loadlistcodesumdatewin = "LOADLISTCODESUMDATEWIN";
    internal static readonly __Symbol _loadvotrcodesumdatewin = "LOADVOTRCODESUMDATEWIN";
    internal static readonly __Symbol _loadworkcodesumdatewin = "LOADWORKCODESUMDATEWIN";
    internal static readonly __Symbol _loadpollcountwin = "LOADPOLLCOUNTWIN";
    internal static readonly __Symbol _loadpctcountwin = "LOADPCTCOUNTWIN";
    internal static readonly __Symbol _loadworkcodecountwin = "LOADWORKCODECOUNTWIN";
    internal static readonly __Symbol _loadsupervoterwin = "LOADSUPERVOTERWIN";
    internal static readonly __Symbol _reports_disclosure_reports = "REPORTS_DISCLOSURE_REPORTS";
    internal static readonly __Symbol _loadfecrepwindow = "LOADFECREPWINDOW";
    internal static readonly __Symbol _loadfecform1win = "LOADFECFORM1WIN";
    internal static readonly __Symbol _loadfecform1mwin = "LOADFECFORM1MWIN";
    internal static readonly __Symbol _loadfecform2win = "LOADFECFORM2WIN";
    internal static readonly __Symbol _loadfecform24win = "LOADFECFORM24WIN";
    internal static readonly __Symbol _loadfecform6win = "LOADFECFORM6WIN";
    internal static readonly __Symbol _loadfecform99win = "LOADFECFORM99WIN";
    /// <summary>
    /// This is the longest text in the class. Its field is still the exact lowercase text behind
    /// one underscore, without any shortening.
    /// </summary>
    internal static readonly __Symbol _reports_disclosure_reports_federal_validate = "REPORTS_DISCLOSURE_REPORTS_FEDERAL_VALIDATE";
    internal static readonly __Symbol _loadfecheck6 = "LOADFECHECK6";
    internal static readonly __Symbol _loadfecmsgdisplay = "LOADFECMSGDISPLAY";
    internal static readonly __Symbol _loadfecprn = "LOADFECPRN";
    internal static readonly __Symbol _loadfecload = "LOADFECLOAD";
    internal static readonly __Symbol _loaddefaultcatwindow = "LOADDEFAULTCATWINDOW";
    internal static readonly __Symbol _loadstatedcrep = "LOADSTATEDCREP";
    internal static readonly __Symbol _xopendclpfolder = "XOPENDCLPFOLDER";
    internal static readonly __Symbol _reports_special_reports = "REPORTS_SPECIAL_REPORTS";
    internal static readonly __Symbol _loadcontsummarywin = "LOADCONTSUMMARYWIN";
    internal static readonly __Symbol _loadcontlevelwin = "LOADCONTLEVELWIN";
    internal static readonly __Symbol _loaddonorlevelwin = "LOADDONORLEVELWIN";
    internal static readonly __Symbol _loadcontyearwin = "LOADCONTYEARWIN";
    internal static readonly __Symbol _loadcontlocwin = "LOADCONTLOCWIN";
    internal static readonly __Symbol _loaddisbofficewin = "LOADDISBOFFICEWIN";
    internal static readonly __Symbol _loadformschrepwin = "LOADFORMSCHREPWIN";
    internal static readonly __Symbol _loadjointfedrepwin = "LOADJOINTFEDREPWIN";
    internal static readonly __Symbol _loadmaxoutwin = "LOADMAXOUTWIN";
    internal static readonly __Symbol _loadoverlimitwin = "LOADOVERLIMITWIN";
    internal static readonly __Symbol _loadmissingoccwin = "LOADMISSINGOCCWIN";
    internal static readonly __Symbol _loadspecoccwin = "LOADSPECOCCWIN";
    internal static readonly __Symbol _loadbadoccwin = "LOADBADOCCWIN";
    internal static readonly __Symbol _loadabsreportwin = "LOADABSREPORTWIN";
    internal static readonly __Symbol _loadmemberrepwin = "LOADMEMBERREPWIN";
    /// <summary>
    /// "_MAIL_MERGE", like "_ACCOUNTING", "_IMPORT", "_TOOLS", "_SETUP" and "_WINDOW" further down,
    /// starts with an underscore in its text and so gets a double-underscore field.
    /// </summary>
    internal static readonly __Symbol __mail_merge = "_MAIL_MERGE";
    internal static readonly __Symbol _loadmergenewwindow = "LOADMERGENEWWINDOW";
    internal static readonly __Symbol _loadmergedupwindow = "LOADMERGEDUPWINDOW";
    internal static readonly __Symbol _loadmergelinkwindow = "LOADMERGELINKWINDOW";
    internal static readonly __Symbol _loadmergerelwindow = "LOADMERGERELWINDOW";
    internal static readonly __Symbol _loadmergefamwindow = "LOADMERGEFAMWINDOW";
    internal static readonly __Symbol _loadmergecombwindow = "LOADMERGECOMBWINDOW";
    internal static readonly __Symbol _loadmergeemaildupwin = "LOADMERGEEMAILDUPWIN";
    internal static readonly __Symbol _loadmergeconvwindow = "LOADMERGECONVWINDOW";
    internal static readonly __Symbol _loadmergedragdrop = "LOADMERGEDRAGDROP";
    internal static readonly __Symbol _mail_merge_utilities = "MAIL_MERGE_UTILITIES";
    internal static readonly __Symbol _loadaddaccumwindow = "LOADADDACCUMWINDOW";
    internal static readonly __Symbol _loadaddhighestwindow = "LOADADDHIGHESTWINDOW";
    internal static readonly __Symbol _loadaddlastwindow = "LOADADDLASTWINDOW";
    internal static readonly __Symbol _loadmergemarkwindow = "LOADMERGEMARKWINDOW";
    internal static readonly __Symbol _loadbrowsemergewindow = "LOADBROWSEMERGEWINDOW";
    internal static readonly __Symbol _loademailmergewin = "LOADEMAILMERGEWIN";
    internal static readonly __Symbol _loadmergelabelwin = "LOADMERGELABELWIN";
    internal static readonly __Symbol _loadmergeletterlist = "LOADMERGELETTERLIST";
    internal static readonly __Symbol _loadmergewalklistwin = "LOADMERGEWALKLISTWIN";
    /// <summary>
    /// ZAPMERGE does not follow the LOAD prefix of its neighbours. Nothing in this class groups
    /// entries, so a shared prefix or a missing one has no effect on lookups.
    /// </summary>
    internal static readonly __Symbol _zapmerge = "ZAPMERGE";
    internal static readonly __Symbol _loadmergestatdiag = "LOADMERGESTATDIAG";
    internal static readonly __Symbol __accounting = "_ACCOUNTING";
    internal static readonly __Symbol _loadcheckprintwindow = "LOADCHECKPRINTWINDOW";
    internal static readonly __Symbol _accounting_reports = "ACCOUNTING_REPORTS";
    internal static readonly __Symbol _loaddcashrepwin = "LOADDCASHREPWIN";
    internal static readonly __Symbol _loadbudgetrepwin = "LOADBUDGETREPWIN";
    internal static readonly __Symbol _loadsnapshotwin = "LOADSNAPSHOTWIN";
    internal static readonly __Symbol _loadtransrepwin = "LOADTRANSREPWIN";
    internal static readonly __Symbol _accounting_maintenance = "ACCOUNTING_MAINTENANCE";
    internal static readonly __Symbol _loadaccountcodes = "LOADACCOUNTCODES";
    internal static readonly __Symbol _loaddefaultglwindow = "LOADDEFAULTGLWINDOW";
    internal static readonly __Symbol _loadbatchcodes = "LOADBATCHCODES";
    internal static readonly __Symbol _loadacccheckwindow = "LOADACCCHECKWINDOW";
    internal static readonly __Symbol _loadchkregbuildwin = "LOADCHKREGBUILDWIN";
    internal static readonly __Symbol _loadbalrecalcwindow = "LOADBALRECALCWINDOW";
    internal static readonly __Symbol __import = "_IMPORT";
    internal static readonly __Symbol _loaduserimportwindow = "LOADUSERIMPORTWINDOW";
    internal static readonly __Symbol _loadvoterfileimport = "LOADVOTERFILEIMPORT";
    internal static readonly __Symbol _loadabsenteeimport = "LOADABSENTEEIMPORT";
    internal static readonly __Symbol _loadmergefileimport = "LOADMERGEFILEIMPORT";
    internal static readonly __Symbol _loadfecmerge = "LOADFECMERGE";
    internal static readonly __Symbol _loadpostalimport = "LOADPOSTALIMPORT";
    internal static readonly __Symbol _loadspecialimport = "LOADSPECIALIMPORT";
    internal static readonly __Symbol _loadwebimport = "LOADWEBIMPORT";
    internal static readonly __Symbol _import_transfers = "IMPORT_TRANSFERS";
    internal static readonly __Symbol _loadimptrnwindow = "LOADIMPTRNWINDOW";
    internal static readonly __Symbol _loadexptrnwindow = "LOADEXPTRNWINDOW";
    internal static readonly __Symbol _loadexpcsvwindow = "LOADEXPCSVWINDOW";
    internal static readonly __Symbol _loadexpsuperwindow = "LOADEXPSUPERWINDOW";
    internal static readonly __Symbol _loadksh2sqlwin = "LOADKSH2SQLWIN";
    internal static readonly __Symbol _loadimportrewindwin = "LOADIMPORTREWINDWIN";
    /// <summary>
    /// "_TOOLS" (field __tools) and "TOOLS_UTILITIES" (field _tools_utilities) differ both in the
    /// leading underscore and in the suffix, so neither can stand in for the other.
    /// </summary>
    internal static readonly __Symbol __tools = "_TOOLS";
    internal static readonly __Symbol _tools_utilities = "TOOLS_UTILITIES";
    internal static readonly __Symbol _loadcodechangewindow = "LOADCODECHANGEWINDOW";
    internal static readonly __Symbol _loaddupcodewindow = "LOADDUPCODEWINDOW";
    internal static readonly __Symbol _loadkeychangewindow = "LOADKEYCHANGEWINDOW";
    internal static readonly __Symbol _loadelectperiodfixwin = "LOADELECTPERIODFIXWIN";
    internal static readonly __Symbol _loadfieldreplwindow = "LOADFIELDREPLWINDOW";
    internal static readonly __Symbol _loadftpwindow = "LOADFTPWINDOW";
    internal static readonly __Symbol _loadabsearlywindow = "LOADABSEARLYWINDOW";
    internal static readonly __Symbol _loaddosprintwindow = "LOADDOSPRINTWINDOW";
    internal static readonly __Symbol _tools_duplicate_processing = "TOOLS_DUPLICATE_PROCESSING";
    internal static readonly __Symbol _loadstandardizewin = "LOADSTANDARDIZEWIN";
    internal static readonly __Symbol _loadautoscrubwin = "LOADAUTOSCRUBWIN";
    internal static readonly __Symbol _loaddupcheckwindow = "LOADDUPCHECKWINDOW";
    internal static readonly __Symbol _loaddupemailwindow = "LOADDUPEMAILWINDOW";
    internal static readonly __Symbol _loadcombineclients = "LOADCOMBINECLIENTS";
    internal static readonly __Symbol _loadcombineorgs = "LOADCOMBINEORGS";
    internal static readonly __Symbol _loadbackupwin = "LOADBACKUPWIN";
    internal static readonly __Symbol _loadcustombackup = "LOADCUSTOMBACKUP";
    internal static readonly __Symbol _tools_file_maintenance = "TOOLS_FILE_MAINTENANCE";
    internal static readonly __Symbol _loaddatafilereor = "LOADDATAFILEREOR";
    internal static readonly __Symbol _loaddatafilefix = "LOADDATAFILEFIX";
    internal static readonly __Symbol _loadremovetempwin = "LOADREMOVETEMPWIN";
    internal static readonly __Symbol _loadremuncodedwin = "LOADREMUNCODEDWIN";
    internal static readonly __Symbol _loadstreetfilefix = "LOADSTREETFILEFIX";
    internal static readonly __Symbol _loaduniqueidwindow = "LOADUNIQUEIDWINDOW";
    internal static readonly __Symbol _loadprecinctrebuild = "LOADPRECINCTREBUILD";
    /// <summary>
    /// Several entries here start with X instead of LOAD. The X is part of the text like any other
    /// letter, so _xopendialog holds "XOPENDIALOG".
    /// </summary>
    internal static readonly __Symbol _xopendialog = "XOPENDIALOG";
    internal static readonly __Symbol _xopentempfolder = "XOPENTEMPFOLDER";
    internal static readonly __Symbol _xopentransferfolder = "XOPENTRANSFERFOLDER";
    internal static readonly __Symbol _xopendocsfolder = "XOPENDOCSFOLDER";
    internal static readonly __Symbol _xopendownloads = "XOPENDOWNLOADS";
    internal static readonly __Symbol _xiexplore = "XIEXPLORE";
    internal static readonly __Symbol _loadmasterbrowsewin = "LOADMASTERBROWSEWIN";
    internal static readonly __Symbol _xcommandprompt = "XCOMMANDPROMPT";
    internal static readonly __Symbol __setup = "_SETUP";
    internal static readonly __Symbol _loadsetgeneral = "LOADSETGENERAL";
    internal static readonly __Symbol _loadsetcompany = "LOADSETCOMPANY";
    internal static readonly __Symbol _loadsetuser = "LOADSETUSER";
    internal static readonly __Symbol _setup_permissions = "SETUP_PERMISSIONS";
    internal static readonly __Symbol _loadsetpassdefault = "LOADSETPASSDEFAULT";
    internal static readonly __Symbol _loadsetpassuser = "LOADSETPASSUSER";
    /// <summary>
    /// The trailing underscore in "SETUP_UTILITIES_" is part of the value and is kept in the field
    /// name. Text without it would be a different symbol.
    /// </summary>
    internal static readonly __Symbol _setup_utilities_ = "SETUP_UTILITIES_";
    internal static readonly __Symbol _loadsettransaction = "LOADSETTRANSACTION";
    internal static readonly __Symbol _loadsetclient = "LOADSETCLIENT";
    internal static readonly __Symbol _loadrelatedwindow = "LOADRELATEDWINDOW";
    internal static readonly __Symbol _loadmergefrom = "LOADMERGEFROM";
    internal static readonly __Symbol _loadstatechangediag = "LOADSTATECHANGEDIAG";
    internal static readonly __Symbol _loadremoveoldnewwin = "LOADREMOVEOLDNEWWIN";
    /// <summary>
    /// "_WINDOW" gives __window. Fields such as _windowcascade hold text without a leading
    /// underscore, so the number of leading underscores is what separates them from this one.
    /// </summary>
    internal static readonly __Symbol __window = "_WINDOW";
    internal static readonly __Symbol _windowcascade = "WINDOWCASCADE";
    internal static readonly __Symbol _windowtile = "WINDOWTILE";
    internal static readonly __Symbol _toggletoolbar = "TOGGLETOOLBAR";
    internal static readonly __Symbol _help = "HELP";
    internal static readonly __Symbol _loadhelpmanual = "LOADHELPMANUAL";
    internal static readonly __Symbol _xwhatsnew = "XWHATSNEW";
    internal static readonly __Symbol _xgofilpac = "XGOFILPAC";
    internal static readonly __Symbol _loadaboutwindow = "LOADABOUTWINDOW";
    internal static readonly __Symbol _loadstatwindow = "LOADSTATWINDOW";
    internal static readonly __Symbol _loadsysteminfowindow = "LOADSYSTEMINFOWINDOW";
    internal static readonly __Symbol _loaderrorwindow = "LOADERRORWINDOW";
    /// <summary>
    /// This text extends "DATA_FILE_MAINTENANCE_SUPPORT_CODES", and the next extends
    /// "REPORTS_SPECIAL_REPORTS". A shared prefix creates no link between symbols here: each is
    /// built from its full literal alone.
    /// </summary>
    internal static readonly __Symbol _data_file_maintenance_support_codes_userdefined_1 = "DATA_FILE_MAINTENANCE_SUPPORT_CODES_USERDEFINED_1";
    internal static readonly __Symbol _reports_special_reports_receipts_by_location = "REPORTS_SPECIAL_REPORTS_RECEIPTS_BY_LOCATION";
    internal static readonly __Symbol _fpreclnt = "FPRECLNT";
    internal static readonly __Symbol _fwinmaxed = "FWINMAXED";
    internal static readonly __Symbol _fwinorigx = "FWINORIGX";
    internal static readonly __Symbol _fwinorigy = "FWINORIGY";
    internal static readonly __Symbol _fwinsizex = "FWINSIZEX";
    internal static readonly __Symbol _fwinsizey = "FWINSIZEY";
    /// <summary>
    /// Digits inside the text, as in "F43PWIDTH" and "F43PHEIGHT", are copied unchanged into the
    /// field name along with the letters around them.
    /// </summary>
    internal static readonly __Symbol _f43pwidth = "F43PWIDTH";
    internal static readonly __Symbol _f43pheight = "F43PHEIGHT";
    internal static readonly __Symbol _clipper = "CLIPPER";
    internal static readonly __Symbol _fbuildnum = "FBUILDNUM";
    internal static readonly __Symbol _fupddate = "FUPDDATE";
    internal static readonly __Symbol _flicense = "FLICENSE";
    internal static readonly __Symbol _fowncnty = "FOWNCNTY";
    internal static readonly __Symbol _fuservars = "FUSERVARS";
    /// <summary>
    /// To add an entry, append a line that follows the same naming rule. Reusing a field name fails
    /// to compile, but two fields holding the same text would compile without any warning.
    /// </summary>
    internal static readonly __Symbol _f20brn = "F20BRN";
    internal static readonly __Symbol _f20vop = "F20VOP";
}
