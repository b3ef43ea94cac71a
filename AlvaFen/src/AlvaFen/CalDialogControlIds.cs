/*
 * Holds the integer control IDs for one dialog frame and its seven tab pages, grouped by name
 * prefix: CALF460WIN for the frame and TABCAL1 through TABCAL7 for the tabs. Each prefix numbers
 * its own controls from 100 upward, so the same number recurs under different prefixes, and a bare
 * value does not say which control it means. The constants are listed in name order, not value
 * order. Because each one is const, its value is copied into every place that uses it at compile
 * time, so a change takes effect only where that code is rebuilt.
 */
namespace AlvaFen
{
    internal static class CalDialogControlIds
    {
        /// <summary>
        /// CALF460WIN uses each value from 100 through 114 exactly once, 15 in all, with
        /// TABCONTROL1 lowest at 100, so the next value free of a clash is 115.
        /// </summary>
        internal const int CALF460WIN_ENDBALFX = 114;

        internal const int CALF460WIN_FXENDBAL = 113;

        internal const int CALF460WIN_FXHELP = 105;

        internal const int CALF460WIN_FXINCREASE = 109;

        internal const int CALF460WIN_FXPAYMENTS = 111;

        internal const int CALF460WIN_FXRECEIPTS = 108;

        internal const int CALF460WIN_INCREASEFX = 110;

        internal const int CALF460WIN_PAYMENTSFX = 112;

        internal const int CALF460WIN_PBCANCELABORT = 101;

        internal const int CALF460WIN_PBDISPLAY = 103;

        internal const int CALF460WIN_PBPRINT = 102;

        internal const int CALF460WIN_PBSAVE = 106;

        internal const int CALF460WIN_PRINTBAR = 104;

        internal const int CALF460WIN_RECEIPTSFX = 107;

        internal const int CALF460WIN_TABCONTROL1 = 100;

        /// <summary>
        /// TABCAL1 uses each value from 100 through 123 exactly once, 24 in all. A radio group and
        /// its members often sit next to each other in value, though not in this listing: CANDRBG
        /// is 110 and CANDRB is 111, and BALLOTRBG at 118 is followed by 119 through 122.
        /// </summary>
        internal const int TABCAL1_BALCONTROLRB = 121;

        internal const int TABCAL1_BALLOTCBX = 119;

        internal const int TABCAL1_BALLOTRBG = 118;

        internal const int TABCAL1_BALPRIMARYRB = 120;

        internal const int TABCAL1_BALSPONSORRB = 122;

        internal const int TABCAL1_BEGINCASHFX = 106;

        internal const int TABCAL1_BEGINCASHSLE = 107;

        internal const int TABCAL1_CANDCBX = 109;

        internal const int TABCAL1_CANDRB = 111;

        internal const int TABCAL1_CANDRBG = 110;

        internal const int TABCAL1_CMTETYPEGB = 108;

        internal const int TABCAL1_DATE1SLE = 101;

        internal const int TABCAL1_DATE2SLE = 103;

        internal const int TABCAL1_ELDATEFX = 104;

        internal const int TABCAL1_ELDATESLE = 105;

        internal const int TABCAL1_FIXEDTEXT1 = 100;

        /// <summary>
        /// GENCBX, at 123, is the highest value on this tab and lies far from GENRBG at 113, so
        /// related names do not always have nearby values.
        /// </summary>
        internal const int TABCAL1_GENCBX = 123;

        internal const int TABCAL1_GENRBG = 113;

        internal const int TABCAL1_PARTYRB = 116;

        internal const int TABCAL1_PRIMCBX = 117;

        internal const int TABCAL1_RECALLRB = 112;

        internal const int TABCAL1_SMALLCONRB = 115;

        internal const int TABCAL1_SPONSOREDRB = 114;

        internal const int TABCAL1_TOFX = 102;

        /// <summary>
        /// TABCAL2 uses each value from 100 through 110 exactly once. STMTTYPERBG is 100, and the
        /// six names ending in RB take 101 through 106.
        /// </summary>
        internal const int TABCAL2_AMENDEDCBX = 109;

        internal const int TABCAL2_AMENDMENTMLE = 110;

        internal const int TABCAL2_AMENDSEQSLE = 107;

        internal const int TABCAL2_ODDYEARRB = 105;

        internal const int TABCAL2_PREELECTRB = 101;

        internal const int TABCAL2_QUARTERLYRB = 104;

        internal const int TABCAL2_SEMIANNUALRB = 102;

        internal const int TABCAL2_SEQUENCEFX = 108;

        internal const int TABCAL2_STMTTYPERBG = 100;

        internal const int TABCAL2_SUPPLEMENTRB = 106;

        internal const int TABCAL2_TERMINATIONRB = 103;

        /// <summary>
        /// TABCAL3 uses each value from 100 through 123 exactly once. Many names come in pairs, one
        /// ending in FX and one starting with FX, but the gap between them varies: NAMEFX 100 and
        /// FXNAME 104, STREETFX 101 and FXSTREET 103, CITYFX 102 and FXCITY 105. Neither value of a
        /// pair can therefore be computed from the other.
        /// </summary>
        internal const int TABCAL3_ATREASFX = 120;

        internal const int TABCAL3_CITYFX = 102;

        internal const int TABCAL3_DUMMYSLE = 121;

        internal const int TABCAL3_EMAILFX = 110;

        internal const int TABCAL3_FAXFX = 115;

        internal const int TABCAL3_FXATREAS = 119;

        internal const int TABCAL3_FXCITY = 105;

        internal const int TABCAL3_FXEMAIL = 109;

        internal const int TABCAL3_FXFAX = 116;

        internal const int TABCAL3_FXID = 111;

        internal const int TABCAL3_FXMAILADDR = 107;

        internal const int TABCAL3_FXMAILCITY = 106;

        internal const int TABCAL3_FXNAME = 104;

        internal const int TABCAL3_FXPHONE1 = 113;

        /// <summary>
        /// The PHONE2 pair takes 122 and 123 at the top of the range, apart from the PHONE1 pair at
        /// 113 and 114.
        /// </summary>
        internal const int TABCAL3_FXPHONE2 = 122;

        internal const int TABCAL3_FXSTREET = 103;

        internal const int TABCAL3_FXTREAS = 117;

        internal const int TABCAL3_IDFX = 112;

        internal const int TABCAL3_MAILADDRFX = 108;

        internal const int TABCAL3_NAMEFX = 100;

        internal const int TABCAL3_PHONE1FX = 114;

        internal const int TABCAL3_PHONE2FX = 123;

        internal const int TABCAL3_STREETFX = 101;

        internal const int TABCAL3_TREASFX = 118;

        /// <summary>
        /// TABCAL4 uses each value from 100 through 120 exactly once. GROUPBOX1 to GROUPBOX4 are
        /// 101 to 104. From 109 the DATE and SIGNATURE fields alternate, so DATE1SLE is 109,
        /// SIGNATURE1SLE is 110, and so on up to SIGNATURE4SLE at 116.
        /// </summary>
        internal const int TABCAL4_DATE1SLE = 109;

        internal const int TABCAL4_DATE2SLE = 111;

        internal const int TABCAL4_DATE3SLE = 113;

        internal const int TABCAL4_DATE4SLE = 115;

        internal const int TABCAL4_FXEX1 = 105;

        internal const int TABCAL4_FXEX2 = 106;

        internal const int TABCAL4_FXEX3 = 107;

        internal const int TABCAL4_FXEX4 = 108;

        /// <summary>
        /// FXEX5 through FXEX8 are not in step with their suffixes: they are 117, 120, 118 and 119,
        /// unlike FXEX1 through FXEX4 at 105 through 108. Their values cannot be derived with a
        /// fixed step.
        /// </summary>
        internal const int TABCAL4_FXEX5 = 117;

        internal const int TABCAL4_FXEX6 = 120;

        internal const int TABCAL4_FXEX7 = 118;

        internal const int TABCAL4_FXEX8 = 119;

        internal const int TABCAL4_FXVERIFY = 100;

        internal const int TABCAL4_GROUPBOX1 = 101;

        internal const int TABCAL4_GROUPBOX2 = 102;

        internal const int TABCAL4_GROUPBOX3 = 103;

        internal const int TABCAL4_GROUPBOX4 = 104;

        internal const int TABCAL4_SIGNATURE1SLE = 110;

        internal const int TABCAL4_SIGNATURE2SLE = 112;

        internal const int TABCAL4_SIGNATURE3SLE = 114;

        internal const int TABCAL4_SIGNATURE4SLE = 116;

        /// <summary>
        /// TABCAL5 uses each value from 100 through 133 exactly once, 34 in all.
        /// </summary>
        internal const int TABCAL5_CANDFX = 100;

        /// <summary>
        /// COMMID1SLE 119 and COMMID2SLE 130 differ by 11, while CONTROL1CBX 118 and CONTROL2CBX
        /// 128 differ by 10. The offset of 10 kept by the REL fields does not hold for these.
        /// </summary>
        internal const int TABCAL5_COMMID1SLE = 119;

        internal const int TABCAL5_COMMID2SLE = 130;

        internal const int TABCAL5_CONTROL1CBX = 118;

        internal const int TABCAL5_CONTROL2CBX = 128;

        internal const int TABCAL5_DISTRICTFX = 104;

        internal const int TABCAL5_FIXEDTEXT10 = 131;

        internal const int TABCAL5_FIXEDTEXT9 = 129;

        internal const int TABCAL5_FXCANDNAME = 101;

        internal const int TABCAL5_FXCITY = 108;

        internal const int TABCAL5_FXDISTRICT = 105;

        internal const int TABCAL5_FXOFFICE = 103;

        internal const int TABCAL5_FXSTREET = 107;

        internal const int TABCAL5_GROUPBOX1 = 109;

        internal const int TABCAL5_OFFICEFX = 102;

        /// <summary>
        /// The REL fields ending in 1SLE run from 110 to 117, and those ending in 2SLE are the same
        /// list shifted by 10, 120 to 127. For example, RELNAME1 110 pairs with RELNAME2 120, and
        /// RELTREAS1 117 with RELTREAS2 127.
        /// </summary>
        internal const int TABCAL5_RELADDR1SLE = 111;

        internal const int TABCAL5_RELADDR2SLE = 121;

        internal const int TABCAL5_RELAREA1SLE = 115;

        internal const int TABCAL5_RELAREA2SLE = 125;

        internal const int TABCAL5_RELCITY1SLE = 112;

        internal const int TABCAL5_RELCITY2SLE = 122;

        internal const int TABCAL5_RELNAME1SLE = 110;

        internal const int TABCAL5_RELNAME2SLE = 120;

        internal const int TABCAL5_RELPHONE1SLE = 116;

        internal const int TABCAL5_RELPHONE2SLE = 126;

        internal const int TABCAL5_RELSTATE1SLE = 113;

        internal const int TABCAL5_RELSTATE2SLE = 123;

        internal const int TABCAL5_RELTREAS1SLE = 117;

        internal const int TABCAL5_RELTREAS2SLE = 127;

        internal const int TABCAL5_RELZIP1SLE = 114;

        internal const int TABCAL5_RELZIP2SLE = 124;

        internal const int TABCAL5_STREETFX = 106;

        internal const int TABCAL5_TREAS1FX = 132;

        internal const int TABCAL5_TREAS2FX = 133;

        /// <summary>
        /// TABCAL6 uses each value from 100 through 123 exactly once. Most FX and SLE pairs are
        /// adjacent with FX first, such as NAMEFX 100 and NAMESLE 101, but DISTRICTFX 112 and
        /// DISTRICTSLE 115 are not.
        /// </summary>
        internal const int TABCAL6_BALLOTFX = 102;

        internal const int TABCAL6_BALLOTSLE = 103;

        internal const int TABCAL6_CANDFNAMESLE = 118;

        internal const int TABCAL6_CANDLNAMESLE = 117;

        internal const int TABCAL6_CANDPREFIXSLE = 119;

        internal const int TABCAL6_CANDSUFFIXSLE = 116;

        internal const int TABCAL6_DISTRICTFX = 112;

        internal const int TABCAL6_DISTRICTSLE = 115;

        internal const int TABCAL6_FIRSTNAMEFX = 121;

        internal const int TABCAL6_GROUPBOX1 = 109;

        internal const int TABCAL6_JURISDICTIONFX = 104;

        internal const int TABCAL6_JURISDICTIONSLE = 105;

        internal const int TABCAL6_JURISFX = 113;

        internal const int TABCAL6_JURISSLE = 114;

        internal const int TABCAL6_LASTNAMEFX = 122;

        internal const int TABCAL6_NAMEFX = 100;

        internal const int TABCAL6_NAMESLE = 101;

        internal const int TABCAL6_OFFICEFX = 110;

        internal const int TABCAL6_OFFICESLE = 111;

        internal const int TABCAL6_OPPOSERB = 108;

        internal const int TABCAL6_PREFIXFX = 120;

        internal const int TABCAL6_SUFFIXFX = 123;

        internal const int TABCAL6_SUPPORTRB = 107;

        /// <summary>
        /// SUPPORTRBG at 106 comes just before SUPPORTRB 107 and OPPOSERB 108.
        /// </summary>
        internal const int TABCAL6_SUPPORTRBG = 106;

        /// <summary>
        /// TABCAL7 uses each value from 100 through 122 exactly once. GROUPBOX1 is 100, four blocks
        /// of five follow from 101, and FIXEDTEXT1 and FIXEDTEXT2 take 121 and 122.
        /// </summary>
        internal const int TABCAL7_FIXEDTEXT1 = 121;

        internal const int TABCAL7_FIXEDTEXT2 = 122;

        internal const int TABCAL7_GROUPBOX1 = 100;

        /// <summary>
        /// Block n runs NAME, OFFICE, SUPPORTnRBG, SUPPORTnRB and OPPOSEnRB from 101 + 5 × (n − 1).
        /// For n = 3 that gives 111, 112, 113, 114 and 115, which matches the values below.
        /// </summary>
        internal const int TABCAL7_NAME1SLE = 101;

        internal const int TABCAL7_NAME2SLE = 106;

        internal const int TABCAL7_NAME3SLE = 111;

        internal const int TABCAL7_NAME4SLE = 116;

        internal const int TABCAL7_OFFICE1SLE = 102;

        internal const int TABCAL7_OFFICE2SLE = 107;

        internal const int TABCAL7_OFFICE3SLE = 112;

        internal const int TABCAL7_OFFICE4SLE = 117;

        internal const int TABCAL7_OPPOSE1RB = 105;

        internal const int TABCAL7_OPPOSE2RB = 110;

        internal const int TABCAL7_OPPOSE3RB = 115;

        internal const int TABCAL7_OPPOSE4RB = 120;

        internal const int TABCAL7_SUPPORT1RB = 104;

        internal const int TABCAL7_SUPPORT1RBG = 103;

        internal const int TABCAL7_SUPPORT2RB = 109;

        internal const int TABCAL7_SUPPORT2RBG = 108;

        internal const int TABCAL7_SUPPORT3RB = 114;

        internal const int TABCAL7_SUPPORT3RBG = 113;

        internal const int TABCAL7_SUPPORT4RB = 119;

        internal const int TABCAL7_SUPPORT4RBG = 118;
    }
}
