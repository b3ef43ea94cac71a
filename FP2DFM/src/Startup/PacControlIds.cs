/*
 * Names the integer ids under the CAMPACRECORD, TABPAC1, TABPAC2, TABPAC3 and TABPACNOTE prefixes.
 * Each prefix starts its own numbering at 100, so a value identifies an item only together with
 * its prefix; 100 itself appears under all five. Within the tab prefixes, ids for repeated items
 * follow fixed offsets, noted below, that can be checked when adding or moving an id. Constants
 * are sorted alphabetically by name, not by value, so the highest value used in a prefix has to be
 * found by scanning.
 */
using XSharp;
using XSharp.VO;



// Header Area
namespace Startup
{
	static class PacControlIds 
	{
        /// <summary>
        /// CAMPACRECORD covers 100 to 109 with each value used once: TABCONTROL holds 100, the PB
        /// names take 101 to 108 and FXHELP takes 109.
        /// </summary>
        public const int CAMPACRECORD_FXHELP =109;
        public const int CAMPACRECORD_PBCANCEL =108;
        public const int CAMPACRECORD_PBCONTACT =102;
        public const int CAMPACRECORD_PBDONOR =101;
        public const int CAMPACRECORD_PBEXPENSE =104;
        public const int CAMPACRECORD_PBITEM =105;
        public const int CAMPACRECORD_PBLINK =106;
        public const int CAMPACRECORD_PBLIST =103;
        public const int CAMPACRECORD_PBSAVE =107;
        public const int CAMPACRECORD_TABCONTROL =100;
        /// <summary>
        /// TABPAC1 ids run from 100 (ACCSLE) up to 188 (NIXIE1SLE).
        /// </summary>
        public const int TABPAC1_ACCSLE =100;
        /// <summary>
        /// For the ADDR, CITY, EMAIL, FNAME, GREETING, LNAME, MIDDLE, PREFIX, STATE, SUFFIX, TITLE
        /// and ZIP SLE pairs, and for PBMASTER and PBREMOVE, the set-2 id is the set-1 id plus 25.
        /// For example, ADDR11SLE 111 pairs with ADDR12SLE 136, and FNAME1SLE 104 with FNAME2SLE
        /// 129.
        /// </summary>
        public const int TABPAC1_ADDR11SLE =111;
        public const int TABPAC1_ADDR12SLE =136;
        public const int TABPAC1_ADDR21SLE =112;
        public const int TABPAC1_ADDR22SLE =137;
        public const int TABPAC1_CITY1SLE =114;
        public const int TABPAC1_CITY2SLE =139;
        public const int TABPAC1_DESCSLE =102;
        /// <summary>
        /// The EMAIL FX ids run the other way from their SLE ids: EMAIL1FX 171 sits above EMAIL2FX
        /// 170.
        /// </summary>
        public const int TABPAC1_EMAIL1FX =171;
        public const int TABPAC1_EMAIL1SLE =127;
        public const int TABPAC1_EMAIL2FX =170;
        public const int TABPAC1_EMAIL2SLE =152;
        public const int TABPAC1_EXT1FX =179;
        public const int TABPAC1_FAX2SLE =151;
        public const int TABPAC1_FAXSLE =126;
        public const int TABPAC1_FILEFX =153;
        /// <summary>
        /// For FIRST, LAST, MIDDLE, PREFIX and SUFFIX, the set-2 FX id is the set-1 FX id plus 9,
        /// e.g. FIRST1FX 157 and FIRST2FX 166. TITLE (161, 164) and GREETING (162, 163) do not
        /// follow that step.
        /// </summary>
        public const int TABPAC1_FIRST1FX =157;
        public const int TABPAC1_FIRST2FX =166;
        public const int TABPAC1_FNAME1SLE =104;
        public const int TABPAC1_FNAME2SLE =129;
        public const int TABPAC1_FXCOUNTY =178;
        public const int TABPAC1_FXFAX2 =176;
        public const int TABPAC1_FXFAX3 =177;
        public const int TABPAC1_GREETING1FX =162;
        public const int TABPAC1_GREETING1SLE =116;
        public const int TABPAC1_GREETING2FX =163;
        public const int TABPAC1_GREETING2SLE =141;
        public const int TABPAC1_LAST1FX =159;
        public const int TABPAC1_LAST2FX =168;
        public const int TABPAC1_LNAME1SLE =106;
        public const int TABPAC1_LNAME2SLE =131;
        public const int TABPAC1_LOOKUPFX =155;
        public const int TABPAC1_LOOKUPSLE =101;
        public const int TABPAC1_MIDDLE1FX =158;
        public const int TABPAC1_MIDDLE1SLE =105;
        public const int TABPAC1_MIDDLE2FX =167;
        public const int TABPAC1_MIDDLE2SLE =130;
        /// <summary>
        /// The NIXIE CBX ids rise with the set number (182, 183), while the NIXIE SLE ids fall
        /// (188, 187), so neither follows the plus-25 step.
        /// </summary>
        public const int TABPAC1_NIXIE1CBX =182;
        public const int TABPAC1_NIXIE1SLE =188;
        public const int TABPAC1_NIXIE2CBX =183;
        public const int TABPAC1_NIXIE2SLE =187;
        public const int TABPAC1_NIXIEGB =184;
        public const int TABPAC1_NOCALLSCBX =173;
        public const int TABPAC1_NOEMAILCBX =172;
        public const int TABPAC1_NOMAILCBX =186;
        public const int TABPAC1_NOMAILSLE =185;
        public const int TABPAC1_NUMBER1FX =180;
        public const int TABPAC1_OPWARNSLE =174;
        public const int TABPAC1_ORGNAMEFX =154;
        public const int TABPAC1_PBLINK =181;
        public const int TABPAC1_PBMASTER1 =110;
        public const int TABPAC1_PBMASTER2 =135;
        public const int TABPAC1_PBREMOVE1 =109;
        public const int TABPAC1_PBREMOVE2 =134;
        /// <summary>
        /// PH1 to PH3 take consecutive triples in the order DESC, PHONE, EXT, e.g. PH2DESCSLE 120,
        /// PHONE2SLE 121 and PH2EXTSLE 122.
        /// </summary>
        public const int TABPAC1_PH1DESCSLE =117;
        public const int TABPAC1_PH1EXTSLE =119;
        public const int TABPAC1_PH2DESCSLE =120;
        public const int TABPAC1_PH2EXTSLE =122;
        public const int TABPAC1_PH3DESCSLE =123;
        public const int TABPAC1_PH3EXTSLE =125;
        public const int TABPAC1_PH4DESCSLE =124;
        public const int TABPAC1_PH4EXTSLE =126;
        /// <summary>
        /// PH5 to PH7 repeat the PH1 to PH3 triples 25 higher: PHONE1SLE 118 plus 25 gives
        /// PHONE5SLE 143, and PH2EXTSLE 122 plus 25 gives PH6EXTSLE 147.
        /// </summary>
        public const int TABPAC1_PH5DESCSLE =142;
        public const int TABPAC1_PH5EXTSLE =144;
        public const int TABPAC1_PH6DESCSLE =145;
        public const int TABPAC1_PH6EXTSLE =147;
        public const int TABPAC1_PH7DESCSLE =148;
        public const int TABPAC1_PH7EXTSLE =150;
        public const int TABPAC1_PH8DESCSLE =149;
        public const int TABPAC1_PH8EXTSLE =151;
        public const int TABPAC1_PHDESC1FX =181;
        public const int TABPAC1_PHONE1SLE =118;
        public const int TABPAC1_PHONE2SLE =121;
        public const int TABPAC1_PHONE3SLE =124;
        public const int TABPAC1_PHONE5SLE =143;
        public const int TABPAC1_PHONE6SLE =146;
        public const int TABPAC1_PHONE7SLE =149;
        public const int TABPAC1_PREFIX1FX =156;
        public const int TABPAC1_PREFIX1SLE =103;
        public const int TABPAC1_PREFIX2FX =165;
        public const int TABPAC1_PREFIX2SLE =128;
        public const int TABPAC1_STATE1SLE =115;
        public const int TABPAC1_STATE2SLE =140;
        public const int TABPAC1_SUFFIX1FX =160;
        public const int TABPAC1_SUFFIX1SLE =107;
        public const int TABPAC1_SUFFIX2FX =169;
        public const int TABPAC1_SUFFIX2SLE =132;
        public const int TABPAC1_TITLE1FX =161;
        public const int TABPAC1_TITLE1SLE =108;
        public const int TABPAC1_TITLE2FX =164;
        public const int TABPAC1_TITLE2SLE =133;
        public const int TABPAC1_TREASGB =175;
        public const int TABPAC1_ZIP1SLE =113;
        public const int TABPAC1_ZIP2SLE =138;
        /// <summary>
        /// TABPAC2 ids run from 100 (SPONSORSLE) up to 185 (PBDETAILS).
        /// </summary>
        public const int TABPAC2_BRANCHSLE =182;
        /// <summary>
        /// The CAND name SLE ids are consecutive in the order F, M, L, SUFFIX (118 to 121),
        /// followed by CANDIDSLE 122 and CANDSTSLE 123.
        /// </summary>
        public const int TABPAC2_CANDFNAMESLE =118;
        public const int TABPAC2_CANDIDATEGB =143;
        public const int TABPAC2_CANDIDFX =148;
        public const int TABPAC2_CANDIDSLE =122;
        public const int TABPAC2_CANDLNAMESLE =120;
        public const int TABPAC2_CANDMNAMESLE =119;
        public const int TABPAC2_CANDNAMEFX =149;
        public const int TABPAC2_CANDSTFX =147;
        public const int TABPAC2_CANDSTSLE =123;
        public const int TABPAC2_CANDSUFFIXSLE =121;
        /// <summary>
        /// CODEn SLE ids count down as n rises, following 160 minus n, so CODE1SLE is 159 and
        /// CODE5SLE is 155.
        /// </summary>
        public const int TABPAC2_CODE1SLE =159;
        public const int TABPAC2_CODE2SLE =158;
        public const int TABPAC2_CODE3SLE =157;
        public const int TABPAC2_CODE4SLE =156;
        public const int TABPAC2_CODE5SLE =155;
        public const int TABPAC2_COMMTYPESLE =117;
        /// <summary>
        /// CONG, SENATE and HOUSE each pair an SLE id with an FX id 29 higher: CONGSLE 106 with
        /// CONGFX 135, SENATESLE 107 with 136, and HOUSESLE 108 with 137.
        /// </summary>
        public const int TABPAC2_CONGFX =135;
        public const int TABPAC2_CONGSLE =106;
        /// <summary>
        /// Each D-suffixed SLE id here is one above its partner: COUNTYSLE 109 and COUNTYDSLE 110,
        /// and likewise LOC 101/102, OCCU 111/112 and PARTY 113/114.
        /// </summary>
        public const int TABPAC2_COUNTYDSLE =110;
        public const int TABPAC2_COUNTYFX =132;
        public const int TABPAC2_COUNTYSLE =109;
        /// <summary>
        /// DESCn SLE ids count up as 149 plus n (150 to 154), the opposite direction to the CODEn
        /// ids.
        /// </summary>
        public const int TABPAC2_DESC1SLE =150;
        public const int TABPAC2_DESC2SLE =151;
        public const int TABPAC2_DESC3SLE =152;
        public const int TABPAC2_DESC4SLE =153;
        public const int TABPAC2_DESC5SLE =154;
        public const int TABPAC2_DISTRICTFX =146;
        public const int TABPAC2_DISTRICTSGB =141;
        public const int TABPAC2_DISTRICTSLE =124;
        public const int TABPAC2_ENTITYFX =140;
        public const int TABPAC2_FEDCBX =125;
        /// <summary>
        /// STATEIDSLE 115 and FEDIDSLE 116 pair with FX ids 23 higher: STATEIDFX 138 and FEDIDFX
        /// 139.
        /// </summary>
        public const int TABPAC2_FEDIDFX =139;
        public const int TABPAC2_FEDIDSLE =116;
        public const int TABPAC2_FXBRANCH =181;
        public const int TABPAC2_FXCOUNTY =133;
        public const int TABPAC2_FXUDEF1 =180;
        public const int TABPAC2_FXUDEF2 =179;
        public const int TABPAC2_FXUDEF3 =178;
        public const int TABPAC2_FXUDEF4 =177;
        public const int TABPAC2_FXUDEF5 =176;
        public const int TABPAC2_HOUSEFX =137;
        public const int TABPAC2_HOUSESLE =108;
        public const int TABPAC2_INDUSTRYFX =131;
        public const int TABPAC2_JURISFX =145;
        public const int TABPAC2_JURISSLE =129;
        public const int TABPAC2_LOCATIONGB =103;
        public const int TABPAC2_LOCDSLE =102;
        public const int TABPAC2_LOCSLE =101;
        public const int TABPAC2_NIXIEFX =184;
        public const int TABPAC2_NIXIESLE =183;
        public const int TABPAC2_OCCUDSLE =112;
        public const int TABPAC2_OCCUSLE =111;
        public const int TABPAC2_OFFICEFX =144;
        public const int TABPAC2_OFFICESLE =128;
        public const int TABPAC2_OPPOSECBX =127;
        public const int TABPAC2_OPWARNFX =182;
        public const int TABPAC2_OPWARNSLE =179;
        public const int TABPAC2_PARTYDSLE =114;
        public const int TABPAC2_PARTYFX =134;
        public const int TABPAC2_PARTYSLE =113;
        public const int TABPAC2_PBDETAILS =185;
        public const int TABPAC2_POLITICALGB =142;
        public const int TABPAC2_SENATEFX =136;
        public const int TABPAC2_SENATESLE =107;
        public const int TABPAC2_SPONSORFX =130;
        public const int TABPAC2_SPONSORSLE =100;
        public const int TABPAC2_STATECBX =126;
        public const int TABPAC2_STATEIDFX =138;
        public const int TABPAC2_STATEIDSLE =115;
        /// <summary>
        /// Each UDEF row n uses four ids: NSLE is 159 plus n, DSLE is 170 minus n, CSLE is 169 plus
        /// n and FXUDEFn is 181 minus n. For n = 3 that gives 162, 167, 172 and 178.
        /// </summary>
        public const int TABPAC2_UDEF1CSLE =170;
        public const int TABPAC2_UDEF1DSLE =169;
        public const int TABPAC2_UDEF1NSLE =160;
        public const int TABPAC2_UDEF2CSLE =171;
        public const int TABPAC2_UDEF2DSLE =168;
        public const int TABPAC2_UDEF2NSLE =161;
        public const int TABPAC2_UDEF3CSLE =172;
        public const int TABPAC2_UDEF3DSLE =167;
        public const int TABPAC2_UDEF3NSLE =162;
        public const int TABPAC2_UDEF4CSLE =173;
        public const int TABPAC2_UDEF4DSLE =166;
        public const int TABPAC2_UDEF4NSLE =163;
        public const int TABPAC2_UDEF5CSLE =174;
        public const int TABPAC2_UDEF5DSLE =165;
        public const int TABPAC2_UDEF5NSLE =164;
        /// <summary>
        /// USERDEFGB 175 sits between the CSLE block (170 to 174) and the FXUDEF block (176 to
        /// 180).
        /// </summary>
        public const int TABPAC2_USERDEFGB =175;
        public const int TABPAC2_WEBSITEGB =105;
        public const int TABPAC2_WEBSITESLE =104;
        /// <summary>
        /// TABPAC3 repeats the TABPAC2 CODE, DESC and UDEF layout shifted down by 44. CODE1SLE 115
        /// is 159 minus 44 and DESC1SLE 106 is 150 minus 44. UDEF1NSLE, UDEF1DSLE, UDEF1CSLE,
        /// FXUDEF1 and USERDEFGB are 160, 169, 170, 180 and 175 minus 44.
        /// </summary>
        public const int TABPAC3_CODE1SLE =115;
        public const int TABPAC3_CODE2SLE =114;
        public const int TABPAC3_CODE3SLE =113;
        public const int TABPAC3_CODE4SLE =112;
        public const int TABPAC3_CODE5SLE =111;
        public const int TABPAC3_DESC1SLE =106;
        public const int TABPAC3_DESC2SLE =107;
        public const int TABPAC3_DESC3SLE =108;
        public const int TABPAC3_DESC4SLE =109;
        public const int TABPAC3_DESC5SLE =110;
        public const int TABPAC3_FXUDEF1 =136;
        public const int TABPAC3_FXUDEF2 =135;
        public const int TABPAC3_FXUDEF3 =134;
        public const int TABPAC3_FXUDEF4 =133;
        public const int TABPAC3_FXUDEF5 =132;
        /// <summary>
        /// TABPAC3 opens with the NIXIE and OPWARN GB ids at 100 and 101. The DESC, CODE and UDEF
        /// blocks then take 106 to 136.
        /// </summary>
        public const int TABPAC3_NIXIEGB =100;
        public const int TABPAC3_OPWARNGB =101;
        public const int TABPAC3_UDEF1CSLE =126;
        public const int TABPAC3_UDEF1DSLE =125;
        public const int TABPAC3_UDEF1NSLE =116;
        public const int TABPAC3_UDEF2CSLE =127;
        public const int TABPAC3_UDEF2DSLE =124;
        public const int TABPAC3_UDEF2NSLE =117;
        public const int TABPAC3_UDEF3CSLE =128;
        public const int TABPAC3_UDEF3DSLE =123;
        public const int TABPAC3_UDEF3NSLE =118;
        public const int TABPAC3_UDEF4CSLE =129;
        public const int TABPAC3_UDEF4DSLE =122;
        public const int TABPAC3_UDEF4NSLE =119;
        public const int TABPAC3_UDEF5CSLE =130;
        public const int TABPAC3_UDEF5DSLE =121;
        public const int TABPAC3_UDEF5NSLE =120;
        public const int TABPAC3_USERDEFGB =131;
        public const int TABPACNOTE_NOTEMLE =100;
        public const int TABPACNOTE_NOTEPADFX =101;
    }
}
