/*
 * Maps a code string to a two-character group key from "01" to "94", or "99" when no rule fits, by
 * running it through one long if/else chain. Each rule combines three private helpers, Is, Between
 * and InList, which test exact equality, an inclusive range or membership in a comma-separated
 * list. All three work on the raw strings with ordinal comparison and never parse numbers. The
 * class holds no state, so GetAdcGroup gives the same result for the same input and can be called
 * from any thread in any order.
 */
using System;

namespace ZipCodes
{
    public static partial class Functions
    {
         //T-------------------------------------------------------------------
         //T GetAdcGroup: Berechnung der Reihenfolge für die Sortierung ---------
         //T-------------------------------------------------------------------
         public static string GetAdcGroup(string cADC)
         {
             // Set by exactly one branch of the chain below, so after the chain it always holds a
             // two-character key. Because every key is zero-padded to two digits, keys sort as
             // text in the same order as their numbers.
             string cADCOrd;
             // The first matching branch wins, so the order of the branches is part of the
             // mapping. For example, "936" to "939" meet both the 89 rule and the wider 936 to 960
             // range of the 90 rule, but they stop at 89. That leaves 90 with only 940, 941, 943
             // to 949, 954 and 969. Groups do not follow the numeric order of the codes: "117"
             // gives "01" while "116" gives "15", and "340" gives "12". Moving or merging branches
             // can silently regroup codes, so compare the old and new results before reordering.
             if (Is(cADC, "005") || Is(cADC, "115") || Between(cADC, "117", "119")) { cADCOrd = "01"; }
             else if (Between(cADC, "006", "009")) { cADCOrd = "02"; }
             else if (Between(cADC, "010", "017")) { cADCOrd = "03"; }
             else if (InList(cADC, "018,019,021,022,055")) { cADCOrd = "04"; }
             else if (Between(cADC, "023", "029") || Is(cADC, "020")) { cADCOrd = "05"; }
             else if (Between(cADC, "030", "034") || Is(cADC, "038") || Is(cADC, "039")) { cADCOrd = "06"; }
             else if (Between(cADC, "035", "037") || Between(cADC, "050", "054") || Between(cADC, "056", "059")) { cADCOrd = "07"; }
             else if (Between(cADC, "040", "049")) { cADCOrd = "08"; }
             else if (Between(cADC, "060", "069")) { cADCOrd = "09"; }
             else if (Between(cADC, "070", "079") || Between(cADC, "085", "089")) { cADCOrd = "10"; }
             else if (Between(cADC, "080", "084")) { cADCOrd = "11"; }
             else if (Between(cADC, "090", "098") || Is(cADC, "340")) { cADCOrd = "12"; }
             else if (Between(cADC, "100", "102") || Is(cADC, "104")) { cADCOrd = "13"; }
             else if (Between(cADC, "105", "109")) { cADCOrd = "14"; }
             else if (Between(cADC, "110", "114") || Is(cADC, "103") || Is(cADC, "116")) { cADCOrd = "15"; }
             else if (Between(cADC, "120", "129")) { cADCOrd = "16"; }
             else if (Between(cADC, "130", "139")) { cADCOrd = "17"; }
             else if (Between(cADC, "140", "149")) { cADCOrd = "18"; }
             else if (Between(cADC, "150", "168") || Is(cADC, "260")) { cADCOrd = "19"; }
             else if (Between(cADC, "169", "178")) { cADCOrd = "20"; }
             else if (Is(cADC, "179") || Is(cADC, "189") || Between(cADC, "193", "196")) { cADCOrd = "21"; }
             else if (Between(cADC, "180", "188")) { cADCOrd = "22"; }
             else if (Between(cADC, "190", "192")) { cADCOrd = "23"; }
             else if (Between(cADC, "197", "199")) { cADCOrd = "24"; }
             else if (Is(cADC, "200") || Between(cADC, "202", "205")) { cADCOrd = "25"; }
             else if (Between(cADC, "220", "223") || Is(cADC, "201") || Is(cADC, "226") || Is(cADC, "227")) { cADCOrd = "26"; }
             else if (Between(cADC, "206", "209")) { cADCOrd = "27"; }
             else if (Between(cADC, "210", "212") || Between(cADC, "214", "219") || Is(cADC, "254") || Is(cADC, "267")) { cADCOrd = "28"; }
             else if (Is(cADC, "224") || Is(cADC, "225") || Between(cADC, "228", "239") || Is(cADC, "244")) { cADCOrd = "29"; }
             else if (Between(cADC, "240", "243") || Is(cADC, "245")) { cADCOrd = "30"; }
             else if (Between(cADC, "246", "253") || Between(cADC, "255", "259")) { cADCOrd = "31"; }
             else if (Between(cADC, "261", "266") || Is(cADC, "268")) { cADCOrd = "32"; }
             else if (Between(cADC, "270", "279") || Is(cADC, "285")) { cADCOrd = "33"; }
             else if (Between(cADC, "280", "284") || Between(cADC, "286", "289") || Is(cADC, "297")) { cADCOrd = "34"; }
             else if (Between(cADC, "290", "296")) { cADCOrd = "35"; }
             else if (Between(cADC, "300", "303") || InList(cADC, "298,305,306,308,309,311,399")) { cADCOrd = "36"; }
             else if (Between(cADC, "313", "315") || Between(cADC, "320", "324") || InList(cADC, "299,304,326,344")) { cADCOrd = "37"; }
             else if (Between(cADC, "370", "374") || Between(cADC, "376", "379") || InList(cADC, "307,384,385")) { cADCOrd = "38"; }
             else if (Between(cADC, "316", "319") || Is(cADC, "310") || Is(cADC, "312")) { cADCOrd = "39"; }
             else if (Between(cADC, "394", "396") || Between(cADC, "703", "708") || InList(cADC, "325,365,366,700,701")) { cADCOrd = "40"; }
             else if (Between(cADC, "327", "329") || InList(cADC, "334,347,349")) { cADCOrd = "41"; }
             else if (Between(cADC, "330", "333")) { cADCOrd = "42"; }
             else if (Between(cADC, "335", "339") || InList(cADC, "341,342,346")) { cADCOrd = "43"; }
             else if (Between(cADC, "350", "352") || Between(cADC, "354", "359") || Is(cADC, "362")) { cADCOrd = "44"; }
             else if (InList(cADC, "360,361,363,364,367,368")) { cADCOrd = "45"; }
             else if (Between(cADC, "390", "393") || Is(cADC, "369") || Is(cADC, "397")) { cADCOrd = "46"; }
             else if (Between(cADC, "380", "383") || Between(cADC, "386", "389") || Is(cADC, "375") || Is(cADC, "723")) { cADCOrd = "47"; }
             else if (Between(cADC, "400", "409") || Between(cADC, "411", "418") || Between(cADC, "420", "427") || InList(cADC, "471,476,477")) { cADCOrd = "48"; }
             else if (Between(cADC, "450", "455") || InList(cADC, "410,458,459,470")) { cADCOrd = "49"; }
             else if (Between(cADC, "430", "438") || InList(cADC, "456,457")) { cADCOrd = "50"; }
             else if (Between(cADC, "439", "449")) { cADCOrd = "51"; }
             else if (Between(cADC, "460", "469") || Between(cADC, "472", "475") || Is(cADC, "478") || Is(cADC, "479")) { cADCOrd = "52"; }
             else if (Between(cADC, "480", "489")) { cADCOrd = "53"; }
             else if (Between(cADC, "490", "497")) { cADCOrd = "54"; }
             else if (Between(cADC, "530", "532") || Between(cADC, "537", "539") || Between(cADC, "541", "545") || InList(cADC, "498,499,534,535,549")) { cADCOrd = "55"; }
             else if (Between(cADC, "500", "509") || Between(cADC, "520", "528") || Is(cADC, "612")) { cADCOrd = "56"; }
             else if (Between(cADC, "510", "516") || Between(cADC, "683", "693") || InList(cADC, "680,681")) { cADCOrd = "57"; }
             else if (Between(cADC, "546", "548") || Between(cADC, "556", "559") || InList(cADC, "540,550,551")) { cADCOrd = "58"; }
             else if (Between(cADC, "553", "555") || Between(cADC, "560", "564") || Is(cADC, "566")) { cADCOrd = "59"; }
             else if (Between(cADC, "580", "588") || Is(cADC, "565") || Is(cADC, "567")) { cADCOrd = "60"; }
             else if (Between(cADC, "570", "577")) { cADCOrd = "61"; }
             else if (Between(cADC, "590", "599") || Is(cADC, "821")) { cADCOrd = "62"; }
             else if (Between(cADC, "600", "603") || Between(cADC, "613", "616") || InList(cADC, "610,611")) { cADCOrd = "63"; }
             else if (Between(cADC, "617", "619") || InList(cADC, "604,605,609")) { cADCOrd = "64"; }
             else if (Between(cADC, "606", "608")) { cADCOrd = "65"; }
             else if (Between(cADC, "622", "631") || Between(cADC, "633", "639") || Is(cADC, "620")) { cADCOrd = "66"; }
             else if (Between(cADC, "644", "658") || Between(cADC, "660", "662") || Between(cADC, "664", "668") || InList(cADC, "640,641")) { cADCOrd = "67"; }
             else if (Between(cADC, "669", "679") || Is(cADC, "739")) { cADCOrd = "68"; }
             else if (Between(cADC, "710", "714")) { cADCOrd = "69"; }
             else if (Between(cADC, "716", "722") || Between(cADC, "724", "729")) { cADCOrd = "70"; }
             else if (Between(cADC, "734", "738") || InList(cADC, "730,731,748")) { cADCOrd = "71"; }
             else if (Between(cADC, "779", "789") || InList(cADC, "733,798,799,885")) { cADCOrd = "72"; }
             else if (Between(cADC, "743", "747") || InList(cADC, "740,741,749")) { cADCOrd = "73"; }
             else if (Between(cADC, "750", "759")) { cADCOrd = "74"; }
             else if (Between(cADC, "760", "769") || Between(cADC, "790", "797")) { cADCOrd = "75"; }
             else if (Between(cADC, "770", "778")) { cADCOrd = "76"; }
             else if (Between(cADC, "800", "816")) { cADCOrd = "77"; }
             else if (Between(cADC, "822", "831") || Is(cADC, "820")) { cADCOrd = "78"; }
             else if (Between(cADC, "832", "834") || InList(cADC, "836,837,979")) { cADCOrd = "79"; }
             else if (Between(cADC, "980", "985") || Between(cADC, "988", "994") || InList(cADC, "835,838,998,999")) { cADCOrd = "80"; }
             else if (Between(cADC, "840", "847") || InList(cADC, "893,898")) { cADCOrd = "81"; }
             else if (Between(cADC, "855", "857") || InList(cADC, "850,852,853,859,860,863")) { cADCOrd = "82"; }
             else if (Between(cADC, "889", "891") || InList(cADC, "864,894,895,897,961")) { cADCOrd = "83"; }
             else if (Between(cADC, "870", "875") || Between(cADC, "877", "884") || Is(cADC, "865")) { cADCOrd = "84"; }
             else if (Is(cADC, "900") || Is(cADC, "901")) { cADCOrd = "85"; }
             else if (Between(cADC, "902", "908") || Between(cADC, "910", "918")) { cADCOrd = "86"; }
             else if (Between(cADC, "919", "921")) { cADCOrd = "87"; }
             else if (Between(cADC, "922", "928") || Between(cADC, "930", "935")) { cADCOrd = "88"; }
             else if (Between(cADC, "936", "939") || Between(cADC, "950", "953") || Between(cADC, "955", "960") || Is(cADC, "942")) { cADCOrd = "89"; }
             else if (Between(cADC, "936", "960") || Is(cADC, "969")) { cADCOrd = "90"; }
             else if (Between(cADC, "962", "966")) { cADCOrd = "91"; }
             else if (Is(cADC, "967") || Is(cADC, "968")) { cADCOrd = "92"; }
             else if (Between(cADC, "970", "978") || Is(cADC, "986")) { cADCOrd = "93"; }
             else if (Between(cADC, "995", "997")) { cADCOrd = "94"; }
             else { cADCOrd = "99"; }
             // Any input that passes every test returns "99", so those codes sort after every
             // listed group. This covers null, the empty string and codes that no rule lists, such
             // as "001". Codes that are not zero-padded to three digits are not treated as
             // numbers. For example, "5" fails Is(cADC, "005") and never matches the 001 to 009
             // area as "005" would.
             return cADCOrd;
         }

         /// <summary>
         /// Exact, case-sensitive match used for single codes. A null code compares unequal to
         /// every literal here, so it never matches.
         /// </summary>
         private static bool Is(string code, string value)
         {
             // Ordinal comparison checks the strings character by character, so culture settings
             // cannot change the result. Unlike Between, this needs no guard for null, because
             // string.Equals returns false when only one side is null.
             return string.Equals(code, value, StringComparison.Ordinal);
         }

         /// <summary>
         /// Inclusive test, true at both ends: Between("119", "117", "119") is true. Every range in
         /// GetAdcGroup passes its lower bound first, so the from value is always the smaller one.
         /// </summary>
         private static bool Between(string code, string from, string to)
         {
             // Ordinal comparison works on text, not on numbers. It matches numeric order only
             // when the code has the same length as the bounds, as it does for the zero-padded
             // three-digit codes used above. A null code sorts below every string, so the first
             // test fails and the method returns false.
             return string.CompareOrdinal(code, from) >= 0 && string.CompareOrdinal(code, to) <= 0;
         }

         /// <summary>
         /// Tests list membership by searching for the code as a substring of the whole list, not
         /// by splitting the list at its commas. Every entry in the lists is three digits and a
         /// three-digit code contains no comma. So a three-digit hit always falls inside one entry:
         /// "055" is found in "018,019,021,022,055" and "020" is not.
         /// </summary>
         private static bool InList(string code, string list)
         {
             // The null-or-empty check comes first. IndexOf would throw on a null code, and an
             // empty string would be found at position 0 of any list, so without the check every
             // empty input would fall into the first InList branch.
             return !string.IsNullOrEmpty(code) && list.IndexOf(code, StringComparison.Ordinal) >= 0;
         }
    }
}
