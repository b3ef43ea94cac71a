/*
 * Turns a stored search definition into one line of readable text. Each public function splits
 * cFieldStr with XSearchLn2Arr. From each resulting line it reads a four-character code at
 * position 2 and a value from position 7 on, and maps the codes it knows to labelled phrases;
 * lines with other codes add nothing. For codes whose value lists several items, ScanCode finds
 * companion lines that hold per-item skip and exclude flags. SrchPExp1, SrchPGroup and SrchPList
 * join their phrases with " | ", while SrchPExp2 joins with commas and can add disbursement-type
 * sections.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static XSharp.__Usual;
namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Summarizes the codes MATC, CODE, AMT, ACOD, DATE, PGYR and CAT, writing one phrase per
        /// recognized line in line order. The companion codes CODS, CODX, ACOS, ACOX, PGYS, PGYX,
        /// CATS and CATX match no branch, so they write nothing themselves and are only read
        /// through ScanCode when their main code is met.
        /// </summary>
        public static string SrchPExp1(string cFieldStr) {
            var cStr = "";
            var cCode = "";

            string cRetVal = "";
            string cExpr;
            // Empty input returns Space(0), an empty string, before any parsing is done.
            if (Empty(cFieldStr)) {
                return Space(0);
            }
            var aSrchs = XSearchLn2Arr(cFieldStr);
            // These arrays are shared by all the list branches. Each such branch reassigns both
            // flag arrays before using them, so flags read for one code never carry over to a
            // later code.
            var acVals = new __Array(new __Usual[0]);
            var acSkips = new __Array(new __Usual[0]);
            var acExcls = new __Array(new __Usual[0]);
            var nC = 0;
            for(var nI = 1; nI <= ALen(aSrchs); nI++) {
                // The code sits in the four characters from position 2, and the value is
                // everything from position 7 on. RTrim strips trailing padding before the value is
                // split.
                cCode = SubStr3((string) aSrchs[nI-1], 2, 4);
                cStr = RTrim(SubStr2((string) aSrchs[nI-1], 7));
                // Resetting cExpr on each line means a code no branch matches leaves it empty, and
                // the join at the bottom then leaves that line out.
                cExpr = "";
                if (__StringEquals(cCode, "MATC")) {
                    cExpr = "Match All Codes";
                }
                else if (__StringEquals(cCode, "CODE")) {
                    // ScanCode finds the line whose code is "CODS"; when none is found the skip
                    // list stays empty and no "(Skip)" marks are added.
                    nC = ScanCode(aSrchs, "CODS");
                    if (nC != 0) {
                        // The value of the CODS line is split, so skip flags line up with the code
                        // values by position; the nth flag marks the nth code.
                        acSkips = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acSkips = new __Array(new __Usual[0]);
                    }
                    // Exclude flags come from the CODX line, read the same way as the skip flags
                    // above. With no such line the array stays empty and no "(Exclude)" marks
                    // appear.
                    nC = ScanCode(aSrchs, "CODX");
                    if (nC != 0) {
                        acExcls = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acExcls = new __Array(new __Usual[0]);
                    }
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Codes:";
                    // The separator depends on the item's position, not on what was already
                    // written. Item 1 follows the heading after a space, and later items follow ",
                    // ". For example, values {"A1","B2"} with skip flags {"N","Y"} give "Codes:
                    // A1:<desc>, B2:<desc> (Skip)", where each desc comes from XSayDesc.
                    for(nC = 1; nC <= ALen(acVals); nC++) {
                        // Blank items write nothing, but the counter still moves past them, so the
                        // flags stay matched to item positions.
                        if (!Empty(acVals[nC-1])) {
                            cExpr = (string) (cExpr+((nC == 1) ? Space(1) : ", ")+acVals[nC-1]+":"+XSayDesc("E", (string) acVals[nC-1], GLOoIVCODES0));
                            // A flag is read only when its list has elements; an empty list means
                            // no item is marked.
                            if (!Empty(acSkips)) {
                                if (__InexactEquals(acSkips[nC-1], "Y")) {
                                    cExpr += " (Skip)";
                                }
                            }
                            if (!Empty(acExcls)) {
                                if (__InexactEquals(acExcls[nC-1], "Y")) {
                                    cExpr += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                else if (__StringEquals(cCode, "AMT")) {
                    // AMT values have three elements: an operator, a first number and a second
                    // number.
                    acVals = XComma2Array(cStr, false, 0);
                    // Operator R prints a range, so elements {"R"," 10"," 20"} give "Amount:
                    // 10-20". Any other operator prints ComparisonOperatorText of that operator
                    // followed by the first number. LTrim drops leading blanks from each number.
                    cExpr = "Amount: "+((__InexactEquals(acVals[0], "R")) ? LTrim((string) acVals[1])+"-"+LTrim((string) acVals[2]) : ComparisonOperatorText((string) acVals[0])+LTrim((string) acVals[1]));
                }
                else if (__StringEquals(cCode, "ACOD")) {
                    // Same pattern as CODE, with ACOS and ACOX as the flag lines. Descriptions are
                    // looked up with XSayDesc("S", ..., GLOoIVGLACCT).
                    nC = ScanCode(aSrchs, "ACOS");
                    if (nC != 0) {
                        acSkips = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acSkips = new __Array(new __Usual[0]);
                    }
                    nC = ScanCode(aSrchs, "ACOX");
                    if (nC != 0) {
                        acExcls = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acExcls = new __Array(new __Usual[0]);
                    }
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Accounts:";
                    for(nC = 1; nC <= ALen(acVals); nC++) {
                        if (!Empty(acVals[nC-1])) {
                            cExpr = (string) (cExpr+((nC == 1) ? Space(1) : ", ")+acVals[nC-1]+":"+XSayDesc("S", (string) acVals[nC-1], GLOoIVGLACCT));
                            if (!Empty(acSkips)) {
                                if (__InexactEquals(acSkips[nC-1], "Y")) {
                                    cExpr += " (Skip)";
                                }
                            }
                            if (!Empty(acExcls)) {
                                if (__InexactEquals(acExcls[nC-1], "Y")) {
                                    cExpr += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                else if (__StringEquals(cCode, "DATE")) {
                    // DATE values hold a start date and an end date as SToD strings, then a skip
                    // flag and an exclude flag, in that order.
                    acVals = XComma2Array(cStr, false, 0);
                    // SToD turns each yyyymmdd string into a date, and DToC formats it using the
                    // current date settings.
                    cExpr = "Dates: "+DToC(SToD((string) acVals[0]))+" to "+DToC(SToD((string) acVals[1]));
                    if (__InexactEquals(acVals[2], "Y")) {
                        cExpr += " (Skip)";
                    }
                    if (__InexactEquals(acVals[3], "Y")) {
                        cExpr += " (Exclude)";
                    }
                }
                else if (__StringEquals(cCode, "PGYR")) {
                    // Same pattern as CODE, with PGYS and PGYX as the flag lines. Descriptions
                    // come from PgyrText instead of XSayDesc.
                    nC = ScanCode(aSrchs, "PGYS");
                    if (nC != 0) {
                        acSkips = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acSkips = new __Array(new __Usual[0]);
                    }
                    nC = ScanCode(aSrchs, "PGYX");
                    if (nC != 0) {
                        acExcls = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acExcls = new __Array(new __Usual[0]);
                    }
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Election:";
                    for(nC = 1; nC <= ALen(acVals); nC++) {
                        if (!Empty(acVals[nC-1])) {
                            cExpr = (string) (cExpr+((nC == 1) ? Space(1) : ", ")+acVals[nC-1]+":"+PgyrText((string) acVals[nC-1]));
                            if (!Empty(acSkips)) {
                                if (__InexactEquals(acSkips[nC-1], "Y")) {
                                    cExpr += " (Skip)";
                                }
                            }
                            if (!Empty(acExcls)) {
                                if (__InexactEquals(acExcls[nC-1], "Y")) {
                                    cExpr += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                else if (string.Equals(RTrim(cCode), "CAT")) {
                    // This branch is reached when the code is exactly "CAT" after trailing blanks
                    // are removed. string.Equals is an exact, case-sensitive test, so a
                    // three-letter code followed by a blank in position 5 matches here.
                    nC = ScanCode(aSrchs, "CATS");
                    if (nC != 0) {
                        acSkips = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acSkips = new __Array(new __Usual[0]);
                    }
                    nC = ScanCode(aSrchs, "CATX");
                    if (nC != 0) {
                        acExcls = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        acExcls = new __Array(new __Usual[0]);
                    }
                    acVals = XComma2Array(cStr, false, 0);
                    // The heading is the current text of GLOcSCHFORM plus a colon. Item
                    // descriptions come from PgyrText, as for PGYR.
                    cExpr = (GLOcSCHFORM+":");
                    for(nC = 1; nC <= ALen(acVals); nC++) {
                        if (!Empty(acVals[nC-1])) {
                            cExpr = (string) (cExpr+((nC == 1) ? Space(1) : ", ")+acVals[nC-1]+":"+PgyrText((string) acVals[nC-1]));
                            if (!Empty(acSkips)) {
                                if (__InexactEquals(acSkips[nC-1], "Y")) {
                                    cExpr += " (Skip)";
                                }
                            }
                            if (!Empty(acExcls)) {
                                if (__InexactEquals(acExcls[nC-1], "Y")) {
                                    cExpr += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                if (!Empty(cExpr)) {
                    // The first phrase stands alone and each later phrase is joined with " | ", so
                    // the result never starts or ends with the separator.
                    cRetVal = (Empty(cRetVal) ? cExpr : cRetVal+" | "+cExpr);
                }
            }
            return cRetVal;
        }

        /// <summary>
        /// Summarizes the comparison codes LAST, HIGH, PERD, SRCH and SYST and the CAND and POLI
        /// flags as a comma-separated list. It then adds up to two "Disb Types:" sections, listing
        /// each code of a group whose value is Y. Unlike the other summaries, it uses no skip or
        /// exclude companion lines.
        /// </summary>
        public static string SrchPExp2(string cFieldStr) {
            var cStr = "";
            var cCode = "";

            string cRetVal = "";
            string cExpr;
            if (Empty(cFieldStr)) {
                return Space(0);
            }
            var aSrchs = XSearchLn2Arr(cFieldStr);
            var acVals = new __Array(new __Usual[0]);
            for(var nI = 1; nI <= ALen(aSrchs); nI++) {
                cCode = SubStr3((string) aSrchs[nI-1], 2, 4);
                cStr = RTrim(SubStr2((string) aSrchs[nI-1], 7));
                cExpr = "";
                if (__StringEquals(cCode, "LAST")) {
                    acVals = XComma2Array(cStr, false, 0);
                    // All five comparison codes use the same operator layout as AMT in SrchPExp1.
                    // An R operator prints "first-second"; any other operator prints
                    // ComparisonOperatorText followed by the first number.
                    cExpr = "Last: "+((__InexactEquals(acVals[0], "R")) ? LTrim((string) acVals[1])+"-"+LTrim((string) acVals[2]) : ComparisonOperatorText((string) acVals[0])+LTrim((string) acVals[1]));
                }
                else if (__StringEquals(cCode, "HIGH")) {
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "High: "+((__InexactEquals(acVals[0], "R")) ? LTrim((string) acVals[1])+"-"+LTrim((string) acVals[2]) : ComparisonOperatorText((string) acVals[0])+LTrim((string) acVals[1]));
                }
                else if (__StringEquals(cCode, "PERD")) {
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Period: "+((__InexactEquals(acVals[0], "R")) ? LTrim((string) acVals[1])+"-"+LTrim((string) acVals[2]) : ComparisonOperatorText((string) acVals[0])+LTrim((string) acVals[1]));
                }
                else if (__StringEquals(cCode, "SRCH")) {
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "This Search: "+((__InexactEquals(acVals[0], "R")) ? LTrim((string) acVals[1])+"-"+LTrim((string) acVals[2]) : ComparisonOperatorText((string) acVals[0])+LTrim((string) acVals[1]));
                }
                else if (__StringEquals(cCode, "SYST")) {
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "In System: "+((__InexactEquals(acVals[0], "R")) ? LTrim((string) acVals[1])+"-"+LTrim((string) acVals[2]) : ComparisonOperatorText((string) acVals[0])+LTrim((string) acVals[1]));
                }
                else if (__StringEquals(cCode, "CAND")) {
                    // CAND writes its phrase whatever its value is.
                    cExpr = "Candidate Disbursements";
                }
                else if (__StringEquals(cCode, "POLI")) {
                    // POLI writes a phrase only when its value is Y; any other value leaves cExpr
                    // empty, so nothing is added.
                    if (__StringEquals(cStr, "Y")) {
                        cExpr = "Political Disbursements Only";
                    }
                }
                if (!Empty(cExpr)) {
                    // Each phrase is added with a leading space and a trailing comma, and LTrim
                    // removes the space before the first one. For example, phrases "Last: 10-20"
                    // and "Candidate Disbursements" build "Last: 10-20, Candidate Disbursements,".
                    cRetVal = LTrim(cRetVal+" "+cExpr+",");
                }
            }
            // The trailing comma after the last phrase is removed, so "Last: 10-20," becomes
            // "Last: 10-20".
            if (__StringEquals(SubStr3(cRetVal, SLen(cRetVal), 1), ",")) {
                cRetVal = SubStr3(cRetVal, 1, SLen(cRetVal)-1);
            }
            // The sum of ScanCode positions is non-zero when at least one of these codes is present
            // as the code of a line, so the "Disb Types:" heading is written only then, even if none
            // of their values turns out to be "Y".
            if (((ScanCode(aSrchs, "PDCX")+ScanCode(aSrchs, "TOCX"))+ScanCode(aSrchs, "MDCX"))+ScanCode(aSrchs, "RCCX")+ScanCode(aSrchs, "CCCX")+ScanCode(aSrchs, "CPCX")+ScanCode(aSrchs, "LOCX")+ScanCode(aSrchs, "FLCX")+ScanCode(aSrchs, "IKCX")+ScanCode(aSrchs, "X3CX")+ScanCode(aSrchs, "TKCX")+ScanCode(aSrchs, "DBCX")+ScanCode(aSrchs, "RFCX")+ScanCode(aSrchs, "INCX")+ScanCode(aSrchs, "M_CX")+ScanCode(aSrchs, "OTCX") != 0) {
                // The heading ends in a space. A second pass over all lines then lists, in line
                // order, each group code whose value is Y, each followed by a comma.
                cRetVal += " Disb Types: ";
                for(var nI = 1; nI <= ALen(aSrchs); nI++) {
                    cCode = SubStr3((string) aSrchs[nI-1], 2, 4);
                    cStr = RTrim(SubStr2((string) aSrchs[nI-1], 7));
                    cExpr = "";
                    if (__StringEquals(cCode, "PDCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Political Disbursements";
                        }
                    }
                    else if (__StringEquals(cCode, "TOCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Transfers";
                        }
                    }
                    else if (__StringEquals(cCode, "MDCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Monetary Disbursements";
                        }
                    }
                    else if (__StringEquals(cCode, "RCCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Returned Contributions";
                        }
                    }
                    else if (__StringEquals(cCode, "CCCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Card Charges";
                        }
                    }
                    else if (__StringEquals(cCode, "CPCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Card Payments";
                        }
                    }
                    else if (__StringEquals(cCode, "LOCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Loans";
                        }
                    }
                    else if (__StringEquals(cCode, "FLCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Forgiven Loans";
                        }
                    }
                    else if (__StringEquals(cCode, "IKCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "In-Kind";
                        }
                    }
                    else if (__StringEquals(cCode, "X3CX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Third Party";
                        }
                    }
                    else if (__StringEquals(cCode, "TKCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Ticket Purchases";
                        }
                    }
                    else if (__StringEquals(cCode, "DBCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Debts";
                        }
                    }
                    else if (__StringEquals(cCode, "RFCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Refunds";
                        }
                    }
                    else if (__StringEquals(cCode, "INCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Interest";
                        }
                    }
                    else if (__StringEquals(cCode, "M_CX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Memos";
                        }
                    }
                    else if (__StringEquals(cCode, "OTCX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Other";
                        }
                    }
                    else if (__StringEquals(cCode, "TYPX")) {
                        // TYPX is listed in this section but is not part of the presence test
                        // above. Its note therefore appears only when some other code of the group
                        // is also present.
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "(Skip these types)";
                        }
                    }
                    if (!Empty(cExpr)) {
                        cRetVal += " "+cExpr+",";
                    }
                }
            }
            // The comma after the last listed type is removed. When no value was Y, the text ends
            // with the heading's space instead and stays as it is.
            if (__StringEquals(SubStr3(cRetVal, SLen(cRetVal), 1), ",")) {
                cRetVal = SubStr3(cRetVal, 1, SLen(cRetVal)-1);
            }
            // Same presence test for the second group of codes; here SKPX is itself part of the
            // test.
            if ((((((ScanCode(aSrchs, "CSHX")+ScanCode(aSrchs, "CHKX"))+ScanCode(aSrchs, "CRDX"))+ScanCode(aSrchs, "WIRX"))+ScanCode(aSrchs, "DEBX"))+ScanCode(aSrchs, "CREX"))+ScanCode(aSrchs, "SKPX") != 0) {
                cRetVal += " Disb Types: ";
                for(var nI = 1; nI <= ALen(aSrchs); nI++) {
                    cCode = SubStr3((string) aSrchs[nI-1], 2, 4);
                    cStr = RTrim(SubStr2((string) aSrchs[nI-1], 7));
                    cExpr = "";
                    if (__StringEquals(cCode, "CSHX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Cash";
                        }
                    }
                    else if (__StringEquals(cCode, "CHKX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Check";
                        }
                    }
                    else if (__StringEquals(cCode, "CRDX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Credit Card";
                        }
                    }
                    else if (__StringEquals(cCode, "WIRX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Wire Transfers";
                        }
                    }
                    else if (__StringEquals(cCode, "DEBX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Debits";
                        }
                    }
                    else if (__StringEquals(cCode, "CREX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "Credits";
                        }
                    }
                    else if (__StringEquals(cCode, "SKPX")) {
                        if (__StringEquals(cStr, "Y")) {
                            cExpr = "(Skip these forms)";
                        }
                    }
                    if (!Empty(cExpr)) {
                        // Entries in this section are added with the same leading space and
                        // trailing comma as the first section.
                        cRetVal += " "+cExpr+",";
                    }
                }
            }
            // The comma after the last entry of the second section is removed, the same way as
            // after the first.
            if (__StringEquals(SubStr3(cRetVal, SLen(cRetVal), 1), ",")) {
                cRetVal = SubStr3(cRetVal, 1, SLen(cRetVal)-1);
            }
            return cRetVal;
        }

        /// <summary>
        /// Handles MTCH, CODE and DATE as SrchPExp1 does, joining phrases with " | " and passing
        /// "V" to XSayDesc. It also adds ALLC, which groups a list of codes by their first
        /// character.
        /// </summary>
        public static string SrchPGroup(string cFieldStr) {
            var cStr = "";
            var cCode = "";

            string cRetVal = "";
            var acVals = new __Array(new __Usual[0]);
            string cExpr = "";
            var cSect = "";
            if (Empty(cFieldStr)) {
                return Space(0);
            }
            var aSrchs = XSearchLn2Arr(cFieldStr);
            var nC = 0;
            var aSkips = new __Array(new __Usual[0]);
            var aExcls = new __Array(new __Usual[0]);
            for(var nI = 1; nI <= ALen(aSrchs); nI++) {
                cCode = SubStr3((string) aSrchs[nI-1], 2, 4);
                cStr = RTrim(SubStr2((string) aSrchs[nI-1], 7));
                cExpr = "";
                if (__StringEquals(cCode, "MTCH")) {
                    cExpr = "Match All Codes";
                }
                else if (__StringEquals(cCode, "CODE")) {
                    // As in the other summaries, the CODS and CODX lines supply per-item skip and
                    // exclude flags, matched to the code values by position.
                    nC = ScanCode(aSrchs, "CODS");
                    if (nC != 0) {
                        aSkips = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        aSkips = new __Array(new __Usual[0]);
                    }
                    nC = ScanCode(aSrchs, "CODX");
                    if (nC != 0) {
                        aExcls = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        aExcls = new __Array(new __Usual[0]);
                    }
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Codes:";
                    for(nC = 1; nC <= ALen(acVals); nC++) {
                        if (!Empty(acVals[nC-1])) {
                            cExpr = (string) (cExpr+((nC == 1) ? Space(1) : ", ")+acVals[nC-1]+":"+XSayDesc("V", (string) acVals[nC-1], GLOoIVCODES0));
                            if (!Empty(aSkips)) {
                                if (__InexactEquals(aSkips[nC-1], "Y")) {
                                    cExpr += " (Skip)";
                                }
                            }
                            if (!Empty(aExcls)) {
                                if (__InexactEquals(aExcls[nC-1], "Y")) {
                                    cExpr += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                else if (__StringEquals(cCode, "DATE")) {
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Dates: "+DToC(SToD((string) acVals[0]))+" to "+DToC(SToD((string) acVals[1]));
                    if (__InexactEquals(acVals[2], "Y")) {
                        cExpr += " (Skip)";
                    }
                    if (__InexactEquals(acVals[3], "Y")) {
                        cExpr += " (Exclude)";
                    }
                }
                else if (__StringEquals(cCode, "ALLC")) {
                    cExpr = "All Codes: ";
                    acVals = XComma2Array(cStr, false, 0);
                    // ASort with NIL start, count and block sorts the whole array ascending, which
                    // puts values with the same first character next to each other. The grouping
                    // below depends on that, because it opens a new section each time the first
                    // character changes. For example, {"B3","A1","A2"} sorts to {"A1","A2","B3"},
                    // giving one section for A holding 1 and 2 and one for B holding 3.
                    ASort(acVals, __Usual._NIL, __Usual._NIL, __Usual._NIL);
                    var nN = (Int32) ALen(acVals);
                    nC = 1;
                    // nC only advances inside the inner loop, so each outer pass starts at the
                    // first value of the next section.
                    while ( ! (nC > nN)) {
                        cSect = SubStr3((string) acVals[nC-1], 1, 1);
                        // Each section opens with XSayType of the shared first character followed
                        // by "- ". The inner loop then adds the rest of each value, trimmed,
                        // followed by ", ".
                        cExpr = cExpr+XSayType(cSect)+"- ";
                        while (__StringEquals(SubStr3((string) acVals[nC-1], 1, 1), cSect)) {
                            cExpr = cExpr+AllTrim(SubStr2((string) acVals[nC-1], 2))+", ";
                            // The break stops the inner loop once the last value is used, so
                            // acVals is never read past its end.
                            if ((nC = nC + 1) > nN) {
                                break;
                            }
                        }
                        cExpr = SubStr3(cExpr, 1, SLen(cExpr)-1)+Space(1);
                    }
                    // RTrim removes the space left after the last section.
                    cExpr = RTrim(cExpr);
                }
                if (!Empty(cExpr)) {
                    cRetVal = (Empty(cRetVal) ? cExpr : cRetVal+" | "+cExpr);
                }
            }
            return cRetVal;
        }

        /// <summary>
        /// Handles MTCH, CODE and DATE as SrchPGroup does, but passes "G" to XSayDesc and sets the
        /// order of GLOoIVCODES0 first.
        /// </summary>
        public static string SrchPList(string cFieldStr) {
            var cStr = "";
            var cCode = "";

            string cRetVal = "";
            string cExpr;
            if (Empty(cFieldStr)) {
                return Space(0);
            }
            // The order is set before any XSayDesc call receives GLOoIVCODES0, and it is not set
            // back, so the object keeps the CODE order after this function returns.
            GLOoIVCODES0.SetOrder(new __Usual[]{"CODE"});
            var aSrchs = XSearchLn2Arr(cFieldStr);
            var acVals = new __Array(new __Usual[0]);
            var aSkips = new __Array(new __Usual[0]);
            var nC = 0;
            var aExcls = new __Array(new __Usual[0]);
            for(var nI = 1; nI <= ALen(aSrchs); nI++) {
                cCode = SubStr3((string) aSrchs[nI-1], 2, 4);
                cStr = RTrim(SubStr2((string) aSrchs[nI-1], 7));
                cExpr = "";
                if (__StringEquals(cCode, "MTCH")) {
                    cExpr = "Match All Codes";
                }
                else if (__StringEquals(cCode, "CODE")) {
                    nC = ScanCode(aSrchs, "CODS");
                    if (nC != 0) {
                        aSkips = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        aSkips = new __Array(new __Usual[0]);
                    }
                    nC = ScanCode(aSrchs, "CODX");
                    if (nC != 0) {
                        aExcls = XComma2Array(RTrim(SubStr2((string) aSrchs[nC-1], 7)), false, 0);
                    }
                    else {
                        aExcls = new __Array(new __Usual[0]);
                    }
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Codes:";
                    for(nC = 1; nC <= ALen(acVals); nC++) {
                        if (!Empty(acVals[nC-1])) {
                            cExpr = (string) (cExpr+((nC == 1) ? Space(1) : ", ")+acVals[nC-1]+":"+XSayDesc("G", (string) acVals[nC-1], GLOoIVCODES0));
                            if (!Empty(aSkips)) {
                                if (__InexactEquals(aSkips[nC-1], "Y")) {
                                    cExpr += " (Skip)";
                                }
                            }
                            if (!Empty(aExcls)) {
                                if (__InexactEquals(aExcls[nC-1], "Y")) {
                                    cExpr += " (Exclude)";
                                }
                            }
                        }
                    }
                }
                else if (__StringEquals(cCode, "DATE")) {
                    acVals = XComma2Array(cStr, false, 0);
                    cExpr = "Dates: "+DToC(SToD((string) acVals[0]))+" to "+DToC(SToD((string) acVals[1]));
                    if (__InexactEquals(acVals[2], "Y")) {
                        cExpr += " (Skip)";
                    }
                    if (__InexactEquals(acVals[3], "Y")) {
                        cExpr += " (Exclude)";
                    }
                }
                if (!Empty(cExpr)) {
                    // Phrases are joined with " | " as in the other two list-style summaries.
                    cRetVal = (Empty(cRetVal) ? cExpr : cRetVal+" | "+cExpr);
                }
            }
            return cRetVal;
        }

        // Returns the 1-based position of the first line whose four-character code at position 2
        // equals cFind, or 0 when there is none.
        private static int ScanCode(__Array aLines, string cFind) {
            for(var nI = 1; nI <= ALen(aLines); nI++) {
                // string.Equals is exact and case-sensitive, so cFind must match the stored four
                // characters exactly. Only the first matching line counts, so callers never see a
                // repeated code line.
                if (string.Equals(SubStr3((string) aLines[nI-1], 2, 4), cFind)) {
                    return nI;
                }
            }
            return 0;
        }
    }
}
