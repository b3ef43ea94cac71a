/*
 * Defines integer constants, grouped into one static class per window or dialog, plus two generic
 * delegate types declared at global scope. None of the code holds state or runs: every member is a
 * compile-time const, so its value is compiled in wherever the class-qualified name is used.
 * Within each class the numbers start at 100 and mostly rise by one per name, but the order of
 * declaration does not follow the numbers. Equal numbers in different classes are expected. Two
 * classes also reuse numbers among their own names; comments below point out where.
 */
using XSharp;
using global::System.Windows.Forms;
using XSharp.RDD;

/// <summary>
/// Generic delegate for a function of one argument that returns a result. It is declared outside
/// the namespace, so it sits in the global namespace and the whole assembly can use it by its bare
/// name. Its shape matches Func&lt;T1, TResult&gt;, but it is a distinct delegate type: a lambda or
/// method group converts to it, while an existing Func instance does not convert implicitly.
/// </summary>
internal delegate TResult Projector<T1, TResult>(T1 p0);
/// <summary>
/// Two-argument counterpart of Projector, with the same shape as Func&lt;T1, T2, TResult&gt;. As
/// with Projector, lambdas and method groups convert to it, but Func instances do not.
/// </summary>
internal delegate TResult Combiner<T1, T2, TResult>(T1 p0, T2 p1);

namespace ReportFunctions2
{
    using System.Windows.Forms;
    
    /// <summary>
    /// Nineteen numbers for the code count window, covering 100 through 118 with each value used
    /// once. Since declaration order is not numeric, scan the whole list before picking a value for
    /// a new name.
    /// </summary>
    internal static class CodeCountWindow {
        
        internal const int CODECOUNTWIN_PBSELECT = 108;
        
        internal const int CODECOUNTWIN_FILENAMESLE = 107;
        
        internal const int CODECOUNTWIN_PBCANCELABORT = 110;
        
        internal const int CODECOUNTWIN_PBDISPLAY = 109;
        
        internal const int CODECOUNTWIN_FXHELP = 113;
        
        internal const int CODECOUNTWIN_PRINTBAR = 114;
        
        internal const int CODECOUNTWIN_OUTPUTCBX = 106;
        
        /// <summary>
        /// The two date edits take 100 and 101, with the report date group at 102. The same
        /// three-number start recurs in JointFedReportWindow, ContYearDonorLevelWindow,
        /// ContributionLevelWindow and ContributionLocationWindow, so equal numbers across classes
        /// are normal and matter only within one class.
        /// </summary>
        internal const int CODECOUNTWIN_DATE1SLE = 100;
        
        internal const int CODECOUNTWIN_DATE2SLE = 101;
        
        internal const int CODECOUNTWIN_RPTDATEGB = 102;
        
        internal const int CODECOUNTWIN_ITEMCSLE = 103;
        
        internal const int CODECOUNTWIN_ITEMDSLE = 104;
        
        internal const int CODECOUNTWIN_CODEGB = 105;
        
        internal const int CODECOUNTWIN_FROMFX = 111;
        
        internal const int CODECOUNTWIN_TOFX = 112;
        
        /// <summary>
        /// FXRECORDS and RECORDSFX are separate names with separate numbers (115 and 118), as are
        /// FXTOTAL and TOTALFX (116 and 117). The names differ only in where FX sits, so check
        /// which one is meant before using either.
        /// </summary>
        internal const int CODECOUNTWIN_FXRECORDS = 115;
        
        internal const int CODECOUNTWIN_TOTALFX = 117;
        
        internal const int CODECOUNTWIN_RECORDSFX = 118;
        
        internal const int CODECOUNTWIN_FXTOTAL = 116;
    }
    /// <summary>
    /// Ten numbers, 100 through 109, each used once. FXHELP (107) comes numerically before PRINTBAR
    /// (108) even though it is declared after it.
    /// </summary>
    internal static class TempCountWindow {
        
        internal const int TEMPCOUNTWIN_PBSELECT = 101;
        
        internal const int TEMPCOUNTWIN_FILENAMESLE = 100;
        
        internal const int TEMPCOUNTWIN_EXCELCBX = 102;
        
        internal const int TEMPCOUNTWIN_EXCELSLE = 103;
        
        internal const int TEMPCOUNTWIN_PBSELECTCSV = 104;
        
        internal const int TEMPCOUNTWIN_PBDISPLAY = 105;
        
        internal const int TEMPCOUNTWIN_PBCANCELABORT = 106;
        
        internal const int TEMPCOUNTWIN_PRINTBAR = 108;
        
        internal const int TEMPCOUNTWIN_FXHELP = 107;
        
        internal const int TEMPCOUNTWIN_FILENAMEFX = 109;
    }
    /// <summary>
    /// Numbers for this class run from 100 to 150, plus a lone 158. Unlike most classes here, many
    /// values are held by two or three names, so a number alone does not identify a single name in
    /// this class. C# rejects two case labels with the same constant value, so a switch over these
    /// numbers can list only one of the sharing constants for each value.
    /// </summary>
    internal static class MergeNewWindow2 {
        
        internal const int MERGENEWWINDOW_MERGETYPESLE = 100;
        
        internal const int MERGENEWWINDOW_SORTCMB = 101;
        
        internal const int MERGENEWWINDOW_ADDRESSRBG = 102;
        
        internal const int MERGENEWWINDOW_PRIMARYRB = 103;
        
        internal const int MERGENEWWINDOW_BOTHRB = 104;
        
        internal const int MERGENEWWINDOW_HOMERB = 105;
        
        internal const int MERGENEWWINDOW_WORKRB = 106;
        
        internal const int MERGENEWWINDOW_MAILRB = 107;
        
        internal const int MERGENEWWINDOW_BOTHCBX = 108;
        
        internal const int MERGENEWWINDOW_NODUPCBX = 109;
        
        internal const int MERGENEWWINDOW_SPELLCBX = 110;
        
        internal const int MERGENEWWINDOW_ELIMDUPSCBX = 112;
        
        internal const int MERGENEWWINDOW_SPOUSECBX = 111;
        
        internal const int MERGENEWWINDOW_HISTORYCBX = 120;
        
        /// <summary>
        /// The format group and its four radio buttons take 113 through 117. Those same five
        /// numbers go to ADDRELATEDCBX, COMBHOUSEHOLDCBX, COMMENTCBX, EMPLOYERCBX and
        /// FIRSTGREETINGCBX in a different order. For example, FIXEDRB and FIRSTGREETINGCBX are
        /// both 117, and FOXPRORB and EMPLOYERCBX are both 116.
        /// </summary>
        internal const int MERGENEWWINDOW_FORMATRBG = 113;
        
        internal const int MERGENEWWINDOW_STANDARDRB = 114;
        
        internal const int MERGENEWWINDOW_DELIMITEDRB = 115;
        
        internal const int MERGENEWWINDOW_FOXPRORB = 116;
        
        internal const int MERGENEWWINDOW_FIXEDRB = 117;
        
        internal const int MERGENEWWINDOW_FIRSTGREETINGCBX = 117;
        
        internal const int MERGENEWWINDOW_EMPLOYERCBX = 116;
        
        internal const int MERGENEWWINDOW_ADDRELATEDCBX = 113;
        
        internal const int MERGENEWWINDOW_COMBHOUSEHOLDCBX = 114;
        
        internal const int MERGENEWWINDOW_COMMENTCBX = 115;
        
        internal const int MERGENEWWINDOW_ADDFAMILYCBX = 119;
        
        internal const int MERGENEWWINDOW_AFFILINCLCBX = 118;
        
        internal const int MERGENEWWINDOW_PBMERGEPARAM = 122;
        
        internal const int MERGENEWWINDOW_APPENDNOTESCBX = 121;
        
        /// <summary>
        /// SORTGB and SORTRBG share 125, and EMAILEXCLUDECBX further down holds 125 as well, so
        /// three names here map to one value.
        /// </summary>
        internal const int MERGENEWWINDOW_SORTGB = 125;
        
        internal const int MERGENEWWINDOW_SORTRBG = 125;
        
        /// <summary>
        /// The sort radio buttons use 126 through 137, with S_ALPHARB at 126 and S_ZIPRB at 127
        /// onward. Every one of these numbers is also held by another constant in this class. For
        /// example, S_ZIPRB and PHONEEXCLUDECBX are both 127, S_MUNYRB and PBSELECT are both 132,
        /// and S_NOSORTRB and PRINTBAR are both 137.
        /// </summary>
        internal const int MERGENEWWINDOW_S_ZIPRB = 127;
        
        internal const int MERGENEWWINDOW_S_POSTALRB = 128;
        
        internal const int MERGENEWWINDOW_S_STATERB = 129;
        
        internal const int MERGENEWWINDOW_S_COUNTYRB = 130;
        
        internal const int MERGENEWWINDOW_S_CITYRB = 131;
        
        internal const int MERGENEWWINDOW_S_MUNYRB = 132;
        
        internal const int MERGENEWWINDOW_S_PCTRB = 133;
        
        internal const int MERGENEWWINDOW_S_TRACTRB = 134;
        
        internal const int MERGENEWWINDOW_S_BLOCKRB = 135;
        
        internal const int MERGENEWWINDOW_S_ALPHARB = 126;
        
        internal const int MERGENEWWINDOW_S_LASTNAMERB = 136;
        
        internal const int MERGENEWWINDOW_S_NOSORTRB = 137;
        
        internal const int MERGENEWWINDOW_SORTORDERFX = 134;
        
        internal const int MERGENEWWINDOW_MERGETYPEFX = 133;
        
        internal const int MERGENEWWINDOW_PBSELECT = 132;
        
        internal const int MERGENEWWINDOW_PBSTART = 135;
        
        internal const int MERGENEWWINDOW_PBCANCELABORT = 136;
        
        internal const int MERGENEWWINDOW_PRINTBAR = 137;
        
        internal const int MERGENEWWINDOW_FXHELP = 138;
        
        /// <summary>
        /// From 138 to 150 each number belongs to a single name in this class. Pairs such as
        /// FXCURRENT (140) and CURRENTFX (139), or FXCREATED (142) and CREATEDFX (141), are
        /// separate names with their own values.
        /// </summary>
        internal const int MERGENEWWINDOW_FXCURRENT = 140;
        
        internal const int MERGENEWWINDOW_CURRENTFX = 139;
        
        internal const int MERGENEWWINDOW_FXCREATED = 142;
        
        internal const int MERGENEWWINDOW_CREATEDFX = 141;
        
        /// <summary>
        /// EMAILGB at 123 and EMAILINCLUDECBX at 124 are not shared. From EMAILEXCLUDECBX (125)
        /// through FILENAMESLE (131), each value repeats one already used by the sort group or the
        /// sort radio buttons.
        /// </summary>
        internal const int MERGENEWWINDOW_EMAILGB = 123;
        
        internal const int MERGENEWWINDOW_EMAILINCLUDECBX = 124;
        
        internal const int MERGENEWWINDOW_EMAILEXCLUDECBX = 125;
        
        internal const int MERGENEWWINDOW_PHONEINCLUDECBX = 126;
        
        internal const int MERGENEWWINDOW_PHONEEXCLUDECBX = 127;
        
        internal const int MERGENEWWINDOW_FAXINCLUDECBX = 128;
        
        internal const int MERGENEWWINDOW_FAXEXCLUDECBX = 129;
        
        internal const int MERGENEWWINDOW_FILENAMEGB = 130;
        
        internal const int MERGENEWWINDOW_FILENAMESLE = 131;
        
        internal const int MERGENEWWINDOW_EMAILFX = 143;
        
        internal const int MERGENEWWINDOW_PHONEFX = 144;
        
        internal const int MERGENEWWINDOW_SORTFX = 145;
        
        internal const int MERGENEWWINDOW_FAXFX = 146;
        
        internal const int MERGENEWWINDOW_FXSORT = 147;
        
        internal const int MERGENEWWINDOW_RECORDSFX = 148;
        
        internal const int MERGENEWWINDOW_FXRECORDS = 149;
        
        internal const int MERGENEWWINDOW_PBHELP = 150;
        
        /// <summary>
        /// FXINFO stands apart at 158. The numbers 151 through 157 are not assigned to any name in
        /// this class.
        /// </summary>
        internal const int MERGENEWWINDOW_FXINFO = 158;
    }
    /// <summary>
    /// Fifteen numbers, 100 through 114, each used once. ARROWFX (114) follows MERGESTRUCTUREFX
    /// (113) numerically even though it is declared before it.
    /// </summary>
    internal static class MergeDragDrop2 {
        
        internal const int MERGEDRAGDROP_MERGEFORMATSLE = 100;
        
        internal const int MERGEDRAGDROP_DESCSLE = 101;
        
        internal const int MERGEDRAGDROP_ADDNEWCBX = 102;
        
        internal const int MERGEDRAGDROP_BLEFT = 103;
        
        internal const int MERGEDRAGDROP_BRIGHT = 104;
        
        internal const int MERGEDRAGDROP_PBSAVE = 105;
        
        internal const int MERGEDRAGDROP_PBDISPLAY = 106;
        
        internal const int MERGEDRAGDROP_PBDELETE = 107;
        
        internal const int MERGEDRAGDROP_PBCANCELABORT = 108;
        
        internal const int MERGEDRAGDROP_FXINFO = 109;
        
        internal const int MERGEDRAGDROP_FXHELP = 110;
        
        internal const int MERGEDRAGDROP_FXAVAILABLE = 111;
        
        internal const int MERGEDRAGDROP_FXSELECTED = 112;
        
        internal const int MERGEDRAGDROP_ARROWFX = 114;
        
        internal const int MERGEDRAGDROP_MERGESTRUCTUREFX = 113;
    }
    /// <summary>
    /// Twenty numbers, 100 through 119, each used once. The numbering does not follow declaration
    /// order: FROMFX and TOFX are 103 and 104, though they are declared seventh and eighth.
    /// </summary>
    internal static class JointFedReportWindow {
        
        internal const int JOINTFEDREPWIN_PBSELECT = 110;
        
        internal const int JOINTFEDREPWIN_FILENAMESLE = 109;
        
        internal const int JOINTFEDREPWIN_PBPRINT = 112;
        
        internal const int JOINTFEDREPWIN_PBDISPLAY = 111;
        
        internal const int JOINTFEDREPWIN_FXHELP = 114;
        
        internal const int JOINTFEDREPWIN_PRINTBAR = 115;
        
        internal const int JOINTFEDREPWIN_FROMFX = 103;
        
        internal const int JOINTFEDREPWIN_TOFX = 104;
        
        internal const int JOINTFEDREPWIN_FXRECORDS = 116;
        
        internal const int JOINTFEDREPWIN_RECORDSFX = 119;
        
        internal const int JOINTFEDREPWIN_FXTOTAL = 117;
        
        internal const int JOINTFEDREPWIN_TOTALFX = 118;
        
        internal const int JOINTFEDREPWIN_DATE1SLE = 100;
        
        internal const int JOINTFEDREPWIN_DATE2SLE = 101;
        
        internal const int JOINTFEDREPWIN_RPTDATEGB = 102;
        
        internal const int JOINTFEDREPWIN_EXCELCBX = 108;
        
        internal const int JOINTFEDREPWIN_FORMATRBG = 107;
        
        internal const int JOINTFEDREPWIN_PBCANCELABORT = 113;
        
        internal const int JOINTFEDREPWIN_SUMMARYRB = 106;
        
        internal const int JOINTFEDREPWIN_DETAILRB = 105;
    }
    /// <summary>
    /// Twenty-two numbers, 100 through 121, each used once. TOFX (103) and TOFX1 (110) are separate
    /// names with unrelated values. The same goes for the A-prefixed date edits (100, 101) and the
    /// unprefixed ones (107, 108).
    /// </summary>
    internal static class BadOccurrenceWindow {
        
        internal const int BADOCCWIN_ADATE1SLE = 100;
        
        internal const int BADOCCWIN_ADATE2SLE = 101;
        
        internal const int BADOCCWIN_DATE1SLE = 107;
        
        internal const int BADOCCWIN_DATE2SLE = 108;
        
        internal const int BADOCCWIN_DATEFX = 109;
        
        internal const int BADOCCWIN_TOFX1 = 110;
        
        internal const int BADOCCWIN_TOFX = 103;
        
        internal const int BADOCCWIN_ADATEFX = 102;
        
        internal const int BADOCCWIN_AGGREGATEGB = 104;
        
        internal const int BADOCCWIN_AMOUNTSLE = 105;
        
        internal const int BADOCCWIN_THRESHOLDFX = 106;
        
        internal const int BADOCCWIN_ELECTIONSSLE = 111;
        
        internal const int BADOCCWIN_FXHELP = 113;
        
        internal const int BADOCCWIN_PBCANCELABORT = 116;
        
        internal const int BADOCCWIN_PBDISPLAY = 115;
        
        internal const int BADOCCWIN_PERIODFX = 112;
        
        internal const int BADOCCWIN_PRINTBAR = 114;
        
        internal const int BADOCCWIN_MERGECBX = 117;
        
        internal const int BADOCCWIN_FXCHECKED = 118;
        
        internal const int BADOCCWIN_FXCOUNTED = 119;
        
        internal const int BADOCCWIN_FOUNDFX = 120;
        
        internal const int BADOCCWIN_CHECKEDFX = 121;
    }
    /// <summary>
    /// Holds two sets of numbers side by side: CONTYEARWIN names take 100 through 114, and
    /// DONORLEVELWIN names take 100 through 130. The two prefixes therefore reuse the same values;
    /// for example, CONTYEARWIN_DATE1SLE and DONORLEVELWIN_DATE1SLE are both 100. Only the prefix
    /// tells them apart, so when matching a number back to a name, compare it only against names
    /// with the same prefix.
    /// </summary>
    internal static class ContYearDonorLevelWindow {
        
        /// <summary>
        /// The CONTYEARWIN set has fifteen names, each with its own value from 100 to 114.
        /// </summary>
        internal const int CONTYEARWIN_DATE1SLE = 100;
        
        internal const int CONTYEARWIN_DATE2SLE = 101;
        
        internal const int CONTYEARWIN_RPTDATEGB = 102;
        
        internal const int CONTYEARWIN_PBDISPLAY = 103;
        
        internal const int CONTYEARWIN_PBCANCELABORT = 104;
        
        internal const int CONTYEARWIN_TOFX = 105;
        
        internal const int CONTYEARWIN_PRINTBAR = 107;
        
        internal const int CONTYEARWIN_FXHELP = 106;
        
        internal const int CONTYEARWIN_FILENAMESLE = 108;
        
        internal const int CONTYEARWIN_EXCELCBX = 109;
        
        internal const int CONTYEARWIN_PBSELECT = 110;
        
        internal const int CONTYEARWIN_CHECKEDFX = 112;
        
        internal const int CONTYEARWIN_FXCHECKED = 111;
        
        internal const int CONTYEARWIN_COUNTEDFX = 114;
        
        internal const int CONTYEARWIN_FXCOUNTED = 113;
        
        internal const int DONORLEVELWIN_DATE1SLE = 100;
        
        internal const int DONORLEVELWIN_DATE2SLE = 101;
        
        internal const int DONORLEVELWIN_TOFX = 103;
        
        internal const int DONORLEVELWIN_RPTDATEGB = 102;
        
        /// <summary>
        /// Each edit in this run is numbered directly before its exclude check box. STATESSLE and
        /// STATEEXCLUDECBX are 107 and 108, CONGSLE and CONGEXCLUDECBX are 109 and 110, SENATESLE
        /// and SENATEEXCLUDECBX are 111 and 112, and HOUSESLE and HOUSEEXCLUDECBX are 113 and 114.
        /// </summary>
        internal const int DONORLEVELWIN_STATESSLE = 107;
        
        internal const int DONORLEVELWIN_STATEEXCLUDECBX = 108;
        
        internal const int DONORLEVELWIN_SENATESLE = 111;
        
        internal const int DONORLEVELWIN_SENATEEXCLUDECBX = 112;
        
        internal const int DONORLEVELWIN_HOUSESLE = 113;
        
        internal const int DONORLEVELWIN_HOUSEEXCLUDECBX = 114;
        
        internal const int DONORLEVELWIN_CONGSLE = 109;
        
        internal const int DONORLEVELWIN_CONGEXCLUDECBX = 110;
        
        internal const int DONORLEVELWIN_CATSLE = 105;
        
        internal const int DONORLEVELWIN_CATDSLE = 104;
        
        internal const int DONORLEVELWIN_CATGB = 106;
        
        internal const int DONORLEVELWIN_FILENAMEFX = 115;
        
        internal const int DONORLEVELWIN_EXCELCBX = 116;
        
        internal const int DONORLEVELWIN_FILENAMESLE = 117;
        
        internal const int DONORLEVELWIN_PBSELECT = 118;
        
        internal const int DONORLEVELWIN_PBDISPLAY = 119;
        
        internal const int DONORLEVELWIN_PBCANCELABORT = 120;
        
        internal const int DONORLEVELWIN_FXHELP = 121;
        
        internal const int DONORLEVELWIN_PRINTBAR = 122;
        
        internal const int DONORLEVELWIN_FXCHECKED = 123;
        
        internal const int DONORLEVELWIN_CHECKEDFX = 124;
        
        internal const int DONORLEVELWIN_FXCOUNTED = 125;
        
        internal const int DONORLEVELWIN_COUNTEDFX = 126;
        
        internal const int DONORLEVELWIN_FXSTATES = 127;
        
        internal const int DONORLEVELWIN_FXCONG = 128;
        
        internal const int DONORLEVELWIN_FXSENATE = 129;
        
        internal const int DONORLEVELWIN_FXHOUSE = 130;
        
        /// <summary>
        /// STATEGB holds 115, the same value as DONORLEVELWIN_FILENAMEFX, so within the
        /// DONORLEVELWIN set 115 stands for two names.
        /// </summary>
        internal const int DONORLEVELWIN_STATEGB = 115;
        
        /// <summary>
        /// SINGLELINEEDIT2 holds 114, shared with DONORLEVELWIN_HOUSEEXCLUDECBX. Across the two
        /// prefixes, 114 also equals CONTYEARWIN_COUNTEDFX.
        /// </summary>
        internal const int DONORLEVELWIN_SINGLELINEEDIT2 = 114;
    }
    /// <summary>
    /// Twenty-seven numbers, 100 through 126, each used once. TOFX is 117, which places it among
    /// the later names numerically even though it is declared fourth.
    /// </summary>
    internal static class ContributionLevelWindow {
        
        internal const int CONTLEVELWIN_DATE1SLE = 100;
        
        internal const int CONTLEVELWIN_DATE2SLE = 101;
        
        internal const int CONTLEVELWIN_RPTDATEGB = 102;
        
        internal const int CONTLEVELWIN_TOFX = 117;
        
        internal const int CONTLEVELWIN_PGYR1SLE = 103;
        
        internal const int CONTLEVELWIN_PGYR1DSLE = 104;
        
        internal const int CONTLEVELWIN_PGYR2SLE = 105;
        
        internal const int CONTLEVELWIN_PGYR2DSLE = 106;
        
        internal const int CONTLEVELWIN_PERIODGB = 107;
        
        internal const int CONTLEVELWIN_CODESLE = 108;
        
        internal const int CONTLEVELWIN_DESCSLE = 109;
        
        internal const int CONTLEVELWIN_CODEGB = 110;
        
        /// <summary>
        /// The three radio buttons take 111 through 113, and their group SUMMARYRBG follows them at
        /// 114. This is the reverse of MergeNewWindow2, where the format group's number comes
        /// before its buttons.
        /// </summary>
        internal const int CONTLEVELWIN_CODERB = 111;
        
        internal const int CONTLEVELWIN_COUNTYRB = 112;
        
        internal const int CONTLEVELWIN_LOCATIONRB = 113;
        
        internal const int CONTLEVELWIN_SUMMARYRBG = 114;
        
        internal const int CONTLEVELWIN_PBDISPLAY = 115;
        
        internal const int CONTLEVELWIN_PBCANCELABORT = 116;
        
        internal const int CONTLEVELWIN_FXHELP = 118;
        
        internal const int CONTLEVELWIN_PRINTBAR = 119;
        
        internal const int CONTLEVELWIN_FILENAMESLE = 120;
        
        internal const int CONTLEVELWIN_EXCELCBX = 121;
        
        internal const int CONTLEVELWIN_PBSELECT = 122;
        
        internal const int CONTLEVELWIN_FXCHECKED = 123;
        
        internal const int CONTLEVELWIN_CHECKEDFX = 124;
        
        internal const int CONTLEVELWIN_FXCOUNTED = 125;
        
        internal const int CONTLEVELWIN_COUNTEDFX = 126;
    }
    /// <summary>
    /// Thirty-two numbers, 100 through 131, each used once. LOCATIONSLE is 108 and LOCATIONDSLE is
    /// 109, although they are declared the other way round.
    /// </summary>
    internal static class ContributionLocationWindow {
        
        internal const int CONTLOCWIN_DATE1SLE = 100;
        
        internal const int CONTLOCWIN_DATE2SLE = 101;
        
        internal const int CONTLOCWIN_RPTDATEGB = 102;
        
        internal const int CONTLOCWIN_ALLCMTECBX = 103;
        
        internal const int CONTLOCWIN_DETAILCBX = 104;
        
        internal const int CONTLOCWIN_SUMMARYCBX = 105;
        
        internal const int CONTLOCWIN_YEARTOTALCBX = 106;
        
        internal const int CONTLOCWIN_GOALSCBX = 107;
        
        internal const int CONTLOCWIN_LOCATIONDSLE = 109;
        
        internal const int CONTLOCWIN_LOCATIONFX = 110;
        
        internal const int CONTLOCWIN_LOCATIONSLE = 108;
        
        internal const int CONTLOCWIN_PBRECEIPTS = 111;
        
        internal const int CONTLOCWIN_EXCELCBX = 112;
        
        internal const int CONTLOCWIN_FILENAMESLE = 113;
        
        internal const int CONTLOCWIN_PBSELECT = 114;
        
        internal const int CONTLOCWIN_PBDISPLAY = 115;
        
        internal const int CONTLOCWIN_PBCANCELABORT = 116;
        
        internal const int CONTLOCWIN_FXHELP = 118;
        
        internal const int CONTLOCWIN_TOFX = 117;
        
        internal const int CONTLOCWIN_PRINTBAR = 119;
        
        internal const int CONTLOCWIN_FXRECORDS = 120;
        
        internal const int CONTLOCWIN_RECORDSFX = 121;
        
        internal const int CONTLOCWIN_FXTOTAL = 122;
        
        internal const int CONTLOCWIN_TOTALFX = 123;
        
        /// <summary>
        /// The FX-first and FX-last names are separate values: FXRECEIPTS and RECEIPTSFX are 124
        /// and 131, FXSUM and SUMFX are 125 and 130, FXLASTYR and LASTYRFX are 126 and 128, and
        /// FXLAST and LASTFX are 127 and 129.
        /// </summary>
        internal const int CONTLOCWIN_FXRECEIPTS = 124;
        
        internal const int CONTLOCWIN_FXSUM = 125;
        
        internal const int CONTLOCWIN_FXLASTYR = 126;
        
        internal const int CONTLOCWIN_FXLAST = 127;
        
        internal const int CONTLOCWIN_LASTYRFX = 128;
        
        internal const int CONTLOCWIN_LASTFX = 129;
        
        internal const int CONTLOCWIN_SUMFX = 130;
        
        internal const int CONTLOCWIN_RECEIPTSFX = 131;
    }
    /// <summary>
    /// Six numbers, 100 through 105, declared in numeric order and each used once.
    /// </summary>
    internal static class CodeSelectDialog {
        
        internal const int CODESELECTDIAG_SAMECODECBX = 100;
        
        internal const int CODESELECTDIAG_BCODEGRID = 101;
        
        internal const int CODESELECTDIAG_BSELECTED = 102;
        
        internal const int CODESELECTDIAG_PBSAVE = 103;
        
        internal const int CODESELECTDIAG_PBCANCEL = 104;

        internal const int CODESELECTDIAG_FXHELP = 105;
    }
}
