/*
 * Defines the shared constants, a few static callback and state slots, and one native import for
 * the browser grid code in welveDor. They are members of a static partial class, so callers reach
 * them as globals. Most members are compile-time const values grouped by name prefix: some
 * prefixes number alternatives to be compared for equality, others are single bits meant to be
 * ORed, and several add precomputed masks built from their own bits. The internal static fields
 * start as null, a null pointer or zero, and nothing here assigns them. The class ends with
 * PointInRect, a P/Invoke into the USER32 PtInRect function.
 */
using System;




using System.Runtime.InteropServices;

using System.Security;



using VO;

using XSharp;

namespace welveDor
{
	public static partial class Functions
    {
        /// <summary>
        /// Four delegate slots typed by delegates declared on solreTor.bBrowser; each is null until
        /// something assigns it, so a reader must check before invoking. Because they are static,
        /// one handler is shared by every caller in the program, and assigning a new one replaces
        /// it everywhere. A static field also keeps its delegate reachable for the life of the
        /// application domain, so a native function pointer made from a stored delegate stays valid
        /// while the field holds it.
        /// </summary>
        internal static solreTor.bBrowser.bInserterEventHandlerProcDelegate inserterEventHandlerProc;
        internal static solreTor.bBrowser.bMoverEventHandlerProcDelegate moverEventHandlerProc;
        internal static solreTor.bBrowser.bMoverInfoEventHandlerProcDelegate moverInfoEventHandlerProc;
        internal static solreTor.bBrowser.bResizeInfoEventHandlerProcDelegate resizeInfoEventHandlerProc;
        /// <summary>
        /// Follows the same rules as the slots above: one program-wide value, null until assigned,
        /// and kept reachable for as long as the field refers to it.
        /// </summary>
        internal static solreTor.bBrowser.__bEventHandlerProcDelegate eventHandlerProc;
        /// <summary>
        /// An XSharp runtime array shared by all code in the assembly. As a reference-typed static
        /// with no initializer it is null until assigned, so code that indexes it first must handle
        /// the null case.
        /// </summary>
        internal static __Array eventHandlerArray;
        /// <summary>
        /// An untyped native pointer, so it can be read or written only inside an unsafe context.
        /// The garbage collector neither tracks nor moves what it points to, so whatever memory is
        /// stored here must stay valid for every later use. It defaults to null.
        /// </summary>
        internal static unsafe void * bmpDrawStatePointer;
        /// <summary>
        /// This drawing delegate and the icon one two lines down sit beside a pointer and an int
        /// with matching name stems. They are independent statics, so nothing keeps a pointer or
        /// value in step with its delegate; code that sets one must set its partner itself.
        /// </summary>
        internal static solreTor.bBrowser.bbmpDrawStateProcDelegate bmpDrawStateProc;
        /// <summary>
        /// A plain int that defaults to 0 until assigned.
        /// </summary>
        internal static int icoDrawStateValue;
        internal static solreTor.bBrowser.bicoDrawStateProcDelegate icoDrawStateProc;
        /// <summary>
        /// Line-style codes. The values 0 to 6 and the negatives -1 to -5 form one numbering, so a
        /// single int carries either kind and a test for value &lt; 0 separates the two sets. Each
        /// (0 -n) form is integer subtraction folded at compile time, so BBS_BULGED is -5.
        /// </summary>
        public const int BBS_BULGED = (0 -5);
        public const int BBS_DASH = 1;
        public const int BBS_DASHDOT = 3;
        public const int BBS_DASHDOTDOT = 4;
        public const int BBS_DOT = 2;
        public const int BBS_ETCHED = (0 -4);
        public const int BBS_INSIDEFRAME = 6;
        /// <summary>
        /// BBS_NONE and BBS_NULL are both 5, so a comparison against either name matches the same
        /// value and code cannot tell which name a caller used.
        /// </summary>
        public const int BBS_NONE = 5;
        public const int BBS_NULL = 5;
        public const int BBS_RAISED = (0 -2);
        public const int BBS_SOLID = 0;
        public const int BBS_STANDARD = (0 -1);
        public const int BBS_SUNKEN = (0 -3);
        /// <summary>
        /// Timer identifiers, in the range 64188 to 64191 like the other *TIMER constants further
        /// down. Like every const here, the number is copied into each caller when that caller is
        /// compiled, so changing a value has no effect on already-built callers until they are
        /// rebuilt.
        /// </summary>
        public const int BAUTOREFRESHTIMER = 64188;
        public const int BAUTOSCROLLTIMER = 64189;
        /// <summary>
        /// Option words in this class use System.UInt32 so that every bit up to bit 31 is usable.
        /// Where a group defines AUTO and NONE as 0u, passing either means passing no bits at all,
        /// and a test such as (options &amp; BBCCAO_AUTO) != 0 is never true, so AUTO can only be
        /// detected by comparing the whole value with 0.
        /// </summary>
        public const System.UInt32 BBCCAO_ADDFREEZECOLUMN = 1u;
        public const System.UInt32 BBCCAO_AUTO = 0u;
        public const System.UInt32 BBCCAO_NONE = 0u;
        public const System.UInt32 BBCCDO_AUTO = 0u;
        public const System.UInt32 BBCCDO_DELETEFREEZECOLUMN = 1u;
        public const System.UInt32 BBCCDO_NONE = 0u;
        /// <summary>
        /// The side flags are single bits in left/right pairs: RECORDGROUP 1 and 2, SELECTOR 4 and
        /// 8, DATA 16 and 32, DYNAMICDATA 64 and 128. Each WIDTH name ORs one pair: DATAWIDTH 48 =
        /// 16 | 32, SELECTORWIDTH 12 = 4 | 8, RECORDGROUPWIDTH 3 = 1 | 2 and DYNAMICDATAWIDTH 192 =
        /// 64 | 128.
        /// </summary>
        public const System.UInt32 BBCRGRO_DATAWIDTH = 48u;
        public const System.UInt32 BBCRGRO_DYNAMICDATAWIDTH = 192u;
        /// <summary>
        /// 129 decomposes as 128 | 1, so this value sets RIGHTSIDE_DYNAMICDATA and
        /// LEFTSIDE_RECORDGROUP. A check that needs both bits must compare (value &amp;
        /// BBCRGRO_FULLWIDTH) with 129; a check for != 0 is already true when only one of them is
        /// set.
        /// </summary>
        public const System.UInt32 BBCRGRO_FULLWIDTH = 129u;
        public const System.UInt32 BBCRGRO_LEFTSIDE_DATA = 16u;
        public const System.UInt32 BBCRGRO_LEFTSIDE_DYNAMICDATA = 64u;
        public const System.UInt32 BBCRGRO_LEFTSIDE_RECORDGROUP = 1u;
        public const System.UInt32 BBCRGRO_LEFTSIDE_SELECTOR = 4u;
        public const System.UInt32 BBCRGRO_NONE = 0u;
        public const System.UInt32 BBCRGRO_RECORDGROUPWIDTH = 3u;
        public const System.UInt32 BBCRGRO_RIGHTSIDE_DATA = 32u;
        public const System.UInt32 BBCRGRO_RIGHTSIDE_DYNAMICDATA = 128u;
        public const System.UInt32 BBCRGRO_RIGHTSIDE_RECORDGROUP = 2u;
        public const System.UInt32 BBCRGRO_RIGHTSIDE_SELECTOR = 8u;
        public const System.UInt32 BBCRGRO_SELECTORWIDTH = 12u;
        /// <summary>
        /// AUTO and CACHEUPDATE are the same bit, 1u, so choosing AUTO turns on cache update, and
        /// the two cannot be told apart once combined.
        /// </summary>
        public const System.UInt32 BBCRHUO_AUTO = 1u;
        public const System.UInt32 BBCRHUO_CACHEUPDATE = 1u;
        public const System.UInt32 BBCRHUO_NONE = 0u;
        public const System.UInt32 BBCRINO_DATAITEM = 1u;
        public const System.UInt32 BBCRINO_NONE = 0u;
        public const System.UInt32 BBCRINO_RECORDITEM = 2u;
        public const System.UInt32 BBCRO_NONE = 0u;
        public const System.UInt32 BBCRO_RESIZECOLUMNS = 1u;
        public const System.UInt32 BBCRO_RESIZEROWS = 2u;
        /// <summary>
        /// Single-bit options from 1 to 64 that can be combined. For example, CURRENTRECORD |
        /// UPDATELASTROW = 1 | 8 = 9, and then (flags &amp; BBCUO_UPDATELASTROW) != 0 holds while
        /// (flags &amp; BBCUO_STABLE) != 0 does not.
        /// </summary>
        public const System.UInt32 BBCUO_CURRENTRECORD = 1u;
        public const System.UInt32 BBCUO_NONE = 0u;
        public const System.UInt32 BBCUO_OPTIMIZECACHESIZE = 32u;
        public const System.UInt32 BBCUO_REST = 4u;
        public const System.UInt32 BBCUO_RETAINLEVELOFFIRSTRECORDGROUPITEM = 64u;
        public const System.UInt32 BBCUO_STABLE = 2u;
        public const System.UInt32 BBCUO_UPDATELASTROW = 8u;
        public const System.UInt32 BBCUO_UPDATEVISIBLEROWCOUNT = 16u;
        /// <summary>
        /// Here AUTO and NONE are both 0u, and CURRENTRECORD 1u and STABLE 2u use the same bits as
        /// BBCUO_CURRENTRECORD and BBCUO_STABLE, so those two bits read the same under either
        /// prefix.
        /// </summary>
        public const System.UInt32 BBFBO_AUTO = 0u;
        public const System.UInt32 BBFBO_CURRENTRECORD = 1u;
        public const System.UInt32 BBFBO_NONE = 0u;
        public const System.UInt32 BBFBO_STABLE = 2u;
        public const System.UInt32 BBGCREO_AUTO = 0u;
        public const System.UInt32 BBGCREO_EXCLUDECAPTIONAREA = 1u;
        public const System.UInt32 BBGCREO_NONE = 0u;
        /// <summary>
        /// AUTO equals CONSIDERCOLORCONDITION (1u), so asking for the automatic setting means
        /// asking for the colour condition to be considered.
        /// </summary>
        public const System.UInt32 BBGCS_AUTO = 1u;
        public const System.UInt32 BBGCS_CONSIDERCOLORCONDITION = 1u;
        public const System.UInt32 BBGCS_NONE = 0u;
        public const System.UInt32 BBP_CMM_ALL = 1u;
        public const System.UInt32 BBP_CMM_CONTROL = 2u;
        /// <summary>
        /// Browser notification codes: 26 distinct values filling 61441 to 61466 with no gaps. They
        /// are listed by name, not by value, so scan the whole block before picking a free number.
        /// These are equality codes, not bits; ORing two of them gives an unrelated number.
        /// </summary>
        public const int BBRWN_AUTOREFRESH = 61450;
        public const int BBRWN_CAPTIONCLICK = 61446;
        public const int BBRWN_CAPTIONDOUBLECLICK = 61449;
        /// <summary>
        /// 61441 to 61444 are reused further down by the HT* hit-test codes, and 61441 and 61442 by
        /// BCEN_CHOICEOPEN and BCEN_CHOICECLOSE, so these numbers mean nothing without knowing
        /// which group the value came from.
        /// </summary>
        public const int BBRWN_CELLCLICK = 61456;
        public const int BBRWN_CELLDOUBLECLICK = 61442;
        public const int BBRWN_CELLDRAG = 61454;
        public const int BBRWN_CELLDRAGSELECT = 61462;
        public const int BBRWN_CELLEDIT = 61443;
        public const int BBRWN_CELLGROUPCLICK = 61465;
        public const int BBRWN_CELLGROUPDOUBLECLICK = 61466;
        public const int BBRWN_CELLGROUPMOVE = 61463;
        public const int BBRWN_CELLGROUPRESIZE = 61464;
        public const int BBRWN_CELLSELECT = 61441;
        public const int BBRWN_CELLTOOLTIP = 61455;
        public const int BBRWN_COLUMNMOVE = 61444;
        public const int BBRWN_COLUMNRESIZE = 61445;
        public const int BBRWN_DRAWVALUE = 61448;
        public const int BBRWN_FOOTERCLICK = 61452;
        public const int BBRWN_FOOTERDOUBLECLICK = 61453;
        public const int BBRWN_RECORDAPPEND = 61451;
        public const int BBRWN_RECORDGROUPCLICK = 61458;
        public const int BBRWN_RECORDGROUPDOUBLECLICK = 61459;
        public const int BBRWN_RECORDGROUPITEMCLOSE = 61461;
        public const int BBRWN_RECORDGROUPITEMOPEN = 61460;
        public const int BBRWN_ROWRESIZE = 61447;
        public const int BBRWN_ROWSELECT = 61457;
        public const System.UInt32 BBSRO_IGNORECOLLAPSEDRECORDGROUPS = 1u;
        public const System.UInt32 BBSRO_NONE = 0u;
        /// <summary>
        /// Positions inside a BCB array: the top level runs 1 to 3, with BCB_ITEMCOUNT 3 equal to
        /// the highest position. Each BCB_COLUMNLIST entry has its own positions 1 to 7, with
        /// BCB_COLUMNLIST_ITEMCOUNT 7 equal to FREEZEAREA. No position is 0, so indexing starts at
        /// 1.
        /// </summary>
        public const int BCB_CAPTIONHEIGHT = 1;
        public const int BCB_COLUMNLIST = 3;
        public const int BCB_COLUMNLIST_CLIPAREA = 5;
        public const int BCB_COLUMNLIST_CLIPLEFT = 6;
        public const int BCB_COLUMNLIST_COLUMN = 1;
        public const int BCB_COLUMNLIST_FLAGS = 4;
        public const int BCB_COLUMNLIST_FREEZEAREA = 7;
        public const int BCB_COLUMNLIST_ITEMCOUNT = 7;
        public const int BCB_COLUMNLIST_LEFT = 2;
        public const int BCB_COLUMNLIST_RIGHT = 3;
        public const int BCB_FOOTERHEIGHT = 2;
        public const int BCB_ITEMCOUNT = 3;
        /// <summary>
        /// Bits 1u and 2u; a column that is both last overall and last in its group carries 3u.
        /// </summary>
        public const System.UInt32 BCBCLF_LASTCOLUMN = 1u;
        public const System.UInt32 BCBCLF_LASTCOLUMNINGROUP = 2u;
        public const int BCDD_NAME = 1;
        public const int BCDD_VALUE = 2;
        /// <summary>
        /// Drag phases numbered 1 to 7 (START 1, OVER 2, DROP 3, END 4, CANCEL 5, ENTER 6, LEAVE
        /// 7). These are alternatives, not bits, so a handler matches one value at a time.
        /// </summary>
        public const int BCDM_DRAGCANCEL = 5;
        public const int BCDM_DRAGEND = 4;
        public const int BCDM_DRAGENTER = 6;
        public const int BCDM_DRAGLEAVE = 7;
        public const int BCDM_DRAGOVER = 2;
        public const int BCDM_DRAGSTART = 1;
        public const int BCDM_DROP = 3;
        /// <summary>
        /// Cell-group move messages 1 to 5. The matching BCGMR_ results below start at 0 for
        /// UNDEFINED, so an int left at its default of 0 reads as undefined rather than as valid or
        /// invalid.
        /// </summary>
        public const int BCGMM_ABORT = 5;
        public const int BCGMM_CHECKCELL = 2;
        public const int BCGMM_FINISH = 4;
        public const int BCGMM_FINISHREQUEST = 3;
        public const int BCGMM_START = 1;
        public const int BCGMR_ABORT = 3;
        public const int BCGMR_INVALID = 2;
        public const int BCGMR_UNDEFINED = 0;
        public const int BCGMR_VALID = 1;
        /// <summary>
        /// The resize messages run 1 to 6 and add GETINFOTEXT at 3, which moves FINISHREQUEST,
        /// FINISH and ABORT one step later than in the move set above. A move code therefore cannot
        /// be reused as a resize code. The BCGRR_ results lack an ABORT value.
        /// </summary>
        public const int BCGRM_ABORT = 6;
        public const int BCGRM_CHECKCELL = 2;
        public const int BCGRM_FINISH = 5;
        public const int BCGRM_FINISHREQUEST = 4;
        public const int BCGRM_GETINFOTEXT = 3;
        public const int BCGRM_START = 1;
        public const int BCGRR_INVALID = 2;
        public const int BCGRR_UNDEFINED = 0;
        public const int BCGRR_VALID = 1;
        /// <summary>
        /// Edge bits LEFT 1, TOP 2, RIGHT 4 and BOTTOM 8; all four together are 15, and NONE 0
        /// means no edge is touched.
        /// </summary>
        public const System.UInt32 BCGRTE_BOTTOM = 8u;
        public const System.UInt32 BCGRTE_LEFT = 1u;
        public const System.UInt32 BCGRTE_NONE = 0u;
        public const System.UInt32 BCGRTE_RIGHT = 4u;
        public const System.UInt32 BCGRTE_TOP = 2u;
        public const int BCHECKTOUCHEDAREATIMER = 64191;
        /// <summary>
        /// Area codes 1 to 6 are alternatives. BCM_ITEM_MENU 1 and BCM_ITEM_ENABLED 2 are positions
        /// within an item and share numbers with CAPTION and DATA.
        /// </summary>
        public const int BCM_CAPTION = 1;
        public const int BCM_DATA = 2;
        public const int BCM_FOOTER = 3;
        public const int BCM_ITEM_ENABLED = 2;
        public const int BCM_ITEM_MENU = 1;
        public const int BCM_RECORDGROUP = 6;
        public const int BCM_SELECTOR = 4;
        public const int BCM_TITLE = 5;
        public const int BCMM_AREASENSITIVE = 1;
        public const int BCMM_DATASENSITIVE = 2;
        /// <summary>
        /// Event-mask bits: all 28 values from 2^0 (CELLSELECT) to 2^27 (CELLGROUPDOUBLECLICK)
        /// appear exactly once, so ORing every BCOCM_ flag gives 268435455. Most have a BBRWN_
        /// notification of the same name; for example, a mask of CELLCLICK | CELLDOUBLECLICK = 2 |
        /// 4 = 6 covers both cell-click codes.
        /// </summary>
        public const System.UInt32 BCOCM_CAPTIONCLICK = 256u;
        public const System.UInt32 BCOCM_CAPTIONDOUBLECLICK = 512u;
        public const System.UInt32 BCOCM_CELLCLICK = 2u;
        public const System.UInt32 BCOCM_CELLDOUBLECLICK = 4u;
        public const System.UInt32 BCOCM_CELLDRAGDROP = 32768u;
        public const System.UInt32 BCOCM_CELLDRAGSELECT = 8388608u;
        public const System.UInt32 BCOCM_CELLEDIT = 8u;
        public const System.UInt32 BCOCM_CELLGROUPCLICK = 67108864u;
        public const System.UInt32 BCOCM_CELLGROUPDOUBLECLICK = 134217728u;
        public const System.UInt32 BCOCM_CELLGROUPMOVE = 16777216u;
        public const System.UInt32 BCOCM_CELLGROUPRESIZE = 33554432u;
        public const System.UInt32 BCOCM_CELLSELECT = 1u;
        public const System.UInt32 BCOCM_CELLTOOLTIP = 16u;
        public const System.UInt32 BCOCM_COLUMNMOVE = 32u;
        public const System.UInt32 BCOCM_COLUMNRESIZE = 64u;
        public const System.UInt32 BCOCM_CONTROLFOCUSCHANGE = 8192u;
        public const System.UInt32 BCOCM_DRAWVALUE = 4096u;
        public const System.UInt32 BCOCM_FOOTERCLICK = 1024u;
        public const System.UInt32 BCOCM_FOOTERDOUBLECLICK = 2048u;
        public const System.UInt32 BCOCM_RECORDAPPEND = 16384u;
        public const System.UInt32 BCOCM_RECORDGROUPCLICK = 524288u;
        public const System.UInt32 BCOCM_RECORDGROUPDOUBLECLICK = 1048576u;
        public const System.UInt32 BCOCM_RECORDGROUPITEMCLOSE = 4194304u;
        public const System.UInt32 BCOCM_RECORDGROUPITEMOPEN = 2097152u;
        public const System.UInt32 BCOCM_ROWRESIZE = 128u;
        public const System.UInt32 BCOCM_ROWSELECT = 65536u;
        public const System.UInt32 BCOCM_SELECTORCLICK = 131072u;
        public const System.UInt32 BCOCM_SELECTORDOUBLECLICK = 262144u;
        /// <summary>
        /// FIRST 65534 and LAST 65535 sit at the top of the unsigned 16-bit range; LAST also equals
        /// BRANGE_MAX.
        /// </summary>
        public const int BCOLUMN_FIRST = 65534;
        public const int BCOLUMN_LAST = 65535;
        /// <summary>
        /// AUTO is 0, below MIN 4, so it cannot be confused with a real width. Code that clamps a
        /// width to 4..10000 must check for AUTO first, because clamping 0 would turn it into 4.
        /// </summary>
        public const int BCOLUMNWIDTH_AUTO = 0;
        public const int BCOLUMNWIDTH_MAX = 10000;
        public const int BCOLUMNWIDTH_MIN = 4;
        public const System.UInt32 BDCGIO_INCELLGROUPMOVING = 1u;
        public const System.UInt32 BDCGIO_NONE = 0u;
        /// <summary>
        /// Property numbers in two bands: data-item properties in
        /// BDCP_DATAITEMFIRST..BDCP_DATAITEMLAST (1..99) and record-item properties in
        /// BDCP_RECORDITEMFIRST..BDCP_RECORDITEMLAST (100..199). A band test sorts any number; for
        /// example, RECORD_ROWHEIGHT 106 satisfies 100 &lt;= n &lt;= 199. Only 1 to 6 and 100 to
        /// 109 are named.
        /// </summary>
        public const int BDCP_DATA_COLORSPEC = 4;
        public const int BDCP_DATA_DELETED = 3;
        public const int BDCP_DATA_FONTSPEC = 5;
        public const int BDCP_DATA_SELECTED = 6;
        public const int BDCP_DATA_TEXTVALUE = 2;
        public const int BDCP_DATA_VALUE = 1;
        public const int BDCP_DATAITEMFIRST = 1;
        public const int BDCP_DATAITEMLAST = 99;
        public const int BDCP_RECORD_COLORSPEC = 104;
        public const int BDCP_RECORD_DELETED = 102;
        public const int BDCP_RECORD_EOF = 103;
        public const int BDCP_RECORD_FONTSPEC = 105;
        public const int BDCP_RECORD_RECNO = 100;
        public const int BDCP_RECORD_RECORDGROUPHEADER = 109;
        public const int BDCP_RECORD_RECORDGROUPITEM = 108;
        public const int BDCP_RECORD_ROWHEIGHT = 106;
        public const int BDCP_RECORD_ROWNO = 101;
        public const int BDCP_RECORD_SELECTORCOLORSPEC = 107;
        public const int BDCP_RECORDITEMFIRST = 100;
        public const int BDCP_RECORDITEMLAST = 199;
        /// <summary>
        /// SERVER 1, CLIENT 2 and DRAGALLFIELDSOFSERVER 4 are distinct powers of two, so they can
        /// be ORed; for example, SERVER | DRAGALLFIELDSOFSERVER = 5.
        /// </summary>
        public const int BDDM_CLIENT = 2;
        public const int BDDM_DRAGALLFIELDSOFSERVER = 4;
        public const int BDDM_SERVER = 1;
        /// <summary>
        /// Positions 1 to 7, with BDI_ITEMS 7 equal to the last position, GRIDSPEC. The first six
        /// mirror BDCP_DATA_* 1 to 6 name for name and value for value.
        /// </summary>
        public const int BDI_COLORSPEC = 4;
        public const int BDI_DELETED = 3;
        public const int BDI_FONTSPEC = 5;
        public const int BDI_GRIDSPEC = 7;
        public const int BDI_ITEMS = 7;
        public const int BDI_SELECTED = 6;
        public const int BDI_TEXTVALUE = 2;
        public const int BDI_VALUE = 1;
        public const int BDRAGSELECTIONINTERMITTIMER = 64190;
        public const int BDRAGSTAYTIMER = 64189;
        /// <summary>
        /// Five prefixes below (BECC, BEEC, BEFC, BEGC, BESC) use the same bit layout: OWN 1,
        /// COLUMN_ALL 2, COLUMN_OPEN 4, COLUMN_VISIBLE 8. A value built from one prefix therefore
        /// has identical bits under any of the others, e.g. OWN | COLUMN_VISIBLE = 9 in every
        /// group.
        /// </summary>
        public const System.UInt32 BECC_COLUMN_ALL = 2u;
        public const System.UInt32 BECC_COLUMN_OPEN = 4u;
        public const System.UInt32 BECC_COLUMN_VISIBLE = 8u;
        public const System.UInt32 BECC_OWN = 1u;
        /// <summary>
        /// Navigation flags that use all 32 bits of the word: each bit from 1 to 2^31 belongs to
        /// exactly one name, and NONE is 0. A new flag cannot be added without widening the type or
        /// reusing a bit. Return uses 1 to 4, the arrow keys use 8 to 1048576 in threes (plain,
        /// CTRL, EMPTY), and paging, Home, End and the mouse wheel take the rest.
        /// </summary>
        public const System.UInt32 BECF_NONE = 0u;
        public const System.UInt32 BECF_ONARROWDOWN_CTRL_MOVETONEXTROW = 128u;
        public const System.UInt32 BECF_ONARROWDOWN_EMPTY_MOVETONEXTROW = 256u;
        public const System.UInt32 BECF_ONARROWDOWN_MOVETONEXTROW = 64u;
        public const System.UInt32 BECF_ONARROWLEFT_CTRL_MOVETOPREVIOUSEDITABLECELL = 8192u;
        public const System.UInt32 BECF_ONARROWLEFT_CTRL_MOVETOPREVIOUSSELECTABLECELL = 1024u;
        public const System.UInt32 BECF_ONARROWLEFT_EMPTY_MOVETOPREVIOUSEDITABLECELL = 16384u;
        public const System.UInt32 BECF_ONARROWLEFT_EMPTY_MOVETOPREVIOUSSELECTABLECELL = 2048u;
        public const System.UInt32 BECF_ONARROWLEFT_MOVETOPREVIOUSEDITABLECELL = 4096u;
        public const System.UInt32 BECF_ONARROWLEFT_MOVETOPREVIOUSSELECTABLECELL = 512u;
        public const System.UInt32 BECF_ONARROWRIGHT_CTRL_MOVETONEXTEDITABLECELL = 524288u;
        public const System.UInt32 BECF_ONARROWRIGHT_CTRL_MOVETONEXTSELECTABLECELL = 65536u;
        public const System.UInt32 BECF_ONARROWRIGHT_EMPTY_MOVETONEXTEDITABLECELL = 1048576u;
        public const System.UInt32 BECF_ONARROWRIGHT_EMPTY_MOVETONEXTSELECTABLECELL = 131072u;
        public const System.UInt32 BECF_ONARROWRIGHT_MOVETONEXTEDITABLECELL = 262144u;
        public const System.UInt32 BECF_ONARROWRIGHT_MOVETONEXTSELECTABLECELL = 32768u;
        public const System.UInt32 BECF_ONARROWUP_CTRL_MOVETOPREVIOUSROW = 16u;
        public const System.UInt32 BECF_ONARROWUP_EMPTY_MOVETOPREVIOUSROW = 32u;
        public const System.UInt32 BECF_ONARROWUP_MOVETOPREVIOUSROW = 8u;
        public const System.UInt32 BECF_ONEND_CTRL_MOVETOLASTEDITABLECELL = 1073741824u;
        public const System.UInt32 BECF_ONEND_CTRL_MOVETOLASTSELECTABLECELL = 268435456u;
        public const System.UInt32 BECF_ONEND_MOVETOLASTEDITABLECELL = 536870912u;
        public const System.UInt32 BECF_ONEND_MOVETOLASTSELECTABLECELL = 134217728u;
        public const System.UInt32 BECF_ONHOME_CTRL_MOVETOFIRSTEDITABLECELL = 67108864u;
        public const System.UInt32 BECF_ONHOME_CTRL_MOVETOFIRSTSELECTABLECELL = 16777216u;
        public const System.UInt32 BECF_ONHOME_MOVETOFIRSTEDITABLECELL = 33554432u;
        public const System.UInt32 BECF_ONHOME_MOVETOFIRSTSELECTABLECELL = 8388608u;
        /// <summary>
        /// 2147483648 is 2^31, the top bit. It exceeds int.MaxValue (2147483647), so the group must
        /// be uint; converting it to int needs an unchecked cast and gives -2147483648.
        /// </summary>
        public const System.UInt32 BECF_ONMOUSEWHEEL_MOVETOROW = 2147483648u;
        public const System.UInt32 BECF_ONPAGEDOWN_MOVETONEXTPAGE = 4194304u;
        public const System.UInt32 BECF_ONPAGEUP_MOVETOPREVIOUSPAGE = 2097152u;
        public const System.UInt32 BECF_ONRETURN_MOVETOEDITABLECELL = 2u;
        public const System.UInt32 BECF_ONRETURN_MOVETOROW = 4u;
        public const System.UInt32 BECF_ONRETURN_MOVETOSELECTABLECELL = 1u;
        /// <summary>
        /// Action codes 1 to 8 are alternatives, while the BEDIT_FLAG_ values 1, 2 and 4 are bits.
        /// The two sets overlap in value (BEDIT_CREATE and BEDIT_FLAG_SAVEVALUE are both 1), so
        /// only the parameter a value is passed in decides how it is read.
        /// </summary>
        public const int BEDIT_CALCULATE = 8;
        public const int BEDIT_CANCEL = 4;
        public const int BEDIT_COMMIT = 7;
        public const int BEDIT_CREATE = 1;
        public const int BEDIT_END = 3;
        public const int BEDIT_FLAG_CALCULATEEDITRECT = 4;
        public const int BEDIT_FLAG_SAVEVALUE = 1;
        public const int BEDIT_FLAG_SETVALUE = 2;
        public const int BEDIT_HIDE = 6;
        public const int BEDIT_INIT = 2;
        public const int BEDIT_SHOW = 5;
        public const System.UInt32 BEEC_COLUMN_ALL = 2u;
        public const System.UInt32 BEEC_COLUMN_OPEN = 4u;
        public const System.UInt32 BEEC_COLUMN_VISIBLE = 8u;
        public const System.UInt32 BEEC_OWN = 1u;
        public const System.UInt32 BEFC_COLUMN_ALL = 2u;
        public const System.UInt32 BEFC_COLUMN_OPEN = 4u;
        public const System.UInt32 BEFC_COLUMN_VISIBLE = 8u;
        public const System.UInt32 BEFC_OWN = 1u;
        public const System.UInt32 BEGC_COLUMN_ALL = 2u;
        public const System.UInt32 BEGC_COLUMN_OPEN = 4u;
        public const System.UInt32 BEGC_COLUMN_VISIBLE = 8u;
        public const System.UInt32 BEGC_OWN = 1u;
        public const System.UInt32 BESC_COLUMN_ALL = 2u;
        public const System.UInt32 BESC_COLUMN_OPEN = 4u;
        public const System.UInt32 BESC_COLUMN_VISIBLE = 8u;
        public const System.UInt32 BESC_OWN = 1u;
        /// <summary>
        /// Start triggers for editing: bits 1 to 64, plus PERMANENT in the top bit 2^31. For
        /// example, RETURN | F2 | DOUBLECLICK = 1 | 4 | 32 = 37.
        /// </summary>
        public const System.UInt32 BESF_NONE = 0u;
        public const System.UInt32 BESF_ONKEY_CHAR = 8u;
        public const System.UInt32 BESF_ONKEY_DELETE = 2u;
        public const System.UInt32 BESF_ONKEY_F2 = 4u;
        public const System.UInt32 BESF_ONKEY_RETURN = 1u;
        public const System.UInt32 BESF_ONMOUSE_BUTTONDOWN = 16u;
        public const System.UInt32 BESF_ONMOUSE_BUTTONUP = 64u;
        public const System.UInt32 BESF_ONMOUSE_DOUBLECLICK = 32u;
        public const System.UInt32 BESF_PERMANENT = 2147483648u;
        /// <summary>
        /// Browser feature bits: 30 names taking each bit from 2^0 (SELECTOR) to 2^29
        /// (CELLGROUPSIMPLIFIEDACTION) exactly once, leaving bits 30 and 31 free. For example,
        /// EDITABLE | AUTOAPPEND = 8192 | 2048 = 10240, and (flags &amp; BF_EDITABLE) != 0 tests
        /// one feature.
        /// </summary>
        public const System.UInt32 BF_AUTOAPPEND = 2048u;
        public const System.UInt32 BF_AUTOCAPTIONHEIGHT = 16u;
        public const System.UInt32 BF_AUTOFOOTERHEIGHT = 32u;
        public const System.UInt32 BF_AUTOTITLEHEIGHT = 8u;
        public const System.UInt32 BF_CAPTIONCLICKABLE = 512u;
        public const System.UInt32 BF_CAPTIONSORTMARKER = 33554432u;
        public const System.UInt32 BF_CELLGROUPMOVABLE = 4194304u;
        public const System.UInt32 BF_CELLGROUPRESIZABLE = 8388608u;
        public const System.UInt32 BF_CELLGROUPSELECTABLE = 268435456u;
        public const System.UInt32 BF_CELLGROUPSIMPLIFIEDACTION = 536870912u;
        public const System.UInt32 BF_COLUMNMOVABLE = 128u;
        public const System.UInt32 BF_COLUMNRESIZABLE = 256u;
        public const System.UInt32 BF_DATACACHE = 524288u;
        public const System.UInt32 BF_DRAGSELECTION = 1048576u;
        public const System.UInt32 BF_EDITABLE = 8192u;
        public const System.UInt32 BF_GRIDINEMPTYAREA = 2u;
        public const System.UInt32 BF_INACTIVESELECTION = 4u;
        public const System.UInt32 BF_RECORDFILTER = 67108864u;
        public const System.UInt32 BF_RECORDGROUPROWHEIGHTVARIABLE = 16777216u;
        public const System.UInt32 BF_ROWHEIGHTVARIABLE = 64u;
        public const System.UInt32 BF_ROWRESIZABLE = 1024u;
        public const System.UInt32 BF_SELECTOR = 1u;
        public const System.UInt32 BF_SERVERCHILDREN = 32768u;
        public const System.UInt32 BF_SERVERFILTER = 262144u;
        public const System.UInt32 BF_SERVERORDERACTIVE = 16384u;
        public const System.UInt32 BF_SERVERRECORDSAVE = 65536u;
        public const System.UInt32 BF_SERVERROWSUPPORT = 2097152u;
        public const System.UInt32 BF_SERVERSQLSELECT = 134217728u;
        public const System.UInt32 BF_SERVERSUSPENDCHILDREN = 131072u;
        public const System.UInt32 BF_SKIPEOF = 4096u;
        /// <summary>
        /// Area numbers where CAPTION, FOOTER, SELECTOR and TITLE all equal 4 and 2 is unnamed. A
        /// comparison against any one of those four names matches all four areas.
        /// </summary>
        public const int BGAS_CAPTION = 4;
        public const int BGAS_DATA = 1;
        public const int BGAS_FOOTER = 4;
        public const int BGAS_INFO = 0;
        public const int BGAS_RECORDGROUP = 3;
        public const int BGAS_SELECTOR = 4;
        public const int BGAS_TITLE = 4;
        /// <summary>
        /// Point-position bits with derived masks: TOUCHEDGE 30 = LEFT 2 | RIGHT 4 | TOP 8 | BOTTOM
        /// 16, TOUCHHORIZONTALEDGE 6 = 2 | 4 (left and right), TOUCHVERTICALEDGE 24 = 8 | 16, and
        /// RESIZABLE 96 = 32 | 64. Testing (value &amp; 30) != 0 asks whether any edge is touched.
        /// </summary>
        public const System.UInt32 BGCGFPO_POINTINSIDE = 1u;
        public const System.UInt32 BGCGFPO_POINTTOUCHBOTTOMEDGE = 16u;
        public const System.UInt32 BGCGFPO_POINTTOUCHEDGE = 30u;
        public const System.UInt32 BGCGFPO_POINTTOUCHHORIZONTALEDGE = 6u;
        public const System.UInt32 BGCGFPO_POINTTOUCHLEFTEDGE = 2u;
        public const System.UInt32 BGCGFPO_POINTTOUCHRIGHTEDGE = 4u;
        public const System.UInt32 BGCGFPO_POINTTOUCHTOPEDGE = 8u;
        public const System.UInt32 BGCGFPO_POINTTOUCHVERTICALEDGE = 24u;
        public const System.UInt32 BGCGFPO_RESIZABLE = 96u;
        public const System.UInt32 BGCGFPO_RESIZABLEHORIZONTAL = 32u;
        public const System.UInt32 BGCGFPO_RESIZABLEVERTICAL = 64u;
        public const System.UInt32 BGCGFPO_SUBSEARCH = 128u;
        public const System.UInt32 BGCGFPO_TOPLEVEL = 256u;
        /// <summary>
        /// Format-copy options. The group masks are sums of their FORMAT_ bits: GENERAL 32764 is 4
        /// through 16384, DATA 2064384 is 32768 through 1048576, CAPTION 14680064 is 2097152 |
        /// 4194304 | 8388608, and FOOTER 117440512 is 16777216 | 33554432 | 67108864. ALL 134217724
        /// is the sum of those four masks, and AUTO 134217725 is ALL | ALLCOLUMNS 1; OPENCOLUMNS 2
        /// is not in AUTO.
        /// </summary>
        public const System.UInt32 BGFFCO_ALLCOLUMNS = 1u;
        public const System.UInt32 BGFFCO_AUTO = 134217725u;
        public const System.UInt32 BGFFCO_FORMAT_AUTOEDIT = 4u;
        public const System.UInt32 BGFFCO_FORMAT_CAPTION = 2097152u;
        public const System.UInt32 BGFFCO_FORMAT_CAPTIONVIEW = 4194304u;
        public const System.UInt32 BGFFCO_FORMAT_CAPTIONVISIBLE = 8388608u;
        public const System.UInt32 BGFFCO_FORMAT_DATAVIEW = 32768u;
        public const System.UInt32 BGFFCO_FORMAT_EDITABLE = 8u;
        public const System.UInt32 BGFFCO_FORMAT_EDITCLOSEFLAGS = 16u;
        public const System.UInt32 BGFFCO_FORMAT_EDITSTARTFLAGS = 32u;
        public const System.UInt32 BGFFCO_FORMAT_FIELDSPEC = 64u;
        public const System.UInt32 BGFFCO_FORMAT_FOOTER = 16777216u;
        public const System.UInt32 BGFFCO_FORMAT_FOOTERVIEW = 33554432u;
        public const System.UInt32 BGFFCO_FORMAT_FOOTERVISIBLE = 67108864u;
        public const System.UInt32 BGFFCO_FORMAT_HEIGHTVARIABLE = 128u;
        public const System.UInt32 BGFFCO_FORMAT_MOVABLE = 256u;
        public const System.UInt32 BGFFCO_FORMAT_RESIZABLE = 512u;
        public const System.UInt32 BGFFCO_FORMAT_SELECTABLE = 1024u;
        public const System.UInt32 BGFFCO_FORMAT_SUSPENDEMPTYVALUES = 65536u;
        public const System.UInt32 BGFFCO_FORMAT_TEXTFORMAT = 131072u;
        public const System.UInt32 BGFFCO_FORMAT_TOOLTIPTEXT = 2048u;
        public const System.UInt32 BGFFCO_FORMAT_VALUETRANSFORMLIST = 262144u;
        public const System.UInt32 BGFFCO_FORMAT_VIEWEMPTYVALUEAS = 524288u;
        public const System.UInt32 BGFFCO_FORMAT_VIEWVALUEAS = 1048576u;
        public const System.UInt32 BGFFCO_FORMAT_WIDTH = 4096u;
        public const System.UInt32 BGFFCO_FORMAT_WIDTHMAX = 8192u;
        public const System.UInt32 BGFFCO_FORMAT_WIDTHMIN = 16384u;
        public const System.UInt32 BGFFCO_FORMATSETTINGS_ALL = 134217724u;
        public const System.UInt32 BGFFCO_FORMATSETTINGS_CAPTION = 14680064u;
        public const System.UInt32 BGFFCO_FORMATSETTINGS_DATA = 2064384u;
        public const System.UInt32 BGFFCO_FORMATSETTINGS_FOOTER = 117440512u;
        public const System.UInt32 BGFFCO_FORMATSETTINGS_GENERAL = 32764u;
        public const System.UInt32 BGFFCO_NONE = 0u;
        public const System.UInt32 BGFFCO_OPENCOLUMNS = 2u;
        public const System.UInt32 BGTO_NONE = 0u;
        public const System.UInt32 BGTO_RECORDGROUP_OPEN = 1u;
        public const int BHANDLE_BROWSER = 0;
        public const int BHANDLE_SCROLLBAR_HORIZONTAL = 2;
        public const int BHANDLE_SCROLLBAR_VERTICAL = 1;
        /// <summary>
        /// Two numberings share this prefix: status codes NONE 0 to INREADPROCESS 4, and positions
        /// ITEM_VALUE 1 to ITEM_DATA 4 inside an info item. BINFO_ITEMS and BINFO_ITEM_ITEMS both
        /// equal 4, the last position.
        /// </summary>
        public const int BINFO_INREADPROCESS = 4;
        public const int BINFO_ITEM_DATA = 4;
        public const int BINFO_ITEM_HEIGHT = 3;
        public const int BINFO_ITEM_ITEMS = 4;
        public const int BINFO_ITEM_VALUE = 1;
        public const int BINFO_ITEM_VIEWSTYLE = 2;
        public const int BINFO_ITEMS = 4;
        public const int BINFO_NONE = 0;
        public const int BINFO_NORECORDS = 3;
        public const int BINFO_NOSERVER = 1;
        public const int BINFO_SERVERNOTUSED = 2;
        /// <summary>
        /// Group-removal and group-insertion use the low bits 1 and 2, while the four insert
        /// positions sit higher, at 65536 to 524288. A move can therefore combine, for example,
        /// INSERTINGROUP | INSERTRIGHT = 2 | 131072 = 131074.
        /// </summary>
        public const System.UInt32 BMCMF_INSERTFIRST = 262144u;
        public const System.UInt32 BMCMF_INSERTINGROUP = 2u;
        public const System.UInt32 BMCMF_INSERTLAST = 524288u;
        public const System.UInt32 BMCMF_INSERTLEFT = 65536u;
        public const System.UInt32 BMCMF_INSERTRIGHT = 131072u;
        public const System.UInt32 BMCMF_NONE = 0u;
        public const System.UInt32 BMCMF_REMOVEFROMGROUP = 1u;
        public const System.UInt32 BOFVRO_AUTO = 0u;
        public const System.UInt32 BOFVRO_CENTERCURRENTROW = 2u;
        public const System.UInt32 BOFVRO_NONE = 0u;
        public const System.UInt32 BOFVRO_RETAINCURRENTROWWHENPOSSIBLE = 1u;
        /// <summary>
        /// BPF_SELECT_MASK 32767 covers bits 0 to 14, exactly the fifteen SELECT* flags, so flags
        /// &amp; BPF_SELECT_MASK keeps only the selection part. For example, (BPF_EDIT |
        /// BPF_SELECTSINGLE) = 1048576 | 4 = 1048580, and masking leaves 4. Bit 32768 is unnamed;
        /// the other flags start at 65536.
        /// </summary>
        public const System.UInt32 BPF_CELLCLICKONUP = 4194304u;
        public const System.UInt32 BPF_DRAGSELECTION = 16777216u;
        public const System.UInt32 BPF_DRAGSELECTIONINTERMIT = 8388608u;
        public const System.UInt32 BPF_EDIT = 1048576u;
        public const System.UInt32 BPF_NEXTEDITABLECELLBYFOCUS = 524288u;
        public const System.UInt32 BPF_NEXTSELECTABLECELLBYFOCUS = 131072u;
        public const System.UInt32 BPF_NOAUTOEDIT = 2097152u;
        public const System.UInt32 BPF_PREVIOUSEDITABLECELLBYFOCUS = 262144u;
        public const System.UInt32 BPF_PREVIOUSSELECTABLECELLBYFOCUS = 65536u;
        public const System.UInt32 BPF_SELECT_MASK = 32767u;
        public const System.UInt32 BPF_SELECTBLOCK = 8u;
        public const System.UInt32 BPF_SELECTBOUNDARYCOLUMN = 16384u;
        public const System.UInt32 BPF_SELECTBOUNDARYROW = 8192u;
        public const System.UInt32 BPF_SELECTCLEAR = 1u;
        public const System.UInt32 BPF_SELECTCLEARLINE = 4096u;
        public const System.UInt32 BPF_SELECTCLEARSINGLE = 2u;
        public const System.UInt32 BPF_SELECTCOLUMN = 128u;
        public const System.UInt32 BPF_SELECTCOLUMNBLOCK = 256u;
        public const System.UInt32 BPF_SELECTINIT = 32u;
        public const System.UInt32 BPF_SELECTLINE = 512u;
        public const System.UInt32 BPF_SELECTLINEBLOCK = 1024u;
        public const System.UInt32 BPF_SELECTNOCHANGE = 64u;
        public const System.UInt32 BPF_SELECTONUP = 2048u;
        public const System.UInt32 BPF_SELECTSINGLE = 4u;
        public const System.UInt32 BPF_SELECTTOGGLE = 16u;
        public const System.UInt32 BPF_SKIPINTERNAL = 33554432u;
        /// <summary>
        /// State bits: fourteen names on bits 2^0 to 2^13, so all of them together make 16383.
        /// Several can be set at once, e.g. INREFRESH | INUSE = 32 | 8 = 40.
        /// </summary>
        public const System.UInt32 BPS_INAUTOREFRESH = 64u;
        public const System.UInt32 BPS_INCLOSECOLUMN = 128u;
        public const System.UInt32 BPS_INCLOSERECORDGROUP = 8192u;
        public const System.UInt32 BPS_INEDITCANCEL = 1024u;
        public const System.UInt32 BPS_INEDITCLOSE = 512u;
        public const System.UInt32 BPS_INEDITSTART = 256u;
        public const System.UInt32 BPS_INKEYCLICK = 2u;
        public const System.UInt32 BPS_INMOUSECLICK = 1u;
        public const System.UInt32 BPS_INOPENCOLUMN = 16u;
        public const System.UInt32 BPS_INOPENRECORDGROUP = 4096u;
        public const System.UInt32 BPS_INRECALCULATE = 4u;
        public const System.UInt32 BPS_INREFRESH = 32u;
        public const System.UInt32 BPS_INSCROLLDATA = 2048u;
        public const System.UInt32 BPS_INUSE = 8u;
        public const int BRANGE_MAX = 65535;
        public const System.UInt32 BRCGO_HORIZONTAL = 1u;
        public const System.UInt32 BRCGO_TOUCHEDEDGEBOTTOM = 32u;
        public const System.UInt32 BRCGO_TOUCHEDEDGELEFT = 4u;
        public const System.UInt32 BRCGO_TOUCHEDEDGERIGHT = 8u;
        public const System.UInt32 BRCGO_TOUCHEDEDGETOP = 16u;
        public const System.UInt32 BRCGO_VERTICAL = 2u;
        public const System.UInt32 BRGICSO_CLOSE = 2u;
        public const System.UInt32 BRGICSO_NONE = 0u;
        public const System.UInt32 BRGICSO_OPEN = 1u;
        public const System.UInt32 BRGICSO_REDRAW = 4u;
        public const System.UInt32 BRGUO_REREADDATA = 2u;
        public const System.UInt32 BRGUO_UPDATEGROUPVALUES = 1u;
        /// <summary>
        /// Positions in a record info array, 1 to 11; BRI_ITEMS and BRI_STATUS are both 11, so the
        /// count equals the position of STATUS.
        /// </summary>
        public const int BRI_COLORSPEC = 2;
        public const int BRI_FONTSPEC = 4;
        public const int BRI_GRIDSPEC = 10;
        public const int BRI_ITEMS = 11;
        public const int BRI_RECNO = 1;
        public const int BRI_RECORDGROUPHEADER = 8;
        public const int BRI_RECORDGROUPINFO = 9;
        public const int BRI_RECORDGROUPITEM = 7;
        public const int BRI_ROWHEIGHT = 3;
        public const int BRI_ROWNO = 5;
        public const int BRI_SELECTORCOLORSPEC = 6;
        public const int BRI_STATUS = 11;
        /// <summary>
        /// BRIS_ status bits 1 to 8 may be combined, as may the BRS_ bits below; for example, a
        /// record that is both first and last carries BRS_FIRSTRECORD | BRS_LASTRECORD = 3.
        /// </summary>
        public const System.UInt32 BRIS_DELETED = 2u;
        public const System.UInt32 BRIS_EOF = 1u;
        public const System.UInt32 BRIS_NONE = 0u;
        public const System.UInt32 BRIS_RECORDGROUP = 4u;
        public const System.UInt32 BRIS_RECORDGROUPHEADER = 8u;
        public const System.UInt32 BRS_EOFRECORD = 4u;
        public const System.UInt32 BRS_FIRSTRECORD = 1u;
        public const System.UInt32 BRS_LASTRECORD = 2u;
        /// <summary>
        /// Message numbers in the 4865 to 4869 block. CEM_CHOICEOPEN, CEM_CHOICECLOSE and
        /// CEM_ISCHOICEOPEN further down reuse 4865, 4866 and 4867, the numbers of WM_BBRWDRAGOVER,
        /// WM_BBRWDROPDATA and this constant, so the same number carries different names.
        /// </summary>
        public const int BRWM_EDITDESTROY = 4867;
        /// <summary>
        /// Colour slots 1 to 6, with BSC_ITEM_COUNT 6 equal to the last slot (EOF).
        /// </summary>
        public const int BSC_ACTIVE = 1;
        public const int BSC_DELETED = 5;
        public const int BSC_EOF = 6;
        public const int BSC_INACTIVE = 2;
        public const int BSC_INACTIVESELECTED = 4;
        public const int BSC_ITEM_COUNT = 6;
        public const int BSC_SELECTED = 3;
        public const int BSCROLL_HORIZONTAL_UNIT = 10;
        /// <summary>
        /// Selection entry positions 1 to 6, with BSEL_ITEMCOUNT 6 equal to COLUMNLIST, the last
        /// position.
        /// </summary>
        public const int BSEL_COLUMNLIST = 6;
        public const int BSEL_ITEMCOUNT = 6;
        public const int BSEL_RECFROM = 2;
        public const int BSEL_RECTO = 4;
        public const int BSEL_ROWFROM = 1;
        public const int BSEL_ROWTO = 3;
        public const int BSEL_SETDELETED = 5;
        public const System.UInt32 BSO_AUTO = 1u;
        public const System.UInt32 BSO_NEXTCELLWHENCELLNOTSELECTABLE = 1u;
        public const System.UInt32 BSO_NEXTROWWHENCELLNOTSELECTABLE = 2u;
        public const int BSORTMARKERHEIGHT = 5;
        /// <summary>
        /// Theme slots 1 to 10, with BTHEME_ITEM_COUNT 10 equal to RECORDGROUP, the last slot.
        /// </summary>
        public const int BTHEME_BUTTON = 1;
        public const int BTHEME_CAPTION = 8;
        public const int BTHEME_COMBOBOX = 2;
        public const int BTHEME_EXPLORERBAR = 5;
        public const int BTHEME_FOOTER = 9;
        public const int BTHEME_GLOBALS = 4;
        public const int BTHEME_HEADER = 3;
        public const int BTHEME_ITEM_COUNT = 10;
        public const int BTHEME_RECORDGROUP = 10;
        public const int BTHEME_SELECTOR = 7;
        public const int BTHEME_TITLE = 6;
        /// <summary>
        /// Theme data positions 1 to 5 (ITEM_COUNT 5), with a nested margin array at positions 1 to
        /// 4 (MARGIN_ITEM_COUNT 4). BTHEMEDATA_MARGIN and MARGIN_RIGHT are both 3, but they index
        /// different arrays. MARGIN2 4 and MARGIN3 5 share positions with MARGIN_BOTTOM and
        /// ITEM_COUNT.
        /// </summary>
        public const int BTHEMEDATA_HANDLE = 1;
        public const int BTHEMEDATA_ITEM_COUNT = 5;
        public const int BTHEMEDATA_MARGIN = 3;
        public const int BTHEMEDATA_MARGIN_BOTTOM = 4;
        public const int BTHEMEDATA_MARGIN_ITEM_COUNT = 4;
        public const int BTHEMEDATA_MARGIN_LEFT = 1;
        public const int BTHEMEDATA_MARGIN_RIGHT = 3;
        public const int BTHEMEDATA_MARGIN_TOP = 2;
        public const int BTHEMEDATA_MARGIN2 = 4;
        public const int BTHEMEDATA_MARGIN3 = 5;
        public const System.UInt32 BTHEMEDATA_OPTION_CLOSEHANDLE = 1u;
        public const System.UInt32 BTHEMEDATA_OPTION_NONE = 0u;
        public const int BTHEMEDATA_OPTIONS = 2;
        /// <summary>
        /// Background slots 1 to 4 and foreground slots 1 to 3, each with an ITEMCOUNT equal to its
        /// last slot.
        /// </summary>
        public const int BVB_3DFACE = 3;
        public const int BVB_HIGHLIGHT = 1;
        public const int BVB_ITEMCOUNT = 4;
        public const int BVB_TRANSPARENT = 4;
        public const int BVB_WINDOW = 2;
        public const int BVF_GRAYTEXT = 1;
        public const int BVF_HIGHLIGHTTEXT = 2;
        public const int BVF_ITEMCOUNT = 3;
        public const int BVF_WINDOWTEXT = 3;
        public const int HTCOLUMNCAPTION = 61441;
        public const int HTCOLUMNFOOTER = 61442;
        public const int HTRECORDGROUP = 61444;
        public const int HTSELECTOR = 61443;
        public const int WM_BBRWDRAGENTER = 4868;
        public const int WM_BBRWDRAGLEAVE = 4869;
        public const int WM_BBRWDRAGOVER = 4865;
        public const int WM_BBRWDROPDATA = 4866;
        /// <summary>
        /// Client-info positions 1 to 5 and client-list positions 1 to 2 index separate structures.
        /// </summary>
        public const int BBCCI_CLIENT = 4;
        public const int BBCCI_CLIENTCOUNT = 1;
        public const int BBCCI_CLIENTFLAGS = 5;
        public const int BBCCI_CLIENTNUMBER = 3;
        public const int BBCCI_ISCLIENT = 2;
        public const int BBCCL_CLIENT = 1;
        public const int BBCCL_FLAGS = 2;
        /// <summary>
        /// ALL is 4294967295, every one of 32 bits, and the same value as DWORD_MAX. The named
        /// SYNCRONIZE flags use only bits 2^0 to 2^22, so ALL also sets nine unnamed bits. (x &amp;
        /// BBCF_ALL) == x holds for any x, while flags == BBCF_ALL holds only when all 32 bits are
        /// set.
        /// </summary>
        public const System.UInt32 BBCF_ALL = 4294967295u;
        public const System.UInt32 BBCF_NONE = 0u;
        public const System.UInt32 BBCF_SYNCRONIZE_CAPTION_CLICK = 256u;
        public const System.UInt32 BBCF_SYNCRONIZE_CAPTION_DOUBLECLICK = 512u;
        public const System.UInt32 BBCF_SYNCRONIZE_CELL_CLICK = 1024u;
        public const System.UInt32 BBCF_SYNCRONIZE_CELL_DOUBLECLICK = 2048u;
        public const System.UInt32 BBCF_SYNCRONIZE_COLUMN_MOVE = 32u;
        public const System.UInt32 BBCF_SYNCRONIZE_COLUMN_RESIZE = 64u;
        public const System.UInt32 BBCF_SYNCRONIZE_CURRENT_COLUMN = 4u;
        public const System.UInt32 BBCF_SYNCRONIZE_CURRENT_RECORD = 8u;
        public const System.UInt32 BBCF_SYNCRONIZE_EDIT_CELL = 65536u;
        public const System.UInt32 BBCF_SYNCRONIZE_FOOTER_CLICK = 4096u;
        public const System.UInt32 BBCF_SYNCRONIZE_FOOTER_DOUBLECLICK = 8192u;
        public const System.UInt32 BBCF_SYNCRONIZE_FREEZE = 524288u;
        public const System.UInt32 BBCF_SYNCRONIZE_HORIZONTAL_SCROLL = 1u;
        public const System.UInt32 BBCF_SYNCRONIZE_HSCROLLBAR_VISIBILITY = 16384u;
        public const System.UInt32 BBCF_SYNCRONIZE_RECORDGROUP_CLICK = 1048576u;
        public const System.UInt32 BBCF_SYNCRONIZE_RECORDGROUP_DOUBLECLICK = 2097152u;
        public const System.UInt32 BBCF_SYNCRONIZE_RECORDGROUPITEM_CHANGESTATE = 4194304u;
        public const System.UInt32 BBCF_SYNCRONIZE_ROW_RESIZE = 128u;
        public const System.UInt32 BBCF_SYNCRONIZE_SELECTION = 16u;
        public const System.UInt32 BBCF_SYNCRONIZE_SELECTOR_CLICK = 131072u;
        public const System.UInt32 BBCF_SYNCRONIZE_SELECTOR_DOUBLECLICK = 262144u;
        public const System.UInt32 BBCF_SYNCRONIZE_VERTICAL_SCROLL = 2u;
        public const System.UInt32 BBCF_SYNCRONIZE_VSCROLLBAR_VISIBILITY = 32768u;
        public const System.UInt32 BCCO_COMPAREASENDCELL = 2u;
        public const System.UInt32 BCCO_COMPAREASSTARTCELL = 1u;
        /// <summary>
        /// Compare results: UNDEFINED 0, EQUAL 1, BEHIND 2, BEFORE 4. The three real results are
        /// distinct powers of two, so a caller can accept several at once with a mask; for example,
        /// EQUAL | BEFORE = 5 matches either. The BCGICCR_ results below use the same values.
        /// </summary>
        public const int BCCR_BEFORE = 4;
        public const int BCCR_BEHIND = 2;
        public const int BCCR_EQUAL = 1;
        public const int BCCR_UNDEFINED = 0;
        /// <summary>
        /// Percentages are doubles bounded by MIN -100.0 and MAX 100.0, with NULL 0.0. UNDEFINED is
        /// the int -999, outside that range so it never equals a real percentage; comparing it with
        /// a double converts it exactly to -999.0.
        /// </summary>
        public const double BCELL_PERCENTAGE_MAX = 100.0;
        public const double BCELL_PERCENTAGE_MIN = (0 -100.0);
        public const double BCELL_PERCENTAGE_NULL = 0.0;
        public const int BCELL_PERCENTAGE_PRECISION = 4;
        public const int BCELL_PERCENTAGE_UNDEFINED = (0 -999);
        /// <summary>
        /// BCGRPO and BCO share one layout: STARTCELL 1, ENDCELL 2, NORMALCELL 4, NONE 0.
        /// </summary>
        public const System.UInt32 BCGRPO_ENDCELL = 2u;
        public const System.UInt32 BCGRPO_NONE = 0u;
        public const System.UInt32 BCGRPO_NORMALCELL = 4u;
        public const System.UInt32 BCGRPO_STARTCELL = 1u;
        public const System.UInt32 BCO_ENDCELL = 2u;
        public const System.UInt32 BCO_NONE = 0u;
        public const System.UInt32 BCO_NORMALCELL = 4u;
        public const System.UInt32 BCO_STARTCELL = 1u;
        public const System.UInt32 BCGICCO_ABSOLUTEPOSITION = 4u;
        public const System.UInt32 BCGICCO_COMPAREENDCELL = 2u;
        public const System.UInt32 BCGICCO_COMPARESTARTCELL = 1u;
        public const System.UInt32 BCGICCO_IGNOREPERCENTAGE = 16u;
        public const System.UInt32 BCGICCO_RELATIVEPOSITION = 8u;
        public const int BCGICCR_BEFORE = 4;
        public const int BCGICCR_BEHIND = 2;
        public const int BCGICCR_EQUAL = 1;
        public const int BCGICCR_UNDEFINED = 0;
        public const int BCGIFM_ONBOTTOMSIDE = 4;
        public const int BCGIFM_ONLEFTSIDE = 1;
        public const int BCGIFM_ONRIGHTSIDE = 2;
        public const int BCGIFM_ONTOPSIDE = 3;
        public const System.UInt32 BCGIGCO_ABSOLUTE = 1u;
        public const System.UInt32 BCGIGCO_NONE = 0u;
        public const System.UInt32 BCGIGCO_RELATIVE = 2u;
        public const System.UInt32 BCGIICFO_NONE = 0u;
        public const System.UInt32 BCGIICFO_SEARCHINALLLEVELS = 1u;
        public const int BCGIICI_BEFORE = 4;
        public const int BCGIICI_BEHIND = 2;
        public const int BCGIICI_INSIDE = 1;
        public const System.UInt32 BCGIICIO_ABSOLUTEPOSITION = 1u;
        /// <summary>
        /// In this group AUTO is the same bit as ABSOLUTEPOSITION (1u), so the automatic choice
        /// reads as absolute positioning.
        /// </summary>
        public const System.UInt32 BCGIICIO_AUTO = 1u;
        public const System.UInt32 BCGIICIO_IGNOREPERCENTAGE = 4u;
        public const System.UInt32 BCGIICIO_NONE = 0u;
        public const System.UInt32 BCGIICIO_RELATIVEPOSITION = 2u;
        public const System.UInt32 BCGIIPFO_NONE = 0u;
        public const System.UInt32 BCGIIPFO_SEARCHINALLLEVELS = 1u;
        public const System.UInt32 BCGIMO_ABSOLUTEPOSITION = 1u;
        public const System.UInt32 BCGIMO_RELATIVEPOSITION = 2u;
        public const System.UInt32 BCGIO_ABSOLUTEPOSITION = 32u;
        /// <summary>
        /// AUTO and CAPTUREDINGROUP are both 16u, so AUTO selects capture-in-group.
        /// </summary>
        public const System.UInt32 BCGIO_AUTO = 16u;
        public const System.UInt32 BCGIO_CAPTUREDINGROUP = 16u;
        public const System.UInt32 BCGIO_COLUMNHIGHLIGHTING = 64u;
        public const System.UInt32 BCGIO_INTERSECTIONINSAMELEVEL = 256u;
        public const System.UInt32 BCGIO_MOVABLE_HORIZONTAL = 1u;
        public const System.UInt32 BCGIO_MOVABLE_VERTICAL = 2u;
        public const System.UInt32 BCGIO_NONE = 0u;
        public const System.UInt32 BCGIO_RESIZABLE_HORIZONTAL = 4u;
        public const System.UInt32 BCGIO_RESIZABLE_VERTICAL = 8u;
        public const System.UInt32 BCGIO_SELECTABLE = 128u;
        public const System.UInt32 BCGISPO_ABSOLUTEPOSITION = 1u;
        public const System.UInt32 BCGISPO_RELATIVEPOSITION = 2u;
        public const System.UInt32 BCGISPO_UNDEFINED = 0u;
        /// <summary>
        /// AUTO 524292 is VALUEVISIBLE 524288 | END_ELLIPSIS 4. The low text bits 1, 2, 4 and 8
        /// have the same layout as BRGISO_ and BVO_ below.
        /// </summary>
        public const System.UInt32 BCGISO_AUTO = 524292u;
        public const System.UInt32 BCGISO_END_ELLIPSIS = 4u;
        public const System.UInt32 BCGISO_LINEBREAK = 1u;
        public const System.UInt32 BCGISO_NONE = 0u;
        public const System.UInt32 BCGISO_OWNERDRAW = 131072u;
        public const System.UInt32 BCGISO_OWNERDRAW_ADDITIONAL = 262144u;
        public const System.UInt32 BCGISO_RTF = 8u;
        public const System.UInt32 BCGISO_TRANSPARENTBACKGROUND = 65536u;
        public const System.UInt32 BCGISO_VALUEVISIBLE = 524288u;
        public const System.UInt32 BCGISO_WORDBREAK = 2u;
        public const System.UInt32 BCGLEO_AUTO = 1u;
        public const System.UInt32 BCGLEO_NONE = 0u;
        public const System.UInt32 BCGLEO_SUBSEARCH = 1u;
        public const System.UInt32 BCGLGFAO_INTERSECT = 2u;
        public const System.UInt32 BCGLGFAO_NONE = 0u;
        public const System.UInt32 BCGLGFAO_TOPLEVEL = 1u;
        public const System.UInt32 BCGLGFCO_AUTO = 4u;
        public const System.UInt32 BCGLGFCO_CELLINSIDE = 4u;
        public const System.UInt32 BCGLGFCO_ENDCELL = 2u;
        public const System.UInt32 BCGLGFCO_NONE = 0u;
        public const System.UInt32 BCGLGFCO_STARTCELL = 1u;
        public const System.UInt32 BCGLGFCO_SUBSEARCH = 16u;
        public const System.UInt32 BCGLGFCO_TOPLEVEL = 8u;
        public const System.UInt32 BCGLGPFCO_ABSOLUTEPOSITION = 8u;
        public const System.UInt32 BCGLGPFCO_IGNOREPERCENTAGE = 16u;
        public const System.UInt32 BCGLGPFCO_NEXT = 4u;
        public const System.UInt32 BCGLGPFCO_PREVIOUS = 2u;
        public const System.UInt32 BCGLGPFCO_SAME = 1u;
        /// <summary>
        /// AUTO 3 is CONSIDERSUBITEMS 1 | CONSIDERSELECTABLE 2, the same as BCGLSSSO_AUTO a few
        /// names down.
        /// </summary>
        public const System.UInt32 BCGLGSIO_AUTO = 3u;
        public const System.UInt32 BCGLGSIO_CONSIDERSELECTABLE = 2u;
        public const System.UInt32 BCGLGSIO_CONSIDERSUBITEMS = 1u;
        public const System.UInt32 BCGLGSIO_NONE = 0u;
        public const System.UInt32 BCGLO_AUTO = 0u;
        public const System.UInt32 BCGLO_NONE = 0u;
        public const System.UInt32 BCGLO_ROWCONTROL = 1u;
        public const System.UInt32 BCGLSSSO_AUTO = 3u;
        public const System.UInt32 BCGLSSSO_CONSIDERSELECTABLE = 2u;
        public const System.UInt32 BCGLSSSO_CONSIDERSUBITEMS = 1u;
        public const System.UInt32 BCGLSSSO_NONE = 0u;
        /// <summary>
        /// Selection-event bits 1 to 32; the drag-selection phases START 4, FINISH 8, ABORT 16 and
        /// the ongoing DRAGSELECTION 32 each have their own bit.
        /// </summary>
        public const System.UInt32 BCSEO_BLOCKSELECT = 2u;
        public const System.UInt32 BCSEO_DRAGSELECTION = 32u;
        public const System.UInt32 BCSEO_DRAGSELECTIONABORT = 16u;
        public const System.UInt32 BCSEO_DRAGSELECTIONFINISH = 8u;
        public const System.UInt32 BCSEO_DRAGSELECTIONSTART = 4u;
        public const System.UInt32 BCSEO_NONE = 0u;
        public const System.UInt32 BCSEO_SINGLESELECT = 1u;
        public const int BCCB_ENDRECNO = 2;
        public const int BCCB_STARTRECNO = 1;
        /// <summary>
        /// 0 means success and every failure is negative (-1 to -3), so result &lt; 0 detects any
        /// failure without naming each one.
        /// </summary>
        public const int BCBE_EMPTYEXPRESSION = (0 -1);
        public const int BCBE_EXPRESSIONNOTEVALUABLE = (0 -3);
        public const int BCBE_INVALIDEXPRESSION = (0 -2);
        public const int BCBE_SUCCESS = 0;
        /// <summary>
        /// Colour positions 1 to 6, with BCS_ITEMS 6 equal to the last position.
        /// </summary>
        public const int BCS_BACKGROUND = 2;
        public const int BCS_FOREGROUND = 1;
        public const int BCS_INACTIVESELECTEDBACKGROUND = 6;
        public const int BCS_INACTIVESELECTEDFOREGROUND = 5;
        public const int BCS_ITEMS = 6;
        public const int BCS_SELECTEDBACKGROUND = 4;
        public const int BCS_SELECTEDFOREGROUND = 3;
        /// <summary>
        /// BCEN_ reuses 61441 and 61442 from the BBRWN_ block, and HTCHOICE 3841 equals HTSPINNERUP
        /// further down.
        /// </summary>
        public const int BCEN_CHOICECLOSE = 61442;
        public const int BCEN_CHOICEOPEN = 61441;
        public const int CEM_CHOICECLOSE = 4866;
        public const int CEM_CHOICEOPEN = 4865;
        public const int CEM_ISCHOICEOPEN = 4867;
        public const int HTCHOICE = 3841;
        /// <summary>
        /// 4294967295 is uint.MaxValue, so every real height compares as smaller than this marker.
        /// </summary>
        public const System.UInt32 BDC_HEIGHTUNDEFINED = 4294967295u;
        /// <summary>
        /// Column flags on bits 1 to 16384. The sort marker takes two bits, UP 32768 and DOWN
        /// 65536: masking with 98304 and comparing with SORTMARKER_NONE 0, UP or DOWN reads its
        /// state.
        /// </summary>
        public const System.UInt32 BDCF_AUTORESIZE = 1024u;
        public const System.UInt32 BDCF_CAPTIONHIGHLIGHTED = 4096u;
        public const System.UInt32 BDCF_CAPTIONPRESSED = 64u;
        public const System.UInt32 BDCF_CAPTIONVISIBLE = 1u;
        public const System.UInt32 BDCF_CAPTUREDINGROUP = 512u;
        public const System.UInt32 BDCF_DATAHIGHLIGHTED = 8192u;
        public const System.UInt32 BDCF_EDITABLE = 32u;
        public const System.UInt32 BDCF_FOOTERHIGHLIGHTED = 16384u;
        public const System.UInt32 BDCF_FOOTERPRESSED = 128u;
        public const System.UInt32 BDCF_FOOTERVISIBLE = 2u;
        public const System.UInt32 BDCF_HIGHLIGHTED = 2048u;
        public const System.UInt32 BDCF_MOVABLE = 8u;
        public const System.UInt32 BDCF_NONE = 0u;
        public const System.UInt32 BDCF_RESIZABLE = 16u;
        public const System.UInt32 BDCF_SELECTABLE = 4u;
        public const System.UInt32 BDCF_SORTMARKER_DOWN = 65536u;
        public const System.UInt32 BDCF_SORTMARKER_NONE = 0u;
        public const System.UInt32 BDCF_SORTMARKER_UP = 32768u;
        public const System.UInt32 BDCF_VISIBLE = 256u;
        public const System.UInt32 BDCGCLO_AUTORESIZABLE = 2u;
        public const System.UInt32 BDCGCLO_NONE = 0u;
        public const System.UInt32 BDCGCLO_RESIZABLE = 1u;
        /// <summary>
        /// Group-size modes: LEFT 1 and RIGHT 2, GROUPLEFT 256 and GROUPRIGHT 512, FIRSTCOLUMN
        /// 2^28, LASTCOLUMN 2^29 and ALLGROUPS 2^31. BDCGWM_ALLGROUPS below has the same value.
        /// </summary>
        public const System.UInt32 BDCGGSM_ALLGROUPS = 2147483648u;
        public const System.UInt32 BDCGGSM_FIRSTCOLUMN = 268435456u;
        public const System.UInt32 BDCGGSM_GROUPLEFT = 256u;
        public const System.UInt32 BDCGGSM_GROUPRIGHT = 512u;
        public const System.UInt32 BDCGGSM_LASTCOLUMN = 536870912u;
        public const System.UInt32 BDCGGSM_LEFT = 1u;
        public const System.UInt32 BDCGGSM_RIGHT = 2u;
        /// <summary>
        /// Column choices as negative numbers -1 to -3, so they never equal 0 or any positive
        /// number.
        /// </summary>
        public const int BDCGOCC_FIRSTOPEN = (0 -1);
        public const int BDCGOCC_FIRSTVISIBLE = (0 -3);
        public const int BDCGOCC_LASTOPEN = (0 -2);
        public const System.UInt32 BDCGWM_ALLGROUPS = 2147483648u;
        public const System.UInt32 BDCRO_CHECKAUTORESIZE = 4u;
        public const System.UInt32 BDCRO_NONE = 0u;
        public const System.UInt32 BDCRO_RESIZECHILDREN = 1u;
        public const System.UInt32 BDCRO_RESIZEGROUP = 2u;
        /// <summary>
        /// Two overlapping position sets: HANDLE 1, PROC 2, OBJECT 3, OWNERCOUNT 4, OWNER 5, and
        /// METHODOWNER 1, METHOD 2. A position's meaning depends on which layout the array follows.
        /// </summary>
        public const int BEH_HANDLE = 1;
        public const int BEH_METHOD = 2;
        public const int BEH_METHODOWNER = 1;
        public const int BEH_OBJECT = 3;
        public const int BEH_OWNER = 5;
        public const int BEH_OWNERCOUNT = 4;
        public const int BEH_PROC = 2;
        /// <summary>
        /// Init state: an int left at 0 reads as UNDEFINED; 1 means initialized and -1 means
        /// initialization failed.
        /// </summary>
        public const int BEHS_INITFAILED = (0 -1);
        public const int BEHS_INITIALIZED = 1;
        public const int BEHS_UNDEFINED = 0;
        /// <summary>
        /// 0 means executed and 1 means not executed, so a zero-initialised result reads as
        /// executed.
        /// </summary>
        public const int ISEXECUTED = 0;
        public const int ISNOTEXECUTED = 1;
        public const System.UInt32 BFSO_CLIPAREA = 1u;
        public const System.UInt32 BFSO_NONE = 0u;
        /// <summary>
        /// Grid styles 0 to 5; AUTO 9999 lies far outside that run, so it never collides with a
        /// style.
        /// </summary>
        public const int BGRID_AUTO = 9999;
        public const int BGRID_CONVEX = 4;
        public const int BGRID_CONVEXSMOOTH = 5;
        public const int BGRID_NONE = 0;
        public const int BGRID_OUTLINE = 1;
        public const int BGRID_OUTLINEHORIZONTAL = 2;
        public const int BGRID_OUTLINEVERTICAL = 3;
        public const int BICDI_FILEFORMATNOTSUPPORTED = 2;
        public const int BICDI_FILENOTFOUND = 1;
        public const int BICDI_ITEMCOUNT = 2;
        /// <summary>
        /// AUTO 7 is DEFAULTIMAGEWHENNOTEXIST 1 | DEFAULTIMAGEWHENFORMATNOTSUPPORTED 2 |
        /// RELOADWHENIMAGEFILECHANGED 4, all three options together.
        /// </summary>
        public const System.UInt32 BICO_AUTO = 7u;
        public const System.UInt32 BICO_DEFAULTIMAGEWHENFORMATNOTSUPPORTED = 2u;
        public const System.UInt32 BICO_DEFAULTIMAGEWHENNOTEXIST = 1u;
        public const System.UInt32 BICO_NONE = 0u;
        public const System.UInt32 BICO_RELOADWHENIMAGEFILECHANGED = 4u;
        public const System.UInt32 BICIACUO_INCREMENTCOUNT = 2u;
        public const System.UInt32 BICIACUO_RESETCOUNT = 1u;
        public const int BRA_APPENDED = 2;
        public const int BRA_APPENDFAILURE = 3;
        public const int BRA_QUERYAPPEND = 1;
        /// <summary>
        /// Collapse options, each on its own bit from 1 to 64; for example, ITEM | REGARDSUBITEMS =
        /// 17.
        /// </summary>
        public const System.UInt32 BRGCIO_CLEARAUTOOPENINLEVEL = 64u;
        public const System.UInt32 BRGCIO_COLLAPSEALL = 8u;
        public const System.UInt32 BRGCIO_ITEM = 1u;
        public const System.UInt32 BRGCIO_NONE = 0u;
        public const System.UInt32 BRGCIO_RECNO = 4u;
        public const System.UInt32 BRGCIO_REGARDSUBITEMS = 16u;
        public const System.UInt32 BRGCIO_SERVERSEEK = 32u;
        public const System.UInt32 BRGCIO_VALUE = 2u;
        /// <summary>
        /// AUTO 4026531840 is 2^28 + 2^29 + 2^30 + 2^31, the top four bits, and does not include
        /// OPENGROUP 1.
        /// </summary>
        public const System.UInt32 BRGEO_AUTO = 4026531840u;
        public const System.UInt32 BRGEO_NONE = 0u;
        public const System.UInt32 BRGEO_OPENGROUP = 1u;
        /// <summary>
        /// SERVERSEEK and SETAUTOOPENINLEVEL are both 64u and bit 32 is unnamed, so setting either
        /// name sets the other. BRGILEIO below repeats this layout.
        /// </summary>
        public const System.UInt32 BRGEIO_EXPANDALL = 8u;
        public const System.UInt32 BRGEIO_ITEM = 1u;
        public const System.UInt32 BRGEIO_NONE = 0u;
        public const System.UInt32 BRGEIO_RECNO = 4u;
        public const System.UInt32 BRGEIO_REGARDSUBITEMS = 16u;
        public const System.UInt32 BRGEIO_SERVERSEEK = 64u;
        public const System.UInt32 BRGEIO_SETAUTOOPENINLEVEL = 64u;
        public const System.UInt32 BRGEIO_VALUE = 2u;
        public const System.UInt32 BRGGO_FIRSTRECORDOFGROUP = 2u;
        public const System.UInt32 BRGGO_FIRSTRECORDOFNEXTGROUP = 16u;
        public const System.UInt32 BRGGO_NOTIFYWHENRECORDCHANGED = 256u;
        public const System.UInt32 BRGGO_PARENTRECORDOFGROUP = 1u;
        public const System.UInt32 BRGGO_PARENTRECORDOFNEXTGROUP = 8u;
        public const System.UInt32 BRGO_SERVERRECORDSAVE = 1u;
        public const System.UInt32 BRGHO_AUTO = 0u;
        public const System.UInt32 BRGHO_NONE = 0u;
        public const System.UInt32 BRGHO_SCROLLHORIZONTAL = 1u;
        /// <summary>
        /// AUTO is 2^31, the top bit, apart from the text bits LINEBREAK 1, WORDBREAK 2,
        /// END_ELLIPSIS 4 and RTF 8.
        /// </summary>
        public const System.UInt32 BRGISO_AUTO = 2147483648u;
        public const System.UInt32 BRGISO_END_ELLIPSIS = 4u;
        public const System.UInt32 BRGISO_LINEBREAK = 1u;
        public const System.UInt32 BRGISO_NONE = 0u;
        public const System.UInt32 BRGISO_RTF = 8u;
        public const System.UInt32 BRGISO_WORDBREAK = 2u;
        public const System.UInt32 BRGIO_NONE = 0u;
        public const System.UInt32 BRGIO_OPEN = 1u;
        public const System.UInt32 BRGILCIO_NONE = 0u;
        public const System.UInt32 BRGILCIO_SUBITEMS = 1u;
        public const System.UInt32 BRGILEIO_EXPANDALL = 8u;
        public const System.UInt32 BRGILEIO_ITEM = 1u;
        public const System.UInt32 BRGILEIO_NONE = 0u;
        public const System.UInt32 BRGILEIO_RECNO = 4u;
        public const System.UInt32 BRGILEIO_REGARDSUBITEMS = 16u;
        public const System.UInt32 BRGILEIO_SERVERSEEK = 64u;
        public const System.UInt32 BRGILEIO_SETAUTOOPENINLEVEL = 64u;
        public const System.UInt32 BRGILEIO_VALUE = 2u;
        public const System.UInt32 BRGILEO_AUTO = 1u;
        public const System.UInt32 BRGILEO_NONE = 0u;
        public const System.UInt32 BRGILEO_SUBSEARCH = 1u;
        public const System.UInt32 BRGILGEIO_ITEM = 1u;
        public const System.UInt32 BRGILGEIO_RECNO = 4u;
        public const System.UInt32 BRGILGEIO_REGARDCOLLAPSEDITEMS = 8u;
        public const System.UInt32 BRGILGEIO_REGARDSUBITEMS = 16u;
        public const System.UInt32 BRGILGEIO_VALUE = 2u;
        public const System.UInt32 BRGILGGHCO_NONE = 0u;
        public const System.UInt32 BRGILGGHCO_REGARDSUBITEMS = 1u;
        public const System.UInt32 BRGILIFRO_NONE = 0u;
        public const System.UInt32 BRGILIFRO_SUBSEARCH = 1u;
        public const System.UInt32 BRGILIFVO_NONE = 0u;
        public const System.UInt32 BRGILIFVO_SUBSEARCH = 1u;
        public const System.UInt32 BRGILUGVO_NONE = 0u;
        public const System.UInt32 BRGILUGVO_SAVESERVER = 2u;
        public const System.UInt32 BRGILUGVO_SUBITEMS = 1u;
        /// <summary>
        /// AUTOHEIGHT is -1, outside the range of real heights. BRGLI uses the negatives -1 to -3
        /// as markers beside list positions 1 and 2 (ITEMCOUNT 2).
        /// </summary>
        public const int BRGL_AUTOHEIGHT = (0 -1);
        public const int BRGLI_INITIALIZE = (0 -1);
        public const int BRGLI_ITEMCOUNT = 2;
        public const int BRGLI_SUBGROUPSUSPENDFIELD = (0 -3);
        public const int BRGLI_SUBGROUPSUSPENDFIELDLIST = 2;
        public const int BRGLI_SUSPENDFIELD = (0 -2);
        public const int BRGLI_SUSPENDFIELDLIST = 1;
        /// <summary>
        /// AUTO 4 equals GROUPLEASH, and SEPARATEGROUP and SEPARATEGROUPHEADER are both 64, so each
        /// pair sets one bit.
        /// </summary>
        public const System.UInt32 BRGLO_AUTO = 4u;
        public const System.UInt32 BRGLO_AUTOOPEN = 1u;
        public const System.UInt32 BRGLO_AUTOOPENONSKIP = 2u;
        public const System.UInt32 BRGLO_GROUPLEASH = 4u;
        public const System.UInt32 BRGLO_LEVELSEPARATOR = 128u;
        public const System.UInt32 BRGLO_NONE = 0u;
        public const System.UInt32 BRGLO_ORDER_DESCENDING = 512u;
        public const System.UInt32 BRGLO_SEPARATEGROUP = 64u;
        public const System.UInt32 BRGLO_SEPARATEGROUPHEADER = 64u;
        public const System.UInt32 BRGLO_SERVERLOCATE = 32u;
        public const System.UInt32 BRGLO_SERVERSEEK = 16u;
        public const System.UInt32 BRGLO_TREEVIEWSTYLE = 256u;
        public const System.UInt32 BRGLO_VALUE_CASESENSITIVE = 8u;
        public const System.UInt32 BRTFDF_FONT = 2u;
        public const System.UInt32 BRTFDF_VALUE = 1u;
        /// <summary>
        /// 32767 is short.MaxValue.
        /// </summary>
        public const int bRTFD_WIDTH_MAX = 32767;
        /// <summary>
        /// These carry the numbers of the Windows rich edit messages EM_GETTEXTLENGTHEX and
        /// EM_SETTEXTEX and the flag values GTL_NUMBYTES (length in bytes) and ST_DEFAULT.
        /// </summary>
        public const int EM_GETTEXTLENGTHEX = 1119;
        public const int EM_SETTEXTEX = 1121;
        public const int GTL_NUMBYTES = 16;
        public const int ST_DEFAULT = 0;
        public const int BSPE_AUTOSPINTIMER = 64188;
        public const int HTSPINNERDOWN = 3842;
        public const int HTSPINNERUP = 3841;
        public const int BAUTO = 0;
        public const int BACTIVE = 1;
        public const int BINACTIVE = 2;
        /// <summary>
        /// Driver names as string constants; C# string equality compares contents, and the match is
        /// case-sensitive.
        /// </summary>
        public const string RDDNAME_ADSADT = "ADSADT";
        public const string RDDNAME_ADSCDX = "AXDBFCDX";
        public const string RDDNAME_ADSNTX = "AXDBFNTX";
        public const int DBRFM_EXCLUDE = 1;
        public const int DBRFM_INCLUDE = 0;
        /// <summary>
        /// Info codes 6000 to 6007 in one run; INITIALIZE 16008 sits outside it.
        /// </summary>
        public const int DBRI_APPENDPENDING = 6005;
        public const int DBRI_BDBSERVER = 6000;
        public const int DBRI_BUFFERED = 6001;
        public const int DBRI_BUFFEREDAPPENDCOUNT = 6007;
        public const int DBRI_BUFFEREDAPPENDPENDING = 6006;
        public const int DBRI_BUFFEREDDATA = 6002;
        public const int DBRI_CHANGED = 6003;
        public const int DBRI_INITIALIZE = 16008;
        public const int DBRI_SAVED = 6004;
        /// <summary>
        /// Horizontal alignment uses the low values LEFT 1, RIGHT 2 and CENTER 3 (= 1 | 2), and
        /// vertical uses TOP 256, BOTTOM 512 and VCENTER 768 (= 256 | 512). They combine, e.g.
        /// RIGHT | VCENTER = 770: value &amp; 3 gives 2 for the horizontal part, and value &amp;
        /// 768 gives 768 for the vertical part.
        /// </summary>
        public const int BALIGN_AUTO = 0;
        public const int BALIGN_BOTTOM = 512;
        public const int BALIGN_CENTER = 3;
        public const int BALIGN_LEFT = 1;
        public const int BALIGN_RIGHT = 2;
        public const int BALIGN_TOP = 256;
        public const int BALIGN_VCENTER = 768;
        public const System.UInt32 DWORD_MAX = 4294967295u;
        public const System.UInt32 BCGITPO_CONVERTUNDEFINEDPERCENTAGE = 16u;
        public const System.UInt32 BCGITPO_ENDPOSITION = 2u;
        public const System.UInt32 BCGITPO_MAPTOCELLGROUPITEM = 4u;
        public const System.UInt32 BCGITPO_STARTPOSITION = 1u;
        public const System.UInt32 BCGITPO_UNMAPFROMCELLGROUPITEM = 8u;
        public const int BDCDLDO_VERTICAL = 1;
        public const int BDCDLDO_HORIZONTAL = 2;
        public const int BDCFBM_HORIZONTAL = 2;
        public const int BDCFBM_VERTICAL = 1;
        /// <summary>
        /// Drawing-part bits. GROUPITEM and HEADERITEM share 512, and FOOTERITEM and LASTITEM share
        /// 256, so each pair is one bit. The edge-hide bits sit at 2^24 to 2^27.
        /// </summary>
        public const System.UInt32 BDCGO_BAND = 32768u;
        public const System.UInt32 BDCGO_CAPTION = 2u;
        public const System.UInt32 BDCGO_COLUMNGROUP = 128u;
        public const System.UInt32 BDCGO_DATA = 16u;
        public const System.UInt32 BDCGO_EDGEBOTTOMHIDE = 134217728u;
        public const System.UInt32 BDCGO_EDGELEFTHIDE = 16777216u;
        public const System.UInt32 BDCGO_EDGERIGHTHIDE = 67108864u;
        public const System.UInt32 BDCGO_EDGETOPHIDE = 33554432u;
        public const System.UInt32 BDCGO_FIRSTBAND = 8192u;
        public const System.UInt32 BDCGO_FOOTER = 4u;
        public const System.UInt32 BDCGO_FOOTERITEM = 256u;
        public const System.UInt32 BDCGO_GROUPITEM = 512u;
        public const System.UInt32 BDCGO_HEADERITEM = 512u;
        public const System.UInt32 BDCGO_INFO = 32u;
        public const System.UInt32 BDCGO_LASTBAND = 16384u;
        public const System.UInt32 BDCGO_LASTITEM = 256u;
        public const System.UInt32 BDCGO_MULTIPLEBAND = 4096u;
        public const System.UInt32 BDCGO_RECORDGROUP = 64u;
        public const System.UInt32 BDCGO_SELECTOR = 8u;
        public const System.UInt32 BDCGO_SPACEITEM = 1024u;
        public const System.UInt32 BDCGO_TITLE = 1u;
        public const System.UInt32 BDCGO_TOUCHED = 1048576u;
        /// <summary>
        /// Version numbers that rise in the order given here, from WINDOWS_3 1 to WINDOWS_8 9, with
        /// UNKNOWN -1 below all of them. A test like version &gt;= BOS_VERSION_WINDOWS_VISTA
        /// accepts 7, 8 and 9 and rejects -1.
        /// </summary>
        public const int BOS_VERSION_UNKNOWN = (0 -1);
        public const int BOS_VERSION_WINDOWS_2000 = 5;
        public const int BOS_VERSION_WINDOWS_3 = 1;
        public const int BOS_VERSION_WINDOWS_7 = 8;
        public const int BOS_VERSION_WINDOWS_8 = 9;
        public const int BOS_VERSION_WINDOWS_95 = 2;
        public const int BOS_VERSION_WINDOWS_98 = 3;
        public const int BOS_VERSION_WINDOWS_NT = 4;
        public const int BOS_VERSION_WINDOWS_VISTA = 7;
        public const int BOS_VERSION_WINDOWS_XP = 6;
        /// <summary>
        /// Value-drawing bits 1 to 256 plus AUTO on the top bit 2^31; the first four match BRGISO_
        /// and BCGISO_ bit for bit.
        /// </summary>
        public const System.UInt32 BVO_LINEBREAK = 1u;
        public const System.UInt32 BVO_WORDBREAK = 2u;
        public const System.UInt32 BVO_END_ELLIPSIS = 4u;
        public const System.UInt32 BVO_RTF = 8u;
        public const System.UInt32 BVO_STRETCHIMAGE = 16u;
        public const System.UInt32 BVO_RTLREADING = 32u;
        public const System.UInt32 BVO_ASPECTRATIO = 64u;
        public const System.UInt32 BVO_PREVENTVALUEDRAW = 128u;
        public const System.UInt32 BVO_AUTO = 2147483648u;
        public const System.UInt32 BVO_STRETCHIMAGE_LIMITONSIZE = 256u;
        public const int BVFCD_RECNO = 1;
        public const int BVFCD_VALUE = 2;
        /// <summary>
        /// Blend levels are ints from 0 to 100. AUTO is uint 4294967295, outside that range;
        /// comparing an int with it promotes both to long, so no overflow occurs.
        /// </summary>
        public const System.UInt32 BABR_AUTO = 4294967295u;
        public const int BABR_DARK = 45;
        public const int BABR_LIGHT = 12;
        public const int BABR_NONE = 0;
        public const int BABR_NORMAL = 25;
        public const int BABR_SOLID = 100;
        /// <summary>
        /// Windows visual-style part and state numbers. Arrow states come in blocks of four per
        /// direction (UP 1-4, DOWN 5-8, LEFT 9-12, RIGHT 13-16), each ordered NORMAL, HOT, PRESSED,
        /// DISABLED; so LEFTPRESSED = 8 + 3 = 11.
        /// </summary>
        public const int ABS_DOWNDISABLED = 8;
        public const int ABS_DOWNHOT = 6;
        public const int ABS_DOWNNORMAL = 5;
        public const int ABS_DOWNPRESSED = 7;
        public const int ABS_LEFTDISABLED = 12;
        public const int ABS_LEFTHOT = 10;
        public const int ABS_LEFTNORMAL = 9;
        public const int ABS_LEFTPRESSED = 11;
        public const int ABS_RIGHTDISABLED = 16;
        public const int ABS_RIGHTHOT = 14;
        public const int ABS_RIGHTNORMAL = 13;
        public const int ABS_RIGHTPRESSED = 15;
        public const int ABS_UPDISABLED = 4;
        public const int ABS_UPHOT = 2;
        public const int ABS_UPNORMAL = 1;
        public const int ABS_UPPRESSED = 3;
        /// <summary>
        /// Values of the AlphaBlend blend fields: AC_SRC_OVER 0 as the blend operation and
        /// AC_SRC_ALPHA 1 to use per-pixel source alpha.
        /// </summary>
        public const System.UInt32 AC_SRC_ALPHA = 1u;
        public const System.UInt32 AC_SRC_OVER = 0u;
        public const int BP_CHECKBOX = 3;
        public const int BP_GROUPBOX = 4;
        public const int BP_PUSHBUTTON = 1;
        public const int BP_RADIOBUTTON = 2;
        public const int BP_USERBUTTON = 5;
        public const int BSS_FLAT = 1;
        public const int BSS_RAISED = 2;
        public const int BSS_SUNKEN = 3;
        /// <summary>
        /// BT_ holds two numberings that overlap: IMAGEFILE, BORDERFILL, NONE (0, 1, 2) and RECT,
        /// ROUNDRECT, ELLIPSE (0, 1, 2), so 0, 1 and 2 each have two names.
        /// </summary>
        public const int BT_BORDERFILL = 1;
        public const int BT_ELLIPSE = 2;
        public const int BT_IMAGEFILE = 0;
        public const int BT_NONE = 2;
        public const int BT_RECT = 0;
        public const int BT_ROUNDRECT = 1;
        public const int BVSIS_ENABLEVERIFIED = 3;
        public const int BVSIS_INITIALIZED = 2;
        public const int BVSIS_NOTSUPPORTED = 1;
        public const int BVSIS_UNDEFINED = 0;
        /// <summary>
        /// Eight bits from 1 to 128, all used, so all parts together make 255.
        /// </summary>
        public const System.UInt32 BVSTP_CAPTION = 1u;
        public const System.UInt32 BVSTP_DATA = 16u;
        public const System.UInt32 BVSTP_FOOTER = 2u;
        public const System.UInt32 BVSTP_GRID = 8u;
        public const System.UInt32 BVSTP_INFO = 64u;
        public const System.UInt32 BVSTP_RECORDGROUP = 128u;
        public const System.UInt32 BVSTP_SELECTOR = 4u;
        public const System.UInt32 BVSTP_TITLE = 32u;
        public const int CA_CENTER = 1;
        public const int CA_LEFT = 0;
        public const int CA_RIGHT = 2;
        /// <summary>
        /// Checkbox states in blocks of four (NORMAL, HOT, PRESSED, DISABLED): UNCHECKED 1-4,
        /// CHECKED 5-8, MIXED 9-12, so MIXEDHOT = 8 + 2 = 10. The plain CBS_NORMAL to CBS_DISABLED
        /// are the same numbers as the UNCHECKED block.
        /// </summary>
        public const int CBS_CHECKEDDISABLED = 8;
        public const int CBS_CHECKEDHOT = 6;
        public const int CBS_CHECKEDNORMAL = 5;
        public const int CBS_CHECKEDPRESSED = 7;
        public const int CBS_DISABLED = 4;
        public const int CBS_HOT = 2;
        public const int CBS_MIXEDDISABLED = 12;
        public const int CBS_MIXEDHOT = 10;
        public const int CBS_MIXEDNORMAL = 9;
        public const int CBS_MIXEDPRESSED = 11;
        public const int CBS_NORMAL = 1;
        public const int CBS_PUSHED = 3;
        public const int CBS_UNCHECKEDDISABLED = 4;
        public const int CBS_UNCHECKEDHOT = 2;
        public const int CBS_UNCHECKEDNORMAL = 1;
        public const int CBS_UNCHECKEDPRESSED = 3;
        public const int CBXS_HOT = 2;
        public const int CHEVS_HOT = 2;
        public const int CHEVS_NORMAL = 1;
        public const int CHEVS_PRESSED = 3;
        public const int CLP_TIME = 1;
        public const int CLS_NORMAL = 1;
        public const int CS_ACTIVE = 1;
        public const int CS_DISABLED = 3;
        public const int CS_INACTIVE = 2;
        public const int DNHZS_DISABLED = 4;
        public const int DNHZS_HOT = 2;
        public const int DNHZS_NORMAL = 1;
        public const int DNHZS_PRESSED = 3;
        public const int DNS_DISABLED = 4;
        public const int DNS_HOT = 2;
        public const int DNS_NORMAL = 1;
        public const int DNS_PRESSED = 3;
        /// <summary>
        /// Option bits for theme background drawing, 1 to 32, each on its own bit.
        /// </summary>
        public const int DTBG_CLIPRECT = 1;
        public const int DTBG_COMPUTINGREGION = 16;
        public const int DTBG_DRAWSOLID = 2;
        public const int DTBG_MIRRORDC = 32;
        public const int DTBG_OMITBORDER = 4;
        public const int DTBG_OMITCONTENT = 8;
        public const int EBHC_HOT = 2;
        public const int EBHC_NORMAL = 1;
        public const int EBHC_PRESSED = 3;
        public const int EBHP_HOT = 2;
        public const int EBHP_NORMAL = 1;
        public const int EBHP_PRESSED = 3;
        public const int EBHP_SELECTEDHOT = 5;
        public const int EBHP_SELECTEDNORMAL = 4;
        public const int EBHP_SELECTEDPRESSED = 6;
        public const int EBM_HOT = 2;
        public const int EBM_NORMAL = 1;
        public const int EBM_PRESSED = 3;
        public const int EBNGC_HOT = 2;
        public const int EBNGC_NORMAL = 1;
        public const int EBNGC_PRESSED = 3;
        public const int EBNGE_HOT = 2;
        public const int EBNGE_NORMAL = 1;
        public const int EBNGE_PRESSED = 3;
        public const int EBP_HEADERBACKGROUND = 1;
        public const int EBP_HEADERCLOSE = 2;
        public const int EBP_HEADERPIN = 3;
        public const int EBP_IEBARMENU = 4;
        public const int EBP_NORMALGROUPBACKGROUND = 5;
        public const int EBP_NORMALGROUPCOLLAPSE = 6;
        public const int EBP_NORMALGROUPEXPAND = 7;
        public const int EBP_NORMALGROUPHEAD = 8;
        public const int EBP_SPECIALGROUPBACKGROUND = 9;
        public const int EBP_SPECIALGROUPCOLLAPSE = 10;
        public const int EBP_SPECIALGROUPEXPAND = 11;
        public const int EBP_SPECIALGROUPHEAD = 12;
        public const int EBSGC_HOT = 2;
        public const int EBSGC_NORMAL = 1;
        public const int EBSGC_PRESSED = 3;
        public const int EBSGE_HOT = 2;
        public const int EBSGE_NORMAL = 1;
        public const int EBSGE_PRESSED = 3;
        public const int EP_CARET = 2;
        public const int EP_EDITTEXT = 1;
        public const int ETS_ASSIST = 7;
        public const int ETS_DISABLED = 4;
        public const int ETS_FOCUSED = 5;
        public const int ETS_HOT = 2;
        public const int ETS_NORMAL = 1;
        public const int ETS_READONLY = 6;
        public const int ETS_SELECTED = 3;
        public const int FS_ACTIVE = 1;
        public const int FS_INACTIVE = 2;
        public const int FT_HORZGRADIENT = 2;
        public const int FT_RADIALGRADIENT = 3;
        public const int FT_SOLID = 0;
        public const int FT_TILEIMAGE = 4;
        public const int FT_VERTGRADIENT = 1;
        public const int GBS_DISABLED = 2;
        public const int GBS_NORMAL = 1;
        public const int GFST_DPI = 2;
        public const int GFST_NONE = 0;
        public const int GFST_SIZE = 1;
        public const int GLPS_CLOSED = 1;
        public const int GLPS_OPENED = 2;
        public const int GP_BORDER = 1;
        public const int GP_LINEHORZ = 2;
        public const int GP_LINEVERT = 3;
        public const int GT_FONTGLYPH = 2;
        public const int GT_IMAGEGLYPH = 1;
        public const int GT_NONE = 0;
        public const int HA_CENTER = 1;
        public const int HA_LEFT = 0;
        public const int HA_RIGHT = 2;
        public const int HBS_DISABLED = 4;
        public const int HBS_HOT = 2;
        public const int HBS_NORMAL = 1;
        public const int HBS_PUSHED = 3;
        public const int HILS_HOT = 2;
        public const int HILS_NORMAL = 1;
        public const int HILS_PRESSED = 3;
        public const int HIRS_HOT = 2;
        public const int HIRS_NORMAL = 1;
        public const int HIRS_PRESSED = 3;
        public const int HIS_HOT = 2;
        public const int HIS_NORMAL = 1;
        public const int HIS_PRESSED = 3;
        public const int HP_HEADERITEM = 1;
        public const int HP_HEADERITEMLEFT = 2;
        public const int HP_HEADERITEMRIGHT = 3;
        public const int HP_HEADERSORTARROW = 4;
        public const int HSAS_HOT = 2;
        public const int HSAS_NORMAL = 1;
        public const int HSAS_PRESSED = 3;
        public const int HSAS_SORTEDDOWN = 2;
        public const int HSAS_SORTEDUP = 1;
        public const int HSS_DISABLED = 4;
        public const int HSS_HOT = 2;
        public const int HSS_NORMAL = 1;
        public const int HSS_PUSHED = 3;
        public const int HTS_DISABLED = 4;
        public const int HTS_HOT = 2;
        public const int HTS_NORMAL = 1;
        public const int HTS_PUSHED = 3;
        public const int ICE_ALPHA = 4;
        public const int ICE_GLOW = 1;
        public const int ICE_NONE = 0;
        public const int ICE_PULSE = 3;
        public const int ICE_SHADOW = 2;
        public const int IL_HORIZONTAL = 1;
        public const int IL_VERTICAL = 0;
        public const int IST_DPI = 2;
        public const int IST_NONE = 0;
        public const int IST_SIZE = 1;
        public const int LHS_FLAT = 1;
        public const int LHS_RAISED = 2;
        public const int LHS_SUNKEN = 3;
        public const int LIS_DISABLED = 4;
        public const int LIS_HOT = 2;
        public const int LIS_NORMAL = 1;
        public const int LIS_SELECTED = 3;
        public const int LIS_SELECTEDNOTFOCUS = 5;
        public const int LVP_EMPTYTEXT = 5;
        public const int LVP_LISTDETAIL = 3;
        public const int LVP_LISTGROUP = 2;
        public const int LVP_LISTITEM = 1;
        public const int LVP_LISTSORTEDDETAIL = 4;
        public const int LVS_FLAT = 1;
        public const int LVS_RAISED = 2;
        public const int LVS_SUNKEN = 3;
        public const int MAXBS_DISABLED = 4;
        public const int MAXBS_HOT = 2;
        public const int MAXBS_NORMAL = 1;
        public const int MAXBS_PUSHED = 3;
        public const int MDP_NEWAPPBUTTON = 1;
        public const int MDP_SEPERATOR = 2;
        public const int MDS_CHECKED = 5;
        public const int MDS_DISABLED = 4;
        public const int MDS_HOT = 2;
        public const int MDS_HOTCHECKED = 6;
        public const int MDS_NORMAL = 1;
        public const int MDS_PRESSED = 3;
        public const int MINBS_DISABLED = 4;
        public const int MINBS_HOT = 2;
        public const int MINBS_NORMAL = 1;
        public const int MINBS_PUSHED = 3;
        public const int MNCS_ACTIVE = 1;
        public const int MNCS_DISABLED = 3;
        public const int MNCS_INACTIVE = 2;
        public const int MP_CHEVRON = 5;
        public const int MP_MENUBARDROPDOWN = 4;
        public const int MP_MENUBARITEM = 3;
        public const int MP_MENUDROPDOWN = 2;
        public const int MP_MENUITEM = 1;
        public const int MP_SEPARATOR = 6;
        public const int MS_DEMOTED = 3;
        public const int MS_NORMAL = 1;
        public const int MS_SELECTED = 2;
        public const int MXCS_ACTIVE = 1;
        public const int MXCS_DISABLED = 3;
        public const int MXCS_INACTIVE = 2;
        public const int OT_ABOVELASTBUTTON = 12;
        public const int OT_BELOWLASTBUTTON = 13;
        public const int OT_BOTTOMLEFT = 3;
        public const int OT_BOTTOMMIDDLE = 5;
        public const int OT_BOTTOMRIGHT = 4;
        public const int OT_LEFTOFCAPTION = 8;
        public const int OT_LEFTOFLASTBUTTON = 10;
        public const int OT_MIDDLELEFT = 6;
        public const int OT_MIDDLERIGHT = 7;
        public const int OT_RIGHTOFCAPTION = 9;
        public const int OT_RIGHTOFLASTBUTTON = 11;
        public const int OT_TOPLEFT = 0;
        public const int OT_TOPMIDDLE = 2;
        public const int OT_TOPRIGHT = 1;
        public const int PBS_DEFAULTED = 5;
        public const int PBS_DISABLED = 4;
        public const int PBS_HOT = 2;
        public const int PBS_NORMAL = 1;
        public const int PBS_PRESSED = 3;
        public const int PGRP_DOWN = 2;
        public const int PGRP_DOWNHORZ = 4;
        public const int PGRP_UP = 1;
        public const int PGRP_UPHORZ = 3;
        public const int PP_BAR = 1;
        public const int PP_BARVERT = 2;
        public const int PP_CHUNK = 3;
        public const int PP_CHUNKVERT = 4;
        /// <summary>
        /// Radio-button states follow the same block layout as the checkbox states above: UNCHECKED
        /// 1-4, CHECKED 5-8.
        /// </summary>
        public const int RBS_CHECKEDDISABLED = 8;
        public const int RBS_CHECKEDHOT = 6;
        public const int RBS_CHECKEDNORMAL = 5;
        public const int RBS_CHECKEDPRESSED = 7;
        public const int RBS_DISABLED = 4;
        public const int RBS_HOT = 2;
        public const int RBS_NORMAL = 1;
        public const int RBS_PUSHED = 3;
        public const int RBS_UNCHECEDHOT = 2;
        public const int RBS_UNCHECKEDDISABLED = 4;
        public const int RBS_UNCHECKEDNORMAL = 1;
        public const int RBS_UNCHECKEDPRESSED = 3;
        public const int RP_BAND = 3;
        public const int RP_CHEVRON = 4;
        public const int RP_CHEVRONVERT = 5;
        public const int RP_GRIPPER = 1;
        public const int RP_GRIPPERVERT = 2;
        public const int SBP_ARROWBTN = 1;
        public const int SBP_GRIPPERHORZ = 8;
        public const int SBP_GRIPPERVERT = 9;
        public const int SBP_LOWERTRACKHORZ = 4;
        public const int SBP_LOWERTRACKVERT = 6;
        public const int SBP_SIZEBOX = 10;
        public const int SBP_THUMBBTNHORZ = 2;
        public const int SBP_THUMBBTNVERT = 3;
        public const int SBP_UPPERTRACKHORZ = 5;
        public const int SBP_UPPERTRACKVERT = 7;
        public const int SBS_DISABLED = 4;
        public const int SBS_HOT = 2;
        public const int SBS_NORMAL = 1;
        public const int SBS_PUSHED = 3;
        public const int SCRBS_DISABLED = 4;
        public const int SCRBS_HOT = 2;
        public const int SCRBS_NORMAL = 1;
        public const int SCRBS_PRESSED = 3;
        public const int SP_GRIPPER = 3;
        public const int SP_GRIPPERPANE = 2;
        public const int SP_PANE = 1;
        public const int SPLS_HOT = 2;
        public const int SPLS_NORMAL = 1;
        public const int SPLS_PRESSED = 3;
        public const int SPNP_DOWN = 2;
        public const int SPNP_DOWNHORZ = 4;
        public const int SPNP_UP = 1;
        public const int SPNP_UPHORZ = 3;
        public const int SPP_LOGOFF = 8;
        public const int SPP_LOGOFFBUTTONS = 9;
        public const int SPP_MOREPROGRAMS = 2;
        public const int SPP_MOREPROGRAMSARROW = 3;
        public const int SPP_PLACESLIST = 6;
        public const int SPP_PLACESLISTSEPARATOR = 7;
        public const int SPP_PREVIEW = 11;
        public const int SPP_PROGLIST = 4;
        public const int SPP_PROGLISTSEPARATOR = 5;
        public const int SPP_USERPANE = 1;
        public const int SPP_USERPICTURE = 10;
        public const int SPS_HOT = 2;
        public const int SPS_NORMAL = 1;
        public const int SPS_PRESSED = 3;
        public const int ST_STRETCH = 1;
        public const int ST_TILE = 2;
        public const int ST_TRUESIZE = 0;
        public const int STAP_ALLOW_CONTROLS = 2;
        public const int STAP_ALLOW_NONCLIENT = 1;
        public const int STAP_ALLOW_WEBCONTENT = 4;
        public const int SZB_LEFTALIGN = 2;
        public const int SZB_RIGHTALIGN = 1;
        public const int TABP_BODY = 10;
        public const int TABP_PANE = 9;
        public const int TABP_TABITEM = 1;
        public const int TABP_TABITEMBOTHEDGE = 4;
        public const int TABP_TABITEMLEFTEDGE = 2;
        public const int TABP_TABITEMRIGHTEDGE = 3;
        public const int TABP_TOPTABITEM = 5;
        public const int TABP_TOPTABITEMBOTHEDGE = 8;
        public const int TABP_TOPTABITEMLEFTEDGE = 6;
        public const int TABP_TOPTABITEMRIGHTEDGE = 7;
        public const int TBP_BACKGROUNDBOTTOM = 1;
        public const int TBP_BACKGROUNDLEFT = 4;
        public const int TBP_BACKGROUNDRIGHT = 2;
        public const int TBP_BACKGROUNDTOP = 3;
        public const int TBP_SIZINGBARBOTTOM = 5;
        public const int TBP_SIZINGBARLEFT = 8;
        public const int TBP_SIZINGBARRIGHT = 6;
        public const int TBP_SIZINGBARTOP = 7;
        public const int TDP_FLASHBUTTON = 2;
        public const int TDP_FLASHBUTTONGROUPMENU = 3;
        public const int TDP_GROUPCOUNT = 1;
        public const int TIBES_DISABLED = 4;
        public const int TIBES_FOCUSED = 5;
        public const int TIBES_HOT = 2;
        public const int TIBES_NORMAL = 1;
        public const int TIBES_SELECTED = 3;
        public const int TILES_DISABLED = 4;
        public const int TILES_FOCUSED = 5;
        public const int TILES_HOT = 2;
        public const int TILES_NORMAL = 1;
        public const int TILES_SELECTED = 3;
        public const int TIRES_DISABLED = 4;
        public const int TIRES_FOCUSED = 5;
        public const int TIRES_HOT = 2;
        public const int TIRES_NORMAL = 1;
        public const int TIRES_SELECTED = 3;
        public const int TIS_DISABLED = 4;
        public const int TIS_FOCUSED = 5;
        public const int TIS_HOT = 2;
        public const int TIS_NORMAL = 1;
        public const int TIS_SELECTED = 3;
        public const int TKP_THUMB = 3;
        public const int TKP_THUMBBOTTOM = 4;
        public const int TKP_THUMBLEFT = 7;
        public const int TKP_THUMBRIGHT = 8;
        public const int TKP_THUMBTOP = 5;
        public const int TKP_THUMBVERT = 6;
        public const int TKP_TICS = 9;
        public const int TKP_TICSVERT = 10;
        public const int TKP_TRACK = 1;
        public const int TKP_TRACKVERT = 2;
        /// <summary>
        /// Theme property ids. Several come in ranges bounded by FIRST/LAST names: colours
        /// 1601-1631, fonts 801-806, sizes 1201-1209, strings 1401-1402 and resource strings
        /// 601-608. A range test sorts an id; for example, TMT_WINDOW 1606 lies in 1601..1631. The
        /// low ids 201-211 name value types.
        /// </summary>
        public const int TMT_ACCENTCOLORHINT = 3823;
        public const int TMT_ACTIVEBORDER = 1611;
        public const int TMT_ACTIVECAPTION = 1603;
        public const int TMT_ALPHALEVEL = 2402;
        public const int TMT_ALPHATHRESHOLD = 2415;
        public const int TMT_ALWAYSSHOWSIZINGBAR = 2208;
        public const int TMT_APPWORKSPACE = 1613;
        public const int TMT_AUTHOR = 604;
        public const int TMT_AUTOSIZE = 2202;
        public const int TMT_BACKGROUND = 1602;
        public const int TMT_BGFILL = 2205;
        public const int TMT_BGTYPE = 4001;
        public const int TMT_BLENDCOLOR = 5003;
        public const int TMT_BOOL = 203;
        public const int TMT_BORDERCOLOR = 3801;
        public const int TMT_BORDERCOLORHINT = 3822;
        public const int TMT_BORDERONLY = 2203;
        public const int TMT_BORDERSIZE = 2403;
        public const int TMT_BORDERTYPE = 4002;
        public const int TMT_BTNFACE = 1616;
        public const int TMT_BTNHIGHLIGHT = 1621;
        public const int TMT_BTNSHADOW = 1617;
        public const int TMT_BTNTEXT = 1619;
        public const int TMT_BUTTONALTERNATEFACE = 1626;
        public const int TMT_CAPTIONBARHEIGHT = 1205;
        public const int TMT_CAPTIONBARWIDTH = 1204;
        public const int TMT_CAPTIONFONT = 801;
        public const int TMT_CAPTIONMARGINS = 3603;
        public const int TMT_CAPTIONTEXT = 1610;
        public const int TMT_CHARSET = 403;
        public const int TMT_COLOR = 204;
        public const int TMT_COLORSCHEMES = 401;
        public const int TMT_COMPANY = 603;
        public const int TMT_COMPOSITED = 2204;
        public const int TMT_CONTENTALIGNMENT = 4006;
        public const int TMT_CONTENTMARGINS = 3602;
        public const int TMT_COPYRIGHT = 605;
        public const int TMT_CSSNAME = 1401;
        public const int TMT_DEFAULTPANESIZE = 5002;
        public const int TMT_DESCRIPTION = 608;
        public const int TMT_DISPLAYNAME = 601;
        public const int TMT_DKSHADOW3D = 1622;
        public const int TMT_EDGEDKSHADOWCOLOR = 3807;
        public const int TMT_EDGEFILLCOLOR = 3808;
        public const int TMT_EDGEHIGHLIGHTCOLOR = 3805;
        public const int TMT_EDGELIGHTCOLOR = 3804;
        public const int TMT_EDGESHADOWCOLOR = 3806;
        public const int TMT_FILENAME = 206;
        public const int TMT_FILLCOLOR = 3802;
        public const int TMT_FILLCOLORHINT = 3821;
        public const int TMT_FILLTYPE = 4003;
        /// <summary>
        /// The range bounds share values with real ids: FIRSTCOLOR equals SCROLLBAR 1601, LASTCOLOR
        /// equals MENUBAR 1631, and FIRSTBOOL/LASTBOOL are both 1001, a one-element range.
        /// </summary>
        public const int TMT_FIRST_RCSTRING_NAME = 601;
        public const int TMT_FIRSTBOOL = 1001;
        public const int TMT_FIRSTCOLOR = 1601;
        public const int TMT_FIRSTFONT = 801;
        public const int TMT_FIRSTINT = 1301;
        public const int TMT_FIRSTSIZE = 1201;
        public const int TMT_FIRSTSTRING = 1401;
        public const int TMT_FLATMENUS = 1001;
        public const int TMT_FONT = 210;
        public const int TMT_FROMCOLOR1 = 2001;
        public const int TMT_FROMCOLOR2 = 2002;
        public const int TMT_FROMCOLOR3 = 2003;
        public const int TMT_FROMCOLOR4 = 2004;
        public const int TMT_FROMCOLOR5 = 2005;
        public const int TMT_FROMHUE1 = 1801;
        public const int TMT_FROMHUE2 = 1802;
        public const int TMT_FROMHUE3 = 1803;
        public const int TMT_FROMHUE4 = 1804;
        public const int TMT_FROMHUE5 = 1805;
        public const int TMT_GLOWCOLOR = 3816;
        public const int TMT_GLYPHFONT = 2601;
        public const int TMT_GLYPHFONTSIZINGTYPE = 4014;
        public const int TMT_GLYPHIMAGEFILE = 3008;
        public const int TMT_GLYPHINDEX = 2418;
        public const int TMT_GLYPHONLY = 2207;
        public const int TMT_GLYPHTEXTCOLOR = 3819;
        public const int TMT_GLYPHTRANSPARENT = 2206;
        public const int TMT_GLYPHTRANSPARENTCOLOR = 3820;
        public const int TMT_GLYPHTYPE = 4012;
        public const int TMT_GRADIENTACTIVECAPTION = 1628;
        public const int TMT_GRADIENTCOLOR1 = 3810;
        public const int TMT_GRADIENTCOLOR2 = 3811;
        public const int TMT_GRADIENTCOLOR3 = 3812;
        public const int TMT_GRADIENTCOLOR4 = 3813;
        public const int TMT_GRADIENTCOLOR5 = 3814;
        public const int TMT_GRADIENTINACTIVECAPTION = 1629;
        public const int TMT_GRADIENTRATIO1 = 2406;
        public const int TMT_GRADIENTRATIO2 = 2407;
        public const int TMT_GRADIENTRATIO3 = 2408;
        public const int TMT_GRADIENTRATIO4 = 2409;
        public const int TMT_GRADIENTRATIO5 = 2410;
        public const int TMT_GRAYTEXT = 1618;
        public const int TMT_HALIGN = 4005;
        public const int TMT_HEIGHT = 2417;
        public const int TMT_HIGHLIGHT = 1614;
        public const int TMT_HIGHLIGHTTEXT = 1615;
        public const int TMT_HOTTRACKING = 1627;
        public const int TMT_ICONEFFECT = 4009;
        public const int TMT_ICONTITLEFONT = 806;
        public const int TMT_IMAGECOUNT = 2401;
        public const int TMT_IMAGEFILE = 3001;
        public const int TMT_IMAGEFILE1 = 3002;
        public const int TMT_IMAGEFILE2 = 3003;
        public const int TMT_IMAGEFILE3 = 3004;
        public const int TMT_IMAGEFILE4 = 3005;
        public const int TMT_IMAGEFILE5 = 3006;
        public const int TMT_IMAGELAYOUT = 4011;
        public const int TMT_IMAGESELECTTYPE = 4013;
        public const int TMT_INACTIVEBORDER = 1612;
        public const int TMT_INACTIVECAPTION = 1604;
        public const int TMT_INACTIVECAPTIONTEXT = 1620;
        public const int TMT_INFOBK = 1625;
        public const int TMT_INFOTEXT = 1624;
        public const int TMT_INT = 202;
        public const int TMT_INTEGRALSIZING = 2211;
        public const int TMT_INTLIST = 211;
        public const int TMT_LAST_RCSTRING_NAME = 608;
        public const int TMT_LASTBOOL = 1001;
        public const int TMT_LASTCOLOR = 1631;
        public const int TMT_LASTFONT = 806;
        public const int TMT_LASTINT = 1301;
        public const int TMT_LASTSIZE = 1209;
        public const int TMT_LASTSTRING = 1402;
        public const int TMT_LIGHT3D = 1623;
        public const int TMT_MARGINS = 205;
        public const int TMT_MENU = 1605;
        public const int TMT_MENUBAR = 1631;
        public const int TMT_MENUBARHEIGHT = 1209;
        public const int TMT_MENUBARWIDTH = 1208;
        public const int TMT_MENUFONT = 803;
        public const int TMT_MENUHILIGHT = 1630;
        public const int TMT_MENUTEXT = 1608;
        public const int TMT_MINCOLORDEPTH = 1301;
        public const int TMT_MINDPI1 = 2420;
        public const int TMT_MINDPI2 = 2421;
        public const int TMT_MINDPI3 = 2422;
        public const int TMT_MINDPI4 = 2423;
        public const int TMT_MINDPI5 = 2424;
        public const int TMT_MINSIZE = 3403;
        public const int TMT_MINSIZE1 = 3404;
        public const int TMT_MINSIZE2 = 3405;
        public const int TMT_MINSIZE3 = 3406;
        public const int TMT_MINSIZE4 = 3407;
        public const int TMT_MINSIZE5 = 3408;
        public const int TMT_MIRRORIMAGE = 2209;
        public const int TMT_MSGBOXFONT = 805;
        public const int TMT_NORMALSIZE = 3409;
        public const int TMT_OFFSET = 3401;
        public const int TMT_OFFSETTYPE = 4008;
        public const int TMT_POSITION = 208;
        public const int TMT_PROGRESSCHUNKSIZE = 2411;
        public const int TMT_PROGRESSSPACESIZE = 2412;
        public const int TMT_RECT = 209;
        public const int TMT_ROUNDCORNERHEIGHT = 2405;
        public const int TMT_ROUNDCORNERWIDTH = 2404;
        public const int TMT_SATURATION = 2413;
        public const int TMT_SCROLLBAR = 1601;
        public const int TMT_SCROLLBARHEIGHT = 1203;
        public const int TMT_SCROLLBARWIDTH = 1202;
        public const int TMT_SHADOWCOLOR = 3815;
        public const int TMT_SIZE = 207;
        public const int TMT_SIZES = 402;
        public const int TMT_SIZINGBORDERWIDTH = 1201;
        public const int TMT_SIZINGMARGINS = 3601;
        public const int TMT_SIZINGTYPE = 4004;
        public const int TMT_SMALLCAPTIONFONT = 802;
        public const int TMT_SMCAPTIONBARHEIGHT = 1207;
        public const int TMT_SMCAPTIONBARWIDTH = 1206;
        public const int TMT_SOURCEGROW = 2212;
        public const int TMT_SOURCESHRINK = 2213;
        public const int TMT_STATUSFONT = 804;
        public const int TMT_STOCKIMAGEFILE = 3007;
        public const int TMT_STRING = 201;
        public const int TMT_TEXT = 3201;
        public const int TMT_TEXTBORDERCOLOR = 3817;
        public const int TMT_TEXTBORDERSIZE = 2414;
        public const int TMT_TEXTCOLOR = 3803;
        public const int TMT_TEXTSHADOWCOLOR = 3818;
        public const int TMT_TEXTSHADOWOFFSET = 3402;
        public const int TMT_TEXTSHADOWTYPE = 4010;
        public const int TMT_TOCOLOR1 = 2006;
        public const int TMT_TOCOLOR2 = 2007;
        public const int TMT_TOCOLOR3 = 2008;
        public const int TMT_TOCOLOR4 = 2009;
        public const int TMT_TOCOLOR5 = 2010;
        public const int TMT_TOHUE1 = 1806;
        public const int TMT_TOHUE2 = 1807;
        public const int TMT_TOHUE3 = 1808;
        public const int TMT_TOHUE4 = 1809;
        public const int TMT_TOHUE5 = 1810;
        public const int TMT_TOOLTIP = 602;
        public const int TMT_TRANSPARENT = 2201;
        public const int TMT_TRANSPARENTCOLOR = 3809;
        public const int TMT_TRUESIZESCALINGTYPE = 4015;
        public const int TMT_TRUESIZESTRETCHMARK = 2419;
        public const int TMT_UNIFORMSIZING = 2210;
        public const int TMT_URL = 606;
        public const int TMT_USERPICTURE = 5001;
        public const int TMT_VALIGN = 4007;
        public const int TMT_VERSION = 607;
        public const int TMT_WIDTH = 2416;
        public const int TMT_WINDOW = 1606;
        public const int TMT_WINDOWFRAME = 1607;
        public const int TMT_WINDOWTEXT = 1609;
        public const int TMT_XMLNAME = 1402;
        public const int TNP_ANIMBACKGROUND = 2;
        public const int TNP_BACKGROUND = 1;
        public const int TP_BUTTON = 1;
        public const int TP_DROPDOWNBUTTON = 2;
        public const int TP_SEPARATOR = 5;
        public const int TP_SEPARATORVERT = 6;
        public const int TP_SPLITBUTTON = 3;
        public const int TP_SPLITBUTTONDROPDOWN = 4;
        public const int TREIS_DISABLED = 4;
        public const int TREIS_HOT = 2;
        public const int TREIS_NORMAL = 1;
        public const int TREIS_SELECTED = 3;
        public const int TREIS_SELECTEDNOTFOCUS = 5;
        public const int TRS_NORMAL = 1;
        public const int TRVS_NORMAL = 1;
        public const int TS_CHECKED = 5;
        public const int TS_DISABLED = 4;
        public const int TS_HOT = 2;
        public const int TS_HOTCHECKED = 6;
        public const int TS_NORMAL = 1;
        public const int TS_PRESSED = 3;
        public const int TSS_NORMAL = 1;
        public const int TSST_DPI = 2;
        public const int TSST_NONE = 0;
        public const int TSST_SIZE = 1;
        public const int TST_CONTINUOUS = 2;
        public const int TST_NONE = 0;
        public const int TST_SINGLE = 1;
        public const int TSVS_NORMAL = 1;
        public const int TTBS_LINK = 2;
        public const int TTBS_NORMAL = 1;
        public const int TTCS_HOT = 2;
        public const int TTCS_NORMAL = 1;
        public const int TTCS_PRESSED = 3;
        public const int TTIBES_DISABLED = 4;
        public const int TTIBES_FOCUSED = 5;
        public const int TTIBES_HOT = 2;
        public const int TTIBES_NORMAL = 1;
        public const int TTIBES_SELECTED = 3;
        public const int TTILES_DISABLED = 4;
        public const int TTILES_FOCUSED = 5;
        public const int TTILES_HOT = 2;
        public const int TTILES_NORMAL = 1;
        public const int TTILES_SELECTED = 3;
        public const int TTIRES_DISABLED = 4;
        public const int TTIRES_FOCUSED = 5;
        public const int TTIRES_HOT = 2;
        public const int TTIRES_NORMAL = 1;
        public const int TTIRES_SELECTED = 3;
        public const int TTIS_DISABLED = 4;
        public const int TTIS_FOCUSED = 5;
        public const int TTIS_HOT = 2;
        public const int TTIS_NORMAL = 1;
        public const int TTIS_SELECTED = 3;
        public const int TTP_BALLOON = 3;
        public const int TTP_BALLOONTITLE = 4;
        public const int TTP_CLOSE = 5;
        public const int TTP_STANDARD = 1;
        public const int TTP_STANDARDTITLE = 2;
        public const int TTSS_LINK = 2;
        public const int TTSS_NORMAL = 1;
        /// <summary>
        /// Unlike most state groups above, where DISABLED is 4, these trackbar groups number
        /// FOCUSED 4 and DISABLED 5, so state numbers cannot be shared across groups by name alone.
        /// </summary>
        public const int TUBS_DISABLED = 5;
        public const int TUBS_FOCUSED = 4;
        public const int TUBS_HOT = 2;
        public const int TUBS_NORMAL = 1;
        public const int TUBS_PRESSED = 3;
        public const int TUS_DISABLED = 5;
        public const int TUS_FOCUSED = 4;
        public const int TUS_HOT = 2;
        public const int TUS_NORMAL = 1;
        public const int TUS_PRESSED = 3;
        public const int TUTS_DISABLED = 5;
        public const int TUTS_FOCUSED = 4;
        public const int TUTS_HOT = 2;
        public const int TUTS_NORMAL = 1;
        public const int TUTS_PRESSED = 3;
        public const int TUVLS_DISABLED = 5;
        public const int TUVLS_FOCUSED = 4;
        public const int TUVLS_HOT = 2;
        public const int TUVLS_NORMAL = 1;
        public const int TUVLS_PRESSED = 3;
        public const int TUVRS_DISABLED = 5;
        public const int TUVRS_FOCUSED = 4;
        public const int TUVRS_HOT = 2;
        public const int TUVRS_NORMAL = 1;
        public const int TUVRS_PRESSED = 3;
        public const int TUVS_DISABLED = 5;
        public const int TUVS_FOCUSED = 4;
        public const int TUVS_HOT = 2;
        public const int TUVS_NORMAL = 1;
        public const int TUVS_PRESSED = 3;
        public const int TVP_BRANCH = 3;
        public const int TVP_GLYPH = 2;
        public const int TVP_TREEITEM = 1;
        public const int UPHZS_DISABLED = 4;
        public const int UPHZS_HOT = 2;
        public const int UPHZS_NORMAL = 1;
        public const int UPHZS_PRESSED = 3;
        public const int UPS_DISABLED = 4;
        public const int UPS_HOT = 2;
        public const int UPS_NORMAL = 1;
        public const int UPS_PRESSED = 3;
        public const int VA_BOTTOM = 2;
        public const int VA_CENTER = 1;
        public const int VA_TOP = 0;
        public const int VSS_DISABLED = 4;
        public const int VSS_HOT = 2;
        public const int VSS_NORMAL = 1;
        public const int VSS_PUSHED = 3;
        public const int VTS_DISABLED = 4;
        public const int VTS_HOT = 2;
        public const int VTS_NORMAL = 1;
        public const int VTS_PUSHED = 3;
        /// <summary>
        /// Window part numbers 1 to 37, listed by name; sizing-template parts occupy 30 to 37.
        /// </summary>
        public const int WP_CAPTION = 1;
        public const int WP_CAPTIONSIZINGTEMPLATE = 30;
        public const int WP_CLOSEBUTTON = 18;
        public const int WP_DIALOG = 29;
        public const int WP_FRAMEBOTTOM = 9;
        public const int WP_FRAMEBOTTOMSIZINGTEMPLATE = 36;
        public const int WP_FRAMELEFT = 7;
        public const int WP_FRAMELEFTSIZINGTEMPLATE = 32;
        public const int WP_FRAMERIGHT = 8;
        public const int WP_FRAMERIGHTSIZINGTEMPLATE = 34;
        public const int WP_HELPBUTTON = 23;
        public const int WP_HORZSCROLL = 25;
        public const int WP_HORZTHUMB = 26;
        public const int WP_MAXBUTTON = 17;
        public const int WP_MAXCAPTION = 5;
        public const int WP_MDICLOSEBUTTON = 20;
        public const int WP_MDIHELPBUTTON = 24;
        public const int WP_MDIMINBUTTON = 16;
        public const int WP_MDIRESTOREBUTTON = 22;
        public const int WP_MDISYSBUTTON = 14;
        public const int WP_MINBUTTON = 15;
        public const int WP_MINCAPTION = 3;
        public const int WP_RESTOREBUTTON = 21;
        public const int WP_SMALLCAPTION = 2;
        public const int WP_SMALLCAPTIONSIZINGTEMPLATE = 31;
        public const int WP_SMALLCLOSEBUTTON = 19;
        public const int WP_SMALLFRAMEBOTTOM = 12;
        public const int WP_SMALLFRAMEBOTTOMSIZINGTEMPLATE = 37;
        public const int WP_SMALLFRAMELEFT = 10;
        public const int WP_SMALLFRAMELEFTSIZINGTEMPLATE = 33;
        public const int WP_SMALLFRAMERIGHT = 11;
        public const int WP_SMALLFRAMERIGHTSIZINGTEMPLATE = 35;
        public const int WP_SMALLMAXCAPTION = 6;
        public const int WP_SMALLMINCAPTION = 4;
        public const int WP_SYSBUTTON = 13;
        public const int WP_VERTSCROLL = 27;
        public const int WP_VERTTHUMB = 28;
        /// <summary>
        /// Calls USER32 PtInRect, which reports whether a point lies in a rectangle. The left and
        /// top edges count as inside but the right and bottom do not, so for a rectangle
        /// (0,0,10,10), point (0,0) is inside and (10,5) is not. srcArea is a raw pointer that must
        /// address a valid rectangle for the whole call. ExactSpelling binds the exact export name.
        /// SetLastError makes the runtime save the Win32 error code for Marshal.GetLastWin32Error.
        /// The bool return is marshalled from a 4-byte Win32 BOOL, and
        /// SuppressUnmanagedCodeSecurity skips the per-call permission demand.
        /// </summary>
        [DllImport("USER32", EntryPoint = @"PtInRect", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe static extern bool PointInRect(VO._winRECT* srcArea, int iX, int iY);
    }
}
